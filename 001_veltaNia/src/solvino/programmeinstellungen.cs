namespace solvino
{
    /// <summary>
    /// String store of the obfuscator for the bill of quantities settings: gives a text by its
    /// number. The string table is not part of the project, so every lookup gives an empty string.
    /// </summary>
    public static class programmeinstellungen
    {
        public static string i8n(int id)
        {
            return string.Empty;
        }
    }
}
