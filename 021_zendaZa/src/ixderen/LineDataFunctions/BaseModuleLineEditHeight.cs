using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeometrieManager;
using static dalnoRix.EQPAxisTool;
using torvaRel;
using talneRa;
using solsaBex;
using lorlaZa;
using zalroRia;
using valtenia.VectorGeometry;
using DevExpress.Utils.Extensions;
using fennoNor.Extensions.Generic;
using Drawing2D = System.Drawing.Drawing2D;
using Point = System.Drawing.Point;
namespace ixderen.LineDataFunctions
{
    /// <summary>
    /// Its fields carry the current selection and slope settings from one call to the next, so most
    /// methods depend on earlier calls having set them; the protected constructor lets an extending
    /// module subclass it and override the virtual hooks.
    /// </summary>
    public class BaseModuleLineEditHeight
    {
        private static BaseModuleLineEditHeight _instance;
        /// <summary>
        /// Read from baseModuleInterface's instance when this object is constructed; StartFunction
        /// asks it for a fresh interaction context for each interactive operation.
        /// </summary>
        public graphicDataSourceModule GI = baseModuleInterface._Instance.graphicConnection;
        /// <summary>
        /// Replaced on every StartFunction and only usable until the matching EndFunction;
        /// SelectLine uses it for prompts and picking.
        /// </summary>
        public graphicInteractiveContext GIC;
        protected CommonDataNamedLine _currentSourceLine;
        protected CommonDataNamedLine _currentTargetLine;
        /// <summary>
        /// When a GM object is picked, the GM field keeps it and the line field holds the line
        /// obtained from it; when a line is picked directly, the GM field is null. In this class
        /// the GM fields are only used for naming and clearing.
        /// </summary>
        protected garvotor_interface_gmObjectBase _currentSourceGM;
        protected garvotor_interface_gmObjectBase _currentTargetGM;

        /// <summary>
        /// When true, getPreviousIndex and getNextIndex wrap around closed lines; when false,
        /// InterpolateZeroHeights splits vertices that compare equal before interpolating and
        /// rejoins them afterwards.
        /// </summary>
        private bool _synchroniseClosedLine = true;
        /// <summary>
        /// Slope value and unit are copied into FunctionObject by calculateLineHeight; a zero value
        /// with the default unit counts as no slope (see ValidateSlopeByUnit).
        /// </summary>
        private double _currentSlope = 0;
        private CalculationUnit _currentSlopeUnit;
        /// <summary>
        /// Chooses which lot point list FunctionObject.UpdateMode compares with the target vertex
        /// count.
        /// </summary>
        private bool _parallelMode;

        /// <summary>
        /// Kept for the life of the singleton; SelectLine empties some of its lists and
        /// calculateLineHeight overwrites its settings.
        /// </summary>
        private FunctionObject _functionObj = new FunctionObject();
        /// <summary>
        /// Set only by calculateLineHeight; PerformSetNewLineHeight refuses to run while it is
        /// null.
        /// </summary>
        private Calculator _lastCalculator;
        //Set Functions-------------------------------------
        protected BaseModuleLineEditHeight() { }

        public static BaseModuleLineEditHeight _Instance
        {
            get
            {
                // Created on first access and reused afterwards, so every caller shares the same
                // selection state.
                if (_instance == null)
                {
                    _instance = new BaseModuleLineEditHeight();
                }
                return _instance;
            }
        }

        /// <summary>
        /// apply horizon height to vertex. The Method can be override in an extending Module.
        /// </summary>
        public virtual void ApplyHorizonHeightToVertex(CommonDataLineVertex vertex, double height)
        {
            vertex.Z = height;
        }
        /// <summary>
        /// Update Liste (and other active display elements). The Method can be override in an extending Module.
        /// The method is called by InterpolateZeroHeights and SetVertexHeightByHorizon
        /// </summary>
        public virtual void UpdateDataView()
        {
        }
        //Get Functions-------------------------------------
        public CommonDataNamedLine CurrentBaseLine
        {
            get
            {
                return this._currentSourceLine;
            }
        }
        public CommonDataNamedLine CurrentGoalLine
        {
            get
            {
                return this._currentTargetLine;
            }
        }
        public Calculator LastCalculator
        {
            get
            {
                return _lastCalculator;
            }
        }
        public FunctionObject FunctionObj
        {
            get
            {
                return _functionObj;
            }
        }

        public double CurrentSlope
        {
            get
            {
                return _currentSlope;
            }
            set
            {
                _currentSlope = value;
            }
        }
        public bool ValidateSlopeByUnit
        {
            get
            {
                // True means no slope has been given: the unit is still at its enum default and
                // the value is zero; calculateLineHeight treats true as an error. Example: slope 0
                // with a non-default unit gives false and the calculation goes ahead.
                return _currentSlopeUnit == default(CalculationUnit) && _currentSlope == 0;
            }
        }
        public CalculationUnit CurrentSlopeUnit
        {
            get
            {
                return _currentSlopeUnit;
            }
            set
            {
                _currentSlopeUnit = value;
            }
        }
        public bool ParallelMode
        {
            get
            {
                return _parallelMode;
            }
            set
            {
                _parallelMode = value;
            }
        }
        //other Functions-----------------------------------

        public void clearLines()
        {
            // Forgets both selections and their GM objects; FunctionObject and the last Calculator
            // are left untouched.
            _currentSourceLine = null;
            _currentTargetLine = null;
            _currentSourceGM = null;
            _currentTargetGM = null;
        }

