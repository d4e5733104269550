namespace solvino
{
    /// <summary>
    /// String store of the translated texts: gives a text by its number. The string table is not
    /// part of the project, so every lookup gives an empty string.
    /// </summary>
    public static class garvotor_multilang
    {
        public static string TextById(int id)
        {
            return string.Empty;
        }
    }
}
