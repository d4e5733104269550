namespace LanguageTest
{
    /// <summary>
    /// Texts of the easyOD surface definition. The language table is not part of the project, so
    /// every text is empty; the image entry is the image's name in the icon service.
    /// </summary>
    public static class LanguageTest
    {
        public static readonly string BTNCreateSurface = string.Empty;
        public static readonly string BTNEditSurface = string.Empty;
        public static readonly string Button_OK_Vollständig_24px = nameof(Button_OK_Vollständig_24px);
        public static readonly string DGMNotSelected = string.Empty;
        public static readonly string InputMissing = string.Empty;
        public static readonly string InputName = string.Empty;
        public static readonly string NotDouble = string.Empty;
        public static readonly string emptyListCombo = string.Empty;
    }
}
