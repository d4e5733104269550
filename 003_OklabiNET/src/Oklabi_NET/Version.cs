/*
 * Wraps native version, data-model and meaning-list objects in managed classes. Each constructor
 * gets a pointer from a Module1 factory and hands it to SetzeZeiger. Each getter reads that
 * pointer back with GibZeiger and forwards it to a Module1 call. Optional arguments go through
 * GibZeigerOderNull and required ones through GibZeiger. The enumerators step through a native
 * list with the base class's list helpers; Enumerator gets that list from VersionListe.
 */
using System;
using System.Runtime.InteropServices;

namespace Oklabi_NET
{
  //------------------------------------------------------------------------------------------------
  // Version: OKSTRA-Version (Haupt-, Unter-, Entwicklungsversion) eines Fachdatenmodells
  //------------------------------------------------------------------------------------------------
  public partial class Version
  {
    /// <summary>
    /// Passes ma, mi and r to VersionErzeuge in that order, and fm is optional. The shorter
    /// constructors fill r with 0 and fm with null, so new Version(2, 22) is the same as new
    /// Version(2, 22, 0, null).
    /// </summary>
    unsafe public Version( int ma, int mi, int r, Fachmodell fm )
    {
      SetzeZeiger( this, Module1.VersionErzeuge( ma, mi, r, GibZeigerOderNull( fm ) ) );
    }
    public Version( int ma, int mi, int r ) : this( ma, mi, r, null ) { }
    public Version( int ma, int mi ) : this( ma, mi, 0, null ) { }

    /// <summary>
    /// The three getters differ only in the selector 0, 1 or 2 that VersionGib receives, which
    /// follows the order of ma, mi and r in the constructor.
    /// </summary>
    unsafe public int GibHauptversion( )        { return Module1.VersionGib( GibZeiger( this ), 0 ); }
    unsafe public int GibUnterversion( )        { return Module1.VersionGib( GibZeiger( this ), 1 ); }
    unsafe public int GibEntwicklungsversion( ) { return Module1.VersionGib( GibZeiger( this ), 2 ); }

    unsafe public Fachmodell GibFachdatenmodell( )
    {
      // The pointer from VersionGibFachmodell goes to Verpacke, which gives back a Fachmodell
      // object instead of the raw pointer.
      return Verpacke< Fachmodell >( Module1.VersionGibFachmodell( GibZeiger( this ) ) );
    }

    //----------------------------------------------------------------------------------------------
    // Versionstext "2.22.0" (bMitModell: mit dem Namen des Fachdatenmodells davor)
    //----------------------------------------------------------------------------------------------
    unsafe public string GibText( [MarshalAs( UnmanagedType.U1 )] bool bMitModell )
    {
      return Module1.VersionGibText( GibZeiger( this ), bMitModell );
    }

    //----------------------------------------------------------------------------------------------
    // Gibt das C++-Objekt frei
    //----------------------------------------------------------------------------------------------
    unsafe public void Vernichte( )
    {
      // Makes the same SetzeZeiger call as the constructors, but with null, so later getter calls
      // pass whatever GibZeiger returns for this object after that.
      SetzeZeiger( this, null );
    }

    public partial class Enumerator
    {
      unsafe public Enumerator( Fachmodell fm, [MarshalAs( UnmanagedType.U1 )] bool alle )
      {
        // alle goes to VersionListe unchanged. Both shorter constructors pass false, and the
        // parameterless one also passes null for fm.
        SetzeZeiger( this, Module1.VersionListe( GibZeigerOderNull( fm ), alle ) );
      }
      public Enumerator( Fachmodell fm ) : this( fm, false ) { }
      public Enumerator( ) : this( null, false ) { }

      /// <summary>
      /// Wraps the pointer of the current list entry as a Version. The stepping members below only
      /// forward to the base class's list helpers.
      /// </summary>
      unsafe public Version GibObjekt( ) { return Verpacke< Version >( ListeGibZeiger( ) ); }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool MoveNext( ) { return BewegeListe( ); }
      public override void Reset( ) { ListeZumAnfang( ); }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool IstBeendet( ) { return ListeIstBeendet( ); }
      public override void Weiter( ) { ListeWeiter( ); }
    }

    public partial class SchemaEnumerator
    {
      /// <summary>
      /// Unlike Enumerator, it reads the current entry as text, through ListeGibText on its own
      /// pointer.
      /// </summary>
      unsafe public string GibObjekt( ) { return Module1.ListeGibText( GibZeiger( this ) ); }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool MoveNext( ) { return BewegeListe( ); }
      public override void Reset( ) { ListeZumAnfang( ); }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool IstBeendet( ) { return ListeIstBeendet( ); }
      public override void Weiter( ) { ListeWeiter( ); }
    }
  }

  //------------------------------------------------------------------------------------------------
  // Fachmodell: Fachdatenmodell einer Version
  //------------------------------------------------------------------------------------------------
  public partial class Fachmodell
  {
    unsafe public string GibEigenschaft( eModelleigenschaft eig, Version v )
    {
      // The enum is passed as its int value. v goes through GibZeiger, not GibZeigerOderNull as
      // the optional arguments elsewhere do.
      return Module1.FachmodellGibEigenschaft( GibZeiger( this ), (int)eig, GibZeiger( v ) );
    }
  }

  //------------------------------------------------------------------------------------------------
  // FblVersion: Version einer Fachbedeutungsliste (mit Bundesland)
  //------------------------------------------------------------------------------------------------
  public partial class FblVersion
  {
    unsafe public FblVersion( int hv, int uv, string bl )
    {
      // bl is optional, and the two-argument constructor passes null for it. The string
      // constructor instead hands a whole text to FblVersionLies.
      SetzeZeiger( this, Module1.FblVersionErzeuge( hv, uv, bl ) );
    }
    public FblVersion( int hv, int uv ) : this( hv, uv, null ) { }
    unsafe public FblVersion( string str )
    {
      SetzeZeiger( this, Module1.FblVersionLies( str ) );
    }

    /// <summary>
    /// Selectors 0 and 1 pick the two numeric parts that the constructor took as hv and uv.
    /// </summary>
    unsafe public int GibHauptversion( )   { return Module1.FblVersionGib( GibZeiger( this ), 0 ); }
    unsafe public int GibUnterversion( )   { return Module1.FblVersionGib( GibZeiger( this ), 1 ); }
    unsafe public string GibBundesland( )  { return Module1.FblVersionGibBundesland( GibZeiger( this ) ); }
  }

  //------------------------------------------------------------------------------------------------
  // Fachbedeutungsliste einer FblVersion (optional aus einer Datei)
  //------------------------------------------------------------------------------------------------
  public partial class Fachbedeutungsliste
  {
    unsafe public Fachbedeutungsliste( FblVersion v, DateiEingabe freader )
    {
      // v is required and goes through GibZeiger, while freader may be null and goes through
      // GibZeigerOderNull.
      SetzeZeiger( this, Module1.FachbedeutungslisteErzeuge( GibZeiger( v ), GibZeigerOderNull( freader ) ) );
    }
  }
}
