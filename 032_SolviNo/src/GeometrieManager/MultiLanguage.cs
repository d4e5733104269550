namespace GeometrieManager
{
    /// <summary>
    /// Texts of the geometry tools. The messages are written in German in the code, and no
    /// translation table is part of the project, so a text is given back as written.
    /// </summary>
    public static class MultiLanguage
    {
        public static string g(string text)
        {
            return text;
        }
    }
}
