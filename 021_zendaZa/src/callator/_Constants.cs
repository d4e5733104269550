namespace callator
{
    /// <summary>
    /// Symbols and texts of the DA11 lines written by the volume layers.
    /// </summary>
    public static class _Constants
    {
        public const string SYMBOL_SEMICOLON = ";";
        public const string SYMBOL_MULT = "*";
        public const string SYMBOL_SUM = "S";
        public const string SYMBOL_TILDE = "~";
        public const string OZ_ANSCHLUSSHOEHE = "";
    }
}
