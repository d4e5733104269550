/*
 * Gantt summary row with child entries. Children lists the direct children, EnumerableDescendants
 * enumerates descendants, and AddChild and RemoveChild report their outcome as a bool.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface IGanttDataSourceSummary : IGanttDataSourceEntry, IBauabschnittNamedTimeSpan, IBauabschnittTimeSpan
    {
        IReadOnlyList<IGanttDataSourceEntry> Children { get; }

        IEnumerable<IGanttDataSourceEntry> EnumerableDescendants();
        bool AddChild(IGanttDataSourceEntry child);
        bool RemoveChild(IGanttDataSourceEntry child);
    }
}
