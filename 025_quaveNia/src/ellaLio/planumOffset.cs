/*
 * Stores the vertical drop dZ from a pavement point to a planum point, and their distance dX as
 * returned by GeoTool.PointDistance.
 */
using GeometrieManager;
using solsaBex;

namespace ellaLio
{
    public class planumOffset
    {
        public double dX;
        public double dZ;

        public planumOffset()
        {
          
        }
        public void setValue(GeoPoint3D pavementP, GeoPoint3D planumP)
        {
            dZ = (pavementP.Z - planumP.Z);
            dX = GeoTool.Get().PointDistance(pavementP, planumP);
        }
    }
}
