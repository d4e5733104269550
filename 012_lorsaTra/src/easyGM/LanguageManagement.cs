namespace garvotor_Language
{
    /// <summary>
    /// Texts of the language tables by their number. The language tables are not part of the
    /// project, so every text is empty.
    /// </summary>
    internal class LanguageManagement
    {
        internal static readonly LanguageManagement _Instance = new LanguageManagement();

        internal string GetLanguage(string id)
        {
            return string.Empty;
        }
    }
}
