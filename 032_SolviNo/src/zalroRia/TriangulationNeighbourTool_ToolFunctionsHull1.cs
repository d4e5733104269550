/*
 * Three helpers. ToolHullFunctions finds the hull in another tool that matches a given hull.
 * SecondHullCalculationTool traces closed border loops over the neighbour edges and stores them as
 * HullData. TriangleExchangeTool replaces triangles of a TriangulationNeighbourTool with new ones,
 * or only removes them, and then rebuilds the edge model. The hull trace uses
 * NeighbourEdge.AdditionalFlag as its visited marker, and tracing repeats until no unvisited
 * border edge is left. The exchange tool does all its work in its constructor.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using solsaBex;
using pelvaRio;
using fenreNo;
using lorlaZa;
using System.Drawing;
using drareTra;
using GeometrieManager;
using Point = valtenia.VectorGeometry.Point;

namespace zalroRia
{
    public partial class TriangulationNeighbourTool : TriangulationCalculationContextEmbeddedTool, garvotor_interface_triangulationNeighbourTool
    {
        public static class ToolHullFunctions
        {
            /// <summary>
            /// Returns the first hull of onDGM for which CheckIsCorresponding holds against
            /// baseHULL with tolerance 1, or null.
            /// </summary>
            public static HullData SearchCorrespondingHull(TriangulationNeighbourTool onDGM, HullData baseHULL)
            {
                HullData corresponding = null;
                double tol = 1;
                foreach (HullData dgmHull in onDGM.OwnHullData.ListOfHulls)
                {
                    if (dgmHull.CheckIsCorresponding(baseHULL, tol))
                    {
                        corresponding = dgmHull;
                        break;
                    }
                }
                return corresponding;
            }
        }
        public class SecondHullCalculationTool
        {
            /// <summary>
            /// The tool whose edges, point connections and factory are used for the trace.
            /// </summary>
            public TriangulationNeighbourTool Triangulation;
            public HullDefinitionData OwnHullData;
            /// <summary>
            /// Start of the loop being traced; the loop closes when an edge ends at its start
            /// point.
            /// </summary>
            private HullEdgeAligned FirstEdge = null;
            private bool HullIsClosed = false;
            private List<HullEdgeAligned> HullEdgeList = new List<HullEdgeAligned>();
            
            public SecondHullCalculationTool() { }

            /// <summary>
            /// Any exception ends the trace silently; hulls added before it stay in OwnHullData.
            /// </summary>
            public void PerformCalculateHulls()
            {
                try
                {
                    this.PerformCalculateHullsSubFunction();
                }
                catch
                {
                }
            }

            public void PerformCalculateHullsSubFunction()
            {
                this.OwnHullData.ListOfHulls.Clear();
                // All edges are marked visited first, and CreateBorderEdgeList then clears the
                // flag only on border edges, so only border edges can start or extend a loop.
                this.Triangulation.InitNeighbourEdgeAdditionalFlag(true);
                List<NeighbourEdge> borderedges = this.CreateBorderEdgeList();
                while (true)
                {
                    this.HullEdgeList.Clear();
                    this.HullIsClosed = false;
                    // Each loop starts at the leftmost unvisited border edge; the outer loop ends
                    // when none is left.
                    this.FirstEdge = this.FindFirstEdge(borderedges);
                    if (null == this.FirstEdge)
                    {
                        break;
                    }
                    this.HullEdgeList.Add(this.FirstEdge);
                    this.FirstEdge.OriginalEdge.AdditionalFlag = true;

                    HullEdgeAligned nextedge = this.FirstEdge;
                    while (nextedge != null)
                    {
                        nextedge = this.FindNextEdges(nextedge);
                        if (this.HullIsClosed)
                        {
                            nextedge = null;
                        }
                    }

                    // Loops of one or two edges are dropped, but their edges stay marked and are
                    // not reused.
                    if (this.HullEdgeList.Count > 2)
                    {
                        HullData newhull = this.Triangulation.CreateInstance_HullData();
                        newhull.HullEdges.AddRange(this.HullEdgeList);
                        // Points are the first edge's start followed by every edge's end, so n
                        // edges give n+1 points.
                        for (int i = 0; i < newhull.HullEdges.Count; i++)
                        {
                            HullEdgeAligned ha = newhull.HullEdges[i];
                            if (i == 0)
                            {
                                newhull.HullPoints.Add((TriangulationPoint)ha.StartPoint);
                            }
                            newhull.HullPoints.Add((TriangulationPoint)ha.EndPoint);
                        }
                        this.OwnHullData.ListOfHulls.Add(newhull);
                    }
                }
                // Each hull is closed, turned counterclockwise if needed, and the list is sorted
                // by descending absolute area, which makes index 0 the largest.
                foreach (HullData hd in this.OwnHullData.ListOfHulls)
                {
                    hd.Close();
                    hd.CheckDirection();
                }
                this.OwnHullData.ListOfHulls.Sort();
            }

            /// <summary>
            /// Collects the edges that currently have exactly one visible neighbour and marks them
            /// unvisited.
            /// </summary>
            public List<NeighbourEdge> CreateBorderEdgeList()
            {
                List<NeighbourEdge> borderedges = new List<NeighbourEdge>();
                foreach (NeighbourEdge nbEdge in this.Triangulation.ListOfNeighbourEdges)
                {
                    if (nbEdge.IsBorderEdge())
                    {
                        nbEdge.AdditionalFlag = false;
                        borderedges.Add(nbEdge);
                    }
                }
                return borderedges;
            }

            /// <summary>
            /// Collects the edges that are not border edges.
            /// </summary>
            public List<NeighbourEdge> CreateNoBorderEdgeList()
            {
                List<NeighbourEdge> noneborderedges = new List<NeighbourEdge>();
                foreach (NeighbourEdge nbEdge in this.Triangulation.ListOfNeighbourEdges)
                {
                    if (!nbEdge.IsBorderEdge())
                    {
                        noneborderedges.Add(nbEdge);
                    }
                }
                return noneborderedges;
            }

            /// <summary>
            /// Picks the unvisited border edge whose midpoint has the smallest X, with the smaller
            /// Y winning equal X. It is oriented towards increasing X, or increasing Y when
            /// vertical. Example: an edge (2,5)–(1,3) has midpoint (1.5,4) and is aligned as
            /// (1,3)→(2,5). Ties use exact floating-point equality.
            /// </summary>
            public HullEdgeAligned FindFirstEdge(List<NeighbourEdge> borderedges)
            {
                HullEdgeAligned firstedge = null;
                NeighbourEdge edgebase = null;
                GeoPoint recentMidPoint = new GeoPoint();
                GeoPoint searchMidPoint = new GeoPoint();

                foreach (NeighbourEdge searchedge in borderedges)
                {
                    if (searchedge.IsBorderEdge())
                    {
                        if (!searchedge.AdditionalFlag)
                        {
                            if (edgebase == null)
                            {
                                edgebase = searchedge;
                            }
                            else
                            {
                                // The midpoint of the current best edge is recomputed for every
                                // comparison.
                                bool gotmidforbase = GeoTool.Get().CalculateMidPoint(edgebase.StartPoint, edgebase.EndPoint, ref recentMidPoint);
                                bool found = GeoTool.Get().CalculateMidPoint(searchedge.StartPoint, searchedge.EndPoint, ref searchMidPoint);
                                if (searchMidPoint.X == recentMidPoint.X)
                                {
                                    if (searchMidPoint.Y < recentMidPoint.Y)
                                    {
                                        edgebase = searchedge;
                                    }
                                }
                                else if (searchMidPoint.X < recentMidPoint.X)
                                {
                                    edgebase = searchedge;
                                }
                            }
                        }
                    }
                }
                if (edgebase != null)
                {
                    if (edgebase.StartPoint.X == edgebase.EndPoint.X)
                    {
                        if (edgebase.StartPoint.Y < edgebase.EndPoint.Y)
                        {
                            firstedge = new HullEdgeAligned(edgebase, edgebase.StartPoint, edgebase.EndPoint);
                        }
                        else
                        {
                            firstedge = new HullEdgeAligned(edgebase, edgebase.EndPoint, edgebase.StartPoint);
                        }
                    }
                    else
                    {
                        if (edgebase.StartPoint.X < edgebase.EndPoint.X)
                        {
                            firstedge = new HullEdgeAligned(edgebase, edgebase.StartPoint, edgebase.EndPoint);
                        }
                        else
                        {
                            firstedge = new HullEdgeAligned(edgebase, edgebase.EndPoint, edgebase.StartPoint);
                        }
                    }
                }
                return firstedge;
            }

            /// <summary>
            /// Extends the loop from the last edge's end. A single unvisited border edge there is
            /// taken. With several, the one sharing the last edge's border triangle is preferred,
            /// and otherwise the triangles around the vertex are searched. The chosen edge is
            /// oriented, added and marked. Null is returned when the loop closed or no continuation
            /// exists.
            /// </summary>
            public HullEdgeAligned FindNextEdges(HullEdgeAligned lastedge)
            {
                HullEdgeAligned nexthedge = null;
                if (lastedge.EndPoint == this.FirstEdge.StartPoint)
                {
                    this.HullIsClosed = true;
                    return null;
                }

                // The end vertex must have a point connection with its edges registered; otherwise
                // this throws and ends the whole trace.
                TrianglePointConnections pc = this.Triangulation.GetPointConnection(lastedge.EndPoint);
                List<NeighbourEdge> foundedges = new List<NeighbourEdge>();
                foreach (NeighbourEdge nbe in pc.Edges)
                {
                    if (nbe != lastedge.OriginalEdge)
                    {
                        if (nbe.IsBorderEdge())
                        {
                            if (!nbe.AdditionalFlag)
                            {
                                foundedges.Add(nbe);
                            }
                        }
                    }
                }
                NeighbourEdge searchedge = null;
                if (foundedges.Count == 1)
                {
                    searchedge = foundedges[0];
                }
                else if (foundedges.Count > 1)
                {
                    foreach (NeighbourEdge founded in foundedges)
                    {
                        if (founded.GetBorderTriangle() == lastedge.OriginalEdge.GetBorderTriangle())
                        {
                            searchedge = founded;
                            break;
                        }
                    }

                    if (null == searchedge)
                    {
                        searchedge = this.SearchNextEdgesOverConnectedTriangles(lastedge.OriginalEdge, pc);
                    }
                }
                if (searchedge != null)
                {
                    nexthedge = lastedge.CreateConnectedEdge(searchedge);
                    if (null != nexthedge)
                    {
                        this.HullEdgeList.Add(nexthedge);
                        nexthedge.OriginalEdge.AdditionalFlag = true;
                        if (nexthedge.EndPoint == this.FirstEdge.StartPoint)
                        {
                            this.HullIsClosed = true;
                        }
                    }
                }
                return nexthedge;
            }

            /// <summary>
            /// Rotates around con's vertex from the last edge's border triangle. At each step it
            /// takes the other edge at the vertex and crosses to the triangle beyond, until it
            /// reaches a triangle that has a border side. That triangle's other edge at the vertex
            /// is returned; crossing into nothing ends the search with null.
            /// </summary>
            private NeighbourEdge SearchNextEdgesOverConnectedTriangles(NeighbourEdge lastEdge, TrianglePointConnections con)
            {
                NeighbourEdge searchedge = null;
                NeighbourTriangle actualtri = lastEdge.GetBorderTriangle();
                NeighbourEdge actualedge = lastEdge;
                int containssearchedgeCounter = 0;
                while (true)
                {
                    actualedge = actualtri.GetAdjacentNeighbourEdgeByEdgeAndVertex(actualedge, (TriangulationPoint)con.Original);
                    if (null == actualedge)
                    {
                        break;
                    }
                    actualtri = actualedge.GetOppositeNeighbour(actualtri);
                    if (null == actualtri)
                    {
                        break;
                    }
                    containssearchedgeCounter = actualtri.GetBorderEdgeCount();
                    if (containssearchedgeCounter > 0)
                    {
                        searchedge = actualtri.GetAdjacentNeighbourEdgeByEdgeAndVertex(actualedge, (TriangulationPoint)con.Original);
                        break;
                    }
                }

                return searchedge;
            }
        }
        /// <summary>
        /// Replaces or removes a set of triangles in a neighbour tool and restores the topology
        /// around them.
        /// </summary>
        public class TriangleExchangeTool
        {
            public TriangulationNeighbourTool NeighbourTool;
            public List<NeighbourTriangle> TriangleListOLD = new List<NeighbourTriangle>();
            public List<Triangle> TriangleListNEW = new List<Triangle>();
            public List<NeighbourTriangle> NeighbourTriangleListNEW = new List<NeighbourTriangle>();

            /// <summary>
            /// The exchange runs immediately in the constructor, and NeighbourTriangleListNEW then
            /// holds the new wrappers.
            /// </summary>
            public TriangleExchangeTool(TriangulationNeighbourTool nbtool, List<NeighbourTriangle> oldtriangles, IReadOnlyList<Triangle> newtriangles)
            {
                this.NeighbourTool = nbtool;
                this.TriangleListOLD.AddRange(oldtriangles);
                this.TriangleListNEW.AddRange(newtriangles);
                this.PerformFunctionComplete();
            }

            public TriangleExchangeTool(TriangulationNeighbourTool nbtool, List<NeighbourTriangle> oldtriangles)
            {
                this.NeighbourTool = nbtool;
                this.TriangleListOLD.AddRange(oldtriangles);
                this.TriangleListNEW.Clear();
                this.PerformFunctionRemove();
            }

            /// <summary>
            /// Steps: mark the old triangles unused and delete them from the list and the
            /// container, detach them, and drop orphaned edges. Then add all new wrappers before
            /// linking any, so new triangles can find each other as neighbours. Finally all edges
            /// are rebuilt from scratch, registered at their vertices and tagged against user edges
            /// again.
            /// </summary>
            private void PerformFunctionComplete()
            {
                foreach (NeighbourTriangle nbTri in this.TriangleListOLD)
                {
                    // The unused flag must be set first, because the removal step selects
                    // triangles by flag.
                    nbTri.IsCurrentlyUsedTriangle = false;
                }
                this.NeighbourTool.RemoveUnusedTriangleFromOriginalAndNeighbourTool();
                foreach (NeighbourTriangle nbTri in this.TriangleListOLD)
                {
                    nbTri.REMOVE_CONNECTIONS_COMPLETE(this.NeighbourTool);
                }
                this.NeighbourTool.RemoveAllOrphanedNeighbourEdges();

                List<NeighbourTriangle> newlyaddednbtri = new List<NeighbourTriangle>();
                foreach (Triangle tri in this.TriangleListNEW)
                {
                    NeighbourTriangle newlycreatednbtri = this.NeighbourTool.AddSingleTriangle(tri);
                    newlyaddednbtri.Add(newlycreatednbtri);
                    this.NeighbourTriangleListNEW.Add(newlycreatednbtri);
                }
                foreach (NeighbourTriangle nbTri in newlyaddednbtri)
                {
                    this.NeighbourTool.BuildSingleTriangle(nbTri);
                }
                // Clearing every edge slot is needed so CreateTriangleNeighbourEdges creates fresh
                // edges instead of keeping ones that still refer to removed triangles.
                this.NeighbourTool.ListOfNeighbourEdges.Clear();
                foreach (NeighbourTriangle nbTri in this.NeighbourTool.NeighbourTriangleList)
                {
                    nbTri.EdgeT1 = null;
                    nbTri.EdgeT2 = null;
                    nbTri.EdgeT3 = null;
                }
                foreach (NeighbourTriangle nbTri in this.NeighbourTool.NeighbourTriangleList)
                {
                    this.NeighbourTool.CreateTriangleNeighbourEdges(nbTri);
                }
                foreach (NeighbourEdge nbEdge in this.NeighbourTool.ListOfNeighbourEdges)
                {
                    nbEdge.SetOwnPointConnections(this.NeighbourTool);
                }

                if (this.NeighbourTool.OriginalTriangulationContainer != null)
                {
                    if (this.NeighbourTool.ListOfNeighbourEdges.Count > 0)
                    {
                        try
                        {
                            int numedges = this.NeighbourTool.OriginalTriangulationContainer.IF_GetEdgeCount();
                            for (int i = 0; i < numedges; i++)
                            {
                                isl_interface_dgmHorizonEdge edge = this.NeighbourTool.OriginalTriangulationContainer.IF_GetEdge(i);
                                // Rebuilt edges start as CalculatedEdge, so user edges must be
                                // tagged again; an exception ends tagging silently.
                                EdgeToEdgeConnections edgeconn = this.NeighbourTool.AddEdgeConnection(edge);

                                List<InterfacePointBase> edgeVertexList = edge.IF_GetVertexList();
                                for (int j = 1; j < edgeVertexList.Count; j++)
                                {
                                    Point pa = (Point)edgeVertexList[j - 1];
                                    Point pe = (Point)edgeVertexList[j];
                                    this.NeighbourTool.SetUserEdgesSegmentVertices(pa, pe, edgeconn);

                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            /// <summary>
            /// Removal only: mark, delete, detach and drop orphaned edges; remaining triangles
            /// bordering the gap now read as border triangles.
            /// </summary>
            private void PerformFunctionRemove()
            {
                foreach (NeighbourTriangle nbTri in this.TriangleListOLD)
                {
                    nbTri.IsCurrentlyUsedTriangle = false;
                }
                this.NeighbourTool.RemoveUnusedTriangleFromOriginalAndNeighbourTool();
                foreach (NeighbourTriangle nbTri in this.TriangleListOLD)
                {
                    nbTri.REMOVE_CONNECTIONS_COMPLETE(this.NeighbourTool);
                }
                this.NeighbourTool.RemoveAllOrphanedNeighbourEdges();
            }
        }
    }
}
