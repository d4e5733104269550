/*
 * Turns a GraphicControlSkiaPointCloud and a SkiaSharp SKCanvas into one drawing surface.
 * Coordinate transforms, canvas sizes, highlight switching and z-buffer lookups are forwarded to
 * CurrentControl, and drawing calls render onto CurrentCanvas. World-coordinate (WCS) methods
 * first project points through the control's CoordTransformIN and then draw in view pixels, while
 * PIXEL and plain methods take view coordinates as given. Several SKPaint objects and one SKPath
 * are held as fields and reused between calls, so each drawing method rewrites the paint settings
 * it needs, and settings such as text size, color or stroke style carry over to the next user.
 * CurrentControl and CurrentCanvas must both be assigned before any transform or drawing call.
 */
using System;
using System.Drawing;
using renreTra.DataStructures;
using SkiaSharp;
using solsaBex;
using GeometrieManager;
namespace renreTra.UserInterface {
    /// <summary>
    /// All calls on one instance share these paints and the path, so two drawings interleaved on
    /// separate threads would overwrite each other's settings.
    /// </summary>
    public class PointcloudSkiaCanvas : garvotor_drawingCanvas {
        /// <summary>
        /// Target surface for every drawing call; it is only assigned from outside and never
        /// created here.
        /// </summary>
        SKCanvas currentCanvas;
        /// <summary>
        /// Supplies transforms, sizes, highlight state and the MaincurvePaint border paints; every
        /// delegating method dereferences it without a null check.
        /// </summary>
        private GraphicControlSkiaPointCloud currentControl;

        SKPaint paintTextHighQuality;
        SKPaint paintAreaHighQuality;
        SKPaint paintInfoPointFill;
        SKPaint paintInfoPointStroke;
        SKPaint paintInfoBackground;
        SKImageFilter skImageFilter;

        /// <summary>
        /// Shared paint for DrawPointWCS; SetColorData overwrites its color and width on each call,
        /// so whatever the last call set persists until the next one.
        /// </summary>
        SKPaint crossHairPaint = new SKPaint {
            IsAntialias = false,
            FilterQuality = SKFilterQuality.None,
            Color = SKColors.DarkMagenta,
            Style = SKPaintStyle.Stroke,
            StrokeWidth = 1f,
            IsDither = false,
        };

        /// <summary>
        /// Builds the shared paints once; later methods change their text size, color, filter and
        /// style in place instead of copying them.
        /// </summary>
        public PointcloudSkiaCanvas() {
            // high quality drawing paints
            paintTextHighQuality = new SKPaint {
                Color = SKColors.Black,
                Style = SKPaintStyle.Fill,
                TextAlign = SKTextAlign.Left,
                TextEncoding = SKTextEncoding.Utf16,
                TextSize = 10.0f,
                IsAntialias = true,
                FilterQuality = SKFilterQuality.High,
                IsDither = false,
            };

            paintAreaHighQuality = new SKPaint {
                Color = SKColors.Black,
                Style = SKPaintStyle.Fill,
                IsAntialias = true,
                FilterQuality = SKFilterQuality.High,
                IsDither = false,
            };

            // Semi-transparent green outline (alpha 100 of 255) that pairs with the opaque fill
            // below; here both are reachable only through their properties.
            paintInfoPointStroke = new SKPaint {
                Color = SKColors.Green.WithAlpha(100),
                Style = SKPaintStyle.Stroke,
                IsAntialias = true,
                StrokeWidth = 1.0f,
                FilterQuality = SKFilterQuality.High,
                IsDither = false,
            };

            paintInfoPointFill = new SKPaint {
                Color = SKColors.Green,
                Style = SKPaintStyle.Fill,
                IsAntialias = true,
                FilterQuality = SKFilterQuality.High,
                IsDither = false,
            };

            paintInfoBackground = new SKPaint {
                Color = SKColors.Black,
                Style = SKPaintStyle.Stroke,
                IsAntialias = true,
                FilterQuality = SKFilterQuality.High,
                IsDither = false,
            };

            // Blur with sigma 3 in both directions, attached to the area paint only while
            // DrawShadowRectanglePIXEL draws the shadow.
            skImageFilter = SKImageFilter.CreateBlur(3f, 3f);
        }

