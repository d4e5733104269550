/*
 * Returns the fixed German captions, message pieces and file dialog filters of the quantity
 * export. Each method returns the same text every time, and several pieces are meant to be joined
 * into one message.
 */
namespace callator
{
    /// <summary>
    /// Message texts, captions and file dialog filters of the quantity export.
    /// </summary>
    public static class lng
    {
        public static string info() { return "Information"; }
        public static string caption_Error() { return "Fehler"; }
        public static string getDone() { return "Fertig"; }
        /// <summary>
        /// The trailing and leading spaces in getOZ and getNotFitsMask let them be joined around an
        /// OZ. For example, getOZ() + "01.02" + getNotFitsMask() gives "OZ 01.02 passt nicht zur
        /// OZ-Maske ".
        /// </summary>
        public static string getOZ() { return "OZ "; }
        public static string getNotFitsMask() { return " passt nicht zur OZ-Maske "; }
        public static string getOzNotFitsMask() { return "OZ passt nicht zur Maske: "; }
        public static string getOzasnNotexisting() { return "Keine OZ vorhanden"; }
        /// <summary>
        /// Together with getOzwithMoreNum, this wraps a digit count. For example, "hat " + 4 + "
        /// Stellen, die OZ hat mehr" reads as a single sentence.
        /// </summary>
        public static string getOzwithNum() { return "hat "; }
        public static string getOzwithMoreNum() { return " Stellen, die OZ hat mehr"; }
        public static string getNoObjWithoutOZ() { return "Es gibt keine Objekte ohne OZ."; }
        public static string getMinmumDataNotWritten() { return "Mindestdaten wurden nicht geschrieben"; }
        public static string getDatenCorrupted() { return "Daten fehlerhaft"; }
        public static string getNoUmlageGeneration() { return "Es wird keine Umlage erzeugt. Fortfahren?"; }
        /// <summary>
        /// The filter texts follow the FileDialog.Filter format, "description|pattern". The part
        /// after the bar decides which files are listed.
        /// </summary>
        public static string getD11Files() { return "D11-Dateien (*.d11)|*.d11"; }
        public static string getD12Files() { return "D12-Dateien (*.d12)|*.d12"; }
        public static string getxXMLFiles() { return "GAEB-XML-Dateien (*.x31)|*.x31"; }
        public static string getExelFiles() { return "CSV-Dateien (*.csv)|*.csv"; }
        public static string getITwoFiles() { return "iTWO-Dateien (*.xml)|*.xml"; }
        public static string getOnreFiles() { return "ÖNORM-Dateien (*.onre)|*.onre"; }
    }
}
