/*
 * Chooses the upper pit boundary line and attaches the SelroRo type converter; TopSoil, value 0,
 * is the default.
 */
using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    [TypeConverter(typeof(SelroRo))]
    public enum UpperPitLimits
    {
        [Description("Obere Linie nach Projekttyp")]
        TopSoil,
        [Description("UK Aushub Oberbau alt")]
        PavementOld,
        [Description("Planum (UK Oberbau neu)")]
        PavementNew
    }
}
