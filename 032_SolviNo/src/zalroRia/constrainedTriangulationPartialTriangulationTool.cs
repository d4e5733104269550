/*
 * Replaces a local patch of an existing triangulation with a new constrained Delaunay
 * triangulation. An entry method first fills OLDTriangleGroup, in one of three ways: with
 * triangles whose bounding boxes overlap an extent, with a given list, or with the triangles
 * crossed by each segment of a new edge. PerformWithTriangleGroup then gathers the vertices of
 * that group, computes its hulls, and triangulates each hull, or each hull group, with hull
 * segments and user edges as constraints. The results collect in NEWTriangleGroup and, outside
 * temporary mode, in the container's standard group. SetTriangulationData or
 * SetTriangulationAndCalculationData must run before any Perform method, and the FLAG_ fields set
 * by one call stay in force for later ones.
 */
using valtenia.ComputationalGeometry;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static zalroRia.constrainedTriangulationHullTool;

namespace zalroRia
{
    /// <summary>
    /// Holds per-run state in its fields, so one instance serves one container and its calls must
    /// not overlap.
    /// </summary>
    public class constrainedTriangulationPartialTriangulationTool : TriangulationToolBase
    {

        /// <summary>
        /// Container whose point list gains new vertices and whose groups lose the triangles being
        /// replaced.
        /// </summary>
        private constrainedTriangulationContainer CurrentContainer = null;
        /// <summary>
        /// Standard solid group of the container; new triangles are added here outside temporary
        /// mode, and unused triangles are purged from it.
        /// </summary>
        private TriangleGroup CurrentContainerTriangleGroup = null;
        /// <summary>
        /// When null, PerformWithEdge takes the bounding-box path instead of the line-search path,
        /// which needs this context's search and neighbour tools.
        /// </summary>
        public TriangulationCalculationContext CurrentCalculationContext = null;
        /// <summary>
        /// User edges whose segments become constraints. PerformWithEdgeSelection replaces the
        /// content for each segment, while PerformWithEdgeBoundingBox and
        /// CreateNewEdgesFromPolylines append to it.
        /// </summary>
        public List<constrainedTriangulationEdge> CurrentEdgesList = new List<constrainedTriangulationEdge>();
        /// <summary>
        /// Extra vertices added to the point set only on the hull-group path.
        /// </summary>
        public List<constrainedTriangulationVertex> CurrentPointList = new List<constrainedTriangulationVertex>();
        /// <summary>
        /// Polylines whose consecutive point pairs are turned into two-vertex constraint edges
        /// before each triangulation.
        /// </summary>
        public List<GeoObjectPolyline3D> NewEdgesList = new List<GeoObjectPolyline3D>();
        private List<Edge> ListOfConstraints = new List<Edge>();

        /// <summary>
        /// Triangles to be replaced; every entry path clears and refills it before
        /// PerformWithTriangleGroup.
        /// </summary>
        public TriangleGroup OLDTriangleGroup = new TriangleGroup();
        /// <summary>
        /// Triangles produced by the most recent run; cleared by PerformWithEdge and again for each
        /// edge segment.
        /// </summary>
        public TriangleGroup NEWTriangleGroup = new TriangleGroup();

        /// <summary>
        /// Rebuilt over OLDTriangleGroup on every run; its hull count picks the single-hull or
        /// hull-group path, and its edges become constraints when FLAG_AddNeighbourEdges is set.
        /// </summary>
        private TriangulationNeighbourTool OLDTriangleNBTool = new TriangulationNeighbourTool();
        /// <summary>
        /// Point set for the next triangulation: the distinct vertices of the old triangles plus
        /// any vertices GetOrCreateVertex creates.
        /// </summary>
        private List<constrainedTriangulationVertex> OLDTrianglePointlist = new List<constrainedTriangulationVertex>();
        /// <summary>
        /// Vertices left out of the point set. Entries are only ever added here, so a vertex
        /// ignored once stays ignored for every later call on this instance.
        /// </summary>
        private List<constrainedTriangulationVertex> IGNORETrianglePointlist = new List<constrainedTriangulationVertex>();

        /// <summary>
        /// Static scratch box reinitialised on each CheckTriangleInExtents call and shared by all
        /// instances.
        /// </summary>
        private static GeoExtents TriangleExtents = new GeoExtents();

        /// <summary>
        /// Set as soon as any closed-hull edge passes through PerformWithEdge and never reset here;
        /// while set, every single-hull result also goes through PerformTriangleOnHullRemoval.
        /// </summary>
        private bool HasHullEdges = false;
        /// <summary>
        /// Set by a self-intersecting edge, by a crossing of a user or border edge, or by an
        /// exception in the triangulator; reset to false at the start of each triangulation attempt
        /// that has at least three points.
        /// </summary>
        public bool HasTriangulationError = false;
        /// <summary>
        /// When true, every edge of the old triangles is passed as a constraint, so the old edges
        /// survive and are only split by new points and edges.
        /// </summary>
        private bool FLAG_AddNeighbourEdges = true;
        /// <summary>
        /// Only has effect together with a non-null SearchExtents, in which case container points
        /// inside that box join the point set.
        /// </summary>
        private bool FLAG_AddOriginalPoints = true;
        /// <summary>
        /// Adds the vertices of CurrentEdgesList to the point set, so edge end points not yet in
        /// the triangulation are included.
        /// </summary>
        private bool FLAG_PerformEdgePointCheck = false;
        /// <summary>
        /// In temporary mode, new triangles stay out of the container group and no change is
        /// committed through the calculation context.
        /// </summary>
        private bool FLAG_PerformInTemporaryMode = false;
        /// <summary>
        /// Remove mode: the line search runs in its alternative mode and the user edges are not
        /// added as constraints.
        /// </summary>
        private bool FLAG_RemoveEdgeAfterSelect = false;
        /// <summary>
        /// Skips the PerformWithGroupAndHull filtering of hull-group results.
        /// </summary>
        private bool FLAG_CheckOnlyLargestHull = false;

        /// <summary>
        /// Set only by PerformWithPolylineAndEdges; a non-null value makes
        /// GetPointlistFromTriangles add container points inside it.
        /// </summary>
        private GeoExtents SearchExtents = null;
        /// <summary>
        /// Container built by the last successful single-hull triangulation; reset to null at the
        /// start of both hull paths, so it stays null after a hull-group run or a failed one.
        /// </summary>
        private constrainedTriangulationContainer LastUsedTriangulationContainer = null;
        /// <summary>
        /// Standard group of LastUsedTriangulationContainer, which holds the triangles of that run.
        /// </summary>
        private TriangleGroup LastUsedTriangulationGroup = null;


