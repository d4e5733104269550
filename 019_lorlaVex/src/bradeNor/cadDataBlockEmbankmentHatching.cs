/*
 * Builds an embankment hatching between a top line and a bottom line. Stations are stepped along
 * the top line by a gap distance, and a stroke starts at each station and runs toward the bottom
 * line; strokes alternate between full length and shortened length. CalculateHatchingLine produces
 * the strokes. It uses getPointOnStation and getStationByPoint, which rebuild a station axis from
 * a line on every call, and calculateBottomPoint, which casts a sideways probe from the top line
 * and intersects it with the bottom line through findCutPoints and ChangeLength. A transform moves
 * the two boundary lines and then rebuilds the hatching. Grips let the user move stroke ends, and
 * top ends are snapped back onto the top line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;
using galnono;
using dalnoRix;
using lorlaVex;

namespace bradeNor
{
  public class cadDataBlockEmbankmentHatching : cadDataBlockDefinitionInternal, caldero.SerializationInterface, lorlaZa.garvotor_interface_grip
  {
    private cadDataCurveNamedLineSpecialVersion topLine = new cadDataCurveNamedLineSpecialVersion();
    private cadDataCurveNamedLineSpecialVersion bottomLine = new cadDataCurveNamedLineSpecialVersion();
    private cadDataCurveNamedLineSpecialVersion hatchingLine = new cadDataCurveNamedLineSpecialVersion();
    /// <summary>
    /// Station step between consecutive strokes along the top line, in the units of the line's
    /// stationing.
    /// </summary>
    private double gapDistance = 10.0;
    /// <summary>
    /// Colour set at the start of the drawing group before the base class draws.
    /// </summary>
    private Color lineColor = Color.Black;

    public cadDataBlockEmbankmentHatching()
    {

    }

    #region public Properties
    public cadDataCurveNamedLineSpecialVersion _TopLine
    {
      get
      {
        return topLine;
      }
      set
      {
        topLine = value;
      }
    }

    public cadDataCurveNamedLineSpecialVersion _BottomLine
    {
      get
      {
        return bottomLine;
      }
      set
      {
        bottomLine = value;
      }
    }

    /// <summary>
    /// Read-only because its content is always regenerated from the top and bottom lines by
    /// CalculateHatchingLine.
    /// </summary>
    public cadDataCurveNamedLineSpecialVersion _HatchingLine
    {
      get
      {
        return hatchingLine;
      }
    }

    public double _GapDistance
    {
      get
      {
        return gapDistance;
      }
      set
      {
        gapDistance = value;
      }
    }

    public Color _LineColor
    {
      get
      {
        return lineColor;
      }
      set
      {
        lineColor = value;
      }
    }
    #endregion

    #region Serialization Stuff
    public override void DefineSerializationData(SerializationCallback cb)
    {
      // The fields below are read and written in this fixed order, so reordering them breaks
      // previously stored data; the base data follows last.
      int V = cb.HandleVersion(1);

      topLine = cb.AddObjectNullable<cadDataCurveNamedLineSpecialVersion>(topLine);
      bottomLine = cb.AddObjectNullable<cadDataCurveNamedLineSpecialVersion>(bottomLine);
      hatchingLine = cb.AddObjectNullable<cadDataCurveNamedLineSpecialVersion>(hatchingLine);
      cb.AddDouble(ref gapDistance);
      cb.AddColor(ref lineColor);

      // base
      base.DefineSerializationData(cb);
    }
    #endregion

    #region cadDataBlockDefinitionInternal Stuff
    /// <summary>
    /// DrawCADObject
    /// </summary>
    /// <param name="drawContext">der übergebene Zeichenkontext</param>
    public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
    {
      // Nothing is drawn when the entity drawing data cannot be set, and in that case no reset is
      // needed either.
      if (!SetEntityDrawingData(drawContext))
        return;

      localDisplayList LDL = drawContext.InternalGL;

      displayObjectGroup DOG = LDL.StartGroup(this);
      
      // The colour definition is placed inside this object's group before the base draws its
      // content.
      LDL.AddColorDef(lineColor);

      // base
      base.drawCadObject(drawContext);

      LDL.StopGroup();

      ResetEntityDrawingData(drawContext);
    }

    /// <summary>
    /// Transform cad Object
    /// </summary>
    public override void transformCadObject(galnono.transformationDefinitionBase transform)
    {
      // Only the boundary lines are transformed; the hatching is rebuilt from them rather than
      // transformed itself.
      if (topLine != null)
        topLine.Transform(transform);
      if (bottomLine != null)
        bottomLine.Transform(transform);

      CalculateHatchingLine();
    }

    #endregion

    public override string ToString()
    {
      return ("Verkehrungen");
    }

    #region ItnternalBlockContainerContent Stuff
    /// <summary>
    /// Hinzufügen aller anzeigbaren Objekte.
    /// </summary>
    public void AddDrawableObjects(cadDataModelContainerBase container)
    {
      // Clears the previous entity list so that repeated calls do not register the three lines
      // twice.
      EntityList.Clear();

      container.AddObjectToCollection(hatchingLine, this, cadDataConnection._Instance.GetSimpleModel());
      container.AddObjectToCollection(topLine, this, cadDataConnection._Instance.GetSimpleModel());
      container.AddObjectToCollection(bottomLine, this, cadDataConnection._Instance.GetSimpleModel());
    }

    #endregion

    #region garvotor_interface grip implementation
    /// <summary>
    /// GripFunction for graphicInteractiveGripTool.
    /// </summary>
    /// <param name="grip">The grip data for the point.</param>
    public virtual void GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject grip)
    {
      // Each hatching vertex becomes one grip, and its index is its position in the vertex list.
      if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
      {
        int index = 0;
        // Grip indices follow vertex order of the hatching line, so ChangeObjectByGrip can match them
        // back through GetVertexIndex.
        foreach (valtenia.VectorGeometry.Point iPoint in hatchingLine.InternalLine.VertexList)
        {
          grip.AddGripPoint(new GeometrieManager.GeoPoint(iPoint.X, iPoint.Y), index);
          ++index;
        }
      }
      else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
      {
        foreach (var iChangedGripPoint in grip.ChangedGrippoints)
        {
          bool isSecond = false;
          // Vertices are walked in pairs: even positions are stroke starts on the top line and odd
          // positions are stroke ends. The isSecond flag toggles on every vertex, whether it
          // matches or not.
          foreach (torvaRel.CommonDataLineVertex iPoint in hatchingLine.InternalLine.VertexList)
          {
            if (isSecond)
            {
              // A stroke end takes the dragged coordinates unchanged.
              if (iChangedGripPoint.index == hatchingLine.InternalLine.GetVertexIndex(iPoint))
              {
                iPoint.X = iChangedGripPoint.X;
                iPoint.Y = iChangedGripPoint.Y;
                iPoint.Z = iChangedGripPoint.Z;
              }
              isSecond = false;
            }
            else
            {
              // A stroke start is not moved freely. It is projected to the station nearest the
              // dragged point and put back on the top line there.
              if (iChangedGripPoint.index == hatchingLine.InternalLine.GetVertexIndex(iPoint))
              {
                valtenia.VectorGeometry.Point lastTopPoint = topLine.InternalLine.VertexList[topLine.InternalLine.VertexList.Count - 1];
                GeometrieManager.GeoTool.SideDef sideOnAxis;
                double stationForTheLast = getStationByPoint(topLine.InternalLine, lastTopPoint.X, lastTopPoint.Y, out sideOnAxis);
                // Keeping 0.001 short of the last vertex's station keeps the clamped station
                // inside the axis, so getPointOnStation can still return a point for it.
                stationForTheLast -= 0.001;

                // get station by point
                double station = getStationByPoint(topLine.InternalLine, iChangedGripPoint.X, iChangedGripPoint.Y, out sideOnAxis);
                if (station > stationForTheLast)
                {
                  station = stationForTheLast;
                }

                // find the point on the station
                GeoPoint3D topPoint = getPointOnStation(topLine.InternalLine, station);
                iPoint.X = topPoint.X;
                iPoint.Y = topPoint.Y;
                iPoint.Z = topPoint.Z;
              }
              isSecond = true;
            }
          }
        }
      }
      else if (grip.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
      {
        // Hier gibt es nichts umzusetzen
      }

    }
    #endregion

    #region private Functions

    /// <summary>
    /// Requires the top line to have at least one vertex, since its last vertex sets the end
    /// station.
    /// </summary>
    public void CalculateHatchingLine()
    {
      // delete last line
      hatchingLine.InternalLine.Clear();

      // get last top point
      GeometrieManager.GeoTool.SideDef sideOnAxis;
      valtenia.VectorGeometry.Point lastTopPoint = topLine.InternalLine.VertexList[topLine.InternalLine.VertexList.Count - 1];
      double stationForTheLast = getStationByPoint(topLine.InternalLine, lastTopPoint.X, lastTopPoint.Y, out sideOnAxis);
      stationForTheLast -= 0.001;

      bool second = false;
      double actDistance = 0.0;
      // Example: with gapDistance 10 and the last vertex at station 30, the limit becomes 29.999
      // and strokes are tried at stations 0, 10 and 20.
      for (double actStation = 0; actStation <= stationForTheLast; actStation += gapDistance)
      {
        // calculate the top point
        GeoPoint3D actTopPoint = getPointOnStation(topLine.InternalLine, actStation);
        GeoPoint3D actBottomPoint = calculateBottomPoint(topLine.InternalLine, bottomLine.InternalLine, actTopPoint);

        // Stations without a bottom intersection add no vertex. They also do not toggle second, so
        // the full/short alternation counts only the strokes actually created.
        if (actBottomPoint == null)
          continue;

        // add the top point
        if (actBottomPoint != null)
        {
          valtenia.VectorGeometry.Point iPoint = hatchingLine.InternalLine.AddPoint(actTopPoint.X, actTopPoint.Y, actTopPoint.Z, 0.0);
        }

        // reset local helper variables
        if (!second)
        {
          // set actual bottom distance to actDistance and add that point
          actDistance = GeometrieManager.GeoTool.Get().PointDistance(actTopPoint, actBottomPoint);
          hatchingLine.InternalLine.AddPoint(actBottomPoint.X, actBottomPoint.Y, actBottomPoint.Z, 0.0);
          second = true;
        }
        else
        {
          double nextStation = actStation + gapDistance;
          GeoPoint3D nextTopPoint = getPointOnStation(topLine.InternalLine, nextStation);
          GeoPoint3D nextBottomPoint = calculateBottomPoint(topLine.InternalLine, bottomLine.InternalLine, nextTopPoint);

          if (nextBottomPoint != null)
          {
            // calculate the average of both distances
            actDistance = actDistance + GeometrieManager.GeoTool.Get().PointDistance(nextTopPoint, nextBottomPoint);
            // The sum of the previous full length and the next station's length is divided by
            // four, which is half of their mean. Example: 6 and 10 give 16 / 4 = 4.
            actDistance = actDistance / 4.0;
          }
          else
          {
            // Without a bottom point at the next station, the short stroke is half the previous
            // full length; for example, 6 gives 3.
            actDistance = actDistance / 2.0;
          }

          // The short stroke keeps the direction from this station's top point to its own bottom
          // intersection, and only its length is changed.
          double lastDirection = GeometrieManager.GeoTool.Get().PointDirection(actTopPoint, actBottomPoint);
          GeoPoint newBottomPoint = new GeoPoint();
          bool wasOk = GeometrieManager.GeoTool.Get().CalculatePointVector(actTopPoint, actDistance, lastDirection, ref newBottomPoint);
          hatchingLine.InternalLine.AddPoint(newBottomPoint.X, newBottomPoint.Y, newBottomPoint.Z, 0.0);

          second = false;
        }
      }

      // Every second vertex gets a Gap to the next one, so the list draws as separate
      // two-point strokes and not one zigzag.
      bool create = false;
      foreach (var iPoint in hatchingLine.InternalLine.VertexList)
      {
        if (create)
        {
          iPoint.SegmentType = CommonDataLineVertex.SegmentTypeDef.Gap;
          create = false;
        }
        else
        {
          iPoint.SegmentType = CommonDataLineVertex.SegmentTypeDef.Solid;
          create = true;
        }
      }
      // This flag is set on every recalculation, after all vertices have been rebuilt.
      hatchingLine.DrawWithConnectedObject = true;
    }

    /// <summary>
    /// Returns the nearest crossing of the bottom line with a probe cast sideways from the top
    /// point. It returns null when the top point is null, no closest segment is found, or nothing
    /// is cut. The Z value of the result is always 0.
    /// </summary>
    private GeoPoint3D calculateBottomPoint(torvaRel.CommonDataNamedLine topLine, torvaRel.CommonDataNamedLine bottomLine, GeoPoint3D topPoint)
    {
      if (topPoint == null)
      {
        return null;
      }

      // get the values
      GeoPoint3D returnPoint = new GeoPoint3D();
      // The top line is approximated by a 2D polyline so that the segment nearest the top point
      // gives the local direction.
      GeometrieManager.GeoObjectPolyline topPolyline = topLine.CreateArcPolyline3D(1.0, 0.02, false).Create2DPolyline();
      double actDistance = 0.0, leftOffs = 0.0;
      GeometrieManager.GeoTool.SideDef sideOnLine = default(GeometrieManager.GeoTool.SideDef);
      GeoPoint nearestPoint = new GeoPoint();
      int lineIndex = 0, indexLineEP = 0;
      if (topPolyline.GetClosestSegment(topPoint, ref nearestPoint, out actDistance, out leftOffs, out sideOnLine, out lineIndex, out indexLineEP, false))
      {
        // calculate the direction of the line
        GeoPoint spPoint = topPolyline.PL[(int)lineIndex];
        GeoPoint epPoint = topPolyline.PL[(int)indexLineEP];
        double direction = GeometrieManager.GeoTool.Get().PointDirection(spPoint, epPoint);

        // calculate the ninety degree direction
        double newDirection = 100.0;
        // This offset angle is added to the local segment direction to turn the probe away from
        // the top line.
        newDirection = GeometrieManager.GeoTool.Get().ConvertFromNGON(newDirection);
        newDirection -= 90.0;
        newDirection = newDirection * Math.PI / 180.0;
        GeometrieManager.GeoTool.Get().TrimAngle(newDirection);

        // calculate point with 5 m
        double length = 5;
        GeoPoint verticalPoint = new GeoPoint();
        bool wasOk = GeometrieManager.GeoTool.Get().CalculatePointVector(topPoint, length, direction + newDirection, ref verticalPoint);

        // create a line
        CommonDataNamedLine verticalLine = new CommonDataNamedLine();
        CommonDataLineVertex dataTopPoint = verticalLine.AddPoint(topPoint.X, topPoint.Y, topPoint.Z, 0.0);
        CommonDataLineVertex dataVerticalPoint = verticalLine.AddPoint(verticalPoint.X, verticalPoint.Y, verticalPoint.Z, 0.0);

        List<GeoPoint> cutPointList = findCutPoints(verticalLine, bottomLine);
        
        if (cutPointList.Count > 0)
        {
          // find nearest point to the topPoint
          double nearestDis = 999999999.0;
          // With several crossings, the one closest to the top point wins; the starting value only
          // needs to exceed any real distance.
          foreach (var iPoint in cutPointList)
          {
            double actDist = GeometrieManager.GeoTool.Get().PointDistance(topPoint, iPoint);
            if (actDist < nearestDis)
            {
              nearestDis = actDist;
              returnPoint = new GeoPoint3D(iPoint.X, iPoint.Y, 0.0);
            }
          }
        }
        else
        {
          returnPoint = null;
        }
      }
      else
      {
        returnPoint = null;
      }

      return returnPoint;
    }

    /// <summary>
    /// Extends the first line far at both ends and reduces it to a single straight segment from its
    /// new first point to its new last point. That segment is intersected with the second line as a
    /// connected curve. Only if that intersection fails does it retry with both lines as extended
    /// polylines. Copies of the cut points are returned, and the list is empty when nothing is
    /// found.
    /// </summary>
    private List<GeoPoint> findCutPoints(torvaRel.CommonDataNamedLine Line1, torvaRel.CommonDataNamedLine Line2)
    {
      List<GeoPoint> returnList = new List<GeoPoint>();

      GeometrieManager.GeoToolIntersection intersectionTool = new GeometrieManager.GeoToolIntersection();
      GeometrieManager.GeoObjectPolyline polyline1 = Line1.CreateArcPolyline3D(1.0, 0.02, false).Create2DPolyline();
      ChangeLength(ref polyline1, 999999999.0, 999999999.0);
      CommonDataNamedLine curveLine1 = new CommonDataNamedLine();
      CommonDataLineVertex vertex1 = curveLine1.AddPoint(polyline1.PL[0].X, polyline1.PL[0].Y, polyline1.PL[0].Z, 0.0);
      CommonDataLineVertex vertex2 = curveLine1.AddPoint(polyline1.PL[polyline1.PL.Count - 1].X, polyline1.PL[polyline1.PL.Count - 1].Y, polyline1.PL[polyline1.PL.Count - 1].Z, 0.0);
      GeometrieManager.GeoConnectedCurve geoCurve1 = curveLine1.CreateGeoConnectedCurve();

      GeometrieManager.GeoObjectPolyline polyline2 = Line2.CreateArcPolyline3D(1.0, 0.02, false).Create2DPolyline();
      GeometrieManager.GeoConnectedCurve geoCurve2 = Line2.CreateGeoConnectedCurve();

      intersectionTool.SetData(geoCurve1, geoCurve2);
      intersectionTool.CurrentPerformMode = GeometrieManager.GeoToolIntersection.PerformMode.OnlyAbsolutePoints;

      if (intersectionTool.Perform())
      {
        if (intersectionTool.GetCutCount() > 0)
        {
          for (int i = 0; i < intersectionTool.GetCutCount(); ++i)
            returnList.Add(intersectionTool.GetCutPoint(i).createCopy());
        }
      }
      else
      {
        intersectionTool = new GeometrieManager.GeoToolIntersection();
        ChangeLength(ref polyline2, 999999999.0, 999999999.0);

        intersectionTool.SetData(polyline1, polyline2);
        intersectionTool.CurrentPerformMode = GeometrieManager.GeoToolIntersection.PerformMode.OnlyAbsolutePoints;

        if (intersectionTool.Perform())
        {
          if (intersectionTool.GetCutCount() > 0)
          {
            for (int i = 0; i < intersectionTool.GetCutCount(); ++i)
            {
              returnList.Add(intersectionTool.GetCutPoint(i).createCopy());
            }
          }
        }
      }

      return returnList;
    }

    /// <summary>
    /// Positive offsets add one point before the first vertex and one after the last, continuing
    /// the end segments outward by that length. Negative offsets are passed to the polyline's own
    /// ChangeLength to shorten it. Polylines that are null or have fewer than two points are left
    /// unchanged.
    /// </summary>
    private void ChangeLength(ref GeometrieManager.GeoObjectPolyline polyline, double offsetstart, double offsetend)
    {
      if (polyline == null)
        return;
      if (polyline.PL.Count <= 1)
        return;

      GeometrieManager.GeoObjectPolyline returnPolyline = new GeometrieManager.GeoObjectPolyline();

      GeometrieManager.GeoPoint SP;
      GeometrieManager.GeoPoint EP = polyline.PL[1];
      GeometrieManager.GeoPoint firstPoint = polyline.PL[0];
      // If the first two vertices coincide, the third vertex gives the start direction, so a
      // zero-length segment does not define it.
      if (EP.X == firstPoint.X)
      {
        if (EP.Y == firstPoint.Y)
        {
          if (polyline.PL.Count > 2)
            EP = polyline.PL[(int)2];

        }
      }
      SP = firstPoint;


      // The direction points from the second vertex back to the first, so the new point lies
      // outward beyond the start.
      double direction = GeometrieManager.GeoTool.Get().PointDirection(EP, SP);
      GeometrieManager.GeoPoint newPoint = new GeometrieManager.GeoPoint();
      GeometrieManager.GeoTool.Get().CalculatePointVector(firstPoint, offsetstart, direction, ref newPoint);
      if (offsetstart > 0)
        returnPolyline.PL.Add(newPoint);


      foreach (GeometrieManager.GeoPoint usePoint in polyline.PL)
        returnPolyline.PL.Add(usePoint);

      EP = polyline.PL[(int)polyline.PL.Count - 2];
      GeometrieManager.GeoPoint lastPoint = polyline.PL[(int)polyline.PL.Count - 1];
      // The end is handled the same way, with the second-to-last vertex, or the third-to-last when
      // they coincide, giving the outward direction.
      if (EP.X == lastPoint.X)
      {
        if (EP.Y == lastPoint.Y)
        {
          if (polyline.PL.Count > 2)
            EP = polyline.PL[(int)polyline.PL.Count - 3];
        }
      }
      SP = lastPoint;
      direction = GeometrieManager.GeoTool.Get().PointDirection(EP, SP);

      newPoint = new GeoPoint();
      bool wasOk = GeometrieManager.GeoTool.Get().CalculatePointVector(lastPoint, offsetend, direction, ref newPoint);
      if (offsetend > 0)
        returnPolyline.PL.Add(newPoint);

      // The polyline is refilled in place, which is why it is passed by ref.
      polyline.Clear();
      foreach (GeometrieManager.GeoPoint PT in returnPolyline.PL)
        polyline.PL.Add(PT);
      if (offsetstart < 0)
        polyline.ChangeLength(offsetstart, 0);
      if (offsetend < 0)
        polyline.ChangeLength(0, offsetend);

    }

    /// <summary>
    /// A new axis is built from the line on every call. The result is null when the station cannot
    /// be evaluated on it, for example beyond the axis end.
    /// </summary>
    private GeoPoint3D getPointOnStation(torvaRel.CommonDataNamedLine line, double station)
    {
      GeoPoint3D returnPoint = new GeoPoint3D();

      dalnoRix.EQPAxisTool.EQPTAxisDef axisData = new EQPAxisTool.EQPTAxisDef();
      line.AddLineDataToAxis(axisData);
      if (!axisData.GetPoint3D(station, 0.0, 0.0, ref returnPoint))
      {
        returnPoint = null;
      }

      return returnPoint;
    }

    /// <summary>
    /// Projects (x, y) onto an axis built from the line and returns its station, with the side of
    /// the axis reported through sideOnAxis.
    /// </summary>
    private double getStationByPoint(torvaRel.CommonDataNamedLine line, double x, double y, out GeometrieManager.GeoTool.SideDef sideOnAxis)
    {
      sideOnAxis = default(GeometrieManager.GeoTool.SideDef);
      GeoPoint3D actPoint = new GeoPoint3D(x, y, 0.0);

      dalnoRix.EQPAxisTool.EQPTAxisDef axisData = new EQPAxisTool.EQPTAxisDef();
      line.AddLineDataToAxis(axisData);
      double returnStation = 0.0;
      axisData.GetStationByPoint(actPoint, out returnStation, out sideOnAxis);

      return returnStation;
    } 
    #endregion
  }
}
