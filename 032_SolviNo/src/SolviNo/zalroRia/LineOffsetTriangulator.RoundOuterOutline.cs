using solvino.drareTra;
using System;
using System.Collections.Generic;
using System.Linq;

namespace solvino.zalroRia
{
    using global::valtenia.VectorGeometry;

    public static partial class LineOffsetTriangulator
    {
        /// <summary>
        /// Rounds outer corners with an arc centred on the corner point itself, so the offset line
        /// stays at the radius around the original vertex.
        /// </summary>
        private sealed class RoundOuterOutline : RoundOutline
        {
            #region Konstruktor

            public RoundOuterOutline(double angleThreshold, double radius, double minLength, HorizontalOffsetDirection dir)
                : base(angleThreshold, radius, minLength, dir)
            {
            }

            #endregion Konstruktor

            public override IEnumerable<Point> TransformInput(IList<Point> points)
            {
                if (points == null)
                {
                    throw new System.ArgumentNullException(nameof(points));
                }

                // The base implementation runs first, before any corners are processed here.
                base.TransformInput(points);
                //Dieser Winkel gibt den Winkel an, der nötig ist um vom Startpunkt aus minLength Meter im kreis zu wandern
                double anglePerSection = 2*Math.Asin(_minLength/2/_radius);
                // A closed line repeats its first point at the end. Only exact equality counts as
                // closed.
                bool isLoop = Point.ExactPointEquality.Equals(points.First(), points.Last());
                // Each inner vertex is processed once with its two neighbours. Lines with fewer
                // than 3 points add no corners here.
                for (int i = 0; i < points.Count - 2; i++)
                {
                    int next = i + 1;
                    int second = i + 2;
                    //Wir nutzen die Mittelpunkte der Klothoiden im round-Algorhythmus für die vorhandenen Punkte
                    CalculateRounded(points[i], points[next], points[second], anglePerSection);
                }
                if (isLoop)
                {
                    // The closing corner sits at the shared first/last point. Its neighbours are
                    // the second-to-last point and points[1].
                    CalculateRounded(points[points.Count - 2], points[points.Count - 1], points[1], anglePerSection);
                    // Repeats the first effective point so the output ring is closed as well.
                    _effectivePoints.Add(_effectivePoints.First());
                }
                else
                {
                    // Open lines keep their original end points. Only inner vertices are replaced.
                    _effectivePoints.Insert(0, points.First());
                    _effectivePoints.Add(points.Last());
                }
                return _effectivePoints.AsReadOnly();
            }

