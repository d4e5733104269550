namespace solvino
{
    /// <summary>
    /// Captions of the message boxes. The translated texts are not part of the project, so every
    /// caption is empty.
    /// </summary>
    public static class Res
    {
        public static string FehlerMitSuffix => string.Empty;
        public static string HinweisMitSuffix => string.Empty;
        public static string FrageMitSuffix => string.Empty;
    }
}
