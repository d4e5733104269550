namespace OblaVo.GIS
{
    /// <summary>
    /// Numbers 0 to 16 follow the OGC well-known-binary geometry type codes; Collection = 101 is
    /// outside that standard range.
    /// </summary>
    public enum OgcGeometryType
    {
        unknown = 0,
        /// <summary>
        /// simple geometry
        /// </summary>
        Point = 1,
        LineString = 2,
        Polygon = 3,
        /// <summary>
        /// complex geometry group by above simple geometry
        /// </summary>
        MultiPoint = 4,
        MultiLineString = 5,
        MultiPolygon = 6,
        GeometryCollection = 7,
        CircularString = 8,
        CompoundCurve = 9,
        CurvePolygon = 10, // A curve polygon is like a polygon except that it may be defined by curves.
        MultiCurve = 11,
        MultiSurface = 12,
        Curve = 13,
        Surface = 14,
        PolyhedralSurface = 15,
        TIN = 16,
        Collection = 101
    }
}
