/*
 * Stores one point as three freely settable double coordinates, filled in x, y, z order by its
 * only constructor, and marked serializable.
 */
using System;

namespace OblaVo.Maths
{
    /// <summary>
    /// A point with three double values.
    /// </summary>
    [Serializable]
    public class Coordinate3
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Coordinate3(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }
    }
}
