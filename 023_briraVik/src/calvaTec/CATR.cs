namespace calvaTec
{
    /// <summary>
    /// String store of the obfuscator: gives a text by its number. The string table is not part of the project, so every text is empty.
    /// </summary>
    public static class CATR
    {
        public static string strCATR(int id)
        {
            return string.Empty;
        }
    }
}
