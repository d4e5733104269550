using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    /// <summary>
    /// Festlegung der Grabenbreite
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    public enum PitWidth
    {
        /// <summary>
        /// aus Tabelle (1. OZ-Stelle)
        /// </summary>
        [Description("Liste")]
        Table,
        /// <summary>
        /// nach EN 1610 mit Rohraußendurchmesser
        /// </summary>
        [Description("EN 1610")]
        EuroNorm,
        /// <summary>
        /// nach ÖNORM mit Rohrinnendurchmesser
        /// </summary>
        [Description("ÖNORM")]
        OeNorm,
        EdgeToEdge
    }
}
