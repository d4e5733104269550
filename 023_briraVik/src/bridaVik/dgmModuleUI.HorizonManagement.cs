/*
 * Provides the horizon commands of the module UI: confirming an import, writing the prism and
 * point listings of a cut, removing horizons, recalculating or clearing a triangulation, turning
 * breaklines into hulls, removing edges and switching single triangles on or off by dragging. Most
 * commands first call TestCurrentHorizon and then work on CurrentHorizon. After a change they
 * redraw the horizon's draw buffer and refresh the graphic or the module nodes. Interactive
 * commands lock the horizon, run a selection loop in a graphicInteractiveContext, then close the
 * context and release the lock. PerformChangeTriangles and its dragging callback
 * CallDraggingChangeTriangles share DeleteTriangleList, HasOldDraggingPoint, OldDraggingPoint,
 * PerformChangeTrianglesContext and TriangleDeleteMode. Many members are virtual with empty or
 * default bodies, so their behaviour comes from an override.
 */
using System;
using briraVik.bridaVik.FunctionHorizonChange;
using System.Collections.Generic;
using GeometrieManager;
using System.Windows.Forms;
using System.Drawing;

using solvino;


using torvaRel;
using fenreNo;
using bridaVik.DataStructures;
using bridaVik.FunctionHorizonCut;
using solsaBex;
using gardeZo;
using bridaVik;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using zalroRia;
using briraVik.bridaVik;
using caltaBex;
using NeighbourTriangle = zalroRia.TriangulationNeighbourTool.NeighbourTriangle;

namespace bridaVik
{
	public partial class dgmModuleUI
	{
		#region Horizontschnitt

		public virtual void MultiHorizonCut()
		{
		}

