/*
 * Builds right-click menu items for three kinds of scene objects: a horizon (dgmHorizon), a stored
 * 3D volume object and a gm line object. Each method is an iterator that yields DXMenuItem
 * entries, each pairing a caption and image with a click handler that calls the matching module UI
 * or interface singleton and then refreshes the display. The horizon and volume menus share one
 * licence flag and tooltip across most items. Their triangulation-edit items follow the same
 * order: start a splash screen, build the editor, hook ChangesApplied for refreshing, show a
 * maximized modal form, and stop the splash once that form is shown.
 */
using System.Linq;

namespace lorsaTra
{
	using System.ServiceModel;
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using DevExpress.Data.Export;
	using DevExpress.LookAndFeel;
	using DevExpress.Printing;
	using DevExpress.Utils.Menu;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Ribbon;
	using easyLC;
	using ixderen;
	using zendaZa;
	using torvaRel;
	using bridaVik;
	using bridaVik.DataStructures;
	using calvaTec;
	using calvaTec.DataStructures;
	using garvotor_Imagemanagement;
	using braleMex;
	using gardeZo;
	using zenvoVio;
	using briraVik;
	using veltaNia;
	using veltaNia.garvotor_commonUI;
	using caltaBex;
	using fennoNor;
	using fennoNor.Extensions.Generic;
	using solvino;
	using static solvino.zalroRia.MeshMedic;
	using renreTra;
	using zalroRia;
	using DevExpress.Utils;

	public partial class MainForm : garvotorRibbonBase, global::solvino.garvotor_common.IMainForm, fennoNor.garvotor_common.IFormRoot
	{
		/// <summary>
		/// Because this is an iterator, the licence check and item creation run only when the
		/// caller enumerates the result, not when the method is called.
		/// </summary>
		private IEnumerable<DXMenuItem> GetDgmTsMenuItems(dgmHorizon dgm)
		{
			// Checked once per enumeration; all five items below take their Enabled state and
			// tooltip from this single value.
			var licenceEnabled = LicenceManager.Instance.IsModuleLicenced(ModuleRegistry.easyDGM.FeatureId);
			// When the module is licenced the tooltip stays null, so enabled items show no extra
			// hint.
			var toolTip = licenceEnabled ? null : ToSuperTip(Translations.LicenceRequirementEasyDGM);

			// The node and the draw buffer are both hidden before the local graphic refresh and
			// node refresh run, so those refreshes already see the object as invisible.
			yield return new DXMenuItem(Captions.Hide, (ss, ee) =>
				{
					dgmModuleInterface._Instance.GetHorizonNode(dgm).IsVisible = false;
					dgm.GetDrawDataBuffer().SetVisibility(false);
					dgmModuleInterface._Instance.PerformLocalGraphicRefresh();
					dgmModuleInterface._Instance.RefreshModuleNodes();
				}){Enabled = licenceEnabled, SuperTip = toolTip }.WithImageOptions(options => options.Image = Management._Instance.GetImage(ImageRegistry.Hide));
			yield return new DXMenuItem(Captions.Delete, (ss, ee) =>
				{
					dgmModuleUI._Instance.RemoveHorizon(dgm);
				}){Enabled = licenceEnabled, SuperTip = toolTip }.WithImageOptions(options => options.Image = Management._Instance.GetImage(ImageRegistry.Remove_16x16));
			yield return new DXMenuItem(Translations.EditTriangulation, (ss, ee) =>
				{
					// Started before the editor is built because UpdateEditor and the form load
					// may take a while; the Shown handler below stops it.
					SplashScreenBaustellenManager.Start(Translations.PleaseWait, Translations.CalculationData, this, null);
					// Every repair mode is applied to the horizon's
					// triangulation.
					var editor = new lorsaTra.Common.TriangulationEditor.TriangulationEditor()
						.WithPointFactory(() => new constrainedTriangulationVertex())
						.WithRepairConstraints(Enum.GetValues(typeof(MedicModes)).Cast<MedicModes>().ToList())
						.WithTriangulationExport(lorsaTra.Common.TriangulationEditor.TriangulationEditor.DefaultTriangulationExports.DgmExport)
						.AddEditables(new[] { dgm })
						.UpdateEditor();

					// After the editor commits, the neighbour tool is rebuilt on the
					// triangulation's calculation data before the horizon is redrawn and the whole
					// graphic refreshed.
					editor.ChangesApplied += () =>
					{
						dgm.InternalTriangulation.InternalCalculationData.CreateNeighbourTool();
						dgm.IF_Redraw();
						dgmModuleInterface._Instance.RefreshCompleteGraphic();
						dgmModuleInterface._Instance.PerformCompleteRefresh();
					};

					var garvotorForm = new garvotorForm(Translations.TriangulationEditor, true, true, editor)
					{
						TopMost = false,
						StartPosition = FormStartPosition.CenterParent,
						FormBorderStyle = FormBorderStyle.Sizable,
						ShowInTaskbar = true,
						WindowState = FormWindowState.Maximized
					};
					// The using block disposes the form once ShowDialog returns, whether the user
					// applied or cancelled.
					using (garvotorForm)
					{
						// Stopping the splash only when the dialog is visible keeps it up for the
						// whole time spent building and loading the editor.
						garvotorForm.Shown += (x, y) =>
						{
							SplashScreenBaustellenManager.Stop(null);
						};
						garvotorForm.ShowDialog(this);
					}
				}){Enabled = licenceEnabled, SuperTip = toolTip }.WithImageOptions(options => options.Image = Management._Instance.GetImage(ImageRegistry.TriangleEditor));
			yield return new DXMenuItem(Captions._3DTriangles, (ss, ee) =>
				{
					dgmModuleUI._Instance.SwitchTriangles3D(dgm);
				}){Enabled = licenceEnabled, SuperTip = toolTip }.WithImageOptions(options => options.Image = Management._Instance.GetImage(ImageRegistry.Options_32));
			yield return new DXMenuItem(Captions.Remove3D, (ss, ee) =>
				{
					dgmModuleUI._Instance.RemovePoints3D(dgm);
				}){Enabled = licenceEnabled, SuperTip = toolTip }.WithImageOptions(options => options.Image = Management._Instance.GetImage(ImageRegistry.TreeView_16x16));
		}

