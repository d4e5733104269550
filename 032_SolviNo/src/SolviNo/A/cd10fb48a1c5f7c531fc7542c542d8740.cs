namespace A
{
    /// <summary>
    /// String store of the obfuscator: gives a text by its number. The string table is not part of
    /// the project, so every lookup gives an empty string.
    /// </summary>
    public static class cd10fb48a1c5f7c531fc7542c542d8740
    {
        public static string c46c92f20195decacad3f1b9a4ae0ad12(long id)
        {
            return string.Empty;
        }
    }
}
