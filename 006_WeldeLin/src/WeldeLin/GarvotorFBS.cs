namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class GarvotorFBS
    {
        public static class _dtResource
        {
            public static string GetText(params object[] args) { return string.Empty; }
        }
    }
}
