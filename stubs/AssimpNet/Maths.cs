// Stand-in for AssimpNet: vector, matrix and quaternion types (row-major matrices, column vectors,
// translation in the fourth column).
using System;
using OblaVo.Maths.Three;

namespace Assimp
{
    public struct Color4D
    {
        public Color4D(float r, float g, float b, float a = 1f)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public float R, G, B, A;
    }

    /// <summary>
    /// Unlike AssimpNet's Vector3D, this one also implements IVector3, whose double coordinates are
    /// cast to float on every set.
    /// </summary>
    public struct Vector3D : IVector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3D(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Vector3D(IVector3 v)
        {
            X = (float)v.X;
            Y = (float)v.Y;
            Z = (float)v.Z;
        }

        double IVector3.X { get => X; set => X = (float)value; }
        double IVector3.Y { get => Y; set => Y = (float)value; }
        double IVector3.Z { get => Z; set => Z = (float)value; }

        public float Length() => (float)Math.Sqrt(X * X + Y * Y + Z * Z);

        public static Vector3D operator +(Vector3D a, Vector3D b) => new Vector3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3D operator -(Vector3D a, Vector3D b) => new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3D operator -(Vector3D a) => new Vector3D(-a.X, -a.Y, -a.Z);
        public static Vector3D operator *(Vector3D a, float s) => new Vector3D(a.X * s, a.Y * s, a.Z * s);
        public static Vector3D operator /(Vector3D a, float s) => new Vector3D(a.X / s, a.Y / s, a.Z / s);

        public static Vector3D Cross(Vector3D a, Vector3D b) => new Vector3D(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);

        public override string ToString() => $"{{X:{X} Y:{Y} Z:{Z}}}";
    }

    public struct Matrix4x4 : IEquatable<Matrix4x4>
    {
        public float A1, A2, A3, A4;
        public float B1, B2, B3, B4;
        public float C1, C2, C3, C4;
        public float D1, D2, D3, D4;

        public Matrix4x4(Matrix4x4 m)
        {
            this = m;
        }

        public static Matrix4x4 Identity => new Matrix4x4 { A1 = 1, B2 = 1, C3 = 1, D4 = 1 };

        /// <summary>
        /// This takes any IVector3, where AssimpNet's overload takes a Vector3D.
        /// </summary>
        public static Matrix4x4 FromTranslation(IVector3 translation)
        {
            var m = Identity;
            m.A4 = (float)translation.X;
            m.B4 = (float)translation.Y;
            m.C4 = (float)translation.Z;
            return m;
        }

        private float this[int r, int c]
        {
            get
            {
                switch (r * 4 + c)
                {
                    case 0: return A1; case 1: return A2; case 2: return A3; case 3: return A4;
                    case 4: return B1; case 5: return B2; case 6: return B3; case 7: return B4;
                    case 8: return C1; case 9: return C2; case 10: return C3; case 11: return C4;
                    case 12: return D1; case 13: return D2; case 14: return D3; default: return D4;
                }
            }
            set
            {
                switch (r * 4 + c)
                {
                    case 0: A1 = value; break; case 1: A2 = value; break; case 2: A3 = value; break; case 3: A4 = value; break;
                    case 4: B1 = value; break; case 5: B2 = value; break; case 6: B3 = value; break; case 7: B4 = value; break;
                    case 8: C1 = value; break; case 9: C2 = value; break; case 10: C3 = value; break; case 11: C4 = value; break;
                    case 12: D1 = value; break; case 13: D2 = value; break; case 14: D3 = value; break; default: D4 = value; break;
                }
            }
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            var m = new Matrix4x4();
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                    m[r, c] = a[r, 0] * b[0, c] + a[r, 1] * b[1, c] + a[r, 2] * b[2, c] + a[r, 3] * b[3, c];
            return m;
        }

        public static Vector3D operator *(Matrix4x4 m, Vector3D v)
        {
            return new Vector3D(
                m.A1 * v.X + m.A2 * v.Y + m.A3 * v.Z + m.A4,
                m.B1 * v.X + m.B2 * v.Y + m.B3 * v.Z + m.B4,
                m.C1 * v.X + m.C2 * v.Y + m.C3 * v.Z + m.C4);
        }

