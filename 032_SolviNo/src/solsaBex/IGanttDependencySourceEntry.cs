/*
 * Link between two Gantt entries by predecessor and successor guid. It holds the dependency kind
 * both as an int and as a DependencyType, plus a lag.
 */
using System;

namespace solsaBex
{
    public interface IGanttDependencySourceEntry
    {
        Guid IPredecessorGuid { get; set; }
        Guid ISuccessorGuid { get; set; }
        int IDependencyIntType { get; set; }
        DependencyType IDependencyType { get; set; }
        TimeSpan ILag { get; set; }
    }
}
