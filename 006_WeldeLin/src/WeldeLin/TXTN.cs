namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class TXTN
    {
        public const string Laenge3d = "Laenge3d";
        public const string OZEentwTyp = "OZEentwTyp";
        public const string Rohrdurchmesser = "Rohrdurchmesser";
        public const string WandstaerkeS = "WandstaerkeS";
        public const string _2Dlaenge = "_2Dlaenge";
        public const string anzahlKnicke = "anzahlKnicke";
        public const string editNummer = "editNummer";
        public const string entwTyp = "entwTyp";
        public const string fromManhole = "fromManhole";
        public const string groesse = "groesse";
        public const string nummer = "nummer";
        public const string profil = "profil";
        public const string station = "station";
        public const string toManhole = "toManhole";
    }
}
