namespace solvino.zalroRia.BMMacros
{
    /// <summary>
    /// Translated texts of the macro constructions. The translated texts are not part of the
    /// project, so every text is empty.
    /// </summary>
    internal static class BmMacroLocalized
    {
        public static string PotvDondFoDBmMacro_0 => string.Empty;
        public static string PotvFounfABmMacro_6 => string.Empty;
        public static string PotvBmMacro_7 => string.Empty;
        public static string PotvBmMacro_8 => string.Empty;
        public static string PotvBmMacro_9 => string.Empty;
    }
}
