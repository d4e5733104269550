// Stand-in for the native OKLABI library: its calls for versions, object types, data sets, objects, values,
// geometry, lists, inputs, outputs and converters, as the managed wrapper (003 OklabiNET) makes them.
using System;
using System.Collections.Generic;
using System.Linq;
using Oklabi;

namespace Oklabi_NET
{
  public static unsafe partial class Module1
  {
    private static readonly List<NObjektart> m_Objektarten = new List<NObjektart>();
    private static readonly List<NVersion> m_Versionen = new List<NVersion>();
    private static readonly Dictionary<string, NDatenbestand> m_Standardbestaende = new Dictionary<string, NDatenbestand>();
    private static readonly Dictionary<int, object> m_Einstellungen = new Dictionary<int, object> { { 0, false }, { 1, 0 } };

    private static OklabiFehler NichtImErsatz(string was)
    {
      return new OklabiFehler(was + " ist im Ersatz fuer OKLABI nicht enthalten.", eAusnTyp.Ausnahme);
    }

    // ---- Umgebung, Texte, Ausnahmen -----------------------------------------------------------
    public static object GibEinstellung(int einstellung) { return m_Einstellungen[einstellung]; }
    public static string GibArt(void* p) { return Objekt<Knoten>(p).Art; }
    public static string GibMeldungstext(void* p) { return Objekt<NAusnahme>(p).Text; }
    public static string GibText(void* p) { return Objekt<NTextpuffer>(p).Text.ToString(); }
    public static OklabiObjekt* TextpufferErzeuge(string text) { NTextpuffer t = new NTextpuffer(); t.Text.Append(text); return Zeiger(t); }
    public static OklabiObjekt* KanalErzeuge(string adresse) { throw NichtImErsatz("Der Kommunikationskanal"); }

    // ---- Versionen, Fachmodell, Fachbedeutungsliste -------------------------------------------
    public static OklabiObjekt* VersionErzeuge(int ma, int mi, int r, void* fm)
    {
      NVersion v = new NVersion { Haupt = ma, Unter = mi, Entwicklung = r };
      if (fm != null)
        v.Modell = Objekt<NFachmodell>(fm);
      lock (m_Versionen)
        m_Versionen.Add(v);
      return Zeiger(v);
    }
    public static int VersionGib(void* p, int teil) { NVersion v = Objekt<NVersion>(p); return teil == 0 ? v.Haupt : teil == 1 ? v.Unter : v.Entwicklung; }
    public static OklabiObjekt* VersionGibFachmodell(void* p) { return Zeiger(Objekt<NVersion>(p).Modell); }
    public static string VersionGibText(void* p, bool mitModell) { NVersion v = Objekt<NVersion>(p); return mitModell ? v.Modell.Name + " " + v.Text : v.Text; }
    public static OklabiObjekt* VersionListe(void* fm, bool alle)
    {
      NListe l = new NListe();
      lock (m_Versionen)
        foreach (NVersion v in m_Versionen.GroupBy(x => x.Modell.Name + " " + x.Text).Select(g => g.First()))
          if (fm == null || v.Modell == Objekt<NFachmodell>(fm))
            l.Elemente.Add(v);
      return Zeiger(l);
    }
    /// <summary>
    /// Schema files of a version: the stand-in has none.
    /// </summary>
    public static OklabiObjekt* def(Oklabi.Version* p) { Objekt<NVersion>(p); return Zeiger(new NListe()); }
    public static string FachmodellGibEigenschaft(void* p, int eigenschaft, void* v) { Objekt<NFachmodell>(p); return ""; }

