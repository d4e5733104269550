namespace solvino.solvino
{
    /// <summary>
    /// Key store of texts used by briraTo. The text table is not part of the project, so a text
    /// is its key.
    /// </summary>
    public static class _encr
    {
        public static string _CT(string key)
        {
            return key;
        }
    }
}
