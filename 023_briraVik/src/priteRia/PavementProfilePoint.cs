/*
 * Computes one point of a pavement layer's cross-section from the point before it. Calculate picks
 * a construction by point type. Each construction sets the local offsets deltaXCP (across) and
 * deltaYCP (vertical, exposed as DeltaZCP) and builds a triangulation vertex, and Calculate then
 * adds the offsets to the previous point's absolute values. So the previous point's
 * TriangulationPoint and absolute coordinates must be set before it is used, and for every type
 * except widening the connected layer supplies the thickness.
 */
using GeometrieManager;
using torvaRel;
using torviVik;
using zalroRia;
using System;
using System.Runtime.CompilerServices;

namespace priteRia
{
    public class PavementProfilePoint
    {
        double deltaXCP;
        double deltaYCP;
        double absolutXCP;
        double absolutYCP;
        GARVOTOR_Schicht connectedlayer;
        /// <summary>
        /// The vertex built by the Calculate methods; it stays null until one of them has run.
        /// </summary>
        constrainedTriangulationVertex triangulationPoint;

        public PavementProfilePoint()
        {

        }

        /// <summary>
        /// Calculate reads the layer's _Dicke for every point type except widening, so a point made
        /// with the parameterless constructor needs Connectedlayer set first.
        /// </summary>
        public PavementProfilePoint(GARVOTOR_Schicht layer)
        {
            connectedlayer = layer;
        }

        public constrainedTriangulationVertex TriangulationPoint
        {
            get { return triangulationPoint; }
            set { triangulationPoint = value; }
        }

        public GARVOTOR_Schicht Connectedlayer
        {
            get
            {
                return connectedlayer;
            }

            set
            {
                connectedlayer = value;
            }
        }

        public double DeltaXCP
        {
            get
            {
                return deltaXCP;
                
            }
        }

        public double DeltaZCP
        {
            get
            {
                return deltaYCP;
            }
        }

        public double AbsolutXCP
        {
            get { return absolutXCP; }
            set { absolutXCP = value; }
        }

        public double AbsolutZCP
        {
            get { return absolutYCP; ; }
            set { absolutYCP = value; }
        }

        public bool IsVertical { get; set; }

        public PavementProfilePoint CreateCopy(GARVOTOR_Schicht Connectedlayer)
        {
            // The triangulation vertex is rebuilt through its copy constructor, so the copy does
            // not share it, and the new layer replaces the old one.
            return new PavementProfilePoint { connectedlayer = Connectedlayer, deltaXCP = deltaXCP, deltaYCP = deltaYCP, absolutXCP = absolutXCP, absolutYCP = absolutYCP , triangulationPoint = new constrainedTriangulationVertex(triangulationPoint), IsVertical = IsVertical};
        }

        public bool Calculate(PavementProfilePoint previousProfilePoint, ref ProfileOptions options, PointTypeCP pointType, double sideSlope)
        {
            bool retVal = false;

            switch (pointType)
            {
                case PointTypeCP.standardSlope:
                    retVal = CalculateSlopeThickness(previousProfilePoint.TriangulationPoint, connectedlayer._Dicke, options, sideSlope);
                    break;

                case PointTypeCP.perpendicular:
                    retVal = CalculatePerpendicular(previousProfilePoint.TriangulationPoint, connectedlayer._Dicke, options.pavementSlopeRAD);
                    break;

                case PointTypeCP.widening:
                    retVal = CalculateWidening(previousProfilePoint.TriangulationPoint, ref options);
                    break;
                case PointTypeCP.withKink:
                    // A kinkDist of double.MaxValue makes a kinked point fall back to the straight
                    // slope construction.
                    if (options.kinkDist == double.MaxValue)
                    {
                        retVal = CalculateSlopeThickness(previousProfilePoint.TriangulationPoint, connectedlayer._Dicke, options, sideSlope);
                    }
                    else
                    {
                        retVal = CalculateWithKink(previousProfilePoint, connectedlayer._Dicke, options, sideSlope);
                    }
                    break;
            }

            //Calculate the absolute values as combination of the relative ones
            absolutXCP = previousProfilePoint.AbsolutXCP + deltaXCP;
            // Absolute coordinates accumulate along the chain as the previous absolute value plus
            // this point's offsets; e.g. previous (2.0, -0.5) with offsets (0.3, -0.2) gives (2.3,
            // -0.7).
            absolutYCP = previousProfilePoint.AbsolutZCP + deltaYCP;

            return retVal;
        }

