using valtenia;
using valtenia.VectorGeometry;

using solvino.drareTra;

using fennoNor.Extensions.Generic;

using System;
using System.Collections.Generic;
using System.Linq;

using Array = System.Array;

namespace solvino.zalroRia.BMMacros;

/// <summary>
/// Walks a given distance along a polyline, measured either in plan (2D) or in space, optionally
/// looping from the last edge back to the first or running past the ends along the border edges.
/// </summary>
public sealed class PolyLineSlider
{
    /// <summary>
    /// Consecutive exactly equal points are collapsed, so no edge has zero length.
    /// </summary>
    private readonly IReadOnlyList<Point> _points;
    private readonly HashSet<Edge> _edges;
    /// <summary>
    /// Edge chaining in both directions; a missing key means the edge is the last (or first) one,
    /// unless the line loops.
    /// </summary>
    private readonly Dictionary<Edge, Edge> _nextEdges;
    private readonly Dictionary<Edge, Edge> _prevEdges;

    public PolyLineSlider(IEnumerable<Point> points, bool measure2D = false, bool allowOutOfBounds = false, bool allowLoops = true)
    {
        // Duplicates next to each other are removed before counting, so for example [A, A] yields
        // one point and fails the check below.
        _points = points.NonSequential(Point.ExactPointEquality).AsReadOnly();
        if (_points.Count < 2) throw new ArgumentException("msg");

        _edges = new HashSet<Edge>();
        _nextEdges = new Dictionary<Edge, Edge>(Edge.ExactEdgeEquality);
        _prevEdges = new Dictionary<Edge, Edge>(Edge.ExactEdgeEquality);
        Edge? previousEdge = null;
        // Edges are linked in the order of the points, so a closed polyline is not linked end to
        // start by this loop.
        foreach (var edge in _points.ToEdges())
        {
            bool tmp = _edges.Add(edge);

            if (previousEdge != null)
            {
                _nextEdges[previousEdge] = edge;
                _prevEdges[edge] = previousEdge;
            }

            previousEdge = edge;
        }

        // A closed polyline becomes a loop only when the caller allows it; otherwise its first and
        // last edges stay border edges.
        if ((_points.First().EqualsExact(_points.Last())) && allowLoops)
        {
            // These edges are rebuilt from the points, and the dictionaries compare edges with
            // exact equality, so they match the keys added above.
            Edge lastEdge = new Edge(_points[_points.Count - 2], _points[_points.Count - 1]);
            Edge firstEdge = new Edge(_points[0], _points[1]);
            _nextEdges[lastEdge] = firstEdge;
            _prevEdges[firstEdge] = lastEdge;
            Loop = true;
        }
        Measure2D = measure2D;
        AllowOutOfBounds = allowOutOfBounds;
        // The distance queries need a version of this slider with no looping and no running past
        // the ends; when this instance already has neither, it is used as its own bounded version.
        Bounded = AllowOutOfBounds || Loop ? new PolyLineSlider(Points, Measure2D, false, false) : this;
        // The length is summed with the same 2D or 3D measure as the slide itself, so both agree.
        Length = _edges.Sum(GetLength);
    }

    // <summary> Gets a value indicating whether this data represents a 2 dimensional or 3 dimensional graph. </summary>
    // <value> True if 2 dimensional, false if not. </value>
    public bool Measure2D { get; }

    // <summary>
    // Gets a value indicating whether this instance allows movements beyond the bounds of
    // its definition.
    // </summary>
    // <value> True if allow out of bounds, false if not. </value>
    public bool AllowOutOfBounds { get; }

    // <summary> Gets the start point. </summary>
    // <value> The start point. </value>
    public Point StartPoint => _points[0];

    // <summary> Gets the last point. </summary>
    // <value> The last point. </value>
    public Point LastPoint => _points.Last();

    // <summary> Gets the start edge. </summary>
    // <value> The start edge. </value>
    public Edge StartEdge => new Edge(_points[0], _points[1]);

    // <summary> Gets the last edge. </summary>
    // <value> The last edge. </value>
    public Edge LastEdge => new Edge(_points[_points.Count - 2], _points[_points.Count - 1]);

    // <summary> Gets the length. </summary>
    // <value> The length. </value>
    public double Length { get; }

    // <summary> Gets the edges. </summary>
    // <value> The edges. </value>
    public IReadOnlyList<Edge> Edges => _edges.AsReadOnly();

    // <summary> Gets the points. </summary>
    // <value> The points. </value>
    public IReadOnlyList<Point> Points => _points;

