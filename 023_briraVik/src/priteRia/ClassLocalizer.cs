namespace priteRia
{
    /// <summary>
    /// Translates the texts of a class by their key. The language tables are not part of the
    /// project, so a text is its key.
    /// </summary>
    public static class ClassLocalizer
    {
        public static readonly string EndLineToken = string.Empty;

        public static string TranslateFromClass(string key)
        {
            return key;
        }
    }
}
