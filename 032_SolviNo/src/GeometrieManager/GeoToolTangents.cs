using System;
using solsaBex;

namespace GeometrieManager
{

    public static class GeoToolTangents
    {
        public static bool GetTangentOftwoArcs(GeoArc arc1, GeoArc arc2, out GeoLine gLine, out string mssg)
        {
            mssg="";
            gLine = new GeoLine();
            GeoLine gLine2 = new GeoLine();
            // Of the two inner tangents, the one nearer the end point of arc1 is kept; the result
            // is false when none is found.
            bool found = GetInnerTangentsTwoCircles(arc1.CP, arc2.CP, arc1.RADIUS,arc2.RADIUS, out gLine, out gLine2,out mssg);
            if (found)
            {
                double d=0.0;
                GeoPoint gp = new GeoPoint();
                gLine.GetNearestPoint(arc1.EP, ref gp,out d);
                double d2 = 0.0;
                gLine2.GetNearestPoint(arc1.EP, ref gp, out d2);
                if ( d2 < d)
                {
                    gLine = gLine2.CreateCopy();
                }

            }
            return found;
        }
        /// <summary>
        /// Calculate the inner tangents of the circles of two arcs.
        /// </summary>
        public static bool GetInnerTangentsTwoCircles(GeoArc arc1, ref GeoArc arc2, out  GeoLine gL1, out GeoLine gL2, out string mssg)
        {
            return GetInnerTangentsTwoCircles(arc1.CP, arc2.CP, arc1.RADIUS, arc2.RADIUS, out gL1, out gL2, out mssg);
        }
        public static bool GetInnerTangentsTwoCircles(GeoPoint O1, GeoPoint O2, double radius1, double radius2, out GeoLine gL1, out GeoLine gL2,out string mssg)
        {
            // Overlap sets the message; false is returned below when no tangent exists.
            if (GeoTool.Get().PointDistance(O1, O2) <= radius1 + radius2)
            {
                mssg = " Circle-points overlap";
            }
            else
            {
                mssg = "";
            }
			// Radii are made positive only after the overlap test, so that test uses the signed
			// values.
			radius1 = Math.Abs(radius1);
			radius2 = Math.Abs(radius2);

            double O1O2 = GeoTool.Get().PointDistance(O1, O2);
            // Squared centre distance minus squared radius sum; NaN or zero when the circles
            // overlap or touch, which returns false.
            double PP1 = Math.Sqrt(O1O2 * O1O2 - (radius1 + radius2) * (radius1 + radius2));
            if (!(PP1 > 0.0))
            {
                gL1 = new GeoLine();
                gL2 = new GeoLine();
                return false;
            }
            // Angle is turned into gon (400 per full turn) by 200/PI, matching the direction
            // angles of GeodeticTools, e.g. PI/2 rad gives 100 gon.
            double alpha = Math.Acos(PP1 / O1O2) * 200.0 / Math.PI;
            double MAD1 = GeodeticTools.GetDirectionAngle(O2, O1);
            double MAD2 = GeodeticTools.AddToDirectionAngle(MAD1, alpha);
            GeoPoint PP = GeodeticTools.GetNewPointByDirectionAndAngle(O2, PP1, MAD2);
            double MAD3 = GeodeticTools.GetDirectionAngle(PP, O1);
            
            // Moving radius2 from PP towards O1 gives one end; the same move from O2 gives the
            // parallel end, so the line runs between the two offset points.
            GeoPoint TP1 = GeodeticTools.GetNewPointByDirectionAndAngle(PP, radius2 , MAD3);
            GeoPoint TP2 = GeodeticTools.GetNewPointByDirectionAndAngle(O2, radius2 , MAD3);
            gL1 = new GeoLine(TP1, TP2);

            // Mirror of the first tangent: the same angle subtracted gives the second inner
            // tangent.
            double MAD4 = GeodeticTools.AddToDirectionAngle(MAD1, -1.0 * alpha);
            GeoPoint PM = GeodeticTools.GetNewPointByDirectionAndAngle(O2, PP1, MAD4);
            double MAD5 = GeodeticTools.GetDirectionAngle(PM, O1);
            GeoPoint TM1 = GeodeticTools.GetNewPointByDirectionAndAngle(PM, radius2 , MAD5);
            GeoPoint TM2 = GeodeticTools.GetNewPointByDirectionAndAngle(O2, radius2 , MAD5);
            gL2 = new GeoLine(TM1, TM2);

            return true;
        }
    }
}
