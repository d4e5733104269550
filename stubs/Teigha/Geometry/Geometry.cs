// Stand-in for the ODA Teigha SDK (Teigha.Geometry): points, vectors and matrices with their plain arithmetic.
using System;
using System.Collections.Generic;

namespace Teigha.Geometry
{
    public struct Point2d
    {
        public Point2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }

        public static Vector2d operator -(Point2d a, Point2d b)
        {
            return new Vector2d(a.X - b.X, a.Y - b.Y);
        }
    }

    public struct Vector2d
    {
        public Vector2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
        public double Length => Math.Sqrt(X * X + Y * Y);
    }

    public struct Point3d
    {
        public static readonly Point3d Origin = new Point3d(0, 0, 0);

        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public Point3d TransformBy(Matrix3d m)
        {
            double[] r = m.Apply(X, Y, Z, 1);
            return new Point3d(r[0] / r[3], r[1] / r[3], r[2] / r[3]);
        }

        public Vector3d GetAsVector()
        {
            return new Vector3d(X, Y, Z);
        }

        public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        public static Point3d operator -(Point3d p, Vector3d v) => new Point3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static bool operator ==(Point3d a, Point3d b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        public static bool operator !=(Point3d a, Point3d b) => !(a == b);

        public override bool Equals(object obj) => obj is Point3d p && p == this;
        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();
    }

    public struct Vector3d
    {
        public static readonly Vector3d ZAxis = new Vector3d(0, 0, 1);

        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);

        /// <summary>
        /// Vectors take the matrix without its translation.
        /// </summary>
        public Vector3d TransformBy(Matrix3d m)
        {
            double[] r = m.Apply(X, Y, Z, 0);
            return new Vector3d(r[0], r[1], r[2]);
        }

        public double GetAngleTo(Vector3d other)
        {
            double d = (X * other.X + Y * other.Y + Z * other.Z) / (Length * other.Length);
            return Math.Acos(Math.Max(-1, Math.Min(1, d)));
        }

        public static Vector3d operator *(Vector3d v, double f) => new Vector3d(v.X * f, v.Y * f, v.Z * f);
        public static Vector3d operator /(Vector3d v, double f) => new Vector3d(v.X / f, v.Y / f, v.Z / f);
    }

    /// <summary>
    /// 4x4 transform of homogeneous coordinates, row-major, applied to column vectors.
    /// </summary>
    public struct Matrix3d
    {
        private readonly double[] m;

        private Matrix3d(double[] values)
        {
            m = values;
        }

        public static Matrix3d Identity => new Matrix3d(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });

        private double[] Values => m ?? Identity.m;

        internal double[] Apply(double x, double y, double z, double w)
        {
            double[] a = Values;
            double[] r = new double[4];
            for (int i = 0; i < 4; i++)
            {
                r[i] = a[i * 4] * x + a[i * 4 + 1] * y + a[i * 4 + 2] * z + a[i * 4 + 3] * w;
            }
            return r;
        }

        public static Matrix3d operator *(Matrix3d a, Matrix3d b)
        {
            double[] x = a.Values;
            double[] y = b.Values;
            double[] r = new double[16];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 4; k++)
                    {
                        s += x[i * 4 + k] * y[k * 4 + j];
                    }
                    r[i * 4 + j] = s;
                }
            }
            return new Matrix3d(r);
        }

        /// <summary>
        /// Largest length of the transformed unit axes.
        /// </summary>
        public double GetScale()
        {
            double scale = 0;
            for (int col = 0; col < 3; col++)
            {
                double[] r = Apply(col == 0 ? 1 : 0, col == 1 ? 1 : 0, col == 2 ? 1 : 0, 0);
                scale = Math.Max(scale, Math.Sqrt(r[0] * r[0] + r[1] * r[1] + r[2] * r[2]));
            }
            return scale;
        }

        public static Matrix3d Displacement(Vector3d v)
        {
            return new Matrix3d(new double[] { 1, 0, 0, v.X, 0, 1, 0, v.Y, 0, 0, 1, v.Z, 0, 0, 0, 1 });
        }

        public static Matrix3d Scaling(double factor, Point3d center)
        {
            double[] r = { factor, 0, 0, 0, 0, factor, 0, 0, 0, 0, factor, 0, 0, 0, 0, 1 };
            return Displacement(center - Point3d.Origin) * new Matrix3d(r) * Displacement(Point3d.Origin - center);
        }

        /// <summary>
        /// Rotation by angle (radians) about the axis through center (Rodrigues' formula).
        /// </summary>
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            double len = axis.Length;
            double x = axis.X / len, y = axis.Y / len, z = axis.Z / len;
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            double[] r =
            {
                t * x * x + c, t * x * y - s * z, t * x * z + s * y, 0,
                t * x * y + s * z, t * y * y + c, t * y * z - s * x, 0,
                t * x * z - s * y, t * y * z + s * x, t * z * z + c, 0,
                0, 0, 0, 1
            };
            return Displacement(center - Point3d.Origin) * new Matrix3d(r) * Displacement(Point3d.Origin - center);
        }

        /// <summary>
        /// Inverse by Gauss-Jordan elimination with partial pivoting.
        /// </summary>
        public Matrix3d Inverse()
        {
            double[] a = (double[])Values.Clone();
            double[] inv = (double[])Identity.m.Clone();
            for (int col = 0; col < 4; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < 4; row++)
                {
                    if (Math.Abs(a[row * 4 + col]) > Math.Abs(a[pivot * 4 + col])) pivot = row;
                }
                for (int k = 0; k < 4; k++)
                {
                    double tmp = a[col * 4 + k]; a[col * 4 + k] = a[pivot * 4 + k]; a[pivot * 4 + k] = tmp;
                    tmp = inv[col * 4 + k]; inv[col * 4 + k] = inv[pivot * 4 + k]; inv[pivot * 4 + k] = tmp;
                }
                double d = a[col * 4 + col];
                for (int k = 0; k < 4; k++)
                {
                    a[col * 4 + k] /= d;
                    inv[col * 4 + k] /= d;
                }
                for (int row = 0; row < 4; row++)
                {
                    if (row == col) continue;
                    double f = a[row * 4 + col];
                    for (int k = 0; k < 4; k++)
                    {
                        a[row * 4 + k] -= f * a[col * 4 + k];
                        inv[row * 4 + k] -= f * inv[col * 4 + k];
                    }
                }
            }
            return new Matrix3d(inv);
        }
    }

    public class Point3dCollection : List<Point3d>
    {
        public Point3dCollection()
        {
        }

        public Point3dCollection(Point3d[] points)
            : base(points)
        {
        }
    }

    public class Point2dCollection : List<Point2d>
    {
        public Point2dCollection(Point2d[] points)
            : base(points)
        {
        }
    }

    /// <summary>
    /// Axis-aligned bounding block.
    /// </summary>
    public class BoundBlock3d
    {
        private Point3d min;
        private Point3d max;

        public void Set(Point3d p1, Point3d p2)
        {
            min = new Point3d(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Min(p1.Z, p2.Z));
            max = new Point3d(Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y), Math.Max(p1.Z, p2.Z));
        }

        public Point3d GetMinimumPoint() => min;
        public Point3d GetMaximumPoint() => max;

        /// <summary>
        /// Only the two stored corners are transformed and the box is rebuilt around them, so after
        /// a rotation the result can be smaller than the rotated box. The SDK's block instead keeps
        /// the whole transformed block, which may be a parallelepiped.
        /// </summary>
        public void TransformBy(Matrix3d m)
        {
            Set(min.TransformBy(m), max.TransformBy(m));
        }
    }

    public class PointOnCurve3d
    {
        public PointOnCurve3d(Point3d point)
        {
            Point = point;
        }

        public Point3d Point { get; }
    }

    /// <summary>
    /// Full circle about center in the plane normal to the given vector (here the XY plane).
    /// </summary>
    public class CircularArc3d
    {
        private readonly Point3d center;
        private readonly double radius;

        /// <summary>
        /// The normal is ignored, so the samples always lie in the plane z = center.Z, parallel to
        /// XY, while the SDK's arc lies in the plane normal to the given vector.
        /// </summary>
        public CircularArc3d(Point3d center, Vector3d normal, double radius)
        {
            this.center = center;
            this.radius = radius;
        }

        public PointOnCurve3d[] GetSamplePoints(int numSample)
        {
            PointOnCurve3d[] points = new PointOnCurve3d[numSample];
            for (int i = 0; i < numSample; i++)
            {
                double a = 2 * Math.PI * i / (numSample - 1);
                points[i] = new PointOnCurve3d(new Point3d(center.X + radius * Math.Cos(a), center.Y + radius * Math.Sin(a), center.Z));
            }
            return points;
        }
    }

    public class Curve2d
    {
    }

    public class Line2d : Curve2d
    {
        public Point2d StartPoint { get; set; }
        public Point2d EndPoint { get; set; }
    }

    public class LineSegment2d : Curve2d
    {
        public Point2d StartPoint { get; set; }
        public Point2d EndPoint { get; set; }
    }

    public class CircularArc2d : Curve2d
    {
        public Point2d Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public Point2d StartPoint { get; set; }
        public Point2d EndPoint { get; set; }
        public bool IsClockWise { get; set; }
    }
}
