/*
 * Wraps native OKLABI dates, coordinates and geometries. Each constructor asks Module1 for a
 * native object and binds its pointer to the managed wrapper with SetzeZeiger, and each getter
 * passes that pointer back through GibZeiger together with a field index. The typed geometry
 * factories first create an empty native geometry of one eGeoTyp, then append coordinates,
 * sub-geometries or the points of an AnyType through FuegeHinzu. GeometrieEnumerator walks a
 * geometry's components through a native list and hands each one out through
 * AnyType.VerpackeObjekt.
 */
using System;
using System.Runtime.InteropServices;

namespace Oklabi_NET
{
  //------------------------------------------------------------------------------------------------
  // Datum
  //------------------------------------------------------------------------------------------------
  public partial class Datum
  {
    /// <summary>
    /// Arguments run year, month, day, hour, minute, second, millisecond, and the getters below
    /// read them back by the indexes 0 to 6 in that same order.
    /// </summary>
    unsafe public Datum( System.Int32 j, System.Int32 m, System.Int32 t, System.Int32 h, System.Int32 mi, System.Int32 s, System.Int32 ms )
    {
      SetzeZeiger( this, Module1.DatumErzeuge( j, m, t, h, mi, s, ms ) );
    }
    /// <summary>
    /// The date-only overload zeroes the time fields, so the values j, m, t are forwarded as j, m,
    /// t, 0, 0, 0, 0.
    /// </summary>
    public Datum( System.Int32 j, System.Int32 m, System.Int32 t ) : this( j, m, t, 0, 0, 0, 0 ) { }

    unsafe public int Jahr( )  { return Module1.DatumGib( GibZeiger( this ), 0 ); }
    unsafe public int Monat( ) { return Module1.DatumGib( GibZeiger( this ), 1 ); }
    unsafe public int Tag( )   { return Module1.DatumGib( GibZeiger( this ), 2 ); }
    unsafe public int Stunde( )       { return Module1.DatumGib( GibZeiger( this ), 3 ); }
    unsafe public int Minute( )       { return Module1.DatumGib( GibZeiger( this ), 4 ); }
    unsafe public int Sekunde( )      { return Module1.DatumGib( GibZeiger( this ), 5 ); }
    unsafe public int Millisekunde( ) { return Module1.DatumGib( GibZeiger( this ), 6 ); }
  }

  //------------------------------------------------------------------------------------------------
  // Koordinate
  //------------------------------------------------------------------------------------------------
  public partial class Koordinate
  {
    unsafe public Koordinate( System.Double nx, System.Double ny, System.Single nz, eKoordRefSys kRefSys, eKoordRefSys hRefSys )
    {
      // Both reference systems are cast straight from the managed enum to the native enum, so the
      // two enums must keep the same numeric values.
      SetzeZeiger( this, Module1.KoordinateErzeuge( nx, ny, nz, (Oklabi.eKoordRefSys)kRefSys, (Oklabi.eKoordRefSys)hRefSys ) );
    }

    /// <summary>
    /// X, Y and Z use the same native getter with the indexes 0, 1 and 2.
    /// </summary>
    unsafe public System.Double X( ) { return Module1.KoordinateGib( GibZeiger( this ), 0 ); }
    unsafe public System.Double Y( ) { return Module1.KoordinateGib( GibZeiger( this ), 1 ); }
    /// <summary>
    /// Z comes back through the same getter as X and Y and is narrowed to Single, which matches the
    /// Single the constructor takes.
    /// </summary>
    unsafe public System.Single Z( ) { return (System.Single)Module1.KoordinateGib( GibZeiger( this ), 2 ); }
  }

  //------------------------------------------------------------------------------------------------
  // Geometrie: Komponenten (Koordinaten oder Teilgeometrien)
  //------------------------------------------------------------------------------------------------
  public partial class Geometrie
  {
    unsafe public Geometrie( eGeoTyp A_0, eKoordRefSys A_1, eKoordRefSys A_2, string A_3, eLinientyp A_4 )
    {
      // The geometry type and the line type are passed to the native side as plain ints.
      SetzeZeiger( this, Module1.GeometrieErzeuge( (int)A_0, (Oklabi.eKoordRefSys)A_1, (Oklabi.eKoordRefSys)A_2, A_3, (int)A_4 ) );
    }

    unsafe public eGeoTyp GibTyp( )
    {
      return (eGeoTyp)Module1.GeometrieGibTyp( GibZeiger( this ) );
    }

    //----------------------------------------------------------------------------------------------
    // Anzahl der Komponenten (bRekursiv: auch die der Teilgeometrien)
    //----------------------------------------------------------------------------------------------
    unsafe public int GibAnzahlKomponenten( [MarshalAs( UnmanagedType.U1 )] bool bRekursiv )
    {
      // When bRekursiv is true, the count also includes the components of sub-geometries. The flag
      // is marshalled as a single byte.
      return Module1.GeometrieGibAnzahl( GibZeiger( this ), bRekursiv );
    }

