namespace zendaZa.easyGIS
{
    /// <summary>
    /// Object kind sent for a line, and the folder that downloaded documents go to when no document
    /// path is configured.
    /// </summary>
    internal static class ObjektHelfer
    {
        public const string ART_LINIE = "0";
        public const string DOC_DIRECTORY = "Dokumente";
    }
}
