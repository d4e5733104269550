using System.ComponentModel;
using galnono;

namespace WelvaNix
{
  /// <summary>
  /// BRZStatus-Enumartion
  /// </summary>
  public enum BRZStatus
  {
    /// <summary>
    /// none
    /// </summary>
    None,
    /// <summary>
    /// sagt aus,
    /// datenbasis für bravas1 und bravas2 existieren noch nicht
    /// </summary>
    BRZSingleDB,
    /// <summary>
    /// sagt aus,
    /// datenansis für bravas3 existiert noch nicht
    /// bzw das notwendige koordinatensystem von einmal auf
    /// vielfach umgestellt werden muss
    /// </summary>
    BRZMultiDB,
    /// <summary>
    /// sagt aus, dass sowohl die datenbasis für bravas1 und 2 als auch 3 noch nicht existiert
    /// </summary>
    BRZSingleAndMultiDB
  }
  
  /// <summary>
  /// verfügbare koordinatensysteme 
  /// das benutzte koordinatensystem muss eines dieser system sein
  /// </summary>
  [TypeConverter(typeof(fennoNor.SelroRo))]
  public enum coordSystem
  {
    /// <summary>
    /// wenn umrechnung fehlgeschlagen ist
    /// </summary>
    [Description("Keine Zuweisung")]
    NotAssigned,
    /// <summary>
    /// Gauß-Krüger-Koordinatensystem
    /// </summary>
    [Description("Gauß-Krüger-System")]
    Gauss_Kruger_System,
    /// <summary>
    /// UTM-Koordinatensystem
    /// </summary>
    [Description("UTM-System")]
    UTM_System,
    /// <summary>
    ///Lokales Koordinatensystem
    /// </summary>
    [Description("Lokales System")]
    Lokales_System,
    /// <summary>
    /// Gauß-Krüger- und UTM-System (Kartenansicht zeigt beide)
    /// </summary>
    [Description("Gauß-Krüger- und UTM-System")]
    BOTH,
    /// <summary>
    /// geographisches WGS84-System (Länge/Breite)
    /// </summary>
    [Description("WGS84")]
    WGS84
  }
}
