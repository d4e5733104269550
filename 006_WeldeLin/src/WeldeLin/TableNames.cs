namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class TableNames
    {
        public static class partPitWidth
        {
            public const string description = "description";
            public const string leftWidth = "leftWidth";
            public const string pipeNr = "pipeNr";
            public const string rightWidth = "rightWidth";
        }
        public static class partSectionProfile
        {
            public const string stat = "stat";
        }
    }
}
