namespace Oklabi_NET
{
  /// <summary>
  /// Einstellungen der Umgebung.
  /// </summary>
  public enum eEinstellung
  {
    pSrsInitialisieren = 0, pAnzahlThreads = 1
  }
}
