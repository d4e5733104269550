namespace garvotor_snake_obf
{
    /// <summary>
    /// String store of the obfuscator: gives a text by its number. The string table is not part of
    /// the project, so every lookup gives an empty string.
    /// </summary>
    public static class FA_7B3A41856F80D2B0CDA6523C5EDF6380
    {
        public static string Get(int id)
        {
            return string.Empty;
        }
    }
}
