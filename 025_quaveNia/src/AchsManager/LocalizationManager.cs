namespace AchsManager
{
    /// <summary>
    /// Gives the text of a message key. No translation table is part of the project, so the key
    /// itself is the text.
    /// </summary>
    public sealed class LocalizationManager
    {
        private static readonly LocalizationManager instance = new LocalizationManager();

        public static LocalizationManager getInstance()
        {
            return instance;
        }

        public string getLocalizationForKey(string key)
        {
            return key;
        }
    }
}
