using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GraphicManager_TORBEDEX
{
  public class GMGeomPolyline : GMGeomBase
  {
    public GeometrieManager.GeoObjectPolyline PLINE;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool SetMinMax(ref GMMinMaxTool minmax)
    {
      // Extents cover the vertices only, so an empty point list adds nothing and still returns
      // true.
      foreach (GeometrieManager.GeoPoint zp in PLINE.PL)
      {
        minmax.AddCoord(zp.X, zp.Y);
      }
      return true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Move(double xoffset, double yoffset)
    {
      foreach (GeometrieManager.GeoPoint zp in PLINE.PL)
      {
        // Same sign rule as the text label: the offset is subtracted from every vertex in place.
        zp.X -= xoffset;
        zp.Y -= yoffset;
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool SetSelectionPoints(List<GMGeomPoint> pointlist)
    {
      foreach (GeometrieManager.GeoPoint zp in PLINE.PL)
      {
        pointlist.Add(new GMGeomPoint(zp.X, zp.Y));
      }
      return true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override double GetDistanceToPoint(double xp, double yp)
    {
      double dmin;
      double two;
      GeometrieManager.GeoPoint pp;
      GeometrieManager.GeoPoint p1;
      GeometrieManager.GeoPoint p2;
      GeometrieManager.GeoPoint pl;
      // double.MaxValue stays the result when there are fewer than two points or no segment
      // reports MeetAbsolute.
      dmin = double.MaxValue;
      two = 0.0;
      pp = new GeometrieManager.GeoPoint(xp, yp);
      pl = new GeometrieManager.GeoPoint();
      p1 = null;
      foreach (GeometrieManager.GeoPoint zp2 in PLINE.PL)
      {
        if (p1 != null)
        {
          bool respp;
          GeometrieManager.GeoTool.MeetPointDef resp;
          p2 = zp2;
          // Each consecutive pair of vertices forms one segment; only segments whose result is
          // MeetAbsolute count towards the minimum.
          resp = GeometrieManager.GeoTool.Get().CheckPointOnLineDistance(p2, p1, pp, ref pl, out two);
          respp = resp == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute;
          if (respp)
          {
            if (two < dmin)
            {
              dmin = two;
            }
          }
        }
        // The current vertex becomes the start of the next segment.
        p1 = zp2;
      }
      return dmin;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Draw(GraphicCanvas canvas)
    {
      bool is_currentdraw;
      bool is_currentselect;
      double width;
      bool use_adaptive_width;
      bool is_select;
      // Both flags are reset every pass; in pure selection mode the line is marked selectable but
      // not drawn.
      IsVisible = false;
      IsSelectable = false;
      is_currentdraw = canvas.GetCurrentDrawModeActive();
      if (is_currentdraw == false)
      {
        is_currentselect = canvas.GetCurrentSelectionModeActive();
        if (is_currentselect == false)
        {
          return;
        }
        IsSelectable = true;
        return;
      }
      width = Width;
      is_select = canvas.GetSelectMode();
      if (is_select == true)
      {
        // Selection mode uses the stored Width, not PixelWidth, even when adaptive sizing is on.
        width = canvas.GetSelectionWidthOrSize(width);
      }
      else
      {
        use_adaptive_width = canvas.UseAdaptiveSize;
        if (use_adaptive_width == true)
        {
          width = canvas.GetPenWidthOrSize(PixelWidth);
        }
        else
        {
          width = canvas.GetPenWidthOrSize(width);
        }
      }
      // Visibility is whatever the canvas reports from the actual draw.
      IsVisible = canvas.DrawPolyline(PLINE, width);
    }
  }
}
