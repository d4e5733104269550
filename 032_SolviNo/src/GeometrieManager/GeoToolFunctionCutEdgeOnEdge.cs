/*
 * Classifies how two line segments relate in the XY plane and finds where they cross. Each segment
 * is wrapped in a CalculationToolDataEdge that keeps the original 3D edge and a flattened copy
 * with Z set to 0. The Set methods load the edges and reset EdgeToEdgeRelation to Undefined.
 * PerformFunctionEdgeRelations then fills EdgeToEdgeRelation and the per-vertex relations, and
 * query methods such as HasEdgeCuts or HasSharedVertices only read that stored state, so their
 * results are stale until it runs again. The intersection and angle methods compute directly from
 * the current edges and do not need that call.
 */
using valtenia.ComputationalGeometry;
using valtenia.VectorGeometry;
using System;

using solsaBex;

namespace GeometrieManager
{
    public class GeoToolFunctionCutEdgeOnEdge
    {
        /// <summary>
        /// Result of the last PerformFunctionEdgeRelations run. It starts as Undefined because that
        /// is the enum's first member, and every Set method puts it back to Undefined.
        /// </summary>
        public GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition EdgeToEdgeRelation;
        /// <summary>
        /// First edge of the pair. The object is created here so the Set overloads that take edges
        /// or points can fill it in place; the overload that takes CalculationToolDataEdge
        /// instances replaces it.
        /// </summary>
        public GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge CutEdgeONE = new GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge();
        public GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge CutEdgeTWO = new GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge();

        public GeoToolFunctionCutEdgeOnEdge()
        {
        }

        /// <summary>
        /// Adopts both wrappers as they are and shares them with the caller, so later SetEdge calls
        /// through this tool also change the caller's objects. Only EdgeToEdgeRelation is reset
        /// here, not the wrappers' vertex relations.
        /// </summary>
        public void SetCutEdges(GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge one, GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge two)
        {
            this.EdgeToEdgeRelation = GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.Undefined;
            this.CutEdgeONE = one;
            this.CutEdgeTWO = two;
        }

        /// <summary>
        /// Loads both edges into the existing wrappers; SetEdge clears their vertex relations and
        /// rebuilds their flattened copies.
        /// </summary>
        public void SetCutEdges(valtenia.VectorGeometry.Edge one, valtenia.VectorGeometry.Edge two)
        {
            this.EdgeToEdgeRelation = GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.Undefined;
            this.CutEdgeONE.SetEdge(one);
            this.CutEdgeTWO.SetEdge(two);
        }

        /// <summary>
        /// Builds each edge from its start point (PA) and end point (PE) and loads it into the
        /// existing wrappers.
        /// </summary>
        public void SetCutEdges(InterfacePointBase onePA, InterfacePointBase onePE, InterfacePointBase twoPA, InterfacePointBase twoPE)
        {
            this.EdgeToEdgeRelation = GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.Undefined;
            this.CutEdgeONE.SetEdge(onePA, onePE);
            this.CutEdgeTWO.SetEdge(twoPA, twoPE);
        }

        /// <summary>
        /// Replaces only the first edge. The second edge keeps its geometry and any vertex
        /// relations from an earlier run until PerformFunctionEdgeRelations runs again.
        /// </summary>
        public void SetFirstCutEdge(InterfacePointBase onePA, InterfacePointBase onePE)
        {
            this.EdgeToEdgeRelation = GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.Undefined;
            this.CutEdgeONE.SetEdge(onePA, onePE);
        }

        public void SetSecondCutEdge(InterfacePointBase twoPA, InterfacePointBase twoPE)
        {
            this.EdgeToEdgeRelation = GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.Undefined;
            this.CutEdgeTWO.SetEdge(twoPA, twoPE);
        }

