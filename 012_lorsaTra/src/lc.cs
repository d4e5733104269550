namespace lorsaTra
{
    /// <summary>
    /// Column texts of the easyGM tree list. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class lc
    {
        internal static string TARGET_FOLDER => string.Empty;
    }
}
