/*
 * Computes new heights for the vertices of a target line from heights interpolated on a source
 * line plus a slope, keeps everything in the shared FunctionObject and then draws it temporarily.
 * CalculateLineHeight builds extended source and target lines and picks one lot point list by
 * parallel mode. For each target vertex it finds a point on the source line: the stored lot point
 * in update mode, the angle-bisector cut in parallel mode, or otherwise a double.MaxValue marker
 * that makes the next overload drop a perpendicular onto the source axis. The private
 * calculateLineHeight overloads then clamp that point to its segment, interpolate the source
 * height, add the slope and append to the distance and height lists. Further helpers measure the
 * largest offset, pick a side and create an embankment horizon whose heights can overwrite entries
 * in NewHeightList.
 */
using System;
using System.Threading;
using valtenia.VectorGeometry;
using GeometrieManager;
using ixderen.LineDataFunctions;
using torvaRel;
using talneRa;
using solsaBex;
using lorlaZa;

namespace ixderen
{
  public class Calculator
  {
    #region "Variablen"
    /// <summary>
    /// Display connection taken from the module singleton when the object is created;
    /// DrawCurrentData draws through it.
    /// </summary>
    public graphicDataSourceModule GI = baseModuleInterface._Instance.graphicConnection;
    /// <summary>
    /// Shared calculation state (lines, modes, slope, result lists); the parameterless constructor
    /// keeps the module's own object, so results land there.
    /// </summary>
    public BaseModuleLineEditHeight.FunctionObject functionObj = BaseModuleLineEditHeight._Instance.FunctionObj;
    #endregion

    #region "Konstruktoren"
    public Calculator()
    {
    }

    /// <summary>
    /// Uses a caller-supplied state object instead of the module's, and every method then reads and
    /// writes that object.
    /// </summary>
    public Calculator(BaseModuleLineEditHeight.FunctionObject extFunctionObj)
    {
      this.functionObj = extFunctionObj;
    }

    public Thread calcThread;
    #endregion

