/*
 * Removes points, edges and triangles of a horizon's triangulation that fall inside or outside a
 * chosen polygon, and lets the user switch single triangles off or on by dragging. The outer class
 * keeps one OneStepData as the step being set up: a horizon, a polygon and mode flags drive
 * SelectCurrentData, whose lists are drawn as highlights and later applied by Perform.
 * RemoveSelectedObjects applies the step and pushes it to both the global undo stack and a local
 * stack. It then starts a fresh step that keeps the setup but has empty lists. The manual triangle
 * path works apart from the selection lists, through a calculation context and a dragging
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using valtenia.VectorGeometry;

using GeometrieManager;

using ixderen.LineDataFunctions;

using bridaVik;
using bridaVik.DataStructures;

using lorlaZa;

using caltaBex;

using zalroRia;

using fenreNo;

using jaldavex;

using NeighbourTriangle = zalroRia.TriangulationNeighbourTool.NeighbourTriangle;

namespace briraVik.bridaVik
{
   public class RemoveWithPolygonFunction
   {
      #region private nested classes
      /// <summary>
      /// One removal step and its undo record: the selection setup, what is picked, and what
      /// Perform or RemoveOrphanedVertices actually took out, so that Undo can put the same objects
      /// back.
      /// </summary>
      private class OneStepData : UndoBaseSolution.ActionBase
      {
         #region constructors
         public OneStepData() { }
         /// <summary>
         /// Copies only the setup: horizon, polygon, inside tool, extents and add flags. Selection
         /// and removed lists start empty. FlagDeleteInside is copied as well.
         /// </summary>
         public OneStepData(OneStepData other)
         {
            CurrentHorizon = other.CurrentHorizon;
            CurrentSelectionPolygon = other.CurrentSelectionPolygon;
            CurrentInsideTool = other.CurrentInsideTool;
            PointSearchExtents = other.PointSearchExtents;
            FlagAddPoints = other.FlagAddPoints;
            FlagAddEdges = other.FlagAddEdges;
            FlagAddTriangles = other.FlagAddTriangles;
            FlagDeleteInside = other.FlagDeleteInside;
         }            
         #endregion constructors

         #region public fields

         public dgmHorizon CurrentHorizon;

         public GeoObjectPolyline CurrentSelectionPolygon;
         public GeoToolInside CurrentInsideTool;
         /// <summary>
         /// Bounds of the point search data taken at the start of Perform, so Undo can rebuild
         /// search data of the same size before points are re-added.
         /// </summary>
         public GeoExtents PointSearchExtents;
         
         /// <summary>
         /// Filled only by SelectCurrentData and read by Perform; the point list is also consulted
         /// while edges and triangles are being selected.
         /// </summary>
         public List<constrainedTriangulationVertex> SelectedPointList = new List<constrainedTriangulationVertex>();
         public List<constrainedTriangulationEdge> SelectedEdgeList = new List<constrainedTriangulationEdge>();
         public List<Triangle> SelectedTriangleList = new List<Triangle>();
         /// <summary>
         /// True selects objects inside the polygon; false selects the ones outside it.
         /// </summary>
         public bool FlagDeleteInside = true;
         public bool FlagAddPoints;
         public bool FlagAddEdges;
         public bool FlagAddTriangles;

         #region undo data those are needed when function is already done
         /// <summary>
         /// Perform clears and refills these, while RemoveOrphanedVertices only appends to them, so
         /// orphans removed right after Perform are undone together with that Perform.
         /// </summary>
         public List<constrainedTriangulationVertex> RemovedPointList = new List<constrainedTriangulationVertex>();
         public List<constrainedTriangulationEdge> RemovedEdgeList = new List<constrainedTriangulationEdge>();
         public List<Triangle> RemovedTriangleList = new List<Triangle>();
         #endregion undo data those are needed when function is already done

         #endregion public fields

         #region public methods

         /// <summary>
         /// Empties the three selection lists only; the removed lists and the setup fields are
         /// kept.
         /// </summary>
         public void ClearCurrentData()
         {
            SelectedPointList.Clear();
            SelectedEdgeList.Clear();
            SelectedTriangleList.Clear();
         }
         /// <summary>
         /// Rebuilds the selection from scratch from the current horizon and polygon; with no
         /// inside tool yet, the old lists are left as they are.
         /// </summary>
         public void SelectCurrentData()
         {
            if (CurrentInsideTool == null)
               return;

            SelectedPointList.Clear();
            SelectedEdgeList.Clear();
            SelectedTriangleList.Clear();

            // Points come first because the edge and triangle passes below look them up in
            // SelectedPointList; with FlagAddPoints off that list stays empty and no edge or
            // triangle is pulled in through a point.
            if (FlagAddPoints)
            {
               foreach (constrainedTriangulationVertex pkt in CurrentHorizon.InternalTriangulation.PointList)
               {
                  if (CurrentInsideTool.CheckPointInside(pkt))
                  {
                     if (FlagDeleteInside)
                        SelectedPointList.Add(pkt);
                  }
                  else if (!FlagDeleteInside)
                     SelectedPointList.Add(pkt);
               }
            }
            if (FlagAddEdges)
            {
               foreach (constrainedTriangulationEdge actEdge in CurrentHorizon.InternalTriangulation.InternalEdgeData.internalEdgeList)
               {
                  // True while every vertex of the edge tests inside the polygon.
                  bool allePunkte = true;
                  foreach (constrainedTriangulationVertex pkt in actEdge.VertexList)
                  {
                     if (!CurrentInsideTool.CheckPointInside(pkt))
                     {
                        allePunkte = false; break;
                     }
                  }
                  // An edge that is not fully inside is still selected if one of its vertices
                  // is already selected, so no edge is left pointing to a removed point. This
                  // relies on points being selected before edges.
                  if (!allePunkte)
                  {
                     foreach (constrainedTriangulationVertex pkt in actEdge.VertexList)
                     {
                        if (SelectedPointList.Contains(pkt))
                        {
                           allePunkte = FlagDeleteInside; break;
                        }
                     }
                  }

                  // In inside mode this adds edges that are fully inside or touch a selected
                  // point; in outside mode it adds every edge that is not fully inside.
                  if (allePunkte)
                  {
                     if (FlagDeleteInside)
                        SelectedEdgeList.Add(actEdge);
                  }
                  else if (!FlagDeleteInside)
                     SelectedEdgeList.Add(actEdge);
               }
            }
            // Example in inside mode: a triangle with all three vertices inside is added; one with
            // two vertices inside is added only if one of those points was selected; one with no
            // selected vertex and not fully inside is skipped.
            if (FlagAddTriangles)
            {
               foreach (Triangle tri in CurrentHorizon.InternalTriangulation.GetCompleteTriangleList())
               {
                  // drin marks a triangle with all three vertices inside, drauf one that uses at
                  // least one selected point.
                  bool drin = false; bool drauf = false;
                  #region ist einer drauf
                  if (CurrentInsideTool.CheckPointInside(tri.Vertex1))
                  {
                     if (CurrentInsideTool.CheckPointInside(tri.Vertex2))
                     {
                        if (CurrentInsideTool.CheckPointInside(tri.Vertex3))
                        {
                           // A fully inside triangle jumps past the selected-point test, so in
                           // outside mode it is never added, even though it shares vertices with
                           // selected points.
                           drin = true; goto pruef_ab;
                        }
                     }
                  }
                  if (SelectedPointList.Contains(tri.Vertex1) || SelectedPointList.Contains(tri.Vertex2) || SelectedPointList.Contains(tri.Vertex3))
                  {
                     drauf = true;
                  }
                  #endregion ist einer drauf
               // A triangle touching a selected point is added in either mode; otherwise inside
               // mode takes fully inside triangles and outside mode takes the rest.
               pruef_ab:
                  if (drauf)
                  {
                     SelectedTriangleList.Add(tri);
                  }
                  else if (drin)
                  {
                     if (FlagDeleteInside)
                        SelectedTriangleList.Add(tri);
                  }
                  else if (!FlagDeleteInside)
                     SelectedTriangleList.Add(tri);
               }
            }
         }
         /// <summary>
         /// Draws the current selection into the temporary display list as highlighted overlay:
         /// points as 2D markers of size 3, edges by their own draw code, triangles in 3D.
         /// </summary>
         public void DrawCurrentSelection()
         {
            localDisplayList tgl = dgmModuleInterface._Instance.graphicConnection.TGL;
            tgl.Clear();

            tgl.AddAdaptiveModesOn();
            tgl.AddAdaptiveModeLineWidth();
            tgl.AddHighlightColor();
            tgl.StartOverlayMode();

            foreach (constrainedTriangulationVertex pkt in SelectedPointList)
            {
               tgl.AddPoint2D(pkt.X, pkt.Y, 3);
            }
            foreach (constrainedTriangulationEdge kante in SelectedEdgeList)
            {
               kante.drawObject(tgl);
            }
            foreach (Triangle tri in SelectedTriangleList)
            {
               tgl.AddTriangle3D(tri);
            }

            tgl.StopOverlayMode();
            tgl.AddAdaptiveModesOff();

            dgmModuleInterface._Instance.graphicConnection.RedrawTemp();
         }
         /// <summary>
         /// Applies the selection in a fixed order: edges, then triangles, then points. Points go
         /// last so that only points left unused by the remaining triangles are removed.
         /// </summary>
         public override bool Perform()
         {
            CurrentHorizon.InternalTriangulation.REALLYSetCalculationData();

            // Taken after the calculation data is set, so the extents describe the point data
            // before any point is removed.
            PointSearchExtents = CurrentHorizon.InternalTriangulation.InternalPointData.GetSearchData().MaxExtents;

            RemovedEdgeList.Clear();
            foreach (constrainedTriangulationEdge kante in SelectedEdgeList)
            {
               CurrentHorizon.InternalTriangulation.UserDefinedEdges.Remove(kante);
               RemovedEdgeList.Add(kante);
            }


            RemovedTriangleList.Clear();
            // Triangles are not deleted one by one: they are flagged unused and recorded, and the
            // group call below drops all flagged triangles at once.
            foreach (Triangle tri in SelectedTriangleList)
            {
               tri.IsCurrentlyUsedTriangle = false;
               RemovedTriangleList.Add(tri);
            }

            CurrentHorizon.InternalTriangulation.Groups.RemoveUnusedTriangles();
            // Marks the vertices through their ConversionKey after the triangles are gone; the
            // loop below removes only selected points whose key is then 0, so other selected
            // points stay in the point list.
            CurrentHorizon.InternalTriangulation.MarkUsedVerticesByConversionKey(true);

            RemovedPointList.Clear();
            foreach (constrainedTriangulationVertex pkt in SelectedPointList)
            {
               if (pkt.ConversionKey == 0)
               {
                  CurrentHorizon.InternalTriangulation.PointList.Remove(pkt);
                  RemovedPointList.Add(pkt);
               }
            }

            // Hulls, borderlines and areas are recomputed before the horizon and the views are
            // redrawn.
            RefreshHorizon();
            CurrentHorizon.GetDrawDataBuffer().Redraw();

            dgmModuleInterface._Instance.GC.ClearTempAndDraggingData();
            dgmModuleInterface._Instance.GC.RedrawAll();
            return true;
         }
         public bool HasOrphanedVertices()
         {
            return CurrentHorizon.GetReallyUsedPoints().Count < CurrentHorizon.InternalTriangulation.PointList.Count;
         }
         /// <summary>
         /// Counts points that are in the point list but not among GetReallyUsedPoints; a point
         /// with no triangle left stays counted here until it is removed.
         /// </summary>
         public int GetOrphanedVerticesCount()
         {
            return CurrentHorizon.InternalTriangulation.PointList.Count - CurrentHorizon.GetReallyUsedPoints().Count;
         }
         /// <summary>
         /// Removes every point whose ConversionKey is 0 after marking with false, together with
         /// each edge that has such a point, appending all of them to the removed lists of this
         /// step.
         /// </summary>
         public void RemoveOrphanedVertices()
         {
            // remove points
            CurrentHorizon.InternalTriangulation.MarkUsedVerticesByConversionKey(false);

            // remove edges, which have non-existing vertices
            List<constrainedTriangulationEdge> edgesWithOrphanedVertices = new List<constrainedTriangulationEdge>();
            // Edges are gathered first and taken out in a second pass, so the enumeration of
            // internalEdgeList has finished before UserDefinedEdges changes.
            foreach (constrainedTriangulationEdge edge in CurrentHorizon.InternalTriangulation.InternalEdgeData.internalEdgeList)
            {
               foreach (constrainedTriangulationVertex pkt in edge.VertexList)
                  if (pkt.ConversionKey == 0)
                  {
                     edgesWithOrphanedVertices.Add(edge);
                     RemovedEdgeList.Add(edge);
                     break;
                  }
            }
            edgesWithOrphanedVertices.ForEach(e => { CurrentHorizon.InternalTriangulation.UserDefinedEdges.Remove(e); });

            // Walking the list from the end keeps the indexes of the items not yet visited valid
            // while entries are removed.
            for (int i = CurrentHorizon.InternalTriangulation.PointList.Count - 1; i >= 0; i--)
            {
               constrainedTriangulationVertex pkt = (constrainedTriangulationVertex)CurrentHorizon.InternalTriangulation.PointList[i];
               if (pkt.ConversionKey == 0)
               {
                  CurrentHorizon.InternalTriangulation.PointList.Remove(pkt);
                  RemovedPointList.Add(pkt);
               }
            }

            RefreshHorizon();
            CurrentHorizon.GetDrawDataBuffer().Redraw();

            dgmModuleInterface._Instance.GC.ClearTempAndDraggingData();
            dgmModuleInterface._Instance.GC.RedrawAll();
         }
         /// <summary>
         /// Calculation data is set before the hull and borderline pass and cleared after it, and
         /// areas are computed only once that data is cleared. The returned group count is not
         /// used.
         /// </summary>
         private void RefreshHorizon()
         {
            CurrentHorizon.InternalTriangulation.REALLYSetCalculationData();
            int anzahnGruppen = CurrentHorizon.PerformCalculateHullsAndBorderlines(false);
            CurrentHorizon.InternalTriangulation.REALLYClearCalculationData();
            CurrentHorizon.PerformCalculateAreas();
         }
         /// <summary>
         /// Reverses Perform in the opposite order: points first, then edges, then triangles, each
         /// taken from the removed lists of this step.
         /// </summary>
         public override bool Undo(bool undoLinks = true)
         {
            // Rebuilds the point search data with the extents saved by Perform, so the restored
            // points lie within its bounds.
            CurrentHorizon.IF_CreateSearchData(PointSearchExtents);

            foreach (constrainedTriangulationVertex pkt in RemovedPointList)
            {
               CurrentHorizon.InternalTriangulation.InternalPointData.AddVertexDirectToListWithoutCheck(pkt);
            }
            foreach (constrainedTriangulationEdge kante in RemovedEdgeList)
            {
               CurrentHorizon.AddEdgeWithPointControl(kante);
            }

            // Every restored triangle goes into the standard solid group, whatever group it was in
            // before, and is flagged as used again.
            TriangleGroup tg = CurrentHorizon.InternalTriangulation.GetStandardSolidgroup();

            foreach (Triangle tri in RemovedTriangleList)
            {
               tri.IsCurrentlyUsedTriangle = true;
               CurrentHorizon.InternalTriangulation.AddTriangle(tg, tri);
            }

            // wieder aktualisieren

            RefreshHorizon();
            CurrentHorizon.GetDrawDataBuffer().Redraw();

            dgmModuleInterface._Instance.GC.ClearTempAndDraggingData();
            dgmModuleInterface._Instance.GC.RedrawAll();
            return true;
         }

         /// <summary>
         /// Rebuilds all edges and then the whole triangulation from the present edge set, then
         /// redraws.
         /// </summary>
         public void RegenerateEdges()
         {
            #region create tempoary edge list
            // The edges are copied first because the Clear below empties the edge data that would
            // otherwise be read while re-adding.
            List<constrainedTriangulationEdge> edgeList = new List<constrainedTriangulationEdge>();
            foreach (constrainedTriangulationEdge kante in CurrentHorizon.InternalTriangulation.InternalEdgeData.internalEdgeList)
            {
               edgeList.Add(kante);
            }
            #endregion create tempoary edge list
            #region delete edge list
            CurrentHorizon.InternalTriangulation.InternalEdgeData.Clear();
            #endregion delete edge list
            #region recreate edge list
            foreach (constrainedTriangulationEdge edge in edgeList)
            {
               CurrentHorizon.AddEdgeWithPointControl(edge);
            }
            #endregion recreate edge list
            #region recreate triangle structure
            // Retriangulation runs only after all edges are back, so the new triangles respect
            // each of them.
            CurrentHorizon.PerformTriangulation();
            #endregion recreate triangle structure
            CurrentHorizon.GetDrawDataBuffer().Redraw();
            dgmModuleInterface._Instance.PerformLocalGraphicRefresh();
         }

         #endregion public methods

      }
      #endregion private nested classes

      #region private fields
      /// <summary>
      /// The step being set up; it is replaced by a copy each time RemoveSelectedObjects runs, and
      /// by the popped step on Undo.
      /// </summary>
      private OneStepData FunctionObject = new OneStepData();

      /// <summary>
      /// Local history of applied steps; each one is also pushed to the global undo stack.
      /// </summary>
      private Stack<OneStepData> UndoSteps = new Stack<OneStepData>();
      /// <summary>
      /// True makes the dragging callback switch triangles off; false switches them on.
      /// </summary>
      private bool TriangleDeleteMode = true;
      /// <summary>
      /// Triangles whose used flag changed during the current drag, each stored once, and drawn as
      /// the drag feedback.
      /// </summary>
      private List<NeighbourTriangle> DeleteTriangleList = new List<NeighbourTriangle>();

      /// <summary>
      /// Tells the dragging callback whether OldDraggingPoint holds the start of a segment to
      /// sweep.
      /// </summary>
      private bool HasOldDraggingPoint;
      /// <summary>
      /// Calculation context that includes unused triangles; its search tool finds the triangles
      /// under the drag path.
      /// </summary>
      private TriangulationCalculationContext PerformChangeTrianglesContext;
      private GeoPoint OldDraggingPoint = new GeoPoint(); 
      #endregion private fields

      #region constructors
      public RemoveWithPolygonFunction() { }
      #endregion constructors

      #region public methods
      /// <summary>
      /// Clears the old selection before the horizon changes, then reselects with the current
      /// polygon and flags and redraws the highlight.
      /// </summary>
      public void SetHorizon(dgmHorizon dgm)
      {
         FunctionObject.ClearCurrentData();
         FunctionObject.CurrentHorizon = dgm;
         FunctionObject.SelectCurrentData();
         FunctionObject.DrawCurrentSelection();
      }

      #region to add or remove triangles
      /// <summary>
      /// Runs the drag tool with TriangleDeleteMode true: dragging flags triangles unused and the
      /// prompt reads "remove triangles".
      /// </summary>
      public void AddTriangleManual()
      {
         TriangleDeleteMode = true;
         PerformManualTriangleFunction();
      }
      /// <summary>
      /// Runs the drag tool with TriangleDeleteMode false: dragging flags unused triangles as used
      /// again and the prompt reads "add triangles".
      /// </summary>
      public void RemoveTriangleManual()
      {
         TriangleDeleteMode = false;
         PerformManualTriangleFunction();
      }

      /// <summary>
      /// callback for changing triangles, because it is no closed functions 
      /// like RemoveOnlyTriangles and AddTrianglesByOutlines.
      /// </summary>
      public void CallDraggingChangeTriangles(graphicInteractiveContext.DraggingData dragging)
      {
         #region left button down -> search triangle
         // Each left-button event sweeps the segment from the previous drag point to the current
         // one. The first event of a drag only stores its point.
         if (dragging.MouseEventArgs.Button == MouseButtons.Left)
         {
            if (HasOldDraggingPoint)
            {
               // Only triangles whose flag actually changes in the present mode are recorded. A
               // triangle crossed by several segments is added to DeleteTriangleList once.
               foreach (NeighbourTriangle tri in PerformChangeTrianglesContext.TriangleSearchTool.GetTrianglesByLine(OldDraggingPoint, dragging.World, false, true, 0))
               {
                  bool changedTriangle = false;
                  if (TriangleDeleteMode)
                  {
                     if (tri.IsCurrentlyUsedTriangle)
                     {
                        changedTriangle = true;
                        tri.IsCurrentlyUsedTriangle = false;
                     }
                  }
                  else
                  {
                     if (!tri.IsCurrentlyUsedTriangle)
                     {
                        changedTriangle = true;
                        tri.IsCurrentlyUsedTriangle = true;
                     }
                  }

                  if (changedTriangle)
                  {
                     if (!DeleteTriangleList.Contains(tri))
                     {
                        DeleteTriangleList.Add(tri);
                     }
                  }
               }

               // All triangles changed so far in this drag are drawn filled, not just the ones
               // from this segment.
               dragging.DGL.AddBorderFillModes(true, true);
               dragging.DGL.AddColorDef(Color.Yellow, Color.Red);
               foreach (NeighbourTriangle tri in DeleteTriangleList)
               {
                  dragging.DGL.AddTriangle3D(tri.Original);
               }
            }
            // The current point becomes the start of the next segment.
            OldDraggingPoint.set(dragging.World);
            HasOldDraggingPoint = true;
         }
         #endregion left button down -> search triangle
         #region other buttons
         else
            HasOldDraggingPoint = false;
         #endregion other buttons
      }
      /// <summary>
      /// Loads the horizon into a calculation context that keeps unused triangles, so triangles
      /// switched off earlier can still be found and switched on. It then runs an interactive loop
      /// with the dragging callback.
      /// </summary>
      private void PerformManualTriangleFunction()
      {
         dgmHorizon dgm = FunctionObject.CurrentHorizon;
         DeleteTriangleList.Clear();

         #region prepare horizon
         PerformChangeTrianglesContext = new TriangulationCalculationContext();
         PerformChangeTrianglesContext.SetDataWithUnusedTriangles = true;
         PerformChangeTrianglesContext.SetDataComplete(dgm.InternalTriangulation);
         // The context is assigned to the triangulation before the redraw, so the display and the
         // triangle search work on the same data.
         dgm.InternalTriangulation.InternalCalculationData = PerformChangeTrianglesContext;
         dgm.GetDrawDataBuffer().Redraw();
         dgmModuleInterface._Instance.PerformLocalGraphicRefresh();
         #endregion prepare horizon

         graphicInteractiveContext ic = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
         ic.SetDraggingFunction(CallDraggingChangeTriangles);
         if (TriangleDeleteMode)
            ic.DisplayText("remove triangles");
         else
            ic.DisplayText("add triangles");
         
         HasOldDraggingPoint = false;

         // Runs until MouseMove returns something other than a mouse move. The used flags set on
         // triangles stay; only the drag state and the feedback list are reset.
         while (ic.MouseMove() == InputKind.InputMouseMove)
         {
            // Forgetting the start point here makes a new drag begin its own path instead of
            // joining the end of the previous one.
            HasOldDraggingPoint = false;
            if (DeleteTriangleList.Count > 0)
            {
               DeleteTriangleList.Clear();
               dgm.GetDrawDataBuffer().Redraw();
               projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            }
         }
         ic.CloseContext();
      }
      #endregion to add or remove triangles

      /// <summary>
      /// Stores the polygon, builds a new inside tool from it, and reselects and redraws with the
      /// present flags; the result of SetLine is not used.
      /// </summary>
      private void SetSelectionData(GeoObjectPolyline polygon)
      {
         FunctionObject.CurrentSelectionPolygon = polygon;
         #region create inside tool
         FunctionObject.CurrentInsideTool = new GeoToolInside();
         bool consistent = FunctionObject.CurrentInsideTool.SetLine(FunctionObject.CurrentSelectionPolygon);
         #endregion create inside tool
         FunctionObject.SelectCurrentData();
         FunctionObject.DrawCurrentSelection();
      }
      public void SelectPolygon()
      {
         // Stops when no line was selected; otherwise the current line is turned into a 2D
         // polyline and used as the polygon.
         if (!baseModuleLineEdit._Instance.SelectLine("Select polygon", false))
            return;

         GeoObjectPolyline polygon = baseModuleLineEdit._Instance.GetCurrentLine().CreatePolyline2D();

         SetSelectionData(polygon);
      }
      public void PickPolygon()
      {
         graphicInteractiveContext ic = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

         GeoObjectPolyline polygon = new GeoObjectPolyline();

         // The selection changes only when a polygon was picked; the context is closed in both
         // cases.
         if (ic.PickPolygon(polygon, false, 0))
         {
            SetSelectionData(polygon);
         }

         ic.CloseContextOnly();
      }

      /// <summary>
      /// Sets all four flags together and reselects, so the highlight always matches the latest
      /// modes; checkinside is stored as FlagDeleteInside.
      /// </summary>
      public void SetSelectionModes(bool addpoints, bool addedges, bool addtriangles, bool checkinside)
      {
         FunctionObject.FlagAddPoints = addpoints;
         FunctionObject.FlagAddEdges = addedges;
         FunctionObject.FlagAddTriangles = addtriangles;
         FunctionObject.FlagDeleteInside = checkinside;
         FunctionObject.SelectCurrentData();
         FunctionObject.DrawCurrentSelection();
      }

      /// <summary>
      /// Applies the current step, offers to remove orphaned vertices into the same step, and
      /// records the step for undo before starting a new one.
      /// </summary>
      public void RemoveSelectedObjects()
      {
         bool removeOk = FunctionObject.Perform();
         // handle rest points
         {
            // Orphaned vertices are selected points that Perform kept and any other points without
            // triangles; the user is asked only when this count is above zero.
            int cnt = FunctionObject.GetOrphanedVerticesCount();
            if (cnt > 0)
            {
               if (DialogResult.Yes == garvotorMessageBox.ShowMessage(cnt.ToString() + " orphaned vertices exist." + System.Environment.NewLine + "Do you want to delete these orphaned vertices?", "Delete Orphaned Vertices", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage))
               {
                  FunctionObject.RemoveOrphanedVertices();
               }
            }
         }
         // The same object goes onto both the global undo stack and the local stack.
         UndoBaseSolution._Instance.PushAction(FunctionObject, RemoveWithPolygon.CommandID);
         UndoSteps.Push(FunctionObject);
         // The new step keeps the horizon, polygon, inside tool, extents and flags, but its
         // selection lists are empty until one of the selection methods runs.
         FunctionObject = new OneStepData(FunctionObject);
      }
      public void RegenerateEdges()
      {
         FunctionObject.RegenerateEdges();
      }
      /// <summary>
      /// Takes the last applied step off the local stack and undoes it; it then becomes the current
      /// step again. With an empty stack nothing happens.
      /// </summary>
      public void Undo()
      {
         if (UndoSteps.Any())
         {
            FunctionObject = UndoSteps.Pop();
            FunctionObject.CompleteUndo();
         }
      }
      #endregion public methods
   }
}
