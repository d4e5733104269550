/*
 * Lists connection point kinds with German display texts. The same abbreviations in
 * PointAttribSewers carry other values, e.g. RV is 4 here and 11 there.
 */
using System.ComponentModel;

namespace WeldeLin
{
    public enum PointIdentification
    {
        [Description("Anschlusspunkt allgemein")]
        AP,
        [Description("Zu-/Ablauf Entwässerungsrinne")]
        ER,
        [Description("Gebäudeanschluss")]
        GA,
        [Description("Straßenablauf")]
        SE,
        [Description("Rohrende verschlossen")]
        RV
    }
}
