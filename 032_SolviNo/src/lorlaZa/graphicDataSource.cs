/*
 * Holds the graphic state behind one or more drawing views: a list of graphic modules that supply
 * content, a list of data views that render them, layer visibility and selection tables, draw
 * order settings, and snap point data for mouse selection. Every instance enters a static registry
 * when constructed and leaves it on Dispose, which lets static helpers find or cancel input
 * contexts on other sources. View-wide operations such as redraw, zoom, locking and extents
 * collection are forwarded over the view list, while extents, highlight and layer changes are
 * forwarded over the module list. PDF output runs through nested task classes that write a
 * temporary file and copy it to the final name. For size-targeted output they regenerate the file
 * with a recalculated bitmap width until its size is close enough to the target.
 */
namespace lorlaZa
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using valtenia.VectorGeometry;
    using Point = System.Drawing.Point;
    using DevExpress.XtraEditors;
    using GeometrieManager;
    using solsaBex;
    using solvino;
    using solvino.drareTra;
    using solvino.garvotor_taskManager;
    using mitaZo;
    using fennoNor;
    using fennoNor.garvotor_fileManager;
    using galnono;
    using fenreNo;
    using SkiaSharp;
    using static solsaBex.InterfaceProjectManagement;
    using static lorlaZa.graphicDataSource;
    using static lorlaZa.Resources.Strings;
    using static System.IO.Path;

    /// <summary>
    /// Instance members cover modules, views, layers, draw order and snap data. Static members hold
    /// settings shared by all graphic views, plus the registry of live instances. The registry
    /// keeps each instance reachable from construction until Dispose, so an instance that is never
    /// disposed keeps taking part in CancelCurrentInputFunctions and
    /// GetSecondarySourceWithActiveInteractiveContext.
    /// </summary>
    public class graphicDataSource : IDisposable
    {
        #region fields
        private GraphicToUserInterfaceBaseClass _graphicToUserInterface; // handles user events for graphic interactions
        private GraphicInputInterfaceBase _graphicInputInterface = null;
        /// <summary>
        /// Read by the static registry helpers: a non-null context marks this source as having an
        /// active input function that other sources may cancel or pick up.
        /// </summary>
        private graphicInteractiveContext _currentInteractiveContext;
        /// <summary>
        /// Backing delegate for the UpdateDrawList event. The event's add and remove accessors
        /// replace it atomically, and UpdateCurrentDrawOrder invokes it.
        /// </summary>
        private OnDraw UpdateDrawListEventHandler;
        /// <summary>
        /// Set by LockGraphicUpdate and cleared by UnlockGraphicUpdate. While it is set, RedrawAll
        /// returns without pushing any work to the views.
        /// </summary>
        private bool _updateGraphicLocked = false;
        /// <summary>
        /// Refers to the search tool being filled by CollectPointData. It is handed over to
        /// PointSearchDataReady, and reset to null, only after a run that was not cancelled.
        /// </summary>
        private GeoSearchTool2D _pointSearchDataTask; // used to search the very nearest entity in the views

        private graphicDataView _currentActiveDataView;

        /// <summary>
        /// Set by RequestDrawOrderUpdate and consumed by UpdateCurrentDrawOrder, so several
        /// requests between two updates lead to a single event invocation.
        /// </summary>
        private bool _isDrawOrderUpdateRequested = false;

        #endregion

        #region Private Properties

        /// <summary>
        /// Module that new content is attached to. AddStandardModule, AddDataModule and
        /// SetCurrentDataSourceModule set it, and GetModuleListInDefaultDrawOrder moves it to the
        /// end of the draw order.
        /// </summary>
        private graphicDataSourceModule _currentModule;

        private graphicControl2D _currentControl2D;

        public const float MEASURE_TEXT_HEIGHT_INCREASE_RATE = 0.2f;


        /// An empty extents of a list of modules could result in an exception.
        /// This "default extents" is set inside data sources directly created during startup.
        internal const double DEFAULT_MINX = 0;
        internal const double DEFAULT_MINY = 0;
        internal const double DEFAULT_MAXX = 100;
        internal const double DEFAULT_MAXY = 100;

        /// <summary>
        /// Module representing the data of this source.
        /// </summary>
        private graphicDataSourceModule _localStandardModule = null;
        #endregion

        /// <summary>
        /// Read by IsObjectInCurrentSelectionLayers to choose between "on any selection layer" and
        /// "on all selection layers"; SetSelectionLayerOff resets it to OnOneLayer.
        /// </summary>
        public SelectionLayerMode CurrentSelectionLayerMode;

        #region Public Properties

        /// <summary>
        /// Enable/Disable high quality as default.
        /// </summary>
        public bool UseHighQuality { get; set; } = true;

        /// <summary>
        /// Specifies whether this DataSource has its own visibility check logic.
        /// </summary>
        public bool IsLocalDataSource { get; set; } = true;

        /// <summary>
        /// Most recently calculated extents considering all graphic modules connected to this data source.
        /// </summary>
        public graphicDataSourceModule.Extents2D CompleteGraphicExtents2D { get; } = new graphicDataSourceModule.Extents2D();

        #endregion

        #region data for selection

        /// <summary>
        /// Both selection radii start at 25. SelectionRadiusWCS and SelectionRadiusVCS store and
        /// return them without any range check, so zero or negative values pass through unchanged.
        /// </summary>
        private double _selectionRadiusWCS = 25;
        private double _selectionRadiusVCS = 25;


        public bool CollectPointsForSelectionActive = true; // can be switched off/on during coord input
        public bool SelectionCheckModeActive = true; // if true, will only check selected objects with last displayed checksum


        #endregion



        /// <summary>
        /// Liste aller verwendeten Layer des Data Sources.
        /// </summary>
        public Dictionary<object, DrawingLayer> GlobalLayerTable { get; set; } = new Dictionary<object, DrawingLayer>();

        #region Display Layer

        // Aktuelle Selektionslayer.
        public Dictionary<object, DrawingLayer> CurrentSelectionLayers = new Dictionary<object, DrawingLayer>();

        // Aktuelle unsichtbare Layer
        public Dictionary<object, DrawingLayer> CurrentInvisibleLayers = new Dictionary<object, DrawingLayer>();

        /// <summary>
        /// Stack of coordsys used during collecting points to be used for snap. The device will enter/exit coordsys
        /// by adding/removing them from this class (during performing object displaylist filling loop).
        /// This class will sort out the relevant epoint and transform with the most recent displayListCoordsys added to it.
        /// </summary>
        public galnono.CoordinateSystemTool.CoordinateSystemStack CollectCoordsysStack = new galnono.CoordinateSystemTool.CoordinateSystemStack();

        #endregion

        /// <summary>
        /// Registers the instance first. It then seeds CompleteGraphicExtents2D with the default
        /// 0..100 square, so operations that need a bounding box have a valid one before any module
        /// reports extents.
        /// </summary>
        public graphicDataSource()
        {
            RegisterDataSource(this);

            CompleteGraphicExtents2D.Clear();
            CompleteGraphicExtents2D.ExtendByCoord(DEFAULT_MINX, DEFAULT_MINY);
            CompleteGraphicExtents2D.ExtendByCoord(DEFAULT_MAXX, DEFAULT_MAXY);
            // A non-null settings object is needed for the CurrentDrawOrder and
            // IsCustomDrawOrderMode setters to store anything; custom mode starts switched off.
            this.CustomDrawOrderSettings = new DrawOrderSettings();
        }

        #region static

        /// <summary>
        /// this is a global flag, which affects all graphic interaction
        /// </summary>
        public static bool UseMultipleSelektionByWheel { get; set; } = true;

        public static bool UseHighlightByDrawableInterface { get; set; } = true;

        public static HighlightDrawingModeDef HighlightDrawingMode { get; set; } = HighlightDrawingModeDef.Standard;

        public enum HighlightDrawingModeDef
        {
            Standard,
            AnSegmentAnschliessen
        }

        /// <summary>
        /// Registry of all instances of this class.
        /// </summary>
        private static Dictionary<graphicDataSource, graphicDataSource> globalDataSourceRegister
            = new Dictionary<graphicDataSource, graphicDataSource>(new ReferenceEqualityComparer<graphicDataSource>());

        /// <summary>
        /// Define the background color of the paint control used for this data source.
        /// This is a static value for ALL graphic control paint background color.
        /// </summary>
        public static _GraphicControlBackColor GraphicControlBackColor { get; set; } = _GraphicControlBackColor.White;

        /// <summary>
        /// Global Zoom-Wheel factor affecting ALL graphic views.
        /// </summary>
        public static double GlobalMouseWheelFactor { get; set; } = 1;

        [TypeConverter(typeof(SelroRo))]
        [Description("Farbe Grafikhintergrund")]
        public enum _GraphicControlBackColor
        {
            [Description("weiss")]
            White,
            [Description("schwarz")]
            Black,
            [Description("dunkelgrau")]
            DarkGray
        }

        /// <summary>
        /// Please ensure whenever required that the value of this flag is set according to the intended use.
        /// This value may be changed by the 3D user control.
        /// </summary>
        public static bool UseTextDrawing { get; set; } = true;

        private static graphicDataSourceModule _standardDataSourceModule = null;

        public enum CurrentActiveViewDefinition
        {
            All,
            Only2D,
            Only3D
        }

        /// <summary>
        /// Global to all sources. SetCurrentActiveView2D and SetCurrentActiveView3D switch it
        /// between Only2D and Only3D, and nothing in this class sets All.
        /// </summary>
        public static CurrentActiveViewDefinition CurrentActiveView = CurrentActiveViewDefinition.Only2D;
        public static bool ApplicationContextReady { get; set; } = false;

        /// <summary>
        /// Static flag read by RedrawAll: when true, every source pushes an extents recalculation
        /// before redrawing, whatever the state of its own extents.
        /// </summary>
        private static bool _forceCompleteRefresh = false;
        private static bool _forceCompleteRefresh3D = false;




        #region Global Transparency

        public static bool FlagUseGlobalTransparency { get; set; } = false;
        public static double GlobalTransparencyValuePercent { get; set; } = 50.0;
        /// <summary>
        /// Single saved slot used by SaveAndEnableGlobalTransparency and RestoreGlobalTransparency;
        /// a second save before a restore overwrites the first saved pair.
        /// </summary>
        private static bool _savedFlagUseGlobalTransparency = false;
        private static double _savedGlobalTransparencyValuePercent = 50.0;


        #endregion


        #endregion



        public GraphicToUserInterfaceBaseClass GraphicToUserInterface
        {
            get
            {
                return _graphicToUserInterface;
            }
            set
            {
                _graphicToUserInterface = value;
            }
        }

        public GraphicInputInterfaceBase GraphicInputInterface
        {
            get
            {
                return _graphicInputInterface;
            }
            set
            {
                _graphicInputInterface = value;
            }
        }

        public graphicInteractiveContext CurrentInteractiveContext
        {
            get
            {
                return _currentInteractiveContext;
            }
            set
            {
                _currentInteractiveContext = value;
            }
        }

        /// <summary>
        /// Add and remove run a lock-free retry loop. Each attempt combines or removes the handler
        /// on a snapshot and publishes the result with Interlocked.CompareExchange. If another
        /// thread changed the delegate in the meantime, the exchange returns that newer value, the
        /// snapshot no longer matches, and the loop retries with it, so a concurrent subscription
        /// is never lost.
        /// </summary>
        public event OnDraw UpdateDrawList
        {
            add
            {
                OnDraw registeredHandler = UpdateDrawListEventHandler;
                OnDraw assumedHandler;

                do
                {
                    assumedHandler = registeredHandler;
                    var desiredHandler = (OnDraw)Delegate.Combine(assumedHandler, value);
                    registeredHandler = System.Threading.Interlocked
                        .CompareExchange(ref UpdateDrawListEventHandler, desiredHandler, assumedHandler);
                }
                while (registeredHandler != assumedHandler);
            }
            remove
            {
                OnDraw registeredHandler = UpdateDrawListEventHandler;
                OnDraw assumedHandler;

                do
                {
                    assumedHandler = registeredHandler;
                    // Delegate.Remove returns the snapshot unchanged when value is not subscribed,
                    // so the exchange succeeds on the first attempt and nothing is removed.
                    var desiredHandler = (OnDraw)Delegate.Remove(assumedHandler, value);
                    registeredHandler = System.Threading.Interlocked
                        .CompareExchange(ref UpdateDrawListEventHandler, desiredHandler, assumedHandler);
                }
                while (registeredHandler != assumedHandler);
            }
        }

        #region SelektionLayer
        public enum SelectionLayerMode
        {
            OnOneLayer,
            OnAllLayers
        };
        #endregion

        /// <summary>
        /// Finished snap search tool from the most recent CollectPointData run that was not
        /// cancelled. It stays null until the first such run completes, and a cancelled run leaves
        /// the previous tool in place.
        /// </summary>
        public GeoSearchTool2D PointSearchDataReady { get; private set; }

        public static graphicDataSourceModule StandardDataSourceModule
        {
            get { return _standardDataSourceModule; }
            set { _standardDataSourceModule = value; }
        }

        /// <summary>
        /// Only removes the instance from the static registry; views, modules and layer tables are
        /// left as they are.
        /// </summary>
        public void Dispose()
        {
            UnregisterDataSource(this);
        }

        /// <summary>
        /// Returns null when no other registered source has an interactive context. When several
        /// do, the first one in the registry's enumeration order wins.
        /// </summary>
        public static graphicDataSource GetSecondarySourceWithActiveInteractiveContext(graphicDataSource original)
        {
            // The predicate compares each entry with original by reference and skips original
            // itself, returning the first other source that has an interactive context.
            return globalDataSourceRegister.Values.FirstOrDefault(source => original != source && source.CurrentInteractiveContext != null);
        }

        /// <summary>
        /// Insert an instance into the registry of all instances.
        /// </summary>
        /// <param name="source">New instance to be registered.</param>
        private static void RegisterDataSource(graphicDataSource source)
        {
            // The check makes registration idempotent, since Dictionary.Add throws on a repeated
            // key. Keys compare by reference, so distinct instances never collide, even if they
            // compare equal otherwise.
            if (!globalDataSourceRegister.ContainsKey(source))
                globalDataSourceRegister.Add(source, source);
        }

        /// <summary>
        /// Remove an instance from the registry of all instances.
        /// </summary>
        /// <param name="source">Old instance to be removed.</param>
        private static void UnregisterDataSource(graphicDataSource source)
        {
            // Unregistering an instance that is not registered, such as on a second Dispose, does
            // nothing.
            if (globalDataSourceRegister.ContainsKey(source))
                globalDataSourceRegister.Remove(source);
        }

        /// <summary>
        /// Cancels the running input function of every registered source except original. Sources
        /// without a context are skipped by the null-conditional call. An exception from one source
        /// is swallowed, so the remaining sources are still visited.
        /// </summary>
        public static void CancelCurrentInputFunctions(graphicDataSource original)
        {
            foreach (graphicDataSource source in globalDataSourceRegister.Values)
            {
                if (original != source)
                {
                    try
                    {

                        source.CurrentInteractiveContext?.CancelCurrentFunction(true, false);
                    }
                    catch
                    {
                        // ignore; this is for legacy purposes for some time of the context cleanup and may be removed in the future.
                    }
                }
            }
        }

        public void SetDisplayQualityHigh()
        {
            UseHighQuality = true;
        }

        public void SetDisplayQualityStandard()
        {
            UseHighQuality = false;
        }
        /// <summary>
        /// input must not be null, because its CurrentDataSourceModule is set right after it is
        /// stored. gc becomes the module that input works on.
        /// </summary>
        public void SetGraphicInputInterfaceBase(GraphicInputInterfaceBase input, graphicDataSourceModule gc)
        {
            _graphicInputInterface = input;
            _graphicInputInterface.CurrentDataSourceModule = gc;
        }
        public void ClearGraphicInputInterfaceBase()
        {
            _graphicInputInterface = null;
        }

        /// <summary>
        /// Forwards to every module in _moduleList in stored order; ClearDraggingData below does
        /// the same with the narrower call.
        /// </summary>
        public void ClearTempAndDraggingData()
        {
            foreach (graphicDataSourceModule gm in _moduleList)
            {
                // rekursiv für alle Module
                gm.ClearTempAndDraggingData();
            }
        }

        public void ClearDraggingData()
        {
            foreach (graphicDataSourceModule gm in _moduleList)
            {
                gm.ClearDraggingData();
            }
        }

        public double SelectionRadiusWCS
        {
            get
            {
                return _selectionRadiusWCS;
            }
            set
            {
                _selectionRadiusWCS = value;
            }
        }

        public double SelectionRadiusVCS
        {
            get
            {
                return _selectionRadiusVCS;
            }
            set
            {
                _selectionRadiusVCS = value;
            }
        }

        public void DisableCollectPointsForSelection()
        {
            CollectPointsForSelectionActive = false;
        }

        public void EnableCollectPointsForSelection()
        {
            CollectPointsForSelectionActive = true;
        }

        public void DisableSelectionCheckModeActive()
        {
            SelectionCheckModeActive = false;
        }

        public void EnableSelectionCheckModeActive()
        {
            SelectionCheckModeActive = true;
        }

        public static void SetCurrentActiveView2D()
        {
            CurrentActiveView = CurrentActiveViewDefinition.Only2D;
        }

        public static void SetCurrentActiveView3D()
        {
            CurrentActiveView = CurrentActiveViewDefinition.Only3D;
        }

        public static CurrentActiveViewDefinition GetCurrentActiveView()
        {
            return CurrentActiveView;
        }

        /// <summary>
        /// Views that render this source. AddDataView appends, SetDataView replaces all entries,
        /// and the broadcast methods below walk this list.
        /// </summary>
        private List<graphicDataView> _dataViewList = new List<graphicDataView>();

        public List<graphicDataView> DataViewList
        {
            get { return _dataViewList; }
        }

        public graphicDataView CurrentActiveDataView
        {
            get
            {
                return _currentActiveDataView;
            }
            set
            {
                _currentActiveDataView = value;
            }
        }

        /// <summary>
        /// Base module of the source.
        /// </summary>
        public graphicDataSourceModule CurrentBaseModule { get; set; }

        #region Bitmap output

        /// <summary>
        /// Needs a current active data view; with none set, the call fails on the null reference.
        /// </summary>
        public Bitmap GetMainViewBitmap()
        {
            return _currentActiveDataView.GetCurrentDisplayBitmap();
        }

        #endregion
        /// <summary>
        /// Modules whose content this source draws. Extents, highlighting, snap collection and
        /// layer removal all walk this list in stored order, while the draw order is computed
        /// separately by GetModuleListInDefaultDrawOrder.
        /// </summary>
        private List<graphicDataSourceModule> _moduleList = new List<graphicDataSourceModule>();

        public List<graphicDataSourceModule> ModuleList
        {
            get { return _moduleList; }
        }

        /// <summary>
        /// Is used when the usder moves a layer in the left tree view.
        /// </summary>
        public DrawOrderSettings CustomDrawOrderSettings { get; set; }

        /// <summary>
        /// Null-tolerant bridge to CustomDrawOrderSettings: reads return null and writes are
        /// ignored while no settings object exists.
        /// </summary>
        private IGraphicDrawEntryCollection CurrentDrawOrder
        {
            get { return this.CustomDrawOrderSettings?.DrawOrder; }
            set
            {
                if (this.CustomDrawOrderSettings == null) return;
                this.CustomDrawOrderSettings.DrawOrder = value;
            }
        }

        /// <summary>
        /// Reports false when no settings object exists. The private setter is used by
        /// SetCustomDrawOrderMode and ignores writes under the same condition.
        /// </summary>
        public bool IsCustomDrawOrderMode
        {
            get
            {
                if (this.CustomDrawOrderSettings == null) return false;
                return this.CustomDrawOrderSettings.IsCustomDrawOrderMode;
            }
            private set
            {
                if (this.CustomDrawOrderSettings == null) return;
                this.CustomDrawOrderSettings.IsCustomDrawOrderMode = value;
            }
        }

        /// <summary>
        /// Pairs a custom draw order collection with the flag that says whether it is used.
        /// ActivateCustomDrawOrder replaces the whole object, while SetCustomDrawOrder and
        /// SetCustomDrawOrderMode change its members.
        /// </summary>
        public class DrawOrderSettings
        {
            #region Constructers

            public DrawOrderSettings()
            {
            }

            public DrawOrderSettings(IGraphicDrawEntryCollection drawOrder) : this()
            {
                this.DrawOrder = drawOrder;
            }

            #endregion


            public IGraphicDrawEntryCollection DrawOrder { get; set; }

            public bool IsCustomDrawOrderMode { get; set; }
        }



        public graphicDataSourceModule CurrentModule
        {
            get
            {
                return _currentModule;
            }
        }

        /// <summary>
        /// Sets the module that receives new content without adding it to _moduleList and without
        /// binding it to this source.
        /// </summary>
        public void SetCurrentDataSourceModule(graphicDataSourceModule module)
        {
            _currentModule = module;
        }

        public graphicControl2D CurrentControl2D
        {
            get
            {
                return _currentControl2D;
            }
            set
            {
                _currentControl2D = value;
            }
        }

        public static bool ForceCompleteRefresh
        {
            get
            {
                return (_forceCompleteRefresh);
            }
            set
            {
                _forceCompleteRefresh = value;
            }
        }

        public static bool ForceCompleteRefresh3D
        {
            get
            {
                return (_forceCompleteRefresh3D);
            }
            set
            {
                _forceCompleteRefresh3D = value;
            }
        }

        /// <summary>
        /// Stores the current transparency flag and percentage, then switches global transparency
        /// on with value. Example: flag false and 50 before SaveAndEnableGlobalTransparency(80)
        /// gives flag true and 80, and RestoreGlobalTransparency afterwards brings back false and
        /// 50.
        /// </summary>
        public static void SaveAndEnableGlobalTransparency(double value)
        {
            graphicDataSource._savedFlagUseGlobalTransparency = graphicDataSource.FlagUseGlobalTransparency;
            graphicDataSource._savedGlobalTransparencyValuePercent = graphicDataSource.GlobalTransparencyValuePercent;

            graphicDataSource.FlagUseGlobalTransparency = true;
            graphicDataSource.GlobalTransparencyValuePercent = value;
        }

        public static void RestoreGlobalTransparency()
        {
            graphicDataSource.FlagUseGlobalTransparency = graphicDataSource._savedFlagUseGlobalTransparency;
            graphicDataSource.GlobalTransparencyValuePercent = graphicDataSource._savedGlobalTransparencyValuePercent;
        }

        /// <summary>
        /// Returns default world coordinate min/max values as in 2D coordinats.
        /// If no modules are present, special display cannot be calculated, e.g. zoom all (exception).
        /// Therefore we need to define some standard values here.
        /// </summary>
        public static void GetDefaultExtents(out double minX, out double minY, out double maxX, out double maxY)
        {
            minX = DEFAULT_MINX;
            minY = DEFAULT_MINY;
            maxX = DEFAULT_MAXX;
            maxY = DEFAULT_MAXY;
        }

        /// <summary>
        /// Rebuilds CompleteGraphicExtents2D from scratch. It is cleared, then each module extends
        /// it through CallSetMinMax. If the result is still not valid, as with an empty module
        /// list, it falls back to the default 0..100 box.
        /// </summary>
        public void CalculateCompleteExtents2D()
        {
            CompleteGraphicExtents2D.Clear();
            foreach (graphicDataSourceModule gm in _moduleList)
            {
                // rekursiv für alle Module
                bool done = gm.CallSetMinMax(CompleteGraphicExtents2D);
            }
            if (!CompleteGraphicExtents2D.IsValid())
            {
                CompleteGraphicExtents2D.Clear();
                CompleteGraphicExtents2D.ExtendByCoord(DEFAULT_MINX, DEFAULT_MINY);
                CompleteGraphicExtents2D.ExtendByCoord(DEFAULT_MAXX, DEFAULT_MAXY);
            }
        }

        /// <summary>
        /// Maps a world point to pixel coordinates in the active view's client area, or returns
        /// null if that view is not a SkiaGraphicDataView. X is measured from the left edge of the
        /// visible world extents and Y downward from the top edge, both divided by the world size
        /// of one pixel. Example: visible extents from (100,200) to (300,400), pixel size 0.5,
        /// point (150,350): offsets (50,50) become (100,100).
        /// </summary>
        public Point? WorldToClient2D(InterfacePointBase p)
        {
            // Use the current active data view, as it is based on the constructed data integrity.
            if (!(CurrentActiveDataView is SkiaGraphicDataView dv)) return null;

            GeoExtents viewExtents = new GeoExtents();
            dv.GetScreenExtentsInWorldcoordinates(viewExtents);

            Vector3d v = new Vector3d(p.X - viewExtents.MinPoint.X, viewExtents.MaxPoint.Y - p.Y, 0);
            v = v.As2D();
            v /= dv.CalculateOnePixelSize();

            // Rounds to the nearest pixel. Points outside the visible extents give negative or
            // oversized coordinates here, which WorldToScreen then rejects.
            return new Point((int)Math.Round(v.X), (int)Math.Round(v.Y));
        }



        /// <summary>
        /// Converts through WorldToClient2D and then into screen coordinates of the view's control.
        /// Returns null when the active view is not a Skia view or the point lies outside the
        /// control's client rectangle.
        /// </summary>
        public Point? WorldToScreen(InterfacePointBase p)
        {
            if (!(CurrentActiveDataView is SkiaGraphicDataView dv)) return null;
            Point? client = WorldToClient2D(p);
            if (!client.HasValue) return null;
            Control c = dv.GetGraphicControl();
            if (!c.ClientRectangle.Contains(client.Value)) return null;
            return c.PointToScreen(client.Value);
        }

        /// <summary>
        /// Asks every module to drop its highlighting through UnhightlightAllWithoutRedraw; no
        /// redraw is requested here.
        /// </summary>
        public void UnhightlightAllModules()
        {
            foreach (graphicDataSourceModule gm in _moduleList)
            {
                gm.UnhightlightAllWithoutRedraw();
            }
        }

        /// <summary>
        /// Recomputes the complete extents and extends ext by their two corners. ext is not cleared
        /// first, so the result is the union with whatever ext already held. Returns true in all
        /// cases, including when only the default box was available.
        /// </summary>
        public bool CalculateGeomBorder(GeoExtents ext)
        {
            // erst einmal die Extents berechnen
            CalculateCompleteExtents2D();

            ext.ExtendByCoord(CompleteGraphicExtents2D.ExtentsMinX, CompleteGraphicExtents2D.ExtentsMinY);
            bool done = ext.ExtendByCoord(CompleteGraphicExtents2D.ExtentsMaxX, CompleteGraphicExtents2D.ExtentsMaxY);
            return true;
        }

        /// <summary>
        /// Attaches view to this source and appends it; by default it also becomes the current
        /// active view. CurrentControl2D is replaced only when the view provides a 2D control, so
        /// adding a view without one keeps the previous control. isMainView can only set the view's
        /// flag, never clear it.
        /// </summary>
        public void AddDataView(graphicDataView view, bool setCurrentActive = true, bool isMainView = false)
        {
            view.DataSource = this;
            _dataViewList.Add(view);
            if (setCurrentActive)
            {
                _currentActiveDataView = view;
            }

            if (isMainView)
            {
                view.IsMainView = true;
            }

            graphicControl2D c = view.GetControl2D();
            if (c != null)
            {
                this.CurrentControl2D = c;
            }
        }

        /// <summary>
        /// Makes view the only entry in the view list and takes over its 2D control if it has one.
        /// Unlike AddDataView, it leaves CurrentActiveDataView unchanged.
        /// </summary>
        public void SetDataView(graphicDataView view)
        {
            view.DataSource = this;
            _dataViewList.Clear();
            _dataViewList.Add(view);
            graphicControl2D c = view.GetControl2D();
            if (c != null)
            {
                this.CurrentControl2D = c;
            }
        }

        /// <summary>
        /// Returns the standard module, creating it on the first call: the new module is added to
        /// _moduleList, bound to this source and made current. Later calls return the same module
        /// without changing the current module.
        /// </summary>
        public graphicDataSourceModule AddStandardModule()
        {
            // this is the first module created during sys init
            // we only need exact one module, because the empty one, which has no parent module, otherwise leads to 
            // the compose shape operation not being created in the GraphicToUserInterfaceBaseClass
            if (_localStandardModule != null)
            {
                return _localStandardModule;
            }
            _currentModule = new graphicDataSourceModule();
            _moduleList.Add(_currentModule);
            _currentModule.MainDataSource = this;
            _localStandardModule = _currentModule;
            return _currentModule;
        }

        /// <summary>
        /// Appends module, makes it current and binds it to this source. Adding the same module
        /// twice puts it into the list twice.
        /// </summary>
        public void AddDataModule(graphicDataSourceModule module)
        {
            _moduleList.Add(module);
            _currentModule = module;
            module.MainDataSource = this;
        }

        /// <summary>
        /// From here on, the broadcast helpers walk the view list from the last entry to the first
        /// and forward the same call to each view.
        /// </summary>
        public void RegenerateGraphicControls()
        {
            for (int i = _dataViewList.Count - 1; i >= 0; i--)
            {
                _dataViewList[i].RegenerateGraphicControl();
            }
        }

        public void CancelCurrentPaintLoop()
        {
            for (int i = _dataViewList.Count - 1; i >= 0; i--)
            {
                _dataViewList[i].CancelCurrentPaintLoop();
            }
        }

        /// <summary>
        /// Sets the source-level flag before locking the views, so RedrawAll on this source stops
        /// at once. UnlockGraphicUpdate clears the flag and unlocks the views but does not redraw
        /// by itself.
        /// </summary>
        public void LockGraphicUpdate()
        {
            _updateGraphicLocked = true;
            for (int i = _dataViewList.Count - 1; i >= 0; i--)
            {
                _dataViewList[i].LockGraphicUpdate();
            }
        }

        public void UnlockGraphicUpdate()
        {
            _updateGraphicLocked = false;
            for (int i = _dataViewList.Count - 1; i >= 0; i--)
            {
                _dataViewList[i].UnlockGraphicUpdate();
            }
        }

        /// <summary>
        /// funobj is passed to every view, so all views share one function object. RedrawAll uses
        /// this to schedule the extents recalculation ahead of drawing.
        /// </summary>
        public void PushViewFunctionBefore(ViewFunctionBase funobj)
        {
            for (int i = _dataViewList.Count - 1; i >= 0; i--)
            {
                _dataViewList[i].PushViewFunctionBefore(funobj);
            }
        }

        public void PushViewFunctionAfter(ViewFunctionBase funobj)
        {
            for (int i = _dataViewList.Count - 1; i >= 0; i--)
            {
                _dataViewList[i].PushViewFunctionAfter(funobj);
            }
        }

        /// <summary>
        /// Does nothing while locked. Otherwise it schedules an extents recalculation ahead of
        /// drawing when a complete refresh is forced globally, when the stored extents are invalid,
        /// or when this is a local source. Since IsLocalDataSource defaults to true, a default
        /// source recalculates on every redraw.
        /// </summary>
        public void RedrawAll()
        {
            if (_updateGraphicLocked)
            {
                return;
            }

            if (graphicDataSource.ForceCompleteRefresh ||
                !CompleteGraphicExtents2D.IsValid() ||
                this.IsLocalDataSource == true)
            {
                // A single ViewFunctionCalculateExtents is pushed to all views, and each run
                // recomputes the same CompleteGraphicExtents2D of this source.
                var ext2d = new ViewFunctionCalculateExtents(this);
                this.PushViewFunctionBefore(ext2d);
            }

            for (int i = _dataViewList.Count - 1; i >= 0; i--)
            {
                graphicDataView view = _dataViewList[i];

                // A local source does its own visibility checks, so the global check is switched
                // off on its views; a non-local source switches it on.
                if (this.IsLocalDataSource == true)
                {
                    view.IsGlobalVisibilityCheckEnabled = false;
                }
                else
                {
                    view.IsGlobalVisibilityCheckEnabled = true;
                }

                view.RedrawAll();
            }
        }

        /// <summary>
        /// Zoom and pan calls are forwarded to the views in list order. PanningByPercent passes
        /// both percentages unchanged to each view.
        /// </summary>
        public void ZoomAll()
        {
            foreach (graphicDataView view in _dataViewList)
            {
                view.ZoomAll();
            }
        }

        public void ZoomOut()
        {
            foreach (graphicDataView view in _dataViewList)
            {
                view.ZoomOut();
            }
        }

        public void ZoomToExtents(GeoExtents ext)
        {
            foreach (graphicDataView view in _dataViewList)
            {
                view.ZoomToExtents(ext);
            }
        }

        public void PanningByPercent(double xvalue, double yvalue)
        {
            foreach (graphicDataView view in _dataViewList)
            {
                view.PanningByPercent(xvalue, yvalue);
            }
        }

        /// <summary>
        /// Collects the visible world extents of the views into one GeoExtents and sets it as the
        /// 3D clipping box on all views. With several views, the same object is handed through each
        /// of them in turn.
        /// </summary>
        public void SetCurrentScreenExtentsForClippingMode3D()
        {
            GeoExtents ext = new GeoExtents();
            GetScreenExtentsInWorldcoordinates(ext);
            SetExtentsClippedMode3D(ext);
        }

        public void GetScreenExtentsInWorldcoordinates(GeoExtents ext)
        {
            foreach (graphicDataView view in _dataViewList)
            {
                view.GetScreenExtentsInWorldcoordinates(ext);
            }
        }

        public void SetExtentsClippedMode3D(GeoExtents ext)
        {
            foreach (graphicDataView view in _dataViewList)
            {
                view.SetExtentsClippedMode3D(ext);
            }
        }


        /// <summary>
        /// View function that recalculates the complete 2D extents of its source whenever a view
        /// runs it; it always reports success.
        /// </summary>
        public class ViewFunctionCalculateExtents : ViewFunctionBase
        {
            private graphicDataSource _dataSource;
            public ViewFunctionCalculateExtents(graphicDataSource dataSource)
            {
                _dataSource = dataSource;
            }
            public override bool ViewFunction()
            {
                _dataSource.CalculateCompleteExtents2D();
                return true;
            }
        }

        #region Printing

        public enum PrintingBitmapModes
        {
            /// Jede Bitmap wird individuell auf die höchste Auflösung hochskaliert
            EachBitmap,
            /// Bitmaps mit verschiedenen Maßstäben werden auf die höchste Auflösung in einer gemeinsamen Bitmap hochskaliert
            JoinToOne
        };

        /// <summary>
        /// Interactive PDF output of the active view. The task runs in the background, adjusts the
        /// bitmap width toward the configured target file size, and opens the resulting file.
        /// </summary>
        public void PrintingStandard()
        {
            var x = new PrintingWithBitmapControl()
            {
                UsedDataSource = this,
                StandardProgressBarMessage = IDS_PLANERSTELLUNGWIRDVORBEREITET
            };
            x.PerformAsBackgroundTaskAndWait();
        }

        /// <summary>
        /// Writes the active view once at the given fixed scale, with CalculateScale off. No
        /// target-size iteration takes place, because the task's main function is started directly
        /// instead of through CreateOutputFileWithTargetSize.
        /// </summary>
        public void PrintingStandardWithScale(double scale)
        {
            var x = new PrintingStandardTask()
            {
                UsedDataSource = this,
                Scale = scale,
                CalculateScale = false,
                StandardProgressBarMessage = IDS_PLANERSTELLUNGWIRDVORBEREITET
            };

            x.PerformAsBackgroundTaskAndWait();
        }

        /// <summary>
        /// Writes one plan frame with target-size iteration and opens the result, like
        /// PrintingStandard, but the frame defines the printed area instead of the view extents.
        /// </summary>
        public void PrintingFrame(isl_interface_planrahmen_plotframe frame)
        {
            var x = new PrintingFrameTask()
            {
                UsedDataSource = this,
                UsedFrame = frame,
                StandardProgressBarMessage = IDS_PLANERSTELLUNGWIRDVORBEREITET
            };

            x.PerformAsBackgroundTaskAndWait();
        }

        /// <summary>
        /// Hands the frames to the printing dialog, which drives CreateOutputFile of the task. The
        /// frames are copied into the task's own list, so later changes to frames do not reach it.
        /// </summary>
        public void PrintingFrames(List<isl_interface_planrahmen_plotframe> frames)
        {
            var x = new PrintingFramesTask()
            {
                UsedDataSource = this
            };
            x.UsedFrames.AddRange(frames);
            x.StandardProgressBarMessage = IDS_PLANERSTELLUNGWIRDVORBEREITET;
            x.StartPrinting(); // wg. Probleme mit PDF-Schreibzugriffen hier kein Performing als Backgroundtask

        }

        /// <summary>
        /// A non-empty baseFilePath is returned unchanged and reports isSystemTempDirectory false.
        /// Otherwise a PDF name is built. The folder is the project plan folder when local plot
        /// directories are enabled, and a subfolder of the system temp path otherwise. The name is
        /// a six-digit year-month-day stamp, an underscore and the project name, made unique by
        /// SuggestUniqueName. An empty result means no free name was found.
        /// </summary>
        private string GetPrintingOutputFileName(string baseFilePath, ref bool isSystemTempDirectory)
        {
            isSystemTempDirectory = false;
            if (string.IsNullOrEmpty(baseFilePath))
            {
                // Saving in system temp directory?
                string outputDirectory = "";
                if (InterfaceOptionsGlobal.Instance.IF_GetPlotDirectoryLocal() ==
                    InterfaceOptionsGlobal.YesNoDef.ja)
                {
                    outputDirectory = Path.Combine(
                        InterfaceProjectManagement.Instance.IF_GetProjectBasePath(),
                        IoC.GlobalSettings.PlanFolder);
                    isSystemTempDirectory = false;
                }
                else
                {
                    outputDirectory = Path.Combine(
                        Path.GetTempPath(),
                        IoC.GlobalSettings.RascalSubFolder,
                        IoC.GlobalSettings.ServerTempSubFolder);
                    isSystemTempDirectory = true;
                }
                var extention = ".pdf";
                var nameSuggestion = DateTime.Now.ToString("yyMMdd") + "_" + InterfaceProjectManagement.Instance.GetProjectName();
                // The folder is created on demand, so that SuggestUniqueName and the later copy
                // work against an existing directory.
                if (!Directory.Exists(outputDirectory))
                {
                    var dir = Directory.CreateDirectory(outputDirectory);
                }
                SuggestUniqueName(outputDirectory, extention, ref nameSuggestion);
                if (!string.IsNullOrEmpty(nameSuggestion))
                {
                    return Path.Combine(outputDirectory, nameSuggestion + extention);
                }
                return string.Empty;
            }
            else
            {
                return baseFilePath;
            }
        }

        /// <summary>
        /// Keeps suggestion if no file with that name and extension exists; otherwise it appends
        /// _1, _2 and so on. Example: with plan.pdf and plan_1.pdf present, suggestion becomes
        /// plan_2. Suffixes up to _999 are tested; when all of them are taken, suggestion becomes
        /// empty.
        /// </summary>
        internal static void SuggestUniqueName(string directory, string extention, ref string suggestion)
        {
            int counter = 1;
            string name = suggestion;
            while (File.Exists(Path.Combine(directory, name + extention)))
            {
                name = suggestion + string.Format("_{0}", counter);
                counter++;
                // The counter is checked after the next name is built, so the name with suffix
                // _1000 is replaced by the empty string before it is ever tested.
                if (counter > 1000)
                {
                    name = string.Empty;
                    break;
                }
            }
            suggestion = name;
        }

        /// <summary>
        /// Shared state and target-size logic for the PDF tasks. PrintingBitmapWidth and
        /// PrintingBitmapMode are the values the size iteration works on and passes into the
        /// five-argument CreateOutputFile. The overrides copy them to BitmapPrintingWidth and
        /// BitmapPrintingMode before handing them to SkiaDocument. FilePathPDF is empty until the
        /// first output name is generated, and later passes reuse it.
        /// </summary>
        public class PrintingTaskBase : taskDescriptionBase
        {
            public double Scale { get; set; } = 1.0;
            public bool CalculateScale { get; set; } = true;
            public double BitmapPrintingWidth { get; set; } = PRINTING_BITMAP_WIDTH;
            /// <summary>
            /// Filled through ref by GetPrintingOutputFileName. _fileCreated reports a finished
            /// copy at the final path, and _temporaryFileCreated reports a written temporary file.
            /// </summary>
            protected bool _isSystemTempDirectory = false;

            protected string _temporaryFilePathPDF = string.Empty;
            protected bool _fileCreated = false;
            protected bool _temporaryFileCreated = false;

            /// <summary>
            /// Target size for CreateOutputFileWithTargetSize. CurrentFileSizeMB holds the size of
            /// the last written file as measured by FileSystemTool.GetFileSizeInMiB.
            /// </summary>
            public double TargetFileSizeMB { get; set; } = 3;

            public string FilePathPDF { get; set; } = string.Empty;
            public graphicDataSource UsedDataSource { get; set; }
            public PrintingBitmapModes BitmapPrintingMode { get; set; }
            public double CurrentFileSizeMB { get; set; }
            public bool HasOutputDirectoryCheck { get; set; }
            public double PrintingBitmapWidth { get; set; } = PRINTING_BITMAP_WIDTH;
            public PrintingBitmapModes PrintingBitmapMode { get; set; }
            public const double PRINTING_BITMAP_WIDTH = 4960.0;

            /// <summary>
            /// The base implementation writes nothing and reports failure. The derived tasks
            /// override it to produce the file with the given path, mode and width, and to report
            /// the path actually used.
            /// </summary>
            public virtual bool CreateOutputFile(string baseFilePath, PrintingBitmapModes bitmapPrintingMode, double bitmapPrintingWidth, out string filepath, out bool isSystemTempDirectory)
            {
                filepath = "";
                isSystemTempDirectory = false;
                return false;
            }

            /// <summary>
            /// Both bitmap checks read the static SkiaDocument.PrintedBitmaps collection, so they
            /// describe the bitmaps of the most recent WriteFile call.
            /// </summary>
            public bool HasBitmapsScaledForPrinting()
            {
                return
                    SkiaDocument.PrintedBitmaps.Count(b => b.WasScaledForPrinting) > 0;
            }

            /// <summary>
            /// Once the graphical data has been drawn: Check whether the maximum resolution 
            /// of all displayed bitmaps has been preserved. Otherwise a higher printing resolution will have helped.
            /// </summary>
            public bool CanBitmapsScaleLargerForPrinting()
            {
                return
                    SkiaDocument.PrintedBitmaps.Count(b => b.HasPrinted && b.CanScaleLargerForPrinting) > 0;
            }

            /// <summary>
            /// PDF-Erzeugung in Zieldateigröße
            /// </summary>
            public bool CreateOutputFileWithTargetSize(double targetsize)
            {
                // Resetting CurrentFileSizeMB to 0 makes the first CalculateBitmapWidth choose
                // PRINTING_BITMAP_WIDTH, instead of scaling from the size left by a previous run.
                ResetPrintingBitmapWidth();
                TargetFileSizeMB = targetsize;
                // The pass counter is a static on SkiaDocument, so it is reset here at the start
                // of every target-size run.
                SkiaDocument.PrintingBitmapLoopCount = 0;

                if (!CreateOutputFile())
                {
                    return false;
                }

                /// The size of the resulting PDF file in MIB may be smaller than the target
                /// because of the resolution of the bitmap, which may not exceed a max value.
                /// The user will receive a warning about the limitations inside his bitmaps.
                /// The user may then increase the resolution on a zoomed 3D model at construction time.
                /// Drawing of vectors remains intact in a standard way.
                while ((CanBitmapsScaleLargerForPrinting() || HasBitmapsScaledForPrinting()) && 
                    Math.Abs(TargetFileSizeMB - CurrentFileSizeMB) > TargetFileSizeMB / 10 &&
                        // maximal 5 PDF-Erzeugungen durchführen
                        SkiaDocument.PrintingBitmapLoopCount < 5)
                { //  +/- 10%
          
                    SkiaDocument.PrintingBitmapLoopCount++;
                    CreateOutputFile(); // Aktualisierung der Dateigröße in CurrentFileSizeMB
                }

                return true;
            }

            /// <summary>
            /// One pass: derives the bitmap width from the last measured size, writes the file,
            /// stores the path used and measures the file's size. A file in the system temp folder
            /// also triggers the directory size check.
            /// </summary>
            public virtual bool CreateOutputFile()
            {
                CalculateBitmapWidth();
                if (!CreateOutputFile(FilePathPDF, PrintingBitmapMode, PrintingBitmapWidth, out var path, out var isSystemTempDirectory))
                {
                    return false;
                }
                // Storing the returned path makes later passes overwrite the same file instead of
                // generating a new unique name.
                FilePathPDF = path;
                CurrentFileSizeMB = FileSystemTool.GetFileSizeInMiB(path);
                if (isSystemTempDirectory)
                {
                    CheckOutputDirectorySizeOfFiles(Path.GetDirectoryName(FilePathPDF));
                }
                return true;
            }

            /// <summary>
            /// Beim Druck auf die Standardgröße zurücksetzen.
            /// </summary>
            public void ResetPrintingBitmapWidth()
            {
                PrintingBitmapWidth = PRINTING_BITMAP_WIDTH;
                CurrentFileSizeMB = 0;
            }

            /// <summary>
            ///  Auflösung der Bitmap, die zum Drucken erforderlich ist, nach quadratischem Näherungsverfahren iterativ bestimmen!
            ///  Ziel-Dateigröße und aktuelle Dateigröße als Ist-Zustand als Maß für die Genauigkeit der Auflösungsbestimmung!
            /// </summary>
            public void CalculateBitmapWidth()
            {
                if (CurrentFileSizeMB > 0)
                {
                    var ratio = CurrentFileSizeMB / TargetFileSizeMB;
                    PrintingBitmapWidth = Math.Sqrt((PrintingBitmapWidth * PrintingBitmapWidth) / ratio);
                }
                else
                {
                    PrintingBitmapWidth = PRINTING_BITMAP_WIDTH;
                }
            }

            /// <summary>
            /// Runs once per task instance. When the files below outputDirectory add up to more
            /// than 1073741824.0, as reported by FileSystemTool.GetFileCountAndSize, the user is
            /// asked whether to open the folder in the file explorer. The check is marked done
            /// whether or not the warning appeared.
            /// </summary>
            private void CheckOutputDirectorySizeOfFiles(string outputDirectory)
            {
                if (HasOutputDirectoryCheck)
                    return;
                int filecount = 0;
                double size = 0;
                FileSystemTool.GetFileCountAndSize(outputDirectory, ref filecount, ref size, true);
                if (size > 1073741824.0)
                {
                    if (garvotorMessageBox.ShowMessage(
                        IDS_TEMPORARY_DIRECTORY_FILESIZE_TO_BIG,
                        IDS_TEMPORARY_DIRECTORY_FILESIZE_TO_BIG_TITLE,
                        new DialogResult[] { DialogResult.Yes, DialogResult.No
                    }, IconTypes.Frage) == DialogResult.Yes)
                    {
                        FileSystemTool.StartExplorer(outputDirectory);
                    }
                }
                HasOutputDirectoryCheck = true;
            }
        }
        /// <summary>
        /// Writes the active view's visible world extents at Scale into a temporary file during the
        /// background main function. The after-task step copies it to the final path only when the
        /// task succeeded and the temporary file exists, and deletes the temporary file in every
        /// case.
        /// </summary>
        public class PrintingStandardTask : PrintingTaskBase
        {
            public override bool CreateOutputFile(string baseFilePath, PrintingBitmapModes bitmapPrintingMode, double bitmapPrintingWidth, out string filepath, out bool isSystemTempDirectory)
            {
                // The flags are reset on each call, so the returned result reflects only this
                // pass.
                _fileCreated = _temporaryFileCreated = false;
                FilePathPDF = baseFilePath;
                BitmapPrintingWidth = bitmapPrintingWidth;
                BitmapPrintingMode = bitmapPrintingMode;

                // plot from standard menu entry and from framedialog
                PerformAsBackgroundTaskAndWait();
                filepath = FilePathPDF;
                isSystemTempDirectory = _isSystemTempDirectory;
                return _fileCreated;
            }

            public override void EventTaskPerformingMainfunction()
            {
                // An empty FilePathPDF gets a generated name here; the temporary file sits next to
                // it, with .tmp appended.
                FilePathPDF = UsedDataSource.GetPrintingOutputFileName(FilePathPDF, ref _isSystemTempDirectory);
                _temporaryFilePathPDF = FilePathPDF + ".tmp";

                SkiaDocument doc = new SkiaDocument(UsedDataSource);
                // SkiaDocument takes the bitmap width and mode through static properties, so they
                // are set before WriteFile and apply to that call.
                SkiaDocument.PrintingBitmapBaseWidth = BitmapPrintingWidth;
                SkiaDocument.PrintingBitmapMode = BitmapPrintingMode;
                GeoExtents ext = new GeoExtents();
                // druckt in der Online-Sitzung immer die aktive 2D-Ansicht
                UsedDataSource._currentActiveDataView.GetScreenExtentsInWorldcoordinates(ext);

                // WriteFile receives the centre, width and height of the visible extents, so the
                // PDF covers what the active view shows. A true result is not enough on its own:
                // the temporary file must also exist.
                if (doc.WriteFile(_temporaryFilePathPDF, ext.CenterPoint.X, ext.CenterPoint.Y, ext.GetWidth(), ext.GetHeight(), this.Scale, this.CalculateScale, false))
                {
                    if (File.Exists(_temporaryFilePathPDF))
                        _temporaryFileCreated = true;
                }
            }

            public override void EventAfterTaskPerforming()
            {
                if (IsTaskSuccessfull() == true && _temporaryFileCreated == true)
                {
                    if (FileSystemTool.CopyFileFromTo(
                            _temporaryFilePathPDF,
                            FilePathPDF,
                            true
                            ) == true)
                    {
                        _fileCreated = true;
                    }
                }
                FileSystemTool.DeleteFile(_temporaryFilePathPDF);
            }
        }

        /// <summary>
        /// Used by PrintingStandard. The background main function runs the target-size loop, and
        /// each pass calls CreatePDF synchronously, which writes, copies and deletes its temporary
        /// file itself. After the task, the final file is opened with its associated program if it
        /// exists; otherwise a leftover temporary file is deleted.
        /// </summary>
        public class PrintingWithBitmapControl : PrintingTaskBase
        {
            public override bool CreateOutputFile(string baseFilePath, PrintingBitmapModes bitmapPrintingMode, double bitmapPrintingWidth, out string filepath, out bool isSystemTempDirectory)
            {
                _fileCreated = _temporaryFileCreated = false;
                FilePathPDF = baseFilePath;
                BitmapPrintingWidth = bitmapPrintingWidth;
                BitmapPrintingMode = bitmapPrintingMode;

                CreatePDF();
                filepath = FilePathPDF;
                isSystemTempDirectory = _isSystemTempDirectory;
                return _fileCreated;
            }

            private void CreatePDF()
            {
                FilePathPDF = UsedDataSource.GetPrintingOutputFileName(FilePathPDF, ref _isSystemTempDirectory);
                _temporaryFilePathPDF = FilePathPDF + ".tmp";

                SkiaDocument doc = new SkiaDocument(UsedDataSource);
                SkiaDocument.PrintingBitmapBaseWidth = BitmapPrintingWidth;
                SkiaDocument.PrintingBitmapMode = BitmapPrintingMode;
                GeoExtents ext = new GeoExtents();
                // druckt in der Online-Sitzung immer die aktive 2D-Ansicht
                UsedDataSource._currentActiveDataView.GetScreenExtentsInWorldcoordinates(ext);

                if (doc.WriteFile(_temporaryFilePathPDF, ext.CenterPoint.X, ext.CenterPoint.Y, ext.GetWidth(), ext.GetHeight(), this.Scale, CalculateScale, false))
                {
                    if (File.Exists(_temporaryFilePathPDF))
                    {
                        if (FileSystemTool.CopyFileFromTo(
                            _temporaryFilePathPDF,
                            FilePathPDF,
                            true
                            ) == true)
                        {
                            _fileCreated = true;
                        }
                        FileSystemTool.DeleteFile(_temporaryFilePathPDF);
                    }
                }
            }

            public override void EventTaskPerformingMainfunction()
            {
                // The target size comes from PdfCreationFileSize in the global options.
                CreateOutputFileWithTargetSize(InterfaceOptionsGlobal.Instance.PdfCreationFileSize);
            }

            public override void EventAfterTaskPerforming()
            {
                if (this.IsTaskSuccessfull() == true)
                {
                    if (File.Exists(FilePathPDF))
                    {
                        Process.Start(FilePathPDF); // To prevent DevExpress Webview control from occupying the file.
                        return;
                    }
                }

                if (File.Exists(_temporaryFilePathPDF))
                {
                    FileSystemTool.DeleteFile(_temporaryFilePathPDF);
                }
            }
        }

        /// <summary>
        /// Same flow as PrintingWithBitmapControl, but WriteFile receives a one-element list
        /// holding UsedFrame, so the frame defines the printed area.
        /// </summary>
        public class PrintingFrameTask : PrintingTaskBase
        {
            public isl_interface_planrahmen_plotframe UsedFrame { get; set; }


            public override bool CreateOutputFile(string baseFilePath, PrintingBitmapModes bitmapPrintingMode, double bitmapPrintingWidth, out string filepath, out bool isSystemTempDirectory)
            {
                _fileCreated = _temporaryFileCreated = false;
                FilePathPDF = baseFilePath;
                BitmapPrintingWidth = bitmapPrintingWidth;
                BitmapPrintingMode = bitmapPrintingMode;


                CreatePDF();
                filepath = FilePathPDF;
                isSystemTempDirectory = _isSystemTempDirectory;

                return _fileCreated;
            }

            private void CreatePDF()
            {
                // The single frame is wrapped in a list because WriteFile takes a frame list, the
                // same overload that PrintingFramesTask uses with several frames.
                List<isl_interface_planrahmen_plotframe> planrahmenlist
                    = new List<isl_interface_planrahmen_plotframe>(new isl_interface_planrahmen_plotframe[] { this.UsedFrame });

                FilePathPDF = UsedDataSource.GetPrintingOutputFileName(FilePathPDF, ref _isSystemTempDirectory);
                _temporaryFilePathPDF = FilePathPDF + ".tmp";

                SkiaDocument doc = new SkiaDocument(UsedDataSource);
                SkiaDocument.PrintingBitmapBaseWidth = BitmapPrintingWidth;
                SkiaDocument.PrintingBitmapMode = BitmapPrintingMode;
                GeoExtents ext = new GeoExtents();
                // druckt in der Online-Sitzung immer die aktive 2D-Ansicht
                UsedDataSource._currentActiveDataView.GetScreenExtentsInWorldcoordinates(ext);

                if (doc.WriteFile(_temporaryFilePathPDF, planrahmenlist, false))
                {
                    if (File.Exists(_temporaryFilePathPDF))
                    {
                        if (FileSystemTool.CopyFileFromTo(
                            _temporaryFilePathPDF,
                            FilePathPDF,
                            true
                            ) == true)
                        {
                            _fileCreated = true;
                        }
                        FileSystemTool.DeleteFile(_temporaryFilePathPDF);
                    }
                }
            }

            public override void EventTaskPerformingMainfunction()
            {
                CreateOutputFileWithTargetSize(InterfaceOptionsGlobal.Instance.PdfCreationFileSize);
            }

            public override void EventAfterTaskPerforming()
            {
                if (this.IsTaskSuccessfull() == true)
                {
                    if (File.Exists(FilePathPDF))
                    {
                        Process.Start(FilePathPDF); // To prevent DevExpress Webview control from occupying the file.
                        return;
                    }
                }

                if (File.Exists(_temporaryFilePathPDF))
                {
                    FileSystemTool.DeleteFile(_temporaryFilePathPDF);
                }
            }
        }
        /// <summary>
        /// Multi-frame output driven by the printing dialog. Each CreateOutputFile call from the
        /// dialog runs the background task and waits; the task writes all UsedFrames into one
        /// temporary file, which is copied to FilePathPDF afterwards and then deleted.
        /// </summary>
        private class PrintingFramesTask : PrintingTaskBase
        {
            public List<isl_interface_planrahmen_plotframe> UsedFrames = new List<isl_interface_planrahmen_plotframe>();

            public void StartPrinting()
            {
                // new background process for PDF-Creation which shows Output File and resulting File-Size after
                // PDF-Creation and offers the possibility to give the feedback to go through the process again.
                // a second time to create a better PDF-File-Size.
                InterfaceProjectManagement.Instance.ShowPrintingDialog(this);
            }

            public override bool CreateOutputFile(string baseFilePath, PrintingBitmapModes bitmapPrintingMode, double bitmapPrintingWidth, out string filepath, out bool isSystemTempDirectory)
            {
                FilePathPDF = baseFilePath;
                _fileCreated = _temporaryFileCreated = false;
                BitmapPrintingWidth = bitmapPrintingWidth;
                BitmapPrintingMode = bitmapPrintingMode;

                // plot from framedialog
                PerformAsBackgroundTaskAndWait();
                filepath = FilePathPDF;
                isSystemTempDirectory = _isSystemTempDirectory;
                return _fileCreated;
            }

            public override void EventTaskPerformingMainfunction()
            {
                FilePathPDF = UsedDataSource.GetPrintingOutputFileName(FilePathPDF, ref _isSystemTempDirectory);
                // Here the temporary name is the final path with an underscore appended.
                _temporaryFilePathPDF = FilePathPDF + "_";

                SkiaDocument doc = new SkiaDocument(UsedDataSource);
                SkiaDocument.PrintingBitmapBaseWidth = BitmapPrintingWidth;
                SkiaDocument.PrintingBitmapMode = BitmapPrintingMode;

                if (doc.WriteFile(_temporaryFilePathPDF, UsedFrames, false))
                {
                    if (File.Exists(_temporaryFilePathPDF))
                        _temporaryFileCreated = true;
                }
            }

            public override void EventAfterTaskPerforming()
            {
                if (IsTaskSuccessfull() == true && _temporaryFileCreated == true)
                {
                    if (FileSystemTool.CopyFileFromTo(
                            _temporaryFilePathPDF,
                            FilePathPDF,
                            true
                            ) == true)
                    {
                        _fileCreated = true;
                    }
                }

                FileSystemTool.DeleteFile(_temporaryFilePathPDF);
            }
        }
        #endregion

        #region SortingWork

        /// <summary>
        /// Marks the draw order as stale; the UpdateDrawList event is raised the next time
        /// UpdateCurrentDrawOrder runs.
        /// </summary>
        public void RequestDrawOrderUpdate()
        {
            this._isDrawOrderUpdateRequested = true;
        }

        /// <summary>
        /// Clears the request before invoking the handlers, so a request made from inside a handler
        /// is kept for the next call. With no subscribers, the request is still consumed. Handlers
        /// receive a fresh dictionary of layers built from the default draw order.
        /// </summary>
        public void UpdateCurrentDrawOrder()
        {
            if (!this._isDrawOrderUpdateRequested) return;

            this._isDrawOrderUpdateRequested = false;
            this.UpdateDrawListEventHandler?.Invoke(CreateGraphicLayerDictionary());
        }

        #region Data Sorting

        /// <summary>
        /// Two modules match when their owner modules are equal, so different modules of one owner
        /// compare equal; a module whose OwnerModule is null throws here. Two buffered objects
        /// match when Equals says so. Any other pair, including mixed kinds, does not match.
        /// </summary>
        private bool CompareLayers(IGraphicDataSourceLayer layer1, IGraphicDataSourceLayer layer2)
        {
            if (layer1 is graphicDataSourceModule module1 && layer2 is graphicDataSourceModule module2)
            {
                return module1.OwnerModule.Equals(module2.OwnerModule);
            }

            if (layer1 is displayBufferedObject && layer2 is displayBufferedObject)
            {
                if (layer1.Equals(layer2)) return true;
            }

            return false;
        }

        /// <summary>
        /// Flattens the default draw order, including all sub-layers, into a map keyed by layer ID.
        /// </summary>
        private Dictionary<Guid, IGraphicDataSourceLayer> CreateGraphicLayerDictionary()
        {
            var result = new Dictionary<Guid, IGraphicDataSourceLayer>();
            AddLayersToDictionary(this.GetModuleListInDefaultDrawOrder(), ref result);
            return result;
        }

        /// <summary>
        /// Used when custom mode is on but no order is set. It keeps the default order, replaces
        /// modules by copies, and leaves out modules without a connected object or with an empty
        /// title; other layers are kept as they are.
        /// </summary>
        private List<IGraphicDataSourceLayer> GetCleanDefaultModuleListClone()
        {
            var result = new List<IGraphicDataSourceLayer>();
            foreach (var l in GetModuleListInDefaultDrawOrder())
            {
                if (l is graphicDataSourceModule module)
                {
                    var connectedObject = module.GetConnectedObject();
                    if (connectedObject == null) continue;
                    if (connectedObject.GetTitle() == string.Empty) continue;

                    result.Add(module.CreateCopy());
                    continue;
                }

                result.Add(l);
            }
            return result;
        }

        /// <summary>
        /// With exactly one module, that module is returned alone. Otherwise the order is
        /// CurrentBaseModule, then modules without an owner and ordinary owned modules in list
        /// order, then the plan-frame module, then the current module. If several plan-frame
        /// modules exist, only the last one found is kept.
        /// </summary>
        public List<IGraphicDataSourceLayer> GetModuleListInDefaultDrawOrder()
        {
            List<IGraphicDataSourceLayer> sortedModuleList = new List<IGraphicDataSourceLayer>();

            if (this._moduleList.Count == 1)
            {
                sortedModuleList.AddRange(this._moduleList);
                return sortedModuleList;
            }

            if (this.CurrentBaseModule != null) sortedModuleList.Add(this.CurrentBaseModule);

            graphicDataSourceModule framesLayer = null;

            foreach (var module in this._moduleList)
            {
                if (module.OwnerModule == null)
                {
                    sortedModuleList.Add(module);
                    continue;
                }

                if (module.OwnerModule is garvotor_interface_planrahmen)
                {
                    framesLayer = module;
                    continue;
                }

                // Modules owned by a base module are left out of the loop; CurrentBaseModule,
                // added first, stands for the base. The current module is held back for the end.
                if (module.OwnerModule.IF_IsBaseModule()) continue;
                if (module == this.CurrentModule) continue;

                sortedModuleList.Add(module);
            }

            if (framesLayer != null)
            {
                sortedModuleList.Add(framesLayer);
            }

            // The current module goes last, unless its owner is a base module.
            if (this._currentModule != null)
            {
                if (this._currentModule.OwnerModule == null)
                {
                    sortedModuleList.Add(this._currentModule);
                }
                else if (!this._currentModule.OwnerModule.IF_IsBaseModule())
                {
                    sortedModuleList.Add(this._currentModule);
                }
            }

            return sortedModuleList;
        }
        #endregion

        /// <summary>
        /// Depth-first walk over the layers and their SubLayers. A layer whose GetID returns
        /// Guid.Empty is skipped together with its sub-layers. Modules without a connected object
        /// or with a blank title are skipped the same way; the others are stored as copies, and
        /// Dictionary.Add throws if a module's ID is already present. For other layers, the first
        /// occurrence of an ID wins.
        /// </summary>
        private static void AddLayersToDictionary(IReadOnlyList<IGraphicDataSourceLayer> layerList,
            ref Dictionary<Guid, IGraphicDataSourceLayer> result)
        {
            foreach (var layer in layerList)
            {
                var guid = layer.GetID();
                if (guid == Guid.Empty) continue;

                if (layer is graphicDataSourceModule module)
                {
                    var connectedObject = module.GetConnectedObject();
                    if (connectedObject == null || string.IsNullOrWhiteSpace(connectedObject.GetTitle())) continue;

                    var copy  = module.CreateCopy();
                    result.Add(guid, copy);
                }
                else if (!result.ContainsKey(guid))
                {
                    result.Add(guid, layer);
                }

                AddLayersToDictionary(layer.SubLayers, ref result);
            }
        }


        /// <summary>
        /// Custom mode returns the custom order, or the cleaned default clone when no order is set;
        /// otherwise the default draw order is returned.
        /// </summary>
        public List<IGraphicDataSourceLayer> GetModuleListByOrderMode()
        {
            if (this.IsCustomDrawOrderMode) return this.GetModuleListInCustomOrder();

            return this.GetModuleListInDefaultDrawOrder();
        }

        /// <summary>
        /// Returns the first module whose owner reports itself as a base module, or null if none
        /// does; layers that are not modules are ignored.
        /// </summary>
        public graphicDataSourceModule GetBaseFromModuleList(List<IGraphicDataSourceLayer> moduleList)
        {
            foreach (var layer in moduleList)
            {
                if (layer is graphicDataSourceModule m)
                {
                    if (m.OwnerModule != null && m.OwnerModule.IF_IsBaseModule())
                        return m;
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces the settings object; custom mode is on exactly when customDrawOrder is not
        /// null. No redraw is triggered here.
        /// </summary>
        public void ActivateCustomDrawOrder(IGraphicDrawEntryCollection customDrawOrder)
        {
            this.CustomDrawOrderSettings = new DrawOrderSettings(customDrawOrder);
            this.CustomDrawOrderSettings.IsCustomDrawOrderMode = customDrawOrder != null;
        }

        /// <summary>
        /// Stores the order in the existing settings; the value is ignored if none exist. With
        /// doRedraw, the global graphic data source from InterfaceProjectManagement is redrawn,
        /// which need not be this instance.
        /// </summary>
        public void SetCustomDrawOrder(IGraphicDrawEntryCollection customDrawOrder, bool doRedraw)
        {
            this.CurrentDrawOrder = customDrawOrder;

            if (!doRedraw) return;
            InterfaceProjectManagement.Instance.IF_GetGlobalGraphicDataSource().RedrawAll();
        }

        /// <summary>
        /// Switches the mode flag and requests a graphic refresh through
        /// InterfaceProjectManagement. With no settings object the flag is not stored, but the
        /// refresh still runs.
        /// </summary>
        public void SetCustomDrawOrderMode(bool enable)
        {
            this.IsCustomDrawOrderMode = enable;
            InterfaceProjectManagement.Instance.IF_PerformGraphicRefresh();
        }

        public List<IGraphicDataSourceLayer> GetModuleListInCustomOrder()
        {
            var drawOrder = this.CurrentDrawOrder;
            if (drawOrder == null) return this.GetCleanDefaultModuleListClone();

            return drawOrder.GetDrawOrderLayers();
        }


        #endregion

        /// <summary>
        /// Turned on by SetSelectionLayerOn and off by SetSelectionLayerOff. While it is false,
        /// IsObjectInCurrentSelectionLayers accepts any object that is not on a hidden layer.
        /// </summary>
        public bool UseSelectionLayer { get; set; } = false;

        /// <summary>
        /// Shorthand that registers keyobject with empty names and without clearing objects; an
        /// existing layer is returned as it is.
        /// </summary>
        public DrawingLayer AddSelectionLayerByObject(object keyobject)
        {
            return AddSelectionLayerByObject(keyobject, "", "", "", "", "", false);
        }

        /// <summary>
        /// Returns the layer registered for keyobject, creating it with the given names when
        /// absent. For an existing layer the name arguments are ignored, and with clearObjects its
        /// references are removed from the display objects of every module. Any exception, such as
        /// the ArgumentNullException a null key raises in the dictionary, makes the method return
        /// null.
        /// </summary>
        public DrawingLayer AddSelectionLayerByObject(object keyobject, string name, string category, string module, string layertreemain, string layertreeentry, bool clearObjects, bool isDWGEXPORT = false, string dwgexportlayer = "")
        {
            DrawingLayer layer = null;

            try
            {
                if (GlobalLayerTable.ContainsKey(keyobject) == false)
                {
                    DrawingLayer dl = new DrawingLayer();
                    dl.Name = name;
                    dl.Category = category;
                    dl.Key = keyobject;
                    dl.Module = module;
                    dl.LayerTreeMain = layertreemain;
                    dl.LayerTreeEntry = layertreeentry;
                    dl.IsDWGEXPORT_Layer = isDWGEXPORT;
                    dl.DWGEXPORT_LayerName = dwgexportlayer;
                    GlobalLayerTable.Add(keyobject, dl);
                    layer = dl;
                }
                else
                {
                    layer = GlobalLayerTable[keyobject];
                    if (clearObjects == true)
                    {
                        // Layerdaten in Objekt-Listen/Buffern ausbuchen! Evtl. nicht performant
                        RemoveLayerFromObjects(layer);
                    }
                }
            }
            catch
            {
                layer = null;
            }

            return layer;
        }

        /// <summary>
        /// Lists the named layers of the table, each once, sorted by DrawingLayer's own ordering;
        /// layers with an empty name are left out.
        /// </summary>
        public List<DrawingLayer> GetLayerList()
        {
            List<DrawingLayer> retVal = new List<DrawingLayer>();

            foreach (DrawingLayer dl in GlobalLayerTable.Values)
            {
                if (dl.Name.Length > 0)
                {
                    if (!retVal.Contains(dl))
                    {
                        retVal.Add(dl);
                    }
                }
            }

            retVal.Sort();
            return retVal;
        }

        /// <summary>
        /// Returns the named entries of CurrentInvisibleLayers, that is, the layers currently
        /// hidden.
        /// </summary>
        public List<DrawingLayer> GetDisplayLayer()
        {
            List<DrawingLayer> retVal = new List<DrawingLayer>();

            foreach (DrawingLayer dl in CurrentInvisibleLayers.Values)
            {
                if (dl.Name.Length > 0)
                {
                    retVal.Add(dl);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Distinct non-empty module names of all registered layers, sorted with the default string
        /// comparison.
        /// </summary>
        public List<string> GetLayerModuleList()
        {
            List<string> retVal = new List<string>();

            foreach (DrawingLayer dl in GlobalLayerTable.Values)
            {
                if (dl.Module.Length > 0)
                {
                    if (!retVal.Contains(dl.Module))
                    {
                        retVal.Add(dl.Module);
                    }
                }
            }

            retVal.Sort();
            return retVal;
        }

        /// <summary>
        /// Removes delLayer from the static display lists of every module, and from both the 2D and
        /// 3D buffers of every buffered object.
        /// </summary>
        private void RemoveLayerFromObjects(DrawingLayer delLayer)
        {
            foreach (graphicDataSourceModule module in this._moduleList)
            {
                foreach (localDisplayList ldl in module.StaticDisplayLists)
                {
                    ldl.RemoveLayerFromDisplayObjects(delLayer);
                }
                foreach (displayBufferedObject ddb in module.ListOfBufferedObjects)
                {
                    DrawDataBuffer dbuffer = ddb.GetDrawDataBuffer();
                    dbuffer.OwnGL2D.RemoveLayerFromDisplayObjects(delLayer);
                    dbuffer.OwnGL3D.RemoveLayerFromDisplayObjects(delLayer);
                }
            }
        }

        /// <summary>
        /// Pushes the current layer visibility into the display objects of the same lists and
        /// buffers that RemoveLayerFromObjects visits.
        /// </summary>
        public void SetLayerVisibilityOnDisplayObject()
        {
            foreach (graphicDataSourceModule module in this._moduleList)
            {
                foreach (localDisplayList ldl in module.StaticDisplayLists)
                {
                    ldl.SetLayerVisibilityOnDisplayObject();
                }
                foreach (displayBufferedObject ddb in module.ListOfBufferedObjects)
                {
                    DrawDataBuffer dbuffer = ddb.GetDrawDataBuffer();
                    dbuffer.OwnGL2D.SetLayerVisibilityOnDisplayObject();
                    dbuffer.OwnGL3D.SetLayerVisibilityOnDisplayObject();
                }
            }
        }

        /// <summary>
        /// Makes every hidden layer visible again and empties the hidden set.
        /// </summary>
        public void SetDisplayLayerOff()
        {
            foreach (DrawingLayer dl in CurrentInvisibleLayers.Values)
            {
                dl.IsVisible = true;
            }
            CurrentInvisibleLayers.Clear();
        }

        /// <summary>
        /// Makes one hidden layer visible again; a null key or a key that is not hidden does
        /// nothing.
        /// </summary>
        public void SetDisplayLayerOff(object keyobject)
        {
            if (keyobject != null)
            {
                if (CurrentInvisibleLayers.ContainsKey(keyobject))
                {
                    CurrentInvisibleLayers[keyobject].IsVisible = true;
                    CurrentInvisibleLayers.Remove(keyobject);
                }
            }
        }

        /// <summary>
        /// Hides the layer registered for keyobject. The key must be in GlobalLayerTable, or the
        /// indexer throws, and must not already be hidden, or Dictionary.Add throws.
        /// </summary>
        public void SetDisplayLayerOn(object keyobject)
        {
            if (keyobject != null)
            {
                DrawingLayer dl = GlobalLayerTable[keyobject];
                dl.IsVisible = false;
                CurrentInvisibleLayers.Add(keyobject, dl);
            }
        }

        /// <summary>
        /// Hides layer under its Key. Hiding the same key twice, or a layer with a null Key, makes
        /// Dictionary.Add throw.
        /// </summary>
        public void SetDisplayLayerOnByLayer(DrawingLayer layer)
        {
            if (layer != null)
            {
                layer.IsVisible = false;
                CurrentInvisibleLayers.Add(layer.Key, layer);
            }
        }

        /// <summary>
        /// Marks layer visible; its entry is removed from the hidden set only when it has a Key.
        /// </summary>
        public void SetDisplayLayerOffByLayer(DrawingLayer layer)
        {
            if (layer != null)
            {
                layer.IsVisible = true;
                if (layer.Key != null)
                    CurrentInvisibleLayers.Remove(layer.Key);
            }
        }

        /// <summary>
        /// Adds the registered layer to the selection set and enables selection filtering. An
        /// unregistered key throws, and a layer that is already selected is left as it is.
        /// </summary>
        public void SetSelectionLayerOn(object keyobject)
        {
            if (keyobject != null)
            {
                DrawingLayer dl = GlobalLayerTable[keyobject];
                if (CurrentSelectionLayers.ContainsKey(dl.Key) == false)
                {
                    CurrentSelectionLayers.Add(dl.Key, dl);
                    UseSelectionLayer = true;
                }
            }
        }

        /// <summary>
        /// Resets selection filtering completely: no selection layers, filtering off, and the mode
        /// back to OnOneLayer.
        /// </summary>
        public void SetSelectionLayerOff()
        {
            CurrentSelectionLayers.Clear();
            UseSelectionLayer = false;
            CurrentSelectionLayerMode = SelectionLayerMode.OnOneLayer;
        }

        /// <summary>
        /// With filtering on, OnAllLayers needs the object on every selection layer and OnOneLayer
        /// on at least one. Example: three selection layers, object on two: OnAllLayers rejects it,
        /// OnOneLayer accepts it. With an empty selection set, OnAllLayers accepts (0 &gt;= 0) and
        /// OnOneLayer rejects. An accepted object must also not be on a hidden layer.
        /// </summary>
        public bool IsObjectInCurrentSelectionLayers(displayListVisibleObjectBase checkobj)
        {
            bool retVal = true;
            if (UseSelectionLayer == true)
            {
                retVal = false;
                if (CurrentSelectionLayerMode == SelectionLayerMode.OnAllLayers)
                {
                    int counter = 0;
                    foreach (DrawingLayer dl in CurrentSelectionLayers.Values)
                    {
                        if (checkobj.IsOnLayer(dl))
                        {
                            counter++;
                        }
                    }
                    if (counter >= CurrentSelectionLayers.Count)
                        retVal = true;
                }
                else
                {
                    foreach (DrawingLayer dl in CurrentSelectionLayers.Values)
                    {
                        if (checkobj.IsOnLayer(dl))
                        {
                            retVal = true;
                            break;
                        }
                    }
                }
            }
            if (retVal == true)
            {
                // Check nachdem das Objekt in Nutzungslayer drin ist noch auf die Sichtbarkeit der Objekt-Layer
                retVal = IsObjectOnCurrentVisibleLayers(checkobj);
            }
            return retVal;
        }

        /// <summary>
        /// An object counts as hidden as soon as any one of its connected layers is in the hidden
        /// set; with no hidden layers, the loop is skipped.
        /// </summary>
        public bool IsObjectOnCurrentVisibleLayers(displayListVisibleObjectBase checkobj)
        {
            bool retVal = true;
            if (CurrentInvisibleLayers.Values.Count > 0)
            {
                foreach (DrawingLayer dl in checkobj.connectedLayers.Values)
                {
                    if (CurrentInvisibleLayers.ContainsValue(dl))
                    {
                        retVal = false;
                        break;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the hidden layers the object is connected to, in the order of the hidden set.
        /// </summary>
        public List<DrawingLayer> GetDisplayLayersWithObject(displayListVisibleObjectBase checkobj)
        {
            List<DrawingLayer> retVal = new List<DrawingLayer>();

            foreach (DrawingLayer dl in CurrentInvisibleLayers.Values)
            {
                if (checkobj.connectedLayers.ContainsValue(dl))
                {
                    retVal.Add(dl);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the first layer whose name compares equal under String.CompareTo, which is
        /// culture-sensitive, or null when none matches.
        /// </summary>
        public DrawingLayer GetDisplayLayerByName(string name)
        {
            DrawingLayer retVal = null;

            foreach (DrawingLayer dl in GlobalLayerTable.Values)
            {
                if (dl.Name.CompareTo(name) == 0)
                {
                    retVal = dl;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Several layers can share a name. The name counts as hidden if any of them is hidden, and
        /// an unknown name counts as visible.
        /// </summary>
        public bool IsLayerVisible(string layername)
        {
            bool retVal = true;

            foreach (DrawingLayer dl in GlobalLayerTable.Values)
            {
                if (dl.Name.CompareTo(layername) == 0)
                {
                    if (CurrentInvisibleLayers.ContainsValue(dl))
                    {
                        retVal = false;
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Visible means not in the hidden set; the layer's own IsVisible flag is not consulted.
        /// </summary>
        public bool IsLayerVisible(DrawingLayer layer)
        {
            bool retVal = true;

            if (CurrentInvisibleLayers.ContainsValue(layer))
            {
                retVal = false;
            }
            return retVal;
        }

        #region Collect Point Data for Selection by Mouse
        /// <summary>
        /// Builds a fresh snap search tool from all points visible in the current view. It walks
        /// each module's static display lists and the 2D lists of its currently visible buffered
        /// objects, and stops as soon as the control reports cancellation or restart. The built
        /// tool is published to PointSearchDataReady only if neither collection nor building was
        /// cancelled.
        /// </summary>
        public void CollectPointData(garvotor_interface_SkiaControl control, ITaskIsCancelledOrRestarted isCancelledOrRestarted)
        {
            // The coordinate system stack is cleared, so entries left over from a cancelled run do
            // not shift the new points.
            CollectCoordsysStack.Clear();
            _pointSearchDataTask = new GeoSearchTool2D();
            _pointSearchDataTask.SetCheckPointAtMaxExtentsOFF();

            LocalPointSnap2D pointToolSearch = new LocalPointSnap2D();
            pointToolSearch.SearchTool = _pointSearchDataTask;

            // These view extents filter points in LocalPointSnap2D, so only snap points inside the
            // visible area are collected.
            GetScreenExtentsInWorldcoordinates(pointToolSearch.ViewExtents);

            foreach (graphicDataSourceModule module in _moduleList)
            {
                if (control.DrawingCancelledOrRestart())
                {
                    break;
                }

                foreach (localDisplayList displaylist in module.StaticDisplayLists)
                {
                    // This break leaves only the inner loop; the check at the start of the next
                    // module then stops the outer loop.
                    if (control.DrawingCancelledOrRestart())
                    {
                        break;
                    }

                    TaskCollectPointDataFunctionList(displaylist, pointToolSearch, control);
                }

                for (int i = 0; i < module.ListOfBufferedObjects.Count; i++)
                {
                    if (control.DrawingCancelledOrRestart())
                    {
                        break;
                    }

                    DrawDataBuffer dbDD = module.ListOfBufferedObjects[i].GetDrawDataBuffer();
                    if (dbDD.GetIsCurrentVisible() == true)
                    {
                        TaskCollectPointDataFunctionList(dbDD.OwnGL2D, pointToolSearch, control);
                    }
                }
            }

            if (!control.DrawingCancelledOrRestart())
            {
                _pointSearchDataTask.BuildDataByObjectlist(isCancelledOrRestarted);

                if (!control.DrawingCancelledOrRestart())
                {
                    // Publishing before the field is cleared means readers of PointSearchDataReady
                    // only ever see fully built tools.
                    PointSearchDataReady = _pointSearchDataTask;
                    _pointSearchDataTask = null; // am Ende ! ;-)
                }
            }
        }

        /// <summary>
        /// Draws every collected snap point as a magenta circle of radius 0.2 with line width 0.2.
        /// It needs a completed CollectPointData run, since PointSearchDataReady is null before
        /// that.
        /// </summary>
        public void DrawPointSnapData(localDisplayList GL)
        {
            GL.AddColorDef(Color.Magenta);
            GL.AddLineWidth(0.2);

            foreach (GeoSearchTool2D.GeoSearchTool2DObjectEntry dd in PointSearchDataReady.ObjectList)
            {
                if (dd != null)
                {
                    GL.AddCircle2D(dd.X, dd.Y, 0.2);
                }
            }
        }

        // 2000 Punkte in ca. 400mS
        private void TaskCollectPointDataFunctionList(localDisplayList displaylist, graphicDataSourceModule.PointSnap2D pointToolSearch, garvotor_interface_SkiaControl control)
        {
            // Visits the list's objects in order and checks for cancellation before each one;
            // nested lists come back into this method through TaskCollectPointDataFunctionObject.
            if (displaylist.listOfObjects.Any() == false)
                return;

            for (int i = 0; i < displaylist.listOfObjects.Count; i++)
            {
                if (control.DrawingCancelledOrRestart())
                {
                    break;
                }

                displayListVisibleObjectBase displayObj = displaylist.listOfObjects[i];

                TaskCollectPointDataFunctionObject(displayObj, pointToolSearch, control);
            }
        }

        #region Helper for Point Collection Processing on recursive structures

        /// <summary>
        /// Chooses how one display object contributes snap points. Objects that are neither visible
        /// and drawn nor marked for point snap are skipped. A connected object implementing
        /// IFCollectSnapPoints supplies the points itself, and its children are not visited. Groups
        /// and nested display lists are walked recursively, coordinate system entries change the
        /// stack, and any other object supplies its own points.
        /// </summary>
        private void TaskCollectPointDataFunctionObject(displayListVisibleObjectBase obj, graphicDataSourceModule.PointSnap2D pointToolSearch, garvotor_interface_SkiaControl control)
        {
            if (obj == null)
                return;

            if (obj.GetIsVisibleAndDrawn() == false)
            {
                if (obj.GetIsUsedForPointSnap() == false)
                    return;
            }

            IFCollectSnapPoints snapObject = obj.GetConnectedObject() as IFCollectSnapPoints;
            if (snapObject != null)
            {
                // The snap collector is cleared and given the shared stack before each
                // contribution, so data from the previous object does not carry over.
                pointToolSearch.ClearAllData();
                pointToolSearch.CollectCoordsysStack = this.CollectCoordsysStack;
                snapObject.GetPointSnapPoints(pointToolSearch);
                return;
            }
            if (obj is displayObjectGroup group)
            {
                foreach (displayListVisibleObjectBase dlvo in group.listOfObjects)
                {
                    TaskCollectPointDataFunctionObject(dlvo, pointToolSearch, control);
                }
                return;
            }
            if (obj is displayObjectList displayList)
            {
                // recursive hierarchical structure of coord sys (no need for coordsys stack)
                TaskCollectPointDataFunctionList(displayList.DisplayList, pointToolSearch, control);
                return;
            }
            if (obj is displayListCoordSys collectCoordSysStack)
            {
                // coordinate system to be considered in nested displaylists
                // collect multiple coordSys -> as stack
                this.AddOrRemoveCoordSys(collectCoordSysStack.CoordSys);
                return;
            }

            pointToolSearch.ClearAllData();
            pointToolSearch.CollectCoordsysStack = this.CollectCoordsysStack;
            obj.GetPointSnapPoints(pointToolSearch);
        }

        /// <summary>
        /// A null coordinate system pops the top of CollectCoordsysStack and any other one is
        /// pushed, so points collected after a push are transformed by it until a null entry pops
        /// it.
        /// </summary>
        public void AddOrRemoveCoordSys(galnono.CoordinateSystemTool.CoordinateSystem3D coordsys)
        {
            if (coordsys == null)
            {
                this.CollectCoordsysStack.Remove();
                return;
            }

            this.CollectCoordsysStack.Add(coordsys);
        }

        #endregion

        #endregion

        #region Local, auxillary Classes

        /// <summary>
        /// Snap collector used by CollectPointData. It drops points outside ViewExtents, transforms
        /// the rest out through the current coordinate system stack, and adds them as bare
        /// positions to the search tool.
        /// </summary>
        private class LocalPointSnap2D : graphicDataSourceModule.PointSnap2D
        {
            public GeoExtents ViewExtents { get; } = new GeoExtents();

            /// <summary>
            /// One point object is reused for every transformation; its coordinates are passed on
            /// to the search tool before the next call overwrites them.
            /// </summary>
            private GeoPoint _transformpoint = new GeoPoint();

            public GeoSearchTool2D SearchTool { get; set; }

            public override bool AddSnapPoint(double x, double y)
            {
                // The visibility test uses the coordinates as received, before TransformOut is
                // applied.
                if (ViewExtents.CheckInside(x, y) == false)
                    return false;

                _transformpoint.setCoord(x, y);
                this.CollectCoordsysStack.TransformOut(_transformpoint);
                SearchTool.AddOnlyEmptyObject(_transformpoint.X, _transformpoint.Y);
                return true;
            }

            public override bool AddSnapPoint(InterfacePointBase snapPoint)
            {
                if (ViewExtents.CheckInside(snapPoint) == false)
                    return false;

                _transformpoint.setCoord(snapPoint.X, snapPoint.Y);
                this.CollectCoordsysStack.TransformOut(_transformpoint);
                SearchTool.AddOnlyEmptyObject(_transformpoint.X, _transformpoint.Y);
                return true;
            }
        }



        #endregion

        #region Emergency picture output
        /// <summary>
        /// Pairs a buffered display object with the module it belongs to; the module may be null.
        /// </summary>
        private class ModuleBufferConection
        {
            public displayBufferedObject internalBufferObject = null;
            public garvotor_interface_moduleBase parentModule = null;

            public ModuleBufferConection(displayBufferedObject bufferObject, garvotor_interface_moduleBase module = null)
            {
                internalBufferObject = bufferObject;
                parentModule = module;
            }
        }
        #endregion

    }
}
