namespace Oklabi_NET
{
  /// <summary>
  /// Metadaten einer Ausgabe; gleiche Zahlen wie Oklabi.eMetadaten.
  /// </summary>
  public enum eMetadaten
  {
    Ersteller = 0, Beschreibung = 1
  }
}
