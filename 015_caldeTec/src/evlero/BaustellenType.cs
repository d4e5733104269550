using fennoNor;
using System.ComponentModel;

namespace evlero
{
    /// <summary>
    /// Typ einer Baustelle
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    [Description("Starttyp des Arbeitsschrittes")]
    public enum BaustellenType
    {
        /// <summary>
        /// Eine Rohbau-Baustelle
        /// </summary>
        [Description("Rohbau-Baustelle")]
        Rohbau = 0,
        /// <summary>
        /// Eine Tiefbau-Baustelle
        /// </summary>
        [Description("Tiefbau-Baustelle")]
        Tiefbau = 1,
    }
}
