namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class LanguageResources
    {
        public static readonly string deepestSchacht = string.Empty;
        public static readonly string haltung = string.Empty;
        public static readonly string hinweisLabel1 = string.Empty;
        public static readonly string information = string.Empty;
        public static readonly string pipe1 = string.Empty;
        public static readonly string pipe2 = string.Empty;
        public static readonly string strang = string.Empty;
        public static readonly string strangbeginn = string.Empty;
    }
}
