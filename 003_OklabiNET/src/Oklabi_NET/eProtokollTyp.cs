namespace Oklabi_NET
{
  /// <summary>
  /// Protokolle der Umgebung (je ein Protokollant).
  /// </summary>
  public enum eProtokollTyp
  {
    meldungen = 0, status = 1, aufrufe = 2, statistiken = 3
  }
}
