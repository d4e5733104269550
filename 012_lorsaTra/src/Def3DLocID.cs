namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class Def3DLocID
    {
        internal static string _419 => string.Empty;
        internal static string _420 => string.Empty;
        internal static string _451 => string.Empty;
        internal static string _460 => string.Empty;
        internal static string _464 => string.Empty;
        internal static string _471 => string.Empty;
        internal static string _516 => string.Empty;
        internal static string _523 => string.Empty;
        internal static string _545 => string.Empty;
    }
}
