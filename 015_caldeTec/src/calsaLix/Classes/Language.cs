namespace calsaLix.Classes
{
    /// <summary>
    /// Texts of the site-scheduling dialogs by key. The language tables are not part of the
    /// project, so a text is its key.
    /// </summary>
    public static class Language
    {
        public static string getLanguageText(string key, bool withFallback)
        {
            return key;
        }
    }
}
