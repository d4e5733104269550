/*
 * Collapses edges of a constrained triangulation that are shorter than a minimal length by moving
 * one endpoint onto the other and rebuilding the triangles around the vertex that goes away.
 * Perform records the triangle count, builds a neighbour context and sets every vertex's
 * conversion key to 0. It then collapses short edges one at a time, drops triangles flagged unused
 * and deletes vertices whose key was set to 1. Collapsing deletes nothing directly: edges and
 * triangles are only flagged unused, and rebuilt copies are handed to TriangleExchangeTool. A
 * separate path rounds coordinates, merges duplicate 2D points and then rebuilds the neighbour
 * context.
 */
using valtenia.VectorGeometry;
using static valtenia.VectorGeometry.PointSet;
using GeometrieManager;
using drareTra;
using solsaBex;
using solvino;
using zalroRia;
using static zalroRia.TriangulationNeighbourTool;
using System;
using System.Collections.Generic;

namespace evmeTro
{
    public class FunctionToolRemoveSmallTriangles
    {
        /// <summary>
        /// Built anew by each Perform; every other method reads it, so Perform must run before any
        /// of them.
        /// </summary>
        private TriangulationCalculationContext CalculationHorizon;
        /// <summary>
        /// Edges strictly shorter than this are collapsed; the default is 0.003, in meters
        /// according to the setter's summary.
        /// </summary>
        private double MinimalEdgeLength = 0.003;

        /// <summary>
        /// Triangle counts taken before and after Perform; RemovedTriangle is their difference.
        /// </summary>
        private int starCounter = 0;
        private int endCounter = 0;

        /// <summary>
        /// Filled by FindSmallEdges3D and read by EvaluateEdges and RemoveEdgesByCollapsing;
        /// Perform does not use it.
        /// </summary>
        private List<SmallEdgeEntry> SmallEdgesList = new List<SmallEdgeEntry>();

        /// <summary>
        /// Says which endpoint disappears: StartToEnd moves the start point onto the end point, and
        /// EndToStart does the reverse. A new entry starts as Undefined, which
        /// RemoveEdgeByCollapsing reports as error 1127.
        /// </summary>
        public enum CollapseDirectionDefinition
        {
            Undefined,
            StartToEnd,
            EndToStart
        }

        /// <summary>
        /// Pairs one short edge with the collapse decision that EvaluateEdge makes for it.
        /// </summary>
        public class SmallEdgeEntry
        {
            public NeighbourEdge Original;
            public bool EdgeReadyForRemoval;
            public CollapseDirectionDefinition CollapseDirection;

            public SmallEdgeEntry(NeighbourEdge edge)
            {
                this.Original = edge;
            }

