/*
 * Models a day of the week with a list of work time slots, written and read through the caldero
 * serialization callback. SetWorkTimes sorts the incoming slots by start time, drops slots that
 * are empty or reversed, and merges slots that overlap or touch before storing them. IsWorkDay is
 * true only when the work-day flag is set and the stored slots add up to more than zero ticks.
 * FullDescription builds a German text from the weekday name, the slots and their total.
 */
using caldero;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace solvino.garvotor_workTime
{
    public class WorkDay : IWorkDay, SerializationInterface
    {
        private class WorkStartTimeComparer : IComparer<WorkTime>
        {
            public int Compare(WorkTime x, WorkTime y)
            {
                return x.From.CompareTo(y.From);
            }
        }
        protected DayOfWeek dayOfWeek = DayOfWeek.Monday;
        /// <summary>
        /// Must be true for the day to count as a work day. It defaults to true and is switched by
        /// SetWorkDay and SetNoWorkDay.
        /// </summary>
        private bool isWorkDayOverride = true;
        private List<WorkTime> workTimes = new List<WorkTime>();

        public WorkDay()
        { }

        public WorkDay(DayOfWeek day, bool workday)
        {
            dayOfWeek = day;
            isWorkDayOverride = workday;
        }

        /// <summary>
        /// Fields are read back in the order they are written here: flag, day, then slots.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                cb.AddBool(ref isWorkDayOverride);
                // AddEnum returns the value, so on reading the loaded day replaces the current
                // one.
                dayOfWeek = (DayOfWeek)cb.AddEnum((int)dayOfWeek);
                cb.AddGenericReferencedObjectList(workTimes);
            }
        }

        public bool IsWorkDay
        {
            get
            {
                // A set flag is not enough: the day also needs at least one slot and a nonzero
                // total.
                if (isWorkDayOverride)
                {
                    if (WorkTimes.Count == 0)
                        return false;
                    else
                        return TotalLongWorkTime != 0;
                }
                return false;
            }
        }

        public void SetWorkTimes(IList<WorkTime> times)
        {
            List<WorkTime> sanitized;
            validateWorkTimes(times, out sanitized);
            workTimes.Clear();
            // The sanitised list replaces the stored one rather than being copied into it.
            workTimes = sanitized;
        }

        /// <summary>
        /// Sorted by start, each valid slot absorbs the following slots it overlaps or touches. For
        /// example, 08-12, 11-14 and 15-17 become 08-14 and 15-17: 08-12 merges with 11-14, then 14
        /// &lt; 15 stops the inner loop.
        /// </summary>
        private bool validateWorkTimes(IList<WorkTime> times, out List<WorkTime> validated)
        {
            validated = new List<WorkTime>();

            // sorts the list
            times = times.OrderBy(x => x.From).ToList<WorkTime>();

            // The outer loop skips items whose index is below this value, because a merge has
            // already swallowed them.
            int mustJump = 0;
            // removes faulty worktimes
            for (int i = 0; i < times.Count; i++)
            {
                if (mustJump > i) // jump the next item because it has been combined with bevore
                    continue;

                WorkTime wt = times[i];
                // Slots with zero or negative length are dropped.
                if (wt.Duration <= 0)
                {
                    mustJump++;
                    continue;
                }

                validated.Add(wt);
                // combines duplicates
                for (int j = i + 1; j < times.Count; j++)
                {
                    WorkTime next = times[j];
                    // no further combine possible if current to is before the next from
                    if (wt.To < next.From)
                    {
                        // The outer loop resumes at j, the first slot that was not merged. Because
                        // the list is sorted by start, no later slot can reach back to wt.
                        mustJump = j;
                        break;
                    }

                    //Edge combination
                    WorkTime comb;
                    // The merged slot replaces wt in the result and keeps growing with each
                    // further overlapping slot.
                    if (wt.OverlapWith(next, out comb))
                    {
                        validated.Remove(wt);
                        validated.Add(comb);
                        wt = comb;
                        mustJump = j + 1;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Hands out the stored list itself, not a copy.
        /// </summary>
        internal IList<WorkTime> WorkTimes { get { return workTimes; } }

        /// <summary>
        /// Callers get a read-only copy of the list, but the slot objects are shared with this day.
        /// </summary>
        public IReadOnlyList<IWorkTime> IWorkTimes
        {
            get
            {
                List<IWorkTime> res = new List<IWorkTime>();
                foreach(IWorkTime wt in workTimes)
                    res.Add(wt);
                return res.AsReadOnly();
            }
        }

        public TimeSpan TotalWorkTime
        {
            get
            {
                // Sum of all slot durations in ticks; for example, 08-12 and 13-17 give eight
                // hours.
                long ticks = 0;
                foreach (WorkTime wt in workTimes)
                    ticks += wt.Duration;
                return TimeSpan.FromTicks(ticks);
            }
        }

      
        public long TotalLongWorkTime
        {
            get
            {
                long ticks = 0;
                foreach (WorkTime wt in workTimes)
                    ticks += wt.Duration;
                return (ticks);
            }
        }

        public virtual DayOfWeek DayOfWeek
        {
            get { return dayOfWeek; }
            internal set { dayOfWeek = value; }
        }

        /// <summary>
        /// Any value outside the seven weekdays gives "unbekannt".
        /// </summary>
        private string localizationDE(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Sunday: return "Sonntag";
                case DayOfWeek.Monday: return "Montag";
                case DayOfWeek.Tuesday: return "Dienstag";
                case DayOfWeek.Wednesday: return "Mittwoch";
                case DayOfWeek.Thursday: return "Donnerstag";
                case DayOfWeek.Friday: return "Freitag";
                case DayOfWeek.Saturday: return "Samstag";
                default: return "unbekannt";
            }
        }

        internal bool SetWorkDay()
        {
            isWorkDayOverride = true;
            return true;
        }

        internal bool SetNoWorkDay()
        {
            isWorkDayOverride = false;
            return true;
        }

        /// <summary>
        /// For example, "Montag:", a line break, then "Arbeitszeiten: 08:00-12:00 / 13:00-17:00,
        /// Summe: 08:00". A day that is not a work day gives only "Kein Arbeitstag: " and the day
        /// name.
        /// </summary>
        public string FullDescription()
        {
            StringBuilder sB = new StringBuilder();

            bool work = IsWorkDay;
            sB.Append(work ? localizationDE(DayOfWeek) + ":" :
                                    "Kein Arbeitstag: " + localizationDE(DayOfWeek));
            if (work)
            {
                sB.Append(Environment.NewLine);
                sB.Append("Arbeitszeiten: ");
                foreach (WorkTime wt in workTimes)
                {
                    // Puts the separator before every slot except the first, identified by
                    // reference.
                    if (wt != workTimes[0])
                    {
                        sB.Append(" / ");
                    }
                    sB.Append(wt.From.ToString("hh\\:mm") + "-" + wt.To.ToString("hh\\:mm"));
                }
                sB.Append(", Summe: ");
                sB.Append(TotalWorkTime.ToString(@"hh\:mm")??"");
            }
            return (sB.ToString());
        }
    }
}
