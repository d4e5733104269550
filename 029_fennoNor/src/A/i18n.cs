namespace A
{
    /// <summary>
    /// Lookup of the program's translated captions by number. The string table is not part of
    /// the project, so every lookup gives an empty caption.
    /// </summary>
    internal static class i18n
    {
        internal static string _(int id)
        {
            return string.Empty;
        }
    }
}
