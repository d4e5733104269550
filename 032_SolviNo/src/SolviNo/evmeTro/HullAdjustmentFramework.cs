/*
 * Aligns the shared boundaries of two constrained triangulations. SetDataComplete wraps each
 * container in a triangulationPart, which computes the container's hull data, and then pairs each
 * hull of the first triangulation with the first hull of the second that CheckIsCorresponding
 * accepts at tolerance 0.05. AdjustVertexCountOnly checks every pair in both directions. A hull
 * point that lies near a vertex of the other hull is snapped to that vertex. A point that lies
 * near an edge is queued on that edge's VerticesToAdd, and each triangulation then inserts its
 * queued points. SetDataComplete must run before AdjustVertexCountOnly, because the queues belong
 * to the hull edges it creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fennoNor;


using solvino.zalroRia;
using zalroRia;

using valtenia;
using valtenia.VectorGeometry;
using drareTra;
using GeometrieManager;


namespace solvino.evmeTro
{
    public class HullAdjustmentFramework
    {
        //------------------------------------------------
        // internal triangulation part classes

        private class triangulationPart
        {
            public constrainedTriangulationContainer TriangulationContainer;
            public List<partHullData> ListOfHulls = new List<partHullData>();

            /// <summary>
            /// The hull list is read from InternalCalculationData after construction, so
            /// calculation data is set and hull data computed before the loop.
            /// </summary>
            public triangulationPart(constrainedTriangulationContainer cont)
            {
                TriangulationContainer = cont;
                TriangulationContainer.SetCalculationData();
                TriangulationContainer.PerformCalculateHullData();
                foreach (var h in TriangulationContainer.InternalCalculationData.NeighbourTool.OwnHullData.ListOfHulls)
                {
                    partHullData pH = new partHullData(h);
                    ListOfHulls.Add(pH);
                }
            }
            /// <summary>
            /// Returns the first hull that CheckIsCorresponding accepts, not the closest one. It
            /// returns null when no hull corresponds.
            /// </summary>
            public partHullData FindCorrespondingHull(partHullData other)
            {
                partHullData result = null;
                double tol = 0.05;

                foreach (var h in ListOfHulls)
                {
                    if (h.OriginalHull.CheckIsCorresponding(other.OriginalHull,tol))
                    {
                        result = h; break;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Holds one matched pair: hullONE comes from TriangulationONE and hullTWO from
        /// TriangulationTWO.
        /// </summary>
        private class partCorrespondingHulls
        {
            public partHullData hullONE;
            public partHullData hullTWO;
        }
        public class partHullData
        {
            /// <summary>
            /// Wraps one aligned hull edge together with points from the other triangulation that
            /// were found on it and wait to be inserted.
            /// </summary>
            public class partHullEdge
            {
                public TriangulationNeighbourTool.HullEdgeAligned OriginalHullEdge;
                public List<TriangulationPoint> VerticesToAdd = new List<TriangulationPoint>();

                public partHullEdge(TriangulationNeighbourTool.HullEdgeAligned original)
                {
                    OriginalHullEdge = original;
                }
            }

            /// <summary>
            /// The distances start at double.MaxValue, so the first candidate within tolerance
            /// always wins. NearestVertex and NearestEdge stay null if nothing is close enough.
            /// ZCoordCut and ZCoordDiff are overwritten for each edge, so they keep the values of
            /// the last edge examined.
            /// </summary>
            public class HullSearchResult
            {
                public Point NearestVertex = null;
                public double NearestVertexDistance = double.MaxValue;
                public partHullEdge NearestEdge = null;
                public double NearestEdgesDistance = double.MaxValue;
                public double ZCoordCut = double.MaxValue;
                public double ZCoordDiff = double.MaxValue;
            }

            public TriangulationNeighbourTool.HullData OriginalHull;
            public List<partHullEdge> HullEdgeList = new List<partHullEdge>();
            public partHullData(TriangulationNeighbourTool.HullData hull)
            {
                OriginalHull = hull;
                foreach (TriangulationNeighbourTool.HullEdgeAligned e in hull.HullEdges)
                {
                    partHullEdge hE = new partHullEdge(e);
                    HullEdgeList.Add(hE);
                }
            }

            /// <summary>
            /// For each edge, the height of the edge's border triangle at the search point's XY is
            /// computed, and the edge is used only when that height lies within tol of the point's
            /// Z. Endpoints closer than tol update the nearest vertex. Because result is passed by
            /// ref, the nearest values carry over across calls. The method returns true if any edge
            /// passed the Z test, even when nothing lay within tol, so callers must check the
            /// distances themselves.
            /// </summary>
            public bool FindNearestHullObjectsXYZ(Point searchpoint, double tol, ref HullSearchResult result)
            {
                bool result_found = false;
                double distance;

                GeoTool geo = GeoTool.Get();
                Point innerpoint= null;
                foreach (partHullEdge edge in HullEdgeList)
                {
                    TriangleExtension.CutCoordOnTriangle(edge.OriginalHullEdge.OriginalEdge.GetBorderTriangle().Original, searchpoint.X, searchpoint.Y, out result.ZCoordCut);
                    result.ZCoordDiff = System.Math.Abs(searchpoint.Z - result.ZCoordCut);
                    
                    if (result.ZCoordDiff < tol)
                    {
                        
                        bool point_found = false;

                        innerpoint = edge.OriginalHullEdge.StartPoint;
                        distance = geo.PointDistance(innerpoint, searchpoint);
                        if (distance < tol)
                        {
                            point_found = true;
                            if (distance < result.NearestVertexDistance)
                            {
                                result.NearestVertexDistance = distance;
                                result.NearestVertex = innerpoint;
                            }
                        }

                        innerpoint = edge.OriginalHullEdge.EndPoint;
                        distance = geo.PointDistance(innerpoint, searchpoint);
                        if (distance < tol)
                        {
                            point_found = true;
                            if (distance < result.NearestVertexDistance)
                            {
                                result.NearestVertexDistance = distance;
                                result.NearestVertex = innerpoint;
                            }
                        }

                        // Edge distance is tried only when neither endpoint of this edge is within
                        // tol, so a vertex match on this edge wins over the edge itself.
                        if (!point_found)
                        {
                            distance = edge.OriginalHullEdge.OriginalEdge.DistanceTo(searchpoint);
                            if (distance < tol)
                            {
                                if (distance < result.NearestEdgesDistance)
                                {
                                    result.NearestEdgesDistance = distance;
                                    result.NearestEdge = edge;
                                }
                            }
                        }
                        result_found = true;
                    }
                }
 
                return result_found;
                
            }
    

            /// <summary>
            /// Works like FindNearestHullObjectsXYZ but without the Z filter: ZCoordCut and
            /// ZCoordDiff are still computed but play no part in the choice. It therefore returns
            /// true whenever HullEdgeList is not empty.
            /// </summary>
            public bool FindNearestHullObjectsXY(Point searchpoint, double tol, ref HullSearchResult result)
            {
                bool result_found = false;
                double distance;

                GeoTool geo = GeoTool.Get();
                Point innerpoint = null;
                foreach (partHullEdge edge in HullEdgeList)
                {
                    TriangleExtension.CutCoordOnTriangle(edge.OriginalHullEdge.OriginalEdge.GetBorderTriangle().Original, searchpoint.X, searchpoint.Y, out result.ZCoordCut);
                    result.ZCoordDiff = System.Math.Abs(searchpoint.Z - result.ZCoordCut);

                    bool point_found = false;

                    innerpoint = edge.OriginalHullEdge.StartPoint;
                    distance = geo.PointDistance(innerpoint, searchpoint);
                    if (distance < tol)
                    {
                        point_found = true;
                        if (distance < result.NearestVertexDistance)
                        {
                            result.NearestVertexDistance = distance;
                            result.NearestVertex = innerpoint;
                        }
                    }

                    innerpoint = edge.OriginalHullEdge.EndPoint;
                    distance = geo.PointDistance(innerpoint, searchpoint);
                    if (distance < tol)
                    {
                        point_found = true;
                        if (distance < result.NearestVertexDistance)
                        {
                            result.NearestVertexDistance = distance;
                            result.NearestVertex = innerpoint;
                        }
                    }

                    if (!point_found)
                    {
                        distance = edge.OriginalHullEdge.OriginalEdge.DistanceTo(searchpoint);
                        if (distance < tol)
                        {
                            if (distance < result.NearestEdgesDistance)
                            {
                                result.NearestEdgesDistance = distance;
                                result.NearestEdge = edge;
                            }
                        }
                    }
                    result_found = true;
                }

                return result_found;
            }

        }
        
        /// <summary>
        /// These fields are set by SetDataComplete, and every other public method reads them.
        /// </summary>
        private triangulationPart TriangulationONE;
        private triangulationPart TriangulationTWO;
        private List<partCorrespondingHulls> CorrespondingHulls = new List<partCorrespondingHulls>();


        public HullAdjustmentFramework()
        {
            
        }

        public void SetDataComplete(constrainedTriangulationContainer one, constrainedTriangulationContainer two)
        {
            TriangulationONE = new triangulationPart(one);
            TriangulationTWO = new triangulationPart(two);

            FindCorrespondingHulls();
            
        }

        /// <summary>
        /// Matching runs from the first triangulation to the second only. A hull of
        /// TriangulationTWO that is already taken can be paired again with another hull of
        /// TriangulationONE. Hulls without a partner are never adjusted.
        /// </summary>
        public void FindCorrespondingHulls()
        {
            CorrespondingHulls.Clear();
            foreach (partHullData h1 in TriangulationONE.ListOfHulls)
            {
                partHullData h2 = TriangulationTWO.FindCorrespondingHull(h1);
                if (h2 != null)
                {
                    partCorrespondingHulls cH = new partCorrespondingHulls();
                    cH.hullONE = h1;
                    cH.hullTWO = h2;
                    CorrespondingHulls.Add(cH);
                }
            }
        }

        /// <summary>
        /// All pairs are matched before any insertion, so the hull edges being searched do not
        /// change while points are still being queued.
        /// </summary>
        public void AdjustVertexCountOnly()
        {
            foreach (partCorrespondingHulls h in CorrespondingHulls)
            {
                AdjustVertexCountOnly(h);
            }
            PerformInsertNewVertices(TriangulationONE);
            PerformInsertNewVertices(TriangulationTWO);
            
        }

        /// <summary>
        /// The second call runs after the first, so it sees any coordinates the first call has
        /// already snapped.
        /// </summary>
        private static void AdjustVertexCountOnly(partCorrespondingHulls hulls)
        {
            AdjustVertexCountOnly(hulls.hullONE, hulls.hullTWO);
            AdjustVertexCountOnly(hulls.hullTWO, hulls.hullONE);
        }

        /// <summary>
        /// Tolerance is 0.0001, and each hull point gets a fresh search result. For example, a
        /// point at (10.00003, 5, 2) near a vertex at (10, 5, 2) is at distance 0.00003, which is
        /// below tol. Its X becomes 10 and its Y 5, and because the Z difference is 0, its Z is set
        /// as well.
        /// </summary>
        private static void AdjustVertexCountOnly(partHullData hullONE, partHullData hullTWO)
        {
            double tol = 0.0001;
            foreach (TriangulationPoint p in hullONE.OriginalHull.HullPoints)
            {
                partHullData.HullSearchResult result = new partHullData.HullSearchResult();
                if (hullTWO.FindNearestHullObjectsXY(p, tol, ref result))
                {
                    // A vertex match takes precedence; the point is queued on an edge only when no
                    // vertex lies within tol.
                    if (result.NearestVertexDistance < tol)
                    {
                        p.SetCoordX(result.NearestVertex.X);
                        p.SetCoordY(result.NearestVertex.Y);
                        // Z is copied only if the matched vertex has a small Z difference to
                        // this point.
                        if (System.Math.Abs(p.Z - result.NearestVertex.Z) < tol)
                        {
                            p.SetCoordZ(result.NearestVertex.Z);
                        }
                    }
                    else if (result.NearestEdgesDistance < tol)
                    {
                        // The point is queued on an edge of the other hull, so it is later
                        // inserted into the other triangulation's container.
                        result.NearestEdge.VerticesToAdd.Add(p);
                    }
                }
            }           
        }


        /// <summary>
        /// Only edges with exactly one queued point get it inserted; edges with two or more queued
        /// points are left unchanged. The queued point is cast to constrainedTriangulationVertex,
        /// so a hull point of any other type throws InvalidCastException.
        /// </summary>
        private void PerformInsertNewVertices(triangulationPart part)
        {
            foreach (partHullData h in part.ListOfHulls)
            {
                foreach (partHullData.partHullEdge e in h.HullEdgeList)
                {
                    if (e.VerticesToAdd.Count != 0)
                    {
                        if (e.VerticesToAdd.Count == 1)
                        {
                            part.TriangulationContainer.FastInsertPointOnHullEdgeToTriangulation((constrainedTriangulationVertex)e.VerticesToAdd.First(), e.OriginalHullEdge.OriginalEdge);
                        }
                    }
                }
            }
        }
    }
}