            /// <summary>
            /// Berechnet die runden Zwischenknoten für <paramref name="p1"/>-<paramref name="p2"/>-<paramref name="p3"/>
            /// und ersetzt diese Knoten in den <see cref="RoundOutline.RoundPoint"/>-Daten, sowie in den diversen Verzeichnissen
            /// </summary>
            /// <param name="p1">Startpunkt der zu untersuchenden Linie</param>
            /// <param name="p2">Mittelpunkt der zu untersuchenden Linie</param>
            /// <param name="p3">Endpunkt der zu untersuchenden Linie</param>
            private void CalculateRounded(Point p1, Point p2, Point p3, double anglePerSection)
            {

                Vector3d startToCenter = (p1 - p2).ToVector3d();
                Vector3d endToCenter = (p3 - p2).ToVector3d();
                //Falls der Winkel zwischen den Stichstrecken sehr klein ist, oder p2
                //zwischen p1 und p3 liegt ignorieren wir die Anomalität
                if (Vector3d.Angle(startToCenter, endToCenter) > _angleThreshold)
                {
                    _effectivePoints.Add(p2);
                    return;
                }
                if (startToCenter.Norm < _minLength || endToCenter.Norm < _minLength)
                {
                    //Falls eine Teillinie kleiner als der Minimalabstand ist, müssen wir nicht runden
                    _effectivePoints.Add(p2);
                    return;
                }
                // Normal of the plane spanned by the two legs. Every rotation below turns around
                // this axis.
                Vector3d outDir = Vector3d.Cross(startToCenter, endToCenter).Normalize();
                // Unit vector perpendicular to the incoming leg within the corner plane. The start
                // point lies one radius from p2 along it.
                Vector3d startNorm = Vector3d.Cross(startToCenter, outDir).Normalize();
                Vector3d endNorm = Vector3d.Cross(endToCenter, outDir).Normalize();

                //colinearität des Roundings ist abhängig vom Winkel des Roundings
                //Liegt der Mittelpunkt nicht im gleichen Halbkreis wie die Stichstrecken,
                //ignorieren wir das Rounding
                if ((Vector3d.Cross(startToCenter.Invert().Normalize(), endToCenter.Normalize())).Z < 0 == (_dir == HorizontalOffsetDirection.Right))
                {
                    // The corner turns away from the offset side, so it is not rounded.
                    _effectivePoints.Add(p2);
                    return;
                }
                //Der Startpunkt des Rounding liegt in Richtung der senkrechten auf die Ausgangsstrecke im Abstand des Radius des Roundings
                Point roundStartPoint = (p2 + startNorm * _radius);
                //Der Endpunkt des Rounding liegt in der entgegengesetzten richtung der senkrechten auf die Eingangsstrecke im Abstand des Radius des Roundings
                Point roundEndPoint = (p2 - endNorm * _radius);
                //Winkel zwischen Stichstrecke des Startpunkts des Roundings und des Zielpunkts des Roundings
                double angle = Vector3d.Angle((p2 - roundStartPoint).ToVector3d(), (p2 - roundEndPoint).ToVector3d());
                // Each piece spans at most anglePerSection, because the floor rounds the count
                // down.
                int iSectionCount = (int)Math.Floor(angle / anglePerSection);
                double rotatedAngle = -(angle / iSectionCount);

                // currDir stays fixed. Each point is instead rotated by the cumulative angle theta
                // = (i+1)·rotatedAngle from this start direction.
                Vector3d currDir = (roundStartPoint - p2).ToVector3d().Normalize();
                _effectivePoints.Add(roundStartPoint);
                List<Point> currTmp = new List<Point> { roundStartPoint };
                // iSectionCount - 1 inner points. The start and end points are added outside the
                // loop.
                for (int i = 0; i < iSectionCount - 1; i++)
                {

                    /**
                     * outDir = Normalenvektor des Dreiecks 
                     * currDir = Richtungsvektor auf den Startpunkt des Roundings
                     */
                    Vector3d ortho = Vector3d.Cross(outDir, currDir);

                    double theta = (i + 1) * rotatedAngle;
                    //see doxy in other function
                    Vector3d rotatedDir = outDir * Vector3d.Dot(outDir, currDir)
                        + Vector3d.Cross(ortho * Math.Cos(theta), outDir)
                        + ortho * Math.Sin(theta);
  
                    // Normalised again so rounding errors do not change the radius.
                    rotatedDir = rotatedDir.Normalize();
                    Point addPoint = p2 + rotatedDir * _radius;
                    currTmp.Add(addPoint);
                    _effectivePoints.Add(addPoint);
                }
                currTmp.Add(roundEndPoint);
                _effectivePoints.Add(roundEndPoint);
                // The arc centre is p2 itself. Add throws on a corner already rounded.
                _originalToRound.Add(p2, new RoundPoint(p2, p2, new Edge(roundStartPoint, roundEndPoint), currTmp));
                foreach (Point item in currTmp)
                {
                    // All arc points, including start and end, map back to the corner p2.
                    _pointToOriginal.Add(item, p2);
                }
            }
        }
        /// <summary>
        /// Replaces sharp corners on the offset side with a straight cut between two points on the
        /// legs. It records the mapping back to the removed corner.
        /// </summary>
        private sealed class TruncateOutline : IPolyTransform
        {
            private readonly double _angleThreshold;
            private readonly double _distance;
            private readonly HorizontalOffsetDirection _dir;
            private readonly List<Point> _effectivePoints;
            private readonly List<Point> _removed;
            private readonly Dictionary<Point, TruncatedPoint> _originalToTruncated;
            private readonly Dictionary<Point, Point> _pointToOriginal;
            private readonly Dictionary<Edge, Point> _edgeToOriginal;

