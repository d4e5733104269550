namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class hints
    {
        public static readonly string attention = string.Empty;
        public static readonly string valuesWithDN = string.Empty;
        public static readonly string valuesWithMM = string.Empty;
        public static readonly string valuesWithOutUnit = string.Empty;
    }
}
