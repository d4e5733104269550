using fennoNor;
using System.ComponentModel;

namespace evlero
{
    /// <summary>
    /// Kostentypen der Kosten
    /// </summary>
    [Description("Kostentyp")]
    [TypeConverter(typeof(SelroRo))]
    public enum costType
    {
        /// <summary>
        /// Eine  Kostenart für den Menschen 
        /// </summary>
        [Description("Mensch")]
        man = 0,

        /// <summary>
        /// Eine Kostenart für eine Maschine
        /// </summary>
        [Description("Maschine")]
        machine = 1,
        
        /// <summary>
        /// Eine Kostenart für ein Material
        /// </summary>
        [Description("Material")]
        material = 2,
    }
}