            /// <summary>
            /// Keeps a border endpoint in preference to an interior one. If both endpoints are on
            /// the border, it compares the inner angle at each end and removes the end with the
            /// larger angle. Every branch sets EdgeReadyForRemoval to true.
            /// </summary>
            public void EvaluateEdge(FunctionToolRemoveSmallTriangles tool)
            {
                TrianglePointConnections startPointConnections = tool.GetPointConnection(Original.StartPoint);
                TrianglePointConnections endPointConnection = tool.GetPointConnection(Original.EndPoint);

                bool isStartPointBorderVertex = startPointConnections.IsBorderVertex();
                bool isEndPointBorderVertex = endPointConnection.IsBorderVertex();

                if (isStartPointBorderVertex && isEndPointBorderVertex)
                {
                    NeighbourEdge otherEdgeStartPoint = startPointConnections.GetOtherBorderEdge(this.Original);
                    NeighbourEdge otherEdgeEndPoint = endPointConnection.GetOtherBorderEdge(this.Original);


                    // An angle stays 0 if Original's point matches neither end of the other edge.
                    double angleStart = 0;
                    if (Original.StartPoint == otherEdgeStartPoint.StartPoint)
                    {
                        angleStart = GeoTool.Get().CalculateInnerAngle(otherEdgeStartPoint.StartPoint, otherEdgeStartPoint.EndPoint, Original.StartPoint, Original.EndPoint);
                    }
                    else if (Original.StartPoint == otherEdgeStartPoint.EndPoint)
                    {
                        angleStart = GeoTool.Get().CalculateInnerAngle(otherEdgeStartPoint.EndPoint, otherEdgeStartPoint.StartPoint, Original.StartPoint, Original.EndPoint);
                    }

                    double angleEnd = 0;
                    if (Original.EndPoint == otherEdgeEndPoint.StartPoint)
                    {
                        angleEnd = GeoTool.Get().CalculateInnerAngle(otherEdgeEndPoint.EndPoint, otherEdgeEndPoint.StartPoint, Original.StartPoint, Original.EndPoint);
                    }
                    else if (Original.EndPoint == otherEdgeEndPoint.EndPoint)
                    {
                        angleEnd = GeoTool.Get().CalculateInnerAngle(otherEdgeEndPoint.EndPoint, otherEdgeEndPoint.StartPoint, Original.EndPoint, Original.StartPoint);
                    }


                    // Example: angleStart 170 and angleEnd 90 give StartToEnd, so the start point
                    // is removed. Equal angles fall to EndToStart.
                    if (angleStart > angleEnd)
                    {
                        CollapseDirection = CollapseDirectionDefinition.StartToEnd;
                    }
                    else
                    {
                        CollapseDirection = CollapseDirectionDefinition.EndToStart;
                    }

                    EdgeReadyForRemoval = true;

                }
                else if (isStartPointBorderVertex)
                {
                    this.CollapseDirection = CollapseDirectionDefinition.EndToStart;
                    EdgeReadyForRemoval = true;
                }
                else if (isEndPointBorderVertex)
                {
                    this.CollapseDirection = CollapseDirectionDefinition.StartToEnd;
                    EdgeReadyForRemoval = true;
                }
                else
                {
                    this.CollapseDirection = CollapseDirectionDefinition.StartToEnd;
                    EdgeReadyForRemoval = true;
                }
            }
        }





        public FunctionToolRemoveSmallTriangles()
        {

        }


        /// <summary>
        /// Allows to set the desired minimum length of an edge.
        /// </summary>
        /// <param name="len">Edge length in meters.</param>
        public void SetMinimalEdgeLength(double len)
        {
            MinimalEdgeLength = len;
        }

        /// <summary>
        /// Gets number of removed triangles. Only makes sense to use after the main perform functions were run.
        /// </summary>
        public int RemovedTriangle
        {
            get
            {
                // Difference between the triangle counts before and after Perform; it is only
                // meaningful once Perform has run.
                return starCounter - endCounter;
            }
        }

        public void Perform(constrainedTriangulationContainer dgm)
        {

            // Counted before anything changes, for RemovedTriangle.
            starCounter = dgm.GetCompleteTriangleList().Count;

            CalculationHorizon = new TriangulationCalculationContext();

            CalculationHorizon.SetNeighbourToolOnly(dgm);
            // Resetting every key to 0 means only vertices marked 1 by a collapse are deleted at
            // the end.
            dgm.SetVertexConversionKeys(0);

            RemoveEdgesByCollapsingSequentiell();

            // Unused triangles must leave the container before their vertices are removed by key.
            CalculationHorizon.NeighbourTool.RemoveUnusedTriangleFromOriginal();
            dgm.RemoveVerticesByConversionKey(1);

            endCounter = dgm.GetCompleteTriangleList().Count;
        }

