/*
 * Edits and exports horizon triangulations, mostly on CurrentHorizon after TestCurrentHorizon
 * succeeds. It removes near-zero or picked vertices, inserts picked named points, shifts a horizon
 * by an offset, filters steep border triangles, checks surface orientation, builds line groups,
 * starts area reports and exports to DXF/DWG or DA48. The interactive functions lock the horizon
 * and loop on SelectObject until the input is not a selection, such as ESCAPE. They then release
 * the lock and run one final recalculation. Each change to vertices or triangles is followed by
 * recomputing hull, borderline or area data, redrawing the horizon's draw buffer and refreshing
 * the project or graphics.
 */
using System;
using fennoNor;
using fenreNo;
using solvino;
using talneRa;
using caltaBex;
using evmeTro;
using torvaRel;
using telnoVex;
using bridaVik.FunctionReports;
using bridaVik.DataStructures;
using System.Collections.Generic;
using lorlaZa;
using zalroRia;
using prisavio;
using solsaBex;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using GeometrieManager;
using System.Drawing;
using briraVik.bridaVik;


namespace bridaVik
{
	public partial class dgmModuleUI
	{
		public void PerformRemoveAllZeroPointsFromHorizon()
		{
			if (!TestCurrentHorizon())
			{
				return;
			}
			CurrentHorizon.IF_SetCalculationData();
			int removedCount = 0;
			
			// Counting down keeps the lower indices still to be visited valid if a removal shrinks
			// internalPointList.
			for (int i = CurrentHorizon.InternalTriangulation.InternalPointData.internalPointList.Count - 1; i >= 0; i--)
			{
				constrainedTriangulationVertex currentVertex = CurrentHorizon.InternalTriangulation.InternalPointData.internalPointList[i];
				
				// A point counts as a zero point when its absolute height is below 0.00001, so small
				// negative heights are removed as well as heights of exactly zero.
				if (Math.Abs(currentVertex.Z) < 0.000010)
				{
					// Each vertex is removed with partial retriangulation, and only removals that
					// return true are counted.
					if (CurrentHorizon.RemoveVertexLink(currentVertex, performPartialTriangulation: true))
					{
						removedCount++;
					}
				}
			}
			// Hulls and borderlines are recalculated once after the whole loop, not once per
			// removed vertex.
			if (removedCount > 0)
			{
				CurrentHorizon.IF_SetCalculationData();
				int deleted = CurrentHorizon.PerformCalculateHullsAndBorderlines(resetcomplete: false);
				CurrentHorizon.GetDrawDataBuffer().Redraw();
				caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
				// The message picks singular or plural wording: removedCount 3 gives "Removal of 3
				// Zero points…", while 1 gives the singular text.
				if (removedCount > 1)
				{
					garvotorMessageBox.ShowMessage("Removal of " + removedCount.ToString() + " Zero points. You may check if any triangle was destroyed.", "INFORMATION", IconTypes.Information);
				}
				else
				{
					garvotorMessageBox.ShowMessage("Removal of Zero point. You may check if any triangle was destroyed.", "INFORMATION", IconTypes.Information);
				}
			}
			else
			{
				garvotorMessageBox.ShowMessage("No Zero points to remove found.", "INFORMATION", IconTypes.Information);
			}
		}

