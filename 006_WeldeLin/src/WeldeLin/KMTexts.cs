namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class KMTexts
    {
        public static readonly string t1026 = string.Empty;
        public static readonly string t1127 = string.Empty;
        public static readonly string t1132 = string.Empty;
    }
}
