namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class TD_ResString
    {
        internal static string _10 => string.Empty;
        internal static string _21 => string.Empty;
        internal static string _4 => string.Empty;
        internal static string _71 => string.Empty;
    }
}