    /// <summary>
    /// Finds the neighbours of a vertex on the extended line, builds the bisector of the angle they
    /// form at the vertex, and returns the cut of that stretched bisector with otherPolyline that
    /// lies closest to the vertex.
    /// </summary>
    public GeoPoint GetCutPointByAngleBisecting(CommonDataNamedLine mainLine, CommonDataNamedLine extendedMainLine, CommonDataLineVertex vertex, GeoObjectPolyline otherPolyline)
    {
      //Schnittpunkt mit anderer Linie auf den Winkelhalbierenden (bei Knickpunkten) bestimmen
      int station = mainLine.VertexList.IndexOf(vertex);
      // Only receives the out value of GetExtendedLine; the result does not use it.
      GeoObjectPolyline polyline = new GeoObjectPolyline();
      if (extendedMainLine == null)
        extendedMainLine = baseModuleLineTool._Instance.GetExtendedLine(mainLine, out polyline);

      //Punkte der Ursprungslinie finden, falls vorhanden
      bool vertexStart = false; //Marker of vertex is at beginning of line
      bool vertexEnd = false; //Marker of vertex is at end of line
      // Fallback index if the coordinate search below finds no match.
      int extendedLineStation = station + 1;
      // For the first and last vertex the two chosen neighbours are the ends of the extended
      // line's first or last segment, so one of them can coincide with the vertex; the distance
      // checks further down then move past it.
      if (station == 0)
      {
        extendedLineStation = 1;
        vertexStart = true;
      }
      else if (station == mainLine.VertexList.Count - 1)
      {
        extendedLineStation = extendedMainLine.VertexList.Count - 2;
        vertexEnd = true;
      }
      else
      {
        //extendedMainLine.VertexList.IndexOf does not work due to the "==" search for equal objects - use "manual" loop instead
        for (int i = station; i < extendedMainLine.VertexList.Count; i++)
        {
          CommonDataLineVertex vertex2 = extendedMainLine.VertexList[i];
          if (vertex.X == vertex2.X && vertex.Y == vertex2.Y && vertex.Z == vertex2.Z)
          {
            extendedLineStation = extendedMainLine.VertexList.IndexOf(vertex2);
            break;
          }
        }
      }

      //Aktuelle Punkte finden
      CommonDataLineVertex previousPoint = null;
      CommonDataLineVertex nextPoint = null;
      // Both neighbour lookups are bounds-checked; an index outside the list leaves the neighbour
      // null for the fallbacks below.
      if (extendedLineStation - 1 >= 0 && extendedLineStation - 1 < extendedMainLine.VertexList.Count)
      {
        int previousPointStation = extendedLineStation - 1;
        if (vertexEnd)
          previousPointStation = extendedLineStation;
        previousPoint = extendedMainLine.VertexList[previousPointStation];
      }

      if (extendedLineStation + 1 >= 0 && extendedLineStation + 1 < extendedMainLine.VertexList.Count)
      {
        int nextPointStation = extendedLineStation + 1;
        if (vertexStart)
          nextPointStation = extendedLineStation;

        nextPoint = extendedMainLine.VertexList[nextPointStation];
      }

      // A missing predecessor is taken from the entry before the last on a closed line; on an open
      // line it is made 5 units behind the vertex on the line through nextPoint, so the line runs
      // straight on.
      if (previousPoint == null && nextPoint != null)
      {
        if (extendedMainLine.IsClosed())
        {
          previousPoint = extendedMainLine.VertexList[extendedMainLine.VertexList.Count - 2];
        }
        else
        {
          GeoPoint point = new GeoPoint();
          bool success = GeoTool.Get().CalculatePointVector(vertex, 5.0, GeoTool.Get().PointDirection(nextPoint, vertex), ref point);
          previousPoint = new CommonDataLineVertex(new CommonDataNamedPoint(point.X, point.Y, point.Z));
        }

      }

      // Mirror of the case above: a closed line wraps to index 1, and an open line gets a point 5
      // units past the vertex, continuing the direction from previousPoint.
      if (nextPoint == null && previousPoint != null)
      {
        if (extendedMainLine.IsClosed())
        {
          nextPoint = extendedMainLine.VertexList[1];
        }
        else
        {
          GeoPoint point = new GeoPoint();
          bool success = GeoTool.Get().CalculatePointVector(vertex, 5.0, GeoTool.Get().PointDirection(previousPoint, vertex), ref point);
          nextPoint = new CommonDataLineVertex(new CommonDataNamedPoint(point.X, point.Y, point.Z));
        }

      }

      //Falls der vorherige/nächste Horizontpunkt deckungsgleich mit dem Werksegmentpunkt ist, den nächsten verwenden
      if (GeoTool.Get().PointDistance(previousPoint, vertex) < 0.001)
      {
        // A synthesized point is not in the list, so IndexOf yields -1 and the walk goes straight
        // to the wrap or stop.
        int newIndex = extendedMainLine.VertexList.IndexOf(previousPoint);
        while (true)
        {
          newIndex--;
          if (newIndex < 0)
          {
            if (!extendedMainLine.IsClosed())
              break;

            newIndex = extendedMainLine.VertexList.Count - 2;
          }

          if (GeoTool.Get().PointDistance(extendedMainLine.VertexList[newIndex], vertex) >= 0.001)
          {
            previousPoint = extendedMainLine.VertexList[newIndex];
            break;
          }
        }
      }

      // The same walk forwards, wrapping to index 1 on a closed line.
      if (GeoTool.Get().PointDistance(nextPoint, vertex) < 0.001)
      {
        int newIndex = extendedMainLine.VertexList.IndexOf(nextPoint);

        while (true)
        {
          newIndex++;
          if (newIndex >= extendedMainLine.VertexList.Count)
          {
            if (!extendedMainLine.IsClosed())
              break;

            newIndex = 1;
          }

          if (GeoTool.Get().PointDistance(extendedMainLine.VertexList[newIndex], vertex) >= 0.001)
          {
            nextPoint = extendedMainLine.VertexList[newIndex];
            break;
          }
        }
      }

      // Since angleP is angleR turned by π, azimuth works out to the mean of the outgoing
      // directions angleR and angleN, which is the bisector; for neighbours at angleR = π and
      // angleN = 0, azimuth is π/2, perpendicular to the straight line.
      double angleP = GeoTool.Get().PointDirection(previousPoint, vertex);
      double angleR = GeoTool.Get().PointDirection(vertex, previousPoint);
      double angleN = GeoTool.Get().PointDirection(vertex, nextPoint);
      double angle = (2 * Math.PI - (angleN - angleR)) / 2;

      double azimuth = angleP - angle;

      GeoPoint endPoint = new GeoPoint();

      bool success2 = GeoTool.Get().CalculatePointVector(vertex, 5.0, azimuth, ref endPoint);

      GeoLine line = new GeoLine(vertex, endPoint);

      // The 5-unit bisector piece is stretched by 9999 at its ends, so a cut well away from the
      // vertex and on either side of it can still be found.
      line.ChangeLength(9999d, 9999d);

      return baseModuleLineTool._Instance.GetClosestCutPoint(otherPolyline, line, new GeoPoint(vertex));
    }

