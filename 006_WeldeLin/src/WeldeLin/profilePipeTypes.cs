/*
 * Lists pipe profile shapes with display texts. Each FbsValue is the enum value plus one, e.g.
 * Kreis is 0 and maps to 1, and the default 0 is Kreis, not Undefined.
 */
using System.ComponentModel;

namespace WeldeLin
{
    public enum ProfilePipeTypes
    {
        [EnunAttributes.FbsValue(0), Description("unbekannt")]
        Undefined = -1,
        [Description("Kreisprofil"), EnunAttributes.FbsValue(1)]
        Kreis = 0,
        [Description("Maulprofil"), EnunAttributes.FbsValue(2)]
        Maul = 1,
        [Description("Eiprofil"), EnunAttributes.FbsValue(3)]
        Ei = 2,
        [Description("Rechteckprofil"), EnunAttributes.FbsValue(4)]
        Rechteck = 3
    }
}
