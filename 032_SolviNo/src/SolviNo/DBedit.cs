namespace solvino
{
    /// <summary>
    /// String store of the program's internal texts: gives a text by its number. The string table
    /// is not part of the project, so every lookup gives an empty string.
    /// </summary>
    public static class DBedit
    {
        public static string getInternText(int id)
        {
            return string.Empty;
        }
    }
}
