/*
 * Gantt row: a named time span plus its own guid, parent guid and baseline start and finish.
 * SetParent attaches it to another entry and returns a bool.
 */
using System;

namespace solsaBex
{
    public interface IGanttDataSourceEntry : IBauabschnittNamedTimeSpan, IBauabschnittTimeSpan
    {
        Guid IGuid { get; set; }
        Guid IParentGuid { get; set; }
        DateTime IBaselineStartDate { get; set; }
        DateTime IBaselineFinishDate { get; set; }

        bool SetParent(IGanttDataSourceEntry parent);
    }
}
