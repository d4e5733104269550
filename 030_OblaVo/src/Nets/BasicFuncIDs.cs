/*
 * Integer IDs in two runs. start is 10, so pause and stop take 11 and 12; add is 15, so delete and
 * update take 16 and 17.
 */
namespace OblaVo.Nets
{
    public enum BasicFuncIDs : int
    {
        start = 0x0A,
        pause,
        stop,

        add = 15,
        delete,
        update
    }
}
