/*
 * Lists GML versions, with UnKnown first and therefore zero, and three part kinds.
 */
namespace CityGml
{
  public enum GmlVersions
  {
    UnKnown,
    Version1,
    Version2
  }

  public enum PartTypes
  {
    Bottom,
    Wall,
    Roof
  }
}
