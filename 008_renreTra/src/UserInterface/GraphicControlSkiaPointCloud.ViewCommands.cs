/*
 * Provides the view commands of the point-cloud control: panning, zooming, the standard and
 * diagonal views, focus handling, locking, registration and clearing. Nearly every public command
 * follows the same order: StopAllDrawingActions sets _stopRedraw, cancels the drawing tasks and
 * ends any mouse action, then the view state held in _VCS is changed, then StartRedrawComplete
 * draws again from the new state. The small nested classes bundle the parameters of one view
 * action, and their DoControlStuff hands them to the control they are attached to through
 * OnControl. ZoomToViewExtents turns an extents box into a new global origin, new axes and a new
 * scale for _VCS.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using renreTra.DataStructures;
using Point = valtenia.VectorGeometry.Point;


namespace renreTra.UserInterface
{
    public partial class GraphicControlSkiaPointCloud : UserControl, IGraphicControl
    {
        #region Member

        #region Structures
        /// <summary>
        /// Holds the point display, selection, highlight and colour-value choices as plain
        /// properties; setting them redraws nothing until Refresh is called.
        /// </summary>
        public class DisplaySettings
        {
            public enum PointDisplayModeDef
            {
                DisplayAll, 
                DisplayFiltered, 
                DisplayFilteredWithShadow
            };

            public enum FilteredPointColorDef
            {
                OwnColor,
                HighlightColor
            };

            public enum PointSelectionModeDef
            {
                SelectAll,
                SelectFiltered
            };

            public enum DisplayColorValuesDefinition
            {
                PrimaryColorValues,
                SecondaryColorValues
            }


            // Properties
            public PointDisplayModeDef PointDisplayMode { get; set; }
            /// <summary>
            /// Together with the property above and the two below, it only stores the chosen enum
            /// value; the drawing code that reads it decides what each value does.
            /// </summary>
            public PointSelectionModeDef PointSelectionMode { get; set; }
            public FilteredPointColorDef FilteredPointColor { get; set; }
            public DisplayColorValuesDefinition CurrentDisplayColorValues { get; set; }

            public DisplaySettings()
            {
            }

            /// <summary>
            /// Redraws every main control through the application singleton, so one settings change
            /// shows up everywhere at once and not only in this control.
            /// </summary>
            public void Refresh()
            {
                PointCloudApplication.Instance.RedrawAllMainControl();
            }


        }

        /// <summary>
        /// Base for the nested action classes: the caller sets OnControl to the target control and
        /// then calls DoControlStuff, which does nothing here.
        /// </summary>
        private class BaseMouseWork
        {
            /// <summary>
            /// Only filled through OnControl; a subclass that calls DoControlStuff before OnControl
            /// is set has no control to forward to.
            /// </summary>
            protected GraphicControlSkiaPointCloud ControlOfMouseEvent;
            public BaseMouseWork() 
            {
            }

            public GraphicControlSkiaPointCloud OnControl { get { return ControlOfMouseEvent; } set { ControlOfMouseEvent = value; } }
            public virtual void DoControlStuff() 
            {
            }
        }

        // Graphick control functions
        private class GCZoomWheel : CalledRedrawParams
        {
            /// <summary>
            /// Screen position of the wheel event, kept until DoControlStuff passes it on.
            /// </summary>
            private int _eX;
            private int _eY;
            /// <summary>
            /// Factor and delta are passed unchanged to PerformZoomWheel, which decides how they
            /// combine into a new scale.
            /// </summary>
            private double _factor;
            private double _delta;

            public GCZoomWheel() 
            {
            }

            public int eX { get { return _eX; } set { _eX = value; } }
            public int eY { get { return _eY; } set { _eY = value; } }
            public double factor { get { return _factor; } set { _factor = value; } }
            public double delta { get { return _delta; } set { _delta = value; } }

            /// <summary>
            /// Forwards the four stored values to the control's wheel zoom in the order x, y,
            /// factor, delta.
            /// </summary>
            public override void DoControlStuff()
            {
                OnControl.PerformZoomWheel(_eX, _eY, _factor, _delta);
            }
        }

        private class GCZoomAll : BaseMouseWork
        {
            public GCZoomAll() 
            {
            }
            /// <summary>
            /// Forwards to CancelDrawingTasks; nothing else is done here.
            /// </summary>
            public override void DoControlStuff()
            {
                bool ok = OnControl.CancelDrawingTasks();
            }
        }

        private class GCZoomWindow : BaseMouseWork
        {
            /// <summary>
            /// Starts as an empty Extents3D and is expected to be replaced or filled before
            /// DoControlStuff runs.
            /// </summary>
            private Extents3D _Extents =  new Extents3D();

            public GCZoomWindow()
            {
            }
            public Extents3D Extents { get { return _Extents; } set { _Extents = value; } }

            /// <summary>
            /// Zooms to the stored window first and only then sets showAllPoints, so the redraw
            /// that follows sees the new view.
            /// </summary>
            public override void DoControlStuff()
            {
                OnControl.ZoomToViewWindow(Extents);
                OnControl.showAllPoints = true;
                
            }
        }

        private partial class GCMouseMove : BaseMouseWork
        {
            /// <summary>
            /// Private extents owned by each mouse-move action; ZoomAll fills them through
            /// Params.Extents before the action is run.
            /// </summary>
            private Extents3D _Extents = new Extents3D();

            public GCMouseMove()
            {
            }
        }


        /// <summary>
        /// Carries the current and previous mouse positions plus two mode flags for a 3D view move,
        /// and passes them on in one call.
        /// </summary>
        private class GCMouseMove3D : CalledRedrawParams
        {
            private int _eX;
            private int _eY;
            private int _lastmouseX;
            private int _lastmouseY;

            private bool _ControlMode;
            private bool _FixedRotationMode;

            /// <summary>
            /// Public field, not a property; the control receives whatever point is assigned here,
            /// including null if none was set.
            /// </summary>
            public Point ViewCenterPoint;

            
            public GCMouseMove3D() 
            {
            }

            public int eX { get { return _eX; } set { _eX = value; } }
            public int eY { get { return _eY; } set { _eY = value; } }
            public int lastmouseX { get { return _lastmouseX; } set { _lastmouseX = value; } }
            public int lastmouseY { get { return _lastmouseY; } set { _lastmouseY = value; } }

            public bool ControlMode { get { return _ControlMode; } set { _ControlMode = value; } }
            public bool FixedRotationMode { get { return _FixedRotationMode; } set { _FixedRotationMode = value; } }

            /// <summary>
            /// Forwards both positions, both flags and the center point to
            /// Fu_ControlMouseDoubleClick in that fixed order.
            /// </summary>
            public override void DoControlStuff()
            {
                OnControl.Fu_ControlMouseDoubleClick(_eX, _eY, _lastmouseX, _lastmouseY, _ControlMode, _FixedRotationMode, ViewCenterPoint);
            }
        }

        #endregion

        #endregion

        


        #region SetRefreshPoints
        /// <summary>
        /// Calls SetBoxesInvisible on every box in _BoxList; an empty list leaves nothing changed.
        /// </summary>
        public void DisplayOnlyCurrentVisibleBoxes()
        {
            _BoxList.ForEach(bx => bx.SetBoxesInvisible());
        }

        public void ToggleFillEmptyPixels()
        {
            // Flips the flag, so two calls in a row restore the first state, and redraws fully
            // because the setting changes every pixel on the canvas.
            _CanvasFillPixels = !_CanvasFillPixels;

            StartRedrawComplete();
        }

        #endregion

        #region Events for Control
        // EVENTS
        public void StopAllDrawingActions(bool refresh = true)
        {
            // Set before the tasks are cancelled, so a drawing loop that checks the flag stops
            // even if it is not reached by the cancel.
            _stopRedraw = true;

            CancelDrawingTasks();

            // The refresh flag is passed on; the pan and zoom commands pass false because they
            // start a full redraw right after.
            _EndActionOnMouseMove(refresh);
        }

        public void LockAllDrawingActions()
        {
            // Locks the canvas, stops drawing and ends mouse actions without refresh, then
            // disables the control so WinForms sends it no more input.
            _CanvasLocked = true;

            _stopRedraw = true;

            CancelDrawingTasks();

            _EndActionOnMouseMove(false);
            Enabled = false;
        }

        /// <summary>
        /// Only re-enables input and clears the lock; _stopRedraw is not reset and no redraw is
        /// started, so the caller must trigger one if the view should update.
        /// </summary>
        public void UnlockAllDrawingActions()
        {
            Enabled = true;

            _CanvasLocked = false;
        }

        /// <summary>
        /// Gets the cloud extents in view coordinates into the action's extents and runs it only if
        /// that succeeded; on failure the view is left as it is.
        /// </summary>
        public void ZoomAll()
        {
            var Params = new GCMouseMove();


            var ok = GetCloudExtentsInViewCS(Params.Extents);
            if (ok)
            {
                DoControlStuff(Params);
            }
        }

        /// <summary>
        /// Does the same fit as ZoomAll but calls ZoomToViewExtents with redraw off, so only _VCS
        /// changes and nothing is drawn.
        /// </summary>
        public void CalculateZoomAll()
        {
            Extents3D Extent = new Extents3D();


            var ok = GetCloudExtentsInViewCS(Extent);
            if (ok)
            {
                _VCS.DrawingScale = 1;
                ZoomToViewExtents(Extent, false);
            }
        }

        /// <summary>
        /// The four pan commands differ only in the offset sign and axis: up uses +shift in Y, down
        /// −shift in Y, left −shift in X, right +shift in X, each by _SCREEN_SHIFT_FOR_PANNING.
        /// </summary>
        public void PanningUP()
        {
            StopAllDrawingActions(false);

            // The offsets are stored in the fields before the move, so other code reading
            // _CurrentTranslateX/Y sees the last pan step.
            _CurrentTranslateX = 0;
            _CurrentTranslateY = _SCREEN_SHIFT_FOR_PANNING;

            // Moves the view definition by a screen offset, so one pan step covers the same screen
            // distance at any zoom level.
            _VCS.MoveViewDefinitionByViewOffset(_CurrentTranslateX, _CurrentTranslateY);

            StartRedrawComplete();
        }

        public void PanningDOWN()
        {
            StopAllDrawingActions(false);

            _CurrentTranslateX = 0;
            _CurrentTranslateY = -_SCREEN_SHIFT_FOR_PANNING;

            _VCS.MoveViewDefinitionByViewOffset(_CurrentTranslateX, _CurrentTranslateY);

            StartRedrawComplete();
        }

        public void PanningLEFT()
        {
            StopAllDrawingActions(false);

            _CurrentTranslateX = -_SCREEN_SHIFT_FOR_PANNING;
            _CurrentTranslateY = 0;

            _VCS.MoveViewDefinitionByViewOffset(_CurrentTranslateX, _CurrentTranslateY);

            StartRedrawComplete();
        }

        public void PanningRIGHT()
        {
            StopAllDrawingActions(false);


            _CurrentTranslateX = _SCREEN_SHIFT_FOR_PANNING;
            _CurrentTranslateY = 0;

            _VCS.MoveViewDefinitionByViewOffset(_CurrentTranslateX, _CurrentTranslateY);

            StartRedrawComplete();
        }

        /// <summary>
        /// Each step multiplies the scale by 1.3; from 2.0 one ZoomIN gives 2.6 and one ZoomOUT
        /// then returns to about 2.0, since in/out use the same factor.
        /// </summary>
        public void ZoomIN()
        {
            StopAllDrawingActions(false);

            _VCS.DrawingScale *= 1.3f;

            StartRedrawComplete();
        }

        public void ZoomOUT()
        {
            StopAllDrawingActions(false);

            // Dividing by the same 1.3 as ZoomIN keeps in and out steps symmetric.
            _VCS.DrawingScale /= 1.3f;

            StartRedrawComplete();
        }

        #endregion

        #region ViewingWindow
        /// <summary>
        /// Sets the view's global origin and axes from the center of the given view-space extents,
        /// then scales so the whole box fits the canvas.
        /// </summary>
        public void ZoomToViewExtents(Extents3D ext, bool redraw = true)
        {
            // Depth zero puts the new origin and both axis points in the same view plane through
            // the box center.
            const double HEIGHT_FOR_ORIGIN = 0.0;

            // The center is given in view coordinates and mapped out to global coordinates through
            // ViewTransformOUT before it becomes the origin.
            Point P = new Point(ext.GetCenterX(), ext.GetCenterY(), HEIGHT_FOR_ORIGIN);
            _VCS.ViewTransformOUT.Transform(P);
            _VCS.GlobalOrigin.SetCoord(P);

            // A point 10 units along view X, mapped out, gives the global direction of the X axis;
            // the 10 only has to be non-zero for that.
            Point X = new Point(ext.GetCenterX() + 10.0, ext.GetCenterY(), HEIGHT_FOR_ORIGIN);
            _VCS.ViewTransformOUT.Transform(X);
            _VCS.GlobalAxisX.SetCoord(X);

            // Same for Y: 10 units along view Y from the center fixes the global Y axis direction.
            Point Y = new Point(ext.GetCenterX(), ext.GetCenterY() + 10.0, HEIGHT_FOR_ORIGIN);
            _VCS.ViewTransformOUT.Transform(Y);
            _VCS.GlobalAxisY.SetCoord(Y);


            // Canvas-to-extent ratio per axis: canvas 800x600 and extents 200x100 give ZoomX 4 and
            // ZoomY 6.
            float ZoomX = _CanvasXmax / (float) ext.GetSizeX();
            // An extent of size zero on one axis gives an infinite ratio on that axis, so Math.Min
            // below takes the other axis's ratio.
            float ZoomY = _CanvasYmax / (float) ext.GetSizeY();

            // The smaller ratio makes the box fit on both axes: in the example 4 is chosen, the
            // width fills the canvas and the height uses 400 of 600.
            _VCS.DrawingScale = Math.Min(ZoomX, ZoomY);

            // Called after origin, axes and scale are all set, so the derived view definition is
            // built from a consistent state.
            _VCS.RecalculateViewDefinition();

            if (redraw)
                StartRedrawComplete(false);
        }

        /// <summary>
        /// Maps each enum value to its matching SetViewOn method; a value without a case changes
        /// nothing.
        /// </summary>
        public void SetViewByEnumeration(SideViewDefinition view)
        {
            switch (view)
            {
                case SideViewDefinition.Top:
                    SetViewOnTOP();
                    break;
                case SideViewDefinition.Bottom:
                    SetViewOnBOTTOM();
                    break;
                case SideViewDefinition.Left:
                    SetViewOnLEFT();
                    break;
                case SideViewDefinition.Right:
                    SetViewOnRIGHT();
                    break;
                case SideViewDefinition.Front:
                    SetViewOnFRONT();
                    break;
                case SideViewDefinition.Back:
                    SetViewOnBACK();
                    break;
                case SideViewDefinition.NO_Top:
                    SetViewOnNO_TOP();
                    break;
                case SideViewDefinition.NW_Top:
                    SetViewOnNW_TOP();
                    break;
                case SideViewDefinition.SO_Top:
                    SetViewOnSO_TOP();
                    break;
                case SideViewDefinition.SW_Top:
                    SetViewOnSW_TOP();
                    break;
                case SideViewDefinition.NO_Bottom:
                    SetViewOnNO_BOTTOM();
                    break;
                case SideViewDefinition.NW_Bottom:
                    SetViewOnNW_BOTTOM();
                    break;
                case SideViewDefinition.SO_Bottom:
                    SetViewOnSO_BOTTOM();
                    break;
                case SideViewDefinition.SW_Bottom:
                    SetViewOnSW_BOTTOM();
                    break;
                case SideViewDefinition.BottomFront:
                    SetViewOn_BottomFront();
                    break;
                case SideViewDefinition.BottomLeft:
                    SetViewOn_BottomLeft();
                    break;
                case SideViewDefinition.BottomRight:
                    SetViewOn_BottomRight();
                    break;
                case SideViewDefinition.BottomBack:
                    SetViewOn_BottomBack();
                    break;
                case SideViewDefinition.TopFront:
                    SetViewOn_TopFront();
                    break;
                case SideViewDefinition.TopLeft:
                    SetViewOn_TopLeft();
                    break;
                case SideViewDefinition.TopRight:
                    SetViewOn_TopRight();
                    break;
                case SideViewDefinition.TopBack:
                    SetViewOn_TopBack();
                    break;
                case SideViewDefinition.FrontLeft:
                    SetViewOn_FrontLeft();
                    break;
                case SideViewDefinition.FrontRight:
                    SetViewOn_FrontRight();
                    break;
                case SideViewDefinition.BackLeft:
                    SetViewOn_BackLeft();
                    break;
                case SideViewDefinition.BackRight:
                    SetViewOn_BackRight();
                    break;
            }
        }
        /// <summary>
        /// Every standard view command does the same steps: stop drawing with refresh, switch view
        /// depth off, set the orientation in _VCS, redraw fully.
        /// </summary>
        public void SetViewOnTOP()
        {
            StopAllDrawingActions(true);

            // Depth is switched off before the orientation changes, so the new view does not start
            // with a depth limit from the old view.
            SetViewDepthOff();

            _VCS.SetViewOnTOP();


            StartRedrawComplete();
        }

        public void SetViewOnBOTTOM()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOnBOTTOM();

            StartRedrawComplete();
        }

        public void SetViewOnLEFT()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOnLEFT();

            StartRedrawComplete();
        }

        public void SetViewOnRIGHT()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOnRIGHT();

            StartRedrawComplete();
        }

        public void SetViewOnFRONT()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOnFRONT();

            StartRedrawComplete();
        }

        public void SetViewOnBACK()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOnBACK();

            StartRedrawComplete();
        }

        /// <summary>
        /// The four diagonal top views follow the same steps as the side views; only the _VCS call
        /// differs.
        /// </summary>
        public void SetViewOnNW_TOP()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOnNW_TOP();

            StartRedrawComplete();
        }

        public void SetViewOnNO_TOP()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOnNO_TOP();

            StartRedrawComplete();
        }

        public void SetViewOnSW_TOP()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOnSW_TOP();


            StartRedrawComplete();
        }

        public void SetViewOnSO_TOP()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOnSO_TOP();

            StartRedrawComplete();
        }

        /// <summary>
        /// Diagonal bottom views, same steps; only the _VCS orientation call differs.
        /// </summary>
        public void SetViewOnNW_BOTTOM()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOnNW_BOTTOM();

            StartRedrawComplete();
        }

        public void SetViewOnNO_BOTTOM()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOnNO_BOTTOM();

            StartRedrawComplete();
        }

        public void SetViewOnSW_BOTTOM()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOnSW_BOTTOM();


            StartRedrawComplete();
        }

        public void SetViewOnSO_BOTTOM()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOnSO_BOTTOM();

            StartRedrawComplete();
        }

        /// <summary>
        /// The edge views below follow the same stop, depth off, orient and redraw steps.
        /// </summary>
        public void SetViewOn_BottomFront()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOn_BottomFront();

            StartRedrawComplete();
        }
        public void SetViewOn_BottomLeft()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOn_BottomLeft();

            StartRedrawComplete();
        }
        
        public void SetViewOn_BottomRight()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOn_BottomRight();

            StartRedrawComplete();

        }

        public void SetViewOn_BottomBack()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOn_BottomBack();

            StartRedrawComplete();
        }

        public void SetViewOn_TopFront()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOn_TopFront();

            StartRedrawComplete();
        }
        public void SetViewOn_TopLeft()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOn_TopLeft();

            StartRedrawComplete();
        }

        public void SetViewOn_TopRight()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOn_TopRight();

            StartRedrawComplete();
        }

        public void SetViewOn_TopBack()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOn_TopBack();

            StartRedrawComplete();
        }

        public void SetViewOn_FrontLeft()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOn_FrontLeft();

            StartRedrawComplete();
        }
        public void SetViewOn_FrontRight()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOn_FrontRight();

            StartRedrawComplete();
        }

        public void SetViewOn_BackLeft()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOn_BackLeft();

            StartRedrawComplete();
        }
        public void SetViewOn_BackRight()
        {
            StopAllDrawingActions(true);

            SetViewDepthOff();

            _VCS.SetViewOn_BackRight();

            StartRedrawComplete();
        }

        #endregion
        #region InitializeView

        /// <summary>
        /// Order matters: ClearAll stops the running drawing first, then _VCS is rebuilt from the
        /// cloud data, then ZoomAll fits the view to the new cloud.
        /// </summary>
        public void InitializeGraphicViewDefinitionByCloudData()
        {
            // Clear all
            ClearAll();

            // VCS
            _VCS.InitializeGraphicViewDefinitionByCloudData();

            // ZoomAll only changes the view if the extents could be read; otherwise the freshly
            // initialized _VCS stays as it is.
            ZoomAll();
        }
        #endregion

        #region Program related functions


        /// <summary>
        /// Makes this control the active one for the input handler, the canvas and the application,
        /// so later input and data-stack work target it; each part is skipped only if it is null.
        /// </summary>
        public void SetByFocusEvent()
        {
            // If avilable: set current Cloud Stack GraphDef as Main Control
            // Inputhandler works allways on the main-control
            if (_CurrIHandler != null)
                _CurrIHandler.GraphicControl = this;

            // Set current Handler for all Stacks
            if (_PointcloudCanvas != null)
                _PointcloudCanvas.CurrentControl = this;


            // Set current control for DataStack
            PointCloudApplication.Instance.SetSkiaControl(this);
        }

        /// <summary>
        /// Wired to the Enter event in InitializeComponent, so gaining focus switches the active
        /// control.
        /// </summary>
        private void GraphicControl_EnterEvent(object sender, EventArgs e)
        {
            SetByFocusEvent();
        }

        #endregion

        #region Config

        /// <summary>
        /// Registration and unregistration both go through the static
        /// GraphicControlAndWindowManagement, passing this instance.
        /// </summary>
        public void RegisterControl()
        {
            GraphicControlAndWindowManagement.RegisterControl(this);
        }
        /// <summary>
        /// Unregister the Id for display res. In AND OUT
        /// </summary>
        public void UnregisterControl()
        {
            GraphicControlAndWindowManagement.UnregisterControl(this);
        }

        /// <summary>
        /// Clear some content and stop running redraw-threads
        /// </summary>
        public void ClearAll()
        {
            // Stops with refresh on, then drops the plane visualization and the pending
            // mouse-down-and-move state so no old action continues.
            StopAllDrawingActions();

            _PlaneVisualization     = null;
            _WaitUntilMouseDownAndMoved = false;
        }

        /// <summary>
        /// RedrawAll and RedrawAdditional both call the same Redraw.
        /// </summary>
        public void RedrawAll()
        {
            Redraw();
        }

        public void RedrawTemp()
        {
            // Only invalidates the Skia surface, so WinForms repaints it with what was already
            // drawn instead of running Redraw.
            _skiScreen.Invalidate();
        }

        public void RedrawAdditional()
        {
            Redraw();
        }

        #endregion

        #region Component Designer generated code


        /// <summary>
        /// Hooks Load, Enter and Resize to their handlers; the Resize event is handled by the
        /// method named for SizeChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GraphicControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = renreTra.resources.AlphabetizerHelper.AL[4662];
            this.Load += new System.EventHandler(this.GraphicControlSkiaPointCloud_Load);
            this.Enter += new System.EventHandler(this.GraphicControl_EnterEvent);
            this.Resize += new System.EventHandler(this.GraphicControlSkiaPointCloud_SizeChanged);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event functions

        #region Form function

        /// <summary>
        /// Both canvas-size methods call the same GraphicControl_Resize.
        /// </summary>
        private void AdjustCanvasSize()
        {
            GraphicControl_Resize();
        }

        private void AdjustCanvasSizeOnDemand()
        {
            GraphicControl_Resize();
        }

        /// <summary>
        /// Adds a pixel only if x is in [0, _CanvasXmax) and y in [0, _CanvasYmax); points outside
        /// the canvas are dropped.
        /// </summary>
        private void AddPixelIfOnCanvas(int x, int y, ref PixelCollector collector)
        {
            if (x >= 0 && x < _CanvasXmax)
            {
                if (y >= 0 && y < _CanvasYmax)
                {
                    // Stores the row-major index with x and y: with _CanvasXmax 800, pixel (10, 2)
                    // gets index 800*2+10 = 1610.
                    collector.Pixels.Add(new Tuple<int, int, int>(_CanvasXmax * y + x, x, y));
                }
            }
        }

        #endregion
        #endregion Event functions

        #region Disposing

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, then always lets the
            // base class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
