/*
 * Turns axis data held by the Data and Fachkonzept singletons into graphics: axes in the main
 * display list, overlay entries in the graphic connection's TGL list, and named CAD layers, point
 * groups and line groups of the current master project. Overlay methods add entries to TGL and
 * then call RedrawTemp, which makes them visible. Layer methods get or create a layer whose name
 * is built from axis IDs, clear it, add CAD entities and redraw its buffer, so each call replaces
 * the earlier contents. currentSelectedAxisObject picks the axis for the "current" highlight and
 * zoom, zoomToAxisExtends gates every zoom, and the stake point methods read Fachkonzept's
 * currentMainAxis.
 */
using valtenia;
using valtenia.VectorGeometry;
using GeometrieManager;
using dalnoRix;
using torvaRel;
using solsaBex;
using lorlaZa;
using veltaNia;
using caltaBex;
using fennoNor;
using zalroRia;
using BralaVel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using static AchsManager.Data;
using static GeometrieManager.GeoTool;
using Point = valtenia.VectorGeometry.Point;

namespace AchsManager
{
    /// <summary>
    /// Holds only the zoom flag and the selected axis as state; every drawing method writes into
    /// display lists, CAD layers or project groups owned by other singletons.
    /// </summary>
    public sealed class Graphics
    {
        #region Singleton

        /// <summary>
        /// Private so that the only instance is the one handed out by _Instance.
        /// </summary>
        private Graphics() { }

        private static Graphics instance;

        /// <summary>
        /// Creates the instance on the first read and returns that same object on every later read,
        /// so the selected axis and zoom flag are shared by all callers.
        /// </summary>
        public static Graphics _Instance
        {
            get
            {
                if (instance == null)
                    instance = new Graphics();
                return instance;
            }
        }

        #endregion Singleton


        #region global variables
        /// <summary>
        /// When false, ZoomToAxis returns without doing anything, so drawing all axes and
        /// highlighting an axis leave the current view unchanged.
        /// </summary>
        private bool zoomToAxisExtends;

        public bool ZoomToAxisExtends
        {
            get { return zoomToAxisExtends; }
            set { zoomToAxisExtends = value; }
        }

        /// <summary>
        /// Axis used by HighlightCurrentAxis and ZoomToCurrentAxis. When it is null, the zoom step
        /// is skipped.
        /// </summary>
        public Data.AxisObject currentSelectedAxisObject;
        #endregion global variables


        /// <summary>
        /// Draws every visible axis of Data._Instance.listOfAxes into GL inside the selection layer
        /// "axesLayer", then zooms to the selected axis if zoomToAxisExtends is set. Each axis
        /// draws itself through drawObject; this method only chooses which axes are drawn and wraps
        /// them in the layer.
        /// </summary>
        public void drawAxesBaseData(localDisplayList GL)
        {

            // Registers the selection layer that the axes are collected into.
            GL.AddSelectionLayerByObject("axesLayer", "axesLayer", "Axes", "axesLayer");
            // From here until SetNoObjectsToSelectionLayer, every object added to GL, including
            // everything each axis's drawObject adds, is assigned to "axesLayer".
            GL.SetFollowingObjectsToSelectionLayer("axesLayer");
            Data.AxisObject currentAxisObject = null;
            GeoPoint p0 = new GeoPoint();
            GeoPoint a0 = new GeoPoint();
            GeoLine l0 = new GeoLine();
            GeoPoint ip0 = new GeoPoint();
            GeoLine l1 = new GeoLine();
            GeoPoint ip1 = new GeoPoint();
            GeoTool geotool = new GeoTool();

            Pen orangePen = new Pen(Color.Orange, 3f);
            Pen bluePen = new Pen(Color.Blue, 3f);
            Pen currentAxisPen = new Pen(Color.Orange, 6f);
            System.Drawing.Brush currentAxisBrush = new SolidBrush(Color.Orange);


            Pen p = new Pen(Color.Black);
            p.DashStyle = DashStyle.Solid;
            System.Drawing.Brush b = new SolidBrush(Color.Black);

            GraphicsPath gp = new GraphicsPath(FillMode.Alternate);
            gp.AddLine(new System.Drawing.Point(2, 0), new System.Drawing.Point(-2, 0));
            gp.AddLine(new System.Drawing.Point(-2, 0), new System.Drawing.Point(0, 9));
            gp.AddLine(new System.Drawing.Point(0, 9), new System.Drawing.Point(2, 0));

            CustomLineCap c1 = new CustomLineCap(null, gp);
            p.CustomEndCap = c1;
            c1.SetStrokeCaps(LineCap.Round, LineCap.Round);

            // These display states are added to GL before any axis, so they come ahead of every
            // entry that the axes add themselves.
            GL.AddAdaptiveModesOff();
            GL.AddBorderFillModes(true, false);
            GL.AddColorDef(Color.Black, Color.Black);


            // Iterates by index over the shared axis list; each axis is checked first against its
            // group and then against its own flag.
            for (int i = 0; i < Data._Instance.listOfAxes.Count; i++)
            {
                currentAxisObject = Data._Instance.listOfAxes[i];
                // An empty group GUID means the axis belongs to no group, and its own IsVisible
                // flag alone decides.
                if (currentAxisObject.AxisGroupGUID != System.Guid.Empty)

                {
                    // A GUID that matches no group returns null here, and the axis is then treated
                    // like an ungrouped one instead of being hidden.
                    AxisGroup _axisGroup = Data._Instance.GetAxisGroupByGuid(currentAxisObject.AxisGroupGUID);
                    if (_axisGroup != null)
                    {
                        // A hidden group hides all of its axes, even those whose own IsVisible is
                        // true.
                        if (!_axisGroup.IsVisible)
                        {
                            continue;

                        }
                    }
                }

                // Reached only when no group hides the axis.
                if (currentAxisObject.IsVisible)
                {
                    bool drawResult = currentAxisObject.drawObject(GL);
                }
            }


            // Closes the selection layer opened above, so objects added to GL later are not placed
            // in "axesLayer".
            GL.SetNoObjectsToSelectionLayer();
            // Runs after all axes are drawn and only has an effect when zoomToAxisExtends is true
            // and an axis is selected.
            ZoomToCurrentAxis(GL);

        }



        /// <summary>
        /// Draws one short arrow per pair of neighbouring axis stations, placed at the station
        /// halfway between the two. Example: stations at 0 and 100 give an arrow at station 50.
        /// With fewer than two stations nothing is drawn. isTemp switches the colour from black to
        /// magenta, which is how HighlightAxis marks its overlay arrows.
        /// </summary>
        public void drawDirectionArrow(localDisplayList GL, AxisObject axis, bool isTemp = false)
        {
            Color currentColor = Color.Black;
            if (isTemp) currentColor = Color.Magenta;
            double currentPointDirection = 0.0;

            GeoPoint p0 = new GeoPoint();
            GeoPoint a0 = new GeoPoint();
            dalnoRix.EQPAxisTool.EQPTAxisStationDef currentAxisStation = null;
            GeoLine l0 = new GeoLine();
            GeoPoint ip0 = new GeoPoint();
            GeoTool geotool = new GeoTool();


            Pen p = new Pen(currentColor);
            p.DashStyle = DashStyle.Solid;
            System.Drawing.Brush b = new SolidBrush(currentColor);

            // Arrowhead outline: a triangle with a base 4 units wide across the line end and a tip
            // 9 units out, from (2,0) to (-2,0) to (0,9) and back.
            GraphicsPath gp = new GraphicsPath(FillMode.Alternate);
            gp.AddLine(new System.Drawing.Point(2, 0), new System.Drawing.Point(-2, 0));
            gp.AddLine(new System.Drawing.Point(-2, 0), new System.Drawing.Point(0, 9));
            gp.AddLine(new System.Drawing.Point(0, 9), new System.Drawing.Point(2, 0));

            // Used as the pen's end cap, so each line drawn with p ends in that triangle at its
            // second point.
            CustomLineCap c1 = new CustomLineCap(null, gp);
            p.CustomEndCap = c1;
            c1.SetStrokeCaps(LineCap.Round, LineCap.Round);

            // Count - 1 iterations, because each one also reads station i + 1.
            for (int i = 0; i < axis.InternalAxis.AxisStations.Count - 1; i++)
            {
                currentAxisStation = axis.InternalAxis.AxisStations[i];
                // Midpoint of the two station values, for example (120 + 80) / 2 = 100.
                double stationToDistance = (axis.InternalAxis.AxisStations[i + 1].StationValue + currentAxisStation.StationValue) / 2;
                // Builds a line l0 at the midpoint station with 0.1 on both sides; when this
                // returns false, no arrow is drawn for this pair.
                if (axis.InternalAxis.CreateLineAtStation(stationToDistance, 0.1, 0.1, ref l0, ref ip0))
                {
                    // Direction from l0's start to its end, turned a quarter circle
                    // counterclockwise, so the arrow lies at a right angle to l0.
                    currentPointDirection = geotool.PointDirection(l0.SP, l0.EP) + Math.PI / 2;
                    p0 = new GeoPoint();
                    a0 = new GeoPoint();
                    // p0 lies 0.15 behind l0.SP and a0 lies 0.15 ahead of it along the turned
                    // direction, giving a 0.3-long line centred on l0.SP whose arrowhead end is
                    // a0.
                    geotool.CalculatePointVector(l0.SP, 0.15, currentPointDirection + Math.PI, ref p0);
                    geotool.CalculatePointVector(l0.SP, 0.15, currentPointDirection, ref a0);
                    p.CustomEndCap = c1;
                    // The pen and brush go into the display list right before the line, so the
                    // arrow uses the custom cap and the chosen colour.
                    GL.AddPenBrush(p, b);
                    GL.AddLine2D(p0.X, p0.Y, a0.X, a0.Y, 0.02);
                }
            }


        }
        /// <summary>
        /// Same as HighlightAxis, but for the axis stored in currentSelectedAxisObject.
        /// </summary>
        public void HighlightCurrentAxis()
        {
            HighlightAxis(currentSelectedAxisObject);

        }
        /// <summary>
        /// Replaces the temporary overlay with a highlight of one axis plus magenta direction
        /// arrows, and then zooms the main display list to that axis if zoomToAxisExtends is set.
        /// </summary>
        public void HighlightAxis(AxisObject axis)
        {
            // Clearing first keeps only this axis in the overlay; the highlight and arrows that
            // follow are added after the clear.
            amModuleInterface._Instance.graphicConnection.TGL.Clear();
            amModuleInterface._Instance.graphicConnection.HighlightObject(axis, true, false, true);
            drawDirectionArrow(amModuleInterface._Instance.graphicConnection.TGL, axis, true);
            // Redraw comes after both the highlight and the arrows are in TGL, so both appear
            // together.
            amModuleInterface._Instance.graphicConnection.RedrawTemp();

            // Zooms the main list GL, not the overlay TGL.
            ZoomToAxis(amModuleInterface._Instance.graphicConnection.GL, axis);
        }
        /// <summary>
        /// Empties the overlay and redraws it, so the highlight disappears at once, unlike
        /// clearTempGraphics, which only empties TGL.
        /// </summary>
        public void ClearHighlighting()
        {
            amModuleInterface._Instance.graphicConnection.TGL.Clear();
            amModuleInterface._Instance.graphicConnection.RedrawTemp();
        }