        private double GetSlopeAsRAD(double planumSlopePercent)
        {
            // The result is never positive: 2.5 and -2.5 both give -atan(0.025), about -0.025 rad.
            if (planumSlopePercent > 0)
            {
                return Math.Atan(planumSlopePercent / 100.0) * -1.0;
            }
            else
            {
                return Math.Atan(planumSlopePercent / 100.0);
            }
        }

        private void CalculateBySideSlope(double layerThickness, double pavementSlopeRAD, double sideSlope, double stretchFactor)
        {
            // The horizontal reach is thickness times sideSlope plus the rise from the pavement
            // slope, and ttt is the length of the slope face. Example: thickness 0.2, sideSlope
            // 1.5, angle 0: ppp is 0.3, ttt is √0.13 ≈ 0.361, deltaXCP is 0.3 and deltaYCP is
            // -0.2.
            double x2 = layerThickness * sideSlope;
            double ppp = layerThickness * sideSlope + layerThickness * Math.Tan(pavementSlopeRAD);
            double ttt = Math.Sqrt(x2 * x2 + layerThickness * layerThickness);

            deltaXCP = ppp * Math.Cos(pavementSlopeRAD);
            // With no horizontal offset the drop is the full thickness, as with sideSlope 0 and
            // angle 0.
            if (deltaXCP == 0)
            {
                deltaYCP = layerThickness * -1;
            }
            else if (deltaXCP != 0 && deltaXCP < ttt)
            {
                deltaYCP = Math.Sqrt(ttt * ttt - deltaXCP * deltaXCP) * -1;
            }
            else
            {
                // Any deltaXCP not below ttt ends here, and the exception propagates out of
                // Calculate.
                throw new Exception("Fehler bei der Kreuzpunktberechnung. Endpunkt liegt vor dem Anfangspunkt!!");
            }
            // Only the horizontal offset is stretched, after the vertical drop has been derived
            // from the unstretched value.
            deltaXCP *= stretchFactor;
        }
        //Calculate the point between the extended layer line an the profile line with additional kink
        private bool CalculateWithKink(PavementProfilePoint previousProfilePoint, double layerThickness, ProfileOptions options, double sideSlope)
        {
            //Needed for first bottom layer.
            if (options.gapTyp == GapTypeModes.onlyVertical) 
            {
                // A straight-down unit direction, used only to define the profile line for the
                // intersection below.
                deltaXCP = 0;
                deltaYCP = -1;
            }
            else
            {
                CalculateBySideSlope(layerThickness, options.pavementSlopeRAD, sideSlope, options.stretchFactor);
            }

            ;
            GeoPoint tb = new GeoPoint();
            GeoPoint meetp = new GeoPoint();
            GeoPoint containPoint = new GeoPoint(previousProfilePoint.AbsolutXCP, previousProfilePoint.AbsolutZCP);
            // Two points on the profile line: the previous absolute point, and that point moved by
            // the offsets just computed.
            GeoPoint containPoint2 = new GeoPoint(previousProfilePoint.AbsolutXCP + deltaXCP, previousProfilePoint.AbsolutZCP + deltaYCP);

            //Get the inclination of the plan layer
            double planumslope = GetSlopeAsRAD(options.planumSlopePercent);


            // Start of the planum line, at minus kinkDist and minus kinkLokalZ;
            // CalculatePointVector then runs it kinkDist along the planum slope angle to tb.
            GeoPoint sptanb2 = new GeoPoint(options.kinkDist * -1, options.kinkLokalZ * -1);

            //calculate the endpoint of the right construction layer
            GeoTool.Get().CalculatePointVector(sptanb2, options.kinkDist, planumslope, ref tb);

            //Calculate the kink by a green triangle between profile line and layer line
            GeoTool.MeetPointDef kink = GeoTool.Get().GetMeetPoint(sptanb2, tb, containPoint, containPoint2, ref meetp);
            
            // The intersection's coordinates are stored directly as the offsets, and Calculate
            // adds them to the previous absolute point afterwards.
            deltaXCP = meetp.X;
            deltaYCP = meetp.Y;

            GeoPoint rotatedPoint = new GeoPoint();
            // Placed from options.originalVertex, not from the previous vertex, in the
            // floorAngleRAD direction in plan, with Z lowered by deltaYCP.
            GeoTool.Get().CalculatePointVector(options.originalVertex, deltaXCP, options.floorAngleRAD, ref rotatedPoint);

            triangulationPoint = new constrainedTriangulationVertex(rotatedPoint.X, rotatedPoint.Y, options.originalVertex.Z + deltaYCP);

            double garvotorDelta = (sptanb2.X - deltaXCP) / (deltaYCP + sptanb2.Y);
            return true;
        }