    public static OklabiObjekt* FblVersionErzeuge(int hv, int uv, string bl) { return Zeiger(new NFblVersion { Haupt = hv, Unter = uv, Bundesland = bl }); }
    /// <summary>
    /// "2.4" or "2.4 NW".
    /// </summary>
    public static OklabiObjekt* FblVersionLies(string text)
    {
      string[] t = text.Split(' ');
      string[] v = t[0].Split('.');
      return FblVersionErzeuge(int.Parse(v[0]), v.Length > 1 ? int.Parse(v[1]) : 0, t.Length > 1 ? t[1] : null);
    }
    public static int FblVersionGib(void* p, int teil) { NFblVersion v = Objekt<NFblVersion>(p); return teil == 0 ? v.Haupt : v.Unter; }
    public static string FblVersionGibBundesland(void* p) { return Objekt<NFblVersion>(p).Bundesland; }
    public static OklabiObjekt* FachbedeutungslisteErzeuge(void* v, void* datei)
    {
      if (datei != null)
        throw NichtImErsatz("Das Lesen einer Fachbedeutungsliste aus einer Datei");
      return Zeiger(new NFachbedeutungsliste { Version = Objekt<NFblVersion>(v) });
    }

    // ---- Objektarten und Filter ---------------------------------------------------------------
    internal static NObjektart Objektart(string name, NVersion v)
    {
      if (name == null)
        throw new OklabiFehler("Objektart ohne Namen.", eAusnTyp.Ausnahme);
      lock (m_Objektarten)
      {
        NObjektart art = m_Objektarten.FirstOrDefault(a => a.Name == name && a.Version.Text == v.Text && a.Version.Modell.Name == v.Modell.Name);
        if (art == null)
          m_Objektarten.Add(art = new NObjektart { Name = name, Version = v });
        return art;
      }
    }
    public static OklabiObjekt* ObjektartGib(string name, void* v) { return Zeiger(Objektart(name, Objekt<NVersion>(v))); }
    public static string ObjektartGibName(void* p) { return Objekt<NObjektart>(p).Name; }
    public static bool ObjektartHatGeometrie(void* p, int geoTyp, bool genau) { throw NichtImErsatz("Der OKSTRA-Katalog (Geometrie einer Objektart)"); }
    public static OklabiObjekt* ObjektartListe(void* v)
    {
      NVersion version = Objekt<NVersion>(v);
      NListe l = new NListe();
      lock (m_Objektarten)
        l.Elemente.AddRange(m_Objektarten.Where(a => a.Version.Text == version.Text));
      return Zeiger(l);
    }
    public static OklabiObjekt* FilterErzeuge() { return Zeiger(new NObjektartfilter()); }
    public static void FilterFuegeHinzu(void* f, void* art) { Objekt<NObjektartfilter>(f).Namen.Add(Objekt<NObjektart>(art).Name); }

    // ---- Datenbestand und Fachobjekte ---------------------------------------------------------
    public static OklabiObjekt* BestandErzeuge(void* v) { return Zeiger(new NDatenbestand { Version = Objekt<NVersion>(v) }); }
    public static OklabiObjekt* BestandGibStandard(void* v)
    {
      NVersion version = Objekt<NVersion>(v);
      lock (m_Standardbestaende)
      {
        NDatenbestand b;
        if (!m_Standardbestaende.TryGetValue(version.Text, out b))
          m_Standardbestaende[version.Text] = b = new NDatenbestand { Version = version };
        return Zeiger(b);
      }
    }
    /// <summary>
    /// Reads the setting; with a value, sets it.
    /// </summary>
    public static bool BestandRelationsLoeschung(void* b, bool? an)
    {
      NDatenbestand bestand = Objekt<NDatenbestand>(b);
      if (an.HasValue)
        bestand.RelationsLoeschung = an.Value;
      return bestand.RelationsLoeschung;
    }
    public static OklabiObjekt* BestandFuegeHinzu(void* b, void* art)
    {
      NFachobjekt o = new NFachobjekt { Objektart = Objekt<NObjektart>(art) };
      Objekt<NDatenbestand>(b).Objekte.Add(o);
      return Zeiger(o);
    }
    public static void BestandVernichte(void* b) { Objekt<NDatenbestand>(b).Objekte.Clear(); }
    public static void BestandSetzeFbl(void* b, void* fbl) { Objekt<NDatenbestand>(b).Fbl = Objekt<NFachbedeutungsliste>(fbl); }
    public static OklabiObjekt* BestandGibFblVersion(void* b) { NDatenbestand d = Objekt<NDatenbestand>(b); return d.Fbl != null ? Zeiger(d.Fbl.Version) : null; }
    public static OklabiObjekt* BestandGibVersion(void* b) { return Zeiger(Objekt<NDatenbestand>(b).Version); }
    public static OklabiObjekt* BestandListe(void* b, void* filter)
    {
      NObjektartfilter f = filter != null ? Objekt<NObjektartfilter>(filter) : null;
      NListe l = new NListe();
      l.Elemente.AddRange(Objekt<NDatenbestand>(b).Objekte.Where(o => f == null || f.Namen.Contains(o.Objektart.Name)));
      return Zeiger(l);
    }

