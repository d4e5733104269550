/*
 * Mutable two-component double vector with component-wise arithmetic, exact equality and hashing,
 * culture-formatted text and rounding to a System.Drawing.Point. The public fields x and y and the
 * X and Y properties share the same storage, so a write through either is seen by the other. Every
 * operator returns a new instance, while Set, Normalize and Negate change the instance in place.
 */
using System;
using System.Globalization;
using System.Drawing;

namespace OblaVo.Maths
{
    /// <summary>
    /// Represents a vector with two double-precision floating-point values.
    /// </summary>
    public class Vector2D:IEquatable<Vector2D>, IVector2
    {
		public  double x ;
		public  double y ;

			public double X { get { return x; } set { x = value; } }
			public double Y { get { return y; } set { y = value; } }

        public Vector2D()
		{
		}
        public Vector2D(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
        public Vector2D(double v)
        {
            this.x = v;
            this.y = v;
        }
        /// <summary>
        /// A null source gives the zero vector instead of throwing.
        /// </summary>
        public Vector2D(IVector2 vec2)
        {
					if (vec2 != null)
					{
						this.x = vec2.X;
						this.y = vec2.Y;
					}
					else
					{
						this.x=0;
						this.y =0;
					}
        }
        /// <summary>
        /// Indexes 0 and 1 map to x and y; any other index reads as 0, and a write to it is
        /// ignored.
        /// </summary>
        public double this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return this.x;
                    case 1: return this.y;
                }
                return 0;

            }
            set
            {
                switch (index)
                { 
                    case 0: this.x = value; break;
                    case 1: this.y = value; break;
                }
            }
        }
	
		public System.Collections.Generic.IEnumerable<double> values
		{
			get
			{
				yield return this.x;
				yield return this.y;
			}
		}
		public void Set(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
        public double Length()
        {
            return (double)Math.Sqrt((double)LengthSquared());
        }
        public double LengthSquared()
        {
            return x * x + y * y;
        }
        /// <summary>
        /// Multiplies by the reciprocal length, so (3, 4) becomes (0.6, 0.8); a zero vector gives
        /// an infinite reciprocal and NaN components.
        /// </summary>
        public void Normalize()
        {
            double inverseLength = 1.0f / (double)Math.Sqrt((x * x) + (y * y));
            x *= inverseLength;
            y *= inverseLength;
        }
        public void Negate()
        {
            this.x = -this.x;
            this.y = -this.y;
        }
        public static Vector2D operator +(Vector2D a, Vector2D b)
        {
            Vector2D x = new Vector2D();

            x.x = a.x + b.x;
            x.y = a.y + b.y;
            return x;
        }
        public static Vector2D operator -(Vector2D a, Vector2D b)
        {
            Vector2D x = new Vector2D();
            x.x = a.x - b.x;
            x.y = a.y - b.y;
            return x;
        }
        public static Vector2D operator *(Vector2D a, Vector2D b)
        {
            Vector2D x = new Vector2D();
            x.x = a.x * b.x;
            x.y = a.y * b.y;
            return x;
        }
        public static Vector2D operator *(Vector2D value, double scale)
        {
            Vector2D x = new Vector2D();

            x.x = value.x * scale;
            x.y = value.y * scale;

            return x;
        }
        public static Vector2D operator *(double scale, Vector2D value)
        {
            Vector2D x = new Vector2D();

            x.x = value.x * scale;
            x.y = value.y * scale;

            return x;
        }
        public static Vector2D operator /(Vector2D a, Vector2D b)
        {
            Vector2D x = new Vector2D();
            x.x = a.x / b.x;
            x.y = a.y / b.y;
            return x;
        }
        /// <summary>
        /// Multiplies by 1/divisor rather than dividing, so results may differ from a true division
        /// in the last bits; a divisor of 0 gives infinite or NaN components.
        /// </summary>
        public static Vector2D operator /(Vector2D value, double divisor)
        {
            Vector2D x = new Vector2D();

            double invDivisor = 1 / divisor;
            x.x = value.x * invDivisor;
            x.y = value.y * invDivisor;

            return x;
        }
        public static Vector2D operator -(Vector2D value)
        {
            Vector2D x = new Vector2D();
            x.x = -value.x;
            x.y = -value.y;
            return x;
        }
        /// <summary>
        /// Exact comparison; a null other throws NullReferenceException, while the object overload
        /// returns false for null because the is test fails.
        /// </summary>
        public bool Equals(Vector2D other)
        {
            return this.x == other.x && this.y == other.y;
        }
        public override bool Equals(object obj)
        {
            return (obj is Vector2D) ? this.Equals((Vector2D)obj) : false;
        }
        /// <summary>
        /// Equal vectors give equal sums, as hashing requires; swapped vectors such as (1, 2) and
        /// (2, 1) share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.x.GetHashCode() + this.y.GetHashCode();
        }
        /// <summary>
        /// Uses the current culture, so the decimal separator follows it; the doubled braces in the
        /// format string produce literal braces, as in {X:1.5 Y:2}.
        /// </summary>
        public override string ToString()
        {
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            return string.Format((IFormatProvider)currentCulture, "{{X:{0} Y:{1}}}", new object[] { this.x.ToString((IFormatProvider)currentCulture), this.y.ToString((IFormatProvider)currentCulture) });
        }
        /// <summary>
        /// Math.Round defaults to rounding halves to even, so 2.5 becomes 2 and 3.5 becomes 4
        /// before the cast to int.
        /// </summary>
        public static Point round(IVector2 value)
        {
            return new Point((int)Math.Round(value.X), (int)Math.Round(value.Y));
        }
    }
}
