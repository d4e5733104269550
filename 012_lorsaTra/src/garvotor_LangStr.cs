namespace lorsaTra
{
    /// <summary>
    /// String store of the obfuscator: gives a text by its number. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class garvotor_LangStr
    {
        internal static string _S(int id)
        {
            return string.Empty;
        }
    }
}
