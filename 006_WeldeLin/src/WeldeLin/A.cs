namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class A
    {
        public static string Get(params object[] args) { return string.Empty; }
        public static class cd10fb48a1c5f7c531fc7542c542d8740
        {
            public static string c46c92f20195decacad3f1b9a4ae0ad12(params object[] args) { return string.Empty; }
        }
    }
}
