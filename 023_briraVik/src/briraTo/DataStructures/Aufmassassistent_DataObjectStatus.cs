/*
 * Declares two-member enumerations YesNoDef (ja, nein) and Aufmassassistent_DataObjectStatus
 * (datei_gesperrt, datei_verfuegbar).
 */
namespace briraTo.DataStructures
{
    public enum YesNoDef
    {
        ja,
        nein
    }

    public enum Aufmassassistent_DataObjectStatus
    {
        datei_gesperrt,
        datei_verfuegbar
    }


}
