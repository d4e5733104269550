using System;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Dense 3x3 matrix stored as nine named fields; aRC holds row R, column C. Also used as a 2D
    /// transform in homogeneous coordinates (a02 and a12 hold the translation).
    /// </summary>
    [Serializable]
    public class Matrix3d
    {
        public double a00;
        public double a01;
        public double a02;
        public double a10;
        public double a11;
        public double a12;
        public double a20;
        public double a21;
        public double a22;

        public Matrix3d() { }

        public static Matrix3d IdentityMatrix3d()
        {
            return new Matrix3d { a00 = 1.0, a11 = 1.0, a22 = 1.0 };
        }

        /// <summary>
        /// Rotation by the angle in radians about the X axis (counterclockwise seen from its tip).
        /// </summary>
        public static Matrix3d RotationXAxis(double angle)
        {
            double cos = Math.Cos(angle);
            double sin = Math.Sin(angle);
            return new Matrix3d { a00 = 1.0, a11 = cos, a12 = -sin, a21 = sin, a22 = cos };
        }

        public static Matrix3d RotationYAxis(double angle)
        {
            double cos = Math.Cos(angle);
            double sin = Math.Sin(angle);
            return new Matrix3d { a00 = cos, a02 = sin, a11 = 1.0, a20 = -sin, a22 = cos };
        }

        public static Matrix3d RotationZAxis(double angle)
        {
            double cos = Math.Cos(angle);
            double sin = Math.Sin(angle);
            return new Matrix3d { a00 = cos, a01 = -sin, a10 = sin, a11 = cos, a22 = 1.0 };
        }

        /// <summary>
        /// 2D translation to the point's X and Y in homogeneous coordinates.
        /// </summary>
        public static Matrix3d Translation2D(Point point)
        {
            Matrix3d result = IdentityMatrix3d();
            result.a02 = point.X;
            result.a12 = point.Y;
            return result;
        }

        public void SetRow(int row, Vector3d values)
        {
            switch (row)
            {
                case 0:
                    a00 = values.X;
                    a01 = values.Y;
                    a02 = values.Z;
                    break;
                case 1:
                    a10 = values.X;
                    a11 = values.Y;
                    a12 = values.Z;
                    break;
                case 2:
                    a20 = values.X;
                    a21 = values.Y;
                    a22 = values.Z;
                    break;
                default:
                    throw new IndexOutOfRangeException("Row parameter " + row.ToString() + " is not valid. Value must be between 0 and 2.");
            }
        }

        public double Determinant
        {
            get
            {
                return a00 * (a11 * a22 - a12 * a21)
                     - a01 * (a10 * a22 - a12 * a20)
                     + a02 * (a10 * a21 - a11 * a20);
            }
        }

        /// <summary>
        /// Inverse matrix; throws for a singular matrix.
        /// </summary>
        public Matrix3d Invert()
        {
            double det = Determinant;
            if (det == 0.0)
            {
                throw new ArithmeticException("Determinant equals zero. Matrix is singular.");
            }
            double f = 1.0 / det;
            return new Matrix3d
            {
                a00 = (a11 * a22 - a12 * a21) * f,
                a01 = (a02 * a21 - a01 * a22) * f,
                a02 = (a01 * a12 - a02 * a11) * f,
                a10 = (a12 * a20 - a10 * a22) * f,
                a11 = (a00 * a22 - a02 * a20) * f,
                a12 = (a02 * a10 - a00 * a12) * f,
                a20 = (a10 * a21 - a11 * a20) * f,
                a21 = (a01 * a20 - a00 * a21) * f,
                a22 = (a00 * a11 - a01 * a10) * f,
            };
        }

        public static Matrix3d operator *(Matrix3d l, Matrix3d r)
        {
            return new Matrix3d
            {
                a00 = l.a00 * r.a00 + l.a01 * r.a10 + l.a02 * r.a20,
                a01 = l.a00 * r.a01 + l.a01 * r.a11 + l.a02 * r.a21,
                a02 = l.a00 * r.a02 + l.a01 * r.a12 + l.a02 * r.a22,
                a10 = l.a10 * r.a00 + l.a11 * r.a10 + l.a12 * r.a20,
                a11 = l.a10 * r.a01 + l.a11 * r.a11 + l.a12 * r.a21,
                a12 = l.a10 * r.a02 + l.a11 * r.a12 + l.a12 * r.a22,
                a20 = l.a20 * r.a00 + l.a21 * r.a10 + l.a22 * r.a20,
                a21 = l.a20 * r.a01 + l.a21 * r.a11 + l.a22 * r.a21,
                a22 = l.a20 * r.a02 + l.a21 * r.a12 + l.a22 * r.a22,
            };
        }

        public static Vector3d operator *(Matrix3d m, Vector3d v)
        {
            return new Vector3d(
                m.a00 * v.X + m.a01 * v.Y + m.a02 * v.Z,
                m.a10 * v.X + m.a11 * v.Y + m.a12 * v.Z,
                m.a20 * v.X + m.a21 * v.Y + m.a22 * v.Z);
        }

        public static Point operator *(Matrix3d m, Point p)
        {
            return new Point(
                m.a00 * p.X + m.a01 * p.Y + m.a02 * p.Z,
                m.a10 * p.X + m.a11 * p.Y + m.a12 * p.Z,
                m.a20 * p.X + m.a21 * p.Y + m.a22 * p.Z);
        }
    }
}
