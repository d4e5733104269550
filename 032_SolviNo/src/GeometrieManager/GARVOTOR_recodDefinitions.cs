namespace GeometrieManager
{
  /// <summary>
  /// Drehsinn, in dem eine Polylinie aufgebaut wurde
  /// </summary>
  public enum GeoObjectPolylineConstructionRotation
  {
    /// <summary>
    /// NotDefined is the default value, so a new or zeroed variable holds it until the direction is
    /// known.
    /// </summary>
    NotDefined,
    Clockwise,
    CounterClockwise
  }

  /// <summary>
  /// Lagebeziehung zweier Flächen zueinander
  /// </summary>
  public enum areaRelation
  {
    oneInside,
    twoInside,
    cut,
    specialCut,
    cutWithoutPoints,
    no,
    isNeighboring,
    oneOutSide,
    twoOutSide,
    twoIdentical,
    oneToTwoBoundary,
    twoToOneBoundary,
    notClosedError,
    /// <summary>
    /// The last two values report failure, not a real relation between the areas.
    /// </summary>
    dataError
  }
}
