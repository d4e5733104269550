/*
 * Runs a taskDescriptionBase either directly on the calling thread or on a background thread,
 * calling its hooks around the main function. In wait mode the caller pumps Windows Forms messages
 * until waitEvent is set, either by the worker finishing or by a cancel. In no-wait mode the
 * worker sends EventAfterTaskPerforming back to the main form. Cancelling either aborts the thread
 * or signals a CancellationTokenSource, depending on the task's StopMethod. An exception from the
 * main function marks the task CancelledByError, unless the user had already cancelled it.
 */
using fennoNor.garvotor_system;
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace solvino.garvotor_taskManager
{
    public class taskPerformerThread : taskPerformerBase
    {
        public delegate void DelegateEventAfterTaskPerforming();
        private delegate void MethodDelegate();

        private taskDescriptionBase _currentTask;
        private System.Threading.Thread _internalThread;
        private bool _waitForCompletion = true;
        /// <summary>
        /// A fresh source is created before each start in Cancellation mode, so an earlier cancel
        /// does not carry into a new run.
        /// </summary>
        private System.Threading.CancellationTokenSource _cancellationToken = new System.Threading.CancellationTokenSource();
        /// <summary>
        /// The worker's end or a cancel sets this event, and WaitingMethod consumes it.
        /// </summary>
        AutoResetEvent waitEvent = new AutoResetEvent(false);

        public taskPerformerThread()
        {

        }
        /// <summary>
        /// The performer registers itself on the task, so the task's PerformCancelFunction reaches
        /// it.
        /// </summary>
        public taskPerformerThread(taskDescriptionBase task)
        {
            _currentTask = task;
            _currentTask.UsedTaskPerformer = this;
        }


        /// <summary>
        /// The state is set first, so the worker's catch sees CancelledByUser and does not
        /// overwrite it with an error. The waiting caller is released last.
        /// </summary>
        public override bool PerformCancelCurrentTask()
        {
            _currentTask.SetTaskStateCancelledByUser();
            bool result = CancelCurrentThread();
            StopWaitForEndOrCancel();
            return result;
        }

        public override bool IsCancellationRequested()
        {
            if (_cancellationToken != null)
            {
                return _cancellationToken.Token.IsCancellationRequested;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when a live thread was asked to stop. Every exception is swallowed and
        /// yields false.
        /// </summary>
        private bool CancelCurrentThread()
        {
            try
            {
                if (_currentTask.StopMethod == taskDescriptionBase.StopMethodUsage.Abort)
                {
                    if (_internalThread != null && _internalThread.IsAlive)
                    {
                        _internalThread.Abort(); _internalThread.Join();
                        return true;
                    }
                }
                else if (_currentTask.StopMethod == taskDescriptionBase.StopMethodUsage.Cancellation)
                {
                    if (_internalThread != null)
                    {
                        if (_internalThread.IsAlive)
                        {
                            _cancellationToken.Cancel();
                            return true;
                        }
                    }
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Runs everything on the calling thread. Only the main function is wrapped in a catch, so
        /// an exception from EventTaskPerformingInit reaches the caller.
        /// </summary>
        public void StartFunctionDirect()
        {
            _currentTask.StartProgressBar(_currentTask.StandardProgressBarMessage);
            _currentTask.WorkingTaskPerformer = this;
            _currentTask.EventBeforeTaskPerforming();

            _currentTask.EventTaskPerformingInit();
            try
            {
                _currentTask.EventTaskPerformingMainfunction();
            }
            catch (Exception )
            {
                if (!_currentTask.IsTaskCancelledByUser())
                {
                    _currentTask.SetTaskStateCancelledByError();
                }
            }
            _currentTask.EventAfterTaskPerforming();
            _currentTask.StopProgressBar();
            _currentTask.EventAfterClosingProgressBar();
        }

        public void StartThread(bool wait)
        {
            _currentTask.ResetTaskState();
            _waitForCompletion = wait;
            try
            {
                _currentTask.StartProgressBar(_currentTask.StandardProgressBarMessage);
            }
            catch (InvalidOperationException)
            {
                if (_currentTask.UseProgressBar)
                {
                    _currentTask.TaskState = taskDescriptionBase.TaskStateDefinition.CancelledByError;
                    _currentTask.EventAfterTaskPerforming();
                    _currentTask.EventAfterClosingProgressBar();
                }
            }
            
            _currentTask.WorkingTaskPerformer = this;
            _currentTask.EventBeforeTaskPerforming();
            // This stops a thread left over from an earlier start on this same performer; on a new
            // performer _internalThread is null and the call does nothing.
            CancelCurrentThread();
            if (!_currentTask.IsTaskCancelled())
            {
                if (_currentTask.StopMethod == taskDescriptionBase.StopMethodUsage.Cancellation)
                {
                    _cancellationToken = new CancellationTokenSource();
                }
                _internalThread = new System.Threading.Thread(THREAD_PerformerFunction);
                _internalThread.IsBackground = true;
                // Reset before the start, so the end of a short task is not lost to the wait.
                waitEvent.Reset();
                _internalThread.Start();

                // In wait mode the after-hooks and StopProgressBar run on the calling thread once
                // waiting ends.
                if (wait)
                {
                    WaitForEndOrCancel();
                    _currentTask.EventAfterTaskPerforming();
                    _currentTask.StopProgressBar();
                    _currentTask.EventAfterClosingProgressBar();
                }
            }
            else
            {
                _currentTask.StopProgressBar();
                _currentTask.EventAfterClosingProgressBar();
            }
        }

        /// <summary>
        /// WaitingMethod runs on a pool thread and blocks there on waitEvent. Meanwhile this thread
        /// polls every 5 ms and calls DoEvents, so the UI, including the cancel button, keeps
        /// responding.
        /// </summary>
        public void WaitForEndOrCancel()
        {
            MethodDelegate md = new MethodDelegate(this.WaitingMethod);
            IAsyncResult ar = md.BeginInvoke(null, null);
            Application.DoEvents();

            while (!ar.IsCompleted)
            {
                Thread.Sleep(5);
                Application.DoEvents();
            }
            md.EndInvoke(ar);
        }

        public void StopWaitForEndOrCancel()
        {
            EndWaiting();
        }

        private void WaitingMethod()
        {
            bool res = waitEvent.WaitOne();
        }

        public void EndWaiting()
        {
            waitEvent.Set();
        }

        /// <summary>
        /// The outer catch swallows any exception, including one from the init hook or from the
        /// Invoke call.
        /// </summary>
        public void THREAD_PerformerFunction()
        {
            try
            {
                _currentTask.EventTaskPerformingInit();
                try
                {
                    _currentTask.EventTaskPerformingMainfunction();
                }
                catch (Exception )
                {
                    if (!_currentTask.IsTaskCancelledByUser())
                    {
                        _currentTask.SetTaskStateCancelledByError();
                    }
                }
                if (!_waitForCompletion)
                {
                    // Invoke blocks the worker until the main form's thread has run
                    // EventAfterTaskPerforming.
                    object o = ThreadHelper.MainApplicationForm.Invoke(new DelegateEventAfterTaskPerforming(CallMainThreadEventAfterTaskPerforming));
                }
                else
                {
                    // In wait mode this releases the waiting caller, which then runs the
                    // after-hooks itself.
                    StopWaitForEndOrCancel();
                }
            }
            catch (Exception )
            {
            }
        }

        public void CallMainThreadEventAfterTaskPerforming()
        {
            _currentTask.EventAfterTaskPerforming();
        }

    }

}
