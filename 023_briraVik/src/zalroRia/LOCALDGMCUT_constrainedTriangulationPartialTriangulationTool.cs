/*
 * Re-triangulates a selected patch of an existing constrained triangulation, optionally forcing
 * polyline segments in as constraint edges. Callers set the container with SetTriangulationData or
 * SetTriangulationAndCalculationData, fill NewEdgesList or CurrentPointList as needed, then call
 * PerformWithTriangleList. That method copies the selected triangles into OLDTriangleGroup,
 * collects their distinct vertices and splits the patch into hull groups. It runs one constrained
 * Delaunay triangulation per group and gathers the results in NEWTriangleGroup. Only if no group
 * failed are the new triangles merged into the container's standard solid group and the old ones
 * flagged unused and removed.
 */
using GeometrieManager;
using solsaBex;
using zalroRia;
using ixderen;
using static briraVik.bridaVik.FunctionHorizonCut.FunctionToolHorizonCut.LocalTriangulationNeighbourTool;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using valtenia.ComputationalGeometry;
using bridaVik;
using bridaVik.DataStructures;

namespace zalroRia
{
    /// <summary>
    /// Class to recalculate a local part of an existing triangulation.
    /// The selected triangles are triangulated again, polylines are added as constraint edges.
    /// </summary>
    public class LOCALDGMCUT_constrainedTriangulationPartialTriangulationTool : TriangulationToolBase
    {
        /// <summary>
        /// Static scratch extents shared by all instances, reset with Init on each
        /// CheckTriangleInExtents call.
        /// </summary>
        private static GeoExtents TriangleExtents = new GeoExtents();

        /// <summary>
        /// edges used as constraints in the new triangulation
        /// </summary>
        public List<constrainedTriangulationEdge> CurrentEdgesList = new List<constrainedTriangulationEdge>();

        /// <summary>
        /// additional points for the new triangulation
        /// </summary>
        public List<constrainedTriangulationVertex> CurrentPointList = new List<constrainedTriangulationVertex>();

        /// <summary>
        /// container for the calculated triangles
        /// </summary>
        private constrainedTriangulationContainer CurrentContainer;
        /// <summary>
        /// The container's standard solid group. New triangles are added to it and unused ones are
        /// removed from it.
        /// </summary>
        private TriangleGroup CurrentContainerTriangleGroup;
        /// <summary>
        /// list of polylines for creating new edges
        /// </summary>
        public List<GeoObjectPolyline3D> NewEdgesList = new List<GeoObjectPolyline3D>();

        /// <summary>
        /// triangle group with the triangles to be triangulated again
        /// </summary>
        public TriangleGroup OLDTriangleGroup = new TriangleGroup();

        /// <summary>
        /// the calculation context
        /// </summary>
        public TriangulationCalculationContext CurrentCalculationContext;
        /// <summary>
        /// trinagle group with the new calcualted triangles
        /// </summary>
        public TriangleGroup NEWTriangleGroup = new TriangleGroup();

        /// <summary>
        /// Neighbour and hull data of the old patch, replaced on every run.
        /// </summary>
        private TriangulationNeighbourTool OLDTriangleNBTool = new TriangulationNeighbourTool();

        /// <summary>
        /// Distinct vertices of the old patch plus vertices created for polyline edges. Every hull
        /// group's point set is built from this list.
        /// </summary>
        private List<constrainedTriangulationVertex> OLDTrianglePointlist = new List<constrainedTriangulationVertex>();

        /// <summary>
        /// points to be ignored in the new triangulation
        /// </summary>
        private List<constrainedTriangulationVertex> IGNORETrianglePointlist = new List<constrainedTriangulationVertex>();

        /// <summary>
        /// Reset before each run and set when any hull group of that run cannot be triangulated.
        /// </summary>
        public bool HasTriangulationError = false;

        /// <summary>
        /// When set, the vertices of edges in CurrentEdgesList also join the point list. Nothing in
        /// this class assigns it, so it keeps its default of false.
        /// </summary>
        private bool FLAG_PerformEdgePointCheck;

        private bool FLAG_RemoveEdgeAfterSelect;

        public LOCALDGMCUT_constrainedTriangulationPartialTriangulationTool()
        {
        }

