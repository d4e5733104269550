namespace callator
{
    /// <summary>
    /// Unit texts of a position that the volume layers tell apart.
    /// </summary>
    public static class _Unit
    {
        public const string th = "m3";
        public const string kg = "kg";
        public const string sqm = "m2";
    }
}
