namespace GeometrieManager
{
    /// <summary>
    /// A cut point of a line with a polyline: the point and its distance s from the line's start.
    /// </summary>
    public class IntersectPointsClass
    {
        public GeoPoint p;
        public double s;

        public IntersectPointsClass(GeoPoint point, double station)
        {
            p = point;
            s = station;
        }
    }
}
