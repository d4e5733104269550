/*
 * Holds fixed German texts as expression-bodied properties, so every read returns the same
 * literal.
 */
namespace lorsaTra
{
    /// <summary>
    /// Messages of the context menus of the main window (DGM, volume objects).
    /// </summary>
    internal static class Translations
    {
        internal static string LicenceRequirementEasyDGM => "Diese Funktion benötigt eine Lizenz für easyDGM.";
        internal static string EditTriangulation => "Triangulation bearbeiten";
        internal static string TriangulationEditor => "Triangulations-Editor";
        internal static string PleaseWait => "Bitte warten...";
        internal static string CalculationData => "Daten werden berechnet...";
        /// <summary>
        /// This text and ObjectInUse are the two halves of one sentence; the object's name goes
        /// between them, and their trailing and leading spaces separate it.
        /// </summary>
        internal static string ObjectCannotBeDeleted => "Das Objekt ";
        internal static string ObjectInUse => " wird noch verwendet und kann nicht gelöscht werden.";
        /// <summary>
        /// {0} is a string.Format placeholder for the number of triangles.
        /// </summary>
        internal static string VoTINLoggedIn => "{0} Dreiecke dieser Triangulation sind Volumenobjekten zugeordnet. Trotzdem bearbeiten?";
    }
}
