namespace zalroRia
{
    /// <summary>
    /// Text of the current language by its key (see FC). The translated texts are not part of the
    /// project, so every lookup gives an empty string.
    /// </summary>
    public static class LanguageSelector
    {
        public static string Get(string key)
        {
            return string.Empty;
        }
    }
}
