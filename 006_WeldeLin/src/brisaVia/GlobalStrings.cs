namespace brisaVia
{
    /// <summary>
    /// Common texts of the supply pipe windows. The resource table is not part of the project, so
    /// every text is empty.
    /// </summary>
    public static class GlobalStrings
    {
        public static string Error => string.Empty;
        public static string Delete => string.Empty;
    }
}
