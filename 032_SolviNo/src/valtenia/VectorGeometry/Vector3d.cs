using System;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Vector in space. Normalize, Rotate... of an instance change it and return it; the static
    /// members (Up, XAxis, Zero...) give a new vector on each call.
    /// </summary>
    [Serializable]
    public class Vector3d
    {
        private static readonly Random _random = new Random();

        public double X;
        public double Y;
        public double Z;

        /// <summary>
        /// The component along one axis; a combination of axes throws.
        /// </summary>
        public double this[Dimensions dimension]
        {
            get
            {
                switch (dimension)
                {
                    case Dimensions.X: return X;
                    case Dimensions.Y: return Y;
                    case Dimensions.Z: return Z;
                    default: throw new ArgumentOutOfRangeException(nameof(dimension));
                }
            }
            set
            {
                switch (dimension)
                {
                    case Dimensions.X: X = value; break;
                    case Dimensions.Y: Y = value; break;
                    case Dimensions.Z: Z = value; break;
                    default: throw new ArgumentOutOfRangeException(nameof(dimension));
                }
            }
        }

        public Vector3d() { }

        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Vector from the origin to the point.
        /// </summary>
        public Vector3d(Point point)
        {
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }

        /// <summary>
        /// Vector from start to end.
        /// </summary>
        public Vector3d(Point start, Point end)
        {
            X = end.X - start.X;
            Y = end.Y - start.Y;
            Z = end.Z - start.Z;
        }

        public static Vector3d Zero { get { return new Vector3d(0.0, 0.0, 0.0); } }
        public static Vector3d XAxis { get { return new Vector3d(1.0, 0.0, 0.0); } }
        public static Vector3d YAxis { get { return new Vector3d(0.0, 1.0, 0.0); } }
        public static Vector3d ZAxis { get { return new Vector3d(0.0, 0.0, 1.0); } }
        public static Vector3d Up { get { return new Vector3d(0.0, 0.0, 1.0); } }

        /// <summary>
        /// Length; setting it scales the vector to the given length (a zero vector stays zero).
        /// </summary>
        public double Norm
        {
            get { return Math.Sqrt(X * X + Y * Y + Z * Z); }
            set
            {
                double norm = Norm;
                if (norm > 0.0)
                {
                    X = X / norm * value;
                    Y = Y / norm * value;
                    Z = Z / norm * value;
                }
            }
        }

        /// <summary>
        /// Number of components that are not zero.
        /// </summary>
        public int RelevantDimensionCount
        {
            get { return (X != 0.0 ? 1 : 0) + (Y != 0.0 ? 1 : 0) + (Z != 0.0 ? 1 : 0); }
        }

        public Vector3d DeepCopy()
        {
            return new Vector3d(X, Y, Z);
        }

        /// <summary>
        /// Scales this vector to length 1 (a zero vector stays zero) and returns it.
        /// </summary>
        public Vector3d Normalize()
        {
            double norm = Norm;
            if (norm > 0.0)
            {
                X /= norm;
                Y /= norm;
                Z /= norm;
            }
            return this;
        }

        public double Dot(Vector3d other)
        {
            return X * other.X + Y * other.Y + Z * other.Z;
        }

        public static double Dot(Vector3d left, Vector3d right)
        {
            return left.Dot(right);
        }

        public double ScalarProduct(Vector3d other)
        {
            return Dot(other);
        }

        public Vector3d Cross(Vector3d other)
        {
            return new Vector3d(Y * other.Z - Z * other.Y, Z * other.X - X * other.Z, X * other.Y - Y * other.X);
        }

        public static Vector3d Cross(Vector3d left, Vector3d right)
        {
            return left.Cross(right);
        }

        /// <summary>
        /// Scalar triple product a . (b x c), six times the signed volume of the tetrahedron.
        /// </summary>
        public static double Triple(Vector3d a, Vector3d b, Vector3d c)
        {
            return a.Dot(b.Cross(c));
        }

        /// <summary>
        /// True when the two vectors are parallel (or one is zero) within the global tolerances: every
        /// component of the cross product has two almost equal terms.
        /// </summary>
        public static bool RelativeCross(Vector3d a, Vector3d b)
        {
            return Global.AlmostEquals(a.X * b.Y, a.Y * b.X)
                && Global.AlmostEquals(a.Y * b.Z, a.Z * b.Y)
                && Global.AlmostEquals(a.Z * b.X, a.X * b.Z);
        }

        public bool IsParallelTo(Vector3d other)
        {
            return RelativeCross(this, other);
        }

        /// <summary>
        /// Same as IsParallelTo.
        /// </summary>
        public bool isRelativ(Vector3d other)
        {
            return RelativeCross(this, other);
        }

        public static double AngleCosine(Vector3d a, Vector3d b)
        {
            double norms = a.Norm * b.Norm;
            if (norms == 0.0)
            {
                return 1.0;
            }
            return Math.Max(-1.0, Math.Min(1.0, a.Dot(b) / norms));
        }

        /// <summary>
        /// Angle between the vectors in radians, 0 to pi.
        /// </summary>
        public static double Angle(Vector3d a, Vector3d b)
        {
            return Math.Atan2(a.Cross(b).Norm, a.Dot(b));
        }

        public double Angle(Vector3d other)
        {
            return Angle(this, other);
        }

        public double AngleTo(Vector3d other)
        {
            return Angle(this, other);
        }

        /// <summary>
        /// Angle at vertex between the directions to a and to b, in radians.
        /// </summary>
        public static double Angle(Point a, Point vertex, Point b)
        {
            return Angle(new Vector3d(vertex, a), new Vector3d(vertex, b));
        }

        /// <summary>
        /// Angle from a to b in radians, -pi to pi, positive counterclockwise seen from the tip of
        /// normal.
        /// </summary>
        public static double SignedAngle(Vector3d a, Vector3d b, Vector3d normal)
        {
            Vector3d cross = a.Cross(b);
            double n = normal.Norm;
            double sin = n == 0.0 ? cross.Norm : cross.Dot(normal) / n;
            return Math.Atan2(sin, a.Dot(b));
        }

        /// <summary>
        /// Signed angle about the Z axis.
        /// </summary>
        public static double SignedAngle(Vector3d a, Vector3d b)
        {
            return SignedAngle(a, b, Up);
        }

        public double SignedAngle(Vector3d other)
        {
            return SignedAngle(this, other, Up);
        }

        /// <summary>
        /// Signed angle of the projections onto the XY plane.
        /// </summary>
        public static double SignedAngle2D(Vector3d a, Vector3d b)
        {
            return Math.Atan2(a.X * b.Y - a.Y * b.X, a.X * b.X + a.Y * b.Y);
        }

        public double SignedAngleUp(Vector3d other)
        {
            return SignedAngle(this, other, Up);
        }

        public double SignedAngleNormal(Vector3d other, Vector3d normal)
        {
            return SignedAngle(this, other, normal);
        }

        /// <summary>
        /// Half-way direction between the two vectors (both taken as unit vectors).
        /// </summary>
        public static Vector3d Bisector(Vector3d a, Vector3d b)
        {
            Vector3d result = a.DeepCopy().Normalize() + b.DeepCopy().Normalize();
            return result.Normalize();
        }

        /// <summary>
        /// Copy rotated by the angle (radians) about the axis normal, counterclockwise seen from its tip
        /// (Rodrigues' formula).
        /// </summary>
        public Vector3d RotateAroundNormal(double angle, Vector3d normal)
        {
            Vector3d k = normal.DeepCopy().Normalize();
            double cos = Math.Cos(angle);
            double sin = Math.Sin(angle);
            Vector3d kxv = k.Cross(this);
            double kv = k.Dot(this);
            return new Vector3d(
                X * cos + kxv.X * sin + k.X * kv * (1.0 - cos),
                Y * cos + kxv.Y * sin + k.Y * kv * (1.0 - cos),
                Z * cos + kxv.Z * sin + k.Z * kv * (1.0 - cos));
        }

        /// <summary>
        /// Copy multiplied by the rotation matrix.
        /// </summary>
        public Vector3d Rotate(Matrix3d rotation)
        {
            return rotation * this;
        }

        /// <summary>
        /// Perpendicular in the XY plane (turned 90 degrees counterclockwise), Z = 0.
        /// </summary>
        public Vector3d Orthogonal2D()
        {
            return new Vector3d(-Y, X, 0.0);
        }

        /// <summary>
        /// Part of the vector that lies in the plane (the normal part taken away).
        /// </summary>
        public Vector3d OnPlane(Plane plane)
        {
            Vector3d normal = plane.NormalVector.DeepCopy().Normalize();
            return this - normal * Dot(normal);
        }

        /// <summary>
        /// Signs of the components, e.g. (0.3, 0, -2) gives (1, 0, -1).
        /// </summary>
        public Vector3d GetSignedVector()
        {
            return new Vector3d(Math.Sign(X), Math.Sign(Y), Math.Sign(Z));
        }

        /// <summary>
        /// Point at the tip of the vector put at the origin.
        /// </summary>
        public Point ToPoint()
        {
            return new Point(X, Y, Z);
        }

        /// <summary>
        /// Random direction with components up to Global.MaxRandom in magnitude.
        /// </summary>
        public static Vector3d RandomVector()
        {
            lock (_random)
            {
                return new Vector3d(
                    (2.0 * _random.NextDouble() - 1.0) * Global.MaxRandom,
                    (2.0 * _random.NextDouble() - 1.0) * Global.MaxRandom,
                    (2.0 * _random.NextDouble() - 1.0) * Global.MaxRandom);
            }
        }

        public override bool Equals(object obj)
        {
            Vector3d other = obj as Vector3d;
            return !ReferenceEquals(other, null) && X == other.X && Y == other.Y && Z == other.Z;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (X.GetHashCode() * 397 ^ Y.GetHashCode()) * 397 ^ Z.GetHashCode();
            }
        }

        public override string ToString()
        {
            return "(" + X + "; " + Y + "; " + Z + ")";
        }

        public static bool operator ==(Vector3d left, Vector3d right)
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

        public static bool operator !=(Vector3d left, Vector3d right)
        {
            return !(left == right);
        }

        public static Vector3d operator +(Vector3d left, Vector3d right)
        {
            return new Vector3d(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
        }

        public static Vector3d operator -(Vector3d left, Vector3d right)
        {
            return new Vector3d(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
        }

        public static Vector3d operator -(Vector3d vector)
        {
            return new Vector3d(-vector.X, -vector.Y, -vector.Z);
        }

        public static Vector3d operator *(Vector3d vector, double factor)
        {
            return new Vector3d(vector.X * factor, vector.Y * factor, vector.Z * factor);
        }

        public static Vector3d operator *(double factor, Vector3d vector)
        {
            return vector * factor;
        }

        public static Vector3d operator /(Vector3d vector, double divisor)
        {
            return new Vector3d(vector.X / divisor, vector.Y / divisor, vector.Z / divisor);
        }
    }
}
