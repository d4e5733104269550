/*
 * Intersects two triangulated surfaces and turns the result into polyline cut lines and, depending
 * on the options, union, intersection and rest volumes. The public entry points hand two
 * triangulation containers to TryCreateCut. TryCreateCut finds candidate triangle pairs through an
 * octree of the larger container and routes each computed cut edge through ProcessCut, or through
 * TryGetColinearCut for coplanar pairs. Cut edges are gathered in per-triangle
 * CutTriangleContainer objects and in one TriangleCutResult that every stage writes into.
 * CreateCutResult then re-triangulates the cut triangles, distributes the pieces across volume
 * objects, flood-fills the uncut triangles onto them with AppendMatchingUncut and assembles the
 * requested outputs. Tolerances are set by pushing and popping Global epsilons around the
 * geometric tests, and each push is matched by a pop.
 */
using solsaBex;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using valtenia.VectorGeometry;
using GeometrieManager;
using ObreDex;
using System.Drawing;
using System.Diagnostics;
using lorlaZa;
using zalroRia;
using solvino.drareTra;
using drareTra;
using Octree;
using System.Collections.Concurrent;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.Extensions.Generic;
using Point = valtenia.VectorGeometry.Point;

namespace solvino.zalroRia.TriangleCutOperation
{
    public static class TriangleCut
    {
        /// <summary>
        /// Die Funktion verschneidet zwei GARVOTOR-eigene CAD-Horizonte (in diesem Fall DGMs). Die Funktion gibt
        /// polygonale Schnittlinien zurück, die sich längs des Verlaufes der Schnittkante entlangziehen.
        /// Wenn keine Schnittlinie erstellt wird, kann dies an konstruktiven Problemen oder an der Geometrie der Horizonte liegen. Probleme selbst gibt die Funktion aus.
        /// </summary>
        /// <param name="hor1">Horizont 1 (z.B. Terrain/DGM)</param>
        /// <param name="hor2">Horizont 2 (z.B. Planum/DGM)</param>
        /// <param name="resultPL">Output des Verschneidungsmithiälismusses.</param>
        /// <returns>Gibt an, ob das Schnitt-Funktion erfolgt ist.</returns>
        public static bool getCutLineDGM(isl_interface_dgmHorizon hor1, isl_interface_dgmHorizon hor2, out List<GeoObjectPolyline3D> resultPL, out string mssg)
        {
            // Created first, so the caller gets an empty, non-null list when the cut fails.
            resultPL = new List<GeoObjectPolyline3D>();

            // Runs before the containers are fetched below, so whatever this removes takes no part
            // in the cut.
            hor1.IF_ClearUnusedTriangles();
            hor2.IF_ClearUnusedTriangles();

            var result = false;
            // A fresh TriangleCutOptions is passed because TryCreateCut calls SwapResults on it
            // when the first container has more triangles than the second.
            result = TriangleCut.TryCreateCut((TriangulationContainer)hor1.IF_GetTriangulationContainer(), (TriangulationContainer)hor2.IF_GetTriangulationContainer(), new TriangleCutOptions(), "", out var res);
            mssg = res.Message;
            // Polylines are copied only on success; on failure resultPL stays empty while mssg
            // still carries the result's message.
            if (result)
            {
                foreach (var item in res.PolyLines)
                {
                    resultPL.Add(item);
                }
            }

            return result;
        }
        /// <summary>
        /// Works like getCutLineDGM but on raw containers, with no unused-triangle cleanup.
        /// resultPL is assigned the list that res.PolyLines returns instead of a list filled
        /// element by element.
        /// </summary>
        public static bool getCutLine(TriangulationContainer triContainer1, TriangulationContainer triContainer2, out List<GeoObjectPolyline3D> resultPL, out string mssg)
        {
            var result = TriangleCut.TryCreateCut(triContainer1, triContainer2, new TriangleCutOptions(), "", out var res);
            mssg = res.Message;
            resultPL = res.PolyLines;
            return result;
        }

        /// <summary>
        /// True when the edge equals, in either direction, a full edge of each triangle, so the cut
        /// runs exactly along an edge both triangles have.
        /// </summary>
        private static bool CheckSharedEdge(Edge edge, Triangle t1, Triangle t2)
            => t1.Edges.Any(e => Edge.TwoWayEquality.Equals(edge, e)) && t2.Edges.Any(e => Edge.TwoWayEquality.Equals(edge, e));

        /// <summary>
        /// Looser than CheckSharedEdge: the edge only has to lie within some edge of each triangle,
        /// for example a cut covering half of an edge both triangles have in common.
        /// </summary>
        private static bool CheckPartialSharedEdge(Edge edge, Triangle t1, Triangle t2)
            => t1.Edges.Any(e => e.Contains(edge)) && t2.Edges.Any(e => e.Contains(edge));

        /// <summary>
        /// Exclusive or: true only when the edge lies within an edge of exactly one of the two
        /// triangles. The cut then runs along that triangle's border and over the other triangle's
        /// face.
        /// </summary>
        private static bool CheckEdgeOnTrianglePlane(Edge edge, Triangle t1, Triangle t2)
            => t1.Edges.Any(e => e.Contains(edge)) ^ t2.Edges.Any(e => e.Contains(edge));

