namespace OBLAVO
{
    /// <summary>
    /// Numbered text table of the program. The table is not part of the project, so every lookup
    /// gives an empty string.
    /// </summary>
    public class clsLanguage
    {
        public static readonly clsLanguage _Instance = new clsLanguage();

        public string tl(int id)
        {
            return string.Empty;
        }
    }
}
