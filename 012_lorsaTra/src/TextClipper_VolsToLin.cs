namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class TextClipper_VolsToLin
    {
        internal static string _0151 => string.Empty;
        internal static string _0152 => string.Empty;
    }
}
