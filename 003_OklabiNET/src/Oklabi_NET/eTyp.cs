namespace Oklabi_NET
{
  /// <summary>
  /// Typ eines Wertes in AnyType.
  /// </summary>
  public enum eTyp
  {
    ganz = 0, reell = 1, reell32 = 2, boolean = 3, datum = 4, ortspkt = 5, text = 6, objekt = 7, geometrie = 8, anylist = 9, nilType = 10
  }
}
