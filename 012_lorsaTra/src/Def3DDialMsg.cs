namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class Def3DDialMsg
    {
        internal static string _104 => string.Empty;
        internal static string _105 => string.Empty;
        internal static string _106 => string.Empty;
        internal static string _107 => string.Empty;
        internal static string _109 => string.Empty;
        internal static string _110 => string.Empty;
        internal static string _111 => string.Empty;
        internal static string _122a => string.Empty;
    }
}
