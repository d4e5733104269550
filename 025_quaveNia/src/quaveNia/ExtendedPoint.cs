/*
 * Two plain data holders: ExtendedPoint ties a point name to a horizon's integer KZ and name with
 * a check flag, and ExtendedHorizon keeps KZ and Name as strings.
 */
namespace quaveNia
{
  public class ExtendedPoint
  {
    public ExtendedPoint(string pointName, int horizonKZ, string pointHorizonName)
    {
      PointName = pointName;
      HorizontKZ = horizonKZ;
      PointHorizonName = pointHorizonName;
    }

    /// <summary>
    /// The constructor leaves this unset, so it starts false.
    /// </summary>
    public bool CheckState { get; set; }
    public string PointName { get; set; }
    public int HorizontKZ { get; set; }
    public string PointHorizonName { get; set; }
  }

  public class ExtendedHorizon
  {
    public ExtendedHorizon(string KZ, string Name)
    {
      // The parameters share the property names, so this. is needed to assign the properties.
      this.KZ = KZ;
      this.Name = Name;
    }

    public string KZ { get; set; }
    public string Name { get; set; }
  }
}
