namespace zendaZa.torvaRel
{
    /// <summary>
    /// Gives a translated text by its key. The translation tables are not part of the project, so
    /// every lookup gives the default text the caller passes.
    /// </summary>
    public class LocalisationContainer
    {
        private static LocalisationContainer instance;

        public static LocalisationContainer _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LocalisationContainer();
                }
                return instance;
            }
        }

        public string GetString(string key, string defaultText)
        {
            return defaultText;
        }
    }
}
