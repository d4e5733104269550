/*
 * Saves a user-chosen set of area properties to an XML preset file and loads such a file back,
 * adding its properties to the areas of every invoice that is not read-only. Saving first gathers
 * one clone per distinct property type and name across all models, invoices and areas. The user
 * picks from these in a grid, and the pick is written to a file. Only then is the user offered to
 * add the pick to editable areas. Loading needs no selection and adds the file's default
 * properties without asking.
 */
using zendaZa.ixderen.Koerper3DFunctions;
using selneVo;
using System;
using System.Linq;
using System.Collections.Generic;
using fennoNor.garvotor_customComparer;
using gardeZo.Interactive;

using DevExpress.XtraCharts;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using DevExpress.XtraTreeList.Columns;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using System.IO;

namespace lorsaTra.easyBAP.NegativeCut {
	public partial class xctrlManageConstructionProgress : XtraUserControl {

		private void simpleButtonSavePropertyPreset_Click(object sender, EventArgs e) {
			//Table selector for fixed columns
			var allProps = _modelCollection.Models
				.SelectMany(m => m.AllInvoices)
				.SelectMany(i => i.Areas)
				//will be used as pattern for new props
				//clone them for add operations
				.SelectMany(a => a.Properties)
				.Distinct(PropertyTypeAndNameEquality.Instance)
				.Select(p => p.CloneBase())
				.ToList();

			// Only the grid columns whose caption matches one of these two strings stay visible in
			// the selection dialog.
			var enabledColums = new HashSet<String>() {
				Strings.ListBox_DataProperty,
				Strings.ListBox_Instance
			};
			
			IReadOnlyList<PropertyBase> selected;
			// Cancelling the dialog or confirming an empty selection ends the click before any
			// file dialog opens.
			if (!ReusableSelectionGrid.TrySelectMultiple(allProps,
				Strings.xctrlManageConstructionProgress_Presets_Dialog_Title,
				out selected, this, column => column.Visible = enabledColums.Contains(column.Caption), allProps, false) || selected.Count == 0) {
				return;
			}
			var propertyselection = new PropertyPreset(selected);

			var fileDialog = new SaveFileDialog {
				Filter = "*.xml | *.xml"
			};

			String fileName;
			using (SaveFileDialog fd = fileDialog) {
				//Show Dialog to save output
				if (fd.ShowDialog(this) != DialogResult.OK) {
					//abort operation by user interaction
					return;
				}
				fileName = fd.FileName;
			}

			var succesfullyWritten = new caldero.SerializationTool().WriteToFile(propertyselection, fileName);

			// Set once the user accepts the warning, so the warning appears at most once and every
			// area visited afterwards gets the selection merged in. Areas visited before that
			// already held every selected property.
			Boolean addThemAnwyhay = false;
			foreach (var model in _modelCollection.Models) {


				foreach (var invoice in model.AllInvoices.Where(i => !i.Readonly)) {
					foreach (ConstructionArea area in invoice.Areas) {
						if (!addThemAnwyhay) {
							if (!selected.All(area.Properties.Contains)) {
								var presetRemovalWarning = garvotorMessageBox.ShowMessage(Strings.xctrlManageConstructionProgress_Preset_Edit_Properties_Check_Warning,
																						  Strings.xctrlManageConstructionProgress_Preset_MessageBox_Caption,
																						  this);

								if (presetRemovalWarning == DialogResult.No) {
									// Choosing No stops the merge, but the preset file has already
									// been written at this point.
									return;
								}
								addThemAnwyhay = true;
							}
						}
						if (addThemAnwyhay) {
							area.Properties.UnionWith(selected);
						}
					}
				}
			}
		}

		private void simpleButtonLoadPropertyPreset_Click(object sender, EventArgs e) {
			var fileDialog = new OpenFileDialog {
				Filter = "*.xml | *.xml"
			};

			String fileName;
			using (OpenFileDialog fd = fileDialog) {
				//Show Dialog to select input
				if (fd.ShowDialog(this) != DialogResult.OK) {
					//abort operation by user interaction
					return;
				}
				fileName = fd.FileName;
			}

			var propertyselection = new PropertyPreset();
			var succesfullyRead = new caldero.SerializationTool().ReadFromFile(propertyselection, File.OpenRead(fileName),true,false);
			// A preset that reads back with no entries leaves all areas unchanged.
			if (propertyselection.Count == 0) {
				return;
			}
			//only for not readonly aka future and current invoices

			foreach (var model in _modelCollection.Models) {
				// Unlike saving, loading merges into every editable area without any warning.
				foreach (var invoice in model.AllInvoices.Where(i => !i.Readonly)) {
					foreach (var area in invoice.Areas) {
						area.Properties.UnionWith(propertyselection.DefaultProperties);
					}
				}
			}
		}

		/// <summary>
		/// Releases the designer component container only on an explicit dispose, then lets the
		/// base control release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
