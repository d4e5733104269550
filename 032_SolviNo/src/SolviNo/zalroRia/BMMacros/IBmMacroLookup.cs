/*
 * Looks up a BmMacro by its Guid identifier.
 */
using System;

namespace solvino.zalroRia.BMMacros
{
    public interface IBmMacroLookup
    {
        BmMacro GetMacro(Guid guid);
    }
}
