/*
 * Handles the toolbar commands of a volume-object filter control. Most commands read the current
 * grid selection, show a message box when it is empty, and hand the selection to IslComponent3D_UI
 * for QTO, export, length measuring, transforming, cutting or cost estimation. Some commands work
 * here instead: they gather duplicate triangles into a new volume in _storage, flip normals, or
 * build a diagnostic 3D view in Inspect. Others open popups, pick a cut line, or run point-cloud
 * tasks against the grid. Two handler pairs keep the directory tree and the grid in step: enabled
 * tree groups restrict the grid, and grid batches pause tree updates.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using valtenia.VectorGeometry;
using GeometrieManager;
using lorsaTra.Basis.Filter.Util;
using drareTra;
using zendaZa;
using bridaVik;
using bridaVik.DataStructures;
using bridaVik.Tools;
using solvino;
using lorlaZa;
using caltaBex;
using zalroRia;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Point = valtenia.VectorGeometry.Point;
using Edge = valtenia.VectorGeometry.Edge;
using Triangle = valtenia.VectorGeometry.Triangle;

namespace lorsaTra.Basis.Filter.UI
{
	public partial class xctrlVolumeObjectFilter : XtraUserControl
	{
		/// <summary>
		/// Only the VolumeObject3D of each selected item is passed on, while printQTO and
		/// exportD11_BRZ hand over the storage items themselves.
		/// </summary>
		private void barButtonIPreviewQTO_ItemClick(object sender, ItemClickEventArgs e)
		{
			var sel = GetCurrentlySelected();
			if(sel.Count > 0)
				IslComponent3D_UI.showQTO(sel.Select(v => v.VolumeObject3D).ToList());
			else
				garvotorMessageBox.ShowMessage("Kann das Preview-QTO nicht erstellen, es sind keine Volumenkörper gewählt.", "ISY-GIS");
		}

		/// <summary>
		/// isOZ is forwarded unchanged; an empty selection gets a message and no print call.
		/// </summary>
		private void printQTO(bool isOZ)
		{
			var sel = GetCurrentlySelected();
			if(sel.Count > 0)
				IslComponent3D_UI.printQTO(sel, isOZ);
			else
				garvotorMessageBox.ShowMessage("Kann das QTO nicht erstellen, es sind keine Volumenkörper gewählt.", "ISY-GIS");
		}


		/// <summary>
		/// The BRZ and D11 buttons share exportD11_BRZ, and only the flag tells them apart: true
		/// selects BRZ, false D11.
		/// </summary>
		private void BRZExportClick(object sender, ItemClickEventArgs e)
		{
			exportD11_BRZ(true);
		}

		private void D11ExportClick(object sender, ItemClickEventArgs e)
		{
			exportD11_BRZ(false);
		}

		private void exportD11_BRZ(bool isBRZ)
		{
			var sel = GetCurrentlySelected();
			if (sel.Count > 0)
				IslComponent3D_UI.exportD11_BRZ(sel, isBRZ);
			else
				garvotorMessageBox.ShowMessage("Kann das bRZ nicht erstellen, es sind keine Volumenkörper gewählt.", "ISY-GIS");
		}

		/// <summary>
		/// TryGetSelectedItems has already shown its hint on an empty selection, so the handler
		/// just returns before any dialog.
		/// </summary>
		private void butMeasureLength_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!TryGetSelectedItems(out List<VolumeObject3DStorageItem>? items))
				return;

			// Confirmation is asked only when more than one body is selected. Either way, every
			// selected body is passed to MeasureLength.
			if(items.Count > 1)
			{
				var result = garvotorMessageBox.ShowMessage(
					"Für die Längenkalkulation können immer nur maximal 100 Volumenkörper verwendet werden.\r\n" +
					"Möchten Sie die Längenberechnung starten?",
					"Längenberechnung starten?",
					new DialogResult[] {DialogResult.Yes, DialogResult.No }, IconTypes.Frage,
					new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active)
					{
						[DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText] = "Startet die Berechnung",
						[DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText] = "Bricht ab",
					});
				// Only an explicit No aborts; any other dialog result goes on to the measuring.
				if (result == DialogResult.No)
					return;
			}

			// Each body is measured by its own call, in list order.
			foreach (var item in items)
				IslComponent3D_UI.MeasureLength(item.VolumeObject3D);
		}

		/// <summary>
		/// Gibt die Ausgewählten Volumenkörper zurück. Bei nichtvorhandensein von Auswahl wird eine MessageBox angezeigt.
		/// </summary>
		private bool TryGetSelectedItems(out List<VolumeObject3DStorageItem>? retList)
		{
			// The out value is set before the count check, so on false the caller gets the empty
			// list, not null.
			retList = volumeObject3DFilterGrid.GetCurrentlySelectedItems();
			if (retList.Count < 1)
			{
				garvotorMessageBox.ShowMessage("Bitte wählen Sie zuerst Volumenkörper aus", "Hinweis");
				return false;
			}

			return true;
		}

		/// <summary>
		/// TransformVolumes and CutOnOther, in the next handler, receive the whole storage items,
		/// not just their VolumeObject3D.
		/// </summary>
		private void barButtonTransform_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (TryGetSelectedItems(out List<VolumeObject3DStorageItem>? items))
				IslComponent3D_UI.TransformVolumes(items);
		}

		private void barButtonItemCut_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (TryGetSelectedItems(out List<VolumeObject3DStorageItem>? items))
				IslComponent3D_UI.CutOnOther(items);
		}

		/// <summary>
		/// The triangles returned by each selected volume's RemoveDuplicateTriangles are pooled
		/// into one new volume named "Doppelte Dreiecke" and added to _storage.
		/// </summary>
		private void barButtonItemRemoveDuplicateTriangles_ItemClick(object sender, ItemClickEventArgs e)
		{		
			var sel = GetCurrentlySelected();
			if (sel.Count == 0)
			{
				garvotorMessageBox.ShowMessage("Keine Volumenkörper gewählt", "ISY-GIS");
				return;
			}

			List<Triangle> tribuffer = new List<Triangle>();

			// Each container is called in turn and the buffer collects across all of them. For
			// example, volumes returning 3 and 5 triangles give one new body with 8.
			foreach (var volume in sel)
				tribuffer.AddRange(volume.VolumeObject3D._Container.RemoveDuplicateTriangles());

			// When no call returned a triangle, no empty volume is created.
			if(tribuffer.Count == 0)
			{
				garvotorMessageBox.ShowMessage("Keine doppelten Dreiecke gefunden.", "ISY-GIS");
				return;
			}

			VolumeObject3D newVol = new VolumeObject3D()
			{
				_Name = "Doppelte Dreiecke"
			};
			// The container is filled before the volume goes into storage, so it is stored with
			// its triangles.
			newVol._Container.CopyData(tribuffer);
			_storage.AddVolumeObject(newVol, true);

			garvotorMessageBox.ShowMessage("Neuer Körper erstellt mit " + tribuffer.Count + " Dreiecken.", "ISY-GIS");
		}

		/// <summary>
		/// The Guids of all enabled groups are mapped to their matching volumes, and the grid shows
		/// only those.
		/// </summary>
		private void VolumeDirTree_EnabledNodesChanged(object sender, ItemRestrictionChangedEventArgs e)
		{
			volumeObject3DFilterGrid.RestrictVolumes(_storage.Groupings.GetAllMatchingVolumes(e.AllEnabledGroups.Select(g => g.Guid)));
		}

		private void volumeObject3DFilterGrid_BatchEnd(object sender, BatchEndEventArgs e)
		{
			// Pairs with BatchStart: tree updates stay off from the start of a grid batch until
			// its end.
			VolumeDirTree.EnableUpdates();
		}

		private void volumeObject3DFilterGrid_BatchStart(object sender, EventArgs e)
		{
			VolumeDirTree.DisableUpdates();
		}

		private void barButtonNormalDebug_ItemClick(object sender, ItemClickEventArgs e)
		{
			// An empty selection returns silently here, with no message as in the other commands.
			var sel = GetCurrentlySelected();
			if (sel.Count == 0)
				return;

			Inspect(sel);
		}

		/// <summary>
		/// Collects one set of layers per selected body into a single ViewerDataContainer and opens
		/// the viewer once, after the loop.
		/// </summary>
		private void Inspect(List<VolumeObject3DStorageItem> selection)
		{

			//! Diese Funktion wird verwendet um in einem 3D Viewer, als Dokumentation, verschiedene Belange der Dreiecke zu zeigen.
			ViewerDataContainer c = new ViewerDataContainer();

			foreach (VolumeObject3DStorageItem vStoreItem in selection)
			{
				TriangulationContainer cont = vStoreItem.VolumeObject3D._Container;
				c.AddObject(vStoreItem, "Volumenkörper " + vStoreItem.Name + ": ", vStoreItem.Color);

				// The edge lookup is built once per body and reused for the wireframe, the edge
				// faults and the significant edges.
				var edgelookup = VolumeObjectFilterUIUtilities.GetEdgeLookup(cont.EnumerateAllTriangles());

				//Simpler Dreieckswireframe.
				var wireframe = c.AddTriangles(VolumeObjectFilterUIUtilities.GetSimpleWireframe(edgelookup, 0.003).Select(w => w.Item2), "lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Inspect()_Wf", new ObreDex.GARVOTORMaterial() { _Farbe = Color.Blue });

				// Each valid triangle gets a unit-length normal line from its center. A normal of
				// (0,0,2) becomes the edge from Center to Center+(0,0,1).
				var normLinesB = cont.EnumerateAllTriangles().Where(t => t.CheckIsValid()).Select(t => new Edge(t.Center, t.Center + new Point(t.NormalVector.Normalize())));
				var nn = c.AddDirectedLines3D(normLinesB, "lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Inspect()_N", Color.Yellow);

				// Triangles that fail CheckIsValid get no normal line; their edges of non-zero
				// length are drawn in red instead.
				var normInvalidLines = cont.EnumerateAllTriangles().Where(t => !t.CheckIsValid()).SelectMany(t => t.Edges).Where(e => e.Length > 0).ToList();
				if (normInvalidLines.Count > 0)
				{
					var aa = c.AddDirectedLines3D(normInvalidLines, "lorsaTra.Basis.Filter.UI.xctrlVolumeObjectFilter.Inspect()_NZ", Color.Red);
				}

				//Stellen, die für den Splitvorgang büßen müssen (keine Kante mit genau 2 angrenzenden Dreiecken und 3 weiteren Dreiecken, die an den beiden vertices hängen)
				var (unvalidatedEdges, validatedEdges) = VolumeObjectFilterUIUtilities.GetEdgeFaults(edgelookup);
				// The tuple splits the faults into edges drawn in violet with their single
				// triangle and edges drawn in crimson with their triangles. Both labels carry the
				// count.
				if (unvalidatedEdges.Count > 0)
				{
					var cc = c.AddDirectedLines3D(unvalidatedEdges.Select(f => f.edge).Where(e => e.Length > 0), "Zwangskanten: " + unvalidatedEdges.Count, Color.Violet);
					var dd = c.AddTriangles(unvalidatedEdges.Select(f => f.triangle), "Zwangskantendreiecke", new ObreDex.GARVOTORMaterial() { _Farbe = Color.Violet, _Transparenz = 60 });
				}
				if (validatedEdges.Count > 0)
				{
					var aa = c.AddDirectedLines3D(validatedEdges.Select(c => c.edge).Where(c => c.Length > 0), "Erfasste Kanten: " + validatedEdges.Count, Color.Crimson);
					var bb = c.AddTriangles(validatedEdges.SelectMany(v => v.triangles), "Erfasste Kantendreiecke", new ObreDex.GARVOTORMaterial() { _Farbe = Color.Crimson, _Transparenz = 60 });
				}

				//Pseudodreiecke
				var pseudoTriangles = cont.EnumerateAllTriangles().Where(t => t.Edges.All(e => e.Length < 0.003)).ToList();
				// Pseudo-triangles have all three edges shorter than 0.003, the same size as the
				// wireframe setting. Each is marked by a line from one unit above its center down
				// to the center, so it can still be seen.
				if (pseudoTriangles.Count > 0)
				{
					var pseudo = c.AddDirectedLines3D(pseudoTriangles.Select(s => new Edge(s.Center + new Vector3d(0, 0, 1), s.Center)), "Pseudodreiecke: " + pseudoTriangles.Count, Color.DarkOrange);
				}

				// The angle limit is π/12, that is 15 degrees.
				var significant = VolumeObjectFilterUIUtilities.GetSignificantEdges(edgelookup, Math.PI / 12).ToList();

				if (significant.Count > 0)
					c.AddLines3D(significant, "Signifikante Kanten", Color.Orange);

				// The hull is taken over the item's triangulation points and drawn dark green with
				// a transparency of 85, so the body stays visible inside.
				var convexHull = VolumeObjectFilterUIUtilities.GetConvexHull(vStoreItem.Triangulation.PointList.Cast<Point>());
				c.AddTriangles(convexHull, "Convex Hull ", new ObreDex.GARVOTORMaterial() { _Farbe = Color.DarkGreen, _Transparenz = 85 });
			}
			c.DisplayExternalViewer();
		}

		private void barButtonSelectionFlipNormals_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Every triangle's vertices are switched to invert its normal. Inspect is called
			// afterwards to show the result.
			var sel = GetCurrentlySelected();
			if (sel.Count == 0)
				return;

			foreach (var sle in sel)
			{
				foreach (var tri in sle.Triangulation.GetCompleteTriangleList())
				{
					tri.InvertNormalVectorByVertexSwitching();
				}
			}

			Inspect(sel);
		}

		private void barButtonSelection3D_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		private void barButtonItemEmbankmentOnLine_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The popup is shown non-modal, so this handler returns at once; the result is only
			// read in FormClosed.
			PopUps.xctrlEmbankmentOnLine p = new PopUps.xctrlEmbankmentOnLine().WithStorage(_storage).WithLinePrePick();

			garvotorForm frm = new garvotorForm("Füllkörper am Punkt erstellen", false, true, p);
			// Closing the popup is the only place its result is handled. The popup adds each new
			// volume to the storage itself; the drawn nodes are refreshed only when it created one.
			frm.FormClosed += (o, args) => {
				p.Dispose();
				if (p.Result)
					ixderen.baseModuleInterface._Instance.RefreshBufferedNodes();
			};
			frm.Show(this);
		}

		private void barButtonSelectByControlCut_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The cut definition is flagged both as a control cut and as a selection cut before
			// the line is picked.
			dgmFreeCutDefinition _cutInformationByDGNPick = new dgmFreeCutDefinition();
			_cutInformationByDGNPick.IsControlCut = true;
			_cutInformationByDGNPick.IsSelectionCut = true;

			// The context is closed before success is checked, so it is closed on both paths. The
			// cut line is set from p1 and p2 either way.
			var b = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
			GeoPoint p1 = new GeoPoint();
			GeoPoint p2 = new GeoPoint();
			bool success = b.PickLine2D("Ersten Punkt der Schnittlinie wählen", "Zweiten Punkt der Schnittlinie wählen", p1, p2);
			_cutInformationByDGNPick.SetCutLine(p1, p2);
			b.CloseContext();

			if (!success)
				return;

			// SelectByCut gets the grid and the picked cut. The dialog is modal, and the using
			// block disposes the form once it closes.
			SelectByCut s = new SelectByCut(volumeObject3DFilterGrid, _cutInformationByDGNPick);
			var f = new garvotorForm("Auswahl per Schnitteingabe", true, false, s) { TopMost = false, AutoSize = true };
			using (f)
			{
				var result = f.ShowDialog(this);
			}
		}

		private void barButtonItemHoehenvergleichPunktwolke_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The dialog opens in the configuration path and lists only files with the TC_Colorize
			// extension.
			OpenFileDialog d = new OpenFileDialog();
			d.InitialDirectory = WelvaNix.Pfade._Instance._Konfigurationspfad;
			d.Filter = "colorize HöhenvergleichTool-Datei|*" + briraVik.bridaVik.Tools.TC_Colorize.fileExt;

			var result = d.ShowDialog();
			// An empty FileName is taken as no choice; the dialog result itself is not checked.
			if (d.FileName == "")
			{
				//Keine Datei ausgewählt
				return;
			}
			// The height check receives the chosen file and the grid, and the handler waits on
			// PerformAsBackgroundTaskAndWait before it returns.
			new functionHeightCheck()
			{
				fileName = d.FileName,
				filterGrid = volumeObject3DFilterGrid
			}.PerformAsBackgroundTaskAndWait();
		}

		private void barButtonItemVolumenPunktwolke_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Same pattern as the height check, but without a file: the task works only on the
			// grid.
			new functionTransferVolumes()
			{
				filterGrid = volumeObject3DFilterGrid
			}.PerformAsBackgroundTaskAndWait();
		}

		private void butCostEstimation_ItemClick(object sender, ItemClickEventArgs e)
		{
			var sel = GetCurrentlySelected();
			if (sel.Count == 0)
			{
				garvotorMessageBox.ShowMessage("Kann das QTO nicht erstellen, es sind keine Volumenkörper gewählt.", "ISY-GIS");
				return;
			}

			// The three buttons are relabelled on top of the active DevExpress localizer: Yes is
			// the OZ list, No the title number, position and supplement list, Cancel aborts.
			var dialog = garvotorMessageBox.ShowMessage("Soll das Leistungsverzeichnis als Positions-Liste oder Ordnungszahl-Liste eines Angebotes eingetragen werden?\r\nLeistungsverzeichnis wird mit dem Volumenkörper übertragen.",
				"Typauswahl für Leistungsverzeichnis",
				new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
				IconTypes.Frage,
				new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active)
				{
					[DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText] = "Titelnummer mit OZ",
					[DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText] = "Titelnr. mit Titelnr., Pos. und Ergänzung",
					[DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxCancelButtonText] = "Abbrechen"
				});

			if (dialog == DialogResult.Cancel)
				return;

			// The cost estimation prints one layout for both answers; its list type only picks
			// costs, times or CO2, and a cost estimation is the cost list. Cancel returns earlier.
			CostEstimationListTypes type = default;
			if (dialog == DialogResult.No)
				type = CostEstimationListTypes.costs;
			else
				type = CostEstimationListTypes.costs;
			// The whole selection is passed together with the chosen list type.
			IslComponent3D_UI.PrintCostEstimation(sel, type);
		}
	}
}
