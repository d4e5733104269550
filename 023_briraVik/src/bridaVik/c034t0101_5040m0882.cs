namespace bridaVik
{
    /// <summary>
    /// String store of the obfuscator (area report). The string table is not part of the project, so every text is empty.
    /// </summary>
    public static class c034t0101_5040m0882
    {
        public static readonly string c024t0101_6618m0100 = string.Empty;
        public static readonly string c025t0101_6618m0100 = string.Empty;
        public static readonly string c027t0101_6618m0100 = string.Empty;
        public static readonly string c028t0101_6618m0100 = string.Empty;
        public static readonly string c029t0101_6618m0100 = string.Empty;
        public static readonly string c030t0101_6618m0100 = string.Empty;
        public static readonly string c031t0101_6618m0100 = string.Empty;
        public static readonly string c032t0101_6618m0100 = string.Empty;
        public static readonly string c033t0101_6618m0100 = string.Empty;
        public static readonly string c034t0101_6618m0100 = string.Empty;
        public static readonly string c035t0101_6618m0100 = string.Empty;
        public static readonly string c036t0101_6618m0100 = string.Empty;
        public static readonly string c037t0101_6618m0100 = string.Empty;
        public static readonly string c039t0101_6618m0100 = string.Empty;
    }
}
