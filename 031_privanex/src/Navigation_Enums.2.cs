namespace privanex
{
    public enum displayFilter
    {
        alles = 0,
        Punkte = 1,
        Fixpunkte = 2,
        PunkteMitKommentar = 3,
        PunkteAufLinien = 4,
        PunkteAufFlaechen = 5,
        PunkteAufLinieName = 6,
        PunkteAufFlaecheName = 7,
        Linien = 8,
        LinieName = 9,
        Flaechen = 10,
        FlaecheName = 11


    }

    /// <summary>
    /// Fixpunkte has no counterpart here, so members from PunkteMitKommentar on sit one lower than
    /// in displayFilter; an int cast picks the wrong member.
    /// </summary>
    public enum pointSelection
    {
        keine = 0,
        Punkte = 1,
        PunkteMitKommentar = 2,
        PunkteaufLinien = 3,
        PunkteAufFlaechen = 4,
        PunkteAufLinieName = 5 ,
        PunkteAufFlaecheName = 6

    }
}
