/*
 * Represents a 2D point whose X and Y are kept in protected fields behind virtual properties. Z
 * and Radius always read 0 and ignore writes, so GeoPoint3D overrides them to add a third
 * coordinate. Serialization writes version 1, then X, then Y. Both transform methods hand the
 * point itself to the transformation object, which changes it in place. The vertex interface
 * accessors return the point itself.
 */
using System;
using valtenia.VectorGeometry;
using solsaBex;
using fennoNor;

namespace GeometrieManager
{
    public class GeoPoint : GeoObjectBase, InterfacePointBase, caldero.SerializationInterface,
        galnono.garvotor_interface_transformable, IFGeometricCurveVertex
    {
        protected double xCoord;
        protected double yCoord;

        public GeoPoint()
            : base()
        {
        }
        public GeoPoint(GeoPoint point) 
        {
            // Copies only X and Y; MarkerFlag keeps its default of 0.
            @set(point);
        }
        public GeoPoint(InterfacePointBase point)
        {
            X = point.X;
            Y = point.Y;
        }
        public GeoPoint(double xc, double yc)
        {
            X = xc;
            Y = yc;
        }
        public virtual void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddDouble(ref xCoord);
            cb.AddDouble(ref yCoord);
        }
        public override string ToString()
        {
            return garvotorFormat.format(X, 3) + " , " + garvotorFormat.format(Y, 3);
        }
        // comparison
        public bool PointEquals(GeoPoint otherPoint)
        {
            // Each axis is compared on its own with a strict tolerance of 0.001, so the test is a
            // square, not a circle; for example, X values of 1.0 and 1.0005 count as equal.
            if (Math.Abs(X - otherPoint.X) < 0.001)
            {
                if (Math.Abs(Y - otherPoint.Y) < 0.001)
                    return true;
                return false;
            }
            return false;
        }
        public virtual double X
        {
            get
            {
                return xCoord;
            }
            set
            {
                xCoord = value;
            }
        }
        public virtual double Y
        {
            get
            {
                return yCoord;
            }
            set
            {
                yCoord = value;
            }
        }
        public virtual double Z 
        {
            get { return 0; }
            // Writes are discarded, so a plain GeoPoint always reports Z as 0.
            set {}
        }
        public virtual bool Is3D
        {
            get { return false; }
        }

        public virtual double Radius
        {
            get { return 0; }
            set { }
        }
        public double DistanceTo(double xc, double yc)
        {
            // Distance is computed by the GeoTool singleton from X and Y only.
            return GeoTool.Get().CoordDistance2D(X, Y, xc, yc);
        }
        public Point ToPoint()
        {
            // The resulting Point always has Z 0, even when the object is a GeoPoint3D.
            return new Point(X,Y, 0);
        }
        public void setCoord(double xc, double yc)
        {
            X = xc;
            Y = yc;
        }
        public void getCoord(out double xc, out double yc)
        {
            xc = X;
            yc = Y;
        }
        public void set(GeoPoint other)
        {
            X = other.X;
            Y = other.Y;
        }
        public void set(InterfacePointBase other)
        {
            X = other.X;
            Y = other.Y;
        }
        public void AddOffsets(double xoffset, double yoffset)
        {
            // Writes the fields directly rather than going through the virtual X and Y properties.
            xCoord += xoffset;
            yCoord += yoffset;
        }
        public virtual GeoPoint createCopy()
        {
            // Through a GeoPoint reference this yields a 2D copy even for a GeoPoint3D, because
            // GeoPoint3D.createCopy hides this method rather than overriding it.
            GeoPoint gc = new GeoPoint();
            gc.set(this);
            return gc;
        }
        public double get_Rechts()
        {
            return X;
        }
        public double get_Hoch()
        {
            return Y;
        }
        public virtual bool is3D()
        { 
            return false; 
        }

        public virtual bool hasZ()
        { 
            return false; 
        }
        public virtual void Swap(GeoPoint other)
        {
            // Exchanges only X and Y; for 3D points, Swap3D also exchanges Z.
            double px = this.X;
            double py = this.Y;
            this.X = other.X;
            this.Y = other.Y;
            other.X = px;
            other.Y = py;
        }

        public virtual void Transform(galnono.transformationDefinitionBase transform)
        {
            // Both Transform and TransformProject pass the point itself to transform.Transform,
            // which changes it in place.
            transform.Transform(this);
        }
        public virtual void TransformProject(galnono.transformationDefinitionBase transform)
        {
            transform.Transform(this);
        }

        public virtual IFGeometricCurveVertex IFGetCurveVertexData()
        {
            return this;
        }

        #region IF Geometrie
        public virtual solsaBex.IFGeometricVertex IFGetVertexData()
        {
            return this;
        }
        #endregion IF Geometrie

    }
}