        /// <summary>
        /// Classifies one cut edge between a triangle from each side, records it in the result's
        /// lists, orients it and attaches one CutEdge to both containers. The returned flags always
        /// include BorderRelevant, together with EdgeOnPlane, EdgeOnEdgeExact, EdgeOnEdgePartial or
        /// Default. currentEdge may get its points swapped here, so TryCreateCut copies it into
        /// RawEdges before the call.
        /// </summary>
        public static CutEdge.CutType ProcessCut(
            Edge currentEdge, 
            CutTriangleContainer container1, 
            CutTriangleContainer container2, 
            ref TriangleCutResult result)
        {
            Triangle t1 = container1.OriginalTriangle;
            Triangle t2 = container2.OriginalTriangle;
            CutEdge.CutType cuttype = CutEdge.CutType.Default;

            // Bei einem partiellen Schnitt auf einer gemeinsamen Kante kann es zu Runden kommen dieser Schnitt berücksichtigt wird, obwohl der nächste eventuell besser wäre
            Global.PushEpsilon(1e-08, Global.RelativeEpsilon, "partial match substitution toleranze");
            if (CheckSharedEdge(currentEdge, t1, t2)) // Exakt gleiche Kante getroffen
            {
                // The Contains check keeps an edge that several triangle pairs produce from being
                // listed more than once.
                if (!result.CutsOnTriangleEdges.Contains(currentEdge))
                {
                    result.CutsOnTriangleEdges.Add(currentEdge);
                }
                cuttype = CutEdge.CutType.EdgeOnEdgeExact;
            }
            else if (CheckPartialSharedEdge(currentEdge, t1, t2)) // Kante teilt sich eine gemeinsame Kante
            {
                if (!result.CutsOnPartialSharedEgde.Contains(currentEdge))
                {
                    result.CutsOnPartialSharedEgde.Add(currentEdge);
                }
                cuttype = CutEdge.CutType.EdgeOnEdgePartial;
            }
            // Wenn ein Cut stattgefunden hat, sind die Triangles nicht mehr eindeutig
            result.TrianglesLeftFrom1.Remove(t1);
            result.TrianglesLeftFrom2.Remove(t2);

            // Hier muss getestet werden, ob das Dreieck vielleicht andersrum aligned wurde, obwohl formal die gleichen Punkte angeschnitten wurden.
            Vector3d n1 = Vector3d.Cross(t1.NormalVector, t2.NormalVector);

            Vector3d cutLineVector = new Vector3d(currentEdge.EndPoint - currentEdge.StartPoint);

            if (!n1.IsZeroLength())
            {
                if(n1.IsSameDirection(cutLineVector))
                {
                    currentEdge.SwapPointObjects();
                }
            }
            // Recorded after the possible swap, so AlignedEdges holds the oriented direction.
            result.AlignedEdges.Add(currentEdge.DeepCopy());

            // A looser 0.0001 tolerance, with 0 in place of Global.RelativeEpsilon, sits on top of
            // the 1e-08 push and applies to the on-plane test below.
            Global.PushEpsilon(0.0001, 0, "partial match substitution toleranze");
            CutEdge cutedge;
            // An edge on the border of exactly one triangle is registered with both containers and
            // in CutsOnTrianglePlane. CreateCutResult later uses the inner edges of
            // CutsOnTrianglePlane as flood-fill stops.
            if (CheckEdgeOnTrianglePlane(currentEdge, t1, t2))
            {
                cuttype = CutEdge.CutType.EdgeOnPlane | CutEdge.CutType.BorderRelevant;
                cutedge = new CutEdge(currentEdge, container1, container2, cuttype);
                container1.AddEdgeOnPlane(cutedge);
                container2.AddEdgeOnPlane(cutedge);
                result.CutsOnTrianglePlane.Add(cutedge);
            }
            else
            {
                // These edges keep their exact, partial or default flag and only gain
                // BorderRelevant.
                cuttype |= CutEdge.CutType.BorderRelevant;
                cutedge = new CutEdge(currentEdge, container1, container2, cuttype);
            }

            // The two pops undo both pushes in reverse order. A return placed between the pushes
            // and this point would leave the global tolerance changed.
            Global.PopEpsilon();
            Global.PopEpsilon();
            // The same CutEdge instance goes into both containers, so both sides triangulate
            // against one shared cut.
            container1.AddCutEdge(cutedge);
            container2.AddCutEdge(cutedge);
            return cuttype;
        }

