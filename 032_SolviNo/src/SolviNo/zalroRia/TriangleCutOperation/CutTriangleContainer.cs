/*
 * Splits one triangle along the edges that cut it and then labels each resulting piece with the
 * side of the cut it lies on. Callers first feed in cut edges, coplanar edges and per-edge
 * intersection points. CreateSubTriangles then walks the triangle outline through those
 * intersection points and triangulates it with the inner edges. SetTriangleOrientationOnCutline
 * gives an orientation to pieces that touch a cut edge and flood-fills it to the rest.
 */
#nullable enable

using valtenia;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using fennoNor.garvotor_customComparer;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;
using System.Linq;

namespace solvino.zalroRia.TriangleCutOperation;


public class CutTriangleContainer : IEquatable<CutTriangleContainer> {

    private readonly List<CutResTriangle> _subCutTris;
    /// <summary>
    /// Uses order-invariant equality, so an edge and its reverse occupy one slot; AddCutEdge relies
    /// on this to detect reversed pairs.
    /// </summary>
    private readonly HashSet<CutEdge> _cutEdges;
    private readonly HashSet<CutEdge> _coplanarEdges;
    private readonly HashSet<CutEdge> _edgesOnPlane;
    /// <summary>
    /// Receives both members of a reversed pair, plus any recorded exact repeats of them, once
    /// AddCutEdge sees a cut edge arrive in the opposite direction.
    /// </summary>
    private readonly HashSet<CutEdge> _bidirectionalEdges;
    private readonly HashSet<CutEdge> _duplicateEdges;
    /// <summary>
    /// Holds one list per triangle edge; AddIntersectionPoints appends entry i of its input to list
    /// i.
    /// </summary>
    private readonly List<TriangleIntersectionInfo.EdgeIntersectionInfo>[] _edgeIntersections;

    private readonly int _id;

    
    public CutTriangleContainer(Triangle originalTriangle, int id) {
        _id = id;
        OriginalTriangle = originalTriangle ?? throw new ArgumentNullException(nameof(originalTriangle));
        IsTested = false;
        _cutEdges = new HashSet<CutEdge>(new OrderInvariantEdgeEquality<CutEdge>());
        _bidirectionalEdges = [];
        _duplicateEdges = [];
        _subCutTris = [];
        _coplanarEdges = new(Edge.TwoWayEquality);
        _edgesOnPlane = new(Edge.TwoWayEquality);
        _edgeIntersections = [[], [], []];

        // Scales the tolerance factor with the triangle's size: area 0.5 gives log10 -0.30,
        // rounded to 0, so 10^5; area 100 gives 10^7, which is capped to 10^6.
        var exp = Math.Round(Math.Log10(originalTriangle.Area));
        MaxToleranceMulti = Math.Pow(10, exp + 5);

        MaxToleranceMulti = Math.Min(MaxToleranceMulti, 1000000);
    }

    public double MaxToleranceMulti { get; }
    public Triangle OriginalTriangle { get; }
    public bool IsTested { get; private set; }

    public int ID { get { return _id; } }

    public IReadOnlyList<CutResTriangle> SubTriangles {
        get { return _subCutTris.AsReadOnly(); }
    }

    /// <summary>
    /// Returns a copy, so later AddCutEdge calls do not show up in an earlier result.
    /// </summary>
    public IReadOnlyList<CutEdge> CutEdges => _cutEdges.ToList().AsReadOnly();

    public IReadOnlyList<CutEdge> EdgesOnPlane => _edgesOnPlane.ToList().AsReadOnly();

    public int CutEdgesCount { get { return _cutEdges.Count(); } }

    public int CoplanarEdgesCount { get { return _coplanarEdges.Count(); } }

    /// <summary>
    /// Any value other than zero lets CreateBorderPointsEnumerable build an outline.
    /// </summary>
    public int EdgesInsideCount { get { return _cutEdges.Count() + _coplanarEdges.Count(); } }

