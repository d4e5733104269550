namespace calvaTec.DataStructures
{
    /// <summary>
    /// String store of the obfuscator: gives a text by its number. The string table is not part of
    /// the project, so every text is empty.
    /// </summary>
    internal static class StringDecoder
    {
        public static string GetString(int id)
        {
            return string.Empty;
        }
    }
}
