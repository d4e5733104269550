/*
 * Three plain enums without explicit values, so each member's integer is its position, counted
 * from zero.
 */
namespace Okstra
{
  public enum OkstraAusgabe
  {
    CTE,
    XML
  }

  /// <summary>
  /// OkstraElement and OkstraType number their members independently: Ausrundung is 1 here but 6 in
  /// OkstraType, so casting an integer from one to the other does not keep the name.
  /// </summary>
  public enum OkstraElement
  {
    AchsElement,
    Ausrundung,
    Bruchkante,
    DGMOben,
    DGMUnten,
    Dreieck,
    Gradiente,
    GradientenKoordinate,
    Profillinie,
    Mengendefinition,
    Punkt,
    Punkte,
    Querprofil,
    Querprofilpunkt,
    REBFlaeche,
    REBLinie,
    REBPunkt,
    REBVolumen,
    Seiteneigenschaft,
    AusgabDatBauw,
    BauwBesteht,
    BauwGeaendert
  }

  public enum OkstraType
  {
    Achse,
    Achselement,
    Achshauptpunkt,
    allgemeines_Punktobjekt,
    allgemeines_Linienobjekt,
    allgemeines_Flaechenobjekt,
    Ausrundung,
    Berechnung_REB,
    Bruchkante,
    DGM,
    Dreieck,
    Flaeche,
    GeoPunkt,
    Gradiente,
    Grad_Koor,
    Mengengruppe,
    Querprofil,
    QP_Punkt,
    Profillinie,
    Rauminhaltsdefinition,
    REB_Punktobjekt,
    Ausgabedatei,
    Bauwerk
  }
}
