/*
 * A triangulation edge that also records up to two triangles sharing it, its origin (calculated or
 * along a user edge), its border classification and scratch flags used by tracing and filtering.
 * Its neighbour getters hide triangles that are not in use unless the parent tool keeps unused
 * data. Border tests, orphan checks and left/right queries therefore follow the current usage
 * flags. Edges are created by CreateTriangleNeighbourEdges with the creating triangle as
 * NeighbourONE, and are registered at their endpoints by SetOwnPointConnections.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using solsaBex;
using lorlaZa;
using pelvaRio;
using GeometrieManager;
using drareTra;

namespace zalroRia
{
    public partial class TriangulationNeighbourTool : TriangulationCalculationContextEmbeddedTool, garvotor_interface_triangulationNeighbourTool
    {
        public class NeighbourEdge : Edge
        {
            #region InitialisationAndConstructor
            /// <summary>
            /// With no parent tool, the neighbour getters return the stored triangles unfiltered.
            /// </summary>
            public TriangulationNeighbourTool ParentTool;
            private NeighbourTriangle neighbourONE = null;
            private NeighbourTriangle neighbourTWO = null;
            /// <summary>
            /// Set by ConnectNeighbourEdgesToCreationConstraints to the matching constraint edge.
            /// </summary>
            public object ConnectedObject = null;
            /// <summary>
            /// Set by PerformCheckHullKind to the hull this edge belongs to.
            /// </summary>
            public HullData HullConnection = null;
            /// <summary>
            /// Set only when a user segment matched this edge directly, not through the collinear
            /// walk.
            /// </summary>
            public isl_interface_dgmHorizonEdge OriginalUserEdge = null;
            /// <summary>
            /// drawObject colours edges by this kind; SetUserEdgesSegmentVertices switches it to
            /// UserDefinedEdge.
            /// </summary>
            public NeighbourEdgeKindDefinition NeighbourEdgeKind = NeighbourEdgeKindDefinition.CalculatedEdge;
            public enum NeighbourEdgeKindDefinition
            {
                CalculatedEdge,
                UserDefinedEdge
            }

            /// <summary>
            /// Written by PerformCheckHullKind for the edges of filled and hole hulls.
            /// </summary>
            public BorderTypeDefinition BorderType = BorderTypeDefinition.NoBorderEdge;
            public enum BorderTypeDefinition
            {
                NoBorderEdge,
                InnerBorderEdge,
                OuterBorderEdge
            }
            /// <summary>
            /// Scratch value, set for all edges by InitNeighbourEdgeAdditionalValue.
            /// </summary>
            public int AdditionalValue;

            /// <summary>
            /// Cleared by SetSmallTriangleEdgesUnused and SetAllConnectedEdgesUnused.
            /// </summary>
            public bool IsUsedEdge = true;
            /// <summary>
            /// A snapshot taken by SetTriangleConnectionInfo. It keeps its default until that runs
            /// and is not updated when neighbours change.
            /// </summary>
            public TriangleConnectionInfoDefinition TriangleConnectionInfo = TriangleConnectionInfoDefinition.TriangleONEandTWO;
            public enum TriangleConnectionInfoDefinition
            {
                NoTriangle,
                TriangleONE,
                TriangleTWO,
                TriangleONEandTWO
            }

            /// <summary>
            /// During hull tracing, false marks a border edge not yet placed in a hull.
            /// </summary>
            public bool AdditionalFlag = true;

            public NeighbourEdge(TriangulationNeighbourTool nbtool)
            {
                this.ParentTool = nbtool;
            }

            /// <summary>
            /// Returns null for an unused triangle unless the parent tool keeps unused data; the
            /// setter stores the value unfiltered.
            /// </summary>
            public NeighbourTriangle NeighbourONE
            {
                get
                {
                    if (this.ParentTool == null)
                    {
                        return neighbourONE;
                    }
                    if (this.neighbourONE == null)
                    {
                        return null;
                    }
                    if ((!this.neighbourONE.IsCurrentlyUsedTriangle) && (!this.ParentTool.FLAG_DataWithUnusedTriangles))
                    {
                        return null;
                    }
                    return this.neighbourONE;
                }
                set
                {
                    this.neighbourONE = value;
                }
            }

            public NeighbourTriangle NeighbourTWO
            {
                get
                {
                    if (this.ParentTool == null)
                    {
                        return neighbourTWO;
                    }
                    if (this.neighbourTWO == null)
                    {
                        return null;
                    }
                    if ((!this.neighbourTWO.IsCurrentlyUsedTriangle) && (!this.ParentTool.FLAG_DataWithUnusedTriangles))
                    {
                        return null;
                    }
                    return this.neighbourTWO;
                }
                set
                {
                    this.neighbourTWO = value;
                }
            }

            /// <summary>
            /// Records which neighbour getters are currently non-null.
            /// </summary>
            public void SetTriangleConnectionInfo()
            {
                if ((this.NeighbourONE != null) && (this.NeighbourTWO != null))
                {
                    this.TriangleConnectionInfo = TriangleConnectionInfoDefinition.TriangleONEandTWO;
                }
                else if (this.NeighbourONE != null)
                {
                    this.TriangleConnectionInfo = TriangleConnectionInfoDefinition.TriangleONE;
                }
                else if (this.NeighbourTWO != null)
                {
                    this.TriangleConnectionInfo = TriangleConnectionInfoDefinition.TriangleTWO;
                }
                else
                {
                    this.TriangleConnectionInfo = TriangleConnectionInfoDefinition.NoTriangle;
                }
            }

            public InterfacePointBase CalculateCenter()
            {
                GeoPoint sPoint = new GeoPoint();
                GeoTool.Get().CalculateMidPoint(this.StartPoint, this.EndPoint, ref sPoint);
                return sPoint;
            }

            /// <summary>
            /// Distance reported by CheckPointOnLineDistance from the border triangle's opposite
            /// vertex to this edge; 0 unless the result is MeetAbsolute. The edge needs a visible
            /// neighbour and TriangulationPoint endpoints.
            /// </summary>
            public double GetBorderTriangleWidth()
            {
                double dist = 0;
                double distance = 0;
                GeoPoint iPoint = new GeoPoint();
                if (this.GetBorderTriangle().GetOppositePointByPoints((TriangulationPoint)this.StartPoint, (TriangulationPoint)this.EndPoint, out TriangulationPoint onetop))
                {
                    GeoTool.MeetPointDef earlyexit = GeoTool.Get().CheckPointOnLineDistance(this.StartPoint, this.EndPoint, onetop, ref iPoint, out distance);
                    if (earlyexit == GeoTool.MeetPointDef.MeetAbsolute)
                    {
                        dist = distance;
                    }
                }
                return dist;
            }

            /// <summary>
            /// When that distance is below minsize, every edge at the triangle's opposite vertex is
            /// marked unused. Example: minsize 0.05 and distance 0.02 clear IsUsedEdge on all edges
            /// meeting at that vertex.
            /// </summary>
            public void SetSmallTriangleEdgesUnused(TriangulationNeighbourTool nbtool, double minsize)
            {
                {
                    double dist = 0;
                    double distance = 0;
                    GeoPoint iPoint = new GeoPoint();
                    if (this.GetBorderTriangle().GetOppositePointByPoints((TriangulationPoint)this.StartPoint, (TriangulationPoint)this.EndPoint, out TriangulationPoint onetop))
                    {
                        GeoTool.MeetPointDef earlyexit = GeoTool.Get().CheckPointOnLineDistance(this.StartPoint, this.EndPoint, onetop, ref iPoint, out distance);
                        if (earlyexit == GeoTool.MeetPointDef.MeetAbsolute)
                        {
                            dist = distance;
                            if (dist < minsize)
                            {
                                TrianglePointConnections pc = nbtool.GetPointConnection(onetop);
                                foreach (NeighbourEdge nbedge in pc.Edges)
                                {
                                    nbedge.IsUsedEdge = false;
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Marks unused all edges of both visible neighbour triangles, including this edge.
            /// </summary>
            public void SetAllConnectedEdgesUnused()
            {
                if (null != this.NeighbourONE)
                {
                    this.NeighbourONE.SetAllConnectedEdgesUnused();
                }
                if (null != this.NeighbourTWO)
                {
                    this.NeighbourTWO.SetAllConnectedEdgesUnused();
                }
            }

            /// <summary>
            /// Unregisters this edge from both endpoint connections; a missing connection is
            /// skipped. The edge stays in ListOfNeighbourEdges until
            /// RemoveAllOrphanedNeighbourEdges removes it.
            /// </summary>
            public void REMOVE_CONNECTIONS_COMPLETE(TriangulationNeighbourTool nbtool)
            {
                TrianglePointConnections pc = nbtool.GetPointConnection(this.StartPoint);
                if (null != pc)
                {
                    pc.RemoveEdge(this);
                }
                pc = nbtool.GetPointConnection(this.EndPoint);
                pc?.RemoveEdge(this);
            }

            /// <summary>
            /// Orphaned when both getters read null, which includes neighbours that are present but
            /// unused.
            /// </summary>
            public bool IsOrphaned()
            {
                if ((this.NeighbourONE == null) && (this.NeighbourTWO == null))
                {
                    return true;
                }
                return false;
            }

            public double CalculateZCoord(InterfacePointBase point)
            {
                return GeoTool.CalculateZCoord(this.StartPoint, this.EndPoint, point);
            }

            public void RemoveNeighbour(NeighbourTriangle nb)
            {
                if (nb == this.NeighbourONE)
                {
                    this.NeighbourONE = null;
                }
                if (nb == this.NeighbourTWO)
                {
                    this.NeighbourTWO = null;
                }
            }

            /// <summary>
            /// Returns the other endpoint, compared with ==, or null when fromvertex is neither
            /// end.
            /// </summary>
            public Point GetOppositeVertex(Point fromvertex)
            {
                if ((fromvertex) == (this.StartPoint))
                {
                    return this.EndPoint;
                }
                if ((fromvertex) == (this.EndPoint))
                {
                    return this.StartPoint;
                }
                return null;
            }

            /// <summary>
            /// Removes and re-adds the edge at each endpoint, so each endpoint lists it exactly
            /// once. Both endpoints must have point connections.
            /// </summary>
            public void SetOwnPointConnections(TriangulationNeighbourTool nbtool)
            {
                TrianglePointConnections p1tc = nbtool.GetPointConnection(this.StartPoint);
                if (p1tc.Edges.Contains(this))
                {
                    bool waserased = p1tc.Edges.Remove(this);
                }
                p1tc.Edges.Add(this);

                p1tc = nbtool.GetPointConnection(this.EndPoint);
                if (p1tc.Edges.Contains(this))
                {
                    p1tc.Edges.Remove(this);
                }
                p1tc.Edges.Add(this);
            }


            public double GetLength()
            {
                return GeoTool.Get().PointDistance3D(this.StartPoint, this.EndPoint);
            }

            /// <summary>
            /// True only when exactly one neighbour is visible; an edge with none is not a border
            /// edge.
            /// </summary>
            public bool IsBorderEdge()
            {
                if (this.NeighbourONE == null)
                {
                    if (this.NeighbourTWO == null)
                    {
                        return false;
                    }
                }
                if ((this.NeighbourONE == null) || (this.NeighbourTWO == null))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// NeighbourONE is preferred when both are visible; null when neither is.
            /// </summary>
            public NeighbourTriangle GetBorderTriangle()
            {
                if (this.NeighbourONE != null)
                {
                    return this.NeighbourONE;
                }
                if (this.NeighbourTWO != null)
                {
                    return this.NeighbourTWO;
                }
                return null;
            }

            /// <summary>
            /// SideUndefined unless this is a border edge whose triangle contains both endpoints.
            /// </summary>
            public GeoTool.SideDef GetBorderTriangleSide()
            {
                GeoTool.SideDef side = GeoTool.SideDef.SideUndefined;
                if (this.IsBorderEdge())
                {
                    TriangulationPoint triTop = null;
                    NeighbourTriangle borderTri = this.GetBorderTriangle();
                    if (borderTri.GetOppositePointByPoints((TriangulationPoint)this.StartPoint, (TriangulationPoint)this.EndPoint, out triTop))
                    {

                        side = GeoTool.Get().GetPointSide(this.StartPoint, this.EndPoint, triTop);
                    }
                }
                return side;

            }

            public bool IsTriangleBorder(NeighbourTriangle tri)
            {
                if (this == tri.EdgeT1)
                {
                    return true;
                }
                if (this == tri.EdgeT2)
                {
                    return true;
                }
                if (this == tri.EdgeT3)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Returns the triangle on the other side, or null when currenttri is neither
            /// neighbour.
            /// </summary>
            public NeighbourTriangle GetOppositeNeighbour(NeighbourTriangle currenttri)
            {
                if (currenttri == NeighbourONE)
                {
                    return NeighbourTWO;
                }
                else if (currenttri == NeighbourTWO)
                {
                    return NeighbourONE;
                }
                return null;
            }

            /// <summary>
            /// Returns NeighbourONE when the edge slot found in NeighbourONE starts at the user
            /// edge's start point, otherwise NeighbourTWO. Needs OriginalUserEdge and NeighbourONE
            /// to be set.
            /// </summary>
            public NeighbourTriangle GetLeftNeighbour3D()
            {
                if (this.getSameEdge(NeighbourONE).StartPoint == this.OriginalUserEdge.IF_GetStartPoint())
                {
                    return NeighbourONE;
                }
                return NeighbourTWO;
            }

            /// <summary>
            /// Returns the first of EdgeT1 and EdgeT2 that is this edge, and otherwise EdgeT3.
            /// </summary>
            private NeighbourEdge getSameEdge(NeighbourTriangle nT)
            {
                if (nT.EdgeT1 == this)
                {
                    return nT.EdgeT1;
                }
                else if (nT.EdgeT2 == this)
                {
                    return nT.EdgeT2;
                }
                return nT.EdgeT3;
            }

            /// <summary>
            /// Returns the neighbour triangle that is on the left side of this edge.
            /// </summary>
            public NeighbourTriangle GetLeftNeighbour()
            {
                // Returns the first visible neighbour whose opposite vertex gets the side value 1
                // from GetPointSide, or null.
                if (this.NeighbourONE != null)
                {
                    NeighbourONE.GetOppositePointByPoints((TriangulationPoint)this.StartPoint, (TriangulationPoint)this.EndPoint, out TriangulationPoint test);
                    int result = (int)GeoTool.Get().GetPointSide(this.StartPoint, this.EndPoint, test);
                    if (result == 1)
                    {
                        return this.NeighbourONE;
                    }
                }
                if (this.NeighbourTWO != null)
                {
                    NeighbourTWO.GetOppositePointByPoints((TriangulationPoint)this.StartPoint, (TriangulationPoint)this.EndPoint, out TriangulationPoint test);
                    int result = (int)GeoTool.Get().GetPointSide(this.StartPoint, this.EndPoint, test);
                    if (result == 1)
                    {
                        return this.NeighbourTWO;
                    }
                }
                return null;
            }
            public bool HasLeftNeighbour()
            {
                if (this.GetLeftNeighbour() == null)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Returns the neighbour triangle that is on the right side of this edge.
            /// </summary>
            public NeighbourTriangle GetRightNeighbour()
            {
                // Same test as GetLeftNeighbour with the side value 2.
                if (this.NeighbourONE != null)
                {
                    NeighbourONE.GetOppositePointByPoints((TriangulationPoint)this.StartPoint, (TriangulationPoint)this.EndPoint, out TriangulationPoint test);
                    int result = (int)GeoTool.Get().GetPointSide(this.StartPoint, this.EndPoint, test);
                    if (result == 2)
                    {
                        return this.NeighbourONE;
                    }
                }
                if (this.NeighbourTWO != null)
                {
                    NeighbourTWO.GetOppositePointByPoints((TriangulationPoint)this.StartPoint, (TriangulationPoint)this.EndPoint, out TriangulationPoint test);
                    int result = (int)GeoTool.Get().GetPointSide(this.StartPoint, this.EndPoint, test);
                    if (result == 2)
                    {
                        return this.NeighbourTWO;
                    }
                }
                return null;
            }
            public bool HasRightNeighbour()
            {
                if (this.GetRightNeighbour() == null)
                {
                    return false;
                }
                return true;
            }

            #endregion
        }
    }
}
