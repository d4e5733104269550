/*
 * Managed wrappers for the core's input and output streams. Each constructor asks Module1 for a
 * native object and attaches its pointer with SetzeZeiger. Every override then casts that pointer
 * to the core's Eingabe or Ausgabe type and forwards the call unchanged. File, HTTP and text
 * buffer inputs thus share the same native functions and differ only in how the native object was
 * created. Inputs pass true to the base constructor, outputs false.
 */
using System;
using System.Runtime.InteropServices;

namespace Oklabi_NET
{
  //------------------------------------------------------------------------------------------------
  // Eingaben: Lesen ueber den C++-Kern (Datei, Http, Textpuffer)
  //------------------------------------------------------------------------------------------------
  public partial class DateiEingabe
  {
    unsafe public DateiEingabe(string name) : base(true)
    {
      // The pointer has to be attached before any other member is used, because each one casts
      // GibZeiger(this) for its core call.
      SetzeZeiger(this, Module1.DateiEingabeErzeuge(name));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public override bool IstGueltig() { return Module1.EingabeIstGueltig((Oklabi.Eingabe*)GibZeiger(this)); }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public override bool IstBeendet() { return Module1.EingabeIstBeendet((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override void Schliesse() { Module1.EingabeSchliesse((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override void Oeffne() { Module1.EingabeOeffne((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override void ZumAnfang() { Module1.EingabeZumAnfang((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override int LiesZeichen() { return Module1.EingabeLiesZeichen((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override int GibAnzahl() { return Module1.EingabeGibAnzahl((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override string GibBeschreibung() { return Module1.EingabeGibBeschreibung((Oklabi.Eingabe*)GibZeiger(this)); }
    /// <summary>
    /// The enum is cast by numeric value to the core's eKodierung, so both must keep their members
    /// in the same order.
    /// </summary>
    unsafe public override void SetzeKodierung(eKodierung k) { Module1.EingabeSetzeKodierung((Oklabi.Eingabe*)GibZeiger(this), (Oklabi.eKodierung)k); }
  }

  public partial class HttpEingabe
  {
    unsafe public HttpEingabe() : base(true)
    {
      SetzeZeiger(this, Module1.HttpEingabeErzeuge());
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public override bool IstGueltig() { return Module1.EingabeIstGueltig((Oklabi.Eingabe*)GibZeiger(this)); }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public override bool IstBeendet() { return Module1.EingabeIstBeendet((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override void Schliesse() { Module1.EingabeSchliesse((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override void Oeffne() { Module1.EingabeOeffne((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override void ZumAnfang() { Module1.EingabeZumAnfang((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override int LiesZeichen() { return Module1.EingabeLiesZeichen((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override int GibAnzahl() { return Module1.EingabeGibAnzahl((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override string GibBeschreibung() { return Module1.EingabeGibBeschreibung((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override void SetzeKodierung(eKodierung k) { Module1.EingabeSetzeKodierung((Oklabi.Eingabe*)GibZeiger(this), (Oklabi.eKodierung)k); }
  }

  public partial class TextpufferEingabe
  {
    /// <summary>
    /// Uses the same native Eingabe functions as the file input, so behaviour differs only in the
    /// native object behind the pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public override bool IstGueltig() { return Module1.EingabeIstGueltig((Oklabi.Eingabe*)GibZeiger(this)); }
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public override bool IstBeendet() { return Module1.EingabeIstBeendet((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override void Schliesse() { Module1.EingabeSchliesse((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override void Oeffne() { Module1.EingabeOeffne((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override void ZumAnfang() { Module1.EingabeZumAnfang((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override int LiesZeichen() { return Module1.EingabeLiesZeichen((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override int GibAnzahl() { return Module1.EingabeGibAnzahl((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override string GibBeschreibung() { return Module1.EingabeGibBeschreibung((Oklabi.Eingabe*)GibZeiger(this)); }
    unsafe public override void SetzeKodierung(eKodierung k) { Module1.EingabeSetzeKodierung((Oklabi.Eingabe*)GibZeiger(this), (Oklabi.eKodierung)k); }
  }

  //------------------------------------------------------------------------------------------------
  // Ausgaben: Schreiben ueber den C++-Kern (Datei, Textpuffer)
  //------------------------------------------------------------------------------------------------
  public partial class DateiAusgabe
  {
    /// <summary>
    /// Outputs pass false to the base constructor, where inputs pass true.
    /// </summary>
    unsafe public DateiAusgabe(string name) : base(false)
    {
      SetzeZeiger(this, Module1.DateiAusgabeErzeuge(name));
    }

    unsafe public override void Oeffne() { Module1.AusgabeOeffne((Oklabi.Ausgabe*)GibZeiger(this)); }
    unsafe public override void Schliesse() { Module1.AusgabeSchliesse((Oklabi.Ausgabe*)GibZeiger(this)); }
    /// <summary>
    /// Writes one character code; the loggers call this once per character of a line.
    /// </summary>
    unsafe public override void SchreibeZeichen(int z) { Module1.AusgabeSchreibeZeichen((Oklabi.Ausgabe*)GibZeiger(this), z); }
    /// <summary>
    /// The loggers call this after every line they write.
    /// </summary>
    unsafe public override void Leere() { Module1.AusgabeLeere((Oklabi.Ausgabe*)GibZeiger(this)); }
    unsafe public override string GibBeschreibung() { return Module1.AusgabeGibBeschreibung((Oklabi.Ausgabe*)GibZeiger(this)); }
    unsafe public override void SetzeKodierung(eKodierung A_0) { Module1.AusgabeSetzeKodierung((Oklabi.Ausgabe*)GibZeiger(this), (Oklabi.eKodierung)A_0); }
    /// <summary>
    /// The core's value is cast back by number to eKodierung, so both enums must stay in step.
    /// </summary>
    unsafe public override eKodierung GibKodierung() { return (eKodierung)Module1.AusgabeGibKodierung((Oklabi.Ausgabe*)GibZeiger(this)); }
  }

  public partial class TextpufferAusgabe
  {
    unsafe public override void Oeffne() { Module1.AusgabeOeffne((Oklabi.Ausgabe*)GibZeiger(this)); }
    unsafe public override void Schliesse() { Module1.AusgabeSchliesse((Oklabi.Ausgabe*)GibZeiger(this)); }
    unsafe public override void SchreibeZeichen(int z) { Module1.AusgabeSchreibeZeichen((Oklabi.Ausgabe*)GibZeiger(this), z); }
    unsafe public override void Leere() { Module1.AusgabeLeere((Oklabi.Ausgabe*)GibZeiger(this)); }
    unsafe public override string GibBeschreibung() { return Module1.AusgabeGibBeschreibung((Oklabi.Ausgabe*)GibZeiger(this)); }
    unsafe public override void SetzeKodierung(eKodierung A_0) { Module1.AusgabeSetzeKodierung((Oklabi.Ausgabe*)GibZeiger(this), (Oklabi.eKodierung)A_0); }
    unsafe public override eKodierung GibKodierung() { return (eKodierung)Module1.AusgabeGibKodierung((Oklabi.Ausgabe*)GibZeiger(this)); }
  }
}
