using fennoNor;
using System.ComponentModel;

namespace gardeZo
{
    /// <summary>
    /// Typen der dynamischen Regionen
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    public enum dynamicRegionTypes
    {
        /// <summary>
        /// Unbestimmt
        /// </summary>
        [Description("unbestimmt")]
        unDefined = 0,

        /// <summary>
        /// Feste Höhe
        /// </summary>
        [Description("Feste Höhe")]
        fixedRegion = 1,

        /// <summary>
        /// Variable Höhe
        /// </summary>
        [Description("Variable Höhe")]
        dynamicRegion = 2,
    }
}
