/*
 * Computes left and right offset lines for a chain of center points with widths, combines such
 * lines into hulls and compares two of them, and fits a plane Helmert transformation to pairs of
 * pass points. getBreakLines walks the PointPairStation list and uses createAlignmentIndices to
 * pick the reference segment. It calls calcBisectorPoints at knick vertices and
 * calcRectAnglePoints elsewhere; the latter also opens and closes pits in the shared
 * pitBreakLineContainer. The stations are changed in place and then copied into the container's
 * left and right lines, which getHullByBreaklines, testBreaklines and getCorrespondingRange read.
 * HelmertTransformation reduces both point sets to their centroids and solves for rotation, scale
 * and shift.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using fennoNor;
using galnono;
using lorlaZa;
using static lorlaZa.graphicDataSource;
using solsaBex;

namespace zendaZa
{
    public static class clsPipePitTools
    {
        /// <summary>
        /// Offsets the polyline previous–current–next by leftWidth to one side and by the negated
        /// rightWidth to the other. The middle vertex of each parallel becomes this station's left
        /// and right point, so both follow the corner between the two segments. Only X and Y are
        /// written; Z stays as it was.
        /// </summary>
        public static void calcBisectorPoints(ref PointPairStation pS, GeometrieManager.GeoPoint pBack, GeometrieManager.GeoPoint pAct, GeometrieManager.GeoPoint pForward, WidthPair wP)
        {
            GeometrieManager.GeoObjectPolyline centerLine = new GeometrieManager.GeoObjectPolyline();
            centerLine.PL.AddRange(new[] { pBack, pAct, pForward });
            GeometrieManager.GeoObjectPolyline leftLine = centerLine.CreateParallel(wP.leftWidth);
            GeometrieManager.GeoObjectPolyline rightLine = centerLine.CreateParallel(-1.0 * wP.rightWidth);
            pS.leftPoint.X = leftLine.PL[1].X;
            pS.leftPoint.Y = leftLine.PL[1].Y;
            pS.rightPoint.X = rightLine.PL[1].X;
            pS.rightPoint.Y = rightLine.PL[1].Y;
        }
        /// <summary>
        /// Offsets the single segment pFirst–pSecond and takes vertex 0 of each parallel when
        /// isStart is true, vertex 1 otherwise, so the points sit square to that segment at the
        /// chosen end. A schachtGrubeA station then opens a pit in pbC, and a schachtGrubeE station
        /// closes it with manholePitZ and createMiniPit; both pit points take pS.leftPoint.Z as
        /// height.
        /// </summary>
        public static void calcRectAnglePoints(ref PointPairStation pS, ref GeometrieManager.pitBreakLineContainer pbC, GeometrieManager.GeoPoint pFirst, GeometrieManager.GeoPoint pSecond, bool isStart, WidthPair wP, bool createMiniPit)
        {
            GeometrieManager.GeoObjectPolyline centerLine = new GeometrieManager.GeoObjectPolyline();
            centerLine.PL.AddRange(new[] { pFirst, pSecond });
            GeometrieManager.GeoObjectPolyline leftLine = centerLine.CreateParallel(wP.leftWidth);
            GeometrieManager.GeoObjectPolyline rightLine = centerLine.CreateParallel(-1.0 * wP.rightWidth);
            int pInd = 0;
            if (!isStart) pInd = 1;
            pS.leftPoint.X = leftLine.PL[pInd].X;
            pS.leftPoint.Y = leftLine.PL[pInd].Y;
            pS.rightPoint.X = rightLine.PL[pInd].X;
            pS.rightPoint.Y = rightLine.PL[pInd].Y;
            if (pS.vType == vertextyp.schachtGrubeA)
                pbC.startManholePit(new GeometrieManager.GeoPoint3D(leftLine.PL[pInd].X, leftLine.PL[pInd].Y, pS.leftPoint.Z), new GeometrieManager.GeoPoint3D(rightLine.PL[pInd].X, rightLine.PL[pInd].Y, pS.leftPoint.Z));
            else if (pS.vType == vertextyp.schachtGrubeE)
            {
                // A false return only shows an error box; the points already written stay and the
                // caller carries on.
                if (!pbC.closeManholePit(new GeometrieManager.GeoPoint3D(leftLine.PL[pInd].X, leftLine.PL[pInd].Y, pS.leftPoint.Z), new GeometrieManager.GeoPoint3D(rightLine.PL[pInd].X, rightLine.PL[pInd].Y, pS.leftPoint.Z), pS.manholePitZ, createMiniPit))
                {
                    DialogResult r = garvotorMessageBox.ShowMessage("Error in manhole pit calculation! Check pipe design and ManHolePit settings.", "Error");
                }
            }
        }
        /// <summary>
        /// Adjusts the segment indices that getBreakLines preset to actIndex and actIndex + 1. An
        /// ende vertex looks forward up to three stations, capped at lastInd: actIndex 5 with
        /// lastInd 6 gives the range 5 to 6. Among the first three stations, pit vertices get fixed
        /// ranges: 0 to 3 for schachtGrubeA and 1 to 3 for schachtGrubeE. isStart is a ref that
        /// persists across calls, so a branch that leaves it untouched keeps the previous station's
        /// value.
        /// </summary>
        static void createAlignmentIndices(int actIndex, int lastInd, vertextyp vType, ref int alignIndexStart, ref int alignIndexEnd, ref bool isStart)
        {
            if (vType == vertextyp.ende)
            {
                isStart = true;
                alignIndexStart = actIndex;
                alignIndexEnd = actIndex + 3;
                if (alignIndexEnd > lastInd) alignIndexEnd = lastInd;
            }
            else if (actIndex < 3)
            {
                if (vType == vertextyp.knick)
                    isStart = true;
                else if (vType == vertextyp.schachtGrubeA)
                {
                    isStart = true;
                    alignIndexStart = 0;
                    alignIndexEnd = 3;
                }
                else if (vType == vertextyp.schachtGrubeE)
                {
                    isStart = true;
                    alignIndexStart = 1;
                    alignIndexEnd = 3;
                }
                else if (vType == vertextyp.schachtGrubeE)
                {
                    isStart = true;
                    if (actIndex == 0)
                    {
                        alignIndexStart = 0;
                        alignIndexEnd = 1;

                    }
                    else
                    {
                        alignIndexStart = 2;
                        alignIndexEnd = 3;
                    }
                }
            }
            else
            {
                // Here the indices keep their preset. A schachtGrubeE vertex gets isStart false,
                // so the offset is taken at the mid point of actIndex + 1, while schachtGrubeA
                // takes it at actIndex itself.
                if (vType == vertextyp.schachtGrubeE)
                    isStart = false;
                else if (vType == vertextyp.schachtGrubeA)
                    isStart = true;
                else if (vType == vertextyp.schachtGrubeE)
                    isStart = false;
            }

        }
        /// <summary>
        /// Fills each station's left and right point in list order and returns a new container
        /// holding one left and one right point per station. Interior knick stations use the
        /// bisector of their neighbours; every other station is offset square to a segment. The
        /// first station uses the start of its alignment segment, and the last uses the end of the
        /// segment from its predecessor. The objects in tempList are modified in place, and an
        /// empty list returns an empty container.
        /// </summary>
        public static GeometrieManager.pitBreakLineContainer getBreakLines(List<PointPairStation> tempList, bool createMiniPit = false)
        {
            GeometrieManager.pitBreakLineContainer gBC = new GeometrieManager.pitBreakLineContainer();

            PointPairStation tempPP = null;
            int alignIndexStart = 0;
            int alignIndexEnd = 0;
            bool isStart = true;

            for (int i = 0; i < tempList.Count; i++)
            {
                tempPP = tempList[i];

                // Defaults before createAlignmentIndices: the segment from this station to the
                // next.
                alignIndexStart = i;
                alignIndexEnd = alignIndexStart + 1;
                createAlignmentIndices(i, tempList.Count - 1, tempPP.vType, ref alignIndexStart, ref alignIndexEnd, ref isStart);

                if ((i > 0) && (i < tempList.Count - 1))
                {
                    if (tempList[i].vType == vertextyp.knick)
                        calcBisectorPoints(ref tempPP, tempList[i - 1].midPoint, tempList[i].midPoint, tempList[i + 1].midPoint, tempList[i].wP);
                    else
                        calcRectAnglePoints(ref tempPP, ref gBC, tempList[alignIndexStart].midPoint, tempList[alignIndexEnd].midPoint, isStart, tempList[i].wP, createMiniPit);
                }
                else if (i == 0)
                {
                    // The first station passes true for isStart, whatever the shared flag holds.
                    calcRectAnglePoints(ref tempPP, ref gBC, tempList[alignIndexStart].midPoint, tempList[alignIndexEnd].midPoint, true, tempList[i].wP, createMiniPit);
                }
                else if (i == tempList.Count - 1)
                {
                    calcRectAnglePoints(ref tempPP, ref gBC, tempList[i - 1].midPoint, tempList[i].midPoint, false, tempList[i].wP, createMiniPit);
                }
            }
            // Copying starts only after every station is computed, so the pit start and close
            // calls made on gBC during the loop come before these line points.
            foreach (PointPairStation pS in tempList)
            {
                gBC.leftLine.AddPoint(pS.leftPoint);
                gBC.rightLine.AddPoint(pS.rightPoint);
            }
            return gBC;
        }
        /// <summary>
        /// Walks the left line forward and the right line backward before closing, so the outline
        /// runs around the band without crossing itself: left L0 L1 L2 and right R0 R1 R2 give L0
        /// L1 L2 R2 R1 R0.
        /// </summary>
        public static GeometrieManager.GeoObjectPolyline getHullByBreaklines(GeometrieManager.pitBreakLineContainer gBC)
        {
            GeometrieManager.GeoObjectPolyline hull = new GeometrieManager.GeoObjectPolyline();
            foreach (GeometrieManager.GeoPoint3D p3 in gBC.leftLine.PL)
                hull.AddPoint(p3);
            for (int j = gBC.rightLine.PL.Count - 1; j > -1; j--)
                hull.AddPoint(gBC.rightLine.PL[j]);
            hull.Close();
            return hull;
        }

        /// <summary>
        /// Same point order as getHullByBreaklines, but into a 3D polyline that keeps the Z values.
        /// </summary>
        public static GeometrieManager.GeoObjectPolyline3D get3DLineByBreaklines(GeometrieManager.pitBreakLineContainer gBC)
        {
            GeometrieManager.GeoObjectPolyline3D line = new GeometrieManager.GeoObjectPolyline3D();
            foreach (GeometrieManager.GeoPoint3D p3 in gBC.leftLine.PL)
                line.AddPoint(p3);
            for (int j = gBC.rightLine.PL.Count - 1; j > -1; j--)
                line.AddPoint(gBC.rightLine.PL[j]);
            line.Close();
            return line;
        }
        /// <summary>
        /// Draws both hulls in blue on the temporary display and tests how their areas relate. The
        /// relations no, twoIdentical, oneInside, twoInside and cut return false with a message;
        /// any other relation goes on. A meeting of the main right line with the second left line
        /// within 0.05 only sets mssg, so a true result may come with a message. sideOfSecond is
        /// then taken from the second left line's first point.
        /// </summary>
        public static bool testBreaklines(GeometrieManager.pitBreakLineContainer mainCont, GeometrieManager.pitBreakLineContainer secondCont, out GeometrieManager.GeoTool.SideDef sideOfSecond, out string mssg)
        {

            sideOfSecond = GeometrieManager.GeoTool.SideDef.SideUndefined;
            mssg = "";
            GeometrieManager.GeoObjectPolyline hull1 = getHullByBreaklines(mainCont);
            GeometrieManager.GeoObjectPolyline hull2 = getHullByBreaklines(secondCont);
            localDisplayList disList = StandardDataSourceModule.TGL;
            disList.AddAdaptiveModesOn();
            disList.AddBorderFillModes(true, false);
            disList.AddColorDef(Color.Blue);
            disList.AddPolyline2D(hull1, 3.0);
            disList.AddPolyline2D(hull2, 3.0);
            StandardDataSourceModule.RedrawTemp();
            GeometrieManager.areaRelation rel = GeometrieManager.GeoToolAreaRelation.TestRelation(hull1, hull2, false);
            switch (rel)
            {
                case GeometrieManager.areaRelation.no:
                case GeometrieManager.areaRelation.twoIdentical:
                    mssg = "No intersection between the two polylines.";
                    return false;
                case GeometrieManager.areaRelation.oneInside:
                case GeometrieManager.areaRelation.twoInside:
                    mssg = "One polyline is fully included in the other polyline.";
                    return false;
                case GeometrieManager.areaRelation.cut:
                    mssg = "The two polylines overlap";
                    return false;
            }
            hull1 = mainCont.rightLine.Create2DPolyline();
            hull2 = secondCont.leftLine.Create2DPolyline();
            if (hull1.GetMeetCounter(hull2, 0.05) > 0)
            {
                mssg = "Found some intersections between the two breaklines";
            }
            GeometrieManager.GeoPoint interP = new GeometrieManager.GeoPoint();
            double dis = 0.0;
            double sta = 0.0;
            int index1 = 0;
            int index2 = 0;
            // The segment indices found on the main left line pick the two vertices of the main
            // right line, now held in hull1, that serve as the reference for the side test.
            mainCont.leftLine.Create2DPolyline().GetClosestSegment(hull2.PL[0], ref interP, out sta, out dis, out index1, out index2, false);
            sideOfSecond = GeometrieManager.GeoTool.Get().GetPointSide(hull1.PL[index1], hull1.PL[index2], hull2.PL[0]);
            return true;
        }
        /// <summary>
        /// Picks the facing lines from sideOfSecond: main left with second right for SideLeft,
        /// otherwise main right with second left. Returns null when either line has fewer than two
        /// points. The start pairs the dis found for the second line's first point with 0. The end
        /// pairs the dis for its last point with the main line's last point measured on the second
        /// line, capped at that line's length: dis 43 on a 40 long line gives 40. Only SideLeft
        /// fills hull.
        /// </summary>
        public static correspondingRange getCorrespondingRange(GeometrieManager.pitBreakLineContainer mainCont, GeometrieManager.pitBreakLineContainer secondCont, GeometrieManager.GeoTool.SideDef sideOfSecond, out GeometrieManager.GeoObjectPolyline hull, out string mssg)
        {
            mssg = "";
            hull = new GeometrieManager.GeoObjectPolyline();
            GeometrieManager.GeoObjectPolyline mainline;
            GeometrieManager.GeoObjectPolyline secondLine;
            GeometrieManager.GeoObjectPolyline3D mainLine3D;
            correspondingRange cR = new correspondingRange();
            if (sideOfSecond == GeometrieManager.GeoTool.SideDef.SideLeft)
            {
                mainline = mainCont.leftLine.Create2DPolyline();
                secondLine = secondCont.rightLine.Create2DPolyline();
                mainLine3D = mainCont.leftLine;
            }
            else
            {
                mainline = mainCont.rightLine.Create2DPolyline();
                secondLine = secondCont.leftLine.Create2DPolyline();
                mainLine3D = mainCont.rightLine;
            }
            if ((mainline.PL.Count < 2) || (secondLine.PL.Count < 2))
            {
                mssg = "Not enough points to determine correspondig range";
                return null;
            }
            GeometrieManager.GeoPoint interP = new GeometrieManager.GeoPoint();
            GeometrieManager.GeoPoint interP2 = new GeometrieManager.GeoPoint();

            double dis = 0.0;
            GeometrieManager.GeoTool.MeetPointDef relTop2 = mainline.GetClosestSegment(secondLine.PL[0], ref interP, out dis);
            cR.start.stationMain = dis;
            cR.start.stationSecond = 0;
            relTop2 = mainline.GetClosestSegment(secondLine.PL.Last(), ref interP, out dis);
            cR.end.stationMain = dis;
            double length = secondLine.GetLength();
            GeometrieManager.GeoTool.MeetPointDef relTop1 = secondLine.GetClosestSegment(mainline.PL.Last(), ref interP, out dis);
            if (dis < length)
                cR.end.stationSecond = dis;
            else
                cR.end.stationSecond = length;
            localDisplayList disList = StandardDataSourceModule.TGL;
            disList.AddAdaptiveModesOn();
            disList.AddBorderFillModes(true, false);
            disList.AddColorDef(Color.Green);
            int index1 = 0;
            int index2 = 0;
            double sta = 0.0;
            // Each step is drawn in green on the temporary display, and a message box holds until
            // it is confirmed before the next point is added.
            if (sideOfSecond == GeometrieManager.GeoTool.SideDef.SideLeft)
            {
                // The hull begins with the second left line reversed, then the second right line's
                // first point and its projection interP on the main line. That projection is also
                // inserted into mainLine3D at index2, with interpolated Z.
                for (int i = secondCont.leftLine.PL.Count - 1; i > -1; i--)
                    hull.AddPoint(secondCont.leftLine.PL[i]);
                hull.AddPoint(secondCont.rightLine.PL[0]);
                mainline.GetClosestSegment(secondCont.rightLine.PL[0], ref interP, out sta, out dis, out index1, out index2, false);
                mainLine3D.InsertPointWithZ_Interpol(interP, index2);
                hull.AddPoint(interP);
                // Continues backward along the main line from index1 to its first vertex, then
                // runs along the whole main right line.
                for (int i = index1; i > -1; i--)
                    hull.AddPoint(mainline.PL[i]);
                disList.AddPolyline2D(mainLine3D.Create2DPolyline(), 1);
                StandardDataSourceModule.RedrawTemp();
                garvotorMessageBox.ShowMessage("Schnittpunkt", "Sicher ?");
                foreach (GeometrieManager.GeoPoint3D p3 in mainCont.rightLine.PL)
                    hull.AddPoint(p3);
                // mainline is the copy taken before the first insertion, so mainLine3D indices
                // past that inserted point are one higher, hence index2 + 1.
                mainline.GetClosestSegment((secondCont.rightLine.PL).Last(), ref interP2, out sta, out dis, out index1, out index2, false);
                for (int i = mainCont.leftLine.PL.Count - 1; i > index1 + 1; i--)
                    hull.AddPoint(mainCont.leftLine.PL[i]);
                mainLine3D.InsertPointWithZ_Interpol(interP2, index2 + 1);
                disList.AddPolyline2D(mainLine3D.Create2DPolyline(), 1);
                StandardDataSourceModule.RedrawTemp();
                DialogResult r = garvotorMessageBox.ShowMessage("Schnittpunkt", "Sicher ?");
                hull.AddPoint(interP2);
                disList.AddPolyline2D(mainLine3D.Create2DPolyline(), 1);
                StandardDataSourceModule.RedrawTemp();
                garvotorMessageBox.ShowMessage("Schnittpunkt", "Sicher ?");
                hull.AddPoint((secondCont.rightLine.PL).Last());
                bool closed = hull.Close();
            }
            return cR;

        }
    }

    /// <summary>
    /// Pairs a start and an end, each holding a value on the main line and one on the second line.
    /// </summary>
    public class correspondingRange
    {
        public correspondingStation start = new correspondingStation();
        public correspondingStation end = new correspondingStation();
    }
    public class correspondingStation
    {
        public double stationMain;
        public double stationSecond;
    }
    /// <summary>
    /// One station of the center line. midPoint is the input, leftPoint and rightPoint are written
    /// by getBreakLines, and manholePitZ is the height used when a schachtGrubeE station closes a
    /// pit. wP is not created here and must be assigned before ToString or getBreakLines reads it.
    /// </summary>
    public class PointPairStation : IComparable<PointPairStation>
    {
        public GeometrieManager.GeoPoint midPoint = new GeometrieManager.GeoPoint();
        public GeometrieManager.GeoPoint3D leftPoint = new GeometrieManager.GeoPoint3D();
        public GeometrieManager.GeoPoint3D rightPoint = new GeometrieManager.GeoPoint3D();
        public double station = 0.0;
        public vertextyp vType = vertextyp.knick;
        public double manholePitZ = 0.0;
        public WidthPair wP;

        public PointPairStation(vertextyp vTypeExt)
        {
            this.vType = vTypeExt;
        }

        public override string ToString() { return vType.ToString() + "  Sta:" + Math.Round(this.station, 3) + "  Width:" + Math.Round(this.wP.TotalWidth, 3); }

        /// <summary>
        /// Sets the same Z on both offset points; X and Y are left alone.
        /// </summary>
        public void setPitElevation(double Z)
        {
            leftPoint.Z = Z;
            rightPoint.Z = Z;
        }

        /// <summary>
        /// Orders by station alone, ascending; equal stations compare as 0 whatever their vertex
        /// type.
        /// </summary>
        public int CompareTo(PointPairStation otherPoint)
        {
            int erg = 0;
            if (this.station < otherPoint.station)
                erg = -1;
            else if (this.station > otherPoint.station)
                erg = 1;
            return erg;
        }
    }

    /// <summary>
    /// Offsets on each side of the center line; both offset methods apply rightWidth with a
    /// negative sign.
    /// </summary>
    public class WidthPair
    {
        public double leftWidth, rightWidth;
        public WidthPair() { }
        public WidthPair(double totalWidth)
        {
            setSymmetricWidth(totalWidth);
        }
        public WidthPair(double leftWidth, double rightWidth)
        {

            this.leftWidth = leftWidth; this.rightWidth = rightWidth;
        }
        public WidthPair createCopy()
        {
            WidthPair wP = new WidthPair(this.leftWidth, this.rightWidth);
            return wP;
        }
        public string FormatedWidth { get { return garvotorFormat.format((leftWidth + rightWidth), 2); } }
        public double TotalWidth { get { return this.leftWidth + this.rightWidth; } }
        /// <summary>
        /// Copies leftWidth into rightWidth: 1.5 and 2.0 become 1.5 and 1.5.
        /// </summary>
        public void SetRightToLeft() { this.rightWidth = leftWidth; }
        /// <summary>
        /// Splits the total evenly: 2.4 gives 1.2 on each side.
        /// </summary>
        public void setSymmetricWidth(double totalWidth)
        {
            this.leftWidth = .5 * totalWidth;
            this.rightWidth = .5 * totalWidth;
        }

    }

    /// <summary>
    /// Links a pass point in the old and the new system; Wy and Wx hold its residuals once
    /// GetParameters has run.
    /// </summary>
    public class TransfPointPair
    {
        public TransfPoint OldPoint;
        public TransfPoint NewPoint;

        public double Wy;
        public double Wx;

        public TransfPointPair(PointPairTransform pickedPointPair)
        {
            this.OldPoint = new TransfPoint(pickedPointPair.PointOLD);
            this.NewPoint = new TransfPoint(pickedPointPair.PointNEW);
        }
        public TransfPointPair() { }
        /// <summary>
        /// The last value is the residual length: Wy 0.03 and Wx 0.04 give 0.05.
        /// </summary>
        public override string ToString()
        {
            return " Wy: " + garvotorFormat.format(this.Wy, 3) + "  WX: " + garvotorFormat.format(this.Wx, 3) + "  Betrag: " + garvotorFormat.format(Math.Sqrt(Wy * Wy + Wx * Wx), 3);
        }

        public TransfPointPair CreateCopy()
        {
            TransfPointPair copy = new TransfPointPair()
            {
                OldPoint = new TransfPoint(this.OldPoint),
                NewPoint = new TransfPoint(this.NewPoint),
                Wx = this.Wx,
                Wy = this.Wy
            };
            return copy;
        }
    }

    /// <summary>
    /// Swaps the axes of its source: X takes the source Y and Y takes the source X, and CAD_X and
    /// CAD_Y swap them back. X_Rel and Y_Rel hold the coordinates reduced to the centroid, set by
    /// CalculateReduction.
    /// </summary>
    public class TransfPoint : valtenia.VectorGeometry.Point
    {
        public double X_Rel { get; set; }
        public double Y_Rel { get; set; }

        public TransfPoint(InterfacePointBase sourceP) : base()
        {

            this.X = sourceP.Y;
            this.Y = sourceP.X;
        }
        public double CAD_X { get { return Y; } }
        public double CAD_Y { get { return this.X; } }
    }
    public static class HelmertTransformation
    {
        /// <summary>
        /// Computes the old centroid (ys, xs) and the new centroid (Ys, Xs) and stores every point
        /// relative to its own centroid before solving. GetParameters reads the _Rel values, so the
        /// reduction must come first. The residuals come back through transfPointPairs, and an
        /// empty list gives NaN centroids.
        /// </summary>
        public static TransformParam GetTransformationParameters(List<PointPairTransform> passPoints, bool doNotScale, out List<TransfPointPair> transfPointPairs)
        {
            transfPointPairs = new List<TransfPointPair>();

            foreach (PointPairTransform p in passPoints)
                transfPointPairs.Add(new TransfPointPair(p));
            double ys, xs, Ys, Xs;

            CalculateCenterPoint(transfPointPairs, out ys, out xs, true);
            CalculateCenterPoint(transfPointPairs, out Ys, out Xs, false);
            CalculateReduction(transfPointPairs, ys, xs, Ys, Xs);
            return GetParameters(transfPointPairs, ys, xs, Ys, Xs, doNotScale);
        }
        /// <summary>
        /// Least-squares plane similarity fit over reduced old (x, y) and new (X, Y) coordinates: a
        /// = Σ(x·X + y·Y)/Σ(x² + y²), o = Σ(x·Y − y·X)/Σ(x² + y²), scale = sqrt(a² + o²), rotation
        /// = atan(o/a). Example: old (1, 0) mapping to new (0, 1) gives o = 1, a = 0, scale 1 and
        /// rotation atan(∞) = π/2. Math.Atan keeps the rotation within −π/2 to π/2.
        /// </summary>
        static TransformParam GetParameters(List<TransfPointPair> transfPointPairs, double ys, double xs, double Ys, double Xs, bool doNotScale)
        {
            TransformParam transPar = new TransformParam();
            double sum_axby = 0, sum_axax = 0, sum_aybx = 0;
            foreach (TransfPointPair pair in transfPointPairs)
            {
                sum_axby += (pair.OldPoint.X_Rel * pair.NewPoint.Y_Rel) - (pair.OldPoint.Y_Rel * pair.NewPoint.X_Rel);
                sum_axax += (pair.OldPoint.X_Rel * pair.OldPoint.X_Rel) + (pair.OldPoint.Y_Rel * pair.OldPoint.Y_Rel);
                sum_aybx += (pair.OldPoint.X_Rel * pair.NewPoint.X_Rel) + (pair.OldPoint.Y_Rel * pair.NewPoint.Y_Rel);
            }

            double o = sum_axby / sum_axax;
            double a = sum_aybx / sum_axax;
            transPar.translationRechts = Ys - ys;
            transPar.translationHoch = Xs - xs;
            transPar.scale = Math.Sqrt(a * a + o * o);

            // Dividing by scale makes a² + o² equal 1, a pure rotation, while transPar.scale still
            // reports the fitted scale.
            if (doNotScale)
            {
                a /= transPar.scale;
                o /= transPar.scale;
            }
            transPar.a = a; transPar.o = o;
            // Offsets chosen so the old centroid maps onto the new one, with Y = Yo + a·y + o·x
            // and X = Xo + a·x − o·y on unreduced coordinates.
            transPar.Yo = (Ys - a * ys - o * xs);
            transPar.Xo = (Xs - a * xs + o * ys);
            transPar.rotationZ = Math.Atan(o / a);
            double sumWxWx = 0, sumWyWy = 0, sumOldOldRel = 0, sumNewNewRel = 0;
            transPar.WySum = 0.0; transPar.WxSum = 0.0;

            foreach (TransfPointPair pair in transfPointPairs)
            {
                // Residual means the observed new coordinate minus the transformed old one, using
                // the formulas above.
                pair.Wy = transPar.Yo * (-1.0) - a * pair.OldPoint.Y - o * pair.OldPoint.X + pair.NewPoint.Y;
                pair.Wx = transPar.Xo * (-1.0) - a * pair.OldPoint.X + o * pair.OldPoint.Y + pair.NewPoint.X;
                transPar.WySum = transPar.WySum + pair.Wy;
                transPar.WxSum = transPar.WxSum + pair.Wx;
                sumWyWy = sumWyWy + pair.Wy * pair.Wy;
                sumWxWx = sumWxWx + pair.Wx * pair.Wx;
                sumOldOldRel = sumOldOldRel + (pair.OldPoint.X_Rel * pair.OldPoint.X_Rel) + (pair.OldPoint.Y_Rel * pair.OldPoint.Y_Rel);
                sumNewNewRel = sumNewNewRel + (pair.NewPoint.X_Rel * pair.NewPoint.X_Rel) + (pair.NewPoint.Y_Rel * pair.NewPoint.Y_Rel);
            }

            // 2n observations minus the four parameters give the redundancy. Two pairs divide by 0
            // and give a non-finite value, so a finite deviation needs at least three pairs.
            transPar.standardDeviation = Math.Sqrt((sumWxWx + sumWyWy) / ((2.0 * transfPointPairs.Count) - 4.0));
            // Control value. For the scaled fit, the residual square sum equals Σ|new_rel|² − (a²
            // + o²)·Σ|old_rel|², so this is zero up to rounding; with doNotScale it generally is
            // not.
            transPar.testDiff = (sumWxWx + sumWyWy) - (sumNewNewRel - ((a * a + o * o) * sumOldOldRel));
            return transPar;
        }
        /// <summary>
        /// Arithmetic mean of X and Y over the old or the new points, chosen by isOld; an empty
        /// list gives 0/0, that is NaN.
        /// </summary>
        static void CalculateCenterPoint(List<TransfPointPair> pointList, out double ys, out double xs, bool isOld)
        {
            double y = 0.0;
            double x = 0.0;
            TransfPoint p = null;
            foreach (TransfPointPair pair in pointList)
            {
                if (isOld)
                    p = pair.OldPoint;
                else
                    p = pair.NewPoint;
                x = x + p.X;
                y = y + p.Y;
            }
            xs = x / pointList.Count;
            ys = y / pointList.Count;
        }
        /// <summary>
        /// Reduces each point by the centroid of its own set: old points by (ys, xs), new points by
        /// (Ys, Xs).
        /// </summary>
        static void CalculateReduction(List<TransfPointPair> transfPointPair, double ys, double xs, double Ys, double Xs)
        {
            foreach (TransfPointPair pair in transfPointPair)
            {
                pair.OldPoint.Y_Rel = pair.OldPoint.Y - ys;
                pair.OldPoint.X_Rel = pair.OldPoint.X - xs;
                pair.NewPoint.Y_Rel = pair.NewPoint.Y - Ys;
                pair.NewPoint.X_Rel = pair.NewPoint.X - Xs;
            }
        }
    }

}
