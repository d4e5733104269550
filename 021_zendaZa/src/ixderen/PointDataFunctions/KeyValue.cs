/*
 * Prompt and message texts used while picking points and base lines during point editing. They are
 * internal constants, so only this assembly uses them.
 */
namespace ixderen.PointDataFunctions
{
    /// <summary>
    /// Prompt and message texts of baseModulePointEditLine.
    /// </summary>
    internal static class KeyValue
    {
        public const string ModuleSetStationByLot = "Punkt für die Station (Lot auf die Linie) auswählen";
        public const string SecondPointSelectLineStart = "Anfangspunkt der Linie auswählen";
        public const string SecondPointSelectLineEnd = "Endpunkt der Linie auswählen";
        public const string SelectPointMessage = "Punkt auswählen";
        public const string DistanceFromPointMessage = "Ersten Punkt der Strecke auswählen";
        public const string DistanceFromEndPointMessage = "Zweiten Punkt der Strecke auswählen";
        public const string NoLinePointMessage = "Es wurde keine Basislinie gewählt.";
        public const string NoPointMessageTitle = "Keine Basislinie";
        /// <summary>
        /// First half of the point number conflict message: the conflicting number goes right after
        /// the bracket and PointnumberUsed closes it, e.g. PointnumberOne + "17" + PointnumberUsed,
        /// with PointnumberAlreadyUsed as the caption.
        /// </summary>
        public const string PointnumberOne = "Die Punktnummer [";
        public const string PointnumberUsed = "] ist bereits im System vorhanden. Bitte Punktnummer ändern!";
        public const string PointnumberAlreadyUsed = "Punktnummernkonflikt";
    }
}