        #region IDrawingCanvas Members
        
        public SKCanvas CurrentCanvas {
            get { return currentCanvas; }
            set { currentCanvas = value; }
        }

        public GraphicControlSkiaPointCloud CurrentControl {
            get { return currentControl; }
            set { currentControl = value; }
        }

        /// <summary>
        /// These properties return the same paint instances, so a caller that changes one also
        /// changes what later calls in this class draw with.
        /// </summary>
        public SKPaint SKPaintTextHighQuality { get => paintTextHighQuality; private set => paintTextHighQuality = value; }
        public SKPaint SKPaintAreaHighQuality { get => paintAreaHighQuality; private set => paintAreaHighQuality = value; }
        public SKPaint SKPaintInfoPointFill { get => paintInfoPointFill; private set => paintInfoPointFill = value; }
        public SKPaint SKPaintInfoPointStroke { get => paintInfoPointStroke; private set => paintInfoPointStroke = value; }
        public SKPaint SKPaintInfoBackground { get => paintInfoBackground; private set => paintInfoBackground = value; }
        public SKImageFilter ShadowBlurFilter { get => skImageFilter; private set => skImageFilter = value; }

        /// <summary>
        /// Builds a new array on each access; MeasureTextSize uses it as the split separator.
        /// </summary>
        protected string[] MultiLineDelimiter { get { return new string[] { Environment.NewLine }; } }

        /// <summary>
        /// The control adjusts the distance in place through the ref parameter.
        /// </summary>
        public void DistanceTransformIN(ref double distance) {
            CurrentControl.DistanceTransformIN(ref distance);
        }
        
        /// <summary>
        /// Overwrites the point's own X, Y and Z with the transformed values, so the caller's
        /// object no longer holds its original coordinates.
        /// </summary>
        public void PointTransformIN(InterfacePointBase point) {
            float x, y, z;
            CurrentControl.CoordTransformIN(point, out x, out y, out z);
            point.X = x;
            point.Y = y;
            point.Z = z;
        } 

        /// <summary>
        /// Same in-place overwrite as PointTransformIN, but through the control's transform that
        /// leaves scaling out.
        /// </summary>
        public void PointTransformWithoutScaleIN(InterfacePointBase point) {
            float x, y, z;
            CurrentControl.CoordTransformWithoutScaleIN(point, out x, out y, out z);
            point.X = x;
            point.Y = y;
            point.Z = z;
        }

        /// <summary>
        /// Projects a world point to view pixels; the WCS drawing methods and the visibility check
        /// below all go through this overload.
        /// </summary>
        public void CoordTransformIN(double xc, double yc, double zc, out float xcview, out float ycview) {
            CurrentControl.CoordTransformIN(xc, yc, zc, out xcview, out ycview);
        }

        public void CoordTransformIN(InterfacePointBase point, out float xcview, out float ycview) {
            CurrentControl.CoordTransformIN(point, out xcview, out ycview);
        }

        /// <summary>
        /// Opposite direction: converts integer view pixels back into world coordinates.
        /// </summary>
        public void CoordTransformOUT(int xc, int yc, out double xcWorld, out double ycWorld, out double zcWorld) {
            CurrentControl.CoordTransformOUT(xc, yc, out xcWorld, out ycWorld, out zcWorld);
        }

        public void CoordTransformOUT(double xc, double yc, double zc, out double xcWorld, out double ycWorld, out double zcWorld) {
            CurrentControl.CoordTransformOUT(xc, yc, zc, out xcWorld, out ycWorld, out zcWorld);
        }

        public int GetCanvasHeight() {
            return CurrentControl.GetCanvasHeight();
        }

        public int GetCanvasWidth() {
            return CurrentControl.GetCanvasWidth();
        }

        public int GetCanvasHalfHeight() {
            return CurrentControl.GetCanvasHalfHeight();
        }