		public void PerformRemovePointFromHorizon()
		{
			if (!TestCurrentHorizon())
			{
				return;
			}
			
			// The horizon stays locked for the whole selection session and is released only after
			// the loop ends.
			CurrentHorizon.LockResource();
			graphicInteractiveContext interactiveContext = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
			interactiveContext.AddSelectionByType(typeof(constrainedTriangulationVertex));
			// Only triangulation vertices on the current horizon's layer can be picked.
			interactiveContext.UseSelectionByLayer(CurrentHorizon);
			interactiveContext.DisplayText("Select point to remove; ESCAPE ends selection process");
			Application.DoEvents();
			CurrentHorizon.InternalTriangulation.SetCalculationData();
			
			while (true)
			{
				interactiveContext.DisplayText("Select point to delete; ESCAPE ends selection process");
				// Any input other than a selection, for example ESCAPE, leaves the loop.
				if (interactiveContext.SelectObject() != InputKind.InputSelect)
				{
					break;
				}
				constrainedTriangulationVertex selectedVertex = (constrainedTriangulationVertex)interactiveContext.SelectedObject;
				// After each successful removal, hulls and borderlines are recalculated and
				// calculation data is set again, so the next pick works on the updated surface. A
				// failed removal triggers no recalculation and selection simply continues.
				if (CurrentHorizon.RemoveVertexLink(selectedVertex, performPartialTriangulation: true))
				{
					CurrentHorizon.IF_ClearCalculationData();
					int deleted = CurrentHorizon.PerformCalculateHullsAndBorderlines(resetcomplete: false);
					CurrentHorizon.IF_SetCalculationData();
					CurrentHorizon.GetDrawDataBuffer().Redraw();
					caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
				}
			}
			// The final recalculation of hull data and areas runs once, even when no vertex was
			// removed.
			interactiveContext.CloseContext();
			CurrentHorizon.ReleaseResource();
			CurrentHorizon.IF_ClearCalculationData();
			CurrentHorizon.IF_SetCalculationData();
			CurrentHorizon.IF_PerformCalculateHullData();
			CurrentHorizon.PerformCalculateAreas();
			CurrentHorizon.GetDrawDataBuffer().Redraw();
			caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
			interactiveContext.DisplayText("Close function : ...");
		}

		public void PerformInsertPointInHorizon()
		{
			if (!TestCurrentHorizon())
			{
				return;
			}
			
			
			// Point search data is built before the loop so that FastInsertPointToTriangulation
			// can be called repeatedly.
			CurrentHorizon.LockResource();
			CurrentHorizon.IF_SetCalculationData();
			CurrentHorizon.InternalTriangulation.InternalPointData.CreateSearchData();
			graphicInteractiveContext interactiveContext = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
			// Any named point can be picked here; unlike removal, the selection is not restricted
			// to the horizon's layer.
			interactiveContext.AddSelectionByType(typeof(CommonDataNamedPoint));
			bool dataChanged = false;
			
			while (true)
			{
				interactiveContext.DisplayText("Select point to insert; ESCAPE ends selection process");
				
				if (interactiveContext.SelectObject() != InputKind.InputSelect)
				{
					break;
				}
				CommonDataNamedPoint insertPoint = (CommonDataNamedPoint)interactiveContext.SelectedObject;
				
				CurrentHorizon.PerformCalculateHullData();
				List<GeoObjectPolyline> polyList = new List<GeoObjectPolyline>();
				bool takeall = true;
				
				// The first hull's 2D polyline is always collected; because takeall is then
				// cleared, each later hull's polyline is collected only when the picked point lies
				// outside it.
				foreach (constrainedTriangulationHull hull in CurrentHorizon.InternalTriangulation.InternalHullData.ListOfHulls)
					{
						
					GeoObjectPolyline tmpPoly = hull.CreatePolyline2D();
					
					if (takeall || !tmpPoly.CheckPointInside(insertPoint))
					{
						polyList.Add(tmpPoly);
						takeall = false;
					}
				}
				// The new vertex takes over the picked point's coordinates, name and code.
				constrainedTriangulationVertex newVertex = CurrentHorizon.FastInsertPointToTriangulation(insertPoint.X, insertPoint.Y, insertPoint.Z, insertPoint.Name, insertPoint.Code);
				CurrentHorizon.InternalTriangulation.SetCalculationData();
				CurrentHorizon.PerformCalculateHullData();
				
				dataChanged = true;
				CurrentHorizon.GetDrawDataBuffer().Redraw();
				dgmModuleInterface._Instance.PerformLocalGraphicRefresh();
			}
			// The lock is released however the loop ended, while areas are recalculated only if at
			// least one point was inserted.
			CurrentHorizon.ReleaseResource();
			interactiveContext.CloseContext();
			
			if (dataChanged)
			{
				CurrentHorizon.InternalTriangulation.SetCalculationData();
				CurrentHorizon.PerformCalculateHullData();
				CurrentHorizon.PerformCalculateAreas();
				CurrentHorizon.GetDrawDataBuffer().Redraw();
				dgmModuleInterface._Instance.PerformLocalGraphicRefresh();
			}
		}
		/// <summary>
		/// Deleting and restoring share PerformChangeTriangles and differ only in the
		/// TriangleDeleteMode value set before the call.
		/// </summary>
		public void PerformDeleteTriangles()
		{
			TriangleDeleteMode = true;
			PerformChangeTriangles(CurrentHorizon);
		}

