using System;
using System.Collections.Generic;

namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Straight segment from StartPoint to EndPoint. The points are held by reference, so moving a
    /// point moves every edge that holds it.
    /// </summary>
    [Serializable]
    public class Edge : IEdge
    {
        /// <summary>
        /// Working mark of algorithms that sort edges (e.g. chaining segments to a polyline).
        /// </summary>
        public enum EdgeStatus
        {
            NotDefined,
            Defined
        }

        /// <summary>
        /// Equal when both ends match exactly, in either direction.
        /// </summary>
        public static readonly TwoWayEdgeEquality TwoWayEquality = new TwoWayEdgeEquality();

        /// <summary>
        /// Equal when start matches start and end matches end exactly.
        /// </summary>
        public static readonly ExactEdgeEqualityComparer ExactEdgeEquality = new ExactEdgeEqualityComparer();

        /// <summary>
        /// OrderInvariantEdgeEquality for IEdge that also serves as comparer of Edge, so sets and
        /// lookups of Edge keep their element type.
        /// </summary>
        [Serializable]
        public sealed class TwoWayEdgeEquality : OrderInvariantEdgeEquality<IEdge>, IEqualityComparer<Edge>
        {
            bool IEqualityComparer<Edge>.Equals(Edge x, Edge y)
            {
                return Equals(x, y);
            }

            int IEqualityComparer<Edge>.GetHashCode(Edge obj)
            {
                return GetHashCode(obj);
            }
        }

        /// <summary>
        /// ExactEdgeEquality for IEdge that also serves as comparer of Edge.
        /// </summary>
        [Serializable]
        public sealed class ExactEdgeEqualityComparer : ExactEdgeEquality<IEdge>, IEqualityComparer<Edge>
        {
            bool IEqualityComparer<Edge>.Equals(Edge x, Edge y)
            {
                return Equals(x, y);
            }

            int IEqualityComparer<Edge>.GetHashCode(Edge obj)
            {
                return GetHashCode(obj);
            }
        }

        private Point _startPoint;
        private Point _endPoint;
        private EdgeStatus _status = EdgeStatus.NotDefined;

        /// <summary>
        /// A new edge holds two points at the origin, which callers move with SetCoord or X/Y/Z.
        /// </summary>
        public Edge()
        {
            _startPoint = new Point();
            _endPoint = new Point();
        }

        public Edge(Point startPoint, Point endPoint)
        {
            _startPoint = startPoint;
            _endPoint = endPoint;
        }

        /// <summary>
        /// With copyPoints the edge holds copies of the two points instead of the points themselves.
        /// </summary>
        public Edge(Point startPoint, Point endPoint, bool copyPoints)
        {
            _startPoint = copyPoints ? startPoint.DeepCopy() : startPoint;
            _endPoint = copyPoints ? endPoint.DeepCopy() : endPoint;
        }

        public Point StartPoint
        {
            get { return _startPoint; }
            set { _startPoint = value; }
        }

        public Point EndPoint
        {
            get { return _endPoint; }
            set { _endPoint = value; }
        }

        public Point Start
        {
            get { return _startPoint; }
            set { _startPoint = value; }
        }

        public Point End
        {
            get { return _endPoint; }
            set { _endPoint = value; }
        }

        public EdgeStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public IEnumerable<Point> Points
        {
            get
            {
                yield return _startPoint;
                yield return _endPoint;
            }
        }

        public double Length
        {
            get { return _startPoint.DistanceTo(_endPoint); }
        }

        public double Length2D
        {
            get
            {
                double dx = _endPoint.X - _startPoint.X;
                double dy = _endPoint.Y - _startPoint.Y;
                return Math.Sqrt(dx * dx + dy * dy);
            }
        }

        public Point MidPoint
        {
            get { return new Point((_startPoint.X + _endPoint.X) / 2.0, (_startPoint.Y + _endPoint.Y) / 2.0, (_startPoint.Z + _endPoint.Z) / 2.0); }
        }

        public Vector3d ToVector3d()
        {
            return new Vector3d(_startPoint, _endPoint);
        }

        public Line ToLine()
        {
            return new Line(_startPoint, _endPoint);
        }

        /// <summary>
        /// Copy with copies of both points.
        /// </summary>
        public Edge DeepCopy()
        {
            Edge copy = (Edge)MemberwiseClone();
            copy._startPoint = _startPoint.DeepCopy();
            copy._endPoint = _endPoint.DeepCopy();
            return copy;
        }

        /// <summary>
        /// Same two ends exactly, in either direction.
        /// </summary>
        public bool TwoWayEquals(Edge other)
        {
            return TwoWayEquality.Equals(this, other);
        }

        /// <summary>
        /// Both edges start at the same point (exact comparison).
        /// </summary>
        public bool FirstConnectionEquals(Edge other)
        {
            return Point.ExactPointEquality.Equals(_startPoint, other.StartPoint);
        }

        /// <summary>
        /// Both edges end at the same point (exact comparison).
        /// </summary>
        public bool SecondConnectionEquals(Edge other)
        {
            return Point.ExactPointEquality.Equals(_endPoint, other.EndPoint);
        }

        /// <summary>
        /// Angle between the directions of the two edges, from 0 to pi.
        /// </summary>
        public double InteriorAngleTo(Edge other)
        {
            return Vector3d.Angle(ToVector3d(), other.ToVector3d());
        }

        /// <summary>
        /// Plain edge over the same two points, as the key of edge lookups.
        /// </summary>
        public Edge GetOnlyIndexEdge()
        {
            return new Edge(_startPoint, _endPoint);
        }

        /// <summary>
        /// Moved copy.
        /// </summary>
        public Edge Move(Vector3d offset)
        {
            return new Edge(_startPoint + offset, _endPoint + offset);
        }

        /// <summary>
        /// Swaps the two point objects.
        /// </summary>
        public void SwapPointObjects()
        {
            Point hp = _startPoint;
            _startPoint = _endPoint;
            _endPoint = hp;
        }

        /// <summary>
        /// Swaps the coordinates of the two points; the point objects stay where they are.
        /// </summary>
        public void SwapPointCoord()
        {
            double x = _startPoint.X;
            double y = _startPoint.Y;
            double z = _startPoint.Z;
            _startPoint.SetCoord(_endPoint.X, _endPoint.Y, _endPoint.Z);
            _endPoint.SetCoord(x, y, z);
        }

        /// <summary>
        /// Swaps the point objects when the end point comes before the start point in the point order.
        /// </summary>
        public void SwapSort()
        {
            if (_endPoint.CompareTo(_startPoint) < 0)
            {
                SwapPointObjects();
            }
        }

        public void Round(int digits)
        {
            _startPoint.Round(digits);
            _endPoint.Round(digits);
        }

        /// <summary>
        /// Nearest point of the segment to the point.
        /// </summary>
        public Point ClosestPointTo(Point point)
        {
            Vector3d direction = ToVector3d();
            double squaredLength = direction.Dot(direction);
            if (squaredLength == 0.0)
            {
                return _startPoint.DeepCopy();
            }
            double t = new Vector3d(_startPoint, point).Dot(direction) / squaredLength;
            t = Math.Max(0.0, Math.Min(1.0, t));
            return _startPoint + direction * t;
        }

        public double DistanceTo(Point point)
        {
            return point.DistanceTo(ClosestPointTo(point));
        }

        /// <summary>
        /// Squared distance of the point from StartPoint (e.g. to order points along the edge).
        /// </summary>
        public double DistanceSquared(Point point)
        {
            double dx = point.X - _startPoint.X;
            double dy = point.Y - _startPoint.Y;
            double dz = point.Z - _startPoint.Z;
            return dx * dx + dy * dy + dz * dz;
        }

        /// <summary>
        /// True when the point lies on the segment (within the tolerances) but is none of its ends.
        /// </summary>
        public bool IsOnEdgeWithoutVertex(Point point)
        {
            return Contains(point) && !point.Equals(_startPoint) && !point.Equals(_endPoint);
        }

        /// <summary>
        /// True when the two edges lie on one line and share a piece longer than Global.AbsoluteEpsilon.
        /// </summary>
        public bool IsOverlapping(Edge other)
        {
            Edge overlap = CollinearOverlap(other);
            return overlap != null && overlap.Length > Global.AbsoluteEpsilon;
        }

        /// <summary>
        /// Triangles of a closed cylinder around the edge with the given number of sides (for a
        /// zero-length edge a flat disc about the Z axis).
        /// </summary>
        public IEnumerable<Triangle> ConstructCylinder(double radius, int segments)
        {
            Vector3d axis = ToVector3d();
            Vector3d direction = axis.Norm > 0.0 ? axis.DeepCopy().Normalize() : Vector3d.Up;
            Plane plane = new Plane(_startPoint, direction);
            Vector3d u = plane.DirectionVector1.DeepCopy().Normalize();
            Vector3d v = direction.Cross(u).Normalize();
            Point[] bottom = new Point[segments];
            Point[] top = new Point[segments];
            for (int i = 0; i < segments; i++)
            {
                double angle = 2.0 * Math.PI * i / segments;
                Vector3d offset = u * (Math.Cos(angle) * radius) + v * (Math.Sin(angle) * radius);
                bottom[i] = _startPoint + offset;
                top[i] = _endPoint + offset;
            }
            for (int i = 0; i < segments; i++)
            {
                int j = (i + 1) % segments;
                yield return new Triangle(bottom[i], bottom[j], top[j], false);
                yield return new Triangle(bottom[i], top[j], top[i], false);
                yield return new Triangle(_startPoint, bottom[j], bottom[i], false);
                yield return new Triangle(_endPoint, top[i], top[j], false);
            }
        }

        /// <summary>
        /// True when the point lies on the segment within the global tolerances.
        /// </summary>
        public bool Contains(Point point)
        {
            return ClosestPointTo(point).Equals(point);
        }

        /// <summary>
        /// True when both ends of the other edge lie on this segment.
        /// </summary>
        public bool Contains(Edge other)
        {
            return Contains(other.StartPoint) && Contains(other.EndPoint);
        }

        /// <summary>
        /// True when the point lies on the line through the edge within the global tolerances.
        /// </summary>
        public bool IsCollinearTo(Point point)
        {
            return Vector3d.RelativeCross(ToVector3d(), new Vector3d(_startPoint, point));
        }

        public bool IsCollinearTo(Edge other)
        {
            return IsCollinearTo(other.StartPoint) && IsCollinearTo(other.EndPoint);
        }

        /// <summary>
        /// True when the point lies on the line through the edge and between its ends.
        /// </summary>
        public bool CollinearContains(Point point)
        {
            if (!IsCollinearTo(point))
            {
                return false;
            }
            Vector3d direction = ToVector3d();
            double squaredLength = direction.Dot(direction);
            double t = squaredLength == 0.0 ? 0.0 : new Vector3d(_startPoint, point).Dot(direction) / squaredLength;
            double tolerance = squaredLength == 0.0 ? 0.0 : Global.AbsoluteEpsilon / Math.Sqrt(squaredLength);
            return t >= -tolerance && t <= 1.0 + tolerance;
        }

        /// <summary>
        /// Common piece of two collinear edges, in the direction of this edge; null when they are not
        /// collinear or do not overlap.
        /// </summary>
        public Edge CollinearOverlap(Edge other)
        {
            OverlapResult used;
            return CollinearOverlap_GARVOTOR(other, out used);
        }

        /// <summary>
        /// Which ends bound the overlap of two collinear edges.
        /// </summary>
        [Flags]
        public enum OverlapResult
        {
            None = 0,
            ThisStart = 1,
            ThisEnd = 2,
            OtherStart = 4,
            OtherEnd = 8
        }

        /// <summary>
        /// Common piece of two collinear edges, in the direction of this edge; used tells which ends
        /// bound it. Null when they are not collinear or do not overlap.
        /// </summary>
        public Edge CollinearOverlap_GARVOTOR(Edge other, out OverlapResult used)
        {
            used = OverlapResult.None;
            if (!IsCollinearTo(other))
            {
                return null;
            }
            Vector3d direction = ToVector3d();
            double squaredLength = direction.Dot(direction);
            if (squaredLength == 0.0)
            {
                if (other.Contains(_startPoint))
                {
                    used = OverlapResult.ThisStart | OverlapResult.ThisEnd;
                    return new Edge(_startPoint, _endPoint);
                }
                return null;
            }
            double ts = new Vector3d(_startPoint, other.StartPoint).Dot(direction) / squaredLength;
            double te = new Vector3d(_startPoint, other.EndPoint).Dot(direction) / squaredLength;
            Point otherLow = ts <= te ? other.StartPoint : other.EndPoint;
            Point otherHigh = ts <= te ? other.EndPoint : other.StartPoint;
            OverlapResult lowFlag = ts <= te ? OverlapResult.OtherStart : OverlapResult.OtherEnd;
            OverlapResult highFlag = ts <= te ? OverlapResult.OtherEnd : OverlapResult.OtherStart;
            double tLow = Math.Min(ts, te);
            double tHigh = Math.Max(ts, te);
            double tolerance = Global.AbsoluteEpsilon / Math.Sqrt(squaredLength);
            if (tLow > 1.0 + tolerance || tHigh < -tolerance)
            {
                return null;
            }
            Point start;
            Point end;
            if (tLow > 0.0)
            {
                start = otherLow;
                used |= lowFlag;
            }
            else
            {
                start = _startPoint;
                used |= OverlapResult.ThisStart;
            }
            if (tHigh < 1.0)
            {
                end = otherHigh;
                used |= highFlag;
            }
            else
            {
                end = _endPoint;
                used |= OverlapResult.ThisEnd;
            }
            return new Edge(start, end);
        }

        /// <summary>
        /// Parameters s (on this edge) and t (on the other) of the crossing of the two lines in plan
        /// view; false when they are parallel.
        /// </summary>
        private bool LineParametersXY(Edge other, out double s, out double t)
        {
            double d1x = _endPoint.X - _startPoint.X;
            double d1y = _endPoint.Y - _startPoint.Y;
            double d2x = other.EndPoint.X - other.StartPoint.X;
            double d2y = other.EndPoint.Y - other.StartPoint.Y;
            double denominator = d1x * d2y - d1y * d2x;
            s = 0.0;
            t = 0.0;
            if (denominator == 0.0)
            {
                return false;
            }
            double ex = other.StartPoint.X - _startPoint.X;
            double ey = other.StartPoint.Y - _startPoint.Y;
            s = (ex * d2y - ey * d2x) / denominator;
            t = (ex * d1y - ey * d1x) / denominator;
            return true;
        }

        /// <summary>
        /// Crossing of the two segments in plan view, with the height of this edge at that place;
        /// null when they do not cross (or are parallel).
        /// </summary>
        public Point IntersectXY(Edge other)
        {
            double s;
            double t;
            if (!LineParametersXY(other, out s, out t))
            {
                return null;
            }
            double ts = Global.AbsoluteEpsilon / Math.Max(Length2D, double.Epsilon);
            double tt = Global.AbsoluteEpsilon / Math.Max(other.Length2D, double.Epsilon);
            if (s < -ts || s > 1.0 + ts || t < -tt || t > 1.0 + tt)
            {
                return null;
            }
            return _startPoint + ToVector3d() * s;
        }

        /// <summary>
        /// Crossing of the two segments in plan view as IntersectXY gives it; a pair already in
        /// known (in either order) is not computed again, a new one is added.
        /// </summary>
        public Intersection2DStatus GetIntersection2D<TEdge>(Edge other, out Point intersection, IDictionary<(TEdge, TEdge), Point> known) where TEdge : IEdge
        {
            var key = ((TEdge)(object)this, (TEdge)(object)other);
            if (!known.TryGetValue(key, out intersection) && !known.TryGetValue((key.Item2, key.Item1), out intersection))
            {
                intersection = IntersectXY(other);
                known[key] = intersection;
            }
            return intersection == null ? Intersection2DStatus.NotIntersecting : Intersection2DStatus.Intersecting;
        }

        /// <summary>
        /// Crossing of the two segments in plan view with Z = 0; null when they do not cross.
        /// </summary>
        public Point Intersect2d(Edge other)
        {
            Point p = IntersectXY(other);
            if (p != null)
            {
                p.Z = 0.0;
            }
            return p;
        }

        /// <summary>
        /// Point where the two segments meet in space (the middle of their shortest connection when
        /// it is within the global tolerance); null when they do not meet.
        /// </summary>
        public Point Intersect3d(Edge other)
        {
            Point onThis;
            Point onOther;
            if (!ClosestPoints(ToLine(), other.ToLine(), out onThis, out onOther))
            {
                Edge overlap = CollinearOverlap(other);
                return overlap == null ? null : overlap.StartPoint.DeepCopy();
            }
            if (!Contains(onThis) || !other.Contains(onOther) || !onThis.Equals(onOther))
            {
                return null;
            }
            return new Edge(onThis, onOther).MidPoint;
        }

        public bool Intersects3d(Edge other)
        {
            return Intersect3d(other) != null;
        }

        /// <summary>
        /// True when the segment meets the endless line.
        /// </summary>
        public bool Intersects3d(Line line)
        {
            Point onEdge;
            Point onLine;
            if (!ClosestPoints(ToLine(), line, out onEdge, out onLine))
            {
                return line.Contains(_startPoint);
            }
            return Contains(onEdge) && onEdge.Equals(onLine);
        }

        /// <summary>
        /// Point of the endless line through the edge that is closest to the endless line, with
        /// the parameters of the closest points: paraA on the edge (0 at its start, 1 at its end),
        /// paraB on the line (in units of its direction vector). Without closestWhenApart it is
        /// null when the lines do not meet within the global tolerance; it is always null (and the
        /// parameters NaN) when they are parallel.
        /// </summary>
        public Point GetIntersection(Line line, out double paraA, out double paraB, bool closestWhenApart)
        {
            Vector3d d1 = ToVector3d();
            Vector3d d2 = line.DirectionVector;
            Vector3d r = new Vector3d(line.Point, _startPoint);
            double a = d1.Dot(d1);
            double b = d1.Dot(d2);
            double e = d2.Dot(d2);
            double c = d1.Dot(r);
            double f = d2.Dot(r);
            double denominator = a * e - b * b;
            if (denominator == 0.0)
            {
                paraA = double.NaN;
                paraB = double.NaN;
                return null;
            }
            paraA = (b * f - c * e) / denominator;
            paraB = (a * f - b * c) / denominator;
            Point onEdge = _startPoint + d1 * paraA;
            if (!closestWhenApart && !onEdge.Equals(line.Point + d2 * paraB))
            {
                return null;
            }
            return onEdge;
        }

        /// <summary>
        /// Point where the endless line through the edge meets the endless line; null when they miss.
        /// </summary>
        public Point Intersect3d(Line line)
        {
            return ToLine().Intersect3d(line);
        }

        /// <summary>
        /// Point where the segment meets the plane; false when it does not.
        /// </summary>
        public bool TryFindLinePointIntersection(Plane plane, out Point intersection)
        {
            intersection = plane.Intersect3d(ToLine());
            if (intersection == null || !Contains(intersection))
            {
                intersection = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Nearest points of two endless lines; false when they are parallel.
        /// </summary>
        internal static bool ClosestPoints(Line a, Line b, out Point onA, out Point onB)
        {
            Vector3d u = a.DirectionVector;
            Vector3d v = b.DirectionVector;
            Vector3d w = new Vector3d(b.Point, a.Point);
            double uu = u.Dot(u);
            double uv = u.Dot(v);
            double vv = v.Dot(v);
            double uw = u.Dot(w);
            double vw = v.Dot(w);
            double denominator = uu * vv - uv * uv;
            onA = null;
            onB = null;
            if (denominator == 0.0 || Vector3d.RelativeCross(u, v))
            {
                return false;
            }
            double s = (uv * vw - vv * uw) / denominator;
            double t = (uu * vw - uv * uw) / denominator;
            onA = a.Point + u * s;
            onB = b.Point + v * t;
            return true;
        }

        /// <summary>
        /// Smallest axis-parallel rectangle in plan view around the edges: (minimum X, minimum Y, width in
        /// X, depth in Y).
        /// </summary>
        public static Tuple<double, double, double, double> BoundingBox(IEnumerable<Edge> edges)
        {
            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double maxX = double.MinValue;
            double maxY = double.MinValue;
            foreach (Edge edge in edges)
            {
                foreach (Point p in edge.Points)
                {
                    minX = Math.Min(minX, p.X);
                    minY = Math.Min(minY, p.Y);
                    maxX = Math.Max(maxX, p.X);
                    maxY = Math.Max(maxY, p.Y);
                }
            }
            return Tuple.Create(minX, minY, maxX - minX, maxY - minY);
        }

        /// <summary>
        /// Equal when both ends match exactly, in either direction (as TwoWayEquality).
        /// </summary>
        public override bool Equals(object obj)
        {
            Edge other = obj as Edge;
            return !ReferenceEquals(other, null) && TwoWayEquality.Equals(this, other);
        }

        public override int GetHashCode()
        {
            return TwoWayEquality.GetHashCode(this);
        }

        public static bool operator ==(Edge left, Edge right)
        {
            if (ReferenceEquals(left, right))
            {
                return true;
            }
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return false;
            }
            return TwoWayEquality.Equals(left, right);
        }

        public static bool operator !=(Edge left, Edge right)
        {
            return !(left == right);
        }

        public override string ToString()
        {
            return _startPoint + " - " + _endPoint;
        }
    }

    /// <summary>
    /// Result of Edge.GetIntersection2D.
    /// </summary>
    public enum Intersection2DStatus
    {
        NotIntersecting,
        Intersecting
    }
}
