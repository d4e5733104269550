namespace lorsaTra
{
    /// <summary>
    /// String store of the obfuscator: gives a text by its number. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal class _stringMapInterface
    {
        internal static readonly _stringMapInterface _Instance = new _stringMapInterface();

        internal string GetStringById(int id)
        {
            return string.Empty;
        }
    }
}
