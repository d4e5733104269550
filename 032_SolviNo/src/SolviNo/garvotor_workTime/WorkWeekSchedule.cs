/*
 * Keeps one WorkDay per weekday in a set whose comparer treats days as equal when their DayOfWeek
 * matches, and exposes it as ISet<WorkDay> by forwarding each member to that set. The constructor
 * fills in a default week. The filter properties and GetWorkDay give WorkTimeCalculation the
 * working weekdays and each weekday's periods. Because equality is by weekday alone, adding a day
 * whose weekday is present does nothing and returns false; replacing a day needs Remove first, as
 * serialization does.
 */
using caldero;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace solvino.garvotor_workTime
{
    public class WorkWeekSchedule : ISet<WorkDay>, SerializationInterface
    {
        /// <summary>
        /// With WorkDayComparer as the equality rule, at most seven entries can exist, one per
        /// DayOfWeek value.
        /// </summary>
        HashSet<WorkDay> workingdays = new HashSet<WorkDay>(new WorkDayComparer());

        public WorkWeekSchedule()
        {
            SetDefaultWeekSchedule();
        }

        /// <summary>
        /// Builds Monday to Friday as working days and Saturday and Sunday as non-working, all
        /// seven with the same two periods built from 8–12 and 13–17. On a set that already holds a
        /// weekday, that weekday's existing entry is kept and the new one is ignored.
        /// </summary>
        protected void SetDefaultWeekSchedule()
        {
            int start = 8;
            int breack = 12;
            int breackEnd = 13;
            int end = 17;

            WorkDay monday = new WorkDay(DayOfWeek.Monday, true);
            monday.SetWorkTimes(new List<WorkTime> { new WorkTime(start, breack), new WorkTime(breackEnd, end) });
            var rm = workingdays.Add(monday);

            WorkDay tuesday = new WorkDay(DayOfWeek.Tuesday, true);
            tuesday.SetWorkTimes(new List<WorkTime> { new WorkTime(start, breack), new WorkTime(breackEnd, end) });
            var rt = workingdays.Add(tuesday);


            WorkDay wednesday = new WorkDay(DayOfWeek.Wednesday, true);
            wednesday.SetWorkTimes(new List<WorkTime> { new WorkTime(start, breack), new WorkTime(breackEnd, end) });
            var rw = workingdays.Add(wednesday);


            WorkDay thursday = new WorkDay(DayOfWeek.Thursday, true);
            thursday.SetWorkTimes(new List<WorkTime> { new WorkTime(start, breack), new WorkTime(breackEnd, end) });
            workingdays.Add(thursday);


            WorkDay friday = new WorkDay(DayOfWeek.Friday, true);
            friday.SetWorkTimes(new List<WorkTime> { new WorkTime(start, breack), new WorkTime(breackEnd, end) });
            var rf = workingdays.Add(friday);

            // Non-working days still carry periods, but GetWorkDay in WorkTimeCalculation passes
            // them over because IsWorkDay is false.
            WorkDay saturday = new WorkDay(DayOfWeek.Saturday, false);
            saturday.SetWorkTimes(new List<WorkTime> { new WorkTime(start, breack), new WorkTime(breackEnd, end) });
            var rs = workingdays.Add(saturday);

            WorkDay sunday = new WorkDay(DayOfWeek.Sunday, false);
            sunday.SetWorkTimes(new List<WorkTime> { new WorkTime(start, breack), new WorkTime(breackEnd, end) });
            var rso = workingdays.Add(sunday);
        }

        /// <summary>
        /// These are LINQ queries over the live set, evaluated on each enumeration, so they reflect
        /// later Add, Remove or deserialization; their order is the set's enumeration order.
        /// </summary>
        public IEnumerable<DayOfWeek> WorkDaysOfWeek => workingdays.Where(x => x.IsWorkDay == true).Select(x => x.DayOfWeek);
        public IEnumerable<DayOfWeek> NoWorkDaysOfWeek => workingdays.Where(x => x.IsWorkDay == false).Select(x => x.DayOfWeek);
        public IEnumerable<WorkDay> WorkDays => workingdays.Where(x => x.IsWorkDay == true);
        public IEnumerable<WorkDay> NoWorkDays => workingdays.Where(x => x.IsWorkDay == false);

        /// <summary>
        /// The probe WorkDay only supplies the weekday, since the comparer looks at nothing else.
        /// TryGetValue returns the stored instance with its own periods and IsWorkDay, and null
        /// comes back only when no entry for that weekday is in the set.
        /// </summary>
        public WorkDay GetWorkDay(DayOfWeek day)
        {
            if (workingdays.TryGetValue(new WorkDay(day,false), out WorkDay tmppWorkDay))
            {
                return tmppWorkDay;
            }
            else
            {
                return null;
            }
        }

        #region ISet-Implementation
        /// <summary>
        /// Count and the other set members below act on the whole set, non-working days included.
        /// </summary>
        public int Count => ((ISet<WorkDay>)workingdays).Count;

        public bool IsReadOnly => ((ISet<WorkDay>)workingdays).IsReadOnly;

        /// <summary>
        /// Returns false and keeps the existing entry when a day for the same weekday is already
        /// present.
        /// </summary>
        public bool Add(WorkDay item)
        {
            return ((ISet<WorkDay>)workingdays).Add(item);
        }

        public void UnionWith(IEnumerable<WorkDay> other)
        {
            ((ISet<WorkDay>)workingdays).UnionWith(other);
        }

        public void IntersectWith(IEnumerable<WorkDay> other)
        {
            ((ISet<WorkDay>)workingdays).IntersectWith(other);
        }

        public void ExceptWith(IEnumerable<WorkDay> other)
        {
            ((ISet<WorkDay>)workingdays).ExceptWith(other);
        }

        public void SymmetricExceptWith(IEnumerable<WorkDay> other)
        {
            ((ISet<WorkDay>)workingdays).SymmetricExceptWith(other);
        }

        public bool IsSubsetOf(IEnumerable<WorkDay> other)
        {
            return ((ISet<WorkDay>)workingdays).IsSubsetOf(other);
        }

        public bool IsSupersetOf(IEnumerable<WorkDay> other)
        {
            return ((ISet<WorkDay>)workingdays).IsSupersetOf(other);
        }

        public bool IsProperSupersetOf(IEnumerable<WorkDay> other)
        {
            return ((ISet<WorkDay>)workingdays).IsProperSupersetOf(other);
        }

        public bool IsProperSubsetOf(IEnumerable<WorkDay> other)
        {
            return ((ISet<WorkDay>)workingdays).IsProperSubsetOf(other);
        }

        public bool Overlaps(IEnumerable<WorkDay> other)
        {
            return ((ISet<WorkDay>)workingdays).Overlaps(other);
        }

        public bool SetEquals(IEnumerable<WorkDay> other)
        {
            return ((ISet<WorkDay>)workingdays).SetEquals(other);
        }

        /// <summary>
        /// The explicit ICollection form discards the set's result, so a day for a weekday already
        /// present is dropped without notice.
        /// </summary>
        void ICollection<WorkDay>.Add(WorkDay item)
        {
            bool add = ((ISet<WorkDay>)workingdays).Add(item);
        }

        public void Clear()
        {
            ((ISet<WorkDay>)workingdays).Clear();
        }

        public bool Contains(WorkDay item)
        {
            return ((ISet<WorkDay>)workingdays).Contains(item);
        }

        public void CopyTo(WorkDay[] array, int arrayIndex)
        {
            ((ISet<WorkDay>)workingdays).CopyTo(array, arrayIndex);
        }

        public bool Remove(WorkDay item)
        {
            return ((ISet<WorkDay>)workingdays).Remove(item);
        }

        public IEnumerator<WorkDay> GetEnumerator()
        {
            return ((ISet<WorkDay>)workingdays).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((ISet<WorkDay>)workingdays).GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Reading adds the loaded days to the default schedule already built by the constructor.
        /// Add does not replace existing entries, so an existing entry for the same weekday is
        /// removed first and the stored day takes its place.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                // In write mode the list is a snapshot of the current days. In read mode it starts
                // empty and is handed to the callback, and the loop below walks whatever it holds
                // afterwards.
                List<WorkDay> list = new List<WorkDay>();

                if (cb.IsWriteMode())
                {
                    list = workingdays.ToList();
                }

                cb.AddGenericObjectList(list);

                if (cb.IsReadMode())
                {
                    foreach (WorkDay curr in list)
                    {
                        try
                        {
                            workingdays.Remove(curr);
                            bool t = workingdays.Add(curr);
                        }
                        catch
                        {
                            throw;
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// Two days are equal exactly when their DayOfWeek values are equal, because the hash is the
    /// weekday number and Equals compares hashes; periods and IsWorkDay play no part.
    /// </summary>
    class WorkDayComparer : IEqualityComparer<WorkDay>
    {
        public bool Equals(WorkDay x, WorkDay y)
        {
            return GetHashCode(x) == GetHashCode(y);
        }

        public int GetHashCode(WorkDay obj)
        {
            return (int)obj.DayOfWeek;
        }
    }
}
