/*
 * Units for calculation values, with explicit numbers 0 to 4 and bracketed display labels in
 * Description attributes.
 */
using System.ComponentModel;
using fennoNor;

namespace talneRa
{
    #region Enums
    /// <summary>
    /// Type conversion for this enum is routed through SelroRo.
    /// </summary>
    [TypeConverterAttribute(typeof(SelroRo))]
    public enum CalculationUnit
    {
        [Description("[1:n]")]
        Formula = 0,
        [Description("[%]")]
        Percent = 1,
        [Description("[Grad]")]
        Degree = 2,
        [Description("[Gon]")]
        Gradian = 3,
        [Description("[delta z]")]
        deltaZ = 4
    }
    #endregion
}
