/*
 * Provides polyline geometry for 3D triangulation: merging a plan polyline with a height profile
 * by station, finding where lines or edges cross a sphere, and resampling a polyline into chords
 * of preferred lengths. UniformSegments is the main path. It indexes the edges in an octree and
 * repeatedly asks FindNextSegment for the first later edge that a sphere of the chord length
 * around the current point cuts. It falls back to shorter lengths when a chord strays too far from
 * the points it passes over. FindNextSegment builds on FindEdgeSphereIntersections, which builds
 * on the point-based FindLineSphereIntersections, and the passed-over points are reported as
 * SkippedPoints.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using valtenia.VectorGeometry;
using solvino.drareTra;
using solvino.zalroRia.BMMacros;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using fennoNor.telnezo.Octree;
using Media = System.Windows.Media.Media3D;
using Point = valtenia.VectorGeometry.Point;

namespace solvino.zalroRia;

/// <summary>
/// Hilfsfunktionen für die 3D-Triangulation
/// </summary>
public static class PolygonUtils
{
    /// <summary>
    /// Combines X and Y from one polyline with Z from another, sampled at the same stations, where
    /// each polyline starts at its own station offset.
    /// </summary>
    public static IReadOnlyList<Point> PolyMerge(IReadOnlyList<Point> xy,
                                                 IReadOnlyList<Point> z,
                                                 double              zOffset = 0,
                                                 double              stationOffsetXY = 0,
                                                 double              stationOffsetZ = 0,
                                                 bool                clipIntersection = true)
    {
        if (xy == null) throw new ArgumentNullException(nameof(xy));
        if (z == null) throw new ArgumentNullException(nameof(z));

        var sliderXY = new PolyLineSlider(xy, true, true, true);
        var sliderZ = new PolyLineSlider(z, true, true, true);
        var result = new List<Point>();

        // Stations are the vertex stations of both polylines from acw, merged, deduplicated and
        // sorted, so every vertex of either line appears in the result.
        var stations = acw(sliderXY, stationOffsetXY, out double maxXY)
                      .Concat(acw(sliderZ, stationOffsetZ, out double maxZ)).Distinct()
                      .OrderBy(d => d)
                      .ToList();

        // Keeps only the station range both polylines cover; for example, xy at offset 0 with
        // length 100 and z at offset 20 with length 50 leave stations 20 to 70.
        if (clipIntersection)
        {
            double minStation = Math.Max(stationOffsetXY, stationOffsetZ);
            double maxStation = Math.Min(maxXY, maxZ);

            stations.RemoveAll(s => s < minStation || s > maxStation);
        }

        foreach (double station in stations)
        {
            // Each slider is addressed by a local station, so its own offset is subtracted from
            // the shared station.
            var pxy = sliderXY.Slide(station - stationOffsetXY, out _);
            var pz = sliderZ.Slide(station - stationOffsetZ, out _);
            result.Add(new Point(pxy.X, pxy.Y, pz.Z + zOffset));
        }

        return result.AsReadOnly();
    }

    public static Media.Point3D[] FindLineSphereIntersections(Media.Point3D linePoint0,
                                                              Media.Point3D linePoint1,
                                                              Media.Point3D circleCenter,
                                                              double        circleRadius)
    {
        // Shifts everything so that linePoint0 becomes the origin, which keeps the quadratic terms
        // small; the offset is added back to each result point.
        Media.Vector3D offset = new Media.Vector3D(linePoint0.X, linePoint0.Y, linePoint0.Z);
        linePoint0 = new Media.Point3D();
        linePoint1 -= offset;
        circleCenter -= offset;

        var center = circleCenter;
        var start = linePoint0;

        double cx = center.X, cy = center.Y, cz = center.Z;
        double sx = start.X, sy = start.Y, sz = start.Z;
        double dx = linePoint1.X - sx, dy = linePoint1.Y - sy, dz = linePoint1.Z - sz;

        // Solves |start + t·d − center|² = r² for t, where t = 0 is linePoint0 and t = 1 is
        // linePoint1; d < 0 means the line misses the sphere.
        double a = dx * dx + dy * dy + dz * dz;
        double b = 2 * (sx * dx + sy * dy + sz * dz - dx * cx - dy * cy - dz * cz);
        double c = sx * sx - 2 * sx * cx + cx * cx
                 + sy * sy - 2 * sy * cy + cy * cy
                 + sz * sz - 2 * sz * cz + cz * cz - circleRadius * circleRadius;

        double d = b * b - 4 * a * c;
        if (d < 0) return Array.Empty<Media.Point3D>(); // kein Schnitt
        double sqrtD = Math.Sqrt(d);
        double t1 = (-b - sqrtD) / (2 * a);
        var p1 = new Media.Point3D(start.X * (1 - t1) + t1 * linePoint1.X,
                                   start.Y * (1 - t1) + t1 * linePoint1.Y,
                                   start.Z * (1 - t1) + t1 * linePoint1.Z) +
                 offset;
        if (d == 0)
            return new[] { p1 }; // tangentialer Schnitt

        double t2 = (-b + sqrtD) / (2 * a);
        var p2 = new Media.Point3D(start.X * (1 - t2) + t2 * linePoint1.X,
                                   start.Y * (1 - t2) + t2 * linePoint1.Y,
                                   start.Z * (1 - t2) + t2 * linePoint1.Z) +
                 offset;

        // The intersection whose parameter lies nearer the segment midpoint comes first; for the
        // line (0,0,0)→(2,0,0) and a unit sphere at (1,0,0), t1 = 0 and t2 = 1 tie, so the result
        // is p2, p1.
        if (Math.Abs(t1 - 0.5) < Math.Abs(t2 - 0.5))
            return new[] { p1, p2 };

        return new[] { p2, p1 };
    }

    /// <summary>
    /// The second line point is Point + DirectionVector, so t is measured in units of the direction
    /// vector, and both infinite-line hits are returned.
    /// </summary>
    public static Point[] FindLineSphereIntersections(Line   line,
                                                      Point  sphereCenter,
                                                      double radius)
    {
        var p0 = line.Point.ToMediaPoint();
        var p1 = (line.Point + line.DirectionVector).ToMediaPoint();
        var intersections = FindLineSphereIntersections(p0, p1, sphereCenter.ToMediaPoint(), radius);
        return intersections.Select(p => p.ToValtenia()).ToArray();
    }

    public static Point[] FindEdgeSphereIntersections(Edge  e,
                                                      Point sphereCenter,
                                                      double radius)
    {
        double disSt = e.StartPoint.DistanceTo(sphereCenter);
        double disEnd = e.EndPoint.DistanceTo(sphereCenter);

        // When both endpoints lie strictly inside the sphere, the whole edge is inside it and
        // cannot cross the surface.
        if (disSt < radius) if (disEnd < radius) return Array.Empty<Point>();


        // The line hits are kept only where CollinearContains places them on the edge; the
        // PushEpsilon/PopEpsilon pair wraps only this test.
        Global.PushEpsilon(0.001, Global.RelativeEpsilon);
        var p = FindLineSphereIntersections(e.ToLine(), sphereCenter, radius).Where(e.CollinearContains).ToArray();
        Global.PopEpsilon();
        return p;
    }

    /// <summary>
    /// Returns the first edge after currentEdge, in polyline order, that the sphere of radius
    /// distance around currentPoint cuts. It also returns the hit points, plus the vertices and
    /// edges passed over on the way. All four values are null when no nearby, non-discarded edge is
    /// cut.
    /// </summary>
    private static (Edge nextEdge, Point[]? endpoints, List<Point> coveredOriginalPoints, List<Edge> coveredOriginalEdges)
        FindNextSegment(Point                              currentPoint,
                        Edge                               currentEdge,
                        Edge[]                             nearby,
                        PolyLineSlider                     polySlider,
                        double                             distance,
                        HashSet<Edge> prevDiscarded)
    {
        if (nearby.Length == 0)
            return (null, null, null, null);

        Global.PushEpsilon(0.001, Global.RelativeEpsilon);
        // Maps each cut edge to its hit points, using the same edge comparer as prevDiscarded so
        // that lookups and exclusions match.
        var q = nearby.Except(prevDiscarded, prevDiscarded.Comparer)
                      .Select(e => (e, FindEdgeSphereIntersections(e, currentPoint, distance))) //alle Schnitte sammeln
                      .Where(t => t.Item2.Length != 0)               // filtert Zero arrays
                      .ToDictionary(t => t.Item1,   // Edge gibt key -> Edge
                                    t => t.Item2,
                                    prevDiscarded.Comparer); //Punkt[] ist value -> Schnittpunkt

        Global.PopEpsilon();
        if (q.Count == 0)
            return (null, null, null, null);

        var orig = new List<Point>();
        Point[] intersections = null;


        // Walks forward from the edge after currentEdge, so the current edge itself is never a
        // candidate; if the walk runs off the end, nextEdge is null.
        Edge e2 = polySlider.Next(currentEdge);
        var covOrgEdges = new List<Edge>();
        while (true)
        {
            if (e2 == null)
                break;

            orig.Add(e2.StartPoint);

            // The start point of the hit edge is recorded too, because the chord skips it.
            if (q.TryGetValue(e2, out intersections))
                break;

            orig.Add(e2.EndPoint);
            intersections = null;
            covOrgEdges.Add(e2);

            e2 = polySlider.Next(e2);
        }

        return (e2, intersections, orig, covOrgEdges);
    }

    /// <summary>
    /// Resamples poly into chords whose lengths are taken from distances, largest first. A shorter
    /// length is used only when a longer chord deviates from the skipped points by more than the
    /// smallest length. skippedDeltas receives one entry per chord that cuts across vertices.
    /// </summary>
    public static IReadOnlyList<SectionPoint> UniformSegments(IReadOnlyList<Point> poly,
                                                              IReadOnlyList<double> distances,
                                                              out List<SkippedPoints> skippedDeltas, double? startStation = null,
                                                              double? endStation = null)
    {
        if (poly == null) throw new ArgumentNullException(nameof(poly));
        if (distances == null) throw new ArgumentNullException(nameof(distances));
        if (distances.Count < 1) throw new ArgumentException(nameof(distances));
        // Lengths are made positive, deduplicated and sorted descending, so, for example, {5, -2,
        // 2} becomes {5, 2}.
        distances = distances.Select(Math.Abs).Except(0).Distinct().OrderByDescending(d => d).AsReadOnly();

        // The smallest length serves both as the deviation limit and as the fallback chord that is
        // always accepted.
        var lastDis = distances.Last();
        poly = poly.Select(p => new Point(p)).ToList();
        var slider = new PolyLineSlider(poly);


        // If only one bound is given, the other defaults to the polyline start or its end;
        // reversed bounds are swapped before slicing.
        if (startStation != null || endStation != null)
        {
            startStation = startStation ?? 0;
            endStation = endStation ?? Double.PositiveInfinity;

            if (startStation > endStation) Vars.Switch(ref startStation, ref endStation);

            poly = slider.Slice(startStation.Value, endStation.Value);

            slider = new PolyLineSlider(poly);
        }

        var edges = slider.Edges;
        var octree = new BoundsOctree<Edge>(1, poly[0].ToOctreePoint());

        foreach (var e in edges)
        {
            octree.Add(e, e.GetBoundingBox3D());
        }

        Edge edge = slider.StartEdge;
        Point currentPoint = poly[0];
        var prevDiscardedEdges = new HashSet<Edge>(Edge.ExactEdgeEquality);
        var result = new List<SectionPoint>();

        // Section numbers start at 1 for the first point and rise by one for each added point.
        int i = 1;

        result.Add(new SectionPoint(currentPoint, edge, i++));
        skippedDeltas = new List<SkippedPoints>();
        bool retry;

        // Each pass adds at most one point; the loop ends when no length yields a new point.
        do
        {
            retry = false;

            for (var wi = 0; wi < distances.Count; wi++)
            {
                double distance = distances[wi];
                double diameter = distance * 2;

                // Steps straight along the current edge while enough of it remains, with no sphere
                // search.
                if (currentPoint.DistanceTo(edge.EndPoint) >= distance)
                {
                    currentPoint = currentPoint + edge.ToVector3d().Normalize() * distance;
                    result.Add(new SectionPoint(currentPoint, edge, i++));
                    retry = true;
                    break;
                }

                // Only edges whose bounds collide with a box of size 2·distance at the current
                // point are tested against the sphere.
                var nearby = octree.GetColliding(new fennoNor.telnezo.Octree.Data.BoundingBox(currentPoint.ToOctreePoint(), new fennoNor.telnezo.Octree.Data.OcVector(diameter, diameter, diameter)));


                var (nextEdge, endpoints, covPoints, covEdges) = FindNextSegment(currentPoint,
                                                                                 edge,
                                                                                 nearby,
                                                                                 slider,
                                                                                 distance,
                                                                                 prevDiscardedEdges);

                // No cut edge at this length, so the next shorter length is tried.
                if (nextEdge == null)
                {
                    continue;
                }

                SectionPoint point;

                switch (endpoints?.Length)
                {
                    case 1:
                        point = new SectionPoint(endpoints[0], edge, i);
                        break;
                    case 2:
                        // Of two hits, the one nearer the current edge's start is chosen; the
                        // point keeps the current edge as OriginalEdge.
                        point = new SectionPoint(endpoints.OrderBy(edge.StartPoint.DistanceTo).First(), edge, i);
                        break;
                    case null:
                    case 0:
                    default:
                        throw new InvalidOperationException();
                }

                var skipped = new SkippedPoints(result[result.Count - 1], point, covPoints);
                // A longer chord is rejected if any skipped point deviates by more than the
                // smallest length; at the smallest length the chord is always accepted.
                if (wi < (distances.Count - 1) && skipped.MaxDelta > lastDis)
                    continue;


                i++;
                retry = true;
                currentPoint = point.Point;
                edge = nextEdge;
                // Edges passed over are excluded from later searches, so the walk cannot turn back
                // onto them.
                prevDiscardedEdges.UnionWith(covEdges);
                result.Add(point);
                skippedDeltas.Add(skipped);
                break;
            }
        } while (retry);


        // If the walk stopped more than 0.001 short of the polyline end, the end point is
        // appended. The stretch from the last position to the end is reported as skipped when it
        // has inner vertices.
        if (result.Last().Point.DistanceTo(poly.Last()) > 0.001)
        {
            var lastSec = new Edge(result.Last().Point, poly.Last());
            result.Add(new SectionPoint(poly.Last(), slider.Edges.Last(), i++));
            var tst = slider.Slice(slider.DistanceToStart(edge, currentPoint), double.PositiveInfinity);
            if (tst.Count > 2)
            {
                skippedDeltas.Add(new SkippedPoints(result[result.Count - 2], result[result.Count - 1], tst));
            }
        }

        return result.AsReadOnly();
    }

    /// <summary>
    /// One resampled point with its running number and the source edge it was derived from.
    /// </summary>
    public sealed class SectionPoint
    {
        public SectionPoint(Point    point,
                            Edge     originalEdge,
                            int      number)
        {
            Point = point;
            OriginalEdge = originalEdge;
            Number = number;
        }
        public Point Point { get; }

        public Edge OriginalEdge { get; }
        public int  Number       { get; }
    }

    public sealed class SkippedPoints : fennoNor.selbeLor.garvotor_interface_objectInformation,
                                        global::lorlaZa.garvotor_interface_interactiveSelection
    {
        /// <summary>
        /// Compares the straight chord start→end with the vertices it passes over.
        /// </summary>
        public SkippedPoints(SectionPoint start, SectionPoint end, IReadOnlyList<Point> skipped)
        {
            Start = start;
            End = end;

            var edge = new Edge(start.Point, end.Point);
            // Each delta runs from a distinct skipped point to its bounded projection on the
            // chord; the lengths of the deltas give MinDelta and MaxDelta.
            Deltas = skipped.Distinct(Point.ExactPointEquality).Select(p => new Edge(p, p.BoundedProjection(edge))).AsReadOnly();

            var t = Deltas.Select(e => e.Length).MinMax();
            MinDelta = t.Item1;
            MaxDelta = t.Item2;
        }
        [Browsable(false)]
        public SectionPoint Start { get; }
        [Browsable(false)]
        public SectionPoint End { get; }
        [Browsable(false)]
        public IReadOnlyList<Edge> Deltas  { get; }

        [Editable(false)]
        [DisplayName("Min. Abweichung")]
        public double MinDelta { get; }

        [Editable(false)]
        [DisplayName("Max. Abweichung")]
        public double MaxDelta { get; }

        [Editable(false)]
        [DisplayName("Länge")]
        public double SectionLength => Start.Point.DistanceTo(End.Point);

        [Editable(false)]
        [DisplayName("Sektionsnummer")]
        public int SectionNumber => Start.Number;

        public void IF_GetObjectInformation(fennoNor.selbeLor.garvotor_interface_objectInformationCallback cb)
        {
            cb.IF_SetObjectName(IF_GetSelectionText());
        }

        public string IF_GetSelectionText()
        {
            // Pads the section number to three digits, so 7 shows as #007.
            return $"Gelöschte Abschnitte: #{SectionNumber,3:000}";
        }
    }

    /// <summary>
    /// Returns the cumulative 2D station of each vertex, starting at stationOffset, and outputs the
    /// last one as max; for example, 2D edge lengths 3 and 4 at offset 10 give 10, 13, 17 with max
    /// 17.
    /// </summary>
    internal static IReadOnlyList<double> acw(PolyLineSlider slider, double stationOffset, out double max)
    {
        var la = new List<double>();
        double offset = stationOffset;

        foreach (Edge e in slider.Edges)
        {
            la.Add(offset);
            offset += e.Length2D;
        }

        la.Add(offset);
        max = offset;

        return la.AsReadOnly();
    }
}
