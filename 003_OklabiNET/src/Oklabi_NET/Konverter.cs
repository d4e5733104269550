/*
 * Wraps native converters that read a Datenbestand from an input (Eingabe) or write one to an
 * output (Ausgabe), in CTE, XML and Spatialite variants. Each constructor calls
 * Module1.KonverterErzeuge with a kind string and either the native pointer of an Eingabe/Ausgabe
 * or a database path string, then attaches the result with SetzeZeiger. After that, every method
 * passes GibZeiger(this) to a Module1 function. Switches are sent through the single
 * KonverterSetze call as a string key plus a bool or int value. The managed side keeps only the
 * source or target and the last filters or Datenbestand in fields, plus the dimension for output.
 */
using System;
using System.Runtime.InteropServices;

namespace Oklabi_NET
{
  //------------------------------------------------------------------------------------------------
  // Eingabekonverter: Laden eines Datenbestands ueber den C++-Kern
  //------------------------------------------------------------------------------------------------
  public partial class CTEEingabeKonverter
  {
    /// <summary>
    /// base(false) is the same argument every converter constructor here hands to its base; the
    /// native converter is attached only afterwards, in the constructor body.
    /// </summary>
    unsafe public CTEEingabeKonverter(Oklabi_NET.Eingabe inp) : base(false)
    {
      m_Eingabe = inp;
      // The kind string "CTE" chooses the native converter type. The input goes in as its native
      // pointer and the third argument, the database path, stays null; Spatialite converters do
      // the reverse.
      SetzeZeiger(this, Module1.KonverterErzeuge("CTE", GibZeiger(inp), null));
    }

    /// <summary>
    /// Loads through the native converter and returns a new wrapper for the native Datenbestand, or
    /// null when the native call returns a null pointer. Verpacke builds a new wrapper on every
    /// call, so two loads never return the same C# object.
    /// </summary>
    unsafe public override Oklabi_NET.Datenbestand Lade(Oklabi_NET.Objektartfilter filter, Oklabi_NET.Objektartfilter symbol)
    {
      // Both filters are kept in fields, so the converter holds references to them while their
      // native pointers are in use.
      m_Filter = filter;
      m_Symbol = symbol;
      // GibZeigerOderNull lets either filter be null and passes a null pointer then; for example,
      // Lade(null, null) sends two null pointers.
      return Verpacke<Oklabi_NET.Datenbestand>(Module1.KonverterLade(GibZeiger(this), GibZeigerOderNull(filter), GibZeigerOderNull(symbol)));
    }

