/*
 * Exposes one work span as read-only long values for its start, end and length.
 */
namespace solvino.garvotor_workTime
{
    public interface IWorkTime
    {
        long Duration { get; }
        long FromTime { get; }
        long ToTime { get; }
    }
}
