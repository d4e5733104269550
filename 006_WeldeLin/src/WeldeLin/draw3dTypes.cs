/*
 * Selects what is drawn in 3D, with German display texts and the SelroRo converter; none, value 5,
 * has no Description.
 */
using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    [TypeConverter(typeof(SelroRo))]
    public enum draw3DTypes
    {
        [Description("Aushub REB")]
        cut,
        [Description("Aushub Gesamtmodell")]
        cutGlobal,
        [Description("Bauteile")]
        parts,
        [Description("Bauteile Detail")]
        partsDetail,
        [Description("Verfüllung")]
        fill,
        none
    }
}
