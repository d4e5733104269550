namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class CommonImageListIndices
    {
        public const string Demarkall = "Demarkall";
        public const string MarkAll = "MarkAll";
        public const string Use = "Use";
        public const string tblFilterApply = "tblFilterApply";
        public const string tblFilterRemove = "tblFilterRemove";
    }
}
