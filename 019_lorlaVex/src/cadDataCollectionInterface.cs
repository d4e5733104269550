using GeometrieManager;
using lorlaZa;

namespace lorlaVex
{
  /// <summary>
  /// Schnittstelle einer CAD-Objektsammlung.
  /// </summary>
  public interface cadDataCollectionInterface
  {
    /// <summary>
    /// Hinzufügen eines cadObjektes.
    /// </summary>
    void AddObject(cadDataObjectBase cadObject);
  }
}
