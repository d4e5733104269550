namespace callator
{
    /// <summary>
    /// Words of the comment lines that the volume objects write.
    /// </summary>
    public static class Functions
    {
        public const string N_Kubatur = "Kubatur";
        public const string N_innen = "innen";
        public const string N_aussen = "außen";
        public const string N_Ebene = "Ebene";
        public const string und = "und";
        public const string zzHintergrundwert_uerVonNom = "Flächen";
        public const string mu_deren_Differenz = "Dicke";
    }
}
