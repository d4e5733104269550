/*
 * Holds a mutable point or vector of four doubles (X, Y, Z, W) and provides tolerant 2D equality,
 * exact 3D equality, ordering, vector arithmetic, dot and cross products, normalisation and 4×4
 * matrix transforms. The +, -, *, / and % operators, other than the matrix products, work on X, Y
 * and Z and build their result with the three-argument constructor, so the result's W is 0.
 * Equality is linked end to end: == goes through Object.Equals to the tolerant 2D Equals, and
 * GetHashCode returns a constant so that values equal within the tolerance share a hash. Set,
 * Normalize, Scale and Transform change the instance in place, while the operators and static
 * helpers return new instances.
 */
using System;
using System.Collections.Generic;
using OblaVo.Maths.Three;

namespace OblaVo.Maths
{
    /// <summary>
    /// Summary description for Coordinate.
    /// </summary>
    [Serializable]
    public class Coordinate4 : ICloneable, IComparable, IComparable<Coordinate4>, IEquatable<Coordinate4>
    {
        private double X;
        private double Y;
        private double Z;
        private double W;

        public double x
        {
            get { return X; }
            set { X = value; }
        }
        public double y
        {
            get { return Y; }
            set { Y = value; }
        }
        public double z
        {
            get { return Z; }
            set { Z = value; }
        }
        public double w
        {
            get { return W; }
            set { W = value; }
        }

