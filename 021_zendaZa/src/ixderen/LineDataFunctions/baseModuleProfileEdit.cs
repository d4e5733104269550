using System.Collections.Generic;
using System.Linq;
using fennoNor;
using GeometrieManager;
using lorlaZa;
using solsaBex;
using torvaRel;
using static lorlaZa.graphicInteractiveContext;

namespace ixderen.LineDataFunctions
{
    /// <summary>
    /// Base of the tools that edit a line in its longitudinal profile, where the x axis is the
    /// station. A derived tool fixes the line mode (SetLineMode) and may add dragging steps.
    /// </summary>
    public abstract class baseModuleProfileEdit
    {
        public enum LineMode
        {
            Line,
            IDTYPE_VL_GEOMETRY_OBERKANTE,
            ParallelWithBorderOnlyVertical
        }

        /// <summary>
        /// The editing step that runs: what a station pick and the temporary drawing mean.
        /// </summary>
        public enum ProfileFunction
        {
            None,
            Height,
            EditHeight,
            CreatePipeCulvert,
            EditPipeCulvert,
            CreateTunnel,
            EditTunnel,
            EditEtageDueker
        }

        /// <summary>
        /// How the height editor sets the heights of the marked stations: to a value, by a delta
        /// to the previous station, with a slope from a base station, or by a delta to a horizon.
        /// </summary>
        public enum ZMode
        {
            Absolute,
            RelativeToPreviousPoint,
            WithSlope,
            RelativeToHorizon
        }

        /// <summary>Units of a slope.</summary>
        public enum AngleUnit
        {
            Percent,
            Permille,
            Degree
        }

        /// <summary>
        /// What a station pick does with the station's selection.
        /// </summary>
        public enum MarkMode
        {
            Mark,
            Demark,
            Toggle
        }

        protected LineMode currentLineMode;
        protected ProfileFunction currentFunction = ProfileFunction.None;
        /// <summary>Graphic of the profile window, and the context of its current pick.</summary>
        protected graphicDataSourceModule localGI;
        protected graphicInteractiveContext localGC;
        /// <summary>True while the first of two stations (a start) is picked.</summary>
        protected bool isStartStationSelection = true;
        /// <summary>The station under the mouse, or the last picked one.</summary>
        protected CommonDataProfileLineStation currentActiveStation;
        private double? startStation;
        private double? endStation;
        private readonly List<CommonDataProfileLineStation> selectedStations = new List<CommonDataProfileLineStation>();

        private ZMode heightMode = ZMode.Absolute;
        private isl_interface_dgmHorizon heightHorizon;
        private double slope;
        private AngleUnit slopeUnit = AngleUnit.Percent;

        public double CurrentHeightValue { get; set; }
        public double CurrentDeltaZ { get; set; }
        /// <summary>With a slope, the heights run from the previous (else the next) station.</summary>
        public bool BasePointIsPreviousPoint { get; set; } = true;

        public LineMode CurrentLineMode => currentLineMode;
        public ProfileFunction CurrentFunction => currentFunction;
        public CommonDataProfileLine CurrentProfileLine { get; protected set; }
        public isl_interface_VL_Definition.MeasureType CurrentMeasureType { get; set; } = isl_interface_VL_Definition.MeasureType.pipe;
        public IReadOnlyList<CommonDataProfileLineStation> SelectedStations => selectedStations;

        protected baseModuleProfileEdit()
        {
            SetLineMode();
        }

        /// <summary>
        /// Sets currentLineMode for the derived tool.
        /// </summary>
        protected abstract void SetLineMode();

        /// <summary>
        /// True while the edit control of the tool is shown; the base tool has none.
        /// </summary>
        protected virtual bool CheckChangeControl()
        {
            return true;
        }

        /// <summary>
        /// Dragging stops once the edit control is gone.
        /// </summary>
        public virtual void CallDraggingCheckChangeControlLocal(DraggingData dragging)
        {
            if (!CheckChangeControl())
            {
                dragging.IsDraggingActive = false;
            }
        }

