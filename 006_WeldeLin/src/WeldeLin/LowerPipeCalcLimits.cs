using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    /// <summary>
    /// Lower limit of a pipe calculation. The members run downward from the outer pipe top through
    /// the flow bottom and the outer pipe base to the trench bottom.
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    public enum LowerPipeCalcLimits
    {
        /// <summary>
        /// OK Oberkante Rohr außen
        /// </summary>
        [Description("OK Rohr (Außen)")]
        pipeTop,
        /// <summary>
        /// Fließsohle
        /// </summary>
        [Description("Fließsohle")]
        flowBottom,
        /// <summary>
        /// UK Unterkante Rohr außen
        /// </summary>
        [Description("UK Rohr (Außen)")]
        pipeBase,
        /// <summary>
        /// UK Graben
        /// </summary>
        [Description("Grabensohle")]
        pitBase
    }
}
