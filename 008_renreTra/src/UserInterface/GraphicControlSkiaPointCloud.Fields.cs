/*
 * Holds the shared state of the point-cloud control as plain fields plus many expression-bodied
 * aliases that read or write those same fields. The drawing task, the UI event handlers and the
 * transparency pass all reach the bitmaps, canvases, z-buffer and view coordinate system through
 * these fields, so every alias shows the backing field as it is at the moment of reading. Setters
 * such as DrawSizeX, inputHandler and restartRequested write through to the shared field, so a
 * change made under one name shows at once under every other. Threads signal each other through a
 * volatile restart flag, a concurrent queue, a concurrent stack and a ManualResetEventSlim.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SkiaSharp;
using SkiaSharp.Views.Desktop;
using renreTra.DataStructures;

namespace renreTra.UserInterface
{
    /// <summary>
    /// The renderer's own state that its other pieces read and write: surfaces, z-buffer, drawing
    /// loop, mouse state.
    /// </summary>
    public partial class GraphicControlSkiaPointCloud : UserControl, IGraphicControl
    {
        #region Surfaces
        /// <summary>
        /// Null until assigned; _skiScreen reads it on each access, so the alias follows any
        /// replacement.
        /// </summary>
        private SKControl SKCtrl;
        private SKControl _skiScreen => SKCtrl;
        private bool GraphicIsInitialized;
        private PointcloudSkiaCanvas SkiaPictureCanvasBitmapCurrent;
        private PointcloudSkiaCanvas SkiaPictureCanvasBackgroundImageStandard;
        private PointcloudSkiaCanvas SkiaPictureCanvasBackgroundImageTemp;
        private PointcloudSkiaCanvas SkiaPictureCanvasOverlayImage;
        private SKBitmap SkiaPictureBitmapCurrent;
        private SKBitmap SkiaPictureBitmapBackgroundImageStandard;
        private SKBitmap SkiaPictureBitmapBackgroundImageTemp;
        /// <summary>
        /// Width and height of the drawing surface; surfaceWidth, bufferWidth, wbmpWidth,
        /// _CanvasXmax and their Y twins all read these two fields, so they always agree with each
        /// other.
        /// </summary>
        private int current_Width;
        private int current_Height;

        // Points are rendered into the standard background bitmap, the additional graphic into
        // the temporary one; both are composed into the current bitmap that the surface shows.
        private SKBitmap mainBitmap => SkiaPictureBitmapBackgroundImageStandard;
        /// <summary>
        /// These aliases store nothing: each access reads the backing field, so after a bitmap
        /// field is reassigned _bitmap and mainBitmap both return the new standard bitmap, and
        /// _graphicBitmap and cachedBitmap the new current one.
        /// </summary>
        private SKBitmap _bitmap => SkiaPictureBitmapBackgroundImageStandard;
        private SKBitmap _overlayBitmap => SkiaPictureBitmapBackgroundImageTemp;
        private SKBitmap _graphicBitmap => SkiaPictureBitmapCurrent;
        private SKBitmap cachedBitmap => SkiaPictureBitmapCurrent;
        private PointcloudSkiaCanvas _graphicBitmapCanvas => SkiaPictureCanvasBitmapCurrent;
        private PointcloudSkiaCanvas _pointCloudCanvas => SkiaPictureCanvasBackgroundImageStandard;
        private PointcloudSkiaCanvas _PointcloudCanvas => SkiaPictureCanvasBackgroundImageStandard;
        private PointcloudSkiaCanvas additionalCanvas => SkiaPictureCanvasBackgroundImageTemp;
        /// <summary>
        /// Unlike the neighbouring canvas aliases this is its own instance, created with the
        /// control, so drawing into it does not touch any of the four bitmap canvases.
        /// </summary>
        private PointcloudSkiaCanvas _drawingCanvas = new PointcloudSkiaCanvas();
        private PointcloudSkiaCanvas _sectionDrawingCanvas => crossSectionCanvas;
        private float cachedBitmapX;
        private float cachedBitmapY;
        private bool drawCachedBitmap;
        private int _graphicBitmapOffsetX;
        private int _graphicBitmapOffsetY;
        private int surfaceWidth => current_Width;
        private int surfaceHeight => current_Height;
        /// <summary>
        /// The chained assignment sets current_Width and viewCanvasWidth together, e.g. DrawSizeX =
        /// 800 makes surfaceWidth, bufferWidth and POINT_POINTCLOUD_SCREENSIZE_X all 800; writing
        /// current_Width directly would leave viewCanvasWidth at its old value.
        /// </summary>
        private int DrawSizeX { get => current_Width; set => current_Width = viewCanvasWidth = value; }
        private int DrawSizeY { get => current_Height; set => current_Height = viewCanvasHeight = value; }
        private int width => current_Width;
        private int bufferWidth => current_Width;
        private int bufferHeight => current_Height;
        private int wbmpWidth => current_Width;
        private int wbmpHeight => current_Height;
        private int _CanvasXmax => current_Width;
        private ViewCoordinateSystem clippingCoordinateSystem => localViewCS;
        private ViewCoordinateSystem viewCoordinateSystem => localViewCS;
        private ViewCoordinateSystem triangleViewCoordinateSystem => localViewCS;
        private GraphicControlSkiaPointCloud triangleRenderer => this;
        private int _CanvasYmax => current_Height;
        /// <summary>
        /// The half size is not derived from DrawSizeX: after DrawSizeX = 800 the centre stays
        /// where it was until DrawCenterX is set, e.g. to 400; originX and
        /// POINT_POINTCLOUD_HALF_SCREENSIZE_X read the same field.
        /// </summary>
        private int DrawCenterX { get => viewCanvasHalfWidth; set => viewCanvasHalfWidth = value; }
        private int DrawCenterY { get => viewCanvasHalfHeight; set => viewCanvasHalfHeight = value; }
        private int originX => viewCanvasHalfWidth;
        private int originY => viewCanvasHalfHeight;
        private int POINT_POINTCLOUD_SCREENSIZE_X => viewCanvasWidth;
        private int POINT_POINTCLOUD_SCREENSIZE_Y => viewCanvasHeight;
        private int POINT_POINTCLOUD_HALF_SCREENSIZE_X => viewCanvasHalfWidth;
        private int POINT_POINTCLOUD_HALF_SCREENSIZE_Y => viewCanvasHalfHeight;
        private Form parent_form;
        #endregion

        #region View
        /// <summary>
        /// Every view alias here returns the one localViewCS instance, so a change made through any
        /// of them is seen by all; ViewSettings is the public route that GCMouseMove.DoControlStuff
        /// takes.
        /// </summary>
        private ViewCoordinateSystem globalContoroller => localViewCS;
        private ViewCoordinateSystem _VCS => localViewCS;
        private ViewCoordinateSystem viewState => localViewCS;
        private ViewCoordinateSystem c1e3df91013903244a13ba044edb65b35 => localViewCS;
        public ViewCoordinateSystem ViewSettings => localViewCS;
        /// <summary>
        /// The only setter among the handler aliases; assigning it replaces globalInputHandler,
        /// which _pointVerification, selectionHandler and the other read-only aliases then return.
        /// </summary>
        private InputHandlerInteractive inputHandler { get => globalInputHandler; set => globalInputHandler = value; }
        private InputHandlerInteractive _pointVerification => globalInputHandler;
        private InputHandlerInteractive c8720b494fea0ca2536fb4bb3660165f5 => globalInputHandler;
        private InputHandlerInteractive cInputHandlerInteractive => globalInputHandler;
        private InputHandlerInteractive _CurrIHandler => globalInputHandler;
        private InputHandlerInteractive selectionHandler => globalInputHandler;
        private drawDirectToCanvasTextFrame _textBox => drawingFrameText;
        private PlaneVisualization _sectionPlane => localPlaneVisualization;
        /// <summary>
        /// Setting _PlaneVisualization replaces localPlaneVisualization, so _sectionPlane returns
        /// the new value too.
        /// </summary>
        private PlaneVisualization _PlaneVisualization { get => localPlaneVisualization; set => localPlaneVisualization = value; }
        private const int _SCREEN_SHIFT_FOR_PANNING = 50;
        private int _CurrentTranslateX;
        private int _CurrentTranslateY;
        private float clippingPercent;
        private float clippingHeight;
        /// <summary>
        /// These start at opposite extremes, so a range read before any height is stored is
        /// inverted, with maxViewHeight below minViewHeight.
        /// </summary>
        private float maxViewHeight = float.MinValue;
        private float minViewHeight = float.MaxValue;
        private bool UseDepthOfField;
        private double DepthOfFieldValue;
        #endregion

        #region Z-buffer and drawing loop
        /// <summary>
        /// Wraps zBuffer and zBufferLength; transparentPixels returns the same array, so the
        /// transparency pass and the point pass share one buffer.
        /// </summary>
        private ZBufferPoint[] ZBuffer { get => zBuffer; set => zBuffer = value; }
        private int ZBufferSize { get => zBufferLength; set => zBufferLength = value; }
        private bool zBufferReset;
        private bool fillZBufferGaps => _CanvasFillPixels;
        private bool gapFillingDone;
        private int gapFillLevel;
        private int gapFillLimit = 16;
        private bool IsTileProcessingActive;
        private int asyncJobCount;
        private bool GraphicsDrawingCancelated;
        private bool GraphicIsDrawingCancelated { get => GraphicsDrawingCancelated; set => GraphicsDrawingCancelated = value; }
        /// <summary>
        /// Volatile, so a restart requested from the UI thread reaches the drawing task on its next
        /// read rather than through a cached value; restartRequested and
        /// m_drawingRestartCancelNeeded both write this same field.
        /// </summary>
        private volatile bool GraphicIsDrawingRestartRequested;
        private bool GraphicIsRedrawRehearsalActive;
        /// <summary>
        /// Thread-safe FIFO of draw step numbers: any thread may enqueue, and entries come out in
        /// the order they went in.
        /// </summary>
        private ConcurrentQueue<int> delayedDrawStepQueue = new ConcurrentQueue<int>();
        private bool IsDataExchangeThreadRunning;
        private System.Timers.Timer DataExchangeTimer;
        private System.Timers.Timer CursorDownNavigationTimer;
        private bool IsDrawingThreadActive;
        private bool IsAdditionalDrawingRequested;
        private bool paintAdditionalOnly => IsAdditionalDrawingRequested;
        private Task currentDrawingExecutionThread;
        private Task _drawingTask => currentDrawingExecutionThread;
        /// <summary>
        /// Created unsignalled, so Wait blocks until Set is called; the event then stays signalled,
        /// releasing every waiter, until Reset. signalDrawingExecutionAction is the same instance.
        /// </summary>
        private ManualResetEventSlim _refreshWaitEvent = new ManualResetEventSlim(false);
        private ManualResetEventSlim signalDrawingExecutionAction => _refreshWaitEvent;
        private bool workloadInitialized;
        /// <summary>
        /// _BoxList returns this same list, so items added under either name appear under both.
        /// </summary>
        private List<CloudRanges> cloudWorkloads = new List<CloudRanges>();
        private List<CloudRanges> _BoxList => cloudWorkloads;
        private int totalBoxCount;
        private long totalPointCount;
        private bool drawingFastDrawMode;
        private bool fastDrawMode;
        private bool drawingIsFast;
        private long currentPointsPerStep;
        private long lastDrawnPointCount;
        private long drawnPointCount;
        private long totalDrawnPixels;
        private bool stopTriangleRaster;
        private bool triangulationCancelled;
        private bool rasterizeTrianglesOnCancel;
        private long paintCycleCounter;
        private int stepReduction;
        private int currentDrawStep;
        private long drawingLoopIndex;
        private List<ZBufferPoint> nearestPoints = new List<ZBufferPoint>();
        private bool skipBoxDrawing;
        private bool restartRequested { get => GraphicIsDrawingRestartRequested; set => GraphicIsDrawingRestartRequested = value; }
        private bool m_drawingRestartNeeded;
        // A redraw requested while a pass runs (StartDrawingThread) makes the loop start over
        // instead of waiting.
        private bool m_drawingRestartCancelNeeded { get => GraphicIsDrawingRestartRequested; set => GraphicIsDrawingRestartRequested = value; }
        private bool _drawingUserAborted;
        private bool _userAborted => _drawingUserAborted;
        /// <summary>
        /// _userAborted only reads _drawingUserAborted, while _stopRedraw can also set it, so
        /// clearing _stopRedraw clears the abort that _userAborted reports.
        /// </summary>
        private bool _stopRedraw { get => _drawingUserAborted; set => _drawingUserAborted = value; }
        private bool _CanvasLocked { get => drawingActionsLocked; set => drawingActionsLocked = value; }
        private bool _CanvasFillPixels;
        /// <summary>
        /// Items come back last-in-first-out, so of several queued view actions the one pushed last
        /// is popped first; the stack itself is the field created further down under its own name.
        /// </summary>
        private ConcurrentStack<CalledRedrawParams> _parameterList => c5fafeaa0f09866246e62c956764dfe93;
        private List<CloudPoint> RenderingPoints = new List<CloudPoint>();
        private bool UseRenderingPoints;
        private float TargetUpdateCycleMs;
        private bool showAllPoints;
        #endregion

        #region Temporary graphic and performance info
        private bool _doNotDrawOposite;
        private bool _doNotDrawTempAndHighlight;
        private bool _doDrawTemporaryGraphicOnly;
        private bool _lineDrawingInProgress;
        private bool _zoomFunctionIsActive;
        private float _lineStartX, _lineStartY, _lineEndX, _lineEndY;
        private bool _ZoomWindowMovingInProgress;
        private bool _ZoomWindowMovingInProgress_wait;
        private bool _curvePointAvailable;
        private bool _curveCenterSelectionMode;
        private float _zoomWindowLeft => zoomWindowLeft;
        private float _zoomWindowTop => zoomWindowTop;
        private float _zoomWindowRight => zoomWindowRight;
        private float _zoomWindowBottom => zoomWindowBottom;
        private int _drawingPerform_nextPoint;
        private byte _drawingPerform_alpha;
        private byte _drawingPerform_alpha_subtraction;
        private float _drawingPerform_penSize;
        private float _performInfo_penSizeStart;
        private List<Coordinates> _skiaPointsCircleLarge;
        /// <summary>
        /// Starts empty, whereas _skiaPointsCircleLarge stays null until assigned, so code reading
        /// the large list must allow for null.
        /// </summary>
        private List<Coordinates> _skiaPointsCircleSmall = new List<Coordinates>();
        private bool _drawingControlhighlightObject;
        private bool _WaitUntilMouseDownAndMoved;
        #endregion

        #region Mouse and cursor
        private bool cursorNavigationActive;
        private int cursorFollowLastCursorX;
        private int cursorFollowLastCursorY;
        private bool cursorDownEshiftter;
        private int cursorFollowFX;
        private int cursorFollowLastX;
        private int cursorFollowLastY;
        private valtenia.VectorGeometry.Point cursorFollowSelectedPoint;
        private int PointCLOUDControlMouseLastDeltaX;
        private int PointCLOUDControlMouseLastDeltaY;
        private int CONTROL_PointCLOUDControlMouseDownX;
        private int CONTROL_PointCLOUDControlMouseDownY;
        private int PointCLOUDControlMouseLastX;
        private int PointCLOUDControlMouseLastY;
        private int CONTROL_PointCLOUDControlMouseDeltaX;
        private int CONTROL_PointCLOUDControlMouseDeltaY;
        private bool PointCLOUDControlMouseDownActive;
        private bool PointCLOUDControlMouseMoveActive;
        private bool IsCursorFollowActive;
        private bool IsDistanceRubberMoveActive;
        private bool IsControlPickedUp;
        private bool GraphicIsFocusCheckRequired;
        private int DistanceLineStartX;
        private int DistanceLineStartY;
        private int DistanceLineEndX;
        private int DistanceLineEndY;
        private bool c548dfb8517e5fa6262f762392b03eb62;
        private int c4dc3cd2550c6076db663701ba33e17f6;
        private int c9e4bcfdef31891b7096d8165a336b70b;
        private int ca2667417ad098ae4d7db83437da926a3;
        private int c1092b6a5d798f4bf6f6867d7d7099e89;
        private bool c43c36809416889ce9383810b24cc2b47;
        private int cf8867507059bb095bd72f5a0fa0473f3;
        private int c02790ef2fd61a98202ac3af44bf99ee7;
        private bool cf51701a1817660bc54baef2c54755f57;
        private bool cead359ef3683b7aded8b332e36cb62b1;
        private int c5f86131fdbc41df4ff8115572a757698;
        private int c6d8ac7d4330ab8b075d0a2f5d5f6a8e5;
        private bool c91f2629e762329ef994f67e28b8d9d80;
        private bool c61081412e86031b1ddccaba0a685c304;
        private bool c7d54bc2cd0c42771357c9bf23bd52dbb;
        /// <summary>
        /// Created with the control, so _parameterList returns a live stack from the start.
        /// </summary>
        private ConcurrentStack<CalledRedrawParams> c5fafeaa0f09866246e62c956764dfe93 = new ConcurrentStack<CalledRedrawParams>();
        private bool c09fbb4f6f9c0347823eb20aa550869b5;
        private int cc4140bf2aba496488913e21240b6397d;
        private int ca1bfc3b0e3d1ddbdf0f16a0feebee46d;
        private int cad4b70654fe2cfa3ff8064ea387370f0;
        private int c4dc7b7853550189546dd8f440dcd5498;
        private int c24d88e9b8ff86ae5595b7a960d4fdbd8;
        private int c4269c71aea5a704f914f0eedc1f52a2e;
        private int c3804de68e21b2f8410ce8cce8f0d1fcb;
        private bool cffdd078daaaf293de76167b730cd7afe;
        private int c7a07f07c80a9a2b169ac2cb70b061922;
        private int ca167f5dab777305b63eda0e715fb0841;
        #endregion

        #region Triangulation transparency
        /// <summary>
        /// Not a copy: it returns zBuffer itself, so writes made during transparency rendering land
        /// in the z-buffer.
        /// </summary>
        private ZBufferPoint[] transparentPixels => zBuffer;
        private int transparentTransparentSize;
        private int transparentLoop;
        /// <summary>
        /// Read once when the control is built, e.g. 8 on a machine with 8 logical processors.
        /// </summary>
        private int transparentComputingCount = Environment.ProcessorCount;
        /// <summary>
        /// Fetched from SkiaPictureBitmapCurrent on each access, so it follows a replaced bitmap; a
        /// pointer saved earlier keeps addressing the old bitmap's pixels and must not be used
        /// after that bitmap is disposed.
        /// </summary>
        private unsafe byte* transparentPtrWbmp => (byte*)SkiaPictureBitmapCurrent.GetPixels().ToPointer();
        #endregion
    }
}
