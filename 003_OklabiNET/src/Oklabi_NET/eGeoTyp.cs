namespace Oklabi_NET
{
  /// <summary>
  /// Art einer Geometrie.
  /// </summary>
  public enum eGeoTyp
  {
    Ohne = 0, Punkt = 1, Linie = 2, Kreisbogen = 3, Spline = 4, Flaeche = 5, Volumen = 6, Rechteck = 7
  }
}
