/*
 * Selection rule with a message from the translation table and a read-only Types list, fixed at
 * construction to SupplyPipe alone.
 */
using System;

namespace brisaVia
{
    public class PipeSelectionRules : SelectionRulesBase, ISelectionRules
    {
        public PipeSelectionRules() : base()
        {
            Message = garvotor_Translation.t4048f40c3a067a2a97f96bcbe15159b8(8661);
            Types = new Type[] { typeof(SupplyPipe) };
        }

        public Type[] Types { get; }
    }
}
