/*
 * Lists point attribute codes for sewer points, each abbreviation paired with its German meaning.
 * AP, ER, GA, SE and RV also exist in PointIdentification but with other values, so a cast between
 * the two enums changes meaning: AP is 4 here and 0 there.
 */
using System.ComponentModel;

namespace WeldeLin
{
    /// <summary>
    /// GOK, value 10, is a terrain height point and not a pipe or manhole point.
    /// </summary>
    public enum PointAttribSewers
    {
        [Description("Schachtdeckelmittelpunkt")]
        DMP,
        [Description("Schachtmittelpunkt")]
        SMP,
        [Description("Rohranschlusspunkt")]
        RAP,
        [Description("Leitungs-/Haltungspunkt")]
        LHP,
        [Description("Anschlusspunkt")]
        AP,
        [Description("Zu-/Ablauf Entwässerungsrinne")]
        ER,
        [Description("Gebäudeanschluss")]
        GA,
        [Description("Straßenablauf")]
        SE,
        [Description("Deckel/Einstieg Sonderbauwerk")]
        SBD,
        [Description("Bauwerksrandpunkt")]
        SBW,
        [Description("Höhenpunkt Geländeoberkante")]
        GOK,
        [Description("Rohrende verschlossen")]
        RV
    }
}
