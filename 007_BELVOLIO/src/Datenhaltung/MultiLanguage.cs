namespace BELVOLIO.Datenhaltung
{
    /// <summary>
    /// Translation of the conversion's messages. No translation table is part of the project, so
    /// a text is given back as it is handed in.
    /// </summary>
    internal static class MultiLanguage
    {
        internal static class ML
        {
            internal static string L(string text)
            {
                return text;
            }
        }
    }
}
