/*
 * Tests whether two position objects carry the same OZ value. If either side is null the result is
 * false rather than an exception, so a null never matches anything, not even another null.
 */
using callator;
using solsaBex;

namespace brisaVia
{
    /// <summary>
    /// Grouping of positions by their OZ.
    /// </summary>
    public static class PositionFormulaExtensions
    {
        public static bool OZ_Matches(this IPositionFormula formula, IPositionFormula other)
        {
            return formula != null && other != null && formula.OZ == other.OZ;
        }

        public static bool OZ_Matches(this IPositionFormula formula, garvotor_interface_DA11_lvPosition position)
        {
            return formula != null && position != null && formula.OZ == position.OZ;
        }
    }
}
