
/*
 * Wraps a 3D polyline as an area, closing it and computing its 2D gravity point on construction,
 * and exposes an inner offset of 0.01 of its 2D projection.
 */
namespace GeometrieManager
{
    public class innerArea
    {
        public GeoObjectPolyline3D pl;
        public innerArea(GeoObjectPolyline3D plNew)
        {
            
            pl = plNew;
            var test1 = pl.Close();
            var test2 = pl.Create2DPolyline().CalculateGravityPoint(ref GravityPoint);
        }
        public GeoObjectPolyline innerParallel
        {
            get
            {
                return pl.Create2DPolyline().CreateInnerParallel(0.01);
            }
            
        }

        public GeoPoint GravityPoint= new GeoPoint();

    }
}
