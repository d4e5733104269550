/*
 * Stores a cut edge as two 3D points whose coordinates are copied from the start and end points
 * passed in.
 */
namespace bridaVik.DataStructures
{
    public class dgmCutEdge
    {
        public GeometrieManager.GeoPoint3D StartPoint = new();
        public GeometrieManager.GeoPoint3D EndPoint = new();

        public dgmCutEdge(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe)
        {
            StartPoint.setCoord(pa.X, pa.Y, pa.Z);
            EndPoint.setCoord(pe.X, pe.Y, pe.Z);
        }
    }
}
