/*
 * German captions and messages of the CAD import. InvalidCoordinateCount and
 * MultipleBlockRefErrors begin with a space so that a count can be set right before them.
 * BlockReferenceLoad3DDialog is a yes/no question.
 */
namespace telnoVex
{
    /// <summary>
    /// Texts of the CAD import messages.
    /// </summary>
    internal static class Strings
    {
        public const string ReadCADFile = "CAD-Datei wird eingelesen";
        public const string InvalidCoordinateCount = " Objekte mit ungültigen Koordinaten wurden nicht übernommen.";
        public const string InformationTitle = "Information";
        public const string WarnMessageTitle = "Warnung";
        public const string BlockReferenceWarn = "Eine Blockreferenz konnte nicht übernommen werden.";
        public const string MultipleBlockRefErrors = " Blockreferenzen, die nicht übernommen werden konnten.";
        public const string BlockReferenceLoad3DDialog = "Die Zeichnung enthält Blockreferenzen, die nicht in der XY-Ebene liegen. Sollen sie übernommen werden?";
    }
}
