using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Point in space. Equality (==, Equals, ExactPointEquality) compares the three coordinates exactly;
    /// the default order is X, then Y, then Z.
    /// </summary>
    [Serializable]
    public class Point : IComparable<Point>, IComparable, solsaBex.InterfacePointBase
    {
        private double _x;
        private double _y;
        private double _z;

        /// <summary>
        /// Compares the three coordinates exactly.
        /// </summary>
        public static readonly ExactEquality ExactPointEquality = new ExactEquality();

        /// <summary>
        /// Compares X and Y exactly; Z plays no part.
        /// </summary>
        public static readonly ExactEquality2D ExactPointEquality2D = new ExactEquality2D();

        /// <summary>
        /// Free number a caller may store on the point (e.g. a mark for later removal).
        /// </summary>
        public long ConversionKey;

        public static Point Zero
        {
            get { return new Point(0.0, 0.0, 0.0); }
        }

        public Point() { }

        public Point(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        public Point(solsaBex.InterfacePointBase other)
        {
            _x = other.X;
            _y = other.Y;
            _z = other.Z;
        }

        public Point(Vector3d vector)
        {
            _x = vector.X;
            _y = vector.Y;
            _z = vector.Z;
        }

        /// <summary>
        /// Point with every coordinate at double.MaxValue, the start of a search for a minimum.
        /// </summary>
        public static Point Max
        {
            get { return new Point(double.MaxValue, double.MaxValue, double.MaxValue); }
        }

        public void Deconstruct(out double x, out double y, out double z)
        {
            x = _x;
            y = _y;
            z = _z;
        }

        public virtual double X
        {
            get { return _x; }
            set { _x = value; }
        }

        public virtual double Y
        {
            get { return _y; }
            set { _y = value; }
        }

        public virtual double Z
        {
            get { return _z; }
            set { _z = value; }
        }

        public virtual bool Is3D
        {
            get { return true; }
            set { }
        }

        public virtual void SetCoord(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        /// <summary>
        /// Copy of the same type (through MemberwiseClone), so derived points keep their own fields.
        /// </summary>
        public void SetCoord(solsaBex.InterfacePointBase other)
        {
            SetCoord(other.X, other.Y, other.Z);
        }

        public double GetCoordX() { return _x; }
        public double GetCoordY() { return _y; }
        public double GetCoordZ() { return _z; }
        public void SetCoordX(double x) { _x = x; }
        public void SetCoordY(double y) { _y = y; }
        public void SetCoordZ(double z) { _z = z; }

        /// <summary>
        /// True when a coordinate is infinite or not a number.
        /// </summary>
        public bool HasInfiniteDimension
        {
            get
            {
                return double.IsInfinity(X) || double.IsInfinity(Y) || double.IsInfinity(Z)
                    || double.IsNaN(X) || double.IsNaN(Y) || double.IsNaN(Z);
            }
        }

        public virtual Point DeepCopy()
        {
            return (Point)MemberwiseClone();
        }

        /// <summary>
        /// Copy at the same place in plan with the given height.
        /// </summary>
        public Point WithZ(double z)
        {
            Point copy = DeepCopy();
            copy.Z = z;
            return copy;
        }

        public double DistanceTo(Point other)
        {
            double dx = other.X - _x;
            double dy = other.Y - _y;
            double dz = other.Z - _z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>
        /// Signed distance to the plane (positive on the side its normal points to).
        /// </summary>
        public double DistanceTo(Plane plane)
        {
            return plane.DistanceTo(this);
        }

        public double Distance(Point other)
        {
            return DistanceTo(other);
        }

        /// <summary>
        /// Distance to the segment of the edge (to the nearer end where the foot of the perpendicular
        /// falls outside it).
        /// </summary>
        public double DistanceTo(Edge edge)
        {
            return DistanceTo(edge.ClosestPointTo(this));
        }

        /// <summary>
        /// 0 when the points are equal within the global tolerances, else the default order.
        /// </summary>
        public int EqualsOptimized(Point other)
        {
            if (Global.AlmostEquals(X, other.X) && Global.AlmostEquals(Y, other.Y) && Global.AlmostEquals(Z, other.Z))
            {
                return 0;
            }
            return CompareTo(other);
        }

        public Vector3d ToVector3d()
        {
            return new Vector3d(X, Y, Z);
        }

        /// <summary>
        /// X, Y and Z in this order.
        /// </summary>
        public double[] ToArray()
        {
            return new[] { X, Y, Z };
        }

        /// <summary>
        /// Same as Z.
        /// </summary>
        public double Height
        {
            get { return Z; }
        }

        /// <summary>
        /// Distance from the origin.
        /// </summary>
        public double Length
        {
            get { return Math.Sqrt(X * X + Y * Y + Z * Z); }
        }

        /// <summary>
        /// Reads or writes X, Y and Z in this order.
        /// </summary>
        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            double x = cb.AddDouble(X);
            double y = cb.AddDouble(Y);
            double z = cb.AddDouble(Z);
            SetCoord(x, y, z);
        }

        /// <summary>
        /// Moved copy.
        /// </summary>
        public Point Move(Vector3d offset)
        {
            return this + offset;
        }

        /// <summary>
        /// Moves this point and returns it.
        /// </summary>
        public Point MoveSelf(Vector3d offset)
        {
            SetCoord(X + offset.X, Y + offset.Y, Z + offset.Z);
            return this;
        }

        /// <summary>
        /// Rounds the coordinates of this point (away from zero at .5) and returns it.
        /// </summary>
        public Point Round(int digits = 3)
        {
            SetCoord(Math.Round(X, digits, MidpointRounding.AwayFromZero), Math.Round(Y, digits, MidpointRounding.AwayFromZero), Math.Round(Z, digits, MidpointRounding.AwayFromZero));
            return this;
        }

        /// <summary>
        /// Rounds only the coordinates of the given axes.
        /// </summary>
        public Point Round(Dimensions dimensions, int digits)
        {
            double x = (dimensions & Dimensions.X) != 0 ? Math.Round(X, digits, MidpointRounding.AwayFromZero) : X;
            double y = (dimensions & Dimensions.Y) != 0 ? Math.Round(Y, digits, MidpointRounding.AwayFromZero) : Y;
            double z = (dimensions & Dimensions.Z) != 0 ? Math.Round(Z, digits, MidpointRounding.AwayFromZero) : Z;
            SetCoord(x, y, z);
            return this;
        }

        /// <summary>
        /// Copy turned by the matrix about the center.
        /// </summary>
        public Point Rotate(Point center, Matrix3d rotation)
        {
            return center + rotation * (this - center).ToVector3d();
        }

        /// <summary>
        /// Edge from this point to its foot on the plane.
        /// </summary>
        public Edge PerpendicularOn(Plane plane)
        {
            return new Edge(this, plane.Project(this));
        }

        /// <summary>
        /// Edge from this point to its foot on the (endless) line.
        /// </summary>
        public Edge PerpendicularOn(Line line)
        {
            return new Edge(this, line.Project(this));
        }

        /// <summary>
        /// Edge from this point to its foot on the endless line through the edge.
        /// </summary>
        public Edge PseudoPerdendicularOn(Edge edge)
        {
            return new Edge(this, edge.ToLine().Project(this));
        }

        /// <summary>
        /// Nearest point of the edge (its foot, or the nearer end when the foot is outside).
        /// </summary>
        public Point BoundedProjection(Edge edge)
        {
            return edge.ClosestPointTo(this);
        }

        /// <summary>
        /// Point where the line through this point along direction meets the plane; null when they
        /// are parallel.
        /// </summary>
        public Point ProjectParallelOn(Plane plane, Vector3d direction)
        {
            return plane.Intersect3d(new Line(this, direction));
        }

        public Point ReflectIn(Plane plane)
        {
            Point foot = plane.Project(this);
            return foot + (foot - this).ToVector3d();
        }

        public Point ReflectIn(Line line)
        {
            Point foot = line.Project(this);
            return foot + (foot - this).ToVector3d();
        }

        /// <summary>
        /// Coordinates of this point (given in the system from) in the system to.
        /// </summary>
        public Point TransformCoordinates(CoordinateSystem from, CoordinateSystem to)
        {
            double x = X;
            double y = Y;
            double z = Z;
            new CoordinateTransformator(from, to).Transform(ref x, ref y, ref z);
            return new Point(x, y, z);
        }

        /// <summary>
        /// Triangles of a sphere about this point: the six faces of a cube, each cut into a 4x4 grid,
        /// pushed out to the radius.
        /// </summary>
        public IEnumerable<Triangle> ConstructCubeSphere(double radius)
        {
            const int steps = 4;
            Vector3d[][] faces =
            {
                new[] { Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis },
                new[] { -Vector3d.XAxis, Vector3d.ZAxis, Vector3d.YAxis },
                new[] { Vector3d.YAxis, Vector3d.ZAxis, Vector3d.XAxis },
                new[] { -Vector3d.YAxis, Vector3d.XAxis, Vector3d.ZAxis },
                new[] { Vector3d.ZAxis, Vector3d.XAxis, Vector3d.YAxis },
                new[] { -Vector3d.ZAxis, Vector3d.YAxis, Vector3d.XAxis },
            };
            foreach (Vector3d[] face in faces)
            {
                Point[,] grid = new Point[steps + 1, steps + 1];
                for (int i = 0; i <= steps; i++)
                {
                    for (int j = 0; j <= steps; j++)
                    {
                        double u = 2.0 * i / steps - 1.0;
                        double v = 2.0 * j / steps - 1.0;
                        Vector3d direction = (face[0] + face[1] * u + face[2] * v).Normalize();
                        grid[i, j] = this + direction * radius;
                    }
                }
                for (int i = 0; i < steps; i++)
                {
                    for (int j = 0; j < steps; j++)
                    {
                        yield return new Triangle(grid[i, j], grid[i + 1, j], grid[i + 1, j + 1], false);
                        yield return new Triangle(grid[i, j], grid[i + 1, j + 1], grid[i, j + 1], false);
                    }
                }
            }
        }

        public int CompareTo(Point other)
        {
            if (ReferenceEquals(other, null))
            {
                return 1;
            }
            int result = _x.CompareTo(other.X);
            if (result != 0)
            {
                return result;
            }
            result = _y.CompareTo(other.Y);
            if (result != 0)
            {
                return result;
            }
            return _z.CompareTo(other.Z);
        }

        int IComparable.CompareTo(object obj)
        {
            return CompareTo(obj as Point);
        }

        /// <summary>
        /// Equal within the global tolerances (Global.AlmostEquals on each coordinate); == and
        /// ExactPointEquality compare exactly. The hash code follows the exact coordinates, so hashed
        /// collections with the default comparer match exact copies only.
        /// </summary>
        public override bool Equals(object obj)
        {
            Point other = obj as Point;
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            return Global.AlmostEquals(_x, other.X) && Global.AlmostEquals(_y, other.Y) && Global.AlmostEquals(_z, other.Z);
        }

        public override int GetHashCode()
        {
            return ExactPointEquality.GetHashCode(this);
        }

        public override string ToString()
        {
            return "(" + _x + "; " + _y + "; " + _z + ")";
        }

        public string ToString(string format)
        {
            return "(" + _x.ToString(format, CultureInfo.CurrentCulture) + "; " + _y.ToString(format, CultureInfo.CurrentCulture) + "; " + _z.ToString(format, CultureInfo.CurrentCulture) + ")";
        }

        public static bool operator ==(Point left, Point right)
        {
            if (ReferenceEquals(left, right))
            {
                return true;
            }
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return false;
            }
            return left.X == right.X && left.Y == right.Y && left.Z == right.Z;
        }

        public static bool operator !=(Point left, Point right)
        {
            return !(left == right);
        }

        public static Point operator +(Point left, Vector3d right)
        {
            return new Point(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
        }

        public static Point operator -(Point left, Vector3d right)
        {
            return new Point(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
        }

        public static Point operator +(Point left, Point right)
        {
            return new Point(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
        }

        public static Point operator -(Point left, Point right)
        {
            return new Point(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
        }

        public static Point operator -(Point point)
        {
            return new Point(-point.X, -point.Y, -point.Z);
        }

        public static Point operator *(Point point, double factor)
        {
            return new Point(point.X * factor, point.Y * factor, point.Z * factor);
        }

        public static Point operator *(double factor, Point point)
        {
            return point * factor;
        }

        public static Point operator /(Point point, double divisor)
        {
            return new Point(point.X / divisor, point.Y / divisor, point.Z / divisor);
        }

        /// <summary>
        /// Exact coordinate equality as a comparer, usable for dictionaries and Distinct.
        /// </summary>
        [Serializable]
        public sealed class ExactEquality : IEqualityComparer<Point>, IEqualityComparer
        {
            public bool Equals(Point x, Point y)
            {
                return x == y;
            }

            public int GetHashCode(Point obj)
            {
                if (ReferenceEquals(obj, null))
                {
                    return 0;
                }
                unchecked
                {
                    return (obj.X.GetHashCode() * 397 ^ obj.Y.GetHashCode()) * 397 ^ obj.Z.GetHashCode();
                }
            }

            bool IEqualityComparer.Equals(object x, object y)
            {
                if (x is Point || y is Point)
                {
                    return Equals(x as Point, y as Point);
                }
                return object.Equals(x, y);
            }

            int IEqualityComparer.GetHashCode(object obj)
            {
                Point point = obj as Point;
                if (!ReferenceEquals(point, null))
                {
                    return GetHashCode(point);
                }
                return obj == null ? 0 : obj.GetHashCode();
            }
        }

        /// <summary>
        /// Exact equality of X and Y as a comparer.
        /// </summary>
        [Serializable]
        public sealed class ExactEquality2D : IEqualityComparer<Point>
        {
            public bool Equals(Point x, Point y)
            {
                if (ReferenceEquals(x, y))
                {
                    return true;
                }
                if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                {
                    return false;
                }
                return x.X == y.X && x.Y == y.Y;
            }

            public int GetHashCode(Point obj)
            {
                if (ReferenceEquals(obj, null))
                {
                    return 0;
                }
                unchecked
                {
                    return obj.X.GetHashCode() * 397 ^ obj.Y.GetHashCode();
                }
            }
        }
    }
}
