/*
 * Builds the offset band of one polyline segment and splits it into triangles. Each Segment keeps
 * its original edge and two Connection objects: a backward one at its start and a forward one at
 * its end. The offset vectors of those connections lift each end to an upper corner of the band,
 * and segments chain to one another through the connections' PrevSegment and NextSegment. The
 * constructor first fixes the horizontal ortho vector and then the tilted offset plane, which
 * ComputeOffsetVector intersects with a neighbour's plane. GetRawTriangulation chooses among
 * degenerate, self-intersecting, crossed, plain and clipped cases, snapping shared points through
 * a PointSnappingTree and running tolerance tests between paired Global.PushEpsilon and PopEpsilon
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using drareTra;
using solvino.drareTra;
using lorlaZa;
using fennoNor.Extensions.Generic;
using zalroRia;
using Color = System.Drawing.Color;

namespace solvino.zalroRia
{
    public static partial class LineOffsetTriangulator
    {
        public sealed partial class SegmentIndex
        {
            #region Methods

            /// <summary>
            /// Adds every key of src to target and exposes each list through IReadOnlyList. The
            /// list instances are shared rather than copied, so later changes to a source list show
            /// through target. Dictionary.Add throws if target already holds one of the keys.
            /// </summary>
            internal static void Describe<TKey, TValue>(Dictionary<TKey, List<TValue>> src, Dictionary<TKey, IReadOnlyList<TValue>> target)
            {
                foreach (KeyValuePair<TKey, List<TValue>> kv in src)
                {
                    target.Add(kv.Key, kv.Value);

                }
            }
            #endregion

        }

        public sealed partial class Segment
        {
            #region Constructor

            /// <summary>
            /// The forward connector sits at end and the backward one at start. OffsetOrthoVector
            /// must be assigned before ComputeOffsetPlane runs, because that method reads it
            /// together with the connector points. The plane's out vector is discarded here.
            /// </summary>
            public Segment(Point start, Point end, double angle, OffsetOptions options, double pointSnappingDistance, Connection.Factory factory)
            {
                OriginalEdge = new Edge(start, end);
                _stackTriangles = [];
                _pointSnappingDistance = pointSnappingDistance;
                ForwardConnector = factory.GetInstance(end, this, options);
                BackwardConnector = factory.GetInstance(start, this, options);
                PlaneAngle = angle;
                OffsetOrthoVector = ComputeOrthoDirectionVector(this, options.Direction);

                OffsetPlane = ComputeOffsetPlane(out var _);
            }
            #endregion

            #region Properties

            /// <summary>
            /// A read-only view over the internal list: callers see later additions but cannot add
            /// to it themselves.
            /// </summary>
            public IReadOnlyList<Triangle> StackTriangles => _stackTriangles.AsReadOnly();

            public Connection ForwardConnector { get; private set; }

            public Connection BackwardConnector { get; private set; }

            public double Length => AsEdge(true).Length;

            public Edge OriginalEdge { get; }

            /// <summary>
            /// Minimum distance between the two connector points; below it, GetRawTriangulation
            /// yields no triangles.
            /// </summary>
            private readonly double _pointSnappingDistance;

            private readonly List<Triangle> _stackTriangles;

            public double PlaneAngle { get; }

            public Vector3d OffsetOrthoVector { get; private set; }

            /// <summary>
            /// Set by InitializeSelfIntersection when the two side edges meet, and null otherwise.
            /// </summary>
            public Point SelfIntersection { get; private set; }

            public bool HasSelfIntersection => SelfIntersection != null;

            /// <summary>
            /// Once a self-intersection is known, both upper corners collapse onto it, so the band
            /// becomes a triangle.
            /// </summary>
            public Point ForwardOffsetPoint => HasSelfIntersection ? SelfIntersection : ForwardConnector.Point + ForwardConnector.OffsetVector;
            public Point BackwardOffsetPoint => HasSelfIntersection ? SelfIntersection : BackwardConnector.Point + BackwardConnector.OffsetVector;

            public Edge ForwardEdge => new(ForwardConnector.Point, ForwardOffsetPoint);

            public Edge BackwardEdge => new(BackwardConnector.Point, BackwardOffsetPoint);

            /// <summary>
            /// True for an ordinary band (one with no self-intersection) where at least one
            /// connector has a positive height offset.
            /// </summary>
            public bool IsIntersectionBorderArea => !HasSelfIntersection && (ForwardConnector.HeightOffset > 0d || BackwardConnector.HeightOffset > 0d);
            public Plane OffsetPlane { get; private set; }
            /// <summary>
            /// Uses exact coordinate equality, so points that are merely within snapping distance
            /// of each other do not count as collapsed.
            /// </summary>
            public bool Collapsed => Point.ExactPointEquality.Equals(ForwardConnector.Point, BackwardConnector.Point);
            /// <summary>
            /// The upper edge of the band crosses the line of the segment, so the band would be a
            /// twisted quad (the case that GetRawTriangulation triangulates crosswise).
            /// </summary>
            public bool IsSelfIntersectingTriangulationRegion => new Edge(ForwardConnector.Point + ForwardConnector.OffsetVector, BackwardConnector.Point + BackwardConnector.OffsetVector).Intersects3d(AsEdge(true).ToLine());
            #endregion

            #region Methods

            public override string ToString()
            {
                return $"Segment: {BackwardConnector.Point} -> {ForwardConnector.Point} = ({AsEdge(true).Length})";
            }
            /// <summary>
            /// Recomputes and stores the ortho vector for the given side. OffsetPlane is not
            /// recomputed, so it still reflects the direction used at construction.
            /// </summary>
            public Vector3d UpdateOffsetOrthoVector(HorizontalOffsetDirection direction)
            {
                OffsetOrthoVector = ComputeOrthoDirectionVector(this, direction);
                return OffsetOrthoVector;
            }
            /// <summary>
            /// Yields this segment and then follows NextSegment links until one is null. On a
            /// closed chain the links never reach null, so the sequence never ends and callers must
            /// bound it, as EnumerateFront does.
            /// </summary>
            public IEnumerable<Segment> EnumerateToEnd()
            {
                yield return this;
                var nextSegment = this.ForwardConnector.NextSegment;
                while (nextSegment != null)
                {
                    yield return nextSegment;
                    nextSegment = nextSegment.ForwardConnector.NextSegment;
                }
            }
            /// <summary>
            /// The segments after this one, up to the end (on a closed line, up to this one).
            /// </summary>
            public IEnumerable<Segment> EnumerateFront() => EnumerateToEnd().Skip(1).TakeWhile(s => s != this);
            /// <summary>
            /// Mirror of EnumerateToEnd along PrevSegment links; it likewise never stops by itself
            /// on a closed chain.
            /// </summary>
            public IEnumerable<Segment> EnumerateToStart()
            {
                yield return this;
                var nextSegment = this.BackwardConnector.PrevSegment;
                while (nextSegment != null)
                {
                    yield return nextSegment;
                    nextSegment = nextSegment.BackwardConnector.PrevSegment;
                }
            }

            /// <summary>
            /// Adds triangles where the band's ends are clipped unevenly, and only when exactly one
            /// connector is clipped: with none or both, the XOR is false and nothing is added. The
            /// upper edge runs from the clipped end's ClippingCorrection.StartPoint to the other
            /// end's snapped offset tip. If those two points coincide, there is no line to project
            /// onto.
            /// </summary>
            private static bool TryGetClippedTriangulation(Segment s, PointSnappingTree pointSnapping, out IReadOnlyList<Triangle> clippedTriangulation)
            {
                var forwardConnection = s.ForwardConnector;
                var backwardConnection = s.BackwardConnector;
                clippedTriangulation = null;


                if (!(forwardConnection.IsClipped ^ backwardConnection.IsClipped))
                {
                    return false;
                }

                var fOffPoint = pointSnapping.GetOrAdd(forwardConnection.Point + forwardConnection.OffsetVector, false);
                var bOffPoint = pointSnapping.GetOrAdd(backwardConnection.Point + backwardConnection.OffsetVector, false);
                var forwardConnectionPoint = forwardConnection.IsClipped ? forwardConnection.ClippingCorrection.StartPoint : fOffPoint;
                var backwardConnectionPoint = backwardConnection.IsClipped ? backwardConnection.ClippingCorrection.StartPoint : bOffPoint;

                if (Point.ExactPointEquality.Equals(backwardConnectionPoint, forwardConnectionPoint))
                {
                    return false;
                }

                var upperEdgeLine = new Line(backwardConnectionPoint, forwardConnectionPoint);



                var planeAngle = s.PlaneAngle;
                var a = new PropertySet { pointSnapping = pointSnapping, s = s, upperEdgeLine = upperEdgeLine };
                // The shared PropertySet is passed by reference, so both end projections use the
                // same upper-edge line and snapping tree.
                Point ComputeClippedEndPoint(Connection con) => TryComputeIntersectionPoint(con, ref a);
                var forwardProjectedEnd = ComputeClippedEndPoint(s.ForwardConnector);
                var backwardProjectedEnd = ComputeClippedEndPoint(s.BackwardConnector);

                var forwardProjectedEndWithHeight = pointSnapping.GetOrAdd(forwardProjectedEnd + forwardProjectedEnd.WithZ(forwardConnection.HeightLeft), false);
                var backwardProjectedEndWithHeight = pointSnapping.GetOrAdd(backwardProjectedEnd + backwardProjectedEnd.WithZ(forwardConnection.HeightLeft), false);

                // The region between the two offset tips and the two projected ends is split into
                // two triangles. CheckIsValid drops degenerate ones, and success is reported only
                // if at least one survives.
                var res = new[] {
                    new Triangle(fOffPoint, bOffPoint, forwardProjectedEnd, false),
                    new Triangle(forwardProjectedEnd, bOffPoint, backwardProjectedEnd, false)
                }.Where(t => t.CheckIsValid()).ToList();

                clippedTriangulation = res.AsReadOnly();

                return clippedTriangulation.Count > 0;
            }
            /// <summary>
            /// Returns the triangles filling the band between the segment and its upper corners, or
            /// an empty array when the band is degenerate.
            /// </summary>
            public Triangle[] GetRawTriangulation(PointSnappingTree pointSnappingTree, OffsetOptions options)
            {
                if (ForwardConnector.Point.DistanceTo(BackwardConnector.Point) < _pointSnappingDistance)
                {
                    return [];
                }

                // Catches coincident points even when _pointSnappingDistance is zero, a case the
                // distance test above lets through.
                if (Point.ExactPointEquality.Equals(ForwardConnector.Point, BackwardConnector.Point))
                {
                    return [];
                }
                // With a known self-intersection, the band is a single triangle from the two base
                // points to that point.
                if (SelfIntersection != null)
                {
                    if (Triangle.TryCreate(ForwardConnector.Point, BackwardConnector.Point, SelfIntersection, out var tr))
                    {
                        return [tr];
                    }
                    return [];
                }

                var res = new List<Triangle>();

                // A zero-length side edge means that upper corner lies on its base point; if both
                // side edges are zero-length, the band has no height at all.
                if (ForwardEdge.Length == 0)
                {
                    if (BackwardEdge.Length == 0)
                        return [];
                }
                // Only the backward side rises, so one triangle spans the base and the backward
                // tip.
                if (ForwardEdge.Length == 0)
                {
                    return [.. new Triangle(ForwardConnector.Point, BackwardConnector.Point, BackwardEdge.EndPoint, false).Yield().Where(t => t.CheckIsValid())];
                }

                if (BackwardEdge.Length == 0)
                {
                    return [.. new Triangle(ForwardConnector.Point, BackwardConnector.Point, ForwardEdge.EndPoint, false).Yield().Where(t => t.CheckIsValid())];
                }
                // Quad corners: the base runs from start1 (forward point) to end1 (backward
                // point), and the upper edge runs from end2 (forward tip) to start2 (backward
                // tip).
                var end1 = BackwardConnector.Point;
                var start1 = ForwardConnector.Point;
                var end2 = ForwardConnector.Point + ForwardConnector.OffsetVector;
                var start2 = BackwardConnector.Point + BackwardConnector.OffsetVector;
                var validator = new constrainedTriangulationContainer();

                var test = new[] { start1, end1, start2, end2, start1 }.Distinct(Point.ExactPointEquality).Append(start1).Select(p => p.DeepCopy()).Reverse().ToList();

                // The crossing test uses SelfIntersectionDistance as its tolerance. The push must
                // be matched by the pop so that later tests keep the outer tolerance.
                Global.PushEpsilon(options.SelfIntersectionDistance, Global.RelativeEpsilon);
                var crossesOriginalEdge = new Edge(end2, start2).Intersects3d(AsEdge(true).ToLine());
                Global.PopEpsilon();
                // A crossed upper edge would make the two diagonal triangles overlap, so this case
                // goes to TryGetCrossTriangulation; if that fails, the result is empty.
                if (crossesOriginalEdge)
                {
                    if (TryGetCrossTriangulation(this, pointSnappingTree, out var vals))
                    {
                        return vals;
                    }
                    return [];
                }

                // Plain case: the quad is split along the diagonal from the backward base point to
                // the forward tip. TryCreate skips any triangle that cannot be formed.
                if (Triangle.TryCreate(start1, end1, end2, out var t))
                {
                    res.Add(t);
                }
                if (Triangle.TryCreate(start2, end2, end1, out var t2))
                {
                    res.Add(t2);
                }

                // Clipping triangles are added alongside the quad rather than replacing it.
                if (TryGetClippedTriangulation(this, pointSnappingTree, out var res2))
                {
                    res.AddRange(res2);

                }
                if (res.Count > 0)
                {
                    return [.. res];
                }

                return [];
            }

            /// <summary>
            /// Handles a band whose upper edge crosses the segment's line. The crossing is found
            /// with the snapping distance as tolerance and then snapped; if there is no crossing,
            /// the method fails.
            /// </summary>
            private static bool TryGetCrossTriangulation(Segment s, PointSnappingTree pointSnapping, out Triangle[] triangulation)
            {
                Global.PushEpsilon(pointSnapping.SnappingDistance, Global.RelativeEpsilon);
                var intersection = new Edge(s.ForwardOffsetPoint, s.BackwardOffsetPoint).Intersect3d(s.AsEdge(true).ToLine());
                Global.PopEpsilon();
                triangulation = null;
                if (intersection == null)
                {
                    return false;
                }
                intersection = pointSnapping.GetOrAdd(intersection, false);
                var segEd = s.AsEdge(true);
                var segEdDir = s.AsVector3D().Normalize();
                var segEdToIntersectionVector = (intersection - s.BackwardConnector.Point).ToVector3d();
                Global.PushEpsilon(pointSnapping.SnappingDistance, Global.RelativeEpsilon);
                var containsIntersection = segEd.Contains(intersection);
                Global.PopEpsilon();
                // If the crossing lies on the base edge itself, the band reduces to the triangle
                // from the base points to where the two side lines meet. An invalid triangle gives
                // an empty but successful result.
                if (containsIntersection)
                {
                    Global.PushEpsilon(pointSnapping.SnappingDistance, Global.RelativeEpsilon);
                    var xIntersection = s.ForwardEdge.ToLine().Intersect3d(s.BackwardEdge.ToLine());
                    Global.PopEpsilon();
                    if (xIntersection == null)
                    {
                        triangulation = [];
                        return false;
                    }
                    var prejTriangle = new Triangle(s.ForwardConnector.Point, xIntersection, s.BackwardConnector.Point, false);
                    triangulation = prejTriangle.CheckIsValid() ? [prejTriangle] : [];
                    return true;
                }
                // The side of the crossing is found from heights. A flat segment has no height
                // difference, so the direction from the backward point to the crossing decides.
                var heightDifference = intersection.Z - s.BackwardConnector.Point.Z;
                // Example: with the backward point at Z 0, a unit direction with Z 0.5 and the
                // crossing at Z 2, the ratio is 2 / 0.5 = 4 > 0, so the crossing lies ahead along
                // the direction; a negative ratio places it behind.
                var isIntersectionAfterFirstPoint = heightDifference == 0 || segEdDir.Z == 0
                    ? segEdToIntersectionVector.IsSameDirection(segEdDir)
                    : heightDifference / segEdDir.Z > 0;


                // With the crossing ahead, both triangles share the edge from the forward point to
                // the backward tip; otherwise the mirrored pair shares the edge from the backward
                // point to the forward tip.
                var t0 = isIntersectionAfterFirstPoint ? new Triangle(s.BackwardConnector.Point, s.BackwardOffsetPoint, s.ForwardConnector.Point, false) : new Triangle(s.ForwardConnector.Point, s.ForwardOffsetPoint, s.BackwardConnector.Point, false);
                var t1 = isIntersectionAfterFirstPoint ? new Triangle(s.ForwardOffsetPoint, s.ForwardConnector.Point, s.BackwardOffsetPoint, false) : new Triangle(s.BackwardOffsetPoint, s.BackwardConnector.Point, s.ForwardOffsetPoint, false);
                triangulation = [t0, t1];
                var clipped = TryGetClippedTriangulation(s, pointSnapping, out var res2) ? res2 : [];
                // Invalid triangles are dropped and any clipping triangles are appended. The
                // method reports success even if no triangles remain.
                triangulation = [.. triangulation.Where(t => t.CheckIsValid()).Concat(clipped)];


                return true;
            }
            /// <summary>
            /// Gives the horizontal unit vector perpendicular to the segment's 2D direction. Left
            /// keeps the cross product's orientation and any other direction inverts it. A zero
            /// cross product yields null.
            /// </summary>
            private static Vector3d ComputeOrthoDirectionVector(Segment s, HorizontalOffsetDirection dir)
            {
                var sDir = s.AsVector2D();
                var result = Vector3d.Cross(Vector3d.Up, sDir.Normalize());
                if (result.Norm == 0)
                {
                    return null;
                }
                result = result.Normalize();
                return dir == HorizontalOffsetDirection.Left ? result : result.Invert();
            }
            /// <summary>
            /// Gives a unit direction between two segment normals, flipped if needed so it points
            /// the same way as correctionVector. When RelativeCross reports true, the sum is not
            /// used and the correction vector's 2D part is returned normalized.
            /// </summary>
            private static Vector3d ComputePseudoBisector(Vector3d segment1Ortho, Vector3d segment2Ortho, Vector3d correctionVector)
            {
                if (Vector3d.RelativeCross(segment1Ortho, segment2Ortho))
                {
                    return correctionVector.As2D().Normalize();
                }

                var bi = (segment1Ortho + segment2Ortho).Normalize();

                var res = !bi.IsSameDirection(correctionVector) ? bi.Invert() : bi;
                return res;
            }
            /// <summary>
            /// Takes the normalized sum of segment1's ortho vector and segment2Ortho. Opposite
            /// normals such as (0,1,0) and (0,-1,0) cancel to zero, and the segment's own direction
            /// is returned instead.
            /// </summary>
            private static Vector3d ComputePseudoBisector(Segment segment1, Vector3d segment2Ortho)
            {
                var seg2OrthoParallel = segment1.OffsetOrthoVector + segment2Ortho;
                if (seg2OrthoParallel.Norm > double.Epsilon)
                {
                    return seg2OrthoParallel.Normalize();
                }
                return segment1.AsVector3D().Normalize();
            }
            /// <summary>
            /// Builds the plane that contains the segment, tilted by PlaneAngle. The helper point
            /// lies one unit out along the ortho vector and 1/tan(PlaneAngle) up; for π/4 that is
            /// one unit out and one unit up. If the tilted vector is parallel to the segment, the
            /// plane is built through three points instead.
            /// </summary>
            private Plane ComputeOffsetPlane(out Vector3d angledOrthoVector)
            {
                var angledPoint1 = ForwardConnector.Point + OffsetOrthoVector.Normalize() + new Point(0, 0, 1 / Math.Tan(PlaneAngle));
                var dirVec = AsVector3D().Normalize();
                angledOrthoVector = (angledPoint1 - ForwardConnector.Point).ToVector3d().Normalize();

                if (dirVec.IsParallelTo(angledOrthoVector))
                {
                    return new Plane(ForwardConnector.Point, BackwardConnector.Point, angledPoint1);
                }


                return new Plane(ForwardConnector.Point, dirVec, angledOrthoVector);
            }
            /// <summary>
            /// Scales vec so that its Z equals height: (0.6, 0, 0.8) with height 2 gives factor 2.5
            /// and the vector (1.5, 0, 2). A vec.Z of zero makes the factor infinite or NaN. Any
            /// result that IsDirty flags is replaced by the zero vector.
            /// </summary>
            private static Vector3d ScaleOffsetVectorToHeight(Vector3d vec, double height)
            {
                double scaling = height / vec.Z;
                var offsetVector = vec * scaling;
                return offsetVector.IsDirty() ? new(0, 0, 0) : offsetVector;
            }
            /// <summary>
            /// Derives a connection's offset from the offset planes of the segments on both sides.
            /// Both PrevSegment and NextSegment are dereferenced, so the connection must lie
            /// between two segments. If Intersect3d returns null, the direction comes instead from
            /// crossing the averaged normals with the averaged segment directions.
            /// </summary>
            private static Vector3d ComputeOffsetVector(Connection con, double height)
            {
                if (con == null)
                {
                    throw new ArgumentNullException(nameof(con));
                }
                var p = con.PrevSegment;
                var n = con.NextSegment;

                var pPlane = p.OffsetPlane;
                var nPlane = n.OffsetPlane;

                var dir = pPlane.Intersect3d(nPlane)?.DirectionVector;


                var tmp = (dir ?? Vector3d.Cross((pPlane.NormalVector + nPlane.NormalVector).Normalize(),
                    (p.AsVector3D().Normalize() + n.AsVector3D().Normalize()).Normalize())).Normalize();


                // A direction this close to horizontal cannot be scaled to a height, so both plane
                // normals are shown in a modal viewer dialog before scaling goes ahead.
                if (Math.Abs(tmp.Z) < 1e-10)
                {
                    var viewer = new ViewerDataContainer();
                    viewer.AddDirectedLines3D(new Edge(Point.Zero, p.OffsetPlane.NormalVector.ToPoint()).Yield(),
                        "Previous Segment Normal Vector", Color.Red, true);
                    viewer.AddDirectedLines3D(new Edge(Point.Zero, n.OffsetPlane.NormalVector.ToPoint()).Yield(),
                        "Next Segment Normal Vector", Color.Blue, true);
                    viewer.ShowDialog();
                }
                return ScaleOffsetVectorToHeight(tmp, height);
            }
            /// <summary>
            /// Returns a vector whose Z equals height, rising at angle along the bisector's
            /// horizontal part. Example: angle π/4 (tan 1), height 2 and bisector (1,0,0) give
            /// hypotenuseLength 2 and the vector (2, 0, 2). Any Z component of the bisector is
            /// dropped.
            /// </summary>
            private static Vector3d ComputeEndPointOffsetVector(Vector3d bisector, double height, double angle)
            {
                bisector = bisector.Normalize();
                double angleTangent = Math.Tan(angle);
                double hypotenuseLength = height / angleTangent;

                return new Vector3d(bisector.X, bisector.Y, angleTangent) * hypotenuseLength;
            }
            /// <summary>
            /// Intersects the two side edges, each running from a base point to its snapped offset
            /// tip, using SelfIntersectionDistance as tolerance. A hit is snapped and stored, and
            /// both offset points then return it. Otherwise SelfIntersection is reset to null and
            /// the method returns false.
            /// </summary>
            private bool InitializeSelfIntersection(PointSnappingTree pointLookup, OffsetOptions options)
            {
                Edge sLeft = new(BackwardConnector.Point, pointLookup.GetOrAdd(BackwardConnector.Point + BackwardConnector.OffsetVector, false));
                Edge sRight = new(ForwardConnector.Point, pointLookup.GetOrAdd(ForwardConnector.Point + ForwardConnector.OffsetVector, false));
                Global.PushEpsilon(options.SelfIntersectionDistance, Global.RelativeEpsilon);
                SelfIntersection = sRight.Intersect3d(sLeft);
                Global.PopEpsilon();
                if (SelfIntersection == null)
                {
                    return false;
                }
                SelfIntersection = pointLookup.GetOrAdd(SelfIntersection, false);
                return true;
            }
            #endregion

        }
    }
}
