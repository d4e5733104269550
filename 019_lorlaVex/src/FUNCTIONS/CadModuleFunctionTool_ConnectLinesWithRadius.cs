/*
 * Builds a polyline that joins two line segments with an arc of a given radius at their
 * intersection, both as a preview and for adding to the model. SetData receives either the two
 * segments or a picked point that sets the radius, along with any base curve objects. RefreshData
 * then finds the intersection, turns Radius into a tangent distance, recomputes the tangent points
 * and assembles ResultLine. calculateRadius returns a radius and also stores the tangent-point
 * lines in newLine1 and newLine2, so whichever call to it ran last decides what connectLines uses.
 * AddLineToModule puts ResultLine into the model and can delete the collected base curves.
 */
using GeometrieManager;
using lorlaVex;
using lorlaVex.FUNCTIONS;
using lorlaVex.STATICS;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using caltaBex;
using System;
using System.Collections.Generic;

namespace lorlaVex.FUNCTIONS
{
    public class CadModuleFunctionTool_ConnectLinesWithRadius : CadModuleFunctionToolBase
    {
        /// <summary>
        /// Each line runs from a tangent point to the far end of its segment. calculateRadius and
        /// calculateParallelLines write them, and connectLines reads them.
        /// </summary>
        private GeoLine newLine1;
        private GeoLine newLine2;
        /// <summary>
        /// Intersection of Segment1 and Segment2, or null when calculateCutPoint finds no single
        /// one.
        /// </summary>
        private GeoPoint cutpoint;

        public GeoLine Segment1;
        public GeoLine Segment2;
        /// <summary>
        /// Signed: calculateRadius makes it negative when the corner polyline is not
        /// counter-clockwise.
        /// </summary>
        public double Radius;

        public cadDataCurveNamedLineSpecialVersion ResultLine;

        /// <summary>
        /// Every curve object passed to SetData is appended here, and AddLineToModule can delete
        /// all of them.
        /// </summary>
        public List<cadDataCurveNamedLineSpecialVersion> BaseLineList = new List<cadDataCurveNamedLineSpecialVersion>();

        public CadModuleFunctionTool_ConnectLinesWithRadius()
        {

        }
        public override bool drawObject(localDisplayList GL)
        {
            // There is no result before a successful RefreshData, or after calculateCutPoint
            // fails.
            if (ResultLine is null)
            {
                return false;
            }

            ResultLine.drawObject(GL);

            return true;
        }

        public override void SetData(List<object> objectList)
        {
            GeoPoint p = new GeoPoint();

            // A single GeoPoint sets Radius from its distance to the cutpoint left by the last
            // RefreshData. Without that cutpoint, Radius becomes 0.
            if (objectList.Count == 1)
            {
                if(objectList[0] is GeoPoint)
                {
                    p = (GeoPoint)objectList[0];
                    double t = this.calculateDistanceByPoint(p);
                }
            }
            else if(objectList.Count == 2)
            {
                if(objectList[0] is GeoLine && objectList[1] is GeoLine)
                {
                    this.Segment1 = (GeoLine)objectList[0];
                    this.Segment2 = (GeoLine)objectList[1];
                }
            }

            // Independently of the cases above, any cadDataCurveNamedLineSpecialVersion in the
            // list is kept as a base line.
            if (objectList.Count > 0)
            {
                foreach(var o in objectList)
                {
                    if(o is cadDataCurveNamedLineSpecialVersion)
                    {
                        this.BaseLineList.Add((cadDataCurveNamedLineSpecialVersion)o);
                    }
                }
            }
        }
        /// <summary>
        /// cutpoint is set when exactly one intersection is found. Otherwise it is cleared, together
        /// with any earlier result.
        /// </summary>
        private void calculateCutPoint()
        {
            // The segments are intersected with MeetAbsolute, unlike the MeetUndefined test that
            // calculateRadius uses on its helper perpendiculars.
            var cutl = CadModuleFunctionLineCalculation.GetCutPoints(this.Segment1, this.Segment2, GeoTool.MeetPointDef.MeetAbsolute);
            var cut = CadModuleFunctionLineCalculation.GetSoloCutPoints(cutl);

            this.cutpoint = cut.Count == 1 ? cut[0] : null;

            if(this.cutpoint == null)
            {
                this.ResultLine = null;
                fenreNo.Message.ShowMessageBox(cTxt._(1690), cTxt._(1735), fenreNo.IconTypes.Information);
            }
        }

        private double calculateDistanceByPoint(GeoPoint point)
        {
            double p1 = 0;

            GeoLine full1 = null;
            GeoLine full2 = null;

            if (this.cutpoint != null)
            {
                // The picked point's distance from the corner becomes the tangent distance, so the
                // arc touches each line that far from the corner.
                p1 = GeoTool.Get().PointDistance(point, this.cutpoint);

                full1 = this.getLineToCutpoint(this.Segment1);
                full2 = this.getLineToCutpoint(this.Segment2);
            }

            this.Radius = this.calculateRadius(full1, full2, p1);

            return p1;
        }

