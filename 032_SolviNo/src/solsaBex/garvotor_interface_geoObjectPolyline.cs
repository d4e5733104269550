namespace solsaBex
{
    /// <summary>
    /// A 2D polyline; callers cast it to GeometrieManager.GeoObjectPolyline.
    /// </summary>
    public interface garvotor_interface_geoObjectPolyline
    {
    }
}
