/*
 * Edit events for a Gantt entry, one for each of its eight settable fields. Each handler receives
 * an IGanttDataSourceEntryEvents argument, so one handler can serve many entries and tell them
 * apart by IGuid.
 */
using System;

namespace solsaBex
{
    public interface IGanttDataSourceEntryEvents
    {
        Guid IGuid { get; set; }

        event Action<IGanttDataSourceEntryEvents> IStartDateEdited;
        event Action<IGanttDataSourceEntryEvents> IFinishDateEdited;
        event Action<IGanttDataSourceEntryEvents> IDurationEdited;
        event Action<IGanttDataSourceEntryEvents> ITextEdited;
        event Action<IGanttDataSourceEntryEvents> IGuidEdited;
        event Action<IGanttDataSourceEntryEvents> IParentGuidEdited;
        event Action<IGanttDataSourceEntryEvents> IBaselineStartDateEdited;
        event Action<IGanttDataSourceEntryEvents> IBaselineFinishDateEdited;
    }
}
