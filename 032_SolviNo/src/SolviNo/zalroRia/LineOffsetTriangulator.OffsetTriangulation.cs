using valtenia.VectorGeometry;
using drareTra;
using solvino.drareTra;
using fennoNor.telnezo.Octree.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace solvino.zalroRia;

/// <summary>
/// Provides methods for triangulating line segments with offset, including advanced features like narrow-angle handling and point snapping.
/// </summary>
public static partial class LineOffsetTriangulator
{
    /// <summary>
    /// Generates triangles from a sequence of 3D points, applying offset and advanced triangulation logic.
    /// </summary>
    /// <param name="points">The input points defining the original line.</param>
    /// <param name="options">Options controlling triangulation, offset, and narrow-angle handling.</param>
    /// <returns>Enumerable of triangles representing the offset triangulation.</returns>
    public static IEnumerable<Triangle> Triangulate(IReadOnlyList<Point> points, OffsetOptions options, IAngleProvider angleProvider = null)
    {
        if (points == null) throw new ArgumentNullException(nameof(points));
        if (points.Count < 2) throw new ArgumentException("At least two points are required for triangulation.");
        var pointSnappingDistance = options.PointSnappingDistance;
        // Every geometry comparison from here to PopEpsilon uses the snapping distance as its
        // tolerance, so points closer than that count as equal.
        Global.PushEpsilon(pointSnappingDistance, Global.RelativeEpsilon, nameof(Triangulate));

        // deep copy points to avoid modifying the original
        var srcPoints = points.Select(p => p.DeepCopy()).ToList();
        // The caller's list is never changed: each transform below works on fresh copies, and
        // srcPoints stays untouched for the closed surface.
        points = points.Select(p => p.DeepCopy()).ToList();

        // create edges from the points
        var srcEdges = srcPoints.Zip(srcPoints.Skip(1), (a, b) => new Edge(a, b)).ToList().AsReadOnly();

        // create a polyline simplifier if reduction is of type reduce
        PolySimplifier polySimpl = options.Reduction is not OffsetReduction.None ? new PolySimplifier(options.PointReductionDelta) : null;

        // create a transform object in case of narrow angle handling
        NarrowAngleOptions opt;
        IPolyTransform narrowAngleTransform;
        switch (options.NarrowAngleOptions.AngleHandling)
        {
            case NarrowAngleHandling.RoundOuter:
                opt = options.NarrowAngleOptions;
                narrowAngleTransform = new RoundOuterOutline(opt.AngleThreshold,
                                              opt.Radius,
                                              opt.MinSectionLength,
                                              options.Direction);
                break;
            case NarrowAngleHandling.RoundInner:
                opt = options.NarrowAngleOptions;
                narrowAngleTransform = new RoundInnerOutline(opt.AngleThreshold,
                                              opt.Radius,
                                              opt.MinSectionLength,
                                              options.Direction);
                break;

            case NarrowAngleHandling.Truncate:
                opt = options.NarrowAngleOptions;
                narrowAngleTransform = new TruncateOutline(opt.AngleThreshold,
                                            opt.MinSectionLength,
                                            options.Direction);
                break;
            default:
                narrowAngleTransform = null;
                break;
        }

        // Options are passed by ref, so GetOffset can change them before any other step reads
        // them; the box is only used for the debug view.
        var pointOffset = GetOffset(points, ref options, out BoundingBox box);
        // Order matters: offset first, then reduction, then narrow-angle handling. Reversing this
        // array later undoes them in the opposite order.
        var transforms = new IPolyTransform[] { pointOffset, polySimpl, narrowAngleTransform }.Where(t => t != null).ToArray();


        options.RaiseTransformsCalculated(transforms);
        foreach (var transform in transforms)
        {
            // Each transform gets its own copy of the points, so state it keeps for
            // TransformOutput is not changed by later transforms.
            points = transform.TransformInput(points.Select(p => p.DeepCopy()).ToList()).ToList();
            if (angleProvider != null) transform.TransformAngleProvider(angleProvider);
        }
        // An angle provider of null, the default value of the parameter, is not updated.
        angleProvider?.Update();

        var pointLookup = CreateOctreeFromPoints(points, options.Height, pointSnappingDistance);
        // Snapping through the octree merges points within the snapping distance, so neighbouring
        // edges share the same point instances.
        var srcEdges2 = points.Select(p => pointLookup.Snap(p)).ToEdges().ToList();

        var connectionFactory = new Segment.Connection.Factory();
        var segments = Segment.FromEdges(srcEdges2, angleProvider, options, pointLookup, connectionFactory);
        var usedEdges = segments.Select(s => s.AsEdge()).ToList();
        // The triangulation starts at the first segment; FromEdges is expected to return at least
        // one segment for the two or more input points.
        var triangulations = Segment.GetTriangulations(segments[0], options, pointLookup, usedEdges).ToList();
        var cuts = GetCuts(triangulations, pointLookup);
        var triangles = triangulations.SelectMany(s => s.Triangulation).ToList();
        Global.PopEpsilon();

        // Triangles hit by a cut are swapped for their subdivisions in the next step.
        var cleaned = triangles.Except(cuts.Select(c => c.RelevantTriangle)).ToList();

        var lookup3 = cuts.SelectMany(c => c.SubdivideTriangulation(pointLookup)) // "real" within offsets
                          .Concat(cleaned)                               // cleaned from offset over-cutting
                          .OfType<Triangle>()                            // filter out null triangles
                          .SelectMany(s => s.Edges.Select(e => (e, s))) // select tuple of edges and their parent triangle
                          .ToLookup(tuple => tuple.e,                    // group by edges
                                    tuple => tuple.s,                    // create groups of triangles that share one edge each
                                    Edge.TwoWayEquality);                // ignoring edge direction
        var hashedCuts2 = cuts.SelectMany(c => c.CutsWithOthers).Concat(cuts.SelectMany(c => c.Cuts)).ToHashSet(Edge.TwoWayEquality);  // all real cutting edges
        // Triangles reached from the source line through shared edges that are no real cut are
        // kept. Parts lying beyond a cut, across other pieces of the band, are dropped.
        var remainingStuff = new List<Triangle>();                                                                                      // select triangles connected via edge
        var reached = new HashSet<Triangle>();
        var front = new Queue<Edge>(usedEdges);
        while (front.Count > 0)
        {
            foreach (var t in lookup3[front.Dequeue()])
            {
                if (!reached.Add(t))
                    continue;
                remainingStuff.Add(t);
                foreach (var e in t.Edges)
                    if (!hashedCuts2.Contains(e))
                        front.Enqueue(e);
            }
        }
        var hashedTriangles = remainingStuff.ToHashSet(Triangle.ExactTriangleEquality);                                                 // by most successfull filtering method by far ... remove triangles by unique attribute

        foreach (var c in cuts)
        { // peaks between two offsets should have been cut by offsets .. if not, their abundant triangles must be remomeved manually
            var parentTriangle = c.SubdivideTriangulation(pointLookup).ToArray();
            foreach (Triangle parent in parentTriangle)
            {
                // A subdivided triangle that is still kept means a peak between two offsets was
                // not cut away; the callers are told about each of its points that is not on the
                // segment.
                if (hashedTriangles.Contains(parent))
                {
                    var use = parent.Points.Except(c.SegmentTriangulation.Segment.AsEdge(true).Points, Point.ExactPointEquality);
                    foreach (var u in use)
                    {
                        options.RaisePeakReached(c, u);
                    }
                }
            }
        }



        foreach (var tr in remainingStuff)
        {
            // set normal vector automatically, since slice plotting may be off.
            if (tr.NormalVector.Z < 0) { tr.InvertNormalVectorByVertexSwitching(); }
        }
        var srcLines = new SegmentIndex(usedEdges,
                                        segments,
                                        triangulations,
                                        cuts,
                                        pointLookup,
                                        remainingStuff,
                                        transforms,
                                        options);
        var untransformedResult = remainingStuff;
        var additionalPointsforDebug = new List<Point>();

        // The transforms are undone in reverse order, from narrow-angle handling through reduction
        // to offset, so each one gets back the geometry it produced.
        foreach (var transform in transforms.AsEnumerable().Reverse()) // restore origin transformations a.k.a revert transformationChanges
        {
            srcLines = transform.TransformOutput(srcLines);
            additionalPointsforDebug.AddRange(transform.AdditionalPoints);
        }

        remainingStuff = srcLines.Triangles.ToList();

        // debug window
        var debugInfo = new DebugInfo(srcEdges,
                                       srcEdges2,
                                       segments,
                                       triangulations,
                                       triangles,
                                       cuts,
                                       remainingStuff,
                                       pointLookup,
                                       options,
                                       pointOffset,
                                       box,
                                       additionalPointsforDebug);
        // Reduction with a value other than None always creates polySimpl, so it is not null in
        // these branches.
        if (options.Reduction == OffsetReduction.Reduce)
        {
            debugInfo.SimplifiedSrc = polySimpl.ReducedEdges;
            ShowDebugWindow(debugInfo);
        }
        else if (options.Reduction == OffsetReduction.ReduceAndReconnect)
        {
            debugInfo.SimplifiedSrc = polySimpl.ReducedEdges;
            debugInfo.Res = untransformedResult;
            debugInfo.Desimplified = remainingStuff;
            ShowDebugWindow(debugInfo);
        }
        else
        {
            ShowDebugWindow(debugInfo);
        }

        var lookup2 = new List<Triangle>(); // we want a shorter pipeline so we simply eliminate toplevel edges explicitly
        foreach (Triangle triangle in remainingStuff.Distinct(Triangle.ExactTriangleEquality))
        {
            lookup2.Add(triangle);
        }
        // Edges used by only one triangle form the border of the band. The source line itself is
        // removed, and what remains is grouped into connected outlines.
        var result = lookup2.GetEdgesByConnectionCount(count => count == 1, Edge.TwoWayEquality).Except(srcLines.CurrentSourceLine, Edge.TwoWayEquality).ToGraphs();
        if (options.CreateOutlines)
        {
            // Outline index 0 of 1 marks the single effective offset line; result outlines are
            // numbered i of result.Length.
            options.CustomExport?.ExportOutline(srcEdges2.ToPointSequence().ToList(), 0, 1, OutlineTypes.EffectiveOffsetOutline);
            for (int i = 0; i < result.Length; i++)
            {
                options.CustomExport?.ExportOutline(result[i].Root.GetAllEdges().ToPointSequence().ToList(), i, result.Length, OutlineTypes.ResultOutline);
            }
        }

        if (options.CreateClosedTriangulation)
        {
            // The surface on the original source points is flipped to face the opposite way from
            // the band, so the closed body points outward.
            foreach (var triangle in Triangulate(srcPoints.ToEdges().ToList(), srcLines.PointLookup))
            {
                triangle.InvertNormalVectorByVertexSwitching();
                lookup2.Add(triangle);
            }

            // Only outlines that form a loop are filled; open outlines cannot bound a surface.
            foreach (EdgeGraph loop in result.Where(o => o.IsLoop))
            {
                var gr = loop.Root.GetAllEdges().ToList();
                foreach (var triangle in Triangulate(gr, srcLines.PointLookup))
                {
                    lookup2.Add(triangle);
                }
            }
        }
        if (options.MeshValidator != null)
        {
            // When a validator is set, its output fully replaces lookup2, checked against the
            // points of the used source edges.
            foreach (Triangle triangle in options.MeshValidator.ValidateMesh(lookup2, usedEdges.ToPointSequence().ToList()))
            {
                yield return triangle;
            }
        }
        else foreach (Triangle triangle in lookup2) yield return triangle;
    }
}