        private bool CalculateSlopeThickness(TriangulationPoint previousPoint, double layerThickness, ProfileOptions options, double sideSlope)
        {
            //Calculate the point between the extended layer line an the profile line with no kink (straight)
            CalculateBySideSlope(layerThickness, options.pavementSlopeRAD, sideSlope, options.stretchFactor);
            
            GeoPoint rotatedPoint = new GeoPoint();
            // Moves deltaXCP from the previous vertex in plan along floorAngleRAD and lowers Z by
            // deltaYCP.
            GeoTool.Get().CalculatePointVector(previousPoint, deltaXCP, options.floorAngleRAD, ref rotatedPoint);
            triangulationPoint = new constrainedTriangulationVertex(rotatedPoint.X, rotatedPoint.Y, previousPoint.Z + deltaYCP);
            // IsVertical is set to true only here, for sideSlope 0, and in CalculatePerpendicular;
            // nothing in this class sets it back to false.
            if (sideSlope == 0)
            {
                IsVertical = true;
            }
            return true;
            
        }

        private bool CalculateWidening(TriangulationPoint previousPoint, ref ProfileOptions options)
        {
            // An offset of length overhangValue along the pavement slope angle: 0.5 at angle 0
            // gives 0.5 across and 0 down.
            deltaYCP = options.overhangValue * Math.Sin(options.pavementSlopeRAD);
            deltaXCP = options.overhangValue * Math.Cos(options.pavementSlopeRAD);

            GeoPoint rotatedPoint = new GeoPoint();
            bool a = GeoTool.Get().CalculatePointVector(previousPoint, deltaXCP, options.floorAngleRAD, ref rotatedPoint);
            triangulationPoint = new constrainedTriangulationVertex(rotatedPoint.X, rotatedPoint.Y, previousPoint.Z + deltaYCP);

            return true;
        }

        private bool CalculatePerpendicular(TriangulationPoint previousPoint,double layerThickness, double pavementSlopeRAD)
        {
            // The drop is thickness times the cosine of the pavement angle, 0.3 for a 0.3 layer at
            // angle 0. X and Y are copied from the previous vertex, and deltaXCP is not assigned
            // here.
            deltaYCP = layerThickness * Math.Cos(pavementSlopeRAD) * -1;
            triangulationPoint = new constrainedTriangulationVertex(previousPoint.X, previousPoint.Y, previousPoint.Z + deltaYCP);
            IsVertical = true;
            
            return true;
        }
    }
}