    /// <summary>
    /// The bool is marshalled as one byte (U1) and passed to KonverterGibVersion unchanged. The
    /// native result is wrapped in a new Version object, or null.
    /// </summary>
    unsafe public override Oklabi_NET.Version GibVersion([MarshalAs(UnmanagedType.U1)] bool A_0) { return Verpacke<Oklabi_NET.Version>(Module1.KonverterGibVersion(GibZeiger(this), A_0)); }
    unsafe public override Oklabi_NET.FblVersion GibFblVersion() { return Verpacke<Oklabi_NET.FblVersion>(Module1.KonverterGibFblVersion(GibZeiger(this))); }
    /// <summary>
    /// Switches reach the native converter as a string key and a value; the key must match what the
    /// native side expects, so renaming the string changes behaviour.
    /// </summary>
    unsafe public override void TransportiereErweiterungen([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "TransportiereErweiterungen", A_0); }
    /// <summary>
    /// The overload without a parameter means "switch on" and always passes true; the same pattern
    /// holds for SetzeProfilerkennung and VerschmelzeSymbolischeObjekte below.
    /// </summary>
    public override void TransportiereErweiterungen() { TransportiereErweiterungen(true); }
    unsafe public override void SetzeProfilerkennung([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "Profilerkennung", A_0); }
    public override void SetzeProfilerkennung() { SetzeProfilerkennung(true); }
    /// <summary>
    /// The managed enum is cast to the native Oklabi.eMetadaten, so both enums must keep the same
    /// numeric values. The native collection is copied into a new ArrayList, and changes to that
    /// list do not reach the converter.
    /// </summary>
    unsafe public override System.Collections.ArrayList GibMetadaten(eMetadaten A_0) { return new System.Collections.ArrayList(Module1.KonverterGibMetadaten(GibZeiger(this), (Oklabi.eMetadaten)A_0)); }
    unsafe public override System.Collections.ArrayList GibObjektarten() { return new System.Collections.ArrayList(Module1.KonverterGibObjektarten(GibZeiger(this))); }
    /// <summary>
    /// The object-type name goes to the native counter as a plain string, and its int result is
    /// returned unchanged.
    /// </summary>
    unsafe public override int GibAnzahlObjekte(string A_0) { return Module1.KonverterGibAnzahlObjekte(GibZeiger(this), A_0); }
    unsafe public override void VerschmelzeSymbolischeObjekte([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "VerschmelzeSymbolischeObjekte", A_0); }
    public override void VerschmelzeSymbolischeObjekte() { VerschmelzeSymbolischeObjekte(true); }
    /// <summary>
    /// The coordinate reference system travels as its int enum value under the key "Transformiere".
    /// </summary>
    unsafe public override void Transformiere(eKoordRefSys A_0) { Module1.KonverterSetze(GibZeiger(this), "Transformiere", (int)A_0); }
    /// <summary>
    /// Returns the Eingabe stored by the constructor, not a value read back from the native
    /// converter.
    /// </summary>
    public override Oklabi_NET.Eingabe GibEingabe() { return m_Eingabe; }
  }

  public partial class XMLEingabeKonverter
  {
    /// <summary>
    /// The XML input converter is built like the CTE one: the same base(false), the same Lade path
    /// and the same switches; only the kind string differs.
    /// </summary>
    unsafe public XMLEingabeKonverter(Oklabi_NET.Eingabe inp) : base(false)
    {
      m_Eingabe = inp;
      // "XML" selects the native XML reader for the given input; the schema location can be set
      // later through SetzeSchemaLocation.
      SetzeZeiger(this, Module1.KonverterErzeuge("XML", GibZeiger(inp), null));
    }

    /// <summary>
    /// The same load path as the CTE converter: filters are stored, null filters become null
    /// pointers, and a null native result gives null.
    /// </summary>
    unsafe public override Oklabi_NET.Datenbestand Lade(Oklabi_NET.Objektartfilter filter, Oklabi_NET.Objektartfilter symbol)
    {
      m_Filter = filter;
      m_Symbol = symbol;
      return Verpacke<Oklabi_NET.Datenbestand>(Module1.KonverterLade(GibZeiger(this), GibZeigerOderNull(filter), GibZeigerOderNull(symbol)));
    }

    unsafe public override Oklabi_NET.Version GibVersion([MarshalAs(UnmanagedType.U1)] bool A_0) { return Verpacke<Oklabi_NET.Version>(Module1.KonverterGibVersion(GibZeiger(this), A_0)); }
    unsafe public override Oklabi_NET.FblVersion GibFblVersion() { return Verpacke<Oklabi_NET.FblVersion>(Module1.KonverterGibFblVersion(GibZeiger(this))); }
    unsafe public override void TransportiereErweiterungen([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "TransportiereErweiterungen", A_0); }
    public override void TransportiereErweiterungen() { TransportiereErweiterungen(true); }
    unsafe public override void SetzeProfilerkennung([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "Profilerkennung", A_0); }
    public override void SetzeProfilerkennung() { SetzeProfilerkennung(true); }
    unsafe public override System.Collections.ArrayList GibMetadaten(eMetadaten A_0) { return new System.Collections.ArrayList(Module1.KonverterGibMetadaten(GibZeiger(this), (Oklabi.eMetadaten)A_0)); }
    unsafe public override System.Collections.ArrayList GibObjektarten() { return new System.Collections.ArrayList(Module1.KonverterGibObjektarten(GibZeiger(this))); }
    unsafe public override int GibAnzahlObjekte(string A_0) { return Module1.KonverterGibAnzahlObjekte(GibZeiger(this), A_0); }
    unsafe public override void VerschmelzeSymbolischeObjekte([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "VerschmelzeSymbolischeObjekte", A_0); }
    public override void VerschmelzeSymbolischeObjekte() { VerschmelzeSymbolischeObjekte(true); }
    unsafe public override void Transformiere(eKoordRefSys A_0) { Module1.KonverterSetze(GibZeiger(this), "Transformiere", (int)A_0); }
    public override Oklabi_NET.Eingabe GibEingabe() { return m_Eingabe; }
  }

