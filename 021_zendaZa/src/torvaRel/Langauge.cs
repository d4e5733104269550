namespace CivilCAD
{
    /// <summary>
    /// Text store of the obfuscator: gives a text by its number. The string table is not part of
    /// the project, so every lookup gives an empty string.
    /// </summary>
    public static class Langauge
    {
        public static string GetByIndex(int index)
        {
            return string.Empty;
        }
    }
}
