using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    /// <summary>
    /// Upper limit of a pipe calculation. The members are the existing ground, the base of the old
    /// pavement, the new surface and the base of the new pavement.
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    public enum UpperPipeCalcLimits
    {
        /// <summary>
        /// Aktuelle Bodenoberfläche
        /// </summary>
        [Description("Urgelände")]
        baseSurface,

        /// <summary>
        /// Unterkante des alten Oberbaus.
        /// </summary>
        [Description("UK Oberbau Abtrag")]
        baseSurfaceBase,

        /// <summary>
        /// Neue Oberflächenlinie
        /// </summary>
        [Description("Neuzustand")]
        newSurface,
        /// <summary>
        /// Unterkante des neuen Oberbaus (Planum neu).
        /// </summary>
        [Description("UK Oberbau Einbau")]
        newSurfaceBase
    }
}
