/*
 * Wraps the native object model: object types (Objektart) of a Version, filter sets of them,
 * attributes, domain objects (Fachobjekt) and the Datenbestand that holds them. Every method
 * passes its wrapper's native pointer to a Module1 function and wraps native results with
 * Verpacke, so a null native result becomes null and each result is a new C# wrapper. The nested
 * enumerators get a native list from Module1 in their constructor and step through it with the
 * shared list helpers of the Enumerator base class. Optional arguments such as filters go through
 * GibZeigerOderNull, while required ones go through GibZeiger.
 */
using System;
using System.Runtime.InteropServices;

namespace Oklabi_NET
{
  //------------------------------------------------------------------------------------------------
  // Objektart: Art eines Fachobjekts in einer Version
  //------------------------------------------------------------------------------------------------
  public partial class Objektart
  {
    /// <summary>
    /// Looks up an object type by name in the given version; a null native result, for example for
    /// an unknown name, is returned as null.
    /// </summary>
    unsafe public static Objektart Gib( string name, Version v )
    {
      return Verpacke< Objektart >( Module1.ObjektartGib( name, GibZeiger( v ) ) );
    }

    unsafe public string GibName( )
    {
      return Module1.ObjektartGibName( GibZeiger( this ) );
    }

    [return: MarshalAs( UnmanagedType.U1 )]
    unsafe public bool HatGeometrie( eGeoTyp eg, [MarshalAs( UnmanagedType.U1 )] bool bGenau )
    {
      // The geometry type is sent as its int enum value, and the flag bGenau is passed through as
      // one byte.
      return Module1.ObjektartHatGeometrie( GibZeiger( this ), (int)eg, bGenau );
    }

    public partial class Enumerator
    {
      /// <summary>
      /// Keeps the Version in a field while the native list created from it is walked.
      /// </summary>
      unsafe public Enumerator( Version v )
      {
        m_Version = v;
        SetzeZeiger( this, Module1.ObjektartListe( GibZeiger( v ) ) );
      }

      /// <summary>
      /// Wraps the list's current element in a new Objektart on each call, so calling it twice
      /// gives two distinct wrapper objects.
      /// </summary>
      unsafe public Objektart GibObjekt( ) { return Verpacke< Objektart >( ListeGibZeiger( ) ); }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool MoveNext( ) { return BewegeListe( ); }
      public override void Reset( ) { ListeZumAnfang( ); }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool IstBeendet( ) { return ListeIstBeendet( ); }
      public override void Weiter( ) { ListeWeiter( ); }
    }
  }

  //------------------------------------------------------------------------------------------------
  // Objektartfilter: Menge von Objektarten
  //------------------------------------------------------------------------------------------------
  public partial class Objektartfilter
  {
    unsafe public Objektartfilter( )
    {
      // Each filter owns a new native filter object, which starts with no object types added here.
      SetzeZeiger( this, Module1.FilterErzeuge( ) );
    }

    unsafe public void FuegeHinzu( Objektart art )
    {
      // Adds the type's native pointer to the native set; GibZeiger is used, not
      // GibZeigerOderNull, so the type argument is required.
      Module1.FilterFuegeHinzu( GibZeiger( this ), GibZeiger( art ) );
    }
  }

  //------------------------------------------------------------------------------------------------
  // Eigenschaft: Attribut einer Objektart
  //------------------------------------------------------------------------------------------------
  public partial class Eigenschaft
  {
    public partial class Enumerator
    {
      /// <summary>
      /// The attribute enumerator follows the same list protocol as the one for Objektart, and only
      /// the wrapped type differs.
      /// </summary>
      unsafe public Eigenschaft GibObjekt( ) { return Verpacke< Eigenschaft >( ListeGibZeiger( ) ); }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool MoveNext( ) { return BewegeListe( ); }
      public override void Reset( ) { ListeZumAnfang( ); }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool IstBeendet( ) { return ListeIstBeendet( ); }
      public override void Weiter( ) { ListeWeiter( ); }
    }
  }

  //------------------------------------------------------------------------------------------------
  // Fachobjekt: Objekt mit benannten Attributen (je ein AnyType)
  //------------------------------------------------------------------------------------------------
  public partial class Fachobjekt
  {
    unsafe public static Fachobjekt Erzeuge( Objektart art )
    {
      // A null object type is allowed here and is passed as a null pointer.
      return Verpacke< Fachobjekt >( Module1.FachobjektErzeuge( GibZeigerOderNull( art ) ) );
    }

    unsafe public Objektart GibObjektart( )
    {
      return Verpacke< Objektart >( Module1.FachobjektGibObjektart( GibZeiger( this ) ) );
    }

