namespace Oklabi_NET
{
  /// <summary>
  /// Zeichenkodierung; gleiche Zahlen wie Oklabi.eKodierung.
  /// </summary>
  public enum eKodierung
  {
    Standard = 0, Latin1 = 1, Utf8 = 2
  }
}
