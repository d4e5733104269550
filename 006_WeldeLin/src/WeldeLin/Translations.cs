namespace WeldeLin
{
    /// <summary>
    /// Gives a text in the program's language (German) from its German and English form.
    /// </summary>
    public static class Translations
    {
        public static string GetTranslationWithFormat(string german, string english, TranslationOptions options = TranslationOptions.Formatting)
        {
            return german;
        }
    }
}
