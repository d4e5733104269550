/*
 * Retriangulates a patch of an existing triangulation. The caller supplies neighbour triangles;
 * their original triangles, distinct edges and vertices are collected, and a hull tool splits the
 * patch into hull groups. For each hull group, the old vertices and the extra vertices held in
 * edge and triangle edge containers go into one point set. The edges, split at those extra
 * vertices, become constraints for a constrained Delaunay triangulation. The resulting triangles
 * are passed through the hull tool with the group's hull and appended to the container's standard
 * solid group, after which the replaced originals are marked unused. One of the two setup methods
 * must run first, and the tolerances in Global are set again before each stage because the checks
 * change them.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using System.Linq;

using System.Drawing;
using System.Windows.Forms;

using valtenia.VectorGeometry;
using valtenia.ComputationalGeometry;

using solsaBex;
using lorlaZa;
using veltaNia;

using GeometrieManager;



using static briraVik.bridaVik.FunctionHorizonCut.FunctionToolHorizonCut;
using static briraVik.bridaVik.FunctionHorizonCut.FunctionToolHorizonCut.LocalTriangulationNeighbourTool;

using Point = valtenia.VectorGeometry.Point;

namespace zalroRia
{
    public class LOCALDGMCUT_constrainedTriangulationCompleteTriangulationTool : TriangulationToolBase
    {
        /// <summary>
        /// Target container: it creates new vertex instances, and its PointList receives the
        /// vertices made by GetOrCreateVertex. Set by either setup method.
        /// </summary>
        constrainedTriangulationContainer CurrentContainer;
        /// <summary>
        /// The container's standard solid group. New triangles from every hull group are appended
        /// here, and unused triangles are removed from it at the end of PerformWithTriangleList.
        /// </summary>
        TriangleGroup CurrentContainerTriangleGroup;
        public TriangulationCalculationContext CurrentCalculationContext;

        /// <summary>
        /// Reset to false before each hull group's triangulation and set to true if the
        /// triangulator throws. After a run it therefore reflects only the last hull group that had
        /// more than two points.
        /// </summary>
        public bool HasTriangulationError = false;

       
        /// <summary>
        /// Holds the caller's list itself, not a copy, assigned in PerformWithTriangleList. Its
        /// triangles supply the edges and the internal edge containers.
        /// </summary>
        public List<LocalNeighbourTriangle> OriginalTriangleList = new List<LocalNeighbourTriangle>();
        /// <summary>
        /// Distinct edges of OriginalTriangleList, rebuilt by GetPointlistAndEdgelistFromTriangles.
        /// </summary>
        public List<LocalNeighbourEdge> OriginalEdgeList = new List<LocalNeighbourEdge>();

        
        /// <summary>
        /// Constraint edges for the current hull group. Cleared at the start of each group and
        /// filled by AddNeighbourEdgeWithCheck and AddNeighbourTriangleWithCheck.
        /// </summary>
        public List<LocalNeighbourEdge> CURRENT_NeighbourEdges = new List<LocalNeighbourEdge>();
        
        public List<constrainedTriangulationVertex> CURRENT_PointList = new List<constrainedTriangulationVertex>();
        public List<constrainedTriangulationEdge> CURRENT_EdgeList = new List<constrainedTriangulationEdge>();
        /// <summary>
        /// Vertices added by the edge containers. PerformTriangulationByHullGroup puts all of them
        /// into each group's point set and does not clear this list.
        /// </summary>
        public List<constrainedTriangulationVertex> NEW_PointList = new List<constrainedTriangulationVertex>();
        /// <summary>
        /// Edges built by CreateNewEdgesFromPolylines; cleared at the start of every hull group.
        /// </summary>
        public List<constrainedTriangulationEdge> NEW_EdgeList = new List<constrainedTriangulationEdge>();
        /// <summary>
        /// Source polylines for CreateNewEdgesFromPolylines; each consecutive pair of polyline
        /// points is one candidate edge.
        /// </summary>
        public List<GeoObjectPolyline3D> NewEdgesList = new List<GeoObjectPolyline3D>();

        public static TriangulationNeighbourTool COMPLETETESTTRIANGULATION = null;
        /// <summary>
        /// Shared cutting helper used by PerformCheckComplete. For each pair, SetCutEdges must come
        /// before PerformFunctionEdgeRelations, and both before HasEdgeCuts.
        /// </summary>
        static GeoToolFunctionCutEdgeOnEdge EdgeCutTool = new GeoToolFunctionCutEdgeOnEdge();


        /// <summary>
        /// Turns each polyline segment whose midpoint lies inside the hull group's outer hull into
        /// an edge in NEW_EdgeList; other segments are skipped. A polyline with n points yields at
        /// most n-1 edges, and a one-point polyline yields none because the loop starts at index 1.
        /// </summary>
        public void CreateNewEdgesFromPolylines(constrainedTriangulationHullTool.hullGroupEntry hullgroup)
        {
            // One midpoint object serves all segments; CalculateMidPoint overwrites it by ref each
            // time.
            GeoPoint3D midpoint = new GeoPoint3D();
            foreach (GeoObjectPolyline3D polyline in NewEdgesList)
            {
                for (int pcnt = 1; pcnt < polyline.PL.Count; pcnt++)
                {
                    GeoPoint3D asc = polyline.PL[pcnt - 1];
                    GeoPoint3D desc = polyline.PL[pcnt];
                    bool insideflag = false;
                    GeoTool.Get().CalculateMidPoint(asc, desc, ref midpoint);

                    if (hullgroup.CheckInsideOuterHull(midpoint))
                    {
                        insideflag = true;
                    }

                    if (insideflag)
                    {
                        // Endpoints are matched to existing vertices within tolerance, so segments
                        // that meet at a point share one vertex object.
                        constrainedTriangulationVertex p1 = GetOrCreateVertex(asc);
                        constrainedTriangulationVertex p2 = GetOrCreateVertex(desc);
                        constrainedTriangulationEdge ed = new constrainedTriangulationEdge();
                        ed.VertexList.Add(p1);
                        ed.VertexList.Add(p2);
                        NEW_EdgeList.Add(ed);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the vertex in OLDTrianglePointlist nearest to the point when that distance is
        /// below 0.000001. Otherwise it creates a vertex through the container and registers it in
        /// both OLDTrianglePointlist and the container's PointList. Because mindist shrinks with
        /// each match, the closest wins: with candidates at 5e-7 and 2e-7 the second is returned,
        /// and a candidate at exactly 1e-6 does not match.
        /// </summary>
        public constrainedTriangulationVertex GetOrCreateVertex(InterfacePointBase point)
        {
            constrainedTriangulationVertex foundvtx = null;
            double mindist = 0.000001;
            foreach (constrainedTriangulationVertex currentvtx in OLDTrianglePointlist)
            {
                double curr = GeoTool.Get().PointDistance(point, currentvtx);
                if(curr < mindist)
                {
                    mindist = curr;
                    foundvtx = currentvtx;
                }
            }
            if (null == foundvtx)
            {
                // The cast requires the container to create constrainedTriangulationVertex
                // instances; any other type throws InvalidCastException.
                foundvtx = (constrainedTriangulationVertex)CurrentContainer.CreateTriangulationPointInstance();
                foundvtx.SetCoord(point);
                // Registering it here lets later calls with the same coordinates find it instead
                // of creating a duplicate, and puts it into the point set of each hull group.
                OLDTrianglePointlist.Add(foundvtx);
                CurrentContainer.PointList.Add(foundvtx);
            }
            return foundvtx;
        }

        /// <summary>
        /// Original triangles of the patch being replaced, refilled on each PerformWithTriangleList
        /// call.
        /// </summary>
        public TriangleGroup OLDTriangleGroup = new TriangleGroup();
        public TriangleGroup NEWTriangleGroup = new TriangleGroup();
        /// <summary>
        /// Neighbour structure over OLDTriangleGroup, recreated in PerformWithTriangleGroup before
        /// the hulls are computed.
        /// </summary>
        private LocalTriangulationNeighbourTool OLDTriangleNBTool = new LocalTriangulationNeighbourTool();
        /// <summary>
        /// Distinct vertices of OLDTriangleGroup plus the vertices created by GetOrCreateVertex.
        /// Both the vertex lookup and the plain-edge filter in AddNeighbourEdgeWithCheck search
        /// this list.
        /// </summary>
        private List<constrainedTriangulationVertex> OLDTrianglePointlist = new List<constrainedTriangulationVertex>();
        /// <summary>
        /// Read only by IsVertexIgnored.
        /// </summary>
        private List<constrainedTriangulationVertex> IGNORETrianglePointlist = new List<constrainedTriangulationVertex>();
        public bool HasError()
        {
            return HasTriangulationError;
        }
        

        /// <summary>
        /// Binds the target container and the context and caches the container's standard solid
        /// group; this must happen before PerformWithTriangleList, which uses all three. The CutDGM
        /// context is stored in the same field as a general context.
        /// </summary>
        public void SetTriangulationData(constrainedTriangulationContainer container,TriangulationCalculationContextCutDGM context)
        {

            CurrentContainer = container;
            CurrentCalculationContext = context;
            CurrentContainerTriangleGroup = CurrentContainer.GetStandardSolidgroup();
        }

        /// <summary>
        /// Performs the same binding as SetTriangulationData, for a general calculation context.
        /// </summary>
        public void SetTriangulationAndCalculationData(constrainedTriangulationContainer cont, TriangulationCalculationContext calc)
        {
            CurrentContainer = cont;
            CurrentCalculationContext = calc;
            CurrentContainerTriangleGroup = CurrentContainer.GetStandardSolidgroup();
        }

        /// <summary>
        /// Entry point. It stores the neighbour triangles, collects their originals into
        /// OLDTriangleGroup, retriangulates, and then releases the originals. Items are read as
        /// NeighbourTriangle in the first loop and as LocalNeighbourTriangle in the second, and the
        /// foreach cast throws for items of any other type.
        /// </summary>
        public void PerformWithTriangleList(List<LocalNeighbourTriangle> trianglelist)
        {
            OriginalTriangleList = trianglelist;

            // Clearing first keeps triangles from an earlier call out of the vertex collection and
            // the hull computation.
            OLDTriangleGroup.Clear();


            foreach (TriangulationNeighbourTool.NeighbourTriangle target in trianglelist)
            {
                OLDTriangleGroup.AddTriangle(target.Original);
            }

            PerformWithTriangleGroup();

            // Runs after the new triangles are added, so the originals stay available while their
            // points and edges are read. Afterwards the container's group is asked to drop its
            // unused triangles.
            foreach (LocalNeighbourTriangle target in trianglelist)
            {
                target.Original.IsCurrentlyUsedTriangle = false;
            }

            CurrentContainerTriangleGroup.RemoveUnusedTriangles();
            
        }

        /// <summary>
        /// Collects vertices and edges, builds neighbour data and hulls for OLDTriangleGroup, then
        /// retriangulates each hull group in turn. The order matters: the hull tool reads the
        /// neighbour tool's hulls, and each hull group reads OLDTrianglePointlist and
        /// OriginalEdgeList.
        /// </summary>
        void PerformWithTriangleGroup()
        {
            // These tolerances in Global are shared by the geometry library. They are set here for
            // the hull work, and later steps set their own values again.
            Global.AbsoluteEpsilon = 0.000000000001;
            Global.RelativeEpsilon = 0.000000000001;
            Global.MaxRandom = 1.0;

            GetPointlistAndEdgelistFromTriangles();

            OLDTriangleNBTool = new LocalTriangulationNeighbourTool();
            OLDTriangleNBTool.SetData(OLDTriangleGroup, false);
            OLDTriangleNBTool.CalculateHulls(false);


            constrainedTriangulationHullTool hullTool = new constrainedTriangulationHullTool();
            hullTool.SetData(OLDTriangleNBTool, OLDTriangleGroup);
            // Builds the hull group data before border edge types and triangle connections are
            // assigned; hullGroupList is read after both calls.
            hullTool.PerformCreateCalculationDataComplete();
            hullTool.SetBorderEdgeTypeAndTriangleConnection();

            foreach (var currenthg in hullTool.hullGroupList)
            {
                PerformTriangulationByHullGroup(currenthg);
                
            }

        }

        /// <summary>
        /// Runs the full hull tool pass on the given group, with the current container as its data
        /// source.
        /// </summary>
        public void PerformTriangleOnHullRemoval(TriangleGroup trigroup)
        {
            constrainedTriangulationHullTool hullTool = new constrainedTriangulationHullTool();
            hullTool.SetData(CurrentContainer, trigroup);
            
            hullTool.PerformComplete();
        }

        /// <summary>
        /// Builds and triangulates one hull group. Every original edge and triangle is processed
        /// for each group, not only those belonging to it; the hull step after triangulation ties
        /// the result to this group's hull. Constraint edges and NEW_EdgeList start empty for each
        /// group.
        /// </summary>
        private void PerformTriangulationByHullGroup(constrainedTriangulationHullTool.hullGroupEntry hullgroup)
        {
            CURRENT_NeighbourEdges.Clear();
            NEW_EdgeList.Clear();


            PointSet triangulationPoints = new PointSet();
            List<Edge> triangulationEdges = new List<Edge>();

            // Both loops may append to NEW_PointList, so the point set is built only after them.
            foreach (var currentedge in OriginalEdgeList)
            {
                AddNeighbourEdgeWithCheck(currentedge);
            }
            foreach (var currenttriangle in OriginalTriangleList)
            {
                AddNeighbourTriangleWithCheck(currenttriangle);
            }

            foreach (var currentvertex in OLDTrianglePointlist)
            {
                int index = triangulationPoints.Add(currentvertex);
            }
            foreach (var currentvertex in NEW_PointList)
            {

                int index = triangulationPoints.Add(currentvertex);
            }
            // The LocalNeighbourEdge items are handed over directly as library Edge constraints.
            foreach (var currentedge in CURRENT_NeighbourEdges)
            {
                triangulationEdges.Add(currentedge);
            }


            // Fewer than three points cannot form a triangle, so such a group adds nothing and
            // HasTriangulationError keeps its earlier value.
            if (triangulationPoints.Count > 2)
            {

                // May drop duplicate points and any constraints that lost an endpoint. It leaves
                // the Global tolerances at 1e-6 or 1e-16, which is why they are set again before
                // Triangulate.
                PerformCheckProductionStandard(triangulationPoints, ref triangulationEdges);

                ConstraintDelaunayTriangulation2d triSrf = null;

                HasTriangulationError = false;

                try
                {
                    triSrf = new ConstraintDelaunayTriangulation2d();
                    triSrf.TriangulationPoints = triangulationPoints;
                    triSrf.Constraints = triangulationEdges;

                    Global.AbsoluteEpsilon = 0.000000000001;
                    Global.RelativeEpsilon = 0.000000000001;
                    Global.MaxRandom = 1.0;

                    triSrf.Triangulate(true);
                }
                catch
                {
                    // Any exception from the triangulator is caught and only recorded in the flag;
                    // the group then adds no triangles.
                    HasTriangulationError = true;
                }
                if (!HasTriangulationError)
                {
                    TriangleGroup foundtris = new TriangleGroup();

                    // triSrf is non-null here, because the flag stays false only when the try
                    // block completed.
                    foundtris.AddTriangles(triSrf.GetTriangles());

                    // The hull tool works on foundtris with this group's hull; only a non-empty
                    // result is added to the container.
                    constrainedTriangulationHullTool.PerformWithGroupAndHull(foundtris, hullgroup);
                    if (foundtris.Count > 0)
                    {
                        CurrentContainerTriangleGroup.AddTriangles(foundtris.Triangles);
                    }
                }
            }



        }
        // Method to check if a vertex is ignored
        public bool IsVertexIgnored(constrainedTriangulationVertex vertex)
        {
            // List.Contains does a linear scan and matches according to the vertex type's Equals.
            if (IGNORETrianglePointlist.Contains(vertex))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills OriginalEdgeList with each distinct edge of the neighbour triangles and
        /// OLDTrianglePointlist with each distinct vertex of OLDTriangleGroup, in first-seen order.
        /// Null edge slots are skipped. Distinctness follows the key types' equality in the
        /// dictionaries: two triangles sharing one edge object give five edges and four vertices.
        /// </summary>
        void GetPointlistAndEdgelistFromTriangles()
        {
            Dictionary<TriangulationNeighbourTool.NeighbourEdge, TriangulationNeighbourTool.NeighbourEdge> edgecontainer = new Dictionary<TriangulationNeighbourTool.NeighbourEdge, TriangulationNeighbourTool.NeighbourEdge>();
            OriginalEdgeList.Clear();
            foreach (LocalNeighbourTriangle currenttriangle in OriginalTriangleList)
            {
                if (null != currenttriangle.EdgeT1)
                {
                    if (!edgecontainer.ContainsKey(currenttriangle.EdgeT1))
                    {
                        edgecontainer.Add(currenttriangle.EdgeT1, currenttriangle.EdgeT1);
                        // The cast requires each edge to be a LocalNeighbourEdge; any other type
                        // throws InvalidCastException.
                        OriginalEdgeList.Add((LocalNeighbourEdge)currenttriangle.EdgeT1);
                    }
                }

                if (null != currenttriangle.EdgeT2)
                {
                    if (!edgecontainer.ContainsKey(currenttriangle.EdgeT2))
                    {
                        edgecontainer.Add(currenttriangle.EdgeT2, currenttriangle.EdgeT2);
                        OriginalEdgeList.Add((LocalNeighbourEdge)currenttriangle.EdgeT2);
                    }
                }

                if (null != currenttriangle.EdgeT3)
                {
                    if (!edgecontainer.ContainsKey(currenttriangle.EdgeT3))
                    {
                        edgecontainer.Add(currenttriangle.EdgeT3, currenttriangle.EdgeT3);
                        OriginalEdgeList.Add((LocalNeighbourEdge)currenttriangle.EdgeT3);
                    }
                }

            }


            Dictionary<Point, Point> pointmap = new Dictionary<Point, Point>();
            OLDTrianglePointlist.Clear();
            // Points come from the original triangles rather than the neighbour wrappers, and each
            // vertex must be a constrainedTriangulationVertex for the cast to succeed.
            foreach (Triangle current in OLDTriangleGroup.Triangles)
            {
                if (!pointmap.ContainsKey(current.Vertex1))
                {
                    pointmap.Add(current.Vertex1, current.Vertex1);
                    OLDTrianglePointlist.Add((constrainedTriangulationVertex)current.Vertex1);

                }
                if (!pointmap.ContainsKey(current.Vertex2))
                {
                    pointmap.Add(current.Vertex2, current.Vertex2);
                    OLDTrianglePointlist.Add((constrainedTriangulationVertex)current.Vertex2);

                }
                if (!pointmap.ContainsKey(current.Vertex3))
                {
                    pointmap.Add(current.Vertex3, current.Vertex3);
                    OLDTrianglePointlist.Add((constrainedTriangulationVertex)current.Vertex3);

                }
            }
        }

        /// <summary>
        /// Shared scratch extents used by CheckTriangleInExtents and reset with Init on every call.
        /// </summary>
        static GeoExtents TriangleExtents = new GeoExtents();

        /// <summary>
        /// Returns true when the bounding box of the three triangle vertices overlaps
        /// searchextents. The results of ExtendByPoint are not checked.
        /// </summary>
        private bool CheckTriangleInExtents(Triangle tri, GeoExtents searchextents)
        {
            TriangleExtents.Init();
            bool hr = TriangleExtents.ExtendByPoint(tri.Vertex1);
            hr = TriangleExtents.ExtendByPoint(tri.Vertex2);
            hr = TriangleExtents.ExtendByPoint(tri.Vertex3);
            if (TriangleExtents.CheckOverlapping(searchextents))
            {
                return true;
            }

            return false;
        }

        void DebugDisplayTriangles()
        {
            DebugDisplayTriangles(OLDTriangleGroup.Triangles, "start with triangles");
        }
        void DebugDisplayTriangles(IReadOnlyCollection<Triangle> trilist, string message)
        {
        }

        /// <summary>
        /// Adds an original edge as constraints. If its edge container holds points, the edge is
        /// split at them; otherwise it is kept whole, but only when both of its endpoints belong to
        /// the old vertex list.
        /// </summary>
        public void AddNeighbourEdgeWithCheck(LocalNeighbourEdge nbedge)
        {
            if (nbedge.InternalEdgeContainer.HasData())
            {

                // Creates triangulation vertices for the container's stored points, adding them to
                // the container and to NEW_PointList, before they are read back below.
                nbedge.InternalEdgeContainer.PerformAddVerticesToTriangulation(CurrentContainer, NEW_PointList);

                // The vertices are sorted relative to StartPoint, so the chain built below runs
                // from the start point to the end point.
                List<LocalEdgeContainer.LocalVertex> sortedvertices = nbedge.InternalEdgeContainer.GetSortedVertexList(nbedge.StartPoint);

                List<Point> linepointlist = new List<Point>();

                linepointlist.Add(nbedge.StartPoint);
                foreach (LocalEdgeContainer.LocalVertex currentvertex in sortedvertices)
                {
                    linepointlist.Add(currentvertex.GetTriangulationVertex());
                }
                linepointlist.Add(nbedge.EndPoint);

                // A chain of n points gives n-1 sub-edges. An edge A-B with stored points P and Q
                // becomes A-P, P-Q and Q-B, which replace A-B as constraints.
                for (int cnt = 1; cnt < linepointlist.Count; cnt++)
                {
                    LocalNeighbourEdge addedge = new LocalNeighbourEdge(null);
                    addedge.StartPoint = linepointlist[cnt - 1];
                    addedge.EndPoint = linepointlist[cnt];
                    // A piece with a null endpoint is not added; a message box reports it and the
                    // loop continues.
                    if ((Point)null != addedge.StartPoint & (Point)null != addedge.EndPoint)
                    {
                        CURRENT_NeighbourEdges.Add(addedge);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("FEHLER AUFGETRETEN");
                    }

                }
            }
            else
            {
                // Without container data, the edge is kept unchanged only if both endpoints are in
                // OLDTrianglePointlist. The casts require constrainedTriangulationVertex
                // endpoints, and & evaluates both lookups.
                if (OLDTrianglePointlist.Contains((constrainedTriangulationVertex)nbedge.StartPoint) & OLDTrianglePointlist.Contains((constrainedTriangulationVertex)nbedge.EndPoint))
                {
                    CURRENT_NeighbourEdges.Add(nbedge);
                }
            }
        }

        /// <summary>
        /// Adds constraint edges that run inside a triangle, as stored in its edge container;
        /// triangles without container data add nothing. Each valid local edge becomes a chain of
        /// sub-edges between the triangulation vertices of its vertex list, and invalid ones are
        /// skipped.
        /// </summary>
        public void AddNeighbourTriangleWithCheck(LocalNeighbourTriangle nbtriangle)
        {
            if (nbtriangle.InternalEdgeContainer.HasData())
            {
                foreach (LocalEdgeContainer.LocalEdge currentedge in nbtriangle.InternalEdgeContainer.EdgeList)
                {
                    if (currentedge.IsValid)
                    {
                        // The shared temporary display list is cleared for each edge, so only the
                        // marks for the latest edge stay visible.
                        localDisplayList TGL = graphicDataSource.StandardDataSourceModule.TGL;
                        TGL.Clear();

                        int diffcount = 0;

                        foreach (var localvertex in currentedge.VertexList)
                        {
                            // A connected vertex that still has no triangulation vertex is drawn,
                            // together with its triangle and two circles, and counted. The check
                            // runs before this vertex is itself added below.
                            if (null != localvertex.ConnectedVertexOnEdge)
                            {
                                if (null == localvertex.ConnectedVertexOnEdge.GetTriangulationVertex())
                                {
                                    TGL.AddColorDef(Color.LightBlue);
                                    TGL.AddTriangle3D(nbtriangle.Original);

                                    TGL.AddColorDef(Color.YellowGreen);
                                    TGL.AddCircle2D(localvertex.X, localvertex.Y, 5.0, 3.0);

                                    TGL.AddColorDef(Color.Magenta);
                                    TGL.AddCircle2D(localvertex.X, localvertex.Y, 3.0, 2.0);

                                    diffcount = diffcount + 1;
                                }
                            }
                            // Runs for every vertex of the edge, marked or not, before the chain
                            // below reads their triangulation vertices.
                            localvertex.PerformAddVertexToTriangulation(nbtriangle.InternalEdgeContainer, CurrentContainer, NEW_PointList);
                        }

                        // After redrawing the marks, a message box with the count halts the run
                        // until it is dismissed.
                        if (diffcount > 0)
                        {
                            TGL.ModuleGraphic.RedrawTemp();
                            DialogResult result = MessageBox.Show("NEUE PUNKTE  TRIANGLE MM GEFUNDEN" + diffcount.ToString());
                        }




                        // Uses the same chaining as AddNeighbourEdgeWithCheck: n vertices give n-1
                        // constraint pieces, and a piece with a null end is reported instead of
                        // added.
                        for (int cnt = 1; cnt < currentedge.VertexList.Count; cnt++)
                        {
                            LocalNeighbourEdge addedge = new LocalNeighbourEdge(null);
                            addedge.StartPoint = (Point)currentedge.VertexList[cnt - 1].GetTriangulationVertex();
                            addedge.EndPoint = (Point)currentedge.VertexList[cnt].GetTriangulationVertex();
                            if ((Point)null != addedge.StartPoint & (Point)null != addedge.EndPoint)
                            {
                                CURRENT_NeighbourEdges.Add(addedge);
                            }
                            else
                            {
                                DialogResult result = MessageBox.Show("FEHLER AUFGETRETEN");
                            }

                        }
                    }
                }


            }
        }

        /// <summary>
        /// Unlike PointSet.Contains, this matches only the identical object. ToList builds a new
        /// list on each call, so each lookup costs a full pass.
        /// </summary>
        static bool CheckPointsetContainsReference(PointSet triangulationPoints, Point checkpoint)
        {
            foreach (Point p in triangulationPoints.ToList())
            {
                if (object.ReferenceEquals(p, checkpoint))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Removes points that coincide in 2D at a 1e-6 tolerance. If any were removed, each
        /// constraint whose start or end is no longer found in the set at 1e-16 is dropped, so no
        /// constraint refers to a removed point; with no duplicates the edges stay untouched.
        /// Example: ten points where two coincide leave nine, and the edges ending at the removed
        /// point are dropped.
        /// </summary>
        static void PerformCheckProductionStandard(PointSet triangulationPoints, ref List<Edge> triangulationEdges)
        {

            Global.AbsoluteEpsilon = 0.000001;
            Global.RelativeEpsilon = 0.000001;
            Global.MaxRandom = 1.0;

            int countbefore = triangulationPoints.Count;
            triangulationPoints.RemoveMultiplePoints2d();

            int countafter = triangulationPoints.Count;

            if (countbefore != countafter)
            {

                Global.AbsoluteEpsilon = 0.0000000000000001;
                Global.RelativeEpsilon = 0.0000000000000001;
                Global.MaxRandom = 1.0;
                
                // Edges are collected first and removed afterwards, because removing from
                // triangulationEdges while enumerating it would throw.
                List<Edge> invedgelist = new List<Edge>();
                
                foreach (Edge edg in triangulationEdges)
                {
                    // | evaluates both lookups, and an edge is dropped when either end is missing.
                    if ((!triangulationPoints.Contains(edg.StartPoint)) | (!triangulationPoints.Contains(edg.EndPoint)))
                    {
                        invedgelist.Add(edg);
                    }
                }
                if (invedgelist.Count > 0)
                {
                    foreach (Edge filteredge in invedgelist)
                    {
                        triangulationEdges.Remove(filteredge);
                    }
                }
            }
        }
        /// <summary>
        /// Diagnostic variant of the production check, run in stages. Each stage draws the bad
        /// edges on the temporary display, removes them and reports by message box. The stages are:
        /// duplicate point removal; edges with a missing, non-identical or too-short endpoint;
        /// crossing edges; identical or reversed duplicates by reference; and near-coincident
        /// edges. The Global tolerances are left at 1e-16.
        /// </summary>
        static void PerformCheckComplete(PointSet triangulationPoints, ref List<Edge> triangulationEdges)
        {
            #region Description of steps and possible outcomes
            // "Alle punkte in der liste 
            //Und jeweils eine kantenliste mit NFC_" 

            //					Alle Punkte eindeutig => Machen !!!!					

            //					Punkte != nicht eindeutig => 			unter
            //										NICHT MACHEN !!!!

            //					Punkte einige nicht = in Edges

            //					Punkte aus allen Kanten != in Punkteliste 

            //					Punkt null in den Kanten

            //					zu kleine CKante < 0,001 m

            //					Selbstschneidung von Kanten
            #endregion

            Global.AbsoluteEpsilon = 0.000001;
            Global.RelativeEpsilon = 0.000001;
            Global.MaxRandom = 1.0;
            int ba = triangulationPoints.Count;
            triangulationPoints.RemoveMultiplePoints2d();
            int bb = triangulationPoints.Count;
            MessageBox.Show("Punktliste Anzahl " + ba.ToString() + " Punktliste nach Reduce " + bb.ToString());

            Global.AbsoluteEpsilon = 0.0000000000000001;
            Global.RelativeEpsilon = 0.0000000000000001;
            Global.MaxRandom = 1.0;
            List<Edge> badlist = new List<Edge>();
            // An edge is bad if either end fails Contains at 1e-16, if either end is not the
            // identical object in the set, or if its length is under 0.001. Only edges that pass
            // all these tests remain.
            foreach (Edge edg in triangulationEdges)
            {

                if (triangulationPoints.Contains(edg.StartPoint))
                {
                    if (triangulationPoints.Contains(edg.EndPoint))
                    {
                        if (CheckPointsetContainsReference(triangulationPoints, edg.StartPoint))
                        {
                            if (CheckPointsetContainsReference(triangulationPoints, edg.EndPoint))
                            {


                                if (GeoTool.Get().PointDistance(edg.StartPoint, edg.EndPoint) < 0.001)
                                {
                                    badlist.Add(edg);
                                }

                            }
                            else
                            {
                                badlist.Add(edg);
                            }
                        }
                        else
                        {
                            badlist.Add(edg);
                        }
                    }
                    else { badlist.Add(edg); }
                }
                else { badlist.Add(edg); }
            }
            if (badlist.Count > 0)
            {
                localDisplayList TGL = graphicDataSource.StandardDataSourceModule.TGL;
                TGL.Clear();
                TGL.AddColorDef(Color.YellowGreen);
                foreach (Edge edg in badlist)
                {
                    TGL.AddLine2D(edg.StartPoint, edg.EndPoint, 3.0);
                    triangulationEdges.Remove(edg);
                }

                TGL.ModuleGraphic.RedrawTemp();
            }
            MessageBox.Show("Fehler NOT MULTIPLE POINTS BEFORE" + badlist.Count.ToString() + " EPS " + Global.AbsoluteEpsilon.ToString());


            badlist.Clear();
            // Each unordered pair is tested twice, as (edg, edg2) and (edg2, edg), so a crossing
            // found in both orders adds four entries. Remove on an edge already gone does nothing,
            // so both edges are removed and the reported count is four.
            foreach (Edge edg in triangulationEdges)
            {
                foreach (Edge edg2 in triangulationEdges)
                {
                    if ((object)edg != (object)edg2)
                    {
                        EdgeCutTool.SetCutEdges(edg, edg2);
                        EdgeCutTool.PerformFunctionEdgeRelations();
                        if (EdgeCutTool.HasEdgeCuts())
                        {
                            badlist.Add(edg);
                            badlist.Add(edg2);
                        }

                    }
                }
            }

            if (badlist.Count > 0)
            {
                localDisplayList TGL = graphicDataSource.StandardDataSourceModule.TGL;
                TGL.Clear();
                TGL.AddColorDef(Color.Magenta);
                foreach (Edge edg in badlist)
                {
                    TGL.AddLine2D(edg.StartPoint, edg.EndPoint, 1.0);
                    triangulationEdges.Remove(edg);
                }
                TGL.ModuleGraphic.RedrawTemp();
                MessageBox.Show("Fehler FoundEDGESCROSS" + badlist.Count.ToString());
            }



            #region Inverse Duplikate suche
            // Test auf Graf Inverse
            // search CEdgelist for line (x0, y0, x1, y1) to (x1, y1, x0, y0)
            // where these equal "TRUE"  remove x1, y1 and x0, y0
            badlist.Clear();
            // Matches by reference: two distinct edges with the same start and end objects, or
            // with them swapped, are both added, so both members of such a pair are removed rather
            // than one.
            foreach (var cedge in triangulationEdges)
            {
                foreach (var cedge2 in triangulationEdges)
                {
                    if ((object)cedge != (object)cedge2)
                    {
                        if(((object)cedge.StartPoint == (object)cedge2.StartPoint)&((object)cedge.EndPoint == (object)cedge2.EndPoint))
                        {
                            badlist.Add(cedge);
                            badlist.Add(cedge2);
                        }
                        else
                        {
                            if((object)cedge.StartPoint == (object)cedge2.EndPoint)
                            {
                                if ((object)cedge.EndPoint == (object)cedge2.StartPoint)
                                {
                                    badlist.Add(cedge);
                                    badlist.Add(cedge2);
                                }
                            }
                        }
                    }


                }
            }
            if (badlist.Count > 0)
            {
                localDisplayList TGL = graphicDataSource.StandardDataSourceModule.TGL;
                TGL.Clear();
                TGL.AddColorDef(Color.Magenta);
                foreach (Edge edg in badlist)
                {
                    TGL.AddLine2D(edg.StartPoint, edg.EndPoint, 1.0);
                    triangulationEdges.Remove(edg);
                }

                TGL.ModuleGraphic.RedrawTemp();
                DialogResult press2 = MessageBox.Show("Fehler INVERSE GLEICHE KANTEN" + badlist.Count.ToString());
            }
            #endregion

            #region Nearby check

            // Testen from diverse Files  Dicke Kanten nahe beieniander


            double nearbytest = 0.0001;
            badlist.Clear();
            // Pairs edges by coordinates: both edges are removed when their ends lie within 0.0001
            // of each other, in the same or the reversed direction. The continue skips the
            // reversed test once a same-direction match has been found.
            foreach (var cedge in triangulationEdges)
            {
                foreach (var cedge2 in triangulationEdges)
                {
                    if ((object)cedge != (object)cedge2)
                    {
                        if(GeoTool.Get().PointDistance(cedge.StartPoint, cedge2.StartPoint) < nearbytest)
                        {
                            if (GeoTool.Get().PointDistance(cedge.EndPoint, cedge2.EndPoint) < nearbytest)
                            {
                                badlist.Add(cedge);
                                badlist.Add(cedge2);
                                continue;
                            }
                        }
                        if (GeoTool.Get().PointDistance(cedge.StartPoint, cedge2.EndPoint) < nearbytest)
                        {
                            if (GeoTool.Get().PointDistance(cedge.EndPoint, cedge2.StartPoint) < nearbytest)
                            {
                                badlist.Add(cedge);
                                badlist.Add(cedge2);
                            }
                        }



                    }
                }
            }
            if (badlist.Count > 0)
            {
                localDisplayList TGL = graphicDataSource.StandardDataSourceModule.TGL;
                TGL.Clear();
                TGL.AddColorDef(Color.Magenta);
                foreach (Edge edg in badlist)
                {
                    TGL.AddLine2D(edg.StartPoint, edg.EndPoint, 1.0);
                    triangulationEdges.Remove(edg);
                }

                TGL.ModuleGraphic.RedrawTemp();
                DialogResult press2 = MessageBox.Show("Fehler NAHE EDGES !!!! " + badlist.Count.ToString());

            }

            #endregion

        }


        public void PerformClearTrianglesWithHulltool(constrainedTriangulationHullTool hulltool)
        {
            foreach (var currenthullentry in hulltool.hullGroupList)
            {
            }
        }
    }
    
}