    /// <summary>
    /// Berechnet die Höhen der Trassierungslinie auf Basis der Werksegmentlinie
    /// </summary>
    public void CalculateLineHeight()
    {
      // The extended lines and their polylines are stored on functionObj; later steps and the
      // drawing read them from there.
      functionObj.ExtendedSourceLine = baseModuleLineTool._Instance.GetExtendedLine(functionObj.CurrentSourceLine, out functionObj.SourcePolyline);
      functionObj.ExtendedTargetLine = baseModuleLineTool._Instance.GetExtendedLine(functionObj.CurrentTargetLine, out functionObj.TargetPolyline);
      // Axis definition of the extended source line, used for all station and foot-point
      // calculations.
      functionObj.SourceAxisDef = baseModuleLineTool._Instance.GetAxisDef(functionObj.ExtendedSourceLine);
      // Only the height list is emptied here; entries are then appended in target-vertex order, so
      // index i belongs to vertex i.
      functionObj.NewHeightList.Clear();

      if (functionObj.CurrentParallelMode)
      {
        // LotPointList becomes the same list object as the chosen mode list, so appends and Z
        // updates go straight into that list.
        functionObj.LotPointList = functionObj.ParallelLotPointList;
      }
      else
      {
        functionObj.LotPointList = functionObj.DefaultLotPointList;
      }

      for (int i = 0; i < functionObj.CurrentTargetLine.VertexList.Count; i++)
      {
        CommonDataLineVertex vertex = functionObj.CurrentTargetLine.VertexList[i];
        GeoPoint pointOnSourceLine = null;
        if (functionObj.UpdateMode)
        {
          // Update mode reuses the lot point stored for this vertex index; a null entry leaves the
          // point null, which yields distance 0 and height 0.
          if (functionObj.LotPointList[i] != null)
            pointOnSourceLine = new GeoPoint(functionObj.LotPointList[i]);
        }
        else
        {
          if (!functionObj.CurrentParallelMode)
          {
            // Marker value telling calculateLineHeight to project the vertex perpendicularly onto
            // the source axis.
            pointOnSourceLine = new GeoPoint(double.MaxValue, double.MaxValue);
          }
          else
          {
            pointOnSourceLine = GetCutPointByAngleBisecting(functionObj.CurrentTargetLine, functionObj.ExtendedTargetLine, vertex, functionObj.SourcePolyline);
          }
        }

        calculateLineHeight(vertex, pointOnSourceLine);
      }

      functionObj.CreateExtendedSourcePolyline();
      // Drawing is skipped when no extended source polyline could be created.
      if (functionObj.ExtendedSourcePolyline == null) return;

      DrawCurrentData();
    }

