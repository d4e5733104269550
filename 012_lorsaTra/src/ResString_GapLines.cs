namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class ResString_GapLines
    {
        internal static string _21 => string.Empty;
        internal static string _23GL => string.Empty;
    }
}
