namespace WeldeLin
{
    /// <summary>
    /// Sewer-wide settings: the separator of the two manhole numbers in a pipe name, as the
    /// pipes name themselves ("S1-S2").
    /// </summary>
    public static class GlobalsKanal
    {
        public const string kennungHaltung = "-";
    }
}