        #region profile line and stations

        /// <summary>
        /// Opens the profile of a line for editing in the profile window.
        /// </summary>
        public void EditProfileLine(CommonDataNamedLine line)
        {
            if (line == null) return;
            CurrentProfileLine = CreateProfileLine(line);
            currentFunction = ProfileFunction.EditHeight;
            ShowEditForm(CurrentProfileLine);
        }

        /// <summary>
        /// Picks a line in the main graphic and makes its profile the current one.
        /// </summary>
        public virtual bool SelectLine(string displayText = "Bitte die Linie auswählen!")
        {
            CurrentProfileLine = null;
            graphicInteractiveContext gc = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            gc.AddSelectionByType(typeof(CommonDataNamedLine));
            gc.DisplayText(displayText);
            if (gc.SelectObject() == InputKind.InputSelect && gc.SelectedObject is CommonDataNamedLine line)
                CurrentProfileLine = CreateProfileLine(line);
            gc.CloseContextOnly();
            return CurrentProfileLine != null;
        }

        protected virtual CommonDataProfileLine CreateProfileLine(CommonDataNamedLine line)
        {
            return new CommonDataProfileLine(line);
        }

        protected virtual CommonDataProfileLineStation CreateStationObject()
        {
            return new CommonDataProfileLineStation();
        }

        /// <summary>
        /// A new station at the given station value, its height interpolated between its
        /// neighbours on the current profile line; null outside the line.
        /// </summary>
        protected CommonDataProfileLineStation CreateStationObject(double station)
        {
            if (!GetPrevAndNextStation(station, out CommonDataProfileLineStation prev, out CommonDataProfileLineStation next))
                return null;
            CommonDataProfileLineStation newStation = CreateStationObject();
            newStation.SetParentLine(CurrentProfileLine);
            newStation.StationValue = station;
            double length = next.StationValue - prev.StationValue;
            double t = length > 0 ? (station - prev.StationValue) / length : 0;
            newStation.Height = prev.Height + t * (next.Height - prev.Height);
            newStation.Radius = prev.Radius;
            InterpolateAdditionalStationValues(newStation, prev, next);
            return newStation;
        }

        /// <summary>
        /// Heights other than the profile height that a derived tool keeps per station.
        /// </summary>
        protected virtual void InterpolateAdditionalStationValues(CommonDataProfileLineStation station, CommonDataProfileLineStation prevStation, CommonDataProfileLineStation nextStation)
        {
        }

        /// <summary>
        /// The stations before and after a station value (the same station on a station or at the
        /// line end); false without a current line or before its start.
        /// </summary>
        protected bool GetPrevAndNextStation(double station, out CommonDataProfileLineStation prevStation, out CommonDataProfileLineStation nextStation)
        {
            prevStation = null;
            nextStation = null;
            if (CurrentProfileLine == null || CurrentProfileLine.StationList.Count == 0) return false;
            foreach (CommonDataProfileLineStation s in CurrentProfileLine.StationList)
            {
                if (s.StationValue <= station) prevStation = s;
                if (s.StationValue >= station && nextStation == null) nextStation = s;
            }
            if (nextStation == null) nextStation = prevStation;
            return prevStation != null && nextStation != null;
        }

        /// <summary>
        /// A station that stands for a vertex of the original line.
        /// </summary>
        protected bool IsStationOnKink(CommonDataProfileLineStation station)
        {
            return station != null && station.OriginalLink != null && station.VertexNumber > 0;
        }

        /// <summary>
        /// The point of a station value in the profile window, zero outside the line.
        /// </summary>
        protected GeoPoint GetPointOnProfileLine(double station)
        {
            CommonDataProfileLineStation s = CreateStationObject(station);
            if (s != null && CurrentProfileLine.GetStationCoordinates(s, out double x, out double y))
                return new GeoPoint(x, y);
            return new GeoPoint();
        }

