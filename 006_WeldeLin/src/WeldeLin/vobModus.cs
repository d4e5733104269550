/*
 * Pipe deduction modes with German display texts; area01_100, value 4, is the only member without
 * a Description.
 */
using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    [TypeConverter(typeof(SelroRo))]
    public enum vobModus
    {
        [Description("Rohrabzug nach VOB")]
        vob,
        [Description("Rohrabzug ab DN")]
        fromDN,
        [Description("Kein Rohrabzug")]
        none,
        [Description("Rohrabzug immer")]
        always,
        area01_100
    }
}
