/*
 * Import update contract: both try-methods report success as a bool and return their LogEntry list
 * through an out parameter.
 */
using CalleVia;
using ISLML = CalleVia;
using System.Collections.Generic;
using fennoNor.garvotor_common;

namespace solvino.CalleVia
{
    public interface ICalleViaImportUpdatable
    {
        bool TryUpdateEntity(EntityType entity, CalleViaImport context, out IReadOnlyList<LogEntry> errors);
        bool TryUpdateSharedVertices(CalleViaImport context, out IReadOnlyList<LogEntry> errors);
    }
}