		public void PerformRestoreTriangles()
		{
			TriangleDeleteMode = false;
			PerformChangeTriangles(CurrentHorizon);
		}

		/// <summary>
		/// Adds the offsets to every vertex in place and adds zoffset to DeltaZ, so calls with
		/// zoffset 0.5 and then -0.2 leave DeltaZ higher by 0.3. Calculation data is fully cleared
		/// and hulls and borderlines are rebuilt from the shifted coordinates. With redraw false,
		/// the display is left untouched.
		/// </summary>
		public void PerformMoveByOffset(dgmHorizon dgm, double xoffset, double yoffset, double zoffset, bool redraw = false)
		{
	         
			foreach (constrainedTriangulationVertex currentVertex in dgm.InternalTriangulation.InternalPointData.internalPointList)
			{
				currentVertex.X += xoffset;
				currentVertex.Y += yoffset;
				currentVertex.Z += zoffset;
			}
			dgm.InternalPropertyData.DeltaZ += zoffset;
			dgm.InternalTriangulation.REALLYClearCalculationData();
			
			dgm.PerformCalculateHullsAndBorderlines(false);
			
			if (redraw)
			{
				dgm.GetDrawDataBuffer().Redraw();
				
				caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
			}
		}

		/// <summary>
		/// Each call creates a new ReportAreaFunction for a single horizon; the overload below
		/// takes a list of selections and a comment.
		/// </summary>
		public void PerformReportFlaechen(dgmHorizon dgm)
		{
			ReportAreaFunction reportAreaFunction = new ReportAreaFunction();
			reportAreaFunction.Perform(dgm);
		}

		public void PerformReportFlaechen(List<dgmSelectionBase> dgmlist, string comment)
		{
			ReportAreaFunction reportAreaFunction = new ReportAreaFunction();
			reportAreaFunction.Perform(dgmlist, comment);
		}

		/// <summary>
		/// Returns 0 without doing anything when there is no current horizon; otherwise it returns
		/// the number of triangles marked removed. The shared error list is cleared first, so the
		/// results dialog shows only this run's entries and the count line.
		/// </summary>
		public int removeSmallBorderTriangles(double minGauge, double minArea, double refAngleRAD, bool isOr)
		{
			if (!TestCurrentHorizon())
			{
				return 0;
			}
			GARVOTOR_errorList._Instance.clearErrors();
			int removedCount = removeSteepBorderTriangles(CurrentHorizon, minGauge, minArea, refAngleRAD, isOr);
			GARVOTOR_errorList._Instance.addInfo(removedCount.ToString() + " triangles removed");
			if (GARVOTOR_errorList._Instance.hasMessages)
			{
				frmErrorMessg errorForm = new frmErrorMessg("Triangle removal results", "Filter results with [gauge < " + garvotorFormat.format(minGauge, 3) + "] or [area < " + garvotorFormat.format(minArea, 3), isSorted: false);
				errorForm.setZoom_ButtonVisible(showDone: true);
				errorForm.SetCancelButtonInvisible();
				errorForm.ShowDialog();
			}
			return removedCount;
		}

