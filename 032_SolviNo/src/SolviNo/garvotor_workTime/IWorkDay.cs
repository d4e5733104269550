/*
 * Models a weekday's schedule as a list of work-time spans with their total, plus a variant that
 * pins it to one settable date.
 */
using System.Collections.Generic;

namespace solvino.garvotor_workTime
{
    enum ExclusionRule { yearly = 0, monthly = 1, weekly = 2}

    interface IWorkDay
    {
        System.DayOfWeek DayOfWeek { get; }
        System.TimeSpan TotalWorkTime { get; }
        IReadOnlyList<IWorkTime> IWorkTimes { get; }

    }

    interface IWorkDayOverride : IWorkDay
    {
        System.DateTime OverrideDay { get; set; }
    }
}
