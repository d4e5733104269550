using fennoNor;
using System.ComponentModel;

namespace evlero
{
    /// <summary>
    /// Mögliche Einheiten einer Leistungsverzeichnisposition.
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    [Description("Einheit")]
    public enum workUnits
    {
        /// <summary>
        /// Metereinheit
        /// </summary> 

        m = 0,

        /// <summary>
        /// Quadratmetereinheit
        /// </summary>
        m2 = 1,

        /// <summary>
        /// Kubikmetereinheit
        /// </summary>
        m3 = 2,

        /// <summary>
        /// Stückeinheit
        /// </summary>
        Stck = 3,

        /// <summary>
        /// Kilogrammeinheit
        /// </summary>
        kg = 4,

        /// <summary>
        /// Tonneneinheit
        /// </summary>
        to = 5,

        /// <summary>
        /// Stundeneinheit
        /// </summary>
        h = 6,

        /// <summary>
        /// Pauschaleinheit
        /// </summary>
        psch = 7,
    }
}
