/*
 * Immutable record of one calculated result: formula number, formula, value, unit, OZ and short
 * text. It is validated when constructed.
 */
using System;
using static solvino.Einheiten;

namespace solsaBex
{
    public sealed class RebResult : IRebResult
    {
        public RebResult(string formulaNum, string formula, double result, Einheit unit, string oz, string shortText)
        {
            // Einheit.keine is rejected as if the unit were missing.
            if (unit == Einheit.keine) throw new ArgumentNullException(nameof(unit));
            // Null strings throw ArgumentNullException; empty strings are accepted. Result is not
            // checked at all.
            FormulaNumber = formulaNum ?? throw new ArgumentNullException(nameof(formulaNum)); ;
            Formula = formula ?? throw new ArgumentNullException(nameof(formula)); ;
            Unit = unit;
            OZ = oz ?? throw new ArgumentNullException(nameof(oz)); ;
            ShortText = shortText ?? throw new ArgumentNullException(nameof(shortText)); ;
            Result = result;
        }

        public string FormulaNumber { get; }

        public string Formula { get; }

        public double Result { get; }

        public Einheit Unit { get; }

        public string OZ { get; }

        public string ShortText { get; }

        public override string ToString()
        {
            // Joins ShortText and the unit's enum name with " = "; the Result number is not part
            // of the text.
            return ShortText + " = " + Unit.ToString();
        }
    }
}
