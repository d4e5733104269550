namespace zendaZa.easyGIS
{
    /// <summary>
    /// State codes of a point or object on the easyGIS server, as sent in the Status field.
    /// </summary>
    internal static class ZustandHelfer
    {
        public const string ENTWURF = "1";
        public const string ABGESTECKT = "2";
        public const string MUSSABGESTECKT = "3";
        public const string ABGESTOCKT = "4";
        public const string ABGESTECKT_MIT_DOKU = "5";
        public const string GELOESCHT = "6";
        public const string MESSFEHLER = "7";
    }
}
