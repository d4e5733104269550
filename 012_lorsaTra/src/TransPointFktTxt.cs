namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class TransPointFktTxt
    {
        internal static string _1Punkt => string.Empty;
        internal static string _2Punkt => string.Empty;
        internal static string _3Punkt => string.Empty;
        internal static string _4Punkt => string.Empty;
    }
}
