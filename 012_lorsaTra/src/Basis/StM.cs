namespace lorsaTra.Basis
{
    /// <summary>
    /// String store of the obfuscator for the messages of the import and export ribbon. The
    /// string table is not part of the project, so every text is empty.
    /// </summary>
    internal static class StM
    {
        internal static class u
        {
            internal static string mi008 => string.Empty;
            internal static string mi020 => string.Empty;
        }
    }
}
