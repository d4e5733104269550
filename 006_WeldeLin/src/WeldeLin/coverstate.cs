/*
 * Three cover states relative to pavement; normal, value 0, is the default.
 */
namespace WeldeLin
{
    public enum coverstate
    {
        normal,
        inPavment,
        outOfPavement
    }
}