    public IReadOnlyList<CutEdge> Duplicates => _duplicateEdges.ToList().AsReadOnly();
    public IReadOnlyList<CutEdge> CoplanarEdges => _coplanarEdges.ToList().AsReadOnly();

    /// <summary>
    /// Propagates orientation from oriented pieces to unoriented neighbours across shared edges,
    /// but never across a cut edge. It returns false and lists the pieces it could not reach.
    /// </summary>
    private bool FloodFillOrientation(IList<CutResTriangle> triangles, out List<CutResTriangle> failed) {
        if (triangles == null) {
            throw new ArgumentNullException(nameof(triangles));
        }

        // Edge adjacency maps and collections
        Dictionary<IEdge, CutOrientation> edgeOrientationMap = new(Edge.TwoWayEquality);
        Dictionary<IEdge, List<CutResTriangle>> edgeTriangleMap = [];

        SelectorEqualityComparer<CutResTriangle, Triangle> cutResEquality = SelectorEqualityComparer.Create(
            (CutResTriangle crt) => crt.InnerTriangle, // Selector: Triangle to compare
            (Triangle t1, Triangle t2) => Triangle.OrderInvariantTriangleEquality.Equals(t1, t2), // Equality comparison for Triangle
            (Triangle t) => Triangle.OrderInvariantTriangleEquality.GetHashCode(t) // Hash function for Triangle
        );

        List<CutResTriangle> ListFac() => [];

        // Set orientation for cutted triangles and precompute adjacency on the way and store the cut-edges into the edgeOrientationMap
        foreach (CutResTriangle triangle in triangles) {
            // Unoriented pieces are only indexed under each of their edges so that a neighbour can
            // find them later.
            if (triangle.Orientation == CutOrientation.Undefined) {
                foreach (Edge edge in triangle.InnerTriangle.Edges) {
                    _ = edgeTriangleMap.AddToCollection<IEdge, CutResTriangle, List<CutResTriangle>>(edge, triangle, ListFac);
                }
                continue;
            }

            // Cut edges are left out of the seeds, because the two sides of a cut line must keep
            // opposite orientations.
            foreach (IEdge edge in triangle.InnerTriangle.Edges.Except(_cutEdges.Select(c => c.InnerEdge), Edge.TwoWayEquality)) {
                edgeOrientationMap[edge] = triangle.Orientation;
            }
        }

        bool check;
        int fn;

        // Traverse neighbors and update orientations
        do {
            check = false;
            // Iterates over a snapshot because the body adds and removes keys in
            // edgeOrientationMap.
            foreach (var kvp in edgeOrientationMap.ToList()) {
                if (edgeTriangleMap.TryGetValue(kvp.Key, out List<CutResTriangle>? triangleList)) {
                    // An edge whose pieces were all oriented through another edge keeps an empty
                    // list; it is skipped here and only ends the loop by producing no update.
                    if (triangleList.Count == 0)
                        continue;
                    
                    // retrieve triangle neighbors, set orientation and update map
                    CutResTriangle neighbor = triangleList[0];
                    neighbor.Orientation = kvp.Value;

                    check = true;
                    // Every edge of the newly oriented piece becomes a seed, and the piece is
                    // removed from each edge's list so it is not oriented twice.
                    foreach (Edge e1 in neighbor.InnerTriangle.Edges) {
                        edgeOrientationMap[e1] = neighbor.Orientation;

                        if(edgeTriangleMap.TryGetValue(e1, out var l1))
                            _ = l1.Remove(neighbor);
                    }

                    // The edge is consumed, so the next pass does not revisit it.
                    bool remove1 = edgeTriangleMap.Remove(kvp.Key);
                    bool remove2 = edgeOrientationMap.Remove(kvp.Key);
                    
                }
            }

            if (!check) //If there was no update break (The chances are slim but as of now as a safty net there could exsist a subclass exsist)
                break;
            
            fn = edgeTriangleMap.Count();

        } while (fn > 0);

        // Whatever still sits in an edge list was never reached; reference equality collapses a
        // piece that is listed under several edges into one entry.
        failed = edgeTriangleMap.Values.SelectMany(l => l).Distinct(new ReferenceEquality<CutResTriangle>()).ToList();
        return failed.Count == 0;
    }

