namespace fennoNor
{
    /// <summary>
    /// Texts of controls and messages by key. The program ships no text table for these keys,
    /// so every key answers with empty text.
    /// </summary>
    public class LocalisationStrings
    {
        private static LocalisationStrings instance;

        public static LocalisationStrings Instance
        {
            get
            {
                if (instance == null)
                    instance = new LocalisationStrings();
                return instance;
            }
        }

        public string Get(string key)
        {
            return string.Empty;
        }
    }
}