		/// <summary>
		/// Unlike the horizon menu, this one depends on a stored item looked up by GUID, and not
		/// every item here is gated by the licence.
		/// </summary>
		private IEnumerable<DXMenuItem> GetVo3dMenuItems(zalroRia.VolumeObject3D vo3d)
		{
			var licenceEnabled = LicenceManager.Instance.IsModuleLicenced(ModuleRegistry.easyBM.FeatureId);
			var toolTip = licenceEnabled ? null : ToSuperTip(Translations.LicenceRequirementEasyDGM);

			// Finds the storage entry whose Guid equals the volume object's ID GUID; the click
			// handlers below all act on this entry rather than on vo3d itself.
			zalroRia.VolumeObject3DStorageItem item = VolumeObjectStorage.Default.FetchItemsOfAllTypes().FirstOrDefault(i => i.Guid == vo3d.GetID().GetGUID());

			// With no matching entry the iterator ends at once and the caller gets an empty menu.
			if (item is null)
				yield break;

			yield return new DXMenuItem(Captions.Hide, (ss, ee) =>
				{
					item.IsVisible = false;
					baseModuleInterface._Instance.RefreshBufferedNodes();
				}).WithImageOptions(options => options.Image = Management._Instance.GetImage(ImageRegistry.Hide));

			yield return new DXMenuItem(Captions.Delete, (ss, ee) =>
				{
					// The false return means the object was not deleted; the message is built by
					// concatenating two translated fragments around the item's name.
					if (!zendaZa.VolumeObjectStorage.Default.DeleteVolumeObject(item, true,enforcePermanent:false))
						garvotorMessageBox.ShowMessage(Translations.ObjectCannotBeDeleted + item.Name + Translations.ObjectInUse, Captions.Information, this);

				}).WithImageOptions(options => options.Image = Management._Instance.GetImage(ImageRegistry.Remove_16x16));

			yield return new DXMenuItem(Translations.EditTriangulation, (ss, ee) =>
				{
					// For example, a count of 3 is formatted into the confirmation text; answering
					// No returns before the splash screen starts, so nothing is left to stop.
					var assignedVolumes = item.Triangulation.Groups.GetFixedQtyTriangleCount();

					if (assignedVolumes > 0)
					{
						if (garvotorMessageBox.ShowMessage(string.Format(Translations.VoTINLoggedIn, assignedVolumes), this) == DialogResult.No) return;
					}

					SplashScreenBaustellenManager.Start(Translations.PleaseWait, Translations.CalculationData, this, null);
					// This editor gets the triangulation with its name and colour and a
					// TriangulationPoint factory, but none of the repair modes or export the
					// horizon editor uses.
					var editor = new lorsaTra.Common.TriangulationEditor.TriangulationEditor()
						.AddEditable(item.Triangulation, item.Name, item.Color)
						.WithPointFactory(() => new TriangulationPoint())
						.UpdateEditor();

					// Invalidating the item first makes the buffered-node refresh redraw it from
					// the edited triangulation.
					editor.ChangesApplied += () =>
					{
						item.Invalidate();
						baseModuleInterface._Instance.RefreshBufferedNodes();
					};

					// No StartPosition or ShowInTaskbar is set here, so those keep the form's
					// defaults, unlike the horizon editor.
					var garvotorForm = new garvotorForm(Translations.TriangulationEditor, true, true, editor)
					{
						TopMost = false,
						FormBorderStyle = FormBorderStyle.Sizable,
						WindowState = FormWindowState.Maximized
					};
					using (garvotorForm)
					{
						garvotorForm.Shown += (x, y) =>
						{
							SplashScreenBaustellenManager.Stop(null);
						};
						garvotorForm.ShowDialog(this);
					}
				}){Enabled = licenceEnabled, SuperTip = toolTip }.WithImageOptions(options => options.Image = Management._Instance.GetImage(ImageRegistry.TriangleEditor));

			yield return new DXMenuItem(Captions.AssignParams, (ss, ee) =>
				{
					// The extended triangulation is ensured first because the quantity assignment
					// below works on the item's VolumeObject3D.
					item.VolumeObject3D.AssureExtendedTriangulation();
					lorsaTra.Basis.Filter.Util.VolumeObjectAssignQty.AssignQtyParams(item.VolumeObject3D, this);
				}){Enabled = licenceEnabled, SuperTip = toolTip }.WithImageOptions(options => options.Image = Management._Instance.GetImage(ImageRegistry.Category_16x16));

			// This item ignores the licence: it is enabled only when the item has a component
			// type, and otherwise shows a missing-type tooltip.
			yield return new DXMenuItem(Captions.EditVoNumber, (ss, ee) =>
				{
					IslComponent3D_UI.manageComponentTypes(item.ComponentType);
				}){ Enabled = item.ComponentType != null, SuperTip = item.ComponentType != null ? null : ToSuperTip(garvotorVo.Templates.Translations.TypeMissing)}.WithImageOptions(options => options.Image = Management._Instance.GetImage(ImageRegistry.BidItem16x16));

			yield return new DXMenuItem(Captions.AdvancedAssignParams, (ss, ee) =>
				{
					Basis.Filter.UI.xctrlVolumeObjectFilter.ShowVolumeManagement(item.Yield());
				}){Enabled = licenceEnabled, SuperTip = toolTip }.WithImageOptions(options => options.Image = Management._Instance.GetImage(ImageRegistry.AssignVoParams));
		}

