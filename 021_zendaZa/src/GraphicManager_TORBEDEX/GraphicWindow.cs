/*
 * Hosts a drawing canvas as a Windows Forms user control and turns mouse, wheel and keyboard input
 * into zooming, panning, rubber-band window zoom, point snapping, point picking and object
 * selection, all carried out through the GraphicManagerClass exposed as GM. Public Set...On/Off
 * methods and ZoomWindow set mode flags, and the MouseMove, MouseDown and MouseUp handlers read
 * those flags to decide what a move or click means. Results go out through IF, the input visitor
 * and the dragging handler. Handlers never draw themselves: they set RedrawAllMode,
 * SpecialHighlightMode or a draw mode on GM.DC and call CallInvalidation. Paint then reads these
 * flags, picks a full redraw or a cached-bitmap redraw, clears them, and runs a zoom-all deferred
 * by SetZoomAll.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using GeometrieManager;

namespace GraphicManager_TORBEDEX
{
    public partial class GraphicWindow : System.Windows.Forms.UserControl
    {
        #region private Variables

        /// <summary>
        /// Manager instance owned by this control and exposed read-only through GM; every draw,
        /// transform, zoom and selection call below goes through it.
        /// </summary>
        private GraphicManagerClass MyGraphicManager = new GraphicManagerClass();
        /// <summary>
        /// Receiver of confirmed points, selection end, cancel, key presses and coordinate text; it
        /// is assigned from outside, and the click and cancel paths check it for null before
        /// calling it.
        /// </summary>
        public GraphicWindowInterface IF;

        /// <summary>
        /// Set by MouseMove when a selection result changes and no drag handler is active; the next
        /// Paint draws the cached bitmap with the highlight instead of a full redraw, then clears
        /// it.
        /// </summary>
        public bool SpecialHighlightMode;
        /// <summary>
        /// Asks the next Paint for a full redraw; Paint clears it after drawing.
        /// </summary>
        public bool RedrawAllMode;

        /// <summary>
        /// Starts true so the first paint draws everything. Resize and SizeChanged set it again,
        /// and while it is true Paint never takes the cached-bitmap shortcut for paints it did not
        /// request.
        /// </summary>
        public bool SizeHasChanged = true;

        /// <summary>
        /// windowMode is true while a zoom rectangle is being dragged; startWindowMode is armed by
        /// ZoomWindow and used up by the next left press.
        /// </summary>
        private bool windowMode;
        private bool startWindowMode;

        /// <summary>
        /// True from the first move after a middle press until MouseUp or MouseLeave.
        /// </summary>
        private bool panMode;

        /// <summary>
        /// Set in MouseDown, used in MouseMove, and both cleared on every MouseUp.
        /// </summary>
        private bool mouseDownLeftMode;
        private bool mouseDownMiddleMode;

        /// <summary>
        /// pointSelectionMode snaps the cursor through GM.CallPointSelection; pointPickMode takes
        /// the raw world coordinate under the cursor with no snapping.
        /// </summary>
        private bool pointSelectionMode;
        private bool pointPickMode;

        private bool objectSelectionMode;
        private bool objectMultipleSelectionMode;

        /// <summary>
        /// Object found by the last point or single object selection, or the one chosen by
        /// Ctrl+wheel cycling.
        /// </summary>
        public GMGeomBase objectSelectionSelectedObject = null;

        private Pen hPen = new Pen(Color.Cyan);

        /// <summary>
        /// Last cursor pixel position, stored on every move, including while Ctrl is held, because
        /// MouseHover carries no coordinates.
        /// </summary>
        private int lastMouseCoordX;
        private int lastMouseCoordY;

        /// <summary>
        /// Previous pan pixel position; each move passes old and new values to GM.SetPanTranslation
        /// and then replaces them, so the pan is applied step by step.
        /// </summary>
        private int panModeX;
        private int panModeY;


        /// <summary>
        /// Pixel position where the zoom rectangle was anchored on the first move with the left
        /// button held.
        /// </summary>
        int startCoordX;
        int startCoordY;


        /// <summary>
        /// World coordinates of the last snapped or picked point; a left click hands them to
        /// IF.MouseDown.
        /// </summary>
        double selectCoordX;
        double selectCoordY;
        /// <summary>
        /// Search radius passed to GM.CallMultipleObjectSelection; SetMultipleObjectSelectionModeOn
        /// replaces it.
        /// </summary>
        double objectMultipleSelectionRadius = 1.0;
        /// <summary>
        /// Cursor position in window pixels, passed to the dragging handler next to the world
        /// coordinates.
        /// </summary>
        float mouseCoordX;
        float mouseCoordY;

        /// <summary>
        /// Becomes true once a move has produced a selection result; a left click only confirms
        /// point or object selection while it is set.
        /// </summary>
        bool hasSelected;

        /// <summary>
        /// Set by SetZoomAll. Paint runs ZoomAll after drawing only when the draw had no error, and
        /// clears the flag in every case.
        /// </summary>
        bool zoomAfterDrawing;


        /// <summary>
        /// Candidates from the last object selection. They are cycled by Ctrl+wheel and returned as
        /// the same instance by GetSelectedObjects, not as a copy.
        /// </summary>
        public List<GMGeomBase> objectSelectionList = new List<GMGeomBase>();

        /// <summary>
        /// Label from the last point selection; Paint draws it with the highlight, and MouseMove
        /// copies it to GM.DC.LastSelectionString.
        /// </summary>
        public string SelectText = "";

        /// <summary>
        /// While true, the next CallInvalidation paints synchronously with Refresh and then queues
        /// one more paint.
        /// </summary>
        public bool IsFirstDraw = true;

        /// <summary>
        /// InputObject receives right clicks and hovers. DraggingObject receives every move while
        /// IsDraggingActive is also true.
        /// </summary>
        GraphicWindowInputInterface InputObject = null;
        GraphicWindowDraggingInterface DraggingObject = null;
        bool IsDraggingActive = false;

        /// <summary>
        /// Marks paints requested through CallInvalidation. Any other paint, for example one caused
        /// by uncovering the window, only copies the cached bitmap while the size is unchanged.
        /// </summary>
        public bool IsOwnDraw = false;

        /// <summary>
        /// Position in objectSelectionList used by Ctrl+wheel cycling; a new single-object
        /// selection resets it to 0.
        /// </summary>
        int CurrentSelectionObjectIndex = 0;


        #region Control parameter

        /// <summary>
        /// Follows the Control key through KeyDown and KeyUp. While it is held the wheel cycles
        /// candidates instead of zooming, and MouseMove only records the position.
        /// </summary>
        bool IsSTRGPressed = false;

        #endregion


        #endregion



        #region Initialization

        public GraphicWindow()
        {
            InitializeComponent();

            // All painting happens in the Paint handler on a double buffer, and the background
            // erase is skipped, which avoids flicker between the erase and the draw.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // Registers this control with the manager before any paint can run.
            GM.SetGDIPlus(this);

        }

        #endregion

        #region Properties

        public GraphicManagerClass GM { get { return MyGraphicManager; } }

        #endregion

        #region Parameter Handling of Procedures

        public GMGeomBase GetSelectedObject()
        {
            return objectSelectionSelectedObject;
        }
        public List<GMGeomBase> GetSelectedObjects()
        {
            return objectSelectionList;
        }
        /// <summary>
        /// Sorts the shared list in place, in ascending order of SelectionDistance, so the nearest
        /// candidate comes first; distances 3, 1, 2 become 1, 2, 3. The order that
        /// GetSelectedObjects returns changes too, and CurrentSelectionObjectIndex may then point
        /// at another object. List.Sort is not stable, so ties may swap.
        /// </summary>
        public List<GMGeomBase> GetSortedSelectedObjects()
        {
            objectSelectionList.Sort((one, two) =>
            {
                if (one.SelectionDistance < two.SelectionDistance) return -1;
                if (one.SelectionDistance > two.SelectionDistance) return 1;
                else return 0;
            });

            return objectSelectionList;
        }
        #endregion

        #region ZoomAll
        public void SetZoomAll()
        {
            // Only sets a flag: the zoom runs in the next Paint, after the data has been drawn.
            zoomAfterDrawing = true;
        }


        #endregion

        /// <summary>
        /// Measures text in a bold font whose size is in millimetres because of
        /// GraphicsUnit.Millimeter; any exception gives an empty SizeF, width and height 0, instead
        /// of propagating.
        /// </summary>
        public SizeF MeasureTextSimple(double size, string text)
        {

            SizeF newSize;

            try
            {
                Font newFont = new Font("Ariel", (float)size, FontStyle.Bold, GraphicsUnit.Millimeter, 0);
                newSize = this.CreateGraphics().MeasureString(text, newFont);
            }
            catch
            {
                newSize = new SizeF();
            }

            return newSize;

        }
        #region INPUT Visitor
        public void SetInput(GraphicWindowInputInterface dg)
        {
            // Also links the visitor back to this window through its WND property, so dg must not
            // be null.
            InputObject = dg;
            InputObject.WND = this;
        }
        public void RemoveInput()
        {
            InputObject = null;
        }
        #endregion

        #region Dragging Input
        public void SetDragging(GraphicWindowDraggingInterface dg)
        {
            DraggingObject = dg;
        }
        /// <summary>
        /// Besides dropping the handler, resets the temporary drawing list and returns the canvas
        /// to normal draw mode. RemoveDraggingOnly leaves both untouched.
        /// </summary>
        public void RemoveDragging()
        {
            DraggingObject = null;
            GM.DC.DGL.GLInit();
            GM.DC.SetDrawMode(GraphicCanvas.DrawMode.Normal);
        }
        public void RemoveDraggingOnly()
        {
            DraggingObject = null;
        }

        public void SetDraggingActive()
        {
            // The handler only receives moves while this flag is set and a handler is present.
            IsDraggingActive = true;
        }
        public void SetDraggingInactive()
        {
            IsDraggingActive = false;
        }
        #endregion

        #region AdvancedMousePosition

        public void SetPointSelectionModeOn()
        {
            pointSelectionMode = true;
        }

        public void SetPointSelectionModeOff()
        {
            pointSelectionMode = false;
        }

        public void SetPointPickModeOn()
        {
            pointPickMode = true;
        }

        public void SetPointPickModeOff()
        {
            pointPickMode = false;
        }
        #endregion

        #region Object Selection

        /// <summary>
        /// Starts single selection with an empty result, so objects from an earlier selection are
        /// not reported again.
        /// </summary>
        public void SetObjectSelectionModeOn()
        {
            objectSelectionMode = true;
            objectMultipleSelectionMode = false;
            objectSelectionSelectedObject = null;
            objectSelectionList.Clear();
        }
        /// <summary>
        /// Like SetObjectSelectionModeOn, but moves fill the list through a radius search instead
        /// of picking a single object.
        /// </summary>
        public void SetMultipleObjectSelectionModeOn(double radius)
        {
            objectSelectionMode = true;
            objectMultipleSelectionMode = true;
            objectSelectionSelectedObject = null;
            objectSelectionList.Clear();
            objectMultipleSelectionRadius = radius;
        }
        /// <summary>
        /// Leaves objectSelectionList and objectSelectionSelectedObject as they are, so callers can
        /// still read the result after the mode is switched off.
        /// </summary>
        public void SetObjectSelectionModeOff()
        {
            objectSelectionMode = false;
            objectMultipleSelectionMode = false;
            GM.DC.SetSelectMode(false);
        }
        #endregion

        #region Redraw Functions
        public void SetRedrawAll()
        {
            RedrawAllMode = true;
        }
        /// <summary>
        /// The first call paints at once with Refresh and then queues another paint. While panning,
        /// Refresh repaints at once, so the view follows the mouse without waiting for queued paint
        /// messages. Otherwise Invalidate lets Windows merge requests. IsOwnDraw is set before each
        /// request because Paint clears it; that is why it is set again after the first Refresh.
        /// </summary>
        public void CallInvalidation()
        {
            if (IsFirstDraw)
            {
                IsFirstDraw = false;
                IsOwnDraw = true;
                this.Refresh();
                IsOwnDraw = true;
                this.Invalidate();
            }
            else if (panMode)
            {
                IsOwnDraw = true;
                this.Refresh();
            }
            else
            {
                IsOwnDraw = true;
                this.Invalidate();
            }
        }
        #endregion

        #region GraphicWindow EVENTS
        private void GraphicWindow_Paint(object sender, PaintEventArgs e)
        {

            // A paint this control did not request, with an unchanged size, only copies the cached
            // bitmap and stops here.
            if (!IsOwnDraw)
            {
                if (!SizeHasChanged)
                {
                    GM.DrawBitmapData(e.Graphics);
                    return;
                }

            }
            else
            {
                IsOwnDraw = false;
            }

            // A full redraw, either explicitly requested or forced once by OneRedrawCall on the
            // canvas; SizeHasChanged is passed so the manager knows when the size has changed.
            if (RedrawAllMode || GM.DC.OneRedrawCall)
            {
                GM.DrawAllData(e.Graphics, SizeHasChanged);
                SizeHasChanged = false;
                RedrawAllMode = false;
            }
            else if (SpecialHighlightMode)
            {
                // Point selection draws the cached bitmap plus the snapped point and its label at
                // selectCoordX/Y; object selection draws the bitmap alone. Any other mode falls
                // back to a full draw.
                if (pointSelectionMode)
                {
                    GM.DrawBitmapData(e.Graphics, this.selectCoordX, this.selectCoordY, this.SelectText);
                    SpecialHighlightMode = false;
                }
                else if (objectSelectionMode)
                {
                    GM.DrawBitmapData(e.Graphics);
                    SpecialHighlightMode = false;
                }
                else
                {

                    GM.DrawAllData(e.Graphics, SizeHasChanged);
                    SpecialHighlightMode = false;
                    SizeHasChanged = false;
                }
            }
            else
            {
                // Default path: a full draw for every requested paint that matched no other case.
                GM.DrawAllData(e.Graphics, SizeHasChanged);
                SizeHasChanged = false;
            }


            // After a draw error, zoom and pan go back to factor 1.0 and offset 0, so the next
            // paint starts from the default view, and a pending zoom-all is dropped.
            if (!GM.HasDrawError)
            {
                if (zoomAfterDrawing)
                {
                    zoomAfterDrawing = false;
                    // ZoomAll(Graphics) sets RedrawAllMode and calls CallInvalidation, so a second
                    // paint follows with the new extents.
                    ZoomAll(e.Graphics);
                }

            }
            else
            {
                GM.DC.ZOOMFactor = 1.0;
                GM.DC.PANFactorX = 0.0;
                GM.DC.PANFactorY = 0.0;
            }

            zoomAfterDrawing = false;
        }

        private void GraphicWindow_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!IsSTRGPressed)
            {
                // With Ctrl up, the wheel zooms: the raw Delta and the cursor pixel go to the
                // manager, and OneRedrawCall forces the next paint down the full-redraw branch.
                GM.SetScaleTranslation((double)e.Delta, e.X, e.Y);

                RedrawAllMode = true;
                GM.DC.SetDrawMode(GraphicCanvas.DrawMode.Normal);
                GM.DC.OneRedrawCall = true;
                CallInvalidation();
            }
            else
            {
                if (objectSelectionMode)
                {
                    // Ctrl+wheel only cycles when there is more than one candidate. With 3
                    // candidates and index 2, wheel up gives 3, which wraps to 0; with index 0,
                    // wheel down gives -1, which wraps to 2. The upper-bound test on the way down
                    // covers a list that shrank: index 5 with 3 candidates becomes 4, then 2.
                    if (objectSelectionList.Count > 1)
                    {
                        if (e.Delta > 0)
                        {
                            CurrentSelectionObjectIndex++;
                            if (CurrentSelectionObjectIndex >= objectSelectionList.Count)
                            {
                                CurrentSelectionObjectIndex = 0;
                            }
                        }
                        else
                        {
                            CurrentSelectionObjectIndex--;
                            if (CurrentSelectionObjectIndex < 0 || CurrentSelectionObjectIndex >= objectSelectionList.Count)
                            {
                                CurrentSelectionObjectIndex = objectSelectionList.Count - 1;
                            }
                        }
                        objectSelectionSelectedObject = objectSelectionList[CurrentSelectionObjectIndex];
                        // Rebuilds the temporary drawing list with the selection pen and brush. If
                        // the object belongs to a drawing group, every member is added so the
                        // whole group is highlighted; otherwise only the object itself is added.
                        GM.DC.DGL.GLInit();
                        GM.DC.DGL.GLAddPBUser(GM.GlobalSelectionPen, GM.GlobalSelectionBrush);
                        GM.DC.DGL.GLSetAdaptiveTextSizemodeOff();
                        GM.DC.DGL.GLAddBFModes(true, false, true);
                        GraphicCanvas.DrawingGroup dgEx1 = GraphicCanvas.GetObjectDrawingGroup(objectSelectionSelectedObject);
                        if (dgEx1 == null)
                        {
                            GM.DC.DGL.GL.Add(objectSelectionSelectedObject);
                        }
                        else
                        {
                            foreach (GMGeomBase ObjSel in dgEx1.ObjectList)
                            {
                                GM.DC.DGL.GL.Add(ObjSel);
                            }
                        }
                        // Draws only the temporary layer, and marks a selection as made so the
                        // next left click confirms this candidate through IF.SelectionEnd.
                        GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
                        RedrawAllMode = false;
                        SpecialHighlightMode = false;
                        hasSelected = true;
                        this.CallInvalidation();
                    }
                }
            }
        }

        private void GraphicWindow_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The first left press after ZoomWindow only records the press; the following move
                // opens the zoom rectangle.
                if (startWindowMode)
                {
                    //Start zoom window mode
                    startWindowMode = false;
                    this.mouseDownLeftMode = true;
                    return;
                }

                // In point selection, both flags are cleared before IF.MouseDown, so a callback
                // that turns the mode on again keeps it on. In object selection, the flags are
                // cleared after IF.SelectionEnd, so they end up off even if the callback set them.
                // When IF is null, the press is ignored and only reaches the return below.
                if (pointSelectionMode && hasSelected)
                {
                    if (IF != null)
                    {
                        pointSelectionMode = false;
                        hasSelected = false;
                        IF.MouseDown(selectCoordX, selectCoordY);
                        return;
                    }
                }
                else if (objectSelectionMode && hasSelected)
                {
                    if (IF != null)
                    {
                        IF.SelectionEnd();
                        objectSelectionMode = false;
                        hasSelected = false;
                        return;
                    }
                }
                else if (pointPickMode)
                {
                    if (IF != null)
                    {
                        pointPickMode = false;
                        hasSelected = false;
                        IF.MouseDown(selectCoordX, selectCoordY);
                        return;
                    }
                }
                else
                {
                    // A plain left press only arms the rubber band; it starts on the next move if
                    // no dragging handler is set.
                    this.mouseDownLeftMode = true;
                    return;
                }

                return;

            }

            if (e.Button == MouseButtons.Middle)
            {
                mouseDownMiddleMode = true;
                return;

            }

            // A right click cancels the first active mode it finds, in the order point selection,
            // object selection, pick. The mode is cleared even when IF is null.
            if (e.Button == MouseButtons.Right)
            {
                if (pointSelectionMode)
                {
                    if (IF != null)
                    {
                        IF.Cancel();
                    }
                    pointSelectionMode = false;
                    hasSelected = false;
                    return;
                }

                if (objectSelectionMode)
                {
                    if (IF != null)
                    {
                        IF.Cancel();
                    }
                    objectSelectionMode = false;
                    hasSelected = false;
                    return;
                }

                if (pointPickMode)
                {
                    if (IF != null)
                    {
                        IF.Cancel();
                    }
                    pointPickMode = false;
                    hasSelected = false;
                    return;
                }

                // With no mode active, the right click goes to the input visitor with the window
                // pixels and the world coordinates.
                if (InputObject != null)
                {

                    double x = e.X;
                    double y = e.Y;
                    double winX = (float)x;
                    double winY = (float)y;

                    // Overwrites x and y in place with world coordinates; winX and winY keep the
                    // pixel values.
                    GM.DC.TransformFromWindowToWorld(x, y, out x, out y, this.GetCurrentGraphics());

                    InputObject.MouseDownRight(winX, winY, x, y);
                }

            }
        }
        private void GraphicWindow_MouseLeave(object sender, EventArgs e)
        {

            // Leaving the control ends a pan or a zoom rectangle the same way MouseUp does, so
            // neither stays stuck without button events.
            if (panMode)
            {
                panMode = false;

                GM.DC.SetHighQuality(true);
                GM.DC.SetDrawMode(GraphicCanvas.DrawMode.Normal);
                RedrawAllMode = true;
                CallInvalidation();
            }
            else if (windowMode)
            {
                windowMode = false;
                GM.DC.StopWindowMode();

                RedrawAllMode = true;
                CallInvalidation();
            }
            this.Cursor = Cursors.Default;
        }

        private void GraphicWindow_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bool callback = true;
            bool needUpdate = false;
            bool changeInRedrawMode = false;
            double x, y;

            lastMouseCoordX = e.X;
            lastMouseCoordY = e.Y;

            // While Ctrl is held, moves only update the last position, so the candidate chosen by
            // Ctrl+wheel is not replaced by a new hit test.
            if (IsSTRGPressed)
            {
                return;
            }

            // Re-arms MouseHover, which WinForms otherwise raises only once until the mouse leaves
            // and enters again, so the input visitor can get another hover after movement.
            if (InputObject != null) this.ResetMouseEventArgs();

            // This drag block runs on its own, before the mode chain below, so a move can both
            // feed the dragging handler and pan or select. Normally only the temporary layer is
            // redrawn. While panning, the pan is applied here too and changeInRedrawMode switches
            // back to a full redraw at the end.
            if ((DraggingObject != null) && (IsDraggingActive == true) && !pointSelectionMode && !objectSelectionMode)
            {

                x = e.X;
                y = e.Y;
                mouseCoordX = (float)x;
                mouseCoordY = (float)y;

                GM.DC.TransformFromWindowToWorld(x, y, out x, out y, this.GetCurrentGraphics());

                DraggingObject.MouseMove(mouseCoordX, mouseCoordY, x, y, GM.DC);

                if (panMode)
                {
                    GM.SetPanTranslation(e.X, panModeX, e.Y, panModeY);
                    panModeX = e.X;
                    panModeY = e.Y;
                    changeInRedrawMode = true;

                }
                else
                {
                    GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
                    RedrawAllMode = false;
                }
                needUpdate = true;
            }
            // The first move after a middle press starts the pan: hand cursor, low quality, drag
            // draw mode, and an anchor at the current pixel. Clearing the press flag makes this
            // run once per press.
            if (mouseDownMiddleMode)
            {
                if (!panMode)
                {
                    this.Cursor = Cursors.Hand;
                    panMode = true;
                    GM.DC.SetHighQuality(false);
                    GM.DC.SetDrawMode(GraphicCanvas.DrawMode.DragMode);
                    GM.StartPanTranslation();
                    panModeX = e.X;
                    panModeY = e.Y;

                }
                mouseDownMiddleMode = false;

            }
            else if (panMode)
            {
                // Each move applies only the offset since the previous move and asks for a full
                // redraw.
                GM.DC.SetHighQuality(false);
                GM.SetPanTranslation(e.X, panModeX, e.Y, panModeY);
                panModeX = e.X;
                panModeY = e.Y;
                RedrawAllMode = true;
                needUpdate = true;

            }
            else if (pointSelectionMode)
            {

                x = e.X;
                y = e.Y;
                double selCoordXold = this.selectCoordX;
                double selCoordYold = this.selectCoordY;
                mouseCoordX = (float)x;
                mouseCoordY = (float)y;

                GM.DC.TransformFromWindowToWorld(x, y, out x, out y, this.GetCurrentGraphics());

                // When nothing snaps, nothing is redrawn and callback stays true, so IF gets plain
                // cursor coordinates below.
                if (GM.CallPointSelection(x, y, out this.selectCoordX, out this.selectCoordY, out SelectText, out this.objectSelectionSelectedObject))
                {
                    GM.DC.LastSelectionString = SelectText;
                    IF.DrawCoordText(x, y, this.selectCoordX, this.selectCoordY);
                    callback = false;

                    // Any change in either snapped coordinate counts as a new result. An unchanged
                    // snap point causes no repaint, even when the cursor moves.
                    if (((Math.Abs(selCoordXold - this.selectCoordX) > 0.0) | (Math.Abs(selCoordYold - this.selectCoordY) > 0.0)))
                    {

                        if ((DraggingObject != null) && (IsDraggingActive == true))
                        {
                            x = e.X;
                            y = e.Y;
                            mouseCoordX = (float)x;
                            mouseCoordY = (float)y;
                            GM.DC.TransformFromWindowToWorld(x, y, out x, out y, this.GetCurrentGraphics());
                            // The dragging handler gets the snapped coordinates instead of the
                            // cursor's world position.
                            DraggingObject.MouseMove(mouseCoordX, mouseCoordY, this.selectCoordX, this.selectCoordY, GM.DC);
                            GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
                            RedrawAllMode = false;
                            this.SpecialHighlightMode = false;
                        }
                        else
                        {
                            this.SpecialHighlightMode = true;
                        }


                        needUpdate = true;

                        hasSelected = true;
                    }
                }

            }
            else if (objectSelectionMode)
            {

                x = e.X;
                y = e.Y;
                mouseCoordX = (float)x;
                mouseCoordY = (float)y;

                GM.DC.TransformFromWindowToWorld(x, y, out x, out y, this.GetCurrentGraphics());

                if (!objectMultipleSelectionMode)
                {

                    // Single selection gets the nearest object and the candidate list together;
                    // the cycle index restarts at the first candidate.
                    if (GM.CallObjectSelection(x, y, out this.objectSelectionSelectedObject, ref this.objectSelectionList))
                    {
                        CurrentSelectionObjectIndex = 0;
                        if ((DraggingObject != null) && (IsDraggingActive == true))
                        {
                            x = e.X;
                            y = e.Y;
                            mouseCoordX = (float)x;
                            mouseCoordY = (float)y;
                            GM.DC.TransformFromWindowToWorld(x, y, out x, out y, this.GetCurrentGraphics());
                            // The world coordinates passed are selectCoordX/Y as last set by point
                            // selection or pick; this branch does not change them.
                            DraggingObject.MouseMove(mouseCoordX, mouseCoordY, this.selectCoordX, this.selectCoordY, GM.DC);
                            GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
                            RedrawAllMode = false;
                            this.SpecialHighlightMode = false;
                        }
                        else
                        {
                            this.SpecialHighlightMode = true;

                        }
                        needUpdate = true;
                        hasSelected = true;
                    }
                }
                else
                {
                    // The radius search fills only the list; objectSelectionSelectedObject keeps
                    // its previous value.
                    if (GM.CallMultipleObjectSelection(x, y, objectMultipleSelectionRadius, ref this.objectSelectionList))
                    {
                        if ((DraggingObject != null) && (IsDraggingActive == true))
                        {
                            x = e.X;
                            y = e.Y;

                            mouseCoordX = (float)x;
                            mouseCoordY = (float)y;

                            GM.DC.TransformFromWindowToWorld(x, y, out x, out y, this.GetCurrentGraphics());

                            DraggingObject.MouseMove(mouseCoordX, mouseCoordY, this.selectCoordX, this.selectCoordY, GM.DC);
                            GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
                            RedrawAllMode = false;
                            this.SpecialHighlightMode = false;
                        }
                        else
                        {
                            this.SpecialHighlightMode = true;
                        }
                        needUpdate = true;
                        hasSelected = true;
                    }
                }
            }
            else if (pointPickMode)
            {

                x = e.X;
                y = e.Y;
                mouseCoordX = (float)x;
                mouseCoordY = (float)y;

                // Pick mode stores the raw world coordinate directly as the confirmed point and
                // shows it as both cursor and target, with no repaint.
                GM.DC.TransformFromWindowToWorld(x, y, out this.selectCoordX, out this.selectCoordY, this.GetCurrentGraphics());

                IF.DrawCoordText(this.selectCoordX, this.selectCoordY, this.selectCoordX, this.selectCoordY);
                callback = false;


            }
            else if (windowMode)
            {

                // The rectangle is kept in pixels from the anchor to the cursor, without
                // reordering, so the minimum values can be larger than the maximum values when
                // dragging up or left.
                GM.DC.TempWindowMinX = startCoordX;
                GM.DC.TempWindowMinY = startCoordY;
                GM.DC.TempWindowMaxX = e.X;
                GM.DC.TempWindowMaxY = e.Y;
                RedrawAllMode = true;
                needUpdate = true;

            }
            else if ((mouseDownLeftMode) && (!windowMode) && (DraggingObject == null))
            {
                // The anchor is the position of the first move after the press, not the press
                // point, so a click without movement never opens a rectangle.
                windowMode = true;
                GM.DC.StartWindowMode();
                startCoordX = e.X;
                startCoordY = e.Y;
            }


            // Unless a selection branch already reported coordinates, IF gets the cursor's world
            // position with 0, 0 as the second pair.
            if (callback && (IF != null))
            {

                x = e.X;
                y = e.Y;
                double p1X = 0;
                double p1Y = 0;

                GM.DC.TransformFromWindowToWorld(x, y, out p1X, out p1Y, this.GetCurrentGraphics());

                IF.DrawCoordText(p1X, p1Y, 0, 0);

            }

            if (needUpdate)
            {
                // A pan during a drag overrides the temporary-only mode set above with a full
                // redraw.
                if (changeInRedrawMode)
                {
                    GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.Normal;
                    RedrawAllMode = true;

                }
                CallInvalidation();
            }
        }

        private void GraphicWindow_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            // Clears both press flags, so an unused press cannot start a rectangle or a pan later.
            // Selection and pick modes are not touched.
            mouseDownLeftMode = false;

            mouseDownMiddleMode = false;

            if (panMode)
            {
                this.Cursor = Cursors.Cross;
                panMode = false;
                GM.DC.SetHighQuality(true);
                GM.DC.SetDrawMode(GraphicCanvas.DrawMode.Normal);
                RedrawAllMode = true;
                CallInvalidation();
            }
            else if (windowMode)
            {
                windowMode = false;
                GM.DC.StopWindowMode();
                RedrawAllMode = true;
                CallInvalidation();
            }
        }
        /// <summary>
        /// When set, entering the control takes keyboard focus, so the Control key and KeyPress
        /// reach it without a click.
        /// </summary>
        private bool FlagUseAutoFocus = true;
        public void SetAutoFocusOn()
        {
            FlagUseAutoFocus = true;
        }
        public void SetAutoFocusOff()
        {
            FlagUseAutoFocus = false;
        }
        private void GraphicWindow_MouseEnter(object sender, EventArgs e)
        {
            if (FlagUseAutoFocus)
            {
                bool res = this.Focus();
                this.Cursor = Cursors.Cross;
            }
        }

        public void CallPrintDialog()
        {
            // Only shows the dialog; its result is not used here and nothing is printed.
            PrintDialog printd = new PrintDialog();

            DialogResult result = printd.ShowDialog();
        }

        public void CallPrintPreview()
        {
            // The preview form gets this control's manager, so it renders the same data.
            PrintPreviewForm ppform = new PrintPreviewForm();
            ppform.SetGraphicManager(this.GM);

            DialogResult result = ppform.ShowDialog();
        }

        private void PrintPageEvent(object sender, PrintPageEventArgs e)
        {
            // Renders the full data set onto the printer's Graphics with no size change.
            GM.DrawAllData(e.Graphics,false);
        }
        #endregion

        private void GraphicWindow_Load(object sender, EventArgs e)
        {

        }

        private void GraphicWindow_Resize(object sender, EventArgs e)
        {
            SizeHasChanged = true;
        }

        private void GraphicWindow_SizeChanged(object sender, EventArgs e)
        {
            // Resize and SizeChanged both only mark the size as changed; the next Paint does a
            // full draw.
            SizeHasChanged = true;
        }

        private void GraphicWindow_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (IF != null)
            {
                IF.KeyPress(sender, e);
            }
        }

        public void ZoomAll()
        {
            // Extents are computed with a new Graphics from GetCurrentGraphics, and then a full
            // redraw is requested.
            GM.DC.ZoomAll(this.GetCurrentGraphics());
            RedrawAllMode = true;
            CallInvalidation();
        }

        public void ZoomFactor(double factor)
        {
            // Zooms around the client centre; integer division gives the centre pixel, so 801 by
            // 600 becomes 400, 300.
            Size size = ClientSize;
            this.GM.SetScaleTranslation(factor, size.Width / 2, size.Height / 2);
            this.RedrawAllMode = true;
            GM.DC.SetDrawMode(GraphicCanvas.DrawMode.Normal);
            GM.DC.OneRedrawCall = true;
            CallInvalidation();
        }

        public void ZoomToExtents(GeoExtents ext)
        {
            ZoomToExtents(ext.MinPoint, ext.MaxPoint);
        }

        public void ZoomToExtents(GeoPoint p1, GeoPoint p2)
        {
            GM.DC.ZoomToExtents(this.GetCurrentGraphics(), p1, p2);
            RedrawAllMode = true;
            CallInvalidation();
        }
        /// <summary>
        /// Each call creates a new Graphics for the control, which the zoom and transform calls use
        /// for window-to-world conversion.
        /// </summary>
        public System.Drawing.Graphics GetCurrentGraphics()
        {
            return this.CreateGraphics();
        }
        public void ZoomAll(int offset)
        {
            GM.DC.ZoomAll(this.GetCurrentGraphics(), offset);
            RedrawAllMode = true;
            CallInvalidation();
        }
        /// <summary>
        /// Called from Paint with the paint's own Graphics to carry out a deferred zoom-all.
        /// </summary>
        public void ZoomAll(Graphics gp)
        {
            GM.DC.ZoomAll(gp);
            RedrawAllMode = true;
            CallInvalidation();
        }

        public void ZoomWindow()
        {
            // Only arms the mode; the next left press and move start the rectangle.
            startWindowMode = true;
        }

        private void GraphicWindow_MouseHover(object sender, EventArgs e)
        {

            if (InputObject != null)
            {

                // Hover only reaches the input visitor when no rectangle or selection mode is
                // active, using the last recorded pixel position.
                if (!windowMode && !pointSelectionMode && !objectSelectionMode && !objectMultipleSelectionMode)
                {

                    double x = lastMouseCoordX;
                    double y = lastMouseCoordY;
                    double winX = (float)x;
                    double winY = (float)y;

                    GM.DC.TransformFromWindowToWorld(x, y, out x, out y, this.GetCurrentGraphics());

                    InputObject.MouseHover(winX, winY, x, y);
                }
            }
        }

        private void GraphicWindow_KeyDown(object sender, KeyEventArgs e)
        {

            // Only the Control key changes the flag; KeyUp clears it again.
            if (e.KeyCode == Keys.ControlKey)
            {
                IsSTRGPressed = true;
            }
        }

        private void GraphicWindow_KeyUp(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.ControlKey)
            {
                IsSTRGPressed = false;
            }
        }
    }
}
