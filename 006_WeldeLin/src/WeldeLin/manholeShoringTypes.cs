/*
 * Three manhole shoring layouts; twoSides, value 0, is the default.
 */
namespace WeldeLin
{
    public enum ManholeShoringTypes
    {
        twoSides,
        fourStripes,
        full
    }
}
