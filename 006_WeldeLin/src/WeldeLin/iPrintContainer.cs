/*
 * Describes one printable quantity line with its OZ, result, unit, texts, station and flags.
 * Because it is comparable with other lines, a list of containers can be sorted directly.
 */
using System;
using static solvino.Einheiten;

namespace WeldeLin
{
    public interface iPrintContainer : IComparable<iPrintContainer>
    {
        #region Eigenschaften

        string OZ { get; }
        double Result { get; }
        string ShortText { get; }
        Einheit Unit { get; }
        string Description { get; }
        string FormulaText { get; }
        string FormulaProsaText { get; }
        double Station { get; }
        bool IsPrivate { get; }
        bool IsHelpValue { get; }
        bool IsUserFormula { get; }
        /// <summary>
        /// IsGMLink is the only property with a setter; all other properties are read-only through
        /// this interface.
        /// </summary>
        bool IsGMLink { get; set; }
        int SortCounter { get; }
        string QuantytyTpe { get; }
        #endregion // Eigenschaften

        #region Methoden

        /// <summary>
        /// This method is the only way to change SortCounter through this interface.
        /// </summary>
        void SetSortCounter(int Counter);

        #endregion //Methoden
    }
}
