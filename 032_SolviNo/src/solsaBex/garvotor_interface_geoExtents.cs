namespace solsaBex
{
    /// <summary>
    /// 2D extents; callers cast them to GeometrieManager.GeoExtents.
    /// </summary>
    public interface garvotor_interface_geoExtents
    {
    }
}
