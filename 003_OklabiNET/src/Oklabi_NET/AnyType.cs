/*
 * Values and value lists held by the native core. Creating, adding and replacing values all send
 * each C# value through NativerWert, which maps it to an eTyp code and passes on either the value
 * itself or the native pointer of an object. Reading runs the other way: GibWert gets a value from
 * Module1, and when it is an IntPtr, VerpackeObjekt wraps it in the C# class named by the native
 * object's kind. The enumerators over values and over text characters share one pattern: Reset
 * sets position 0 and a first-step flag, the first MoveNext stays on position 0, and each later
 * one advances.
 */
using System;
using System.Runtime.InteropServices;

namespace Oklabi_NET
{
  //------------------------------------------------------------------------------------------------
  // AnyType: Wert oder Werteliste eines Attributs
  //------------------------------------------------------------------------------------------------
  public partial class AnyType
  {
    //----------------------------------------------------------------------------------------------
    // Erzeugt einen AnyType aus einem Wert (ord: geordnete Liste)
    //----------------------------------------------------------------------------------------------
    unsafe public static AnyType Erzeuge( System.Object obj, [MarshalAs( UnmanagedType.U1 )] Boolean ord, [MarshalAs( UnmanagedType.U1 )] Boolean A_2 )
    {
      // An AnyType argument is copied natively, with ord passed on to the copy, rather than being
      // stored as a single value.
      AnyType any = obj as AnyType;
      if ( any != null )
        return Verpacke< AnyType >( Module1.AnyKopiere( (Oklabi.AnyType *)GibZeiger( any ), ord ) );
      eTyp typ;
      // Any other value goes through NativerWert, which throws TypUngueltig for a type it does not
      // handle.
      object wert = NativerWert( obj, out typ );
      return Verpacke< AnyType >( Module1.AnyErzeuge( (int)typ, wert, ord ) );
    }

    //----------------------------------------------------------------------------------------------
    // Typ der Werte
    //----------------------------------------------------------------------------------------------
    unsafe public eTyp GibTyp( )
    {
      return (eTyp)Module1.AnyGibTyp( (Oklabi.AnyType *)GibZeiger( this ) );
    }

    //----------------------------------------------------------------------------------------------
    // Fuegt einen Wert an / ersetzt alle Werte durch einen Wert
    //----------------------------------------------------------------------------------------------
    unsafe public void FuegeHinzu< T >( T wert )
    {
      eTyp typ;
      object nativ = NativerWert( wert, out typ );
      Module1.AnyFuegeHinzu( (Oklabi.AnyType *)GibZeiger( this ), (int)typ, nativ );
    }
    unsafe public void Setze< T >( T wert )
    {
      eTyp typ;
      object nativ = NativerWert( wert, out typ );
      Module1.AnySetze( (Oklabi.AnyType *)GibZeiger( this ), (int)typ, nativ );
    }

    //----------------------------------------------------------------------------------------------
    // Wandelt einen C#-Wert in den Wert fuer den C++-Kern (Objekte als Zeiger)
    //----------------------------------------------------------------------------------------------
    unsafe private static object NativerWert( object obj, out eTyp typ )
    {
      // Plain values go to the core boxed as they are; only their eTyp code is chosen here.
      if ( obj is Int32 )       { typ = eTyp.ganz;      return obj; }
      if ( obj is Double )      { typ = eTyp.reell;     return obj; }
      if ( obj is Single )      { typ = eTyp.reell32;   return obj; }
      if ( obj is Boolean )     { typ = eTyp.boolean;   return obj; }
      if ( obj is String )      { typ = eTyp.text;      return obj; }
      if ( obj is UInt64 )      { typ = eTyp.nilType;   return obj; }
      // Object types only choose their code here; all of them then reach the single pointer return
      // below.
      if ( obj is Datum )       typ = eTyp.datum;
      else if ( obj is Koordinate )  typ = eTyp.ortspkt;
      else if ( obj is Fachobjekt )  typ = eTyp.objekt;
      else if ( obj is Geometrie )   typ = eTyp.geometrie;
      else if ( obj is Binaerdaten ) typ = eTyp.anylist;
      else
        throw new TypUngueltig( );
      // Every object type is passed to the core as its native pointer boxed in an IntPtr.
      return (IntPtr)GibZeiger( (OklabiObjekt)obj );
    }