        public int GetCanvasHalfWidth() {
            return CurrentControl.GetCanvasHalfWidth();
        }

        /// <summary>
        /// Reads the input handler's current world position and projects it to view pixels.
        /// </summary>
        public void GetCurrentMouseCoord(out float xcview, out float ycview) {
            float dummyX, dummyY;
            CurrentControl.CoordTransformIN(CurrentControl.GetInputHandler().CurrentWorldX, CurrentControl.GetInputHandler().CurrentWorldY, CurrentControl.GetInputHandler().CurrentWorldZ, out dummyX, out dummyY);
            xcview = dummyX;
            ycview = dummyY;
        }

        public void StartHighlightMode() {
            CurrentControl.StartHighlightMode();
        }

        public void StopHighlightMode() {
            CurrentControl.StopHighlightMode();
        }

        public SKCanvas GetCanvas() {
            return CurrentCanvas;
        }

        public bool HasDrawingCancelled() {
            return CurrentControl.HasDrawingCancelledOrRestart();
        }

        /// <summary>
        /// View coordinates are truncated to int, so 12.9 becomes 12 and -0.5 becomes 0. The buffer
        /// index and z value returned by the search are discarded.
        /// </summary>
        public GraphicControlSkiaPointCloud.ZBufferPoint SelectNextZBufferPoint(float xcView, float ycView) {
            int bufferIndexNr;
            int zBufferValue;
            return CurrentControl.SearchNearestPointAtZBuffer((int)xcView, (int)ycView, out bufferIndexNr, out zBufferValue);
        }

        /// <summary>
        /// Measures text with the shared text paint, whose TextSize and alignment stay changed
        /// after the call. Empty text returns 0 by 0 before the paint is touched.
        /// </summary>
        public SizeF MeasureTextSize(double size, String text) {
            if (text.Length == 0) { return new SizeF(0f, 0f); }
            float lineHeightFactor = 1.2f;

            SKPaint paint = SKPaintTextHighQuality;
            paint.TextAlign = SKTextAlign.Left;
            paint.TextSize = (float)size;

            // Only Environment.NewLine counts as a line break, so on Windows a lone line feed
            // leaves the text on the single-line path.
            if (text.Contains(Environment.NewLine)) {
                // Empty entries are dropped, so blank lines add neither width nor height.
                // DrawMultilineString, by contrast, still advances the baseline for them.
                String[] splitText = text.Split(MultiLineDelimiter, StringSplitOptions.RemoveEmptyEntries);
                float lineWidth = 0f;
                float totalHeight = 0f;
                SKRect dummyBounds = new SKRect();
                foreach (String textline in splitText) {
                    string drawText = textline;
                    if (drawText.Length == 0) { drawText = " "; }
                    if (drawText.Length > 0) {
                        float tl = paint.MeasureText(drawText, ref dummyBounds);
                        if (tl > lineWidth) {
                            lineWidth = tl;
                        }
                    }
                    // Each kept line adds a fixed pitch: size 10 with two lines gives 2 × 10 × 1.2
                    // = 24.
                    totalHeight += ((float)size * lineHeightFactor);
                }
                // The width is the widest line's advance width.
                return new SizeF(lineWidth, (float)totalHeight);
            } else {
                SKRect dummyBounds = new SKRect();
                float tl = paint.MeasureText(text, ref dummyBounds);

                // Single lines use the measured glyph bounds instead of the font size, so the
                // height depends on the characters: text with descenders measures taller than text
                // without them.
                return new SizeF(tl, dummyBounds.Height * lineHeightFactor);
            }
        }

        /// <summary>
        /// Draws each line with its baseline at yLoc plus 1.2 × TextSize per preceding line; empty
        /// lines draw nothing but still take up their slot.
        /// </summary>
        private void DrawMultilineString(String group, float xLoc, float yLoc, SKPaint textPaint) {
            String[] splitText = group.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            float xpoint = xLoc;
            float ypoint = yLoc;
            foreach (String textline in splitText) {
                if (textline.Length > 0) { 
                    SKPoint point = new SKPoint();
                    point.X = xpoint;
                    point.Y = ypoint;
                    currentCanvas.DrawText(textline, point, textPaint);
                }
                ypoint += ((textPaint.TextSize) * 1.2f);
            }
        }

