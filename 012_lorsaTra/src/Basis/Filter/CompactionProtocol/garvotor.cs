namespace lorsaTra.Basis.Filter.CompactionProtocol
{
    /// <summary>
    /// Lookup of the compaction protocol's translated captions by number. The string table is not
    /// part of the project, so every lookup gives an empty caption.
    /// </summary>
    internal static class garvotor
    {
        internal static string i18n(int id)
        {
            return string.Empty;
        }
    }
}
