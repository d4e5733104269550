using solsaBex;
using fennoNor.mitaZo;
using System;

namespace GeometrieManager
{
  /// <summary>
  /// Eine einfache dreidimensionale Geo-Umrandung mit der Möglichkeit einer Überlapungs-Überprüfung
  /// </summary>
  public class GeoExtents3D : GeoObjectBase, IFGeoExtents3D, IFGeometricBase
  {
    /// <summary>
    /// The center point is stored and not derived. Only Set and CalcCenterPoint update it, so after
    /// ExtendBy* or an offset change it is stale until CalcCenterPoint is called.
    /// </summary>
    private GeoPoint3D minpoint = new GeoPoint3D();
    private GeoPoint3D centerpoint = new GeoPoint3D();
    private GeoPoint3D maxpoint = new GeoPoint3D();
    private double maxStartValue = 1.7976931348623157e308;
    private double minStartValue = -1.7976931348623157e308;

    /// <summary>
    /// Konstruktor des Objekts
    /// </summary>
    public GeoExtents3D() => Init();

    /// <summary>
    /// Eigenschaft für den minimalen Geo-Punkt
    /// </summary>
    public GeoPoint3D MinPoint
    {
      get => minpoint;
      set => minpoint.set(value);
    }

    /// <summary>
    /// Eigenschaft für den Mittelpunkt
    /// </summary>
    public GeoPoint3D CenterPoint
    {
      get => centerpoint;
      set => centerpoint.set(value);
    }

    /// <summary>
    /// Eigenschaft für den maximalen Geo-Punkt
    /// </summary>
    public GeoPoint3D MaxPoint
    {
      get => maxpoint;
      set => maxpoint.set(value);
    }

    /// <summary>
    /// X- Min
    /// </summary>
    public double MinX => minpoint.X;

    /// <summary>
    /// Y-Min
    /// </summary>
    public double MinY => minpoint.Y;

    /// <summary>
    /// Z-Min
    /// </summary>
    public double MinZ => minpoint.Z;

    /// <summary>
    /// X-Max
    /// </summary>
    public double MaxX => maxpoint.X;

    /// <summary>
    /// Y-Max
    /// </summary>
    public double MaxY => maxpoint.Y;

    /// <summary>
    /// Z-Max
    /// </summary>
    public double MaxZ => maxpoint.Z;

    /// <summary>
    /// Extens initialisieren um ein invertierten Bereich
    /// </summary>
    public void Init()
    {
      // Same inverted start as the 2D extent: an empty extent fails IsValid until the first valid
      // point is added.
      minpoint.setCoord(maxStartValue, maxStartValue, maxStartValue);
      maxpoint.setCoord(minStartValue, minStartValue, minStartValue);
    }

    /// <summary>
    /// Prüfen, ob die Exten einen gültigen Inhalt haben
    /// </summary>
    /// <returns></returns>
    public bool IsValid()
    {
      var flag = false;
      // Here length is X, width is Y and height is Z, which differs from the 2D class, where width
      // is X and height is Y.
      if (Math.Abs(GetLength()) < maxStartValue / 2.0 && Math.Abs(GetWidth()) < maxStartValue / 2.0 && Math.Abs(GetHeight()) < maxStartValue / 2.0)
        flag = true;
      return flag;
    }

    /// <summary>
    /// Exten des Objekts durch Kopie der angegebenen Exten kopieren
    /// </summary>
    /// <param name="other"></param>
    public void Set(GeoExtents3D other)
    {
      minpoint.set(other.minpoint);
      maxpoint.set(other.maxpoint);
      CalcCenterPoint();
    }

