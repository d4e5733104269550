/*
 * Drives one interactive input session on a graphics view: blocking calls such as SelectObject,
 * InputCoord and the pickers hand control to LocalInputHandler and read the chosen object or
 * coordinate back into shared fields. While input waits, DraggingData.ProcessEventMouseMove runs
 * up to three registered dragging callbacks that draw previews into the dragging display list.
 * Contexts stack through PreviousContext, and CloseContext reinstates the previous one and its
 * saved input-handler state. The point-snap flag and the object kept for the information key are
 * static, so every context shares them. Cancellation returns a cancel result, or throws
 * InputFunctionCancelledException when UseCancelException is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using GeometrieManager;

using valtenia;

using solsaBex;

using mitaZo;
using ObreDex;

namespace lorlaZa
{
    using valtenia.VectorGeometry;
    using galvoTo;
    using solvino.lorlaZa.InputHandler;
    using solvino.lorlaZa.Interfaces;

    /// <summary>
    /// Holds the state of one input session: the selection result, the picked coordinates, the
    /// temporary display list and the dragging callbacks. The constructor assigns neither
    /// UsedDataSourceModule nor LocalInputHandler, and most members dereference both without a null
    /// check, so both must be assigned from outside before use.
    /// </summary>
    public class graphicInteractiveContext
    {
        public bool CancelRunningContext { get; set; } = true;
        public Action ActionAtCloseContext;
        public Action ActionAtCloseContextSecond;
        /// <summary>
        /// Input handler that every selection and pick call delegates to;
        /// ObjectSelectionStateChanged is the only member here that tolerates it being null.
        /// </summary>
        public GraphicInputHandlerInterface LocalInputHandler;
        /// <summary>
        /// Buffered drawables switched off while this context runs; a HashSet, so each one is
        /// deactivated and later reactivated exactly once.
        /// </summary>
        private HashSet<garvotor_interface_bufferedDrawable> _deactivatedGraphicBuffer = new HashSet<garvotor_interface_bufferedDrawable>();
        public static GeoPoint CurrentMouseWorld = new GeoPoint();
        /// <summary>
        /// Static, so the point-snap state is shared by all contexts; InputCoord forces it on for
        /// its own pick and restores the saved value afterwards.
        /// </summary>
        private static bool IsPointSelectionOsnapActive = false;
        /// <summary>
        /// Single-slot save for IsPointSelectionOsnapActive; a second save overwrites the first, so
        /// only one level of save and restore is held.
        /// </summary>
        private static bool savedStatusPointSelectionOsnap = false;
        /// <summary>
        /// Last object selected in any context, kept for the information key (I) and for the update
        /// call in SetLastSelectedObjectForInformation.
        /// </summary>
        private static object LastSelectedObjectForInformation = null;

        public graphicInteractiveContext()
        {
            Init();
        }

        /// <summary>
        /// Objects that do not implement the buffered-drawable interface are ignored, and an object
        /// already in the set is left as it is. A new one is recorded and its draw buffer marked
        /// inactive until ReactivateBufferedGraphics runs, which CloseContext and CloseContextOnly
        /// both call.
        /// </summary>
        public void DeactiveGraphicBuffer(object obj)
        {
            garvotor_interface_bufferedDrawable idb = obj as garvotor_interface_bufferedDrawable;
            if (idb != null)
            {
                if (!_deactivatedGraphicBuffer.Contains(idb))
                {
                    bool b = _deactivatedGraphicBuffer.Add(idb);
                    idb.GetDrawDataBuffer().IsActive = false;
                }
            }
        }
        /// <summary>
        /// Turns every recorded buffer back on and requests a fresh 2D redraw for it, since its
        /// cached drawing was skipped while inactive; the set is then emptied, so a second call
        /// does nothing.
        /// </summary>
        public void ReactivateBufferedGraphics()
        {
            foreach (garvotor_interface_bufferedDrawable idb in _deactivatedGraphicBuffer)
            {
                idb.GetDrawDataBuffer().RedrawNextTime2D = true;
                idb.GetDrawDataBuffer().IsActive = true;
            }
            _deactivatedGraphicBuffer.Clear();
        }

        public void ObjectSelectionStateChanged(bool isactive)
        {
            LocalInputHandler?.ObjectSelectionStateChanged(isactive);
        }
        /// <summary>
        /// Copies the objects now in the dragging list and in the data source's temporary list into
        /// PreviousDGL and PreviousTGL. DraggingData.ClearDisplayLists re-adds these saved objects
        /// at the start of every pass, so the current preview stays visible while later frames are
        /// drawn. Repeated calls append, so objects accumulate until ClearSavedTDGL.
        /// </summary>
        public void SaveCurrentTDGL()
        {
            if (CurrentDraggingConnection != null)
            {
                if (CurrentDraggingConnection.DGL.listOfObjects.Count > 0)
                {
                    CurrentDraggingConnection.PreviousDGL.listOfObjects.AddRange(CurrentDraggingConnection.DGL.listOfObjects);
                }
                if (UsedDataSourceModule.TGL.listOfObjects.Count > 0)
                {
                    CurrentDraggingConnection.PreviousTGL.listOfObjects.AddRange(UsedDataSourceModule.TGL.listOfObjects);
                }
            }
        }
        /// <summary>
        /// Drops the preview kept by SaveCurrentTDGL; from the next pass on, the dragging and
        /// temporary lists start empty again.
        /// </summary>
        public void ClearSavedTDGL()
        {
            CurrentDraggingConnection.PreviousDGL.Clear();
            CurrentDraggingConnection.PreviousTGL.Clear();
        }

        public void DrawUserText(string text)
        {
            UsedDataSourceModule.DisplayText(text);
        }
        public void CancelCurrentFunction()
        {
            CancelCurrentFunction(true, true);
        }
        /// <summary>
        /// Cancels the pending input on the handler, then clears graphics: with cleargraphic the
        /// module's temporary and dragging data, otherwise only the main data source's dragging
        /// data, so temporary graphics survive. Highlight mode returns to Standard, cancelAllInputs
        /// also cancels the main data source's input functions, and a full redraw follows in every
        /// case.
        /// </summary>
        public void CancelCurrentFunction(bool cleargraphic, bool cancelAllInputs)
        {
            LocalInputHandler.CancelCurrentInput();
            if (cleargraphic)
            {
                UsedDataSourceModule.ClearTempAndDraggingData();
            }
            else
            {
                UsedDataSourceModule.MainDataSource.ClearDraggingData();
            }
            graphicDataSource.HighlightDrawingMode = graphicDataSource.HighlightDrawingModeDef.Standard;
            if (cancelAllInputs)
            {
                graphicDataSource.CancelCurrentInputFunctions(UsedDataSourceModule.MainDataSource);
            }
            RedrawAll();
        }
        public bool SelectionWithGroupObjects = true;
        /// <summary>
        /// Resets selection to defaults before a new input: group objects are picked as a whole,
        /// temporary graphics are excluded, both selection filters are removed and the pick radius
        /// is set to 25.0. StartFunction calls this, so filters registered before StartFunction are
        /// lost.
        /// </summary>
        public void InitSelection()
        {
            LocalInputHandler.InitSelection();
            LocalInputHandler.SetPerformSelectionWithGroupObjects(true);
            ResetSelectWithTemporaryGrafic();
            RemoveSelectionDelegate();
            RemoveDisplaylistSelectionDelegate();
            SetSelectionRadius(25.0); // Ausgangswert
        }
        public void InitSelectionByLayer()
        {
            LocalInputHandler.InitSelectionByLayer();
        }
        public void SetSelectionColor(Color col)
        {
        }
        public void SetSelectionRadius(double rad)
        {
            LocalInputHandler.SetSelectionRadiusVCS(rad);
        }
        public void Init()
        {
        }
        private List<graphicDataView> dataViewList = new List<graphicDataView>();
        public bool IsContextActive = true;
        public graphicInteractiveContextUCS CurrentUCS
        {
            get
            {
                return currentUCS;
            }
        }
        /// <summary>
        /// Central cancel point for the blocking inputs. Without UseCancelException it does nothing
        /// and callers fall through with a false, InputNothing or InputCanceled result; with it,
        /// CancelExceptionFired is set before throwing, so the catch-all in SelectObject can tell
        /// this cancel from other exceptions and throw again.
        /// </summary>
        public void ThrowCancelException()
        {
            if (UseCancelException)
            {
                CancelExceptionFired = true;
                throw new InputFunctionCancelledException();
            }
        }
        public void StartFunction()
        {
            StartFunction(true);
        }
        /// <summary>
        /// Prepares a fresh input function: memory check, cancel of any running input (all inputs,
        /// graphics per cleargraphic), default selection settings and selection check mode switched
        /// on. With cleargraphic the temporary display list is created or emptied last, after
        /// CancelCurrentFunction has already cleared the module graphics.
        /// </summary>
        public void StartFunction(bool cleargraphic)
        {
            mitaZo.MemoryTool._Instance.checkMemory();
            CancelCurrentFunction(cleargraphic, true);
            InitSelection();
            EnableSelectionCheckModeActive();
            if (cleargraphic)
            {
                CreateTemporaryDisplayList();
            }
        }
        /// <summary>
        /// Ends this context and hands control back to PreviousContext. The context is marked
        /// inactive first so RecallDraggingFunction stops drawing for it, buffered graphics are
        /// reactivated, input and graphics are cancelled, and only then is the data source's
        /// current context switched. When a previous context exists it is reactivated, the handler
        /// is rebound to it and its saved handler state restored; that step casts LocalInputHandler
        /// to InputHandlerInteractive, so the handler must be of that type.
        /// </summary>
        public void CloseContext()
        {
            IsContextActive = false;
            ReactivateBufferedGraphics();
            CancelCurrentFunction();
            LocalGraphicWindowInterface3D._Instance.CancelCurrentFunction();
            LocalInputHandler.ClearCurrentContext(false);
            ClearText();
            UsedDataSourceModule.MainDataSource.CurrentInteractiveContext = PreviousContext;
            if (UsedDataSourceModule.MainDataSource.CurrentInteractiveContext != null)
            {
                UsedDataSourceModule.MainDataSource.CurrentInteractiveContext.IsContextActive = true;
                LocalInputHandler.SetCurrentContext(UsedDataSourceModule.MainDataSource.CurrentInteractiveContext);
                ((InputHandlerInteractive)LocalInputHandler).CurrentState.RestoreState(PreviousContext.PreviousInputHandlerState, this);
            }
            else
            {
                UsedDataSourceModule.MainDataSource.CurrentInteractiveContext = null;
            }
            // ActionAtCloseContextSecond is a one-shot callback: pending window messages are
            // processed before it runs, it is cleared after running so a later close does not
            // repeat it, and messages are processed again afterwards.
            if (ActionAtCloseContextSecond != null)
            {
                Application.DoEvents();
                ActionAtCloseContextSecond();
                ActionAtCloseContextSecond = null;
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Chooses between the full close, which clears temporary graphics, and CloseContextOnly,
        /// which keeps them.
        /// </summary>
        public void CloseContext(bool cleargraphic)
        {
            if (cleargraphic)
            {
                CloseContext();
            }
            else
            {
                CloseContextOnly();
            }
        }
        /// <summary>
        /// Same sequence as CloseContext except that temporary graphics are kept through
        /// CancelCurrentFunction(false, true), ClearCurrentContext receives true, and the handler
        /// is cleared before the 3D window's function is cancelled.
        /// </summary>
        public void CloseContextOnly()
        {
            IsContextActive = false;
            ReactivateBufferedGraphics();
            CancelCurrentFunction(false, true);
            LocalInputHandler.ClearCurrentContext(true);
            LocalGraphicWindowInterface3D._Instance.CancelCurrentFunction();
            ClearText();
            UsedDataSourceModule.MainDataSource.CurrentInteractiveContext = PreviousContext;
            if (UsedDataSourceModule.MainDataSource.CurrentInteractiveContext != null)
            {
                UsedDataSourceModule.MainDataSource.CurrentInteractiveContext.IsContextActive = true;
                LocalInputHandler.SetCurrentContext(UsedDataSourceModule.MainDataSource.CurrentInteractiveContext);
                ((InputHandlerInteractive)LocalInputHandler).CurrentState.RestoreState(PreviousContext.PreviousInputHandlerState, this);
            }
            else
            {
                UsedDataSourceModule.MainDataSource.CurrentInteractiveContext = null;
            }
            if (ActionAtCloseContextSecond != null)
            {
                Application.DoEvents();
                ActionAtCloseContextSecond();
                ActionAtCloseContextSecond = null;
                Application.DoEvents();
            }
        }





        /// <summary>
        /// Starts a type filter for selection; the AddSelectionByType overloads below add the
        /// accepted types, and PickOrSelectPoint and SelectNumericAtText both begin with this call.
        /// </summary>
        public void InitSelectionByType()
        {
            LocalInputHandler.InitSelectionByType();
        }
        public void AddSelectionByType(string addtypename)
        {
            LocalInputHandler.AddSelectionByType(addtypename);
        }
        public void AddSelectionByTypes(params string[] addtypenames)
        {
            LocalInputHandler.AddSelectionByTypes(addtypenames);
        }
        public void AddSelectionByType(Type addtype)
        {
            LocalInputHandler.AddSelectionByType(addtype);
        }
        public void AddSelectionByTypes(params Type[] addtypes)
        {
            LocalInputHandler.AddSelectionByTypes(addtypes);
        }
        /// <summary>
        /// Same as AddSelectionByTypes but through the handler's priority variant; how the priority
        /// affects the pick is decided by the handler.
        /// </summary>
        public void AddSelectionByTypesWithPriority(params Type[] addtypes)
        {
            LocalInputHandler.AddSelectionByTypesWithPriority(addtypes);
        }
        public void AddSelectionByTypesWithPriority(List<Type> addtypes)
        {
            LocalInputHandler.AddSelectionByTypesWithPriority(addtypes);
        }
        public void UseSelectionByLayer(object layer)
        {
            LocalInputHandler.UseSelectionLayer(layer);
        }

        public double GetSelectionRadius()
        {
            return LocalInputHandler.GetSelectionRadius();
        }
        public double GetSelectionRadiusVCS()
        {
            return LocalInputHandler.GetSelectionRadius();
        }

        public static bool GetIsPointSelectionOsnapActive()
        {
            return IsPointSelectionOsnapActive;
        }
        static void SavePointSelectionOsnapStatus()
        {
            savedStatusPointSelectionOsnap = IsPointSelectionOsnapActive;
        }
        static void RestorePointSelectionOsnapStatus()
        {
            IsPointSelectionOsnapActive = savedStatusPointSelectionOsnap;
        }
        /// <summary>
        /// Sets the shared snap flag and returns the previous value, so a caller can restore it
        /// later by passing that value back. Unlike TogglePointSelectionOsnap it does not notify
        /// the project display.
        /// </summary>
        public static bool SetPointSelectionOsnap(bool value)
        {
            bool pass_OsnapState = IsPointSelectionOsnapActive;
            IsPointSelectionOsnapActive = value;
            return pass_OsnapState;
        }
        public static bool SetPointSelectionOsnapON()
        {
            bool pass_OsnapState = IsPointSelectionOsnapActive;
            IsPointSelectionOsnapActive = true;
            return pass_OsnapState;
        }
        public static bool SetPointSelectionOsnapOFF()
        {
            bool pass_OsnapState = IsPointSelectionOsnapActive;
            IsPointSelectionOsnapActive = false;
            return pass_OsnapState;
        }
        /// <summary>
        /// Flips the shared flag and reports the new state to the project management display; this
        /// is the only snap setter here that does so.
        /// </summary>
        public static void TogglePointSelectionOsnap()
        {
            IsPointSelectionOsnapActive = !IsPointSelectionOsnapActive;
            solsaBex.InterfaceProjectManagement.Instance.IF_PerformDisplayOnsapState(IsPointSelectionOsnapActive);
        }
        /// <summary>
        /// Writes the picked world coordinates straight into the out arguments; the polyline
        /// pickers pass selectedCoordX/Y, so SelectedCoordX/Y hold the last pick.
        /// </summary>
        bool LocalPickPoint(out double xc, out double yc, bool useOsnap)
        {
            return LocalInputHandler.PickPoint(out xc, out yc, useOsnap);
        }
        public void DisableCollectPointsForSelection()
        {
            UsedDataSourceModule.MainDataSource.DisableCollectPointsForSelection();
        }
        public void EnableCollectPointsForSelection()
        {
            UsedDataSourceModule.MainDataSource.EnableCollectPointsForSelection();
        }
        public void DisableSelectionCheckModeActive()
        {
            UsedDataSourceModule.MainDataSource.DisableSelectionCheckModeActive();
        }
        public void EnableSelectionCheckModeActive()
        {
            UsedDataSourceModule.MainDataSource.EnableSelectionCheckModeActive();
        }

        /// <summary>
        /// Dragging preview for InputCoordAndSelect, run on each mouse move. It draws a marker at
        /// dragging.World for the handler's state (coordinate entry with or without a snap hit, one
        /// or several objects under the cursor), a counter and, with Ctrl held, a wheel-driven
        /// choice among several candidates, then highlights the chosen object and the secondary
        /// selection points. It writes SelectedObject, SelectedDisplaylistObject and
        /// CurrentSelectedObjectIndex, so the preview changes what the surrounding SelectObject
        /// call returns.
        /// </summary>
        public void CallDraggingInputCoordAndSelect(DraggingData dragging)
        {
            drawDirectToCanvasInputStateGraphic dcgr = null;
            int drawingmode = 1;
            bool showSelectedItem = false;
            bool showMultiSelectedItem = false;

            double pixeltoworld = dragging.DGL.ModuleGraphic.ConvertPixelToWorldCoordinates(1);
            // Line width is saved here and restored at the end, so the many width changes below do
            // not leak into later drawing on the same list.
            dragging.DGL.StartHighlightMode(false);
            dragging.DGL.SaveLineWidth();
            // cnt is the number of candidate objects under the cursor; it chooses between the
            // single-object marker (exactly 1) and the multi-object marker with counter (2 or
            // more).
            int cnt = LocalInputHandler.GetResultSelectedObjectsCount();
            if (cnt == 1)
            {
                switch (drawingmode)
                {
                    default:
                        showSelectedItem = true;
                        break;
                }
            }
            else if (cnt > 1)
            {
                showMultiSelectedItem = true;
            }
            // csrad, the selection radius, is the size of every marker drawn at the cursor.
            double csrad = dragging.GC.GetSelectionRadiusVCS();
            dragging.DGL.AddAdaptiveModes(true, false);
            dragging.DGL.StartHighlightMode(false);
            if (drawingmode == 1)
            {
                dragging.DGL.AddLineWidth(1.0);
                // A coordinate entry takes precedence over selection markers: once the handler has
                // registered one, only snap or coordinate markers are drawn in this block.
                if (LocalInputHandler.GetHasPerformInputCoord())
                {
                    if (IsPointSelectionOsnapActive)
                    {
                        dragging.DGL.StopHighlightMode();
                        // A snap hit gets a thick red 45° cross overlaid by a thin black one at
                        // the same spot; without a hit the cross is thin and green.
                        if (LocalInputHandler.GetHasPerformInputCoordWithPointSnap())
                        {
                            dcgr = new drawDirectToCanvasInputStateGraphic();
                            dragging.DGL.AddColorDef(System.Drawing.Color.Red);
                            dcgr.SetDataCross45(dragging.World.X, dragging.World.Y, csrad, 3, true);
                            dragging.DGL.AddDrawDirectToCanvas(dcgr);
                            dcgr = new drawDirectToCanvasInputStateGraphic();
                            dragging.DGL.AddColorDef(System.Drawing.Color.Black);
                            dcgr.SetDataCross45(dragging.World.X, dragging.World.Y, csrad, 1, true);
                            dragging.DGL.AddDrawDirectToCanvas(dcgr);
                        }
                        else
                        {
                            dcgr = new drawDirectToCanvasInputStateGraphic();
                            dragging.DGL.AddColorDef(System.Drawing.Color.Green);
                            dcgr.SetDataCross45(dragging.World.X, dragging.World.Y, csrad, 1, false);
                            dragging.DGL.AddDrawDirectToCanvas(dcgr);
                        }
                    }
                    else
                    {
                        // With point snap off, the coordinate marker is a plain green circle of
                        // radius csrad.
                        dragging.DGL.StopHighlightMode();
                        dragging.DGL.AddColorDef(System.Drawing.Color.Green);
                        dcgr = new drawDirectToCanvasInputStateGraphic();
                        dcgr.SetDataCircle(dragging.World.X, dragging.World.Y, csrad, 1);
                        dragging.DGL.AddDrawDirectToCanvas(dcgr);
                    }
                }
                else
                {
                    // No coordinate entry yet: a thick circle, yellow for one candidate and red
                    // for several, is drawn beneath a thin circle, and highlight mode is resumed
                    // after each colored marker.
                    if (showSelectedItem)
                    {
                        dragging.DGL.StopHighlightMode();
                        dragging.DGL.AddLineWidth(4.0);
                        dragging.DGL.AddColorDef(System.Drawing.Color.Yellow);
                        dcgr = new drawDirectToCanvasInputStateGraphic();
                        dcgr.SetDataCircle(dragging.World.X, dragging.World.Y, csrad, 4);
                        dragging.DGL.AddDrawDirectToCanvas(dcgr);
                        dragging.DGL.StartHighlightMode(false);
                    }
                    else if (showMultiSelectedItem)
                    {
                        dragging.DGL.StopHighlightMode();
                        dragging.DGL.AddLineWidth(4.0);
                        dragging.DGL.AddColorDef(System.Drawing.Color.Red);
                        dcgr = new drawDirectToCanvasInputStateGraphic();
                        dcgr.SetDataCircle(dragging.World.X, dragging.World.Y, csrad, 4);
                        dragging.DGL.AddDrawDirectToCanvas(dcgr);
                        dragging.DGL.StartHighlightMode(false);
                    }

                    dragging.DGL.AddLineWidth(1.0);
                    dcgr = new drawDirectToCanvasInputStateGraphic();
                    dcgr.SetDataCircle(dragging.World.X, dragging.World.Y, csrad, 1);
                    dragging.DGL.AddDrawDirectToCanvas(dcgr);
                }
            }
            else
            {
                if (showSelectedItem)
                {
                    dragging.DGL.StopHighlightMode();
                    dragging.DGL.AddLineWidth(4.0);
                    dragging.DGL.AddColorDef(System.Drawing.Color.Yellow);
                    dcgr = new drawDirectToCanvasInputStateGraphic();
                    dcgr.SetDataCircle(dragging.World.X, dragging.World.Y, csrad, 4);
                    dragging.DGL.AddDrawDirectToCanvas(dcgr);
                    dragging.DGL.StartHighlightMode(false);
                }
                else if (showMultiSelectedItem)
                {
                    dragging.DGL.StopHighlightMode();
                    dragging.DGL.AddLineWidth(3.0);
                    dragging.DGL.AddColorDef(System.Drawing.Color.Red);

                    dcgr = new drawDirectToCanvasInputStateGraphic();
                    dcgr.SetDataCross00(dragging.World.X, dragging.World.Y, csrad, 3);
                    dragging.DGL.AddDrawDirectToCanvas(dcgr);
                    dragging.DGL.StartHighlightMode(false);
                }

                dragging.DGL.AddLineWidth(1.0);

                dcgr = new drawDirectToCanvasInputStateGraphic();
                dcgr.SetDataCross00(dragging.World.X, dragging.World.Y, csrad, 1);
                dragging.DGL.AddDrawDirectToCanvas(dcgr);
            }

            List<drawDirectToCanvasTextFrame> directFrames1 = new List<drawDirectToCanvasTextFrame>();
            // Several candidates: a thick red/cyan circle and a red frame with the candidate
            // count. With Ctrl held the count becomes "index/count" and the mouse wheel steps the
            // index.
            if (showMultiSelectedItem)
            {
                dragging.DGL.AddAdaptiveModes(false, false);
                dragging.DGL.AddLineWidth(4.0);
                dragging.DGL.AddColorDef(System.Drawing.Color.Red, System.Drawing.Color.Cyan);
                dcgr = new drawDirectToCanvasInputStateGraphic();
                dcgr.SetDataCircle(dragging.World.X, dragging.World.Y, csrad, 4);
                dragging.DGL.AddDrawDirectToCanvas(dcgr);
                string displayText = cnt.ToString();
                drawDirectToCanvasTextFrame df = null;
                if (InputHandlerInteractive.IsSTRGPressed())
                {
                    bool performRefresh = false;
                    // A wheel delta beyond ±0.0001 moves the index one step, smaller deltas count
                    // as no movement. Every branch sets performRefresh, so the selected object is
                    // re-read on each move while Ctrl is held.
                    if (LocalInputHandler.GetMouseWheelDelta() > 0.0001)
                    {
                        CurrentSelectedObjectIndex++;
                        performRefresh = true;
                    }
                    else if (LocalInputHandler.GetMouseWheelDelta() < -0.0001)
                    {
                        CurrentSelectedObjectIndex--;
                        performRefresh = true;
                    }
                    else
                    {
                        performRefresh = true;
                    }
                    // Clamped instead of wrapped: with cnt = 3, an index of 5 becomes 2 and -1
                    // becomes 0, shown as "3/3" and "1/3".
                    if (CurrentSelectedObjectIndex >= cnt)
                    {
                        CurrentSelectedObjectIndex = cnt - 1;
                    }
                    else if (CurrentSelectedObjectIndex < 0)
                    {
                        CurrentSelectedObjectIndex = 0;
                    }
                    displayText = (CurrentSelectedObjectIndex + 1).ToString() + "/" + cnt.ToString();
                    if (performRefresh)
                    {
                        // The candidate's connected object becomes SelectedObject, falling back to
                        // the display-list object itself when none is connected; any failure while
                        // reading the list is swallowed and the previous selection is kept.
                        try
                        {
                            SelectedDisplaylistObject = LocalInputHandler.GetResultSelectedObjectList()[CurrentSelectedObjectIndex].SelectedObject;
                            SelectedObject = SelectedDisplaylistObject.GetConnectedObject();
                            if (SelectedObject == null)
                                SelectedObject = SelectedDisplaylistObject;
                        }
                        catch
                        {
                        }
                    }
                    // A green frame at the real cursor position names the chosen candidate, and a
                    // gray line links the cursor to dragging.World, which ProcessEventMouseMove
                    // holds still while Ctrl is held and objects are selected.
                    string textSelectedObject = GetConnectedObjectText(SelectedObject);
                    df = new drawDirectToCanvasTextFrame();
                    df.SetData(dragging.RealWorldX, dragging.RealWorldY, textSelectedObject, 20.0, 18.0, 10.0);
                    df.SetColorSchemeGreen();
                    directFrames1.Add(df);
                    dragging.DGL.AddAdaptiveModes(true, false);
                    dragging.DGL.AddColorDef(System.Drawing.Color.Gray);
                    dragging.DGL.AddLine2D(dragging.RealWorldX, dragging.RealWorldY, dragging.World.X, dragging.World.Y, 1.0);
                }
                dragging.DGL.AddAdaptiveModes(false, false);
                df = new drawDirectToCanvasTextFrame();
                df.SetData(dragging.RealWorldX, dragging.RealWorldY, displayText, 20.0, 20.0, 42.0);
                df.SetColorSchemeRed();
                directFrames1.Add(df);
            }
            dragging.DGL.AddAdaptiveModesOff();
            dragging.DGL.StartHighlightMode(false);

            // A selected point moves dragging.World onto the point itself, so the highlight and
            // any later callbacks see the snapped position; the markers above were already placed
            // at the unsnapped position.
            if (SelectedObject is InterfacePointBase)
            {
                InterfacePointBase sp1 = (InterfacePointBase)SelectedObject;
                dragging.World.X = sp1.X;
                dragging.World.Y = sp1.Y;
                dragging.World.Z = sp1.Z;
            }
            garvotor_interface_drawable idw = SelectedObject as garvotor_interface_drawable;

            // A drawable selection is redrawn into the dragging list with blurred highlight as
            // visual feedback.
            if (idw != null)
            {
                dragging.DGL.StopHighlightMode();
                dragging.DGL.StartHighlightModeWithBlur(false);
                graphicToolFunctions.DrawObjectToDisplaylist(idw, dragging.DGL);
            }

            dragging.DGL.StopHighlightMode();
            // Text frames are collected during the pass and added only after the highlight, so
            // they come later in the list than the highlighted object.
            foreach (drawDirectToCanvasTextFrame df in directFrames1)
            {
                dragging.DGL.AddDrawDirectToCanvas(df);
            }

            // Secondary selection points are marked only when the handler has no point-snap
            // coordinate. Each gets an X cross whose half-arm is a quarter of the selection
            // radius: with radius 25 the arms run from -6.25 to +6.25 on both axes, a thick
            // colored cross overlaid by a thin white one.
            if (!LocalInputHandler.GetHasPerformInputCoordWithPointSnap())
            {
                if (LocalInputHandler.GetSecondarySelectionPoints().Any())
                {
                    double rad = dragging.GC.GetSelectionRadius();
                    csrad = dragging.GC.GetSelectionRadius() / 4;

                    dragging.DGL.AddAdaptiveModesOn();
                    List<GeoPoint> listsaved = LocalInputHandler.GetSecondarySelectionPoints();
                    // Walked from last to first, so index 0 is added last; it is the only point
                    // drawn in light salmon, the rest in dark gray.
                    for (int i = listsaved.Count - 1; i >= 0; i--)
                    {
                        GeoPoint p = listsaved[i];
                        if (i == 0) //letzter Punkr
                        {
                            dragging.DGL.AddLineWidth(3.0);
                            dragging.DGL.AddColorDef(System.Drawing.Color.LightSalmon);
                            displayObjectLine3D CrossWhite1 = dragging.DGL.AddLine2D(p.X - csrad, p.Y - csrad, p.X + csrad, p.Y + csrad);
                            displayObjectLine3D CrossWhite2 = dragging.DGL.AddLine2D(p.X - csrad, p.Y + csrad, p.X + csrad, p.Y - csrad);
                            dragging.DGL.AddLineWidth(1.0);
                            dragging.DGL.AddColorDef(System.Drawing.Color.White);
                            displayObjectLine3D InnerLine1 = dragging.DGL.AddLine2D(p.X - csrad, p.Y - csrad, p.X + csrad, p.Y + csrad);
                            displayObjectLine3D InnerLine2 = dragging.DGL.AddLine2D(p.X - csrad, p.Y + csrad, p.X + csrad, p.Y - csrad);
                        }
                        else
                        {
                            dragging.DGL.AddLineWidth(3.0);
                            dragging.DGL.AddColorDef(System.Drawing.Color.DarkGray);
                            displayObjectLine3D CrossWhite1 = dragging.DGL.AddLine2D(p.X - csrad, p.Y - csrad, p.X + csrad, p.Y + csrad);
                            displayObjectLine3D CrossWhite2 = dragging.DGL.AddLine2D(p.X - csrad, p.Y + csrad, p.X + csrad, p.Y - csrad);
                            dragging.DGL.AddLineWidth(1.0);
                            dragging.DGL.AddColorDef(System.Drawing.Color.White);
                            displayObjectLine3D InnerLine1 = dragging.DGL.AddLine2D(p.X - csrad, p.Y - csrad, p.X + csrad, p.Y + csrad);
                            displayObjectLine3D InnerLine2 = dragging.DGL.AddLine2D(p.X - csrad, p.Y + csrad, p.X + csrad, p.Y - csrad);
                        }
                    }
                    dragging.DGL.AddAdaptiveModesOff();
                }
            }
            // Restores the width saved at the start and ends the highlight state for this list.
            dragging.DGL.RestoreLineWidth();
            dragging.DGL.PerformingHighlight = false;
        }





        /// <summary>
        /// Limits selection to point objects and waits for either a selected point or a free
        /// coordinate. A selected point copies its X, Y and Z into the selected coordinates; a
        /// coordinate is already stored there by InputCoordAndSelect; both return true. Any other
        /// result, including a special event, goes through ThrowCancelException and returns false,
        /// which ends loops such as PickPolylineWithSelection.
        /// </summary>
        public bool PickOrSelectPoint()
        {
            bool performInput = false;
            this.InitSelectionByType();
            AddSelectionByType(typeof(InterfacePointBase));
            InputKind inputmode = InputCoordAndSelect();
            if (inputmode == InputKind.InputSelect)
            {
                // A selection that is not a point leaves performInput false without raising a
                // cancel.
                if (this.SelectedObject is InterfacePointBase)
                {
                    InterfacePointBase sp = (InterfacePointBase)this.SelectedObject;
                    this.selectedCoordX = sp.X;
                    this.selectedCoordY = sp.Y;
                    this.selectedCoordZ = sp.Z;
                    performInput = true; // Class is selected
                }
            }
            else if (inputmode == InputKind.InputCoord)
            {
                performInput = true; // Coordinate is entered
            }
            else
            {
                ThrowCancelException();
            }
            return performInput;
        }
        /// <summary>
        /// Variant with a caller-chosen type. The selected object is cast to InterfacePointBase
        /// without a check, so selectiontype must admit only objects implementing that interface,
        /// otherwise the cast throws.
        /// </summary>
        public bool PickOrSelectPoint(Type selectiontype)
        {
            bool performInput = false;
            InitSelectionByType();
            AddSelectionByType(selectiontype);
            InputKind inputmode = InputCoordAndSelect();
            if (inputmode == InputKind.InputSelect)
            {
                InterfacePointBase p = (InterfacePointBase)this.SelectedObject;
                this.selectedCoordX = p.X;
                this.selectedCoordY = p.Y;
                this.selectedCoordZ = p.Z;
                performInput = true; // Class is selected
            }
            else if (inputmode == InputKind.InputCoord)
            {
                performInput = true; // Coordinate is entered
            }
            else
            {
                ThrowCancelException();
            }
            return performInput;
        }

        #region frozen coordinates

        /// <summary>
        /// While set, InputCoordAndSelect returns the frozen values for a left click instead of the
        /// clicked position.
        /// </summary>
        public bool HasFrozenCoordinates { get; private set; } = false;
        /// <summary>
        /// Null when nothing is frozen; otherwise a new Point on every read, built from the three
        /// stored values.
        /// </summary>
        public valtenia.VectorGeometry.Point FrozenCoordinates
        {
            get
            {
                if (!HasFrozenCoordinates) return null;
                return new valtenia.VectorGeometry.Point(_frozenCoordinateX, _frozenCoordinateY, _frozenCoordinateZ);
            }
        }
        /// <summary>
        /// Only clears the flag; the stored values remain in the public fields but are ignored
        /// until the next FreezeCoordinates.
        /// </summary>
        public void ReleaseCoordinates()
        {
            HasFrozenCoordinates = false;
        }
        public void FreezeCoordinates(double xc, double yc, double zc)
        {
            HasFrozenCoordinates = true;
            _frozenCoordinateX = xc;
            _frozenCoordinateY = yc;
            _frozenCoordinateZ = zc;
        }
        #endregion


        public double _frozenCoordinateX = 0;
        public double _frozenCoordinateY = 0;
        public double _frozenCoordinateZ = 0;
        /// <summary>
        /// Index into the handler's candidate list chosen with Ctrl and the wheel; kept between
        /// mouse moves and clamped to the current count on each use.
        /// </summary>
        public int CurrentSelectedObjectIndex = 0;
        /// <summary>
        /// Set by CallDraggingInputSelect when the wheel chose the object; SelectObject then
        /// narrows SelectedObjects to that one object for multiple selection, and resets the flag
        /// at its start.
        /// </summary>
        public bool ObjectSelectedByMouseWheel = false;
        /// <summary>
        /// Result coordinates of the last pick, readable through SelectedCoordX/Y/Z; the pick
        /// methods pass them as out arguments, so they are written directly.
        /// </summary>
        public double selectedCoordX;
        public double selectedCoordY;
        public double selectedCoordZ;
        /// <summary>
        /// Waits for one input that may be an object selection or a free coordinate, with
        /// CallDraggingInputCoordAndSelect drawing the preview. SelectObject runs with
        /// endAtNoSelection true, so a click on empty space ends the wait instead of retrying, and
        /// with coordinate input on. Results: InputSelect (point objects also fill the selected
        /// coordinates), InputSpecialEvent, InputCanceled, InputCoord for a left click, or
        /// InputNothing for another button.
        /// </summary>
        public InputKind InputCoordAndSelect()
        {
            InputKind ik = InputKind.InputNothing;
            InterfaceProjectManagement.Instance.ObjectSelectionEnable(true);
            // Achtung: Wer ist eigentlich  Kontextgeber für Beenden der Funktion !!!! (Object soll aktiv sein bis Funktion beendet ist)
            SetDraggingFunctionSecond(CallDraggingInputCoordAndSelect);
            InputKind inpmode = SelectObject(false, true, true, false, false);
            if (InputKind.InputSelect == inpmode)
            {
                if (this.SelectedObject is InterfacePointBase)
                {
                    InterfacePointBase p = (InterfacePointBase)this.SelectedObject;
                    selectedCoordX = p.X;
                    selectedCoordY = p.Y;
                    selectedCoordZ = p.Z;
                }
                ik = InputKind.InputSelect;
            }
            else if (inpmode == InputKind.InputSpecialEvent)
            {
                ik = inpmode;
            }
            else
            {
                // SelectObject returned no selection: the handler's cancel mode and last mouse
                // button decide whether this was a cancel, a clicked coordinate or nothing.
                CancelMode cm = LocalInputHandler.GetCancelMode();
                if (cm == CancelMode.CanceledByUser || cm == CancelMode.CanceledByEscape)
                {
                    ik = InputKind.InputCanceled;
                    ThrowCancelException();
                }
                else if (LocalInputHandler.GetLastMouseButtonLeft())
                {
                    // Frozen coordinates win over the click. Otherwise a coordinate the handler
                    // reports as entered is preferred over the raw selection point, and Z is set
                    // to 0.0 because both sources are planar; the result is echoed with three
                    // decimals, e.g. "X: 12.500, Y: 3.000".
                    if (HasFrozenCoordinates)
                    {
                        selectedCoordX = _frozenCoordinateX;
                        selectedCoordY = _frozenCoordinateY;
                        selectedCoordZ = _frozenCoordinateZ;
                    }
                    else
                    {
                        if (LocalInputHandler.GetHasPerformInputCoord())
                        {
                            selectedCoordX = LocalInputHandler.GetResultWorldCoordX();
                            selectedCoordY = LocalInputHandler.GetResultWorldCoordY();
                        }
                        else
                        {
                            LocalInputHandler.GetSelectedCoord(out selectedCoordX, out selectedCoordY);
                        }
                        selectedCoordZ = 0.0;
                    }
                    DrawUserText("Coordinates entered = X: " + String.Format("{0:0.000}", selectedCoordX) + ", Y: " + String.Format("{0:0.000}", selectedCoordY));
                    ik = InputKind.InputCoord;
                }
                else
                {
                    // Mouse right button as default when nothing else selected, then do nothing
                    ik = InputKind.InputNothing; // Keine Koordinaten eingegeben
                }
            }
            // Undoes the project-level selection enable and the preview callback set at the start
            // of the call.
            InterfaceProjectManagement.Instance.ObjectSelectionDisable();
            RemoveDraggingFunctionSecond();
            return ik;
        }

        /// <summary>
        /// Free coordinate pick through InputCoord; on success X and Y are copied into the out
        /// values. On any other result the outputs stay 0 and ThrowCancelException runs, so with
        /// cancel exceptions enabled the call does not return normally.
        /// </summary>
        public bool PickPoint(out double px, out double py, bool osnap)
        {
            bool performInput = false;
            px = py = 0;
            InputKind inputmode = InputCoord(osnap);
            if (inputmode == InputKind.InputCoord)
            {
                px = this.selectedCoordX;
                py = this.selectedCoordY;
                performInput = true; // Coordinate is entered
            }
            else
            {
                ThrowCancelException();
            }
            return performInput;
        }
        /// <summary>
        /// Delegates to the 3D window singleton. SelectedObject is cleared first, so after a failed
        /// pick it is null rather than an earlier selection; on success it is whatever object the
        /// 3D pick reported.
        /// </summary>
        public bool PickPoint3D(out double px, out double py, out double pz)
        {
            px = py = pz = 0;
            SelectedObject = null;
            var ifce = LocalGraphicWindowInterface3D._Instance;
            if (ifce.PickPoint3D())
            {
                px = ifce.InputCoordX;
                py = ifce.InputCoordY;
                pz = ifce.InputCoordZ;
                SelectedObject = ifce.SelectedObject;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Writes the picked coordinates into the given point only on success; otherwise the point
        /// is left unchanged.
        /// </summary>
        public bool PickPoint3D(InterfacePointBase point)
        {
            double x;
            double y;
            double z;
            if (PickPoint3D(out x, out y, out z))
            {
                point.X = x;
                point.Y = y;
                point.Z = z;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Clears both selection results, runs the 3D selection and copies its single object and
        /// its list; the return value is the 3D window's result, independent of whether anything
        /// was copied.
        /// </summary>
        public bool SelectObjects3D()
        {
            SelectedObject = null;
            SelectedObjects.Clear();
            var ifce = LocalGraphicWindowInterface3D._Instance;
            if (ifce.SelectObjects3D())
            {
                if (ifce.SelectedObject != null)
                {
                    SelectedObject = ifce.SelectedObject;
                }
                if (ifce.SelectedObjectList.Count > 0)
                {
                    SelectedObjects.AddRange(ifce.SelectedObjectList);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Preview for InputCoord: a thin highlight-colored circle of selection radius at the
        /// cursor, drawn only while the shared snap flag is on, which InputCoord ensures during its
        /// own pick.
        /// </summary>
        public void CallDraggingInputCoord(DraggingData dragging)
        {
            if (IsPointSelectionOsnapActive)
            {
                dragging.DGL.SaveLineWidth();
                dragging.DGL.AddHighlightColor();
                double csrad = dragging.GC.GetSelectionRadiusVCS();
                dragging.DGL.AddLineWidth(1.0);
                drawDirectToCanvasInputStateGraphic dcgr = new drawDirectToCanvasInputStateGraphic();
                dcgr.SetDataCircle(dragging.World.X, dragging.World.Y, csrad, 1);
                dragging.DGL.AddDrawDirectToCanvas(dcgr);
                dragging.DGL.RestoreLineWidth();
            }
        }
        /// <summary>
        /// Picks a free coordinate into selectedCoordX/Y. The shared snap flag is saved, forced on
        /// for the pick and restored afterwards; switching it off before the restore is overridden
        /// by the restore, so the caller's snap state comes back unchanged. A pick ending in the
        /// handler's special event returns InputSpecialEvent; a failed pick runs
        /// ThrowCancelException and returns InputNothing.
        /// </summary>
        public InputKind InputCoord(bool osnap = false)
        {
            InputKind ik = InputKind.InputNothing;
            SavePointSelectionOsnapStatus();
            bool passOsnapState = SetPointSelectionOsnapON();
            SetDraggingFunctionSecond(CallDraggingInputCoord);
            bool res = LocalPickPoint(out selectedCoordX, out selectedCoordY, false);
            if (res)
            {
                if ((bool)LocalInputHandler.GetCallSpecialEvent())
                {
                    ik = InputKind.InputSpecialEvent;
                }
                else
                {
                    ik = InputKind.InputCoord;
                }
            }
            passOsnapState = SetPointSelectionOsnapOFF();
            RestorePointSelectionOsnapStatus();
            RemoveDraggingFunctionSecond();
            if (!res)
            {
                ThrowCancelException();
            }
            // Stores the result for GetLastInputKind.
            lastInputKind = ik;
            return ik;
        }
        public InputKind MouseMove()
        {
            return LocalInputHandler.MouseMove(false);
        }
        public InputKind MouseMoveLeftMouseButtonNoInput()
        {
            return LocalInputHandler.MouseMove(true);
        }
        /// <summary>
        /// Cancels on the handler, then may throw through ThrowCancelException; when it throws, the
        /// DoEvents call after it is not reached.
        /// </summary>
        public void CancelCurrentInput()
        {
            LocalInputHandler.CancelCurrentInput();
            ThrowCancelException();
            Application.DoEvents();
        }
        /// <summary>
        /// True only for CanceledByUser; IsCancelledNotByUser covers Escape, no-selection and
        /// other, and IsCancelled covers all four modes.
        /// </summary>
        public bool IsCancelledByUser()
        {
            bool iscancel = false;
            if (LocalInputHandler.GetCancelMode() == CancelMode.CanceledByUser)
            {
                iscancel = true;
            }
            return iscancel;
        }

        public bool IsCancelledNotByUser()
        {
            bool iscancel = false;
            CancelMode cc = LocalInputHandler.GetCancelMode();
            if (cc == CancelMode.CanceledByEscape || cc == CancelMode.CanceledByNoSelection || cc == CancelMode.CanceledByOther)
            {
                iscancel = true;
            }
            return iscancel;
        }
        public bool IsCancelled()
        {
            bool iscancel = false;
            CancelMode cc = LocalInputHandler.GetCancelMode();
            if (cc == CancelMode.CanceledByEscape || cc == CancelMode.CanceledByNoSelection ||
              cc == CancelMode.CanceledByOther || cc == CancelMode.CanceledByUser)
            {
                iscancel = true;
            }
            return iscancel;
        }
        /// <summary>
        /// Result of the last InputCoord or SelectObject call; InputCoordAndSelect does not store
        /// its own result here, so after it this holds the value of the SelectObject call inside
        /// it.
        /// </summary>
        private InputKind lastInputKind = InputKind.InputNothing;
        public InputKind GetLastInputKind()
        {
            return lastInputKind;
        }
        public CancelMode GetCancelMode()
        {
            return LocalInputHandler.GetCancelMode();
        }
        public void ResetLastInputKind()
        {
            lastInputKind = InputKind.InputNothing;
        }
        /// <summary>
        /// Makes CallDraggingInputSelect use the plain highlight mode instead of the blurred one;
        /// only its drawable-interface path reads this flag.
        /// </summary>
        public void SetHightlightNoBlur()
        {
            UseHighlightWithBlur = false;
        }
        public bool UseHighlightWithBlur = true;
        /// <summary>
        /// Preview for selection calls that use their own dragging. It moves the cursor marker onto
        /// a selected point, draws a yellow circle for one candidate or a red circle with a counter
        /// for several, optionally lets Ctrl and the wheel choose among several, then highlights
        /// the selection and finishes with a thin circle of the selection radius.
        /// </summary>
        public void CallDraggingInputSelect(DraggingData dragging)
        {
            drawDirectToCanvasInputStateGraphic dcgr = null;
            dragging.DGL.AddAdaptiveModesOff();
            dragging.DGL.AddHighlightColor();
            List<drawDirectToCanvasTextFrame> directFrames1 = new List<drawDirectToCanvasTextFrame>();
            double csrad = dragging.GC.GetSelectionRadiusVCS();

            // Snapping to a selected point happens before any marker is drawn, so every marker in
            // this pass sits on the point.
            InterfacePointBase sp2 = this.SelectedObject as InterfacePointBase;
            if (sp2 != null)
            {
                dragging.World.X = sp2.X;
                dragging.World.Y = sp2.Y;
                dragging.World.Z = sp2.Z;
            }
            double pixeltoworld = dragging.DGL.ModuleGraphic.ConvertPixelToWorldCoordinates(1);
            int cnt = LocalInputHandler.GetResultSelectedObjectsCount();
            if (cnt == 1)
            {
                dragging.DGL.AddAdaptiveModes(false, false);
                dragging.DGL.AddLineWidth(4.0);
                dragging.DGL.AddColorDef(System.Drawing.Color.Yellow, System.Drawing.Color.Cyan);
                dcgr = new drawDirectToCanvasInputStateGraphic();
                dcgr.SetDataCircle(dragging.World.X, dragging.World.Y, csrad, 4);
                dragging.DGL.AddDrawDirectToCanvas(dcgr);
                // Holding Ctrl with a single candidate shows its description in a green frame
                // linked to the cursor by a gray line.
                if (InputHandlerInteractive.IsSTRGPressed() == true)
                {
                    string textSelectedObject = GetConnectedObjectText(SelectedObject);
                    drawDirectToCanvasTextFrame df = new drawDirectToCanvasTextFrame();
                    df.SetData(dragging.RealWorldX, dragging.RealWorldY, textSelectedObject, 20.0, 15.0, 40.0);
                    df.SetColorSchemeGreen();
                    directFrames1.Add(df);
                    dragging.DGL.AddAdaptiveModes(true, false);
                    dragging.DGL.AddColorDef(System.Drawing.Color.Gray);
                    dragging.DGL.AddLine2D(dragging.RealWorldX, dragging.RealWorldY, dragging.World.X, dragging.World.Y, 1.0);
                }
            }
            else if (cnt > 1)
            {
                dragging.DGL.AddAdaptiveModes(false, false);
                dragging.DGL.AddLineWidth(4.0);
                dragging.DGL.AddColorDef(System.Drawing.Color.Red, System.Drawing.Color.Cyan);
                dcgr = new drawDirectToCanvasInputStateGraphic();
                dcgr.SetDataCircle(dragging.World.X, dragging.World.Y, csrad, 4);
                dragging.DGL.AddDrawDirectToCanvas(dcgr);
                string displayText = cnt.ToString();
                drawDirectToCanvasTextFrame df = null;
                // Wheel stepping needs both Ctrl and the data source's UseMultipleSelektionByWheel
                // flag, and the index moves only in a selection-loop pass; other passes just
                // re-clamp and re-read the current index. Setting ObjectSelectedByMouseWheel here
                // is what makes SelectObject narrow a multiple selection to this object.
                if (InputHandlerInteractive.IsSTRGPressed() && graphicDataSource.UseMultipleSelektionByWheel)
                {

                    if (dragging.IsSelectionLoop)
                    {
                        if (LocalInputHandler.GetMouseWheelDelta() > 0.0001)
                        {
                            CurrentSelectedObjectIndex++;
                        }
                        else if (LocalInputHandler.GetMouseWheelDelta() < -0.0001)
                        {
                            CurrentSelectedObjectIndex--;
                        }
                    }
                    if (CurrentSelectedObjectIndex >= cnt)
                    {
                        CurrentSelectedObjectIndex = cnt - 1;
                    }
                    else if (CurrentSelectedObjectIndex < 0)
                    {
                        CurrentSelectedObjectIndex = 0;
                    }
                    ObjectSelectedByMouseWheel = true;
                    displayText = (CurrentSelectedObjectIndex + 1).ToString() + "/" + cnt.ToString();
                    try
                    {
                        SelectedDisplaylistObject = LocalInputHandler.GetResultSelectedObjectList()[CurrentSelectedObjectIndex].SelectedObject;
                        SelectedObject = SelectedDisplaylistObject.GetConnectedObject();
                        if (SelectedObject == null)
                            SelectedObject = SelectedDisplaylistObject;
                    }
                    catch
                    {
                    }
                    string textSelectedObject = GetConnectedObjectText(SelectedObject);
                    df = new drawDirectToCanvasTextFrame();
                    df.SetData(dragging.RealWorldX, dragging.RealWorldY, textSelectedObject, 20.0, 18.0, 10.0);
                    df.SetColorSchemeGreen();
                    directFrames1.Add(df);
                    dragging.DGL.AddAdaptiveModes(true, false);
                    dragging.DGL.AddColorDef(System.Drawing.Color.Gray);
                    dragging.DGL.AddLine2D(dragging.RealWorldX, dragging.RealWorldY, dragging.World.X, dragging.World.Y, 1.0);
                }
                dragging.DGL.AddAdaptiveModes(false, false);
                df = new drawDirectToCanvasTextFrame();
                df.SetData(dragging.RealWorldX, dragging.RealWorldY, displayText, 20.0, 20.0, 42.0);
                df.SetColorSchemeRed();
                directFrames1.Add(df);
            }
            // With UseHighlightByDrawableInterface the selected object draws itself as an overlay
            // highlight and SetDisplaylistLinewidth is then applied with 0.001; otherwise the
            // display object of every candidate in the handler's result list is added to the
            // overlay directly.
            if (graphicDataSource.UseHighlightByDrawableInterface)
            {
                garvotor_interface_drawable idw = SelectedObject as garvotor_interface_drawable;
                if (idw != null)
                {
                    dragging.DGL.AddAdaptiveModesOff();

                    dragging.DGL.AddBorderFillModes(true, true, true);
                    if (this.UseHighlightWithBlur)
                    {
                        dragging.DGL.StartHighlightModeWithBlur(false);
                    }
                    else
                    {
                        dragging.DGL.StartHighlightMode(false);
                    }
                    dragging.DGL.StartOverlayMode();
                    graphicToolFunctions.DrawObjectToDisplaylist(idw, dragging.DGL);
                    graphicToolFunctions.SetDisplaylistLinewidth(dragging.DGL, 0.001);
                    dragging.DGL.StopOverlayMode();
                    dragging.DGL.StopHighlightMode();
                    dragging.DGL.AddAdaptiveModesOff();
                    dragging.DGL.AddBorderFillModes(true, false, true);
                }
            }
            else
            {
                dragging.DGL.AddAdaptiveModesOn();
                dragging.DGL.AddBorderFillModes(true, true, true);
                dragging.DGL.StartHighlightModeWithBlur(false);
                dragging.DGL.StartOverlayMode();
                foreach (graphicDataSourceModule.SelectionData2D.SelectionEntry se in dragging.GC.LocalInputHandler.GetResultSelectedObjectList())
                {
                    dragging.DGL.listOfObjects.Add(se.SelectedObject);
                }
                dragging.DGL.StopOverlayMode();
                dragging.DGL.StopHighlightMode();
                dragging.DGL.AddAdaptiveModesOff();
                dragging.DGL.AddBorderFillModes(true, false, true);
            }
            foreach (drawDirectToCanvasTextFrame df in directFrames1)
            {
                dragging.DGL.AddDrawDirectToCanvas(df);
            }
            // A final thin circle of the selection radius marks the cursor in every pass, even
            // when there is no candidate.
            dragging.DGL.AddAdaptiveModes(false, false);
            dragging.DGL.AddLineWidth(0.001);
            dragging.DGL.AddHighlightColor();
            dcgr = new drawDirectToCanvasInputStateGraphic();
            dcgr.SetDataCircle(dragging.World.X, dragging.World.Y, csrad, 1);
            dragging.DGL.AddDrawDirectToCanvas(dcgr);
        }
        /// <summary>
        /// Builds the description shown next to a candidate. A registered text delegate decides
        /// alone. Otherwise a parent object, when offered, replaces the object; its selection text
        /// is used if it implements the interactive-selection interface, else ToString, and an
        /// empty result falls back to the type name. Text-change hooks on the original object and
        /// then on the resolved one may rewrite the text, and trailing whitespace is removed.
        /// </summary>
        private string GetConnectedObjectText(object connectedObject)
        {
            string text = "";
            object orgss = connectedObject;
            // OnGetSelectionTextDelegate e.g. for geoObject extensions or texts
            if (OnGetSelectionTextDelegate != null)
            {
                text = OnGetSelectionTextDelegate(connectedObject);
            }
            else
            { // this must be the default way for all undefined connected objects without geoobject
              // this brings the information to the gui and display it (e.g. in line or curve information
              // via garvotor_interface_interactiveSelection
                garvotor_interface_interactiveSelectionGetParentObject gp = connectedObject as garvotor_interface_interactiveSelectionGetParentObject;
                if (gp != null)
                {
                    object pr = gp.IF_GetSelectionParentObject();
                    if (pr != null)
                    {
                        connectedObject = pr;
                    }
                }
                garvotor_interface_interactiveSelection ics = connectedObject as garvotor_interface_interactiveSelection;
                if (ics != null)
                {
                    text = ics.IF_GetSelectionText();
                }
                else
                {
                    // connectedObject must be non-null on this path, because ToString and GetType
                    // are called on it.
                    text = connectedObject.ToString();
                }
                if (text.Length < 1)
                {
                    text = connectedObject.GetType().ToString();
                }
                garvotor_interface_interactiveSelectionChangeText ictext = orgss as garvotor_interface_interactiveSelectionChangeText;
                if (ictext != null)
                {
                    text = ictext.IF_SelectionChangeText(text);
                }
                garvotor_interface_interactiveSelectionChangeText ictext1 = connectedObject as garvotor_interface_interactiveSelectionChangeText;
                if (ictext1 != null)
                {
                    text = ictext1.IF_SelectionChangeText(text);
                }
            }

            return text.TrimEnd();
        }
        public InputKind SelectObject()
        {
            return SelectObject(true, false, false, false, false);
        }
        public InputKind SelectDisplaylistObject()
        {
            return SelectObject(true, false, false, false, true);
        }
        /// <summary>
        /// Core selection loop. One handler call waits for the user; a success counts only when
        /// both the display-list object and the connected object are set, otherwise the user is
        /// told to try again and InputNothing is returned. Without a success, a special event wins,
        /// Escape cancels, and a left click on empty space repeats the wait only when
        /// endAtNoSelection is false; anything else returns InputNothing.
        /// </summary>
        public InputKind SelectObject(bool useOwnDragging, bool endAtNoSelection, bool performInputCoord, bool performMultipleSelection, bool performSelectDisplaylistObject)
        {
            InputKind ik = InputKind.InputNothing;
            // Reset so that only a wheel choice made during this call can affect SelectedObjects
            // below.
            ObjectSelectedByMouseWheel = false;
            try
            {
                if (useOwnDragging)
                {
                    SetDraggingFunctionSecond(CallDraggingInputSelect);
                }
                bool loopSelect = true;
                while (loopSelect)
                {
                    // Each pass ends the loop unless the no-selection branch below asks for
                    // another attempt.
                    loopSelect = false; // loop exit overrideable
                    bool res = LocalInputHandler.SelectObject(performInputCoord, performMultipleSelection, performSelectDisplaylistObject);
                    if (res)
                    {
                        if ((bool)LocalInputHandler.GetCallSpecialEvent())
                        {
                            ik = InputKind.InputSpecialEvent;
                        }
                        else if (selectedDisplaylistObject != null && SelectedObject != null)
                        {
                            DrawUserText("Object selected");
                            // For multiple selection, SelectedObjects otherwise stays as
                            // ProcessEventMouseMove filled it from the handler's result list; a
                            // wheel choice narrows it to the one chosen object.
                            if (performMultipleSelection)
                            {
                                if (ObjectSelectedByMouseWheel)
                                {
                                    SelectedObjects.Clear();
                                    SelectedObjects.Add(SelectedObject);
                                }
                                ik = InputKind.InputSelectMultiple;
                            }
                            else
                            {
                                ik = InputKind.InputSelect;
                            }
                            // Every successful pick also becomes the static object reported by the
                            // information key.
                            LastSelectedObjectForInformation = SelectedObject;
                        }
                        else
                        {
                            DrawUserText("No object selected - try again");
                            ik = InputKind.InputNothing; // wegen Sonderfall Object angeklickt, darf aber nicht gewählt werden
                        }
                    }
                    else
                    {
                        if ((bool)LocalInputHandler.GetCallSpecialEvent())
                        {
                            ik = InputKind.InputSpecialEvent;
                            // Eventfunktion wird hier nicht aufgerufen. Aber es kann ein Sonderevent ausgelöst werden
                            // So gibt es eine Möglichkeit für die Anwendung, unabhängig von CANCEL hier raus zu springen.
                        }
                        else if (LocalInputHandler.GetCancelMode() == CancelMode.CanceledByEscape)
                        {
                            ik = InputKind.InputCanceled;
                            ThrowCancelException();
                        }
                        else if (endAtNoSelection == false && LocalInputHandler.GetCancelMode() == CancelMode.CanceledByNoSelection)
                        {
                            if (LocalInputHandler.GetLastMouseButtonLeft())
                            {
                                // ist im Cancelfall sogar noch erlaubt
                                // beim Anclicken direkt ohne vorher die Konstruktion zu starten, soll quasi das Objekt ohne Funktion durch Fangen ausgewählt werden
                                DrawUserText("Object not found - try again");
                                loopSelect = true; // Versuch erneut auszuwählen (Beispielsweise nach Wegklicken bei Bemabeitung mit Studentenlizenz wieder auszuwählen)
                            }
                        }
                    }
                }
                if (useOwnDragging)
                {
                    RemoveDraggingFunctionSecond();
                }
            }
            catch
            {
                // Every exception in the loop is swallowed. Only when ThrowCancelException has
                // fired is a fresh cancel exception thrown, so cancels still reach the caller; in
                // that case lastInputKind is not updated.
                if (CancelExceptionFired)
                {
                    ThrowCancelException();
                }
            }
            lastInputKind = ik;
            return ik;
        }
        /// <summary>
        /// Same loop with own dragging and multiple selection; a successful pick returns
        /// InputSelectMultiple.
        /// </summary>
        public InputKind SelectMultipleObjects()
        {
            return SelectObject(true, false, false, true, false);
        }
        /// <summary>
        /// Display-list filter used by SelectText: accepts only text objects with a non-empty
        /// string that are unconnected or whose connected object passes the object selection
        /// delegate.
        /// </summary>
        private bool TextSelectionDelegate(displayListVisibleObjectBase dispobj)
        {
            displayObjectText2DBase dot = dispobj as displayObjectText2DBase;
            if (dot != null)
            {
                object connectedObject = dot.GetConnectedObject();
                if (connectedObject == null || (connectedObject != null && CheckWithSelectionDelegate(connectedObject)))
                {
                    if (dot.TextString.Length > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Selects a text object through SelectDisplaylistObject with TextSelectionDelegate as
        /// filter and returns its string; the filter is removed again on both paths. Returns true
        /// only when a non-empty text was obtained.
        /// </summary>
        public bool SelectText(out string selectedtext)
        {
            selectedtext = String.Empty;
            SetDisplaylistSelectionDelegate(TextSelectionDelegate);
            if (SelectDisplaylistObject() == InputKind.InputSelect)
            {
                displayObjectText2DBase dot = selectedDisplaylistObject as displayObjectText2DBase;
                if (dot != null)
                {
                    selectedtext = dot.TextString;
                }
            }
            RemoveDisplaylistSelectionDelegate();
            return selectedtext.Any();
        }
        /// <summary>
        /// Filter that accepts a text object only when its string parses as a number with the
        /// project's text parser, under the same connected-object rule as TextSelectionDelegate.
        /// </summary>
        private bool SelectNumericAtTextSelection(displayListVisibleObjectBase dispobj)
        {
            displayObjectText2DBase dot = dispobj as displayObjectText2DBase;
            if (dot != null)
            {
                object connectedObject = dot.GetConnectedObject();
                if (connectedObject == null || (connectedObject != null && CheckWithSelectionDelegate(connectedObject)))
                {
                    double value;
                    if (talneRa.IF.getDoubleFromText(dot.TextString, out value))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Preview that shows the parsed value of the text under the cursor in a red frame 25
        /// pixels right of the cursor; with one pixel equal to 0.1 world units the frame starts 2.5
        /// units to the right.
        /// </summary>
        void SelectNumericAtTextDragging(DraggingData dragging)
        {
            displayObjectText2DBase dot = dragging.InteractiveContext.SelectedDisplaylistObject as displayObjectText2DBase;
            if (dot != null)
            {
                double value;
                if (talneRa.IF.getDoubleFromText(dot.TextString, out value))
                {
                    double offset = dragging.DGL.ModuleGraphic.ConvertPixelToWorldCoordinates(1) * 25;
                    dragging.DGL.AddInfoTextFrame(value.ToString(), 30, dragging.World.X + offset, dragging.World.Y, drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeRed);
                }
            }
        }
        /// <summary>
        /// Picks a text and returns its numeric value. The string is parsed again after selection,
        /// and found stays false with selectedvalue 0.0 when nothing was selected or parsing fails.
        /// The third dragging slot and the display-list filter are both removed before returning.
        /// </summary>
        public bool SelectNumericAtText(out double selectedvalue)
        {
            bool found = false;
            selectedvalue = 0.0;

            InitSelectionByType();
            SetDraggingFunctionThird(SelectNumericAtTextDragging);
            SetDisplaylistSelectionDelegate(SelectNumericAtTextSelection);
            if (SelectDisplaylistObject() == InputKind.InputSelect)
            {
                displayObjectText2DBase dot = selectedDisplaylistObject as displayObjectText2DBase;
                if (dot != null)
                {
                    double value;
                    if (talneRa.IF.getDoubleFromText(dot.TextString, out value))
                    {
                        selectedvalue = value;
                        found = true;
                    }
                }
            }
            RemoveDraggingFunctionThird();
            RemoveDisplaylistSelectionDelegate();

            return found;
        }

        public void DisplayText(string text)
        {
            DrawUserText(text);
        }
        public void DisplayStateText(string text)
        {
            DisplayText("State: " + text);
        }
        public void ClearText()
        {
            UsedDataSourceModule.ClearText();
        }
        public void BringMainWindowToFront()
        {
            this.UsedDataSourceModule.BringMainWindowToFront();
        }
        /// <summary>
        /// Graphics module this context draws into and reads its temporary list, dragging list and
        /// text output from; it must be set before almost any member is used.
        /// </summary>
        public graphicDataSourceModule UsedDataSourceModule;
        graphicInteractiveContextUCS currentUCS = new graphicInteractiveContextUCS();
        /// <summary>
        /// Opt-in for cancellation by exception; see ThrowCancelException.
        /// </summary>
        public bool UseCancelException = false;
        /// <summary>
        /// Marks that ThrowCancelException has thrown; the catch-all in SelectObject throws again
        /// only when this is set.
        /// </summary>
        public bool CancelExceptionFired = false;
        /// <summary>
        /// Set before RecallDraggingFunction runs callbacks; the next ProcessEventMouseMove clears
        /// it and skips its small-movement filter once.
        /// </summary>
        public bool FlagRecallDraggingFunction = false;
        #region Selected Coordinates
        public double SelectedCoordX
        {
            get
            {
                return this.selectedCoordX;
            }
        }
        public double SelectedCoordY
        {
            get
            {
                return this.selectedCoordY;
            }
        }
        public double SelectedCoordZ
        {
            get
            {
                return this.selectedCoordZ;
            }
        }
        #endregion
        #region Selected objects
        public displayListVisibleObjectBase SelectedDisplaylistObject
        {
            get
            {
                return this.selectedDisplaylistObject;
            }
            set
            {
                this.selectedDisplaylistObject = value;
            }
        }
        public object SelectedObject
        {
            get
            {
                return this.currentSelectedObject;
            }
            set
            {
                this.currentSelectedObject = value;
            }
        }
        /// <summary>
        /// The setter replaces the list instance, so code holding the previous list no longer sees
        /// later updates to SelectedObjects.
        /// </summary>
        public List<object> SelectedObjects
        {
            get
            {
                return this.currentSelectedObjects;
            }
            set
            {
                this.currentSelectedObjects = value;
            }
        }
        #endregion

        #region TGL
        /// <summary>
        /// Create or Clear TGL
        /// </summary>
        /// <returns></returns>
        public localDisplayList CreateTemporaryDisplayList()
        {
            // The module creates the list only once per context; afterwards the same instance is
            // emptied, so references callers already hold stay valid and see it cleared.
            if (TemporaryDisplayList == null)
            {
                TemporaryDisplayList = this.UsedDataSourceModule.CreateTemporaryDisplayList();
            }
            else
            {
                TemporaryDisplayList.Clear();
            }
            return TemporaryDisplayList;
        }
        /// <summary>
        /// TGL
        /// </summary>
        public localDisplayList TGL
        {
            // Unlike CreateTemporaryDisplayList, this getter never clears an existing list, so
            // repeated drawing through it accumulates until ClearTemp or
            // CreateTemporaryDisplayList.
            get
            {
                if (TemporaryDisplayList == null)
                {
                    TemporaryDisplayList = this.UsedDataSourceModule.CreateTemporaryDisplayList();
                }
                return TemporaryDisplayList;
            }
        }
        #endregion
        /// <summary>
        /// Context that was current before this one; CloseContext makes it current again.
        /// </summary>
        public graphicInteractiveContext PreviousContext;
        /// <summary>
        /// Handler state restored by CloseContext; it is read from PreviousContext, so it is stored
        /// on the context being returned to.
        /// </summary>
        public InputHandlerInteractive.InputHandlerInteractiveState PreviousInputHandlerState;
        private object currentSelectedObject;
        private List<object> currentSelectedObjects = new List<object>();
        private displayListVisibleObjectBase selectedDisplaylistObject;
        private localDisplayList TemporaryDisplayList;

        [Obsolete("Aktuell anscheinend nicht untersützt")]
        public bool SelectionWithTGL = true;

        #region CallDraggingMouseMoveFunction
        /// <summary>
        /// Primary dragging callback, set by SetDraggingFunction and used by the pickers for their
        /// rubber band; it runs last in each pass, and the length input field is shown only after
        /// it.
        /// </summary>
        public CallDraggingMouseMove CallDraggingMouseMoveFunction;
        /// <summary>
        /// Second slot, used by the selection methods for their preview; it runs first and its
        /// output is kept apart until RestoreDisplayList merges it back in front of the rest.
        /// </summary>
        public CallDraggingMouseMove CallDraggingMouseMoveFunctionSecond;
        /// <summary>
        /// Third slot, run between the second and the primary callback without separate saving of
        /// its output.
        /// </summary>
        public CallDraggingMouseMove CallDraggingMouseMoveFunctionThird;
        /// <summary>
        /// Shared dragging state passed to every callback; one instance for the lifetime of the
        /// context.
        /// </summary>
        public DraggingData CurrentDraggingConnection = new DraggingData();
        #endregion
        #region Selection Delegates
        private CallOnGetSelectionTextDelegate OnGetSelectionTextDelegate;
        private CallOnSelectionDelegate OnSelectionDelegate;
        private CallOnDisplaylistSelectionDelegate OnDisplaylistSelectionDelegate;
        #endregion
        #region KeyDelegate
        public CallOnKeyEventDelegate OnKeyDelegate1
        {
            get
            {
                return OnKeyDelegate;
            }
            set
            {
                OnKeyDelegate = value;
            }
        }
        #endregion
        #region TGLTools
        public void RedrawAll()
        {
            UsedDataSourceModule.RedrawAll();
        }
        public void RedrawTemp()
        {
            UsedDataSourceModule.RedrawTemp();
        }
        public void ClearTemp()
        {
            TGL.Clear();
        }
        /// <summary>
        /// Lets the handler include objects of the temporary display list in selection;
        /// InitSelection turns this off again.
        /// </summary>
        public void SelectWithTemporaryGrafic()
        {
            LocalInputHandler.SetPerformSelectionWithTGL(true);
        }
        public void ResetSelectWithTemporaryGrafic()
        {
            LocalInputHandler.SetPerformSelectionWithTGL(false);
        }
        #endregion
        public void SetPerformSelectionWithGroupObjects()
        {
            LocalInputHandler.SetPerformSelectionWithGroupObjects(true);
        }
        /// <summary>
        /// Group objects are picked as a whole by default through InitSelection; this switches
        /// selection to their sub-objects.
        /// </summary>
        public void SetPerformSelectionWithSubObjects()
        {
            LocalInputHandler.SetPerformSelectionWithGroupObjects(false);
        }
        public void FireSpecialEvent()
        {
            LocalInputHandler.CallSpecialEvent();
        }
        #region DraggingFunction
        /// <summary>
        /// Each of the three setters also binds the shared DraggingData to this context, which
        /// DraggingData.DGL needs before it can create its list.
        /// </summary>
        public void SetDraggingFunction(CallDraggingMouseMove function)
        {
            CallDraggingMouseMoveFunction = function;
            this.CurrentDraggingConnection.InteractiveContext = this;
        }
        public void SetDraggingFunctionSecond(CallDraggingMouseMove function)
        {
            CallDraggingMouseMoveFunctionSecond = function;
            this.CurrentDraggingConnection.InteractiveContext = this;
        }
        public void SetDraggingFunctionThird(CallDraggingMouseMove function)
        {
            CallDraggingMouseMoveFunctionThird = function;
            this.CurrentDraggingConnection.InteractiveContext = this;
        }
        /// <summary>
        /// Marks dragging active when at least one of the three callbacks is set; with none set it
        /// stays inactive.
        /// </summary>
        public void StartInputFunctionAndDragging()
        {
            if (CurrentDraggingConnection != null)
            {
                CurrentDraggingConnection.IsDraggingActive = false;
                if ((CallDraggingMouseMoveFunction != null) || (CallDraggingMouseMoveFunctionSecond != null) || (CallDraggingMouseMoveFunctionThird != null))
                {
                    CurrentDraggingConnection.IsDraggingActive = true;
                }
            }
        }
        public void StopInputFunctionAndDragging()
        {
            if (CurrentDraggingConnection != null)
            {
                CurrentDraggingConnection.IsDraggingActive = false;
            }
        }
        /// <summary>
        /// Clears all three slots and stops dragging; the selection methods own only the second
        /// slot and remove it with RemoveDraggingFunctionSecond, so a picker's primary callback
        /// survives them.
        /// </summary>
        public void RemoveDraggingFunction()
        {
            CallDraggingMouseMoveFunction = null;
            CallDraggingMouseMoveFunctionSecond = null;
            CallDraggingMouseMoveFunctionThird = null;
            CurrentDraggingConnection.IsDraggingActive = false;
        }
        public void RemoveDraggingFunctionSecond()
        {
            CallDraggingMouseMoveFunctionSecond = null;
        }
        public void RemoveDraggingFunctionThird()
        {
            CallDraggingMouseMoveFunctionThird = null;
        }
        /// <summary>
        /// Asks the handler to run the dragging pass again without a mouse move, leaving the
        /// selection state as it is.
        /// </summary>
        public void RecallDraggingLoop(bool redraw)
        {
            bool result = LocalInputHandler.RecallDraggingLoop(redraw, false); // false: selection state stays unchanged
        }
        public void ForceRecallDraggingLoop(bool redraw)
        {
            bool result = LocalInputHandler.ForceRecallDraggingLoop(redraw);
        }
        public void SetMouseWheelAction(Action<MouseWheelData> action)
        {
            LocalInputHandler.SetMouseWheelAction(action);
        }
        public void RemoveMouseWheelAction()
        {
            LocalInputHandler.RemoveMouseWheelAction();
        }
        /// <summary>
        /// Redraws the previews from the current DraggingData without a mouse event, in the same
        /// order as ProcessEventMouseMove: lists reset, second callback drawn and set aside, third
        /// and primary drawn, saved part merged back in front, then a temporary redraw. Nothing
        /// happens for an inactive context, nothing is redrawn when no callback is set, and any
        /// exception from a callback is swallowed. Unlike a mouse move, the selection is not
        /// re-read and the length field is not drawn.
        /// </summary>
        public void RecallDraggingFunction()
        {
            try
            {
                if (IsContextActive)
                {
                    bool didCall = false;
                    CurrentDraggingConnection.ClearDisplayLists();
                    if (CallDraggingMouseMoveFunctionSecond != null)
                    {
                        FlagRecallDraggingFunction = true;
                        CallDraggingMouseMoveFunctionSecond(CurrentDraggingConnection);
                        CurrentDraggingConnection.SaveDisplayListAndClearDGL();
                        didCall = true;
                    }
                    if (CallDraggingMouseMoveFunctionThird != null)
                    {
                        FlagRecallDraggingFunction = true;
                        CallDraggingMouseMoveFunctionThird(CurrentDraggingConnection);
                        didCall = true;
                    }
                    if (CallDraggingMouseMoveFunction != null)
                    {
                        FlagRecallDraggingFunction = true;
                        CallDraggingMouseMoveFunction(CurrentDraggingConnection);
                        didCall = true;
                    }
                    if (didCall)
                    {
                        CurrentDraggingConnection.RestoreDisplayList();
                        RedrawTemp();
                    }
                }

            }
            catch
            {

            }
        }
        #endregion
        #region SelectionDelegate
        public void SetSelectionTextDelegate(CallOnGetSelectionTextDelegate function)
        {
            OnGetSelectionTextDelegate = function;
        }
        public void RemoveSelectionTextDelegate()
        {
            OnGetSelectionTextDelegate = null;
        }
        public void SetSelectionDelegate(CallOnSelectionDelegate function)
        {
            OnSelectionDelegate = function;
        }
        public void RemoveSelectionDelegate()
        {
            OnSelectionDelegate = null;
        }
        public void SetDisplaylistSelectionDelegate(CallOnDisplaylistSelectionDelegate function)
        {
            OnDisplaylistSelectionDelegate = function;
        }
        public void RemoveDisplaylistSelectionDelegate()
        {
            OnDisplaylistSelectionDelegate = null;
        }
        /// <summary>
        /// Without a registered object filter every object passes.
        /// </summary>
        public bool CheckWithSelectionDelegate(object connectedobject)
        {
            if (OnSelectionDelegate != null)
            {
                return OnSelectionDelegate(connectedobject);
            }
            return true;
        }
        /// <summary>
        /// The display-list filter, when set, decides alone; the object filter is consulted only
        /// when no display-list filter is registered, and with neither every object passes.
        /// </summary>
        public bool CheckWithAllSelectionDelegates(object connectedobject, displayListVisibleObjectBase displayobject)
        {
            if (OnDisplaylistSelectionDelegate != null)
            {
                return OnDisplaylistSelectionDelegate(displayobject);
            }
            if (OnSelectionDelegate != null)
            {
                return OnSelectionDelegate(connectedobject);
            }
            return true;
        }
        #endregion
        #region KeyDelegate
        public CallOnKeyEventDelegate OnKeyDelegate;
        public void SetKeyEventDelegate(CallOnKeyEventDelegate function)
        {
            OnKeyDelegate = function;
        }
        public void RemoveKeyDelegate()
        {
            OnKeyDelegate = null;
        }
        public void KeyDelegate(System.Windows.Forms.KeyEventArgs e)
        {
            if (OnKeyDelegate != null)
            {
                OnKeyDelegate(this, e);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                LocalInputHandler.SetMouseWheelDelta(0.0);
                bool pass1 = LocalInputHandler.RecallDraggingLoop(true, false); // false: selection state stays unchanged
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                LocalInputHandler.SetCancelMode(CancelMode.CanceledByEscape);
                CancelCurrentFunction();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.I)
            {
                CallOnInformationEvent();
            }
        }
        #endregion
        #region MouseConnection
        /// <summary>
        /// Forwards only after SetMouseDelegate has created the connection; otherwise does nothing.
        /// </summary>
        public void MouseLeaveEvent()
        {
            if (CurrentMouseEventConnection != null)
            {
                CurrentMouseEventConnection.MouseLeave();
            }
        }
        /// <summary>
        /// Event object passed to the mouse delegate; MouseLeave stamps its type and calls back
        /// into the owning context's delegate, which must be set at that point.
        /// </summary>
        public class LocalMouseEventInterface
        {
            public graphicInteractiveContext InteractiveContext;
            public enum EventTypeDef
            {
                Undefined,
                MouseLeave,
                ObjectSelected
            };
            public EventTypeDef EventType = EventTypeDef.Undefined;
            public LocalMouseEventInterface()
            {
            }
            public void MouseLeave()
            {
                EventType = EventTypeDef.MouseLeave;
                InteractiveContext.OnMouseEventDelegate(this);
            }

        }
        private CallOnMouseEventDelegate OnMouseEventDelegate;
        private LocalMouseEventInterface CurrentMouseEventConnection;
        /// <summary>
        /// Creates a fresh event connection on every call, bound to this context.
        /// </summary>
        public void SetMouseDelegate(CallOnMouseEventDelegate function)
        {
            OnMouseEventDelegate = function;
            CurrentMouseEventConnection = new LocalMouseEventInterface();
            CurrentMouseEventConnection.InteractiveContext = this;
        }
        public void RemoveMouseDelegate()
        {
            OnMouseEventDelegate = null;
            CurrentMouseEventConnection = null;
        }
        #endregion
        /// <summary>
        /// Static: replaces the object for the information key across all contexts and at once asks
        /// the project to refresh its information for it.
        /// </summary>
        public static void SetLastSelectedObjectForInformation(object obj)
        {
            LastSelectedObjectForInformation = obj;
            UpdateOnInformationEvent();
        }
        /// <summary>
        /// Does nothing while no object has been selected.
        /// </summary>
        public static void CallOnInformationEvent()
        {
            if (LastSelectedObjectForInformation != null)
            {
                InterfaceProjectManagement.Instance.IF_PerformCallOnInformationEvent(LastSelectedObjectForInformation);
            }
        }
        public static void UpdateOnInformationEvent()
        {
            if (LastSelectedObjectForInformation != null)
            {
                InterfaceProjectManagement.Instance.IF_PerformUpdateOnInformationEvent(LastSelectedObjectForInformation);
            }
        }
        #region PickPolygonDragging
        /// <summary>
        /// Rubber band for the polygon pickers: clears the dragging list and draws one highlight
        /// line from the last vertex to the cursor; before the first vertex nothing is drawn.
        /// </summary>
        public void PickPolygonDragging(DraggingData dragging)
        {
            if (_pickPolygonDragging != null)
            {
                if (_pickPolygonDragging.GetVertexCount() > 0)
                {
                    dragging.DGL.Clear();
                    dragging.DGL.AddAdaptiveModes(true, false);
                    dragging.DGL.AddAdaptiveModeLineWidth();
                    dragging.DGL.AddHighlightColor();
                    dragging.DGL.AddLine2D(_pickPolygonDragging.GetLastVertex(), dragging.World);
                }
            }
        }
        private IFToolClassComplexCurve _pickPolygonDragging;
        /// <summary>
        /// Key delegate installed by PickPolyline: Backspace removes the last vertex and reruns the
        /// dragging callback, so the rubber band starts from the new last vertex at once. Other
        /// keys are ignored here.
        /// </summary>
        public void KeyPressed(graphicInteractiveContext gc, System.Windows.Forms.KeyEventArgs key)
        {
            if (key.KeyCode == System.Windows.Forms.Keys.Back)
            {
                if (_pickPolygonDragging.GetVertexCount() > 0)
                {
                    _pickPolygonDragging.RemoveLastVertex();
                    this.RecallDraggingFunction();
                }
            }
        }

        /// <summary>
        /// Collects vertices from PickOrSelectPoint, so each vertex can be a free coordinate or a
        /// selected point, until that call returns false. Vertices are added at Z 0 with minTol
        /// passed to AddVertexAtCurveEnd; when it returns null no vertex was added and the
        /// temporary list is not redrawn. Returns true when the polyline has at least one segment,
        /// i.e. two accepted vertices.
        /// </summary>
        public bool PickPolylineWithSelection(IFGeometricCurveComplex polygon, double minTol = 0)
        {
            _pickPolygonDragging = new IFToolClassComplexCurve(polygon);

            this.CreateTemporaryDisplayList();
            DisplayText("Pick Polyline Point");
            SetDraggingFunction(PickPolygonDragging);

            while (PickOrSelectPoint())
            {
                IFGeometricCurveVertex newvtx = _pickPolygonDragging.AddVertexAtCurveEnd(this.SelectedCoordX, this.SelectedCoordY, 0, 0, minTol);
                if (newvtx != null)
                {
                    // The temporary list is rebuilt from scratch with the whole curve each time,
                    // not appended to.
                    TGL.Clear();
                    TGL.AddAdaptiveModes(true, false);
                    TGL.AddAdaptiveModeLineWidth();
                    TGL.AddHighlightColor();
                    TGL.AddBorderFillModes(true, false);
                    TGL.AddCurve(_pickPolygonDragging);
                    this.RedrawTemp();
                }
                DisplayText("Pick next Point (BackSpace deletes last point)");
            }
            RemoveDraggingFunction();

            return _pickPolygonDragging.GetSegmentCount() > 0;
        }
        /// <summary>
        /// Same vertex loop fed by LocalPickPoint with optional snap, writing each pick into
        /// selectedCoordX/Y; the loop ends when a pick fails. Backspace editing works through
        /// KeyPressed, and the key delegate is removed afterwards, which also drops any delegate
        /// set before the call.
        /// </summary>
        public bool PickPolyline(IFGeometricCurveComplex polygon, bool useOsnap = false, double minTol = 0)
        {
            _pickPolygonDragging = new IFToolClassComplexCurve(polygon);

            this.CreateTemporaryDisplayList();
            DisplayText("Pick Polyline Point");
            SetDraggingFunction(PickPolygonDragging);
            SetKeyEventDelegate(KeyPressed);
            while (LocalPickPoint(out this.selectedCoordX, out this.selectedCoordY, useOsnap))
            {
                IFGeometricCurveVertex newvtx = _pickPolygonDragging.AddVertexAtCurveEnd(this.SelectedCoordX, this.SelectedCoordY, 0, 0, minTol);
                if (newvtx != null)
                {
                    TGL.Clear();
                    TGL.AddAdaptiveModes(true, false);
                    TGL.AddAdaptiveModeLineWidth();
                    TGL.AddHighlightColor();
                    TGL.AddBorderFillModes(true, false);
                    TGL.AddCurve(_pickPolygonDragging);
                    this.RedrawTemp();
                }
                DisplayText("Pick next Point (BackSpace deletes last point)");
            }
            RemoveDraggingFunction();
            RemoveKeyDelegate();
            return _pickPolygonDragging.GetSegmentCount() > 0;
        }
        /// <summary>
        /// Runs PickPolyline and, when it produced a segment, closes the curve and reruns the
        /// dragging callback once before removing it. Dragging and key delegates are removed on
        /// both paths.
        /// </summary>
        public bool PickPolygon(IFGeometricCurveComplex polygon, bool useOsnap = false, double minTol = 0)
        {
            if (PickPolyline(polygon, useOsnap, minTol))
            {
                bool b = _pickPolygonDragging.Close();
                RecallDraggingFunction();
                RemoveDraggingFunction();
                RemoveKeyDelegate();
                return true;
            }
            RemoveDraggingFunction();
            RemoveKeyDelegate();
            return false;
        }

        public void PickRectangleDragging(DraggingData dragging)
        {
            if (_pickPolygonDragging != null)
            {
                if (_pickPolygonDragging.GetVertexCount() > 0)
                {
                    dragging.DGL.Clear();
                    dragging.DGL.AddHighlightColor();
                    dragging.DGL.AddLine2D(_pickPolygonDragging.GetLastVertex(), dragging.World);
                }
            }
        }
        /// <summary>
        /// Collects corner points until a pick fails, adding every pick with zero tolerance and
        /// redrawing the curve each time. Returns true only with more than one segment, i.e. at
        /// least three points; the curve is not closed here.
        /// </summary>
        public bool PickRectangle(IFGeometricCurveComplex polygon)
        {
            bool found = false;
            _pickPolygonDragging = new IFToolClassComplexCurve(polygon);

            this.CreateTemporaryDisplayList();
            DisplayText("Pick Rectangle Point");
            SetDraggingFunction(PickPolygonDragging);
            while (LocalPickPoint(out this.selectedCoordX, out this.selectedCoordY, false))
            {
                IFGeometricCurveVertex newvtx = _pickPolygonDragging.AddVertexAtCurveEnd(this.SelectedCoordX, this.SelectedCoordY, 0, 0, 0);
                TGL.Clear();
                TGL.AddHighlightColor();
                TGL.AddBorderFillModes(true, false);
                TGL.AddCurve(_pickPolygonDragging);
                this.RedrawTemp();
                DisplayText("Pick next Corner Point");
            }
            RemoveDraggingFunction();
            if (_pickPolygonDragging.GetSegmentCount() > 1)
            {
                found = true;
            }

            return found;
        }
        #endregion
        #region PickLine2DDragging  

        /// <summary>
        /// Rubber band from the first picked point to the cursor, three units wide; PickLinePA is
        /// null until the first point is chosen, so nothing is drawn before that.
        /// </summary>
        public void PickLine2DDragging(DraggingData dragging)
        {
            if (this.PickLinePA != null)
            {
                dragging.DGL.AddAdaptiveModesOn();
                dragging.DGL.AddHighlightColor();
                dragging.DGL.AddLine2D(this.PickLinePA, dragging.World, 3.0);
            }
        }
        private GeoPoint PickLinePA = null;
        /// <summary>
        /// Two PickOrSelectPoint calls, each with its own prompt. The start point is filled and
        /// then used as the rubber band anchor, so the caller's object itself is referenced while
        /// the second point is picked. Returns true only when both points were given; a cancel
        /// after the first leaves startPoint filled and endPoint untouched.
        /// </summary>
        public bool PickLine2D(string messageOne, string messageTwo, GeoPoint startPoint, GeoPoint endPoint)
        {
            bool found = false;
            this.CreateTemporaryDisplayList();
            DisplayText(messageOne);
            this.PickLinePA = null;
            this.SetDraggingFunction(this.PickLine2DDragging);
            if (this.PickOrSelectPoint())
            {
                startPoint.setCoord(this.SelectedCoordX, this.SelectedCoordY);
                this.PickLinePA = startPoint;
                this.DisplayText(messageTwo);
                if (this.PickOrSelectPoint())
                {
                    endPoint.setCoord(this.SelectedCoordX, this.SelectedCoordY);
                    found = true;
                }
            }
            RemoveDraggingFunction();

            return found;
        }
        /// <summary>
        /// 3D variant of PickLine2D that copies Z as well; it reuses the 2D rubber band callback.
        /// </summary>
        public bool PickLine3D(string messageOne, string messageTwo, GeoPoint3D startPoint, GeoPoint3D endPoint)
        {
            bool found = false;
            localDisplayList mainDGL = this.CreateTemporaryDisplayList();
            DisplayText(messageOne);
            this.PickLinePA = null;
            this.SetDraggingFunction(this.PickLine2DDragging);
            if (this.PickOrSelectPoint())
            {
                startPoint.setCoord(this.SelectedCoordX, this.SelectedCoordY, this.SelectedCoordZ);
                this.PickLinePA = startPoint;
                this.DisplayText(messageTwo);
                if (this.PickOrSelectPoint())
                {
                    endPoint.setCoord(this.SelectedCoordX, this.SelectedCoordY, this.SelectedCoordZ);
                    found = true;
                }
            }
            RemoveDraggingFunction();

            return found;
        }
        private graphicInteractiveContextSubcurveData CurrentSubcurveData;

        /// <summary>
        /// Replaces the temporary list contents with a blurred overlay highlight of the object and
        /// redraws it; null or non-drawable objects are ignored and leave the list unchanged.
        /// </summary>
        public void HightlightObject(object obj)
        {
            if (obj == null)
            {
                return;
            }
            if (obj is garvotor_interface_drawable)
            {
                garvotor_interface_drawable idrawable = (garvotor_interface_drawable)obj;
                localDisplayList goc = this.CreateTemporaryDisplayList();
                this.TGL.AddAdaptiveModesOff();
                this.TGL.StartHighlightModeWithBlur(false);
                this.TGL.StartOverlayMode();
                graphicToolFunctions.DrawObjectToDisplaylist(idrawable, this.TGL);
                this.TGL.StopOverlayMode();
                this.TGL.StopHighlightMode();
                this.RedrawTemp();
            }
        }
        /// <summary>
        /// Numeric length entry shown beside the cursor while dragging. It takes over the context's
        /// key delegate during editing and collects digits into a text; each Show either displays
        /// the current line's length or moves the line's end point to the typed length along the
        /// line's direction. With EnableAngle it also draws the angle to the previous line.
        /// </summary>
        public class LengthInputField
        {
            graphicInteractiveContext.DraggingData draggingData;
            private Color rectangleBorderColor = Color.Black;
            private Color rectangleFillColor = Color.Cyan;

            private Color selectionColor = Color.Magenta;
            private Color arcColor = Color.LightGreen;
            private Color arrowColor = Color.Magenta;

            private Color textColor = Color.Black;
            private GeoPoint Position = new GeoPoint();
            private GeoPoint midPoint = new GeoPoint();
            private GeoLine lastLine = new GeoLine();
            private GeoLine currentline = new GeoLine();
            private double onepixel;
            private string text;
            private double textsize;
            private double value;
            private double textWidth;
            private double angle;
            private bool isEditMode;
            private bool showInputField;
            private bool showAngle;
            /// <summary>
            /// Key delegate active before editing; ResetKeyDelegate restores it, and keys that are
            /// not part of a number are passed on to it.
            /// </summary>
            private CallOnKeyEventDelegate previousKeyEvent;

            public LengthInputField(DraggingData dragdata)
            {
                this.draggingData = dragdata;
                this.previousKeyEvent = this.draggingData.GC.OnKeyDelegate;
                this.showInputField = true;
            }
            public bool UserInputCanceled { get; set; }
            public bool Canceled { get; set; }
            /// <summary>
            /// Parses the typed text with the invariant culture, so "." is the decimal separator;
            /// empty or unparsable text gives 0.
            /// </summary>
            public double Value
            {
                get
                {
                    double retval;
                    if (double.TryParse(this.text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out retval))
                    {
                        return retval;
                    }
                    return 0;
                }
            }
            public void setCurrentLine(GeoLine _currentLine)
            {
                this.currentline = _currentLine;
            }
            /// <summary>
            /// Ends editing: the previous key delegate returns, the instruction text is cleared and
            /// UserInputCanceled is set. Escape, Enter and deleting the last character all arrive
            /// here, so the flag marks the end of editing rather than telling these cases apart.
            /// </summary>
            public void ResetKeyDelegate()
            {
                this.draggingData.GC.SetKeyEventDelegate(this.previousKeyEvent);
                this.UserInputCanceled = true;
                this.isEditMode = false;
                displayText = "";
            }
            /// <summary>
            /// Builds the number key by key. Digit keys map by key value: 48 to 57 (top-row 0-9)
            /// and 96 to 105 (number pad 0-9) subtract their base, so key value 53 appends "5". The
            /// decimal and comma keys append a single ".", ignored if one is already present. After
            /// each change the dragging pass is rerun so the field shows the new text.
            /// </summary>
            public void CallOnKeyEvent(graphicInteractiveContext gc, System.Windows.Forms.KeyEventArgs key)
            {
                if (key.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    this.ResetKeyDelegate();
                }
                else if (key.KeyCode == System.Windows.Forms.Keys.Enter || key.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    this.ResetKeyDelegate();
                }
                else if (key.KeyCode == System.Windows.Forms.Keys.Back)
                {
                    if (this.text.Length > 0)
                    {
                        this.text = this.text.Remove(this.text.Length - 1);
                        if (this.text.Length == 0)
                        {
                            this.ResetKeyDelegate();
                            return;
                        }
                    }
                }
                else if (key.KeyCode == System.Windows.Forms.Keys.Decimal || key.KeyCode == System.Windows.Forms.Keys.Oemcomma)
                {
                    if (this.text.Contains("."))
                    {
                        return;
                    }
                    this.text += ".";
                }
                else
                {
                    int keyvalue = key.KeyValue;
                    if (keyvalue >= 48 && keyvalue <= 57)
                    {
                        keyvalue = keyvalue - 48;
                    }
                    else if (keyvalue >= 96 && keyvalue <= 105)
                    {
                        keyvalue = keyvalue - 96;
                    }
                    else
                    {
                        // Non-numeric keys go to the previous delegate and do not trigger a
                        // redraw.
                        this.previousKeyEvent?.Invoke(this.draggingData.InteractiveContext, key);
                        return;
                    }
                    // At most three decimals: in "1.234" the point is at index 1, which equals
                    // length 5 minus 4, so a further digit is dropped; "1.23" still accepts one.
                    if (this.text.Contains("."))
                    {
                        if (this.text.IndexOf(".") == this.text.Length - 4)
                        {
                            this.draggingData.InteractiveContext.RecallDraggingLoop(true);
                            return;
                        }
                    }
                    this.text += keyvalue.ToString();
                }
                this.draggingData.InteractiveContext.RecallDraggingLoop(true);
            }
            string displayText = "";
            public string DisplayText
            {
                get
                {

                    return displayText;
                }
                set
                {
                    displayText = value;
                }
            }
            /// <summary>
            /// Starts editing with the key that triggered it: stores the current delegate, switches
            /// to edit mode, empties the text and installs CallOnKeyEvent, then feeds it that first
            /// key, so a typed digit becomes the first character. Exceptions during activation are
            /// swallowed.
            /// </summary>
            public void ActivateKeyEvent(System.Windows.Forms.KeyEventArgs key)
            {
                try
                {
                    this.previousKeyEvent = this.draggingData.InteractiveContext.OnKeyDelegate;
                    this.UserInputCanceled = false;
                    this.isEditMode = true;
                    displayText = "Geben Sie den gewünschten Wert ein." + Environment.NewLine +
                                     "Durch Drücken der <Backspace> löschen Sie die Eingaben Schritt für Schritt\n" +
                                     "Die Eingabe schließt mit Enter, der ausgesuchte Wert wird an diesem Punkt gesetzt";
                    this.text = string.Empty;
                    this.draggingData.InteractiveContext.SetKeyEventDelegate(this.CallOnKeyEvent);
                    this.CallOnKeyEvent(this.draggingData.InteractiveContext, key);
                    this.Canceled = false;
                }
                catch
                {

                }
            }

            /// <summary>
            /// Places the field 50 pixels beside the cursor, on the side away from the anchor (the
            /// selected coordinate): right when the cursor is right of the anchor, left otherwise.
            /// With one pixel equal to 0.02 world units the offset is 1.0.
            /// </summary>
            private void SetPosition()
            {
                GeoPoint delta = new GeoPoint(this.draggingData.GC.SelectedCoordX, this.draggingData.GC.SelectedCoordY);
                GeoPoint world = new GeoPoint(this.draggingData.World);
                this.Position = world;
                if (world.X > delta.X)
                {
                    this.Position.AddOffsets(this.onepixel * 50, 0);
                }
                else
                {
                    this.Position.AddOffsets(-this.onepixel * 50, 0);
                }
            }
            /// <summary>
            /// Nothing is drawn while the selected coordinates are exactly (0, 0). Outside edit
            /// mode the value is the current line's length; in edit mode the line's end point is
            /// recomputed from its start point, its direction angle and the typed Value, so the
            /// preview line takes on the typed length.
            /// </summary>
            public void Show(DraggingData DraggingInfo)
            {
                draggingData = DraggingInfo;
                this.onepixel = this.draggingData.DGL.ModuleGraphic.ConvertPixelToWorldCoordinates(1);
                if (this.draggingData.GC.SelectedCoordX == 0 && this.draggingData.GC.SelectedCoordY == 0)
                {
                    return;
                }
                GeoPoint Center = new GeoPoint(this.draggingData.GC.SelectedCoordX, this.draggingData.GC.SelectedCoordY);
                if (!this.isEditMode)
                {
                    this.value = this.currentline.GetLength();
                }
                else
                {
                    GeoPoint newEndPoint = new GeoPoint();
                    bool calculated = GeoTool.Get().CalculatePointVector(this.currentline.SP, this.Value, this.currentline.GetDirectionAngle(), ref newEndPoint);
                    value = this.Value;
                    this.currentline.SetEndpoint(newEndPoint);
                }
                this.SetPosition();
                this.Draw();
            }

            private void PrepareText()
            {
                // Text height is 16 pixels converted to world units; the measured width is kept
                // for laying out the frame.
                this.textsize = 16 * this.onepixel;
                if (!this.isEditMode)
                {
                    this.text = fennoNor.garvotorFormat.format(this.value, 3);
                }
                this.textWidth = this.draggingData.DGL.MeasureText(this.textsize, this.text).Width;
            }
            /// <summary>
            /// Input field and angle are drawn outside highlight and adaptive modes, which are
            /// switched back on afterwards for the drawing that follows.
            /// </summary>
            private void Draw()
            {
                this.PrepareText();
                this.draggingData.DGL.AddAdaptiveModesOff();
                this.draggingData.DGL.StopHighlightMode();
                this.DrawInputField();
                this.DrawAngle();
                this.draggingData.DGL.StartHighlightMode(false);
                this.draggingData.DGL.AddAdaptiveModesOn();
            }

            public bool ShowInputField
            {
                get
                {
                    return showInputField;
                }
                set
                {
                    showInputField = value;
                }
            }
            private void DrawInputField()
            {
                if (showInputField)
                {
                    this.draggingData.DGL.AddInfoTextFrame(this.text, 15, this.Position.X, this.Position.Y, 5, drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeCyan);
                }
            }
            public void EnableAngle(GeoLine lastline)
            {
                this.lastLine = lastline;
                this.showAngle = true;
            }
            public void DisableAngle()
            {
                this.showAngle = false;
            }
            /// <summary>
            /// Builds the arc between the two lines and returns the angle in degrees. One arc end
            /// is the current line's midpoint; the other lies half the current length back from the
            /// previous line's end along that line. The bulge sign follows which side of the
            /// previous line the current end point lies on. The inner angle at the current start is
            /// trimmed, converted to degrees, and values above 180 lose 180, so 270 becomes 90. The
            /// label position comes from the chord midpoint.
            /// </summary>
            private double CalculateAngle(GeoArc arc, GeoPoint angleLabelPoint)
            {
                GeoPoint midpointOne = new GeoPoint();
                bool result = this.currentline.GetMidpoint(ref midpointOne);

                GeoPoint midpointTwo = new GeoPoint();
                double lastDirectionAngle = GeoTool.Get().PointDirection(this.lastLine.SP, this.lastLine.EP);
                result = GeoTool.Get().CalculatePointVector(this.lastLine.EP, this.currentline.GetLength() / 2, Math.PI + lastDirectionAngle, ref midpointTwo);
                GeoPoint targetPointOne = new GeoPoint();
                targetPointOne = this.currentline.SP;
                double offset = this.currentline.GetLength() / 2;
                if (GeoTool.Get().GetPointSide(this.lastLine.SP, this.lastLine.EP, this.currentline.EP) == GeoTool.SideDef.SideLeft)
                {
                    arc.Create(midpointTwo, midpointOne, offset);
                }
                else
                {
                    result = arc.Create(midpointTwo, midpointOne, -offset);
                }
                double angleBetweenLines = GeoTool.Get().CalculateInnerAngle(midpointTwo, targetPointOne, midpointOne);

                angleBetweenLines = GeoTool.Get().TrimAngle(angleBetweenLines);
                angleBetweenLines = 180 * angleBetweenLines / Math.PI;
                if (angleBetweenLines > 180)
                {
                    angleBetweenLines = angleBetweenLines - 180;
                }
                GeoLine print = new GeoLine(midpointTwo, midpointOne);
                result = print.GetMidpoint(ref angleLabelPoint);


                return angleBetweenLines;
            }
            /// <summary>
            /// Draws the arc and a label with the angle rounded to one decimal, e.g. 47.26 is shown
            /// as "47.3°"; an angle of exactly 0 draws nothing, not even the help line.
            /// </summary>
            private void DrawAngle()
            {
                if (showAngle)
                {
                    this.draggingData.DGL.AddAdaptiveModesOn();
                    this.draggingData.DGL.AddLineWidth(1.0);
                    GeoArc arcToDraw = new GeoArc();
                    GeoPoint labelPoint = new GeoPoint();
                    this.angle = this.CalculateAngle(arcToDraw, labelPoint);
                    if (this.angle != 0)
                    {
                        this.DrawHelpLine();
                        double angletext = this.onepixel * 14;
                        string winkeltext = System.Math.Round(this.angle, 1).ToString() + "°";
                        var anglewith = this.draggingData.DGL.MeasureText(angletext, winkeltext).Width;
                        this.draggingData.DGL.AddBorderFillModes(true, true);
                        this.draggingData.DGL.AddColorDef(this.arrowColor);
                        ObreDex.GARVOTORStyleLine arct = new ObreDex.GARVOTORStyleLine()
                        {
                            Linienbreite = this.onepixel * 1,
                            Linienfarbe = this.arcColor,
                            Linienstrich = System.Drawing.Drawing2D.DashStyle.Solid
                        };
                        this.draggingData.DGL.AddLineStyle(arct);
                        displayObjectArc2D arc = this.draggingData.DGL.AddArc2D(arcToDraw);
                        this.draggingData.DGL.AddInfoTextFrame(winkeltext, 15, labelPoint.X, labelPoint.Y, 5, drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeGreenLight);
                    }
                }
            }
            /// <summary>
            /// When the current line is longer than the previous one, draws a dashed line from the
            /// previous line's start backwards along its direction by the length difference:
            /// lengths 10 and 6 give a dashed line of length 4.
            /// </summary>
            private void DrawHelpLine()
            {
                if (this.currentline.GetLength() > this.lastLine.GetLength())
                {
                    double currentAngle = this.lastLine.GetDirectionAngle();
                    double offset = this.currentline.GetLength() - this.lastLine.GetLength();
                    GeoLine Print = new GeoLine();
                    Print.SP = this.lastLine.SP;
                    GeoPoint PrintEndPoint = new GeoPoint();

                    bool result = GeoTool.Get().CalculatePointVector(Print.SP, offset, Math.PI + currentAngle, ref PrintEndPoint);
                    Print.EP = PrintEndPoint;
                    ObreDex.GARVOTORStyleLine arct = new ObreDex.GARVOTORStyleLine()
                    {
                        Linienbreite = this.onepixel * 1,
                        Linienfarbe = this.arcColor,
                        Linienstrich = System.Drawing.Drawing2D.DashStyle.Dash
                    };
                    this.draggingData.DGL.AddLineStyle(arct);
                    this.draggingData.DGL.AddLine2D(Print, arct.Linienbreite);
                }
            }
        }
        #endregion
        #region Subcurves
        /// <summary>
        /// Selects an object that supports sub-curve selection and lets the preview callback
        /// compute the sub-curve under the cursor into subCurveData. Selection check mode is
        /// disabled, and SelectObject runs with endAtNoSelection true, so an empty click ends the
        /// call with InputNothing. Only InputSelect is passed on; every other result becomes
        /// InputNothing.
        /// </summary>
        public InputKind SelectSubcurve(graphicInteractiveContextSubcurveData subCurveData)
        {
            InputKind ik = InputKind.InputNothing;
            this.InitSelection();
            this.AddSelectionByType(typeof(garvotor_interface_subcurveSelect));
            this.DisableSelectionCheckModeActive();
            // Achtung: Wer ist eigentlich  Kontextgeber für Beenden der Funktion !!!! (Object soll aktiv sein bis Funktion beendet ist)
            this.CurrentSubcurveData = subCurveData;

            SetDraggingFunctionSecond(CallDraggingSelectionByType);
            InputKind inpmode = SelectObject(false, true, false, false, false);
            if (InputKind.InputSelect == inpmode)
            {
                ik = InputKind.InputSelect;
            }
            return ik;
        }

        /// <summary>
        /// Preview for SelectSubcurve: highlights the candidate in light green, resets SubCurve to
        /// null and passes the cursor position, then asks the object for the sub-curve there; a
        /// found sub-curve is drawn in magenta and its object recorded. The cast to the sub-curve
        /// interface relies on the type filter set by SelectSubcurve.
        /// </summary>
        public void CallDraggingSelectionByType(DraggingData dragging)
        {
            garvotor_interface_drawable idw = this.SelectedObject as garvotor_interface_drawable;
            if (idw != null)
            {
                dragging.DGL.AddColorDef(System.Drawing.Color.LightGreen);
                dragging.DGL.StartHighlightModeWithBlur(false);
                dragging.DGL.StartOverlayMode();
                graphicToolFunctions.DrawObjectToDisplaylist(idw, dragging.DGL);
                dragging.DGL.StopOverlayMode();
                dragging.DGL.StopHighlightMode();
                this.CurrentSubcurveData.SubCurve = null;
                this.CurrentSubcurveData.CurrentSelectionPoint.set(dragging.World);
                var sel = (garvotor_interface_subcurveSelect)idw;
                if (sel.SubcurveSelection(this.CurrentSubcurveData))
                {
                    dragging.DGL.AddColorDef(System.Drawing.Color.Magenta);
                    bool b = this.CurrentSubcurveData.SubCurve.drawObject(dragging.DGL);
                    this.CurrentSubcurveData.SelectedObject = idw;
                }
            }
        }
        #endregion

        #region DraggingData
        /// <summary>
        /// Per-context dragging state handed to every callback: cursor position in pixels (Mouse)
        /// and world units (World, RealWorldX/Y), the dragging display list and the side lists used
        /// to stack previews. Callbacks may move World, e.g. onto a selected point, while
        /// RealWorldX/Y keep the actual cursor.
        /// </summary>
        public class DraggingData
        {
            private localDisplayList DraggingDisplayList;
            public LengthInputField LenghtInputField;
            public graphicInteractiveContext InteractiveContext;
            public bool IsDraggingActive;
            /// <summary>
            /// True when the current pass comes from the handler's selection loop;
            /// CallDraggingInputSelect steps the wheel index only then.
            /// </summary>
            public bool IsSelectionLoop;
            /// <summary>
            /// Cursor world position kept while Ctrl is held with objects selected, so World stays
            /// anchored at the selection.
            /// </summary>
            public double LastWorldX;
            public double LastWorldY;
            public double RealWorldX;
            public double RealWorldY;
            /// <summary>
            /// PreviousDGL and PreviousTGL hold objects saved by SaveCurrentTDGL and re-added each
            /// pass; SavedDGL holds the second callback's output during a pass.
            /// </summary>
            public localDisplayList PreviousDGL = new localDisplayListImplementation();
            public localDisplayList SavedDGL = new localDisplayListImplementation();
            public localDisplayList PreviousTGL = new localDisplayListImplementation();
            public GeoPoint Mouse = new GeoPoint();
            public GeoPoint World = new GeoPoint();
            public System.Windows.Forms.MouseEventArgs MouseEventArgs = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, 0, 0, 0);

            public DraggingData()
            {
            }
            /// <summary>
            /// Created lazily through GC.UsedDataSourceModule, so InteractiveContext must be set
            /// first; the Set*DraggingFunction methods do that.
            /// </summary>
            public localDisplayList DGL
            {
                get
                {
                    if (DraggingDisplayList == null)
                    {
                        DraggingDisplayList = GC.UsedDataSourceModule.CreateDraggingDisplayList();
                        DraggingDisplayList.IsDraggingActive = true;
                    }
                    return DraggingDisplayList;
                }
            }
            /// <summary>
            /// Marks a point in the dragging list as a preview while picking; a null point draws
            /// nothing.
            /// </summary>
            public void ShowPoint(valtenia.VectorGeometry.Point point)
            {
                if (point != null)
                {
                    DGL.AddPoint2D(point.X, point.Y, 8.0, 2.0);
                }
            }
            /// <summary>
            /// Draws a preview line between two points into the dragging list.
            /// </summary>
            public void ShowLine(valtenia.VectorGeometry.Point start, valtenia.VectorGeometry.Point end)
            {
                if (start != null && end != null)
                {
                    DGL.AddLine2D(start.X, start.Y, end.X, end.Y, 1.0);
                }
            }
            public void EnableInputField()
            {
                if (LenghtInputField == null)
                {
                    LenghtInputField = new LengthInputField(this);
                }
            }
            public void DisableInputField()
            {
                LenghtInputField = null;
            }
            /// <summary>
            /// Starts a pass: empties the dragging and saved lists, then re-adds the objects kept
            /// by SaveCurrentTDGL, the dragging ones to this list and the temporary ones to the
            /// module's temporary list. It reads the owning context's CurrentDraggingConnection,
            /// which is this instance when set up through the context.
            /// </summary>
            public void ClearDisplayLists()
            {
                DGL.Clear();
                SavedDGL.Clear();
                if (InteractiveContext.CurrentDraggingConnection.PreviousDGL.listOfObjects.Count > 0)
                {
                    DGL.listOfObjects.AddRange(InteractiveContext.CurrentDraggingConnection.PreviousDGL.listOfObjects);
                }
                if (InteractiveContext.CurrentDraggingConnection.PreviousTGL.listOfObjects.Count > 0)
                {
                    InteractiveContext.UsedDataSourceModule.TGL.listOfObjects.AddRange(InteractiveContext.CurrentDraggingConnection.PreviousTGL.listOfObjects);
                }
            }
            /// <summary>
            /// Moves the dragging list's objects into SavedDGL so the next callback starts on an
            /// empty list.
            /// </summary>
            public void SaveDisplayListAndClearDGL()
            {
                SavedDGL.Clear();
                if (DGL.listOfObjects.Count > 0)
                {
                    SavedDGL.listOfObjects.AddRange(DGL.listOfObjects);
                    DGL.listOfObjects.Clear();
                }
            }
            /// <summary>
            /// Puts the saved objects in front of what was drawn since: saved [A, B] and current
            /// [C] become [A, B, C]. When nothing was saved, the list is left as it is.
            /// </summary>
            public void RestoreDisplayList()
            {
                if (SavedDGL.listOfObjects.Count > 0)
                {
                    if (DGL.listOfObjects.Count > 0)
                    {
                        SavedDGL.listOfObjects.AddRange(DGL.listOfObjects);
                    }
                    DGL.listOfObjects.Clear();
                    DGL.listOfObjects.AddRange(SavedDGL.listOfObjects);
                }
            }
            public graphicInteractiveContext GC
            {
                get
                {
                    return InteractiveContext;
                }
            }
            /// <summary>
            /// Handles one mouse move during input. Unless a recall is pending or candidates exist,
            /// moves under one pixel on both axes are dropped: from (100, 200) to (100.4, 200.7)
            /// nothing happens. Otherwise the lists are reset, positions updated, the selection
            /// copied from the handler into the context, the callbacks run in the order second,
            /// third, primary, the saved part merged back and the temporary graphics optionally
            /// redrawn.
            /// </summary>
            public void ProcessEventMouseMove(double mousex, double mousey, double worldx, double worldy, bool performRedraw, bool isSelectionLoop = false)
            {
                if (!InteractiveContext.FlagRecallDraggingFunction)
                {
                    if (InteractiveContext.LocalInputHandler.GetResultSelectedObjectsCount() == 0)
                    {
                        if (Math.Abs(Mouse.X - mousex) < 1.0 && Math.Abs(Mouse.Y - mousey) < 1.0)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    InteractiveContext.FlagRecallDraggingFunction = false;
                }
                IsSelectionLoop = isSelectionLoop;
                ClearDisplayLists();
                DGL.AddAdaptiveModesOn();
                DGL.AddLineWidth(3.0);
                Mouse.X = mousex;
                Mouse.Y = mousey;
                World.X = worldx;
                World.Y = worldy;
                RealWorldX = World.X;
                RealWorldY = World.Y;
                // Ctrl with candidates freezes World at the last unfrozen position, so wheel
                // stepping keeps the markers still while RealWorldX/Y follow the cursor.
                if (InputHandlerInteractive.IsSTRGPressed())
                {
                    if (InteractiveContext.LocalInputHandler.GetResultSelectedObjectsCount() > 0)
                    {
                        World.X = LastWorldX;
                        World.Y = LastWorldY;
                    }
                    else
                    {
                        LastWorldX = World.X;
                        LastWorldY = World.Y;
                    }
                }
                else
                {
                    LastWorldX = World.X;
                    LastWorldY = World.Y;
                }
                DGL.ModuleGraphic = InteractiveContext.UsedDataSourceModule;
                // The context's selection fields are overwritten on every processed move, so
                // SelectedObject is the candidate under the cursor and SelectedObjects lists the
                // connected object of every candidate.
                if (InteractiveContext.LocalInputHandler.GetResultSelectedObject() == null)
                {
                    InteractiveContext.selectedDisplaylistObject = null;
                    InteractiveContext.SelectedObject = null;
                }
                else
                {
                    InteractiveContext.selectedDisplaylistObject = InteractiveContext.LocalInputHandler.GetResultSelectedObject().SelectedObject;
                    InteractiveContext.SelectedObject = InteractiveContext.LocalInputHandler.GetResultSelectedObject().GetConnectedObject();
                    InteractiveContext.SelectedObjects.Clear();
                    foreach (graphicDataSourceModule.SelectionData2D.SelectionEntry se in InteractiveContext.LocalInputHandler.GetResultSelectedObjectList())
                    {
                        InteractiveContext.SelectedObjects.Add(se.GetConnectedObject());
                    }
                }
                if (InteractiveContext.CallDraggingMouseMoveFunctionSecond != null)
                {
                    InteractiveContext.CallDraggingMouseMoveFunctionSecond(this);
                    SaveDisplayListAndClearDGL();
                }
                if (InteractiveContext.CallDraggingMouseMoveFunctionThird != null)
                {
                    InteractiveContext.CallDraggingMouseMoveFunctionThird(this);
                }
                if (InteractiveContext.CallDraggingMouseMoveFunction != null)
                {
                    InteractiveContext.CallDraggingMouseMoveFunction(this);
                    // The length field is shown only together with the primary callback.
                    if (LenghtInputField != null)
                    {
                        LenghtInputField.Show(this);
                    }
                }
                RestoreDisplayList();
                if (performRedraw)
                {
                    InteractiveContext.UsedDataSourceModule.RedrawTemp();
                }
            }
        }
        #endregion

        #region Delegates
        /// <summary>
        /// Signature shared by the three dragging slots; each call receives the context's single
        /// DraggingData.
        /// </summary>
        public delegate void CallDraggingMouseMove(DraggingData draggingdata);
        /// <summary>
        /// Display-list filter; returning false rejects the display object.
        /// </summary>
        public delegate bool CallOnDisplaylistSelectionDelegate(displayListVisibleObjectBase dispobj);
        public delegate string CallOnGetSelectionTextDelegate(object connectedObject);
        public delegate void CallOnKeyEventDelegate(graphicInteractiveContext gc, System.Windows.Forms.KeyEventArgs e);
        public delegate void CallOnMouseEventDelegate(LocalMouseEventInterface data);
        /// <summary>
        /// Object filter applied to connected objects; returning false rejects the object.
        /// </summary>
        public delegate bool CallOnSelectionDelegate(object connectedObject);
        #endregion

    }
}
