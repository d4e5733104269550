namespace zendaZa.garvotor_wms
{
    /// <summary>
    /// WMS is zero and the default; member order fixes the integers. Bayern and Other are named
    /// by 014 (the state map services).
    /// </summary>
    public enum ServiceType { WMS, WFS, OSM, Bayern, Other };
}
