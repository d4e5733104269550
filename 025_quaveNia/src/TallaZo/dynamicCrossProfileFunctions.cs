/*
 * Supplies the 2D cross-section geometry used while building a dynamic cross profile, with Y as
 * the distance from the axis and Z as the height, mapped onto GeoPoint X and Y. One lazily created
 * instance holds a GeoTool and reaches horizons, the planum, the ground and error reporting
 * through dynamicCrossProfile._Instance. Most methods build helper lines from the given
 * coordinates, lengthen them with LineChangeLength, pass them to GetMeetPoint, and return the cut
 * through out parameters plus a bool. getSlopePoint builds a slope: it classifies the start point
 * with isPointOverHorizon, turns the angle, casts a ray and, for rounded RASQ slopes, calls
 * createRoundedSlope, which relies on findTangentFromGround. Slope arguments are used as radians
 * in Math.Cos and Math.Tan, the form getSlopeAsRadian returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static zendeRa.lineSegment;
using GeometrieManager;
using solsaBex;

namespace TallaZo
{
    internal sealed class dynamicCrossProfileFunctions
    {
        /// <summary>
        /// Holds the shared instance; it stays null until _Instance is first read.
        /// </summary>
        static dynamicCrossProfileFunctions instance = null;
        /// <summary>
        /// GeoTool used for the meet-point and length helpers; several methods call GeoTool.Get()
        /// directly instead, for the same kinds of operations.
        /// </summary>
        GeoTool geo = GeoTool.Get();

        /// <summary>
        /// The constructor is private, so the _Instance getter is the only place that creates an
        /// object.
        /// </summary>
        dynamicCrossProfileFunctions()
        {
        }
        public static dynamicCrossProfileFunctions _Instance
        {
            get
            {
                // Creates the instance on first access and returns that same object on every later
                // access.
                if (instance == null)
                {
                    instance = new dynamicCrossProfileFunctions();
                }
                return instance;
            }
        }

        /// <summary>
        /// Tests whether the outer planum point on the given side lies strictly above a reference
        /// horizon. The reference is the ground horizon when isGroundHorizon is set, otherwise
        /// ukMuboTotalHorizon. A missing horizon gives false with a message in mssg. Points that
        /// are on, under or undefined relative to the horizon also give false, but this method adds
        /// no message for them.
        /// </summary>
        public bool isPlanumOverHorizon(GARVOTOR_profileSide side, bool isGroundHorizon, out string mssg)
        {
            mssg = "";
            GARVOTOR_Horizon hor = null;
            if (isGroundHorizon)
            {
                // If getGroundHorizon fails, its message is passed back unchanged and the method
                // stops.
                if (!dynamicCrossProfile._Instance.getGroundHorizon(out hor, out mssg)) { return false; }
            }
            else
            {
                hor = dynamicCrossProfile._Instance.ukMuboTotalHorizon;
            }

            // The planum is looked up before hor is checked, so a missing planum message takes
            // precedence over a missing reference horizon.
            GARVOTOR_Horizon hor_ck = dynamicCrossProfile._Instance.getHorizonByType(GARVOTOR_horizonType.Planum);
            if (hor_ck == null) { mssg = "Der Horizont für den Planum-Vergleich wurde nicht gefunden!"; return false; }
            if (hor == null)
            {
                if (isGroundHorizon)
                {
                    mssg = "Der Gelände-Horizont wurde nicht gefunden!";
                }
                else
                {
                    mssg = "Der KRQ wurde nicht gefunden!";
                }
                return false;
            }

            GARVOTOR_HorizonPoint p;
            // The left side uses the first entry of the sorted planum list and the right side uses
            // the last entry.
            if (side == GARVOTOR_profileSide.links)
            {
                p = hor_ck._ListOfHorizonPointsSortet[0];
            }
            else
            {
                p = hor_ck._ListOfHorizonPointsSortet.Last();
            }

            // Only the relation over counts as success; a point lying on the horizon within the
            // 0.001 tolerance returns false.
            if (isPointOverHorizon(p, hor) == GARVOTOR_relationToHorizon.over)
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Builds a vertical line from gpSlope down by the topsoil thickness at actStation and cuts
        /// it with the segment p1–p2. The method returns true only when GetMeetPoint reports
        /// MeetAbsolute. Any other result leaves y and z at 0. Example: gpSlope (5, 100) with a
        /// thickness of 0.3 gives the vertical line (5, 100)–(5, 99.7).
        /// </summary>
        public bool getCutWithMuboSide(double actStation, GeoPoint p1, GeoPoint p2, GeoPoint gpSlope,
            out double y, out double z)
        {
            // GeoPoint.X carries the axis distance Y and GeoPoint.Y carries the height Z, so
            // subtracting from the second component moves the point downward.
            GeoPoint verticalMuboPoint = new GeoPoint(gpSlope.X, gpSlope.Y - (dynamicCrossProfile._Instance.getTopSoilThickness(actStation)));
            GeoPoint retP = new GeoPoint();
            y = 0;
            z = 0;
            if(geo.GetMeetPoint(p1, p2, gpSlope, verticalMuboPoint, ref retP) == GeoTool.MeetPointDef.MeetAbsolute)
            {
                y = retP.X;
                z = retP.Y;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Cuts the line gpStart–gpEnd with the outermost planum segment on the given side and
        /// returns that cut as newY/newZ. A missing planum, fewer than two planum points, or an
        /// exception from GetMeetPoint is reported through addError and gives false. The kind of
        /// meet that GetMeetPoint returns is not checked.
        /// </summary>
        public bool getPlanumElongation(GeoPoint gpStart, GeoPoint gpEnd, GARVOTOR_profileSide side, out double newY, out double newZ)
        {
            newY = 0;
            newZ = 0;
            GeoPoint gpResult = new GeometrieManager.GeoPoint();
            GeoPoint plP1 = null;
            GeoPoint plP2 = null;

            GARVOTOR_Horizon planumHorizon = dynamicCrossProfile._Instance.getHorizonByType(GARVOTOR_horizonType.Planum);
            if (planumHorizon == null)
            {
                dynamicCrossProfile._Instance.addError("\'PLANUM\' wurde nicht gefunden!", "", "");
                return false;
            }

            // The point count is taken from _DictOfHorizonPoints, while the segment points are
            // read from _ListOfHorizonPointsSortet below.
            if (planumHorizon._DictOfHorizonPoints.Values.Count < 2)
            {
                dynamicCrossProfile._Instance.addError("Der \'PLANUM\' besitzt weniger als zwei Punkte!", "", "");
                return false;
            }

            // The list is sorted here only when it has more than three entries; lists of two or
            // three entries are used in their current order.
            if (planumHorizon._ListOfHorizonPointsSortet.Count > 3)
            {
                planumHorizon._ListOfHorizonPointsSortet.Sort();
            }

            // The left side uses the first two points of the list and the right side uses the last
            // two, so the line is always cut with an end segment of the planum.
            if (side == GARVOTOR_profileSide.links)
            {
                plP1 = new GeoPoint(planumHorizon._ListOfHorizonPointsSortet[0].y, planumHorizon._ListOfHorizonPointsSortet[0].z);
                plP2 = new GeoPoint(planumHorizon._ListOfHorizonPointsSortet[1].y, planumHorizon._ListOfHorizonPointsSortet[1].z);
            }
            else
            {
                plP1 = new GeoPoint(planumHorizon._ListOfHorizonPointsSortet[planumHorizon._ListOfHorizonPointsSortet.Count - 2].y, planumHorizon._ListOfHorizonPointsSortet[planumHorizon._ListOfHorizonPointsSortet.Count - 2].z);
                plP2 = new GeoPoint(planumHorizon._ListOfHorizonPointsSortet.Last().y, planumHorizon._ListOfHorizonPointsSortet.Last().z);
            }

            try
            {
                geo.GetMeetPoint(gpStart, gpEnd, plP1, plP2, ref gpResult);
                newY = gpResult.X;
                newZ = gpResult.Y;
            }
            catch
            {
                dynamicCrossProfile._Instance.addError("Fehler beim Berechnen des Planumspunktes!", "", "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Radian = Neigung/200*PI
        /// </summary>
        /// <param name="slope"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        public double getSlopeAsRadian(double slope, GARVOTOR_profileUnit unit)
        {
            // A zero slope returns 0 for every unit, which also keeps the einsZuN branch from
            // dividing by zero.
            if (slope == 0) { return 0; }

            switch (unit)
            {
                // A percent value is treated as rise over run. Example: 10 % becomes atan(0.1) ≈
                // 0.0997 rad.
                case GARVOTOR_profileUnit.Prozent:
                    slope = slope / 100;
                    return (double)Math.Atan(slope);
                // Gon has 400 units to the full circle. Example: 100 gon becomes π/2.
                case GARVOTOR_profileUnit.Gon:
                    return (double)(slope * Math.PI / 200);
                case GARVOTOR_profileUnit.Grad:
                    return (double)(slope * Math.PI / 180);
                // A ratio of 1:n becomes atan(1/n). Example: 1:2 gives atan(0.5) ≈ 0.4636 rad.
                case GARVOTOR_profileUnit.einsZuN:
                    slope = 1 / slope;
                    return (double)Math.Atan(slope);
                // An unknown unit yields 0, the same result as a flat slope.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Compares a point's height with a reference height, using a tolerance of 0.001 for the on
        /// case before testing over or under.
        /// </summary>
        GARVOTOR_relationToHorizon testPointRelation(GARVOTOR_HorizonPoint point, double otherZ)
        {
            if (Math.Abs(point.z - otherZ) < 0.001)
            {
                return GARVOTOR_relationToHorizon.on;
            }
            else if (point.z > otherZ)
            {
                return GARVOTOR_relationToHorizon.over;
            }
            else if (point.z < otherZ)
            {
                return GARVOTOR_relationToHorizon.under;
            }
            // Reached only when point.z or otherZ is NaN, because every comparison with NaN is
            // false.
            return GARVOTOR_relationToHorizon.undefined;

        }

        /// <summary>
        /// Classifies a point against a horizon that may lie off the ground surface, with
        /// verticalOffset raising the horizon height. The method walks the sorted points and uses
        /// the first one whose y matches within 0.001, or the first pair of points that strictly
        /// brackets point.y. If neither is found, it asks the horizon for an extrapolated height. A
        /// null horizon or a null point gives undefined.
        /// </summary>
        public GARVOTOR_relationToHorizon isPointOverHorizon(GARVOTOR_HorizonPoint point, GARVOTOR_Horizon hor, double verticalOffset = 0)
        {
            if (hor == null || point == null) { return GARVOTOR_relationToHorizon.undefined; }

            GARVOTOR_HorizonPoint prevPoint = null;
            int actInd = 0;
            bool isExtraploated;
            double eleExtra;

            //HorizonPoints befinden sich nicht zwingend am Tag, z.B. PZ

            foreach (var item in hor._ListOfHorizonPointsSortet)
            {
                var refPoint = item;
                // For each horizon point, the exact y match is tested before the bracket test, so
                // a point that coincides with a vertex uses that vertex height directly.
                if (Math.Abs(point.y - refPoint.y) < 0.001)
                {
                    return testPointRelation(point, refPoint.z + verticalOffset);
                }
                else if (actInd > 0 && point.y > prevPoint.y && point.y < refPoint.y)
                {
                    var rest_dist = point.y - prevPoint.y;
                    var actotherZ = prevPoint.z + ((refPoint.z - prevPoint.z) * rest_dist) / (refPoint.y - prevPoint.y);
                    return testPointRelation(point, actotherZ + verticalOffset);
                }
                actInd++;
                prevPoint = refPoint;
            }
            // Reached when no vertex or bracket matched, for instance when point.y lies outside
            // the horizon's y range or the list is empty.
            eleExtra = hor.getExtraplolatedElevation(point.y, out isExtraploated);
            // An elevation obtained by extrapolation is not trusted, so points beyond the horizon
            // ends stay undefined.
            if (isExtraploated)
            {
                return GARVOTOR_relationToHorizon.undefined;
            }
            return testPointRelation(point, eleExtra);
        }

        /// <summary>
        /// Casts a ray from the reference point to the horizon. The slope direction is adjusted for
        /// the side and for whether the point lies over or under the horizon. Returns false when
        /// the relation is undefined or when the ray does not cut the horizon.
        /// </summary>
        public bool getSlopePoint(double refpY, double refpZ, GARVOTOR_Horizon hor, GARVOTOR_profileSide side, ref double slope, bool isRASQ, bool isRounded,
            out double y, out double z, out GARVOTOR_relationToHorizon rel, out List<GARVOTOR_secondaryPoint> pointList)
        {
            // The reference point is wrapped as a horizon point so that isPointOverHorizon can
            // classify it; pointList stays null unless a rounded slope is built.
            GARVOTOR_HorizonPoint p = new GARVOTOR_HorizonPoint(refpY, refpZ);
            pointList = null;

            y = 0;
            z = 0;

            double oldZ = 0;
            // The relation decides both whether a ray is cast at all and how the slope angle is
            // turned before casting.
            rel = isPointOverHorizon(p, hor);

            if (rel == GARVOTOR_relationToHorizon.undefined) { return false; }

            // A start point already lying on the horizon is returned as the slope foot, and slope
            // is left unchanged.
            if (rel == GARVOTOR_relationToHorizon.on)
            {
                y = p.y;
                z = p.z;

                return true;

            }
            else if (rel == GARVOTOR_relationToHorizon.over)
            {
                // slope is a ref parameter, so every change made here is seen by the caller. On
                // the right side a point above the horizon gets a non-positive angle. On the left
                // side π is added. Example: 0.5 becomes 3.6416.
                if (side == GARVOTOR_profileSide.rechts)
                {
                    if (slope > 0)
                    {
                        slope = slope * -1;
                    }
                }
                else if (side == GARVOTOR_profileSide.links)
                {
                    slope = Math.PI + (slope);
                }
            }
            else if (rel == GARVOTOR_relationToHorizon.under)
            {
                // Below the horizon, only a positive left-side angle is mirrored to π − slope (0.5
                // becomes 2.6416); right-side angles stay as given.
                if (side == GARVOTOR_profileSide.links)
                {
                    if (slope > 0)
                    {
                        slope = Math.PI - slope;
                    }
                }
            }

            GeoPoint p1 = new GeoPoint(p.y, p.z);

            GeoPoint p2 = new GeoPoint();
            // Casts a ray of length 100 from the start point in the adjusted direction;
            // findIntersectToHorizon then looks for the cut of this ray with the horizon.
            bool isCalced = GeoTool.Get().CalculatePointVector(p1, 100, slope, ref p2);

            bool retBool = hor.findIntersectToHorizon(p1, p2, true, false, side, out y, out z);
            // When no cut is found, false is returned and y and z hold whatever
            // findIntersectToHorizon wrote.
            if (!retBool) { return false; }

            // For RASQ, when the cut lies within 2 in height of the start, the toe is forced 3
            // outward from the start and placed on the horizon there. oldZ keeps the slope height
            // of the unmodified cut and is passed on as the rounding height.
            if (isRASQ) //Spezielle Anpassungen, wenn RASQ = true
            {
                // Example: start height 50.0 and cut height 48.8 give oldZ 1.2, which is below 2.
                // On the right side with p.y 10, the foot moves to y 13, and its height comes from
                // the horizon at 13.
                oldZ = Math.Abs(z - p.z);
                if (oldZ < 2)
                {
                    if (side == GARVOTOR_profileSide.links)
                    {
                        y = p.y - 3;
                    }
                    else
                    {
                        y = p.y + 3;
                    }
                    z = hor.getElevationAtAxisDistance(y);
                }
            }

            // p2 is overwritten with the final foot, so createRoundedSlope receives the start
            // point and the possibly moved foot.
            p2.X = y;
            p2.Y = z;

            // pointList is filled only when both flags are set; in every other case it is null on
            // return.
            if (isRASQ && isRounded)
            {
                createRoundedSlope(p1, p2, slope, side, oldZ, out pointList);
            }

            return true;
        }

        /// <summary>
        /// Finds the ground segment that governs yEnd and the ground height there. Left of the
        /// first ground point, the first segment is used; right of the last point, the last segment
        /// is used. Each of these is lengthened by 30 on its outer end and extended linearly.
        /// Inside the range, the segment that strictly brackets yEnd is used. Returns false when
        /// there is no ground horizon or it has fewer than two points.
        /// </summary>
        public bool findTangentFromGround(double yEnd, out GeoLine retSegment, out double endZ)
        {
            retSegment = new GeoLine();
            endZ = 0;
            GARVOTOR_Horizon grHor = dynamicCrossProfile._Instance.getHorizonByType(GARVOTOR_horizonType.ground);
            if (grHor != null)
            {
                if (grHor._ListOfHorizonPointsSortet.Count > 1)
                {
                    if (yEnd<grHor._ListOfHorizonPointsSortet[0].y)
                    {
                        var p1 = new GeoPoint();
                        p1.X = grHor._ListOfHorizonPointsSortet[0].y;
                        p1.Y = grHor._ListOfHorizonPointsSortet[0].z;
                        var p2 = new GeoPoint();
                        p2.X = grHor._ListOfHorizonPointsSortet[1].y;
                        p2.Y = grHor._ListOfHorizonPointsSortet[1].z;
                        //+30 aufs Ende der Tangente addieren:
                        GeometrieManager.GeoTool.Get().LineChangeLength(ref p1, ref p2, 30.0, 0.0);

                        retSegment.SP = p1;
                        retSegment.EP = p2;
                        // Lengthening keeps the line's gradient, so endZ is a linear extrapolation
                        // from p2. Example: gradient 0.2, p2 (−5, 101) and yEnd −12 give 101 +
                        // 0.2·(−7) = 99.6.
                        endZ = p2.Y + (p1.Y - p2.Y) / (p1.X - p2.X) *
                            (yEnd - p2.X);
                        return true;
                    }
                    else if (yEnd>grHor._ListOfHorizonPointsSortet.Last().y)
                    {
                        int pCount = grHor._ListOfHorizonPointsSortet.Count;
                        var p1 = new GeoPoint();
                        p1.X = grHor._ListOfHorizonPointsSortet[pCount - 2].y;
                        p1.Y = grHor._ListOfHorizonPointsSortet[pCount - 2].z;
                        var p2 = new GeoPoint();
                        p2.X = grHor._ListOfHorizonPointsSortet.Last().y;
                        p2.Y = grHor._ListOfHorizonPointsSortet.Last().z;
                        //+30 aufs Ende der Tangente addieren:
                        var retBool = GeometrieManager.GeoTool.Get().LineChangeLength(ref p1, ref p2, 0.0, 30.0);

                        retSegment.SP = p1;
                        retSegment.EP = p2;
                        endZ = p1.Y + (p2.Y - p1.Y) / (p2.X - p1.X) *
                            (yEnd - p1.X);
                        return true;
                    }

                    // Interior matching uses strict inequalities, so only a segment that strictly
                    // brackets yEnd sets retSegment and endZ.
                    for (int i = 1; i < grHor._ListOfHorizonPointsSortet.Count; i++)
                    {
                        double p1X = grHor._ListOfHorizonPointsSortet[i - 1].y;
                        double p2X = grHor._ListOfHorizonPointsSortet[i].y;

                        if (yEnd > p1X && yEnd < p2X)
                        {
                            double p1Z = grHor._ListOfHorizonPointsSortet[i - 1].z;
                            double p2Z = grHor._ListOfHorizonPointsSortet[i].z;

                            retSegment.SP.X = p1X;
                            retSegment.SP.Y = p1Z;
                            retSegment.EP.X = p2X;
                            retSegment.EP.Y = p2Z;

                            // Linear interpolation between the two bracketing ground points.
                            // Example: (0, 10) to (4, 12) at yEnd 1 gives 10.5.
                            endZ = p1Z + ((p2Z - p1Z) / (p2X - p1X)) * (yEnd - p1X);

                            break;
                        }
                    }
                    return true;
                }
            }
            // Reached when there is no ground horizon or it has fewer than two points.
            return false;
        }

        /// <summary>
        /// Replaces the sharp break at the slope foot with an arc towards the ground. The radius
        /// prevDist comes from the slope height. The arc starts on the slope line prevDist before
        /// the foot and ends at pFK, the cut of the ground segment with a circle of radius prevDist
        /// around the foot. Eight arc points plus the ground point at distance prevDist outward are
        /// returned in pointList. Early exits leave the list empty.
        /// </summary>
        public void createRoundedSlope(GeoPoint startSlope, GeoPoint endSlope, double slope, GARVOTOR_profileSide side, double height,
            out List<GARVOTOR_secondaryPoint> pointList)
        {
            GeoPoint pFK = new GeoPoint();
            double prevDist = 3;
            pointList = new List<GARVOTOR_secondaryPoint>();

            // Lower slopes get a smaller rounding. Example: height 1.2 gives prevDist 1.8, while
            // heights of 2 or more keep 3.
            if (height < 2)
            {
                prevDist = height * 1.5;
            }

            GeoPoint refGround = new GeoPoint();
            GeoLine retLine;
            double endZ;

            if (side == GARVOTOR_profileSide.links)
            {
                refGround.X = endSlope.X - prevDist;
                if (!findTangentFromGround(endSlope.X - prevDist, out retLine, out endZ))
                {
                    //keine Schnittmenge wurde gefunden:
                    return;
                }
            }
            else
            {
                refGround.X = endSlope.X + prevDist;
                //Schauen, ob die Tangeten den Horizont schneiden
                if (!findTangentFromGround(endSlope.X + prevDist, out retLine, out endZ))
                {
                    //keine Schnittmenge wurde gefunden:
                    return;
                }
            }
            // refGround is the ground point at distance prevDist outward from the foot; it becomes
            // the last entry of pointList.
            refGround.Y = endZ;

            //----------------------------------------------------------------------

            GeoArc roundArc = new GeoArc();
            // The circle is centred on the original foot, before the slope line is shortened
            // below.
            bool retBoolArcBuild = roundArc.Create(endSlope.X, endSlope.Y, prevDist);

            GeometrieManager.GeoToolIntersection iSection = new GeoToolIntersection();
            // Only absolute cuts are collected, and they are sorted so that cut 0 and cut 1 come
            // in a fixed order.
            iSection.CurrentPerformMode = GeometrieManager.GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
            iSection.DoSortPoints = true;
            iSection.SetData(retLine, roundArc);

            GeoToolIntersectionPoint iPoint = null;
            GeoToolIntersectionPoint iPoint2 = null;
            if (iSection.Perform())
            {
                //nur ein Schnittpunkt vorhanden:
                if (iSection.GetCutCount() == 1)
                {
                    iPoint = iSection.GetCutPoint(0);
                    pFK = new GeoPoint(iPoint.X, iPoint.Y);
                }
                //prüfen, ob in Abhängigkeit der Schnittpunkte der Lot-Schnittpunkt mit dem Horizont vorhanden ist:
                //Wenn mehrere vorhanden sind, schauen wir uns an, ob der Punkt auf der 
                //entsprechnden Seite... (links/rechts) liegt

                if (iSection.GetCutCount() > 1)
                {
                    // With several cuts, only the first two are compared: the one lying further
                    // outward than the foot on the given side becomes pFK.
                    iPoint = iSection.GetCutPoint(0);
                    iPoint2 = iSection.GetCutPoint(1);
                }

                if (iPoint2 != null)
                {
                    if (side == GARVOTOR_profileSide.links)
                    {
                        if (iPoint.X < endSlope.X)
                        {
                            pFK = new GeoPoint(iPoint.X, iPoint.Y);
                        }
                        else
                        {
                            pFK = new GeoPoint(iPoint2.X, iPoint2.Y);
                        }
                    }
                    else//rechts
                    {
                        if (iPoint.X > endSlope.X)
                        {
                            pFK = new GeoPoint(iPoint.X, iPoint.Y);
                        }
                        else
                        {
                            pFK = new GeoPoint(iPoint2.X, iPoint2.Y);
                        }
                    }
                }
            }
            else
            {
                // Without any cut of the ground segment and the circle, no rounding is produced
                // and pointList stays empty.
                return;
            }




            //Punkt auf der Lotgeraden
            GeoPoint t1 = new GeoPoint(endSlope.X, endSlope.Y);

            //Den eigentlichen Startpunkt extra berechnen und die Böschungsgerade um Radius kürzen:
            GeometrieManager.GeoTool.Get().LineChangeLength(ref startSlope, ref endSlope, 0, prevDist * (-1));

            // t1 keeps the original foot, because endSlope was just pulled back by prevDist along
            // the slope line and now marks where the arc leaves the slope.
            GeoPoint t2 = new GeoPoint();
            GeoPoint t3 = new GeoPoint();
            GeoPoint retP = new GeoPoint();
            double dir;

            //Gerade erzeugen, die senkrecht auf der Böschungsgeraden steht
            dir = GeometrieManager.GeoTool.Get().CoordDirection(startSlope.X, startSlope.Y, endSlope.X, endSlope.Y);
            // Turning the slope direction by a quarter turn gives the normal at the arc start; t2
            // lies 5 along that normal.
            dir -= (Math.PI / 2);
            GeometrieManager.GeoTool.Get().CalculatePointVector(endSlope, 5, dir, ref t2);

            //Gerade erzeugen, die zwischen PGK-FK und dem Startpunkt des Bogens liegt
            dir = GeometrieManager.GeoTool.Get().CoordDirection(pFK.X, pFK.Y, t1.X, t1.Y);
            // pFK lies on the circle around t1, so the line through pFK perpendicular to pFK–t1 is
            // a tangent of that circle. The arc centre is sought along this line.
            dir += (Math.PI / 2);
            GeometrieManager.GeoTool.Get().CalculatePointVector(pFK, 5, dir, ref t3);

            // The two normals meet at retP, which is used as the arc centre; the kind of meet is
            // not checked.
            GeoTool.MeetPointDef meetDef = geo.GetMeetPoint(endSlope, t2, pFK, t3, ref retP);

            //Abstand vom PSK bis zum MP berechnen:
            double dist = GeometrieManager.GeoTool.Get().CoordDistance2D(retP.X, retP.Y, endSlope.X, endSlope.Y);



            double locDir = GeometrieManager.GeoTool.Get().CoordDirection(retP.X, retP.Y, endSlope.X, endSlope.Y);
            // The angle from retP to the arc start and the angle to pFK are split into nine equal
            // steps. Example: directions 1.0 and 1.9 give a step of 0.1, and the loop below yields
            // points at 1.1 through 1.8.
            double deltaDir = (GeometrieManager.GeoTool.Get().CoordDirection(retP.X, retP.Y, pFK.X, pFK.Y) - locDir) / 9;

            GeoPoint p3 = new GeoPoint();
            // The loop runs for i = 1 to 8, so exactly eight intermediate points are added; the
            // arc start and pFK themselves are not added.
            for (int i = 1; i < 9; i++)
            {
                locDir += deltaDir;
                // Each point is placed at radius dist from retP, so all of them lie on one circle
                // through the arc start.
                bool retBool = GeometrieManager.GeoTool.Get().CalculatePointVector(retP, dist, locDir, ref p3);

                //berechneten Punkt in die Profillinie schreiben:
                var sPoint = new GARVOTOR_secondaryPoint(99);
                sPoint._Y = p3.X;
                sPoint._Z = p3.Y;
                sPoint._PointName = "";
                pointList.Add(sPoint);
            }

            //letzten PKt auch in die PL schreiben:
            var ssPoint = new GARVOTOR_secondaryPoint(99);
            // The closing point is the ground point refGround, not pFK.
            ssPoint._Y = refGround.X;
            ssPoint._Z = refGround.Y;
            ssPoint._PointName = "";
            pointList.Add(ssPoint);
        }

        /// <summary>
        /// returns Y & Z values according to direction, slope and distance
        /// </summary>
        /// <param name="refPointY"></param>
        /// <param name="refPointZ"></param>
        /// <param name="distance"></param>
        /// <param name="slope"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        public bool getPointPolar(double refPointY, double refPointZ, double distance, double slope, out double y, out double z)
        {
            // Plain polar step: y = refPointY + distance·cos(slope) and z = refPointZ +
            // distance·sin(slope). Example: distance 10 and slope 0.1 add 9.950 to y and 0.998 to
            // z. Double arithmetic does not throw here, so NaN or infinite inputs end up in y and
            // z.
            y = 0;
            z = 0;
            try
            {
                y = refPointY + distance * Math.Cos(slope);
                z = refPointZ + distance * Math.Sin(slope);
            }
            catch
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// returns Y & Z values according to direction, slope but no distance defined
        /// </summary>
        /// <param name="refPointY"></param>
        /// <param name="refPointZ"></param>
        /// <param name="slope"></param>
        /// <param name="heigth"></param>
        /// <param name="isAbsolut"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        public bool getPointPolarHeigth(double refPointY, double refPointZ, double slope, double heigth, bool isAbsolut, out double y, out double z)
        {
            // Intersects a horizontal line at the target height with the line through the
            // reference point that rises by tan(slope) per unit of Y. The height is absolute when
            // isAbsolut is set, otherwise relative to refPointZ. Example: ref (0, 100), slope
            // atan(0.5) and a relative height of −2 give the line z = 98 and the cut y −4, z 98.
            y = 0;
            z = 0;
            GeoPoint p1 = new GeoPoint();
            GeoPoint p2 = new GeoPoint();
            GeoPoint p3 = new GeoPoint();
            GeoPoint p4 = new GeoPoint();
            GeoPoint meetPoint = new GeoPoint();

            // The horizontal line is spanned from refPointY − 100 to refPointY + 100.
            p1.X = refPointY - 100;
            p2.X = refPointY + 100;
            if (isAbsolut)
            {
                p1.Y = heigth;
                p2.Y = heigth;
            }
            else
            {
                p1.Y = refPointZ + heigth;
                p2.Y = refPointZ + heigth;
            }

            p4.X = refPointY;
            p4.Y = refPointZ;
            try
            {
                p3.X = p4.X + 100;
                // The second point of the slope line lies 100 further in Y, so its height change
                // is 100·tan(slope).
                p3.Y = p4.Y + 100 * Math.Tan(slope);

                // The kind of meet is not checked; only an exception makes the method return
                // false.
                GeoTool.MeetPointDef retValue = geo.GetMeetPoint(p1, p2, p4, p3, ref meetPoint);

                y = meetPoint.X;
                z = meetPoint.Y;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// returns Y & Z values according to direction, slope, horizontal distance from axis but no vertical value calculated
        /// </summary>
        /// <param name="refPointY"></param>
        /// <param name="refPointZ"></param>
        /// <param name="slope"></param>
        /// <param name="distance"></param>
        /// <param name="isAbsolut"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        public bool getPointPolarAxisDist(double refPointY, double refPointZ, double slope, double distance, bool isAbsolut, out double y, out double z)
        {
            // Intersects a vertical line with the line through the reference point that has
            // gradient tan(slope). The vertical line sits at Y = distance when isAbsolut is set,
            // otherwise at refPointY + distance. Example: ref (2, 100), gradient −0.04 and a
            // relative distance of 5 give y 7, z 99.8.
            y = 0;
            z = 0;
            // A distance with absolute value below 0.001 is rejected with an error on the active
            // object, in both the absolute and the relative case.
            if (Math.Abs(distance) < 0.001)
            {
                dynamicCrossProfile._Instance._ActiveObject.addError("Division durch Null.");
                return false;
            }
            GeoPoint p1 = new GeoPoint();
            GeoPoint p2 = new GeoPoint();
            GeoPoint p3 = new GeoPoint();
            GeoPoint p4 = new GeoPoint();
            GeoPoint meetPoint = new GeoPoint();

            // The vertical line runs from refPointZ − 100 to refPointZ + 100.
            p1.Y = refPointZ - 100;
            p2.Y = refPointZ + 100;
            if (isAbsolut)
            {
                p1.X = distance;
                p2.X = distance;
            }
            else
            {
                p1.X = refPointY + distance;
                p2.X = refPointY + distance;
            }

            p4.X = refPointY;
            p4.Y = refPointZ;
            try
            {
                p3.X = p4.X + 100;
                p3.Y = p4.Y + 100 * Math.Tan(slope);

                GeoTool.MeetPointDef retValue = geo.GetMeetPoint(p1, p2, p4, p3, ref meetPoint);

                y = meetPoint.X;
                z = meetPoint.Y;
            }
            catch (Exception ex)
            {
                // The exception text is recorded on the active object before false is returned.
                dynamicCrossProfile._Instance._ActiveObject.addError(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// returns Y & Z values of the intersection of two lines, each shifted parallel by its distance
        /// </summary>
        /// <returns></returns>
        public void getPointByTwoSlopes(double y1, double z1, double y2, double z2, double y3, double z3, double y4, double z4, double dist1, double dist2,
           out double y, out double z, bool isV5Calculation)
        {
            // Offsets the line through (y1,z1)–(y2,z2) by dist1 and the line through
            // (y3,z3)–(y4,z4) by dist2, then returns their meet point. If GetMeetPoint throws, y
            // and z stay 0 and nothing signals the failure, because the method returns void.
            y = 0; z = 0;
            GeoPoint pRet = new GeoPoint();
            GeoPoint cp11 = new GeoPoint(y1, z1);
            GeoPoint cp12 = new GeoPoint(y2, z2);

            GeoPoint cp21 = new GeoPoint(y3, z3);
            GeoPoint cp22 = new GeoPoint(y4, z4);

            GeoPoint gP11 = new GeoPoint();
            GeoPoint gP12 = new GeoPoint();
            GeoPoint gP21 = new GeoPoint();
            GeoPoint gP22 = new GeoPoint();

            // Without V5, the sign of each offset follows the Y order of the two points: a line
            // running towards smaller or equal Y gets the negated distance. With V5,
            // getParallelDistance offsets relative to the direction from the first point to the
            // second.
            if (!isV5Calculation)
            {
                if (cp11.X < cp12.X) { geo.CalculateParallelLine(cp11, cp12, gP11, gP12, dist1); } else { geo.CalculateParallelLine(cp11, cp12, gP11, gP12, -dist1); }
                if (cp21.X < cp22.X) { geo.CalculateParallelLine(cp21, cp22, gP21, gP22, dist2); } else { geo.CalculateParallelLine(cp21, cp22, gP21, gP22, -dist2); }
            }

            else
            {
                getParallelDistance(y1, z1, y2, z2, dist1, out gP11, out gP12);
                getParallelDistance(y3, z3, y4, z4, dist2, out gP21, out gP22);
            }
            try
            {
                geo.GetMeetPoint(gP11, gP12, gP21, gP22, ref pRet);
                y = pRet.X;
                z = pRet.Y;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shifts both points of a line by distance along the direction of the line turned by −π/2,
        /// so the sign of distance picks the side. An exact zero distance returns plain copies of
        /// the input points.
        /// </summary>
        private void getParallelDistance(double y1, double z1, double y2, double z2, double distance, out GeoPoint gp1n, out GeoPoint gp2n)
        {
            GeoPoint gp1 = new GeoPoint();
            GeoPoint gp2 = new GeoPoint();
            gp1n = new GeoPoint();
            gp2n = new GeoPoint();

            if (distance != 0)
            {
                gp1.X = y1;
                gp1.Y = z1;
                gp2.X = y2;
                gp2.Y = z2;

                //Berechne Azimut und ziehe Paralleldistanz ab um rechtsbezogene Parallele zu bekommen
                double dir = geo.PointDirection(gp1, gp2);

                //Azimut muss 90° (0,5 * PI) nach links gedreht werden, um 90° zur Linie zu erhalten
                dir = dir - (0.5 * Math.PI);

                //versetze den Punkte jeweils im Azimut um die entsprechende Distanz
                double retY2 = 0, retZ2 = 0;
                double retY1=0, retZ1=0;
                bool retVal = geo.CalculatePointVectorCoord(y1, z1, (double)distance, dir,
                    out retY1, out retZ1);
                bool retVal2 = geo.CalculatePointVectorCoord(y2, z2, (double)distance, dir,
                    out retY2, out retZ2);

                gp1n.X = retY1;
                gp1n.Y = retZ1;
                gp2n.X = retY2;
                gp2n.Y = retZ2;
            }
            else
            {
                gp1n.X = y1;
                gp1n.Y = z1;
                gp2n.X = y2;
                gp2n.Y = z2;
            }
        }

        /// <summary>
        /// Takes the horizon that owns the named start point (found by its horizonKZ) and collects
        /// its sorted points from the start point through the end point. It then either raises them
        /// by dist or builds a parallel polyline at distance dist. When a name cannot be resolved,
        /// an empty polyline is returned.
        /// </summary>
        public GeoObjectPolyline parallelHorizon(string startPointName, string endPointName, double dist,double leftSlope,double rightSlope, GARVOTOR_parallelType pType )
        {
            GARVOTOR_HorizonPoint startPoint = dynamicCrossProfile._Instance.getRefPointByName(startPointName);
            GARVOTOR_HorizonPoint endPoint = dynamicCrossProfile._Instance.getRefPointByName(endPointName);
            GeoObjectPolyline hor = new GeoObjectPolyline();
            GeoObjectPolyline horParallel = new GeoObjectPolyline();
            if (startPoint == null || endPoint == null) { return horParallel; }
            GeoPoint gp;

            //z.B. Ackerplanum, etc.
            int kz = startPoint.horizonKZ;
            bool isSame = false;

            GARVOTOR_Horizon locHor = dynamicCrossProfile._Instance.getHorizonByKZ(kz, true);
            locHor.sortHorizonPoints();

            // Collection starts at the start point and stops after the end point. If the end point
            // comes first in the sorted list, the loop breaks before anything is collected. If the
            // end point is never met, collection runs to the end of the list.
            foreach (var item in locHor._ListOfHorizonPointsSortet)
            {
                if (item.Equals(startPoint))
                {
                    isSame = true;
                }

                if (isSame)
                {
                    gp = new GeoPoint();
                    gp.X = item.y;
                    gp.Y = item.z;
                    hor.AddPoint(gp);
                }

                if (item.Equals(endPoint))
                {
                    break;
                }
            }

            if (hor.PL.Count>1)
            {
                // For deltaZ, the collected points are lifted in place and the collected polyline
                // itself is returned. Example: dist 0.12345 adds 0.123 to every height.
                if(pType == GARVOTOR_parallelType.deltaZ)
                {
                    foreach (var item in hor.PL)
                    {
                        item.Y += Math.Round(dist, 3);
                    }
                    return hor;
                }
                // Every other parallel type returns the result of CreateParallel with the
                // unrounded dist.
                horParallel = hor.CreateParallel(dist);
                return horParallel;
            }
            else
            {
                // With fewer than two collected points, an error is added and the empty polyline
                // is returned.
                dynamicCrossProfile._Instance.addError("Achsparallele konnte nicht erzeugt werden!", "", "");
                return horParallel;
            }
        }
        
        /// <summary>
        /// Lengthens the line p1→p2 beyond p2 by distance and returns the moved end point. A
        /// negative distance shortens the line, as createRoundedSlope uses it. Example: (0,0)→(3,4)
        /// with distance 5 gives (6,8).
        /// </summary>
        public bool getPointByElongation(double p1Y, double p1Z, double p2Y, double p2Z, double distance, out double pNY, out double pNZ)
        {
            pNY = 0;
            pNZ = 0;
            GeoPoint p1 = new GeoPoint();
            GeoPoint p2 = new GeoPoint();
            p1.X = p1Y;
            p1.Y = p1Z;
            p2.X = p2Y;
            p2.Y = p2Z;

            try
            {
                geo.LineChangeLength(ref p1, ref p2, 0, distance);
                pNY = p2.X;
                pNZ = p2.Y;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Continues the line p1→p2 from p2 to an absolute axis distance. The direction of the line
        /// is passed as the slope to getPointPolarAxisDist, with isAbsolut set, so the vertical
        /// line sits at Y = absolutY. The bool result of that call is not passed on; this method
        /// returns true unless an exception escapes.
        /// </summary>
        public bool getPointByElongationAbsolut(double p1Y, double p1Z, double p2Y, double p2Z, double absolutY, out double pNY, out double pNZ)
        {
            GeoPoint p1 = new GeoPoint();
            GeoPoint p2 = new GeoPoint();
            p1.X = p1Y;
            p1.Y = p1Z;
            p2.X = p2Y;
            p2.Y = p2Z;

            // A line running towards smaller Y, or a vertical line whose second point is lower,
            // mirrors the target to the other side of the axis. Example: absolutY 8 becomes −8.
            if (p2Y < p1Y)
            {
                absolutY = absolutY * (-1);
            }
            else if (p2Y == p1Y)
            {
                if (p2Z < p1Z)//zweiter Punkt liegt 'oberhalb' der Geraden
                {
                    absolutY = absolutY * (-1);
                }
            }
            pNY = 0;
            pNZ = 0;
            try
            {

                double dir = geo.PointDirection(p1, p2);
                bool retValue = getPointPolarAxisDist(p2Y, p2Z, dir, absolutY, true, out pNY, out pNZ);
            }
            catch
            {
                return false;
            }
            return true;
        }
        
        public bool getPointByElongationToLine(double p1Y, double p1Z, double p2Y, double p2Z, double p3Y, double p3Z, double p4Y, double p4Z,out double pNY, out double pNZ)
        {
            // Overload without a parallel offset; it delegates with parallelDist 0.
            return getPointByElongationToLine(p1Y, p1Z, p2Y, p2Z, p3Y, p3Z, p4Y, p4Z, 0.0, out pNY, out pNZ);
        }
        /// <summary>
        /// Returns the meet point of the line p1–p2 with the line p3–p4. When the absolute value of
        /// parallelDist exceeds 0.001, the second line is first replaced by its parallel at that
        /// distance. The kind of meet is not checked; only an exception gives false.
        /// </summary>
        public bool getPointByElongationToLine(double p1Y, double p1Z, double p2Y, double p2Z, double p3Y, double p3Z, double p4Y, double p4Z,
            double parallelDist, out double pNY, out double pNZ)
        {
            pNY = 0;
            pNZ = 0;
            GeoPoint p1 = new GeoPoint();
            GeoPoint p2 = new GeoPoint();
            GeoPoint p3 = new GeoPoint();
            GeoPoint p4 = new GeoPoint();
            GeoPoint meetPoint = new GeoPoint();

            p1.X = p1Y;
            p1.Y = p1Z;

            p2.X = p2Y;
            p2.Y = p2Z;

            p3.X = p3Y;
            p3.Y = p3Z;

            p4.X = p4Y;
            p4.Y = p4Z;

            if (Math.Abs(parallelDist) > 0.001)
            {
                GeoLine sl = new GeoLine(p3, p4);
                GeoLine parLine = sl.CreateParallel(parallelDist);
                p3.set(parLine.SP);
                p4.set(parLine.EP);
            }

            try
            {
                GeoTool.MeetPointDef retValue = geo.GetMeetPoint(p1, p2, p3, p4, ref meetPoint);
            }
            catch
            {
                return false;
            }
            pNY = meetPoint.X;
            pNZ = meetPoint.Y;

            return true;
        }

        /// <summary>
        /// Berechnet Schnittpunkt mit einem gegebenen Horizont. Die Zeile p1p2 wird ausgehend von p1 verlängert.
        /// </summary>
        /// <param name="p1Y"></param>
        /// <param name="p1Z"></param>
        /// <param name="p2Y"></param>
        /// <param name="p2Z"></param>
        /// <param name="horizonID"></param>
        /// <param name="findType"></param>
        /// <param name="pNY"></param>
        /// <param name="pNZ"></param>
        /// <returns></returns>
        public bool getPointByElongationToHZ(double p1Y, double p1Z, double p2Y, double p2Z, int horizonID, GARVOTOR_CutLocation findType, out double pNY, out double pNZ)
        {
            // pNZ starts at −999, so callers that ignore the result can spot a missing cut. A
            // horizon that cannot be found makes the segment loop throw, which the catch turns
            // into false.
            pNY = 0;
            pNZ = -999;

            GARVOTOR_Horizon locHor = dynamicCrossProfile._Instance.getHorizonByKZ(horizonID, true);
            if (locHor != null) { locHor._ListOfHorizonPointsSortet.Sort(); }
            
            GeoPoint p1 = new GeoPoint(p1Y, p1Z);
            GeoPoint p2 = new GeoPoint(p2Y, p2Z);
            GeoPoint p3 = null;
            GeoPoint p4 = null;
            GeoPoint cutPoint = new GeoPoint();

            //Distanz vom P2 zum P1
            double initMeetDist = 0;
            double initDist = geo.CoordDistance2D(p1.X, p1.Y, p2.X, p2.Y);
            // The line is lengthened by 30 beyond p2; initDist keeps the original length so that
            // cuts lying between p1 and p2 can be dropped below.
            bool retBool = geo.LineChangeLength(ref p1, ref p2, 0, 30);//ziehe die Zeile für die Berechnung in die Länge --> ZE deutlich weiter ins Gelände schieben: 30

            System.Collections.Generic.List<GARVOTOR_sortPointDist> pointList = new List<GARVOTOR_sortPointDist>();
            try
            {
                for (int i = 1; i < locHor._ListOfHorizonPointsSortet.Count; i++)
                {
                    p3 = new GeoPoint(locHor._ListOfHorizonPointsSortet[i - 1].y, locHor._ListOfHorizonPointsSortet[i - 1].z);
                    p4 = new GeoPoint(locHor._ListOfHorizonPointsSortet[i].y, locHor._ListOfHorizonPointsSortet[i].z);
                    if (geo.GetMeetPoint(p1, p2, p3, p4, ref cutPoint) == GeoTool.MeetPointDef.MeetAbsolute)
                    {
                        // Only cuts beyond p2 are kept, ranked by how far past p2 they lie.
                        // Example: with a p1–p2 length of 5, a cut 12 from p1 scores 7 and is
                        // kept, while a cut 3 from p1 scores −2 and is dropped.
                        initMeetDist = geo.CoordDistance2D(p1.X, p1.Y, cutPoint.X, cutPoint.Y) - initDist;
                        if (initMeetDist > 0) { pointList.Add(new GARVOTOR_sortPointDist(cutPoint.X, cutPoint.Y, initMeetDist)); }
                    }
                }
                pointList.Sort(GARVOTOR_sortPointDist.CompareGeoPointDist);
                if (pointList.Count > 0)
                {
                    if (findType == GARVOTOR_CutLocation.first)
                    {
                        // The chosen cut is narrowed through float, so it keeps only about seven
                        // significant digits; a findType other than first or last falls through to
                        // return false.
                        pNY = (float)pointList[0].Y;
                        pNZ = (float)pointList[0].Z;
                        return true;
                    }
                    else if (findType == GARVOTOR_CutLocation.last)
                    {
                        pNY = (float)pointList[pointList.Count - 1].Y;
                        pNZ = (float)pointList[pointList.Count - 1].Z;
                        return true;
                    }
                }
                else//Kein Schnittpunkt mit einem Halbgeraden, der mit dem HZ den KRQ aufspannt
                {
                    // Without a cut beyond p2, a horizon with exactly two points uses the meet
                    // with that single segment whatever its kind; fewer points give false.
                    if (locHor._ListOfHorizonPointsSortet.Count < 2)
                    {
                        return false;
                    }
                    else if (locHor._ListOfHorizonPointsSortet.Count == 2)
                    {
                        p3 = new GeoPoint(locHor._ListOfHorizonPointsSortet[0].y, locHor._ListOfHorizonPointsSortet[0].z);
                        p4 = new GeoPoint(locHor._ListOfHorizonPointsSortet[1].y, locHor._ListOfHorizonPointsSortet[1].z);
                        GeoTool.MeetPointDef retVal = geo.GetMeetPoint(p1, p2, p3, p4, ref cutPoint);
                        pNY = cutPoint.X;
                        pNZ = cutPoint.Y;
                        return true;
                    }
                    else
                    {
                        bool retBoolEx = false;
                        // For longer horizons, the end segment on the side suggested by the sign
                        // of p2.X is tried first: the left end for negative X, the right end
                        // otherwise. The opposite end is the fallback.
                        if (p2.X < 0)
                        {
                            if (!getHorizonElongation(p1, p2, locHor, false, out cutPoint))
                            {
                                retBoolEx = getHorizonElongation(p1, p2, locHor, true, out cutPoint);
                            }
                            else
                            {
                                retBoolEx = true;
                            }
                        }
                        else
                        {
                            if (!getHorizonElongation(p1, p2, locHor, true, out cutPoint))
                            {
                                retBoolEx = getHorizonElongation(p1, p2, locHor, false, out cutPoint);
                            }
                            else
                            {
                                retBoolEx = true;
                            }
                        }
                        pNY = cutPoint.X;
                        pNZ = cutPoint.Y;
                        return retBoolEx;
                    }
                }
            }
            catch
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Takes the outer segment at one end of the horizon, oriented outward, and lengthens both
        /// it and p1–p2 by 100 at their far ends. It succeeds only when GetMeetPoint reports
        /// MeetAbsolute for the two lengthened lines. The horizon needs at least two points for the
        /// index reads.
        /// </summary>
        private bool getHorizonElongation(GeoPoint p1, GeoPoint p2, GARVOTOR_Horizon locHor, bool isRightEnd, out GeoPoint cutPoint)
        {
            GeoPoint horStart = null;
            GeoPoint horEnd = null;
            cutPoint = new GeoPoint();

            if (isRightEnd)
            {
                int locCount = locHor._ListOfHorizonPointsSortet.Count-1;
                horStart = new GeoPoint(locHor._ListOfHorizonPointsSortet[locCount-1].y, locHor._ListOfHorizonPointsSortet[locCount-1].z);
                horEnd = new GeoPoint(locHor._ListOfHorizonPointsSortet[locCount].y, locHor._ListOfHorizonPointsSortet[locCount].z);
            }
            else
            {
                horStart = new GeoPoint(locHor._ListOfHorizonPointsSortet[1].y, locHor._ListOfHorizonPointsSortet[1].z);
                horEnd = new GeoPoint(locHor._ListOfHorizonPointsSortet[0].y, locHor._ListOfHorizonPointsSortet[0].z);
            }
            //Ziehe P1 -P2 Zeile für die Berechnung sehr viel in die Länge:
            GeometrieManager.GeoTool.Get().LineChangeLength(ref p1, ref p2, 0.0, 100.0);

            //Ziehe Horizontzeile sehr viel in die Länge:
            var retBoolExtra = GeometrieManager.GeoTool.Get().LineChangeLength(ref horStart, ref horEnd, 0.0, 100.0);

            if (geo.GetMeetPoint(p1, p2, horStart, horEnd, ref cutPoint) == GeoTool.MeetPointDef.MeetAbsolute)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Cuts the line p1–p2 with a vertical line through p3 that is moved 0.001 towards Y = 0,
        /// or to 0.001 when p3.X is exactly 0. Example: p3.X 4 becomes 3.999. Both MeetAbsolute and
        /// MeetRelative count as success.
        /// </summary>
        public bool getPointByElongationToPoint(double p1Y, double p1Z, double p2Y, double p2Z, double p3Y, double p3Z, out double pNY, out double pNZ)
        {
            bool retValue = false;
            pNY = 0;
            pNZ = 0;
            GeoPoint p1 = new GeoPoint(p1Y, p1Z);
            GeoPoint p2 = new GeoPoint(p2Y, p2Z);
            GeoPoint p3 = new GeoPoint(p3Y, p3Z);
            GeoPoint p4 = new GeoPoint();
            GeoPoint meetPoint = new GeoPoint();

            try
            {
                //Damit der Schnittpunkt nicht gleich mit dem Zielpunkt wird (X-Wert von P3 verschieben):
                if (p3.X > 0)
                {
                    p3.X -= 0.001;
                }
                else
                {
                    p3.X += 0.001;
                }
                p4.X = p3.X;
                // The vertical line runs from p3 down by 1000.
                p4.Y = p3.Y - 1000;
                GeoTool.MeetPointDef resultPoint = geo.GetMeetPoint(p1, p2, p3, p4, ref meetPoint);
                if (resultPoint == GeoTool.MeetPointDef.MeetAbsolute || resultPoint == GeoTool.MeetPointDef.MeetRelative )
                {
                    pNY = meetPoint.X;
                    pNZ = meetPoint.Y;
                    retValue = true;
                }
            }
            catch
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Describes how the left planum slope changes around actStation, using the station-sorted
        /// entry list. The values are read as percent and stored as ratios. A single entry means no
        /// change; an empty or null list gives false with a message.
        /// </summary>
        public bool getSlopeType(GARVOTOR_valuePairVariable varLeftSlope, double actStation, out GARVOTOR_slopeChangePlanum slopeCange, out string mssgText)
        {
            mssgText = "";
            slopeCange = new GARVOTOR_slopeChangePlanum();
            if (varLeftSlope == null)
            {
                mssgText = "Fehler beim Übergeben der linken Neigung in Abhängigkeit der Station beim Planum!";
                return false;
            }
            if (varLeftSlope._EntryList.Count == 0)
            {
                mssgText = "Die Liste für die Neigung "+varLeftSlope.name+ " wies keine Werte auf!";
                return false;
            }
            if (varLeftSlope._EntryList.Count == 1)//kein Neigungswechsel auf der Strecke
            {
                slopeCange._Range = GARVOTOR_slopeChangeRange.noChange;
                return true;
            }

            //Berechne Art des Neigungswechsels:
            for (int i = 0; i < varLeftSlope._EntryList.Count-1; i++)
            {
                // _StartStat is written before the skip test, so slopeCange keeps values from the
                // last entry visited even when it is not used.
                slopeCange._StartStat = varLeftSlope._EntryList[i].startStation;

                // Entries that start after the station are skipped; an entry whose range ends
                // before the station falls through to the next pair.
                if (slopeCange._StartStat > actStation) {continue; }

                slopeCange._EndStat = varLeftSlope._EntryList[i+1].startStation;
                slopeCange._StartSlope = varLeftSlope._EntryList[i].wert / 100;
                slopeCange._EndSlope = varLeftSlope._EntryList[i + 1].wert / 100;

                // A station within 0.0001 of a break point is classified by the slope at that
                // break alone: zero gives excatlyZero, anything else gives noChange.
                if (Math.Abs(actStation - slopeCange._StartStat) < 0.0001)
                {
                    if(slopeCange._StartSlope == 0)
                    {
                        slopeCange._Range = GARVOTOR_slopeChangeRange.excatlyZero;
                    }
                    else
                    {
                        slopeCange._Range = GARVOTOR_slopeChangeRange.noChange;
                    }
                    return true;
                }
                else if (Math.Abs(actStation - slopeCange._EndStat) < 0.0001)
                {
                    if (slopeCange._EndSlope == 0)
                    {
                        slopeCange._Range = GARVOTOR_slopeChangeRange.excatlyZero;
                    }
                    else
                    {
                        slopeCange._Range = GARVOTOR_slopeChangeRange.noChange;
                    }
                    return true;
                }
                else if (actStation > slopeCange._StartStat)
                {
                    // Inside a range, the range value records whether the slope starts at zero,
                    // ends at zero, or neither.
                    if (actStation <= slopeCange._EndStat)
                    {
                        if (slopeCange._StartSlope == 0)
                        {
                            slopeCange._Range = GARVOTOR_slopeChangeRange.afterZero;
                        }
                        else if (slopeCange._EndSlope == 0)
                        {
                            slopeCange._Range = GARVOTOR_slopeChangeRange.bevorZero;
                        }
                        else
                        {
                            slopeCange._Range = GARVOTOR_slopeChangeRange.withoutZero;
                        }
                        // A change of sign sets the change type. Example: 2.5 % to −2.5 % gives
                        // leftToRight. 0 % to 3 % gives rightToLeft, because only a zero start
                        // followed by a negative end also counts as leftToRight.
                        if (Math.Sign(slopeCange._StartSlope) != Math.Sign(slopeCange._EndSlope))
                        {
                            if (Math.Sign(slopeCange._StartSlope) == 1)
                            {
                                slopeCange._Type = GARVOTOR_slopeChangeType.leftToRight;
                            }
                            else if (slopeCange._StartSlope == 0 && Math.Sign(slopeCange._EndSlope) == -1)
                            {
                                slopeCange._Type = GARVOTOR_slopeChangeType.leftToRight;
                            }
                            else
                            {
                                slopeCange._Type = GARVOTOR_slopeChangeType.rightToLeft;
                            }
                            return true;
                        }
                        else//beide haben den gleichen Vorzeichenwert
                        {
                            // With equal signs, including two zero slopes, the range already set
                            // is overwritten with noChange.
                            slopeCange._Range = GARVOTOR_slopeChangeRange.noChange;
                            return true;

                        }
                    }
                }
            }
            //Hier sollte nicht reingelaufen werden
            return false;
        }
    }
}
