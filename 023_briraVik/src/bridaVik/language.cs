namespace bridaVik
{
    /// <summary>
    /// Translation of texts into the current language. The language tables are not part of the
    /// project, so a text stays as it is written.
    /// </summary>
    public static class language
    {
        public static string getTranslationFromAllLanguages(string text)
        {
            return text;
        }
    }
}
