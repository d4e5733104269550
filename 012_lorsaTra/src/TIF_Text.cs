namespace zendaZa
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class TIF_Text
    {
        internal static string _0091 => string.Empty;
        internal static string _0099 => string.Empty;
        internal static string _0100 => string.Empty;
        internal static string _0101 => string.Empty;
        internal static string _0102 => string.Empty;
        internal static string _0104 => string.Empty;
        internal static string _0105 => string.Empty;
    }
}
