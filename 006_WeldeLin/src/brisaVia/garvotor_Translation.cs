namespace brisaVia
{
    /// <summary>
    /// The obfuscated translation table, read by text id. The table is not part of the project,
    /// so every text is empty.
    /// </summary>
    public static class garvotor_Translation
    {
        public static string t4048f40c3a067a2a97f96bcbe15159b8(int id)
        {
            return string.Empty;
        }
    }
}
