namespace lorsaTra
{
    /// <summary>
    /// String store of the obfuscator: gives a text by its number ("160292.GetLocalizedString()").
    /// The string table is not part of the project, so every lookup gives an empty string.
    /// </summary>
    internal static class LocalizedStringExtensions
    {
        internal static string GetLocalizedString(this int id)
        {
            return string.Empty;
        }

        internal static string Translate(this int id)
        {
            return string.Empty;
        }
    }
}
