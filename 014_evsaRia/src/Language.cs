using System.Resources;

namespace evsaRia
{
    /// <summary>
    /// Texts of the start bar's screens (Language.resx).
    /// </summary>
    public class Language
    {
        public static Language _Instance { get; } = new Language();

        public ResourceManager StringManager { get; } = new ResourceManager("evsaRia.Language", typeof(Language).Assembly);
    }
}
