/*
 * Renders a project's point clouds and triangulations onto a Skia canvas and straight into the
 * main bitmap's pixel memory, in passes that can be cancelled or restarted. OnPaintSurfaceSkia
 * clears or restores the canvas and builds the per-cloud box workloads once. It then picks step
 * counts and thread limits, runs DrawPointCloudSteps next to the overlay painter, and repeats the
 * whole pass while DrawPointCloudSteps reports a restart. DrawPointCloudSteps walks the boxes of
 * every cloud in a shuffled order per step and uses IsBoxOnScreen for culling. On the last step it
 * rasterizes triangulations against zBuffer, then optionally fills gaps from the depth values. The
 * zBuffer, the pixel pointer, the visibility counters and the cancel and restart flags are shared
 * by all parallel workers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace renreTra.UserInterface
{
    public partial class GraphicControlSkiaPointCloud : UserControl, IGraphicControl
    {
        /// <summary>
        /// Returns without drawing when there is no project or no zBuffer. With paintAdditionalOnly
        /// set it only repaints the overlay and leaves the cloud canvas and zBuffer as they are;
        /// otherwise it runs full drawing passes until no restart is reported.
        /// </summary>
        private unsafe void OnPaintSurfaceSkia(PointcloudSkiaCanvas canvas)
        {
            // Without a project there are no point clouds or triangulations to enumerate below.
            if (renreTra.DataStructures.PointCloudApplication.Instance.Project == null)
            {
                return;
            }

            // check for first..
            if (zBuffer == null)
            {
                // The depth tests and the gap filler index zBuffer directly, so nothing is drawn
                // until it exists.
                return;
            }

            // viewExtents is handed to the triangle rasterizers, which test each triangle's screen
            // bounds against it; the two ExtendByCoord calls feed it the surface corners (0,0) and
            // (surfaceWidth, surfaceHeight).
            var viewExtents = new GeometrieManager.GeoExtents();
            var extendedByOrigin = viewExtents.ExtendByCoord(0.0, 0.0);
            var extendedBySize = viewExtents.ExtendByCoord(
                surfaceWidth,
                surfaceHeight);

            // The raw pointer into mainBitmap is taken once and shared by every rasterizer and
            // gap-fill worker; they write 4 bytes per pixel in blue, green, red, alpha order at
            // index (bufferWidth * row + column) * 4.
            var pixelHandle = mainBitmap.GetPixels();
            var pixels = (byte*)pixelHandle.ToPointer();

            // A full repaint starts from black. When drawCachedBitmap is set, cachedBitmap is
            // drawn once at its offset and the flag is cleared so later paints do not draw it
            // again.
            if (!paintAdditionalOnly)
            {
                // draw once only
                if (drawCachedBitmap)
                {
                    canvas.CurrentCanvas.Clear(SkiaSharp.SKColors.Black);
                    canvas.CurrentCanvas.DrawBitmap(cachedBitmap, cachedBitmapX, cachedBitmapY, MainBitmapPaint);
                    // reset that flag
                    drawCachedBitmap = false;
                }
                else
                {
                    canvas.CurrentCanvas.Clear(SkiaSharp.SKColors.Black);
                }
            }

            // Uses the height range left over from earlier drawing, before the reset below.
            // Example: min 10, max 50 and clippingPercent 25 give 50 - 40 / 100 * 25 = 40; at 0
            // percent the height sits one unit above the maximum.
            if (clippingPercent == 0)
            {
                clippingHeight = maxViewHeight + 1;
            }
            else
            {
                clippingHeight = maxViewHeight - Math.Abs(maxViewHeight - minViewHeight) / 100f * clippingPercent;
            }

            // Reset to the extremes so a fresh range can be gathered; the clipping height above
            // has already consumed the previous values.
            minViewHeight = float.MaxValue;
            maxViewHeight = float.MinValue;

            // determine max boxcount
            long maxBoxPointCount = 0;

            if (!paintAdditionalOnly)
            {
                // A full repaint drops any running object selection or point snap; the
                // null-conditional skips this when no selectionHandler is set.
                selectionHandler?.CancelObjectSelectionAndPointSnap();

                // present as new cloud
                InitZBufferArrayValues();

                // init surface
                if (!workloadInitialized)
                {
                    // init workload
                    cloudWorkloads.Clear();
                    // determine box count
                    totalBoxCount = 0;

                    // Workload building runs only while workloadInitialized is false and sets it
                    // at the end, so later full paints reuse cloudWorkloads. Each cloud gets one
                    // CloudRanges holding its drawable boxes and contiguous box index ranges.
                    foreach (var cloud in renreTra.DataStructures.PointCloudApplication.Instance.Project.PointClouds)
                    {
                        var pointCloud = cloud;
                        // summa summarum
                        totalPointCount += pointCloud.GetPointCount();
                        // add to workload
                        var workload = new CloudRanges();
                        // The cloud reference is kept so that each step can ask its header to
                        // shuffle this workload's boxes.
                        workload.PointCloud = pointCloud;
                        cloudWorkloads.Add(workload);
                        // determine max count in box
                        workload.BoxList.Clear();

                        // Only boxes that are active and hold at least one point are kept, each
                        // wrapped in a CloudBox that keeps the source box as OriginalBox.
                        foreach (var box in pointCloud.InternalCloudHeader.GetDisplayCloudBoxList())
                        {
                            if (box.IsActive)
                            {
                                if (box.BoxPointCount > 0)
                                {
                                    workload.BoxList.Add(new CloudBox(box));
                                    maxBoxPointCount = Math.Max(maxBoxPointCount, box.BoxPointCount);
                                }
                            }
                        }

                        // mange boxes
                        totalBoxCount += workload.BoxList.Count;

                        // mange visibility
                        foreach (var boxState in workload.BoxList)
                        {
                            // The current visibility moves to WasVisible and IsVisible is cleared,
                            // so this pass starts with no box marked visible.
                            boxState.WasVisible = boxState.IsVisible;
                            boxState.IsVisible = false;
                        }

                        // The target number of ranges per cloud scales with the cores and shrinks
                        // with more clouds, never below 2. Example: 8 cores and 3 clouds give 80 /
                        // 3 = 26; 8 cores and 100 clouds give 0, raised to 2.
                        var rangeCount = Environment.ProcessorCount * 10;
                        rangeCount /= renreTra.DataStructures.PointCloudApplication.Instance.Project.PointClouds.Count;

                        if (rangeCount < 2)
                        {
                            rangeCount = 2;
                        }

                        // totalPointCount at this point includes this cloud and the clouds before
                        // it in the loop. If it is smaller than rangeCount the integer division
                        // yields 0, and every box then closes its own range.
                        var pointsPerRange = totalPointCount / rangeCount;
                        PointRange currentRange = null;

                        // Splits the boxes greedily into contiguous ranges, closing a range once
                        // its points reach pointsPerRange. Example: target 1000 and boxes of 400,
                        // 700, 300 and 900 points give ranges 0..1 (1100) and 2..3 (1200); the
                        // last range may stay below the target.
                        for (var boxIndex = 0; boxIndex < workload.BoxList.Count; boxIndex++)
                        {
                            if (currentRange == null)
                            {
                                currentRange = new PointRange();
                                currentRange.IndexFrom = boxIndex;
                                workload.Ranges.Add(currentRange);
                            }

                            currentRange.IndexTo = boxIndex;
                            currentRange.PointCount += workload.BoxList[boxIndex].OriginalBox.BoxPointCount;

                            if (currentRange.PointCount >= pointsPerRange)
                            {
                                currentRange = null;
                            }
                        }
                    }

                    workloadInitialized = true;
                }
            }

            // Starting values; only the copy into currentPointsPerStep uses them before the pass
            // loop recomputes both.
            var stepCount = 6;
            long pointsPerStep = 1000;

            // Snapshots taken before drawing: the fast-mode flag as it is now, and the point count
            // of the previous pass before drawnPointCount is zeroed inside the loop.
            drawingFastDrawMode = fastDrawMode;
            currentPointsPerStep = pointsPerStep;
            lastDrawnPointCount = drawnPointCount;

            var drawCounter = 0;

            var gapSteps = stepCount - 1;

            if (gapSteps < 1)
            {
                gapSteps = 1;
            }

            // Shifts every box's visibility once more before drawing, so IsBoxOnScreen can mark
            // only the boxes on screen in this pass.
            foreach (var workload in cloudWorkloads)
            {
                foreach (var boxState in workload.BoxList)
                {
                    boxState.WasVisible = boxState.IsVisible;
                    boxState.IsVisible = false;
                }
            }

            // One iteration is one full drawing pass. Only task 0 of the full path can set
            // repeatDrawing, when DrawPointCloudSteps reports a restart, so overlay-only painting
            // runs once.
            var repeatDrawing = true;

            while (repeatDrawing)
            {
                repeatDrawing = false;

                // The stop and cancel flags are cleared and the cycle counter is raised at the
                // start of each pass.
                stopTriangleRaster = false;
                triangulationCancelled = false;
                paintCycleCounter++;

                // set / unset fill func for thread access
                SetFillFunction();
                ResetFillFunction();

                // Thread limits with two parallel workloads: normally ProcessorCount - 2, in fast
                // mode ProcessorCount / 2, both raised to at least 2. Example: 8 cores give 6
                // normally and 4 in fast mode; 2 cores give 2 in both.
                var parallelDegree = 2;
                var threadLimit = Environment.ProcessorCount - parallelDegree;

                // set limit by distribution
                if (threadLimit < 2)
                {
                    threadLimit = 2;
                }

                if (fastDrawMode)
                {
                    threadLimit = Environment.ProcessorCount / parallelDegree;

                    if (threadLimit < 2)
                    {
                        threadLimit = 2;
                    }
                }

                // Fast mode uses 1000 steps, and pointsPerStep is 500 divided by the ratio of
                // total to visible boxes, at least 1. Example: 200 boxes with 50 visible give 500
                // / 4 = 125; with none visible it is 1.
                stepCount = 6;
                pointsPerStep = 1000;

                if (fastDrawMode)
                {
                    stepCount = 1000;
                    pointsPerStep = CurrentVisibleBoxCounter > 0
                        ? 500 / Math.Max(1, totalBoxCount / CurrentVisibleBoxCounter)
                        : 1;

                    if (pointsPerStep < 1)
                    {
                        pointsPerStep = 1;
                    }
                }
                else
                {
                    // Normal mode uses 50 steps, cut to 10 when fewer than a tenth of the boxes
                    // were visible and to 20 when fewer than a fifth. Example with 200 boxes: 15
                    // visible give 10, 30 give 20, 40 give 50.
                    stepCount = 50;

                    if (CurrentVisibleBoxCounter > 0)
                    {
                        // CurrentVisibleBoxCounter still holds the previous pass's count here,
                        // because it is only zeroed further down.
                        if (CurrentVisibleBoxCounter < totalBoxCount / 10)
                        {
                            stepCount = 10;
                        }
                        else if (CurrentVisibleBoxCounter < totalBoxCount / 5)
                        {
                            stepCount = 20;
                        }
                    }
                }

                // stepReduction is subtracted but never drives the count below 2. Example: 50 - 60
                // becomes 2.
                if (stepReduction > 0)
                {
                    stepCount = stepCount - stepReduction;

                    if (stepCount < 2)
                    {
                        stepCount = 2;
                    }
                }

                // for spaces betweean
                gapSteps = stepCount - 1;

                if (gapSteps < 1)
                {
                    gapSteps = 1;
                }

                // These counters are zeroed only after the step choice above used them. The box
                // workers count the visible boxes again during this pass.
                drawnPointCount = 0;
                CurrentVisibleBoxCounter = 0;

                // Overlay-only mode repaints just the transparent additional canvas; the cloud
                // canvas, zBuffer and pixels are not touched on this path.
                if (paintAdditionalOnly)
                {
                    TaskPaintSurfaceSkiaAdditional();
                }
                else
                {
                    // Two tasks run together: index 0 draws the cloud steps into the canvas and
                    // pixels, and index 1 repaints the overlay. Parallel.For returns only after
                    // both finish, so repeatDrawing is settled before the while test.
                    // pointsPerStep also serves as the triangle batch size.
                    var loopResult = System.Threading.Tasks.Parallel.For(0, 2,
                        taskIndex =>
                        {
                            if (taskIndex == 0)
                            {
                                if (DrawPointCloudSteps(canvas, stepCount, (int)pointsPerStep, parallelDegree, threadLimit, pointsPerStep, drawCounter, pixels, taskIndex, gapSteps, viewExtents))
                                {
                                    repeatDrawing = true;
                                }
                            }
                            else
                            {
                                TaskPaintSurfaceSkiaAdditional();
                            }
                        });
                }
            }
        }

        /// <summary>
        /// Clears the overlay to transparent first, so nothing from the previous frame remains. It
        /// then paints the highlighted object and draws the application's additional graphics last,
        /// on top of it. In a full pass this runs at the same time as DrawPointCloudSteps.
        /// </summary>
        public void TaskPaintSurfaceSkiaAdditional()
        {
            this.additionalCanvas.CurrentCanvas.Clear(SkiaSharp.SKColors.Transparent);

            // paint additional .. is a highligthed object highlighted at all
            PaintHighlightedObject();

            // paint additional / Zeichne zusätzliche Grafiken
            renreTra.DataStructures.PointCloudApplication.Instance.DrawAdditionalGraphic(this.additionalCanvas, this.Settings);
        }

        /// <summary>
        /// Runs up to stepCount steps and returns true only when a restart reset the zBuffer and
        /// canvas, which makes OnPaintSurfaceSkia run the pass again. A cancel ends the loop and
        /// returns false. pointsPerStep and drawCounter are local copies, so changes here do not
        /// reach the caller.
        /// </summary>
        private unsafe bool DrawPointCloudSteps(PointcloudSkiaCanvas canvas, int stepCount, int triangleBatchSize, int parallelDegree, int threadLimit, long pointsPerStep, int drawCounter, byte* pixels, int taskIndex, int gapSteps, GeometrieManager.GeoExtents viewExtents)
        {
            var restartNeeded = false;

            for (var step = 0; step < stepCount; step++)
            {
                // The step index is stored in a field before any check, so it still holds the last
                // step reached after a break.
                currentDrawStep = step;

                // A cancel ends the loop without a restart; the gap filling after the loop checks
                // for it again and is skipped.
                if (HasDrawingCancelled())
                {
                    break;
                }

                // A restart at the start of a step resets the zBuffer, marks zBufferReset, clears
                // the canvas to black and returns true. The caller then recomputes the step
                // settings and starts over.
                if (HasDrawingRestart())
                {
                    var resetPointCount = InitZBufferArrayValues();
                    zBufferReset = true;
                    canvas.CurrentCanvas.Clear(SkiaSharp.SKColors.Black);
                    restartNeeded = true;

                    break;
                }

                // collect nearest points
                nearestPoints.Clear();

                // fluent performance coordination
                if (step > 0 &&
                    fastDrawMode &&
                    stepReduction == 0)
                {
                    triangleBatchSize = 0;
                }

                // Only the first step's measured time is used, to decide drawingIsFast below.
                var stepTimer = new fennoNor.mitaZo.TimerTool();
                stepTimer.StartWatch();
                // At most parallelDegree clouds are processed at once; each worker walks the boxes
                // of one cloud.
                System.Threading.Tasks.Parallel.ForEach(
                    cloudWorkloads,
                    new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = parallelDegree },
                    (workload, workloadLoopState) =>
                    {
                        // A pending restart ends the worker, so it does not draw into a buffer
                        // that is being reset; the next step's check resets it and the pass repeats.
                        if (HasDrawingRestart())
                        {
                            return;
                        }

                        if (HasDrawingCancelled())
                        {
                            return;
                        }

                        // The shuffled order depends on the step number. The array must hold a
                        // valid BoxList index for each position from 0 to Count - 1, because every
                        // box is reached through it.
                        var shuffledIndices = workload
                            .PointCloud
                            .InternalCloudHeader
                            .ShuffleCloudBoxes(
                                workload.BoxList,
                                step);

                        // Restart and cancel are checked before and after the visibility test, so
                        // a long box list stops promptly.
                        for (var boxIndex = 0; boxIndex < workload.BoxList.Count; boxIndex++)
                        {
                            if (HasDrawingRestart() || HasDrawingCancelled())
                            {
                                break;
                            }

                            var boxState = workload.BoxList[shuffledIndices[boxIndex]];

                            // IsBoxOnScreen sets IsVisible and, for boxes on screen, ScreenRect;
                            // boxes that are off screen are neither counted nor outlined.
                            if (!IsBoxOnScreen(boxState))
                            {
                                continue;
                            }

                            // With skipBoxDrawing set, even on-screen boxes are neither counted
                            // nor outlined.
                            if (skipBoxDrawing)
                            {
                                continue;
                            }

                            if (HasDrawingRestart() || HasDrawingCancelled())
                            {
                                break;
                            }

                            var skipBox = skipBoxDrawing;

                            if (!skipBox)
                            {
                                // at last transform box pointes to bitmap ...
                                IsBoxOnScreen(boxState);

                                // add a hit
                                CurrentVisibleBoxCounter++;
                            }

                            // check render mode box
                            if (viewState.DrawBox)
                            {
                                // Outlines the box's screen square with BoxPaint, using the
                                // ScreenRect set by IsBoxOnScreen.
                                canvas.CurrentCanvas.DrawRect(
                                    boxState.ScreenRect,
                                    viewState.BoxPaint);
                            }
                        }
                    });

                // A cancel raised during the workload pass ends the loop before the timing and
                // triangle work.
                if (HasDrawingCancelled())
                {
                    break;
                }

                stepTimer.StopWatch();

                // Step 0 taking more than 100 by the timer sets drawingIsFast false, otherwise
                // true. The flag is left unchanged when a cancel or restart is pending, so an
                // interrupted step does not set it.
                if (step == 0)
                {
                    if (!HasDrawingCancelledOrRestart())
                    {
                        if (stepTimer.GetTotalMilliseconds() > 100)
                        {
                            drawingIsFast = false;
                        }
                        else
                        {
                            drawingIsFast = true;
                        }
                    }
                }

                // A restart requested during this step clears the request, resets the zBuffer and
                // canvas, and returns true, just as a restart found at the start of a step does.
                if (restartRequested || HasDrawingRestart())
                {
                    restartRequested = false;

                    var resetPointCount = InitZBufferArrayValues();
                    zBufferReset = true;
                    canvas.CurrentCanvas.Clear(SkiaSharp.SKColors.Black);
                    restartNeeded = true;

                    break;
                }

                // better point resolution .. streaming out bitmaps requires conistency ..
                drawCounter++;

                // fluent performance ..
                if (step == 0)
                {
                    // After step 0, pointsPerStep becomes gapSteps and drawCounter is zeroed; both
                    // are local. Example: 50 steps give 49.
                    pointsPerStep = gapSteps;
                    drawCounter = 0;
                }

                // Triangulations are drawn only outside fast mode, only when VisibilityTriangles
                // is on, and only during the final step, after all box steps. Example: with 10
                // steps this is step 9.
                if (!fastDrawMode)
                {
                    if (renreTra.DataStructures.PointCloudApplication.Instance.VisibilityTriangles)
                    {
                        if (step == stepCount - 1)
                        {
                            // triangleCounter is shared by all triangulation workers.
                            // useHeightColoring stays false, so the rasterizers receive false for
                            // height coloring.
                            var triangleCounter = 0;
                            var useHeightColoring = false;

                            // Uses default parallelism across the project's triangulations; each
                            // worker handles one triangulation.
                            var triangulationLoopResult = System.Threading.Tasks.Parallel.ForEach(
                                renreTra.DataStructures.PointCloudApplication.Instance.Project.CloudTriangulations,
                                (triangulation, triangulationLoopState) =>
                                {
                                    // With more than one triangulation, a pending cancel or
                                    // restart also sets triangulationCancelled before the worker
                                    // ends; with only one, the worker simply returns.
                                    if (renreTra.DataStructures.PointCloudApplication.Instance.Project.CloudTriangulations.Count > 1 && HasDrawingCancelledOrRestart())
                                    {
                                        triangulationCancelled = true;

                                        // break thrad ..
                                        return;
                                    }

                                    if (HasDrawingCancelledOrRestart())
                                    {
                                        return;
                                    }

                                    // Cancel and restart are checked before each display
                                    // triangulation, so a worker stops between them.
                                    foreach (var displayTriangulation in triangulation.GenerateDisplayTiangles())
                                    {
                                        if (HasDrawingCancelledOrRestart())
                                        {
                                            break;
                                        }

                                        // Batched path: only every triangleBatchSize-th display
                                        // triangulation is drawn, and the others add nothing.
                                        // Example: with a batch size of 3, the third, sixth and so
                                        // on are drawn.
                                        if (fastDrawMode && stepReduction == 0)
                                        {
                                            triangleCounter++;

                                            if (triangleCounter >= triangleBatchSize)
                                            {
                                                triangleCounter = 0;
                                                // Each triangle is added as its own one-triangle
                                                // ring and then cleared. Every accepted triangle
                                                // adds exactly one ring and one color, so the ring
                                                // and color lists stay aligned for the renderer.
                                                var ringPoints = new Point3DCollection(0);
                                                var triangleGeometry = new GeometrieManager.TriangleCollectionGeometry(c373b2f28183753456cadd8e018488907: TriangleModeEnum.TriangleMode_Arbitrary);
                                                var triangleColors = new System.Collections.Generic.List<lorlaZa.displayListTriangleModeHeight.ColorValue>();
                                                ringPoints.Clear();

                                                foreach (var displayTriangle in displayTriangulation.TriangleList)
                                                {
                                                    // Triangles whose first vertex is a cloud point are
                                                    // colored by height when ColorData exists and
                                                    // nothing is pending. Otherwise they keep their own
                                                    // color.
                                                    if (displayTriangle.Vertex1 is renreTra.DataStructures.PointCloudPoint cloudPoint)
                                                    {
                                                        if (!HasDrawingRestart() && !HasDrawingCancelled())
                                                        {
                                                            if (displayTriangulation.ColorData != null)
                                                            {
                                                                // The height goes through BackTransformHeight with X
                                                                // and Y set to zero; only the adjusted height is
                                                                // used for the color lookup.
                                                                var height = cloudPoint.GetHeight();
                                                                var transformedX = 0.0;
                                                                var transformedY = 0.0;
                                                                BackTransformHeight(ref height, ref transformedX, ref transformedY);
                                                                triangleColors.Add(displayTriangulation.ColorData.GetColorValueByHeightValue(height));
                                                            }
                                                            else
                                                            {
                                                                triangleColors.Add(displayTriangle.Color.ToDisplayListColor());
                                                            }
                                                        }
                                                        else
                                                        {
                                                            triangleColors.Add(displayTriangle.Color.ToDisplayListColor());
                                                        }

                                                        ringPoints.Add(new valtenia.VectorGeometry.Triangle(displayTriangle.Vertex1.ToPoint3D(), displayTriangle.Vertex2.ToPoint3D(), displayTriangle.Vertex3.ToPoint3D()));
                                                        triangleGeometry.AddPointsRing(ringPoints);
                                                        ringPoints.Clear();
                                                    }
                                                    else if (displayTriangle.Vertex1.IsPureGarvotorPoint() && displayTriangle.Vertex2.IsPureGarvotorPoint() && displayTriangle.Vertex3.IsPureGarvotorPoint())
                                                    {
                                                        ringPoints.Add(new valtenia.VectorGeometry.Triangle(displayTriangle.Vertex1.ToPoint3D(), displayTriangle.Vertex2.ToPoint3D(), displayTriangle.Vertex3.ToPoint3D()));
                                                        triangleGeometry.AddPointsRing(ringPoints);
                                                        ringPoints.Clear();
                                                        triangleColors.Add(displayTriangle.Color.ToDisplayListColor());
                                                    }
                                                }

                                                // The batch is handed to triangleRenderer only while
                                                // nothing is pending. Otherwise, when
                                                // rasterizeTrianglesOnCancel is set and the project
                                                // has exactly one triangulation, a preview is
                                                // rasterized into the pixels instead.
                                                if (!HasDrawingRestart() && !HasDrawingCancelled())
                                                {
                                                    triangleRenderer.DrawTriangleCollection(
                                                        canvas.CurrentCanvas,
                                                        triangleGeometry,
                                                        triangleColors);
                                                }
                                                else
                                                {
                                                    if (rasterizeTrianglesOnCancel)
                                                    {
                                                        if (renreTra.DataStructures.PointCloudApplication.Instance.Project.CloudTriangulations.Count == 1)
                                                        {
                                                            RasterizeTriangulationPreview(displayTriangulation, viewExtents, pixels, useHeightColoring);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Unbatched path: each display triangulation is
                                            // rasterized into the pixel buffer, with the same
                                            // preview fallback on cancel or restart.
                                            if (!HasDrawingRestart() && !HasDrawingCancelled())
                                            {
                                                RasterizeTriangulation(displayTriangulation, viewExtents, pixels, useHeightColoring);
                                            }
                                            else
                                            {
                                                if (rasterizeTrianglesOnCancel)
                                                {
                                                    if (renreTra.DataStructures.PointCloudApplication.Instance.Project.CloudTriangulations.Count == 1)
                                                    {
                                                        RasterizeTriangulationPreview(displayTriangulation, viewExtents, pixels, useHeightColoring);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                });
                        }
                    }
                }
            }

            // mop up gaps in z-buffer
            if (fillZBufferGaps)
            {
                // Up to five gap-fill passes run with offsets 0 to 4. The loop stops early on a
                // cancel or restart, or when a pass writes no pixel. gapFillingDone stays false
                // while the passes run.
                if (!HasDrawingCancelledOrRestart())
                {
                    gapFillingDone = false;

                    for (var offset = 0; offset < 5; offset++)
                    {
                        if (HasDrawingCancelledOrRestart())
                        {
                            break;
                        }

                        if (!FillZBufferGaps(canvas.CurrentCanvas, pixels, offset))
                        {
                            break;
                        }
                    }

                    // A single refresh after the passes brings the written pixels to the control.
                    InvokeRefreshControl();
                    gapFillingDone = true;
                }
            }

            return restartNeeded;
        }

        /// <summary>
        /// Splits the width into ProcessorCount * 4 slices of surfaceWidth / sliceCount columns.
        /// Example: width 1000 and 8 cores give 32 slices of 31. If the width is below the slice
        /// count, the size is 0, no slice does any work, and the method returns false.
        /// </summary>
        private unsafe bool FillZBufferGaps(SkiaSharp.SKCanvas surfaceCanvas, byte* pixels, int offset)
        {
            var filledPixelCount = 0;
            var sliceCount = Environment.ProcessorCount * 4;
            var sliceSize = surfaceWidth / sliceCount;

            System.Threading.Tasks.Parallel.For(0, sliceCount, (slice, state) =>
            {
                if (HasDrawingCancelledOrRestart())
                {
                    return;
                }

                // Within a slice, distance runs from slice * sliceSize + 1 to slice * sliceSize +
                // sliceSize - 1, and only values below originX are used.
                for (var position = 1; position < sliceSize; position++)
                {
                    if (HasDrawingCancelledOrRestart())
                    {
                        break;
                    }

                    var distance = slice * sliceSize + position;

                    if (distance < 0 || distance >= originX)
                    {
                        continue;
                    }

                    // Pixels lie on diagonals from (offset, originY): column offset + distance or
                    // offset - distance, row originY - distance. Example: offset 2, originY 300
                    // and distance 10 give column 12, row 290.
                    var row = originY;

                    // visibility test
                    // invert y
                    // per definition, a pixel v is visible if its depth
                    if (gapFillLevel << 2 < gapFillLimit)
                    {
                        if (offset + distance >= 0 &&
                            offset + distance < originX &&
                            row - distance >= 0 &&
                            row - distance < bufferWidth)
                        {
                            // Any exception during the write, such as an index beyond zBuffer, is
                            // caught and the loop moves on to the next position.
                            try
                            {
                                // index in array
                                var bufferIndex = (bufferWidth * (row - distance) + (offset + distance));

                                {
                                    // avoid missing back transformation because of transformation oparating with thread standards.
                                    var clipBounds = surfaceCanvas.DeviceClipBounds;
                                    // The stored depth picks the color through GetDepthColor,
                                    // written as blue, green, red and opaque alpha. Interlocked
                                    // keeps the count correct across slice threads.
                                    var viewPlaneZ = zBuffer[bufferIndex].ViewPlaneZ;
                                    var depthColor = GetDepthColor(viewPlaneZ);
#pragma warning disable CS0618 // 'ToDisplayListColor()' ist veraltet: 'obsolete'
                                    var displayColor = depthColor.ToDisplayListColor();
                                    byte b = displayColor.b;
                                    byte g = displayColor.g;
                                    byte r = displayColor.r;
#pragma warning restore CS0618 // 'ToDisplayListColor()' ist veraltet: 'obsolete'

                                    var byteIndexMainArray32bppArgb = bufferIndex * 4;
                                    pixels[byteIndexMainArray32bppArgb + 0] = b;
                                    pixels[byteIndexMainArray32bppArgb + 1] = g;
                                    pixels[byteIndexMainArray32bppArgb + 2] = r;
                                    pixels[byteIndexMainArray32bppArgb + 3] = 255;
                                    Interlocked.Increment(ref filledPixelCount);
                                }
                            }
                            catch
                            {
                                // end of or ..
                                continue;
                            }
                        }
                    }

                    // offset - distance is non-negative only when distance is at most offset,
                    // which happens only in slice 0. Example: offset 4 gives distances 1 to 4 and
                    // columns 3 down to 0.
                    if (offset - distance >= 0 &&
                        offset - distance < originX &&
                        row - distance >= 0 &&
                        row - distance < bufferWidth)
                    {
                        try
                        {
                            // index in array
                            var bufferIndex = (bufferWidth * (row - distance) + (offset - distance));

                            {
                                var clipBounds = surfaceCanvas.DeviceClipBounds;
                                var viewPlaneZ = zBuffer[bufferIndex].ViewPlaneZ;
                                var depthColor = GetDepthColor(viewPlaneZ);
#pragma warning disable CS0618 // 'ToDisplayListColor()' ist veraltet: 'obsolete'
                                var displayColor = depthColor.ToDisplayListColor();
                                byte b = displayColor.b;
                                byte g = displayColor.g;
                                byte r = displayColor.r;
#pragma warning restore CS0618 // 'ToDisplayListColor()' ist veraltet: 'obsolete'
                                var byteIndexMainArray32bppArgb = bufferIndex * 4;
                                pixels[byteIndexMainArray32bppArgb + 0] = b;
                                pixels[byteIndexMainArray32bppArgb + 1] = g;
                                pixels[byteIndexMainArray32bppArgb + 2] = r;
                                pixels[byteIndexMainArray32bppArgb + 3] = 255;
                                Interlocked.Increment(ref filledPixelCount);
                            }
                        }
                        catch
                        {
                            // end of or ..
                            continue;
                        }
                    }
                }
            });
            // A pass that wrote no pixel returns false, which ends the caller's offset loop.
            return (filledPixelCount > 0);
        }

        /// <summary>
        /// IsVisible is cleared first, so every early return leaves the box invisible. The box size
        /// is its largest extent over X, Y and Z times DrawingScale. Example: extents 10, 4 and 6
        /// at scale 2 give 20 pixels.
        /// </summary>
        private bool IsBoxOnScreen(CloudBox boxState)
        {
            // preset no visibility
            boxState.IsVisible = false;

            // determine resize factor of box
            var boxSize = Math.Max(boxState.OriginalBox.BoxPointExtents.GetSizeX(), boxState.OriginalBox.BoxPointExtents.GetSizeY());
            boxSize = Math.Max(boxSize, boxState.OriginalBox.BoxPointExtents.GetSizeZ());
            boxSize *= viewState.DrawingScale;

            // transform by additional„ and matrix transformation
            var centerX = boxState.OriginalBox.CenterPoint.X;
            var centerY = boxState.OriginalBox.CenterPoint.Y;
            var centerZ = boxState.OriginalBox.CenterPoint.Z;
            // The center goes through ViewTransformIN and is then scaled, truncated to int and
            // offset by the origin, with Y flipped against surfaceHeight. Example: transformed
            // center (5, 3), scale 2, origin (100, 100) and height 400 give screen (110, 294).
            viewState.ViewTransformIN.Transform(ref centerX, ref centerY, ref centerZ);
            var screenX = (int)(centerX * viewState.DrawingScale) + originX;
            var screenY = (int)(centerY * viewState.DrawingScale) + originY;
            screenY = surfaceHeight - screenY;

            // The edge tests allow a full boxSize of margin, while the rectangle spans only half
            // of it on each side of the center.
            if (screenX + boxSize < 0)
            {
                return false;
            }

            if (screenX - boxSize > surfaceWidth)
            {
                return false;
            }

            if (screenY + boxSize < 0)
            {
                return false;
            }

            if (screenY - boxSize > surfaceHeight)
            {
                return false;
            }

            // in visible and in screen range ..
            boxState.ScreenRect = new SkiaSharp.SKRect((float)(screenX - boxSize / 2), (float)(screenY - boxSize / 2), (float)(screenX + boxSize / 2), (float)(screenY + boxSize / 2));
            boxState.IsVisible = true;

            return boxState.IsVisible;
        }

        /// <summary>
        /// Maps the vertices to the screen the same way IsBoxOnScreen maps box centers. It clamps
        /// the padded bounds to the buffer, then scans columns and rows, writing each covered pixel
        /// whose interpolated Z beats the zBuffer. It returns false only when the bounds miss the
        /// view or collapse after clamping, and true otherwise, even after a caught exception.
        /// </summary>
        private unsafe bool RasterizeTriangle(valtenia.VectorGeometry.Triangle triangle, renreTra.DataStructures.Cloud_Triangulation triangulation, GeometrieManager.GeoExtents viewExtents, byte* pixels, bool useHeightColoring)
        {
            // Shared across pixels; CutCoordOnTriangle sets it for each pixel, and in height
            // coloring TransformScreenToWorld overwrites it with the world height.
            double cutZ = 0;

            try
            {
                // compile triangle in screen coordinates
                var screenVertex1 = new valtenia.VectorGeometry.Point(triangle.Vertex1);
                var screenVertex2 = new valtenia.VectorGeometry.Point(triangle.Vertex2);
                var screenVertex3 = new valtenia.VectorGeometry.Point(triangle.Vertex3);
                var gridPoint = new valtenia.VectorGeometry.Point();
                // the triangle vertecies are not transformed!!
                viewState.ViewTransformIN.Transform(screenVertex1);
                viewState.ViewTransformIN.Transform(screenVertex2);
                viewState.ViewTransformIN.Transform(screenVertex3);

                screenVertex1.X = (int)(screenVertex1.X * viewState.DrawingScale) + originX;
                screenVertex1.Y = (int)(screenVertex1.Y * viewState.DrawingScale) + originY;
                screenVertex1.Y = surfaceHeight - screenVertex1.Y;
                screenVertex2.X = (int)(screenVertex2.X * viewState.DrawingScale) + originX;
                screenVertex2.Y = (int)(screenVertex2.Y * viewState.DrawingScale) + originY;
                screenVertex2.Y = surfaceHeight - screenVertex2.Y;
                screenVertex3.X = (int)(screenVertex3.X * viewState.DrawingScale) + originX;
                screenVertex3.Y = (int)(screenVertex3.Y * viewState.DrawingScale) + originY;
                screenVertex3.Y = surfaceHeight - screenVertex3.Y;

                // create surface traingle
                var screenTriangle = new valtenia.VectorGeometry.Triangle(screenVertex1, screenVertex2, screenVertex3);
                // get boundings of triangle
                var triangleExtents = new GeometrieManager.GeoExtents();
                var extendedByVertex1 = triangleExtents.ExtendByPoint(screenVertex1);
                var extendedByVertex2 = triangleExtents.ExtendByPoint(screenVertex2);
                var extendedByVertex3 = triangleExtents.ExtendByPoint(screenVertex3);

                // in abseitsrange kdTree triangle can not overlapping - avoid extra handling of coordinates
                if (!triangleExtents.CheckOverlapping(viewExtents))
                {
                    return false;
                }

                var triangleWidth = triangleExtents.GetWidth();
                var triangleHeight = triangleExtents.GetHeight();
                // The bounds are padded by one pixel and then clamped to 0..bufferWidth - 1 and
                // 0..bufferHeight - 1. Example: a MinPoint.X of -5 becomes 0.
                triangleExtents.ExtendByOffset(1);

                // correct surface cache coordinates within view area
                if (triangleExtents.MinPoint.X < 0)
                {
                    triangleExtents.MinPoint.X = 0;
                }

                if (triangleExtents.MinPoint.Y < 0)
                {
                    triangleExtents.MinPoint.Y = 0;
                }

                if (triangleExtents.MaxPoint.X >= bufferWidth)
                {
                    triangleExtents.MaxPoint.X = bufferWidth - 1;
                }

                if (triangleExtents.MaxPoint.Y >= bufferHeight)
                {
                    triangleExtents.MaxPoint.Y = bufferHeight - 1;
                }

                // test overlapping ranges
                if (triangleExtents.MinPoint.X >= triangleExtents.MaxPoint.X)
                {
                    return false;
                }

                if (triangleExtents.MinPoint.Y >= triangleExtents.MaxPoint.Y)
                {
                    return false;
                }

                var maxRangeZ = triangulation.MaxRangeZ;
                var minRangeZ = triangulation.MinRangeZ;

                // A cancel or restart ends the column scan; stopTriangleRaster ends the row scan
                // of the current column.
                for (var column = (int)triangleExtents.MinPoint.X; column < (int)triangleExtents.MaxPoint.X; column++)
                {
                    if (HasDrawingCancelledOrRestart())
                    {
                        break;
                    }

                    gridPoint.X = column;
                    var insideCount = 0;

                    for (var row = (int)triangleExtents.MinPoint.Y; row < (int)triangleExtents.MaxPoint.Y; row++)
                    {
                        if (stopTriangleRaster)
                        {
                            break;
                        }

                        gridPoint.Y = row;

                        if (drareTra.TriangleExtension.CheckPointInside2D(screenTriangle, gridPoint))
                        {
                            insideCount++;

                            // Pixels must also lie inside the surface, since the clamp above
                            // follows the buffer size.
                            if (column >= 0 && column < surfaceWidth &&
                                row >= 0 && row < surfaceHeight)
                            {
                                var bufferIndex = bufferWidth * row + column;
                                // interpolate view plane Z
                                drareTra.TriangleExtension.CutCoordOnTriangle(screenTriangle, gridPoint.X, gridPoint.Y, out cutZ);
                                var viewPlaneZ = cutZ;

                                // Only a larger interpolated Z replaces the stored one, which is
                                // kept as a float. Example: a stored 1.5 and a new 2.0 write the
                                // pixel; 1.2 leaves it untouched.
                                if (viewPlaneZ >
                                    zBuffer[bufferIndex].ViewPlaneZ)
                                {
                                    // set value to Z-Buffer
                                    zBuffer[bufferIndex].ViewPlaneZ = (float)viewPlaneZ;

                                    byte red = 0;
                                    byte green = 0;
                                    byte blue = 0;

                                    // With height coloring, the screen point is mapped back to
                                    // world space and the resulting height picks the color from
                                    // the triangulation's ColorData.
                                    if (useHeightColoring)
                                    {
                                        // pure colorbackground
                                        double worldX;
                                        double worldY;
                                        TransformScreenToWorld(gridPoint.X, gridPoint.Y, cutZ, out worldX, out worldY, out cutZ);
                                        // the vertecies are not transformed!!
                                        var heightColor = triangulation.ColorData.GetColorValueByHeightValue(cutZ);
                                        red = heightColor.R;
                                        green = heightColor.G;
                                        blue = heightColor.B;
                                    }
                                    else
                                    {
                                        // original coloring
                                        red = triangle.Color.R;
                                        green = triangle.Color.G;
                                        blue = triangle.Color.B;
                                    }

                                    // change to main coordinates, repair y-array direction ...
                                    var byteIndex = bufferWidth * row + column;
                                    byteIndex *= 4;
                                    pixels[byteIndex] = blue;
                                    pixels[byteIndex + 1] = green;
                                    pixels[byteIndex + 2] = red;
                                    pixels[byteIndex + 3] = 255;
                                }
                            }
                        }
                        else if (insideCount > 0)
                        {
                            // A triangle meets a column in one contiguous run of rows, so the
                            // first outside row after an inside row ends that column. Example:
                            // rows 10 to 14 inside means the scan stops at row 15.
                            break;
                        }
                    }
                }
            }
            catch
            {
                // end working or delteted doc ..
            }

            // Also reached after a caught exception, so callers see true whenever the triangle
            // passed the bounds tests.
            return true;
        }
    }
}
