// Stand-in for the native OKLABI library: its inputs, outputs and converters. Data sets are written and read in
// the stand-in's XML form (XmlFormat.cs); CTE and Spatialite are not part of the stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Oklabi;

namespace Oklabi_NET
{
  public static unsafe partial class Module1
  {
    // ---- Eingaben -----------------------------------------------------------------------------
    public static OklabiObjekt* DateiEingabeErzeuge(string name) { return Zeiger(new NDateiEingabe { Name = name }); }
    public static OklabiObjekt* HttpEingabeErzeuge() { throw NichtImErsatz("Die Http-Eingabe"); }
    public static bool EingabeIstGueltig(Oklabi.Eingabe* p) { return Objekt<NDateiEingabe>(p).IstGueltig(); }
    public static bool EingabeIstBeendet(Oklabi.Eingabe* p) { return Objekt<NDateiEingabe>(p).IstBeendet(); }
    public static void EingabeOeffne(Oklabi.Eingabe* p) { Objekt<NDateiEingabe>(p).Oeffne(); }
    public static void EingabeSchliesse(Oklabi.Eingabe* p) { Objekt<NDateiEingabe>(p).Schliesse(); }
    public static void EingabeZumAnfang(Oklabi.Eingabe* p) { Objekt<NDateiEingabe>(p).ZumAnfang(); }
    public static int EingabeLiesZeichen(Oklabi.Eingabe* p) { return Objekt<NDateiEingabe>(p).LiesZeichen(); }
    public static int EingabeGibAnzahl(Oklabi.Eingabe* p) { return Objekt<NDateiEingabe>(p).GibAnzahl(); }
    public static string EingabeGibBeschreibung(Oklabi.Eingabe* p) { return "Datei " + Objekt<NDateiEingabe>(p).Name; }
    public static void EingabeSetzeKodierung(Oklabi.Eingabe* p, eKodierung k) { Objekt<NDateiEingabe>(p).Kodierung = k; }

    // ---- Ausgaben -----------------------------------------------------------------------------
    public static OklabiObjekt* DateiAusgabeErzeuge(string name) { return Zeiger(new NDateiAusgabe { Name = name }); }
    public static void AusgabeOeffne(Oklabi.Ausgabe* p) { Objekt<NDateiAusgabe>(p).Oeffne(); }
    public static void AusgabeSchliesse(Oklabi.Ausgabe* p) { Objekt<NDateiAusgabe>(p).Schliesse(); }
    public static void AusgabeSchreibeZeichen(Oklabi.Ausgabe* p, int z) { Objekt<NDateiAusgabe>(p).Schreibe(((char)z).ToString()); }
    public static void AusgabeLeere(Oklabi.Ausgabe* p) { Objekt<NDateiAusgabe>(p).Leere(); }
    public static string AusgabeGibBeschreibung(Oklabi.Ausgabe* p) { return "Datei " + Objekt<NDateiAusgabe>(p).Name; }
    public static void AusgabeSetzeKodierung(Oklabi.Ausgabe* p, eKodierung k) { Objekt<NDateiAusgabe>(p).Kodierung = k; }
    public static eKodierung AusgabeGibKodierung(Oklabi.Ausgabe* p) { return Objekt<NDateiAusgabe>(p).Kodierung; }

    // ---- Konverter ----------------------------------------------------------------------------
    public static OklabiObjekt* KonverterErzeuge(string format, void* datei, string datenbank)
    {
      return Zeiger(new NKonverter { Format = format, Datei = datei != null ? Objekt<Knoten>(datei) : null, Datenbank = datenbank });
    }
    private static NKonverter Xml(void* p)
    {
      NKonverter k = Objekt<NKonverter>(p);
      if (k.Format != "XML")
        throw NichtImErsatz("Das Format " + k.Format);
      return k;
    }
    public static void KonverterSetze(void* p, string einstellung, object wert) { Objekt<NKonverter>(p).Einstellungen[einstellung] = wert; }
    public static void KonverterSetzeMetadaten(void* p, eMetadaten art, string text) { Objekt<NKonverter>(p).Metadaten[art] = text; }
    public static void KonverterSetzeFblVersion(void* p, void* fbl) { Objekt<NKonverter>(p).FblVersion = Objekt<NFblVersion>(fbl); }
    public static void KonverterSetzeSchemaLocation(void* p, string ort) { Objekt<NKonverter>(p).SchemaLocation = ort; }
    public static void KonverterSetzeKonkordanz(void* p, void* ausgabe, string a, string b, string c) { throw NichtImErsatz("Die Konkordanz"); }

    /// <summary>
    /// Writes the data set to the converter's output.
    /// </summary>
    public static void KonverterEntlade(void* p, void* bestand)
    {
      NKonverter k = Xml(p);
      NDateiAusgabe aus = (NDateiAusgabe)k.Datei;
      aus.Oeffne();
      try
      {
        aus.Schreibe(XmlFormat.Schreibe(Objekt<NDatenbestand>(bestand), k));
      }
      finally
      {
        aus.Schliesse();
      }
    }

    /// <summary>
    /// Reads the head of the converter's input once.
    /// </summary>
    private static XmlFormat.Kopf Kopf(void* p)
    {
      NKonverter k = Xml(p);
      if (k.Gelesen == null)
      {
        NDateiEingabe ein = (NDateiEingabe)k.Datei;
        StringBuilder text = new StringBuilder();
        ein.Oeffne();
        try
        {
          for (int z = ein.LiesZeichen(); z >= 0; z = ein.LiesZeichen())
            text.Append((char)z);
        }
        finally
        {
          ein.Schliesse();
        }
        k.Gelesen = XmlFormat.LiesKopf(text.ToString());
      }
      return k.Gelesen;
    }
    public static OklabiObjekt* KonverterLade(void* p, void* filter, void* symbol)
    {
      return Zeiger(XmlFormat.Lade(Kopf(p), filter != null ? Objekt<NObjektartfilter>(filter) : null));
    }
    public static OklabiObjekt* KonverterGibVersion(void* p, bool A_0) { return Zeiger(Kopf(p).Version); }
    public static OklabiObjekt* KonverterGibFblVersion(void* p) { return Zeiger(Kopf(p).FblVersion); }
    public static string[] KonverterGibMetadaten(void* p, eMetadaten art)
    {
      return Kopf(p).Dokument.Root.Elements("Metadaten").Where(m => (string)m.Attribute("Art") == art.ToString()).Select(m => m.Value).ToArray();
    }
    public static string[] KonverterGibObjektarten(void* p)
    {
      return Kopf(p).Dokument.Root.Elements("Objekt").Select(o => (string)o.Attribute("Art")).Distinct().ToArray();
    }
    public static int KonverterGibAnzahlObjekte(void* p, string art)
    {
      return Kopf(p).Dokument.Root.Elements("Objekt").Count(o => art == null || (string)o.Attribute("Art") == art);
    }
  }
}
