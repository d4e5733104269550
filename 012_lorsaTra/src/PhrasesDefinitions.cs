namespace lorsaTra
{
    /// <summary>
    /// Phrases of the BM macro elements. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class PhrasesDefinitions
    {
        internal static string CommonVolumes => string.Empty;
        internal static string SingleStations => string.Empty;
        internal static string StationChanges => string.Empty;
    }
}
