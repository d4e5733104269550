namespace solsaBex
{
    /// <summary>
    /// A 2D line; callers cast it to GeometrieManager.GeoLine.
    /// </summary>
    public interface garvotor_interface_geoLine
    {
    }
}