        /// <summary>
        /// A polyline segment becomes an edge only when its midpoint lies inside the group's outer
        /// hull, e.g. the segment (0,0)-(4,2) is tested at (2,1). A segment whose midpoint cannot
        /// be computed is dropped.
        /// </summary>
        public void CreateNewEdgesFromPolylines(constrainedTriangulationHullTool.hullGroupEntry hullgroup)
        {
            GeoPoint3D midpoint = new GeoPoint3D();
            foreach (GeoObjectPolyline3D polyline in NewEdgesList)
            {
                // A polyline of n points yields at most n-1 edges. With fewer than two points it
                // yields none.
                for (int i = 1; i < polyline.PL.Count; i++)
                {
                    GeoPoint3D point_A = polyline.PL[i - 1];
                    GeoPoint3D point_B = polyline.PL[i];
                    bool accept = false;
                    if (GeoTool.Get().CalculateMidPoint(point_A, point_B, ref midpoint))
                    {
                        if (hullgroup.CheckInsideOuterHull(midpoint))
                        {
                            accept = true;
                        }
                    }

                    if (accept)
                    {
                        // Both endpoints go through GetOrCreateVertex, so shared polyline points
                        // and existing patch vertices map to a single vertex.
                        constrainedTriangulationVertex vertex_A = GetOrCreateVertex(point_A);
                        constrainedTriangulationVertex vertex_B = GetOrCreateVertex(point_B);
                        constrainedTriangulationEdge edge = new constrainedTriangulationEdge();
                        edge.VertexList.Add(vertex_A);
                        edge.VertexList.Add(vertex_B);
                        CurrentEdgesList.Add(edge);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the nearest vertex in OLDTrianglePointlist closer than 0.001, or creates one.
        /// maxdistance shrinks as matches are found, so of candidates at 0.0008 and 0.0003 the
        /// latter wins. A vertex exactly 0.001 away does not match.
        /// </summary>
        public constrainedTriangulationVertex GetOrCreateVertex(InterfacePointBase point)
        {
            constrainedTriangulationVertex result = null;
            double maxdistance = 0.001;
            foreach (constrainedTriangulationVertex vertex in OLDTrianglePointlist)
            {
                double distance = GeoTool.Get().PointDistance(point, vertex);
                if (distance < maxdistance)
                {
                    maxdistance = distance;
                    result = vertex;
                }
            }

            if (null == result)
            {
                // The vertex is created by the container, so CurrentContainer must be set through
                // one of the setters first.
                result = (constrainedTriangulationVertex)CurrentContainer.CreateTriangulationPointInstance();
                result.SetCoord(point);
                // Adding the vertex here lets later segments reuse it and puts it into the point
                // set. It is also registered in the container's point list.
                OLDTrianglePointlist.Add(result);
                int added = CurrentContainer.PointList.Add(result);
            }
            return result;
        }

        public bool HasError()
        {
            return HasTriangulationError;
        }

        /// <summary>
        /// Uses the container's own calculation context. One of the two setters must run before
        /// PerformWithTriangleList, because vertex creation and merging use CurrentContainer.
        /// </summary>
        public void SetTriangulationData(constrainedTriangulationContainer cont)
        {
            CurrentContainer = cont;
            CurrentCalculationContext = cont.InternalCalculationData;
            CurrentContainerTriangleGroup = CurrentContainer.GetStandardSolidgroup();


        }

        /// <summary>
        /// Same as SetTriangulationData, but with a calculation context passed in separately.
        /// </summary>
        public void SetTriangulationAndCalculationData(constrainedTriangulationContainer cont, TriangulationCalculationContext calc)
        {
            CurrentContainer = cont;
            CurrentCalculationContext = calc;
            CurrentContainerTriangleGroup = CurrentContainer.GetStandardSolidgroup();
        }

        public void PerformWithTriangleList(List<LocalNeighbourTriangle> trianglelist, constrainedTriangulationVertex ignorevertex = null)
        {
            // Ignored vertices collect in a list that nothing here clears, so vertices from
            // earlier calls stay excluded.
            if (null != ignorevertex)
            {
                IGNORETrianglePointlist.Add(ignorevertex);
            }

            // Both groups and the error flag are reset, so nothing from a previous run carries
            // over.
            OLDTriangleGroup.Clear();
            NEWTriangleGroup.Clear();
            HasTriangulationError = false;
            foreach (TriangulationNeighbourTool.NeighbourTriangle tri in trianglelist)
            {
                OLDTriangleGroup.AddTriangle(tri.Original);
            }

            PerformWithTriangleGroup();

            // On failure the method returns before merging, so the container keeps its old
            // triangles. Vertices already created by GetOrCreateVertex stay in its point list.
            if (HasTriangulationError)
            {
                return;
            }
            // The new triangles are added first. The old ones are then flagged unused, so
            // RemoveUnusedTriangles drops only them.
            CurrentContainerTriangleGroup.AddTriangles(NEWTriangleGroup.Triangles);

            foreach (TriangulationNeighbourTool.NeighbourTriangle tri in trianglelist)
            {
                tri.Original.IsCurrentlyUsedTriangle = false;
            }

            
            CurrentContainerTriangleGroup.RemoveUnusedTriangles();
        }

        /// <summary>
        /// Order matters: the vertex list first, then the hulls of the old patch, then one
        /// triangulation per hull group.
        /// </summary>
        private void PerformWithTriangleGroup()
        {
            GetPointlistFromTriangles();

            OLDTriangleNBTool = new TriangulationNeighbourTool();
            OLDTriangleNBTool.SetData(OLDTriangleGroup, true);
            OLDTriangleNBTool.CalculateHulls(false);

            constrainedTriangulationHullTool hulltool = new constrainedTriangulationHullTool();
            hulltool.SetData(OLDTriangleNBTool, OLDTriangleGroup);
            hulltool.PerformCreateCalculationDataComplete();

            // Each hull group is triangulated on its own, and all results gather in
            // NEWTriangleGroup.
            foreach (constrainedTriangulationHullTool.hullGroupEntry hullgroup in hulltool.hullGroupList)
            {
                PerformTriangulationByHullGroup(hullgroup);
            }
        }

        /// <summary>
        /// Runs the hull tool's complete pass on the container for the given group.
        /// PerformWithTriangleList does not call it.
        /// </summary>
        public void PerformTriangleOnHullRemoval(TriangleGroup trigroup)
        {
            constrainedTriangulationHullTool tri_hullTool = new constrainedTriangulationHullTool();
            tri_hullTool.SetData(CurrentContainer, trigroup);
            tri_hullTool.PerformComplete();
        }

        private void PerformTriangulationByHullGroup(constrainedTriangulationHullTool.hullGroupEntry hullgroup)
        {
            // Cleared per group, so polyline edges of one group never constrain another.
            CurrentEdgesList.Clear();
            PointSet pointSet = new PointSet();
            List<Edge> constraintList = new List<Edge>();

            // Must run before the point set is filled, because it can add new vertices to
            // OLDTrianglePointlist.
            CreateNewEdgesFromPolylines(hullgroup);

            // Every vertex of the whole old patch enters each group's point set, not only the
            // vertices of this group.
            foreach (constrainedTriangulationVertex point in OLDTrianglePointlist)
            {
                int added = pointSet.Add(point);
            }
            //add the hull edges as constraints
            foreach (constrainedTriangulationHullTool.hullEntry hull in hullgroup.hullEntryList)
            {
                // Consecutive hull points become constraint edges, which keeps the boundary of the
                // old patch fixed. A hull of n points gives n-1 edges.
                for (int i = 1; i < hull.OriginalHullData.HullPoints.Count; i++)
                {
                    Edge edge = new Edge(hull.OriginalHullData.HullPoints[i - 1], hull.OriginalHullData.HullPoints[i]);
                    constraintList.Add(edge);
                }
            }

            // Extra points from CurrentPointList go into every group. This class never clears that
            // list.
            foreach (constrainedTriangulationVertex point in CurrentPointList)
            {
                int added = pointSet.Add(point);
            }


            // Polyline edges become constraints while FLAG_RemoveEdgeAfterSelect is false, which
            // is its default.
            if (!FLAG_RemoveEdgeAfterSelect)
            {
                foreach (constrainedTriangulationEdge edge in CurrentEdgesList)
                {
                    for (int i = 1; i < edge.VertexList.Count; i++)
                    {
                        Edge constraint = new Edge(edge.VertexList[i - 1], edge.VertexList[i]);
                        constraintList.Add(constraint);
                    }
                }
            }
            // Tolerances on the static Global class are set to 1e-12 and MaxRandom to 1.0 before
            // the triangulation is built.
            Global.AbsoluteEpsilon = 0.000000000001;
            Global.RelativeEpsilon = 0.000000000001;
            Global.MaxRandom = 1.0;

            // Fewer than three points cannot form a triangle, so the group is flagged as an error.
            if (pointSet.Count > 2)
            {
                ConstraintDelaunayTriangulation2d cdt = null;
                try
                {
                    cdt = new ConstraintDelaunayTriangulation2d();
                    cdt.TriangulationPoints = pointSet;
                    cdt.Constraints = constraintList;
                    Global.AbsoluteEpsilon = 0.000000000001;
                    Global.RelativeEpsilon = 0.000000000001;
                    Global.MaxRandom = 1.0;
                   
                    cdt.Triangulate(true);
                }
                catch (Exception ex)
                {
                    // Each failing group shows its own message box. The flag then stays set for
                    // the rest of the run, so later groups' results are not collected.
                    MessageBox.Show("Error occured in performing Triangulation:\n" + ex.Message);
                    HasTriangulationError = true;
                }




                if (!HasTriangulationError)
                {
                    TriangleGroup tri_group = new TriangleGroup();
                    tri_group.AddTriangles(cdt.GetTriangles());

                    // The fresh triangles go through PerformWithGroupAndHull together with the
                    // hull group, and only a non-empty result is kept.
                    constrainedTriangulationHullTool.PerformWithGroupAndHull(tri_group, hullgroup);

                    if (tri_group.Count > 0)
                    {
                        // New triangles are collected here; the caller adds them to the main solid
                        // group and removes the old ones through RemoveUnusedTriangles.
                        NEWTriangleGroup.AddTriangles(tri_group.Triangles);
                    }
                }
            }
            else
            {
                HasTriangulationError = true;
            }
        }

        public bool IsVertexIgnored(constrainedTriangulationVertex vertex)
        {
            if (IGNORETrianglePointlist.Contains(vertex))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The dictionary serves as a set, so a vertex shared by several triangles is listed once.
        /// Ignored vertices are skipped, and every vertex is cast to
        /// constrainedTriangulationVertex.
        /// </summary>
        private void GetPointlistFromTriangles()
        {
            Dictionary<Point, Point> internaldictionary = new Dictionary<Point, Point>();
            OLDTrianglePointlist.Clear();
            foreach (Triangle triangle in OLDTriangleGroup.Triangles)
            {
                if (!IsVertexIgnored((constrainedTriangulationVertex)triangle.Vertex1))
                {
                    if (!internaldictionary.ContainsKey(triangle.Vertex1))
                    {
                        internaldictionary.Add(triangle.Vertex1, triangle.Vertex1);
                        OLDTrianglePointlist.Add((constrainedTriangulationVertex)triangle.Vertex1);
                    }
                }
                if (!IsVertexIgnored((constrainedTriangulationVertex)triangle.Vertex2))
                {
                    if (!internaldictionary.ContainsKey(triangle.Vertex2))
                    {
                        internaldictionary.Add(triangle.Vertex2, triangle.Vertex2);
                        OLDTrianglePointlist.Add((constrainedTriangulationVertex)triangle.Vertex2);
                    }
                }
                if (!IsVertexIgnored((constrainedTriangulationVertex)triangle.Vertex3))
                {
                    if (!internaldictionary.ContainsKey(triangle.Vertex3))
                    {
                        internaldictionary.Add(triangle.Vertex3, triangle.Vertex3);
                        OLDTrianglePointlist.Add((constrainedTriangulationVertex)triangle.Vertex3);
                    }
                }
            }

            // Edge vertices not yet present are appended after the triangle vertices, using the
            // same dictionary to avoid duplicates.
            if (FLAG_PerformEdgePointCheck)
            {
                foreach (constrainedTriangulationEdge edge in CurrentEdgesList)
                {
                    foreach (constrainedTriangulationVertex vertex in edge.VertexList)
                    {
                        if (!internaldictionary.ContainsKey(vertex))
                        {
                            internaldictionary.Add(vertex, vertex);
                            OLDTrianglePointlist.Add(vertex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tests bounding-box overlap only, so a triangle near the search extents can pass without
        /// actually touching them.
        /// </summary>
        private bool CheckTriangleInExtents(Triangle tri, GeoExtents searchextents)
        {
            TriangleExtents.Init();
            TriangleExtents.ExtendByPoint(tri.Vertex1);
            TriangleExtents.ExtendByPoint(tri.Vertex2);
            TriangleExtents.ExtendByPoint(tri.Vertex3);
            if (TriangleExtents.CheckOverlapping(searchextents))
            {
                return true;
            }
            return false;
        }

        private void DebugDisplayTriangles()
        {
            DebugDisplayTriangles(OLDTriangleGroup.Triangles, "OLD List");
        }

        private void DebugDisplayTriangles(IReadOnlyCollection<Triangle> trilist, String message)
        {
        }

    }
}
