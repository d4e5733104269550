/*
 * Reports an object's extents as a GeoExtents.
 */
namespace solsaBex
{
    public interface IGeoExtentable
    {
        GeometrieManager.GeoExtents GetExtents();
    }
}
