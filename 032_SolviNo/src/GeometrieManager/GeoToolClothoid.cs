/*
 * Computes clothoid transition curves between lines and arcs. For a clothoid already placed
 * between neighbour curves, SetCurves and CheckType classify it as start, end or arc-to-arc.
 * CalculateData then derives parameter, length and tangent angles, using CheckData for the working
 * radius, and GetPointAndAngleByValue returns a point and direction at a station. For
 * construction, createBasicValues sizes a clothoid for an arc and a parameter, and
 * createByLineAndArc iterates on the parameter until the clothoid fits between a line and an arc,
 * adjusting both. All methods share the My* fields, so a calculation must run before the queries
 * that read them; local clothoid coordinates always come from CalculateCoordAtStation.
 */
using System;
using System.Windows.Forms;

namespace GeometrieManager
{
    public class GeoToolClothoid
    {
        /// <summary>
        /// Set by CheckType or getClothPolyline and read by the radius, point and angle methods;
        /// until then it holds enum value 0, StartClothoid.
        /// </summary>
        private TypeDef ClothoidType;
        public GeoClothoid MyClothoid;
        public GeoCurve PrevCurve;
        public GeoCurve NextCurve;

        /// <summary>
        /// Working values shared between methods. MyRadius is stored as an absolute value by
        /// createBasicValues and createByLineAndArc but may be signed when CheckData sets it, and
        /// MyTau is in radians.
        /// </summary>
        private double MyStartRadius;
        private double MyEndRadius;
        private double MyRadius;
        private double MyClothoidRadius;
        private double MyLength;
        private double MyParam;
        private double MyStartAngle;
        private double MyEndAngle;
        private double MyTau;

        public GeoToolClothoid()
        { }

        public double RADIUS
        {
            get
            {
                return this.MyRadius;
            }
        }

        public double CLOTHOIDRADIUS
        {
            get
            {
                return this.MyClothoidRadius;
            }
        }

        public double LENGTH
        {
            get
            {
                return this.MyLength;
            }
        }

        public double PARAM
        {
            get
            {
                return this.MyParam;
            }
        }

        public double STARTANGLE
        {
            get
            {
                return this.MyStartAngle;
            }
        }

        public double ENDANGLE
        {
            get
            {
                return this.MyEndAngle;
            }
        }

        public double TAU
        {
            get
            {
                return this.MyTau;
            }
        }

        public void SetCurves(GeoCurve prevcurce, GeoCurve nextcurve)
        {
            this.PrevCurve = prevcurce;
            this.NextCurve = nextcurve;
        }

        /// <summary>
        /// Samples the clothoid into 17 points using MyLength and MyParam from an earlier
        /// calculation: start, then 15 evenly spaced stations beginning at 0 (which lands on start
        /// again), then the exact end. For MyLength 30 the loop stations are 0, 2, ..., 28.
        /// </summary>
        public GeoObjectPolyline getClothPolyline(GeoPoint start, TypeDef cType)
        {
            this.ClothoidType = cType;
            GeoObjectPolyline curPolyLine = new GeoObjectPolyline();
            curPolyLine.PL.Add(start);

            double curStation = 0.0;
            double stationstep = this.MyLength / 15;
            double xcoord = 0.0;
            double ycoord = 0.0;

            for (int i = 0; i < 15; i++)
            {
                this.CalculateCoordAtStation(curStation, this.MyParam, ref xcoord, ref ycoord);

                // if start or endclothoid the direction of the polyline will be determined

                if (this.ClothoidType == TypeDef.StartClothoid)
                {
                    // A start clothoid runs toward +x from start and any other type toward −x; y
                    // is subtracted in both cases.
                    curPolyLine.PL.Add(new GeoPoint((xcoord + start.X), (start.Y  - ycoord)));
                }
                else
                {
                    curPolyLine.PL.Add(new GeoPoint(start.X - xcoord, start.Y - ycoord));
                }
                curStation += stationstep;
            }

            // The last point is computed at MyLength itself, because the loop stops at 14 steps,
            // i.e. MyLength × 14/15.
            this.CalculateCoordAtStation(this.MyLength, this.MyParam, ref xcoord, ref ycoord);
            if (this.ClothoidType == TypeDef.StartClothoid)
            {
                curPolyLine.PL.Add(new GeoPoint((xcoord + start.X), (start.Y - ycoord)));
            }
            else
            {
                curPolyLine.PL.Add(new GeoPoint(start.X - xcoord, start.Y - ycoord));
            }
            return curPolyLine;
        }

