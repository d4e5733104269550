namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class TC_BaseSurf_dbInfo
    {
        internal static string _24 => string.Empty;
    }
}
