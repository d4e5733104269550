/*
 * Lets a running task report, through one read-only flag, whether it was cancelled or restarted.
 */
namespace solvino.garvotor_taskManager
{
    public interface ITaskIsCancelledOrRestarted
    {
        bool IsCancelledOrRestarted { get; }
    }
}
