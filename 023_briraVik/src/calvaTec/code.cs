namespace calvaTec
{
    /// <summary>
    /// Message texts of the DA11 export. The string table is not part of the project, so every
    /// text is empty.
    /// </summary>
    public static class code
    {
        public static readonly string expo0001 = string.Empty;
        public static readonly string expo0048 = string.Empty;
        public static readonly string expo0049 = string.Empty;
    }
}
