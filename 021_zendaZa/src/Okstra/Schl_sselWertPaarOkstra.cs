/*
 * Each instance creates a new object of the named key-table type in the shared OKSTRA Bestand and
 * sets its Schluessel and Beschreibung attributes; nothing is looked up or reused.
 */
namespace Okstra
{
  public class SchlüsselWertPaarOkstra : ObjektOkstra
  {
    public SchlüsselWertPaarOkstra(string schluesselTabelle, string kennung, string beschreibung)
    {
      erzeugeSchlüsselWertPaar(schluesselTabelle, kennung, beschreibung);
    }

    internal void erzeugeSchlüsselWertPaar(string schluesselTabelle, string kennung, string beschreibung)
    {
      InternalObjekt = OKSTRA.Instance.Bestand.FuegeHinzu(Oklabi_NET.Objektart.Gib(schluesselTabelle, OKSTRA.Instance.Version));
      InternalObjekt.Setze("Schluessel", Oklabi_NET.AnyType.Erzeuge(kennung));
      InternalObjekt.Setze("Beschreibung", Oklabi_NET.AnyType.Erzeuge(beschreibung));
    }
  }
}
