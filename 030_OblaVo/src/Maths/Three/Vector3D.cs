/*
 * Provides a mutable three-component vector as a reference type, with public fields, indexed
 * access, arithmetic operators that return new instances, matrix and quaternion transforms, and a
 * byte encoding. Since it is a class, in-place methods such as normalize, Negate and Set change
 * the vector for every holder of the reference. The + and - operators, Cross and the static
 * normalize return null for a null input, while the other operators and Dot read fields directly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using OblaVo.Cores;

namespace OblaVo.Maths.Three
{
    public class Vector3D : System.IEquatable<Vector3D>, IVector3
    {
        public double x;
        public double y;
        public double z;
        public double X
        {
            get => x;
            set => x = value;
        }
        public double Y
        {
            get => y;
            set => y = value;
        }
        public double Z
        {
            get => z;
            set => z = value;
        }

        /// <summary>
        /// Indices 0, 1 and 2 map to x, y and z; any other index reads 0, and a write to it is
        /// ignored.
        /// </summary>
        public double this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return x;
                    case 1:
                        return y;
                    case 2:
                        return z;
                    default:
                        return 0;
                }
            }
            set
            {
                switch(index)
                {
                    case 0:
                        x = value;
                        break;
                    case 1:
                        y = value;
                        break;
                    case 2:
                        z = value;
                        break;
                }
            }
        }

        public Vector3D()
        {

        }

        public Vector3D(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// z defaults to 0 when lifting a 2D value.
        /// </summary>
        public Vector3D(IVector2 value, double z = 0)
        {
            this.x = value.X;
            this.y = value.Y;
            this.z = z;
        }

        public Vector3D(IVector3 value)
        {
            x = value.X;
            y = value.Y;
            z = value.Z;
        }

        /// <summary>
        /// Fills all three components with one value; e.g. 2 gives (2, 2, 2).
        /// </summary>
        public Vector3D(double value)
        {
            this.x = value;
            this.y = value;
            this.z = value;
        }

        public void Set(double x, double y, double z)
        {
            this.x = x;
            this.y = y; ;
            this.z = z;
        }

        /// <summary>
        /// A null vector counts as zero. Components are compared exactly, so tiny rounding
        /// leftovers make a vector non-zero.
        /// </summary>
        public static bool isZero(Vector3D src)
        {
            if(src != null)
            {
                if(src.x != 0)
                {
                    return false;
                }
                if(src.y != 0)
                {
                    return false;
                }
                if(src.z != 0)
                {
                    return false;
                }
            }
            return true;
        }

        public double Length()
        {
            return System.Math.Sqrt(LengthSquared());
        }

        public double LengthSquared()
        {
            return x * x + y * y + z * z;
        }
        public double magnitudeSquared()
        {
            return LengthSquared();
        }
        public double magnitude()
        {
            return Length();
        }
        
        /// <summary>
        /// Scales in place by the reciprocal length; a zero vector gives an infinite reciprocal and
        /// NaN components.
        /// </summary>
        public void normalize()
        {
            double mag = 1.0 / Length();
            this.x *= mag;
            this.y *= mag;
            this.z *= mag;
        }
        /// <summary>
        /// Normalizes a copy and leaves src unchanged; null gives null.
        /// </summary>
        public static Vector3D normalize(Vector3D src)
        {
            if(src != null)
            {
                Vector3D rv = new Vector3D(src.x, src.y, src.z);
                rv.normalize();
                return rv;
            }
            return default(Vector3D);
        }
        public void Negate()
        {
            x = -x;
            y = -y;
            z = -z;
        }
        /// <summary>
        /// Right-handed order; e.g. (1, 0, 0) cross (0, 1, 0) gives (0, 0, 1), and swapping the
        /// arguments negates the result.
        /// </summary>
        public static Vector3D Cross(Vector3D a, Vector3D b)
        {
            if(a == null || b == null)
            {
                return default(Vector3D);
            }
            return new Vector3D
            {
                x = a.y * b.z - a.z * b.y,
                y = a.z * b.x - a.x * b.z,
                z = a.x * b.y - a.y * b.x
            };
        }
        /// <summary>
        /// Reads fields directly, so a null argument throws NullReferenceException.
        /// </summary>
        public static double Dot(Vector3D a, Vector3D b)
        {
            return (a.x * b.x) + (a.y * b.y) + (a.z * b.z);
        }

        public static Vector3D operator +(Vector3D a, Vector3D b)
        {
            if(a == null || b == null)
            {
                return default(Vector3D);
            }

            return new Vector3D
            {
                x = a.x + b.x,
                y = a.y + b.y,
                z = a.z + b.z
            };
        }
        public static Vector3D operator -(Vector3D a, Vector3D b)
        {
            if (a == null || b == null)
            {
                return default(Vector3D);
            }
            return new Vector3D
            {
                x = a.x - b.x,
                y = a.y - b.y,
                z = a.z - b.z
            };
        }
        /// <summary>
        /// Component-wise product, neither dot nor cross; e.g. (1, 2, 3) times (4, 5, 6) gives (4,
        /// 10, 18).
        /// </summary>
        public static Vector3D operator *(Vector3D a, Vector3D b)
        {
            return new Vector3D
            {
                x = a.x * b.x,
                y = a.y * b.y,
                z = a.z * b.z
            };
        }
        public static Vector3D operator *(Vector3D value, double scale)
        {
            return new Vector3D
            {
                x = value.x * scale,
                y = value.y * scale,
                z = value.z * scale
            };
        }

        public static Vector3D operator *(double scale, Vector3D value)
        {
            return new Vector3D
            {
                x = value.x * scale,
                y = value.y * scale,
                z = value.z * scale
            };
        }

        /// <summary>
        /// Letters pick the row and digits the column, so x comes from A1, A2 and A3. This is the
        /// layout QuaternionD.toMatrix3 fills, which makes this product match QuaternionD.rotate.
        /// </summary>
        public static Vector3D operator *(Matrix3x3D matrix, Vector3D vector)
        {
            return new Vector3D
            {
                x = vector.x * (matrix.A1) + vector.y * (matrix.A2) + vector.z * (matrix.A3),
                y = vector.x * (matrix.B1) + vector.y * (matrix.B2) + vector.z * (matrix.B3),
                z = vector.x * (matrix.C1) + vector.y * (matrix.C2) + vector.z * (matrix.C3)
            };
        }

        /// <summary>
        /// Treats the vector as a point: the upper 3x3 part rotates and scales, and A4, B4 and C4
        /// add a translation. The fourth row is not used, so no perspective divide happens.
        /// </summary>
        public static Vector3D operator *(Matrix4x4D matrix, Vector3D vector)
        {
            return new Vector3D
            {
                x = vector.x * (matrix.A1) + vector.y * (matrix.A2) 
                + vector.z * (matrix.A3) + (matrix.A4),
                y = vector.x * (matrix.B1) + vector.y * (matrix.B2) + 
                vector.z * (matrix.B3) + (matrix.B4),
                z = vector.x * (matrix.C1) + vector.y * (matrix.C2)
                + vector.z * (matrix.C3) + (matrix.C4)
            };
        }

        /// <summary>
        /// Component-wise division; a zero component in b gives an infinity or NaN on that axis
        /// under floating-point rules.
        /// </summary>
        public static Vector3D operator /(Vector3D a, Vector3D b)
        {
            return new Vector3D
            {
                x = a.x / b.x,
                y = a.y / b.y,
                z = a.z / b.z
            };
        }
        public static Vector3D operator /(Vector3D value, double divisor)
        {
            // Takes one reciprocal and then does three multiplications; a divisor of 0 gives
            // infinite or NaN components.
            double scale = 1.0 / divisor;
            return new Vector3D
            {
                x = value.x * scale,
                y = value.y * scale,
                z = value.z * scale
            };
        }
        public static Vector3D operator -(Vector3D value)
        {
            return new Vector3D
            {
                x = -value.x,
                y = -value.y,
                z = -value.z
            };
        }

        /// <summary>
        /// Same expanded q v q* formula as QuaternionD.rotate, which is a pure rotation only for a
        /// unit quaternion.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vector3D Transform(Vector3D value, QuaternionD rotation)
        {
            double x1 = rotation.X + rotation.X;
            double y1 = rotation.Y + rotation.Y;
            double z1 = rotation.Z + rotation.Z;
            double xw1 = rotation.W * x1;
            double yw1 = rotation.W * y1;
            double zw1 = rotation.W * z1;
            double xx1 = rotation.X * x1;
            double xy1 = rotation.X * y1;
            double xz1 = rotation.X * z1;
            double yy1 = rotation.Y * y1;
            double yz1 = rotation.Y * z1;
            double zz1 = rotation.Z * z1;

            return new Vector3D(
                value.x * (1.0 - yy1 - zz1) + value.y * (xy1 - zw1) + value.z * (xz1 + yw1),
                value.x * (xy1 + zw1) + value.y * (1.0 - xx1 - zz1) + value.z * (yz1 - xw1),
                value.x * (xz1 - yw1) + value.y * (yz1 + xw1) + value.z * (1.0 - xx1 - yy1));
        }

        /// <summary>
        /// Exact component comparison; a null other is unequal.
        /// </summary>
        public bool Equals(Vector3D other)
        {
            return other != null && (x == other.x && y == other.y && z == other.z);
        }

        public override bool Equals(object obj)
        {
            return (obj is Vector3D) && this.Equals((Vector3D)obj);
        }

        /// <summary>
        /// Uses only x and y, so equal vectors still hash equal, while vectors that differ only in
        /// z share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.x.GetHashCode() + this.y.GetHashCode();
        }

        /// <summary>
        /// Uses the current culture, so the decimal separator follows the machine's settings.
        /// </summary>
        public override string ToString()
        {
            var currentCulture = System.Globalization.CultureInfo.CurrentCulture;
            return string.Format(currentCulture, "{{X:{0} Y:{1} Z:{2}}}", new object[]
            {
                this.x.ToString(currentCulture),
                this.y.ToString(currentCulture),
                this.z.ToString(currentCulture)
            });
        }
        /// <summary>
        /// Three 8-byte BitConverter encodings of x, y and z, handed to ByteUtils.combine in that
        /// order; BitConverter uses the machine's byte order.
        /// </summary>
        public byte[] ToBytes()
        {
            return ByteUtils.combine(new List<byte[]>
            {
                BitConverter.GetBytes(x),
                BitConverter.GetBytes(y),
                BitConverter.GetBytes(z)
            });
        }
        /// <summary>
        /// Averages the two points; e.g. (0, 0, 0) and (2, 4, 6) give (1, 2, 3).
        /// </summary>
        public static Vector3D getMidPoint(Vector3D v1, Vector3D v2)
        {
            return (v1 + v2) * 0.5;
        }
    }

}
