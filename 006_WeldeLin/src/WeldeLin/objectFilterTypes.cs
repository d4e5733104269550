/*
 * Five object filter kinds; all, value 0, is the default.
 */
namespace WeldeLin
{
    public enum ObjectFilterTypes
    {
        all,
        az,
        finalized,
        ctriterium,
        manuell
    }
}
