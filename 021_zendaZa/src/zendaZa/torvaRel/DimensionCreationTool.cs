/*
 * Creates chained horizontal or vertical dimensions for graphic groups while the user drags a
 * guide point. PerformInteractiveDimensionPerObject lets the user pick one group, and
 * PerformInteractiveDimensionComplete takes every group in GraphicDisplayList. Both open the
 * interactive context GC, install a dragging callback and wait in MouseMove. On each mouse move
 * the callback sets the guide point and picks the direction from where the cursor lies relative to
 * the extents centre. It then collects polyline corner points transformed out through the group's
 * coordinate stack, sorts them along the guide line and previews extension lines. When MouseMove
 * ends with InputNothing, CreateDimensions turns consecutive sorted points into measures inside a
 * new dimension group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GeometrieManager;
using torvaRel;
using solsaBex;
using static solvino.lorlaZa.GraphicTools.GraphicCopyTool;
using lorlaZa;
using caltaBex;
using static galnono.CoordinateSystemTool;
using ObreDex;

namespace zendaZa.torvaRel;

public class DimensionCreationTool
{
  /// <summary>
  /// The module is kept for StartInteractive, which asks it for a new interactive context on each
  /// call.
  /// </summary>
  public DimensionCreationTool(graphicDataSourceModule gc)
  {
    GraphicConnection = gc;
  }

  public garvotor_interface_bufferedDrawable RedrawObject { get; set; }

  public GraphicViewHelperDimensionContainer DimensionContainer { get; set; }

  public localDisplayList GraphicDisplayList { get; set; }

  public CoordinateSystem3D CoordSys { get; set; }

  public CoordinateSystemStack CoordSysStack { get; set; }

  public void StartInteractive()
  {
    // GC is non-null only between StartInteractive and StopInteractive, and PerformWithGroup and
    // PerformComplete rely on it.
    GC = GraphicConnection.CreateInteractiveContext();
  }

  public void StopInteractive()
  {
    GC.CloseContext();
    GC = null;
  }

  public void PerformInteractiveDimensionPerObject()
  {
    StartInteractive();
    // Only GroupConnectedObjectDummy objects can be picked; if the pick's redirected drawing
    // object is not a displayObjectGroup, nothing is dimensioned, but the context is still closed
    // and the graphic refreshed.
    GC.AddSelectionByType(typeof(GroupConnectedObjectDummy));
    GC.DisplayText(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(198517L));
    if (GC.SelectObject() == InputKind.InputSelect)
    {
      GroupConnectedObjectDummy dummy = GC.SelectedObject as GroupConnectedObjectDummy;
      if (dummy != null)
      {
        displayObjectGroup group = dummy.RedirectedDrawingObject as displayObjectGroup;
        if (group != null)
          PerformWithGroup(group, dummy);
      }
    }
    StopInteractive();
    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
  }

  public void PerformInteractiveDimensionComplete()
  {
    StartInteractive();
    PerformComplete();
    StopInteractive();
    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
  }

  /// <summary>
  /// The order of preference is the single GroupObject's stack, then the first entry of
  /// GroupObjectList, then a stack built once around CoordSys and cached in CoordSysStack. The
  /// method returns null when none of these is set, and callers use the result unchecked, so one of
  /// them must exist. Because GroupObject is checked first, a GroupObject left by an earlier
  /// PerformWithGroup takes precedence over the list that PerformComplete fills.
  /// </summary>
  private CoordinateSystemStack GetCoordSysStack()
  {
    if (this.GroupObject != null)
      return this.GroupObject.GraphicGroupDummy.CoordStack;
    if (this.GroupObjectList.Count > 0)
      return this.GroupObjectList[0].GraphicGroupDummy.CoordStack;
    if (this.CoordSys != null)
    {
      if (this.CoordSysStack == null)
        this.CoordSysStack = new CoordinateSystemStack((CoordinateSystemBase) this.CoordSys);
      return this.CoordSysStack;
    }
    return null;
  }

  public void CalculateDirectionByDimensionGuidePoint()
  {
    // The extents centre is transformed out through the same stack before the angle to the guide
    // point is taken.
    GeoPoint geoPoint = new GeoPoint(this.GraphicExtents.CenterPoint);
    this.GetCoordSysStack().TransformOut((InterfacePointBase) geoPoint);
    double directionDegrees = GeoTool.Get().PointDirection((InterfacePointBase) geoPoint, (InterfacePointBase) this.DimensionGuidePoint) / Math.PI * 180.0;
    double halfLength = 1000.0;
    // Angles strictly between 45 and 135 or between 225 and 315 degrees give Horizontal; all
    // others, including exactly 45 or 135, give Vertical. E.g. 90 degrees with the guide point at
    // (10, 20) gives a horizontal guide line from (-990, 20) to (1010, 20), 2000 units long.
    if (directionDegrees > 45.0 && directionDegrees < 135.0 || directionDegrees > 225.0 && directionDegrees < 315.0)
    {
      this.DimensionDirection = DimensionCreationTool.DirectionDef.Horizontal;
      this.DimensionGuideLine = new GeoLine(this.DimensionGuidePoint.X - halfLength, this.DimensionGuidePoint.Y, this.DimensionGuidePoint.X + halfLength, this.DimensionGuidePoint.Y);
    }
    else
    {
      this.DimensionDirection = DimensionCreationTool.DirectionDef.Vertical;
      this.DimensionGuideLine = new GeoLine(this.DimensionGuidePoint.X, this.DimensionGuidePoint.Y - halfLength, this.DimensionGuidePoint.X, this.DimensionGuidePoint.Y + halfLength);
    }
  }

  public void CalculateDimensionPointList()
  {
    // The list is rebuilt from scratch on each call. With no GraphicDisplayList the points come
    // from GroupObject's group alone, so GroupObject must be set in that case; otherwise they come
    // from every displayObjectGroup in the display list.
    this.DimensionPointsSorted.Clear();
    if (this.GraphicDisplayList == null)
    {
      foreach (GeoObjectPolyline polylinesByDisplayList in DimensionCreationTool.GetPolylinesByDisplayList(this.GroupObject.GraphicGroup.listOfObjects))
      {
        polylinesByDisplayList.ClearSegmentsByAngle(0.01);
        foreach (GeoPoint geoPoint in polylinesByDisplayList.PL)
        {
          this.GetCoordSysStack().TransformOut((InterfacePointBase) geoPoint);
          this.DimensionPointsSorted.Add(geoPoint);
        }
      }
    }
    else
    {
      foreach (displayListVisibleObjectBase listVisibleObjectBase in this.GraphicDisplayList.listOfObjects)
      {
        displayObjectGroup displayObjectGroup = listVisibleObjectBase as displayObjectGroup;
        if (displayObjectGroup != null)
        {
          foreach (GeoObjectPolyline polylinesByDisplayList in DimensionCreationTool.GetPolylinesByDisplayList(displayObjectGroup.listOfObjects))
          {
            polylinesByDisplayList.ClearSegmentsByAngle(0.01);
            foreach (GeoPoint geoPoint in polylinesByDisplayList.PL)
            {
              this.GetCoordSysStack().TransformOut((InterfacePointBase) geoPoint);
              this.DimensionPointsSorted.Add(geoPoint);
            }
          }
        }
      }
    }
    // adj puts the points nearest the guide line's start point first; that start point lies 1000
    // units before the guide point.
    this.DimensionPointsSorted.Sort(adj);
  }

  public void CallDraggingMouseMoveWithGroup(graphicInteractiveContext.DraggingData dragging)
  {
    // The preview is rebuilt on every mouse move, so the guide point, the direction and the point
    // list follow the cursor.
    dragging.DGL.Clear();
    this.DimensionGuidePoint.set(dragging.World);
    this.CalculateDirectionByDimensionGuidePoint();
    this.CalculateDimensionPointList();
    dragging.DGL.AddAdaptiveModesOn();
    dragging.DGL.AddLineWidth(1.0);
    dragging.DGL.AddColorDef(Color.Red);
    GeoPoint geoPoint1 = new GeoPoint();
    GeoPoint geoPoint2 = new GeoPoint();
    bool isFirstFoot = true;
    GeoPoint PAlong = new GeoPoint();
    double Param = 0.0;
    foreach (GeoPoint Point in this.DimensionPointsSorted)
    {
      // Only points for which GetNearestPoint reports MeetAbsolute get a red extension line. The
      // first such foot and the latest one are kept, so the magenta line below spans the whole
      // chain.
      if (GeoTool.MeetPointDef.MeetAbsolute == this.DimensionGuideLine.GetNearestPoint((InterfacePointBase) Point, ref PAlong, out Param))
      {
        dragging.DGL.AddLine2D((InterfacePointBase) Point, (InterfacePointBase) PAlong);
        if (isFirstFoot)
        {
          isFirstFoot = false;
          geoPoint1.set(PAlong);
        }
        else
          geoPoint2.set(PAlong);
      }
    }
    dragging.DGL.AddColorDef(Color.Magenta);
    dragging.DGL.AddLine2D((InterfacePointBase) geoPoint1, (InterfacePointBase) geoPoint2);
  }

  public void PerformWithGroup(displayObjectGroup group, GroupConnectedObjectDummy dummy)
  {
    // Setting GroupObject makes GetCoordSysStack use this group's coordinate stack for all later
    // transforms.
    this.GroupObject = new DimensionCreationTool.ObjectGroup(group, dummy);
    this.DimensionPointsOriginal.Clear();
    this.LoadDimensionPointsOriginal(group);
    this.GraphicExtents.Init();
    group.CalculateExtents(this.GraphicExtents);
    this.GC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(this.CallDraggingMouseMoveWithGroup));
    // MouseMove drives the dragging callback. Only a result of InputNothing goes on to
    // CreateDimensions; any other result returns without adding dimensions.
    if (this.GC.MouseMove() != InputKind.InputNothing)
      return;
    this.CreateDimensions();
  }

  public void CallDraggingMouseMoveComplete(graphicInteractiveContext.DraggingData dragging)
  {
    dragging.DGL.Clear();
    this.DimensionGuidePoint.set(dragging.World);
    this.CalculateDirectionByDimensionGuidePoint();
    // Unlike the single-group callback, this one reloads the snap points of every group in
    // GroupObjectList on each move.
    this.DimensionPointsOriginal.Clear();
    foreach (DimensionCreationTool.ObjectGroup groupObject in this.GroupObjectList)
      this.LoadDimensionPointsOriginal(groupObject.GraphicGroup);
    this.CalculateDimensionPointList();
    dragging.DGL.AddAdaptiveModesOn();
    dragging.DGL.AddLineWidth(1.0);
    dragging.DGL.AddColorDef(Color.Red);
    GeoPoint geoPoint1 = new GeoPoint();
    GeoPoint geoPoint2 = new GeoPoint();
    bool isFirstFoot = true;
    GeoPoint PAlong = new GeoPoint();
    foreach (GeoPoint Point in this.DimensionPointsSorted)
    {
      double Param = 0.0;
      if (GeoTool.MeetPointDef.MeetAbsolute == this.DimensionGuideLine.GetNearestPoint((InterfacePointBase) Point, ref PAlong, out Param))
      {
        dragging.DGL.AddLine2D((InterfacePointBase) Point, (InterfacePointBase) PAlong);
        if (isFirstFoot)
        {
          isFirstFoot = false;
          geoPoint1.set(PAlong);
        }
        else
          geoPoint2.set(PAlong);
      }
    }
    dragging.DGL.AddColorDef(Color.Magenta);
    dragging.DGL.AddLine2D((InterfacePointBase) geoPoint1, (InterfacePointBase) geoPoint2);
  }

  public void PerformComplete()
  {
    this.GraphicExtents.Init();
    this.GroupObjectList.Clear();
    // GraphicDisplayList must be set here. Entries whose connected object is not a
    // GroupConnectedObjectDummy are skipped.
    foreach (displayListVisibleObjectBase listOfObject in this.GraphicDisplayList.listOfObjects)
    {
      if (!(listOfObject.GetConnectedObject() is GroupConnectedObjectDummy dummy))
        continue;
      // A dummy with no redirect is pointed at its own display entry, so a group stored directly
      // in the list still passes the check below.
      if (dummy.RedirectedDrawingObject == null)
        dummy.RedirectedDrawingObject = listOfObject;
      if (dummy.RedirectedDrawingObject is displayObjectGroup redirectedDrawingObject)
      {
        redirectedDrawingObject.CalculateExtents(this.GraphicExtents);
        this.GroupObjectList.Add(new DimensionCreationTool.ObjectGroup(redirectedDrawingObject, dummy));
      }
    }
    this.GC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(this.CallDraggingMouseMoveComplete));
    if (this.GC.MouseMove() != InputKind.InputNothing)
      return;
    this.CreateDimensions();
  }

  public void LoadDimensionPointsOriginal(displayObjectGroup group)
  {
    // Snap points of every object in the group are gathered with the inside check turned off and
    // transformed out through the coordinate stack. They are stored as copies because one GeoPoint
    // is reused for all of them.
    graphicDataSourceModule.PointSnap2D PointList = new graphicDataSourceModule.PointSnap2D();
    PointList.SetInsideCheckDisabled();
    foreach (displayListVisibleObjectBase listOfObject in group.listOfObjects)
      listOfObject.GetPointSnapPoints(PointList);
    GeoPoint geoPoint = new GeoPoint();
    foreach (InterfacePointBase snapPoint in PointList.SnapPoints)
    {
      geoPoint.set(snapPoint);
      this.GetCoordSysStack().TransformOut((InterfacePointBase) geoPoint);
      this.DimensionPointsOriginal.Add(geoPoint.createCopy());
    }
  }

  /// <summary>
  /// This overload only empties DimensionPointsOriginal.
  /// </summary>
  public void LoadDimensionPointsOriginal() => this.DimensionPointsOriginal.Clear();

  public void CreateDimensions()
  {
    // All dimensions share one red style whose text size comes from TextSize.
    GARVOTORStyleMeasure data = new GARVOTORStyleMeasure()
    {
      Textgroesse = this.TextSize,
      Linienbreite = 0.001,
      Linienfarbe = Color.Red,
      Textfarbe = Color.Red
    };
    // The group is added to the container even when no pair below yields a valid measure.
    GraphicViewHelperDimensionContainer.DimensionGroup dimensionGroup = new GraphicViewHelperDimensionContainer.DimensionGroup();
    this.DimensionContainer.AddDimensionGroup(dimensionGroup);
    // Each consecutive pair of sorted points becomes one measure placed at the guide point; e.g.
    // four points give up to three measures. Pairs that fail IsValid with tolerance 1E-05 are
    // dropped. Each kept measure is transformed with CoordSys's inward transform, so CoordSys must
    // be set.
    for (int i = 1; i < this.DimensionPointsSorted.Count; ++i)
    {
      if (this.DimensionDirection == DimensionCreationTool.DirectionDef.Horizontal)
      {
        MeasureHorizontal measureHorizontal = new MeasureHorizontal();
        measureHorizontal.SetPoints(this.DimensionPointsSorted[i - 1], this.DimensionPointsSorted[i], this.DimensionGuidePoint);
        if (measureHorizontal.IsValid(1E-05))
        {
          measureHorizontal.SetStyle(data);
          measureHorizontal.Transform(this.CoordSys.GetTransformDefinitionIN());
          dimensionGroup.AddDimension(new GraphicViewHelperDimensionContainer.SingleDimension((MeasureBaseClass) measureHorizontal));
        }
      }
      else
      {
        MeasureVertical measureVertical = new MeasureVertical();
        measureVertical.SetPoints(this.DimensionPointsSorted[i - 1], this.DimensionPointsSorted[i], this.DimensionGuidePoint);
        if (measureVertical.IsValid(1E-05))
        {
          measureVertical.SetStyle(data);
          measureVertical.Transform(this.CoordSys.GetTransformDefinitionIN());
          dimensionGroup.AddDimension(new GraphicViewHelperDimensionContainer.SingleDimension((MeasureBaseClass) measureVertical));
        }
      }
    }
    // The redraw happens only when RedrawObject is set.
    this.RedrawObject?.GetDrawDataBuffer().Redraw();
  }

  /// <summary>
  /// Only displayObjectLine3D entries are used, each becoming an edge between its two vertices. The
  /// edges are chained into polylines, and only X and Y are copied, so Z is dropped. Polylines
  /// without any segment are left out.
  /// </summary>
  public static List<GeoObjectPolyline> GetPolylinesByDisplayList(
    List<displayListVisibleObjectBase> GL)
  {
    List<valtenia.VectorGeometry.Edge> edges = new List<valtenia.VectorGeometry.Edge>();
    foreach (displayListVisibleObjectBase listVisibleObjectBase in GL)
    {
      if (listVisibleObjectBase is displayObjectLine3D displayObjectLine)
        edges.Add(new valtenia.VectorGeometry.Edge(new valtenia.VectorGeometry.Point((InterfacePointBase) displayObjectLine.Vertex1), new valtenia.VectorGeometry.Point((InterfacePointBase) displayObjectLine.Vertex2)));
    }
    List<valtenia.ComputationalGeometry.Polyline> polylineList = valtenia.ComputationalGeometry.Polyline.ConstructFromUnorderedSegments(edges);
    List<GeoObjectPolyline> polylinesByDisplayList = new List<GeoObjectPolyline>();
    foreach (valtenia.ComputationalGeometry.Polyline polyline in polylineList)
    {
      GeoObjectPolyline geoObjectPolyline = new GeoObjectPolyline();
      foreach (valtenia.VectorGeometry.Point point in polyline.GetPointList())
      {
        GeoPoint geoPoint = geoObjectPolyline.AddPoint(point.X, point.Y);
      }
      if (geoObjectPolyline.GetSegCount() > 0)
        polylinesByDisplayList.Add(geoObjectPolyline);
    }
    return polylinesByDisplayList;
  }

  /// <summary>
  /// Comparison for List.Sort by distance from the guide line's start point; e.g. distances 3 and 5
  /// return -1. Equal distances return 0, and List.Sort is unstable, so tied points keep no fixed
  /// order.
  /// </summary>
  private int adj(GeoPoint itemA, GeoPoint itemB)
  {
    double distanceA = GeoTool.Get().PointDistance((InterfacePointBase) this.DimensionGuideLine.GetStartpoint(), (InterfacePointBase) itemA);
    double distanceB = GeoTool.Get().PointDistance((InterfacePointBase) this.DimensionGuideLine.GetStartpoint(), (InterfacePointBase) itemB);
    if (distanceA < distanceB)
      return -1;
    return distanceA > distanceB ? 1 : 0;
  }

  /// <summary>
  /// Updated in place with set on each mouse move and read by CreateDimensions after dragging ends.
  /// </summary>
  public GeoPoint DimensionGuidePoint { get; set; } = new GeoPoint();

  public GeoLine DimensionGuideLine { get; set; } = new GeoLine();

  public List<DimensionCreationTool.ObjectGroup> GroupObjectList = new List<DimensionCreationTool.ObjectGroup>();
  public DimensionCreationTool.ObjectGroup GroupObject;
  public GeoExtents GraphicExtents { get; set; } = new GeoExtents();

  private List<GeoPoint> DimensionPointsOriginal = new List<GeoPoint>();
  private List<GeoPoint> DimensionPointsSorted = new List<GeoPoint>();
  /// <summary>
  /// Horizontal is the enum's default value, so it applies until
  /// CalculateDirectionByDimensionGuidePoint first runs.
  /// </summary>
  private DimensionCreationTool.DirectionDef DimensionDirection;
  private graphicDataSourceModule GraphicConnection;
  private graphicInteractiveContext GC;
  public double TextSize { get; set; } = 1.0;

  private enum DirectionDef
  {
    Horizontal,
    Vertical,
  }

  /// <summary>
  /// Pairs a display group with its connected dummy, whose CoordStack is the one GetCoordSysStack
  /// returns.
  /// </summary>
  public class ObjectGroup
  {
    public displayObjectGroup GraphicGroup;
    public GroupConnectedObjectDummy GraphicGroupDummy;

    public ObjectGroup()
    {
    }

    public ObjectGroup(displayObjectGroup group, GroupConnectedObjectDummy connobj)
    {
      this.GraphicGroup = group;
      this.GraphicGroupDummy = connobj;
    }
  }

  public class DimensionObjectCurve
  {
    public DimensionObjectCurve()
    {
    }

    public IFGeometricCurveComplex Curve;
  }
}
