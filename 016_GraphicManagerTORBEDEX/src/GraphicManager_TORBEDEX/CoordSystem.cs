/*
 * Holds the parameters of one coordinate transformation as public fields: main offsets, a scale
 * factor and separate X/Y draw scales, base, zero and offset coordinates, an optional rotation and
 * an optional local clipping rectangle. The constructor puts every field into a neutral state.
 */
using System.Drawing.Drawing2D;

namespace GraphicManager_TORBEDEX
{
  public class CoordSystem
  {
    public double MainOffsetX;
    public double MainOffsetY;
    public double ScaleFactor;
    public double DrawScaleX;
    public double DrawScaleY;
    public double BaseCoordX;
    public double BaseCoordY;
    public double ZeroCoordX;
    public double ZeroCoordY;
    public double OffsetCoordX;
    public double OffsetCoordY;
    public bool UseRotation;
    public double Rotation;
    public bool UseLocalClipping;
    public bool ChangeLocalClipping;
    public double ClippingXBase;
    public double ClippingYBase;
    public double ClippingWidth;
    public double ClippingHeight;

    /// <summary>
    /// Clears both clipping flags but keeps the rectangle values, so turning clipping back on
    /// reuses the last rectangle.
    /// </summary>
    public void SetClippingOff()
    {
      this.UseLocalClipping = false;
      this.ChangeLocalClipping = false;
    }

    public CoordSystem()
    {
      this.MainOffsetX = 0.0;
      this.MainOffsetY = 0.0;
      // The scale values start at 1.0 rather than 0.0 because 1.0 is neutral for multiplication;
      // offsets and coordinates start at 0.0, the neutral value for addition.
      this.ScaleFactor = 1.0;
      this.DrawScaleX = 1.0;
      this.DrawScaleY = 1.0;
      this.BaseCoordX = 0.0;
      this.BaseCoordY = 0.0;
      this.ZeroCoordX = 0.0;
      this.ZeroCoordY = 0.0;
      this.OffsetCoordX = 0.0;
      this.OffsetCoordY = 0.0;
      this.UseRotation = false;
      this.Rotation = 0.0;
      this.UseLocalClipping = false;
      this.ChangeLocalClipping = false;
      this.ClippingXBase = 0.0;
      this.ClippingYBase = 0.0;
      this.ClippingWidth = 0.0;
      this.ClippingHeight = 0.0;
    }
  }
}
