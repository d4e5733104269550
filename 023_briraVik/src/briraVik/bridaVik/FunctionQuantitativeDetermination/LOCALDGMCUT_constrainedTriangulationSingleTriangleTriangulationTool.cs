/*
 * Splits selected triangles of a source triangulation into smaller triangles so that cut lines
 * stored on them become triangle edges, and collects the pieces in the target container's standard
 * triangle group. PerformWithTriangleList drives the run: it snaps stored vertices onto triangle
 * corners and edges, selects triangles with data and spreads to neighbours across edges with data,
 * registers their vertices in the container's point data, and then runs a constrained Delaunay
 * triangulation for each selected triangle. Each result is trimmed by
 * TriangulationToolRemoveOutside, which spreads from hull edges and stops at edges linked to an
 * object. Tolerances live in the static Global settings, so each step sets them right before the
 * geometric calls that depend on them. SetTriangulationData must be called before a run.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using zalroRia;
using valtenia.VectorGeometry;
using valtenia.ComputationalGeometry;
using static lorlaZa.graphicDataSource;
using GeometrieManager;
using static briraVik.bridaVik.FunctionHorizonCut.FunctionToolHorizonCut;
using ralvelin;

using solsaBex;
using static briraVik.bridaVik.FunctionHorizonCut.FunctionToolHorizonCut.LocalTriangulationNeighbourTool;
using lorlaZa;
using Point = valtenia.VectorGeometry.Point;


namespace briraVik.bridaVik.FunctionQuantitativeDetermination
{

    /// <summary>
    /// Holds per-run state: the target container, the selected triangles and edges, and a LocalID
    /// counter shared by both, so each selected object gets its own positive ID.
    /// </summary>
    public class LOCALDGMCUT_constrainedTriangulationSingleTriangleTriangulationTool
    {
        /// <summary>
        /// Container whose point data receives the registered vertices; set by
        /// SetTriangulationData.
        /// </summary>
        private constrainedTriangulationContainer CurrentContainer;
        /// <summary>
        /// Group that receives every result triangle kept by TriangulateTriangle, resolved from the
        /// container's standard solid group.
        /// </summary>
        private TriangleGroup CurrentContainerTriangleGroup;
        /// <summary>
        /// Supplies NeighbourTool, whose edge list PerformWithTriangleList scans; must be set
        /// before a run.
        /// </summary>
        public TriangulationCalculationContext CurrentCalculationContext;

        /// <summary>
        /// Reset at the start of each TriangulateTriangle call, so after a full run it reflects
        /// only the last triangle processed.
        /// </summary>
        public bool HasTriangulationError = false;
        /// <summary>
        /// When true, TriangulateTriangle keeps the triangles flagged as outside in
        /// NotAddedTriangles; nothing in this class clears that list, so it grows across calls.
        /// </summary>
        public bool SaveNotAddedTriangles = false;
        public List<Triangle> NotAddedTriangles = new List<Triangle>();
        public int CounterDegeneratedTriangle = 0;
        /// <summary>
        /// Static, so all instances share it; when true, TriangulateTriangle skips the Triangulate
        /// call. PerformWithTriangleList switches it off at the start.
        /// </summary>
        public static bool IsGraphicalDebuggingActive = false;
        /// <summary>
        /// Edge-crossing tester used by PerformCheckComplete; because it is static, each
        /// SetCutEdges call overwrites the edges it holds.
        /// </summary>
        private static GeoToolFunctionCutEdgeOnEdge EdgeCutTool = new GeoToolFunctionCutEdgeOnEdge();

        /// <summary>
        /// Triangles chosen by SelectTriangleForTriangulation, in selection order; these are the
        /// ones TriangulateTriangle splits.
        /// </summary>
        public List<LocalNeighbourTriangle> triangulationTriangles = new List<LocalNeighbourTriangle>();

        /// <summary>
        /// Edges chosen by SelectEdgeForTriangulation; their stored vertices are registered before
        /// the triangles' own.
        /// </summary>
        public List<LocalNeighbourEdge> triangulationEdges = new List<LocalNeighbourEdge>();

        /// <summary>
        /// Vertices that AddPointWithCheck created new in the container, as opposed to points it
        /// returned because they were already present.
        /// </summary>
        public List<constrainedTriangulationVertex> newTriangulationPoints = new List<constrainedTriangulationVertex>();

        //-----------------------------------------------------------------------------
        public LOCALDGMCUT_constrainedTriangulationSingleTriangleTriangulationTool()
        {
        }

        public bool HasError()
        {
            return HasTriangulationError;
        }

        /// <summary>
        /// Binds the container and context for the later run; the triangle group is resolved once
        /// here, so switching containers needs another call.
        /// </summary>
        public void SetTriangulationData(
            constrainedTriangulationContainer container,
            TriangulationCalculationContextCutDGM context)
        {
            CurrentContainer = container;
            CurrentCalculationContext = context;
            CurrentContainerTriangleGroup = CurrentContainer.GetStandardSolidgroup();
        }

        /// <summary>
        /// Shared ID counter for triangles and edges; it is pre-incremented, so the first selected
        /// object gets 2.
        /// </summary>
        private int NextLocalID = 1;

        /// <summary>
        /// Runs the pass in a fixed order. Snapping comes before selection, so the vertices a
        /// triangle pushes onto its edges give those edges data. Edge vertices are registered
        /// before triangle vertices, because a triangle vertex connected to an edge vertex reuses
        /// that vertex's triangulation vertex.
        /// </summary>
        public void PerformWithTriangleList(List<LocalNeighbourTriangle> completetrianglelist)
        {
            IsGraphicalDebuggingActive = false;
            NextLocalID = 1;
            triangulationTriangles.Clear();

            // The selection pass skips triangles whose LocalID is above 0, so the IDs set here
            // decide which triangles count as not yet visited.
            LocalNeighbourTriangle.SetLocalID(completetrianglelist, 0);

            // Each triangle with stored data binds its vertices to corners within 1e-9, or moves
            // them onto an edge and adds a matching vertex to that edge's container.
            foreach (LocalNeighbourTriangle vGeoVertex in completetrianglelist)
            {
                if (vGeoVertex.InternalEdgeContainer.HasData())
                {
                    SECOND_PerformTriangulationCOMPLETE_CHECKTRIANGLE(vGeoVertex);
                }
            }

            // Edge containers are checked after all triangles, so the vertices just added to edges
            // are also bound to edge end points when they lie within tolerance.
            foreach (LocalNeighbourEdge r in CurrentCalculationContext.NeighbourTool.ListOfNeighbourEdges)
            {
                if (r.InternalEdgeContainer.HasData())
                {
                    SECOND_PerformTriangulationCOMPLETE_CHECKEDGE(r);
                }
            }

            // Triangles already reached by an earlier recursive selection have a positive LocalID
            // and return at once.
            foreach (LocalNeighbourTriangle vGeoVertex in completetrianglelist)
            {
                SelectTriangleForTriangulation(vGeoVertex);
            }

            // Edges first: a triangle vertex with ConnectedVertexOnEdge set needs that edge vertex
            // to already carry its triangulation vertex.
            foreach (LocalNeighbourEdge l in triangulationEdges)
            {
                PerformAddEdgeVertices(l);
            }

            foreach (LocalNeighbourTriangle p in triangulationTriangles)
            {
                PerformAddTriangleVertices(p);
            }

            int countnoneig = 0;
            int counterror = 0;
            // Each selected triangle is replaced by its split pieces in
            // CurrentContainerTriangleGroup.
            foreach (LocalNeighbourTriangle vGeoVertex in triangulationTriangles)
            {
                TriangulateTriangle(vGeoVertex);
                countnoneig++;
            }

            if (counterror > 0)
            {
                MessageBox.Show("Ein Dreieck hatte keine Nachbarn. Teile des Quellmodells sind nicht in der Triangulierung von DGM.Cut vorhanden - ANZAHL: " + counterror.ToString() + "\nDies ist ein bekannter Fehler, der beseitigt werden soll.");
            }
        }

        /// <summary>
        /// Selects a triangle when its own container or any of its three edges holds data, then
        /// recurses into the neighbour across each edge with data, collecting a connected region of
        /// affected triangles. LocalID is set before recursing, which keeps the walk from looping
        /// back to a triangle it has already taken.
        /// </summary>
        public void SelectTriangleForTriangulation(LocalNeighbourTriangle owntri)
        {
            if (null == owntri)
            {
                return;
            }

            if (owntri.LocalID > 0)
            {
                return;
            }

            // hasdata decides whether the triangle is selected; hasdat1 to hasdat3 record which
            // edges the walk may cross.
            bool hasdata = false;
            bool hasdat1 = false;
            bool hasdat2 = false;
            bool hasdat3 = false;

            if (owntri.InternalEdgeContainer.HasData())
            {
                hasdata = true;
            }

            if (owntri.EdgeT1 != null)
            {
                if (((LocalNeighbourEdge)owntri.EdgeT1).InternalEdgeContainer.HasData())
                {
                    hasdata = true;
                    hasdat1 = true;
                }
            }

            if (owntri.EdgeT2 != null)
            {
                if (((LocalNeighbourEdge)owntri.EdgeT2).InternalEdgeContainer.HasData())
                {
                    hasdata = true;
                    hasdat2 = true;
                }
            }

            if (owntri.EdgeT3 != null)
            {
                if (((LocalNeighbourEdge)owntri.EdgeT3).InternalEdgeContainer.HasData())
                {
                    hasdata = true;
                    hasdat3 = true;
                }
            }

            // Example: if only EdgeT2 holds data, the triangle gets the next ID, EdgeT2 is
            // selected and the walk continues into NeighbourT2; NeighbourT1 and NeighbourT3 are
            // reached only through other edges with data.
            if (hasdata == true)
            {
                LocalNeighbourTriangle ownlocal = ((LocalNeighbourTriangle)owntri);
                ownlocal.LocalID = ++NextLocalID;

                triangulationTriangles.Add(owntri);

                if (hasdat1)
                {
                    SelectEdgeForTriangulation(((LocalNeighbourEdge)owntri.EdgeT1));
                    // A null neighbour ends this branch through the null check at the top.
                    SelectTriangleForTriangulation(((LocalNeighbourTriangle)owntri.NeighbourT1));
                }

                if (hasdat2)
                {
                    SelectEdgeForTriangulation(((LocalNeighbourEdge)owntri.EdgeT2));
                    SelectTriangleForTriangulation(((LocalNeighbourTriangle)owntri.NeighbourT2));
                }

                if (hasdat3)
                {
                    SelectEdgeForTriangulation(((LocalNeighbourEdge)owntri.EdgeT3));
                    SelectTriangleForTriangulation(((LocalNeighbourTriangle)owntri.NeighbourT3));
                }
            }
        }

        /// <summary>
        /// Selects an edge once, using the same counter and the same LocalID &gt; 0 test as for
        /// triangles.
        /// </summary>
        public void SelectEdgeForTriangulation(LocalNeighbourEdge ownedge)
        {
            if ((Edge)null == ownedge)
            {
                return;
            }

            if (ownedge.LocalID > 0)
            {
                return;
            }

            LocalNeighbourEdge ownlocal = (LocalNeighbourEdge)ownedge;
            ownlocal.LocalID = ++NextLocalID;

            triangulationEdges.Add(ownedge);
        }

        public void PerformAddEdgeVertices(LocalNeighbourEdge ownedge)
        {
            PerformAddEdgeContainerVertices(ownedge.InternalEdgeContainer);
        }

        public void PerformAddTriangleVertices(LocalNeighbourTriangle owntri)
        {
            PerformAddEdgeContainerVertices(owntri.InternalEdgeContainer);
        }

        /// <summary>
        /// Registers every vertex of the container with the triangulation container's point data;
        /// the callee skips vertices that already have a triangulation vertex, such as those bound
        /// to a corner.
        /// </summary>
        public void PerformAddEdgeContainerVertices(LocalEdgeContainer container)
        {
            foreach (LocalEdgeContainer.LocalVertex subvertex in container.GetVertexList())
            {
                LOCAL_PerformAddVertexToTriangulation(subvertex, container, CurrentContainer, newTriangulationPoints);
            }
        }

        /// <summary>
        /// Binds a stored vertex to a point in the triangulation container. A vertex connected to
        /// an edge vertex is not added itself: it relies on that edge vertex and only reports an
        /// error when the edge vertex has no triangulation vertex yet.
        /// </summary>
        public void LOCAL_PerformAddVertexToTriangulation(
            LocalEdgeContainer.LocalVertex subvertex,
            LocalEdgeContainer edgecontainer,
            constrainedTriangulationContainer triangulation,
            List<constrainedTriangulationVertex> newpointlist)
        {
            if (subvertex.ConnectedVertexOnEdge != null)
            {
                if (subvertex.ConnectedVertexOnEdge.TriangulationVertex == null)
                {
                    garvotorMessageBox.ShowMessage("Error: No Vertex in Neighbour LocalEdgeContainer 815 !!", null);
                    return;
                }
            }
            else
            {
                if (subvertex.TriangulationVertex == null)
                {
                    // AddPointWithCheck may return a point that is already present;
                    // IsLastAddedPointNew tells the two cases apart. Only new points are recorded
                    // in the container lists, but the subvertex is bound in both cases.
                    triangulation.InternalPointData.CreateSearchDataIfNeeded();
                    constrainedTriangulationVertex newvertex = triangulation.InternalPointData.AddPointWithCheck(subvertex);
                    if (triangulation.InternalPointData.IsLastAddedPointNew)
                    {
                        edgecontainer.TriangulationVertexList.Add(newvertex);
                        newpointlist.Add(newvertex);
                    }
                    subvertex.TriangulationVertex = newvertex;
                }
            }
        }

        /// <summary>
        /// Sets the shared 1e-9 absolute and relative tolerance used by the corner binding and
        /// point-on-line checks; because Global is static, it stays in force for every later
        /// geometric call until changed.
        /// </summary>
        public static void SetCalculationStandardTolerance()
        {
            Global.AbsoluteEpsilon = 0.000000001d;
            Global.RelativeEpsilon = 0.000000001d;
            Global.MaxRandom = 1.0;
        }

        /// <summary>
        /// Sets the same values as SetCalculationStandardTolerance and is applied right before the
        /// Delaunay calls.
        /// </summary>
        public void SetTriangulationTolerance()
        {
            Global.AbsoluteEpsilon = 0.000000001d;
            Global.RelativeEpsilon = 0.000000001d;
            Global.MaxRandom = 1.0;
        }

        /// <summary>
        /// Splits one selected triangle. Its three corners and every vertex on its edges become
        /// points, the edge chains become outline constraints, and its internal cut lines become
        /// further constraints before the constrained Delaunay triangulation runs. Kept pieces go
        /// into the target group, and the source triangle is then flagged as no longer used.
        /// </summary>
        public void TriangulateTriangle(LocalNeighbourTriangle owntri)
        {
            SetCalculationStandardTolerance();

            PointSet ps = new PointSet();
            List<Edge> cs = new List<Edge>();

            // Corners are added first so the edge chains below find and reuse these exact
            // instances, which keeps segment end points identical by reference to points in ps.
            ps.Add(owntri.Original.Vertex1);
            ps.Add(owntri.Original.Vertex2);
            ps.Add(owntri.Original.Vertex3);

            // Each edge chain runs from the start point through the sorted stored vertices to the
            // end point. A missing edge only shows a message, and the triangle is triangulated
            // without that part of its outline.
            if (null != owntri.EdgeT1)
            {
                AddEdgeContainerAsSortedVertexList(owntri, ((LocalNeighbourEdge)owntri.EdgeT1), ps, cs, true);
            }
            else
            {
                MessageBox.Show("ERROR 314.." + "\n" + "NOT VALID TRIANGLE - EDGE 1");
            }

            if (null != owntri.EdgeT2)
            {
                AddEdgeContainerAsSortedVertexList(owntri, ((LocalNeighbourEdge)owntri.EdgeT2), ps, cs, true);
            }
            else
            {
                MessageBox.Show("ERROR 315.." + "\n" + "NOT VALID TRIANGLE - EDGE 2");
            }

            if (null != owntri.EdgeT3)
            {
                AddEdgeContainerAsSortedVertexList(owntri, ((LocalNeighbourEdge)owntri.EdgeT3), ps, cs, true);
            }
            else
            {
                MessageBox.Show("ERROR 316.." + "\n" + "NOT VALID TRIANGLE - EDGE 3");
            }

            // concaounter marks where the outline segments end in cs; everything
            // AddTriangleContainerAsCutEdges appends sits at or after that index.
            int concounter = 0;
            int concaounter = cs.Count;
            AddTriangleContainerAsCutEdges(owntri, ps, cs);
            SetCalculationStandardTolerance();
            // Walks the cut edges backwards, so the segments appended at the end of cs when an
            // edge is split have indices above a and are not visited again.
            for (int a = cs.Count - 1; a >= concaounter; --a)
            {
                Edge actconedge = cs[a];
                // A temporary edge over the same end points collects every point of ps that lies
                // on the cut edge.
                LocalNeighbourEdge actedge = new LocalNeighbourEdge(actconedge, null);
                for (int m = concounter; m < ps.Count; ++m)
                {
                    constrainedTriangulationVertex checkpoint = (constrainedTriangulationVertex)ps[m];
                    if ((object)checkpoint != (object)((Edge)actedge).StartPoint && (object)checkpoint != (object)((Edge)actedge).EndPoint)
                    {
                        GeoPoint newpointondistance = new GeoPoint();
                        double distpoint = 0.0;
                        // A point counts only when a perpendicular from it meets the edge; other
                        // points are ignored however close they are.
                        if (GeoTool.MeetPointDef.MeetAbsolute == LOCAL_CheckPointOnLineDistance(((Edge)actedge).StartPoint, ((Edge)actedge).EndPoint, checkpoint, ref newpointondistance, out distpoint))
                        {
                            SetCalculationStandardTolerance();
                            // With the standard tolerance this is 5e-9. Example: a point P lying
                            // 3e-9 from a cut edge A–B is added to the temporary edge, and A–B is
                            // then replaced by A–P and P–B.
                            double currenteps = Global.RelativeEpsilon * 5.0;
                            if (distpoint <= currenteps)
                            {
                                LocalEdgeContainer.LocalVertex activeuserpoint = actedge.InternalEdgeContainer.AddVertexWithoutEdge(checkpoint.X, checkpoint.Y, checkpoint.Z);
                                activeuserpoint.SetTriangulationVertex((constrainedTriangulationVertex)checkpoint);
                            }
                        }
                    }
                }
                // When no point lies on the edge, the original cut edge stays in cs unchanged.
                if (actedge.InternalEdgeContainer.ContainerVertexList.Count > 0)
                {
                    cs.RemoveAt(a);
                    // outlineflag false marks the split segments as internal, unlike the chains
                    // built from the triangle's edges.
                    AddEdgeContainerAsSortedVertexList(owntri, actedge, ps, cs, false);
                }
            }
            ConstraintDelaunayTriangulation2d dt2d = null;

            HasTriangulationError = false;
            // The first attempt uses points and constraints; if it throws, a second attempt
            // triangulates the points without constraints. If that also throws, a message is shown
            // and HasTriangulationError stays true, so nothing is added and the source triangle
            // remains in use.
            try
            {
                dt2d = new ConstraintDelaunayTriangulation2d();
                dt2d.TriangulationPoints = ps;
                dt2d.Constraints = cs;
                SetTriangulationTolerance();
                SetTriangulationTolerance();
                if (false == IsGraphicalDebuggingActive)
                {
                    dt2d.Triangulate(true);
                }
            }
            catch
            {
                try
                {
                    dt2d = new ConstraintDelaunayTriangulation2d();
                    dt2d.TriangulationPoints = ps;
                    SetTriangulationTolerance();
                    dt2d.Triangulate(true);
                }
                catch (System.Exception exeption)
                {
                    MessageBox.Show("ERROR TRIANGULATION FUNCTION: " + exeption.Message);
                    HasTriangulationError = true;
                }
            }
            if (false == HasTriangulationError)
            {
                List<Triangle> resultlist = dt2d.GetTriangles();
                // With two or more triangles the result is trimmed: the neighbour tool builds
                // hulls and is given the constraints in cs, then the remove tool flags triangles
                // it can reach from the hull without crossing a linked edge.
                if (resultlist.Count > 1)
                {
                    TriangulationNeighbourTool tetool = new TriangulationNeighbourTool();
                    tetool.SetData(resultlist.AsReadOnly());
                    tetool.CalculateHulls();
                    tetool.ConnectNeighbourEdgesToCreationConstraints(cs);
                    TriangulationToolRemoveOutside removetool = new TriangulationToolRemoveOutside();
                    removetool.RemoveTriangles(tetool);

                    foreach (Triangle resulttri in resultlist)
                    {
                        // IsCurrentlyUsedTriangle is the flag the remove tool clears on triangles
                        // it reaches.
                        if (resulttri.IsCurrentlyUsedTriangle)
                        {
                            CurrentContainerTriangleGroup.AddTriangle(resulttri);
                        }
                        else
                        {
                            if (SaveNotAddedTriangles)
                            {
                                NotAddedTriangles.Add(resulttri);
                            }
                        }
                    }
                }

                else
                {
                    // A single triangle is added without trimming.
                    if (resultlist.Count > 0)
                    {
                        foreach (Triangle resulttri in resultlist)
                        {
                            CurrentContainerTriangleGroup.AddTriangle(resulttri);
                        }
                    }
                }
                // The source triangle is flagged unused whenever triangulation did not fail, even
                // for an empty result, so its pieces take its place in the group.
                owntri.Original.IsCurrentlyUsedTriangle = false;
            }
        }

        /// <summary>
        /// Returns whether the triangle's Center lies inside the region tested by inside.
        /// </summary>
        private static bool CheckTriangleInside(
            GeoToolInside inside,
            Triangle tri)
        {
            if (inside.CheckPointInside(tri.Center))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the instance already in ps when IndexOf finds newpoint, otherwise adds newpoint
        /// and returns it. Reusing stored instances matters because later steps compare points by
        /// reference. A null point shows a message and returns null, and callers drop any segment
        /// with a null end.
        /// </summary>
        public Point AddOrGetPointsetPoint(
            LocalNeighbourTriangle tri,
            PointSet ps,
            Point newpoint)
        {
            Point result = null;
            if (newpoint == null)
            {
                MessageBox.Show("NULL POINT");
                return null;
            }

            // IndexOf runs under the 1e-9 tolerance set here, whatever tolerance the caller set
            // before.
            SetCalculationStandardTolerance();

            int pointsetindex = ps.IndexOf(newpoint);

            if (pointsetindex >= 0)
            {
                result = ps[pointsetindex];
            }
            else
            {
                int addindex = ps.Add(newpoint);
                result = newpoint;
            }

            return result;
        }

        /// <summary>
        /// Appends the edge's vertex chain to cs as consecutive segments. Example: start S, stored
        /// vertices V1 and V2 and end E give S–V1, V1–V2 and V2–E; if V1 resolves to the same
        /// instance as S, the S–V1 segment is dropped because both its ends are the same object.
        /// </summary>
        public void AddEdgeContainerAsSortedVertexList(
            LocalNeighbourTriangle tri,
            LocalNeighbourEdge nbedge,
            PointSet ps,
            List<Edge> cs,
            bool outlineflag)
        {
            // The 1e-12 setting applies to GetSortedVertexList; the first AddOrGetPointsetPoint
            // call restores 1e-9.
            Global.AbsoluteEpsilon = 0.000000000001d;
            Global.RelativeEpsilon = 0.000000000001d;

            // Sorting from the edge's start point orders the chain from start to end.
            var sl = nbedge.InternalEdgeContainer.GetSortedVertexList(nbedge.StartPoint);
            List<Point> linearray = new List<Point>();

            linearray.Add(AddOrGetPointsetPoint(tri, ps, nbedge.StartPoint));

            foreach (var s in sl)
            {
                // Uses the triangulation vertex bound during snapping or registration, not the
                // stored vertex itself.
                constrainedTriangulationVertex subpoint = s.GetTriangulationVertex();
                linearray.Add(AddOrGetPointsetPoint(tri, ps, subpoint));
            }
            linearray.Add(AddOrGetPointsetPoint(tri, ps, nbedge.EndPoint));

            for (int a = 1; a < linearray.Count; ++a)
            {
                LocalNeighbourEdge actedge = new LocalNeighbourEdge(null);
                actedge.StartPoint = linearray[a - 1];
                actedge.EndPoint = linearray[a];

                if ((actedge.StartPoint != null) & (actedge.EndPoint != null))
                {
                    if ((object)actedge.StartPoint != (object)actedge.EndPoint)
                    {
                        actedge.IsOutlineEdge = outlineflag;
                        cs.Add(actedge);
                    }
                }
            }
        }

        /// <summary>
        /// Measures a point's distance to the line through linepa and linepe by intersecting that
        /// line with a perpendicular drawn through the point. Returns MeetAbsolute with distance
        /// and nearestpoint filled when they meet, otherwise MeetNot with distance left at
        /// double.MaxValue. Line ends closer together than AbsoluteEpsilon also give MeetNot.
        /// </summary>
        public static GeoTool.MeetPointDef LOCAL_CheckPointOnLineDistance(
            InterfacePointBase linepa,
            InterfacePointBase linepe,
            InterfacePointBase checkp,
            ref GeoPoint nearestpoint,
            out double distance)
        {
            GeoTool.MeetPointDef result =
                GeoTool.MeetPointDef.MeetNot;

            distance = double.MaxValue;
            double epsilon =
                Global.AbsoluteEpsilon;

            if (linepa != null)
            {
                if (linepe != null)
                {
                    if (GeoTool.Get().PointDistance(linepa, linepe) > epsilon)
                    {
                        // Adding GeoTool.M_PI_2 turns the line's direction a quarter turn to give
                        // the perpendicular direction.
                        double directionpp = GeoTool.Get().PointDirection(
                            linepa,
                            linepe) + GeoTool.M_PI_2;

                        GeoPoint secondlineinrightpoint = new GeoPoint(checkp);
                        GeoPoint thirdlineinrightpoint = new GeoPoint();
                        // The perpendicular segment is built from the check point with a length of
                        // 1000, and LineChangeLength then adjusts both of its ends.
                        bool lsxg = GeoTool.Get().CalculatePointVector(
                            secondlineinrightpoint,
                            1000.0,
                            directionpp,
                            ref thirdlineinrightpoint);

                        bool lsg = GeoTool.Get().LineChangeLength(
                            ref secondlineinrightpoint,
                            ref thirdlineinrightpoint,
                            1000,
                            1000);

                        // The line's end points are flattened to Z = 0 before intersecting.
                        Edge lsb = new Edge(
                            new Point(linepa.X, linepa.Y, 0),
                            new Point(linepe.X, linepe.Y, 0));

                        Edge perpline = new Edge(
                            new Point(secondlineinrightpoint),
                            new Point(thirdlineinrightpoint));

                        Point resultpoint =
                            lsb.Intersect3d(perpline);

                        if (null != resultpoint)
                        {
                            // The distance is measured from the original check point to the
                            // intersection found on the line.
                            double resultdisstance = GeoTool.Get().PointDistance(checkp, resultpoint);

                            distance = resultdisstance;

                            nearestpoint.set(resultpoint);
                            result = GeoTool.MeetPointDef.MeetAbsolute;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Turns each valid internal cut line of the triangle into constraint segments between
        /// consecutive vertices, reusing point instances from ps. Segments whose two ends resolve
        /// to one instance are skipped, and a null end shows a message.
        /// </summary>
        public void AddTriangleContainerAsCutEdges(LocalNeighbourTriangle nbtri, PointSet ps, List<Edge> cs)
        {
            if (nbtri.InternalEdgeContainer.HasData())
            {
                foreach (LocalEdgeContainer.LocalEdge le in nbtri.InternalEdgeContainer.EdgeList)
                {
                    if (le.IsValid)
                    {
                        for (int lc = 1; lc < le.VertexList.Count; ++lc)
                        {
                            LocalNeighbourEdge actedge = new LocalNeighbourEdge(null);
                            actedge.StartPoint = AddOrGetPointsetPoint(nbtri, ps, le.VertexList[lc - 1].GetTriangulationVertex());
                            actedge.EndPoint = AddOrGetPointsetPoint(nbtri, ps, le.VertexList[lc].GetTriangulationVertex());

                            if ((actedge.StartPoint != null) & (actedge.EndPoint != null))
                            {
                                if ((object)actedge.StartPoint != (object)actedge.EndPoint)
                                {
                                    cs.Add(actedge);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Error 10782");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Merges 2D duplicate points at 1e-12; only when that changes the count does it drop edges
        /// whose end points ps no longer contains, tested at 1e-16.
        /// </summary>
        private static void PerformCheckProductionStandard(PointSet triangulationPoints, ref List<Edge> triangulationEdges)
        {
            Global.AbsoluteEpsilon = 0.000000000001d;
            Global.RelativeEpsilon = 0.000000000001d;
            Global.MaxRandom = 1.0;

            int counter1 = triangulationPoints.Count;
            triangulationPoints.RemoveMultiplePoints2d();

            int counter2 = triangulationPoints.Count;
            if (counter1 != counter2)
            {
                MessageBox.Show("ERROR - COUNTER - PERFORM TRIANGULATION" + "\nCOUNTER 1: " + counter1.ToString() + "\nCOUNTER 2: " + counter2.ToString());

                Global.AbsoluteEpsilon = 0.0000000000000001d;
                Global.RelativeEpsilon = 0.0000000000000001d;
                Global.MaxRandom = 1.0;

                List<Edge> removeedges = new List<Edge>();
                foreach (Edge cse in triangulationEdges)
                {
                    if (triangulationPoints.Contains(cse.StartPoint) == false || (triangulationPoints.Contains(cse.EndPoint)) == false)
                    {
                        removeedges.Add(cse);
                    }
                }

                if (removeedges.Count > 0)
                {
                    MessageBox.Show("ERROR - COUNTER - REMOVE EDGES - COUNT: " + removeedges.Count.ToString());

                    foreach (Edge removeedge in removeedges)
                    {
                        triangulationEdges.Remove(removeedge);
                    }
                }
            }
        }

        /// <summary>
        /// Runs a series of cleanup passes on points and constraint edges. Each pass draws the
        /// edges it drops on the shared TGL display list, which is cleared first, so only the
        /// latest pass stays visible.
        /// </summary>
        private static void PerformCheckComplete(PointSet triangulationPoints, ref List<Edge> triangulationEdges)
        {
            Global.AbsoluteEpsilon = 0.000001d;
            Global.RelativeEpsilon = 0.000001d;
            Global.MaxRandom = 1.0;

            // Duplicate points within 1e-6 are merged first; a change in the count is only
            // reported.
            int counter1 = triangulationPoints.Count;
            triangulationPoints.RemoveMultiplePoints2d();

            int counter2 = triangulationPoints.Count;
            if (counter1 != counter2)
            {
                MessageBox.Show("LOCAL CDT DGM ERROR - COUNTER - PERFORM CHECK COMPLETE" + "\nCOUNTER 1: " + counter1.ToString() + "\nCOUNTER 2: " + counter2.ToString());
            }

            Global.AbsoluteEpsilon = 0.0000000000000001d;
            Global.RelativeEpsilon = 0.0000000000000001d;
            Global.MaxRandom = 1.0;

            List<Edge> removeedges = new List<Edge>();
            int errorcount = 0;
            int operrorcount = 0;

            // Constraint edges shorter than 0.001 are dropped.
            double allowliprofileepsilon = 0.001d;

            foreach (Edge cse in triangulationEdges)
            {

                // An edge is dropped when either end is missing from ps by Contains, or is not the
                // very instance stored there.
                if (triangulationPoints.Contains(cse.StartPoint) == false ||
                    (triangulationPoints.Contains(cse.EndPoint) == false) ||
                    (CheckPointsetContainsReference(triangulationPoints, cse.StartPoint) == false) ||
                    (CheckPointsetContainsReference(triangulationPoints, cse.EndPoint) == false))
                {
                    removeedges.Add(cse);
                    errorcount++;
                }
                else
                {
                    double profizm = GeoTool.Get().PointDistance(cse.StartPoint, cse.EndPoint);
                    if (profizm < allowliprofileepsilon)
                    {
                        removeedges.Add(cse);
                        operrorcount++;
                    }
                }
            }

            if (removeedges.Count > 0)
            {
                localDisplayList killer = StandardDataSourceModule.TGL;
                killer.Clear();
                killer.AddColorDef(Color.YellowGreen);
                // Removal happens after the scan, because changing triangulationEdges inside its
                // own foreach would throw.
                foreach (Edge removeedge in removeedges)
                {
                    killer.AddLine2D(removeedge.StartPoint, removeedge.EndPoint, 3);
                    bool succ = triangulationEdges.Remove(removeedge);
                }
                killer.ModuleGraphic.RedrawTemp();
            }

            removeedges.Clear();
            // Every pair is tested in both orders, so each crossing pair lands in removeedges
            // twice, and the second Remove then returns false.
            foreach (Edge edgea in triangulationEdges)
            {
                foreach (Edge edgeb in triangulationEdges)
                {
                    if (edgea != edgeb)
                    {

                        EdgeCutTool.SetCutEdges(edgea, edgeb);
                        EdgeCutTool.PerformFunctionEdgeRelations();
                        if (EdgeCutTool.HasEdgeCuts())
                        {
                            removeedges.Add(edgea);
                            removeedges.Add(edgeb);
                        }
                    }
                }
            }
            if (removeedges.Count > 0)
            {
                localDisplayList killer = StandardDataSourceModule.TGL;
                killer.Clear();
                killer.AddColorDef(Color.Magenta);
                foreach (Edge removeedge in removeedges)
                {
                    killer.AddLine2D(removeedge.StartPoint, removeedge.EndPoint, 1);
                    bool succ = triangulationEdges.Remove(removeedge);
                }
                killer.ModuleGraphic.RedrawTemp();
            }

            // Doppelt und Getauscht
            removeedges.Clear();
            // Drops both edges of any pair that shares the same two end instances in either
            // direction; continue skips the reversed test once a same-direction match is found.
            foreach (Edge edge in triangulationEdges)
            {

                foreach (Edge edge2 in triangulationEdges)
                {
                    if (edge != edge2)
                    {
                        if ((object)edge.StartPoint == (object)edge2.StartPoint)
                        {
                            if ((object)edge.EndPoint == (object)edge2.EndPoint)
                            {
                                removeedges.Add(edge);
                                removeedges.Add(edge2);
                                continue;
                            }
                        }

                        if ((object)edge.StartPoint == (object)edge2.EndPoint)
                        {
                            if ((object)edge.EndPoint == (object)edge2.StartPoint)
                            {
                                removeedges.Add(edge);
                                removeedges.Add(edge2);
                            }
                        }
                    }
                }
            }

            if (removeedges.Count > 0)
            {
                localDisplayList killer = StandardDataSourceModule.TGL;
                killer.Clear();
                killer.AddColorDef(Color.Magenta);
                foreach (Edge removeedge in removeedges)
                {
                    killer.AddLine2D(removeedge.StartPoint, removeedge.EndPoint, 1);
                    bool succ = triangulationEdges.Remove(removeedge);
                }
                killer.ModuleGraphic.RedrawTemp();
            }
            removeedges.Clear();

            // Repeats the duplicate test by distance: both ends within 1e-4 of each other, in the
            // same or reversed order.
            double copepsilont = 0.0001d;
            foreach (Edge edge in triangulationEdges)
            {
                foreach (Edge edge2 in triangulationEdges)
                {
                    if (edge != edge2)
                    {
                        if (GeoTool.Get().PointDistance(edge.StartPoint, edge2.StartPoint) < copepsilont)
                        {
                            if (GeoTool.Get().PointDistance(edge.EndPoint, edge2.EndPoint) < copepsilont)
                            {
                                removeedges.Add(edge);
                                removeedges.Add(edge2);
                                continue;
                            }
                        }

                        if (GeoTool.Get().PointDistance(edge.StartPoint, edge2.EndPoint) < copepsilont)
                        {
                            if (GeoTool.Get().PointDistance(edge.EndPoint, edge2.StartPoint) < copepsilont)
                            {
                                removeedges.Add(edge);
                                removeedges.Add(edge2);
                            }
                        }
                    }
                }
            }

            if (removeedges.Count > 0)
            {
                localDisplayList killer = StandardDataSourceModule.TGL;
                killer.Clear();
                killer.AddColorDef(Color.Magenta);
                foreach (Edge removeedge in removeedges)
                {
                    killer.AddLine2D(removeedge.StartPoint, removeedge.EndPoint, 1);
                    bool succ = triangulationEdges.Remove(removeedge);
                }
                killer.ModuleGraphic.RedrawTemp();
            }
        }

        /// <summary>
        /// Reference search that ignores tolerance, so a point with equal coordinates but a
        /// different object returns false.
        /// </summary>
        private static bool CheckPointsetContainsReference(PointSet triangulationPoints, Point checkpoint)
        {
            foreach (Point check in triangulationPoints.ToList())
            {
                if ((object)check == (object)checkpoint)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Binds each stored vertex of the triangle to a corner when it lies within 1e-9 of it in
        /// 2D. Otherwise, if the vertex has no triangulation vertex and no edge connection, it is
        /// projected onto the first edge it lies within 1e-9 of. Example: a vertex 5e-10 from
        /// Vertex2 is bound to Vertex2; a vertex 4e-10 off the index-1 edge is moved onto that edge
        /// and connected to a new vertex on it.
        /// </summary>
        public static void SECOND_PerformTriangulationCOMPLETE_CHECKTRIANGLE(LocalNeighbourTriangle checktri)
        {
            SetCalculationStandardTolerance();
            double currenteps = Global.RelativeEpsilon;
            double currenteps2 = Global.RelativeEpsilon;

            foreach (LocalEdgeContainer.LocalVertex cp in checktri.InternalEdgeContainer.GetVertexList())
            {
                if (GeoTool.Get().CoordDistance2D(cp.X, cp.Y, checktri.Original.Vertex1.X, checktri.Original.Vertex1.Y) < currenteps)
                {
                    // Clearing the connection makes registration keep this corner binding rather
                    // than defer to an edge vertex.
                    cp.ConnectedVertexOnEdge = null;
                    cp.SetTriangulationVertex((constrainedTriangulationVertex)checktri.Original.Vertex1);
                    cp.HasMovedToEdge = true;
                }
                else if (GeoTool.Get().CoordDistance2D(cp.X, cp.Y, checktri.Original.Vertex2.X, checktri.Original.Vertex2.Y) < currenteps)
                {
                    cp.ConnectedVertexOnEdge = null;
                    cp.SetTriangulationVertex((constrainedTriangulationVertex)checktri.Original.Vertex2);
                    cp.HasMovedToEdge = true;
                }
                else if (GeoTool.Get().CoordDistance2D(cp.X, cp.Y, checktri.Original.Vertex3.X, checktri.Original.Vertex3.Y) < currenteps)
                {
                    cp.ConnectedVertexOnEdge = null;
                    cp.SetTriangulationVertex((constrainedTriangulationVertex)checktri.Original.Vertex3);
                    cp.HasMovedToEdge = true;
                }

                if (null == cp.ConnectedVertexOnEdge)
                {
                    if (null == cp.GetTriangulationVertex())
                    {
                        // Edges are tried in index order 1 to 3 and the loop stops at the first
                        // match, so a vertex near two edges goes to the lower index.
                        for (int lw = 1; lw < 4; lw++)
                        {
                            LocalNeighbourEdge goedge = (LocalNeighbourEdge)checktri.GetNeighbourEdgeByIndex(lw);
                            double amind;
                            GeoPoint nearestpointondistance = new GeoPoint();

                            if (GeoTool.MeetPointDef.MeetAbsolute ==
                                LOCAL_CheckPointOnLineDistance(
                                    ((Edge)goedge).StartPoint,
                                    ((Edge)goedge).EndPoint,
                                    cp,
                                    ref nearestpointondistance,
                                    out amind))
                            {
                                if (amind < currenteps2)
                                {
                                    // The vertex itself is moved onto the edge, so it shares X and
                                    // Y with the new edge vertex; Z is kept.
                                    cp.X = nearestpointondistance.X;
                                    cp.Y = nearestpointondistance.Y;
                                    LocalEdgeContainer.LocalVertex va = goedge.InternalEdgeContainer.AddVertexWithoutEdge(nearestpointondistance.X, nearestpointondistance.Y, cp.Z);
                                    if (null != va)
                                    {
                                        cp.ConnectedVertexOnEdge = va;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Check Error 616");
                                    }
                                    cp.HasMovedToEdge = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binds each stored edge vertex lying within 1e-9 in 2D of the edge's start or end to that
        /// end point; the start wins when both are that close. A vertex with an edge connection is
        /// only reported.
        /// </summary>
        public void SECOND_PerformTriangulationCOMPLETE_CHECKEDGE(LocalNeighbourEdge checkedge)
        {
            SetCalculationStandardTolerance();
            double currenteps = Global.RelativeEpsilon;

            foreach (LocalEdgeContainer.LocalVertex cp in checkedge.InternalEdgeContainer.GetVertexList())
            {
                if (null != cp.ConnectedVertexOnEdge)
                {
                    garvotorMessageBox.ShowMessage("Check CDT Error 520", null);
                }

                if (GeoTool.Get().CoordDistance2D(cp.X, cp.Y, ((Edge)checkedge).StartPoint.X, ((Edge)checkedge).StartPoint.Y) < currenteps)
                {
                    cp.SetTriangulationVertex((constrainedTriangulationVertex)((Edge)checkedge).StartPoint);
                }
                else if (GeoTool.Get().CoordDistance2D(cp.X, cp.Y, ((Edge)checkedge).EndPoint.X, ((Edge)checkedge).EndPoint.Y) < currenteps)
                {
                    cp.SetTriangulationVertex((constrainedTriangulationVertex)((Edge)checkedge).EndPoint);
                }
            }
        }

        /// <summary>
        /// Flags triangles as unused by spreading from hull edges through edges that have no linked
        /// object.
        /// </summary>
        public class TriangulationToolRemoveOutside
        {
            public int RemoveCounter = 0;

            public TriangulationToolRemoveOutside()
            {
            }

            /// <summary>
            /// RemoveCounter is reset here and counts the triangles flagged during the call.
            /// </summary>
            public void RemoveTriangles(TriangulationNeighbourTool nbtool)
            {
                RemoveCounter = 0;
                foreach (var hdata in nbtool.OwnHullData.ListOfHulls)
                {
                    foreach (var su in hdata.HullEdges)
                    {
                        CheckCurrentEdge(su.OriginalEdge);
                    }
                    return;
                }
            }

            /// <summary>
            /// Flags both triangles of an unlinked edge without spreading any further.
            /// </summary>
            public void CheckCurrentEdgeWithoutNeighbourRemoval(TriangulationNeighbourTool.NeighbourEdge nbedge)
            {
                if (null != nbedge)
                {
                    if (nbedge.ConnectedObject == null)
                    {
                        if (nbedge.NeighbourONE != null)
                        {
                            nbedge.NeighbourONE.IsCurrentlyUsedTriangle = false;
                        }
                        if (nbedge.NeighbourTWO != null)
                        {
                            nbedge.NeighbourTWO.IsCurrentlyUsedTriangle = false;
                        }
                    }
                }
            }

            /// <summary>
            /// The flag is cleared before the edges are visited, so the recursion cannot return to
            /// this triangle; each unlinked edge then passes removal on to its other neighbour.
            /// </summary>
            public void RemoveCurrentTriangle(TriangulationNeighbourTool.NeighbourTriangle nbtri)
            {
                if (nbtri.IsCurrentlyUsedTriangle)
                {
                    nbtri.IsCurrentlyUsedTriangle = false;
                    CheckCurrentEdge(nbtri.EdgeT1);
                    CheckCurrentEdge(nbtri.EdgeT2);
                    CheckCurrentEdge(nbtri.EdgeT3);
                    RemoveCounter++;
                }
            }

            /// <summary>
            /// An edge with ConnectedObject set stops the spread, so only triangles reachable
            /// through unlinked edges are flagged.
            /// </summary>
            public void CheckCurrentEdge(TriangulationNeighbourTool.NeighbourEdge nbedge)
            {
                if (null != nbedge)
                {
                    if (nbedge.ConnectedObject == null)
                    {
                        if (nbedge.NeighbourONE != null)
                        {
                            if (nbedge.NeighbourONE.IsCurrentlyUsedTriangle)
                            {
                                RemoveCurrentTriangle(nbedge.NeighbourONE);
                            }
                        }

                        if (nbedge.NeighbourTWO != null)
                        {
                            if (nbedge.NeighbourTWO.IsCurrentlyUsedTriangle)
                            {
                                RemoveCurrentTriangle(nbedge.NeighbourTWO);
                            }
                        }
                    }
                }
            }


            /// <summary>
            /// Returns the object linked to the edge, cast to LocalNeighbourEdge, or null when
            /// nothing is linked.
            /// </summary>
            public LocalNeighbourEdge GetConnectedEdge(TriangulationNeighbourTool.NeighbourEdge nbedge)
            {
                if (nbedge.ConnectedObject != null)
                {
                    return (LocalNeighbourEdge)nbedge.ConnectedObject;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
