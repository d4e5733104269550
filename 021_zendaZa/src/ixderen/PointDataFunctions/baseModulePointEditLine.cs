/*
 * Lets the user construct a new point from a baseline picked as two points, in one of three ways:
 * at a length and angle from the line's end point, at a station along the line with an optional
 * sideways offset, or as the foot of the perpendicular from a picked point. Interactive methods
 * open a graphics context, gather picks through it and close it, while dragging callbacks draw
 * live previews. Fields hold the baseline, the picked point and the construction values, and most
 * property setters recompute through DrawCurrentData. DrawCurrentData derives NewValueX/Y/Z and
 * the temporary drawing, and AddNewPoint stores those values as a new project point, so SelectLine
 * has to run first.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using solsaBex;
using lorlaZa;
using caltaBex;
using fennoNor;
using fenreNo;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ixderen.PointDataFunctions
{
    /// <summary>
    /// Modulebasisklasse zum Editieren von Punkten
    /// </summary>
    public class baseModulePointEditLine : baseModulePointEditBaseClass
    {
        /// <summary>
        /// Created anew by every StartFunction and kept after EndFunction, so later redraws still
        /// draw into its temporary list. It stays null until the first StartFunction call.
        /// </summary>
        private lorlaZa.graphicInteractiveContext GC; //Aktuelles Grafikinterface
        /// <summary>
        /// Source of the interactive context; refreshed on each StartFunction from the module
        /// interface singleton.
        /// </summary>
        private lorlaZa.graphicDataSourceModule GI; //Aktuelles Grafikinterface, nicht interaktiv
        /// <summary>
        /// Globale Variable BasisLinie Koordinaten Anfang/Ende
        /// </summary>
        private GeoPoint3D LinePA = null;
        /// <summary>
        /// Starts non-null while LinePA starts null, so the null checks on the baseline in effect
        /// wait for LinePA, which only SelectLine assigns.
        /// </summary>
        private GeoPoint3D LinePE = new GeoPoint3D();
        /// <summary>
        /// Globale Variable BasisLinie - Name
        /// </summary>
        private string NameLinePA = "";
        private string NameLinePE = "";
        /// <summary>
        /// Start and end of the construction segment worked out by DrawCurrentData for the active
        /// point mode; the percent, degree and formula height modes take its horizontal length and
        /// start from its Z.
        /// </summary>
        private CommonDataNamedPoint CALCLinePA = new CommonDataNamedPoint(); //Koordinaten gerechneter Prunkt A
        private CommonDataNamedPoint CALCLinePE = new CommonDataNamedPoint(); //Koordinaten gerechneter Prunkt E
        /// <summary>
        /// Point picked by SelectPoint; at-lead mode drops the perpendicular from it onto the
        /// baseline.
        /// </summary>
        private GeoPoint3D PickedPoint = new GeoPoint3D(); //Koordinaten Punkt auf Linie
        /// <summary>
        /// Set only when SelectPoint picks an existing point object, and reset to null at the start
        /// of every SelectPoint call.
        /// </summary>
        private InterfacePointBase OriginalBasePoint = null; //Gewählter Punkt auf Linie
        /// <summary>
        /// Overwritten by AddNewPoint with the result of GetCurrentPointNumber when custom
        /// numbering is on.
        /// </summary>
        public string CustomPointNumber = "";
        public string CurrentPointCode = "";
        public PointModeDef CurrentPointMode = PointModeDef.PointModeOnLine;
        public ZModeDef CurrentHeightMode = ZModeDef.ByInput;
        public AngleUnit CurrentAngleUnit = AngleUnit.Gradian;
        public isl_interface_dgmHorizon Horizon = null;
        /// <summary>
        /// When true, AddNewPoint takes its number from GetCurrentPointNumber in place of the
        /// highest stored number plus one.
        /// </summary>
        public bool UseCustomPointNumber = false;
        /// <summary>
        /// Becomes 1 once SelectLine has its first point, which lets the dragging previews read
        /// LinePA; only SelectLine resets it to 0.
        /// </summary>
        private int selectCounter = 0;


        /// <summary>
		/// Konstuktor
		/// </summary>
		public baseModulePointEditLine()
        {
        }

        /// <summary>
        /// Setzt die aktuellen daten auf funktion Punkt auf Linie
        /// </summary>
        public void SetPointModeOnLine()
        {
            this.CurrentPointMode = PointModeDef.PointModeOnLine;
        }
        /// <summary>
        /// Setzt die aktuellen daten auf funktion Punkt an Station
        /// </summary>
        public void SetPointModeAtStation()
        {
            this.CurrentPointMode = PointModeDef.PointModeAtStation;
        }
        /// <summary>
        /// Setzt die aktuellen daten auf funktion Punkt am Lot
        /// </summary>
        public void SetPointModeAtLead()
        {
            this.CurrentPointMode = PointModeDef.PointModeAtLead;
        }
        /// <summary>
        /// Setzt das aktuelle Mittelmass der Linie auf die aktuelle station
        /// </summary>
        public void SetStationValueToHalf()
        {
            try
            {
                double station = GeoTool.Get().PointDistance(this.LinePA, this.LinePE) / 2;
                // Writes the backing field directly, so no redraw runs here; only the
                // DisplayStation hook is told of the new value.
                this.functionValueStation = station;
                DisplayStation(station);
            }
            catch
            {
            }
        }

        private double currentHeightValue = 0;
        /// <summary>
        /// Ändert den aktuellen aktuellen Höhenwert
        /// </summary>
        public double CurrentHeightValue
        {
            get { return currentHeightValue; }
            set
            {
                currentHeightValue = value;
                // Each setter of this kind stores its value and then recomputes the result point
                // and the preview at once.
                DrawCurrentData();
            }
        }
        private double currentDeltaZ = 0;
        /// <summary>
        /// Aktuelle Höhendifferenz
        /// </summary>
        public double CurrentDeltaZ
        {
            get { return currentDeltaZ; }
            set
            {
                currentDeltaZ = value;
                DrawCurrentData();
            }
        }
        /// <summary>
        /// Setzt den aktuellen Höhenmodus
        /// </summary>
        /// <param name="mode">Neuer Modus als integer</param>
        public void SetCurrentHeightMode(int mode)
        {
            // In at-lead mode only codes 0 to 3 have their own height mode and every other code
            // means horizon. Code 4, for example, gives ByHorizon here but ByPercent in the other
            // point modes.
            if (this.CurrentPointMode == PointModeDef.PointModeAtLead)
            {
                if (mode == 0) CurrentHeightMode = ZModeDef.ByInput;
                else if (mode == 1) CurrentHeightMode = ZModeDef.ByStartPoint;
                else if (mode == 2) CurrentHeightMode = ZModeDef.ByEndPoint;
                else if (mode == 3) CurrentHeightMode = ZModeDef.ByInterpolation;
                else CurrentHeightMode = ZModeDef.ByHorizon;
            }
            else
            {
                // Codes 0 to 6 map in order to input, start point, end point, interpolation,
                // percent, degree and formula, and every other code, negative ones included, gives
                // ByHorizon.
                if (mode == 0) CurrentHeightMode = ZModeDef.ByInput;
                else if (mode == 1) CurrentHeightMode = ZModeDef.ByStartPoint;
                else if (mode == 2) CurrentHeightMode = ZModeDef.ByEndPoint;
                else if (mode == 3) CurrentHeightMode = ZModeDef.ByInterpolation;
                else if (mode == 4) CurrentHeightMode = ZModeDef.ByPercent;
                else if (mode == 5) CurrentHeightMode = ZModeDef.ByDegree;
                else if (mode == 6) CurrentHeightMode = ZModeDef.ByFormule;
                else CurrentHeightMode = ZModeDef.ByHorizon;
            }
        }

        /// <summary>
        /// Setzt die aktuelle Einheit für Winkel
        /// </summary>
        /// <param name="unit">Neue einheit als integer</param>
        public void SetCurrentAngleUnit(int unit)
        {
            // Any code other than 0 or 1 leaves the current unit unchanged.
            if (unit == 0) CurrentAngleUnit = AngleUnit.Degree;
            else if (unit == 1) CurrentAngleUnit = AngleUnit.Gradian;
        }

        /// <summary>
        /// Einheitentyp
        /// </summary>
        public enum AngleUnit { Degree, Gradian };


        /// <summary>
        /// Winkelmodus Anschluss Länge
        /// </summary>
        public enum FunctionValueLengthAngleModeDef { FunctionValueLengthAngleRelative, FunctionValueLengthAngleAbsolute };
        /// <summary>
        /// Relative mode turns the angle from the baseline direction, while absolute mode takes the
        /// angle on its own as the direction.
        /// </summary>
        private FunctionValueLengthAngleModeDef functionValueLengthAngleMode = FunctionValueLengthAngleModeDef.FunctionValueLengthAngleRelative;
        /// <summary>
        /// Winkelmodus Anschluss Länge (Relativ/Absolut)
        /// </summary>
        public FunctionValueLengthAngleModeDef FunctionValueLengthAngleMode
        {
            get { return functionValueLengthAngleMode; }
            set
            {
                functionValueLengthAngleMode = value;
                DrawCurrentData();
            }
        }
        private double functionValueLength = 0;
        /// <summary>
        /// Abstand von Startpunkt oder Endpunkt (je nach Einstellung)
        /// </summary>
        public double FunctionValueLength
        {
            get { return functionValueLength; }
            set
            {
                functionValueLength = value;
                DrawCurrentData();
            }
        }
        private double functionValueLengthAngle = 0;
        /// <summary>
        /// Winkelanschluss (ist relativ oder absolut)
        /// </summary>
        public double FunctionValueLengthAngle
        {
            get { return functionValueLengthAngle; }
            set
            {
                functionValueLengthAngle = value;
                DrawCurrentData();
            }
        }
        /// <summary>
        /// Distance from LinePA along the baseline direction at which at-station mode places its
        /// point.
        /// </summary>
        private double functionValueStation = 0;
        /// <summary>
        /// Funktion station
        /// </summary>
        public double FunctionValueStation
        {
            get { return functionValueStation; }
            set
            {
                functionValueStation = value;
                DrawCurrentData();
            }
        }
        private double functionValueStationAngle = 0;
        /// <summary>
        /// Funktion station Winkel
        /// </summary>
        public double FunctionValueStationAngle
        {
            get { return functionValueStationAngle; }
            set
            {
                functionValueStationAngle = value;
                DrawCurrentData();
            }
        }

        /// <summary>
        /// Only while this is true does at-station mode add the offset leg at the station angle.
        /// </summary>
        private bool useFunctionValueStationAngle = false;
        /// <summary>
        /// Winkel an Station verwenden
        /// </summary>
        public bool UseFunctionValueStationAngle
        {
            get { return useFunctionValueStationAngle; }
            set
            {
                useFunctionValueStationAngle = value;
                DrawCurrentData();
            }
        }
        private double functionValueStationOffset = 0;
        /// <summary>
        /// Offset bei Station
        /// </summary>
        public double FunctionValueStationOffset
        {
            get { return functionValueStationOffset; }
            set
            {
                functionValueStationOffset = value;
                // A non-zero offset switches angle use on automatically, but setting the offset
                // back to zero does not switch it off again.
                if (functionValueStationOffset != 0)
                {
                    useFunctionValueStationAngle = true;
                }
                DrawCurrentData();
            }
        }
        /// <summary>
        /// Anzeigewert X
        /// </summary>
        public double NewValueX = 0;
        /// <summary>
        /// Anzeigewert Y
        /// </summary>
        public double NewValueY = 0;
        /// <summary>
        /// Anzeigewert Z
        /// </summary>
        public double NewValueZ = 0;

        /// <summary>
        /// Startet eine neue graphische Funktion
        /// </summary>
        public void StartFunction()
        {
            // Each interactive method calls this first, so the context is fresh before any
            // selection, prompt or dragging callback is registered.
            this.GI = baseModuleInterface._Instance.graphicConnection;
            // The returned context replaces any earlier one; DrawCurrentData and ClearDrawing use
            // whichever was created last.
            this.GC = this.GI.CreateInteractiveContext();
        }
        /// <summary>
        /// Beendet eine graphische Funktion
        /// </summary>
        public void EndFunction()
        {
            // Closes the interaction only; the GC reference stays set, so DrawCurrentData can
            // still draw into its temporary list afterwards.
            this.GC.CloseContextOnly();
        }
        /// <summary>
        /// Holt die aktuelle Station des Aktuellen Punktes
        /// </summary>
        /// <param name="station">Gefundene Station</param>
        /// <returns>Funktion ausgeführt?</returns>
        public bool GetStationByLot(out double station)
        {
            bool ret = false;
            station = 0;
            StartFunction();
            this.GC.DisplayText(KeyValue.ModuleSetStationByLot);
            // While the user picks, the cursor is projected onto the baseline so the at-station
            // preview follows it.
            this.GC.SetDraggingFunction(CallDraggingMoveStation);
            this.GC.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
            double dist = 0;
            // If the pick is cancelled, station stays 0 and the method returns false after closing
            // the context.
            if (this.GC.PickOrSelectPoint())
            {
                GeoPoint pickedPoint = new GeoPoint(this.GC.SelectedCoordX, this.GC.SelectedCoordY);
                GeoPoint lot = new GeoPoint();
                // Projects the picked point onto the baseline; only an absolute or relative meet
                // counts, and any other result leaves station at 0 and the return value false.
                GeoTool.MeetPointDef meetPoint = GeoTool.Get().CheckPointOnLineDistance(this.LinePA, this.LinePE, pickedPoint, ref lot, out dist);
                if (meetPoint == GeoTool.MeetPointDef.MeetAbsolute || meetPoint == GeoTool.MeetPointDef.MeetRelative)
                {
                    // Turns the foot point into a signed station measured from LinePA.
                    station = getStation(lot);
                    ret = true;
                }
            }
            EndFunction();
            return ret;
        }

        /// <summary>
        /// Gives the horizontal distance from LinePA to a point on the baseline, negated only when
        /// the direction from LinePA to that point matches, within 0.01, the direction
        /// PointDirection reports from LinePE to LinePA. In every other case the distance is
        /// returned positive, and a point at LinePA itself gives 0 either way.
        /// </summary>
        private double getStation(GeoPoint pointAtLine)
        {
            double station = GeoTool.Get().PointDistance(this.LinePA, pointAtLine);
            double l = GeoTool.Get().PointDirection(this.LinePE, this.LinePA);
            double dr = GeoTool.Get().PointDirection(this.LinePA, pointAtLine);
            // The two empty branches keep the distance positive whenever the directions differ by
            // more than 0.01 in either sense; only the near-equal case falls through to the
            // negation.
            if (l - dr > 0.01)
            {
            }
            else
            {
                if (l - dr < -0.01)
                {

                }
                else
                {
                    station *= -1;
                }
            }

            return station;
        }

        /// <summary>
        /// Dragging preview used while picking a station: draws the baseline and, in at-station
        /// mode, the point that the station under the cursor would give with the current angle and
        /// offset.
        /// </summary>
        private void CallDraggingMoveStation(lorlaZa.graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddHighlightColor();
            dragging.DGL.AddAdaptiveModes(true, false);
            GeoPoint lpa = new GeoPoint(this.LinePA.X, this.LinePA.Y);
            GeoPoint lpe = new GeoPoint(this.LinePE.X, this.LinePE.Y);
            dragging.DGL.AddLine2D(lpa.X, lpa.Y, lpe.X, lpe.Y);
            double dist = 0;
            double station = 0;
            GeoPoint pickPoint = new GeoPoint(dragging.World.X, dragging.World.Y);
            GeoPoint lotpoint = new GeoPoint();
            // When the cursor does not project onto the line, station stays 0 and the preview sits
            // at LinePA.
            GeoTool.MeetPointDef meetPoint = GeoTool.Get().CheckPointOnLineDistance(lpa, lpe, pickPoint, ref lotpoint, out dist);
            if (meetPoint == GeoTool.MeetPointDef.MeetAbsolute || meetPoint == GeoTool.MeetPointDef.MeetRelative)
            {
                station = getStation(lotpoint);
            }
            if (this.CurrentPointMode == PointModeDef.PointModeAtStation)
            {
                GeoPoint pointAtStation;
                GeoPoint np = new GeoPoint();
                drawPointModeAtStation(dragging.DGL, station, this.functionValueStationAngle, this.functionValueStationOffset, lpa, lpe, out pointAtStation, ref np);
            }
        }

        /// <summary>
        /// Loteingabe
        /// </summary>
        /// <returns></returns>
        public bool GetLeadByPoint()
        {
            bool ret = false;
            StartFunction();
            double dist = 0;
            GeoPoint lot = new GeoPoint();
            // Drops the perpendicular from the point picked earlier by SelectPoint; no user input
            // is asked for, and the context is only opened so that EndFunction and the redraw
            // afterwards have one.
            GeoTool.MeetPointDef meetPoint = GeoTool.Get().CheckPointOnLineDistance(this.LinePA, this.LinePE, this.PickedPoint, ref lot, out dist);
            if (meetPoint == GeoTool.MeetPointDef.MeetAbsolute || meetPoint == GeoTool.MeetPointDef.MeetRelative)
            {
                // The result takes its Z from the foot point as CheckPointOnLineDistance returns
                // it; DrawCurrentData, called below, then recomputes NewValueZ from the height
                // mode.
                NewValueX = lot.X;
                NewValueY = lot.Y;
                NewValueZ = lot.Z;
                CallDisplayResultPointData();
                ret = true;
            }

            EndFunction();
            // Runs even when no meet was found, so the preview always reflects the current state.
            this.DrawCurrentData();
            return ret;

        }
        /// <summary>
        /// Selektiert zwei Punkte als Linie
        /// </summary>
        public void SelectLine()
        {
            StartFunction();
            // Reset so the dragging preview draws nothing until the first line point exists.
            selectCounter = 0;
            this.GC.DisplayText(KeyValue.SecondPointSelectLineStart);
            this.GC.SetDraggingFunction(CallDraggingMoveBasePoint);
            this.GC.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
            if (this.GC.PickOrSelectPoint())
            {
                // LinePA gets a new object while LinePE is updated in place, because LinePA may
                // still be null here and LinePE never is.
                this.LinePA = new GeoPoint3D();
                this.LinePA.setCoord(this.GC.SelectedCoordX, this.GC.SelectedCoordY, this.GC.SelectedCoordZ);
                this.NameLinePA = "";
                if (this.GC.SelectedObject != null)
                {
                    if (this.GC.SelectedObject is torvaRel.CommonDataNamedPoint)
                    {
                        NameLinePA = ((torvaRel.CommonDataNamedPoint)this.GC.SelectedObject).Name;
                    }
                }
                // From here on the rubber-band preview from LinePA to the cursor is allowed.
                this.selectCounter = 1;
                this.GC.DisplayText(KeyValue.SecondPointSelectLineEnd);
                if (this.GC.PickOrSelectPoint())
                {

                    // If the second pick is cancelled, LinePA already holds the new start while
                    // LinePE keeps its earlier coordinates, and the line data is not redisplayed.
                    this.LinePE.setCoord(this.GC.SelectedCoordX, this.GC.SelectedCoordY, this.GC.SelectedCoordZ);
                    this.NameLinePE = "";
                    if (this.GC.SelectedObject != null)
                    {
                        if (this.GC.SelectedObject is torvaRel.CommonDataNamedPoint)
                        {
                            NameLinePE = ((torvaRel.CommonDataNamedPoint)this.GC.SelectedObject).Name;
                        }
                    }
                    // Only a completed two-point pick pushes lengths and deltas to the line
                    // display.
                    this.CallDisplayLineData();
                }
            }
            EndFunction();
            this.DrawCurrentData();
        }
        private void CallDraggingMoveBasePoint(lorlaZa.graphicInteractiveContext.DraggingData dragging)
        {
            // Draws a line from LinePA to the cursor only once the first line point exists.
            if (this.selectCounter > 0)
            {
                dragging.DGL.AddHighlightColor();
                dragging.DGL.AddAdaptiveModes(true, false);
                GeoPoint lpa = new GeoPoint(this.LinePA.X, this.LinePA.Y);
                GeoPoint bp = new GeoPoint(dragging.World.X, dragging.World.Y);
                dragging.DGL.AddLine2D(lpa.X, lpa.Y, bp.X, bp.Y);
            }
        }
        /// <summary>
        /// Selektiert einen Punkt
        /// </summary>
        public void SelectPoint()
        {
            // Cleared first so that a coordinate input, or a cancelled selection, does not leave
            // an earlier object as the original point.
            this.OriginalBasePoint = null;
            StartFunction();
            this.GC.DisplayText(KeyValue.SelectPointMessage);
            this.GC.SetDraggingFunction(CallDraggingMovePoint);
            this.GC.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
            // One prompt accepts either an existing point object or a typed or picked coordinate.
            InputKind selectInput = this.GC.InputCoordAndSelect();
            if (selectInput == InputKind.InputSelect)
            {
                // The cast assumes the selection filter above lets only point objects through.
                this.OriginalBasePoint = (InterfacePointBase)this.GC.SelectedObject;
                this.PickedPoint = new GeoPoint3D(OriginalBasePoint);
            }
            else if (selectInput == InputKind.InputCoord)
            {
                // With a bare coordinate, OriginalBasePoint stays null and
                // GetOriginalSelectedPoint then falls back to LinePA.
                this.PickedPoint = new GeoPoint3D(this.GC.SelectedCoordX, this.GC.SelectedCoordY, this.GC.SelectedCoordZ);
            }
            // Runs even when nothing was selected, showing the unchanged PickedPoint.
            CallDisplayPointData();
            EndFunction();
            this.DrawCurrentData();
        }

        private void CallDraggingMovePoint(lorlaZa.graphicInteractiveContext.DraggingData dragging)
        {
            // Uses the same counter that SelectLine sets, so this preview draws nothing until a
            // baseline selection has begun.
            if (this.selectCounter > 0)
            {
                dragging.DGL.AddHighlightColor();
                dragging.DGL.AddAdaptiveModes(true, false);
                GeoPoint lpa = new GeoPoint(this.LinePA.X, this.LinePA.Y);
                GeoPoint lpe = new GeoPoint(this.LinePE.X, this.LinePE.Y);
                dragging.DGL.AddLine2D(lpa.X, lpa.Y, lpe.X, lpe.Y);
                if (this.CurrentPointMode == PointModeDef.PointModeAtLead)
                {
                    GeoPoint lotpoint = new GeoPoint();
                    drawPoitModeAtLead(dragging.DGL, dragging.World, lpa, lpe, ref lotpoint);
                }
            }
        }

        /// <summary>
        /// Setzt die Aktuellen Einstellungsparameter
        /// </summary>
        /// <param name="angleUnit">Einheit Winkel</param>
        /// <param name="heightMode">Höhenmodus</param>
        /// <param name="horizon">Anzuwendender Horizont</param>
        public void SetConstructionData(int angleUnit, int heightMode, solsaBex.isl_interface_dgmHorizon horizon)
        {
            this.SetCurrentAngleUnit(angleUnit);
            this.SetCurrentHeightMode(heightMode);
            // The horizon is kept only when the horizon height mode is active; with any other mode
            // the previous Horizon reference stays.
            if (this.CurrentHeightMode == ZModeDef.ByHorizon)
            {
                this.Horizon = horizon;
            }
            this.DrawCurrentData();
        }

        /// <summary>
        /// Ruft die Methode DisplayLineData auf
        /// </summary>
        public void CallDisplayLineData()
        {
            // The 2D length and the per-axis deltas go to the display hook together with the
            // endpoint names taken from the picked objects.
            double dist2D = GeoTool.Get().PointDistance(this.LinePA, this.LinePE);
            double dist3D = GeoTool.Get().PointDistance3D(this.LinePA, this.LinePE);
            double deltaX = this.LinePE.X - this.LinePA.X;
            double deltaY = this.LinePE.Y - this.LinePA.Y;
            double deltaZ = this.LinePE.Z - this.LinePA.Z;
            DisplayLineData(this.LinePA, this.NameLinePA, this.LinePE, this.NameLinePE, dist2D, dist3D, deltaX, deltaY, deltaZ);
        }
        /// <summary>
        /// Ruft die Methode DisplayPointData auf
        /// </summary>
        public void CallDisplayPointData()
        {
            DisplayPointData(this.PickedPoint.X, this.PickedPoint.Y, this.PickedPoint.Z);
        }
        /// <summary>
        /// Ruft die Methode DisplayResultPointData auf
        /// </summary>
        public void CallDisplayResultPointData()
        {
            DisplayResultPointData(this.NewValueX, this.NewValueY, this.NewValueZ);
        }
        /// <summary>
        /// Zeichnet die aktuellen grafischen Daten
        /// </summary>
        public void DrawCurrentData()
        {
            // Any exception ends the computation silently, including the null GC before
            // StartFunction has run, so setters may be used before the graphics are ready.
            try
            {
                // NewValueX/Y/Z are computed only with a baseline present; without one they keep
                // their previous values.
                if (this.LinePA != null && this.LinePE != null)
                {
                    // The temporary list is rebuilt from scratch on every call, so the preview
                    // only ever shows the current state.
                    this.GC.TGL.Clear();
                    this.GC.TGL.AddHighlightColor();
                    this.GC.TGL.AddAdaptiveModes(true, false);
                    lorlaZa.displayObjectLine3D line = this.GC.TGL.AddLine2D(this.LinePA.X, this.LinePA.Y, this.LinePE.X, this.LinePE.Y);

                    GeoPoint3D startPoint = new GeoPoint3D(this.LinePA.X, this.LinePA.Y, this.LinePA.Z);
                    GeoPoint3D endPoint = new GeoPoint3D(this.LinePE.X, this.LinePE.Y, this.LinePE.Z);
                    if (this.CurrentPointMode == PointModeDef.PointModeOnLine)
                    {
                        // On-line mode: the new point lies at distance |l| from the line's end
                        // point, in a direction built from the baseline direction and the entered
                        // angle.
                        double l = this.functionValueLength;
                        double w = 0;
                        bool er = false;
                        // Relative mode converts a gradian input through ConvertFromNGON,
                        // subtracts 90, then scales by pi/180; degree input is only scaled by
                        // pi/180.
                        if (this.functionValueLengthAngleMode == FunctionValueLengthAngleModeDef.FunctionValueLengthAngleRelative)
                        {
                            w = this.functionValueLengthAngle;
                            if (this.CurrentAngleUnit == AngleUnit.Gradian)
                            {
                                w = GeoTool.Get().ConvertFromNGON(w);
                                w -= 90;
                            }
                            // Multiplying by pi/180 turns the value into the radian angle that
                            // CalculatePointVector adds to the line direction.
                            w = w * Math.PI / 180;
                            GeoTool.Get().TrimAngle(w);
                            er = true;
                        }
                        else if (this.functionValueLengthAngleMode == FunctionValueLengthAngleModeDef.FunctionValueLengthAngleAbsolute)
                        {
                            w = this.functionValueLengthAngle;
                            if (this.CurrentAngleUnit == AngleUnit.Gradian)
                            {
                                w = GeoTool.Get().ConvertFromNGON(w);
                            }
                            w = w * Math.PI / 180;
                            er = true;
                        }
                        GeoPoint lpa = new GeoPoint();
                        GeoPoint lpe = new GeoPoint();
                        double lw = 0;
                        // A non-zero length takes the start-to-end direction as reference and a
                        // zero length the end-to-start direction, and both branches start from the
                        // end point.
                        if (Math.Abs(l) > 0)
                        {
                            // Ausgehend von lpe
                            lpa.set(endPoint);
                            lw = GeoTool.Get().PointDirection(startPoint, endPoint);
                        }
                        else
                        {
                            // Ausgehend von lpa
                            lpa.set(endPoint);
                            lw = GeoTool.Get().PointDirection(endPoint, startPoint);
                        }
                        // In absolute mode the line direction is dropped, so the entered angle
                        // alone sets the direction of the new leg.
                        if (er)
                        {
                            if (this.functionValueLengthAngleMode == FunctionValueLengthAngleModeDef.FunctionValueLengthAngleAbsolute)
                            {
                                lw = 0;
                            }
                        }
                        // Only the magnitude of the length is used; a negative length gives the
                        // same point as its positive value.
                        bool r = GeoTool.Get().CalculatePointVector(lpa, Math.Abs(l), lw + w, ref lpe);
                        this.CALCLinePA.X = lpa.X;
                        this.CALCLinePA.Y = lpa.Y;
                        // Both segment ends take the end point's Z, which the interpolation and
                        // slope height modes below start from.
                        this.CALCLinePA.Z = endPoint.Z;
                        this.CALCLinePE.X = lpe.X;
                        this.CALCLinePE.Y = lpe.Y;
                        this.CALCLinePE.Z = endPoint.Z;
                        this.GC.TGL.AddLine2D(lpa, lpe);
                        // The preview marker is drawn at Z 0 with size 5; only its position
                        // matters on the plan view.
                        this.GC.TGL.AddPoint3D(lpe.X, lpe.Y, 0, 5);
                        NewValueX = lpe.X;
                        NewValueY = lpe.Y;
                    }
                    else if (this.CurrentPointMode == PointModeDef.PointModeAtStation)
                    {
                        GeoPoint pointAtStation;
                        GeoPoint np = new GeoPoint();
                        // Places the point at the station along the baseline, with the optional
                        // angle and offset leg, and returns both the station point and the final
                        // point.
                        drawPointModeAtStation(this.GC.TGL, this.functionValueStation, this.functionValueStationAngle, this.functionValueStationOffset, startPoint, endPoint, out pointAtStation, ref np);
                        double deltaZ = endPoint.Z - startPoint.Z;
                        double f = GeoTool.Get().CoordDistance2D(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y) / GeoTool.Get().CoordDistance2D(startPoint.X, startPoint.Y, pointAtStation.X, pointAtStation.Y);
                        this.CALCLinePA.X = pointAtStation.X;
                        this.CALCLinePA.Y = pointAtStation.Y;
                        // The sign is taken from NewValueX/Y as they stand before this branch
                        // reassigns them below, so it reflects the previous result point.
                        if (getStation(new GeoPoint(NewValueX, NewValueY)) >= 0)
                            this.CALCLinePA.Z = startPoint.Z + deltaZ / f;
                        else
                            this.CALCLinePA.Z = startPoint.Z - deltaZ / f;
                        this.CALCLinePE.X = np.X;
                        this.CALCLinePE.Y = np.Y;
                        this.CALCLinePE.Z = this.CALCLinePA.Z;
                        NewValueX = np.X;
                        NewValueY = np.Y;
                    }
                    else if (this.CurrentPointMode == PointModeDef.PointModeAtLead)
                    {
                        GeoPoint lotpoint = new GeoPoint();
                        // The foot of the perpendicular from PickedPoint becomes the result
                        // position; the segment runs from PickedPoint to that foot.
                        drawPoitModeAtLead(this.GC.TGL, this.PickedPoint, startPoint, endPoint, ref lotpoint);
                        NewValueX = lotpoint.X;
                        NewValueY = lotpoint.Y;
                        double deltaZ = endPoint.Z - startPoint.Z;
                        // Same ratio as in at-station mode, with the foot point as the reference
                        // distance; a foot at the start point gives a zero divisor.
                        double f = GeoTool.Get().CoordDistance2D(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y) / GeoTool.Get().CoordDistance2D(startPoint.X, startPoint.Y, NewValueX, NewValueY);
                        this.CALCLinePA.X = this.PickedPoint.X;
                        this.CALCLinePA.Y = this.PickedPoint.Y;
                        if (getStation(new GeoPoint(NewValueX, NewValueY)) >= 0)
                            this.CALCLinePA.Z = startPoint.Z + deltaZ / f;
                        else
                            this.CALCLinePA.Z = startPoint.Z - deltaZ / f;
                        this.CALCLinePE.X = NewValueX;
                        this.CALCLinePE.Y = NewValueY;
                        this.CALCLinePE.Z = this.CALCLinePA.Z;
                    }
                    // Reset first, so a height mode without its own branch leaves Z at 0.
                    NewValueZ = 0;
                    if (this.CurrentHeightMode == ZModeDef.ByStartPoint)
                    {
                        // Start-point and end-point modes add the entered value to that end's
                        // height, for example 102.5 plus 1.5 giving 104.
                        NewValueZ = this.LinePA.Z + this.currentHeightValue;
                    }
                    else if (this.CurrentHeightMode == ZModeDef.ByEndPoint)
                    {
                        NewValueZ = this.LinePE.Z + this.currentHeightValue;
                    }
                    else if (this.CurrentHeightMode == ZModeDef.ByInterpolation)
                    {
                        double deltaZ = this.LinePE.Z - this.LinePA.Z;
                        double f = GeoTool.Get().CoordDistance2D(this.LinePA.X, this.LinePA.Y, this.LinePE.X, this.LinePE.Y) / deltaZ;
                        if (this.CurrentPointMode == PointModeDef.PointModeOnLine)
                        {
                            // On-line mode adds the segment's horizontal length divided by f and
                            // the entered value to the segment Z; with f of 10, a segment 30 long
                            // and an entered value of 0 the point lies 3 higher.
                            NewValueZ = this.CALCLinePE.Z + this.currentHeightValue + GeoTool.Get().CoordDistance2D(this.CALCLinePA.X, this.CALCLinePA.Y, this.CALCLinePE.X, this.CALCLinePE.Y) / f;
                        }
                        else if (this.CurrentPointMode == PointModeDef.PointModeAtStation)
                        {
                            GeoPoint lotpoint = new GeoPoint();
                            double lpd = 0;
                            // The at-station result is projected back onto the baseline, and its
                            // height is interpolated from LinePA by the signed station of that
                            // foot.
                            GeoTool.MeetPointDef meetPoint = GeoTool.Get().CheckPointOnLineDistance(this.LinePA, this.LinePE, this.CALCLinePE, ref lotpoint, out lpd);
                            if (meetPoint == GeoTool.MeetPointDef.MeetAbsolute || meetPoint == GeoTool.MeetPointDef.MeetRelative)
                            {
                                if (getStation(lotpoint) >= 0)
                                    NewValueZ = this.LinePA.Z + GeoTool.Get().CoordDistance2D(this.LinePA.X, this.LinePA.Y, lotpoint.X, lotpoint.Y) / f;
                                else
                                    NewValueZ = this.LinePA.Z - GeoTool.Get().CoordDistance2D(this.LinePA.X, this.LinePA.Y, lotpoint.X, lotpoint.Y) / f;
                            }
                        }
                        else
                        {
                            // At-lead mode takes the Z already interpolated for the segment, and
                            // the entered value is not added.
                            NewValueZ = this.CALCLinePE.Z;
                        }
                    }
                    else if (this.CurrentHeightMode == ZModeDef.ByInput)
                    {
                        NewValueZ = this.currentHeightValue;
                    }
                    else if (this.CurrentHeightMode == ZModeDef.ByPercent)
                    {
                        // Slope in percent over the segment's horizontal length: 20 long at 5
                        // percent gives 1 above the segment Z.
                        NewValueZ = this.CALCLinePE.Z + GeoTool.Get().CoordDistance2D(this.CALCLinePE.X, this.CALCLinePE.Y, this.CALCLinePA.X, this.CALCLinePA.Y) / 100.0 * this.currentHeightValue;
                    }
                    else if (this.CurrentHeightMode == ZModeDef.ByDegree)
                    {
                        // The entered value is scaled with 200 per pi before the tangent, so 50
                        // gives tan(pi/4) of 1 and a rise equal to the horizontal length.
                        double f = Math.Tan(this.currentHeightValue / 200 * Math.PI);
                        NewValueZ = this.CALCLinePE.Z + GeoTool.Get().CoordDistance2D(this.CALCLinePE.X, this.CALCLinePE.Y, this.CALCLinePA.X, this.CALCLinePA.Y) * f;
                    }
                    else if (this.CurrentHeightMode == ZModeDef.ByFormule)
                    {
                        // The segment length is divided by the entered value; since this is double
                        // division, an entered value of 0 gives an infinite or NaN height instead
                        // of an exception.
                        NewValueZ = this.CALCLinePE.Z + GeoTool.Get().CoordDistance2D(this.CALCLinePE.X, this.CALCLinePE.Y, this.CALCLinePA.X, this.CALCLinePA.Y) / this.currentHeightValue;
                    }
                    else if (this.CurrentHeightMode == ZModeDef.ByHorizon)
                    {
                        GeoPoint point = new GeoPoint(this.NewValueX, this.NewValueY);
                        double dhold, dhnew;
                        // Uses the second output value of the surface lookup; if the point lies
                        // outside the surface, Z falls back to 0 before the delta is added.
                        if (this.Horizon.IF_GetZCoordOnPoint(point, out dhold, out dhnew))
                        {
                            NewValueZ = dhnew;
                        }
                        else
                        {
                            NewValueZ = 0;
                        }
                        // The height difference is added in both cases, so a point outside the
                        // surface ends at exactly the delta.
                        NewValueZ += this.currentDeltaZ;
                    }
                    // The result display is refreshed before the temporary graphics are redrawn.
                    this.CallDisplayResultPointData();
                    this.GC.RedrawTemp();
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Löscht alle momentanen Zeichnungsobjekte
        /// </summary>
        public void ClearDrawing()
        {
            // Safe to call before any function has started; it does nothing until a context
            // exists.
            if (this.GC != null)
            {
                this.GC.TGL.Clear();
                this.GC.RedrawTemp();
            }
        }
        /// <summary>
        /// Draws the at-station construction into the given list. np starts at lpa, is moved by
        /// station along the lpa to lpe direction, and is moved again by offset at the line
        /// direction plus angle when angle use is on; pointOnLine keeps the station point before
        /// any offset.
        /// </summary>
        private void drawPointModeAtStation(lorlaZa.localDisplayList GL, double station, double angle, double offset, GeoPoint lpa, GeoPoint lpe, out GeoPoint pointOnLine, ref GeoPoint np)
        {
            pointOnLine = new GeoPoint();
            np = new GeoPoint();
            if (this.CurrentPointMode == PointModeDef.PointModeAtStation)
            {
                // The station point is found by walking the station distance along the baseline
                // direction from lpa.
                GeoTool.Get().CalculatePointVector(lpa, station, GeoTool.Get().PointDirection(lpa, lpe), ref np);
                pointOnLine.X = np.X;
                pointOnLine.Y = np.Y;
                GL.AddLine2D(lpa, np);
                // Without angle use the offset is ignored and the result is the station point
                // itself.
                if (this.useFunctionValueStationAngle)
                {
                    GeoPoint pp = new GeoPoint();
                    pp.set(np);
                    if (this.CurrentAngleUnit == AngleUnit.Gradian)
                    {
                        angle = GeoTool.Get().ConvertFromNGON(angle);
                        angle -= 90;
                    }
                    angle = angle * Math.PI / 180;
                    GeoTool.Get().TrimAngle(angle);
                    // The offset leg starts at the station point, and its direction is the
                    // baseline direction plus the converted angle.
                    GeoTool.Get().CalculatePointVector(np, offset, GeoTool.Get().PointDirection(lpa, lpe) + angle, ref np);
                    GL.AddLine2D(pp, np);
                }
                // The final point is marked in red, size 5, after the construction lines.
                GL.AddColorDef(System.Drawing.Color.Red, System.Drawing.Color.Red);
                GL.AddPoint3D(np, 5);
            }
        }

        /// <summary>
        /// Drops the perpendicular from pickPoint onto the line and draws it in at-lead mode;
        /// lotpoint keeps the foot only when a meet is found, otherwise it stays a fresh point.
        /// </summary>
        private void drawPoitModeAtLead(lorlaZa.localDisplayList GL, GeoPoint pickPoint, GeoPoint lpa, GeoPoint lpe, ref GeoPoint lotpoint)
        {
            lotpoint = new GeoPoint();
            double dist = 0;
            if (this.CurrentPointMode == PointModeDef.PointModeAtLead)
            {
                // Only absolute and relative meets draw anything; any other result leaves nothing
                // drawn and lotpoint unset.
                GeoTool.MeetPointDef meetPoint = GeoTool.Get().CheckPointOnLineDistance(lpa, lpe, pickPoint, ref lotpoint, out dist);
                if (meetPoint == GeoTool.MeetPointDef.MeetAbsolute || meetPoint == GeoTool.MeetPointDef.MeetRelative)
                {
                    GL.AddColorDef(System.Drawing.Color.Black, System.Drawing.Color.Black);
                    GL.AddPoint3D(pickPoint, 5);
                    GL.AddLine2D(pickPoint, new GeoPoint3D(lotpoint.X, lotpoint.Y, lotpoint.Z));
                    GL.AddColorDef(System.Drawing.Color.Red, System.Drawing.Color.Red);
                    GL.AddPoint3D(new GeoPoint3D(lotpoint.X, lotpoint.Y, lotpoint.Z), 5);
                }
            }
        }
        /// <summary>
        /// Gibt den aktuell bearbeiteten Punkt zurück
        /// </summary>
        /// <returns>Punktobjekt</returns>
        public InterfacePointBase GetSelectedPoint()
        {
            // Returns the baseline start, which is null until SelectLine has picked a first point.
            return LinePA;
        }
        /// <summary>
        /// Gibt den aktuell bearbeiteten originalen Punkt zurück
        /// </summary>
        /// <returns>Punktobjekt</returns>
        public InterfacePointBase GetOriginalSelectedPoint()
        {

            // Prefers the point object picked in SelectPoint; otherwise falls back to the baseline
            // start.
            if (this.OriginalBasePoint != null)
                return this.OriginalBasePoint;
            else
                return GetSelectedPoint();
        }
        /// <summary>
        /// Fügt einen neuen Punkt hinzu.
        /// </summary>
        public void AddNewPoint()
        {
            // Every point-mode value is listed, so the check runs in every mode and stores nothing
            // until a baseline exists.
            if (this.CurrentPointMode == PointModeDef.PointModeOnLine || this.CurrentPointMode == PointModeDef.PointModeAtStation || this.CurrentPointMode == PointModeDef.PointModeAtLead)
            {
                // Every mode needs a baseline before a point can be stored.
                if (this.LinePA == null)
                {
                    fenreNo.Message.ShowMessageBox(KeyValue.NoLinePointMessage, KeyValue.NoPointMessageTitle, IconTypes.Error);
                    return;
                }
            }

            //Punktnummer zuweisen
            string pointNumber = (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1).ToString();
            // When custom numbering is on, the computed default number is replaced and the custom
            // one must not already be in use.
            if (this.UseCustomPointNumber == true)
            {
                CustomPointNumber = GetCurrentPointNumber();
                pointNumber = CustomPointNumber;
                // An already used number shows a warning and returns without storing anything.
                if (baseModulePointEditBaseClass.CheckPointnumberUsed(CustomPointNumber) == true)
                {
                    fenreNo.Message.ShowMessageBox(KeyValue.PointnumberOne + CustomPointNumber + KeyValue.PointnumberUsed, KeyValue.PointnumberAlreadyUsed, IconTypes.Warnung);
                    return;
                }
            }

            // Stores the last values computed by DrawCurrentData; nothing is recomputed here.
            baseModulePointEditBaseClass.AddNewPoint(this.NewValueX, this.NewValueY, this.NewValueZ, pointNumber.ToString(), this.CurrentPointCode, true);
            // Clears the preview so the stored point does not stay drawn, then refreshes the
            // project tree.
            this.GC.TGL.Clear();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();

        }

        /// <summary>
        /// Finds the signed distance of a selected point to the line
        /// </summary>
        /// <param name="distance">distance of the selected point to the line</param>
        /// <returns>true if selection was successfull</returns>
        public bool MeasureDistanceToLine(out double distance)
        {
            bool ret = false;
            distance = 0;
            StartFunction();
            // Turns on angle use for the station construction as a side effect, and it stays on
            // after the measurement ends.
            this.useFunctionValueStationAngle = true;
            this.GC.DisplayText(KeyValue.SelectPointMessage);
            this.GC.InitSelection();
            this.GC.SetDraggingFunction(CallDraggingMoveDistanceToLine);
            this.GC.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
            if (this.GC.PickOrSelectPoint())
            {
                GeoPoint3D point = new GeoPoint3D();
                point.setCoord(this.GC.SelectedCoordX, this.GC.SelectedCoordY, this.GC.SelectedCoordZ);
                double dist = 0;
                GeoPoint lotpoint = new GeoPoint();
                // The unsigned distance is taken only for an absolute or relative meet; otherwise
                // it stays 0, yet the method still returns true.
                GeoTool.MeetPointDef meetPoint = GeoTool.Get().CheckPointOnLineDistance(this.LinePA, this.LinePE, point, ref lotpoint, out dist);
                if (meetPoint == GeoTool.MeetPointDef.MeetAbsolute || meetPoint == GeoTool.MeetPointDef.MeetRelative)
                {
                    distance = GeoTool.Get().PointDistance(lotpoint, point);
                }
                GeoTool.SideDef side = GeoTool.Get().GetPointSide(this.LinePA.X, this.LinePA.Y, this.LinePE.X, this.LinePE.Y, point.X, point.Y);
                // Points on the left side of the direction from LinePA to LinePE get a negative
                // distance.
                if (side == GeoTool.SideDef.SideLeft) distance = distance * -1;
                ret = true;
            }
            EndFunction();
            this.DrawCurrentData();
            return ret;
        }

        /// <summary>
        /// Dragging preview for the distance measurement: the signed distance from the cursor to
        /// the line becomes the offset of the at-station preview.
        /// </summary>
        private void CallDraggingMoveDistanceToLine(lorlaZa.graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddHighlightColor();
            dragging.DGL.AddAdaptiveModes(true, false);
            GeoPoint lpa = new GeoPoint(this.LinePA.X, this.LinePA.Y);
            GeoPoint lpe = new GeoPoint(this.LinePE.X, this.LinePE.Y);
            dragging.DGL.AddLine2D(lpa.X, lpa.Y, lpe.X, lpe.Y);
            double dist = 0;
            double station = 0;
            GeoPoint point = new GeoPoint(dragging.World.X, dragging.World.Y);
            GeoPoint lotpoint = new GeoPoint();
            GeoTool.MeetPointDef meetPoint = GeoTool.Get().CheckPointOnLineDistance(lpa, lpe, point, ref lotpoint, out dist);
            if (meetPoint == GeoTool.MeetPointDef.MeetAbsolute || meetPoint == GeoTool.MeetPointDef.MeetRelative)
            {
                station = GeoTool.Get().PointDistance(lotpoint, point);
            }
            GeoTool.SideDef side = GeoTool.Get().GetPointSide(lpa.X, lpa.Y, lpe.X, lpe.Y, point.X, point.Y);
            // Same sign rule as in MeasureDistanceToLine, so the preview offset matches the value
            // the measurement returns.
            if (side == GeoTool.SideDef.SideLeft) station = station * -1;

            if (this.CurrentPointMode == PointModeDef.PointModeAtStation)
            {
                GeoPoint pointAtStation;
                GeoPoint np = new GeoPoint();
                // The entered station and angle are kept; only the offset follows the cursor.
                drawPointModeAtStation(dragging.DGL, this.functionValueStation, this.functionValueStationAngle, station, lpa, lpe, out pointAtStation, ref np);
            }
        }

        /// <summary>
        /// Finds the distance between two Points A and B
        /// </summary>
        /// <param name="distance">distance between two selected points</param>
        /// <returns>true if selection was successfull</returns>
        public bool MeasureDistance(out double distance)
        {
            bool ret = false;
            distance = 0;
            StartFunction();
            this.GC.DisplayText(KeyValue.DistanceFromPointMessage);
            this.GC.InitSelection();
            this.GC.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
            // Both points must be selected objects; a typed coordinate or a cancel at either
            // prompt leaves distance at 0 and returns false.
            if (this.GC.SelectObject() == InputKind.InputSelect)
            {
                if (this.GC.SelectedObject is solsaBex.InterfacePointBase)
                {
                    solsaBex.InterfacePointBase point1 = (solsaBex.InterfacePointBase)this.GC.SelectedObject;
                    this.GC.DisplayText(KeyValue.DistanceFromEndPointMessage);
                    if (this.GC.SelectObject() == InputKind.InputSelect)
                    {
                        if (this.GC.SelectedObject is solsaBex.InterfacePointBase)
                        {
                            solsaBex.InterfacePointBase point2 = (solsaBex.InterfacePointBase)this.GC.SelectedObject;
                            // Distance between the two point objects as PointDistance measures it.
                            distance = GeoTool.Get().PointDistance(point1, point2);
                            ret = true;
                        }
                    }
                }
            }
            EndFunction();
            this.DrawCurrentData();
            return ret;
        }

        /// <summary>
        /// Findet den Winkel von zwei Punkten A zu B
        /// </summary>
        /// <param name="angle">gefundener Winkel</param>
        /// <returns>Funktion erfolgreich</returns>
        public bool MeasureAngle(out double angle)
        {
            bool ret = false;
            angle = 0;
            StartFunction();
            this.GC.DisplayText(KeyValue.DistanceFromPointMessage);
            this.GC.InitSelection();
            this.GC.AddSelectionByType(typeof(solsaBex.InterfacePointBase));
            if (this.GC.SelectObject() == InputKind.InputSelect)
            {
                // The first pick has to be a named point, while the second only needs to be a
                // point object.
                if (this.GC.SelectedObject is torvaRel.CommonDataNamedPoint)
                {
                    solsaBex.InterfacePointBase point1 = (solsaBex.InterfacePointBase)this.GC.SelectedObject;
                    this.GC.DisplayText(KeyValue.DistanceFromEndPointMessage);
                    if (this.GC.SelectObject() == InputKind.InputSelect)
                    {
                        if (this.GC.SelectedObject is solsaBex.InterfacePointBase)
                        {
                            solsaBex.InterfacePointBase point2 = (solsaBex.InterfacePointBase)this.GC.SelectedObject;
                            // The direction from the first to the second point is scaled by
                            // 180/pi, so a direction of pi/2 is returned as 90.
                            angle = GeoTool.Get().CoordDirection(point1.X, point1.Y, point2.X, point2.Y) / Math.PI * 180;
                            ret = true;
                        }
                    }
                }
            }
            EndFunction();
            this.DrawCurrentData();
            return ret;
        }
        /// <summary>
        /// Punktmodus
        /// </summary>
        public enum PointModeDef { PointModeOnLine, PointModeAtStation, PointModeAtLead };
        /// <summary>
        /// Höhenmodus
        /// </summary>
        public enum ZModeDef { ByStartPoint, ByEndPoint, ByInterpolation, ByInput, ByPercent, ByDegree, ByFormule, ByHorizon };
        /// <summary>
        /// Ruft die benutzerdefinierte Punktnummer ab.
        /// </summary>
        /// <returns>Benutzerdefinierter Punkt.</returns>
        public virtual string GetCurrentPointNumber()
        {
            // Returns the stored custom number while custom numbering is on, and an empty string
            // otherwise.
            if (this.UseCustomPointNumber == true)
                return this.CustomPointNumber;
            else
                return "";
        }

        /// <summary>
        /// Virtuelle Methode zur Anzeige der Liniendaten in der GUI
        /// </summary>
        /// <param name="LinePA"></param>
        /// <param name="NamePA"></param>
        /// <param name="LinePE"></param>
        /// <param name="NamePE"></param>
        /// <param name="length2D"></param>
        /// <param name="length3D"></param>
        /// <param name="deltaX"></param>
        /// <param name="deltaY"></param>
        /// <param name="deltaZ"></param>
        public virtual void DisplayLineData(InterfacePointBase LinePA, string NamePA, InterfacePointBase LinePE, string NamePE, double length2D, double length3D, double deltaX, double deltaY, double deltaZ) { }
        /// <summary>
        /// Virtuelle Methode zur Anzeige der Punktdaten in der GUI
        /// </summary>
        /// <param name="xc"></param>
        /// <param name="yc"></param>
        /// <param name="zc"></param>
        public virtual void DisplayPointData(double xc, double yc, double zc) { }
        /// <summary>
        /// Virtuelle Methode zur Anzeige der gerechheten Punktdaten in der GUI
        /// </summary>
        /// <param name="xc"></param>
        /// <param name="yc"></param>
        /// <param name="zc"></param>
        public virtual void DisplayResultPointData(double xc, double yc, double zc) { }

        /// <summary>
        /// Virtuelle Methode zur Anzeige der gerechheten Stationsdaten in der GUI
        /// </summary>
        /// <param name="station"></param>
        public virtual void DisplayStation(double station) { }

    }

}
