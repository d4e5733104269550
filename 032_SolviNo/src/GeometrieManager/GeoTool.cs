using valtenia;
using valtenia.VectorGeometry;
using System;
using System.Collections;
using System.Collections.Generic;
using valtenia.ComputationalGeometry;
using System.Linq;
using System.Runtime.CompilerServices;
using solsaBex;

namespace GeometrieManager
{
    /// <summary>
    /// Summary description for GeoTools.
    /// </summary>
    public class GeoTool
    {
        /// <summary>
        /// Kind of intersection between two geometric objects
        /// </summary>
        public enum MeetPointDef
        {
            MeetUndefined = 0,
            /// <summary>
            /// MeetAbsolute; The cutpoint exist in the real existence of the objekts
            /// </summary>
            MeetAbsolute = 1,
            /// <summary>
            /// MeetRelative; The Cutpoint os relative but not in real existence of the objekts
            /// </summary>
            MeetRelative = 2,
            MeetNot = 3,
        }
        public enum SideDef
        {
            SideUndefined = 0,
            SideLeft = 1,
            SideRight = 2,
            SideMiddle = 3,
        }

        public GeoTool()
        {
        }



        /// <summary>
        /// Konstanten
        /// </summary>
        public static double M_E = 2.718281828459045;
        public static double M_LOG2E = 1.4426950408889634;
        public static double M_LOG10E = 0.4342944819032518;
        public static double M_LN2 = 0.6931471805599453;
        public static double M_LN10 = 2.302585092994046;
        /// <summary>
        /// One micro-degree in radians (pi/180 * 1e-4); used as the angle tolerance and, divided by
        /// 10, as the parallel/vertical threshold.
        /// </summary>
        public static double M_PI_OFFSET = .000001745329252;
        public static double M_PI_4 = 0.7853981633974483;
        public static double M_PI_2 = 1.5707963267948966;
        public static double M_PI = 3.141592653589793;
        /// <summary>
        /// 3pi/2, despite the name.
        /// </summary>
        public static double M_1_PI_2 = 4.71238898038469;
        public static double M_2_PI = 6.283185307179586;
        public static double M_1_SQRTPI = 0.5641895835477563;
        public static double M_2_SQRTPI = 1.1283791670955126;
        public static double M_SQRT2 = 1.4142135623730951;
        public static double M_SQRT_2 = 0.7071067811865476;

        public static double MAX_VALUE = 100000000;
        public static double MIN_VALUE = -100000000;
        /// <summary>
        /// Smallest distance (1 mm) at which two points count as different; named by 027.
        /// </summary>
        public static double minimalDifference = 0.001;

        /// <summary>
        /// A single shared instance serves all static helpers via Get(). The class has no state, so
        /// separate instances such as the one in CalculateCavityPoints behave the same.
        /// </summary>
        private static GeoTool MyGeoTools = new GeoTool();

        public static GeoTool Get()
        {
            return MyGeoTools;
        }

        #region constantsMethods
        public bool CheckDoubleEqual(double val1, double val2, double tol)
        {
            bool ret = false;

            // The comparison is strict, so a difference exactly equal to tol counts as not equal.
            if (Math.Abs(val1 - val2) < tol)
            {
                ret = true;
            }

            return ret;
        }
        #endregion
        #region pointMethodes 
        /// <summary>
        /// Construct a Polyline From the Given UnorderedSegments
        /// </summary>
        /// <param name="unorderedEdges">unordered polyline geometry</param>
        /// <param name="tolerance"></param>
        /// <param name="mssg"></param>
        /// <returns></returns>
        public static valtenia.ComputationalGeometry.simplePolyline ConstructPLFromUnorderedSegments(List<valtenia.VectorGeometry.Edge> unorderedEdges, double tolerance, out string mssg)
        {
            // The library may return several disjoint chains; the first becomes the seed that the
            // others are attached to.
            List< valtenia.ComputationalGeometry.Polyline> constructedPolylines = valtenia.ComputationalGeometry.Polyline.ConstructFromUnorderedSegments(unorderedEdges);
            mssg = "";
            if (constructedPolylines == null || constructedPolylines.Count == 0)
            {
                return null;

            }
            valtenia.ComputationalGeometry.simplePolyline poly = new valtenia.ComputationalGeometry.simplePolyline(constructedPolylines[0]);

            if (constructedPolylines.Count == 1)
            {
                return poly;
            }

            simplePolyline polltwo = null;
            List<valtenia.ComputationalGeometry.simplePolyline> unorderedPolys = new List<simplePolyline>();
            simplePolyline bufferPoly = null;
            for (int i = 1; i < constructedPolylines.Count; i++)
            {
                bufferPoly = new valtenia.ComputationalGeometry.simplePolyline(constructedPolylines[i]);
                unorderedPolys.Add(bufferPoly);
            }

            Point spMain = poly.GetStartpoint();
            Point epMain = poly.GetEndpoint();
            int actIndex = -1;
            int count = unorderedPolys.Count;
            int safeWhile = 0;
            simplePolyline actPoly = null;
            // Each pass attaches at most one chain, either to the seed's end (kept in order) or in
            // front of its start (the chain becomes the new head). A chain is reversed when its
            // matching end faces the wrong way.
            while (unorderedPolys.Count > 0)
            {
                actIndex = -1;
                for (int i = 0; i < unorderedPolys.Count; i++)
                {
                    actPoly = unorderedPolys[i];

                    // The end of the current polyline is tried before its start. With more than
                    // one match, the first chain in list order wins.
                    if (Get().PointDistance(epMain, actPoly.GetStartpoint()) < tolerance)
                    {
                        actIndex = i;
                        appendActPoly(ref poly, actPoly);
                        break;
                    }
                    else if (Get().PointDistance(epMain, actPoly.GetEndpoint()) < tolerance)
                    {
                        actIndex = i;
                        actPoly.PointList.Reverse();
                        appendActPoly(ref poly, actPoly);
                        break;
                    }
                    else if (Get().PointDistance(spMain, actPoly.GetStartpoint()) < tolerance)
                    {
                        actIndex = i;
                        actPoly.PointList.Reverse();
                        appendMainPoly(ref poly, actPoly, polltwo);
                        break;
                    }
                    else if (Get().PointDistance(spMain, actPoly.GetEndpoint()) < tolerance)
                    {

                        actIndex = i;
                        appendMainPoly(ref poly, actPoly, polltwo);
                        break;

                    }

                }

                if (actIndex > -1)
                {
                    unorderedPolys.RemoveAt(actIndex);
                    spMain = poly.GetStartpoint();
                    epMain = poly.GetEndpoint();
                }
                safeWhile++;
                // Bounds the passes to the number of leftover chains. Chains that never touch the
                // growing polyline within tolerance are dropped, and their count is reported in
                // mssg.
                if (safeWhile > count)
                {
                    mssg = unorderedPolys.Count.ToString() + " Element skipped - NOT Coincidecnt";
                    break;
                }
            }
            return poly;
        }

        private static void appendActPoly(ref simplePolyline retPoly, simplePolyline actPolyline)
        {
            // Drops the shared joint point so it is not duplicated. This mutates the caller's
            // chain object.
            actPolyline.PointList.RemoveAt(0);
            retPoly.PointList.AddRange(actPolyline.PointList);
        }

        private static void appendMainPoly(ref simplePolyline retPoly, simplePolyline actPolyline, simplePolyline bufferPoly)
        {
            // The old polyline is copied, and its first point (the joint) is dropped before
            // appending, so the prepended chain's last point serves as the joint. The bufferPoly
            // parameter is overwritten, so the caller's polltwo stays null.
            bufferPoly = retPoly.createCopyWithSamePoints();
            // retPoly is rebound to the attached chain, so the returned polyline object changes
            // identity.
            retPoly = actPolyline;
            bufferPoly.PointList.RemoveAt(0);
            retPoly.PointList.AddRange(bufferPoly.PointList);
        }

