using System;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Ellipse about Center with the semi-axes along MajorAxis and MinorAxis (their lengths are the
    /// radii).
    /// </summary>
    public class Ellipse
    {
        public Point Center { get; set; }
        public Vector3d MajorAxis { get; set; }
        public Vector3d MinorAxis { get; set; }

        /// <summary>
        /// Point at the parameter angle t (radians): Center + cos(t) * MajorAxis + sin(t) * MinorAxis.
        /// </summary>
        public Point GetPointAtParameter(double t)
        {
            return Center + MajorAxis * Math.Cos(t) + MinorAxis * Math.Sin(t);
        }
    }
}
