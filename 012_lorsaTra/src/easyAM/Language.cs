namespace AchsManager.Resources
{
    /// <summary>
    /// Text store of the axis module: gives a text by its number. The string table is not part of
    /// the project, so every lookup gives an empty string.
    /// </summary>
    internal static class Language
    {
        internal static string getString(int id)
        {
            return string.Empty;
        }
    }
}
