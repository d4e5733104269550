/*
 * Shows object position data in one read-only-structured grid per tab and lets the user assign a
 * position string to selected cells. setValues asks TC_PositionAtObjects to build its data set,
 * then setData binds one table per grid through a new DataView, styles key columns and renames
 * captions, and setGridSize fits the columns. The filter and clear-filter buttons change the
 * filter through TC_PositionAtObjects and then rebind and resize every grid, not only the one on
 * their tab. SetOZ and the clipboard paste on the connections grid write into the bound rows
 * through the grid views.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using fenreNo;

namespace WeldeLin
{
    public partial class xctrlPositionAtObjects: XtraUserControl
    {
        DataView manholeView = new DataView();
        DataView pipeView = new DataView();
        DataView connView = new DataView();
        DataView manholeConnView = new DataView();
        DataView partView = new DataView();
        DataView layerView = new DataView();

        /// <summary>
        /// InitializeComponent has to run first because setIcons uses the buttons it creates.
        /// </summary>
        public xctrlPositionAtObjects()
        {
            InitializeComponent();

            setIcons();
        }

        private void setIcons()
        {
            // Only the two Schächte tab buttons get 24x24 images from the image management
            // singleton; the other filter buttons keep their text only.
            but_Filter.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("setFilter", true, 24, 24);
            but_DelFilter.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("delFilter", true, 24, 24);
        }

        /// <summary>
        /// SetValues must run before setData because setData reads tables from
        /// TC_PositionAtObjects.GetDataSet(); setGridSize runs after binding so best fit measures
        /// the loaded values.
        /// </summary>
        public void setValues()
        {
            TC_PositionAtObjects.SetValues();

            setData();
            setGridSize();
        }

        private void setData()
        {
            // The second argument names the column that is painted grey and made read-only in that
            // grid; it must exist in the table.
            setData(gridViewSchaechte, "sl_haltungspunkt", "Schaechtebagger", manholeView);
            setData(gridViewHaltungen, "sl_haltung", "Schaechtebagger", pipeView);
            setData(gridViewAnschluesse, "Anschlussleitung", "Leitungsbagger", connView);
            setData(gridViewSchaechteAnschl, "Anschlussleitung_Haltungspunkt", "Schaechtebagger", manholeConnView);
            setData(gridViewBauteile, "Schachtbauteile", "Schaechtebagger", partView);
            setData(gridViewBodenschichten, "Bodenschichten-Längen", "sichtebene", layerView);

            // The layer grid is grouped by Schaechtebagger, sorted descending by it and ascending
            // by sichtebene within each group; ExpandAllGroups runs after grouping so every row is
            // shown.
            gridViewBodenschichten.Columns["Schaechtebagger"].GroupIndex = 0;
            gridViewBodenschichten.Columns["Schaechtebagger"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            gridViewBodenschichten.Columns["sichtebene"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            gridViewBodenschichten.ExpandAllGroups();

            // Columns whose Name contains digits get visible positions 2, 3, 4 … in collection
            // order; for example three such columns land at 2, 3 and 4, after the first two.
            int i = 2;
            foreach (GridColumn c in gridViewAnschluesse.Columns)
            {
                if (talneRa.dataFunctions.ContainsNumbers(c.Name))
                {
                    c.VisibleIndex = i++;
                }
            }

            // Captions can only be renamed after binding, since the grid columns are created from
            // the table's columns.
            changeComponentsName(gridViewBauteile);
            changeLayerName(gridViewBodenschichten);
            fixFirstColumn();
        }

        private void setData(GridView thisGridView, string TableName, string FirstColumnName, DataView atcView)
        {
            // The DataView is created over the named table, and that new view becomes the grid's
            // data source.
            atcView = new DataView(TC_PositionAtObjects.GetDataSet().Tables[TableName]);
            thisGridView.GridControl.DataSource = atcView;

            thisGridView.Columns[FirstColumnName].AppearanceCell.BackColor = Color.LightGray;
            thisGridView.Columns[FirstColumnName].OptionsColumn.AllowEdit = false;
            // Both pipe tables carry a Leitungsbagger column, which is greyed, locked and shown
            // with the caption "Haltung".
            if (TableName == "sl_haltung" || TableName == "Anschlussleitung")
            {
                thisGridView.Columns["Leitungsbagger"].AppearanceCell.BackColor = Color.LightGray;
                thisGridView.Columns["Leitungsbagger"].OptionsColumn.AllowEdit = false;
                thisGridView.Columns["Leitungsbagger"].Caption = "Haltung";
            }
            // For these four tables the Name and Idbase columns are hidden, so each of these
            // tables must contain both.
            if (TableName == "sl_haltungspunkt" || TableName == "sl_haltung" || TableName == "Anschlussleitung" || TableName == "Anschlussleitung_Haltungspunkt")
            {
                thisGridView.Columns["Name"].Visible = false;
                thisGridView.Columns["Idbase"].Visible = false;
            }

            // The focused cell uses the same green as gridView_RowCellStyle uses for selected
            // cells, so focus and selection look alike.
            thisGridView.OptionsSelection.EnableAppearanceFocusedCell = true;
            thisGridView.OptionsSelection.EnableAppearanceFocusedRow = true;
            thisGridView.Appearance.FocusedCell.BackColor = Color.FromArgb(101, 178, 59);
        }

        private void setGridSize()
        {
            setGridSize(gridViewSchaechte);
            setGridSize(gridViewHaltungen);
            setGridSize(gridViewAnschluesse);
            setGridSize(gridViewSchaechteAnschl);
            setGridSize(gridViewBauteile);
            setGridSize(gridViewSchaechteSteigendeMeter);
            setGridSize(gridViewBodenschichten);
        }

        /// <summary>
        /// Best fit sets the widths first; the minimum of 100 then keeps every column at least 100
        /// pixels wide.
        /// </summary>
        private void setGridSize(GridView gridView)
        {
            gridView.BestFitColumns();
            foreach (GridColumn c in gridView.Columns)
            {
                c.MinWidth = 100;
                int width = gridView.CalcColumnBestWidth(c);
            }
        }

        /// <summary>
        /// For each field name that contains the Schachtbauteil type name, the second
        /// space-separated token is taken as an id and matched against the "id" column of
        /// dtSchachtbauteile. For example, "Schachtbauteil 7" takes the caption from the row whose
        /// id is "7". When no row matches, the caption stays unchanged. A matching field name must
        /// contain a space, or index 1 is out of range.
        /// </summary>
        private void changeComponentsName(GridView thisGridView)
        {
            for (int i = 0; i < thisGridView.Columns.Count; i++)
            {
                if (thisGridView.Columns[i].FieldName.Contains(isl_mengenTypen.Schachtbauteil.ToString()))
                {
                    string[] componentIDs = thisGridView.Columns[i].FieldName.Split(' ');
                    for (int j = 0; j < WeldeLin.Get().dtSchachtbauteile.Rows.Count; j++)
                    {
                        if (WeldeLin.Get().dtSchachtbauteile.Rows[j]["id"].ToString() == componentIDs[1])
                        {
                            thisGridView.Columns[i].Caption = WeldeLin.Get().dtSchachtbauteile.Rows[j]["Name"].ToString();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like changeComponentsName, but for Bodenschicht fields it matches against the "Id"
        /// column of dtLayers and uses that row's Name as the caption.
        /// </summary>
        private void changeLayerName(GridView thisGridView)
        {
            for (int i = 0; i < thisGridView.Columns.Count; i++)
            {
                if (thisGridView.Columns[i].FieldName.Contains(isl_mengenTypen.Bodenschicht.ToString()))
                {
                    string[] layerIDs = thisGridView.Columns[i].FieldName.Split(' ');
                    for (int j = 0; j < WeldeLin.Get().dtLayers.Rows.Count; j++)
                    {
                        if (WeldeLin.Get().dtLayers.Rows[j]["Id"].ToString() == layerIDs[1])
                        {
                            thisGridView.Columns[i].Caption = WeldeLin.Get().dtLayers.Rows[j]["Name"].ToString();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first column of these five grids stays pinned on the left while scrolling
        /// horizontally; the Schächte/Anschl. and Steig.Meter grids are not pinned.
        /// </summary>
        private void fixFirstColumn()
        {
            gridViewSchaechte.Columns[0].Fixed = FixedStyle.Left;
            gridViewHaltungen.Columns[0].Fixed = FixedStyle.Left;
            gridViewAnschluesse.Columns[0].Fixed = FixedStyle.Left;
            gridViewBauteile.Columns[0].Fixed = FixedStyle.Left;
            gridViewBodenschichten.Columns[0].Fixed = FixedStyle.Left;
        }

        /// <summary>
        /// The click handlers pass objType 0 for Schacht, 1 for Haltung and 2 for Anschluß. All
        /// grids are rebound afterwards.
        /// </summary>
        private void setFilter(int objType)
        {
            TC_PositionAtObjects.SetFilterAndSetData(objType);
            setData();
            setGridSize();
        }

        /// <summary>
        /// Uses the same objType numbering as setFilter and also rebinds all grids.
        /// </summary>
        private void deleteFilter(int objType)
        {
            TC_PositionAtObjects.DeleteFilter(objType);
            setData();
            setGridSize();
        }

        /// <summary>
        /// Any exception from saving is shown as a message box and not rethrown, so callers cannot
        /// tell a failed save from a successful one.
        /// </summary>
        public void saveAllPositions()
        {
            try
            {
                TC_PositionAtObjects.SaveAllPositions();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The views use cell multi-selection, so this paints every selected cell green, not just
        /// the focused one.
        /// </summary>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if ((sender as GridView).IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = Color.FromArgb(101, 178, 59);
            }
        }

        /// <summary>
        /// The value goes to the grid of the visible tab; if no listed tab is selected, nothing is
        /// written.
        /// </summary>
        public void SetOZ (string OZ)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPageSchaechte)
            {
                setOZ(gridViewSchaechte, OZ);
            }
            else if (xtraTabControl1.SelectedTabPage == xtraTabPageHaltungen)
            {
                setOZ(gridViewHaltungen, OZ);
            }
            else if (xtraTabControl1.SelectedTabPage == xtraTabPageAnschluesse)
            {
                setOZ(gridViewAnschluesse, OZ);
            }
            else if (xtraTabControl1.SelectedTabPage == xtraTabPageSchachtAnAnschl)
            {
                setOZ(gridViewSchaechteAnschl, OZ);
            }
            else if (xtraTabControl1.SelectedTabPage == xtraTabPageSchachtbauteile)
            {
                setOZ(gridViewBauteile, OZ);
            }
            else if (xtraTabControl1.SelectedTabPage == xtraTabPageSchaechteSteigendeMeter)
            {
                setOZ(gridViewSchaechteSteigendeMeter, OZ);
            }
            else if (xtraTabControl1.SelectedTabPage == xtraTabPageBodenschichten)
            {
                setOZ(gridViewBodenschichten, OZ);
            }
        }

        /// <summary>
        /// Writes OZ into every selected cell except those in the column at index 0 of the Columns
        /// collection. If the selection is empty or lies only in that column, the user is asked to
        /// pick a structure and component.
        /// </summary>
        private void setOZ(GridView gridView, string OZ)
        {
            bool changed = false;
            foreach (var cell in gridView.GetSelectedCells())
            {
                if (cell.Column != gridView.Columns[0])
                {
                    changed = true;
                    gridView.SetRowCellValue(cell.RowHandle, cell.Column, OZ);
                }
            }

            if (!changed)
            {
                var dr = MessageBox.Show("Wählen sie ein Bauwerk und Bauteil");
            }
        }

        /// <summary>
        /// The filter dialog is a shared singleton, so setType must be set before ShowDialog. When
        /// isSelected is false afterwards, the grids are left as they are.
        /// </summary>
        private void but_Filter_Click(object sender, EventArgs e)
        {
            xFrmGlobalMultipleFilter.Instance.setType(FilterObjectTypes.Schacht);
            var dr = xFrmGlobalMultipleFilter.Instance.ShowDialog();
            if (!xFrmGlobalMultipleFilter.Instance.isSelected)
            {
                return;
            }
            setFilter(0);
        }

        private void butFilterPipe_Click(object sender, EventArgs e)
        {
            xFrmGlobalMultipleFilter.Instance.setType(FilterObjectTypes.Haltung);
            xFrmGlobalMultipleFilter.Instance.ShowDialog();
            if (!xFrmGlobalMultipleFilter.Instance.isSelected)
            {
                return;
            }
            setFilter(1);
        }

        private void butFilterConn_Click(object sender, EventArgs e)
        {
            xFrmGlobalMultipleFilter.Instance.setType(FilterObjectTypes.Anschluß);
            var dr = xFrmGlobalMultipleFilter.Instance.ShowDialog();
            if (!xFrmGlobalMultipleFilter.Instance.isSelected)
            {
                return;
            }
            setFilter(2);
        }

        private void but_DelFilter_Click(object sender, EventArgs e)
        {
            deleteFilter(0);
        }

        private void but_DelFilterPipe_Click(object sender, EventArgs e)
        {
            deleteFilter(1);
        }

        private void but_DelFilterConn_Click(object sender, EventArgs e)
        {
            deleteFilter(2);
        }

        /// <summary>
        /// The column header menu pastes from row 0 downward, and the row menu pastes from the
        /// clicked row. Both local handlers capture e, so they use the hit info from the moment the
        /// menu opened.
        /// </summary>
        private void gridViewAnschluesse_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            switch (e.MenuType)
            {
                case GridMenuType.Column:
                    DXMenuItem menuItem2 = new DXMenuItem("Columnbody einfügen", new EventHandler(ShowCustomizationForm2)) { BeginGroup = true };
                    int index2 = (e.Menu as DXSubMenuItem).Items.Add(menuItem2);
                    break;
                case GridMenuType.Row:
                    DXMenuItem menuItem3 = new DXMenuItem("Columnbody einfügen", new EventHandler(ShowCustomizationForm)) { BeginGroup = true };
                    int index3 = (e.Menu as DXSubMenuItem).Items.Add(menuItem3);
                    break;
            }

            void ShowCustomizationForm(object s, EventArgs args)
            {
                PasteFromClipboardForFilterpanel(gridViewAnschluesse, e.HitInfo.Column, e.HitInfo.RowHandle);
            }

            void ShowCustomizationForm2(object s, EventArgs args)
            {
                PasteFromClipboardForFilterpanel(gridViewAnschluesse, e.HitInfo.Column, 0);
            }
        }

        static internal void PasteFromClipboardForFilterpanel(GridView view, GridColumn col, int rowHandle)
        {
            // Splits on '\n' only, so a "\r" from Windows line endings stays at the end of each
            // value; the loop below drops it and then the quotes around a quoted value. Example:
            // "\"01.02\"\r" becomes "01.02".
            string[] clip = Clipboard.GetText().Split('\n');
            List<string[]> clipSplit = clip.Select(row => row.Split('\t')).ToList();
            // The last split element is dropped on the assumption that the text ends with a
            // newline, for example "a\nb\n" gives "a", "b", "". Without a trailing newline the
            // last real value is lost.
            clipSplit.RemoveAt(clipSplit.Count - 1);


            // Any row with a tab holds more than one field, and the whole paste is refused.
            if (clipSplit.Any(d => d.Length > 1))
            {
                var dlg = garvotorMessageBox.ShowMessage("Pro Zeile kann nur ein Wert eingefügt werden. \nAnzahl SpaltenOderTabstops müssen unterhalb 2 sein.", "Fehler");
                return;
            }

            // A Yes answer treats the first clipboard value as a header and drops it before
            // pasting.
            if (clipSplit.Count > 0 && garvotorMessageBox.ShowMessage("Es müssen nur Columnbody eingefügt werden das plus symbol links liegt auf spalte " + clipSplit[0][0] + "\nSind links weitere Spalten?", "Info", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage) == DialogResult.Yes)
            {
                clipSplit.RemoveAt(0);
            }

            // This is reached when the clipboard is empty or held only the header.
            if (clipSplit.Count < 1)
            {
                garvotorMessageBox.ShowMessage("Die eingefügte Tabelle ist unvollständig", "Fehler");
                return;
            }
            int desiredRows = clipSplit.Count;

            // The count is clamped to the rows that exist below rowHandle; for example, with
            // RowCount 10, rowHandle 8 and 5 values only 2 are pasted. The dialog's answer is not
            // checked, so pasting continues with the clamped count.
            if (view.RowCount < rowHandle + desiredRows)
            {
                desiredRows = view.RowCount - rowHandle;
                var dr = garvotorMessageBox.ShowMessage($"Sie können die {clipSplit.Count} Werten die sie eingefügt haben nicht ab der OZ-Zeile {rowHandle} einfügen. \nzeilen unterhalb {view.RowCount} nicht zur Verfügung stehen. \nEs können nur die ersten {desiredRows} Werte eingefügt werden \nMöchten sie so fortfahren?", "Fehler");
            }
            // Only the first field of each row is kept; the check above guarantees it is the only
            // one.
            List<string> values = clipSplit.Take(desiredRows).Select(d => d[0]).ToList();
            string valueToadd;

            for (int i = rowHandle; i < rowHandle + values.Count; i++)
            {
                valueToadd = values[i - rowHandle].TrimEnd('\r');
                // A value in quotes loses them; other values are written unchanged. Example: "'A1'"
                // becomes "A1".
                if (valueToadd.Length > 2 && (valueToadd[0] == '"' || valueToadd[0] == '\'') && valueToadd[valueToadd.Length - 1] == valueToadd[0])
                {
                    valueToadd = valueToadd.Substring(1, valueToadd.Length - 2);
                }
                // The loop index is used directly as the row handle, counting up from the start
                // handle.
                view.SetRowCellValue(i, col, valueToadd);
            }
        }
    }
}
