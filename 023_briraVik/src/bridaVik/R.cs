/*
 * Supplies the texts for undoing horizons and for the REB report as static readonly strings on
 * class R, read directly by name as R.T_ and so on. Each field is assigned once during type
 * initialization and cannot be reassigned afterwards, so every caller sees the same value.
 */
namespace bridaVik
{
    /// <summary>
    /// Texts of the horizon undo and the REB report. The string table is not part of the project, so every text is empty.
    /// </summary>
    public static class R
    {
        /// <summary>
        /// These are static readonly rather than const. Other assemblies therefore read each value
        /// at run time instead of copying it in when they are compiled, so a changed text takes
        /// effect without rebuilding those callers.
        /// </summary>
        public static readonly string T_HASALREADYADDED_1 = string.Empty;
        public static readonly string T_HASALREADYADDED_2 = string.Empty;
        public static readonly string T_QUESTION = string.Empty;
        public static readonly string T2908 = string.Empty;
        public static readonly string T2909 = string.Empty;
        public static readonly string T_CHOISEREBFILES = string.Empty;
        public static readonly string T_FILTERREBFILES = string.Empty;
        public static readonly string T_REFERENCEHEIGHTSTART = string.Empty;
        public static readonly string T_DOT = string.Empty;
        public static readonly string T_COMMA = string.Empty;
        public static readonly string T_CALCULATIONSTART = string.Empty;
        public static readonly string T_CALCULATIONRESULTSTART = string.Empty;
        public static readonly string T_CALCULATIONTYPE_ABTRAG_TAG = string.Empty;
        public static readonly string T_CALCULATIONTYPE_AUFTRAG_TAG = string.Empty;
        /// <summary>
        /// Every report text is a separate field. Renaming or removing one breaks, at compile time,
        /// each caller that names it.
        /// </summary>
        public static readonly string T_FUNCTIONREPORTREBFILES_HEADER = string.Empty;
        public static readonly string T_DATE = string.Empty;
        public static readonly string T_CALCULATIONUNIT = string.Empty;
        public static readonly string T_BERECHNUNG = string.Empty;
        public static readonly string T_BERECHNUNG_END = string.Empty;
        public static readonly string T_HORIZONTAG = string.Empty;
        public static readonly string T_VALUEINTERNAL = string.Empty;
        public static readonly string T_TOTALVALUEINTERNAL = string.Empty;
        public static readonly string T_HORIZONT = string.Empty;
        public static readonly string T_COMPLETEVALUE = string.Empty;
        public static readonly string T_TOTALAUFTRAGVALUES = string.Empty;
        public static readonly string T_TOTALABTRAGVALUES = string.Empty;
    }
}