        public void SetCurrentLine(CommonDataNamedLine line)
        {
            // Only the line field is set; the source GM field keeps what it held, so GetSourceName
            // may still return the GM name.
            _currentSourceLine = line;
        }
        public void SetSynchroniseClosedLine(bool enable)
        {
            _synchroniseClosedLine = enable;
        }
        /// <summary>
        /// Set Cursor to wait. can be override in extending module.
        /// </summary>
        public virtual void SetWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }
        /// <summary>
        /// Set Cursor to Default. can be override in extending module.
        /// </summary>
        public virtual void SetDefaultCursor()
        {
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Select line in UI eg. in gridview. can be override in extending module.
        /// </summary>
        /// <param name="line"></param>
        public virtual void SelectLineInUI(CommonDataNamedLine line)
        {
        }

        /// <summary>
        /// Set Cut Error. can be override in extending module.
        /// </summary>
        public virtual void SetCutError()
        {

        }

        /// <summary>
        /// Get Name of source module (GM => GM.Refname or Line => Line.Name)
        /// </summary>
        /// <returns></returns>
        public string GetSourceName()
        {
            // The GM name wins over the line name when both exist; an empty string means nothing
            // is selected.
            if (_currentSourceGM != null)
            {
                return _currentSourceGM.IF_GetOwnObjectNode().ToString();
            }
            if (_currentSourceLine != null)
            {
                return _currentSourceLine.Name;
            }
            return string.Empty;
        }
        /// <summary>
        /// Get Name of target module (GM => GM.Refname or Line => Line.Name)
        /// </summary>
        /// <returns></returns>
        public string GetTargetName()
        {
            // Same precedence as GetSourceName, applied to the target slot.
            if (_currentTargetGM != null)
            {
                return _currentTargetGM.IF_GetOwnObjectNode().ToString();
            }
            if (_currentTargetLine != null)
            {
                return _currentTargetLine.Name;
            }
            return string.Empty;
        }
        /// <summary>
        /// Set Line Equal Error. can be override in extending module.
        /// </summary>
        public virtual void SetEqualError()
        {

        }

        /// <summary>
        /// Set Line Slope Error. can be override in extending module.
        /// </summary>
        public virtual void SetSlopeError()
        {

        }
        /// <summary>
        /// Clear Error. can be override in extending module.
        /// </summary>
        public virtual void ClearError()
        {

        }

        private void StartFunction()
        {
            // Each call replaces GIC with a new context; every caller here pairs it with
            // EndFunction.
            GIC = GI.CreateInteractiveContext();
        }
        private void EndFunction()
        {
            // Closes the context but leaves GIC pointing at it, so GIC is not used again before
            // the next StartFunction.
            GIC.CloseContextOnly();
        }

        /// <summary>
        /// Select Line for Base CommonDataNamedLine. Method should be called before all data manipulations with a CommonDataNamedLine
        /// </summary>
        /// <returns>user cancel - false or fault - false, ProgressCancel, Cancel&Retry - true</returns>
        public bool SelectSourceLine(TypeBasedSelectionFilter selectionFilter = null)
        {
            StartFunction();
            // Returns false when the user ends the selection without a pick; the context is closed
            // in either case.
            bool ok = SelectLine(true, false, selectionFilter);
            EndFunction();
            return ok;
        }
        /// <summary>
        /// Select Line for Goal CommonDataNamedLine. Method should be called before all data manipulations with a CommonDataNamedLine
        /// </summary>
        /// <returns>user cancel - false or fault - false, ProgressCancel, Cancel&Retry - true</returns>
        public bool SelectTargetLine(TypeBasedSelectionFilter selectionFilter = null)
        {
            StartFunction();
            bool ok = SelectLine(false, false, selectionFilter);
            EndFunction();
            return ok;
        }


        /// <summary>
        /// Interactive Line Selection
        /// </summary>
        /// <param name="isSourceLine">select source or target line?</param>
        /// <param name="isInterpolationMode">Select line for height interpolation?</param>
        /// <returns>user cancel - false or fault - false, ProgressCancel, Cancel&Retry - true</returns>
        private bool SelectLine(bool isSourceLine, bool isInterpolationMode = false, TypeBasedSelectionFilter selectionFilter = null)
        {

            // The interpolation prompt overrides the source or target prompt because it is
            // assigned last.
            string LineType = "Ausgangslinie anklicken. Mit rechter Maustaste beenden.";
            if (!isSourceLine)
            {
                LineType = "Zielinie anklicken. Mit rechter Maustaste beenden.";
            }
            if (isInterpolationMode)
            {
                LineType = "Linie zum Interpolieren der Höhe anklicken. Mit rechter Maustaste beenden.";
            }

            if (selectionFilter == null)
            {
                // Without a filter only CommonDataNamedLine objects are offered;
                // InterpolateZeroHeightsWithSelection and ShowVertexHeights pass no filter and so
                // always get this one.
                selectionFilter = new TypeBasedSelectionFilter(new Type[] { typeof(CommonDataNamedLine) }, true);
            }

            GIC.DisplayText(LineType);
            // The filter supplies both the allowed types and a per-object check delegate.
            GIC.AddSelectionByTypes(selectionFilter.SelectionTypes.ToArray());
            GIC.SetSelectionDelegate(selectionFilter.CheckSelection);
            // Any input other than a pick returns false before the current lines or lot lists are
            // touched.
            if (GIC.SelectObject() != InputKind.InputSelect)
            {
                return false;
            }

            if (isInterpolationMode)
            {
                // Interpolation mode sets the source line by direct cast and leaves the source GM
                // field as it was.
                _currentSourceLine = (CommonDataNamedLine)GIC.SelectedObject;
                GIC.DisplayText("Linie zum Interpolieren der Höhe ist gewählt!");
            }
            else
            {
                // Resolves a picked line or GM object into the source or target slot.
                SetCurrentObjects(isSourceLine);
                GIC.DisplayText("Linie ist gewählt!");
            }
            // Lot-Tabelle leeren
            _functionObj.DefaultLotPointList.Clear();
            _functionObj.ParallelLotPointList.Clear();
            _functionObj.AlphaList.Clear();
            // With these lot lists emptied, FunctionObject.UpdateMode reports false until a new
            // calculation fills them; LotPointList and NewHeightList are left as they were.
            return true;
        }
        /// <summary>
        /// Set CommonDataNamedLine Object
        /// </summary>
        private void SetCurrentObjects(bool isSourceLine)
        {
            CommonDataNamedLine Line = null;
            garvotor_interface_gmObjectBase Gm = null;
            // A pick that is neither a line nor a GM object leaves both locals null, so the chosen
            // slot is cleared.
            CommonDataNamedLine line = GIC.SelectedObject as CommonDataNamedLine;
            if (line != null)
            {
                Gm = null;
                Line = line;
            }
            else
            {
                garvotor_interface_gmObjectBase gm = GIC.SelectedObject as garvotor_interface_gmObjectBase;
                if (gm != null)
                {
                    Gm = gm;
                    // The line obtained from the GM object is what the height methods later edit.
                    Line = (CommonDataNamedLine)gm.IF_GetCommonDataNamedLine();
                }
            }
            if (isSourceLine)
            {
                _currentSourceGM = Gm;
                _currentSourceLine = Line;
                return;
            }
            _currentTargetGM = Gm;
            _currentTargetLine = Line;
        }

        /// <summary>
        /// Set new height to command data line according to lot height list
        /// </summary>
        /// <returns></returns>
        public bool PerformSetNewLineHeight()
        {
            // Heights are matched to target vertices by index, so a NewHeightList whose length
            // differs from the vertex count makes the call return false without changes. Example:
            // 5 target vertices and 5 heights set vertex i's Z from NewHeightList[i].
            if (_lastCalculator == null || _currentTargetLine == null || this._functionObj.NewHeightList.Count != this._currentTargetLine.VertexList.Count)
            {
                return false;
            }
            for (int i = 0; i < this._currentTargetLine.VertexList.Count; i++)
            {
                _currentTargetLine.VertexList[i].RemoveLinkIfToPointGroup();
                this._currentTargetLine.VertexList[i].Z = this._functionObj.NewHeightList[i];
            }
            // Redraw Line
            _lastCalculator.GI.TGL.Clear();
            _lastCalculator.GI.RedrawTemp();
            // Update Listview
            UpdateDataView();
            return true;
        }

        /// <summary>
        /// Interpolates height of a line where height is 0 with selection of line
        /// </summary>
        /// <param name="mssg"></param>
        /// <returns></returns>
        public bool InterpolateZeroHeightsWithSelection(out string mssg)
        {
            mssg = "";
            this.StartFunction();
            bool ok = true;
            // Repeats until the user stops picking; each picked line becomes the source line and
            // is interpolated at once. A failed interpolation ends the loop and its message is
            // returned; ok stays true when the user ends without a failure.
            while (this.SelectLine(true, true))
            {
                ok = InterpolateZeroHeights(out mssg);
                if (!ok)
                {
                    break;
                }
                // Update Listview when needed
                UpdateDataView();
                // Redraw Line
                this._currentSourceLine.Redraw();
            }
            this.EndFunction();
            return ok;
        }
        /// <summary>
        /// Interpolates height of a line where height is 0
        /// </summary>
        /// <param name="mssg"></param>
        /// <returns></returns>
        public bool InterpolateZeroHeights(out string mssg)
        {
            mssg = "";
            // Works on the current source line only; without one it returns false with an empty
            // message.
            if (_currentSourceLine == null)
            {
                return false;
            }
            SetWaitCursor();
            // Is Line 2D?
            if (this._currentSourceLine.is2D())
            {
                mssg = "Die Linie " + this._currentSourceLine.Name + "ist eine 2D-Linie, mit der nicht gearbeitet werden kann.";
                return false;
            }
            double heightOfAllZero = 0;
            bool problemCase = false;
            // Without closed-line synchronisation, a later vertex that compares equal to an
            // earlier zero-height vertex is replaced by its own copy, so the two can receive
            // different heights instead of sharing one object.
            if (!_synchroniseClosedLine)
            {
                // add Duplicats(if needed)
                for (int i = 0; i < this._currentSourceLine.VertexList.Count; i++)
                {
                    for (int j = i + 1; j < this._currentSourceLine.VertexList.Count; j++)
                    {
                        if (this._currentSourceLine.VertexList[i].Equals(this._currentSourceLine.VertexList[j]))
                        {
                            if (this._currentSourceLine.VertexList[i].Z == 0)
                            {
                                this._currentSourceLine.VertexList[j] = this._currentSourceLine.VertexList[j].CreateCopy();
                            }
                        }
                    }
                }
            }
            // find valid heights & interpolate
            for (int i = 0; i < this._currentSourceLine.VertexList.Count; i++)
            {
                CommonDataLineVertex v = this._currentSourceLine.VertexList[i];
                // Zero and NaN both count as a missing height. Vertices filled earlier in this
                // loop count as valid neighbours for later ones, since Z is written in place.
                if (v.Z == 0 || double.IsNaN(v.Z))
                {
                    v.RemoveLink();
                    int indexPrevious = i;
                    // Finds the nearest vertex with a valid height; on an open line the result
                    // runs past the ends (negative or Count) when there is none.
                    indexPrevious = this.getPreviousIndex(indexPrevious);
                    int indexNext = i;
                    // if no previous, take next as previous
                    if (indexPrevious < 0)
                    {
                        // With no valid vertex before i, the two nearest valid vertices after i
                        // form the pair. Example: open line Z = [0, 5, 7]; for i = 0,
                        // indexPrevious becomes 1 and indexNext becomes 2.
                        indexPrevious = i;
                        indexPrevious = this.getNextIndex(indexPrevious);
                        indexNext = indexPrevious;
                    }
                    indexNext = this.getNextIndex(indexNext);
                    // if no next, take previoius as next
                    if (indexNext >= this._currentSourceLine.VertexList.Count)
                    {
                        // With no valid vertex after i, the two nearest valid vertices before i
                        // form the pair, the nearer one as indexNext. Example: open line Z = [5,
                        // 0]; for i = 1, indexNext becomes 0 and indexPrevious becomes -1, which
                        // leads to the only-next case below.
                        indexNext = i;
                        indexNext = this.getPreviousIndex(indexNext);
                        indexPrevious = indexNext;
                        indexPrevious = this.getPreviousIndex(indexPrevious);
                    }

                    // Both neighbours out of range: no height can be derived, so the loop stops
                    // and problemCase makes the method return false.
                    if (indexPrevious < 0 || indexPrevious >= this._currentSourceLine.VertexList.Count)
                    {
                        if (indexNext < 0 || indexNext >= this._currentSourceLine.VertexList.Count)
                        {
                            // no valid Height
                            problemCase = true;
                            mssg = "Gitter Heights: kann keine Höhe interpoliert werden";
                            break;
                        }
                    }
                    // only next exists
                    if (indexPrevious < 0 || indexPrevious >= this._currentSourceLine.VertexList.Count)
                    {
                        // Only one usable height exists: the loop stops and that height is written
                        // to every vertex afterwards. In the example [5, 0], both vertices end
                        // with Z = 5.
                        heightOfAllZero = this._currentSourceLine.VertexList[indexNext].Z;
                        break;
                    }
                    // only previous exists
                    if (indexNext < 0 || indexNext >= this._currentSourceLine.VertexList.Count)
                    {
                        // Mirror case: the previous vertex's height becomes the height of the
                        // whole line.
                        heightOfAllZero = this._currentSourceLine.VertexList[indexPrevious].Z;
                        break;
                    }
                    // Interpolate
                    baseModuleLineInterpolationTool interpolTool = new baseModuleLineInterpolationTool();
                    // The tool receives the line and all three indices; i need not lie between
                    // indexPrevious and indexNext when both were taken from one side or across the
                    // wrap of a closed line.
                    v.Z = interpolTool.GetInterpolatedHeight(this._currentSourceLine, i, indexPrevious, indexNext);
                }
            }
            // Zero never counts as a valid height, so 0 here means no single-height case occurred.
            if (heightOfAllZero != 0)
            {
                // set heigth of line 
                for (int i = 0; i < this._currentSourceLine.VertexList.Count; i++)
                {
                    this._currentSourceLine.VertexList[i].Z = heightOfAllZero;
                }
            }
            // add Duplicats(if needed)
            if (!_synchroniseClosedLine)
            {
                // Rejoins vertices split before interpolation: a later vertex equal in X, Y and Z
                // to an earlier one is replaced by the earlier object. Vertices that got different
                // heights stay separate.
                for (int i = 0; i < this._currentSourceLine.VertexList.Count; i++)
                {
                    for (int j = i + 1; j < this._currentSourceLine.VertexList.Count; j++)
                    {
                        if (this._currentSourceLine.VertexList[i].X == this._currentSourceLine.VertexList[j].X)
                        {
                            if (this._currentSourceLine.VertexList[i].Y == this._currentSourceLine.VertexList[j].Y)
                            {
                                if (this._currentSourceLine.VertexList[i].Z == this._currentSourceLine.VertexList[j].Z)
                                {
                                    this._currentSourceLine.VertexList[j] = this._currentSourceLine.VertexList[i];
                                }
                            }
                        }
                    }
                }
            }
            // Heights interpolated before a stop are kept; problemCase is only reported after the
            // cursor is reset.
            SetDefaultCursor();
            if (problemCase)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// set height of base line by given horizon
        /// </summary>
        /// <param name="horizon">isl_interface_dgmHorizon to calculate height.</param>
        /// <param name="calcCut"></param>
        /// <param name="mssg"></param>
        public bool SetVertexHeightByHorizon(isl_interface_dgmHorizon horizon, bool calcCut, out string mssg)
        {
            //remove all vertex with construction type 4 (should be allready removed by GMExtension)
            int removedCount = CurrentBaseLine.VertexList.RemoveAll(v => v.ConstructionType == VertexDefinition.ConstructionType.Cut);
            // Cut vertices inserted by an earlier run with calcCut are removed first, so repeated
            // runs do not pile up crossing points; the two-vertex check applies to what remains.
            mssg = "";
            if (CurrentBaseLine.VertexList.Count < 2)
            {
                mssg = "Höhe der Ausgangslinie kann nicht bestimmt werden, Ausgangslinie benötigt mindestens 2 Punkte";
                return false;
            }
            // Set CalculationData for Performance
            horizon.IF_SetCalculationData();

            // With calcCut the vertex list is rebuilt: each original vertex is copied with its
            // horizon height, and between consecutive vertices the points where the segment
            // crosses triangle edges are inserted. Example: vertices A, B, C with two crossings on
            // A-B become A, c1, c2, B, C.
            if (calcCut)
            {
                // Shared by all segments and keyed by scaled station, so a crossing reported by
                // two triangles sharing an edge is added only once.
                Dictionary<int, CommonDataLineVertex> testSet = new Dictionary<int, CommonDataLineVertex>();
                CommonDataNamedLine tempLine = new CommonDataNamedLine();

                calcSinglePoint(horizon, ref tempLine, 0);
                for (int j = 1; j < CurrentBaseLine.VertexList.Count; j++)
                {
                    addCutsWthHorizon(horizon, ref tempLine, ref testSet, j);
                    calcSinglePoint(horizon, ref tempLine, j);
                }

                // Validation runs on the rebuilt list before the base line changes; on failure the
                // base line keeps its vertices, apart from the Cut vertices already removed.
                if (!CheckVertexValidation(tempLine.VertexList, out mssg))
                {
                    return false;
                }

                //update reference instead of change in place
                CurrentBaseLine.VertexList.Clear();
                CurrentBaseLine.AddVertices(tempLine.VertexList);

                // ForwardCast vertex of type StationVertex to prevent misbehavior after EnumerableExtensions
                CurrentBaseLine.VertexList.Where(v => v.GetOriginal() is StationVertex).ForEach(v => { v.RemoveLink(); });
            }
            else
            {
                // Without calcCut the vertices are updated in place, and only those for which the
                // horizon returns a height; the rest keep their Z.
                for (int i = 0; i < this.CurrentBaseLine.VertexList.Count; i++)
                {
                    CommonDataLineVertex v = this.CurrentBaseLine.VertexList[i];
                    if (horizon.IF_GetZCoordOnPoint(v, out double height))
                    {
                        v.UpdateCoordinatesWithOriginal();
                        v.RemoveLink();
                        ApplyHorizonHeightToVertex(v, height);
                    }
                }
            }
            // update subline Height
            CurrentBaseLine.CalculateSubObjectsHeightByHorizon(horizon);
            // Update Listview
            UpdateDataView();

            return true;
        }
        /// <summary>
        /// Temporarer Grund für die Horizontale Cuttbestimmung
        /// </summary>
        /// <param name="horizon"></param>
        /// <param name="lpa"></param>
        /// <param name="lpe"></param>
        private List<Triangle> findTrianglesOnLine(isl_interface_dgmHorizon horizon, InterfacePointBase lpa, InterfacePointBase lpe)
        {
            List<Triangle> tList = new List<Triangle>();

            // Relies on the horizon's container being a TriangulationContainer, since the cast
            // throws otherwise. Only triangle entries of the search result are kept, each as its
            // Original triangle, and a failed search gives an empty list.
            TriangulationCalculationContext triCalc = ((TriangulationContainer)horizon.IF_GetTriangulationContainer()).InternalCalculationData;
            // Triangle-Search
            triCalc.TriangleSearchTool.SetLineStartPoint(lpa);
            triCalc.TriangleSearchTool.SetLineEndPoint(lpe);
            if (triCalc.TriangleSearchTool.SelectTrianglesOnLine())
            {
                foreach (TriangulationSearchTool.SelectedEntityBase item in triCalc.TriangleSearchTool.SelectedEntityDict.Values.ToList())
                {
                    if (item is TriangulationSearchTool.SelectedTriangle)
                    {
                        tList.Add(((TriangulationSearchTool.SelectedTriangle)item).Triangle.Original);
                    }
                }
            }
            return tList;
        }
        /// <summary>
        /// add temporary points to support cut point incalculation of the horizontal 
        /// </summary>
        /// <param name="horizon">horizon to calculate cut</param>
        /// <param name="tempLine">artificial temp Line of actual line</param>
        /// <param name="StartIndex">Index of vertex to begin horizontal cut point calculation (wie nummeriert)</param>
        ///<param name="testSet">a set of all so far added vertexes</param>
        private void addCutsWthHorizon(isl_interface_dgmHorizon horizon, ref CommonDataNamedLine tempLine, ref Dictionary<int, CommonDataLineVertex> testSet, int StartIndex)
        {
            // Indexe++, da Draufsicht-Schnittpkt. ab 1
            CommonDataLineVertex v1 = this._currentSourceLine.VertexList[StartIndex - 1], v2 = this._currentSourceLine.VertexList[StartIndex];
            // The segment runs from vertex StartIndex - 1 to vertex StartIndex of the source line,
            // so StartIndex has to be at least 1.
            List<StationVertex> vList = new List<StationVertex>();
            List<Triangle> tris = this.findTrianglesOnLine(horizon, v1, v2);
            //schnittpunkte aller Dreiecke bestimmen
            tris.ForEach(tri => { getTriangleCut(ref vList, tri, v1, v2, StartIndex); });
            //stationswerte der Schnittpunkte bestimmen
            vList.ForEach(sV => { sV.stationValue = GeometrieManager.GeoTool.Get().PointDistance(v1, sV); });
            // Stations, measured from v1, are set before Sort, which uses StationVertex's own
            // comparison; crossings are appended in that order.
            vList.Sort();
            int oldStation = 0,
                endStation = (int)(GeometrieManager.GeoTool.Get().PointDistance(v1, v2) * 1000);
            foreach (StationVertex v3 in vList)
            {
                // Every crossing is tagged Cut, so SetVertexHeightByHorizon removes it on its next
                // run.
                v3.ConstructionType = VertexDefinition.ConstructionType.Cut;
                oldStation = (int)(v3.stationValue * 1000);
                // Crossings at the segment start (scaled station 0) or at or beyond its end are
                // skipped, because the original vertices cover those positions. Example: length
                // 10.0 gives endStation 10000; a crossing at 10.0 gives 10000 and is skipped, one
                // at 2.3456 gives key 2345 and is kept.
                if (oldStation <= 0.001 || oldStation >= endStation)
                    continue;
                // When a key is already present, the first vertex with that key stays and later
                // ones are dropped.
                if (!testSet.ContainsKey(oldStation))
                {
                    testSet.Add(oldStation, v3);
                    tempLine.VertexList.Add(v3);
                }
            }
        }
        /// <summary>
        /// get intersection Points of one triangle
        /// </summary>
        /// <param name="vList">List of precalculatet intersection points</param>
        /// <param name="tri">triangle to search intersection poinst</param>
        /// <param name="v1">start vertex of base line</param>
        /// <param name="v2">end vertex of base line</param>
        private void getTriangleCut(ref List<StationVertex> vList, Triangle tri, CommonDataLineVertex v1, CommonDataLineVertex v2, int StartIndex)
        {
            // All three edges are tested; a crossing at a shared edge or corner may come from
            // several triangles and is filtered by station in addCutsWthHorizon.
            getEdgeCut(ref vList, v1, v2, tri.Vertex1, tri.Vertex2);
            getEdgeCut(ref vList, v1, v2, tri.Vertex2, tri.Vertex3);
            getEdgeCut(ref vList, v1, v2, tri.Vertex3, tri.Vertex1);
        }
        /// <summary>
        /// calculate cut with 1 triangle edge
        /// </summary>
        /// <param name="vList">List of precalculatet intersection points</param>
        /// <param name="v1">start vertex of base line</param>
        /// <param name="v2">end vertex of base line</param>
        /// <param name="tp1">1st vertex of edge</param>
        /// <param name="tP2">2nd vertex of edge</param>
        private void getEdgeCut(ref List<StationVertex> vList, CommonDataLineVertex v1, CommonDataLineVertex v2,
            valtenia.VectorGeometry.Point tp1, valtenia.VectorGeometry.Point tP2)
        {
            GeoPoint intersection = new GeoPoint();
            // Only a MeetAbsolute meet yields a point; its Z is derived from the edge's end points
            // at the meet position.
            GeoTool.MeetPointDef mpd = GeoTool.Get().GetMeetPoint(v1, v2, tp1, tP2,
                                                                ref intersection);
            double zCoord = GeoTool.CalculateZCoord(tp1, tP2, intersection);
            if (mpd != GeoTool.MeetPointDef.MeetAbsolute)
            { return; }
            vList.Add(new StationVertex() { X = intersection.X, Y = intersection.Y, Z = zCoord });
        }
        /// <summary>
        /// calculate height of one Vertex and set it into temp Line
        /// </summary>
        private void calcSinglePoint(isl_interface_dgmHorizon horizon, ref CommonDataNamedLine tempLine, int vertIndex)
        {
            CommonDataLineVertex v = this.CurrentBaseLine.VertexList[vertIndex];
            // The vertex is always copied and appended, with or without a horizon height; without
            // one the copy keeps the original Z, and the original vertex is not changed here.
            CommonDataLineVertex vCopy = v.CreateCopy();
            if (horizon.IF_GetZCoordOnPoint(v, out double height))
            {
                vCopy.UpdateCoordinatesWithOriginal();
                vCopy.RemoveLink();
                ApplyHorizonHeightToVertex(vCopy, height);
            }
            tempLine.VertexList.Add(vCopy);
        }

        /// <summary>
        /// Override to check the validation of the vertices e.g. threshold values. 
        /// </summary>
        /// <param name="vertices">List of vertices to check</param>
        protected virtual bool CheckVertexValidation(IEnumerable<CommonDataLineVertex> vertices, out string errorMessage)
        {
            // The base version accepts every vertex list; returning false stops
            // SetVertexHeightByHorizon before the base line changes, and errorMessage becomes its
            // message.
            errorMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// Display Height centered on Line Vertex. 
        /// </summary>
        /// <param name="GL">Displaylist on that the text shoul be drawn.</param>
        /// <param name="currentLine">use current line if not set => commands for line selection.</param>
        /// <param name="clearGrafic">should previous drawn content be cleared?</param>
        public void ShowVertexHeights(localDisplayList GL, CommonDataNamedLine currentLine, bool clearGrafic = true)
        {
            // Without a line the user picks the source line; a cancelled pick keeps the previous
            // source line, which is then shown, and SelectLineInUI runs in either case.
            if (currentLine == null)
            {
                this.StartFunction();
                SelectLine(true);
                SelectLineInUI(this._currentSourceLine);
                if (this._currentSourceLine == null)
                {
                    return;
                }
                this.EndFunction();
            }
            else
            {
                // A given line replaces the current source line, so later source-based calls work
                // on it.
                this._currentSourceLine = currentLine;
            }
            this._currentSourceLine.ShowVertexHeights(GL,clearGrafic);
        }

        /// <summary>
        /// Walks backwards from index for at most Count steps and stops at the first vertex with a
        /// nonzero, non-NaN Z. On an open line, or with synchronisation off, it returns a negative
        /// index once it passes the start; on a closed synchronised line it wraps to the last
        /// vertex, and with no valid height a full cycle brings index back to its start. Example:
        /// open line Z = [5, 0, 0]: index 2 gives 0, index 0 gives -1.
        /// </summary>
        private int getPreviousIndex(int index)
        {
            for (int i = 0; i < this._currentSourceLine.VertexList.Count; i++)
            {
                index--;
                if (index < 0)
                {
                    if (this._currentSourceLine.IsClosed() && this._synchroniseClosedLine)
                    {
                        index = this._currentSourceLine.VertexList.Count - 1;
                    }
                    else
                    {
                        break;
                    }
                }
                if (this._currentSourceLine.VertexList[index].Z != 0 && !double.IsNaN(this._currentSourceLine.VertexList[index].Z))
                {
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Mirror of getPreviousIndex going forwards: on an open line it returns Count or more when
        /// no valid vertex follows; on a closed synchronised line it wraps to 0.
        /// </summary>
        private int getNextIndex(int index)
        {
            for (int i = 0; i < this._currentSourceLine.VertexList.Count; i++)
            {
                index++;
                if (index >= this._currentSourceLine.VertexList.Count)
                {
                    if (this._currentSourceLine.IsClosed() && _synchroniseClosedLine)
                    {
                        index = 0;
                    }
                    else
                    {
                        break;
                    }
                }
                if (this._currentSourceLine.VertexList[index].Z != 0 && !double.IsNaN(this._currentSourceLine.VertexList[index].Z))
                {
                    break;
                }
            }
            return index;
        }

        public void calculateLineHeight()
        {
            SetWaitCursor();
            // Checks run in order: both lines present, not the same line, slope given, extended
            // source not crossing the target. Each failure calls its error hook and returns
            // without touching FunctionObject or the last Calculator.
            if (this._currentSourceLine == null || this._currentTargetLine == null)
            {
                return;
            }
            if (this._currentSourceLine == this._currentTargetLine)
            {
                SetEqualError();
                return;
            }

            if (ValidateSlopeByUnit)
            {
                SetSlopeError();
                return;
            }

            // Geo Kreuzungs-Tool
            GeoToolIntersection geoTool = new GeoToolIntersection();
            // Create Extended Line
            GeoObjectPolyline extendedPolyLine;
            // Only the extended polyline from baseModuleLineTool is used, for the crossing test.
            CommonDataNamedLine extendedSourceLine = baseModuleLineTool._Instance.GetExtendedLine(_currentSourceLine, out extendedPolyLine);

            // Check for cuts
            geoTool.SetData(extendedPolyLine, _currentTargetLine.CreateArcPolyline3D().Create2DPolyline());
            geoTool.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
            // Any absolute crossing between the extended source and the target's 2D polyline stops
            // the calculation; when Perform returns false the test is skipped and the calculation
            // goes on.
            if (geoTool.Perform())
            {
                if (geoTool.GetCutCount() > 0)
                {
                    SetCutError();
                    return;
                }
            }
            ClearError();
            // Settings are copied into FunctionObject before the Calculator is built from it, so
            // later changes to CurrentSlope or ParallelMode only apply on the next call.
            this._functionObj.SetData(_currentSourceLine, _currentTargetLine, _parallelMode, _currentSlope, _currentSlopeUnit);
            this._lastCalculator = new Calculator(this._functionObj);
            this._lastCalculator.CalculateLineHeight();
            SetDefaultCursor();
        }

        public void DrawCurrentData()
        {
            // Draws with a newly constructed Calculator, not with the one kept in _lastCalculator.
            Calculator calc = new Calculator();
            calc.DrawCurrentData();
        }

        /// <summary>
        /// Holds the input and the per-vertex results of one height transfer: LotPointList and
        /// NewHeightList are indexed like the target line's vertices, a null lot point marking a
        /// vertex without a source point. It also serves as the drawable and grip object for the
        /// preview.
        /// </summary>
        public class FunctionObject : garvotor_interface_drawable, garvotor_interface_grip
        {
            private CommonDataNamedLine _currentSourceLine;
            private CommonDataNamedLine _currentTargetLine;
            public GeoObjectPolyline SourcePolyline = null;
            public CommonDataNamedLine ExtendedSourceLine = null;
            public GeoObjectPolyline3D ExtendedSourcePolyline = null;
            public EQPTAxisDef SourceAxisDef = null;
            public GeoObjectPolyline TargetPolyline = null;
            public CommonDataNamedLine ExtendedTargetLine = null;
            private bool _currentParallelMode;
            private double _currentSlope;
            private CalculationUnit _currentSlopeUnit;
            public graphicInteractiveGripTool.GripDataObject CurrentGrip = null;
            public List<double> DistanceList = new List<double>();
            public List<double> NewHeightList = new List<double>();
            public List<double> AlphaList = new List<double>();
            public List<GeoPoint3D> LotPointList = new List<GeoPoint3D>();
            public List<GeoPoint3D> ParallelLotPointList = new List<GeoPoint3D>();
            public List<GeoPoint3D> DefaultLotPointList = new List<GeoPoint3D>();
            // Gets Set Functions
            public CommonDataNamedLine CurrentSourceLine
            {
                get
                {
                    return _currentSourceLine;
                }
            }
            public CommonDataNamedLine CurrentTargetLine
            {
                get
                {
                    return _currentTargetLine;
                }
            }
            public bool CurrentParallelMode
            {
                get
                {
                    return _currentParallelMode;
                }
            }
            public double CurrentSlope
            {
                get
                {
                    return _currentSlope;
                }
            }
            public CalculationUnit CurrentSlopeUnit
            {
                get
                {
                    return _currentSlopeUnit;
                }
            }

            public bool UpdateMode
            {
                get
                {
                    // True when the lot list of the current mode holds exactly one entry per
                    // target vertex, for example parallel mode with 4 target vertices needs
                    // ParallelLotPointList.Count == 4; false without a target line.
                    if (_currentTargetLine == null)
                    {
                        return false;
                    }
                    if (_currentParallelMode && this.ParallelLotPointList.Count == _currentTargetLine.VertexList.Count)
                    {
                        return true;
                    }
                    if (!_currentParallelMode && this.DefaultLotPointList.Count == _currentTargetLine.VertexList.Count)
                    {
                        return true;
                    }

                    return false;
                }
            }

            // others
            public void CallOnKeyEvent(graphicInteractiveContext gc, KeyEventArgs key)
            {
                // Only Delete is handled, and CurrentGrip must have been set by GripFunction. Each
                // changed grip's lot point is set to null and its new height reset to the target
                // vertex's present Z, so applying the result leaves that vertex unchanged and
                // drawObject skips it.
                if (key.KeyCode != Keys.Delete)
                {
                    return;
                }
                for (int i = 0; i < this.CurrentGrip.ChangedGrippoints.Count; i++)
                {
                    graphicInteractiveGripTool.GripPoint gripPoint = this.CurrentGrip.ChangedGrippoints[i];
                    this.LotPointList[gripPoint.index] = null;
                    this.NewHeightList[gripPoint.index] = _currentTargetLine.VertexList[gripPoint.index].Z;
                }
                this.CurrentGrip.gripTool.RecallGripChanging();
            }
            public virtual void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
            {
                this.CurrentGrip = grip;
                List<GeoPoint3D> newLotPunktList = new List<GeoPoint3D>();
                // One grip per non-null lot point, with the list index as grip index, so later
                // changes map back to the same target vertex.
                if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
                {
                    for (int i = 0; i < this.LotPointList.Count; i++)
                    {
                        if (this.LotPointList[i] != null)
                        {
                            GeoPoint3D pt3D = this.LotPointList[i];
                            grip.AddGripPoint(new GeoPoint(pt3D.X, pt3D.Y), i);
                            GeoPoint3D newPoint3D = new GeoPoint3D(pt3D.X, pt3D.Y, pt3D.Z);
                            newLotPunktList.Add(newPoint3D);
                        }
                    }
                    return;
                }
                // A moved grip is snapped back onto the source axis: its position is turned into a
                // station, and the axis point at that station supplies the lot point's new X and
                // Y.
                if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
                {
                    for (int i = 0; i < grip.ChangedGrippoints.Count; i++)
                    {
                        graphicInteractiveGripTool.GripPoint changedGip = grip.ChangedGrippoints[i];
                        int index = changedGip.index;
                        // Go back to Station
                        double station = baseModuleLineTool._Instance.GetStation(this.SourceAxisDef, new GeoPoint(changedGip));
                        // Get new Point with moved height
                        GeoPoint newPoint = baseModuleLineTool._Instance.GetPointOnAxis(this.SourceAxisDef, station);
                        // Set position of one LotPoints to move
                        if (this.LotPointList[index] != null)
                        {
                            this.LotPointList[index].X = newPoint.X;
                            this.LotPointList[index].Y = newPoint.Y;
                            // Get Height by new position
                            baseModuleLineInterpolationTool interpol = new baseModuleLineInterpolationTool();
                            // The moved lot point's Z is interpolated on the source line at its
                            // new position.
                            this.LotPointList[index].Z = interpol.GetInterpolatedHeight(_currentSourceLine, new GeoPoint3D((this.LotPointList[index]).X, (this.LotPointList[index]).Y, 0));
                            // Interpol Functions
                            double distance1 = GeoTool.Get().CoordDistance2D((this.LotPointList[index]).X, (this.LotPointList[index]).Y, _currentTargetLine.VertexList[index].X, _currentTargetLine.VertexList[index].Y);
                            double slope = _currentSlope;
                            // deltaZ adds the slope as a fixed offset; any other unit is converted
                            // to percent and applied over the 2D distance to the target vertex.
                            // Example: lot Z 100, distance 20, slope 2 % gives 100 + 20 / 100 × 2
                            // = 100.4; deltaZ with slope 0.5 gives 100.5.
                            if (_currentSlopeUnit == CalculationUnit.deltaZ)
                            {
                                NewHeightList[index] = this.LotPointList[index].Z + slope;
                            }
                            else
                            {
                                slope = dataFunctions.ConvertSlope(slope, _currentSlopeUnit, CalculationUnit.Percent);
                                NewHeightList[index] = this.LotPointList[index].Z + ((distance1 / 100.0) * slope);
                            }
                        }
                    }
                    return;
                }
                if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ResetRotation)
                {
                    for (int i = 0; i < newLotPunktList.Count; i++)
                    {
                        GeoPoint3D pt3D = newLotPunktList[i];
                        this.LotPointList[i] = new GeoPoint3D(pt3D.X, pt3D.Y, pt3D.Z);
                    }
                }
            }

            /// <summary>
            /// find min and max Stations of all drawn LotPoints
            /// </summary>
            /// <returns>Min and Max Stations</returns>
            private double getFirstLotStation()
            {
                // Null lot points are skipped; Enumerable.Min throws on an empty sequence, so at
                // least one lot point must be non-null.
                List<double> allStations = new List<double>();
                for (int i = 0; i < LotPointList.Count; i++)
                {
                    if (LotPointList[i] != null)
                    {
                        allStations.Add(baseModuleLineTool._Instance.GetStation(SourceAxisDef, LotPointList[i]));
                    }
                }
                return allStations.Min();
            }
            /// <summary>
            /// find min and max Stations of all drawn LotPoints
            /// </summary>
            /// <returns>Min and Max Stations</returns>
            private double getLastLotStation()
            {
                // Iterating backwards does not change the Max result; as with the minimum, at
                // least one non-null lot point is needed.
                List<double> allStations = new List<double>();
                for (int i = LotPointList.Count - 1; i >= 0; i--)
                {
                    if (LotPointList[i] != null)
                    {
                        allStations.Add(baseModuleLineTool._Instance.GetStation(SourceAxisDef, LotPointList[i]));
                    }
                }
                return allStations.Max();
            }
            /// <summary>
            /// details of horizontal appearance of all lotPoints.
            /// </summary>
            /// <returns>true if operation was successful</returns>
            public bool drawObject(localDisplayList GL)
            {
                // Returns false and draws nothing while the new heights don't match the target
                // vertices; it also indexes LotPointList by vertex and needs
                // ExtendedSourcePolyline to be set.
                if (_currentTargetLine == null || NewHeightList.Count != this._currentTargetLine.VertexList.Count)
                {
                    return false;
                }
                
                GL.AddAdaptiveModes(false, false);
                GL.AddBorderFillModes(true, false);
                GL.AddHighlightColor();
                Pen pen = new Pen(Color.Magenta);
                pen.DashStyle = Drawing2D.DashStyle.Dash;
                GL.AddPen(pen);
                // The extended source is drawn dashed in magenta; for each vertex with a lot
                // point, the lot height rounded to 3 decimals is labelled at the lot point, the
                // new height at the target vertex, and an arrow runs from lot point to vertex.
                GL.AddPolyline2D(this.ExtendedSourcePolyline.Create2DPolyline());
                for (int i = 0; i < this._currentTargetLine.VertexList.Count; i++)
                {
                    GL.AddHighlightColor();
                    CommonDataLineVertex vertex = this._currentTargetLine.VertexList[i];
                    GeoPoint3D lotPoint = this.LotPointList[i];
                    double newHeight = NewHeightList[i];
                    if (lotPoint != null)
                    {
                        // Source
                        GL.AddPoint2D(lotPoint.X, lotPoint.Y, 0.1);
                        GL.AddText2D(Math.Round(lotPoint.Z, 3).ToString(), lotPoint.X, lotPoint.Y, 0.1);
                        // Goal
                        GL.AddPoint2D(vertex.X, vertex.Y, 0.1);
                        GL.AddText2D(Math.Round(newHeight, 3).ToString(), vertex.X, vertex.Y, 0.1);

                        // Each arrow gets its own pen carrying the custom end cap from
                        // getArrowAfterBevorEnd.
                        pen = new Pen(Color.Magenta);
                        pen.DashStyle = Drawing2D.DashStyle.Dash;
                        pen.CustomEndCap = this.getArrowAfterBevorEnd();
                        GL.AddPen(pen);
                        GL.AddLine2D(lotPoint.X, lotPoint.Y, vertex.X, vertex.Y);
                    }
                }
                return true;
            }
            /// <summary>
            /// Creating an extended line.
            /// </summary>
            public void CreateExtendedSourcePolyline()
            {
                // Calculate Start-End Points
                this.ExtendedSourcePolyline = this._currentSourceLine.CreateArcPolyline3D();
                // Stations are measured on SourceAxisDef, so it must be set; the source's first
                // and last vertex give its own station range.
                double sourceStat1 = baseModuleLineTool._Instance.GetStation(this.SourceAxisDef, new GeoPoint(this._currentSourceLine.VertexList[0]));
                double sourceStat2 = baseModuleLineTool._Instance.GetStation(this.SourceAxisDef, new GeoPoint(this._currentSourceLine.VertexList[(this._currentSourceLine.VertexList.Count - 1)]));
                double statMin2 = this.getFirstLotStation();
                double statMax2 = this.getLastLotStation();
                // A NaN lot station falls back to the source's end station, so that side gets no
                // extension.
                if (double.IsNaN(statMin2))
                {
                    statMin2 = sourceStat1;
                }
                if (double.IsNaN(statMax2))
                {
                    statMax2 = sourceStat2;
                }
                List<double> distList1 = new List<double>();
                List<double> distList2 = new List<double>();
                // distList1 collects how far lot stations lie before the source start, distList2
                // how far beyond its end. Example: source stations 0 to 50 and lot stations 10 to
                // 62: only 62 exceeds 50, so length1 = 0 and length2 = 12.
                if (statMin2 < sourceStat1)
                {
                    distList1.Add(sourceStat1 - statMin2);
                }
                else
                {
                    if (statMin2 > sourceStat2)
                    {
                        distList2.Add(statMin2 - sourceStat2);
                    }
                }
                if (statMax2 < sourceStat1)
                {
                    distList1.Add(sourceStat1 - statMax2);
                }
                else if (statMax2 > sourceStat2)
                {
                    distList2.Add(statMax2 - sourceStat2);
                }
                double length1 = 0;
                double length2 = 0;
                if (distList1.Count > 0)
                {
                    length1 = distList1.Max();
                }
                if (distList2.Count > 0)
                {
                    length2 = distList2.Max();
                }
                // Closed polylines are not lengthened; open ones are passed both lengths, start
                // side first.
                if (!this.ExtendedSourcePolyline.Create2DPolyline().isClosed())
                {
                    this.ExtendedSourcePolyline.ChangeLength(length1, length2);
                }
            }

            /// <summary>
            /// With the default factor 2 the path runs (0,-2), (-4,-18), (0,-10), (4,-18), back to
            /// (0,-2) and repeats the first edge, an arrowhead outline in pen-width units; since a
            /// custom cap's negative y points back along the line, the tip sits 2 units before the
            /// line end. The path is used for stroking only, with no fill path.
            /// </summary>
            public Drawing2D.CustomLineCap getArrowAfterBevorEnd(int factor=2)
            {
                Drawing2D.GraphicsPath customPath = new Drawing2D.GraphicsPath();
                int p1 = -1 * factor;
                int p2 = -2 * factor;
                int p3 = -9 * factor;
                int p4 = -5 * factor;
                int p5 = 2 * factor;
                customPath.AddLine(new Point(0, p1), new Point(p2, p3));
                customPath.AddLine(new Point(p2, p3), new Point(0, p4));
                customPath.AddLine(new Point(0, p4), new Point(p5, p3));
                customPath.AddLine(new Point(p5, p3), new Point(0, p1));
                customPath.AddLine(new Point(0, p1), new Point(p2, p3));
                return new Drawing2D.CustomLineCap(null, customPath, Drawing2D.LineCap.NoAnchor, 10f);
            }

            public void SetData(CommonDataNamedLine baseLine, CommonDataNamedLine goalLine, bool parallelMode, double slope, CalculationUnit slopeUnit)
            {
                // Stores the settings only; the result lists are not reset here.
                _currentSourceLine = baseLine;
                _currentTargetLine = goalLine;
                _currentParallelMode = parallelMode;
                _currentSlope = slope;
                _currentSlopeUnit = slopeUnit;
            }
        }
    }
}