        public Coordinate4(double x, double y, double z, double w)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.W = w;
        }
        public Coordinate4(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.W = 0.0;
        }
        /// <summary>
        /// Copies only X, Y and Z, so the new instance's W is 0 whatever c.W holds;
        /// Set(Coordinate4) and Clone copy all four components.
        /// </summary>
        public Coordinate4(Coordinate4 c) : this(c.X, c.Y, c.Z)
        {
        }
        /// <summary>
        /// Z becomes NaN, not 0, so Distance, Length and Dot return NaN for such a coordinate,
        /// while Equals3D still matches two of them.
        /// </summary>
        public Coordinate4(double x, double y) : this(x, y, System.Double.NaN)
        {
        }
        public Coordinate4() : this(0.0, 0.0, 0.0, 0.0)
        {
        }
        public void Set(double x, double y, double z, double w)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.W = w;
        }
        /// <summary>
        /// W is reset to 0 rather than kept.
        /// </summary>
        public void Set(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.W = 0.0;
        }
        /// <summary>
        /// Z becomes 0 here, whereas the two-argument constructor gives NaN.
        /// </summary>
        public void Set(double x, double y)
        {
            this.X = x;
            this.Y = y;
            this.Z = 0.0;
            this.W = 0.0;
        }
        public void Set(Coordinate4 c)
        {
            this.X = c.X;
            this.Y = c.Y;
            this.Z = c.Z;
            this.W = c.W;
        }
        /// <summary>
        /// The getter returns this instance itself, so changes made through the result change the
        /// original; the setter copies all four components from value.
        /// </summary>
        public Coordinate4 CoordinateValue
        {
            get
            {
                return this;
            }
            set
            {
                this.X = value.X;
                this.Y = value.Y;
                this.Z = value.Z;
                this.W = value.W;
            }
        }
        /// <summary>
        /// Indexes 0 to 3 map to X, Y, Z and W; the getter throws for any other index, while the
        /// setter ignores it.
        /// </summary>
        public double this[int index]
        {
            get
            {
                if (index == 0) return this.X;
                if (index == 1) return this.Y;
                if (index == 2) return this.Z;
                if (index == 3) return this.W;
                throw new Exception("Coordinate index out of bounds");
            }
            set
            {
                if (index == 0) this.X = value;
                else if (index == 1) this.Y = value;
                else if (index == 2) this.Z = value;
                else if (index == 3) this.W = value;
            }
        }
        /// <summary>
        /// Iterator: each component is read only when the enumeration reaches it, so a change made
        /// mid-enumeration shows up in the values still to come.
        /// </summary>
        public IEnumerable<double> values
        {
            get
            {
                yield return X;
                yield return Y;
                yield return Z;
                yield return W;
            }
        }
        /// <summary>
        /// Each angle is degrees + minutes/60 + seconds/3600, e.g. 10°, 30', 36" gives 10 + 0.5 +
        /// 0.01 = 10.51; longitude becomes X, latitude Y, and the two-argument constructor leaves Z
        /// NaN.
        /// </summary>
        public static Coordinate4 FromDMS(double longDegrees, double longMinutes, double longSeconds, double latDegrees, double latMinutes, double latSeconds)
        {
            var longitude = longDegrees + longMinutes / 60d + longSeconds / 3600d;
            var latitude = latDegrees + latMinutes / 60d + latSeconds / 3600d;
            return new Coordinate4(longitude, latitude);
        }
        /// <summary>
        /// Equal when X and Y each differ by at most 0.01, with Z and W ignored; (1.000, 2.000)
        /// matches (1.008, 1.995) but not (1.02, 2.0).
        /// </summary>
        public bool Equals2D(Coordinate4 other)
        {
            if (Math.Abs(X - other.X) > 0.01) return false;
            if (Math.Abs(Y - other.Y) > 0.01) return false;
            return true;
        }
        public static bool Equals2D(Coordinate4 pt1, Coordinate4 pt2)
        {
            if (System.Math.Abs(pt1.X - pt2.X) > 0.01) return false;
            if (System.Math.Abs(pt1.Y - pt2.Y) > 0.01) return false;
            return true;
        }
        /// <summary>
        /// Null and non-Coordinate4 objects give false; otherwise the tolerant 2D test decides.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other == null) return false;
            if (!(other is Coordinate4)) return false;
            return Equals((Coordinate4)other);
        }
        /// <summary>
        /// So Equals, == and != all use the 0.01 X/Y tolerance, not the exact Equals3D.
        /// </summary>
        public bool Equals(Coordinate4 other)
        {
            return Equals2D(other);
        }

        /// <summary>
        /// Object.Equals returns true for two nulls and false if only one is null, otherwise it
        /// calls the Equals(object) override, so == does not throw on null operands.
        /// </summary>
        public static bool operator ==(Coordinate4 obj1, Coordinate4 obj2)
        {
            return Object.Equals(obj1, obj2);
        }

        public static bool operator !=(Coordinate4 obj1, Coordinate4 obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// A non-Coordinate4 argument throws InvalidCastException; null passes the cast and then
        /// throws NullReferenceException in the typed overload.
        /// </summary>
        public int CompareTo(Object o)
        {
            Coordinate4 other = (Coordinate4)o;
            return CompareTo(other);
        }

        /// <summary>
        /// Orders by X, then Y, using exact comparisons; Z and W take no part, so (1, 2, 5) and (1,
        /// 2, 9) compare as 0.
        /// </summary>
        public int CompareTo(Coordinate4 other)
        {
            if (this.X < other.X)
                return -1;
            if (this.X > other.X)
                return 1;
            if (this.Y < other.Y)
                return -1;
            if (this.Y > other.Y)
                return 1;
            return 0;
        }
        /// <summary>
        /// Exact comparison of X, Y and Z with W ignored; the NaN test is needed because NaN == NaN
        /// is false, and it lets two coordinates from the two-argument constructor match.
        /// </summary>
        public bool Equals3D(Coordinate4 other)
        {
            return (X == other.X) && (Y == other.Y) && ((Z == other.Z)
                || (Double.IsNaN(Z) && Double.IsNaN(other.Z)));
        }
        public static bool Equals3D(Coordinate4 pt1, Coordinate4 pt2)
        {
            return pt1.X == pt2.X && pt1.Y == pt2.Y && (pt1.Z == pt2.Z || Double.IsNaN(pt1.Z) && Double.IsNaN(pt2.Z));
        }

        /// <summary>
        /// Shows X, Y and Z only; W is left out.
        /// </summary>
        public override string ToString()
        {
            return "(" + X + ", " + Y + ", " + Z + ")";
        }

        /// <summary>
        /// A memberwise copy of the four doubles gives an independent instance that keeps W.
        /// </summary>
        public Object Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// Returns the distance from the origin (0, 0)
        /// </summary>
        public double Distance()
        {
            // Z takes part, so a NaN Z makes the result NaN; Distance2D avoids that.
            double x1 = X;
            double y1 = Y;
            double z1 = Z;
            return Math.Sqrt(x1 * x1 + y1 * y1 + z1 * z1);
        }
        /// <summary>
        /// Euclidean distance over X, Y and Z, ignoring W; (0, 0, 0) to (3, 4, 12) gives √169 = 13.
        /// </summary>
        public double Distance(Coordinate4 p)
        {
            double x1 = X - p.X;
            double y1 = Y - p.Y;
            double z1 = Z - p.Z;
            return Math.Sqrt(x1 * x1 + y1 * y1 + z1 * z1);
        }
        /// <summary>
        /// Returns the distance from this and P
        /// </summary>
        public double Distance2D(Coordinate4 p)
        {
            // Z is not read, so the result stays finite when Z is NaN.
            double x1 = X - p.X;
            double y1 = Y - p.Y;
            return Math.Sqrt(x1 * x1 + y1 * y1);
        }

        /// <summary>
        /// Returns the same value for every coordinate, because Equals allows a 0.01 tolerance in
        /// X and Y and ignores Z and W.
        /// </summary>
        public override int GetHashCode()
        {
            return 17;
        }

        public static Coordinate4 operator +(Coordinate4 coord1, Coordinate4 coord2)
        {
            return new Coordinate4(coord1.X + coord2.X, coord1.Y + coord2.Y, coord1.Z + coord2.Z);
        }
        public static Coordinate4 operator +(Coordinate4 coord1, double d)
        {
            return new Coordinate4(coord1.X + d, coord1.Y + d, coord1.Z + d);
        }
        public static Coordinate4 operator +(double d, Coordinate4 coord1)
        {
            return coord1 + d;
        }
        /// <summary>
        /// Component-wise product, not a dot or cross product; Dot and % provide those.
        /// </summary>
        public static Coordinate4 operator *(Coordinate4 coord1, Coordinate4 coord2)
        {
            return new Coordinate4(coord1.X * coord2.X, coord1.Y * coord2.Y, coord1.Z * coord2.Z);
        }
        public static Coordinate4 operator *(Coordinate4 coord1, double d)
        {
            return new Coordinate4(coord1.X * d, coord1.Y * d, coord1.Z * d);
        }
        public static Coordinate4 operator *(double d, Coordinate4 coord1)
        {
            return coord1 * d;
        }
        /// <summary>
        /// Treats P as the row vector (X, Y, Z, 1) times m, so row 4 of m adds the translation and
        /// P.W is not read; with the identity apart from M41 = 5, (1, 2, 3) becomes (6, 2, 3, 1).
        /// </summary>
        public static Coordinate4 operator *(Coordinate4 P, Matrix4d m)
        {
            var xti = P.X * m.M11 + P.Y * m.M21 + P.Z * m.M31 + m.M41;
            var yti = P.X * m.M12 + P.Y * m.M22 + P.Z * m.M32 + m.M42;
            var zti = P.X * m.M13 + P.Y * m.M23 + P.Z * m.M33 + m.M43;
            var wti = P.X * m.M14 + P.Y * m.M24 + P.Z * m.M34 + m.M44;

            return new Coordinate4(xti, yti, zti, wti);
        }
        /// <summary>
        /// Uses the same row-vector formula, so m * P equals P * m.
        /// </summary>
        public static Coordinate4 operator *(Matrix4d m, Coordinate4 P)
        {
            var xti = P.X * m.M11 + P.Y * m.M21 + P.Z * m.M31 + m.M41;
            var yti = P.X * m.M12 + P.Y * m.M22 + P.Z * m.M32 + m.M42;
            var zti = P.X * m.M13 + P.Y * m.M23 + P.Z * m.M33 + m.M43;
            var wti = P.X * m.M14 + P.Y * m.M24 + P.Z * m.M34 + m.M44;

            return new Coordinate4(xti, yti, zti, wti);
        }
        public static Coordinate4 operator -(Coordinate4 coord1, Coordinate4 coord2)
        {
            return new Coordinate4(coord1.X - coord2.X, coord1.Y - coord2.Y, coord1.Z - coord2.Z);
        }
        public static Coordinate4 operator -(Coordinate4 coord1, double d)
        {
            return new Coordinate4(coord1.X - d, coord1.Y - d, coord1.Z - d);
        }
        /// <summary>
        /// Subtracts each component from d: 10 - (1, 2, 3) gives (9, 8, 7).
        /// </summary>
        public static Coordinate4 operator -(double d, Coordinate4 coord1)
        {
            return new Coordinate4(d - coord1.X, d - coord1.Y, d - coord1.Z);
        }
        public static Coordinate4 operator /(Coordinate4 coord1, Coordinate4 coord2)
        {
            return new Coordinate4(coord1.X / coord2.X, coord1.Y / coord2.Y, coord1.Z / coord2.Z);
        }
        public static Coordinate4 operator /(Coordinate4 coord1, double d)
        {
            return new Coordinate4(coord1.X / d, coord1.Y / d, coord1.Z / d);
        }
        public static Coordinate4 operator /(double d, Coordinate4 coord1)
        {
            return coord1 / d;
        }
        /// <summary>
        /// 3D cross product of X, Y and Z with W 0; (1, 0, 0) % (0, 1, 0) gives (0, 0, 1). cross
        /// and Cross compute the same but set W to 1.
        /// </summary>
        public static Coordinate4 operator %(Coordinate4 P1, Coordinate4 P2)
        {
            return new Coordinate4(P1.Y * P2.Z - P1.Z * P2.Y, P1.Z * P2.X - P1.X * P2.Z, P1.X * P2.Y - P1.Y * P2.X);
        }
        /// <summary>
        /// Builds a new array on each read, so writing into it does not change the coordinate.
        /// </summary>
        public double [] Coords
        {	
            get
            {
                return new double[4] { X, Y, Z, W };
            }
        }
        private Coordinate4 minus(IVector3 other)
        {
            X -= other.X;
            Y -= other.Y;
            Z -= other.Z;
            return this;
        }
        public int NumOrdinates
        {
            get
            {
                return 4;
            }
        }
        public Coordinate4 cross(Coordinate4 p)
        {
            return new Coordinate4(Y * p.Z - Z * p.Y,
                                     Z * p.X - X * p.Z,
                                     X * p.Y - Y * p.X, 1.0);
        }
        /// <summary>
        /// Reads the other vector through IVector3's X, Y and Z; W of the result is 1.
        /// </summary>
        public Coordinate4 Cross(IVector3 other)
        {
            return new Coordinate4(this.y * other.Z - this.z * other.Y,
                                     this.z * other.X - this.x * other.Z,
                                     this.x * other.Y - this.y * other.X, 1);
        }
        /// <summary>
        /// Each component is a signed 3×3 minor of the three inputs, taken over the other three
        /// axes, so the result's four-component dot product with each input is 0.
        /// </summary>
        public static Coordinate4 Cross(Coordinate4 pv1, Coordinate4 pv2, Coordinate4 pv3)
        {
            Coordinate4 v = new Coordinate4();

            v.X = pv1.Y * (pv2.Z * pv3.W - pv3.Z * pv2.W) - pv1.Z * (pv2.Y * pv3.W - pv3.Y * pv2.W) + pv1.W * (pv2.Y * pv3.Z - pv2.Z * pv3.Y);
            v.Y = -(pv1.X * (pv2.Z * pv3.W - pv3.Z * pv2.W) - pv1.Z * (pv2.X * pv3.W - pv3.X * pv2.W) + pv1.W * (pv2.X * pv3.Z - pv3.X * pv2.Z));
            v.Z = pv1.X * (pv2.Y * pv3.W - pv3.Y * pv2.W) - pv1.Y * (pv2.X * pv3.W - pv3.X * pv2.W) + pv1.W * (pv2.X * pv3.Y - pv3.X * pv2.Y);
            v.W = -(pv1.X * (pv2.Y * pv3.Z - pv3.Y * pv2.Z) - pv1.Y * (pv2.X * pv3.Z - pv3.X * pv2.Z) + pv1.Z * (pv2.X * pv3.Y - pv3.X * pv2.Y));

            return v;
        }
        /// <summary>
        /// W never contributes to either Dot overload.
        /// </summary>
        public double Dot(Coordinate4 p)
        {
            return X * p.X + Y * p.Y + Z * p.Z;
        }
        public double Dot(IVector3 other)
        {
            return x * other.X + y * other.Y + z * other.Z;
        }
        public static Coordinate4 Cross(Coordinate4 p1, Coordinate4 p2)
        {
            return new Coordinate4(p1.Y * p2.Z - p1.Z * p2.Y,
                                     p1.Z * p2.X - p1.X * p2.Z,
                                     p1.X * p2.Y - p1.Y * p2.X, 1.0);
        }
        public static double Dot(Coordinate4 p1, Coordinate4 p2)
        {
            return p1.X * p2.X + p1.Y * p2.Y + p1.Z * p2.Z;
        }
        public static double Dot(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            return x1 * x2 + y1 * y2 + z1 * z2;
        }
        private double norm()
        {
            return Math.Sqrt(norm2());
        }
        private double norm2()
        {
            return X * X + Y * Y + Z * Z;
        }
        /// <summary>
        /// Returns a new unit vector with W 0 and leaves this instance unchanged; a zero-length
        /// vector gives NaN components because 0/0 is NaN.
        /// </summary>
        public Coordinate4 normalize()
        {
            double nrm = norm();
            return new Coordinate4(X / nrm, Y / nrm, Z / nrm);
        }
        public static Coordinate4 Normalize(Coordinate4 vP)
        {
            var lenP = Math.Sqrt(vP.X * vP.X + vP.Y * vP.Y + vP.Z * vP.Z);
            return new Coordinate4(vP.X / lenP, vP.Y / lenP, vP.Z / lenP);
        }
        /// <summary>
        /// In place, keeping W: (3, 0, 4) becomes (0.6, 0, 0.8).
        /// </summary>
        public void Normalize()
        {
            double nrm = norm();
            X /= nrm; Y /= nrm; Z /= nrm;
        }
        public double Length
        {
            get
            {
                return Math.Sqrt(X * X + Y * Y + Z * Z);
            }
        }
        /// <summary>
        /// Squares the square-rooted Length, so it can differ from X*X + Y*Y + Z*Z in the last
        /// bits.
        /// </summary>
        public double LengthSq
        {
            get
            {
                var len = Length;
                return len * len;
            }
        }
        /// <summary>
        /// acos of the 3D dot product over the product of lengths, in radians from 0 to π; (1, 0,
        /// 0) and (0, 1, 0) give π/2, and a zero-length input gives NaN.
        /// </summary>
        public static OblaVoAngle GetAngle(Coordinate4 p1, Coordinate4 p2)
        {
			var angle = new OblaVoAngle();
				angle.radians = Math.Acos(Dot(p1, p2) / (p1.Length * p2.Length));
            return angle;

        }
        /// <summary>
        /// Scales X, Y and Z of this instance in place and also returns a separate copy with W 0;
        /// later changes to one do not reach the other.
        /// </summary>
        public Coordinate4 Scale(double scale)
        {
            this.X *= scale;
            this.Y *= scale;
            this.Z *= scale;

            return new Coordinate4(this.X, this.Y, this.Z);
        }
        /// <summary>
        /// Leaves P unchanged, unlike the instance Scale.
        /// </summary>
        public static Coordinate4 Scale(Coordinate4 P, double scale)
        {
            return (P * scale);
        }
        private Coordinate4 unit_normal(Coordinate4 P0, Coordinate4 P1, Coordinate4 P2)
        {
            Coordinate4 V = (P1 - P0) % (P2 - P0);
            double len = V.norm();
            return new Coordinate4(V.X / len, V.Y / len, V.Z / len);
        }

        /// <summary>
        /// A copy of X, Y and Z with W 0; the values are not rescaled.
        /// </summary>
        public Coordinate4 ToMeter
        {
            get
            {
                return new Coordinate4(this.X, this.Y, this.Z);
            }
        }

        /// <summary>
        /// After the row-vector product, divides X, Y and Z by the computed W, while W itself keeps
        /// the undivided value; an affine matrix with last column (0, 0, 0, 1) gives W = 1 and no
        /// change, and W = 0 gives infinite or NaN components.
        /// </summary>
        public static Coordinate4 TransformCoordinate(Coordinate4 p, Matrix4d matrix)
        {
            Coordinate4 vTrans = new Coordinate4();
            vTrans.X = p.X * matrix.M11 + p.Y * matrix.M21 + p.Z * matrix.M31 + matrix.M41;
            vTrans.Y = p.X * matrix.M12 + p.Y * matrix.M22 + p.Z * matrix.M32 + matrix.M42;
            vTrans.Z = p.X * matrix.M13 + p.Y * matrix.M23 + p.Z * matrix.M33 + matrix.M43;
            vTrans.W = p.X * matrix.M14 + p.Y * matrix.M24 + p.Z * matrix.M34 + matrix.M44;

            vTrans.X /= vTrans.W;
            vTrans.Y /= vTrans.W;
            vTrans.Z /= vTrans.W;
            return vTrans;
        }
        /// <summary>
        /// Overwrites X, Y and Z but keeps this instance's W, then returns the separate result,
        /// whose W is 0.
        /// </summary>
        public Coordinate4 Transform(Matrix4d matrix)
        {
            Coordinate4 v = Transform(this, matrix);
            this.X = v.X;
            this.Y = v.Y;
            this.Z = v.Z;
            return v;
        }
        /// <summary>
        /// Omits the matrix's fourth column, so W stays 0 from the default constructor and no
        /// division by W happens.
        /// </summary>
        public static Coordinate4 Transform(Coordinate4 p, Matrix4d matrix)
        {
            Coordinate4 vTrans = new Coordinate4();
            vTrans.X = p.X * matrix.M11 + p.Y * matrix.M21 + p.Z * matrix.M31 + matrix.M41;
            vTrans.Y = p.X * matrix.M12 + p.Y * matrix.M22 + p.Z * matrix.M32 + matrix.M42;
            vTrans.Z = p.X * matrix.M13 + p.Y * matrix.M23 + p.Z * matrix.M33 + matrix.M43;
            return vTrans;
        }
    }
}
