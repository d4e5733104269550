/*
 * Lists quantity types for trenches, pipes and manholes, each with a German display text, and
 * attaches the SelroRo type converter. The values follow declaration order, from Aushub at 0 to
 * unknown at 23.
 */
using System.ComponentModel;
using fennoNor;

namespace WeldeLin
{
    /// <summary>
    /// Names shared with isl_mengenExtra have different values, e.g. Auflager is 2 here and 0
    /// there, and Ummantelung is 4 here and 1 there, so conversion must go by name.
    /// </summary>
    [TypeConverter(typeof(SelroRo))]
    public enum isl_mengenTypen
    {
        [Description("Aushub")]
        Aushub,
        [Description("Verbau")]
        Verbau,
        [Description("Auflager")]
        Auflager,
        /// <summary>
        /// Auflager_Teil_B, value 3, is a separate entry from Auflager, value 2, not a variant of
        /// it.
        /// </summary>
        [Description("Auflager Teil b")]
        Auflager_Teil_B,
        [Description("Ummantelung")]
        Ummantelung,
        [Description("Verfüllung")]
        Verfuellung,
        [Description("Seitenverfüllung")]
        Seitenverfuellung,
        [Description("Abdeckung")]
        Abdeckung,
        [Description("Verfuellung mit Ersatz")]
        Verfuellung_Ersatz,
        [Description("Asphalt Oberbau")]
        Asphalt_Oberbau,
        [Description("Frostschutz Oberbau")]
        Frostschutz_Oberbau,
        [Description("Aushub Bodenaustausch")]
        Aushub_Bodenaustausch,
        [Description("Einbau Bodenaustausch")]
        Einbau_Bodenaustausch,
        [Description("Leitungszone")]
        Leitungszone,
        [Description("Grabensohle")]
        Grabensohle,
        [Description("Rohr")]
        Rohr,
        [Description("Schacht")]
        Schacht,
        [Description("Abfuhr Boden Zulage")]
        Abfuhr_Boden_Zulage,
        [Description("Bodenschicht")]
        Bodenschicht,
        [Description("Schacht Tiefenstufe")]
        Schacht_Tiefenstufe,
        [Description("Schachtbauteil")]
        Schachtbauteil,
        [Description("Aushub Anschluss")]
        Aushub_Anschluss,
        [Description("Wasserhaltung")]
        Wasserhaltung,
        /// <summary>
        /// unknown is last, so it is not the default; a value that is never set reads as Aushub.
        /// </summary>
        [Description("unknown")]
        unknown
    }
}
