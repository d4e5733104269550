namespace A
{
    /// <summary>
    /// String store of the obfuscator: gives a text by its number. The string table is not part of
    /// the project, so every lookup gives an empty string.
    /// </summary>
    public static class UV
    {
        public static string S(int id)
        {
            return string.Empty;
        }
    }
}