  public partial class SpatialiteEingabeKonverter
  {
    /// <summary>
    /// The Spatialite converter takes a database path string instead of an Eingabe object and keeps
    /// it in m_Database.
    /// </summary>
    unsafe public SpatialiteEingabeKonverter(string inp) : base(false)
    {
      m_Database = inp;
      // Here the second argument is null and the path goes third, the reverse of the CTE and XML
      // constructors.
      SetzeZeiger(this, Module1.KonverterErzeuge("Spatialite", null, inp));
    }

    /// <summary>
    /// Loads from the database with the same filter handling as the other input converters; a null
    /// filter selects nothing to restrict on the managed side.
    /// </summary>
    unsafe public override Oklabi_NET.Datenbestand Lade(Oklabi_NET.Objektartfilter filter, Oklabi_NET.Objektartfilter symbol)
    {
      m_Filter = filter;
      m_Symbol = symbol;
      return Verpacke<Oklabi_NET.Datenbestand>(Module1.KonverterLade(GibZeiger(this), GibZeigerOderNull(filter), GibZeigerOderNull(symbol)));
    }

    unsafe public override Oklabi_NET.Version GibVersion([MarshalAs(UnmanagedType.U1)] bool A_0) { return Verpacke<Oklabi_NET.Version>(Module1.KonverterGibVersion(GibZeiger(this), A_0)); }
    unsafe public override Oklabi_NET.FblVersion GibFblVersion() { return Verpacke<Oklabi_NET.FblVersion>(Module1.KonverterGibFblVersion(GibZeiger(this))); }
    unsafe public override void TransportiereErweiterungen([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "TransportiereErweiterungen", A_0); }
    public override void TransportiereErweiterungen() { TransportiereErweiterungen(true); }
    unsafe public override void SetzeProfilerkennung([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "Profilerkennung", A_0); }
    public override void SetzeProfilerkennung() { SetzeProfilerkennung(true); }
    unsafe public override System.Collections.ArrayList GibMetadaten(eMetadaten A_0) { return new System.Collections.ArrayList(Module1.KonverterGibMetadaten(GibZeiger(this), (Oklabi.eMetadaten)A_0)); }
    unsafe public override System.Collections.ArrayList GibObjektarten() { return new System.Collections.ArrayList(Module1.KonverterGibObjektarten(GibZeiger(this))); }
    unsafe public override int GibAnzahlObjekte(string A_0) { return Module1.KonverterGibAnzahlObjekte(GibZeiger(this), A_0); }
    unsafe public override void VerschmelzeSymbolischeObjekte([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "VerschmelzeSymbolischeObjekte", A_0); }
    public override void VerschmelzeSymbolischeObjekte() { VerschmelzeSymbolischeObjekte(true); }
    unsafe public override void Transformiere(eKoordRefSys A_0) { Module1.KonverterSetze(GibZeiger(this), "Transformiere", (int)A_0); }
    public override Oklabi_NET.Eingabe GibEingabe() { return m_Eingabe; }
  }

  public partial class XMLEingabeKonverter
  {
    //----------------------------------------------------------------------------------------------
    // Ort des XML-Schemas fuer die Pruefung beim Laden
    //----------------------------------------------------------------------------------------------
    unsafe public void SetzeSchemaLocation(string ort)
    {
      // The location string is passed to the native converter unchanged.
      Module1.KonverterSetzeSchemaLocation(GibZeiger(this), ort);
    }
  }