        /// <summary>
        /// Sizes a clothoid of the given parameter for the arc without placing it: MyLength =
        /// A²/|R| and MyTau = MyLength/(2|R|); A 100 and R 200 give length 50 and tau 0.125 rad.
        /// distToCircle is the distance from arc.CP to the crossPoint found on the line through
        /// startPCT and endPCT, minus R; XM is the distance from endPCT to that crossPoint. Always
        /// returns true.
        /// </summary>
        public bool createBasicValues(GeoArc arc, double param, out clothoidBuffer newClothoid)
        {
            this.MyRadius = Math.Abs(arc.RADIUS);
            this.MyParam = param;
            this.setLength();
            this.setAngle();

            // Tau is converted from radians by ×200/π (π becomes 200) before use as a direction;
            // 0.125 rad becomes about 7.958.
            double curDirAngle = GeodeticTools.AddToDirectionAngle(0, (this.MyTau * 200.0 / Math.PI));
            GeoPoint shiftingPoint = GeodeticTools.GetNewPointByDirectionAndAngle(arc.CP, this.MyRadius, curDirAngle);

            double xc = 0;
            double yc = 0;
            bool bres = this.CalculateCoordAtStation(this.MyLength, this.MyParam, ref xc, ref yc);

            // startPCT lies yc above shiftingPoint and endPCT lies xc to its left, so both share
            // one y value and span a horizontal line.
            GeoPoint startPCT = new GeoPoint(shiftingPoint.X, shiftingPoint.Y + yc);
            GeoPoint endPCT = new GeoPoint(startPCT.X - xc, startPCT.Y );

            GeoPoint crossPoint = new GeoPoint();
            double returnLength = 0;

            GeoTool.Get().CheckPointOnLineDistance(endPCT, startPCT, arc.CP, ref crossPoint, out returnLength);

            newClothoid = new clothoidBuffer();
            newClothoid.length = this.MyLength;
            newClothoid.distToCircle = GeoTool.Get().PointDistance(arc.CP, crossPoint) - this.MyRadius;
            newClothoid.XM = GeoTool.Get().PointDistance(endPCT, crossPoint);

            return true;
        }

