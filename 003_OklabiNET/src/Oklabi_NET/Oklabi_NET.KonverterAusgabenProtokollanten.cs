/*
 * Managed wrappers for native OKLABI input and output converters, output targets, text buffers,
 * profiles and loggers. The abstract bases EingabeKonverter, AusgabeKonverter, Ausgabe and
 * Protokollant declare delegate types that mirror the native callbacks, fields to hold those
 * delegates, and abstract operations for subclasses to implement. Methods ending in an underscore
 * take native pointers, wrap each one in a fresh managed object bound through
 * OklabiObjekt.SetzeZeiger, call the matching abstract operation, and turn a managed result back
 * into a pointer with GibZeiger, or into a zero pointer when the result is null. Concrete classes
 * add static Erzeuge factories and short overloads that fill in default arguments. Disposal runs
 * from the most derived class upward: each override runs its own cleanup in a try block and calls
 * the base Dispose with the same flag in finally, so the base levels still run if a lower step
 * throws.
 */
using System;
using Oklabi;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace Oklabi_NET
{
  /// <summary>
  /// Eingabekonverter von OKLABI
  /// </summary>
  public abstract class EingabeKonverter  : OklabiObjekt, System.IDisposable
  {


    //=============================================
    // Private Felder
    //
    // (Automatisch unterzubringende Felder der Klasse)
    //---------------------------------------------
    protected Oklabi_NET.Eingabe m_Eingabe = null;
    /// <summary>
    /// m_Filter and m_Symbol match the two Objektartfilter arguments that the native Lade callback
    /// receives, filter and symbol; the constructor resets both to null together with m_Eingabe.
    /// </summary>
    protected Oklabi_NET.Objektartfilter m_Filter = null;
    protected Oklabi_NET.Objektartfilter m_Symbol = null;


    //---------------------------------------------
    // Callbacks
    //---------------------------------------------
    protected CB_Lade m_CB_Lade = null;
    /// <summary>
    /// These fields hold delegate instances of the types declared below. If such a delegate is
    /// handed to native code, it must stay referenced from managed code, or the garbage collector
    /// may collect it while native code still calls through it.
    /// </summary>
    protected CB_GibVersion m_CB_GibVersion = null;
    protected CB_GibFblVersion m_CB_GibFblVersion = null;
    protected CB_TransportiereErweiterungen m_CB_TransportiereErweiterungen = null;
    protected CB_SetzeProfilerkennung m_CB_SetzeProfilerkennung = null;
    protected CB_GibMetadaten m_CB_GibMetadaten = null;
    protected CB_GibObjektarten m_CB_GibObjektarten = null;
    protected CB_GibAnzahlObjekte m_CB_GibAnzahlObjekte = null;
    protected CB_VerschmelzeSymbolischeObjekte m_CB_VerschmelzeSymbolischeObjekte = null;
    protected CB_Transformiere m_CB_Transformiere = null;
    protected CB_GibEingabe m_CB_GibEingabe = null;


    //=============================================
    // Callbacks
    //---------------------------------------------
    public unsafe delegate Oklabi.Datenbestand* CB_Lade (
      Oklabi.Objektartfilter* filter,
      Oklabi.Objektartfilter* symbol
      );


    /// <summary>
    /// MarshalAs U1 makes the bool cross the boundary as a single byte, the size of a C++ bool,
    /// rather than the four-byte Win32 BOOL that is the default for bool marshalling.
    /// </summary>
    public unsafe delegate Oklabi.Version* CB_GibVersion (
      [MarshalAs(UnmanagedType.U1)] bool A_0
      );


    /// <summary>
    /// Delegate signatures use the native Oklabi pointer types, while the matching abstract methods
    /// use the Oklabi_NET wrapper types; the underscore methods further down translate between the
    /// two.
    /// </summary>
    public unsafe delegate Oklabi.FblVersion* CB_GibFblVersion ();


    public delegate void CB_TransportiereErweiterungen(
      [MarshalAs(UnmanagedType.U1)] bool A_0
      );


    public delegate void CB_SetzeProfilerkennung(
      [MarshalAs(UnmanagedType.U1)] bool A_0
      );


    /// <summary>
    /// The native form passes and returns a bs pointer plus the metadata kind, while the managed
    /// GibMetadaten takes only the kind and returns an ArrayList.
    /// </summary>
    public unsafe delegate Oklabi.bs* CB_GibMetadaten(
      Oklabi.bs* p0,
      Oklabi.eMetadaten A_0
      );


    public unsafe delegate Oklabi.bs* CB_GibObjektarten(Oklabi.bs* p0);


    /// <summary>
    /// Native code passes the object type name as a Text pointer; the managed GibAnzahlObjekte
    /// takes it as a string.
    /// </summary>
    public unsafe delegate int CB_GibAnzahlObjekte(Oklabi.Text* A_0);


    public delegate void CB_VerschmelzeSymbolischeObjekte (
      [MarshalAs(UnmanagedType.U1)] bool A_0
      );


    /// <summary>
    /// The coordinate reference system arrives as the native enum; Transformiere_ casts it to the
    /// managed eKoordRefSys by numeric value.
    /// </summary>
    public delegate void CB_Transformiere(
      Oklabi.eKoordRefSys A_0
      );


    public unsafe delegate Oklabi.Eingabe* CB_GibEingabe();




    //=============================================
    // Virtuelle Methoden
    //---------------------------------------------
    public abstract Oklabi_NET.Datenbestand Lade (
      Oklabi_NET.Objektartfilter filter, 
      Oklabi_NET.Objektartfilter symbol
      );


    /// <summary>
    /// Overload without a symbol filter; the CTE, XML and Spatialite converters implement it as
    /// Lade(filter, null).
    /// </summary>
    public abstract Oklabi_NET.Datenbestand Lade (
      Oklabi_NET.Objektartfilter filter);


    public abstract Oklabi_NET.Version GibVersion (
      [MarshalAs(UnmanagedType.U1)] bool A_0);


    /// <summary>
    /// The concrete converters implement this parameterless form by calling GibVersion(false).
    /// </summary>
    public abstract Oklabi_NET.Version GibVersion();


    public abstract Oklabi_NET.FblVersion GibFblVersion();


    public abstract void TransportiereErweiterungen(
      [MarshalAs(UnmanagedType.U1)] bool A_0
      );


    /// <summary>
    /// Each flag-taking operation has a parameterless twin; which flag value the twin uses is left
    /// to the implementing class.
    /// </summary>
    public abstract void TransportiereErweiterungen();


    public abstract void SetzeProfilerkennung (
      [MarshalAs(UnmanagedType.U1)] bool A_0
      );


    public abstract void SetzeProfilerkennung();


    /// <summary>
    /// Results come back as an untyped ArrayList, so callers must cast each element themselves.
    /// </summary>
    public abstract System.Collections.ArrayList GibMetadaten (
      eMetadaten A_0
      );


    public abstract System.Collections.ArrayList GibObjektarten();


    public abstract int GibAnzahlObjekte (string A_0);


    public abstract void VerschmelzeSymbolischeObjekte (
      [MarshalAs(UnmanagedType.U1)] bool A_0
      );


    public abstract void VerschmelzeSymbolischeObjekte();


    public abstract void Transformiere (eKoordRefSys A_0);


    /// <summary>
    /// Its native counterpart GibEingabe_ returns the wrapper's pointer through GibZeiger, or a
    /// zero pointer when this returns null.
    /// </summary>
    public abstract Oklabi_NET.Eingabe GibEingabe();



    //=============================================
    // Konstruktor
    //---------------------------------------------
    protected unsafe EingabeKonverter (
      [MarshalAs(UnmanagedType.U1)] bool A_0
      )
    {
      // Resets the input, the two filters and the callback fields listed here to null. The bool
      // A_0 is not read in this body; the CTE, XML and Spatialite constructor chains pass false.
      m_Eingabe = null;
      m_Filter = null;
      m_Symbol = null;
      m_CB_Lade = null;
      m_CB_GibVersion = null;
      m_CB_GibFblVersion = null;
      m_CB_TransportiereErweiterungen = null;
      m_CB_SetzeProfilerkennung = null;
      m_CB_GibMetadaten = null;
      m_CB_GibObjektarten = null;
      m_CB_GibAnzahlObjekte = null;
      m_CB_VerschmelzeSymbolischeObjekte = null;
      m_CB_Transformiere = null;
      // A pointer value of 0 leaves the new wrapper unbound. The callback methods below bind their
      // own freshly created wrappers by passing a native pointer to SetzeZeiger instead.
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      // Both the disposing and the finalizing path end in the same pointer reset, so Dispose(true)
      // and Dispose(false) leave this level in the same state.
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      // Each class in the hierarchy makes this same call during its own dispose step, so a chained
      // dispose resets the pointer once for every level that defines Finalisiere with this body.
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }


    //=============================================
    // CALLBACK-Funktionen (C-calling conventions)
    //---------------------------------------------
    protected unsafe Oklabi.Datenbestand* Lade_ (
      Oklabi.Objektartfilter* filter,
      Oklabi.Objektartfilter* symbol)
    {
      // Native entry point for Lade. Each native filter pointer is wrapped in a new
      // Objektartfilter, the abstract Lade runs, and the resulting Datenbestand is handed back as
      // a raw pointer.
      Oklabi_NET.Datenbestand result = null;
      Oklabi_NET.Objektartfilter arg_filter = null;
      Oklabi_NET.Objektartfilter arg_symbol = null;

      arg_filter = null;
      arg_symbol = null;
      result  = null;

      // Parameter
      arg_filter = new Oklabi_NET.Objektartfilter();
      // The wrapper is created even when filter or symbol is a null pointer, so Lade receives a
      // non-null object bound to a null pointer. An implementation cannot detect a missing filter
      // by comparing the argument with null, unlike in Entlade_, which skips the call on null.
      OklabiObjekt.SetzeZeiger(arg_filter, (Oklabi.OklabiObjekt*) filter);

      arg_symbol = new Oklabi_NET.Objektartfilter();
      OklabiObjekt.SetzeZeiger(arg_symbol, (Oklabi.OklabiObjekt*) symbol);


      // DLL-Rückruf
      result = this.Lade(
        arg_filter,
        arg_symbol
        );


    // Rückgabewert
    if (result != null)
    {
    // Native code receives only the pointer bound to the returned wrapper, not the managed object
    // itself.
    return (Oklabi.Datenbestand*) OklabiObjekt.GibZeiger(result);
    }

    GC.KeepAlive(this);

    // Nullpointer
    return (Oklabi.Datenbestand*) 0;
    }


    /// <summary>
    /// Forwards the flag unchanged and converts the result the same way Lade_ does: a wrapper
    /// becomes its pointer through GibZeiger, and null becomes a zero pointer.
    /// </summary>
    protected unsafe Oklabi.Version* GibVersion_ (
      [MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      Oklabi_NET.Version result = null;

      // DLL-Rückruf
      result = this.GibVersion(
        A_0
        );


    // Rückgabewert
    if (result != null)
    {
    return (Oklabi.Version*) OklabiObjekt.GibZeiger(result);
    }

    GC.KeepAlive(this);

    // Nullpointer
    return (Oklabi.Version*) 0;
    }


    /// <summary>
    /// Same result conversion as GibVersion_, for a call that takes no arguments.
    /// </summary>
    protected unsafe Oklabi.FblVersion* GibFblVersion_ ()
    {
      Oklabi_NET.FblVersion result = null;

      // DLL-Rückruf
      result = this.GibFblVersion(
        );


    // Rückgabewert
    if (result != null)
    {
    return (Oklabi.FblVersion*) OklabiObjekt.GibZeiger(result);
    }

    GC.KeepAlive(this);

    // Nullpointer
    return (Oklabi.FblVersion*) 0;
    }


    /// <summary>
    /// The cast maps the native enum to eKoordRefSys by numeric value, so both enums must number
    /// their members identically. A value that has no named member in the managed enum still passes
    /// through, because enum casts are not checked.
    /// </summary>
    protected void Transformiere_ (Oklabi.eKoordRefSys A_0)
    {

      // DLL-Rückruf
      this.Transformiere(
        (eKoordRefSys) A_0
        );


    }


    /// <summary>
    /// Wraps GibEingabe for native callers; a null Eingabe comes back as a zero pointer.
    /// </summary>
    protected unsafe Oklabi.Eingabe* GibEingabe_ ()
    {
      Oklabi_NET.Eingabe result = null;

      // DLL-Rückruf
      result = this.GibEingabe(
        );


    // Rückgabewert
    if (result != null)
    {
    return (Oklabi.Eingabe*) OklabiObjekt.GibZeiger(result);
    }

    GC.KeepAlive(this);

    // Nullpointer
    return (Oklabi.Eingabe*) 0;
    }



    /// <summary>
    /// HandleProcessCorruptedStateExceptions lets this method see corrupted-state exceptions such
    /// as access violations raised by native code on the .NET Framework; newer runtimes ignore the
    /// attribute.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Dispose() and the derived overrides on their disposing path pass true; the derived
      // overrides pass false on their other path, which here goes straight to Finalisiere.
      if (disposing)
      {
        Zerstoere();
      }
      else
      {
        Finalisiere();
      }

      return;
    }


    /// <summary>
    /// SuppressFinalize after the cleanup tells the runtime that no finalization pass is needed.
    /// KeepAlive keeps this object reachable until both calls have completed.
    /// </summary>
    public void Dispose() 
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
      return; 
    }
  }


  /// <summary>
  /// Cte-Eingabekonverter
  /// </summary>
  public partial class CTEEingabeKonverter : Oklabi_NET.EingabeKonverter
  {


    //=============================================
    // Öffentliche Methoden
    //
    // (Methoden der Klasse)
    //---------------------------------------------
    public static Oklabi_NET.CTEEingabeKonverter Erzeuge(
      Oklabi_NET.Eingabe inp
      )
    {
      // Forwards inp to the one-argument constructor and returns the new wrapper, so each call
      // produces a separate instance.
      Oklabi_NET.CTEEingabeKonverter result = new Oklabi_NET.CTEEingabeKonverter(
        inp
        );

      return result;
    }


    //=============================================
    // Virtuelle Methoden
    //---------------------------------------------
    public override Oklabi_NET.Version GibVersion()
    {
      // Fixes the flag to false for callers that do not pass one.
      Oklabi_NET.Version result = GibVersion(false);
      return result;
    }

    public override Oklabi_NET.Datenbestand Lade (
      Oklabi_NET.Objektartfilter filter)
    {
      // On this managed path the symbol argument is a null reference. Through Lade_, a native null
      // arrives as a wrapper instead.
      Oklabi_NET.Datenbestand result = Lade(filter, null);
      return result;
    }


    //=============================================
    // Konstruktor
    //---------------------------------------------
    public CTEEingabeKonverter ()
      : base(false)
    {
    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      // Disposing path of this level; it shares Finalisiere with the non-disposing path.
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }



    /// <summary>
    /// Own cleanup comes first and base.Dispose comes in finally, so the EingabeKonverter reset
    /// still runs if this level throws, and the base receives the same disposing flag.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          Zerstoere();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Finalisiere();
        }
        finally
        {
          base.Dispose(false);
        }
      }

      return;
    }
  }


  /// <summary>
  /// Xml-Eingabekonverter
  /// </summary>
  public partial class XMLEingabeKonverter : Oklabi_NET.EingabeKonverter
  {


    //=============================================
    // Öffentliche Methoden
    //
    // (Methoden der Klasse)
    //---------------------------------------------
    public static Oklabi_NET.XMLEingabeKonverter Erzeuge(
      Oklabi_NET.Eingabe inp
      )
    {
      // Factory for the XML input converter; forwards inp to the one-argument constructor.
      Oklabi_NET.XMLEingabeKonverter result = new Oklabi_NET.XMLEingabeKonverter(
        inp
        );

      return result;
    }


    //=============================================
    // Virtuelle Methoden
    //---------------------------------------------
    public override Oklabi_NET.Version GibVersion()
    {
      // Same default as the CTE converter: the flag is fixed to false.
      Oklabi_NET.Version result = GibVersion(false);
      return result;
    }

    public override Oklabi_NET.Datenbestand Lade (
      Oklabi_NET.Objektartfilter filter)
    {
      // Passes a null reference as the symbol filter, as the CTE converter does.
      Oklabi_NET.Datenbestand result = Lade(filter, null);
      return result;
    }


    //=============================================
    // Konstruktor
    //---------------------------------------------
    public XMLEingabeKonverter ()
      : base(false)
    {
    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }



    /// <summary>
    /// Unwinds this level, then EingabeKonverter, keeping the try/finally order so the base step
    /// runs even on failure.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          Zerstoere();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Finalisiere();
        }
        finally
        {
          base.Dispose(false);
        }
      }

      return;
    }
  }


  /// <summary>
  /// Xml-Multi-Eingabekonverter
  /// </summary>
  public partial class XMLMultiEingabeKonverter : Oklabi_NET.XMLEingabeKonverter
  {


    //=============================================
    // Öffentliche Methoden
    //
    // (Methoden der Klasse)
    //---------------------------------------------
    public static Oklabi_NET.XMLMultiEingabeKonverter Erzeuge(
      Oklabi_NET.Eingabe inp
      )
    {
      // Forwards inp to the one-argument constructor. The parameterless constructor below has no
      // explicit base call, so it chains implicitly through XMLEingabeKonverter(), and from there
      // to EingabeKonverter(false).
      Oklabi_NET.XMLMultiEingabeKonverter result = new Oklabi_NET.XMLMultiEingabeKonverter(
        inp
        );

      return result;
    }


    /// <summary>
    /// Unlike Lade, which yields one Datenbestand, this yields an ArrayList. The one-argument form
    /// passes a null symbol filter to the two-argument LadeDaten.
    /// </summary>
    public System.Collections.ArrayList LadeDaten(
      Oklabi_NET.Objektartfilter filter
      )
    {
      ArrayList result = LadeDaten(
        filter, 
        null
        );

      return result;
    }


    //=============================================
    // Konstruktor
    //---------------------------------------------
    public XMLMultiEingabeKonverter ()
    {
    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }



    /// <summary>
    /// Disposal unwinds three levels: this class, then XMLEingabeKonverter, then EingabeKonverter.
    /// Each level clears the pointer in its own Finalisiere, and each base step runs in finally.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          Zerstoere();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Finalisiere();
        }
        finally
        {
          base.Dispose(false);
        }
      }

      return;
    }
  }




  /// <summary>
  /// Eingabekonverter von OKLABI
  /// </summary>
  public abstract class SQLEingabeKonverter  : Oklabi_NET.EingabeKonverter
  {


 
    //=============================================
    // Konstruktor
    //---------------------------------------------
    protected SQLEingabeKonverter (
      [MarshalAs(UnmanagedType.U1)] bool A_0
      ) : base(A_0)
    {
    }


    /// <summary>
    /// The parameterless form fixes the flag to false; the other constructor passes its flag
    /// straight through to EingabeKonverter, whose body does not read it.
    /// </summary>
    protected SQLEingabeKonverter ()
      : base(false)
    {
    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
    }


    /// <summary>
    /// Both cleanup steps are empty at this level. Dispose here only forwards to EingabeKonverter,
    /// and the pointer reset is left to that base and to subclasses such as
    /// SpatialiteEingabeKonverter.
    /// </summary>
    private void Finalisiere ()
    {    
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          Zerstoere();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Finalisiere();
        }
        finally
        {
          base.Dispose(false);
        }
      }

      return;
    }
  }
  

  /// <summary>
  /// Spatialite-Eingabekonverter
  /// </summary>
  public partial class SpatialiteEingabeKonverter : Oklabi_NET.SQLEingabeKonverter
  {


    //=============================================
    // Felder
    //
    // (Automatisch unterzubringende Felder der Klasse)
    //---------------------------------------------
    private string m_Database = null;
    
    //=============================================
    // Öffentliche Methoden
    //
    // (Methoden der Klasse)
    //---------------------------------------------
    public static Oklabi_NET.SpatialiteEingabeKonverter Erzeuge(
      string inp
      )
    {
      // Unlike the CTE and XML factories, this one takes a string rather than an Eingabe, and
      // forwards it to the one-argument constructor.
      Oklabi_NET.SpatialiteEingabeKonverter result = new Oklabi_NET.SpatialiteEingabeKonverter(
        inp
        );

      return result;
    }


    //=============================================
    // Virtuelle Methoden
    //---------------------------------------------
    public override Oklabi_NET.Version GibVersion()
    {
      // Fixes the version flag to false, as the other concrete input converters do.
      Oklabi_NET.Version result = GibVersion(false);
      return result;
    }

    public override Oklabi_NET.Datenbestand Lade (
      Oklabi_NET.Objektartfilter filter)
    {
      // Loads with a null symbol filter.
      Oklabi_NET.Datenbestand result = Lade(filter, null);
      return result;
    }


    //=============================================
    // Konstruktor
    //---------------------------------------------
    public SpatialiteEingabeKonverter ()
    {
    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }



    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The chain runs through three levels: this level clears the pointer, SQLEingabeKonverter
      // contributes nothing, and EingabeKonverter clears the pointer again.
      if (disposing)
      {
        try
        {
          Zerstoere();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Finalisiere();
        }
        finally
        {
          base.Dispose(false);
        }
      }

      return;
    }
  }


  /// <summary>
  /// Ausgabe von OKLABI
  /// </summary>
  public abstract class Ausgabe  : OklabiObjekt, System.IDisposable
  {




    //---------------------------------------------
    // Callbacks
    //---------------------------------------------
    protected CB_Oeffne m_CB_Oeffne = null;
    /// <summary>
    /// Delegate holders for the output callbacks. The constructor resets four of them;
    /// m_CB_SetzeKodierung keeps its field initializer value of null.
    /// </summary>
    protected CB_Schliesse m_CB_Schliesse = null;
    protected CB_SchreibeZeichen m_CB_SchreibeZeichen = null;
    protected CB_Leere m_CB_Leere = null;
    protected CB_SetzeKodierung m_CB_SetzeKodierung = null;


    //=============================================
    // Callbacks
    //---------------------------------------------
    public delegate void CB_Oeffne ();
    public delegate void CB_Schliesse ();
    /// <summary>
    /// Characters travel as int, matching the abstract SchreibeZeichen(int z).
    /// </summary>
    public delegate void CB_SchreibeZeichen (int A_0);
    public delegate void CB_Leere ();
    public delegate void CB_SetzeKodierung (eKodierung A_0);




    //=============================================
    // Virtuelle Methoden
    //---------------------------------------------
    public abstract void Oeffne();


    public abstract void Schliesse();


    public abstract void SchreibeZeichen (int z);


    public abstract void Leere();


    /// <summary>
    /// GibBeschreibung and GibKodierung have no delegate type in this class, so native code has no
    /// callback of this class's kind for them.
    /// </summary>
    public abstract string GibBeschreibung();


    public abstract void SetzeKodierung (eKodierung A_0);


    public abstract eKodierung GibKodierung();



    //=============================================
    // Konstruktor
    //---------------------------------------------
    protected unsafe Ausgabe (
      [MarshalAs(UnmanagedType.U1)] bool A_0
      )
    {
      // The bool A_0 is not read; the body resets the callback fields and leaves the wrapper
      // unbound.
      m_CB_Oeffne = null;
      m_CB_Schliesse = null;
      m_CB_SchreibeZeichen = null;
      m_CB_Leere = null;
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    /// <summary>
    /// Shared by the disposing and finalizing paths of Ausgabe.
    /// </summary>
    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }



    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        Zerstoere();
      }
      else
      {
        Finalisiere();
      }

      return;
    }


    /// <summary>
    /// Same public dispose sequence as EingabeKonverter: cleanup, then suppressing finalization,
    /// then keeping the object reachable until both are done.
    /// </summary>
    public void Dispose() 
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
      return; 
    }
  }


  /// <summary>
  /// Ausgabe in eine Datei
  /// </summary>
  public partial class DateiAusgabe  : Oklabi_NET.Ausgabe
  {


    //=============================================
    // Öffentliche Methoden
    //
    // (Methoden der Klasse)
    //---------------------------------------------
    public static Oklabi_NET.DateiAusgabe Erzeuge(string name)
    {
      // Forwards the file name to the one-argument constructor.
      Oklabi_NET.DateiAusgabe result = new Oklabi_NET.DateiAusgabe(
        name
        );

      return result;
    }


    //=============================================
    // Konstruktor
    //---------------------------------------------
    public DateiAusgabe ()
      : base(false)
    {
    // flag becomes true only after the body has finished. If SetzeZeiger throws, finally sees
    // false and runs base.Dispose(true), which resets the Ausgabe level before the exception
    // leaves the constructor.
    bool flag = false;
    try
    {

      OklabiObjekt.SetzeZeiger(this, 0L);

      flag = true;
    }
    finally
    {
       if (!flag)
       {
         base.Dispose(true);
       }
    }

    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }



    /// <summary>
    /// Clears this level, then Ausgabe, with the base step in finally.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          Zerstoere();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Finalisiere();
        }
        finally
        {
          base.Dispose(false);
        }
      }

      return;
    }
  }
  


  /// <summary>
  /// Ausgabe in einen Textpuffer
  /// </summary>
  public partial class TextpufferAusgabe  : Oklabi_NET.Ausgabe
  {


    //=============================================
    // Konstruktor
    //---------------------------------------------
    public TextpufferAusgabe ()
    : base
    (
      false
    )
    {
    // Same construction guard as DateiAusgabe: on a throw, Ausgabe.Dispose(true) runs before the
    // exception propagates.
    bool flag = false;
    try
    {

      OklabiObjekt.SetzeZeiger(this, 0L);

      flag = true;
    }
    finally
    {
       if (!flag)
       {
         base.Dispose(true);
       }
    }

    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }



    /// <summary>
    /// Unwinds this level, then Ausgabe.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          Zerstoere();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Finalisiere();
        }
        finally
        {
          base.Dispose(false);
        }
      }

      return;
    }
  }
  


  /// <summary>
  /// Eingabe aus einem Textpuffer
  /// </summary>
  public partial class TextpufferEingabe  : Oklabi_NET.Eingabe
  {


    //=============================================
    // Konstruktor
    //---------------------------------------------
    public TextpufferEingabe ()
    : base
    (
      false
    )
    {
    // Same construction guard, but here the failure path disposes the Eingabe base rather than
    // Ausgabe.
    bool flag = false;
    try
    {

      OklabiObjekt.SetzeZeiger(this, 0L);

      flag = true;
    }
    finally
    {
       if (!flag)
       {
         base.Dispose(true);
       }
    }

    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }



    /// <summary>
    /// Unwinds this level, then Eingabe, with the base step in finally.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          Zerstoere();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Finalisiere();
        }
        finally
        {
          base.Dispose(false);
        }
      }

      return;
    }
  }
  


  /// <summary>
  /// Implementiert ein OKLABI-Object namens Textpuffer.
  /// </summary>
  public partial class Textpuffer : OklabiObjekt, System.IDisposable
  {


    //=============================================
    // Öffentliche Methoden
    //
    // (Methoden der Klasse)
    //---------------------------------------------
    public static Oklabi_NET.Textpuffer Erzeuge ()
    {
      // Forwards an empty string to the one-argument Erzeuge overload.
      Oklabi_NET.Textpuffer result = Erzeuge (
        ""
        );

      return result;
    }


    //=============================================
    // Konstruktor
    //---------------------------------------------
    public unsafe Textpuffer ()
    {
      // Starts unbound, like the other wrappers in this file.
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }



    /// <summary>
    /// Textpuffer derives directly from OklabiObjekt, so there is no base Dispose to chain to; both
    /// paths end in the pointer reset.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        Zerstoere();
      }
      else
      {
        Finalisiere();
      }

      return;
    }


    /// <summary>
    /// Unlike the converter bases, this Dispose does not call GC.KeepAlive after SuppressFinalize.
    /// </summary>
    public void Dispose() 
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      return; 
    }
  }
  



  /// <summary>
  /// Implementiert das Profil eines Datenbestandes von OKLABI
  /// </summary>
  public partial class Profil :  OklabiObjekt, System.IDisposable
  {


    //=============================================
    // Konstruktor
    //---------------------------------------------
    public unsafe Profil ()
    {
      // Profil likewise starts unbound and derives directly from OklabiObjekt.
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }



    /// <summary>
    /// Single-level dispose: both paths end in the pointer reset.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        Zerstoere();
      }
      else
      {
        Finalisiere();
      }

      return;
    }


    public void Dispose() 
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      return; 
    }


    
    public partial class Enumerator : Oklabi_NET.Enumerator, IDisposable    
    {


      //=============================================
      // Überschreibungen
      //---------------------------------------------
      public new T GibObjekt<T>()
      {
        // The new modifier hides any inherited GibObjekt<T>, so a call made through an
        // Oklabi_NET.Enumerator reference does not reach this version. The cast throws
        // InvalidCastException when Current is not a T, and NullReferenceException when Current is
        // null and T is a non-nullable value type.
        T result;
        result = (T) Current;
        return result;
      }


      /// <summary>
      /// Restarting is delegated to Reset, so ZumAnfang restarts from the same position Reset does.
      /// </summary>
      public override void ZumAnfang()
      {
        Reset();
      }


      //=============================================
      // Konstruktor
      //---------------------------------------------
      public unsafe Enumerator ()
      {
        // Binds nothing at construction; the enumerator starts unbound like the other wrappers.
        OklabiObjekt.SetzeZeiger(this, 0L);

        return;
      }


      /// <summary>
      /// Both paths end in dpa(): the disposing path reaches it through Zerstoere, and the other
      /// path calls it directly.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        if (disposing)
        {
          Zerstoere();
        }
        else
        {
          dpa();
        }

        return;
      }


      private void Zerstoere ()
      {
        dpa();
      }


      /// <summary>
      /// Public entry point: dispose, then suppress finalization.
      /// </summary>
      public void Dispose() 
      {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        return; 
      }
    }
  }
  


  /// <summary>
  /// Abstrakter Protokollant
  /// </summary>
  public abstract class Protokollant  : OklabiObjekt, System.IDisposable
  {



    //=============================================
    // Private Felder
    //
    // (Automatisch unterzubringende Felder der Klasse)
    //---------------------------------------------
    protected CB_Melde m_CB = null;

    //=============================================
    // Callbacks
    //---------------------------------------------
    public unsafe delegate void CB_Melde (
      int A_0, 
      Oklabi.Text* A_1, 
      Oklabi.eMeldTyp A_2);


    //=============================================
    // Virtuelle Methoden
    //---------------------------------------------
    public abstract void Melde(
      int            nr,                 
      string         text,
      Oklabi_NET.eMeldTyp          typ       
      );


    /// <summary>
    /// Melde receives each report as a number, a text and a type. The native CB_Melde form carries
    /// the text as a Text pointer and the type as Oklabi.eMeldTyp.
    /// </summary>
    public abstract Oklabi_NET.eKodierung GibKodierung(); 



    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    /// <summary>
    /// Protokollant defines no constructor in this file, so this reset is the only pointer handling
    /// at its level.
    /// </summary>
    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }


    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        Zerstoere();
      }
      else
      {
        Finalisiere();
      }

      return;
    }


    /// <summary>
    /// Same public sequence as the converter bases, including GC.KeepAlive after suppressing
    /// finalization.
    /// </summary>
    public void Dispose() 
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
      return; 
    }
  }
  


  /// <summary>
  /// Protokollant für DateiAusgabe
  /// </summary>
  public partial class DateiProtokollant : Protokollant
  {


    //=============================================
    // Felder
    //
    // (Automatisch unterzubringende Felder der Klasse)
    //---------------------------------------------
    private Oklabi_NET.DateiAusgabe m_DateiAusgabe = null;

    //=============================================
    // Öffentliche Methoden
    //
    // (Methoden der Klasse)
    //---------------------------------------------
public static Oklabi_NET.DateiProtokollant Erzeuge (Oklabi_NET.DateiAusgabe d)
{
  // Forwards the DateiAusgabe to the one-argument constructor.
  Oklabi_NET.DateiProtokollant result = new Oklabi_NET.DateiProtokollant(
    d
  );

  return result;
}

    

    //=============================================
    // Konstruktor
    //---------------------------------------------
    public unsafe DateiProtokollant ()
    {
    // m_DateiAusgabe starts null. If SetzeZeiger throws, the guard runs Protokollant.Dispose(true)
    // before the exception leaves.
    bool flag = false;
    try
    {
      m_DateiAusgabe = null;
      OklabiObjekt.SetzeZeiger(this, 0L);

      flag = true;
    }
    finally
    {
       if (!flag)
       {
         base.Dispose(true);
       }
    }

    }

    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }


    /// <summary>
    /// Unwinds this level, then Protokollant, with the base step in finally.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          Zerstoere();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Finalisiere();
        }
        finally
        {
          base.Dispose(false);
        }
      }

      return;
    }
  }
  


  /// <summary>
  /// Protokollant für TextpufferAusgabe
  /// </summary>
  public partial class TextpufferProtokollant : Protokollant
  {


    //=============================================
    // Felder
    //
    // (Automatisch unterzubringende Felder der Klasse)
    //---------------------------------------------
    private Oklabi_NET.Ausgabe m_TextpufferAusgabe = null;

    //=============================================
    // Öffentliche Methoden
    //
    // (Methoden der Klasse)
    //---------------------------------------------
public static Oklabi_NET.TextpufferProtokollant Erzeuge (Oklabi_NET.Ausgabe d)
{
  // Accepts any Ausgabe, not only TextpufferAusgabe, which matches the declared type Ausgabe of
  // m_TextpufferAusgabe.
  Oklabi_NET.TextpufferProtokollant result = new Oklabi_NET.TextpufferProtokollant(
    d
  );

  return result;
}

    

    //=============================================
    // Konstruktor
    //---------------------------------------------
    public unsafe TextpufferProtokollant ()
    {
    // Same construction guard as DateiProtokollant, disposing the Protokollant level if the body
    // throws.
    bool flag = false;
    try
    {
      OklabiObjekt.SetzeZeiger(this, 0L);

      flag = true;
    }
    finally
    {
       if (!flag)
       {
         base.Dispose(true);
       }
    }

    }

    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }


    /// <summary>
    /// Unwinds this level, then Protokollant.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          Zerstoere();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Finalisiere();
        }
        finally
        {
          base.Dispose(false);
        }
      }

      return;
    }
  }
  

  /// <summary>
  /// Ausgabekonverter für Datenbestand von OKLABI
  /// </summary>
  public abstract partial class AusgabeKonverter  : OklabiObjekt, System.IDisposable
  {


    //=============================================
    // Private Felder
    //
    // (Automatisch unterzubringende Felder der Klasse)
    //---------------------------------------------
    protected Oklabi_NET.Ausgabe m_Ausgabe = null;
    /// <summary>
    /// m_Bestand is typed as the managed Datenbestand wrapper, the type that Entlade_ builds from
    /// the native pointer it receives.
    /// </summary>
    protected Oklabi_NET.Datenbestand m_Bestand = null;
    /// <summary>
    /// The field initializer gives 0; the constructor does not change it.
    /// </summary>
    protected int m_nDimension = 0;

    //---------------------------------------------
    // Callbacks
    //---------------------------------------------
    protected CB_Entlade m_CB_Entlade = null;
    /// <summary>
    /// The constructor resets these callback holders, except m_CB_SetzeDimension and
    /// m_CB_GibDimension, which keep their initializer value of null.
    /// </summary>
    protected CB_TransportiereErweiterungen m_CB_TransportiereErweiterungen = null;
    protected CB_SetzeProfilerkennung m_CB_SetzeProfilerkennung = null;
    protected CB_SetzeMetadaten m_CB_SetzeMetadaten = null;
    protected CB_SetzeSortierung m_CB_SetzeSortierung = null;
    protected CB_SetzeDimension m_CB_SetzeDimension = null;
    protected CB_GibDimension m_CB_GibDimension = null;
    protected CB_SetzeFblVersion m_CB_SetzeFblVersion = null;
    protected CB_Komprimiere m_CB_Komprimiere = null;
    protected CB_SetzeKonkordanz m_CB_SetzeKonkordanz = null;


    //=============================================
    // Callbacks
    //---------------------------------------------
    public unsafe delegate void CB_Entlade (Oklabi.Datenbestand* bestand);
    public delegate void CB_TransportiereErweiterungen(
      [MarshalAs(UnmanagedType.U1)] bool A_0
      );

    public delegate void CB_SetzeProfilerkennung(
      [MarshalAs(UnmanagedType.U1)] bool A_0
      );

    /// <summary>
    /// Metadata arrives as a kind plus a Text pointer; the managed SetzeMetadaten takes a string in
    /// place of the pointer.
    /// </summary>
    public unsafe delegate void CB_SetzeMetadaten(
      Oklabi.eMetadaten A_0,
      Oklabi.Text* A_1
      );

    /// <summary>
    /// Sorting and dimension cross the boundary as plain enum and int values, with no pointer
    /// conversion.
    /// </summary>
    public delegate void CB_SetzeSortierung(Oklabi.eSort A_0);
    public delegate void CB_SetzeDimension(int A_0);
    public delegate int CB_GibDimension();
    public unsafe delegate void CB_SetzeFblVersion(Oklabi.FblVersion* A_0);
    public delegate void CB_Komprimiere(
      [MarshalAs(UnmanagedType.U1)] bool A_0
      );

    /// <summary>
    /// The concordance callback carries a native Ausgabe pointer and three Text pointers; the
    /// managed SetzeKonkordanz takes an Ausgabe wrapper and three strings.
    /// </summary>
    public unsafe delegate void CB_SetzeKonkordanz(
      Oklabi.Ausgabe* A_0,
      Oklabi.Text* A_1,
      Oklabi.Text* A_2,
      Oklabi.Text* A_3
      );




    //=============================================
    // Virtuelle Methoden
    //---------------------------------------------
    public abstract void Entlade (Oklabi_NET.Datenbestand bestand);


    public abstract void TransportiereErweiterungen(
      [MarshalAs(UnmanagedType.U1)] bool A_0
      );


    public abstract void TransportiereErweiterungen();


    public abstract void SetzeProfilerkennung (
      [MarshalAs(UnmanagedType.U1)] bool A_0
      );


    public abstract void SetzeProfilerkennung();


    /// <summary>
    /// The string counterpart of the Text pointer in CB_SetzeMetadaten.
    /// </summary>
    public abstract void SetzeMetadaten (eMetadaten A_0, string A_1);


    public abstract void SetzeSortierung (eSort A_0);


    public abstract void SetzeDimension (int A_0);


    /// <summary>
    /// The paired setter and getter are exposed to native code through SetzeDimension_ and
    /// GibDimension_.
    /// </summary>
    public abstract int GibDimension();


    public abstract void SetzeFblVersion (Oklabi_NET.FblVersion A_0);


    /// <summary>
    /// Komprimiere has a delegate type and a field but no underscore forwarder in this class.
    /// </summary>
    public abstract void Komprimiere (
      [MarshalAs(UnmanagedType.U1)] bool A_0
      );


    public abstract void SetzeKonkordanz (
      Oklabi_NET.Ausgabe A_0, 
      string A_1, 
      string A_2, 
      string A_3);



    //=============================================
    // Konstruktor
    //---------------------------------------------
    protected unsafe AusgabeKonverter (
      [MarshalAs(UnmanagedType.U1)] bool A_0
      )
    {
      // Resets the output, the data set and the listed callback fields. The bool A_0 is not read,
      // and the wrapper starts unbound.
      m_Ausgabe = null;
      m_Bestand = null;
      m_CB_Entlade = null;
      m_CB_TransportiereErweiterungen = null;
      m_CB_SetzeProfilerkennung = null;
      m_CB_SetzeMetadaten = null;
      m_CB_SetzeSortierung = null;
      m_CB_SetzeFblVersion = null;
      m_CB_Komprimiere = null;
      m_CB_SetzeKonkordanz = null;
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }


    //=============================================
    // CALLBACK-Funktionen (C-calling conventions)
    //---------------------------------------------
    protected unsafe void Entlade_ (Oklabi.Datenbestand* bestand)
    {
      // A null native pointer skips the call entirely, so this path never hands null to Entlade. A
      // non-null pointer is wrapped in a new Datenbestand on each call, so repeated callbacks for
      // the same native object produce distinct wrappers.
      Oklabi_NET.Datenbestand arg_bestand = null;


      // Parameter
      if (bestand != null)
      {
        arg_bestand = new Oklabi_NET.Datenbestand();
        OklabiObjekt.SetzeZeiger(arg_bestand, (Oklabi.OklabiObjekt*) bestand);


        // DLL-Rückruf
        this.Entlade(
          arg_bestand
          );

      }


    }


    /// <summary>
    /// Casts the native sort enum to eSort by numeric value; the two enums must agree member by
    /// member, and unknown values pass through unchecked.
    /// </summary>
    protected void SetzeSortierung_(Oklabi.eSort A_0)
    {

      // DLL-Rückruf
      this.SetzeSortierung(
        (eSort) A_0
        );


    }


    /// <summary>
    /// The int is passed on unchanged, with no range check at this layer; for example, 0 or a
    /// negative value reaches SetzeDimension as is.
    /// </summary>
    protected void SetzeDimension_ (int A_0)
    {

      // DLL-Rückruf
      this.SetzeDimension(
        A_0
        );


    }


    /// <summary>
    /// The initial 0 is always overwritten by the GibDimension result, which native code receives
    /// unchanged.
    /// </summary>
    protected int GibDimension_()
    {
      int result = 0;

      // DLL-Rückruf
      result = this.GibDimension(
        );


    return result;
    }


    /// <summary>
    /// Same null guard as Entlade_: a null FblVersion pointer means SetzeFblVersion is not called
    /// at all.
    /// </summary>
    protected unsafe void SetzeFblVersion_(Oklabi.FblVersion* A_0)
    {
      Oklabi_NET.FblVersion arg_A_0 = null;


      // Parameter
      if (A_0 != null)
      {
        arg_A_0 = new Oklabi_NET.FblVersion();
        OklabiObjekt.SetzeZeiger(arg_A_0, (Oklabi.OklabiObjekt*) A_0);


        // DLL-Rückruf
        this.SetzeFblVersion(
          arg_A_0
          );

      }


    }



    /// <summary>
    /// Single-level dispose for the output converter base; both paths end in the pointer reset.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        Zerstoere();
      }
      else
      {
        Finalisiere();
      }

      return;
    }


    /// <summary>
    /// Same public sequence as the other bases: dispose, suppress finalization, keep alive.
    /// </summary>
    public void Dispose() 
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
      return; 
    }
  }
  

  /// <summary>
  /// Ausgabekonverter für Datenbestand von OKLABI
  /// </summary>
  public partial class CTEAusgabeKonverter : Oklabi_NET.AusgabeKonverter
  {


    //=============================================
    // Öffentliche Methoden
    //
    // (Methoden der Klasse)
    //---------------------------------------------
    public static Oklabi_NET.CTEAusgabeKonverter Erzeuge (
      Oklabi_NET.Ausgabe aus
      )
    {
      // Forwards the output target to the one-argument constructor.
      Oklabi_NET.CTEAusgabeKonverter result = new Oklabi_NET.CTEAusgabeKonverter(
        aus
        );

      return result;
    }


    //=============================================
    // Konstruktor
    //---------------------------------------------
    public CTEAusgabeKonverter ()
      : base(false)
    {
    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }



    /// <summary>
    /// Unwinds this level, then AusgabeKonverter, with the base step in finally.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          Zerstoere();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Finalisiere();
        }
        finally
        {
          base.Dispose(false);
        }
      }

      return;
    }
  }
  

  /// <summary>
  /// Ausgabekonverter für Datenbestand von OKLABI
  /// </summary>
  public partial class XMLAusgabeKonverter : Oklabi_NET.AusgabeKonverter
  {


    //=============================================
    // Öffentliche Methoden
    //
    // (Methoden der Klasse)
    //---------------------------------------------
    public static Oklabi_NET.XMLAusgabeKonverter Erzeuge (
      Oklabi_NET.Ausgabe aus
      )
    {
      // Factory for the XML output converter; forwards the Ausgabe to the one-argument
      // constructor.
      Oklabi_NET.XMLAusgabeKonverter result = new Oklabi_NET.XMLAusgabeKonverter(
        aus
        );

      return result;
    }


    //=============================================
    // Konstruktor
    //---------------------------------------------
    public XMLAusgabeKonverter ()
      : base(false)
    {
    }


    //=============================================
    // Destruktor
    //---------------------------------------------
    private void Zerstoere ()
    {
      Finalisiere ();

      return;
    }


    private unsafe void Finalisiere ()
    {    
      OklabiObjekt.SetzeZeiger(this, 0L);

      return;
    }



    /// <summary>
    /// Unwinds this level, then AusgabeKonverter, in the same try/finally order as the CTE output
    /// converter.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          Zerstoere();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Finalisiere();
        }
        finally
        {
          base.Dispose(false);
        }
      }

      return;
    }
  }
}
