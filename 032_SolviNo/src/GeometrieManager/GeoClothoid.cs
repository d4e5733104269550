/*
 * Holds a clothoid's values: start and end points, radius, angle, parameter and length, plus two
 * optional values, an end direction angle and a calculated radius, each paired with a flag that
 * records whether it was set. The constructor points the calculation tool back at this instance.
 * Reading an optional value that was never set shows a message and still returns the default 0.
 */
using System;
using System.Windows.Forms;

namespace GeometrieManager
{
  public class GeoClothoid : GeoCurve
  {
    private GeoPoint startpoint = new GeoPoint();
    private GeoPoint endpoint = new GeoPoint();
    public GeoToolClothoid CalculationTool = new GeoToolClothoid();
    private double angle;
    private double radius;
    private double parameter;
    private double length;
    private double DirectionAngle;
    private bool HasDirectionAngle;
    private double CalculatedRadius;
    private bool HasCalculatedRadius;

    /// <summary>
    /// Links the tool to this clothoid so the tool can work on this instance.
    /// </summary>
    public GeoClothoid() => CalculationTool.MyClothoid = this;

    public GeoPoint SP
    {
      get => startpoint;
      set => startpoint.set(value);
    }

    public GeoPoint EP
    {
      get => endpoint;
      set => endpoint.set(value);
    }

    public double ANGLE
    {
      get => angle;
      set => angle = value;
    }

    public double RADIUS
    {
      get => radius;
      set => radius = value;
    }

    public double PARAMETER
    {
      get => parameter;
      set => parameter = value;
    }

    public double LENGTH
    {
      get => length;
      set => length = value;
    }

    /// <summary>
    /// Write-only; setting it raises the flag checked in GetDirectionAngle.
    /// </summary>
    public double EndDirAngle
    {
      set
      {
        DirectionAngle = value;
        HasDirectionAngle = true;
      }
    }

    public double CALCRADIUS
    {
      set
      {
        CalculatedRadius = value;
        HasCalculatedRadius = true;
      }
    }

    /// <summary>
    /// Only the start coordinates, radius, angle and parameter are set; LENGTH and EP keep their
    /// earlier values, and the result is always true.
    /// </summary>
    public bool Create(double spx, double spy, double radius, double angle, double param)
    {
      SP.setCoord(spx, spy);
      RADIUS = radius;
      ANGLE = angle;
      PARAMETER = param;
      return true;
    }

    public override string ToString() => "Radius=" + RADIUS.ToString() + " Parameter=" + PARAMETER.ToString();

    public override GeoPoint GetStartpoint() => startpoint;

    public override GeoPoint GetEndpoint() => endpoint;

    public override double GetRadius() => RADIUS;

    public override double GetDirectionAngle()
    {
      if (!HasDirectionAngle)
        garvotorMessageBox.ShowMessage("Endpunkt Richtung undefined", "Meldung", null);
      return DirectionAngle;
    }

    /// <summary>
    /// Uses ANGLE rather than the end direction angle, turned by pi and passed through TrimAngle.
    /// </summary>
    public override double GetDirectionAngleBackwards() => GeoTool.Get().TrimAngle(ANGLE + Math.PI);

    public double GetCalculatedRadius()
    {
      if (!HasCalculatedRadius)
      {
        // Execution goes on after the message, returning 0 if CALCRADIUS was never set.
        MessageBox.Show("Error");
      }
      return CalculatedRadius;
    }

    public override double GetLength() => length;
  }
}
