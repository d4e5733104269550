namespace quaveNia
{
    /// <summary>
    /// String store of the obfuscator: gives a text by its number. The string table is not part of
    /// the project, so every lookup gives an empty string.
    /// </summary>
    internal static class m
    {
        internal static string r(int id)
        {
            return string.Empty;
        }
    }
}
