/*
 * Lists operating states with German display texts. Vorhanden, shown as "In Betrieb", is value 0
 * and so the default.
 */
using System.ComponentModel;

namespace WeldeLin
{
    public enum IsybauStatus
    {
        [Description("In Betrieb")]
        Vorhanden,
        [Description("Geplant")]
        Geplant,
        [Description("Fiktiv (modelltechnische Gründe)")]
        Fiktiv,
        [Description("Stilllegung")]
        Stilllegung,
        [Description("Verdämmt")]
        Verdaemmt,
        [Description("Sonstige")]
        Sonstige,
        [Description("Rückgebaut")]
        RueckGebaut
    }
}
