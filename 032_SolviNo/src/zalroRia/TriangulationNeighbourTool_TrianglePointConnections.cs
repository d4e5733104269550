/*
 * Per-vertex record kept in the tool's PointConnections dictionary: the vertex itself plus the
 * triangles and edges that touch it. It is used for neighbour search, edge lookup, diagonal flips
 * and border walks.
 */
using valtenia.VectorGeometry;
using solsaBex;
using System;
using System.Collections.Generic;

namespace zalroRia
{
    public partial class TriangulationNeighbourTool : TriangulationCalculationContextEmbeddedTool, garvotor_interface_triangulationNeighbourTool
    {
        public class TrianglePointConnections
        {
            public Point Original;
            public List<NeighbourTriangle> Triangles = new List<NeighbourTriangle>();
            public List<NeighbourEdge> Edges = new List<NeighbourEdge>();

            /// <summary>
            /// Removes, then appends, so the triangle is listed once and ends up last.
            /// </summary>
            public void AddTriangle(NeighbourTriangle tri)
            {
                this.RemoveTriangle(tri);

                this.Triangles.Add(tri);
            }

            public void RemoveTriangle(NeighbourTriangle tri)
            {
                if (this.Triangles.Contains(tri))
                {
                    this.Triangles.Remove(tri);
                }
            }

            /// <summary>
            /// Removes, then appends, so the edge is listed once and ends up last.
            /// </summary>
            public void AddEdge(NeighbourEdge edge)
            {
                this.RemoveEdge(edge);

                this.Edges.Add(edge);
            }

            public void RemoveEdge(NeighbourEdge edge)
            {
                if (this.Edges.Contains(edge))
                {
                    bool tmp = this.Edges.Remove(edge);
                }
            }

            /// <summary>
            /// True when any edge at this vertex has exactly one visible neighbour.
            /// </summary>
            public bool IsBorderVertex()
            {
                foreach (NeighbourEdge nbEdge in this.Edges)
                {
                    if (nbEdge.IsBorderEdge())
                    {
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Returns the first border edge at this vertex other than ignoreedge, or null.
            /// </summary>
            public NeighbourEdge GetOtherBorderEdge(NeighbourEdge ignoreedge)
            {
                NeighbourEdge found = null;
                foreach (NeighbourEdge nbEdge in this.Edges)
                {
                    if (nbEdge.IsBorderEdge())
                    {
                        if (nbEdge != ignoreedge)
                        {
                            found = nbEdge;
                            break;
                        }
                    }
                }
                return found;
            }
        }
    }
}
