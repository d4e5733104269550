/*
 * Lists the kinds of quantity as an enumeration; the members have no explicit values, so they
 * number from zero in the listed order, and reordering them changes their stored numbers.
 */
namespace MELSANOR
{
    //! Liste der Mengentypen
    public enum garvotor_mengenTypen
    {
        Aushub,
        Verbau,
        Auflager,
        Auflager_Teil_B,
        Ummantelung,
        Verfuellung,
        Seitenverfuellung,
        Abdeckung,
        Verfuellung_Ersatz,
        Asphalt_Oberbau,
        Frostschutz_Oberbau,
        Aushub_Bodenaustausch,
        Einbau_Bodenaustausch,
        Leitungszone,
        Grabensohle,
        Rohr,
        Schacht,
        Abfuhr_Boden_Zulage,
        Bodenschicht
    };

}
