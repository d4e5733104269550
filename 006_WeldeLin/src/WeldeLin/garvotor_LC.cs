namespace WeldeLin
{
    /// <summary>
    /// Text store the code reads its texts from; the table is not part of the project, so every text is empty.
    /// </summary>
    public static class garvotor_LC
    {
        public static string LCmsg(params object[] args) { return string.Empty; }
    }
}
