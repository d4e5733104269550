namespace garvotor_multilanguage
{
    /// <summary>
    /// Text manager. No translation table is part of the project, so every key gives its default
    /// text.
    /// </summary>
    public static class TM
    {
        public static string GetString(string key, string defaultText)
        {
            return defaultText;
        }
    }
}
