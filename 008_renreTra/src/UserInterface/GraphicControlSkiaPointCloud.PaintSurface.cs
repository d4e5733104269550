/*
 * Paints the point-cloud control's Skia surface and runs the background loop that builds its
 * bitmaps. The loop prepares and draws the point cloud, completes the pass, asks the control to
 * refresh, and then sleeps on _refreshWaitEvent until the next request; restart flags or queued
 * parameters cut a pass short. Each paint event first composites the base and overlay bitmaps. It
 * then layers transient graphics on top: the progress spinner, navigation cube, temporary and
 * highlight objects, a rubber-band line, the zoom window and coordinate labels for the hovered and
 * selected points. Boolean fields set elsewhere decide which layers a paint draws, and some are
 * one-shot flags that are cleared here.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.StyleEditors;
using GeometrieManager;
using solsaBex;
using renreTra;
using zendaZa;
using renreTra.DataStructures;
using SkiaSharp;
using Path = System.IO.Path;
using SkiaSharp.Views.Desktop;
using renreTra.UserInterface;
using DevExpress.Utils.Drawing;

namespace renreTra.UserInterface
{
    public partial class GraphicControlSkiaPointCloud : System.Windows.Forms.UserControl, IGraphicControl
    {
        #region private methods

        /// <summary>
        /// Draw the Skia surface.
        /// </summary>
        void SkControl_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            // While a drawing pass is cancelled or restarting, only the already rendered bitmaps
            // are shown. Temporary graphics, the zoom window and labels are all skipped, and the
            // paints below are not created on this path.
            if (HasDrawingCancelledOrRestart())
            {
                // The surface is cleared to transparent only in the filtered-with-shadow mode. In
                // other modes the bitmap drawn next is laid over whatever the surface already
                // holds.
                if (Settings.PointDisplayMode == DisplaySettings.PointDisplayModeDef.DisplayFilteredWithShadow)
                {
                    e.Surface.Canvas.Clear(SKColors.Transparent);
                }
                // Order matters: the base bitmap goes first and the overlay second, both onto
                // _graphicBitmapCanvas's current canvas. Only then is _graphicBitmap drawn onto
                // the control surface.
                _graphicBitmapCanvas.CurrentCanvas.DrawBitmap(_bitmap, 0, 0, MainBitmapPaint);
                _graphicBitmapCanvas.CurrentCanvas.DrawBitmap(_overlayBitmap, 0, 0, MainBitmapPaint);
                e.Surface.Canvas.DrawBitmap(_graphicBitmap, 0, 0, MainBitmapPaint);
                return;
            }

            // All paints are created together on the first full paint, keyed on MainBitmapPaint
            // alone. They are then reused on every later paint instead of being allocated per
            // frame.
            if (MainBitmapPaint == null)
            {
                // Bitmaps are copied pixel for pixel, with no antialiasing or filtering, so the
                // composited image is not softened.
                MainBitmapPaint = new SKPaint
                {
                    IsAntialias = false,
                    FilterQuality = SKFilterQuality.None,
                    IsDither = false
                };

                // Marks the hovered and selected points as 3-pixel circles.
                MainPointPaint = new SKPaint
                {
                    IsAntialias = true,
                    FilterQuality = SKFilterQuality.High,
                    Color = SKColors.Red,
                    StrokeWidth = 2,
                    TextSize = 5,
                    IsDither = false
                };

                MainTextPaint = new SKPaint
                {
                    IsAntialias = true,
                    FilterQuality = SKFilterQuality.High,
                    Color = SKColors.Magenta,
                    StrokeWidth = 2,
                    TextSize = 20,
                    IsDither = false
                };


                MainRectPaint = new SKPaint
                {
                    Color = SKColors.Black,
                    Style = SKPaintStyle.Fill,
                    IsDither = false
                };

                // This 1-pixel magenta stroke serves two outlines: the zoom-window border and the
                // rubber-band line drawn while a line or zoom function is active.
                MainZoomwindowPaintborderMagenta = new SKPaint
                {
                    IsAntialias = false,
                    FilterQuality = SKFilterQuality.None,
                    Color = SKColors.DarkMagenta,
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = 1,
                    IsDither = false
                };

                // White at alpha 150 of 255, 3 pixels wide. Drawn under the 1-pixel magenta
                // border, it leaves a light halo of about one pixel on each side, so the border
                // stays visible on dark or light point clouds.
                MainZoomwindowPaintborderWhite = new SKPaint
                {
                    IsAntialias = false,
                    FilterQuality = SKFilterQuality.None,
                    Color = SKColors.White.WithAlpha(150),
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = 3,
                    IsDither = false
                };

                MainZoomwindowPaintFill = new SKPaint
                {
                    IsAntialias = false,
                    FilterQuality = SKFilterQuality.None,
                    Style = SKPaintStyle.Fill,
                    IsDither = false
                };
                // DarkMagenta keeps its RGB but takes alpha 30 of 255, about 12% opacity, so the
                // zoom-window area is tinted while the points beneath still show through.
                MainZoomwindowPaintFill.Color = new SKColor(SKColors.DarkMagenta.Red,
                    SKColors.DarkMagenta.Green,
                    SKColors.DarkMagenta.Blue,
                    30);

                MaincurvePaintBorder = new SKPaint
                {
                    IsAntialias = false,
                    FilterQuality = SKFilterQuality.None,
                    Color = SKColors.DarkMagenta,
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = 1,
                    IsDither = false
                };

                MaincurvePaintBorderSecond = new SKPaint
                {
                    IsAntialias = false,
                    FilterQuality = SKFilterQuality.None,
                    Color = SKColors.DarkMagenta,
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = 1,
                    IsDither = false
                };

            }

            // The surface canvas is only valid during this event, so the shared drawing canvas is
            // repointed at it on every paint. DrawTemporaryGraphic and _textBox both draw through
            // _drawingCanvas, so this must happen before them.
            _drawingCanvas.CurrentCanvas = e.Surface.Canvas;
            _drawingCanvas.CurrentControl = this;

            // One-shot mode: both suppression flags are cleared, so the next paint behaves
            // normally again. This is the only branch that places _graphicBitmap at
            // _graphicBitmapOffsetX/Y rather than at the origin, and it returns before any
            // temporary graphics or labels are drawn.
            if (_doNotDrawOposite)
            {
                _doNotDrawTempAndHighlight = false;
                _doNotDrawOposite = false;
                e.Surface.Canvas.Clear(SKColors.Transparent);
                if (Settings.PointDisplayMode == DisplaySettings.PointDisplayModeDef.DisplayFilteredWithShadow)
                {
                    e.Surface.Canvas.Clear(SKColors.Transparent);
                }
                _graphicBitmapCanvas.CurrentCanvas.DrawBitmap(_bitmap, 0, 0, MainBitmapPaint);
                _graphicBitmapCanvas.CurrentCanvas.DrawBitmap(_overlayBitmap, 0, 0, MainBitmapPaint);
                e.Surface.Canvas.DrawBitmap(_graphicBitmap, _graphicBitmapOffsetX, _graphicBitmapOffsetY, MainBitmapPaint);
                return;
            }
            else
            if (_doDrawTemporaryGraphicOnly)
            {
                _doDrawTemporaryGraphicOnly = false;
                if (Settings.PointDisplayMode == DisplaySettings.PointDisplayModeDef.DisplayFilteredWithShadow)
                {
                    e.Surface.Canvas.Clear(SKColors.Transparent);
                }
                _graphicBitmapCanvas.CurrentCanvas.DrawBitmap(_bitmap, 0, 0, MainBitmapPaint);
                _graphicBitmapCanvas.CurrentCanvas.DrawBitmap(_overlayBitmap, 0, 0, MainBitmapPaint);
                e.Surface.Canvas.DrawBitmap(_graphicBitmap, 0, 0, MainBitmapPaint);
                DrawTemporaryGraphic(_drawingCanvas);
                return;
            }
            else
            if (_lineDrawingInProgress || _zoomFunctionIsActive)
            {
                if (Settings.PointDisplayMode == DisplaySettings.PointDisplayModeDef.DisplayFilteredWithShadow)
                {
                    e.Surface.Canvas.Clear(SKColors.Transparent);
                }
                _graphicBitmapCanvas.CurrentCanvas.DrawBitmap(_bitmap, 0, 0, MainBitmapPaint);
                _graphicBitmapCanvas.CurrentCanvas.DrawBitmap(_overlayBitmap, 0, 0, MainBitmapPaint);
                e.Surface.Canvas.DrawBitmap(_graphicBitmap, 0, 0, MainBitmapPaint);
                e.Surface.Canvas.DrawLine(_lineStartX, _lineStartY, _lineEndX, _lineEndY, MainZoomwindowPaintborderMagenta);
            }
            else
            {
                if (Settings.PointDisplayMode == DisplaySettings.PointDisplayModeDef.DisplayFilteredWithShadow)
                {
                    e.Surface.Canvas.Clear(SKColors.Transparent);
                }
                _graphicBitmapCanvas.CurrentCanvas.DrawBitmap(_bitmap, 0, 0, MainBitmapPaint);
                _graphicBitmapCanvas.CurrentCanvas.DrawBitmap(_overlayBitmap, 0, 0, MainBitmapPaint);
                e.Surface.Canvas.DrawBitmap(_graphicBitmap, 0, 0, MainBitmapPaint);
            }
            // Reached only from the last two branches, so the spinner, cube, temporary and
            // highlight objects always sit above the bitmap.
            DrawTemporaryGraphic(_drawingCanvas);

            // The zoom rectangle is drawn only while the window is being moved, not in its wait
            // state, and only once a curve point is available. The three passes draw the
            // translucent fill, the white halo and the magenta edge.
            if (_ZoomWindowMovingInProgress == true && _ZoomWindowMovingInProgress_wait == false)
            {
                if (_curvePointAvailable == true)
                {
                    SKRect rect = new SKRect((float)_zoomWindowLeft,
                                                  (float)_zoomWindowTop,
                                                  (float)_zoomWindowRight,
                                                  (float)_zoomWindowBottom);

                    e.Surface.Canvas.DrawRect(rect, MainZoomwindowPaintFill);
                    e.Surface.Canvas.DrawRect(rect, MainZoomwindowPaintborderWhite);
                    e.Surface.Canvas.DrawRect(rect, MainZoomwindowPaintborderMagenta);
                }
            }
            else if (_curveCenterSelectionMode == true && !_ZoomWindowMovingInProgress_wait)
            {
                if (_pointVerification.HasDisplayPoint == true)
                {
                    if (PointCloudApplication.Instance.Project.HasNoVisibleData() == false)
                    {
                        // Converts the point's model coordinates to control pixels. Both the
                        // marker circle and the label box are anchored at the resulting x, y.
                        CoordTransformIN((float)_pointVerification.DisplayPointX,
                                              (float)_pointVerification.DisplayPointY,
                                              _pointVerification.DisplayPointZ,
                                              out float x,
                                              out float y);
                        e.Surface.Canvas.DrawCircle(x, y, 3, MainPointPaint);

                        if (PointCloudApplication.Instance.Project.PointClouds[0] != null)
                        {
                            // Labels show global coordinates: the project offset is added to the
                            // stored local value, then rounded to 3 decimals. For example, a local
                            // X of 12.34567 with an X offset of 500000 shows as 500012.346.
                            PointCloudApplication.Instance.Project.TryGetGlobalPointcloudOffset(out double xOffset, out double yOffset, out double zOffset);
                            double infox = Math.Round(_pointVerification.DisplayPointX + xOffset, 3);
                            double infoy = Math.Round(_pointVerification.DisplayPointY + yOffset, 3);
                            double infoz = Math.Round(_pointVerification.DisplayPointZ + zOffset, 3);

                            double infolocalx = Math.Round(_pointVerification.DisplayPointX, 3);
                            double infolocaly = Math.Round(_pointVerification.DisplayPointY, 3);
                            double infolocalz = Math.Round(_pointVerification.DisplayPointZ, 3);

                            if (_pointVerification.DisplayPointZBuffer != null)
                            {
                                double zvalue = Math.Round(_pointVerification.DisplayPointZBuffer.ViewPlaneZ, 3);
                            }
                            string infotext = string.Empty;
                            // The label always lists Z, X and Y in that order. A "Count" line is
                            // prepended when the z-buffer entry's Counter exceeds 1, and an "I"
                            // line is appended unless the intensity is exactly 0.
                            if (_pointVerification.DisplayPointZBuffer != null && _pointVerification.DisplayPointZBuffer.Counter > 1)
                            {
                                if (_pointVerification.DisplayPointIntensity == 0)
                                {
                                    infotext = "Count: " + _pointVerification.DisplayPointZBuffer.Counter.ToString() + Environment.NewLine +
                                           "Z: " + infoz.ToString() + Environment.NewLine +
                                           "X: " + infox.ToString() + Environment.NewLine +
                                           "Y: " + infoy.ToString();
                                }
                                else
                                {
                                    infotext = "Count: " + _pointVerification.DisplayPointZBuffer.Counter.ToString() + Environment.NewLine +
                                           "Z: " + infoz.ToString() + Environment.NewLine +
                                           "X: " + infox.ToString() + Environment.NewLine +
                                           "Y: " + infoy.ToString() + Environment.NewLine +
                                           "I: " + _pointVerification.DisplayPointIntensity.ToString();
                                }
                            }
                            else
                            if (_pointVerification.DisplayPointIntensity == 0)
                            {
                                infotext = "Z: " + infoz.ToString() + Environment.NewLine +
                                       "X: " + infox.ToString() + Environment.NewLine +
                                       "Y: " + infoy.ToString();
                            }
                            else
                            {
                                infotext = "Z: " + infoz.ToString() + Environment.NewLine +
                                       "X: " + infox.ToString() + Environment.NewLine +
                                       "Y: " + infoy.ToString() + Environment.NewLine +
                                       "I: " + _pointVerification.DisplayPointIntensity.ToString();
                            }
                            // we have a filtered point
                            if (_pointVerification.DisplayPointFilterIndex > 0)
                            {
                                // The hovered point uses green schemes and the selected point uses
                                // red ones. The yellow-border variants flag a point whose filter
                                // index is above 0.
                                _textBox.SetColorSchemeGreenYellowBorder();
                            }
                            else
                            {
                                _textBox.SetColorSchemeGreen();
                            }

                            // The text box gets the marker's screen position and the composed
                            // text, then draws through _drawingCanvas onto this paint's surface.
                            _textBox.SetData(x, y, infotext, 18f, 20d, -6f);
                            bool drawStatus = _textBox.DrawToDrawingCanvas(_drawingCanvas);
                        }
                    }
                }
            }

            // The selected point is handled independently of the hovered one and drawn after it.
            // Both markers can appear together, and the selected label lies on top where they
            // overlap.
            if (_curveCenterSelectionMode == true)
            {
                if (_pointVerification.HasSelectedPoint == true &&
                    _ZoomWindowMovingInProgress_wait == false)
                {
                    // Like the hovered label, nothing is drawn when the project has no visible
                    // data.
                    if (PointCloudApplication.Instance.Project.HasNoVisibleData() == false)
                    {
                        CoordTransformIN((float)_pointVerification.SelectedPointX,
                                              (float)_pointVerification.SelectedPointY,
                                              _pointVerification.SelectedPointZ,
                                              out float x,
                                              out float y);
                        e.Surface.Canvas.DrawCircle(x, y, 3, MainPointPaint);

                        if (PointCloudApplication.Instance.Project.PointClouds[0] != null)
                        {
                            PointCloudApplication.Instance.Project.TryGetGlobalPointcloudOffset(out double xOffset, out double yOffset, out double zOffset);
                            double infox = Math.Round(_pointVerification.SelectedPointX + xOffset, 3);
                            double infoy = Math.Round(_pointVerification.SelectedPointY + yOffset, 3);
                            double infoz = Math.Round(_pointVerification.SelectedPointZ + zOffset, 3);
                            string infotext = string.Empty;

                            if (_pointVerification.SelectedPointZBuffer.Counter > 1)
                            {
                                if (_pointVerification.SelectedPointIntensity == 0)
                                {
                                    infotext = "Count: " + _pointVerification.SelectedPointZBuffer.Counter.ToString() + Environment.NewLine +
                                           "Z: " + infoz.ToString() + Environment.NewLine +
                                           "X: " + infox.ToString() + Environment.NewLine +
                                           "Y: " + infoy.ToString();
                                }
                                else
                                {
                                    infotext = "Count: " + _pointVerification.SelectedPointZBuffer.Counter.ToString() + Environment.NewLine +
                                           "Z: " + infoz.ToString() + Environment.NewLine +
                                           "X: " + infox.ToString() + Environment.NewLine +
                                           "Y: " + infoy.ToString() + Environment.NewLine +
                                           "I: " + _pointVerification.SelectedPointIntensity.ToString();
                                }
                            }
                            else
                            if (_pointVerification.SelectedPointIntensity == 0)
                            {
                                infotext = "Z: " + infoz.ToString() + Environment.NewLine +
                                       "X: " + infox.ToString() + Environment.NewLine +
                                       "Y: " + infoy.ToString();
                            }
                            else
                            {
                                infotext = "Z: " + infoz.ToString() + Environment.NewLine +
                                       "X: " + infox.ToString() + Environment.NewLine +
                                       "Y: " + infoy.ToString() + Environment.NewLine +
                                       "I: " + _pointVerification.SelectedPointIntensity.ToString();
                            }

                            // we have a filtered point
                            if (_pointVerification.SelectedPointFilterIndex > 0)
                            {
                                // Red with a yellow border marks a selected point whose filter
                                // index is above 0; plain red marks all others.
                                _textBox.SetColorSchemeRedYellowBorder();
                            }
                            else
                            {
                                _textBox.SetColorSchemeRed();
                            }

                            _textBox.SetData(x, y, infotext, 18f, 20d, -6f);
                            bool drawStatus = _textBox.DrawToDrawingCanvas(_drawingCanvas);
                        }
                    }
                }
            }
        }

        #endregion



        #region Drawing Pending Tools

        /// <summary>
        /// Initialisation of drawing of pending tools
        /// </summary>
        public void InitDrawingPerformInfo()
        {
            // Restarts the spinner with its bright head at dot 0, full alpha and the start pen
            // size. The start size is computed by the first DrawDrawingPerformInfo call that
            // builds the dots.
            _drawingPerform_nextPoint = 0;
            _drawingPerform_alpha = 255;
            _drawingPerform_penSize = _performInfo_penSizeStart;
        }

        /// <summary>
        /// Drawing of the pending tools
        /// </summary>
        public void DrawDrawingPerformInfo(PointcloudSkiaCanvas canvas)
        {
            // Nothing is drawn until _skiaPointsCircleLarge exists.
            if (_skiaPointsCircleLarge == null)
            {
                return;
            }
            // The spinner is 12 dots on a circle of radius 35 pixels, centred at (63, 63) because
            // the centre is 1.8 times the radius from the control's top-left corner.
            double Amount = 12;
            double radius = 35;
            double xc = radius * 1.8d;
            double yc = radius * 1.8d;

            // The dot ring is computed once and kept in _skiaPointsCircleSmall. The step angle is
            // 360 / 12 = 30 degrees (about 0.524 radians), the start pen size is 35 / 6, about
            // 5.83 pixels, and the alpha step is (byte)(255 / 12) = 21.
            if (_skiaPointsCircleSmall.Count == 0)
            {
                double Alpha = 360 / Amount / 180 * Math.PI; //angle between the dots
                _performInfo_penSizeStart = (float)(radius / (Amount * 0.5));
                _drawingPerform_penSize = _performInfo_penSizeStart;
                _drawingPerform_alpha_subtraction = (byte)(255 / Amount);
                double x, y;
                // The walk starts at the leftmost point of the circle. Each point is rotated one
                // step before it is stored, so the first dot lies 30 degrees from that start and
                // the twelfth lands back on it.
                x = xc - radius;
                y = yc;
                for (int i = 0; i < Amount; i++)
                {
                    GeometrieManager.GeoTool.Get().RotateCoordByPoint(ref x, ref y, xc, yc, Alpha);
                    Coordinates point = new Coordinates();
                    point.XC = (float)x;
                    point.YC = (float)y;
                    _skiaPointsCircleSmall.Add(point);
                }
            }


            // The background stroke is the start pen size plus 8, about 13.8 pixels.
            canvas.SKPaintInfoBackground.StrokeWidth = _performInfo_penSizeStart + 8;
            canvas.GetCanvas().DrawCircle((float)xc, (float)yc, (float)radius, canvas.SKPaintInfoBackground);

            SKColor activePointColor;

            // The dot colour signals state: red after a user abort, gray while _drawingTask is
            // still running, and otherwise the canvas's point-stroke colour.
            if (_userAborted == true)
            {
                activePointColor = SKColors.Red;
            }
            else
            {
                if (_drawingTask != null && (_drawingTask.IsCompleted == false && _drawingTask.IsCanceled == false && _drawingTask.IsFaulted == false))
                {
                    activePointColor = SKColors.Gray;
                }
                else
                {
                    activePointColor = canvas.SKPaintInfoPointStroke.Color;
                }
            }

            for (int i = 0; i < _skiaPointsCircleSmall.Count; i++)
            {
                var point = _skiaPointsCircleSmall[i];

                // The head dot is reset to full alpha and start size. Every other dot draws with
                // the current values and then lowers them by 21 alpha and 0.2 pixels. The values
                // carry over between calls, so the fade wraps around the ring: with the head at 3,
                // dots 0..2 draw at alpha 66, 45 and 24 left over from the previous call, dots 3
                // and 4 at 255, then 234 down to 108 at dot 11.
                if (i == _drawingPerform_nextPoint)
                {
                    _drawingPerform_alpha = 255;
                    _drawingPerform_penSize = _performInfo_penSizeStart;

                    canvas.SKPaintInfoPointFill.Color = activePointColor.WithAlpha(_drawingPerform_alpha);
                    canvas.DrawPoint(point.XC, point.YC, _drawingPerform_penSize, canvas.SKPaintInfoPointFill);
                }
                else
                {
                    canvas.SKPaintInfoPointFill.Color = activePointColor.WithAlpha(_drawingPerform_alpha);
                    canvas.DrawPoint(point.XC, point.YC, _drawingPerform_penSize, canvas.SKPaintInfoPointFill);

                    _drawingPerform_alpha = (byte)(_drawingPerform_alpha - _drawingPerform_alpha_subtraction);
                    _drawingPerform_penSize = _drawingPerform_penSize - 0.2f;
                }
            }

            // Each call moves the head one dot forward and wraps after the last dot, so repeated
            // repaints animate the spinner.
            _drawingPerform_nextPoint = _drawingPerform_nextPoint + 1;

            if (_drawingPerform_nextPoint >= _skiaPointsCircleSmall.Count)
            {
                _drawingPerform_nextPoint = 0;
            }

        }

        /// <summary>
        /// Draw the Temporary Graphic
        /// </summary>
        public void DrawTemporaryGraphic(PointcloudSkiaCanvas canvas)
        {
            // Drawing order sets the stacking: spinner, navigation cube, temporary objects,
            // highlight objects, and the dragging graphics last, on top of everything else.
            DrawDrawingPerformInfo(canvas);
            GlobalNavigationCube.drawObject(canvas);

            foreach (garvotor_drawableObject item in _pointVerification.TemporaryGraphicList)
            {
                item.drawObject(canvas);
            }

            // The flag is true only while the highlight list is drawn. Any code that reads
            // _drawingControlhighlightObject during those drawObject calls sees them as highlight
            // items, while the temporary items above see it as false.
            _drawingControlhighlightObject = true;
            foreach (garvotor_drawableObject item in _pointVerification.HighlightGraphicList)
            {
                item.drawObject(canvas);
            }
            _drawingControlhighlightObject = false;

            _pointVerification.PerformDraggingFunction(canvas);


        }

        #endregion Drawing Pending Tools

        #region Enhanced Section

        /// <summary>
        /// Draws the section plane, if present, onto the section canvas. It then draws every cloud
        /// triangulation's 3D hulls as 1-pixel blue world-coordinate lines.
        /// </summary>
        void InitSection()
        {
            if (_sectionPlane != null)
            {
                _sectionPlane.drawObject((garvotor_drawingCanvas)_sectionDrawingCanvas, Settings);
            }

            foreach (var item in PointCloudApplication.Instance.Project.CloudTriangulations)
            {
                var ct = (Cloud_Triangulation)item;
                // Cancellation is checked before each triangulation, so a restart request stops
                // the work between triangulations rather than inside one.
                if (HasDrawingCancelledOrRestart())
                {
                    return;
                }
                // SetData is called on each triangulation before its Hulls3D are read.
                ct.SetData();

                foreach (var con in ct.Hulls3D)
                {
                    // Joins consecutive hull points into an open polyline. A hull with fewer than
                    // two points draws nothing.
                    for (int i = 1; i < con.PL.Count; i++)
                    {

                        InterfacePointBase p1 = con.PL[i - 1];
                        InterfacePointBase p2 = con.PL[i];
                        _sectionDrawingCanvas.DrawLineWCS(p1, p2, System.Drawing.Color.Blue, 1);
                    }
                }
            }
        }
        #endregion

        #region Drawing Thread

        /// <summary>
        /// Drawing thread for graphic content
        /// </summary>
        void DrawingThreadLoop()
        {
            // The loop has no exit: each iteration is one drawing pass, and the thread waits
            // between passes instead of ending.
            while (true)
            {


                try
                {
                    // Both request flags are cleared before the pass starts. A restart requested
                    // while the pass is running is then visible at the checks that follow.
                    m_drawingRestartNeeded = false;
                    m_drawingRestartCancelNeeded = false;

                    // Preparation, point-cloud drawing and completion run in this order on each
                    // pass.
                    PrepareDrawing();
                    DrawPointCloud(_pointCloudCanvas);

                    // If a cancel was requested or parameters are queued, the pass is abandoned
                    // without completing or refreshing, and a fresh pass starts at once with the
                    // new state.
                    if (m_drawingRestartCancelNeeded || _parameterList.Count > 0)
                    {
                        continue;
                    }

                    // The pass is completed and the control is asked to repaint only when no new
                    // request arrived during drawing.
                    CompleteDrawing(false);

                    InvokeRefreshControl();

                    // A request that arrives during completion or refresh also starts another pass
                    // immediately instead of letting the thread wait.
                    if (m_drawingRestartCancelNeeded || _parameterList.Count > 0)
                    {
                        continue;
                    }


                }
                catch
                {
                    // Any exception in a pass ends it without ending the thread, so drawing
                    // resumes on the next request. The wait stands after the handler: a thread
                    // abort (an AppDomain unload) is not swallowed by a wait inside it.
                }

                // A request raised during a failed pass starts the next one, as after a finished pass.
                if (m_drawingRestartCancelNeeded)
                    continue;

                // Reset before Wait so the loop sleeps until the next refresh request; any
                // request made after this point wakes it for another pass, and one made between
                // the check above and the reset (its flag already set) skips the wait.
                _refreshWaitEvent.Reset();
                if (!m_drawingRestartCancelNeeded)
                    _refreshWaitEvent.Wait();
            }
        }

        #endregion Drawing Thread

    }
}
