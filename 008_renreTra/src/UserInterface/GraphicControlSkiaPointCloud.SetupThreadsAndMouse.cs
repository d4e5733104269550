/*
 * Sets up a Skia-drawn point cloud view and drives its redraws and mouse navigation.
 * InitializeSkia creates the embedded SKControl, the input handler and the canvas holders only
 * once. On every call it rebuilds the three bitmaps and their canvases at the current size. Redraw
 * requests all go through StartDrawingThread, which starts a drawing task, starts a resume task
 * when the last one has ended, or flags a restart and signals the running one; the HasDrawing*
 * queries let that loop poll for cancel or restart. Two System.Timers timers tick every 33 ms: one
 * marshals a repaint to the UI thread, the other feeds cursor movement into the view during
 * right-button navigation. Mouse down and up first check IsOwnCursorOverAndFocused, then pick a
 * mode from the button and modifier keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;
using System.Threading.Tasks;
using System.Timers;

using renreTra.DataStructures;

using GeometrieManager;
using solsaBex;


using SkiaSharp;
using SkiaSharp.Views.Desktop;

using System.Drawing.Drawing2D;



namespace renreTra.UserInterface
{
    public partial class GraphicControlSkiaPointCloud : UserControl, IGraphicControl
    {
        #region Memberfunction - Init

        public void InitializeSkia()
        {
            // The guarded block runs only until GraphicIsInitialized is set at its end. Later
            // calls, for example after a resize, skip control, handler and canvas-holder creation
            // and only rebuild the bitmaps below.
            if (!GraphicIsInitialized)
            {
                // Removing all child controls leaves SKCtrl as the only child, so DockStyle.Fill
                // makes it cover the whole client area.
                this.Controls.Clear();;


                SKCtrl = new SKControl
                {
                    Dock = DockStyle.Fill,
                    Visible = true
                };

                // SKCtrl covers this control, so enter, leave and key events are subscribed on
                // SKCtrl rather than on the user control itself.
                SKCtrl.PaintSurface += SkControl_PaintSurface;
                SKCtrl.MouseEnter += PointCloudControl_MouseEnter;
                SKCtrl.MouseLeave += PointCloudControl_MouseLeave;
                SKCtrl.KeyDown += OnGraphicControlKeyDownEvent;

                this.Controls.Add(SKCtrl);

                // Falls noch kein Input-Handler vorhanden ist, einen erzeugen
                if (inputHandler == null)
                {
                    // A handler is created only when none exists, so one assigned earlier is kept
                    // across calls. The new handler gets a back-reference to this control.
                    inputHandler = new InputHandlerInteractive();
                    inputHandler.GraphicControl = this;

                }


                // ViewDef des Eingabebaums ist auch die ViewDef des Graphikcontrols
                globalContoroller.InitGraphicViewDefinition(this);

                // Init canvas objects
                SkiaPictureCanvasBitmapCurrent=new PointcloudSkiaCanvas();
                // Each of the four holders is bound to this control, but only three of them get an
                // SKCanvas further down; the overlay holder receives none in this method.
                SkiaPictureCanvasBitmapCurrent.CurrentControl=this;
                SkiaPictureCanvasBackgroundImageStandard = new PointcloudSkiaCanvas();
                SkiaPictureCanvasBackgroundImageStandard.CurrentControl = this;
                SkiaPictureCanvasBackgroundImageTemp = new PointcloudSkiaCanvas();
                SkiaPictureCanvasBackgroundImageTemp.CurrentControl = this;
                SkiaPictureCanvasOverlayImage = new PointcloudSkiaCanvas();
                SkiaPictureCanvasOverlayImage.CurrentControl = this;



                GraphicIsInitialized = true;
            }

           
            
            // The old bitmaps are disposed before being replaced so their native pixel memory is
            // released; the null checks make the very first call skip this step.
            if (SkiaPictureBitmapCurrent!=null)
            {
                SkiaPictureBitmapCurrent.Dispose();
                SkiaPictureBitmapCurrent = null;

            }
            if (SkiaPictureBitmapBackgroundImageStandard != null)
            {
                SkiaPictureBitmapBackgroundImageStandard.Dispose();
                SkiaPictureBitmapBackgroundImageStandard = null;

            }
            if (SkiaPictureBitmapBackgroundImageTemp != null)
            {
                SkiaPictureBitmapBackgroundImageTemp.Dispose();
                SkiaPictureBitmapBackgroundImageTemp = null;

            }


            // Bgra8888 uses 4 bytes per pixel. An 800x600 control therefore needs 1,920,000 bytes
            // per bitmap, or about 5.76 MB for all three.
            SkiaPictureBitmapCurrent = new SKBitmap(this.Width, this.Height, SKColorType.Bgra8888, SKAlphaType.Premul);
            SkiaPictureBitmapBackgroundImageStandard=new SKBitmap(this.Width, this.Height, SKColorType.Bgra8888, SKAlphaType.Premul);
            SkiaPictureBitmapBackgroundImageTemp= new SKBitmap(this.Width, this.Height, SKColorType.Bgra8888, SKAlphaType.Premul);
            

            current_Width = this.Width;
            current_Height = this.Height;

              
            // Neues Graphic-Canvas mit der aktuellen Grafikbitmap erzeugen und initialisieren
            SkiaPictureCanvasBitmapCurrent.CurrentCanvas=new SKCanvas(SkiaPictureBitmapCurrent);
            // The canvases are rebuilt after the bitmaps because an SKCanvas draws into the bitmap
            // it was constructed on. Keeping the old canvases would leave them pointing at the
            // disposed bitmaps.
            SkiaPictureCanvasBackgroundImageStandard.CurrentCanvas = new SKCanvas(SkiaPictureBitmapBackgroundImageStandard);
            SkiaPictureCanvasBackgroundImageTemp.CurrentCanvas = new SKCanvas(SkiaPictureBitmapBackgroundImageTemp);
            




            // The z-buffer gets the same width and height as the bitmaps just allocated.
            ResizeZBuffer(this.Width, this.Height);

            // The navigation cube and distance objects are created once and kept through later
            // re-initialisations.
            if (GlobalNavigationCube==null)
            {
                GlobalNavigationCube = new DataStructures.NavigationCube(globalContoroller);
            }
            if (GlobalNavigationDistance == null)
            {
                GlobalNavigationDistance = new DataStructures.NavigationDistance(globalContoroller);
            }
        }



        #endregion

        #region Interface - IGraphicControl

        public void InvalidateGraphicControl()
        {
            // Dies löst den Aufruf von paint
            SKCtrl.Invalidate();

            // Invalidate only queues a repaint of the embedded control; the temporary redraw is
            // then delegated to GraphicControlAndWindowManagement with this control.
            GraphicControlAndWindowManagement.RedrawTempComplete(this);

        }

        public void InvalidateEmbeddedGraphicControlOnly()
        {
            // Dies löst den Aufruf von paint
            SKCtrl.Invalidate();
        }

        public void StartRedrawComplete(bool doComplete=false)
        {
            // This always requests a normal, non-additional drawing pass. When doComplete is true,
            // all controls are also redrawn through window management.
            StartDrawingThread(false);


            if (doComplete)
            {
                GraphicControlAndWindowManagement.RedrawAllControls(this);
            }
        }

        public void StartRedrawAdditional()
        {
            // This is the same entry point as StartRedrawComplete, but it sets
            // IsAdditionalDrawingRequested for the drawing loop.
            StartDrawingThread(true);


        }

        #endregion

        #region Memberfunctions

        public void CloseApplication()
        {
            inputHandler.CloseApplication();
        }

        public bool HasDrawingCancelled()
        {
            // While tile processing is active and no async jobs are pending, the method reports
            // false even if the cancel flag is set. For example, with asyncJobCount 0 it returns
            // false, and with asyncJobCount 2 it returns GraphicsDrawingCancelated.
            if (IsTileProcessingActive)
            {
                if (asyncJobCount == 0)
                {
                    return false;
                }
            }

            return GraphicsDrawingCancelated;
        }

        public bool HasDrawingCancelledOrRestart()
        {
            if (IsTileProcessingActive)
            {
                if (asyncJobCount == 0)
                {
                    return false;
                }
            }

            // Besides the restart and cancel flags, a single queued delayed draw step is enough to
            // make the drawing loop stop. The same exception applies when tile processing is
            // active with no pending jobs.
            return (GraphicIsDrawingRestartRequested || GraphicsDrawingCancelated || delayedDrawStepQueue.Count > 0);

        }

        public bool HasDrawingRestart()
        {
            if (IsTileProcessingActive)
            {
                if (asyncJobCount == 0)
                {
                    return false;
                }
            }

            // Unlike HasDrawingCancelledOrRestart, the cancel flag is ignored here. Only a restart
            // request or queued delayed draw steps count.
            return (GraphicIsDrawingRestartRequested || delayedDrawStepQueue.Count > 0);
        }

        #endregion

        #region DataExchangeThread
        private void OnDataExchangeTimedEvent(Object source, ElapsedEventArgs e)
        {

            // The timer raises Elapsed on a thread-pool thread because no SynchronizingObject is
            // set. Checking the flag on each tick lets ticks do nothing while the timer is still
            // alive.
            if (IsDataExchangeThreadRunning)
            {
                InvokeRefreshControl();
            }
        }

        public void InvokeRefreshControl()
        {
            // Control.Invoke runs the refresh on the UI thread and blocks the timer thread until
            // it finishes. SKCtrl must not be touched directly from the thread-pool thread.
            this.Invoke(new ddelegateRefreshThread(MainThreadCallRefreshControl));
        }

        public void MainThreadCallRefreshControl()
        {
            SKCtrl.Invalidate();

        }

        private void RunDataExchangeThread()
        {
           

           // Drawing performance info is reset each time the exchange timer is restarted this way.
           InitDrawingPerformInfo();


           // Bisherige Timer verwerfen

           if (DataExchangeTimer != null)
           {
               // Any existing timer is stopped and disposed, so the check that follows always
               // finds null and creates a fresh one. This means only one exchange timer is ever
               // subscribed.
               DataExchangeTimer.Stop();
               DataExchangeTimer.Dispose();
               DataExchangeTimer = null;
           }

           if (DataExchangeTimer == null)
           {
               DataExchangeTimer = new System.Timers.Timer();
               DataExchangeTimer.Elapsed += new ElapsedEventHandler(OnDataExchangeTimedEvent);
           }

           if (DataExchangeTimer != null)
           {
               // A 33 ms interval gives about 30 repaints per second. System.Timers.Timer repeats
               // by default until it is stopped.
               DataExchangeTimer.Interval = 33;
               DataExchangeTimer.Start();

           }


       }

        private void RunDataExchangeThreadOnly()
        {


            // This variant leaves a timer that is already running untouched and does not reset the
            // performance info.
            if (DataExchangeTimer == null)
            {
                DataExchangeTimer = new System.Timers.Timer();
                DataExchangeTimer.Elapsed += new ElapsedEventHandler(OnDataExchangeTimedEvent);
                DataExchangeTimer.Interval = 33;
                DataExchangeTimer.Start();

            }
        }

        private void KillDataExchangeThread(bool callInvalidate=true)
        {
          
            // The timer reference is dropped after stopping. With callInvalidate left true, one
            // final UI-thread repaint shows the last state.
            if (DataExchangeTimer != null)
            {
                DataExchangeTimer.Stop();
                DataExchangeTimer = null;
            }

            if (callInvalidate)
            {
                InvokeRefreshControl();
            }
        }

        #endregion

        #region DrawingThreadManagement

        /// <summary>
        /// Hintergrundzeichenthread starten unter Berücksichtigung des Maskenthreads
        /// </summary>
        private void StartDrawingThread(bool drawAdditional = false)
        {
            // Nothing is started while IsApplicationRunning() is true or before InitializeSkia has
            // completed its one-time setup.
            if (IsApplicationRunning() || !GraphicIsInitialized)
            {
                return;
            }


            // Drawing-Thread starten wenn notwendig
            if (!IsDrawingThreadActive)
            {
                // Hintergrundzeichenthread interaktiv erzeugen und Dispatcher starten

                InitBackgroundThreadAndDispatcher();

                // The background thread and dispatcher are set up only once; the flag makes later
                // calls skip this.
                IsDrawingThreadActive = true;
            }



            // The mode is stored before any task is started or signalled, so the loop reads the
            // mode belonging to this request.
            IsAdditionalDrawingRequested = drawAdditional;

            if (currentDrawingExecutionThread == null)
            {
                // On the first request there is no task yet, so MainLoopDrawing is started on the
                // thread pool.
                currentDrawingExecutionThread = Task.Run(() => MainLoopDrawing());
            }
            else
            {
                if (  currentDrawingExecutionThread.IsCompleted 
                    || currentDrawingExecutionThread.IsCanceled 
                    || currentDrawingExecutionThread.IsFaulted)
                {
                    // Once the previous task has ended in any way, including cancelled or faulted,
                    // a new task runs MainLoopDrawingResume instead of the initial loop.
                    currentDrawingExecutionThread = Task.Run(() => MainLoopDrawingResume());
                }
                else
                {
                    // While the task is still running, no second task is started. The restart flag
                    // is set before the signal so the woken loop already sees it, and
                    // HasDrawingRestart then reports true.
                    GraphicIsDrawingRestartRequested = true;
                    signalDrawingExecutionAction.Set();
                }
            }

             


        }

        #endregion

        #region GraphicControlUserInterface

        private void cursorFollowTimerElapsed(Object source, ElapsedEventArgs e)
        {

            // This runs on a thread-pool thread every 33 ms. It exits unless cursor navigation is
            // active and the right button is still physically pressed, which is read through the
            // static Control.MouseButtons.
            if (!cursorNavigationActive || (Control.MouseButtons & MouseButtons.Right) != MouseButtons.Right)
            {
                return;
            }

            // If the screen position has not changed since the last tick, there is nothing to
            // transfer and no redraw is requested.
            if (Cursor.Position.X == cursorFollowLastCursorX)
            {
                if (Cursor.Position.Y == cursorFollowLastCursorY)
                {
                    return;
                }
            }

            // The screen coordinates are kept only to detect movement; the transfer itself uses
            // client coordinates.
            cursorFollowLastCursorX = Cursor.Position.X;
            cursorFollowLastCursorY = Cursor.Position.Y;


            Point p = PointToClient(Cursor.Position);
            int x = p.X;
            int y = p.Y;

            // The first moving tick after a press only records its position as the starting point.
            // Later ticks transfer the step from the previous position to the current one. For
            // example, a first tick at (100,80) is stored, and a next tick at (110,84) passes
            // (110,84) and (100,80).
            if (cursorDownEshiftter)
            {
                cursorDownEshiftter = false;
                cursorFollowFX = 0;
                cursorFollowLastX = x;
                cursorFollowLastY = y;

            }
            else
            {

                cursorFollowFX++;

                PointCLOUDControlMouseLastDeltaX = x;
                PointCLOUDControlMouseLastDeltaY = y;

                // cursorFollowSelectedPoint is null when the z-buffer search on press found no
                // selected point.
                CursorPositionTransferXY(x, y, cursorFollowLastX, cursorFollowLastY, cursorFollowSelectedPoint);

                cursorFollowLastX = x;
                cursorFollowLastY = y;

                // Every moving tick requests a redraw. While a drawing task is running, this turns
                // into a restart signal instead of a new task.
                StartRedrawComplete(false);
            }
        }

        private void SetCursorDownEvent(int cursorDownX, int cursorDownY)
        {


            cursorNavigationActive = true;

            // The z-buffer is searched at the half-screen-size coordinates, not at the pressed
            // position. A hit carrying a selected point becomes the point passed with every cursor
            // transfer.
            cursorFollowSelectedPoint = null;

            // globale z-buffer nach dem angeklickten Punkt durchsuchen
            ZBufferPoint zp=SearchNearestPointAtZBuffer(POINT_POINTCLOUD_HALF_SCREENSIZE_X, POINT_POINTCLOUD_HALF_SCREENSIZE_Y, out int zBufferXSelect, out int zBufferYSelect);
            if (zp!=null)
            {
                if (zp.HasSelectedPoint)
                {
                    cursorFollowSelectedPoint = new valtenia.VectorGeometry.Point(zp.SelectedPointX, zp.SelectedPointY, zp.SelectedPointZ);
                }
            }


            // depth numbers off
            SetViewDepthOff();


            // Kill if exist
            if (CursorDownNavigationTimer != null)
            {
                // An existing timer is disposed and replaced so only one cursor-follow timer fires
                // at a time. The null check after it therefore always creates a new one.
                CursorDownNavigationTimer.Stop();
                CursorDownNavigationTimer.Dispose();
                CursorDownNavigationTimer = null;
            }


            // Create if not exist
            if (CursorDownNavigationTimer == null)
            {
                CursorDownNavigationTimer = new System.Timers.Timer();
                CursorDownNavigationTimer.Elapsed += new ElapsedEventHandler(cursorFollowTimerElapsed);
            }


            // The flag is set before Start so the first tick only records the starting position.
            cursorDownEshiftter = true;


            CursorDownNavigationTimer.Interval = 33;
            CursorDownNavigationTimer.Start();

        }

        /// <summary>
        /// Returns true only when a cursor-follow timer was actually running and has now been
        /// stopped.
        /// </summary>
        private bool SetCursorUpEvent()
        {

            cursorNavigationActive = false;
            if (CursorDownNavigationTimer != null)
            {
                CursorDownNavigationTimer.Stop();
                CursorDownNavigationTimer.Dispose();
                CursorDownNavigationTimer = null;
                return true;
            }
            return false;
        }



        private void PointCloudControl_MouseDown(Object sender, MouseEventArgs e)
        {

            // The press is ignored when the cursor is outside this control, or when, after
            // leaving, the parent form is not the foreground window.
            if (!IsOwnCursorOverAndFocused(out Point p))
            {
                return;
            }

            // The press position serves both as the down position and as the last position, and
            // the deltas are reset so movement is measured from this press.
            CONTROL_PointCLOUDControlMouseDownX = p.X;
            CONTROL_PointCLOUDControlMouseDownY = p.Y;

            PointCLOUDControlMouseLastX = p.X;
            PointCLOUDControlMouseLastY = p.Y;

            // reset deltas
            CONTROL_PointCLOUDControlMouseDeltaX = 0;
            CONTROL_PointCLOUDControlMouseDeltaY = 0;

            PointCLOUDControlMouseDownActive = true;
            IsCursorFollowActive = false;
            PointCLOUDControlMouseMoveActive = false;
            SetByFocusEvent();

            // For the left button, the order of precedence is navigation-cube selection, then a
            // running input function, then the start of a rubber-band line. The last two stop the
            // data exchange timer first.
            if (e.Button == MouseButtons.Left)
            {
                if (IsNavigationCubeSelectionActive)
                {
                    GlobalNavigationCube.MouseDownEvent(this);
                }
                else if (inputHandler.IsInputFunctionRunning())
                {
                    KillDataExchangeThread();
                    inputHandler.EventMouseDown(CONTROL_PointCLOUDControlMouseDownX, CONTROL_PointCLOUDControlMouseDownY);
                }
                else
                {
                    KillDataExchangeThread();

                    // The line start is recorded here; on button release it becomes either a zoom
                    // rectangle or just a repaint.
                    IsDistanceRubberMoveActive = true;
                    IsControlPickedUp = false;

                    DistanceLineStartX = CONTROL_PointCLOUDControlMouseDownX;
                    DistanceLineStartY = CONTROL_PointCLOUDControlMouseDownY;

                }
            }

            else if (e.Button == MouseButtons.Middle || ( e.Button == MouseButtons.Right && ((ModifierKeys & Keys.Control) == Keys.Control)))
            {
                // Stop all background drawing actions and delete erase requests
                StopAllDrawingActions(true);
            }



            else if (e.Button == MouseButtons.Right)
            {
                // Alt plus right press starts cursor following immediately. Otherwise the press
                // must be farther from the screen centre than HALF_SCREENSIZE_X / 1.5. For
                // example, with half sizes 400 and 300, the threshold is 266.67, and a press at
                // (700,300) lies 300 away, so following starts.
                if ((ModifierKeys & Keys.Alt) == Keys.Alt)
                {
                    IsCursorFollowActive = true;

                }
                else
                {
                    // Früheste Möglichkeit der manuellen Verschiebung testen
                    GeoPoint p0 = new GeoPoint(POINT_POINTCLOUD_HALF_SCREENSIZE_X, POINT_POINTCLOUD_HALF_SCREENSIZE_Y);
                    GeoPoint p1 = new GeoPoint(p.X, p.Y);

                    if (GeoTool.Get().PointDistance(p0, p1) > POINT_POINTCLOUD_HALF_SCREENSIZE_X / 1.5)
                    {
                        IsCursorFollowActive = true;

                    }
                }

                
                
                // Every plain right press, with or without following, starts cursor-down
                // navigation. Ctrl plus right is caught by the branch above and never reaches
                // here.
                SetCursorDownEvent(CONTROL_PointCLOUDControlMouseDownX, CONTROL_PointCLOUDControlMouseDownY);
            }
        }


        private void PointCloudControl_MouseUp(Object sender, MouseEventArgs e)
        {
            if (!IsOwnCursorOverAndFocused(out Point p))
            {
                return;
            }

            // After any accepted release, the next press is accepted only once the form is back in
            // the foreground.
            GraphicIsFocusCheckRequired = true;
            PointCLOUDControlMouseDownActive = false;
            IsCursorFollowActive = false;
            PointCLOUDControlMouseMoveActive = false;


            PointCLOUDControlMouseLastDeltaX = p.X;
            PointCLOUDControlMouseLastDeltaY = p.Y;


            if (IsDistanceRubberMoveActive)
            {
                inputHandler.ClearDisplayPoint();
                KillDataExchangeThread();

                IsDistanceRubberMoveActive = false;
                IsControlPickedUp = false;

                DistanceLineEndX = p.X;
                DistanceLineEndY = p.Y;

                // Both sides must exceed 5 pixels to count as a zoom window. For example, from
                // (100,100) to (104,300) the width is 4, so the view is only repainted.
                bool isZoomRectangle = Math.Abs(DistanceLineEndX - DistanceLineStartX) > 5
                                    && Math.Abs(DistanceLineEndY - DistanceLineStartY) > 5;

                if (isZoomRectangle)
                {
                    ZoomWindowArgs zoomArgs = new ZoomWindowArgs();
                    zoomArgs.Extents.ExtendByCoord(DistanceLineStartX, DistanceLineStartY);
                    zoomArgs.Extents.ExtendByCoord(DistanceLineEndX, DistanceLineEndY);
                    ZoomToWindowRectangle(zoomArgs);
                }
                else
                {
                    InvalidateGraphicControl();
                }
            }

            else if (e.Button == MouseButtons.Middle || (e.Button == MouseButtons.Right && ((ModifierKeys & Keys.Control) == Keys.Control)))
            {
                // Middle or Ctrl plus right release cancels the current drawing, ends the
                // rehearsal and starts a fresh full redraw.
                inputHandler.ClearDisplayPoint();
                GraphicIsDrawingCancelated = true;
                GraphicIsRedrawRehearsalActive = false;
                StartRedrawComplete(false);
                return;
            }

            else if (e.Button == MouseButtons.Right)
            {
                // Drag zoom
                DragDropZoom(new DragDropZoomArgs());
                StartRedrawComplete(false);
                return;
            }



            // Releases not handled above only trigger a redraw if a rehearsal redraw was active.
            if (GraphicIsRedrawRehearsalActive)
            {
                GraphicIsRedrawRehearsalActive = false;
                StartRedrawComplete(false);
            }


        }

        public void ZoomToViewWindow(Extents3D ext)
        {
            double z = 0;


            // The window centre is mapped back to view units: the half screen size is subtracted,
            // Y is flipped via SCREENSIZE_Y minus Y, and the result is divided by the scale. This
            // is the inverse of CONTROL_CoordTransformIN.
            valtenia.VectorGeometry.Point ext_c = new valtenia.VectorGeometry.Point((ext.GetCenterX() - POINT_POINTCLOUD_HALF_SCREENSIZE_X) / globalContoroller.DrawingScale, (POINT_POINTCLOUD_SCREENSIZE_Y - ext.GetCenterY() - POINT_POINTCLOUD_HALF_SCREENSIZE_Y) / globalContoroller.DrawingScale, z);
            // Points 10 units along X and Y from the centre define the axes, which are transformed
            // out to global coordinates and stored along with the origin.
            valtenia.VectorGeometry.Point extAxisX_c = new valtenia.VectorGeometry.Point(ext_c.X + 10, ext_c.Y, z);
            valtenia.VectorGeometry.Point extAxisY_c = new valtenia.VectorGeometry.Point(ext_c.X, ext_c.Y + 10, z);


            globalContoroller.ViewTransformOUT.Transform(ext_c);
            globalContoroller.GlobalOrigin.SetCoord(ext_c);


            globalContoroller.ViewTransformOUT.Transform(extAxisX_c);
            globalContoroller.GlobalAxisX.SetCoord(extAxisX_c);

            globalContoroller.ViewTransformOUT.Transform(extAxisY_c);
            globalContoroller.GlobalAxisY.SetCoord(extAxisY_c);

            // The smaller ratio is used so the whole window fits. For example, on an 800x600
            // screen a 200x100 window gives ratios 4 and 6, so the scale is multiplied by 4.
            float WScale = POINT_POINTCLOUD_SCREENSIZE_X / (float)ext.GetSizeX();
            float HScale = POINT_POINTCLOUD_SCREENSIZE_Y / (float)ext.GetSizeY();
            if (WScale < HScale)
            {
                globalContoroller.DrawingScale = WScale * globalContoroller.DrawingScale;
            }
            else
            {
                globalContoroller.DrawingScale = HScale * globalContoroller.DrawingScale;
            }

        
            // The view definition is recalculated only after origin, axes and scale have all been
            // updated.
            globalContoroller.RecalculateViewDefinition();
        }

        public void ZoomToViewDefinition(renreTra.DataStructures.ViewDefinition3D viewdef)
        {
            float x, y;
            Extents3D ext = new Extents3D();
            // Origin and both axis points are projected to screen coordinates. Their bounding box,
            // enlarged by 3 percent, becomes the zoom window, while the current view orientation
            // is kept.
            CONTROL_CoordTransformIN(viewdef.Origin, out x, out y);
            ext.ExtendByCoord(x, y);

            CONTROL_CoordTransformIN(viewdef.AxisX, out x, out y);
            ext.ExtendByCoord(x, y);

            CONTROL_CoordTransformIN(viewdef.AxisY, out x, out y);
            ext.ExtendByCoord(x, y);

            ext.ExtendByPercent(3);

            ZoomToViewWindow(ext);


  
            StartRedrawComplete(false);
        }

        public void SetViewToViewDefinition(renreTra.DataStructures.ViewDefinition3D viewdef)
        {

            valtenia.VectorGeometry.Point nv_origin = new valtenia.VectorGeometry.Point();
            viewdef.GetViewCenterPoint(nv_origin);

            valtenia.VectorGeometry.Point nv_axisX = new valtenia.VectorGeometry.Point();
            viewdef.GetViewAxisVectorX(nv_axisX);

            valtenia.VectorGeometry.Point nv_axisY = new valtenia.VectorGeometry.Point();
            viewdef.GetViewAxisVectorY(nv_axisY);


            // This variant first adopts the view definition's orientation and zooms to everything.
            // Only then does it fit the three projected points, so the projection uses the new
            // orientation.
            globalContoroller.GlobalOrigin.SetCoord(nv_origin);
            globalContoroller.GlobalAxisX.SetCoord(nv_axisX);
            globalContoroller.GlobalAxisY.SetCoord(nv_axisY);

            globalContoroller.RecalculateViewDefinition();

            CalculateZoomAll();

            float x, y;
            Extents3D ext = new Extents3D();
            CONTROL_CoordTransformIN(viewdef.Origin, out x, out y);
            ext.ExtendByCoord(x, y);

            CONTROL_CoordTransformIN(viewdef.AxisX, out x, out y);
            ext.ExtendByCoord(x, y);

            CONTROL_CoordTransformIN(viewdef.AxisY, out x, out y);
            ext.ExtendByCoord(x, y);

            ext.ExtendByPercent(3);


            ZoomToViewWindow(ext);

            // The view depth is switched on only after the zoom, using the depth of the view
            // definition.
            SetViewDepthOn(viewdef.ViewDepth);



            StartRedrawComplete(false);

        }

        public void CONTROL_CoordTransformIN(InterfacePointBase point, out float xcview, out float ycview)
        {
            // The input point is copied into a new Point before transforming, so the caller's
            // point object is not passed to the transform.
            valtenia.VectorGeometry.Point p = new valtenia.VectorGeometry.Point(point);
            globalContoroller.ViewTransformIN.Transform(p);

            // View coordinates are scaled and shifted to the screen centre. For example, with half
            // sizes 400 and 300, screen height 600 and scale 2, the view point (10,5) gives x 420
            // and y 310, which is flipped to 290.
            xcview = (float)(p.X * globalContoroller.DrawingScale) + POINT_POINTCLOUD_HALF_SCREENSIZE_X;
            ycview = (float)(p.Y * globalContoroller.DrawingScale) + POINT_POINTCLOUD_HALF_SCREENSIZE_Y;

            // ycview holen und richtigstellen, es wird von oben gerechnet
            ycview = POINT_POINTCLOUD_SCREENSIZE_Y - ycview;
        }


        private void PointCloudControl_MouseEnter(Object sender, EventArgs e)
        {

            // While IsApplicationRunning() is true, entering the control neither clears the focus
            // check nor takes focus.
            if (IsApplicationRunning())
            {
                return;
            }

            GraphicIsFocusCheckRequired = false;

            Boolean GotFocus = this.Focus();

        }
        private void PointCloudControl_MouseLeave(Object sender, EventArgs e)
        {
            // Leaving the control stops all drawing. Input is then accepted again only once the
            // form is in the foreground.
            GraphicIsFocusCheckRequired = true;
            StopAllDrawingActions(true);
        }

        /// <summary>
        /// Die Maus muss sich in diesem Control befinden. Nach Verlassen des Controls
        /// werden Eingaben erst wieder angenommen, wenn das Formular im Vordergrund ist.
        /// </summary>
        /// <param name="cursorPos"></param>
        /// <returns></returns>
        private bool IsOwnCursorOverAndFocused(out Point cursorPos)
        {
            // The position comes from Cursor.Position rather than from event arguments, so the
            // same check serves both mouse handlers.
            cursorPos = PointToClient(Cursor.Position);

            if (!ClientRectangle.Contains(cursorPos))
            {
                GraphicIsFocusCheckRequired = true;

                return false;
            }
            else
            {
                if (GraphicIsFocusCheckRequired)
                {
                    if (parent_form == null)
                    {
                        // The parent form is looked up once and then cached.
                        parent_form = FindForm();
                    }


                    // Only when the form is the foreground window is the focus check cleared.
                    // Later calls then accept input without checking the foreground again.
                    if (parent_form.Handle == GetForegroundWindow())
                    {
                        GraphicIsFocusCheckRequired = false;
                        return true;
                    }

                    return false;

                }

                return true;
            }
        }
        #endregion
    }
}
