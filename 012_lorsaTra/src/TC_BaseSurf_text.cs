namespace lorsaTra
{
    /// <summary>
    /// Titles of the surface cut panels. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class TC_BaseSurf_text
    {
        internal static string _CutDockPanelTitle => string.Empty;
        internal static string _CutOnOtherDockPanelTitle => string.Empty;
    }
}
