// Stand-in for the native OKLABI library: the XML form in which its converters write and read a data set
// (objects with their object type, attributes with typed values, references and geometry).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Oklabi
{
  internal static class XmlFormat
  {
    private static readonly CultureInfo m_Inv = CultureInfo.InvariantCulture;

    /// <summary>
    /// What the head of a read document holds, and the document itself.
    /// </summary>
    internal class Kopf
    {
      public NVersion Version;
      public NFblVersion FblVersion;
      public XDocument Dokument;
    }

    public static string Schreibe(NDatenbestand bestand, NKonverter k)
    {
      object wert;
      bool zweiD = k.Einstellungen.TryGetValue("Dimension", out wert) && (int)wert == 2;
      IEnumerable<NFachobjekt> objekte = bestand.Objekte;
      if (k.Einstellungen.TryGetValue("Sortierung", out wert) && (int)wert == (int)eSort.Objektart)
        objekte = objekte.OrderBy(o => o.Objektart != null ? o.Objektart.Name : "", StringComparer.Ordinal);
      Dictionary<NFachobjekt, string> ids = new Dictionary<NFachobjekt, string>();
      foreach (NFachobjekt o in bestand.Objekte)
        ids[o] = "o" + o.Id;

      XElement wurzel = new XElement("OKSTRA", new XAttribute("Version", bestand.Version.Text), new XAttribute("Modell", bestand.Version.Modell.Name));
      NFblVersion fbl = k.FblVersion ?? (bestand.Fbl != null ? bestand.Fbl.Version : null);
      if (fbl != null)
      {
        wurzel.Add(new XAttribute("FblVersion", fbl.Haupt + "." + fbl.Unter));
        if (fbl.Bundesland != null)
          wurzel.Add(new XAttribute("Bundesland", fbl.Bundesland));
      }
      foreach (KeyValuePair<eMetadaten, string> m in k.Metadaten)
        wurzel.Add(new XElement("Metadaten", new XAttribute("Art", m.Key.ToString()), m.Value));
      foreach (NFachobjekt o in objekte)
      {
        XElement eo = new XElement("Objekt", new XAttribute("id", ids[o]), new XAttribute("Art", o.Objektart != null ? o.Objektart.Name : ""));
        foreach (string name in o.Namen)
        {
          NAnyType any = o.Werte[name];
          XElement ea = new XElement("Attribut", new XAttribute("Name", name), new XAttribute("Typ", any.Typ), new XAttribute("Geordnet", any.Geordnet));
          foreach (object w in any.Werte)
            ea.Add(SchreibeWert(w, ids, zweiD));
          eo.Add(ea);
        }
        wurzel.Add(eo);
      }
      return new XDocument(wurzel).ToString();
    }

    private static XElement SchreibeWert(object w, Dictionary<NFachobjekt, string> ids, bool zweiD)
    {
      NFachobjekt o = w as NFachobjekt;
      if (o != null)
      {
        string id;
        if (!ids.TryGetValue(o, out id))
          throw new OklabiFehler("Verweis auf ein Objekt ausserhalb des Datenbestands.", eAusnTyp.Ausnahme);
        return new XElement("Verweis", new XAttribute("ref", id));
      }
      NKoordinate kd = w as NKoordinate;
      if (kd != null)
      {
        XElement e = new XElement("Koordinate", new XAttribute("x", kd.X.ToString("R", m_Inv)), new XAttribute("y", kd.Y.ToString("R", m_Inv)));
        if (!zweiD)
          e.Add(new XAttribute("z", kd.Z.ToString("R", m_Inv)));
        e.Add(new XAttribute("KRef", (int)kd.KRef), new XAttribute("HRef", (int)kd.HRef));
        return e;
      }
      NGeometrie g = w as NGeometrie;
      if (g != null)
      {
        XElement e = new XElement("Geometrie", new XAttribute("Typ", g.Typ), new XAttribute("KRef", (int)g.KRef), new XAttribute("HRef", (int)g.HRef), new XAttribute("Linientyp", g.Linientyp));
        if (g.Text != null)
          e.Add(new XAttribute("Text", g.Text));
        foreach (Knoten t in g.Teile)
          e.Add(SchreibeWert(t, ids, zweiD));
        return e;
      }
      NDatum d = w as NDatum;
      if (d != null)
        return new XElement("Datum", string.Join(" ", d.Teile));
      if (w is NBinaerdaten)
        return new XElement("Binaerdaten");
      return new XElement("Wert", new XAttribute("Typ", w.GetType().Name), Convert.ToString(w, m_Inv));
    }

    public static Kopf LiesKopf(string text)
    {
      XDocument dok;
      try
      {
        dok = XDocument.Parse(text);
      }
      catch (XmlException ex)
      {
        throw new OklabiFehler("Keine lesbare XML-Datei: " + ex.Message, eAusnTyp.Ausnahme);
      }
      XElement w = dok.Root;
      if (w.Name != "OKSTRA")
        throw new OklabiFehler("Keine OKSTRA-XML-Datei (Wurzel " + w.Name + ").", eAusnTyp.Ausnahme);
      Kopf kopf = new Kopf { Dokument = dok };
      int[] v = ((string)w.Attribute("Version") ?? "0.0.0").Split('.').Select(int.Parse).ToArray();
      kopf.Version = new NVersion { Haupt = v[0], Unter = v.Length > 1 ? v[1] : 0, Entwicklung = v.Length > 2 ? v[2] : 0 };
      kopf.Version.Modell.Name = (string)w.Attribute("Modell") ?? kopf.Version.Modell.Name;
      string fbl = (string)w.Attribute("FblVersion");
      if (fbl != null)
      {
        string[] f = fbl.Split('.');
        kopf.FblVersion = new NFblVersion { Haupt = int.Parse(f[0]), Unter = f.Length > 1 ? int.Parse(f[1]) : 0, Bundesland = (string)w.Attribute("Bundesland") };
      }
      return kopf;
    }

    /// <summary>
    /// Builds the data set of a read document; with a filter only objects of its object types.
    /// </summary>
    public static NDatenbestand Lade(Kopf kopf, NObjektartfilter filter)
    {
      NDatenbestand bestand = new NDatenbestand { Version = kopf.Version };
      if (kopf.FblVersion != null)
        bestand.Fbl = new NFachbedeutungsliste { Version = kopf.FblVersion };
      Dictionary<string, NFachobjekt> ids = new Dictionary<string, NFachobjekt>();
      List<KeyValuePair<NFachobjekt, XElement>> gelesen = new List<KeyValuePair<NFachobjekt, XElement>>();
      foreach (XElement eo in kopf.Dokument.Root.Elements("Objekt"))
      {
        NFachobjekt o = new NFachobjekt { Objektart = Oklabi_NET.Module1.Objektart((string)eo.Attribute("Art"), kopf.Version) };
        ids[(string)eo.Attribute("id")] = o;
        gelesen.Add(new KeyValuePair<NFachobjekt, XElement>(o, eo));
        if (filter == null || filter.Namen.Count == 0 || filter.Namen.Contains(o.Objektart.Name))
          bestand.Objekte.Add(o);
      }
      foreach (KeyValuePair<NFachobjekt, XElement> p in gelesen)
      {
        foreach (XElement ea in p.Value.Elements("Attribut"))
        {
          NAnyType any = new NAnyType { Typ = (int)ea.Attribute("Typ"), Geordnet = (bool)ea.Attribute("Geordnet") };
          foreach (XElement ew in ea.Elements())
            any.Werte.Add(LiesWert(ew, ids));
          string name = (string)ea.Attribute("Name");
          p.Key.Namen.Add(name);
          p.Key.Werte[name] = any;
        }
      }
      return bestand;
    }

    private static object LiesWert(XElement e, Dictionary<string, NFachobjekt> ids)
    {
      switch (e.Name.LocalName)
      {
        case "Verweis":
          NFachobjekt o;
          if (!ids.TryGetValue((string)e.Attribute("ref"), out o))
            throw new OklabiFehler("Verweis " + (string)e.Attribute("ref") + " nicht aufgeloest.", eAusnTyp.Ausnahme);
          return o;
        case "Koordinate":
          return new NKoordinate
          {
            X = double.Parse((string)e.Attribute("x"), m_Inv),
            Y = double.Parse((string)e.Attribute("y"), m_Inv),
            Z = e.Attribute("z") != null ? float.Parse((string)e.Attribute("z"), m_Inv) : -99999f,
            KRef = (eKoordRefSys)(int)e.Attribute("KRef"),
            HRef = (eKoordRefSys)(int)e.Attribute("HRef"),
          };
        case "Geometrie":
          NGeometrie g = new NGeometrie
          {
            Typ = (int)e.Attribute("Typ"),
            KRef = (eKoordRefSys)(int)e.Attribute("KRef"),
            HRef = (eKoordRefSys)(int)e.Attribute("HRef"),
            Linientyp = (int)e.Attribute("Linientyp"),
            Text = (string)e.Attribute("Text"),
          };
          foreach (XElement t in e.Elements())
            g.Teile.Add((Knoten)LiesWert(t, ids));
          return g;
        case "Datum":
          return new NDatum { Teile = e.Value.Split(' ').Select(int.Parse).ToArray() };
        case "Binaerdaten":
          return new NBinaerdaten();
        default:
          Type typ = Type.GetType("System." + (string)e.Attribute("Typ"));
          return Convert.ChangeType(e.Value, typ, m_Inv);
      }
    }
  }
}