        protected virtual double GetStationHeight(CommonDataProfileLineStation station)
        {
            return station.Height;
        }

        protected virtual void SetStationHeight(CommonDataProfileLineStation station, double newHeight)
        {
            station.Height = newHeight;
        }

        /// <summary>
        /// Vertices that shape the profile: the first, the last and every vertex where the slope
        /// (height over 2D length) changes by more than 1 mm. The given instances are returned.
        /// </summary>
        protected virtual IEnumerable<CommonDataLineVertex> GetSimplifiedVertices(IEnumerable<CommonDataLineVertex> originalVertices)
        {
            List<CommonDataLineVertex> vertices = originalVertices.ToList();
            if (vertices.Count < 3) return vertices;
            List<CommonDataLineVertex> result = new List<CommonDataLineVertex> { vertices[0] };
            double[] station = new double[vertices.Count];
            for (int i = 1; i < vertices.Count; i++)
                station[i] = station[i - 1] + System.Math.Sqrt(System.Math.Pow(vertices[i].X - vertices[i - 1].X, 2) + System.Math.Pow(vertices[i].Y - vertices[i - 1].Y, 2));
            int kept = 0;
            for (int i = 1; i < vertices.Count - 1; i++)
            {
                double length = station[i + 1] - station[kept];
                double z = length > 0 ? vertices[kept].Z + (vertices[i + 1].Z - vertices[kept].Z) * (station[i] - station[kept]) / length : vertices[kept].Z;
                if (System.Math.Abs(vertices[i].Z - z) > 0.001)
                {
                    result.Add(vertices[i]);
                    kept = i;
                }
            }
            result.Add(vertices[vertices.Count - 1]);
            return result;
        }

        protected virtual GeoObjectPolyline CreateIncompletePolyline(CommonDataProfileLine profileLine)
        {
            return profileLine.CreateIncompleteLine().CreatePolyline2D();
        }

        protected virtual List<CommonDataProfileLineStation> GetIncompleteStationList(CommonDataProfileLine profileLine)
        {
            return profileLine.GetTrueStationList();
        }

        /// <summary>
        /// Whether a new station may stand at this place; the base tool has no restriction.
        /// </summary>
        public virtual bool CheckFreeStation(CommonDataProfileLineStation station, out string message)
        {
            message = "";
            return true;
        }

        #endregion

        #region station selection

        protected bool TryGetStartStation(out double station)
        {
            station = startStation ?? 0;
            return startStation.HasValue;
        }

        protected bool TryGetEndStation(out double station)
        {
            station = endStation ?? 0;
            return endStation.HasValue;
        }

        protected void ToggleStationSelection(CommonDataProfileLineStation station)
        {
            if (!selectedStations.Remove(station)) selectedStations.Add(station);
            currentActiveStation = station;
            HighlightAll();
        }

        /// <summary>
        /// Draws the selected stations highlighted in the temporary graphic.
        /// </summary>
        protected void HighlightAll()
        {
            if (localGI == null || CurrentProfileLine == null) return;
            localGI.TGL.Clear();
            foreach (CommonDataProfileLineStation s in selectedStations)
                CurrentProfileLine.HighlightStation(localGI.TGL, CurrentProfileLine.GetStationIndex(s));
            localGI.RedrawTemp();
        }

        protected virtual void SelectStationsLocal(bool allowMultiSelect, MarkMode markMode)
        {
        }

        protected virtual string GetSelectStationDisplayText()
        {
            return "Bitte Punkt auswählen!";
        }

