namespace A
{
    /// <summary>
    /// String store of the obfuscator: gives a text by its key. The string table is not part of
    /// the project, so every lookup gives an empty string.
    /// </summary>
    internal static class Bib
    {
        internal static string Get(string key)
        {
            return string.Empty;
        }
    }
}