        /// <summary>
        /// Radius is in view pixels, and the given paint is used unchanged.
        /// </summary>
        public void DrawPoint(float px, float py, float radius, SKPaint paint) {
            currentCanvas.DrawCircle(px, py, radius, paint);
        }

        /// <summary>
        /// Draws an outline square, not a circle, of side 2 × offset around the projected point.
        /// With offset 3 at view (100, 50) it spans x 97–103 and y 47–53, and the offset stays in
        /// pixels at any zoom.
        /// </summary>
        public void DrawPointWCS(double px, double py, double pz, double offset, Color col, float linewidth = 1f) {
            float xcview, ycview;
            CoordTransformIN(px, py, pz, out xcview, out ycview);
            float calcOffset = (float)offset;
            
            // Alpha 255 makes the square opaque; this rewrites the shared crossHairPaint on every
            // call.
            currentControl.SetColorData(col, crossHairPaint, linewidth, 255);
            currentCanvas.DrawLine(xcview - calcOffset, ycview - calcOffset, xcview + calcOffset, ycview - calcOffset, crossHairPaint);
            currentCanvas.DrawLine(xcview + calcOffset, ycview - calcOffset, xcview + calcOffset, ycview + calcOffset, crossHairPaint);
            currentCanvas.DrawLine(xcview + calcOffset, ycview + calcOffset, xcview - calcOffset, ycview + calcOffset, crossHairPaint);
            currentCanvas.DrawLine(xcview - calcOffset, ycview + calcOffset, xcview - calcOffset, ycview - calcOffset, crossHairPaint);
        }

        /// <summary>
        /// Radius is in pixels; SetColorData first sets color and width on the control's main curve
        /// border paint, and the circle is stroked with it.
        /// </summary>
        public void DrawCircle(float px, float py, float radius, Color col, float linewidth = 1f) {
            currentControl.SetColorData(col, currentControl.MaincurvePaintBorder, linewidth, 255);
            currentCanvas.DrawCircle(px, py, (float)radius, currentControl.MaincurvePaintBorder);
        }

        /// <summary>
        /// Only the center is projected. The radius is used as pixels, so the circle keeps its
        /// screen size when the view scale changes.
        /// </summary>
        public void DrawCircleWCS(double px, double py, double pz, double radius, Color col, float linewidth = 1f) {
            float xcview, ycview;
            CoordTransformIN(px, py, pz, out xcview, out ycview);
            currentControl.SetColorData(col, currentControl.MaincurvePaintBorder, linewidth, 255);
            currentCanvas.DrawCircle(xcview, ycview, (float)radius, currentControl.MaincurvePaintBorder);
        }

        public void DrawLine(float linePAX, float linePAY, float linePEX, float linePEY, Color col, float linewidth = 1f) {
            // With highlighting active, the same line is stroked twice on one paint. The first
            // stroke uses the paint as set by SetColorDataWithoutHighlighting, then SetColorData
            // reconfigures it and the second stroke lands on top, so this order decides what is
            // visible where the two overlap.
            if (currentControl.IsHighlightActive) {
                currentControl.SetColorDataWithoutHighlighting(col, currentControl.MaincurvePaintBorder, linewidth);
                currentCanvas.DrawLine(linePAX, linePAY, linePEX, linePEY, currentControl.MaincurvePaintBorder);

                currentControl.SetColorData(col, currentControl.MaincurvePaintBorder, linewidth, 255);
                currentCanvas.DrawLine(linePAX, linePAY, linePEX, linePEY, currentControl.MaincurvePaintBorder);
            } else {
                currentControl.SetColorData(col, currentControl.MaincurvePaintBorder, linewidth, 255);
                currentCanvas.DrawLine(linePAX, linePAY, linePEX, linePEY, currentControl.MaincurvePaintBorder);
            }
        }

