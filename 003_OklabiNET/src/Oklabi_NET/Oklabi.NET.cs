/*
 * Wraps objects of a native C++ library in managed classes. Each wrapper holds a pointer to its
 * native counterpart: SetzeZeiger sets or clears it, and GibZeiger reads it back through the
 * virtual Validiere. OklabiObjekt is the shared base, and it keeps one static Hashtable, shared by
 * all instances, that maps the value Module1.cxu derives from a native pointer to the wrapper
 * registered for it. Native errors arrive as Ausnahme objects, and a flat family of subclasses
 * differs only by the name GibKlassenname returns. The value wrappers share one dispose chain, in
 * which each level releases its own pointer in a try and calls its base in a finally, while static
 * Erzeuge overloads fill omitted arguments with fixed defaults.
 */
#region Using-Direktiven
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Schema;
using std;
#endregion

//**************************************************************************************************
// BEGINN des namespace
//**************************************************************************************************
namespace Oklabi_NET
{
  /// <summary>
  /// Static holder for the version text and one process-wide Mutex; the parameterless Mutex
  /// constructor creates it unowned, so the first thread to call WaitOne on ObjectGuard acquires
  /// it.
  /// </summary>
  public abstract class OklabiManaged
  {
    // Versionstext
    public   static  String  Version          { get { return "1.6.2.1"; } }

    private  static  Mutex   m_objectGuard                = new Mutex(  );
    public   static  Mutex   ObjectGuard      { get { return m_objectGuard; } }
  }

  //------------------------------------------------------------------------------------------------
  // OklabiObjekt = Erzeugt eine universell identifizierbare Objektreferenz
  // (C# Wrapper und C++ Core)
  //------------------------------------------------------------------------------------------------
  public abstract partial class OklabiObjekt : IComparable
  {
    /// <summary>
    /// Stays ulong.MaxValue (all 64 bits set) from the constructor until assigned; OID returns this
    /// cached field, whereas GibIdentifizierer asks the native object on every call.
    /// </summary>
    protected ulong  m_nID;    // identifizierbare Objektnummer
    protected bool   m_bValid;

    //----------------------------------------------------------------------------------------------
    // Liefert die numerischen ID des OklabiObjekt
    //----------------------------------------------------------------------------------------------
    unsafe public ulong GibIdentifizierer( )
    {
      // GibZeiger rejects a null wrapper with an Ausnahme and lets any exception from Validiere(
      // true ) propagate; a null pointer that still comes back yields ID 0 without any call into
      // native code.
      Oklabi.OklabiObjekt *pExec  = GibZeiger( this );
      ulong                nID    = pExec != null ? 
                                    Module1.cxu( pExec ) : 0;
      // Keeps this wrapper reachable until after the native call, so the garbage collector cannot
      // finalize it while Module1.cxu is still working on pExec.
      GC.KeepAlive( this );
      return nID;
    }
    /// <summary>
    /// Reads only the managed field and never touches native code, so it also answers on a wrapper
    /// without a pointer, unlike GibIdentifizierer.
    /// </summary>
    public ulong OID { get { return m_nID; } }

    //----------------------------------------------------------------------------------------------
    // Setzt den C++-Zeiger auf das OklabiObjekt
    //----------------------------------------------------------------------------------------------
    unsafe public static void SetzeZeiger( OklabiObjekt obj, Oklabi.OklabiObjekt *pData )
    {
      // Forwards with true as the third argument; AnyType.Finalisiere calls the three-argument
      // form directly with a flag computed from a setting.
      SetzeZeiger( obj, pData, true );
    }

    //----------------------------------------------------------------------------------------------
    // Liefert einen Zeiger auf das C++-Objekt des OklabiObjekt.
    // Ist das Objekt leer, wird eine Ausnahme geworfen.
    //-----------------------------------------------------------------------------------------------
    unsafe protected static Oklabi.OklabiObjekt * GibZeiger( OklabiObjekt obj )
    {
      // Only the null case is handled here; every other check is left to the virtual Validiere, so
      // a subclass override changes what GibZeiger accepts.
      if ( obj == null )
        throw new Ausnahme( "Objekt ist leer." );

      return  obj.Validiere( true );   // Ausnahmen werden nach oben weitergeleitet, nicht eingefangen
    }

    //-----------------------------------------------------------------------------------------------
    // Schreibt den C++-Zeiger des Objekts in A_1 (null bei leerem Objekt)
    //-----------------------------------------------------------------------------------------------
    unsafe public void GibZeiger( OklabiObjekt A_0, void **A_1 )
    {
      *((void **)(A_1)) = A_0 != null ? 
                              GibZeiger( A_0 ) : 
                              null;
    }

    //-----------------------------------------------------------------------------------------------
    // OklabiObjekt: Konstruktoren und Destruktoren
    //-----------------------------------------------------------------------------------------------
    // protected: OklabiObjekt kann nicht direkt vom C#-Programm instantiiert werden
    //-----------------------------------------------------------------------------------------------
    protected OklabiObjekt( )
    {
      // A fresh wrapper starts with m_bValid false and the all-ones ID; the subclass constructors
      // in this file then call SetzeZeiger( this, null ), so they also start with no native
      // pointer.
      m_bValid = false;
      m_nID    = 0xFFFFFFFFFFFFFFFF;
    }

    //----------------------------------------------------------------------------------------------
    // Validiert das Objekt und liefert den C++-Zeiger
    //----------------------------------------------------------------------------------------------
    unsafe protected virtual 
    Oklabi.OklabiObjekt * Validiere([MarshalAs( UnmanagedType.U1 )] bool bThrow )
    {
      // Forwards with false as the second argument; overriding this one-argument form changes the
      // check used by GibZeiger and so by GibIdentifizierer and LoescheBei.
      return Validiere( bThrow, false );
    }