		/// <summary>
		/// Orientation is checked silently first, so any repair is logged to the error list instead
		/// of shown in a message box. Candidates come from findSteepTriangles using refAngleRAD, an
		/// angle in radians.
		/// </summary>
		public int removeSteepBorderTriangles(dgmHorizon localHor, double minGauge, double minArea, double refAngleRAD, bool isOr)
		{
			
			checkHorizonOrientation(localHor, true);

			int removedCount = 0;
			List<zalroRia.TriangulationNeighbourTool.NeighbourTriangle> haveToDel = new List<zalroRia.TriangulationNeighbourTool.NeighbourTriangle>();
			TC_SmallBorderTriangles.setData((zalroRia.TriangulationContainer)localHor.IF_GetTriangulationContainer());
			TC_SmallBorderTriangles.findSteepTriangles(ref haveToDel, refAngleRAD);
			
			bool check = false;
			double gauge = 0.0;
			foreach (zalroRia.TriangulationNeighbourTool.NeighbourTriangle current in haveToDel)
			{
				check = false;
				gauge = current.GetTriangleGauge3D();
				
				// With minGauge 0.5, minArea 1 and a triangle of gauge 0.2 and area 5, OR mode
				// removes it because the gauge is too small. AND mode keeps it because the area is
				// not below the limit.
				if (isOr)
				{
					if (gauge < minGauge || current.Original.Area < minArea)
					{
						check = true;
					}
				}
				else if (gauge < minGauge && current.Original.Area < minArea)
				{
					check = true;
				}
				string erroText = "";
				
				if (check)
				{
					// A triangle for which isShortestBorder is true is never removed, whatever its
					// gauge or area.
					if (!current.isShortestBorder())
					{
						// Removal only marks the triangle unused; the triangles are actually
						// cleared after the loop.
						current.Original.IsCurrentlyUsedTriangle = false;
						removedCount++;
						erroText = "" + ML_DGM_Language._("Removed") + " (gauge : " + garvotorFormat.format(gauge, 3) + " area : " + garvotorFormat.format(current.Original.Area, 3);
					}
					else
					{
						erroText = ML_DGM_Language._("At least one border triangle must remain");
					}
				}
				else if (!current.isShortestBorder())
				{
					erroText = "" + ML_DGM_Language._("Not Removed") + " (gauge : " + garvotorFormat.format(gauge, 3) + " area : " + garvotorFormat.format(current.Original.Area, 3);
				}
				else
				{
					erroText = ML_DGM_Language._("At least one border triangle must remain");
				}
				// Every candidate, kept or removed, adds one error-type entry at its 2D centre.
				GARVOTOR_errorList._Instance.addError2D(erroText, new GeoPoint(current.Original.Center.X, current.Original.Center.Y), ISL_ErrorTyp.Fehler);
			}
			// Unused triangles are cleared and hull data recalculated only when at least one
			// triangle was marked.
			if (removedCount > 0)
			{
				ClearUnusedTriangles(localHor);
				localHor.IF_PerformCalculateHullData();
			}
			return removedCount;
		}

		/// <summary>
		/// Runs the orientation check on the current horizon with message boxes shown.
		/// </summary>
		public void checkHorizonOrientation()
		{
			if (!TestCurrentHorizon())
			{
				return;
			}
			checkHorizonOrientation(CurrentHorizon, false);
		}


// ************************** Alle Hüllflächen nun gleich orientiert  ****************

		public void checkHorizonOrientation(dgmHorizon localHor, bool isSilent)
		{
			
			// IF_checkAndRepairOrientation returns the number of hull polygons it changed. In
			// silent mode a repair goes to the error list, and a surface that is already correct
			// produces no output.
			int repaired = localHor.IF_checkAndRepairOrientation();
			if (repaired > 0)
			{
				if (!isSilent)
				{
					garvotorMessageBox.ShowMessage("Surface orientation corrected" + Environment.NewLine + repaired.ToString() + " Hullpolygone changed.", "INFORMATION");
				}
				else
				{
					GARVOTOR_errorList._Instance.addError("Surface orientation changed" + repaired.ToString() + " Hullpolygone changed.", ISL_ErrorTyp.Fehler);
				}
				return;
			}
			
			if (!isSilent)
			{
				garvotorMessageBox.ShowMessage("Horizon surface is already oriented correctly.", "INFORMATION");
			}
		}

