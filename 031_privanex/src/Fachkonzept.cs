/*
 * Guides a user from a base position to stored points, polylines and surfaces, working on the
 * shared NavigationData._Instance state and drawing into a localDisplayList that the caller
 * supplies. Pairwise distances between fixpoints let a measured distance be matched to point
 * pairs. Two measured positioning points then give angles, a distance for checking plausibility,
 * and a new base position. Each new field position runs calculateValidDestinationPoint, which
 * picks a target and derives signed forward, sideward and height offsets. drawTempData colours the
 * target green when those offsets are within 0.2. Other methods hide or show objects by radius and
 * by family, and zoom the view.
 */
namespace privanex

{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GeometrieManager;
    using ObreDex;
    using zendaZa;
    using torvaRel;
    using solsaBex;
    using solvino;
    using lorlaZa;
    using briraVik;
    using garvotor_naviConnection;
    using galnono;

    /// <summary>
    /// Holds almost no state of its own: every method reads and writes NavigationData._Instance, so
    /// results such as CalculatedDestinationPoint or ForwardDistance appear there, not as return
    /// values. The only instance fields are the auto-zoom extents and the three distances from
    /// calculatePositioningValues. Several methods branch on the exact runtime type of
    /// CurrentSelectedDestinationObject, so an object of a type derived from NavigationPoint,
    /// NavigationPolyLine or NavigationSurface takes none of those branches.
    /// </summary>
    public class Fachkonzept
    {
        /// <summary>
        /// Backing field of the singleton; it stays null until _Instance is first read.
        /// </summary>
        private static Fachkonzept instance;
        /// <summary>
        /// Rebuilt on each auto-zoom in updateCurrentPositionValues and read nowhere else, so it
        /// only ever holds the last zoom box.
        /// </summary>
        private GeoExtents extents;
        /// <summary>
        /// Results of calculatePositioningValues, set to 0 at the start of each call and exposed
        /// through Pointdistance, Pointdistance2D and PointdistanceHeight. The properties write
        /// these same fields, so the next calculatePositioningValues call overwrites any value a
        /// caller stored.
        /// </summary>
        private double pointdistanceCalc;
        private double pointdistance2DCalc;
        private double pointdistanceHeightCalc;

        /// <summary>
        /// Lazy singleton: the first read creates the object and later reads return that same
        /// object. Assigning replaces the object that every later read sees. Assigning null makes
        /// the next read create a fresh one with all three distances at 0.
        /// </summary>
        public static Fachkonzept _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Fachkonzept();
                }

