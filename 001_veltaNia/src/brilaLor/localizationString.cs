namespace brilaLor
{
    /// <summary>
    /// Texts of the title block by number. The program ships no text table for these numbers, so
    /// every lookup gives the default text the caller passes.
    /// </summary>
    public class localizationString
    {
        private static localizationString instance;

        public static localizationString _Instance
        {
            get
            {
                if (instance == null)
                    instance = new localizationString();
                return instance;
            }
        }

        public string getText(int id, string defaultText)
        {
            return defaultText;
        }
    }
}
