// Stand-in for the native OKLABI library: the objects it keeps for the wrapper (data sets, objects, attributes,
// geometry, inputs, outputs, converters). No OKSTRA catalogue: object types and attributes are taken as named.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace Oklabi
{
  internal abstract class Knoten
  {
    private static long m_Zaehler;
    public readonly ulong Id = (ulong)Interlocked.Increment(ref m_Zaehler);

    /// <summary>
    /// Name of the wrapper class for this object.
    /// </summary>
    public virtual string Art { get { return GetType().Name.Substring(1); } }
  }

  internal class NFachmodell : Knoten
  {
    public string Name = "OKSTRA";
  }

  internal class NVersion : Knoten
  {
    public int Haupt, Unter, Entwicklung;
    public NFachmodell Modell = new NFachmodell();
    public string Text { get { return Haupt + "." + Unter + "." + Entwicklung; } }
  }

  internal class NFblVersion : Knoten
  {
    public int Haupt, Unter;
    public string Bundesland;
  }

  internal class NFachbedeutungsliste : Knoten
  {
    public NFblVersion Version;
  }

  internal class NObjektart : Knoten
  {
    public string Name;
    public NVersion Version;
  }

  internal class NObjektartfilter : Knoten
  {
    public readonly HashSet<string> Namen = new HashSet<string>();
  }

  internal class NDatenbestand : Knoten
  {
    public NVersion Version;
    public NFachbedeutungsliste Fbl;
    public bool RelationsLoeschung;
    public readonly List<NFachobjekt> Objekte = new List<NFachobjekt>();
  }

  internal class NFachobjekt : Knoten
  {
    public NObjektart Objektart;
    public readonly List<string> Namen = new List<string>();
    public readonly Dictionary<string, NAnyType> Werte = new Dictionary<string, NAnyType>();
  }

  /// <summary>
  /// Value list of an attribute: int, double, float, bool, string, ulong or a Knoten (date, coordinate, object, geometry).
  /// </summary>
  internal class NAnyType : Knoten
  {
    public int Typ;
    public bool Geordnet;
    public readonly List<object> Werte = new List<object>();
  }

  internal class NDatum : Knoten
  {
    public int[] Teile = new int[7];
  }

  internal class NKoordinate : Knoten
  {
    public double X, Y;
    public float Z;
    public eKoordRefSys KRef, HRef;
  }

  internal class NGeometrie : Knoten
  {
    private static readonly string[] m_Arten = { "Geometrie", "GeoPunkt", "GeoLinie", "GeoKreisbogen", "GeoSpline", "GeoFlaeche", "GeoVolumen", "GeoRechteck" };
    public int Typ, Linientyp;
    public eKoordRefSys KRef, HRef;
    public string Text;
    /// <summary>
    /// Components: NKoordinate or NGeometrie.
    /// </summary>
    public readonly List<Knoten> Teile = new List<Knoten>();
    public override string Art { get { return Typ >= 0 && Typ < m_Arten.Length ? m_Arten[Typ] : "Geometrie"; } }
  }

  internal class NBinaerdaten : Knoten
  {
  }

  internal class NListe : Knoten
  {
    public readonly List<object> Elemente = new List<object>();
    public int Pos;
  }

  internal class NTextpuffer : Knoten
  {
    public readonly StringBuilder Text = new StringBuilder();
  }

  internal class NAusnahme : Knoten
  {
    public string Text;
  }

  internal class NTransformierer : Knoten
  {
    public bool SrsInitialisieren;
  }

  /// <summary>
  /// Input from a file, read as text in its encoding.
  /// </summary>
  internal class NDateiEingabe : Knoten
  {
    public string Name;
    public eKodierung Kodierung = eKodierung.Utf8;
    private string m_Inhalt;
    private int m_Pos;

    public void Oeffne() { m_Inhalt = File.ReadAllText(Name, Kodierungen.Gib(Kodierung)); m_Pos = 0; }
    public void Schliesse() { m_Inhalt = null; }
    public bool IstGueltig() { return File.Exists(Name); }
    public bool IstBeendet() { return m_Inhalt == null || m_Pos >= m_Inhalt.Length; }
    public void ZumAnfang() { m_Pos = 0; }
    public int LiesZeichen() { return IstBeendet() ? -1 : m_Inhalt[m_Pos++]; }
    public int GibAnzahl() { return m_Inhalt != null ? m_Inhalt.Length : 0; }
  }

  /// <summary>
  /// Output to a file; opened on the first write if Oeffne was not called.
  /// </summary>
  internal class NDateiAusgabe : Knoten
  {
    public string Name;
    public eKodierung Kodierung = eKodierung.Utf8;
    private StreamWriter m_Schreiber;

    public void Oeffne() { Schliesse(); m_Schreiber = new StreamWriter(Name, false, Kodierungen.Gib(Kodierung)); }
    public void Schreibe(string text) { if (m_Schreiber == null) Oeffne(); m_Schreiber.Write(text); }
    public void Leere() { if (m_Schreiber != null) m_Schreiber.Flush(); }
    public void Schliesse() { if (m_Schreiber != null) m_Schreiber.Dispose(); m_Schreiber = null; }
  }

  /// <summary>
  /// Converter of a format (XML, CTE, Spatialite) for an input or output and its settings.
  /// </summary>
  internal class NKonverter : Knoten
  {
    public string Format;
    public Knoten Datei;
    public string Datenbank;
    public string SchemaLocation;
    public NFblVersion FblVersion;
    public readonly Dictionary<string, object> Einstellungen = new Dictionary<string, object>();
    public readonly Dictionary<eMetadaten, string> Metadaten = new Dictionary<eMetadaten, string>();
    public XmlFormat.Kopf Gelesen;
  }

  internal static class Kodierungen
  {
    public static Encoding Gib(eKodierung k)
    {
      return k == eKodierung.Latin1 ? Encoding.GetEncoding(28591) : k == eKodierung.Utf8 ? new UTF8Encoding(false) : Encoding.Default;
    }
  }
}
