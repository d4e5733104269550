namespace bridaVo
{
    /// <summary>
    /// Message texts of the OBMENO point and line import.
    /// </summary>
    static class CommonMessages
    {
        public const string ERROR_CREATE_DATA_POINT = "Fehler beim Anlegen des Punktes ";
        public const string ERROR_ALL_KEY = ": der Schlüssel ist nicht eindeutig.";
        public const string ERROR_ALL_KEY_HIN = ": kein Schlüssel angegeben.";
        public const string ERROR_ALL_ATTRIBUTE = ": die Attribute fehlen.";
    }
}