    // <summary> Gets a value indicating whether the slide is continued from the end.. </summary>
    // <value> True if loop, false if not. </value>
    public bool Loop { get; }

    // <summary> Gets this instance with bounded AllowOutOfBounds. </summary>
    // <value> The builder/>. </value>
    public PolyLineSlider Bounded { get; }

    /// <summary>
    /// Uses the plan length when Measure2D is set, so vertical rises do not count toward the
    /// distance.
    /// </summary>
    private double GetLength(Edge edge) =>
        Measure2D
            ? edge.Length2D
            : edge.Length;

    private double GetDistance(Point a, Point b) =>
        Measure2D
            ? a.Distance2DTo(b)
            : a.DistanceTo(b);

    // <summary> Query if 'edge' is border edge. </summary>
    // <param name="edge"> The edge. </param>
    // <returns> True if border edge, false if not. </returns>
    public bool IsBorderEdge(Edge edge) => IsFirstEdge(edge) || IsLastEdge(edge);

    // <summary> Query if 'edge' is first edge. </summary>
    // <param name="edge"> The edge. </param>
    // <returns> True if first edge, false if not. </returns>
    public bool IsFirstEdge(Edge edge) => !_prevEdges.ContainsKey(edge);

    // <summary> Query if 'edge' is last edge. </summary>
    // <param name="edge"> The edge. </param>
    // <returns> True if last edge, false if not. </returns>
    public bool IsLastEdge(Edge edge) => !_nextEdges.ContainsKey(edge);

    // <summary> Gets the next. </summary>
    // <param name="current"> The current. </param>
    // <returns> System.Nullable. </returns>
    public Edge? Next(Edge current)
    {
        if (!_nextEdges.TryGetValue(current, out var next))
        {
            return null;
        }

        return next;
    }

    // <summary> Gets the previous. </summary>
    // <param name="current"> The current. </param>
    // <returns> System.Nullable. </returns>
    public Edge? Previous(Edge current)
    {
        if (!_prevEdges.TryGetValue(current, out var next))
        {
            return null;
        }

        return next;
    }

    /// <summary> Interpolates the point in the specified edge. </summary>
    /// <param name="start">"   The point from which to start the interpolation. This must be contained
    ///             within the specified edge. </param>
    /// <param name="onEdge">   The edge. </param>
    /// <param name="distance"> The distance. </param>
    /// <returns> A Point. </returns>
    private Point InterpolatePoint(Point start, Edge onEdge, double distance, bool forward)
    {
        var edgeVector = onEdge.ToVector3d().Normalize();  // Normalize edge vector

        if (!forward) edgeVector = -edgeVector;

        // In 3D, or on a horizontal edge, the plan distance and the spatial distance are the same,
        // so the unit vector is scaled directly.
        if (Measure2D == false || edgeVector.Z == 0.0)
            return start + edgeVector * distance;

        Vector3d edgeVector2d = edgeVector.As2D();

        // A vertical edge has no plan extent; any plan distance jumps to its far end in the
        // direction of travel.
        if (edgeVector2d.Norm == 0)
        {
            if (!forward) return onEdge.StartPoint;

            return onEdge.EndPoint;
        }

        // The spatial step is lengthened so its plan projection equals the distance. For example,
        // at a slope of 60° a plan distance of 1 gives a hypotenuse of 2.
        double angle = edgeVector.SignedAngle(edgeVector2d);  // Calculate the angle to flatten the vector to 2D

        // to calculate the hypotenuse length (vector in space with edgeVector angle with real length)
        double hypotenuse = distance / Math.Cos(angle);  // Calculate hypotenuse based on the distance and angle
        // create and return new edge vector (edgeVector has not been changed)
        Vector3d adjustedEdgeVector = edgeVector * hypotenuse;

        return start + adjustedEdgeVector;  // Return the new point location
    }

    /// <summary> Slides the given poly-line the specified distance. </summary>
    /// <exception cref="ArgumentOutOfRangeException"> The provided distance exceeds the length of this
    ///                                                poly-line and is not allowed to continue from
    ///                                                the beginning. </exception>
    /// <param name="distance"> The distance to slide. </param>
    /// <param name="onEdge">   The resulting edge on which we slid. </param>
    /// <returns> The new location on the resulting edge. </returns>
    public Point Slide(double distance, out Edge onEdge)
    {
        // Fast paths for the exact ends; any other distance starts from the first point.
        if (distance == 0.0)
        {
            onEdge = StartEdge;
            return StartPoint;
        }

        // Exact equality only; a distance that differs slightly from Length takes the general
        // path.
        if (distance == Length)
        {
            onEdge = LastEdge;
            return LastPoint;
        }

        return Slide(StartEdge, StartPoint, distance, out onEdge);
    }

