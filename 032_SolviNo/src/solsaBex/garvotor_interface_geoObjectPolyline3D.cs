namespace solsaBex
{
    /// <summary>
    /// A 3D polyline; callers cast it to GeometrieManager.GeoObjectPolyline3D.
    /// </summary>
    public interface garvotor_interface_geoObjectPolyline3D
    {
    }
}