        /// <summary>
        /// Draws with the given paint unchanged and skips highlight handling.
        /// </summary>
        public void DrawLine(float linePAX, float linePAY, float linePEX, float linePEY, SKPaint paint) {
            currentCanvas.DrawLine(linePAX, linePAY, linePEX, linePEY, paint);
        }

        /// <summary>
        /// The points' X and Y are taken as view pixels without projection, and this overload draws
        /// with MaincurvePaintBorderSecond rather than MaincurvePaintBorder.
        /// </summary>
        public void DrawLine(InterfacePointBase pa, InterfacePointBase pe, Color col, float linewidth = 1f) {
            if (currentControl.IsHighlightActive) {
                currentControl.SetColorDataWithoutHighlighting(col, currentControl.MaincurvePaintBorderSecond, linewidth);
                currentCanvas.DrawLine((float)pa.X, (float)pa.Y, (float)pe.X, (float)pe.Y, currentControl.MaincurvePaintBorderSecond);

                currentControl.SetColorData(col, currentControl.MaincurvePaintBorderSecond, linewidth, 255);
                currentCanvas.DrawLine((float)pa.X, (float)pa.Y, (float)pe.X, (float)pe.Y, currentControl.MaincurvePaintBorderSecond);
            } else {
                currentControl.SetColorData(col, currentControl.MaincurvePaintBorderSecond, linewidth, 255);
                currentCanvas.DrawLine((float)pa.X, (float)pa.Y, (float)pe.X, (float)pe.Y, currentControl.MaincurvePaintBorderSecond);
            }
        }

        public void DrawLine(InterfacePointBase pa, InterfacePointBase pe, SKPaint paint) {
            currentCanvas.DrawLine((float)pa.X, (float)pa.Y, (float)pe.X, (float)pe.Y, paint);
        }

        /// <summary>
        /// Strict comparisons count the canvas edges as outside: with width 800, x = 799.5 is
        /// visible but x = 0 and x = 800 are not.
        /// </summary>
        public bool CheckVisibilityWCS(double xc, double yc, double zc) {
            float xcview, ycview;
            CoordTransformIN(xc, yc, zc, out xcview, out ycview);
            return ((xcview > 0f) && (ycview > 0f) && (xcview < currentControl.GetCanvasWidth()) && (ycview < currentControl.GetCanvasHeight()));
        }

        /// <summary>
        /// Projects both ends first, then applies the same single or double stroke rule as the
        /// view-space DrawLine.
        /// </summary>
        public void DrawLineWCS(InterfacePointBase pa, InterfacePointBase pe, Color col, float linewidth = 1f) {
            float xaview = 0f, yaview = 0f, xeview = 0f, yeview = 0f;  //'XView, YView
            CoordTransformIN(pa.X, pa.Y, pa.Z, out xaview, out yaview);
            CoordTransformIN(pe.X, pe.Y, pe.Z, out xeview, out yeview);
            if (currentControl.IsHighlightActive) {
                currentControl.SetColorDataWithoutHighlighting(col, currentControl.MaincurvePaintBorder, linewidth);
                currentCanvas.DrawLine(xaview, yaview, xeview, yeview, currentControl.MaincurvePaintBorder);

                currentControl.SetColorData(col, currentControl.MaincurvePaintBorder, linewidth, 255);
                currentCanvas.DrawLine(xaview, yaview, xeview, yeview, currentControl.MaincurvePaintBorder);
            } else {
                currentControl.SetColorData(col, currentControl.MaincurvePaintBorder, linewidth, 255);
                currentCanvas.DrawLine(xaview, yaview, xeview, yeview, currentControl.MaincurvePaintBorder);
            }
        }