    private void calculateLineHeight(CommonDataLineVertex vertex, GeoPoint pointOnSourceLine)
    {
      // The marker only gets its own handling outside update mode; everything else goes straight
      // to the final overload.
      if (pointOnSourceLine != null && pointOnSourceLine.X == double.MaxValue && pointOnSourceLine.Y == double.MaxValue)
      {
        if (!functionObj.UpdateMode)
        {
          //Schnittpunkt finden
          double station = baseModuleLineTool._Instance.GetStation(functionObj.SourceAxisDef, new GeoPoint(vertex.X, vertex.Y));
          pointOnSourceLine = baseModuleLineTool._Instance.GetPointOnAxis(functionObj.SourceAxisDef, station);

          //Zugehöriges geparstes Element des Polygons finden
          GeoPoint resultPoint = new GeoPoint();
          double dist = 0d;
          double alpha = 0d;
          GeoTool.SideDef side = default(GeoTool.SideDef);
          int segment = 0;
          int no = 0;
          bool res = false;
          // If no nearest segment is found, the method returns and nothing is appended for this
          // vertex.
          if (!functionObj.SourcePolyline.GetClosestSegment(vertex, ref resultPoint, out dist, out alpha, out side, out segment, out no, out res, false))
            return;

          // segment and no are used as indices of the start and end points of the nearest segment
          // in PL.
          GeoPoint3D PA = new GeoPoint3D(functionObj.SourcePolyline.PL[segment]);
          GeoPoint3D PE = new GeoPoint3D(functionObj.SourcePolyline.PL[no]);

          double extLineAlpha = 0d;

          // For a valid segment, the normal pointing to the vertex's side is formed and brought
          // back into 0..2π, and alpha is how far the actual foot-to-vertex direction deviates
          // from it; a vertex exactly abeam gives alpha 0.
          if (res)
          {
            double azimuth = GeoTool.Get().PointDirection(PA, PE);
            if (side == GeoTool.SideDef.SideLeft)
            {
              azimuth += Math.PI / 2;
            }
            else if (side == GeoTool.SideDef.SideRight)
            {
              azimuth -= Math.PI / 2;
            }

            if (azimuth < 0)
            {
              azimuth = 2 * Math.PI + azimuth;
            }
            else if (azimuth > 2 * Math.PI)
            {
              azimuth -= 2 * Math.PI;
            }
            extLineAlpha = Math.Abs(GeoTool.Get().PointDirection(pointOnSourceLine, vertex) - azimuth);
          }

          // Passes the segment ends so the foot point can be clamped onto this segment.
          calculateLineHeight(functionObj.ExtendedSourceLine, vertex, pointOnSourceLine, PA, PE, extLineAlpha);
          return;
        }
      }

      calculateLineHeight(functionObj.ExtendedSourceLine, vertex, pointOnSourceLine);
    }

    /// <summary>
    /// Clamps the foot point to the segment PA–PE by comparing stations, changing the point in
    /// place. A station at or before PA moves it to PA; at or past PE moves it to PE, or on a
    /// closed line to PA if that is nearer.
    /// </summary>
    private void calculateLineHeight(CommonDataNamedLine modifiedSourceLine, CommonDataLineVertex vertex, GeoPoint pointOnSourceLine, GeoPoint3D linePA, GeoPoint3D linePE, double alpha = 0d)
    {
      if (pointOnSourceLine != null)
      {
        double stationStart = baseModuleLineTool._Instance.GetStation(functionObj.SourceAxisDef, linePA);
        double stationPointSourceLine = baseModuleLineTool._Instance.GetStation(functionObj.SourceAxisDef, pointOnSourceLine);
        double stationEnd = baseModuleLineTool._Instance.GetStation(functionObj.SourceAxisDef, linePE);
        double distStart;
        double distEnd;
        // On a closed line a segment that ends at the line start has station 0 at its end, so the
        // end is treated as unbounded, and a foot point at station 0 goes with it.
        if (modifiedSourceLine.IsClosed() && stationEnd == 0)
        {
          stationEnd = double.MaxValue;
          if(stationPointSourceLine == 0)
            stationPointSourceLine = stationEnd;
        }
        if (stationPointSourceLine <= stationStart)
        {
          pointOnSourceLine.X = linePA.X;
          pointOnSourceLine.Y = linePA.Y;
        }
        if (stationPointSourceLine >= stationEnd)
        {
          distStart = GeoTool.Get().PointDistance(pointOnSourceLine, linePA);
          distEnd = GeoTool.Get().PointDistance(pointOnSourceLine, linePE);
          if (modifiedSourceLine.IsClosed() && distStart < distEnd)
            {
                pointOnSourceLine.X = linePA.X;
                pointOnSourceLine.Y = linePA.Y;
            }
            else
            {
                pointOnSourceLine.X = linePE.X;
                pointOnSourceLine.Y = linePE.Y;
            }
        }
      }

      calculateLineHeight(functionObj.ExtendedSourceLine, vertex, pointOnSourceLine, alpha);
    }

