namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class vertexTableFields
    {
        public const string VERTEX = "VERTEX";
        public const string VTOOFFSET = "VTOOFFSET";
        public const string VTOSLOPE = "VTOSLOPE";
        public const string VTYPEGEL = "VTYPEGEL";
        public const string VTYPEHOEHE = "VTYPEHOEHE";
        public const string VTYPESTATION = "VTYPESTATION";
        public const string VTYPETYPE = "VTYPETYPE";
    }
}
