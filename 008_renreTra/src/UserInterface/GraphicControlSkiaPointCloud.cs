/*
 * A WinForms user control hosts a SkiaSharp view of a point cloud; this part of the class holds
 * the control's state, the world-to-screen and screen-to-world coordinate transforms, paint
 * colouring and the lifecycle wiring. World points pass through the view's ViewTransformIN, are
 * scaled by DrawingScale, shifted by the canvas half sizes and flipped vertically; the
 * screen-to-world methods undo those steps and then apply ViewTransformOUT. Both directions share
 * the canvas size fields, so those fields must stay consistent with each other. Load and
 * SizeChanged both call InitializeSkia, and SizeChanged then asks for a complete redraw.
 * OnCreateControl attaches four handlers to HookManager's mouse events and removes them when the
 * parent form closes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SkiaSharp;
using System.Runtime.InteropServices;
using valtenia.VectorGeometry;
using solsaBex;
using renreTra.DataStructures;
using renreTra.MemoryFile;
using SkiaSharp.Views.Desktop;
using lorlaZa.UserActivityMonitor;

namespace renreTra.UserInterface
{
    public partial class GraphicControlSkiaPointCloud : System.Windows.Forms.UserControl, IGraphicControl
    {
        #region Variablen

        #region Constants
        private const long MEASUREMENTCONTROLSDISREGARD = 1000000;
        private const long MEASUREMENTHISTORYDISREGARD = 10000000;
        /// <summary>
        /// Written as a product, this equals 100,000,000; the multiplication is done in int and
        /// fits, so it does not overflow before it is widened to long.
        /// </summary>
        private const long MEASUREMENTCURRENTDISREGARD = 20000 * 5000;
        #endregion

        #region SkiaPointcloudConsoleVariables
        private long countedFramesLastSecond = 0;
        private PointcloudSkiaCanvas MainFreezeFrameInternalCanvas = null;
        /// <summary>
        /// Read-only access to the internal freeze-frame canvas; there is no setter, so callers can
        /// use the canvas but cannot replace it.
        /// </summary>
        public PointcloudSkiaCanvas MainCanvas
        {
            get { return MainFreezeFrameInternalCanvas; }
        }
        private PointcloudSkiaCanvas MainFreezeFrameExternalCanvas = null;
        private PointcloudSkiaCanvas crossSectionCanvas = null;
        private PointcloudSkiaCanvas pointCloudFreezeCanvas = null;
        /// <summary>
        /// Created lazily by SetColorData the first time highlighting is applied, then reused for
        /// every later highlighted paint.
        /// </summary>
        SkiaSharp.SKImageFilter blurImageFilter = null;

        SkiaSharp.Views.Desktop.SKControl skiaSharpViewMainScreen;

        SkiaSharp.SKBitmap SkiaBitmapMainFreeze;
        int SkiaBitmapMainFreezeHalfWidth;
        int SkiaBitmapMainFreezeHalfHeight;

        SkiaSharp.SKBitmap SkiaBitmapCrosssectionFreeze = null;
        SkiaSharp.SKBitmap SkiaBitmapPointCloudLayerFreeze = null;

        #endregion
        /// <summary>
        /// Backed by the same field that StartHighlightMode and StopHighlightMode write, and read
        /// by SetColorData to choose between normal and highlighted paint.
        /// </summary>
        public bool IsHighlightActive { get { return isHighlightActive; } set { isHighlightActive = value; } }

        private bool ApplicationStarting = true;


        /// <summary>
        /// if this value is true, the last Graphics screen image is drawn in freeze mode 
        /// and the graphic display is no longer refreshed
        /// </summary>
        private bool mainGraphicsFreezFrameActive = false;
        private bool freezeFrameCrossSectionActive = false;
        // activate distance measurement
        bool isHighlightActive = false;
        /// <summary>
        /// Static, so every instance of the control shares one handler; GetInputHandler and
        /// GetGlobalInputHandler return this same reference, which is null until it is assigned.
        /// </summary>
        private static InputHandlerInteractive globalInputHandler = null;

        private const int REDRAWTIMERVALUE = 33;
        private bool longTimeRunningActionForceScreenRefresh = false;

        Form parentForm = null;

        private int pendingBoxCounter;

        private DisplaySettings localDisplaySettings = new DisplaySettings();
        private ViewCoordinateSystem localViewCS = new ViewCoordinateSystem();

        private bool DisplayCoordinateArrow = true;
        private bool displayPointCloudLayer = true;
        private bool displayPoints = true;

        // Mouse settings
        private int currentMouseX;
        private int currentMouseY;

        private int lastSizeX;
        private int lastSizeY;
        private int lastMouseX;
        private int lastMouseY;
        private int mouseWheelDelta;

        private int selectionStartX;
        private int selectionStartY;
        private int selectionStopX;
        private int selectionStopY;

        private bool isSelectionWindowActive;
        private bool isMeasurementRectangleSelectionActive;
        private bool waitForUserMeasurementRectangleInput;
        private bool waitForUserMeasurementRectangleInputCanceled;

        private int measurementStartX;
        private int measurementStartY;

        private bool isLaserRectangleSelectionActive;
        private bool isMeasurementWindowActive;

        private int measurementWindowStartX;
        private int measurementWindowStartY;
        private int measurementWindowStopX;
        private int measurementWindowStopY;

        private bool isFreeFormActive;
        private valtenia.VectorGeometry.Point lastPickedPoint;

        private bool isPanActive;
        private bool isRotationActive;
        private bool isRotationLocalZActive;
        private bool isZoomActive;
        private bool mouseLeftButtonDown;
        private bool mouseRightButtonDown;

        private int rotationLocalZStartX;
        private int rotationLocalZStartY;
        private int rotationLocalZStopX;
        private int rotationLocalZStopY;

        private SKPaint mainBitmapPaint;
        private SKPaint mainPointPaint;
        private SKPaint mainTextPaint;
        private SKPaint mainRectPaint;
        private SKPaint mainZoomwindowPaintborderMagenta;
        private SKPaint mainZoomwindowPaintborderWhite;
        private SKPaint mainZoomwindowPaintFill;
        private SKPaint maincurvePaintBorder;
        private SKPaint maincurvePaintBorderSecond;

        private int pointSize;
        private float textSize;
        private float lineWidth;
        private byte pointAlpha;
        private byte backgroundAlpha;

        private bool isPlaneVisualizationActive;
        private PlaneVisualization localPlaneVisualization;

        private Task redrawTask;
        private long redrawStartTicks;
        private long redrawStopTicks;
        private bool skiaInitialized;
        private int currentMarkersCountResixeDefine;

        private float zoomWindowLeft;
        private float zoomWindowTop;
        private float zoomWindowRight;
        private float zoomWindowBottom;

        private bool onStreamRead;
        private bool cancelStreamRead;
        private long currentViewFramesTimeLength;

        private int currentVisibleBoxCounter;
        private int totalBoxCounter;
        private int drawnPointCounter;
        private bool newFileDataLoaded;
        private double zBufferDepthLimit;
        private bool moveFloored;
        private int zBufferLength;
        private ZBufferPoint[] zBuffer;
        private bool drawingActionsLocked;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Win32 call that returns the handle of the window currently in the foreground.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr GetForegroundWindow();

        // userRedrawComplete activities are queued to be calculated
        private ConcurrentStack<DrawingActivity> allDrawingActivities = new ConcurrentStack<DrawingActivity>();
        // text elements are drawn directly on the screen but needs a writable device context!
        drawDirectToCanvasTextFrame drawingFrameText = new drawDirectToCanvasTextFrame();
        // measurement acitvities, like area calculations
        private List<MeasurementComponentView> currentMeasurementComponentsOnView = new List<MeasurementComponentView>();

        /// <summary>
        /// Marked volatile so that reads on timer threads see the latest value instead of a cached
        /// one; System.Timers.Timer raises Elapsed on thread-pool threads by default.
        /// </summary>
        private volatile bool redrawRequest = false;
        private volatile bool redrawRequestInProgress = false;
        private System.Timers.Timer redrawExecutionTimer;
        private System.Timers.Timer redrawRequestTimer;
        private bool currentRedrawComplete = false;

        /// <summary>
        /// Starts unsignalled and spins up to 2000 iterations before it falls back to a kernel
        /// wait.
        /// </summary>
        private System.Threading.ManualResetEventSlim mrEvent = new System.Threading.ManualResetEventSlim(false, 2000);

        List<FileCloudBox> pointCloudDataToDraw = new List<FileCloudBox>();
        List<LaserboxData> laserBoxData = new List<LaserboxData>();

        /// <summary>
        /// The "global" in the backing fields' names is misleading: they are per-instance fields,
        /// not static, unlike globalInputHandler.
        /// </summary>
        public bool IsNavigationCubeSelectionActive { get { return globalNavigationCubeActive; } set { globalNavigationCubeActive = value; } }

        public NavigationCube GlobalNavigationCube { get {  return globalNavigationCube; } set {  globalNavigationCube = value; } }

        bool globalNavigationCubeActive = false;
        renreTra.DataStructures.NavigationCube globalNavigationCube = null;

        public NavigationDistance GlobalNavigationDistance { get { return globalNavigationDistance; } set {  globalNavigationDistance = value; } }

        renreTra.DataStructures.NavigationDistance globalNavigationDistance = null;

        #region Declarations

        public int CurrentMouseX { get => currentMouseX; set => currentMouseX = value; }
        public int CurrentMouseY { get => currentMouseY; set => currentMouseY = value; }
        public int RotationLocalZStartX { get => rotationLocalZStartX; set => rotationLocalZStartX = value; }
        public int RotationLocalZStartY { get => rotationLocalZStartY; set => rotationLocalZStartY = value; }
        public int RotationLocalZStopX { get => rotationLocalZStopX; set => rotationLocalZStopX = value; }
        public int RotationLocalZStopY { get => rotationLocalZStopY; set => rotationLocalZStopY = value; }
        /// <summary>
        /// These paint properties hand out and accept references, so a caller that changes a
        /// returned SKPaint changes the paint this control draws with.
        /// </summary>
        public SKPaint MainBitmapPaint { get => mainBitmapPaint; set => mainBitmapPaint = value; }
        public SKPaint MainPointPaint { get => mainPointPaint; set => mainPointPaint = value; }
        public SKPaint MainTextPaint { get => mainTextPaint; set => mainTextPaint = value; }
        public SKPaint MainRectPaint { get => mainRectPaint; set => mainRectPaint = value; }
        public SKPaint MainZoomwindowPaintborderMagenta { get => mainZoomwindowPaintborderMagenta; set => mainZoomwindowPaintborderMagenta = value; }
        public SKPaint MainZoomwindowPaintborderWhite { get => mainZoomwindowPaintborderWhite; set => mainZoomwindowPaintborderWhite = value; }
        public SKPaint MainZoomwindowPaintFill { get => mainZoomwindowPaintFill; set => mainZoomwindowPaintFill = value; }
        public SKPaint MaincurvePaintBorder { get => maincurvePaintBorder; set => maincurvePaintBorder = value; }
        public SKPaint MaincurvePaintBorderSecond { get => maincurvePaintBorderSecond; set => maincurvePaintBorderSecond = value; }
        public PlaneVisualization LocalPlaneVisualization { get => localPlaneVisualization; set => localPlaneVisualization = value; }
        public int CurrentVisibleBoxCounter { get => currentVisibleBoxCounter; set => currentVisibleBoxCounter = value; }
        List<ICloudPoint> pointCloudList = new List<ICloudPoint>();

        int prefetchCount = 10;

        #endregion

        #region CoordinateSystemControls
        // Methods to settup the colors to the 
        // ->Primary and secondary screen mode
        public void SetCurrentColorToPrimary()
        {
            Settings.CurrentDisplayColorValues = DisplaySettings.DisplayColorValuesDefinition.PrimaryColorValues;
        }
        public void SetCurrentColorToSecondary()
        {
            Settings.CurrentDisplayColorValues = DisplaySettings.DisplayColorValuesDefinition.SecondaryColorValues;
        }
        public DisplaySettings.DisplayColorValuesDefinition GetCurrentColorMode()
        {
            return Settings.CurrentDisplayColorValues;
        }
        // this is an interface to deaktivate the display with text an custom frames 
        // in the case of low frame rates (by sub area selection for example)
        public void DisableDisplayPointdata()
        {
            this.displayPoints = false;
        }
        public void EnableDisplayPointdata()
        {
            this.displayPoints = true;
        }
        /// <summary>
        /// Any value other than Primary switches to Primary, so the toggle always ends in one of
        /// the two modes; RedrawAll follows so the new colours show at once.
        /// </summary>
        public void ToggleColorModes()
        {
            if (Settings.CurrentDisplayColorValues == DisplaySettings.DisplayColorValuesDefinition.PrimaryColorValues)
            {
                Settings.CurrentDisplayColorValues = DisplaySettings.DisplayColorValuesDefinition.SecondaryColorValues;
            }
            else
            {
                Settings.CurrentDisplayColorValues = DisplaySettings.DisplayColorValuesDefinition.PrimaryColorValues;
            }
            RedrawAll();
        }
        public ViewCoordinateSystem ViewCS
        {
            get { return localViewCS; }
        }
        public DisplaySettings Settings
        {
            get { return localDisplaySettings; }
        }

        #endregion

        
        /// <summary>
        /// Changes the given paint in place, so the settings remain on a shared SKPaint until the
        /// next call. In highlight mode col and alpha are ignored: the paint becomes magenta with a
        /// blur of sigma 3 and triple the stroke width (linewidth 2 becomes 6). Otherwise col's RGB
        /// is used with the given alpha, any filter is cleared and the stroke width is taken
        /// unchanged.
        /// </summary>
        public void SetColorData(System.Drawing.Color col, SkiaSharp.SKPaint paint, float linewidth, byte alpha = 255)
        {
            if (IsHighlightActive == true)
            {

                if (blurImageFilter == null)
                {
                    blurImageFilter = SKImageFilter.CreateBlur(3.0f, 3.0f);
                }

                paint.Color = SkiaSharp.SKColors.Magenta;
                paint.ImageFilter = blurImageFilter;
                paint.StrokeWidth = linewidth * 3;
            }
            else
            {

                paint.Color = new SKColor(col.R, col.G, col.B, alpha);
                paint.ImageFilter = null;
                paint.StrokeWidth = linewidth;
            }
        }
        /// <summary>
        /// Matches the non-highlight branch of SetColorData, except that it ignores
        /// IsHighlightActive and always gives full opacity, because the three-byte SKColor
        /// constructor sets alpha to 255.
        /// </summary>
        public void SetColorDataWithoutHighlighting(System.Drawing.Color col, SkiaSharp.SKPaint paint, float linewidth)
        {
            paint.Color = new SKColor(col.R, col.G, col.B);
            paint.ImageFilter = null;
            paint.StrokeWidth = linewidth;
        }

        public int GetCanvasWidth() { return viewCanvasWidth; }
        public int GetCanvasHeight() { return viewCanvasHeight; }

        /// <summary>
        /// The setters write the canvas half sizes that every transform uses as the screen-centre
        /// offset. Setting them without also changing viewCanvasWidth and viewCanvasHeight moves
        /// the origin but leaves the vertical flip as it was.
        /// </summary>
        public int ZBufferArrayHalfWidth { get => viewCanvasHalfWidth; set => viewCanvasHalfWidth = value; }
        public int ZBufferArrayHalfHeight { get => viewCanvasHalfHeight; set => viewCanvasHalfHeight = value; }
        public int GetCanvasHalfWidth() { return viewCanvasHalfWidth; }
        public int GetCanvasHalfHeight() { return viewCanvasHalfHeight; }
        // to highlight polylines, selected data in views like the pointcloud view and so on
        public void StartHighlightMode()
        {
            this.isHighlightActive = true;
        }
        public void StopHighlightMode()
        {
            this.isHighlightActive = false;
        }


        /// <summary>
        /// Projects a world point to pixel coordinates. Example with the default 1920x1080 canvas
        /// and DrawingScale 100: a view-space point (1.5, 2) gives x = 150 + 960 = 1110 and y = 200
        /// + 540 = 740, which is flipped to 1080 - 740 = 340 because screen y grows downward.
        /// </summary>
        public void CoordTransformIN(double xc, double yc, double zc, out float xcview, out float ycview)
        {
            valtenia.VectorGeometry.Point inPoint = new valtenia.VectorGeometry.Point(xc, yc, zc);

            // The transformed coordinates are read back from inPoint, so this call is expected to
            // change the point it is given.
            this.localViewCS.ViewTransformIN.Transform(inPoint);

            xcview = (float)(inPoint.X * localViewCS.DrawingScale) + viewCanvasHalfWidth;
            ycview = (float)(inPoint.Y * localViewCS.DrawingScale) + viewCanvasHalfHeight;
            ycview = viewCanvasHeight - ycview;
        }

        /// <summary>
        /// Same projection as the overload taking doubles, with the point copied from an
        /// InterfacePointBase.
        /// </summary>
        public void CoordTransformIN(InterfacePointBase point, out float xcview, out float ycview)
        {
            valtenia.VectorGeometry.Point inPoint = new valtenia.VectorGeometry.Point(point);

            this.localViewCS.ViewTransformIN.Transform(inPoint);

            xcview = (float)(inPoint.X * localViewCS.DrawingScale) + viewCanvasHalfWidth;
            ycview = (float)(inPoint.Y * localViewCS.DrawingScale) + viewCanvasHalfHeight;
            ycview = viewCanvasHeight - ycview;
        }

        /// <summary>
        /// Overwrites the argument: a world-space distance becomes a length in pixels at the
        /// current scale.
        /// </summary>
        public void DistanceTransformIN(ref double distance)
        {
            distance = this.localViewCS.TransformDistanceIN(distance) * localViewCS.DrawingScale;
        }

        /// <summary>
        /// Also returns the view-space depth. Unlike x and y, the depth is neither scaled nor
        /// offset, so it stays in view units.
        /// </summary>
        public void CoordTransformIN(InterfacePointBase point, out float xcview, out float ycview, out float zcview)
        {
            valtenia.VectorGeometry.Point inPoint = new valtenia.VectorGeometry.Point(point);

            this.localViewCS.ViewTransformIN.Transform(inPoint);

            xcview = (float)(inPoint.X * localViewCS.DrawingScale) + viewCanvasHalfWidth;
            ycview = (float)(inPoint.Y * localViewCS.DrawingScale) + viewCanvasHalfHeight;
            ycview = viewCanvasHeight - ycview;

            zcview = (float)inPoint.Z;
        }

        /// <summary>
        /// Applies only the centre offset and the vertical flip, not DrawingScale, so x and y stay
        /// in view units shifted to the screen centre.
        /// </summary>
        public void CoordTransformWithoutScaleIN(InterfacePointBase point, out float xcview, out float ycview, out float zcview)
        {
            valtenia.VectorGeometry.Point inPoint = new valtenia.VectorGeometry.Point(point);

            this.localViewCS.ViewTransformIN.Transform(inPoint);

            xcview = (float)inPoint.X + viewCanvasHalfWidth;
            ycview = (float)inPoint.Y + viewCanvasHalfHeight;
            ycview = viewCanvasHeight - ycview;

            zcview = (float)inPoint.Z;
        }



        /// <summary>
        /// Inverse of CoordTransformIN for a point at view depth 0. Example with the defaults and
        /// DrawingScale 100: screen (1110, 340) flips to y = 740, giving ((1110 - 960) / 100, (740
        /// - 540) / 100) = (1.5, 2), which ViewTransformOUT then maps back to world space.
        /// </summary>
        internal void transformScreenCoordinates(int xin, int yin, out double transformedXOut, out double transformedYOut, out double transformedZOut)
        {
            yin = viewCanvasHeight - yin;
            transformedYOut = (yin - viewCanvasHalfHeight) / localViewCS.DrawingScale;
            transformedXOut = (xin - viewCanvasHalfWidth) / localViewCS.DrawingScale;
            transformedZOut = 0;
            valtenia.VectorGeometry.Point transformed = new valtenia.VectorGeometry.Point(transformedXOut, transformedYOut, transformedZOut);
            this.localViewCS.ViewTransformOUT.Transform(transformed);
            transformedXOut = transformed.X;
            transformedYOut = transformed.Y;
            transformedZOut = transformed.Z;
        }

        /// <summary>
        /// Like the integer overload, but keeps the caller's depth as the view-space z, so it can
        /// invert the three-output CoordTransformIN when the same depth is passed back in.
        /// </summary>
        internal void transformScreenCoordinates(double xin, double yin, double zin, out double transformedXOut, out double transformedYOut, out double transformedZOut)
        {
            yin = viewCanvasHeight - yin;
            transformedYOut = (yin - viewCanvasHalfHeight) / localViewCS.DrawingScale;
            transformedXOut = (xin - viewCanvasHalfWidth) / localViewCS.DrawingScale;
            transformedZOut = zin;
            valtenia.VectorGeometry.Point transformed = new valtenia.VectorGeometry.Point(transformedXOut, transformedYOut, transformedZOut);
            this.localViewCS.ViewTransformOUT.Transform(transformed);
            transformedXOut = transformed.X;
            transformedYOut = transformed.Y;
            transformedZOut = transformed.Z;
        }

        public InputHandlerInteractive GetInputHandler()
        {
            return globalInputHandler;
        }

        public static InputHandlerInteractive GetGlobalInputHandler()
        {
            return globalInputHandler;
        }

        /// <summary>
        /// Defaults before the first resize; each half value must stay equal to half its full
        /// value, since the transforms use the full height for the flip and the halves for the
        /// offset.
        /// </summary>
        int viewCanvasWidth = 1920;
        int viewCanvasHeight = 1080;
        private int viewCanvasHalfWidth = 960;
        private int viewCanvasHalfHeight = 540;
        #endregion
        /// <summary>
        /// InitializeComponent is the designer-generated set-up of child controls and events for
        /// this partial class.
        /// </summary>
        public GraphicControlSkiaPointCloud()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Skia is first set up when the control loads, not in the constructor.
        /// </summary>
        private void GraphicControlSkiaPointCloud_Load(object sender, EventArgs e)
        {
            InitializeSkia();
        }

        /// <summary>
        /// Each resize rebuilds the Skia set-up between LockAllDrawingActions and
        /// UnlockAllDrawingActions, and the complete redraw is requested only after the unlock.
        /// </summary>
        private void GraphicControlSkiaPointCloud_SizeChanged(object sender, EventArgs e)
        {
            LockAllDrawingActions();
            InitializeSkia();
            UnlockAllDrawingActions();
            StartRedrawComplete(false);
        }

        /// <summary>
        /// The global mouse hooks are attached here and detached when the parent form closes.
        /// ParentForm must already exist when the control is created.
        /// </summary>
        protected override void OnCreateControl()
        {
            // The base call comes first so the control's normal creation runs before the hooks are
            // attached.
            base.OnCreateControl();
            // A subscription on the parent form means the hooks are removed when that form closes,
            // not when this control is disposed.
            this.ParentForm.FormClosed += new FormClosedEventHandler(ParentForm_FormClosed);
            SubscribeGlobalMouseHooks();
        }

        /// <summary>
        /// Each removal uses a new delegate instance, which still works because delegate removal
        /// matches on target and method. HookManager's events are accessed through the type, so
        /// while the handlers stay subscribed this control stays reachable.
        /// </summary>
        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            HookManager.MouseUp -= new MouseEventHandler(HookManager_MouseUp);
            HookManager.MouseDown -= new MouseEventHandler(HookManager_MouseDown);
            HookManager.MouseWheel -= new MouseEventHandler(HookManager_MouseWheel);
            HookManager.MouseMove -= new MouseEventHandler(HookManager_MouseMove);
        }

        /// <summary>
        /// The four HookManager_* handlers receive mouse events from HookManager rather than from
        /// this control's own Mouse events; OnCreateControl calls this once per control creation.
        /// </summary>
        private void SubscribeGlobalMouseHooks()
        {
            HookManager.MouseUp += new MouseEventHandler(HookManager_MouseUp);
            HookManager.MouseDown += new MouseEventHandler(HookManager_MouseDown);
            HookManager.MouseWheel += new MouseEventHandler(HookManager_MouseWheel);
            HookManager.MouseMove += new MouseEventHandler(HookManager_MouseMove);
        }
    }
}
