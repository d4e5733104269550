/*
 * Represents a work time slot within one day, stored as start and end TimeSpans and serialised as
 * those two values. Both constructors that take times accept a slot only when its start lies
 * before its end within 0 to 24 hours. Otherwise they fall back to the empty slot 00:00-00:00,
 * which has zero duration. WorkDay uses From, To, Duration and OverlapWith to sort, drop and merge
 * slots.
 */
using System;
using System.Linq;
using caldero;

namespace solvino.garvotor_workTime
{
    public class WorkTime : SerializationInterface, IWorkTime
    {
        #region member
        TimeSpan from = new TimeSpan();
        TimeSpan to = new TimeSpan();
        readonly TimeSpan DefaultTime = new TimeSpan(0, 0, 0);

        #endregion member
        #region construction
        public WorkTime()
        {
            from = DefaultTime;
            to = DefaultTime;
        }

        /// <summary>
        /// For example, WorkTime(8, 17) gives 08:00-17:00, and 24 is allowed as the end.
        /// WorkTime(17, 8) or WorkTime(0, 25) gives the empty slot.
        /// </summary>
        public WorkTime(int fromHour, int toHour)
        {
            if (fromHour < toHour
                && toHour < 25
                && fromHour >= 0)
            {
                from = new TimeSpan(fromHour, 0, 0);
                to = new TimeSpan(toHour, 0, 0);
            }
            else
            {
                from = DefaultTime;
                to = DefaultTime;
            }
        }
        public WorkTime(TimeSpan from, TimeSpan to)
        {
            // The upper bound is 24 hours plus one millisecond, so an end of exactly 24:00 is
            // accepted.
            if (from < to &&
                to < new TimeSpan(0, 24, 0, 0, 1) &&
                from >= new TimeSpan(0, 0, 0))
            {
                this.from = from;
                this.to = to;
            }
            else
            {
                this.from = DefaultTime;
                this.to = DefaultTime;
            }
        }
        #endregion construction
        internal void SetTime(long from, long to)
        {
            if (from > to &&
                to > (new TimeSpan(0, 24, 0, 0, 1)).Ticks &&
                from < new TimeSpan(0, 0, 0).Ticks)
                throw new ArgumentOutOfRangeException();

            // Takes raw tick counts, the same unit FromTime and ToTime hand out.
            this.from = TimeSpan.FromTicks(from);
            this.to = TimeSpan.FromTicks(to);
        }
        #region serialisation
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                from = cb.AddTimeSpan(from);
                to = cb.AddTimeSpan(to);
            }
        }
        #endregion serialisation

        /// <summary>
        /// Length in ticks, 36,000,000,000 per hour, and 0 for the empty fallback slot.
        /// </summary>
        public long Duration { get { return (to.Ticks - from.Ticks); } }

        public long FromTime { get { return (from.Ticks); } }
        public long ToTime { get { return (to.Ticks); } }

        internal TimeSpan To { get { return to; } }

        internal TimeSpan From { get { return from; } }

        internal TimeSpan DurationTimespan { get { return (to - from); } }

        /// <summary>
        /// The combined slot is always filled, even when false is returned. True also when the
        /// slots only touch at an end. One slot lying fully inside the other is also caught.
        /// </summary>
        internal bool OverlapWith(WorkTime other, out WorkTime combined)
        {
            // The combined slot runs from the earlier start to the later end. For example, 08-12
            // with 11-14 gives 08-14, while disjoint slots 08-10 and 12-14 give 08-14 across the
            // gap.
            combined = new WorkTime(from < other.from ? from : other.from, to > other.to ? to : other.to);
            if (from < other.from && to > other.from)
                return true;
            if(from < other.to && to > other.to)
                return true;
            if (from == other.from || from == other.to || to == other.from || to == other.to)
                return true;
            if (from > other.from && to < other.to)
                return true;

            return false;
        }
    }
}
