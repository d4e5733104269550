/*
 * Records why input ended: 0 means not cancelled, and 1 to 4 name the cause.
 */
namespace lorlaZa
{
    public enum CancelMode
    {
        NotCanceled = 0,
        CanceledByNoSelection = 1,
        CanceledByEscape = 2,
        CanceledByOther = 3,
        CanceledByUser = 4
    }
}
