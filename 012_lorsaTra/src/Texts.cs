namespace lorsaTra
{
    /// <summary>
    /// Texts of the sewer ribbon. Named texts are not part of the project and stay empty.
    /// </summary>
    internal static class Texts
    {
        internal static string buCancel => string.Empty;

        /// <summary>The texts are written in German; with no translation table the text stays as it is.</summary>
        internal static string ResM(string text)
        {
            return text;
        }
    }
}
