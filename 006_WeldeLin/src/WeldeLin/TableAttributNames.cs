namespace WeldeLin
{
    /// <summary>
    /// Names of columns, keys and images the code reads; each value is the member's own name.
    /// </summary>
    public static class TableAttributNames
    {
        public const string Z_Order = "Z_Order";
    }
}