    /// <summary> Slides the given poly-line the specified distance starting from the given edge.. </summary>
    /// <param name="currentEdge">  The current edge from which to start this slide. It must be part of
    ///                             this poly-line. </param>
    /// <param name="currentPoint"> The location from which to start this slide, It must be on the
    ///                             specified edge. </param>
    /// <param name="distance">     The distance to slide the point by. </param>
    /// <param name="onEdge">       The resulting edge after attempting the slide. </param>
    /// <returns> The location of the slid point. This value is null if we could not expand/shrink the
    ///           specified amount. </returns>
    /// <exception cref="InvalidOperationException"> The provided edge is not part of this polyline. </exception>
    /// <exception cref="ArgumentException">         The provided current point is not on the
    ///                                              provided edge. </exception>
    public Point? Slide(Edge currentEdge, Point currentPoint, double distance, out Edge? onEdge)
    {
        return Slide(currentEdge, currentPoint, distance, out onEdge, out _);
    }

    /// <summary> Slides the given poly-line the specified distance starting from the given edge.. </summary>
    /// <exception cref="ArgumentOutOfRangeException"> Thrown when one or more arguments are outside the
    ///                                                required range. </exception>
    /// <param name="currentEdge">  The current edge from which to start this slide. It must be part of
    ///                             this poly-line. </param>
    /// <param name="currentPoint"> The location from which to start this slide, It must be on the
    ///                             specified edge. </param>
    /// <param name="distance">     The distance to slide the point by. </param>
    /// <param name="onEdge">       The resulting edge after attempting the slide. </param>
    /// <param name="polygon">      [out] The resulting poly-line. If result is valid, this value holds
    ///                             the points the route traveled, if we slid forwards it includes the
    ///                             starting point and the new location, otherwise the new and the old. If the result is null, the result is undefined. </param>
    /// <returns> The location of the end point. This value is null if we could not expand/shrink the
    ///           specified amount or... </returns>
    /// <exception cref="InvalidOperationException"> The provided edge is not part of this polyline. </exception>
    /// <exception cref="ArgumentException">         The provided current point is not on the
    ///                                              provided edge. </exception>
    public Point? Slide(Edge currentEdge, Point currentPoint, double distance, out Edge? onEdge, out IReadOnlyList<Point> polygon)
    {
        // Membership uses the set's default equality, not Edge.ExactEdgeEquality.
        if (!_edges.Contains(currentEdge)) throw new InvalidOperationException("msg");

        onEdge = null;
        polygon = Array.Empty<Point>();
        // A zero distance returns the start point unchanged, even when that point does not lie on
        // the edge.
        if (distance == 0.0)
        {
            onEdge = currentEdge;
            return currentPoint;
        }

        // The point must be on the infinite line through the edge (within tolerance) even when it
        // lies outside the edge segment.
        AssurePointOnLine(currentEdge, currentPoint);
        if (!EdgeContains(currentEdge, currentPoint))
        {
            // A point beyond the segment is accepted only on a border edge, on the open side of
            // the polyline.
            if (!AllowOutOfBounds)
            {
                throw new ArgumentException("msg");
            }

            // we allow it, just jump onto the edge
            if (!IsBorderEdge(currentEdge))
            {
                throw new ArgumentException("msg");
            }

            var startDistance = GetDistance(currentPoint, currentEdge.StartPoint);
            var endDistance = GetDistance(currentPoint, currentEdge.EndPoint);

            var closerToStart = startDistance < endDistance;
            // if we are closer to the start,
            //    and it is the first edge (so prev isn't known)
            // or we are closer to the end
            //    and it is the last edge (that has no next edge)
            var closerToEnd = !closerToStart;

            var poly = new List<Point> { currentPoint };

            // The point must lie beyond the open end: before the start of the first edge or after
            // the end of the last edge.
            if ((closerToStart && !IsFirstEdge(currentEdge)) || (closerToEnd && !IsLastEdge(currentEdge)))
            {
                // upon entering we checked whether this edge is actually a border edge
                throw new ArgumentException("msg");
            }

            // Determine starting point to slide from. If we are closer to the end but the desired distance is negative
            // slide from the end point as if we are sliding the whole distance.
            if (distance > 0.0)
            {
                // Moving forward from beyond the end, or from before the start without reaching
                // the start point, the step stays on the extension of this edge.
                if (!closerToStart || distance < startDistance)
                {
                    onEdge = currentEdge;
                    var resultPoint = InterpolatePoint(currentPoint, currentEdge, distance, true);
                    return AddAndUpdate(out polygon, poly, resultPoint);
                }

                // The part up to the start point is used up; the rest continues along the polyline
                // from its start.
                distance = distance - startDistance;
                currentPoint = StartPoint;
            }
            else
            {
                var absDistance = -distance;
                if (closerToStart || absDistance < endDistance)
                {
                    onEdge = currentEdge;
                    var resultPoint = InterpolatePoint(currentPoint, currentEdge, absDistance, false);
                    return AddAndUpdate(out polygon, poly, resultPoint);
                }

                // When moving backward, the part up to the last point is used up and the rest
                // continues from the polyline's end.
                distance = distance + endDistance;
                currentPoint = Points.Last();
            }
        }

        if (distance > 0.0)
        {
            var dist = currentPoint.DistanceTo(currentEdge.EndPoint, Measure2D);
            var poly = new List<Point> { currentPoint };
            // The target lies within the remainder of the current edge.
            if (dist >= distance)
            {
                onEdge = currentEdge;
                var resultPoint = InterpolatePoint(currentPoint, currentEdge, distance, true);
                return AddAndUpdate(out polygon, poly, resultPoint);
            }

            distance = distance - dist;

            while (distance > 0.0)
            {
                poly.Add(currentEdge.EndPoint);

                // With no next edge the end has been reached; when out-of-bounds movement is
                // allowed, the rest continues along the extension of the last edge.
                if (!_nextEdges.TryGetValue(currentEdge, out var nextEdge))
                {
                    if (AllowOutOfBounds)
                    {
                        onEdge = currentEdge;
                        var resultPoint = InterpolatePoint(currentEdge.EndPoint, currentEdge, distance, true);
                        return AddAndUpdate(out polygon, poly, resultPoint);
                    }

                    // The path walked so far is still returned, so callers can measure the partial
                    // route.
                    polygon = poly.AsReadOnly();
                    return null;
                }

                // Strictly less, so a target that lands exactly on a vertex ends on the following
                // edge, at its start.
                if (GetLength(nextEdge) < distance)
                {
                    distance = distance - GetLength(nextEdge);
                    currentEdge = nextEdge;
                    continue;
                }

                onEdge = nextEdge;
                var result = InterpolatePoint(nextEdge.StartPoint, nextEdge, distance, true);
                return AddAndUpdate(out polygon, poly, result);
            }
        }
        else
        {
            // From here on the distance holds a positive length to walk backward.
            distance = -distance;
            var dist = currentPoint.DistanceTo(currentEdge.StartPoint, Measure2D);

            var poly = new List<Point> { currentPoint };
            if (dist >= distance)
            {
                onEdge = currentEdge;
                var resultPoint = InterpolatePoint(currentPoint, currentEdge, distance, false);
                return AddAndUpdate(out polygon, poly, resultPoint);
            }

            distance = distance - dist;

            while (distance > 0.0)
            {
                poly.Add(currentEdge.StartPoint);

                // With no previous edge the start has been reached; when out-of-bounds movement is
                // allowed, the rest continues beyond the first point.
                if (!_prevEdges.TryGetValue(currentEdge, out var prevEdge))
                {
                    if (AllowOutOfBounds)
                    {
                        // assume the edge goes on forever
                        var resultPoint = InterpolatePoint(currentEdge.StartPoint, currentEdge, distance, false);
                        onEdge = currentEdge;
                        return AddAndUpdate(out polygon, poly, resultPoint);
                    }

                    polygon = poly.AsReadOnly();
                    return null;
                }

                // Strictly less, so a target exactly on a vertex ends on the earlier edge, at its
                // end.
                if (GetLength(prevEdge) < distance)
                {
                    distance = distance - GetLength(prevEdge);
                    currentEdge = prevEdge;
                    continue;
                }

                onEdge = prevEdge;
                var result = InterpolatePoint(prevEdge.EndPoint, prevEdge, distance, false);
                return AddAndUpdate(out polygon, poly, result);
            }
        }

        throw new Exception();
    }

