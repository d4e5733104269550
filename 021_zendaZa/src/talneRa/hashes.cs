namespace talneRa
{
    /// <summary>
    /// String store of the obfuscator: gives a text by its number. The string table is not part of
    /// the project, so every lookup gives an empty string.
    /// </summary>
    public static class hashes
    {
        public static string garvotorStrAppData(int id)
        {
            return string.Empty;
        }
    }
}
