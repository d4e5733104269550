namespace lorlaVex.STATICS
{
    /// <summary>
    /// String store of the obfuscator: gives a text by its number. The string table is not part of
    /// the project, so every lookup gives an empty string.
    /// </summary>
    public static class cTxt
    {
        public static string _(int id)
        {
            return string.Empty;
        }
    }
}
