/*
 * Renders the program's display lists onto a Skia canvas backed by an SKBitmap, converting world
 * coordinates to control pixels and applying color, transparency, line style, highlight and shadow
 * state. PaintSurfaceSkia clears the canvas for the current background and walks the layers
 * through DrawDataSourceLayer. That method sends static lists, the module graphics list and
 * buffered objects into DrawDisplayList, whose DrawEntity either lets each entity draw itself
 * through this canvas or parks it in a module or global on-top list drawn after its layer or after
 * all layers. Current colors, fill and border flags, line width, adaptive modes and the
 * coordinate-system stack are shared fields that the Set methods change between draw calls, so the
 * order of calls decides how later objects look. Colors are cached: setters raise
 * CurrentColorDefinitionChanged, and CheckColorDefinition rebuilds CurrentBorderColor and
 * CurrentFillColor only then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using valtenia.VectorGeometry;
using GeometrieManager;
using WelvaNix;
using drareTra;
using solsaBex;
using galnono;
using zalroRia;
using solvino;
using solvino.lorlaZa.Interfaces;
using SkiaSharp;

namespace lorlaZa {
  /// <summary>
  /// Provides all methods for drawing on a drawing HDC by using Skia.
  /// </summary>
  public class SkiaCanvas : GraphicCanvasDrawingInterface {

    /// <summary>
    /// Expression-bodied, so each access builds a new one-element array; it is the separator used
    /// to split measured text into lines.
    /// </summary>
    private static string[] MultiLineDelimiter => new[] { Environment.NewLine };

    /// <summary>
    /// Skia canvas used for drawing
    /// </summary>
    public SKCanvas InternalCanvas;

    /// <summary>
    /// Own bitmap for displaying
    /// </summary>
    public SKBitmap InternalBitmap;

    /// <summary>
    /// The view that is connected 
    /// </summary>
    public SkiaGraphicDataView ConnectedView;

    /// <summary>
    /// The graphic control which is connected
    /// </summary>
    public garvotor_interface_SkiaControl ConnectedControl;

    /// <summary>
    /// Quality of the drawing, can be normal or high
    /// </summary>
    public static QualityModeDef QualityMode = QualityModeDef.High;

    /// <summary>
    /// Current blend mode
    /// </summary>
    public SKBlendMode CurrentBlendMode = SKBlendMode.SrcOver;

    /// <summary>
    /// Polygon most recently passed to DrawClippingPolyline; null after a call that ended clipping.
    /// </summary>
    GeoObjectPolyline _currentClippingPolygon;

    /// <summary>
    /// Current line width of pen
    /// </summary>
    public double CurrentLineWidth = 1;

    /// <summary>
    /// Colors should be inverted ?
    /// </summary>
    private bool _invertColors;

    /// <summary>
    /// Shadows should be inverted ?
    /// </summary>
    private bool _invertShadows;


    /// <summary>
    /// Current transparency usage
    /// </summary>
    public bool TransparencyActive = true;

    /// <summary>
    /// Paint object for shadow high quality
    /// </summary>
    public SKPaint SKPaintShadowHighQuality;

    #region Paint objects

    /// <summary>
    /// Paint object for lines low quality
    /// </summary>
    public SKPaint SKPaintLineLowQuality;

    /// <summary>
    /// Paint object for lines high quality
    /// </summary>
    public SKPaint SKPaintLineHighQuality;

    /// <summary>
    /// Paint object for areas low quality
    /// </summary>
    public SKPaint SKPaintAreaLowQuality;

    /// <summary>
    /// Paint object for areas high quality
    /// </summary>
    public SKPaint SKPaintAreaHighQuality;

    /// <summary>
    /// Paint object for triangles low quality
    /// </summary>
    public SKPaint SKPaintTriangleLowQuality;

    /// <summary>
    /// Paint object for triangles high quality
    /// </summary>
    public SKPaint SKPaintTriangleHighQuality;

    /// <summary>
    /// Paint object for texts low quality
    /// </summary>
    public SKPaint SKPaintTextLowQuality;

    /// <summary>
    /// Paint object for texts high quality
    /// </summary>
    public SKPaint SKPaintTextHighQuality;

    /// <summary>
    /// Paint object for points low quality
    /// </summary>
    public SKPaint SKPaintPointLowQuality;

    /// <summary>
    /// Paint object for points high quality
    /// </summary>
    public SKPaint SKPaintPointHighQuality;

    /// <summary>
    /// Paint object for bitmaps low quality
    /// </summary>
    public SKPaint SKPaintBitmapLowQuality;

    /// <summary>
    /// Paint object for bitmaps high quality
    /// </summary>
    public SKPaint SKPaintBitmapHighQuality;

    #endregion

    /// <summary>
    /// Static paint used only by the static MeasureText, which sets its TextSize to 10 and measures
    /// with a clone at 10000, so the size given here is only a starting value.
    /// </summary>
    private static SKPaint SKPaintTextMeasure = new SKPaint {
      Color = SKColors.Black,
      Style = SKPaintStyle.Fill,
      TextAlign = SKTextAlign.Left,
      TextEncoding = SKTextEncoding.Utf16,
      TextSize = 10
    };


    /// <summary>
    /// Current paint object for the path
    /// </summary>
    public SKPaint CurrentPathPaint;

    /// <summary>
    /// Current original border color defined by user
    /// </summary>
    public Color CurrentOriginalBorderColor;

    /// <summary>
    /// Current original fill color defined by user
    /// </summary>
    public Color CurrentOriginalFillColor;

    /// <summary>
    /// Current pen GARVOTOR
    /// </summary>
    public garvotor_PenBase CurrentPenGARVOTOR;

    /// <summary>
    /// The ColorDefinition has Changed, CheckColorDefinition is necessary
    /// </summary>
    public bool CurrentColorDefinitionChanged;

    /// <summary>
    /// Color of border, calculated with CheckColorDefinition
    /// </summary>
    public SKColor CurrentBorderColor;

    /// <summary>
    /// Color of fill, calculated with CheckColorDefinition
    /// </summary>
    public SKColor CurrentFillColor;

    /// <summary>
    /// Current adaptive size mode
    /// </summary>
    public bool CurrentUseAdaptiveSizeMode;

    /// <summary>
    /// Current adaptive text mode
    /// </summary>
    public bool CurrentUseAdaptiveTextMode;

    /// <summary>
    /// Current triangle mode height
    /// </summary>
    public displayListTriangleModeHeight CurrentTriangleModeHeight;

    /// <summary>
    /// Current transparency mode
    /// </summary>
    public displayListTransparencyPercent CurrentTransparencyPercent;

    /// <summary>
    /// Current mode 3D
    /// </summary>
    public displayListMode3D.ModeDef CurrentMode3D;

    /// <summary>
    /// When set and a module on-top list exists, DrawEntity diverts each following entity into that
    /// list instead of drawing it; DrawDataSourceLayer and DrawDisplayList reset it to false.
    /// </summary>
    public bool DrawOnTopModuleActive = false;

    /// <summary>
    /// Same as DrawOnTopModuleActive for the global on-top list, which PaintSurfaceSkia draws after
    /// all layers.
    /// </summary>
    public bool DrawOnTopGlobalActive = false;

    /// <summary>
    /// Read by the color and paint setup methods; together with HighlightModeUseBlur it forces
    /// alphas of 235 for borders and 120 for fills and swaps in the blur filter or the highlight
    /// shader.
    /// </summary>
    public bool HighlightModeActive;

    public bool HighlightModeUseBlur;

    /// <summary>
    /// Copied from each display list's IsDraggingActive when DrawDisplayList starts and reported
    /// through IsDraggingModeActive.
    /// </summary>
    public bool DraggingModeActive;

    /// <summary>
    /// Set by ActivateTransparancyCheck and cleared at the end of each CheckColorDefinition(int,
    /// bool) call, so a re-check request covers only the next color evaluation.
    /// </summary>
    private bool _checkForTransparencyChange;


    /// <summary>
    /// Reported by IsOverlayActive and IsBackgroundOverlayActive; SetOverlayMode writes the first
    /// one.
    /// </summary>
    public bool ChangesBlockedByOverlayMode;
    public bool ChangesBlockedByBackgroundOverlayMode;

    /// <summary>
    /// Current state of fill mode
    /// </summary>
    public bool CurrentFillMode;

    public bool UseGeometrySizeControl;

    public enum InsideCheckTypedef {
      NoCheck,
      FastCheck,
      AccurateCheck
    }

    public InsideCheckTypedef UseInsideCheckType;

    /// <summary>
    /// Turned on by DrawShadowON and off by DrawShadowOFF; DrawPolylinePIXEL, DrawCirclePIXEL and
    /// the coordinate overload of DrawLinePIXEL draw an offset shadow copy while it is set.
    /// </summary>
    private bool GlobalShadowActive;

    /// <summary>
    /// Counts points drawn during one redraw; PaintSurfaceSkia resets it and both DrawPointDiameter
    /// overloads increment it.
    /// </summary>
    private int PointDrawnCounter;

    /// <summary>
    /// Insertion point reused for every DrawText call in both DrawStringLocal overloads; each
    /// writes X and Y before drawing, and the segment overload leaves the previous X in place for a
    /// matrix point outside 1 to 9.
    /// </summary>
    private SKPoint textInsertPoint;

    /// <summary>
    /// Screen coordinates of the three triangle corners, written by DrawTriangleLocal on each call
    /// and read only within that call.
    /// </summary>
    private float triangle_xcfV1;
    private float triangle_ycfV1;
    private float triangle_xcfV2;
    private float triangle_ycfV2;
    private float triangle_xcfV3;
    private float triangle_ycfV3;
    /// <summary>
    /// Longest screen edge of the current triangle in pixels; DrawTriangleLocal chooses pixel,
    /// point-polygon or path drawing from it.
    /// </summary>
    private float checktrianglesize;

    /// <summary>
    /// Colors in effect before the first SetHighlightColorDefinitions call, put back by
    /// RemoveHighlightColorDefinitions.
    /// </summary>
    public Color SavedOriginalBorderColor;
    public Color SavedOriginalFillColor;

    /// <summary>
    /// Shared path rebuilt by each path-drawing method; every user calls Reset before adding
    /// points, so no geometry carries over from one object to the next.
    /// </summary>
    private SKPath curveDrawPath = new SKPath();

    /// <summary>
    /// Blur with sigma 3 in both directions, attached to the shadow paint by DrawShadowON and to
    /// the area paint for rectangle shadows.
    /// </summary>
    private SKImageFilter ShadowBlurFilter = SKImageFilter.CreateBlur(3, 3);

    private SKColor GlobalShadowColor = SKColors.Black;

    /// <summary>
    /// Stored by DrawShadowON next to GlobalShadowColor, which already carries the matching alpha.
    /// </summary>
    private double GlobalShadowTransparency = 50;

    /// <summary>
    /// Four slots so the point polygon for small triangles ends on its first corner and closes;
    /// THREEtrianglepoints feeds the closed path used for larger triangles.
    /// </summary>
    private SKPoint[] FOURtrianglepoints = new SKPoint[4];

    private SKPoint[] THREEtrianglepoints = new SKPoint[3];

    /// <summary>
    /// Path reused by DrawTriangleLocal; the two container methods set its convexity to Convex
    /// before drawing.
    /// </summary>
    private SKPath trianglepath = new SKPath();


    /// <summary>
    /// Leaves InternalCanvas and InternalBitmap null, so SetCanvas has to be called before any draw
    /// method touches the canvas.
    /// </summary>
    public SkiaCanvas() {
      InitPaintObjects();
      return;
    }

    /// <summary>
    /// Wraps the given bitmap in a new canvas; drawing lands in the caller's bitmap.
    /// </summary>
    public SkiaCanvas(SKBitmap bitmap) {
      InternalBitmap = bitmap;
      InternalCanvas = new SKCanvas(InternalBitmap);
      InitPaintObjects();
      return;
    }

    public SkiaCanvas(garvotor_interface_SkiaControl control) {
      ConnectedControl = control;
      // The bitmap is sized to the control once, premultiplied BGRA; DrawTriangleLocal and the
      // height-mode rasterizer write into this pixel layout directly, and a later resize of the
      // control does not change it.
      InternalBitmap =
        new SKBitmap(ConnectedControl.GetGraphicControl().Width, ConnectedControl.GetGraphicControl().Height,
          SKColorType.Bgra8888, SKAlphaType.Premul);
      InternalCanvas = new SKCanvas(InternalBitmap);
      InitPaintObjects();
      return;
    }


    public void DrawDirectToBitmap() {
      //Locking the resource so that it is not updated before Unlocking original bitmap.

      lock (InternalCanvas) {
        // Locking on the canvas object serializes callers that lock on the same canvas, such as
        // concurrent calls of this method, so two redraws do not interleave on it.
        PaintSurfaceSkia();
      }
    }

    /// <summary>
    /// Returns the padded size of a text block in world units: the font size is scaled into pixels
    /// with WorldToViewScale, measured, padded, and divided back by the same scale. For size 2 at
    /// scale 5 one line gives TextSize 10 and a height of 10 * 1.2 + 10 * 0.3 = 15 px, returned as
    /// 3.
    /// </summary>
    public SizeF MeasureTextViewRelated(double size, string text) {
      // Empty text returns a zero size before any paint is touched; null text throws on the Length
      // access.
      if (text.Length == 0) {
        return new SizeF(0, 0);
      }

      float multiLineFactor = 1.2f;
      float textWidth = 0;
      float textHeight = 0;
      var rect = new SKRect();
      // Measures with the shared high-quality text paint and leaves its TextAlign and TextSize
      // changed, which is why the draw methods set TextSize again before drawing text.
      var paint = SKPaintTextHighQuality;
      paint.TextAlign = SKTextAlign.Left;

      //actual position
      paint.TextSize = (float) (size * ConnectedView.WorldToViewScale);
      if (text.Contains(Environment.NewLine)) {
        // RemoveEmptyEntries drops blank lines, so they add no height here, whereas
        // DrawStringLocal splits with None and advances one line step for each blank line.
        string[] textList = text.Split(MultiLineDelimiter, StringSplitOptions.RemoveEmptyEntries);
        foreach (string str in textList) {
          string measureStr = str;
          if (measureStr.Length == 0) {
            measureStr = "||";
          }

          if (measureStr.Length > 0) {
            float width = paint.MeasureText(measureStr, ref rect);

            if (width > textWidth) {
              textWidth = width;
            }
          }

          // Each line adds TextSize * 1.2, the same line step DrawStringLocal uses; the width is
          // that of the widest line.
          textHeight += paint.TextSize * multiLineFactor;
        }
      }
      else {
        textWidth = paint.MeasureText(text, ref rect);
        textHeight += paint.TextSize * multiLineFactor;
      }

      // Padding: a quarter of the font size times 2.2 is added to the width and 0.3 of the font
      // size to the height.
      float charSize = paint.TextSize / 4;
      textWidth += charSize * 2.2f;
      textHeight += paint.TextSize * 0.3f;
      // Dividing by the view scale turns the pixel measurement back into world units.
      return new SizeF(textWidth / (float) ConnectedView.WorldToViewScale,
        textHeight / (float) ConnectedView.WorldToViewScale);
    }

    /// <summary>
    /// World-size measurement without padding; the line height comes from the measured glyph
    /// bounds.
    /// </summary>
    public static SizeF MeasureTextWCS(double size, string text) {
      return MeasureText(size, text, false, out _);
    }

    /// <summary>
    /// Overload that discards the offset.
    /// </summary>
    public static SizeF
      MeasureTextWithOffset(double size, string
        text)
    {
      return MeasureTextWithOffset(size, text, out _);
    }

    /// <summary>
    /// World-unit measurement with the same padding MeasureTextViewRelated adds, returning in
    /// textOffset a horizontal inset of a quarter of the font size.
    /// </summary>
    public static SizeF MeasureTextWithOffset(double size, string text, out SizeF textOffset) {
      return MeasureText(size, text, true, out textOffset);
    }

    /// <summary>
    /// Measurement does not depend on a view: widths are taken at a font size of 10000, divided by
    /// 1000 to give the width at size 10, and then divided by worldFactor = 10 / size. For size 20
    /// worldFactor is 0.5, so with offsets one line's height 10 * 1.2 + 3 = 15 is returned as 30,
    /// the width padding 5.5 becomes 11 and the offset 2.5 becomes 5.
    /// </summary>
    private static SizeF MeasureText(double size, string text, bool doMeasureOffset, out SizeF textOffset) {
      textOffset = new SizeF(0, 0);
      if (text.Length == 0) {
        return new SizeF(0, 0);
      }

      float multiLineFactor = 1.2f;
      float baseSize = 10;
      float factor = 1000;

      float basetextsize = baseSize * factor; //10 works better for special fonts
      float textWidth = 0;
      float textWidthNew = 0;
      float textHeight = 0;
      var rect = new SKRect();
      var paint = SKPaintTextMeasure;
      paint.TextAlign = SKTextAlign.Left;
      paint.TextSize = baseSize; //Mindestens 10 somst wird keine sinnvolle Höhe gemessen
      // The clone at 10000 supplies the widths and glyph heights; the base paint keeps size 10 for
      // the offset and padding terms. Each call allocates this clone.
      var paintNew = paint.Clone();
      paintNew.TextSize = basetextsize;
      float currentOffset = 0;
      float textOffsetX = 0;
      float textOffsetY = 0;
      // With offsets the line height is the fixed size 10 and the X inset is 2.5; without them
      // currentOffset is replaced per line by the measured glyph height.
      if (doMeasureOffset) {
        textOffsetX = paint.TextSize / 4;
        currentOffset = paint.TextSize;
      }

      // Ratio between the measuring size and the requested size; every result is divided by it. A
      // size of 0 makes the ratio infinite, so all results come out as 0.
      float worldFactor = baseSize / (float) size;
      //actual position
      if (text.Contains(Environment.NewLine)) {
        string[] textList = text.Split(MultiLineDelimiter, StringSplitOptions.RemoveEmptyEntries);
        foreach (string str in textList) {
          string measureStr = str;
          if (measureStr.Length == 0) {
            measureStr = "||";
          }

          if (measureStr.Length > 0) {
            textWidthNew = paintNew.MeasureText(measureStr, ref rect);
            textWidthNew /= factor;
            if (textWidthNew > textWidth) {
              textWidth = textWidthNew;
            }
          }

          // rect holds the bounds of the last string measured at 10000, so its height divided by
          // factor is that line's ink height at size 10.
          if (!doMeasureOffset) {
            currentOffset = rect.Height / factor;
          }

          textHeight += currentOffset * multiLineFactor;
        }
      }
      else {
        textWidth = paintNew.MeasureText(text, ref rect);
        textWidth /= factor;
        if (!doMeasureOffset) {
          currentOffset = rect.Height / factor;
        }

        textHeight += currentOffset * multiLineFactor;
      }

      // Padding in size-10 units, scaled with everything else by worldFactor.
      if (doMeasureOffset) {
        textWidth += (paint.TextSize / 4) * 2.2f;
        textHeight += paint.TextSize * 0.3f;
      }

      // textOffsetY stays 0, so only the X part of the offset can be non-zero.
      textOffset = new SizeF((float) (textOffsetX / worldFactor),
        (float) (textOffsetY / worldFactor));
      return new SizeF((float) (textWidth / worldFactor), (float) (textHeight / worldFactor));
    }

    /// <summary>
    /// Overload that discards the offset.
    /// </summary>
    public SizeF MeasureTextSize(double size, string text) {
      return MeasureTextSize(size, text, out _);
    }

    /// <summary>
    /// Pixel measurement for drawing: the font size is multiplied by the view's ViewTextSizeFactor,
    /// results stay in pixels, and textOffset.Width is a quarter of that font size, which the
    /// highlight rectangles subtract so they start left of the text.
    /// </summary>
    public SizeF MeasureTextSize(double size, string text, out SizeF textOffset) {
      textOffset = new SizeF(0, 0);
      if (text.Length == 0) {
        return new SizeF(0, 0);
      }

      float multiLineFactor = 1.2f;
      float textWidth = 0;
      float textHeight = 0;
      var rect = new SKRect();
      var paint = SKPaintTextHighQuality;
      paint.TextAlign = SKTextAlign.Left;
      // Reads the view's text factor, so ConnectedView must be set even for measuring.
      float viewtextsizefactor = ConnectedView.ViewTextSizeFactor;
      //actual position
      paint.TextSize = (float) size * viewtextsizefactor;
      if (text.Contains(Environment.NewLine)) {
        string[] textList = text.Split(MultiLineDelimiter, StringSplitOptions.RemoveEmptyEntries);
        foreach (string str in textList) {
          string measureStr = str;
          if (measureStr.Length == 0) {
            measureStr = "||";
          }

          if (measureStr.Length > 0) {
            float width = paint.MeasureText(measureStr, ref rect);
            if (width > textWidth) {
              textWidth = width;
            }
          }

          textHeight += paint.TextSize * multiLineFactor;
        }
      }
      else {
        textWidth = paint.MeasureText(text, ref rect);
        textHeight += paint.TextSize * multiLineFactor;
      }

      // Example: size 20 with factor 1 gives charSize 5, a width padding of 11 and a height
      // padding of 6 on top of 24 px per line.
      float charSize = paint.TextSize / 4;
      textWidth += charSize * 2.2f;
      float textOffsetX = charSize;
      float textOffsetY = 0;
      textHeight += paint.TextSize * 0.3f;
      textOffset = new SizeF(textOffsetX, textOffsetY);
      return new SizeF(textWidth, textHeight);
    }

    /// <summary>
    /// Copies the control's bounding box in view coordinates into the caller's extents object.
    /// </summary>
    public void GetScreenExtentsPIXEL(graphicDataSourceModule.Extents2D extents) {
      extents.SetByOther(ConnectedView.BoundingBoxControlVCS);
    }

    /// <summary>
    /// This and the next three interface members throw NotSupportedException on this canvas.
    /// </summary>
    public bool ObjectVisibleByExtents(bool value) {
      throw new NotSupportedException();
    }

    public bool ObjectVisibleByLayer(bool value) {
      throw new NotSupportedException();
    }

    public bool ObjectVisibleBySettings(bool value) {
      throw new NotSupportedException();
    }

    public bool ObjectSelectable(bool value) {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Draws a list straight onto the canvas with no on-top lists and the view's visibility check
    /// switched off, so entities that would otherwise be parked for later are drawn in place.
    /// </summary>
    public void DrawDirectToCanvas(localDisplayList GL, bool cancelCheckActive = true) {
      DrawDisplayList(GL, null, null, false, false, cancelCheckActive);
    }


    /// <summary>
    /// Inverts a color only when every channel lies within 4 of the current background, so colors
    /// that would disappear on it are flipped. On black, (3, 0, 2) becomes (252, 255, 253) while
    /// (10, 0, 0) stays as it is.
    /// </summary>
    private void CheckAndInvertColorValues(ref byte red, ref byte green, ref byte blue) {
      if (Math.Abs(red - _backGroundColor_R) < 5) {
        if (Math.Abs(green - _backGroundColor_G) < 5) {
          if (Math.Abs(blue - _backGroundColor_B) < 5) {
            red = (byte) (255 - red);
            green = (byte) (255 - green);
            blue = (byte) (255 - blue);
          }
        }
      }
    }

    /// <summary>
    /// Background of the current pass, set by PaintSurfaceSkia and compared against by
    /// CheckAndInvertColorValues.
    /// </summary>
    private byte _backGroundColor_R = 255;
    private byte _backGroundColor_G = 255;
    private byte _backGroundColor_B = 255;


    /// <summary>
    /// Handler of the paint 
    /// Draws the complete objects in the canvas / graphic control
    /// </summary>
    internal void PaintSurfaceSkia() {
      // Each branch clears to the background and sets the inversion flags: printing and
      // transparent output keep colors as given, black inverts colors and shadows, dark gray
      // inverts colors only, anything else is treated as white.
      if (ConnectedView.BackgroundMode == SkiaGraphicDataView.BackgroundModes.Printing) {
        _backGroundColor_R = 255;
        _backGroundColor_G = 255;
        _backGroundColor_B = 255;
        InternalCanvas.Clear(SKColors.White);
        _invertColors = false;
        _invertShadows = false;
      } else if (ConnectedView.BackgroundMode == SkiaGraphicDataView.BackgroundModes.Transparent) {
        _backGroundColor_R = 255;
        _backGroundColor_G = 255;
        _backGroundColor_B = 255;
        // Transparent output clears to white with zero alpha and still compares colors against
        // white.
        InternalCanvas.Clear(SKColors.White.WithAlpha(0));
        _invertColors = false;
        _invertShadows = false;
      } else if (graphicDataSource.GraphicControlBackColor == graphicDataSource._GraphicControlBackColor.Black) {
        // RestoreToCount with a count below 1 unwinds every pending Save, dropping clips and
        // transforms left from earlier drawing; the printing and transparent branches do not do
        // this.
        InternalCanvas.RestoreToCount(-1);
        _backGroundColor_R = 0;
        _backGroundColor_G = 0;
        _backGroundColor_B = 0;
        InternalCanvas.Clear(SKColors.Black);
        _invertColors = true;
        _invertShadows = true;
      } else if (graphicDataSource.GraphicControlBackColor == graphicDataSource._GraphicControlBackColor.DarkGray) {
        InternalCanvas.RestoreToCount(-1);
        _backGroundColor_R = 33;
        _backGroundColor_G = 40;
        _backGroundColor_B = 48;
        InternalCanvas.Clear(new SKColor(_backGroundColor_R, _backGroundColor_G, _backGroundColor_B));
        _invertColors = true;
        _invertShadows = false;
      } else {
        InternalCanvas.RestoreToCount(-1);
        _backGroundColor_R = 255;
        _backGroundColor_G = 255;
        _backGroundColor_B = 255;
        InternalCanvas.Clear(SKColors.White);
        _invertColors = false;
        _invertShadows = false;
      }

      // GraphicConnection pre work within the redraw
      ConnectedView.GraphicConnection.UpdateCurrentDrawOrder();

      //globalDisplaylistOnTop
      localDisplayList globalDisplaylistOnTop = new localDisplayListImplementation();

      // start redraw
      TriangleDrawnCounter = 0;
      // Both draw counters restart for each full redraw.
      PointDrawnCounter = 0;
      // Layers come in the order GraphicConnection reports after UpdateCurrentDrawOrder; a cancel
      // or restart request stops the loop between layers.
      foreach (IGraphicDataSourceLayer layer in ConnectedView.GraphicConnection.GetModuleListByOrderMode()) {
        if (ConnectedControl.DrawingCancelledOrRestart()) {
          break;
        }

        DrawDataSourceLayer(layer, globalDisplaylistOnTop);
      }

      //Draw globalDisplaylistOnTop last
      if (!ConnectedControl.DrawingCancelledOrRestart()) {
        if (globalDisplaylistOnTop.listOfObjects.Count > 0) {
          bool ret =
            DrawDisplayList(globalDisplaylistOnTop, null, null, true, true);
        }
      }
    }


    /// <summary>
    /// Draws a data source layer to the device context
    /// </summary>
    /// <param name="layer">object implementing the data source layer interface</param>
    public void DrawDataSourceLayer(IGraphicDataSourceLayer layer, localDisplayList globalDisplaylistOnTop) {
      // On-top list for this layer only, drawn at the end of the method.
      var moduleDisplaylistOnTop = new localDisplayListImplementation();
      
      // State is reset per layer so nothing one layer set carries into the next: highlight,
      // dragging, adaptive modes, on-top flags, coordinate-system stack, line style, transparency,
      // border-only mode and a width of 0.001 world units, which CalculateLocalDrawingLineWidth
      // raises to 1 px on screen.
      SetHighlightMode(false);
      SetDraggingMode(false);
      ResetAdaptiveModes();

      DrawOnTopModuleActive = false;
      DrawOnTopGlobalActive = false;

      ConnectedView.CoordsysStack.Clear();

      CurrentLineStyle = null;

      TransparencyActive = true;

      SetCurrentBorderFillMode(bordermode: true, fillmode: false);

      CurrentLineWidth = 0.001;
      CurrentMode3D = displayListMode3D.ModeDef.AddTriangulationAllways;

      // Module layers draw their static lists, then the module graphics list, then buffered
      // objects; a cancel between steps returns early and also skips the on-top drawing at the
      // end.
      if (layer is graphicDataSourceModule moduleLayer) {
        // handle static display lists
        foreach (localDisplayList displayList in moduleLayer.StaticDisplayLists) {
          if (ConnectedControl.DrawingCancelledOrRestart()) {
            return;
          }

          // Static lists use the default flags, so the view's visibility check is active for them.
          bool ret = DrawDisplayList(displayList, moduleDisplaylistOnTop, globalDisplaylistOnTop);
        }

        // The module graphics list that follows is drawn with the view's visibility check switched
        // off.
        if (ConnectedControl.DrawingCancelledOrRestart()) {
          return;
        }

        // handle module graphics display list
        bool retMGL = DrawDisplayList(moduleLayer.MGL, moduleDisplaylistOnTop, globalDisplaylistOnTop, true, false);


        // Indexes of buffered objects that asked for removal; they are removed after the loop so
        // the loop's indexes stay valid.
        var moduleBufferedIndexesForRemove = new List<int>();
          // Sorting first makes the draw order follow SortBufferedObjects rather than insertion
          // order.
          moduleLayer.SortBufferedObjects();
          // handle buffered objects

          for (int index = 0; index < moduleLayer.ListOfBufferedObjects.Count; index++) {
            if (ConnectedControl.DrawingCancelledOrRestart()) {
              return;
            }

            var buffered = moduleLayer.ListOfBufferedObjects[index];
            bool removeNextTime;
            // False means the object is in the recycle bin and is kept; true with removeNextTime
            // set means it was not drawn and must leave the layer.
            bool ret = DrawBufferedObject(buffered, moduleDisplaylistOnTop, globalDisplaylistOnTop, out removeNextTime);
            if (ret) {
              if (removeNextTime) {
                //unregister the buffered object from views, only used for 3d buffered
                var dataBuffer = buffered.GetDrawDataBuffer();
                // Its 3D connections are told to unregister from the views before the object is
                // dropped.
                if (dataBuffer.ConnectionList3D != null) {
                  foreach (displayBufferedObjectConnection3D connection3D in dataBuffer.ConnectionList3D) {
                    connection3D.RegisterAtViewsAsRemoved();
                  }
                }

                moduleBufferedIndexesForRemove.Add(index);
              }
            }
          }

          // In printing mode the layer's printing list is appended to the global on-top list, so
          // it prints after every layer.
          if (ConnectedView.BackgroundMode == SkiaGraphicDataView.BackgroundModes.Printing) {
            if (moduleLayer.PrintingModuleDisplayList != null) {
              displayObjectList list = globalDisplaylistOnTop.AddDisplayList(moduleLayer.PrintingModuleDisplayList);
            }
          }

          // Removing from the highest index down keeps lower indexes pointing at the same objects:
          // for [1, 4], index 4 goes first, then 1.
          for (int i = moduleBufferedIndexesForRemove.Count - 1; i >= 0; i--) {
            moduleLayer.ListOfBufferedObjects.RemoveAt(moduleBufferedIndexesForRemove[i]);
          }
      }
      else if (layer is displayBufferedObject) //drawn and removed instantly
      {
        // A buffered object acting as its own layer is drawn once; if it asks for removal, it is
        // taken out of the first module, in default draw order, whose buffered list holds it.
        var buffered = layer as displayBufferedObject;
        bool removeNextTime = false;
        // handle buffered objects
        if (ConnectedControl.DrawingCancelledOrRestart()) {
          return;
        }

        bool ret = DrawBufferedObject(buffered, moduleDisplaylistOnTop, globalDisplaylistOnTop, out removeNextTime);
        if (ret) {
          if (removeNextTime) {
            //remove from layer
            foreach (IGraphicDataSourceLayer gl in ConnectedView.GraphicConnection.GetModuleListInDefaultDrawOrder()) {
              if (gl is graphicDataSourceModule gm) {
                if (gm.ListOfBufferedObjects.Contains(buffered)) {
                  gm.ListOfBufferedObjects.Remove(buffered);
                  break;
                }
              }
            }
          }
        }
      }

      //Draw moduleDisplaylistOnTop last
      if (ConnectedControl.DrawingCancelledOrRestart()) {
        return;
      }
      // Entities diverted during this layer are drawn last, with no on-top lists so they are
      // painted rather than collected again.
      if (moduleDisplaylistOnTop.listOfObjects.Count > 0) {
        DrawDisplayList(moduleDisplaylistOnTop,null, null, true, true);
      }
    }


    /// <summary>
    /// Draws one buffered GL object
    /// </summary>
    /// <param name="buffered">buffered object</param>
    /// <param name="removeNextTime">the buffered object should be removed next time if true</param>
    public bool DrawBufferedObject(displayBufferedObject buffered, localDisplayList moduleDisplaylistOnTop, localDisplayList globalDisplaylistOnTop, out bool removeNextTime) {
      // Returns false only for objects in the recycle bin; otherwise true, whether or not anything
      // turned out visible and was drawn.
      removeNextTime = false;
      var dataBuffer = buffered.GetDrawDataBuffer();
      if (dataBuffer.IsInRecycleBin) {
        return false;
      }

      // An object flagged RemoveNextTime is not redrawn; the flag goes out so the caller drops it
      // from its layer.
      if (dataBuffer.RemoveNextTime) {
        removeNextTime = true; // remove from layer
      }
      else {
        // make sure the data buffer is up to date before starting draw
        dataBuffer.CheckAndRedraw(buffered.ConnectedObject);
        // draw if visible
        if (dataBuffer.GetIsCurrentVisible()) {
          // CheckAndRedraw has already brought the buffer up to date before visibility is read.
          // Objects with their own transparency switch the global transparency to their value for
          // this draw and restore it afterwards, so other objects keep the earlier setting.
          if (dataBuffer.DrawWithTransparency) {
            // for constructed items like dimensions with boundingbox - draw in loop from item to first item in that draw loop
            graphicDataSource.SaveAndEnableGlobalTransparency(dataBuffer
              .TransparencyValue);
            bool ret = DrawDisplayList(dataBuffer.OwnGL2D, moduleDisplaylistOnTop, globalDisplaylistOnTop);
            graphicDataSource.RestoreGlobalTransparency();
          }
          else {
            // simple - draw in loop from item to first item in that draw loop
            bool ret = DrawDisplayList(dataBuffer.OwnGL2D, moduleDisplaylistOnTop, globalDisplaylistOnTop);
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Draws the display list object in the device context
    /// </summary>
    public bool DrawDisplayList(localDisplayList displayList) {
      // Public entry without on-top lists: entities are drawn in place and the visibility check is
      // active.
      return DrawDisplayList(displayList, null, null);
    }

    private bool DrawDisplayList(localDisplayList displayList,localDisplayList moduleDisplaylistOnTop, localDisplayList globalDisplaylistOnTop, bool performObjectCheck = true, bool performVisibilityCheck = true, bool cancelCheckActive = true) {
      // Null and empty lists return false without changing any state; every other path returns
      // true, including a cancel and any exception caught below.
      if (displayList == null) {
        return false;
      }

      if (displayList.listOfObjects.Count == 0) {
        return false;
      }

      try {
        // Sets the view's extents visibility check for this list; it stays that way until the next
        // list sets it.
        if (performVisibilityCheck) {
          ConnectedView.ExtentsViewWCS.SetVisibilityCheckActive();
        }
        else {
          ConnectedView.ExtentsViewWCS.SetVisibilityCheckInActive();
        }

        // Per-list reset before the first entity: dragging from the list, adaptive modes off,
        // colors marked for recomputation, no height mode, transparency allowed, border only and
        // width 0.001.
        SetDraggingMode(displayList.IsDraggingActive);
        ResetAdaptiveModes();

        CurrentColorDefinitionChanged = true; // for caching results, otherwise alpha channel is not calculated alway's
        CurrentTriangleModeHeight = null;
        TransparencyActive = true;

        SetCurrentBorderFillMode(bordermode: true, fillmode: false);

        CurrentLineWidth = 0.001;

        DrawOnTopModuleActive = false;
        DrawOnTopGlobalActive = false;
        // Kept so GetModuleDisplaylistOnTop and GetGlobalDisplaylistOnTop can hand the same lists
        // to nested draws through DrawSingleDisplayListEntity.
        ParameterModuleDisplaylistOnTop = moduleDisplaylistOnTop;
        ParameterGlobalDisplaylistOnTop = globalDisplaylistOnTop;

        // iterate through list and draw all objects
        for (int index = 0; index < displayList.listOfObjects.Count; index++) {
          // Cancel is polled before each entity; on cancel the method stops and still returns
          // true.
          if (cancelCheckActive) {
            if (ConnectedControl.DrawingCancelledOrRestart()) {
              return true;
            }
          }

          displayListVisibleObjectBase obj = displayList.listOfObjects[index];

          // DrawEntity either draws the object or parks it in one of the on-top lists.
          DrawEntity(obj, moduleDisplaylistOnTop, globalDisplaylistOnTop);
        }
      }
      catch (Exception) {
      }

      return true;
    }


    /// <summary>
    /// Draws a single display list entity
    /// </summary>
    /// <param name="entity">the display list entity</param>
    /// <param name="canvas">the calling objects reference</param>
    public bool DrawSingleDisplayListEntity(displayListVisibleObjectBase entity, GraphicCanvasDrawingInterface canvas) {
      // call call the draw method of the object
      DrawEntity(entity, canvas.GetModuleDisplaylistOnTop(), canvas.GetGlobalDisplaylistOnTop());

      // Returns true even when DrawEntity skipped or parked the entity; the on-top lists come from
      // the given canvas, so nested entities share its current lists.
      return true;
    }

    /// <summary>
    /// Draws the entity if it is in a visible layer and is visible by settings
    /// </summary>
    /// <param name="obj">the entity</param>
    /// <param name="moduleDisplaylistOnTop">display list collecting module objects drawn on top</param>
    /// <param name="globalDisplaylistOnTop">display list collecting global objects drawn on top</param>
    private void DrawEntity(displayListVisibleObjectBase obj, localDisplayList moduleDisplaylistOnTop, localDisplayList globalDisplaylistOnTop) {
      // Entities hidden by the view settings are marked not drawn and skip every other step.
      if (!ConnectedView.CheckVisibleBySettings(obj)) {
        obj.SetIsVisibleAndDrawn(false);
        return;
      }

      // Diversion happens only when a module list was supplied: with DrawOnTopModuleActive every
      // entity goes there, and text flagged as on-top first gets the current original fill color
      // as its standard color.
      if (moduleDisplaylistOnTop != null) {
        if (DrawOnTopModuleActive) {
          moduleDisplaylistOnTop.listOfObjects.Add(obj);
          return;
        }

        if (obj.IsTextOnTop()) {
          obj.SetTextOnStandardColor(CurrentOriginalFillColor);
          moduleDisplaylistOnTop.listOfObjects.Add(obj);
          return;
        }
      }

      //global
      if (globalDisplaylistOnTop != null) {
        // The global list is checked after the module one, so with both flags set an entity goes
        // to the module list.
        if (DrawOnTopGlobalActive) {
          globalDisplaylistOnTop.listOfObjects.Add(obj);
          return;
        }
      }


      // The object draws itself through this canvas; on success the modes in force are stored on
      // it along with its drawn flag, on failure only the flag is cleared.
      if (obj.DrawToDrawingCanvas(this)) {
        obj.SetIsVisibleAndDrawn(true);
        obj.SetIsBorderMode(CurrentBorderMode);
        obj.SetIsFillMode(CurrentFillMode);
        obj.SetIsAdaptiveSizeMode(CurrentUseAdaptiveSizeMode);
        obj.SetIsAdaptiveTextMode(CurrentUseAdaptiveTextMode);
      }
      else {
        obj.SetIsVisibleAndDrawn(false);
      }
    }

    public void ResetAdaptiveModes() {
      CurrentUseAdaptiveSizeMode = false;
      CurrentUseAdaptiveTextMode = false;
    }

    /// <summary>
    /// Converts the global transparency percentage into an alpha byte: 0 % gives 255, 30 % gives
    /// 178 (178.5 truncated), and anything above 100 % is clamped to alpha 0.
    /// </summary>
    public byte CalculateAlphaChannel() {
      double uiTransparency = graphicDataSource.GlobalTransparencyValuePercent;
      if (uiTransparency > 100) {
        uiTransparency = 100;
      }

      return (byte) (2.55 * (100 - uiTransparency));
    }

    /// <summary>
    /// Same conversion for a percentage passed in by the caller.
    /// </summary>
    public byte CalculateAlphaChannel(double transparency) {
      if (transparency > 100) {
        transparency = 100;
      }

      return (byte) (2.55 * (100 - transparency));
    }

    /// <summary>
    /// Checks the current color definition - update local values if there are changes
    /// </summary>
    public void CheckColorDefinition(int transparency = 0, bool transparencyEnabled = false) {
      // Rebuilds the cached SK colors only when CurrentColorDefinitionChanged is set. Alpha
      // precedence: a module transparency percentage, then highlight blur (235 border, 120 fill),
      // then a positive transparency argument used as a raw alpha byte, then global transparency
      // when active, allowed and enabled by the caller; otherwise each color keeps its own alpha.
      // Any exception is swallowed, leaving whatever was set before it.
      try {

        // Runs first so a transparency change can raise CurrentColorDefinitionChanged before the
        // cache test.
        CheckForTransparencyChange(transparency, transparencyEnabled);
        if (CurrentColorDefinitionChanged) {
          // calculate alpha first, because invert may fail!
          byte border = CurrentOriginalBorderColor.A;
          byte fill = CurrentOriginalFillColor.A;

          // Example: a 40 % module transparency gives 2.55 * 60 = 153 for border and fill alike.
          if (CurrentTransparencyPercent != null) { //Specifically module related transparency has prio in Drawing
            border = CalculateAlphaChannel(CurrentTransparencyPercent.Transparency);
            fill = border;
          }
          else {
            if (HighlightModeActive && HighlightModeUseBlur) {
              border = 235;
              fill = 120;
            }
            else if (transparency > 0) {
              // The argument is an alpha value, not a percentage: 100 yields alpha 100, about 39 %
              // opaque.
              border = (byte) transparency;
              fill = (byte) transparency;
            }
            else if (graphicDataSource.FlagUseGlobalTransparency && TransparencyActive && transparencyEnabled) {
            fill = border = CalculateAlphaChannel();
          }
          }

          // Inversion works on RGB only, after alpha is chosen, and flips only colors close to the
          // background.
          if (_invertColors) {
            byte red = CurrentOriginalBorderColor.R;
            byte green = CurrentOriginalBorderColor.G;
            byte blue = CurrentOriginalBorderColor.B;
            CheckAndInvertColorValues(ref red, ref green, ref blue);

            CurrentBorderColor = new SKColor(red, green, blue, border);

            red = CurrentOriginalFillColor.R;
            green = CurrentOriginalFillColor.G;
            blue = CurrentOriginalFillColor.B;
            CheckAndInvertColorValues(ref red, ref green, ref blue);

            CurrentFillColor = new SKColor(red, green, blue, fill);
          }
          else {
            CurrentBorderColor = new SKColor(CurrentOriginalBorderColor.R, CurrentOriginalBorderColor.G,
              CurrentOriginalBorderColor.B, border);
            CurrentFillColor = new SKColor(CurrentOriginalFillColor.R, CurrentOriginalFillColor.G,
              CurrentOriginalFillColor.B, fill);
          }

          // Clearing the flag makes later calls reuse these colors until a setter marks them
          // changed.
          CurrentColorDefinitionChanged = false;
        }

        // The re-check request is consumed whether or not anything was rebuilt.
        _checkForTransparencyChange = false;
      }
      catch {
      }
    }

    /// <summary>
    /// Checks if current color is changed, e.g. by highlighting a dgm objects 
    /// because this may change the color of a dgm triangle container
    /// </summary>
    private void CheckForTransparencyChange(int transparency = 0, bool transparencyEnabled = false) {
      
      // Acts only when a re-check was requested and no rebuild is pending. If an alpha override
      // applies now and both cached alphas still equal the originals, a rebuild is flagged; with
      // no override, one is flagged when both cached alphas differ from the originals.
      if (CurrentColorDefinitionChanged) return;
      if (!_checkForTransparencyChange) return;

      if (CurrentTransparencyPercent != null || (HighlightModeActive && HighlightModeUseBlur) || (transparency>0) ||
          (graphicDataSource.FlagUseGlobalTransparency && TransparencyActive && transparencyEnabled)) {
        CurrentColorDefinitionChanged = CurrentBorderColor.Alpha == CurrentOriginalBorderColor.A &&
                                        CurrentFillColor.Alpha == CurrentOriginalFillColor.A;
      } else {
        CurrentColorDefinitionChanged = CurrentBorderColor.Alpha != CurrentOriginalBorderColor.A &&
                                        !(CurrentFillColor.Alpha == CurrentOriginalFillColor.A);
      }
    }

    /// <summary>
    /// Checks the current color definition - update local values if there are changes
    /// </summary>
    public void CheckColorDefinition(Color col) {
      // Sets border and fill from one color without reading or clearing the cache flag; highlight
      // blur and global transparency override its alpha, while a module transparency percentage is
      // not consulted.
      try {
        // calculate alpha first, because invert may fail!
        byte border = col.A;
        byte fill = col.A;

        if (HighlightModeActive && HighlightModeUseBlur) {
          border = 235;
          fill = 120;
        }
        else if (graphicDataSource.FlagUseGlobalTransparency && TransparencyActive) {
          fill = border = CalculateAlphaChannel();
        }

        if (_invertColors) {
          byte red = col.R;
          byte green = col.G;
          byte blue = col.B;
          CheckAndInvertColorValues(ref red, ref green, ref blue);

          CurrentBorderColor = new SKColor(red, green, blue, border);

          CurrentFillColor = new SKColor(red, green, blue, fill);
        }
        else {
          CurrentBorderColor = new SKColor(col.R, col.G, col.B, border);

          CurrentFillColor = new SKColor(col.R, col.G, col.B, fill);
        }
      }
      catch {
      }
    }

    /// <summary>
    /// Only the fill color is set, opaque or 120 under highlight blur; the border color and
    /// CurrentColorDefinitionChanged stay as they are, so a later CheckColorDefinition with the
    /// flag clear keeps this fill color.
    /// </summary>
    public void CheckTextColorDefinitionStandard(Color useColor) {
      try {
        // calculate alpha first, because invert may fail!

        byte fill = 255;
        if (HighlightModeActive) {
          if (HighlightModeUseBlur) {
            fill = 120;
          }
        }

        if (_invertColors) {
          byte red = useColor.R;
          byte green = useColor.G;
          byte blue = useColor.B;
            CheckAndInvertColorValues(ref red, ref green, ref blue);

          CurrentFillColor = new SKColor(red, green, blue, fill);
        }
        else {
          CurrentFillColor = new SKColor(useColor.R, useColor.G, useColor.B, fill);
        }
      }
      catch {
      }
    }

    /// <summary>
    /// Applies the current quality to the paint help object
    /// </summary>
    /// <param name="paint">the paint object helper</param>
    public void SetCurrentQuality(SKPaint paint) {
      // QualityMode is static, so this choice applies to every canvas instance.
      if (QualityMode == QualityModeDef.Normal) {
        SetQualityLow(paint);
      }
      else {
        SetQualityHigh(paint);
      }
    }


    /// <summary>
    /// Initializes the paint objects
    /// </summary>
    public void InitPaintObjects() {
      // Each kind of drawing gets a low and a high quality paint; GetPaintByQuality picks one per
      // call, and the draw methods change the chosen paint's color, style, filters and effects
      // before each use.
      SKPaintLineLowQuality = new SKPaint {
        Color = SKColors.Black,
        Style = SKPaintStyle.Stroke,
        StrokeWidth = 1
      };
      SetQualityLow(SKPaintLineLowQuality);

      SKPaintLineHighQuality = new SKPaint {
        Color = SKColors.Black,
        Style = SKPaintStyle.Stroke,
        StrokeWidth = 1
      };
      SetQualityHigh(SKPaintLineHighQuality);

      SKPaintAreaLowQuality = new SKPaint {
        Color = SKColors.Black,
        Style = SKPaintStyle.Fill
      };
      SetQualityLow(SKPaintAreaLowQuality);

      SKPaintAreaHighQuality = new SKPaint {
        Color = SKColors.Black,
        Style = SKPaintStyle.Fill
      };
      SetQualityHigh(SKPaintAreaHighQuality);

      // The shadow paint exists only in high quality and is used whatever QualityMode says;
      // DrawShadowON sets its color and blur.
      SKPaintShadowHighQuality = new SKPaint {
        Color = SKColors.Black,
        Style = SKPaintStyle.Fill
      };
      SetQualityHigh(SKPaintShadowHighQuality);

      SKPaintTriangleLowQuality = new SKPaint {
        Style = SKPaintStyle.Fill
      };
      SetQualityLow(SKPaintTriangleLowQuality);

      SKPaintTriangleHighQuality = new SKPaint {
        Style = SKPaintStyle.Fill
      };
      SetQualityHigh(SKPaintTriangleHighQuality);

      SKPaintTextLowQuality = new SKPaint {
        Color = SKColors.Black,
        Style = SKPaintStyle.Fill,
        TextAlign = SKTextAlign.Left,
        TextEncoding = SKTextEncoding.Utf16,
        TextSize = 10,
        HintingLevel = SKPaintHinting.NoHinting
      };
      SetQualityLow(SKPaintTextLowQuality);

      SKPaintTextHighQuality = new SKPaint {
        Color = SKColors.Black,
        Style = SKPaintStyle.Fill,
        TextAlign = SKTextAlign.Left,
        TextEncoding = SKTextEncoding.Utf16,
        TextSize = 10,
        HintingLevel = SKPaintHinting.NoHinting
      };
      SetQualityHigh(SKPaintTextHighQuality);
      // The high-quality text paint stays antialiased but gets low filter quality, overriding what
      // SetQualityHigh set.
      SKPaintTextHighQuality.FilterQuality = SKFilterQuality.Low;

      SKPaintPointLowQuality = new SKPaint {
        Color = SKColors.Black,
        Style = SKPaintStyle.Stroke
      };
      SetQualityLow(SKPaintPointLowQuality);

      SKPaintPointHighQuality = new SKPaint {
        Color = SKColors.Black,
        Style = SKPaintStyle.Stroke
      };
      SetQualityHigh(SKPaintPointHighQuality);


      // Bitmap paints keep Skia's default color and style.
      SKPaintBitmapLowQuality = new SKPaint();
      SetQualityLow(SKPaintBitmapLowQuality);

      SKPaintBitmapHighQuality = new SKPaint();
      SetQualityHigh(SKPaintBitmapHighQuality);
      
      double dashPhase = 2.0f;
      SKPathEffect intervalDash = SKPathEffect.CreateDash(new[] { 20f, 20f }, (float) dashPhase);
      
      SKPathEffect cornerLine = SKPathEffect.CreateCorner(5);
     
      SKPathEffect repeatingLine = SKPathEffect.Create2DLine((float) 6, 
        new SKMatrix(2.0f, 0f, 0f, 
          0f, 1.0f, 0f, 
          0f, 0f,0f));
      
      SKPathEffect wavyLine = SKPathEffect.CreateDiscrete(5, 10, 0x1EF6BC4D);

      // Composes a rounded-corner effect with a 2D line effect for the high-quality line paint; if
      // composing throws ArgumentNullException the paint gets no path effect.
      // SetCurrentCurveOptionsBorder, SetCurrentCurveOptionsBorderPIXEL,
      // SetCurrentCurveOptionsFill and SetCurrentLineStyle replace PathEffect when they prepare
      // that paint.
      SKPathEffect composedEffect = null;
      try {
        composedEffect =
          SKPathEffect.CreateCompose(
            cornerLine,
            repeatingLine);
      }
      catch (ArgumentNullException) {
      }

      SKPaintLineHighQuality.PathEffect = composedEffect;
      
      return;
    }

    /// <summary>
    /// Gets the paint object by the quality
    /// </summary>
    /// <param name="paintlow">paint object for low quality</param>
    /// <param name="painthigh">paint object for high quality</param>
    /// <returns>the choosed paint object</returns>
    public SKPaint GetPaintByQuality(SKPaint paintlow, SKPaint painthigh) {
      // Normal returns the low paint; High, the default, returns the high paint.
      if (QualityMode == QualityModeDef.Normal) {
        return paintlow;
      }

      return painthigh;
    }

    /// <summary>
    /// Sets the paint object for high quality
    /// </summary>
    public void SetQualityHigh(SKPaint paint) {
      // Antialiasing on and high filter quality for smooth edges and scaled bitmaps.
      paint.IsAntialias = true;
      paint.FilterQuality = SKFilterQuality.High;
      return;
    }

    /// <summary>
    /// Sets the paint object for low quality
    /// </summary>
    public void SetQualityLow(SKPaint paint) {
      // No antialiasing and no filtering; DrawLine also picks the low paint for nearly
      // axis-aligned lines, which keeps one-pixel lines sharp.
      paint.IsAntialias = false;
      paint.FilterQuality = SKFilterQuality.None;
      return;
    }


    /// <summary>
    /// Calculates the current line width from wcs to controlquantities
    /// </summary>
    public float CalculateLocalDrawingLineWidth(double wcsLineWidth) {
      // Converts a world line width to pixels. On screen the result is at least 1 px and adaptive
      // size mode takes the value as pixels; in printing, adaptive mode gives 0.001 and other
      // widths scale with no minimum. Width 0.05 at scale 10 is 0.5, drawn as 1 px on screen and
      // 0.5 when printing.
      float result = 1;

      if (ConnectedView.BackgroundMode == SkiaGraphicDataView.BackgroundModes.Printing) {
        if (CurrentUseAdaptiveSizeMode) {
          result = 0.001f;
        }
        else {
          result = (float) (wcsLineWidth * ConnectedView.WorldToViewScale);
        }
      }
      else {
        if (CurrentUseAdaptiveSizeMode) {
          result = (float) wcsLineWidth;
        }
        else {
          result = (float) (wcsLineWidth * ConnectedView.WorldToViewScale);
        }

        if (result < 1) {
          result = 1;
        }
      }

      return result;
    }

    /// <summary>
    /// Calculates the current size from wcs  to controlquantities
    /// </summary>
    public float CalculateLocalDrawingDistance(double wcsDistance) {
      // Plain world-to-pixel scaling with no minimum and no adaptive handling.
      return (float) (wcsDistance * ConnectedView.WorldToViewScale);
    }

    /// <summary>
    /// In adaptive size mode the value is already in pixels; otherwise it is scaled. A radius of 3
    /// stays 3 px adaptive, or becomes 30 px at scale 10.
    /// </summary>
    public float CalculateLocalDrawingDistanceWithAdaptiveSizemode(double wcsDistance) {
      float result = 1;
      if (CurrentUseAdaptiveSizeMode) {
        result = (float) wcsDistance;
      }
      else {
        result = (float) (wcsDistance * ConnectedView.WorldToViewScale);
      }

      return result;
    }

    /// <summary>
    /// Sets the current paint object with the current color and lines 
    /// </summary>
    /// <param name="curvepaint">the paint object</param>
    public void SetCurrentCurveOptionsBorder(SKPaint curvepaint) {
      // The argument-less call leaves transparencyEnabled false; CheckColorDefinition decides how
      // the cached alpha is chosen.
      CheckColorDefinition();
      curvepaint.BlendMode = CurrentBlendMode;
      curvepaint.Color = CurrentBorderColor;
      curvepaint.Style = SKPaintStyle.Stroke;
      // Stroke width follows CurrentLineWidth through CalculateLocalDrawingLineWidth.
      curvepaint.StrokeWidth = CalculateLocalDrawingLineWidth(CurrentLineWidth);
      // Highlight blur replaces the filter and path effect and returns before the line style is
      // applied, so highlighted borders get no dash pattern from SetCurrentLineStyle.
      if (HighlightModeActive) {
        if (HighlightModeUseBlur) {
          curvepaint.ImageFilter = HighlightBlurFilter;
          curvepaint.StrokeWidth *= 1f;
          curvepaint.PathEffect = HighlightPathFilter;
          curvepaint.Shader = null;
          return;
        }
      }

      // Clearing filter, effect and shader keeps settings from an earlier use of the shared paint
      // out of this border; SetCurrentLineStyle may then add a dash effect.
      curvepaint.ImageFilter = null;
      curvepaint.PathEffect = null;
      curvepaint.Shader = null;

      bool ret = SetCurrentLineStyle(curvepaint);
    }

    /// <summary>
    /// Sets the current paint object with the current color and lines 
    /// </summary>
    public void SetCurrentCurveOptionsBorderPIXEL(SKPaint curvepaint, double linewidth) {
      // Pixel variant: the width is used as given, with no scaling, minimum or line style.
      CheckColorDefinition();
      curvepaint.BlendMode = CurrentBlendMode;
      curvepaint.Color = CurrentBorderColor;
      curvepaint.Style = SKPaintStyle.Stroke;
      curvepaint.StrokeWidth = (float) linewidth;
      if (HighlightModeActive) {
        if (HighlightModeUseBlur) {
          curvepaint.ImageFilter = HighlightBlurFilter;
          curvepaint.StrokeWidth *= 1f;
          curvepaint.PathEffect = HighlightPathFilter;
          curvepaint.Shader = null;
          return;
        }
      }

      curvepaint.ImageFilter = null;
      curvepaint.PathEffect = null;
      curvepaint.Shader = null;
    }


    /// <summary>
    /// Sets the current paint object with the current color and lines 
    /// </summary>
    /// <param name="curvepaint">the paint object</param>
    public void SetCurrentCurveOptionsFill(SKPaint curvepaint, int transparency = 0) {
      // Fill is the path that enables global transparency; a positive transparency argument is
      // taken as the alpha byte.
      CheckColorDefinition(transparency,true);
      curvepaint.BlendMode = CurrentBlendMode;
      curvepaint.Color = CurrentFillColor;
      curvepaint.Style = SKPaintStyle.Fill;
      // Under highlight blur the fill ends with no image filter and the highlight shader, which is
      // null when no shader bitmap was loaded; PathEffect is left as it was in that branch.
      if (HighlightModeActive) {
        if (HighlightModeUseBlur) {
          if (HighlightShaderFilter == null) {
            curvepaint.ImageFilter = HighlightBlurFilter;
          }

          curvepaint.ImageFilter = null;
          curvepaint.Shader = HighlightShaderFilter;

          return;
        }
      }

      curvepaint.ImageFilter = null;
      curvepaint.PathEffect = null;
      curvepaint.Shader = null;
    }

    /// <summary>
    /// Sets the current paint object with the current color and lines 
    /// </summary>
    /// <param name="curvepaint">the paint object</param>
    public void SetCurrentCurveOptionsFillWithBlur(SKPaint curvepaint, int transparency=0) {
      // Blur fill used for the rectangle behind highlighted text: global transparency is not
      // enabled for it, and under highlight blur the blur image filter is attached.
      CheckColorDefinition(transparency,false);
      curvepaint.BlendMode = CurrentBlendMode;
      curvepaint.Color = CurrentFillColor;
      curvepaint.Style = SKPaintStyle.Fill;
      if (HighlightModeActive && HighlightModeUseBlur) {
        curvepaint.ImageFilter = HighlightBlurFilter;
        curvepaint.Shader = null;
        return;
      }

      curvepaint.ImageFilter = null;
      curvepaint.PathEffect = null;
      curvepaint.Shader = null;
    }

    /// <summary>
    /// Sets the text options
    /// </summary>
    /// <param name="textpaint">the paint object helper</param>
    /// <param name="useStandardColor">current line color should be used or the standardColor</param>
    /// <param name="standardColor">current standard color to use, -only used if standardColor is true-</param>
    public void SetCurrentTextOptions(SKPaint textpaint, bool useStandardColor, Color standardColor,
      ObreDex.GARVOTORStyleText textstyle) {
      // Text color source: a text style color wins, then the caller's standard color, then the
      // cached fill color; the paint then receives CurrentFillColor.
      if (textstyle == null) {
        if (useStandardColor) {
          CheckTextColorDefinitionStandard(standardColor);
        }
        else {
          CheckColorDefinition();
        }
      }
      else {
        CheckColorDefinition(textstyle.textStyleColor);
      }

      textpaint.BlendMode = CurrentBlendMode;

      textpaint.Color = CurrentFillColor;

      if (HighlightModeActive && HighlightModeUseBlur) {
        textpaint.ImageFilter = null;
        return;
      }

      textpaint.ImageFilter = null;
      return;
    }

    /// <summary>
    /// Uses the cached fill color and ignores standard-color and text-style options.
    /// </summary>
    public void SetCurrentTextOptionsWithoutHighlight(SKPaint textpaint) {
      CheckColorDefinition();
      textpaint.BlendMode = CurrentBlendMode;
      textpaint.Color = CurrentFillColor;
      textpaint.ImageFilter = null;
    }

    /// <summary>
    /// Calculates the current real coordinat from wcs coordinat by provided views extents
    /// </summary>
    public void CalculateCoord(double xcorig, double ycorig, out float xc, out float yc) {
      // World to pixel in four steps: pushed coordinate systems are applied, the point is rotated
      // about the pinned view center, its offset from that center is scaled and moved to the
      // control center, and Y is flipped because pixel Y grows downward.
      ConnectedView.CoordsysStack.TransformOut(ref xcorig, ref ycorig);

      // rotate - IN means to rotate in the direction of the coordinate system we
      // want to be in
      ConnectedView.CalculateRotationIN(ref xcorig, ref ycorig,
        ConnectedView.ExtentsViewWCS.PinnedCenterX, ConnectedView.ExtentsViewWCS.PinnedCenterY);

      // Example without rotation: center (100, 50), scale 2, control 800 x 600 and point (110, 40)
      // give x = 10 * 2 + 400 = 420 and y = -10 * 2 + 300 = 280, flipped to 600 - 280 = 320.
      xcorig = (xcorig - ConnectedView.ExtentsViewWCS.PinnedCenterX) * ConnectedView.WorldToViewScale +
               ConnectedView.BoundingBoxControlVCS.GetWidth() / 2.0;
      ycorig = (ycorig - ConnectedView.ExtentsViewWCS.PinnedCenterY) * ConnectedView.WorldToViewScale +
               ConnectedView.BoundingBoxControlVCS.GetHeight() / 2.0;

      ycorig = ConnectedView.BoundingBoxControlVCS.GetHeight() - ycorig;
      xc = (float) xcorig;
      yc = (float) ycorig;
    }

    /// <summary>
    /// Calculates the current real coordinat from wcs coordinat by provided views extents and an additional factor
    /// </summary>
    public void CalculateCoordWithAdditionalScale(double xcorig, double ycorig, double scale, out float xc, out float yc,
      bool withRotation = true) {
      // Like CalculateCoord with the pixel result multiplied by scale and rotation optional; the Y
      // flip uses the scaled height, so scale 1 with rotation gives the same result as
      // CalculateCoord.
      ConnectedView.CoordsysStack.TransformOut(ref xcorig, ref ycorig);

      // rotate - IN means to rotate in the direction of the coordinate system we
      // want to be in
      if (withRotation) {
        ConnectedView.CalculateRotationIN(ref xcorig, ref ycorig,
          ConnectedView.ExtentsViewWCS.PinnedCenterX, ConnectedView.ExtentsViewWCS.PinnedCenterY);
      }

      xcorig = (xcorig - ConnectedView.ExtentsViewWCS.PinnedCenterX) * ConnectedView.WorldToViewScale * scale +
               ConnectedView.BoundingBoxControlVCS.GetWidth() * scale / 2.0;
      ycorig = (ycorig - ConnectedView.ExtentsViewWCS.PinnedCenterY) * ConnectedView.WorldToViewScale * scale +
               ConnectedView.BoundingBoxControlVCS.GetHeight() * scale / 2.0;
      ycorig = ConnectedView.BoundingBoxControlVCS.GetHeight() * scale - ycorig;
      xc = (float) xcorig;
      yc = (float) ycorig;
    }

    /// <summary>
    /// Calculates the current real coordinat from pixel coordinat 
    /// </summary>
    public void CalculateCoordPIXEL(double xcorig, double ycorig, out float xc, out float yc) {
      // Pixel input passes through unchanged apart from the cast to float.
      xc = (float) xcorig;
      yc = (float) ycorig;
    }

    /// <summary>
    /// Sets the canvas
    /// </summary>
    /// <param name="canvas">the canvas</param>
    public void SetCanvas(SKCanvas canvas) {
      // Replaces the drawing target only; DrawTriangleLocal and the height-mode rasterizer still
      // write pixels into InternalBitmap.
      InternalCanvas = canvas;
      return;
    }

    /// <summary>
    /// Draws a line, example usage for Lut copy
    /// </summary>
    /// <param name="line">the line</param>
    public bool DrawLine(displayObjectLine3D line) {
      // With the export check off, the line is tested against the view extents only when no
      // coordinate system is pushed, because pushed systems make the stored coordinates local;
      // with it on, the view's VisibilityHelper decides.
      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          if (!ConnectedView.ExtentsViewWCS.CheckVisibilityLine(line.Vertex1, line.Vertex2)) {
            //not visible
            return false;
          }
        }
      }
      else {
        if (!ConnectedView.VisibilityHelper.CheckLineVisible(line)) {
          //not visible
          return false;
        }
      }


      float xc1, yc1;
      CalculateCoord(line.Vertex1.X, line.Vertex1.Y, out xc1, out yc1);
      float xc2, yc2;
      CalculateCoord(line.Vertex2.X, line.Vertex2.Y, out xc2, out yc2);
      SKPaint pathpaint;
      // Lines spanning less than one pixel in X or in Y are nearly horizontal or vertical and use
      // the unantialiased paint; a line from (0, 0) to (200, 0.6) qualifies.
      if (Math.Abs(xc1 - xc2) < 1.0 || Math.Abs(yc1 - yc2) < 1.0) {
        pathpaint = SKPaintLineLowQuality;
      }
      else {
        pathpaint = GetPaintByQuality(SKPaintLineLowQuality, SKPaintLineHighQuality);
      }
      SetCurrentCurveOptionsBorder(pathpaint);

      InternalCanvas.DrawLine(xc1, yc1, xc2, yc2, pathpaint);

      // A custom pen cap is drawn at the end point with the same paint after the line.
      if (CurrentPenGARVOTOR != null) {
        if (CurrentPenGARVOTOR.CustomPenCap != null) {
          DrawEndCapOnLine(CurrentPenGARVOTOR.CustomPenCap, line.Vertex1.X, line.Vertex1.Y, line.Vertex2.X, line.Vertex2.Y,
            pathpaint);
        }
      }


      return true;
    }

    /// <summary>
    /// Draws a custom end cap on a line. Future implementation should drawn the endcap first, then cut the line by 
    /// the distance of the custom end cap. But polyline performs a group cap, which is not supported for the poyline itself.
    /// </summary>
    /// <param name="endcap">the custom end cap pen</param>
    /// <param name="pax">start point x</param>
    /// <param name="pay">starty point y</param>
    /// <param name="pex">end point x</param>
    /// <param name="pey">end point y</param>
    /// <param name="pathpaint">the paint object for the polyline</param>
    public void DrawEndCapOnLine(garvotor_customPenCap endcap, double pax, double pay, double pex, double pey, SKPaint pathpaint) {
      // Builds a polygon from the cap's stroke path: each segment is scaled by 0.02, so a 50-unit
      // segment becomes 1 world unit, mapped into a coordinate system placed at the line's end
      // point and chained into a closed polyline drawn in world coordinates. Every curve of the
      // cap path must be a GeoLine, or the cast throws.
      GeoPoint sp = new GeoPoint(pax, pay);
      GeoPoint ep = new GeoPoint(pex, pey);
      galnono.CoordinateSystemTool.CoordinateSystem3D newCoordSys =
        new galnono.CoordinateSystemTool.CoordinateSystem3D();
      bool ret = newCoordSys.CreateByOriginAndLineDirectionY(ep, sp, ep);
      double factor = 0.02;
      GeoObjectPolyline pline = new GeoObjectPolyline();
      foreach (GeoCurve curve in endcap.StrokePath.PathCurve.CurveList) {
        GeoLine line = (GeoLine) curve;
        sp.set(line.GetStartpoint());
        ep.set(line.GetEndpoint());
        sp.X *= factor;
        sp.Y *= factor;
        ep.X *= factor;
        ep.Y *= factor;
        newCoordSys.TransformOut(sp);
        newCoordSys.TransformOut(ep);
        // The first segment adds its start point too; later ones add only their end point, so the
        // segments are taken as chained end to start.
        if (pline.GetSegCount() == 0) {
          pline.AddPointCopy(sp);
        }
        pline.AddPointCopy(ep);
      }

      // DrawPolyline draws it once per enabled fill or border mode with this paint, converting
      // through CalculateCoord.
      bool ret2 = pline.Close();
      bool ret3 = DrawPolyline(pline, pathpaint);
    }


    /// <summary>
    /// Draws a polyline pixel coordinates
    /// </summary>
    /// <param name="polyline">the polyline</param>
    public bool DrawPolylinePIXEL(GeoObjectPolyline polyline, double linewidth) {
      // Pixel polyline: the path is closed whatever the input, an optional shadow copy is drawn 4
      // px down and right, then fill and border are drawn with the given pixel width.
      SKPaint pathpaint = GetPaintByQuality(SKPaintLineLowQuality, SKPaintLineHighQuality);

      float xc, yc;
      curveDrawPath.Reset();
      foreach (InterfacePointBase point in polyline.PL) {
        CalculateCoordPIXEL(point.X, point.Y, out xc, out yc);
        if (curveDrawPath.IsEmpty) {
          curveDrawPath.MoveTo(xc, yc);
        }
        else {
          curveDrawPath.LineTo(xc, yc);
        }
      }

      curveDrawPath.Close();

      // Save and Restore bracket the translation so the shadow offset does not shift later
      // drawing.
      if (GlobalShadowActive) {
        float ofsXY = 4;
        var layerIndex = InternalCanvas.Save();
        try {
          InternalCanvas.Translate(ofsXY, ofsXY);
          InternalCanvas.DrawPath(curveDrawPath, SKPaintShadowHighQuality);
        }
        catch {
        }
        finally {
          InternalCanvas.Restore();
        }
      }

      if (CurrentFillMode) {
        SetCurrentCurveOptionsFill(pathpaint);
        InternalCanvas.DrawPath(curveDrawPath, pathpaint);
      }

      if (CurrentBorderMode) {
        SetCurrentCurveOptionsBorderPIXEL(pathpaint, linewidth);
        InternalCanvas.DrawPath(curveDrawPath, pathpaint);
      }

      return true;
    }

    /// <summary>
    /// Draws a line pixel coordinates
    /// </summary>
    public bool DrawLinePIXEL(InterfacePointBase lpa, InterfacePointBase lpe, double linewidth) {
      SKPaint pathpaint = GetPaintByQuality(SKPaintLineLowQuality, SKPaintLineHighQuality);
      SetCurrentCurveOptionsBorderPIXEL(pathpaint, linewidth);
      float xc1, yc1;
      CalculateCoordPIXEL(lpa.X, lpa.Y, out xc1, out yc1);
      float xc2, yc2;
      CalculateCoordPIXEL(lpe.X, lpe.Y, out xc2, out yc2);
      InternalCanvas.DrawLine(xc1, yc1, xc2, yc2, pathpaint);
      return true;
    }

    /// <summary>
    /// Same as the point overload, plus the shadow copy while shadows are on.
    /// </summary>
    public bool DrawLinePIXEL(double pax, double pay, double pex, double pey, double linewidth) {
      SKPaint pathpaint = GetPaintByQuality(SKPaintLineLowQuality, SKPaintLineHighQuality);
      SetCurrentCurveOptionsBorderPIXEL(pathpaint, linewidth);
      float xc1, yc1;
      CalculateCoordPIXEL(pax, pay, out xc1, out yc1);
      float xc2, yc2;
      CalculateCoordPIXEL(pex, pey, out xc2, out yc2);
      if (GlobalShadowActive) {
        float ofsXY = 4;
        InternalCanvas.Save();
        try {
          InternalCanvas.Translate(ofsXY, ofsXY);
          InternalCanvas.DrawLine(xc1, yc1, xc2, yc2, SKPaintShadowHighQuality);
        }
        catch {
        }
        finally {
          InternalCanvas.Restore();
        }
      }

      InternalCanvas.DrawLine(xc1, yc1, xc2, yc2, pathpaint);
      return true;
    }

    /// <summary>
    /// Exposes CalculateCoord with double outputs.
    /// </summary>
    public void TransformCoordWorldToPixel(double xwcs, double ywcs, out double xpixel, out double ypixel) {
      CalculateCoord(xwcs, ywcs, out float x, out float y);
      xpixel = x;
      ypixel = y;
      return;
    }

    /// <summary>
    /// Mirrors a world angle in radians for pixel orientation, since the Y flip reverses the
    /// turning direction: 0.5 becomes 2π - 0.5.
    /// </summary>
    public double TransformAngleWorldToPixel(double angle) {
      return 2 * Math.PI - angle;
    }

    /// <summary>
    /// Lengths scale by WorldToViewScale only; rotation and the Y flip do not change them.
    /// </summary>
    public double TransformDistanceWorldToPixel(double distance) {
      return CalculateLocalDrawingDistance(distance);
    }

    /// <summary>
    /// Draws a polyline
    /// </summary>
    /// <param name="displayobj">the polyline</param>
    public bool DrawPolyline(displayObjectPolyline2D displayobj) {
      float xc1, yc1;

      // Visible when any segment passes the extents test; a polyline with fewer than two points
      // has no segment and returns false. GetIsNoVisibilityCheck skips the test, as does a pushed
      // coordinate system.
      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          if (!displayobj.GetIsNoVisibilityCheck()) {
            bool geoLinevisible = false;
            for (int index1 = 1; index1 < displayobj.Polyline.PL.Count; index1++) {
              if (ConnectedView.ExtentsViewWCS.CheckVisibilityLine(displayobj.Polyline.PL[index1 - 1],
                displayobj.Polyline.PL[index1])) {
                geoLinevisible = true;
                break;
              }

              // else nearly visible - still invisible
            }

            if (!geoLinevisible) {
              //not visible
              return false;
            }
          }
        }
      }
      else {
        if (!ConnectedView.VisibilityHelper.CheckPolylineVisible(displayobj)) {
          //not visible
          return false;
        }
      }

      for (int i = 1; i < displayobj.Polyline.PL.Count; i++) {
        double dist = GeoTool.Get().PointDistance(displayobj.Polyline.PL[i-1],displayobj.Polyline.PL[i]);
      }


      // The path follows the points in order and is closed only for closed polylines.
      curveDrawPath.Reset();
      foreach (InterfacePointBase point in displayobj.Polyline.PL) {
        CalculateCoord(point.X, point.Y, out xc1, out yc1);
        if (curveDrawPath.IsEmpty) {
          curveDrawPath.MoveTo(xc1, yc1);
        }
        else {
          curveDrawPath.LineTo(xc1, yc1);
        }
      }

      if (displayobj.Polyline.isClosed()) {
        curveDrawPath.Close();
      }

      // Without a hatch, fill is drawn first using the object's transparency, then the border on
      // top.
      if (displayobj.UseHatchPattern == displayObjectPolyline2D.HatchPattern.None) {
        SKPaint pathpaint = GetPaintByQuality(SKPaintLineLowQuality, SKPaintLineHighQuality);
        if (CurrentFillMode) {
          SetCurrentCurveOptionsFill(pathpaint, displayobj.Transparency);
          InternalCanvas.DrawPath(curveDrawPath, pathpaint);
        }

        if (CurrentBorderMode) {
          SetCurrentCurveOptionsBorder(pathpaint);
          InternalCanvas.DrawPath(curveDrawPath, pathpaint);
        }

        // When neither fill nor border mode is set, the path is drawn once with whatever settings
        // the paint was left with.
        if (!CurrentFillMode && !CurrentBorderMode) {
          InternalCanvas.DrawPath(curveDrawPath, pathpaint);
        }
      }
      else if (displayobj.UseHatchPattern == displayObjectPolyline2D.HatchPattern.Standard) {
        // The standard hatch uses a fresh paint with the checker shader; current colors, modes and
        // line width do not apply to it.
        var pathpaint = new SKPaint();

        pathpaint.Shader = GetStandardHatchShader();
        InternalCanvas.DrawPath(curveDrawPath, pathpaint);
      }

      return true;
    }

    private static SKBitmap CreateStandardHatchBitmap(SKColor hatchColor, SKColor backgroundColor) {
      
      // 40 x 40 tile: background with two 20 x 20 squares in the hatch color on the diagonal,
      // forming a checker when repeated.
      var hatchObjectBitmap = new SKBitmap(40, 40, false);

      using var pathpaint = new SKPaint();
      pathpaint.Color = hatchColor;
      using var path = new SKPath();

      using var canvas = new SKCanvas(hatchObjectBitmap);
      
      canvas.Clear(backgroundColor);
      canvas.DrawRect(new SKRect(0,0, 20, 20),pathpaint);
      canvas.DrawRect(new SKRect(20,20, 40, 40),pathpaint);
      return hatchObjectBitmap;
    }

    private static SKShader GetStandardHatchShader() {
      // Default colors are cyan and magenta at alpha 128.
      return GetStandardHatchShader(SKColors.Cyan.WithAlpha(128),SKColors.Magenta.WithAlpha(128));
    }

    private static SKShader GetStandardHatchShader(SKColor hatchColor, SKColor backgroundColor) {
     var matrix = SKMatrix.CreateRotationDegrees(-45);

      // create the shader
      SKShader hatchShader = SKShader.CreateBitmap(
        CreateStandardHatchBitmap(hatchColor, backgroundColor),
        SKShaderTileMode.Repeat, SKShaderTileMode.Repeat, SKMatrix.CreateScale(0.25f, 0.25f));

      // The tile repeats in both directions at a quarter scale, so each tile covers 10 px and each
      // square 5 px on the canvas; a new bitmap and shader are created on every call.
      return hatchShader;
    }

    /// <summary>
    /// Draws a polyline with the given paint object
    /// </summary>
    /// <param name="pline">the polyline</param>
    /// <param name="pathpaint">the paint object</param>
    public bool DrawPolyline(GeoObjectPolyline pline, SKPaint pathpaint) {
      // Draws with the caller's paint as it is: with both fill and border modes set the same path
      // is drawn twice with that paint, and with neither it is not drawn.
      float xc1, yc1;

      for (int i = 1; i < pline.PL.Count; i++) {
        double dist = GeoTool.Get().PointDistance(pline.PL[i-1],pline.PL[i]);
      }


      curveDrawPath.Reset();
      foreach (InterfacePointBase point in pline.PL) {
        CalculateCoord(point.X, point.Y, out xc1, out yc1);
        if (curveDrawPath.IsEmpty) {
          curveDrawPath.MoveTo(xc1, yc1);
        }
        else {
          curveDrawPath.LineTo(xc1, yc1);
        }
      }

      if (pline.isClosed()) {
        curveDrawPath.Close();
      }

      if (CurrentFillMode) {
        InternalCanvas.DrawPath(curveDrawPath, pathpaint);
      }

      if (CurrentBorderMode) {
        InternalCanvas.DrawPath(curveDrawPath, pathpaint);
      }

      return true;
    }

    /// <summary>
    /// Draws a clipping polyline
    /// </summary>
    /// <param name="polyline">the polyline</param>
    public bool DrawClippingPolyline(displayObjectClippingPolyline2D polyline) {
      // A polyline starts a clip: the canvas state is saved and the closed path intersected into
      // the clip. A null polyline ends it with Restore, which pops the most recent Save, so each
      // clipping call needs a matching null call in the same nesting order.
      _currentClippingPolygon = polyline.Polyline;
      if (polyline.Polyline != null) {
        var layer = InternalCanvas.Save();
        curveDrawPath.Reset();
        foreach (InterfacePointBase point in polyline.Polyline.PL) {
          CalculateCoord(point.X, point.Y, out float xc, out float yc);
          if (curveDrawPath.IsEmpty) {
            curveDrawPath.MoveTo(xc, yc);
          }
          else {
            curveDrawPath.LineTo(xc, yc);
          }
        }

        curveDrawPath.Close();
        InternalCanvas.ClipPath(curveDrawPath, SKClipOperation.Intersect);
      }
      else {
        InternalCanvas.Restore();
      }

      return true;
    }


    /// <summary>
    /// Draws a clipping polyline
    /// </summary>
    /// <param name="polyline">the polyline</param>
    public void DrawClippingPolyline(GeoObjectPolyline polyline) {
      // Pixel variant: point values are used directly, with the same Save and Restore pairing as
      // the display-object overload.
      _currentClippingPolygon = polyline;
      if (polyline != null) {
        var layer = InternalCanvas.Save();
        curveDrawPath.Reset();
        foreach (GeoPoint point in polyline.PL) {
          float xc = (float) point.X;
          float yc = (float) point.Y;
          if (curveDrawPath.IsEmpty) {
            curveDrawPath.MoveTo(xc, yc);
          }
          else {
            curveDrawPath.LineTo(xc, yc);
          }
        }

        curveDrawPath.Close();
        InternalCanvas.ClipPath(curveDrawPath, SKClipOperation.Intersect);
      }
      else {
        InternalCanvas.Restore();
      }

      return;
    }


    /// <summary>
    /// Draws a rectangle
    /// </summary>
    /// <param name="rectangle">the rectangle</param>
    public bool DrawRectangle(displayObjectRectangle2D rectangle) {
      // Visible when any corner is inside the extents or the border crosses them.
      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          if (!ConnectedView.ExtentsViewWCS.CheckVisibilityCoordInside(rectangle.XA, rectangle.YA)) {
            if (!ConnectedView.ExtentsViewWCS.CheckVisibilityCoordInside(rectangle.XA, rectangle.YE)) {
              if (!ConnectedView.ExtentsViewWCS.CheckVisibilityCoordInside(rectangle.XE, rectangle.YA)) {
                if (!ConnectedView.ExtentsViewWCS.CheckVisibilityCoordInside(rectangle.XE, rectangle.YE)) {
                  if (!ConnectedView.ExtentsViewWCS.CheckVisibilityRectangleBorder(rectangle.XA, rectangle.YA,
                    rectangle.XE, rectangle.YE)) {
                    //not visible
                    return false;
                  }
                }
              }
            }
          }
        }
      }
      else {
        if (!ConnectedView.VisibilityHelper.CheckRectangleVisible(rectangle)) {
          //not visible
          return false;
        }
      }


      // The paint is prepared for the border up front and again after any fill, so fill settings
      // do not remain on it for the border.
      SKPaint pathpaint = GetPaintByQuality(SKPaintLineLowQuality, SKPaintLineHighQuality);
      SetCurrentCurveOptionsBorder(pathpaint);

      CalculateCoord(rectangle.XA, rectangle.YA, out float xc1, out float yc1);
      CalculateCoord(rectangle.XE, rectangle.YE, out float xc2, out float yc2);

      if (CurrentFillMode) {
        SetCurrentCurveOptionsFill(pathpaint);
        InternalCanvas.DrawRect(xc1, yc1, xc2 - xc1, yc2 - yc1,
          pathpaint); // may write out of canvas (if rect is big or element do not have boundingbox)
      }

      if (CurrentBorderMode) {
        SetCurrentCurveOptionsBorder(pathpaint);
        InternalCanvas.DrawRect(xc1, yc1, xc2 - xc1, yc2 - yc1,
          pathpaint); // may write out of canvas (if rect is big or element do not have boundingbox)
      }

      return true;
    }

    /// <summary>
    /// Turns on the shadows
    /// </summary>
    /// <param name="shadowcolor">the shadow color</param>
    /// <param name="transparency">shadow transparency [0, 100] 100 means not transparent and 0 means opaque</param>
    public void DrawShadowON(Color shadowcolor, double transparency) {
      // Enables the offset shadow for the PIXEL methods; the transparency goes through
      // CalculateAlphaChannel, so 0 gives an opaque shadow and 100 an invisible one.
      GlobalShadowActive = true;
      GlobalShadowColor = new SKColor(shadowcolor.R, shadowcolor.G, shadowcolor.B, CalculateAlphaChannel(transparency));
      GlobalShadowTransparency = transparency;
      SKPaintShadowHighQuality.ImageFilter = ShadowBlurFilter;
      SKPaintShadowHighQuality.Color = GlobalShadowColor;
      SKPaintShadowHighQuality.Style = SKPaintStyle.Fill;
      return;
    }

    /// <summary>
    /// Turns off the shadows
    /// </summary>
    public void DrawShadowOFF() {
      GlobalShadowActive = false;
      return;
    }

    /// <summary>
    /// Draws a rectangle in pixel coordinates
    /// </summary>
    public bool DrawShadowRectanglePIXEL(double xc, double yc, double width, double height, Color bordercolor,
      Color fillcolor, bool drawshadow, Color shadowcolor, double transparency) {
      // The border is opaque in its color and the fill takes its alpha from transparency; the
      // shadow is white at alpha 75 when shadows are inverted, otherwise the shadow color at alpha
      // 150.
      var backcolor = new SKColor(bordercolor.R, bordercolor.G, bordercolor.B);
      var forecolor = new SKColor(fillcolor.R, fillcolor.G, fillcolor.B, CalculateAlphaChannel(transparency));
      SKColor scolor;
      if (_invertShadows) {
        scolor = new SKColor(255, 255, 255, 75);
      }
      else {
        scolor = new SKColor(shadowcolor.R, shadowcolor.G, shadowcolor.B, 150);
      }

      // Uses the shared high-quality area paint directly and leaves it as a 0.5 px stroke in the
      // border color.
      SKPaint pathpaint = SKPaintAreaHighQuality;
      CalculateCoordPIXEL(xc, yc, out float xc1, out float yc1);
      // The blurred shadow is drawn 4 px down and right before the fill, so the fill covers the
      // overlapping part.
      if (drawshadow) {
        pathpaint.ImageFilter = ShadowBlurFilter;
        pathpaint.Color = scolor;
        pathpaint.Style = SKPaintStyle.Fill;
        float ofsXY = 4;
        InternalCanvas.DrawRect(xc1 + ofsXY, yc1 + ofsXY, (float) width, (float) height, pathpaint);
      }

      pathpaint.ImageFilter = null;
      pathpaint.Color = forecolor;
      pathpaint.Style = SKPaintStyle.Fill;
      InternalCanvas.DrawRect(xc1, yc1, (float) width, (float) height, pathpaint);
      pathpaint.Color = backcolor;
      pathpaint.Style = SKPaintStyle.Stroke;
      pathpaint.StrokeWidth = 0.5f;
      InternalCanvas.DrawRect(xc1, yc1, (float) width, (float) height, pathpaint);
      return true;
    }

    /// <summary>
    /// Draws a connected curve
    /// </summary>
    /// <param name="displayobj">the connected curve</param>
    public bool DrawConnectedCurve(displayObjectConnectedCurve2D displayobj) {
      var geoconnectedcurve = displayobj.ConnectedCurve;

      // Visibility tests each curve's chord from start to end point, so an arc counts as visible
      // only when its chord passes the test.
      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          bool Crossing = false;
          foreach (GeoCurve c1 in geoconnectedcurve.CurveList) {
            GeoCurve current = c1;
            if (ConnectedView.ExtentsViewWCS.CheckVisibilityLine(current.GetStartpoint(), current.GetEndpoint())) {
              Crossing = true;
              break;
            }
          }

          if (!Crossing) {
            //not visible
            return false;
          }
        }
      }
      else {
        if (!ConnectedView.VisibilityHelper.CheckConnectedCurveVisible(displayobj)) {
          //not visible
          return false;
        }
      }


      SKPaint pathpaint = GetPaintByQuality(SKPaintLineLowQuality, SKPaintLineHighQuality);

      // Lines and arcs are appended to one path; a MoveTo happens only at the start or when the
      // curve has gaps, otherwise each segment is taken to start where the previous one ended.
      curveDrawPath.Reset();
      foreach (GeoCurve basecurve in geoconnectedcurve.CurveList) {
        GeoCurve current = basecurve;
        if (current is GeoLine geoline) {
          CalculateCoord(geoline.SP.X, geoline.SP.Y, out float xc1, out float yc1);
          CalculateCoord(geoline.EP.X, geoline.EP.Y, out float xc2, out float yc2);

          if (curveDrawPath.IsEmpty || geoconnectedcurve.HasGaps) {
            curveDrawPath.MoveTo(xc1, yc1);
          }

          curveDrawPath.LineTo(xc2, yc2);
        }
        else if (current is GeoArc geoarc) {
          CalculateCoord(geoarc.SP.X, geoarc.SP.Y, out float xc1, out float yc1);
          CalculateCoord(geoarc.EP.X, geoarc.EP.Y, out float xc2, out float yc2);

          try
          {
            if (curveDrawPath.IsEmpty || geoconnectedcurve.HasGaps) {
              curveDrawPath.MoveTo(xc1, yc1);
            }

            // Arcs use the SVG-style ArcTo: radius magnitude in pixels, the small arc, and the
            // sweep direction from the radius sign, positive meaning clockwise on screen. An arc
            // that throws is left out and the path continues with the next curve.
            float radius = Math.Abs((float) (geoarc.RADIUS * ConnectedView.WorldToViewScale));
            if (geoarc.RADIUS > 0) {
              curveDrawPath.ArcTo(radius, radius, (float) geoarc.ANGLE, SKPathArcSize.Small,
                SKPathDirection.Clockwise, xc2, yc2);
            }
            else {
              curveDrawPath.ArcTo(radius, radius, (float) geoarc.ANGLE, SKPathArcSize.Small,
                SKPathDirection.CounterClockwise, xc2, yc2);
            }
          }
          catch {
            continue;
          }
        }
      }

      // Only a closed curve is filled; the border is drawn for open and closed curves alike.
      if (geoconnectedcurve.isClosed()) {
        curveDrawPath.Close();
        if (CurrentFillMode) {
          // The object can force the cached colors to be rebuilt before filling.
          if (displayobj.ForceCheckColorDefinitionAtFillMode) {
          CurrentColorDefinitionChanged = true;
          }
          SetCurrentCurveOptionsFill(pathpaint);
          InternalCanvas.DrawPath(curveDrawPath, pathpaint);
        }
      }

      if (CurrentBorderMode) {
        SetCurrentCurveOptionsBorder(pathpaint);
        InternalCanvas.DrawPath(curveDrawPath, pathpaint);
      }

      return true;
    }

    /// <summary>
    /// Draws an Area with holes, can be very complicates with several base curves
    /// </summary>
    /// <param name="area">the area</param>
    public bool DrawAreaWithHoles(displayObjecAreaWithHoles2D area) {
      // Same chord test, on the outline only; in export mode no visibility test is made here.
      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          bool Crossing = false;
          foreach (GeoCurve curve in area.OutLineCurve.CurveList) {
            var linewcscurve = curve;
            if (ConnectedView.ExtentsViewWCS.CheckVisibilityLine(linewcscurve.GetStartpoint(),
              linewcscurve.GetEndpoint())) {
              Crossing = true;
              break;
            }
          }

          if (!Crossing) {
            //not visible
            return false;
          }
        }
      }

      // Outline and holes are copied into one list and traced into a single path.
      var curvelist = new List<GeoConnectedCurve>();
      curvelist.Add((GeoConnectedCurve) area.OutLineCurve.CreateNewCopy());
      foreach (GeoConnectedCurve hole in area.HoleLineList) {
        curvelist.Add((GeoConnectedCurve) hole.CreateNewCopy());
      }

      curveDrawPath.Reset();
      // Even-odd filling leaves each hole's interior unfilled where it lies inside the outline,
      // whatever direction the hole curves run.
      curveDrawPath.FillType = SKPathFillType.EvenOdd;
      SKPaint pathpaint = GetPaintByQuality(SKPaintLineLowQuality, SKPaintLineHighQuality);

      foreach (GeoConnectedCurve geoconnectedcurve in curvelist) {
        bool first = true;
        foreach (GeoCurve basecurve in geoconnectedcurve.CurveList) {
          GeoCurve current = basecurve;
          if (current is GeoLine geoline) {
            CalculateCoord(geoline.SP.X, geoline.SP.Y, out float xc1, out float yc1);
            CalculateCoord(geoline.EP.X, geoline.EP.Y, out float xc2, out float yc2);
            // first forces a MoveTo at the start of every curve, so the outline and each hole form
            // separate contours.
            if (first || curveDrawPath.IsEmpty || geoconnectedcurve.HasGaps) {
              curveDrawPath.MoveTo(xc1, yc1);
            }

            curveDrawPath.LineTo(xc2, yc2);
          }
          else if (current is GeoArc geoarc) {
            CalculateCoord(geoarc.SP.X, geoarc.SP.Y, out float xc1, out float yc1);
            CalculateCoord(geoarc.EP.X, geoarc.EP.Y, out float xc2, out float yc2);
            try {
              if (first || curveDrawPath.IsEmpty || geoconnectedcurve.HasGaps) {
                curveDrawPath.MoveTo(xc1, yc1);
              }

              float radius = Math.Abs((float) (geoarc.RADIUS * ConnectedView.WorldToViewScale));
              if (geoarc.RADIUS > 0) {
                curveDrawPath.ArcTo(radius, radius, (float) geoarc.ANGLE, SKPathArcSize.Small,
                  SKPathDirection.Clockwise, xc2, yc2);
              }
              else {
                curveDrawPath.ArcTo(radius, radius, (float) geoarc.ANGLE, SKPathArcSize.Small,
                  SKPathDirection.CounterClockwise, xc2, yc2);
              }
            }
            catch {
            }
          }

          first = false;
        }
      }

      // Filling here does not require the curves to report themselves closed, unlike
      // DrawConnectedCurve.
      if (CurrentFillMode) {
        if (area.ForceCheckColorDefinitionAtFillMode) {
          CurrentColorDefinitionChanged = true;
        }

        SetCurrentCurveOptionsFill(pathpaint);
        InternalCanvas.DrawPath(curveDrawPath, pathpaint);
      }

      if (CurrentBorderMode) {
        SetCurrentCurveOptionsBorder(pathpaint);
        InternalCanvas.DrawPath(curveDrawPath, pathpaint);
      }

      return true;
    }

    /// <summary>
    /// Draws a point with a diameter
    /// </summary>
    /// <param name="point">point</param>
    /// <param name="diameter">diameter</param>
    public bool DrawPointDiameter(InterfacePointBase point, double diameter) {
      // Tests only the point itself, whatever the export mode or coordinate-system stack, so a
      // circle whose center is off screen is skipped even when its edge would show.
      if (!ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(point)) {
        //not visible
        return false;
      }

      // The diameter is halved into the radius Skia expects, scaled to pixels or, in adaptive size
      // mode, taken as pixels directly.
      float dia = CalculateLocalDrawingDistanceWithAdaptiveSizemode(diameter / 2);
      SKPaint pathpaint = GetPaintByQuality(SKPaintPointLowQuality, SKPaintPointHighQuality);
      CalculateCoord(point.X, point.Y, out float xc1, out float yc1);

      if (CurrentFillMode) {
        SetCurrentCurveOptionsFill(pathpaint);
        InternalCanvas.DrawCircle(xc1, yc1, dia, pathpaint);
      }

      if (CurrentBorderMode) {
        SetCurrentCurveOptionsBorder(pathpaint);
        InternalCanvas.DrawCircle(xc1, yc1, dia, pathpaint);
      } //Drawn here

      PointDrawnCounter++;

      return true;
    }

    /// <summary>
    /// Draws a point with a diameter 3D
    /// </summary>
    /// <param name="point3D">the 3D point</param>
    public bool DrawPointDiameter(displayObjectPoint3D point3D) {
      displayVertex3D point = point3D.Vertex;

      // Same visibility scheme as DrawLine, applied to the single vertex.
      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          if (!ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(point)) {
            //not visible
            return false;
          }
        }
      }
      else {
        if (!ConnectedView.VisibilityHelper.CheckPointVisible(point)) {
          //not visible
          return false;
        }
      }

      double diameter = point3D.Diameter;
      float dia = CalculateLocalDrawingDistanceWithAdaptiveSizemode(diameter / 2);
      SKPaint pathpaint = GetPaintByQuality(SKPaintPointLowQuality, SKPaintPointHighQuality);
      CalculateCoord(point.X, point.Y, out float xc1, out float yc1);

      if (CurrentFillMode) {
        SetCurrentCurveOptionsFill(pathpaint);
        InternalCanvas.DrawCircle(xc1, yc1, dia, pathpaint);
      }

      if (CurrentBorderMode) {
        SetCurrentCurveOptionsBorder(pathpaint);
        InternalCanvas.DrawCircle(xc1, yc1, dia, pathpaint);
      } //Drawn here

      PointDrawnCounter++;

      return true;
    }


    /// <summary>
    /// Draws a point with a radius
    /// </summary>
    /// <param name="point">the point</param>
    /// <param name="radius">the radius</param>
    public bool DrawPointRadius(InterfacePointBase point, double radius) {
      if (!ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(point)) {
        //not visible
        return false;
      }

      // The radius is converted in place; adaptive size mode keeps it as pixels.
      radius = CalculateLocalDrawingDistanceWithAdaptiveSizemode(radius);
      SKPaint pathpaint = GetPaintByQuality(SKPaintPointLowQuality, SKPaintPointHighQuality);

      CalculateCoord(point.X, point.Y, out float xc1, out float yc1);
      if (CurrentFillMode) {
        SetCurrentCurveOptionsFill(pathpaint);
        InternalCanvas.DrawCircle(xc1, yc1, (float) radius, pathpaint);
      }

      if (CurrentBorderMode) {
        SetCurrentCurveOptionsBorder(pathpaint);
        InternalCanvas.DrawCircle(xc1, yc1, (float) radius, pathpaint);
      }

      return true;
    }

    /// <summary>
    /// Draws a circle
    /// </summary>
    /// <param name="center">the center of the circle</param>
    /// <param name="radius">the radius of the circle</param>
    public bool DrawCircle(InterfacePointBase center, double radius) {
      // Checks the center only and only when no coordinate system is pushed; the export flag is
      // not consulted.
      if (!(ConnectedView.CoordsysStack.HasData())) {
        if (!ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(center)) {
          //not visible
          return false;
        }
      }

      radius = CalculateLocalDrawingDistanceWithAdaptiveSizemode(radius);
      SKPaint pathpaint = GetPaintByQuality(SKPaintPointLowQuality, SKPaintPointHighQuality);

      CalculateCoord(center.X, center.Y, out float xc1, out float yc1);

      if (CurrentFillMode) {
        SetCurrentCurveOptionsFill(pathpaint);
        InternalCanvas.DrawCircle(xc1, yc1, (float) radius, pathpaint);
      }

      if (CurrentBorderMode) {
        SetCurrentCurveOptionsBorder(pathpaint);
        InternalCanvas.DrawCircle(xc1, yc1, (float) radius, pathpaint);
      }

      return true;
    }

    /// <summary>
    /// Draws a circle
    /// </summary>
    /// <param name="circle2D">the circle</param>
    public bool DrawCircle(displayObjectCircle2D circle2D) {
      InterfacePointBase center = circle2D.Center;

      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          if (!ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(center)) {
            //not visible
            return false;
          }
        }
      }
      else {
        if (!ConnectedView.VisibilityHelper.CheckCircleVisible(circle2D)) {
          //not visible
          return false;
        }
      }

      // Radius to pixels with adaptive size mode respected; the circle is filled and stroked like
      // the other point shapes.
      double b1 = circle2D.Radius;
      b1 = CalculateLocalDrawingDistanceWithAdaptiveSizemode(b1);
      SKPaint pathpaint = GetPaintByQuality(SKPaintPointLowQuality, SKPaintPointHighQuality);

      CalculateCoord(center.X, center.Y, out float xc1, out float yc1);

      if (CurrentFillMode) {
        SetCurrentCurveOptionsFill(pathpaint);
        InternalCanvas.DrawCircle(xc1, yc1, (float) b1, pathpaint);
      }

      if (CurrentBorderMode) {
        SetCurrentCurveOptionsBorder(pathpaint);
        InternalCanvas.DrawCircle(xc1, yc1, (float) b1, pathpaint);
      }

      return true;
    }

    /// <summary>
    /// Draws a circle in PIXEL coordinates
    /// </summary>
    public bool DrawCirclePIXEL(double xc, double yc, double radius, double linewidth) {
      SKPaint pathpaint = GetPaintByQuality(SKPaintLineLowQuality, SKPaintLineHighQuality);
      CalculateCoordPIXEL(xc, yc, out float xc1, out float yc1);
      // The shadow circle is drawn 4 px down and right without Save or Restore, since no canvas
      // transform changes.
      if (GlobalShadowActive) {
        float ofsXY = 4;
        InternalCanvas.DrawCircle(xc1 + ofsXY, yc1 + ofsXY, (float) radius, SKPaintShadowHighQuality);
      }

      if (CurrentFillMode) {
        SetCurrentCurveOptionsFill(pathpaint);
        InternalCanvas.DrawCircle(xc1, yc1, (float) radius, pathpaint);
      }

      if (CurrentBorderMode) {
        SetCurrentCurveOptionsBorderPIXEL(pathpaint, linewidth);
        InternalCanvas.DrawCircle(xc1, yc1, (float) radius, pathpaint);
      }

      return true;
    }

    public bool DrawArc(displayObjectArc2D arc) {
      // Visible when either end point is inside, or the center-and-radius check passes.
      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          if (!ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(arc.Arc.SP)) {
            if (!ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(arc.Arc.EP)) {
              if (!ConnectedView.ExtentsViewWCS.CheckVisibilityPointWithRadius(arc.Arc.CP, arc.Arc.RadiusValue)) {
                //not visible
                return false;
              }
            }
          }
        }
      }
      else {
        if (!ConnectedView.VisibilityHelper.CheckArcVisible(arc)) {
          //not visible
          return false;
        }
      }

      SKPaint pathpaint = GetPaintByQuality(SKPaintLineLowQuality, SKPaintLineHighQuality);

      float xc1, yc1, xc2, yc2;
      // The arc's angle, converted to degrees, goes to ArcTo as its rotation argument.
      float angle = (float) (arc.Arc.GetArcAngle() * 180.0 / Math.PI);
      CalculateCoord(arc.Arc.SP.X, arc.Arc.SP.Y, out xc1, out yc1);
      CalculateCoord(arc.Arc.EP.X, arc.Arc.EP.Y, out xc2, out yc2);

      // Arcs are stroked only; fill mode does not apply.
      SetCurrentCurveOptionsBorder(pathpaint);
      try {
        curveDrawPath.Reset();
        curveDrawPath.MoveTo(xc1, yc1);
        // Positive radius draws clockwise on screen, negative counter-clockwise; exceptions from
        // building or drawing the path are swallowed and the method still returns true.
        float radius = Math.Abs((float) (arc.Arc.RADIUS * ConnectedView.WorldToViewScale));
        if (arc.Arc.RADIUS > 0) {
          curveDrawPath.ArcTo(radius, radius, angle, SKPathArcSize.Small, SKPathDirection.Clockwise, xc2, yc2);
        }
        else {
          curveDrawPath.ArcTo(radius, radius, angle, SKPathArcSize.Small, SKPathDirection.CounterClockwise, xc2, yc2);
        }

        InternalCanvas.DrawPath(curveDrawPath, pathpaint);
      }
      catch (Exception) {
      }

      return true;
    }

    public bool DrawPointGroupPoint(displayObjectPointGroupPoint point) {
      // Same visibility scheme as DrawLine, on the original point.
      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          if (!ConnectedView.ExtentsViewWCS.CheckVisibilityPointInside(point.Original)) {
            //not visible
            return false;
          }
        }
      }
      else {
        if (!ConnectedView.VisibilityHelper.CheckPointVisible(point.Original)) {
          //not visible
          return false;
        }
      }

      // The diameter is scaled without adaptive mode, so point group markers follow the zoom.
      double diameter = point.Diameter;
      float dia = CalculateLocalDrawingDistance(diameter / 2);

      // Sets the shared line width, which stays in effect for later entities of the same list.
      CurrentLineWidth = point.LineWidth;

      SKPaint pathpaint = GetPaintByQuality(SKPaintPointLowQuality, SKPaintPointHighQuality);
      SetCurrentCurveOptionsBorder(pathpaint);

      CalculateCoord(point.Original.X, point.Original.Y, out float xc1, out float yc1);
      InternalCanvas.DrawCircle(xc1, yc1, dia, pathpaint);

      // Precedence groups this as (text present and marker wider than 1.5 px) or printing mode, so
      // in printing mode the label is passed on in every case; size limits are ignored when
      // readability checking is off.
      if (point.DisplayText.Length > 0 && dia > 1.5 || ConnectedView.IsPrintingMode) //for export and printing
      {
        DrawTextInternal(point.DisplayText, point.TextSize, point.TextX, point.TextY, point.TextRotation,
          !ConnectedView.ExtentsViewWCS.CheckReadability);
      }

      return true;
    }

    private void DrawTextInternal(string textstring, double textsize, double textx, double texty, double rotation,
      bool ignoreTextSize = false) {
      float xc, yc, xt, yt, tsize;
      tsize = CalculateLocalDrawingDistanceWithAdaptiveSizemode(textsize);
      // Text under 4 px is skipped on screen unless the caller ignores size; printing draws every
      // size.
      if (!ConnectedView.IsPrintingMode) {
        if (!ignoreTextSize) {
          if (tsize < 4) {
            return;
          }
        }
      }

      // The text position is the top-left of the first line, so the baseline is moved down by one
      // text size before drawing.
      CalculateCoord(textx, texty, out xt, out yt);

      SKPaint textpaint = GetPaintByQuality(SKPaintTextLowQuality, SKPaintTextHighQuality);
      textpaint.TextAlign = SKTextAlign.Left;
      // Labels use black as their standard color.
      SetCurrentTextOptions(textpaint, true, Color.Black, null);
      textpaint.TextSize = (float) tsize;
      // Text unrotated relative to the view is drawn directly; otherwise the canvas is rotated
      // about the insertion point by the negated sum of the rotation and the view angle converted
      // to degrees, then shifted down one text size in the rotated frame.
      if (rotation - (ConnectedView?.RotationAngle ?? 0) == 0) {
        yc = yt + (float) tsize;
        DrawStringLocal(textstring, xt, yc, textpaint);
        return;
      }

      var layerIndex = InternalCanvas.Save();
      try {
        double da = (ConnectedView?.RotationAngle ?? 0) * 180.0 / Math.PI;
        InternalCanvas.RotateDegrees((float) -(rotation + da), xt, yt);

        InternalCanvas.Translate(0, (float) tsize);
        DrawStringLocal(textstring, xt, yt, textpaint);
      }
      catch {
      }
      finally {
        InternalCanvas.Restore();
      }
    }

    /// <summary>
    /// Draws a text in PIXEL Coordinates
    /// </summary>
    public bool DrawTextPIXEL(string textstring, double textsize, double xc, double yc, Color textcolor) {
      // Pixel text: opaque color, no highlight handling, baseline moved down by the size.
      CalculateCoordPIXEL(xc, yc, out float xcf, out float ycf);
      SKPaint pathpaint = SKPaintTextHighQuality;
      pathpaint.ImageFilter = null;
      pathpaint.TextAlign = SKTextAlign.Left;
      pathpaint.TextSize = (float) textsize;
      pathpaint.Color = new SKColor(textcolor.R, textcolor.G, textcolor.B);
      ycf += (float) textsize;
      DrawStringLocal(textstring, xcf, ycf, pathpaint);
      return true;
    }

    /// <summary>
    /// Draws a text
    /// </summary>
    /// <param name="textobj">the text object</param>
    public bool DrawText(displayObjectText2D textobj) {
      // With the global text switch off every text reports not drawn.
      if (!graphicDataSource.UseTextDrawing) {
        return false;
      }

      float factor = ConnectedView.ViewTextSizeFactor;
      float xc, yc, xt, yt = 0;
      // Pixel size including the view's text factor, computed before the visibility checks because
      // the readability test needs it.
      float tsize = CalculateLocalDrawingDistanceWithAdaptiveSizemode(textobj.GetTextSize()) * factor;

      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          if (!ConnectedView.ExtentsViewWCS.CheckVisibilityPointNotOutside(textobj.Vertex)) {
            //not visible
            return false;
          }

          // Under the readability check, text smaller than 4 px is not painted but returns true,
          // the same value a drawn text returns.
          if (ConnectedView.ExtentsViewWCS.CheckReadability) {
            if (tsize < 4) {
              return true;
            }
          }
        }
      }
      else {
        if (!ConnectedView.VisibilityHelper.CheckTextVisible(textobj)) {
          //not visible
          return false;
        }
      }


      CalculateCoord(textobj.Vertex.X, textobj.Vertex.Y, out xt, out yt);

      SKPaint pathpaint = GetPaintByQuality(SKPaintTextLowQuality, SKPaintTextHighQuality);
      pathpaint.TextAlign = SKTextAlign.Left;
      SetCurrentTextOptions(pathpaint, textobj.UseStandardColor, textobj.StandardColor, textobj.TextStyle);
      pathpaint.TextSize = tsize;
      // Same rotation handling as DrawTextInternal, with the object's highlight-rectangle flag
      // passed on.
      if (textobj.Rotation - (ConnectedView?.RotationAngle ?? 0) == 0) {
        yc = yt + tsize;
        DrawStringLocal(textobj.TextString, xt, yc, pathpaint, textobj.HighlightRectangle);
      }
      else {
        var layerIndex = InternalCanvas.Save();

        try {
          double da = (ConnectedView?.RotationAngle ?? 0) * 180.0 / Math.PI;
          InternalCanvas.RotateDegrees((float) -(textobj.Rotation + da), xt, yt);
          InternalCanvas.Translate(0, tsize);
          DrawStringLocal(textobj.TextString, xt, yt, pathpaint, textobj.HighlightRectangle);
        }
        catch {
        }
        finally {
          InternalCanvas.Restore();
        }
      }

      return true;
    }

    private void DrawStringLocal(string textcomplete, float xstart, float ystart, SKPaint textpaint,
      bool highlightRectagle = true) {
      // Highlight blur first draws a blurred rectangle behind the block; its size and inset come
      // from MeasureTextSize, and its top edge sits one text size above the first baseline.
      if (HighlightModeActive && HighlightModeUseBlur && highlightRectagle) {
        CurrentColorDefinitionChanged = true;
        SKPaint rectpaint = GetPaintByQuality(SKPaintLineLowQuality, SKPaintLineHighQuality);
        SetCurrentCurveOptionsFillWithBlur(rectpaint);
        var middle = MeasureTextSize(textpaint.TextSize, textcomplete, out var offset);
        InternalCanvas.DrawRect(xstart - offset.Width, ystart - textpaint.TextSize - offset.Height, middle.Width, middle.Height,
          rectpaint);
      }

      float xc = xstart;
      float yc = ystart;


      // Every line, empty ones included, advances 1.2 text sizes; empty lines are not drawn.
      string[] namelist =
        textcomplete.Split(new [] { Environment.NewLine }, StringSplitOptions.None);
      foreach (string name in namelist) {
        if (name.Length > 0) {
          textInsertPoint.X = xc;
          textInsertPoint.Y = yc;
          InternalCanvas.DrawText(name, textInsertPoint, textpaint);
        }

        yc += textpaint.TextSize * 1.2f;
      }
    }

    /// <summary>
    /// Draws a text
    /// </summary>
    /// <param name="textobj">the text object</param>
    public bool DrawText(displayObjectTextOnLine2D textobj) {
      if (!graphicDataSource.UseTextDrawing) {
        return false;
      }

      float xc1, yc1, xc2, yc2;
      float factor = ConnectedView.ViewTextSizeFactor;
      // Same size, visibility and readability rules as the point overload, with the segment tested
      // instead of the insertion point.
      float tsize = CalculateLocalDrawingDistanceWithAdaptiveSizemode(textobj.GetTextSize()) * factor;

      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          if (!ConnectedView.ExtentsViewWCS.CheckVisibilityLine(textobj.Vertex1, textobj.Vertex2)) {
            //not visible
            return false;
          }

          if (ConnectedView.ExtentsViewWCS.CheckReadability) {
            if (tsize < 4) {
              return true;
            }
          }
        }
      }
      else {
        if (!ConnectedView.VisibilityHelper.CheckTextVisible(textobj)) {
          //not visible
          return false;
        }
      }

      SKPaint pathpaint = GetPaintByQuality(SKPaintTextLowQuality, SKPaintTextHighQuality);
      pathpaint.TextAlign = SKTextAlign.Left;
      SetCurrentTextOptions(pathpaint, textobj.UseStandardColor, textobj.StandardColor, textobj.TextStyle);
      pathpaint.TextSize = tsize;
      CalculateCoord(textobj.Vertex1.X, textobj.Vertex1.Y, out xc1, out yc1);
      CalculateCoord(textobj.Vertex2.X, textobj.Vertex2.Y, out xc2, out yc2);


      // Both segment ends are in pixels; the matrix point decides placement along and across the
      // segment.
      DrawStringLocal(textobj.TextString, xc1, yc1, xc2, yc2, (float) textobj.Rotation, textobj.MatrixPoint,
        textobj.CheckDirection, textobj.KeepLineSide, pathpaint, textobj.HighlightRectangle);

      return true;
    }

    private void DrawStringLocal(string textcomplete, float xstart, float ystart, float xend, float yend,
      float rotation, int matrixpoint, bool checkdirection, bool keeplineside, SKPaint textpaint,
      bool highlightRectagle = true) {
      // Places text along the segment from start to end; the measured block width is used for
      // horizontal alignment and the segment length as the available width.
      var ogsize = MeasureTextSize(textpaint.TextSize, textcomplete);
      var fontwidth = new SKRect(0, 0, ogsize.Width, ogsize.Height);


      // Segment direction in degrees, taken from the pixel coordinates.
      double angle = GeoTool.Get().CoordDirection(xstart, ystart, xend, yend) * 180.0 / Math.PI;
      double len = GeoTool.Get().CoordDistance2D(xstart, ystart, xend, yend);
      double height = fontwidth.Height + 0 * 4;

      RectangleF rf = new RectangleF(0, 0, (float) len, (float) height);


      // With checkdirection, a segment pointing between 90 and 270 degrees is reversed so the text
      // does not read upside down. keeplineside then mirrors the matrix point as 10 - m: 1 and 9,
      // 2 and 8, 3 and 7, 4 and 6 swap, 5 stays, keeping the text on the same side of the line.
      if (checkdirection) {
        if (angle >= 90 && angle <= 270) {
          float xc = xstart;
          float yc = ystart;
          xstart = xend;
          ystart = yend;
          xend = xc;
          yend = yc;
          angle = GeoTool.Get().CoordDirection(xstart, ystart, xend, yend) * 180.0 / Math.PI;
          if (keeplineside)
            matrixpoint = 10 - matrixpoint;
        }
      }

      // The canvas is moved to the segment start and rotated to its direction, so X runs along the
      // segment and Y across it; Restore in finally undoes both.
      var layerIndex = InternalCanvas.Save();
      try {
        InternalCanvas.Translate(xstart, ystart);
        InternalCanvas.RotateDegrees((float) angle);

        string[] namelist = textcomplete.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        // Matrix points 1, 4, 7 align left, 2, 5, 8 center and 3, 6, 9 right. A 100 px segment
        // with a 40 px block gives X of 0, 30 or 60.
        switch (matrixpoint) {
          case 1:
          case 4:
          case 7:
            textInsertPoint.X = rf.Left;
            break;
          case 2:
          case 5:
          case 8:
            textInsertPoint.X = rf.Left + rf.Width / 2 - fontwidth.Width / 2;
            break;
          case 3:
          case 6:
          case 9:
            textInsertPoint.X = rf.Left + rf.Width - fontwidth.Width;
            break;
        }

        // Rows 1 to 3 put text above the line: one line gets its baseline a quarter size above it,
        // a block starts its first baseline at -(block height - 1.2 sizes). Rows 4 to 6 center it,
        // and rows 7 to 9 put the first baseline 0.8 sizes below the line.
        if (matrixpoint == 1 || matrixpoint == 2 || matrixpoint == 3) {
          if (namelist.Length > 1) {
            textInsertPoint.Y = -(float) (rf.Height - textpaint.TextSize * 1.2f);
          }
          else {
            textInsertPoint.Y = textpaint.TextSize / -4;
          }
        }
        else if (matrixpoint == 4 || matrixpoint == 5 || matrixpoint == 6) {
          if (namelist.Length > 1) {
            textInsertPoint.Y = -(float) (rf.Height / 2 - textpaint.TextSize);
          }
          else {
            textInsertPoint.Y = (float) textpaint.TextSize / 3;
          }
        }
        else if (matrixpoint == 7 || matrixpoint == 8 || matrixpoint == 9) {
          textInsertPoint.Y = (float) (textpaint.TextSize * 0.8);
        }

        // The highlight rectangle is drawn in the rotated frame, behind the text.
        if (HighlightModeActive && HighlightModeUseBlur && highlightRectagle) {
          CurrentColorDefinitionChanged = true;
          SKPaint rectpaint = GetPaintByQuality(SKPaintLineLowQuality, SKPaintLineHighQuality);
          SetCurrentCurveOptionsFillWithBlur(rectpaint);
          var strOfS = new SizeF();
          var middle = MeasureTextSize(textpaint.TextSize, textcomplete, out strOfS);
          InternalCanvas.DrawRect(textInsertPoint.X - strOfS.Width,
            textInsertPoint.Y - textpaint.TextSize - strOfS.Height, middle.Width, middle.Height, rectpaint);
        }

        float xc = textInsertPoint.X;
        float yc = textInsertPoint.Y;

        foreach (string name in namelist) {
          if (name.Length > 0) {
            textInsertPoint.X = xc;
            textInsertPoint.Y = yc;
            InternalCanvas.DrawText(name, textInsertPoint, textpaint);
          }

          yc += textpaint.TextSize * 1.2f;
        }
      }
      catch {
      }
      finally {
        InternalCanvas.Restore();
      }
    }

    /// <summary>
    /// Counts DrawTriangleLocal calls in a redraw, including triangles too small to draw;
    /// PaintSurfaceSkia resets it.
    /// </summary>
    int TriangleDrawnCounter;

    /// <summary>
    /// Draws a colored triangle
    /// </summary>
    /// <param name="triangle3D">the 3D triangle</param>
    public bool DrawTriangle(displayObjectColoredTriangle3D triangle3D) {
      // In the 3D-only triangulation mode, 2D triangle drawing is skipped and reported as not
      // drawn.
      if (CurrentMode3D == displayListMode3D.ModeDef.AddTriangulationOnly3D) {
        return false;
      }

      displayVertex3D v1 = triangle3D.Vertex1;
      displayVertex3D v2 = triangle3D.Vertex2;
      displayVertex3D v3 = triangle3D.Vertex3;

      // Same visibility scheme as DrawLine, applied to the three vertices.
      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          if (!ConnectedView.ExtentsViewWCS.CheckVisibilityTriangle(v1, v2, v3)) {
            // not visible
            return false;
          }
        }
      }
      else {
        if (!ConnectedView.VisibilityHelper.CheckTriangleVisible(v1, v2, v3)) {
          // not visible
          return false;
        }
      }

      // The triangle's own fill color is used, alpha included, unless global transparency replaces
      // the alpha in DrawTriangleLocal.
      Color col = triangle3D.FillColor;
      return DrawTriangleLocal(v1, v2, v3, col);
    }

    /// <summary>
    /// Draws a triangle
    /// </summary>
    /// <param name="triangle3D">the 3D triangle</param>
    public bool DrawTriangle(displayObjectTriangle3D triangle3D) {
      if (CurrentMode3D == displayListMode3D.ModeDef.AddTriangulationOnly3D) {
        return false;
      }

      displayVertex3D v1 = triangle3D.Vertex1;
      displayVertex3D v2 = triangle3D.Vertex2;
      displayVertex3D v3 = triangle3D.Vertex3;

      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          if (!ConnectedView.ExtentsViewWCS.CheckVisibilityTriangle(v1, v2, v3)) {
            // not visible
            return false;
          }
        }
      }
      else {
        if (!ConnectedView.VisibilityHelper.CheckTriangleVisible(v1, v2, v3)) {
          // not visible
          return false;
        }
      }

      return DrawTriangleLocal(v1, v2, v3, triangle3D.col);
    }

    /// <summary>
    /// Draws a triangle
    /// </summary>
    /// <param name="v1">the first vertex</param>
    /// <param name="v2">the second vertex</param>
    /// <param name="v3">the third vertex</param>
    /// <param name="col">the color of the triangle</param>
    public bool DrawTriangle(InterfacePointBase v1, InterfacePointBase v2, InterfacePointBase v3, Color col) {
      if (CurrentMode3D == displayListMode3D.ModeDef.AddTriangulationOnly3D) {
        return false;
      }

      if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
        if (!ConnectedView.CoordsysStack.HasData()) {
          if (!ConnectedView.ExtentsViewWCS.CheckVisibilityTriangle(v1, v2, v3)) {
            // not visible
            return false;
          }
        }
      }
      else {
        if (!ConnectedView.VisibilityHelper.CheckTriangleVisible(v1, v2, v3)) {
          // not visible
          return false;
        }
      }


      return DrawTriangleLocal(v1, v2, v3, col);
    }

    /// <summary>
    /// Draws a triangle
    /// </summary>
    /// <param name="v1">the first vertex</param>
    /// <param name="v2">the second vertex</param>
    /// <param name="v3">the third vertex</param>
    /// <param name="col">the color</param>
    public bool DrawTriangleLocal(InterfacePointBase v1, InterfacePointBase v2, InterfacePointBase v3, Color col) {
      // world to screen
      CalculateCoord(v1.X, v1.Y, out triangle_xcfV1, out triangle_ycfV1);
      CalculateCoord(v2.X, v2.Y, out triangle_xcfV2, out triangle_ycfV2);
      CalculateCoord(v3.X, v3.Y, out triangle_xcfV3, out triangle_ycfV3);

      // The longest screen edge picks the mode: under 0.05 px nothing, under 0.5 px one pixel at
      // the first vertex, under 1.5 px a closed point polygon, otherwise a path. Edges of 0.3, 0.4
      // and 0.2 px give 0.4, so a single pixel is set.
      checktrianglesize = CoordDistance2D(triangle_xcfV1, triangle_ycfV1, triangle_xcfV2, triangle_ycfV2);
      checktrianglesize = Math.Max(checktrianglesize,
        CoordDistance2D(triangle_xcfV2, triangle_ycfV2, triangle_xcfV3, triangle_ycfV3));
      checktrianglesize = Math.Max(checktrianglesize,
        CoordDistance2D(triangle_xcfV3, triangle_ycfV3, triangle_xcfV1, triangle_ycfV1));
      // Counted before the size checks, so skipped triangles are included.
      TriangleDrawnCounter++;
      byte currentTransparency = col.A;

      // Global transparency, when active and allowed, replaces the color's alpha.
      if (graphicDataSource.FlagUseGlobalTransparency) {
        if (TransparencyActive) {
          currentTransparency = CalculateAlphaChannel();
        }
      }

      if (checktrianglesize < 0.05) {
        return false;
      }


      if (checktrianglesize < 0.5) {
       
        // Truncation to int picks the pixel holding the first vertex; the bounds check keeps
        // SetPixel inside the bitmap, and a pixel outside it returns false.
        int tempx = (int) triangle_xcfV1;
        int tempy = (int) triangle_ycfV1;

        // only set when inside bitmap, otherwise exception
        if (tempx >= 0 && tempy >= 0 && tempx < InternalBitmap.Width && tempy < InternalBitmap.Height) {
          // SetPixel writes InternalBitmap directly, so canvas clips and transforms do not apply
          // to this pixel.
          InternalBitmap.SetPixel(tempx, tempy, new SKColor(col.R, col.G, col.B, currentTransparency));
          return true;
        }
      }
      else {
        // paint triangle
        SKPaint paint = GetPaintByQuality(SKPaintTriangleLowQuality, SKPaintTriangleHighQuality);
        // Fill mode fills; border-only mode strokes the triangle in its own color.
        if (CurrentFillMode && CurrentBorderMode) {
          paint.Style = SKPaintStyle.Fill;
        }
        else if (CurrentFillMode) {
          paint.Style = SKPaintStyle.Fill;
        }
        else {
          paint.Style = SKPaintStyle.Stroke;
        }

        paint.Color = new SKColor(col.R, col.G, col.B, currentTransparency);
        // Small triangles become a polygon of points whose fourth point repeats the first so the
        // outline closes.
        if (checktrianglesize < 1.5) {
          FOURtrianglepoints[0].X = triangle_xcfV1;
          FOURtrianglepoints[0].Y = triangle_ycfV1;
          FOURtrianglepoints[3].X = triangle_xcfV1;
          FOURtrianglepoints[3].Y = triangle_ycfV1;

          FOURtrianglepoints[1].X = triangle_xcfV2;
          FOURtrianglepoints[1].Y = triangle_ycfV2;
          FOURtrianglepoints[2].X = triangle_xcfV3;
          FOURtrianglepoints[2].Y = triangle_ycfV3;

          // in case of very small triangles, fallback to Points() to avoid probably error
          // in Triangles() method from SkiaSharp
          InternalCanvas.DrawPoints(SKPointMode.Polygon, FOURtrianglepoints, paint);
          return true;
        }

        trianglepath.Reset();
        THREEtrianglepoints[0].X = triangle_xcfV1;
        THREEtrianglepoints[0].Y = triangle_ycfV1;
        THREEtrianglepoints[1].X = triangle_xcfV2;
        THREEtrianglepoints[1].Y = triangle_ycfV2;
        THREEtrianglepoints[2].X = triangle_xcfV3;
        THREEtrianglepoints[2].Y = triangle_ycfV3;
        trianglepath.AddPoly(THREEtrianglepoints, true);
        InternalCanvas.DrawPath(trianglepath, paint);

        // In border mode a second pass outlines the triangle in black, or white when colors are
        // inverted, at the current line width.
        if (CurrentBorderMode) {
          if (_invertColors) {
            paint.Color = SKColors.White;
          }
          else {
            paint.Color = SKColors.Black;
          }

          paint.Style = SKPaintStyle.Stroke;
          paint.StrokeWidth = CalculateLocalDrawingLineWidth(CurrentLineWidth);
          InternalCanvas.DrawPath(trianglepath, paint);
        }

        return true;
      }

      return false;
    }

    /// <summary>
    /// Draws a triangle
    /// </summary>
    unsafe public bool DrawTriangleLocalHeightMode(InterfacePointBase v1, InterfacePointBase v2, InterfacePointBase v3,
      InterfacePointBase center, byte* baseptr, GeoExtents extcontrol, byte alpha, SKBitmap usedbitmap,
      bool useformatfactor, double formatfactor) {
      // Rasterizes one triangle straight into a BGRA buffer, coloring each covered pixel by the
      // height interpolated on the triangle's plane through the current height mode's color scale.
      // Vertices go to pixels, optionally multiplied by formatfactor; the pixel box is tested
      // against extcontrol, widened by one pixel, clamped to the bitmap and scanned column by
      // column.
      float xc1, yc1, xc2, yc2, xc3, yc3;
      var triangle = new Triangle();
      var p1 = new valtenia.VectorGeometry.Point();
      var p2 = new valtenia.VectorGeometry.Point();
      var p3 = new valtenia.VectorGeometry.Point();

      var exttri = new GeoExtents();
      var node = new GeoPoint();

      CalculateCoord(v1.X, v1.Y, out xc1, out yc1);
      CalculateCoord(v2.X, v2.Y, out xc2, out yc2);
      CalculateCoord(v3.X, v3.Y, out xc3, out yc3);

      if (useformatfactor) {
        xc1 *= (float) formatfactor;
        yc1 *= (float) formatfactor;
        xc2 *= (float) formatfactor;
        yc2 *= (float) formatfactor;
        xc3 *= (float) formatfactor;
        yc3 *= (float) formatfactor;
      }

      try {
        exttri.Init();
        exttri.ExtendByCoord(xc1, yc1);
        exttri.ExtendByCoord(xc2, yc2);
        exttri.ExtendByCoord(xc3, yc3);
        // Returns false only when the triangle's box misses extcontrol; every other outcome, a
        // caught exception included, returns true.
        if (!(exttri.CheckOverlapping(extcontrol))) {
          return false;
        }

        double wid = exttri.GetWidth();
        double hei = exttri.GetHeight();
        // The one-pixel margin widens the scan; clamping keeps every index inside the bitmap.
        exttri.ExtendByOffset(1.0);
        if (exttri.MinPoint.X < 0) {
          exttri.MinPoint.X = 0;
        }

        if (exttri.MinPoint.Y < 0) {
          exttri.MinPoint.Y = 0;
        }

        if (exttri.MaxPoint.X >= usedbitmap.Width) {
          exttri.MaxPoint.X = (usedbitmap.Width - 1);
        }

        if (exttri.MaxPoint.Y >= usedbitmap.Height) {
          exttri.MaxPoint.Y = (usedbitmap.Height - 1);
        }

        // Z stays in world units, so the plane through the three pixel positions yields world
        // heights for the color lookup.
        p1.SetCoord(xc1, yc1, v1.Z);
        p2.SetCoord(xc2, yc2, v2.Z);
        p3.SetCoord(xc3, yc3, v3.Z);
        triangle.SetVertices(p1, p2, p3);
        double rangemaxz = CurrentTriangleModeHeight.RangeMaxZ;
        double rangeminz = CurrentTriangleModeHeight.RangeMinZ;
        for (int x = (int) exttri.MinPoint.X; x < (int) exttri.MaxPoint.X; x++) {
          node.X = x;
          int c = 0;
          for (int y = (int) exttri.MinPoint.Y; y < (int) exttri.MaxPoint.Y; y++) {
            node.Y = y;
            // A triangle covers a contiguous run of pixels in each column, so the scan breaks at
            // the first uncovered pixel after a covered one.
            if (TriangleExtension.CheckPointInside2D(triangle, node)) {
              c++;

              double height;
              drareTra.TriangleExtension.CutCoordOnTriangle(triangle, node.X, node.Y, out height);
              displayListTriangleModeHeight.ColorValue colorResulted;
              colorResulted = CurrentTriangleModeHeight.GetColorValueByHeightValue(height);

              // The byte offset assumes four bytes per pixel and rows of exactly width * 4 bytes,
              // in B, G, R, A order; the alpha byte is written as 255.
              int colorindex = (usedbitmap.Width * y + x) * 4;
              baseptr[colorindex] = colorResulted.B; //B
              *(baseptr + colorindex + 1) = colorResulted.G; //G
              *(baseptr + colorindex + 2) = colorResulted.R; //R
              *(baseptr + colorindex + 3) = 255; //A
            }
            else {
              if (c > 0) {
                break;
              }
            }
          }
        }
      }
      catch (Exception) {
      }

      return true;
    }

    /// <summary>
    /// Draws a triangle container in 3D
    /// </summary>
    /// <param name="container">the container</param>
    unsafe public bool DrawTriangleContainer3D(displayObjectTriangleContainer3D container) {
      // Draws a triangulation either with plane colors through DrawTriangleLocal or, with a height
      // mode set, by rasterizing heights into pixels: on screen straight into InternalBitmap, in
      // printing into a larger temporary bitmap drawn onto the canvas afterwards.
      if (CurrentMode3D == displayListMode3D.ModeDef.AddTriangulationOnly3D) {
        return false;
      }


      trianglepath.Convexity = SKPathConvexity.Convex;
      bool writeTriangleName = false;
      bool FRMFILL_TriangleUsePlaneColor = true;
      float drawTriangleTextSize = 0.4f;
      // Triangle options: names are written when requested, the global option can switch fill mode
      // off, which stays off after this call, and the name size is scaled to pixels.
      if (container.UseDGMOption) {
        try {
          if (container.dgmOptionTriangleName) {
            writeTriangleName = true;
          }

          if (InterfaceOptionsGlobal.Instance.IF_GetDisplayTriangleDataFillTriangle() ==
              InterfaceOptionsGlobal.YesNoDef.nein) {
            FRMFILL_TriangleUsePlaneColor = false;
            SetCurrentFillMode(FRMFILL_TriangleUsePlaneColor);
          }

          drawTriangleTextSize = (float) (container.dgmOptionTriangleTextSize * ConnectedView.WorldToViewScale);
        }
        catch {
        }
      }


      if (CurrentTriangleModeHeight == null) {
        int tricounter = 0;


        foreach (var group in container.Container.Groups.Groups) {
          if (ConnectedControl.DrawingCancelledOrRestart()) {
            break;
          }

          // Names are collected per group and drawn after that group's triangles so those
          // triangles do not cover them.
          var trianglesToDraw =
            new List<(Triangle, int)>(); //draw texts afterwards for no overlapping in different colors from planes
          foreach (var tri in group.Triangles) {
            if (ConnectedControl.DrawingCancelledOrRestart()) {
              break;
            }

            Triangle etri = tri;
            if (etri == null) {
              continue;
            }

            // The label counter runs over every non-null triangle in all groups, including
            // triangles not currently used.
            tricounter++;

            if (etri.IsCurrentlyUsedTriangle) {
              bool checkvisibility = true;

              // VisibleLastTime carries visibility between redraws: a zoom-in redraw skips
              // triangles not visible last time, and a zoom-out redraw draws triangles visible
              // last time without testing them again.
              if (ConnectedView.CurrentRedrawMode == SkiaGraphicDataView.RedrawModeDefinition.ZoomIN) {
                if (!etri.VisibleLastTime) {
                  continue;
                }
              }
              else if (ConnectedView.CurrentRedrawMode == SkiaGraphicDataView.RedrawModeDefinition.ZoomOUT) {
                if (etri.VisibleLastTime) {
                  checkvisibility = false;
                }
              }

              if (checkvisibility) {
                // Only the extents test records VisibleLastTime; the export path tests without
                // recording. With a coordinate system pushed the triangle is marked visible
                // without a test.
                if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
                  etri.VisibleLastTime = true;
                  if (!ConnectedView.CoordsysStack.HasData()) {
                    if (!ConnectedView.ExtentsViewWCS.CheckVisibilityTriangle(etri.Vertex1, etri.Vertex2, etri.Vertex3)) {
                      // not visible
                      etri.VisibleLastTime = false;
                      continue;
                    }
                  }
                }
                else {
                  if (!ConnectedView.VisibilityHelper.CheckTriangleVisible(etri.Vertex1, etri.Vertex2, etri.Vertex3)) {
                    // not visible
                    continue;
                  }
                }
              }

              // Triangles without their own color use the current original fill color.
              if (etri.HasColor) {
                  bool ret = DrawTriangleLocal(etri.Vertex1, etri.Vertex2, etri.Vertex3, etri.Color);
              }
              else {
                  bool ret = DrawTriangleLocal(etri.Vertex1, etri.Vertex2, etri.Vertex3, CurrentOriginalFillColor); 
              }

              if (writeTriangleName) {
                trianglesToDraw.Add((etri, tricounter));
              }
            }
          }

          if (writeTriangleName) {
            foreach ((Triangle, int) tritocount in trianglesToDraw) {
              if (ConnectedControl.DrawingCancelledOrRestart()) {
                break;
              }

              drawTriangleName(drawTriangleTextSize, tritocount.Item2, tritocount.Item1);
            }
          }
        }
      }
      else {
        // Height mode: alpha is computed from global transparency and handed to each triangle.
        int counterDRAW = 0;
        byte alpha = 255;
        if (graphicDataSource.FlagUseGlobalTransparency) {
          if (TransparencyActive) {
            alpha = CalculateAlphaChannel();
          }
        }

        // Printing renders heights into a bitmap ten times the control's pixel extent, capped at
        // 12000 px on its longer side. A 1600 x 900 control gives 16000 x 9000, so the factor
        // becomes 10 / (16000 / 12000) = 7.5 and the bitmap 12000 x 6750.
        if (ConnectedView.BackgroundMode == SkiaGraphicDataView.BackgroundModes.Printing) {
          //create a simple picture    
          double multiplyFactor = 10; //zoomfaktor 
          GeoExtents extp = new GeoExtents();
          bool retp = extp.ExtendByCoord(ConnectedView.BoundingBoxControlVCS.ExtentsMinX,
            ConnectedView.BoundingBoxControlVCS.ExtentsMinY);
          retp = extp.ExtendByCoord(ConnectedView.BoundingBoxControlVCS.ExtentsMaxX,
            ConnectedView.BoundingBoxControlVCS.ExtentsMaxY);
          double ratio1 = extp.GetWidth() / extp.GetHeight();

          int bitmapwidth = (int) (multiplyFactor * (extp.MaxPoint.X - extp.MinPoint.X));
          int bitmapheight = (int) (bitmapwidth / ratio1);
          double maxBitmapSize = 12000;
          if (bitmapwidth > maxBitmapSize ||
              bitmapheight > maxBitmapSize) //SKIA bei 32.000 auf .net Bitmap speichern Bitmap zu gross
          {
            var maxDims = Math.Max(bitmapwidth, bitmapheight);
            multiplyFactor /= (maxDims / maxBitmapSize);
            bitmapwidth = (int) (multiplyFactor * (extp.MaxPoint.X - extp.MinPoint.X));
            bitmapheight = (int) (bitmapwidth / ratio1);
          }

          // extcontrol runs from the control minimum to the maximum multiplied by the factor,
          // matching the scaled triangle coordinates.
          GeoExtents extcontrol = new GeoExtents();
          bool retc = extcontrol.ExtendByCoord(ConnectedView.BoundingBoxControlVCS.ExtentsMinX,
            ConnectedView.BoundingBoxControlVCS.ExtentsMinY);
          retc = extcontrol.ExtendByCoord(ConnectedView.BoundingBoxControlVCS.ExtentsMaxX * multiplyFactor,
            ConnectedView.BoundingBoxControlVCS.ExtentsMaxY * multiplyFactor);
          float Createx = (float) extp.MinPoint.X;
          float Createy = (float) extp.MinPoint.Y;
          float endpointx = (float) extp.MaxPoint.X;
          float endpointy = (float) extp.MaxPoint.Y;
          // The temporary bitmap is cleared to transparent and disposed at the end of the branch;
          // its pixel pointer is handed to every triangle.
          using var newimage = new SKBitmap(bitmapwidth, bitmapheight, SKColorType.Bgra8888, SKAlphaType.Premul);
          using (var canvasnew = new SKCanvas(newimage)) {
            canvasnew.Clear(SKColors.Transparent);
          }
          IntPtr newpos = newimage.GetPixels();
          byte* ptrnew = (byte*) newpos.ToPointer();
          foreach (var group in container.Container.Groups.Groups) {
            if (ConnectedControl.DrawingCancelledOrRestart()) {
              break;
            }

            foreach (var tri in group.Triangles) {
              if (ConnectedControl.DrawingCancelledOrRestart()) {
                break;
              }

              if (tri == null) {
                continue;
              }

              if (tri.IsCurrentlyUsedTriangle) {
                bool ret = DrawTriangleLocalHeightMode(tri.Vertex1, tri.Vertex2, tri.Vertex3, tri.Center, ptrnew,
                  extcontrol, alpha, newimage, true, multiplyFactor);
                if (ret) {
                  counterDRAW++;
                }
              }
            }
          }

          {
            // The filled bitmap is drawn back over the control's extent, downscaling the extra
            // resolution, unless that rectangle lies wholly outside the clip.
            SKRect sourceRect = new SKRect(Createx, Createy, endpointx, endpointy);
            if (!InternalCanvas.QuickReject(sourceRect)) {
              InternalCanvas.DrawBitmap(newimage, sourceRect);
            }
          }
        } //PRINTING mode
        else {
          // On screen the triangles write into InternalBitmap's pixels, bounded by its full size,
          // bypassing canvas clips and transforms.
          var extcontrol = new GeoExtents();
          bool retc = extcontrol.ExtendByCoord(0, 0);
          retc = extcontrol.ExtendByCoord(InternalBitmap.Width, InternalBitmap.Height);

          var pos = InternalBitmap.GetPixels();
          var baseptr = (byte*) pos.ToPointer();


            foreach (var group in container.Container.Groups.Groups) {
              if (ConnectedControl.DrawingCancelledOrRestart()) {
                break;
              }

              //Paralleled Steps
            var trianglesToDraw = group.Triangles;
            // Each group's triangles are processed with Parallel.ForEach, and a cancel request
            // stops further iterations from starting; each triangle's visibility is decided from
            // the redraw mode, VisibleLastTime and the extents check before it is rasterized.
            var result = Parallel.ForEach(trianglesToDraw,
                    (tri, state) => {
                      if (ConnectedControl.DrawingCancelledOrRestart()) {
                        state.Stop();
                      }

                      if (tri != null) {
                        if (tri.IsCurrentlyUsedTriangle) {
                        bool checkvisibility = true;

                        if (ConnectedView.CurrentRedrawMode ==
                            SkiaGraphicDataView.RedrawModeDefinition.ZoomIN) {
                          if (!tri.VisibleLastTime) {
                            checkvisibility = false;
                          }
                        }
                        else if (ConnectedView.CurrentRedrawMode ==
                                 SkiaGraphicDataView.RedrawModeDefinition.ZoomOUT) {
                          if (tri.VisibleLastTime) {
                            checkvisibility = false;
                          }
                        }

                        bool drawTriangle = true;

                        if (checkvisibility) {
                          if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
                            tri.VisibleLastTime = true;
                            if (!ConnectedView.CoordsysStack.HasData()) {
                              if (!ConnectedView.ExtentsViewWCS.CheckVisibilityTriangle(tri.Vertex1, tri.Vertex2,
                                    tri.Vertex3)) {
                                // not visible
                                tri.VisibleLastTime = false;
                                drawTriangle = false;
                              }
                            }
                          }
                          else {
                            if (!ConnectedView.VisibilityHelper.CheckTriangleVisible(tri.Vertex1, tri.Vertex2,
                              tri.Vertex3)) {
                              // not visible
                              drawTriangle = false;
                            }
                          }
                        }

                        if (drawTriangle) {
                          bool ret = DrawTriangleLocalHeightMode(tri.Vertex1, tri.Vertex2, tri.Vertex3, tri.Center,
                            baseptr, extcontrol, alpha, InternalBitmap, false, 1);
                          if (ret) {
                            counterDRAW++;
                          }
                        }
                        }
                      }
                    }
                  );
                }
              }
      }
      return true;
    }


    /// <summary>
    /// Draws a triangle container in 3D
    /// </summary>
    /// <param name="container">the container</param>
    unsafe public bool DrawTriangleCalculation3D(displayObjectTriangleCalculation3D container) {
      // Draws a neighbour-triangle calculation with plane colors; with a height mode set nothing
      // is drawn and true is returned. Triangles not currently used can be shown in gray with a
      // forced outline.
      if (CurrentMode3D == displayListMode3D.ModeDef.AddTriangulationOnly3D) {
        return false;
      }


      trianglepath.Convexity = SKPathConvexity.Convex;

      bool writeTriangleName = false;
      bool FRMFILL_TriangleUsePlaneColor = true;
      float drawTriangleTextSize = 0.4f;
      if (container.UseDGMOption) {
        try {
          if (container.dgmOptionTriangleName) {
            writeTriangleName = true;
          }

          if (InterfaceOptionsGlobal.Instance.IF_GetDisplayTriangleDataFillTriangle() ==
              InterfaceOptionsGlobal.YesNoDef.nein) {
            FRMFILL_TriangleUsePlaneColor = false;
            SetCurrentFillMode(FRMFILL_TriangleUsePlaneColor);
          }

          drawTriangleTextSize = (float) (container.dgmOptionTriangleTextSize * ConnectedView.WorldToViewScale);
        }
        catch {
        }
      }

      if (CurrentTriangleModeHeight == null) {
        int tricounter = 0;

        var trianglesToDraw =
          new List<(zalroRia.TriangulationNeighbourTool.NeighbourTriangle, int)>();

        foreach (var neighbourtriangle in container.Calculation.NeighbourTriangleList)
        {
          if (ConnectedControl.DrawingCancelledOrRestart()) {
            break;
          }

          zalroRia.TriangulationNeighbourTool.NeighbourTriangle nbtri = neighbourtriangle;
          if (nbtri == null) {
            continue;
          }

          tricounter++;

          bool checkvisibility = true;

          // Same redraw-mode use of VisibleLastTime as in DrawTriangleContainer3D, read and
          // written on each neighbour triangle's original.
          if (ConnectedView.CurrentRedrawMode == SkiaGraphicDataView.RedrawModeDefinition.ZoomIN) {
            if (!nbtri.Original.VisibleLastTime) {
              continue;
            }
          }
          else if (ConnectedView.CurrentRedrawMode == SkiaGraphicDataView.RedrawModeDefinition.ZoomOUT) {
            if (nbtri.Original.VisibleLastTime) {
              checkvisibility = false;
            }
          }

          if (checkvisibility) {
            if (!ConnectedView.ExtentsViewWCS.ExportVisibilitiyCheck) {
              nbtri.Original.VisibleLastTime = true;
              if (!ConnectedView.CoordsysStack.HasData()) {
                if (!ConnectedView.ExtentsViewWCS.CheckVisibilityTriangle(
                      nbtri.Original.Vertex1,
                      nbtri.Original.Vertex2,
                      nbtri.Original.Vertex3
                    )) {
                  // not visible
                  nbtri.Original.VisibleLastTime = false;
                  continue;
                }
              }
            }
            else {
              if (!ConnectedView.VisibilityHelper.CheckTriangleVisible(nbtri.Original.Vertex1,
                  nbtri.Original.Vertex2, nbtri.Original.Vertex3)) {
                // not visible
                continue;
              }
            }
          }

          if (nbtri.IsCurrentlyUsedTriangle) {
            if (nbtri.Original.HasColor) {
              bool ret = DrawTriangleLocal(
                nbtri.Original.Vertex1,
                nbtri.Original.Vertex2,
                nbtri.Original.Vertex3,
                nbtri.Original.Color);
            }
            else {
              bool ret = DrawTriangleLocal(
                nbtri.Original.Vertex1,
                nbtri.Original.Vertex2,
                nbtri.Original.Vertex3,
                CurrentOriginalFillColor);
            }

            if (writeTriangleName == true) {
              trianglesToDraw.Add((nbtri, tricounter));
            }
          }
          else {
            // Border mode is forced on for the gray triangle and restored afterwards, so the
            // caller's mode is unchanged.
            if (container.drawCurrentlyUnusedTriangles) {
              bool temporaryBorderMode = CurrentBorderMode;
              CurrentBorderMode = true;
              bool ret = DrawTriangleLocal(
                nbtri.Original.Vertex1,
                nbtri.Original.Vertex2,
                nbtri.Original.Vertex3,
                Color.Gray);
              CurrentBorderMode = temporaryBorderMode;
            }
          }
        }

        if (writeTriangleName) {
          foreach ((zalroRia.TriangulationNeighbourTool.NeighbourTriangle, int) tritodraw in trianglesToDraw) {
            if (ConnectedControl.DrawingCancelledOrRestart()) {
              break;
            }

            drawTriangleName(drawTriangleTextSize, tritodraw.Item2, tritodraw.Item1.Original);
          }
        }
      }

      return true;
    }

    private void drawTriangleName(float drawTriangleTextSize, int tricounter, Triangle tri) {
      // The label is P followed by the counter, placed at the triangle center and moved down one
      // text size because DrawStringLocal treats the point as a baseline.
      string writeMe = "P" + tricounter.ToString();
      CalculateCoord(tri.Center.X, tri.Center.Y, out float cxc, out float cyc);
      SKPaint pathpaint2 = GetPaintByQuality(SKPaintTextLowQuality, SKPaintTextHighQuality);
      pathpaint2.TextAlign = SKTextAlign.Left;
      bool useStandardColor = true;
      Color standardColor = Color.Black;
      SetCurrentTextOptions(pathpaint2, useStandardColor, standardColor, null);
      pathpaint2.TextSize = drawTriangleTextSize;
      cyc += (float) drawTriangleTextSize; //Lage schoener
      DrawStringLocal(writeMe, cxc, cyc, pathpaint2);
    }


    /// <summary>
    /// Calculates the 2D distance between the two x,y coordinates
    /// </summary>
    /// <param name="xa">first x coordinate</param>
    /// <param name="ya">first y coordinate</param>
    /// <param name="xe">second x coordinate</param>
    /// <param name="ye">second y coordinate</param>
    /// <return>the 2D distance</return>
    public float CoordDistance2D(float xa, float ya, float xe, float ye) {
      // Euclidean distance in pixels, used for the triangle size tests.
      float dx = xe - xa;
      float dy = ye - ya;
      return (float) Math.Sqrt(dx * dx + dy * dy);
    }

    /// <summary>
    /// Sets the current line width
    /// </summary>
    public void SetCurrentLineWidth(double linewidth) {
      CurrentLineWidth = linewidth;
      return;
    }

    /// <summary>
    /// Sets the current border fill mode
    /// </summary>
    public void SetCurrentBorderFillMode(bool bordermode, bool fillmode) {
      CurrentBorderMode = bordermode;
      CurrentFillMode = fillmode;
      return;
    }

    /// <summary>
    /// Sets the current border fill mode
    /// </summary>
    public void SetCurrentBorderMode(bool bordermode) {
      CurrentBorderMode = bordermode;
      return;
    }

    /// <summary>
    /// Sets the current border fill mode
    /// </summary>
    public void SetCurrentFillMode(bool fillmode) {
      CurrentFillMode = fillmode;
      return;
    }

    public void SetCurrentAdaptiveModes(bool sizemode, bool textmode) {
      CurrentUseAdaptiveSizeMode = sizemode;
      CurrentUseAdaptiveTextMode = textmode;
    }

    public void SetCurrentAdaptiveSizeMode(bool sizemode) {
      CurrentUseAdaptiveSizeMode = sizemode;
    }

    public void SetCurrentAdaptiveTextMode(bool textmode) {
      CurrentUseAdaptiveTextMode = textmode;
    }

    /// <summary>
    /// Border drawing is on by default, and DrawDataSourceLayer and DrawDisplayList reset it to
    /// true.
    /// </summary>
    public bool CurrentBorderMode = true;

    /// <summary>
    /// A height mode set here switches the triangle containers to height rasterization until it is
    /// cleared.
    /// </summary>
    public void SetTriangleModeHeight(displayListTriangleModeHeight mode) {
      // Any action other than AddAction clears the mode.
      if (mode.Action == displayListVisibleObjectBase.ActionFlagDefinition.AddAction) {
        CurrentTriangleModeHeight = mode;
      }
      else {
        CurrentTriangleModeHeight = null;
      }

      return;
    }

    public void SetTransparencyPercent(displayListTransparencyPercent mode) {
      // Same add-or-clear rule as SetTriangleModeHeight; the change is flagged so alpha is rebuilt
      // on the next color check.
      if (mode.Action == displayListVisibleObjectBase.ActionFlagDefinition.AddAction) {
        CurrentTransparencyPercent = mode;
      }
      else {
        CurrentTransparencyPercent = null;
      }

      CurrentColorDefinitionChanged = true;
    }

    public void SetTransparencyPercent(double percent) {
      // A percentage set here takes priority over every other alpha rule in CheckColorDefinition.
      CurrentTransparencyPercent = new displayListTransparencyPercent(percent);
      CurrentColorDefinitionChanged = true;
    }

      public void SetTransparencyPercentOFF() {
      // Clearing the percentage lets the other alpha rules apply again on the next color check.
      CurrentTransparencyPercent = null;
      CurrentColorDefinitionChanged = true;
    }

    #region Highlighting

    /// <summary>
    /// Created on the first SetHighlightColorDefinitions call and kept afterwards.
    /// </summary>
    private SKImageFilter HighlightBlurFilter;

    private SKImageFilter HighlightTextFilter;

    private SKPathEffect HighlightPathFilter;

    /// <summary>
    /// Repeating shader from a bitmap file in the configuration path, loaded once; null when the
    /// file is absent or fails to load.
    /// </summary>
    private SKShader HighlightShaderFilter;

    /// <summary>
    /// On-top lists of the list being drawn, set by DrawDisplayList.
    /// </summary>
    private localDisplayList ParameterModuleDisplaylistOnTop;

    private localDisplayList ParameterGlobalDisplaylistOnTop;

    /// <summary>
    /// Cleared after the first load attempt, so the file is read at most once per canvas.
    /// </summary>
    private bool LoadHighlightShaderBitmap = true;

    #endregion

    /// <summary>
    /// Sets the current color definition
    /// </summary>
    public void SetCurrentColorDefinitions(displayListColorDef coldef) {
      // Setting colors also clears the line style, so a style has to be set again after each color
      // definition.
      CurrentOriginalBorderColor = coldef.BorderColor;
      CurrentOriginalFillColor = coldef.FillColor;
      CurrentColorDefinitionChanged = true;
      CurrentLineStyle = null;
      return;
    }

    public void SetHighlightColorDefinitions(displayListColorDef coldef, bool useBlur) {
      HighlightModeUseBlur = useBlur;
      // Highlighting creates its blur filters on first use, tries the shader file once, saves the
      // non-highlight colors on the first call only, then switches to the highlight colors and
      // flags the change.
      if (HighlightBlurFilter == null) {
        HighlightBlurFilter = SKImageFilter.CreateBlur(3, 3);
      }

      if (HighlightTextFilter == null) {
        HighlightTextFilter = SKImageFilter.CreateBlur(3, 3);
      }

      if (LoadHighlightShaderBitmap) {
        try {
          var shaderpath = Pfade._Instance._KonfigurationspfadMisc + "test001.jpg";
          if (System.IO.File.Exists(shaderpath)) {
            var shade = SKBitmap.Decode(shaderpath);
            HighlightShaderFilter = SKShader.CreateBitmap(shade, SKShaderTileMode.Repeat, SKShaderTileMode.Repeat);
          }
        }
        catch {
        }

        LoadHighlightShaderBitmap = false;
      }

      // HasColorSaved keeps a repeated highlight call from saving highlight colors as the
      // originals.
      if (!HasColorSaved) {
        SavedOriginalBorderColor = CurrentOriginalBorderColor;
        SavedOriginalFillColor = CurrentOriginalFillColor;
        HasColorSaved = true;
      }

      CurrentOriginalBorderColor = coldef.BorderColor;
      CurrentOriginalFillColor = coldef.FillColor;
      CurrentColorDefinitionChanged = true;
      return;
    }

    public void SetHighlightBlur(bool useBlur) {
      HighlightModeUseBlur = useBlur;
      CurrentColorDefinitionChanged = true;
      return;
    }

    /// <summary>
    /// Needs to be called before a transparent object is drawn so that a transparency change is detected
    /// </summary>
    public void ActivateTransparancyCheck() {
      // CheckColorDefinition consumes this request on its next run.
      _checkForTransparencyChange = true;
    }

    public bool HasColorSaved;

    public void RemoveHighlightColorDefinitions() {
      // Restores the colors saved by the first highlight call, if any, and clears the saved state.
      if (HasColorSaved) {
        CurrentOriginalBorderColor = SavedOriginalBorderColor;
        CurrentOriginalFillColor = SavedOriginalFillColor;
      }

      HasColorSaved = false;
    }

    /// <summary>
    /// Sets the current blendmode
    /// </summary>
    public void SetCurrentBlendMode(SKBlendMode mode) {
      CurrentBlendMode = mode;
      return;
    }

    /// <summary>
    /// Sets the current border color
    /// </summary>
    public void SetCurrentColorBorder(Color bordercol) {
      // Changing the border color also drops the line style; changing the fill color does not.
      CurrentOriginalBorderColor = bordercol;
      CurrentColorDefinitionChanged = true;
      CurrentLineStyle = null;
      return;
    }

    /// <summary>
    /// Sets the current fill color
    /// </summary>
    public void SetCurrentColorFill(Color fillcol) {
      CurrentOriginalFillColor = fillcol;
      CurrentColorDefinitionChanged = true;
      return;
    }

    /// <summary>
    /// Sets the current pen GARVOTOR
    /// </summary>
    public void SetCurrentPenGARVOTOR(garvotor_PenBase pen) {
      CurrentPenGARVOTOR = pen;
      return;
    }

    /// <summary>
    /// Sets the current mode 3D
    /// </summary>
    public void SetCurrentMode3D(displayListMode3D.ModeDef mode) {
      CurrentMode3D = mode;
      return;
    }

    /// <summary>
    /// Sets the current coordsystem
    /// </summary>
    public void PushCoordSys(galnono.CoordinateSystemTool.CoordinateSystem3D coordsys) {
      // Pushed systems apply in CalculateCoord and disable the extents visibility tests while any
      // is pushed; every push needs a PopCoordSys, and DrawDataSourceLayer clears the stack for
      // each layer.
      ConnectedView.CoordsysStack.Add(coordsys);
      return;
    }

    /// <summary>
    /// Resets the current coordsystem
    /// </summary>
    public void PopCoordSys() {
      ConnectedView.CoordsysStack.Remove();
      return;
    }

    /// <summary>
    /// These flags divert later entities into the on-top lists, as handled in DrawEntity.
    /// </summary>
    public void SetDrawOnTopModuleActive(bool active) {
      DrawOnTopModuleActive = active;
      return;
    }

    public void SetDrawOnTopGlobalActive(bool active) {
      DrawOnTopGlobalActive = active;
      return;
    }

    public void SetHighlightMode(bool mode) {
      HighlightModeActive = mode;
      return;
    }

    public void SetDraggingMode(bool mode) {
      DraggingModeActive = mode;
      return;
    }

    public bool IsHighlightModeActive() {
      return HighlightModeActive;
    }

    public bool IsDraggingModeActive() {
      return DraggingModeActive;
    }

    public bool IsOverlayActive() => ChangesBlockedByOverlayMode;
    public bool IsBackgroundOverlayActive() => ChangesBlockedByBackgroundOverlayMode;

    public void SetTransparencyUsage(bool usage) {
      TransparencyActive = usage;
      return;
    }


    public void SetOverlayMode(bool mode) {
      ChangesBlockedByOverlayMode = mode;
      return;
    }

    public void SetBackgroundOverlayMode(bool mode) {
      return;
    }

    public bool DrawBitmap(displayListImage2D image2D) {
      // Only SkiaBitmap images are drawn; other bitmap kinds return false.
      if (image2D.UsedBitmap is not SkiaBitmap bitmap) {
        return false;
      }

      // Printing draws a resampled copy sized for print; the display path draws the bitmap
      // directly.
      if (ConnectedView.IsPrintingMode) {
        return DrawBitmapForPrinting(image2D, bitmap);
      }
      else {
        return DrawBitmapForDisplay(image2D, bitmap);
      }
    }

    public bool DrawBitmapForDisplay(displayListImage2D image2D, SkiaBitmap bitmap) {
      // A paint is created only when global transparency applies; otherwise DrawBitmap gets a null
      // paint.
      var internBitmap = bitmap.InternalBitmap;
      SKPaint paintbitmap = null;

      if (graphicDataSource.FlagUseGlobalTransparency) {
        if (TransparencyActive) {
          paintbitmap = new SKPaint();
          paintbitmap.Color = paintbitmap.Color.WithAlpha(CalculateAlphaChannel());
        }
      }

      bool scaleOnPrinting = false;
      // The angle is negated for Skia, whose positive rotation turns clockwise on a Y-down canvas.
      double angle = image2D.Angle * -1;
      CalculateCoord(image2D.PAX, image2D.PAY, out float xc1, out float yc1);
      CalculateCoord(image2D.PEX, image2D.PEY, out float xc2, out float yc2);
      // Internal bitmaps follow the view's rotation through DrawInternalBitmapForDisplay; other
      // images rotate by their own angle about the point AngleX, AngleY.
      if (image2D.AsInternalBitmap) {
        DrawInternalBitmapForDisplay(image2D, internBitmap, paintbitmap);
      }
      else if (Math.Abs(angle) > 0.000001) {
        CalculateCoord(image2D.AngleX, image2D.AngleY, out float ringCtrX, out float ringCtrY);
        var layerIndex = InternalCanvas.Save();
        try {
          // Rotation about a pixel point: move it to the origin, rotate, move back; Save and
          // Restore keep the rotation local.
          InternalCanvas.Translate(ringCtrX, ringCtrY);
          InternalCanvas.RotateDegrees((float) (angle));
          InternalCanvas.Translate((float) (ringCtrX * -1), (float) (ringCtrY * -1));
          try {
            // Top is yc2 and bottom yc1 because the Y flip puts the higher world edge PEY above
            // PAY on screen.
            var newrectangle = new SKRect((float) xc1, (float) yc2, (float) xc2, (float) yc1);
            // QuickReject skips images lying wholly outside the current clip.
            if (InternalCanvas.QuickReject(newrectangle)) {
              //Nicht zeichnen
            }
            else {
              InternalCanvas.DrawBitmap(internBitmap, newrectangle,
                paintbitmap);
            }
          }
          catch {
          }
        }
        catch {
        }
        finally {
          InternalCanvas.Restore();
        }
      }
      else {
        try {
          if (!scaleOnPrinting) {
            var newrectangle = new SKRect((float) xc1, (float) yc2, (float) xc2, (float) yc1);
            if (InternalCanvas.QuickReject(newrectangle)) {
              //Nicht zeichnen
            }
            else {
              InternalCanvas.DrawBitmap(internBitmap, newrectangle, paintbitmap);
            }
          }
          else {
            double bitmapwidth = bitmap.Width;
            double bitmapheight = bitmap.Height;
            double screenwidth = Math.Abs(xc2 - xc1);
            double screenheight = Math.Abs(yc2 - yc1);
            double swhRatio = bitmapwidth / bitmapheight;
            screenheight = screenwidth * swhRatio;
            var newrectangle =
              new SKRect((float) xc1, (float) (yc1 + screenheight), (float) (xc1 + screenwidth), (float) yc1);
            if (InternalCanvas.QuickReject(newrectangle)) {
              //Nicht zeichnen
            }
            else {
              InternalCanvas.DrawBitmap(internBitmap, newrectangle, paintbitmap);
            }
          }
        }
        catch {
        }
      }

      return true;
    }

    public bool DrawBitmapForPrinting(displayListImage2D image2D, SkiaBitmap bitmap) {
      // A loop count of 0 marks the first pass over printed bitmaps, which resets this image's
      // print flags.
      if (SkiaDocument.PrintingBitmapLoopCount == 0) {
        image2D.HasPrinted = false;
        image2D.WasScaledForPrinting = false;
        image2D.CanScaleLargerForPrinting = true;
      }

      SkiaDocument.AddPrintedBitmap(image2D); //May be drawn at any time
      if (!image2D.UseForPrinting) {
        return false;
      }

      var internBitmap = bitmap.InternalBitmap;

      // The print angle adds the view rotation, converted to degrees, to the image angle and
      // negates the sum.
      double angle = (convertAngleToDegree(ConnectedView?.RotationAngle ?? 0.0) + image2D.Angle) * -1;

      CalculateCoord(image2D.PAX, image2D.PAY, out float xc1, out float yc1);

      // The pixel corners are built from the lower-left corner plus the scaled size, so the image
      // is axis-aligned in its own frame before rotation.
      double newimagewidthbefore = (image2D.PEX - image2D.PAX) * ConnectedView.WorldToViewScale;
      double newimageheightbefore = (image2D.PEY - image2D.PAY) * ConnectedView.WorldToViewScale;

      float xc2 = xc1 + (float) newimagewidthbefore;
      float yc2 = yc1 - (float) newimageheightbefore;

      double ex1 = 0;
      double ex2 = 0;
      // ex1, ex2, ey1 and ey2 are passed as xa, ya, xe and ye, so the page rectangle spans (0, 0)
      // to the control's width and height.
      double ey1 = ConnectedView.BoundingBoxControlVCS.GetWidth();
      double ey2 = ConnectedView.BoundingBoxControlVCS.GetHeight();
      var rectexport = new RotatedRectangle(ex1, ex2, ey1, ey2, 0);
      // The image rectangle is rotated about its first corner (xc1, yc1); the intersection comes
      // back as the overlap with the page in the image's unrotated frame.
      var bitmaprectangle1 = new RotatedRectangle(xc1, yc1, xc2, yc2, angle / 180 * Math.PI);
      var rectClip = bitmaprectangle1.CreateUnrotatedIntersection(rectexport);

      // An image with no part on the page is not printed.
      if (rectClip.IsEmpty) {
        //Nicht zeichnen
        return false;
      }

      var visibilityrect =
        new SKRect((float) xc1, (float) yc2, (float) xc2, (float) yc1); //original before alignment - untere linke
      // Maps the visible part to source pixels of the bitmap; that region's aspect ratio sets the
      // output height.
      var innerrectscale = GetBitmapVisibleRectangle(visibilityrect, rectClip, internBitmap);

      var ratio = 1.0 * innerrectscale.Height / innerrectscale.Width;

      // zoomratio is the share of the page width covered by the visible part. With a base width of
      // 4960 and a visible part half the page wide the output is 2480 px wide; above 1 it is
      // capped at the base width, and the clamp that follows keeps it within the visible source
      // width.
      var zoomratio = rectClip.Width / ConnectedView.BoundingBoxControlVCS.GetWidth();

      //use allways the same standard size for printing and exporting, here - will become a default value to guarantee quality
      double newbitmapwidth = SkiaDocument.PrintingBitmapBaseWidth * zoomratio;

      int newimagewidth = 0;
      int newimageheight = 0;

      //Upsacling must have a limit, because the original image then is missing not using the PrintingBitmapBaseWidth
      bool internalScaleUsed = false;
      if (newbitmapwidth > SkiaDocument.PrintingBitmapBaseWidth * zoomratio) {
        if (zoomratio > 1) {
          newimagewidth = (int) SkiaDocument.PrintingBitmapBaseWidth;
        } else {
          newimagewidth = (int) (SkiaDocument.PrintingBitmapBaseWidth * zoomratio);
        }

        internalScaleUsed = true;
      }
      else {
        if (zoomratio > 1) {
          newimagewidth = (int) SkiaDocument.PrintingBitmapBaseWidth;
        }
        else {
          newimagewidth = (int) (SkiaDocument.PrintingBitmapBaseWidth * zoomratio);
        }

        internalScaleUsed = true;
      }

      // Output wider than the source region is clamped to it, and the image is marked as unable to
      // scale larger.
      if (newimagewidth > innerrectscale.Width) {
        newimagewidth = (int) innerrectscale.Width;
        image2D.CanScaleLargerForPrinting = false;
      }

      newimageheight = (int) (newimagewidth * ratio);

      // When the print bitmap cannot be created, the base width falls back to 4960 and the image
      // is marked unscaled.
      if (!SkiaDocument.CreateBitmapToPrint(newimagewidth, newimageheight)) {
        SkiaDocument.PrintingBitmapBaseWidth = 4960;
        newimagewidth = (int) SkiaDocument.PrintingBitmapBaseWidth;
        internalScaleUsed = false;
      }

      // The shared print bitmap is cleared, receives the visible source region resampled at high
      // quality, and is then drawn into rectClip on the page; HasPrinted is set only after both
      // draws succeed.
      using (var newcanvas = new SKCanvas(SkiaDocument.BitmapToPrint)) {
        newcanvas.Clear(SKColors.Transparent);
        SKPaint paintbitmap = null;
        
        if (graphicDataSource.FlagUseGlobalTransparency && TransparencyActive) {
          paintbitmap = new SKPaint();
          paintbitmap.Color = paintbitmap.Color.WithAlpha(CalculateAlphaChannel());
          SetQualityHigh(paintbitmap); //for transparency drawn bitmap should be quality best
        }
        else {
          paintbitmap = new SKPaint();
          SetQualityHigh(paintbitmap); //for transparency drawn bitmap should be quality best
        }

        var paintnewbitmap = new SKPaint();
        
        SetQualityHigh(paintnewbitmap);

        var rectoutBitmap = new SKRect(0, 0, newimagewidth, newimageheight);
        if (image2D.AsInternalBitmap) {
          var rectBitmap = new SKRect(0, 0, internBitmap.Width, internBitmap.Height);
          if (DrawInternalBitmapForPrinting(InternalCanvas, image2D, internBitmap, paintbitmap, newcanvas, rectBitmap,
            rectoutBitmap)) {
            image2D.HasPrinted = true;
            image2D.WasScaledForPrinting = internalScaleUsed;
          }
        }
        else if (Math.Abs(angle) > 0.000001) {
          // Rotated images turn about their first corner, the same point the intersection used, so
          // rectClip lands back on the image's position.
          float ringCtrX = xc1;
          float ringCtrY = yc1;
          var layerIndex = InternalCanvas.Save();
          try {
            InternalCanvas.Translate(ringCtrX, ringCtrY);
            InternalCanvas.RotateDegrees((float) angle);
            InternalCanvas.Translate((float) (ringCtrX * -1), (float) (ringCtrY * -1));
            var pp1 = new GeoPoint(xc1, yc1);
            try {
              newcanvas.DrawBitmap(internBitmap, innerrectscale, rectoutBitmap, paintnewbitmap);
              InternalCanvas.DrawBitmap(SkiaDocument.BitmapToPrint, rectClip, paintbitmap);
              image2D.HasPrinted = true;
              image2D.WasScaledForPrinting = internalScaleUsed;
            }
            catch {
            }
          }
          catch {
          }
          finally {
            InternalCanvas.Restore();
          }
        }
        else {
          try {
            newcanvas.DrawBitmap(internBitmap, innerrectscale, rectoutBitmap, paintnewbitmap);
            InternalCanvas.DrawBitmap(SkiaDocument.BitmapToPrint, rectClip, paintbitmap);
            image2D.HasPrinted = true;
            image2D.WasScaledForPrinting = internalScaleUsed;
          }
          catch {
          }
        }
      }
      
      // The print bitmap is released after each image so the next image can create its own.
      SkiaDocument.ReleaseBitmapToPrint(); //For more than one Image needed

      return true;
    }

    private SKRect GetBitmapVisibleRectangle(SKRect bitmapRectangleComplete, SKRect bitmapIntersection,
      SKBitmap bitmap) {
      // Maps the intersection's edges, as fractions of the full image rectangle, onto the bitmap's
      // pixels. For a full rectangle from 100 to 300, an intersection from 150 to 300 and a width
      // of 800, left is 0.25 * 800 = 200 and right is 800.
      float GetValueByFactor(float factor, float start, float end) {
        return start + (end - start) * factor;
      }

      float left = GetValueByFactor(ReverseAbsoluteLength(bitmapIntersection.Left, bitmapRectangleComplete.Left,
        bitmapRectangleComplete.Right), 0, bitmap.Width);
      float right = GetValueByFactor(ReverseAbsoluteLength(bitmapIntersection.Right, bitmapRectangleComplete.Left,
        bitmapRectangleComplete.Right), 0, bitmap.Width);
      float top = GetValueByFactor(ReverseAbsoluteLength(bitmapIntersection.Top, bitmapRectangleComplete.Top,
        bitmapRectangleComplete.Bottom), 0, bitmap.Height);
      float bottom = GetValueByFactor(ReverseAbsoluteLength(bitmapIntersection.Bottom, bitmapRectangleComplete.Top,
        bitmapRectangleComplete.Bottom), 0, bitmap.Height);

      return new SKRect(left, top, right, bottom);
    }

    private unsafe bool HasPixelToPrint(SKBitmap bitmap) {
      // Returns true at the first pixel with any non-zero byte, assuming four bytes per pixel and
      // no row padding; a fully transparent black bitmap returns false.
      var pos = bitmap.GetPixels();
      var baseptr = (byte*) pos.ToPointer();
      var width = bitmap.Width;
      var height = bitmap.Height;
      long countall = (long) width * (long) height;
      for (int di = 0; di < countall; di++) {
        byte* currentIndex = baseptr + di * 4;
        byte b1 = *currentIndex++;
        byte g1 = *currentIndex++;
        byte r1 = *currentIndex++;
        byte t1 = *currentIndex++;
        if ((b1 > 0) || (g1 > 0) || (r1 > 0) || (t1 > 0)) {
          return true;
        }
      }

      return false;
    }

    private void DrawInternalBitmapForDisplay(displayListImage2D image2D, SKBitmap bitmapToDraw,
      SKPaint paintbitmap) {
      //internalBitmap is a rectangle with no rotation
      // calculate a  middlepoint in the middle of the extents

      GeoPoint getRotationPoint() {
        float xc = 0;
        float yc = 0;
        float xMiddle = (float) (image2D.PAX + (image2D.PEX - image2D.PAX) / 2);
        float yMiddle = (float) (image2D.PAY + (image2D.PEY - image2D.PAY) / 2);
        CalculateCoord(xMiddle, yMiddle, out xc, out yc);
        return new GeoPoint(xc, yc);
      }

      SKRect getBitmapRectangle(GeoPoint rotation_Point, GeoPoint leftDown, GeoPoint rightDown, GeoPoint leftUp) {
        double width = GeoTool.Get().PointDistance(leftDown, rightDown);
        double height = GeoTool.Get().PointDistance(leftDown, leftUp);
        var left = (float) (rotation_Point.X - width / 2);
        var right = (float) (rotation_Point.X + width / 2);
        var top = (float) (rotation_Point.Y - height / 2);
        var bottom = (float) (rotation_Point.Y + height / 2);
        // Min and Max keep top above bottom whatever sign the height has.
        return new SKRect(left, Math.Min(top, bottom), right, Math.Max(top, bottom));
      }

      double getRotationAngle_Degree(GeoPoint leftDown, GeoPoint rightDown) {
        double angle = 0;
        angle = GeoTool.Get().PointDirection(leftDown, rightDown);
        //For strange reason the angle is mirrored first, then negative
        angle = GeoTool.Get().TrimAngle(angle - 2 * angle);
        angle = angle * 180 / Math.PI; //Degree...
        angle = -1 * angle;
        return angle;
      }

      // The world rectangle's lower-left, lower-right and upper-left corners go to pixels with
      // view rotation; the bitmap rectangle is their width and height centered on the pixel
      // midpoint, and the canvas is turned by the bottom edge's direction so the bitmap follows
      // the view rotation.
      double scale = 1;
      CalculateCoordWithAdditionalScale(
        image2D.PAX,
        image2D.PAY,
        scale,
        out float xc1,
        out float yc1);
      var leftDown = new GeoPoint(xc1, yc1);
      CalculateCoordWithAdditionalScale(
        image2D.PEX,
        image2D.PAY,
        scale,
        out float xc2,
        out float yc2);
      var rightDown = new GeoPoint(xc2, yc2);
      CalculateCoordWithAdditionalScale(
        image2D.PAX,
        image2D.PEY,
        scale,
        out float xc3,
        out float yc3);
      var leftUp = new GeoPoint(xc3, yc3);


      var rotation_Point = getRotationPoint();
      var bitmapRectangle = getBitmapRectangle(rotation_Point, leftDown, rightDown, leftUp);
      double angle = getRotationAngle_Degree(leftDown, rightDown);

      var layerIndex = InternalCanvas.Save();
      try {
        InternalCanvas.Translate((float) rotation_Point.X, (float) rotation_Point.Y);
        InternalCanvas.RotateDegrees((float) angle);
        InternalCanvas.Translate((float) (rotation_Point.X * -1), (float) (rotation_Point.Y * -1));

        // Bitmaps outside the clip after rotation are skipped.
        if (InternalCanvas.QuickReject(bitmapRectangle)) {
        }
        else {
          InternalCanvas.DrawBitmap(bitmapToDraw, bitmapRectangle, paintbitmap);
        }
      }
      catch {
      }
      finally {
        InternalCanvas.Restore();
      }
    }

    /// <summary>
    /// Draws the internal bitmap scaled into the printing bitmap and then onto the canvas
    /// </summary>
    private bool DrawInternalBitmapForPrinting(SKCanvas canvas, displayListImage2D image2D, SKBitmap bitmapToDraw,
      SKPaint paintbitmap, SKCanvas scaleCanvas, SKRect scalerectsource, SKRect scalerecttarget) {
      //internalBitmap is a rectangle with no rotation
      // calculate a  middlepoint in the middle of the extents

      GeoPoint GetRotationPoint() {
        float xc = 0;
        float yc = 0;
        float xMiddle = (float) (image2D.PAX + (image2D.PEX - image2D.PAX) / 2);
        float yMiddle = (float) (image2D.PAY + (image2D.PEY - image2D.PAY) / 2);
        CalculateCoord(xMiddle, yMiddle, out xc, out yc);
        return new GeoPoint(xc, yc);
      }

      SKRect GetBitmapRectangle(GeoPoint rotationPoint, GeoPoint leftDown, GeoPoint rightDown, GeoPoint leftUp) {
        double width = GeoTool.Get().PointDistance(leftDown, rightDown);
        double height = GeoTool.Get().PointDistance(leftDown, leftUp);
        var left = (float) (rotationPoint.X - width / 2);
        var right = (float) (rotationPoint.X + width / 2);
        var top = (float) (rotationPoint.Y - height / 2);
        var bottom = (float) (rotationPoint.Y + height / 2);
        return new SKRect(left, Math.Min(top, bottom), right, Math.Max(top, bottom));
      }

      double GetRotationAngleDegree(GeoPoint leftDown, GeoPoint rightDown) {
        double angle = 0;
        angle = GeoTool.Get().PointDirection(leftDown, rightDown);
        //For strange reason the angle is mirrored first, then negative
        angle = GeoTool.Get().TrimAngle(angle - 2 * angle);
        angle = angle * 180 / Math.PI; //Degree...
        angle = -1 * angle;
        return angle;
      }

      // Printing variant: same geometry without the extra scale, but the source is first resampled
      // into the print bitmap through scaleCanvas and that bitmap is drawn onto canvas. Returns
      // false only when an exception occurs; a rejected rectangle still returns true.
      CalculateCoord(image2D.PAX, image2D.PAY, out float xc1, out float yc1);
      var leftDown = new GeoPoint(xc1, yc1);
      CalculateCoord(image2D.PEX, image2D.PAY, out float xc2, out float yc2);
      var rightDown = new GeoPoint(xc2, yc2);
      CalculateCoord(image2D.PAX, image2D.PEY, out float xc3, out float yc3);
      var leftUp = new GeoPoint(xc3, yc3);


      var rotationPoint = GetRotationPoint();
      var bitmapRectangle = GetBitmapRectangle(rotationPoint, leftDown, rightDown, leftUp);
      double angle = GetRotationAngleDegree(leftDown, rightDown);

      var layerIndex = canvas.Save();
      try {
        canvas.Translate((float) rotationPoint.X, (float) rotationPoint.Y);
        canvas.RotateDegrees((float) angle);
        canvas.Translate((float) (rotationPoint.X * -1), (float) (rotationPoint.Y * -1));
        if (canvas.QuickReject(bitmapRectangle)) {
        }
        else {
          scaleCanvas.DrawBitmap(bitmapToDraw, scalerectsource, scalerecttarget, paintbitmap);
          canvas.DrawBitmap(SkiaDocument.BitmapToPrint, bitmapRectangle, paintbitmap);
        }
      }
      catch {
        return false;
      }
      finally {
        canvas.Restore();
      }

      return true;
    }

    private double convertAngleToRad(double grad) {
      return (grad / 180 * Math.PI);
    }

    private double convertAngleToDegree(double rad) {
      return (rad * 180 / Math.PI);
    }

    public bool DrawBitmapPIXEL(displayListImage2D image2D) {
      // Pixel image: both corners pass through unchanged and the rectangle runs from dst1.Y at the
      // top to dst0.Y at the bottom; returns false when rejected or on an exception.
      if (image2D.UsedBitmap is not SkiaBitmap bitmap) {
        return false;
      }

      SKPoint dst0 = new SKPoint();
      SKPoint dst1 = new SKPoint();
      TransformPointInternal(image2D.PAX, image2D.PAY, ref dst0);
      TransformPointInternal(image2D.PEX, image2D.PEY, ref dst1);
      try {
        var newrect = new SKRect(dst0.X, dst1.Y, dst1.X, dst0.Y);
        if (InternalCanvas.QuickReject(newrect)) {
          return false;
        }

        InternalCanvas.DrawBitmap(bitmap.InternalBitmap, newrect);
        return true;
      }
      catch {
      }

      return false;
    }

    public bool DrawShadowPolyline2D(displayObjectShadowPolyline2D shadowPolyline2D) {
      return true;
    }

    /// <summary>
    /// These return the on-top lists passed to the most recent DrawDisplayList call, which may be
    /// null.
    /// </summary>
    public localDisplayList GetModuleDisplaylistOnTop() {
      return ParameterModuleDisplaylistOnTop;
    }

    public localDisplayList GetGlobalDisplaylistOnTop() {
      return ParameterGlobalDisplaylistOnTop;
    }

    /// <summary>
    /// Set through SetLineStyle and cleared by SetCurrentColorDefinitions and
    /// SetCurrentColorBorder.
    /// </summary>
    displayListLineStyle CurrentLineStyle;

    /// <summary>
    /// Multiplier on the built-in dash lengths, set by SetLineTypeScale.
    /// </summary>
    private float CurrentLineTypeScale = 1;

    /// <summary>
    /// Sets the current line style in the paint.
    /// Returns false - also if CurrentLineStyle is null - ignore.
    /// </summary>
    /// <param name="paint">the paint object</param>
    /// <return>true - // false </return>
    public bool SetCurrentLineStyle(SKPaint paint) {
      // Builds a dash effect from the current style, scaled to the pixel line width times the
      // line-type scale. With a 2 px line and scale 1, Dash is [6, 2], Dot [2, 2], DashDot [6, 2,
      // 2, 2] and DashDotDot [6, 2, 2, 2, 2, 2].
      SKPaint line = paint;

      // Without a style the paint gets solid butt-capped lines and false is returned.
      if (CurrentLineStyle == null || CurrentLineStyle.LineStyle == null) {
        defaultSettings(line);
        return false;
      }

      LineCap lineEndCap = CurrentLineStyle.LineStyle.Linienende;
      LineCap startCap = CurrentLineStyle.AdditionalInfo?.StartCap ?? LineCap.Flat;
      DashStyle dashType = CurrentLineStyle.LineStyle.Linienstrich;
      // The dash offset is in world units and goes through the line-width conversion, so on screen
      // it is at least 1 px.
      float phase = CurrentLineStyle.AdditionalInfo?.DashOffset ?? 0f;
     
      var currentWidth = CalculateLocalDrawingLineWidth(CurrentLineWidth);
      phase = CalculateLocalDrawingLineWidth(phase);

      // The on length is three line widths for dashes and one for dots; gaps are one line width.
      float dashlineturn1 = 3 * currentWidth * CurrentLineTypeScale;
      float DDASHON = currentWidth * CurrentLineTypeScale;
      float DDASHOFF = currentWidth * CurrentLineTypeScale;

      SKPathEffect intervalDash;
      bool extendOffLines = false;
      switch (dashType) {
        case DashStyle.Solid:
          line.PathEffect = null;
          line.StrokeCap = SKStrokeCap.Butt;
          break;

        case DashStyle.Dash:
          if (extendOffLines) {
            dashlineturn1 -= currentWidth;
            DDASHOFF += currentWidth;
            line.StrokeCap = SKStrokeCap.Round;
          }

          intervalDash = SKPathEffect.CreateDash(new[] {dashlineturn1, DDASHOFF}, phase);
          line.PathEffect = intervalDash;
          break;


        case DashStyle.Dot:
          if (extendOffLines) {
            DDASHON -= currentWidth;
            DDASHOFF += currentWidth;
            line.StrokeCap = SKStrokeCap.Round;
          }

          intervalDash = SKPathEffect.CreateDash(new[] {DDASHON, DDASHOFF}, phase);
          line.PathEffect = intervalDash;
          break;

        case DashStyle.DashDot:
          if (extendOffLines) {
            dashlineturn1 -= currentWidth;
            DDASHON -= currentWidth;
            DDASHOFF += currentWidth;
            line.StrokeCap = SKStrokeCap.Round;
          }

          intervalDash = SKPathEffect.CreateDash(new[] {dashlineturn1, DDASHOFF, DDASHON, DDASHOFF}, phase);
          line.PathEffect = intervalDash;
          break;

        case DashStyle.DashDotDot:
          if (extendOffLines) {
            dashlineturn1 -= currentWidth;
            DDASHON -= currentWidth;
            DDASHOFF += currentWidth;
            line.StrokeCap = SKStrokeCap.Round;
          }

          {
            intervalDash = SKPathEffect.CreateDash(
              new[] {dashlineturn1, DDASHOFF, DDASHON, DDASHOFF, DDASHON, DDASHOFF}, phase);
            line.PathEffect = intervalDash;
          }
          break;

        case DashStyle.Custom:
          // Custom patterns are world lengths relative to the world line width: each is divided by
          // CurrentLineWidth and multiplied by the pixel width, so entry 0.5 with width 0.25 and a
          // 2 px line gives 4 px. An empty pattern leaves the paint's PathEffect as it was.
          if (CurrentLineStyle.LineStyle.Strichlierungsmuster.Count > 0) {
            var reps = new float[CurrentLineStyle.LineStyle.Strichlierungsmuster.Count];
            for (int i = 0; i < CurrentLineStyle.LineStyle.Strichlierungsmuster.Count; i++) {
              float samples = (float) CurrentLineStyle.LineStyle.Strichlierungsmuster[i];
              samples /= (float) CurrentLineWidth;
              samples *= currentWidth;
              if (extendOffLines) {
                if (i % 2 == 0) {
                  samples -= currentWidth;
                }
                else {
                  samples += currentWidth;
                }

                line.StrokeCap = SKStrokeCap.Round;
              }

              reps.SetValue(samples, i);
            }

            intervalDash = SKPathEffect.CreateDash(reps, phase);
            line.PathEffect = intervalDash;
          }

          break;

        // Other styles fall back to solid lines.
        default:
          defaultSettings(line);
          break;
      }

      return true;
    }

    private void defaultSettings(SKPaint pathpaint) {
      pathpaint.PathEffect = null;
      pathpaint.StrokeCap = SKStrokeCap.Butt;
    }

    /// <summary>
    /// Sets the current LineStyle
    /// </summary>
    /// <remarks>If set to null, it ignores.</remarks>

    public void SetLineStyle(displayListLineStyle lineStyle) {
      // A null style makes SetCurrentLineStyle draw solid lines.
      CurrentLineStyle = lineStyle;
    }

    public void SetLineTypeScale(displayListLineTypeScale linetypescale) {
      // The scale multiplies the built-in dash lengths; custom patterns do not use it.
      CurrentLineTypeScale = (float) linetypescale.LineTypeScale;
      return;
    }

    public bool DrawCurve(DisplayObjectCurveTool displayobj) {
      float xc1, yc1;

      SKPaint pathpaint = GetPaintByQuality(SKPaintLineLowQuality, SKPaintLineHighQuality);

      for (int i = 1; i < displayobj.Curve.GetVertexCount(); i++) {
        double dist = GeoTool.Get()
          .PointDistance(displayobj.Curve[i - 1], displayobj.Curve[i]);
      }


      // The curve's vertices become one path, closed when the curve reports itself closed, then
      // filled and stroked by the current modes; no visibility test is made.
      curveDrawPath.Reset();

      foreach (IFGeometricCurveVertex point in displayobj.Curve) {
        CalculateCoord(point.X, point.Y, out xc1, out yc1);
        if (curveDrawPath.IsEmpty) {
          curveDrawPath.MoveTo(xc1, yc1);
        }
        else {
          curveDrawPath.LineTo(xc1, yc1);
        }
      }

      if (displayobj.Curve.CheckIsClosed()) {
        curveDrawPath.Close();
      }

      if (CurrentFillMode) {
        SetCurrentCurveOptionsFill(pathpaint);
        InternalCanvas.DrawPath(curveDrawPath, pathpaint);
      }

      if (CurrentBorderMode) {
        SetCurrentCurveOptionsBorder(pathpaint);
        InternalCanvas.DrawPath(curveDrawPath, pathpaint);
      }

      return true;
    }

    /// <summary>
    /// Rectangle rotated about its first corner, holding an inside tester for its outline and the
    /// reverse transformation back to its unrotated frame.
    /// </summary>
    private class RotatedRectangle {
      transformationDefinitionMoveRotateScale2D _transform =
        new transformationDefinitionMoveRotateScale2D();

      transformationDefinitionBase _transformReverse;

      GeoObjectPolyline _outline = new GeoObjectPolyline();

      GeoToolInside _inside = new GeoToolInside();

      /// <summary>
      /// Corners are added counter-clockwise from (xa, ya) in the unrotated frame, then the
      /// rotation is applied to the whole outline.
      /// </summary>
      public RotatedRectangle(double xa, double ya, double xe, double ye, double rotation) {
        GeoPoint p1 = _outline.AddPoint(xa, ya);
        GeoPoint p2 = _outline.AddPoint(xe, ya);
        GeoPoint p3 = _outline.AddPoint(xe, ye);
        GeoPoint p4 = _outline.AddPoint(xa, ye);
        bool ret = _outline.Close();
        _transform.SetRotation(xa, ya, rotation);
        _transformReverse = _transform.CreateReverseTransformation();
        _outline.Transform(_transform);
        bool added = _inside.SetCurve(_outline);
      }

      /// <summary>
      /// Collects the corners of each rectangle lying inside the other plus the points where their
      /// outlines meet, which together bound the overlap. They are mapped back to this rectangle's
      /// unrotated frame and their bounding box returned, or SKRect.Empty when there are none.
      /// </summary>
      public SKRect CreateUnrotatedIntersection(RotatedRectangle pageRectangle) {
        var pageRectangleRotatedPoints = pageRectangle._outline.PL.Where(p => _inside.CheckPointInside(p)).ToList();
        pageRectangleRotatedPoints.AddRange(_outline.PL.Where(p => pageRectangle._inside.CheckPointInside(p)));

        var meetPoints = new GeoObjectPolyline();
        int meetAmount = pageRectangle._outline.GetMeetPoints(_outline, false, ref meetPoints);
        pageRectangleRotatedPoints.AddRange(meetPoints.PL);
        if (!pageRectangleRotatedPoints.Any())
          return SKRect.Empty;

        pageRectangleRotatedPoints.ForEach(p => p.Transform(_transformReverse));

        var ext = new GeoExtents();
        pageRectangleRotatedPoints.ForEach(p => ext.ExtendByPoint(p));

        return new SKRect((float) ext.MinPoint.X, (float) ext.MinPoint.Y, (float) ext.MaxPoint.X,
          (float) ext.MaxPoint.Y);
      }
    }

    /// <summary>
    /// Calculates a length as a factor of two other lengths. Basically calculates a relative value of value in relation to start and end
    /// </summary>
    /// <param name="value">the value to calculate the factor whereas start and end define the interval</param>
    /// <param name="start">first value to calculate factor</param>
    /// <param name="end">second value to calculate factor</param>
    /// <returns>the factor</returns>
    internal static float ReverseAbsoluteLength(float value, float start, float end) {
      // A zero-length interval returns 1 instead of dividing by zero. Otherwise the result is the
      // position of value as a fraction: 150 in 100 to 300 gives 0.25, and values outside the
      // interval give results below 0 or above 1.
      if (end == start) {
        return 1f;
      }

      return (value - start) / (end - start);
    }

    /// <summary>
    /// Copies the coordinates into the point as floats.
    /// </summary>
    internal static void TransformPointInternal(double px, double py, ref SKPoint retpoint) {
      retpoint.X = (float) px;
      retpoint.Y = (float) py;
    }

    /// <summary>
    /// Normal selects the unantialiased low-quality paints, High the antialiased ones.
    /// </summary>
    public enum QualityModeDef {
      Normal,
      High
    }
  }
}
