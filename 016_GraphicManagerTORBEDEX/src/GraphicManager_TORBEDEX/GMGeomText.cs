using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;

namespace GraphicManager_TORBEDEX
{
  /// <summary>
  /// Text label placed either at an anchor point (PXA, PYA) or inside the rectangle spanned by
  /// (PXA, PYA) and (PXE, PYE) when UseRect is set.
  /// </summary>
  public class GMGeomText:GMGeomBase
  {
    public enum Alignment
    {
      Center = 0,
      Left = 1,
      Right = 2,
    }
    public GMGeomTextFont Font = null;
    public String Text;
    public double Size;
    public double PixelSize;
    public double Angle;
    public double PXA;
    public double PYA;
    public double PXE;
    public double PYE;
    public bool UseRect;
    public bool UseAngle;
    public bool CheckSize;
    public Alignment Format;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Move(double xoffset, double yoffset)
    {
      // Offsets are subtracted, so a positive offset shifts the label towards smaller coordinates;
      // both corners move so the rectangle keeps its extent.
      PXA -= xoffset;
      PXE -= xoffset;
      PYA -= yoffset;
      PYE -= yoffset;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool SetSelectionPoints(List<GMGeomPoint> pointlist)
    {
      // Labels contribute no selection points but still report success.
      return true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override double GetDistanceToPoint(double xp, double yp)
    {
      GeometrieManager.GeoPoint p1;
      GeometrieManager.GeoPoint p2;
      double dmax;
      if (UseRect)
      {
        // Midpoint of the rectangle, e.g. corners (0,0) and (10,4) give (5,2); it is used whatever
        // order the corners are in.
        p1 = new GeometrieManager.GeoPoint((PXE - PXA) / 2.0 + PXA, (PYE - PYA) / 2.0 + PYA);
        p2 = new GeometrieManager.GeoPoint(xp, yp);
      }
      else
      {
        p1 = new GeometrieManager.GeoPoint(PXA, PYA);
        p2 = new GeometrieManager.GeoPoint(xp, yp);
      }
      dmax = GeometrieManager.GeoTool.Get().PointDistance(p1, p2);
      return dmax;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Draw(GraphicCanvas canvas)
    {
      double xs;
      bool is_visible;
      bool use_adaptive_size;
      bool use_text_size_control;
      bool use_text_drawing;
      bool use_angle;
      bool use_rect;
      // With text drawing off the label is not drawn at all.
      use_text_drawing = canvas.UseTextDrawing;
      if (use_text_drawing)
      {
        is_visible = true;
        xs = Size;
        use_adaptive_size = canvas.UseAdaptiveTextSize;
        if (use_adaptive_size)
        {
          // Adaptive sizing replaces Size with a size derived from PixelSize, and the size control
          // check below is skipped.
          xs = canvas.GetTextSize(PixelSize);
        }
        else
        {
          use_text_size_control = canvas.UseTextSizeControl;
          if (use_text_size_control)
          {
            // Text smaller than two device pixels is not drawn.
            is_visible = xs >= canvas.OnePixelWidth * 2.0;
          }
        }
        if (is_visible)
        {
          use_rect = UseRect;
          use_angle = UseAngle;
          if (!use_rect)
          {
            canvas.DrawText(PXA, PYA, xs, Angle, Text, Format);
          }
          else
          {
            if (!use_angle)
            {
              // The unrotated rectangle form takes the angle as well, but only UseAngle chooses
              // between the two rectangle calls.
              canvas.DrawTextV2(PXA, PYA, PXE, PYE, xs, Angle, Text, Format);
            }
            else
            {
              canvas.DrawText(PXA, PYA, PXE, PYE, xs, Angle, Text, Format, CheckSize);
            }
          }
        }
      }
    }
  }
}
