/*
 * Builds and maintains an adjacency model over a triangulation. Each source Triangle is wrapped in
 * a NeighbourTriangle, each vertex is indexed in a point-keyed dictionary of
 * TrianglePointConnections, and each shared side becomes one NeighbourEdge. SetData drives the
 * build in a fixed order: wrap the valid triangles, register every triangle at its three vertices,
 * resolve side neighbours through those vertex lists, create edges, register edges at their
 * endpoints, and tag edges that lie along the container's user edges. Usage filtering, edge flips,
 * hull tracing, area sums and line cuts all read and edit this shared state. Any triangle that is
 * removed or flipped must therefore also be updated in the vertex lists and the edge list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using valtenia.VectorGeometry;
using solsaBex;
using pelvaRio;
using fenreNo;
using lorlaZa;
using System.Drawing;
using drareTra;
using GeometrieManager;
using System.Linq;
using Point = valtenia.VectorGeometry.Point;

namespace zalroRia
{
    public partial class TriangulationNeighbourTool : TriangulationCalculationContextEmbeddedTool, garvotor_interface_triangulationNeighbourTool
    {
        /// <summary>
        /// Set to true only at the end of the SetData overloads that build the model, and set back
        /// to false by RemoveData; no other code here changes it.
        /// </summary>
        private bool hasData = false;
        public bool HasData { get => hasData; set => hasData = value; }

        /// <summary>
        /// Holds one wrapper per accepted source triangle. The removal methods drop entries by
        /// walking backwards. Unused triangles stay in the list until
        /// RemoveUnusedTriangleFromOriginalAndNeighbourTool deletes them.
        /// </summary>
        public List<NeighbourTriangle> NeighbourTriangleList = new List<NeighbourTriangle>();
        /// <summary>
        /// Every shared side appears once here, because CreateTriangleNeighbourEdges reuses the
        /// edge the neighbour already stores. A border side gets an edge with only NeighbourONE
        /// set.
        /// </summary>
        public List<NeighbourEdge> ListOfNeighbourEdges = new List<NeighbourEdge>();
        /// <summary>
        /// Keyed by the vertex objects of the triangles. Neighbour search only works when adjacent
        /// triangles use vertex keys that the dictionary treats as equal. GetPointConnection
        /// returns null for a point that was never registered.
        /// </summary>
        private Dictionary<Point, TrianglePointConnections> PointConnections = new Dictionary<Point, TrianglePointConnections>();
        /// <summary>
        /// Maps each user edge of the container to the NeighbourEdges found along it. Filled
        /// through AddEdgeConnection; GetEdgeConnection throws for an edge that was never added.
        /// </summary>
        private Dictionary<isl_interface_dgmHorizonEdge, EdgeToEdgeConnections> EdgeConnections = new Dictionary<isl_interface_dgmHorizonEdge, EdgeToEdgeConnections>();
        /// <summary>
        /// Overwritten by CalculateAreaData with the sums over the triangles currently in use.
        /// </summary>
        public double AreaValue2D;
        public double AreaValue3D;
        /// <summary>
        /// Set by SetData(TriangulationContainer, ...) and reset to null by the TriangleGroup and
        /// triangle-list overloads. Every method that calls GetStandardSolidgroup, Groups or
        /// InternalCalculationData on it needs it to be non-null.
        /// </summary>
        public TriangulationContainer OriginalTriangulationContainer;
        /// <summary>
        /// When true, the neighbour getters of triangles and edges also return neighbours that are
        /// not in use. When false, an unused neighbour reads as null, so its side looks like a
        /// border to every count, border test and hull walk.
        /// </summary>
        public bool FLAG_DataWithUnusedTriangles = false;

        public bool CalculationModeNeighbourTriangles = true;
        /// <summary>
        /// Read by SetData: when false, no NeighbourEdges are created and user edges are not
        /// tagged.
        /// </summary>
        public bool CalculationModeNeighbourEdges = true;
        /// <summary>
        /// Checked only inside the edge branch of SetData. It gates registering each edge at its
        /// two endpoint connections, and user-edge tagging and hull tracing look edges up there.
        /// </summary>
        public bool CalculationModeNeighbourLinks = true;

        #region DataForHULL
        /// <summary>
        /// Works as a set of triangles already visited by CalculateHull; key and value are the same
        /// object. Dictionary.Add throws ArgumentException if a triangle is added twice.
        /// </summary>
        private Dictionary<NeighbourTriangle, NeighbourTriangle> HullUsedTriangles = new Dictionary<NeighbourTriangle, NeighbourTriangle>();
        /// <summary>
        /// Vertex sequence collected by the triangle-based hull walk. CalculateHull replaces the
        /// list at each start.
        /// </summary>
        private List<Point> HullPoints = new List<Point>();
        /// <summary>
        /// Cursor of the hull walk. FindFirstTriangle sets it to the start vertex, and AddHullPoint
        /// advances it to each appended point.
        /// </summary>
        private Point LastHullPoint = null;
        #endregion

        public bool AddNewTriangles = false;

        public static graphicDataSourceModule GDS;
        /// <summary>
        /// Receives the hulls traced by CalculateHulls. Used by the hull-inside checks, hull area,
        /// hull length and RemoveTrianglesInsideHulls.
        /// </summary>
        public HullDefinitionData OwnHullData = new HullDefinitionData();

        #region InterfaceFunction
        public TriangulationNeighbourTool() : base() { }
        /// <summary>
        /// These interface callbacks for added or changed triangles, vertices and neighbour
        /// triangles return without touching the neighbour model. Of this group, only
        /// IF_RemoveVertex changes it.
        /// </summary>
        public override void IF_AddTriangle(Triangle tri)
        {
            return;
        }
        public override void IF_ChangeTriangle(Triangle tri)
        {
            return;
        }
        public override void IF_RemoveTriangle(Triangle tri)
        {
            return;
        }

        public override void IF_AddNeighbourTriangle(garvotor_interface_triangulationNeighbourToolTriangle tri)
        {
            return;
        }

        public override void IF_RemoveNeighbourTriangle(garvotor_interface_triangulationNeighbourToolTriangle tri)
        {
            return;
        }

        public override void IF_AddVertex(Point point)
        {
            return;
        }
        public override void IF_ChangeVertex(Point point)
        {
            return;
        }

        /// <summary>
        /// Detaches every triangle touching the vertex and marks each one unused, then deletes the
        /// unused wrappers and the edges left with no visible neighbour. Nothing happens when the
        /// vertex has no point connection.
        /// </summary>
        public override void IF_RemoveVertex(Point vertex)
        {
            TrianglePointConnections pc = GetPointConnection(vertex);
            if(pc != null)
            {
                foreach(NeighbourTriangle nbtri in pc.Triangles)
                {
                    nbtri.REMOVE_CONNECTIONS_COMPLETE(this);
                    nbtri.IsCurrentlyUsedTriangle = false;
                }
                // Must run after the flags are cleared, because it selects triangles by flag. The
                // orphaned-edge pass comes last, since detaching triangles is what leaves edges
                // without neighbours.
                RemoveUnusedTriangleFromOriginalAndNeighbourTool();
                RemoveAllOrphanedNeighbourEdges();
            }
        }

        #endregion

        #region TrianglelistExtents

        /// <summary>
        /// Grows ext by all three vertices of every triangle in trilist, whether or not the
        /// triangle is in use. An empty list leaves ext unchanged.
        /// </summary>
        public static void CalculateTrianglelistExtents(List<NeighbourTriangle> trilist, ref GeoExtents ext)
        {
            foreach (NeighbourTriangle nbtri in trilist)
            {
                bool tmp = ext.ExtendByPoint(nbtri.Original.Vertex1);
                tmp = ext.ExtendByPoint(nbtri.Original.Vertex2);
                tmp = ext.ExtendByPoint(nbtri.Original.Vertex3);
            }
        }
        /// <summary>
        /// Same as the 2D overload, but extends a 3D extents object.
        /// </summary>
        public static void CalculateTrianglelistExtents(List<NeighbourTriangle> trilist, ref GeoExtents3D ext)
        {
            foreach (NeighbourTriangle nbtri in trilist)
            {
                bool tmp = ext.ExtendByPoint(nbtri.Original.Vertex1);
                tmp = ext.ExtendByPoint(nbtri.Original.Vertex2);
                tmp = ext.ExtendByPoint(nbtri.Original.Vertex3);
            }
        }
        #endregion

        /// <summary>
        /// Marks unused every triangle whose centre lies inside the given hull. hull.HullInside
        /// must already exist, for example through CheckAndCreateInside or CreateHullInsides.
        /// </summary>
        public void RemoveTrianglesInsideHull(HullData hull){
            foreach(NeighbourTriangle tri in NeighbourTriangleList)
            {
                if (hull.HullInside.CheckPointInside(tri.Original.Center))
                {
                    tri.IsCurrentlyUsedTriangle = false;
                }
            }
        }

        /// <summary>
        /// A triangle stays in use only if its centre lies inside the first hull of ListOfHulls and
        /// inside none of the later hulls. Example: a centre inside hull 0 and hull 2 sets found to
        /// true and then to false, so the triangle is marked unused. After CalculateHulls the list
        /// is sorted by descending absolute area, so hull 0 is the largest. Every HullInside must
        /// already exist.
        /// </summary>
        public void RemoveTrianglesInsideHulls()
        {
            foreach (NeighbourTriangle tri in NeighbourTriangleList)
            {
                bool found = false;
                bool first = true;
                foreach(HullData hull in OwnHullData.ListOfHulls)
                {
                    if (hull.HullInside.CheckPointInside(tri.Original.Center))
                    {
                        // Only an inside-hit on index 0 can set found to true. An inside-hit on
                        // any later hull resets it to false, and no later miss restores it.
                        if (first)
                        {
                            found = true;
                        }
                        else
                        {
                            found = false;
                        }
                    }
                    first = false;
                }

                if (!found)
                {
                    tri.IsCurrentlyUsedTriangle = false;
                }
            }
        }

        #region BaseClassCreationFunction
        /// <summary>
        /// Factory methods for the nested types. The creation paths in this class go through them,
        /// so a derived tool that overrides them gets its own subclasses everywhere.
        /// </summary>
        public virtual NeighbourTriangle CreateInstance_NeighbourTriangle(Triangle tri)
        {
            return new NeighbourTriangle(tri, this);
        }
        public virtual NeighbourEdge CreateInstance_NeighbourEdge()
        {
            return new NeighbourEdge(this);
        }
        public virtual TrianglePointConnections CreateInstance_TrianglePointConnections()
        {
            return new TrianglePointConnections();
        }
        public virtual EdgeToEdgeConnections CreateInstance_EdgeEdgeConnections()
        {
            return new EdgeToEdgeConnections();
        }
        public virtual HullData CreateInstance_HullData()
        {
            return new HullData();
        }
        #endregion

        /// <summary>
        /// Writes the same AdditionalFlag to every wrapper. The flag then selects triangles for
        /// RemoveTriangleFromOriginalByAdditionalFlag and RemoveTriangleByAdditionalFlag.
        /// </summary>
        public void ResetAdditionalTriangleFlag(bool flag){
            foreach(NeighbourTriangle nbtri in this.NeighbourTriangleList)
            {
                nbtri.AdditionalFlag = flag;
            }
        }

        #region TriangleFunction
        /// <summary>
        /// True as soon as any wrapper exists, even if every triangle is currently unused.
        /// </summary>
        public bool HasDrawingData()
        {
            if (this.NeighbourTriangleList.Count > 0)
            { return true; }
            return false;
        }

        public int GetCompleteValidTriangleCount()
        {
            int count = 0;
            foreach (NeighbourTriangle nbtri in this.NeighbourTriangleList)
            {
                if (nbtri.IsCurrentlyUsedTriangle)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The first pass tests strict insideness and creates HullInside on demand. The second pass
        /// also accepts points within 1e-6 of any hull line. The second pass runs only when the
        /// first found nothing, which means the first pass visited every hull and HullInside exists
        /// for all of them.
        /// </summary>
        public bool CheckPointInsideHulls(InterfacePointBase point)
        {
            bool isinside = false;
            foreach(HullData hullData in this.OwnHullData.ListOfHulls)
            {
                hullData.CheckAndCreateInside();
                if(hullData.HullInside.CheckPointInside(point))
                {
                    isinside = true;
                    break;
                }
            }
            if (!isinside)
            {
                double checktol = 1e-6;

                foreach (HullData hullData in this.OwnHullData.ListOfHulls)
                {
                    if(hullData.HullInside.CheckPointOnHullDistance(point,checktol) < checktol)
                    {
                        isinside = true;
                        break;
                    }
                }
            }
            return isinside;
        }
        public void CreateHullInsides()
        {
            this.OwnHullData.CreateHullInsides();
        }
        public void PerformCheckHullKind()
        {
            this.OwnHullData.PerformCheckHullKind(this);
        }
        /// <summary>
        /// Sums the 2D and 3D areas of the used triangles. Returns false when none is in use, and
        /// both totals are then left at 0.
        /// </summary>
        public bool CalculateAreaData()
        {
            bool found = false;
            this.AreaValue2D = 0;
            this.AreaValue3D = 0;
            foreach (NeighbourTriangle nbtri in this.NeighbourTriangleList)
            {
                if (nbtri.IsCurrentlyUsedTriangle)
                {
                    double area2d = nbtri.CalculateArea2D();
                    double area3d = nbtri.CalculateArea3D();
                    this.AreaValue2D += area2d;
                    this.AreaValue3D += area3d;
                    found = true;
                }
            }
            return found;
        }
        #endregion

        #region TriangleSwitchFunction
        /// <summary>
        /// Flips the diagonal of the quadrilateral formed by two neighbouring triangles. Both
        /// triangles must list each other as neighbours through the usage-filtered getters. The new
        /// diagonal must cross the shared side in XY, and with performQualityCheck the crossing
        /// must also lie far enough from one end. The topology is rewired in place: vertices,
        /// neighbour slots, edge objects and the vertex lists of all four corners. The edge objects
        /// must exist, because SwitchEdgeData dereferences them.
        /// </summary>
        public static bool SwitchTriangles(TriangulationNeighbourTool nbtool, NeighbourTriangle triOne, NeighbourTriangle triTwo, bool performQualityCheck = false)
        {
            bool hasSwitched = false;
            GeoPoint iPoint = new GeoPoint();
            if (GetNeighbourIndex(triOne, triTwo, out int indexOne))
            {
                if (GetNeighbourIndex(triTwo, triOne, out int indexTwo))
                {
                    // Side index k joins vertices Pk and P(k+1), and its opposite vertex is the
                    // remaining one; onetop and twotop are the two tips off the shared side.
                    triOne.GetSidepointsByIndex(indexOne, out TriangulationPoint edgepa, out TriangulationPoint edgepe);
                    triOne.GetOppositePointByIndex(indexOne, out TriangulationPoint onetop);
                    triTwo.GetOppositePointByIndex(indexTwo, out TriangulationPoint twotop);

                    // All four points are copied with Z set to 0, so the crossing test below is a
                    // plan-view test.
                    Point onetoponedge = new Point(onetop);
                    onetoponedge.Z = 0;
                    Point twotoponedge = new Point(twotop);
                    twotoponedge.Z = 0;
                    Point edge1 = new Point(edgepa);
                    edge1.Z = 0;
                    Point edge2 = new Point(edgepe);
                    edge2.Z = 0;

                    // One twentieth of the shared side's plan length, capped at 0.003. Example: a
                    // side of 0.04 gives 0.002, and a side of 1 gives 0.05, which is capped to
                    // 0.003.
                    double exp = GeoTool.Get().PointDistance(edge1, edge2) / (1.0 * 20);
                    if (exp > 0.003)
                    { exp = 0.003; }

                    Point extendedge1 = new Point(edge1);
                    Point extendedge2 = new Point(edge2);
                    // The test segment is a copy of the shared side with both ends adjusted by
                    // -exp through LineChangeLength. The original side points are not changed.
                    bool tmp = GeoTool.Get().LineChangeLength(extendedge1, extendedge2, exp * -1, exp * -1);

                    bool switchtriangle = false;

                    Edge testproj = new Edge(extendedge1, extendedge2);
                    Edge testproj2 = new Edge(onetoponedge, twotoponedge);

                    if (testproj.Intersects3d(testproj2))
                    {
                        // With the quality check, the crossing on the unadjusted side must lie
                        // farther from edge1 than triOne's gauge, which is the length of its
                        // perpendicular onto its longest 3D side.
                        if(performQualityCheck)
                        {
                            Edge testdraw = new Edge(edge1, edge2);
                            testproj2 = new Edge(onetoponedge, twotoponedge);
                            double dist = testdraw.Intersect3d(testproj2).DistanceTo(edge1);
                            if (dist > triOne.GetTriangleGauge3D())
                            {
                                switchtriangle = true;
                            }
                        }
                        else
                        {
                            switchtriangle = true;
                        }
                    }

                    if (switchtriangle)
                    {
                        // Neighbours and edges are read before SetSidePoints, because
                        // GetNeighbourByPoints and GetNeighbourEdgeByPoints match against the
                        // vertices the triangles have right now.
                        NeighbourTriangle oldnbone, oldnbtwo, oldnbthree, oldnbfour;
                        oldnbone = triOne.GetNeighbourByPoints(edgepa, onetop);
                        oldnbtwo = triOne.GetNeighbourByPoints(edgepe, onetop);
                        oldnbthree = triTwo.GetNeighbourByPoints(edgepa, twotop);
                        oldnbfour = triTwo.GetNeighbourByPoints(edgepe, twotop);

                        NeighbourEdge oldedge, oldedgeone, oldedgetwo, oldedgethree, oldedgefour;
                        oldedge = triOne.GetNeighbourEdgeByPoints(edgepa, edgepe);
                        oldedgeone = triOne.GetNeighbourEdgeByPoints(edgepa, onetop);
                        oldedgetwo = triOne.GetNeighbourEdgeByPoints(edgepe, onetop);
                        oldedgethree = triTwo.GetNeighbourEdgeByPoints(edgepa, twotop);
                        oldedgefour = triTwo.GetNeighbourEdgeByPoints(edgepe, twotop);


                        // The new vertex orders put the new diagonal onetop–twotop on side 2 of
                        // both triangles. The slot assignments below rely on this.
                        triOne.SetSidePoints(edgepa, twotop, onetop);
                        triTwo.SetSidePoints(edgepe, onetop, twotop);

                        // oldnbtwo bordered triOne along edgepe–onetop and now borders triTwo;
                        // oldnbthree bordered triTwo along edgepa–twotop and now borders triOne.
                        // oldnbone and oldnbfour keep their partner, so only these two need
                        // repointing. A null neighbour, at the border, is skipped.
                        TriangulationNeighbourTool.SwitchTriangleNeighbour(oldnbtwo, triOne, triTwo);
                        TriangulationNeighbourTool.SwitchTriangleNeighbour(oldnbthree, triTwo, triOne);

                        triOne.NeighbourT1 = oldnbthree;
                        triOne.NeighbourT2 = triTwo;
                        triOne.NeighbourT3 = oldnbone;

                        triTwo.NeighbourT1 = oldnbtwo;
                        triTwo.NeighbourT2 = triOne;
                        triTwo.NeighbourT3 = oldnbfour;

                        // The old shared edge object is reused as the new diagonal, so no edge is
                        // created or deleted by a flip.
                        oldedge.StartPoint = onetop;
                        oldedge.EndPoint = twotop;

                        triOne.EdgeT1 = oldedgethree;
                        triOne.EdgeT2 = oldedge;
                        triOne.EdgeT3 = oldedgeone;

                        triTwo.EdgeT1 = oldedgetwo;
                        triTwo.EdgeT2 = oldedge;
                        triTwo.EdgeT3 = oldedgefour;

                        // Each edge gets the triangle now on one side and the outer neighbour,
                        // which may be null, on the other. The former ONE/TWO order of these edges
                        // is not kept.
                        TriangulationNeighbourTool.SwitchEdgeData(oldedge, triOne, triTwo);
                        TriangulationNeighbourTool.SwitchEdgeData(oldedgeone, triOne, oldnbone);
                        TriangulationNeighbourTool.SwitchEdgeData(oldedgetwo, triTwo, oldnbtwo);
                        TriangulationNeighbourTool.SwitchEdgeData(oldedgethree, triOne, oldnbthree);
                        TriangulationNeighbourTool.SwitchEdgeData(oldedgefour, triTwo, oldnbfour);


                        // edgepa no longer touches triTwo and edgepe no longer touches triOne,
                        // while onetop and twotop each gain the other triangle. The edge lists
                        // change the same way for the diagonal.
                        TriangulationNeighbourTool.SwitchVertexTriangleData(nbtool, edgepa, triTwo, null);
                        TriangulationNeighbourTool.SwitchVertexTriangleData(nbtool, edgepe, triOne, null);
                        TriangulationNeighbourTool.SwitchVertexTriangleData(nbtool, onetop, null, triTwo);
                        TriangulationNeighbourTool.SwitchVertexTriangleData(nbtool, twotop, null, triOne);

                        TriangulationNeighbourTool.SwitchVertexEdgeData(nbtool, edgepa, oldedge, null);
                        TriangulationNeighbourTool.SwitchVertexEdgeData(nbtool, edgepe, oldedge, null);
                        TriangulationNeighbourTool.SwitchVertexEdgeData(nbtool, onetop, null, oldedge);
                        TriangulationNeighbourTool.SwitchVertexEdgeData(nbtool, twotop, null, oldedge);

                        hasSwitched = true;
                    }
                }
            }
            return hasSwitched;
        }

        /// <summary>
        /// Overwrites both neighbour slots; edge must not be null.
        /// </summary>
        private static void SwitchEdgeData(NeighbourEdge edge, NeighbourTriangle newT1, NeighbourTriangle newT2)
        {
            edge.NeighbourONE = newT1;
            edge.NeighbourTWO = newT2;
        }

        /// <summary>
        /// The vertex must have a point connection. Remove fails quietly when the triangle is
        /// absent, and Add does not check for duplicates.
        /// </summary>
        private static void SwitchVertexTriangleData(TriangulationNeighbourTool nbtool, TriangulationPoint vertex, NeighbourTriangle removetri, NeighbourTriangle addtri)
        {
            TrianglePointConnections pc = nbtool.GetPointConnection(vertex);
            if (removetri != null)
            {
                bool removed = pc.Triangles.Remove(removetri);
            }
            if (addtri != null)
            {
                pc.Triangles.Add(addtri);
            }
        }

        /// <summary>
        /// Same as SwitchVertexTriangleData, but for the vertex's edge list.
        /// </summary>
        private static void SwitchVertexEdgeData(TriangulationNeighbourTool nbtool, TriangulationPoint vertex, NeighbourEdge removeedge, NeighbourEdge addedge)
        {
            TrianglePointConnections pc = nbtool.GetPointConnection(vertex);
            if(null != removeedge)
            {
                bool removed = pc.Edges.Remove(removeedge);
            }
            if (null != addedge)
            {
                pc.Edges.Add(addedge);
            }
        }

        /// <summary>
        /// Replaces every slot of changeontri that reads as oldneighbour. A null changeontri, at
        /// the border, is ignored.
        /// </summary>
        private static void SwitchTriangleNeighbour(NeighbourTriangle changeontri, NeighbourTriangle oldneighbour, NeighbourTriangle newneighbour)
        {
            if(changeontri == null)
            {
                return;
            }
            if(changeontri.NeighbourT1 == oldneighbour)
            {
                changeontri.NeighbourT1 = newneighbour;
            }
            if (changeontri.NeighbourT2 == oldneighbour)
            {
                changeontri.NeighbourT2 = newneighbour;
            }
            if (changeontri.NeighbourT3 == oldneighbour)
            {
                changeontri.NeighbourT3 = newneighbour;
            }
        }

        /// <summary>
        /// Here the out parameters receive the two opposite tips, not the shared side's points.
        /// Returns true only when the tip-to-tip segment meets triOne's longest plan side with
        /// MeetAbsolute from GetMeetPoint.
        /// </summary>
        public static bool GetSwitchTriangleSwitchPoints(NeighbourTriangle triOne, NeighbourTriangle triTwo, out TriangulationPoint edgepa, out TriangulationPoint edgepe)
        {
            bool found = false;
            GeoPoint iPoint = new GeoPoint();
            edgepa = null;
            edgepe = null;
            if (GetNeighbourIndex(triOne, triTwo, out int indexOne))
            {
                if (GetNeighbourIndex(triTwo, triOne, out int indexTwo))
                {
                    triOne.GetOppositePointByIndex(indexOne, out edgepa);
                    triTwo.GetOppositePointByIndex(indexTwo, out edgepe);

                    if (triOne.GetSidepointsByIndex(triOne.GetLongestSideIndex2D(), out TriangulationPoint onepOne, out TriangulationPoint onepTwo))
                    {
                        if ((GeoTool.Get().GetMeetPoint(edgepa, edgepe, onepOne, onepTwo, ref iPoint)) == GeoTool.MeetPointDef.MeetAbsolute)
                        {
                            found = true;
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Returns the side index 1 to 3 under which triOne lists triTwo, checked in slot order.
        /// Returns false with index 0 otherwise. Unused neighbours are not found unless
        /// FLAG_DataWithUnusedTriangles is set.
        /// </summary>
        public static bool GetNeighbourIndex(NeighbourTriangle triOne, NeighbourTriangle triTwo, out int index)
        {
            index = 0;
            if (triOne.NeighbourT1 != null)
            {
                if (triTwo == triOne.NeighbourT1)
                {
                    index = 1;
                    return true;
                }
            }
            if (triOne.NeighbourT2 != null)
            {
                if (triTwo == triOne.NeighbourT2)
                {
                    index = 2;
                    return true;
                }
            }
            if (triOne.NeighbourT3 != null)
            {
                if (triTwo == triOne.NeighbourT3)
                {
                    index = 3;
                    return true;
                }
            }
            return false;
        }
        #endregion


        #region OriginalInteractionFunction
        /// <summary>
        /// Goes through the usage setter, so every Original triangle gets the same flag.
        /// </summary>
        public void SetAllTrianglesUsageFlag(bool isused)
        {
            foreach (NeighbourTriangle tri in this.NeighbourTriangleList)
            {
                tri.IsCurrentlyUsedTriangle = isused;
            }
        }
        /// <summary>
        /// Single pass in list order. Example: mincount 2 marks unused every triangle with 0 or 1
        /// visible neighbour. Neighbours marked unused earlier in the pass already count as missing
        /// for the triangles checked after them.
        /// </summary>
        public void SetTrianglesUsedByNeighbourCount(int mincount)
        {
            foreach (NeighbourTriangle tri in this.NeighbourTriangleList)
            {
                if (tri.GetNeighbourCount() < mincount)
                {
                    tri.IsCurrentlyUsedTriangle = false;
                }
            }
        }
        /// <summary>
        /// Copies the unused state into the originals and lets the container's standard solid group
        /// remove them. The wrappers stay in NeighbourTriangleList. Needs
        /// OriginalTriangulationContainer.
        /// </summary>
        public void RemoveUnusedTriangleFromOriginal()
        {
            foreach (NeighbourTriangle tri in this.NeighbourTriangleList)
            {
                if (!tri.IsCurrentlyUsedTriangle)
                {
                    tri.Original.IsCurrentlyUsedTriangle = false;
                }
            }
            this.OriginalTriangulationContainer.GetStandardSolidgroup().RemoveUnusedTriangles();
        }

        /// <summary>
        /// Triangles whose AdditionalFlag equals removevalue are marked unused and then deleted
        /// from both the wrapper list and the container.
        /// </summary>
        public void RemoveTriangleFromOriginalByAdditionalFlag(bool removevalue)
        {
            foreach (NeighbourTriangle tri in this.NeighbourTriangleList)
            {
                if (tri.AdditionalFlag == removevalue)
                {
                    tri.IsCurrentlyUsedTriangle = false;
                }
            }
            this.RemoveUnusedTriangleFromOriginalAndNeighbourTool();
        }
        /// <summary>
        /// Writes only to Original; the wrapper's own usage field is left as it was.
        /// </summary>
        public void RemoveTriangleByAdditionalFlag(bool removevalue)
        {
            foreach (NeighbourTriangle tri in this.NeighbourTriangleList)
            {
                if (tri.AdditionalFlag == removevalue)
                {
                    tri.Original.IsCurrentlyUsedTriangle = false;
                }
            }
        }

        /// <summary>
        /// Walks backwards so that RemoveAt does not shift entries not yet visited. Point
        /// connections and edges are not touched here; callers detach those themselves before or
        /// after.
        /// </summary>
        public void RemoveUnusedTriangleFromOriginalAndNeighbourTool()
        {
            for (int ict = this.NeighbourTriangleList.Count - 1;ict >= 0; ict--)
            {
                NeighbourTriangle nbtri = this.NeighbourTriangleList[ict];
                if (!nbtri.IsCurrentlyUsedTriangle)
                {
                    nbtri.Original.IsCurrentlyUsedTriangle = false;
                    this.NeighbourTriangleList.RemoveAt(ict);
                }
            }
            this.OriginalTriangulationContainer.GetStandardSolidgroup().RemoveUnusedTriangles();
        }

        /// <summary>
        /// Same flag copy as RemoveUnusedTriangleFromOriginal, without asking the container to
        /// remove anything.
        /// </summary>
        public void SetUnusedTriangleInOriginalInvisible()
        {
            foreach (NeighbourTriangle tri in this.NeighbourTriangleList)
            {
                if (!tri.IsCurrentlyUsedTriangle)
                {
                    tri.Original.IsCurrentlyUsedTriangle = false;
                }
            }
        }
        /// <summary>
        /// Copies the wrapper flag into Original in both directions, so triangles in use are marked
        /// used again in the source.
        /// </summary>
        public void SetUsedTriangleInOriginalVisible()
        {
            foreach (NeighbourTriangle tri in this.NeighbourTriangleList)
            {
                tri.Original.IsCurrentlyUsedTriangle = tri.GetFlagIsUsedTriangle();
            }
        }

        #endregion


        #region NeighbourConnectionGetFunction
        /// <summary>
        /// Returns null when the point has no entry.
        /// </summary>
        public TrianglePointConnections GetPointConnection(Point point)
        {
            TrianglePointConnections pc = null;
            this.PointConnections.TryGetValue(point, out pc);
            return pc;
        }
        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for an unknown edge, unlike
        /// GetPointConnection.
        /// </summary>
        public EdgeToEdgeConnections GetEdgeConnection(isl_interface_dgmHorizonEdge original)
        {
            return this.EdgeConnections[original];
        }
        /// <summary>
        /// Get-or-create, so each user edge maps to exactly one connection object.
        /// </summary>
        private EdgeToEdgeConnections AddEdgeConnection(isl_interface_dgmHorizonEdge original)
        {
            EdgeToEdgeConnections result = null;
            if (this.EdgeConnections.ContainsKey(original))
            {
                result = this.EdgeConnections[original];
            }
            else
            {
                result = CreateInstance_EdgeEdgeConnections();
                result.Original = original;
                this.EdgeConnections.Add(original, result);
            }

            return result;
        }

        /// <summary>
        /// Get-or-create for the vertex entry. The triangle is added once even if registered again.
        /// </summary>
        private void AddPointConnection(NeighbourTriangle tri, Point point)
        {
            TrianglePointConnections pc = null;
            if (this.PointConnections.ContainsKey(point))
            {
                pc = this.PointConnections[point];
            }
            else
            {
                pc = CreateInstance_TrianglePointConnections();
                pc.Original = point;
                this.PointConnections.Add(point, pc);
            }

            if (!pc.Triangles.Contains(tri))
            {
                pc.Triangles.Add(tri);
            }
        }

        #endregion

        #region NeighbourEdges
        /// <summary>
        /// Walks backwards for RemoveAt. IsOrphaned uses the usage-filtered getters, so an edge
        /// whose neighbours are all unused is removed too, after being unregistered from its
        /// endpoints.
        /// </summary>
        public void RemoveAllOrphanedNeighbourEdges()
        {
            for (int i = this.ListOfNeighbourEdges.Count - 1; i >= 0;i--)
            {
                if (this.ListOfNeighbourEdges[i].IsOrphaned())
                {
                    this.ListOfNeighbourEdges[i].REMOVE_CONNECTIONS_COMPLETE(this);
                    this.ListOfNeighbourEdges.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Resets the scratch flag on every edge. Hull tracing uses this flag as its visited
        /// marker.
        /// </summary>
        public void InitNeighbourEdgeAdditionalFlag(bool value)
        {
            foreach (NeighbourEdge nEdge in this.ListOfNeighbourEdges)
            {
                nEdge.AdditionalFlag = value;
            }
        }

        public void InitNeighbourEdgeAdditionalValue(int value)
        {
            foreach (NeighbourEdge nEdge in this.ListOfNeighbourEdges)
            {
                nEdge.AdditionalValue= value;
            }
        }

        /// <summary>
        /// Linear scan over all edges. The match needs both endpoints within 1e-7, in either
        /// direction; the first match is returned, or null.
        /// </summary>
        [Obsolete("Methode sollte nicht mehr verwendet werden, da inperformant.")]
        public NeighbourEdge FindEdgeByCoordinates(InterfacePointBase pa, InterfacePointBase pe)
        {
            NeighbourEdge foundedge = null;
            GeoTool gt = GeoTool.Get();
            double tol = 0.0000001;
            foreach (NeighbourEdge baseedge in this.ListOfNeighbourEdges)
            {
                if ((gt.PointDistance(pa, baseedge.StartPoint) < tol) && (gt.PointDistance(pe, baseedge.EndPoint) < tol))
                {
                    foundedge = baseedge;
                }
                else if ((gt.PointDistance(pe, baseedge.StartPoint) < tol) && (gt.PointDistance(pa, baseedge.EndPoint) < tol))
                {
                    foundedge = baseedge;
                }
                if (null != foundedge)
                { break; }
            }
            return foundedge;
        }
        #endregion


        #region NeighbourTrianglesFunction
        /// <summary>
        /// Finds another triangle registered at both pa and pe, which is the triangle sharing side
        /// pa–pe. The first match in pa's triangle list wins. Usage flags are not checked. A null
        /// point returns null, and an unregistered point makes the lookup throw inside the try,
        /// which also yields null.
        /// </summary>
        private NeighbourTriangle BuildConnection(NeighbourTriangle tri, Point pa, Point pe)
        {
            NeighbourTriangle foundtri = null;
            if ((null == pa) || (null == pe))
            {
                return null;
            }
            try
            {
                TrianglePointConnections fromPC = this.GetPointConnection(pa);
                TrianglePointConnections toPC = this.GetPointConnection(pe);

                foreach (NeighbourTriangle nbTri in fromPC.Triangles)
                {
                    if (!nbTri.Equals(tri))
                    {
                        if (toPC.Triangles.Contains(nbTri))
                        {
                            foundtri = nbTri;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return foundtri;
        }
        #endregion

        #region PublicFunction
        /// <summary>
        /// Only resets HasData; the lists and dictionaries keep their contents.
        /// </summary>
        public void RemoveData()
        {
            this.HasData = false;
        }
        /// <summary>
        /// Wraps the triangle and registers it at its three vertices, but does not link neighbours
        /// or create edges. BuildSingleTriangle and BuildSingleTriangleEdges, or a full edge
        /// rebuild, must follow.
        /// </summary>
        public NeighbourTriangle AddSingleTriangle(Triangle addtri)
        {
            NeighbourTriangle newnbtri = this.CreateAndAddTriangleWrapper(addtri, true);
            this.AddNeighbourTrianglePointConnectionObject(newnbtri);
            return newnbtri;
        }
        /// <summary>
        /// Links in both directions, so triangles already in the mesh point back to the new one.
        /// </summary>
        public void BuildSingleTriangle(NeighbourTriangle nbtri)
        {
            BuildNeighbourTriangleConnectionBidirectional(nbtri);
        }

        /// <summary>
        /// Creates or reuses edges for this one triangle only. The new edges are not registered at
        /// their vertices here.
        /// </summary>
        public void BuildSingleTriangleEdges(NeighbourTriangle nbtri)
        {
            int count = this.ListOfNeighbourEdges.Count;
            this.CreateTriangleNeighbourEdges(nbtri);
        }
        #endregion

        public void SetData(TriangulationContainer triangulation)
        {
            this.SetData(triangulation, false);
        }
        /// <summary>
        /// Keeps the container, so user edges can be tagged and container-based removals work.
        /// </summary>
        public void SetData(TriangulationContainer triangulation, bool setUnusedTriangles)
        {
            this.OriginalTriangulationContainer = triangulation;
            this.SetData(triangulation.Groups.Groups, setUnusedTriangles);
        }
        /// <summary>
        /// Copies the collection into a new TriangleGroup; this path sets
        /// OriginalTriangulationContainer to null.
        /// </summary>
        public void SetData(ReadOnlyCollection<Triangle> trilist)
        {
            TriangleGroup group = new TriangleGroup();
            group.AddTriangles(trilist.ToList());
            this.SetData(group, false);
        }
        public void SetData(List<Triangle> trilist)
        {
            TriangleGroup group = new TriangleGroup();
            group.AddTriangles(trilist);
            this.SetData(group, false);
        }
        /// <summary>
        /// Resets OriginalTriangulationContainer to null, so user-edge tagging is skipped and
        /// methods that use the container cannot be called.
        /// </summary>
        public void SetData(TriangleGroup trigroup, bool setUnusedTriangles)
        {
            this.OriginalTriangulationContainer = null;
            List<TriangleGroup> trianglegrouplist = new List<TriangleGroup>();
            trianglegrouplist.Add(trigroup);
            this.SetData(trianglegrouplist.AsReadOnly(), setUnusedTriangles);
        }
        /// <summary>
        /// Main build. Resets all four collections, wraps every triangle that passes CheckIsValid,
        /// then registers vertices, links neighbours, builds edges and tags user edges. Each stage
        /// needs the previous stage finished for every triangle. Hull data and the hull-walk state
        /// are not reset here.
        /// </summary>
        public void SetData(ReadOnlyCollection<TriangleGroup> trianglegrouplist, bool setUnusedTriangles)
        {
            this.FLAG_DataWithUnusedTriangles = setUnusedTriangles;
            // Switches CalculationTool to its triangulation tolerance before any geometry checks.
            // This setting stays in effect after the call.
            CalculationTool.SetToleranceToTriangulation();
            this.NeighbourTriangleList.Clear();
            this.ListOfNeighbourEdges.Clear();
            this.PointConnections.Clear();
            this.EdgeConnections.Clear();

            int error = 0;
            foreach (TriangleGroup tg in trianglegrouplist)
            {
                foreach (Triangle tri in tg.Triangles)
                {
                    // Invalid triangles are skipped and only counted; the counter is reset
                    // afterwards.
                    if (tri.CheckIsValid())
                    {
                        NeighbourTriangle newtri = CreateAndAddTriangleWrapper(tri, setUnusedTriangles);
                    }
                    else
                    {
                        error++;
                    }
                }
            }

            error = 0;
            // All triangles must be registered before any neighbour search, because
            // BuildConnection looks for other triangles in the vertex entries. A failing
            // registration is counted and skipped.
            foreach (NeighbourTriangle nbTri in this.NeighbourTriangleList)
            {
                try
                {
                    AddNeighbourTrianglePointConnectionObject(nbTri);
                }
                catch
                {
                    error++;
                }
            }
            // Each triangle sets only its own slots, but every triangle runs this, so every
            // adjacent pair ends up linked both ways.
            foreach (NeighbourTriangle nbTri in this.NeighbourTriangleList)
            {
                BuildNeighbourTriangleConnection(nbTri);
            }
            // Edges are built only after all neighbour links exist, because
            // CreateTriangleNeighbourEdges reuses the edge found in the neighbour's slot that
            // points back.
            if (this.CalculationModeNeighbourEdges)
            {
                foreach (NeighbourTriangle nbTri in this.NeighbourTriangleList)
                {
                    CreateTriangleNeighbourEdges(nbTri);
                }
                if (this.CalculationModeNeighbourLinks)
                {
                    // Registers each edge at both endpoints. Without this,
                    // SetUserEdgesSegmentVertices finds no edges at the vertices and tags nothing.
                    foreach (NeighbourEdge nbEdge in this.ListOfNeighbourEdges)
                    {
                        nbEdge.SetOwnPointConnections(this);
                    }
                }
                if(this.OriginalTriangulationContainer != null)
                {
                    if (this.ListOfNeighbourEdges.Count>0)
                    {
                        try
                        {
                            // Each user edge is tagged one segment at a time, for every pair of
                            // consecutive vertices. Casting a vertex that is not a Point, or any
                            // other exception, silently ends tagging for the remaining user edges.
                            int numedges = this.OriginalTriangulationContainer.IF_GetEdgeCount();
                            for (int i = 0; i < numedges; i++)
                            {
                                isl_interface_dgmHorizonEdge edge = this.OriginalTriangulationContainer.IF_GetEdge(i);
                                EdgeToEdgeConnections edgeconn = this.AddEdgeConnection(edge);

                                List<InterfacePointBase> tmp1 = edge.IF_GetVertexList();
                                for (int j = 1; j < tmp1.Count; j++)
                                {
                                    Point pa = (Point)tmp1[j - 1];
                                    Point pe = (Point)tmp1[j];
                                    this.SetUserEdgesSegmentVertices(pa, pe, edgeconn);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            this.HasData = true;
        }

        /// <summary>
        /// Adopts existing wrappers instead of creating new ones. The wrappers keep their
        /// ParentTool and usage flag. OriginalTriangulationContainer and
        /// FLAG_DataWithUnusedTriangles stay as they were, and triangles are not validated.
        /// </summary>
        public void SetData(List<NeighbourTriangle> nbtrilist)
        {
            CalculationTool.SetToleranceToTriangulation();

            this.NeighbourTriangleList.Clear();
            this.ListOfNeighbourEdges.Clear();
            this.PointConnections.Clear();
            this.EdgeConnections.Clear();

            int error = 0;
            foreach (NeighbourTriangle nbtri in nbtrilist)
            {
                // Edge slots must be cleared, because CreateTriangleNeighbourEdges creates an edge
                // only for a null slot and would otherwise reuse stale edges. Neighbour slots are
                // cleared during vertex registration.
                nbtri.EdgeT1 = null;
                nbtri.EdgeT2 = null;
                nbtri.EdgeT3 = null;
                this.NeighbourTriangleList.Add(nbtri);
            }

            error = 0;
            foreach (NeighbourTriangle nbTri in this.NeighbourTriangleList)
            {
                try
                {
                    AddNeighbourTrianglePointConnectionObject(nbTri);
                }
                catch
                {
                    error++;
                }
            }
            foreach (NeighbourTriangle nbTri in this.NeighbourTriangleList)
            {
                BuildNeighbourTriangleConnection(nbTri);
            }
            if (this.CalculationModeNeighbourEdges)
            {
                foreach (NeighbourTriangle nbTri in this.NeighbourTriangleList)
                {
                    CreateTriangleNeighbourEdges(nbTri);
                }
                if (this.CalculationModeNeighbourLinks)
                {
                    foreach (NeighbourEdge nbEdge in this.ListOfNeighbourEdges)
                    {
                        nbEdge.SetOwnPointConnections(this);
                    }
                }
                if (this.OriginalTriangulationContainer != null)
                {
                    if (this.ListOfNeighbourEdges.Count > 0)
                    {
                        try
                        {
                            int numedges = this.OriginalTriangulationContainer.IF_GetEdgeCount();
                            for (int i = 0; i < numedges; i++)
                            {
                                isl_interface_dgmHorizonEdge edge = this.OriginalTriangulationContainer.IF_GetEdge(i);
                                EdgeToEdgeConnections edgeconn = this.AddEdgeConnection(edge);

                                List<InterfacePointBase> tmp1 = edge.IF_GetVertexList();
                                for (int j = 1; j < tmp1.Count; j++)
                                {
                                    Point pa = (Point)tmp1[j - 1];
                                    Point pe = (Point)tmp1[j];
                                    this.SetUserEdgesSegmentVertices(pa, pe, edgeconn);

                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            this.HasData = true;
        }


        /// <summary>
        /// Tags a single segment va–ve of a user edge. Both points must be registered triangulation
        /// vertices, otherwise nothing happens.
        /// </summary>
        public void AddUserEdgeToData(isl_interface_dgmHorizonEdge edge, Point va, Point ve)
        {
            EdgeToEdgeConnections edgeconn = this.AddEdgeConnection(edge);
            this.SetUserEdgesSegmentVertices(va, ve, edgeconn);
        }

        /// <summary>
        /// For each constraint, looks for the edge listed at both endpoints' connections and stores
        /// the constraint in its ConnectedObject. Returns false if any constraint had no matching
        /// edge or failed, for example when an endpoint has no point connection. Edges must already
        /// be registered at their vertices.
        /// </summary>
        public bool ConnectNeighbourEdgesToCreationConstraints(List<Edge> constraints)
        {
            bool connected = true;
            int error = 0;
            foreach (Edge ed in constraints)
            {
                try
                {
                    TrianglePointConnections pointconone = this.GetPointConnection(ed.StartPoint);
                    TrianglePointConnections pointcontwo = this.GetPointConnection(ed.EndPoint);

                    NeighbourEdge foundEdge = null;
                    foreach (NeighbourEdge edge in pointconone.Edges)
                    {
                        if (pointcontwo.Edges.Contains(edge))
                        {
                            foundEdge = edge;
                            break;
                        }
                    }

                    if (null != foundEdge)
                    {
                        foundEdge.ConnectedObject = ed;
                    }
                    else
                    {
                        connected = false;
                    }
                }
                catch
                {
                    error++;
                }

            }

            if (error > 0)
            {
                connected = false;
            }

            return connected;
        }

        /// <summary>
        /// Marks as UserDefinedEdge the NeighbourEdges covering the segment edgePA–edgePE and adds
        /// them to edgeconn. A direct edge is used when one exists. Otherwise the code walks
        /// through intermediate vertices that lie on the segment in plan view.
        /// </summary>
        public void SetUserEdgesSegmentVertices(Point edgePA, Point edgePE, EdgeToEdgeConnections edgeconn)
        {
            // These writes change VectorGeometry's process-wide epsilons and MaxRandom, and the
            // new values stay in effect after the method returns.
            valtenia.VectorGeometry.Global.AbsoluteEpsilon = 0.00000001;
            valtenia.VectorGeometry.Global.RelativeEpsilon = 0.00000001;
            valtenia.VectorGeometry.Global.MaxRandom = 1;

            TrianglePointConnections patpc = this.GetPointConnection(edgePA);
            TrianglePointConnections petpc = this.GetPointConnection(edgePE);
            // Returns when either end is not a triangulation vertex, so only segments between
            // existing vertices are tagged.
            if (patpc == null || petpc == null)
            {
                return;
            }

            NeighbourEdge theEdge = null;
            // The direct case is an edge listed at both endpoints.
            foreach (NeighbourEdge nbEdge in patpc.Edges)
            {
                if (petpc.Edges.Contains(nbEdge))
                {
                    theEdge = nbEdge;
                    break;
                }
            }
            // Walk: from the current vertex, take an unvisited edge that is collinear in plan with
            // the search segment and whose far vertex lies on it, then move to that vertex. The
            // walk stops at edgePE or when no edge qualifies. Example: from (0,0) to (4,0) through
            // a vertex at (2,0), it tags (0,0)–(2,0) and then (2,0)–(4,0).
            if((null == theEdge))
            {
                Dictionary<NeighbourEdge, NeighbourEdge> UsedEdges = new Dictionary<NeighbourEdge, NeighbourEdge>();
                Point currentpoint = patpc.Original;
                while (null != currentpoint)
                {
                    TrianglePointConnections tpc = this.GetPointConnection(currentpoint);
                    Edge searchedge = new Edge(new Point(patpc.Original.X, patpc.Original.Y, 0), new Point(petpc.Original.X, petpc.Original.Y, 0));
                    NeighbourEdge connected = null;
                    foreach (NeighbourEdge nbEdge in tpc.Edges)
                    {
                        // Visited edges are skipped so the walk never steps back along the edge it
                        // just used.
                        if (UsedEdges.ContainsKey(nbEdge))
                        {
                            continue;
                        }
                        Point vertex = nbEdge.GetOppositeVertex(currentpoint);
                        Point checkpoint = new Point(vertex.X, vertex.Y, 0);
                        Edge testcollinear = new Edge(new Point(nbEdge.StartPoint.X, nbEdge.StartPoint.Y, 0), new Point(nbEdge.EndPoint.X, nbEdge.EndPoint.Y, 0));
                        if ((searchedge.IsCollinearTo(testcollinear)) && (searchedge.Contains(checkpoint)))
                        {
                            connected = nbEdge;
                            break;
                        }
                    }
                    if (null != connected)
                    {
                        edgeconn.AddNeighbourEdge(connected);
                        UsedEdges.Add(connected, connected);
                        connected.NeighbourEdgeKind = NeighbourEdge.NeighbourEdgeKindDefinition.UserDefinedEdge;
                        Point checkoppositepoint = connected.GetOppositeVertex(currentpoint);
                        // The walk ends when the reached vertex is edgePE, compared with ==.
                        if (checkoppositepoint == petpc.Original)
                        {
                            currentpoint = null;
                        }
                        else
                        {
                            currentpoint = checkoppositepoint;
                        }
                    }
                    else
                    {
                        currentpoint = null;
                    }
                }
            }
            else
            {
                theEdge.NeighbourEdgeKind = NeighbourEdge.NeighbourEdgeKindDefinition.UserDefinedEdge;
                theEdge.OriginalUserEdge = edgeconn.Original;
                edgeconn.AddNeighbourEdge(theEdge);
            }

        }

        /// <summary>
        /// Draws every edge in plan view: calculated edges thin and green, all other kinds thicker
        /// and magenta.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {
            GL.AddAdaptiveModesOff();
            foreach (NeighbourEdge nbEdge in this.ListOfNeighbourEdges)
            {
                if(nbEdge.NeighbourEdgeKind == NeighbourEdge.NeighbourEdgeKindDefinition.CalculatedEdge)
                {
                    GL.AddLineWidth(0.1);
                    GL.AddColorDef(Color.Green);
                }
                else
                {
                    GL.AddLineWidth(0.3);
                    GL.AddColorDef(Color.Magenta);
                }
                GL.AddLine2D(nbEdge.StartPoint, nbEdge.EndPoint);
            }
            return true;
        }

        /// <summary>
        /// The usage flag is taken from the source triangle. Writing it through the setter also
        /// writes it back to the source triangle.
        /// </summary>
        public NeighbourTriangle CreateAndAddTriangleWrapper(Triangle tri, bool setUnusedTriangles)
        {
            NeighbourTriangle newnbtri = this.CreateInstance_NeighbourTriangle(tri);
            newnbtri.IsCurrentlyUsedTriangle = tri.IsCurrentlyUsedTriangle;
            this.NeighbourTriangleList.Add(newnbtri);
            return newnbtri;
        }

        public void AddNeighbourTrianglePointConnectionObject(NeighbourTriangle tri)
        {
            /// Safety Measure which can result from bad usage of this class
            tri.NeighbourT1 = null;
            tri.NeighbourT2 = null;
            tri.NeighbourT3 = null;

            // Registers the triangle at all three vertices; the neighbour search later matches
            // triangles through these entries.
            this.AddPointConnection(tri, tri.GetP1());
            this.AddPointConnection(tri, tri.GetP2());
            this.AddPointConnection(tri, tri.GetP3());
        }

        /// <summary>
        /// Slot k receives the triangle across side k: side 1 is P1–P2, side 2 is P2–P3 and side 3
        /// is P3–P1. This numbering is used by all slot-based methods.
        /// </summary>
        public void BuildNeighbourTriangleConnection(NeighbourTriangle tri)
        {
            tri.NeighbourT1 = this.BuildConnection(tri, tri.GetP1(), tri.GetP2());
            tri.NeighbourT2 = this.BuildConnection(tri, tri.GetP2(), tri.GetP3());
            tri.NeighbourT3 = this.BuildConnection(tri, tri.GetP3(), tri.GetP1());
        }

        /// <summary>
        /// After linking this triangle, it also writes itself into the matching slot of each
        /// neighbour. This is needed when one triangle joins a mesh whose other links are not
        /// rebuilt.
        /// </summary>
        public void BuildNeighbourTriangleConnectionBidirectional(NeighbourTriangle tri)
        {
            tri.NeighbourT1 = this.BuildConnection(tri, tri.GetP1(), tri.GetP2());
            tri.NeighbourT2 = this.BuildConnection(tri, tri.GetP2(), tri.GetP3());
            tri.NeighbourT3 = this.BuildConnection(tri, tri.GetP3(), tri.GetP1());
            if(tri.NeighbourT1 != null)
            {
                tri.NeighbourT1.SetNeighbourByPoints(tri.GetP1(), tri.GetP2(), tri);
            }
            if(tri.NeighbourT2 != null)
            {
                tri.NeighbourT2.SetNeighbourByPoints(tri.GetP2(), tri.GetP3(), tri);
            }
            if(tri.NeighbourT3 != null)
            {
                tri.NeighbourT3.SetNeighbourByPoints(tri.GetP3(), tri.GetP1(), tri);
            }
        }

        /// <summary>
        /// For each side with a visible neighbour, the edge stored in the neighbour's slot that
        /// points back is reused. If there is none yet, a new edge is created and stored in both
        /// triangles. A border side, or an unused neighbour read as null, gets an edge with only
        /// NeighbourONE. Example: A and B share a side and A runs first; A creates edge E and puts
        /// it into B's slot, and B later finds E there. Slots that already hold an edge are kept.
        /// </summary>
        public void CreateTriangleNeighbourEdges(NeighbourTriangle tri)
        {
            if (tri.NeighbourT1 != null)
            {
                if (tri.NeighbourT1.NeighbourT1 == tri)
                {
                    tri.EdgeT1 = tri.NeighbourT1.EdgeT1;
                }
                if (tri.NeighbourT1.NeighbourT2 == tri)
                {
                    tri.EdgeT1 = tri.NeighbourT1.EdgeT2;
                }
                if (tri.NeighbourT1.NeighbourT3 == tri)
                {
                    tri.EdgeT1 = tri.NeighbourT1.EdgeT3;
                }

                if (null == tri.EdgeT1)
                {
                    NeighbourEdge newedge = this.CreateInstance_NeighbourEdge();
                    newedge.StartPoint = tri.GetP1();
                    newedge.EndPoint = tri.GetP2();
                    newedge.NeighbourONE = tri;
                    newedge.NeighbourTWO = tri.NeighbourT1;
                    tri.EdgeT1 = newedge;

                    if (tri.NeighbourT1.NeighbourT1 == tri)
                    {
                        tri.NeighbourT1.EdgeT1 = newedge;
                    }
                    if (tri.NeighbourT1.NeighbourT2 == tri)
                    {
                        tri.NeighbourT1.EdgeT2 = newedge;
                    }
                    if (tri.NeighbourT1.NeighbourT3 == tri)
                    {
                        tri.NeighbourT1.EdgeT3 = newedge;
                    }
                    this.ListOfNeighbourEdges.Add(newedge);
                }
            }
            else
            {
                if (null == tri.EdgeT1)
                {
                    NeighbourEdge newedge = this.CreateInstance_NeighbourEdge();
                    newedge.StartPoint = tri.GetP1();
                    newedge.EndPoint = tri.GetP2();
                    newedge.NeighbourONE = tri;
                    tri.EdgeT1 = newedge;

                    this.ListOfNeighbourEdges.Add(newedge);
                }
            }

            if (tri.NeighbourT2 != null)
            {
                if (tri.NeighbourT2.NeighbourT1 == tri)
                {
                    tri.EdgeT2 = tri.NeighbourT2.EdgeT1;
                }
                if (tri.NeighbourT2.NeighbourT2 == tri)
                {
                    tri.EdgeT2 = tri.NeighbourT2.EdgeT2;
                }
                if (tri.NeighbourT2.NeighbourT3 == tri)
                {
                    tri.EdgeT2 = tri.NeighbourT2.EdgeT3;
                }

                if (null == tri.EdgeT2)
                {
                    NeighbourEdge newedge = this.CreateInstance_NeighbourEdge();
                    newedge.StartPoint = tri.GetP2();
                    newedge.EndPoint = tri.GetP3();
                    newedge.NeighbourONE = tri;
                    newedge.NeighbourTWO = tri.NeighbourT2;
                    tri.EdgeT2 = newedge;

                    if (tri.NeighbourT2.NeighbourT1 == tri)
                    {
                        tri.NeighbourT2.EdgeT1 = newedge;
                    }
                    if (tri.NeighbourT2.NeighbourT2 == tri)
                    {
                        tri.NeighbourT2.EdgeT2 = newedge;
                    }
                    if (tri.NeighbourT2.NeighbourT3 == tri)
                    {
                        tri.NeighbourT2.EdgeT3 = newedge;
                    }
                    this.ListOfNeighbourEdges.Add(newedge);
                }
            }
            else
            {
                if (null == tri.EdgeT2)
                {
                    NeighbourEdge newedge = this.CreateInstance_NeighbourEdge();
                    newedge.StartPoint = tri.GetP2();
                    newedge.EndPoint = tri.GetP3();
                    newedge.NeighbourONE = tri;
                    tri.EdgeT2 = newedge;

                    this.ListOfNeighbourEdges.Add(newedge);
                }
            }

            if (tri.NeighbourT3 != null)
            {
                if (tri.NeighbourT3.NeighbourT1 == tri)
                {
                    tri.EdgeT3 = tri.NeighbourT3.EdgeT1;
                }
                if (tri.NeighbourT3.NeighbourT2 == tri)
                {
                    tri.EdgeT3 = tri.NeighbourT3.EdgeT2;
                }
                if (tri.NeighbourT3.NeighbourT3 == tri)
                {
                    tri.EdgeT3 = tri.NeighbourT3.EdgeT3;
                }

                if (null == tri.EdgeT3)
                {
                    NeighbourEdge newedge = this.CreateInstance_NeighbourEdge();
                    newedge.StartPoint = tri.GetP3();
                    newedge.EndPoint = tri.GetP1();
                    newedge.NeighbourONE = tri;
                    newedge.NeighbourTWO = tri.NeighbourT3;
                    tri.EdgeT3 = newedge;

                    if (tri.NeighbourT3.NeighbourT1 == tri)
                    {
                        tri.NeighbourT3.EdgeT1 = newedge;
                    }
                    if (tri.NeighbourT3.NeighbourT2 == tri)
                    {
                        tri.NeighbourT3.EdgeT2 = newedge;
                    }
                    if (tri.NeighbourT3.NeighbourT3 == tri)
                    {
                        tri.NeighbourT3.EdgeT3 = newedge;
                    }
                    this.ListOfNeighbourEdges.Add(newedge);
                }
            }
            else
            {
                if (null == tri.EdgeT3)
                {
                    NeighbourEdge newedge = this.CreateInstance_NeighbourEdge();
                    newedge.StartPoint = tri.GetP3();
                    newedge.EndPoint = tri.GetP1();
                    newedge.NeighbourONE = tri;
                    tri.EdgeT3 = newedge;

                    this.ListOfNeighbourEdges.Add(newedge);
                }
            }
        }

        #region SetFunctions
        /// <summary>
        /// Sets the three switches read by the SetData builds; they take effect on the next
        /// SetData.
        /// </summary>
        public void SetCalculationModes(bool triangles, bool edges, bool links)
        {
            this.CalculationModeNeighbourTriangles = triangles;
            this.CalculationModeNeighbourEdges = edges;
            this.CalculationModeNeighbourLinks = links;
        }

        /// <summary>
        /// Returns the smallest and largest 3D side and the side-factor range over the used
        /// triangles. With none in use it returns false, and the outputs keep their
        /// MaxValue/MinValue starting values.
        /// </summary>
        public bool GetUsedTriangleSidelengthAndSidefactorRanges(out double minlength, out double maxlength, out double minfactor, out double maxfactor)
        {
            bool found = false;
            minlength = double.MaxValue;
            maxlength = double.MinValue;
            minfactor = double.MaxValue;
            maxfactor = double.MinValue;
            foreach (NeighbourTriangle nbTri in this.NeighbourTriangleList)
            {
                if (nbTri.IsCurrentlyUsedTriangle)
                {
                    minlength = Math.Min(nbTri.GetSmallestSideLength3D(), minlength);
                    maxlength = Math.Max(nbTri.GetLargestSideLength3D(), maxlength);
                    double sidefactor = nbTri.GetSideFactor();
                    minfactor = Math.Min(sidefactor, minfactor);
                    maxfactor = Math.Max(sidefactor, maxfactor);
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// Repeatedly erodes triangles from the border. A used triangle is marked unused when its
        /// longest 3D side exceeds maxlength and that side has no active neighbour. When maxfactor
        /// &gt; 1e-6 and the side factor is too large, it is marked unused if that side has no
        /// active neighbour or it has fewer than two active neighbours. A triangle that still has
        /// all three neighbours is restored. Each pass exposes new border triangles, and the loop
        /// ends after a pass with no lasting removal.
        /// </summary>
        public void SetUsedTriangleBySidelengthAndSidefactor(double maxlength, double maxfactor)
        {
            int changed = 1;
            while (changed > 0)
            {
                changed = 0;
                foreach (NeighbourTriangle nbTri in this.NeighbourTriangleList)
                {
                    if (nbTri.IsCurrentlyUsedTriangle)
                    {
                        if (nbTri.GetLargestSideLength3D() > maxlength)
                        {
                            if (!nbTri.HasLargestActiveSideNeighbour())
                            {
                                nbTri.IsCurrentlyUsedTriangle = false;
                            }
                        }
                        else if (maxfactor > 0.000001)
                        {
                            if (nbTri.GetSideFactor() > maxfactor)
                            {
                                if (!nbTri.HasLargestActiveSideNeighbour())
                                {
                                    nbTri.IsCurrentlyUsedTriangle = false;
                                }
                                else if (nbTri.GetActiveNeighbourCount() < 2)
                                {
                                    nbTri.IsCurrentlyUsedTriangle = false;
                                }
                            }
                        }

                        // A restored triangle is not counted as a change. A counted triangle stays
                        // unused, so the number of passes is bounded by the number of triangles.
                        if (!nbTri.IsCurrentlyUsedTriangle)
                        {
                            if (nbTri.HasAllThreeNeighbours())
                            {
                                nbTri.IsCurrentlyUsedTriangle = true;
                            }
                            else
                            {
                                changed++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks unused every triangle that has no visible neighbour.
        /// </summary>
        public void ClearTriangles()
        {
            foreach (NeighbourTriangle nbTri in this.NeighbourTriangleList)
            {
                if (nbTri.GetNeighbourCount() < 1)
                {
                    nbTri.IsCurrentlyUsedTriangle = false;
                }
            }
        }

        /// <summary>
        /// Removes border triangles directly from the container's groups after collecting them. The
        /// wrappers stay in NeighbourTriangleList. Needs OriginalTriangulationContainer.
        /// </summary>
        public void RemoveTriangleWithoutCompleteNeighbours()
        {
            List<Triangle> deltris = new List<Triangle>();
            foreach (NeighbourTriangle nbTri in this.NeighbourTriangleList)
            {
                if (!nbTri.HasAllThreeNeighbours())
                {
                    deltris.Add(nbTri.Original);
                }
            }
            foreach (Triangle tri in deltris)
            {
                this.OriginalTriangulationContainer.Groups.RemoveTriangle(tri);
            }
        }

        /// <summary>
        /// Counts triangles with at least one missing or unused neighbour.
        /// </summary>
        public int CountTriangleWithoutCompleteNeighbours()
        {
            int count = 0;
            foreach (NeighbourTriangle nbTri in this.NeighbourTriangleList)
            {
                if (!nbTri.HasAllThreeNeighbours())
                {
                    count++;
                }
            }
            return count;
        }
        #endregion

        #region HullFunctions
        /// <summary>
        /// Linear search for a triangle whose empty neighbour slot k has vertices equal to searchpa
        /// and searchpe, in either order, using Equals. Returns null when no border side matches.
        /// </summary>
        public NeighbourTriangle GetConnectedHullTriangle(Point searchpa, Point searchpe)
        {
            NeighbourTriangle foundnbtri = null;

            foreach (NeighbourTriangle nbTri in this.NeighbourTriangleList)
            {
                if (nbTri.NeighbourT1 == null)
                {
                    if (
                        ((nbTri.Original.Vertex1.Equals(searchpa)) && (nbTri.Original.Vertex2.Equals(searchpe)))
                        ||
                        ((nbTri.Original.Vertex1.Equals(searchpe)) && (nbTri.Original.Vertex2.Equals(searchpa)))
                        )
                    {
                        foundnbtri = nbTri;
                        break;
                    }
                }
                if (nbTri.NeighbourT2 == null)
                {
                    if (
                        ((nbTri.Original.Vertex2.Equals(searchpa)) && (nbTri.Original.Vertex3.Equals(searchpe)))
                        ||
                        ((nbTri.Original.Vertex2.Equals(searchpe)) && (nbTri.Original.Vertex3.Equals(searchpa)))
                        )
                    {
                        foundnbtri = nbTri;
                        break;
                    }
                }
                if (nbTri.NeighbourT3 == null)
                {
                    if (
                        ((nbTri.Original.Vertex3.Equals(searchpa)) && (nbTri.Original.Vertex1.Equals(searchpe)))
                        ||
                        ((nbTri.Original.Vertex3.Equals(searchpe)) && (nbTri.Original.Vertex1.Equals(searchpa)))
                        )
                    {
                        foundnbtri = nbTri;
                        break;
                    }
                }
            }
            return foundnbtri;
        }

        /// <summary>
        /// Adds the areas of filled hulls and subtracts those of holes; hulls still Undefined are
        /// ignored. Example: a filled hull of 100 with a hole of 10 gives 90. By default the hulls
        /// are reclassified first.
        /// </summary>
        public double CalculateHullArea2D(bool calculateHullKind = true)
        {
            double area = 0;
            if (calculateHullKind)
            {
                this.PerformCheckHullKind();
            }
            foreach (HullData hull in this.OwnHullData.ListOfHulls)
            {
                double hullarea = hull.CalculateArea();
                if (hull.HullKind == HullData.HullKindDef.Filled)
                {
                    area += hullarea;
                }
                else if (hull.HullKind == HullData.HullKindDef.Hole)
                {
                    area -= hullarea;
                }
            }
            return area;
        }

        /// <summary>
        /// Sums only the polyline lengths of filled hulls.
        /// </summary>
        public double CalculateHullLength(bool calculateHullKind = true)
        {
            double length = 0;
            if (calculateHullKind)
            {
                this.PerformCheckHullKind();
            }
            foreach (HullData hull in this.OwnHullData.ListOfHulls)
            {
                if (hull.HullKind == HullData.HullKindDef.Filled)
                {
                    GeoObjectPolyline polyline = hull.CreatePolylineWithDirectionCalculation();
                    length += polyline.GetLength();
                }
            }
            return length;
        }

        /// <summary>
        /// All CalculateHulls overloads end in the last one, which runs SecondHullCalculationTool
        /// over this tool's current edges. Of the arguments, only the hull definition is passed on.
        /// </summary>
        public void CalculateHulls()
        {
            this.CalculateHulls(this.OriginalTriangulationContainer, this.OwnHullData);
        }
        public void CalculateHulls(bool initData)
        {
            this.CalculateHulls(this.OriginalTriangulationContainer, this.OwnHullData, initData);
        }
        public void CalculateHullsOnly()
        {
            this.CalculateHulls(this.OriginalTriangulationContainer, this.OwnHullData, false);
        }
        public void CalculateHulls(TriangulationContainer triangulation)
        {
            this.CalculateHulls(triangulation, this.OwnHullData);
        }
        public void CalculateHulls(TriangulationContainer triangulation, HullDefinitionData hulldef)
        {
            this.CalculateHulls(triangulation, hulldef, true);
        }
        public void CalculateHulls(TriangulationContainer triangulation, HullDefinitionData hulldef, bool initData)
        {
            SecondHullCalculationTool hulltool = new SecondHullCalculationTool();
            hulltool.Triangulation = this;
            hulltool.OwnHullData = hulldef;
            hulltool.PerformCalculateHulls();
        }
        /// <summary>
        /// Triangle-based single hull: clears dgm's hull list and the visited set, rebuilds the
        /// model from triangulation (keeping that container), starts at the leftmost border vertex
        /// and copies the walked points into hullcurve.
        /// </summary>
        public void CalculateHullCurve(TriangulationContainer triangulation, HullDefinitionData dgm, out List<Point> hullcurve)
        {
            dgm.ListOfHulls.Clear();
            this.HullUsedTriangles.Clear();
            this.SetData(triangulation);
            NeighbourTriangle firsttri = this.FindFirstTriangle();
            this.CalculateHull(firsttri);

            hullcurve = new List<Point>();
            foreach (Point point in HullPoints)
            {
                hullcurve.Add(point);
            }
        }

        /// <summary>
        /// The walk starts with LastHullPoint, the start vertex found by FindFirstTriangle. Each
        /// step adds the triangle's border points, then moves to the next border triangle at the
        /// last point. It ends when none is left; a null start triangle yields just the start
        /// point.
        /// </summary>
        public void CalculateHull(NeighbourTriangle currentTriangle)
        {
            HullPoints = new List<Point>();
            this.AddHullPoint(this.LastHullPoint);
            bool ready = false;
            while (!ready)
            {
                if (currentTriangle != null)
                {
                    this.AddHullTriangle(currentTriangle);
                    currentTriangle = this.FindNextTriangle(currentTriangle, LastHullPoint);
                }
                if (null == currentTriangle)
                {
                    ready = true;
                }
            }
        }

        /// <summary>
        /// Marks the triangle visited, then appends the points reached along its border sides from
        /// LastHullPoint. A triangle with three visible neighbours has no border side; a message is
        /// shown and nothing is added.
        /// </summary>
        public void AddHullTriangle(NeighbourTriangle tri)
        {
            HullUsedTriangles.Add(tri, tri);
            if (tri.GetNeighbourCount() > 2)
            {
                MessageInterface.Instance.ShowMessageBox("Fehler bei Hull Triangle", "DEBUGMESSAGE");
                return;
            }

            List<Point> useablepoints = new List<Point>();
            this.GetNeighbourNextPoints(tri, LastHullPoint, ref useablepoints);
            foreach (Point point in useablepoints)
            {
                this.AddHullPoint(point);
            }
        }

        public void AddHullPoint(Point point)
        {
            this.LastHullPoint = point;
            this.HullPoints.Add(point);
        }

        /// <summary>
        /// Linear search comparing source triangles with Equals; null when absent.
        /// </summary>
        public NeighbourTriangle getTriangleByOrigin(Triangle standardTri)
        {
            foreach (NeighbourTriangle tri in this.NeighbourTriangleList)
            {
                if (tri.Original.Equals(standardTri))
                {
                    return tri;
                }
            }
            return null;
        }

        /// <summary>
        /// Among used, unvisited triangles with a missing neighbour, picks the border vertex with
        /// the smallest X. Pk counts as a border vertex when one of its two sides is empty: P1 on
        /// sides 1 or 3, P2 on 1 or 2, P3 on 2 or 3. The comparison is strict, so the first found
        /// wins ties. LastHullPoint is set as a side effect.
        /// </summary>
        private NeighbourTriangle FindFirstTriangle()
        {
            NeighbourTriangle foundtriangle = null;
            double tmpx, smallestx;
            tmpx = smallestx = Double.MaxValue;

            foreach (NeighbourTriangle tri in this.NeighbourTriangleList)
            {
                if (tri.IsCurrentlyUsedTriangle)
                {
                    if (!tri.HasAllThreeNeighbours())
                    {
                        if (!this.HullUsedTriangles.ContainsKey(tri))
                        {
                            if ((tri.NeighbourT1 == null) || (tri.NeighbourT3 == null))
                            {
                                tmpx = tri.GetP1().X;
                                if (tmpx < smallestx)
                                {
                                    smallestx = tmpx;
                                    foundtriangle = tri;
                                    this.LastHullPoint = tri.GetP1();
                                }
                            }
                            if ((tri.NeighbourT1 == null) || (tri.NeighbourT2 == null))
                            {
                                tmpx = tri.GetP2().X;
                                if (tmpx < smallestx)
                                {
                                    smallestx = tmpx;
                                    foundtriangle = tri;
                                    this.LastHullPoint = tri.GetP2();
                                }
                            }
                            if ((tri.NeighbourT2 == null) || (tri.NeighbourT3 == null))
                            {
                                tmpx = tri.GetP3().X;
                                if (tmpx < smallestx)
                                {
                                    smallestx = tmpx;
                                    foundtriangle = tri;
                                    this.LastHullPoint = tri.GetP3();
                                }
                            }
                        }
                    }
                }
            }
            return foundtriangle;
        }

        /// <summary>
        /// Among the triangles at lastpoint, picks a used, unvisited border triangle other than
        /// lasttri that gives at least one next point. There is no break, so with several
        /// candidates the last in list order wins. Returns null when the walk cannot continue.
        /// </summary>
        private NeighbourTriangle FindNextTriangle(NeighbourTriangle lasttri, Point lastpoint)
        {
            NeighbourTriangle foundtriangle = null;

            TrianglePointConnections pc = this.GetPointConnection(lastpoint);

            foreach (NeighbourTriangle tri in pc.Triangles)
            {
                if (tri.IsCurrentlyUsedTriangle)
                {
                    if (!tri.Equals(lasttri))
                    {
                        if (!tri.HasAllThreeNeighbours())
                        {
                            if (!this.HullUsedTriangles.ContainsKey(tri))
                            {
                                List<Point> useablepoints = new List<Point>();
                                this.GetNeighbourNextPoints(tri, LastHullPoint, ref useablepoints);
                                if (useablepoints.Count > 0)
                                {
                                    foundtriangle = tri;
                                }
                            }
                        }
                    }
                }
            }
            return foundtriangle;
        }

        /// <summary>
        /// From the vertex equal to lastpoint, follows at most two consecutive empty sides and
        /// appends the vertices reached. The side after the vertex in P1→P2→P3 order is tried
        /// first, then the side before it. Example: lastpoint P1, with only side 1 empty, appends
        /// P2. Appends nothing when neither side at the vertex is empty.
        /// </summary>
        public void GetNeighbourNextPoints(NeighbourTriangle tri, Point lastpoint, ref List<Point> points)
        {
            if (tri.GetP1().Equals(lastpoint))
            {
                if (tri.NeighbourT1 == null)
                {
                    points.Add(tri.GetP2());

                    if (tri.NeighbourT2 == null)
                    {
                        points.Add(tri.GetP3());
                    }
                }
                else
                {
                    if (tri.NeighbourT3 == null)
                    {
                        points.Add(tri.GetP3());
                        if (tri.NeighbourT2 == null)
                        {
                            points.Add(tri.GetP2());
                        }
                    }
                }
            }
            if (tri.GetP2().Equals(lastpoint))
            {
                if (tri.NeighbourT1 == null)
                {
                    points.Add(tri.GetP1());
                    if (tri.NeighbourT3 == null)
                    {
                        points.Add(tri.GetP3());
                    }
                }
                else
                {
                    if (tri.NeighbourT2 == null)
                    {
                        points.Add(tri.GetP3());
                        if (tri.NeighbourT3 == null)
                        {
                            points.Add(tri.GetP1());
                        }
                    }
                }
            }
            if (tri.GetP3().Equals(lastpoint))
            {
                if (tri.NeighbourT3 == null)
                {
                    points.Add(tri.GetP1());
                    if (tri.NeighbourT1 == null)
                    {
                        points.Add(tri.GetP2());
                    }
                }
                else
                {
                    if (tri.NeighbourT2 == null)
                    {
                        points.Add(tri.GetP2());
                        if (tri.NeighbourT1 == null)
                        {
                            points.Add(tri.GetP1());
                        }
                    }
                }
            }
        }
        #endregion

        #region TriangleCalculations
        /// <summary>
        /// Searches for triangles affected by the line.
        /// </summary>
        /// <param name="cutLinePA">First point of cutterline.</param>
        /// <param name="cutLinePE">Second point of cutterline.</param>
        public List<NeighbourTriangle> GetTrianglesOnLine(InterfacePointBase cutLinePA, InterfacePointBase cutLinePE, bool completeOnLine, int minHits)
        {
            // Delegates to the container's search tool with false as the third argument; needs
            // OriginalTriangulationContainer.
            var tris = OriginalTriangulationContainer.InternalCalculationData.TriangleSearchTool.GetTrianglesByLine(cutLinePA, cutLinePE, false);

            return tris;
        }

        /// <summary>
        /// Tests every used triangle in NeighbourTriangleList. The triangle's plane is intersected
        /// with the 3D segment cutpa–cutpe, and the hit is kept when CheckInside accepts it with
        /// tolerance 0.001. Each hit is appended with its 3D distance from cutpa. Results are not
        /// sorted; TriangleCutResultPoint compares by distance, so callers can sort them.
        /// </summary>
        public bool PerformCutWithLine(InterfacePointBase cutpa, InterfacePointBase cutpe, List<TriangleCutResultPoint> cutpointlist)
        {
            GeoPoint3D iPoint = new GeoPoint3D();
            double tol = 0.001;
            TriangleCutResultPoint newpoint;
            Edge cutedge = new Edge(new TriangulationPoint(cutpa.X, cutpa.Y, cutpa.Z), new TriangulationPoint(cutpe.X, cutpe.Y, cutpe.Z));
            // Switches CalculationTool to its standard tolerance; this stays in effect after the
            // call.
            CalculationTool.SetToleranceToStandard();
            var tris = this.OriginalTriangulationContainer.InternalCalculationData.TriangleSearchTool.GetTrianglesByLine(cutpa, cutpe, false);

            bool found = false;
            foreach (NeighbourTriangle nbTri in NeighbourTriangleList)
            {
                if (nbTri.IsCurrentlyUsedTriangle)
                {
                    try
                    {
                        // A failing intersection for one triangle is swallowed, and the scan goes
                        // on with the next triangle.
                        Point point = nbTri.Original.GetPlane().Intersect3d(cutedge);
                        if (null != point)
                        {
                            iPoint.setCoord(point.X, point.Y, point.Z);
                            if (nbTri.CheckInside(iPoint, tol))
                            {
                                newpoint = new TriangleCutResultPoint();
                                newpoint.CutPoint.X = point.X;
                                newpoint.CutPoint.Y = point.Y;
                                newpoint.CutPoint.Z = point.Z;
                                newpoint.Distance = GeoTool.Get().PointDistance3D(cutpa, iPoint);
                                cutpointlist.Add(newpoint);
                                found = true;
                                
                            }
                        }
                    }
                    catch
                    {
                    }


                }
            }
            return found;
        }
        #endregion
    }
}
