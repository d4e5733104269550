namespace Baugrube
{
    /// <summary>
    /// Translated texts of easyBA. The string table is not part of the project, so every text is empty.
    /// </summary>
    public static class TranslatedTexts
    {
        public static readonly string SYSTEM_BRANCH = string.Empty;
    }
}
