namespace lorsaTra
{
    /// <summary>
    /// Short texts of the surface functions. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class TC_BaseSurfShortCut
    {
        internal static string geometric_constructionVOL_01 => string.Empty;
    }
}
