namespace solsaBex
{
    /// <summary>
    /// 3D extents; callers cast them to GeometrieManager.GeoExtents3D.
    /// </summary>
    public interface IFGeoExtents3D
    {
    }
}
