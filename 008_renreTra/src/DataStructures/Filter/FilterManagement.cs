/*
 * Runs a filter against the application's current project inside a progress-bar background task,
 * then redraws the main controls once the progress bar closes.
 */
using System.Collections.Generic;
using renreTra.UserInterface;

namespace renreTra.DataStructures.Filter
{
    public class FilterManagement
    {
        List<FilterBase> _userFilterList = new List<FilterBase>();
        List<FilterBase> _automaticAppliedFilterList = new List<FilterBase>();

        public FilterManagement()
        {
        }

        /// <summary>
        /// Assigns the project first, because PerformFilter in the range filters reads the
        /// project's point clouds.
        /// </summary>
        public static void PerformFilter(FilterBase filter)
        {
            filter.Project = PointCloudApplication.Instance.Project;

            FilterTask task = new FilterTask();
            task.Filter = filter;
            task.PerformAsBackgroundTaskAndWait();
        }

        private class FilterTask : TaskDescriptionPointcloud
        {
            FilterBase _filter;

            public FilterTask()
            {
            }

            public FilterBase Filter
            {
                get
                {
                    return _filter;
                }
                set
                {
                    _filter = value;
                }
            }

            /// <summary>
            /// The task's main work is simply the filter's own PerformFilter; the task adds the
            /// progress bar and the follow-up redraw.
            /// </summary>
            public override void EventTaskPerformingMainfunction()
            {
                _filter.PerformFilter();
            }

            /// <summary>
            /// Redraws after the progress bar closes so that the changed filter indices become
            /// visible.
            /// </summary>
            public override void EventAfterClosingProgressBar()
            {
                PointCloudApplication.Instance.RedrawAllMainControl();
            }
        }
    }
}
