namespace Oklabi_NET
{
  /// <summary>
  /// Sortierung der Ausgabe; gleiche Zahlen wie Oklabi.eSort.
  /// </summary>
  public enum eSort
  {
    keine = 0, Objektart = 1
  }
}
