/*
 * Connects the mouse and keyboard events of a point cloud view with blocking Perform calls that
 * ask the user to pick a coordinate, a cloud point, a box or an object. A Perform call clears old
 * state, sets one mode flag and enters SuspendAndWait, which keeps pumping Windows messages while
 * a delegate blocks on an AutoResetEvent until a mouse press, Escape, CancelCurrentInput or
 * CloseApplication calls EndWaiting. Mouse moves store the cursor and, when a mode flag is set,
 * start or wake one long-lived background task. That task runs object selection or a z-buffer
 * nearest-point search and writes the selected or display point fields that the Perform calls read
 * afterwards. Three concurrent bags hold standard, temporary and highlight drawables, and a type
 * set filters which objects SetSelectedObject accepts.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using solsaBex;
using mitaZo;
using renreTra.DataStructures;
using GeometrieManager;

namespace renreTra.UserInterface
{
    public class InputHandlerInteractive : garvotor_selectionCallback
    {
        /// <summary>
        /// Static, so every instance shares one UI connection; DisplayMessage and ClearMessage call
        /// through it without a null check, and InitAllData calls ClearMessage, so it must be
        /// assigned before InitAllData runs.
        /// </summary>
        private static InputHandlerConnectionUI connectionUi = null;


        /// <summary>
        /// True only while SuspendAndWait is blocking; the mouse, key and cancel handlers check it
        /// before calling EndWaiting.
        /// </summary>
        private bool isSubfunctionRunning = false;

        /// <summary>
        /// Starts true, so mouse moves run the hover search even when no Perform call is active;
        /// ClearAllData does not reset it.
        /// </summary>
        private bool cloudPointDisplay = true;
        /// <summary>
        /// Mode flags: each Perform method clears them through ClearAllData and then sets its own,
        /// and the background task tests SelectObject, then point, then box, then display, so the
        /// first true flag decides the pass.
        /// </summary>
        private bool cloudPointSelection = false;
        private bool cloudBoxSelection = false;
        private bool inputCoord = false;
        private bool selectObject = false;
        /// <summary>
        /// Set by every EventMouseDown and cleared by ClearAllData and CancelCurrentInput;
        /// PerformSelectCoord returns it as its result.
        /// </summary>
        private bool leftMouseDown = false;
        /// <summary>
        /// Set when a mouse press ends a wait, and reset by ClearAllData and by each redraw request
        /// from the background task.
        /// </summary>
        private bool inputFunctionClosed = false;
        /// <summary>
        /// Hover point data, written by SetDisplayPoint from the background task while
        /// CloudPointDisplay is the active mode.
        /// </summary>
        private bool hasDisplayPoint = false;
        private float displayPointX = 0;
        private float displayPointY = 0;
        private float displayPointZ = 0;
        private ushort displayPointFilterIndex = 0;
        private ushort displayPointIntensity = 0;
        private GraphicControlSkiaPointCloud.ZBufferPoint displayPointZBuffer;
        /// <summary>
        /// Data of the picked cloud point, copied from a z-buffer hit by SetSelectedPoint;
        /// HasSelectedPoint is what PerformSelectPoint waits for.
        /// </summary>
        private bool hasSelectedPoint = false;
        private bool hasSelectedBox = false;
        private float selectedPointX = 0;
        private float selectedPointY = 0;
        private float selectedPointZ = 0;
        private byte selectedPointColorR = 0;
        private byte selectedPointColorG = 0;
        private byte selectedPointColorB = 0;
        private ushort selectedPointFilterIndex = 0;
        private ushort selectedPointIntensity = 0;
        private GraphicControlSkiaPointCloud.ZBufferPoint selectedPointZBuffer;
        private int selectedPointCursorX = 0;
        private int selectedPointCursorY = 0;
        public ICloudBox SelectecCloudBox = null;

        private garvotor_selectableObject selectedObject = null;
        /// <summary>
        /// Best distance found so far in the current object pass; the task sets it to
        /// double.MaxValue first so any finite candidate distance replaces it.
        /// </summary>
        private double selectedObjectDistance = 0;
        /// <summary>
        /// Set by Escape, CancelCurrentInput and CloseApplication and cleared by ClearAllData; each
        /// Perform method checks it after waking.
        /// </summary>
        private bool isFinctionCancelled = false;
        public delegate void CallDraggingMouseMove(garvotor_drawingCanvas canvas);
        private CallDraggingMouseMove callDraggingMouseMoveFunction = null;

        private bool isDraggingActive = false;

        /// <summary>
        /// Signature of the extra key handler that EventKeyDown calls after its own key handling.
        /// </summary>
        public delegate void ProcessKeyData( InputHandlerInteractive inputhandler, KeyEventArgs e );
        private ProcessKeyData processKeyDataDelegate = null;

        /// <summary>
        /// Last cursor position seen by any mouse event, in view pixels, plus the world position
        /// passed with the last move.
        /// </summary>
        private double currentCursorViewX = 0;
        private double currentCursorViewY = 0;
        private double currentWorldX = 0;
        private double currentWorldY = 0;
        private double currentWorldZ = 0;
        /// <summary>
        /// Cursor position the searches and distance methods measure against; copied from the
        /// current cursor only when a mode is active or a mouse press ends a wait.
        /// </summary>
        private double selectionCursorViewX = 0;
        private double selectionCursorViewY = 0;

        private GraphicControlSkiaPointCloud graphicControl = null;

        /// <summary>
        /// HasCancelled reports true while either flag is set; the task clears both at the start of
        /// each pass, and a set flag makes it discard the result of the search in progress.
        /// </summary>
        private bool cancelCurrentProcess = false;
        private bool performRelief = false;

        /// <summary>
        /// Wakes the background task between passes; the second constructor argument is the spin
        /// count used before blocking, not a timeout.
        /// </summary>
        private ManualResetEventSlim objectSelectionResized = new ManualResetEventSlim(false, 2000);

        /// <summary>
        /// Signalled by EndWaiting to release the delegate that SuspendAndWait runs.
        /// </summary>
        private AutoResetEvent waitingFlag = new AutoResetEvent(false);

        /// <summary>
        /// The single background search task; a new one is started only when there is none or the
        /// last one has finished, been cancelled or faulted.
        /// </summary>
        private Task applicationTask = null;


        /// <summary>
        /// Bags of drawables that other code reads for drawing; the Clear methods drain them item
        /// by item.
        /// </summary>
        private ConcurrentBag<garvotor_drawableObject> standardGraphicList = new ConcurrentBag<garvotor_drawableObject>();
        private ConcurrentBag<garvotor_drawableObject> temporaryGraphicList = new ConcurrentBag<garvotor_drawableObject>();
        private ConcurrentBag<garvotor_drawableObject> highlightGraphicList = new ConcurrentBag<garvotor_drawableObject>();

        /// <summary>
        /// Used as a set of types, with each key mapped to itself; the filter applies only while
        /// selectionByTypeFilter is true.
        /// </summary>
        private Dictionary<Type, Type> selectionByTypeDictionary = new Dictionary<Type, Type>();
        private bool selectionByTypeFilter = false;

        public InputHandlerInteractive()
        {

        }





        public static InputHandlerConnectionUI ConnectionUI { get => connectionUi; set => connectionUi = value; }



        /// <summary>
        /// Both methods only forward to the graphic control, which must be assigned first.
        /// </summary>
        public void DisableDisplayPointdata()
        {
            GraphicControl.DisableDisplayPointdata();
        }

        public void EnableDisplayPointdata()
        {
            GraphicControl.EnableDisplayPointdata();
        }
        public bool IsSubfunctionRunnig { get => isSubfunctionRunning; set => isSubfunctionRunning = value; }
        public bool CloudPointDisplay { get => cloudPointDisplay; set => cloudPointDisplay = value; }
        public bool CloudPointSelection { get => cloudPointSelection; set => cloudPointSelection = value; }
        public bool CloudBoxSelection { get => cloudBoxSelection; set => cloudBoxSelection = value; }
        public bool InputCoord { get => inputCoord; set => inputCoord = value; }
        public bool SelectObject { get => selectObject; set => selectObject = value; }



        public bool LeftMouseDown { get => leftMouseDown; set => leftMouseDown = value; }
        public bool InputFunctionClosed { get => inputFunctionClosed; set => inputFunctionClosed = value; }


        public bool HasDisplayPoint { get => hasDisplayPoint; set => hasDisplayPoint = value; }
        public float DisplayPointX { get => displayPointX; set => displayPointX = value; }
        public float DisplayPointY { get => displayPointY; set => displayPointY = value; }
        public float DisplayPointZ { get => displayPointZ; set => displayPointZ = value; }
        public ushort DisplayPointFilterIndex { get => displayPointFilterIndex; set => displayPointFilterIndex = value; }
        public ushort DisplayPointIntensity { get => displayPointIntensity; set => displayPointIntensity = value; }
        public GraphicControlSkiaPointCloud.ZBufferPoint DisplayPointZBuffer { get => displayPointZBuffer; set => displayPointZBuffer = value; }



        public bool HasSelectedPoint { get => hasSelectedPoint; set => hasSelectedPoint = value; }
        public bool HasSelectedBox { get => hasSelectedBox; set => hasSelectedBox = value; }
        public float SelectedPointX { get => selectedPointX; set => selectedPointX = value; }
        public float SelectedPointY { get => selectedPointY; set => selectedPointY = value; }
        public float SelectedPointZ { get => selectedPointZ; set => selectedPointZ = value; }
        public byte SelectedPointColorR { get => selectedPointColorR; set => selectedPointColorR = value; }
        public byte SelectedPointColorG { get => selectedPointColorG; set => selectedPointColorG = value; }
        public byte SelectedPointColorB { get => selectedPointColorB; set => selectedPointColorB = value; }
        public ushort SelectedPointFilterIndex { get => selectedPointFilterIndex; set => selectedPointFilterIndex = value; }
        public ushort SelectedPointIntensity { get => selectedPointIntensity; set => selectedPointIntensity = value; }
        public GraphicControlSkiaPointCloud.ZBufferPoint SelectedPointZBuffer { get => selectedPointZBuffer; set => selectedPointZBuffer = value; }
        private int SelectedPointCursorX { get => selectedPointCursorX; set => selectedPointCursorX = value; }
        private int SelectedPointCursorY { get => selectedPointCursorY; set => selectedPointCursorY = value; }
        public garvotor_selectableObject SelectedObject { get => selectedObject; set => selectedObject = value; }

        public double SelectedObjectDistance { get => selectedObjectDistance; set => selectedObjectDistance = value; }

        public bool IsFunctionCancelled { get => isFinctionCancelled; set => isFinctionCancelled = value; }

        public CallDraggingMouseMove CallDraggingMouseMoveFunction { get => callDraggingMouseMoveFunction; set => callDraggingMouseMoveFunction = value; }
        public bool IsDraggingActive { get => isDraggingActive; set => isDraggingActive = value; }
        public ProcessKeyData ProcessKeyDataDelegate { get => processKeyDataDelegate; set => processKeyDataDelegate = value; }

        public double CurrentCursorViewX { get => currentCursorViewX; set => currentCursorViewX = value; }
        public double CurrentCursorViewY { get => currentCursorViewY; set => currentCursorViewY = value; }
        public double CurrentWorldX { get => currentWorldX; set => currentWorldX = value; }
        public double CurrentWorldY { get => currentWorldY; set => currentWorldY = value; }
        public double CurrentWorldZ { get => currentWorldZ; set => currentWorldZ = value; }
        public double SelectionCursorViewX { get => selectionCursorViewX; set => selectionCursorViewX = value; }
        public double SelectionCursorViewY { get => selectionCursorViewY; set => selectionCursorViewY = value; }
        public GraphicControlSkiaPointCloud GraphicControl { get => graphicControl; set => graphicControl = value; }
        public ConcurrentBag<garvotor_drawableObject> StandardGraphicList => standardGraphicList;
        public ConcurrentBag<garvotor_drawableObject> TemporaryGraphicList => temporaryGraphicList;
        public ConcurrentBag<garvotor_drawableObject> HighlightGraphicList => highlightGraphicList;

        /// <summary>
        /// True when the current pass was either cancelled or superseded by a newer mouse move.
        /// </summary>
        public bool HasCancelled()
        {
            return (this.cancelCurrentProcess || this.performRelief);
        }

        /// <summary>
        /// Resets the point coordinates, object, cancel state and the four input mode flags before
        /// a new Perform call; HasSelectedPoint, HasSelectedBox, HasDisplayPoint and
        /// CloudPointDisplay are left unchanged.
        /// </summary>
        public void ClearAllData()
        {
            this.selectedPointX = 0;
            this.selectedPointY = 0;
            this.selectedPointZ = 0;
            this.selectedPointCursorX = 0;
            this.selectedPointCursorY = 0;
            this.SelectedObject = null;
            this.SelectedObjectDistance = 0;
            this.IsFunctionCancelled = false;
            this.CloudPointSelection = false;
            this.CloudBoxSelection = false;
            this.InputCoord = false;
            this.SelectObject = false;
            this.LeftMouseDown = false;
            this.InputFunctionClosed = false;
        }



        /// <summary>
        /// Three redraw levels: a complete redraw, a redraw of the additional layer, and a plain
        /// invalidation of the control.
        /// </summary>
        public void RedrawAll()
        {
            this.GraphicControl.StartRedrawComplete(false);
        }
        public void RedrawAdditional()
        {
            this.GraphicControl.StartRedrawAdditional();
        }

        public void RedrawTemp()
        {
            this.GraphicControl.InvalidateGraphicControl();
        }



        public void SetDraggingFunction(CallDraggingMouseMove function)
        {
            this.CallDraggingMouseMoveFunction = function;
        }



        /// <summary>
        /// Also clears IsDraggingActive, which is not reset anywhere else in this class.
        /// </summary>
        public void RemoveDraggingFunction()
        {
            this.CallDraggingMouseMoveFunction = null;
            this.IsDraggingActive = false;
        }



        /// <summary>
        /// Does nothing when no dragging function is registered.
        /// </summary>
        public void PerformDraggingFunction(garvotor_drawingCanvas canvas)
        {
            if (this.CallDraggingMouseMoveFunction != null)
            {
                this.CallDraggingMouseMoveFunction(canvas);
            }
        }



        public void SetKeyEventFunction(ProcessKeyData function)
        {
            this.ProcessKeyDataDelegate = function;
        }



        public void RemoveKeyEventFunction()
        {
            this.ProcessKeyDataDelegate = null;
        }


        /// <summary>
        /// Passes this handler as the first argument so the delegate can read or change the input
        /// state.
        /// </summary>
        public void PerformKeyEventFunction(KeyEventArgs e)
        {
            if (this.ProcessKeyDataDelegate != null)
            {
                this.ProcessKeyDataDelegate(this, e);
            }
        }



        /// <summary>
        /// True exactly while a Perform call is inside SuspendAndWait.
        /// </summary>
        public bool IsInputFunctionRunning()
        {
            return (this.IsSubfunctionRunnig);
        }



        public void ClearSelectedPoint()
        {
            this.HasSelectedPoint = false;
        }



        public void ClearSelectedBox()
        {
            this.HasSelectedBox = false;
        }



        public void ClearSelectedObject()
        {
            this.SelectedObject = null;
        }



        public void ClearDisplayPoint()
        {
            this.HasDisplayPoint = false;
        }



        /// <summary>
        /// Copies coordinates, color, filter index and intensity from the z-buffer hit and clears
        /// HasDisplayPoint, so a picked point replaces the hover point; the cursor position is kept
        /// in private fields.
        /// </summary>
        public void SetSelectedPoint(GraphicControlSkiaPointCloud.ZBufferPoint zBufferPoint, int mousex, int mousey)
        {
            this.HasDisplayPoint = false;
            this.HasSelectedPoint = true;
            this.SelectedPointX = zBufferPoint.SelectedPointX;
            this.SelectedPointY = zBufferPoint.SelectedPointY;
            this.SelectedPointZ = zBufferPoint.SelectedPointZ;
            this.SelectedPointColorR = zBufferPoint.ColorR;
            this.SelectedPointColorG = zBufferPoint.ColorG;
            this.SelectedPointColorB = zBufferPoint.ColorB;
            this.SelectedPointFilterIndex = zBufferPoint.FilterIndex;
            this.SelectedPointIntensity = zBufferPoint.Intensity;
            this.SelectedPointZBuffer = zBufferPoint;
            this.SelectedPointCursorX = mousex;
            this.SelectedPointCursorY = mousey;
        }

        /// <summary>
        /// Coordinates come in separately from the z-buffer point; the background task passes the
        /// hit's own selected coordinates.
        /// </summary>
        public void SetDisplayPoint(float xc, float yc, float zc, GraphicControlSkiaPointCloud.ZBufferPoint zBufferPoint, int mousex, int mousey)
        {
            this.HasDisplayPoint = true;
            this.DisplayPointX = xc;
            this.DisplayPointY = yc;
            this.DisplayPointZ = zc;
            this.DisplayPointFilterIndex = zBufferPoint.FilterIndex;
            this.DisplayPointIntensity = zBufferPoint.Intensity;
            this.DisplayPointZBuffer = zBufferPoint;
        }

        /// <summary>
        /// Without a z-buffer point the filter index and intensity become zero, while
        /// DisplayPointZBuffer keeps whatever value it had before.
        /// </summary>
        public void SetDisplayPoint(float xc, float yc, float zc)
        {
            this.HasDisplayPoint = true;
            this.DisplayPointX = xc;
            this.DisplayPointY = yc;
            this.DisplayPointZ = zc;
            this.DisplayPointFilterIndex = 0;
            this.DisplayPointIntensity = 0;
        }


        /// <summary>
        /// Every press is recorded, but only a press during a wait copies the cursor to the
        /// selection cursor, marks the input closed and releases the blocked Perform call.
        /// </summary>
        public void EventMouseDown(int lastMouseX, int lastMouseY)
        {
            this.CurrentCursorViewX = lastMouseX;
            this.CurrentCursorViewY = lastMouseY;

            this.LeftMouseDown = true;

            if (this.IsSubfunctionRunnig)
            {
                this.InputFunctionClosed = true;
                this.SelectionCursorViewX = this.CurrentCursorViewX;
                this.SelectionCursorViewY = this.CurrentCursorViewY;

                this.EndWaiting();
            }
        }

        /// <summary>
        /// Escape cancels the current input and releases any wait; keys 0 to 9 on the top row or
        /// the number pad choose preset views, A zooms to everything and P toggles filling empty
        /// pixels.
        /// </summary>
        public void EventKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.ClearSelectedPoint();
                this.ClearSelectedObject();
                this.ClearSelectedBox();
                this.IsFunctionCancelled = true;

                if (this.IsSubfunctionRunnig)
                {
                    this.EndWaiting();
                }
            }
            else if (e.KeyCode == Keys.D0 || e.KeyCode == Keys.NumPad0)
            {
                this.GraphicControl.SetViewOnBOTTOM();
            }
            else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
            {
                this.GraphicControl.SetViewOnSW_TOP();
            }
            else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
            {
                this.GraphicControl.SetViewOnFRONT();
            }
            else if (e.KeyCode == Keys.D3 || e.KeyCode == Keys.NumPad3)
            {
                this.GraphicControl.SetViewOnSO_TOP();
            }
            else if (e.KeyCode == Keys.D4 || e.KeyCode == Keys.NumPad4)
            {
                this.GraphicControl.SetViewOnLEFT();
            }
            else if (e.KeyCode == Keys.D5 || e.KeyCode == Keys.NumPad5)
            {
                this.GraphicControl.SetViewOnTOP();
            }
            else if (e.KeyCode == Keys.D6 || e.KeyCode == Keys.NumPad6)
            {
                this.GraphicControl.SetViewOnRIGHT();
            }
            else if (e.KeyCode == Keys.D7 || e.KeyCode == Keys.NumPad7)
            {
                this.GraphicControl.SetViewOnNW_TOP();
            }
            else if (e.KeyCode == Keys.D8 || e.KeyCode == Keys.NumPad8)
            {
                this.GraphicControl.SetViewOnBACK();
            }
            else if (e.KeyCode == Keys.D9 || e.KeyCode == Keys.NumPad9)
            {
                this.GraphicControl.SetViewOnNO_TOP();
            }
            else if (e.KeyCode == Keys.A)
            {
                this.GraphicControl.ZoomAll();
            }
            else if (e.KeyCode == Keys.P)
            {
                this.GraphicControl.ToggleFillEmptyPixels();
            }

            // Runs for every key, including those already handled above, so a registered key
            // function also sees Escape and the view keys.
            this.PerformKeyEventFunction(e);
        }

        /// <summary>
        /// Because CloudPointDisplay is normally true, almost every mouse move copies the cursor
        /// into the selection cursor and starts or wakes the background search.
        /// </summary>
        public void EventMouseMove(int cursorx, int cursory, double worldX, double worldY, double worldZ)
        {
            this.CurrentCursorViewX = cursorx;
            this.CurrentCursorViewY = cursory;
            this.CurrentWorldX = worldX;
            this.CurrentWorldY = worldY;
            this.CurrentWorldZ = worldZ;

            if (this.CloudPointDisplay || this.CloudPointSelection || this.CloudBoxSelection || this.InputCoord || this.SelectObject)
            {
                this.SelectionCursorViewX = this.CurrentCursorViewX;
                this.SelectionCursorViewY = this.CurrentCursorViewY;
                this.CallObjectSelectionAndPointSnap();
            }
        }



        /// <summary>
        /// Waits once; the result is true only if a mouse press was recorded since ClearAllData, so
        /// Escape, CancelCurrentInput or CloseApplication without a click yield false.
        /// </summary>
        public bool PerformSelectCoord()
        {
            this.ClearAllData();
            // activate selection Point
            this.InputCoord = true;
            // Every Perform method makes this call with true and ignores its result.
            this.RecallDraggingLoop(true);

            //Wait
            this.SuspendAndWait();


            //deactivate selection Point
            this.InputCoord = false;


            return this.LeftMouseDown;
        }



        /// <summary>
        /// Unlike PerformSelectCoord this keeps waiting: a click where the search found no point
        /// leaves HasSelectedPoint false, so the loop waits again until a point is present or the
        /// input is cancelled.
        /// </summary>
        public bool PerformSelectPoint()
        {
            this.ClearAllData();
            // activate selection Point
            this.CloudPointSelection = true;
            this.RecallDraggingLoop(true);

            bool resultContinue;

            //Wait for a selection
            do
            {
                this.SuspendAndWait();
                // Cancelling ends the loop even though no point was found.
                if (this.IsFunctionCancelled) break;
                resultContinue = this.HasSelectedPoint;
            } while (!resultContinue);

            //deactivate selection Point
            this.CloudPointSelection = false;

            if (this.IsFunctionCancelled) return false;
            return (this.HasSelectedPoint);
        }



        /// <summary>
        /// Keeps waiting until a box has actually been selected or the input was cancelled, as
        /// PerformSelectPoint does for a point.
        /// </summary>
        public bool PerformSelectBox()
        {
            this.ClearAllData();
            // activate selection Point
            this.CloudBoxSelection = true;
            this.RecallDraggingLoop(true);

            bool resultContinue;

            //Wait for a selection
            do
            {
                this.SuspendAndWait();
                if (this.IsFunctionCancelled) break;
                resultContinue = this.HasSelectedBox;
            } while (!resultContinue);

            //deactivate selection Point
            this.CloudBoxSelection = false;

            // A cancel wins even if a box was already marked selected.
            if (this.IsFunctionCancelled) return false;
            return (this.HasSelectedBox);
        }



        /// <summary>
        /// Builds a point from the stored fields rather than from HasSelectedPoint; a point with
        /// any coordinate exactly zero, such as (1.5, 0, 2), returns null, and so does the zeroed
        /// state ClearAllData leaves.
        /// </summary>
        public ICloudPoint GetSelectedPoint()
        {
            if (Math.Abs(this.SelectedPointX) > 0)
            {
                if (Math.Abs(this.SelectedPointY) > 0)
                {
                    if (Math.Abs(this.SelectedPointZ) > 0)
                    {
                        ICloudPoint cloudPoint = new CloudPoint() { X = this.SelectedPointX, Y = this.SelectedPointY, Z = this.SelectedPointZ, Intensity = this.SelectedPointIntensity, ColorR = this.SelectedPointColorR, ColorG = this.SelectedPointColorG, ColorB = this.SelectedPointColorB };
                        return cloudPoint;
                    }
                }
            }
            return null;
        }



        /// <summary>
        /// Waits once; SelectedObject is filled by the background pass during mouse moves while
        /// SelectObject is set, so the result is true when the click came after a candidate was
        /// found and nothing cancelled.
        /// </summary>
        public bool PerformSelectObject()
        {
            this.ClearAllData();
            // activate selection Object
            this.SelectObject = true;
            this.RecallDraggingLoop(true);

            //Wait
            this.SuspendAndWait();

            //deactivate selection Object
            this.SelectObject = false;

            return (!this.IsFunctionCancelled && SelectedObject != null);
        }



        #region performs of drag and mouse-move

        /// <summary>
        /// Returns false and has no other effect.
        /// </summary>
        public bool RecallDraggingLoop(bool performRedraw)
        {
            return false;
        }


        #endregion





        /// <summary>
        /// Delegate.BeginInvoke runs the blocking wait on a thread pool thread while the calling UI
        /// thread polls every 5 ms and pumps messages with Application.DoEvents, so mouse and key
        /// events still arrive and can call EndWaiting.
        /// </summary>
        public void SuspendAndWait()
        {
            this.IsSubfunctionRunnig = true;

            // Run internal loop
            recallEachWaitLock d = new recallEachWaitLock(__recallEachWaitLock);
            IAsyncResult res = d.BeginInvoke(null, null);

            // Pumps once before the first check so queued input is handled even when the wait ends
            // at once.
            Application.DoEvents();

            while (!res.IsCompleted)
            {
                Thread.Sleep(5);
                Application.DoEvents();
            }

            // Completes the asynchronous call, which BeginInvoke requires.
            d.EndInvoke(res);

            // Cleared after the wait, so handlers that fire later no longer call EndWaiting.
            this.IsSubfunctionRunnig = false;
        }

        delegate void recallEachWaitLock();

        /// <summary>
        /// The reset drops any signal left from before, so only an EndWaiting after the wait began
        /// releases it; WaitOne has no timeout.
        /// </summary>
        private void __recallEachWaitLock()
        {
            bool resetResult = waitingFlag.Reset();
            bool waitResult = waitingFlag.WaitOne();
        }



        /// <summary>
        /// An AutoResetEvent releases one waiter and resets itself; with no waiter the signal stays
        /// until the next wait resets it.
        /// </summary>
        public void EndWaiting()
        {
            waitingFlag.Set();
        }



        /// <summary>
        /// Clears selections and releases any wait so a blocked Perform call can return. It also
        /// marks the function cancelled.
        /// </summary>
        public void CloseApplication()
        {
            this.ClearSelectedPoint();
            this.ClearSelectedObject();
            this.ClearSelectedBox();
            this.IsFunctionCancelled = true;

            // Called even when no wait is running; such a signal is then dropped by the reset at
            // the start of the next wait.
            this.EndWaiting();
        }



        #region all for management the core object selection

        public delegate void CallAfterObjectSelection();

        public void DisplayMessage(string text)
        {
            ConnectionUI.DisplayMessage(text);
        }
        public void ClearMessage()
        {
            ConnectionUI.ClearMessage();
        }
        /// <summary>
        /// Marks a still-running search as cancelled and clears the selections, but unlike
        /// CancelCurrentInput it neither sets IsFunctionCancelled nor releases a waiting Perform
        /// call.
        /// </summary>
        public void CancelObjectSelectionAndPointSnap()
        {
            if (this.applicationTask != null)
            {
                if (!this.applicationTask.IsCompleted)
                    if (!this.applicationTask.IsCanceled)
                        if (!this.applicationTask.IsFaulted)
                        {
                            this.cancelCurrentProcess = true;
                        }
            }

            this.ClearSelectedPoint();
            this.ClearSelectedObject();
            this.ClearSelectedBox();
        }

        /// <summary>
        /// Full cancel of the current input: clears selections and the mouse flag, marks the
        /// function cancelled, stops a running search pass and releases a wait if one is active.
        /// </summary>
        public void CancelCurrentInput()
        {
            this.ClearSelectedPoint();
            this.ClearSelectedObject();
            this.ClearSelectedBox();
            this.LeftMouseDown = false;
            this.IsFunctionCancelled = true;

            if (this.applicationTask != null)
            {
                if (!this.applicationTask.IsCompleted)
                    if (!this.applicationTask.IsCanceled)
                        if (!this.applicationTask.IsFaulted)
                        {
                            this.cancelCurrentProcess = true;
                        }
            }

            if (this.IsSubfunctionRunnig)
            {
                this.EndWaiting();
            }
        }



        /// <summary>
        /// Old selections are cleared first, so a pick always reflects the latest cursor position.
        /// </summary>
        public void CallObjectSelectionAndPointSnap()
        {
            this.ClearSelectedPoint();
            this.ClearSelectedObject();
            this.ClearSelectedBox();

            // TaskObjectSelectionAndPointSnap loops without end, so after the first start the task
            // stays running unless it faults, and later calls take the else branch.
            if (this.applicationTask == null)
            {
                this.applicationTask = Task.Run(() =>
                {
                    TaskObjectSelectionAndPointSnap();
                });


                return;
            }

            if (this.applicationTask.IsCompleted || this.applicationTask.IsCanceled || this.applicationTask.IsFaulted)
            {
                this.applicationTask = Task.Run(() =>
                {
                    TaskObjectSelectionAndPointSnap();
                });
            }
            else
            {
                // Marks the running pass as superseded, so HasCancelled makes it discard its
                // result and the loop skips its wait and runs again with the new cursor; the Set
                // wakes the task if it is already waiting.
                this.performRelief = true;
                this.objectSelectionResized.Set();
            }
        }



        /// <summary>
        /// Each pass runs the work for the first active mode, then waits on objectSelectionResized
        /// unless a newer move arrived during the pass.
        /// </summary>
        public void TaskObjectSelectionAndPointSnap()
        {
            while (true)
            {
                // Cleared at the start of a pass so only cancels or moves during this pass count
                // against it.
                this.cancelCurrentProcess = false;
                this.performRelief = false;

                if (this.SelectObject == true)
                {
                    this.SelectedObjectDistance = double.MaxValue;
                    // Candidates found by this call reach SelectedObject only through distance
                    // comparisons against the value set just above.
                    PointCloudApplication.Instance.PerformObjectSelection(this);
                }
                else if (this.CloudPointSelection == true)
                {
                    int resultCursorx;
                    int resultCursory;
                    // The selection cursor is truncated to whole pixels for the z-buffer search.
                    GraphicControlSkiaPointCloud.ZBufferPoint zBufferPoint = this.GraphicControl.SearchNearestPointAtZBuffer(this, (int)this.SelectionCursorViewX, (int)this.SelectionCursorViewY, out resultCursorx, out resultCursory);
                    // A hit found while the pass was cancelled or superseded is dropped, so a
                    // stale cursor position never becomes the selected point.
                    if (!this.HasCancelled() && zBufferPoint != null)
                    {
                        if (zBufferPoint.HasSelectedPoint)
                        {
                            this.SetSelectedPoint(zBufferPoint,resultCursorx,resultCursory);
                            this.MainThreadPerformCallAfterObjectSelection();
                        }
                    }
                }
                else if (this.CloudBoxSelection == true)
                {
                }
                else if (this.CloudPointDisplay == true)
                {
                    int resultCursorx;
                    int resultCursory;
                    // The hover search uses the control's own mouse position rather than the
                    // selection cursor.
                    GraphicControlSkiaPointCloud.ZBufferPoint zBufferPoint = this.GraphicControl.SearchNearestPointAtZBuffer(this, this.GraphicControl.CurrentMouseX, this.GraphicControl.CurrentMouseY, out resultCursorx, out resultCursory);
                    if (!this.HasCancelled() && zBufferPoint != null && zBufferPoint.HasSelectedPoint)
                    {
                        // Remembers that a hover point was shown, so the first later pass with no
                        // hit invalidates once more and further empty passes cause no redraws.
                        this.performDisplayUpdate = true;
                        this.SetDisplayPoint(zBufferPoint.SelectedPointX, zBufferPoint.SelectedPointY, zBufferPoint.SelectedPointZ, 
                                             zBufferPoint,
                                             resultCursorx, resultCursory);
                        this.MainThreadPerformCallAfterObjectSelection();
                    }
                    else
                        if (this.performDisplayUpdate)
                    {
                        this.performDisplayUpdate = false;
                        this.MainThreadPerformCallAfterObjectSelection();
                    }
                }

                // Reset followed by Wait parks the task until the next mouse move calls Set.
                if (!this.performRelief)
                {
                    this.objectSelectionResized.Reset();
                    this.objectSelectionResized.Wait();
                }
            }
        }


        private bool performDisplayUpdate = false;
        /// <summary>
        /// Requests a repaint of the control and reopens input by clearing InputFunctionClosed; the
        /// background task calls it after each result.
        /// </summary>
        public void MainThreadPerformCallAfterObjectSelection()
        {
            this.GraphicControl.InvalidateGraphicControl();
            this.InputFunctionClosed = false;
        }

        #endregion
        #region all for management the core graphic-lists
        public void AddToSGL(garvotor_drawableObject obj)
        {
            this.standardGraphicList.Add(obj);
        }

        /// <summary>
        /// Takes items until TryTake reports the bag empty; items added by another thread during
        /// the drain may be removed too.
        /// </summary>
        public void ClearSGL()
        {
            garvotor_drawableObject obj;
            bool found;

            do
            {
                found = this.standardGraphicList.TryTake(out obj);
            } while (found);
        }
        public void AddToTGL(garvotor_drawableObject obj)
        {
            this.temporaryGraphicList.Add(obj);
        }

        public void ClearTGL()
        {
            garvotor_drawableObject obj;
            bool found;

            do
            {
                found = this.temporaryGraphicList.TryTake(out obj);
            } while (found);
        }
        public void AddToHGL(garvotor_drawableObject obj)
        {
            this.highlightGraphicList.Add(obj);
        }

        /// <summary>
        /// Clears first, so after the call the highlight list normally holds only obj.
        /// </summary>
        public void SetToHGL(garvotor_drawableObject obj)
        {
            this.ClearHGL();
            this.highlightGraphicList.Add(obj);
        }

        public void ClearHGL()
        {
            garvotor_drawableObject obj;

            while (this.highlightGraphicList.TryTake(out obj))
            {
            }
        }


        #endregion
        #region all for management the core

        /// <summary>
        /// Prepares for a new function: clears the message, all three graphic lists, the dragging
        /// and key functions and the type filter; selection state is reset separately by
        /// ClearAllData.
        /// </summary>
        public void InitAllData()
        {
            this.ClearMessage();
            this.ClearSGL();
            this.ClearHGL();
            this.ClearTGL();
            this.RemoveDraggingFunction();
            this.RemoveKeyEventFunction();
            this.InitSelectionByType();
        }

        #endregion

        #region garvotor_selectionCallback-Interface methods for Objectselection

        /// <summary>
        /// Empties the type set and turns filtering off, so every object passes again.
        /// </summary>
        public void InitSelectionByType()
        {
            this.selectionByTypeDictionary.Clear();
            this.selectionByTypeFilter = false;
        }

        public void SetSelectionByTypeOn()
        {
            this.selectionByTypeFilter = true;
        }

        public void SetSelectionByTypeOff()
        {
            this.selectionByTypeFilter = false;
        }

        public void AddSelectionByType(string addtypename)
        {
            Type addtype = TypeTool.GetTypeByName(addtypename);
            AddSelectionByType(addtype);
        }
        public void AddSelectionByTypes(params string[] addtypenames)
        {
            foreach (string typename in addtypenames)
            {
                AddSelectionByType(typename);
            }
        }
        /// <summary>
        /// Duplicate types are ignored, and adding any type turns filtering on.
        /// </summary>
        public void AddSelectionByType(Type addtype)
        {
            if (!this.selectionByTypeDictionary.ContainsKey(addtype))
            {
                this.selectionByTypeDictionary.Add(addtype, addtype);
            }
            this.SetSelectionByTypeOn();
        }
        public void AddSelectionByTypes(params Type[] addtypes)
        {
            foreach (Type type in addtypes)
            {
                AddSelectionByType(type);
            }
        }

        /// <summary>
        /// Null objects and a disabled filter always pass; otherwise an object passes if its type
        /// equals or derives from a registered type, or one of its interfaces equals a registered
        /// type. With filtering on and no types registered, every non-null object is rejected.
        /// </summary>
        public bool IsConnectedObjectInSelectionByType(object checkobj)
        {
            if (checkobj == null) return true;

            if (!this.selectionByTypeFilter) return true;

            bool result = false;

            foreach (Type type in this.selectionByTypeDictionary.Values)
            {
                Type objtype = checkobj.GetType();
                if (objtype.Equals(type))
                {
                    result = true;
                    break;
                }
                if (objtype.IsSubclassOf(type))
                {
                    result = true;
                    break;
                }
                // GetInterfaces also returns inherited interfaces, so registering a base interface
                // matches classes that implement a derived one.
                foreach (Type inftype in objtype.GetInterfaces())
                {
                    if (inftype.Equals(type))
                    {
                        result = true;
                        break;
                    }
                    if (inftype.IsSubclassOf(type))
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        #endregion

        #region distance calculations and snap



        /// <summary>
        /// Projects both line ends into view coordinates and measures the selection cursor against
        /// the segment; any result other than MeetAbsolute leaves double.MaxValue, which
        /// SetSelectedObject never accepts.
        /// </summary>
        public double MinimalDistanceToLineWCS(InterfacePointBase lpa, InterfacePointBase lpe)
        {
            double result = double.MaxValue;
            float sxa;
            float sya;
            this.GraphicControl.CoordTransformIN(lpa, out sxa, out sya);
            float sxe;
            float sye;
            this.GraphicControl.CoordTransformIN(lpe, out sxe, out sye);


            GeoPoint snap = new GeoPoint();
            double distsnap = 0;
            var res = GeoTool.Get().CheckPointOnLineDistance(new GeoPoint(sxa, sya), new GeoPoint(sxe, sye), new GeoPoint(this.SelectionCursorViewX, this.SelectionCursorViewY), ref snap, out distsnap);
            if (res == GeoTool.MeetPointDef.MeetAbsolute)
            {
                result = distsnap;
            }

            return result;
        }



        /// <summary>
        /// Distance in view coordinates between the projected point and the selection cursor.
        /// </summary>
        public double MinimalDistanceToPointWCS(InterfacePointBase lpa)
        {
            float sxa;
            float sya;
            this.GraphicControl.CoordTransformIN(lpa, out sxa, out sya);
            return GeoTool.Get().CoordDistance2D(sxa, sya, this.SelectionCursorViewX, this.SelectionCursorViewY);
        }



        /// <summary>
        /// Rejected types are ignored; a strictly smaller distance wins, so for candidates at 12, 5
        /// and 5 the second one is kept and highlighted, and a candidate at double.MaxValue is
        /// never taken.
        /// </summary>
        public void SetSelectedObject(double distance, garvotor_selectableObject obj)
        {
            if (!IsConnectedObjectInSelectionByType(obj))
            {
                return;
            }

            if (distance < this.SelectedObjectDistance)
            {
                this.SelectedObject = obj;
                this.SelectedObjectDistance = distance;

                garvotor_drawableObject drawObj = this.SelectedObject as garvotor_drawableObject;
                if (drawObj != null)
                {
                    this.SetToHGL(drawObj);
                }
            }
        }

        #endregion



    }
}