        private double calculateDistance()
        {
            double p1 = 0;

            GeoLine full1 = null;
            GeoLine full2 = null;

            if (this.cutpoint != null)
            {
                full1 = this.getLineToCutpoint(this.Segment1);
                full2 = this.getLineToCutpoint(this.Segment2);
            }

            // For a fixed corner the radius grows in proportion to the tangent distance, so the
            // radius r1 found at distance 5 scales the current Radius back into a distance.
            // Example: a right-angle corner gives r1 = 5, so Radius 10 yields 5 * 10 / 5 = 10.
            double dist = 5;
            var r1 = this.calculateRadius(full1, full2, dist);

            try
            {
                p1 = dist * this.Radius / r1;
            }
            catch { }

            return p1;
        }

        private void calculateParallelLines(GeoLine fullLine1, GeoLine fullLine2, GeoPoint point)
        {
            // Projects point onto both full lines. newLine1 runs from the end of fullLine1 farther
            // from the projection to the projection. newLine2 is built the same way but must have
            // the same direction as newLine1: it tries the other end next, and otherwise becomes a
            // zero-length line at the projection.
            double dist = 0;
            GeoPoint pri1 = new GeoPoint();

            GeoTool.Get().CheckPointOnLineDistance(fullLine1.SP, fullLine1.EP, point, ref pri1, out dist);

            GeoPoint pri3 = new GeoPoint();
            var mode1 = GeoTool.Get().CheckPointOnLineDistance(fullLine2.SP, fullLine2.EP, point, ref pri3, out dist);

            if (GeoTool.Get().PointDistance(fullLine1.SP, pri1) >= GeoTool.Get().PointDistance(fullLine1.EP, pri1))
            {
                this.newLine1 = new GeoLine(fullLine1.SP, pri1);
            }
            else
            {
                this.newLine1 = new GeoLine(fullLine1.EP, pri1);

            }

            if (GeoTool.Get().PointDistance(fullLine2.SP, pri3) >= GeoTool.Get().PointDistance(fullLine2.EP, pri3))
            {
                this.newLine2 = new GeoLine(fullLine2.SP, pri3);

                if (GeoTool.Get().PointDirection(this.newLine1.SP, this.newLine1.EP) != GeoTool.Get().PointDirection(this.newLine2.SP, this.newLine2.EP))
                {
                    this.newLine2 = new GeoLine(fullLine2.EP, pri3);

                    if (GeoTool.Get().PointDirection(this.newLine1.SP, this.newLine1.EP) != GeoTool.Get().PointDirection(this.newLine2.SP, this.newLine2.EP))
                    {
                        this.newLine2 = new GeoLine(pri3, pri3);
                    }
                }
            }
            else
            {
                this.newLine2 = new GeoLine(fullLine2.EP, pri3);

                if (GeoTool.Get().PointDirection(this.newLine1.SP, this.newLine1.EP) != GeoTool.Get().PointDirection(this.newLine2.SP, this.newLine2.EP))
                {
                    this.newLine2 = new GeoLine(fullLine2.SP, pri3);

                    if (GeoTool.Get().PointDirection(this.newLine1.SP, this.newLine1.EP) != GeoTool.Get().PointDirection(this.newLine2.SP, this.newLine2.EP))
                    {
                        this.newLine2 = new GeoLine(pri3, pri3);
                    }
                }
            }
        }

        public override void RefreshData()
        {
            this.calculateCutPoint();

            if (this.cutpoint != null)
            {
                // A flag turns false when the tangent distance exceeds that line's length from the
                // corner, and connectLines then leaves out that line's far end.
                bool line1 = true;
                bool line2 = true;

                var f1 = this.getLineToCutpoint(this.Segment1);
                var f2 = this.getLineToCutpoint(this.Segment2);

                // Tangent distance for the current Radius. This call may set newLine1 and newLine2
                // to the distance-5 points, and the calculateRadius call below replaces them.
                double pr = this.calculateDistance();

                if(pr > GeoTool.Get().PointDistance(f1.SP, f1.EP))
                {
                    line1 = false;
                }

                if (pr > GeoTool.Get().PointDistance(f2.SP, f2.EP))
                {
                    line2 = false;
                }

                // This mainly sets newLine1 and newLine2 to the tangent points at distance pr,
                // which connectLines needs. For a nonzero r1 it returns the previous Radius again.
                this.Radius = this.calculateRadius(f1, f2, pr);

                this.connectLines(this.newLine1, this.newLine2, line1, line2);
            }
        }

        private GeoLine getLineToCutpoint(GeoLine line)
        {
            // Returns a line from the cutpoint to whichever segment end lies farther from it.
            // Example: with cutpoint (0,0), SP (1,0) and EP (10,0) it gives (0,0) to (10,0); on a
            // tie SP is used.
            GeoLine p1;

            if (GeoTool.Get().PointDistance(this.cutpoint, line.SP) < GeoTool.Get().PointDistance(this.cutpoint, line.EP))
            {
                p1 = new GeoLine(this.cutpoint, line.EP);
            }
            else
            {
                p1 = new GeoLine(this.cutpoint, line.SP);
            }

            return p1;
        }

