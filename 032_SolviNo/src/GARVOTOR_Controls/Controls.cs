using System.Globalization;
using System.Resources;

namespace GARVOTOR_Controls
{
    /// <summary>
    /// Texts of the messages of the controls, by name. The translated texts are not part of the
    /// project, so every text is empty.
    /// </summary>
    public static class Controls
    {
        public static ResourceManager langResManager { get; } = new EmptyTexts();

        private sealed class EmptyTexts : ResourceManager
        {
            public override string GetString(string name)
            {
                return string.Empty;
            }

            public override string GetString(string name, CultureInfo culture)
            {
                return string.Empty;
            }
        }
    }
}