		public void createLineGroup()
		{
			// The group is named "Borderlines" followed by the horizon's display name; an existing
			// group of that name is reused.
			CommonDataLineGroupInternal newLineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName("Borderlines" + CurrentHorizon.IF_GetDisplayName());
			
			// If the group already has lines and the user answers No, nothing changes; in every
			// other case the list is cleared before it is refilled.
			if (newLineGroup.LineList.Count > 0 
			    && garvotorMessageBox.ShowMessage("LineGroup allready exist, do you want to clear the existing LineGroup?", null) == DialogResult.No)
			{
				return;
			}
			newLineGroup.LineList.Clear();
			if (garvotorMessageBox.ShowMessage("Should the line group contain only the outline?" + Environment.NewLine + "Press No to integrate the triangle borders", null) == DialogResult.Yes)
			{
				// If the builder reports failure, its log is shown, and answering No returns with
				// the group already cleared.
				if (!TC_LineGroupByHorizon.CreateLineGroupFromBreakLines(CurrentHorizon, ref newLineGroup, out var breakLinesLog) 
				    && garvotorMessageBox.ShowMessage(breakLinesLog + "Continue ?", null) == DialogResult.No)
				{
					return;
				}
			}
			else
			{
			
				// For the all-edges variant, unused triangles are dropped from the neighbour tool
				// and calculation data is reset before the edges are collected.
				CurrentHorizon.InternalTriangulation.InternalCalculationData.NeighbourTool.RemoveUnusedTriangleFromOriginalAndNeighbourTool();
			
				CurrentHorizon.IF_REALLYSetCalculationData();
				
				if (!TC_LineGroupByHorizon.CreateLineGroupFromAllEdges(CurrentHorizon, ref newLineGroup, out var allEdgesLog) 
				    && garvotorMessageBox.ShowMessage(allEdgesLog + "Continue ?", null) == DialogResult.No)
				{
					return;
				}
			}
			
			// The line group is reloaded and project nodes updated only when the group ended up
			// non-empty.
			if (newLineGroup.LineList.Count > 0)
			{
				projectManagermentUI._Instance.CallReloadLinegroup();
				CommonDataLineTool.UpdateProjectDataNodes();
				garvotorMessageBox.ShowMessage("Linegroup created", "INFORMATION");
				return;
			}
			garvotorMessageBox.ShowMessage("Linegroup not created. Empty line group detected.", "ERROR", null);
		}

		public void PerformHorizonReportAbrechnungsflaeche()
		{
			if (!TestCurrentHorizon())
			{
				return;
			}
			ShowAbrechnungsflaechenReportDialog();
		}

		/// <summary>
		/// Has an empty body here, so the report does nothing unless a subclass overrides this
		/// method.
		/// </summary>
		public virtual void ShowAbrechnungsflaechenReportDialog()
		{
		}

		public void PerformHorizonCheckAbrechnungsflaechen()
		{
			if (!TestCurrentHorizon())
			{
				return;
			}
			ShowAbrechnungsflaechenEinfaerbenDialog();
		}

		/// <summary>
		/// Has an empty body here, so the check does nothing unless a subclass overrides this
		/// method.
		/// </summary>
		public virtual void ShowAbrechnungsflaechenEinfaerbenDialog()
		{
		}

		public void PerformReportRebFiles()
		{
			dgmFunctionReportREBFiles rebReport = new dgmFunctionReportREBFiles();
			rebReport.PerformWithFileSelection();
		}

		/// <summary>
		/// All active horizons are drawn into one display list and exported under a single layer
		/// name.
		/// </summary>
		public void ExportVisibleHorizonsToDWG()
		{
			List<dgmHorizon> activeHorizonList = dgmModuleInterface._Instance.GetActiveHorizonList();
			if (activeHorizonList.Count < 1)
			{
				fenreNo.Message.ShowMessageBox("Nothing to export !", "ERROR", IconTypes.Error);
				return;
			}
			localDisplayList displayList = dgmModuleInterface._Instance.graphicConnection.CreateDisplayList();
			foreach (dgmHorizon horizon in activeHorizonList)
			{
				bool drawn = horizon.drawObject(displayList);
			}
			startExportDXF(displayList, "Breaklines/Breakpoints");
		}

		public void ExportSingleHorizonToDWG()
		{
			if (!TestCurrentHorizon())
			{
				return;
			}
			localDisplayList displayList = dgmModuleInterface._Instance.graphicConnection.CreateDisplayList();
			bool drawn = CurrentHorizon.drawObject(displayList);
			startExportDXF(displayList, "Horizon");
		}

		/// <summary>
		/// The database is built only if the user confirmed in the export dialog. The DGM export
		/// module is added after the modules are reset and before the display list is handed over.
		/// </summary>
		private void startExportDXF(localDisplayList displaylist, string layerName)
		{
			telnoVex.IF dxfInterface = telnoVex.IF.Get();
			dxfInterface.CallDialogModeless(importSymbolsOnly: false, isImport: false);
			ToolExport exportTool = dxfInterface.GetExportTool();
			exportTool.CallDialog(showdialog: true);
			if (exportTool.PerformExport)
			{
				exportTool.CreateDatabase();
				exportTool.ResetExportModules();
				exportTool.AddExportModule(new ToolExportModuleDGM());
				exportTool.AddDisplayList(displaylist, layerName);
				exportTool.ShowDatabase();
			}
		}