            #region Konstruktor

            /// <summary>
            /// The angle is in radians. Corners wider than it are left untouched.
            /// </summary>
            public TruncateOutline(double angleTrheshold, double distance, HorizontalOffsetDirection dir)
            {
                _angleThreshold = angleTrheshold;
                _distance = distance;
                _dir = dir;
                _effectivePoints = new List<Point>();
                _removed = new List<Point>();
                // All lookups use exact point equality, so mapped points must be looked up with
                // identical coordinates.
                _originalToTruncated = new Dictionary<Point, TruncatedPoint>(Point.ExactPointEquality);
                _pointToOriginal = new Dictionary<Point, Point>(Point.ExactPointEquality);
                // Cut edges are found regardless of their direction.
                _edgeToOriginal = new Dictionary<Edge, Point>(Edge.TwoWayEquality);
                PointToOriginal = new Indexer<Point, Point>(_pointToOriginal);
                OriginalToTruncated = new Indexer<Point, TruncatedPoint>(_originalToTruncated);
                EdgeToOriginal = new Indexer<Edge, Point>(_edgeToOriginal);
            }

            #endregion Konstruktor

            /// <summary>
            /// Consecutive effective points form edges. Fewer than two points give an empty list.
            /// </summary>
            public IReadOnlyList<Edge> EffectiveEdges => _effectivePoints.Zip(_effectivePoints.Skip(1), (a, b) => new Edge(a, b)).ToList().AsReadOnly();

            public IReadOnlyList<Point> EffectivePoints => _effectivePoints.AsReadOnly();

            public IReadOnlyList<Point> Removed => _removed.AsReadOnly();

            public IIndexer<Point, Point> PointToOriginal { get; }
            public IIndexer<Edge, Point> EdgeToOriginal { get; }
            public IIndexer<Point, TruncatedPoint> OriginalToTruncated { get; }

            public IEnumerable<Point> AdditionalPoints => _removed.AsReadOnly();

            public sealed class TruncatedPoint
            {
                public TruncatedPoint(Point original,Point squared1,Point squared2)
                {
                    Original = original;
                    SquaredStart = squared1;
                    SquaredEnd = squared2;
                }
                #region Properties

                public Point Original { get; }
                public Point SquaredStart { get; }
                public Point SquaredEnd { get; }

                #endregion Properties
            }

            #region Methods

            private void AddSimple(Point p)
            {
                _effectivePoints.Add(p);
            }