    //----------------------------------------------------------------------------------------------
    // Fuegt eine Komponente an: Geometrie, Koordinate oder die Geometrien eines AnyType
    //----------------------------------------------------------------------------------------------
    unsafe public void FuegeHinzu( Geometrie geo )
    {
      // All three overloads pass only the component's native pointer to the same native call.
      Module1.GeometrieFuegeHinzu( GibZeiger( this ), GibZeiger( geo ) );
    }
    unsafe public void FuegeHinzu( Koordinate koord )
    {
      Module1.GeometrieFuegeHinzu( GibZeiger( this ), GibZeiger( koord ) );
    }
    unsafe public void FuegeHinzu( AnyType any )
    {
      Module1.GeometrieFuegeHinzu( GibZeiger( this ), GibZeiger( any ) );
    }
  }

  public partial class GeoPunkt
  {
    public static GeoPunkt Erzeuge( Koordinate koord )
    {
      // A point is an empty point geometry with exactly one coordinate appended.
      GeoPunkt geo = Erzeuge< GeoPunkt >( eGeoTyp.Punkt );
      geo.FuegeHinzu( koord );
      return geo;
    }
  }

  public partial class GeoLinie
  {
    public static GeoLinie Erzeuge( ) { return Erzeuge< GeoLinie >( eGeoTyp.Linie ); }
  }

  public partial class GeoKreisbogen
  {
    //----------------------------------------------------------------------------------------------
    // Kreisbogen aus den Punkten eines AnyType (Anfang, Mitte, Ende)
    //----------------------------------------------------------------------------------------------
    public static GeoKreisbogen Erzeuge( AnyType punkte )
    {
      // The AnyType is appended as a whole, which adds its points in order: start, middle and end.
      GeoKreisbogen geo = Erzeuge< GeoKreisbogen >( eGeoTyp.Kreisbogen );
      geo.FuegeHinzu( punkte );
      return geo;
    }
  }

  public partial class GeoFlaeche
  {
    //----------------------------------------------------------------------------------------------
    // Flaeche mit ihrem Aussenrand; Loecher kommen mit FuegeHinzu dazu
    //----------------------------------------------------------------------------------------------
    public static GeoFlaeche Erzeuge( GeoLinie rand )
    {
      // The boundary line becomes the first component, and holes are appended afterwards with
      // FuegeHinzu.
      GeoFlaeche geo = Erzeuge< GeoFlaeche >( eGeoTyp.Flaeche );
      geo.FuegeHinzu( rand );
      return geo;
    }
  }

  public partial class Geometrie
  {
    unsafe protected static T Erzeuge< T >( eGeoTyp typ ) where T : Geometrie, new( )
    {
      T geo = new T( );
      // new T() runs the wrapper's parameterless constructor first, and the wrapper is then bound
      // to a native geometry with undefined reference systems, a null string and no line type.
      // Every typed factory above goes through this method.
      SetzeZeiger( geo, Module1.GeometrieErzeuge( (int)typ, Oklabi.eKoordRefSys.Undefiniert, Oklabi.eKoordRefSys.Undefiniert, null, (int)eLinientyp.keine ) );
      return geo;
    }
  }

  //------------------------------------------------------------------------------------------------
  // GeometrieEnumerator: Komponenten einer Geometrie
  //------------------------------------------------------------------------------------------------
  internal partial class GeometrieEnumerator
  {
    /// <summary>
    /// Holding the geometry keeps it reachable for as long as the enumerator, whose native list was
    /// created from that geometry's pointer.
    /// </summary>
    private Geometrie m_Geometrie;

    unsafe public GeometrieEnumerator( Geometrie geo )
    {
      m_Geometrie = geo;
      SetzeZeiger( this, Module1.GeometrieListe( GibZeiger( geo ) ) );
    }
    unsafe public override object Current
    {
      // The native pointer of the current list entry is wrapped through AnyType.VerpackeObjekt, so
      // callers receive a managed object instead of a pointer.
      get { return AnyType.VerpackeObjekt( ListeGibZeiger( ) ); }
    }
    [return: MarshalAs( UnmanagedType.U1 )]
    public override bool MoveNext( ) { return BewegeListe( ); }
    /// <summary>
    /// Reset and Weiter map one to one onto the native list calls, in the same way as MoveNext and
    /// IstBeendet.
    /// </summary>
    public override void Reset( ) { ListeZumAnfang( ); }
    [return: MarshalAs( UnmanagedType.U1 )]
    public override bool IstBeendet( ) { return ListeIstBeendet( ); }
    public override void Weiter( ) { ListeWeiter( ); }
  }
}