        /// <summary>
        /// While a station is dragged: the station under the mouse becomes the active one, the
        /// start or the end station by isStartStationSelection.
        /// </summary>
        public virtual void CallDraggingSelectFreeStationLocal(DraggingData dragging)
        {
            if (!dragging.IsDraggingActive || CurrentProfileLine == null) return;
            CommonDataProfileLineStation first = CurrentProfileLine.GetFirstStation();
            CommonDataProfileLineStation last = CurrentProfileLine.GetLastStation();
            if (first == null || last == null) return;
            if (!CurrentProfileLine.GetStationCoordinates(first, out double x0, out double y0)) return;
            double station = System.Math.Max(first.StationValue, System.Math.Min(last.StationValue, first.StationValue + dragging.World.X - x0));
            CommonDataProfileLineStation active = CreateStationObject(station);
            if (active == null) return;
            currentActiveStation = active;
            if (isStartStationSelection) startStation = station;
            else endStation = station;
            dragging.DGL.AddText2D("Station: " + garvotorFormat.format(station, 3), dragging.World.X, dragging.World.Y, 1.0);
        }

        #endregion

        #region height editing

        /// <summary>The fixed height modes, as listed in the height editor before the horizons.</summary>
        public static object[] GetZModeRange()
        {
            return new object[] { ZMode.Absolute, ZMode.RelativeToPreviousPoint, ZMode.WithSlope };
        }

        /// <summary>Entries past the fixed modes are horizons.</summary>
        public static ZMode GetHeightMode(int index)
        {
            return index >= 0 && index < 3 ? (ZMode)index : (index < 0 ? ZMode.Absolute : ZMode.RelativeToHorizon);
        }

        public static object[] GetUnitRange()
        {
            return new object[] { AngleUnit.Percent, AngleUnit.Permille, AngleUnit.Degree };
        }

        public static AngleUnit GetUnit(int index)
        {
            return index > 0 && index < 3 ? (AngleUnit)index : AngleUnit.Percent;
        }

        public CommonDataProfileLine GetCurrentProfileLine()
        {
            return CurrentProfileLine;
        }

        public void SetCurrentMeasureType(isl_interface_VL_Definition.MeasureType measureType)
        {
            CurrentMeasureType = measureType;
        }

        public void SetConstructionData(ZMode mode, isl_interface_dgmHorizon horizon)
        {
            heightMode = mode;
            heightHorizon = horizon;
        }

        public void SetSlope(double value, AngleUnit unit)
        {
            slope = value;
            slopeUnit = unit;
        }

        /// <summary>
        /// The slope value given in the unit set last, converted to the new unit.
        /// </summary>
        public double ConvertAngle(double value, AngleUnit newUnit)
        {
            double tangent = ToTangent(value, slopeUnit);
            switch (newUnit)
            {
                case AngleUnit.Permille: return tangent * 1000.0;
                case AngleUnit.Degree: return System.Math.Atan(tangent) * 180.0 / System.Math.PI;
                default: return tangent * 100.0;
            }
        }

        private static double ToTangent(double value, AngleUnit unit)
        {
            switch (unit)
            {
                case AngleUnit.Permille: return value / 1000.0;
                case AngleUnit.Degree: return System.Math.Tan(value * System.Math.PI / 180.0);
                default: return value / 100.0;
            }
        }

        /// <summary>
        /// Opens the height editor for the marked stations.
        /// </summary>
        public void EditStationHeights()
        {
            currentFunction = ProfileFunction.EditHeight;
            ShowEditHeight();
        }

        /// <summary>
        /// Applies the running function: the heights of the marked stations, or the culvert.
        /// </summary>
        public void ApplyFunctionData()
        {
            bool applied;
            if (currentFunction == ProfileFunction.CreatePipeCulvert || currentFunction == ProfileFunction.CreateTunnel)
                applied = ApplyCreatePipeCulvert();
            else if (currentFunction == ProfileFunction.EditPipeCulvert || currentFunction == ProfileFunction.EditTunnel)
                applied = ApplyEditPipeCulvert();
            else
                applied = SetMarkedStationHeights() && ApplyEditStationHeights();
            if (applied)
            {
                RefreshEditFunction();
                UpdateUITable();
            }
        }

