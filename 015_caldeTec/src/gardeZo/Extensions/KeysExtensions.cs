using System.Globalization;
using System.Windows.Forms;

namespace gardeZo.Extensions
{
    public static class KeysExtensions
    {
        /// <summary>
        /// The key's name as the user interface shows it, in the current UI culture.
        /// </summary>
        public static string Localize(this Keys key)
        {
            return new KeysConverter().ConvertToString(null, CultureInfo.CurrentUICulture, key);
        }
    }
}