    // <summary> Query if 'currentEdge' contains currentPoint. </summary>
    // <param name="currentEdge">  The current edge. </param>
    // <param name="currentPoint"> The current point. </param>
    // <returns> True if it succeeds, false if it fails. </returns>
    private static bool EdgeContains(Edge currentEdge, Point currentPoint)
    {
        // The tolerance is raised only for this test and then restored, so the global epsilon is
        // unchanged afterward.
        Global.PushEpsilon(1e-5, 1e-9, "lazy approach to equality");
        bool result = currentEdge.CollinearContains(currentPoint);
        Global.PopEpsilon();
        return result;
    }

    // <summary> Assure point on line. </summary>
    // <param name="currentEdge">  The current edge. </param>
    // <param name="currentPoint"> The current point. </param>
    private static void AssurePointOnLine(Edge currentEdge, Point currentPoint)
    {
        Global.PushEpsilon(1e-5, 1e-9, "lazy approach to equality");
        bool result = currentEdge.ToLine().Contains(currentPoint);
        Global.PopEpsilon();
        if (!result)
        {
            throw new ArgumentException("msg");
        }
    }

    /// <summary> Gets a slice of this polyline between the given start and end parameters.. </summary>
    /// <exception cref="ArgumentException"> Thrown when one or more arguments have unsupported or
    ///                                      illegal values. </exception>
    /// <param name="start"> The start value. </param>
    /// <param name="end">   The end value. </param>
    /// <returns> An IReadOnlyList. </returns>
    public IReadOnlyList<Point> Slice(double start, double end)
    {
        if (end < start) throw new ArgumentOutOfRangeException(nameof(end));
        var len = Length;
        if (start == 0.0 && end == len)
        {
            return _points.AsReadOnly();
        }

        // The start is reached with the first overload, from the first point of the polyline.
        var newStart = Slide(StartEdge, StartPoint, start, out var edge);

        // The walked path is returned whether or not the slide reached the full length, so a slice
        // that runs past the end is cut at the end.
        return Slide(edge, newStart, end - start, out _, out var poly) is null
            ? poly
            : poly;
    }