        /// <summary>
        /// Sets the heights of the marked stations in station order by the height mode.
        /// </summary>
        protected bool SetMarkedStationHeights()
        {
            if (CurrentProfileLine == null || selectedStations.Count == 0) return false;
            List<CommonDataProfileLineStation> stations = CurrentProfileLine.StationList;
            List<CommonDataProfileLineStation> marked = selectedStations.OrderBy(st => st.StationValue).ToList();
            if (!BasePointIsPreviousPoint && heightMode == ZMode.WithSlope) marked.Reverse();
            GeoConnectedCurve axis = heightMode == ZMode.RelativeToHorizon ? CurrentProfileLine.OriginalLink?.GetOriginal()?.CreateCurve() : null;
            foreach (CommonDataProfileLineStation station in marked)
            {
                int index = stations.IndexOf(station);
                int baseIndex = BasePointIsPreviousPoint || heightMode != ZMode.WithSlope ? index - 1 : index + 1;
                CommonDataProfileLineStation baseStation = baseIndex >= 0 && baseIndex < stations.Count ? stations[baseIndex] : null;
                switch (heightMode)
                {
                    case ZMode.Absolute:
                        SetStationHeight(station, CurrentHeightValue);
                        break;
                    case ZMode.RelativeToPreviousPoint:
                        if (baseStation != null) SetStationHeight(station, GetStationHeight(baseStation) + CurrentDeltaZ);
                        break;
                    case ZMode.WithSlope:
                        if (baseStation != null)
                            SetStationHeight(station, GetStationHeight(baseStation) + ToTangent(slope, slopeUnit) * (station.StationValue - baseStation.StationValue));
                        break;
                    case ZMode.RelativeToHorizon:
                        GeoPoint point = new GeoPoint();
                        if (axis != null && heightHorizon != null && axis.GetClosestSegment(station.StationValue, ref point, out int _, out int _)
                            && heightHorizon.IF_GetZCoordOnPoint(point, out double z))
                            SetStationHeight(station, z + CurrentDeltaZ);
                        break;
                }
                SynchronizeValuesOfClosedLine(station);
            }
            return true;
        }

        /// <summary>
        /// On a closed line the first and the last station stand on the same point: a height
        /// given to one of them goes to the other.
        /// </summary>
        public void SynchronizeValuesOfClosedLine(CommonDataProfileLineStation station)
        {
            if (CurrentProfileLine == null || !CurrentProfileLine.IsClosed()) return;
            if (!CurrentProfileLine.IsFirstVertex(station) && !CurrentProfileLine.IsLastVertex(station)) return;
            CommonDataProfileLineStation other = CurrentProfileLine.GetOtherEndStation(station);
            if (other != null && other != station) SetStationHeight(other, GetStationHeight(station));
        }

        public void MarkAllStations()
        {
            if (CurrentProfileLine == null) return;
            selectedStations.Clear();
            selectedStations.AddRange(CurrentProfileLine.StationList);
            HighlightAll();
        }

        public void DemarkAllStations()
        {
            selectedStations.Clear();
            HighlightAll();
        }

        public void ReverseMarkAllStations()
        {
            if (CurrentProfileLine == null) return;
            List<CommonDataProfileLineStation> unmarked = CurrentProfileLine.StationList.Where(st => !selectedStations.Contains(st)).ToList();
            selectedStations.Clear();
            selectedStations.AddRange(unmarked);
            HighlightAll();
        }

        /// <summary>Marks the stations without a height.</summary>
        public void MarkNullHeightStations()
        {
            if (CurrentProfileLine == null) return;
            selectedStations.Clear();
            selectedStations.AddRange(CurrentProfileLine.StationList.Where(st => System.Math.Abs(GetStationHeight(st)) < 0.0005));
            HighlightAll();
        }

        public void MarkStationsLocal()
        {
            SelectStationsLocal(true, MarkMode.Toggle);
        }

        /// <summary>Picks a start and an end station and marks the stations between them.</summary>
        public void MarkStationListLocal()
        {
            MarkStationRangeLocal(MarkMode.Mark);
        }

        /// <summary>Picks a start and an end station and demarks the stations between them.</summary>
        public void DemarkStationListLocal()
        {
            MarkStationRangeLocal(MarkMode.Demark);
        }

