namespace prirozo
{
    /// <summary>
    /// Names of the attribute properties that AttribData writes into the CPIXML export.
    /// </summary>
    public static class AttributMask
    {
        public const string Nummer = "Nummer";
        public const string Name = "Name";
        public const string Bezeichnung = "Bezeichnung";
        public const string Haltungsnummer = "Haltungsnummer";
        public const string EntwaesserungsTyp = "EntwaesserungsTyp";
        public const string Typ = "Typ";
        public const string ParentID = "ParentID";
        public const string Abrechnungszeitraum = "Abrechnungszeitraum";
        public const string Entstehung = "Entstehung";
        public const string Kostenträger = "Kostenträger";
        public const string FinalisierungsDatum = "FinalisierungsDatum";
        public const string IsQto = "IsQto";
    }
}
