/*
 * Six of the GeoJSON geometry kinds; GeometryCollection is not among them.
 */
namespace zendaZa.garvotor_GeoJSON
{
    public enum GeometryTypes
    {
        Point,
        LineString,
        Polygon,
        MultiPoint,
        MultiLineString,
        MultiPolygon
    }
}