        /// <summary>
        /// Adjusts the parameter until the distance from the rotated arc point to the line equals
        /// the clothoid's end ordinate yc within 0.001. On success it changes the line through
        /// LineChangeLength, moves arc.SP (start clothoid) or arc.EP (end clothoid) to that point
        /// and writes the parameter back through param. On failure it returns false with a
        /// translated message in mssg.
        /// </summary>
        public bool createByLineAndArc(ref GeoLine line, ref GeoArc arc, ref double param, TypeDef clothoidType, out string mssg)
        {
            mssg = "";
            this.MyRadius = Math.Abs(arc.RADIUS);
            this.MyParam = param;
            GeoPoint nearestPointOnLine = new GeoPoint();

            double distPointToOIneMeet = 0;
            GeoTool.MeetPointDef tres = GeoTool.Get().CheckPointOnLineDistance(line.SP, line.EP, arc.CP, ref nearestPointOnLine, out distPointToOIneMeet);

            double centerPointDirection = GeodeticTools.GetDirectionAngle(arc.CP, nearestPointOnLine);

            double directionAngle = 0.0;
            GeoPoint shiftingPoint = null;
            GeoPoint crossPoint = null;
            double xc = 0;
            double yc = 0;
            double diffDist = 999999.0;

            // posNeg sets which way around the centre the point is rotated: it is −1 for a start
            // clothoid on a negative radius or an end clothoid on a positive radius.
            double posNeg = 1;
            if (clothoidType == TypeDef.StartClothoid && arc.RADIUS < 0 
                || clothoidType ==TypeDef.EndClothoid && arc.RADIUS > 0)
            {
                posNeg = -1;
            }
            // The search starts with a step of a tenth of the parameter (10 for A = 100) and gives
            // up after 10001 passes.
            int callCounter = 0;
            double paramStep = this.MyParam / 10;
            double paramStepSign = 1;
            double testValue = 0;

            // diffDist starts at 999999 and yc at 0, so the loop always runs at least once.
            while (Math.Abs(diffDist - yc) > 0.001)
            {
                if (callCounter > 10000)
                {
                    mssg = MultiLanguage.g("Kein Berührungspunkt Klothoide mit Gerade gefunden.");
                    return false;
                }
                this.setLength();
                this.setAngle();

                directionAngle = GeodeticTools.AddToDirectionAngle(centerPointDirection, posNeg * (this.MyTau * 200.0 / Math.PI));

                shiftingPoint = GeodeticTools.GetNewPointByDirectionAndAngle(arc.CP, this.MyRadius, directionAngle);

                crossPoint = new GeoPoint();

                GeoTool.MeetPointDef tres2 = GeoTool.Get().CheckPointOnLineDistance(line.SP, line.EP, shiftingPoint, ref crossPoint, out distPointToOIneMeet);

                bool bres = this.CalculateCoordAtStation(this.MyLength, this.MyParam, ref xc, ref yc);

                diffDist = GeoTool.Get().PointDistance(shiftingPoint, crossPoint);

                // The parameter grows while the point is at least yc from the line and shrinks
                // when it is closer.
                if (diffDist < yc)
                {
                    paramStepSign = -1;
                }
                else
                {
                    paramStepSign = 1;
                }
                // When diffDist − yc changes sign against the previous pass, the target was
                // overshot, so the last step is undone and the step is halved, giving a bisection
                // toward the matching parameter.
                if (callCounter > 0)
                {
                    if (Math.Sign(testValue) != Math.Sign((diffDist - yc)))
                    {
                        this.MyParam -= paramStep;
                        paramStep /= 2;
                    }
                }
                this.MyParam += (paramStep * paramStepSign);
                callCounter++;

                testValue = diffDist - yc;
            }

            if(crossPoint == null)
            {
                mssg = MultiLanguage.g("Kreuzungspunkt nicht gefunden");
                return false;
            }

            // For a start clothoid, the distance from line.EP to crossPoint less xc goes into the
            // last LineChangeLength argument. An end clothoid measures from line.SP and passes the
            // value in the middle argument.
            if (clothoidType == TypeDef.StartClothoid)
            {
                distPointToOIneMeet = GeoTool.Get().PointDistance(line.EP, crossPoint);
                bool bresCHLength = GeoTool.Get().LineChangeLength(ref line, 0, distPointToOIneMeet - xc);
                arc.SP.setCoord(shiftingPoint.X, shiftingPoint.Y);
            }
            else
            {
                distPointToOIneMeet = GeoTool.Get().PointDistance(line.SP, crossPoint);
                bool bresCHLength = GeoTool.Get().LineChangeLength(ref line, distPointToOIneMeet - xc, 0);
                arc.EP.setCoord(shiftingPoint.X, shiftingPoint.Y);
            }
            param = this.MyParam;
            return true;
        }

