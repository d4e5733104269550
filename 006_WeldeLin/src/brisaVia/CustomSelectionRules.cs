/*
 * Selection rule with a message from the translation table and a settable Types list that starts
 * with ISupplyObject only.
 */
using System;

namespace brisaVia
{
    public class CustomSelectionRules : SelectionRulesBase, ISelectionRules
    {
        public CustomSelectionRules() : base()
        {
            Message = garvotor_Translation.t4048f40c3a067a2a97f96bcbe15159b8(8568);
            Types = new Type[] { typeof(ISupplyObject)};
        }

        public Type[] Types { get; set; }
    }
}
