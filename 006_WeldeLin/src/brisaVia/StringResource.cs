namespace brisaVia
{
    /// <summary>
    /// The module's hidden string table, read by text id. The table is not part of the project,
    /// so every text is empty.
    /// </summary>
    public static class StringResource
    {
        public static string Get(int id)
        {
            return string.Empty;
        }
    }
}
