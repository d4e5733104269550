/*
 * Drives the control's drawing passes, offers view and depth helpers, and forwards input. Redraw
 * and StartReducedRedraw start the drawing thread when none is running and signal
 * _refreshWaitEvent to wake it. DrawPointCloud and CompleteDrawing each run inside drawingPassLock
 * and do nothing while _CanvasLocked is set. Because both hold that lock, CancelDrawingTasks can
 * raise the cancel flag and wait on the same lock to learn that the pass has left the surfaces.
 * The remaining helpers colour by depth, rasterise triangles, wrap transformScreenCoordinates, and
 * pass global mouse hook events on only while the cursor is over this focused control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SkiaSharp;
using renreTra.DataStructures;

namespace renreTra.UserInterface
{
    /// <summary>
    /// Drawing loop, view helpers and input forwarding of the renderer.
    /// </summary>
    public partial class GraphicControlSkiaPointCloud : UserControl, IGraphicControl
    {
        #region Drawing loop

        /// <summary>
        /// An application action locks the drawing (LockAllDrawingActions); while it runs no
        /// drawing starts and input that would redraw is ignored.
        /// </summary>
        private bool IsApplicationRunning()
        {
            return _CanvasLocked;
        }

        /// <summary>
        /// Reads the same flag as IsApplicationRunning.
        /// </summary>
        private bool IsBlockedWaitingMode()
        {
            return _CanvasLocked;
        }

        /// <summary>
        /// Held for a whole pass and for the final flush, so waiting on it shows whether a pass
        /// still touches the bitmaps.
        /// </summary>
        private readonly object drawingPassLock = new object();

        private void InitBackgroundThreadAndDispatcher()
        {
            _drawingUserAborted = false;
        }

        private void MainLoopDrawing()
        {
            DrawingThreadLoop();
        }

        private void MainLoopDrawingResume()
        {
            // Drops a pending restart request before the loop runs again, so that request does not
            // interrupt the new pass at once.
            GraphicIsDrawingRestartRequested = false;
            DrawingThreadLoop();
        }

        /// <summary>
        /// Wakes the drawing loop for the next pass, or starts it.
        /// </summary>
        private void Redraw()
        {
            // Interrupts a running pass and forces the cloud workloads to be rebuilt before the
            // next one.
            m_drawingRestartCancelNeeded = true;
            workloadInitialized = false;
            // A new thread starts only when none exists or the last one has finished; otherwise
            // the running loop is woken by the event.
            if (currentDrawingExecutionThread == null || currentDrawingExecutionThread.IsCompleted)
            {
                StartDrawingThread();
            }
            _refreshWaitEvent.Set();
        }

        private void StartReducedRedraw(bool drawAdditional)
        {
            // Fast mode lasts one pass, because DrawPointCloud clears it at the end.
            fastDrawMode = true;
            StartDrawingThread(drawAdditional);
            _refreshWaitEvent.Set();
        }

        private void StartPartialReducedPointsParallel(bool fast)
        {
            fastDrawMode = fast;
        }

        private void PrepareDrawing()
        {
            GraphicIsDrawingRestartRequested = false;
            GraphicsDrawingCancelated = false;
            // Empties the queue of delayed steps and discards every entry.
            while (delayedDrawStepQueue.TryDequeue(out _))
            {
            }
            FreeMouseDoubleClickList();
        }

        /// <summary>
        /// One full pass: boxes, z-buffer and triangulations (OnPaintSurfaceSkia), then the points
        /// of every active cloud into the z-buffer and the point bitmap.
        /// </summary>
        private unsafe void DrawPointCloud(PointcloudSkiaCanvas canvas)
        {
            // A pass holds the surfaces: a locked control (its surfaces being replaced) is not drawn.
            lock (drawingPassLock)
            {
                if (_CanvasLocked || mainBitmap == null || !PointCloudApplication.Instance.HasProjectData())
                {
                    return;
                }
                workloadInitialized = false;
                OnPaintSurfaceSkia(canvas);
                // Raw pointer into the point bitmap's pixels; it is used only while the lock is
                // held.
                byte* pixels = (byte*)mainBitmap.GetPixels().ToPointer();
                drawingLoopIndex++;
                foreach (var workload in cloudWorkloads)
                {
                    // A workload with boxes but no ranges gets one range over all boxes; five
                    // boxes give the range 0 to 4.
                    if (workload.Ranges.Count == 0 && workload.BoxList.Count > 0)
                    {
                        workload.Ranges.Add(new PointRange() { IndexFrom = 0, IndexTo = workload.BoxList.Count - 1 });
                    }
                    // Workloads run one after another on this thread, each receiving the pixel
                    // pointer and Environment.ProcessorCount.
                    workload.TaskPcPointRangeInternal(this, 0, Environment.ProcessorCount, 1, 0, pixels, 0);
                }
                fastDrawMode = false;
            }
        }

        /// <summary>
        /// Ends the pass's drawing into the point bitmap and the additional graphic; the surface's
        /// paint composes them into the shown bitmap on the UI thread.
        /// </summary>
        private void CompleteDrawing(bool additionalOnly)
        {
            lock (drawingPassLock)
            {
                // While locked the surfaces are being replaced, so nothing is flushed.
                if (!_CanvasLocked)
                {
                    _pointCloudCanvas.CurrentCanvas.Flush();
                    additionalCanvas.CurrentCanvas.Flush();
                }
            }
        }

        /// <summary>
        /// Cancels the running pass and waits (at most 10 s) until it has left the surfaces.
        /// </summary>
        private bool CancelDrawingTasks()
        {
            GraphicsDrawingCancelated = true;
            // Entering and leaving the lock at once only proves that the pass has ended. If a pass
            // still holds the lock after 10000 ms, the method returns false.
            if (!Monitor.TryEnter(drawingPassLock, 10000))
            {
                return false;
            }
            Monitor.Exit(drawingPassLock);
            return true;
        }

        private void _EndActionOnMouseMove(bool refresh)
        {
            // Clears both move modes before the optional redraw, so the redraw no longer shows the
            // move.
            PointCLOUDControlMouseMoveActive = false;
            IsDistanceRubberMoveActive = false;
            if (refresh)
            {
                InvalidateGraphicControl();
            }
        }

        /// <summary>
        /// Start of a drawing pass: the restart request that led to it is taken, and gap filling
        /// starts over.
        /// </summary>
        private void SetFillFunction()
        {
            GraphicIsDrawingRestartRequested = false;
            gapFillLevel = 0;
        }

        private void ResetFillFunction()
        {
            // Only clears the done flag; the fill level is reset in SetFillFunction.
            gapFillingDone = false;
        }

        private void PaintHighlightedObject()
        {
            // The additional graphic is drawn only while a highlight is active.
            if (IsHighlightActive)
            {
                PointCloudApplication.Instance.DrawAdditionalGraphic(additionalCanvas, Settings);
            }
        }

        private void DoControlStuff(BaseMouseWork work)
        {
            // The work item receives this control before it runs.
            work.OnControl = this;
            work.DoControlStuff();
        }

        private void GraphicControl_Resize()
        {
            // Runs the size-change handler with empty arguments, as if the control had been
            // resized.
            GraphicControlSkiaPointCloud_SizeChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Triangulations and depth

        /// <summary>
        /// Grey value by depth between the lowest and highest view depth of the last pass.
        /// </summary>
        private SKColor GetDepthColor(float viewPlaneZ)
        {
            // Maps depth linearly to grey values from 55 to 255. With a minimum of 10 and a
            // maximum of 30, depth 20 gives 55 + 100 = 155, and depths outside the range clamp to
            // 55 or 255. An empty or inverted range gives 128.
            float range = maxViewHeight - minViewHeight;
            byte grey = range <= 0 ? (byte)128 : (byte)(55 + 200 * Math.Max(0f, Math.Min(1f, (viewPlaneZ - minViewHeight) / range)));
            return new SKColor(grey, grey, grey);
        }

        private void BackTransformHeight(ref double height, ref double x, ref double y)
        {
            // The screen values are copied into the call, and the world results then replace x, y
            // and height in place.
            TransformScreenToWorld(x, y, height, out x, out y, out height);
        }

        private void TransformScreenToWorld(double x, double y, double z, out double worldX, out double worldY, out double worldZ)
        {
            transformScreenCoordinates(x, y, z, out worldX, out worldY, out worldZ);
        }

        public void CoordTransformOUT(int xc, int yc, out double xcWorld, out double ycWorld, out double zcWorld)
        {
            // The integer overload uses the transform without a depth value.
            transformScreenCoordinates(xc, yc, out xcWorld, out ycWorld, out zcWorld);
        }

        public void CoordTransformOUT(double xc, double yc, double zc, out double xcWorld, out double ycWorld, out double zcWorld)
        {
            transformScreenCoordinates(xc, yc, zc, out xcWorld, out ycWorld, out zcWorld);
        }

        private void CalculateWorldCoordinatesFromViewCoordinates(int x, int y, out double wX, out double wY, out double wZ)
        {
            transformScreenCoordinates(x, y, out wX, out wY, out wZ);
        }

        private unsafe void RasterizeTriangulation(Cloud_Triangulation triangulation, GeometrieManager.GeoExtents viewExtents, byte* pixels, bool useHeightColoring)
        {
            foreach (var triangle in triangulation.TriangleList)
            {
                // Checked before every triangle, so a cancel or restart stops the triangulation
                // between triangles.
                if (HasDrawingCancelledOrRestart())
                {
                    return;
                }
                RasterizeTriangle(triangle, triangulation, viewExtents, pixels, useHeightColoring);
            }
        }

        /// <summary>
        /// Like RasterizeTriangulation, but only every fourth triangle, for a quick preview after a
        /// stopped pass.
        /// </summary>
        private unsafe void RasterizeTriangulationPreview(Cloud_Triangulation triangulation, GeometrieManager.GeoExtents viewExtents, byte* pixels, bool useHeightColoring)
        {
            var triangles = triangulation.TriangleList;
            // Draws triangles 0, 4, 8 and so on; for 10 triangles that makes three.
            for (int i = 0; i < triangles.Count; i += 4)
            {
                RasterizeTriangle(triangles[i], triangulation, viewExtents, pixels, useHeightColoring);
            }
        }

        private void DrawTriangleCollection(SKCanvas canvas, GeometrieManager.TriangleCollectionGeometry geometry, List<lorlaZa.displayListTriangleModeHeight.ColorValue> colors)
        {
            using (var paint = new SKPaint() { Style = SKPaintStyle.Fill })
            {
                // Stops at the shorter list, so a triangle without a colour is not drawn.
                for (int i = 0; i < geometry.Triangles.Count && i < colors.Count; i++)
                {
                    var tri = geometry.Triangles[i];
                    CoordTransformIN(tri.Vertex1, out float x1, out float y1);
                    CoordTransformIN(tri.Vertex2, out float x2, out float y2);
                    CoordTransformIN(tri.Vertex3, out float x3, out float y3);
                    using (var path = new SKPath())
                    {
                        path.MoveTo(x1, y1);
                        path.LineTo(x2, y2);
                        path.LineTo(x3, y3);
                        path.Close();
                        // One paint is reused, with its colour changed per triangle; the
                        // three-argument colour is opaque.
                        paint.Color = new SKColor(colors[i].R, colors[i].G, colors[i].B);
                        canvas.DrawPath(path, paint);
                    }
                }
            }
        }

        /// <summary>
        /// True while the triangulation's outline lies at least partly on the screen.
        /// </summary>
        private bool CancelCloudTriangulation(Cloud_Triangulation triangulation, ViewCoordinateSystem clipping, ViewCoordinateSystem view)
        {
            // The min and max points of the outline are mapped to the screen. Max and Min cover a
            // transform that swaps their order. With x values of -50 and 20 on an 800-pixel
            // bitmap, 20 >= 0 and -50 < 800, so the result is true.
            var ext = triangulation.OutlineExtents;
            CoordTransformIN(ext.MinPoint, out float x1, out float y1);
            CoordTransformIN(ext.MaxPoint, out float x2, out float y2);
            return Math.Max(x1, x2) >= 0 && Math.Min(x1, x2) < wbmpWidth && Math.Max(y1, y2) >= 0 && Math.Min(y1, y2) < wbmpHeight;
        }

        private unsafe bool ProcessCloudTriangle(valtenia.VectorGeometry.Triangle triangle, Cloud_Triangulation triangulation, ViewCoordinateSystem clipping, ViewCoordinateSystem view, ZBufferPoint[] pixels)
        {
            // Extents spanning the whole bitmap, from (0, 0) to (wbmpWidth, wbmpHeight).
            var viewExtents = new GeometrieManager.GeoExtents();
            viewExtents.ExtendByCoord(0.0, 0.0);
            viewExtents.ExtendByCoord(wbmpWidth, wbmpHeight);
            return RasterizeTriangle(triangle, triangulation, viewExtents, transparentPtrWbmp, false);
        }

        /// <summary>
        /// Another name for transparentPixels.
        /// </summary>
        private ZBufferPoint[] transparentTrianglesPixel => transparentPixels;

        /// <summary>
        /// The eight neighbour indices of an inner pixel, row by row.
        /// </summary>
        private bool GetNeighborIndices(int x, int y, ref int[] neighbours)
        {
            // Border pixels lack a full ring, so the method returns false and leaves the array
            // untouched. The array must hold at least eight entries. For a width of 100 and pixel
            // (5, 3) the indices are 204–206, 304, 306 and 404–406.
            if (x < 1 || y < 1 || x >= wbmpWidth - 1 || y >= wbmpHeight - 1)
            {
                return false;
            }
            int n = 0;
            for (int dy = -1; dy <= 1; dy++)
            {
                for (int dx = -1; dx <= 1; dx++)
                {
                    if (dx != 0 || dy != 0)
                    {
                        neighbours[n++] = wbmpWidth * (y + dy) + x + dx;
                    }
                }
            }
            return true;
        }

        #endregion

        #region Input

        private bool TryGetViewMousePosition(out System.Drawing.Point point)
        {
            point = PointToClient(Cursor.Position);
            // True only while the cursor lies inside the control's client area.
            return point.X >= 0 && point.Y >= 0 && point.X < Width && point.Y < Height;
        }

        private bool CheckModAltIsVisible()
        {
            return (Control.ModifierKeys & Keys.Alt) == Keys.Alt;
        }

        /// <summary>
        /// Pans the view by the cursor movement since the last timer tick.
        /// </summary>
        private void CursorPositionTransferXY(int x, int y, int lastX, int lastY, valtenia.VectorGeometry.Point selectedPoint)
        {
            // The pixel movement is divided by the drawing scale and screen y is negated. With
            // scale 2, a move of 10 right and 4 down shifts the view by (5, -2).
            localViewCS.MoveViewDefinitionByViewOffset((x - lastX) / localViewCS.DrawingScale, (y - lastY) / localViewCS.DrawingScale * -1d);
            // Becomes the previous position for the next tick.
            cursorFollowLastX = x;
            cursorFollowLastY = y;
            StartRedrawComplete(false);
        }

        private void ZoomToWindowRectangle(ZoomWindowArgs args)
        {
            ZoomToViewWindow(args.Extents);
        }

        /// <summary>
        /// A right-button drag zooms around the point where it began: upward zooms in, downward
        /// zooms out.
        /// </summary>
        private void DragDropZoom(DragDropZoomArgs args)
        {
            // Dragging up makes the last Y smaller, so the delta is positive. A press at 300 and a
            // current Y of 260 give 40. A delta of zero skips the zoom.
            int delta = CONTROL_PointCLOUDControlMouseDownY - PointCLOUDControlMouseLastY;
            if (delta != 0)
            {
                PerformZoomWheel(CONTROL_PointCLOUDControlMouseDownX, CONTROL_PointCLOUDControlMouseDownY, 1.6, delta);
            }
        }

        private void HookManager_MouseUp(object sender, MouseEventArgs e)
        {
            // The hook reports mouse events globally, so each handler forwards only while the
            // cursor is over this focused control.
            if (IsOwnCursorOverAndFocused(out _))
            {
                PointCloudControl_MouseUp(sender, e);
            }
        }

        private void HookManager_MouseDown(object sender, MouseEventArgs e)
        {
            if (IsOwnCursorOverAndFocused(out _))
            {
                PointCloudControl_MouseDown(sender, e);
            }
        }

        private void HookManager_MouseWheel(object sender, MouseEventArgs e)
        {
            if (IsOwnCursorOverAndFocused(out _))
            {
                Fu_mouseWheel(sender, e);
            }
        }

        private void HookManager_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsOwnCursorOverAndFocused(out _))
            {
                OnControlMouseMove(sender, e);
            }
        }

        #endregion
    }
}
