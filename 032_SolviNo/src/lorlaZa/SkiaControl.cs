/*
 * Hosts a SkiaSharp WinForms control whose picture is rendered off the UI thread into a task
 * bitmap and then shown by the control's paint handler. StartDrawingTask either draws inline
 * (multithreading disabled) or wakes a single looping task that runs TaskPaintMethod. Queued
 * ViewFunctionBase objects run before or after each drawing pass, in the order they were pushed.
 * The paint handler picks one presentation mode from flags set by the invalidation methods and the
 * data view. Mouse and key events go to the data view. InitControlWithExternalDataSource (or
 * InitControl plus a UsedDataView) must run before any resize, draw or paint.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Forms;
using SkiaSharp;
using SkiaSharp.Views.Desktop;
using System.Linq;

using solvino.garvotor_taskManager;

namespace lorlaZa
{
    /// <summary>
    /// SKControl subclass that exists to make the protected Control.ResetMouseEventArgs callable
    /// from SkiaControl.
    /// </summary>
    public class SKControlLocal : SKControl
    {
        public SKControlLocal()
        {
        }

        /// <summary>
        /// Resetting the mouse event state lets WinForms raise MouseHover again the next time the
        /// pointer rests, instead of only once per entry into the control.
        /// </summary>
        public void LocalResetMouseEventArgs()
        {
            base.ResetMouseEventArgs();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // SKControlLocal
            // 

            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Unit of deferred work queued on a SkiaControl through PushViewFunctionBefore or
    /// PushViewFunctionAfter, which also set OnControl. A false result from a before-function makes
    /// TaskPaintMethod skip the bitmap draw for that pass and only invalidate.
    /// </summary>
    public abstract class ViewFunctionBase
    {
        public SkiaControl OnControl { get; set; }

        protected ViewFunctionBase()
        {
        }

        public virtual bool ViewFunction()
        {
            return true;
        }
    }

    /// <summary>
    /// Deferred resize queued by ResizeControl once the first resize has happened, so the new size
    /// is applied at the start of the next drawing pass.
    /// </summary>
    public class ViewFunctionResizeControl : ViewFunctionBase
    {
        private int _width;
        private int _height;

        public ViewFunctionResizeControl(int width, int height)
        {
            _width = width;
            _height = height;
        }

        /// <summary>
        /// Runs on the drawing task, so InternalControlResize is marshalled to the control's UI
        /// thread with Invoke. Invoke blocks until the resize has finished, so the bitmap already
        /// has the new size when the pass draws.
        /// </summary>
        public override bool ViewFunction()
        {
            var res = OnControl.InternalControl.Invoke(new SkiaControl.InternalControlResizeDelegate(OnControl.InternalControlResize), new object[] { _width, _height });
            return true;
        }
    }

    public class SkiaControl : garvotor_interface_SkiaControl, ITaskIsCancelledOrRestarted
    {
        /// <summary>
        /// Parameterless delegate used with Control.Invoke to run invalidation code on the UI
        /// thread from the drawing task.
        /// </summary>
        public delegate void CallInvalidationByTask();

        public delegate void InternalControlResizeDelegate(int widht, int height);

        /// <summary>
        /// Last size applied by InternalControlResize; starts at 1x1 and is only changed by that
        /// method.
        /// </summary>
        private int _resizeControlWidth = 1;
        private int _resizeControlHeight = 1;
        private Task _internalTask;
        /// <summary>
        /// Unsignalled at start; the second argument is the spin count, not a timeout. The drawing
        /// task blocks on it between passes and StartDrawingTask sets it to wake the task.
        /// </summary>
        private ManualResetEventSlim _waitEvent_MainGraphic = new ManualResetEventSlim(false, 2000);
        /// <summary>
        /// Set when a new request arrives while a pass runs. TaskPaintMethod then loops for another
        /// pass, and DrawingRestart reports it.
        /// </summary>
        private bool _restartInternalTaskDrawingMain;
        /// <summary>
        /// While true, the cancel and restart queries all return false, so a full drawing pass runs
        /// to the end. TaskPaintMethod clears it once the bitmap is saved.
        /// </summary>
        private bool _internalTaskPerformFullDrawing;
        /// <summary>
        /// Set by CancelCurrentPaintLoop and cleared at the start of each pass. A cancelled
        /// non-full pass is neither saved nor shown.
        /// </summary>
        private bool _cancelDrawingTasks = false;
        /// <summary>
        /// While set, StartDrawingTask and the paint handler return at once.
        /// </summary>
        private bool _updateGraphicLocked = false;
        /// <summary>
        /// Stays true until a first resize finds valid graphic extents, so every resize up to then
        /// is done synchronously and ends in a zoom all.
        /// </summary>
        private bool _isFirstResize = true;
        /// <summary>
        /// When true, GetControlCoordinates accepts a point only if the parent form is the active
        /// form; the mouse handlers set and clear it.
        /// </summary>
        private bool _checkControlFocusRequired = true;
        /// <summary>
        /// The three flags below choose the paint branch: a fresh task result, a complete redraw of
        /// the saved bitmap with overlays, or a temporary-overlay-only redraw.
        /// </summary>
        private bool _drawTaskResult = false;
        private bool _drawComplete = false;
        private bool _drawTemp = false;

        private SKPaint _paintEventBitmapPaint;
        private SKPaint _paintEventZoomWindowPaintBorderOne;
        private SKPaint _paintEventZoomWindowPaintBorderTwo;
        private SKPaint _paintEventZoomWindowPaintFill;
        private Form _controlParentForm;
        private Cursor CustomCrosshairCursor;

        /// <summary>
        /// Both stacks are popped newest first, but CallStackFunctionsBefore and
        /// CallStackFunctionsAfter reverse what they pop, so the functions run in push order. A
        /// non-empty before-stack also counts as a restart request.
        /// </summary>
        private ConcurrentStack<ViewFunctionBase> _functionStackBefore = new ConcurrentStack<ViewFunctionBase>();
        private ConcurrentStack<ViewFunctionBase> _functionStackAfter = new ConcurrentStack<ViewFunctionBase>();

        public SkiaControl()
        {
        }

        public SkiaBitmap TaskBitmap { get; set; }

        public SKControlLocal InternalControl { get; set; }

        public SkiaCanvas ControlCanvas { get; set; }

        public SkiaGraphicDataView UsedDataView { get; set; }

        #region ITaskIsCancelledOrRestarted

        /// <summary>
        /// Allowed only while no full drawing pass is in progress.
        /// </summary>
        public bool IsCancelOrRestartAllowed()
        {
            return _internalTaskPerformFullDrawing == false;
        }

        /// <summary>
        /// Never reports cancel during a full drawing pass or when drawing runs synchronously;
        /// otherwise returns the flag set by CancelCurrentPaintLoop.
        /// </summary>
        public bool DrawingCancelled()
        {
            if (_internalTaskPerformFullDrawing || UsedDataView.DisableMultiThreading)
            {
                return false;
            }
            return _cancelDrawingTasks;
        }

        /// <summary>
        /// True when a new request set the restart flag or a before-function is waiting, so the
        /// running pass can give way to the newer state. Same exemptions as DrawingCancelled.
        /// </summary>
        public bool DrawingRestart()
        {
            if (_internalTaskPerformFullDrawing || UsedDataView.DisableMultiThreading)
            {
                return false;
            }
            return _restartInternalTaskDrawingMain || _functionStackBefore.Count > 0;
        }

        /// <summary>
        /// Combined form of the two queries above; exposed as IsCancelledOrRestarted.
        /// </summary>
        public bool DrawingCancelledOrRestart()
        {
            if (_internalTaskPerformFullDrawing || UsedDataView.DisableMultiThreading)
            {
                return false;
            }
            return _cancelDrawingTasks || _restartInternalTaskDrawingMain || (_functionStackBefore.Count > 0);
        }

        #endregion
        /// <summary>
        /// Drains the stack one TryPop at a time, so functions pushed during the drain are taken
        /// too. Example: push A then B, the pops give B, A, and reversing runs A then B. Every
        /// function runs even after one fails. The result is false if any returned false, and true
        /// for an empty stack.
        /// </summary>
        private bool CallStackFunctionsBefore()
        {
            bool result = true;
            var temp = new List<ViewFunctionBase>();
            while (true)
            {
                ViewFunctionBase item;
                if (!_functionStackBefore.TryPop(out item)) break;
                temp.Add(item);
            }
            temp.Reverse();
            foreach (var item in temp)
            {
                if (!item.ViewFunction())
                {
                    result = false; ;
                }
            }
            return result;
        }

        /// <summary>
        /// Same drain, reverse and run scheme as CallStackFunctionsBefore, applied to the
        /// after-stack.
        /// </summary>
        private bool CallStackFunctionsAfter()
        {
            bool result = true;
            var temp = new List<ViewFunctionBase>();
            while (true)
            {
                ViewFunctionBase item;
                if (!_functionStackAfter.TryPop(out item)) break;
                temp.Add(item);
            }
            temp.Reverse();
            foreach (var item in temp)
            {
                if (!item.ViewFunction())
                {
                    result = false; ;
                }
            }
            return result;
        }

        /// <summary>
        /// Converts the task bitmap's working bitmap, not the saved copy shown by the paint
        /// handler, to a GDI+ Bitmap.
        /// </summary>
        public Bitmap GetCurrentDisplayBitmap()
        {
            return TaskBitmap.InternalBitmap.ToBitmap();
        }

        /// <summary>
        /// Renders the current view synchronously into a new bitmap of the task bitmap's size with
        /// a separate canvas. The data view's background mode is switched to transparent only for
        /// this draw and then put back, so the on-screen rendering keeps its background.
        /// </summary>
        public Bitmap RenderTransparent()
        {
            var bmp = new SkiaSharp.SKBitmap(TaskBitmap.Width, TaskBitmap.Height, SkiaSharp.SKImageInfo.PlatformColorType, SkiaSharp.SKAlphaType.Premul);
            var temp = UsedDataView.BackgroundMode;
            UsedDataView.BackgroundMode = SkiaGraphicDataView.BackgroundModes.Transparent;
            var canvas = new SkiaCanvas(bmp) { ConnectedView = UsedDataView, ConnectedControl = this };
            canvas.DrawDirectToBitmap();
            UsedDataView.BackgroundMode = temp;
            return bmp.ToBitmap();
        }

        /// <summary>
        /// Measures through the control's canvas, so the result depends on the current view; the
        /// two methods below use static SkiaCanvas measurements.
        /// </summary>
        public SizeF MeasureText(double size, string text)
        {
            return ControlCanvas.MeasureTextViewRelated(size, text);
        }

        public SizeF MeasureTextWCS(double size, string text)
        {
            return SkiaCanvas.MeasureTextWCS(size, text);
        }

        public SizeF MeasureTextRect(double size, string text)
        {
            return SkiaCanvas.MeasureTextWithOffset(size, text);
        }

        /// <summary>
        /// Does nothing before InitControl has created the internal control; the focus result is
        /// ignored.
        /// </summary>
        public void SetFocusToControl()
        {
            if (InternalControl != null)
            {
                var bRes = InternalControl.Focus();
            }
        }

        public void ZoomAll()
        {
            UsedDataView.ZoomAll();
        }

        /// <summary>
        /// Both rotation setters invalidate the control themselves, so callers need no separate
        /// redraw.
        /// </summary>
        public void SetRotationOFF()
        {
            UsedDataView.SetRotationOFF();
            UsedDataView.InvalidateGraphicControl();
        }

        /// <summary>
        /// Converts degrees to radians before passing them on, e.g. 90 gives 90 / 180 * π = π/2.
        /// </summary>
        public void SetRotationDegree(double grad)
        {
            UsedDataView.SetRotationAngle(grad / 180 * Math.PI);
            UsedDataView.InvalidateGraphicControl();
        }

        /// <summary>
        /// Safe to call repeatedly: each member is created only while still null, so event handlers
        /// are attached once and existing canvases and paints are kept.
        /// </summary>
        public void InitControl()
        {
            if (InternalControl == null)
            {
                InternalControl = new SKControlLocal();
                InternalControl.PaintSurface += SkiaGraphicsControl_PaintSurface;
                InternalControl.MouseDown += SkiaGraphicsControl_MouseDown;
                InternalControl.MouseEnter += SkiaGraphicsControl_MouseEnter;
                InternalControl.MouseLeave += SkiaGraphicsControl_MouseLeave;
                InternalControl.MouseMove += SkiaGraphicsControl_MouseMove;
                InternalControl.MouseUp += SkiaGraphicsControl_MouseUp;
                InternalControl.KeyDown += SkiaGraphicsControl_KeyDown;
                InternalControl.MouseHover += SkiaGraphicsControl_MouseHover;
                InternalControl.MouseWheel += SkiaGraphicsControl_MouseWheel;
            }
            if (TaskBitmap == null)
            {
                TaskBitmap = new SkiaBitmap();
            }
            if (ControlCanvas == null)
            {
                ControlCanvas = new SkiaCanvas(this);
            }
            if (_paintEventBitmapPaint == null)
            {
                // No antialiasing or filtering, so the saved bitmap is copied pixel for pixel onto
                // the surface.
                _paintEventBitmapPaint = new SkiaSharp.SKPaint { IsAntialias = false, FilterQuality = SkiaSharp.SKFilterQuality.None };
            }
            if (_paintEventZoomWindowPaintBorderOne == null)
            {
                // The zoom-window frame is a 2 px white stroke with a 1 px dark magenta stroke
                // drawn on top of it.
                _paintEventZoomWindowPaintBorderOne = new SkiaSharp.SKPaint { IsAntialias = false, FilterQuality = SkiaSharp.SKFilterQuality.None, Color = SkiaSharp.SKColors.White, Style = SkiaSharp.SKPaintStyle.Stroke, StrokeWidth = 2 };
            }
            if (_paintEventZoomWindowPaintBorderTwo == null)
            {
                _paintEventZoomWindowPaintBorderTwo = new SkiaSharp.SKPaint { IsAntialias = false, FilterQuality = SkiaSharp.SKFilterQuality.None, Color = SkiaSharp.SKColors.DarkMagenta, Style = SkiaSharp.SKPaintStyle.Stroke, StrokeWidth = 1 };
            }
            if (_paintEventZoomWindowPaintFill == null)
            {
                // The fill keeps dark magenta's RGB but with alpha 30 of 255, so the area under
                // the zoom rectangle stays visible.
                _paintEventZoomWindowPaintFill = new SkiaSharp.SKPaint { IsAntialias = false, FilterQuality = SkiaSharp.SKFilterQuality.None, Style = SkiaSharp.SKPaintStyle.Fill };
                _paintEventZoomWindowPaintFill.Color = new SkiaSharp.SKColor(SkiaSharp.SKColors.DarkMagenta.Red, SkiaSharp.SKColors.DarkMagenta.Green, SkiaSharp.SKColors.DarkMagenta.Blue, 30);
            }
        }

        /// <summary>
        /// Removes every existing child of the parent before docking the Skia control to fill it.
        /// </summary>
        public void AddControlToParent(UserControl parent)
        {
            InitControl();
            parent.Controls.Clear();
            InternalControl.Dock = DockStyle.Fill;
            InternalControl.Visible = true;
            parent.Controls.Add(InternalControl);
        }

        /// <summary>
        /// InitControl must come first, because the canvas and internal control used below are
        /// created there. If the control still has zero size, ResizeControl returns at once and the
        /// first-resize setup waits for a later resize.
        /// </summary>
        public void InitControlWithExternalDataSource(graphicDataSource source)
        {
            // initialize the SkiaSharp - Control if neccessary 

            InitControl();

            // initialize the new graphic data view based on the data source

            UsedDataView = new SkiaGraphicDataView(source, this);

            // get the complete graphic extents and save them in the data view

            UsedDataView.ExtentsGraphicWCS = UsedDataView.GraphicConnection.CompleteGraphicExtents2D;

            // use the new created data view with the canvas

            ControlCanvas.ConnectedView = UsedDataView;

            // check size and initial the size dependent objects

            this.ResizeControl(InternalControl.Width, InternalControl.Height);
        }

        /// <summary>
        /// A zero or negative size (for example a minimized window) and a missing data view are
        /// ignored. The first resize is applied synchronously. Later ones are queued as
        /// before-functions and a full drawing pass is requested, so the resize runs on the drawing
        /// task ahead of its draw and a pass already running sees DrawingRestart become true.
        /// </summary>
        public void ResizeControl(int width, int height)
        {
            // if invalid width or height, return

            if ((width <= 0) || (height <= 0))
            {
                return;
            }

            if (UsedDataView == null)
            {
                return;
            }

            // reset the flags

            UsedDataView.ResetFlags();

            if (_isFirstResize == true)
            {
                this.InternalControlResize(width, height);
                return;
            }

            var resize = new ViewFunctionResizeControl(width, height);
            PushViewFunctionBefore(resize);


            // call the paint method in a separate task

            StartDrawingTask(true, true);
        }

        public void InternalControlZoomAll()
        {
            // use the internal zoom all method

            UsedDataView.InternalZoomAll();
        }

        /// <summary>
        /// Runs on the UI thread, either directly from ResizeControl or through Invoke from
        /// ViewFunctionResizeControl. When ResetBySize reports false, later resizes stop here,
        /// while a first resize continues to set up the view.
        /// </summary>
        public void InternalControlResize(int width, int height)
        {
            // take over the size

            _resizeControlWidth = width;
            _resizeControlHeight = height;

            // resize the size in the control bitmap object

            if (TaskBitmap.ResetBySize(_resizeControlWidth, _resizeControlHeight) == false)
            {
                if (_isFirstResize == false)
                {
                    return;
                }
            }

            // create the bounding box

            UsedDataView.BoundingBoxControlVCS.Clear();
            // The control's bounding box in view coordinates spans from (0,0) to the new size,
            // e.g. 800x600 gives the box (0,0)-(800,600).
            UsedDataView.BoundingBoxControlVCS.ExtendByCoord(0, 0);
            UsedDataView.BoundingBoxControlVCS.ExtendByCoord(_resizeControlWidth, _resizeControlHeight);

            // Save to check if it is the first resize call

            if (_isFirstResize == true)
            {
                // check if zoom all required

                if (UsedDataView.ExtentsGraphicWCS.IsValid())
                {
                    // First resize with valid extents: the view is centred on the complete
                    // graphic, transformations are computed, control extents are mapped and then
                    // everything is zoomed to fit. If the extents are not valid, nothing further
                    // happens and the next resize is treated as first again.
                    UsedDataView.ExtentsViewWCS.PinnedCenterSetComplete(UsedDataView.ExtentsGraphicWCS);

                    // calculate the transformations

                    UsedDataView.CalculateTransformations();

                    UsedDataView.SetControlExtentsToViewExtentsWCS();

                    // Zoom all is required und used

                    UsedDataView.ZoomAll();

                    // Clearing the flag here, and only here, switches all later resizes to the
                    // queued path.
                    _isFirstResize = false;
                    // return to avoid restart the drawing task

                    return;
                }
            }
            else
            {
                // use normal view extents resize

                UsedDataView.SetControlExtentsToViewExtentsWCSKeepLeftDistance();

                // calculate the transformations

                UsedDataView.CalculateTransformations();

                // Restart the paint task

                UsedDataView.RedrawByTask();
            }
        }

        public bool IsInitialized()
        {
            return InternalControl != null;
        }

        /// <summary>
        /// Draws into the task bitmap's own canvas after pointing it at the current view and this
        /// control; it returns without drawing when the bitmap or its canvas does not exist yet.
        /// </summary>
        public void PerformInternalBitmapDraw()
        {
            // safty - check

            if ((TaskBitmap == null) || (TaskBitmap.InternalCanvas == null))
            {
                return;
            }

            // assign references

            TaskBitmap.InternalCanvas.ConnectedView = UsedDataView;
            TaskBitmap.InternalCanvas.ConnectedControl = this;

            // call the paint sub method to do the work

            TaskBitmap.InternalCanvas.PaintSurfaceSkia();
        }

        /// <summary>
        /// With multithreading disabled, before-functions and the bitmap draw run synchronously on
        /// the caller's thread. Here the bitmap is neither saved nor invalidated.
        /// </summary>
        public void StartDrawingTask(bool cancelAlways, bool performFullDrawing)
        {
            if (UsedDataView.DisableMultiThreading)
            {
                CallStackFunctionsBefore();

                PerformInternalBitmapDraw();

                return;
            }

            try
            {
                // Any of these conditions drops the request without drawing. A disposed control
                // can throw ObjectDisposedException while its state is read, which is treated the
                // same way.
                if (_updateGraphicLocked || !graphicDataSource.ApplicationContextReady || (InternalControl == null) || InternalControl.IsDisposed || InternalControl.Handle == IntPtr.Zero)
                {
                    return;
                }
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            // Set before the task is started or signalled, so the pass that picks up this request
            // reads the requested mode.
            _internalTaskPerformFullDrawing = performFullDrawing;
            // TaskPaintMethod loops without returning, so once a task is running, later requests
            // normally take the signalling branch below.
            if ((_internalTask == null) || _internalTask.IsCompleted || _internalTask.IsCanceled || _internalTask.IsFaulted)
            {
                _internalTask = Task.Run(() =>
                {
                    TaskPaintMethod();
                });
            }
            else
            {
                // The restart flag makes the running pass give way; Set wakes the task if it is
                // waiting between passes.
                _restartInternalTaskDrawingMain = true;
                _waitEvent_MainGraphic.Set();
            }
        }

        /// <summary>
        /// Endless drawing loop on a pool thread. Each pass clears the cancel and restart flags,
        /// runs the before-functions, draws into the task bitmap, saves it and invalidates the
        /// control on the UI thread, then runs the after-functions. When a restart request or a
        /// queued before-function is seen at any check, the loop starts a new pass at once;
        /// otherwise it blocks on the wait event.
        /// </summary>
        public void TaskPaintMethod()
        {
            while (true)
            {
                try
                {
                    _cancelDrawingTasks = false;
                    _restartInternalTaskDrawingMain = false;

                    if (CallStackFunctionsBefore())
                    {
                        PerformInternalBitmapDraw();

                        // The flag is cleared before saving, so cancel and restart queries work
                        // again for the rest of this pass. A full pass is always saved and shown,
                        // even when a newer request arrived meanwhile.
                        if (_internalTaskPerformFullDrawing == true)
                        {
                            _internalTaskPerformFullDrawing = false;
                            TaskBitmap.SaveBitmap();
                            var res2 = InternalControl.Invoke(new SkiaControl.CallInvalidationByTask(this.CallInvalidationByTaskImplementation));

                            // check if drawing was restarted by new user action

                            if (((_cancelDrawingTasks == false) && (_restartInternalTaskDrawingMain == true)) || (_functionStackBefore.Count > 0))
                            {
                                CallStackFunctionsAfter();
                                continue;
                            }
                            // Point data is collected only for a pass that was shown and not
                            // superseded; this control is passed both as caller and as
                            // cancel/restart source.
                            UsedDataView.GraphicConnection.CollectPointData(this, this);
                        }
                        else
                        {
                            // A non-full pass that was superseded is discarded unsaved; the
                            // after-functions still run before the new pass starts.
                            if (((_cancelDrawingTasks == false) && (_restartInternalTaskDrawingMain == true)) || (_functionStackBefore.Count > 0))
                            {
                                CallStackFunctionsAfter();
                                continue;
                            }
                            // A cancelled pass is not saved, so the last saved bitmap stays on
                            // screen.
                            if (_cancelDrawingTasks == false)
                            {
                                TaskBitmap.SaveBitmap();
                                var res2 = InternalControl.Invoke(new CallInvalidationByTask(this.CallInvalidationByTaskImplementation));
                                UsedDataView.GraphicConnection.CollectPointData(this, this);
                            }
                        }
                    }
                    else
                    {
                        // call the invalidation in the main thread
                        var res2 = InternalControl.Invoke(new CallInvalidationByTask(this.CallInvalidationByTaskImplementation));
                        UsedDataView.GraphicConnection.CollectPointData(this, this);
                    }

                    CallStackFunctionsAfter();
                    if (((_cancelDrawingTasks == false) && (_restartInternalTaskDrawingMain == true)) || (_functionStackBefore.Count > 0))
                    {
                        continue;
                    }
                }
                catch (Exception)
                {
                    // A failed pass waits like a finished one. The wait stands after the handler:
                    // a thread abort (an AppDomain unload) is not swallowed by a wait inside it.
                }

                // Wait if the work not restarted

                _waitEvent_MainGraphic.Reset();
                // Blocks until StartDrawingTask signals a new request; Reset first clears any
                // earlier signal so the task does not spin.
                _waitEvent_MainGraphic.Wait();
            }
        }

        /// <summary>
        /// Called on the UI thread by the drawing task. The flag makes the next paint take the
        /// fresh-result branch, and exceptions from Invalidate are ignored.
        /// </summary>
        public void CallInvalidationByTaskImplementation()
        {
            try
            {
                _drawTaskResult = true;
                InternalControl.Invalidate();
            }
            catch
            {

            }
        }

        public void InvalidateForDrawTemp()
        {
            // The temporary-only paint branch is taken only while no complete redraw is pending.
            _drawTemp = true;
            // A module's refresh runs on the render task and may redraw its temporary graphic: the
            // control is invalidated on its own thread, as the task's own invalidation is.
            if (InternalControl.InvokeRequired) InternalControl.Invoke(new CallInvalidationByTask(InternalControl.Invalidate));
            else InternalControl.Invalidate();
        }

        /// <summary>
        /// Makes the next paint redraw the saved bitmap with all overlays and drops a pending
        /// temporary-only redraw. Invalidate queues the paint, while RefreshWithTaskControl below
        /// paints before returning.
        /// </summary>
        public void InvalidateWithTaskControl(bool cancelAlways)
        {
            _drawTemp = false;
            _drawComplete = true;
            InternalControl.Invalidate();
        }

        public void RefreshWithTaskControl()
        {
            _drawTemp = false;
            _drawComplete = true;
            InternalControl.Refresh();
        }

        /// <summary>
        /// Paint requests are ignored while updates are locked, and any exception from painting is
        /// swallowed so a failed paint does not reach the WinForms message loop.
        /// </summary>
        private void SkiaGraphicsControl_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            if (_updateGraphicLocked == true)
                return;
            try
            {
                InternalSkiaGraphicsControlPaintSurface(e.Surface.Canvas);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Draws each module's overlay lists on top of the bitmap in a fixed order: temporary,
        /// saved, dragging, then printing objects, so later lists appear above earlier ones. Null
        /// and empty lists are skipped.
        /// </summary>
        private void DrawTemporaryGraphicComplete()
        {
            foreach (var mod in UsedDataView.GraphicConnection.ModuleList)
            {
                // draw temporary displayed objects
                if (mod.TemporaryDisplayList != null)
                {
                    if (mod.TemporaryDisplayList.listOfObjects.Any())
                    {
                        ControlCanvas.DrawDirectToCanvas(mod.TemporaryDisplayList, false);
                    }
                }
                // draw saved objects
                if (mod.SavedDisplayList != null)
                {
                    if (mod.SavedDisplayList.listOfObjects.Any())
                    {
                        ControlCanvas.DrawDirectToCanvas(mod.SavedDisplayList, false);
                    }
                }
                // draw drag & drop objects during drag & drop event 
                if (mod.DraggingDisplayList != null)
                {
                    if (mod.DraggingDisplayList.listOfObjects.Any())
                    {
                        ControlCanvas.DrawDirectToCanvas(mod.DraggingDisplayList, false);
                    }
                }
                // draw printing module objects during print process
                if (mod.PrintingModuleDisplayList != null)
                {
                    if (mod.PrintingModuleDisplayList.listOfObjects.Any())
                    {
                        ControlCanvas.DrawDirectToCanvas(mod.PrintingModuleDisplayList, false);
                    }
                }
            }
        }

        /// <summary>
        /// Before the first pass has saved a bitmap nothing is drawn. Otherwise exactly one branch
        /// runs, checked in this order: temporary-only redraw, fresh task result, wheel zoom, zoom
        /// window, panning, complete redraw. When no flag matches, the surface is left undrawn.
        /// </summary>
        private void InternalSkiaGraphicsControlPaintSurface(SkiaSharp.SKCanvas canvas)
        {
            if (TaskBitmap.SavedInternalBitmap == null)
            {
                return;
            }
            // assign the canvas
            SkiaCanvas.QualityMode = UsedDataView.DataSource.UseHighQuality ? SkiaCanvas.QualityModeDef.High : SkiaCanvas.QualityModeDef.Normal;
            ControlCanvas.SetCanvas(canvas);

            if (_drawComplete == false && _drawTemp == true)
            {
                _drawTemp = false;
                canvas.Clear(SkiaSharp.SKColors.White);
                canvas.DrawBitmap(TaskBitmap.SavedInternalBitmap, 0, 0, _paintEventBitmapPaint);
                DrawTemporaryGraphicComplete();
                return;
            }
            // A fresh result from the drawing task also clears the complete flag and the pending
            // wheel zoom, because the new bitmap already reflects the current view.
            if (_drawTaskResult == true)
            {
                _drawTaskResult = false;
                _drawComplete = false;
                UsedDataView.ResetZoomByWheel();
                canvas.Clear(SkiaSharp.SKColors.White);
                canvas.DrawBitmap(TaskBitmap.SavedInternalBitmap, 0, 0, _paintEventBitmapPaint);
                DrawTemporaryGraphicComplete();
                UsedDataView.CurrentRedrawMode = SkiaGraphicDataView.RedrawModeDefinition.Standard;
                return;
            }

            // check if zoom by wheel operation active


            if (UsedDataView.IsZoomByWheelActive)
            {
                // The flag is consumed here, so each wheel step scales the saved bitmap once. The
                // wheel's start and end points are converted from world to view coordinates and
                // passed with the end y before the start y; the surface is not cleared first.
                UsedDataView.IsZoomByWheelActive = false;
                // zoom by wheel active - zoom bitmap
                UsedDataView.TransformFromWCSToVCS(UsedDataView.ZoomByWheelStartPointX, UsedDataView.ZoomByWheelStartPointY, out var vs_x, out var vs_y);
                UsedDataView.TransformFromWCSToVCS(UsedDataView.ZoomByWheelEndPointX, UsedDataView.ZoomByWheelEndPointY, out var vs_x2, out var vs_y2);
                TaskBitmap.ZoomSavedBitmap(vs_x, vs_y2, vs_x2, vs_y);
                canvas.DrawBitmap(TaskBitmap.SavedInternalBitmap, 0, 0, _paintEventBitmapPaint);
                DrawTemporaryGraphicComplete();
                return;
            }

            // check for zoom by window function

            if (UsedDataView.IsZoomByWindowActive)
            {
                // clear the control
                canvas.Clear(SkiaSharp.SKColors.White);

                // Draw the existing bitmap
                canvas.DrawBitmap(TaskBitmap.SavedInternalBitmap, 0, 0, this._paintEventBitmapPaint);

                // The rectangle runs from the point where the zoom window started to the current
                // mouse position and is redrawn on every paint while the window is active.
                var rect = new SkiaSharp.SKRect(UsedDataView.ZoomByWindowStartX, UsedDataView.ZoomByWindowStartY, UsedDataView.CurrentMouseCoordinateX, UsedDataView.CurrentMouseCoordinateY);

                // draw the rectangle

                canvas.DrawRect(rect, _paintEventZoomWindowPaintFill);
                canvas.DrawRect(rect, _paintEventZoomWindowPaintBorderOne);
                canvas.DrawRect(rect, _paintEventZoomWindowPaintBorderTwo);

                // finish
                return;
            }

            // check for panning operation
            if (UsedDataView.IsPanningActive)
            {
                UsedDataView.CurrentRedrawMode = SkiaGraphicDataView.RedrawModeDefinition.Standard;

                // The clear colour follows the configured control back colour, since the shifted
                // bitmap leaves uncovered areas.
                if (graphicDataSource.GraphicControlBackColor == graphicDataSource._GraphicControlBackColor.Black)
                {
                    canvas.Clear(SkiaSharp.SKColors.Black);
                }
                else if (graphicDataSource.GraphicControlBackColor == graphicDataSource._GraphicControlBackColor.DarkGray)
                {
                    canvas.Clear(new SkiaSharp.SKColor(33, 40, 48));
                }
                else
                {
                    canvas.Clear(SkiaSharp.SKColors.White);
                }

                // calculate the translation values from the current position to the last redraw position

                var trx = UsedDataView.PanningStopX - UsedDataView.PanningLastX;
                var trY = UsedDataView.PanningStopY - UsedDataView.PanningLastY;

                UsedDataView.PanningLastX = UsedDataView.PanningStopX;
                UsedDataView.PanningLastY = UsedDataView.PanningStopY;

                // Move the bitmap for panning operation
                TaskBitmap.MoveSavedBitmap(trx, trY);

                // No overlays are drawn while panning; only the shifted bitmap is shown.
                canvas.DrawBitmap(TaskBitmap.SavedInternalBitmap, 0, 0, _paintEventBitmapPaint);
                return;
            }

            // Draw bitmap gets drawn at every mouse move event as preview

            if (_drawComplete)
            {
                _drawComplete = false;

                canvas.Clear(SkiaSharp.SKColors.White);

                canvas.DrawBitmap(TaskBitmap.SavedInternalBitmap, 0, 0, _paintEventBitmapPaint);

                DrawTemporaryGraphicComplete();
                UsedDataView.CurrentRedrawMode = SkiaGraphicDataView.RedrawModeDefinition.Standard;
                return;
            }
        }

        /// <summary>
        /// The data view decides whether the press starts panning; the hand cursor is shown only in
        /// that case.
        /// </summary>
        private void SkiaGraphicsControl_MouseDown(object sender, MouseEventArgs e)
        {
            UsedDataView.PerformEventMouseDown(e);

            // change icon to panning mode

            if (UsedDataView.IsPanningActive)
            {
                InternalControl.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Marks that focus must be checked again and restores the crosshair after any hand cursor
        /// from panning.
        /// </summary>
        private void SkiaGraphicsControl_MouseUp(object sender, MouseEventArgs e)
        {
            _checkControlFocusRequired = true;
            UsedDataView.PerformEventMouseUp(e);
            SetCursorCrosshair();
        }

        /// <summary>
        /// Taking focus on entry lets key and wheel events reach this control without a click
        /// first.
        /// </summary>
        private void SkiaGraphicsControl_MouseEnter(object sender, EventArgs e)
        {
            _checkControlFocusRequired = false;
            InternalControl.Focus();
            SetCursorCrosshair();
            UsedDataView.PerformEventMouseEnter(e);
        }

        private void SkiaGraphicsControl_MouseLeave(object sender, EventArgs e)
        {
            _checkControlFocusRequired = true;
            InternalControl.Cursor = Cursors.Default;
            UsedDataView.PerformEventMouseLeave(e);
        }

        /// <summary>
        /// The cursor is built from the resource once and then reused for every later call.
        /// </summary>
        private void SetCursorCrosshair()
        {
            if (CustomCrosshairCursor == null)
            {
                // Cache the cursor
                CustomCrosshairCursor = new Cursor(solvino.Properties.Resources.Cursor2D_RCD.Handle);
            }

            InternalControl.Cursor = CustomCrosshairCursor;
        }

        /// <summary>
        /// Converts the screen cursor position to client coordinates. Points outside the control
        /// give false and require a new focus check. Inside, while a check is pending, the point
        /// counts only when the parent form (looked up once and cached) is the active form, after
        /// which the check is cleared.
        /// </summary>
        private bool GetControlCoordinates(out Point coord)
        {
            coord = InternalControl.PointToClient(Cursor.Position);

            // if point not inside the graphic control, return

            if (InternalControl.ClientRectangle.Contains(coord) == false)
            {
                _checkControlFocusRequired = true;
                return false;
            }

            if (_checkControlFocusRequired == true)
            {
                // get parent from
                if (_controlParentForm == null)
                {
                    _controlParentForm = InternalControl.FindForm();
                }

                // check if form is focused
                if (_controlParentForm == Form.ActiveForm)
                {
                    _checkControlFocusRequired = false;
                    return true;
                }
                return false;
            }
            return true;
        }

        private void SkiaGraphicsControl_MouseMove(object sender, MouseEventArgs e)
        {
            UsedDataView.PerformEventMouseMove(e);
        }

        private void SkiaGraphicsControl_MouseWheel(object sender, MouseEventArgs e)
        {
            UsedDataView.PerformEventMouseWheel(e.Delta);
        }

        private void SkiaGraphicsControl_KeyDown(object sender, KeyEventArgs e)
        {
            UsedDataView.PerformEventKeyDown(e);
        }

        /// <summary>
        /// During zoom by window or panning, hover is not passed on. In both paths the mouse state
        /// is reset so the next rest of the pointer raises MouseHover again.
        /// </summary>
        private void SkiaGraphicsControl_MouseHover(object sender, EventArgs e)
        {
            if (UsedDataView.IsZoomByWindowActive || UsedDataView.IsPanningActive)
            {
                InternalControl.LocalResetMouseEventArgs();
                return;
            }
            UsedDataView.PerformEventHover(e);
            InternalControl.LocalResetMouseEventArgs();
        }

        /// <summary>
        /// After this, StartDrawingTask draws synchronously and all cancel and restart queries
        /// return false.
        /// </summary>
        internal void DisableMultiThreadedPaint()
        {
            UsedDataView.DisableMultiThreading = true;
        }

        #region ISKControl - Interface

        SkiaCanvas garvotor_interface_SkiaControl.UsedCanvas => ControlCanvas;

        SkiaGraphicDataView garvotor_interface_SkiaControl.IF_UsedDataView => UsedDataView;

        void garvotor_interface_SkiaControl.InitControl()
        {
            this.InitControl();
        }

        void garvotor_interface_SkiaControl.InvalidateWithTaskControl(bool cancelAlways)
        {
            this.InvalidateWithTaskControl(cancelAlways);
        }

        /// <summary>
        /// Lets drawing code pass this control as its cancel/restart source.
        /// </summary>
        public bool IsCancelledOrRestarted => this.DrawingCancelledOrRestart();

        void garvotor_interface_SkiaControl.RefreshWithTaskControl()
        {
            this.RefreshWithTaskControl();
        }

        void garvotor_interface_SkiaControl.StartDrawingTask(bool cancelallways, bool performFullDrawing)
        {
            this.StartDrawingTask(cancelallways, performFullDrawing);
        }

        Control garvotor_interface_SkiaControl.GetGraphicControl()
        {
            return this.InternalControl;
        }

        void garvotor_interface_SkiaControl.RedrawTemp()
        {
            this.InvalidateForDrawTemp();
        }

        /// <summary>
        /// Resizes with the current size, which after the first resize queues a resize and a full
        /// drawing pass even when the size has not changed.
        /// </summary>
        void garvotor_interface_SkiaControl.RegenerateControl()
        {
            if (this.InternalControl != null)
            {
                this.ResizeControl(InternalControl.Width, InternalControl.Height);
            }
        }

        #endregion ISKControl - Interface

        /// <summary>
        /// Seen by DrawingCancelled only outside full drawing passes; the next pass clears it.
        /// </summary>
        public void CancelCurrentPaintLoop()
        {
            _cancelDrawingTasks = true;
        }

        /// <summary>
        /// Blocks new drawing requests and paints until UnlockGraphicUpdate; a pass already running
        /// is not stopped.
        /// </summary>
        public void LockGraphicUpdate()
        {
            _updateGraphicLocked = true;
        }

        public void UnlockGraphicUpdate()
        {
            _updateGraphicLocked = false;
        }

        /// <summary>
        /// Sets OnControl so the function can reach this control. A queued before-function makes
        /// DrawingRestart true, so a running non-full pass gives way, but pushing does not wake a
        /// waiting task; StartDrawingTask does that.
        /// </summary>
        public void PushViewFunctionBefore(ViewFunctionBase funobj)
        {
            funobj.OnControl = this;
            _functionStackBefore.Push(funobj);
        }

        /// <summary>
        /// After-functions run only at the end of a drawing pass, also when that pass is
        /// superseded.
        /// </summary>
        public void PushViewFunctionAfter(ViewFunctionBase funobj)
        {
            funobj.OnControl = this;
            _functionStackAfter.Push(funobj);
        }
    }
}
