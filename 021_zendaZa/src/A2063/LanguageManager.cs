namespace A2063
{
    /// <summary>
    /// Texts of the DA11 and A2063 lines by their id. No text table ships with the program, so
    /// an id answers with its own name.
    /// </summary>
    public class LanguageManager
    {
        private static LanguageManager instance;

        public static LanguageManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new LanguageManager();
                return instance;
            }
        }

        public string Test(LanguageID id)
        {
            return id.ToString();
        }
    }
}
