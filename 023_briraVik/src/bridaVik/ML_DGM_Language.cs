namespace bridaVik
{
    /// <summary>
    /// Translation of easyDGM texts. The language tables are not part of the project, so a text
    /// stays as it is written.
    /// </summary>
    public static class ML_DGM_Language
    {
        public static string _(string text)
        {
            return text;
        }
    }
}