        /// <summary>
        /// Handles the case where Intersect3d_GARVOTOR returned no edge and the triangles are
        /// coplanar. It collects the shared or overlapping edges. It returns false when the
        /// triangles are not coplanar, when no edge is found, or when every found edge uses only
        /// original corner points, since such edges add no new constraint.
        /// </summary>
        public static bool TryGetColinearCut(
            Triangle triangle1, Triangle triangle2, 
            LineOffsetTriangulator.PointSnappingTree snapping,
            out IReadOnlyList<Edge> cutEdges)
        {
            // cutEdges stays null on every false return.
            cutEdges = null;
            if (!triangle1.IsCoplanarTo(triangle2))
            {
                return false;
            }

            // Gathers edges from both UnifyEdges calls below. Its ExactEdgeEquality comparer
            // decides which edges count as duplicates.
            var edges = new HashSet<Edge>(Edge.ExactEdgeEquality);

            // Identical triangles, in any vertex order, give all three edges of triangle1 with no
            // further tests.
            if (Triangle.OrderInvariantTriangleEquality.Equals(triangle1, triangle2))
            {
                edges.UnionWith(triangle1.Edges);
                cutEdges = edges.ToList().AsReadOnly();
                return true;
            }

            // The six corner points of both triangles. The final check uses them to reject results
            // that add no new point. List.Contains uses Point's default equality, not
            // ExactPointEquality.
            var pointsOfEdges = new List<Point>(triangle1.Points.Concat(triangle2.Points));
            bool pointIsOriginal(Point p) => pointsOfEdges.Contains(p);

            // UnifyEdges returns true only when all three edges of its first triangle lie within
            // the second. It is tried in both orders because containment is one-sided. Edges found
            // by the first call stay in the set while the second call runs.
            if (UnifyEdges(triangle1, triangle2))
            {
                cutEdges = edges.ToList().AsReadOnly();
                return true;
            }
            if (UnifyEdges(triangle2, triangle1))
            {
                cutEdges = edges.ToList().AsReadOnly();
                return true;
            }
            else
            {
                // Reached when neither triangle lies fully within the other. No overlapping edge
                // found in either direction gives false.
                if (edges.Count == 0)
                    return false;

                // Mindestens eine Kante muss einen Punkt enthalten, der kein Original-Punkt der Dreiecke ist.
                if (!edges.Any(c => c.Points.Any(p => !pointIsOriginal(p))))
                        return false;
                cutEdges = edges.ToList().AsReadOnly();
                return true;
            }

            // local Extension functions
            bool UnifyEdges(Triangle t1, Triangle t2)
            {
                if (t1 is null)
                {
                    throw new ArgumentNullException(nameof(t1));
                }

                if (t2 is null)
                {
                    throw new ArgumentNullException(nameof(t2));
                }

                if (edges == null)
                {
                    throw new ArgumentNullException(nameof(edges));
                }

                // First pass: each edge of t1 whose two endpoints both lie in t2 is added whole.
                int exactMatches = 0;
                foreach (Edge edge in t1.Edges)
                {
                    if (t2.Contains(edge.StartPoint))
                    {
                        if (t2.Contains(edge.EndPoint))
                        {
                            edges.Add(edge);
                            exactMatches++;
                        }
                    }
                }

                // Three whole edges mean t1 lies fully in t2, so its edges are the complete answer
                // and the crossing search is skipped.
                if (exactMatches == 3)
                    return true;

                // Second pass: for each edge of t1, collect the distinct points where it meets the
                // edges of t2. Only the one-point and two-point cases below add edges.
                var intersectPoints = new HashSet<Point>(2, Point.ExactPointEquality);
                foreach (Edge t1e in t1.Edges)
                {
                    intersectPoints.Clear();

                    foreach (Edge t2e in t2.Edges)
                    {
                        // The push and pop wrap only the edge-edge intersection, so snapping runs
                        // under the outer tolerance.
                        Global.PushEpsilon(1e-08, Global.RelativeEpsilon, "Kante-Kante Kannten möglichst aligned bekommen.");
                        var result = t1e.Intersect3d(t2e);
                        Global.PopEpsilon();
                        if (result == null)
                            continue;
                        // The point is snapped before it enters the set. The set compares with
                        // ExactPointEquality, so the snapped coordinates decide whether two
                        // crossings count as one.
                        snapping.SnapPointCoordinates(result);
                        intersectPoints.Add(result);
                    }

                    if (intersectPoints.Count == 0)
                        continue;

                    // One crossing means the overlap runs from that point to an endpoint of t1e
                    // that lies in t2. Example: t1e goes from A to B, B lies inside t2, and the
                    // crossing is X. The added edge joins X and B, swapped if needed to point like
                    // A→B. Nothing is added when no endpoint lies in t2 or when the crossing is
                    // that endpoint.
                    if (intersectPoints.Count == 1)
                    {
                        // inexact means that an exact point(by reference) should exist by which we can build cuts

                        Point pointOnEdge1 = intersectPoints.First();
                        Point sharedPointOnT2 = t1e.Points.FirstOrDefault(t2.Contains);
                        if (sharedPointOnT2 == null)
                            continue;
                        if (!Point.ExactPointEquality.Equals(pointOnEdge1, sharedPointOnT2))
                        {
                            var tempEdge = new Edge(pointOnEdge1, sharedPointOnT2);
                            if (!t1e.ToVector3d().IsSameDirection(tempEdge.ToVector3d()))
                                tempEdge.SwapPointObjects();

                            edges.Add(tempEdge);

                        }
                        continue;
                    }

                    // Two crossings mean t1e enters and leaves t2, and the segment between the two
                    // points is the overlapping part.
                    if (intersectPoints.Count == 2)
                    {
                        var t1esp = intersectPoints.First();
                        Point second = intersectPoints.Skip(1).OrderByDescending(t1esp.DistanceTo).First();
                        edges.Add(new Edge(t1esp, second));
                        continue;
                    }
                }

                // Partial overlaps always return false here. Their edges stay in the shared set,
                // and the caller decides what to do with them.
                return false;
            }
        }
        /// <summary>
        /// Cuts two triangulations against each other and fills result with cut edges, polylines
        /// and, through CreateCutResult, the requested volumes. Null arguments throw. It returns
        /// false, with a message, only when there is neither a valid cut edge nor a coplanar
        /// overlap.
        /// </summary>
        public static bool TryCreateCut(TriangulationContainer triContainer1, TriangulationContainer triContainer2, TriangleCutOptions resOptions, string description, out TriangleCutResult result)
        {
            if (triContainer1 == null)
            {
                throw new ArgumentNullException(nameof(triContainer1));
            }

            if (triContainer2 == null)
            {
                throw new ArgumentNullException(nameof(triContainer2));
            }

            if (resOptions == null)
            {
                throw new ArgumentNullException(nameof(resOptions));
            }
            // Example: 500 triangles in container1 and 80 in container2 swap the two, so the loop
            // runs over the 80 triangles and the 500 go into the octree. The caller's options
            // object is changed in place by SwapResults.
            var switchedInputSides = false;
            if (triContainer1.GetTriangleCount() > triContainer2.GetTriangleCount())
            {
                switchedInputSides = true;
                // Switch the the containers so that the first has less triangles. This would improve performance.
                var temp = triContainer1;
                triContainer1 = triContainer2;
                triContainer2 = temp;


                resOptions.SwapResults();
            }

            // Expects container1, after the possible swap, to have at least one point. The flag
            // tells the result that the sides were exchanged.
            result = new TriangleCutResult(triContainer1.PointList[0], switchedInputSides);

            // Supplies the IDs of new cut containers on both sides, so IDs are unique across both
            // tables.
            var container1Counter = 0;

            // Preparation for optimization
            result.TrianglesLeftFrom1.UnionWith(triContainer1.EnumerateAllTriangles());
            // Every triangle starts as uncut. ProcessCut and the coplanar branch remove triangles,
            // and the filter after the loop adds back those whose containers end without inside
            // edges.
            result.TrianglesLeftFrom2.UnionWith(triContainer2.EnumerateAllTriangles());

            // One cut container per triangle, reused whenever the same triangle meets another
            // partner.
            var cutContainerTable1 = new Dictionary<Triangle, CutTriangleContainer>(Triangle.ExactTriangleEquality);
            var cutContainerTable2 = new Dictionary<Triangle, CutTriangleContainer>(Triangle.ExactTriangleEquality);
            // Only container2 is indexed. Each triangle of container1 queries it with its bounding
            // box, so a candidate only overlaps in box and may still not intersect.
            var triangleOctree = triContainer2.GenerateTriangleOctree();

            var tempTriangleList = new List<Triangle>();

            foreach (var currentTriangle in triContainer1.EnumerateAllTriangles())
            {
                CutTriangleContainer currentCutContainer = null;
                CutTriangleContainer currentOtherCutContainer = null;

                tempTriangleList.Clear();
                triangleOctree.GetColliding(tempTriangleList, currentTriangle.GetLegacyBoundingBox());

                foreach (var otherTriangle in tempTriangleList)
                {
                    if (Triangle.OrderInvariantTriangleEquality.Equals(currentTriangle, otherTriangle)) continue;

                    // Tolerance for the triangle-triangle intersection only, popped right after
                    // the call.
                    Global.PushEpsilon(1e-08, Global.RelativeEpsilon, "Länge, die Schnittkante haben muss, um korrekt berechnet zu werden.");
                    var cut = currentTriangle.Intersect3d_GARVOTOR(otherTriangle, out var cutInfo);
                    Global.PopEpsilon();
                    if (cut != null)
                    {
                        // Cut endpoints and the intersection info pass through the result's one
                        // PointSnapping before any comparison, so points computed from different
                        // pairs are matched against the same tree.
                        result.PointSnapping.SnapPointsByRef(ref cut);
                        result.PointSnapping.SnapPoints(cutInfo);
                    }
                    // A cut equal to an edge of both triangles is skipped before any container is
                    // created for the pair.
                    if (currentTriangle.Edges.Contains(cut, Edge.TwoWayEquality) && otherTriangle.Edges.Contains(cut, Edge.TwoWayEquality)) //Schnittkante ist auf beidenTriangles.
                        continue;
                    // Containers are created once a pair passes the checks above, including pairs
                    // whose cut later turns out null or too short.
                    if(! cutContainerTable1.TryGetValue(currentTriangle, out currentCutContainer))
                    {
                        currentCutContainer = new CutTriangleContainer(currentTriangle, container1Counter++);
                        cutContainerTable1.Add(currentTriangle, currentCutContainer);
                    }

                    if (!cutContainerTable2.TryGetValue(otherTriangle, out currentOtherCutContainer))
                    {
                        currentOtherCutContainer = new CutTriangleContainer(otherTriangle,container1Counter++);
                        cutContainerTable2.Add(otherTriangle, currentOtherCutContainer);
                    }
                        
                    if (cut == null) // Grundsätzlich sind parallele Dreieckskanten nicht schlimm. Erst in dem Fall, dass nur eine Kante geschnitten wird ist das schlimm.
                    {
                        // A coplanar pair adds CoPlanar edges to both containers and counts as
                        // handled: both triangles leave the uncut sets and go into
                        // CoplanarTriangles. If the check fails, the pair adds nothing.
                        if (TryGetColinearCut(currentTriangle, otherTriangle, result.PointSnapping, out var colinearCutEdges))
                        {
                            result.CutsOnCoPlanarTriangles.UnionWith(colinearCutEdges);
                            // cutEdges is a deferred Select, so each enumeration of it builds new
                            // CutEdge objects.
                            var cutEdges = colinearCutEdges.Select(cut => new CutEdge(cut, currentCutContainer, currentOtherCutContainer, CutEdge.CutType.CoPlanar));
                            currentCutContainer.AddCoplanarEdgeRange(cutEdges);
                            currentOtherCutContainer.AddCoplanarEdgeRange(cutEdges); // For determining interior/exterior edges -> on any container, not belonging to the triangle, these are always outside .

                            result.CoplanarTriangles.Add(currentTriangle);
                            result.CoplanarTriangles.Add(otherTriangle);
                            result.TrianglesLeftFrom1.Remove(currentTriangle);
                            result.TrianglesLeftFrom2.Remove(otherTriangle);
                        }
                        continue;

                    }

                    // Cuts shorter than 1E-12 are dropped. The containers created for the pair
                    // remain and are filtered out later if they get no inside edges.
                    if (cut.Length < 1E-12) // Ist die zu bearbeitende edge zu kurz, wird diese aussortiert.
                    {
                        continue;
                    }
                    // Recorded before ProcessCut can swap cut's points, so RawEdges keeps the
                    // computed direction.
                    result.RawEdges.Add(cut.DeepCopy());

                    var cutType = ProcessCut(cut, currentCutContainer, currentOtherCutContainer, ref result);
                    // Nur L'schnitte und inliers einfließen lassen. Sonst können sogar Flächen einseitig geschnitten werden, wodurch die Wegnahme der Flächen irreparabel wird
                    if (cutType.HasFlag(CutEdge.CutType.BorderRelevant))
                    {
                        // Points are added per side: FromT1 goes to the container of the
                        // container1 triangle, FromT2 to the other.
                        currentCutContainer.AddIntersectionPoints(cutInfo.FromT1);
                        currentOtherCutContainer.AddIntersectionPoints(cutInfo.FromT2);
                    }
                }
            }

            // Filter CutContainer without any Edges inside
            foreach (var cTC in cutContainerTable1.Values)
            {
                // A triangle touched by cuts but left with no inside edges counts as uncut again
                // and takes part in the flood fill. The other containers are re-triangulated.
                if(cTC.EdgesInsideCount == 0)
                        result.TrianglesLeftFrom1.Add(cTC.OriginalTriangle);
                else
                    result.CutTriangleContainers.Add(cTC);
            }
            foreach (var cTC in cutContainerTable2.Values)
                {
                if (cTC.EdgesInsideCount == 0)
                    result.TrianglesLeftFrom2.Add(cTC.OriginalTriangle);
                else
                    result.CutTriangleContainers.Add(cTC);
            }

            // Each CutEdge sits in two containers, so Distinct with exact equality removes the
            // repeats. Invalid edges are left out.
            var cutContainers = result.CutTriangleContainers;
            var cutLines = cutContainers.SelectMany(c => c.CutEdges.Concat(c.Duplicates))
                .Where(e => !e.Invalid).Distinct(new ExactEdgeEquality<CutEdge>()).ToList();

            // Failure is reported only when there are neither cut lines nor coplanar cuts.
            // Coplanar-only results continue with no polylines. With ShowGraphicDebug set, a modal
            // debug viewer opens before the return.
            if (cutLines.Count == 0)
            {
                if(result.CutsOnCoPlanarTriangles.Count == 0)
                { 
                    result.Message = "Die Berechnung der Schnittkante ergibt ein fehlerhaftes Ergebnis. Das Computergrafikergebnis wird jetzt ausgegeben.";
                    if (resOptions.ShowGraphicDebug == true)
                    {
                        var debugViewer = new ViewerDataContainer();

                        var dbgFunctions = debugViewer.AddDebugInfoToViewer3D(result, null, null, null);
                        dbgFunctions.ShowDialog();
                    }
                    return false;
                }

            }

            // Create Polylines from Cuts
            foreach (var cutLinePoints in cutLines.ConcatAll().ToList())
            {
                // Each group that ConcatAll produces becomes one CutPolyline. Both the CutPolyline
                // and its result line are kept.
                var cPL = new CutPolyline();
                cPL.AddEdgeRange(cutLinePoints);
                var resPL = cPL.GetResultline();
                result.CutPolyLines.Add(cPL);
                result.PolyLines.Add(resPL);
            }

            // Corner points of both inputs, deduplicated by exact equality, passed on for point
            // reduction and validation.
            var allOriginalPoints = triContainer1.PointList.Cast<Point>().Concat(triContainer2.PointList.Cast<Point>())
                .Distinct(Point.ExactPointEquality).ToList();

            CreateCutResult(result, resOptions, description, allOriginalPoints);
            return true;
        }

