namespace callator
{
    /// <summary>
    /// REB 23.003 formula numbers of the quantity lines built from component rules.
    /// </summary>
    public static class REB23003Factory
    {
        // length times width (see Datenart11.GetResult)
        public const string OPENLINE = "84";
        public const string FREE_FORMULA = "91";
    }
}
