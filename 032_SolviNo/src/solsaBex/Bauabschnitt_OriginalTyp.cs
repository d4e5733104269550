/*
 * Lists the geometric kind of a construction section (volume, area, line, point), with 0 as
 * undefined; IVolumeInformation.GetBauabschnittTyp returns it.
 */
namespace solsaBex
{
    public enum Bauabschnitt_OriginalTyp
    {
        nichtdefiniert = 0,
        volume = 1,
        flaeche = 2,
        linie = 3,
        punkt = 4,
    }
}