                return instance;
            }

            set => instance = value;
        }

        /// <summary>
        /// The 3D distance between the two positioning points. In offline mode it is computed from
        /// the reconstructed local positions rather than from the stored coordinates.
        /// </summary>
        public double Pointdistance
        {
            get
            {
                return this.pointdistanceCalc;
            }

            set
            {
                this.pointdistanceCalc = value;
            }
        }

        /// <summary>
        /// The planar distance between the stored X and Y of the two positioning points, computed
        /// the same way online and offline.
        /// </summary>
        public double Pointdistance2D
        {
            get
            {
                return this.pointdistance2DCalc;
            }

            set
            {
                this.pointdistance2DCalc = value;
            }
        }

        /// <summary>
        /// The absolute Z difference between the two positioning points, so it is always zero or
        /// positive.
        /// </summary>
        public double PointdistanceHeight
        {
            get
            {
                return this.pointdistanceHeightCalc;
            }

            set
            {
                this.pointdistanceHeightCalc = value;
            }
        }

        /// <summary>
        /// Virtual hook: this version shows nothing, leaves filename exactly as passed and returns
        /// true.
        /// </summary>
        public virtual bool showOpenFileDialog(string title, string initialDirectory, ref string filename, string filter)
        {
            return true;
        }

        /// <summary>
        ///     Import Base-Daten von Datei
        /// </summary>
        /// <param name="fileName">Dateiname</param>
        public void importBaseModuleData(string fileName)
        {
            // Load failures are passed on to the caller.
            NavigationData._Instance.LoadFromFile(fileName);
        }

        /// <summary>
        ///     Import Base-Daten von DB
        /// </summary>
        /// <param name="data">Daten-Objekt</param>
        public void importBaseModuleDataDB(NavigationData data)
        {
            // Hands the whole data object to the shared NavigationData instance.
            // calculatePointDistances is not called here, so fixpoint edges are not built by this
            // step.
            NavigationData._Instance.LoadFromDB(data);
        }

        /// <summary>
        ///     Zeichnen der Daten
        /// </summary>
        /// <param name="GL">Display</param>
        /// <param name="isPreview">Preview-Schalter</param>
        public void drawData(localDisplayList GL, bool isPreview)
        {
            // OrderBy on a bool sorts false before true and keeps the original order within each
            // group. Components without fixpoints are therefore drawn first and fixpoint
            // components last, on top. Example: the list [fixA, plainB, fixC] is drawn as plainB,
            // fixA, fixC.
            var orderingEnabled = NavigationData._Instance.NavigationComponentList.OrderBy(o => o.ContainsFixpoints).ToList();

            // In preview, darker active colours are stored and a polyline is drawn through the
            // four corners of CurrentVisibleScreenCoords. The corners are taken in the order min,
            // (minX, maxY), max, (maxX, minY), which follows the edge of the visible rectangle.
            if (isPreview)
            {
                NavigationData._Instance.ActiveColorBorder = System.Drawing.Color.Black;
                NavigationData._Instance.ActiveColorFill = System.Drawing.Color.FromArgb(119, 136, 153);
                GL.AddBorderFillModes(true, true);
                GL.AddColorDef(System.Drawing.Color.DarkGray, System.Drawing.Color.Red);
                GeoObjectPolyline gp = new GeoObjectPolyline();
                gp.AddPoint(NavigationData._Instance.CurrentVisibleScreenCoords.MinPoint);
                gp.AddPoint(new GeoPoint(NavigationData._Instance.CurrentVisibleScreenCoords.MinPoint.X, NavigationData._Instance.CurrentVisibleScreenCoords.MaxPoint.Y));
                gp.AddPoint(NavigationData._Instance.CurrentVisibleScreenCoords.MaxPoint);
                gp.AddPoint(new GeoPoint(NavigationData._Instance.CurrentVisibleScreenCoords.MaxPoint.X, NavigationData._Instance.CurrentVisibleScreenCoords.MinPoint.Y));
                GL.AddPolyline2D(gp, 0.1, 50);
            }
            else
            {
                // Outside preview the lighter grey pair is stored instead. Both branches assign
                // the colours before the component loop, so every component is drawn while the
                // pair chosen for this call is in place.
                NavigationData._Instance.ActiveColorBorder = System.Drawing.Color.FromArgb(119, 136, 153);
                NavigationData._Instance.ActiveColorFill = System.Drawing.Color.FromArgb(190, 190, 190);
            }

            foreach (ComponentObject component in orderingEnabled)
            {
                // A component is drawn only when both flags are set. _IsVisible comes from
                // setComponentObjectVisibility or resetVisibleObjects; no method of this class
                // changes a component's _IsActive.
                if (component._IsVisible && component._IsActive)
                {
                    component.drawObject(GL);
                }
            }

           
              // Redraw failures are only written to the console. The method returns normally, and
              // the commands already added to GL stay in the list.
              try
            {
                GL.ModuleGraphic.RedrawAll();
            }
            catch(Exception e){
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        ///     Grafik zoomen
        /// </summary>
        /// <param name="GL">Displayobjekt</param>
        public void zoomData(localDisplayList GL)
        {
            // The choice of extents is left to ModuleGraphic; unlike zoomGraphics, no filter or
            // padding offset is applied.
            GL.ModuleGraphic.ZoomAll();
        }

        /// <summary>
        ///     Zeichnen der temporären Daten
        /// </summary>
        /// <param name="GL">Display</param>
        /// <param name="isPreview">Preview-Schalter</param>
        public void drawTempData(localDisplayList GL, bool isPreview)
        {
            double lineSize = 0.013;
            double addLineSize = 0.013;
            double pointSize = 0.05;
            double arrowSize = 0.15;

            // The temp list is emptied first, so each call rebuilds the whole overlay from the
            // current shared state and nothing drawn by an earlier call survives.
            GL.Clear();

            #region Abstandsgerades Liniendisplay

            // Mode, width and colour calls set the state for the drawing calls after them, so the
            // order of calls in this method decides how each piece looks.
            GL.AddAdaptiveModes(false, false);
            GL.AddLineWidth(lineSize);
            GL.AddAdaptiveModesOff();
            NavigationData._Instance.ActiveColorBorder = System.Drawing.Color.FromArgb(119, 136, 153);
            NavigationData._Instance.ActiveColorFill = System.Drawing.Color.FromArgb(190, 190, 190);

            GeoObjectPolyline baseLineForwardGP = new GeoObjectPolyline();
            GeoObjectPolyline fieldPositionGP = new GeoObjectPolyline();

            // This whole region, base symbol included, needs a known base position. Without one,
            // the overlay shows only the distance pairs, the field marker and the highlights
            // further down.
            if (NavigationData._Instance.CurrentPositionBase != null)
            {
                GL.AddColorDef(System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                // An ObjectRadius of -1 means no radius is set; filterVisibleObjects and
                // setComponentObjectVisibility test for the same value with > -1. The dashed
                // circle shows the area those filters use, around the centre that getNewPosition
                // sets to the midpoint of the positioning points.
                if (NavigationData._Instance.CurrentVisibleObjectsCenterPoint != null && NavigationData._Instance.ObjectRadius > -1)
                {
                    GARVOTORStyleLine styleLine = new GARVOTORStyleLine();
                    styleLine.Linienstrich = System.Drawing.Drawing2D.DashStyle.Dash;
                    styleLine.Linienfarbe = System.Drawing.Color.Gray;
                    GL.AddLineStyle(styleLine);
                    GL.AddCircle2D(NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y, NavigationData._Instance.ObjectRadius);
                    GL.RemoveLineStyle();
                }

                // With a destination selected, two dashed lines are drawn. A grey one runs from
                // the base to the field position and carries the device name. A green one runs
                // from the field position to the calculated destination point.
                if (NavigationData._Instance.CurrentSelectedDestinationObject != null)
                {
                    GL.AddBorderFillModes(true, true);
                    GARVOTORStyleLine styleLine = new GARVOTORStyleLine();
                    styleLine.Linienende = System.Drawing.Drawing2D.LineCap.Triangle;
                    styleLine.Linienstrich = System.Drawing.Drawing2D.DashStyle.Dash;
                    styleLine.Linienfarbe = System.Drawing.Color.Gray;
                    styleLine.Linienbreite = lineSize;
                    GL.AddLineStyle(styleLine);
                    GL.AddLine3D(NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y, NavigationData._Instance.CurrentPositionBase._Z, NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y, NavigationData._Instance.CurrentPositionField._Z);
                    string deviceText = BaseClass._Instance.getDeviceName();
                    // An empty device name falls back to a fixed label, so the base–field line
                    // always carries text.
                    if (deviceText == string.Empty)
                    {
                        deviceText = "Totalstation";
                    }

                    GL.AddTextOnLine2D("◀ " + deviceText, NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y, NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y, arrowSize, 9, false);
                    GL.RemoveLineStyle();

                    styleLine = new GARVOTORStyleLine();
                    styleLine.Linienende = System.Drawing.Drawing2D.LineCap.Triangle;
                    styleLine.Linienstrich = System.Drawing.Drawing2D.DashStyle.Dash;
                    styleLine.Linienfarbe = System.Drawing.Color.Green;
                    styleLine.Linienbreite = lineSize;
                    GL.AddLineStyle(styleLine);
                    GL.AddLine3D(
                        NavigationData._Instance.CurrentPositionField._X,
                        NavigationData._Instance.CurrentPositionField._Y,
                        NavigationData._Instance.CurrentPositionField._Z,
                        NavigationData._Instance.CalculatedDestinationPoint._X,
                        NavigationData._Instance.CalculatedDestinationPoint._Y,
                        NavigationData._Instance.CalculatedDestinationPoint._Z);
                    GL.RemoveLineStyle();

                    // Green only when the field position is within 0.2 of the target both forward
                    // and sideward. The tests use absolute values because both distances are
                    // signed. Example: forward -0.15 and sideward 0.18 give green; forward 0.25
                    // gives orange.
                    if ((Math.Abs(NavigationData._Instance.ForwardDistance) <= 0.2)
                        && (Math.Abs(NavigationData._Instance.SidewardDistance) <= 0.2))
                    {
                        GL.AddColorDef(System.Drawing.Color.Green, System.Drawing.Color.Green);
                    }
                    else
                    {
                        GL.AddColorDef(System.Drawing.Color.Orange, System.Drawing.Color.Orange);
                    }

                    // GetType().Equals compares the exact runtime type. Objects of derived types
                    // match none of these branches, and for them only the lines drawn above
                    // appear.
                    if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPoint)))
                    {
                        // The point name is drawn only under the Punkte display filter, offset 2
                        // units right and 2 units up from the start point of the calculated line.
                        if (NavigationData._Instance.FilterGraphics == displayFilter.Punkte)
                        {
                            NavigationPoint dp = (NavigationPoint)NavigationData._Instance.CurrentSelectedDestinationObject;
                            GL.AddText2D(dp._Name, NavigationData._Instance.CalculatedDestinationLine.StartPoint._X + 2, NavigationData._Instance.CalculatedDestinationLine.StartPoint._Y + 2, 12, 0);
                        }
                    }
                    else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPolyLine)))
                    {
                        // The active segments of the selected polyline are redrawn as plain lines.
                        // Segments that filterVisibleObjects switched off are left out.
                        GL.AddAdaptiveModesOff();
                        GL.AddLineWidth(lineSize);
                        GL.AddBorderFillModes(false, false);
                        foreach (NavigationLine nl in ((NavigationPolyLine)NavigationData._Instance.CurrentSelectedDestinationObject).NavigationLineList)
                        {
                            if (nl._IsActive)
                            {
                                GL.AddLine2D(nl.StartPoint._X, nl.StartPoint._Y, nl.EndPoint._X, nl.EndPoint._Y);
                            }
                        }

                        // The calculated destination line is emphasised with a thicker width, and
                        // both of its end points are marked. Its colour follows the same 0.2
                        // tolerance as above, with DimGray instead of orange when outside.
                        if (NavigationData._Instance.CalculatedDestinationLine != null)
                        {
                            GL.AddAdaptiveModesOff();
                            GL.AddBorderFillModes(false, true);
                            if ((Math.Abs(NavigationData._Instance.ForwardDistance) <= 0.2)
                                && (Math.Abs(NavigationData._Instance.SidewardDistance) <= 0.2))
                            {
                                GL.AddColorDef(System.Drawing.Color.Green, System.Drawing.Color.Green);
                            }
                            else
                            {
                                GL.AddColorDef(System.Drawing.Color.DimGray, System.Drawing.Color.DimGray);
                            }

                            GL.AddLineWidth(lineSize + 0.02);
                            GL.AddLine2D(NavigationData._Instance.CalculatedDestinationLine.StartPoint._X, NavigationData._Instance.CalculatedDestinationLine.StartPoint._Y, NavigationData._Instance.CalculatedDestinationLine.EndPoint._X, NavigationData._Instance.CalculatedDestinationLine.EndPoint._Y);
                            GL.AddPoint2D(NavigationData._Instance.CalculatedDestinationLine.StartPoint._X, NavigationData._Instance.CalculatedDestinationLine.StartPoint._Y, pointSize);
                            GL.AddPoint2D(NavigationData._Instance.CalculatedDestinationLine.EndPoint._X, NavigationData._Instance.CalculatedDestinationLine.EndPoint._Y, pointSize);
                            if (NavigationData._Instance.CurrentSelectedDestinationObject is NavigationPolyLine)
                            {
                                NavigationPolyLine dpl = null;
                                // Under the Linien filter, the label names the polyline that
                                // getNextDestinationObjectFromCurrent picked as nearest; otherwise
                                // it names the selected polyline. The cast treats
                                // NextCalculatedDestinationObject as a NavigationPolyLine.
                                if (NavigationData._Instance.FilterGraphics == displayFilter.Linien)
                                {
                                    dpl = (NavigationPolyLine)NavigationData._Instance.NextCalculatedDestinationObject;
                                }
                                else
                                {
                                    dpl = (NavigationPolyLine)NavigationData._Instance.CurrentSelectedDestinationObject;
                                }

                                GL.AddText2D(dpl._Name, NavigationData._Instance.CalculatedDestinationPoint._X, NavigationData._Instance.CalculatedDestinationPoint._Y, 0.3);
                            }

                            // The calculated destination point is drawn last, in dark grey, so it
                            // stays on top of the highlighted line.
                            GL.AddBorderFillModes(false, false);
                            GL.AddColorDef(System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray);
                            GL.AddPoint2D(NavigationData._Instance.CalculatedDestinationPoint._X, NavigationData._Instance.CalculatedDestinationPoint._Y, pointSize);
                        }
                    }
                    else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationSurface)))
                    {
                        GeoPoint gp = new GeoPoint();

                        ((NavigationSurface)NavigationData._Instance.CurrentSelectedDestinationObject).HullPolyline.CalculateGravityPoint(ref gp);
                        GL.AddColorDef(System.Drawing.Color.Green);
                        GL.AddAdaptiveModesOff();

                        // The target dot, which marks the nearest hull point, is drawn only while
                        // the field position is outside the surface; inside the surface no dot is
                        // drawn.
                        if (!NavigationData._Instance.IsCurrentPositionOnSurface)
                        {
                            GL.AddBorderFillModes(false, false);
                            GL.AddColorDef(System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray);
                            GL.AddPoint2D(NavigationData._Instance.CalculatedDestinationPoint._X, NavigationData._Instance.CalculatedDestinationPoint._Y, pointSize);
                        }
                    }
                }

                // Base symbol: a black shaft 0.8 units straight up in +Y from the base, with two
                // barbs running from (x±0.3, y+0.3) to its tip. Example: base (10, 20) gives a
                // shaft to (10, 20.8) and barbs from (9.7, 20.3) and (10.3, 20.3).
                GL.AddColorDef(System.Drawing.Color.Black);
                GL.AddLineWidth(lineSize + 0.07);
                GL.AddLine2D(NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y, NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y + 0.8);
                GL.AddLine2D(NavigationData._Instance.CurrentPositionBase._X - 0.3, NavigationData._Instance.CurrentPositionBase._Y + 0.3, NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y + 0.8);
                GL.AddLine2D(NavigationData._Instance.CurrentPositionBase._X + 0.3, NavigationData._Instance.CurrentPositionBase._Y + 0.3, NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y + 0.8);

                GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Yellow);
                GL.AddBorderFillModes(true, true);
                GL.AddLineWidth(addLineSize);
                // A yellow filled trapezoid sits on the arrow tip: 0.25 wide at y+0.8, narrowing
                // to 0.2 at y+1.2.
                baseLineForwardGP.AddPoint(NavigationData._Instance.CurrentPositionBase._X - 0.125, NavigationData._Instance.CurrentPositionBase._Y + 0.8);
                baseLineForwardGP.AddPoint(NavigationData._Instance.CurrentPositionBase._X - 0.1, NavigationData._Instance.CurrentPositionBase._Y + 1.2);
                baseLineForwardGP.AddPoint(NavigationData._Instance.CurrentPositionBase._X + 0.1, NavigationData._Instance.CurrentPositionBase._Y + 1.2);
                baseLineForwardGP.AddPoint(NavigationData._Instance.CurrentPositionBase._X + 0.125, NavigationData._Instance.CurrentPositionBase._Y + 0.8);
                GL.AddPolyline2D(baseLineForwardGP);
                GL.AddBorderFillModes(false, false);
                GL.AddLineWidth(addLineSize);
                // An unfilled rectangle inside the trapezoid, 0.15 wide, spans y+0.85 to y+1.125.
                // Its fifth point repeats the first to close the outline, and a small circle
                // centred at y+1 follows.
                GeoObjectPolyline baseLineSidewardGP = new GeoObjectPolyline();
                baseLineSidewardGP.AddPoint(NavigationData._Instance.CurrentPositionBase._X - 0.075, NavigationData._Instance.CurrentPositionBase._Y + 0.85);
                baseLineSidewardGP.AddPoint(NavigationData._Instance.CurrentPositionBase._X - 0.075, NavigationData._Instance.CurrentPositionBase._Y + 1.125);
                baseLineSidewardGP.AddPoint(NavigationData._Instance.CurrentPositionBase._X + 0.075, NavigationData._Instance.CurrentPositionBase._Y + 1.125);
                baseLineSidewardGP.AddPoint(NavigationData._Instance.CurrentPositionBase._X + 0.075, NavigationData._Instance.CurrentPositionBase._Y + 0.85);
                baseLineSidewardGP.AddPoint(NavigationData._Instance.CurrentPositionBase._X - 0.075, NavigationData._Instance.CurrentPositionBase._Y + 0.85);
                GL.AddPolyline2D(baseLineSidewardGP);
                GL.AddCircle2D(NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y + 1, 0.03, 0.04);
            }

            #endregion Abstandsgerades Liniendisplay

            #region Component-Darstellung

            // Adaptive mode and line width are reset so the later regions start from the same
            // drawing state whether or not the base region ran.
            GL.AddAdaptiveModes(false, false);
            GL.AddLineWidth(lineSize);
            GL.AddAdaptiveModesOff();

            #endregion

            #region Selektiede Punktpaardarstellung

            // Distance pairs are shown only in the four distance-based UI modes. Their list is
            // filled by getCurrentDistancesinPointList.
            if ((NavigationData._Instance.CurrentUIStatus == UIStatus.COMMON_MODE_DISTANCE)
                || (NavigationData._Instance.CurrentUIStatus == UIStatus.COMMON_MODE_DISTANCE_DELTAS)
                || (NavigationData._Instance.CurrentUIStatus == UIStatus.COMMON_MODE_DISTANCE_ANGLE)
                || (NavigationData._Instance.CurrentUIStatus == UIStatus.COMMON_MODE_DISTANCE_ANGLE_DELTAS))
            {
                // A single matching pair is drawn on its own. Several pairs are drawn the same
                // way, but each edge is also passed to SetConnectedObject right after its
                // geometry, tying that geometry to the edge object.
                if (NavigationData._Instance.CurrentDistancePointPairs.Count == 1)
                {
                    GARVOTORStyleLine styleLine = new GARVOTORStyleLine();
                    styleLine.Linienende = System.Drawing.Drawing2D.LineCap.Triangle;
                    styleLine.Linienstrich = System.Drawing.Drawing2D.DashStyle.Dash;
                    styleLine.Linienfarbe = System.Drawing.Color.Green;
                    styleLine.Linienbreite = lineSize;
                    GL.AddLineStyle(styleLine);
                    NamedPointEdge currentDistance = NavigationData._Instance.CurrentDistancePointPairs[0];
                    GL.AddPoint3D(currentDistance._ConnectedPoint._InternalGeoPoint, pointSize);
                    GL.AddPoint3D(currentDistance._CurrentPoint._InternalGeoPoint, pointSize);
                    GL.AddLine3D(currentDistance._ConnectedPoint._InternalGeoPoint, currentDistance._CurrentPoint._InternalGeoPoint);
                    GL.RemoveLineStyle();
                }
                else if (NavigationData._Instance.CurrentDistancePointPairs.Count > 1)
                {
                    GARVOTORStyleLine styleLine = new GARVOTORStyleLine();
                    styleLine.Linienende = System.Drawing.Drawing2D.LineCap.Triangle;
                    styleLine.Linienstrich = System.Drawing.Drawing2D.DashStyle.Dash;
                    styleLine.Linienfarbe = System.Drawing.Color.Green;
                    styleLine.Linienbreite = lineSize;
                    GL.AddLineStyle(styleLine);

                    foreach (NamedPointEdge currentDistance in NavigationData._Instance.CurrentDistancePointPairs)
                    {
                        GL.AddPoint3D(currentDistance._ConnectedPoint._InternalGeoPoint, pointSize);
                        GL.AddPoint3D(currentDistance._CurrentPoint._InternalGeoPoint, pointSize);
                        GL.AddLine3D(currentDistance._ConnectedPoint._InternalGeoPoint, currentDistance._CurrentPoint._InternalGeoPoint);
                        GL.SetConnectedObject(currentDistance);
                    }

                    GL.RemoveLineStyle();
                }
            }
            #endregion Selektiede Punktpaardarstellung

            #region Standpunktdarstellung

            // A dashed green circle of radius 2 is drawn around the base.
            if (NavigationData._Instance.CurrentPositionBase != null)
            {
                GARVOTORStyleLine styleLine = new GARVOTORStyleLine();
                styleLine.Linienstrich = System.Drawing.Drawing2D.DashStyle.Dash;
                styleLine.Linienfarbe = System.Drawing.Color.Green;
                GL.AddLineStyle(styleLine);
                GL.AddCircle2D(NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y, 2, 0.01);
                GL.RemoveLineStyle();
            }

            #endregion Standpunktdarstellung

            #region Fieldpositiondarstellung

            // The field marker is drawn only when the field position's X and its Y each differ
            // from the base's.
            if (NavigationData._Instance.CurrentPositionField != null
                && NavigationData._Instance.CurrentPositionField._X != NavigationData._Instance.CurrentPositionBase._X && NavigationData._Instance.CurrentPositionField._Y != NavigationData._Instance.CurrentPositionBase._Y)
            {
                GL.AddLineWidth(lineSize);
                GL.AddColorDef(System.Drawing.Color.Black);
                // Field marker: a stem 1 unit up from the field position, then a LightSalmon
                // filled figure 0.1 wide between y+1 and y+1.2. Its points cross over, and it is
                // closed by repeating the first point. A final vertical line runs through its
                // middle.
                GL.AddLine2D(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y, NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y + 1);
                GL.AddLineWidth(addLineSize);
                GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.LightSalmon);
                GL.AddBorderFillModes(true, true);
                fieldPositionGP.AddPoint(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y + 1);
                fieldPositionGP.AddPoint(NavigationData._Instance.CurrentPositionField._X - 0.05, NavigationData._Instance.CurrentPositionField._Y + 1);
                fieldPositionGP.AddPoint(NavigationData._Instance.CurrentPositionField._X + 0.05, NavigationData._Instance.CurrentPositionField._Y + 1.2);
                fieldPositionGP.AddPoint(NavigationData._Instance.CurrentPositionField._X - 0.05, NavigationData._Instance.CurrentPositionField._Y + 1.2);
                fieldPositionGP.AddPoint(NavigationData._Instance.CurrentPositionField._X + 0.05, NavigationData._Instance.CurrentPositionField._Y + 1);
                fieldPositionGP.AddPoint(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y + 1);
                GL.AddPolyline2D(fieldPositionGP);
                GL.AddBorderFillModes(false, false);
                GL.AddLine2D(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y + 1, NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y + 1.2);
            }
            #endregion Fieldpositiondarstellung

            // Highlighted objects draw themselves last, so they sit on top of all overlay
            // geometry.
            if (NavigationData._Instance.CurrentSelectedComponentObjectForHighlight != null)
            {
                NavigationData._Instance.CurrentSelectedComponentObjectForHighlight.drawObject(GL);
            }

            if (NavigationData._Instance.CurrentSelectedPolyLine != null)
            {
                NavigationData._Instance.CurrentSelectedPolyLine.drawObject(GL);
            }

        }

        /// <summary>
        /// Berechnet die Distanzen in Punkten der selektierten Komponente
        /// </summary>
        /// <param name="fixPointObject">ComponentObject</param>
        public void calculatePointDistances(ComponentObject fixPointObject)
        {
            // Builds directed edges between every ordered pair of the component's points: n points
            // give n*(n-1) edges, so A→B and B→A both exist. Each edge is appended to its start
            // point's _PointToPointList. The lists are appended to and never cleared, so each call
            // adds another full set. Any point that compares equal to np1 is skipped, which also
            // skips np1 itself.
            for (int i = 0; i < fixPointObject._PointList.Count; ++i)
            {
                NavigationPoint np1 = fixPointObject._PointList[i];

                for (int j = 0; j < fixPointObject._PointList.Count; ++j)
                {
                    if (!fixPointObject._PointList[j].Equals(np1))
                    {
                        // Each edge holds three distances: the 3D one through the constructor,
                        // then the planar distance and the absolute height difference. Example:
                        // (0,0,0) to (3,4,12) gives 13, 5 and 12.
                        NamedPointEdge activePointEdge = new NamedPointEdge(np1, fixPointObject._PointList[j], GeoTool.Get().CoordDistance3D(np1._X, np1._Y, np1._Z, fixPointObject._PointList[j]._X, fixPointObject._PointList[j]._Y, fixPointObject._PointList[j]._Z));
                        activePointEdge._PointToPointDistance2D = GeoTool.Get().CoordDistance2D(np1._X, np1._Y, fixPointObject._PointList[j]._X, fixPointObject._PointList[j]._Y);
                        activePointEdge._PointToPointDistanceHeight = Math.Abs(np1._Z - fixPointObject._PointList[j]._Z);
                        np1._PointToPointList.Add(activePointEdge);
                    }
                }
            }
        }

        /// <summary>
        ///     Abstand mit korrepondierenden Namen holen und als Liste zurückgeben
        /// </summary>
        /// <param name="currentDistance">Abstand der Verbindungslinie</param>
        /// <returns>Distanzobjekt</returns>
        public List<NamedPointEdge> getCurrentDistancesinPointList(double currentDistance)
        {
            // The match tolerance is 0.02 in online mode and 0.2 offline. Both distances are
            // rounded to 4 decimals before the difference is taken. Online example: an edge of
            // 12.3456 against a measured 12.36 differs by 0.0144 and matches; against 12.39 it
            // differs by 0.0444 and does not.
            double deviation = 0.02;
            if (!NavigationData._Instance.IsOnlineMode)
            {
                deviation = 0.2;
            }

            // The shared list is cleared and refilled, and that same list object is returned. A
            // caller holding the result sees it change on the next call.
            NavigationData._Instance.CurrentDistancePointPairs.Clear();
            foreach (ComponentObject co in NavigationData._Instance.NavigationComponentList)
            {
                // Only components flagged ContainsFixpoints are searched. Their edges exist only
                // after calculatePointDistances has run for them.
                if (co.ContainsFixpoints)
                {
                    foreach (NavigationPoint np in co._PointList)
                    {
                        foreach (NamedPointEdge npe in np._PointToPointList)
                        {
                            if (Math.Abs(Math.Round(npe._PointToPointDistance, 4) - Math.Round(currentDistance, 4)) < deviation)
                            {
                                // Both directions of a pair normally match, and the helper keeps
                                // only the first direction found.
                                this.addNamedPointEdgeToGlobalList(npe);
                            }
                        }
                    }
                }
            }

            return NavigationData._Instance.CurrentDistancePointPairs;
        }

        /// <summary>
        /// Fügt die EdgeDistance der Globalen Punktpaarliste hinzu
        /// </summary>
        /// <param name="currentEdge">NamedPointEdge</param>
        private void addNamedPointEdgeToGlobalList(NamedPointEdge currentEdge)
        {
            // An edge is rejected only when its reverse, with current and connected points
            // swapped, is already listed. Example: with A→B present, B→A is dropped, but a second
            // A→B would still be added. Points are compared with Equals.
            bool addable = true;
            foreach (NamedPointEdge npe in NavigationData._Instance.CurrentDistancePointPairs)
            {
                if (currentEdge._CurrentPoint.Equals(npe._ConnectedPoint) && currentEdge._ConnectedPoint.Equals(npe._CurrentPoint))
                {
                    addable = false;
                    break;
                }
            }

            if (addable)
            {
                NavigationData._Instance.CurrentDistancePointPairs.Add(currentEdge);
            }
        }

        /// <summary>
        /// Simulierte Position durch Fixpunktmethode
        /// </summary>
        /// <returns></returns>
        public double calculateSimulatedPositionHeight()
        {
            // The starting values lie outside any expected height range, so the first fixpoint
            // sets both. Here a component counts as holding fixpoints by its name FIX or its
            // description Fixpunkte, not by ContainsFixpoints.
            double lowestPoint = 99999;
            double highestPoint = -99999;

            foreach (ComponentObject co in NavigationData._Instance.NavigationComponentList)
            {
                if ((co._Name == "FIX") || (co._Beschreibung == "Fixpunkte"))
                {
                    foreach (NavigationPoint np in co._PointList)
                    {
                        if (np._Z > highestPoint)
                        {
                            highestPoint = np._Z;
                        }

                        if (np._Z < lowestPoint)
                        {
                            lowestPoint = np._Z;
                        }
                    }
                }
            }

            // Returns the midpoint between the lowest and highest fixpoint height. Example:
            // heights 10, 12 and 15 give (10 + 15) / 2 = 12.5. With no fixpoints the starting
            // values give (99999 - 99999) / 2 = 0.
            return (lowestPoint + highestPoint) / 2;
        }

        /// <summary>
        ///     Aktuelle Basisposition aktualisieren
        /// </summary>
        /// <param name="x">x-Wert</param>
        /// <param name="y">y-Wert</param>
        /// <param name="z">z-Wert</param>
        public void updateCurrentPositionBase(double x, double y, double z, localDisplayList GL)
        {
            // Only replaces the base position; no destination, distance or visibility value is
            // recalculated here.
            NavigationData._Instance.CurrentPositionBase = new NavigationPoint(x, y, z);
        }

        /// <summary>
        ///     Aktualisieren der Positionskoordinaten
        /// </summary>
        /// <param name="x">X-Wert</param>
        /// <param name="y">Y-Wert</param>
        /// <param name="z">optionaler Z-Wert</param>
        public int updateCurrentPositionValues(double x, double y, double z, localDisplayList GL)
        {
            // The field position is replaced first so that calculateValidDestinationPoint and the
            // zoom below both use the new coordinates. The returned state then reflects the
            // freshly computed ViewPointDestinationDistance.
            NavigationData._Instance.CurrentPositionField = new NavigationPoint(x, y, z);

            // Berechnung für das gültige Zielobjekt
            this.calculateValidDestinationPoint();

            // Auto zoom frames the field position and, if one was found, the calculated
            // destination, widened by an offset of 2. Example: field (0,0) and destination (6,8)
            // give a box over both points, extended by 2 on each side.
            if (NavigationData._Instance.IsAutoZoomEnabled)
            {
                extents = new GeoExtents();
                extents.ExtendByPoint(new CommonDataNamedPoint(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y, NavigationData._Instance.CurrentPositionField._Z));
                if (NavigationData._Instance.CalculatedDestinationPoint != null)
                {
                    extents.ExtendByPoint(new CommonDataNamedPoint(NavigationData._Instance.CalculatedDestinationPoint._X, NavigationData._Instance.CalculatedDestinationPoint._Y, NavigationData._Instance.CalculatedDestinationPoint._Z));
                }

                extents.ExtendByOffset(2);
                GL.ModuleGraphic.ZoomToExtents(extents);
            }

            if (NavigationData._Instance.CurrentSelectedDestinationObject != null)
            {
                // 1 means within SelectionRadius, 2 means outside it, 0 means no target; the
                // comparison uses the magnitude of the signed distance.
                if (Math.Abs(NavigationData._Instance.ViewPointDestinationDistance) <= NavigationData._Instance.SelectionRadius)
                {
                    return 1; // In der Nähe zum Zielpunkt
                }
                else
                {
                    return 2; // Ausserhalb der Nähe zum Zielpunkt
                }
            }
            else
            {
                return 0; // Kein Zielpunkt vorhanden
            }
        }

        /// <summary>
        ///     Überprüft auf navigierte Objekte
        /// </summary>
        public bool hasUnnavigatedObjects()
        {
            // Expects both a selected destination and a selected component, since both are
            // dereferenced without checks. The exact type of the destination decides which list of
            // the component is searched, and the first unnavigated entry returns true.
            if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPoint)))
            {
                foreach (NavigationPoint np in NavigationData._Instance.CurrentSelectedComponentObject._PointList)
                {
                    switch (NavigationData._Instance.FilterGraphics)
                    {
                        // The three filter cases look for an unnavigated point of the matching
                        // kind. The default case accepts any unnavigated point, whether active or
                        // not.
                        case displayFilter.PunkteAufLinien:
                            if (np.IsLinePoint && !np.WasNavigatedTo)
                            {
                                return true;
                            }

                            break;
                        case displayFilter.PunkteAufFlaechen:
                            // This case looks for points on a surface, like the counting
                            // method.
                            if (np.IsSurfacePoint && !np.WasNavigatedTo)
                            {
                                return true;
                            }

                            break;
                        case displayFilter.PunkteMitKommentar:
                            if (np.Kommentar != string.Empty && !np.WasNavigatedTo)
                            {
                                return true;
                            }

                            break;
                        default:
                            if (!np.WasNavigatedTo)
                            {
                                return true;
                            }

                            break;
                    }
                }

                return false;
            }
            else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPolyLine)))
            {
                // Polylines and surfaces are judged only by their own WasNavigatedTo flag; no
                // display filter applies.
                foreach (NavigationPolyLine npol in NavigationData._Instance.CurrentSelectedComponentObject._LineList)
                {
                    if (!npol.WasNavigatedTo)
                    {
                        return true;
                    }
                }

                return false;
            }
            else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationSurface)))
            {
                foreach (NavigationSurface ns in NavigationData._Instance.CurrentSelectedComponentObject._SurfaceList)
                {
                    if (!ns.WasNavigatedTo)
                    {
                        return true;
                    }
                }

                return false;
            }

            // A destination of any other type counts as fully navigated.
            return false;
        }

        /// <summary>
        /// setzt das Navigateflag in der aktuellen Komponente
        /// </summary>
        public void setDestinationObjektNavigatedFlag()
        {
            // Finds the entry of the selected component that is the selected destination and sets
            // its WasNavigatedTo. The loop stops at the first hit; if the destination is not in
            // that component, nothing changes.
            if (NavigationData._Instance.CurrentSelectedComponentObject != null && NavigationData._Instance.CurrentSelectedDestinationObject != null)
            {
                if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPoint)))
                {
                    foreach (NavigationPoint np in NavigationData._Instance.CurrentSelectedComponentObject._PointList)
                    {
                        if (np == NavigationData._Instance.CurrentSelectedDestinationObject)
                        {
                            np.WasNavigatedTo = true;
                            break;
                        }
                    }
                }
                else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPolyLine)))
                {
                    foreach (NavigationPolyLine npol in NavigationData._Instance.CurrentSelectedComponentObject._LineList)
                    {
                        if (npol == NavigationData._Instance.CurrentSelectedDestinationObject)
                        {
                            npol.WasNavigatedTo = true;

                            break;
                        }
                    }
                }
                else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationSurface)))
                {
                    foreach (NavigationSurface ns in NavigationData._Instance.CurrentSelectedComponentObject._SurfaceList)
                    {
                        if (ns == NavigationData._Instance.CurrentSelectedDestinationObject)
                        {
                            ns.WasNavigatedTo = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Überprüft auf noch nicht navigierte Objekte und gibt die Anzahl aus
        /// </summary>
        public string getUnnavigatedObjectCountFromComponent()
        {
            // init objects
            int result = 0;
            // Returns the text "unnavigated/total", or just "0" when no destination is selected.
            int resultTotal = 0;

            if (NavigationData._Instance.CurrentSelectedDestinationObject == null)
            {
                return "0";
            }

            // For points, each point that passes the display filter adds to the total. It also
            // adds to the first number if it is active, unnavigated and not named like the current
            // destination. Example: 5 active points pass, 2 are navigated and the current one is
            // not: the result is "2/5".
            if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPoint)))
            {
                NavigationPoint cdp = (NavigationPoint)NavigationData._Instance.CurrentSelectedDestinationObject;
                foreach (NavigationPoint np_loop in NavigationData._Instance.CurrentSelectedComponentObject._PointList)
                {
                    switch (NavigationData._Instance.FilterGraphics)
                    {
                        case displayFilter.PunkteAufLinien:
                            // continue skips the point entirely, so points removed by the filter
                            // count toward neither number.
                            if (!np_loop.IsLinePoint)
                            {
                                continue;
                            }

                            break;
                        case displayFilter.PunkteAufFlaechen:
                            if (!np_loop.IsSurfacePoint)
                            {
                                continue;
                            }

                            break;
                        case displayFilter.PunkteMitKommentar:
                            if (np_loop.Kommentar == string.Empty)
                            {
                                continue;
                            }

                            break;
                        default:
                            break;
                    }

                    // resultTotal counts every point that passes the filter.
                    resultTotal++;

                    if (!np_loop.WasNavigatedTo && np_loop._Name != cdp._Name && np_loop._IsActive)
                    {
                        result++;
                    }
                }
            }
            else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPolyLine)))
            {
                // For polylines and surfaces the first number counts points, not objects. It adds
                // every point of each other unnavigated polyline, or every hull vertex of each
                // other unnavigated surface. resultTotal stays 0 in these cases, so the text ends
                // in "/0".
                NavigationPolyLine cdp = (NavigationPolyLine)NavigationData._Instance.CurrentSelectedDestinationObject;
                foreach (NavigationPolyLine npol_loop in NavigationData._Instance.CurrentSelectedComponentObject._LineList)
                {
                    if (!npol_loop.WasNavigatedTo && npol_loop._Name != cdp._Name)
                    {
                        foreach (NavigationPoint np in npol_loop.NavigationPointList)
                        {
                            result++;
                        }
                    }
                }
            }
            else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationSurface)))
            {
                NavigationSurface cdp = (NavigationSurface)NavigationData._Instance.CurrentSelectedDestinationObject;
                foreach (NavigationSurface ns_loop in NavigationData._Instance.CurrentSelectedComponentObject._SurfaceList)
                {
                    if (!ns_loop.WasNavigatedTo && ns_loop._Name != cdp._Name)
                    {
                        foreach (GeoPoint gp in ns_loop.HullPolyline.PL)
                        {
                            result++;
                        }
                    }
                }
            }

            return result.ToString() + "/" + resultTotal.ToString();
        }

        /// <summary>
        ///     holt das nächste Zielobjekt von einem bereits selektierten abhängig von der Position des letzten bereits gewählten
        /// </summary>
        public void getNextDestinationObjectFromCurrent()
        {
            // distance starts at 999999, and only a strictly smaller candidate replaces it; toSet
            // records whether any candidate was found. The exact type of the current destination
            // picks the branch, and the results land in shared state.
            bool toSet = false;
            double distance = 999999;
            double helper = 0;

            if (NavigationData._Instance.CurrentSelectedDestinationObject == null)
            {
                return;
            }

            if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPoint)))
            {
                List<Punktdistanz> di = new List<Punktdistanz>();

                // The search starts from the field position, so CurrentPositionField must be set.
                // Point candidates are narrowed by PointSelektion, not by the display filter used
                // for counting.
                NavigationPoint cdp = NavigationData._Instance.CurrentPositionField;
                foreach (NavigationPoint np in NavigationData._Instance.CurrentSelectedComponentObject._PointList)
                {
                    switch (NavigationData._Instance.PointSelektion)
                    {
                        case pointSelection.PunkteaufLinien:
                            if (!np.IsLinePoint)
                            {
                                continue;
                            }

                            break;
                        case pointSelection.PunkteAufFlaechen:
                            if (!np.IsSurfacePoint)
                            {
                                continue;
                            }

                            break;
                        case pointSelection.PunkteMitKommentar:
                            if (np.Kommentar == string.Empty)
                            {
                                continue;
                            }

                            break;
                        case pointSelection.PunkteAufLinieName:
                            if (!NavigationData._Instance.checkPointOfLine(np))
                            {
                                continue;
                            }

                            break;
                        case pointSelection.PunkteAufFlaecheName:
                            if (!NavigationData._Instance.checkPointOfSurface(np))
                            {
                                continue;
                            }

                            break;

                        default:
                            break;
                    }

                    if (!np.WasNavigatedTo && np._Name != cdp._Name && np._IsActive)
                    {
                        // The planar distance is rounded to 3 decimals, and helper > 0 skips a
                        // point lying exactly at the field position. Each new minimum clears di,
                        // so after the loop di holds the one nearest point.
                        helper = Math.Round(GeoTool.Get().CoordDistance2D(cdp._X, cdp._Y, np._X, np._Y), 3);

                        if (helper > 0 && helper < distance)
                        {
                            di.Clear();
                            distance = helper;

                            di.Add(new Punktdistanz(helper, np._Z - cdp._Z, np));
                            toSet = true;
                        }
                    }
                }

                // A second pass collects every other eligible point whose rounded distance equals
                // the minimum, so ties at 3 decimals are listed together. Example: two points both
                // 2.345 away, one 0.5 higher and one 0.2 lower than the field, both end up in di.
                if (toSet)
                {
                    foreach (NavigationPoint np in NavigationData._Instance.CurrentSelectedComponentObject._PointList)
                    {
                        if (np._Name != di[0].NaviPoint._Name && !np.WasNavigatedTo && np._Name != cdp._Name && np._IsActive)
                        {
                            helper = Math.Round(GeoTool.Get().CoordDistance2D(cdp._X, cdp._Y, np._X, np._Y), 3);

                            if (Math.Round(helper, 3) == Math.Round(distance, 3))
                            {
                                di.Add(new Punktdistanz(helper, np._Z - cdp._Z, np));
                            }
                        }
                    }

                    // The destination becomes di[0], the first minimum found, before any sorting.
                    // The sorted list only feeds NextCalculatedPointsDeltaZ, ordered from highest
                    // to lowest DeltaZ when there is a tie.
                    NavigationData._Instance.CurrentSelectedDestinationObject = di[0].NaviPoint;
                    NavigationData._Instance.CalculatedDestinationPoint = di[0].NaviPoint;

                    if (di.Count > 1)
                    {
                        var result = di.OrderByDescending(p => p.DeltaZ).ToList();

                        NavigationData._Instance.NextCalculatedPointsDeltaZ = result;
                    }
                    else
                    {
                        NavigationData._Instance.NextCalculatedPointsDeltaZ = di;
                    }
                }
                else
                {
                    // With no candidate left, both results are cleared while
                    // CurrentSelectedDestinationObject keeps its value.
                    NavigationData._Instance.CalculatedDestinationPoint = null;
                    NavigationData._Instance.NextCalculatedPointsDeltaZ = null;
                }
            }
            else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPolyLine)))
            {
                // Placeholders, replaced before use whenever toSet becomes true.
                GeoPoint pi = new GeoPoint();
                NavigationPolyLine dpl = new NavigationPolyLine();
                NavigationPoint point = new NavigationPoint();
                NavigationLine dline = new NavigationLine();

                NavigationPolyLine currentLine = (NavigationPolyLine)NavigationData._Instance.CurrentSelectedDestinationObject;
                // Every segment of every polyline in the component is tried, whether active or
                // navigated or not. Each segment offers three candidates: its start point and its
                // end point, measured in 3D, and the foot of the perpendicular when
                // CheckPointOnLineDistance reports MeetAbsolute.
                foreach (NavigationPolyLine npol in NavigationData._Instance.CurrentSelectedComponentObject._LineList)
                {
                    for (int i2 = 0; i2 < npol.NavigationLineList.Count; i2++)
                    {
                        NavigationLine nacDistanceLine = npol.NavigationLineList[i2];
                        helper = GeoTool.Get().CoordDistance3D(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y, NavigationData._Instance.CurrentPositionField._Z, nacDistanceLine.StartPoint._X, nacDistanceLine.StartPoint._Y, nacDistanceLine.StartPoint._Z);
                        if (helper < distance)
                        {
                            distance = helper;
                            toSet = true;
                            dpl = npol;
                            dline = nacDistanceLine;
                            point = nacDistanceLine.StartPoint;
                        }

                        helper = GeoTool.Get().CoordDistance3D(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y, NavigationData._Instance.CurrentPositionField._Z, nacDistanceLine.EndPoint._X, nacDistanceLine.EndPoint._Y, nacDistanceLine.EndPoint._Z);
                        if (helper < distance)
                        {
                            distance = helper;
                            toSet = true;
                            dpl = npol;
                            dline = nacDistanceLine;
                            point = nacDistanceLine.EndPoint;
                        }

                        // The foot candidate competes with the distance that
                        // CheckPointOnLineDistance returns through helper, against the running
                        // minimum.
                        if (GeoTool.Get().CheckPointOnLineDistance(nacDistanceLine.StartPoint._InternalGeoPoint, nacDistanceLine.EndPoint._InternalGeoPoint, NavigationData._Instance.CurrentPositionField._InternalGeoPoint, ref pi, out helper) == GeoTool.MeetPointDef.MeetAbsolute)
                        {
                            if (helper < distance)
                            {
                                distance = helper;

                                // add ist, wenn der Normalenpunkt auf dem Objekt liegt und der Abstand überholt wird
                                double lineLength = GeoTool.Get().CoordDistance2D(nacDistanceLine.StartPoint._X, nacDistanceLine.StartPoint._Y, nacDistanceLine.EndPoint._X, nacDistanceLine.EndPoint._Y);
                                double startPointDistance = GeoTool.Get().CoordDistance2D(nacDistanceLine.StartPoint._X, nacDistanceLine.StartPoint._Y, pi.X, pi.Y);
                                double deltaZ = nacDistanceLine.EndPoint._Z - nacDistanceLine.StartPoint._Z;
                                // The foot's Z is interpolated linearly by planar distance from
                                // the segment start. Example: start Z 10, end Z 14, length 8 and a
                                // foot 2 from the start give 10 + 4 × 2 / 8 = 11.
                                double addZ = nacDistanceLine.StartPoint._Z + (deltaZ * (startPointDistance / lineLength));

                                toSet = true;
                                dpl = npol;
                                dline = nacDistanceLine;
                                point = new NavigationPoint(pi.X, pi.Y, addZ);
                            }
                        }
                    }
                }

                // Only the calculated point, line and next object change; the selected destination
                // stays the polyline the user chose.
                if (toSet)
                {
                    NavigationData._Instance.CalculatedDestinationPoint = point;
                    NavigationData._Instance.CalculatedDestinationLine = dline;
                    NavigationData._Instance.NextCalculatedDestinationObject = dpl;
                }
                else
                {
                    NavigationData._Instance.CalculatedDestinationPoint = null;
                    NavigationData._Instance.CalculatedDestinationLine = null;
                    NavigationData._Instance.NextCalculatedDestinationObject = null;
                }
            }
            else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationSurface)))
            {
                // Starts as an empty placeholder and is replaced once a hull vertex is nearer than
                // the running minimum.
                NavigationSurface dsurface = new NavigationSurface();

                NavigationSurface currentSurface = (NavigationSurface)NavigationData._Instance.CurrentSelectedDestinationObject;
                foreach (NavigationSurface ns in NavigationData._Instance.CurrentSelectedComponentObject._SurfaceList)
                {
                    // Candidates are the other unnavigated surfaces, judged by the planar distance
                    // from the field position to their nearest hull vertex. The current surface is
                    // excluded by name.
                    if (!ns.WasNavigatedTo && ns._Name != currentSurface._Name)
                    {
                        foreach (GeoPoint gp in ns.HullPolyline.PL)
                        {
                            helper = GeoTool.Get().CoordDistance2D(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y, gp.X, gp.Y);
                            if (helper < distance)
                            {
                                distance = helper;
                                dsurface = ns;
                                toSet = true;
                            }
                        }
                    }
                }

                // For surfaces only NextCalculatedDestinationObject is set; the target point
                // itself comes from calculateValidDestinationPoint.
                if (toSet)
                {
                    NavigationData._Instance.NextCalculatedDestinationObject = dsurface;
                }
                else
                {
                    NavigationData._Instance.NextCalculatedDestinationObject = null;
                }
            }
        }

        /// <summary>
        /// Getzt gegebenfells ein Naheinformationsobjekt als Currentinformationsobjekt
        /// </summary>
        public void getNearFieldInformationObject()
        {
            // A new list replaces the old one on every call. With no destination or no close point
            // the result is an empty list, never null.
            NavigationData._Instance.InformationalObjects = new List<Punktdistanz>();

            double distance = 0;

            if (NavigationData._Instance.CurrentSelectedDestinationObject != null)
            {
                if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPoint)))
                {
                    // Only points with a non-empty comment are considered. Each one within 0.2
                    // planar distance of the field position is added with that distance and its
                    // height relative to the field. Example: a commented point 0.15 away and 0.4
                    // higher is listed with (0.15, 0.4).
                    foreach (NavigationPoint nacPoint in NavigationData._Instance.CurrentSelectedComponentObject._PointList)
                    {
                        if (nacPoint.Kommentar != string.Empty)
                        {
                            distance = GeoTool.Get().CoordDistance2D(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y, nacPoint._X, nacPoint._Y);

                            if (distance < 0.2)
                            {
                                NavigationData._Instance.InformationalObjects.Add(new Punktdistanz(distance, nacPoint._Z - NavigationData._Instance.CurrentPositionField._Z, nacPoint));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Berechnet einen gültigen Zielpunkt, am Ende auf der Komponente, ansonsten auf Linien oder Flächen
        /// </summary>
        public void calculateValidDestinationPoint()
        {
            GeoPoint intersectionPoint = new GeoPoint();
            double measureHelper = 0;
            // The cut-off for polyline candidates: a segment end or foot must be nearer than 10000
            // to be chosen, and each chosen candidate lowers the bar further.
            double bigDist = 10000;

            GeoPoint3D positioningPoint3D = new GeoPoint3D(NavigationData._Instance.CurrentPositionField._InternalGeoPoint);

            // Wenn nichts vorhanden ist ist es ganz einfach
            NavigationData._Instance.CalculatedDestinationPoint = null;
            // The helper point and the on-surface flag are reset together with the destination
            // point. A branch that does not set them leaves them null and false.
            NavigationData._Instance.CalculatedDestinationPointHelper = null;
            NavigationData._Instance.IsCurrentPositionOnSurface = false;

            // Wec berechnen
            if (NavigationData._Instance.CurrentPositionField != null)
            {
                // und von der Komponente die ist geklickt ist und die Punkte anzeigen soll
                if (NavigationData._Instance.CurrentSelectedDestinationObject != null)
                {
                    if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPoint)))
                    {
                        // These six selections search for the nearest eligible point from the
                        // field position. Any other selection value uses the selected point itself
                        // as the target.
                        if (NavigationData._Instance.PointSelektion == pointSelection.Punkte
                            || NavigationData._Instance.PointSelektion == pointSelection.PunkteAufFlaechen
                            || NavigationData._Instance.PointSelektion == pointSelection.PunkteaufLinien
                            || NavigationData._Instance.PointSelektion == pointSelection.PunkteAufFlaecheName
                            || NavigationData._Instance.PointSelektion == pointSelection.PunkteAufLinieName
                            || NavigationData._Instance.PointSelektion == pointSelection.PunkteMitKommentar)
                        {
                            this.getNextDestinationObjectFromCurrent();
                        }
                        else
                        {
                            NavigationData._Instance.CalculatedDestinationPoint = (NavigationPoint)NavigationData._Instance.CurrentSelectedDestinationObject;
                        }
                    }
                    else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPolyLine)))
                    {
                        // Under the Linien filter, the nearest point on any polyline of the
                        // component is searched. Otherwise only the active segments of the
                        // selected polyline are tried.
                        if (NavigationData._Instance.FilterGraphics == displayFilter.Linien)
                        {
                            this.getNextDestinationObjectFromCurrent();
                        }
                        else
                        {
                            foreach (NavigationLine navLine in ((NavigationPolyLine)NavigationData._Instance.CurrentSelectedDestinationObject).NavigationLineList)
                            {
                                if (navLine._IsActive)
                                {
                                    measureHelper = GeoTool.Get().CoordDistance3D(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y, NavigationData._Instance.CurrentPositionField._Z, navLine.StartPoint._X, navLine.StartPoint._Y, navLine.StartPoint._Z);
                                    // When a segment's start point wins, the target snaps to that
                                    // vertex. If the perpendicular foot does not meet the segment,
                                    // the foot is kept as CalculatedDestinationPointHelper at the
                                    // vertex height; otherwise the helper is cleared.
                                    if (measureHelper < bigDist)
                                    {
                                        bigDist = measureHelper;
                                        GeoTool.MeetPointDef meetType = GeoTool.Get().CheckPointOnLineDistance(navLine.StartPoint._InternalGeoPoint, navLine.EndPoint._InternalGeoPoint, NavigationData._Instance.CurrentPositionField._InternalGeoPoint, ref intersectionPoint, out measureHelper);

                                        NavigationData._Instance.CalculatedDestinationPoint = navLine.StartPoint;
                                        NavigationData._Instance.CalculatedDestinationLine = navLine;
                                        if (meetType == GeoTool.MeetPointDef.MeetAbsolute)
                                        {
                                            NavigationData._Instance.CalculatedDestinationPointHelper = null;
                                        }
                                        else
                                        {
                                            NavigationData._Instance.CalculatedDestinationPointHelper = new NavigationPoint(intersectionPoint.X, intersectionPoint.Y, navLine.StartPoint._Z);
                                        }
                                    }

                                    measureHelper = GeoTool.Get().CoordDistance3D(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y, NavigationData._Instance.CurrentPositionField._Z, navLine.EndPoint._X, navLine.EndPoint._Y, navLine.EndPoint._Z);
                                    // The end point is handled the same way. The order start, end,
                                    // foot matters only for ties: replacement needs a strictly
                                    // smaller distance, so the earlier candidate stays.
                                    if (measureHelper < bigDist)
                                    {
                                        bigDist = measureHelper;
                                        GeoTool.MeetPointDef meetType = GeoTool.Get().CheckPointOnLineDistance(navLine.StartPoint._InternalGeoPoint, navLine.EndPoint._InternalGeoPoint, NavigationData._Instance.CurrentPositionField._InternalGeoPoint, ref intersectionPoint, out measureHelper);
                                        NavigationData._Instance.CalculatedDestinationPoint = navLine.EndPoint;
                                        NavigationData._Instance.CalculatedDestinationLine = navLine;
                                        if (meetType == GeoTool.MeetPointDef.MeetAbsolute)
                                        {
                                            NavigationData._Instance.CalculatedDestinationPointHelper = null;
                                        }
                                        else
                                        {
                                            NavigationData._Instance.CalculatedDestinationPointHelper = new NavigationPoint(intersectionPoint.X, intersectionPoint.Y, navLine.EndPoint._Z);
                                        }
                                    }

                                    // A foot lying on the segment competes with its perpendicular
                                    // distance. If it wins, the target is the foot with its Z
                                    // interpolated between the segment ends.
                                    if (GeoTool.Get().CheckPointOnLineDistance(navLine.StartPoint._InternalGeoPoint, navLine.EndPoint._InternalGeoPoint, NavigationData._Instance.CurrentPositionField._InternalGeoPoint, ref intersectionPoint, out measureHelper) == GeoTool.MeetPointDef.MeetAbsolute)
                                    {
                                        if (measureHelper < bigDist)
                                        {
                                            bigDist = measureHelper;

                                            double lineLength = GeoTool.Get().CoordDistance2D(navLine.StartPoint._X, navLine.StartPoint._Y, navLine.EndPoint._X, navLine.EndPoint._Y);
                                            double startPointDistance = GeoTool.Get().CoordDistance2D(navLine.StartPoint._X, navLine.StartPoint._Y, intersectionPoint.X, intersectionPoint.Y);
                                            double deltaZ = navLine.EndPoint._Z - navLine.StartPoint._Z;
                                            // Linear height along the segment: the start Z plus
                                            // the rise in Z times the share of planar length up to
                                            // the foot. Example: start Z 2, end Z 5, length 6 and
                                            // a foot 4 from the start give 2 + 3 × 4 / 6 = 4.
                                            double addZ = navLine.StartPoint._Z + (deltaZ * (startPointDistance / lineLength));

                                            NavigationData._Instance.CalculatedDestinationPoint = new NavigationPoint(intersectionPoint.X, intersectionPoint.Y, addZ);
                                            NavigationData._Instance.CalculatedDestinationLine = navLine;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationSurface)))
                    {
                        NavigationSurface selectedSurface = NavigationData._Instance.CurrentSelectedDestinationObject as NavigationSurface;

                        GeoToolInside calculateInside = new GeoToolInside();
                        // IsCurrentPositionOnSurface comes from a planar inside test against the
                        // 2D hull. It later chooses how HeightDistance is computed and whether
                        // drawTempData shows the target dot.
                        NavigationData._Instance.IsCurrentPositionOnSurface = selectedSurface.HullPolyline.CheckPointInside(new GeoPoint(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y));

                        GeoPoint selectingPointFOOT = new GeoPoint();
                        double parameterOnPolyLine = 0;
                        // minValue 99999 and lastIndex -1 mark that no 3D segment has been
                        // measured yet. With fewer than two 3D hull points the loop never runs,
                        // and ZHeight stays 0.
                        double minValue = 99999;
                        int lastIndex = -1;
                        double ZHeight = 0;

                        // Punkt auf der Polylinie
                        selectedSurface.HullPolyline.GetNearestPoint(new GeoPoint(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y), ref selectingPointFOOT, out parameterOnPolyLine);

                        // Punkt im 3d-Polylinienraum
                        for (int i3d = 0; i3d < selectedSurface.HullPolyline3D.PL.Count - 1; i3d++)
                        {
                            // The nearest point on the 2D hull is matched to the 3D hull segment
                            // closest to it, and that segment supplies the height through
                            // CalculateZCoord.
                            GeoTool.Get().CheckPointOnLineDistance(selectedSurface.HullPolyline3D.PL[i3d], selectedSurface.HullPolyline3D.PL[i3d + 1], selectingPointFOOT, ref intersectionPoint, out measureHelper);

                            if (measureHelper < minValue)
                            {
                                minValue = measureHelper;
                                lastIndex = i3d;
                            }
                        }

                        if (lastIndex != -1)
                        {
                            // Berechne z-Koordinaten des Projektionspunktes auf die Polylinie anhand der nächstgelegenen Linie
                            ZHeight = GeoTool.CalculateZCoord(selectedSurface.HullPolyline3D.PL[lastIndex], selectedSurface.HullPolyline3D.PL[lastIndex + 1], selectingPointFOOT);
                        }

                        // The surface target is the nearest hull point, whether the field position
                        // lies inside or outside the surface.
                        NavigationData._Instance.CalculatedDestinationPoint = new NavigationPoint(selectingPointFOOT.X, selectingPointFOOT.Y, ZHeight);
                    }

                    // With no target the method returns early. DestinationDistance and the
                    // forward, sideward and height values keep the results of the previous call.
                    if (NavigationData._Instance.CalculatedDestinationPoint == null)
                    {
                        return;
                    }

                    // Distanz ermitteln
                    NavigationData._Instance.DestinationDistance = GeoTool.Get().CoordDistance3D(
                    NavigationData._Instance.CurrentPositionBase._X,
                    NavigationData._Instance.CurrentPositionBase._Y,
                    NavigationData._Instance.CurrentPositionBase._Z,
                    NavigationData._Instance.CalculatedDestinationPoint._X,
                    NavigationData._Instance.CalculatedDestinationPoint._Y,
                    NavigationData._Instance.CalculatedDestinationPoint._Z);

                    // Distanz bis in die Nähe mit Vorzeichen
                    NavigationData._Instance.ViewPointDestinationDistance = GeoTool.Get().CoordDistance2D(
                    NavigationData._Instance.CurrentPositionField._X,
                    NavigationData._Instance.CurrentPositionField._Y,
                    NavigationData._Instance.CalculatedDestinationPoint._X,
                    NavigationData._Instance.CalculatedDestinationPoint._Y);

                    // DestinationDistance is the 3D distance from base to target, and
                    // ViewPointDestinationDistance the planar distance from field to target. With
                    // a destination line, the latter turns negative in two cases: field and base
                    // lie on opposite sides of the line, or on the same side with the field
                    // farther from the target than the base. Example on the same side: field 3
                    // away and base 5 away stays +3; field 6 away and base 5 away gives -6.
                    if (NavigationData._Instance.CalculatedDestinationLine != null)
                    {
                        double currentBasepointToDestinationDistance = GeoTool.Get().CoordDistance2D(
                    NavigationData._Instance.CurrentPositionBase._X,
                    NavigationData._Instance.CurrentPositionBase._Y,
                    NavigationData._Instance.CalculatedDestinationPoint._X,
                    NavigationData._Instance.CalculatedDestinationPoint._Y);

                        // wenn der Abstand gleichseitig ist, bekommt der Abstand ein Minus
                        if (GeoTool.Get().GetPointSide(NavigationData._Instance.CurrentPositionField._InternalGeoPoint, NavigationData._Instance.CalculatedDestinationLine.StartPoint._InternalGeoPoint, NavigationData._Instance.CalculatedDestinationLine.EndPoint._InternalGeoPoint) == GeoTool.Get().GetPointSide(NavigationData._Instance.CurrentPositionBase._InternalGeoPoint, NavigationData._Instance.CalculatedDestinationLine.StartPoint._InternalGeoPoint, NavigationData._Instance.CalculatedDestinationLine.EndPoint._InternalGeoPoint))
                        {
                            if (NavigationData._Instance.ViewPointDestinationDistance > currentBasepointToDestinationDistance)
                            {
                                NavigationData._Instance.ViewPointDestinationDistance *= -1;
                            }
                        }
                        else
                        {
                            NavigationData._Instance.ViewPointDestinationDistance *= -1;
                        }
                    }

                    // Blickrichtungswinkel berechnen
                    GeoTool.Get().PointDirection(NavigationData._Instance.CurrentPositionBase._InternalGeoPoint, NavigationData._Instance.CalculatedDestinationPoint._InternalGeoPoint);

                    // Abstand Basepoint -> Fieldpoint als Distanz ermitteln
                    NavigationData._Instance.ViewPointBaseDistance = GeoTool.Get().CoordDistance3D(
                    NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y, NavigationData._Instance.CurrentPositionBase._Z,
                    NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y, NavigationData._Instance.CurrentPositionField._Z);

                    // Winkel des Objektes zur Richtung der Standpunktgeometrie
                    NavigationData._Instance.ViewPointBaseRadiantArc = GeoTool.Get().PointDirection(NavigationData._Instance.CurrentPositionBase._InternalGeoPoint, NavigationData._Instance.CurrentPositionField._InternalGeoPoint);

                    // ViewPointBaseRadiantArc holds the direction from base to field. The
                    // base–field line is lengthened by 100 at both ends, so the target's
                    // perpendicular foot is also found on the line's extension.
                    GeoLine line = new GeoLine(NavigationData._Instance.CurrentPositionBase._InternalGeoPoint, NavigationData._Instance.CurrentPositionField._InternalGeoPoint);

                    // Verlängere die Linie in positive und negative Richtung
                    line.ChangeLength(100, 100);

                    // Normale vom eingemessenen Punkt auf diese Linie
                    GeoPoint dp = new GeoPoint();
                    GeoPoint3D dv = new GeoPoint3D();
                    double dd = 0;
                    // dp is the foot of the perpendicular from the target onto that line, and dd
                    // is its length. dd becomes the sideward offset, and the distance from the
                    // field position to dp becomes the raw forward offset.
                    GeoTool.Get().CheckPointOnLineDistance(line.SP, line.EP, NavigationData._Instance.CalculatedDestinationPoint._InternalGeoPoint, ref dp, out dd);

                    // Abstand Messpunkt vorwärts/rückwärts vom Basispunkt
                    GeoTool.Get().PointDirection(new GeoPoint3D(
                    NavigationData._Instance.CurrentPositionField._X,
                    NavigationData._Instance.CurrentPositionField._Y,
                    NavigationData._Instance.CurrentPositionField._Z),
                    new GeoPoint3D(
                    NavigationData._Instance.CurrentPositionBase._X,
                    NavigationData._Instance.CurrentPositionBase._Y,
                    NavigationData._Instance.CurrentPositionBase._Z));

                    // berechne den rohen Vorwärtsmetervalue
                    NavigationData._Instance.ForwardDistance = GeoTool.Get().CoordDistance2D(
                    NavigationData._Instance.CurrentPositionField._X,
                    NavigationData._Instance.CurrentPositionField._Y,
                    dp.X,
                    dp.Y);

                    // wenn der Abstand positiv ist vom Standpunkt (0° - 90° und 270° - 360°)
                    if ((NavigationData._Instance.ViewPointBaseRadiantArc > 0 && NavigationData._Instance.ViewPointBaseRadiantArc <= (Math.PI / 2))
                         || (NavigationData._Instance.ViewPointBaseRadiantArc > ((Math.PI / 2) * 3)
                         && NavigationData._Instance.ViewPointBaseRadiantArc <= (Math.PI * 2)))
                    {
                        // und der Messpunkt überhalb der Standpunktgeometrie ist
                        if (GeoTool.Get().CheckPointOnLine(NavigationData._Instance.CurrentPositionBase._InternalGeoPoint, NavigationData._Instance.CurrentPositionField._InternalGeoPoint, dp))
                        {
                            // Both direction ranges apply the same two tests. The forward value
                            // turns negative when dp lies on the segment from base to field.
                            // Failing that, it turns negative when dp lies left of a line from the
                            // field point to a point 0.4 away at the base direction plus 90°. A
                            // direction of exactly 0 falls in neither range, so the raw value
                            // stays positive.
                            NavigationData._Instance.ForwardDistance *= -1;
                        }
                        else
                        {
                            // prüfe wenn die Normale in richtung eingemessener Punkt verschoben wird, das sie links von der Linie Standpunkt - Messpunkt liegt
                            GeoTool.Get().CalculatePointVector(NavigationData._Instance.CurrentPositionField._InternalGeoPoint, 0.4, NavigationData._Instance.ViewPointBaseRadiantArc + (Math.PI / 2), ref dv);

                            // dv is the field position moved 0.4 units at ViewPointBaseRadiantArc
                            // + π/2. The side of dp relative to field→dv decides the sign.
                            if (GeoTool.Get().GetPointSide(NavigationData._Instance.CurrentPositionField._InternalGeoPoint, dv, dp) == GeoTool.SideDef.SideLeft)
                            {
                                NavigationData._Instance.ForwardDistance *= -1;
                            }
                        }
                    }
                    else if ((NavigationData._Instance.ViewPointBaseRadiantArc > (Math.PI / 2)
                         && NavigationData._Instance.ViewPointBaseRadiantArc <= Math.PI) ||
                         (NavigationData._Instance.ViewPointBaseRadiantArc > Math.PI
                         && NavigationData._Instance.ViewPointBaseRadiantArc <= ((Math.PI / 2) * 3)))
                    {
                        // Directions above 90° up to 270° receive the same sign tests as the other
                        // range.
                        if (GeoTool.Get().CheckPointOnLine(NavigationData._Instance.CurrentPositionBase._InternalGeoPoint, NavigationData._Instance.CurrentPositionField._InternalGeoPoint, dp))
                        {
                            NavigationData._Instance.ForwardDistance *= -1;
                        }
                        else
                        {
                            // prüfe wenn die Normale in richtung eingemessener Punkt verschoben wird, das sie links von der Linie Standpunkt - Messpunkt liegt
                            GeoTool.Get().CalculatePointVector(NavigationData._Instance.CurrentPositionField._InternalGeoPoint, 0.4, NavigationData._Instance.ViewPointBaseRadiantArc + (Math.PI / 2), ref dv);

                            if (GeoTool.Get().GetPointSide(NavigationData._Instance.CurrentPositionField._InternalGeoPoint, dv, dp) == GeoTool.SideDef.SideLeft)
                            {
                                NavigationData._Instance.ForwardDistance *= -1;
                            }
                        }
                    }

                    NavigationData._Instance.SidewardDistance = dd;
                    // Sideward sign: negative when the target lies right of the directed line from
                    // base to field, positive otherwise.
                    if (GeoTool.Get().GetPointSide(NavigationData._Instance.CurrentPositionBase._InternalGeoPoint, NavigationData._Instance.CurrentPositionField._InternalGeoPoint, NavigationData._Instance.CalculatedDestinationPoint._InternalGeoPoint) == GeoTool.SideDef.SideRight)
                    {
                        NavigationData._Instance.SidewardDistance *= -1;
                    }

                    // Off a surface, the height offset is target minus field; on a surface it is
                    // the triangulated height beneath the field minus field, so the sign runs the
                    // same way in the two cases.
                    if (!NavigationData._Instance.IsCurrentPositionOnSurface)
                    {
                        NavigationData._Instance.HeightDistance = NavigationData._Instance.CalculatedDestinationPoint._Z - NavigationData._Instance.CurrentPositionField._Z;
                    }
                    else
                    {
                        NavigationSurface surface = NavigationData._Instance.CurrentSelectedDestinationObject as NavigationSurface;

                        double calculatedPointZ = 0;

                        // The height under the field position is read from the surface's
                        // triangulation at the field's X and Y.
                        surface.SurfaceHorizon.InternalTriangulation.GetZCoordOnPoint(new GeoPoint3D(NavigationData._Instance.CurrentPositionField._X, NavigationData._Instance.CurrentPositionField._Y, NavigationData._Instance.CurrentPositionField._Z), out calculatedPointZ);

                        NavigationData._Instance.HeightDistance = calculatedPointZ - NavigationData._Instance.CurrentPositionField._Z;
                    }
                }
            }
        }

        /// <summary>
        ///     Berechnet die Distanz und die Richtung der Geometrie des aktuellen Standpunktes und der ersten eingemessenen Punktes
        /// </summary>
        public void calculateFirstDistanceAndArc()
        {
            // Wenn Standpunkt bekannt
            // berechne Abstand
            NavigationData._Instance.FirstPointDistance = GeoTool.Get().CoordDistance3D(
            NavigationData._Instance.CurrentPositionBase._X,
            NavigationData._Instance.CurrentPositionBase._Y,
            NavigationData._Instance.CurrentPositionBase._Z,
            NavigationData._Instance.FirstPositioningPoint._X,
            NavigationData._Instance.FirstPositioningPoint._Y,
            NavigationData._Instance.FirstPositioningPoint._Z);

            // und Winkel
            NavigationData._Instance.FirstPointHorizontalAngle = (Math.PI * 2) - GeoTool.Get().PointDirection(new GeoPoint3D(NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y, NavigationData._Instance.CurrentPositionBase._Z),
            new GeoPoint3D(NavigationData._Instance.FirstPositioningPoint._X, NavigationData._Instance.FirstPositioningPoint._Y, NavigationData._Instance.FirstPositioningPoint._Z));

            // und planaren Abstand
            NavigationData._Instance.FirstPointDistance2D = GeoTool.Get().CoordDistance2D(NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y, NavigationData._Instance.FirstPositioningPoint._X, NavigationData._Instance.FirstPositioningPoint._Y);

            // Messgeometrie Endkoordinate
            NavigationData._Instance.FirstPointCalculatedDistanceZ = NavigationData._Instance.FirstPositioningPoint._Z;
        }

        /// <summary>
        /// Berechnet den zweiten Abstand und den zweiten Winkel
        /// </summary>
        public void calculateSecondDistanceAndArc()
        {
            // Wenn Standpunkt bekannt
            // berechne Abstand
            NavigationData._Instance.SecondPointDistance = GeoTool.Get().CoordDistance3D(
            NavigationData._Instance.CurrentPositionBase._X,
            NavigationData._Instance.CurrentPositionBase._Y,
            NavigationData._Instance.CurrentPositionBase._Z,
            NavigationData._Instance.SecondPositioningPoint._X,
            NavigationData._Instance.SecondPositioningPoint._Y,
            NavigationData._Instance.SecondPositioningPoint._Z);

            // und Winkel
            NavigationData._Instance.SecondPointHorizontalAngle = (Math.PI * 2) - GeoTool.Get().PointDirection(new GeoPoint3D(NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y, NavigationData._Instance.CurrentPositionBase._Z),
            new GeoPoint3D(NavigationData._Instance.SecondPositioningPoint._X, NavigationData._Instance.SecondPositioningPoint._Y, NavigationData._Instance.SecondPositioningPoint._Z));

            // und planaren Abstand
            NavigationData._Instance.SecondPointDistance2D = GeoTool.Get().CoordDistance2D(NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y, NavigationData._Instance.SecondPositioningPoint._X, NavigationData._Instance.SecondPositioningPoint._Y);

            // Messgeometrie Endkoordinate
            NavigationData._Instance.SecondPointCalculatedDistanceZ = NavigationData._Instance.SecondPositioningPoint._Z;
        }

        /// <summary>
        ///     Winkel und Distanz der eingemessenen Punkte auf Orientierung und Distanz prüfen
        /// </summary>
        /// <param name="isLeftToRightOrientation">Orientierung 1.Punkt nach links gedreht und 2.Punkt nach Rechts</param>
        /// <returns>gültiger Abstand</returns>
        public double calculatePositioningValues(out bool isLeftToRightOrientation)
        {
            // All three distance fields are cleared before being recomputed, and the out flag
            // starts as true.
            isLeftToRightOrientation = true;
            this.pointdistanceCalc = 0;
            this.pointdistance2DCalc = 0;
            this.pointdistanceHeightCalc = 0;
            // 45° converted to radians: 45 / (180 / π) = π/4 ≈ 0.785.
            NavigationData._Instance.NullDirectionGPSDeviceRadiantArc = 45.00 / (180 / Math.PI);

            // Positionsabstand bei der Online-Variante
            if (NavigationData._Instance.IsOnlineMode)
            {
                // Online, both positioning points already have coordinates, so the distances are
                // taken directly between them.
                this.pointdistanceCalc = GeoTool.Get().CoordDistance3D(NavigationData._Instance.FirstPositioningPoint._X, NavigationData._Instance.FirstPositioningPoint._Y, NavigationData._Instance.FirstPositioningPoint._Z, NavigationData._Instance.SecondPositioningPoint._X, NavigationData._Instance.SecondPositioningPoint._Y, NavigationData._Instance.SecondPositioningPoint._Z);
                this.pointdistance2DCalc = GeoTool.Get().CoordDistance2D(NavigationData._Instance.FirstPositioningPoint._X, NavigationData._Instance.FirstPositioningPoint._Y, NavigationData._Instance.SecondPositioningPoint._X, NavigationData._Instance.SecondPositioningPoint._Y);
                this.pointdistanceHeightCalc = Math.Abs(NavigationData._Instance.FirstPositioningPoint._Z - NavigationData._Instance.SecondPositioningPoint._Z);
            }
            else
            {
                // im Offline Modus einmessen wear bei allem anders

                // echte Höhendifferenz zum Standpunkt
                double fieldPointDeltaZ = Math.Abs(NavigationData._Instance.FirstPositioningPoint._Z - NavigationData._Instance.CurrentPositionBase._Z);

                // Hilfswert x für die Bestimmug des Dreiecks
                double ax1, ax2, ay1, ay2;
                double helperValue;
                // The horizontal range comes from the slope distance and the height difference:
                // sin(acos(dz/d)) × d equals √(d² − dz²). Example: d 5 and dz 3 give acos(0.6), a
                // sine of 0.8 and a range of 4. If dz exceeds d, Math.Acos returns NaN, and so
                // does every distance built from it.
                helperValue = Math.Sin(Math.Acos(fieldPointDeltaZ / NavigationData._Instance.FirstPointDistance)) * NavigationData._Instance.FirstPointDistance;

                // So weit wird es gesehen
                ax1 = Math.Cos(NavigationData._Instance.FirstPointHorizontalAngle) * helperValue;
                // The range is placed at the first point's horizontal angle in a local frame
                // around the base: ax1 = cos(angle) × range and ay1 = sin(angle) × range. Example:
                // angle 0 and range 4 give (4, 0).
                ay1 = Math.Sin(NavigationData._Instance.FirstPointHorizontalAngle) * helperValue;

                // Gleiche Methode für den zweiten Punkt

                double fieldPointDeltaZ2 = Math.Abs(NavigationData._Instance.SecondPositioningPoint._Z - NavigationData._Instance.CurrentPositionBase._Z);

                helperValue = Math.Sin(Math.Acos(fieldPointDeltaZ2 / NavigationData._Instance.SecondPointDistance)) * NavigationData._Instance.SecondPointDistance;

                ax2 = Math.Cos(NavigationData._Instance.SecondPointHorizontalAngle) * helperValue;
                // The second point is placed the same way. pointdistanceCalc is then the 3D
                // distance between the two local positions, using each point's height difference
                // as its local Z.
                ay2 = Math.Sin(NavigationData._Instance.SecondPointHorizontalAngle) * helperValue;

                // Distanzrechnung im 3D-Raum
                this.pointdistanceCalc = GeoTool.Get().CoordDistance3D(ax1, ay1, fieldPointDeltaZ, ax2, ay2, fieldPointDeltaZ2);
                // The planar and height distances still use the stored coordinates of the two
                // points, as in online mode.
                this.pointdistance2DCalc = GeoTool.Get().CoordDistance2D(NavigationData._Instance.FirstPositioningPoint._X, NavigationData._Instance.FirstPositioningPoint._Y, NavigationData._Instance.SecondPositioningPoint._X, NavigationData._Instance.SecondPositioningPoint._Y);

                this.pointdistanceHeightCalc = Math.Abs(NavigationData._Instance.FirstPositioningPoint._Z - NavigationData._Instance.SecondPositioningPoint._Z);
            }

            // Orientation compares the two horizontal angles, in radians. Examples: first 0.5 and
            // second 1.0 differ by 0.5 ≤ π, giving true; first 0.2 and second 5.0 differ by 4.8 >
            // π, giving false. First 5.0 and second 0.2 give true; first 1.0 and second 0.5 give
            // false.
            if (NavigationData._Instance.FirstPointHorizontalAngle < NavigationData._Instance.SecondPointHorizontalAngle)
            {
                // Wenn der Winkelunterschied zwischen den Punkten mehr als 180° ist, ist es ungültig, der 1.Punkt ist links und der zweite rechts, sonst umgekehrt
                if (NavigationData._Instance.SecondPointHorizontalAngle - NavigationData._Instance.FirstPointHorizontalAngle > Math.PI)
                {
                    isLeftToRightOrientation = false;
                }
                else
                {
                    isLeftToRightOrientation = true;
                }
            }
            else
            {
                // Wenn der Winkelunterschied zwischen den Punkten mehr als 180° ist, ist es ungültig, der 1.Punkt ist rechts und der zweite links, sonst umgekehrt
                if (NavigationData._Instance.FirstPointHorizontalAngle - NavigationData._Instance.SecondPointHorizontalAngle > Math.PI)
                {
                    isLeftToRightOrientation = true;
                }
                else
                {
                    isLeftToRightOrientation = false;
                }
            }

            // The 3D distance is returned, and all three values stay readable through the
            // properties until the next call.
            return this.pointdistanceCalc;
        }

        /// <summary>
        ///     gibt die Höhe der Standpunktposition zurück
        /// </summary>
        public void getNewPositionHeight()
        {
            // Höhendifferenz abhängig von der 3D-Lage des Objekts zum Standpunkt generieren
            double point1DeltaZ = NavigationData._Instance.FirstPositioningPoint._Z - NavigationData._Instance.FirstPointCalculatedDistanceZ;
            double point2DeltaZ = NavigationData._Instance.SecondPositioningPoint._Z - NavigationData._Instance.SecondPointCalculatedDistanceZ;
            // The base height becomes the mean of two differences, each a positioning point's Z
            // minus its stored calculated Z. Example: 12 − 10.5 = 1.5 and 11 − 9.7 = 1.3 give (1.5
            // + 1.3) / 2 = 1.4. Both calculated Z values are written by
            // calculateFirstDistanceAndArc and calculateSecondDistanceAndArc.
            NavigationData._Instance.CurrentPositionBase._Z = (point1DeltaZ + point2DeltaZ) / 2;
        }

        /// <summary>
        ///     Liefert den neuen Standpunkt je nach gewählter Transformationsmethode
        /// </summary>
        /// <param name="isLeftToRightOrientation">Links/Rechts-Prüfung</param>
        /// <returns></returns>
        public bool getNewPosition(bool isLeftToRightOrientation)
        {
            // Freies Positionieren
            if (!NavigationData._Instance.IsHelmertTransformation)
            {
                // Only the free-positioning path computes anything. With IsHelmertTransformation
                // set, the method changes no state and still returns true.
                GeoToolIntersection gpo = new GeoToolIntersection();
                gpo.Clear();

                // Berechnen der Position auf Basis des FreePositioning
                GeoPoint point1 = new GeoPoint(NavigationData._Instance.FirstPositioningPoint._X, NavigationData._Instance.FirstPositioningPoint._Y);
                // FreePositioning receives angles in gon, converted from radians as rad × 200 / π.
                // Example: π/2 becomes 100.
                double point1Angle = (NavigationData._Instance.FirstPointHorizontalAngle * 200) / Math.PI;
                double point1Distance2D = NavigationData._Instance.FirstPointDistance2D;

                GeoPoint point2 = new GeoPoint(NavigationData._Instance.SecondPositioningPoint._X, NavigationData._Instance.SecondPositioningPoint._Y);
                double point2Angle = (NavigationData._Instance.SecondPointHorizontalAngle * 200) / Math.PI;
                double point2Distance2D = NavigationData._Instance.SecondPointDistance2D;

                // calcPosition leaves its result in the static FreePositioning.PositioningPoint,
                // which is read right after.
                FreePositioning.calcPosition(point1, point2, point1Angle, point2Angle, point1Distance2D, point2Distance2D);

                // Position ergibt sich hierbei aus den beiden Schnittpunkten
                GeoPoint vp = FreePositioning.PositioningPoint;

                // set the 3 ViewPositions
                NavigationData._Instance.CurrentPositionBase = new NavigationPoint(vp.X, vp.Y, 0);

                // The new base is created with Z 0. Online, a missing field position is seeded
                // from the base so that later distance calculations have a field point; an
                // existing field position is kept.
                if (NavigationData._Instance.IsOnlineMode)
                {
                    // in the online version the fieldposition is the basis for distance calc
                    if (NavigationData._Instance.CurrentPositionField == null)
                    {
                        NavigationData._Instance.CurrentPositionField = new NavigationPoint(NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y, NavigationData._Instance.CurrentPositionBase._Z);
                    }
                }

                GeoPoint3D p3dMid = new GeoPoint3D();

                // Berechnung des Liniendurchgangs der eingemessenen Punkte
                GeoTool.Get().CalculateMidPoint(NavigationData._Instance.FirstPositioningPoint._InternalGeoPoint, NavigationData._Instance.SecondPositioningPoint._InternalGeoPoint, ref p3dMid);

                // Berechnung der Entfernung der eingemessenen Punkte
                double calculatedDistanceMid = GeoTool.Get().CoordDistance2D(NavigationData._Instance.FirstPositioningPoint._InternalGeoPoint.X, NavigationData._Instance.FirstPositioningPoint._InternalGeoPoint.Y, NavigationData._Instance.SecondPositioningPoint._InternalGeoPoint.X, NavigationData._Instance.SecondPositioningPoint._InternalGeoPoint.Y);
                // The visibility circle is centred on the midpoint of the two positioning points,
                // with a radius equal to their full planar distance. Example: points (0,0) and
                // (10,0) give centre (5,0) and radius 10.
                NavigationData._Instance.CurrentVisibleObjectsCenterPoint = new NavigationPoint(p3dMid.X, p3dMid.Y, p3dMid.Z);
                NavigationData._Instance.ObjectRadius = calculatedDistanceMid;
            }

            return true;
        }

        /// <summary>
        /// Setzen der Visibility auf Anfang
        /// </summary>
        public void resetVisibleObjects()
        {
            // Makes every component visible and every point and polyline segment active again.
            // Surface triangles and the components' own _IsActive flags are not touched.
            foreach (ComponentObject co in NavigationData._Instance.NavigationComponentList)
            {
                co._IsVisible = true;

                foreach (NavigationPoint np in co._PointList)
                {
                    np._IsActive = true;
                }

                foreach (NavigationPolyLine npol in co._LineList)
                {
                    foreach (NavigationLine nl in npol.NavigationLineList)
                    {
                        nl._IsActive = true;
                    }
                }
            }
        }

        /// <summary>
        /// Setzt die ineraktive  Property in allen Punkten, Linien und Flächen der Componenten ohne Berücksichtigung der Sichtbarkeit der Komponente
        /// in einer globalen Liste
        /// nach der Active-prop wird bei Visiblee=true und Activeproperty = fals bei Zoom das Objekt ausgeschlossen
        /// </summary>
        public void filterVisibleObjects()
        {
            // Runs only when a base position exists, yet it measures from
            // CurrentVisibleObjectsCenterPoint and ObjectRadius. Components that are not visible
            // keep their flags unchanged.
            if (NavigationData._Instance.CurrentPositionBase != null)
            {
                double distance, dist2, dist3;

                foreach (ComponentObject co in NavigationData._Instance.NavigationComponentList)
                {
                    if (co._IsVisible)
                    {
                        foreach (NavigationPoint p in co._PointList)
                        {
                            distance = GeoTool.Get().CoordDistance2D(p._InternalGeoPoint.X, p._InternalGeoPoint.Y, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y);
                            // A point becomes inactive only when a radius is set and the point
                            // lies strictly outside it; with radius -1 every point is active.
                            // Example: with radius 10, a point 10 away stays active and one 10.01
                            // away does not.
                            if (NavigationData._Instance.ObjectRadius > -1 && distance > NavigationData._Instance.ObjectRadius)
                            {
                                p._IsActive = false;
                            }
                            else
                            {
                                p._IsActive = true;
                            }
                        }

                        foreach (NavigationPolyLine npl in co._LineList)
                        {
                            foreach (NavigationLine nline in npl.NavigationLineList)
                            {
                                distance = GeoTool.Get().CoordDistance2D(nline.StartPoint._InternalGeoPoint.X, nline.StartPoint._InternalGeoPoint.Y, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y);
                                dist2 = GeoTool.Get().CoordDistance2D(nline.EndPoint._InternalGeoPoint.X, nline.EndPoint._InternalGeoPoint.Y, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y);

                                // A segment stays active only when a radius is set and both end
                                // points lie strictly inside it. With radius -1 every segment
                                // turns inactive, and an end point lying exactly on the circle
                                // deactivates the segment.
                                if (NavigationData._Instance.ObjectRadius > -1 && distance < NavigationData._Instance.ObjectRadius && dist2 < NavigationData._Instance.ObjectRadius)
                                {
                                    nline._IsActive = true;
                                }
                                else
                                {
                                    nline._IsActive = false;
                                }
                            }
                        }

                        foreach (NavigationSurface ns in co._SurfaceList)
                        {
                            foreach (NavigationTriangle ntng in ns._NavigationTriangleList)
                            {
                                distance = GeoTool.Get().CoordDistance2D(ntng.PointA._InternalGeoPoint.X, ntng.PointA._InternalGeoPoint.Y, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y);
                                dist2 = GeoTool.Get().CoordDistance2D(ntng.PointB._InternalGeoPoint.X, ntng.PointB._InternalGeoPoint.Y, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y);
                                dist3 = GeoTool.Get().CoordDistance2D(ntng.PointC._InternalGeoPoint.X, ntng.PointC._InternalGeoPoint.Y, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y);

                                if (NavigationData._Instance.ObjectRadius > -1 && distance < NavigationData._Instance.ObjectRadius || dist2 < NavigationData._Instance.ObjectRadius || dist3 < NavigationData._Instance.ObjectRadius)
                                {
                                    ntng._IsActive = true;
                                }
                                else
                                {
                                    ntng._IsActive = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When a component is given, only that one stays visible and it becomes
        /// CurrentSelectedComponentObject. Without one, family filters decide first. For components
        /// still visible after that, the radius around CurrentVisibleObjectsCenterPoint decides.
        /// </summary>
        public void setComponentObjectVisibility(ComponentObject usedComponent)
        {
            foreach (ComponentObject co in NavigationData._Instance.NavigationComponentList)
            {
                // setze Usedcomponent auf Visible
                if (usedComponent != null)
                {
                    if (co == usedComponent)
                    {
                        NavigationData._Instance.CurrentSelectedComponentObject = usedComponent;
                        co._IsVisible = true;
                    }
                    else
                    {
                        co._IsVisible = false;
                    }
                }
                else
                {
                    // bei Navi kommen nur Objekte mit navi an Visibility
                    NavigationComponentFamily ncf = NavigationData._Instance.getFamilyByString("Navi");

                   if (ncf != null && !co.FamilyList.Contains(ncf))
                    {
                        co._IsVisible = false;
                    }

                    // vergleiche Family mit Eingabe
                    if (NavigationData._Instance.CurrentSelectedFamilies.Count == 1 && NavigationData._Instance.CurrentSelectedFamilies[0].FamilienName != "")
                    {
                        if (NavigationData._Instance.CurrentSelectedFamilies[0].FamilienName == "ALLE BAUTEILE")
                        {
                            co._IsVisible = true;
                        }
                        else if (NavigationData._Instance.CurrentSelectedFamilies[0].FamilienName == "ALLE BAUTEILE OHNE FAMILIE")
                        {
                            if (co.FamilyList.Count == 0)
                            {
                                co._IsVisible = true;
                            }
                            else
                            {
                                co._IsVisible = false;
                            }
                        }
                        else if (co.getFamilyByProperties(NavigationData._Instance.CurrentSelectedFamilies[0].FamilienName, NavigationData._Instance.CurrentSelectedFamilies[0].FamilienBezeichnung) == null)
                        {
                            co._IsVisible = false;
                        }
                        else
                        {
                            co._IsVisible = true;
                        }
                    }
                    else
                    {
                        // Otherwise a component must hold every selected family whose name is
                        // non-empty. Example: with families A and B selected, a component holding
                        // only A is hidden. An empty selection lets every component pass this
                        // stage.
                        co._IsVisible = true;

                        foreach (NavigationComponentFamily ncfs in NavigationData._Instance.CurrentSelectedFamilies)
                        {
                            if (ncfs.FamilienName != string.Empty && co.getFamilyByProperties(ncfs.FamilienName, ncfs.FamilienBezeichnung) == null)
                            {
                                co._IsVisible = false;
                                break;
                            }
                        }
                    }

                    if (co._IsVisible)
                    {
                        // prüfen, ob die Komponente im Radius liegt
                        double distance = 0;
                        double dist2 = 0;
                        double dist3 = 0;

                        // Prüfungen der Sichtbarkeit der Componentobjekte
                        if (NavigationData._Instance.CurrentVisibleObjectsCenterPoint != null)
                        {

                            // With a centre point set, a visible component is first hidden. It is
                            // shown again if any point, segment end or triangle corner lies
                            // strictly inside ObjectRadius. With radius -1 nothing qualifies, so
                            // the component stays hidden; without a centre point the family result
                            // stands.
                            co._IsVisible = false;

                            foreach (NavigationPoint p in co._PointList)
                            {
                                distance = GeoTool.Get().CoordDistance2D(p._InternalGeoPoint.X, p._InternalGeoPoint.Y, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y);
                                if (NavigationData._Instance.ObjectRadius > -1 && distance < NavigationData._Instance.ObjectRadius)
                                {
                                    co._IsVisible = true;
                                    break;
                                }
                            }

                            // Segments, and then triangles, are checked only while no earlier test
                            // has shown the component.
                            if (co._IsVisible == false)
                            {
                                foreach (NavigationPolyLine npl in co._LineList)
                                {
                                    foreach (NavigationLine nline in npl.NavigationLineList)
                                    {
                                        distance = GeoTool.Get().CoordDistance2D(nline.StartPoint._InternalGeoPoint.X, nline.StartPoint._InternalGeoPoint.Y, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y);
                                        dist2 = GeoTool.Get().CoordDistance2D(nline.EndPoint._InternalGeoPoint.X, nline.EndPoint._InternalGeoPoint.Y, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y);
                                        if (NavigationData._Instance.ObjectRadius > -1)
                                        {
                                            if (distance < NavigationData._Instance.ObjectRadius || dist2 < NavigationData._Instance.ObjectRadius)
                                            {
                                                co._IsVisible = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            if (co._IsVisible == false)
                            {
                                foreach (NavigationSurface ns in co._SurfaceList)
                                {
                                    foreach (NavigationTriangle ntng in ns._NavigationTriangleList)
                                    {
                                        distance = GeoTool.Get().CoordDistance2D(ntng.PointA._InternalGeoPoint.X, ntng.PointA._InternalGeoPoint.Y, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y);
                                        dist2 = GeoTool.Get().CoordDistance2D(ntng.PointB._InternalGeoPoint.X, ntng.PointB._InternalGeoPoint.Y, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y);
                                        dist3 = GeoTool.Get().CoordDistance2D(ntng.PointC._InternalGeoPoint.X, ntng.PointC._InternalGeoPoint.Y, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y);
                                        if (NavigationData._Instance.ObjectRadius > -1)
                                        {
                                            if (distance < NavigationData._Instance.ObjectRadius || dist2 < NavigationData._Instance.ObjectRadius || dist3 < NavigationData._Instance.ObjectRadius)
                                            {
                                                co._IsVisible = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Zoomen auf Grafik
        /// </summary>
        /// <param name="mode">Moduswert</param>
        /// <param name="GL">Displayobjekt</param>
        public void zoomGraphics(string mode, localDisplayList GL)
        {
            // The mode string picks the extents, and an unknown string changes nothing. Only
            // zoomExtents, zoomToNamedEdges and zoomFixPoints widen the box, by offsets of 2, 5
            // and 5.
            switch (mode)
            {
                // Only the selected component is used. The display-filter switch decides which
                // points are skipped, and only points that are both active and visible extend the
                // box.
                case "zoomByFilter":
                    GeoExtents ge2 = new GeoExtents();

                    if (NavigationData._Instance.CurrentSelectedComponentObject != null)
                    {
                        foreach (NavigationPoint np in NavigationData._Instance.CurrentSelectedComponentObject._PointList)
                        {
                            switch (NavigationData._Instance.FilterGraphics)
                            {
                                case displayFilter.PunkteAufLinien:
                                    if (!np.IsLinePoint)
                                    {
                                        continue;
                                    }

                                    break;
                                case displayFilter.PunkteAufFlaechen:
                                    if (!np.IsSurfacePoint)
                                    {
                                        continue;
                                    }

                                    break;
                                case displayFilter.PunkteMitKommentar:
                                    if (np.Kommentar != string.Empty)
                                    {
                                        continue;
                                    }

                                    break;
                                default:
                                    break;
                            }

                            if (np._IsActive && np._IsVisible)
                            {
                                ge2.ExtendByCoord(np._X, np._Y);
                            }
                        }

                        GL.ModuleGraphic.ZoomToExtents(ge2);
                    }

                    break;
                // Covers the active and visible points of visible components, plus the visibility
                // centre and the base when they are set.
                case "zoomExtents":
                    GeoExtents ge = new GeoExtents();
                    foreach (ComponentObject co in NavigationData._Instance.NavigationComponentList)
                    {
                        if (co._IsVisible)
                        {
                            foreach (NavigationPoint np in co._PointList)
                            {
                                if (np._IsActive && np._IsVisible)
                                {
                                    ge.ExtendByCoord(np._X, np._Y);
                                }
                            }
                        }
                    }

                    if (NavigationData._Instance.CurrentVisibleObjectsCenterPoint != null)
                    {
                        ge.ExtendByCoord(NavigationData._Instance.CurrentVisibleObjectsCenterPoint._X, NavigationData._Instance.CurrentVisibleObjectsCenterPoint._Y);
                    }

                    if (NavigationData._Instance.CurrentPositionBase != null)
                    {
                        ge.ExtendByCoord(NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y);
                    }

                    ge.ExtendByOffset(2);
                    GL.ModuleGraphic.ZoomToExtents(ge);

                    break;
                case "zoomToNamedEdges":
                    GeoExtents ge3 = new GeoExtents();
                    // Both end points of every edge in DistanceList extend the box.
                    foreach (NamedPointEdge npe in NavigationData._Instance.DistanceList)
                    {
                        ge3.ExtendByCoord(npe._CurrentPoint._X, npe._CurrentPoint._Y);
                        ge3.ExtendByCoord(npe._ConnectedPoint._X, npe._ConnectedPoint._Y);
                    }

                    ge3.ExtendByOffset(5);
                    GL.ModuleGraphic.ZoomToExtents(ge3);

                    break;
                case "zoomVisibleObjects":

                    // A square of ±ObjectRadius around the base. Example: base (100, 200) and
                    // radius 10 give corners (110, 210) and (90, 190).
                    if (NavigationData._Instance.CurrentPositionBase == null)
                    {
                        return;
                    }

                    GeoExtents visibleObjectExtends = new GeoExtents();
                    visibleObjectExtends.ExtendByCoord(NavigationData._Instance.CurrentPositionBase._X + NavigationData._Instance.ObjectRadius, NavigationData._Instance.CurrentPositionBase._Y + NavigationData._Instance.ObjectRadius);
                    visibleObjectExtends.ExtendByCoord(NavigationData._Instance.CurrentPositionBase._X - NavigationData._Instance.ObjectRadius, NavigationData._Instance.CurrentPositionBase._Y - NavigationData._Instance.ObjectRadius);
                    GL.ModuleGraphic.ZoomToExtents(visibleObjectExtends);
                    break;
                case "zoomFixPoints":
                    GeoExtents fixPointExtends = new GeoExtents();

                    if (NavigationData._Instance.CurrentPositionBase != null)
                    {
                        fixPointExtends.ExtendByCoord(NavigationData._Instance.CurrentPositionBase._X, NavigationData._Instance.CurrentPositionBase._Y);
                    }

                    // Every point of every ContainsFixpoints component is included, whether
                    // visible or not.
                    foreach (ComponentObject co in NavigationData._Instance.NavigationComponentList)
                    {
                        if (co.ContainsFixpoints)
                        {
                            foreach (NavigationPoint fixPoint in co._PointList)
                            {
                                fixPointExtends.ExtendByCoord(fixPoint._X, fixPoint._Y);
                            }
                        }
                    }

                    fixPointExtends.ExtendByOffset(5);
                    GL.ModuleGraphic.ZoomToExtents(fixPointExtends);

                    break;
                case "zoomToDestination":
                    GeoExtents geExtents = new GeoExtents();
                    // Expects a selected destination. A point zooms to one coordinate, a polyline
                    // adds only each segment's start point, and a single line adds both ends. A
                    // component adds its active points, and other types cause no zoom.
                    if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPoint)))
                    {
                        geExtents.ExtendByCoord(((NavigationPoint)NavigationData._Instance.CurrentSelectedDestinationObject)._InternalGeoPoint.X, ((NavigationPoint)NavigationData._Instance.CurrentSelectedDestinationObject)._InternalGeoPoint.Y);
                        GL.ModuleGraphic.ZoomToExtents(geExtents);
                    }
                    else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationPolyLine)))
                    {
                        foreach (NavigationLine npl in ((NavigationPolyLine)NavigationData._Instance.CurrentSelectedDestinationObject).NavigationLineList)
                        {
                            geExtents.ExtendByCoord(npl.StartPoint._X, npl.StartPoint._Y);
                        }

                        GL.ModuleGraphic.ZoomToExtents(geExtents);
                    }
                    else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(NavigationLine)))
                    {
                        geExtents.ExtendByCoord(((NavigationLine)NavigationData._Instance.CurrentSelectedDestinationObject).StartPoint._X, ((NavigationLine)NavigationData._Instance.CurrentSelectedDestinationObject).StartPoint._Y);
                        geExtents.ExtendByCoord(((NavigationLine)NavigationData._Instance.CurrentSelectedDestinationObject).EndPoint._X, ((NavigationLine)NavigationData._Instance.CurrentSelectedDestinationObject).EndPoint._Y);
                        GL.ModuleGraphic.ZoomToExtents(geExtents);
                    }
                    else if (NavigationData._Instance.CurrentSelectedDestinationObject.GetType().Equals(typeof(ComponentObject)))
                    {
                        foreach (NavigationPoint np in ((ComponentObject)NavigationData._Instance.CurrentSelectedDestinationObject)._PointList)
                        {
                            if (np._IsActive)
                            {
                                geExtents.ExtendByCoord(np._X, np._Y);
                            }
                        }

                        GL.ModuleGraphic.ZoomToExtents(geExtents);
                    }

                    break;
                case "zoomToComponent":
                    GeoExtents geSelectedEndpointExtends = new GeoExtents();
                    // Uses the active points of the selected component; without a selected
                    // component nothing happens.
                    if (NavigationData._Instance.CurrentSelectedComponentObject != null)
                    {
                        foreach (NavigationPoint np in NavigationData._Instance.CurrentSelectedComponentObject._PointList)
                        {
                            if (np._IsActive)
                            {
                                geSelectedEndpointExtends.ExtendByCoord(np._X, np._Y);
                            }
                        }

                        GL.ModuleGraphic.ZoomToExtents(geSelectedEndpointExtends);
                    }

                    break;
            }
        }

        /// <summary>
        /// Gibt das ComponentObject zurück aus der eine Gravitypoint kommt
        /// </summary>
        /// <param name="checkedPoint">zu prüfender Punkt</param>
        /// <returns>gefundenes Componentobject</returns>
        public ComponentObject checkForGravityPointInComponents(NavigationGravityPoint checkedPoint)
        {
            // Returns the first component whose GravityPoint equals the given point under Equals,
            // skipping components without one. Returns null when none matches.
            foreach (ComponentObject testedCo in NavigationData._Instance.NavigationComponentList)
            {
                if (testedCo.GravityPoint != null)
                {
                    if (testedCo.GravityPoint.Equals(checkedPoint))
                    {
                        return testedCo;
                    }
                }
            }

            return null;
        }
    }
}
