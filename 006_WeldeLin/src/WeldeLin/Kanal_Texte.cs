namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class Kanal_Texte
    {
        public static readonly string Keine_SoilElevation = string.Empty;
        public static readonly string Kostentraegerstation0AnStation1MehrereStationenGefunden = string.Empty;
        public static readonly string _0hatKeinQuantityStationList = string.Empty;
        public static readonly string _2nachStationsBerechnung = string.Empty;
        public static readonly string _Baugrundänderung = string.Empty;
        public static readonly string _Knick = string.Empty;
        public static readonly string _Kostentr_Zahlungsgrenz = string.Empty;
        public static readonly string _Unbedingt = string.Empty;
        public static readonly string gefunden = string.Empty;
        public static readonly string gefunden_an = string.Empty;
        public static readonly string keine = string.Empty;
        public static readonly string keine_TopSoilLine = string.Empty;
    }
}