    public void AddCoplanarEdgeRange(IEnumerable<CutEdge> cutEdges) {
        if (cutEdges == null) { throw new ArgumentNullException(nameof(cutEdges)); }
        _coplanarEdges.UnionWith(cutEdges);
    }

    public void AddEdgeOnPlane(CutEdge cutEdge) {
        if (cutEdge == null) { throw new ArgumentNullException(nameof(cutEdge)); }

        _ = _edgesOnPlane.Add(cutEdge);
    }
    public void AddCoplanarEdge(CutEdge edge) {

        if (edge == null) { throw new ArgumentNullException(nameof(edge)); }

        _coplanarEdges.Add(edge);
    }
    /// <summary>
    /// A reversed copy of a stored cut edge also counts as contained.
    /// </summary>
    public bool ContainsEdge(CutEdge edge) {
        if (edge == null) { throw new ArgumentNullException(nameof(edge)); }

        return _cutEdges.Contains(edge);
    }

    public bool ContainsAdditionalEdge(CutEdge edge) {
        if (edge == null) { throw new ArgumentNullException(nameof(edge)); }
        return _coplanarEdges.Contains(edge);
    }

    /// <summary>
    /// Runs only once per container. Later calls return true with an empty failed list, and
    /// IsTested is set even when the flood fill fails.
    /// </summary>
    public bool SetTriangleOrientationOnCutline(out List<CutResTriangle> failed) {
        failed = [];
        if (IsTested) { return true; }

        // Orientation specification: Sequentail difference in Orientation to Cutline
        foreach (CutEdge edge in _cutEdges) {
            // A piece that touches several cut edges keeps the orientation from the last matching
            // cut edge in set order.
            foreach (CutResTriangle subTri in _subCutTris) {
                // The edge match runs under a tighter pushed epsilon that is popped after each
                // piece.
                Global.PushEpsilon(0.00000001, 0, "SetOrientation");
                if (IsSameEdge(subTri.InnerTriangle.Edge1, edge)) {
                    subTri.Orientation = GetOrientation(edge, subTri.InnerTriangle.Edge1); // Side effect!
                } else if (IsSameEdge(subTri.InnerTriangle.Edge2, edge)) {
                    subTri.Orientation = GetOrientation(edge, subTri.InnerTriangle.Edge2);
                } else if (IsSameEdge(subTri.InnerTriangle.Edge3, edge)) {
                    subTri.Orientation = GetOrientation(edge, subTri.InnerTriangle.Edge3);
                }
                Global.PopEpsilon();
            }
        }

        // Floodfill to have orientation on every cutted triangle
        bool suc = FloodFillOrientation(_subCutTris, out failed);

        IsTested = true;
        return suc;
    }

    private bool IsSameEdge(IEdge edge1, IEdge edge2) {
        if (edge1.StartPoint == edge2.EndPoint && edge1.EndPoint == edge2.StartPoint) {
            return true;
        } else if (edge1.StartPoint == edge2.StartPoint && edge1.EndPoint == edge2.EndPoint) {
            return true;
        } 
        return false;
    }

    /// <summary>
    /// Compares direction only: for cut edge A to B, piece edge B to A ends at A, so Negative;
    /// piece edge A to B gives Positive.
    /// </summary>
    private CutOrientation GetOrientation (IEdge innerEdge, IEdge triangleEdge) {
        if (innerEdge.StartPoint.Equals(triangleEdge.EndPoint)) {
            return CutOrientation.Negative;
        }
        return CutOrientation.Positive;
    }

