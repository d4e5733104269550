/*
 * Three sources of a user formula with display texts; the @ prefix lets the member be named var.
 */
using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    [TypeConverter(typeof(SelroRo))]
    public enum userVArType
    {
        [Description("Formel aus Geometrie")]
        geom,
        [Description("Formel aus Mengenbezug")]
        mass,
        [Description("Formel als neue Variable")]
        @var
    }
}
