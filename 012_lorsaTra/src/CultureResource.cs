namespace lorsaTra
{
    /// <summary>
    /// Texts of the construction-stage panel by key. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class CultureResource
    {
        internal static string getText(string key)
        {
            return string.Empty;
        }
    }
}
