/*
 * Holds a 3D translation vector, serialized as version 1 followed by dX, dY and dZ. It shifts a
 * GeoPoint3D in place by that vector, or subtracts it again to move the point back.
 */
using caldero;
using GeometrieManager;

namespace GeometrieManager 
{
    public class GeoOffset : caldero.SerializationInterface
    {
        public double dX;
        public double dY;
        public double dZ;

        public GeoOffset()
        {
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // These three calls fix the stored order X, Y, Z after the version, so reordering them
            // changes the serialized layout.
            cb.AddDouble(ref dX);
            cb.AddDouble(ref dY);
            cb.AddDouble(ref dZ);
        }

        public void movePoint(GeoPoint3D pointToMove)
        {
            pointToMove.X += this.dX;
            pointToMove.Y += this.dY;
            pointToMove.Z += this.dZ;
        }
        public void movePointBack(GeoPoint3D pointToMove)
        {
            // Subtracting the same offsets undoes movePoint, apart from floating-point rounding.
            pointToMove.X -= this.dX;
            pointToMove.Y -= this.dY;
            pointToMove.Z -= this.dZ;
        }
    }
}
