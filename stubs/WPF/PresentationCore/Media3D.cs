// Stand-in for WPF's PresentationCore (the WPF renderer) under Mono: types keep values, nothing is drawn.
// 3D points, vectors, sizes, boxes and matrices (WPF's row-vector convention), with the arithmetic the callers use.
using System.Globalization;
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Media.Media3D
{
    public struct Point3D
    {
        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public void Offset(double offsetX, double offsetY, double offsetZ)
        {
            X += offsetX;
            Y += offsetY;
            Z += offsetZ;
        }

        public static Point3D operator +(Point3D point, Vector3D vector) => new Point3D(point.X + vector.X, point.Y + vector.Y, point.Z + vector.Z);

        public static Point3D operator -(Point3D point, Vector3D vector) => new Point3D(point.X - vector.X, point.Y - vector.Y, point.Z - vector.Z);

        public static Vector3D operator -(Point3D point1, Point3D point2) => new Vector3D(point1.X - point2.X, point1.Y - point2.Y, point1.Z - point2.Z);

        public static explicit operator Vector3D(Point3D point) => new Vector3D(point.X, point.Y, point.Z);

        public static bool operator ==(Point3D point1, Point3D point2) => point1.X == point2.X && point1.Y == point2.Y && point1.Z == point2.Z;

        public static bool operator !=(Point3D point1, Point3D point2) => !(point1 == point2);

        public override bool Equals(object o) => o is Point3D p && this == p;

        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();

        public override string ToString() => Text.Join(X, Y, Z);
    }

    public struct Vector3D
    {
        public Vector3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);

        /// <summary>
        /// Divides each component by the plain length, so huge components can overflow to infinity
        /// when squared. WPF first scales by the largest component to avoid that.
        /// </summary>
        public void Normalize()
        {
            double length = Length;
            X /= length;
            Y /= length;
            Z /= length;
        }

        public static double DotProduct(Vector3D vector1, Vector3D vector2) => vector1.X * vector2.X + vector1.Y * vector2.Y + vector1.Z * vector2.Z;

        public static Vector3D CrossProduct(Vector3D vector1, Vector3D vector2) => new Vector3D(
            vector1.Y * vector2.Z - vector1.Z * vector2.Y,
            vector1.Z * vector2.X - vector1.X * vector2.Z,
            vector1.X * vector2.Y - vector1.Y * vector2.X);

        public static Vector3D operator *(Vector3D vector, double scalar) => new Vector3D(vector.X * scalar, vector.Y * scalar, vector.Z * scalar);

        public static Vector3D operator -(Vector3D vector) => new Vector3D(-vector.X, -vector.Y, -vector.Z);

        public static bool operator ==(Vector3D vector1, Vector3D vector2) => vector1.X == vector2.X && vector1.Y == vector2.Y && vector1.Z == vector2.Z;

        public static bool operator !=(Vector3D vector1, Vector3D vector2) => !(vector1 == vector2);

        public override bool Equals(object o) => o is Vector3D v && this == v;

        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();

        public override string ToString() => Text.Join(X, Y, Z);
    }

    public struct Size3D
    {
        /// <summary>
        /// Negative sizes are stored as given here; WPF's Size3D constructor throws
        /// ArgumentException for them.
        /// </summary>
        public Size3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }
    }

    public struct Rect3D
    {
        public Rect3D(Point3D location, Size3D size)
            : this(location.X, location.Y, location.Z, size.X, size.Y, size.Z)
        {
        }

        /// <summary>
        /// Negative sizes are stored as given here, whereas WPF's Rect3D constructor throws
        /// ArgumentException, so a box built this way can report IsEmpty.
        /// </summary>
        public Rect3D(double x, double y, double z, double sizeX, double sizeY, double sizeZ)
        {
            X = x;
            Y = y;
            Z = z;
            SizeX = sizeX;
            SizeY = sizeY;
            SizeZ = sizeZ;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public double SizeX { get; set; }

        public double SizeY { get; set; }

        public double SizeZ { get; set; }

        // The empty box is the one of negative size, as in WPF.
        public bool IsEmpty => SizeX < 0;
    }

    /// <summary>
    /// Empty here; WPF's Quaternion has X, Y, Z and W, an axis-angle constructor and quaternion
    /// arithmetic.
    /// </summary>
    public struct Quaternion
    {
    }

    /// <summary>4x4 matrix for row vectors (point * matrix); the default value is the identity.</summary>
    public struct Matrix3D
    {
        private readonly double[] m;

        public Matrix3D(double m11, double m12, double m13, double m14, double m21, double m22, double m23, double m24,
            double m31, double m32, double m33, double m34, double offsetX, double offsetY, double offsetZ, double m44)
        {
            m = new[] { m11, m12, m13, m14, m21, m22, m23, m24, m31, m32, m33, m34, offsetX, offsetY, offsetZ, m44 };
        }

        private double this[int row, int column] => m == null ? (row == column ? 1 : 0) : m[row * 4 + column];

        /// <summary>
        /// The sixteen entries are read-only here, while WPF's Matrix3D lets each one be set.
        /// </summary>
        public double M11 => this[0, 0];
        public double M12 => this[0, 1];
        public double M13 => this[0, 2];
        public double M14 => this[0, 3];
        public double M21 => this[1, 0];
        public double M22 => this[1, 1];
        public double M23 => this[1, 2];
        public double M24 => this[1, 3];
        public double M31 => this[2, 0];
        public double M32 => this[2, 1];
        public double M33 => this[2, 2];
        public double M34 => this[2, 3];
        public double OffsetX => this[3, 0];
        public double OffsetY => this[3, 1];
        public double OffsetZ => this[3, 2];
        public double M44 => this[3, 3];

        public bool IsIdentity
        {
            get
            {
                for (int i = 0; i < 16; i++)
                {
                    if (this[i / 4, i % 4] != (i / 4 == i % 4 ? 1 : 0))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>matrix1 * matrix2: first matrix1's transform, then matrix2's.</summary>
        internal static Matrix3D Multiply(Matrix3D matrix1, Matrix3D matrix2)
        {
            var r = new double[16];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < 4; k++)
                    {
                        r[i * 4 + j] += matrix1[i, k] * matrix2[k, j];
                    }
                }
            }
            return new Matrix3D(r[0], r[1], r[2], r[3], r[4], r[5], r[6], r[7], r[8], r[9], r[10], r[11], r[12], r[13], r[14], r[15]);
        }

        public void Prepend(Matrix3D matrix)
        {
            this = Multiply(matrix, this);
        }

        public Point3D Transform(Point3D point)
        {
            double x = point.X * M11 + point.Y * M21 + point.Z * M31 + OffsetX;
            double y = point.X * M12 + point.Y * M22 + point.Z * M32 + OffsetY;
            double z = point.X * M13 + point.Y * M23 + point.Z * M33 + OffsetZ;
            double w = point.X * M14 + point.Y * M24 + point.Z * M34 + M44;
            return w == 1 ? new Point3D(x, y, z) : new Point3D(x / w, y / w, z / w);
        }

        public Vector3D Transform(Vector3D vector)
        {
            return new Vector3D(
                vector.X * M11 + vector.Y * M21 + vector.Z * M31,
                vector.X * M12 + vector.Y * M22 + vector.Z * M32,
                vector.X * M13 + vector.Y * M23 + vector.Z * M33);
        }
    }

    internal static class Text
    {
        // WPF's form: the values in the current culture, separated by ';' where ',' is the decimal separator.
        public static string Join(params double[] values)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == "," ? ";" : ",";
            return string.Join(separator, Array.ConvertAll(values, v => v.ToString(CultureInfo.CurrentCulture)));
        }
    }
}
