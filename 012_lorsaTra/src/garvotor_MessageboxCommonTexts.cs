namespace lorsaTra
{
    /// <summary>
    /// Common message box texts. Its texts are not part of the project, so every text is empty.
    /// </summary>
    internal static class garvotor_MessageboxCommonTexts
    {
        internal static string DeletionQuestion => string.Empty;
    }
}