    /// <summary> Distance up to the end of the polygon.. </summary>
    /// <exception cref="ArgumentException"> Thrown when one or more arguments have unsupported or
    ///                                      illegal values. </exception>
    /// <param name="start">   The start edge. </param>
    /// <param name="point"> The point. </param>
    /// <returns> A double. </returns>
    public double DistanceToEnd(Edge start, Point point)
    {
        // The edge lookup uses the edge set.
        if (!_edges.Contains(start))
        {
            throw new ArgumentException("msg");
        }

        if (AllowOutOfBounds)
        {
            // assume it goes on forever
            if (!_nextEdges.ContainsKey(start))
            {
                Global.PushEpsilon(1e-5, 1e-9, "lazy approach to equality");
                bool result = start.CollinearContains(point);
                Global.PopEpsilon();
                if (!result)
                {
                    return -GetDistance(start.EndPoint, point);
                }
            }
        }

        // Sliding the full Length on the bounded version stops at the end, and the path walked
        // gives the distance still remaining. For example, a point 3 from the end of a polyline of
        // length 10 walks a path of length 3.
        Bounded!.Slide(start, point, Length, out _, out IReadOnlyList<Point> slidePhi);
        return slidePhi.ToEdges().Sum(GetLength);
    }

    /// <summary> Distance since the start of the polygon.. </summary>
    /// <exception cref="ArgumentException"> Thrown when one or more arguments have unsupported or
    ///                                      illegal values. </exception>
    /// <param name="start">   The start edge. </param>
    /// <param name="point"> The point. </param>
    /// <returns> A double. </returns>
    public double DistanceToStart(Edge start, Point point)
    {
        if (!_edges.Contains(start))
        {
            throw new ArgumentException("msg");
        }

        if (AllowOutOfBounds)
        {
            // assume the edge goes on forever
            if (!_prevEdges.ContainsKey(start))
            {
                Global.PushEpsilon(1e-5, 1e-9, "lazy approach to equality");

                bool result = start.CollinearContains(point);
                Global.PopEpsilon();
                if (!result)
                {
                    return -GetDistance(start.StartPoint, point);
                }
            }
        }

        // The backward path from the point to the start, measured with the same 2D or 3D rule,
        // gives the distance already covered.
        Bounded!.Slide(start, point, -Length, out _, out IReadOnlyList<Point> slidePhi);
        return slidePhi.ToEdges().Sum(GetLength);
    }

    // <summary> Adds the result to the travelled points and publishes them. </summary>
    // <param name="polygon"> [out] The travelled points. </param>
    // <param name="poly">    The points travelled so far. </param>
    // <param name="result">  The resulting point. </param>
    // <returns> The resulting point. </returns>
    internal static Point AddAndUpdate(out IReadOnlyList<Point> polygon, List<Point> poly, Point result)
    {
        // The end point is appended, so the path walked includes both its start and its end.
        poly.Add(result);
        polygon = poly.AsReadOnly();
        return result;
    }
}
