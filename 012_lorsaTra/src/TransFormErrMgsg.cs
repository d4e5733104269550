namespace lorsaTra
{
    /// <summary>
    /// Numbered text table; its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class TransFormErrMgsg
    {
        internal static string _82 => string.Empty;
    }
}
