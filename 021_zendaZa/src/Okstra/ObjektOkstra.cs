/*
 * Wraps one Oklabi_NET Fachobjekt. The string constructor adds a new object of that type to the
 * shared OKSTRA Bestand, using its version; the parameterless one leaves it unset.
 */
namespace Okstra
{
  public class ObjektOkstra
  {
    Oklabi_NET.Fachobjekt internalObjekt;

    public ObjektOkstra() { }

    public ObjektOkstra(string okstraObjectType)
    {
      InternalObjekt = OKSTRA.Instance.Bestand.FuegeHinzu(Oklabi_NET.Objektart.Gib(okstraObjectType, OKSTRA.Instance.Version));
    }

    /// <summary>
    /// InternalObjekt
    /// </summary>
    public Oklabi_NET.Fachobjekt InternalObjekt
    {
      get { return internalObjekt; }
      set { internalObjekt = value; }
    }

  }
}