    /// <summary>
    /// Requires exactly three entries, one per triangle edge; null entries are skipped.
    /// </summary>
    public void AddIntersectionPoints(TriangleIntersectionInfo.EdgeIntersectionInfo[] edgeIntersectionInfos) {

        if (edgeIntersectionInfos == null) {
            throw new ArgumentNullException(nameof(edgeIntersectionInfos));
        }

        if(edgeIntersectionInfos.Length != 3) {
            throw new ArgumentException(nameof(edgeIntersectionInfos));
        }

        for (var i = 0; i < 3; i++) {
            if(edgeIntersectionInfos[i] != null) {
                _edgeIntersections[i].Add(edgeIntersectionInfos[i]);
            }
        }
    }

    /// <summary>
    /// The first arrival is stored. An exact repeat is only noted as a duplicate. A reversed
    /// arrival removes the stored edge from the cut set and invalidates both edges.
    /// </summary>
    public void AddCutEdge(CutEdge edge) {

        if (!_cutEdges.TryGetValue(edge, out CutEdge? other)) {
            _ = _cutEdges.Add(edge);
            return;
        }

        //strangely enough the checks are implemented as directed
        if (Edge.ExactEdgeEquality.Equals(edge, other)) {
            if (_duplicateEdges.Contains(edge)) { return; }
            _ = _duplicateEdges.Add(edge);
            return;
        }

        _ = _cutEdges.Remove(other);

        // Recorded duplicates of the removed edge go with it into the bidirectional set.
        var duplicates = _duplicateEdges.Where(d => Edge.TwoWayEquality.Equals(d, other)).ToList();
        _bidirectionalEdges.UnionWith(duplicates);
        _duplicateEdges.ExceptWith(duplicates);
        _ = _bidirectionalEdges.Add(other);
        _ = _bidirectionalEdges.Add(edge);

        other.Invalid = true;
        edge.Invalid = true;
    }

    /// <summary>
    /// Gathers the edges that run through the interior. Border edges, under the given comparer, and
    /// zero-length edges sitting on a corner are dropped. Except also drops repeats.
    /// </summary>
    private IEnumerable<CutEdge> GetEdgesInside(IEnumerable<IEdge> border, IEqualityComparer<IEdge> edgeEquality) {
        var all = CutEdges
            .Concat(_coplanarEdges)
            .Except(border, edgeEquality);

        return all
            .Except(OriginalTriangle.Points.Select(p => new Edge(p, p)), edgeEquality)
            .Cast<CutEdge>();
    }

    /// <summary>
    /// Returns false with a message if anything throws. It returns false with the failed border and
    /// inner edges if triangulation yields nothing. Each successful call appends its pieces to
    /// SubTriangles.
    /// </summary>
    public bool CreateSubTriangles(out string mssg, out List<IEdge>? failedBorder, out List<CutEdge>? failedInside, double toleranceMulti, LineOffsetTriangulator.PointSnappingTree pointSnapping) {

        mssg = "";
        failedBorder = null;
        failedInside = null;

        try {
            Global.PushEpsilon(1E-10 * toleranceMulti, 0, "CreateSubTriangles");
            List<Point> borderPoints;
            // ToList forces the lazy outline query to run before PopEpsilon. If nothing lies
            // inside, the enumerable is null, ToList throws, and the catch turns it into a false
            // result.
            try {
                borderPoints = CreateBorderPointsEnumerable().ToList();
            } finally {
                Global.PopEpsilon();
            }

            // Pairs each outline point with the next: three corners plus two intersection points
            // give six points, since the last point repeats the first, and so five border edges.
            var borderEdges = borderPoints.Zip(borderPoints.Skip(1), (a, b) => new Edge(a, b)).ToList();

            // The constant hash sends every comparison through the == operator instead of hashing
            // the points.
            SelectorEqualityComparer<IEdge, Edge> edge2d = new(
                p => new Edge(p.StartPoint, p.EndPoint),
                (a, b) => a == b, p => 0);

            Global.PushEpsilon(0.00000001 * toleranceMulti, 0, "CreateSubTriangles");
            // The query is materialized before PopEpsilon, because Except evaluates lazily.
            var inside = GetEdgesInside(borderEdges, edge2d).ToList();
            Global.PopEpsilon();


            var subTris = LineOffsetTriangulator.Triangulate(borderEdges, pointSnapping, inside, null, OriginalTriangle.GetPlane(), false, false);

            if (subTris.Length == 0) {
                failedBorder = borderEdges.ToList<IEdge>();
                failedInside = inside;
                return false;
            }

            _subCutTris.AddRange(subTris.Select(t => new CutResTriangle(t)));

            return true;

        } catch (Exception ex) {
            mssg = ex.Message;
        }

        return false;
    }

