namespace ELRILIN
{
    /// <summary>
    /// Texts shared by the profile drawings (captions of the station and level rows).
    /// </summary>
    public static class garvotor_CommonStructs
    {
        public static class CommonStrings
        {
            public const string STATION = "Station";
            public const string LEVEL = "Höhe";
        }
    }
}
