/*
 * Provides configuration and helper routines for a mesh repair toolkit. It includes user prompters
 * that either approve everything silently or forward to caller-supplied delegates, an options
 * object for repair runs, and an options object for slicing a mesh along an axis. Triangle helpers
 * cover a flood fill across shared edges, a minimum angle between two triangles and a signed
 * distance to a plane. Hole filling is dynamic programming: a table of minimal weights over
 * sub-polygons of the boundary is filled bottom-up, then the recorded split points are walked
 * recursively to emit the triangles.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using valtenia.VectorGeometry;
using drareTra;
using solvino.drareTra;
using solvino.zalroRia.TriangleCutOperation;

namespace solvino.zalroRia
{
    public static partial class MeshMedic
    {
        #region UserPrompter
        /// <summary>
        /// Grants every permission request and discards notifications, so a repair using it never
        /// waits on a user; Options.Default uses it.
        /// </summary>
        public sealed class SilentUserPrompter : IUserPromter
        {
            public bool AcquirePermission(string caption, string text) => true;
            public void Notify(string caption, string text) { }
        }

        /// <summary>
        /// Forwards each call to the delegates given at construction, packing caption and text into
        /// one tuple argument.
        /// </summary>
        public sealed class DynamicUserPrompter : IUserPromter
        {
            private readonly Func<(string caption, string text), bool> _acquirePermission;
            private readonly Action<(string caption, string text)> _notify;

            public DynamicUserPrompter(Func<(string caption, string text), bool> acquirePermission, Action<(string caption, string text)> notify)
            {
                // Both delegates are checked here, so later calls never invoke a null delegate.
                _acquirePermission = acquirePermission ?? throw new ArgumentNullException(nameof(acquirePermission));
                _notify = notify ?? throw new ArgumentNullException(nameof(notify));
            }

            public bool AcquirePermission(string caption, string text) => _acquirePermission((caption, text));
            public void Notify(string caption, string text) => _notify((caption, text));
        }
        #endregion

        public sealed class Options
        {
            public Options(IUserPromter prompter, double snappingDistance = 2e-3,
                        double colinearEpsilon = 1e-9, bool defensiveCopy = true, bool keepDuplicate = true,
                        MedicModes mode = MedicModes.All)
            {
                UserPrompter = prompter;
                SnappingDistance = snappingDistance;
                ColinearEpsilon = colinearEpsilon;
                DefensiveCopy = defensiveCopy;
                KeepDuplicate = keepDuplicate;
                Mode = mode;
            }


            /// <summary>
            /// Builds a new instance on every access, so callers can change the returned object
            /// without affecting others. It uses Global.AbsoluteEpsilon as the colinear tolerance
            /// rather than the constructor's 1e-9 default.
            /// </summary>
            public static Options Default => new Options(new SilentUserPrompter(), 2e-3, Global.AbsoluteEpsilon);
            public double SnappingDistance { get; set; }
            public double ColinearEpsilon { get; set; }
            /// <summary>
            /// Return a new mesh that solved all issue, rather than editing the mesh in place
            /// </summary>
            public bool DefensiveCopy { get; set; }
            /// <summary>
            /// When merging duplicated face, keep one copy, otherwise remove all duplicated face
            /// </summary>
            public bool KeepDuplicate { get; set; }
            public IUserPromter UserPrompter { get; set; }
            public MedicModes Mode { get; set; }

            /// <summary>
            /// Treats MedicModes as bit flags and clears the given ones with AND NOT. It returns a
            /// copy and leaves this instance unchanged.
            /// </summary>
            public Options WithoutMode(MedicModes modes)
            {
                return new Options(UserPrompter, SnappingDistance, ColinearEpsilon, DefensiveCopy, KeepDuplicate, Mode & ~modes);
            }

            /// <summary>
            /// Sets the given flags with OR on a copy, leaving this instance unchanged.
            /// </summary>
            public Options WithMode(MedicModes modes)
            {
                return new Options(UserPrompter, SnappingDistance, ColinearEpsilon, DefensiveCopy, KeepDuplicate, Mode | modes);
            }

        }

        /// <summary>
        /// Cut a mesh by a series of plane. Right now, this only works for flat mesh.
        /// </summary>
        public sealed class SalamiCutOptions
        {
            /// <summary>
            /// The axis is stored normalized. A zero or subnormal length is rejected because
            /// normalizing it would divide by (nearly) zero.
            /// </summary>
            public SalamiCutOptions(Vector3d axisVector, double distance, bool absolute, bool simpleCut)
            {
                if (axisVector == null)
                    throw new ArgumentNullException(nameof(axisVector));

                if (axisVector.Norm <= double.Epsilon)
                    throw new ArgumentException("Axis vector cannot be zero");

                AxisVector = axisVector.Normalize();
                Distance = distance;
                Absolute = absolute;
                SimpleCut = simpleCut;
            }

            public Vector3d AxisVector { get; }

            /// <summary>
            /// Taken from the cross product with Vector3d.Up, so it is perpendicular to the axis
            /// except in the fallback case.
            /// </summary>
            public Vector3d Perpendicular1
            {
                get
                {
                    // The cross product with Up is zero when the axis points straight up or down,
                    // so a fixed X axis is used in that case.
                    var cross = Vector3d.Cross(AxisVector, Vector3d.Up);
                    if (cross.Norm <= double.Epsilon)
                        return new Vector3d(1, 0, 0);
                    return cross.Normalize();
                }
            }
            /// <summary>
            /// Being the normalized cross of Perpendicular1 and the axis, this is perpendicular to
            /// both.
            /// </summary>
            public Vector3d Perpendicular2 => Vector3d.Cross(Perpendicular1, AxisVector).Normalize();

            public double Distance { get; }
            public bool Absolute { get; }
            public bool SimpleCut { get; }

            /// <summary>
            /// Returns a fresh Options.Default on each read.
            /// </summary>
            public Options RepairOptions =>
                Options.Default;

            /// <summary>
            /// The two configurations differ only in the fifth positional flag, which is true
            /// unless SimpleCut is set. The meaning of each flag is defined by TriangleCutOptions.
            /// </summary>
            public TriangleCutOptions TriangleCutOptions { get
            {
                if (SimpleCut) return new TriangleCutOptions(false, false, false, false, false, false, false, null, RepairOptions);
                return new TriangleCutOptions(false, false, false, false, true, false, false, null, RepairOptions);
            } }

            /// <summary>
            /// Slices along (0,0,1) with distance 1, not absolute, using the full cut.
            /// </summary>
            public static SalamiCutOptions Default => new SalamiCutOptions(new Vector3d(0, 0, 1), 1, false, false);

            /// <summary>
            /// Reads the cut result in the form matching SimpleCut. A full cut gathers every
            /// triangle from VolumeObjectRest2's container into a new read-only list. A simple cut
            /// returns Raw2Without1 as it is.
            /// </summary>
            public IReadOnlyList<Triangle> GetResult(TriangleCutResult triangleCutResult)
            {
                if (!SimpleCut)
                    return triangleCutResult.VolumeObjectRest2._Container.EnumerateAllTriangles().ToList().AsReadOnly();
                return triangleCutResult.Raw2Without1;
            }

        }


        /// <summary>
        /// Yields every triangle reachable from seed through shared edges, seed first. Triangles
        /// already yielded are skipped. The recursion depth grows with the size of
        /// the connected region.
        /// </summary>
        internal static IEnumerable<Triangle> ExpandNeighbour(Triangle seed, Dictionary<IEdge, ReadOnlyCollection<Triangle>> lookup)
        {
            if (seed is null) throw new ArgumentNullException(nameof(seed));
            if (lookup is null) throw new ArgumentNullException(nameof(lookup));

            yield return seed;
            // The seed is marked visited before exploring, so a neighbour whose edge leads back to
            // it does not yield it again.
            var visited = new HashSet<Triangle> { seed };

            // Nested calls share the visited set, so each triangle is yielded once.
            foreach (var tri in ExpandNeighbourFrom(seed, lookup, visited))
                yield return tri;
        }

        /// <summary>
        /// Walks depth-first. visited.Add returns false for a triangle already seen, which both
        /// suppresses duplicates and stops cycles. Edges missing from lookup are skipped, and
        /// matching uses the dictionary's own comparer.
        /// </summary>
        private static IEnumerable<Triangle> ExpandNeighbourFrom(Triangle seed, Dictionary<IEdge, ReadOnlyCollection<Triangle>> lookup, HashSet<Triangle> visited)
        {
            foreach (var edge in seed.Edges)
                if (lookup.TryGetValue(edge, out var tris))
                    foreach (var tri in tris)
                        if (visited.Add(tri))
                        {
                            yield return tri;
                            foreach (var neighborsOfNeighbor in ExpandNeighbourFrom(tri, lookup, visited))
                                yield return neighborsOfNeighbor;
                        }
        }
        /// <summary>
        /// For each edge of t1, this pairs it with t2's oppositely directed edge and takes the
        /// interior angle between them. The smallest of these angles is returned.
        /// </summary>
        internal static double MinAngle(Triangle t1, Triangle t2) => t1.Edges.Min((e) => e.InteriorAngleTo(t2.EdgeInOppositeDirection(e)));
        /// <summary>
        /// Returns 0 when pp equals the plane's reference point exactly or its perpendicular has
        /// zero length. Otherwise it returns the perpendicular's length: positive when that vector
        /// is not within 45 of the normal, and negative when it is. The perpendicular lies along
        /// the normal line, so the threshold only needs to tell its two possible directions apart.
        /// </summary>
        internal static double SignedDistance(Plane p, Point pp)
        {
            if (Point.ExactPointEquality.Equals(p.Point, pp))
                return 0;

            var perp = pp.PerpendicularOn(p);
            if (perp.Length == 0)
                return 0;

            if (!perp.ToVector3d().IsSameDirection(p.NormalVector, 45))
                return perp.Length;
            else
                return -perp.Length;
        }

        public static partial class HoleTriangulator
        {
            /// <summary>
            /// Scores a candidate triangle by its area, raised by how sharply it bends against
            /// existing neighbouring triangles. Lower weight is better.
            /// </summary>
            public sealed class DefaultWeightEvaluator : IWeightEvaluator
            {
                readonly Dictionary<IEdge, Triangle> _adjacentEdgeTriangles;
                public DefaultWeightEvaluator()
                {
                    _adjacentEdgeTriangles = new Dictionary<IEdge, Triangle>();
                }
                /// <summary>
                /// Keeps only edges that belong to exactly one triangle, i.e. open boundary edges
                /// that a patch can attach to. Two-way equality lets a patch edge match regardless
                /// of its direction.
                /// </summary>
                public DefaultWeightEvaluator(IEnumerable<Triangle> triangles)
                {
                    var lookup = triangles.ToEdgeLookup(Edge.TwoWayEquality);
                    _adjacentEdgeTriangles = lookup.Where(g => g.Count() == 1).ToDictionary(g => g.Key, g => g.Single(), Edge.TwoWayEquality);
                }
                /// <summary>
                /// For example, a valid candidate of area 2 with one neighbour, whose normal angle
                /// divided by pi is 0.5, scores 2 * 1.5^3 = 6.75. With no neighbour it scores just
                /// 2.
                /// </summary>
                public double GetWeight(Point a, Point b, Point c)
                {
                    var proposeTriangle = new Triangle(a, b, c);
                    if (!proposeTriangle.CheckIsValid())
                    {
                        // A degenerate candidate is scored by its squared longest edge, so long
                        // slivers cost more than short ones.
                        var maxLength = proposeTriangle.Edges.Select(e => e.Length).OrderByDescending(l => l).First();
                        return maxLength * maxLength;
                    }
                    // Invalid neighbours are dropped, so a degenerate neighbour normal cannot
                    // distort the average.
                    var adjacentTriangles = proposeTriangle.Edges
                        .Where(_adjacentEdgeTriangles.ContainsKey)
                        .Select(e => _adjacentEdgeTriangles[e])
                        .Where(n => n.CheckIsValid()).ToList();

                    var normal = proposeTriangle.NormalVector;
                    double angle = adjacentTriangles.Count == 0
                    ? 0
                    : adjacentTriangles.Select(n => Vector3d.Angle(n.NormalVector, normal) / Math.PI).Average();

                    return proposeTriangle.Area * Math.Pow((1 + angle), 3);
                }
            }

            /// <summary>
            /// Triangulates the holes lazily in sequence, sharing one evaluator across them. A null
            /// evaluator is replaced per hole by TriangulateHole.
            /// </summary>
            public static IEnumerable<Triangle> TriangulateHoles(IEnumerable<IReadOnlyList<Point>> holes, IWeightEvaluator weightEvaluator = null)
            {
                foreach (var hole in holes)
                    foreach (var t in TriangulateHole(hole, weightEvaluator))
                        yield return t;
            }

            /// <summary>
            /// minWeight[i, j] holds the cheapest total weight for the sub-polygon v[i..j] closed
            /// by the chord i-j. minWeightInddex[i, j] holds the apex k that achieves it.
            /// </summary>
            public static IEnumerable<Triangle> TriangulateHole(IReadOnlyList<Point> v, IWeightEvaluator weightEvaluator = null)
            {
                if (v == null)
                    throw new ArgumentNullException(nameof(v));

                if (v.Count < 3)
                    yield break;

                if (weightEvaluator == null)
                    weightEvaluator = new DefaultWeightEvaluator();

                // A closed loop such as [A, B, C, A] becomes [A, B, C]. At least four entries are
                // needed so that three distinct points remain.
                if (Point.ExactPointEquality.Equals(v.First(), v.Last()))
                {
                    if (v.Count < 4)
                        yield break;
                    v = v.Take(v.Count - 1).ToList();
                }

                var minWeight = new double[v.Count, v.Count];
                var minWeightInddex = new int[v.Count, v.Count];

                // Base cases: each consecutive triple has exactly one triangle, so its weight is
                // that triangle's weight.
                for (var j = 0; j < v.Count - 2; j++) // 1-by-1 covered by m[i, k] = 0, as a line with 2 points
                {
                    minWeight[j, j + 1] = 0; // 2-by-2, minimal weight = 0 as no triangle is possible

                    if (j + 2 < v.Count) // Cover 3-by-3, we only have one triangle, so sum of weight of each edge is sufficient
                        minWeight[j, j + 2] = weightEvaluator.GetWeight(v[j], v[j + 1], v[j + 2]);
                }

                // l is the index span of the sub-polygon. For 4 points, the span 0..3 tries k=1,
                // giving m[0,1]+m[1,3]+w(0,1,3), and k=2, giving m[0,2]+m[2,3]+w(0,2,3). Because
                // the comparison is strict, a tie keeps the smaller k.
                for (var l = 3; l < v.Count; l++)
                    for (var i = 0; i < v.Count - l; i++)
                    {
                        var j = i + l;
                        var weight = double.MaxValue;
                        for (var k = i + 1; k < j; k++)
                        {
                            // minWeight[i, j] = min((t - pi-1 - pj - pk) + m[i, k] + m[k, j])
                            var templateWeight = minWeight[i, k] + minWeight[k, j] + weightEvaluator.GetWeight(v[i], v[k], v[j]);
                            if (templateWeight < weight)
                            {
                                weight = templateWeight;
                                minWeightInddex[i, j] = k;
                            }
                        }
                        minWeight[i, j] = weight;
                    }

                // Rebuilds the whole polygon from the chord joining the first and last points,
                // which yields Count - 2 triangles.
                foreach (var t in MinWeightTriangulation(v, minWeightInddex, 0, v.Count - 1))
                    yield return t;
            }
            #region Derivatives of TriangulateHole
            /// <summary>
            /// Emits, in order, the left sub-polygon, the apex triangle (i, middle, k) and the
            /// right sub-polygon. It recurses only into sides that span more than one edge.
            /// </summary>
            static IEnumerable<Triangle> MinWeightTriangulation(IReadOnlyList<Point> points, int[,] minWeightInddex, int i, int k)
            {
                // Spans of three have a forced apex and are emitted directly. Their
                // minWeightInddex entries are never written during filling, so they must not be
                // read here.
                if (i + 2 == k)
                {
                    yield return new Triangle(points[i], points[i + 1], points[k]);
                    yield break;
                }

                var middle = minWeightInddex[i, k];

                if (middle != i + 1)
                    foreach (var t in MinWeightTriangulation(points, minWeightInddex, i, middle))
                        yield return t;
                yield return new Triangle(points[i], points[middle], points[k]);
                if (middle != k - 1)
                    foreach (var t in MinWeightTriangulation(points, minWeightInddex, middle, k))
                        yield return t;
            }
            #endregion

        }
    }
}
