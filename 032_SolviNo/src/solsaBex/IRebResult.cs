/*
 * Read-only reb result: formula number and text, numeric result with its unit, short text and OZ.
 */
namespace solsaBex
{
    public interface IRebResult
    {
        string FormulaNumber { get; }
        string Formula { get; }
        double Result { get; }
        solvino.Einheiten.Einheit Unit { get; }
        string ShortText { get; }
        string OZ { get; }
    }
}