        /// <summary>Picks a start and an end station and reverses the marks between them.</summary>
        public void ReverseMarkStationListLocal()
        {
            MarkStationRangeLocal(MarkMode.Toggle);
        }

        private void MarkStationRangeLocal(MarkMode markMode)
        {
            SelectFreeStationLocal(true);
            SelectFreeStationLocal(false);
            if (CurrentProfileLine == null || !TryGetStartStation(out double from) || !TryGetEndStation(out double to)) return;
            if (from > to)
            {
                double swap = from;
                from = to;
                to = swap;
            }
            foreach (CommonDataProfileLineStation st in CurrentProfileLine.StationList.Where(s => s.StationValue >= from && s.StationValue <= to))
            {
                if (markMode == MarkMode.Toggle || (markMode == MarkMode.Mark) != selectedStations.Contains(st))
                {
                    if (!selectedStations.Remove(st)) selectedStations.Add(st);
                }
            }
            HighlightAll();
        }

        /// <summary>
        /// Drops the vertices of the original line that do not shape its profile
        /// (GetSimplifiedVertices) and shows the simplified profile.
        /// </summary>
        public void SimplifyProfileLine()
        {
            CommonDataNamedLine line = CurrentProfileLine?.OriginalLink.GetOriginal();
            if (line == null) return;
            List<CommonDataLineVertex> kept = GetSimplifiedVertices(line.VertexList).ToList();
            line.VertexList.RemoveAll(v => !kept.Contains(v));
            CurrentProfileLine = CreateProfileLine(line);
            selectedStations.Clear();
            RefreshEditFunction();
        }

        /// <summary>Draws the stations that stand for vertices of the original line highlighted.</summary>
        public void HighlightOriginalVertices()
        {
            if (localGI == null || CurrentProfileLine == null) return;
            foreach (CommonDataProfileLineStation st in CurrentProfileLine.StationList.Where(IsStationOnKink))
                CurrentProfileLine.HighlightStation(localGI.TGL, CurrentProfileLine.GetStationIndex(st));
            localGI.RedrawTemp();
        }

        /// <summary>
        /// Redraws the profile and the running function. The table is not built again here: the
        /// edit window calls this when its focused row changes, and a new table moves the focus.
        /// </summary>
        public void RefreshEditFunction()
        {
            DrawCurrentData();
            DrawTempData();
        }

        public void SetFreeStartStationLocal()
        {
            SelectFreeStationLocal(true);
        }

        public void SetFreeEndStationLocal()
        {
            SelectFreeStationLocal(false);
        }

        /// <summary>
        /// Picks a station anywhere on the profile with the mouse (start or end station).
        /// </summary>
        private void SelectFreeStationLocal(bool isStart)
        {
            if (localGI == null) return;
            isStartStationSelection = isStart;
            localGC = localGI.CreateInteractiveContext();
            localGC.SetDraggingFunction(CallDraggingSelectFreeStationLocal);
            localGC.DisplayText(GetSelectStationDisplayText());
            localGC.InputCoord(false);
            localGC.CloseContextOnly();
            UpdateUITable();
        }

        public void CheckAndSetFunctionsEnabled(bool enabled)
        {
            SetFunctionsEnabled(enabled);
        }

        /// <summary>Ends the running function and frees the window.</summary>
        public void CloseFunction()
        {
            currentFunction = ProfileFunction.None;
            startStation = null;
            endStation = null;
            selectedStations.Clear();
            ClearControlsDockPanelRight();
            SetFunctionsEnabled(true);
            DrawTempData();
        }

        #endregion

        #region drawing and hooks of the edit window

        /// <summary>
        /// The graphic of the profile window the tool draws into.
        /// </summary>
        public void SetLocalGraphic(graphicDataSourceModule gi)
        {
            localGI = gi;
        }

