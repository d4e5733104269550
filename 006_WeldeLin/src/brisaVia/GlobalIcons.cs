namespace brisaVia
{
    /// <summary>
    /// Image names of the supply pipe windows. The image table is not part of the project, so the
    /// names are empty and the image service answers with its blank placeholder.
    /// </summary>
    public static class GlobalIcons
    {
        public static string multipit => string.Empty;
        public static string pipe => string.Empty;
        public static string constructionCR => string.Empty;
        public static string Lupenschild => string.Empty;
        public static string Lupe => string.Empty;
    }
}