        public constrainedTriangulationPartialTriangulationTool()
        {
        }


        /// <summary>
        /// Turns each segment of every polyline in NewEdgesList into a two-vertex constraint edge
        /// and appends it to CurrentEdgesList without clearing that list. With a null hull group
        /// every segment is taken; otherwise only segments whose midpoint lies inside the group's
        /// outer hull. End points are matched to existing vertices through GetOrCreateVertex, which
        /// can grow OLDTrianglePointlist.
        /// </summary>
        public void CreateNewEdgesFromPolylines(hullGroupEntry hullgroup)
        {
            // Reused as the output buffer of CalculateMidPoint for every segment.
            GeoPoint3D mPoint = new GeoPoint3D();
            foreach (GeoObjectPolyline3D geoPl in NewEdgesList)
            {
                // Starting at 1 pairs points i-1 and i, so a polyline of n points yields n-1
                // segments, and one with fewer than two points yields none.
                for (int i = 1; i < geoPl.PL.Count; i++)
                {
                    GeoPoint3D startPoint = geoPl.PL[i - 1];
                    GeoPoint3D endPoint = geoPl.PL[i];
                    bool doSetEdge = false;

                    if (hullgroup == null)
                    {
                        doSetEdge = true;
                    }

                    else
                    {
                        // For example, the segment (0,0)-(4,2) is tested by its midpoint (2,1).
                        GeoTool.Get().CalculateMidPoint(startPoint, endPoint, ref mPoint);
                        if (hullgroup.CheckInsideOuterHull(mPoint))
                        {
                            doSetEdge = true;
                        }
                    }

                    if (doSetEdge)
                    {
                        constrainedTriangulationVertex sPoint = GetOrCreateVertex(startPoint);
                        constrainedTriangulationVertex ePoint = GetOrCreateVertex(endPoint);
                        constrainedTriangulationEdge newEdge = new constrainedTriangulationEdge();
                        newEdge.VertexList.Add(sPoint);
                        newEdge.VertexList.Add(ePoint);
                        CurrentEdgesList.Add(newEdge);
                    }
                }
            }
        }

        /// <summary>
        /// Searches OLDTrianglePointlist linearly for the vertex nearest to the point within 1e-9.
        /// Because dist shrinks to the best distance found so far, the closest match wins. If
        /// nothing is that close, the container creates a vertex, which is appended both to the
        /// local list and to the container's point list, so later calls reuse it. CurrentContainer
        /// must be set.
        /// </summary>
        private constrainedTriangulationVertex GetOrCreateVertex(InterfacePointBase point)
        {
            constrainedTriangulationVertex createdPoint = null;
            // For example, a point 5e-10 from an existing vertex reuses that vertex, while one
            // 2e-9 away gets a new vertex.
            double dist = 0.000000001;

            foreach (constrainedTriangulationVertex v1 in OLDTrianglePointlist)
            {
                double dVal = GeoTool.Get().PointDistance(point, v1);
                if (dVal < dist)
                {
                    dist = dVal;
                    createdPoint = v1;
                }
            }

            if (null == createdPoint)
            {
                createdPoint = (constrainedTriangulationVertex)CurrentContainer.CreateTriangulationPointInstance();
                createdPoint.SetCoord(point);
                OLDTrianglePointlist.Add(createdPoint);
                int idx = CurrentContainer.PointList.Add(createdPoint);
            }
            return createdPoint;
        }


        /// <summary>
        /// Reports the error flag left by the most recent run.
        /// </summary>
        public bool HasError()
        {
            return HasTriangulationError;
        }


        /// <summary>
        /// Takes the calculation context from the container itself and caches the container's
        /// standard group for later additions and purges.
        /// </summary>
        public void SetTriangulationData(constrainedTriangulationContainer cont)
        {
            CurrentContainer = cont;
            CurrentCalculationContext = cont.InternalCalculationData;
            CurrentContainerTriangleGroup = CurrentContainer.GetStandardSolidgroup();
        }

        /// <summary>
        /// Same as SetTriangulationData, but with a separately supplied calculation context, which
        /// may be null to force the bounding-box path.
        /// </summary>
        public void SetTriangulationAndCalculationData(constrainedTriangulationContainer cont, TriangulationCalculationContext calc)
        {
            CurrentContainer = cont;
            CurrentCalculationContext = calc;
            CurrentContainerTriangleGroup = CurrentContainer.GetStandardSolidgroup();
        }


        /// <summary>
        /// Stores the three flags, which also stay in force for later calls such as
        /// PerformWithTriangleList. It then clears NEWTriangleGroup and dispatches: without a
        /// context, every triangle near the edge's enlarged bounding box is rebuilt; with one, only
        /// the triangles crossed by each segment are rebuilt.
        /// </summary>
        public void PerformWithEdge(constrainedTriangulationEdge newedge, bool performEdgePointCheck, bool performTemporary, bool removeEdge)
        {
            FLAG_PerformEdgePointCheck = performEdgePointCheck;
            FLAG_PerformInTemporaryMode = performTemporary;
            FLAG_RemoveEdgeAfterSelect = removeEdge;


            if (newedge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull)
            {
                HasHullEdges = true;
            }
            NEWTriangleGroup.Clear();

            if (null == CurrentCalculationContext)
            {
                PerformWithEdgeBoundingBox(newedge);
            }
            else
            {
                PerformWithEdgeSelection(newedge);
            }
        }