        /// <summary>
        /// Returns null with a message when the intersection yields fewer than two cut points, and
        /// null without a message when Perform fails.
        /// </summary>
        private GeoPoint getCutPointLineArc(GeoLine line, GeoArc arc, GeoPoint nearestPoint, out string mssg)
        {
            mssg = "";
            GeoToolIntersection ctl = new GeoToolIntersection();
            ctl.SetData(line, arc);
            bool bres = ctl.Perform();
            if (bres)
            {
                if (ctl.GetCutCount() > 1)
                {
                    double d1 = GeoTool.Get().CoordDistance2D(ctl.GetCutPoint(0).X, ctl.GetCutPoint(0).Y, nearestPoint.X, nearestPoint.Y);
                    double d2 = GeoTool.Get().CoordDistance2D(ctl.GetCutPoint(1).X, ctl.GetCutPoint(1).Y, nearestPoint.X, nearestPoint.Y);

                    return new GeoPoint(ctl.GetCutPoint(0).X, ctl.GetCutPoint(0).Y);
                }
                else
                {
                    mssg = MultiLanguage.g("Schnittpunkt nicht gefunden!");
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Clothoid law A² = L·R: A 100 and R 200 give L 50.
        /// </summary>
        private void setLength()
        {
            this.MyLength = (this.MyParam * this.MyParam) / this.MyRadius;
        }

        /// <summary>
        /// End tangent angle in radians, L/(2R); L 50 and R 200 give 0.125.
        /// </summary>
        private void setAngle()
        {
            this.MyTau = this.MyLength / (2.0 * this.MyRadius);
        }

        /// <summary>
        /// Chooses MyRadius from the neighbours and copies it to MyClothoid.CALCRADIUS. For
        /// arc-to-arc clothoids, and when both neighbours exist, the start or end radius with the
        /// larger magnitude wins (−300 over 200). With no next curve, the clothoid's own RADIUS is
        /// used; with no previous curve, a start clothoid takes the end radius. Always returns
        /// true.
        /// </summary>
        private bool CheckData()
        {
            this.MyStartRadius = this.GetStartRadius();
            this.MyEndRadius = this.GetEndRadius();
            this.MyClothoidRadius = this.MyClothoid.RADIUS;

            if (this.ClothoidType == TypeDef.ClothoidAst)
            {
                if (Math.Abs(this.MyStartRadius) > Math.Abs(this.MyEndRadius))
                {
                    this.MyRadius = this.MyStartRadius;
                }
                else
                {
                    this.MyRadius = this.MyEndRadius;
                }
            }
            else
            {
                if (this.NextCurve == null)
                {
                    this.MyRadius = this.MyClothoidRadius;
                }
                else if (this.PrevCurve == null)
                {
                    if (this.ClothoidType == TypeDef.StartClothoid)
                    {
                        this.MyRadius = this.MyEndRadius;
                    }
                    else
                    {
                        this.MyRadius = this.MyClothoidRadius;
                    }
                }
                else
                {
                    if (Math.Abs(this.MyStartRadius) > Math.Abs(this.MyEndRadius))
                    {
                        this.MyRadius = this.MyStartRadius;
                    }
                    else
                    {
                        this.MyRadius = this.MyEndRadius;
                    }
                }
            }
            this.MyClothoid.CALCRADIUS = this.MyRadius;
            return true;
        }

        /// <summary>
        /// Classifies by the kinds of the neighbour curves. With no previous curve, the clothoid's
        /// own RADIUS decides: a magnitude under 0.002 counts as zero and gives a start clothoid,
        /// otherwise an end clothoid. Pairs not listed, such as line followed by line, keep
        /// StartClothoid.
        /// </summary>
        public void CheckType()
        {
            this.ClothoidType = TypeDef.StartClothoid;

            if (this.PrevCurve == null)
            {
                if (Math.Abs(this.MyClothoid.RADIUS) < 0.002)
                {
                    this.ClothoidType = TypeDef.StartClothoid;
                    return;
                }
                else
                {
                    this.ClothoidType = TypeDef.EndClothoid;
                    return;
                }
            }
            if (this.NextCurve == null)
            {
                this.ClothoidType = TypeDef.EndClothoid;
                return;
            }
            if (this.PrevCurve is GeoLine && this.NextCurve is GeoArc)
            {
                this.ClothoidType = TypeDef.StartClothoid;
                return;
            }
            if (this.PrevCurve is GeoArc && this.NextCurve is GeoLine)
            {
                this.ClothoidType = TypeDef.EndClothoid;
                return;
            }
            if (this.PrevCurve is GeoArc && this.NextCurve is GeoArc)
            {
                this.ClothoidType = TypeDef.ClothoidAst;
                return;
            }
            if (this.PrevCurve is GeoLine && this.NextCurve is GeoClothoid)
            {
                this.ClothoidType =TypeDef.StartClothoid;
                return;
            }
            if (this.PrevCurve is GeoArc && this.NextCurve is GeoClothoid)
            {
                this.ClothoidType = TypeDef.EndClothoid;
                return;
            }
            if (this.PrevCurve is GeoClothoid && this.NextCurve is GeoLine)
            {
                this.ClothoidType = TypeDef.EndClothoid;
                return;
            }
            if (this.PrevCurve is GeoClothoid && this.NextCurve is GeoArc)
            {
                this.ClothoidType = TypeDef.StartClothoid;
                return;
            }
            if (this.PrevCurve is GeoClothoid && this.NextCurve is GeoClothoid)
            {
                if (Math.Abs(this.MyClothoid.RADIUS) < 0.002)
                {
                    this.ClothoidType = TypeDef.StartClothoid;
                    return;
                }
                else
                {
                    this.ClothoidType = TypeDef.EndClothoid;
                    return;
                }
            }
        }

        /// <summary>
        /// Start-side radius is the previous arc's RADIUS. When an end clothoid follows another
        /// clothoid it is the clothoid's own RADIUS; otherwise, including with no previous curve,
        /// it is 0. Reads ClothoidType, so CheckType should run first.
        /// </summary>
        public double GetStartRadius()
        {
            double curRes = 0;
            if (this.PrevCurve != null)
            {
                if (this.PrevCurve is GeoArc)
                {
                    curRes = ((GeoArc)this.PrevCurve).RADIUS;
                }
                else if (this.PrevCurve is GeoClothoid)
                {
                    if (this.ClothoidType == TypeDef.EndClothoid)
                    {
                        curRes = this.MyClothoid.RADIUS;
                    }
                    else
                    {
                        curRes = 0;
                    }
                }
                else
                {
                    curRes = 0;
                }
            }
            return curRes;
        }

        /// <summary>
        /// Returns 0 for any end clothoid; for a following clothoid it asks that clothoid's own
        /// calculation tool through getNextCalcRadius.
        /// </summary>
        public double GetEndRadius()
        {
            double curRes = 0;
            if (this.ClothoidType == TypeDef.EndClothoid)
            {
                return 0;
            }
            if (this.NextCurve != null)
            {
                if (this.NextCurve is GeoArc)
                {
                    curRes = ((GeoArc)this.NextCurve).RADIUS;
                }
                else if (this.NextCurve is GeoClothoid)
                {
                    curRes = ((GeoClothoid)this.NextCurve).CalculationTool.getNextCalcRadius();

                }
                else
                {
                    curRes = 0;
                }
            }
            return curRes;
        }

        /// <summary>
        /// Runs on the following clothoid's tool. For an end clothoid it returns that clothoid's
        /// RADIUS; otherwise it requires PrevCurve to be a GeoClothoid and returns its RADIUS.
        /// </summary>
        private double getNextCalcRadius()
        {
            if (this.ClothoidType == TypeDef.EndClothoid)
            {
                return this.MyClothoid.RADIUS;
            }
            return ((GeoClothoid)this.PrevCurve).RADIUS;
        }

        /// <summary>
        /// Turns the station into a distance from the clothoid start (station 130 with start 100
        /// gives 30) and dispatches on ClothoidType. The helpers read angles, parameter and radii
        /// that CalculateData must have set.
        /// </summary>
        public bool GetPointAndAngleByValue(double startstation, double stationvalue, double endstation, ref GeoPoint pointonline, ref double angleoncurve)
        {
            bool bres = false;
            double distvalue = stationvalue - startstation;

            switch (this.ClothoidType)
            {
                case TypeDef.StartClothoid:
                    bres = this.GetPointAndAngleByValueStartClothoid(distvalue, ref pointonline, ref angleoncurve);
                    break;
                case TypeDef.EndClothoid:
                    bres = this.GetPointAndAngleByValueEndClothoid(distvalue, ref pointonline, ref angleoncurve);
                    break;
                case TypeDef.ClothoidAst:
                    bres = this.GetPointAndAngleByValueAstClothoid(distvalue, startstation, stationvalue, endstation, ref pointonline, ref angleoncurve, true);
                    break;
            }
            return bres;
        }

        private bool GetPointAndAngleByValueStartClothoid(double distvalue, ref GeoPoint pointonline, ref double angleoncurve)
        {
            bool bres = true;
            double xcoord = 0.0;
            double ycoord = 0.0;

            // directionSign is the opposite of the radius sign; it mirrors the local y and sets
            // which way the tangent angle turns.
            double directionSign = System.Math.Sign(this.MyRadius) * -1;

            if (!this.CalculateCoordAtStation(distvalue, this.MyParam, ref xcoord, ref ycoord))
            {
                return false;
            }
            ycoord = ycoord * directionSign;
            // rotate points to start direction
            GeoTool.Get().RotateCoord(ref xcoord, ref ycoord, this.MyStartAngle);

            // transpose point
            pointonline.X = this.MyClothoid.SP.X + xcoord;
            pointonline.Y = this.MyClothoid.SP.Y + ycoord;
            angleoncurve = GeoTool.Get().TrimAngle(this.MyStartAngle + (this.Tau_Klothoide(distvalue, this.MyClothoid.PARAMETER) * directionSign));


            return bres;
        }

        /// <summary>
        /// Works back from the curved end. circlelength = A²/|R| is the full length (A 100, R 200
        /// give 50). The end point is the local end coordinates rotated by rotationAngle plus SP.
        /// The requested point is that end point minus the rotated local point at circlelength −
        /// distvalue, so 20 along leaves 30.
        /// </summary>
        private bool GetPointAndAngleByValueEndClothoid(double distvalue, ref GeoPoint pointonline, ref double angleoncurve)
        {
            bool bres = true;


            double xcoord = 0.0;
            double ycoord = 0.0;

            double xcoord1, ycoord1;

            double ClothoidSign = System.Math.Sign(this.MyRadius);
            double CircleCurveRadius = System.Math.Abs(this.MyRadius);

            double circlelength = (this.MyClothoid.PARAMETER * this.MyClothoid.PARAMETER) / CircleCurveRadius;

            if (!this.CalculateCoordAtStation(circlelength, this.MyParam, ref xcoord, ref ycoord))
            { return false; }

            // calculate the "end" behavior of clothoid
            double endTau = circlelength;
            double rotationAngle = this.MyStartAngle - (this.Tau_Klothoide(endTau, this.MyClothoid.PARAMETER)  * ClothoidSign);
            ycoord = ycoord * ClothoidSign;

            // rotate to direction
            double xcoord1Rot = xcoord;
            double ycoord1Rot = ycoord;
            GeoTool.Get().RotateCoord(ref xcoord1Rot, ref ycoord1Rot, rotationAngle);

            xcoord1Rot = this.MyClothoid.SP.X + xcoord1Rot;
            ycoord1Rot = this.MyClothoid.SP.Y + ycoord1Rot;

            // calculate the tau at point

            double newcirclelength = circlelength - distvalue;
            // A distance beyond the full length has no point and returns false.
            if (newcirclelength < 0)
            {
                return false;
            }
            if (!this.CalculateCoordAtStation(newcirclelength, this.MyParam, ref xcoord, ref ycoord))
            {
                return false;
            }
            ycoord1 = ycoord * ClothoidSign;
            xcoord1 = xcoord;

            // dirction der kurve am punkt
            GeoTool.Get().RotateCoord(ref xcoord1, ref ycoord1, rotationAngle);

            xcoord1 = xcoord1Rot - xcoord1;
            ycoord1 = ycoord1Rot - ycoord1;
            // The direction is rotationAngle plus the tau of the remaining length, signed like the
            // radius.
            angleoncurve = GeoTool.Get().TrimAngle(rotationAngle + (this.Tau_Klothoide(newcirclelength, this.MyClothoid.PARAMETER) * ClothoidSign));
            pointonline.X = xcoord1;
            pointonline.Y = ycoord1;

            return bres;
        }

        /// <summary>
        /// Works from the end whose radius has the smaller magnitude, with Laenge = A²/|R| for that
        /// radius. x1,y1 is the local point at Laenge, rotated by Tau and added to that end. The
        /// result adds to it the local point at Laenge − distvalue, rotated by Tau + π.
        /// </summary>
        private bool GetPointAndAngleByValueAstClothoid(double distvalue, double startstation, double stationvalue, double endstation, ref GeoPoint pointonline, ref double angleoncurve, bool doCorrection)
        {
            double Y = 0.0;
            double X = 0.0;

            double Tau = 0.0;
            double Laenge = 0.0;

            double signFactor = 0.0;
            double tempAngle = 0.0;

            double startX = 0.0;
            double startY = 0.0;
            double angleCorrection = 0.0;

            if (System.Math.Abs(this.MyStartRadius) < System.Math.Abs(this.MyEndRadius))
            {
                Laenge = (this.MyParam * this.MyParam) / System.Math.Abs(this.MyStartRadius);

                signFactor = System.Math.Sign(this.MyStartRadius);
                tempAngle = this.MyStartAngle;
                startX = this.MyClothoid.SP.X;
                startY = this.MyClothoid.SP.Y;

            }
            else
            {
                Laenge = (this.MyParam * this.MyParam) / System.Math.Abs(this.MyEndRadius);

                // Starting from EP reverses the travel direction. Hence the flipped sign factor,
                // the distance measured back from endstation and the π added to the returned
                // angle.
                signFactor = System.Math.Sign(this.MyEndRadius) * -1;
                tempAngle = this.MyEndAngle;
                startX = this.MyClothoid.EP.X;
                startY = this.MyClothoid.EP.Y;
                distvalue = endstation - stationvalue;

                angleCorrection = System.Math.PI;
            }

            if (!this.CalculateCoordAtStation(Laenge, this.MyParam, ref X, ref Y))
            { return false; }

            // calculate the "end" behavior of clothoid
            Tau = tempAngle - (this.Tau_KlothoideTTT(Laenge, this.MyClothoid.PARAMETER) * signFactor);
            double sinus1 = System.Math.Sin(Tau);
            double cosinus1 = System.Math.Cos(Tau);

            double x1 = startX + (X * cosinus1 - Y * signFactor * sinus1);
            double y1 = startY + (X * sinus1 + Y * signFactor * cosinus1);
            Tau += System.Math.PI;

            if (!this.CalculateCoordAtStation(Laenge - (distvalue ), this.MyParam, ref X, ref Y))
            {
                return false;
            }
            sinus1 = System.Math.Sin(Tau);
            cosinus1 = System.Math.Cos(Tau);

            double x2_1 = (X * cosinus1 - Y * signFactor * sinus1);
            double y2_1 = (X * sinus1 + Y * signFactor * cosinus1);


            double point_x = x1 + x2_1;
            double point_y = y1 + y2_1;

            double angle = GeoTool.Get().TrimAngle(Tau + (this.Tau_KlothoideTTT(Laenge - (distvalue ), this.MyParam) * signFactor)) + System.Math.PI;

            pointonline.X = point_x;
            pointonline.Y = point_y;
            angleoncurve = angle + angleCorrection;

            return true;
        }

        /// <summary>
        /// Fills length, parameter, tangent angles and tau from the clothoid and its neighbours,
        /// and writes EndDirAngle and LENGTH back to MyClothoid. It shows a message box and returns
        /// false when neither a usable parameter nor a length is available.
        /// </summary>
        public bool CalculateData()
        {
            bool bres = false;
            if (this.CheckData())
            {
                this.MyParam = this.MyClothoid.PARAMETER;
                this.MyLength = this.MyClothoid.LENGTH;
                double branchTau = double.NaN;

                // With a radius, L = |A²/R|. Between two curved neighbours of the same sign, only
                // the stretch between the two radii counts. Example: A 100 and R 200 give 50, and
                // next radius 400 gives 25, so the length becomes 25 and branchTau is |0.03125 −
                // 0.125| = 0.09375.
                if (this.MyClothoid.RADIUS != 0)
                {
                    this.MyLength = System.Math.Abs(this.MyParam * this.MyParam / this.MyClothoid.RADIUS);
                    if (PrevCurve != null && NextCurve != null)
                    {
                        double prevRad = PrevCurve.GetRadius();
                        double nextRad = NextCurve.GetRadius();

                        if (Math.Sign(prevRad) == Math.Sign(nextRad))
                        {
                            if (Math.Abs(prevRad) > 0.0001)
                            {
                                double newLength = Math.Abs(this.MyParam * this.MyParam / nextRad);
                                branchTau = Math.Abs(this.Tau_Klothoide(newLength, this.MyParam) - this.Tau_Klothoide(this.MyLength, this.MyParam));
                                if (prevRad > nextRad)
                                {
                                    this.MyLength = Math.Abs(newLength - this.MyLength);
                                }
                                else
                                {
                                    this.MyLength = Math.Abs( this.MyLength - newLength);
                                }
                            }
                        }

                    }
                }
                else
                {
                    // With no own radius and a parameter, the length comes from the next curve's
                    // radius, which must be non-zero; with no next curve, LENGTH is kept. Without
                    // a parameter, a length over 0.1 gives A = √|R·L| from the CheckData radius,
                    // so R 200 and L 50 give A 100.
                    if (this.MyParam != 0)
                    {
                        // method for arc, line , no radius clothoid calculation with anlge
                        if (NextCurve != null)
                        {
                            if (Math.Abs(NextCurve.GetRadius()) < 0.0001)
                            {
                                DialogResult dr = garvotorMessageBox.ShowMessage(string.Format(MultiLanguage.g("Parameter {0} muß gesetzt werden, da Länge und Radius noch nicht gegeben sind."), this.PARAM), "Meldung", null);
                                return false;
                            }
                            this.MyLength = Math.Abs(this.MyParam * this.MyParam / NextCurve.GetRadius());
                        }
                    }
                    else
                    {
                        if (System.Math.Abs(this.MyLength) > 0.1)
                        {
                            this.MyParam = System.Math.Sqrt(System.Math.Abs(this.MyRadius * this.MyLength));
                        }
                        else
                        {
                            DialogResult dr = garvotorMessageBox.ShowMessage( string.Format(MultiLanguage.g("Entweder geben sie den Parameter {0} , oder die Länge als größer Null für die Berechnung der Klothoide, vor."), this.PARAM), "Meldung", null);
                            return false;
                        }
                    }
                }

                if (this.PrevCurve != null)
                {
                    this.MyStartAngle = this.PrevCurve.GetDirectionAngle();
                }
                else
                {
                    this.MyStartAngle = this.MyClothoid.ANGLE;
                }
                // Without a branch, tau = L²/(2A²), so L 50 and A 100 give 0.125 rad. The end
                // direction turns from the start angle against the sign of the calculated radius.
                this.MyTau = double.IsNaN(branchTau) ? (this.MyLength * this.MyLength) / (2 * (this.MyParam * this.MyParam)) : branchTau;

                this.MyClothoid.EndDirAngle = this.MyStartAngle + (this.MyTau * System.Math.Sign(this.MyClothoid.GetCalculatedRadius()) * -1);
                this.MyClothoid.LENGTH = this.MyLength;


                bres = true;

                // MyEndAngle is only updated when a next curve exists; otherwise it keeps its
                // earlier value.
                if (this.NextCurve != null)
                {
                    this.MyEndAngle = this.NextCurve.GetDirectionAngleBackwards();
                }
            }
            return bres;
        }

        /// <summary>
        /// Clothoid tangent angle in radians at length laenge: L²/(2A²).
        /// </summary>
        public double Tau_Klothoide(double laenge, double param)
        {
            return (laenge * laenge) / (2 * (param * param));
        }

        /// <summary>
        /// Same formula as Tau_Klothoide; used by the arc-to-arc evaluation.
        /// </summary>
        public double Tau_KlothoideTTT(double laenge, double param)
        {
            return (laenge * laenge) / (2 * (param * param));
        }

        /// <summary>
        /// Local coordinates at a station, with t = station/|param| and fourth = t⁴. x =
        /// |A|·t·P(t⁴) and y = |A|·t³·Q(t⁴), both polynomials in nested (Horner) form. The leading
        /// terms give x ≈ station and y ≈ station³/(6A²), so station 50 with A 100 gives y about
        /// 2.08, slightly less after the higher terms. Station 0 gives (0, 0). Always returns true,
        /// and param must be non-zero.
        /// </summary>
        public bool CalculateCoordAtStation(double station, double param, ref double xcoord, ref double ycoord)
        {
            double fourth = 0.0;

            param = System.Math.Abs(param);
            station = station / param;

            fourth = station * station * station * station;

            xcoord = param * (((((((-0.00000000001281497359746370) * fourth + 0.00000000569889414098973) * fourth - 0.00000166933760683761) * fourth + 0.000289351851851852) * fourth - 0.025000000000000000) * fourth + 1.000000000000000000) * station);
            ycoord = param * ((((0.000000000283278363733408 * fourth - 0.000000103339947089947) * fourth + 0.0000236742424242424) * fourth - 0.00297619047619048) * fourth + 0.16666666666666666) * station * station * station;

            return true;
        }

        /// <summary>
        /// CheckType assigns StartClothoid for line to arc, EndClothoid for arc to line, and
        /// ClothoidAst for arc to arc.
        /// </summary>
        public enum TypeDef
        {
            StartClothoid = 0,
            EndClothoid = 1,
            ClothoidAst = 2,
        }
    }
}