            /// <summary>
            /// The corner is removed and replaced by two cut points. Both cut points and the cut
            /// edge map back to the corner. Each Add throws if the corner or a cut point was
            /// already registered.
            /// </summary>
            private void AddTruncated(TruncatedPoint sp)
            {
                _originalToTruncated.Add(sp.Original, sp);
                _removed.Add(sp.Original);
                _effectivePoints.Add(sp.SquaredStart);
                _effectivePoints.Add(sp.SquaredEnd);
                _pointToOriginal.Add(sp.SquaredStart, sp.Original);
                _pointToOriginal.Add(sp.SquaredEnd, sp.Original);
                _edgeToOriginal.Add(new Edge(sp.SquaredStart, sp.SquaredEnd), sp.Original);
            }
            /// <summary>
            /// Berechnet die eckig abgeschnittenen Zwischenknoten für <paramref name="p1"/>-<paramref name="p2"/>-<paramref name="p3"/>
            /// und ersetzt diese Knoten in den <see cref="TruncatedPoint"/>-Daten, sowie in den diversen Verzeichnissen
            /// </summary>
            /// <param name="p1">Startpunkt der zu untersuchenden Linie</param>
            /// <param name="p2">Mittelpunkt der zu untersuchenden Linie</param>
            /// <param name="p3">Endpunkt der zu untersuchenden Linie</param>
            private void CalculateTruncated(Point p1, Point p2, Point p3)
            {
                Vector3d dir1 = (p1 - p2).ToVector3d();
                Vector3d dir2 = (p3 - p2).ToVector3d();

                double angle = Vector3d.Angle(dir1, dir2);

                if (angle > _angleThreshold)
                {
                    //Falls der Winkel zwischen den Stichstrecken sehr klein ist, oder p2
                    //zwischen p1 und p3 liegt ignorieren wir die Anomalität
                    AddSimple(p2);
                    return;
                }


                // Distance along each leg from p2 to a cut point, chosen so the cut is at the
                // given distance from the offset. For example, distance 2 and a 90° corner give 2
                // / 2 / sin 45° ≈ 1.41.
                double distChange = _distance / 2d / Math.Sin(angle / 2d);
                // A leg shorter than the cut distance would place the cut point beyond the
                // neighbouring vertex, so the corner is kept.
                if (dir1.Norm < distChange || dir2.Norm < distChange)
                {
                    AddSimple(p2);
                    return;
                }

                Point subPoint1 = p2 + dir1.Normalize() * distChange;
                Point subPoint2 = p2 + dir2.Normalize() * distChange;

                Point center = ((subPoint1 + subPoint2) / 2d).PerpendicularOn(new Line(p1, dir1)).EndPoint;


                //es kann theoretisch passieren, dass eine Verkleinerung der Offsetlänge außerhalb des eigentlichen Offsets auftritt
                //Das ist blöd. Also kann es sein, dass wir einfach mal hier abbrechen!

                //Colinearität des Roundings ist abhängig vom Winkel des Verbindungsstücks
                //Liegt der Mittelpunkt nicht im gleichen halbkreis wie die Stichstrecken,
                //ignorieren wir das Rounding
                if ((Vector3d.Cross(dir1.Invert().Normalize(), dir2.Normalize())).Z < 0 == (_dir == HorizontalOffsetDirection.Right))
                {
                    // The corner turns away from the offset side, so it keeps its sharp point.
                    _effectivePoints.Add(p2);
                    return;
                }
                AddTruncated(new TruncatedPoint(p2, subPoint1, subPoint2));
            }

            IEnumerable<Point> IPolyTransform.TransformInput(IList<Point> points)
            {
                // A closed line repeats its first point at the end. Only exact equality counts as
                // closed.
                bool isLoop = Point.ExactPointEquality.Equals(points.First(), points.Last());
                for (int i = 0; i < points.Count - 2; i++)
                {
                    int next = i + 1;
                    int second = i + 2;
                    CalculateTruncated(points[i], points[next], points[second]);
                }
                if (isLoop)
                {
                    // The closing corner is at the shared first/last point, with neighbours at
                    // Count-2 and 1.
                    CalculateTruncated(points[points.Count - 2], points[points.Count - 1], points[1]);
                    // Repeats the first effective point to close the output ring.
                    _effectivePoints.Add(_effectivePoints.First());
                }
                else
                {
                    // Open lines keep their end points. Only inner vertices are cut.
                    _effectivePoints.Insert(0, points.First());
                    _effectivePoints.Add(points.Last());
                }
                return _effectivePoints.AsReadOnly();
            }

           
            public void TransformAngleProvider(IAngleProvider provider)
            {

            }

