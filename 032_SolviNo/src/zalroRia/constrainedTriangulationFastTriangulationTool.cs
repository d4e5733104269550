/*
 * Builds a constrained 2D Delaunay triangulation for a container's point list and writes the
 * triangles into the container's standard solid group. SetTriangulationData must run first: it
 * stores the container, gathers constraint edges from user-defined polylines and optionally from
 * the neighbour tool's edges, and notes whether a closed hull is present. The checking variant
 * removes multiple points, drops constraints that no longer fit, triangulates, and then runs hull
 * removal when hulls exist. The no-checking variant only removes multiple points before
 * triangulating. Both report failure through HasTriangulationError.
 */
using valtenia.ComputationalGeometry;
using valtenia.VectorGeometry;
using GeometrieManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zalroRia
{
    public class constrainedTriangulationFastTriangulationTool : TriangulationToolBase
    {
        ConstraintDelaunayTriangulation2d TriangulationTool;

        constrainedTriangulationContainer CurrentContainer;
        TriangulationNeighbourTool CurrentNeighbourTool;
        public bool HasTriangulationError = false;

        /// <summary>
        /// Set by SetTriangulationData when any user edge is a ClosedHull; it triggers hull removal
        /// after the checked triangulation.
        /// </summary>
        bool HasHullEdges = false;

        /// <summary>
        /// Constraints from the latest SetTriangulationData call; each call starts a new
        /// list.
        /// </summary>
        List<Edge> ListOfConstraints = new List<Edge>();

        public constrainedTriangulationFastTriangulationTool()
        {
        }

        /// <summary>
        /// A user-defined edge with n vertices contributes n-1 consecutive edges, so a one-vertex
        /// edge adds none; neighbour edges are added only when withTriangleEdges is true and nbtool
        /// is not null.
        /// </summary>
        public void SetTriangulationData(constrainedTriangulationContainer cont, TriangulationNeighbourTool nbtool, bool withTriangleEdges)
        {
            this.CurrentContainer = cont;
            this.CurrentNeighbourTool = nbtool;
            this.HasHullEdges = false;
            this.ListOfConstraints = new List<Edge>();

            if (withTriangleEdges == true)
            {
                if (nbtool != null)
                {
                    foreach (TriangulationNeighbourTool.NeighbourEdge edge in nbtool.ListOfNeighbourEdges)
                    {
                        this.ListOfConstraints.Add(edge);
                    }
                }
            }

            foreach (constrainedTriangulationEdge edge in cont.UserDefinedEdges)
            {
                for (int i = 1; i < edge.VertexList.Count; i++)
                {
                    Edge e = new Edge(edge.VertexList[i - 1], edge.VertexList[i]);
                    this.ListOfConstraints.Add(e);
                }

                if (edge.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull)
                {
                    this.HasHullEdges = true;
                }
            }
        }

        /// <summary>
        /// Does nothing with fewer than three points and returns true in every case, so callers
        /// must read HasError to detect a failure.
        /// </summary>
        public bool PerformFastTriangulationWithConstraints()
        {
            Global.AbsoluteEpsilon = 1e-12;
            Global.RelativeEpsilon = 1e-12;
            Global.MaxRandom = 1.0;

            this.HasTriangulationError = false;
            if (this.CurrentContainer.PointList.Count > 2)
            {
                // Runs before the triangulator is built, so that duplicates and the constraints
                // that depended on them are gone first; it can leave the tolerances at 1e-8, which
                // is why they are set back to 1e-12 below.
                PerformCheckComplete(this.CurrentContainer.PointList, ref this.ListOfConstraints);

                this.TriangulationTool = new ConstraintDelaunayTriangulation2d();
                try
                {
                    this.TriangulationTool.TriangulationPoints = this.CurrentContainer.PointList;
                    this.TriangulationTool.Constraints = this.ListOfConstraints;
                    Global.AbsoluteEpsilon = 1e-12;
                    Global.RelativeEpsilon = 1e-12;
                    Global.MaxRandom = 1.0;

                    this.TriangulationTool.Triangulate(true);
                }
                catch (Exception ex)
                {
                    // Exceptions are shown to the user and turned into HasTriangulationError
                    // instead of being passed on.
                    fenreNo.MessageInterface.Instance.ShowMessageBox("Triangulierungsfehler 3D: " + ex.Message, "PerformFastTriangulationWithConstraints");
                    this.HasTriangulationError = true;
                }

                if (this.HasTriangulationError == false)
                {
                    TriangleGroup cgrp = this.CurrentContainer.GetStandardSolidgroup();
                    // Old triangles are discarded only on success; after a failure the group keeps
                    // its previous content.
                    cgrp.Clear();
                    cgrp.AddTriangles(this.TriangulationTool.GetTriangles());
                    if (this.HasHullEdges == true)
                    {
                        this.PerformTriangleOnHullRemoval(cgrp);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike the checked variant, it returns false for fewer than three points, leaves the
        /// constraint list untouched after removing multiple points, and runs no hull removal.
        /// </summary>
        public bool PerformFastTriangulationWithConstraintsNoChecking()
        {
            Global.AbsoluteEpsilon = 1e-12;
            Global.RelativeEpsilon = 1e-12;
            Global.MaxRandom = 1.0;

            this.HasTriangulationError = false;
            if (this.CurrentContainer.PointList.Count < 3)
            {
                return false;
            }

            this.CurrentContainer.PointList.RemoveMultiplePoints2d();

            this.TriangulationTool = new ConstraintDelaunayTriangulation2d();
            this.TriangulationTool.TriangulationPoints = this.CurrentContainer.PointList;
            this.TriangulationTool.Constraints = this.ListOfConstraints;

            Global.AbsoluteEpsilon = 1e-12;
            Global.RelativeEpsilon = 1e-12;
            Global.MaxRandom = 1.0;
            try
            {
                this.TriangulationTool.Triangulate(true);
            }
            catch (Exception ex)
            {
                fenreNo.MessageInterface.Instance.ShowMessageBox("Triangulierungsfehler 3D: " + ex.Message, "PerformFastTriangulationWithConstraints");
                this.HasTriangulationError = true;
            }

            if (this.HasTriangulationError == false)
            {
                TriangleGroup cgrp = this.CurrentContainer.GetStandardSolidgroup();
                cgrp.Clear();
                cgrp.AddTriangles(this.TriangulationTool.GetTriangles());
            }
            return true;
        }

        /// <summary>
        /// Hands the container and the new triangle group to the hull tool, which runs all of its
        /// steps in one call.
        /// </summary>
        public void PerformTriangleOnHullRemoval(TriangleGroup trigroup)
        {
            constrainedTriangulationHullTool mgr = new constrainedTriangulationHullTool();
            mgr.SetData(this.CurrentContainer, trigroup);
            mgr.PerformComplete();
        }

        public bool HasError()
        {
            return this.HasTriangulationError;
        }

        /// <summary>
        /// Matches by object identity, not by coordinates, so a copy of a point with equal values
        /// does not count; it copies the set to a list and scans it, so the cost is linear in the
        /// set's size.
        /// </summary>
        private static bool CheckPointsetContainsReference(PointSet triangulationPoints, Point checkpoint)
        {
            foreach (Point pp in triangulationPoints.ToList())
            {
                if (object.ReferenceEquals(pp, checkpoint))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// RemoveMultiplePoints2d runs at 1e-8 tolerance, and constraints are pruned only when that
        /// call changed the point count. In that case an edge is dropped if either endpoint object
        /// is no longer in the set, or if it is shorter than 0.001. Example: 100 points with two
        /// duplicates become 98, and an edge that referenced a removed point object is dropped.
        /// </summary>
        private static void PerformCheckComplete(PointSet triangulationPoints, ref List<Edge> triangulationEdges)
        {
            Global.AbsoluteEpsilon = 1e-8;
            Global.RelativeEpsilon = 1e-8;
            Global.MaxRandom = 1.0;

            int oldPointCount = triangulationPoints.Count;
            triangulationPoints.RemoveMultiplePoints2d();

            if (triangulationPoints.Count != oldPointCount)
            {
                Global.AbsoluteEpsilon = 1e-12;
                Global.RelativeEpsilon = 1e-12;
                Global.MaxRandom = 1.0;
                List<Edge> removeEdge = new List<Edge>();
                int removeNotValidCount = 0;
                int removeShortCount = 0;

                foreach (Edge edge in triangulationEdges)
                {
                    if ((CheckPointsetContainsReference(triangulationPoints, edge.StartPoint) == false) ||
                        (CheckPointsetContainsReference(triangulationPoints, edge.EndPoint) == false))
                    {
                        removeEdge.Add(edge);
                        removeNotValidCount++;
                    }
                    else if (GeoTool.Get().PointDistance(edge.StartPoint, edge.EndPoint) < 0.001)
                    {
                        removeEdge.Add(edge);
                        removeShortCount++;
                    }
                }

                // Removal happens after the scan, because the list cannot change while it is being
                // enumerated.
                if (removeEdge.Count > 0)
                {
                    foreach (Edge edge in removeEdge)
                    {
                        bool removed = triangulationEdges.Remove(edge);
                    }
                }
            }
        }
    }
}
