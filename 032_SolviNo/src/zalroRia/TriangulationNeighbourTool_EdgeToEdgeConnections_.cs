/*
 * Two helpers for edge bookkeeping. EdgeToEdgeConnections gathers, for one user edge of the
 * container, the NeighbourEdges found along it. HullEdgeAligned wraps a NeighbourEdge with a
 * direction of travel, so the hull tracer can chain edges end to start and ask on which side the
 * border triangle lies.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using solsaBex;
using pelvaRio;
using drareTra;
using fenreNo;
using GeometrieManager;

namespace zalroRia
{
    public partial class TriangulationNeighbourTool : TriangulationCalculationContextEmbeddedTool, garvotor_interface_triangulationNeighbourTool
    {
        #region NestedClasses
        public class EdgeToEdgeConnections
        {
            /// <summary>
            /// The user edge this record belongs to; set once when AddEdgeConnection creates the
            /// record.
            /// </summary>
            public isl_interface_dgmHorizonEdge Original = null;
            public List<NeighbourEdge> NeighbourEdges = new List<NeighbourEdge>();

            /// <summary>
            /// Adds the edge only if it is not already listed, with a linear Contains check.
            /// </summary>
            public void AddNeighbourEdge(NeighbourEdge edge)
            {
                if (!this.NeighbourEdges.Contains(edge))
                {
                    this.NeighbourEdges.Add(edge);
                }
            }
        }

        /// <summary>
        /// StartPoint and EndPoint are the edge's own endpoint objects, possibly swapped to follow
        /// the direction of travel.
        /// </summary>
        public class HullEdgeAligned
        {
            public NeighbourEdge OriginalEdge = null;
            public Point StartPoint = null;
            public Point EndPoint = null;

            public HullEdgeAligned(NeighbourEdge original, Point startpoint, Point endpoint)
            {
                OriginalEdge = original;
                StartPoint = startpoint;
                EndPoint = endpoint;
            }

            /// <summary>
            /// Used by HullData.CheckDirection, which reverses the edge list and must keep each
            /// edge running end to start.
            /// </summary>
            public void SwapDirectionByPoints()
            {
                Point tmp = StartPoint;
                StartPoint = EndPoint;
                EndPoint = tmp;
            }

            /// <summary>
            /// Orients nextedge so its start is this edge's end, compared with ==. If they do not
            /// touch, a message box is shown and null is returned, which ends the current trace in
            /// FindNextEdges.
            /// </summary>
            public HullEdgeAligned CreateConnectedEdge(NeighbourEdge nextedge)
            {
                HullEdgeAligned tmp = null;
                if (EndPoint == nextedge.StartPoint)
                {
                    tmp = new HullEdgeAligned(nextedge, nextedge.StartPoint, nextedge.EndPoint);
                }
                else if (EndPoint == nextedge.EndPoint)
                {
                    tmp = new HullEdgeAligned(nextedge, nextedge.EndPoint, nextedge.StartPoint);
                }
                else
                {
                    MessageInterface.Instance.ShowMessageBox("Fehler bei SetNextEdge.", "Fehler");
                }
                return tmp;
            }

            /// <summary>
            /// Returns the side of the directed segment on which the border triangle's third vertex
            /// lies. It is SideUndefined when the edge has no visible neighbour or the triangle
            /// does not contain both points. PerformCheckHullKind reads this on each hull's first
            /// edge.
            /// </summary>
            public GeoTool.SideDef GetBorderTriangleSide()
            {
                GeoTool.SideDef side = GeoTool.SideDef.SideUndefined;
                NeighbourTriangle borderTri = OriginalEdge.GetBorderTriangle();
                if (null == borderTri)
                {
                    return side;
                }

                TriangulationPoint triTop = null;
                if (borderTri.GetOppositePointByPoints((TriangulationPoint)StartPoint, (TriangulationPoint)EndPoint, out triTop))
                {

                    // With DBTON set, the points are drawn for debugging; the side value is
                    // computed again below either way.
                    if (HullData.DBTON)
                    {
                        DBT.StartNewEntry("Vertexcolors.");
                        DBT.AddColorDef(System.Drawing.Color.YellowGreen);
                        DBT.DrawObject(StartPoint,2.0);
                        DBT.AddColorDef(System.Drawing.Color.DarkGreen);
                        DBT.DrawObject(EndPoint,2.0);
                        DBT.AddColorDef(System.Drawing.Color.Blue);
                        DBT.DrawObject(triTop,2.0);

                        side = GeoTool.Get().GetPointSide(StartPoint, EndPoint, triTop);
                        DBT.AddMessage("BorderSide = " + side.ToString());

                    }
                    side = GeoTool.Get().GetPointSide(StartPoint,EndPoint, triTop);                   
                }
                return side;
            }

        }
        #endregion
    }
}
