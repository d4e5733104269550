namespace solsaBex
{
    /// <summary>
    /// A 3D polyline geometry; callers cast it to GeometrieManager.GeoObjectPolyline3D.
    /// </summary>
    public interface garvotor_interface_geometry_polyline3D
    {
    }
}
