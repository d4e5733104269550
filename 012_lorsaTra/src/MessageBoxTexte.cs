namespace lorsaTra
{
    /// <summary>
    /// Captions of the message boxes. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class MessageBoxTexte
    {
        internal static string Hinweis => string.Empty;
        internal static string Info => string.Empty;
        internal static string InfoError => string.Empty;
    }
}
