/*
 * Service classes that mostly forward to the native core through Module1: settings lookup, routing
 * messages to one of four loggers, text buffers, channels and coordinate transformation. Loggers
 * format each message as type, number and text on one line, write it character by character to
 * their output and flush it. The profile enumerator relies on the list helpers, while the
 * exporter's enumerator walks a managed ArrayList with the same first-step flag used elsewhere.
 * The transcoder works with .NET encodings rather than the core.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;

namespace Oklabi_NET
{
  //------------------------------------------------------------------------------------------------
  // Umgebung: Einstellungen und Meldungen an die Protokollanten
  //------------------------------------------------------------------------------------------------
  public partial class Umgebung
  {
    public static T GibEinstellung< T >( eEinstellung einstellung )
    {
      // The raw setting is converted with Convert.ChangeType, so a stored string 10 read as int
      // gives 10, while a value that cannot convert to T throws.
      return (T)Convert.ChangeType( Module1.GibEinstellung( (int)einstellung ), typeof( T ) );
    }

    public static void Melde( int nr, string text, eMeldTyp typ, eProtokollTyp protokoll )
    {
      // Picks the logger for the log kind; any value other than the first three goes to the
      // statistics logger.
      Protokollant p = protokoll == eProtokollTyp.meldungen ? m_Protokollant_meldungen :
                       protokoll == eProtokollTyp.status    ? m_Protokollant_status :
                       protokoll == eProtokollTyp.aufrufe   ? m_Protokollant_aufrufe :
                                                              m_Protokollant_statistiken;
      // When no logger is set for that kind, the message is dropped.
      if ( p != null )
        p.Melde( nr, text, typ );
    }
  }

  //------------------------------------------------------------------------------------------------
  // Protokollanten: schreiben je Meldung eine Zeile in ihre Ausgabe
  //------------------------------------------------------------------------------------------------
  public partial class DateiProtokollant
  {
    public DateiProtokollant( DateiAusgabe d ) : this( )
    {
      m_DateiAusgabe = d;
    }
    public override void Melde( int nr, string text, eMeldTyp typ )
    {
      // The line is the enum name of typ, then for nr 12 and text fehlt the part " 12: fehlt",
      // then a newline, each character written separately.
      foreach ( char z in typ + " " + nr + ": " + text + "\n" )
        m_DateiAusgabe.SchreibeZeichen( z );
      // Flushed after every message, so each line reaches the output as soon as it is written.
      m_DateiAusgabe.Leere( );
    }
    public override eKodierung GibKodierung( ) { return m_DateiAusgabe.GibKodierung( ); }
  }

  public partial class TextpufferProtokollant
  {
    public TextpufferProtokollant( Ausgabe d ) : this( )
    {
      m_TextpufferAusgabe = d;
    }
    public override void Melde( int nr, string text, eMeldTyp typ )
    {
      foreach ( char z in typ + " " + nr + ": " + text + "\n" )
        m_TextpufferAusgabe.SchreibeZeichen( z );
      m_TextpufferAusgabe.Leere( );
    }
    public override eKodierung GibKodierung( ) { return m_TextpufferAusgabe.GibKodierung( ); }
  }

  //------------------------------------------------------------------------------------------------
  // Textpuffer
  //------------------------------------------------------------------------------------------------
  public partial class Textpuffer
  {
    unsafe public static Textpuffer Erzeuge( string text )
    {
      Textpuffer puffer = new Textpuffer( );
      // The native buffer is created from the text first, then attached to the new wrapper.
      SetzeZeiger( puffer, Module1.TextpufferErzeuge( text ) );
      return puffer;
    }
  }

  //------------------------------------------------------------------------------------------------
  // Profil.Enumerator
  //------------------------------------------------------------------------------------------------
  public partial class Profil
  {
    public partial class Enumerator
    {
      private void dpa( ) { SetzeZeiger( this, 0L ); }

      unsafe public override object Current
      {
        // Wraps the native object at the current list position in its C# class through
        // VerpackeObjekt.
        get { return AnyType.VerpackeObjekt( ListeGibZeiger( ) ); }
      }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool MoveNext( ) { return BewegeListe( ); }
      public override void Reset( ) { ListeZumAnfang( ); }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool IstBeendet( ) { return ListeIstBeendet( ); }
      public override void Weiter( ) { ListeWeiter( ); }
    }
  }

  //------------------------------------------------------------------------------------------------
  // DBExporteur: Export eines Datenbestands; sein Enumerator laeuft ueber eine Liste
  //------------------------------------------------------------------------------------------------
  public partial class DBExporteur
  {
    public static DBExporteur Erzeuge( Datenbestand bestand, [MarshalAs( UnmanagedType.U1 )] bool bVollstaendig )
    {
      // The new exporter keeps only the data set it will export.
      DBExporteur exporteur = new DBExporteur( );
      exporteur.m_Bestand = bestand;
      return exporteur;
    }

    public partial class Enumerator
    {
      private DBExporteur m_Exporteur;
      /// <summary>
      /// The caller's list itself, not a copy, so changes made to it during enumeration are seen.
      /// </summary>
      private ArrayList   m_Liste;
      private int         m_nPos;

      public Enumerator( DBExporteur exporteur, ArrayList liste ) : this( )
      {
        m_Exporteur = exporteur;
        m_Liste     = liste;
      }
      /// <summary>
      /// Valid only after MoveNext returned true; past the end, the ArrayList indexer throws
      /// ArgumentOutOfRangeException.
      /// </summary>
      public object GibObjekt( ) { return m_Liste[m_nPos]; }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool MoveNext( )
      {
        // The first call after Reset keeps position 0; each later call moves one item forward.
        if ( m_bThis )
          m_bThis = false;
        else
          Weiter( );
        return !IstBeendet( );
      }
      public override void Reset( ) { m_nPos = 0; m_bThis = true; }
      [return: MarshalAs( UnmanagedType.U1 )]
      public override bool IstBeendet( ) { return m_Liste == null || m_nPos >= m_Liste.Count; }
      public override void Weiter( ) { m_nPos++; }
    }
  }

  //------------------------------------------------------------------------------------------------
  // Kommunikationskanal
  //------------------------------------------------------------------------------------------------
  public partial class Kommunikationskanal
  {
    unsafe public static Kommunikationskanal Erzeuge( string adresse )
    {
      Kommunikationskanal kanal = new Kommunikationskanal( );
      SetzeZeiger( kanal, Module1.KanalErzeuge( adresse ) );
      return kanal;
    }
  }

  //------------------------------------------------------------------------------------------------
  // ProjTransformierer: Transformation im C++-Kern
  //------------------------------------------------------------------------------------------------
  public partial class ProjTransformierer
  {
    [return: MarshalAs( UnmanagedType.U1 )]
    unsafe public override bool IstUnterstuetzt( eKoordRefSys refSys )
    {
      // The reference system is cast by numeric value to the core's enum, so both enums must list
      // their members in the same order.
      return Module1.TransformiererIstUnterstuetzt( (Oklabi.Transformierer *)GibZeiger( this ), (Oklabi.eKoordRefSys)refSys );
    }
    [return: MarshalAs( UnmanagedType.U1 )]
    unsafe public override bool Transformiere( Koordinate koordinate, eKoordRefSys refSys, [MarshalAs( UnmanagedType.U1 )] bool schalter )
    {
      // The coordinate goes to the core by native pointer, so the core works on the same native
      // coordinate the caller holds.
      return Module1.TransformiererTransformiere( (Oklabi.Transformierer *)GibZeiger( this ), (Oklabi.Koordinate *)GibZeiger( koordinate ), (Oklabi.eKoordRefSys)refSys, schalter );
    }
  }

  //------------------------------------------------------------------------------------------------
  // IconvTranskodierer: Umkodierung mit den Kodierungen von .NET
  //------------------------------------------------------------------------------------------------
  public partial class IconvTranskodierer
  {
    [return: MarshalAs( UnmanagedType.U1 )]
    public override bool IstUnterstuetzt( eKodierung kodierung )
    {
      // Any defined eKodierung member counts as supported, including those that Kodierung maps to
      // the system default.
      return Enum.IsDefined( typeof( eKodierung ), kodierung );
    }
    public override string Transkodiere( string text, eKodierung von, eKodierung nach )
    {
      // Only the target encoding matters: the text is encoded and decoded in it, so characters it
      // cannot hold come back replaced; for example, € through Latin1 returns as ?.
      Encoding ziel = Kodierung( nach );
      return ziel.GetString( ziel.GetBytes( text ) );
    }
    public override int Transkodiere( int wert, eKodierung von, eKodierung nach )
    {
      // Decodes the one byte in the source encoding and re-encodes it in the target. A one-byte
      // result is returned, otherwise the input: 0xE4 from Latin1 to Utf8 becomes two bytes, so
      // 0xE4 comes back unchanged.
      byte[] ziel = Kodierung( nach ).GetBytes( Kodierung( von ).GetString( new byte[] { (byte)wert } ) );
      return ziel.Length == 1 ? ziel[0] : wert;
    }
    private static Encoding Kodierung( eKodierung kodierung )
    {
      switch ( kodierung )
      {
        // Code page 28591 is ISO-8859-1.
        case eKodierung.Latin1: return Encoding.GetEncoding( 28591 );
        case eKodierung.Utf8:   return Encoding.UTF8;
        // Every other member falls back to Encoding.Default.
        default:                return Encoding.Default;
      }
    }
  }
}