		public virtual void PerformAusschnittAusHorizont()
		{
		}
		/// <summary>
		/// Returns false when there is no current horizon or when the user answers No to the
		/// question whether existing data in the horizon should be deleted. Any other dialog result
		/// returns true.
		/// </summary>
		public bool ImportInCurrentHorizon()
		{
			if (!TestCurrentHorizon())
			{
				return false;
			}

			if (garvotorMessageBox.ShowMessage("In den Horizont" + CurrentHorizon.IF_GetDisplayName() + " wird importiert, sollen vorhandene Daten im Horizont gelöscht werden?", (IWin32Window)null) == DialogResult.No)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Copies the company, project and editor header values onto a point-list tool, so every
		/// listing made by PerformOutputListings carries the same header.
		/// </summary>
		private static void setInformation(String firmenname, String projektname, String bearbeiter, ToolPrintPointList tool)
		{
			tool.FirmenName = firmenname;
			tool.ProjektName = projektname;
			tool.bearbeiter = bearbeiter;
		}
		public void SortDgmHorizonByGroupName()
		{

		}
		/// <summary>
		/// Each of the three cutdef print flags is checked separately, so one call can write up to
		/// six files. With isAuftrag the files get the HZ1/HZ2 suffixes and are written only for
		/// ResultMode 0 or 1. Otherwise they get the UP/OC suffixes and are written only for
		/// ResultMode 0 or 2. Any other ResultMode, for example 3, writes nothing. filecounter is
		/// passed unchanged to every output.
		/// </summary>
		public static void PerformOutputListings(dgmCutDefinition cutdef, dgmHorizon dgmONE, dgmHorizon dgmTWO, bool isAuftrag, string projektname, String firmenname, String bearbeiter, int filecounter)
		{
			double x_min;
            double y_min;
			if (cutdef.PRINT_Prismenliste_Punkthoehen)
			{
				if (isAuftrag)
				{
					if ((cutdef.ResultMode == 0) || (cutdef.ResultMode == 1))
					{
						// y_min receives each horizon's lower Z bound in turn, and x_min keeps the
						// smaller of the two. If dgmONE's minimum is 12.5 and dgmTWO's is 10.0,
						// both prism lists get the base 10.0, so the two listings use the same
						// reference height.
						dgmONE.GetRangeZ(out y_min, out _);
						x_min = y_min;

						dgmTWO.GetRangeZ(out y_min, out _);
						x_min = Math.Min(x_min, y_min);

						// The argument 0 is used in the point-height block and 1 in the
						// point-number block; apart from that and the file suffix, the calls
						// match.
						FunctionHorizonCut.ToolPrintPrismenList.Perform(dgmONE, "", projektname, dgmONE.GetDisplayName(), firmenname,
										   bearbeiter, x_min, 0, "PRISM_HZ1", filecounter);

						FunctionHorizonCut.ToolPrintPrismenList.Perform(dgmTWO, "", projektname, dgmTWO.GetDisplayName(), firmenname,
										   bearbeiter, x_min, 0, "PRISM_HZ2", filecounter);
					}
				}
				else
				{
					if ((cutdef.ResultMode == 0) || (cutdef.ResultMode == 2))
					{
						dgmONE.GetRangeZ(out y_min, out _);
						x_min = y_min;
						dgmTWO.GetRangeZ(out y_min, out _);
						x_min = Math.Min(x_min, y_min);

						FunctionHorizonCut.ToolPrintPrismenList.Perform(dgmONE, "", projektname, dgmONE.GetDisplayName(), firmenname,
										   bearbeiter, x_min, 0, "PRISM_UP", filecounter);

						FunctionHorizonCut.ToolPrintPrismenList.Perform(dgmTWO, "", projektname, dgmTWO.GetDisplayName(), firmenname,
										   bearbeiter, x_min, 0, "PRISM_OC", filecounter);
					}
				}
			}
			if (cutdef.PRINT_Prismenliste_Punktnummern)
			{
				if (isAuftrag)
				{
					if ((cutdef.ResultMode == 0) || (cutdef.ResultMode == 1))
					{
						dgmONE.GetRangeZ(out y_min, out _);
						x_min = y_min;

						dgmTWO.GetRangeZ(out y_min, out _);
						x_min = Math.Min(x_min, y_min);

                        // Same Z-base derivation as the height listing above; only the listing
                        // kind and the file suffixes differ.
                        FunctionHorizonCut.ToolPrintPrismenList.Perform(dgmONE, "", projektname, dgmONE.GetDisplayName(), firmenname,
										   bearbeiter, x_min, 1, "PRISNR_HZ1", filecounter);

						FunctionHorizonCut.ToolPrintPrismenList.Perform(dgmTWO, "", projektname, dgmTWO.GetDisplayName(), firmenname,
										   bearbeiter, x_min, 1, "PRISNR_HZ2", filecounter);
					}
				}
				else
				{
					if ((cutdef.ResultMode == 0) || (cutdef.ResultMode == 2))
					{
						dgmONE.GetRangeZ(out y_min, out _);
						x_min = y_min;
						dgmTWO.GetRangeZ(out y_min, out _);
						x_min = Math.Min(x_min, y_min);

						FunctionHorizonCut.ToolPrintPrismenList.Perform(dgmONE, "", projektname, dgmONE.GetDisplayName(), firmenname,
										   bearbeiter, x_min, 1, "PRISNR_UP", filecounter);

						FunctionHorizonCut.ToolPrintPrismenList.Perform(dgmTWO, "", projektname, dgmTWO.GetDisplayName(), firmenname,
										   bearbeiter, x_min, 1, "PRISNR_OC", filecounter);
					}
				}
			}

			if (cutdef.PRINT_Punktliste)
			{
				if (isAuftrag)
				{
					if ((cutdef.ResultMode == 0) || (cutdef.ResultMode == 1))
					{
						// Point lists take no Z base. Each tool gets its horizon, that horizon's
						// display name as comment and the shared header, and then writes under its
						// own suffix.
						ToolPrintPointList hz1 = new ToolPrintPointList();
						hz1.dgm = dgmONE;
						hz1.CommentText = dgmONE.GetDisplayName();
						setInformation(firmenname, projektname, bearbeiter, hz1);
						hz1.Perform("PTS_HZ1", filecounter);

						ToolPrintPointList hz2 = new ToolPrintPointList();
						hz2.dgm = dgmTWO;
						hz2.CommentText = dgmTWO.GetDisplayName();
						setInformation(firmenname, projektname, bearbeiter, hz2);
						hz2.Perform("PTS_HZ2", filecounter);
					}
				}
				else
				{
					if ((cutdef.ResultMode == 0) || (cutdef.ResultMode == 2))
					{
						ToolPrintPointList uphz = new ToolPrintPointList();
						uphz.dgm = dgmONE;
						uphz.CommentText = dgmONE.GetDisplayName();
						setInformation(firmenname, projektname, bearbeiter, uphz);
						uphz.Perform("PTS_UP", filecounter);

						ToolPrintPointList ochz = new ToolPrintPointList();
						ochz.dgm = dgmTWO;
						ochz.CommentText = dgmTWO.GetDisplayName();
						setInformation(firmenname, projektname, bearbeiter, ochz);
						ochz.Perform("PTS_OC", filecounter);
					}
				}
			}
		}
		/// <summary>
		/// Hands the whole cut definition to the quantity determination, which runs the cut as a
		/// task.
		/// </summary>
		public void PerformHorizonCut(dgmCutDefinition cutdef)
		{
			//starte den Auftrag 
			briraVik.bridaVik.FunctionQuantitativeDetermination.PerformQuantitativeDetermination.PerformCutWithTask(cutdef);
		}

		#endregion

		#region Horizont

		/// <summary>
		/// Does nothing when there is no current horizon; otherwise the confirmation and removal
		/// happen in RemoveHorizon.
		/// </summary>
		public void RemoveCurrentHorizon()
		{
			if (!TestCurrentHorizon()) return;

			RemoveHorizon(CurrentHorizon);
		}
		/// <summary>
		/// Stops unless the user confirms with Yes. The horizon's draw buffer is removed before the
		/// horizon is taken out of the module, then the module nodes, the horizon data and the
		/// master project's buffered nodes are refreshed in that order.
		/// </summary>
		public void RemoveHorizon(dgmHorizon dgm)
		{
			if (fenreNo.Message.ShowMessageBoxYesNo("Wollen Sie den Horizont '" + dgm.InternalPropertyData.Name + "' mit allen seinen Untereinträgen entfernen?", "Entfernen") != fenreNo.Message.DialogResult.Yes) return;


			dgm.GetDrawDataBuffer().Remove();

			dgmModuleInterface._Instance.RemoveHorizon(dgm);
			dgmModuleInterface._Instance.RefreshModuleNodes();
			bool erg = ReloadHorizonData();

			//maximum nur diesen und die aktuelle masterproject refreshen
			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
		}

		/// <summary>
		/// Works on all active horizons at once. An empty list only shows a notice.
		/// </summary>
		public void PerformRemoveActiveHorizons()
		{

			List<dgmHorizon> list = dgmModuleInterface._Instance.GetActiveHorizonList();
			if (list.Count < 1)
			{
				fenreNo.Message.ShowMessageBox("Es ist kein aktiver Horizont vorhanden", "Entfernen", fenreNo.IconTypes.Information);
				return;
			}

			// With more than one horizon the prompt states the count; with exactly one it names
			// that horizon.
			if (fenreNo.Message.ShowMessageBoxYesNo((list.Count > 1) ? "Wollen Sie wirklich alle " + list.Count.ToString() + " aktiven Horizonte löschen?" : "Wollen Sie den Horizont '" + list[0].InternalPropertyData.Name + "' mit allen seinen Untereinträgen entfernen?",
														"Entfernen") == fenreNo.Message.DialogResult.Yes)
			{
				// Each horizon loses its draw buffer before it is removed. The graphic and node
				// refresh runs once after the loop, not once per horizon.
				foreach (dgmHorizon locdgm in list)
				{
					locdgm.GetDrawDataBuffer().Remove();
					dgmModuleInterface._Instance.RemoveHorizon(locdgm);
				}
				dgmModuleInterface._Instance.RefreshModuleGraphic();
				dgmModuleInterface._Instance.RefreshModuleNodes();
				bool erg = _Instance.ReloadHorizonData();
			}
		}


		#endregion


		#region Triangulation
		public void PerformRecalculateHorizonComplete()
		{
			// Full recalculation: complete and removedefinedhulls are both true, so the prompt
			// warns that self-generated objects will be removed.
			PerformRecalculateHorizon(true, true);
		}
		public void PerformRecalculateHorizonWithHullControl()
		{
			if (!TestCurrentHorizon()) return;
			if (fenreNo.Message.ShowMessageBoxYesNo("Wollen Sie die Triangulation des Horizont '" + this.CurrentHorizon.InternalPropertyData.Name + "' neu berechnen?", "Berechnen") == fenreNo.Message.DialogResult.Yes)
			{
				CurrentHorizon.InternalTriangulation.PerformTriangulationComplete();
			}
			// The redraw and the graphic refresh run even when the user answers No.
			CurrentHorizon.GetDrawDataBuffer().Redraw();
			dgmModuleInterface._Instance.PerformLocalGraphicRefresh();
		}

		public void PerformRecalculateHorizon(bool complete, bool removedefinedhulls)
		{
			if (!TestCurrentHorizon()) return;
			String msg = "";
			// The prompt text is picked in priority order. complete wins whatever
			// removedefinedhulls says; removedefinedhulls only picks between the two other texts
			// when complete is false.
			if (complete)
			{
				msg = "Wollen Sie den Horizont '" + CurrentHorizon.GetIdentificationName() + "' komplett neu berechnen?\n\n" + "            das bedeutet, dass alle eigengenerierten Objekte entfernt werden";
			}
			else if (removedefinedhulls)
			{
				msg = "Wollen Sie den Horizont '" + CurrentHorizon.GetIdentificationName() + "' komplett, inkl. aller Hüllen und Bruchkanten, neu berechnen?";
			}
			else
			{
				msg = "Wollen Sie den Horizont '" + CurrentHorizon.GetIdentificationName() + "' komplett, aber ohne Hüllen und Bruchkanten, neu berechnen?";
			}

			if (fenreNo.Message.ShowMessageBoxYesNo(msg, "Berechnen") == fenreNo.Message.DialogResult.Yes)
			{
				// The triangulation task runs in the foreground with the chosen flags. Afterwards
				// the horizon is marked as no longer current for the property display, so it gets
				// rebuilt.
				triangulationTask tp = new triangulationTask();
				tp.CurrentHorizon = CurrentHorizon;
				tp.complete = complete;
				tp.removedefinedhulls = removedefinedhulls;
				tp.PerformFunctionForeground();
				CurrentHorizon.isActualForPropertyDisplay = false;
			}
		}
		#endregion

		#region Propertygrid
		public virtual void RefreshCurrentPropertyData()
		{
		}

		#endregion
		public virtual System.Windows.Forms.UserControl CreateViewerDataContainerUserControl(dgmFunctionCutGenerator tool)
		{
			return null;
		}

		/// <summary>
		/// The default implementation edits nothing and reports false.
		/// </summary>
		public virtual bool EditHorizonData(dgmHorizon dgm, CommonDataNamedPointGroupInternal pointgroup = null, bool selectpointgroup = true, bool enableComboBoxEdit_Pointgroup = true, String formTitle = null)
		{
			return false;
		}
		public virtual bool EditHorizonData(dgmHorizon dgm, HorizonDataEditProperties editProperties)
		{
			return false;
		}
		public virtual bool EditHorizonDynamic(dgmHorizonDynamic function)
		{
			return false;
		}
		/// <summary>
		/// The default gives no line group and does not ask for a hull.
		/// </summary>
		public virtual CommonDataLineGroupInternal GetHorizonLineGroup(out bool createHull)
		{
			createHull = false;
			return null;
		}
		public virtual bool ReloadHorizonData(bool reloadComplete = false)
		{
			return false;
		}

		public virtual bool ReloadCutDefinitionData()
		{
			return false;
		}

		public virtual void PerformEventVisibilityChange(CommonDataObjectNode node)
		{
		}
		#region **************************************************** Event - VisibilityChange

		/// <summary>
		/// Convenience overloads forward with selectReferenceHorizon false, a default or given
		/// caption and no exclusion list.
		/// </summary>
		public List<dgmSelectionBase> CallSelectHorizon(int maxcount, out bool isCancelled)
		{
			return CallSelectHorizon(false, maxcount, "Bitte wählen Sie einen Horizont", null, out isCancelled);
		}

		public List<dgmSelectionBase> CallSelectHorizon(int maxcount, string caption, out bool isCancelled)
		{
			return CallSelectHorizon(false, maxcount, caption, null, out isCancelled);
		}

		public List<dgmSelectionBase> CallSelectHorizon(bool selectReferenceHorizon, int maxcount, string caption, out bool isCancelled)
		{
			return CallSelectHorizon(selectReferenceHorizon, maxcount, caption, null, out isCancelled);
		}
		/// <summary>
		/// The default selection reports a cancel and returns null, so callers must check
		/// isCancelled before using the list.
		/// </summary>
		public virtual List<dgmSelectionBase> CallSelectHorizon(bool selectReferenceHorizon, int maxcount, string caption, List<dgmHorizon> notToDisplayList, out bool isCancelled)
		{
			isCancelled = true;
			return null;
		}
		public virtual bool CallSelectHorizonAndLine(int maxcount, ref List<dgmHorizon> dgmlist, ref GeoObjectPolyline polyline)
		{
			return false;
		}

		public virtual void CallDefineFreeCut()
        {

        }
		public virtual void CallDefineProfileCut()
		{

		}
		public virtual void CallDefineHorizonCut(dgmCutDefinition cutdef = null)
		{

		}

		public virtual void CallRefreshNodeAndPropertygrid()
		{

		}

		public virtual void CallMoveCurrentHorizon()
		{
		}
		public virtual void CallMoveHorizon(dgmHorizon horizon)
		{
		}
		public virtual void CutDisplayHorizonData(String text)
		{
		}
		public virtual void CutDisplayTriangleData(TriangulationCutInterface tool)
		{
		}
		/// <summary>
		/// Needs the current root node to hold at least two sub-objects, and the first two must be
		/// horizons. Otherwise the indexing or the cast throws. Calculation data is set on both
		/// horizons before CutTool gets them, and the two names are then shown.
		/// </summary>
		public void CutCheck_Init()
		{
			dgmHorizon h1 = (dgmHorizon)(dgmModuleInterface._Instance.CurrentRootNode.SubObjectList[0].InternalObject);
			dgmHorizon h2 = (dgmHorizon)(dgmModuleInterface._Instance.CurrentRootNode.SubObjectList[1].InternalObject);
			h1.InternalTriangulation.SetCalculationData();
			h2.InternalTriangulation.SetCalculationData();
			CutTool.SetData(h1, h2, true);
			string text = "Horizont1=" + h1.InternalPropertyData.Name + Environment.NewLine + "Horizont2=" + h2.InternalPropertyData.Name;
			CutDisplayHorizonData(text);
		}
		public void CutCheck_Perform()
		{
		}
		#endregion

		#region Triangulation

		/// <summary>
		/// Triangulates the current horizon and then refreshes the module graphic.
		/// </summary>
		public void PerformCompleteTriangulationWithEdges(dgmHorizon dgm)
		{
			CurrentHorizon.InternalTriangulation.PerformTriangulation();
			dgmModuleInterface._Instance.RefreshModuleGraphic();
		}

		/// <summary>
		/// The current horizon stays locked for the whole selection loop. The loop runs as long as
		/// the user keeps selecting constrained edges.
		/// </summary>
		public void ChangeBreaklineToHull()
		{
			if (!TestCurrentHorizon()) return;
			CurrentHorizon.LockResource();
			lorlaZa.graphicInteractiveContext ictxt = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
			ictxt.DisplayText("Bruchkante wählen");
			ictxt.InitSelection();
			ictxt.AddSelectionByType(typeof(constrainedTriangulationEdge));
			while (ictxt.SelectObject() == lorlaZa.InputKind.InputSelect)
			{
				constrainedTriangulationEdge ctex = (ictxt.SelectedObject as constrainedTriangulationEdge);
				// Only closed edges can become hulls. Each one is made an outer closed hull
				// segment, and its container is triangulated again and redrawn at once. Open edges
				// only produce a notice.
				if (ctex.IsClosed())
				{
					ctex.EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment;
					ctex.ClosedHullKind = constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull;
					ctex.ParentContainer.PerformTriangulation();
					ctex.ParentDrawingObject.GetDrawDataBuffer().Redraw();
				}
				else
				{
					garvotorMessageBox.ShowMessage("Breaklines die nicht geschlossen sind können nicht zu Hüllen konvertiert werden", "Hinweis", (IWin32Window)null);
				}
			}
			// The context is closed before the lock is released, so the horizon stays locked while
			// selection input is possible.
			ictxt.CloseContext();
			ictxt.RedrawAll();
		    CurrentHorizon.ReleaseResource();
		}

		public void PerformRemoveHorizonEdge()
		{
			if (!TestCurrentHorizon()) return;
			CurrentHorizon.LockResource();
			lorlaZa.graphicInteractiveContext ictxt = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
			ictxt.DisplayText("Breakline wählen");
			ictxt.InitSelection();
			ictxt.AddSelectionByType(typeof(constrainedTriangulationEdge));
			// isOK turns true once at least one edge has been removed. It decides whether the
			// property display is marked stale or a "no changes" text is shown.
			bool isOK = false;
			while (ictxt.SelectObject() == lorlaZa.InputKind.InputSelect)
			{
				constrainedTriangulationEdge ctex = (ictxt.SelectedObject as constrainedTriangulationEdge);
				// Each selected edge is removed from the edge data and the horizon is redrawn
				// right away, so the next selection sees the current state.
				CurrentHorizon.InternalTriangulation.InternalEdgeData.RemoveEdge(ctex);
				CurrentHorizon.GetDrawDataBuffer().Redraw();
				dgmModuleInterface._Instance.PerformLocalGraphicRefresh();
				isOK = true;
			}
			ictxt.CloseContext();
            CurrentHorizon.ReleaseResource();
			if (isOK)
			{
				CurrentHorizon.isActualForPropertyDisplay = false;
			}
			else
			{
				dgmModuleInterface._Instance.graphicConnection.DisplayText("Keine Änderungen vorgenommen");
			}
		}

		public void PerformRemoveTriangulation()
		{
			if (!TestCurrentHorizon()) return;
			if (fenreNo.Message.ShowMessageBoxYesNo("Wollen Sie die Triangulation des Horizont:" + CurrentHorizon.InternalPropertyData.Name + "wirklich löschen?", "Löschen") == fenreNo.Message.DialogResult.Yes)
			{
				// Clears the calculation data first and then the triangle data, redraws the
				// horizon and clears temporary graphics. The triangulation has to be computed
				// again before it can be used.
				CurrentHorizon.InternalTriangulation.REALLYClearCalculationData();
				CurrentHorizon.InternalTriangulation.ClearTriangleData();
				CurrentHorizon.GetDrawDataBuffer().Redraw();
				dgmModuleInterface._Instance.GC.ClearTemporaryGraphicAndRedrawAll();
				CurrentHorizon.isActualForPropertyDisplay = false;
			}
		}

		/// <summary>
		/// Dragging callback for PerformChangeTriangles. A call without mouse arguments only
		/// redraws the collected triangles in yellow and red and forgets the last drag point.
		/// </summary>
		public void CallDraggingChangeTriangles(lorlaZa.graphicInteractiveContext.DraggingData dragging)
		{
			if (dragging.MouseEventArgs == null)
			{
				dragging.DGL.AddBorderFillModes(true, true);
				dragging.DGL.AddColorDef(Color.Yellow, Color.Red);
				foreach (NeighbourTriangle tri in DeleteTriangleList)
				{
					dragging.DGL.AddTriangle3D(tri.Original);
				}
				HasOldDraggingPoint = false;
				return;
			}
			// Only a left-button drag changes triangles; any other button resets the drag start,
			// so the next drag does not bridge the gap.
			if (dragging.MouseEventArgs.Button == MouseButtons.Left)
			{
				// The first event of a drag only records its point. Later events collect the
				// triangles crossed by the segment from the previous point to the current one. For
				// a drag through A, B and C, the triangles along A–B and then along B–C are
				// affected.
				if (HasOldDraggingPoint)
				{
					List<NeighbourTriangle> list = PerformChangeTrianglesContext.TriangleSearchTool.GetTrianglesByLine(OldDraggingPoint, dragging.World, false, true, 0);

					foreach (NeighbourTriangle tri in list)
					{
						// In delete mode used triangles are switched off; otherwise unused
						// triangles are switched on. Each changed triangle enters
						// DeleteTriangleList once, and that list holds the triangles to highlight.
						if (TriangleDeleteMode == true)
						{
							if (tri.GetFlagIsUsedTriangle() == true)
							{
								tri.IsCurrentlyUsedTriangle = false;
								if (DeleteTriangleList.Contains(tri) == false)
								{
									DeleteTriangleList.Add(tri);
								}
							}
						}
						else
						{
							if (tri.GetFlagIsUsedTriangle() == false)
							{
								tri.IsCurrentlyUsedTriangle = true;
								if (DeleteTriangleList.Contains(tri) == false)
								{
									DeleteTriangleList.Add(tri);
								}
							}
						}
					}
					dragging.DGL.AddBorderFillModes(true, true);
					dragging.DGL.AddColorDef(Color.Yellow, Color.Red);
					foreach (NeighbourTriangle tri in DeleteTriangleList)
					{
						dragging.DGL.AddTriangle3D(tri.Original);
					}
				}
				// The current world point becomes the start of the next segment.
				OldDraggingPoint.set(dragging.World);
				HasOldDraggingPoint = true;
			}
			else
			{
				HasOldDraggingPoint = false;
			}
		}

		/// <summary>
		/// Does nothing for a null horizon. In activate mode at least one unused triangle must
		/// exist, otherwise there is nothing to switch on.
		/// </summary>
		public void PerformChangeTriangles(dgmHorizon dgm)
		{
			if (dgm == null) return;

			if (TriangleDeleteMode == false)
			{
				if (dgm.InternalTriangulation.GetUnusedTriangleCount() == 0)
				{
					dgmModuleInterface._Instance.GC.DisplayText("Das Löschen von Dreiecken ist noch nicht gestartet, so dass keine Dreiecke aktiviert werden können");
					return;
				}
			}
			dgm.LockResource();
			DeleteTriangleList.Clear();
			dgmModuleInterface._Instance.GC.DisplayText("Dreiecke bestimmen");
			// Lets the status text appear before the calculation data is built.
			Application.DoEvents();
			dgm.InternalTriangulation.SetCalculationData();
			dgm.InternalTriangulation.SetCalculationDataFlagWithUnusedTriangles();
			// The callback searches triangles through this context, so it has to be set before
			// dragging starts.
			PerformChangeTrianglesContext = dgm.InternalTriangulation.InternalCalculationData;
			lorlaZa.graphicInteractiveContext ictxt = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

			ictxt.SetDraggingFunction(CallDraggingChangeTriangles);
			if (TriangleDeleteMode == true)
			{
				ictxt.DisplayText("Dreiecke des wählen die gelöscht werden sollen");
			}
			else
			{
				ictxt.DisplayText("Dreiecke des Stützpunktumfeldes die Aktiviert werden sollen");
			}
			// Unused triangles are drawn while the tool runs, so the user can see what can be
			// switched on.
			dgm.drawCurrentlyUnusedTriangles = true;
			dgm.GetDrawDataBuffer().Redraw();
			dgmModuleInterface._Instance.GC.RedrawAll();
			HasOldDraggingPoint = false;
			bool isOK = false;
			// Each time the loop sees a mouse move, the highlight list of the previous drag is
			// dropped and the display is rebuilt. A non-empty list there means triangles were
			// changed, which sets isOK.
			while (ictxt.MouseMoveLeftMouseButtonNoInput() == lorlaZa.InputKind.InputMouseMove)
			{
				HasOldDraggingPoint = false;
				if (DeleteTriangleList.Count > 0)
				{
					DeleteTriangleList.Clear();
					dgm.GetDrawDataBuffer().Redraw();
					dgmModuleInterface._Instance.GC.RedrawAll();
					mitaZo.MemoryTool.PerformGarbageCollectionCompleteImmediately();
					isOK = true;
				}
			}
			dgm.drawCurrentlyUnusedTriangles = false;
			ictxt.CloseContext();
			dgm.ReleaseResource();
			if (isOK)
			{
				dgmModuleInterface._Instance.graphicConnection.DisplayText("Dreiecke werden berechnet");
				Application.DoEvents();
				// Copies the changed used flags back to the original triangulation, then
				// recalculates hulls and borderlines and the areas. The calculation data is
				// cleared before and after the hull step.
				dgm.InternalTriangulation.InternalCalculationData.NeighbourTool.SetUsedTriangleInOriginalVisible();
				dgm.InternalTriangulation.ClearCalculationData();

				int hulls = dgm.PerformCalculateHullsAndBorderlines(false);
				dgm.InternalTriangulation.ClearCalculationData();
				dgm.PerformCalculateAreas();
				dgmModuleInterface._Instance.graphicConnection.DisplayText("Dreiecke wurden aktiviert und Umrandungen neu berechnet");
			}
			else
			{
				dgmModuleInterface._Instance.graphicConnection.DisplayText("Keine Änderungen vorgenommen");
			}
			// Runs whether or not anything changed, so calculation data never stays attached after
			// the tool ends.
			dgm.InternalTriangulation.ClearCalculationData();
			dgm.GetDrawDataBuffer().Redraw();
			dgmModuleInterface._Instance.GC.RedrawAll();
		}

		public void ClearUnusedTriangles()
		{
			// Does nothing without a current horizon; otherwise it forwards to the overload.
			if (!TestCurrentHorizon()) return;
			ClearUnusedTriangles(CurrentHorizon);
		}
		public void ClearUnusedTriangles(dgmHorizon locHorizon)
		{
			// After clearing, only this horizon is redrawn and the master project's buffered nodes
			// are refreshed.
			locHorizon.IF_ClearUnusedTriangles();
			locHorizon.GetDrawDataBuffer().Redraw();

			//maximum nur diesen und die aktuelle masterproject refreshen
			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
		}
		public void PerformClearUnusedVertices()
		{
			if (!TestCurrentHorizon()) return;
			// The calculation data is cleared before unused vertices are removed from the
			// triangulation.
			CurrentHorizon.InternalTriangulation.ClearCalculationData();
			CurrentHorizon.InternalTriangulation.RemoveUnusedVertices();
			CurrentHorizon.GetDrawDataBuffer().Redraw();

			//maximum nur diesen und die aktuelle masterproject refreshen
			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
		}
		#endregion
	}
}
