/*
 * Represents a work day tied to one calendar date, whose weekday is taken from that date rather
 * than from the stored day field. The date is serialised before the base fields, and the base
 * class handles the slots.
 */
using caldero;
using System;

namespace solvino.garvotor_workTime
{
    public class WorkDayOverride : WorkDay, SerializationInterface, IWorkDayOverride
    {
        private DateTime overrideDay;

        public WorkDayOverride()
        {
            overrideDay = DateTime.MinValue.Date;
        }

        public WorkDayOverride(DateTime date, System.Collections.Generic.IList<WorkTime> workTimes) : this()
        {
            // Only the date part is kept, so any time of day is dropped. The slots pass through
            // the base class's sorting and merging.
            overrideDay = date.Date;
            base.SetWorkTimes(workTimes);
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                overrideDay = cb.AddDateTime(overrideDay);
            }
            base.DefineSerializationData(cb);
        }

        public DateTime OverrideDay { get { return overrideDay; } set { overrideDay = value; } }

        public override DayOfWeek DayOfWeek
        {
            get { return overrideDay.DayOfWeek; }
            // Writes the base field, which the getter here does not read.
            internal set { base.DayOfWeek = value;  }
        }
    }
}