  public partial class XMLMultiEingabeKonverter
  {
    /// <summary>
    /// Unlike the other converters, this constructor does not name a base constructor argument; it
    /// creates a native "XML" converter for the input in the same way.
    /// </summary>
    unsafe public XMLMultiEingabeKonverter(Oklabi_NET.Eingabe inp)
    {
      m_Eingabe = inp;
      SetzeZeiger(this, Module1.KonverterErzeuge("XML", GibZeiger(inp), null));
    }

    //----------------------------------------------------------------------------------------------
    // Laedt die Datenbestaende der Eingabe
    //----------------------------------------------------------------------------------------------
    public System.Collections.ArrayList LadeDaten(Oklabi_NET.Objektartfilter filter, Oklabi_NET.Objektartfilter symbol)
    {
      // Always returns a list with exactly one entry, the result of one Lade call; if Lade returns
      // null, the list holds a single null element rather than being empty.
      System.Collections.ArrayList result = new System.Collections.ArrayList();
      result.Add(Lade(filter, symbol));
      return result;
    }
  }

  public abstract partial class AusgabeKonverter
  {
    /// <summary>
    /// The parameterless constructor delegates to the bool constructor with false, the value the
    /// concrete output converters pass as well.
    /// </summary>
    protected AusgabeKonverter() : this(false)
    {
    }
  }

  //------------------------------------------------------------------------------------------------
  // Ausgabekonverter: Entladen eines Datenbestands ueber den C++-Kern
  //------------------------------------------------------------------------------------------------
  public partial class CTEAusgabeKonverter
  {
    /// <summary>
    /// Output converters mirror the input ones: the native converter is created for the Ausgabe's
    /// native pointer, and Entlade writes a Datenbestand through it.
    /// </summary>
    unsafe public CTEAusgabeKonverter(Oklabi_NET.Ausgabe aus) : base(false)
    {
      m_Ausgabe = aus;
      // The kind "CTE" with the output's pointer creates the native writer; the path argument is
      // null.
      SetzeZeiger(this, Module1.KonverterErzeuge("CTE", GibZeiger(aus), null));
    }

    /// <summary>
    /// Stores the Datenbestand in m_Bestand and passes its native pointer to KonverterEntlade;
    /// nothing is returned, so any failure can only come back from the native call.
    /// </summary>
    unsafe public override void Entlade(Oklabi_NET.Datenbestand bestand)
    {
      // Keeping the Datenbestand in a field holds a reference to it on the converter after
      // writing.
      m_Bestand = bestand;
      Module1.KonverterEntlade(GibZeiger(this), GibZeiger(bestand));
    }

    unsafe public override void TransportiereErweiterungen([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "TransportiereErweiterungen", A_0); }
    public override void TransportiereErweiterungen() { TransportiereErweiterungen(true); }
    unsafe public override void SetzeProfilerkennung([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "Profilerkennung", A_0); }
    public override void SetzeProfilerkennung() { SetzeProfilerkennung(true); }
    /// <summary>
    /// The metadata kind is cast to the native enum, so both enums must share their numeric values;
    /// the text is passed as a string.
    /// </summary>
    unsafe public override void SetzeMetadaten(eMetadaten A_0, string A_1) { Module1.KonverterSetzeMetadaten(GibZeiger(this), (Oklabi.eMetadaten)A_0, A_1); }
    /// <summary>
    /// The sort order is sent as its int enum value under the key "Sortierung".
    /// </summary>
    unsafe public override void SetzeSortierung(eSort A_0) { Module1.KonverterSetze(GibZeiger(this), "Sortierung", (int)A_0); }
    /// <summary>
    /// The dimension is cached in m_nDimension before it is sent to the native converter, so
    /// GibDimension can answer without a native call.
    /// </summary>
    unsafe public override void SetzeDimension(int A_0)
    {
      m_nDimension = A_0;
      Module1.KonverterSetze(GibZeiger(this), "Dimension", A_0);
    }

