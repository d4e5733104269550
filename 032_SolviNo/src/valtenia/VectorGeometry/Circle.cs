using System;
using System.Collections.Generic;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Circle about Center with Radius in the plane perpendicular to NormalVector.
    /// </summary>
    [Serializable]
    public class Circle
    {
        private Point _center;
        private double _radius;
        private Vector3d _normalVector;

        public Circle(Point center, double radius, Vector3d normalVector)
        {
            _center = center;
            _radius = radius;
            _normalVector = normalVector;
        }

        /// <summary>
        /// Circle through three points.
        /// </summary>
        public Circle(Point point1, Point point2, Point point3)
        {
            Circle circle = new Triangle(point1, point2, point3, false).Circumcircle;
            _center = circle.Center;
            _radius = circle.Radius;
            _normalVector = circle.NormalVector;
        }

        public Point Center
        {
            get { return _center; }
            set { _center = value; }
        }

        public double Radius
        {
            get { return _radius; }
            set { _radius = value; }
        }

        public Vector3d NormalVector
        {
            get { return _normalVector; }
            set { _normalVector = value; }
        }

        /// <summary>
        /// Points where the two circles cross in plan view (none, one where they touch, or two); Z is
        /// that of this circle's center.
        /// </summary>
        public IEnumerable<Point> Intersect2d(Circle other)
        {
            double dx = other.Center.X - _center.X;
            double dy = other.Center.Y - _center.Y;
            double d = Math.Sqrt(dx * dx + dy * dy);
            if (d == 0.0 || d > _radius + other.Radius + Global.AbsoluteEpsilon || d < Math.Abs(_radius - other.Radius) - Global.AbsoluteEpsilon)
            {
                yield break;
            }
            double a = (_radius * _radius - other.Radius * other.Radius + d * d) / (2.0 * d);
            double h = Math.Sqrt(Math.Max(0.0, _radius * _radius - a * a));
            double mx = _center.X + a * dx / d;
            double my = _center.Y + a * dy / d;
            if (h <= Global.AbsoluteEpsilon)
            {
                yield return new Point(mx, my, _center.Z);
                yield break;
            }
            yield return new Point(mx + h * dy / d, my - h * dx / d, _center.Z);
            yield return new Point(mx - h * dy / d, my + h * dx / d, _center.Z);
        }
    }
}
