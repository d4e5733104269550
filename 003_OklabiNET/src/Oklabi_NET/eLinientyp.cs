namespace Oklabi_NET
{
  /// <summary>
  /// Linientyp einer Geometrie.
  /// </summary>
  public enum eLinientyp
  {
    keine = 0
  }
}