        private bool HasEdgeCuts(TriangulationNeighbourTool.NeighbourTriangle tri, constrainedTriangulationEdge newedge)
        {
            if (null != tri.EdgeT1)
            {
                if (tri.EdgeT1.OriginalUserEdge != null)
                {
                    return true;
                }
            }
            if (null != tri.EdgeT2)
            {
                if (tri.EdgeT2.OriginalUserEdge != null)
                {
                    return true;
                }
            }
            if (null != tri.EdgeT3)
            {
                if (tri.EdgeT3.OriginalUserEdge != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Processes the edge segment by segment. For each segment it looks up the triangles
        /// crossed by it and builds a replacement user edge from the start point, any vertices the
        /// line passes through and the end point. It then retriangulates those triangles with that
        /// edge as constraint and repairs small triangles, either through the context or locally in
        /// temporary mode. If any vertices were passed through, newedge's vertex list is rebuilt
        /// afterwards to include them.
        /// </summary>
        public void PerformWithEdgeSelection(constrainedTriangulationEdge newedge)
        {
            // A self-intersecting edge only sets the error flag; no triangle is touched.
            if (newedge.HasGeometricalSelfIntersections())
            {
                HasTriangulationError = true;
                return;
            }

            bool doPerformForEdge = true;
            List<constrainedTriangulationEdge> AdditionalEdgesOnCut = new List<constrainedTriangulationEdge>();

            bool HasCutPoints = false;
            for (int i = 1; i < newedge.VertexList.Count; i++)
            {
                constrainedTriangulationVertex sPoint = newedge.VertexList[i - 1];
                constrainedTriangulationVertex ePoint = newedge.VertexList[i];
                // Clearing both groups per segment makes each segment rebuild only its own
                // triangles and leaves in NEWTriangleGroup only that segment's result.
                OLDTriangleGroup.Clear();
                NEWTriangleGroup.Clear();

                List<TriangulationNeighbourTool.NeighbourTriangle> TrisAtLine = null; 
                if (!FLAG_RemoveEdgeAfterSelect)
                {
                    // In normal mode, a segment that crosses a user edge or a border edge aborts
                    // the whole edge with an error. Segments processed before it keep their
                    // changes.
                    TrisAtLine = CurrentCalculationContext.TriangleSearchTool.GetTrianglesByLine(sPoint, ePoint);
                    if (CurrentCalculationContext.TriangleSearchTool.HasUserEdgeCut ||
                        CurrentCalculationContext.TriangleSearchTool.HasBorderEdgeCut)
                    {
                        HasTriangulationError = true;
                        doPerformForEdge = false;
                        break;
                    }
                    FLAG_AddNeighbourEdges = true;
                }
                else
                {
                    // In remove mode the search uses its alternative mode, and neither old
                    // neighbour edges nor the user edge are used as constraints.
                    TrisAtLine = CurrentCalculationContext.TriangleSearchTool.GetTrianglesByLine(sPoint, ePoint, true);
                    FLAG_AddNeighbourEdges = false;
                }
                if (!doPerformForEdge)
                {
                    return;
                }

                // Entries come in dictionary enumeration order. The loop below skips the first and
                // the last entry and inserts only SelectedVertex entries from between them. For
                // example, the entries [X, edge, vertex V, Y] give the edge sPoint, V, ePoint.
                List<TriangulationSearchTool.SelectedEntityBase> selList = CurrentCalculationContext.TriangleSearchTool.SelectedEntityDict.Values.ToList();

                constrainedTriangulationEdge NewUserEdgeWithCuts = new constrainedTriangulationEdge();
                AdditionalEdgesOnCut.Add(NewUserEdgeWithCuts);
                NewUserEdgeWithCuts.ClearVertexList();
                NewUserEdgeWithCuts.VertexList.Add(sPoint);

                for (int idx = 1; idx < selList.Count - 1; idx++)
                {
                    if(selList[idx] is TriangulationSearchTool.SelectedVertex selVert)
                    {
                        NewUserEdgeWithCuts.VertexList.Add((constrainedTriangulationVertex)selVert.Point.Original);
                        HasCutPoints = true;
                    }
                }

                NewUserEdgeWithCuts.VertexList.Add(ePoint);

                // Leaves only this segment's edge as constraint for PerformTriangulationByHull.
                CurrentEdgesList.Clear();
                CurrentEdgesList.Add(NewUserEdgeWithCuts);

                foreach (TriangulationNeighbourTool.NeighbourTriangle tri in TrisAtLine)
                {
                    OLDTriangleGroup.AddTriangle(tri.Original);
                }
                PerformWithTriangleGroup();

                // Small-triangle repair runs only when the rebuild produced triangles.
                if (NEWTriangleGroup.Count > 0)
                {
                    // Triangles whose gauge is at or below 0.01 are treated as too small.
                    double minGauge = 0.01;
                    if (FLAG_PerformInTemporaryMode == false)
                    {
                        if(null == CurrentCalculationContext)
                        {
                            DialogResult dRes = MessageBox.Show("Kein Contextmenu-Parameter initialisiert!");
                        }
                        else
                        {
                            // Commits the swap of old for new triangles through the context and
                            // takes the returned neighbour triangles as the set for the
                            // small-triangle pass.
                            List<TriangulationNeighbourTool.NeighbourTriangle> AdditionalTrancheckList = CurrentCalculationContext.IF_CallContextPerformChange_TRIANGLES(TrisAtLine,  NEWTriangleGroup.Triangles).NeighbourTriangleListNEW;

                            // The segment is registered with the neighbour data before the
                            // small-triangle pass, which never switches across an edge that
                            // carries an OriginalUserEdge.
                            CurrentCalculationContext.NeighbourTool.AddUserEdgeToData(newedge, sPoint, ePoint);
                            PerformCheckAndSwitchSmallTriangles(null, null, CurrentCalculationContext.NeighbourTool, minGauge, false, AdditionalTrancheckList);
                        }
                    }
                    else
                    {
                        // Temporary mode. If the last run left no container, as after a hull-group
                        // run, NEWTriangleGroup is checked with a fresh neighbour tool. Otherwise
                        // the new edge is added to that container's user edges and its group is
                        // checked.
                        if (LastUsedTriangulationGroup == null || LastUsedTriangulationContainer == null)
                        {
                            PerformCheckAndSwitchSmallTriangles(NEWTriangleGroup, null, null, minGauge);
                        }
                        else
                        {
                            LastUsedTriangulationContainer.UserDefinedEdges.Add(NewUserEdgeWithCuts);
                            PerformCheckAndSwitchSmallTriangles(LastUsedTriangulationGroup, LastUsedTriangulationContainer, null, minGauge);
                        }
                    }
                }
            }

            if(false == doPerformForEdge)
            {
                return;
            }

            // Rebuilds the edge from every per-segment edge except the last vertex of each, then
            // appends the original end. For example, segments [A,V,B] and [B,C] give A, V, B, C.
            if(HasCutPoints)
            {
                // The end vertex is saved before the list is cleared.
                constrainedTriangulationVertex endPoint = newedge.VertexList.Last();

                newedge.VertexList.Clear();
                for(int i = 0; i < AdditionalEdgesOnCut.Count;i++)
                {
                    constrainedTriangulationEdge add = AdditionalEdgesOnCut[i];

                    newedge.VertexList.Add(add.VertexList[0]);
                    for(int j = 1; j < add.VertexList.Count - 1; j++)
                    {
                        newedge.VertexList.Add(add.VertexList[j]);
                    }
                }

                newedge.VertexList.Add(endPoint);
            }
        }

        /// <summary>
        /// Repeatedly takes triangles whose gauge is at or below minimalgauge and switches each
        /// with its neighbour across its longest 2D side, unless that side is a user edge. With
        /// performQualityCheck the switch needs a neighbour gauge above the triangle's own;
        /// otherwise it needs a neighbour gauge above the threshold. Triangles still small
        /// afterwards, and small ones not switched, go to the next pass. The input is checktrilist
        /// if given, else every triangle of the neighbour tool, which is built from checkcont or
        /// checkgroup when nbtool is null.
        /// </summary>
        public static void PerformCheckAndSwitchSmallTriangles(TriangleGroup checkgroup, constrainedTriangulationContainer checkcont, TriangulationNeighbourTool nbtool, double minimalgauge, bool performQualityCheck = false, List<TriangulationNeighbourTool.NeighbourTriangle> checktrilist = null)
        {
            int sCount = 0;

            if (checktrilist != null)
            {
                // The pass limit is maxCount = 50 × (count + 1); for example, 10 triangles allow
                // 550 passes. With neither a list nor a group, maxCount is 0, and the loop stops
                // after the first repeated pass.
                sCount = checktrilist.Count + 1;
            }
            else if (checkgroup != null)
            {
                sCount = checkgroup.Count + 1;
            }
            int checkCounter = 0;
            int maxCount = sCount * 50;
            int changedCount = 0;

            if (nbtool == null)
            {
                nbtool = new TriangulationNeighbourTool();
                if (checkcont == null)
                {
                    nbtool.SetData(checkgroup, false);
                }
                else
                {
                    nbtool.SetData(checkcont, false);
                }
            }

            List<TriangulationNeighbourTool.NeighbourTriangle> triTocheck = new List<TriangulationNeighbourTool.NeighbourTriangle>();

            if (checktrilist != null)
            {
                triTocheck.AddRange(checktrilist);
            }
            else
            {
                triTocheck.AddRange(nbtool.NeighbourTriangleList);
            }

            List<TriangulationNeighbourTool.NeighbourTriangle> newCheck = new List<TriangulationNeighbourTool.NeighbourTriangle>();
            int sCountCheck = triTocheck.Count;
            while (true)
            {
                int cChanged = 0;
                for (int i = 0; i < triTocheck.Count; i++)
                {
                    TriangulationNeighbourTool.NeighbourTriangle checkTri = triTocheck[i];
                    double triGauge = checkTri.GetTriangleGauge3D();

                    if (triGauge <= minimalgauge)
                    {
                        #region SearchLongestEdge
                        TriangulationNeighbourTool.NeighbourTriangle longtri = null;
                        TriangulationNeighbourTool.NeighbourEdge longedge = null;

                        // Sides are numbered 1 to 3; any other index leaves longtri null, and the
                        // triangle is then dropped from further checks.
                        int index = checkTri.GetLongestSideIndex2D();
                        if (index == 1)
                        {
                            longtri = checkTri.NeighbourT1;
                            longedge = checkTri.EdgeT1;
                        }
                        else if (index == 2)
                        {
                            longtri = checkTri.NeighbourT2;
                            longedge = checkTri.EdgeT2;
                        }
                        else if (index == 3)
                        {
                            longtri = checkTri.NeighbourT3;
                            longedge = checkTri.EdgeT3;
                        }
                        #endregion

                        // A triangle with no neighbour across its longest side, such as one on the
                        // border, is dropped without a switch.
                        if (longtri != null)
                        {
                            // A user-edge side is never switched, and such a triangle is not
                            // queued for another pass either.
                            if (longedge.OriginalUserEdge == null)
                            {
                                bool doSwitch = false;
                                double longGauge = longtri.GetTriangleGauge3D();
                                if (performQualityCheck)
                                {
                                    if (longGauge > triGauge)
                                    {
                                        doSwitch = true;
                                    }
                                }
                                else
                                {
                                    if (longGauge > minimalgauge)
                                    {
                                        doSwitch = true;
                                    }
                                }

                                if (doSwitch)
                                {
                                    if (TriangulationNeighbourTool.SwitchTriangles(nbtool, checkTri, longtri, performQualityCheck))
                                    {
                                        cChanged++;
                                    }
                                    // Both triangles are rechecked whether or not the switch
                                    // succeeded, so a small triangle can be queued again.
                                    if (checkTri.GetTriangleGauge3D() <= minimalgauge)
                                    {
                                        newCheck.Add(checkTri);
                                    }
                                    if (longtri.GetTriangleGauge3D() <= minimalgauge)
                                    {
                                        newCheck.Add(longtri);
                                    }
                                }
                                else
                                {
                                    // The triangle is retried next pass, since switches of its
                                    // neighbours may change its shape.
                                    newCheck.Add(checkTri);
                                }
                            }
                            else
                            {
                                changedCount++;
                            }
                        }
                    }
                }

                if (newCheck.Count == 0)
                {
                    break;
                }
                // Stops unless the number of pending triangles strictly drops. For example, 4
                // pending triangles followed by 4 stops the loop, while 4 followed by 3 continues.
                if (newCheck.Count >= sCountCheck)
                {
                    break;
                }
                sCountCheck = newCheck.Count;
                triTocheck.Clear();
                triTocheck.AddRange(newCheck);
                newCheck.Clear();
                checkCounter++;
                if (checkCounter > maxCount)
                {
                    break;
                }
                sCount = cChanged;
            }
        }


        /// <summary>
        /// Adds the edge to CurrentEdgesList and widens its bounding box by an offset of a tenth of
        /// its width; a width of 20, for example, gives an offset of 2. Every triangle overlapping
        /// that box is then rebuilt with the old edges kept as constraints.
        /// </summary>
        public void PerformWithEdgeBoundingBox(constrainedTriangulationEdge newedge)
        {
            CurrentEdgesList.Add(newedge);
            GeoExtents extents = new GeoExtents();
            newedge.SetExtents(extents);
            extents.ExtendByOffset(extents.GetWidth() / 10d);
            PerformWithBoundingBox(extents);
        }

        /// <summary>
        /// Takes every triangle whose bounding box overlaps the extent out of the container groups
        /// and rebuilds them, keeping the old edges as constraints.
        /// </summary>
        public void PerformWithBoundingBox(GeoExtents ext)
        {
            FLAG_AddNeighbourEdges = true;
            OLDTriangleGroup.Clear();
            GetTrianglesByExtentsAndRemoveOriginal(ext, OLDTriangleGroup);
            PerformWithTriangleGroup();
        }

        /// <summary>
        /// Rebuilds the given triangles without keeping their old edges, optionally leaving one
        /// vertex out of the point set. The old triangles are then marked unused and purged from
        /// the container group.
        /// </summary>
        public void PerformWithTriangleList(List<Triangle> trianglelist, constrainedTriangulationVertex ignorevertex = null)
        {
            FLAG_AddNeighbourEdges = false;
            if (null != ignorevertex)
            {
                IGNORETrianglePointlist.Add(ignorevertex);
            }
            OLDTriangleGroup.Clear();
            foreach (Triangle tri in trianglelist)
            {
                OLDTriangleGroup.AddTriangle(tri);
            }
            PerformWithTriangleGroup();

            foreach (Triangle tri in trianglelist)
            {
                tri.IsCurrentlyUsedTriangle = false;
            }
            CurrentContainerTriangleGroup.RemoveUnusedTriangles();
        }

        /// <summary>
        /// Same rebuild for neighbour triangles. Outside temporary mode, which is whatever
        /// PerformWithEdge last set, the swap of old for new triangles is committed through the
        /// context, which must then be non-null. In temporary mode the unused triangles are only
        /// purged from the container group.
        /// </summary>
        public void PerformWithTriangleList(List<TriangulationNeighbourTool.NeighbourTriangle> trianglelist, constrainedTriangulationVertex ignorevertex = null)
        {
            FLAG_AddNeighbourEdges = false;
            if ( null != ignorevertex)
            {
                IGNORETrianglePointlist.Add(ignorevertex);
            }
            OLDTriangleGroup.Clear();
            foreach (TriangulationNeighbourTool.NeighbourTriangle tri in trianglelist)
            {
                OLDTriangleGroup.AddTriangle(tri.Original);
            }
            PerformWithTriangleGroup();

            foreach (TriangulationNeighbourTool.NeighbourTriangle tri in trianglelist)
            {
                tri.IsCurrentlyUsedTriangle = false;
            }
            if (!FLAG_PerformInTemporaryMode)
            {
                CurrentCalculationContext.IF_CallContextPerformChange_TRIANGLES(trianglelist, NEWTriangleGroup.Triangles);
            }
            else
            {
                CurrentContainerTriangleGroup.RemoveUnusedTriangles();
            }
        }

        /// <summary>
        /// The selection uses the polyline's bounding box, not its outline, so every triangle
        /// overlapping the box is rebuilt without its old edges as constraints.
        /// </summary>
        public void PerformWithPolyline(GeoObjectPolyline polygon)
        {
            GeoExtents extents = new GeoExtents();
            polygon.SetExtents(extents);
            FLAG_AddNeighbourEdges = false;
            OLDTriangleGroup.Clear();
            GetTrianglesByExtentsAndRemoveOriginal(extents, OLDTriangleGroup);
            PerformWithTriangleGroup();
        }
        /// <summary>
        /// Like PerformWithPolyline, but container points inside the box are added as well, and
        /// hull-group results are not filtered by their hulls. SearchExtents and both flags stay
        /// set for later calls.
        /// </summary>
        public void PerformWithPolylineAndEdges(GeoObjectPolyline polygon)
        {
            SearchExtents = new GeoExtents();
            polygon.SetExtents(SearchExtents);
            FLAG_AddNeighbourEdges = false;
            FLAG_AddOriginalPoints = true;
            FLAG_CheckOnlyLargestHull = true;
            OLDTriangleGroup.Clear();
            GetTrianglesByExtentsAndRemoveOriginal(SearchExtents, OLDTriangleGroup);
            PerformWithTriangleGroup();
        }

        /// <summary>
        /// Core of every entry path. It builds the point set, computes the hulls of
        /// OLDTriangleGroup, and triangulates either the single hull directly or each hull group
        /// that constrainedTriangulationHullTool forms. The hull-group path is also taken when no
        /// hull was found.
        /// </summary>
        private void PerformWithTriangleGroup()
        {
            GetPointlistFromTriangles();

            OLDTriangleNBTool = new TriangulationNeighbourTool();
            OLDTriangleNBTool.SetData(OLDTriangleGroup, true);
            OLDTriangleNBTool.CalculateHulls(false);

            if (OLDTriangleNBTool.OwnHullData.ListOfHulls.Count == 1)
            {
                foreach (TriangulationNeighbourTool.HullData hs in OLDTriangleNBTool.OwnHullData.ListOfHulls)
                {
                    PerformTriangulationByHull(hs);
                }
            }
            else
            {
                constrainedTriangulationHullTool hsnew = new constrainedTriangulationHullTool();
                hsnew.SetData(OLDTriangleNBTool, OLDTriangleGroup);
                hsnew.PerformCreateCalculationDataComplete();

                foreach (constrainedTriangulationHullTool.hullGroupEntry nHull in hsnew.hullGroupList)
                {
                    PerformTriangulationByHullGroup(nHull);
                }
            }
        }

        private void PerformCheckComplete()
        {
            DialogResult dRes1 = MessageBox.Show("Check Complete List");
            int oldCount = CurrentContainer.PointList.Count;
            CurrentContainer.PointList.RemoveMultiplePoints2d();
            int newCount = CurrentContainer.PointList.Count;
            DialogResult dRes2 = MessageBox.Show("RemoveMutiple (vor/nach): " + oldCount.ToString() + "/" + newCount.ToString());
            int nCnt = 0;

            foreach (Edge constraint in ListOfConstraints)
            {
                if (CurrentContainer.PointList.Contains(constraint.StartPoint) == true)
                {
                    if (CurrentContainer.PointList.Contains(constraint.EndPoint) == true)
                    {
                        continue;
                    }
                }
                nCnt++;
            }

            DialogResult dRes3 = MessageBox.Show("Check Combined List für Constraint-Vertex. noch vorhanden: " + nCnt.ToString());
            DialogResult dRes4 = MessageBox.Show("Debug Check");

        }

        /// <summary>
        /// Triangulates the points of OLDTrianglePointlist with these constraints: the old edges
        /// when FLAG_AddNeighbourEdges is set, the hull segments, and the user edges unless in
        /// remove mode. On success the result goes into a fresh container, triangles cut off by the
        /// hull are removed, and whatever remains is added to NEWTriangleGroup.
        /// </summary>
        private void PerformTriangulationByHull(TriangulationNeighbourTool.HullData hull)
        {
            LastUsedTriangulationContainer = null;
            LastUsedTriangulationGroup = null;

            PointSet pointList = new PointSet();
            List<Edge> edgeList = new List<Edge>();

            // Runs before the points are copied, because it can append new vertices to
            // OLDTrianglePointlist.
            CreateNewEdgesFromPolylines(null);

            foreach (constrainedTriangulationVertex aPoint in OLDTrianglePointlist)
            {
                pointList.Add(aPoint);
            }


            if (FLAG_AddNeighbourEdges)
            {
                foreach (TriangulationNeighbourTool.NeighbourEdge nbEdge in OLDTriangleNBTool.ListOfNeighbourEdges)
                {
                    edgeList.Add(nbEdge);
                }
            }

            #region Process Hull
            {
                for (int i = 1; i < hull.HullPoints.Count; i++)
                {
                    Edge add = new Edge(hull.HullPoints[i - 1], hull.HullPoints[i], true);
                    edgeList.Add(add);
                }

                if (!FLAG_RemoveEdgeAfterSelect)
                {
                    foreach (constrainedTriangulationEdge cEdge in CurrentEdgesList)
                    {
                        for (int i = 1; i < cEdge.VertexList.Count; i++)
                        {
                            Edge add = new Edge(cEdge.VertexList[i - 1], cEdge.VertexList[i]);
                            edgeList.Add(add);
                        }
                    }
                }
            }
            #endregion
            // These library globals are set before triangulating and stay set after this method
            // returns.
            Global.AbsoluteEpsilon = 1e-12;
            Global.RelativeEpsilon = 1e-12;
            Global.MaxRandom = 1;

            // With fewer than three points nothing is triangulated, NEWTriangleGroup stays empty,
            // and the error flag is left unchanged.
            if (pointList.Count > 2)
            {
                ConstraintDelaunayTriangulation2d aVoronoi = null;
                HasTriangulationError = false;
                try
                {
                    aVoronoi = new ConstraintDelaunayTriangulation2d();
                    aVoronoi.TriangulationPoints = pointList;
                    aVoronoi.Constraints = edgeList;
                    Global.AbsoluteEpsilon = 1e-12;
                    Global.RelativeEpsilon = 1e-12;
                    Global.MaxRandom = 1;
                    aVoronoi.Triangulate(true);
                }
                catch (Exception exc)
                {
                    // A triangulator exception is shown, and the error flag makes this run add no
                    // triangles.
                    MessageInterface.Instance.ShowMessageBox("Fehler bei Voronoi:  " + exc.Message, "Debug-Modus");
                    HasTriangulationError = true;
                }

                if (HasTriangulationError != true)
                {
                    LastUsedTriangulationContainer = new constrainedTriangulationContainer();
                    LastUsedTriangulationGroup = LastUsedTriangulationContainer.GetStandardSolidgroup();

                    List<Triangle> triList = aVoronoi.GetTriangles();
                    // The dictionary keeps each vertex from being added twice to the new
                    // container's point list.
                    Dictionary<Point, Point> triDict = new Dictionary<Point, Point>();

                    foreach (Triangle t in triList)
                    {
                        if (triDict.ContainsKey(t.Vertex1) == false)
                        {
                            int index = LastUsedTriangulationContainer.PointList.Add(t.Vertex1);
                            triDict.Add(t.Vertex1, t.Vertex1);
                        }

                        if (triDict.ContainsKey(t.Vertex2) == false)
                        {
                            int index = LastUsedTriangulationContainer.PointList.Add(t.Vertex2);
                            triDict.Add(t.Vertex2, t.Vertex2);
                        }

                        if (triDict.ContainsKey(t.Vertex3) == false)
                        {
                            int index = LastUsedTriangulationContainer.PointList.Add(t.Vertex3);
                            triDict.Add(t.Vertex3, t.Vertex3);
                        }

                        LastUsedTriangulationGroup.AddTriangle(t);
                    }

                    // The hull segments become user edges of the new container, which
                    // PerformLocalTriangleRemoval uses as boundaries. The cast requires every hull
                    // point to be a constrainedTriangulationVertex.
                    for (int i = 1; i < hull.HullPoints.Count; i++)
                    {
                        constrainedTriangulationEdge add = new constrainedTriangulationEdge();
                        add.VertexList.Add((constrainedTriangulationVertex)hull.HullPoints[i - 1]);
                        add.VertexList.Add((constrainedTriangulationVertex)hull.HullPoints[i]);

                        LastUsedTriangulationContainer.UserDefinedEdges.Add(add);

                    }
                    PerformLocalTriangleRemoval(LastUsedTriangulationContainer, LastUsedTriangulationGroup);

                    if (HasHullEdges)
                    {
                        PerformTriangleOnHullRemoval(LastUsedTriangulationGroup);
                    }

                    // New triangles always go into NEWTriangleGroup, and into the container group
                    // as well outside temporary mode.
                    if (LastUsedTriangulationGroup.Count > 0)
                    {
                        NEWTriangleGroup.AddTriangles(LastUsedTriangulationGroup.Triangles);

                        if (!FLAG_PerformInTemporaryMode)
                        {
                            CurrentContainerTriangleGroup.AddTriangles(LastUsedTriangulationGroup.Triangles);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Builds a neighbour tool over the container and clears all triangle and edge flags. Every
        /// edge that carries a user edge becomes a flagged barrier, and the triangle to its left
        /// becomes a seed. A flood fill from each seed flags every triangle it reaches without
        /// crossing a barrier. The neighbour tool then removes triangles according to their flag,
        /// and the group purges unused triangles.
        /// </summary>
        public static void PerformLocalTriangleRemoval(constrainedTriangulationContainer tricont, TriangleGroup checkgroup)
        {
            TriangulationNeighbourTool nb = new TriangulationNeighbourTool();
            nb.SetData(tricont, false);
            nb.ResetAdditionalTriangleFlag(false);
            nb.InitNeighbourEdgeAdditionalFlag(false);

            List<TriangulationNeighbourTool.NeighbourTriangle> triCheckList = new List<TriangulationNeighbourTool.NeighbourTriangle>();
            foreach (TriangulationNeighbourTool.NeighbourEdge nbEdge in nb.ListOfNeighbourEdges)
            {
                TriangulationNeighbourTool.NeighbourTriangle leftTri = GetLeftTriangle(nbEdge);

                if (leftTri != null)
                {
                    triCheckList.Add(leftTri);
                    nbEdge.AdditionalFlag = true;
                }
            }

            foreach (TriangulationNeighbourTool.NeighbourTriangle tri in triCheckList)
            {
                SearchModeVertexOnTriangleAddInsideTrianglesIterative(tri);
            }

            nb.RemoveTriangleByAdditionalFlag(false);
            checkgroup.RemoveUnusedTriangles();
        }

        /// <summary>
        /// Returns null for an edge without a user edge. For example, with the user edge's last
        /// vertex at (10,0) and an edge from (0,0) to (5,0), dStart is 10 and dEnd is 5, so the
        /// left neighbour is returned.
        /// </summary>
        public static TriangulationNeighbourTool.NeighbourTriangle GetLeftTriangle(TriangulationNeighbourTool.NeighbourEdge nbedge)
        {
            TriangulationNeighbourTool.NeighbourTriangle rVal = null;

            if (nbedge.OriginalUserEdge != null)
            {
                constrainedTriangulationEdge cEdge = (constrainedTriangulationEdge)nbedge.OriginalUserEdge;
                // The edge runs with the user edge when its end point is nearer the user edge's last
                // vertex than its start point is. Otherwise the edge runs against the user edge, so
                // the right triangle is the left one of the user edge.
                double dStart = GeoTool.Get().PointDistance(nbedge.StartPoint, cEdge.GetLastVertex());
                double dEnd = GeoTool.Get().PointDistance(nbedge.EndPoint, cEdge.GetLastVertex());
                if (dEnd < dStart)
                {
                    rVal = nbedge.GetLeftNeighbour();
                }
                else
                {
                    rVal = nbedge.GetRightNeighbour();
                }
            }

            return rVal;
        }

        /// <summary>
        /// A flood fill with an explicit stack instead of recursion, so large regions cannot
        /// exhaust the call stack. A triangle is flagged when popped, and already flagged triangles
        /// are skipped, so each one is expanded once. Neighbours are pushed only across unflagged
        /// edges, and neither a null neighbour nor a null edge is followed.
        /// </summary>
        private static void SearchModeVertexOnTriangleAddInsideTrianglesIterative(TriangulationNeighbourTool.NeighbourTriangle starttri)
        {
            Stack<TriangulationNeighbourTool.NeighbourTriangle> iterationStack = new Stack<TriangulationNeighbourTool.NeighbourTriangle>();
            iterationStack.Push(starttri);

            while (iterationStack.Count > 0)
            {
                TriangulationNeighbourTool.NeighbourTriangle curTri = iterationStack.Pop();

                if (curTri.AdditionalFlag == false)
                {
                    curTri.AdditionalFlag = true;

                    for (int i = 1; i <= 3; i++)
                    {
                        TriangulationNeighbourTool.NeighbourTriangle nbTriangle = curTri.GetNeighbourByIndex(i);
                        TriangulationNeighbourTool.NeighbourEdge nbEdge = curTri.GetNeighbourEdgeByIndex(i);

                        if (nbTriangle != null)
                        {
                            if (nbEdge != null)
                            {
                                if (nbEdge.AdditionalFlag == false)
                                {
                                    if (nbTriangle.AdditionalFlag == false)
                                    {
                                        iterationStack.Push(nbTriangle);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the hull tool over CurrentContainer together with the given group.
        /// </summary>
        public void PerformTriangleOnHullRemoval(TriangleGroup trigroup)
        {
            constrainedTriangulationHullTool hs1 = new constrainedTriangulationHullTool();
            hs1.SetData(CurrentContainer, trigroup);
            hs1.PerformComplete();
        }

        /// <summary>
        /// Works like PerformTriangulationByHull, but its constraints are the segments of every
        /// hull in the group, and CurrentPointList is added to the points. The result goes into a
        /// plain group, which is filtered by the group's hulls unless FLAG_CheckOnlyLargestHull is
        /// set. LastUsedTriangulationContainer stays null, so temporary mode in
        /// PerformWithEdgeSelection falls back to checking NEWTriangleGroup.
        /// </summary>
        private void PerformTriangulationByHullGroup(hullGroupEntry hullgroup)
        {
            LastUsedTriangulationContainer = null;
            LastUsedTriangulationGroup = null;

            PointSet pointList = new PointSet();
            List<Edge> edgeList = new List<Edge>();

            // Only polyline segments whose midpoints lie inside this group's outer hull become
            // edges.
            CreateNewEdgesFromPolylines(hullgroup);

            foreach (constrainedTriangulationVertex aPoint in OLDTrianglePointlist)
            {
                pointList.Add(aPoint);
            }

            if (FLAG_AddNeighbourEdges)
            {
                foreach (TriangulationNeighbourTool.NeighbourEdge nbEdge in OLDTriangleNBTool.ListOfNeighbourEdges)
                {
                    edgeList.Add(nbEdge);
                }
            }
            foreach (hullEntry he in hullgroup.hullEntryList)
            {
                for (int i = 1; i < he.OriginalHullData.HullPoints.Count; i++)
                {
                    Edge add =
                        new Edge(he.OriginalHullData.HullPoints[i - 1], he.OriginalHullData.HullPoints[i]);
                    edgeList.Add(add);
                }
            }

            #region Process Edges

            // These points are added after the old triangle vertices.
            foreach (constrainedTriangulationVertex aPoint in CurrentPointList)
            {
                int index = pointList.Add(aPoint);
            }
            if (!FLAG_RemoveEdgeAfterSelect)
            {
                foreach (constrainedTriangulationEdge cEdge in CurrentEdgesList)
                {
                    for (int i = 1; i < cEdge.VertexList.Count; i++)
                    {
                        Edge add =
                            new Edge(cEdge.VertexList[i - 1], cEdge.VertexList[i]);
                        edgeList.Add(add);
                    }
                }
            }
            #endregion
            Global.AbsoluteEpsilon = 1e-12;
            Global.RelativeEpsilon = 1e-12;
            Global.MaxRandom = 1;
            if (pointList.Count > 2)
            {
                ConstraintDelaunayTriangulation2d aVoronoi = null;
                HasTriangulationError = false;
                try
                {
                    aVoronoi = new ConstraintDelaunayTriangulation2d();
                    aVoronoi.TriangulationPoints = pointList;
                    aVoronoi.Constraints = edgeList;
                    Global.AbsoluteEpsilon = 1e-12;
                    Global.RelativeEpsilon = 1e-12;
                    Global.MaxRandom = 1;
                    aVoronoi.Triangulate(true);
                }
                catch (Exception exc)
                {
                    MessageInterface.Instance.ShowMessageBox("Fehler bei Voronoi:  " + exc.Message, "Debug-Modus");
                    HasTriangulationError = true;
                }

                if (HasTriangulationError != true)
                {
                    TriangleGroup oGr2 = new TriangleGroup();
                    oGr2.AddTriangles(aVoronoi.GetTriangles());

                    if (!FLAG_CheckOnlyLargestHull)
                    {
                        constrainedTriangulationHullTool.PerformWithGroupAndHull(oGr2, hullgroup);
                    }
                    if (oGr2.Count > 0)
                    {
                        if (!FLAG_PerformInTemporaryMode)
                        {
                            CurrentContainerTriangleGroup.AddTriangles(oGr2.Triangles);
                        }
                        NEWTriangleGroup.AddTriangles(oGr2.Triangles);
                    }
                }
            }
        }

        /// <summary>
        /// Moves every triangle whose bounding box overlaps the extent from the container groups
        /// into trigroup. Iterating backwards keeps RemoveTriangleAt from shifting indices that
        /// have not been visited yet. The test is a box overlap only, so a triangle can be taken
        /// even when it lies outside the extent itself.
        /// </summary>
        private void GetTrianglesByExtentsAndRemoveOriginal(GeoExtents searchextents, TriangleGroup trigroup)
        {
            foreach (TriangleGroup group in CurrentContainer.Groups.Groups)
            {
                for (int i = group.Count - 1; i >= 0; i--)
                {
                    Triangle tri = group.GetTriangleAt(i);

                    if (CheckTriangleInExtents(tri, searchextents))
                    {
                        trigroup.AddTriangle(tri);
                        group.RemoveTriangleAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// A linear membership test through List.Contains, repeated for each vertex of each old
        /// triangle.
        /// </summary>
        public bool IsVertexIgnored(constrainedTriangulationVertex vertex)
        {
            if (IGNORETrianglePointlist.Contains(vertex) == true)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Rebuilds OLDTrianglePointlist in first-seen order. It holds the non-ignored vertices of
        /// the old triangles, optionally the container points inside SearchExtents, and optionally
        /// the vertices of the current user edges. One dictionary keeps every point to a single
        /// entry across all three sources. The casts require every triangle vertex to be a
        /// constrainedTriangulationVertex.
        /// </summary>
        private void GetPointlistFromTriangles()
        {

            Dictionary<Point, Point> oDict = new Dictionary<Point, Point>();
            OLDTrianglePointlist.Clear();


            foreach (Triangle aTri in OLDTriangleGroup.Triangles)
            {
                if (!IsVertexIgnored((constrainedTriangulationVertex)aTri.Vertex1))
                {
                    if (oDict.ContainsKey(aTri.Vertex1) == false)
                    {
                        oDict.Add(aTri.Vertex1, aTri.Vertex1);
                        OLDTrianglePointlist.Add((constrainedTriangulationVertex)aTri.Vertex1);
                    }
                }

                if (!IsVertexIgnored((constrainedTriangulationVertex)aTri.Vertex2))
                {
                    if (oDict.ContainsKey(aTri.Vertex2) == false)
                    {
                        oDict.Add(aTri.Vertex2, aTri.Vertex2);
                        OLDTrianglePointlist.Add((constrainedTriangulationVertex)aTri.Vertex2);
                    }
                }

                if (!IsVertexIgnored((constrainedTriangulationVertex)aTri.Vertex3))
                {
                    if (oDict.ContainsKey(aTri.Vertex3) == false)
                    {
                        oDict.Add(aTri.Vertex3, aTri.Vertex3);
                        OLDTrianglePointlist.Add((constrainedTriangulationVertex)aTri.Vertex3);
                    }
                }

            }
            // Only PerformWithPolylineAndEdges sets SearchExtents, so on the other paths this step
            // adds nothing.
            if (FLAG_AddOriginalPoints && CurrentContainer != null & SearchExtents != null)
            {
                foreach (Point aPoint in CurrentContainer.PointList)
                {
                    if (SearchExtents.CheckInside(aPoint))
                    {
                        if (oDict.ContainsKey(aPoint) == false)
                        {
                            oDict.Add(aPoint, aPoint);
                            OLDTrianglePointlist.Add((constrainedTriangulationVertex)aPoint);
                        }
                    }
                }
            }
            // Adds edge vertices that are not yet part of the old triangles, so the new edge's end
            // points can enter the triangulation.
            if (FLAG_PerformEdgePointCheck)
            {
                foreach (constrainedTriangulationEdge uEdge in CurrentEdgesList)
                {
                    foreach (constrainedTriangulationVertex uPoint in uEdge.VertexList)
                    {
                        if (oDict.ContainsKey(uPoint) == false)
                        {
                            oDict.Add(uPoint, uPoint);
                            OLDTrianglePointlist.Add(uPoint);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the triangle's bounding box in the shared static box and tests it for overlap
        /// with the search extent.
        /// </summary>
        private bool CheckTriangleInExtents(Triangle tri, GeoExtents searchextents)
        {
            TriangleExtents.Init();
            bool b1 = TriangleExtents.ExtendByPoint(tri.Vertex1);
            bool b2 = TriangleExtents.ExtendByPoint(tri.Vertex2);
            bool b3 = TriangleExtents.ExtendByPoint(tri.Vertex3);

            if (TriangleExtents.CheckOverlapping(searchextents))
            {
                return true;
            }
            return false;
        }

        private void DebugDisplayTriangles()
        {
            DebugDisplayTriangles(OLDTriangleGroup.Triangles, "Debug OLD-Triangle");
        }

        private void DebugDisplayTriangles(IReadOnlyCollection<Triangle> trilist, string message)
        {
        }

    }
}
