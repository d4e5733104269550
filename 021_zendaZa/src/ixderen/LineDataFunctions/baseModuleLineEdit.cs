/*
 * Keeps the shared state for interactive line creation and editing. It turns keyboard and
 * mouse-drag input into mode changes and preview drawing. The line being built, the highlight and
 * redraw objects and the registered instance live in static fields, so every instance sees the
 * same current line. Most display and input methods are virtual stubs that do nothing unless
 * overridden, and their overloads cascade to one fuller signature. Mode setters change private
 * flags, raise UserDrawModeChanged and fire a special event on GIC; Init, Clear and
 * ClearForRestart each reset a different subset of these flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

using System.Windows.Forms;

using Oklabi_NET;

using OblaVo;

using torvaRel;
using lorlaZa;
using caltaBex;

using ObreDex;
using BralaVel;
using System.Text.RegularExpressions;
using solsaBex;
using zendaZa.ixderen.LineDataFunctions;
using GeometrieManager;

namespace ixderen.LineDataFunctions
{
    public partial class baseModuleLineEdit
    {
        #region member

        /// <summary>
        /// Holds the object passed to EstablishConnection or to the _Instance setter; it stays null
        /// until one of them runs, and a later call replaces it.
        /// </summary>
        private static baseModuleLineEdit _instance = null;

        /// <summary>
        /// Static, so one current line is shared by all instances. SetCurrentLine sets it, and the
        /// drag handlers dereference it directly, so it must be non-null while they run.
        /// </summary>
        private static CommonDataNamedLine CurrentLine = null;

        private static lorlaZa.garvotor_interface_drawable CurrentHighlightObject = null;

        private static CommonDataLineVertex CurrentVertex = null;

        private static lorlaZa.garvotor_interface_bufferedDrawable CurrentRedrawObject = null;

        /// <summary>
        /// Gates the extend steps in SwitchLinemodeLength; while it is false, the cycle from Value
        /// never moves to an extend mode.
        /// </summary>
        protected static bool IsRoofMode = false;

        /// <summary>
        /// Init resets this flag and restartLocalLineCreation to false together; Clear and
        /// ClearForRestart leave both flags untouched.
        /// </summary>
        private static bool cancelLocalLineCreation = false;

        private static bool restartLocalLineCreation = false;

        private static BralaVel.CAD_ConversionTool cconv = new BralaVel.CAD_ConversionTool();

        private static EditLineEndFunctionCallback EditLineEndCallback = null;

        private static EditLineObjectCallback EditLineCallback = null;
        #endregion

        #region Modul interface

        public static baseModuleLineEdit _Instance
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

        /// <summary>
        /// Registers this object as the shared instance; because the field is static, the most
        /// recent caller wins.
        /// </summary>
        public void EstablishConnection()
        {
            _instance = this;
        }

        #endregion

        #region virutal definition

        public virtual void enableFromPointSequence(bool enabled) { }

        /// <summary>
        /// The overloads of this name each pass one more flag as false and end in the four-flag
        /// version, which is empty here, so overriding that version covers every call.
        /// </summary>
        public virtual void DisplayCreateControlToCreateLine(bool useStyle, bool fromBackgroundLayer)
        {
            this.DisplayCreateControlToCreateLine(useStyle, fromBackgroundLayer, false);
        }

        public virtual void DisplayCreateControlToCreateSupplyPipe(bool useStyle, bool fromBackgroundLayer, string name, string typID, double standardTiefe)
        {
        }

        public virtual void setHeightStatus(ZModeDef zMode)
        {
        }

        public virtual void DisplayCreateControlToReplaceCircles() { }

        public virtual void DisplayControlToSplitLinesOnDGM() { }

        public virtual void CreateCircle() { }

        public virtual void DisplayCreateControlToCreateLineByConnectingPolylines(bool useStyle) { }

        public virtual void DisplayCreateControlToCreateLine(bool useStyle, bool fromBackgroundLayer, bool allowCloseMode)
        {
            this.DisplayCreateControlToCreateLine(useStyle, fromBackgroundLayer, allowCloseMode, false);
        }

        public virtual void DisplayCreateControlToCreateLine(bool useStyle, bool fromBackgroundLayer, bool allowCloseMode, bool allowLabeling) { }

        public virtual void DisplayControlLineCreation(
            ILineCreationToolPointProvider pointaccess,
            ILineCreationToolModuleConnection connection = null) { }

        public virtual void DisplayCreateControlTrimFunction() { }

        /// <summary>
        /// Cascades like DisplayCreateControlToCreateLine: the missing flags become false and the
        /// call ends in the empty four-flag overload.
        /// </summary>
        public virtual void DisplayCreateControl(bool useStyle, bool fromBackgroundLayer)
        {
            this.DisplayCreateControl(useStyle, fromBackgroundLayer, false);
        }

        public virtual void DisplayCreateControl(bool useStyle, bool fromBackgroundLayer, bool allowCloseMode)
        {
            this.DisplayCreateControl(useStyle, fromBackgroundLayer, allowCloseMode, false);
        }

        public virtual void DisplayCreateControl(bool useStyle, bool fromBackgroundLayer, bool allowCloseMode, bool HB_RoofMode) { }

        public virtual void DisplayCreateControlByConnectingPolylines(bool useStyle) { }

        /// <summary>
        /// The two-flag form passes allowCloseMode as false to the three-flag form.
        /// </summary>
        public virtual void DisplayCreateControlExtension(bool useStyle, bool fromBackgroundLayer)
        {
            this.DisplayCreateControlExtension(useStyle, fromBackgroundLayer, false);
        }

        public virtual void DisplayCreateControlExtension(bool useStyle, bool fromBackgroundLayer, bool allowCloseMode) { }

        public virtual void RemoveCreateControl() { }

        public virtual void DisplayChangeControl(EditLineSettings settings) { }

        public virtual void RemoveChangeControl() { }

        public virtual bool getRemoveOriginLines() { return false; }

        public virtual GARVOTORStyleLine GetCurrentLineStyle()
        {
            return null;
        }

        public virtual GARVOTORStyleSurface GetCurrentSurfaceStyle()
        {
            return null;
        }

        public virtual bool GetCurrentLabelingFlag()
        {
            return false;
        }

        public virtual void SetLineCreationMode(CreationMode mode) { }

        public virtual double GetFixLineHeight()
        {
            return 0.0d;
        }

        public virtual void SetArcModeEnabled(bool enabled) { }

        /// <summary>
        /// Casts the integer straight to LineLengthMode without a range check. It sets
        /// UserDrawModeChanged before firing the special event, so the event handler can see the
        /// change; the empty catch swallows any failure, including a null GIC.
        /// </summary>
        public virtual void SetLinemodeLength(int mode)
        {
            this.lineLengthMode = (LineLengthMode)mode;
            UserDrawModeChanged = true;
            try { this.GIC.FireSpecialEvent(); }
            catch { }
        }

        #region call functions

        public virtual void CallMeasureFunctionControl(graphicInteractiveContext GC) { }

        public virtual void CallMeasureFunctionControl(graphicInteractiveContext GC, bool isProfile) { }

        public virtual void SwitchLinemode() { }

        public virtual void SwitchLinemodeLength()
        {
            // Cycles the length mode. Value goes to ExtendOneSiteToRoof only when IsRoofMode is
            // set; ExtendOneSiteToRoof goes to ExtendBothSitesToRoof in roof mode and back to
            // Value otherwise; ExtendBothSitesToRoof returns to Value. For example, with
            // IsRoofMode true, three presses go Value, one side, both sides, Value. Any other
            // mode, such as Free, is left unchanged.
            if (lineLengthMode == LineLengthMode.Value && IsRoofMode == true)
                lineLengthMode = LineLengthMode.ExtendOneSiteToRoof;
            else if (lineLengthMode == LineLengthMode.ExtendOneSiteToRoof)
            {
                if (IsRoofMode == true)
                    lineLengthMode = LineLengthMode.ExtendBothSitesToRoof;
                else
                    lineLengthMode = LineLengthMode.Value;
            }
            else if (lineLengthMode == LineLengthMode.ExtendBothSitesToRoof)
                lineLengthMode = LineLengthMode.Value;

            // The flag is raised and the event fired even when the mode did not change.
            UserDrawModeChanged = true;
            try { this.GIC.FireSpecialEvent(); }
            catch { }
        }

        public virtual ZModeDef InputHeight(bool freeInput, ref double newZValue, double xcoord = 0, double ycoord = 0, bool isEditMode = false)
        {
            // In this class the method returns ZModeDef.IsNull and leaves newZValue untouched.
            return ZModeDef.IsNull;
        }

        public virtual void ResetZModeDialog() { }

        public virtual bool InputLengthOrRadius(string lengthOrRadius, bool freeInput, ref double newZValue)
        {
            // In this class the method accepts any input and leaves newZValue unchanged.
            return true;
        }

        public virtual bool InputCutOffset(ref double newZValue, bool freeInput = false)
        {
            return true;
        }

        public virtual bool InputCutOffset(ref double newZValue, double xcoord, double ycoord, bool freeInput = false)
        {
            return true;
        }

        public virtual void SetFixHeight() { }
        #endregion

        public virtual double InputHeightAtConnectingPoints(double height1, double height2)
        {
            return 0;
        }

        public virtual void ShowChangeHeightModeDialog() { }
        #endregion

        #region Mömber management

        public CommonDataNamedLine GetCurrentLine()
        {
            return CurrentLine;
        }

        public void ClearCurrentLine()
        {
            CurrentLine = null;
        }

        /// <summary>
        /// Builds the next free name by taking the largest number found in any existing line name
        /// and adding one to it.
        /// </summary>
        public string GetNextLineName(string praeFix = "L")
        {
            int iValue = 0;
            // Every group in LineGroupList must be a CommonDataLineGroupInternal, or the cast
            // throws InvalidCastException.
            foreach (CommonDataLineGroupBase group in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                foreach (CommonDataNamedLine line in ((CommonDataLineGroupInternal)group).LineList)
                {
                    int newValue = 0;
                    // Removes every non-digit and parses what is left; "L12a3" yields 123. A name
                    // with no digits leaves an empty string, and a digit run too long for int
                    // fails to parse; both are skipped.
                    if (int.TryParse(Regex.Replace(line.Name, @"[^0-9]", string.Empty), out newValue))
                    {
                        if (newValue > iValue)
                            iValue = newValue;
                    }
                }
            }
            // With no lines, or none with parsable digits, iValue is still 0 here, so the default
            // prefix gives "L1".
            iValue++;
            return praeFix + iValue.ToString();
        }

        /// <summary>
        /// Opens its own interactive context that only selects line vertices and waits for one
        /// input.
        /// </summary>
        public static CommonDataLineVertex PickVertex()
        {
            graphicInteractiveContext ngc = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            ngc.DisplayText("Pick point for vertex");
            ngc.AddSelectionByType(typeof(CommonDataLineVertex));
            InputKind ret = ngc.InputCoordAndSelect();

            // Returns the selected object only when the input ends as InputCanceled or
            // InputNothing. Any other result closes the context and returns null.
            if (ret == InputKind.InputCanceled || ret == InputKind.InputNothing)
            {
                return (CommonDataLineVertex)ngc.SelectedObject;
            }
            else
                ngc.CloseContextOnly();
            
            return null;
        }

        public void SetCurrentLine(CommonDataNamedLine line)
        {
            try
            {
                // Cancels any running input before the line changes, so a pending interaction does
                // not keep working on the old line; any error here is ignored.
                if (GIC != null)
                    GIC.CancelCurrentInput();
            }
            catch
            {
            }
            CurrentLine = line;
            // Drops the cached redraw object because it belonged to the previous line.
            CurrentRedrawObject = null;
        }

        public bool SetPointLink
        {
            set
            {
                setPointLink = value;
            }
            get
            {
                return setPointLink;
            }
        }
        #endregion

        #region get layer parameter

        private double LineLengthUser
        {
            get
            {
                // Reads the live value of the length input field each time, so it needs a current
                // interactive context that has a dragging connection.
                return baseModuleInterface.GI.MainDataSource.CurrentInteractiveContext.CurrentDraggingConnection.LenghtInputField.Value;
            }
        }

        public double ParallelDistance
        {
            get
            {
                return parallelDistance;
            }
            set
            {
                parallelDistance = value;
            }
        }

        public string ParallelName
        {
            get
            {
                return parallelName;
            }
            set
            {
                parallelName = value;
            }
        }

        public ZModeDef HeightMode
        {
            get
            {
                return heightMode;
            }
            set
            {
                heightMode = value;
            }
        }

        public isl_interface_dgmHorizon Horizon
        {
            get
            {
                return horizon;
            }
            set
            {
                horizon = value;
            }
        }

        #endregion

        #region User draw mode

        public void SetUserDrawModeNormal()
        {
            SetUserDrawModeNormal(true);
        }

        /// <summary>
        /// The public overload always passes true, so the reset, the selection disable and the
        /// event all happen even when the mode is already Normal.
        /// </summary>
        private void SetUserDrawModeNormal(bool force)
        {
            // Compares against the enum's zero value; without force, the body runs only when
            // UserDrawMode is not that value.
            if (UserDrawMode != 0 || force == true)
            {
                UserDrawMode = UserDrawModeDef.Normal;
                // The Normal mode turns CAD layer selection off; SubCurveSelect and FromLayer
                // below turn it on.
                projectCadLayerTool._Instance.PerformDisableSelection();
                UserDrawModeChanged = true;
                try { this.GIC.FireSpecialEvent(); }
                catch { }
            }
        }

        public void SetUserDrawModeSubCurveSelect()
        {
            UserDrawMode = UserDrawModeDef.SubCurveSelect;
            projectCadLayerTool._Instance.PerformEnableSelection();
            UserDrawModeChanged = true;
            try { this.GIC.FireSpecialEvent(); }
            catch { }
        }

        public void SetUserDrawModeFromLayer()
        {
            UserDrawMode = UserDrawModeDef.FromLayer;
            projectCadLayerTool._Instance.PerformEnableSelection();
            UserDrawModeChanged = true;
            try { this.GIC.FireSpecialEvent(); }
            catch { }
        }

        public void SetDelegate_DrawRBDachlines(Delegate_DrawRBDachlines method)
        {
            this.drawRBDachlines = method;
        }

        public void SetDelegate_GetNearbyCutPointOnRBDachline(Delegate_GetNearbyCutPointOnRBDachline method)
        {
            this.getNearbyCutPointOnRBDachline = method;
        }
        #endregion

        #region Mode of calculate

        public void InitSelectionTypes(List<Type> selectionTypes = null)
        {
            // Clears the list first, so a given list replaces the old types instead of adding to
            // them. A null argument restores the three default point-like types.
            _currentSelectionTypes.Clear();
            if (selectionTypes == null)
            {
                _currentSelectionTypes.Add(typeof(CommonDataNamedPoint));
                _currentSelectionTypes.Add(typeof(CommonDataPointLink));
                _currentSelectionTypes.Add(typeof(InterfacePointBase));
            }
            else
                _currentSelectionTypes.AddRange(selectionTypes);
        }

        public void Init()
        {
            // line draw mode
            ArcCount = 0;
            // Init resets the selection types, the cancel and restart flags, the width and the
            // highlight state, but leaves the arc, length and direction modes as they are.
            InitSelectionTypes(null);

            UserDrawMode = UserDrawModeDef.Normal;

            cancelLocalLineCreation = false;
            restartLocalLineCreation = false;

            this.ConstructionLineWidth = 0.001;

            CurrentHighlightObject = null;
            // Only Init restores the Standard highlight drawing mode; Clear leaves whatever
            // SetModeSegments set.
            graphicDataSource.HighlightDrawingMode = graphicDataSource.HighlightDrawingModeDef.Standard;
        }

        /// <summary>
        /// Resets the arc, height, length and direction modes as well as the selection types, the
        /// width and the highlight object. It leaves the cancel and restart flags and the highlight
        /// drawing mode unchanged.
        /// </summary>
        public void Clear()
        {
            // line draw mode
            ArcMode = false;
            ArcRadiusMode = false;
            UseHeightMode = false;
            ArcCount = 0;
            InitSelectionTypes(null);
            UserDrawMode = UserDrawModeDef.Normal;
            lineLengthMode = LineLengthMode.Free;
            lineDirectionMode = LineDirectionMode.Free;

            this.ConstructionLineWidth = 0.001;

            CurrentHighlightObject = null;
        }

        public void ClearForRestart()
        {
            // line draw mode
            ArcMode = false;
            ArcRadiusMode = false;
            UseHeightMode = false;
            ArcCount = 0;
            UserDrawMode = UserDrawModeDef.Normal;
            lineLengthMode = LineLengthMode.Free;
            lineDirectionMode = LineDirectionMode.Free;
        }

        public void CallDraggingMouseMoveByConnectingPolylines(graphicInteractiveContext.DraggingData dragging)
        {
            // Starts with the endpoint at the cursor and keeps that value when nothing suitable is
            // selected.
            this.LastLineEP.set(dragging.World);
            dragging.DGL.AddAdaptiveModesOn();
            dragging.DGL.AddColorDef(Color.Cyan, Color.DarkBlue);
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddAdaptiveModeLineWidth();

            dragging.DGL.StartOverlayMode();
            // The current line is drawn only when it has at least two vertices, since a single
            // vertex has no segment to show.
            if (CurrentLine.VertexList.Count > 1)
                CurrentLine.drawObject(dragging.DGL);

            CommonDataNamedLine selectedNamedLine = null;
            double dist;
            bool firstLineVertexFounded = false;

            if (dragging.GC.SelectedObject != null)
            {
                // An object that isObjectAlreadySelected reports as taken is ignored. A complex
                // curve counts through the internal line it returns.
                if (!isObjectAlreadySelected(dragging.GC.SelectedObject))
                {
                    if (dragging.GC.SelectedObject is CommonDataNamedLine)
                        selectedNamedLine = (CommonDataNamedLine)dragging.GC.SelectedObject;
                    else if (dragging.GC.SelectedObject is solsaBex.garvotor_interface_CAD_complexCurve)
                        selectedNamedLine = (CommonDataNamedLine)((solsaBex.garvotor_interface_CAD_complexCurve)dragging.GC.SelectedObject).IF_GetInternalLine();
                }

                if (selectedNamedLine != null)
                {
                    bool result = ((garvotor_interface_drawable)dragging.GC.SelectedObject).drawObject(dragging.DGL);
                    if (CurrentLine.VertexList.Count > 0)
                    {
                        // If either end of the selected line lies within 1e-6 of the current
                        // line's last vertex, that end becomes the endpoint, so a joined line is
                        // continued from its shared point.
                        if (GeoTool.Get().PointDistance(selectedNamedLine.GetFirstVertex(), CurrentLine.GetLastVertex()) < 0.000001)
                        {
                            LastLineEP.set(selectedNamedLine.GetFirstVertex());
                            firstLineVertexFounded = true;
                        }
                        else if (GeoTool.Get().PointDistance(selectedNamedLine.GetLastVertex(), CurrentLine.GetLastVertex()) < 0.000001)
                        {
                            LastLineEP.set(selectedNamedLine.GetLastVertex());
                            firstLineVertexFounded = true;
                        }
                    }

                    // Otherwise the end nearer to the cursor wins, and a tie goes to the first
                    // vertex. With the cursor 3 units from the first vertex and 5 from the last,
                    // the first vertex is chosen.
                    if (!firstLineVertexFounded)
                    {
                        double distStart = GeoTool.Get().PointDistance(dragging.World, selectedNamedLine.GetFirstVertex());
                        dist = GeoTool.Get().PointDistance(dragging.World, selectedNamedLine.GetLastVertex());

                        if (distStart <= dist)
                            this.LastLineEP.set(selectedNamedLine.GetFirstVertex());
                        else
                            this.LastLineEP.set(selectedNamedLine.GetLastVertex());
                    }


                    if (CurrentLine.VertexList.Count > 0)
                        dragging.DGL.AddLine2D(CurrentLine.GetLastVertex(), this.LastLineEP);

                    // The endpoint marker is drawn after overlay mode stops, in magenta with
                    // adaptive modes off.
                    dragging.DGL.StopOverlayMode();
                    dragging.DGL.AddAdaptiveModesOff();
                    dragging.DGL.AddColorDef(Color.Magenta);
                    dragging.DGL.AddBorderFillModes(true, false);
                    dragging.DGL.AddPoint2D(this.LastLineEP, 1, 0.2);
                }
            }
        }

        /// <summary>
        /// Previews follow-the-line drawing and draws only while SegmentMode is on. The current
        /// line is drawn once it has any vertex.
        /// </summary>
        public void CallDraggingMouseMoveBySegmentModeOnly(graphicInteractiveContext.DraggingData dragging)
        {
            this.LastLineEP.set(dragging.World);
            dragging.GC.ReleaseCoordinates();
            dragging.DGL.AddAdaptiveModesOn();
            dragging.DGL.AddColorDef(Color.Cyan, Color.DarkBlue);
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddAdaptiveModeLineWidth();

            dragging.DGL.StartOverlayMode();
            if (CurrentLine.VertexList.Count > 0)
                CurrentLine.drawObject(dragging.DGL);

            dragging.DGL.AddAdaptiveModesOn();

            if (this.SegmentMode)
            {
                try
                {
                    // While SegmentModeCount is 0, the line to follow is taken from the current
                    // selection. With nothing selected, only a rubber band from the last vertex to
                    // the cursor is drawn.
                    if (SegmentModeCount == 0)
                    {
                        // If the selected object is not a named curve, this cast throws, and the
                        // catch below ends the preview for this move.
                        torvaRel.garvotor_interface_named_curve selectedLine =
                            (torvaRel.garvotor_interface_named_curve)dragging.GC.SelectedObject;

                        if (selectedLine == null)
                        {
                            this.SegmentModeLine = null;
                            if (CurrentLine.VertexList.Count > 0)
                            {
                                InterfacePointBase ltVertex = CurrentLine.GetLastVertex();
                                InterfacePointBase ltWorld = new GeoPoint(dragging.World);
                                dragging.DGL.AddLine2D(ltVertex, ltWorld);
                            }
                        }
                        else if (selectedLine is torvaRel.garvotor_interface_getSegmentCurve)
                            this.SegmentModeLine = ((torvaRel.garvotor_interface_getSegmentCurve)selectedLine)
                                .IF_GetSegmentLine();
                        else
                            this.SegmentModeLine = selectedLine.GetCommonDataNamedLine();
                    }

                    // checking segmentModeLine:
                    if (SegmentModeLine != null)
                    {
                        // Snaps to the vertex of the followed line that is closest to the cursor.
                        CommonDataLineVertex vt = SegmentModeLine.GetClosestVertex(dragging.World);

                        if (vt != null)
                        {
                            // In the first stage, the snapped vertex is marked and stored as the
                            // start vertex for the span that is picked next.
                            if (SegmentModeCount == 0)
                            {
                                if (CurrentLine.VertexList.Count > 0)
                                    dragging.DGL.AddLine2D(CurrentLine.GetLastVertex(), vt);

                                dragging.DGL.AddPoint2D(vt, 10, 2);
                                SegmentModeStartVertex = vt;
                            }
                            else
                            {
                                // In later stages, the vertices between the start vertex and the
                                // snapped vertex are collected. SegmentModeAddShort and the output
                                // direction flag control which way the span runs.
                                SegmentModeSubVertexList = SegmentModeLine.GetVertexListBetween(
                                    SegmentModeStartVertex, vt, this.SegmentModeAddShort,
                                    out this.SegmentModeIsRunningForward);

                                // The preview draws a connector to the span, the span itself and a
                                // connector to the cursor; an empty span falls back to a straight
                                // line to the cursor.
                                if (SegmentModeSubVertexList.Count > 0)
                                {
                                    dragging.DGL.AddLine2D(CurrentLine.GetLastVertex(),
                                        SegmentModeSubVertexList[0].OriginalVextex);

                                    CommonDataNamedLine.drawObject(dragging.DGL, SegmentModeSubVertexList);

                                    dragging.DGL.AddLine2D(
                                        SegmentModeSubVertexList[SegmentModeSubVertexList.Count - 1]
                                            .OriginalVextex, dragging.World);
                                }
                                else
                                    dragging.DGL.AddLine2D(CurrentLine.GetLastVertex(), dragging.World);
                            }
                        }
                    }
                }
                catch { }
                // Runs after the catch, so overlay mode is left even when the block above threw.
                dragging.DGL.StopOverlayMode();
            }
        }

        public void CallOnKeyEvent(graphicInteractiveContext gc, KeyEventArgs key)
        {
            // The hash code of a Keys value equals its numeric value, so 48 to 57 are the top-row
            // digits and 96 to 105 the number pad digits; both are passed to the length input
            // field.
            int val = key.KeyCode.GetHashCode();
            if ((val >= 48 && val <= 57) || (val >= 96 && val <= 105))
            {
                // forward to draggingConnection
                gc.CurrentDraggingConnection.LenghtInputField.ActivateKeyEvent(key);
            }

            // Backspace first switches a fixed length mode back through SetLinemodeLength(1) and
            // then undoes the last step.
            if (key.KeyCode == Keys.Back)
            {
                if (lineLengthMode != LineLengthMode.Free)
                    this.SetLinemodeLength(1);

                PerformUndo();
            }
            else if (key.KeyCode == Keys.K)
            {
                ArcMode = true;
                ArcCount = 0;
                SetLineCreationMode(CreationMode.Arc3);
            }
            else if (key.KeyCode == Keys.J)
            {
                ArcRadiusMode = true;
                SetLineCreationMode(CreationMode.Arc2);
                gc.DisplayText("enter radius");
            }
            else if (key.KeyCode == Keys.L)
            {
                ArcMode = false;
                ArcCount = 0;
                SetLineCreationMode(CreationMode.Line);
            }
            else if (key.KeyCode == Keys.S)
            {
                // Closes the current line if there is one and then fires the special event even
                // when there is none, so GIC must be set.
                if (CurrentLine != null)
                    CurrentLine.Close();
                GIC.FireSpecialEvent();
            }
            else if (key.KeyCode == Keys.Space)
            {
                ArcMode = !ArcMode;
                ArcCount = 0;

                if (ArcMode)
                    SetLineCreationMode(CreationMode.Arc3);
                else
                    SetLineCreationMode(CreationMode.Line);
            }
            else if (key.KeyCode == Keys.O)
            {
                graphicInteractiveContext.TogglePointSelectionOsnap();
            }
            else if (key.KeyCode == Keys.U) // toggle shortest connection line
            {
                this.ToggleModeSegmentsAddShort();
                this.GIC.RecallDraggingFunction();
            }
            else if (key.KeyCode == Keys.A)
            {
                // Has an effect only when segment mode is off, so pressing the key again does not
                // reset SegmentModeCount.
                if (SegmentMode == false)
                {
                    ArcMode = false;
                    ArcCount = 0;
                    SetModeSegments();
                }
            }
            else if (key.KeyCode == Keys.R)
            {
                SwitchLinemode();
            }
            else if (key.KeyCode == Keys.E)
            {
                SwitchLinemodeLength();
            }
            else if (key.KeyCode == Keys.Delete)
            {
                // Turns point search off but keeps the stored search point, then forces the Normal
                // draw mode.
                SetModePointSearch(false, SearchPoint);
                SetUserDrawModeNormal();
            }
            else if (key.KeyCode == Keys.H)
            {
                SetFixHeight();
            }
        }
        
        public void CallOnKeyEventByConnectingPolylines(graphicInteractiveContext gc, KeyEventArgs key)
        {
            // Connecting mode handles only Backspace, which undoes the last connected polyline,
            // and S, which closes the line; all other keys are ignored.
            if (key.KeyCode == Keys.Back)
                this.PerformUndoLastConnectionPolyline();
            else if (key.KeyCode == Keys.S)
            {
                if (CurrentLine != null)
                    CurrentLine.Close();
                this.GIC.FireSpecialEvent();
            }
        }

        public void CallOnKeyEventBySegmentModeOnly(graphicInteractiveContext gc, KeyEventArgs key)
        {
            if (key.KeyCode == Keys.Back)
                this.PerformUndoBySegmentModeOnly();
            else if (key.KeyCode == Keys.S)
            {
                // In segment-only mode, S closes the line only when CloseMode was enabled through
                // SetCloseMode.
                if (CloseMode)
                {
                    if (CurrentLine != null)
                        CurrentLine.Close();
                    this.GIC.FireSpecialEvent();
                }
            }
            else if (key.KeyCode == Keys.U) // toggle shortest connection line
            {
                // Toggles the shortest-span choice and redraws the preview at once, so the new
                // span shows without moving the mouse.
                this.ToggleModeSegmentsAddShort();
                this.GIC.RecallDraggingFunction();
            }
        }

        public void SetModeLine()
        {
            ArcMode = false;
            ArcRadiusMode = false;
            ArcCount = 0;
            SegmentMode = false;
        }

        public void SetCloseMode(bool enable)
        {
            CloseMode = enable;
        }

        public void SetUseHeightMode(bool enable)
        {
            UseHeightMode = enable;
        }

        public void SetLineDirectionMode(LineDirectionMode _lineDirectionMode)
        {
            lineDirectionMode = _lineDirectionMode;
        }

        public void SetLineLengthMode(LineLengthMode lengthMode)
        {
            lineLengthMode = lengthMode;
        }

        public void SetKeepDrawingTGLMode(bool active)
        {
            this.KeepDrawingTGLMode = active;
        }

        /// <summary>
        /// The given list is stored by reference, not copied. A later call with active false clears
        /// that same list object, and active true with a null list stores null.
        /// </summary>
        public void SetSpecialGMObjectSelectionForSegmentMode(bool active, List<solsaBex.garvotor_interface_gmObjectBase> gmObjectList)
        {
            this.SelectOnlySpecialGMObjectsBySegmentMode = active;
            if (!SelectOnlySpecialGMObjectsBySegmentMode)
                this.SpecialGMObjectList.Clear();
            else
                this.SpecialGMObjectList = gmObjectList;
        }

        public void SetModePointSearch(bool active, GeoPoint3D point)
        {
            PointSearchMode = active;
            SearchPoint = point;
        }

        public void SetModeArcPoints()
        {
            ArcMode = true;
            ArcRadiusMode = false;
            ArcCount = 0;
            SegmentMode = false;
        }

        public void SetModeArcRadius()
        {
            ArcMode = true;
            ArcRadiusMode = true;
            // Takes the radius from whatever value the length input field holds at this moment.
            ArcRadius = baseModuleInterface.GI.MainDataSource.CurrentInteractiveContext.CurrentDraggingConnection.LenghtInputField.Value;
            ArcCount = 0;
            SegmentMode = false;
        }

        public void RemoveLastVertex()
        {
            if (CurrentLine != null)
            {

                // Removes the vertex and notifies the edit callback, then returns to plain line
                // mode and redraws the preview so it shows the shortened line.
                CurrentLine.RemoveLastVertex();
                FireEditLineCallback();
                SetModeLine();
                SetLineCreationMode(CreationMode.Line);
                RedrawDragging();
            }
        }

        public void RedrawDragging()
        {
            try { if (GIC != null) GIC.RecallDraggingFunction(); }
            catch { }
        }

        public void SetModeSegments()
        {
            ArcMode = false;
            ArcRadiusMode = false;
            ArcCount = 0;
            // Starts the follow-the-line stages from the first step by resetting SegmentModeCount.
            SegmentModeCount = 0;
            SegmentMode = true;
            this.SetLineCreationMode(CreationMode.Segment);
            graphicDataSource.HighlightDrawingMode = graphicDataSource.HighlightDrawingModeDef.AnSegmentAnschliessen;

            try
            {
                if (GIC != null)
                {
                    GIC.FireSpecialEvent();
                    // Shows an empty text first and then the message; the empty catch swallows any
                    // error here.
                    GIC.DisplayText("");
                    GIC.DisplayText("Switched to Follow-the-line-mode");
                }
            }
            catch { }
        }

        public void ToggleModeSegmentsAddShort()
        {
            SegmentModeAddShort = !SegmentModeAddShort;
        }

        public void CreateNewLineForLineSource(string linename, GARVOTORStyleLine linestyle)
        {
            // Passes false as the extra flag to the three-argument overload.
            this.CreateNewLineForLineSource(linename, linestyle, false);
        }
        #endregion

        #region local members

        /// <summary>
        /// The interactive context used for special events, redraws and messages; several callers
        /// wrap its use in try blocks, so a null context does not stop a mode change.
        /// </summary>
        public graphicInteractiveContext GIC;

        private bool ArcMode;

        private bool ArcRadiusMode;

        private bool setPointLink;

        private bool SegmentMode;

        protected bool UseHeightMode;

        private int ArcCount;

        private LineDirectionMode lineDirectionMode;

        private LineLengthMode lineLengthMode;

        private double lineLengthUser;

        /// <summary>
        /// Passed to GetVertexListBetween to choose the shortest span; the U key toggles it.
        /// </summary>
        private bool SegmentModeAddShort = true;

        /// <summary>
        /// GetVertexListBetween writes this output flag when a segment span is computed.
        /// </summary>
        private bool SegmentModeIsRunningForward = true;

        /// <summary>
        /// Marks the follow-the-line stage: 0 picks the line and start vertex, and any other value
        /// previews the span from the start vertex.
        /// </summary>
        private int SegmentModeCount;

        private bool KeepDrawingTGLMode;

        /// <summary>
        /// Replaced by SetModeArcRadius with the length input value.
        /// </summary>
        private double ArcRadius = 1;

        private CommonDataNamedLine SegmentModeLine;

        private CommonDataLineVertex SegmentModeStartVertex;

        private List<CommonDataNamedLine.CommonDataLineVertexContainer> SegmentModeSubVertexList;

        private GeoArc DrawArc = new GeoArc();

        /// <summary>
        /// Selection types filled by InitSelectionTypes; Init and Clear restore the defaults.
        /// </summary>
        private List<Type> _currentSelectionTypes = new List<Type>();

        private bool useSpecialGMObjects;

        private bool SelectOnlySpecialGMObjectsBySegmentMode = false;

        /// <summary>
        /// Used only while SelectOnlySpecialGMObjectsBySegmentMode is set; see the setter for how
        /// the list is shared.
        /// </summary>
        private List<solsaBex.garvotor_interface_gmObjectBase> SpecialGMObjectList = new List<solsaBex.garvotor_interface_gmObjectBase>();

        private bool FillMode;

        private double parallelDistance = 2.0;

        private string parallelName = "";

        private double parallelMaxDistance = 1.0;

        private double middleAxisToleranceValue = 0.1;

        private UserDrawModeDef UserDrawMode;

        private bool UserDrawModeChanged;

        private bool PointSearchMode;

        private GeoPoint3D SearchPoint;

        private bool CloseMode;

        private CommonDataNamedLine parallelBorderLine;

        private GeoTool.SideDef parallelPredeterminedSide;

        private List<object> listOfSelectedObjects = new List<object>();

        /// <summary>
        /// Reset to 0.001 by Init and Clear.
        /// </summary>
        private double ConstructionLineWidth = 0.001;

        private ZModeDef heightMode;

        /// <summary>
        /// Endpoint of the connecting preview, updated on every drag move and reused when the
        /// connector and the marker are drawn.
        /// </summary>
        private GeoPoint LastLineEP = new GeoPoint();

        private GeoArc helparc = new GeoArc();

        public isl_interface_dgmHorizon horizon;

        public bool activeDGMLicence;

        private bool isTextSelected = false;

        private Delegate_DrawRBDachlines drawRBDachlines;

        // draw rb dachlines

        private Delegate_GetNearbyCutPointOnRBDachline getNearbyCutPointOnRBDachline;

        private Type UseSelectionType;

        private object UseSelectionLayer;

        private GeoPoint InsertVertexPA = new GeoPoint();

        private GeoPoint InsertVertexPE = new GeoPoint();

        public VertexChangeHeightMode _VertexChangeHeightMode = VertexChangeHeightMode.Keep;

        private CommonDataLineVertex helpv1;

        private CommonDataLineVertex helpv2;

        private CommonDataLineVertex helpv3;

        private int InsertVertexMode;

        private bool SelectEndPointMode;

        private int SelectedVertexIndex;

        private bool hasSavedVertex;

        private GeoPoint3D saveVertex = new GeoPoint3D();

        public object LastSelectedLine;

        #endregion
    }
}
