/*
 * Holds the settings read by WorkTimeCalculation: a weekly schedule, date exclusions and per-date
 * overrides, all changeable through the add and remove methods and internal setters. A
 * configuration built without a schedule gets the default week created by WorkWeekSchedule's
 * constructor. Serialization handles these three parts in that fixed order under version 1.
 */
using caldero;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace solvino.garvotor_workTime
{
    public class WorkTimeConfiguration : SerializationInterface
    {
        WorkWeekSchedule workDays = new WorkWeekSchedule();
        List<WorkRuleExclusion> exclusions = new List<WorkRuleExclusion>();
        List<WorkDayOverride> timeOverrides = new List<WorkDayOverride>();

        internal WorkTimeConfiguration() { }

        public WorkTimeConfiguration(WorkWeekSchedule schedule)
        {
            workDays = schedule;
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Only version 1 has a layout; for any other version the fields are left as they are.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                cb.AddObject(workDays);
                cb.AddGenericObjectList(exclusions);
                cb.AddGenericObjectList(timeOverrides);
            }
        }

        internal WorkWeekSchedule WorkDays { get => workDays; set => workDays = value; }
        /// <summary>
        /// Both setters copy the given sequence into a new list, so the caller's collection is not
        /// kept, while the getters hand out the live list.
        /// </summary>
        public IEnumerable<WorkRuleExclusion> Exclusions { get => exclusions; internal set => exclusions = value.ToList(); }
        internal IEnumerable<WorkDayOverride> TimeOverrides { get => timeOverrides; set => timeOverrides = value.ToList(); }

        public void AddExclusion(WorkRuleExclusion workExclusion)
        {
            exclusions.Add(workExclusion);
        }

        public void RemoveExclusion(WorkRuleExclusion workExclusion)
        {
            bool remove = exclusions.Remove(workExclusion);
        }

        public void AddOverride(WorkDayOverride dayOverride)
        {
            timeOverrides.Add(dayOverride);
        }

        public void RemoveOverride(WorkDayOverride dayOverride)
        {
            timeOverrides.Remove(dayOverride);
        }
    }
}
