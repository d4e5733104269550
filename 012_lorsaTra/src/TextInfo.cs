namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class TextInfo
    {
        internal static string _534 => string.Empty;
        internal static string _535 => string.Empty;
    }
}