        public void DrawCurrentData()
        {
            if (localGI == null || CurrentProfileLine == null) return;
            localGI.GL.Clear();
            CurrentProfileLine.drawObject(localGI.GL);
            localGI.RedrawAll();
        }

        /// <summary>
        /// Writes the display list to a DXF/DWG file on the given layer once the export dialog is
        /// confirmed.
        /// </summary>
        public void ExportDXF(localDisplayList displaylist, string layerName)
        {
            telnoVex.IF dxfInterface = telnoVex.IF.Get();
            dxfInterface.CallDialogModeless(false, false);
            telnoVex.ToolExport exportTool = dxfInterface.GetExportTool();
            exportTool.CallDialog(false);
            if (!exportTool.PerformExport) return;
            exportTool.CreateDatabase();
            exportTool.ResetExportModules();
            exportTool.AddExportModule(new telnoVex.ToolExportModule());
            exportTool.AddDisplayList(displaylist, layerName, false);
            exportTool.ShowDatabase();
        }

        /// <summary>The export button of the edit window: its profile control exports.</summary>
        public void CallExportDXF()
        {
            editForm?.GetInternalControl().StartExportDXF();
        }

        public void DrawTempData()
        {

            if (localGI == null) return;
            localGI.TGL.Clear();
            DrawTempFunctionData(localGI.TGL);
            localGI.RedrawTemp();
        }

        public void DrawTempFunctionData(localDisplayList TGL)
        {
            if (currentFunction == ProfileFunction.CreatePipeCulvert || currentFunction == ProfileFunction.CreateTunnel)
                DrawTempCreatePipeCulvert(TGL);
            else if (currentFunction == ProfileFunction.EditPipeCulvert || currentFunction == ProfileFunction.EditTunnel)
                DrawTempEditPipeCulvert(TGL);
        }

        protected virtual void DrawTempCreatePipeCulvert(localDisplayList TGL) { }
        protected virtual void DrawTempEditPipeCulvert(localDisplayList TGL) { }

        /// <summary>
        /// Writes the edited heights back to the original line.
        /// </summary>
        protected virtual bool ApplyEditStationHeights()
        {
            if (CurrentProfileLine == null) return false;
            CurrentProfileLine.ApplyChangesToOriginalLine();
            return true;
        }

        protected virtual bool ApplyCreatePipeCulvert() => false;
        protected virtual bool ApplyEditPipeCulvert() => false;

        // Hooks of the edit window, filled by the program's user interface.
        protected virtual void ShowEditForm(CommonDataProfileLine profileLine) { }
        protected virtual void ShowEditHeight() { }
        protected virtual void SetFunctionsEnabled(bool enabled) { }
        protected virtual void UpdateUITable() { }
        protected virtual void ClearControlsDockPanelRight() { }
        protected virtual void StartGlobalPointSelection() { }
        protected virtual void StopGlobalPointSelection() { }

        // The edit window shown by ShowForm; the controls of the functions go into its dock panels.
        protected solsaBex.isl_interface_LaengsschnittForm editForm;

        protected void ShowForm(solsaBex.isl_interface_LaengsschnittForm form)
        {
            editForm = form;
            form.ShowForm();
        }

        /// <summary>
        /// Shows the control of a function in a dock panel of the edit window; the function becomes the current one.
        /// </summary>
        protected void AddControlToDockPanel(string title, bool isLeft, DevExpress.XtraEditors.XtraUserControl control, ProfileFunction function = ProfileFunction.None)
        {
            if (function != ProfileFunction.None)
            {
                currentFunction = function;
            }
            editForm?.AddControlToDockPanel(title, isLeft, control);
        }

        #endregion

        /// <summary>
        /// Shows the station under the mouse next to the cursor.
        /// </summary>
        public virtual void CallDraggingStationsLocal(DraggingData dragging)
        {
            if (!dragging.IsDraggingActive) return;
            dragging.DGL.AddText2D("Station: " + garvotorFormat.format(dragging.World.X, 3), dragging.World.X, dragging.World.Y, 1.0);
        }
    }
}
