namespace brisaVia
{
    /// <summary>
    /// Texts of the module's hidden language table, read by text id. The table is not part of the
    /// project, so every text is empty.
    /// </summary>
    public static class LangResExtensions
    {
        public static string ToLangResString(this int id)
        {
            return string.Empty;
        }
    }
}
