namespace Localization
{
    /// <summary>
    /// Texts of the program by key. The text table is not part of the project, so every text is
    /// empty.
    /// </summary>
    internal static class Localization
    {
        internal static string GetText(string key)
        {
            return string.Empty;
        }
    }
}
