using System;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Endless line through Point along DirectionVector (the vector is kept as given, not scaled).
    /// </summary>
    [Serializable]
    public class Line
    {
        private Point _point;
        private Vector3d _directionVector;

        public Line(Point point, Vector3d directionVector)
        {
            _point = point;
            _directionVector = directionVector;
        }

        /// <summary>
        /// Line through both points; the direction runs from start to end.
        /// </summary>
        public Line(Point start, Point end)
        {
            _point = start;
            _directionVector = new Vector3d(start, end);
        }

        public Point Point
        {
            get { return _point; }
            set { _point = value; }
        }

        public Vector3d DirectionVector
        {
            get { return _directionVector; }
            set { _directionVector = value; }
        }

        /// <summary>
        /// Length of the direction vector (the distance between the two points the line was made of).
        /// </summary>
        public double Lenght()
        {
            return _directionVector.Norm;
        }

        /// <summary>
        /// Point at the distance from Point along the direction.
        /// </summary>
        public Point Extrapolate(double distance)
        {
            return _point + _directionVector.DeepCopy().Normalize() * distance;
        }

        /// <summary>
        /// Same line in the opposite direction, starting at the other end of the direction vector.
        /// </summary>
        public Line Invert()
        {
            return new Line(_point + _directionVector, -_directionVector);
        }

        /// <summary>
        /// Foot of the perpendicular from the point.
        /// </summary>
        public Point Project(Point point)
        {
            double squaredLength = _directionVector.Dot(_directionVector);
            if (squaredLength == 0.0)
            {
                return _point.DeepCopy();
            }
            double t = new Vector3d(_point, point).Dot(_directionVector) / squaredLength;
            return _point + _directionVector * t;
        }

        public double DistanceTo(Point point)
        {
            return point.DistanceTo(Project(point));
        }

        /// <summary>
        /// True when the point lies on the line within Global.AbsoluteEpsilon.
        /// </summary>
        public bool Contains(Point point)
        {
            return DistanceTo(point) <= Global.AbsoluteEpsilon;
        }

        /// <summary>
        /// Point where the lines meet (the middle of their shortest connection when it is within the
        /// global tolerance); null when they are parallel or miss each other.
        /// </summary>
        public Point Intersect3d(Line other)
        {
            Point onThis;
            Point onOther;
            if (!Edge.ClosestPoints(this, other, out onThis, out onOther))
            {
                return null;
            }
            if (!onThis.Equals(onOther))
            {
                return null;
            }
            return new Edge(onThis, onOther).MidPoint;
        }

        /// <summary>
        /// Point where the line meets the plane; null when it runs parallel to it.
        /// </summary>
        public Point Intersect3d(Plane plane)
        {
            return plane.Intersect3d(this);
        }

        /// <summary>
        /// Crossing of the lines in plan view, with the height of this line there; null when they are
        /// parallel in plan.
        /// </summary>
        public Point IntersectXY(Line other)
        {
            double denominator = _directionVector.X * other.DirectionVector.Y - _directionVector.Y * other.DirectionVector.X;
            if (denominator == 0.0)
            {
                return null;
            }
            double ex = other.Point.X - _point.X;
            double ey = other.Point.Y - _point.Y;
            double s = (ex * other.DirectionVector.Y - ey * other.DirectionVector.X) / denominator;
            return _point + _directionVector * s;
        }
    }
}
