namespace solvino.zalroRia
{
    /// <summary>
    /// Message store of the obfuscator: gives a text by its number. The string table is not part
    /// of the project, so every lookup gives an empty string.
    /// </summary>
    public static class MC
    {
        public static string Get(int id)
        {
            return string.Empty;
        }
    }
}
