namespace zendaZa.garvotor_wms
{
    /// <summary>
    /// WMS is zero and the default; member order fixes the integers.
    /// </summary>
    public enum ServiceType { WMS, WFS, OSM};
}
