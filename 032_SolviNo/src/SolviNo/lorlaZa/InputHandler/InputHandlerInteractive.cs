/*
 * Routes mouse, key and wheel events from a graphics view into modal inputs. SelectObject,
 * PickPoint and MouseMove set request flags in a shared state, start dragging, and block in
 * SuspendAndWait. That wait keeps pumping Windows Forms messages until a click, a cancel, a
 * special event or a mouse-up signals the wait event. Meanwhile each mouse move stores the cursor
 * and either feeds the dragging connection or hands a selection-and-snap pass to a thread-pool
 * task. That task collects hits near the cursor, snaps to points, and invokes its result handler
 * on the control's thread. The nested state class can be saved and restored so an inner input runs
 * without losing the outer one's data.
 */
using GeometrieManager;
using solsaBex;
using solvino.lorlaZa.Interfaces;
using lorlaZa;
using mitaZo;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace solvino.lorlaZa.InputHandler
{
    public class InputHandlerInteractive : GraphicInputHandlerInterface
    {
        #region class InputHandlerInteractiveState
        /// <summary>
        /// Holds all mutable data for one interactive input: request flags, outcome flags, mouse
        /// and world coordinates, hit collections, type filters, and a private slot for selection
        /// layers. The handler works on a single instance, which both the UI thread and the
        /// selection task read and write. SaveState and RestoreState let a caller snapshot it
        /// around a nested input.
        /// </summary>
        public class InputHandlerInteractiveState
        {
            /// <summary>
            /// Each instance gets a fresh Guid, and SaveState does not copy it, so a snapshot
            /// always carries an ID different from the state it was taken from.
            /// </summary>
            private Guid _ownID = System.Guid.NewGuid();

            public Guid OwnID
            {
                get { return _ownID; }
                set { _ownID = value; }
            }

            // flags and variable for event clarification
            public bool ObjectSelectionActive;
            /// <summary>
            /// Set to true by MainThreadPerformCallAfterObjectSelection when a pass ends with a
            /// hit. It is cleared by a right click, by a superseded or empty pass, and by
            /// ResetAllFlags. SelectObject returns this value after its wait ends.
            /// </summary>
            public bool ObjectSelectionSucceded;
            /// <summary>
            /// When true, groups are searched child by child instead of as one unit. Buffered
            /// objects are then searched without their use-for-selection and visibility checks.
            /// Display objects without a connected object can also be hit as themselves.
            /// </summary>
            public bool ObjectSelectionInsideGroupsAndBuffersActive;

            public bool MultipleObjectSelectionActive;
            /// <summary>
            /// Set together with ObjectSelectionSucceded whenever a pass finds a hit, and cleared
            /// by a right click and by ResetAllFlags.
            /// </summary>
            public bool MultipleObjectSelectionSucceded;

            /// <summary>
            /// When set, by PickPoint or SelectObject, every mouse move starts a selection-and-snap
            /// pass. That pass records the cursor as the input coordinate.
            /// </summary>
            public bool InputCoordActive;
            public bool InputCoordSucceded;
            /// <summary>
            /// True only when the last point pass found a point within the selection radius.
            /// InputCoordSucceded alone is set even when no point was snapped.
            /// </summary>
            public bool InputCoordSuccededWithPointSnap;

            /// <summary>
            /// When true, a left mouse-down ends the input. When false (MouseMove with
            /// leftMouseButtonNoInput), a left click only drives dragging and the input ends at
            /// mouse-up. ResetAllFlags puts it back to true.
            /// </summary>
            public bool LeftMouseButtonMustCloseInput = true;

            /// <summary>
            /// Set only by CancelCurrentInput. PickPoint and MouseMove test it after their wait has
            /// ended; ResetAllFlags clears it.
            /// </summary>
            public bool InputCancelled;

            // internal flags for input settings
            public bool FLAG_PerformMultipleObjectSelection;
            public bool FLAG_HAS_PerformMultipleObjectSelection;
            public bool FLAG_PerformInputCoord;
            public bool FLAG_HAS_PerformInputCoord;
            /// <summary>
            /// Set by CancelCurrentInput and by SuspendAndWait when a context cancel reaches a
            /// wait. Neither ResetAllFlags nor RestoreState touches it.
            /// </summary>
            public bool FLAG_HAS_Cancelled;
            public bool FLAG_LeftMouseButtonCloseInput = true;


            // normal mouse settings
            public MouseEventArgs MouseEventArgs;

            /// <summary>
            /// Both button flags are cleared on every mouse-down, and then the one matching the
            /// pressed button is set. PickPoint accepts a coordinate only when the left flag is
            /// set.
            /// </summary>
            public bool LastMouseButtonLeft;
            public bool LastMouseButtonRight;

            // mouse coordinates
            public double MouseCoordX;
            /// <summary>
            /// View coordinates of the last move. They are passed to the dragging connection
            /// together with WorldCoordX and WorldCoordY.
            /// </summary>
            public double MouseCoordY;
            /// <summary>
            /// Cursor position in world units, written on every move. A point pass may replace it
            /// with the snapped point, so after a pass it can differ from the raw cursor.
            /// </summary>
            public double WorldCoordX;
            public double WorldCoordY;
            /// <summary>
            /// Position that a left mouse-down commits into ResultWorldCoordX and
            /// ResultWorldCoordY. Each move sets it to the raw cursor, and a successful snap later
            /// overwrites it with the snapped point.
            /// </summary>
            public double SavedWorldCoordX;
            public double SavedWorldCoordY;
            /// <summary>
            /// Value returned by PickPoint and GetSelectedCoord. It follows the raw cursor on each
            /// move and is set from the saved coordinates on left mouse-down.
            /// </summary>
            public double ResultWorldCoordX;
            public double ResultWorldCoordY;
            /// <summary>
            /// Copy of the cursor taken at the start of each point pass. It is compared against the
            /// snapped point before the cursor is moved onto it.
            /// </summary>
            public double LastWorldCoordX;
            public double LastWorldCoordY;

            // selected point and object by input click
            public InterfacePointBase SelectedPoint;


            // search tool selected objects
            public graphicDataSourceModule.SelectionData2D.SelectionEntry SelectedObject;
            /// <summary>
            /// Built from the dictionary values after each search and sorted by
            /// SortSelectedObjects. Its first entry becomes SelectedObject.
            /// </summary>
            public List<graphicDataSourceModule.SelectionData2D.SelectionEntry> SelectedObjectList = new List<graphicDataSourceModule.SelectionData2D.SelectionEntry>();
            /// <summary>
            /// Keyed by connected object with reference equality, so two distinct objects that
            /// compare equal still get separate entries. AddSelectionEntry keeps at most one entry
            /// per key, the one with the smallest SelectionDistance.
            /// </summary>
            public Dictionary<object, graphicDataSourceModule.SelectionData2D.SelectionEntry> SelectedConnectedObjectDictionary = new Dictionary<object, graphicDataSourceModule.SelectionData2D.SelectionEntry>(new ReferenceEqualityComparer<object>());
            /// <summary>
            /// Last successful hit. MainThreadPerformCallAfterObjectSelection re-tests it and adds
            /// it back when a later pass missed it, so a selection can persist while the cursor
            /// stays near it.
            /// </summary>
            public graphicDataSourceModule.SelectionData2D.SelectionEntry LocalObjectSelectionLastSelectedObject;

            /// <summary>
            /// Copied from the working selection only on a successful pass. ResetSelectionState
            /// clears both result fields at the start of every pass.
            /// </summary>
            public graphicDataSourceModule.SelectionData2D.SelectionEntry ResultSelectedObject;
            public List<graphicDataSourceModule.SelectionData2D.SelectionEntry> ResultSelectedObjectList = new List<graphicDataSourceModule.SelectionData2D.SelectionEntry>();

            /// <summary>
            /// When true, ObjectSelection searches only each module's TGL list and skips static
            /// lists, MGL and buffered objects.
            /// </summary>
            public bool SelectionWithTGL;
            public bool SelectionWithGroupObjects = true;

            // storage of interactiveCAD Version 2
            public GeoPoint3D SavedSelectedPointByOsnap = new GeoPoint3D();
            public GeoPoint3D ResultSelectedPointByOsnap = new GeoPoint3D();
            /// <summary>
            /// Points between one and three selection radii from the cursor, collected by
            /// InternalPointSelection. The list is cleared at the start of each pass and sorted
            /// nearest-first to the final cursor position.
            /// </summary>
            public List<GeoPoint> SecondarySelectionPoints = new List<GeoPoint>();

            // type and layer selections
            public CancelMode LastCancelMode = CancelMode.CanceledByOther;

            /// <summary>
            /// When false, IsConnectedObjectInSelectionByType accepts every object, whatever the
            /// type list holds.
            /// </summary>
            public bool UseSelectionByType;
            /// <summary>
            /// When true, SortSelectedObjects re-sorts the hits by the position of their exact type
            /// in SelectionByTypeList.
            /// </summary>
            public bool UseSelectionByTypePriority;
            /// <summary>
            /// Used as a set to keep SelectionByTypeList free of duplicates, and each key maps to
            /// itself. The list keeps the insertion order that the priority sort needs.
            /// </summary>
            public Dictionary<Type, Type> SelectionByTypeTable = new Dictionary<Type, Type>();
            public List<Type> SelectionByTypeList = new List<Type>();

            /// <summary>
            /// Filled only by SaveState from the data source's current selection layers, and
            /// written back by RestoreState. The live state instance leaves it empty.
            /// </summary>
            private Dictionary<object, DrawingLayer> _selectionLayers = new Dictionary<object, DrawingLayer>();

            /// <summary>
            /// Set by CallSpecialEvent, which also ends the wait. SelectObject and MouseMove test
            /// it before any other outcome.
            /// </summary>
            public bool CallSpecialEvent;

            /// <summary>
            /// True while SuspendAndWait blocks. It is cleared when the wait returns or by Abort.
            /// </summary>
            public bool IsSubfunctionRunnig;

            public InputHandlerInteractiveState()
            {

            }

            /// <summary>
            /// Builds a new state holding the same values. Lists and dictionaries get new
            /// containers, so later adds or clears on one side do not reach the other. The entries
            /// inside them, the selected point and the mouse arguments are shared references.
            /// Selection layers are read from the context's main data source rather than from this
            /// instance, so context.UsedDataSourceModule must be set.
            /// </summary>
            public InputHandlerInteractiveState SaveState(graphicInteractiveContext context)
            {
                InputHandlerInteractiveState returnval = new InputHandlerInteractiveState();

                returnval.ObjectSelectionActive = this.ObjectSelectionActive;
                returnval.ObjectSelectionInsideGroupsAndBuffersActive = this.ObjectSelectionInsideGroupsAndBuffersActive;
                returnval.ObjectSelectionSucceded = this.ObjectSelectionSucceded;

                returnval.MultipleObjectSelectionActive = this.MultipleObjectSelectionActive;
                returnval.MultipleObjectSelectionSucceded = this.MultipleObjectSelectionSucceded;

                returnval.InputCoordActive = this.InputCoordActive;
                returnval.InputCoordSucceded = this.InputCoordSucceded;
                returnval.InputCoordSuccededWithPointSnap = this.InputCoordSuccededWithPointSnap;

                returnval.InputCancelled = this.InputCancelled;

                returnval.LeftMouseButtonMustCloseInput = this.LeftMouseButtonMustCloseInput;


                returnval.MouseEventArgs = this.MouseEventArgs;

                returnval.LastMouseButtonLeft = this.LastMouseButtonLeft;
                returnval.LastMouseButtonRight = this.LastMouseButtonRight;

                returnval.MouseCoordX = this.MouseCoordX;
                returnval.MouseCoordY = this.MouseCoordY;
                returnval.WorldCoordX = this.WorldCoordX;
                returnval.WorldCoordY = this.WorldCoordY;
                returnval.LastWorldCoordX = this.LastWorldCoordX;
                returnval.LastWorldCoordY = this.LastWorldCoordY;
                returnval.ResultWorldCoordX = this.ResultWorldCoordX;
                returnval.ResultWorldCoordY = this.ResultWorldCoordY;
                returnval.SavedWorldCoordX = this.SavedWorldCoordX;
                returnval.SavedWorldCoordY = this.SavedWorldCoordY;

                returnval.SelectedPoint = this.SelectedPoint;
                returnval.SelectedObject = this.SelectedObject;
                returnval.LocalObjectSelectionLastSelectedObject = this.LocalObjectSelectionLastSelectedObject;
                // New containers here let the live state clear or refill its collections during a
                // nested input while the snapshot keeps the outer input's hits.
                returnval.SelectedObjectList = new List<graphicDataSourceModule.SelectionData2D.SelectionEntry>(this.SelectedObjectList);
                returnval.SelectedConnectedObjectDictionary = new Dictionary<object, graphicDataSourceModule.SelectionData2D.SelectionEntry>(this.SelectedConnectedObjectDictionary);

                returnval.ResultSelectedObject = this.ResultSelectedObject;
                returnval.ResultSelectedObjectList = new List<graphicDataSourceModule.SelectionData2D.SelectionEntry>(this.ResultSelectedObjectList);

                returnval.SelectionWithGroupObjects = this.SelectionWithGroupObjects;

                // copy interactiveCAD version 2
                returnval.SavedSelectedPointByOsnap.set3D(this.SavedSelectedPointByOsnap);
                returnval.ResultSelectedPointByOsnap.set3D(this.ResultSelectedPointByOsnap);
                returnval.SecondarySelectionPoints = new List<GeoPoint>(this.SecondarySelectionPoints);

                returnval.LastCancelMode = this.LastCancelMode;

                returnval.SelectionWithTGL = this.SelectionWithTGL;

                // copy module selection data
                returnval.SelectionByTypeTable = new Dictionary<System.Type, System.Type>(this.SelectionByTypeTable);
                returnval.SelectionByTypeList = new List<System.Type>(this.SelectionByTypeList);
                returnval.UseSelectionByType = this.UseSelectionByType;
                returnval.UseSelectionByTypePriority = this.UseSelectionByTypePriority;

                // copy normal fields
                returnval._selectionLayers = new Dictionary<object, DrawingLayer>(context.UsedDataSourceModule.MainDataSource.CurrentSelectionLayers);

                returnval.CallSpecialEvent = this.CallSpecialEvent;

                returnval.IsSubfunctionRunnig = this.IsSubfunctionRunnig;

                return returnval;
            }

            /// <summary>
            /// Copies every value from statecopy back into this instance, again into fresh
            /// containers, so one snapshot can be restored more than once. The saved layer
            /// dictionary replaces the main data source's CurrentSelectionLayers. The OwnID and
            /// FLAG_ fields keep their current values.
            /// </summary>
            public void RestoreState(InputHandlerInteractiveState statecopy, graphicInteractiveContext context)
            {
                this.ObjectSelectionActive = statecopy.ObjectSelectionActive;
                this.ObjectSelectionInsideGroupsAndBuffersActive = statecopy.ObjectSelectionInsideGroupsAndBuffersActive;
                this.ObjectSelectionSucceded = statecopy.ObjectSelectionSucceded;

                this.MultipleObjectSelectionActive = statecopy.MultipleObjectSelectionActive;
                this.MultipleObjectSelectionSucceded = statecopy.MultipleObjectSelectionSucceded;

                this.InputCoordActive = statecopy.InputCoordActive;
                this.InputCoordSucceded = statecopy.InputCoordSucceded;
                this.InputCoordSuccededWithPointSnap = statecopy.InputCoordSuccededWithPointSnap;

                this.InputCancelled = statecopy.InputCancelled;

                this.LeftMouseButtonMustCloseInput = statecopy.LeftMouseButtonMustCloseInput;


                this.MouseEventArgs = statecopy.MouseEventArgs;

                this.LastMouseButtonLeft = statecopy.LastMouseButtonLeft;
                this.LastMouseButtonRight = statecopy.LastMouseButtonRight;

                this.MouseCoordX = statecopy.MouseCoordX;
                this.MouseCoordY = statecopy.MouseCoordY;
                this.WorldCoordX = statecopy.WorldCoordX;
                this.WorldCoordY = statecopy.WorldCoordY;
                this.LastWorldCoordX = statecopy.LastWorldCoordX;
                this.LastWorldCoordY = statecopy.LastWorldCoordY;
                this.ResultWorldCoordX = statecopy.ResultWorldCoordX;
                this.ResultWorldCoordY = statecopy.ResultWorldCoordY;
                this.SavedWorldCoordX = statecopy.SavedWorldCoordX;
                this.SavedWorldCoordY = statecopy.SavedWorldCoordY;

                this.SelectedPoint = statecopy.SelectedPoint;
                this.SelectedObject = statecopy.SelectedObject;
                this.LocalObjectSelectionLastSelectedObject = statecopy.LocalObjectSelectionLastSelectedObject;
                this.SelectedObjectList = new List<graphicDataSourceModule.SelectionData2D.SelectionEntry>(statecopy.SelectedObjectList);
                this.SelectedConnectedObjectDictionary = new Dictionary<object, graphicDataSourceModule.SelectionData2D.SelectionEntry>(statecopy.SelectedConnectedObjectDictionary);

                this.ResultSelectedObject = statecopy.ResultSelectedObject;
                this.ResultSelectedObjectList = new List<graphicDataSourceModule.SelectionData2D.SelectionEntry>(statecopy.ResultSelectedObjectList);

                this.SelectionWithGroupObjects = statecopy.SelectionWithGroupObjects;

                // copy interactiveCAD version 2
                this.SavedSelectedPointByOsnap.set3D(statecopy.SavedSelectedPointByOsnap);
                this.ResultSelectedPointByOsnap.set3D(statecopy.ResultSelectedPointByOsnap);
                this.SecondarySelectionPoints = new List<GeoPoint>(statecopy.SecondarySelectionPoints);

                this.LastCancelMode = statecopy.LastCancelMode;

                this.SelectionWithTGL = statecopy.SelectionWithTGL;

                this.SelectionByTypeTable = new Dictionary<Type, Type>(statecopy.SelectionByTypeTable);
                this.SelectionByTypeList = new List<Type>(statecopy.SelectionByTypeList);
                this.UseSelectionByType = statecopy.UseSelectionByType;
                this.UseSelectionByTypePriority = statecopy.UseSelectionByTypePriority;
                // Restoring layers changes the data source that all later IsDisplaylistObjectMatch
                // checks read, not just this state.
                context.UsedDataSourceModule.MainDataSource.CurrentSelectionLayers = new Dictionary<object, DrawingLayer>(statecopy._selectionLayers);

                this.CallSpecialEvent = statecopy.CallSpecialEvent;

                this.IsSubfunctionRunnig = statecopy.IsSubfunctionRunnig;
            }
        }
        #endregion

        #region local variables
        /// <summary>
        /// The one state instance that every public method works on. The UI thread writes it from
        /// mouse events, and the selection task writes it during a pass.
        /// </summary>
        InputHandlerInteractiveState _currentState = new InputHandlerInteractiveState();
        /// <summary>
        /// Set by CallObjectSelectionAndPointSnap when a move arrives while a pass is still
        /// running. Search loops test it and stop early, and the worker then starts over with the
        /// newer cursor.
        /// </summary>
        bool _restartInternalThreadSelectionAndSnap = false;
        /// <summary>
        /// Set by CancelCurrentInput. Search loops stop on it, and the pass then clears its results
        /// instead of reporting them. The worker resets it at the start of each iteration.
        /// </summary>
        bool _cancelSelectionAndSnapThread = false;
        #endregion


        #region context functions
        /// <summary>
        /// Filled in a chain by SetCurrentContext: context, then module, then the main data source,
        /// then the active view. The input methods dereference CurrentContext without a null check.
        /// </summary>
        public graphicInteractiveContext CurrentContext;
        public graphicDataView CurrentDataView;
        public graphicDataSource CurrentDataSource;
        public graphicDataSourceModule CurrentDataSourceModule;

        /// <summary>
        /// Last constructed handler. Each new instance replaces it, and _Instance returns it.
        /// </summary>
        static InputHandlerInteractive _instance = null;
        #endregion

        #region mouse wheel functions

        /// <summary>
        /// Only stored and returned here; the wheel action gets its delta as an argument instead.
        /// </summary>
        public double CurrentMouseWheelDelta = 0;

        /// <summary>
        /// Optional callback run by CallMouseWheelAction. While null, HasMouseWheelAction reports
        /// false.
        /// </summary>
        public Action<MouseWheelData> UserDefinedWheelAction;


        #endregion

        #region wait loop for interactive input


        /// <summary>
        /// Nesting depth of SuspendAndWait. It rises on entry and falls on exit, because the
        /// message pump can start another input while one is waiting.
        /// </summary>
        int WaitLoopCounter;

        /// <summary>
        /// Deepest nesting reached since the depth last returned to zero. It lets an outer wait
        /// tell that an inner wait ran before a context cancel.
        /// </summary>
        int HeighestWaitLoopCounter;
        /// <summary>
        /// Each Set releases exactly one WaitOne and then resets itself, so one signal ends one
        /// wait.
        /// </summary>
        System.Threading.AutoResetEvent waitEvent = new AutoResetEvent(false);

        /// <summary>
        /// Delegate type used to run WaitingMethod through BeginInvoke, so the blocking wait does
        /// not run on the UI thread.
        /// </summary>
        delegate void MethodDelegate();
        #endregion


        /// <summary>
        /// Identity of the handler itself, separate from the Guid carried by each state instance.
        /// </summary>
        private Guid _ownID = System.Guid.NewGuid();

        public Guid OwnID
        {
            get => _ownID;
            set => _ownID = value;
        }

        #region constructor
        /// <summary>
        /// The constructor registers this object as the static instance. Constructing a second
        /// handler redirects _Instance to it.
        /// </summary>
        public InputHandlerInteractive()
        {
            _instance = this;
        }
        #endregion

        #region GetFlags and GetData
        /// <summary>
        /// Read by the pass after its search to decide whether to drop its results instead of
        /// reporting them.
        /// </summary>
        public bool HasSelectionAndSnapCancelled { get => _cancelSelectionAndSnapThread; }

        public bool HasSelectionAndSnapRestart { get => _restartInternalThreadSelectionAndSnap; }

        /// <summary>
        /// The single test placed at every cancellation point of the search. It stops a loop for
        /// both a user cancel and a superseded pass.
        /// </summary>
        public bool HasSelectionAndSnapCancelledOrRestart { get => (_restartInternalThreadSelectionAndSnap || _cancelSelectionAndSnapThread); }

        public InputHandlerInteractiveState CurrentState { get => _currentState; }

        #endregion

        #region set data
        /// <summary>
        /// Sets the view and its data source, but leaves the context and module fields as they are.
        /// </summary>
        public void SetDataView(graphicDataView view)
        {
            CurrentDataView = view;
            CurrentDataSource = view.DataSource;
        }

        /// <summary>
        /// Overwrites any view set by SetDataView with the data source's active view. This must run
        /// before SelectObject, PickPoint or MouseMove, which all dereference CurrentContext.
        /// </summary>
        public void SetCurrentContext(graphicInteractiveContext context)
        {
            CurrentContext = context;
            CurrentDataSourceModule = context.UsedDataSourceModule;
            CurrentDataSource = CurrentDataSourceModule.MainDataSource;
            CurrentDataView = CurrentDataSource.CurrentActiveDataView;
        }

        /// <summary>
        /// Marks the context inactive, so IsInteractiveContextActive turns false, and clears the
        /// flags. The reference is kept, and a null CurrentContext throws here.
        /// </summary>
        public void ClearCurrentContext(bool onStartContext = true)
        {
            CurrentContext.IsContextActive = false;
            ResetAllFlags(onStartContext);
        }
        #endregion

        #region select data get and set functions

        /// <summary>
        /// True after any point pass has run during the input, snapped or not. A right click clears
        /// it.
        /// </summary>
        public bool GetHasPerformInputCoord()
        {
            return _currentState.InputCoordSucceded;
        }

        /// <summary>
        /// True only if the last point pass snapped to a point, and cleared by a right click or a
        /// new pass.
        /// </summary>
        public bool GetHasPerformInputCoordWithPointSnap()
        {
            return _currentState.InputCoordSuccededWithPointSnap;
        }

        /// <summary>
        /// Reflects the button of the last mouse-down, which is how PickPoint tells a left-click
        /// commit from a right-click cancel.
        /// </summary>
        public bool GetLastMouseButtonLeft()
        {
            return _currentState.LastMouseButtonLeft;
        }

        // returns the coordinates of the selected point
        public void GetSelectedCoord(out double xc, out double yc)
        {
            // These hold the coordinate committed at the last left mouse-down, or the raw cursor
            // if a move came afterwards.
            xc = _currentState.ResultWorldCoordX;
            yc = _currentState.ResultWorldCoordY;
        }

        #endregion

        #region snap functions

        // gets the current position of the mouse cursor in world coordinates
        public double GetWorldCoordX()
        {
            // After a snap pass this holds the snapped position, not the raw cursor.
            return _currentState.WorldCoordX;
        }

        // gets the current position of the mouse cursor in world coordinates
        public double GetWorldCoordY()
        {
            return _currentState.WorldCoordY;
        }

        // gets the current position of the selected point in world coordinates
        public double GetResultWorldCoordX()
        {
            return _currentState.ResultWorldCoordX;
        }

        // gets the current position of the selected point in world coordinates
        public double GetResultWorldCoordY()
        {
            return _currentState.ResultWorldCoordY;
        }

        /// <summary>
        /// One world-unit radius serves both object hits in ObjectSelection and point snapping in
        /// InternalPointSelection.
        /// </summary>
        public double GetSelectionRadius()
        {
            return CurrentDataSource.SelectionRadiusWCS;
        }

        public void SetSelectionRadius(double value)
        {
            CurrentDataSource.SelectionRadiusWCS = value;
        }

        public double GetSelectionRadiusVCS()
        {
            return CurrentDataSource.SelectionRadiusVCS;
        }

        public void SetSelectionRadiusVCS(double value)
        {
            CurrentDataSource.SelectionRadiusVCS = value;
        }

        #endregion

        #region search tool object selection get functions

        /// <summary>
        /// Keeps one entry per connected object. A new entry is added when the object has none, or
        /// replaces the old one when its SelectionDistance is strictly smaller. Example: an old
        /// entry at 2.0 is replaced by one at 1.5, but a new entry at 2.0 is ignored, so ties keep
        /// the first. If Add throws, the dictionary is replaced by a fresh one holding only this
        /// entry, which drops earlier hits. A second failure is swallowed.
        /// </summary>
        public void AddSelectionEntry(graphicDataSourceModule.SelectionData2D.SelectionEntry newentry)
        {
            bool addobj = false;

            object connectedobj = newentry.GetConnectedObject();

            // Lookups use the dictionary's reference comparer, so only the very same connected
            // object counts as a duplicate.
            if (_currentState.SelectedConnectedObjectDictionary.TryGetValue(connectedobj, out var oldentry))
            {
                if (newentry.SelectionDistance < oldentry.SelectionDistance)
                {
                    var removeflag = _currentState.SelectedConnectedObjectDictionary.Remove(connectedobj);
                    addobj = true;
                }
            }
            else
            {
                addobj = true;
            }

            if (addobj)
            {
                try
                {
                    _currentState.SelectedConnectedObjectDictionary.Add(connectedobj, newentry);
                }
                catch
                {
                    try
                    {
                        _currentState.SelectedConnectedObjectDictionary = new Dictionary<object, graphicDataSourceModule.SelectionData2D.SelectionEntry>();
                        _currentState.SelectedConnectedObjectDictionary.Add(connectedobj, newentry);
                    }
                    catch
                    {
                    }
                }
            }
        }

        public graphicDataSourceModule.SelectionData2D.SelectionEntry GetResultSelectedObject()
        {
            return _currentState.ResultSelectedObject;
        }

        /// <summary>
        /// Returns the live list itself. ResetSelectionState clears it in place at the start of
        /// every pass, so a caller holding this reference sees it emptied.
        /// </summary>
        public List<graphicDataSourceModule.SelectionData2D.SelectionEntry> GetResultSelectedObjectList()
        {
            return _currentState.ResultSelectedObjectList;
        }

        public void ClearResultSelectedObjectList()
        {
            // Clears the results only. The working list, the dictionary and the last selected
            // object stay as they are.
            _currentState.ResultSelectedObjectList.Clear();
            _currentState.ResultSelectedObject = null;
        }

        public int GetResultSelectedObjectsCount()
        {
            return _currentState.ResultSelectedObjectList.Count;
        }

        /// <summary>
        /// Returns the state's own object, which later set3D calls overwrite in place.
        /// </summary>
        public GeoPoint3D GetSelectedPointByOsnap()
        {
            return _currentState.ResultSelectedPointByOsnap;
        }

        /// <summary>
        /// Live list, cleared at the start of the next pass.
        /// </summary>
        public List<GeoPoint> GetSecondarySelectionPoints()
        {
            return _currentState.SecondarySelectionPoints;
        }

        public void SetPerformSelectionWithGroupObjects(bool mode)
        {
            _currentState.SelectionWithGroupObjects = mode;
        }

        public CancelMode GetCancelMode()
        {
            return _currentState.LastCancelMode;
        }

        public void SetCancelMode(CancelMode mode)
        {
            _currentState.LastCancelMode = mode;
        }

        /// <summary>
        /// Switches ObjectSelection between searching only the TGL lists and searching all display
        /// lists and buffers.
        /// </summary>
        public void SetPerformSelectionWithTGL(bool mode) => _currentState.SelectionWithTGL = mode;

        #endregion

        #region selection composition functions

        // resets all selection by layout and selection by class restrictions
        public void InitSelection()
        {
            // Type filters live in the state and layer filters in the data source, so both are
            // reset here.
            InitSelectionByType();
            InitSelectionByLayer();
        }

        // resets the selection by type selection structure
        public void InitSelectionByType()
        {
            _currentState.SelectionByTypeTable.Clear();
            _currentState.SelectionByTypeList.Clear();
            _currentState.UseSelectionByType = false;
            _currentState.UseSelectionByTypePriority = false;
        }

        // resets the data for selecting by layer
        public void InitSelectionByLayer()
        {
            // Layer restrictions are kept by the data source, which is also what SaveState
            // captures and RestoreState replaces.
            CurrentDataSource.SetSelectionLayerOff();
        }

        public void SetSelectionByTypeOn()
        {
            _currentState.UseSelectionByType = true;
        }

        public void SetSelectionByTypeOff()
        {
            _currentState.UseSelectionByType = false;
        }

        public void AddSelectionByType(string addtypename)
        {
            // The name is resolved by TypeTool and the result is passed on. A null result would
            // reach the dictionary lookup in the Type overload.
            Type addtype = TypeTool.GetTypeByName(addtypename);
            AddSelectionByType(addtype);
        }

        public void AddSelectionByTypes(params string[] addtypenames)
        {
            foreach (var thisname in addtypenames)
            {
                AddSelectionByType(thisname);
            }
        }

        /// <summary>
        /// Adds the type once, so list order stays first-insertion order, which the priority sort
        /// depends on. Type filtering is switched on every time, even when the type was already
        /// present.
        /// </summary>
        public void AddSelectionByType(Type addtype)
        {
            if (!_currentState.SelectionByTypeTable.ContainsKey(addtype))
            {
                // add a new link between both types
                _currentState.SelectionByTypeTable.Add(addtype, addtype);

                // add a new entry at the end of the list
                _currentState.SelectionByTypeList.Add(addtype);
            }

            SetSelectionByTypeOn();
        }

        public void AddSelectionByTypes(params Type[] addtypes)
        {
            foreach (var thisname in addtypes)
            {
                AddSelectionByType(thisname);
            }
        }

        /// <summary>
        /// Replaces any earlier filter with exactly these types in the given order and turns on
        /// priority sorting. Example: with [Line, Circle], hits whose exact type is Line sort
        /// before Circle hits, and both sort before hits of any other type.
        /// </summary>
        public void AddSelectionByTypesWithPriority(params Type[] addtypes)
        {
            InitSelectionByType();

            foreach (var thisname in addtypes)
            {
                AddSelectionByType(thisname);
            }

            _currentState.UseSelectionByTypePriority = true;
        }

        /// <summary>
        /// List form of the priority setup above, with the same reset, ordering and flag.
        /// </summary>
        public void AddSelectionByTypesWithPriority(List<Type> addtypes)
        {
            InitSelectionByType();

            foreach (var thisname in addtypes)
            {
                AddSelectionByType(thisname);
            }

            _currentState.UseSelectionByTypePriority = true;
        }

        /// <summary>
        /// The layer restriction is stored in the data source. InitSelectionByLayer turns it off
        /// again.
        /// </summary>
        public void UseSelectionLayer(object layer)
        {
            CurrentDataSource.SetSelectionLayerOn(layer);
        }

        /// <summary>
        /// Accepts everything when no data source is set. Otherwise the object must pass the data
        /// source's layer check and the type check on its connected object. A null connected object
        /// passes the type check.
        /// </summary>
        public bool IsDisplaylistObjectMatch(displayListVisibleObjectBase checkobj)
        {
            if (CurrentDataSource == null) return true;

            if (!CurrentDataSource.IsObjectInCurrentSelectionLayers(checkobj)) return false;
            if (!IsConnectedObjectInSelectionByType(checkobj.GetConnectedObject())) return false;

            return true;
        }

        /// <summary>
        /// Accepts when the runtime type equals a listed type or is a subclass of one.
        /// Type.IsSubclassOf ignores interfaces, so the object's interfaces are also checked
        /// against each entry. Example: with [Shape], Circle : Shape passes through the subclass
        /// test. With [IDrawable], a Circle implementing IDrawable passes through the interface
        /// loop.
        /// </summary>
        public bool IsConnectedObjectInSelectionByType(object checkobj)
        {
            // Null objects and disabled type filtering both pass, so an empty filter never rejects
            // anything.
            if (checkobj == null) return true;

            if (!_currentState.UseSelectionByType) return true;

            bool addobj = false;

            foreach (var curobj in _currentState.SelectionByTypeList)
            {
                var objtype = checkobj.GetType();
                if (objtype.Equals(curobj))
                {
                    addobj = true;
                    break;
                }
                else if (objtype.IsSubclassOf(curobj))
                {
                    addobj = true;
                    break;
                }
                else
                {
                    var interfacelist = objtype.GetInterfaces();
                    foreach (var curiface in interfacelist)
                    {
                        if (curiface.Equals(curobj))
                        {
                            addobj = true;
                            break;
                        }
                        else if (curiface.IsSubclassOf(curobj))
                        {
                            addobj = true;
                            break;
                        }
                    }
                }
            }

            return addobj;
        }

        #endregion

        #region interactive events from input handler

        // is called by the input handler if the delegate function has been canceled via mouse or key.
        public void CancelCurrentInput()
        {
            // Flags are set before the wait is released so the waiting caller sees the cancel as
            // soon as it wakes. The cancel flag also stops any pass that is running.
            _currentState.InputCancelled = true;
            _currentState.FLAG_HAS_Cancelled = true;
            _currentState.LastCancelMode = CancelMode.CanceledByUser;
            _cancelSelectionAndSnapThread = true;
            EndWaiting();
        }

        public bool GetCallSpecialEvent()
        {
            return _currentState.CallSpecialEvent;
        }

        public void CallSpecialEvent()
        {
            // The flag is set before EndWaiting, so SelectObject and MouseMove report the special
            // event instead of a normal outcome.
            _currentState.CallSpecialEvent = true;
            EndWaiting();
        }
        #endregion

        #region get static instance
        public static InputHandlerInteractive _Instance
        {
            get
            {
                return _instance;
            }
        }
        #endregion

        #region interactive contextual events from GraphicInputHandlerInterface

        // is called by the view control if a key is pressed
        public bool EventKeyDown(GraphicInputHandlerKeyDown data)
        {
            // Keys go to the context's key delegate only while a context is set. The return value
            // reports whether one was.
            if (CurrentContext != null)
            {
                CurrentContext.KeyDelegate(data.args);
                return true;
            }
            return false;
        }

        // is called by the view control if a key is released
        public bool EventKeyUp(GraphicInputHandlerKeyUp data)
        {
            // Key releases and hovers are never handled here, so both return false.
            return false;
        }

        // is called by the view control if the mouse hovers
        public bool EventMouseHover(EventArgs e)
        {
            return false;
        }

        // is called by the view control if the mouse pointer leaves the view
        public bool EventMouseLeave()
        {
            // Forwards leaving the view to the context, and returns true only when a context
            // exists.
            if (CurrentContext != null)
            {
                CurrentContext.MouseLeaveEvent();
                return true;
            }

            return false;
        }

        // is called by the view control if the mouse button is pressed
        public bool EventMouseDown(GraphicInputHandlerMouseDownData data)
        {
            // returnval stays true unless a left click arrives while left clicks must not close
            // the input. It chooses between ending the wait and passing the click to dragging.
            bool returnval = true;

            // Both button flags are cleared first, so buttons other than left and right leave both
            // false.
            _currentState.LastMouseButtonLeft = false;
            _currentState.LastMouseButtonRight = false;

            if (data.Args.Button == MouseButtons.Left)
            {
                // In closing mode the context stops input and dragging before the coordinate is
                // committed.
                if (_currentState.LeftMouseButtonMustCloseInput)
                {
                    if (CurrentContext != null)
                    {
                        CurrentContext.StopInputFunctionAndDragging();
                    }
                }
                // Commits the saved position, which a completed snap pass may have moved onto a
                // point. A click that arrives before the pass finishes commits the raw cursor
                // instead.
                _currentState.ResultWorldCoordX = _currentState.SavedWorldCoordX;
                _currentState.ResultWorldCoordY = _currentState.SavedWorldCoordY;

                _currentState.ResultSelectedPointByOsnap.set3D(_currentState.SavedSelectedPointByOsnap);

                _currentState.LastMouseButtonLeft = true;
                // In non-closing mode the left click does not end the input; it is routed to
                // dragging below.
                if (!_currentState.LeftMouseButtonMustCloseInput)
                {
                    returnval = false;
                }
            }
            else if (data.Args.Button == MouseButtons.Right)
            {
                // A right click cancels. Every success flag is cleared, so PickPoint and
                // SelectObject report failure after the wait.
                _currentState.LastMouseButtonRight = true;

                _currentState.InputCoordSucceded = false;
                _currentState.InputCoordSuccededWithPointSnap = false;
                _currentState.ObjectSelectionSucceded = false;
                _currentState.MultipleObjectSelectionSucceded = false;

                _currentState.LastCancelMode = CancelMode.CanceledByUser;
            }

            // The dragging connection gets the pressed button's arguments; EventMouseUp clears
            // them again.
            if (CurrentContext != null)
            {
                if (CurrentContext.CurrentDraggingConnection != null)
                {
                    CurrentContext.CurrentDraggingConnection.MouseEventArgs = data.Args;
                }
            }

            // Every mouse-down other than a non-closing left click releases the waiting input
            // method. It returns true only if the context is still active.
            if (returnval)
            {
                EndWaiting();

                if (IsInteractiveContextActive())
                {
                    return true;
                }
            }
            else
            {
                // A non-closing left click becomes one dragging step, with redraw and not as a
                // selection loop, and the wait goes on. Without an active context the wait is
                // ended anyway.
                if (IsInteractiveContextActive())
                {
                    RecallDraggingLoop(true, false);
                    return true;
                }
                else
                {
                    EndWaiting();
                }
            }
            return false;
        }

        /// <summary>
        /// True only with a context that is set and marked active; ClearCurrentContext clears the
        /// mark.
        /// </summary>
        public bool IsInteractiveContextActive()
        {
            return (CurrentContext != null && CurrentContext.IsContextActive);
        }

        // is called by the view control if the mouse moves
        public bool EventMouseMove(GraphicInputHandlerMouseMoveData mousedata)
        {
            // store mouse position inside this class
            _currentState.WorldCoordX = mousedata.WorldCoordX;
            // Result and saved coordinates are overwritten with the raw cursor on every move. A
            // running snap pass may then move the saved pair onto a point before the next click.
            _currentState.WorldCoordY = mousedata.WorldCoordY;

            _currentState.MouseCoordX = mousedata.MouseCoordX;
            _currentState.MouseCoordY = mousedata.MouseCoordY;

            _currentState.ResultWorldCoordX = mousedata.WorldCoordX;
            _currentState.ResultWorldCoordY = mousedata.WorldCoordY;

            _currentState.SavedWorldCoordX = mousedata.WorldCoordX;
            _currentState.SavedWorldCoordY = mousedata.WorldCoordY;

            // check for search of snap point and object selection
            if (_currentState.ObjectSelectionActive || _currentState.InputCoordActive)
            {
                // While a selection or coordinate input is pending, dragging is not called here.
                // The pass reaches the dragging connection later through
                // MainThreadPerformCallAfterObjectSelection.
                var retval = this.CallObjectSelectionAndPointSnap();
            }
            else
            {
                // handover new position to dragging
                var retdrag = RecallDraggingLoop(true);
            }

            // perform coordinate text update
            global::solsaBex.InterfaceProjectManagement.Instance.IF_PerformDrawCoordText(_currentState.WorldCoordX, _currentState.WorldCoordY, 0, 0);

            // Always returns false, whichever branch ran.
            return false;
        }

        public void SetMouseWheelDelta(double delta)
        {
            CurrentMouseWheelDelta = delta;
        }

        public double GetMouseWheelDelta()
        {
            return CurrentMouseWheelDelta;
        }

        public bool HasMouseWheelAction()
        {
            return (UserDefinedWheelAction != null);
        }

        /// <summary>
        /// Builds the wheel data from the delta and the modifier state, runs the action, and
        /// returns the Handled value the action left. With no action it returns false. AltGr
        /// reports as Alt plus Control, so ALT_Pressed is also true while AltGr is held.
        /// </summary>
        public bool CallMouseWheelAction(double delta)
        {
            if (UserDefinedWheelAction != null)
            {
                MouseWheelData currentwheelparms = new MouseWheelData();
                currentwheelparms.Delta = delta;

                currentwheelparms.ALT_Pressed = InputHandlerInteractive.IsALTPressed();
                currentwheelparms.ALTGR_Pressed = InputHandlerInteractive.IsALTGRPressed();
                currentwheelparms.SHIFT_Pressed = InputHandlerInteractive.IsSHIFTPressed();

                UserDefinedWheelAction(currentwheelparms);

                return currentwheelparms.Handled;
            }

            return false;
        }

        public void SetMouseWheelAction(Action<MouseWheelData> action)
        {
            UserDefinedWheelAction = action;
        }

        public void RemoveMouseWheelAction()
        {
            UserDefinedWheelAction = null;
        }

        #endregion

        #region recall functions

        /// <summary>
        /// Passes the stored view and world coordinates, which may be snapped, to the dragging
        /// connection. It does so only while dragging is active, and first marks the context to
        /// recall its dragging function. Returns whether anything was forwarded.
        /// </summary>
        public bool RecallDraggingLoop(bool performRedraw, bool isSelectionLoop = false)
        {
            if (CurrentContext != null)
            {
                if (CurrentContext.CurrentDraggingConnection.IsDraggingActive)
                {
                    CurrentContext.FlagRecallDraggingFunction = true;
                    // isSelectionLoop lets the dragging connection tell a click-driven step from a
                    // plain mouse move.
                    CurrentContext.CurrentDraggingConnection.ProcessEventMouseMove(_currentState.MouseCoordX, _currentState.MouseCoordY,
                        _currentState.WorldCoordX, _currentState.WorldCoordY, performRedraw, isSelectionLoop);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike RecallDraggingLoop, this switches dragging on first, so the step is always
        /// forwarded while a context exists.
        /// </summary>
        public bool ForceRecallDraggingLoop(bool performRedraw)
        {
            if (CurrentContext != null)
            {
                CurrentContext.CurrentDraggingConnection.IsDraggingActive = true;
                CurrentContext.FlagRecallDraggingFunction = true;

                CurrentContext.CurrentDraggingConnection.ProcessEventMouseMove(_currentState.MouseCoordX, _currentState.MouseCoordY,
                    _currentState.WorldCoordX, _currentState.WorldCoordY, performRedraw, false);

                return true;
            }
            return false;
        }

        // calls recalldraggingloop or object selection and point snap
        public bool RecallSelectionOrDragging(bool performRedraw)
        {
            // Same branching as EventMouseMove. When a pass is started, the result is false unless
            // the STRG shortcut sent the cursor straight to dragging.
            if (_currentState.ObjectSelectionActive || _currentState.InputCoordActive)
            {
                return CallObjectSelectionAndPointSnap();
            }
            else
            {
                return RecallDraggingLoop(performRedraw);
            }
        }

        #endregion

        #region mouse up events

        // is called by the view control if the mouse button is released
        public bool EventMouseUp(GraphicInputHandlerMouseUpData data)
        {
            // Clears the button arguments given to dragging at mouse-down, so later moves are seen
            // without a pressed button.
            if (CurrentContext != null)
            {
                if (CurrentContext.CurrentDraggingConnection != null)
                {
                    CurrentContext.CurrentDraggingConnection.MouseEventArgs = null;
                }
            }

            // check, if closing an input is expected at all 
            if (!_currentState.LeftMouseButtonMustCloseInput)
            {
                // Only in non-closing mode does any button release end the input and release the
                // wait. In closing mode the mouse-down already did that.
                CurrentContext.StopInputFunctionAndDragging();
                EndWaiting();
                return true;
            }
            return false;
        }


        #endregion

        #region Wait/Abort Functions

        public void SuspendAndWait()
        {
            // Depth is raised before waiting, so a nested input started from the message pump
            // below sees a higher value.
            WaitLoopCounter++;

            // The caller is on the UI thread, and blocking it directly would stop the mouse events
            // that end the wait. The wait therefore runs on another thread while this thread keeps
            // pumping messages.
            _currentState.IsSubfunctionRunnig = true;

            // enter a wait loop till an event action in InteractiveGraphicViewInput or SnapCalculationWorker happens
            CurrentDataView.SetFocusToControl();

            // Any Set from before this wait, such as a click made between two inputs, is dropped.
            waitEvent.Reset();

            // BeginInvoke runs WaitingMethod on a thread-pool thread, and IsCompleted turns true
            // once the wait event has been set.
            MethodDelegate wt = new MethodDelegate(WaitingMethod);
            IAsyncResult waitResult = wt.BeginInvoke(null, null);

            // Each 5 ms sleep is followed by DoEvents, so mouse, key and Invoke messages,
            // including results from the selection task, are handled while the caller stays
            // blocked.
            System.Windows.Forms.Application.DoEvents();

            while (!waitResult.IsCompleted)
            {
                System.Threading.Thread.Sleep(5);
                System.Windows.Forms.Application.DoEvents();
            }

            // EndInvoke completes the asynchronous call once the wait has returned.
            wt.EndInvoke(waitResult);

            // Records the deepest nesting seen. Example: an outer wait at depth 1 and an inner one
            // at depth 2 give a maximum of 2.
            HeighestWaitLoopCounter = Math.Max(WaitLoopCounter, HeighestWaitLoopCounter);

            // On a context cancel, only a wait below the deepest level is marked cancelled.
            // Example: the outer call wakes with depth 1 after an inner depth-2 wait ran, and 1 <
            // 2, so it is marked CanceledByUser.
            if (CurrentContext.CancelRunningContext)
            {
                if (WaitLoopCounter < HeighestWaitLoopCounter)
                {
                    _currentState.FLAG_HAS_Cancelled = true;
                    _currentState.LastCancelMode = CancelMode.CanceledByUser;
                }
            }

            // The flag falls back to false even if a nested wait is still counted, since this call
            // has finished waiting.
            _currentState.IsSubfunctionRunnig = false;

            // Once the outermost wait returns, the maximum is cleared so the next input starts
            // counting fresh.
            WaitLoopCounter--;
            if (WaitLoopCounter == 0)
            {
                HeighestWaitLoopCounter = 0;
            }

            // if context is regularly canceled, perform the action at cancel context, now
            if (CurrentContext.CancelRunningContext)
            {
                // The close action is moved into ActionAtCloseContextSecond and cleared, so it is
                // handed over only once. The input is also marked cancelled by the user.
                if (CurrentContext.ActionAtCloseContext != null)
                {
                    _currentState.FLAG_HAS_Cancelled = true;
                    _currentState.LastCancelMode = CancelMode.CanceledByUser;

                    CurrentContext.ActionAtCloseContextSecond = CurrentContext.ActionAtCloseContext;
                    CurrentContext.ActionAtCloseContext = null;
                }
            }
        }


        /// <summary>
        /// Clears only the running flag. It does not set the wait event, so a blocked
        /// SuspendAndWait keeps waiting.
        /// </summary>
        public void Abort()
        {
            _currentState.IsSubfunctionRunnig = false;
        }

        /// <summary>
        /// Blocks the pool thread until EndWaiting sets the event, which completes the asynchronous
        /// call SuspendAndWait is polling.
        /// </summary>
        private void WaitingMethod()
        {
            bool retval = waitEvent.WaitOne();
        }

        /// <summary>
        /// Set stays signalled on an AutoResetEvent until one waiter consumes it, so a call made
        /// while nobody is waiting releases the next wait right away, unless SuspendAndWait resets
        /// the event first.
        /// </summary>
        public void EndWaiting()
        {
            var success = waitEvent.Set();
        }


        #endregion

        #region methods for interactive subfunctions

        /// <summary>
        /// Clears the activity and outcome flags and the remembered last selection, and restores
        /// left-click closing. It leaves coordinates, selection collections, type filters and FLAG_
        /// fields untouched, and the cancel mode always ends as NotCanceled.
        /// </summary>
        public void ResetAllFlags(bool onStartContext = true)
        {
            // reset state data
            _currentState.LocalObjectSelectionLastSelectedObject = null;

            // Clearing the active flags stops mouse moves from starting new passes until an input
            // method sets them again.
            _currentState.InputCoordActive = false;
            _currentState.InputCoordSucceded = false;
            _currentState.InputCoordSuccededWithPointSnap = false;

            _currentState.ObjectSelectionActive = false;
            _currentState.ObjectSelectionInsideGroupsAndBuffersActive = false;
            _currentState.ObjectSelectionSucceded = false;

            _currentState.MultipleObjectSelectionActive = false;
            _currentState.MultipleObjectSelectionSucceded = false;

            _currentState.CallSpecialEvent = false;

            _currentState.InputCancelled = false;

            _currentState.LastCancelMode = CancelMode.NotCanceled;

            _currentState.LeftMouseButtonMustCloseInput = true;

            if (onStartContext)
            {
                _currentState.LastCancelMode = CancelMode.NotCanceled;
            }
        }

        /// <summary>
        /// Set through ObjectSelectionStateChanged(false). While it is true, a pass drops the
        /// selection without searching. SelectObject clears it after reporting failure.
        /// </summary>
        bool ObjectSelectionCancelledByUser = false;

        public void ObjectSelectionStateChanged(bool isactive)
        {
            if (isactive)
            {
                ObjectSelectionCancelledByUser = false;
            }
            else
            {
                ObjectSelectionCancelledByUser = true;
            }
        }


        #endregion
        #region methods for single object selection

        /// <summary>
        /// Starts input, resets flags, requests object selection together with optional coordinate
        /// and multiple selection, and sends the current position to dragging. It then waits for a
        /// click or cancel and stops input. The result is whichever outcome the last completed pass
        /// left, since a click itself starts no search. It returns true for a special event or a
        /// successful selection.
        /// </summary>
        public bool SelectObject(bool performInputCoord, bool performMultipleSelection, bool performSelectDisplaylistObject)
        {
            // adapt interface mouse event to Selection data
            CurrentContext.StartInputFunctionAndDragging();

            // reset all flags
            ResetAllFlags(true);

            // Request flags are set after the reset and before the wait. From this point every
            // mouse move starts a selection pass.
            _currentState.ObjectSelectionActive = true;
            _currentState.MultipleObjectSelectionActive = performMultipleSelection;
            _currentState.InputCoordActive = performInputCoord;
            _currentState.ObjectSelectionInsideGroupsAndBuffersActive = performSelectDisplaylistObject;

            bool retval = RecallDraggingLoop(true);

            // wait till the thread has stopped
            SuspendAndWait();

            // exit interaction mode
            CurrentContext.StopInputFunctionAndDragging();

            // A user cancel of the selection overrides any hit found by the last pass. The flag is
            // cleared so the next selection starts normally.
            if (ObjectSelectionCancelledByUser)
            {
                _currentState.ObjectSelectionSucceded = false;
                ObjectSelectionCancelledByUser = false;
            }

            if (_currentState.CallSpecialEvent) return true;

            if (_currentState.ObjectSelectionSucceded) return true;

            return false;
        }
        #endregion
        #region methods for single object selection without input

        /// <summary>
        /// Runs a selection on the calling thread without waiting for input, at given world
        /// coordinates and the current radius. On success SelectedObject holds the nearest entry
        /// after sorting. ObjectSelectionActive stays true afterwards.
        /// </summary>
        public bool SelectObject(double worldx, double worldy)
        {
            _currentState.WorldCoordX = worldx;
            _currentState.WorldCoordY = worldy;
            _currentState.ObjectSelectionActive = true;

            if (ObjectSelection(_currentState.WorldCoordX, _currentState.WorldCoordY, GetSelectionRadius()))
            {
                // ObjectSelection fills only the dictionary, so the list is rebuilt and sorted
                // here before the first entry is taken.
                _currentState.SelectedObjectList = _currentState.SelectedConnectedObjectDictionary.Values.ToList();
                SortSelectedObjects();
                _currentState.SelectedObject = _currentState.SelectedObjectList.First();
                return true;
            }
            return false;
        }

        #endregion
        #region methods for PickPoint input

        /// <summary>
        /// Waits for a coordinate input and returns it in px and py only when the input was not
        /// cancelled, a point pass ran, and a left click ended it. Otherwise both stay 0 and the
        /// result is false.
        /// </summary>
        public bool PickPoint(out double px, out double py, bool osnap)
        {
            px = 0;
            py = 0;

            // adapt interface mouse event to Selection data
            CurrentContext.StartInputFunctionAndDragging();

            // reset all flags
            ResetAllFlags(true);

            // Only coordinate input is requested, so passes skip object search and only record and
            // snap the cursor.
            _currentState.InputCoordActive = true;

            RecallDraggingLoop(true);

            // wait till the thread has stopped
            SuspendAndWait();

            // exit interaction mode
            CurrentContext.StopInputFunctionAndDragging();

            if (!_currentState.InputCancelled)
            {
                // A right click clears InputCoordSucceded and sets the right-button flag, so
                // either test here turns it into a failure.
                if (_currentState.InputCoordSucceded
                    && _currentState.LastMouseButtonLeft)
                {
                    px = _currentState.ResultWorldCoordX;
                    py = _currentState.ResultWorldCoordY;
                    return true;
                }
            }

            return false;
        }

        #endregion
        #region methods for MouseMove input

        /// <summary>
        /// Waits for any ending event and reports its kind: a special event first, then a cancel
        /// flag, then a user cancel mode such as a right click. Any other end counts as a plain
        /// mouse-move input.
        /// </summary>
        public InputKind MouseMove(bool leftMouseButtonNoInput)
        {
            // adapt interface mouse event to Selection data
            CurrentContext.StartInputFunctionAndDragging();

            // reset all flags
            ResetAllFlags(true);

            // With this option, left clicks become dragging steps and the input ends at mouse-up
            // (see EventMouseDown and EventMouseUp).
            if (leftMouseButtonNoInput)
            {
                _currentState.LeftMouseButtonMustCloseInput = false;
            }

            RecallDraggingLoop(true);

            // wait till the thread has stopped
            SuspendAndWait();

            // exit interaction mode
            CurrentContext?.StopInputFunctionAndDragging();

            if (_currentState.CallSpecialEvent) return InputKind.InputSpecialEvent;

            if (_currentState.InputCancelled) return InputKind.InputCanceled;

            // A right click sets CanceledByUser without setting InputCancelled, so this test is
            // what reports it as a cancel.
            if (_currentState.LastCancelMode == CancelMode.CanceledByUser) return InputKind.InputCanceled;

            return InputKind.InputMouseMove;
        }

        #endregion

        #region object selection functions

        /// <summary>
        /// Queries the point index within three radii. A point strictly inside the current radius
        /// becomes the hit, and the radius shrinks to its distance. Any other point inside three
        /// radii is added to secondarypoints. Example: radius 1 and points at 0.8, 0.5, 0.7, 2.0
        /// give a hit at 0.8, then 0.5; 0.7 and 2.0 become secondary, and 0.8 does not. selectx and
        /// selecty change only on a hit.
        /// </summary>
        public bool InternalPointSelection(double mousex, double mousey, double searchradius, ref double selectx, ref double selecty, out InterfacePointBase selobj, List<GeoPoint> secondarypoints)
        {
            double distobj;

            GeoTool pointtool = GeoTool.Get();
            selobj = null;

            GeoSearchTool2D istoolPoint;
            // Without a ready point index nothing is searched and the result is false.
            if ((istoolPoint = CurrentContext.UsedDataSourceModule.MainDataSource.PointSearchDataReady) != null)
            {
                var selectionradius = searchradius;
                // The wider radius also collects nearby points for secondary display.
                double secondaryradius = (selectionradius * 3);

                List<object> foundobjects = new List<object>();

                if (istoolPoint.GetObjectsByPoint(mousex, mousey, secondaryradius, ref foundobjects, true))
                {
                    foreach (var curobj in foundobjects)
                    {
                        // A superseded or cancelled pass stops scanning, and the best point found
                        // so far is kept.
                        if (HasSelectionAndSnapCancelledOrRestart)
                            break;

                        var point = curobj as InterfacePointBase;

                        distobj = pointtool.CoordDistance2D(point.X, point.Y, mousex, mousey);

                        // The radius shrinks with each hit, so a later point must be strictly
                        // closer to replace the current one.
                        if (distobj < selectionradius)
                        {
                            selectionradius = distobj;
                            selectx = point.X;
                            selecty = point.Y;
                            selobj = point;
                        }
                        else if (distobj < secondaryradius)
                        {
                            GeoPoint secondarypoint = new GeoPoint(point.X, point.Y);

                            secondarypoints.Add(secondarypoint);
                        }
                    }
                }

            }

            return (selobj != null);
        }

        /// <summary>
        /// Searches the modules for objects within searchradius of the cursor and merges hits into
        /// the state's dictionary. In TGL mode only the TGL lists are searched. Otherwise it
        /// searches static lists, then MGL, then buffered objects. Any exception is swallowed and
        /// reported as false.
        /// </summary>
        public bool ObjectSelection(double cursorworldx, double cursorworldy, double searchradius)
        {
            try
            {
                // Each pass starts with an empty parent-group stack.
                groupStack.Clear();

                // One tool is reused for every object, and each test clears it before filling it
                // again.
                graphicDataSourceModule.SelectionData2D selectionTool = new graphicDataSourceModule.SelectionData2D(searchradius);
                var createret = selectionTool.setCursorPosition(cursorworldx, cursorworldy);

                if (_currentState.SelectionWithTGL)
                {
                    foreach (var module in CurrentContext.UsedDataSourceModule.MainDataSource.ModuleList)
                    {
                        if (HasSelectionAndSnapCancelledOrRestart)
                            break;

                        ObjectSelectionOnList(module.TGL, selectionTool, true);
                    }
                }
                else
                {
                    foreach (var module in CurrentContext.UsedDataSourceModule.MainDataSource.ModuleList)
                    {
                        if (HasSelectionAndSnapCancelledOrRestart)
                            break;

                        // search all lists except buffered objects
                        foreach (var curlist in module.StaticDisplayLists)
                        {
                            if (HasSelectionAndSnapCancelledOrRestart)
                                break;

                            ObjectSelectionOnList(curlist, selectionTool, true);
                        }

                        // do a real selection of the module generated graphic list objects
                        ObjectSelectionOnList(module.MGL, selectionTool, true);

                        //search all list from previous draw commands
                        for (int i = 0; i < module.ListOfBufferedObjects.Count; i++)
                        {
                            if (HasSelectionAndSnapCancelledOrRestart)
                                break;

                            // Buffers are read by index from the module's list on each iteration.
                            var curbuffer = module.ListOfBufferedObjects[i];
                            var internalBuffer = curbuffer.GetDrawDataBuffer();

                            // Buffers marked RemoveNextTime are skipped.
                            if (internalBuffer.RemoveNextTime)
                                continue;

                            // In inside-groups mode each buffer's list is searched without its
                            // use-for-selection and visibility checks.
                            if (_currentState.ObjectSelectionInsideGroupsAndBuffersActive)
                            {
                                ObjectSelectionOnList(internalBuffer.OwnGL2D, selectionTool, true);
                            }
                            else
                            {
                                if (internalBuffer.GetUseForSelection())
                                {
                                    if (internalBuffer.GetIsCurrentVisible())
                                    {
                                        // An object with its own buffered selection fills a
                                        // cleared tool itself. AddSearchToolData computes
                                        // distances and merges the entries, and continue skips the
                                        // generic search.
                                        if (curbuffer.ConnectedObject is garvotor_interface_localSelectionBuffered interface_localSelectionBuffered)
                                        {
                                            selectionTool.ClearForNewSelection();
                                            interface_localSelectionBuffered.PerformLocalSelectionBuffered(this, internalBuffer, selectionTool);
                                            AddSearchToolData(selectionTool);
                                            continue;
                                        }

                                        // Searching is the default. A connected object that
                                        // implements the use-for-selection interface decides
                                        // through IF_GetUseForSelection.
                                        var restricted = true;
                                        if (curbuffer.ConnectedObject is GraphicInputHandlerInterfaceUseForSelectionSelection useSelectionInterface)
                                        {
                                            restricted = useSelectionInterface.IF_GetUseForSelection();
                                        }

                                        if (restricted)
                                        {
                                            ObjectSelectionOnList(internalBuffer.OwnGL2D, selectionTool, true);
                                        }

                                    }

                                }
                            }
                        }

                        // A pass that was cancelled or superseded returns false after the module
                        // it was stopped in, whatever it had found.
                        if (HasSelectionAndSnapCancelledOrRestart)
                            return false;
                    }
                }

                // This checks the dictionary filled through AddSelectionEntry, so the return value
                // reflects the hits collected there, including any found in this pass.
                if (_currentState.SelectedConnectedObjectDictionary.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        // this function performs an object selection and ignores any selection restrictions by layer or type
        public bool ObjectSelectionDirect(graphicDataSourceModule module, double cursorworldx, double cursorworldy, double searchradius)
        {
            // Clears earlier hits first, searches a single module, and returns true when at least
            // one hit was found; exceptions give false. Layer and type matching still runs inside
            // ObjectSelectionSingleObject.
            try
            {
                _currentState.SelectedConnectedObjectDictionary.Clear();
                _currentState.SelectedObjectList.Clear();
                _currentState.SelectedObject = null;
                // Entries and the parent-group stack are cleared so this search starts from
                // nothing, unlike ObjectSelection.
                groupStack.Clear();

                graphicDataSourceModule.SelectionData2D selectionTool = new graphicDataSourceModule.SelectionData2D(searchradius);
                selectionTool.setCursorPosition(cursorworldx, cursorworldy);

                // checkCancelSelection is false, so cancellation checks that depend on that flag
                // are skipped. The List overload of ObjectSelectionOnList still tests
                // cancellation.
                foreach (var curlist in module.StaticDisplayLists)
                {
                    ObjectSelectionOnList(curlist, selectionTool, false);
                }

                ObjectSelectionOnList(module.MGL, selectionTool, false);

                for (int i = 0; i < module.ListOfBufferedObjects.Count; i++)
                {
                    var curbuffer = module.ListOfBufferedObjects[i];
                    var internalBuffer = curbuffer.GetDrawDataBuffer();


                    if (internalBuffer.RemoveNextTime)
                        continue;

                    // Buffers always go through the use-for-selection and visibility checks here,
                    // whatever the inside-groups flag says.
                    if (internalBuffer.GetUseForSelection())
                    {
                        if (internalBuffer.GetIsCurrentVisible())
                        {
                            var restricted = true;
                            if (curbuffer.ConnectedObject is GraphicInputHandlerInterfaceUseForSelectionSelection useSelectionInterface2)
                            {
                                restricted = useSelectionInterface2.IF_GetUseForSelection();
                            }
                            if (restricted)
                            {
                                ObjectSelectionOnList(internalBuffer.OwnGL2D, selectionTool, false);
                            }

                        }

                    }
                }

                // The dictionary is turned into a list, sorted, and its first entry becomes
                // SelectedObject.
                _currentState.SelectedObjectList = _currentState.SelectedConnectedObjectDictionary.Values.ToList();

                if (_currentState.SelectedObjectList.Count > 0)
                {
                    SortSelectedObjects();
                    _currentState.SelectedObject = _currentState.SelectedObjectList.First();
                }

                if (_currentState.SelectedObjectList.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        /// <summary>
        /// Orders hits by ascending priority value, then by ascending SelectionDistance. Example:
        /// priorities 2 and 1 put the priority-1 entry first, and at equal priority distances 0.3
        /// and 0.1 put the 0.1 entry first. Lists with fewer than two entries return unchanged.
        /// </summary>
        public void SortSelectedObjects()
        {
            if (this._currentState.SelectedObjectList.Count < 2) return;

            _currentState.SelectedObjectList.Sort((one, two) =>
            {
                if (one.GetPriority() == two.GetPriority())
                {
                    return one.SelectionDistance.CompareTo(two.SelectionDistance);
                }
                else if (one.GetPriority() < two.GetPriority())
                {
                    return -1;
                }
                else if (one.GetPriority() > two.GetPriority())
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            });

            // With type priority on, a second sort orders entries by the position of their exact
            // type in the filter list.
            if (_currentState.UseSelectionByTypePriority)
            {
                _currentState.SelectedObjectList.Sort(CompareBySelectionTypeIndex);
            }
        }

        /// <summary>
        /// Compares two entries by the list index of their connected objects' exact types. A null
        /// connected object, or a type not listed exactly, gets int.MaxValue and sorts after all
        /// listed types.
        /// </summary>
        private int CompareBySelectionTypeIndex(graphicDataSourceModule.SelectionData2D.SelectionEntry one, graphicDataSourceModule.SelectionData2D.SelectionEntry two)
        {
            var objectfound = one.SelectedObject.GetConnectedObject();
            Type type1 =
                objectfound != null ?
                objectfound.GetType() :
                null;

            // Example with the list [A, B]: A gives 0, B gives 1, and a subclass of A gives
            // int.MaxValue, since only Equals is used.
            int index = GetTypeIndex(type1);
            int index2 = GetTypeIndex(two.SelectedObject.GetConnectedObject()?.GetType());

            return (index.CompareTo(index2));
        }

        /// <summary>
        /// Linear search of the type list by exact equality. Null or unlisted types return
        /// int.MaxValue.
        /// </summary>
        private int GetTypeIndex(Type typeobj)
        {
            if (typeobj == null)
                return int.MaxValue;

            int i;

            for (i = 0; i < _currentState.SelectionByTypeList.Count; i++)
            {
                if (_currentState.SelectionByTypeList[i].Equals(typeobj))
                {
                    return i;
                }
            }

            return int.MaxValue;
        }


        /// <summary>
        /// This overload tests cancellation on every element, whatever checkCancelSelection is.
        /// </summary>
        private void ObjectSelectionOnList(List<displayListVisibleObjectBase> displaylist, graphicDataSourceModule.SelectionData2D searchtool, bool checkCancelSelection = true)
        {
            for (int i = 0; i < displaylist.Count; i++)
            {
                if (HasSelectionAndSnapCancelledOrRestart)
                    break;

                var curlistobj = displaylist[i];
                ObjectSelectionSingleObject(curlistobj, searchtool, checkCancelSelection);
            }
        }

        /// <summary>
        /// A null list is ignored. Cancellation stops the loop only when checkCancelSelection is
        /// true.
        /// </summary>
        private void ObjectSelectionOnList(localDisplayList displaylist, graphicDataSourceModule.SelectionData2D searchtool, bool checkCancelSelection = true)
        {
            if (displaylist == null) return;

            for (int i = 0; i < displaylist.listOfObjects.Count; i++)
            {
                if (checkCancelSelection && HasSelectionAndSnapCancelledOrRestart)
                    break;

                ObjectSelectionSingleObject(displaylist.listOfObjects[i], searchtool, checkCancelSelection);
            }
        }


        // stores the display object groups with their selectable objects in a stack, so that the top-end can be reached for selection if nothing else is selectable
        Stack<displayObjectGroup> groupStack = new Stack<displayObjectGroup>();

        /// <summary>
        /// Tests one display object and merges its hits. In inside-groups mode a group is searched
        /// child by child. Otherwise it is one unit keyed on its connected object. Nested object
        /// lists are searched recursively, coordinate systems are handed to the tool, and other
        /// objects are filtered and asked for selection data.
        /// </summary>
        private void ObjectSelectionSingleObject(displayListVisibleObjectBase obj, graphicDataSourceModule.SelectionData2D searchtool, bool checkCancelSelection = true)
        {
            object connectedobj = null;

            displayListVisibleObjectBase storedSelectableObject = null;

            // handle objects of type displayObjectGroup
            if (obj is displayObjectGroup dispgroupobject)
            {
                // In inside-groups mode the group's children are searched directly, as if they
                // were not grouped.
                if (_currentState.ObjectSelectionInsideGroupsAndBuffersActive)
                {
                    ObjectSelectionOnList(dispgroupobject.listOfObjects, searchtool, checkCancelSelection);
                    return;
                }
                else
                {
                    // A group without a connected object cannot be hit as a unit, so it is skipped
                    // together with everything inside it.
                    connectedobj = dispgroupobject.GetConnectedObject();
                    storedSelectableObject = dispgroupobject;

                    if (connectedobj == null)
                        return;
                    if (checkCancelSelection)
                    {
                        if (HasSelectionAndSnapCancelledOrRestart)
                            return;
                    }

                    // A redirecting connected object receives the group and a copy of the tool's
                    // coordinate-system stack before the children are tested.
                    if (connectedobj is garvotor_interface_drawable_redirect garvotor_Interface_Drawable_Redirect)
                    {
                        garvotor_Interface_Drawable_Redirect.SetDrawingRedirection(obj, searchtool.CreateCoordsysStackCopy());
                    }

                    if (checkCancelSelection)
                    {
                        if (HasSelectionAndSnapCancelledOrRestart)
                            return;
                    }

                    // perform object selection only if selectable inside and out of group is true
                    if (_currentState.SelectedConnectedObjectDictionary.ContainsKey(connectedobj))
                    {
                        // A connected object already hit in this pass is not tested again, so for
                        // groups the first hit stays instead of the nearest one.
                        return;
                    }

                    // Children are tested in order, and the first one that yields selection data
                    // ends the loop with one entry for the whole group.
                    foreach (var curgrouplistobj in dispgroupobject.listOfObjects)
                    {
                        if (checkCancelSelection)
                        {
                            if (HasSelectionAndSnapCancelledOrRestart)
                                break;
                        }

                        // Coordinate-system children are handed to the tool's AddOrRemoveCoordSys
                        // instead of being tested for a hit.
                        if (curgrouplistobj is displayListCoordSys coordsobj)
                        {
                            searchtool.AddOrRemoveCoordSys(coordsobj.CoordSys);
                        }
                        else
                        {
                            // The parent is pushed before the recursion and popped after it, so
                            // during the recursion the stack holds the chain of ancestors of the
                            // nested group.
                            if (curgrouplistobj is displayObjectGroup localgroup)
                            {
                                // if the type of an child is a display object group, store the parent group in the display group stack
                                groupStack.Push(dispgroupobject);
                                this.ObjectSelectionSingleObject(localgroup, searchtool, checkCancelSelection);
                                displayObjectGroup restore = groupStack.Pop();
                            }

                            // After its own recursion, a nested group is also tested here as a
                            // child of this group.
                            if (curgrouplistobj.IsSelectableByClass())
                            {
                                // The tool is cleared so only this child's selection data count.
                                searchtool.ClearForNewSelection();
                                curgrouplistobj.GetSelectionData(searchtool);

                                if (searchtool.SelectableObjects.Count > 0)
                                {
                                    // If this group fails the layer or type filter, its ancestors
                                    // are tried. Stack enumeration runs from the nearest parent
                                    // outward, and each match overwrites the last. Example: with
                                    // the stack bottom A, top B, and both matching, B is taken
                                    // first and then replaced by A. Without any match nothing is
                                    // added.
                                    if (!IsDisplaylistObjectMatch(dispgroupobject))
                                    {
                                        // the parent group does not match, check now the next parent group in the stack
                                        bool matchParentGroup = false;
                                        foreach (var parentGroup in groupStack)
                                        {
                                            if (IsDisplaylistObjectMatch(parentGroup))
                                            {
                                                // reset the connected object and searchtool
                                                dispgroupobject = parentGroup;
                                                connectedobj = dispgroupobject.GetConnectedObject();
                                                storedSelectableObject = dispgroupobject;
                                                matchParentGroup = true;
                                            }
                                        }
                                        if (!matchParentGroup)
                                        {
                                            return;
                                        }
                                    }

                                    if (checkCancelSelection)
                                    {
                                        if (HasSelectionAndSnapCancelledOrRestart)
                                            break;
                                    }

                                    // call all user defined selection function delegates
                                    if (CurrentContext != null)
                                    {
                                        // User-defined selection delegates can reject the hit,
                                        // given the connected object and the group that stands for
                                        // it.
                                        if (!CurrentContext.CheckWithAllSelectionDelegates(connectedobj, storedSelectableObject))
                                        {
                                            return;
                                        }
                                    }

                                    searchtool.CalculateSelectionDistance();

                                    // store the common "object selection type"

                                    graphicDataSourceModule.SelectionData2D.SelectionEntry newEntry = new graphicDataSourceModule.SelectionData2D.SelectionEntry();
                                    // The entry points at the group, or at the matching ancestor
                                    // chosen above, as both selected object and parent group.
                                    newEntry.SelectedObject = dispgroupobject;
                                    newEntry.ParentGroup = dispgroupobject;

                                    this.AddSelectionEntry(newEntry);
                                    break;
                                }
                            }
                        }
                    }

                    // object selection is done at group, no continuation needed
                    return;
                }

            }

            else if (obj is displayObjectList normalList)
            {
                // An object list is searched like any other list, and its objects are tested one
                // by one.
                ObjectSelectionOnList(normalList.DisplayList, searchtool, checkCancelSelection);
                return;
            }
            else
            {
                // now checkCancelSelection for displaylist object base
                if (checkCancelSelection)
                {
                    if (HasSelectionAndSnapCancelledOrRestart)
                        return;
                }


                // add or remove a new coordinate system to searchtool
                if (obj is displayListCoordSys coordsys)
                {
                    // A standalone coordinate-system object changes the tool's coordinate context
                    // for the objects that follow and is never a hit itself.
                    searchtool.AddOrRemoveCoordSys(coordsys.CoordSys);
                    return;
                }

                if (checkCancelSelection)
                {
                    if (HasSelectionAndSnapCancelledOrRestart)
                        return;
                }

                // The connected object is the key in the hit dictionary and the value passed to
                // the filters.
                connectedobj = obj.GetConnectedObject();
                storedSelectableObject = obj;

                // object selection without possible group checks if is selectable inside groups
                if (connectedobj == null)
                {
                    // Without a connected object, only inside-groups mode lets the display object
                    // stand as its own key. Otherwise the object cannot be selected.
                    if (_currentState.ObjectSelectionInsideGroupsAndBuffersActive)
                    {
                        connectedobj = obj;
                    }
                    else
                        return;
                }

                if (checkCancelSelection)
                {
                    if (HasSelectionAndSnapCancelledOrRestart)
                        return;
                }

                // now perform dlo internal checks
                if (!obj.IsSelectableByClass())
                    return;

                // perform object selection only if selectable inside and out of group is true
                if (_currentState.SelectedConnectedObjectDictionary.ContainsKey(connectedobj))
                {
                    // An object that already has a hit in this pass is skipped, so each connected
                    // object is tested once per pass.
                    return;
                }

                if (checkCancelSelection)
                {
                    if (HasSelectionAndSnapCancelledOrRestart)
                        return;
                }

                // The layer and type filters run before any selection data are computed.
                if (!IsDisplaylistObjectMatch(obj))
                    return;

                if (checkCancelSelection)
                {
                    if (HasSelectionAndSnapCancelledOrRestart)
                        return;
                }

                // The tool is cleared so only this object's entries are added below.
                searchtool.ClearForNewSelection();

                // perform normal "GetSelectionData" Interface, which can distinguish between objects
                if (connectedobj is GraphicInputHandlerInterfaceSelection gris)
                {
                    // A connected object that implements the selection interface fills the tool
                    // itself, and originalDisplayObject tells it which display object is being
                    // tested. Otherwise the display object reports its own selection data.
                    searchtool.originalDisplayObject = obj;
                    gris.IF_GetSelectionData(searchtool);
                }
                else
                {
                    obj.GetSelectionData(searchtool);
                }


                if (checkCancelSelection)
                {
                    if (HasSelectionAndSnapCancelledOrRestart)
                        return;
                }

                // if searchtool has entries, these need to be processed anyway
                if (searchtool.SelectableObjects.Count > 0)

                {
                    // call all user defined selection function delegates
                    if (CurrentContext != null)
                    {
                        // User-defined delegates can reject this object, in which case none of its
                        // entries are added.
                        if (!CurrentContext.CheckWithAllSelectionDelegates(connectedobj, storedSelectableObject))
                        {
                            return;
                        }
                    }

                    // Distances are computed before merging, since AddSelectionEntry keeps the
                    // entry with the smaller SelectionDistance.
                    searchtool.CalculateSelectionDistance();

                    // store the common "object selection type"

                    foreach (var curentry in searchtool.SelectableObjects)
                    {
                        if (checkCancelSelection)
                        {
                            if (HasSelectionAndSnapCancelledOrRestart)
                                return;
                        }

                        // Each entry goes through AddSelectionEntry, so entries sharing a
                        // connected object collapse to the nearest one.
                        AddSelectionEntry(curentry);
                    }
                }
            }
        }

        /// <summary>
        /// Merges entries from a tool that was filled outside the normal path, such as local
        /// buffered selection. Distances are computed first, and an empty tool adds nothing.
        /// </summary>
        public void AddSearchToolData(graphicDataSourceModule.SelectionData2D searchtool)
        {
            if (searchtool.SelectableObjects.Count > 0)
            {
                searchtool.CalculateSelectionDistance();

                // store the common "object selection type"
                foreach (var curentry in searchtool.SelectableObjects)
                {
                    AddSelectionEntry(curentry);
                }
            }
        }
        #endregion

        #region Cursor and Object Selection Point Snap

        /// <summary>
        /// Delegate type needed to pass MainThreadPerformCallAfterObjectSelection to
        /// Control.Invoke.
        /// </summary>
        public delegate void CallAfterObjectSelection(bool hasCancelled);

        /// <summary>
        /// Runs on the control's thread through Invoke at the end of a pass. hasCancelled true
        /// means the pass was superseded: selection fails with CanceledByNoSelection and dragging
        /// is redrawn. Otherwise the previous hit may be kept, hits are sorted, and success or
        /// failure is recorded. Any exception is swallowed.
        /// </summary>
        public void MainThreadPerformCallAfterObjectSelection(bool hasCancelled)
        {
            try
            {

                // A superseded pass reports failure, but the restarted pass will report again once
                // it has finished.
                if (hasCancelled)
                {
                    _currentState.ObjectSelectionSucceded = false;
                    _currentState.LastCancelMode = CancelMode.CanceledByNoSelection;

                    // recall old dragging position, if object selection only
                    if (CurrentContext.CurrentDraggingConnection.IsDraggingActive)
                    {
                        CurrentContext.CurrentDraggingConnection.ProcessEventMouseMove(_currentState.MouseCoordX, _currentState.MouseCoordY, _currentState.WorldCoordX, _currentState.WorldCoordY, true, false);
                    }
                    return;
                }

                // check for object expectations
                if (_currentState.LocalObjectSelectionLastSelectedObject != null)
                {
                    // The last hit is kept when this pass missed it, provided it still passes the
                    // filters and reports selection data at the current cursor. This keeps a
                    // selection from being lost on passes that end early.
                    object lstobj = _currentState.LocalObjectSelectionLastSelectedObject.GetConnectedObject();

                    if (!_currentState.SelectedConnectedObjectDictionary.ContainsKey(lstobj))
                    {
                        if (IsDisplaylistObjectMatch(CurrentState.LocalObjectSelectionLastSelectedObject.SelectedObject))
                        {
                            graphicDataSourceModule.SelectionData2D istool = new graphicDataSourceModule.SelectionData2D(GetSelectionRadius());

                            var createret = istool.setCursorPosition(_currentState.WorldCoordX, _currentState.WorldCoordY);

                            // The fresh tool is only used to test whether the old object is still
                            // within the radius. The earlier entry itself is what gets added back.
                            _currentState.LocalObjectSelectionLastSelectedObject.SelectedObject.GetSelectionData(istool);

                            if (istool.SelectableObjects.Count > 0)
                            {
                                istool.CalculateSelectionDistance();

                                AddSelectionEntry(_currentState.LocalObjectSelectionLastSelectedObject);
                            }
                        }
                    }
                }

                // The sorted list is built from every hit collected by the pass, including any
                // kept entry.
                _currentState.SelectedObjectList = _currentState.SelectedConnectedObjectDictionary.Values.ToList();

                if (_currentState.SelectedObjectList.Count > 0)
                {
                    SortSelectedObjects();
                    _currentState.SelectedObject = _currentState.SelectedObjectList.First();
                }

                // ResetSelectionState clears SelectedObject at the start of each pass, so it is
                // set here only when this pass or a kept entry produced hits.
                if (_currentState.SelectedObject != null)
                {
                    _currentState.ObjectSelectionSucceded = true;
                    _currentState.MultipleObjectSelectionSucceded = true;

                    // Remembered so the next pass can keep this object when it misses it.
                    _currentState.LocalObjectSelectionLastSelectedObject = _currentState.SelectedObject;
                    _currentState.ResultSelectedObject = _currentState.SelectedObject;
                    // The result list is cleared in place and refilled, so references handed out
                    // by GetResultSelectedObjectList stay valid.
                    _currentState.ResultSelectedObjectList.Clear();
                    _currentState.ResultSelectedObjectList.AddRange(_currentState.SelectedObjectList);

                    // recall old dragging position if object selection only
                    if (CurrentContext.CurrentDraggingConnection.IsDraggingActive)
                    {
                        CurrentContext.CurrentDraggingConnection.ProcessEventMouseMove(_currentState.MouseCoordX, _currentState.MouseCoordY, _currentState.WorldCoordX, _currentState.WorldCoordY, true, false);
                    }
                }
                else
                {
                    _currentState.ObjectSelectionSucceded = false;
                    _currentState.LastCancelMode = CancelMode.CanceledByNoSelection;

                    // recall old dragging position if object selection only
                    if (CurrentContext.CurrentDraggingConnection.IsDraggingActive)
                    {
                        CurrentContext.CurrentDraggingConnection.ProcessEventMouseMove(_currentState.MouseCoordX, _currentState.MouseCoordY, _currentState.WorldCoordX, _currentState.WorldCoordY, true, false);
                    }
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Control counts only without AltGr, because AltGr reports as Control plus Alt. Example:
        /// Ctrl alone gives true, and Ctrl with Alt gives false.
        /// </summary>
        public static bool IsSTRGPressed()
        {
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control && !IsALTGRPressed()) return true;
            return false;
        }

        /// <summary>
        /// Also true while AltGr is held, because AltGr includes Alt.
        /// </summary>
        public static bool IsALTPressed()
        {
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt) return true;
            return false;
        }

        /// <summary>
        /// True whenever both Alt and Control are down, so a left Ctrl+Alt also counts as AltGr.
        /// </summary>
        public static bool IsALTGRPressed()
        {
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control) return true;
            return false;
        }

        /// <summary>
        /// Reads the current Windows Forms modifier state, not a state stored from an event.
        /// </summary>
        public static bool IsSHIFTPressed()
        {
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift) return true;
            return false;
        }

        /// <summary>
        /// Task running the selection-and-snap worker. A new one is started only when none exists
        /// or the previous one has finished, failed or been cancelled.
        /// </summary>
        private Task _localObjectSelectionTask;

        /// <summary>
        /// With STRG held, selection and snapping are skipped and the cursor goes straight to
        /// dragging, returning true. Otherwise the worker task is started or told to restart, and
        /// the result is false. The worker loops without end, so after the first start later moves
        /// normally take the restart path.
        /// </summary>
        public bool CallObjectSelectionAndPointSnap()
        {
            bool success = false;

            if (IsSTRGPressed())
            {
                RecallDraggingLoop(true);
                return true;
            }

            // Only one worker task runs at a time; a faulted one is replaced by a new task.
            if (_localObjectSelectionTask == null || _localObjectSelectionTask.IsCompleted || _localObjectSelectionTask.IsCanceled || _localObjectSelectionTask.IsFaulted)
            {
                _localObjectSelectionTask =  Task.Run(() => THREAD_CallObjectSelectionAndPointSnap());
            }
            else
            {
                // The restart flag makes the running pass stop at its next check. Setting the
                // event wakes a worker that is idle.
                _restartInternalThreadSelectionAndSnap = true;
                _waitEventThread.Set();
            }

            return success;
        }

        /// <summary>
        /// Manual-reset event the idle worker waits on, with a spin count of 2000 before it blocks.
        /// </summary>
        private ManualResetEventSlim _waitEventThread = new ManualResetEventSlim(false, 2000);
        

        /// <summary>
        /// Clears working and result selections and the coordinate success flags in place.
        /// LocalObjectSelectionLastSelectedObject is kept so the next result can still include it.
        /// </summary>
        private void ResetSelectionState()
        {
            _currentState.ResultSelectedObjectList.Clear();
            _currentState.ResultSelectedObject = null;
            _currentState.SelectedObject = null;
            _currentState.SelectedObjectList.Clear();
            _currentState.SelectedConnectedObjectDictionary.Clear();

            
            _currentState.InputCoordSucceded = false;
            _currentState.InputCoordSuccededWithPointSnap = false;
        }

        /// <summary>
        /// Worker loop of the selection task. Each iteration clears the restart and cancel flags,
        /// resets the selection, and runs one pass. If no restart came in during the pass, it
        /// resets the event and sleeps until the next request. A restart that arrives during a pass
        /// makes it loop again at once.
        /// </summary>
        public void THREAD_CallObjectSelectionAndPointSnap()
        {
            while (true)
            {
                // Clearing both flags here means a cancel that arrived while the worker was idle
                // is forgotten when the next pass starts.
                _restartInternalThreadSelectionAndSnap = false;
                _cancelSelectionAndSnapThread = false;

                // 状态重置
                ResetSelectionState();

                if (!_cancelSelectionAndSnapThread)
                {
                    if (_restartInternalThreadSelectionAndSnap)
                        continue;
                }

                // The pass reports its result to the UI thread itself, so the worker only decides
                // whether to wait.
                ObjectSelectionAndPointSnap();

                // Waiting is skipped when a restart arrived during the pass, so the newest cursor
                // is processed without a further signal.
                if (!this._restartInternalThreadSelectionAndSnap)
                {
                    this._waitEventThread.Reset();
                    this._waitEventThread.Wait();
                }
            }
        }

      

        /// <summary>
        /// One pass: object search when requested, then point recording and snapping when
        /// requested, then the outcome is reported. A cancelled pass clears its results and reports
        /// nothing. A superseded pass reports failure, and a finished one reports its hits.
        /// </summary>
        private void ObjectSelectionAndPointSnap()
        {
            // Secondary points start empty so the list describes only this pass.
            _currentState.SecondarySelectionPoints.Clear();

            #region perform object selection

            if (_currentState.ObjectSelectionActive)
            {
                // After a user cancel of the selection, the working selection and the remembered
                // hit are dropped without searching.
                if (ObjectSelectionCancelledByUser)
                {
                    _currentState.SelectedObjectList.Clear();
                    _currentState.SelectedObject = null;
                    _currentState.LocalObjectSelectionLastSelectedObject = null;
                }
                else
                {
                    // Hits collect in the state's dictionary; the callback on the UI thread turns
                    // them into the selected list.
                    bool foundobj = ObjectSelection(_currentState.WorldCoordX, _currentState.WorldCoordY, GetSelectionRadius());
                }
            }
            #endregion

            #region perform point selection for input and floating input functions
            // Point input is skipped once the pass has been cancelled or superseded.
            if (_currentState.InputCoordActive && !HasSelectionAndSnapCancelledOrRestart)
            {
                // The cursor is recorded as the coordinate input even without a snap, so
                // InputCoordSucceded is true whenever a point pass runs.
                _currentState.LastWorldCoordX = _currentState.WorldCoordX;
                _currentState.LastWorldCoordY = _currentState.WorldCoordY;

                _currentState.SavedWorldCoordX = _currentState.WorldCoordX;
                _currentState.SavedWorldCoordY = _currentState.WorldCoordY;

                _currentState.InputCoordSucceded = true;

                // Point snapping depends on a static switch of the context class, so it is the
                // same for every context.
                if (graphicInteractiveContext.GetIsPointSelectionOsnapActive())
                {
                    double secx = _currentState.WorldCoordX;
                    double secy = _currentState.WorldCoordY;
                    InterfacePointBase selobj;

                    // secx and secy start at the cursor and change only when a point is found
                    // within the radius.
                    if (InternalPointSelection(secx, secy, GetSelectionRadius(), ref secx, ref secy, out selobj, _currentState.SecondarySelectionPoints))
                    {
                        _currentState.SelectedPoint = selobj;
                        _currentState.InputCoordSuccededWithPointSnap = true;

                        // The cursor moves onto the snapped point unless LastWorldCoord is
                        // strictly closer to it than WorldCoord. Example: with the snap at (5,5),
                        // last at (5,4.9) and current at (6,6), the last position is kept.
                        if (GeoTool.Get().CoordDistance2D(secx, secy, _currentState.LastWorldCoordX, _currentState.LastWorldCoordY) <
                            GeoTool.Get().CoordDistance2D(secx, secy, _currentState.WorldCoordX, _currentState.WorldCoordY))
                        {
                            _currentState.WorldCoordX = _currentState.LastWorldCoordX;
                            _currentState.WorldCoordY = _currentState.LastWorldCoordY;
                        }
                        else
                        {
                            _currentState.WorldCoordX = secx;
                            _currentState.WorldCoordY = secy;
                        }

                        // Saved coordinates follow the snap, so the next left mouse-down commits
                        // the snapped position instead of the raw cursor.
                        _currentState.LastWorldCoordX = _currentState.WorldCoordX;
                        _currentState.LastWorldCoordY = _currentState.WorldCoordY;

                        _currentState.SavedWorldCoordX = _currentState.WorldCoordX;
                        _currentState.SavedWorldCoordY = _currentState.WorldCoordY;

                        // The snapped position is also stored as the osnap point, which the left
                        // mouse-down copies into ResultSelectedPointByOsnap.
                        _currentState.SavedSelectedPointByOsnap.setCoord(_currentState.WorldCoordX, _currentState.WorldCoordY);
                    }

                    // Secondary points are sorted nearest-first to the final, possibly snapped,
                    // cursor position.
                    _currentState.SecondarySelectionPoints.Sort((point1, point2) =>
                    {
                        var dist1 = point1.DistanceTo(_currentState.WorldCoordX, _currentState.WorldCoordY);
                        var dist2 = point2.DistanceTo(_currentState.WorldCoordX, _currentState.WorldCoordY);

                        return dist1.CompareTo(dist2);
                    });
                }
            }
            #endregion

            // A cancelled pass clears its results and makes no call to the UI thread, so no
            // success is reported.
            if (HasSelectionAndSnapCancelled)
            {
                ResetSelectionState();
                return;
            }

            // A superseded pass tells the UI thread it was cancelled. Invoke blocks this thread
            // until the UI thread, which is pumping messages in SuspendAndWait, has run the
            // handler.
            if (_restartInternalThreadSelectionAndSnap)
            {
                CurrentDataView.GetGraphicControl().Invoke((CallAfterObjectSelection)MainThreadPerformCallAfterObjectSelection, new object[] { true });
                return;
            }
            else
            {
                // A finished pass hands its hits to the UI thread and blocks until they have been
                // turned into results.
                CurrentDataView.GetGraphicControl().Invoke((CallAfterObjectSelection)MainThreadPerformCallAfterObjectSelection, new object[] { false });
            }
        }

        /// <summary>
        /// Drops the remembered hit, so the next pass reports only what it finds itself.
        /// </summary>
        public void ClearLastSelectedObject()
        {
            _currentState.LocalObjectSelectionLastSelectedObject = null;
        }

        #endregion
    }
}
