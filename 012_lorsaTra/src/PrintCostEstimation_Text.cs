namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class PrintCostEstimation_Text
    {
        internal static string _72 => string.Empty;
        internal static string _73 => string.Empty;
    }
}
