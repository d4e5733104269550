namespace Oklabi_NET
{
  /// <summary>
  /// Art einer Meldung; gleiche Zahlen wie Oklabi.eMeldTyp.
  /// </summary>
  public enum eMeldTyp
  {
    fehler = 0, warnung = 1, info = 2, debug = 3
  }
}
