/*
 * Stores a 4x4 matrix as sixteen public fields named by row and column, fills it by row or by
 * column, and computes its determinant by cofactor expansion over 3x3 minors. Solve applies
 * Cramer's rule: it takes determinants of fresh copies of A, each with one column swapped for b,
 * so the caller's matrix is left unchanged. Align builds a homogeneous system from four source
 * points and solves it three times, once per target coordinate. The result is a coordinate system
 * whose basis matrix and origin map the source points onto the targets.
 */
using System;

namespace valtenia.VectorGeometry
{
    public class Matrix4d
    {
        /// <summary>
        /// Field aRC holds row R and column C, and a new instance starts with every entry zero.
        /// </summary>
        public double a00;
        public double a01;
        public double a02;
        public double a03;
        public double a10;
        public double a11;
        public double a12;
        public double a13;
        public double a20;
        public double a21;
        public double a22;
        public double a23;
        public double a30;
        public double a31;
        public double a32;
        public double a33;

        public Matrix4d() { }
        /// <summary>
        /// Copies every entry into a new instance, so Solve can overwrite columns without touching
        /// the source matrix.
        /// </summary>
        public Matrix4d DeepCopy()
        {
            return new Matrix4d
            {
                a00 = this.a00,
                a01 = this.a01,
                a02 = this.a02,
                a03 = this.a03,
                a10 = this.a10,
                a11 = this.a11,
                a12 = this.a12,
                a13 = this.a13,
                a20 = this.a20,
                a21 = this.a21,
                a22 = this.a22,
                a23 = this.a23,
                a30 = this.a30,
                a31 = this.a31,
                a32 = this.a32,
                a33 = this.a33
            };
        }

        /// <summary>
        /// Writes a1 to a4 across the given row from left to right, and any row outside 0 to 3
        /// throws before anything is written.
        /// </summary>
        public void SetRow(int row, double a1, double a2, double a3, double a4)
        {
            if (row == 0)
            {
                this.a00 = a1;
                this.a01 = a2;
                this.a02 = a3;
                this.a03 = a4;
            }
            else if (row == 1)
            {
                this.a10 = a1;
                this.a11 = a2;
                this.a12 = a3;
                this.a13 = a4;
            }
            else if (row == 2)
            {
                this.a20 = a1;
                this.a21 = a2;
                this.a22 = a3;
                this.a23 = a4;
            }
            else if (row == 3)
            {
                this.a30 = a1;
                this.a31 = a2;
                this.a32 = a3;
                this.a33 = a4;
            }
            else
            {
                throw new IndexOutOfRangeException("Row parameter " + row.ToString() + " is not valid. Value must be between 0 and 3.");
            }
        }

        /// <summary>
        /// Writes a1 to a4 down the given column from top to bottom, so passing b puts b[i] in row
        /// i, and any column outside 0 to 3 throws.
        /// </summary>
        public void SetColumn(int column, double a1, double a2, double a3, double a4)
        {
            if (column == 0)
            {
                this.a00 = a1;
                this.a10 = a2;
                this.a20 = a3;
                this.a30 = a4;
            }
            else if (column == 1)
            {
                this.a01 = a1;
                this.a11 = a2;
                this.a21 = a3;
                this.a31 = a4;
            }
            else if (column == 2)
            {
                this.a02 = a1;
                this.a12 = a2;
                this.a22 = a3;
                this.a32 = a4;
            }
            else if (column == 3)
            {
                this.a03 = a1;
                this.a13 = a2;
                this.a23 = a3;
                this.a33 = a4;
            }
            else
            {
                throw new IndexOutOfRangeException("Column parameter " + column.ToString() + " is not valid. Value must be between 0 and 3.");
            }
        }

        /// <summary>
        /// Expands along the first column: each entry ai0 is multiplied by the 3x3 minor left after
        /// removing row i and column 0, with signs alternating +, -, +, -.
        /// </summary>
        public double Determinant
        {
            get
            {
                // One minor is reused, starting as rows 1 to 3, and each later block overwrites a
                // single row so the minor drops the next row in turn; reordering the blocks would
                // pair entries with the wrong minors.
                Matrix3d minor = new Matrix3d();
                minor.a00 = this.a11;
                minor.a01 = this.a12;
                minor.a02 = this.a13;
                minor.a10 = this.a21;
                minor.a11 = this.a22;
                minor.a12 = this.a23;
                minor.a20 = this.a31;
                minor.a21 = this.a32;
                minor.a22 = this.a33;
                double det0 = this.a00 * minor.Determinant;

                // The minor now holds rows 0, 2 and 3, which is the minor of a10.
                minor.a00 = this.a01;
                minor.a01 = this.a02;
                minor.a02 = this.a03;
                double det1 = this.a10 * minor.Determinant;

                // Rows 0, 1 and 3 give the minor of a20.
                minor.a10 = this.a11;
                minor.a11 = this.a12;
                minor.a12 = this.a13;
                double det2 = this.a20 * minor.Determinant;

                // Rows 0, 1 and 2 give the minor of a30.
                minor.a20 = this.a21;
                minor.a21 = this.a22;
                minor.a22 = this.a23;
                double det3 = this.a30 * minor.Determinant;

                return det0 - det1 + det2 - det3;
            }
        }