		/// <summary>
		/// No licence check applies to gm line items, so all six are always enabled.
		/// </summary>
		private IEnumerable<DXMenuItem> GetGmLineMenuItems(gmObjectBase gmBase)
		{
			yield return new DXMenuItem(bridaVik.Dictionary.Hide, (ss, ee) =>
				{
					// Same hide pattern as for horizons: node flag, then draw buffer, then a
					// module node and buffered node refresh.
					gmBase.OwnObjectNode.IsVisible = false;

					gmBase.GetDrawDataBuffer().SetVisibility(false);

					gmModuleInterface._Instance.RefreshModuleNodes();
					gmModuleInterface._Instance.RefreshBufferedNodes();
				}).WithImageOptions(x => x.Image = Management._Instance.GetImage(ImageRegistry.Hide));

			yield return new DXMenuItem(bridaVik.Dictionary.Delete, (ss, ee) =>
				{
					// Deletion is left entirely to the gm module UI; no confirmation or refresh is
					// done here.
					gmModuleUI._Instance.DeleteNode(gmBase);
				}).WithImageOptions(x => x.Image = Management._Instance.GetImage(ImageRegistry.Trash));

			yield return new DXMenuItem(bridaVik.Dictionary.Move, (ss, ee) =>
				{
					gmModuleUI._Instance.PerformPositionChange(gmBase);
				}).WithImageOptions(x => x.Image = Management._Instance.GetImage(ImageRegistry.MoveVertical));


			// Geometry editing goes through the gm module UI, after which the main view is
			// switched to 2D.
			yield return new DXMenuItem(Captions.Edit2DPoints, (ss, ee) =>
				{
					gmModuleUI._Instance.GeometryChange(gmBase);
					// This is necessary because of missing refresh of coordinate information.
					projectManagermentUI._Instance.PerformSetMainView2D();
				}).WithImageOptions(x => x.Image = Management._Instance.GetImage(ImageRegistry.Geometry));

			// Null heights on the line are filled in by interpolation in the gm module UI.
			yield return new DXMenuItem(bridaVik.Dictionary.InterpolateNullHeights,
					(ss, ee) => { gmModuleUI._Instance.InterpolateNullHeights(gmBase); })
				.WithImageOptions(x => x.Image = Management._Instance.GetImage(ImageRegistry.InterpolateZero));

			yield return new DXMenuItem(bridaVik.Dictionary.EditProfile,
					(ss, ee) => { gmModuleUI._Instance.EditProfileGMLine(gmBase); })
				.WithImageOptions(x => x.Image = Management._Instance.GetImage(ImageRegistry.EditProfile_16x16));
		}
	}
}
