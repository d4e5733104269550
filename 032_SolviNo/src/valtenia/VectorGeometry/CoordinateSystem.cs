using System;
using System.Collections.Generic;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Coordinate system with the origin o and the basis vectors in basis (X, Y, Z axis). A point with
    /// the local coordinates p lies at o + BasisVectorMatrix * p; the matrix holds the basis vectors as
    /// columns.
    /// </summary>
    [Serializable]
    public class CoordinateSystem
    {
        public Point o;
        public List<Vector3d> basis;

        /// <summary>
        /// The global system: origin (0,0,0) and the unit axes.
        /// </summary>
        public CoordinateSystem()
            : this(new Point(0.0, 0.0, 0.0), Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis)
        {
        }

        public CoordinateSystem(Point origin, Vector3d xAxis, Vector3d yAxis, Vector3d zAxis)
        {
            o = origin;
            basis = new List<Vector3d> { xAxis, yAxis, zAxis };
        }

        /// <summary>
        /// System on the plane: origin at its point, X and Y along its direction vectors, Z along its
        /// normal.
        /// </summary>
        public CoordinateSystem(Plane plane)
            : this(plane.Point.DeepCopy(), plane.DirectionVector1.DeepCopy(), plane.DirectionVector2.DeepCopy(), plane.NormalVector.DeepCopy())
        {
        }

        public static CoordinateSystem Global()
        {
            return new CoordinateSystem();
        }

        public Point Origin
        {
            get { return o; }
            set { o = value; }
        }

        public Matrix3d BasisVectorMatrix
        {
            get
            {
                return new Matrix3d
                {
                    a00 = basis[0].X,
                    a10 = basis[0].Y,
                    a20 = basis[0].Z,
                    a01 = basis[1].X,
                    a11 = basis[1].Y,
                    a21 = basis[1].Z,
                    a02 = basis[2].X,
                    a12 = basis[2].Y,
                    a22 = basis[2].Z,
                };
            }
            set
            {
                basis = new List<Vector3d>
                {
                    new Vector3d(value.a00, value.a10, value.a20),
                    new Vector3d(value.a01, value.a11, value.a21),
                    new Vector3d(value.a02, value.a12, value.a22),
                };
            }
        }

        /// <summary>
        /// Makes the basis orthonormal (Gram-Schmidt in the order X, Y, Z); Z keeps its side.
        /// </summary>
        public void Orthonormalize()
        {
            Vector3d x = basis[0].DeepCopy().Normalize();
            Vector3d y = (basis[1] - x * basis[1].Dot(x)).Normalize();
            Vector3d z = x.Cross(y).Normalize();
            if (basis.Count > 2 && z.Dot(basis[2]) < 0.0)
            {
                z = -z;
            }
            basis = new List<Vector3d> { x, y, z };
        }
    }
}