        /// <summary>
        /// Zooms to currentSelectedAxisObject under the same rules as ZoomToAxis.
        /// </summary>
        public void ZoomToCurrentAxis(localDisplayList GL)
        {
            ZoomToAxis(GL, currentSelectedAxisObject);
        }
        /// <summary>
        /// Zooms GL's module graphic to a box around the axis curves, grown by 1 on each side.
        /// Nothing happens when the flag is off or the axis is null.
        /// </summary>
        public void ZoomToAxis(localDisplayList GL, AxisObject axis)
        {
            if (zoomToAxisExtends)
            {
                if (axis != null)
                {
                    // Only the start and end point of each curve in the axis curve list are added
                    // to the extents, not points between them.
                    GeoExtents extends = new GeoExtents();
                    foreach (GeoCurve curve in axis.InternalAxis.AXIS.CurveList)
                    {
                        extends.ExtendByPoint(curve.GetStartpoint());
                        extends.ExtendByPoint(curve.GetEndpoint());
                    }
                    // Adds a margin of 1 around the box. For example, curve end points spanning x
                    // 100 to 200 give a zoom range of 99 to 201 before any view scaling.
                    extends.ExtendByOffset(1);
                    GL.ModuleGraphic.ZoomToExtents(extends);
                }
            }

        }






