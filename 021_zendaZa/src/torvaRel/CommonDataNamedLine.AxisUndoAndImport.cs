/*
 * Works on a line held as an ordered list of vertices, where a vertex's Radius describes the
 * segment that starts at it (near zero means straight). It pulls out the run of vertices between
 * two given vertices in either direction around the list, and derives an axis with 2D-length
 * stations from the vertices; that axis is then used for station lookups, heights and the
 * placement of the label block. Further members expand arc segments into point runs, serve
 * selection, undo and link queries, and rebuild or move vertices from import data matched by GUID.
 * Several members rebuild the shared axisdef field, so a later call sees the axis built by the
 * last rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using valtenia;
using valtenia.VectorGeometry;
using GeometrieManager;
using dalnoRix;
using static dalnoRix.EQPAxisTool;
using callator;
using solsaBex;
using solvino;
using solvino.drareTra;
using solvino.CalleVia;
using lorlaZa;
using ralvelin;
using dalbetia;
using telsaLor;
using caldero;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using galnono;
using static jaldavex.UndoBaseSolution;
using jaldavex;
using CalleVia;

namespace torvaRel
{
  public partial class CommonDataNamedLine : BaseClassReferenceGUID, SerializationInterface, garvotor_interface_transformable, garvotor_interface_drawable, isl_interface_property,
                                     garvotor_interface_grip, garvotor_interface_grip_selection, garvotor_interface_named_curve, garvotor_interface_remove, InterfaceComplexCurve,
                                     InterfaceCurveBase, IFGeometricCurveComplex, IFGeometricCurveComplexAccess, IFGeometricCurve, IFGeometricBase,
                                     isl_interface_commonDataNamedLine, isl_interface_dwgdxf_CHECKEXPORT, garvotor_interface_interactiveSelection, dalbetia_interface,
                                     isl_interface_UndoObject, IGeoInsideSelection, ILinkedObjects, UndoBaseSolution.IUndoConnection, IInteractiveObjectStateAccess, 
                                     IBufferedDrawableEmbedded, ICalleViaImportUpdatable
  {
    #region Methoden
    /// <summary>
    /// Walks the list twice from startvertex, forward and backward, wrapping at the ends, and
    /// returns the shorter or longer run by straight-line length (addShortList selects the
    /// shorter). On a tie the backward run counts as shorter. The forward walk stops at endvertex.
    /// The backward walk adds one vertex past endvertex so the radius shift below has a source for
    /// every kept entry. Vertices are matched by reference, and if startvertex appears more than
    /// once the last occurrence is used.
    /// </summary>
    public List<CommonDataLineVertex> GetVertexListBetweenAsLink(CommonDataLineVertex startvertex, CommonDataLineVertex endvertex, bool addShortList)
    {
      var output = new List<CommonDataLineVertex>();

      var outputNormal = new List<CommonDataLineVertex>();
      var outputFlipped = new List<CommonDataLineVertex>();

      int startindex = -1;

      for ( int i = 0; i < vertexList.Count; i++ )
      {
        if ( object.ReferenceEquals(startvertex, vertexList[i]) )
        {
          startindex = i;
        }
      }

      if ( startindex >= 0 )
      {
        int current = startindex;
        while ( true )
        {
          outputNormal.Add(CreateLink(vertexList[current]));
          if ( object.ReferenceEquals(endvertex, vertexList[current]) )
            break;

          current++;
          if ( current >= vertexList.Count )
          {
            current = 0;
          }
        }


        bool gotEnd = false;
        current = startindex;
        while ( true )
        {
          outputFlipped.Add(CreateLink(vertexList[current]));
          if ( gotEnd == true )
            break;
          if ( object.ReferenceEquals(endvertex, vertexList[current]) )
            gotEnd = true;

          current--;
          if ( current < 0 )
          {
            current = vertexList.Count - 1;
          }
        }

      }

      // Reversing the run means each segment's arc is now stored on the vertex before it, so each
      // entry takes the negated radius of the entry that follows it. Example, list A B C D E,
      // start C, end A: backward run C B A E becomes C(-B.r) B(-A.r) A(-E.r), and E is then
      // dropped. The i == 0 branch does the same as the else branch.
      for ( int i = 0; i < outputFlipped.Count - 1; i++ )
      {
        if ( i == 0 )
        {
          outputFlipped[0].Radius = outputFlipped[1].Radius * -1;
        }
        else
        {
          outputFlipped[i].Radius = outputFlipped[i + 1].Radius * -1;
        }
      }
      outputFlipped.RemoveAt(outputFlipped.Count - 1);

      double vertextListNormalLength = GetVertexListLength(outputNormal);
      double vertextListFlippedLength = GetVertexListLength(outputFlipped);

      if ( vertextListNormalLength < vertextListFlippedLength )
      {
        if ( addShortList == true )
        {
          output = outputNormal;
        }
        else
        {
          output = outputFlipped;
        }
      }
      else
      {
        if ( addShortList == true )
        {
          output = outputFlipped;
        }
        else
        {
          output = outputNormal;
        }
      }

      return output;
    }

    /// <summary>
    /// Same two-direction walk, radius shift and length choice as GetVertexListBetweenAsLink, but
    /// the entries are made with CopyVertex instead of CreateLink.
    /// </summary>
    public List<CommonDataLineVertex> GetVertexListBetweenAsCopy(CommonDataLineVertex startvertex, CommonDataLineVertex endvertex, bool addShortList)
    {
      var output = new List<CommonDataLineVertex>();

      var outputNormal = new List<CommonDataLineVertex>();
      var outputFlipped = new List<CommonDataLineVertex>();

      int startindex = -1;

      for ( int i = 0; i < vertexList.Count; i++ )
      {
        if ( object.ReferenceEquals(startvertex, vertexList[i]) )
        {
          startindex = i;
        }
      }

      if ( startindex >= 0 )
      {
        int current = startindex;
        while ( true )
        {
          outputNormal.Add(CopyVertex(vertexList[current]));
          if ( object.ReferenceEquals(endvertex, vertexList[current]) )
            break;

          current++;
          if ( current >= vertexList.Count )
          {
            current = 0;
          }
        }


        bool gotEnd = false;
        current = startindex;
        while ( true )
        {
          outputFlipped.Add(CopyVertex(vertexList[current]));
          if ( gotEnd == true )
            break;
          if ( object.ReferenceEquals(endvertex, vertexList[current]) )
            gotEnd = true;

          current--;
          if ( current < 0 )
          {
            current = vertexList.Count - 1;
          }
        }

      }

      for ( int i = 0; i < outputFlipped.Count - 1; i++ )
      {
        if ( i == 0 )
        {
          outputFlipped[0].Radius = outputFlipped[1].Radius * -1;
        }
        else
        {
          outputFlipped[i].Radius = outputFlipped[i + 1].Radius * -1;
        }
      }
      outputFlipped.RemoveAt(outputFlipped.Count - 1);

      double vertextListNormalLength = GetVertexListLength(outputNormal);
      double vertextListFlippedLength = GetVertexListLength(outputFlipped);

      if ( vertextListNormalLength < vertextListFlippedLength )
      {
        if ( addShortList == true )
        {
          output = (outputNormal);
        }
        else
        {
          output = (outputFlipped);
        }
      }
      else
      {
        if ( addShortList == true )
        {
          output = (outputFlipped);
        }
        else
        {
          output = (outputNormal);
        }
      }

      return output;
    }

    /// <summary>
    /// Sums straight point distances between consecutive vertices, ignoring radii, so an arc
    /// segment counts as its chord. An empty or single-vertex list gives 0.
    /// </summary>
    private double GetVertexListLength(List<CommonDataLineVertex> listOfVertices)
    {
      double result = 0;

      CommonDataLineVertex previous = null;
      foreach ( var vertex in listOfVertices )
      {
        if ( previous != null )
        {
          result += GeoTool.Get().PointDistance(previous, vertex);
        }
        previous = vertex;
      }

      return result;
    }

    /// <summary>
    /// Same chord-length sum for containers, measured on each container's OriginalVextex.
    /// </summary>
    private double GetVertexListLength(List<CommonDataLineVertexContainer> listOfVertices)
    {
      double result = 0;

      CommonDataNamedLine.CommonDataLineVertexContainer previous = null;
      foreach ( var vertex in listOfVertices )
      {
        if ( previous != null )
        {
          result += GeoTool.Get().PointDistance(previous.OriginalVextex, vertex.OriginalVextex);
        }
        previous = vertex;
      }

      return result;
    }

    /// <summary>
    /// Hands out the line's own list, not a copy, so changes by the caller change this line.
    /// </summary>
    public virtual List<CommonDataLineVertex> GetTrueVertexList()
    {
      return this.vertexList;
    }

    /// <summary>
    /// Replaces axisdef with a fresh axis built from the current vertices, so any earlier axis
    /// object is dropped.
    /// </summary>
    public virtual void InitializeAxis()
    {
      axisdef = new EQPTAxisDef();

      AddLineDataToAxis(axisdef);
    }

    /// <summary>
    /// Rebuilds the axis on every call so the lookup follows the current vertices; z is fixed at 0,
    /// so only the plan position counts. On failure stationOnAxis is null.
    /// </summary>
    public virtual bool GetStationOnAxis(double x, double y, out CommonDataBaseStation stationOnAxis)
    {
      GeoPoint3D pt = new GeoPoint3D(x, y, 0);

      InitializeAxis();

      double locAxisStation = 0;
      GeoTool.SideDef locAxisSide = default;

      if ( axisdef.GetStationByPoint(pt, out locAxisStation, out locAxisSide) == true )
      {
        stationOnAxis = new CommonDataBaseStation(locAxisStation);
        return true;
      }
      stationOnAxis = null;
      return false;
    }

    /// <summary>
    /// Unlike GetStationOnAxis, this reuses axisdef when one exists, so the point comes from the
    /// last built axis. The height comes separately from GetHeightAtStation.
    /// </summary>
    public virtual GeoPoint3D GetAxisPointAtStation(CommonDataBaseStation station)
    {
      if ( axisdef == null )
        InitializeAxis();

      GeoPoint locPoint = new GeoPoint();
      GeoLine locLine = new GeoLine();
      bool found = axisdef.CreateLineAtStation(station.StationValue, 1, 1, ref locLine, ref locPoint);

      double locHeight;
      locHeight = GetHeightAtStation(station);

      return new GeoPoint3D(locPoint.X, locPoint.Y, locHeight);
    }

    /// <summary>
    /// Station values at or beyond the ends (compared at 3 decimals) are clamped to the first or
    /// last vertex Z. Otherwise each vertex is projected onto the axis and the segment whose
    /// stations bracket the station is interpolated. A station within 0.001 of a vertex returns
    /// that vertex's Z. If no segment matches, double.MinValue is returned; an empty list returns
    /// 0.
    /// </summary>
    public virtual double GetHeightAtStation(IStation locStation)
    {
      if ( VertexList.Count < 1 )
        return 0;

      double hResult = double.MinValue;

      GetMaxStations(out var StationMin, out var StationMax);

      if ( Math.Round(locStation.StationValue, 3) <= Math.Round(StationMin.StationValue, 3) )
      {
        hResult = VertexList.First().Z;
      }
      else if ( Math.Round(locStation.StationValue, 3) >= Math.Round(StationMax.StationValue, 3) )
      {
        hResult = VertexList.Last().Z;
      }
      else
      {
        for ( int i = 0; i < VertexList.Count - 1; i++ )
        {
          CommonDataLineVertex vertex1 = VertexList[i];
          // GetStationOnAxis rebuilds axisdef each time, so this loop rebuilds the axis once or
          // twice per segment.
          if ( GetStationOnAxis(vertex1.X, vertex1.Y, out var station1) == true )
          {
            if ( Math.Abs(station1.StationValue - locStation.StationValue) < 0.001 )
            {
              hResult = vertex1.Z;
              break;
            }
            else
            {
              CommonDataLineVertex vertex2 = VertexList[i + 1];
              if ( GetStationOnAxis(vertex2.X, vertex2.Y, out var station2) == true )
              {
                if ( locStation.StationValue > station1.StationValue )
                {
                  if ( locStation.StationValue < station2.StationValue )
                  {
                    // Skips zero-length station spans, which would divide by zero in the
                    // interpolation.
                    if ( (station2.StationValue - station1.StationValue) != 0 )
                    {
                      hResult = getHeightAtStation(vertex1.Z, vertex2.Z, station1.StationValue, station2.StationValue, locStation.StationValue);
                      break;
                    }
                  }
                }
              }
            }
          }
        }
      }
      return hResult;
    }

    /// <summary>
    /// Linear interpolation rounded to 3 decimals. Example: h1 = 10, h2 = 14, stat1 = 100, stat2 =
    /// 120, statToInterpol = 105 gives 10 + (4 / 20) * 5 = 11.
    /// </summary>
    protected double getHeightAtStation(double h1, double h2, double stat1, double stat2, double statToInterpol)
    {
      return Math.Round(h1 + ((h2 - h1) / (stat2 - stat1)) * (statToInterpol - stat1), 3);
    }

    public void AddLineDataToAxis(EQPTAxisDef axisdef)
    {
      AddLineDataToAxis(axisdef, 0);
    }

    /// <summary>
    /// Init clears the axis first, then the first vertex goes in at stationOffset and each later
    /// vertex at the running sum of 2D segment lengths. Example: vertices (0,0), (3,4), (3,10) with
    /// offset 100 give stations 100, 105, 111. With fewer than two vertices no station is added,
    /// but Init and CreateGeomByDef still run.
    /// </summary>
    public void AddLineDataToAxis(EQPTAxisDef axisdef, double stationOffset)
    {
      double station = stationOffset;

      axisdef.Init();

      for ( int i = 1; i < vertexList.Count; i++ )
      {
        CommonDataLineVertex vertex1 = vertexList[i - 1];
        CommonDataLineVertex vertex2 = vertexList[i];


        if ( i == 1 )
        {
          axisdef.AddStation(station, vertex1.Radius, vertex1.X, vertex1.Y, vertex1.Z);
        }
        double length = CalculateLengthBetweenVertices2D(vertex1, vertex2);
        station += length;

        EQPTAxisStationDef axStat = axisdef.AddStation(station, vertex2.Radius, vertex2.X, vertex2.Y, vertex2.Z);
      }
      axisdef.CreateGeomByDef();
    }

    /// <summary>
    /// Clear empties the line first, then adds one vertex per axis station. RightValue, HeightValue
    /// and UserValueZ are passed as the first three AddPoint arguments and 0 as the last.
    /// </summary>
    public void SetLineDataByAxis(EQPTAxisDef axisdef)
    {
      Clear();
      foreach ( EQPTAxisStationDef stat in axisdef.AxisStations )
      {
        CommonDataLineVertex newVert = this.AddPoint(stat.RightValue, stat.HeightValue, stat.UserValueZ, 0);
      }
    }

    /// <summary>
    /// Works from a copy because vertexList is cleared before reading. Straight segments keep the
    /// copy's next vertex. Arc segments are replaced by the points of a polyline built from the
    /// arc, taking Z from the segment's two end heights. The arc's end vertex is not added itself;
    /// its place is taken by the polyline points.
    /// </summary>
    public void CreateLineNewWithArcSegments()
    {
      CommonDataNamedLine oldline = this.CreateCopy();

      this.vertexList.Clear();
      bool result = oldline.RemoveDoubleVertices();


      for ( int i = 1; i < oldline.VertexList.Count; i++ )
      {
        CommonDataLineVertex oldvertex = oldline.VertexList[i - 1];
        CommonDataLineVertex oldvertexNext = oldline.VertexList[i];

        if ( i == 1 )
        {
          this.vertexList.Add(oldvertex);
        }

        // A radius below 0.0001 in magnitude counts as straight.
        if ( Math.Abs(oldvertex.Radius) < 0.0001 )
        {
          this.vertexList.Add(oldvertexNext);
        }
        else
        {
          GeoArc arc1 = new GeoArc();
          bool gotArc = arc1.Create(oldvertex.X, oldvertex.Y, oldvertexNext.X, oldvertexNext.Y, oldvertex.Radius);
          GeoObjectPolyline3D polyOfArc1 = new GeoObjectPolyline3D();
          bool gotPolyOfArc = polyOfArc1.AddArc(arc1, oldvertex.Z, oldvertexNext.Z, 5, 0.02, false, false);

          // New points take only the slope settings of the segment's start vertex; other vertex
          // data is not carried over.
          foreach ( var point in polyOfArc1.PL )
          {
            CommonDataLineVertex newVertex = this.CallCreateVertex();
            newVertex.X = point.X;
            newVertex.Y = point.Y;
            newVertex.Z = point.Z;

            newVertex.UseSlopeAngle = oldvertex.UseSlopeAngle;
            newVertex.SlopeAngleType = oldvertex.SlopeAngleType;
            newVertex.SlopeContainerList = oldvertex.SlopeContainerList;

            vertexList.Add(newVertex);
          }
        }
      }
      // The rebuilt list is passed through RemoveDoubleVertices once all segments are expanded.
      result = this.RemoveDoubleVertices();
    }

    public virtual void CallOnNotification(NotificationBaseClass data)
    {

    }

    /// <summary>
    /// Keeps label offsets set by the user when the line moves. The shift between the old and new
    /// default position (the axis midpoint) is applied to linePosition and textPosition. Example:
    /// default moves from (10,10) to (12,15), so the delta is (2,5) and a linePosition of (11,11)
    /// becomes (13,16). On first use linePosition sits at the default and the text at +0.5, +1 from
    /// it.
    /// </summary>
    public virtual void setTextBlock()
    {
      GeoPoint newLineTextPosition = getTextBlockPosition();
      string text = getTextBlockText();

      double locDeltaX = 0;
      double locDeltaY = 0;

      // With no previous default the delta stays 0, so existing positions are not moved.
      if ( defaultLinePosition != null )
      {
        locDeltaX = newLineTextPosition.X - defaultLinePosition.X;
        locDeltaY = newLineTextPosition.Y - defaultLinePosition.Y;
      }

      defaultLinePosition = newLineTextPosition;

      if ( defaultLinePosition != null )
      {
        if ( linePosition == null )
        {
          linePosition = new GeoPoint(defaultLinePosition.X, defaultLinePosition.Y);
        }
        else
        {
          linePosition = new GeoPoint(linePosition.X + locDeltaX, linePosition.Y + locDeltaY);
        }

        if ( textPosition == null )
        {
          textPosition = new GeoPoint(linePosition.X + 0.5, linePosition.Y + 1);
        }
        else
        {
          textPosition = new GeoPoint(textPosition.X + locDeltaX, textPosition.Y + locDeltaY);
        }

        textBlock.UseExternalData = false;
        textBlock.SetData(linePosition, textPosition, textSize, textAngle, text, 0.001, Color.Black);

        if ( this.useBackgroundColorForText == VisibleState.Enable )
        {
          textBlock.DrawBackground = true;
        }
        else
        {
          textBlock.DrawBackground = false;
        }

        textBlock.BackgroundColor = textBackgroundColor;

        textBlock.GetDrawDataBuffer().Redraw();
      }
    }

    /// <summary>
    /// Builds a temporary axis so the shared axisdef is left untouched, and takes the point at half
    /// the 2D length with zero offset.
    /// </summary>
    private GeoPoint getTextBlockPosition()
    {
      GeoPoint3D locPoint = new GeoPoint3D();

      EQPTAxisDef locAxisDef = new EQPTAxisDef();

      AddLineDataToAxis(locAxisDef);

      locAxisDef.GetPoint3D(this.CalculateLength2D() / 2, 0, 0, ref locPoint);

      return locPoint;
    }

    /// <summary>
    /// Joins the enabled parts with newlines: the name, then the length per labeling mode, then
    /// freeComment. Example: name "A" with Both gives "A", "2D: …", "3D: …" on three lines. The
    /// "2D:" and "3D:" prefixes appear only in Both mode.
    /// </summary>
    protected virtual string getTextBlockText()
    {
      string locDefaultText = "";

      if ( nameLabeling == VisibleState.Enable )
        locDefaultText += this.name;

      if ( lengthLabeling == LengthLabelState.TwoDimensional )
      {
        if ( locDefaultText.Length > 0 )
          locDefaultText += Environment.NewLine;

        locDefaultText += string.Format(getFormatStr(), CalculateLength2D());
      }
      else if ( lengthLabeling == LengthLabelState.ThreeDimensional )
      {
        if ( locDefaultText.Length > 0 )
          locDefaultText += Environment.NewLine;

        locDefaultText += string.Format(getFormatStr(), CalculateLength());
      }
      else if ( lengthLabeling == LengthLabelState.Both )
      {
        if ( locDefaultText.Length > 0 )
          locDefaultText += Environment.NewLine;

        locDefaultText += "2D: " + string.Format(getFormatStr(), CalculateLength2D()) + Environment.NewLine + "3D: " + string.Format(getFormatStr(), CalculateLength());
      }

      if ( freeComment != "" )
      {
        if ( locDefaultText.Length > 0 )
          locDefaultText += Environment.NewLine;

        locDefaultText += freeComment;
      }

      return locDefaultText;
    }

    /// <summary>
    /// Returns a new list that holds the same vertex objects, so edits to the vertices affect this
    /// line.
    /// </summary>
    public List<isl_interface_commonDataNamedLineVertex> IF_GetVertexList()
    {
      List<isl_interface_commonDataNamedLineVertex> result = new List<isl_interface_commonDataNamedLineVertex>();
      foreach ( var vertex in vertexList )
      {
        result.Add(vertex);
      }
      return result;
    }

    #region garvotor_interface_selectable impl

    /// <summary>
    /// German selection text, which includes the parent line group's name when the line belongs to
    /// one.
    /// </summary>
    public virtual string IF_GetSelectionText()
    {
      string result = "";

      if ( ParentLinegroup == null )
      {
        if ( Name.Length == 0 )
        {
          result += "Linie";
        }
        else
        {
          result += "Linie <" + Name + ">";
        }
      }
      else
      {
        if ( Name.Length == 0 )
        {
          result += "Linie der Liniengruppe <" + ParentLinegroup.Name + ">";
        }
        else
        {
          result += "Linie <" + Name + "> der Liniengruppe <" + ParentLinegroup.Name + ">";
        }
      }
      return result;
    }

    #endregion

    /// <summary>
    /// Walks the segments from station 0 and measures each one as a chord, or as an arc length when
    /// its radius is 0.001 or more in magnitude. It returns a vertex's Z when the station is within
    /// 0.001 of that vertex, or interpolates linearly inside the segment that contains the station.
    /// Example: segment lengths 10 and 5 with Z values 0, 10, 20 at station 12 give 10 + (10 / 5) *
    /// 2 = 14. Stations past the total length return 0.
    /// </summary>
    public double getZatStation(double station)
    {
      if ( vertexList.Count == 0 )
        return 0;

      double result = 0;

      // Stations below 0.001, including negative ones, take the first vertex's Z.
      if ( station < 0.001 )
      {
        result = vertexList[0].Z;
      }
      else
      {
        double stationtofar = 0;
        double linelength = 0;
        for ( int i = 1; i < vertexList.Count; i++ )
        {
          if ( Math.Abs(vertexList[i - 1].Radius) < 0.001 )
            linelength = GeoTool.Get().PointDistance(vertexList[i], vertexList[i - 1]);
          else
          {
            GeoArc arc = new GeoArc();
            arc.Create(vertexList[i - 1], vertexList[i], vertexList[i - 1].Radius);
            linelength = arc.GetLength();
          }

          if ( Math.Abs(station - (linelength + stationtofar)) < 0.001 )
          {
            result = vertexList[i].Z;
            break;
          }
          else if ( station >= stationtofar )
          {
            if ( station < (linelength + stationtofar) )
            {
              result = vertexList[i - 1].Z + ((vertexList[i].Z - vertexList[i - 1].Z) / linelength) * (station - stationtofar);
              break;
            }
          }
          stationtofar += linelength;
        }
      }

      return result;
    }

    #region export function 
    public Guid IF_GetGuid()
    {
      return this.GetID().GetGUID();
    }

    public string IF_GetPropertyName()
    {
      return name;
    }
    #endregion


    #region "UndoObject"

    /// <summary>
    /// German undo texts; actions not listed get an empty comment.
    /// </summary>
    public virtual string IF_GetDefaultUndoComment(UndoAction action)
    {
      switch ( action )
      {
        case UndoAction.edited:
          return "Änderungen an einer Linie vorgenommen";

        case UndoAction.created:
          return "eine Linie wurde erzeugt";

        case UndoAction.removed:
          return "eine Linie wurde gelöscht";

        default:
          return "";
      }
    }

    /// <summary>
    /// The undo snapshot is a full serialization clone of the line.
    /// </summary>
    public solsaBex.isl_interface_UndoObject IF_DeepClone()
    {
      return SerializationTool.DeepClone(this);
    }

    public bool IF_CheckItemBeforeAddedToRecycleBin()
    {
      return true;
    }

    public garvotor_interface_BaseUndoItem IF_CreateUndoItem(string comment, UndoAction action = UndoAction.unknown)
    {
      return new ixderen.UndoFunctions.LineUndoItem(this, comment, action);
    }


    /// <summary>
    /// Each call returns a new, empty buffer.
    /// </summary>
    public lorlaZa.DrawDataBuffer IF_Undo_GetDrawDataBuffer()
    {
      return new lorlaZa.DrawDataBuffer();
    }

    #endregion "UndoObject"

    #region Serialization

    /// <summary>
    /// Overwrites target's data with source's through serialization, keeping the target instance.
    /// </summary>
    public static void CopyObjectDataFromTo(CommonDataNamedLine source, CommonDataNamedLine target)
    {
      SerializationTool.DeepCopyInsideFromTo(source, target);
    }

    #endregion

    #region ILinkedObjects

    /// <summary>
    /// The parameter is not used. The line and then its parent group are yielded, and the parent
    /// may be null.
    /// </summary>
    public IEnumerable<object> GetLinkedObjects(LinkedObjectsType linkedObjectsType)
    {
      yield return this;
      yield return this.ParentLinegroup;
    }

    public IEnumerable<LinkedObjectWrapper> GetObjectLinks()
    {
      yield return new LinkedObjectWrapper(LinkedObjectsType.Undefined, this, null);
      yield return new LinkedObjectWrapper(LinkedObjectsType.Undefined, this.ParentLinegroup, null);
    }

    public IEnumerable<LinkedObjectWrapper> GetCompleteObjectLinks()
    {
      yield return new LinkedObjectWrapper(LinkedObjectsType.Undefined, this, null);
      yield return new LinkedObjectWrapper(LinkedObjectsType.Undefined, this.ParentLinegroup, null);
    }
    #endregion              // ILinkedObjects    

    #region Undo
    /// <summary>
    /// Registers every current vertex with the wrapper as a linked object.
    /// </summary>
    public void SaveUndoData(UndoBaseSolution.UndoObjectWrapper wrapper)
    {
      this.VertexList.ForEach(c => wrapper.AddLinkObject(c));
    }

    public void Undo(UndoBaseSolution.UndoObjectWrapper wrapper)
    {

    }

    #endregion

    #region IInteractiveObjectStateAccess

    public IEnumerable<IInteractiveObjectState> GetInteractiveObjectState()
    {
      yield return new InteractiveObjectState(this);
    }
    #endregion

    /// <summary>
    /// Rebuilds the vertex list from the exchange entity's index list. Existing vertices whose GUID
    /// matches are reused, keeping their object identity and getting new coordinates, so anything
    /// that references them stays valid.
    /// </summary>
    /// <summary>
    /// Text of the update log; the program ships no translations, so the German text is kept.
    /// </summary>
    private static string Tr(string text) => text;

    /// <summary>
    /// Returns false with one warning and leaves the vertices unchanged when the entity is not
    /// indexed geometry. Otherwise it returns true even when indices were skipped, and the warnings
    /// come back in errors. Old vertices that no index refers to are dropped from the line.
    /// </summary>
    public virtual bool TryUpdateEntity(EntityType entity, CalleViaImport context, out IReadOnlyList<LogEntry> errors)
    {
      if (entity is not IndexedGeometryType gt)
      {
        errors = new[] { new LogEntry(LogSeverities.Warning, $"{Tr("Geometrietyp nicht unterstützt für")} {this.Name}", entity) };
        return false;
      }

      var errorLog = new List<LogEntry>();
      List<CalleVia.BaseVertexType> gtVertices = gt.Vertices;

      // Duplicate references are removed first; when distinct vertices share a GUID, the first in
      // list order is the one reused.
      var existingVertices = this.VertexList.Distinct(fennoNor.garvotor_customComparer.ReferenceEquality<CommonDataLineVertex>.Default)
                                            .GroupBy(x => x.IF_GetGuid())
                                            .ToDictionary(g => g.Key, g => g.First());
      VertexList.Clear();

      foreach ( int vertexIndex in gt.Indices.Value )
      {
        // An out-of-range index is logged and skipped, so the rebuilt line has fewer vertices than
        // the index list.
        if ( !gtVertices.InBounds(vertexIndex) )
        {
          errorLog.Add(new LogEntry(LogSeverities.Warning, $"{Tr("Vertex mit index")} {vertexIndex} {Tr("nicht gefunden in")} {this.Name}", entity));
          continue;
        }

        var vertex = context.GetVertex(gtVertices[vertexIndex]);
        CommonDataLineVertex existingVertex = null;
        Guid vertexID = Guid.Empty;
        // Only an IIdAttributes vertex whose UId parses as a GUID can be matched; otherwise a new
        // vertex with its own ID is made.
        bool idGiven = vertex is IIdAttributes idAttributes && Guid.TryParse(idAttributes.UId, out vertexID);

        bool shared = idGiven
                      && existingVertices.TryGetValue(vertexID, out existingVertex);

        var coordinates = context.GetCoordinates(vertex);
        // Matches are not removed from the dictionary, so an index that repeats adds the same
        // vertex object twice.
        if ( shared )
        {
          existingVertex.SetCoord3D(coordinates);
          this.VertexList.Add(existingVertex);
        }
        else
        {
          // add new vertex
          var newVertex = CreateVertex(coordinates);
          if ( idGiven ) // reset ID from shared vertices if given
            newVertex.GetID().SetGUID(vertexID);
          this.VertexList.Add(newVertex);
        }
      }

      // The line may have no draw buffer, in which case no redraw happens.
      GetDrawDataBuffer()?.Redraw();

      errors = errorLog.AsReadOnly();
      return true;
    }

    /// <summary>
    /// Moves every vertex whose GUID appears in the context's shared vertices and returns true if
    /// at least one moved. errors is always empty, and unlike TryUpdateEntity no redraw is
    /// triggered.
    /// </summary>
    public bool TryUpdateSharedVertices(CalleViaImport context, out IReadOnlyList<LogEntry> errors)
    {
      errors = Array.Empty<LogEntry>();
      bool result = false;
      foreach ( var vertex in VertexList )
      {
        if ( !context.SharedVertices.TryGetValue(vertex.IF_GetGuid(), out var updatedVertex) )
          continue;

        vertex.SetCoord(updatedVertex.X, updatedVertex.Y, updatedVertex.Z);
        result = true;
      }
      return result;
    }

    #endregion

    #region Propertydata

    [DefaultProperty("")]
    public partial class PropertyData : graphicInteractivePropertyDataBase
    {
      /// <summary>
      /// Snapshot of the line's values taken at construction; later changes to the line are not
      /// reflected.
      /// </summary>
      private CommonDataNamedLine internalLine;

      public string _type;
      public string _name;
      public string _lineGroup;
      public int _vertexcount;

      private double _length2D;
      private double _length3D;
      /// <summary>
      /// Lengths are rounded to the display precision setting. LineGroup stays null when the line
      /// has no parent group.
      /// </summary>
      public PropertyData(CommonDataNamedLine line)
      {
        internalLine = line;
        this.Type = "Linie";
        this.Name = internalLine.Name;

        if ( internalLine.ParentLinegroup != null )
        {
          this.LineGroup = internalLine.ParentLinegroup.Name.ToString();
        }
        this.VertexCount = internalLine.VertexList.Count;
        _length3D = Math.Round(line.CalculateLength(), exportD11._Instance.intDisplayPrecision);
        _length2D = Math.Round(line.CalculateLength2D(), exportD11._Instance.intDisplayPrecision);
      }

      [ReadOnly(true), DisplayName("Liniengruppe"), Category("Identifikation"), Description("der Name der Liniengruppe")]
      public string LineGroup
      {
        get => _lineGroup;
        set => _lineGroup = value;
      }
    }

    #endregion

  }
}