        /// <summary>
        /// Direction transform: the upper 3x3 part only.
        /// </summary>
        internal Vector3D TransformDirection(Vector3D v)
        {
            return new Vector3D(A1 * v.X + A2 * v.Y + A3 * v.Z, B1 * v.X + B2 * v.Y + B3 * v.Z, C1 * v.X + C2 * v.Y + C3 * v.Z);
        }

        public bool Equals(Matrix4x4 o)
        {
            for (int i = 0; i < 16; i++)
                if (this[i / 4, i % 4] != o[i / 4, i % 4])
                    return false;
            return true;
        }

        public override bool Equals(object obj) => obj is Matrix4x4 m && Equals(m);
        public override int GetHashCode() => (A1, A2, A3, A4, B1, B2, B3, B4).GetHashCode() ^ (C1, C2, C3, C4, D1, D2, D3, D4).GetHashCode();
        public static bool operator ==(Matrix4x4 a, Matrix4x4 b) => a.Equals(b);
        public static bool operator !=(Matrix4x4 a, Matrix4x4 b) => !a.Equals(b);
    }

    public struct Matrix3x3
    {
        public float A1, A2, A3;
        public float B1, B2, B3;
        public float C1, C2, C3;

        public static Matrix3x3 Identity => new Matrix3x3 { A1 = 1, B2 = 1, C3 = 1 };

        public float Determinant()
        {
            return A1 * (B2 * C3 - B3 * C2) - A2 * (B1 * C3 - B3 * C1) + A3 * (B1 * C2 - B2 * C1);
        }

        /// <summary>
        /// Inverts this matrix in place; a singular matrix is left unchanged.
        /// </summary>
        public void Inverse()
        {
            float det = Determinant();
            // AssimpNet, like native Assimp, fills a singular matrix with NaN; this stub returns
            // early and keeps the original values.
            if (det == 0)
                return;
            float inv = 1.0f / det;
            var m = this;
            A1 = (m.B2 * m.C3 - m.B3 * m.C2) * inv;
            A2 = (m.A3 * m.C2 - m.A2 * m.C3) * inv;
            A3 = (m.A2 * m.B3 - m.A3 * m.B2) * inv;
            B1 = (m.B3 * m.C1 - m.B1 * m.C3) * inv;
            B2 = (m.A1 * m.C3 - m.A3 * m.C1) * inv;
            B3 = (m.A3 * m.B1 - m.A1 * m.B3) * inv;
            C1 = (m.B1 * m.C2 - m.B2 * m.C1) * inv;
            C2 = (m.A2 * m.C1 - m.A1 * m.C2) * inv;
            C3 = (m.A1 * m.B2 - m.A2 * m.B1) * inv;
        }

        public static Vector3D operator *(Matrix3x3 m, Vector3D v)
        {
            return new Vector3D(
                m.A1 * v.X + m.A2 * v.Y + m.A3 * v.Z,
                m.B1 * v.X + m.B2 * v.Y + m.B3 * v.Z,
                m.C1 * v.X + m.C2 * v.Y + m.C3 * v.Z);
        }
    }

    public struct Quaternion
    {
        public float W, X, Y, Z;

        public Quaternion(float w, float x, float y, float z)
        {
            W = w;
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Rotation by angle (radians) about axis.
        /// </summary>
        public Quaternion(Vector3D axis, float angle)
        {
            float len = axis.Length();
            if (len > 0)
                axis = axis / len;
            float s = (float)Math.Sin(angle / 2);
            W = (float)Math.Cos(angle / 2);
            X = axis.X * s;
            Y = axis.Y * s;
            Z = axis.Z * s;
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.W * b.W - a.X * b.X - a.Y * b.Y - a.Z * b.Z,
                a.W * b.X + a.X * b.W + a.Y * b.Z - a.Z * b.Y,
                a.W * b.Y - a.X * b.Z + a.Y * b.W + a.Z * b.X,
                a.W * b.Z + a.X * b.Y - a.Y * b.X + a.Z * b.W);
        }

        public Matrix3x3 GetMatrix()
        {
            return new Matrix3x3
            {
                A1 = 1 - 2 * (Y * Y + Z * Z), A2 = 2 * (X * Y - Z * W), A3 = 2 * (X * Z + Y * W),
                B1 = 2 * (X * Y + Z * W), B2 = 1 - 2 * (X * X + Z * Z), B3 = 2 * (Y * Z - X * W),
                C1 = 2 * (X * Z - Y * W), C2 = 2 * (Y * Z + X * W), C3 = 1 - 2 * (X * X + Y * Y)
            };
        }
    }
}
