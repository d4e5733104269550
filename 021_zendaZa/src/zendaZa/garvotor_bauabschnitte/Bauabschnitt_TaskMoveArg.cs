/*
 * Describes a proposed move of a scheduled task: the process id, its current and original start
 * and finish, and its duration. Outside this assembly, Cancel and DatesMoved can only be read. The
 * parameterless constructor gives a cancelled argument with default dates and an empty id; the
 * full constructor gives an uncancelled one.
 */
using System;

namespace zendaZa.garvotor_bauabschnitte
{
    public class Bauabschnitt_TaskMoveArg
    {
        /// <summary>
        /// Starts false in both constructors; only code inside this assembly can set it.
        /// </summary>
        public bool DatesMoved { get; internal set; }
        public bool Cancel { get; internal set; }
        internal Guid ProzessId;
        internal DateTime currentTaskStart;
        internal DateTime currentTaskFinish;
        internal DateTime OriginalTaskStart;
        internal DateTime OriginalTaskFinish;
        internal TimeSpan Duration;


        public DateTime CurrentTaskFinish
        {
            get
            {
                return currentTaskFinish;
            }
        }
        public DateTime CurrentTaskStart
        {
            get
            {
                return currentTaskStart;
            }
        }

        /// <summary>
        /// An argument built this way is cancelled from the start, so it describes no valid move.
        /// </summary>
        public Bauabschnitt_TaskMoveArg()
        {
            ProzessId = Guid.Empty;
            currentTaskStart = new DateTime();
            currentTaskFinish = new DateTime();
            OriginalTaskStart = new DateTime();
            OriginalTaskFinish = new DateTime();
            Duration = new TimeSpan();
            Cancel = true;
            DatesMoved = false;
        }
        /// <summary>
        /// Duration is stored as passed and is not checked against the start and finish values.
        /// </summary>
        public Bauabschnitt_TaskMoveArg(Guid prozessId, DateTime currentTaskStart, DateTime currentTaskFinish, DateTime originalTaskStart, DateTime originalTaskFinish, TimeSpan duration)
        {
            this.ProzessId = prozessId;
            this.currentTaskStart = currentTaskStart;
            this.currentTaskFinish = currentTaskFinish;
            this.OriginalTaskStart = originalTaskStart;
            this.OriginalTaskFinish = originalTaskFinish;
            this.Duration = duration;

            this.Cancel = false;
            DatesMoved = false;
        }

    }
}
