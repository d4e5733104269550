/*
 * Shows an options panel that edits cross-section widths, the label text size and the global
 * horizon definitions, then writes them back to shared singletons. On load, the text boxes are
 * filled from dynamicCrossProfile and the grid is bound to horizonTools' global horizon
 * definitions. An unbound "Typ" column maps to and from each row's Horizonttyp through
 * macroManager. The order is fixed: XctrlOptionen_Load calls setDataSources, which calls
 * setGridStyle, which calls setStandardHorizonType. OK commits the grid edit, stores the parsed
 * numbers, reloads the horizons from the display array and closes the hosting form.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using TallaZo;
using solsaBex;
using zendeRa;
using static zendeRa.lineSegment;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace quaveNia
{
	public class XctrlOptionen : XtraUserControl
	{
		private IContainer components;

		private DevExpress.XtraLayout.LayoutControl layoutControl1;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private SimpleButton but_OK;

		private TextEdit tb_TextgroessePunktbeschriftung;

		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroupOptionen;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupProjektuebergreifend;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupHorizontdefinitionen;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAndereEinstellungen;

		private DevExpress.XtraLayout.LayoutControlItem lc_TextgroessePunktbeschriftung_tb;

		private DevExpress.XtraLayout.LayoutControlItem lc_OK_but;

		private TextEdit tb_BreiteRechts;

		private TextEdit tb_BreiteLinks;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupProjektintern;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;

		private DevExpress.XtraLayout.LayoutControlItem lc_BreiteRechts_tb;

		private DevExpress.XtraLayout.LayoutControlItem lc_BreiteLinks_tb;

		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;

		private DevExpress.XtraGrid.GridControl gridControl_Horizonte;

		public GridView gridView_Horizonte;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private DevExpress.XtraEditors.SimpleButton simpleButtonSaveHorizons;

		private DevExpress.XtraEditors.SimpleButton simpleButtonLoadHorizons;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

		private SimpleButton simpleButtonCancel;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		private DevExpress.XtraEditors.CheckEdit checkEditVisibleAll;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		
        /// <summary>
        /// Editor for the "Horizonttypname" column. The same instance is cleared and refilled by
        /// setStandardHorizonType every time a row's Horizonttyp changes.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox standardHorizonCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();

		public XctrlOptionen()
		{
			InitializeComponent();
			// Runs after InitializeComponent, because the buttons only exist from then on.
			setImages();
		}

		/// <summary>
		/// Takes 24x24 images from the shared image manager; the OK button and the save-horizons
		/// button use the same "save" image.
		/// </summary>
		public void setImages()
        {
            simpleButtonLoadHorizons.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("add", true, 24, 24);
            simpleButtonSaveHorizons.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("save", true, 24, 24);
            but_OK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("save", true, 24, 24);
            simpleButtonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("remove", true, 24, 24);
        }

		/// <summary>
		/// Clears DisplayArray before the grid is bound. The checkbox starts checked, so restoring
		/// a false allVisible raises CheckedChanged, and setVisibleAll then sets Visible to false
		/// on every row.
		/// </summary>
		private void XctrlOptionen_Load(object sender, EventArgs e)
		{
			horizonTools._Instance.DisplayArray = null;
			setDataSources();
			checkEditVisibleAll.Checked = MainForm._Instance.allVisible;
		}

		/// <summary>
		/// The text size box is set twice; the second assignment from _TextSizeGraficSaved is the
		/// one that stays visible.
		/// </summary>
		public void setDataSources()
		{
			tb_TextgroessePunktbeschriftung.Text = dynamicCrossProfile._Instance._TextSizeGrafic.ToString();

			gridControl_Horizonte.DataSource = horizonTools._Instance._globalHorizonDefinitions;
			// Adds the unbound "Typ" column, whose values come from
			// gridView_Horizonte_CustomUnboundColumnData. It must exist before setGridStyle,
			// because setStandardHorizonType reads its cells and sets its editor.
			gridView_Horizonte.Columns.AddVisible("Horizonttypname", "Typ").UnboundType = UnboundColumnType.String;
			
			tb_TextgroessePunktbeschriftung.Text = dynamicCrossProfile._Instance._TextSizeGraficSaved.ToString();
			tb_BreiteLinks.Text = dynamicCrossProfile._Instance._BreiteLinks.ToString();
			tb_BreiteRechts.Text = dynamicCrossProfile._Instance._BreiteRechts.ToString();

            setGridStyle();
		}

		/// <summary>
		/// Fills the combo with every key of horizonTypeDict, then removes each type already used
		/// by a row. "Unbekannt" and "Undefiniert" are never removed. Example: keys A, B, C with
		/// one row of type B leaves A and C in the combo.
		/// </summary>
		private void setStandardHorizonType()
		{
			standardHorizonCombo.BeginInit();
			standardHorizonCombo.Items.Clear();
			foreach (string key in macroManager.horizonTypeDict.Keys)
			{
				int item = standardHorizonCombo.Items.Add(key);
			}
			// Walks the items backwards so that RemoveAt does not shift items that have not been
			// checked yet.
			for (int j = standardHorizonCombo.Items.Count - 1; j >= 0; j--)
			{
				for (int i = 0; i < gridView_Horizonte.DataRowCount; i++)
				{
					string rowTypeName = gridView_Horizonte.GetRowCellValue(i, "Horizonttypname").ToString().Trim();
					if (rowTypeName != "Unbekannt" && rowTypeName != "Undefiniert" && standardHorizonCombo.Items[j].ToString().Trim() == rowTypeName)
					{
						standardHorizonCombo.Items.RemoveAt(j);
						break;
					}
				}
			}
			standardHorizonCombo.EndInit();
			gridView_Horizonte.Columns["Horizonttypname"].ColumnEdit = standardHorizonCombo;
		}

		/// <summary>
		/// Arranges the bound columns by field name and attaches a colour editor to VisibleColor.
		/// The raw Horizonttyp column is hidden, because the type is edited through the unbound
		/// "Typ" column. After that it fills the type combo and the computed point names.
		/// </summary>
		private void setGridStyle()
		{
            DevExpress.XtraEditors.Repository.RepositoryItemColorEdit colorEdit = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();

            // The colour editor is registered in the grid's repository so that the grid owns it
            // alongside the column.
            int i = gridControl_Horizonte.RepositoryItems.Add(colorEdit);
            gridView_Horizonte.Columns["VisibleColor"].ColumnEdit = colorEdit;
            gridView_Horizonte.Columns["Visible"].Visible = true;
            gridView_Horizonte.Columns["Visible"].Caption = "Sichtbar";
            gridView_Horizonte.Columns["Visible"].VisibleIndex = 1;
            gridView_Horizonte.Columns["TypeID"].Visible = false;
            gridView_Horizonte.Columns["Punktkennziffer"].Caption = "Ziffer";
            gridView_Horizonte.Columns["Punktkennziffer"].Width = 10;
            gridView_Horizonte.Columns["Punktkennziffer"].VisibleIndex = 2;
            gridView_Horizonte.Columns["Entwurfcode"].Caption = "Kurzbez.";
            gridView_Horizonte.Columns["Entwurfcode"].VisibleIndex = 3;
            gridView_Horizonte.Columns["VisibleColor"].Caption = "gewählte Farbe";
            gridView_Horizonte.Columns["VisibleColor"].Width = 20;
            gridView_Horizonte.Columns["VisibleColor"].VisibleIndex = 4;
            gridView_Horizonte.Columns["VisibleTxt"].Caption = "sichtbar";
            gridView_Horizonte.Columns["VisibleTxt"].Width = 10;
            gridView_Horizonte.Columns["VisibleTxt"].VisibleIndex = 5;
            gridView_Horizonte.Columns["NameCalc"].Caption = "Punktart";
            gridView_Horizonte.Columns["NameCalc"].OptionsColumn.ReadOnly = true;
            gridView_Horizonte.Columns["NameCalc"].VisibleIndex = 6;
            gridView_Horizonte.Columns["Horizonttyp"].Caption = "Typ";
            gridView_Horizonte.Columns["Horizonttyp"].Width = 35;
            gridView_Horizonte.Columns["Horizonttyp"].VisibleIndex = 7;
            gridView_Horizonte.Columns["Horizonttyp"].Visible = false;

            setStandardHorizonType();

			gridView_Horizonte.OptionsSelection.MultiSelect = true;

			// For each DGM horizon with an empty Herkunft, the first row whose Punktkennziffer
			// string equals the horizon's Kennziffer gets the horizon name in NameCalc. Rows that
			// match no horizon keep their current NameCalc.
			List<isl_interface_dgmHorizon>.Enumerator enumerator = InterfaceModuleDGM._Instance.IF_GetHorizonList().GetEnumerator();
			while (enumerator.MoveNext())
			{
				isl_interface_dgmHorizon current = enumerator.Current;
				for (int rowHandle = 0; rowHandle < gridView_Horizonte.DataRowCount; rowHandle++)
				{
					if (gridView_Horizonte.GetRowCellValue(rowHandle, "Punktkennziffer").ToString() == current.IF_GetPropertyKennziffer() && current.IF_GetPropertyHerkunft() == "")
					{
						gridView_Horizonte.SetRowCellValue(rowHandle, "NameCalc", current.IF_GetPropertyName());
						break;
					}
				}
			}
			// Rows left without a point name are marked not visible. The CellValueChanged raised
			// by this write does nothing more, because its handler needs a non-empty NameCalc.
			for (int j = 0; j < gridView_Horizonte.DataRowCount; j++)
			{
				if (gridView_Horizonte.GetRowCellValue(j, "NameCalc").ToString().Trim() == "")
				{
					gridView_Horizonte.SetRowCellValue(j, "VisibleTxt", false);
				}
			}
		}

		/// <summary>
		/// Closes only a direct parent that is an XtraForm; under any other parent nothing happens.
		/// </summary>
		public void CloseDialog()
		{
			if (base.Parent is XtraForm)
			{
				(base.Parent as XtraForm).Close();
			}
		}

		/// <summary>
		/// Ends and commits the cell being edited, so that the focused row's value reaches the data
		/// source before the reload below.
		/// </summary>
		private void but_OK_Click(object sender, EventArgs e)
		{
			if (gridView_Horizonte.FocusedRowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
			{
				gridView_Horizonte.CloseEditor();
				bool focusedRowUpdated = gridView_Horizonte.UpdateCurrentRow();
			}
			// Each box is parsed on its own with the current culture. An empty or unparsable text
			// keeps the previous value. Any exception while storing is swallowed, so the reload
			// and the closing still run.
			try
			{
				if (!string.IsNullOrEmpty(tb_TextgroessePunktbeschriftung.Text))
				{
					double textSize = 0.0;
					if (double.TryParse(tb_TextgroessePunktbeschriftung.Text, out textSize))
					{
						dynamicCrossProfile._Instance._TextSizeGraficSaved = textSize;
					}
				}
				if (!string.IsNullOrEmpty(tb_BreiteLinks.Text))
				{
					double widthLeft = 0.0;
					if (double.TryParse(tb_BreiteLinks.Text, out widthLeft))
					{
						dynamicCrossProfile._Instance._BreiteLinks = widthLeft;
					}
				}
				if (!string.IsNullOrEmpty(tb_BreiteRechts.Text))
				{
					double widthRight = 0.0;
					if (double.TryParse(tb_BreiteRechts.Text, out widthRight))
					{
						dynamicCrossProfile._Instance._BreiteRechts = widthRight;
					}
				}
			}
			catch
			{
			}
			// Commits the current row again, then rebuilds the horizons from the display array
			// before the dialog closes.
			bool rowUpdated = gridView_Horizonte.UpdateCurrentRow();
			horizonTools._Instance.reloadHorizonsFromDisplayArray();
			CloseDialog();
		}

		private void but_Cancel_Click(object sender, EventArgs e)
		{
			CloseDialog();
		}

		/// <summary>
		/// Clearing the bad text raises this handler again, and that nested call clears the errors
		/// and returns at length 0. SetError runs afterwards, so the message stays. ClearErrors
		/// also removes an error shown on the right-width box.
		/// </summary>
		private void tb_BreiteLinks_TextChanged(object sender, EventArgs e)
		{
			dxErrorProvider.ClearErrors();
			double result = 0.0;
			if (tb_BreiteLinks.Text.Length > 0 && !double.TryParse(tb_BreiteLinks.Text, out result))
			{
				tb_BreiteLinks.Text = string.Empty;
				dxErrorProvider.SetError(tb_BreiteLinks, "Konnte nicht konvertiert werden");
			}
		}

		/// <summary>
		/// Works like the left-width handler: bad text is erased first, then the error is set. Any
		/// error on the left-width box is cleared as well.
		/// </summary>
		private void tb_BreiteRechts_TextChanged(object sender, EventArgs e)
		{
			dxErrorProvider.ClearErrors();
			double result = 0.0;
			if (tb_BreiteRechts.Text.Length > 0 && !double.TryParse(tb_BreiteRechts.Text, out result))
			{
				tb_BreiteRechts.Text = string.Empty;
				dxErrorProvider.SetError(tb_BreiteRechts, "Konnte nicht konvertiert werden");
			}
		}

        /// <summary>
        /// Picking a value in "Typ" writes Horizonttyp through the unbound setter, which raises
        /// this event for Horizonttyp and rebuilds the combo. A VisibleTxt change is copied into
        /// Visible and opens the point edit dock, but only for rows that have a point name.
        /// </summary>
        private void gridView_Horizonte_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.Column == gridView_Horizonte.Columns["Horizonttyp"])
            {
                setStandardHorizonType();
                return;
            }
            if (e.Column == gridView_Horizonte.Columns["VisibleTxt"])
            {
                if (grid.GetRowCellValue(e.RowHandle, grid.Columns["NameCalc"]).ToString().Trim() != "")
                {
                    grid.SetRowCellValue(e.RowHandle, grid.Columns["Visible"], (bool)grid.GetRowCellValue(e.RowHandle, grid.Columns["VisibleTxt"]));
                    MainForm._Instance.openPointEditDockControl();
                }

            }
        }

        /// <summary>
        /// Loads the definitions into the global collection and rebinds the grid to it.
        /// </summary>
        private void simpleButtonLoadHorizons_Click(object sender, EventArgs e)
        {
            horizonTools._Instance.loadHorizonDefinition();
            gridControl_Horizonte.DataSource = horizonTools._Instance._globalHorizonDefinitions;
        }

        /// <summary>
        /// On failure, the error text returned by saveHorizonDefinition is shown in a message box.
        /// </summary>
        private void simpleButtonSaveHorizons_Click(object sender, EventArgs e)
        {

            string saveErrors = "";
            if (!horizonTools._Instance.saveHorizonDefinition(out saveErrors))
            {
                DialogResult result = MessageBox.Show("MakerError: " + saveErrors);

            }
        }

        /// <summary>
        /// On a set, the chosen type string is converted to a horizon type and stored in
        /// Horizonttyp of the row for that list index. On a get, the stored Horizonttyp is
        /// converted back to its display string.
        /// </summary>
        private void gridView_Horizonte_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Column.FieldName == "Horizonttypname")
            {
                if (e.IsSetData)
                {
                    view.SetRowCellValue(view.GetRowHandle(e.ListSourceRowIndex), "Horizonttyp", macroManager._Instance.getHorizonTypeByString(e.Value.ToString()));
                }
                else if (e.IsGetData)
                {
                    e.Value = macroManager._Instance.getStringByHorizonType((GARVOTOR_horizonType)view.GetListSourceRowCellValue(e.ListSourceRowIndex, "Horizonttyp"));
                }
            }
        }

        private void gridView_Horizonte_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
        }

        /// <summary>
        /// setVisibleAll returns its argument, so allVisible always ends up equal to the checkbox
        /// state.
        /// </summary>
        private void checkEditVisibleAll_CheckedChanged(object sender, EventArgs e)
        {
            MainForm._Instance.allVisible = setVisibleAll(checkEditVisibleAll.Checked);    
        }

        /// <summary>
        /// Writes Visible directly on every data row, including rows without a point name. The
        /// CellValueChanged raised for Visible is ignored by its handler.
        /// </summary>
        private bool setVisibleAll(bool visibility)
        {
            for (int i = 0; i < gridView_Horizonte.DataRowCount; i++)
            {
                gridView_Horizonte.SetRowCellValue(i, "Visible", visibility);                
            }

            return visibility;
        }

        /// <summary>
        /// Disposes the component container, which holds dxErrorProvider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tabs: the grid with load and save buttons on the cross-project tab, and the
        /// widths and text size on the project tab. It also wires every event handler and sets the
        /// defaults, a text size of "1" and a checked visibility box.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            checkEditVisibleAll = new DevExpress.XtraEditors.CheckEdit();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonSaveHorizons = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonLoadHorizons = new DevExpress.XtraEditors.SimpleButton();
            gridControl_Horizonte = new DevExpress.XtraGrid.GridControl();
            gridView_Horizonte = new DevExpress.XtraGrid.Views.Grid.GridView();
            tb_BreiteRechts = new DevExpress.XtraEditors.TextEdit();
            tb_BreiteLinks = new DevExpress.XtraEditors.TextEdit();
            but_OK = new DevExpress.XtraEditors.SimpleButton();
            tb_TextgroessePunktbeschriftung = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroupOptionen = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroupProjektuebergreifend = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupHorizontdefinitionen = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupProjektintern = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_BreiteRechts_tb = new DevExpress.XtraLayout.LayoutControlItem();
            lc_BreiteLinks_tb = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupAndereEinstellungen = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_TextgroessePunktbeschriftung_tb = new DevExpress.XtraLayout.LayoutControlItem();
            lc_OK_but = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditVisibleAll.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Horizonte).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Horizonte).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tb_BreiteRechts.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tb_BreiteLinks.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tb_TextgroessePunktbeschriftung.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroupOptionen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupProjektuebergreifend).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupHorizontdefinitionen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupProjektintern).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_BreiteRechts_tb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_BreiteLinks_tb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAndereEinstellungen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_TextgroessePunktbeschriftung_tb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_OK_but).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProvider).BeginInit();
            SuspendLayout();
            // layoutControl1
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(checkEditVisibleAll);
            layoutControl1.Controls.Add(simpleButtonCancel);
            layoutControl1.Controls.Add(simpleButtonSaveHorizons);
            layoutControl1.Controls.Add(simpleButtonLoadHorizons);
            layoutControl1.Controls.Add(gridControl_Horizonte);
            layoutControl1.Controls.Add(tb_BreiteRechts);
            layoutControl1.Controls.Add(tb_BreiteLinks);
            layoutControl1.Controls.Add(but_OK);
            layoutControl1.Controls.Add(tb_TextgroessePunktbeschriftung);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Margin = new Padding(3, 4, 3, 4);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(605, 157, 250, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(856, 633);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // checkEditVisibleAll
            checkEditVisibleAll.EditValue = true;
            checkEditVisibleAll.Location = new System.Drawing.Point(10, 472);
            checkEditVisibleAll.Margin = new Padding(3, 4, 3, 4);
            checkEditVisibleAll.Name = "checkEditVisibleAll";
            checkEditVisibleAll.Properties.Caption = "Alle Horizonte sichtbar";
            checkEditVisibleAll.Size = new System.Drawing.Size(832, 24);
            checkEditVisibleAll.StyleController = layoutControl1;
            checkEditVisibleAll.TabIndex = 29;
            checkEditVisibleAll.CheckedChanged += new EventHandler(checkEditVisibleAll_CheckedChanged);
            // simpleButtonCancel
            simpleButtonCancel.Location = new System.Drawing.Point(358, 495);
            simpleButtonCancel.Margin = new Padding(3, 4, 3, 4);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(414, 27);
            simpleButtonCancel.StyleController = layoutControl1;
            simpleButtonCancel.TabIndex = 28;
            simpleButtonCancel.Text = "Abbrechen";
            simpleButtonCancel.Click += new EventHandler(but_Cancel_Click);
            // simpleButtonSaveHorizons
            simpleButtonSaveHorizons.Location = new System.Drawing.Point(430, 90);
            simpleButtonSaveHorizons.Margin = new Padding(3, 4, 3, 4);
            simpleButtonSaveHorizons.Name = "simpleButtonSaveHorizons";
            simpleButtonSaveHorizons.Size = new System.Drawing.Size(390, 27);
            simpleButtonSaveHorizons.StyleController = layoutControl1;
            simpleButtonSaveHorizons.TabIndex = 27;
            simpleButtonSaveHorizons.Text = "Horizontdefinitionen speichern";
            simpleButtonSaveHorizons.Click += new EventHandler(simpleButtonSaveHorizons_Click);
            // simpleButtonLoadHorizons
            simpleButtonLoadHorizons.Location = new System.Drawing.Point(36, 90);
            simpleButtonLoadHorizons.Margin = new Padding(3, 4, 3, 4);
            simpleButtonLoadHorizons.Name = "simpleButtonLoadHorizons";
            simpleButtonLoadHorizons.Size = new System.Drawing.Size(390, 27);
            simpleButtonLoadHorizons.StyleController = layoutControl1;
            simpleButtonLoadHorizons.TabIndex = 26;
            simpleButtonLoadHorizons.Text = "Horizontdefinitionen laden";
            simpleButtonLoadHorizons.Click += new EventHandler(simpleButtonLoadHorizons_Click);
            // gridControl_Horizonte
            gridControl_Horizonte.EmbeddedNavigator.Margin = new Padding(3, 5, 3, 5);
            gridControl_Horizonte.Location = new System.Drawing.Point(36, 121);
            gridControl_Horizonte.MainView = gridView_Horizonte;
            gridControl_Horizonte.Margin = new Padding(3, 4, 3, 4);
            gridControl_Horizonte.Name = "gridControl_Horizonte";
            gridControl_Horizonte.Size = new System.Drawing.Size(653, 348);
            gridControl_Horizonte.TabIndex = 25;
            gridControl_Horizonte.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Horizonte });
            // gridView_Horizonte
            gridView_Horizonte.DetailHeight = 431;
            gridView_Horizonte.GridControl = gridControl_Horizonte;
            gridView_Horizonte.Name = "gridView_Horizonte";
            gridView_Horizonte.OptionsView.ShowGroupPanel = false;
            gridView_Horizonte.CustomRowCellEdit += new CustomRowCellEditEventHandler(gridView_Horizonte_CustomRowCellEdit);
            gridView_Horizonte.CellValueChanged += new CellValueChangedEventHandler(gridView_Horizonte_CellValueChanged);
            gridView_Horizonte.CustomUnboundColumnData += new CustomColumnDataEventHandler(gridView_Horizonte_CustomUnboundColumnData);
            // tb_BreiteRechts
            tb_BreiteRechts.Location = new System.Drawing.Point(252, 116);
            tb_BreiteRechts.Margin = new Padding(3, 4, 3, 4);
            tb_BreiteRechts.Name = "tb_BreiteRechts";
            tb_BreiteRechts.Size = new System.Drawing.Size(568, 22);
            tb_BreiteRechts.StyleController = layoutControl1;
            tb_BreiteRechts.TabIndex = 19;
            tb_BreiteRechts.TextChanged += new EventHandler(tb_BreiteRechts_TextChanged);
            // tb_BreiteLinks
            tb_BreiteLinks.Location = new System.Drawing.Point(252, 90);
            tb_BreiteLinks.Margin = new Padding(3, 4, 3, 4);
            tb_BreiteLinks.Name = "tb_BreiteLinks";
            tb_BreiteLinks.Size = new System.Drawing.Size(568, 22);
            tb_BreiteLinks.StyleController = layoutControl1;
            tb_BreiteLinks.TabIndex = 18;
            tb_BreiteLinks.TextChanged += new EventHandler(tb_BreiteLinks_TextChanged);
            // but_OK
            but_OK.Location = new System.Drawing.Point(10, 495);
            but_OK.Margin = new Padding(3, 4, 3, 4);
            but_OK.Name = "but_OK";
            but_OK.Size = new System.Drawing.Size(414, 27);
            but_OK.StyleController = layoutControl1;
            but_OK.TabIndex = 9;
            but_OK.Text = "OK";
            but_OK.Click += new EventHandler(but_OK_Click);
            // tb_TextgroessePunktbeschriftung
            tb_TextgroessePunktbeschriftung.EditValue = "1";
            tb_TextgroessePunktbeschriftung.Location = new System.Drawing.Point(252, 192);
            tb_TextgroessePunktbeschriftung.Margin = new Padding(3, 4, 3, 4);
            tb_TextgroessePunktbeschriftung.Name = "tb_TextgroessePunktbeschriftung";
            tb_TextgroessePunktbeschriftung.Size = new System.Drawing.Size(568, 22);
            tb_TextgroessePunktbeschriftung.StyleController = layoutControl1;
            tb_TextgroessePunktbeschriftung.TabIndex = 8;
            // layoutControlGroup1
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { tabbedControlGroupOptionen, lc_OK_but, layoutControlItem2, layoutControlItem5 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(856, 633);
            layoutControlGroup1.TextVisible = false;
            // tabbedControlGroupOptionen
            tabbedControlGroupOptionen.CustomizationFormText = "Optionen";
            tabbedControlGroupOptionen.Location = new System.Drawing.Point(0, 0);
            tabbedControlGroupOptionen.Name = "tabbedControlGroupOptionen";
            tabbedControlGroupOptionen.SelectedTabPage = layoutControlGroupProjektuebergreifend;
            tabbedControlGroupOptionen.Size = new System.Drawing.Size(836, 554);
            tabbedControlGroupOptionen.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupProjektuebergreifend, layoutControlGroupProjektintern });
            // layoutControlGroupProjektuebergreifend
            layoutControlGroupProjektuebergreifend.CustomizationFormText = "Projektübergreifend";
            layoutControlGroupProjektuebergreifend.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupHorizontdefinitionen });
            layoutControlGroupProjektuebergreifend.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupProjektuebergreifend.Name = "layoutControlGroupProjektuebergreifend";
            layoutControlGroupProjektuebergreifend.Size = new System.Drawing.Size(812, 502);
            layoutControlGroupProjektuebergreifend.Text = "Projektübergreifend";
            // layoutControlGroupHorizontdefinitionen
            layoutControlGroupHorizontdefinitionen.CustomizationFormText = "Horizontdefinitionen";
            layoutControlGroupHorizontdefinitionen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem3, layoutControlItem4 });
            layoutControlGroupHorizontdefinitionen.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupHorizontdefinitionen.Name = "layoutControlGroupHorizontdefinitionen";
            layoutControlGroupHorizontdefinitionen.Size = new System.Drawing.Size(812, 502);
            layoutControlGroupHorizontdefinitionen.Text = "Horizontdefinitionen";
            // layoutControlItem1
            layoutControlItem1.Control = gridControl_Horizonte;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(0, 31);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(788, 421);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // layoutControlItem3
            layoutControlItem3.Control = simpleButtonLoadHorizons;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(394, 31);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // layoutControlItem4
            layoutControlItem4.Control = simpleButtonSaveHorizons;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new System.Drawing.Point(394, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(394, 31);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // layoutControlGroupProjektintern
            layoutControlGroupProjektintern.CustomizationFormText = "Projektintern";
            layoutControlGroupProjektintern.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem2, layoutControlGroup10, layoutControlGroupAndereEinstellungen });
            layoutControlGroupProjektintern.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupProjektintern.Name = "layoutControlGroupProjektintern";
            layoutControlGroupProjektintern.Size = new System.Drawing.Size(812, 502);
            layoutControlGroupProjektintern.Text = "Projektintern";
            // emptySpaceItem2
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            emptySpaceItem2.Location = new System.Drawing.Point(0, 178);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(812, 324);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // layoutControlGroup10
            layoutControlGroup10.CustomizationFormText = "Querschnittsbreite";
            layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lc_BreiteRechts_tb, lc_BreiteLinks_tb });
            layoutControlGroup10.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup10.Name = "layoutControlGroup10";
            layoutControlGroup10.Size = new System.Drawing.Size(812, 102);
            layoutControlGroup10.Text = "Querschnittsbreite";
            // lc_BreiteRechts_tb
            lc_BreiteRechts_tb.Control = tb_BreiteRechts;
            lc_BreiteRechts_tb.CustomizationFormText = "Breite rechts";
            lc_BreiteRechts_tb.Location = new System.Drawing.Point(0, 26);
            lc_BreiteRechts_tb.Name = "lc_BreiteRechts_tb";
            lc_BreiteRechts_tb.Size = new System.Drawing.Size(788, 26);
            lc_BreiteRechts_tb.Text = "Breite rechts";
            lc_BreiteRechts_tb.TextSize = new System.Drawing.Size(204, 16);
            // lc_BreiteLinks_tb
            lc_BreiteLinks_tb.Control = tb_BreiteLinks;
            lc_BreiteLinks_tb.CustomizationFormText = "Breite links";
            lc_BreiteLinks_tb.Location = new System.Drawing.Point(0, 0);
            lc_BreiteLinks_tb.Name = "lc_BreiteLinks_tb";
            lc_BreiteLinks_tb.Size = new System.Drawing.Size(788, 26);
            lc_BreiteLinks_tb.Text = "Breite links";
            lc_BreiteLinks_tb.TextSize = new System.Drawing.Size(204, 16);
            // layoutControlGroupAndereEinstellungen
            layoutControlGroupAndereEinstellungen.CustomizationFormText = "Andere Einstellungen";
            layoutControlGroupAndereEinstellungen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lc_TextgroessePunktbeschriftung_tb });
            layoutControlGroupAndereEinstellungen.Location = new System.Drawing.Point(0, 102);
            layoutControlGroupAndereEinstellungen.Name = "layoutControlGroupAndereEinstellungen";
            layoutControlGroupAndereEinstellungen.Size = new System.Drawing.Size(812, 76);
            layoutControlGroupAndereEinstellungen.Text = "Andere Einstellungen";
            // lc_TextgroessePunktbeschriftung_tb
            lc_TextgroessePunktbeschriftung_tb.Control = tb_TextgroessePunktbeschriftung;
            lc_TextgroessePunktbeschriftung_tb.CustomizationFormText = "Textgröße Punktbeschriftung";
            lc_TextgroessePunktbeschriftung_tb.Location = new System.Drawing.Point(0, 0);
            lc_TextgroessePunktbeschriftung_tb.Name = "lc_TextgroessePunktbeschriftung_tb";
            lc_TextgroessePunktbeschriftung_tb.Size = new System.Drawing.Size(788, 26);
            lc_TextgroessePunktbeschriftung_tb.Text = "Textgröße der Punktbeschriftung";
            lc_TextgroessePunktbeschriftung_tb.TextSize = new System.Drawing.Size(204, 16);
            // lc_OK_but
            lc_OK_but.Control = but_OK;
            lc_OK_but.CustomizationFormText = "OK-Button";
            lc_OK_but.Location = new System.Drawing.Point(0, 582);
            lc_OK_but.Name = "lc_OK_but";
            lc_OK_but.Size = new System.Drawing.Size(418, 31);
            lc_OK_but.TextSize = new System.Drawing.Size(0, 0);
            lc_OK_but.TextVisible = false;
            // layoutControlItem2
            layoutControlItem2.Control = simpleButtonCancel;
            layoutControlItem2.Location = new System.Drawing.Point(418, 582);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(418, 31);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // layoutControlItem5
            layoutControlItem5.Control = checkEditVisibleAll;
            layoutControlItem5.Location = new System.Drawing.Point(0, 554);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(836, 28);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // dxErrorProvider
            dxErrorProvider.ContainerControl = this;
            // XctrlOptionen
            AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Margin = new Padding(3, 4, 3, 4);
            MinimumSize = new System.Drawing.Size(528, 523);
            Name = "XctrlOptionen";
            Size = new System.Drawing.Size(1027, 760);
            Load += new EventHandler(XctrlOptionen_Load);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEditVisibleAll.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Horizonte).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Horizonte).EndInit();
            ((System.ComponentModel.ISupportInitialize)tb_BreiteRechts.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tb_BreiteLinks.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tb_TextgroessePunktbeschriftung.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroupOptionen).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupProjektuebergreifend).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupHorizontdefinitionen).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupProjektintern).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup10).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_BreiteRechts_tb).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_BreiteLinks_tb).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAndereEinstellungen).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_TextgroessePunktbeschriftung_tb).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_OK_but).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProvider).EndInit();
            ResumeLayout(false);
        }
    }
}
