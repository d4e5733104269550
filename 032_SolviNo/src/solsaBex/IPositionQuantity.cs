/*
 * Read-only quantity line with OZ, short text, unit, formula text and numeric result, plus flags
 * for a user formula and a help value.
 */
namespace solsaBex
{
    public interface IPositionQuantity
    {
        string OZ { get; }
        string ShortText { get; }
        string Unit { get; }
        string FormulaText { get; }
        bool IsUserFormula { get; }
        bool IsHelpValue { get; }
        double Result { get; }
    }
}