    /// <summary>
    /// Collects coplanar edge endpoints lying within 1e-8 of segment p1 to p2, together with the
    /// given intersection points. Corners and repeats are removed, and the rest is sorted by
    /// distance from p1 so the points follow the edge in order.
    /// </summary>
    private IEnumerable<Point> GetOuterIntersectionPoints(Point p1, Point p2, Triangle t, IEnumerable<Point> defaultIntersectionPoints, IEqualityComparer<Point> pointEquality) {

        var result = _coplanarEdges
            .SelectMany(ce => ce.InnerEdge.Points)
            .Where(p => TestPointOnEdge(p1, p2, p, 0.00000001))
            .Concat(defaultIntersectionPoints)
            .Except(t.Points, pointEquality)
            .OrderBy(p => GeoTool.Get().PointDistance3D(p1, p));

        return result;
    }

    public static bool TestPointOnEdge(InterfacePointBase p1, InterfacePointBase p2, Point cutPoint, double distTol = 0.00000001) {

        return GeoTool.isPointOnLine3D(p1, p2, cutPoint, distTol);
    }

    private IEnumerable<Point> GetIntersections(int edgeIndex) {
        return _edgeIntersections[edgeIndex]
            .SelectMany(i => i.Points);
    }

    /// <summary>
    /// Looks through all three lists for entries whose edge matches e in either direction.
    /// </summary>
    private IEnumerable<Point> GetIntersections(Edge e) {
        return _edgeIntersections
            .SelectMany(l => l)
            .Where(i => Edge.TwoWayEquality.Equals(e, i.OnEdge))
            .SelectMany(i => i.Points);
    }

    /// <summary>
    /// Lists the outline in traversal order: each corner, then the interior points on the edge it
    /// starts, and finally the first corner again to close the loop.
    /// </summary>
    private IEnumerable<Point>? CreateBorderPointsEnumerable() {

        if (EdgesInsideCount == 0) { return null; }

        var t = OriginalTriangle;
        var e1 = t.Edge1;
        var e2 = t.Edge2;
        var e3 = t.Edge3;

        SelectorEqualityComparer<Point, Point> pointPos = SelectorEqualityComparer.Create(
            (Point p) => p,
            (p1, p2) => p1.Equals(p2),
            (Point p) => 0
        );

        // Distinct comes before the closing Append, so the repeated first corner survives. The
        // constant hash forces Equals on every pair of points.
        return Enumerable.Empty<Point>()
            .Append(e1.StartPoint)
            .Concat(GetOuterIntersectionPoints(e1.StartPoint, e1.EndPoint, t, GetIntersections(e1), pointPos)) // 0 and n of intersections
            .Append(e2.StartPoint)
            .Concat(GetOuterIntersectionPoints(e2.StartPoint, e2.EndPoint, t, GetIntersections(e2), pointPos))
            .Append(e3.StartPoint)
            .Concat(GetOuterIntersectionPoints(e3.StartPoint, e3.EndPoint, t, GetIntersections(e3), pointPos))
            .Distinct(pointPos)
            .Append(e1.StartPoint);
    }

	/// <summary>
	/// Equality and hashing depend only on the exact original triangle; ID and the cut state are
	/// ignored.
	/// </summary>
	public override int GetHashCode() {
		return Triangle.ExactTriangleEquality.GetHashCode(OriginalTriangle);
	}

	public bool Equals(CutTriangleContainer? other) {
		return other is not null && Triangle.ExactTriangleEquality.Equals(OriginalTriangle, other.OriginalTriangle);
	}
}