        private double calculateRadius(GeoLine fullLine1, GeoLine fullLine2, double dist)
        {
            if (fullLine1 is null || fullLine2 is null)
            {
                return 0;
            }

            if (this.cutpoint != null)
            {
                double dir1 = GeoTool.Get().PointDirection(fullLine1.SP, fullLine1.EP);
                double dir2 = GeoTool.Get().PointDirection(fullLine2.SP, fullLine2.EP);

                // pp1 and pp2 lie dist from the corner along each line. Helper lines of length 5,
                // perpendicular at those points, meet at the arc centre pp5, and its distance to
                // pp1 is the radius.
                GeoPoint pp1 = new GeoPoint();
                var ss = GeoTool.Get().CalculatePointVector(this.cutpoint, dist, dir1, ref pp1);

                GeoPoint pp2 = new GeoPoint();
                var ss2 = GeoTool.Get().CalculatePointVector(this.cutpoint, dist, dir2, ref pp2);

                GeoPoint pp3 = new GeoPoint();
                GeoTool.Get().CalculatePointVector(pp1, 5.0, dir1 + (Math.PI / 2.0), ref pp3);

                GeoPoint pp4 = new GeoPoint();
                var ss3 = GeoTool.Get().CalculatePointVector(pp2, 5.0, dir2 + (Math.PI / 2.0), ref pp4);

                GeoLine gg1 = new GeoLine(pp1, pp3);
                GeoLine gg2 = new GeoLine(pp2, pp4);

                var cutl = CadModuleFunctionLineCalculation.GetCutPoints(gg1, gg2, GeoTool.MeetPointDef.MeetUndefined);
                var cut = CadModuleFunctionLineCalculation.GetSoloCutPoints(cutl);

                if (cut.Count == 1)
                {

                    GeoPoint pp5 = cut[0];

                    {
                        bool isOut = false;
                        // The closed figure of far end 1, corner and far end 2 gives the turning
                        // direction. When its arc-converted 2D form is not counter-clockwise, the
                        // radius is negated.
                        CommonDataNamedLine oblavo = new CommonDataNamedLine();
                        oblavo.AddPoint(fullLine1.EP.X, fullLine1.EP.Y, fullLine1.EP.Z);
                        var p1 = oblavo.AddPoint(this.cutpoint.X, this.cutpoint.Y, this.cutpoint.Z);
                        var p2 = oblavo.AddPoint(fullLine2.EP.X, fullLine2.EP.Y, fullLine2.EP.Z);
                        oblavo.Close();

                        var pp = oblavo.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline();
                        if (!pp.IsCounterClockwise())
                        {
                            isOut = true;
                        }

                        // Side effect read by connectLines: each line runs from its tangent point
                        // to its far end.
                        this.newLine1 = new GeoLine(pp1, fullLine1.EP);
                        this.newLine2 = new GeoLine(pp2, fullLine2.EP);

                        double r = GeoTool.Get().PointDistance(pp5, pp1);

                        if (isOut)
                        {
                            r *= -1;
                        }

                        return r;
                    }
                }
            }

            // 0 is also returned when the perpendiculars do not meet in exactly one point.
            return 0;
        }

        private void connectLines(GeoLine line1, GeoLine line2, bool drawLine1 = true, bool drawLine2 = true)
        {
            // Vertex order: the far end of line1 if drawn, the tangent point on line1 carrying
            // Radius, the tangent point on line2, then the far end of line2 if drawn.
            CommonDataNamedLine oblavo = new CommonDataNamedLine();

            if (drawLine1)
            {
                var p1 = oblavo.AddPoint(line1.EP.X, line1.EP.Y, line1.EP.Z);
            }

            var p2 = oblavo.AddPoint(line1.SP.X, line1.SP.Y, line1.SP.Z, this.Radius);
            var p3 = oblavo.AddPoint(line2.SP.X, line2.SP.Y, line2.SP.Z);

            if (drawLine2)
            {
                var p4 = oblavo.AddPoint(line2.EP.X, line2.EP.Y, line2.EP.Z);
            }

            this.ResultLine = new cadDataCurveNamedLineSpecialVersion();
            this.ResultLine.InternalLine = oblavo;
        }

        public void AddLineToModule(bool deleteBaseLines)
        {
            if(this.ResultLine is null)
            {
                return;
            }

            cadDataConnection._Instance.GetSimpleModel().AddToModelSpace(this.ResultLine);

            // Removes every curve that SetData collected in BaseLineList.
            if (deleteBaseLines)
            {
                foreach(var l in this.BaseLineList)
                {
                    l.RemoveObject(null);
                }
            }

            cadDataConnection._Instance.Redraw();

            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
        }
    }
}
