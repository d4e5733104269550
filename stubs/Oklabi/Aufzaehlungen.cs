// Stand-in for the native OKLABI library: its enumerations. The managed wrapper casts them by value to its own
// enums of the same names, so both keep the same numbers.
namespace Oklabi
{
  public enum eKoordRefSys { Undefiniert = 0 }
  public enum eKodierung   { Standard = 0, Latin1 = 1, Utf8 = 2 }
  public enum eMeldTyp     { fehler = 0, warnung = 1, info = 2, debug = 3 }
  public enum eFortTyp     { Start = 0, Fortschritt = 1, Ende = 2 }
  public enum eAusnTyp     { Ausnahme = 0 }
  public enum eMetadaten   { Ersteller = 0, Beschreibung = 1 }
  public enum eSort        { keine = 0, Objektart = 1 }
}
