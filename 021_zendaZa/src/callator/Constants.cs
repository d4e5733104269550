namespace callator
{
    /// <summary>
    /// Fixed texts of the user formulas.
    /// </summary>
    public static class Constants
    {
        public static class Text
        {
            public const string MENGE = "Menge";
        }
    }
}
