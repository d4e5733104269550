namespace Oklabi_NET
{
  /// <summary>
  /// Lage- und Hoehenbezugssystem; gleiche Zahlen wie Oklabi.eKoordRefSys.
  /// </summary>
  public enum eKoordRefSys
  {
    Undefiniert = 0
  }
}
