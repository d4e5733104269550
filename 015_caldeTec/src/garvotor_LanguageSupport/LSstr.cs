namespace garvotor_LanguageSupport
{
    /// <summary>
    /// Shared texts of the dialogs. The language tables are not part of the project, so a text is
    /// its name.
    /// </summary>
    public static class LSstr
    {
        public static string Genehmigen => nameof(Genehmigen);

        public static string Add => nameof(Add);
    }
}
