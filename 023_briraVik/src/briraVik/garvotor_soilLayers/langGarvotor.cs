namespace briraVik.garvotor_soilLayers
{
    /// <summary>
    /// String store of the obfuscator: gives a text by its number. The string table is not part of the project, so every text is empty.
    /// </summary>
    public static class langGarvotor
    {
        public static string GetString(int id)
        {
            return string.Empty;
        }
    }
}
