/*
 * Holds the pit function's message texts as static readonly strings on the nested class Multi.
 * Callers reach them as garvotor_multiLanguageSupport.Multi plus the field name, and nothing here
 * computes or changes them.
 */
namespace bridaVik.FunctionHorizonCut
{
    /// <summary>
    /// Texts of the pit function. The string table is not part of the project, so every text is empty.
    /// </summary>
    public static class garvotor_multiLanguageSupport
    {
        /// <summary>
        /// Multi only groups the fields and has no state of its own. Each field is assigned once,
        /// when the type is first initialized.
        /// </summary>
        public static class Multi
        {
            public static readonly string STD_Error = string.Empty;
            public static readonly string X1_Error_DGMFIG = string.Empty;
            public static readonly string ERROR = string.Empty;
            public static readonly string G_Planum = string.Empty;
            public static readonly string G_DGM = string.Empty;
            /// <summary>
            /// The Union texts run from X1_Union3 to X1_Union12 without a gap, and each is its own
            /// field, read by its exact name.
            /// </summary>
            public static readonly string X1_Union3 = string.Empty;
            public static readonly string X1_Union4 = string.Empty;
            public static readonly string X1_Union5 = string.Empty;
            public static readonly string X1_Union6 = string.Empty;
            public static readonly string X1_Union7 = string.Empty;
            public static readonly string X1_Union8 = string.Empty;
            public static readonly string X1_Union9 = string.Empty;
            public static readonly string X1_Union10 = string.Empty;
            public static readonly string X1_Union11 = string.Empty;
            public static readonly string X1_Union12 = string.Empty;
            public static readonly string STD_CriticalError = string.Empty;
            public static readonly string STD_ERROR_WHILE_REDUCING = string.Empty;
        }
    }
}
