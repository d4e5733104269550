namespace lorsaTra
{
    /// <summary>
    /// Translates the program's texts ("T._(text)"); with no translation table the text stays as
    /// it is.
    /// </summary>
    internal static class T
    {
        internal static string _(string text)
        {
            return text;
        }
    }
}