            SegmentIndex IPolyTransform.TransformOutput(SegmentIndex index)
            {
                if (index == null)
                {
                    throw new ArgumentNullException(nameof(index));
                }
                List<Triangle> tris = new List<Triangle>();
                foreach (Triangle t in index.Triangles)
                {
                    //finde heraus, welche Punkte verändert worden sind:
                    List<int> indices = Enumerable.Range(0, 3).Where(i => _pointToOriginal.ContainsKey(t[i])).ToList();
                    List<Point> points = indices.Select(i => _pointToOriginal[t[i]]).ToList();
                    if (indices.Count == 0)
                    {
                        tris.Add(t);
                        continue;
                    }
                    // Two corners that map to the same original collapse the triangle to a line,
                    // so it is dropped.
                    if (indices.Count == 2 && points.Distinct(Point.ExactPointEquality).Count() == 1)
                    {
                        continue;
                    }
                    for (int i = 0; i < indices.Count; i++)
                    {
                        // The triangle is changed in place, so the triangle objects inside the
                        // index change as well.
                        t[indices[i]] = points[i];
                    }
                    //Manche Dreiecke können zu Doppelun nach subsituieren.
                    if (global::drareTra.TriangleExtension.CheckIsValid(t))
                    {
                        tris.Add(t);
                    }

                }
               // The source line is rebuilt on original points. Both cut points of a corner turn
               // into the same corner, and the resulting zero-length edges are dropped.
               var edges = index.CurrentSourceLine.ToPointSequence()
                    .Select(p => _pointToOriginal.TryGetValue(p, out Point res) ? res : p)
                    .ToEdges()
                    .Where(e => e.Length > 0);
                return index.WithTriangles(tris).WithSourceTranslation(GetSourceTranslation(index.CurrentSourceLine), edges);
            }

            private Dictionary<IEdge, IEdge> GetSourceTranslation(IEnumerable<IEdge> currentSrcLine)
            {
                // Keys are the current source edges in either direction. A null value means the
                // edge collapses into a single original corner.
                var res = new Dictionary<IEdge, IEdge>(Edge.TwoWayEquality);
                //so etwas wie ein umgekehrtes transform
                var l = _originalToTruncated.Values.SelectMany(r => new[]
                {
                        (end:r.SquaredEnd,start:r.Original),
                        (end:r.SquaredStart,start:r.Original)
                }).ToDictionary(kv => kv.end, kv => kv.start, Point.ExactPointEquality);
                foreach (IEdge edge in currentSrcLine)
                {
                    // Edges that touch no cut point need no translation and are left out of the
                    // map.
                    if (!l.ContainsKey(edge.StartPoint) && !l.ContainsKey(edge.EndPoint))
                    {
                        continue;
                    }
                    Point start = l.TryGetValue(edge.StartPoint, out Point val) ? val : edge.StartPoint;
                    Point end = l.TryGetValue(edge.EndPoint, out val) ? val : edge.EndPoint;
                    if (Point.ExactPointEquality.Equals(start, end))
                    {
                        // Both ends map to the same corner, as the cut edge itself does, so the
                        // edge vanishes.
                        res.Add(edge, null);
                        continue;
                    }
                    res.Add(edge, new Edge(start, end));
                }
                return res;
            }

            public Point GetOriginal(Point point)
            {
                Point res;
                if (_pointToOriginal.TryGetValue(point, out res))
                {
                    return res;
                }
                // Points that were never cut map to themselves.
                return point;
            }

            #endregion Methods

        }
        public sealed partial class SegmentIndex
        {
            private readonly Dictionary<IEdge, IReadOnlyList<Segment>> _segments;
            private readonly Dictionary<IEdge, IReadOnlyList<SegmentTriangulation>> _segmentTriangulations;
            private readonly Dictionary<IEdge, IReadOnlyList<SegmentTriangulation>> _uncutTriangulations;
            private readonly Dictionary<IEdge, IReadOnlyList<SegmentCutContainer>> _segmentCutContainers;
            private readonly List<IEdge> _currentSourceLine;
        }
    }
}
