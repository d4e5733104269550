/*
 * Holds the cross-section at one station: the axis mid point, whose elevation createAxisPoint
 * takes from a gradient, and left and right points keyed by a Guid, filled through addPointToList
 * and read back with getRefPoint. getLeftList and getRightList return each side as a sorted copy,
 * ordered by stationPoint's own comparison, and both drawing methods use them. drawProfile draws
 * offset against elevation, while drawMe draws in plan with elevation labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GeometrieManager;

namespace braleMex.garvotor_achsManager;

public class garvotor_StationLine3D {
  /// <summary>
  /// Line built by createAxisPoint at this station; its direction gives the two side angles.
  /// </summary>
  public GeoLine cutLine = new GeoLine();
  public double lineAngleLeft;

  public double lineAngleRight;
  /// <summary>
  /// Each Guid maps to at most one point per side, since addPointToList keeps the first point added
  /// for it.
  /// </summary>
  public Dictionary<Guid, stationPoint> leftPointList = new Dictionary<Guid, stationPoint>();
  public stationPoint midPoint = new stationPoint();
  public Dictionary<Guid, stationPoint> rightPointList = new Dictionary<Guid, stationPoint>();
  public double Stationvalue;

  public garvotor_StationLine3D(double station) {
    Stationvalue = station;
  }

  public override string ToString() => fennoNor.garvotorFormat.format(Stationvalue, 3);

  /// <summary>
  /// Draws left points, the mid point at offset 0, then right points as one polyline, labelling
  /// each segment whose end point has isSlope set with that point's slope. The segment from the
  /// last left point into the mid point uses the last left slope negated, so 2.5 is shown as -2.5.
  /// </summary>
  public void drawProfile(lorlaZa.localDisplayList GL) {
    GL.AddColorDef(Color.Blue);
    var newPolyline = new GeoObjectPolyline();

    var tmpPointlist = getLeftList();
    var counter = 0;
    GeoPoint lastPoint = null;
    GeoPoint newPoint = null;
    foreach (var sPoint in tmpPointlist) {
      newPoint = new GeoPoint(sPoint.axisDistance, sPoint.Z);
      newPolyline.PL.Add(newPoint);
      GL.AddPoint2D(sPoint.axisDistance, sPoint.Z, 0.05);

      if (counter > 0) {
        drawSlope(GL, lastPoint, newPoint, sPoint, true);
      }

      lastPoint = newPoint;
      counter++;
    }

    newPoint = new GeoPoint(0, midPoint.Z);
    newPolyline.PL.Add(newPoint);

    GL.AddPoint2D(0, midPoint.Z, 0.05);

    if (tmpPointlist.Count > 0) {
      var midToAxis = new stationPoint();
      midToAxis.isSlope = tmpPointlist.Last().isSlope;
      midToAxis.slope = tmpPointlist.Last().slope * -1;
      drawSlope(GL, lastPoint, newPoint, midToAxis, true);
    }

    lastPoint = newPoint;
    tmpPointlist = getRightList();
    foreach (var sPoint in tmpPointlist) {
      newPoint = new GeoPoint(sPoint.axisDistance, sPoint.Z);
      newPolyline.PL.Add(newPoint);

      GL.AddPoint2D(sPoint.axisDistance, sPoint.Z, 0.05);

      drawSlope(GL, lastPoint, newPoint, sPoint, false);
      lastPoint = newPoint;
    }

    GL.AddBorderFillModes(true, false);
    GL.AddPolyline2D(newPolyline, 0.01);
  }

  private void drawSlope(lorlaZa.localDisplayList GL, GeoPoint p1, GeoPoint p2, stationPoint sP,
    bool isleft) {
    if (sP.isSlope) {
      GL.AddTextOnLine2D(fennoNor.garvotorFormat.format(sP.slope, 3), p1, p2, 0.25, 2, false, false, true, true);
    }
  }

  public List<stationPoint> getLeftList() {
    var returnList = leftPointList.Values.ToList();
    returnList.Sort();
    return returnList;
  }

  public List<stationPoint> getRightList() {
    var returnList = rightPointList.Values.ToList();
    returnList.Sort();
    return returnList;
  }

  /// <summary>
  /// Lines are labelled only with relative distances above 0.8: on the left with the earlier point
  /// of each sorted pair, on the right with the later one, and for segments touching the mid point
  /// with the side point's value. The mid point is drawn only when there are left points.
  /// </summary>
  public void drawMe(lorlaZa.localDisplayList GL) {
    var tmpPointlist = getLeftList();
    var counter = tmpPointlist.Count;
    if (counter > 0) {
      drawLine(GL, tmpPointlist.Last(), midPoint, tmpPointlist.Last().relativDistance);
      drawPoint(GL, midPoint);
      drawPoint(GL, tmpPointlist[0]);
      if (counter > 1)
        for (var i = 1; i < tmpPointlist.Count; i++) {
          drawPoint(GL, tmpPointlist[i]);
          drawLine(GL, tmpPointlist[i - 1], tmpPointlist[i], tmpPointlist[i - 1].relativDistance);
        }
    }

    tmpPointlist = getRightList();
    counter = tmpPointlist.Count;
    if (counter > 0) {
      drawLine(GL, midPoint, tmpPointlist[0], tmpPointlist[0].relativDistance);
      drawPoint(GL, tmpPointlist[0]);
      if (counter > 1)
        for (var i = 1; i < tmpPointlist.Count; i++) {
          drawPoint(GL, tmpPointlist[i]);
          drawLine(GL, tmpPointlist[i - 1], tmpPointlist[i], tmpPointlist[i].relativDistance);
        }
    }
  }

  private void drawLine(lorlaZa.localDisplayList GL, stationPoint p1, stationPoint p2, double relDist) {
    GL.AddLine2D(p1, p2);
    if (relDist > 0.8)
      GL.AddTextOnLine2D(fennoNor.garvotorFormat.format(relDist, 3), p1, p2, 0.3, 2, false, false, true, true);
  }

  private void drawPoint(lorlaZa.localDisplayList GL, GeoPoint3D newPoint) {
    GL.AddPoint3D(newPoint, 0.1);
    GL.SetConnectedObject(newPoint);
    GL.AddText2D(fennoNor.garvotorFormat.format(newPoint.Z, 3), newPoint.X, newPoint.Y, 0.5);
  }

  /// <summary>
  /// Sets the right angle from the cut line's start to its end point and the left angle π more, the
  /// opposite direction. Returns false if either lookup fails; after a failed height lookup the
  /// plan position of midPoint is already set but Z is not.
  /// </summary>
  public bool createAxisPoint(AchsManager.Data.AxisObject axisObject, Guid gradientID) {
    var newMidPoint = new GeoPoint();
    if (!axisObject.InternalAxis.CreateLineAtStation(Stationvalue, 10, 10, ref cutLine, ref newMidPoint))
      return false;

    lineAngleRight = GeoTool.Get().PointDirection(cutLine.SP, cutLine.EP);
    lineAngleLeft = lineAngleRight + Math.PI;

    midPoint.set3D(newMidPoint);
    if (!axisObject.getGradientHeightAtStation(Stationvalue, gradientID, out var meanHeight))
      return false;

    midPoint.Z = meanHeight;
    return true;
  }

  /// <summary>
  /// Always returns true; a second point for an existing ID on the same side is ignored.
  /// </summary>
  public bool addPointToList(Guid newID, stationPoint newPoint, double distance, bool isLeft) {
    if (isLeft) {
      if (!leftPointList.ContainsKey(newID))
        leftPointList.Add(newID, newPoint);

      distance *= -1;
    }
    else {
      if (!rightPointList.ContainsKey(newID))
        rightPointList.Add(newID, newPoint);
    }

    return true;
  }

  /// <summary>
  /// Returns null when the chosen side has no point for the ID.
  /// </summary>
  public stationPoint getRefPoint(Guid neigbourID, bool isLeft) {
    Dictionary<Guid, stationPoint> getDic;
    if (isLeft)
      getDic = leftPointList;
    else
      getDic = rightPointList;

    if (getDic.ContainsKey(neigbourID))
      return getDic[neigbourID];

    return null;
  }
}
