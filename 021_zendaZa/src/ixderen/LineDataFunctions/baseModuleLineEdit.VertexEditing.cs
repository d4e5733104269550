/*
 * Provides the interactive editing commands for the current line: moving, removing, adding and
 * inserting vertices, adding and removing arcs, building parallel curves, dividing straight
 * segments, replacing arcs by point runs and cutting one line by another. Each command saves
 * KeepDrawingTGLMode and clears it, opens an interactive context in GIC, and loops on user input
 * until a step ends or an InputFunctionCancelledException arrives; it refreshes after each change
 * and finally closes the context. The CallDragging* callbacks registered on GIC draw previews on
 * every pointer move. For arcs and inserts they also fill the shared helpv1, helpv2, helparc and
 * InsertVertexPA/PE fields, which the command loop reads on the next click. The static CurrentLine
 * and CurrentVertex carry the edited objects between the callbacks and the commands.
 */
using valtenia;
using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using solsaBex;
using solvino;
using solvino.drareTra;
using lorlaZa;
using ralvelin;
using fennoNor;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ixderen.LineDataFunctions
{
  public partial class baseModuleLineEdit
  {
    /// <summary>
    /// Fills parallelLine from the curve, then copies heights from the source line by matching
    /// vertex index. This requires the parallel to have no more vertices than line, or the index
    /// lookup into line.VertexList fails. The parallelCurve argument is passed by ref but is only
    /// read here.
    /// </summary>
    public CommonDataNamedLine createParallelFromGeoCurve(
      CommonDataNamedLine line,
      ref GeoConnectedCurve parallelCurve,
      ref CommonDataNamedLine parallelLine,
      bool handleSelfIntersect)
    {
      // The vertex list is rebuilt from the 2D curve, so each vertex's Z is set again from the
      // source vertex at the same position.
      parallelLine.CreateByConnectedCurve(parallelCurve);
      for (int index = 0; index < parallelLine.VertexList.Count; ++index)
        ((valtenia.VectorGeometry.Point) parallelLine.VertexList[index]).Z = ((valtenia.VectorGeometry.Point) line.VertexList[index]).Z;
      // Volume creation lines have their self-intersections concentrated inside the vertex list,
      // while every other line type has them removed as an open line.
      if (handleSelfIntersect)
      {
        if (parallelLine is torvaRel.VolumeCreationLine)
          solvino.drareTra.PointExtensions.ConcentrateSelfIntersections<torvaRel.CommonDataLineVertex>((List<torvaRel.CommonDataLineVertex>) parallelLine.VertexList);
        else
          parallelLine.RemoveSelfIntersectionsUnclosed();
      }
      return parallelLine;
    }

    /// <summary>
    /// Finds which side of the line the point lies on and returns the parallel on that side, or
    /// null when line is null. In free mode the offset is the point's own distance from the line;
    /// otherwise the caller's dist is used, which defaults to 0.
    /// </summary>
    public GeoConnectedCurve GetParallelLineUnClosed(
      CommonDataNamedLine line,
      GeoPoint point,
      bool freeMode,
      double dist = 0.0)
    {
      GeoConnectedCurve parallelLineUnClosed = (GeoConnectedCurve) null;
      GeoTool.SideDef side = default (GeoTool.SideDef);
      double dist1 = 0.0;
      if (line != null)
      {
        // Arcs are flattened into a 3D polyline and then projected to 2D, so the side and distance
        // tests are done in plan view.
        GeoObjectPolyline polyline = line.CreateArcPolyline3D(1.0, 0.02, false).Create2DPolyline();
        if (freeMode)
          polyline.GetPointSideAndDistance((InterfacePointBase) point, out side, out dist1);
        else
          side = ((GeoCurve) polyline).GetPointSide((InterfacePointBase) point);
        // Free mode replaces the dist argument with the measured distance; fixed mode keeps the
        // caller's value.
        if (freeMode)
          dist = dist1;
        // Side and distance go by ref to the stationed-area instance, which may change either one
        // before the parallel is built.
        baseModuleLineEditStationedArea._Instance.GetCalculatedMaxDistanceAndSideToBorderLine(ref dist, ref side);
        parallelLineUnClosed = this.GetParallelLineUnClosed(line, side, dist);
      }
      return parallelLineUnClosed;
    }

    /// <summary>
    /// Right-side offsets are negated, so side right with dist 2.5 becomes CreateParallelAll(-2.5).
    /// A closed line uses CreateParallelArea and an open line uses CreateParallelAll. A null line
    /// gives null.
    /// </summary>
    public GeoConnectedCurve GetParallelLineUnClosed(
      CommonDataNamedLine line,
      GeoTool.SideDef side,
      double dist)
    {
      GeoConnectedCurve parallelAll = (GeoConnectedCurve) null;
      if (line != null)
      {
        if (side == GeoTool.SideDef.SideRight)
          dist *= -1.0;
        GeoConnectedCurve connectedCurve = line.CreateGeoConnectedCurve();
        parallelAll = !line.IsClosed() ? connectedCurve.CreateParallelAll(dist) : connectedCurve.CreateParallelArea(dist);
      }
      return parallelAll;
    }

    /// <summary>
    /// Raises the standard notification for the current line first and then fires the edit-line
    /// callback.
    /// </summary>
    public void CallbackCurrentLine()
    {
      dalbetia.NotificationBaseClass.CallStandardNotification((object) baseModuleLineEdit.CurrentLine);
      baseModuleLineEdit.FireEditLineCallback();
    }

    public void CallDraggingParallelDistance(
      lorlaZa.graphicInteractiveContext.DraggingData dragging)
    {
      this.CallDraggingParallel(dragging, false);
    }

    public void CallDraggingParallelFree(
      lorlaZa.graphicInteractiveContext.DraggingData dragging)
    {
      this.CallDraggingParallel(dragging, true);
    }

    /// <summary>
    /// Clears the preview list, then draws each parallel returned for the pointer position as a
    /// magenta outline. Because the list is cleared first, only the parallels for the latest
    /// pointer position stay visible. Null entries are skipped.
    /// </summary>
    private void CallDraggingParallel(
      lorlaZa.graphicInteractiveContext.DraggingData dragging,
      bool isFreeMode)
    {
      List<CommonDataNamedLine> parallelsList = this.GetParallelsList(dragging.World, isFreeMode);
      dragging.DGL.Clear();
      using (List<CommonDataNamedLine>.Enumerator enumerator = parallelsList.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          CommonDataNamedLine current = enumerator.Current;
          if (current != null)
          {
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddColorDef(Color.Magenta);
            current.drawObject(dragging.DGL);
          }
        }
      }
    }

    /// <summary>
    /// Writes the pointer's X and Y straight into the current vertex, so the line data itself
    /// changes during the preview and Z is left alone. RestoreLastVertex undoes this only when
    /// SaveLastVertexData has stored a position beforehand.
    /// </summary>
    public void CallDraggingMoveVertex(
      lorlaZa.graphicInteractiveContext.DraggingData dragging)
    {
      if (null == (CommonDataLineVertex) baseModuleLineEdit.CurrentVertex)
        return;
      dragging.DGL.AddAdaptiveModesOn();
      dragging.DGL.AddColorDef(Color.Magenta, Color.LightGray);
      dragging.DGL.AddBorderFillModes(true, false);
      dragging.DGL.AddLineWidth(2.0);
      // On a closed line the first and last vertices are moved together, so dragging either end
      // keeps the ring closed.
      if (baseModuleLineEdit.CurrentLine.IsClosed() && (baseModuleLineEdit.CurrentLine.IsFirstVertex(baseModuleLineEdit.CurrentVertex) || baseModuleLineEdit.CurrentLine.IsLastVertex(baseModuleLineEdit.CurrentVertex)))
      {
        // When there is no first or last vertex, the coordinates go into a new vertex that is not
        // part of the line.
        CommonDataNamedPoint commonDataNamedPoint = baseModuleLineEdit.CurrentLine.GetFirstVertex() ?? new torvaRel.CommonDataLineVertex();
        commonDataNamedPoint.X = dragging.World.X;
        commonDataNamedPoint.Y = dragging.World.Y;
        CommonDataNamedPoint endVertex = baseModuleLineEdit.CurrentLine.GetLastVertex() ?? (CommonDataLineVertex) new torvaRel.CommonDataLineVertex();
        endVertex.X = dragging.World.X;
        endVertex.Y = dragging.World.Y;
      }
      else
      {
        ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).X = dragging.World.X;
        ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).Y = dragging.World.Y;
      }
      // Draws the whole line with the moved vertex in it, then a marker of size 3 at the vertex.
      baseModuleLineEdit.CurrentLine.drawObject(dragging.DGL);
      dragging.DGL.AddPoint3D((InterfacePointBase) baseModuleLineEdit.CurrentVertex, 3.0);
    }

    public void MoveVertex() => this.MoveVertex(false);

    /// <summary>
    /// Runs one pass per vertex: select a vertex, remove its link and name, drag it with the
    /// preview, then apply the snap or height choice. After that it syncs the closing vertex,
    /// removes double vertices, rebuilds linked objects and refreshes. When SelectVertex returns
    /// false the loop ends without the closing refresh.
    /// </summary>
    public void MoveVertex(bool redrawCADModule, bool withHeight = false)
    {
      // The saved flag decides how the context is created and is passed to every refresh call. The
      // member itself stays cleared for the whole command.
      bool keepDrawingTgl = this.KeepDrawingTGLMode;
      this.KeepDrawingTGLMode = false;
      bool vertexPicked = false;
      if (baseModuleLineEdit.CurrentLine == null)
        return;
      bool isClosedLine = baseModuleLineEdit.CurrentLine.IsClosed();
      // Registers the current line as the parent so that ApplyObjectStates and
      // RebuildLinkedObjects update dependent objects after each move.
      lorlaZa.graphicInteractiveLinkedObjects interactiveLinkedObjects = new lorlaZa.graphicInteractiveLinkedObjects();
      interactiveLinkedObjects.AddLinkedParentObject((object) baseModuleLineEdit.CurrentLine);
      this.GIC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(!keepDrawingTgl);
      try
      {
        while (true)
        {
          // Reset on every pass. The cancel handler uses vertexPicked to decide whether a preview
          // may have displaced a vertex that must be restored.
          vertexPicked = false;
          baseModuleLineEdit.CurrentVertex = (CommonDataLineVertex) null;
          this.GIC.InitSelectionByType();
          this.GIC.AddSelectionByTypesWithPriority(this._currentSelectionTypes);
          if (!this.SelectVertex("select vertex", false))
            break;
          vertexPicked = true;
          CommonDataPointLink currentVertex = (CommonDataPointLink) baseModuleLineEdit.CurrentVertex;
          if (currentVertex != null)
          {
            // The warning is shown before the link is dropped, because any link is removed just
            // below.
            if (currentVertex.IsLinkToPointGroup())
              this.GIC.DisplayText("this vertex is linked to a point group. A link information will be removed on moving!");
            // The start or end vertex of a closed line stands for both ends, so the links are
            // removed from both end vertices and its name is kept. Every other vertex loses its
            // link and its name.
            if (isClosedLine && currentVertex is CommonDataLineVertex commonDataLineVertex)
            {
              if (commonDataLineVertex.IsLineStartOrEndVertex())
              {
                commonDataLineVertex.RemoveEndVerticesLinks();
              }
              else
              {
                commonDataLineVertex.RemoveLink();
                commonDataLineVertex.SetName(string.Empty);
              }
            }
            else
            {
              currentVertex.RemoveLink();
              currentVertex.SetName(string.Empty);
            }
          }
          else if (baseModuleLineEdit.CurrentVertex != null && !this.IsVertexChangeAllowed())
          {
            this.GIC.DisplayText("this vertex is not allowed to move!");
            continue;
          }
          this.GIC.SetDraggingFunction(new lorlaZa.graphicInteractiveContext.CallDraggingMouseMove(this.CallDraggingMoveVertex));
          // The preview callback runs while this waits for input. Any result other than a
          // coordinate or a selection puts the vertex back at its saved position.
          InputKind inputKind = this.GIC.InputCoordAndSelect();
          this.GIC.RemoveDraggingFunction();
          if (inputKind != InputKind.InputSelect && inputKind != InputKind.InputCoord)
          {
            this.RestoreLastVertex();
          }
          else
          {
            if (inputKind == InputKind.InputSelect)
            {
              // Snapping onto a named point opens the height-mode choice, except in roof mode. The
              // new coordinates are then passed on to objects that link to this vertex.
              CommonDataNamedPoint selectedObject = this.GIC.SelectedObject as CommonDataNamedPoint;
              if (selectedObject != null && baseModuleLineEdit.CurrentVertex != null && !baseModuleLineEdit.IsRoofMode)
              {
                this.SetMovedVertexHeight((CommonDataNamedPoint) baseModuleLineEdit.CurrentVertex, selectedObject);
                baseModuleLineEdit.CurrentVertex.SetCoordinatesToObjectsWithLinkTo(false);
              }
            }
            // A typed coordinate with withHeight prompts for a height, using the vertex's current
            // Z as the starting value. Both sides of the & are plain booleans, so it works the
            // same as &&.
            if (inputKind == InputKind.InputCoord & withHeight)
            {
              double height = ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).Z;
              this.InputHeight(true, ref height, ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).X, ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).Y);
              ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).Z = height;
              baseModuleLineEdit.CurrentVertex.SetCoordinatesToObjectsWithLinkTo(false);
            }
          }
          // A closed line repeats its first vertex at the end, and this call keeps both copies the
          // same after the move.
          if (isClosedLine)
            baseModuleLineEdit.CurrentVertex.UpdateClosedLineVertices();
          // Roof mode keeps coincident vertices; every other mode merges them.
          if (!baseModuleLineEdit.IsRoofMode)
            baseModuleLineEdit.CurrentLine.RemoveDoubleVertices();
          interactiveLinkedObjects.ApplyObjectStates(lorlaZa.ApplyInteractiveObjectStateType.Apply);
          interactiveLinkedObjects.RebuildLinkedObjects();
          this.CallRefreshWithCallback(keepDrawingTgl, redrawCADModule);
          this.ResetZModeDialog();
        }
      }
      catch (lorlaZa.InputFunctionCancelledException ex)
      {
        // The cancel may arrive after the preview has already moved the picked vertex, so its
        // saved position is restored before the closing refresh.
        if (vertexPicked)
          this.RestoreLastVertex();
        this.CallClosingRefreshWithCallback(keepDrawingTgl, redrawCADModule);
      }
      // The context is closed both when the loop ends normally and after a cancel. Any other
      // exception skips this call.
      this.GIC.CloseContextOnly();
    }

    /// <summary>
    /// Shows the height-mode dialog and applies its choice. FromPoint copies the touched point's Z
    /// once. Link ties the vertex height to that point, which needs currentVertex to be a
    /// CommonDataPointLink, otherwise the cast throws. Any other mode leaves the vertex as it is.
    /// </summary>
    private void SetMovedVertexHeight(
      CommonDataNamedPoint currentVertex,
      CommonDataNamedPoint selectedPoint)
    {
      this.ShowChangeHeightModeDialog();
      switch (this._VertexChangeHeightMode)
      {
        case baseModuleLineEdit.VertexChangeHeightMode.FromPoint:
          ((valtenia.VectorGeometry.Point) currentVertex).Z = ((valtenia.VectorGeometry.Point) selectedPoint).Z;
          this.GIC.DisplayText("vertex has new height of touching point!");
          break;
        case baseModuleLineEdit.VertexChangeHeightMode.Link:
          ((CommonDataPointLink) currentVertex).SetLink((CommonDataNamedPoint) selectedPoint);
          this.GIC.DisplayText("vertex height is linked to height of touching point!");
          break;
        default:
          break;
      }
    }

    public void RemoveVertex() => this.RemoveVertex(false);

    /// <summary>
    /// Removes each vertex the user selects, together with any vertices overlapping it, then merges
    /// double vertices and refreshes. Once fewer than two vertices remain, the whole line is
    /// removed and the loop stops. For example, with three vertices the first removal leaves two
    /// and the second removal deletes the line.
    /// </summary>
    public void RemoveVertex(bool redrawCADModule)
    {
      bool keepDrawingTgl = this.KeepDrawingTGLMode;
      this.KeepDrawingTGLMode = false;
      if (baseModuleLineEdit.CurrentLine == null)
        return;
      this.GIC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(!keepDrawingTgl);
      try
      {
        while (this.SelectVertex("Select next vertex to remove!", false))
        {
          baseModuleLineEdit.CurrentLine.RemoveOverlappingVertices(baseModuleLineEdit.CurrentVertex);
          baseModuleLineEdit.CurrentLine.RemoveDoubleVertices();
          this.CallRefreshWithCallback(keepDrawingTgl, redrawCADModule);
          if (baseModuleLineEdit.CurrentLine.VertexList.Count < 2)
          {
            baseModuleLineEdit.CurrentLine.RemoveLine();
            break;
          }
        }
      }
      catch (lorlaZa.InputFunctionCancelledException ex)
      {
        this.CallClosingRefreshWithCallback(keepDrawingTgl, redrawCADModule);
      }
      this.GIC.CloseContextOnly();
    }

    /// <summary>
    /// Rubber band while a line is drawn: from the last vertex of the current line to the mouse.
    /// </summary>
    public void CallDraggingMouseMove(
      lorlaZa.graphicInteractiveContext.DraggingData dragging)
    {
      // Without a last vertex there is no anchor for the rubber band, so nothing is drawn.
      if (baseModuleLineEdit.CurrentLine == null || baseModuleLineEdit.CurrentLine.VertexList.Count == 0)
        return;
      CommonDataLineVertex lastVertex = baseModuleLineEdit.CurrentLine.VertexList[baseModuleLineEdit.CurrentLine.VertexList.Count - 1];
      dragging.DGL.AddAdaptiveModesOn();
      dragging.DGL.AddBorderFillModes(true, false);
      dragging.DGL.AddColorDef(Color.LightGreen);
      dragging.DGL.AddLine2D((InterfacePointBase) lastVertex, (InterfacePointBase) dragging.World);
      dragging.DGL.AddPoint3D((InterfacePointBase) dragging.World, 3.0);
    }

    /// <summary>
    /// Draws the rubber band from CurrentVertex rather than from the line's end. AddVertex moves
    /// CurrentVertex to each new vertex, so the preview follows the chain as it grows.
    /// </summary>
    public void CallDraggingAddVertex(
      lorlaZa.graphicInteractiveContext.DraggingData dragging)
    {
      if (null == (CommonDataLineVertex) baseModuleLineEdit.CurrentVertex)
        return;
      dragging.DGL.AddAdaptiveModesOn();
      dragging.DGL.AddBorderFillModes(true, false);
      dragging.DGL.AddColorDef(Color.LightGreen);
      dragging.DGL.AddLine2D((InterfacePointBase) baseModuleLineEdit.CurrentVertex, (InterfacePointBase) dragging.World);
      dragging.DGL.AddPoint3D((InterfacePointBase) dragging.World, 3.0);
    }

    /// <summary>
    /// Works on open lines only and returns at once for a closed one. The outer loop picks an
    /// anchor vertex. The inner loop adds a vertex after the anchor on each click and makes it the
    /// new anchor, so consecutive clicks build a chain. Any other input returns to picking a new
    /// anchor.
    /// </summary>
    public void AddVertex(bool redrawCADModule, bool withHeight)
    {
      bool keepDrawingTgl = this.KeepDrawingTGLMode;
      this.KeepDrawingTGLMode = false;
      if (baseModuleLineEdit.CurrentLine == null)
        return;
      if (baseModuleLineEdit.CurrentLine.IsClosed())
        return;
      this.GIC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(!keepDrawingTgl);
      this.GIC.AddSelectionByTypesWithPriority(this._currentSelectionTypes);
      try
      {
        while (this.SelectVertex("Select next vertex!", true))
        {
          this.GIC.SetDraggingFunction(new lorlaZa.graphicInteractiveContext.CallDraggingMouseMove(this.CallDraggingAddVertex));
          this.GIC.DisplayText("Point to new position!");
          while (true)
          {
            InputKind interactiveObject = this.GIC.InputCoordAndSelect();
            if (interactiveObject != InputKind.InputCoord && interactiveObject != InputKind.InputSelect)
              break;
            // The new vertex's height starts at the anchor's Z. A typed coordinate with withHeight
            // prompts with that value, and a snapped selection takes the context's picked Z. For
            // example, with an anchor at Z 12.0 and a plain click without withHeight, the new
            // vertex gets Z 12.0.
            double selectedCoordZ = ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).Z;
            if (interactiveObject == InputKind.InputCoord & withHeight)
              this.InputHeight(true, ref selectedCoordZ, ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).X, ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).Y);
            else if (interactiveObject == InputKind.InputSelect)
              selectedCoordZ = this.GIC.SelectedCoordZ;
            CommonDataLineVertex newVertex = baseModuleLineEdit.CurrentLine.AddVertexWithVertex(baseModuleLineEdit.CurrentVertex, this.GIC.SelectedCoordX, this.GIC.SelectedCoordY, selectedCoordZ);
            // Double vertices are merged before the snap height is set, except in roof mode where
            // they are kept.
            if (!baseModuleLineEdit.IsRoofMode)
              baseModuleLineEdit.CurrentLine.RemoveDoubleVertices();
            if (interactiveObject == InputKind.InputSelect)
            {
              CommonDataNamedPoint selectedObject = this.GIC.SelectedObject as CommonDataNamedPoint;
              if (selectedObject != null && newVertex != null && !baseModuleLineEdit.IsRoofMode)
                this.SetMovedVertexHeight((CommonDataNamedPoint) newVertex, selectedObject);
            }
            this.CallRefreshWithCallback(keepDrawingTgl, redrawCADModule);
            // The anchor moves to the new vertex only after the refresh, so the next click extends
            // the chain from it.
            baseModuleLineEdit.CurrentVertex = newVertex;
            this.ResetZModeDialog();
          }
        }
      }
      catch (lorlaZa.InputFunctionCancelledException ex)
      {
        this.CallClosingRefreshWithCallback(keepDrawingTgl, redrawCADModule);
      }
      this.GIC.CloseContextOnly();
    }

    /// <summary>
    /// Finds the segment nearest the pointer, takes the three vertices around it, fits an arc
    /// through them into helparc and draws it. If either step fails, helpv1 and helpv2 are cleared
    /// so that AddArc does not apply an outdated arc.
    /// </summary>
    public void CallDraggingAddArc(
      lorlaZa.graphicInteractiveContext.DraggingData dragging)
    {
      if (baseModuleLineEdit.CurrentLine == null)
        return;
      int indexClosestSegment;
      if (null == (CommonDataLineVertex) baseModuleLineEdit.CurrentLine.GetClosestVertex((InterfacePointBase) dragging.World, false, out indexClosestSegment) || !baseModuleLineEdit.CurrentLine.GetThreeVertices(indexClosestSegment, out this.helpv1, out this.helpv2, out this.helpv3))
      {
        this.helpv1 = null;
        this.helpv2 = null;
        return;
      }
      this.helparc.Create((InterfacePointBase) this.helpv1, (InterfacePointBase) this.helpv2, (InterfacePointBase) this.helpv3, false);
      dragging.DGL.AddAdaptiveModesOn();
      dragging.DGL.AddColorDef(Color.Magenta);
      dragging.DGL.AddArc2D(this.helparc);
    }

    /// <summary>
    /// On each click, gives helpv1 and helpv2 the radius of the arc last previewed, which turns
    /// that part of the line into an arc. The result depends on the dragging callback having run
    /// for the current pointer position.
    /// </summary>
    public void AddArc(bool redrawCADModule)
    {
      bool keepDrawingTgl = this.KeepDrawingTGLMode;
      this.KeepDrawingTGLMode = false;
      if (baseModuleLineEdit.CurrentLine == null)
        return;
      this.GIC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(!keepDrawingTgl);
      this.GIC.AddSelectionByTypesWithPriority(this._currentSelectionTypes);
      // Cleared first, so a click before any preview has run changes nothing.
      this.helpv1 = null;
      this.helpv2 = null;
      this.GIC.SetDraggingFunction(new lorlaZa.graphicInteractiveContext.CallDraggingMouseMove(this.CallDraggingAddArc));
      this.GIC.DisplayText("Select Segment");
      try
      {
        while (InputKind.InputCoord == this.GIC.InputCoord())
        {
          if (null != (CommonDataLineVertex) this.helpv1 && null != (CommonDataLineVertex) this.helpv2)
          {
            this.helpv1.Radius = this.helparc.RADIUS;
            this.helpv2.Radius = this.helparc.RADIUS;
            baseModuleLineEdit.CurrentLine.RemoveDoubleVertices();
            this.CallRefreshWithCallback(keepDrawingTgl, redrawCADModule);
          }
        }
      }
      catch (lorlaZa.InputFunctionCancelledException ex)
      {
        this.CallClosingRefreshWithCallback(keepDrawingTgl, redrawCADModule);
      }
      this.GIC.CloseContextOnly();
    }

    /// <summary>
    /// Previews only a segment whose first vertex is already an arc, drawing it with that vertex's
    /// radius. When no such segment is found it returns without clearing the helper vertices.
    /// </summary>
    public void CallDraggingRemoveArc(
      lorlaZa.graphicInteractiveContext.DraggingData dragging)
    {
      if (baseModuleLineEdit.CurrentLine == null)
        return;
      int indexClosestSegment;
      if (null == (CommonDataLineVertex) baseModuleLineEdit.CurrentLine.GetClosestVertex((InterfacePointBase) dragging.World, false, out indexClosestSegment) || !baseModuleLineEdit.CurrentLine.GetTwoVertices(indexClosestSegment, out this.helpv1, out this.helpv2) || !this.helpv1.IsArc())
        return;
      this.helparc.Create((InterfacePointBase) this.helpv1, (InterfacePointBase) this.helpv2, this.helpv1.Radius);
      dragging.DGL.AddAdaptiveModesOn();
      dragging.DGL.AddColorDef(Color.Magenta);
      dragging.DGL.AddArc2D(this.helparc);
    }

    /// <summary>
    /// On each click, sets helpv1's radius to 0, the value that makes a segment straight
    /// (DivideStraights tests Radius == 0.0 for the same meaning).
    /// </summary>
    public void RemoveArc(bool redrawCADModule)
    {
      bool keepDrawingTgl = this.KeepDrawingTGLMode;
      this.KeepDrawingTGLMode = false;
      if (baseModuleLineEdit.CurrentLine == null)
        return;
      this.GIC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(!keepDrawingTgl);
      this.GIC.AddSelectionByTypesWithPriority(this._currentSelectionTypes);
      this.GIC.SetDraggingFunction(new lorlaZa.graphicInteractiveContext.CallDraggingMouseMove(this.CallDraggingRemoveArc));
      this.GIC.DisplayText("Select Segment");
      try
      {
        while (InputKind.InputCoord == this.GIC.InputCoord())
        {
          if (null != (CommonDataLineVertex) this.helpv1)
          {
            this.helpv1.Radius = 0.0;
            this.CallRefreshWithCallback(keepDrawingTgl, redrawCADModule);
          }
        }
      }
      catch (lorlaZa.InputFunctionCancelledException ex)
      {
        this.CallClosingRefreshWithCallback(keepDrawingTgl, redrawCADModule);
      }
      this.GIC.CloseContextOnly();
    }

    /// <summary>
    /// Works in two phases set by InsertVertexMode. In phase 0 it tracks the segment nearest the
    /// pointer, stores its end vertices in helpv1 and helpv2, and copies their coordinates into
    /// InsertVertexPA and InsertVertexPE. In phase 1 that segment stays fixed and the two new legs
    /// are drawn from its ends to the pointer.
    /// </summary>
    public void CallDraggingInsertVertex(
      lorlaZa.graphicInteractiveContext.DraggingData dragging)
    {
      if (baseModuleLineEdit.CurrentLine == null)
        return;
      dragging.DGL.AddBorderFillModes(true, false);
      dragging.DGL.AddAdaptiveModesOn();
      dragging.DGL.AddLineWidth(3.0);
      if (this.InsertVertexMode == 0)
      {
        if (!baseModuleLineEdit.CurrentLine.GetClosestSegment((InterfacePointBase) dragging.World, out this.helpv1, out this.helpv2))
          return;
        this.InsertVertexPA.set((InterfacePointBase) this.helpv1);
        this.InsertVertexPE.set((InterfacePointBase) this.helpv2);
        dragging.DGL.AddColorDef(Color.Magenta);
        dragging.DGL.AddLine2D((InterfacePointBase) this.InsertVertexPA, (InterfacePointBase) this.InsertVertexPE);
      }
      else
      {
        dragging.DGL.AddColorDef(Color.Magenta);
        dragging.DGL.AddLine2D((InterfacePointBase) this.InsertVertexPA, (InterfacePointBase) this.InsertVertexPE);
        dragging.DGL.AddLine2D((InterfacePointBase) this.InsertVertexPA, (InterfacePointBase) dragging.World);
        dragging.DGL.AddLine2D((InterfacePointBase) dragging.World, (InterfacePointBase) this.InsertVertexPE);
      }
    }

    /// <summary>
    /// Alternates between two clicks. The first click fixes the segment found by the preview (phase
    /// 0 to 1). The second click inserts a vertex relative to helpv1 at the clicked or snapped
    /// position, then returns to phase 0. Any input other than the expected kind ends the loop.
    /// </summary>
    public void InsertVertex(bool redrawCADModule, bool withHeight)
    {
      bool keepDrawingTgl = this.KeepDrawingTGLMode;
      this.KeepDrawingTGLMode = false;
      if (baseModuleLineEdit.CurrentLine == null)
        return;
      this.GIC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(!keepDrawingTgl);
      this.GIC.SetDraggingFunction(new lorlaZa.graphicInteractiveContext.CallDraggingMouseMove(this.CallDraggingInsertVertex));
      try
      {
        this.InsertVertexMode = 0;
        while (true)
        {
          // In phase 0 only a plain coordinate is read. The position click in phase 1 also allows
          // snapping to objects.
          if (0 == this.InsertVertexMode)
          {
            this.GIC.DisplayText("Select vertex for inserting");
            this.GIC.InitSelectionByType();
            if (InputKind.InputCoord != this.GIC.InputCoord())
              break;
            this.InsertVertexMode = 1;
          }
          else
          {
            this.GIC.DisplayText("Point to new position!");
            this.GIC.AddSelectionByTypesWithPriority(this._currentSelectionTypes);
            InputKind interactiveObject = this.GIC.InputCoordAndSelect();
            if (interactiveObject != InputKind.InputCoord && interactiveObject != InputKind.InputSelect)
              break;
            // A typed coordinate with withHeight prompts for a height, starting from the Z the
            // context reports for the click.
            if (interactiveObject == InputKind.InputCoord & withHeight)
            {
              double selectedCoordZ = this.GIC.SelectedCoordZ;
              this.InputHeight(true, ref selectedCoordZ, this.GIC.SelectedCoordX, this.GIC.SelectedCoordY);
              this.GIC.selectedCoordZ = selectedCoordZ;
            }
            CommonDataLineVertex commonDataLineVertex = baseModuleLineEdit.CurrentLine.InsertVertex(this.helpv1, this.GIC.SelectedCoordX, this.GIC.SelectedCoordY, this.GIC.SelectedCoordZ);
            if (interactiveObject == InputKind.InputSelect)
            {
              CommonDataNamedPoint selectedObject = this.GIC.SelectedObject as CommonDataNamedPoint;
              if (selectedObject != null && !baseModuleLineEdit.IsRoofMode)
                this.SetMovedVertexHeight(commonDataLineVertex, selectedObject);
            }
            if (!baseModuleLineEdit.IsRoofMode)
              baseModuleLineEdit.CurrentLine.RemoveDoubleVertices();
            this.CallRefreshWithCallback(keepDrawingTgl, redrawCADModule);
            this.InsertVertexMode = 0;
            this.ResetZModeDialog();
          }
        }
      }
      catch (lorlaZa.InputFunctionCancelledException ex)
      {
        this.CallClosingRefreshWithCallback(keepDrawingTgl, redrawCADModule);
      }
      this.GIC.CloseContextOnly();
    }

    /// <summary>
    /// Makes the vertex nearest the pointer the current vertex and stores its index. On a closed
    /// line the closing end vertex is mapped to the first vertex, so the two ends act as one. This
    /// callback does not check CurrentLine for null.
    /// </summary>
    public void CallDraggingSelectVertex(
      lorlaZa.graphicInteractiveContext.DraggingData dragging)
    {
      baseModuleLineEdit.CurrentVertex = baseModuleLineEdit.CurrentLine.GetClosestVertex((InterfacePointBase) dragging.World, this.SelectEndPointMode, out this.SelectedVertexIndex);
      if (null == (CommonDataLineVertex) baseModuleLineEdit.CurrentVertex)
        return;
      if (baseModuleLineEdit.CurrentLine.IsClosed() && baseModuleLineEdit.CurrentVertex.IsLineEndVertex())
        baseModuleLineEdit.CurrentVertex = baseModuleLineEdit.CurrentLine.GetFirstVertex();
      // Sizes are based on one pixel in world units: the marker is 6 px, the connector line is 1.5
      // px and the height label is 15 px. For example, at 0.05 world units per pixel the marker is
      // 0.3 wide.
      double w2c = dragging.DGL.ModuleGraphic.ConvertPixelToWorldCoordinates(1);
      double size1 = w2c * 6.0;
      double size2 = w2c * 1.5;
      dragging.DGL.AddAdaptiveModesOff();
      dragging.DGL.AddBorderFillModes(true, false);
      dragging.DGL.AddHighlightColor();
      baseModuleLineEdit.CurrentLine.drawObject(dragging.DGL);
      dragging.DGL.AddColorDef(Color.Magenta);
      dragging.DGL.AddLineWidth(size2);
      dragging.DGL.AddLine2D((InterfacePointBase) dragging.World, (InterfacePointBase) baseModuleLineEdit.CurrentVertex);
      dragging.DGL.AddHighlightColor();
      dragging.DGL.AddPoint3D((InterfacePointBase) baseModuleLineEdit.CurrentVertex, size1);
      // The label shows the vertex's Z with three decimals at the vertex's plan position.
      dragging.DGL.AddText2D(fennoNor.garvotorFormat.format(((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).Z, 3), ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).X, ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).Y, w2c * 15.0);
    }

    /// <summary>
    /// Stores a full X/Y/Z copy of the current vertex's position for RestoreLastVertex. Nothing in
    /// these methods clears hasSavedVertex once it has been set.
    /// </summary>
    public void SaveLastVertexData()
    {
      if (null == (CommonDataLineVertex) baseModuleLineEdit.CurrentVertex)
        return;
      this.saveVertex.set3D((InterfacePointBase) baseModuleLineEdit.CurrentVertex);
      this.hasSavedVertex = true;
    }

    /// <summary>
    /// Does nothing until a position has been saved or when there is no current vertex. Otherwise
    /// it writes all three saved coordinates back into whichever vertex is current now.
    /// </summary>
    public void RestoreLastVertex()
    {
      if (!this.hasSavedVertex || null == (CommonDataLineVertex) baseModuleLineEdit.CurrentVertex)
        return;
      ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).X = this.saveVertex.X;
      ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).Y = this.saveVertex.Y;
      ((valtenia.VectorGeometry.Point) baseModuleLineEdit.CurrentVertex).Z = this.saveVertex.Z;
    }

    /// <summary>
    /// Rebuilds the vertex list, adding new vertices every raster along straight segments (Radius
    /// 0) and leaving arc segments as they are. The 0.1 tolerance stops a very short piece from
    /// being left at the end. The original vertex objects are kept, and only the added vertices are
    /// new.
    /// </summary>
    public void DivideStraights(
      torvaRel.CommonDataNamedLine selectedLine,
      double raster)
    {
      double tolerance = 0.1;
      List<torvaRel.CommonDataLineVertex> verticesList = new List<torvaRel.CommonDataLineVertex>();
      for (int index = 1; index < selectedLine.VertexList.Count; ++index)
      {
        torvaRel.CommonDataLineVertex vertex1 = selectedLine.VertexList[index - 1];
        verticesList.Add(vertex1);
        torvaRel.CommonDataLineVertex vertex2 = selectedLine.VertexList[index];
        if (vertex1.Radius == 0.0)
        {
          double remainingDistance = ((valtenia.VectorGeometry.Point) vertex1).DistanceTo((valtenia.VectorGeometry.Point) vertex2);
          if (remainingDistance >= raster + tolerance)
          {
            double position = raster;
            // For a segment of length 10 with raster 3, the loop passes positions 3, 6 and 9 and
            // stops once 1 remains. A segment of 3.05 is left whole because 3.05 < 3.1.
            for (; remainingDistance > raster + tolerance; position += raster)
            {
              GeoPoint3D s = GeoTool.Get().interpolPoint3DInterface((InterfacePointBase) vertex1, (InterfacePointBase) vertex2, position);
              verticesList.Add(new torvaRel.CommonDataLineVertex((InterfacePointBase) s));
              remainingDistance = ((InterfacePointBase) s).DistanceTo((InterfacePointBase) vertex2);
            }
          }
        }
      }
      // The loop only adds the start vertex of each segment, so the final vertex is appended here.
      // Last() throws when VertexList is empty.
      verticesList.Add(selectedLine.VertexList.Last<torvaRel.CommonDataLineVertex>());
      selectedLine.VertexList.Clear();
      selectedLine.VertexList.AddRange((IEnumerable<torvaRel.CommonDataLineVertex>) verticesList);
      this.CallRedraw();
    }

    /// <summary>
    /// Replaces all vertices with the points of an arc-approximated polyline built with the given
    /// stitch, so arcs become runs of straight points. Every vertex is created again from a
    /// polyline point. A null or empty line is left unchanged.
    /// </summary>
    public void ReplaceCircles(torvaRel.CommonDataNamedLine selectedLine, double stitch)
    {
      if (selectedLine == null || selectedLine.VertexList.Count == 0)
        return;
      GeoObjectPolyline3D arcPolyline3D = selectedLine.CreateArcPolyline3D(5.0, stitch);
      selectedLine.VertexList.Clear();
      foreach (GeoPoint3D geoPoint3D in arcPolyline3D.PL)
        selectedLine.VertexList.Add(new torvaRel.CommonDataLineVertex((InterfacePointBase) geoPoint3D));
      this.CallRedraw();
    }

    /// <summary>
    /// Asks for two lines, cuts the first by the second with a value of 5.0, and adds the result as
    /// a new line named "name1 - name2" to the current line group. When there is no current group
    /// the result is dropped. When the cut fails, the message returned by the cut is shown.
    /// </summary>
    public void CutLineOneByTwo()
    {
      // SelectLine returns the shared CurrentLine. The first reference is held here before the
      // second selection changes it.
      CommonDataNamedLine commonDataNamedLine1 = this.SelectLine("Please select line 1!");
      CommonDataNamedLine commonDataNamedLine2 = this.SelectLine("Please select line 2!");
      if (commonDataNamedLine1 == null || commonDataNamedLine2 == null)
        return;
      GeoToolPl3DUnion geoToolPl3Dunion = new GeoToolPl3DUnion();
      string text = "";
      GeoObjectPolyline3D polyLine1 = commonDataNamedLine1.CreatePolyline3D();
      GeoObjectPolyline3D polyLine2 = commonDataNamedLine2.CreatePolyline3D();
      if (geoToolPl3Dunion.cutPolyOneByTwo(polyLine1, polyLine2, 5.0, out text))
      {
        torvaRel.CommonDataNamedLine commonDataNamedLine3 = new torvaRel.CommonDataNamedLine();
        commonDataNamedLine3.AddPolyline3D(geoToolPl3Dunion.resultPoly);
        commonDataNamedLine3.Name = commonDataNamedLine1.Name + " - " + commonDataNamedLine2.Name;
        torvaRel.CommonDataLineGroupInternal currentLineGroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;
        if (currentLineGroup == null)
          return;
        currentLineGroup.LineList.Add(commonDataNamedLine3);
      }
      else
      {
        DialogResult dialogResult = garvotorMessageBox.ShowMessage(text, "Warning!");
      }
    }

    /// <summary>
    /// Returns CurrentLine when the selection succeeds and null when it does not.
    /// </summary>
    public CommonDataNamedLine SelectLine(string displayText) => this.SelectLine(displayText, true) ? baseModuleLineEdit.CurrentLine : (CommonDataNamedLine) null;

    /// <summary>
    /// The out value is filled from GetCurrentLine even when the selection fails, so callers must
    /// check the return value before using it.
    /// </summary>
    public bool TrySelectLineFromSource(
      string displayText,
      out torvaRel.CommonDataNamedLine seletedLine)
    {
      bool selected = this.SelectLine(displayText, true);
      seletedLine = baseModuleLineEdit._Instance.GetCurrentLine();
      return selected;
    }
  }
}
