namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class ComponentTypesText
    {
        internal static string _106 => string.Empty;
        internal static string _107 => string.Empty;
        internal static string _108 => string.Empty;
        internal static string _108a => string.Empty;
        internal static string _112 => string.Empty;
        internal static string _116 => string.Empty;
        internal static string _117 => string.Empty;
    }
}
