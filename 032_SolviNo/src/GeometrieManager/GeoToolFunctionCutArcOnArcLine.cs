/*
 * Finds where two edges cut each other, where each edge is a line or an arc with its own start and
 * end point. SetCutEdgeONE and SetCutEdgeTWO must be called first. CalculateLinesIntersection2D
 * then hands both curves to one shared GeoToolIntersection and copies the first hit into the
 * caller's point. If asked to, it also derives Z from edge one alone. PerformFunctionEdgeRelations
 * also expects both edges to be set, because it dereferences them without a check.
 */
namespace GeometrieManager
{
    public class GeoToolFunctionCutArcOnArcLine
    {
        /// <summary>
        /// One intersection tool serves every call; it is cleared at the start of each calculation
        /// so that no old result carries over.
        /// </summary>
        GeoToolIntersection CutTool = new GeoToolIntersection();
         
        CalculationToolDataEdge CalculationCurveONE;
        CalculationToolDataEdge CalculationCurveTWO;

        public EdgeToEdgeRelationDefinition EdgeToEdgeRelation;

        /// <summary>
        /// The hex literals are plain sequential codes, not separate bits: HasVertexRelations (3)
        /// has the same value as AreCollinear | HasCutOnEdges. Compare these values for equality
        /// and do not combine them.
        /// </summary>
        public enum EdgeToEdgeRelationDefinition
        {
            Undefined = 0,
            AreCollinear = 0x00001,
            HasCutOnEdges = 0x00002,
            HasVertexRelations = 0x00003,
            HasTangentialConnectionVertex = 0x00004,
            HasTangentialConnectionEdge = 0x00005,
        }

        public GeoToolFunctionCutArcOnArcLine()
        {

        }

        public void SetCutEdgeONE(GeoCurve curveONE, solsaBex.InterfacePointBase startpoint,
            solsaBex.InterfacePointBase endpoint)
        {
            CalculationCurveONE = new CalculationToolDataEdge(curveONE, startpoint, endpoint);
        }
        public void SetCutEdgeTWO(GeoCurve curveTWO, solsaBex.InterfacePointBase startpoint,
            solsaBex.InterfacePointBase endpoint)
        {
            CalculationCurveTWO = new CalculationToolDataEdge(curveTWO, startpoint, endpoint);
        }

        /// <summary>
        ///  uses data set from  SetCutEdgeONE and SetCutEdgeTWO.
        /// </summary>
        public bool CalculateLinesIntersection2D(
            solsaBex.InterfacePointBase returnpoint, bool calculateZ)
        {
            // Clears the tool before the null checks, so a call that returns false also drops the
            // previous result.
            CutTool.Clear();
            if (CalculationCurveONE != null)
            {
                if (CalculationCurveTWO != null)
                {
                    // GetCurve returns null when the stored curve was neither GeoLine nor GeoArc,
                    // and such a null goes straight into SetData here.
                    CutTool.SetData(CalculationCurveONE.GetCurve(), CalculationCurveTWO.GetCurve());

                    if (CutTool.Perform())
                    { 
                        // Only the first intersection is used. A line and an arc, or two arcs, can
                        // cut twice, and any second point is ignored.
                        returnpoint.X = CutTool.GetFirst().X;
                        returnpoint.Y = CutTool.GetFirst().Y;
                        // Z comes from edge one only. If edge one holds neither a line nor an arc,
                        // returnpoint.Z keeps whatever value the caller put in it.
                        if (calculateZ)
                        {
                            if (CalculationCurveONE.CalculationLine != null)
                            {
                                // For a straight edge, the static GeoTool helper derives Z from
                                // edge one's start and end points and the new X and Y.
                                returnpoint.Z = GeoTool.CalculateZCoord(
                                    CalculationCurveONE.StartPoint,
                                    CalculationCurveONE.EndPoint, returnpoint);
                            }
                            else if (CalculationCurveONE.CalculationArc != null)
                            {
                                // For an arc edge, the arc's own CalculateZCoord gets the same
                                // endpoints, so the arc's shape can enter into the result.
                                returnpoint.Z = CalculationCurveONE.CalculationArc
                                    .CalculateZCoord(
                                        CalculationCurveONE.StartPoint,
                                        CalculationCurveONE.EndPoint, returnpoint);
                            }
                        }
                        return true;
                    } 
                }
            }

            return false;
        }

         




         

        public void PerformFunctionEdgeRelations()
        {

            
            CalculationCurveONE.InitRelations();
            CalculationCurveTWO.InitRelations();

             
        }

        
          

        public class CalculationToolDataEdge
        {
            public GeoArc CalculationArc;
            public GeoLine CalculationLine;
            public solsaBex.InterfacePointBase StartPoint;
            public solsaBex.InterfacePointBase EndPoint;
            /// <summary>
            /// Keeps the curve in the field that matches its runtime type. A curve of any other
            /// type leaves both fields null.
            /// </summary>
            public CalculationToolDataEdge(GeoCurve curve, solsaBex.InterfacePointBase startpoint, solsaBex.InterfacePointBase endpoint)
            {
                
                if (curve is GeoLine)
                {
                    CalculationLine = (GeoLine)curve;
                }
                else if (curve is GeoArc)
                {
                    CalculationArc = (GeoArc)curve;
                }

                StartPoint = startpoint;
                EndPoint = endpoint;
            }

            public GeoCurve GetCurve()
            {
                // The arc is checked first. The constructor sets at most one of the two fields,
                // but both are public, so if both are set later the arc wins.
                if (CalculationArc != null)
                {
                    return CalculationArc;
                }
                else if (CalculationLine != null)
                {
                    return CalculationLine;
                }

                return null;
            }

            public void InitRelations()
            { 
            }

          

           
           
        }
    }
}
