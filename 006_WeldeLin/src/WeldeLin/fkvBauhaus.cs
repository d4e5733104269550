using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    /// <summary>
    /// Enum in der alle verschiedenen Varianten der Kostensplittung eingetragen sind.
    /// </summary>
    public enum cutTypes
    {
        /// <summary>
        /// Kostensplittung nach Standard (1. Stelle der OZ)
        /// </summary>
        standard,

        /// <summary>
        /// Kostensplittung nach Schichten (1. and 2. Stelle der OZ)
        /// </summary>
        layer,

        /// <summary>
        /// Kostensplittung nach Schichten und nach Abrechnugslimit. (1., 2. Stelle
        /// der OZ dann nach 3. Stelle der OZ)
        /// </summary>
        billingLimit
    }

    /// <summary>
    /// Welche Linie;
    /// </summary>
    public enum levelType
    {
        /// <summary>
        /// Line kind. soil is the default value 0.
        /// </summary>
        soil,
        top,
        bottom,
        reCalc,
        manualVal,
        slope
    }

    /// <summary>
    /// Die Schachform (Berechnung der umliegenden Schichten
    /// </summary>
    public enum pitShapeTye
    {
        /// <summary>
        /// Pit shape. bottom is 0.
        /// </summary>
        bottom,
        ground,
        overGround
    }

    /// <summary>
    /// Graben Typen
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    public enum pickModeCenter
    {
        /// <summary>
        /// Haltungsmitte Schachtmitte
        /// </summary>
        [Description("Schachtmitte")]
        Center,

        /// <summary>
        /// Schachtdeckelmitte
        /// </summary>
        [Description("Deckelmitte")]
        Cover,
        /// <summary>
        /// Nur Deckel stellung ändert sich.
        /// </summary>
        [Description("Sonstige Änderung")]
        NoPick
    }

    /// <summary>
    /// Konus Typen
    /// </summary>
    public enum konusTyp
    {
        /// <summary>
        /// Schachtdurchmesser/80
        /// </summary>
        mini,
        /// <summary>
        /// Schachtdurchmesser/60
        /// </summary>
        normal,
        /// <summary>
        /// Schachtdurchmesser/40
        /// </summary>
        hoch
    }
}
