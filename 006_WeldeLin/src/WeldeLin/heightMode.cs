/*
 * Four height modes; slope, value 0, is the default.
 */
namespace WeldeLin
{
    public enum heightMode
    {
        slope,
        height,
        depth,
        interpol
    }
}