        /// <summary>
        /// Same as the overload above, but the coordinates arrive as six separate values.
        /// </summary>
        public void DrawLineWCS(double pax, double pay, double paz, double pex, double pey, double pez, Color col, float linewidth = 1f) {
            float xaview = 0, yaview = 0, xeview = 0, yeview = 0;  //'XView, YView
            CoordTransformIN(pax, pay, paz, out xaview, out yaview);
            CoordTransformIN(pex, pey, pez, out xeview, out yeview);
            if (currentControl.IsHighlightActive) {
                currentControl.SetColorDataWithoutHighlighting(col, currentControl.MaincurvePaintBorder, linewidth);
                currentCanvas.DrawLine(xaview, yaview, xeview, yeview, currentControl.MaincurvePaintBorder);

                currentControl.SetColorData(col, currentControl.MaincurvePaintBorder, linewidth, 255);
                currentCanvas.DrawLine(xaview, yaview, xeview, yeview, currentControl.MaincurvePaintBorder);
            } else {
                currentControl.SetColorData(col, currentControl.MaincurvePaintBorder, linewidth, 255);
                currentCanvas.DrawLine(xaview, yaview, xeview, yeview, currentControl.MaincurvePaintBorder);
            }
        }

        #region Polyline drawing

        /// <summary>
        /// A single path reused by both polyline methods; each call resets it, so its contents must
        /// not be relied on after the call returns.
        /// </summary>
        SKPath path = new SKPath();

        /// <summary>
        /// Projects each vertex, starts the path at the first one and connects the rest in order,
        /// then closes back to the start so fill and border form a polygon. The method returns true
        /// in every case.
        /// </summary>
        public bool DrawPolylineWCS(GeoObjectPolyline3D polyline, float linewidth, bool drawBorder, SKColor borderColor, bool drawFill, SKColor fillColor) {     
            path.Reset();
            foreach (InterfacePointBase p in polyline.PL) {
                float px_view, py_view;
                CoordTransformIN(p.X, p.Y, p.Z, out px_view, out py_view);
                if (path.IsEmpty) { path.MoveTo(px_view, py_view); } else { path.LineTo(px_view, py_view); }
            }

            path.Close();

            // The fill is drawn before the border so the outline ends up on top of it.
            if (drawFill) {
                // CalculateAlphaChannel(90) yields 2.55 × 10, about 25.5, truncated to alpha 25,
                // so the fill is mostly see-through whatever alpha fillColor carried.
                SKColor fillColorAlpha = new SKColor(fillColor.Red, fillColor.Green, fillColor.Blue, (CalculateAlphaChannel(90)));//transparency 90%
                // Paints are allocated on each call here rather than taken from the shared fields.
                SKPaint fillPaint = new SKPaint {
                    IsAntialias = true,
                    FilterQuality = SKFilterQuality.High,
                    Color = fillColorAlpha,
                    Style = SKPaintStyle.Fill,
                    IsDither = false,
                };
                CurrentCanvas.DrawPath(path, fillPaint);
            }

            if (drawBorder) {
                SKPaint borderPaint = new SKPaint {
                    IsAntialias = true,
                    FilterQuality = SKFilterQuality.High,
                    Color = borderColor,
                    StrokeWidth = linewidth,
                    Style = SKPaintStyle.Stroke,
                    IsDither = false,
                };
                CurrentCanvas.DrawPath(path, borderPaint);
            }

            return true;
        }

        /// <summary>
        /// Treats each point's X and Y as view pixels without projection and ignores Z; fillColor
        /// keeps its own alpha, unlike in DrawPolylineWCS.
        /// </summary>
        public bool DrawPolyline(GeoObjectPolyline polyline, float linewidth, bool drawBorder, SKColor borderColor, bool drawFill, SKColor fillColor) {
            float px_view, py_view;
            SKPaint borderPaint = new SKPaint {
                IsAntialias = true,
                FilterQuality = SKFilterQuality.High,
                Color = borderColor,
                StrokeWidth = linewidth,
                Style = SKPaintStyle.Stroke,
                IsDither = false,
            };
            // Style is left at the paint default, which in SkiaSharp is Fill.
            SKPaint fillPaint = new SKPaint {
                IsAntialias = true,
                FilterQuality = SKFilterQuality.High,
                Color = fillColor,
                IsDither = false,
            };
            path.Reset();
            foreach (GeoPoint p in polyline.PL) {
                px_view = (float)((InterfacePointBase)p).X;
                py_view = (float)((InterfacePointBase)p).Y;
                if (path.IsEmpty) { path.MoveTo(px_view, py_view); } else { path.LineTo(px_view, py_view); }
            }

            path.Close();
            if (drawFill) {
                CurrentCanvas.DrawPath(path, fillPaint);
            }

            if (drawBorder) {
                CurrentCanvas.DrawPath(path, borderPaint);
            }
            return true;
        }

