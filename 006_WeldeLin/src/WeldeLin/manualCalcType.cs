/*
 * Three manual calculation directions; bottomFromTop, value 0, is the default.
 */
namespace WeldeLin
{
    public enum manualCalcType
    {
        bottomFromTop,
        topFromBottom,
        depth
    }
}