        /// <summary>
        /// Scans from the start of the edge list, collapses the first used edge shorter than the
        /// minimum, then rescans. This means a scan never carries on over flags a collapse has just
        /// changed. The loop ends when a full scan finds no short edge.
        /// </summary>
        public void RemoveEdgesByCollapsingSequentiell()
        {
            // Caps the number of collapses. With 10 edges, iterations is 11, and the loop stops
            // after the 12th collapse, when iteration reaches 12.
            int iterations = CalculationHorizon.NeighbourTool.ListOfNeighbourEdges.Count + 1;
            int iteration = 0;

            while (true)
            {
                bool removedEdgePerformed = false;

                foreach (var edge in CalculationHorizon.NeighbourTool.ListOfNeighbourEdges)
                {
                    if (!edge.IsUsedEdge)
                    {
                        continue;
                    }

                    if (edge.Length < MinimalEdgeLength)
                    {
                        var newEdgeEntry = new SmallEdgeEntry(edge);
                        newEdgeEntry.EvaluateEdge(this);

                        RemoveEdgeByCollapsing(newEdgeEntry);

                        removedEdgePerformed = true;
                        break;
                    }
                }

                if (!removedEdgePerformed)
                {
                    break;
                }
               
                iteration++;

                if (iteration > iterations)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Appends to SmallEdgesList without clearing it first, so the list collects entries from
        /// every call.
        /// </summary>
        public void FindSmallEdges3D()
        {
            foreach (var edge in CalculationHorizon.NeighbourTool.ListOfNeighbourEdges)
            {
                if (!edge.IsUsedEdge)
                {
                    continue;
                }

                if (edge.Length < MinimalEdgeLength)
                {
                    SmallEdgesList.Add(new SmallEdgeEntry(edge));
                }
            }
        }

        /// <summary>
        /// Batch counterpart of Perform's loop: directions are all decided before any collapse
        /// happens.
        /// </summary>
        public void EvaluateEdges()
        {
            foreach (var entry in SmallEdgesList)
            {
                entry.EvaluateEdge(this);
            }
        }

        public void RemoveEdgesByCollapsing()
        {
            foreach (var entry in SmallEdgesList)
            {
                if (!entry.EdgeReadyForRemoval)
                {
                    continue;
                }

                // An earlier collapse in the same pass may already have flagged this edge unused,
                // because a collapse flags every edge at the removed vertex.
                if (!entry.Original.IsUsedEdge)
                {
                    continue;
                }

                RemoveEdgeByCollapsing(entry);
            }
        }

        public void RemoveEdgeByCollapsing(SmallEdgeEntry edgetocollapse)
        {
            List<NeighbourTriangle> neighbourTriangleOrigInvalid = new List<NeighbourTriangle>();
            List<Triangle> originalTrianglesRebulit = new List<Triangle>();


            // These are the triangles on the two sides of the edge; either can be null.
            NeighbourTriangle neigh1 = edgetocollapse.Original.NeighbourONE;
            NeighbourTriangle neigh2 = edgetocollapse.Original.NeighbourTWO;

            constrainedTriangulationVertex oldSpoint = null;
            constrainedTriangulationVertex newSpoint = null;


            if (edgetocollapse.CollapseDirection == CollapseDirectionDefinition.StartToEnd)
            {
                oldSpoint = (constrainedTriangulationVertex)edgetocollapse.Original.StartPoint;
                newSpoint = (constrainedTriangulationVertex)edgetocollapse.Original.EndPoint;
            }
            else if (edgetocollapse.CollapseDirection == CollapseDirectionDefinition.EndToStart)
            {
                oldSpoint = (constrainedTriangulationVertex)edgetocollapse.Original.EndPoint;
                newSpoint = (constrainedTriangulationVertex)edgetocollapse.Original.StartPoint;
            }
            else
            {
                // Logs error 1127 and leaves both vertices null.
                GARVOTOR_errorList._Instance.addError(1127.ToString(), ISL_ErrorTyp.Fehler);
            }

            TrianglePointConnections spointList = GetPointConnection(oldSpoint);
            TrianglePointConnections epointList = GetPointConnection(newSpoint);


            // These triangles become degenerate and are not rebuilt. Flagging them first makes the
            // loop below skip them.
            if (neigh1 != null)
            {
                neigh1.Original.IsCurrentlyUsedTriangle = false;
                neighbourTriangleOrigInvalid.Add(neigh1);
            }
            if (neigh2 != null)
            {
                neighbourTriangleOrigInvalid.Add(neigh2);
                neigh2.Original.IsCurrentlyUsedTriangle = false;
            }
            edgetocollapse.Original.IsUsedEdge = false;


            // The removed vertex's edges all become unused, because the vertex is going away.
            foreach (var e in spointList.Edges)
            {
                e.IsUsedEdge = false;
            }

            // Each still-used triangle at the old vertex is flagged unused and queued as invalid.
            // A copy is then made with the old vertex replaced by the new one.
            foreach (var instri in spointList.Triangles)
            {
                if (!instri.IsCurrentlyUsedTriangle)
                {
                    continue;
                }

                instri.IsCurrentlyUsedTriangle = false;
                neighbourTriangleOrigInvalid.Add(instri);

                int index = instri.GetVertexIndexByVertexReference(oldSpoint);
                // An index of 0 is reported as error 1222 and the triangle is not rebuilt,
                // although it is already flagged unused.
                if (index == 0)
                {
                    GARVOTOR_errorList._Instance.addError(1222.ToString(), ISL_ErrorTyp.Fehler);
                }
                else
                {
                    try
                    {
                        Triangle newtri = new Triangle(instri.Original);
                        newtri.SetVertexReferenceByIndex(newSpoint, index);
                        originalTrianglesRebulit.Add(newtri);

                    }
                    catch (Exception ex)
                    {
                        GARVOTOR_errorList._Instance.addError2D("unable to create new triangle: " + ex.Message, (InterfacePointBase)new GeoPoint(newSpoint.X, newSpoint.Y), ISL_ErrorTyp.Fehler);

                    }
                }
            }

            // The rebuilt triangles go into the container, and the exchange tool swaps them into
            // the neighbour structure. The old vertex is marked 1 so Perform deletes it. If
            // nothing was rebuilt, the vertex keeps key 0 even though its edges and triangles are
            // flagged.
            if (originalTrianglesRebulit.Count > 0) //nur wenn was gebildet wurde..
            {
                CalculationHorizon.OriginalTriangulationContainer.GetStandardSolidgroup().AddTriangles(originalTrianglesRebulit);
                new TriangleExchangeTool(CalculationHorizon.NeighbourTool, neighbourTriangleOrigInvalid, originalTrianglesRebulit);

                oldSpoint.ConversionKey = 1;
            }


            return;
        }

        /// <summary>
        /// Rounds every point, then merges points that coincide in 2D within a temporary epsilon of
        /// 0.001. Each triangle touching a removed point that fails CheckIsValid is flagged unused.
        /// Those triangles are then dropped and the neighbour context is rebuilt, because the point
        /// list has changed.
        /// </summary>
        public void PerformCoordinateRoundingWithTriangleCheck(int nachkommastellen)
        {
            this.PerformCoordinateRounding(nachkommastellen);

            // Suspend and Resume bracket the merge, so the looser tolerance applies only to it.
            Global.SuspendEpsilon(0.001, 0.001);

            var remList = CalculationHorizon.OriginalTriangulationContainer.PointList.RemoveMultiplePoints2dAndReturnDeletedPointGroups();
            foreach (var rem in remList)
            {
                foreach (var ipoint in rem.RemovedPointList)
                {
                    var conns = GetPointConnection(ipoint);
                    foreach (var instri in conns.Triangles)
                    {
                        if (!instri.Original.CheckIsValid())
                        {
                            instri.IsCurrentlyUsedTriangle = false;
                        }
                    }
                }
            }

            Global.ResumeEpsilon();

            CalculationHorizon.NeighbourTool.RemoveUnusedTriangleFromOriginal();

            CalculationHorizon.CreateNeighbourTool();
        }

        /// <summary>
        /// Delegates to the neighbour tool held in CalculationHorizon, which only Perform assigns.
        /// </summary>
        public TrianglePointConnections GetPointConnection(Point vertex)
        {
            return CalculationHorizon.NeighbourTool.GetPointConnection(vertex);
        }

        public void PerformCoordinateRounding(int nachkommastellen)
        {
            foreach (Point ipoint in this.CalculationHorizon.OriginalTriangulationContainer.PointList)
            {
                PerformCoordinateRounding(ipoint, nachkommastellen);
            }
        }


        /// <summary>
        /// Rounds X, Y and Z in place with ties away from zero. With 2 decimals, 0.125 becomes 0.13
        /// and -0.125 becomes -0.13.
        /// </summary>
        public void PerformCoordinateRounding(Point vertex, int nachkommastellen)
        {
            vertex.SetCoordX(Math.Round(vertex.GetCoordX(), nachkommastellen, MidpointRounding.AwayFromZero));
            vertex.SetCoordY(Math.Round(vertex.GetCoordY(), nachkommastellen, MidpointRounding.AwayFromZero));
            vertex.SetCoordZ(Math.Round(vertex.GetCoordZ(), nachkommastellen, MidpointRounding.AwayFromZero));
        }

    }
}