        /// <summary>
        /// Adds lines and station labels for every item of a station group to the overlay TGL, then
        /// redraws it. It adds to what TGL already holds, because it does not clear TGL first.
        /// </summary>
        public void drawStationGroupGraphicsTGL(AxisStationGroup stationGroup)
        {
            localDisplayList lGL = amModuleInterface._Instance.graphicConnection.CreateTemporaryDisplayList();
            #region draw connection lines in grafic
            // Null items are skipped; each remaining item can have a first side, a second side, or
            // both, each joined to the middle point.
            foreach (AxisStationGroupItem stationGroupItem in stationGroup.StationGroupItems)
            {
                if (stationGroupItem != null)

                {


                    // The first side is drawn only when both its station value and its point are
                    // set.
                    if (stationGroupItem?.FirstSideAxisStationValue != null)
                    {
                        if (stationGroupItem?.FirstSideAxisStaionGeoPoint != null)
                        {

                            // The side decides which end of the line is the first-side point, and
                            // the matching label position.
                            if (stationGroupItem.SideDefFirstAxis == GeoTool.SideDef.SideLeft)
                            {
                                displayObjectLine3D DispLine = amModuleInterface._Instance.graphicConnection.TGL.AddLine2D(stationGroupItem.FirstSideAxisStaionGeoPoint.X, stationGroupItem.FirstSideAxisStaionGeoPoint.Y, stationGroupItem.MiddleAxisStaionGeoPoint.X, stationGroupItem.MiddleAxisStaionGeoPoint.Y);
                                amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", stationGroupItem.FirstSideAxisStationValue), stationGroupItem.FirstSideAxisStaionGeoPoint, stationGroupItem.MiddleAxisStaionGeoPoint, 0.15, 1, false, false, true, true);
                            }
                            else
                            {
                                // This branch swaps both the line ends and the label position (3
                                // instead of 1) compared to the left-side branch.
                                displayObjectLine3D DispLine = amModuleInterface._Instance.graphicConnection.TGL.AddLine2D(stationGroupItem.MiddleAxisStaionGeoPoint.X, stationGroupItem.MiddleAxisStaionGeoPoint.Y, stationGroupItem.FirstSideAxisStaionGeoPoint.X, stationGroupItem.FirstSideAxisStaionGeoPoint.Y);
                                amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", stationGroupItem.FirstSideAxisStationValue), stationGroupItem.MiddleAxisStaionGeoPoint, stationGroupItem.FirstSideAxisStaionGeoPoint, 0.15, 3, false, false, true, true);
                            }

                        }

                    }
                    // The middle station value is written at position 2 on the line between the
                    // two side points, so it appears only when both side points exist.
                    if (stationGroupItem.FirstSideAxisStaionGeoPoint != null && stationGroupItem.SecondSideAxisStaionGeoPoint != null)
                        amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", stationGroupItem.MiddleAxisStationValue), stationGroupItem.FirstSideAxisStaionGeoPoint, stationGroupItem.SecondSideAxisStaionGeoPoint, 0.15, 2, false, false, true, true);
                    // Mirrors the first-side block for the second side, with the same end and
                    // position swap depending on SideDefSecondAxis.
                    if (stationGroupItem.SecondSideAxisStaionGeoPoint != null)
                    {
                        if (stationGroupItem.SecondSideAxisStaionGeoPoint != null)
                        {

                            if (stationGroupItem.SideDefSecondAxis == GeoTool.SideDef.SideLeft)
                            {
                                displayObjectLine3D DispLine = amModuleInterface._Instance.graphicConnection.TGL.AddLine2D(stationGroupItem.SecondSideAxisStaionGeoPoint.X, stationGroupItem.SecondSideAxisStaionGeoPoint.Y, stationGroupItem.MiddleAxisStaionGeoPoint.X, stationGroupItem.MiddleAxisStaionGeoPoint.Y);
                                amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", stationGroupItem.SecondSideAxisStationValue), stationGroupItem.SecondSideAxisStaionGeoPoint, stationGroupItem.MiddleAxisStaionGeoPoint, 0.15, 1, false, false, true, true);
                            }
                            else
                            {
                                displayObjectLine3D DispLine = amModuleInterface._Instance.graphicConnection.TGL.AddLine2D(stationGroupItem.MiddleAxisStaionGeoPoint.X, stationGroupItem.MiddleAxisStaionGeoPoint.Y, stationGroupItem.SecondSideAxisStaionGeoPoint.X, stationGroupItem.SecondSideAxisStaionGeoPoint.Y);
                                amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", stationGroupItem.SecondSideAxisStationValue), stationGroupItem.MiddleAxisStaionGeoPoint, stationGroupItem.SecondSideAxisStaionGeoPoint, 0.15, 3, false, false, true, true);
                            }
                        }
                    }


                }
            }
            #endregion draw connection lines in grafic

            // Makes all lines and labels added in the loop visible in one redraw.
            amModuleInterface._Instance.graphicConnection.RedrawTemp();
        }
        /// <summary>
        /// Adds every axis connection line from Fachkonzept to the overlay TGL: a red line, its
        /// distance in metres, and the two axis stations in black. indicator only chooses which
        /// station goes to label position 1 and which to position 3.
        /// </summary>
        public void drawAxisCutsGraphicsTGL(string indicator)
        {
            localDisplayList lGL = amModuleInterface._Instance.graphicConnection.CreateTemporaryDisplayList();
            #region draw connection lines in grafic
            // The loop reads Fachkonzept's connection list directly, so the lines must have been
            // computed beforehand; an empty list draws nothing but still redraws.
            for (int i = 0; i < Fachkonzept._Instance.axisConnectionLines.Count; i++)
            {


                GeoLine _geoLine = Fachkonzept._Instance.axisConnectionLines[i].ConnectionGeoLine;

                //draw red connection line:
                amModuleInterface._Instance.graphicConnection.TGL.AddColorDef(System.Drawing.Color.Red);
                amModuleInterface._Instance.graphicConnection.TGL.AddLineWidth(0.01); ;
                displayObjectLine3D DispLine = amModuleInterface._Instance.graphicConnection.TGL.AddLine2D(_geoLine.SP.X, _geoLine.SP.Y, _geoLine.EP.X, _geoLine.EP.Y);

                GeoLine shortConnectorLineReverse = _geoLine.CreateCopy();

                GeoLine _shortConnectorLine = _geoLine.CreateCopy();

                // Drawn from a copy of the connection line with the same end points; the distance
                // and station labels are all placed on this copy.
                DispLine = amModuleInterface._Instance.graphicConnection.TGL.AddLine2D(_shortConnectorLine.SP.X, _shortConnectorLine.SP.Y, _shortConnectorLine.EP.X, _shortConnectorLine.EP.Y);
                // Distance with three decimals and a metre sign, for example 2.5 becomes "2.500m",
                // at position 2 in size 0.15.
                amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].ConnectionDistance) + "m", _shortConnectorLine.SP, _shortConnectorLine.EP, 0.15, 2, false, false, true, true);
                // Red was set before the line and the distance label, black here before the
                // station labels; the next iteration sets red again.
                amModuleInterface._Instance.graphicConnection.TGL.AddColorDef(System.Drawing.Color.Black);
                // The exact, case-sensitive text "Left" picks the first branch; any other value,
                // including null, takes the else branch.
                if (Fachkonzept._Instance.axisConnectionLines[i].SideToComparedAxis == "Left")
                {
                    // Placement table: Left with "complete" puts the first station at 1 and the
                    // second at 3. Left otherwise reverses that. Not Left with "complete" gives
                    // second at 1 and first at 3, which is the same as Left without "complete". So
                    // each change of either the side or the indicator swaps the two positions.
                    if (indicator == "complete")
                    {

                        amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].FirstAxisStation), _shortConnectorLine.SP, _shortConnectorLine.EP, 0.25, 1, false, false, true, true);
                        amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].SecondAxisStation), _shortConnectorLine.SP, _shortConnectorLine.EP, 0.25, 3, false, false, true, true);
                    }
                    else
                    {
                        amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].FirstAxisStation), _shortConnectorLine.SP, _shortConnectorLine.EP, 0.25, 3, false, false, true, true);
                        amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].SecondAxisStation), _shortConnectorLine.SP, _shortConnectorLine.EP, 0.25, 1, false, false, true, true);

                    }
                }
                else
                {
                    if (indicator == "complete")
                    {

                        amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].SecondAxisStation), _shortConnectorLine.SP, _shortConnectorLine.EP, 0.25, 1, false, false, true, true);
                        amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].FirstAxisStation), _shortConnectorLine.SP, _shortConnectorLine.EP, 0.25, 3, false, false, true, true);
                    }
                    else
                    {

                        amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].SecondAxisStation), _shortConnectorLine.SP, _shortConnectorLine.EP, 0.25, 3, false, false, true, true);
                        amModuleInterface._Instance.graphicConnection.TGL.AddTextOnLine2D(String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].FirstAxisStation), _shortConnectorLine.SP, _shortConnectorLine.EP, 0.25, 1, false, false, true, true);

                    }
                }

            }
            #endregion draw connection lines in grafic

            amModuleInterface._Instance.graphicConnection.RedrawTemp();
        }



        /// <summary>
        /// Adds every stake point of the current main axis to the overlay as a magenta point with
        /// its point number, then redraws. TGL is not cleared, so earlier overlay content stays.
        /// </summary>
        public void drawAxisStakePointsGraphicsTGL()
        {
            localDisplayList lGL = amModuleInterface._Instance.graphicConnection.CreateTemporaryDisplayList();

            // With no main axis, the method returns before anything is added or redrawn.
            if (Fachkonzept._Instance.currentMainAxis == null) return;
            amModuleInterface._Instance.graphicConnection.TGL.AddAdaptiveModesOff();
            // Colour and width are added again for every point, so each point and label is
            // preceded by the same settings.
            for (int i = 0; i < Fachkonzept._Instance.currentMainAxis.axisStakePoints.Count; i++)
            {
                StakePoint stakePoint = Fachkonzept._Instance.currentMainAxis.axisStakePoints[i];
                amModuleInterface._Instance.graphicConnection.TGL.AddColorDef(System.Drawing.Color.Magenta);
                amModuleInterface._Instance.graphicConnection.TGL.AddLineWidth(0.1);
                amModuleInterface._Instance.graphicConnection.TGL.AddPoint2D(stakePoint.X, stakePoint.Y, 0.1);
                amModuleInterface._Instance.graphicConnection.TGL.AddText2D(Fachkonzept._Instance.currentMainAxis.axisStakePoints[i].PointNumber, stakePoint.X, stakePoint.Y, 0.1);
            }

            // One redraw after all points makes them appear together.
            amModuleInterface._Instance.graphicConnection.RedrawTemp();
        }

        /// <summary>
        /// Empties the overlay without redrawing, so the old picture stays on screen until the next
        /// RedrawTemp.
        /// </summary>
        public void clearTempGraphics()
        {
            amModuleInterface._Instance.graphicConnection.TGL.Clear();
        }
        /// <summary>
        /// Builds a CAD layer with one cross line per station from the EasyQP tables, plus a blue
        /// station label on each line and a polyline outlining all the lines. Each line's reach to
        /// either side comes from the smallest and largest OFFSET_ACHSE of the first profile point
        /// at that station whose RUBRIK_NR is not soilHorizonString. Nothing is drawn when the axis
        /// has no row in utbl302 or no station produces offsets.
        /// </summary>
        public void drawEasyQPContourToLayer(AxisObject currentAxis, DataSet easyQPDataSet, string soilHorizonString)

        {
            // Sentinel values: 1000 and -1000 mean no offset has been found yet. They are reset
            // for every station.
            double minOffsetToCenter = 1000;
            double maxOffsetToCenter = -1000;

            List<Object> leftStationLine = new List<Object>();
            DataTable dt = new DataTable();
            DataTable station_dt = new DataTable();
            DataTable point_dt = new DataTable();
            DataTable offset_dt = new DataTable();
            GeoLine offsetLine = new GeoLine();
            GeoPoint intersectionPoint = new GeoPoint();
            CAD_Line _CAD_Line = new CAD_Line();
            CAD_Text_Line _CAD_Text_Line = new CAD_Text_Line();
            BralaVel.CAD_Vertex_2D _CAD_Vertex_2D = new BralaVel.CAD_Vertex_2D();
            BralaVel.CAD_Polyline _CAD_Polyline = new BralaVel.CAD_Polyline();

            // The axis name goes into a DataTable filter expression, where single quotes are
            // doubled so a name such as O'Brien still matches as text.
            dt = Fachkonzept._Instance.createFilteredSortedDataTable(easyQPDataSet, "utbl302", "achse = '" + currentAxis.AidName?.Replace("'", "''") + "'", "", "", null);
            // Returns before any layer is created or cleared when the axis has no entry in
            // utbl302.
            if (dt.Rows.Count == 0) return;
            // Only the first matching utbl302 row supplies the profile key; its stations are
            // sorted by station value ascending, which sets the order of the lines and the
            // polyline.
            station_dt = Fachkonzept._Instance.createFilteredSortedDataTable(easyQPDataSet, "utblkoprotky", "KOP_ROTKY_ID = '" + dt.Rows[0]["KOP_ROTKY_ID"].ToString() + "'", "station ASC", "", null);
            caltaBex.projectCadLayerEntry tempCadObject;
            // Each station row gives at most one entry pair in leftStationLine.
            for (int i = 0; i < station_dt.Rows.Count; i++)
            {
                // Reset so that offsets found at one station never carry over to the next.
                minOffsetToCenter = 1000;
                maxOffsetToCenter = -1000;
                // Profile points for this station, read through the station row's own
                // KOP_ROTKY_ID.
                point_dt = Fachkonzept._Instance.createFilteredSortedDataTable(easyQPDataSet, "utblkop", "KOP_ROTKY_ID = '" + station_dt.Rows[i]["KOP_ROTKY_ID"].ToString() + "'", "", "", null);
                for (int j = 0; j < point_dt.Rows.Count; j++)
                {
                    // Points of the excluded soil horizon are skipped; the comparison is on the
                    // text of RUBRIK_NR.
                    if (point_dt.Rows[j]["RUBRIK_NR"].ToString() != soilHorizonString)
                    {
                        //get offset to def axis
                        offset_dt = Fachkonzept._Instance.createFilteredSortedDataTable(easyQPDataSet, "utblkartgrenzen", "KOP_ID = '" + point_dt.Rows[j]["KOP_ID"].ToString() + "'", "OFFSET_ACHSE ASC", "", null);
                        if (offset_dt.Rows.Count > 0)
                        {
                            // The offsets are sorted ascending, so row 0 holds the smallest and
                            // the last row the largest. Double.Parse without a format provider
                            // uses the current culture's decimal separator.
                            if (Double.Parse(offset_dt.Rows[0]["OFFSET_ACHSE"].ToString()) < minOffsetToCenter)
                            {
                                minOffsetToCenter = Double.Parse(offset_dt.Rows[0]["OFFSET_ACHSE"].ToString());
                            }

                        }
                        if (offset_dt.Rows.Count > 0)
                        {
                            // Example: offsets -3.5, 0.2 and 4.0 give min -3.5 and max 4.0.
                            if (Double.Parse(offset_dt.Rows[offset_dt.Rows.Count - 1]["OFFSET_ACHSE"].ToString()) > maxOffsetToCenter)
                            {
                                maxOffsetToCenter = Double.Parse(offset_dt.Rows[offset_dt.Rows.Count - 1]["OFFSET_ACHSE"].ToString());
                            }
                        }

                        //only get values for the first row that has offsets
                        if (offset_dt.Rows.Count > 0)
                        {
                            break;
                        }

                    }

                }

                //if min and max are set, add the station and its line to the list
                if (minOffsetToCenter != 1000 && maxOffsetToCenter != -1000)
                {
                    // Uses the absolute value of the minimum as one reach and the maximum as the
                    // other, so min -3.5 and max 4.0 give CreateLineAtStation(station, 3.5, 4.0).
                    // The return value is not checked.
                    currentAxis.InternalAxis.CreateLineAtStation(Double.Parse(station_dt.Rows[i]["station"].ToString()),
                        Math.Abs(minOffsetToCenter),
                        maxOffsetToCenter, ref offsetLine, ref intersectionPoint);
                    // The list alternates a station value (even index) with its line (odd index);
                    // the drawing loops below depend on that pairing.
                    leftStationLine.Add(Double.Parse(station_dt.Rows[i]["station"].ToString()));
                    // Stores a new GeoLine instead of offsetLine itself, because offsetLine is
                    // passed by ref to every later CreateLineAtStation call.
                    leftStationLine.Add(new GeoLine(offsetLine.SP, offsetLine.EP));
                }
            }

            // An empty list leaves any existing layer of this axis untouched.
            if (leftStationLine.Count > 0)
            {
                // One layer per axis, found by its AxisID; clearing it makes each call replace the
                // previous contour.
                tempCadObject = projectCadLayerTool._Instance.GetOrCreateTextLayer("EQP_horizon_" + currentAxis.AxisID + "_", false);
                tempCadObject.CadLayer.Clear() ;

                // i is raised once by the loop and once at the end of the body, so only the odd
                // indices (the lines) are visited, and i - 1 is the matching station.
                for (int i = 1; i < leftStationLine.Count; i++)
                {
                    offsetLine = (GeoLine)leftStationLine[i];
                    _CAD_Line = new CAD_Line(offsetLine.SP.X, offsetLine.SP.Y, offsetLine.EP.X, offsetLine.EP.Y);

                    tempCadObject.CadLayer.Add(_CAD_Line);

                    _CAD_Text_Line = new CAD_Text_Line();
                    _CAD_Text_Line.TextSize = 0.25;
                    // The station value printed with three decimals, for example 125.5 becomes
                    // "125.500".
                    _CAD_Text_Line.TextString = String.Format("{0:0.000}", (double)leftStationLine[i - 1]);
                    _CAD_Text_Line.TextColor = System.Drawing.Color.Blue;
                    _CAD_Text_Line.OnMatrixPoint = (int)BralaVel.CAD_SET_ON_MATRIX_POINT.OMP9;
                    _CAD_Vertex_2D = new CAD_Vertex_2D();
                    _CAD_Vertex_2D.X = _CAD_Line.StartVertex.X;
                    _CAD_Vertex_2D.Y = _CAD_Line.StartVertex.Y;
                    _CAD_Text_Line.Vertex1 = _CAD_Vertex_2D;
                    _CAD_Vertex_2D = new CAD_Vertex_2D();
                    _CAD_Vertex_2D.X = _CAD_Line.EndVertex.X;
                    _CAD_Vertex_2D.Y = _CAD_Line.EndVertex.Y;
                    _CAD_Text_Line.Vertex2 = _CAD_Vertex_2D;
                    tempCadObject.CadLayer.Add(_CAD_Text_Line);
                    i = i + 1;
                }
                // First pass: the start points of the lines in station order. Second pass: the end
                // points in reverse order. With three stations the list has six entries, and the
                // points come in the order SP1, SP3, SP5, then EP5, EP3, EP1, which outlines all
                // the lines.
                for (int i = 1; i < leftStationLine.Count; i = i + 2)
                {
                    BralaVel.CAD_Vertex_3D addedVertex = _CAD_Polyline.AddPoint(((GeoLine)leftStationLine[i]).SP.X, ((GeoLine)leftStationLine[i]).SP.Y, 0.0);
                }
                for (int i = leftStationLine.Count - 1; i > 0; i = i - 2)
                {
                    BralaVel.CAD_Vertex_3D addedVertex = _CAD_Polyline.AddPoint(((GeoLine)leftStationLine[i]).EP.X, ((GeoLine)leftStationLine[i]).EP.Y, 0.0);
                }
                // The polyline is added after all lines and labels, and the buffer is redrawn
                // once.
                tempCadObject.CadLayer.Add(_CAD_Polyline);

                tempCadObject.GetDrawDataBuffer().Redraw();
            }
        }

        /// <summary>
        /// Writes every axis connection line to a CAD layer named after both axes: a red line with
        /// its distance in metres, and the two axis stations on short lines at either end. Returns
        /// false, leaving all layers untouched, when there are no connection lines; otherwise
        /// returns true.
        /// </summary>
        public bool addAxisIntersectionsToLayer(string firstAxisID, string secondAxisID)
        {
            if (Fachkonzept._Instance.axisConnectionLines.Count == 0) return false;
            


            caltaBex.projectCadLayerEntry tempCadObject;

            // The layer name joins both axis IDs, so each pair of axes has its own layer, which is
            // cleared and rebuilt on every call.
            tempCadObject = projectCadLayerTool._Instance.GetOrCreateTextLayer("EQP_horizon_" + firstAxisID + "_secondary_axis_" + secondAxisID + "_", false);
            tempCadObject.CadLayer.Clear();

            CAD_Line _CAD_Line = new CAD_Line();
            CAD_Line _CAD_Line2 = new CAD_Line();
            CAD_Text _CAD_Text = new CAD_Text();
            CAD_Text_Line _CAD_Text_Line = new CAD_Text_Line();
            CAD_Text_Line _CAD_Text_Line2 = new CAD_Text_Line();
            CAD_ConnectedCurve _CAD_ConnectedCurve = new CAD_ConnectedCurve();
            BralaVel.CAD_Vertex_2D _CAD_Vertex_2D = new BralaVel.CAD_Vertex_2D();
            GeoLine _GeoLine = null;

            #region draw connectionlines in CAD
            for (int i = 0; i < Fachkonzept._Instance.axisConnectionLines.Count; i++)
            {

                // The connection lines are read from Fachkonzept and must be computed before this
                // call.
                GeoLine _geoLine = Fachkonzept._Instance.axisConnectionLines[i].ConnectionGeoLine;
                _CAD_Line = new CAD_Line(_geoLine.SP.X, _geoLine.SP.Y, _geoLine.EP.X, _geoLine.EP.Y);
                _CAD_Line.SetBorderColor(System.Drawing.Color.Red);
                tempCadObject.CadLayer.Add(_CAD_Line);
                //add small lines for station and axis name
                GeoLine geoLineToRight = _geoLine.CreateCopy();
                GeoLine _shortConnectorLine = _geoLine.CreateCopy();
                // One end of the copy moves by 30 and the other by the copy's full length. The
                // swapped call further down builds the second short line the same way from the
                // other end, so the two station labels sit at opposite ends.
                _shortConnectorLine.ChangeLength(30, -((GeoCurve)_shortConnectorLine).GetLength());



                _CAD_Line2 = new CAD_Line(_shortConnectorLine.SP.X, _shortConnectorLine.SP.Y, _shortConnectorLine.EP.X, _shortConnectorLine.EP.Y);


                _CAD_Text_Line = new CAD_Text_Line();
                _CAD_Text_Line.TextSize = 0.25;
                // Only the exact text "Left" takes the first-axis station here; it also swaps
                // which station goes to the second short line.
                if (Fachkonzept._Instance.axisConnectionLines[i].SideToComparedAxis == "Left")
                {
                    _CAD_Text_Line.TextString = String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].FirstAxisStation);
                }
                else
                {
                    _CAD_Text_Line.TextString = String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].SecondAxisStation);
                }

                _CAD_Text_Line.TextColor = System.Drawing.Color.Black;
                _CAD_Text_Line.OnMatrixPoint = (int)BralaVel.CAD_SET_ON_MATRIX_POINT.OMP6;
                _CAD_Vertex_2D = new CAD_Vertex_2D();
                _CAD_Vertex_2D.X = _CAD_Line2.StartVertex.X;
                _CAD_Vertex_2D.Y = _CAD_Line2.StartVertex.Y;
                _CAD_Text_Line.Vertex1 = _CAD_Vertex_2D;
                _CAD_Vertex_2D = new CAD_Vertex_2D();
                _CAD_Vertex_2D.X = _CAD_Line2.EndVertex.X;
                _CAD_Vertex_2D.Y = _CAD_Line2.EndVertex.Y;
                _CAD_Text_Line.Vertex2 = _CAD_Vertex_2D;
                tempCadObject.CadLayer.Add(_CAD_Text_Line);

                _CAD_Text_Line = new CAD_Text_Line();
                _CAD_Text_Line.TextSize = 0.15;
                // The distance label goes on the full red line in red, for example 12.3456 becomes
                // "12.346m".
                _CAD_Text_Line.TextString = String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].ConnectionDistance) + "m";


                _CAD_Text_Line.TextColor = System.Drawing.Color.Red;
                _CAD_Text_Line.OnMatrixPoint = (int)BralaVel.CAD_SET_ON_MATRIX_POINT.OMP2;
                _CAD_Vertex_2D = new CAD_Vertex_2D();
                _CAD_Vertex_2D.X = _CAD_Line.StartVertex.X;
                _CAD_Vertex_2D.Y = _CAD_Line.StartVertex.Y;
                _CAD_Text_Line.Vertex1 = _CAD_Vertex_2D;
                _CAD_Vertex_2D = new CAD_Vertex_2D();
                _CAD_Vertex_2D.X = _CAD_Line.EndVertex.X;
                _CAD_Vertex_2D.Y = _CAD_Line.EndVertex.Y;
                _CAD_Text_Line.Vertex2 = _CAD_Vertex_2D;
                tempCadObject.CadLayer.Add(_CAD_Text_Line);

                // A fresh copy is needed because the earlier copy was already changed by
                // ChangeLength.
                _shortConnectorLine = Fachkonzept._Instance.axisConnectionLines[i].ConnectionGeoLine.CreateCopy();


                _shortConnectorLine.ChangeLength(-((GeoCurve)_shortConnectorLine).GetLength(), 30);


                _CAD_Line2 = new CAD_Line(_shortConnectorLine.SP.X, _shortConnectorLine.SP.Y, _shortConnectorLine.EP.X, _shortConnectorLine.EP.Y);
                _CAD_Text_Line = new CAD_Text_Line();
                _CAD_Text_Line.TextSize = 0.25;
                // The opposite choice to the first label, so every connection shows both stations,
                // one at each end.
                if (Fachkonzept._Instance.axisConnectionLines[i].SideToComparedAxis == "Left")
                {
                    _CAD_Text_Line.TextString = String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].SecondAxisStation);
                }
                else
                {
                    _CAD_Text_Line.TextString = String.Format("{0:0.000}", Fachkonzept._Instance.axisConnectionLines[i].FirstAxisStation);
                }

                _CAD_Text_Line.TextColor = System.Drawing.Color.Black;
                _CAD_Text_Line.OnMatrixPoint = (int)BralaVel.CAD_SET_ON_MATRIX_POINT.OMP4;
                _CAD_Vertex_2D = new CAD_Vertex_2D();
                _CAD_Vertex_2D.X = _CAD_Line2.StartVertex.X;
                _CAD_Vertex_2D.Y = _CAD_Line2.StartVertex.Y;
                _CAD_Text_Line.Vertex1 = _CAD_Vertex_2D;
                _CAD_Vertex_2D = new CAD_Vertex_2D();
                _CAD_Vertex_2D.X = _CAD_Line2.EndVertex.X;
                _CAD_Vertex_2D.Y = _CAD_Line2.EndVertex.Y;
                _CAD_Text_Line.Vertex2 = _CAD_Vertex_2D;
                tempCadObject.CadLayer.Add(_CAD_Text_Line);
            }


            tempCadObject.GetDrawDataBuffer().Redraw();
            #endregion draw connectionlines in CAD

            // Reached only when at least one connection line was written.
            return true;
        }

        /// <summary>
        /// Copies stake points into two point groups of the current project, found or created by
        /// name. A null singlePoint copies all stake points of the current main axis, sorted by
        /// IsSecondaryPoint into the secondary or primary group. Otherwise only singlePoint goes to
        /// the primary group, whatever its IsSecondaryPoint flag. Both groups are created even when
        /// only one receives points.
        /// </summary>
        public void addStakePointsToPointGroup(StakePoint singlePoint, string pointGroupName, string secondaryPointGroupName)
        {

            torvaRel.CommonDataNamedPointGroupInternal currentPointGroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroupByName(pointGroupName, "AxisStakePoint", pointGroupName);
            torvaRel.CommonDataNamedPointGroupInternal currentSecondaryPointGroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroupByName(secondaryPointGroupName, "AxisStakePoint", secondaryPointGroupName);

            CommonDataNamedPoint newPKPoint = new CommonDataNamedPoint();
            // The cast to Point makes this comparison use Point's equality operator.
            if ((Point)singlePoint == null)
            {
                // This branch needs Fachkonzept's currentMainAxis to be set.
                for (int i = 0; i < Fachkonzept._Instance.currentMainAxis.axisStakePoints.Count; i++)
                {
                    newPKPoint = new CommonDataNamedPoint();
                    newPKPoint.Is3D = true;

                    newPKPoint.Name = Fachkonzept._Instance.currentMainAxis.axisStakePoints[i].PointNumber;
                    newPKPoint.X = Fachkonzept._Instance.currentMainAxis.axisStakePoints[i].X;
                    newPKPoint.Y = Fachkonzept._Instance.currentMainAxis.axisStakePoints[i].Y;
                    newPKPoint.Z = Fachkonzept._Instance.currentMainAxis.axisStakePoints[i].Z;

                    newPKPoint.Code = Fachkonzept._Instance.currentMainAxis.axisStakePoints[i].PointCode;

                    

                    if (Fachkonzept._Instance.currentMainAxis.axisStakePoints[i].IsSecondaryPoint)
                    {
                        currentSecondaryPointGroup.GetPointList().Add(newPKPoint);
                    }
                    else
                    {
                        currentPointGroup.GetPointList().Add(newPKPoint);

                    }
                }
            }
            else
            {
                // The single point is always added to the primary group.
                newPKPoint = new CommonDataNamedPoint();
                newPKPoint.Is3D = true;

                newPKPoint.Name = singlePoint.PointNumber;
                newPKPoint.X = singlePoint.X;
                newPKPoint.Y = singlePoint.Y;
                newPKPoint.Z = singlePoint.Z;
                newPKPoint.Code = singlePoint.PointCode;
                currentPointGroup.GetPointList().Add(newPKPoint);
            }
            // Both groups are redrawn, then the point group UI is reloaded and the project nodes
            // refreshed, so the new points show in the graphics and the tree.
            currentPointGroup.GetDrawDataBuffer().Redraw();

            currentSecondaryPointGroup.GetDrawDataBuffer().Redraw();

            caltaBex.projectManagermentUI._Instance.CallReloadPointgroup();

            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        /// <summary>
        /// Finds or creates the line group by name and passes it to the overload that takes a
        /// group.
        /// </summary>
        public void addStakePointsToLineGroup(string lineGroupName, bool onlyPrimaryPoints)
        {
            torvaRel.CommonDataLineGroupInternal currentNewLineGroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(lineGroupName);
            addStakePointsToLineGroup(caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(lineGroupName), onlyPrimaryPoints);

        }
        /// <summary>
        /// Adds one polyline of the primary stake points, and, unless onlyPrimaryPoints is set, one
        /// of the secondary stake points, both ordered by station value, to lineGroup. A line is
        /// added only if it received at least one vertex.
        /// </summary>
        public void addStakePointsToLineGroup(torvaRel.CommonDataLineGroupInternal lineGroup, bool onlyPrimaryPoints)
        {
            CommonDataNamedLine line = new CommonDataNamedLine();
            CommonDataNamedLine secLine = new CommonDataNamedLine();

            // A copy is sorted, so the axis's own stake point list keeps its order.
            List<StakePoint> sortedList = new List<StakePoint>();
           
            foreach (StakePoint pt in Fachkonzept._Instance.currentMainAxis.axisStakePoints)
            { 
                    sortedList.Add(pt);
            }
            sortedList.Sort(StakePoint.CompareByStationValue);

            // The name is made unique across all line groups before any line is added. Example:
            // AidName "A1" gives "A1__pt" (both the separator and the suffix add an underscore),
            // or "A1__pt2" if that name exists.
            line.Name = getLineName("_pt");
            // With onlyPrimaryPoints, secLine keeps no name and no vertices, so the check below
            // leaves it out.
            if (!onlyPrimaryPoints)
            {
                secLine.Name = getLineName("_pt_sec");
            }

            // Points are added in station order, so each line runs along the axis.
            foreach (StakePoint lpt in sortedList)
            {
                if (!lpt.IsSecondaryPoint)
                {
                   CommonDataLineVertex vertex = line.AddNewPoint(lpt.X, lpt.Y, lpt.Z);
                }
                else
                {
                    if (!onlyPrimaryPoints)
                    {
                        CommonDataLineVertex vertex = secLine.AddNewPoint(lpt.X, lpt.Y, lpt.Z);
                    }
                }
            }

            // An empty line, for example when every point is secondary, is not added to the group.
            if (line.VertexList.Count > 0)
            {
                lineGroup.LineList.Add(line);
            }

            if (secLine.VertexList.Count > 0)
            {
                lineGroup.LineList.Add(secLine);
            }

            // Redraws the group and refreshes the line group UI and project nodes so the new lines
            // appear.
            lineGroup.GetDrawDataBuffer().Redraw();
            caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
            CommonDataLineTool.RefreshNodeData();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        /// <summary>
        /// Builds AidName + "_" + suffix from the current main axis and passes it to checkLineName
        /// to get a name not yet used.
        /// </summary>
        private string getLineName(string nameSuffix)
        {
            string lineName = Fachkonzept._Instance.currentMainAxis.AidName + "_" + nameSuffix;
            return checkLineName(lineName, 1);
        }

        /// <summary>
        /// Returns name if no line group has a line with that name; otherwise tries name2, name3
        /// and so on, with no separator, until one is free. The explicit cast throws
        /// InvalidCastException for any group that is not a CommonDataLineGroupInternal.
        /// </summary>
        private string checkLineName(string name, int number=1)
        {
            //Check, if given name exists. Add number, if it exists.
            string TestName = name;
            // number 1 tests the bare name, so the first numbered try is 2, not 1.
            if (number > 1)
            {
                TestName = name + number.ToString();
            }

            foreach (CommonDataLineGroupBase currentLineGroup in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                if (((CommonDataLineGroupInternal)currentLineGroup).GetLineByName(TestName) != null)
                {
                    // Recursion starts again from the bare name with the next number. Example:
                    // "A1__pt" and "A1__pt2" taken gives "A1__pt3".
                    TestName = checkLineName(name, number + 1);
                    break;
                }
            }
            return TestName;
        }

        /// <summary>
        /// Draws one calculation station as a tick 6 long on the side given by direction, in the
        /// axis colour, with the formatted station as a 0.6 label on the tick lengthened by 4 at
        /// each end. Any direction other than "Left" or "Right", or a failed CreateLineAtStation,
        /// draws nothing.
        /// </summary>
        private void labelSingleStation(string direction, AxisObject currentAxis, AxisCalculationStation calcStation, caltaBex.projectCadLayerEntry layer)
        {
            string calcStationText = "";
            GeoLine offsetLine = new GeoLine();
            CAD_Line _CAD_Line;
            GeoPoint intersectionPoint = new GeoPoint();
            // "Left" puts the 6 into the third argument, "Right" into the second; the other reach
            // is 0.
            if (((direction == "Left") && (currentAxis.InternalAxis.CreateLineAtStation(calcStation.StationValue, 0.0, 6, ref offsetLine, ref intersectionPoint))) ||
                 ((direction == "Right") && (currentAxis.InternalAxis.CreateLineAtStation(calcStation.StationValue, 6.0, 0.0, ref offsetLine, ref intersectionPoint))))
            {
                _CAD_Line = new CAD_Line(offsetLine.SP.X, offsetLine.SP.Y, offsetLine.EP.X, offsetLine.EP.Y);
                _CAD_Line.SetBorderColor(currentAxis.AxisColor);
                layer.CadLayer.Add(_CAD_Line);


                // The station formatted by garvotorFormat with 3 as its second argument.
                calcStationText = garvotorFormat.GetFormattedStationString(calcStation.StationValue, 3);

                if (direction == "Left")
                {
                    // The label line is longer than the tick by 4 at each end, 14 in all; the
                    // label sits at matrix point 6 for Left and 4 for Right.
                    offsetLine.ChangeLength(4, 4);
                    addCADTextLineToLayer(layer,
                        calcStationText,
                        0.6, currentAxis.AxisColor, 6, offsetLine.SP.X, offsetLine.SP.Y, offsetLine.EP.X, offsetLine.EP.Y);
                }
                else
                {
                    offsetLine.ChangeLength(4, 4);
                    addCADTextLineToLayer(layer,
                           calcStationText,
                           0.6, currentAxis.AxisColor, 4, offsetLine.SP.X, offsetLine.SP.Y, offsetLine.EP.X, offsetLine.EP.Y);
                }
            }

        }
        /// <summary>
        /// Labels an axis on one CAD layer. In normal mode, each station gets a tick 12 long with
        /// its station value, radius or parameter text, and the last station gets its own tick. In
        /// calculation mode, only ticks for the calculation stations are drawn. Either mode clears
        /// its layer first, and each mode uses its own layer name.
        /// </summary>
        public void drawAxisStationLabelsToLayer(AxisObject currentAxis, bool isDrawCalculationStation)
        {
            GeoLine offsetLine = new GeoLine();
            GeoPoint intersectionPoint = new GeoPoint();
            GeoLine offsetLineNextStation = new GeoLine();
            GeoPoint intersectionPointNextStation = new GeoPoint();
            string stationsTextRight = "";
            string stationsTextLeft = "";
            string stationsTextParam = "";
            string direction = "";
            string stationsTextBack = "";
            string stationsTextInFormat = "";
            string stationsTextOutFormat = "";
            dalnoRix.EQPAxisTool.EQPTAxisStationDef prevStation = null;
            dalnoRix.EQPAxisTool.EQPTAxisStationDef currStation = null;
            dalnoRix.EQPAxisTool.EQPTAxisStationDef nextStation = null;
            CAD_Line _CAD_Line = new CAD_Line();
            CAD_Polyline _CAD_Polyline = new CAD_Polyline();
            CAD_DisplayColor _CAD_DisplayColor = new CAD_DisplayColor(currentAxis.AxisColor, currentAxis.AxisColor);
            caltaBex.projectCadLayerEntry currentDrawLayer = null;

            // Layer names join the axis ID and name; the "Axis_calculation_stations_" prefix keeps
            // the two modes on separate layers.
            if (isDrawCalculationStation)
            {
                currentDrawLayer = caltaBex.projectCadLayerTool._Instance.GetOrCreateTextLayer("Axis_calculation_stations_" + currentAxis.AxisID + "_" + currentAxis.AxisName + "_", false);
                currentDrawLayer.CadLayer.Clear();
            }
            else
            {
                currentDrawLayer = caltaBex.projectCadLayerTool._Instance.GetOrCreateTextLayer("Axis_" + currentAxis.AxisID + "_" + currentAxis.AxisName + "_", false);
                currentDrawLayer.CadLayer.Clear();

            }
            // Each iteration handles the pair currStation and nextStation; with fewer than two
            // stations nothing runs and the layer is only cleared.
            for (int i = 0; i < currentAxis.InternalAxis.AxisStations.Count - 1; i++)
            {

                // prevStation stays null in the first iteration and afterwards always holds
                // station i - 1.
                if (i > 0)
                {
                    prevStation = currentAxis.InternalAxis.AxisStations[i - 1];
                }
                currStation = currentAxis.InternalAxis.AxisStations[i];
                nextStation = currentAxis.InternalAxis.AxisStations[i + 1];
                // A radius of 0 marks a straight station; the side then comes from the next
                // station's radius.
                if (currStation.Radius == 0)
                {
                    // Positive radius means "Right" and negative means "Left", the same rule used
                    // for curved stations below.
                    if (nextStation.Radius != 0)
                    {
                        if (nextStation.Radius > 0)
                        {
                            direction = "Right";
                        }
                        else
                        {
                            direction = "Left";
                        }
                    }
                    else
                    {
                        // Two straight stations in a row default to "Right".
                        direction = "Right";
                    }
                    // Text describing the current station: "Static Point" for a straight one, or
                    // "RAD: " with the radius in three decimals for a curve.
                    stationsTextLeft = "Static Point";
                    // The right-hand text describes what came before: empty at the first station,
                    // "Static Point" after a straight station, the radius after a curve without
                    // parameter, or this station's own text after a curve with a parameter.
                    if (i == 0)
                    {
                        stationsTextRight = "";
                    }
                    else
                    {
                        if (prevStation.Radius != 0)
                        {
                            if (prevStation.Param != 0)
                            {
                                stationsTextRight = stationsTextLeft;
                            }
                            else
                            {
                                stationsTextRight = "RAD: " + String.Format("{0:0.000}", prevStation.Radius);
                            }

                        }
                        else
                        {
                            stationsTextRight = "Static Point";
                        }

                    }
                    // stationsTextBack keeps the parameter text of the previous iteration before
                    // this station's text replaces it.
                    stationsTextBack = stationsTextParam;
                    // "PARAM: " plus the value in three decimals, for example 80 becomes "PARAM:
                    // 80.000"; empty when Param is 0.
                    if (currStation.Param != 0)
                    {
                        stationsTextParam = "PARAM: " + String.Format("{0:0.000}", currStation.Param);
                    }
                    else
                    {
                        stationsTextParam = "";
                    }
                }
                else
                {
                    // Example: radii 0, 250, -300. At i = 1 the radius 250 gives "Right", the left
                    // text "RAD: 250.000", and the right text "Static Point", because the previous
                    // radius is 0.
                    if (currStation.Radius > 0)
                    {
                        direction = "Right";
                    }
                    else
                    {
                        direction = "Left";
                    }
                    stationsTextLeft = "RAD: " + String.Format("{0:0.000}", currStation.Radius);
                    stationsTextBack = stationsTextParam;
                    if (currStation.Param != 0)
                    {
                        stationsTextParam = "PARAM: " + String.Format("{0:0.000}", currStation.Param);
                    }
                    else
                    {
                        stationsTextParam = "";
                    }
                    if (i == 0)
                    {
                        stationsTextRight = "";
                    }
                    else
                    {
                        if (prevStation.Radius != 0)
                        {
                            if (prevStation.Param != 0)
                            {
                                stationsTextRight = stationsTextLeft;
                            }
                            else
                            {
                                stationsTextRight = "RAD: " + String.Format("{0:0.000}", prevStation.Radius);
                            }

                        }
                        else
                        {
                            stationsTextRight = "Static Point";
                        }

                    }

                }

                // Calculation mode uses the direction found for the current pair but draws only
                // through labelSingleStation.
                if (isDrawCalculationStation)

                {
                    // With exactly two stations there is only one pair, and every calculation
                    // station is labelled with its direction.
                    if (currentAxis.InternalAxis.AxisStations.Count == 2)
                    {
                        foreach (AxisCalculationStation calculationStation in currentAxis.CalcStations)
                        {
                            labelSingleStation(direction, currentAxis, calculationStation, currentDrawLayer);
                        }

                    }
                    else
                    {
                        // Otherwise a calculation station is labelled when its value lies in
                        // [prevStation, currStation], inclusive at both ends. Nothing is labelled
                        // at i = 0. A value equal to a station value meets two ranges and is
                        // labelled in each.
                        foreach (AxisCalculationStation calculationStation in currentAxis.CalcStations)
                        {
                            if (prevStation != null)
                            {
                                if (calculationStation.StationValue <= currStation.StationValue)
                                {
                                    if (calculationStation.StationValue >= prevStation.StationValue)
                                    {
                                        {
                                            labelSingleStation(direction, currentAxis, calculationStation, currentDrawLayer);
                                        }
                                    }
                                }
                            }
                        }

                        //include last station to this loop
                        if (i == currentAxis.InternalAxis.AxisStations.Count - 2)
                        {
                            // In the last pair, the range [currStation, nextStation] is also
                            // covered, so calculation stations up to the final station are
                            // labelled.
                            foreach (AxisCalculationStation calculationStation in currentAxis.CalcStations)
                            {
                                if (prevStation != null)
                                {
                                    if (calculationStation.StationValue <= nextStation.StationValue)
                                    {
                                        if (calculationStation.StationValue >= currStation.StationValue)
                                        {
                                            labelSingleStation(direction, currentAxis, calculationStation, currentDrawLayer);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Normal mode: a tick 12 long at the current station, on the side given by
                    // direction; when it cannot be built, this station gets no tick or labels.
                    if (((direction == "Left") && (currentAxis.InternalAxis.CreateLineAtStation(currStation.StationValue, 0.0, 12, ref offsetLine, ref intersectionPoint))) ||
                         ((direction == "Right") && (currentAxis.InternalAxis.CreateLineAtStation(currStation.StationValue, 12.0, 0.0, ref offsetLine, ref intersectionPoint))))
                    {
                        _CAD_Line = new CAD_Line(offsetLine.SP.X, offsetLine.SP.Y, offsetLine.EP.X, offsetLine.EP.Y);
                        _CAD_Line.SetBorderColor(currentAxis.AxisColor);
                        currentDrawLayer.CadLayer.Add(_CAD_Line);
                        // The station value formatted by garvotorFormat with 3 as its second
                        // argument; the last pair also formats the next station for the closing
                        // tick.
                        stationsTextInFormat = garvotorFormat.GetFormattedStationString(currStation.StationValue, 3);
                        if (i == currentAxis.InternalAxis.AxisStations.Count - 2)
                        {
                            stationsTextOutFormat = garvotorFormat.GetFormattedStationString(nextStation.StationValue, 3);
                        }

                        // Left ticks use label matrix points 3, OMP9 and 6. Right ticks use 1, 7
                        // and 4.
                        if (direction == "Left")
                        {
                            // A parameter text, when present, takes the place of the radius or
                            // "Static Point" text on this tick.
                            if (stationsTextParam != "")
                            {
                                addCADTextLineToLayer(currentDrawLayer, stationsTextParam, 0.5, currentAxis.AxisColor, 3, _CAD_Line.StartVertex.X, _CAD_Line.StartVertex.Y, _CAD_Line.EndVertex.X, _CAD_Line.EndVertex.Y);

                            }
                            else
                            {
                                addCADTextLineToLayer(currentDrawLayer, stationsTextLeft, 0.5, currentAxis.AxisColor, 3, _CAD_Line.StartVertex.X, _CAD_Line.StartVertex.Y, _CAD_Line.EndVertex.X, _CAD_Line.EndVertex.Y);

                            }

                            // The text for the previous section goes on the same tick.
                            addCADTextLineToLayer(currentDrawLayer, stationsTextRight, 0.5, currentAxis.AxisColor, (int)BralaVel.CAD_SET_ON_MATRIX_POINT.OMP9, _CAD_Line.StartVertex.X, _CAD_Line.StartVertex.Y, _CAD_Line.EndVertex.X, _CAD_Line.EndVertex.Y);
                            if (stationsTextBack != "")
                            {
                                stationsTextRight = stationsTextBack;
                            }
                            offsetLine.ChangeLength(4, 4);
                            // The station label is larger (0.75) and sits on the tick lengthened
                            // by 4 at each end.
                            addCADTextLineToLayer(currentDrawLayer, stationsTextInFormat, 0.75, currentAxis.AxisColor, 6, offsetLine.SP.X, offsetLine.SP.Y, offsetLine.EP.X, offsetLine.EP.Y);

                            // Only in the last pair: a closing tick at the final station, on the
                            // same side, with the current section text and the final station
                            // value.
                            if (i == currentAxis.InternalAxis.AxisStations.Count - 2)
                            {
                                bool ddo = currentAxis.InternalAxis.CreateLineAtStation(nextStation.StationValue, 0.0, 12, ref offsetLineNextStation, ref intersectionPointNextStation);
                                _CAD_Line = new CAD_Line(offsetLineNextStation.SP.X, offsetLineNextStation.SP.Y, offsetLineNextStation.EP.X, offsetLineNextStation.EP.Y);
                                _CAD_Line.SetBorderColor(currentAxis.AxisColor);
                                currentDrawLayer.CadLayer.Add(_CAD_Line);

                                addCADTextLineToLayer(currentDrawLayer, stationsTextLeft, 0.5, currentAxis.AxisColor, (int)BralaVel.CAD_SET_ON_MATRIX_POINT.OMP9, _CAD_Line.StartVertex.X, _CAD_Line.StartVertex.Y, _CAD_Line.EndVertex.X, _CAD_Line.EndVertex.Y);
                                offsetLineNextStation.ChangeLength(4, 4);
                                addCADTextLineToLayer(currentDrawLayer, stationsTextOutFormat, 0.75, currentAxis.AxisColor, 6, offsetLineNextStation.SP.X, offsetLineNextStation.SP.Y, offsetLineNextStation.EP.X, offsetLineNextStation.EP.Y);

                            }
                        }
                        else
                        {
                            // Same layout as the Left branch, mirrored through the other matrix
                            // points.
                            if (stationsTextParam != "")
                            {
                                addCADTextLineToLayer(currentDrawLayer, stationsTextParam, 0.5, currentAxis.AxisColor, 1, _CAD_Line.StartVertex.X, _CAD_Line.StartVertex.Y, _CAD_Line.EndVertex.X, _CAD_Line.EndVertex.Y);

                            }
                            else
                            {
                                addCADTextLineToLayer(currentDrawLayer, stationsTextLeft, 0.5, currentAxis.AxisColor, 1, _CAD_Line.StartVertex.X, _CAD_Line.StartVertex.Y, _CAD_Line.EndVertex.X, _CAD_Line.EndVertex.Y);
                                if (stationsTextBack != "")
                                {
                                    stationsTextRight = stationsTextBack;
                                }

                            }
                            // The previous-section text on the right-side tick, at matrix point 7.
                            addCADTextLineToLayer(currentDrawLayer, stationsTextRight, 0.5, currentAxis.AxisColor, 7, _CAD_Line.StartVertex.X, _CAD_Line.StartVertex.Y, _CAD_Line.EndVertex.X, _CAD_Line.EndVertex.Y);
                            offsetLine.ChangeLength(4, 4);
                            // Station label at matrix point 4 on the lengthened tick.
                            addCADTextLineToLayer(currentDrawLayer, stationsTextInFormat, 0.75, currentAxis.AxisColor, 4, offsetLine.SP.X, offsetLine.SP.Y, offsetLine.EP.X, offsetLine.EP.Y);

                            if (i == currentAxis.InternalAxis.AxisStations.Count - 2)
                            {
                                bool sdf = currentAxis.InternalAxis.CreateLineAtStation(nextStation.StationValue, 12.0, 0.0, ref offsetLineNextStation, ref intersectionPointNextStation);
                                _CAD_Line = new CAD_Line(offsetLineNextStation.SP.X, offsetLineNextStation.SP.Y, offsetLineNextStation.EP.X, offsetLineNextStation.EP.Y);
                                _CAD_Line.SetBorderColor(currentAxis.AxisColor);
                                currentDrawLayer.CadLayer.Add(_CAD_Line);

                                addCADTextLineToLayer(currentDrawLayer, stationsTextLeft, 0.5, currentAxis.AxisColor, 7, _CAD_Line.StartVertex.X, _CAD_Line.StartVertex.Y, _CAD_Line.EndVertex.X, _CAD_Line.EndVertex.Y);
                                offsetLineNextStation.ChangeLength(4, 4);
                                addCADTextLineToLayer(currentDrawLayer, stationsTextOutFormat, 0.75, currentAxis.AxisColor, 4, offsetLineNextStation.SP.X, offsetLineNextStation.SP.Y, offsetLineNextStation.EP.X, offsetLineNextStation.EP.Y);
                            }
                        }

                    }
                }
            }

        }
        /// <summary>
        /// Rebuilds the track width layer of an axis: one polyline per visible track width, passing
        /// through the offset point at each station that retrieveIntelligentStations returns for
        /// its range. The layer is cleared first and redrawn at the end, followed by a full graphic
        /// refresh.
        /// </summary>
        public void drawAxisTrackWidthsToLayer(AxisObject currentAxis)
        {
            GeoLine offsetLine = new GeoLine();
            GeoPoint intersectionPoint = new GeoPoint();
            CAD_Polyline _CAD_Polyline = new BralaVel.CAD_Polyline();

            GeoObjectPolyline _geoLine = new GeoObjectPolyline();
            caltaBex.projectCadLayerEntry textLayer;

            GeoLine lpol = new GeoLine();
            GeoPoint lpt = new GeoPoint();
            List<double> newPoints = new List<double>();


            // One layer per axis, found by AxisID and cleared on every call.
            textLayer = caltaBex.projectCadLayerTool._Instance.GetOrCreateTextLayer("Axis_track_widths_" + currentAxis.AxisID + "_", false);

            textLayer.CadLayer.Clear();
           

            // Hidden track widths add no polyline, and their earlier polylines are gone with the
            // cleared layer.
            foreach (AxisTrackWidth trackWidth in currentAxis.axisTrackWidths)
            {
                if (trackWidth.IsVisible)
                {
                    _CAD_Polyline = new BralaVel.CAD_Polyline();
                    // The polyline colour is the track width colour as an ARGB integer.
                    _CAD_Polyline.BorderColor = trackWidth.TrackWidthColor.ToArgb();

                    trackWidth.getTrackWidthStartAndEndStation(out double startStation, out double endStation);
                    // 10000 / -10000 mean the track width has no station range, so it is
                    // skipped and the remaining track widths are still drawn.
                    if ((startStation == 10000) && (endStation == -10000))
                    {
                        continue;
                    }

                    // Stations between the track width's start and end at which its offset is
                    // sampled; their order is the vertex order of the polyline.
                    List<double> tempStations = currentAxis.retrieveIntelligentStations(startStation, endStation, trackWidth);

                    double offset;
                    double height;
                    // Passed by ref and declared outside the loop, so a value set by one call is
                    // what the next call receives.
                    AxisTrackWidthItem.ItemType valueType = Data.AxisTrackWidthItem.ItemType.isValue;
                    foreach (double newPoint in tempStations)
                    {
                        trackWidth.getDistanceAndHeightAtStation(currentAxis.ID, newPoint, out offset, out height, ref valueType, currentAxis);
                        // An offset of -9999.0 marks a station without a value; that station adds
                        // no vertex.
                        if (offset != -9999.0)
                        {
                            // The same offset is given to both sides, and only the end on the
                            // track width's side is kept as the vertex.
                            if (currentAxis.InternalAxis.CreateLineAtStation(newPoint, offset, offset, ref offsetLine, ref intersectionPoint))
                            {
                                // Lowercase "left" is compared exactly; every other value,
                                // including "Left", takes the end point.
                                if (trackWidth.TrackWidthSide == "left")
                                {
                                    BralaVel.CAD_Vertex_3D foo = _CAD_Polyline.AddPoint(offsetLine.SP.X, offsetLine.SP.Y);
                                }
                                else
                                {
                                    BralaVel.CAD_Vertex_3D foo = _CAD_Polyline.AddPoint(offsetLine.EP.X, offsetLine.EP.Y);
                                }
                            }
                        }
                    }

                    // The polyline is added even when no vertex was found.
                    textLayer.CadLayer.Add(_CAD_Polyline);
                }
            }
            // The layer buffer is redrawn once after all polylines, then the whole graphic is
            // refreshed.
            textLayer.GetDrawDataBuffer().Redraw();
            caltaBex.projectManagermentInterface.PerformGraphicRefresh();
        }


        /// <summary>
        /// Adds one text line to a layer, with the text along the line from start to end, using the
        /// given size, colour and matrix point. Each end point gets its own new vertex object.
        /// </summary>
        private void addCADTextLineToLayer(caltaBex.projectCadLayerEntry newCadLayer,
                    string textString, double textSize, System.Drawing.Color textColor, int matrixPoint,
                    double startPointX, double startPointY, double endPointX, double endPointY)
        {
            CAD_Text_Line _CAD_Text_Line = new CAD_Text_Line();
            CAD_Vertex_2D _CAD_Vertex_2D = new CAD_Vertex_2D();
            _CAD_Text_Line.TextSize = textSize;
            // textString is a string, so the "0.000" format has no effect here and the text is
            // inserted as given; number formatting happens before this call.
            _CAD_Text_Line.TextString = String.Format("{0:0.000}", textString);
            _CAD_Text_Line.TextColor = textColor;
            // The matrix point is stored as given; callers pass plain numbers or
            // CAD_SET_ON_MATRIX_POINT values cast to int.
            _CAD_Text_Line.OnMatrixPoint = matrixPoint;
            _CAD_Vertex_2D = new CAD_Vertex_2D();
            _CAD_Vertex_2D.X = startPointX;
            _CAD_Vertex_2D.Y = startPointY;
            _CAD_Text_Line.Vertex1 = _CAD_Vertex_2D;
            _CAD_Vertex_2D = new CAD_Vertex_2D();
            _CAD_Vertex_2D.X = endPointX;
            _CAD_Vertex_2D.Y = endPointY;
            _CAD_Text_Line.Vertex2 = _CAD_Vertex_2D;
            newCadLayer.CadLayer.Add(_CAD_Text_Line);
        }

    }
}