    /// <summary>
    /// Returns only what SetzeDimension last stored here; it does not read the value from the
    /// native converter.
    /// </summary>
    public override int GibDimension() { return m_nDimension; }
    /// <summary>
    /// Passes the native pointer of the given FblVersion via GibZeiger, unlike the optional
    /// arguments that go through GibZeigerOderNull.
    /// </summary>
    unsafe public override void SetzeFblVersion(Oklabi_NET.FblVersion A_0) { Module1.KonverterSetzeFblVersion(GibZeiger(this), GibZeiger(A_0)); }
    unsafe public override void Komprimiere([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "Komprimiere", A_0); }
    /// <summary>
    /// The concordance output is optional: a null Ausgabe is passed as a null pointer, and the
    /// three strings are handed through unchanged.
    /// </summary>
    unsafe public override void SetzeKonkordanz(Oklabi_NET.Ausgabe A_0, string A_1, string A_2, string A_3) { Module1.KonverterSetzeKonkordanz(GibZeiger(this), GibZeigerOderNull(A_0), A_1, A_2, A_3); }
  }

  public partial class XMLAusgabeKonverter
  {
    /// <summary>
    /// The XML writer uses the kind "XML" with the output pointer; all further members behave as in
    /// the CTE output converter.
    /// </summary>
    unsafe public XMLAusgabeKonverter(Oklabi_NET.Ausgabe aus) : base(false)
    {
      m_Ausgabe = aus;
      SetzeZeiger(this, Module1.KonverterErzeuge("XML", GibZeiger(aus), null));
    }

    unsafe public override void Entlade(Oklabi_NET.Datenbestand bestand)
    {
      m_Bestand = bestand;
      Module1.KonverterEntlade(GibZeiger(this), GibZeiger(bestand));
    }

    unsafe public override void TransportiereErweiterungen([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "TransportiereErweiterungen", A_0); }
    public override void TransportiereErweiterungen() { TransportiereErweiterungen(true); }
    unsafe public override void SetzeProfilerkennung([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "Profilerkennung", A_0); }
    public override void SetzeProfilerkennung() { SetzeProfilerkennung(true); }
    unsafe public override void SetzeMetadaten(eMetadaten A_0, string A_1) { Module1.KonverterSetzeMetadaten(GibZeiger(this), (Oklabi.eMetadaten)A_0, A_1); }
    unsafe public override void SetzeSortierung(eSort A_0) { Module1.KonverterSetze(GibZeiger(this), "Sortierung", (int)A_0); }
    unsafe public override void SetzeDimension(int A_0)
    {
      m_nDimension = A_0;
      Module1.KonverterSetze(GibZeiger(this), "Dimension", A_0);
    }

    public override int GibDimension() { return m_nDimension; }
    unsafe public override void SetzeFblVersion(Oklabi_NET.FblVersion A_0) { Module1.KonverterSetzeFblVersion(GibZeiger(this), GibZeiger(A_0)); }
    unsafe public override void Komprimiere([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "Komprimiere", A_0); }
    unsafe public override void SetzeKonkordanz(Oklabi_NET.Ausgabe A_0, string A_1, string A_2, string A_3) { Module1.KonverterSetzeKonkordanz(GibZeiger(this), GibZeigerOderNull(A_0), A_1, A_2, A_3); }
  }

  public partial class XMLAusgabeGenerator
  {
    /// <summary>
    /// XMLAusgabeGenerator creates the same native "XML" converter kind as XMLAusgabeKonverter and
    /// forwards every member in the same way.
    /// </summary>
    unsafe public XMLAusgabeGenerator(Oklabi_NET.Ausgabe aus) : base(false)
    {
      m_Ausgabe = aus;
      SetzeZeiger(this, Module1.KonverterErzeuge("XML", GibZeiger(aus), null));
    }

    unsafe public override void Entlade(Oklabi_NET.Datenbestand bestand)
    {
      m_Bestand = bestand;
      Module1.KonverterEntlade(GibZeiger(this), GibZeiger(bestand));
    }

