/*
 * Lists drainage types. Only the first five members carry short display texts such as MW or SW,
 * and those from Unbestimmt on have none. Mischwasser, value 0, is the default.
 */
using System.ComponentModel;

namespace WeldeLin
{
    public enum entwTypeList
    {
        [Description("MW")]
        Mischwasser,
        [Description("SW")]
        Schmutzwasser,
        [Description("RW")]
        Regenwasser,
        [Description("Kombi")]
        Kombi,
        [Description("von Schacht")]
        vonSchacht,
        Unbestimmt,
        Freispiegel,
        Druckentwässerung_nach_DIN_1986,
        Druckentwässerung_nach_EN_752,
        Vakuum,
        Rollkugelversuch,
        Bodenaushub,
        bodenversiegelung,
        SWR,
        SWS
    }
}
