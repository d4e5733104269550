namespace Oklabi_NET
{
  /// <summary>
  /// Eigenschaften eines Fachdatenmodells.
  /// </summary>
  public enum eModelleigenschaft
  {
    XMLSCHEMA = 0, XSDDIR = 1
  }
}