    //----------------------------------------------------------------------------------------------
    // Wert an der Stelle i als Typ T
    //----------------------------------------------------------------------------------------------
    unsafe internal T GibWert< T >( int i )
    {
      // The core returns plain values boxed and objects as IntPtr. T must match the stored type;
      // for example, reading a reell value as int makes the unboxing cast throw
      // InvalidCastException.
      object wert = Module1.AnyGibWert( (Oklabi.AnyType *)GibZeiger( this ), i );
      if ( wert is IntPtr )
        return (T)(object)VerpackeObjekt( (Oklabi.OklabiObjekt *)(IntPtr)wert );
      return (T)wert;
    }
    unsafe internal int GibAnzahl( )
    {
      return Module1.AnyGibAnzahl( (Oklabi.AnyType *)GibZeiger( this ) );
    }

    //----------------------------------------------------------------------------------------------
    // Packt ein C++-Objekt in die C#-Klasse seiner Art
    //----------------------------------------------------------------------------------------------
    unsafe internal static OklabiObjekt VerpackeObjekt( Oklabi.OklabiObjekt *p )
    {
      // Dispatches on the kind name the core reports; any name not listed is wrapped as the base
      // Geometrie.
      switch ( Module1.GibArt( p ) )
      {
        case "Fachobjekt":    return Verpacke< Fachobjekt    >( p );
        case "Datum":         return Verpacke< Datum         >( p );
        case "Koordinate":    return Verpacke< Koordinate    >( p );
        case "Binaerdaten":   return Verpacke< Binaerdaten   >( p );
        case "GeoPunkt":      return Verpacke< GeoPunkt      >( p );
        case "GeoLinie":      return Verpacke< GeoLinie      >( p );
        case "GeoKreisbogen": return Verpacke< GeoKreisbogen >( p );
        case "GeoSpline":     return Verpacke< GeoSpline     >( p );
        case "GeoFlaeche":    return Verpacke< GeoFlaeche    >( p );
        case "GeoVolumen":    return Verpacke< GeoVolumen    >( p );
        case "GeoRechteck":   return Verpacke< GeoRechteck   >( p );
        default:              return Verpacke< Geometrie     >( p );
      }
    }

    public partial class Enumerator
    {
      /// <summary>
      /// Index of the current value; Reset sets it to 0.
      /// </summary>
      private int m_nPos;

      public T GibObjekt< T >( )
      {
        // Valid only after MoveNext returned true, since the position is not checked here.
        return m_Any.GibWert< T >( m_nPos );
      }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override Boolean MoveNext( )
      {
        // The first MoveNext after Reset stays on position 0 so that value is read; later calls
        // advance. With 2 values, MoveNext returns true at 0, true at 1 and false at 2.
        if ( m_bThis )
          m_bThis = false;
        else
          Weiter( );
        return !IstBeendet( );
      }
      public override void Reset( )
      {
        m_nPos  = 0;
        m_bThis = true;
      }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override Boolean IstBeendet( )
      {
        // A null AnyType counts as ended, so enumeration yields nothing. The count is fetched from
        // the core on every check, so values added while iterating are included.
        return m_Any == null || m_nPos >= m_Any.GibAnzahl( );
      }
      public override void Weiter( )
      {
        m_nPos++;
      }
    }
  }

  //------------------------------------------------------------------------------------------------
  // TextEnumerator: Zeichen eines Textes (m_Obj haelt den Text)
  //------------------------------------------------------------------------------------------------
  internal partial class TextEnumerator
  {
    private int m_nPos;

    unsafe public override object Current
    {
      // Fetches the whole text from the core on each access and indexes it; a position past the
      // end throws, so read only after MoveNext returned true.
      get { return Module1.GibText( GibZeiger( m_Obj ) )[m_nPos]; }
    }
    [return: MarshalAs( UnmanagedType.U1 )]
    public override Boolean MoveNext( )
    {
      if ( m_bThis )
        m_bThis = false;
      else
        Weiter( );
      return !IstBeendet( );
    }
    public override void Reset( )
    {
      m_nPos  = 0;
      m_bThis = true;
    }
    [return: MarshalAs( UnmanagedType.U1 )]
    unsafe public override Boolean IstBeendet( )
    {
      // For the text ab, positions 0 and 1 yield a and b, and position 2 ends; a null m_Obj ends
      // at once.
      return m_Obj == null || m_nPos >= Module1.GibText( GibZeiger( m_Obj ) ).Length;
    }
    public override void Weiter( )
    {
      m_nPos++;
    }
  }
}
