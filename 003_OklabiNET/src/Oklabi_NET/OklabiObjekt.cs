/*
 * Provides the shared plumbing for all wrappers: storing the native pointer, wrapping native
 * results, comparing, wrapping native exceptions and stepping through native lists. SetzeZeiger
 * keeps m_pZeiger, m_bValid and m_nID in step and calls Module1.Halte on a new pointer before
 * Module1.Loese on the old one. Verpacke and GibZeigerOderNull turn null into null in both
 * directions. The Enumerator base class turns the native list calls into the MoveNext protocol
 * with one flag, m_bThis.
 */
using System;
using System.Runtime.InteropServices;

namespace Oklabi_NET
{
  //------------------------------------------------------------------------------------------------
  // OklabiObjekt: Verwaltung des C++-Zeigers
  //------------------------------------------------------------------------------------------------
  public abstract partial class OklabiObjekt
  {
    unsafe private Oklabi.OklabiObjekt *m_pZeiger;   // C++-Objekt (null bei leerem Objekt)

    //----------------------------------------------------------------------------------------------
    // Setzt den C++-Zeiger; bFreigeben: der bisherige Zeiger wird freigegeben
    //----------------------------------------------------------------------------------------------
    unsafe public static void SetzeZeiger( OklabiObjekt obj, Oklabi.OklabiObjekt *pData, [MarshalAs( UnmanagedType.U1 )] bool bFreigeben )
    {
      // When the pointer does not change, the method returns early, so the same pointer is never
      // held twice or released.
      Oklabi.OklabiObjekt *pAlt = obj.m_pZeiger;
      if ( pAlt == pData )
        return;
      // The new pointer is held before the old one may be released.
      if ( pData != null )
        Module1.Halte( pData );
      obj.m_pZeiger = pData;
      obj.m_bValid  = pData != null;
      // An empty object gets the all-ones 64-bit id; otherwise the id comes from Module1.cxu.
      obj.m_nID     = pData != null ? Module1.cxu( pData ) : 0xFFFFFFFFFFFFFFFF;
      // The old pointer is released only when bFreigeben is set; with false, the object is
      // re-pointed without calling Loese.
      if ( pAlt != null && bFreigeben )
        Module1.Loese( pAlt );
    }
    unsafe public static void SetzeZeiger( OklabiObjekt obj, long pData )
    {
      // The integer is cast to a native pointer and passed to the two-argument form.
      SetzeZeiger( obj, (Oklabi.OklabiObjekt *)pData );
    }

    //----------------------------------------------------------------------------------------------
    // Validiert das Objekt: ein leeres Objekt liefert null oder wirft (bThrow)
    //----------------------------------------------------------------------------------------------
    unsafe protected virtual Oklabi.OklabiObjekt * Validiere( [MarshalAs( UnmanagedType.U1 )] bool bThrow, [MarshalAs( UnmanagedType.U1 )] bool bStill )
    {
      // With bThrow false, an empty object yields a null pointer instead of ObjektGeloescht.
      if ( m_pZeiger == null && bThrow )
        throw new ObjektGeloescht( );
      return m_pZeiger;
    }

    //----------------------------------------------------------------------------------------------
    // IComparable: Vergleich ueber die Objektnummer
    //----------------------------------------------------------------------------------------------
    public int CompareTo( object obj )
    {
      OklabiObjekt anderes = obj as OklabiObjekt;
      // Anything that is not an OklabiObjekt, including null, counts as smaller, so this object
      // sorts after it; for example, CompareTo("x") returns 1.
      if ( anderes == null )
        return 1;
      return GibIdentifizierer( ).CompareTo( anderes.GibIdentifizierer( ) );
    }

    //----------------------------------------------------------------------------------------------
    // Packt einen C++-Zeiger in ein neues C#-Objekt (null bleibt null)
    //----------------------------------------------------------------------------------------------
    unsafe internal static T Verpacke< T >( void *pData ) where T : OklabiObjekt, new( )
    {
      if ( pData == null )
        return null;
      // new T() creates an empty wrapper, and SetzeZeiger then attaches the pointer, so every call
      // returns a distinct C# object even for the same native pointer.
      T obj = new T( );
      SetzeZeiger( obj, (Oklabi.OklabiObjekt *)pData );
      return obj;
    }
    unsafe internal static Oklabi.OklabiObjekt * GibZeigerOderNull( OklabiObjekt obj )
    {
      // For optional arguments, a null wrapper becomes a null native pointer.
      return obj != null ? GibZeiger( obj ) : null;
    }
  }

  //------------------------------------------------------------------------------------------------
  // Ausnahme: Zeiger auf die C++-Ausnahme und Meldungstext
  //------------------------------------------------------------------------------------------------
  public partial class Ausnahme
  {
    unsafe private Oklabi.OklabiObjekt *m_pZeiger;

    unsafe public static void SetzeZeiger( Ausnahme obj, Oklabi.OklabiObjekt *pData )
    {
      // Unlike OklabiObjekt.SetzeZeiger, this stores only the pointer and the validity flag; it
      // calls neither Halte nor Loese and sets no id.
      obj.m_pZeiger = pData;
      obj.m_bValid  = pData != null;
    }

    public string GibMeldungstext( ) { return meldung; }

    unsafe public static Ausnahme GibAusnahme( Oklabi.Ausnahme *exc )
    {
      // The message text is read from the native exception first, then the native pointer is
      // attached to the new Ausnahme.
      Ausnahme obj = new Ausnahme( Module1.GibMeldungstext( exc ) );
      SetzeZeiger( obj, (Oklabi.OklabiObjekt *)exc );
      return obj;
    }
  }

  //------------------------------------------------------------------------------------------------
  // Enumerator: Iteration ueber eine C++-Liste (fuer die abgeleiteten Enumeratoren)
  //------------------------------------------------------------------------------------------------
  public abstract partial class Enumerator
  {
    // IEnumerator.MoveNext: das erste Mal steht der Enumerator schon am Anfang
    unsafe protected bool BewegeListe( )
    {
      // Right after ListeZumAnfang the list already stands on its first element, so the first
      // MoveNext only clears m_bThis. Example with two elements: Reset, then MoveNext returns true
      // for element 1, then Weiter and true for element 2, then Weiter and false. For an empty
      // list, the first MoveNext returns false.
      if ( m_bThis )
        m_bThis = false;
      else
        Weiter( );
      return !IstBeendet( );
    }
    unsafe protected void ListeZumAnfang( )
    {
      // The native cursor goes back to the start, and m_bThis marks that the next MoveNext must
      // not advance.
      Module1.ListeZumAnfang( GibZeiger( this ) );
      m_bThis = true;
    }
    unsafe protected bool ListeIstBeendet( ) { return Module1.ListeIstBeendet( GibZeiger( this ) ); }
    unsafe protected void ListeWeiter( ) { Module1.ListeWeiter( GibZeiger( this ) ); }
    /// <summary>
    /// Returns the raw native pointer of the current element; the derived GibObjekt methods wrap it
    /// with Verpacke.
    /// </summary>
    unsafe protected Oklabi.OklabiObjekt * ListeGibZeiger( ) { return Module1.ListeGibObjekt( GibZeiger( this ) ); }
  }
}
