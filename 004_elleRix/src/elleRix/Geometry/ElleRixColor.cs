using System;

namespace elleRix.Geometry
{
    /// <summary>
    /// Colour of rendered triangles: red, green, blue and a transparency value.
    /// </summary>
    public class ElleRixColor : IEquatable<ElleRixColor>
    {
        private byte _r;
        private byte _g;
        private byte _b;
        private double _transparency;

        /// <summary>
        /// Constructor of the colour
        /// </summary>
        /// <param name="r">red</param>
        /// <param name="g">green</param>
        /// <param name="b">blue</param>
        /// <param name="transparency">transparency</param>
        public ElleRixColor(byte r, byte g, byte b, double transparency)
        {
            _r = r;
            _g = g;
            _b = b;
            _transparency = transparency;
        }

        /// <summary>
        /// Overrides Object.Equals
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as ElleRixColor);
        }

        /// <summary>
        /// Overrides IEquatable.Equals. All four values must be the same.
        /// </summary>
        public virtual bool Equals(ElleRixColor other)
        {
            if (other == null)
                return false;
            return _r == other._r && _g == other._g && _b == other._b && _transparency == other._transparency;
        }

        /// <summary>
        /// Overrides Object.GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            return (_r, _g, _b, _transparency).GetHashCode();
        }

        /// <summary>
        /// Red
        /// </summary>
        public byte R => _r;
        /// <summary>
        /// Green
        /// </summary>
        public byte G => _g;
        /// <summary>
        /// Blue
        /// </summary>
        public byte B => _b;
        /// <summary>
        /// Transparency
        /// </summary>
        public double Transparency => _transparency;
    }
}
