namespace WeldeLin
{
    /// <summary>
    /// Parts of a pipe name: the separator of the two manhole numbers ("S1-S2", as the pipes name
    /// themselves) and the short name of the drainage type appended to it (as TC_PositionAtObjects names them).
    /// </summary>
    public static class postfixHarmonised
    {
        public const string PIPECON_SIGN = GlobalsKanal.kennungHaltung;
        public const string MISCH = "MW";
        public const string REGEN = "RW";
        public const string SCHMUTZ = "SW";
    }
}