        /// <summary>
        /// Prüft ob ein Punkt "sidePoint" innerhalb der Toleranz auf der Gerade liegt, definiert durch zwei Punkte "Anfangs - Endpunkt"
        /// </summary>
        /// <param name="p1">Anfangspunkt</param>
        /// <param name="p2">Endpunkt</param>
        /// <param name="sidePoint"></param>
        /// <param name="tolerance"></param>
        /// <returns></returns>
        public static bool isPointOnLine3D(InterfacePointBase p1, InterfacePointBase p2, InterfacePointBase sidePoint, double tolerance)
        {
            // The distance is 0 for collinear points and positive otherwise, so a tolerance of 0
            // accepts only exactly collinear points.
            if (GetSideDistance(p1, p2, sidePoint) <= tolerance)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Abstand einens Punktes "Checkpunkt" zu einer Gerade, definiert durch zwei Punkte "Anfangs - Endpunkt"
        /// </summary>
        /// <param name="p1">Anfangspunkt</param>
        /// <param name="p2">Endpunkt</param>
        /// <param name="sidePoint"></param>
        /// <returns></returns>
        public static double GetSideDistance(InterfacePointBase p1, InterfacePointBase p2, InterfacePointBase sidePoint)
        {

            double dist = 0;
            valtenia.VectorGeometry.Point linePoint1 = new Point(p1);
            valtenia.VectorGeometry.Point linePoint2 = new Point(p2);
            valtenia.VectorGeometry.Point checkpt = new Point(sidePoint);
            valtenia.VectorGeometry.Vector3d linevec = new valtenia.VectorGeometry.Vector3d(linePoint2 - linePoint1);
            // Both vectors start at p1; parallel here means the checkpoint lies on the infinite
            // line.
            valtenia.VectorGeometry.Vector3d sideVec = new valtenia.VectorGeometry.Vector3d(checkpt - linePoint1);
            // A checkpoint collinear with the line skips the transform and returns 0. The plane
            // built from three collinear points would be undefined.
            if (!linevec.IsParallelTo(sideVec))
            {
                //Coordinatensystem in den die beiden Punkte und der Checkpunkt liegt erzeugen
                galnono.PlaneDefinition plDef = new galnono.PlaneDefinition();
                plDef.Define3D(p1, p2, sidePoint);
                galnono.CoordinateSystemTool.CoordinateSystem3D cs = new galnono.CoordinateSystemTool.CoordinateSystem3D();
                cs.Define3D(plDef);
                // Punkte in das neue Koordinatensystem transformieren
                cs.TransformIn(linePoint1);
                cs.TransformIn(linePoint2);
                cs.TransformIn(checkpt);
                //Calculating Distance
                double angle1 = Get().PointDirection(linePoint1, linePoint2);
                double angle2 = Get().PointDirection(linePoint1, checkpt);

                // Side distance = |p1-check| * sin(angle between the two directions), taken in the
                // plane's 2D coordinates, so this is a true 3D perpendicular distance. The result
                // is never negative because the inner angle lies in [0, pi].
                dist = Get().PointDistance(linePoint1, checkpt) * Math.Sin(Get().CalculateInnerAngle(angle2, angle1));
            }
            return dist;
        }

        /// <summary>
        /// Methode zur Spiegelung von Punkten "originList" über eine Gerade, die durch zwei Punkte
        /// "Anfangs - Endpunkt" definiert wird, berechnet daraus die gespiegelten Punkte
        /// </summary>
        /// <param name="startpoint">Anfangspunkt der Geraden </param>
        /// <param name="endpoint">Endpunkt der Geraden</param>
        /// <param name="originList">Punkte die gespiegelt werden müssen</param>
        /// <returns>Gespiegelte Punkte</returns>
        public List<GeoPoint3D> MirrorPoints(InterfacePointBase startpoint, InterfacePointBase endpoint, List<InterfacePointBase> originList)
        {
            List<GeoPoint3D> retPoints = new List<GeoPoint3D>();
            // cp is shared and overwritten on every iteration. Each mirrored point is a new
            // GeoPoint3D, so the results do not alias.
            GeoPoint cp = new GeoPoint();
            GeoPoint3D mirrorp = null;

            double secDist;
            double direction = 0;

            foreach (InterfacePointBase originp in originList)
            {
                mirrorp = new GeoPoint3D();

                // secDist is the perpendicular distance from the point to the line. Stepping it
                // from the foot, in the direction from original to foot, lands on the mirror
                // image. The height is kept from the foot point cp, since CalculatePointVector
                // copies Z from its start point.
                CheckPointOnLineDistance(startpoint, endpoint, originp, ref cp, out secDist);
                direction = PointDirection(originp, cp);
                CalculatePointVector(cp, secDist, direction, ref mirrorp);

                retPoints.Add(mirrorp);
            }

            return retPoints;


        }

        /// <summary>
        /// Point direction from 2d point pa to point pe
        /// </summary>
        /// <param name="pa"></param>
        /// <param name="pe"></param>
        /// <returns></returns>
        public double PointDirection(InterfacePointBase pa, InterfacePointBase pe)
        {
            return this.CoordDirection(pa.X, pa.Y, pe.X, pe.Y);
        }

        /// <summary>
        /// Punktrichtung von Punkt 1 zu Punkt 2
        /// </summary>
        /// <param name="xa"></param>
        /// <param name="ya"></param>
        /// <param name="xe"></param>
        /// <param name="ye"></param>
        /// <returns></returns>
        public double CoordDirection(double xa, double ya, double xe, double ye)
        {
            double ret = 0;
            double dx = 0;
            double dy = 0;

            // Points closer than 0.0001 in plan have no direction and return 0, which callers
            // cannot tell apart from due east.
            if (this.CoordDistance2D(xa, ya, xe, ye) > 0.0001)
            {
                dx = xe - xa;
                dy = ye - ya;
                if (!(dx == 0) || !(dy == 0))
                {
                    ret = Math.Atan2(dy, dx);
                }
                else
                {
                    ret = 0;
                }
                // Atan2 gives (-pi, pi]; trimming maps this to [0, 2pi], e.g. -pi/2 becomes 3pi/2.
                ret = TrimAngle(ret);
            }

            return ret;
        }

        /// <summary>
        /// Are in 2D points in tolerance equal or not;
        /// </summary>
        /// <param name="pa"></param>
        /// <param name="pe"></param>
        /// <param name="tolerance"></param>
        /// <returns></returns>
        public static bool AreInTolerance2DEqual(InterfacePointBase pa, InterfacePointBase pe, double tolerance)
        {
            // Cheap per-axis rejects before the square root. The final test is inclusive of the
            // tolerance.
            if (Math.Abs(pa.X - pe.X) > tolerance)
                return false;
            if (Math.Abs(pa.Y - pe.Y) > tolerance)
                return false;
            return (GeoTool.Get().PointDistance(pa, pe) <= tolerance);

        }


        /// <summary>
        /// Rerurniert die Entfernung zwischen zwei Punkten 2D
        /// </summary>
        /// <param name="pa"></param>
        /// <param name="pe"></param>
        /// <returns></returns>
        public double PointDistance(InterfacePointBase pa, InterfacePointBase pe)
        {
            return this.CoordDistance2D(pa.X, pa.Y, pe.X, pe.Y);
        }
        /// <summary>
        /// berechnet die Entfernung zwischen zwei Punkten 3D
        /// </summary>
        /// <param name="pa"></param>
        /// <param name="pe"></param>
        /// <returns></returns>
        public double PointDistance3D(InterfacePointBase pa, InterfacePointBase pe)
        {
            return this.CoordDistance3D(pa.X, pa.Y, pa.Z, pe.X, pe.Y, pe.Z);
        }
        /// <summary>
        /// 2D Distanz zwischen zwei Koordinaten
        /// </summary>
        /// <param name="xa"></param>
        /// <param name="ya"></param>
        /// <param name="xe"></param>
        /// <param name="ye"></param>
        /// <returns></returns>
        public double CoordDistance2D(double xa, double ya, double xe, double ye)
        {
            double ret = 0;
            double dx = 0;
            double dy = 0;

            dx = xe - xa;
            dy = ye - ya;
            ret = Math.Sqrt(dx * dx + dy * dy);

            return ret;
        }

        /// <summary>
        /// 3D Distanz zwischen zwei Kooordinaten
        /// </summary>
        /// <param name="xa"></param>
        /// <param name="ya"></param>
        /// <param name="za"></param>
        /// <param name="xe"></param>
        /// <param name="ye"></param>
        /// <param name="ze"></param>
        /// <returns></returns>
        public double CoordDistance3D(double xa, double ya, double za, double xe, double ye, double ze)
        {
            double ret = 0;
            double dz = 0;
            double dx = 0;
            double dy = 0;

            dx = xe - xa;
            dy = ye - ya;
            dz = ze - za;
            ret = Math.Sqrt(dx * dx + dy * dy + dz * dz);

            return ret;
        }
        /// <summary>
        /// trim angle to positiv (and work with Tolerance
        /// </summary>
        /// <param name="winkel">single angle (rad)</param>
        /// <returns></returns>
        public double TrimAngleWithTolerance(double winkel)
        {
            double retAngle = winkel;
            // The 1.745e-6 rad offset makes values just below a full turn wrap to a tiny negative
            // value, which the second loop then lifts again. Values within the offset below 0
            // likewise stay as they are.
            while ((retAngle + M_PI_OFFSET) > M_2_PI)
            {
                retAngle -= M_2_PI;
            }

            while ((retAngle + M_PI_OFFSET) < 0)
            {
                retAngle += M_2_PI;
            }

            return retAngle;
        }

        public static double TrimAngleRad(double angle)
        {
            return Get().TrimAngle(angle);
        }

        /// <summary>
        /// trim angle to positiv
        /// </summary>
        /// <param name="winkel">single angle (rad)</param>
        /// <returns></returns>
        public double TrimAngle(double winkel)
        {
            double retAngle = winkel;
            double trimVal = Math.PI * 2;

            // Loops subtract whole turns, so a huge input costs many iterations. Exactly 2pi is
            // kept, not wrapped to 0.
            while (retAngle > trimVal)
            {
                retAngle -= trimVal;
            }

            while (retAngle < 0)
            {
                retAngle += trimVal;
            }

            return retAngle;

        }

        /// <summary>
        /// trim angle to positiv
        /// </summary>
        /// <param name="winkel">single angle (degree)</param>
        /// <returns></returns>
        public double TrimAngleGON(double winkel)
        {
            double retAngle = winkel;

            while (retAngle > 360)
            {
                retAngle -= 360;
            }

            while (retAngle < 0)
            {
                retAngle += 360;
            }

            return retAngle;

        }

        /// <summary>
        /// trim angle to positiv
        /// </summary>
        /// <param name="winkel">single angle (gon)</param>
        /// <returns></returns>
        public double TrimAngleNGON(double winkel)
        {
            double retAngle = winkel;

            // Unlike the radian and degree variants, 400 itself wraps to 0, so the range is [0,
            // 400).
            while (retAngle >= 400)
            {
                retAngle -= 400;
            }

            while (retAngle < 0)
            {
                retAngle += 400;
            }

            return retAngle;
        }

        /// <summary>
        /// convert gon to ngon identitiy
        /// </summary>
        /// <param name="gon"></param>
        /// <returns></returns>
        public double ConvertToNGON(double gon)
        {
            gon = TrimAngleGON(gon);
            // Degrees measured counterclockwise from east become gon measured clockwise from
            // north: gon = 100 - deg*200/180. Example: 90° gives 0, 0° gives 100, 180° gives 300.
            return Get().TrimAngleNGON((((gon / 180 * 200) - 100) * -1));
        }

        /// <summary>
        /// MetricIdentita
        /// </summary>
        /// <param name="ngon"></param>
        /// <returns></returns>
        public double ConvertFromNGON(double ngon)
        {
            ngon = TrimAngleNGON(ngon);
            // Inverse of ConvertToNGON: deg = 450 - ngon*0.9, then trimmed. Example: 0 gon gives
            // 90°, 100 gon gives 0° after trimming 360.
            return Get().TrimAngleGON((((ngon / 200 * 180) - 270) * -1) + 180);
        }

        /// <summary>
        /// Normieren des Winkels auf einen Bereich von 0 bis 180°
        /// </summary>
        /// <param name="winkel"></param>
        /// <returns></returns>
        public double TrimAngleQuadrant12WithTolerance(double winkel)
        {
            double retAngle = TrimAngle(winkel);
            while ((retAngle + M_PI_OFFSET) > M_PI)
            {
                retAngle -= M_PI;
            }

            return retAngle;
        }


        /// <summary>
        /// Normieren des Winkels auf einen Bereich von 0 bis 180°
        /// </summary>
        /// <param name="winkel"></param>
        /// <returns></returns>
        public double TrimAngleQuadrant12(double winkel)
        {
            double retAngle = TrimAngle(winkel);
            while (retAngle > Math.PI)
            {
                retAngle -= Math.PI;
            }

            return retAngle;
        }
        /// <summary>
        /// Normieren des Winkels auf den 1. und 4. Quadranten
        /// </summary>
        /// <param name="winkel"></param>
        /// <returns></returns>
        public double TrimAngleQuadrant14WithTolerance(double winkel)
        {
            double retAngle = TrimAngle(winkel);
            // Angles in quadrants 2 and 3 are turned by pi into quadrants 1 or 4, so a line's
            // direction is independent of which end comes first. The offset keeps values near pi/2
            // from flipping.
            if (((retAngle - M_PI_OFFSET) > M_PI_2) & (retAngle < M_1_PI_2))
            {
                retAngle += M_PI;
            }

            if ((retAngle + M_PI_OFFSET) > M_2_PI)
            {
                retAngle -= M_2_PI;
            }

            return retAngle;
        }


        /// <summary>
        /// Normieren des Winkels auf den 1. und 4. Quadranten
        /// </summary>
        /// <param name="winkel"></param>
        /// <returns></returns>
        public double TrimAngleQuadrant14(double winkel)
        {
            double limA = Math.PI / 2;
            double limE = Math.PI * 1.5;
            double maxWinkel = Math.PI * 2;
            double retAngle = TrimAngle(winkel);

            // Example: 3pi/4 becomes 7pi/4, while 5pi/4 becomes 9pi/4 and is then wrapped to pi/4.
            if (retAngle > limA)
            {
                if (retAngle < limE)
                {
                    retAngle += Math.PI;
                }
            }

            if (retAngle > maxWinkel)
            {
                retAngle -= maxWinkel;
            }

            return retAngle;
        }


        /// <summary>
        /// Eine Parallele zu der Strecke oldpa - oldpe im Abstand offset wird kalkuliert. 
        /// Die berechneten punkte sind newpa und newpe
        /// </summary>
        /// <param name="oldpa"></param>
        /// <param name="oldpe"></param>
        /// <param name="newpa"></param>
        /// <param name="newpe"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public void CalculateParallelLine(InterfacePointBase oldpa, InterfacePointBase oldpe, GeoPoint newpa, GeoPoint newpe, double offset)
        {
            // The offset goes perpendicular to the left of the travel direction for a positive
            // offset and to the right for a negative one.
            double winkel = this.PointDirection(oldpa, oldpe) + Math.PI / 2;

            this.CalculatePointVector(oldpa, offset, winkel, ref newpa);
            bool ret2 = this.CalculatePointVector(oldpe, offset, winkel, ref newpe);
        }

        public GeoPoint GetRectanglePoint(InterfacePointBase startPoint, InterfacePointBase endPoint, double dist, SideDef sideBaseToTarget, bool getFirst)
        {
            double am_winkel = GeoTool.Get().PointDirection(startPoint, endPoint);
            double winkel = 0;
            switch (sideBaseToTarget)
            {
                case GeoTool.SideDef.SideLeft:
                    winkel = am_winkel + Math.PI / 2;
                    break;
                case GeoTool.SideDef.SideRight:
                    winkel = am_winkel - Math.PI / 2;
                    break;
                // SideUndefined and SideMiddle fall back to the right-hand side.
                default:
                    winkel = am_winkel - Math.PI / 2;
                    break;
            }

            GeoPoint retPoint = new GeoPoint();
            GeoPoint actPoint = new GeoPoint(startPoint);
            if (!getFirst)
            {
                actPoint.setCoord(endPoint.X, endPoint.Y);
            }

            bool ret2 = GeoTool.Get().CalculatePointVector(actPoint, dist, winkel, ref retPoint);
            return retPoint;
        }

        /// <summary>
        /// Berechnet den Punkt auf der Strecke startPoint - endPoint im Abstand newLength vom Startpunkt
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="newLength"></param>
        /// <returns></returns>
        public GeoPoint ChangePointVector2D(InterfacePointBase startPoint, InterfacePointBase endPoint, double newLength)
        {

            GeoPoint retPoint = new GeoPoint();
            double curLine = PointDistance(startPoint, endPoint);
            // A zero-length segment divides by zero and gives NaN or infinite coordinates.
            // newLength may exceed the segment or be negative, extending past either end.
            retPoint.X = startPoint.X + (endPoint.X - startPoint.X) / curLine * newLength;
            retPoint.Y = startPoint.Y + (endPoint.Y - startPoint.Y) / curLine * newLength;
            return retPoint;
        }


        /// <summary>
        /// Berechnung eines Punktes in einem von einem Punkt ausgehenden Versatz
        /// Der Versatz erfolgt in Richtung des Winkels
        /// </summary>
        /// <param name="point">Punkt von dem der versatz ausgeht</param>
        /// <param name="versatz">Versatzlänge</param>
        /// <param name="winkel">Richtungswinkel in rad</param>
        /// <param name="newpoint">errechneter Punkt</param>
        /// <returns></returns>
        public bool CalculatePointVector(InterfacePointBase point, double versatz, double winkel, ref GeoPoint newpoint)
        {
            double hx, hy;
            this.CalculatePointVectorCoord(point.X, point.Y, versatz, winkel, out hx, out hy);
            newpoint.setCoord(hx, hy);
            return true;

        }
        /// <summary>
        /// Berechnung eines Punktes in einem von einem Punkt ausgehenden Versatz
        /// Der Versatz erfolgt in Richtung des Winkels
        /// </summary>
        /// <param name="point">Punkt von dem der versatz ausgeht</param>
        /// <param name="versatz">Versatzlänge</param>
        /// <param name="winkel">Richtungswinkel in rad</param>
        /// <param name="newpoint">errechneter Punkt</param>
        /// <returns></returns>
        public bool CalculatePointVector(InterfacePointBase point, double versatz, double winkel, ref GeoPoint3D newpoint)
        {
            double hx, hy;
            bool ret = this.CalculatePointVectorCoord(point.X, point.Y, versatz, winkel, out hx, out hy);

            newpoint.setCoord(hx, hy, point.Z);
            return true;
        }

        /// <summary>
        /// Berechnung des Mittelpunktes einer Gerade
        /// </summary>
        /// <param name="point1">Anfangspunkt der Geraden</param>
        /// <param name="point2">Endpunkt der Geraden</param>
        /// <param name="midpoint">errechneter Mittelpunkt der Strecke</param>
        /// <returns></returns>
        public bool CalculateMidPoint(InterfacePointBase point1, InterfacePointBase point2, ref GeoPoint midpoint)
        {
            GeoPoint newp1 = new GeoPoint(point1);
            GeoPoint newp2 = new GeoPoint(point2);

            // A negative extension of half the length at both ends shortens the line from each
            // side. newp1 then sits on the midpoint, with newp2 moved onto the same point.
            double laenge = this.CoordDistance2D(newp1.X, newp1.Y, newp2.X, newp2.Y) / 2 * -1;

            bool ret = this.LineChangeLength(ref newp1, ref newp2, laenge, laenge);
            midpoint.set(newp1);
            return true;
        }
        /// <summary>
        /// Berechnung des Mittelpunktes einer Gerade
        /// </summary>
        /// <param name="point1">Anfangspunkt der Geraden</param>
        /// <param name="point2">Endpunkt der Geraden</param>
        /// <param name="midpoint">errechneter Mittelpunkt der Strecke</param>
        /// <returns></returns>
        public bool CalculateMidPoint(InterfacePointBase point1, InterfacePointBase point2, ref GeoPoint3D midpoint)
        {
            GeoPoint3D newp1 = new GeoPoint3D(point1);
            GeoPoint3D newp2 = new GeoPoint3D(point2);

            // The 3D length is halved, but LineChangeLength3D also moves along z, so newp1 lands
            // on the true 3D midpoint. A zero-length segment leaves the points unchanged.
            double laenge = this.CoordDistance3D(newp1.X, newp1.Y, newp1.Z, newp2.X, newp2.Y, newp2.Z) / 2 * -1;

            bool ret = LineChangeLength3D(ref newp1, ref newp2, laenge, laenge);
            midpoint.set(newp1);
            return true;
        }

        /// <summary>
        /// Berechnung des Mittelpunktes einer Gerade
        /// </summary>
        /// <param name="point1">Anfangspunkt der Geraden</param>
        /// <param name="point2">Endpunkt der Geraden</param>
        /// <param name="midpoint">errechneter Mittelpunkt der Strecke</param>
        /// <returns></returns>
        public bool CalculateMidPoint(InterfacePointBase point1, InterfacePointBase point2, InterfacePointBase midpoint)
        {
            GeoPoint3D newp1 = new GeoPoint3D(point1);
            GeoPoint3D newp2 = new GeoPoint3D(point2);

            double laenge = this.CoordDistance3D(newp1.X, newp1.Y, newp1.Z, newp2.X, newp2.Y, newp2.Z) / 2 * -1;

            bool ret = LineChangeLength3D(ref newp1, ref newp2, laenge, laenge);
            midpoint.X = newp1.X;
            midpoint.Y = newp1.Y;
            midpoint.Z = newp1.Z;
            return true;
        }

        public bool CalculateMidPoint3D(InterfacePointBase pa, InterfacePointBase pe, ref GeoPoint3D midpoint)
        {
            bool ret = this.CalculateMidPoint(pa, pe, ref midpoint);
            // CalculateMidPoint already produced a 3D midpoint. Z is recomputed from the plan
            // distance to pa along the slope, which for a midpoint gives the same height.
            midpoint.Z = GeoTool.CalculateZCoord(pa, pe, midpoint);
            return true;
        }
        public bool CalculateMidPoint3D(InterfacePointBase pa, InterfacePointBase pe, InterfacePointBase midpoint)
        {

            // Min plus half the absolute difference equals the average, independent of point
            // order.
            midpoint.X = Math.Min(pa.X, pe.X) + Math.Abs((pe.X - pa.X) / 2);
            midpoint.Y = Math.Min(pa.Y, pe.Y) + Math.Abs((pe.Y - pa.Y) / 2);
            midpoint.Z = Math.Min(pa.Z, pe.Z) + Math.Abs((pe.Z - pa.Z) / 2);
            return true;
        }
        public System.Collections.ArrayList CalculateCavityPoints(InterfacePointBase point1, InterfacePointBase point2, InterfacePointBase point3, ref GeoPoint midCirclePoint, string sideName, int segmentCreateCount)
        {
            ArrayList retArray = new ArrayList();

            GeoPoint mp12 = new GeoPoint();
            GeoPoint mp23 = new GeoPoint();
            GeoPoint spb1 = new GeoPoint();
            GeoPoint spe1 = new GeoPoint();
            GeoPoint spb2 = new GeoPoint();
            GeoPoint spe2 = new GeoPoint();

            this.CalculateMidPoint(point1, point2, ref mp12);
            bool ret = this.CalculateMidPoint(point2, point3, ref mp23);


            double wi_y = this.CoordDirection(point1.X, point1.Y, point2.X, point2.Y);
            double wi_z = this.CoordDirection(point2.X, point2.Y, point3.X, point3.Y);

            // Perpendicular bisectors of the chords 1-2 and 2-3, 50 units each way. Their
            // intersection, classed by GetMeetPoint, is the circle centre through the three
            // points; collinear input gives parallel bisectors and leaves mp at its default.
            bool ret1 = this.CalculatePointVector(mp12, 50, wi_y + Math.PI / 2, ref spb1);
            bool ret2 = this.CalculatePointVector(mp12, -50, wi_y + Math.PI / 2, ref spe1);
            bool ret3 = this.CalculatePointVector(mp23, 50, wi_z + Math.PI / 2, ref spb2);
            bool ret4 = this.CalculatePointVector(mp23, -50, wi_z + Math.PI / 2, ref spe2);
            GeoTool geoTool = new GeoTool();
            GeoPoint mp = new GeoPoint();
            GeoTool.MeetPointDef meet = geoTool.GetMeetPoint(spb1, spe1, spb2, spe2, ref mp);

            double innerAngle1 = GeoTool.Get().CoordDirection(mp.X, mp.Y, point1.X, point1.Y);
            double innerAngle2 = GeoTool.Get().CoordDirection(mp.X, mp.Y, point3.X, point3.Y);

            double innerAngle = innerAngle1 - innerAngle2;

            // The radius is rounded to 3 decimals.
            double hR = Math.Round(this.PointDistance(mp, point1), 3);
            double step = 0;

            // When the start direction lies exactly on the 0 or pi axis, the sweep is the sum of
            // both directions rather than their difference. The side name must be exactly "left"
            // or "right" after trimming.
            if (sideName.Trim() == "left" && innerAngle1 == 0)
            {
                innerAngle = innerAngle1 + innerAngle2;
                step = innerAngle / segmentCreateCount;
            }
            else if (sideName.Trim() == "right" && innerAngle1 == Math.PI)
            {
                innerAngle = innerAngle1 + innerAngle2;
                step = -(innerAngle / segmentCreateCount);
            }
            else
            {
                step = innerAngle / segmentCreateCount;
            }

            // segmentCreateCount + 1 points are produced, from the start direction across the
            // whole sweep. A count of 0 divides by zero and step becomes infinite or NaN.
            for (int segCount = 0; segCount < segmentCreateCount + 1; segCount++)
            {

                GeoPoint newSPoint = new GeoPoint();

                bool ret5 = this.CalculatePointVector(mp, hR, innerAngle1, ref newSPoint);
                innerAngle1 = innerAngle1 - step;


                int index = retArray.Add(newSPoint);

            }



            return retArray;
        }
        /// <summary>
        /// Die aktuelle Geraden GeoLine um abstvorne nach vorne und absthinten nach hinten verlängert die GeoLine
        /// </summary>
        /// <param name="line"></param>
        /// <param name="abstvorne"></param>
        /// <param name="absthinten"></param>
        /// <returns></returns>
        public bool LineChangeLength(ref GeoLine line, double abstvorne, double absthinten)
        {
            // pa and pe are local references to line.SP and line.EP. The points are changed in
            // place only if those properties return the line's own point objects.
            GeoPoint pa = line.SP;
            GeoPoint pe = line.EP;
            return this.LineChangeLength(ref pa, ref pe, abstvorne, absthinten);
        }
        /// <summary>
        /// Algo gibt die Punkte anz um einen Abstand abstanfang und abstend verlängert zurück
        /// </summary>
        /// <param name="pa">1d Punkt 1</param>
        /// <param name="pe">1d Punkt 2</param>
        /// <param name="abstvorne"></param>
        /// <param name="absthinten"></param>
        /// <returns></returns>
        public bool LineChangeLength(ref GeoPoint pa, ref GeoPoint pe, double abstvorne, double absthinten)
        {
            double direction = this.PointDirection(pa, pe);

            GeoPoint na = new GeoPoint();
            GeoPoint ne = new GeoPoint();
            // The start moves opposite to the line direction, so positive values lengthen the line
            // at both ends and negative values shorten it.
            bool ret1 = this.CalculatePointVector(pa, abstvorne, direction + Math.PI, ref na);
            bool ret2 = this.CalculatePointVector(pe, absthinten, direction, ref ne);
            pa.X = na.X;
            pa.Y = na.Y;
            pe.X = ne.X;
            pe.Y = ne.Y;


            return true;
        }
        /// <summary>
        /// Algo gibt die Punkte anz um einen Abstand abstanfang und abstend verlängert zurück
        /// </summary>
        /// <param name="pa">1d Punkt 1</param>
        /// <param name="pe">1d Punkt 2</param>
        /// <param name="abstvorne"></param>
        /// <param name="absthinten"></param>
        /// <returns></returns>
        public bool LineChangeLength(InterfacePointBase pa, InterfacePointBase pe, double abstvorne, double absthinten)
        {
            double direction = this.PointDirection(pa, pe);

            GeoPoint na = new GeoPoint();
            GeoPoint ne = new GeoPoint();
            bool ret1 = this.CalculatePointVector(pa, abstvorne, direction + Math.PI, ref na);
            bool ret2 = this.CalculatePointVector(pe, absthinten, direction, ref ne);
            pa.X = na.X;
            pa.Y = na.Y;
            pe.X = ne.X;
            pe.Y = ne.Y;


            return true;
        }
        /// <summary>
        /// Returns a 3DPoint on given line after given station based on the 3D distance
        /// </summary>
        /// <param name="startP"></param>
        /// <param name="endP"></param>
        /// <param name="station"></param>
        /// <returns></returns>
        public GeoPoint3D interpolPoint3DInterface(InterfacePointBase startP, InterfacePointBase endP, double station)
        {
            GeoPoint3D sp = new GeoPoint3D(startP.X, startP.Y, startP.Z);
            GeoPoint3D ep = new GeoPoint3D(endP.X, endP.Y, endP.Z);
            // A negative front extension moves the start point toward the end, so sp becomes the
            // point "station" metres along the line in plan, with its height interpolated.
            LineChangeLengthAndInterpolateHeight(ref sp, ref ep, station * -1, 0);

            return sp;
        }


        /// <summary>
        /// Enterpolate half 3D distance on line
        /// </summary>
        /// <param name="startP"></param>
        /// <param name="endP"></param>
        /// <returns></returns>
        public GeoPoint3D InterpolMidPoint3D(GeoPoint3D startP, GeoPoint3D endP)
        {
            double dist = PointDistance(startP, endP) / 2;

            GeoPoint3D retp = startP.createCopy();
            // Moving the copy inward by half the plan length gives the midpoint, since
            // LineChangeLengthAndInterpolateHeight shifts in plan distance and interpolates the
            // height along the slope.
            bool ret = LineChangeLengthAndInterpolateHeight(ref retp, ref endP, dist * -1, 0);
            return retp;
        }

        /// <summary>
        /// Answer the interpolated station Point
        /// </summary>
        /// <param name="startP"></param>
        /// <param name="endP"></param>
        /// <param name="station"></param>
        /// <returns></returns>
        public GeoPoint3D InterpolPoint3D(GeoPoint3D startP, GeoPoint3D endP, double station)
        {

            GeoPoint3D retp = startP.createCopy();
            bool ret = LineChangeLengthAndInterpolateHeight(ref retp, ref endP, station * -1, 0);
            return retp;
        }

        /// <summary>
        /// 11.03.20 : Answers the dist Point of the line and is equal the interpol method if value is positive
        /// positive dist moves away from the P1 point
        /// negative dist moves towards the  point
        /// </summary>
        /// <param name="startP"></param>
        /// <param name="endP"></param>
        /// <param name="dist"></param>
        /// <returns></returns>
        public GeoPoint3D EnterpolPoint3D(GeoPoint3D startP, GeoPoint3D endP, double dist)
        {
            GeoPoint3D retp = endP.createCopy();
            // Only the end is moved. A positive dist extends beyond endP, a negative one pulls
            // back toward startP. startP is passed by ref, but with a zero front offset its
            // coordinates are recomputed to the same place.
            bool ret = LineChangeLengthAndInterpolateHeight(ref startP, ref retp, 0, dist);
            return retp;
        }
        /// <summary>
        /// Verlängert eine Strecke um abstvorne und absthinten
        /// </summary>
        /// <param name="pax">StartPunkt x</param>
        /// <param name="pay">StartPunkt y</param>
        /// <param name="pex">EndPunkt x</param>
        /// <param name="pey">EndPunkt y</param>
        /// <param name="abstvorne">Abstand vorne</param>
        /// <param name="absthinten">AbstandHinten</param>
        /// <returns></returns>
        public bool LineChangeLength(ref double pax, ref double pay, ref double pex, ref double pey, double abstvorne, double absthinten)
        {
            double direction = this.CoordDirection(pax, pay, pex, pey);
            // pax/pay are read before being overwritten through the out parameters, because the
            // arguments are evaluated first. The end point uses the direction computed beforehand,
            // so the order of the two calls does not matter.
            this.CalculatePointVectorCoord(pax, pay, abstvorne, direction + Math.PI, out pax, out pay);
            bool ret2 = this.CalculatePointVectorCoord(pex, pey, absthinten, direction, out pex, out pey);
            return true;

        }

        /// <summary>
        /// Verlängert eine Strecke um abstvorne und absthinten im 3Raum
        /// </summary>
        /// <param name="pa"></param>
        /// <param name="pe"></param>
        /// <param name="abstvorne"></param>
        /// <param name="absthinten"></param>
        /// <returns></returns>
        public bool LineChangeLength3D(InterfacePointBase pa, InterfacePointBase pe, double abstvorne, double absthinten)
        {
            bool ret = false;
            double ab;
            double px = pe.X - pa.X;
            double py = pe.Y - pa.Y;
            double pz = pe.Z - pa.Z;
            double abst = Math.Sqrt(px * px + py * py + pz * pz);
            if (abst > 0)
            {
                // Both offsets are scaled by the unit direction. A positive abstvorne moves pa
                // backwards away from pe, and a positive absthinten moves pe forwards. Coincident
                // points return false and stay unchanged.
                ab = abstvorne / abst;
                pa.X = pa.X - px * ab;
                pa.Y = pa.Y - py * ab;
                pa.Z = pa.Z - pz * ab;

                ab = absthinten / abst;
                pe.X = pe.X + px * ab;
                pe.Y = pe.Y + py * ab;
                pe.Z = pe.Z + pz * ab;

                ret = true;
            }

            return ret;

        }
        /// <summary>
        /// Verlängert eine Strecke um abstvorne und absthinten im 3Raum
        /// </summary>
        /// <param name="pa"></param>
        /// <param name="pe"></param>
        /// <param name="abstvorne"></param>
        /// <param name="absthinten"></param>
        /// <returns></returns>
        public bool LineChangeLength3D(ref GeoPoint3D pa, ref GeoPoint3D pe, double abstvorne, double absthinten)
        {
            bool ret = false;
            double ab;
            double px = pe.X - pa.X;
            double py = pe.Y - pa.Y;
            double pz = pe.Z - pa.Z;
            double abst = Math.Sqrt(px * px + py * py + pz * pz);
            if (abst > 0)
            {
                ab = abstvorne / abst;
                pa.X = pa.X - px * ab;
                pa.Y = pa.Y - py * ab;
                pa.Z = pa.Z - pz * ab;

                ab = absthinten / abst;
                pe.X = pe.X + px * ab;
                pe.Y = pe.Y + py * ab;
                pe.Z = pe.Z + pz * ab;

                ret = true;
            }

            return ret;

        }


        /// <summary>
        /// Algo gibt die Punkte anz um einen Abstand abstanfang und abstend verlängert zurück
        /// </summary>
        /// <param name="pax"></param>
        /// <param name="pay"></param>
        /// <param name="paz"></param>
        /// <param name="pex"></param>
        /// <param name="pey"></param>
        /// <param name="pez"></param>
        /// <param name="abstvorne"></param>
        /// <param name="absthinten"></param>
        /// <returns></returns>
        public bool LineChangeLengthAndInterpolateHeight(ref double pax, ref double pay, double paz, ref double pex, ref double pey, double pez, double abstvorne, double absthinten)
        {
            GeoPoint3D pa = new GeoPoint3D(pax, pay, paz);
            GeoPoint3D pe = new GeoPoint3D(pex, pey, pez);

            bool ret = LineChangeLengthAndInterpolateHeight(ref pa, ref pe, abstvorne, absthinten);
            pax = pa.X;
            pay = pa.Y;
            paz = pa.Z;
            pex = pe.X;
            pey = pe.Y;
            pez = pe.Z;

            return ret;
        }


        /// <summary>
        /// Algo gibt die Punkte anz um einen Abstand abstanfang und abstend verlängert zurück
        /// </summary>
        /// <param name="pa">1d Punkt 1</param>
        /// <param name="pe">1d Punkt 2</param>
        /// <param name="abstvorne"></param>
        /// <param name="absthinten"></param>
        /// <returns></returns>
        public bool LineChangeLengthAndInterpolateHeight(ref GeoPoint3D pa, ref GeoPoint3D pe, double abstvorne, double absthinten)
        {
            double direction = this.PointDirection(pa, pe);
            double lenge = this.PointDistance(pa, pe);
            double dz = pe.Z - pa.Z;
            // Horizontal length per unit of height. With dz = 0 this becomes infinity, and the
            // later division by it yields a z offset of 0, so both ends keep pa.Z. With both
            // points coincident in plan it is 0/0 = NaN.
            double neigungslenge = lenge / dz;
            GeoPoint na = new GeoPoint();
            GeoPoint ne = new GeoPoint();
            bool ret1 = this.CalculatePointVector(pa, abstvorne, direction + Math.PI, ref na);
            bool ret2 = this.CalculatePointVector(pe, absthinten, direction, ref ne);

            double az, ez;
            double tpa_na_dir = this.PointDirection(pa, na);
            double dist_pa_na = this.PointDistance(pa, na);

            // If moving pa by abstvorne landed along the line direction (a negative abstvorne,
            // pointing inward), the height rises along the slope; otherwise it falls. Both
            // directions are compared after rounding to 3 decimals.
            if (Math.Round(direction, 3) == Math.Round(tpa_na_dir, 3))
            {
                // The sign of abstvorne is carried in the direction of na, not in the distance, so
                // the slope is added or subtracted here.
                az = pa.Z + (dist_pa_na / neigungslenge);
            }
            else
            {
                az = pa.Z - (dist_pa_na / neigungslenge);
            }

            double dist_pa_ne = this.PointDistance(pa, ne);
            // The new end height is measured from the original pa, not pe, so it stays on one
            // constant slope. Example: pa z=0, pe z=10, plan length 100, extend the end by 10 →
            // distance 110 → ez = 11.
            ez = pa.Z + (dist_pa_ne / neigungslenge);

            pa.X = na.X;
            pa.Y = na.Y;
            pa.Z = az;
            pe.X = ne.X;
            pe.Y = ne.Y;
            pe.Z = ez;

            return true;

        }

        /// <summary>
        /// Vector Berechnung in Koordinaten
        /// </summary>
        /// <param name="xa"></param>
        /// <param name="ya"></param>
        /// <param name="versatz"></param>
        /// <param name="winkel"></param>
        /// <param name="xn"></param>
        /// <param name="yn"></param>
        /// <returns></returns>
        public bool CalculatePointVectorCoord(double xa, double ya, double versatz, double winkel, out double xn, out double yn)
        {
             xn = xa + versatz * Math.Cos(winkel);
             yn = ya + versatz * Math.Sin(winkel);
            return true;
        }
        /// <summary>
        /// Meanse Angle out of innerangle
        /// </summary>
        /// <param name="pa"></param>
        /// <param name="cp"></param>
        /// <param name="pe"></param>
        /// <returns></returns>
        public double calculateMidAngle(InterfacePointBase pa, InterfacePointBase cp, InterfacePointBase pe)
        {
            GeoPoint pa1 = new GeoPoint();
            GeoPoint pe1 = new GeoPoint();

            double dirOfCurPt = PointDirection(cp, pa);
            double dirOfEndPt = PointDirection(cp, pe);
            // Both rays are set to a common length of 10. The direction from one tip to the other
            // is then perpendicular to the bisector of the angle at cp.
            bool ret1 = Get().CalculatePointVector(cp, 10, dirOfCurPt, ref pa1);
            bool ret2 = Get().CalculatePointVector(cp, 10, dirOfEndPt, ref pe1);
            return Get().PointDirection(pa1, pe1);
        }


        /// <summary>
        /// Winkel in Radiant im Objekt "Arc" betrachtet, Scheitel im Mittelpunkt und den Endpunkte
        /// wird der eingeschlossenen Winkel Berechnet
        /// </summary>
        /// <param name="pa1"></param>
        /// <param name="cp"></param>
        /// <param name="pe2"></param>
        /// <returns></returns>
        public double CalculateInnerAngle(InterfacePointBase pa1, InterfacePointBase cp, InterfacePointBase pe2)
        {

            double a = GeoTool.Get().CoordDistance2D(cp.X, cp.Y, pa1.X, pa1.Y);
            double b = GeoTool.Get().CoordDistance2D(cp.X, cp.Y, pe2.X, pe2.Y);
            double c = GeoTool.Get().CoordDistance2D(pa1.X, pa1.Y, pe2.X, pe2.Y);


            // Law of cosines: angle at cp opposite side c. Rounding can push the cosine argument
            // just outside [-1, 1] and Acos then returns NaN; a zero length for a or b divides by
            // zero.
            double C = Math.Acos((c * c - a * a - b * b) / (-2 * a * b));
            if (double.IsNaN(C))
            {
                // Retry with every side scaled by one million so the cosine ratio is recomputed.
                // If it is still NaN the angle falls back to Acos(-1), i.e. pi, treating the
                // points as collinear on opposite sides.
                a = a * 1000000;
                b = b * 1000000;
                c = c * 1000000;
                C = Math.Acos((c * c - a * a - b * b) / (-2 * a * b));
                if (Double.IsNaN(C))
                {
                    C = Math.Acos(-1);
                }
            }
            return C;
        }

        /// <summary>
        /// Winkel in Radiant im Objekt "Arc" betrachtet, Scheitel im Mittelpunkt bzw einem Hilfspunkt 
        /// auf einer identischen Gerade zu einem Anfangs und Endpunkt 
        /// wird der eingeschlossenen Winkel Berechnet
        /// </summary>
        /// <param name="pa1"></param>
        /// <param name="pe1"></param>
        /// <param name="pa2"></param>
        /// <param name="pe2"></param>
        /// <returns></returns>
        public double CalculateInnerAngle(InterfacePointBase pa1, InterfacePointBase pe1, InterfacePointBase pa2, InterfacePointBase pe2)
        {
            double ret = 0;
            double a1 = this.PointDirection(pa1, pe1);
            double a2 = this.PointDirection(pa2, pe2);
            // Both directions are in [0, 2pi]. The larger one is subtracted so the difference is
            // non-negative; past pi the reflex angle is folded back: ret = 2pi - ret.
            if (a2 > a1)
            {
                double h = a1;
                a1 = a2;
                a2 = h;
            }

            ret = a1 - a2;
            if (ret > M_PI)
            {
                // Since ret > pi, pi - |pi - ret| equals 2pi - ret. Example: directions 350° and
                // 10° give 340° and then 20°.
                ret = M_PI - Math.Abs(M_PI - ret);
            }

            return ret;
        }

        /// <summary>
        /// Winkel in Radiant im Objekt "Arc" betrachtet, Scheitel im Mittelpunkt bzw einem Hilfspunkt 
        /// auf einer identischen Gerade zu einem Anfangs und Endpunkt 
        /// wird der eingeschlossenen Winkel Berechnet
        /// </summary>
        /// <param name="pa1x"></param>
        /// <param name="pa1y"></param>
        /// <param name="pe1x"></param>
        /// <param name="pe1y"></param>
        /// <param name="pa2x"></param>
        /// <param name="pa2y"></param>
        /// <param name="pe2x"></param>
        /// <param name="pe2y"></param>
        /// <returns></returns>
        public double CalculateInnerAngle(double pa1x, double pa1y, double pe1x, double pe1y, double pa2x, double pa2y, double pe2x, double pe2y)
        {
            double ret = 0;
            double a1 = this.CoordDirection(pa1x, pa1y, pe1x, pe1y);
            double a2 = this.CoordDirection(pa2x, pa2y, pe2x, pe2y);
            if (a2 > a1)
            {
                double h = a1;
                a1 = a2;
                a2 = h;
            }

            ret = a1 - a2;
            if (ret > M_PI)
            {
                ret = M_PI - Math.Abs(M_PI - ret);
            }

            return ret;
        }
        /// <summary>
        /// Eingeschlossener Winkel in Radiant zwischen zwei Richtungswinkeln
        /// </summary>
        /// <param name="winkel1"></param>
        /// <param name="winkel2"></param>
        /// <returns></returns>
        public double CalculateInnerAngle(double winkel1, double winkel2)
        {
            double ret = 0;
            if (winkel2 > winkel1)
            {
                double h = winkel1;
                winkel1 = winkel2;
                winkel2 = h;
            }

            ret = winkel1 - winkel2;
            if (ret > M_PI)
            {
                ret = M_PI - Math.Abs(M_PI - ret);
            }

            return ret;
        }

        public double CalculateCutAngle(double winkel1, double winkel2)
        {
            double ret = 0;
            double rest = 0.0000001;

            winkel1 = winkel1 * 180 / M_PI;
            winkel2 = winkel2 * 180 / M_PI;

            // Directions are converted to degrees in (-180, 180] before comparing. The 1e-7 snap
            // turns values that land just below 0 into exactly 0.
            if (winkel1 > 180)
            {
                winkel1 = winkel1 - 360;
                if (Math.Abs(winkel1 - 0) < rest)
                {
                    winkel1 = 0;
                }
            }

            if (winkel2 > 180)
            {
                winkel2 = winkel2 - 360;
                if (Math.Abs(winkel2 - 0) < rest)
                {
                    winkel2 = 0;
                }
            }

            if (winkel1 == winkel2)
            {
                ret = 0;
            }

            else if ((winkel1 >= 0 && winkel2 >= 0) || (winkel1 < 0 && winkel2 < 0))
            {
                if (winkel2 > winkel1)
                {
                    ret = Math.Abs(winkel2 - winkel1);
                }
                else
                {
                    ret = Math.Abs(winkel1 - winkel2);
                }

            }
            else if (winkel2 <= 0 && winkel1 >= 0)
            {
                // Mixed signs: the smaller of the two arcs around the circle is taken, so the
                // result stays within [0, 180] degrees before converting back to radians.
                if ((winkel1 - 180) > winkel2)
                {
                    ret = 360 - Math.Abs(winkel2) - winkel1;
                }
                else
                {
                    ret = winkel1 + Math.Abs(winkel2);
                }
            }
            else if (winkel2 >= 0 && winkel1 <= 0)
            {
                if ((winkel1 + 180) > winkel2)
                {
                    ret = winkel2 + Math.Abs(winkel1);
                }
                else
                {
                    ret = 360 - Math.Abs(winkel1) - winkel2;
                }
            }


            ret = ret * M_PI / 180;
            return ret;
        }
        public double Diff(double value1, double value2)
        {
            return Math.Abs(value1 - value2);
        }
        /// <summary>
        /// Abfrage ob ein Punkt auf der rechten oder linken Streckenseite liegt
        /// </summary>
        /// <param name="pa"></param>
        /// <param name="pe"></param>
        /// <param name="ps"></param>
        /// <returns></returns>
        public bool GetIsLeftSide(InterfacePointBase pa, InterfacePointBase pe, InterfacePointBase ps)
        {
            bool ret = true;
            double dir = this.PointDirection(pa, pe);
            double sidedir = this.PointDirection(pa, ps);

            // A point whose relative direction lies in [0, pi] counts as left, including points
            // exactly ahead or behind. A point on pa itself has direction 0 and also counts as
            // left, so SideMiddle is never produced.
            if (this.TrimAngle(sidedir - dir) <= M_PI)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Returns to Side of checked point of a line in 2D
        /// </summary>
        /// <param name="pa"></param>
        /// <param name="pe"></param>
        /// <param name="ps"></param>
        /// <returns></returns>
        public SideDef GetPointSide(InterfacePointBase pa, InterfacePointBase pe, InterfacePointBase ps)
        {
            SideDef ret = SideDef.SideUndefined;
            double dir = this.PointDirection(pa, pe);
            double sidedir = this.PointDirection(pa, ps);

            if (this.TrimAngle(sidedir - dir) <= M_PI)
            {
                ret = SideDef.SideLeft;
            }
            else
            {
                ret = SideDef.SideRight;
            }

            return ret;
        }

        /// <summary>
        /// Returns to Side of checked point of a line in 2D
        /// </summary>
        /// <param name="pax"></param>
        /// <param name="pay"></param>
        /// <param name="pex"></param>
        /// <param name="pey"></param>
        /// <param name="psx"></param>
        /// <param name="psy"></param>
        /// <returns></returns>
        public SideDef GetPointSide(double pax, double pay, double pex, double pey, double psx, double psy)
        {
            SideDef ret = SideDef.SideUndefined;
            double dir = this.CoordDirection(pax, pay, pex, pey);
            double sidedir = this.CoordDirection(pax, pay, psx, psy);

            if (this.TrimAngle(sidedir - dir) <= M_PI)
            {
                ret = SideDef.SideLeft;
            }
            else
            {
                ret = SideDef.SideRight;
            }

            return ret;
        }


        /// <summary>
        /// Rotiert einen Punkt "rp" anhand eines Drehpunktes "cp" 
        /// </summary>
        /// <param name="rp">Der zu Rotierende Punkt</param>
        /// <param name="cp">Punkt um den Rotiert wird</param>
        /// <param name="angle">Drehwinkel in Radianten (rad)</param>
        /// <returns></returns>

        public void Rotate(ref GeoPoint rp, InterfacePointBase cp, double angle)
        {
            double x = rp.X - cp.X;
            double y = rp.Y - cp.Y;
            double x2 = (x * Math.Cos(angle) - y * Math.Sin(angle));
            double y2 = (y * Math.Cos(angle) + x * Math.Sin(angle));

            rp.X = x2 + cp.X;
            rp.Y = y2 + cp.Y;
        }

        public void Rotate(ref GeoPoint3D rp, InterfacePointBase cp, double angle)
        {
            double x = rp.X - cp.X;
            double y = rp.Y - cp.Y;
            double x2 = (x * Math.Cos(angle) - y * Math.Sin(angle));
            double y2 = (y * Math.Cos(angle) + x * Math.Sin(angle));

            rp.X = x2 + cp.X;
            rp.Y = y2 + cp.Y;
        }
        /// <summary>
        /// Rotiert einen Punkt "rp" anhand des Koordinatenursprungs 
        /// </summary>
        /// <param name="rp">Der zu Rotierende Punkt</param>
        /// <param name="angle">Drehwinkel in Radianten (rad)</param>
        /// <returns></returns>

        public void Rotate(ref GeoPoint rp, double angle)
        {
            double x = rp.X;
            double y = rp.Y;
            double x2 = (x * Math.Cos(angle) - y * Math.Sin(angle));
            double y2 = (y * Math.Cos(angle) + x * Math.Sin(angle));

            rp.X = x2;
            rp.Y = y2;
        }
        /// <summary>
        /// Rotiert eine Koordinate anhand des Koordinatenursprungs 
        /// </summary>
        /// <param name="rpx">X der zu Rotierenden Koordinate</param>
        /// <param name="rpy">Y der zu Rotierenden Koordinate</param>
        /// <param name="angle">Drehwinkel in Radianten (rad)</param>
        /// <returns></returns>

        public void RotateCoord(ref double rpx, ref double rpy, double angle)
        {
            double x = rpx;
            double y = rpy;
            double x2 = (x * Math.Cos(angle) - y * Math.Sin(angle));
            double y2 = (y * Math.Cos(angle) + x * Math.Sin(angle));

            rpx = x2;
            rpy = y2;
        }

        /// <summary>
        /// Rotiert eine Koordinate anhand eines Drehpunktes 
        /// </summary>
        /// <param name="rpx">X der zu Rotierenden Koordinate</param>
        /// <param name="rpy">Y der zu Rotierenden Koordinate</param>
        /// <param name="zpx">X des Drehpunktes</param>
        /// <param name="zpy">Y des Drehpunktes</param>
        /// <param name="angle">Drehwinkel in Radianten (rad)</param>
        /// <returns></returns>
        public void RotateCoordByPoint(ref double rpx, ref double rpy, double zpx, double zpy, double angle)
        {
            double x = rpx - zpx;
            double y = rpy - zpy;
            double x2 = (x * Math.Cos(angle) - y * Math.Sin(angle));
            double y2 = (y * Math.Cos(angle) + x * Math.Sin(angle));

            rpx = x2 + zpx;
            rpy = y2 + zpy;
        }

        /// <summary>
        /// Returns true if the given point lies on the left side of the line, and the angle between line and point
        /// </summary>
        /// <param name="pa">Start Point of the line</param>
        /// <param name="pe">End point of the line</param>
        /// <param name="ps">investigated point</param>
        /// <param name="sideangle">angle between point and line</param>
        /// <returns></returns>
        public bool GetSideAngle(InterfacePointBase pa, InterfacePointBase pe, InterfacePointBase ps, ref double sideangle)
        {
            bool ret = false;
            double dir = 0, sidedir = 0;
           
            dir = this.PointDirection(pa, pe);
            sidedir = this.PointDirection(pa, ps);

            if (this.TrimAngle(sidedir - dir) <= M_PI)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }

            sidedir = this.PointDirection(pe, ps);
            // sideangle is measured from pe, not pa. It is a raw direction difference in [0, 2pi],
            // not folded to the inner angle.
            sideangle = Math.Abs(sidedir - dir);


            return ret;
        }

        /// <summary>
        /// Abfrage ob sich der Schnittpunkt s(pt_s) von 2 Vektoren V1(pt_a1-pt_e1)/V2(pt_a2-pt_e2)
        /// Absolut ausgerichtet sind, oder sich erst im imaginären der Vektorenkette befindet
        /// </summary>
        /// <param name="pt_a1">Pkt1 aus Vektor 1</param>
        /// <param name="pt_e1">Pkt2 aus Vektor 1</param>
        /// <param name="pt_a2">Pkt1 aus Vektor 2</param>
        /// <param name="pt_e2">Pkt2 aus Vektor 2</param>
        /// <param name="pt_s">Schnittpunkt von Vektor 1 und Vektor 2</param>
        /// <returns></returns>
        public MeetPointDef GetMeetPoint(InterfacePointBase pt_a1, InterfacePointBase pt_e1, InterfacePointBase pt_a2, InterfacePointBase pt_e2, ref GeoPoint pt_s)
        {
            MeetPointDef retMeet = MeetPointDef.MeetNot;
            bool b1 = false;
            bool b2 = false;
            double winkel1 = 0;
            double winkel2 = 0;
            double bvalue1 = 0;
            double bvalue2 = 0;
            GeoPoint l1a = new GeoPoint();
            GeoPoint l1e = new GeoPoint();
            GeoPoint l2a = new GeoPoint();
            GeoPoint l2e = new GeoPoint();
            double tolerance = 0.000001;

            // Each segment becomes y = m*x + b. Vertical segments return false with m = 100000,
            // and the x for those is then taken straight from the segment's start point.
            b1 = VectorFunction(pt_a1, pt_e1, ref winkel1, ref bvalue1);
            b2 = VectorFunction(pt_a2, pt_e2, ref winkel2, ref bvalue2);

            // Two vertical segments are parallel and never meet.
            if (!b1 & !b2)
            {
                retMeet = MeetPointDef.MeetNot;
            }
            else if (Math.Abs(winkel1 - winkel2) < GeoTool.M_PI_OFFSET / 10)
            {
                retMeet = MeetPointDef.MeetUndefined;
            }
            else
            {


                if (b1 & b2)
                {
                    // vier mögl. Koordinatenzustände
                    pt_s.X = (bvalue2 - bvalue1) / (winkel1 - winkel2);
                    pt_s.Y = winkel1 * pt_s.X + bvalue1;
                }
                else if (b1 & !b2)
                {
                    pt_s.X = pt_a2.X;
                    pt_s.Y = winkel1 * pt_s.X + bvalue1;
                }
                else if (!b1 & b2)
                {
                    pt_s.X = pt_a1.X;
                    pt_s.Y = winkel2 * pt_s.X + bvalue2;
                }
                // From here on the point lies on both infinite lines. It is upgraded to
                // MeetAbsolute only if it falls inside both segments' bounding boxes, widened by
                // 1e-6.
                retMeet = MeetPointDef.MeetRelative;


                if (pt_a1.X <= pt_e1.X)
                {
                    l1a.X = pt_a1.X;
                    l1e.X = pt_e1.X;
                }
                else
                {
                    l1a.X = pt_e1.X;
                    l1e.X = pt_a1.X;
                }
                if (pt_a2.X <= pt_e2.X)
                {
                    l2a.X = pt_a2.X;
                    l2e.X = pt_e2.X;
                }
                else
                {
                    l2a.X = pt_e2.X;
                    l2e.X = pt_a2.X;

                }
                if (pt_a1.Y <= pt_e1.Y)
                {
                    l1a.Y = pt_a1.Y;
                    l1e.Y = pt_e1.Y;
                }
                else
                {
                    l1a.Y = pt_e1.Y;
                    l1e.Y = pt_a1.Y;
                }
                if (pt_a2.Y <= pt_e2.Y)
                {
                    l2a.Y = pt_a2.Y;
                    l2e.Y = pt_e2.Y;
                }
                else
                {
                    l2a.Y = pt_e2.Y;
                    l2e.Y = pt_a2.Y;
                }


                if (
                      (pt_s.X >= l1a.X - tolerance) &
                      (pt_s.X <= l1e.X + tolerance) &
                      (pt_s.X >= l2a.X - tolerance) &
                      (pt_s.X <= l2e.X + tolerance) &
                      (pt_s.Y >= l1a.Y - tolerance) &
                      (pt_s.Y <= l1e.Y + tolerance) &
                      (pt_s.Y >= l2a.Y - tolerance) &
                      (pt_s.Y <= l2e.Y + tolerance)
                   )
                {
                    retMeet = MeetPointDef.MeetAbsolute;
                }
            }
            return retMeet;
        }


        /// <summary>
        /// Sub-Methode zur Berechnung ob der Vektor odere seine  Steigung und der Y-Achsenabschnitt
        /// </summary>
        /// <param name="pt_a"></param>
        /// <param name="pt_e"></param>
        /// <param name="winkel"></param>
        /// <param name="bvalue"></param>
        /// <returns></returns>
        private bool VectorFunction(InterfacePointBase pt_a, InterfacePointBase pt_e, ref double winkel, ref double bvalue)
        {
            bool ret = false;
            double pt_winkel = 0;
            double deltax = 0;
            double deltay = 0;

            deltax = pt_e.X - pt_a.X;
            deltay = pt_e.Y - pt_a.Y;

            if (((deltax != 0) || (deltay != 0)))
            {
                pt_winkel = Math.Atan2(deltay, deltax);
            }
            else
            {
                pt_winkel = 0;
            }

            // Directions are folded into [0, pi), since a line's slope is the same either way.
            // Exactly pi/2 after folding marks a vertical line.
            if (pt_winkel < 0)
            {
                pt_winkel += GeoTool.M_PI;
            }

            // A band of 1e-7 rad around vertical avoids Tan returning huge slopes that would wreck
            // the intercept.
            if (Math.Abs(pt_winkel - GeoTool.M_PI_2) < GeoTool.M_PI_OFFSET / 10)
            {
                winkel = 100000;
                bvalue = 0;
                ret = false;
            }
            else
            {
                pt_winkel = Math.Tan(pt_winkel);
                bvalue = pt_a.Y - pt_winkel * pt_a.X;
                winkel = pt_winkel;
                ret = true;
            }
            return ret;
        }

        public bool GetPointOnLineBySideOffset(InterfacePointBase linepa, InterfacePointBase linepe, InterfacePointBase pointonline, double sideoffset, ref GeoPoint resultpoint)
        {
            Double distfac;
            GeoTool.MeetPointDef meetret = this.CheckPointOnLineDistance(linepa, linepe, pointonline, ref resultpoint, out distfac);

            if ((meetret == GeoTool.MeetPointDef.MeetAbsolute) || (meetret == GeoTool.MeetPointDef.MeetRelative))
            {
                // The side offset is applied perpendicular to the left of linepa→linepe, from the
                // foot of pointonline. resultpoint is both input and output here.
                double winkel = this.PointDirection(linepa, linepe) + Math.PI / 2;
                bool ret = CalculatePointVector(resultpoint, sideoffset, winkel, ref resultpoint);
                return true;
            }
            return false;
        }
        public bool GetPointOnLineByLengthAndSideOffset(InterfacePointBase linepa, InterfacePointBase linepe, InterfacePointBase pointonline, double lengthoffset, double sideoffset, ref GeoPoint resultpoint)
        {
            Double distfac;
            GeoTool.MeetPointDef meetret = this.CheckPointOnLineDistance(linepa, linepe, pointonline, ref resultpoint, out distfac);
            if ((meetret == GeoTool.MeetPointDef.MeetAbsolute) || (meetret == GeoTool.MeetPointDef.MeetRelative))
            {
                //Winkel put the start point on the right position
                double winkel = this.PointDirection(linepa, linepe);
                // The foot is first shifted along the line by lengthoffset, then sideways. The
                // order does not affect the result because the two moves are perpendicular.
                bool ret00 = CalculatePointVector(resultpoint, lengthoffset, winkel, ref resultpoint);

                // get the translated radius point for mscDraw
                winkel = this.PointDirection(linepa, linepe) + Math.PI / 2;
                bool ret = CalculatePointVector(resultpoint, sideoffset, winkel, ref resultpoint);

                return true;
            }
            return false;
        }


        /// <summary>
        /// Returns the distance from a line to an given point corresponding to its position left or right side
        /// if the value is positiv the point is left else right
        /// </summary>
        /// <param name="linepa"></param>
        /// <param name="linepe"></param>
        /// <param name="pointonline"></param>
        /// <param name="sideoffset"></param>
        /// <returns></returns>
        public bool GetSideOffsetByPointOnLine(InterfacePointBase linepa, InterfacePointBase linepe, InterfacePointBase pointonline, out double sideoffset)
        {
            GeoPoint nearestpoint = new GeoPoint();
            sideoffset = 0;
            double distance;
            GeoTool.MeetPointDef meetret = this.CheckPointOnLineDistance(linepa, linepe, pointonline, ref nearestpoint, out distance);

            if ((meetret == GeoTool.MeetPointDef.MeetAbsolute) || (meetret == GeoTool.MeetPointDef.MeetRelative))
            {
                GeoTool.SideDef side = this.GetPointSide(linepa, linepe, pointonline);
                if (side == GeoTool.SideDef.SideLeft)
                {
                    sideoffset = Math.Abs(distance);
                    return true;
                }
                else if (side == GeoTool.SideDef.SideRight)
                {
                    // Left gives a positive offset, right a negative one. A point on the line
                    // counts as left via GetPointSide and yields 0.
                    sideoffset = 0 - Math.Abs(distance);
                    return true;
                }
            }
            return false;
        }

        public bool GetMiddleLengthwiseOffsetByPointOnLine(InterfacePointBase linepa, InterfacePointBase linepe, InterfacePointBase pointonline, out double lengthoffset)
        {
            GeoPoint nearestpoint = new GeoPoint();
            GeoPoint mp = new GeoPoint();
            GeoPoint cp = new GeoPoint();
            GeoPoint ep90 = new GeoPoint();
            lengthoffset = 0;
            bool ret1 = this.CalculateMidPoint(linepa, linepe, ref mp);
            cp.set(mp);
            // A 10-unit perpendicular at the midpoint serves as a reference axis. The signed
            // distance to it measures how far pointonline lies along the line from the middle,
            // positive toward the line start.
            bool ret2 = CalculatePointVector(cp, 10, this.PointDirection(linepa, linepe) + Math.PI / 2, ref ep90);
            double distance;
            GeoTool.MeetPointDef meetret = this.CheckPointOnLineDistance(cp, ep90, pointonline, ref nearestpoint, out distance);

            if ((meetret == GeoTool.MeetPointDef.MeetAbsolute) || (meetret == GeoTool.MeetPointDef.MeetRelative))
            {
                GeoTool.SideDef side = this.GetPointSide(cp, ep90, pointonline);
                if (side == GeoTool.SideDef.SideLeft)
                {
                    lengthoffset = Math.Abs(distance);
                    return true;
                }
                else if (side == GeoTool.SideDef.SideRight)
                {
                    lengthoffset = 0 - Math.Abs(distance);
                    return true;
                }
            }
            return false;
        }

        public bool testStraightByThreePoints(InterfacePointBase previousP, InterfacePointBase actP, InterfacePointBase nextP, double tolerance = 0.01)
        {
            Double distanzfactor;
            GeoPoint pnearestpoint = new GeoPoint();
            // The order of points matters: actP is checked against the chord from previousP to
            // nextP.
            GeoTool.MeetPointDef meetretpoint = this.CheckPointOnLineDistance(previousP, nextP, actP, ref pnearestpoint, out distanzfactor);
            // Uses only the perpendicular distance. If CheckPointOnLineDistance finds no foot,
            // distanzfactor stays at Double.MaxValue and the result is false.
            if (distanzfactor < tolerance) return true;
            return false;
        }

        /// <summary>
        /// Ist der gewünschte Punkt auf der Gerade
        /// </summary>
        /// <param name="linepa"></param>
        /// <param name="linepe"></param>
        /// <param name="checkp"></param>
        /// <returns></returns>
        public bool CheckPointOnLine(InterfacePointBase linepa, InterfacePointBase linepe, InterfacePointBase checkp)
        {
            bool ret = false;

            double winkel = PointDirection(linepa, linepe) + GeoTool.M_PI_2;
            GeoPoint newstartp = new GeoPoint(checkp);
            GeoPoint testpoint = new GeoPoint();

            // The same perpendicular-probe technique as CheckPointOnLineDistance, but with a
            // shorter stretch of 5 million each way. Only a foot inside the segment counts as on
            // the line, and the distance from the line is not tested.
            bool ret1 = CalculatePointVector(newstartp, 1000, winkel, ref testpoint);
            bool ret2 = LineChangeLength(ref newstartp, ref testpoint, 5000000, 5000000);

            GeoPoint meetp = new GeoPoint();
            if (this.GetMeetPoint(linepa, linepe, newstartp, testpoint, ref meetp) == GeoTool.MeetPointDef.MeetAbsolute)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Berechnung des Abstandes eines Punktes zu einer Geraden definiert von zwei Punkten(Anfangs-Endpunkt)
        /// </summary>
        /// <param name="linepa">Anfangspunkt</param>
        /// <param name="linepe">Endpunkt</param>
        /// <param name="checkp"></param>
        /// <param name="nearestpoint"></param>
        /// <param name="distance"></param>
        /// <returns></returns>
        public GeoTool.MeetPointDef CheckPointOnLineDistance(InterfacePointBase linepa, InterfacePointBase linepe, InterfacePointBase checkp, ref GeoPoint nearestpoint, out double distance)
        {
            GeoTool.MeetPointDef ret = GeoTool.MeetPointDef.MeetNot;
            distance = Double.MaxValue;
            double tolerance = 0.00001;

            if ((linepa != null) && (linepe != null))
            {
                // Lines shorter than 1e-5 have no direction; the result stays MeetNot and distance
                // stays Double.MaxValue.
                if (Get().PointDistance(linepa, linepe) > tolerance)
                {
                    // Direction of the perpendicular through checkp. Values within 1e-7 of pi/2 or
                    // 3pi/2 are snapped exactly, so GetMeetPoint detects the vertical case
                    // reliably.
                    double winkel = PointDirection(linepa, linepe) + GeoTool.M_PI_2;

                    if (GeoTool.Get().Diff(winkel, GeoTool.M_PI_2) < GeoTool.M_PI_OFFSET / 10)
                    {
                        winkel = GeoTool.M_PI_2;
                    }
                    if (GeoTool.Get().Diff(winkel, GeoTool.M_1_PI_2) < GeoTool.M_PI_OFFSET / 10)
                    {
                        winkel = GeoTool.M_1_PI_2;
                    }
                    GeoPoint newstartp = new GeoPoint(checkp);
                    GeoPoint testpoint = new GeoPoint();

                    // The perpendicular is stretched to 100 million units in both directions, so
                    // its intersection with the line is always within its bounding box.
                    // MeetAbsolute/MeetRelative then depends only on whether the foot lies inside
                    // linepa-linepe.
                    bool ret1 = CalculatePointVector(newstartp, 1000, winkel, ref testpoint);
                    bool ret2 = LineChangeLength(ref newstartp, ref testpoint, 50000000, 50000000);

                    GeoPoint meetp = new GeoPoint();
                    GeoTool.MeetPointDef meetret = this.GetMeetPoint(linepa, linepe, newstartp, testpoint, ref meetp);
                    if ((meetret == GeoTool.MeetPointDef.MeetAbsolute) || (meetret == GeoTool.MeetPointDef.MeetRelative))
                    {
                        if (meetret == GeoTool.MeetPointDef.MeetRelative)
                        {
                            // If checkp coincides with an end within 1e-5, the foot counts as on
                            // the segment, even where bounding-box rounding said otherwise.
                            if ((this.PointDistance(linepa, checkp) < tolerance) || (this.PointDistance(linepe, checkp) < tolerance))
                            {
                                meetret = GeoTool.MeetPointDef.MeetAbsolute;
                            }
                        }
                        distance = this.PointDistance(checkp, meetp);
                        nearestpoint.set(meetp);
                        ret = meetret;
                    }
                    else if ((this.PointDistance(linepa, checkp) < tolerance) || (this.PointDistance(linepe, checkp) < tolerance))
                    {
                        //no right meetpointdesision but linepoint is checkpoint
                        if (this.PointDistance(linepa, checkp) < this.PointDistance(linepe, checkp))
                        {
                            nearestpoint.set(linepa);
                        }
                        else
                        {
                            nearestpoint.set(linepe);
                        }
                        distance = this.PointDistance(checkp, nearestpoint);
                        // Da die Tolerancebedingung greift, liegt der Punkt unmittelbar auf der Gerade
                        meetret = GeoTool.MeetPointDef.MeetAbsolute;
                        ret = meetret;
                    }
                }
            }
            return ret;
        }
        #endregion

        #region Arc Methods
        /// <summary>
        /// Berechnet den oder die Schnittpunkt(e) eines Kreises GeoArc mit einer Gerade GeoLine
        /// </summary>
        /// <param name="arc">Bogenpgrafisches Object</param>
        /// <param name="line">Geradenfgrafisches Object</param>
        /// <param name="cutone">erster Schnittpunkt</param>
        /// <param name="cuttwo">zweiter Schnittpunkt</param>
        /// <returns>Anzahl der Schnittpunkte</returns>
        public int MeetArcAndLine(GeoArc arc, GeoLine line, ref GeoToolIntersectionPoint cutone, ref GeoToolIntersectionPoint cuttwo)
        {
            int cut_count = 0;
            int d_cut_count;
            GeoPoint d_cutone = new GeoPoint();
            GeoPoint d_cuttwo = new GeoPoint();
            d_cut_count = this.MeetCircle(arc, line, ref d_cutone, ref d_cuttwo);
            if (d_cut_count == 0)
            {
                cut_count = 0;
            }
            else if (arc.IsCircle)
            {
                // For a full circle the raw intersections are returned with the count found.
                // Points start as whatever MeetPointDef cutone already held unless on the
                // segment.
                cutone.set(d_cutone);

                if (this.CheckPointOnLine(line.SP, line.EP, d_cutone))
                {
                    cutone.MeetPointDef = MeetPointDef.MeetAbsolute;
                }

                if (d_cut_count == 2)
                {
                    cuttwo.set(d_cuttwo);
                    if (this.CheckPointOnLine(line.SP, line.EP, cuttwo))
                    {
                        cuttwo.MeetPointDef = MeetPointDef.MeetAbsolute;
                    }
                }
                cut_count = d_cut_count;
            }

            else
            {

                //Winkel berechnen 
                bool cp_o_strecke;
                double a_win;
                double e_win;
                double s_win;
                InterfacePointBase cp = arc.CP;
                InterfacePointBase sp = arc.SP;
                InterfacePointBase ep = arc.EP;
                // drehrichtung berechnen 
                if (arc.RADIUS > 0)
                {
                    e_win = GeoTool.Get().PointDirection(cp, sp);
                    a_win = GeoTool.Get().PointDirection(cp, ep);
                }
                else
                {
                    a_win = GeoTool.Get().PointDirection(cp, sp);
                    e_win = GeoTool.Get().PointDirection(cp, ep);
                }
                s_win = GeoTool.Get().PointDirection(cp, d_cutone);
                cp_o_strecke = this.CheckArcAngle(a_win, e_win, s_win);

                // The first cut is always reported with count 1 and marked relative when off the
                // arc or segment. That is why the cut_count == 0 branches below never run.
                if (cp_o_strecke && this.CheckPointOnLine(line.SP, line.EP, d_cutone) != false)
                {
                    cutone.set(d_cutone);
                    cutone.MeetPointDef = GeoTool.MeetPointDef.MeetAbsolute;
                    cut_count = 1;
                }
                else
                {
                    cutone.set(d_cutone);
                    cutone.MeetPointDef = GeoTool.MeetPointDef.MeetRelative;
                    cut_count = 1;
                }


                if (d_cut_count == 2)
                {
                    s_win = GeoTool.Get().PointDirection(cp, d_cuttwo);
                    bool cp_o_strecke2 = this.CheckArcAngle(a_win, e_win, s_win);
                    if (cp_o_strecke2 && this.CheckPointOnLine(line.SP, line.EP, d_cuttwo) != false)
                    {
                        if (cut_count == 0)
                        {
                            cutone.set(d_cuttwo);
                            cutone.MeetPointDef = GeoTool.MeetPointDef.MeetAbsolute;
                            cut_count = 1;
                        }
                        else
                        {
                            cuttwo.set(d_cuttwo);
                            cuttwo.MeetPointDef = GeoTool.MeetPointDef.MeetAbsolute;
                            cut_count = 2;
                        }
                    }
                    else
                    {
                        if (cut_count == 0)
                        {
                            cutone.set(d_cuttwo);
                            cutone.MeetPointDef = GeoTool.MeetPointDef.MeetRelative;
                            cut_count = 1;
                        }
                        else
                        {
                            cuttwo.set(d_cuttwo);
                            cuttwo.MeetPointDef = GeoTool.MeetPointDef.MeetRelative;
                            cut_count = 2;
                        }
                    }
                }
            }
            return cut_count;
        }


        /// <summary>
        /// Die Methode baut einen Kreis objekt (mit den beiden Schnittpunkten) «MERGE; Function»
        /// </summary>
        /// <param name="circle"></param>
        /// <param name="line"></param>
        /// <param name="cutone"></param>
        /// <param name="cuttwo"></param>
        /// <returns></returns>
        public int MeetCircleNew(GeoArc circle, GeoLine line, ref GeoPoint cutone, ref GeoPoint cuttwo)
        {
            return getCutPointsLineCircle(line.SP, line.EP, circle.CP, circle.RADIUS, ref cutone, ref cuttwo);
        }

        /// <summary>
        /// Die Methode baut einen Kreis objekt (mit den beiden Schnittpunkten)
        /// </summary>
        /// <param name="circle"></param>
        /// <param name="line"></param>
        /// <param name="cutone"></param>
        /// <param name="cuttwo"></param>
        /// <returns></returns>
        public int MeetCircle(GeoArc circle, GeoLine line, ref GeoPoint cutone, ref GeoPoint cuttwo)
        {
            return CircleFunction(line.SP, line.EP, circle.CP, circle.RADIUS, ref cutone, ref cuttwo);
        }

        /// <summary>
        /// Intersection of two intersecting circles 
        /// there could be || infinit number of results \/ no result \/ one result :)
        /// </summary>
        /// <param name="pcircle1"></param>
        /// <param name="pcircle2"></param>
        /// <param name="cutone"></param>
        /// <param name="cuttwo"></param>
        /// <returns>number of intersection Points</returns>
        public int MeetArcs(GeoArc pcircle1, GeoArc pcircle2, ref GeoToolIntersectionPoint cutone, ref GeoToolIntersectionPoint cuttwo)
        {
            int intersectNr = 0;
            GeoPoint d_cutone = new GeoPoint();
            GeoPoint d_cuttwo = new GeoPoint();
            double defTol = 0.0001;
            bool exec = true;
            // Arcs sharing an endpoint within 1e-4 report only that shared point as an absolute
            // meet. The last matching check wins and the circle intersection is skipped.
            if (this.PointDistance(pcircle1.GetStartpoint(), pcircle2.GetStartpoint()) < defTol)
            {
                cutone.MeetPointDef = GeoTool.MeetPointDef.MeetAbsolute;
                cutone.set(pcircle1.GetStartpoint());
                intersectNr = 1;
                exec = false;
            }
            if (this.PointDistance(pcircle1.GetStartpoint(), pcircle2.GetEndpoint()) < defTol)
            {
                cutone.MeetPointDef = GeoTool.MeetPointDef.MeetAbsolute;
                cutone.set(pcircle1.GetStartpoint());
                intersectNr = 1;
                exec = false;
            }
            if (this.PointDistance(pcircle1.GetEndpoint(), pcircle2.GetStartpoint()) < defTol)
            {
                cutone.MeetPointDef = GeoTool.MeetPointDef.MeetAbsolute;
                cutone.set(pcircle1.GetEndpoint());
                intersectNr = 1;
                exec = false;
            }
            if (this.PointDistance(pcircle1.GetEndpoint(), pcircle2.GetEndpoint()) < defTol)
            {
                cutone.MeetPointDef = GeoTool.MeetPointDef.MeetAbsolute;
                cutone.set(pcircle1.GetEndpoint());
                intersectNr = 1;
                exec = false;
            }
            // Equal radius and centre means the same circle. The overlap is ignored and zero
            // intersections are returned, even when an endpoint match was found above.
            if (Math.Abs(pcircle1.RADIUS - pcircle2.RADIUS) < defTol)
            {
                if (this.PointDistance(pcircle1.CP, pcircle2.CP) < defTol)
                {
                    //ignore because arcs are connected
                    intersectNr = 0;
                    exec = false;
                }
            }
            if (exec)
            {
                intersectNr = this.MeetCircles(pcircle1, pcircle2, ref d_cutone, ref d_cuttwo);
                if (intersectNr > 0)
                {
                    cutone.set(d_cutone);
                    // A point is absolute only when it lies within the angular range of both arcs.
                    if (pcircle1.CheckPointInsideAngles(d_cutone))
                    {
                        if (pcircle2.CheckPointInsideAngles(d_cutone))
                        {
                            cutone.MeetPointDef = GeoTool.MeetPointDef.MeetAbsolute;
                        }
                        else
                        {
                            cutone.MeetPointDef = GeoTool.MeetPointDef.MeetRelative;
                        }
                    }
                    else
                    {
                        cutone.MeetPointDef = GeoTool.MeetPointDef.MeetRelative;
                    }
                }
                if (intersectNr > 1)
                {
                    cuttwo.set(d_cuttwo);
                    if (pcircle1.CheckPointInsideAngles(d_cuttwo))
                    {
                        if (pcircle2.CheckPointInsideAngles(d_cuttwo))
                        {
                            cuttwo.MeetPointDef = GeoTool.MeetPointDef.MeetAbsolute;
                        }
                        else
                        {
                            cuttwo.MeetPointDef = GeoTool.MeetPointDef.MeetRelative;
                        }
                    }
                    else
                    {
                        cuttwo.MeetPointDef = GeoTool.MeetPointDef.MeetRelative;
                    }
                }
            }
            return intersectNr;
        }

        /// <summary>
        /// Function to get the meeting point of two circles.
        /// It returns two points,
        /// maybe they are the same
        /// </summary>
        /// <param name="pcircle1"></param>
        /// <param name="pcircle2"></param>
        /// <param name="cutone"></param>
        /// <param name="cuttwo"></param>
        /// <returns>number of intersection Points</returns>
        public int MeetCircles(GeoArc pcircle1, GeoArc pcircle2, ref GeoPoint cutone, ref GeoPoint cuttwo)
        {
            // find the bigger and smaller circle
            GeoArc circle1, circle2;
            if (Math.Abs(pcircle1.RADIUS) > Math.Abs(pcircle2.RADIUS))
            {
                circle1 = pcircle1;
                circle2 = pcircle2;
            }
            else
            {
                circle1 = pcircle2;
                circle2 = pcircle1;
            }
            //
            // "Remapping" the circles to make it easier to read.
            double x1 = circle1.CP.X;
            double y1 = circle1.CP.Y;
            double R1 = Math.Abs(circle1.RADIUS);
            double x2 = circle2.CP.X;
            double y2 = circle2.CP.Y;
            double R2 = Math.Abs(circle2.RADIUS);
            //
            //Distance (d) between the points;
            double dx = x2 - x1;
            double dy = y2 - y1;
            //distance;
            double d = dx * dx + dy * dy;
            double d1 = R1 * R1;
            double d2 = R2 * R2;
            //
            // Calculate Parameters:
            // t0 ... t2;
            double t0 = -4 * d;
            if (t0 == 0)
            {
                return 0;
            }
            double t1 = (d1 - d2 - d);
            //
            double t2 = (t1 * t1) / t0 + d2;
            if (t2 < 0)
            {
                return 0;
            }
            double fl = Math.Sqrt(t2);
            //
            double __stupid = Math.Sqrt(d1 - t2);
            double di = Math.Sqrt(d);
            double angle = dx / di;
            double angle2 = dy / di;
            //
            double x3 = x1 + angle * __stupid;
            double y3 = y1 + angle2 * __stupid;
            // An exact zero is needed for a tangent. Near-tangent cases with a tiny positive t2
            // return two almost equal points.
            if (t2 == 0)
            {
                cutone.X = x3;
                cutone.Y = y3;
                return 1;
            }

            double x = angle * fl;
            double y = angle2 * fl;
            // The two points sit at plus and minus the half chord, perpendicular to the centre
            // line. Example: centres (0,0) and (6,0), R1 = R2 = 5, gives d = 36, t2 = 16, foot at
            // (3,0), points (3,4) and (3,-4).
            cutone.X = x3 - y;
            cutone.Y = y3 + x;
            cuttwo.X = x3 + y;
            cuttwo.Y = y3 - x;
            return 2;
        }


        /// <summary>
        /// Methode zur Berechnung der Schnittpunkte
        /// zwischen GeoLine und einem Kreis
        /// </summary>
        /// <param name="lineSP"></param>
        /// <param name="lineEP"></param>
        /// <param name="arcCP"></param>
        /// <param name="radius"></param>
        /// <param name="cut1"></param>
        /// <param name="cut2"></param>
        /// <returns></returns>
        private int getCutPointsLineCircle(InterfacePointBase lineSP, InterfacePointBase lineEP, InterfacePointBase arcCP, double radius, ref GeoPoint cut1, ref GeoPoint cut2)
        {
            int hits = 0;

            GeoPoint centerPt1 = new GeoPoint();
            double centerDist1;

            // projection of circle center on line
            GeoTool.MeetPointDef ret = CheckPointOnLineDistance(lineSP, lineEP, arcCP, ref centerPt1, out centerDist1);
            radius = Math.Abs(radius);

            // The tolerance 0.001 decides between missing the circle, touching it and crossing it.
            // The projection is used even when CheckPointOnLineDistance returned MeetNot, in which
            // case centerDist1 is Double.MaxValue and this branch reports zero hits.
            if (centerDist1 > radius + 0.001)
            { // line is outside of circle -> no cut
                hits = 0;
            }
            else if (Math.Abs(centerDist1 - radius) < 0.001)
            {
                // exact one cut point -> center point is tangent point
                cut1 = centerPt1.createCopy();
                hits = 1;
            }
            else
            {
                // secant line
                double direction;
                double offset;
                bool varAngle = false;

                // With the centre on the line, the cut points lie along the line direction itself.
                // The offset 200 and the calls below work in the units used by GeodeticTools.
                if (Math.Abs(centerDist1) < 0.001)
                { // center lies on line
                    direction = GeodeticTools.GetDirectionAngle(lineSP, lineEP);
                    offset = 200;
                    varAngle = true;
                }
                else
                {
                    direction = GeodeticTools.GetDirectionAngle(arcCP, centerPt1);
                    // Converts the half-angle acos(h/r) from radians into units where pi equals
                    // 200. The two cut directions are then the centre-to-foot direction plus and
                    // minus this offset.
                    offset = 200 / Math.PI * Math.Acos(centerDist1 / radius);
                }
                double cut1Dir = GeodeticTools.AddToDirectionAngle(direction, offset);
                cut1 = GeodeticTools.GetNewPointByDirectionAndAngle(arcCP, radius, cut1Dir);

                double cut2Dir;
                if (!varAngle)
                {
                    cut2Dir = GeodeticTools.AddToDirectionAngle(direction, offset * -1);
                }
                else
                {
                    cut2Dir = direction;
                }
                cut2 = GeodeticTools.GetNewPointByDirectionAndAngle(arcCP, radius, cut2Dir);

                hits = 2;
            }

            return hits;

        }

        /// <summary>
        /// Intersection of a line with an circle
        /// there could be 2 results \/ no result \/ one result :)
        /// </summary>
        /// <param name="pt_1">Startpunkt der Linie</param>
        /// <param name="pt_2">Endpunkt der Linie</param>
        /// <param name="pt_c">Mittelpunkt des Bogens</param>
        /// <param name="radius">Radius des Bogens</param>
        /// <param name="pt_s1">Schnittpunkt 1</param>
        /// <param name="pt_s2">Schnittpunkt 2</param>
        /// <returns>Anzahl der Schnittpunkte</returns>
        private int CircleFunction(InterfacePointBase pt_1, InterfacePointBase pt_2, InterfacePointBase pt_c,
                                               double radius, ref GeoPoint pt_s1, ref GeoPoint pt_s2)
        {
            int ret = 0;
            double laenge = 0;
            double tol = 0;
            double d = 0;
            double deltax = 0;
            double deltay = 0;
            double koefficient = 0;
            double px = 0;
            double py = 0;
            double pt_h = 0;
            double pt_q = 0;

            tol = 0.01;
            deltax = pt_2.X - pt_1.X;
            deltay = pt_2.Y - pt_1.Y;
            koefficient = deltax * deltax + deltay * deltay;
            laenge = Math.Sqrt(koefficient);

            // Lines of length 0.01 or less count as degenerate and report no intersection at all.
            if ((laenge <= tol) || (laenge <= 0))
            {
                ret = 0;
            }
            else
            {
                // d is the signed perpendicular offset of the centre, scaled by 1/length^2. (px,
                // py) is the foot of the perpendicular from the centre onto the infinite line, and
                // pt_h is the true distance.
                d = ((pt_1.X - pt_c.X) * deltay - (pt_1.Y - pt_c.Y) * deltax) / koefficient;
                px = pt_c.X + d * deltay;
                py = pt_c.Y - d * deltax;
                pt_h = d * laenge;
                pt_q = (radius * radius) - (pt_h * pt_h);

                // Within tol 0.01 either test counts as tangent, and only pt_s1 is written. pt_s2
                // keeps whatever it held before.
                if ((this.CheckDoubleEqual(pt_q, 0, tol)) || (Math.Abs(radius - pt_h) <= tol))
                {
                    pt_s1.X = px;
                    pt_s1.Y = py;
                    ret = 1;
                }
                else if (pt_q <= 0)
                {
                    ret = 0;
                }
                else
                {
                    // Half chord sqrt(r^2 - h^2) divided by the line length, so it can scale
                    // (deltax, deltay). Example: r = 5, h = 3, length 10 gives 0.4, i.e. 4 units
                    // each way from the foot point.
                    pt_h = Math.Sqrt(pt_q) / laenge;
                    pt_s1.X = px + deltax * pt_h;
                    pt_s1.Y = py + deltay * pt_h;
                    pt_s2.X = px - deltax * pt_h;
                    pt_s2.Y = py - deltay * pt_h;
                    ret = 2;
                }
            }
            return ret;
        }


        #endregion

        #region Angles and Directions

       

        /// <summary>
        /// Bogenwinkel berechnen, Rückgabe Check ob ein Punkt bel. auf dem Kreisbogen liegt
        /// Alle Winkel in rad
        /// </summary>
        /// <param name="start_winkel"></param>
        /// <param name="end_winkel"></param>
        /// <param name="check_winkel"></param>
        /// <returns></returns>
        public bool CheckArcAngle(double start_winkel, double end_winkel, double check_winkel)
        {
            bool ret = false;

            // Angles just below 0, within 1.745e-6, snap to 0 instead of becoming nearly 2pi. This
            // keeps a start angle of 0 and a check angle of -tiny on the same side.
            if (check_winkel < 0)
            {
                //bugfixing for equal and near equal values of 2Pi and 0
                if (!CheckDoubleEqual(check_winkel, 0, GeoTool.M_PI_OFFSET))
                {
                    check_winkel += GeoTool.M_2_PI;
                }
                else
                {
                    check_winkel = 0;
                }
            }

            if (start_winkel < 0)
            {
                //bugfixing for equal and near equal values of 2Pi and 0
                if (!CheckDoubleEqual(start_winkel, 0, GeoTool.M_PI_OFFSET))
                {
                    start_winkel += GeoTool.M_2_PI;
                }
                else
                {
                    start_winkel = 0;
                }
            }

            if (end_winkel < 0)
            {
                //bugfixing for equal and near equal values of 2Pi and 0
                if (!CheckDoubleEqual(end_winkel, 0, GeoTool.M_PI_OFFSET))
                {
                    end_winkel += GeoTool.M_2_PI;
                }
                else
                {
                    end_winkel = 0;
                }
            }

            // With start ≤ end the range is a plain interval. Otherwise it wraps through 0, and
            // the check passes above start or below end.
            if (start_winkel <= end_winkel)
            {
                if (check_winkel >= start_winkel && check_winkel <= end_winkel)
                {
                    ret = true;
                }
            }
            else if (start_winkel > end_winkel)
            {
                if (check_winkel >= start_winkel && check_winkel < (end_winkel + GeoTool.M_2_PI))
                {
                    ret = true;
                }
                else if (check_winkel < start_winkel && (check_winkel + GeoTool.M_2_PI) >= start_winkel && check_winkel <= end_winkel)
                {
                    ret = true;
                }
            }

            return ret;
        }

        #endregion

        #region calculateZcoord
        /// <summary>
        /// Calculates the height of the cut point of the given line and the point.
        /// </summary>
        /// <param name="linepa"></param>
        /// <param name="linepe"></param>
        /// <param name="cutpoint"></param>
        public static double CalculateZCoord(InterfacePointBase linepa, InterfacePointBase linepe, InterfacePointBase cutpoint)
        {
            double retz = 0;
            GeoPoint3D l1Pt1 = new GeoPoint3D(linepa);
            GeoPoint3D l1Pt2 = new GeoPoint3D(linepe);

            // Height is interpolated from linepa by the plan distance ratio gv2/gv, with the sign
            // from whether the line climbs. Example: z 10→20 over 100 m, cut 25 m from pa gives
            // 12.5. A cutpoint on linepa gives gv/0 = infinity and retz = linepa.Z; a zero-length
            // line gives NaN.
            double ov = Math.Abs(l1Pt2.Z - l1Pt1.Z);
            double gv = Get().PointDistance(l1Pt1, l1Pt2);
            double gv2 = Get().PointDistance(cutpoint, l1Pt1);
            if (linepa.Z < linepe.Z)
            {
                retz = l1Pt1.Z + ov / (gv / gv2);
            }
            else
            {
                retz = l1Pt1.Z - ov / (gv / gv2);
            }

            return retz;
        }




        #endregion

    }
}
