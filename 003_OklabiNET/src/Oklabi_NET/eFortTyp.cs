namespace Oklabi_NET
{
  /// <summary>
  /// Art einer Fortschrittsmeldung; gleiche Zahlen wie Oklabi.eFortTyp.
  /// </summary>
  public enum eFortTyp
  {
    Start = 0, Fortschritt = 1, Ende = 2
  }
}