        /// <summary>
        /// Yields lazily, so the copies are made only when the caller's concatenation is
        /// enumerated. Each copy comes from DeepCopy and then has its normal inverted by vertex
        /// switching.
        /// </summary>
        private static IEnumerable<Triangle> CopyAndInvertNormals(TriangulationContainer container)
        {
            if (container == null)
                throw new ArgumentNullException(nameof(container));
            foreach (var t in container.GetCompleteTriangleList())
            {
                var copy = t.DeepCopy();
                copy.InvertNormalVectorByVertexSwitching(); 
                yield return copy;
            }
        }
        /// <summary>
        /// Flood fill: starting from the edges of the triangles already in cutContainer, it
        /// collects every uncut triangle reachable across shared edges without crossing an edge in
        /// borderEdges, then copies them into cutContainer.
        /// </summary>
        private static void AppendMatchingUncut(TriangulationContainer cutContainer, IEnumerable<Triangle> uncutTriangles, IEnumerable<Edge> borderEdges)
        {
            if (cutContainer == null)
                throw new ArgumentNullException(nameof(cutContainer));
            if (uncutTriangles == null)
                throw new ArgumentNullException(nameof(uncutTriangles));
            ReadOnlyCollection<Triangle> coveringTriangles = cutContainer.GetCompleteTriangleList();

            // Maps each edge, in either direction, to the uncut triangles that use it. An edge
            // with no entry gives an empty sequence.
            ILookup<IEdge, Triangle> allNotCutTriangles = uncutTriangles.ToEdgeLookup(Edge.TwoWayEquality);

            // copy boundaring edges into a mutable collection. Incoming Edges = Guard, stop propagation here
            var q = coveringTriangles.SelectMany(t => t.Edges).
                Distinct(Edge.TwoWayEquality).ToQueue();
            // An edge is expanded only when guard.Add succeeds, so border edges block propagation
            // from the start and every other edge is expanded once.
            var guard = new HashSet<Edge>(borderEdges, Edge.TwoWayEquality); //Append = border condition
            var FloodFillSet = new HashSet<Triangle>(Triangle.ExactTriangleEquality);
            // Example: covering triangle ABX, uncut triangles ABC and CAD, and AB not a border
            // edge. AB adds ABC and queues its edges; CA then adds CAD. With AB in borderEdges,
            // neither triangle would be added.
            while(q.Count > 0)
            {
                var e = q.Dequeue();
                if (guard.Add(e))
                {
                    foreach (var t in allNotCutTriangles[e])
                    {
                        // The set keeps a triangle from being added, or its edges queued, twice.
                        if (FloodFillSet.Add(t))
                        {
                            q.EnqueueRange(t.Edges);
                        }
                    }
                }
            }
            cutContainer.CopyData(FloodFillSet);
        }

