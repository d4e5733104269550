/*
 * Defines four manhole order option enums whose members carry German display texts in Description
 * attributes. In each enum the first member stands for unknown and has value 0, so a value that is
 * never set reads as unknown or undefined.
 */
using System.ComponentModel;

namespace WeldeLin.FbsManholeOrder
{
    public enum BanquetHeights
    {
        [Description("unbekannt")]
        undefined,
        [Description("1/2")]
        half,
        /// <summary>
        /// Value 2 holds no height itself; the 50 cm limit appears only in the display text.
        /// </summary>
        [Description("1/1 bis 50 cm (gemäß DIN)")]
        DIN,
        [Description("1/1 des Rohrdurchmesser")]
        full
    }

    public enum ClimbingSystems
    {
        [Description("unbekannt")]
        Undefined,
        [Description("ohne")]
        No,
        [Description("Steigbüg. DIN19555 Form B")]
        Step,
        [Description("Steigbüg. DIN19555 Form B (V2A)")]
        StepV2A,
        [Description("Kästen")]
        Boxes
    }

    public enum Coatings
    {
        [Description("unbekannt")]
        Undefined,
        [Description("ohne")]
        No,
        [Description("Innerer Anstrich")]
        Inner,
        [Description("Äußerer Anstrich")]
        Outer
    }

    /// <summary>
    /// Request, Release and Authorized take values 1 to 3 in declaration order, after Undefined at
    /// 0.
    /// </summary>
    public enum FileStatusTypes
    {
        [Description("unbekannt")]
        Undefined,
        [Description("Anfrage")]
        Request,
        [Description("Freigabe")]
        Release,
        [Description("Frei gegeben")]
        Authorized
    }
}
