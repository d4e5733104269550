namespace lorsaTra.easyGM
{
    /// <summary>
    /// Captions of the program's prompts. Their texts are not part of the project, so every text
    /// is empty.
    /// </summary>
    internal static class AppCaptionRepository
    {
        internal static string appCapPickElement => string.Empty;
    }
}