    /// <summary>
    /// Interpolates the source height at the point. With a deltaZ unit the slope is added directly;
    /// otherwise it is turned into percent, scaled by cos(alpha), and applied over the horizontal
    /// distance. Example: source height 100, distance 20, 5 % and alpha 0 give 101; with alpha π/3
    /// (cos 0.5) the result is 100.5.
    /// </summary>
    private void calculateLineHeight(CommonDataNamedLine modifiedSourceLine, CommonDataLineVertex vertex, GeoPoint pointOnSourceLine, double alpha = 0d)
    {
      double distance = 0.0;
      double newHeight = 0.0;
      if (pointOnSourceLine != null)
      {

        baseModuleLineInterpolationTool interpolationTool = new baseModuleLineInterpolationTool();
        double sourceHeight = interpolationTool.GetInterpolatedHeight(functionObj.CurrentSourceLine, new GeoPoint3D(pointOnSourceLine.X, pointOnSourceLine.Y, 0));
        if (functionObj.UpdateMode)
        {
          // Update mode writes the new source height into the stored lot point and replaces the
          // passed alpha with the stored one for that vertex.
          functionObj.LotPointList[functionObj.CurrentTargetLine.VertexList.IndexOf(vertex)].Z = sourceHeight;
          alpha = functionObj.AlphaList[functionObj.CurrentTargetLine.VertexList.IndexOf(vertex)];
        }
        else
        {
          functionObj.LotPointList.Add(new GeoPoint3D(pointOnSourceLine.X, pointOnSourceLine.Y, sourceHeight));
          functionObj.AlphaList.Add(alpha);
        }

        distance = GeoTool.Get().CoordDistance2D(pointOnSourceLine.X, pointOnSourceLine.Y, vertex.X, vertex.Y);

        double slope = functionObj.CurrentSlope;
        if(functionObj.CurrentSlopeUnit == CalculationUnit.deltaZ)
        {
          newHeight = sourceHeight + slope;
        }
        else
        {
          slope = dataFunctions.ConvertSlope(slope, functionObj.CurrentSlopeUnit, CalculationUnit.Percent);
          if (alpha != 0)
          {
            slope *= Math.Cos(alpha);
          }

          newHeight = sourceHeight + distance / 100 * slope;
        }
      }

      // Appended even with a null point, as 0 and 0, so both lists keep one entry per processed
      // vertex.
      functionObj.DistanceList.Add(distance);
      functionObj.NewHeightList.Add(newHeight);
    }

    /// <summary>
    /// Overwrites the height of a vertex with the embankment surface height where the horizon
    /// yields one; an index of -1 is resolved by looking the vertex up in the target line.
    /// </summary>
    private void calculateLineHeight(CommonDataLineVertex vertex, isl_interface_dgmHorizon slopeHorizon, int index = -1)
    {
      double height = 0.0;
      if (index < 0)
        index = functionObj.CurrentTargetLine.VertexList.IndexOf(vertex);


      if(slopeHorizon.IF_GetZCoordOnPoint(vertex, out height))
        functionObj.NewHeightList[index] = height;

    }

    /// <summary>
    /// Largest distance from any target vertex to the extended source polyline, used as the fixed
    /// distance of the embankment.
    /// </summary>
    private double GetMaxDistance()
    {
      double maxDist = 0;
      double dist = 0;
      int index = 0;
      foreach (CommonDataLineVertex vertex in functionObj.CurrentTargetLine.VertexList)
      {
        functionObj.ExtendedSourcePolyline.GetClosestSegment(vertex, out dist, out index);
        if (dist > maxDist) maxDist = dist;
      }
      return maxDist;
    }