        /// <summary>
        /// b must hold at least four values, and only its first four are read.
        /// </summary>
        public static double[] Solve(Matrix4d A, double[] b)
        {
            // A*x = b
            // solution via Cramer's rule
            // each column of Matrix A is replaced by vector b
            // then its determinant is divided by determinant of A
            Matrix4d Acopy = A.DeepCopy(); // used for determinants
            double det = Acopy.Determinant;
            // double.Epsilon is the smallest positive double, so only a zero or subnormal
            // determinant is rejected, while nearly singular matrices pass and may give very large
            // results.
            if (Math.Abs(det) < double.Epsilon)
            {
                throw new ArithmeticException("Determinant equals zero. Matrix is singular. Return null.");
            }
            double det_inv = 1d / det;

            // calculate first column solution
            Acopy.SetColumn(0, b[0], b[1], b[2], b[3]);
            // Acopy has already supplied det, so overwriting its column 0 is harmless; the other
            // columns use fresh copies of A because each needs exactly one column replaced.
            double x0 = Acopy.Determinant;

            // calculate second column solution
            Matrix4d hold = A.DeepCopy();
            hold.SetColumn(1, b[0], b[1], b[2], b[3]);
            double x1 = hold.Determinant;

            // calculate third column solution
            Matrix4d hold2 = A.DeepCopy();
            hold2.SetColumn(2, b[0], b[1], b[2], b[3]);
            double x2 = hold2.Determinant;

            // calculate fourth column solution
            Matrix4d hold3 = A.DeepCopy();
            hold3.SetColumn(3, b[0], b[1], b[2], b[3]);
            double x3 = hold3.Determinant;

            // Each x_i is det(A with column i replaced by b) divided by det(A); for example, the
            // identity matrix gives x = b.
            return new double[] { det_inv * x0, det_inv * x1, det_inv * x2, det_inv * x3 };
        }

        /// <summary>
        /// Finds the affine map v = R·u + t that sends each u_k to v_k, where each solve satisfies
        /// [ux uy uz 1]·[r0 r1 r2 t] = one coordinate of v.
        /// </summary>
        public static CoordinateSystem Align(Point u1, Point u2, Point u3, Point u4, Point v1, Point v2, Point v3, Point v4)
        {
            CoordinateSystem result = new CoordinateSystem();

            // The rows are points in homogeneous form, and the matrix is singular when the four u
            // points are coplanar.
            Matrix4d system = new Matrix4d();
            system.SetRow(0, u1.X, u1.Y, u1.Z, 1d);
            system.SetRow(1, u2.X, u2.Y, u2.Z, 1d);
            system.SetRow(2, u3.X, u3.Y, u3.Z, 1d);
            system.SetRow(3, u4.X, u4.Y, u4.Z, 1d);

            if (Math.Abs(system.Determinant) < double.Epsilon)
            {
                throw new ArithmeticException("Determinant equals zero. Matrix is singular. Return null.");
            }

            // Each b vector collects one coordinate of all four targets, so each solve yields one
            // row of R plus one component of t.
            double[] b0 = new double[] { v1.X, v2.X, v3.X, v4.X };
            double[] b1 = new double[] { v1.Y, v2.Y, v3.Y, v4.Y };
            double[] b2 = new double[] { v1.Z, v2.Z, v3.Z, v4.Z };

            // solve for the coefficients
            double[] s0 = Solve(system, b0);
            double[] s1 = Solve(system, b1);
            double[] s2 = Solve(system, b2);

            Matrix3d rot = new Matrix3d();
            rot.SetRow(0, new Vector3d(s0[0], s0[1], s0[2]));
            rot.SetRow(1, new Vector3d(s1[0], s1[1], s1[2]));
            rot.SetRow(2, new Vector3d(s2[0], s2[1], s2[2]));
            result.BasisVectorMatrix = rot;

            // The fourth coefficient of each solution is a translation component; for example, if
            // every v_k is u_k shifted by (1,2,3), then s0 = (1,0,0,1) and Origin = (1,2,3).
            result.Origin = new Point(s0[3], s1[3], s2[3]);

            return result;
        }
    }
}
