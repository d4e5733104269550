using briraVik.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using GeometrieManager;
using static dalnoRix.EQPAxisTool;
using ixderen;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using solvino;
using calvaTec.DataStructures;
using lorlaZa;
using solbeNia;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace calvaTec
{
    [Obfuscation(Exclude =true)]
    public partial class gmStationedAreaFunctions
    {
        /// <summary>
        /// Picks which of the three prepared areas in _stationedAreas is current while creating; in
        /// edit mode the area given to EstablishConnection is used instead.
        /// </summary>
        public enum CreationModes
        {
            Selection,
            Calculation,
            ByEdgeLine
        }

        /// <summary>
        /// Stations selected in the station table of the dialog; the base has no table.
        /// </summary>
        public virtual IEnumerable<IAxisStation> GetSelectedStations()
        {
            // The base returns an empty sequence, so DrawStations draws nothing unless a derived
            // dialog overrides this.
            return Enumerable.Empty<IAxisStation>();
        }

        /// <summary>
        /// Reloads the axis data shown in the dialog; the base has no dialog.
        /// </summary>
        public virtual void RefreshAxisEditingData()
        {
        }

        /// <summary>
        /// Repaints the station table of the dialog; the base has no table.
        /// </summary>
        public virtual void RefreshDataTable(bool useNewDataSource = false)
        {
        }

        /// <summary>
        /// Shared handle set by EstablishConnection or the Instance setter; the last connected
        /// object wins.
        /// </summary>
        private static gmStationedAreaFunctions _instance;
        private gmObjectBase _currentGMObject;
        private gmStationedArea _currentStationedArea;
        /// <summary>
        /// Set by SwitchCreationMode and consumed once by RefreshCurrentData, which passes it to
        /// RefreshDataTable and then clears it.
        /// </summary>
        private bool _currentStationedAreaHasSwitched;
        private bool _editMode;

        /// <summary>
        /// One working area per creation mode, so switching modes while creating keeps each mode's
        /// own results; side lines set while creating go into all three.
        /// </summary>
        private Dictionary<CreationModes, gmStationedArea> _stationedAreas = new Dictionary<CreationModes, gmStationedArea>
        {
            {CreationModes.Selection, new gmStationedArea() },
            {CreationModes.Calculation, new gmStationedArea()},
            {CreationModes.ByEdgeLine, new gmStationedArea()}
        };

        /// <summary>
        /// Read from the base module's graphic connection at construction; DrawArrowLines reassigns
        /// it.
        /// </summary>
        private graphicDataSourceModule GI { get; set; } = baseModuleInterface._Instance.graphicConnection;



        private graphicInteractiveContext GIC { get; set; }

        public gmStationedArea CurrentStationedArea
        {
            get
            {
                return _currentStationedArea;
            }
        }

        public bool EditMode
        {
            get
            {
                return _editMode;
            }
        }

        public static gmStationedAreaFunctions Instance
        {
            get
            {
                return _instance;
            }

            set
            {
                _instance = value;
            }
        }

        public gmStationedAreaFunctions()
        {

        }

        /// <summary>
        /// Must run before the other members, which read the object, area and mode stored here.
        /// Outside edit mode, or without a gm object, it only stores them; in edit mode it makes
        /// the object's stationed area visible and, given an area, sets stationary area
        /// calculation.
        /// </summary>
        public void EstablishConnection(gmObjectBase gmObject, gmStationedArea stationedArea, bool edit)
        {
            _instance = this;
            _currentGMObject = gmObject;
            _currentStationedArea = stationedArea;
            _editMode = edit;

            if (!_editMode || _currentGMObject == null)
            {
                return;
            }

            _currentGMObject.IsStationedAreaVisible = true;

            if (_currentStationedArea == null)
            {
                return;
            }

            _currentGMObject.AreaCalculationMode = gmObjectBase.AreaCalculationModeDef.Stationary;
        }

        public void SwitchCreationMode(CreationModes creationMode, bool doRefresh = true)
        {
            // The flag is set even in edit mode, where the area stays the one from
            // EstablishConnection, so the next refresh still asks RefreshDataTable for a new data
            // source.
            _currentStationedAreaHasSwitched = true;

            if (_editMode)
            {
                return;
            }

            _currentStationedArea = _stationedAreas[creationMode];

            if (!doRefresh)
            {
                return;
            }

            RefreshCurrentData(true, true);
        }

        public CommonDataLinkedPartLine GetSideLine1()
        {
            return _currentStationedArea?.EdgeLine1;
        }

        /// <summary>
        /// In edit mode only the current area changes, and nothing happens without one; while
        /// creating, the line goes into all three mode areas so a mode switch keeps it.
        /// SetSideLine2 follows the same rule.
        /// </summary>
        public void SetSideLine1(CommonDataLinkedPartLine line)
        {
            if (_editMode)
            {
                if (_currentStationedArea == null)
                {
                    return;
                }

                _currentStationedArea.EdgeLine1 = line;
                return;
            }

            foreach (gmStationedArea stationedArea in _stationedAreas.Values)
            {
                stationedArea.EdgeLine1 = line;
            }
        }

        public CommonDataLinkedPartLine GetSideLine2()
        {
            return _currentStationedArea?.EdgeLine2;
        }

        public void SetSideLine2(CommonDataLinkedPartLine line)
        {
            if (_editMode)
            {
                if (_currentStationedArea == null)
                {
                    return;
                }

                _currentStationedArea.EdgeLine2 = line;
                return;
            }

            foreach (gmStationedArea stationedArea in _stationedAreas.Values)
            {
                stationedArea.EdgeLine2 = line;
            }
        }

        public EQPTAxisDef GetMiddleAxis()
        {
            return _currentStationedArea?.InternalAxis;
        }

        /// <summary>
        /// Without a current area the line is dropped silently.
        /// </summary>
        public void SetMiddleAxisLine(CommonDataNamedLine line)
        {
            if (_currentStationedArea == null)
            {
                return;
            }

            _currentStationedArea.MiddleAxisLine = line;
        }

        public EQPTAxisDef GetMiddleAxisLimitedByLongestEdgeLine()
        {
            return _currentStationedArea?.GetMiddleAxisLimitedByLongestEdgeLine();
        }

        /// <summary>
        /// Registers EditLineCallback with the line editor so each edited line triggers a full
        /// refresh; RemoveEditLineCallback undoes it.
        /// </summary>
        public void SetEditLineCallback()
        {
            baseModuleLineEdit.SetEditLineCallback(EditLineCallback);
        }

        public void EditLineCallback(CommonDataNamedLine line)
        {
            RefreshCurrentData(true, true);
        }

        public void RemoveEditLineCallback()
        {
            baseModuleLineEdit.RemoveEditLineCallback();
        }

        public void RefreshCurrentData()
        {
            RefreshCurrentData(true);
        }

        /// <summary>
        /// Order: reload axis editing data, optionally recalculate stations, draw, then refresh the
        /// table. A current area is required for recalculating and for drawing outside edit mode.
        /// </summary>
        public void RefreshCurrentData(bool recalculate, bool refreshAxisEditingData = false)
        {
            if (refreshAxisEditingData)
            {
                RefreshAxisEditingData();
            }

            if (recalculate)
            {
                bool res = _currentStationedArea.CalculateStations();
            }
            DrawCurrentData();
            // A new table data source is requested only on the first refresh after a mode switch.
            RefreshDataTable(_currentStationedAreaHasSwitched);
            _currentStationedAreaHasSwitched = false;
        }

        /// <summary>
        /// Stores the current area on the gm object and clears the temporary graphics, removing the
        /// preview.
        /// </summary>
        public void ApplyData()
        {
            _currentGMObject.AddStationedArea(_currentStationedArea);
            GI.TGL.Clear();
            GI.RedrawTemp();
        }

        /// <summary>
        /// In edit mode the area shows through the gm object's rebuild and node reloads; while
        /// creating, station texts are rebuilt and the area is drawn on the temporary list.
        /// Selected stations are drawn on top in both cases.
        /// </summary>
        public void DrawCurrentData()
        {
            localDisplayList GL = GI.CreateTemporaryDisplayList();

            if (_editMode)
            {
                _currentGMObject.RebuildAndRedraw(false);
                gmModuleInterface._Instance.RefreshBufferedNodes();
                gmModuleInterface._Instance.RefreshModuleNodes();
                gmModuleUI._Instance.ReloadNodes();
            }
            else
            {
                _currentStationedArea.CreateStationText();
                bool res = _currentStationedArea.DrawTemp(GI.TGL);
            }

            DrawStations(GI.TGL, GetSelectedStations());
            GI.RedrawTemp();
        }

        /// <summary>
        /// For each non-null station, draws in magenta the line CreateLineAtStation builds on the
        /// limited middle axis at the station value; stations where no line is built are skipped.
        /// </summary>
        private void DrawStations(localDisplayList GL, IEnumerable<IAxisStation> stations)
        {
            GeoLine line = new GeoLine();
            GeoPoint pt = new GeoPoint();

            // Computed once for all stations and needed to be non-null whenever a non-null station
            // is present, since it is used inside the loop.
            EQPTAxisDef middleAxis = GetMiddleAxisLimitedByLongestEdgeLine();

            GL.AddColorDef(System.Drawing.Color.Magenta);

            using (IEnumerator<IAxisStation> enumerator = stations.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    IAxisStation axisStation = enumerator.Current;

                    if (axisStation == null)
                    {
                        continue;
                    }

                    if (middleAxis.CreateLineAtStation(axisStation.StationValue, 2, 2, ref line, ref pt))
                    {
                        GL.AddLine2D(line);
                    }
                }
            }
        }

        /// <summary>
        /// Redraws the current area on the temporary list through DrawTemp with an extra true
        /// argument; SelectMainLine calls this right before SelectArrowLine.
        /// </summary>
        private void DrawArrowLines()
        {
            // Takes the base module's current graphic connection before drawing.
            GI = baseModuleInterface._Instance.graphicConnection;
            localDisplayList GL = GI.CreateTemporaryDisplayList(); //neue Instanz von diesem Displaylist, GL aber immer noch an CurrentSegment gebunden...
            bool res = _currentStationedArea.DrawTemp(GI.TGL, true);

            GI.RedrawTemp();
        }

        /// <summary>
        /// Replaces the current area's stations with defaults from its middle axis, kept to the
        /// edge-line range, then recalculates. Skipped in edit mode, for an axis-linked area, or
        /// when the internal axis or either edge line is missing.
        /// </summary>
        public void CreateDefaultStations()
        {
            if (EditMode || _currentStationedArea.HasAxisLink || _currentStationedArea.InternalAxis == null || _currentStationedArea.EdgeLine1 == null || _currentStationedArea.EdgeLine2 == null)
            {
                return;
            }

            _currentStationedArea.AxisStationList.Clear();
            IEnumerable<IAxisStation> stations = _currentStationedArea.GetMiddleAxisStations();

            stations = _currentStationedArea.GetStationsInsideRange(stations);
            _currentStationedArea.AddStations(stations);

            bool res = _currentStationedArea.CalculateStations();
        }

        /// <summary>
        /// Lets the user pick one gm arrow line in a fresh interactive context and returns its
        /// internal line, or null when nothing was selected; the context is closed on both paths.
        /// </summary>
        private CommonDataNamedLine SelectArrowLine()
        {
            gmArrowLine arrowLine = null;

            GIC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(false);

            GIC.DisplayText(Resources.messageSelectLineOnBoundary);

            GIC.AddSelectionByType(typeof(gmArrowLine));
            GIC.SelectWithTemporaryGrafic();

            if (GIC.SelectObject() == InputKind.InputSelect)
            {
                arrowLine = (gmArrowLine)GIC.SelectedObject;
                GIC.DisplayText(Resources.messageLineOnBoundaryUpdated);
            }

            GIC.CloseContextOnly();

            return (CommonDataNamedLine)arrowLine?.IF_GetInternalLine();
        }

        public void SelectSideLine1()
        {
            SelectSideLine(true);
        }

        public void SelectSideLine2()
        {
            SelectSideLine(false);
        }

        public void SelectSideLine(bool first)
        {
            CommonDataLinkedPartLine oldLine = first ? GetSideLine1() : GetSideLine2();
            CommonDataLinkedPartLine originalLine = (CommonDataLinkedPartLine)oldLine?.CreateCopy(true);
            // The editor fills this new empty line, so the old line object itself is never edited.
            oldLine = new CommonDataLinkedPartLine();

            DrawCurrentData();

            // Keeps the temporary drawing from DrawCurrentData on screen while the editor runs.
            baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(true);

            baseModuleLineEdit._Instance.SetSpecialGMObjectSelectionForSegmentMode(true, new List<garvotor_interface_gmObjectBase>() { _currentGMObject });

            if (!baseModuleLineEdit._Instance.CreateNewLineBySegmentModeOnly(false, oldLine))
            {
                return;
            }

            oldLine.Name = first ? Resources.GMSideLine : Resources.GMSideLine2;

            // With no previous line the copy is null, so this fallback clears the side line.
            if (oldLine.VertexList.Count == 0) //bei falscher Richtung
            {
                oldLine = originalLine;
            }

            if (first)
            {
                SetSideLine1(oldLine);
            }
            else
            {
                SetSideLine2(oldLine);
            }
            RefreshCurrentData(true, true);
        }

        /// <summary>
        /// Lets the user pick a position on the limited middle axis and returns a new custom
        /// station there, not yet added to the area. Returns null when that axis is missing, has no
        /// stations, or picking is cancelled.
        /// </summary>
        public gmStationaryObject SelectStation()
        {
            EQPTAxisDef middleAxisLimited = GetMiddleAxisLimitedByLongestEdgeLine();

            if (middleAxisLimited == null || middleAxisLimited.AxisStations.Count == 0)
            {
                return null;
            }

            DrawCurrentData();

            CommonDataNamedLine middleAxisAsLine = new CommonDataNamedLine();
            middleAxisAsLine.SetLineDataByAxis(middleAxisLimited);

            baseModuleLineEdit._Instance.SetCurrentLine(middleAxisAsLine);
            baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(!_editMode);

            double selectedStationValue;

            if (!baseModuleLineEdit._Instance.SelectStationOnLine(middleAxisLimited, out selectedStationValue, Resources.messageSelectStationOnArea))
            {
                return null;
            }

            return new gmStationaryObject(selectedStationValue, IAxisStation.StationOrigins.Custom);
        }

        /// <summary>
        /// Hands the area to the shared station-change function, then refreshes without running
        /// CalculateStations.
        /// </summary>
        public void MoveStationes()
        {
            ixderen.FUNCTIONS.baseModuleFunctionStationedAreaChangeStation.CallFunction(_currentStationedArea);
            RefreshCurrentData(false, true);
        }

        /// <summary>
        /// Repeats selection until the user stops picking; each station the area actually removes
        /// triggers a refresh without recalculation, so several stations can go in one call.
        /// </summary>
        public void RemoveStation()
        {
            gmStationaryObject stationToRemove = null;

            while (SelectStationaryObject(out stationToRemove))
            {
                if (_currentStationedArea.RemoveStation(stationToRemove))
                {
                    RefreshCurrentData(false, true);
                }
            }
        }

        /// <summary>
        /// Only stationary objects passing CheckStationSelection, that is members of the current
        /// area, can be picked; temporary graphics are used only outside edit mode.
        /// </summary>
        private bool SelectStationaryObject(out gmStationaryObject selectedStationObj)
        {
            bool gotAnSelection = false;
            selectedStationObj = null;

            GIC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(_editMode);
            GIC.SetSelectionDelegate(CheckStationSelection);
            GIC.DisplayText(Resources.messageSelectStationOnArea);
            GIC.AddSelectionByType(typeof(gmStationaryObject));
            if (!_editMode)
            {
                GIC.SelectWithTemporaryGrafic();
            }

            if (GIC.SelectObject() == InputKind.InputSelect)
            {
                selectedStationObj = (gmStationaryObject)GIC.SelectedObject;
                GIC.DisplayText(Resources.messageCanMoveStationByMouse);

                gotAnSelection = true;
            }

            GIC.CloseContextOnly();

            return gotAnSelection;
        }

        /// <summary>
        /// Rejects anything that is not a stationary object, then defers to the current area's
        /// membership test.
        /// </summary>
        public bool CheckStationSelection(object connectedObject)
        {
            if (!(connectedObject is gmStationaryObject existingStation))
            {
                return false;
            }

            return _currentStationedArea.ContainsStation(existingStation);
        }

        /// <summary>
        /// Draws the arrow lines, lets the user pick the main line and returns the other edge line
        /// in otherLine, matched by reference. A pick that is neither edge line gives a null
        /// otherLine; without a current area both are null.
        /// </summary>
        private CommonDataNamedLine SelectMainLine(out CommonDataNamedLine otherLine)
        {
            otherLine = null;

            if (_currentStationedArea == null)
            {
                return null;
            }

            CommonDataLinkedPartLine origEdgeLine1 = GetSideLine1();
            CommonDataLinkedPartLine origEdgeLine2 = GetSideLine2();

            DrawArrowLines();

            CommonDataNamedLine mainLine = SelectArrowLine();
            otherLine = mainLine == origEdgeLine1 ? origEdgeLine2 : mainLine == origEdgeLine2 ? origEdgeLine1 : null;

            return mainLine;
        }

        //trassenübergreifende stationierte Flächen
        /// <summary>
        /// gibt die Achse der stationierten Fläche nach der Bearbeitung der Dockingelemente frei, so dass sie im temporären Grafik-Layer gezeichnet werden kann
        /// </summary>
        /// <param name="axis"></param>
        public void SetAxisLink(IAxisObject axis)
        {
            if (_currentStationedArea == null)
            {
                return;
            }
            _currentStationedArea.SetAxisLink(axis);

            RefreshCurrentData(true, true);
        }

        /// <summary>
        /// Selection mode has no middle axis construction and returns false.
        /// </summary>
        public bool CreateMiddleAxis(CreationModes creationMode)
        {
            switch (creationMode)
            {
                case CreationModes.ByEdgeLine:
                    return CreateMiddleAxisLineBySideLine();
                case CreationModes.Calculation:
                    return CreateMiddleAxisLineByCalculation();
                default:
                    return false;
            }
        }

        // mit seitlicher Linie
        public bool CreateMiddleAxisLineBySideLine()
        {
            CommonDataNamedLine secondLine = null;
            var mainLine = SelectMainLine(out secondLine);
            return CreateMiddleAxisLineBySideLine(mainLine, secondLine);
        }

        /// <summary>
        /// Builds the middle axis as a parallel-with-border line between the two edge lines and
        /// stores it on the current area.
        /// </summary>
        public bool CreateMiddleAxisLineBySideLine(CommonDataNamedLine mainLine, CommonDataNamedLine otherLine)
        {
            if (_currentStationedArea == null || mainLine == null || otherLine == null)
            {
                return false;
            }

            CommonDataLinkedPartLine origEdgeLine1 = GetSideLine1();
            CommonDataLinkedPartLine origEdgeLine2 = GetSideLine2();

            // Both lines must be the area's two distinct edge lines, compared by reference; the
            // same line twice or a line from elsewhere is rejected.
            if (mainLine == otherLine || mainLine != origEdgeLine1 && mainLine != origEdgeLine2 || otherLine != origEdgeLine1 && otherLine != origEdgeLine2)
            {
                return false;
            }

            CommonDataNamedLine middleAxisLine = baseModuleLineEditStationedArea._Instance.PerformCreateParallelWithBorderLine(mainLine, otherLine, 0, "", true, false);
            SetMiddleAxisLine(middleAxisLine);

            return true;
        }

        public bool CreateMiddleAxisLineByCalculation()
        {
            CommonDataNamedLine secondLine = null;
            var mainLine = SelectMainLine(out secondLine);
            return CreateMiddleAxisLineByCalculation(mainLine, secondLine);
        }

        /// <summary>
        /// All checks are left to the area's own calculation, so a current area must be set.
        /// </summary>
        public bool CreateMiddleAxisLineByCalculation(CommonDataNamedLine mainLine, CommonDataNamedLine otherLine)
        {
            return _currentStationedArea.CalculateMiddleAxisLine(mainLine, otherLine);
        }
    }
}
