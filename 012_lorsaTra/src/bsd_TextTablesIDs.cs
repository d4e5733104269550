namespace lorsaTra
{
    /// <summary>
    /// Captions of the point constructions of the DGM ribbon. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class bsd_TextTablesIDs
    {
        internal static string IDs_Punktkonstruktionen_Bogenschnitt => string.Empty;
        internal static string IDs_Punktkonstruktionen_FlächenschwerpunktFläche => string.Empty;
        internal static string IDs_Punktkonstruktionen_Lotfußpunkt => string.Empty;
        internal static string IDs_Punktkonstruktionen_PolarNeigungsHöhe => string.Empty;
        internal static string IDs_Punktkonstruktionen_PunktInEbene => string.Empty;
        internal static string IDs_Punktkonstruktionen_Punktgruppen => string.Empty;
        internal static string IDs_Punktkonstruktionen_Schnittpunkt => string.Empty;
    }
}
