/*
 * Binds the position form's DevExpress parts grid and its cover-position grids to tables held by
 * WeldeLin.Get(), and handles loading, adding, deleting and invalid input for them. The form
 * fields gridName, currentRowIndex, currentColIndex and colName record the last clicked grid and
 * cell. Click handlers such as dataGridViewCoverManhole_CellClick set them, and the delete and
 * edit buttons read them. Each delete runs only when gridName names its own grid. After a manhole
 * parts load, refreshBauteilGrid must run again to lay out the grid's columns, and most DataError
 * handlers only show a message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using fennoNor;
using solvino;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using fenreNo;

namespace WeldeLin
{
	public partial class frmPositions : Form
	{

		/// <summary>
		/// Rebinds the parts grid to dtSchachtbauteile, then sets column order, visibility,
		/// captions, sort mode, read-only flags and grouping.
		/// </summary>
		private void refreshBauteilGrid()
		{
			// Clearing DataSource before assigning it makes the grid rebind even when the same
			// table instance is assigned again, so its columns follow the table's current schema.
			gridViewSchachtbauteile.GridControl.DataSource = null;
			gridViewSchachtbauteile.GridControl.DataSource = WeldeLin.Get().dtSchachtbauteile;
			// Columns["name"] yields null for a column the table lacks, and setting a property on
			// it then throws. Every column used without a null check must therefore exist in
			// dtSchachtbauteile.
			gridViewSchachtbauteile.Columns["text_unten"].VisibleIndex = 0;
			gridViewSchachtbauteile.Columns["hoehe"].VisibleIndex = 1;
			gridViewSchachtbauteile.Columns["nux"].VisibleIndex = 2;
			gridViewSchachtbauteile.Columns["nuy"].VisibleIndex = 3;
			gridViewSchachtbauteile.Columns["rohr_rohrartenProduktname"].VisibleIndex = 4;
			gridViewSchachtbauteile.Columns["ba_bauteilname"].VisibleIndex = 5;
			gridViewSchachtbauteile.Columns["material"].VisibleIndex = 6;
			gridViewSchachtbauteile.Columns["masse"].VisibleIndex = 7;
			gridViewSchachtbauteile.Columns["durchmesser"].VisibleIndex = 8;
			gridViewSchachtbauteile.Columns["herstellungsart"].VisibleIndex = 9;
			gridViewSchachtbauteile.Columns["nuit"].VisibleIndex = 10;
			gridViewSchachtbauteile.Columns["bauteilfarbe"].VisibleIndex = 11;
			gridViewSchachtbauteile.Columns["ba_sonderbauteil"].VisibleIndex = 12;
			gridViewSchachtbauteile.Columns["text_oben"].VisibleIndex = 13;
			gridViewSchachtbauteile.Columns["vorhanden"].VisibleIndex = 14;
			gridViewSchachtbauteile.Columns["einzelelement"].VisibleIndex = 15;
			gridViewSchachtbauteile.Columns["rohr_userData"].VisibleIndex = 16;
			gridViewSchachtbauteile.Columns["bauteilfarbe"].Visible = false;
			gridViewSchachtbauteile.Columns["text_oben"].Visible = false;
			gridViewSchachtbauteile.Columns["vorhanden"].Visible = false;
			gridViewSchachtbauteile.Columns["einzelelement"].Visible = false;
			gridViewSchachtbauteile.Columns["rohr_userData"].Visible = false;
			// These six columns may be absent from the table, so each is hidden only if present.
			if (gridViewSchachtbauteile.Columns["spezifische_eigenschaften"] != null)
			{
				gridViewSchachtbauteile.Columns["spezifische_eigenschaften"].Visible = false;
			}
			if (gridViewSchachtbauteile.Columns["einbauposition"] != null)
			{
				gridViewSchachtbauteile.Columns["einbauposition"].Visible = false;
			}
			if (gridViewSchachtbauteile.Columns["markierung"] != null)
			{
				gridViewSchachtbauteile.Columns["markierung"].Visible = false;
			}
			if (gridViewSchachtbauteile.Columns["nuibasis"] != null)
			{
				gridViewSchachtbauteile.Columns["nuibasis"].Visible = false;
			}
			if (gridViewSchachtbauteile.Columns["nuxbasis"] != null)
			{
				gridViewSchachtbauteile.Columns["nuxbasis"].Visible = false;
			}
			if (gridViewSchachtbauteile.Columns["nuybasis"] != null)
			{
				gridViewSchachtbauteile.Columns["nuybasis"].Visible = false;
			}
			gridViewSchachtbauteile.Columns["rohr_rohrartenProduktname"].Caption = "Produktart";
			gridViewSchachtbauteile.Columns["ba_bauteilname"].Caption = "Bauteilname";
			gridViewSchachtbauteile.Columns["material"].Caption = "Material";
			gridViewSchachtbauteile.Columns["masse"].Caption = "Masse";
			gridViewSchachtbauteile.Columns["hoehe"].Caption = "Höhe";
			gridViewSchachtbauteile.Columns["durchmesser"].Caption = "Durchmesser";
			gridViewSchachtbauteile.Columns["herstellungsart"].Caption = "Herstellungsart";
			gridViewSchachtbauteile.Columns["nuit"].Caption = "Stein";
			gridViewSchachtbauteile.Columns["nux"].Caption = "x-Position";
			gridViewSchachtbauteile.Columns["nuy"].Caption = "y-Position";
			gridViewSchachtbauteile.Columns["ba_sonderbauteil"].Caption = "Sonderbauteil";
			gridViewSchachtbauteile.Columns["rohr_rohrartenProduktname"].Width = 250;
			gridViewSchachtbauteile.Columns["text_unten"].Width = 50;
			// With Custom sort mode, the order of these columns comes from the view's
			// CustomColumnSort event, not from the default value comparison.
			gridViewSchachtbauteile.Columns["rohr_rohrartenProduktname"].SortMode = ColumnSortMode.Custom;
			gridViewSchachtbauteile.Columns["ba_bauteilname"].SortMode = ColumnSortMode.Custom;
			gridViewSchachtbauteile.Columns["material"].SortMode = ColumnSortMode.Custom;
			gridViewSchachtbauteile.Columns["masse"].SortMode = ColumnSortMode.Custom;
			gridViewSchachtbauteile.Columns["hoehe"].SortMode = ColumnSortMode.Custom;
			gridViewSchachtbauteile.Columns["durchmesser"].SortMode = ColumnSortMode.Custom;
			gridViewSchachtbauteile.Columns["herstellungsart"].SortMode = ColumnSortMode.Custom;
			gridViewSchachtbauteile.Columns["nuit"].SortMode = ColumnSortMode.Custom;
			gridViewSchachtbauteile.Columns["nux"].SortMode = ColumnSortMode.Custom;
			gridViewSchachtbauteile.Columns["nuy"].SortMode = ColumnSortMode.Custom;
			gridViewSchachtbauteile.Columns["text_unten"].SortMode = ColumnSortMode.Custom;
			// Of the visible columns, only hoehe, nux, nuy, text_unten and ba_sonderbauteil are
			// left editable.
			gridViewSchachtbauteile.Columns["rohr_rohrartenProduktname"].OptionsColumn.ReadOnly = true;
			gridViewSchachtbauteile.Columns["ba_bauteilname"].OptionsColumn.ReadOnly = true;
			gridViewSchachtbauteile.Columns["material"].OptionsColumn.ReadOnly = true;
			gridViewSchachtbauteile.Columns["masse"].OptionsColumn.ReadOnly = true;
			gridViewSchachtbauteile.Columns["durchmesser"].OptionsColumn.ReadOnly = true;
			gridViewSchachtbauteile.Columns["herstellungsart"].OptionsColumn.ReadOnly = true;
			gridViewSchachtbauteile.Columns["nuit"].OptionsColumn.ReadOnly = true;
			// Rows are grouped by ba_sonderbauteil in ascending order, which is why
			// buttonLoad_Click expands all groups after a reload.
			gridViewSchachtbauteile.Columns["ba_sonderbauteil"].GroupIndex = 0;
			gridViewSchachtbauteile.Columns["ba_sonderbauteil"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
		}

		/// <summary>
		/// Opens the part editor as a modal dialog on actPartRow, but only once testActivePartRow
		/// has passed.
		/// </summary>
		void buttonEdit_Click(object sender, EventArgs e)
		{
			if (testActivePartRow())
			{
				frmManholePartEditorDevEx f = new frmManholePartEditorDevEx(false,actPartRow);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Returns true only when gridName is non-empty and actPartRow is set. An empty gridName
		/// shows a hint to click the parts table, while a null row fails silently. Any non-empty
		/// gridName passes, including the names set by the cover grids.
		/// </summary>
		private bool testActivePartRow()
		{
			if (gridName == "")
			{
				garvotorMessageBox.ShowMessage("Bauteile-Tabelle anklicken", "Hinweis", new DialogResult[] { DialogResult.OK }, IconTypes.Information);
				return false;
			}
			else if (actPartRow == null)
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// Loads either the pipe list or the manhole parts table, depending on the selected tab;
		/// any other tab does nothing.
		/// </summary>
		void buttonLoad_Click(object sender, EventArgs e)
		{
			cmPositions.EndCurrentEdit(); // Werte vom TextFeld auf DataTable umsetzen

			if (tabControlPos.SelectedTab == tabPagePipe)
			{
				// Pipe data that has second-pipe entries is refused before any confirmation, and
				// nothing is replaced.
				if(clsPipeTools.hasSecondPipes())
				{
					garvotorMessageBox.ShowMessage("Achtung, Datensätze mit vorhandenen Rollen-Infos gefunden\nDie Daten können nicht in die Rohrtabelle geladen werden.\nBitte diesen Datensatz neu anlegen wegen neuer GUIDs!", "Achtung");
					return;
				}

				if (garvotorMessageBox.ShowMessage("Achtung: Es werden ALLE Rohrdaten aus der Zeichnung durch die Rohrliste ersetzt!" + System.Environment.NewLine + "Sollen die Daten aus der Rohrliste in die Zeichnung geladen werden?") == DialogResult.No)
				{
					return;
				}
				// A backup is saved before loadPipeTable replaces the drawing's pipe data.
				string fileName = WeldeLin.Get().saveBackUp(false);
				WeldeLin.Get().loadPipeTable(false, true);
				dv = new DataView(WeldeLin.Get().dtOptionsPipeList); // Datatable für Grid und filtern
				dataGridViewPipeList.DataSource = dv;
				// The grid now has a new DataView, so the material filter is applied to it again.
				setMaterialFilter();
			}
			else if (tabControlPos.SelectedTab == tabPageManHoleParts)
			{
				// Confirmation is asked only when the parts table already has rows; an empty table
				// is loaded without a prompt.
				if (WeldeLin.Get().dtSchachtbauteile.Rows.Count > 0)
				{
					if (garvotorMessageBox.ShowMessage("Die Schachtbauteile-Tabelle ist bereits mit Daten gefüllt\nSollen die Daten überschrieben werden?", "Abfrage", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage) == DialogResult.No)
					{
						return;
					}
				}
				WeldeLin.Get().loadManholePartsTable();
				refreshBauteilGrid();
				// Groups created by refreshBauteilGrid start collapsed, so all of them are
				// expanded to show the loaded parts.
				gridViewSchachtbauteile.ExpandAllGroups();
			}
		}

		/// <summary>
		/// Stores the material text shown before the user picks a new entry from the combo box.
		/// </summary>
		private void comboBoxMaterial_Click(object sender, EventArgs e)
		{
			oldEntryCombo = comboBoxMaterial.Text;
		}

		/// <summary>
		/// Adds a cover row with a new GUID. The TC_PositionAtObjects tables are then emptied for
		/// both Schacht and Haltung, which the manhole cover add does not do.
		/// </summary>
		private void buttonNewRowCover_Click(object sender, EventArgs e)
		{
			DataRow dr = WeldeLin.Get().dtCoverPositions.NewRow();
			dr["guid"] = Guid.NewGuid();

			WeldeLin.Get().dtCoverPositions.Rows.Add(dr);

			TC_PositionAtObjects.clearTables(sewerObjectType.Schacht);
			TC_PositionAtObjects.clearTables(sewerObjectType.Haltung);
		}

		private void buttonDelRowCover_Click(object sender, EventArgs e)
		{
			// currentRowIndex may belong to another grid, so the delete runs only when the
			// cover-position grid was the last one clicked.
			if (gridName != "dataGridViewCoverPositions") return;

			if (MessageBox.Show("Datensatz löschen?", "Abfrage", MessageBoxButtons.YesNo) == DialogResult.No) return;

			try
			{
				// currentRowIndex is a grid row index, so the row is taken through DefaultView,
				// the sorted order the grid shows. An out-of-range index is swallowed and the
				// delete does nothing.
				WeldeLin.Get().dtCoverPositions.Rows.Remove(WeldeLin.Get().dtCoverPositions.DefaultView[currentRowIndex].Row);
			}
			catch { }
		}


		private void buttonNewCoverManhole_Click(object sender, EventArgs e)
		{
			DataRow dr = WeldeLin.Get().dtCoverPositionsManhole.NewRow();
			dr["guid"] = Guid.NewGuid();
			WeldeLin.Get().dtCoverPositionsManhole.Rows.Add(dr);
		}

		private void buttonDelCoverManhole_Click(object sender, EventArgs e)
		{
			// The gate name is the one set by dataGridViewCoverManhole_CellClick.
			if (gridName != "dataGridViewCvPManhole") return;

			if (MessageBox.Show("Datensatz löschen?", "Abfrage", MessageBoxButtons.YesNo) == DialogResult.No) return;

			try
			{
				// As with the cover delete, the grid index is resolved through DefaultView, and an
				// out-of-range index is swallowed.
				WeldeLin.Get().dtCoverPositionsManhole.Rows.Remove(WeldeLin.Get().dtCoverPositionsManhole.DefaultView[currentRowIndex].Row);
			}
			catch { }
		}

		/// <summary>
		/// Records which manhole cover cell was clicked, for the delete button to use.
		/// </summary>
		private void dataGridViewCoverManhole_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// An empty grid returns early so CurrentCell is never read when no row exists.
			if (dataGridViewCoverManhole.Rows.Count == 0) return;
			gridName = "dataGridViewCvPManhole";
			currentRowIndex = dataGridViewCoverManhole.CurrentCell.RowIndex;
			currentColIndex = dataGridViewCoverManhole.CurrentCell.ColumnIndex;
			// colName keeps the first two characters of the header, so Substring(0, 2) throws on a
			// header shorter than two characters.
			colName = dataGridViewCoverManhole.CurrentCell.OwningColumn.HeaderText.Substring(0, 2);
		}

		/// <summary>
		/// Handling DataError replaces the grid's default error dialog with a short message, and
		/// the dialog result is not used.
		/// </summary>
		private void dataGridViewSoilPositions_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			DialogResult res = MessageBox.Show("Ungültige Eingabe!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		private void dataGridViewDrainSoilPositions_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			DialogResult res = MessageBox.Show("Ungültige Eingabe!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		private void dataGridViewCoverPos_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			DialogResult res = MessageBox.Show("Ungültige Eingabe!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		private void dataGridViewCoverManhole_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			DialogResult res = MessageBox.Show("Ungültige Eingabe!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		private void dataGridViewPipeList_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			DialogResult res = MessageBox.Show("Ungültige Eingabe!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		private void dataGridViewBranches_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			DialogResult res = MessageBox.Show("Ungültige Eingabe!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// This grid shows no message and writes 0 into the rejected cell instead; for example,
		/// typing "abc" into a numeric cell leaves 0 there.
		/// </summary>
		private void dataGridViewPositions_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			dataGridViewPositions[e.ColumnIndex, e.RowIndex].Value = 0;
		}

		/// <summary>
		/// Reports invalid input with the same message used by the other grids.
		/// </summary>
		private void dataGridViewManholeSteps_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			DialogResult res = MessageBox.Show("Ungültige Eingabe!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}
}
