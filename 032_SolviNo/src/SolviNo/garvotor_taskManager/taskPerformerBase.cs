/*
 * Defines the cancel contract that progress bar callbacks and tasks call.
 */
namespace solvino.garvotor_taskManager
{
    public abstract class taskPerformerBase
    {
        public abstract bool PerformCancelCurrentTask();
        public abstract bool IsCancellationRequested();
    }
}