    //-----------------------------------------------------------------------------------------------
    // Registriere: Traegt das Objekt unter seiner Objektnummer in die Tabelle ein
    //-----------------------------------------------------------------------------------------------
    unsafe protected void Registriere( Oklabi.OklabiObjekt * A_0 )
    {
      // A null pointer cannot yield a key, so it is rejected up front with a plain
      // System.Exception rather than an Ausnahme.
      if ( A_0 == null )
        throw new System.Exception( "Client-Objekt ist NULL beim Eintrag in Tabelle." );

      // Noch nicht belegt ? Dann belegen. 
      if ( m_mapVirtual == null )
        m_mapVirtual = new System.Collections.Hashtable( );

      // The key is whatever Module1.cxu returns for the native pointer, the same value
      // GibIdentifizierer reports; it is boxed as a ulong, and Hashtable compares boxed ulongs by
      // value.
      ulong nID = Module1.cxu( A_0 );

      // A second wrapper for the same key is silently ignored: the first registered wrapper stays
      // in the table, and registering the same object again changes nothing.
      if ( !m_mapVirtual.ContainsKey( nID ) )
        m_mapVirtual.Add( nID, this );
    }
    //---------------------------------------------------------------------------------------------
    // Generische Typen C#
    //---------------------------------------------------------------------------------------------
    protected static System.Type GibGenerischenTyp< T >( )
    {
      // Finds the element type T through reflection on a List< T > instead of using typeof( T )
      // directly.
      int      i;
      System.Type  typGen  = null;
      System.Type  []lstIfs;
      System.Type  typIf;
      System.Type  typT;
      System.Collections.Generic.List< T >  lstGen;
      lstGen   = null;
      typGen   = null;
      lstIfs   = null;
      typIf    = null;
      typT     = null;
      
      // The list stays empty; it exists only so its runtime type can be asked for its interfaces.
      lstGen   = new System.Collections.Generic.List< T > ( );

      typGen   = null;
      lstIfs   = lstGen.GetType( ).GetInterfaces( );

      // GetInterfaces promises no order, but for List< T > every generic interface (IList< T >,
      // ICollection< T >, IEnumerable< T >, IReadOnlyList< T > and so on) has T as its first
      // argument, so whichever comes first gives the same result; GibGenerischenTyp< int >( )
      // yields typeof( int ).
      for( i = 0; i < lstIfs.Length; i++ )
      {
        typIf    = lstIfs[i];
        if( typIf.IsGenericType )
        {
          typT         = typIf.GetGenericArguments( )[0];
          if( typGen == null )
          {
            typGen       = typT;
            // The loop ends at the first generic interface it meets; typGen is still null at that
            // point, so that interface's argument is the one kept.
            break;
          }
        }
      }

      // Null would come back only if the list type had no generic interface at all.
      return typGen;
    }
    //-----------------------------------------------------------------------------------------------
    // private Member von OklabiObjekt
    //-----------------------------------------------------------------------------------------------
    private static System.Collections.Hashtable m_mapVirtual    = null;
    /// <summary>
    /// Forwards all five arguments unchanged to Module1._WirfAusnahme; Ausnahme has an identical
    /// static helper, so both hierarchies reach the same routine.
    /// </summary>
    unsafe protected static void WirfAusnahme( sbyte *A_0, void *A_1, Oklabi.eAusnTyp *A_2, Oklabi.eMeldTyp A_3, Oklabi.OklabiObjekt *A_4 )
    {
      Module1._WirfAusnahme( A_0, A_1, A_2, A_3, A_4 );
    }
  } // public: class OklabiObjekt

