/*
 * Draws a bitmap stretched into the box spanned by the corners (PaX,PaY) and (PeX,PeY) on a
 * GraphicCanvas. On the first Draw with no bitmap cached, it loads the file found by GetFilePath
 * and flips it once if FlipAxisY is set. When UseAlignment is set, the box is shrunk to the
 * image's aspect ratio before drawing. Bounds, moving and hit distance use only the two corner
 * points.
 */
using System;
using System.Drawing;
using System.IO;
using GeometrieManager;

namespace GraphicManager_TORBEDEX
{
  public class GMGeomImage : GMGeomBase
  {
    public double PaX;
    public double PaY;
    public double PeX;
    public double PeY;
    public double Angle;
    public double AngleX;
    public double AngleY;
    public double Opacity;
    public int Alignment;
    public bool UseAlignment;
    public bool FlipAxisY;
    public string FilePath;
    private bool bitmapLoaded;
    public Bitmap InternalBitmap;

    public override bool SetMinMax(ref GMMinMaxTool minmax)
    {
      bool flag = false;
      minmax.AddCoord(this.PaX, this.PaY);
      minmax.AddCoord(this.PeX, this.PeY);
      flag = true;
      return flag;
    }

    /// <summary>
    /// Offsets are subtracted, so a positive offset moves both corners toward smaller coordinates.
    /// </summary>
    public override void Move(double xoffset, double yoffset)
    {
      this.PaX -= xoffset;
      this.PaY -= yoffset;
      this.PeX -= xoffset;
      this.PeY -= yoffset;
    }

    /// <summary>
    /// Measures against the segment between the two corners, the box diagonal. The distance is used
    /// only when CheckPointOnLineDistance reports MeetAbsolute; otherwise the method returns
    /// double.MaxValue.
    /// </summary>
    public override double GetDistanceToPoint(double xp, double yp)
    {
      double distanceToPoint = double.MaxValue;
      double distance = 0.0;
      GeoPoint meetPoint = new GeoPoint();
      if (GeoTool.Get().CheckPointOnLineDistance(new GeoPoint(this.PaX, this.PaY), new GeoPoint(this.PeX, this.PeY), new GeoPoint(xp, yp), ref meetPoint, out distance) == GeoTool.MeetPointDef.MeetAbsolute)
        distanceToPoint = distance;
      return distanceToPoint;
    }

    public override void Draw(GraphicCanvas canvas)
    {
      double pax = this.PaX;
      double pay = this.PaY;
      double pex = this.PeX;
      double pey = this.PeY;
      string completePath = "";
      // A file is loaded only when no bitmap is cached; if no candidate file exists, nothing is
      // drawn.
      if (this.InternalBitmap == null && this.GetFilePath(out completePath))
      {
        this.InternalBitmap = new Bitmap(completePath);
        this.bitmapLoaded = true;
      }
      // bitmapLoaded is true only right after a load, so each loaded bitmap is flipped once rather
      // than on every Draw. A bitmap assigned directly to InternalBitmap is never flipped.
      if (this.bitmapLoaded)
      {
        if (this.FlipAxisY)
        {
          try
          {
            // Rotate180FlipX gives the same result as a top-to-bottom mirror. Any exception is
            // swallowed, and the bitmap is then drawn unflipped.
            this.InternalBitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
          }
          catch
          {
          }
        }
        this.bitmapLoaded = false;
      }
      if (this.InternalBitmap == null)
        return;
      if (!this.UseAlignment)
      {
        canvas.DrawBitmap(pax, pay, pex, pey, this.Angle, this.AngleX, this.AngleY, this.Opacity, this.InternalBitmap);
        return;
      }
      Size size = this.InternalBitmap.Size;
      double imageWidth = size.Width;
      size = this.InternalBitmap.Size;
      double imageHeight = size.Height;
      double imageRatio = imageWidth / imageHeight;
      double boxWidth = Math.Abs(this.PeX - this.PaX);
      double boxHeight = Math.Abs(this.PeY - this.PaY);
      double boxRatio = boxWidth / boxHeight;
      // Example: a 200x100 image (ratio 2) in a 100x100 box (ratio 1) is wider, so the height is
      // trimmed. trim = (100 - 100*0.5)/2 = 25, which leaves a vertically centered 100x50 box.
      if (imageRatio > boxRatio)
      {
        double trim = (boxHeight - boxHeight * (boxRatio / imageRatio)) / 2.0;
        if (pay < pey)
        {
          pay += trim;
          pey -= trim;
        }
        else
        {
          pay -= trim;
          pey += trim;
        }
      }
      else
      {
        double trim = (boxWidth - boxWidth * (imageRatio / boxRatio)) / 2.0;
        // For either corner order, Alignment 4 keeps the smaller-X edge and Alignment 6 keeps the
        // larger-X edge, shifting by 2*trim. Any other value centers the image. Example: a 100x200
        // image in a 100x100 box gives trim = 25, so the centered image covers X 25..75 from PaX.
        if (pax < pex)
        {
          if (this.Alignment == 4)
            pex = pex - trim - trim;
          else if (this.Alignment == 6)
            pax = pax + trim + trim;
          else
          {
            pax += trim;
            pex -= trim;
          }
        }
        else
        {
          if (this.Alignment == 4)
            pax = pax - trim - trim;
          else if (this.Alignment == 6)
            pex = pex + trim + trim;
          else
          {
            pax -= trim;
            pex += trim;
          }
        }
      }
      canvas.DrawBitmap(pax, pay, pex, pey, this.Angle, this.AngleX, this.AngleY, this.Opacity, this.InternalBitmap);
    }

    /// <summary>
    /// Tries the extensions in a fixed order and returns the first file that exists. If none
    /// exists, it returns false, with completePath left as the .TIF candidate.
    /// </summary>
    public bool GetFilePath(out string completePath)
    {
      completePath = this.FilePath + ".BMP";
      if (File.Exists(completePath))
        return true;
      completePath = this.FilePath + ".JPG";
      if (File.Exists(completePath))
        return true;
      completePath = this.FilePath + ".GIF";
      if (File.Exists(completePath))
        return true;
      completePath = this.FilePath + ".TIF";
      return File.Exists(completePath);
    }
  }
}
