/*
 * Keeps one point object per point number. The constructor takes it from the shared OKSTRA point
 * dictionary, or else creates a PunktObjekt in the shared Bestand and registers it under that
 * number. initialisiereWerte then writes the number, the meaning, an optional DGM flag and the
 * geometry onto that same object.
 */
using GeometrieManager;

namespace Okstra
{
  public class PunktOkstra : ObjektOkstra
  {
    public PunktOkstra(string punktNummer)
    {
      InternalObjekt = null;
      try
      {
        // A failed lookup throws and is caught. InternalObjekt then stays null, so a new object is
        // created and registered below.
        InternalObjekt = OKSTRA.Instance.DictionaryPunktobjekte[punktNummer];
      }
      catch (System.Exception) { }
      if (InternalObjekt == null)
      {
        InternalObjekt = OKSTRA.Instance.Bestand.FuegeHinzu(Oklabi_NET.Objektart.Gib("PunktObjekt", OKSTRA.Instance.Version));
        OKSTRA.Instance.DictionaryPunktobjekte.Add(punktNummer, InternalObjekt);
      }
    }

    #region GeometrieObjekt

    Oklabi_NET.GeoPunkt geometrieObjektPunkt;

    /// <summary>
    /// GeometrieObjektPunkt
    /// </summary>
    public Oklabi_NET.GeoPunkt GeometrieObjektPunkt
    {
      get { return geometrieObjektPunkt; }
      set { geometrieObjektPunkt = value; }
    }
    #endregion

    internal void initialisiereWerte(string punktNummer, string fachBedeutung, GeoPoint3D geoPoint, bool isDGMPoint = false)
    {
      InternalObjekt.Setze("PunktKennung", Oklabi_NET.AnyType.Erzeuge(punktNummer));
      InternalObjekt.Setze("Fachbedeutung", Oklabi_NET.AnyType.Erzeuge(fachBedeutung));
      if (isDGMPoint)
      {
        // The flag is written only when it is true.
        InternalObjekt.Setze("IstDGM - PPPunkt", Oklabi_NET.AnyType.Erzeuge(isDGMPoint));
      }
      if (geoPoint != null)
      {
        // Z is narrowed to float. The point is also kept in GeometrieObjektPunkt.
        geometrieObjektPunkt = Oklabi_NET.GeoPunkt.Erzeuge(Oklabi_NET.Koordinate.Erzeuge(geoPoint.X, geoPoint.Y, (float)geoPoint.Z));
      }
      else
      {
        geometrieObjektPunkt = Oklabi_NET.GeoPunkt.Erzeuge(Oklabi_NET.Koordinate.Erzeuge(geoPoint.X, geoPoint.Y));
      }

      Oklabi_NET.AnyType itx = Oklabi_NET.AnyType.Erzeuge(geometrieObjektPunkt);
      InternalObjekt.Setze("Geometrieobjekt", itx);
    }

  }
}