    public static OklabiObjekt* FachobjektErzeuge(void* art) { return Zeiger(new NFachobjekt { Objektart = art != null ? Objekt<NObjektart>(art) : null }); }
    public static OklabiObjekt* FachobjektGibObjektart(void* o) { return Zeiger(Objekt<NFachobjekt>(o).Objektart); }
    public static string[] FachobjektGibEigenschaften(void* o, bool alle) { return Objekt<NFachobjekt>(o).Namen.ToArray(); }
    public static OklabiObjekt* FachobjektGib(void* o, string name)
    {
      NAnyType any;
      return Objekt<NFachobjekt>(o).Werte.TryGetValue(name, out any) ? Zeiger(any) : null;
    }
    /// <summary>
    /// Sets the attribute to a copy of the values, or appends them to the values it has.
    /// </summary>
    public static void FachobjektSetze(void* o, string name, void* wert, bool anhaengen)
    {
      NFachobjekt obj = Objekt<NFachobjekt>(o);
      NAnyType neu = Objekt<NAnyType>(wert);
      NAnyType alt;
      if (anhaengen && obj.Werte.TryGetValue(name, out alt))
      {
        alt.Werte.AddRange(neu.Werte);
        return;
      }
      if (!obj.Werte.ContainsKey(name))
        obj.Namen.Add(name);
      obj.Werte[name] = Kopie(neu, neu.Geordnet);
    }

    // ---- AnyType ------------------------------------------------------------------------------
    private static NAnyType Kopie(NAnyType any, bool geordnet)
    {
      NAnyType k = new NAnyType { Typ = any.Typ, Geordnet = geordnet };
      k.Werte.AddRange(any.Werte);
      return k;
    }
    /// <summary>
    /// A value from the wrapper: a pointer (IntPtr) stands for the native object.
    /// </summary>
    private static object Wert(object wert)
    {
      return wert is IntPtr ? Objekt<Knoten>((void*)(IntPtr)wert) : wert;
    }
    public static OklabiObjekt* AnyErzeuge(int typ, object wert, bool geordnet)
    {
      NAnyType any = new NAnyType { Typ = typ, Geordnet = geordnet };
      any.Werte.Add(Wert(wert));
      return Zeiger(any);
    }
    public static OklabiObjekt* AnyKopiere(Oklabi.AnyType* p, bool geordnet) { return Zeiger(Kopie(Objekt<NAnyType>(p), geordnet)); }
    public static int AnyGibTyp(Oklabi.AnyType* p) { return Objekt<NAnyType>(p).Typ; }
    public static int AnyGibAnzahl(Oklabi.AnyType* p) { return Objekt<NAnyType>(p).Werte.Count; }
    public static void AnyFuegeHinzu(Oklabi.AnyType* p, int typ, object wert) { Objekt<NAnyType>(p).Werte.Add(Wert(wert)); }
    public static void AnySetze(Oklabi.AnyType* p, int typ, object wert)
    {
      NAnyType any = Objekt<NAnyType>(p);
      any.Typ = typ;
      any.Werte.Clear();
      any.Werte.Add(Wert(wert));
    }
    /// <summary>
    /// The value at index i; a native object comes back as a new pointer (IntPtr).
    /// </summary>
    public static object AnyGibWert(Oklabi.AnyType* p, int i)
    {
      object w = Objekt<NAnyType>(p).Werte[i];
      Knoten k = w as Knoten;
      return k != null ? (object)(IntPtr)Zeiger(k) : w;
    }
    public static void cqr(Oklabi.AnyType* p, ulong index) { Objekt<NAnyType>(p).Werte.RemoveAt(checked((int)index)); }