  //------------------------------------------------------------------------------------------------
  // Oklabi.NET.Ausnahme
  //------------------------------------------------------------------------------------------------
  public partial class Ausnahme : Exception,
                                  IDisposable
  {
    /// <summary>
    /// Message text kept by this class itself; every constructor fills it, and none passes it to
    /// the Exception base constructor, which is why GibAusnahmeText goes through GibMeldungstext.
    /// </summary>
    protected String meldung;           // Fehlermeldung ber die Ausnahme
    /// <summary>
    /// Each constructor sets this to ulong.MaxValue, the same starting value OklabiObjekt uses.
    /// </summary>
    protected ulong m_nID;              // identifizierbare Objektnummer
    protected Boolean  m_bValid;
    
    //----------------------------------------------------------------------------------------------
    // Clientobjekt freigeben
    //----------------------------------------------------------------------------------------------
    private void Zerstoere( ) { Finalisiere( ); }
    /// <summary>
    /// Clears the native pointer by passing null to SetzeZeiger; Zerstoere and both Dispose
    /// branches end here.
    /// </summary>
    unsafe private void Finalisiere( ) 
    {
      SetzeZeiger( this, null );
    }
    //----------------------------------------------------------------------------------------------
    // Wirft ein Ausnahmeobjekt
    // A_0 : Zeiger auf die Meldung
    // A_1 : Hinweis auf Quelle der Meldung
    // A_2 : Zeiger auf den Meldungs-Typ
    // A_3 : Protokolltyp
    // A_4 : Klientenreferenz
    //----------------------------------------------------------------------------------------------
    unsafe protected static void WirfAusnahme( sbyte *A_0, void *A_1, Oklabi.eAusnTyp *A_2, Oklabi.eMeldTyp A_3 , Oklabi.OklabiObjekt *A_4 )
    {
      // Same forwarding as OklabiObjekt.WirfAusnahme, reachable from code inside the Ausnahme
      // hierarchy.
      Module1._WirfAusnahme( A_0, A_1, A_2, A_3, A_4 );
    }

    //-----------------------------------------------------------------------------------------------
    // Ausnahme.Konstruktor
    //-----------------------------------------------------------------------------------------------
    unsafe public Ausnahme( std.StringBlock *message )
    { 
      // The native StringBlock goes through Module1.cec, and a managed string is built from the
      // pointer it returns, so meldung is an ordinary .NET string from then on.
      meldung    = new string( Module1.cec( message ) ); 
      m_bValid = false;
      m_nID    = 0xFFFFFFFFFFFFFFFF;
    } // Kompatibilitt
    /// <summary>
    /// The text is stored exactly as passed, null included.
    /// </summary>
    public Ausnahme( string message )
    { 
      meldung    = message; 
      m_bValid = false;
      m_nID    = 0xFFFFFFFFFFFFFFFF;
    } // Kompatibilitt
    /// <summary>
    /// Every subclass below reaches this constructor through base( ), so their meldung is the empty
    /// string rather than null.
    /// </summary>
    public Ausnahme( )
    { 
      meldung    = ""; 
      m_bValid = false;
      m_nID    = 0xFFFFFFFFFFFFFFFF;
    } // Kompatibilitt

    //-----------------------------------------------------------------------------------------------
    // Eine Ausnahme des C++ Code einpacken
    //-----------------------------------------------------------------------------------------------
    unsafe public static Ausnahme Verpacke( void * exc )
    {
      // Casts the untyped pointer to Oklabi.Ausnahme* and lets GibAusnahme supply the managed
      // object; the cast cannot check the pointer, so callers must pass one to a native
      // Oklabi.Ausnahme.
      Ausnahme obj = GibAusnahme( (Oklabi.Ausnahme*) exc );
      return obj;
    }

    //-----------------------------------------------------------------------------------------------
    // Klassenname
    //-----------------------------------------------------------------------------------------------
    public virtual string GibKlassenname( ) { return "Ausnahme"; }

    //-----------------------------------------------------------------------------------------------
    // Setzt den C++-Zeiger
    //-----------------------------------------------------------------------------------------------
    unsafe public static void SetzeZeiger( OklabiObjekt obj, Oklabi.OklabiObjekt *pData )
    {
      // Delegates to OklabiObjekt's two-argument SetzeZeiger, which adds true as the third
      // argument.
      OklabiObjekt.SetzeZeiger( obj, pData );
    }
    public static string GibAusnahmeText( Exception ex )
    {
      // A null argument yields a fixed placeholder text instead of throwing, so this can be called
      // on any caught value.
      if( ex == null )
        return "<GibAusnahmeText: keine Ausnahme angegeben>";
      // Library exceptions give their own text through GibMeldungstext; any other Exception falls
      // back to Message, for example an InvalidCastException from a failed cast.
      Ausnahme exAusnahme = ex as Ausnahme;
      return exAusnahme != null ? 
        exAusnahme.GibMeldungstext( ) :
        ex.Message;
    }

    //-----------------------------------------------------------------------------------------------
    // Freigabe: Dispose-Muster
    //-----------------------------------------------------------------------------------------------
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
    { 
      // Both branches end in Finalisiere, so explicit disposal and the finalization path release
      // in the same way.
      if( disposing )
        Zerstoere( );
      else
      {
        Finalisiere( );
      }
    }
    //-----------------------------------------------------------------------------------------------
    // Destruktor: public nicht virtual 
    //-----------------------------------------------------------------------------------------------
    public void Dispose( ) 
    {
      // Passing true selects the explicit-disposal branch of the virtual overload.
      Dispose( true );
      // Once disposal has completed, the runtime no longer queues this object for finalization.
      GC.SuppressFinalize( this );
      // Keeps the object reachable until disposal has fully returned.
      GC.KeepAlive( this );
    }
  } // public: class Ausnahme
  //------------------------------------------------------------------------------------------------
  // public: class AbbruchFehler : Ausnahme
  // Abbruch durch Anwender
  //------------------------------------------------------------------------------------------------
  public class AbbruchFehler : Ausnahme
  {
    /// <summary>
    /// Like every subclass below it takes no arguments and passes to base( ), so the message is
    /// empty and the type itself carries the meaning.
    /// </summary>
    public AbbruchFehler( ) : base( ) { }
    /// <summary>
    /// Overriding the virtual method makes GibKlassenname report the concrete class even through an
    /// Ausnahme reference; each subclass below returns its own class name the same way.
    /// </summary>
    public override string GibKlassenname( ) { return "AbbruchFehler"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class ServiceException : Ausnahme
  // Ein Dienst konnte nicht abgearbeitet werden. Oft fr wichtige Middleware-Fehler eingesetzt
  //------------------------------------------------------------------------------------------------
  public class ServiceException : Ausnahme
  {
    public ServiceException( ) : base( ) { }
    /// <summary>
    /// Callers that only hold an Ausnahme can tell this case apart by comparing the returned name.
    /// </summary>
    public override string GibKlassenname( ) { return "ServiceException"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class NichtImplementiert : Ausnahme
  // Es handelt sich um eine nicht implementierte oder noch unreife Methode
  //------------------------------------------------------------------------------------------------
  public class NichtImplementiert : Ausnahme
  {
    public NichtImplementiert( ) : base( ) { }
    public override string GibKlassenname( ) { return "NichtImplementiert"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class ObjektGeloescht : Ausnahme
  // Es handelt sich um ein bereits geschlossenes oder freigegebenes Objekt
  //------------------------------------------------------------------------------------------------
  public class ObjektGeloescht : Ausnahme
  {
    public ObjektGeloescht( ) : base( ) { }
    public override string GibKlassenname( ) { return "ObjektGeloescht"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class ObjektGesichert : Ausnahme
  // Es handelt sich um ein abgesichertes Objekt (privat oder virutell oder Datenbank-exklusiv)
  //------------------------------------------------------------------------------------------------
  public class ObjektGesichert : Ausnahme
  {
    public ObjektGesichert( ) : base( ) { }
    public override string GibKlassenname( ) { return "ObjektGesichert"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class FehlerEintragen : Ausnahme
  // Fehler beim Schreiben in die Tabelle mit der Zeiger->ID Zuordnung
  //------------------------------------------------------------------------------------------------
  public class FehlerEintragen : Ausnahme
  {
    public FehlerEintragen( ) : base( ) { }
    /// <summary>
    /// This and the next two classes cover errors on the table that maps pointers to IDs, the table
    /// that Registriere fills.
    /// </summary>
    public override string GibKlassenname( ) { return "FehlerEintragen"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class FehlerEntfernen : Ausnahme
  // Fehler beim Entfernen eines Eintrags in der Tabelle mit der Zeiger->ID Zuordnung
  //------------------------------------------------------------------------------------------------
  public class FehlerEntfernen : Ausnahme
  {
    public FehlerEntfernen( ) : base( ) { }
    public override string GibKlassenname( ) { return "FehlerEntfernen"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class FehlerBewegen : Ausnahme
  // Fehler beim Positionieren in der Tabelle mit der Zeiger->ID Zuordnung
  //------------------------------------------------------------------------------------------------
  public class FehlerBewegen : Ausnahme
  {
    public FehlerBewegen( ) : base( ) { }
    public override string GibKlassenname( ) { return "FehlerBewegen"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class FehlerOeffnen : Ausnahme
  // Fehler beim ffnen einer Datei
  //------------------------------------------------------------------------------------------------
  public class FehlerOeffnen : Ausnahme
  {
    public FehlerOeffnen( ) : base( ) { }
    public override string GibKlassenname( ) { return "FehlerOeffnen"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class FehlerSchreiben : Ausnahme
  // Fehler beim Schreiben in eine Datei
  //------------------------------------------------------------------------------------------------
  public class FehlerSchreiben : Ausnahme
  {
    public FehlerSchreiben( ) : base( ) { }
    public override string GibKlassenname( ) { return "FehlerSchreiben"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class FehlerLesen : Ausnahme
  // Fehler beim Lesen aus einer Datei
  //------------------------------------------------------------------------------------------------
  public class FehlerLesen : Ausnahme
  {
    public FehlerLesen( ) : base( ) { }
    public override string GibKlassenname( ) { return "FehlerLesen"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class UnerlaubterBereich : Ausnahme
  // OKSTRA-Datensatz liegt nicht im erlaubten Bereich
  //------------------------------------------------------------------------------------------------
  public class UnerlaubterBereich : Ausnahme
  {
    public UnerlaubterBereich( ) : base( ) { }
    public override string GibKlassenname( ) { return "UnerlaubterBereich"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class ProfilFehler : Ausnahme
  // Profildefinition beschdigt oder mit falschen Eigenschaften. 
  //------------------------------------------------------------------------------------------------
  public class ProfilFehler : Ausnahme
  {
    public ProfilFehler( ) : base( ) { }
    public override string GibKlassenname( ) { return "ProfilFehler"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class NichtInOKSTRAVersion : Ausnahme
  // Diese Methode wird in der verwendeten OKSTRA-Version noch nicht untersttzt.
  //------------------------------------------------------------------------------------------------
  public class NichtInOKSTRAVersion : Ausnahme
  {
    /// <summary>
    /// Thrown where an operation depends on the catalogue version in use; the type name is the only
    /// information it carries.
    /// </summary>
    public NichtInOKSTRAVersion( ) : base( ) { }
    public override string GibKlassenname( ) { return "NichtInOKSTRAVersion"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class FehlerInitialisierung : Ausnahme
  // Ein Objekt konnte nicht initialisiert werden, weil eine wesentliche Eigenschaft fehlt oder falsch ist.
  //------------------------------------------------------------------------------------------------
  public class FehlerInitialisierung : Ausnahme
  {
    public FehlerInitialisierung( ) : base( ) { }
    public override string GibKlassenname( ) { return "FehlerInitialisierung"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class EigenschaftFehlt : Ausnahme
  // Eine geforderte Eigenschaft ist im Fachobjekt nicht vorhanden
  //------------------------------------------------------------------------------------------------
  public class EigenschaftFehlt : Ausnahme
  {
    public EigenschaftFehlt( ) : base( ) { }
    public override string GibKlassenname( ) { return "EigenschaftFehlt"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class NurLesen : Ausnahme
  // Ein herbeigefhrter Schreibbefehl ist auf einem nur lesbaren Objekt durchgefhrt worden, z.B. ein Iterator
  //------------------------------------------------------------------------------------------------
  public class NurLesen : Ausnahme
  {
    public NurLesen( ) : base( ) { }
    public override string GibKlassenname( ) { return "NurLesen"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class EigenschaftNichtKonfiguriert : Ausnahme
  // Eine Eigenschaft ist nicht konfiguriert
  //------------------------------------------------------------------------------------------------
  public class EigenschaftNichtKonfiguriert : Ausnahme
  {
    public EigenschaftNichtKonfiguriert( ) : base( ) { }
    public override string GibKlassenname( ) { return "EigenschaftNichtKonfiguriert"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class SchluesseltabelleErforderlich : class Ausnahme
  // Es wird eine Schlsseltabelle bentigt.
  //------------------------------------------------------------------------------------------------
  public class SchluesseltabelleErforderlich : Ausnahme
  {
    public SchluesseltabelleErforderlich( ) : base( ) { }
    public override string GibKlassenname( ) { return "SchluesseltabelleErforderlich"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class SchluesseltabelleGanzErforderlich : class Ausnahme
  // Es wird eine Schlssel- oder Werttabelle mit Kennlttyp GANZ bentigt.
  //------------------------------------------------------------------------------------------------
  public class SchluesseltabelleGanzErforderlich : Ausnahme
  {
    public SchluesseltabelleGanzErforderlich( ) : base( ) { }
    public override string GibKlassenname( ) { return "SchluesseltabelleGanzErforderlich"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class SchluesseltabelleTextErforderlich : class Ausnahme
  // Es wird eine Schlsseltabelle mit Kennlttyp Text bentigt. 
  //------------------------------------------------------------------------------------------------
  public class SchluesseltabelleTextErforderlich : Ausnahme
  {
    public SchluesseltabelleTextErforderlich( ) : base( ) { }
    public override string GibKlassenname( ) { return "SchluesseltabelleTextErforderlich"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class DatumUngueltig : class Ausnahme
  // Es wird ein gltiges Datum bentigt. 
  //------------------------------------------------------------------------------------------------
  public class DatumUngueltig : Ausnahme
  {
    public DatumUngueltig( ) : base( ) { }
    public override string GibKlassenname( ) { return "DatumUngueltig"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class KoordinatensystemUngueltig : class Ausnahme
  // Es wird ein gltiges Koordinatensystem bentigt.
  //------------------------------------------------------------------------------------------------
  public class KoordinatensystemUngueltig : Ausnahme
  {
    public KoordinatensystemUngueltig( ) : base( ) { }
    public override string GibKlassenname( ) { return "KoordinatensystemUngueltig"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class HoehensystemUngueltig : class Ausnahme
  // Es wird ein gltiges Hhensystem bentigt.
  //------------------------------------------------------------------------------------------------
  public class HoehensystemUngueltig : Ausnahme
  {
    public HoehensystemUngueltig( ) : base( ) { }
    public override string GibKlassenname( ) { return "HoehensystemUngueltig"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class TypUngueltig : class Ausnahme
  // Es wird ein gltiger Enumerationstyp bentigt.
  //------------------------------------------------------------------------------------------------
  public class TypUngueltig : Ausnahme
  {
    public TypUngueltig( ) : base( ) { }
    public override string GibKlassenname( ) { return "TypUngueltig"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class EndeErreicht : class Ausnahme
  // Ende des Iterationsbereiches erreicht.
  //------------------------------------------------------------------------------------------------
  public class EndeErreicht : Ausnahme
  {
    /// <summary>
    /// Signals the end of an iteration range as an exception rather than as a false return value.
    /// </summary>
    public EndeErreicht( ) : base( ) { }
    public override string GibKlassenname( ) { return "EndeErreicht"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class VersionUngueltig : class Ausnahme
  // Version einer Datei ist fr diese Verarbeitung ungltig.
  //------------------------------------------------------------------------------------------------
  public class VersionUngueltig : Ausnahme
  {
    public VersionUngueltig( ) : base( ) { }
    public override string GibKlassenname( ) { return "VersionUngueltig"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class ObjektartVerschieden : class Ausnahme
  // Objektart ist ungleich, z.B. Ziel und Quelle einer Kopiermethode.
  //------------------------------------------------------------------------------------------------
  public class ObjektartVerschieden : Ausnahme
  {
    public ObjektartVerschieden( ) : base( ) { }
    public override string GibKlassenname( ) { return "ObjektartVerschieden"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class VersionVerschieden : class Ausnahme
  // Version des OKSTRA-Katalogs z.B. Ziel und Quelle einer Kopiermethode verschieden. 
  //------------------------------------------------------------------------------------------------
  public class VersionVerschieden : Ausnahme
  {
    public VersionVerschieden( ) : base( ) { }
    public override string GibKlassenname( ) { return "VersionVerschieden"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class PropertyNotAvailable : class Ausnahme
  //------------------------------------------------------------------------------------------------
  public class PropertyNotAvailable : Ausnahme
  {
    /// <summary>
    /// The English-named classes from here to the end of the group follow the identical pattern:
    /// parameterless, empty message, class name as the returned text.
    /// </summary>
    public PropertyNotAvailable( ) : base( ) { }
    public override string GibKlassenname( ) { return "PropertyNotAvailable"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class InitializationError : class Ausnahme
  //------------------------------------------------------------------------------------------------
  public class InitializationError : Ausnahme
  {
    public InitializationError( ) : base( ) { }
    public override string GibKlassenname( ) { return "InitializationError"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class ObjectToUriNotAvailable : class Ausnahme
  //------------------------------------------------------------------------------------------------
  public class ObjectToUriNotAvailable : Ausnahme
  {
    public ObjectToUriNotAvailable( ) : base( ) { }
    public override string GibKlassenname( ) { return "ObjectToUriNotAvailable"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class UriNotResolved : class Ausnahme
  //------------------------------------------------------------------------------------------------
  public class UriNotResolved : Ausnahme
  {
    public UriNotResolved( ) : base( ) { }
    public override string GibKlassenname( ) { return "UriNotResolved"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class IdNotResolved : class Ausnahme
  //------------------------------------------------------------------------------------------------
  public class IdNotResolved : Ausnahme
  {
    public IdNotResolved( ) : base( ) { }
    public override string GibKlassenname( ) { return "IdNotResolved"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class MultipleLocalXmlId : class Ausnahme
  //------------------------------------------------------------------------------------------------
  public class MultipleLocalXmlId : Ausnahme
  {
    public MultipleLocalXmlId( ) : base( ) { }
    public override string GibKlassenname( ) { return "MultipleLocalXmlId"; }
  }

  //------------------------------------------------------------------------------------------------
  // public: class DateConversionError : class Ausnahme
  //------------------------------------------------------------------------------------------------
  public class DateConversionError : Ausnahme
  {
    public DateConversionError( ) : base( ) { }
    /// <summary>
    /// Last member of the exception family; like the others it adds no fields or members beyond the
    /// name.
    /// </summary>
    public override string GibKlassenname( ) { return "DateConversionError"; }
  }
  //------------------------------------------------------------------------------------------------
  // public abstract class Enumerator : OklabiObjekt, IEnumerator
  //------------------------------------------------------------------------------------------------
  public abstract partial class Enumerator : OklabiObjekt,
                                     IEnumerator 
  {
    protected Boolean m_bThis;

    #region public abstract Methoden
    // IEnumerator
    public abstract object Current    { get; }
    /// <summary>
    /// MarshalAs U1 makes the Boolean cross to native code as a single byte, matching a C++ bool
    /// rather than the four-byte Win32 BOOL that is the default.
    /// </summary>
    [return: MarshalAs( UnmanagedType.U1 )]
    public abstract Boolean MoveNext( );
    /// <summary>
    /// The IEnumerator members must come from subclasses; the ZumAnfang overrides in this file
    /// simply call Reset.
    /// </summary>
    public abstract void Reset( );

    // IIterateable
    [return: MarshalAs( UnmanagedType.U1 )]
    public abstract Boolean IstBeendet( );
    // Nchstes Element holen
    public abstract void Weiter( );
    // Erstes Element holen
    public abstract void ZumAnfang( );
    #endregion

    #region Konstruktoren und Destruktoren
    // protected: Enumerator kann nicht direkt vom C#-Programm instantiiert werden
    protected Enumerator( )
    { 
      // Runs before any subclass constructor body, so every Enumerator starts with this flag set
      // to true.
      m_bThis   = true;
    }
    #endregion
  } // public / protected: class Enumerator
  //------------------------------------------------------------------------------------------------
  // class TextEnumerator : Enumerator, IDisposable
  //------------------------------------------------------------------------------------------------
  internal partial class TextEnumerator : Enumerator,
                                          IDisposable 
  {
    /// <summary>
    /// The source object being enumerated; Finalisiere sets it to null, and GibObjekt throws from
    /// then on.
    /// </summary>
    private OklabiObjekt   m_Obj;
    
    #region Konstruktoren und Destruktoren
    /// <summary>
    /// Builds an enumerator without a source; GibObjekt on such an instance throws an Ausnahme
    /// because m_Obj is null.
    /// </summary>
    unsafe public TextEnumerator( )
    { 
      m_Obj     = null;
      // The enumerator itself has no native pointer; only the source object is referenced.
      SetzeZeiger( this, null );
    }
    unsafe public TextEnumerator( OklabiObjekt A_0 ) // Referenz auf Zeichenkette
    { 
      // The managed reference also keeps the source reachable for as long as the enumerator holds
      // it.
      m_Obj   = A_0;			
      SetzeZeiger( this, null );
    }
    #endregion
    #region public Methoden
    // Liefert das aktuelle Element als Typ T
    public T GibObjekt< T >( )
    {
      // Checks only that a source exists, not the position; what happens at the end of the range
      // is left to Current.
      if ( m_Obj == null )
        throw new Ausnahme( "Enumerator auf OklabiObjekt ist leer." );
      // A plain cast: a value that is not a T throws InvalidCastException, and a null Current with
      // a value type T throws NullReferenceException.
      return (T)Current;  // -> Current
    }
    #endregion // public
    #region public IEnumerator

    /// <summary>
    /// Rewinding to the start is implemented as the same operation as IEnumerator.Reset.
    /// </summary>
    public override void ZumAnfang( )
    {
      Reset( );
    }

    #endregion // IEnumerator
    #region IDisposable
    private void Zerstoere( ) { Finalisiere( ); }

    unsafe private void Finalisiere( ) 
    {
      // The source reference is dropped first, so it can be collected even if the enumerator
      // object itself stays alive.
      m_Obj = null;
      SetzeZeiger( this, null );
    }
    /// <summary>
    /// The attribute lets this method take part in handling corrupted-state exceptions, such as
    /// access violations raised in native code, which the runtime otherwise keeps from managed
    /// handlers.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
    {
      // Both branches end in the same Finalisiere, so explicit disposal and the finalization path
      // drop the source and clear the pointer identically.
      if ( disposing ) 
      {
        Zerstoere( );
      }
      else 
      {
        Finalisiere( );
      }
    }
    public void Dispose( ) 
    {
      Dispose( true );
      // Skips finalization once explicit disposal has run.
      GC.SuppressFinalize( this );
      // Keeps the enumerator reachable until disposal has returned.
      GC.KeepAlive( this );
    }
    // IDisposable
    #endregion
  } // class TextEnumerator
  //------------------------------------------------------------------------------------------------
  // public class AnyType : OklabiObjekt, IDisposable
  //------------------------------------------------------------------------------------------------
  public partial class AnyType : OklabiObjekt,
                                 IDisposable 
  {
    #region Konstruktoren und Destruktoren
    /// <summary>
    /// Does no native setup of its own; values are wrapped through the static Erzeuge overloads.
    /// </summary>
    public AnyType( )
    { }

    // Statische Member
    public static AnyType Erzeuge( System.Object obj, [MarshalAs( UnmanagedType.U1 )] Boolean ord ) { return Erzeuge( obj, ord, true ); }
    /// <summary>
    /// The one-argument form passes false for both flags, while the two-argument form above passes
    /// the caller's ord and true, so the third argument is true exactly when ord was supplied.
    /// </summary>
    public static AnyType Erzeuge( System.Object obj ) { return Erzeuge( obj, false, false ); }

    //----------------------------------------------------------------------------------------------
    // Member-Methoden
    //----------------------------------------------------------------------------------------------
    //----------------------------------------------------------------------------------------------
    // Loescht das Element an der Stelle A_0
    //----------------------------------------------------------------------------------------------
    unsafe public void LoescheBei( System.Int32 A_0 )
    {
      // The int index is cast to ulong before it reaches native code, so a negative index wraps:
      // -1 becomes 18446744073709551615. Any exception from GibZeiger stops the call before native
      // code runs.
      Module1.cqr( (Oklabi.AnyType *)GibZeiger( this ), (ulong)A_0 );  // public void LoescheBei( int A_0 )
    } // public void LoescheBei( System.Int32 A_0 )

    #region IDisposable
    private void Zerstoere( ) { Finalisiere( ); }

    unsafe private void Finalisiere( ) 
    {
      try
      {
        // The third SetzeZeiger argument is true only while the pAnzahlThreads setting reads 0, so
        // the release flag depends on the current thread setting.
        SetzeZeiger( this, null, Umgebung.GibEinstellung< int >( eEinstellung.pAnzahlThreads ) == 0 );
      }
      catch( Ausnahme ex )
      {
        // An Ausnahme during release is only reported as a debug message with number -1, so
        // Dispose and the finalization path carry on instead of throwing; exceptions of other
        // types are not caught here.
        Umgebung.Melde( -1, "Ausnahme bei Freigabe von AnyType, Typ: " + ex.GetType( ).Name + "Ort: " + ex.StackTrace, eMeldTyp.debug, eProtokollTyp.meldungen );
      }
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
    {
      if ( disposing ) 
      {
        // Both branches reach the same guarded Finalisiere.
        Zerstoere( );
      }
      else 
      {
        Finalisiere( );
      }
    }
    public void Dispose( ) 
    { 
      Dispose( true );
      // Skips finalization after explicit disposal; release errors were already absorbed in
      // Finalisiere.
      GC.SuppressFinalize( this );
    }
    // IDisposable
    #endregion
    #endregion
    #region class Enumerator
    public partial class Enumerator : Oklabi_NET.Enumerator,
                                      IDisposable 
    {
      /// <summary>
      /// The AnyType whose type tag Current reads; null makes Current return null.
      /// </summary>
      private AnyType m_Any;
      
      #region Konstruktoren und Destruktoren
      unsafe public Enumerator( )
      { m_Any        = null;
        // Neither constructor attaches a native pointer to the enumerator itself; it works only
        // through m_Any.
        SetzeZeiger( this, null ); }
      unsafe public Enumerator( AnyType A_0 ) // Any
      { m_Any    = A_0;			
        SetzeZeiger( this, null ); }
      #endregion
      #region public Methoden
      public override void ZumAnfang( )
      {
        // Going back to the start is the same operation as IEnumerator.Reset.
        Reset( );
      }
      #endregion // public
      #region Member-Methoden
      // IEnumerator
      public override System.Object Current
      {
        get
        {
          // No source means no element: Current returns null rather than throwing.
          if ( m_Any == null )
            return null;

          // The tag from GibTyp picks the CLR type handed to GibObjekt: eTyp.reell gives a boxed
          // Double, eTyp.reell32 a boxed Single, eTyp.nilType a boxed UInt64, and any tag not
          // listed yields null.
          switch ( m_Any.GibTyp( ) )
          {
            case eTyp.ganz :     return GibObjekt< Int32      >( );
            case eTyp.reell :    return GibObjekt< Double     >( );
            case eTyp.reell32 :  return GibObjekt< Single     >( );
            case eTyp.boolean :  return GibObjekt< Boolean    >( );
            // Date and coordinate values come back as Datum and Koordinate wrapper objects rather
            // than .NET structs.
            case eTyp.datum :    return GibObjekt< Datum      >( );
            case eTyp.ortspkt :  return GibObjekt< Koordinate >( );
            case eTyp.text :     return GibObjekt< String     >( );
            case eTyp.objekt :   return GibObjekt< Fachobjekt >( );
            case eTyp.geometrie: return GibObjekt< Geometrie  >( );
            // anylist elements come back as Binaerdaten, just as objekt elements come back as
            // Fachobjekt wrappers above.
            case eTyp.anylist:   return GibObjekt< Binaerdaten>( );
            case eTyp.nilType :  return GibObjekt< UInt64     >( );
            default :            return null;
          }
        }
      }
      #endregion // Member-Methoden/Zugriffsmethoden
      #region IDisposable
      private void Zerstoere( ) { Finalisiere( ); }

      unsafe private void Finalisiere( ) 
      {
        // The source reference is dropped before the pointer is cleared, matching TextEnumerator.
        m_Any = null;
        SetzeZeiger( this, null );
      }
      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
      {
        // Both branches end in Finalisiere, so both paths release the same way.
        if ( disposing ) 
        {
          Zerstoere( );
        }
        else 
        {
          Finalisiere( );
        }
      }
      public void Dispose( ) 
      {
        Dispose( true );
        // No finalization is queued after explicit disposal.
        GC.SuppressFinalize( this );
        // Keeps the enumerator reachable until disposal has returned.
        GC.KeepAlive( this );
      }
      // IDisposable
      #endregion
    } // Enumerator
    #endregion
  } // public class AnyType
  //------------------------------------------------------------------------------------------------
  // Datum
  //------------------------------------------------------------------------------------------------
  public partial class Datum : OklabiObjekt,
                               IDisposable 
  {
    #region Konstruktoren und Destruktoren
    // Statische Member
    public static Datum Erzeuge( System.Int32 j, System.Int32 m, System.Int32 t, System.Int32 h, System.Int32 mi, System.Int32 s, System.Int32 ms ) { return new Datum( j, m, t, h, mi, s, ms ); }
    /// <summary>
    /// Date-only form; all seven-argument and three-argument values go straight to the matching
    /// constructors without checking.
    /// </summary>
    public static Datum Erzeuge( System.Int32 j, System.Int32 m, System.Int32 t ) { return new Datum( j, m, t ); }

    /// <summary>
    /// Starts with no native pointer.
    /// </summary>
    unsafe public Datum( ) { SetzeZeiger( this, null ); }
    #region IDisposable
    private void Zerstoere( ) { Finalisiere( ); }

    unsafe private void Finalisiere( ) 
    {
      // Clears the native pointer; both Dispose branches lead here.
      SetzeZeiger( this, null );
    }
    public Datum Kopiere()
    {
      // Builds a new Datum through the seven-argument constructor from this one's components, from
      // year down to millisecond, instead of reusing this object's native pointer.
      Datum dat = new Datum( this.Jahr(), this.Monat(), this.Tag(), this.Stunde(), this.Minute(), this.Sekunde(), this.Millisekunde() );
      return dat;
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
    {
      // Both branches release identically.
      if ( disposing ) 
      {
        Zerstoere( );
      }
      else 
      {
        Finalisiere( );
      }
    }
    public void Dispose( ) 
    {
      Dispose( true );
      // No finalization is queued after explicit disposal.
      GC.SuppressFinalize( this );
    }
    // IDisposable
    #endregion
    #endregion
  } // public class Datum
  //------------------------------------------------------------------------------------------------
  // Koordinate
  //------------------------------------------------------------------------------------------------
  public partial class Koordinate : OklabiObjekt,
                                    IDisposable 
  {
    /// <summary>
    /// Starts with no native pointer.
    /// </summary>
    unsafe public Koordinate( ) { SetzeZeiger( this, null ); }

    #region Konstruktoren und Destruktoren
    // Statische Member
    public static Koordinate Erzeuge( System.Double nx, System.Double ny, System.Single nz, eKoordRefSys kRefSys, eKoordRefSys hRefSys ) { return new Koordinate( nx, ny, nz, kRefSys, hRefSys ); }
    /// <summary>
    /// An omitted height reference system becomes eKoordRefSys.Undefiniert.
    /// </summary>
    public static Koordinate Erzeuge( System.Double nx, System.Double ny, System.Single nz, eKoordRefSys kRefSys ) { return new Koordinate( nx, ny, nz, kRefSys, eKoordRefSys.Undefiniert ); }
    /// <summary>
    /// Overloads without nz pass -99999f as the height value.
    /// </summary>
    public static Koordinate Erzeuge( System.Double nx, System.Double ny, eKoordRefSys kRefSys, eKoordRefSys hRefSys ) { return new Koordinate( nx, ny, -99999f, kRefSys, hRefSys ); }
    /// <summary>
    /// Position and one reference system only: z is -99999f and the height reference system is
    /// Undefiniert.
    /// </summary>
    public static Koordinate Erzeuge( System.Double nx, System.Double ny, eKoordRefSys kRefSys ) { return new Koordinate( nx, ny, -99999f, kRefSys, eKoordRefSys.Undefiniert ); }
    /// <summary>
    /// With a height but no reference systems, both systems become Undefiniert.
    /// </summary>
    public static Koordinate Erzeuge( System.Double nx, System.Double ny,  Single nz ) { return new Koordinate( nx, ny, nz, eKoordRefSys.Undefiniert, eKoordRefSys.Undefiniert ); }
    /// <summary>
    /// Smallest form: Erzeuge( 3.0, 4.0 ) calls new Koordinate( 3.0, 4.0, -99999f, Undefiniert,
    /// Undefiniert ).
    /// </summary>
    public static Koordinate Erzeuge( System.Double nx, System.Double ny) { return new Koordinate( nx, ny, -99999f, eKoordRefSys.Undefiniert, eKoordRefSys.Undefiniert ); }
    #region IDisposable
    private void Zerstoere( ) { Finalisiere( ); }

    unsafe private void Finalisiere( ) 
    { 
      // Clears the native pointer; both Dispose branches lead here.
      SetzeZeiger( this, null );
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
    {
      // Both branches release identically.
      if ( disposing ) 
      {
        Zerstoere( );
      }
      else 
      {
        Finalisiere( );
      }
    }
    public void Dispose( ) 
    {
      Dispose( true );
      // No finalization is queued after explicit disposal.
      GC.SuppressFinalize( this );
    }
    // IDisposable
    #endregion
    #endregion
  } // public class Koordinate
  //------------------------------------------------------------------------------------------------
  // public class Geometrie : OklabiObjekt, IDisposable
  //------------------------------------------------------------------------------------------------
  public partial class Geometrie : OklabiObjekt,
                                   IDisposable 
  {
    /// <summary>
    /// Full form; the shorter overloads below fill the missing arguments and call the same
    /// constructor.
    /// </summary>
    public static Geometrie Erzeuge( eGeoTyp A_0, eKoordRefSys A_1, eKoordRefSys A_2, string A_3, eLinientyp A_4 ) { return new Geometrie( A_0, A_1, A_2, A_3, A_4 ); }
    /// <summary>
    /// An omitted second reference system becomes eKoordRefSys.Undefiniert.
    /// </summary>
    public static Geometrie Erzeuge( eGeoTyp A_0, eKoordRefSys A_1, string A_2, eLinientyp A_3 ) { return new Geometrie( A_0, A_1, eKoordRefSys.Undefiniert, A_2, A_3 ); }
    /// <summary>
    /// An omitted line type becomes eLinientyp.keine.
    /// </summary>
    public static Geometrie Erzeuge( eGeoTyp A_0, eKoordRefSys A_1, eKoordRefSys A_2, string A_3 ) { return new Geometrie( A_0, A_1, A_2, A_3, eLinientyp.keine ); }
    /// <summary>
    /// Both defaults together: second reference system Undefiniert and line type keine.
    /// </summary>
    public static Geometrie Erzeuge( eGeoTyp A_0, eKoordRefSys A_1, string A_2 ) { return new Geometrie( A_0, A_1, eKoordRefSys.Undefiniert, A_2, eLinientyp.keine ); }
    /// <summary>
    /// The smallest form also passes null for the text argument.
    /// </summary>
    public static Geometrie Erzeuge( eGeoTyp A_0, eKoordRefSys A_1 ) { return new Geometrie( A_0, A_1, eKoordRefSys.Undefiniert, null, eLinientyp.keine ); }

    //-----------------------------------------------------------------------------------------------
    // Iteratoren-Methoden
    //-----------------------------------------------------------------------------------------------
    public Enumerator GibEnumerator( )
    {
      // Creates a new GeometrieEnumerator over this geometry on every call; the result is returned
      // under its base type Enumerator.
      Enumerator nEu = new GeometrieEnumerator( this );
      return nEu;
    }


    /// <summary>
    /// The parameterless form passes false to the one-argument overload.
    /// </summary>
    public int GibAnzahlKomponenten() { return GibAnzahlKomponenten(false);}

    //-----------------------------------------------------------------------------------------------
    // OklabiObjekt: Konstruktoren und Destruktoren
    //-----------------------------------------------------------------------------------------------
    unsafe public Geometrie( ) { SetzeZeiger( this, null ); }
    #region IDisposable
    private void Zerstoere( ) { Finalisiere( ); }

    unsafe private void Finalisiere( ) 
    { 
      try
      {
        // Release is guarded like AnyType's: an Ausnahme here is logged as a debug message instead
        // of leaving Dispose or the finalization path.
        SetzeZeiger( this, null );
      }
      catch( Ausnahme ex )
      {
        // Number -1 and the debug type mark this as a diagnostic note, not an error reported to
        // the caller.
        Umgebung.Melde( -1, "Ausnahme bei Freigabe von Geometrie, Typ: " + ex.GetType( ).Name + "Ort: " + ex.StackTrace, eMeldTyp.debug, eProtokollTyp.meldungen );
      }
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
    {
      // Derived geometry classes call this method last from their finally blocks, so it is always
      // the final step of a geometry disposal.
      if ( disposing ) 
      {
        Zerstoere( );
      }
      else 
      {
        Finalisiere( );
      }
    }
    public void Dispose( ) 
    { 
      // Dispose( true ) dispatches virtually to the most derived override, for example
      // GeoKreisbogen, which then walks up through GeoLinie, GeoPfad and finally this class.
      Dispose( true );
      GC.SuppressFinalize( this );
    }
    #endregion
  } // public class Geometrie
  //------------------------------------------------------------------------------------------------
  // public class GeoPunkt : Geometrie
  //------------------------------------------------------------------------------------------------
  public partial class GeoPunkt : Geometrie
  {
    /// <summary>
    /// Geometrie's constructor has already run and set the pointer to null before this body repeats
    /// it.
    /// </summary>
    unsafe public GeoPunkt( ) 
    { 
      // bSet records whether construction got through: if SetzeZeiger throws, the finally disposes
      // the Geometrie part before the exception leaves, because the caller never receives an
      // object it could dispose.
      bool bSet = false;
      try
      {
        SetzeZeiger( this, null );
        bSet = true;
      }
      finally
      {
        if( !bSet )
            base.Dispose( true );
      }
    }

    #region IDisposable
    private void Zerstoere( ) { Finalisiere( ); }

    unsafe private void Finalisiere( ) 
    { 
      // Clears the pointer at this level; Geometrie's Finalisiere does the same afterward in the
      // chain.
      SetzeZeiger( this, null );
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
    {
      // This level's cleanup comes first, then the base class; the finally makes base.Dispose run
      // even if this level's release throws.
      if ( disposing ) 
      {
        try 
        {
          Zerstoere( );
        }
        finally
        {
          // A base.Dispose call is non-virtual, so it reaches Geometrie's version instead of
          // looping back into this override.
          base.Dispose( true ); 
        }
      }
      else 
      {
        try 
        {
          Finalisiere( );
        }
        finally
        {
          // The finalization path chains upward the same way, passing false.
          base.Dispose( false );
        }
      }
    }
    // IDisposable
    #endregion
  } // public class GeoPunkt : Geometrie
  //------------------------------------------------------------------------------------------------
  // public class GeoPfad : Geometrie
  //------------------------------------------------------------------------------------------------
  public class GeoPfad : Geometrie
  {
    /// <summary>
    /// Protected, so only subclasses such as GeoLinie can create one; it adds no native setup
    /// beyond what Geometrie's constructor does.
    /// </summary>
    protected GeoPfad( ) { } // OklabiObjekt kann nicht direkt vom C#-Programm instantiiert werden

    #region IDisposable
    /// <summary>
    /// Both hooks are empty, so disposal at this level only forwards to Geometrie.
    /// </summary>
    private void Zerstoere( ) { }
    private void Finalisiere( ) { }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
    {
      if ( disposing ) 
      {
        try 
        {
          Zerstoere( );
        }
        finally
        {
          // Reaches Geometrie's Dispose, which does the actual release for this level.
          base.Dispose( true ); 
        }
      }
      else 
      {
        try 
        {
          Finalisiere( );
        }
        finally
        {
          // The finalization path also forwards straight to Geometrie.
          base.Dispose( false );
        }
      }
    }
    // IDisposable
    #endregion
  } // public class GeoPfad : Geometrie
  //------------------------------------------------------------------------------------------------
  // public class GeoLinie : GeoPfad
  //------------------------------------------------------------------------------------------------
  public partial class GeoLinie : GeoPfad
  {
    /// <summary>
    /// Same guarded construction as GeoPunkt; a failure disposes the inherited GeoPfad and
    /// Geometrie parts.
    /// </summary>
    unsafe public GeoLinie( ) 
    { 
      bool bSet = false;
      try
      {
        SetzeZeiger( this, null );
        bSet = true;
      }
      finally
      {
        // Runs only when SetzeZeiger threw, so the half-built object is released before the
        // exception propagates.
        if( !bSet )
            base.Dispose( true );
      }
    }

    #region IDisposable
    private void Zerstoere( ) { Finalisiere( ); }

    unsafe private void Finalisiere( ) 
    { 
      // Clears the pointer at this level before GeoPfad and Geometrie run their own steps.
      SetzeZeiger( this, null );
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
    {
      if ( disposing ) 
      {
        try 
        {
          Zerstoere( );
        }
        finally
        {
          // Hands on to GeoPfad, which forwards to Geometrie.
          base.Dispose( true ); 
        }
      }
      else 
      {
        try 
        {
          Finalisiere( );
        }
        finally
        {
          // The finalization path takes the same route through GeoPfad to Geometrie.
          base.Dispose( false );
        }
      }
    }
    // IDisposable
    #endregion
  } // public class GeoLinie : GeoPfad
  //------------------------------------------------------------------------------------------------
  // public class GeoKreisbogen : GeoLinie
  //------------------------------------------------------------------------------------------------
  public partial class GeoKreisbogen : GeoLinie
  {
    /// <summary>
    /// Geometrie, GeoPfad and GeoLinie constructors run first, then this one clears the pointer
    /// once more under the same guard.
    /// </summary>
    unsafe public GeoKreisbogen( ) 
    { 
      bool bSet = false;
      try
      {
        SetzeZeiger( this, null );
        bSet = true;
      }
      finally
      {
        // A failure here disposes the GeoLinie part, which in turn chains through GeoPfad to
        // Geometrie.
        if( !bSet )
            base.Dispose( true );
      }
    }

    #region IDisposable
    private void Zerstoere( ) { Finalisiere( ); }
    unsafe private void Finalisiere( ) 
    { 
      SetzeZeiger( this, null );
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
    {
      if ( disposing ) 
      {
        try 
        {
          Zerstoere( );
        }
        finally
        {
          // A GeoKreisbogen disposal releases at four levels: here, GeoLinie, GeoPfad (no-op) and
          // Geometrie, each started from its own finally.
          base.Dispose( true ); 
        }
      }
      else 
      {
        try 
        {
          Finalisiere( );
        }
        finally
        {
          // The finalization path goes through the same four levels with false.
          base.Dispose( false );
        }
      }
    }
    // IDisposable
    #endregion
  } // public class GeoKreisbogen : GeoLinie
  //------------------------------------------------------------------------------------------------
  // public class GeoSpline : GeoLinie
  //------------------------------------------------------------------------------------------------
  public class GeoSpline : GeoLinie
  {
    /// <summary>
    /// Same guarded construction as GeoKreisbogen, as a second subclass of GeoLinie.
    /// </summary>
    unsafe public GeoSpline( ) 
    { 
      bool bSet = false;
      try
      {
        SetzeZeiger( this, null );
        bSet = true;
      }
      finally
      {
        // Runs only when SetzeZeiger threw, releasing the inherited GeoLinie part.
        if( !bSet )
            base.Dispose( true );
      }
    }

    #region IDisposable
    private void Zerstoere( ) { Finalisiere( ); }

    unsafe private void Finalisiere( ) 
    { 
      SetzeZeiger( this, null );
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
    {
      if ( disposing ) 
      {
        try 
        {
          Zerstoere( );
        }
        finally
        {
          // Continues the chain through GeoLinie and GeoPfad to Geometrie.
          base.Dispose( true ); 
        }
      }
      else 
      {
        try 
        {
          Finalisiere( );
        }
        finally
        {
          // The finalization path follows the same chain with false.
          base.Dispose( false );
        }
      }
    }
    // IDisposable
    #endregion
  } // public class GeoSpline : GeoLinie
  //------------------------------------------------------------------------------------------------
  // public class GeoFlaeche : Geometrie
  //------------------------------------------------------------------------------------------------
  public partial class GeoFlaeche : Geometrie
  {
    /// <summary>
    /// Direct subclass of Geometrie, so a failed construction disposes only the Geometrie part.
    /// </summary>
    unsafe public GeoFlaeche( ) 
    { 
      bool bSet = false;
      try
      {
        SetzeZeiger( this, null );
        bSet = true;
      }
      finally
      {
        // Runs only when SetzeZeiger threw.
        if( !bSet )
            base.Dispose( true );
      }
    }

    #region IDisposable
    private void Zerstoere( ) { Finalisiere( ); }

    unsafe private void Finalisiere( ) 
    { 
      SetzeZeiger( this, null );
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
    {
      if ( disposing ) 
      {
        try 
        {
          Zerstoere( );
        }
        finally
        {
          // Goes straight to Geometrie, since there is no intermediate class.
          base.Dispose( true ); 
        }
      }
      else 
      {
        try 
        {
          Finalisiere( );
        }
        finally
        {
          // The finalization path also goes straight to Geometrie.
          base.Dispose( false );
        }
      }
    }
    // IDisposable
    #endregion
  } // public class GeoFlaeche : Geometrie
  //------------------------------------------------------------------------------------------------
  // public class GeoVolumen : Geometrie
  //------------------------------------------------------------------------------------------------
  public class GeoVolumen : Geometrie
  {
    /// <summary>
    /// Same guarded construction as GeoFlaeche, as another direct subclass of Geometrie.
    /// </summary>
    unsafe public GeoVolumen( ) 
    { 
      bool bSet = false;
      try
      {
        SetzeZeiger( this, null );
        bSet = true;
      }
      finally
      {
        // Runs only when SetzeZeiger threw, disposing the Geometrie part before the exception
        // leaves.
        if( !bSet )
            base.Dispose( true );
      }
    }

    #region IDisposable
    private void Zerstoere( ) { Finalisiere( ); }

    unsafe private void Finalisiere( ) 
    { 
      SetzeZeiger( this, null );
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] Boolean disposing ) 
    {
      if ( disposing ) 
      {
        try 
        {
          Zerstoere( );
        }
        finally
        {
          // Geometrie's Dispose runs even if this level's release throws.
          base.Dispose( true ); 
        }
      }
      else 
      {
        try 
        {
          Finalisiere( );
        }
        finally
        {
          // The finalization path ends in Geometrie's guarded Finalisiere as well.
          base.Dispose( false );
        }
      }
    }
    // IDisposable
    #endregion
  } // public class GeoVolumen : Geometrie
  
} // END of namespace
//**************************************************************************************************
// ENDE des namespace
//**************************************************************************************************
