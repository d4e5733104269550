/*
 * Starts tasks on a taskPerformerThread and routes progress bar calls to a
 * graphicDataSourceModule. Each Perform method binds the task to this manager and creates a new
 * performer, which registers itself on the task. It then starts the performer in background,
 * background-and-wait or foreground mode. CancelCallback links the progress bar's cancel button to
 * the performer. taskManagerProjectStart writes into the existing project-start progress display
 * instead of opening and closing its own bar.
 */
using System;
using System.Collections.Generic;

using lorlaZa;
using System.Windows.Forms;
using System.Drawing;

namespace solvino.garvotor_taskManager
{
    public class taskManager
    {
        /// <summary>
        /// CurrentTaskPerformer must be set before the button is pressed. The callback always
        /// returns true, whatever the cancel call reports.
        /// </summary>
        public class CancelCallback : global::lorlaZa.graphicDataSourceModule.ProgressBarCancelCallback
        {
            public taskPerformerBase CurrentTaskPerformer = null;
            public CancelCallback()
            {
            }
            public override bool CancelButtonPressed()
            {
                CurrentTaskPerformer.PerformCancelCurrentTask();
                return true;

            }
        }

        private static taskManager globalTaskManager = null;
        /// <summary>
        /// The shared instance is created on first read.
        /// </summary>
        public static taskManager GlobalTaskManager
        {
            get
            {
                if (globalTaskManager == null) { globalTaskManager = new taskManager(); }
                return globalTaskManager;
            }
        }

        protected graphicDataSourceModule GDS;
        public taskPerformerThread UsedTaskPerformer = null;

        public List<taskPerformerBase> CurrentTaskPerformerList = new List<taskPerformerBase>();

        public taskManager()
        {
            Init();
        }

        public void Init()
        {
            // GDS is taken from StandardDataSourceModule once, at construction time.
            GDS = graphicDataSource.StandardDataSourceModule;
        }

        /// <summary>
        /// Returns true as soon as the thread is started; the task's outcome has to be read from
        /// the task itself.
        /// </summary>
        public bool PerformAsBackgroundTask(taskDescriptionBase task)
        {
            task.WorkingTaskManager = this;
            UsedTaskPerformer = new taskPerformerThread(task);

            UsedTaskPerformer.StartThread(false);
            return true;
        }

        public bool PerformAsBackgroundTaskAndWait(taskDescriptionBase task)
        {
            task.WorkingTaskManager = this;
            UsedTaskPerformer = new taskPerformerThread(task);
            UsedTaskPerformer.StartThread(true);
            return true;
        }

        public bool PerformFunctionForeground(taskDescriptionBase task)
        {
            task.WorkingTaskManager = this;
            UsedTaskPerformer = new taskPerformerThread(task);
            UsedTaskPerformer.StartFunctionDirect();
            return true;
        }

        public virtual void StartProgressBar(string text, taskPerformerBase taskperformer, Form owner = null)
        {
            CancelCallback cancelcall = new CancelCallback();
            cancelcall.CurrentTaskPerformer = taskperformer;
            
            GDS.StartProgressBar(text, String.Empty, owner, cancelcall);
        }

        public virtual void UpdateProgressBar(string text)
        {
            GDS.ChangeTextProgressBar(text);
        }

        public virtual void StopProgressBar()
        {
            GDS.StopProgressBar();
        }

    }


    /// <summary>
    /// Reuses the project-start display: text is drawn in TextColor, and stopping only removes the
    /// cancel callback; no bar is opened or closed.
    /// </summary>
    public class taskManagerProjectStart : taskManager
    {
        public Color TextColor = Color.DarkRed;
        public taskManagerProjectStart()
        {

        }

        /// <summary>
        /// The given text is shown in TextColor, and the cancel button is routed to taskperformer
        /// through the project-start callback.
        /// </summary>
        public override void StartProgressBar(string text, taskPerformerBase taskperformer, Form owner = null)
        {
            CancelCallback cancelcall = new CancelCallback();
            cancelcall.CurrentTaskPerformer = taskperformer;
            GDS.SetCancelCallbackProjectStart(cancelcall);
            GDS.ChangeTextProgressBar(text, TextColor);
        }

        public void ResetCancelCallback()
        {
            GDS.SetCancelCallbackProjectStart(null);
        }

        public override void UpdateProgressBar(string text)
        {
            GDS.ChangeTextProgressBar(text, TextColor);
        }

        public override void StopProgressBar()
        {
            ResetCancelCallback();
        }
    }
}
