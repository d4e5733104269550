using System;

namespace elleRix.Geometry
{
    /// <summary>
    /// Geometric point container. Provides read only values.
    /// </summary>
    public class ElleRixPoint : IEquatable<ElleRixPoint>
    {
        /// <summary>
        /// Fields are protected so a derived point can set them, but this class never changes them
        /// after construction, which keeps the hash code stable while a point sits in a hash set or
        /// dictionary key.
        /// </summary>
        protected double _x;
        protected double _y;
        protected double _z;
        /// <summary>
        /// Creation of a deep copy of the given point
        /// </summary>
        /// <param name="other">The original</param>
        public ElleRixPoint(ElleRixPoint other)
        {
            // Reads the fields of other directly, so a null other throws NullReferenceException
            // rather than ArgumentNullException.
            _x = other._x;
            _y = other._y;
            _z = other._z;
        }

        /// <summary>
        /// Creation of a new point with xyz triple
        /// </summary>
        /// <param name="x">x coordinate</param>
        /// <param name="y">y coordinate</param>
        /// <param name="z">z coordinate</param>
        public ElleRixPoint(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }
        

        /// <summary>
        /// Overrides Object.Equals
        /// </summary>
        /// <param name="obj">The other object</param>
        /// <returns>True if the other is equal to this</returns>
        public override bool Equals(object obj)
        {
            var pp = obj as ElleRixPoint;
            if (pp == null)
                return false;
            return Equals(pp);
        }

        /// <summary>
        /// Overrides IEquatable.Equals       
        /// </summary>
        /// <param name="other">the other object</param>
        /// <returns>True if all the coordinates are the same</returns>
        public virtual bool Equals(ElleRixPoint other)
        {
            if (other == null)
                return false;
            // Exact floating-point comparison with no tolerance: 0.1+0.2 and 0.3 give unequal
            // points. NaN never equals itself, so a point with a NaN coordinate is not equal to
            // its own copy.
            return _x == other._x && _y == other._y && _z == other._z;
            

        }

        /// <summary>
        /// Overrides Object.GetHashCode
        /// </summary>
        /// <returns>A hash code value for this instance.</returns>
        public override int GetHashCode()
        {
            // Hashes the same three values Equals compares, so equal points always hash alike.
            var hash =(_x, _y, _z).GetHashCode();
            // Keeps this instance reachable until the fields have been read; the same pattern
            // repeats through these files.
            GC.KeepAlive(this);
            return hash;
        }

        /// <summary>
        /// Overrides Object.ToString
        /// </summary>
        /// <returns>A string that represents x;y;z coordinates of this point instance.</returns>
        public override string ToString()
        {
            // Uses the current culture, so a decimal comma may appear inside the brackets, e.g.
            // [1,5;2;3].
            var str = string.Format("[{0};{1};{2}]", _x, _y, _z);
            GC.KeepAlive(this);
            return str;
        }

        /// <summary>
        /// X coordinate
        /// </summary>
        public double X => _x;

        /// <summary>
        /// Y coordinate
        /// </summary>
        public double Y => _y;

        /// <summary>
        /// Z coordinate
        /// </summary>
        public double Z => _z;
    }
}