        /// <summary>
        /// Computes the crossing of the two edges from their original 3D endpoints via
        /// GeoTool.GetMeetPoint and writes its X and Y into returnpoint; on a false return,
        /// returnpoint is left untouched. A MeetAbsolute result is always accepted. A MeetRelative
        /// result is accepted only if some endpoint of the first edge lies closer than tol to some
        /// endpoint of the second: with tol 0.001, endpoints 0.0005 apart pass and endpoints 0.002
        /// apart do not. Even then the computed p is returned, not the endpoint. Any other result
        /// gives false.
        /// </summary>
        public bool CalculateLinesIntersection2D(InterfacePointBase returnpoint, bool calculateZ, double tol = 0.001)
        {
            // The comparison is strict, so a distance exactly equal to the tolerance does not
            // count.
            bool InTolerance(InterfacePointBase c, InterfacePointBase d, double tolerance)
            {
                return GeoTool.Get().PointDistance(c, d) < tolerance;
            }
            GeoPoint p = new GeoPoint();
            GeoTool.MeetPointDef RTN = GeoTool.Get().GetMeetPoint(
                this.CutEdgeONE.OriginalEdge3D.StartPoint, this.CutEdgeONE.OriginalEdge3D.EndPoint,
                this.CutEdgeTWO.OriginalEdge3D.StartPoint, this.CutEdgeTWO.OriginalEdge3D.EndPoint,
                ref p);
            if (RTN == GeoTool.MeetPointDef.MeetAbsolute)
            {
                returnpoint.X = p.X;
                returnpoint.Y = p.Y;
                // Z is interpolated along the first edge only, so it gives the first edge's height
                // at the crossing.
                if (calculateZ)
                {
                    returnpoint.Z = GeoTool.CalculateZCoord(this.CutEdgeONE.OriginalEdge3D.StartPoint, this.CutEdgeONE.OriginalEdge3D.EndPoint, returnpoint);
                }
                return true;
            }
            else if (RTN == GeoTool.MeetPointDef.MeetRelative)
            {
                // All four start/end pairings are checked, so the direction of either edge does
                // not matter.
                if (InTolerance(this.CutEdgeONE.OriginalEdge3D.StartPoint,
                    this.CutEdgeTWO.OriginalEdge3D.StartPoint, tol) ||
                    InTolerance(this.CutEdgeONE.OriginalEdge3D.StartPoint,
                    this.CutEdgeTWO.OriginalEdge3D.EndPoint, tol) ||
                    InTolerance(this.CutEdgeONE.OriginalEdge3D.EndPoint,
                    this.CutEdgeTWO.OriginalEdge3D.StartPoint, tol) ||
                    InTolerance(this.CutEdgeONE.OriginalEdge3D.EndPoint,
                    this.CutEdgeTWO.OriginalEdge3D.EndPoint, tol))
                {
                    returnpoint.X = p.X;
                    returnpoint.Y = p.Y;
                    if (calculateZ)
                    {
                        returnpoint.Z = GeoTool.CalculateZCoord(this.CutEdgeONE.OriginalEdge3D.StartPoint, this.CutEdgeONE.OriginalEdge3D.EndPoint, returnpoint);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same acceptance rules as the single-point overload, but fills two points with
        /// the same X and Y. When calculateZ is set, each point gets its Z along its own edge, so
        /// the two Z values differ where the edges pass at different heights.
        /// </summary>
        public bool CalculateLinesIntersection2D(InterfacePointBase returnpointONE, InterfacePointBase returnpointTWO, bool calculateZ, double tol = 0.001)
        {
            bool InTolerance(InterfacePointBase c, InterfacePointBase d, double tolerance)
            {
                return GeoTool.Get().PointDistance(c, d) < tolerance;
            }
            GeoPoint p = new GeoPoint();
            GeoTool.MeetPointDef RTN = GeoTool.Get().GetMeetPoint(
                this.CutEdgeONE.OriginalEdge3D.StartPoint, this.CutEdgeONE.OriginalEdge3D.EndPoint,
                this.CutEdgeTWO.OriginalEdge3D.StartPoint, this.CutEdgeTWO.OriginalEdge3D.EndPoint,
                ref p);
            if (RTN == GeoTool.MeetPointDef.MeetAbsolute)
            {
                returnpointONE.X = p.X;
                returnpointONE.Y = p.Y;
                returnpointTWO.X = p.X;
                returnpointTWO.Y = p.Y;
                if (calculateZ)
                {
                    returnpointONE.Z = GeoTool.CalculateZCoord(this.CutEdgeONE.OriginalEdge3D.StartPoint, this.CutEdgeONE.OriginalEdge3D.EndPoint, returnpointONE);
                    returnpointTWO.Z = GeoTool.CalculateZCoord(this.CutEdgeTWO.OriginalEdge3D.StartPoint, this.CutEdgeTWO.OriginalEdge3D.EndPoint, returnpointTWO);
                }
                return true;
            }
            else if (RTN == GeoTool.MeetPointDef.MeetRelative)
            {
                if (InTolerance(this.CutEdgeONE.OriginalEdge3D.StartPoint,
                      this.CutEdgeTWO.OriginalEdge3D.StartPoint, tol) ||
                      InTolerance(this.CutEdgeONE.OriginalEdge3D.StartPoint,
                      this.CutEdgeTWO.OriginalEdge3D.EndPoint, tol) ||
                      InTolerance(this.CutEdgeONE.OriginalEdge3D.EndPoint,
                      this.CutEdgeTWO.OriginalEdge3D.StartPoint, tol) ||
                      InTolerance(this.CutEdgeONE.OriginalEdge3D.EndPoint,
                      this.CutEdgeTWO.OriginalEdge3D.EndPoint, tol))
                {
                    returnpointONE.X = p.X;
                    returnpointONE.Y = p.Y;
                    returnpointTWO.X = p.X;
                    returnpointTWO.Y = p.Y;
                    if (calculateZ)
                    {
                        returnpointONE.Z = GeoTool.CalculateZCoord(this.CutEdgeONE.OriginalEdge3D.StartPoint, this.CutEdgeONE.OriginalEdge3D.EndPoint, returnpointONE);
                        returnpointTWO.Z = GeoTool.CalculateZCoord(this.CutEdgeTWO.OriginalEdge3D.StartPoint, this.CutEdgeTWO.OriginalEdge3D.EndPoint, returnpointTWO);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the crossing with CalculateLinesIntersection2D's default tolerance of 0.001, not
        /// with tol. tol is used only to test whether that point lies closer than tol to the start
        /// or end of the first flattened edge. If there is no crossing, the result is false.
        /// </summary>
        public bool IsCutNearFirstEdgeVertices2D(double tol)
        {
            GeoPoint p = new GeoPoint();
            if (!CalculateLinesIntersection2D(p, false))
            {
                return false;
            }
            if (GeoTool.Get().PointDistance(this.CutEdgeONE.CalculationEdge2D.StartPoint, p) < tol)
            {
                return true;
            }
            if (GeoTool.Get().PointDistance(this.CutEdgeONE.CalculationEdge2D.EndPoint, p) < tol)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirror of IsCutNearFirstEdgeVertices2D, measured against the second edge's vertices.
        /// </summary>
        public bool IsCutNearSecondEdgeVertices2D(double tol)
        {
            GeoPoint p = new GeoPoint();
            if (!CalculateLinesIntersection2D(p, false))
            {
                return false;
            }
            if (GeoTool.Get().PointDistance(this.CutEdgeTWO.CalculationEdge2D.StartPoint, p) < tol)
            {
                return true;
            }
            if (GeoTool.Get().PointDistance(this.CutEdgeTWO.CalculationEdge2D.EndPoint, p) < tol)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reports the edges as nearly collinear in direction when their angles differ by less than
        /// angletol, either as given or with the second edge reversed by adding PI. Parallel and
        /// antiparallel edges therefore both match. Position is ignored, so parallel edges far
        /// apart also return true.
        /// </summary>
        public bool HasNearlyCollinearAngles2D(double angletol)
        {
            double ONE_angle = CutEdgeONE.GetAngle2D();
            double TWO_angle = CutEdgeTWO.GetAngle2D();
            // Gives the smallest separation between two angles in radians, between 0 and PI. For
            // 0.1 and 6.2, d is 6.1 and 2*PI minus 6.1 is about 0.18, so the gap is about 0.18
            // rather than 6.1.
            double AngleGap(double a, double b)
            {
                double d = Math.Abs(a - b) % (2.0 * Math.PI);
                return Math.Min(d, 2.0 * Math.PI - d);
            }
            if (AngleGap(ONE_angle, TWO_angle) < angletol)
            {
                return true;
            }
            if (AngleGap(ONE_angle, GeoTool.Get().TrimAngle(TWO_angle + Math.PI)) < angletol)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Classifies the flattened edges in three stages whose order matters: collinearity checks,
        /// then the exact intersection predicate, then a fallback to HasVertexRelations. Both
        /// wrappers are reset first, which also clears their recorded shared vertices. The RTN 1.0
        /// branch and the final fallback act only while EdgeToEdgeRelation is still Undefined, so
        /// the collinear case must be set before them.
        /// </summary>
        public void PerformFunctionEdgeRelations()
        {
            // Set whenever any vertex is found on the other edge's line or on one of its vertices;
            // only the final fallback reads it.
            bool HasSPE_RELATIVE = false;
            this.CutEdgeONE.InitRelations();
            this.CutEdgeTWO.InitRelations();
            this.EdgeToEdgeRelation = GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.Undefined;
            // When the whole edges are collinear, all four vertices are marked and the per-vertex
            // checks below are skipped.
            if (this.CutEdgeONE.CalculationEdge2D.IsCollinearTo(this.CutEdgeTWO.CalculationEdge2D))
            {
                {
                    this.EdgeToEdgeRelation = GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.AreCollinear;
                    this.CutEdgeONE.StartVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge;
                    this.CutEdgeONE.EndVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge;
                    this.CutEdgeTWO.StartVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge;
                    this.CutEdgeTWO.EndVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge;
                }
            }
            else
            {
                // Otherwise each vertex is tested on its own against the other edge, so an edge
                // may end up with no, one or two marked vertices.
                if (this.CutEdgeONE.CalculationEdge2D.IsCollinearTo(this.CutEdgeTWO.CalculationEdge2D.StartPoint))
                {
                    this.CutEdgeTWO.StartVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge;
                    HasSPE_RELATIVE = true;
                }
                if (this.CutEdgeONE.CalculationEdge2D.IsCollinearTo(this.CutEdgeTWO.CalculationEdge2D.EndPoint))
                {
                    this.CutEdgeTWO.EndVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge;
                    HasSPE_RELATIVE = true;
                }
                if (this.CutEdgeTWO.CalculationEdge2D.IsCollinearTo(this.CutEdgeONE.CalculationEdge2D.StartPoint))
                {
                    this.CutEdgeONE.StartVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge;
                    HasSPE_RELATIVE = true;
                }
                if (this.CutEdgeTWO.CalculationEdge2D.IsCollinearTo(this.CutEdgeONE.CalculationEdge2D.EndPoint))
                {
                    this.CutEdgeONE.EndVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge;
                    HasSPE_RELATIVE = true;
                }
            }
            // NaN is kept if IntersectsExact throws. NaN compares unequal to every value, so none
            // of the branches below apply and only the collinear and per-vertex results remain.
            double RTN = double.NaN;
            try
            {
                RTN = valtenia.ComputationalGeometry.Predicate.IntersectsExact(this.CutEdgeONE.CalculationEdge2D, this.CutEdgeTWO.CalculationEdge2D);
            }
            catch
            {
            }
            // Each coinciding endpoint pair overwrites any IsCollinearToOtherEdge mark set above
            // for those vertices and stores the other edge's original 3D vertex, so the other
            // edge's height at the shared point stays available. EdgeToEdgeRelation is not changed
            // here; it stays AreCollinear or falls through to the fallback below.
            if (RTN == 2.0)
            {
                if (this.CutEdgeONE.CalculationEdge2D.StartPoint == this.CutEdgeTWO.CalculationEdge2D.StartPoint)
                {
                    this.CutEdgeONE.StartVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherStartVertex;
                    this.CutEdgeTWO.StartVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherStartVertex;
                    HasSPE_RELATIVE = true;
                    this.CutEdgeONE.OriginalSharedVertex_START = CutEdgeTWO.OriginalEdge3D.StartPoint;
                    this.CutEdgeTWO.OriginalSharedVertex_START = CutEdgeONE.OriginalEdge3D.StartPoint;
                }
                // The first edge's start lies on the second edge's end. Each relation names the
                // vertex of the other edge that is met, so the second edge's end is marked
                // IsOnOtherStartVertex.
                if (this.CutEdgeONE.CalculationEdge2D.StartPoint == this.CutEdgeTWO.CalculationEdge2D.EndPoint)
                {
                    this.CutEdgeONE.StartVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherEndVertex;
                    this.CutEdgeTWO.EndVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherStartVertex;
                    HasSPE_RELATIVE = true;
                    this.CutEdgeONE.OriginalSharedVertex_START = CutEdgeTWO.OriginalEdge3D.EndPoint;
                    this.CutEdgeTWO.OriginalSharedVertex_END = CutEdgeONE.OriginalEdge3D.StartPoint;
                }
                if (this.CutEdgeONE.CalculationEdge2D.EndPoint == this.CutEdgeTWO.CalculationEdge2D.StartPoint)
                {
                    this.CutEdgeONE.EndVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherStartVertex;
                    this.CutEdgeTWO.StartVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherEndVertex;
                    HasSPE_RELATIVE = true;
                    this.CutEdgeONE.OriginalSharedVertex_END = CutEdgeTWO.OriginalEdge3D.StartPoint;
                    this.CutEdgeTWO.OriginalSharedVertex_START = CutEdgeONE.OriginalEdge3D.EndPoint;
                }
                if (this.CutEdgeONE.CalculationEdge2D.EndPoint == this.CutEdgeTWO.CalculationEdge2D.EndPoint)
                {
                    this.CutEdgeONE.EndVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherEndVertex;
                    this.CutEdgeTWO.EndVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherEndVertex;
                    HasSPE_RELATIVE = true;
                    this.CutEdgeONE.OriginalSharedVertex_END = CutEdgeTWO.OriginalEdge3D.EndPoint;
                    this.CutEdgeTWO.OriginalSharedVertex_END = CutEdgeONE.OriginalEdge3D.EndPoint;
                }
            }
            else if (RTN == 1.0)
            {
                // Only upgrades an Undefined result, so edges already marked AreCollinear stay
                // collinear.
                if (this.EdgeToEdgeRelation == GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.Undefined)
                {
                    this.EdgeToEdgeRelation = GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.HasCutOnEdges;
                }
            }
            else if (RTN == 0.0)
            {
                // Unlike the 1.0 branch, this replaces any earlier result, AreCollinear included.
                this.EdgeToEdgeRelation = GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.HasCutOnEdges;
            }
            // Edges with no other classification but at least one vertex relation are reported as
            // HasVertexRelations; with no vertex relation, the result stays Undefined.
            if (this.EdgeToEdgeRelation == GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.Undefined)
            {
                if (HasSPE_RELATIVE)
                {
                    this.EdgeToEdgeRelation = GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.HasVertexRelations;
                }
            }
        }

        /// <summary>
        /// Meaningful only after PerformFunctionEdgeRelations has classified the pair as
        /// AreCollinear. The overlap of the flattened edges must then be longer than
        /// Global.AbsoluteEpsilon, so a shorter overlap, or none at all, gives false.
        /// </summary>
        public bool CheckDoEdgesOverlap()
        {
            if (this.EdgeToEdgeRelation == GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.AreCollinear)
            {
                valtenia.VectorGeometry.Edge collinear =  this.CutEdgeONE.CalculationEdge2D.CollinearOverlap(this.CutEdgeTWO.CalculationEdge2D);
                if (null != collinear)
                {
                    if (collinear.Length > valtenia.VectorGeometry.Global.AbsoluteEpsilon)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the stored result only; nothing is recomputed.
        /// </summary>
        public bool EdgesAreCollinear()
        {
            if (this.EdgeToEdgeRelation == GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.AreCollinear)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True after either the 1.0 or the 0.0 intersection branch.
        /// </summary>
        public bool HasEdgeCuts()
        {
            if (this.EdgeToEdgeRelation == GeoToolFunctionCutEdgeOnEdge.EdgeToEdgeRelationDefinition.HasCutOnEdges)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks only the first edge. Every shared-vertex assignment in
        /// PerformFunctionEdgeRelations marks both edges together, so the second edge's relations
        /// would add nothing.
        /// </summary>
        public bool HasSharedVertices()
        {
            if (
                this.CutEdgeONE.StartVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherStartVertex ||
                this.CutEdgeONE.StartVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherEndVertex ||
                this.CutEdgeONE.EndVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherStartVertex ||
                this.CutEdgeONE.EndVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherEndVertex
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when both endpoints of the first edge coincide with endpoints of the second
        /// edge.
        /// </summary>
        public bool HasONLYSharedVertices()
        {
            if (this.CutEdgeONE.StartVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherStartVertex ||
                this.CutEdgeONE.StartVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherEndVertex)
            {
                if (this.CutEdgeONE.EndVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherStartVertex ||
                    this.CutEdgeONE.EndVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsOnOtherEndVertex)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts only IsCollinearToOtherEdge marks. A vertex that was later overwritten as a
        /// shared vertex is not counted here, unlike in IsStartVertexCollinear and
        /// IsEndVertexCollinear.
        /// </summary>
        public bool HasCollinearVertices()
        {
            if (
                this.CutEdgeONE.StartVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge ||
                this.CutEdgeONE.EndVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge ||
                this.CutEdgeTWO.StartVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge ||
                this.CutEdgeTWO.EndVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same check, restricted to the first edge's vertices.
        /// </summary>
        public bool EdgeONEHasCollinearVertices()
        {
            if (
                this.CutEdgeONE.StartVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge ||
                this.CutEdgeONE.EndVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge)
            {
                return true;
            }
            return false;
        }

        public bool EdgeTWOHasCollinearVertices()
        {
            if (
                this.CutEdgeTWO.StartVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge ||
                this.CutEdgeTWO.EndVertexRelation == GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.IsCollinearToOtherEdge)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Holds one edge in two forms: the original 3D edge as given, and CalculationEdge2D, a
        /// flattened copy with Z set to 0 that all relation tests use. It also holds the vertex
        /// relations and shared vertices found by PerformFunctionEdgeRelations.
        /// </summary>
        public class CalculationToolDataEdge
        {
            /// <summary>
            /// Null until an edge is set through a constructor or SetEdge; the intersection methods
            /// read their endpoints from here.
            /// </summary>
            public valtenia.VectorGeometry.Edge OriginalEdge3D;
            /// <summary>
            /// The other edge's original 3D vertex that coincides with this edge's start in 2D;
            /// null when there is none or after InitRelations.
            /// </summary>
            public valtenia.VectorGeometry.Point OriginalSharedVertex_START;
            public valtenia.VectorGeometry.Point OriginalSharedVertex_END;
            public valtenia.VectorGeometry.Point OriginalCollinearVertex_START;
            public valtenia.VectorGeometry.Point OriginalCollinearVertex_END;

            /// <summary>
            /// Created once; SetOriginalEdgeToCalculationEdge overwrites its point coordinates in
            /// place rather than replacing the edge.
            /// </summary>
            public valtenia.VectorGeometry.Edge CalculationEdge2D = new valtenia.VectorGeometry.Edge();
            public GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition StartVertexRelation;
            public GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition EndVertexRelation;

            public CalculationToolDataEdge()
            {
            }

            /// <summary>
            /// Does not call InitRelations; the relation fields default to Undefined and the vertex
            /// fields to null.
            /// </summary>
            public CalculationToolDataEdge(valtenia.VectorGeometry.Edge original)
            {
                this.OriginalEdge3D = original;
                SetOriginalEdgeToCalculationEdge();
            }

            /// <summary>
            /// Clears the relations before swapping in the new edge, so results for a previous edge
            /// do not survive the change.
            /// </summary>
            public void SetEdge(valtenia.VectorGeometry.Edge original)
            {
                this.InitRelations();
                this.OriginalEdge3D = original;
                this.SetOriginalEdgeToCalculationEdge();
            }

            /// <summary>
            /// Wraps both interface points in new Point objects to form the 3D edge, then loads it
            /// like the Edge overload.
            /// </summary>
            public void SetEdge(InterfacePointBase pa, InterfacePointBase pe)
            {
                valtenia.VectorGeometry.Edge thisEdge = new valtenia.VectorGeometry.Edge(new Point(pa), new Point(pe));
                this.SetEdge(thisEdge);
            }

            /// <summary>
            /// Copies only X and Y of both endpoints and forces Z to 0, so (3, 4, 12) becomes (3,
            /// 4, 0); the relation tests therefore ignore height.
            /// </summary>
            private void SetOriginalEdgeToCalculationEdge()
            {
                this.CalculationEdge2D.StartPoint.X = this.OriginalEdge3D.StartPoint.X;
                this.CalculationEdge2D.StartPoint.Y = this.OriginalEdge3D.StartPoint.Y;
                this.CalculationEdge2D.StartPoint.Z = 0.0;
                this.CalculationEdge2D.EndPoint.X = this.OriginalEdge3D.EndPoint.X;
                this.CalculationEdge2D.EndPoint.Y = this.OriginalEdge3D.EndPoint.Y;
                this.CalculationEdge2D.EndPoint.Z = 0.0;
            }

            public void InitRelations()
            {
                this.StartVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.Undefined;
                this.EndVertexRelation = GeoToolFunctionCutEdgeOnEdge.CalculationToolDataEdge.VertexToEdgeRelationDefinition.Undefined;
                OriginalSharedVertex_START = null;
                OriginalSharedVertex_END = null;
                OriginalCollinearVertex_START = null;
                OriginalCollinearVertex_END = null;
            }

            /// <summary>
            /// Returns the flattened edge's direction passed through GeoTool.TrimAngleQuadrant12;
            /// HasNearlyCollinearAngles2D uses the untrimmed GetAngle2D instead.
            /// </summary>
            public double GetTrimmedAngle2D()
            {
                return GeoTool.Get().TrimAngleQuadrant12(
                    GeoTool.Get().PointDirection(this.CalculationEdge2D.StartPoint, 
                    this.CalculationEdge2D.EndPoint));
            }

            public double GetAngle2D()
            {
                return GeoTool.Get().PointDirection(
                    this.CalculationEdge2D.StartPoint,
                    this.CalculationEdge2D.EndPoint);
            }

            /// <summary>
            /// A shared vertex also lies on the other edge, so both IsOnOther relations count as
            /// collinear here, along with IsCollinearToOtherEdge.
            /// </summary>
            public bool IsStartVertexCollinear()
            {
                if (this.StartVertexRelation == VertexToEdgeRelationDefinition.IsCollinearToOtherEdge ||
                    this.StartVertexRelation == VertexToEdgeRelationDefinition.IsOnOtherStartVertex ||
                    this.StartVertexRelation == VertexToEdgeRelationDefinition.IsOnOtherEndVertex)
                {
                    return true;
                }
                return false;
            }

            public bool IsEndVertexCollinear()
            {
                if (this.EndVertexRelation == VertexToEdgeRelationDefinition.IsCollinearToOtherEdge ||
                    this.EndVertexRelation == VertexToEdgeRelationDefinition.IsOnOtherStartVertex ||
                    this.EndVertexRelation == VertexToEdgeRelationDefinition.IsOnOtherEndVertex)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Works on new GeoPoint objects built from the flattened edge, so LineChangeLength
            /// does not change CalculationEdge2D. After that call, it measures from the resulting
            /// start point to both vertices of edgeWithVertex and returns the farther one; on equal
            /// distances the end point is returned. The result is the vertex object of
            /// edgeWithVertex itself.
            /// </summary>
            public Point GetDirectedEndVertex(valtenia.VectorGeometry.Edge edgeWithVertex)
            {
                Point retVector = null;
                GeoPoint start = new GeoPoint(this.CalculationEdge2D.StartPoint);
                GeoPoint end = new GeoPoint(this.CalculationEdge2D.EndPoint);
                GeoTool.Get().LineChangeLength(ref start, ref end, 1000000, 0);
                
                double dist1 = GeoTool.Get().PointDistance(start, edgeWithVertex.StartPoint);
                double dist2 = GeoTool.Get().PointDistance(start, edgeWithVertex.EndPoint);
                if (dist1 > dist2)
                {
                    retVector = edgeWithVertex.StartPoint;
                }
                else
                {
                    retVector = edgeWithVertex.EndPoint;
                }
                return retVector;
            }

            /// <summary>
            /// Undefined is the first member and so the default for new wrappers.
            /// </summary>
            public enum VertexToEdgeRelationDefinition
            {
                Undefined,
                IsOnOtherStartVertex,
                IsOnOtherEndVertex,
                IsCollinearToOtherEdge,
            }
        }

        /// <summary>
        /// Undefined is the first member, so a new tool starts unclassified.
        /// </summary>
        public enum EdgeToEdgeRelationDefinition
        {
            Undefined,
            AreCollinear,
            HasCutOnEdges,
            HasVertexRelations,
        }
    }
}