    // ---- Datum, Koordinate, Geometrie ---------------------------------------------------------
    public static OklabiObjekt* DatumErzeuge(int j, int m, int t, int h, int mi, int s, int ms)
    {
      return Zeiger(new NDatum { Teile = new[] { j, m, t, h, mi, s, ms } });
    }
    public static int DatumGib(void* p, int teil) { return Objekt<NDatum>(p).Teile[teil]; }
    public static OklabiObjekt* KoordinateErzeuge(double x, double y, float z, eKoordRefSys k, eKoordRefSys h)
    {
      return Zeiger(new NKoordinate { X = x, Y = y, Z = z, KRef = k, HRef = h });
    }
    public static double KoordinateGib(void* p, int teil) { NKoordinate k = Objekt<NKoordinate>(p); return teil == 0 ? k.X : teil == 1 ? k.Y : k.Z; }
    public static OklabiObjekt* GeometrieErzeuge(int typ, eKoordRefSys k, eKoordRefSys h, string text, int linientyp)
    {
      return Zeiger(new NGeometrie { Typ = typ, KRef = k, HRef = h, Text = text, Linientyp = linientyp });
    }
    public static int GeometrieGibTyp(void* p) { return Objekt<NGeometrie>(p).Typ; }
    public static int GeometrieGibAnzahl(void* p, bool rekursiv) { return Anzahl(Objekt<NGeometrie>(p), rekursiv); }
    private static int Anzahl(NGeometrie g, bool rekursiv)
    {
      return rekursiv ? g.Teile.Sum(t => t is NGeometrie ? Anzahl((NGeometrie)t, true) : 1) : g.Teile.Count;
    }
    /// <summary>
    /// Appends a component: a geometry, a coordinate, or the geometries and coordinates of a value list.
    /// </summary>
    public static void GeometrieFuegeHinzu(void* p, void* teil)
    {
      NGeometrie g = Objekt<NGeometrie>(p);
      Knoten k = Objekt<Knoten>(teil);
      NAnyType any = k as NAnyType;
      if (any == null)
        g.Teile.Add(k);
      else
        g.Teile.AddRange(any.Werte.OfType<Knoten>().Where(w => w is NGeometrie || w is NKoordinate));
    }
    public static OklabiObjekt* GeometrieListe(void* p)
    {
      NListe l = new NListe();
      l.Elemente.AddRange(Objekt<NGeometrie>(p).Teile);
      return Zeiger(l);
    }

    // ---- Listen (Enumeratoren) ----------------------------------------------------------------
    public static void ListeZumAnfang(void* p) { Objekt<NListe>(p).Pos = 0; }
    public static bool ListeIstBeendet(void* p) { NListe l = Objekt<NListe>(p); return l.Pos >= l.Elemente.Count; }
    public static void ListeWeiter(void* p) { Objekt<NListe>(p).Pos++; }
    public static OklabiObjekt* ListeGibObjekt(void* p) { NListe l = Objekt<NListe>(p); return Zeiger((Knoten)l.Elemente[l.Pos]); }
    public static string ListeGibText(void* p) { NListe l = Objekt<NListe>(p); return (string)l.Elemente[l.Pos]; }

    // ---- Transformierer -----------------------------------------------------------------------
    public static Oklabi.Transformierer* dep() { return (Oklabi.Transformierer*)Zeiger(new NTransformierer()); }
    public static void cwt(Oklabi.Transformierer* p, bool srsInitialisieren) { Objekt<NTransformierer>(p).SrsInitialisieren = srsInitialisieren; }
    /// <summary>
    /// The stand-in knows no reference systems: only coordinates already in the asked system "transform".
    /// </summary>
    public static bool TransformiererIstUnterstuetzt(Oklabi.Transformierer* p, eKoordRefSys refSys) { Objekt<NTransformierer>(p); return refSys == eKoordRefSys.Undefiniert; }
    public static bool TransformiererTransformiere(Oklabi.Transformierer* p, Oklabi.Koordinate* k, eKoordRefSys refSys, bool schalter)
    {
      Objekt<NTransformierer>(p);
      return Objekt<NKoordinate>(k).KRef == refSys;
    }
  }
}