    /// <summary>
    /// Extens um den angegebenen Punkt erweiteren wenn der Punkt ausserhalb ist
    /// </summary>
    /// <param name="point"></param>
    /// <returns>true=Punkt gültig</returns>
    public bool ExtendByPoint(InterfacePointBase point)
    {
      // The point is rejected as a whole if any single coordinate is invalid, so a point with a
      // valid X and Y but an invalid Z is not added at all.
      if (DataTool.CheckValueValid(point.X) && DataTool.CheckValueValid(point.Y) && DataTool.CheckValueValid(point.Z))
      {
        minpoint.X = Math.Min(point.X, minpoint.X);
        minpoint.Y = Math.Min(point.Y, minpoint.Y);
        minpoint.Z = Math.Min(point.Z, minpoint.Z);
        maxpoint.X = Math.Max(point.X, maxpoint.X);
        maxpoint.Y = Math.Max(point.Y, maxpoint.Y);
        maxpoint.Z = Math.Max(point.Z, maxpoint.Z);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Extens um den angegebenen 3D-Punkt erweiteren wenn der Punkt ausserhalb ist
    /// </summary>
    /// <param name="xc"></param>
    /// <param name="yc"></param>
    /// <param name="zc"></param>
    /// <returns>true=Koordinaten gültig</returns>
    public bool ExtendByCoord(double xc, double yc, double zc)
    {
      if (DataTool.CheckValueValid(xc) && DataTool.CheckValueValid(yc) && DataTool.CheckValueValid(zc))
      {
        minpoint.X = Math.Min(xc, minpoint.X);
        minpoint.Y = Math.Min(yc, minpoint.Y);
        minpoint.Z = Math.Min(zc, minpoint.Z);
        maxpoint.X = Math.Max(xc, maxpoint.X);
        maxpoint.Y = Math.Max(yc, maxpoint.Y);
        maxpoint.Z = Math.Max(zc, maxpoint.Z);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Extens vergrößern
    /// </summary>
    /// <param name="value"></param>
    public void ExtendByOffset(double value)
    {
      minpoint.X -= value;
      minpoint.Y -= value;
      minpoint.Z -= value;
      maxpoint.X += value;
      maxpoint.Y += value;
      maxpoint.Z += value;
    }

    /// <summary>
    /// Extens vergrößern
    /// </summary>
    /// <param name="value"></param>
    public void ExtendXYByOffset(double value)
    {
      // Z stays unchanged, so only the horizontal footprint grows or shrinks.
      minpoint.X -= value;
      minpoint.Y -= value;
      maxpoint.X += value;
      maxpoint.Y += value;
    }

    /// <summary>
    /// Extens um den angegebenen Extent erweiteren
    /// </summary>
    /// <param name="ext"></param>
    public void ExtendByExtent(GeoExtents ext)
    {
      // The 2D corners are passed as 3D input, so Z comes from whatever the 2D points report for
      // their Z. The results are ignored.
      ExtendByPoint(ext.MinPoint);
      ExtendByPoint(ext.MaxPoint);
    }

    /// <summary>
    /// Prüfen, ob sich der angegebene Punkt innerhalb befindet
    /// </summary>
    /// <param name="cp"></param>
    /// <returns></returns>
    public bool CheckInside(InterfacePointBase cp)
    {
      var flag = false;
      if (cp.X >= minpoint.X && cp.X <= maxpoint.X && cp.Y >= minpoint.Y && cp.Y <= maxpoint.Y && cp.Z >= minpoint.Z && cp.Z <= maxpoint.Z)
        flag = true;
      return flag;
    }

    /// <summary>
    /// Prüfen, ob sich der angegeben Punkt innerhalb befindet
    /// </summary>
    /// <param name="xc"></param>
    /// <param name="yc"></param>
    /// <returns></returns>
    public bool CheckInside(double xc, double yc)
    {
      // Z is not checked, so this is a footprint test.
      var flag = false;
      if (xc >= minpoint.X && xc <= maxpoint.X && yc >= minpoint.Y && yc <= maxpoint.Y)
        flag = true;
      return flag;
    }

    /// <summary>
    /// Prüfen, ob sich der angegebene 3D-Punkt innerhalb befindet
    /// </summary>
    /// <param name="xc"></param>
    /// <param name="yc"></param>
    /// <param name="zc"></param>
    /// <returns></returns>
    public bool CheckInside(double xc, double yc, double zc)
    {
      var flag = false;
      if (xc >= minpoint.X && xc <= maxpoint.X && yc >= minpoint.Y && yc <= maxpoint.Y && zc >= minpoint.Z && zc <= maxpoint.Z)
        flag = true;
      return flag;
    }

    /// <summary>
    /// Prüfen, ob dieses Extens eine Überlappung mit einem anderen Extens hat
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public bool CheckConnection(GeoExtents other)
    {
      var flag = false;
      // This tests only X and Y. First the four corners of the other extent are checked inside
      // this one, then this extent's four corners inside the other. A crossing overlap with no
      // corner inside either, such as a plus shape, is caught by the final range comparison.
      if (CheckInside(other.MinPoint.X, other.MinPoint.Y))
        flag = true;
      else if (CheckInside(other.MaxPoint.X, other.MinPoint.Y))
        flag = true;
      else if (CheckInside(other.MaxPoint.X, other.MaxPoint.Y))
        flag = true;
      else if (CheckInside(other.MinPoint.X, other.MaxPoint.Y))
        flag = true;
      else if (other.CheckInside(MinPoint.X, MinPoint.Y))
        flag = true;
      else if (other.CheckInside(MaxPoint.X, MinPoint.Y))
        flag = true;
      else if (other.CheckInside(MaxPoint.X, MaxPoint.Y))
        flag = true;
      else if (other.CheckInside(MinPoint.X, MaxPoint.Y))
        flag = true;
      else if (other.MinPoint.X <= MaxPoint.X && other.MaxPoint.X >= MinPoint.X && other.MinPoint.Y <= MaxPoint.Y && other.MaxPoint.Y >= MinPoint.Y)
        flag = true;
      return flag;
    }

    /// <summary>
    /// Prüft, ob sich die angegebene Linie im Inneren befindet
    /// </summary>
    /// <param name="lpa"></param>
    /// <param name="lpe"></param>
    /// <returns></returns>
    public bool HasLineCut(InterfacePointBase lpa, InterfacePointBase lpe)
    {
      // The test uses only the XY footprint and ignores Z. The edge order and the MeetAbsolute
      // rule are the same as in the 2D version.
      var flag = false;
      var tool = GeoTool.Get();
      var point1 = new GeoPoint();
      var point2 = new GeoPoint();
      var targetpoint = new GeoPoint();
      point1.setCoord(minpoint.X, minpoint.Y);
      point2.setCoord(maxpoint.X, minpoint.Y);
      if (tool.GetMeetPoint(lpa, lpe, point1, point2, ref targetpoint) == GeoTool.MeetPointDef.MeetAbsolute)
      {
        flag = true;
      }
      else
      {
        point1.setCoord(maxpoint.X, minpoint.Y);
        point2.setCoord(maxpoint.X, maxpoint.Y);
        if (tool.GetMeetPoint(lpa, lpe, point1, point2, ref targetpoint) == GeoTool.MeetPointDef.MeetAbsolute)
        {
          flag = true;
        }
        else
        {
          point1.setCoord(maxpoint.X, maxpoint.Y);
          point2.setCoord(minpoint.X, maxpoint.Y);
          if (tool.GetMeetPoint(lpa, lpe, point1, point2, ref targetpoint) == GeoTool.MeetPointDef.MeetAbsolute)
          {
            flag = true;
          }
          else
          {
            point1.setCoord(minpoint.X, maxpoint.Y);
            point2.setCoord(minpoint.X, minpoint.Y);
            if (tool.GetMeetPoint(lpa, lpe, point1, point2, ref targetpoint) == GeoTool.MeetPointDef.MeetAbsolute)
              flag = true;
          }
        }
      }
      return flag;
    }

    /// <summary>
    /// Mittelpunkt als Abschätzung berechnen
    /// </summary>
    public void CalcCenterPoint()
    {
      // Halving the difference before adding the minimum gives the midpoint. For min X 2 and max X
      // 10 the center X is 6.
      centerpoint.X = (maxpoint.X - minpoint.X) / 2.0 + minpoint.X;
      centerpoint.Y = (maxpoint.Y - minpoint.Y) / 2.0 + minpoint.Y;
      centerpoint.Z = (maxpoint.Z - minpoint.Z) / 2.0 + minpoint.Z;
    }

    /// <summary>
    /// Länge des Extens
    /// </summary>
    /// <returns></returns>
    public double GetLength() => maxpoint.X - minpoint.X;

    /// <summary>
    /// Breite des Extens
    /// </summary>
    /// <returns></returns>
    public double GetWidth() => maxpoint.Y - minpoint.Y;

    /// <summary>
    /// Höhe des Extens
    /// </summary>
    /// <returns></returns>
    public double GetHeight() => maxpoint.Z - minpoint.Z;

    /// <summary>
    /// Ermittelt den höchsten Bereichswert der 3 Raumrichtungen
    /// </summary>
    /// <returns></returns>
    public double GetMaximumRange() => Math.Max(Math.Max(Math.Abs(MaxPoint.X - MinPoint.X), Math.Abs(MaxPoint.Y - MinPoint.Y)), Math.Abs(MaxPoint.Z - MinPoint.Z));

    /// <summary>
    /// Länge der Diagonale 3D
    /// </summary>
    /// <returns>Entfernung</returns>
    public double GetDiagonalDistance3D() => GeoTool.Get().PointDistance3D(minpoint, maxpoint);

    /// <summary>
    /// Länge der halben Diagonale 3D
    /// </summary>
    /// <returns>Entfernung</returns>
    public double GetHalfDiagonalDistance3D() => GeoTool.Get().PointDistance3D(minpoint, maxpoint) / 2.0;
  }
}