    /// <summary>
    /// Builds an embankment from the extended source polyline towards the target's side, rising or
    /// falling by the sign of the slope. Every path returns true; the horizon itself comes back in
    /// slopeHorizon.
    /// </summary>
    private bool calculateSlopeHorizons(out isl_interface_dgmHorizon slopeHorizon, double maxDist)
    {
      bool success = true;
      slopeHorizon = null;

      CommonDataNamedLine sourceLine = new CommonDataNamedLine();
      sourceLine.AddPolyline3D(functionObj.ExtendedSourcePolyline);

      GeoTool.SideDef side = GetSideOfTargetLine();

      SlopeResultTypes resultType;
      // A slope of zero counts as rising.
      if (functionObj.CurrentSlope >= 0)
      {
        resultType = SlopeResultTypes.up;
      }
      else
      {
        resultType = SlopeResultTypes.down;
      }

      // The embankment takes an unsigned angle in degrees; the direction is carried by resultType.
      double slopeDegree = Math.Abs(dataFunctions.ConvertSlope(functionObj.CurrentSlope, functionObj.CurrentSlopeUnit, CalculationUnit.Degree));

      //Parameter für Abkippung definieren
      PC_SlopeParameter slopeParameter = new PC_SlopeParameter()
      {
        name = "S_BWK",
        KZ = 10, //Gefälle
        slopeDegreeUp = slopeDegree,
        slopeDegreeDown = slopeDegree,
        addLineGroup = false,
        addUnCutHorizons = false,
        createVolume = false,
        sideDef = side,
        resultType = resultType,
        fixDist = maxDist,
      }; 

      slopeHorizon = InterfaceModuleDGM._Instance.IF_CreateEmbankmentsOnLine(sourceLine, null, slopeParameter);
      
      return success;
    }

    /// <summary>
    /// For closed lines the side follows from how the 2D source and target areas relate and from
    /// the source's orientation. Any other relation, and all open lines, fall through to a vote
    /// over the target vertices.
    /// </summary>
    private GeoTool.SideDef GetSideOfTargetLine()
    {
      //Aktuell zweite Seite bestimmen, wo die Trassierungslinie verläuft -> Abhängig von Linksfahrt/Rechtsfahrt
      GeoTool.SideDef side = GeoTool.SideDef.SideLeft;

      bool isLeftHandDrive = true; //Linksfahrt

      if (functionObj.CurrentSourceLine.IsClosed() || functionObj.CurrentTargetLine.IsClosed()) //Bei geschlossenen Linien außen und innen bestimmen
      {
        GeoObjectPolyline sourcePolyline = functionObj.CurrentSourceLine.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline();
        sourcePolyline.Close();
        GeoObjectPolyline targetPolyline = functionObj.CurrentTargetLine.CreateArcPolyline3D(5, 0.02, false).Create2DPolyline();
        targetPolyline.Close();
        areaRelation relation = GeoToolAreaRelation.TestRelation(sourcePolyline, targetPolyline, false);
        // With relation no, a counter-clockwise source gives the right side; with oneInside it
        // gives the left side.
        if (relation == areaRelation.no) //Orientierung von Target nicht wichtig
        {
          if (sourcePolyline.IsCounterClockwise())
            side = GeoTool.SideDef.SideRight;
          else
            side = GeoTool.SideDef.SideLeft;
          isLeftHandDrive = false;
        }
        else if (relation == areaRelation.oneInside) //Orientierung von Source nicht wichtig
        {
          if (sourcePolyline.IsCounterClockwise())
            side = GeoTool.SideDef.SideLeft;
          else
            side = GeoTool.SideDef.SideRight;
          isLeftHandDrive = false;
        }
      }

      if (isLeftHandDrive)
      {
        // The counters are crossed: a vertex on the source's right raises leftCount, so the result
        // is SideRight only when most vertices lie right of the source. A tie keeps SideLeft.
        int leftCount = 0;
        int rightCount = 0;
        foreach (CommonDataLineVertex vertex in functionObj.CurrentTargetLine.VertexList)
        {
          GeoObjectPolyline sourcePolyline = functionObj.ExtendedSourcePolyline.Create2DPolyline(); //Seite nur an x/y bestimmen
          if (sourcePolyline.GetPointSide(vertex) == GeoTool.SideDef.SideLeft)
            rightCount++;
          else if (sourcePolyline.GetPointSide(vertex) == GeoTool.SideDef.SideRight)
            leftCount++;
        }
        if (leftCount > rightCount)
          side = GeoTool.SideDef.SideRight;
      }


      return side;
    }
    #region "Zeichnen"

    /// <summary>
    /// Lets the state object draw itself into the temporary graphics layer, then refreshes the
    /// temporary display.
    /// </summary>
    public void DrawCurrentData()
    {
      localDisplayList displayList = GI.CreateTemporaryDisplayList();
      bool success = functionObj.drawObject(GI.TGL);
      GI.RedrawTemp();
    }
    #endregion
  }
}