        #endregion

        #region New Drawing Functions

        /// <summary>
        /// Draws a rectangle with its top-left corner at view (xc, yc): an optional blurred shadow,
        /// then a fill with the requested transparency, then an opaque border. It reuses
        /// SKPaintAreaHighQuality and leaves it in stroke style with the border width still set.
        /// </summary>
        public bool DrawShadowRectanglePIXEL(double xc, double yc, double width, double height, Color bordercolor, Color fillcolor, bool drawshadow, Color shadowcolor, double borderwith, double transparency) {
            SKColor borderColor = new SKColor(bordercolor.R, bordercolor.G, bordercolor.B);
            SKColor fillColorAlpha = new SKColor(fillcolor.R, fillcolor.G, fillcolor.B, CalculateAlphaChannel(transparency));
            // Shadow alpha is fixed at 150 of 255 and does not depend on the transparency
            // argument.
            SKColor shadowColor = new SKColor(shadowcolor.R, shadowcolor.G, shadowcolor.B, (byte)(150));

            SKPaint paint = SKPaintAreaHighQuality;
            float xview = (float)xc;
            float yview = (float)yc;

            // shadow
            if (drawshadow) {
                // The blur applies only to the shadow, which is offset 4 pixels right and down.
                // ImageFilter is cleared right after; otherwise the fill and border would be
                // blurred too.
                paint.ImageFilter = ShadowBlurFilter;
                paint.Color = shadowColor;
                paint.Style = SKPaintStyle.Fill;
                float shadowOffset = 4f;
                CurrentCanvas.DrawRect(xview + shadowOffset, yview + shadowOffset, (float)width, (float)height, paint);
            }

            // remove image filter
            paint.ImageFilter = null;

            // fill
            paint.Color = fillColorAlpha;
            paint.Style = SKPaintStyle.Fill;
            CurrentCanvas.DrawRect(xview, yview, (float)width, (float)height, paint);

            // stroke
            paint.Color = borderColor;
            paint.Style = SKPaintStyle.Stroke;
            paint.StrokeWidth = (float)borderwith;
            CurrentCanvas.DrawRect(xview, yview, (float)width, (float)height, paint);            

            return true;
        }

        /// <summary>
        /// Treats (xc, yc) as the top-left of the text: y moves down by textsize because DrawText
        /// places the baseline. For yc 100 and size 12, the first baseline is at 112 and the second
        /// at 126.4. The text color is opaque, and the shared text paint keeps these settings
        /// afterwards.
        /// </summary>
        public bool DrawTextPIXEL(string textstring, double textsize, double xc, double yc, Color textcolor) {
            float xview = (float)xc;
            float yview = (float)yc;

            SKPaint paint = SKPaintTextHighQuality;
            paint.ImageFilter = null;
            paint.TextAlign = SKTextAlign.Left;
            paint.TextSize = (float)textsize;
            paint.Color = new SKColor(textcolor.R, textcolor.G, textcolor.B);
            yview += (float)textsize;
            DrawMultilineString(textstring, xview, yview, paint);

            return true;
        }

        /// <summary>
        /// Maps a transparency percentage to an alpha byte by truncating 2.55 × (100 −
        /// transparency): 100 gives 0, and 90 gives about 25.5, which truncates to 25. Only the
        /// upper bound is clamped; values above 100 are treated as 100.
        /// </summary>
        public byte CalculateAlphaChannel(double transparency) {
            if (transparency > 100) { transparency = 100; }
            return (byte)(2.55 * (100 - transparency));
        }
        #endregion

        #endregion
    }
}