    unsafe public override void TransportiereErweiterungen([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "TransportiereErweiterungen", A_0); }
    public override void TransportiereErweiterungen() { TransportiereErweiterungen(true); }
    unsafe public override void SetzeProfilerkennung([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "Profilerkennung", A_0); }
    public override void SetzeProfilerkennung() { SetzeProfilerkennung(true); }
    unsafe public override void SetzeMetadaten(eMetadaten A_0, string A_1) { Module1.KonverterSetzeMetadaten(GibZeiger(this), (Oklabi.eMetadaten)A_0, A_1); }
    unsafe public override void SetzeSortierung(eSort A_0) { Module1.KonverterSetze(GibZeiger(this), "Sortierung", (int)A_0); }
    unsafe public override void SetzeDimension(int A_0)
    {
      m_nDimension = A_0;
      Module1.KonverterSetze(GibZeiger(this), "Dimension", A_0);
    }

    public override int GibDimension() { return m_nDimension; }
    unsafe public override void SetzeFblVersion(Oklabi_NET.FblVersion A_0) { Module1.KonverterSetzeFblVersion(GibZeiger(this), GibZeiger(A_0)); }
    unsafe public override void Komprimiere([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "Komprimiere", A_0); }
    unsafe public override void SetzeKonkordanz(Oklabi_NET.Ausgabe A_0, string A_1, string A_2, string A_3) { Module1.KonverterSetzeKonkordanz(GibZeiger(this), GibZeigerOderNull(A_0), A_1, A_2, A_3); }
  }

  public partial class SpatialiteAusgabeKonverter
  {
    /// <summary>
    /// The Spatialite writer takes a database path, stored in m_Datenbank, instead of an Ausgabe
    /// object.
    /// </summary>
    unsafe public SpatialiteAusgabeKonverter(string aus) : base(false)
    {
      m_Datenbank = aus;
      // The path goes in as the third argument and the output pointer stays null, matching the
      // Spatialite input converter.
      SetzeZeiger(this, Module1.KonverterErzeuge("Spatialite", null, aus));
    }

    /// <summary>
    /// Writes the Datenbestand into the database given to the constructor; the Datenbestand is
    /// stored first, as in the other writers.
    /// </summary>
    unsafe public override void Entlade(Oklabi_NET.Datenbestand bestand)
    {
      m_Bestand = bestand;
      Module1.KonverterEntlade(GibZeiger(this), GibZeiger(bestand));
    }

    unsafe public override void TransportiereErweiterungen([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "TransportiereErweiterungen", A_0); }
    public override void TransportiereErweiterungen() { TransportiereErweiterungen(true); }
    unsafe public override void SetzeProfilerkennung([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "Profilerkennung", A_0); }
    public override void SetzeProfilerkennung() { SetzeProfilerkennung(true); }
    unsafe public override void SetzeMetadaten(eMetadaten A_0, string A_1) { Module1.KonverterSetzeMetadaten(GibZeiger(this), (Oklabi.eMetadaten)A_0, A_1); }
    unsafe public override void SetzeSortierung(eSort A_0) { Module1.KonverterSetze(GibZeiger(this), "Sortierung", (int)A_0); }
    /// <summary>
    /// As in the other writers, the cached m_nDimension is what GibDimension returns afterwards.
    /// </summary>
    unsafe public override void SetzeDimension(int A_0)
    {
      m_nDimension = A_0;
      Module1.KonverterSetze(GibZeiger(this), "Dimension", A_0);
    }

    public override int GibDimension() { return m_nDimension; }
    unsafe public override void SetzeFblVersion(Oklabi_NET.FblVersion A_0) { Module1.KonverterSetzeFblVersion(GibZeiger(this), GibZeiger(A_0)); }
    unsafe public override void Komprimiere([MarshalAs(UnmanagedType.U1)] bool A_0) { Module1.KonverterSetze(GibZeiger(this), "Komprimiere", A_0); }
    unsafe public override void SetzeKonkordanz(Oklabi_NET.Ausgabe A_0, string A_1, string A_2, string A_3) { Module1.KonverterSetzeKonkordanz(GibZeiger(this), GibZeigerOderNull(A_0), A_1, A_2, A_3); }
  }
}
