namespace lorlaZa
{
    /// <summary>
    /// Message texts by number for the graphic's error messages. The text table is not part of the
    /// program, so no text is returned.
    /// </summary>
    public static class Logtools
    {
        public static string ELG(int number)
        {
            return string.Empty;
        }
    }
}
