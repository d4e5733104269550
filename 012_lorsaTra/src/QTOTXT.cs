namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class QTOTXT
    {
        internal static string _311 => string.Empty;
    }
}
