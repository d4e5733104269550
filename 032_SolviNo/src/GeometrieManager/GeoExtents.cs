using solsaBex;
using solvino.drareTra;
using fennoNor.mitaZo;
using System;

namespace GeometrieManager
{
  /// <summary>
  ///  Klasse für die Speicherung eines einfachen rechteckigen Geo-Bereichs.
  /// <para>
  /// Aktuell werden nur die zweidimensionalen Eigenschaften gespeichert
  /// </para>
  /// <para>
  /// Mit dieser Klasse lassen sich Bereiche auf Überlappung und/oder Linien-Schnitte überprüfen
  /// </para>
  /// </summary>
  public class GeoExtents : GeoObjectBase, garvotor_interface_geoExtents
  {
    /// <summary>
    /// The min and max points are owned by this instance; the MinPoint and MaxPoint setters copy
    /// coordinates into them instead of replacing the references.
    /// </summary>
    private GeoPoint minpoint = new GeoPoint();
    private GeoPoint maxpoint = new GeoPoint();
    /// <summary>
    /// Start values are double.MaxValue and its negation, so after Init the min point lies above
    /// the max point and the first ExtendByPoint call sets both corners to that point.
    /// </summary>
    private double maxStartValue = 1.7976931348623157e308;
    private double minStartValue = -1.7976931348623157e308;

    /// <summary>
    /// Einfach initialisiert
    /// </summary>
    public GeoExtents() => Init();

    /// <summary>
    /// Mit min und max punkt intialisieren
    /// </summary>
    /// <param name="min"></param>
    /// <param name="max"></param>
    public GeoExtents(
      InterfacePointBase min,
      InterfacePointBase max)
    {
      // Only X and Y are copied into new points, so the caller's objects stay independent of this
      // extent.
      minpoint.SetCoord2D(min);
      maxpoint.SetCoord2D(max);
    }

    /// <summary>
    /// Mit min und max punkt intialisieren
    /// </summary>
    /// <param name="min"></param>
    /// <param name="max"></param>
    public GeoExtents(
      GeoPoint min,
      GeoPoint max)
    {
      // These points are taken by reference and not copied, so later changes to the passed points
      // move this extent as well.
      minpoint = min != null ? min : throw new ArgumentNullException(nameof (min));
      maxpoint = max != null ? max : throw new ArgumentNullException(nameof (max));
    }

    /// <summary>
    /// Eigenschaft für den minimalen und maximalen Geo-Punkt
    /// </summary>
    public GeoPoint MinPoint
    {
      get => minpoint;
      // Copies the value into the existing point, so references handed out earlier by the getter
      // stay valid.
      set => minpoint.set(value);
    }

    /// <summary>
    /// A new point is built on every call and is never cached. For min (2,4) and max (10,8) the
    /// center is (6,6).
    /// </summary>
    public GeoPoint CenterPoint => new GeoPoint()
    {
      X = (maxpoint.X - minpoint.X) / 2.0 + minpoint.X,
      Y = (maxpoint.Y - minpoint.Y) / 2.0 + minpoint.Y
    };

    public GeoPoint MaxPoint
    {
      get => maxpoint;
      set => maxpoint.set(value);
    }

    /// <summary>
    /// Erzegen einer Kopie
    /// </summary>
    /// <returns></returns>
    public GeoExtents Copy()
    {
      // The copy starts from the inverted Init state and grows by both corners. An extent that is
      // still inverted therefore gives an inverted copy, not one holding the start values.
      var geoExtents = new GeoExtents();
      geoExtents.ExtendByExtent(this);
      return geoExtents;
    }

    /// <summary>
    /// Rechteck initialisieren
    /// </summary>
    public void Init()
    {
      // The min corner is set to +MaxValue and the max corner to -MaxValue, so the rectangle is
      // empty and GetWidth and GetHeight come out at negative infinity because the subtraction
      // overflows.
      minpoint.setCoord(maxStartValue, maxStartValue);
      maxpoint.setCoord(minStartValue, minStartValue);
    }

    /// <summary>
    /// gültiges Rechteck
    /// </summary>
    /// <returns></returns>
    public bool IsValid()
    {
      var flag = false;
      // An untouched extent has a width of negative infinity, and its absolute value fails this
      // test. Any extent that has been grown by at least one point has a finite width below
      // MaxValue/2 and passes.
      if (Math.Abs(GetWidth()) < maxStartValue / 2.0 && Math.Abs(GetHeight()) < maxStartValue / 2.0)
        flag = true;
      return flag;
    }