        /// <summary>
        /// Turns the cut containers into output meshes. It re-triangulates each cut triangle,
        /// separates the pieces along the cut edges, flood-fills uncut triangles onto each piece
        /// set and combines the sets into the volumes the options request. All output is written
        /// into cutResult.
        /// </summary>
        private static void CreateCutResult(TriangleCutResult cutResult, TriangleCutOptions resOptions, string description, List<Point> pointsFromOriginals)
        {
            string errorMessage = "";
            List<Triangle> resTris = new List<Triangle>();
            foreach (var currentTriangle in cutResult.CutTriangleContainers)
            {

                // Tolerance multiplier for CreateSubTriangles, raised tenfold after each failed
                // attempt. Example: with MaxToleranceMulti 1000 the attempts use 1, 10, 100 and
                // 1000, four in all. The do-while makes at least one attempt even when the limit
                // is below 1.
                var transform_multi = 1.0;
                List<IEdge> errorLines;
                List<CutEdge> errorEdges;
                var triangulated = false;

                do
                {
                    if (currentTriangle.CreateSubTriangles(out errorMessage, out errorLines, out errorEdges, transform_multi, cutResult.PointSnapping))
                    {
                        resTris.AddRange(currentTriangle.SubTriangles.Select(sct => sct.InnerTriangle));
                        triangulated = true;
                        break;
                    }

                    transform_multi *= 10;
                }
                while (transform_multi <= currentTriangle.MaxToleranceMulti);

                // A triangle that cannot be triangulated is recorded and reported, and the loop
                // continues with the others.
                if (!triangulated)
                {
                    // errorLines and errorEdges hold the output of the last attempt. Each error
                    // edge is paired with the original triangle of its other container; Single
                    // throws unless exactly one other container holds the edge.
                    cutResult.FailedTriangulationConstraints.Add(new TriangleCutResult.FailedTriangle(currentTriangle.ID, errorLines,  
                        errorEdges.Select(e => ((IEdge)e, e.CutRiangleContainers.Where(other => other != currentTriangle).Single().OriginalTriangle)).ToList()));
                    GARVOTOR_errorList._Instance.addError(errorMessage + "  (dieses Dreieck kann nicht trianguliert werden):" + currentTriangle.ToString());

                }
            }

            // Generieren von Objekten

            var volumeObject3D1 = new VolumeObject3D { _Material = new GARVOTORMaterial { _Farbe = Color.DarkBlue, _Transparenz = 40 } };
            // volumeObject3D1 and volumeObject3D2 later receive side 1's uncut triangles, and
            // volumeObjectRaw1 and volumeObjectRaw2 side 2's, as the flood fills and Raw
            // properties below show.
            var volumeObject3D2 = new VolumeObject3D { _Material = new GARVOTORMaterial { _Farbe = Color.LightBlue, _Transparenz = 40 } };
            var volumeObjectRaw1 = new VolumeObject3D { _Material = new GARVOTORMaterial { _Farbe = Color.LightGreen, _Transparenz = 40 } };
            var volumeObjectRaw2 = new VolumeObject3D { _Material = new GARVOTORMaterial { _Farbe = Color.DarkGreen, _Transparenz = 40 } };
            var volumeObject3DUnion = new VolumeObject3D();

            // Absolute 1e-08 tolerance, with 0 in place of the relative one, for the separation
            // loop.
            Global.PushEpsilon(1e-08, 0, "Floodfill Operation");

            // The loop variable holds cut edges, not containers. Each CutEdge can appear in both
            // of its containers and can then be handed to SeparateTriangles twice.
            foreach (var currentContainer in cutResult.CutTriangleContainers.SelectMany(c => c.CutEdges.Concat(c.Duplicates)))
            {
                if (!currentContainer.SeparateTriangles(
                    volumeObject3D1,
                    volumeObject3D2,
                    volumeObjectRaw1,
                    volumeObjectRaw2,
                    volumeObject3DUnion,
                    cutResult.TrianglesLeftFrom1,
                    cutResult.TrianglesLeftFrom2,
                    out var resViewerList))
                {
                    // On failure the returned pieces go to FailedReassemblyTriangles and the loop
                    // continues.
                    cutResult.FailedReassemblyTriangles.AddRange(resViewerList.Select(crt => crt.InnerTriangle));
                }
            }

            Global.PopEpsilon();

            // Partial shared edges and the inner edges of on-plane cuts act as flood-fill borders,
            // so uncut triangles are not pulled across those lines. The set uses the comparer of
            // CutsOnPartialSharedEgde.
            var marriageEdges = new HashSet<Edge>(cutResult.CutsOnPartialSharedEgde.Concat(
                cutResult.CutsOnTrianglePlane.Select(c => c.InnerEdge))
                , cutResult.CutsOnPartialSharedEgde.Comparer);

            // append to container1 and container2 the rest of uncut triangles that belong there.

            var combinedOutput1 = new TriangulationContainer();
            var combinedOutput1Outs = new VolumeObject3D
            {
                _Material =
                         new GARVOTORMaterial
                         {
                             _Farbe = Color.DarkCyan
                         }
            };
            var combinedOutput2Outs = new VolumeObject3D
            {
                _Material =
                         new GARVOTORMaterial
                         {
                             _Farbe = Color.DarkViolet
                         }
            };
            TriangulationContainer otherPartOfVolume1 = new TriangulationContainer();


            // Taken before AppendMatchingUncut, so these copies hold only the separated pieces,
            // without flood-filled triangles.
            combinedOutput1.CopyData(volumeObject3D1._Container);
            combinedOutput1Outs._Container.CopyData(volumeObject3D2._Container);
            combinedOutput2Outs._Container.CopyData(volumeObjectRaw1._Container);
            otherPartOfVolume1.CopyData(volumeObjectRaw2._Container);

            // Side 1's uncut triangles extend both side-1 volumes and side 2's extend both side-2
            // volumes. Each volume gets only those reachable from its own pieces.
            AppendMatchingUncut(volumeObject3D1._Container, cutResult.TrianglesLeftFrom1, marriageEdges);
            AppendMatchingUncut(volumeObject3D2._Container, cutResult.TrianglesLeftFrom1, marriageEdges);
            AppendMatchingUncut(volumeObjectRaw1._Container, cutResult.TrianglesLeftFrom2, marriageEdges);
            AppendMatchingUncut(volumeObjectRaw2._Container, cutResult.TrianglesLeftFrom2, marriageEdges);

            // Snapshots are taken after the flood fill and before the DGM branch reorients
            // normals. Raw1With2 comes from volumeObject3D2, Raw2With1 from volumeObjectRaw1,
            // Raw1Without2 from volumeObject3D1 and Raw2Without1 from volumeObjectRaw2.
            cutResult.Raw1With2 = volumeObject3D2._Container.EnumerateAllTriangles().Select(
                t=> t.DeepCloneGARVOTOR(false)).ToList().AsReadOnly();
            cutResult.Raw2With1 = volumeObjectRaw1._Container.EnumerateAllTriangles().Select(
                t => t.DeepCloneGARVOTOR(false)).ToList().AsReadOnly();
            cutResult.Raw1Without2 = volumeObject3D1._Container.EnumerateAllTriangles().Select(
                t => t.DeepCloneGARVOTOR(false)).ToList().AsReadOnly();
            cutResult.Raw2Without1 = volumeObjectRaw2._Container.EnumerateAllTriangles().Select(
                t => t.DeepCloneGARVOTOR(false)).ToList().AsReadOnly();

            var resCutLineList = cutResult.CutPolyLines.SelectMany(cpl => cpl.EdgeList).ToList();

            IEnumerable<Triangle> GetAllTriangles(IEnumerable<TriangulationContainer> containers)
            {
                return containers.SelectMany(c => c.GetCompleteTriangleList());
            }

            // Leftover uncut triangles per side, used here only by the debug viewer at the end.
            var floodFilledNotcutVO1 = new VolumeObject3D();
            floodFilledNotcutVO1._Container.CopyData(cutResult.TrianglesLeftFrom1);
            var floodFilledNotcutVO2 = new VolumeObject3D();
            floodFilledNotcutVO2._Container.CopyData(cutResult.TrianglesLeftFrom2);

            Global.PushEpsilon(1e-08, Global.RelativeEpsilon, "Floodfill Operation");
            // Separates the triangles where the two "with" volumes overlap. overlap1 is added to
            // union and intersection and removed from both rests. outputWithoutOverlap goes into
            // Rest1 and res2Overlap into Rest2.
            TriangulationCutLocalExtensions.RemoveOverlapping(volumeObject3D2._Container, volumeObjectRaw1._Container, out var overlap1, out var outputWithoutOverlap, out var res2Overlap);
            Global.PopEpsilon();

                // Repair options for the result objects below, with DefensiveCopy turned off.
                var repairOptionsNoDefensiveCopy = resOptions.RepairOptions.With(o => o.DefensiveCopy = false);

                #region Building the Results from the various containers

            // Volume mode builds up to four results. DGM mode builds only the intersection.
            if (!resOptions.IsDGM)
            {
                if (resOptions.SaveUnion)
                {
                    cutResult.VolumeObjectUnion = new VolumeObject3D();
                    cutResult.VolumeObjectUnion._Name = "Union " + description;
                    // Union: side 1 without 2 plus side 2 without 1, plus the overlap when there
                    // is one.
                    cutResult.VolumeObjectUnion._Container.CopyData(GetAllTriangles(new[] { volumeObject3D1._Container, volumeObjectRaw2._Container }));

                    if (overlap1.Count > 0)
                        cutResult.VolumeObjectUnion._Container.CopyData(overlap1);

                    var repairRes = MeshMedic.RepairVolumeObject3D(cutResult.VolumeObjectUnion, repairOptionsNoDefensiveCopy);
                }

                if (resOptions.SaveIntersection)
                {
                    cutResult.VolumeObjectIntersect = new VolumeObject3D();
                    cutResult.VolumeObjectIntersect._Name = "Intersect " + description;

                    // Intersection: the two "with" parts plus the overlap.
                    cutResult.VolumeObjectIntersect._Container.CopyData(GetAllTriangles(new[] { volumeObjectRaw1._Container, volumeObject3D2._Container }).Concat(overlap1));


                    var repairRes = MeshMedic.RepairVolumeObject3D(cutResult.VolumeObjectIntersect, repairOptionsNoDefensiveCopy);

                }

                if (resOptions.SaveRest1)
                {
                    cutResult.VolumeObjectRest1 = new VolumeObject3D();
                    cutResult.VolumeObjectRest1._Name = "Rest1 " + description;

                    // Rest1: side 1 without 2, closed by inverted copies of side 2's part with
                    // side 1, plus outputWithoutOverlap, minus the overlap.
                    cutResult.VolumeObjectRest1._Container.CopyData(GetAllTriangles(new[] { volumeObject3D1._Container })
                        .Concat(CopyAndInvertNormals(volumeObjectRaw1._Container))
                        .Concat(outputWithoutOverlap));

                    TriangulationCutLocalExtensions.RemoveTriangles(cutResult.VolumeObjectRest1._Container, overlap1);

                    var repairRes = MeshMedic.RepairVolumeObject3D(cutResult.VolumeObjectRest1, repairOptionsNoDefensiveCopy);
                }
                if (resOptions.SaveRest2)
                {
                    cutResult.VolumeObjectRest2 = new VolumeObject3D();
                    cutResult.VolumeObjectRest2._Name = "Rest2 " + description;

                    // Rest2 mirrors Rest1: side 2 without 1, inverted copies of side 1's part with
                    // side 2, plus res2Overlap, minus the overlap.
                    cutResult.VolumeObjectRest2._Container.CopyData(GetAllTriangles(new[] { volumeObjectRaw2._Container })
                        .Concat(CopyAndInvertNormals(volumeObject3D2._Container)).Concat(res2Overlap));

                    TriangulationCutLocalExtensions.RemoveTriangles(cutResult.VolumeObjectRest2._Container, overlap1);

                    var repairRes = MeshMedic.RepairVolumeObject3D(cutResult.VolumeObjectRest2, repairOptionsNoDefensiveCopy);
                }
            }
            else
            {
                // For surfaces the two "with" parts get opposite normals, up for side 1's part and
                // down for side 2's, before they are combined. This changes those containers in
                // place, after the Raw snapshots above were taken.
                if (resOptions.SaveIntersection)
                {
                    volumeObject3D2._Container.GetStandardSolidgroup().SetNormalVectorUpside();
                    volumeObjectRaw1._Container.GetStandardSolidgroup().SetNormalVectorDownside();

                    cutResult.VolumeObjectIntersect = new VolumeObject3D();
                    cutResult.VolumeObjectIntersect._Name = "Intersect " + description;
                    cutResult.VolumeObjectIntersect._Container.CopyData(volumeObject3D2._Container);
                    cutResult.VolumeObjectIntersect._Container.CopyData(volumeObjectRaw1._Container);
                }
            }
            #endregion

            // Each defined result is reduced with 0.0001 and 5 degrees, and the original corner
            // points are passed along.
            if (resOptions.ReduceResults)
            {
                foreach (var v in cutResult.GetDefinedResults()) {

                    var vv = v._Container;

                    MeshMedic.PointReduction.Reduce(ref vv, 0.0001, Angle.FromDEG(5), false, pointsFromOriginals, null); 
                }
            }

            // Validation needs resOptions.MeshValidator. Without one an ArgumentException is
            // thrown after all results are already built.
            if (resOptions.ValidateResults)
            {
                if (resOptions.MeshValidator == null)
                    throw new ArgumentException(nameof(resOptions));

                var val = resOptions.MeshValidator;
                foreach (var v in cutResult.GetDefinedResults())
                    val.AddResult(v);

                val.AddOriginalPoints(pointsFromOriginals);
                
                val.Validate();
            }

            // TryCreateCut swapped the options once when it exchanged the inputs. When the
            // result's two flags differ, options and result are swapped together here.
            if (cutResult.ShouldSwapResults != cutResult.IsSwapped)
            {
                resOptions.SwapResults();
                cutResult.SwapResults();
            }

            // Opens a modal viewer with the debug data, the intermediate volumes and the final
            // results.
            if (resOptions.ShowGraphicDebug)
            {
                ViewerDataContainer _WorkData = new ViewerDataContainer();

                var dbgFunctions = _WorkData.AddDebugInfoToViewer3D(cutResult, overlap1, outputWithoutOverlap, res2Overlap);
                var dbgResults = dbgFunctions.AddResultsToContainer(combinedOutput1Outs, combinedOutput2Outs,
                    volumeObject3D1, volumeObject3D2, volumeObjectRaw1, volumeObjectRaw2,
                    floodFilledNotcutVO1, floodFilledNotcutVO2, cutResult.VolumeObjectIntersect, cutResult.VolumeObjectUnion,
                    cutResult.VolumeObjectRest1, cutResult.VolumeObjectRest2);

                dbgResults.ShowDialog();
            }
        }
    }
}