		public void ExportDA48(string filepath)
		{
			List<dgmHorizon> activeHorizonList = dgmModuleInterface._Instance.GetActiveHorizonList();
			if (activeHorizonList.Count < 1)
			{
				fenreNo.Message.ShowMessageBox("Nothing to export !", "ERROR", IconTypes.Error);
				return;
			}
			// One shared exporter instance collects all active horizons, and the file is written
			// once after the last horizon.
			vb20003Export da48Export = vb20003Export._Instance;
			da48Export.SetFile(filepath);
			foreach (dgmHorizon horizon in activeHorizonList)
			{
				// Each horizon starts its own object, keyed by its Kennziffer.
				da48Export.StartObject(horizon.InternalPropertyData.Kennziffer);
				// Calculation data is set before the neighbour tool's edge list is read.
				horizon.InternalTriangulation.SetCalculationData();
				foreach (TriangulationNeighbourTool.NeighbourEdge neighbourEdge in horizon.InternalTriangulation.InternalCalculationData.NeighbourTool.ListOfNeighbourEdges)
				{
					// Each triangulation edge is written as its two original end points followed
					// by a two-point line.
					da48Export.addPoint(((TriangulationPoint)neighbourEdge.StartPoint).GetOriginal().IF_GetName(), ((TriangulationPoint)neighbourEdge.StartPoint).GetOriginal().X, ((TriangulationPoint)neighbourEdge.StartPoint).GetOriginal().Y, ((TriangulationPoint)neighbourEdge.StartPoint).GetOriginal().Z, ((TriangulationPoint)neighbourEdge.StartPoint).GetOriginal());
					da48Export.addPoint(((TriangulationPoint)neighbourEdge.EndPoint).GetOriginal().IF_GetName(), ((TriangulationPoint)neighbourEdge.EndPoint).GetOriginal().X, ((TriangulationPoint)neighbourEdge.EndPoint).GetOriginal().Y, ((TriangulationPoint)neighbourEdge.EndPoint).GetOriginal().Z, ((TriangulationPoint)neighbourEdge.EndPoint).GetOriginal());
					List<object> edgePoints = new List<object>();
					edgePoints.Add(((TriangulationPoint)neighbourEdge.StartPoint).GetOriginal());
					edgePoints.Add(((TriangulationPoint)neighbourEdge.EndPoint).GetOriginal());
					da48Export.addLine(edgePoints);
				}
				// Each constrained edge is written as a line through all of its vertices, in list
				// order.
				foreach (constrainedTriangulationEdge internalEdge in horizon.InternalTriangulation.InternalEdgeData.internalEdgeList)
				{
					List<object> linePoints = new List<object>();
					foreach (constrainedTriangulationVertex vertex in internalEdge.VertexList)
					{
						da48Export.addPoint(vertex.Name, vertex.X, vertex.Y, vertex.Z, vertex);
						linePoints.Add(vertex);
					}
					da48Export.addLine(linePoints);
				}
			}
			da48Export.WriteData(writeTriangleEdges: true, writeCutEdges: true);
		}

		/// <summary>
		/// Runs on each drag step and snaps to a vertex of CurrentCreationHorizon, using a
		/// tolerance of 15 passed to SelectHorizonVertex. The vertex found, or null, replaces
		/// CurrentCreationVertex. Nothing is drawn when no vertex is near the cursor.
		/// </summary>
		public static void DrawDraggingTriDraw(graphicInteractiveContext.DraggingData dragging)
		{
			dragging.DGL.AddColorDef(Color.Green);
			CurrentCreationVertex = SelectHorizonVertex(CurrentCreationHorizon, dragging.World ,15);
			if (CurrentCreationVertex != null)
			{
				CurrentCreationVertex.drawObjectSelectionHighlight(dragging.DGL);
				// When p2 is set, a closed outline through p1, p2 and the snapped vertex is drawn.
				// When only p1 is set, a single line to the vertex is drawn.
				if (p2 != null)
				{
					dragging.DGL.AddLine2D(p2, CurrentCreationVertex, 3.0);
					dragging.DGL.AddLine2D(p1, CurrentCreationVertex, 3.0);
					dragging.DGL.AddLine2D(p2, p1, 3.0);
				}
				else if (p1 != null)
				{
					dragging.DGL.AddLine2D(p1, CurrentCreationVertex, 3.0);
				}
			}
		}
		
	}
}
