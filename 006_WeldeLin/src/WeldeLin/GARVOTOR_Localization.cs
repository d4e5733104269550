namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class GARVOTOR_Localization
    {
        public static class Localization
        {
            public static string getString(params object[] args) { return string.Empty; }
        }
    }
}
