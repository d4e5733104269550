/*
 * Repairs and tidies triangle meshes given as plain triangle lists. SelfIntersect finds triangle
 * pairs whose bounding boxes overlap using an octree, cuts the pairs that intersect, and returns
 * each triangle either unchanged or replaced by its sub-triangles. CleanUpBorder and
 * ShrinkHorizonBorder work inward from the open border, which is the edges used by exactly one
 * triangle, and peel off slender or small triangles. IntersectPoly and IntersectsPoly test polygon
 * edges against a set of edges. ReduceDX round-trips the mesh through the HelixToolkit SharpDX
 * simplifier. No state is shared between methods; every intersection test runs between a matching
 * PushEpsilon and PopEpsilon pair.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using valtenia.VectorGeometry;
using HelixToolkit.Wpf.SharpDX;
using drareTra;
using solvino.drareTra;
using solvino.zalroRia.TriangleCutOperation;
using lorlaZa;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using fennoNor.telnezo;
using fennoNor.telnezo.Octree;
using fennoNor.telnezo.Octree.Data;
using Point = valtenia.VectorGeometry.Point;
using GARVOTORMaterial = ObreDex.GARVOTORMaterial;

namespace solvino.zalroRia
{
    public static partial class MeshMedic
    {
        /// <summary>
        /// Tests each triangle against the octree candidates whose boxes overlap it, and handles
        /// each unordered pair once. The pair's cut is recorded on a per-triangle container. In a
        /// second pass the result list is built from the original triangles plus the sub-triangles
        /// produced from those containers.
        /// </summary>
        public static IReadOnlyList<Triangle> SelfIntersect(IReadOnlyList<Triangle> triangulation)
        {
        
            var tree = triangulation.ToBoundsOctree(1e-08);
        
            // Makes (a, b) and (b, a) compare equal under exact triangle equality. The outer loop
            // reaches every pair from both sides, and the second visit must be recognised as a
            // duplicate.
            var coplanarComparer = SelectorEqualityComparer.Create((ValueTuple<Triangle, Triangle> t) => t,
                ValueTupleCompare.TupleNumOrderInsensitive(Triangle.ExactTriangleEquality.Equals),
                ValueTupleCompare.TupleNumOrderInsensitive(Triangle.ExactTriangleEquality.GetHashCode));
        
            var knownCutting = new HashSet<(Triangle, Triangle)>(coplanarComparer);

            // Maps every triangle that took part in a tested pair to its cut container; cutKey
            // hands each new container the next integer in creation order.
            var knownTris = new Dictionary<Triangle, CutTriangleContainer>(Triangle.ExactTriangleEquality);
            
            var cutKey = 0;
            
            // Needs a non-empty triangulation, since First() throws on an empty list. All
            // intersection points are snapped through this one tree, so nearby points found from
            // different pairs merge into one.
            var snapper = new LineOffsetTriangulator.PointSnappingTree(triangulation.GetExtents3D().GetDiagonalDistance3D(), triangulation.First().Vertex1, 1e-05);

            // Passed by ref into every ProcessCut call, so whatever ProcessCut stores here carries
            // over from one pair to the next.
            var plane = new TriangleCutResult(snapper.WorldPosition.ToValteniaPoint(), false);
            
            foreach (var t1 in triangulation)
            {
                foreach (var t2 in tree.GetColliding(t1.GetBoundingBox()))
                {
                    // The collision query also returns t1 itself. Neighbours sharing an exact edge
                    // touch along that edge and are not treated as cuts.
                    if (Triangle.ExactTriangleEquality.Equals(t1, t2) || t1.SharesEdgeExact(t2)) continue;
                    
                    if (!knownCutting.Add((t1,t2))) continue;

                    // Triangle intersection runs under tighter epsilons, and every push needs the
                    // matching pop even on the skip paths below; an exception thrown inside
                    // Intersect3d_GARVOTOR would leave the pushed epsilon active.
                    Global.PushEpsilon(1e-08,1e-09,"32");
                    var intersect = t1.Intersect3d_GARVOTOR(t2, out var intersections);
                    Global.PopEpsilon();
                    
                    // Containers are created for both triangles as soon as a pair is tested, even
                    // if no cut follows, so a container can end up with EdgesInsideCount of zero.
                    if(!knownTris.TryGetValue(t1, out var container1))
                    {
                        container1 = new CutTriangleContainer(t1, cutKey++);
                        knownTris.Add(t1, container1);
                    }
                    
                    if(!knownTris.TryGetValue(t2, out var container2))
                    {
                        container2 = new CutTriangleContainer(t2, cutKey++);
                        knownTris.Add(t2, container2);
                    }

                    if (intersect == null)
                    {
                        // A null intersection is tried as a coplanar overlap. cedges is a deferred
                        // query, so each container that enumerates it builds its own CutEdge
                        // instances.
                        if (!TriangleCut.TryGetColinearCut(t1, t2, snapper, out var lines)) continue;

                        var cedges = lines.Select(line => new CutEdge(line, container1, container2, CutEdge.CutType.CoPlanar));

                        container1.AddCoplanarEdgeRange(cedges);
                        container2.AddCoplanarEdgeRange(cedges);
                        
                        continue;
                    }

                    // Intersection segments shorter than 1e-12 are dropped as degenerate.
                    if (intersect is null || intersect.Length < 1e-12) continue;
                    
                    snapper.SnapPoints(intersections);
                    
                    // Intersection points are recorded only when ProcessCut flags the cut as
                    // BorderRelevant; FromT1 goes to t1's container and FromT2 to t2's.
                    var res = TriangleCut.ProcessCut(intersect, container1, container2, ref plane);

                    if (!res.HasFlag(CutEdge.CutType.BorderRelevant)) continue;

                    container1.AddIntersectionPoints(intersections.FromT1);
                    container2.AddIntersectionPoints(intersections.FromT2);
                }
            }

            // Despite its name, this list collects the full output: untouched triangles and
            // sub-triangles alike.
            var emptyOuts = new List<Triangle>();

            foreach (var triangle in triangulation)
            {
                //Insert outer triangles into collection.
                if (!knownTris.TryGetValue(triangle, out var container) || container.EdgesInsideCount == 0)
                {
                    emptyOuts.Add(triangle);
                    continue;
                }

                // If sub-triangulation fails, the original triangle is kept rather than dropped.
                if (!container.CreateSubTriangles(out var res, out var added, out var unalteredEdges, 1,snapper))
                {
                    emptyOuts.Add(triangle);
                    continue;
                }

                emptyOuts.AddRange(container.SubTriangles.Select(s=>s.InnerTriangle));
            }

            // Calls ShowDialog on a viewer holding the input in red, coplanar edges in violet and
            // cut edges in blue, before returning.
            new ViewerDataContainer().
                AddTriangles(triangulation,"Normal", new GARVOTORMaterial(){_Farbe = Color.Red,_Transparenz = 40},true).
                AddDirectedLines3D(knownTris.Values.SelectMany(c=>c.CoplanarEdges), "IntN", Color.Violet, true).
                AddDirectedLines3D(knownTris.Values.SelectMany(c => c.CutEdges), "Cuts", Color.Blue, true).
                ShowDialog();
            return emptyOuts.AsReadOnly();

            
        }
        
        /// <summary>
        /// Starts with the border edges in a queue. A triangle on a dequeued edge is removed when
        /// its GetRatio exceeds maxRatio and it lies along the border: either its long edge is the
        /// dequeued edge, or both its other edges were on the original border. Removing a triangle
        /// queues all its edges, so the triangle behind it is examined next. Ratios equal to
        /// maxRatio are kept; with the default, 0.99 stays and 0.995 goes.
        /// </summary>
        public static IReadOnlyList<Triangle> CleanUpBorder(IReadOnlyList<Triangle> triangles, out IReadOnlyList<Triangle> removedTriangles, double maxRatio = 0.99)
        {
            var edgeLookup = triangles.ToEdgeLookup(Edge.TwoWayEquality);

            var borders = edgeLookup.Where(g=> g.Count() == 1);

            var borderEdges = borders.Select(g=>g.Key).ToQueue();
            var removed = new HashSet<Triangle>(Triangle.ExactTriangleEquality);

            // Holds only the initial border edges and is never added to, so the edgeA/edgeB test
            // below always refers to the original border.
            var queueHash = new HashSet<IEdge>(borderEdges, Edge.TwoWayEquality);
            
            while (borderEdges.Count > 0)
            {
                var edge = borderEdges.Dequeue();

                // Removed triangles are skipped here, and each triangle can be removed only once,
                // so the loop ends even though removal re-enqueues edges.
                var connectedTri = edgeLookup[edge].FirstOrDefault(t => !removed.Contains(t));

                if(connectedTri is null) continue;

                if (connectedTri.GetRatio(out var longEdge,out var edgeA, out var edgeB) <= maxRatio) continue;

                // Check whether the longest edge is connected to the border edge to be checked.
                if (!Edge.TwoWayEquality.Equals(longEdge, edge) &&
                    (!queueHash.Contains(edgeA) || !queueHash.Contains(edgeB))) continue;

                var firstRemove = removed.Add(connectedTri);

                foreach (var otherEdge in connectedTri.Edges)
                {
                    borderEdges.Enqueue(otherEdge);
                }
            }

            removedTriangles = removed.AsReadOnly();

            // Except keeps the input order but yields distinct triangles, so exact duplicates in
            // the input appear once.
            return triangles.Except(removed, Triangle.ExactTriangleEquality).AsReadOnly();

        }

        /// <summary>
        /// Iterator that yields every input point unchanged and in order. While walking, each
        /// polygon edge to the next and the previous point that crosses an edge already in the tree
        /// is added to the tree, so later edges are tested against it too. Nothing runs until
        /// enumeration starts; an empty intersectionEdges makes First() throw on the first
        /// MoveNext.
        /// </summary>
        public static IEnumerable<Point> IntersectPoly(IReadOnlyList<Point> inputPoly,
            IReadOnlyList<Edge> intersectionEdges,
            IDictionary<(IEdge, IEdge), Point>? knownIntersections = null)
        {
            var tree = new BoundsOctree<Edge>(1, intersectionEdges.First().StartPoint.ToOctreePoint(), 1e-08, 1.2);

            foreach (var edge in intersectionEdges)
            {
                tree.Add(edge, edge.GetBoundingBox3D());
            }

            var getIntersections = new Func<Edge, bool>(edge =>
            {
                var colliding = tree.GetColliding(edge.GetBoundingBox3D());
                Global.PushEpsilon(1e-08,1e-08,"0xDADA");
                // Any forces the deferred Select to run here, before PopEpsilon, so every
                // Intersect3d call sees the pushed epsilon; Any stops at the first hit.
                var found = colliding.Select(e=>edge.Intersect3d(e)).NotNull().Any();
                Global.PopEpsilon();
                return found;
            });

            var pointList = inputPoly.ToList();

            for (var index = 0; index < pointList.Count; index++)
            {
                var pt = pointList[index];

                // Wraps the last point back to the first; with four points, index 3 pairs with
                // index 0.
                var cnt = index == pointList.Count - 1 ? 0 : index + 1;

                var ed0 = new Edge(pt, pointList[cnt]);

                //Check if edge is already processed.
                if(intersectionEdges.Contains(ed0)) continue;

                var isInter = getIntersections.Invoke(ed0);
                if (isInter)
                {
                    tree.Add(ed0, ed0.GetBoundingBox3D());
                }

                // At index 0, ElementAtOrDefault(-1) gives null, so the previous point falls back
                // to the polygon's last point.
                var prev = pointList.ElementAtOrDefault(index - 1) ?? inputPoly[inputPoly.Count - 1];

                var ed1 = new Edge(pt, prev);

                if (!intersectionEdges.Contains(ed1))
                {

                    isInter = getIntersections.Invoke(ed1);
                    if (isInter)
                    {
                        tree.Add(ed1, ed1.GetBoundingBox3D());
                    }
                }
                
                yield return pt;

            }
        }

        /// <summary>
        /// Returns true at the first input edge that intersects any colliding intersection edge,
        /// under the pushed epsilon. Empty input returns false immediately.
        /// </summary>
        public static bool IntersectsPoly(IReadOnlyList<Edge> inputEdges,IReadOnlyList<Edge> intersectionEdges)
        {
            if (inputEdges.Count == 0) return false;
            var tree = new BoundsOctree<Edge>(1, inputEdges.First().StartPoint.ToOctreePoint(), 1e-08, 1.2);

            foreach (var edge in intersectionEdges)
            {
                tree.Add(edge, edge.GetBoundingBox3D());
            }

            foreach (var edge in inputEdges)
            {
                var colliding = tree.GetColliding(edge.GetBoundingBox3D());
                Global.PushEpsilon(1e-08,1e-08,"0xDADC");
                var intersects = colliding.Select(e => edge.Intersect3d(e)).NotNull().Any();
                Global.PopEpsilon();
                if (intersects)
                {
                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Removes triangles of small 2D area from the open border, pass by pass. triForEdge tracks
        /// the triangles still on each edge, and borderEdgesOnPoints counts the border edges
        /// meeting at each point. Passes repeat until the queue empties or a whole pass removes
        /// nothing.
        /// </summary>
        public static IReadOnlyList<Triangle> ShrinkHorizonBorder(IReadOnlyList<Triangle> triangles, double areaThreshold = 0.001)
        {
            
            var triForEdge = new Dictionary<Edge, HashSet<Triangle>>(Edge.TwoWayEquality);

            var borderEdgesOnPoints = new Dictionary<Point, int>(Point.ExactPointEquality);

            // Applies modifier to the stored count, treating a missing point as count 0.
            void UpdatePointMap(Point key, Func<int,int> modifier)
            {
                if (borderEdgesOnPoints.TryGetValue(key, out var cnt))
                {
                    borderEdgesOnPoints[key] = modifier.Invoke(cnt);
                }
                else
                {
                    borderEdgesOnPoints.Add(key, modifier.Invoke(0));
                }
            }
                
            
            foreach (var tri in triangles)
            {
                foreach (var edge in tri.Edges)
                {
                    if (!triForEdge.TryGetValue(edge, out var tris))
                    {
                        tris = new HashSet<Triangle>(Triangle.ExactTriangleEquality);
                        triForEdge.Add(edge, tris);
                    }

                    var _ = tris.Add(tri);
                }
            }

            var border = triangles.GetEdgesByConnectionCount(c => c == 1, Edge.TwoWayEquality)
                .ToHashSet();
            
            var queue = new Queue<Edge>();

            foreach (var edge in border)
            {
                queue.Enqueue(edge);
                UpdatePointMap(edge.StartPoint, x=>x+1);
                UpdatePointMap(edge.EndPoint, x=>x+1);

            }

            var outHash = triangles.ToHashSet(Triangle.ExactTriangleEquality);

            var enqued = true;

            // enqued is reset each pass and set only by a removal, so a pass made only of
            // deferrals ends the loop.
            while (queue.Count > 0 & enqued)
            {
                enqued = false;
                // The pass covers the edges queued at its start; edges re-enqueued during the pass
                // are handled in the next pass.
                for (int i = 0, passCount = queue.Count; i < passCount; i++)
                {

                    var outerEdge = queue.Dequeue();

                    if (!triForEdge.TryGetValue(outerEdge, out var tris)) continue;

                    // An edge still shared by two triangles is no longer on the border; an edge
                    // with zero triangles was the inner edge of a removed triangle that had no
                    // neighbour there.
                    if (tris.Count != 1) continue;

                    var outer = tris.Single();

                    if (outer is null || outer.CalculateArea2D() > areaThreshold) continue;

                    // If the opposite vertex already touches two border edges, removal would add
                    // two more there, leaving four border edges at one point. Such a triangle is
                    // re-queued, and a later pass tries it again.
                    if (borderEdgesOnPoints.TryGetValue(outer.OppositeVertex(outerEdge),out var borderCnt) && borderCnt == 2)
                    {
                        queue.Enqueue(outerEdge);
                        continue;
                    }

                    enqued = true;
                    // The two edges other than the border edge become new border edges of the
                    // neighbours behind the removed triangle.
                    var inner = outer.Edges.Except(outerEdge, Edge.TwoWayEquality);

                    var re1 = border.Remove(outerEdge);
                    
                    triForEdge.Remove(outerEdge);

                    var re2 = outHash.Remove(outer);
                        
                    UpdatePointMap(outerEdge.StartPoint, x=>x-1);
                    UpdatePointMap(outerEdge.EndPoint, x=>x-1);
                    
                    foreach (var macthing in inner)
                    {
                        // Every edge of every input triangle was registered above, so the indexer
                        // finds these keys.
                        triForEdge[macthing].Remove(outer);
                        var add = border.Add(macthing);
                        queue.Enqueue(macthing);
                        
                        UpdatePointMap(macthing.StartPoint, x=>x+1);
                        UpdatePointMap(macthing.EndPoint, x=>x+1);
                    }




                }
                
            }

            // Result order follows the hash set's enumeration, not necessarily the input order.
            return outHash.AsReadOnly();

        }

        /// <summary>
        /// Builds an indexed mesh in single-precision floats, runs the HelixToolkit SharpDX
        /// simplifier, and converts the result back into triangles. Needs at least one triangle,
        /// because triangles[0] seeds the bounding box.
        /// </summary>
        public static IReadOnlyList<Triangle> ReduceDX(IReadOnlyList<Triangle> triangles, int iterations = 10, int aggressive = 7)
        {
            var mesh = new MeshGeometry3D
            {
                Positions = new Vector3Collection(),
                TriangleIndices = new IntCollection(),
            };

            var pointIndices = new Dictionary<Point, int>(Point.ExactPointEquality);
            Point dxOffset;

            // The box starts at the first vertex and is grown by Encapsulate to hold every point;
            // its centre becomes the offset.
            var box = new BoundingBox(triangles[0].Vertex1.ToOctreePoint(),new OcVector());

            foreach (var point in triangles.SelectMany(t=> t.Points))
            {
                box.Encapsulate(point.ToOctreePoint());
            }

            dxOffset = box.Center.ToValteniaPoint();
            

            var index = 0;

            foreach (var point in triangles.SelectMany(t => t.Points))
            {
                if (!pointIndices.TryGetValue(point, out var pointIndex))
                {
                    pointIndex = index++;
                    
                    pointIndices.Add(point, pointIndex);

                    // Positions are stored relative to the box centre so the float values stay
                    // close to zero, where single precision loses less.
                    mesh.Positions.Add(new SharpDX.Vector3((float)(point.X - dxOffset.X), (float)(point.Y - dxOffset.Y), (float)(point.Z - dxOffset.Z)));

                }

                // Exactly equal points share one index, and every vertex adds an index, so each
                // input triangle contributes one index triple in order.
                mesh.TriangleIndices.Add(pointIndex);
            }
            
            var ms = new MeshSimplification(mesh);

            var reduced = mesh;
            // Each call runs on the same simplifier, and only the last result is kept; with zero
            // iterations the original mesh is converted back.
            for (var i = 0; i < iterations; i++)
            {
                reduced = ms.Simplify(0, aggressive, false, false);
            }

            var rtn = new List<Triangle>();

            // Adds the offset back so the output lies in the input's coordinate frame.
            var pts = reduced.Positions.Select(v => new Point(v.X + dxOffset.X, v.Y + dxOffset.Y, v.Z + dxOffset.Z)).AsReadOnly();

            for (var i = 0; i < reduced.Indices.Count; i += 3)
            {
                rtn.Add(new Triangle(pts[reduced.Indices[i]],pts[reduced.Indices[i+ 1]],pts[reduced.Indices[i+ 2]], false));
            }

            return rtn.AsReadOnly();
            
        }
    }
}
