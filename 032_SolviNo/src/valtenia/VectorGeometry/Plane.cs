using System;
using System.Collections.Generic;
using System.Linq;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Plane through Point with the normal NormalVector; DirectionVector1 and DirectionVector2 span it.
    /// Distances are signed: positive on the side the normal points to.
    /// </summary>
    [Serializable]
    public class Plane
    {
        private Point _point;
        private Vector3d _normalVector;
        private Vector3d _directionVector1;
        private Vector3d _directionVector2;

        /// <summary>
        /// Plane through the point with the given normal; the two direction vectors are chosen
        /// perpendicular to it.
        /// </summary>
        public Plane(Point point, Vector3d normalVector)
        {
            _point = point;
            _normalVector = normalVector.DeepCopy();
            Vector3d helper = Math.Abs(normalVector.X) <= Math.Abs(normalVector.Y) && Math.Abs(normalVector.X) <= Math.Abs(normalVector.Z)
                ? Vector3d.XAxis
                : (Math.Abs(normalVector.Y) <= Math.Abs(normalVector.Z) ? Vector3d.YAxis : Vector3d.ZAxis);
            _directionVector1 = normalVector.Cross(helper).Normalize();
            _directionVector2 = normalVector.Cross(_directionVector1).Normalize();
        }

        /// <summary>
        /// Plane through the point spanned by the two directions; the normal is their cross product.
        /// </summary>
        public Plane(Point point, Vector3d directionVector1, Vector3d directionVector2)
        {
            _point = point;
            _directionVector1 = directionVector1.DeepCopy();
            _directionVector2 = directionVector2.DeepCopy();
            _normalVector = directionVector1.Cross(directionVector2);
        }

        public Plane(Point point1, Point point2, Point point3)
            : this(point1, new Vector3d(point1, point2), new Vector3d(point1, point3))
        {
        }

        public Plane(Triangle triangle)
            : this(triangle.Vertex1, triangle.Vertex2, triangle.Vertex3)
        {
        }

        public Point Point
        {
            get { return _point; }
            set { _point = value; }
        }

        public Vector3d NormalVector
        {
            get { return _normalVector; }
            set { _normalVector = value; }
        }

        public Vector3d DirectionVector1
        {
            get { return _directionVector1; }
            set { _directionVector1 = value; }
        }

        public Vector3d DirectionVector2
        {
            get { return _directionVector2; }
            set { _directionVector2 = value; }
        }

        /// <summary>
        /// Scales the normal and the direction vectors to length 1.
        /// </summary>
        public void Normalize()
        {
            _normalVector.Normalize();
            _directionVector1.Normalize();
            _directionVector2.Normalize();
        }

        /// <summary>
        /// Plane that fits the points best (least squares): through their centre, with the normal
        /// along the direction in which they spread least.
        /// </summary>
        public static Plane AverageFromPoints(IReadOnlyList<Point> points)
        {
            if (points == null || points.Count < 3)
            {
                return null;
            }
            double cx = points.Average(p => p.X);
            double cy = points.Average(p => p.Y);
            double cz = points.Average(p => p.Z);
            double xx = 0, xy = 0, xz = 0, yy = 0, yz = 0, zz = 0;
            foreach (Point p in points)
            {
                double dx = p.X - cx;
                double dy = p.Y - cy;
                double dz = p.Z - cz;
                xx += dx * dx;
                xy += dx * dy;
                xz += dx * dz;
                yy += dy * dy;
                yz += dy * dz;
                zz += dz * dz;
            }
            double detX = yy * zz - yz * yz;
            double detY = xx * zz - xz * xz;
            double detZ = xx * yy - xy * xy;
            double detMax = Math.Max(detX, Math.Max(detY, detZ));
            if (detMax <= 0.0)
            {
                return null;
            }
            Vector3d normal;
            if (detMax == detX)
            {
                normal = new Vector3d(detX, xz * yz - xy * zz, xy * yz - xz * yy);
            }
            else if (detMax == detY)
            {
                normal = new Vector3d(xz * yz - xy * zz, detY, xy * xz - yz * xx);
            }
            else
            {
                normal = new Vector3d(xy * yz - xz * yy, xy * xz - yz * xx, detZ);
            }
            return new Plane(new Point(cx, cy, cz), normal.Normalize());
        }

        /// <summary>
        /// Signed distance of the point (positive on the normal side).
        /// </summary>
        public double DistanceTo(Point point)
        {
            double norm = _normalVector.Norm;
            if (norm == 0.0)
            {
                return _point.DistanceTo(point);
            }
            return new Vector3d(_point, point).Dot(_normalVector) / norm;
        }

        /// <summary>
        /// True when the point lies in the plane within Global.AbsoluteEpsilon.
        /// </summary>
        public bool Contains(Point point)
        {
            return Math.Abs(DistanceTo(point)) <= Global.AbsoluteEpsilon;
        }

        /// <summary>
        /// True when all three vertices lie in the plane.
        /// </summary>
        public bool Contains(Triangle triangle)
        {
            return triangle.Points.All(Contains);
        }

        /// <summary>
        /// Foot of the perpendicular from the point.
        /// </summary>
        public Point Project(Point point)
        {
            Vector3d unitNormal = _normalVector.DeepCopy().Normalize();
            return point - unitNormal * DistanceTo(point);
        }

        /// <summary>
        /// Point where the line meets the plane; null when the line runs parallel to it.
        /// </summary>
        public Point Intersect3d(Line line)
        {
            double denominator = line.DirectionVector.Dot(_normalVector);
            if (denominator == 0.0 || Math.Abs(Vector3d.AngleCosine(line.DirectionVector, _normalVector)) <= Global.RelativeEpsilon)
            {
                return null;
            }
            double t = new Vector3d(line.Point, _point).Dot(_normalVector) / denominator;
            return line.Point + line.DirectionVector * t;
        }

        /// <summary>
        /// Point where the segment meets the plane; null when it does not reach it.
        /// </summary>
        public Point Intersect3d(Edge edge)
        {
            Point hit;
            return edge.TryFindLinePointIntersection(this, out hit) ? hit : null;
        }

        /// <summary>
        /// Line in which the two planes meet; null when they are parallel.
        /// </summary>
        public Line Intersect3d(Plane other)
        {
            Vector3d direction = _normalVector.Cross(other.NormalVector);
            if (Vector3d.RelativeCross(_normalVector, other.NormalVector))
            {
                return null;
            }
            double d1 = _normalVector.Dot(new Vector3d(_point));
            double d2 = other.NormalVector.Dot(new Vector3d(other.Point));
            Vector3d pointVector = (other.NormalVector * d1 - _normalVector * d2).Cross(direction) / direction.Dot(direction);
            return new Line(new Point(pointVector), direction);
        }

        /// <summary>
        /// Piece of the plane's cut through the triangle; null when the plane misses it or the triangle
        /// lies in it.
        /// </summary>
        public Edge Intersect3d(Triangle triangle)
        {
            Point[] intersections;
            return Intersect3d(triangle, out intersections);
        }

        /// <summary>
        /// Piece of the plane's cut through the triangle; intersections holds, per edge of the triangle
        /// (Edge1, Edge2, Edge3), the point where it meets the plane or null. Null when the plane misses
        /// the triangle or the triangle lies in it.
        /// </summary>
        public Edge Intersect3d(Triangle triangle, out Point[] intersections)
        {
            intersections = new Point[3];
            double[] distances = triangle.Points.Select(DistanceTo).ToArray();
            bool[] onPlane = distances.Select(d => Math.Abs(d) <= Global.AbsoluteEpsilon).ToArray();
            if (onPlane.All(b => b))
            {
                return null;
            }
            Point[] vertices = triangle.Points.ToArray();
            List<Point> hits = new List<Point>();
            for (int i = 0; i < 3; i++)
            {
                int j = (i + 1) % 3;
                Point hit = null;
                if (onPlane[i])
                {
                    hit = vertices[i];
                }
                else if (onPlane[j])
                {
                    hit = vertices[j];
                }
                else if (Math.Sign(distances[i]) != Math.Sign(distances[j]))
                {
                    double t = distances[i] / (distances[i] - distances[j]);
                    hit = vertices[i] + new Vector3d(vertices[i], vertices[j]) * t;
                }
                intersections[i] = hit;
                if (hit != null && !hits.Any(h => h == hit))
                {
                    hits.Add(hit);
                }
            }
            if (hits.Count == 0)
            {
                return null;
            }
            if (hits.Count == 1)
            {
                return new Edge(hits[0], hits[0]);
            }
            return new Edge(hits[0], hits[1]);
        }
    }
}
