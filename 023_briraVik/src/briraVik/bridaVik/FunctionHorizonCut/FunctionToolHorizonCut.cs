/*
 * Cuts triangulated horizon surfaces against each other or against polygons, then retriangulates
 * the triangles the cuts pass through. Each horizon is wrapped in a
 * TriangulationCalculationContextCutDGM whose factory overrides make every neighbour triangle,
 * edge, hull and point record one of the Local types, so the casts to them elsewhere hold. Cut
 * passes run the LocalTriangulationSearchTool along hull edges, polygon segments or triangle
 * outlines. Its hook overrides, and the triangle intersection pass, drop cut vertices into the
 * LocalEdgeContainer of each touched triangle and edge, grouped into polylines by a static edge
 * index that all containers share. A retriangulation tool then rebuilds the affected triangles
 * with those polylines as constraint lines. Setup must set the tolerances, prepare the
 * triangulation data and build the contexts before any cut runs, and opposite heights must be
 * sampled before CutOnTriangles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using bridaVik;
using bridaVik.DataStructures;
using lorlaZa;
using zalroRia;
using static zalroRia.TriangulationNeighbourTool;
using Point = valtenia.VectorGeometry.Point;

namespace briraVik.bridaVik.FunctionHorizonCut
{
    /// <summary>
    /// Holds the horizons and their cut contexts between calls. Every entry point first fills
    /// CutHorizonONE and, for two-surface cuts, CutHorizonTWO; several later steps, such as
    /// SECOND_PerformCompleteCalculation, PerformCompleteCalculation(bool,bool) and DrawTestData,
    /// read the contexts from these fields rather than from parameters.
    /// </summary>
    public class FunctionToolHorizonCut
    {
        /// <summary>
        /// Cut context for one horizon. It binds the horizon's triangulation to the Local neighbour
        /// and search tools, and it can draw, for each triangulation point, whether the other
        /// horizon was sampled above or below it.
        /// </summary>
        public class TriangulationCalculationContextCutDGM : TriangulationCalculationContext, garvotor_interface_drawable
        {
            /// <summary>
            /// Same instance as the base NeighbourTool, kept with its concrete type so
            /// PointConnectionList and CheckTrianglesForOppositeVertices can be reached without
            /// casts.
            /// </summary>
            public LocalTriangulationNeighbourTool LocalNeighbourTool;
            /// <summary>
            /// Same instance as the base TriangleSearchTool, kept with its concrete type so Clear,
            /// the intersection segment list and the hook overrides can be reached without casts.
            /// </summary>
            public LocalTriangulationSearchTool LocalTriangleSearchTool;
            /// <summary>
            /// Colour for points whose opposite horizon lies above (relative offset &gt; 0);
            /// MainColorDOWN covers offsets at or below zero. Both start as red, and the
            /// two-horizon setup methods replace them.
            /// </summary>
            public Color MainColorUP = Color.Red;
            public Color MainColorDOWN = Color.Red;
            /// <summary>
            /// Marker size for points that have an opposite cut. Points without one are drawn at a
            /// third of it, so 1 gives about 0.333 and 0.5 gives about 0.167.
            /// </summary>
            public double PointSize = 2;
            public TriangulationCalculationContextCutDGM()
            {
            }
            /// <summary>
            /// Hands the horizon's internal triangulation to the base context, with null as the
            /// second argument. The overrides below supply the Local tool types; the base class
            /// decides when they are created.
            /// </summary>
            public TriangulationCalculationContextCutDGM(dgmHorizon dgm)
            {
                base.SetDataComplete(dgm.InternalTriangulation, null);
            }
            /// <summary>
            /// Builds the neighbour tool through the Local type, so its factory overrides create
            /// Local triangles, edges, hulls and point records.
            /// </summary>
            public override void CreateNeighbourTool()
            {
                // Both fields must reference the same tool. Base code works through NeighbourTool,
                // while the cut code in this file works through LocalNeighbourTool.
                NeighbourTool = LocalNeighbourTool = new LocalTriangulationNeighbourTool();
                // Data is handed over before hulls are calculated, and hull insides are then
                // created on the resulting hull data, so these three calls keep this order.
                NeighbourTool.SetData(OriginalTriangulationContainer);
                NeighbourTool.CalculateHullsOnly();
                NeighbourTool.OwnHullData.CreateHullInsides();
            }
            public override void CreateTriangleSearchTool()
            {
                // Passes this context to the search tool, whose constructor switches overload mode
                // on. The base field and the typed field get the same instance.
                TriangleSearchTool = LocalTriangleSearchTool = new LocalTriangulationSearchTool(this);
            }
            /// <summary>
            /// Adds one marker per point record to the display list and returns true. The closing
            /// message shows the UP colour, the number of points with an opposite cut and the
            /// number without.
            /// </summary>
            public bool drawObject(localDisplayList GL)
            {
                // CNT1 counts points drawn large (opposite cut found), CNT2 counts points drawn
                // small in red.
                var CNT1 = 0;
                var CNT2 = 0;
                // PointConnectionList holds every record created through the factory override, so
                // this loop covers each point the neighbour tool registered.
                foreach (var ptscon in LocalNeighbourTool.PointConnectionList)
                {
                    // OppositePointCut is set only by SetOppositeVertexHeightValue. Before that
                    // has run, every point takes the small red branch.
                    if (ptscon.OppositePointCut)
                    {
                        // The relative offset is the opposite Z minus the own Z, so a positive
                        // value means the other horizon lies above. An offset of exactly 0 is
                        // drawn with the DOWN colour.
                        if (ptscon.OppositeHorizonRelativeOffset > 0)
                        {
                            GL.AddColorDef(MainColorUP);
                        }
                        else
                        {
                            GL.AddColorDef(MainColorDOWN);
                        }
                        GL.AddPoint3D(ptscon.Original, PointSize, PointSize);
                        CNT1++;
                    }
                    else
                    {
                        // Points without an opposite cut are drawn in fixed red, whatever the
                        // context's colours are.
                        GL.AddColorDef(Color.Red);
                        GL.AddPoint3D(ptscon.Original, PointSize / 3, PointSize / 3);
                        CNT2++;
                    }
                }
                garvotorMessageBox.ShowMessage("color:" + this.MainColorUP.ToString() + " points: " + CNT1.ToString() + " Red=" + CNT2.ToString());
                return true;
            }
        }
        /// <summary>
        /// Cut contexts for the first and second horizon. Each setup entry point rebuilds them, and
        /// the later calculation and drawing steps read them.
        /// </summary>
        public TriangulationCalculationContextCutDGM CutHorizonONE;
        public TriangulationCalculationContextCutDGM CutHorizonTWO;
        /// <summary>
        /// Horizons behind the contexts, kept so the entry points can clear their calculation data
        /// and redraw them when a run ends.
        /// </summary>
        dgmHorizon dgmONE;
        dgmHorizon dgmTWO;
        public FunctionToolHorizonCut()
        {

        }
        /// <summary>
        /// Writes the same values as SetStandardTolerance into the shared Global settings. Every
        /// geometric comparison that reads Global afterwards uses them, not only this tool.
        /// </summary>
        public void SetCalculationTolerance()
        {
            Global.AbsoluteEpsilon = 0.000000000001;
            Global.RelativeEpsilon = 0.000000000001;
            Global.MaxRandom = 1;
        }      
        /// <summary>
        /// Neighbour tool whose factory overrides create Local subclasses, so every triangle, edge,
        /// hull and point record can carry cut data and be cast back by the code in this file.
        /// </summary>
        [Serializable]
        public class LocalTriangulationNeighbourTool : TriangulationNeighbourTool
        {
            /// <summary>
            /// Filled only by CreateInstance_TrianglePointConnections, with one entry per record
            /// the base tool creates, in the order they were created.
            /// </summary>
            public List<LocalTrianglePointConnections> PointConnectionList = new List<LocalTrianglePointConnections>();

            public LocalTriangulationNeighbourTool()
            {
            }
            /// <summary>
            /// Sets HasOppositeVertices on each triangle from the opposite-cut flags of its
            /// corners. Run it after SetOppositeVertexHeightValue has filled those flags, otherwise
            /// no triangle qualifies.
            /// </summary>
            public void CheckTrianglesForOppositeVertices()
            {
                foreach (LocalNeighbourTriangle orig in NeighbourTriangleList)
                {
                    orig.CheckHasOppositeVertices(this);
                }
            }
            //constructors
            public override NeighbourTriangle CreateInstance_NeighbourTriangle(Triangle tri)
            {
                // Every triangle the base tool creates is a LocalNeighbourTriangle, which is why
                // the casts to that type throughout this file hold.
                return new LocalNeighbourTriangle(tri, this);
            }
            public override NeighbourEdge CreateInstance_NeighbourEdge()
            {
                // Edges are created as LocalNeighbourEdge, so each one can hold its own cut
                // vertices and be cast back by the search hooks.
                return new LocalNeighbourEdge(this);
            }
            public override HullData CreateInstance_HullData()
            {
                // Hull data gets a back reference to this tool, so hull points can look up their
                // point records.
                return new LocalHullData(this);
            }
            public override TrianglePointConnections CreateInstance_TrianglePointConnections()
            {
                // Each new record is also appended to PointConnectionList, the list that drawing
                // and opposite-height sampling iterate.
                var newPoints = new LocalTrianglePointConnections();
                PointConnectionList.Add(newPoints);
                return newPoints;
            }
            //internal classes
            public class EdgeIntersectionPoint : GeoPoint
            {
                /// <summary>
                /// Two parallel sets of fields, suffixed ONE and TWO, each holding a cut edge, a Z
                /// value and a cut point type.
                /// </summary>
                public LocalNeighbourEdge CutEdgeONE;
                public double ZValueONE;
                public CutPointTypeDef CutPointTypeONE;

                public LocalNeighbourEdge CutEdgeTWO;
                public double ZValueTWO;
                public CutPointTypeDef CutPointTypeTWO;

                /// <summary>
                /// Undefined is zero, the value a new CutPointType field holds until it is set.
                /// </summary>
                public enum CutPointTypeDef
                {
                    Undefined = 0,
                    BorderEdge = 1,
                    InnerEdge = 2,
                    TriangleEdge = 3
                }
            }
            /// <summary>
            /// Collects the cut vertices for one triangle or one edge. Vertices are kept once per
            /// coordinate and grouped into LocalEdge polylines, keyed by the static edge index that
            /// all containers share.
            /// </summary>
            public class LocalEdgeContainer
            {
                /// <summary>
                /// Guards PerformAddVerticesToTriangulation, so one container pushes its vertices
                /// into a triangulation at most once. Clear does not reset it.
                /// </summary>
                public bool HasVerticesAdded = false;
                /// <summary>
                /// Static, so a single counter serves all containers of every horizon. After
                /// IncrementIndex, the next AddVertex on any container opens a new LocalEdge.
                /// </summary>
                public static int CurrentGlobalEdgeIndex = 0;
                /// <summary>
                /// Triangulation vertices that this container created itself;
                /// FindTriangulationVertex searches only these.
                /// </summary>
                public List<constrainedTriangulationVertex> TriangulationVertexList = new List<constrainedTriangulationVertex>();
                /// <summary>
                /// Holds each distinct LocalVertex once. AddOrGetVertex returns the stored instance
                /// for a repeated coordinate, so several edges can share one vertex object.
                /// </summary>
                public PointSet ContainerVertexList = new PointSet();
                public List<LocalEdge> EdgeList = new List<LocalEdge>();
                public LocalEdgeContainer()
                {
                }
                /// <summary>
                /// Gives every LocalVertex in the container a triangulation vertex. New ones are
                /// added to the triangulation and to newpointlist, and any later call returns at
                /// once.
                /// </summary>
                public void PerformAddVerticesToTriangulation(constrainedTriangulationContainer triangulation, List<constrainedTriangulationVertex> newpointlist)
                {
                    if(HasVerticesAdded)
                    {
                        return;
                    }
                    // A vertex linked through ConnectedVertexOnEdge reuses its edge vertex's
                    // triangulation vertex. Edge containers must therefore be processed before the
                    // triangle containers that link to them; otherwise the linked vertex shows an
                    // error message and stays without one.
                    foreach (LocalVertex vert in this.GetVertexList())
                    {
                        vert.PerformAddVertexToTriangulation(this, triangulation,newpointlist);
                    }
                    HasVerticesAdded = true;
                }
                /// <summary>
                /// Linear scan comparing with ==. It returns the first match, or null when the list
                /// is empty or nothing matches.
                /// </summary>
                public constrainedTriangulationVertex FindTriangulationVertex(Point point)
                {
                    constrainedTriangulationVertex triVert = null;
                    foreach (var tripoint in TriangulationVertexList)
                    {
                        if (tripoint == point)
                        {
                            triVert = tripoint;
                            break;
                        }
                    }
                    return triVert;
                }
                /// <summary>
                /// Returns a new list sorted by ascending distance from sortpoint and leaves the
                /// container's own order untouched. Vertices at equal distance keep no defined
                /// order, because List.Sort is not stable.
                /// </summary>
                public List<LocalVertex> GetSortedVertexList(InterfacePointBase sortpoint)
                {
                    List<LocalVertex> retvallist = GetVertexList();
                    retvallist.Sort((vertexONE, vertexTWO) =>
                    {
                        double distONE = GeoTool.Get().PointDistance(vertexONE, sortpoint);
                        double distTWO = GeoTool.Get().PointDistance(vertexTWO, sortpoint);
                        return distONE.CompareTo(distTWO);
                    });
                    return retvallist;
                }
                /// <summary>
                /// Looks the coordinate up in ContainerVertexList. On a hit it returns the stored
                /// vertex and discards the new one; on a miss it stores and returns the new one.
                /// The tolerance globals are written before the lookup.
                /// </summary>
                public LocalVertex AddOrGetVertex(double xc, double yc, double zc)
                {
                    Global.AbsoluteEpsilon = 0.000000000001;
                    Global.RelativeEpsilon = 0.000000000001;
                    Global.MaxRandom = 1;
                    LocalVertex vertex = new LocalVertex(xc, yc, zc);
                    int RESIND = this.ContainerVertexList.IndexOf(vertex);
                    if (RESIND >= 0)
                    {
                        // The cast holds because this file adds only LocalVertex objects to the
                        // set.
                        vertex = (LocalVertex)this.ContainerVertexList[RESIND];
                    }
                    else
                    {
                        int newindex = this.ContainerVertexList.Add(vertex);
                    }
                    return vertex;
                }
                /// <summary>
                /// Copies the set into a new list in the set's own order, so callers may change the
                /// list without affecting the container.
                /// </summary>
                public List<LocalVertex> GetVertexList()
                {
                    var vertexlist = new List<LocalVertex>();
                    foreach (LocalVertex vertex in this.ContainerVertexList)
                    {
                        vertexlist.Add(vertex);
                    }
                    return vertexlist;
                }
                /// <summary>
                /// Called at the start of each cut pass and between segments or intersections that
                /// must form separate polylines.
                /// </summary>
                public static void IncrementIndex()
                {
                    CurrentGlobalEdgeIndex++;
                }
                /// <summary>
                /// True as soon as one vertex exists; the edge list is not consulted.
                /// </summary>
                public bool HasData()
                {
                    if (ContainerVertexList.Count > 0)
                    {
                        return true;
                    }
                    return false;
                }
                /// <summary>
                /// Empties vertices and edges but keeps TriangulationVertexList and
                /// HasVerticesAdded.
                /// </summary>
                public void Clear()
                {
                    this.ContainerVertexList.Clear();
                    this.EdgeList.Clear();
                }
                /// <summary>
                /// Stores or finds the vertex and appends it to the current edge, so consecutive
                /// calls under one edge index build a single polyline.
                /// </summary>
                public LocalVertex AddVertex(double xc, double yc, double zc)
                {
                    LocalVertex vertex = this.AddOrGetVertex(xc, yc, zc);
                    this.GetCurrentEdge().AddVertexWithCheck(vertex);
                    return vertex;
                }
                /// <summary>
                /// Stores or finds the vertex without adding it to any edge polyline.
                /// </summary>
                public LocalVertex AddVertexWithoutEdge(double xc, double yc, double zc)
                {
                    LocalVertex vertex = this.AddOrGetVertex(xc, yc, zc);
                    return vertex;
                }
                public LocalVertex AddVertex(InterfacePointBase vertex)
                {
                    // Only X, Y and Z are taken over; the result is a LocalVertex of this
                    // container, never the passed object.
                    LocalVertex newvertex = this.AddVertex(vertex.X, vertex.Y, vertex.Z);
                    return newvertex;
                }
                /// <summary>
                /// Reuses the last edge only when its index equals the shared counter; otherwise it
                /// opens a new edge with the counter's value. Example: with the counter at 4 and
                /// the last edge at 3, a new edge with index 4 is added, and later calls at counter
                /// 4 append to it.
                /// </summary>
                public LocalEdge GetCurrentEdge()
                {
                    LocalEdge edge = null;
                    if (this.EdgeList.Count > 0)
                    {
                        if (this.EdgeList.Last().EdgeIndex == CurrentGlobalEdgeIndex)
                        {
                            edge = this.EdgeList.Last();
                        }
                    }
                    if (edge == null)
                    {
                        edge = new LocalEdge();
                        edge.EdgeIndex = CurrentGlobalEdgeIndex;
                        this.EdgeList.Add(edge);
                    }
                    return edge;
                }
                /// <summary>
                /// Tells whether checkedge coincides with a side of checktriangle, or with a
                /// segment between consecutive vertices of any local edge. Each endpoint must lie
                /// within 1e-9.
                /// </summary>
                public bool CheckHasEdge(Edge checkedge,Triangle checktriangle)
                {
                    // This tolerance is fixed here and independent of the Global epsilons.
                    double epsilonmax = 0.000000001;
                    #region check Triangle
                    // Triangle sides match only in the vertex order V1→V2, V2→V3 or V3→V1: the
                    // edge's start must lie on the first vertex and its end on the second. A
                    // reversed edge such as V2→V1 does not match in this region.
                    if (null != checktriangle)
                    {
                        if (checktriangle.Vertex1.DistanceTo(checkedge.StartPoint) < epsilonmax)
                        {
                            if (checktriangle.Vertex2.DistanceTo(checkedge.EndPoint) < epsilonmax)
                            {
                                return true;
                            }
                        }
                        if (checktriangle.Vertex2.DistanceTo(checkedge.EndPoint) < epsilonmax)
                        {
                            if (checktriangle.Vertex1.DistanceTo(checkedge.StartPoint) < epsilonmax)
                            {
                                return true;
                            }
                        }
                        if (checktriangle.Vertex2.DistanceTo(checkedge.StartPoint) < epsilonmax)
                        {
                            if (checktriangle.Vertex3.DistanceTo(checkedge.EndPoint) < epsilonmax)
                            {
                                return true;
                            }
                        }
                        if (checktriangle.Vertex3.DistanceTo(checkedge.EndPoint) < epsilonmax)
                        {
                            if (checktriangle.Vertex2.DistanceTo(checkedge.StartPoint) < epsilonmax)
                            {
                                return true;
                            }
                        }
                        if (checktriangle.Vertex3.DistanceTo(checkedge.StartPoint) < epsilonmax)
                        {
                            if (checktriangle.Vertex1.DistanceTo(checkedge.EndPoint) < epsilonmax)
                            {
                                return true;
                            }
                        }
                        if (checktriangle.Vertex1.DistanceTo(checkedge.EndPoint) < epsilonmax)
                        {
                            if (checktriangle.Vertex3.DistanceTo(checkedge.StartPoint) < epsilonmax)
                            {
                                return true;
                            }
                        }
                    }
                    #endregion
                    #region check LocalEdges
                    // Local segments match in either direction, and an edge with fewer than two
                    // vertices contributes no segment.
                    foreach (var localedge in this.EdgeList)
                    {
                        for (int i = 1; i < localedge.VertexList.Count; i++)
                        {
                            LocalVertex vertexone = localedge.VertexList[i - 1];
                            LocalVertex vertextwo = localedge.VertexList[i];
                            if (vertexone.DistanceTo(checkedge.StartPoint) < epsilonmax)
                            {
                                if (vertextwo.DistanceTo(checkedge.EndPoint) < epsilonmax)
                                {
                                    return true;
                                }
                            }
                            if (vertexone.DistanceTo(checkedge.EndPoint) < epsilonmax)
                            {
                                if (vertextwo.DistanceTo(checkedge.StartPoint) < epsilonmax)
                                {
                                    return true;
                                }
                            }
                        }

                    }
                    #endregion
                    return false;
                }
                //internal classes
                public class LocalEdge
                {
                    /// <summary>
                    /// Value of the shared counter when this edge was opened; GetCurrentEdge
                    /// compares against it.
                    /// </summary>
                    public int EdgeIndex;
                    /// <summary>
                    /// Set to TriangleCut by the triangle intersection pass; the hull and polygon
                    /// passes leave it Undefined.
                    /// </summary>
                    public EdgeTypeDef EdgeType = EdgeTypeDef.Undefined;
                    public List<LocalVertex> VertexList = new List<LocalVertex>();
                    public bool IsValid = true;

                    public LocalEdge()
                    {
                    }
                    /// <summary>
                    /// Appends the vertex unless it has the same X and Y as the last one. With a
                    /// threshold of 0, only exact plan repeats are dropped: last (1,2,5) and new
                    /// (1,2,7) leave the list unchanged, while a repeat that is not consecutive is
                    /// still appended.
                    /// </summary>
                    public void AddVertexWithCheck(LocalVertex vertex)
                    {
                        double corithresh2 = 0;
                        if (VertexList.Count > 0)
                        {
                            var last = VertexList.Last();
                            double dist = GeoTool.Get().CoordDistance2D(vertex.X, vertex.Y, last.X, last.Y);
                            if (dist > corithresh2)
                            {
                                VertexList.Add(vertex);
                            }
                        }
                        else
                        {
                            VertexList.Add(vertex);
                        }
                    }
                    /// <summary>
                    /// Builds a 3D polyline through the vertices in insertion order. The
                    /// retriangulation steps pass these polylines to their tools as constraint
                    /// lines.
                    /// </summary>
                    public GeoObjectPolyline3D CreatePolyline3D()
                    {
                        GeoObjectPolyline3D poly = new GeoObjectPolyline3D();
                        foreach (LocalVertex vertex in this.VertexList)
                        {
                            GeoPoint3D anotherpoint = poly.AddPoint(vertex.X, vertex.Y, vertex.Z);
                            
                        }
                        return poly;
                    }

                    public enum EdgeTypeDef
                    {
                        Undefined = 0,
                        HullCut = 1,
                        TriangleCut = 2,
                    }
                }

                /// <summary>
                /// Cut vertex. It either owns a triangulation vertex or points through
                /// ConnectedVertexOnEdge to the edge vertex at the same place, whose triangulation
                /// vertex it then uses.
                /// </summary>
                public class LocalVertex : Point, InterfacePointBase
                {
                    /// <summary>
                    /// Set on vertices in a triangle container that lie on one of the triangle's
                    /// edges; it points to the matching vertex stored in that edge's container.
                    /// </summary>
                    public LocalVertex ConnectedVertexOnEdge;
                    public constrainedTriangulationVertex TriangulationVertex;
                    public bool HasMovedToEdge = false;
                    public bool HasError = false;
                    public LocalVertex()
                    {
                    }
                    public LocalVertex(double xc,double yc,double zc)
                    {
                        this.X = xc;
                        this.Y = yc;
                        this.Z = zc;
                    }
                    public LocalVertex(InterfacePointBase vertex)
                    {
                        this.X = vertex.X;
                        this.Y = vertex.Y;
                        this.Z = vertex.Z;
                    } 
                    public void SetTriangulationVertex(constrainedTriangulationVertex vertex)
                    {
                        this.TriangulationVertex = vertex;
                    }
                    /// <summary>
                    /// The linked edge vertex takes priority, so both triangles that share an edge
                    /// resolve a cut point on it to one triangulation vertex.
                    /// </summary>
                    public constrainedTriangulationVertex GetTriangulationVertex()
                    {
                        if(null != this.ConnectedVertexOnEdge)
                        {
                            return this.ConnectedVertexOnEdge.TriangulationVertex;
                        }
                        return this.TriangulationVertex;
                    }
                    /// <summary>
                    /// Only an unlinked vertex without a triangulation vertex gets a new
                    /// triangulation point. A vertex that already has one, or a linked vertex whose
                    /// edge vertex has one, is left as it is.
                    /// </summary>
                    public void PerformAddVertexToTriangulation(LocalEdgeContainer edgecontainer, constrainedTriangulationContainer triangulation, List<constrainedTriangulationVertex> newpointlist)
                    {
                        this.HasError = false;
                        if (this.ConnectedVertexOnEdge != null)
                        {
                            // The edge vertex must already be in the triangulation. Otherwise a
                            // message is shown and this vertex stays without one.
                            if (this.ConnectedVertexOnEdge.TriangulationVertex == null)
                            {
                                garvotorMessageBox.ShowMessage("PerformAddVertexToTriangulation - ConnectedVertextOnEdge Error - no Triangulationvertex");
                                return;
                            }
                        }
                        else if (this.TriangulationVertex == null)
                        {
                            // The new point copies X, Y and Z and is recorded in three places: the
                            // triangulation's point list, the container's own list and the
                            // caller's newpointlist.
                            constrainedTriangulationVertex vertex = (constrainedTriangulationVertex)triangulation.CreateTriangulationPointInstance();
                            vertex.X = this.X;
                            vertex.Y = this.Y;
                            vertex.Z = this.Z;
                            int newindex = triangulation.PointList.Add(vertex);
                            edgecontainer.TriangulationVertexList.Add(vertex);
                            newpointlist.Add(vertex);
                            this.TriangulationVertex = vertex;
                        }
                    } 
                }
            }
            /////////////////////////////////////constrained Triangulation////////////////////////////////////
            public class LocalNeighbourTriangle : NeighbourTriangle
            {
                /// <summary>
                /// Marker that SetLocalID writes together with the IDs of the triangle's edges.
                /// </summary>
                public int LocalID = 0;
                public PointSet LocalTriangulationPoints = new PointSet();
                public List<Edge> LocalTriangulationEdges = new List<Edge>();
                /// <summary>
                /// Cut vertices lying in this triangle, including copies of edge cut vertices that
                /// link back through ConnectedVertexOnEdge.
                /// </summary>
                public LocalEdgeContainer InternalEdgeContainer = new LocalEdgeContainer();
                /// <summary>
                /// CheckHasOppositeVertices sets this to true and never resets it, so a triangle
                /// stays flagged once it has been flagged.
                /// </summary>
                public bool HasOppositeVertices = false;
                public LocalNeighbourTriangle(Triangle orig, TriangulationNeighbourTool nbtool)
                    : base(orig, nbtool)
                {
                }
                /// <summary>
                /// True when this triangle, or any of its non-null edges, holds at least one cut
                /// vertex.
                /// </summary>
                public bool HasTriangleOrEdgeCuts()
                {
                    if (this.InternalEdgeContainer.HasData())
                    {
                        return true;
                    }
                    if(null != this.EdgeT1)
                    {
                        if (((LocalNeighbourEdge)this.EdgeT1).InternalEdgeContainer.HasData())
                        {
                            return true;
                        }
                    }
                    if (null != this.EdgeT2)
                    {
                        if (((LocalNeighbourEdge)this.EdgeT2).InternalEdgeContainer.HasData())
                        {
                            return true;
                        }
                    }
                    if (null != this.EdgeT3)
                    {
                        if (((LocalNeighbourEdge)this.EdgeT3).InternalEdgeContainer.HasData())
                        {
                            return true;
                        }
                    }
                    return false;
                }
                /// <summary>
                /// Writes idvalue to each triangle and to its non-null edges. An edge shared by two
                /// listed triangles is simply written twice with the same value.
                /// </summary>
                public static void SetLocalID(List<LocalNeighbourTriangle> trilist, int idvalue)
                {
                    foreach (var tri in trilist)
                    {
                        tri.LocalID = idvalue;
                        if(null != tri.EdgeT1)
                        {
                            ((LocalNeighbourEdge)tri.EdgeT1).LocalID = idvalue;
                        }
                        if (null != tri.EdgeT2)
                        {
                            ((LocalNeighbourEdge)tri.EdgeT2).LocalID = idvalue;
                        }
                        if(null != tri.EdgeT3)
                        {
                            ((LocalNeighbourEdge)tri.EdgeT3).LocalID = idvalue;
                        }
                    }
                }
                /// <summary>
                /// The casts assume the triangulation creates constrainedTriangulationVertex
                /// points; a different point type would throw InvalidCastException.
                /// </summary>
                public void SetVerticesIsOriginalFlag(bool value)
                {
                    ((constrainedTriangulationVertex)this.Original.Vertex1).IsOriginalVertex = value;
                    ((constrainedTriangulationVertex)this.Original.Vertex2).IsOriginalVertex = value;
                    ((constrainedTriangulationVertex)this.Original.Vertex3).IsOriginalVertex = value;
                }
                /// <summary>
                /// All three corners get the same counter value; a corner shared with other
                /// triangles is overwritten by whichever triangle calls this last.
                /// </summary>
                public void SetVerticesReferenceCounter(int value)
                {
                    ((constrainedTriangulationVertex)this.Original.Vertex1).ReferenceCounter = value;
                    ((constrainedTriangulationVertex)this.Original.Vertex2).ReferenceCounter = value;
                    ((constrainedTriangulationVertex)this.Original.Vertex3).ReferenceCounter = value;
                }
                /// <summary>
                /// Counts corners whose opposite horizon lies above (offset &gt; 0) and corners
                /// where it lies at or below. The flag is set only when both counts are non-zero,
                /// meaning the other horizon crosses this triangle. Example: +2, -1 and one
                /// unsampled corner give 1 and 1, so true; +2, +3 and unsampled give 2 and 0, so
                /// the flag stays unchanged.
                /// </summary>
                public bool CheckHasOppositeVertices(TriangulationNeighbourTool nbtool)
                {
                    LocalTrianglePointConnections ptscon= null;
                    int CNT1 = 0;
                    int CNT2 = 0;
                    // Every corner must have a point record. The cast holds because the factory
                    // creates only LocalTrianglePointConnections.
                    ptscon = (LocalTrianglePointConnections)nbtool.GetPointConnection(this.Original.Vertex1);
                    if(ptscon.OppositePointCut)
                    {
                        if (ptscon.OppositeHorizonRelativeOffset > 0)
                        {
                            CNT1++;
                        }
                        else
                        {
                            CNT2++;
                        }
                    }
                    ptscon = (LocalTrianglePointConnections)nbtool.GetPointConnection(this.Original.Vertex2);
                    if (ptscon.OppositePointCut)
                    {
                        if (ptscon.OppositeHorizonRelativeOffset > 0)
                        {
                            CNT1++;
                        }
                        else
                        {
                            CNT2++;
                        }
                    }
                    ptscon = (LocalTrianglePointConnections)nbtool.GetPointConnection(this.Original.Vertex3);
                    if (ptscon.OppositePointCut)
                    {
                        if (ptscon.OppositeHorizonRelativeOffset > 0)
                        {
                            CNT1++;
                        }
                        else
                        {
                            CNT2++;
                        }
                    }
                    if (CNT1 > 0)
                    {
                        if (CNT2 > 0)
                        {
                            HasOppositeVertices = true;
                        }
                    }
                    return HasOppositeVertices;
                }
                /// <summary>
                /// Each edge polyline is oriented to begin at the end nearer the given corner and
                /// passed to AddPolylineWithDirectionCheck. Repeated points are then removed with
                /// the global absolute epsilon, and the ring is closed.
                /// </summary>
                public GeoObjectPolyline CreatePolyline()
                {
                    GeoObjectPolyline poly = new GeoObjectPolyline();
                    // The three edges must be non-null here; no null check guards these casts.
                    poly.AddPolylineWithDirectionCheck(((LocalNeighbourEdge)this.EdgeT1).CreatePolyline(this.Original.Vertex1));
                    poly.AddPolylineWithDirectionCheck(((LocalNeighbourEdge)this.EdgeT2).CreatePolyline(this.Original.Vertex2));
                    poly.AddPolylineWithDirectionCheck(((LocalNeighbourEdge)this.EdgeT3).CreatePolyline(this.Original.Vertex3));
                    poly.RemoveDoublePoints(Global.AbsoluteEpsilon);
                    bool chkcls = poly.Close();
                    return poly;
                }
            }
            public class LocalNeighbourEdge : NeighbourEdge
            {
                public enum EdgeKindDefinition
                {
                    HullCutEdge = 0,
                    TriangleCutEdge = 1,
                }
                public EdgeKindDefinition EdgeKind;
                /// <summary>
                /// Written by SetLocalID, either directly on the edge or through one of its
                /// triangles.
                /// </summary>
                public int LocalID;
                /// <summary>
                /// Set for edges that lie on the outline of the cut area.
                /// </summary>
                public bool IsOutlineEdge;
                /// <summary>
                /// Cut vertices on this edge. Triangle containers link to them, so both neighbours
                /// share one vertex at each cut point.
                /// </summary>
                public LocalEdgeContainer InternalEdgeContainer = new LocalEdgeContainer();

                public LocalNeighbourEdge(TriangulationNeighbourTool nbtool) : base(nbtool)
                {
                }
                /// <summary>
                /// Copies only the endpoints of other; the neighbour links stay as the base
                /// constructor leaves them.
                /// </summary>
                public LocalNeighbourEdge(Edge other,TriangulationNeighbourTool nbtool)
                    : base(nbtool)
                {
                    this.InternalEdgeContainer = new LocalEdgeContainer();
                    this.StartPoint = other.StartPoint;
                    this.EndPoint = other.EndPoint;
                }
                public static void SetLocalID(List<LocalNeighbourEdge> edgelist, int idvalue)
                {
                    foreach (var edge in edgelist)
                    {
                        edge.LocalID = idvalue;
                    }
                }
                /// <summary>
                /// Builds start point, cut vertices sorted by distance from StartPoint, then end
                /// point, and reverses the result when sortvertex is nearer the end. Example: start
                /// (0,0), end (10,0) and cuts at x 7 and 3 give 0,3,7,10; with sortvertex (10,0)
                /// the start is 10 away and the end 0, so the result runs 10,7,3,0.
                /// </summary>
                public GeoObjectPolyline CreatePolyline(Point sortvertex)
                {
                    GeoObjectPolyline poly = new GeoObjectPolyline();
                    List<LocalEdgeContainer.LocalVertex> sortedlist = this.InternalEdgeContainer.GetSortedVertexList(this.StartPoint);
                    poly.AddPoint(this.StartPoint);
                    foreach (LocalEdgeContainer.LocalVertex vertex in sortedlist)
                    {
                        poly.AddPoint(vertex);
                    }
                    poly.AddPoint(this.EndPoint);
                    double distanceone = 0;
                    double distancetwo = 0;
                    distanceone = GeoTool.Get().PointDistance(poly.GetStartpoint(), sortvertex);
                    distancetwo = GeoTool.Get().PointDistance(poly.GetEndpoint(), sortvertex);
                    if(distanceone > distancetwo)
                    {
                        poly.Reverse();
                    }
                    return poly;
                }
            }
            [Serializable]
            public class LocalTrianglePointConnections : TrianglePointConnections
            {
                /// <summary>
                /// Filled by SetOppositeVertexHeightValue: whether the other horizon was hit at
                /// this point's XY, the Z there, that Z minus this point's Z, and the triangle that
                /// was hit.
                /// </summary>
                public bool OppositePointCut =false;
                public double OppositeHorizonZ =0;
                /// <summary>
                /// Example: own Z 100 and other horizon 103 give +3, so the point counts as above
                /// and is drawn in the UP colour.
                /// </summary>
                public double OppositeHorizonRelativeOffset = 0;
                public LocalNeighbourTriangle OppositeCutTriangle = null;
                public LocalTrianglePointConnections()
                {
                }
            }
            [Serializable]
            public class LocalHullData : HullData
            {
                /// <summary>
                /// Back reference used to reach the point records of hull vertices.
                /// </summary>
                public LocalTriangulationNeighbourTool ParentNeighbourTool;
                public LocalHullData(LocalTriangulationNeighbourTool nb)
                {
                    ParentNeighbourTool = nb;
                }
                /// <summary>
                /// Walks HullPoints in stored order and returns the first point with an opposite
                /// cut, or null when none has one.
                /// </summary>
                public TriangulationPoint GetFirstVertexWithOppositeCut()
                {
                    foreach (TriangulationPoint vertex in this.HullPoints)
                    {
                        LocalTrianglePointConnections cnt = (LocalTrianglePointConnections)this.ParentNeighbourTool.GetPointConnection(vertex);
                        if (cnt.OppositePointCut)
                        {
                            return vertex;
                        }
                    }
                    return null;
                }
            }
        }
        /// <summary>
        /// Search tool whose hook overrides write cut points into the containers of the triangles
        /// and edges that were crossed; points that land on vertices go to its segment list.
        /// </summary>
        public class LocalTriangulationSearchTool : TriangulationSearchTool
        {
            /// <summary>
            /// Ordered segments of cut points; CutHullOnTriangles turns each one into a constraint
            /// polyline.
            /// </summary>
            public List<IntersectionPointSegment> IntersectionPointSegmentList = new List<IntersectionPointSegment>();
            public LocalTriangulationSearchTool(TriangulationCalculationContext calculationcontext)
                : base(calculationcontext)
            {
                // Overload mode starts on; SECOND_CutOnTriangles switches it off on the target
                // context.
                base.SetOverloadModeON();
            }
            public class IntersectionPointSegment
            {
                public List<IntersectionPoint> IntersectionPointList = new List<IntersectionPoint>();
                public IntersectionPointSegment()
                {
                }
                /// <summary>
                /// Skips a point lying within 1e-6 in plan of the previous one and returns null in
                /// that case; otherwise appends it and returns the new point. Example: last (5,5)
                /// and new (5.0000005,5) is skipped.
                /// </summary>
                public IntersectionPoint AddNextPoint(double xc,double yc,double zc)
                {
                    bool addcurrent = true;
                    if (this.IntersectionPointList.Count > 0)
                    {
                        IntersectionPoint last = this.IntersectionPointList.Last();
                        if (GeoTool.Get().CoordDistance2D(xc, yc, last.X, last.Y) < 0.000001)
                        {
                            addcurrent = false;
                        }
                    }
                    if(addcurrent)
                    {
                        IntersectionPoint newpoint = new IntersectionPoint();
                        newpoint.setCoord(xc, yc, zc);
                        this.IntersectionPointList.Add(newpoint);
                        return newpoint;
                    }
                    return null;
                }
                public GeoObjectPolyline3D CreatePolyline3D()
                {
                    GeoObjectPolyline3D poly = new GeoObjectPolyline3D();
                    foreach (IntersectionPoint vertex in this.IntersectionPointList)
                    {
                        poly.AddPoint(vertex);
                    }
                    return poly;
                }
            }
            /// <summary>
            /// Segment point with slots for the triangle, edge or triangulation vertex it lies on.
            /// </summary>
            public class IntersectionPoint : GeoPoint3D
            {
                public NeighbourTriangle CutOnTriangle;
                public NeighbourEdge CutOnEdge;
                public TriangulationPoint PointOnVertex;
                public IntersectionPoint()
                {
                }
            }
            /// <summary>
            /// Resets the tool between cut lines. It drops collected segments and selected
            /// entities, marks the search as unfinished and clears the hull flag, so one trace
            /// carries no state into the next.
            /// </summary>
            public void Clear()
            {
                this.IntersectionPointSegmentList.Clear();
                this.SelectedEntityDict.Clear();
                this.SearchCompleteFinished = false;

                HasLastCutpointOnHull = false;
            }
            public void AddNextSegment()
            {
                this.IntersectionPointSegmentList.Add(new IntersectionPointSegment());
            }
            /// <summary>
            /// Creates a first segment when none exists, then adds the point to the last one. A
            /// further segment starts only through AddNextSegment.
            /// </summary>
            public void AddNextPoint(double xc,double yc,double zc)
            {
                if (this.IntersectionPointSegmentList.Count == 0)
                {
                    this.AddNextSegment();
                }
                if (this.IntersectionPointSegmentList.Count > 0)
                {
                    IntersectionPoint currentpoint = this.IntersectionPointSegmentList.Last().AddNextPoint(xc, yc, zc);
                }
            }
            /// <summary>
            /// Hook for a cut point inside a triangle: Z is taken from the triangle at the point's
            /// XY, and the vertex joins the triangle's current polyline.
            /// </summary>
            public override void CallSetCutpointAndTriangle(InterfacePointBase cutpoint, NeighbourTriangle triangle)
            {
                LocalTriangulationNeighbourTool.LocalNeighbourTriangle LocalTriangle = (LocalTriangulationNeighbourTool.LocalNeighbourTriangle)triangle;
                double zvalue;
                // CutPointOnTriangle returns Z through its out parameter; the cut point's own Z is
                // not used.
                drareTra.TriangleExtension.CutPointOnTriangle(triangle.Original, cutpoint, out zvalue);
                LocalTriangulationNeighbourTool.LocalEdgeContainer.LocalVertex vertex = LocalTriangle.InternalEdgeContainer.AddVertex(cutpoint.X, cutpoint.Y, zvalue);
            }
            /// <summary>
            /// Hook for a cut point on an edge: Z comes from the edge, the vertex is stored in the
            /// edge's container and copied into each adjacent triangle's container with a link back
            /// to it.
            /// </summary>
            public override void CallSetCutpointAndEdge(InterfacePointBase cutpoint, NeighbourEdge edge)
            {
                LocalTriangulationNeighbourTool.LocalNeighbourEdge LocalEedge = (LocalTriangulationNeighbourTool.LocalNeighbourEdge)edge;
                double zvalue = LocalEedge.CalculateZCoord(cutpoint);
                LocalTriangulationNeighbourTool.LocalEdgeContainer.LocalVertex vertex = LocalEedge.InternalEdgeContainer.AddVertex(cutpoint.X, cutpoint.Y, zvalue);
                // A hull edge has only one neighbour, so each side is checked for null before its
                // container is used.
                if (edge.NeighbourONE != null)
                {
                    ((LocalTriangulationNeighbourTool.LocalNeighbourTriangle)edge.NeighbourONE).InternalEdgeContainer.AddVertex(cutpoint.X, cutpoint.Y, zvalue).ConnectedVertexOnEdge = vertex;
                }
                if (edge.NeighbourTWO != null)
                {
                    ((LocalTriangulationNeighbourTool.LocalNeighbourTriangle)edge.NeighbourTWO).InternalEdgeContainer.AddVertex(cutpoint.X, cutpoint.Y, zvalue).ConnectedVertexOnEdge = vertex;
                }

            }
            /// <summary>
            /// Hook for a cut point on a vertex: this method only records it in the segment list,
            /// keeping the cut point's own Z, and adds nothing to any container.
            /// </summary>
            public override void CallSetCutpointAndVertex(InterfacePointBase cutpoint)
            {
                this.AddNextPoint(cutpoint.X, cutpoint.Y, cutpoint.Z);
            }
        }

        /// <summary>
        /// Cuts one horizon with a polygon list, where the first polygon is the outer boundary and
        /// the rest are holes. At least one polygon is required, since element 0 is read without a
        /// check, and every entry must be a GeoObjectPolyline.
        /// </summary>
        public void PerformCalcuationWithPolygonList(dgmHorizon horizonONE, List<garvotor_interface_geoObjectPolyline> polygonlist, bool performTriangleSelection)
        {
            SetStandardTolerance();
            dgmONE = horizonONE;
            // Calculation data must be ready before the context and its tools are built on the
            // triangulation.
            dgmONE.InternalTriangulation.SetCalculationData();
            CutHorizonONE = new TriangulationCalculationContextCutDGM(dgmONE);
            GeoObjectPolyline outerpolygon = (GeoObjectPolyline)polygonlist[0];
            // All polygon boundaries are traced into the triangle and edge containers before
            // retriangulation starts.
            SECOND_CutOnPolygonList(CutHorizonONE, polygonlist);
            if (performTriangleSelection)
            {
                THIRD_PerformTriangulationSINGLETRIANGLES(CutHorizonONE, outerpolygon);
            }
            else
            {
                THIRD_PerformTriangulationSINGLETRIANGLES(CutHorizonONE, null);
            }
            // After retriangulation, triangles outside the outer polygon are removed first, then
            // those inside each further polygon.
            TriangulationRepairTool.RemoveOutsidePolyline(dgmONE.InternalTriangulation, outerpolygon);
            for (int i = 1; i < polygonlist.Count; i++)
            {
                TriangulationRepairTool.RemoveInsidePolyline(dgmONE.InternalTriangulation, (GeoObjectPolyline)polygonlist[i]);
            }
        }
        /// <summary>
        /// Same cut and retriangulation as PerformCalcuationWithPolygonList, but nothing is removed
        /// afterwards, so the horizon keeps its full extent with the polygon lines built in.
        /// </summary>
        public void PerformCutCalcuationWithPolygonList(dgmHorizon horizonONE, List<garvotor_interface_geoObjectPolyline> polygonlist)
        {
            SetStandardTolerance();
            dgmONE = horizonONE;
            dgmONE.InternalTriangulation.SetCalculationData();
            CutHorizonONE = new TriangulationCalculationContextCutDGM(dgmONE);
            SECOND_CutOnPolygonList(CutHorizonONE, polygonlist);
            THIRD_PerformTriangulationSINGLETRIANGLES(CutHorizonONE, null);
        }
        /// <summary>
        /// Sets the absolute and relative epsilon to 1e-12 and MaxRandom to 1 in the shared Global
        /// settings. AddOrGetVertex and several entry points write the same values again.
        /// </summary>
        public void SetStandardTolerance()
        {
            Global.AbsoluteEpsilon = 0.000000000001;
            Global.RelativeEpsilon = 0.000000000001;
            Global.MaxRandom = 1;
        }
        /// <summary>
        /// Two-horizon entry point: computes a common search area, runs the hull and triangle cuts
        /// with retriangulation, and clears the calculation data of both horizons at the end.
        /// </summary>
        public void PerformCompleteCalculation(dgmHorizon horizonONE, dgmHorizon horizonTWO, bool cuthulls, bool cuttriangles)
        {
            SetStandardTolerance();
            dgmONE = horizonONE;
            dgmTWO = horizonTWO;
            // Both triangulations add to a single extents object, which is then widened by an
            // offset of 5, so both surfaces' search data cover the union of the two.
            GeoExtents extents = new GeoExtents();
            dgmONE.InternalTriangulation.CalculateGeomExtents(extents);
            dgmTWO.InternalTriangulation.CalculateGeomExtents(extents);
            extents.ExtendByOffset(5);
            // Calculation data must exist before the search data is built from the shared extents.
            dgmONE.InternalTriangulation.REALLYSetCalculationData();
            dgmTWO.InternalTriangulation.REALLYSetCalculationData();
            dgmONE.InternalTriangulation.InternalPointData.CreateSearchData(extents);
            dgmTWO.InternalTriangulation.InternalPointData.CreateSearchData(extents);

            CutHorizonONE = new TriangulationCalculationContextCutDGM(dgmONE);
            CutHorizonONE.MainColorUP = Color.YellowGreen;
            CutHorizonONE.MainColorDOWN = Color.DarkGreen;
            CutHorizonONE.PointSize = 1;

            CutHorizonTWO = new TriangulationCalculationContextCutDGM(dgmTWO);
            CutHorizonTWO.MainColorUP = Color.LightCyan;
            CutHorizonTWO.MainColorDOWN = Color.DarkCyan;
            CutHorizonTWO.PointSize = 0.5;

            SECOND_PerformCompleteCalculation(cuthulls, cuttriangles);

            // Runs only after the cuts and retriangulation have finished with both horizons.
            dgmONE.InternalTriangulation.ClearCalculationData();
            dgmTWO.InternalTriangulation.ClearCalculationData();
        }
        /// <summary>
        /// Setup only: binds both horizons, prepares their calculation data and builds both
        /// contexts with drawing colours. The cuts are left to a later call such as
        /// SECOND_PerformCompleteCalculation.
        /// </summary>
        public void SECOND_SetData(dgmHorizon dgmone, dgmHorizon dgmtwo)
        {
            dgmONE = dgmone;
            dgmTWO = dgmtwo;
            dgmONE.InternalTriangulation.SetCalculationData();
            dgmTWO.InternalTriangulation.SetCalculationData();

            CutHorizonONE = new TriangulationCalculationContextCutDGM(dgmONE);
            CutHorizonONE.MainColorUP = Color.YellowGreen;
            CutHorizonONE.MainColorDOWN = Color.DarkGreen;
            CutHorizonONE.PointSize = 1;

            CutHorizonTWO = new TriangulationCalculationContextCutDGM(dgmTWO);
            CutHorizonTWO.MainColorUP = Color.LightCyan;
            CutHorizonTWO.MainColorDOWN = Color.DarkCyan;
            CutHorizonTWO.PointSize = 0.5;
        }
        /// <summary>
        /// Takes the first two horizons from the module and returns at once when there are fewer
        /// than two. It then runs the full cut with timing, clears the calculation data and redraws
        /// both horizons.
        /// </summary>
        public void SECOND_CallCutFunction(bool cuthulls, bool cuttriangles)
        {
            List<dgmHorizon> horizonList = dgmModuleInterface._Instance.GetHorizonList();
            if (horizonList.Count < 2)
            {
                return;
            }
            Global.AbsoluteEpsilon = 0.000000000001;
            Global.RelativeEpsilon = 0.000000000001;
            Global.MaxRandom = 1;

            dgmONE = horizonList[0];
            dgmTWO = horizonList[1];
            dgmONE.InternalTriangulation.SetCalculationData();
            dgmTWO.InternalTriangulation.SetCalculationData();

            CutHorizonONE = new TriangulationCalculationContextCutDGM(dgmONE);
            CutHorizonONE.MainColorUP = Color.YellowGreen;
            CutHorizonONE.MainColorDOWN = Color.DarkGreen;
            CutHorizonONE.PointSize = 1;

            CutHorizonTWO = new TriangulationCalculationContextCutDGM(dgmTWO);
            CutHorizonTWO.MainColorUP = Color.LightCyan;
            CutHorizonTWO.MainColorDOWN = Color.DarkCyan;
            CutHorizonTWO.PointSize = 0.5;

            // Sets the static GDS on TriangulationNeighbourTool and clears DBT before the run
            // starts.
            TriangulationNeighbourTool.GDS = dgmModuleInterface._Instance.GC;
            pelvaRio.DBT.Clear();
            garvotorMessageBox.ShowMessage("Start Triangulationbool");
            DateTime timeStart = DateTime.Now;
            SECOND_PerformCompleteCalculation(cuthulls, cuttriangles);
            TimeSpan timespan = DateTime.Now - timeStart;
            garvotorMessageBox.ShowMessage("Finish Triangulation Time=" + timespan.TotalMilliseconds.ToString() + " ms");

            dgmONE.InternalTriangulation.ClearCalculationData();
            dgmTWO.InternalTriangulation.ClearCalculationData();
            // Redraw and node refresh come after ClearCalculationData, once both triangulations
            // hold their final triangles.
            dgmONE.GetDrawDataBuffer().Redraw();
            dgmTWO.GetDrawDataBuffer().Redraw();
            dgmModuleInterface._Instance.RefreshBufferedNodes();
        }
        /// <summary>
        /// Expects both contexts to be set. It builds a selection polygon from horizon TWO's hulls,
        /// runs the hull cuts and/or triangle cuts as requested, then retriangulates both horizons.
        /// </summary>
        public void SECOND_PerformCompleteCalculation(bool cuthulls, bool cuttriangles)
        {
            constrainedTriangulationHullTool hulltool = new constrainedTriangulationHullTool();
            hulltool.SetData(CutHorizonTWO.NeighbourTool, CutHorizonTWO.OriginalTriangulationContainer.GetStandardSolidgroup());
            hulltool.PerformCreateCalculationDataComplete();
            GeoObjectPolyline selectionpolygon = null;
            // With zero or one hull group, the own hull outline is used. With several groups, the
            // polygon is built from the combined extents of all their outlines.
            if (hulltool.hullGroupList.Count <= 1)
            {
                selectionpolygon = CutHorizonTWO.NeighbourTool.OwnHullData.GetOutlinePolyline();
            }
            else
            {
                GeoExtents extents = new GeoExtents();
                foreach (var hullgroup in hulltool.hullGroupList)
                {
                    hullgroup.AddOutlineToExtents(extents);
                }
                selectionpolygon = extents.CreatePolyline();
            }
            if (cuthulls)
            {
                // Horizon TWO's hulls are traced on ONE first, then ONE's hulls on TWO, so each
                // surface receives the other's outline as cut lines.
                SECOND_CutOnHulls(CutHorizonTWO, CutHorizonONE);
                SECOND_CutOnHulls(CutHorizonONE, CutHorizonTWO);
            }
            if (cuttriangles)
            {
                // The intersection pass writes segments into the triangles of both horizons, so it
                // runs in one direction only.
                SECOND_CutOnTriangles(CutHorizonTWO, CutHorizonONE);
            }
            // Both horizons are retriangulated whether or not any cut ran; triangles without cut
            // vertices go to the tool as well.
            THIRD_PerformTriangulationSINGLETRIANGLES(CutHorizonONE, selectionpolygon);
            THIRD_PerformTriangulationSINGLETRIANGLES(CutHorizonTWO, selectionpolygon);
        }
        /// <summary>
        /// Retriangulates the cut triangles of horizon ONE. It collects the triangles holding cut
        /// vertices, flags them unused, removes them, then refills their area with the partial
        /// tool, using every local edge polyline as a constraint line.
        /// </summary>
        public void SECOND_PerformStandardTriangulation()
        {
            List<LocalTriangulationNeighbourTool.LocalNeighbourTriangle> trianglelistCUT = new List<LocalTriangulationNeighbourTool.LocalNeighbourTriangle>();
            List<Triangle> trianglelistORIGINAL = new List<Triangle>();
            TriangulationCalculationContextCutDGM cutOn = CutHorizonONE;
            foreach (LocalTriangulationNeighbourTool.LocalNeighbourTriangle tri in cutOn.NeighbourTool.NeighbourTriangleList)
            {
                if (tri.InternalEdgeContainer.HasData())
                {
                    trianglelistCUT.Add(tri);
                }
            }
            foreach (var tri in trianglelistCUT)
            {
                // Both the neighbour triangle and its original are flagged, and
                // RemoveUnusedTriangles runs only after the whole list has been flagged.
                tri.IsCurrentlyUsedTriangle = false;
                tri.Original.IsCurrentlyUsedTriangle = false;
                trianglelistORIGINAL.Add(tri.Original);
            }
            cutOn.OriginalTriangulationContainer.Groups.RemoveUnusedTriangles();
            constrainedTriangulationPartialTriangulationTool tool = new constrainedTriangulationPartialTriangulationTool();
            tool.SetTriangulationData((constrainedTriangulationContainer)cutOn.OriginalTriangulationContainer);
            foreach (var tri in trianglelistCUT)
            {
                foreach (var localedge in tri.InternalEdgeContainer.EdgeList)
                {
                    // One constraint polyline per local edge; edges from different cut passes stay
                    // separate because each pass uses its own edge index.
                    tool.NewEdgesList.Add(localedge.CreatePolyline3D());
                }
            }
            tool.PerformWithTriangleList(trianglelistORIGINAL);
        }
        /// <summary>
        /// Works like SECOND_PerformStandardTriangulation, but first widens the set with neighbours
        /// across edges that carry cut vertices, then shows the triangle counts before and after.
        /// </summary>
        public void SECOND_PerformTriangulationWithOptimization(TriangulationCalculationContextCutDGM cutOn)
        {
            // The dictionary serves as a set, so each triangle enters at most once.
            Dictionary<LocalTriangulationNeighbourTool.LocalNeighbourTriangle, LocalTriangulationNeighbourTool.LocalNeighbourTriangle> triangledict = new Dictionary<LocalTriangulationNeighbourTool.LocalNeighbourTriangle, LocalTriangulationNeighbourTool.LocalNeighbourTriangle>();
            foreach (LocalTriangulationNeighbourTool.LocalNeighbourTriangle tri in cutOn.NeighbourTool.NeighbourTriangleList)
            {
                if (tri.InternalEdgeContainer.HasData())
                {
                    triangledict.Add(tri, tri);
                }
            }
            // Iterating a snapshot lets CHECKTRIANGLE add to the dictionary during the loop;
            // triangles added that way are not checked themselves.
            List<LocalTriangulationNeighbourTool.LocalNeighbourTriangle> startlist = triangledict.Values.ToList();
            int countbefore = triangledict.Values.Count;
            foreach (var tri in startlist)
            {
                SECOND_PerformTriangulationWithOptimization_CHECKTRIANGLE(tri, triangledict);
            }
            int countafter = triangledict.Values.Count;
            garvotorMessageBox.ShowMessage("Triangles before: " + countbefore.ToString() + " after: " + countafter.ToString());
            List<LocalTriangulationNeighbourTool.LocalNeighbourTriangle> trianglelist = triangledict.Values.ToList();
            foreach (var tri in trianglelist)
            {
                tri.IsCurrentlyUsedTriangle = false;
                tri.Original.IsCurrentlyUsedTriangle = false;
            }
            cutOn.OriginalTriangulationContainer.Groups.RemoveUnusedTriangles();
            LOCALDGMCUT_constrainedTriangulationPartialTriangulationTool tool = new LOCALDGMCUT_constrainedTriangulationPartialTriangulationTool();
            tool.SetTriangulationData((constrainedTriangulationContainer)cutOn.OriginalTriangulationContainer);
            foreach (var tri in trianglelist)
            {
                foreach (var localedge in tri.InternalEdgeContainer.EdgeList)
                {
                    tool.NewEdgesList.Add(localedge.CreatePolyline3D());
                }
            }
            // The optimisation variant of the tool is called with null as its second argument.
            tool.PerformWithTriangleList(trianglelist, null);
        }
        /// <summary>
        /// For each of the three edges, copies every cut vertex collinear with it into that edge's
        /// container. If any was found, the triangle across that edge is added to addtriangles; a
        /// hull edge has none.
        /// </summary>
        public void SECOND_PerformTriangulationWithOptimization_CHECKTRIANGLE(LocalTriangulationNeighbourTool.LocalNeighbourTriangle checktri, Dictionary<LocalTriangulationNeighbourTool.LocalNeighbourTriangle, LocalTriangulationNeighbourTool.LocalNeighbourTriangle> addtriangles)
        {
            for (int edgeindex = 1; edgeindex < 4; edgeindex++)
            {
                LocalTriangulationNeighbourTool.LocalNeighbourEdge checkedge = (LocalTriangulationNeighbourTool.LocalNeighbourEdge)checktri.GetNeighbourEdgeByIndex(edgeindex);
                bool hasvertexonedge = false;
                foreach (var localedge in checktri.InternalEdgeContainer.EdgeList)
                {
                    foreach (var vertex in localedge.VertexList)
                    {
                        // Every local polyline is scanned, so a vertex collinear with two edges,
                        // such as a corner, is copied to both.
                        if (checkedge.IsCollinearTo(vertex))
                        {
                            hasvertexonedge = true;
                            LocalTriangulationNeighbourTool.LocalEdgeContainer.LocalVertex edgevertex = checkedge.InternalEdgeContainer.AddVertex((InterfacePointBase)vertex);
                        }
                    }
                }
                if (hasvertexonedge)
                {
                    LocalTriangulationNeighbourTool.LocalNeighbourTriangle opposite = (LocalTriangulationNeighbourTool.LocalNeighbourTriangle)checkedge.GetOppositeNeighbour(checktri);
                    // Skips null at the hull and triangles already present, so Add never meets a
                    // duplicate key.
                    if (null != opposite && !addtriangles.ContainsKey(opposite))
                    {
                        addtriangles.Add(opposite, opposite);
                    }
                }
            }
        }
        /// <summary>
        /// Retriangulates the context's triangles one by one with the single-triangle tool, then
        /// calls RemoveUnusedTriangles on the container.
        /// </summary>
        public void THIRD_PerformTriangulationSINGLETRIANGLES(TriangulationCalculationContextCutDGM cutOn, GeoObjectPolyline selectionpolygon = null)
        {
            selectionpolygon = null;
            List<LocalTriangulationNeighbourTool.LocalNeighbourTriangle> trianglelist = new List<LocalTriangulationNeighbourTool.LocalNeighbourTriangle>();
            if (null == selectionpolygon)
            {
                foreach (LocalTriangulationNeighbourTool.LocalNeighbourTriangle tri in cutOn.NeighbourTool.NeighbourTriangleList)
                {
                    trianglelist.Add(tri);
                }
            }
            else
            {
                List<NeighbourTriangle> found = cutOn.TriangleSearchTool.GetTrianglesByPolygon(selectionpolygon, true, true, false);
                if (found.Count > 0)
                {
                    foreach (LocalTriangulationNeighbourTool.LocalNeighbourTriangle tri in found)
                    {
                        trianglelist.Add(tri);
                    }
                }
                else
                {
                    foreach (LocalTriangulationNeighbourTool.LocalNeighbourTriangle tri in cutOn.NeighbourTool.NeighbourTriangleList)
                    {
                        trianglelist.Add(tri);
                    }
                }
            }
            FunctionQuantitativeDetermination.LOCALDGMCUT_constrainedTriangulationSingleTriangleTriangulationTool tool = new FunctionQuantitativeDetermination.LOCALDGMCUT_constrainedTriangulationSingleTriangleTriangulationTool();
            tool.SetTriangulationData((constrainedTriangulationContainer)cutOn.OriginalTriangulationContainer, cutOn);
            tool.PerformWithTriangleList(trianglelist);
            // Removal runs after the tool, so triangles replaced during retriangulation leave the
            // container groups.
            cutOn.OriginalTriangulationContainer.Groups.RemoveUnusedTriangles();
        }
        /// <summary>
        /// Prepares cut vertices for the complete triangulation tool. Triangles come from the
        /// selection polygon, or all of them when the polygon is null or finds none, and their
        /// vertices are snapped to corners or edges before the tool runs.
        /// </summary>
        public void SECOND_PerformTriangulationCOMPLETE(TriangulationCalculationContextCutDGM cutOn, GeoObjectPolyline selectionpolygon = null)
        {
            List<LocalTriangulationNeighbourTool.LocalNeighbourTriangle> trianglelist = new List<LocalTriangulationNeighbourTool.LocalNeighbourTriangle>();
            if (null == selectionpolygon)
            {
                foreach (LocalTriangulationNeighbourTool.LocalNeighbourTriangle tri in cutOn.NeighbourTool.NeighbourTriangleList)
                {
                    trianglelist.Add(tri);
                }
            }
            else
            {
                List<NeighbourTriangle> found = cutOn.TriangleSearchTool.GetTrianglesByPolygon(selectionpolygon, true, true, false);
                if (found.Count > 0)
                {
                    foreach (LocalTriangulationNeighbourTool.LocalNeighbourTriangle tri in found)
                    {
                        trianglelist.Add(tri);
                    }
                }
                else
                {
                    foreach (LocalTriangulationNeighbourTool.LocalNeighbourTriangle tri in cutOn.NeighbourTool.NeighbourTriangleList)
                    {
                        trianglelist.Add(tri);
                    }
                }
            }
            // Triangles are processed before edges, because triangle vertices near an edge add new
            // vertices to that edge's container, which CHECKEDGE then snaps.
            foreach (var tri in trianglelist)
            {
                if (tri.InternalEdgeContainer.HasData())
                {
                    SECOND_PerformTriangulationCOMPLETE_CHECKTRIANGLE(tri);
                }
            }
            foreach (LocalTriangulationNeighbourTool.LocalNeighbourEdge edge in cutOn.NeighbourTool.ListOfNeighbourEdges)
            {
                if (edge.InternalEdgeContainer.HasData())
                {
                    SECOND_PerformTriangulationCOMPLETE_CHECKEDGE(edge);
                }
            }
            LOCALDGMCUT_constrainedTriangulationCompleteTriangulationTool tool = new LOCALDGMCUT_constrainedTriangulationCompleteTriangulationTool();
            tool.SetTriangulationData((constrainedTriangulationContainer)cutOn.OriginalTriangulationContainer, cutOn);
            tool.PerformWithTriangleList(trianglelist);
        }
        /// <summary>
        /// A cut vertex within 1e-4 in plan of a triangle corner is bound straight to that corner
        /// and loses its edge link. Otherwise, an unlinked vertex without a triangulation vertex is
        /// projected onto the first edge it meets within the tolerance and linked to a new vertex
        /// there.
        /// </summary>
        public void SECOND_PerformTriangulationCOMPLETE_CHECKTRIANGLE(LocalTriangulationNeighbourTool.LocalNeighbourTriangle checktri)
        {
            double epsilonmax = 0.0001;
            double distance = 0;
            foreach (var localedge in checktri.InternalEdgeContainer.EdgeList)
            {
                foreach (var vertex in localedge.VertexList)
                {
                    // Example: corner (0,0) and vertex (0.00005,0) are 5e-5 apart, below 1e-4, so
                    // the vertex uses the corner's triangulation vertex.
                    if (GeoTool.Get().CoordDistance2D(vertex.X, vertex.Y, checktri.Original.Vertex1.X, checktri.Original.Vertex1.Y) < epsilonmax)
                    {
                        vertex.ConnectedVertexOnEdge = null;
                        vertex.SetTriangulationVertex((constrainedTriangulationVertex)checktri.Original.Vertex1);
                    }
                    else if (GeoTool.Get().CoordDistance2D(vertex.X, vertex.Y, checktri.Original.Vertex2.X, checktri.Original.Vertex2.Y) < epsilonmax)
                    {
                        vertex.ConnectedVertexOnEdge = null;
                        vertex.SetTriangulationVertex((constrainedTriangulationVertex)checktri.Original.Vertex2);
                    }
                    else if (GeoTool.Get().CoordDistance2D(vertex.X, vertex.Y, checktri.Original.Vertex3.X, checktri.Original.Vertex3.Y) < epsilonmax)
                    {
                        vertex.ConnectedVertexOnEdge = null;
                        vertex.SetTriangulationVertex((constrainedTriangulationVertex)checktri.Original.Vertex3);
                    }
                    // Vertices that are already linked, or that were just bound to a corner, skip
                    // the edge projection.
                    if (null == vertex.ConnectedVertexOnEdge)
                    {
                        if (null == vertex.GetTriangulationVertex())
                        {
                            for (int edgeindex = 1; edgeindex < 4; edgeindex++)
                            {
                                LocalTriangulationNeighbourTool.LocalNeighbourEdge checkedge = (LocalTriangulationNeighbourTool.LocalNeighbourEdge)checktri.GetNeighbourEdgeByIndex(edgeindex);
                                GeoPoint pointonline = new GeoPoint();
                                // Only a MeetAbsolute result closer than 1e-4 counts. The new edge
                                // vertex takes the foot point's X and Y and the cut vertex's Z,
                                // and the loop stops at the first such edge.
                                if (GeoTool.Get().CheckPointOnLineDistance(checkedge.StartPoint, checkedge.EndPoint, vertex, ref pointonline, out distance) == GeoTool.MeetPointDef.MeetAbsolute && distance < epsilonmax)
                                {
                                    LocalTriangulationNeighbourTool.LocalEdgeContainer.LocalVertex edgevertex = checkedge.InternalEdgeContainer.AddVertex(pointonline.X, pointonline.Y, vertex.Z);
                                    vertex.ConnectedVertexOnEdge = edgevertex;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Edge cut vertices within 1e-4 in plan of an endpoint are bound to that endpoint's
        /// triangulation vertex. Edge vertices are expected to be unlinked; a linked one only
        /// triggers a message.
        /// </summary>
        public void SECOND_PerformTriangulationCOMPLETE_CHECKEDGE(LocalTriangulationNeighbourTool.LocalNeighbourEdge checkedge)
        {
            double epsilonmax = 0.0001;
            foreach (var vertex in checkedge.InternalEdgeContainer.GetVertexList())
            {
                if (vertex.ConnectedVertexOnEdge != null)
                {
                    garvotorMessageBox.ShowMessage("Edge vertex is connected to another edge vertex");
                }
                // The start point is tested first, so a vertex close to both ends of a very short
                // edge binds to the start.
                if (GeoTool.Get().CoordDistance2D(vertex.X, vertex.Y, checkedge.StartPoint.X, checkedge.StartPoint.Y) < epsilonmax)
                {
                    vertex.SetTriangulationVertex((constrainedTriangulationVertex)checkedge.StartPoint);
                }
                else if (GeoTool.Get().CoordDistance2D(vertex.X, vertex.Y, checkedge.EndPoint.X, checkedge.EndPoint.Y) < epsilonmax)
                {
                    vertex.SetTriangulationVertex((constrainedTriangulationVertex)checkedge.EndPoint);
                }
            }
        }
        /// <summary>
        /// Turns overload mode on for the target, then traces every hull of the source across it.
        /// The cut vertices land in the target's containers through the search hooks.
        /// </summary>
        public void SECOND_CutOnHulls(TriangulationCalculationContextCutDGM hullSOURCE, TriangulationCalculationContextCutDGM cutTARGET)
        {
            cutTARGET.TriangleSearchTool.SetOverloadModeON();
            foreach (var hull in hullSOURCE.NeighbourTool.OwnHullData.ListOfHulls)
            {
                SECOND_CutHullOnTriangles((LocalTriangulationNeighbourTool.LocalHullData)hull, cutTARGET);
            }
        }
        public static void SECOND_CutHullOnTriangles(LocalTriangulationNeighbourTool.LocalHullData otherhull, TriangulationCalculationContextCutDGM cutOn)
        {
            // Clearing and incrementing once per hull means all lines of one hull feed the same
            // current polyline in each container they touch.
            cutOn.LocalTriangleSearchTool.Clear();
            LocalTriangulationNeighbourTool.LocalEdgeContainer.IncrementIndex();
            foreach (var hullConnection in otherhull.HullEdges)
            {
                Point StartPoint = hullConnection.StartPoint;
                Point EndPoint = hullConnection.EndPoint;
                LocalTriangulationNeighbourTool.LocalTrianglePointConnections connStartVertex = (LocalTriangulationNeighbourTool.LocalTrianglePointConnections)otherhull.ParentNeighbourTool.GetPointConnection(StartPoint);
                // No start triangle is given. GetTrianglesByLine drives the hook overrides that
                // store the cut points.
                cutOn.LocalTriangleSearchTool.SetLineAndStartTriangle(StartPoint, null, EndPoint);
                List<NeighbourTriangle> triangles = cutOn.LocalTriangleSearchTool.GetTrianglesByLine();
            }
        }

        public void SECOND_CutOnPolygonList(TriangulationCalculationContextCutDGM cutTARGET, List<garvotor_interface_geoObjectPolyline> polylinelist)
        {
            // Each polyline is cast to GeoObjectPolyline, so entries of any other type throw.
            cutTARGET.TriangleSearchTool.SetOverloadModeON();
            foreach (var polytocut in polylinelist)
            {
                SECOND_CutPolygonOnTriangles((GeoObjectPolyline)polytocut, cutTARGET);
            }
        }
        /// <summary>
        /// Traces each pair of consecutive polygon vertices; a polyline with fewer than two points
        /// traces nothing.
        /// </summary>
        public static void SECOND_CutPolygonOnTriangles(GeoObjectPolyline polygon, TriangulationCalculationContextCutDGM cutOn)
        {
            cutOn.LocalTriangleSearchTool.Clear();
            LocalTriangulationNeighbourTool.LocalEdgeContainer.IncrementIndex();
            for (int i = 1; i < polygon.PL.Count; i++)
            {
                GeoPoint polyPTONE = polygon.PL[i - 1];
                GeoPoint polyPTTWO = polygon.PL[i];
                cutOn.LocalTriangleSearchTool.SetLineAndStartTriangle(polyPTONE, null, polyPTTWO);
                // The index is incremented again per segment, so each segment forms its own
                // polyline in every container. Example: four polygon points give three segments
                // and four increments in total.
                LocalTriangulationNeighbourTool.LocalEdgeContainer.IncrementIndex();
                List<NeighbourTriangle> triangles = cutOn.LocalTriangleSearchTool.GetTrianglesByLine();
            }
        }



        /// <summary>
        /// Intersects each triangle of the source with the target triangles its outline overlaps in
        /// plan. Each intersection segment is stored as a two-vertex TriangleCut polyline in both
        /// triangles.
        /// </summary>
        public void SECOND_CutOnTriangles(TriangulationCalculationContextCutDGM triangleSOURCE, TriangulationCalculationContextCutDGM cutTARGET)
        {
            // Overload mode is switched off for the polygon search here, unlike the hull and
            // polygon passes.
            cutTARGET.TriangleSearchTool.SetOverloadModeOFF();

            foreach (var tritarget in triangleSOURCE.NeighbourTool.NeighbourTriangleList)
            {
                LocalTriangulationNeighbourTool.LocalNeighbourTriangle targetlocal = (LocalTriangulationNeighbourTool.LocalNeighbourTriangle)tritarget;
                GeoObjectPolyline targetpolygon = new GeoObjectPolyline();
                targetpolygon.AddPoint(targetlocal.Original.Vertex1);
                targetpolygon.AddPoint(targetlocal.Original.Vertex2);
                targetpolygon.AddPoint(targetlocal.Original.Vertex3);
                // The triangle outline is closed before the search, so it is treated as a polygon.
                targetpolygon.Close();
                List<NeighbourTriangle> found = cutTARGET.TriangleSearchTool.GetTrianglesByPolygon(targetpolygon, true, true, false);
                foreach (var touched in found)
                {
                    // Tolerances are reapplied before every 3D intersection test.
                    Global.AbsoluteEpsilon = 0.000000000001;
                    Global.RelativeEpsilon = 0.000000000001;
                    Edge intersectionedge = targetlocal.Original.Intersect3d(touched.Original);
                    if(null != intersectionedge)
                    {
                        // Segments no longer than the 1e-12 absolute epsilon, such as a single
                        // touching point, are ignored.
                        if(intersectionedge.Length > Global.AbsoluteEpsilon)
                        {
                            LocalTriangulationNeighbourTool.LocalNeighbourTriangle touchedlocal = (LocalTriangulationNeighbourTool.LocalNeighbourTriangle)touched;
                            // A fresh index before each triangle's pair of vertices keeps the
                            // segment apart from earlier polylines. If both ends share X and Y,
                            // AddVertexWithCheck keeps only one vertex.
                            LocalTriangulationNeighbourTool.LocalEdgeContainer.IncrementIndex();
                            touchedlocal.InternalEdgeContainer.AddVertex(intersectionedge.StartPoint);
                            touchedlocal.InternalEdgeContainer.AddVertex(intersectionedge.EndPoint);
                            touchedlocal.InternalEdgeContainer.GetCurrentEdge().EdgeType= LocalTriangulationNeighbourTool.LocalEdgeContainer.LocalEdge.EdgeTypeDef.TriangleCut;

                            LocalTriangulationNeighbourTool.LocalEdgeContainer.IncrementIndex();
                            targetlocal.InternalEdgeContainer.AddVertex(intersectionedge.StartPoint);
                            LocalTriangulationNeighbourTool.LocalEdgeContainer.LocalVertex localvertex =targetlocal.InternalEdgeContainer.AddVertex(intersectionedge.EndPoint); 
                            targetlocal.InternalEdgeContainer.GetCurrentEdge().EdgeType = LocalTriangulationNeighbourTool.LocalEdgeContainer.LocalEdge.EdgeTypeDef.TriangleCut;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Intersects each triangle's plane with the other triangle and returns the collinear
        /// overlap of the two resulting segments, or null when either plane intersection is null.
        /// </summary>
        private static Edge PerformTriangleCut(Triangle triONE, Triangle triTWO)
        {
            Edge edgeONE = triONE.GetPlane().Intersect3d(triTWO);
            Edge edgeTWO = triTWO.GetPlane().Intersect3d(triONE);
            if (edgeONE == null | edgeTWO == null)
            {
                return null;
            }
            Edge collinearOverlapp = edgeONE.CollinearOverlap(edgeTWO);
            bool chk = (null == collinearOverlapp);
            return collinearOverlapp;
        }
        /// <summary>
        /// Same setup as SECOND_CallCutFunction, but it runs PerformCompleteCalculation(bool,bool),
        /// the CutOnHulls and CutOnTriangles path, instead of the SECOND_ path.
        /// </summary>
        public void CallTestFunction(bool cuthulls, bool cuttriangles)
        {
            List<dgmHorizon> horizonList = dgmModuleInterface._Instance.GetHorizonList();
            if (horizonList.Count < 2)
            {
                return;
            }
            TriangulationNeighbourTool.GDS = dgmModuleInterface._Instance.GC;
            pelvaRio.DBT.Clear();

            dgmONE = horizonList[0];
            dgmTWO = horizonList[1];
            dgmONE.InternalTriangulation.SetCalculationData();
            dgmTWO.InternalTriangulation.SetCalculationData();

            CutHorizonONE = new TriangulationCalculationContextCutDGM(dgmONE);
            CutHorizonONE.MainColorUP = Color.YellowGreen;
            CutHorizonONE.MainColorDOWN = Color.DarkGreen;
            CutHorizonONE.PointSize = 1;

            CutHorizonTWO = new TriangulationCalculationContextCutDGM(dgmTWO);
            CutHorizonTWO.MainColorUP = Color.LightCyan;
            CutHorizonTWO.MainColorDOWN = Color.DarkCyan;
            CutHorizonTWO.PointSize = 0.5f;
            garvotorMessageBox.ShowMessage("Start Triangulationbool");
            DateTime timeStart = DateTime.Now;
            PerformCompleteCalculation(cuthulls, cuttriangles);
            TimeSpan timespan = DateTime.Now - timeStart;
            garvotorMessageBox.ShowMessage("Finish Triangulation Time=" + timespan.TotalMilliseconds.ToString() + " ms");

            dgmONE.InternalTriangulation.ClearCalculationData();
            dgmTWO.InternalTriangulation.ClearCalculationData();
            dgmONE.GetDrawDataBuffer().Redraw();
            dgmTWO.GetDrawDataBuffer().Redraw();
            dgmModuleInterface._Instance.RefreshBufferedNodes();
        }

        /// <summary>
        /// Draws the point markers of both contexts into the temporary display list and redraws it.
        /// Both contexts must have been built by a setup call first.
        /// </summary>
        public void DrawTestData()
        {
            localDisplayList GL = dgmModuleInterface._Instance.GC.TGL;
            bool drone = CutHorizonONE.drawObject(GL);
            CutHorizonTWO.drawObject(GL);
            GL.ModuleGraphic.RedrawTemp();
        }

        /// <summary>
        /// Hull cuts run in both directions through CutOnHulls. For triangle cuts, the opposite
        /// heights are sampled first, because CutOnTriangles flags triangles from them.
        /// </summary>
        public void PerformCompleteCalculation(bool cuthulls,bool cuttriangles)
        {
            if (cuthulls)
            {
                CutOnHulls(CutHorizonTWO, CutHorizonONE);
                CutOnHulls(CutHorizonONE, CutHorizonTWO);
            }
            if (cuttriangles)
            {
                this.PerformCalculateOppositeVertexHeightValues();
                CutOnTriangles(CutHorizonTWO, CutHorizonONE);
            }
        }
        /// <summary>
        /// Samples each horizon's points on the other horizon, in both directions, and shows the
        /// time taken.
        /// </summary>
        public void PerformCalculateOppositeVertexHeightValues()
        {
            valtenia.VectorGeometry.KernelTimeGauge gauge = new KernelTimeGauge();
            gauge.Start();
            SetOppositeVertexHeightValue(CutHorizonONE,CutHorizonTWO);
            SetOppositeVertexHeightValue(CutHorizonTWO, CutHorizonONE);
            gauge.Stop();
            garvotorMessageBox.ShowMessage("catchpoint= " +gauge.DurationInMilliSeconds.ToString());
        }
        /// <summary>
        /// For each point of targetZ lying inside cutOn's hulls, samples cutOn's height there and
        /// stores it, its offset from the point's Z and the triangle that was hit. Points outside
        /// the hulls keep their earlier values.
        /// </summary>
        public static void SetOppositeVertexHeightValue(TriangulationCalculationContextCutDGM targetZ, TriangulationCalculationContextCutDGM cutOn)
        {
            double addheight = 0;
            foreach (var ptscon in targetZ.LocalNeighbourTool.PointConnectionList)
            {
                if (cutOn.NeighbourTool.CheckPointInsideHulls(ptscon.Original))
                {
                    if (cutOn.CutAtPointTool.PerformCutAtPoint(ptscon.Original, out addheight))
                    {
                        ptscon.OppositePointCut = true;
                        ptscon.OppositeHorizonZ = addheight;
                        // Example: the point has Z 50 and the sample is 48, so the offset is -2
                        // and the point counts as below.
                        ptscon.OppositeHorizonRelativeOffset = addheight - ptscon.Original.Z;
                        ptscon.OppositeCutTriangle = (LocalTriangulationNeighbourTool.LocalNeighbourTriangle)cutOn.CutAtPointTool.LastResultTriangle;
                    }
                    else
                    {
                        // A failed sample inside the hulls resets the record to its defaults.
                        ptscon.OppositePointCut = false;
                        ptscon.OppositeHorizonZ = 0;
                        ptscon.OppositeHorizonRelativeOffset = 0;
                        ptscon.OppositeCutTriangle = null;
                    }
                }
            }
        }
        /// <summary>
        /// Unlike SECOND_CutOnHulls, this leaves the target's overload mode as it is.
        /// </summary>
        public void CutOnHulls(TriangulationCalculationContextCutDGM hullSOURCE, TriangulationCalculationContextCutDGM cutTARGET)
        {
            foreach (var hull in hullSOURCE.NeighbourTool.OwnHullData.ListOfHulls)
            {
                CutHullOnTriangles((LocalTriangulationNeighbourTool.LocalHullData)hull, cutTARGET);
            }
        }

        /// <summary>
        /// Traces every hull edge over cutOn and collects each crossed triangle once. Those
        /// triangles are removed, and their area is rebuilt with the partial tool, using the search
        /// tool's intersection segments as constraint lines.
        /// </summary>
        public static void CutHullOnTriangles(LocalTriangulationNeighbourTool.LocalHullData otherhull, TriangulationCalculationContextCutDGM cutOn)
        {
            List<NeighbourTriangle> trianglelistFOUND = new List<NeighbourTriangle>();
            List<Triangle> trianglelistORIGINAL = new List<Triangle>();
            cutOn.LocalTriangleSearchTool.Clear();
            int currednt = 0;
            foreach (var hullConnection in otherhull.HullEdges)
            {
                Point StartPoint = hullConnection.StartPoint;
                Point EndPoint = hullConnection.EndPoint;
                LocalTriangulationNeighbourTool.LocalTrianglePointConnections connStartVertex = (LocalTriangulationNeighbourTool.LocalTrianglePointConnections)otherhull.ParentNeighbourTool.GetPointConnection(StartPoint);

                cutOn.LocalTriangleSearchTool.SetLineAndStartTriangle(StartPoint,null,EndPoint);

                List<NeighbourTriangle> triangles = cutOn.LocalTriangleSearchTool.GetTrianglesByLine();

                if (triangles.Count > 0)
                {
                    foreach (var hull in triangles)
                    {
                        // List.Contains keeps each triangle once, at a linear cost for every
                        // check.
                        if (!trianglelistFOUND.Contains(hull))
                        {
                            trianglelistFOUND.Add(hull);
                        }
                    }
                }
                currednt++;
            }
            foreach (var tri in trianglelistFOUND)
            {
                tri.IsCurrentlyUsedTriangle = false;
                tri.Original.IsCurrentlyUsedTriangle = false;
                trianglelistORIGINAL.Add(tri.Original);
            }
            // Flagging and removal come before the partial triangulation, which then fills the
            // area of the original triangles.
            cutOn.OriginalTriangulationContainer.Groups.RemoveUnusedTriangles();
            constrainedTriangulationPartialTriangulationTool tool = new constrainedTriangulationPartialTriangulationTool();
            tool.SetTriangulationData((constrainedTriangulationContainer)cutOn.OriginalTriangulationContainer);
            foreach (LocalTriangulationSearchTool.IntersectionPointSegment sec in cutOn.LocalTriangleSearchTool.IntersectionPointSegmentList)
            {
                tool.NewEdgesList.Add(sec.CreatePolyline3D());
            }
            tool.PerformWithTriangleList(trianglelistORIGINAL);    
        }

        /// <summary>
        /// The parameters shadow the fields of the same names. Both contexts are flagged for
        /// opposite vertices; TWO's triangles whose corners see the other surface both above and
        /// below are then intersected with the ONE triangles the search finds for each.
        /// </summary>
        public static void CutOnTriangles(TriangulationCalculationContextCutDGM dgmONE, TriangulationCalculationContextCutDGM dgmTWO)
        {
            dgmONE.LocalNeighbourTool.CheckTrianglesForOppositeVertices();
            dgmTWO.LocalNeighbourTool.CheckTrianglesForOppositeVertices();
            List<LocalTriangulationNeighbourTool.LocalNeighbourTriangle> trianglelistOPPOSITE = new List<LocalTriangulationNeighbourTool.LocalNeighbourTriangle>();
            foreach (LocalTriangulationNeighbourTool.LocalNeighbourTriangle tri in dgmTWO.LocalNeighbourTool.NeighbourTriangleList)
            {
                if (tri.HasOppositeVertices)
                {
                    trianglelistOPPOSITE.Add(tri);
                }
            }
            List<Edge> intersectionedgesALL = new List<Edge>();
            foreach (var tri in trianglelistOPPOSITE)
            {
                // GetTrianglesByTriangle supplies the candidates, and only non-null 3D
                // intersections are kept.
                List<NeighbourTriangle> found = dgmONE.LocalTriangleSearchTool.GetTrianglesByTriangle(tri.Original);
                List<Edge> intersectionedges = new List<Edge>();
                foreach (var touched in found)
                {
                    Edge intersectionedge = tri.Original.Intersect3d(touched.Original);
                    if (null != intersectionedge)
                    {
                        intersectionedges.Add(intersectionedge);
                        intersectionedgesALL.Add(intersectionedge);
                    }
                }
            }
        }
    }
}
