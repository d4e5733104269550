namespace evneVio
{
    /// <summary>
    /// Texts of the component text block: labels and the number formats of lengths and areas.
    /// </summary>
    public static class Strings
    {
        public const string HB_Sides = "Seite";
        public const string MassMitEinheit = "{0:0.000} m";
        public const string FlächeMitEinheit = "{0:0.000} m²";
        public const string Dicke = "Dicke: ";
        public const string Hoehe = "Höhe";
        public const string HB_Durchmesser = "Durchmesser";
        public const string HB_Abmessung_Tiefe_h_GeoPointIndex_3 = ": ";
        public const string HB_Flaeche_A = "Fläche: ";
        public const string HB_Abmessung_Wandstaerke_x = "Wandstärke: ";
    }
}