    /// <summary>
    /// Rechteck durch Kopie setzen
    /// </summary>
    /// <param name="other"></param>
    public void Set(GeoExtents other)
    {
      minpoint.set(other.minpoint);
      maxpoint.set(other.maxpoint);
    }

    /// <summary>
    /// Rechteck durch Kopie eines 3D-Rechtecks setzen
    /// </summary>
    /// <param name="other"></param>
    public void Set(GeoExtents3D other)
    {
      minpoint.setCoord(other.MinPoint.X, other.MinPoint.Y);
      maxpoint.setCoord(other.MaxPoint.X, other.MaxPoint.Y);
    }

    /// <summary>
    /// Rechteck um den angegebenen Punkt erweitern
    /// </summary>
    /// <param name="point"></param>
    public bool ExtendByPoint(InterfacePointBase point)
    {
      // Coordinates that fail CheckValueValid are skipped and do not change the extent. The caller
      // learns of this only through the return value.
      if (DataTool.CheckValueValid(point.X) && DataTool.CheckValueValid(point.Y))
      {
        minpoint.X = Math.Min(point.X, minpoint.X);
        minpoint.Y = Math.Min(point.Y, minpoint.Y);
        maxpoint.X = Math.Max(point.X, maxpoint.X);
        maxpoint.Y = Math.Max(point.Y, maxpoint.Y);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Rechteck um den angegebenen Koordinaten-Punkt erweitern
    /// </summary>
    /// <param name="xc"></param>
    /// <param name="yc"></param>
    public bool ExtendByCoord(double xc, double yc)
    {
      if (DataTool.CheckValueValid(xc) && DataTool.CheckValueValid(yc))
      {
        minpoint.X = Math.Min(xc, minpoint.X);
        minpoint.Y = Math.Min(yc, minpoint.Y);
        maxpoint.X = Math.Max(xc, maxpoint.X);
        maxpoint.Y = Math.Max(yc, maxpoint.Y);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Rechteck um den Polylinien-Bereich erweitern
    /// </summary>
    /// <param name="pline"></param>
    public void ExtendByPolyline(GeoObjectPolyline pline) => pline.SetExtents(this);

    /// <summary>
    /// Vergrößern d.h. Offset positiv
    /// Verkleinern d.h. Offset negativ
    /// </summary>
    /// <param name="value"></param>
    public void ExtendByOffset(double value)
    {
      // A negative value shrinks the rectangle. If it is larger than half the width or height, min
      // ends up above max, and the containment and overlap tests then return false.
      minpoint.X -= value;
      minpoint.Y -= value;
      maxpoint.X += value;
      maxpoint.Y += value;
    }

    /// <summary>
    /// Vergrößern d.h. Offset positiv
    /// Verkleinern d.h. Offset negativ
    /// </summary>
    /// <param name="offsetx"></param>
    /// <param name="offsety"></param>
    public void ExtendByOffset(double offsetx, double offsety)
    {
      minpoint.X -= offsetx;
      minpoint.Y -= offsety;
      maxpoint.X += offsetx;
      maxpoint.Y += offsety;
    }

    /// <summary>
    /// Erhöhen der Rechteck-Größe in Prozent
    /// </summary>
    /// <param name="percent"></param>
    public void IncreaseSizeByPercent(double percent) => ExtendByOffset(GetWidth() / 100.0 * percent, GetHeight() / 100.0 * percent);

    /// <summary>
    /// Rechteck um den angegebenen Bereich erweitern
    /// </summary>
    /// <param name="ext"></param>
    public void ExtendByExtent(GeoExtents ext)
    {
      // The results are ignored, so invalid corners of the other extent are skipped without any
      // signal.
      ExtendByPoint(ext.MinPoint);
      ExtendByPoint(ext.MaxPoint);
    }

    /// <summary>
    /// Breite
    /// </summary>
    /// <returns></returns>
    public double GetWidth() => maxpoint.X - minpoint.X;

    /// <summary>
    /// Länge
    /// </summary>
    /// <returns></returns>
    public double GetHeight() => maxpoint.Y - minpoint.Y;

    /// <summary>
    /// Überprüfen, ob sich der angegebene Punkt innerhalb befindet
    /// </summary>
    /// <param name="cp"></param>
    /// <returns></returns>
    public bool CheckInside(InterfacePointBase cp)
    {
      var flag = false;
      // Both bounds are inclusive, so points lying exactly on the border count as inside.
      if (cp.X >= minpoint.X && cp.X <= maxpoint.X && cp.Y >= minpoint.Y && cp.Y <= maxpoint.Y)
        flag = true;
      return flag;
    }

    /// <summary>
    /// Prüfen, ob sich der angegebenen Koordinatenpunkt innerhalb befindet
    /// </summary>
    /// <param name="xc"></param>
    /// <param name="yc"></param>
    /// <returns></returns>
    public bool CheckInside(double xc, double yc)
    {
      var flag = false;
      if (xc >= minpoint.X && xc <= maxpoint.X && yc >= minpoint.Y && yc <= maxpoint.Y)
        flag = true;
      return flag;
    }

    /// <summary>
    /// X-Wert im X-Bereich
    /// </summary>
    /// <param name="xc"></param>
    /// <returns></returns>
    public bool CheckInsideRangeX(double xc)
    {
      var flag = false;
      if (xc >= minpoint.X && xc <= maxpoint.X)
        flag = true;
      return flag;
    }

    /// <summary>
    /// Y-Wert im Y-Bereich
    /// </summary>
    /// <param name="yc"></param>
    /// <returns></returns>
    public bool CheckInsideRangeY(double yc)
    {
      var flag = false;
      if (yc >= minpoint.Y && yc <= maxpoint.Y)
        flag = true;
      return flag;
    }

    /// <summary>
    /// Prüfen, ob sich die angegebenen Bereiche gegenseitig überlappen
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public bool CheckOverlapping(GeoExtents other)
    {
      var overlapping = false;
      var overlapsInX = true;
      var overlapsInY = true;
      // Edges that only touch still count as overlapping, because the comparisons are strict.
      if (MaxPoint.X < other.MinPoint.X || MinPoint.X > other.MaxPoint.X)
      {
        overlapsInX = false;
      }
      if (MaxPoint.Y < other.MinPoint.Y || MinPoint.Y > other.MaxPoint.Y)
      {
        overlapsInY = false;
      }
      if (overlapsInX && overlapsInY)
        overlapping = true;
      return overlapping;
    }

    /// <summary>
    /// Prüfen, ob sich der angegebenen geo-Bereich innerhalb befindet
    /// </summary>
    /// <param name="polyLine"></param>
    /// <returns></returns>
    public bool FastCheckOverlapping(GeoObjectPolyline polyLine)
    {
      // The checks run from cheapest to most expensive: first any polyline vertex inside the
      // rectangle, then any rectangle corner inside the polyline, and last an edge intersection
      // with tolerance 0.001.
      foreach (var pl in polyLine.PL)
      {
        if (CheckInside(pl))
          return true;
      }
      var polylineExtent = CreatePolyline();
      var geoToolInside = new GeoToolInside();
      geoToolInside.SetLine(polyLine);
      foreach (var point in polylineExtent.PL)
      {
        if (geoToolInside.CheckPointInside(point))
          return true;
      }
      return polylineExtent.HasIntersections(polyLine, 0.001);
    }

    /// <summary>
    /// Prüft, ob sich die angegebene Linie im Inneren befindet
    /// </summary>
    /// <param name="lpa"></param>
    /// <param name="lpe"></param>
    /// <returns></returns>
    public bool HasLineCut(InterfacePointBase lpa, InterfacePointBase lpe)
    {
      var flag = false;
      // The four rectangle edges are tested in turn, counter-clockwise from the bottom edge. Only
      // a MeetAbsolute result counts, and the first hit ends the search. A line lying entirely
      // inside the rectangle therefore gives false.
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
    /// Verschieben des Rechtecks um den angegebenen Offset
    /// </summary>
    /// <param name="offsetx"></param>
    /// <param name="offsety"></param>
    public void MoveByOffset(double offsetx, double offsety)
    {
      // Width and height stay the same, and only the position moves.
      minpoint.X += offsetx;
      minpoint.Y += offsety;
      maxpoint.X += offsetx;
      maxpoint.Y += offsety;
    }

    /// <summary>
    /// Eine rechteckige Polyline des Rechtecks erzeugen
    /// </summary>
    /// <returns></returns>
    public GeoObjectPolyline CreatePolyline()
    {
      // The corners are added counter-clockwise starting at min, and the polyline is then closed.
      var geoObjectPolyline = new GeoObjectPolyline();
      geoObjectPolyline.AddPoint(minpoint.X, minpoint.Y);
      geoObjectPolyline.AddPoint(maxpoint.X, minpoint.Y);
      geoObjectPolyline.AddPoint(maxpoint.X, maxpoint.Y);
      geoObjectPolyline.AddPoint(minpoint.X, maxpoint.Y);
      geoObjectPolyline.Close();
      return geoObjectPolyline;
    }
  }
}
