namespace MELSANOR
{
    /// <summary>
    /// Texts of the trench editor by key. No translation table belongs to the editor, so the
    /// German text the caller gives is returned.
    /// </summary>
    public static class GARVOTOR_GRABEN_TEXT
    {
        public static string trans(string key, string text)
        {
            return text;
        }
    }
}
