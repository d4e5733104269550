/*
 * Describes a unit of work run by taskManager and taskPerformerThread. Subclasses override the
 * Event hooks, which the performer calls in the order they are declared, though not every run mode
 * calls every hook. Each Perform method resets the state and creates a new taskManager. The
 * manager and the performer then fill in WorkingTaskManager, UsedTaskPerformer and
 * WorkingTaskPerformer on this object. Cancellation is read from TaskState, or, when StopMethod is
 * Cancellation, from the performer's token.
 */
using System.Threading;

using lorlaZa;

namespace solvino.garvotor_taskManager
{
    public class taskDescriptionBase
    {
        public enum StopMethodUsage { Abort,Cancellation }
        /// <summary>
        /// Undefined means no cancellation has been recorded.
        /// </summary>
        public enum TaskStateDefinition { Undefined,CancelledByUser, CancelledByError }

        public taskManager WorkingTaskManager = null;
        public taskPerformerBase WorkingTaskPerformer = null;
        public System.Windows.Forms.Form OwnerForm = null;

        public taskPerformerThread UsedTaskPerformer;
        public StopMethodUsage StopMethod;
        public TaskStateDefinition TaskState;
        /// <summary>
        /// Both texts are looked up through DBedit by number when the object is constructed.
        /// </summary>
        public string StandardProgressBarMessage = DBedit.getInternText(63001);
        public string CancelProgressBarMessage = DBedit.getInternText(63068);
        public bool UseProgressBar = true;

        public taskDescriptionBase()
        {
        }

        /// <summary>
        /// With UseProgressBar false only the state changes, because UpdateProgressBar does nothing
        /// then.
        /// </summary>
        public void SetTaskStateCancelledByUser()
        {
            this.TaskState = TaskStateDefinition.CancelledByUser;
            SetProgressBarText(CancelProgressBarMessage);
        }
        public void SetTaskStateCancelledByError()
        {
            this.TaskState = TaskStateDefinition.CancelledByError;
            SetProgressBarText(CancelProgressBarMessage);
        }
        public void DisableProgressBar()
        {
            UseProgressBar = false;
        }

        public void ResetTaskState()
        {
            this.TaskState = TaskStateDefinition.Undefined;
        }

        /// <summary>
        /// An explicit state is checked first. The token is asked only when StopMethod is
        /// Cancellation, and that path needs WorkingTaskPerformer, which the performer sets before
        /// running the hooks. StopMethod defaults to Abort, the first enum value, so by default the
        /// token is ignored.
        /// </summary>
        public bool IsTaskCancelled()
        {
            if (TaskState == TaskStateDefinition.CancelledByUser || TaskState == TaskStateDefinition.CancelledByError)
            {
                return true;
            }
            if (StopMethod == StopMethodUsage.Cancellation)
            {
                return WorkingTaskPerformer.IsCancellationRequested();
            }
            return false;
        }

        public bool IsTaskCancelledByUser()
        {
            if (TaskState == TaskStateDefinition.CancelledByUser)
            {
                return true;
            }
            return false;
        }
        public bool IsTaskCancelledByError()
        {
            if (TaskState == TaskStateDefinition.CancelledByError)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true whenever the task is not cancelled, including when its main function never
        /// ran.
        /// </summary>
        public bool IsTaskSuccessfull()
        {
            if (IsTaskCancelled())
            {
                return false;
            }
            return true;
        }

        public virtual void EventBeforeTaskPerforming()
        {

        }
        public virtual void EventTaskPerformingInit()
        {

        }
        public virtual void EventTaskPerformingMainfunction()
        {
        }
        public virtual void EventAfterTaskPerforming()
        {

        }
        public virtual void EventAfterClosingProgressBar()
        {
        }

        /// <summary>
        /// Blocks until the background thread ends or is cancelled, while the performer keeps
        /// pumping Windows Forms messages.
        /// </summary>
        public void PerformAsBackgroundTaskAndWait()
        {
            ResetTaskState();
            WorkingTaskManager = new taskManager();
            bool done = WorkingTaskManager.PerformAsBackgroundTaskAndWait(this);
        }
        
        public void PerformAsBackgroundTask()
        {
            ResetTaskState();
            WorkingTaskManager = new taskManager();
            bool done = WorkingTaskManager.PerformAsBackgroundTask(this);
        }

        public void PerformFunctionForeground()
        {
            ResetTaskState();
            WorkingTaskManager = new taskManager();
            WorkingTaskManager.PerformFunctionForeground(this);
        }
        
        /// <summary>
        /// Returns false when no performer has been attached yet.
        /// </summary>
        public bool PerformCancelFunction()
        {
            if (UsedTaskPerformer != null)
            {
                return UsedTaskPerformer.PerformCancelCurrentTask();
            }
            return false;
        }
        
        /// <summary>
        /// A positive sleep blocks the calling thread for that many milliseconds after the update.
        /// </summary>
        public void SetProgressBarText(string text, int sleep = 0)
        {
            UpdateProgressBar(text);
            if (sleep > 0)
            {
                SleepForMilliseconds(sleep);
            }
        }
        
        public void SleepForMilliseconds(int ms)
        {
            System.Threading.Thread.Sleep(ms);
        }

        
        /// <summary>
        /// The text argument is not used: the bar always opens with StandardProgressBarMessage,
        /// through WorkingTaskManager, which must already be set.
        /// </summary>
        public virtual void StartProgressBar(string text)
        {
            if (UseProgressBar)
            {
                WorkingTaskManager.StartProgressBar(StandardProgressBarMessage, WorkingTaskManager.UsedTaskPerformer, OwnerForm);
            }
        }
        public virtual void UpdateProgressBar(string text)
        {
            if (UseProgressBar)
            {
                WorkingTaskManager.UpdateProgressBar(text);
            }
        }
        public virtual void StopProgressBar()
        {
            if (UseProgressBar)
            {
                WorkingTaskManager.StopProgressBar();
            }
        }
    }

}
