/*
 * Converts REBFormulaNumber values to and from text and maps REB_Type onto them, using F99 as the
 * value for no formula.
 */
using System;

namespace solvino
{
    public static class FormulaExtensions
    {
        public static string Format(this REBFormulaNumber fn, bool asText)
        {
            return Format(fn, string.Empty, asText);
        }

        /// <summary>
        /// F99 formats as empty. Otherwise the enum's integer is padded to two digits, and "F" goes
        /// in front of the prefix: an enum value of 3 with prefix "X" and asText true gives "FX03".
        /// </summary>
        public static string Format(this REBFormulaNumber fn, string prefix = "", bool asText = false)
        {
            if (fn == REBFormulaNumber.F99)
            {
                return string.Empty;
            }

            string FormulaSufix = string.Empty;
            if (asText)
            {
                FormulaSufix = "F";
            }
            return FormulaSufix + prefix + ((int)fn).ToString("D2");
        }

        public static bool TryParseFormula(string formula, out REBFormulaNumber result)
        {
            result = REBFormulaNumber.F99;
            // The text must parse as an integer that is a defined member. If it does not, result
            // stays F99 and false is returned.
            bool validFormula = Int32.TryParse(formula, out var intFormula) && Enum.IsDefined(typeof(REBFormulaNumber), intFormula);
            if (validFormula)
            {
                result = (REBFormulaNumber)intFormula;
            }
            return validFormula;
        }
        public static REBFormulaNumber ToFormulaNumber(this REB_Type formulaType)
        {
            switch (formulaType)
            {
                case REB_Type.F3: return REBFormulaNumber.F03;
                case REB_Type.F4: return REBFormulaNumber.F04;
                case REB_Type.F5: return REBFormulaNumber.F05;
                case REB_Type.F91: return REBFormulaNumber.F91;
                // Every REB_Type not listed above maps to F99.
                default: return REBFormulaNumber.F99;
            }
        }
    }
}
