namespace lorsaTra
{
    /// <summary>
    /// Translates the program's German texts into the user's language.
    /// </summary>
    internal static class StaticTextManager
    {
        /// <summary>The texts are written in German; with no translation table the text stays as it is.</summary>
        internal static string TRLT(string text)
        {
            return text;
        }
    }
}
