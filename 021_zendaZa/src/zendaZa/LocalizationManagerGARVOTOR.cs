namespace zendaZa
{
    /// <summary>
    /// Texts by key. No translation table ships with the project, so a key is shown as it is.
    /// </summary>
    public static class LocalizationManagerGARVOTOR
    {
        public static string GetTranslation(string key)
        {
            return key;
        }
    }
}
