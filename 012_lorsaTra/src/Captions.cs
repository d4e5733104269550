namespace lorsaTra
{
    /// <summary>
    /// Captions of the context menus of the main window (DGM, volume objects) and of the
    /// triangulation editor.
    /// </summary>
    internal static class Captions
    {
        internal static string Hide => "Ausblenden";
        internal static string Delete => "Löschen";
        internal static string Information => "Information";
        internal static string _3DTriangles => "3D-Dreiecke";
        internal static string Remove3D => "3D entfernen";
        internal static string AssignParams => "Parameter zuweisen";
        internal static string EditVoNumber => "VO-Nummer bearbeiten";
        internal static string AdvancedAssignParams => "Parameter zuweisen (erweitert)";
        internal static string Edit2DPoints => "2D-Punkte bearbeiten";
        internal static string InflateColumnFieldName => "Inflate";
    }
}