    //----------------------------------------------------------------------------------------------
    // Namen der Attribute (bAlle: auch die ohne Wert)
    //----------------------------------------------------------------------------------------------
    unsafe public System.Collections.ArrayList GibEigenschaften( [MarshalAs( UnmanagedType.U1 )] bool bAlle )
    {
      // The native name collection is copied into a new ArrayList; with bAlle false only
      // attributes that have a value are listed.
      return new System.Collections.ArrayList( Module1.FachobjektGibEigenschaften( GibZeiger( this ), bAlle ) );
    }

    //----------------------------------------------------------------------------------------------
    // Wert eines Attributs (null, wenn es keinen hat)
    //----------------------------------------------------------------------------------------------
    unsafe public AnyType Gib( string name )
    {
      return Verpacke< AnyType >( Module1.FachobjektGib( GibZeiger( this ), name ) );
    }

    //----------------------------------------------------------------------------------------------
    // Setze ersetzt den Wert eines Attributs, FuegeHinzu haengt die Werte an die vorhandenen an
    //----------------------------------------------------------------------------------------------
    unsafe public void Setze( string name, AnyType wert )
    {
      // Setze and FuegeHinzu call the same native function and differ only in the last flag: false
      // replaces, true appends.
      Module1.FachobjektSetze( GibZeiger( this ), name, GibZeiger( wert ), false );
    }
    unsafe public void FuegeHinzu( string name, AnyType wert )
    {
      Module1.FachobjektSetze( GibZeiger( this ), name, GibZeiger( wert ), true );
    }
  }

  //------------------------------------------------------------------------------------------------
  // Datenbestand: Fachobjekte einer Version
  //------------------------------------------------------------------------------------------------
  public partial class Datenbestand
  {
    unsafe public Datenbestand( Version vsn )
    {
      // Creates a new native Datenbestand for the given version through BestandErzeuge.
      SetzeZeiger( this, Module1.BestandErzeuge( GibZeiger( vsn ) ) );
    }

    unsafe public static Datenbestand GibStandardbestand( Version vsn )
    {
      // Returns a wrapper for the native standard Datenbestand of the version, which is a new
      // wrapper object on each call.
      return Verpacke< Datenbestand >( Module1.BestandGibStandard( GibZeiger( vsn ) ) );
    }

    [return: MarshalAs( UnmanagedType.U1 )]
    unsafe public bool GibRelationsLoeschung( )
    {
      // Getter and setter share one native function: the getter passes null where the setter
      // passes the new flag, and returns that function's result.
      return Module1.BestandRelationsLoeschung( GibZeiger( this ), null );
    }
    unsafe public void SetzeRelationsLoeschung( [MarshalAs( UnmanagedType.U1 )] bool an )
    {
      Module1.BestandRelationsLoeschung( GibZeiger( this ), an );
    }

    unsafe public Fachobjekt FuegeHinzu( Objektart art )
    {
      // Creates a new domain object of the given type inside the native Datenbestand and returns a
      // wrapper for it.
      return Verpacke< Fachobjekt >( Module1.BestandFuegeHinzu( GibZeiger( this ), GibZeiger( art ) ) );
    }

    //----------------------------------------------------------------------------------------------
    // Vernichtet alle Fachobjekte des Bestands; der Bestand selbst bleibt
    //----------------------------------------------------------------------------------------------
    unsafe public void Vernichte( )
    {
      Module1.BestandVernichte( GibZeiger( this ) );
    }

    unsafe public void SetzeFbl( Fachbedeutungsliste fbl )
    {
      // The word list is required and is passed by its native pointer via GibZeiger.
      Module1.BestandSetzeFbl( GibZeiger( this ), GibZeiger( fbl ) );
    }
    unsafe public FblVersion GibFblVersion( )
    {
      return Verpacke< FblVersion >( Module1.BestandGibFblVersion( GibZeiger( this ) ) );
    }
    unsafe public Version GibVersion( )
    {
      return Verpacke< Version >( Module1.BestandGibVersion( GibZeiger( this ) ) );
    }

    public partial class Enumerator
    {
      unsafe public Enumerator( Datenbestand bestand, Objektartfilter filt )
      {
        m_Bestand = bestand;
        m_Filter  = filt;
        // A null filter is passed as a null pointer; the Datenbestand and the filter are kept in
        // fields while the native list is walked.
        SetzeZeiger( this, Module1.BestandListe( GibZeiger( bestand ), GibZeigerOderNull( filt ) ) );
      }

      unsafe public Fachobjekt GibObjekt( ) { return Verpacke< Fachobjekt >( ListeGibZeiger( ) ); }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool MoveNext( ) { return BewegeListe( ); }
      public override void Reset( ) { ListeZumAnfang( ); }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool IstBeendet( ) { return ListeIstBeendet( ); }
      public override void Weiter( ) { ListeWeiter( ); }
    }
  }
}
