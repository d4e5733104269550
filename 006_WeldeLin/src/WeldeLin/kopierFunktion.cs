/*
 * Lists trench extension and pavement copy choices with German display texts and the SelroRo
 * converter; undefined, value 4, has no Description.
 */
using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    [TypeConverter(typeof(SelroRo))]
    public enum kopierFunktion
    {
        [Description("Grabenverlängerung Haltung")]
        pipePitExt,
        [Description("Grabenverlängerung Ende Anschluß")]
        connPitExt,
        [Description("Grabenverlängerung Anfang Anschluß")]
        connPitExtStart,
        [Description("Oberbau")]
        pipePavement,
        undefined
    }
}
