namespace BELVOLIO.Visualisierung.Properties
{
    /// <summary>
    /// Texts of the program's resources. The resource table is not part of the project, so every
    /// text is empty.
    /// </summary>
    internal static class Resources
    {
        internal static string ExportSingleHorizon_buttonExport_Click_Bitte_wählen_Sie_einen_Siebschnitt_aus_ { get { return string.Empty; } }
        internal static string Hinweis { get { return string.Empty; } }
        internal static string Info { get { return string.Empty; } }
        internal static string KeineLizenzFL { get { return string.Empty; } }
        internal static string Konvertierung { get { return string.Empty; } }
        internal static string LbOExportOrdinalsNotDefined { get { return string.Empty; } }
        internal static string NotEnoughStations { get { return string.Empty; } }
        internal static string NumberNotInCurrectFormat { get { return string.Empty; } }
        internal static string StationOverviewNotFulFilledCriteria { get { return string.Empty; } }
    }
}
