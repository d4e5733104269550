namespace WeldeLin
{
    /// <summary>
    /// How Translations gives its text.
    /// </summary>
    public enum TranslationOptions
    {
        Formatting,
        NoFormatting
    }
}
