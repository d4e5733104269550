/*
 * Extends GeoPoint with a Z coordinate that is stored in its own field and exposed through the
 * overridden Z property. Is3D and is3D report true, and hasZ is true only for a nonzero Z.
 * Serialization writes a version, then Z, then delegates to the base, which writes its own
 * version, X and Y. Comparisons test each axis separately against a tolerance of 0.0001 or one
 * given by the caller. The + and - operators build a new point from two existing ones.
 */
using System;
using solsaBex;

namespace GeometrieManager
{
    public class GeoPoint3D : GeoPoint
    {
        private double zCoord;

        public GeoPoint3D()
            : base()
        {
        }
        public GeoPoint3D(InterfacePointBase point)
        {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }
        public GeoPoint3D(GeoPoint3D other)
        {
            X = other.X;
            Y = other.Y;
            Z = other.Z;
        }
        public GeoPoint3D(InterfacePointBase other, double zc)
        {
            X = other.X;
            Y = other.Y;
            Z = zc;
        }
        public GeoPoint3D(GeoPoint3D other, double zc)
        {
            X = other.X;
            Y = other.Y;
            Z = zc;
        }
        public GeoPoint3D(double xc, double yc, double zc)
        {
            X = xc;
            Y = yc;
            Z = zc;
        }

        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Z is written before the base's version and X, Y; this order is the stored layout and
            // must stay fixed.
            cb.AddDouble(ref zCoord);
            base.DefineSerializationData(cb);
        }

        public override double Z
        {
            get
            {
                return zCoord;
            }
            set
            {
                zCoord = value;
            }
        }
        public override bool Is3D
        {
            get
            {
                return true;
            }
        }


        public override double Radius
        {
            // Only the getter is overridden, so writes fall through to GeoPoint's setter, which
            // ignores them.
            get { return 0; }
        }
        
        public override void Transform(galnono.transformationDefinitionBase transform)
        {
            // Repeated here so that the call is resolved with this typed as GeoPoint3D, which
            // selects a GeoPoint3D overload if the transformation defines one.
            transform.Transform(this);
        }

        public override void TransformProject(galnono.transformationDefinitionBase transform)
        {
            transform.Transform(this);
        }

        public void setCoord(double xc, double yc, double zc)
        {
            X = xc;
            Y = yc;
            Z = zc;
        }
        public void setCoordWithExtentsMinAdd(double xc, double yc, double zc, GeoExtents3D ext)
        {
            // Each coordinate is offset by the extents' minimum corner; for example, xc 2 with a
            // MinPoint.X of 100 gives X = 102.
            X = xc + ext.MinPoint.X;
            Y = yc + ext.MinPoint.Y;
            Z = zc + ext.MinPoint.Z;
        }
        public void getCoord(out double xc, out double yc, out double zc)
        {
            xc = X;
            yc = Y;
            zc = Z;
        }
        public void set(GeoPoint3D other)
        {
            X = other.X;
            Y = other.Y;
            Z = other.Z;
        }
        public void set3D(InterfacePointBase other)
        {
            X = other.X;
            Y = other.Y;
            Z = other.Z;
        }
        public void AddOffsets(double xoffset, double yoffset, double zoffset)
        {
            // Updates all three fields directly, bypassing the property setters.
            xCoord += xoffset;
            yCoord += yoffset;
            zCoord += zoffset;
        }
        public virtual GeoPoint3D createCopy()
        {
            GeoPoint3D gc = new GeoPoint3D();
            // MarkerFlag is not copied, so the copy starts with 0.
            this.CopyTo(gc);       //GeoPoint kennt aber nicht die z-Koordinate, daher Kopie "von Hand"  
            return gc;
        }
        protected void CopyTo(GeoPoint3D point)
        {
            // set(this) resolves to the GeoPoint3D overload declared here, so Z is copied along
            // with X and Y.
            point.set(this);
        }
        //
        // Summary:
        //     Returns a string that represents the current object.
        //
        // Returns:
        //     A string that represents the current object.
        public override string ToString()
        {
            // Unlike the base class, each coordinate uses its plain ToString, so the number format
            // follows the current culture.
            return "<"
                + this.X.ToString()
                + ","
                + this.Y.ToString()
                + ","
                + this.Z.ToString();
        }

        // comparison
        public override bool is3D()
        {
            return true;
        }
        public override bool hasZ()
        {
            bool result = false;
            // Any nonzero Z counts, even 1e-12; only an exact 0 gives false.
            if (Z != 0)
            {
                result = true;
            }
            return result;
        }
        public void Swap3D(GeoPoint3D other)
        {
            double px = this.X;
            double py = this.Y;
            double pz = this.Z;
            this.X = other.X;
            this.Y = other.Y;
            this.Z = other.Z;
            other.X = px;
            other.Y = py;
            other.Z = pz;
        }
        /// <summary>
        /// Ignores Z and uses a tolerance of 0.0001 per axis, ten times tighter than
        /// GeoPoint.PointEquals.
        /// </summary>
        public bool Equals2D(InterfacePointBase other)
        {
            bool result = false;
            double tol = 0.0001;
            if (Math.Abs(X - other.X) < tol)
            {
                if (Math.Abs(Y - other.Y) < tol)
                {
                    result = true;
                }
            }
            return result;
        }
        /// <summary>
        /// A tolerance of 0 or less always gives false, because Math.Abs can never be strictly
        /// below it.
        /// </summary>
        public bool Equals2D(InterfacePointBase other, double tol)
        {
            bool result = false;
            if (Math.Abs(X - other.X) < tol)
            {
                if (Math.Abs(Y - other.Y) < tol)
                {
                    result = true;
                }
            }
            return result;
        }
        /// <summary>
        /// Applies the same per-axis 0.0001 box to X, Y and Z; all three must pass.
        /// </summary>
        public bool Equals3D(InterfacePointBase other)
        {
            bool result = false;
            double tol = 0.0001;
            if (Math.Abs(X - other.X) < tol)
            {
                if (Math.Abs(Y - other.Y) < tol)
                {
                    if (Math.Abs(Z - other.Z) < tol)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
        public bool Equals3D(InterfacePointBase other, double tol)
        {
            bool result = false;
            if (Math.Abs(X - other.X) < tol)
            {
                if (Math.Abs(Y - other.Y) < tol)
                {
                    if (Math.Abs(Z - other.Z) < tol)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        public override IFGeometricCurveVertex IFGetCurveVertexData()
        {
            return this;
        }

        #region IF Geometrie
        public override solsaBex.IFGeometricVertex IFGetVertexData()
        {
            return this;
        }
        #endregion IF Geometrie

        /// <summary>
        /// Returns a new point and leaves both operands unchanged; a null operand throws
        /// NullReferenceException when its X is read.
        /// </summary>
        public static GeoPoint3D operator +(GeoPoint3D a, GeoPoint3D b)
        {
            return new GeoPoint3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static GeoPoint3D operator -(GeoPoint3D a, GeoPoint3D b)
        {
            return new GeoPoint3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

    }
}
