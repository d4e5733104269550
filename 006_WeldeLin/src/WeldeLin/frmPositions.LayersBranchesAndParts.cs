/*
 * Event handlers of the positions form for its pipe list, soil layers, cross connectors, extra
 * positions, branches, manhole steps and manhole part grids. Most handlers read or change rows in
 * the shared tables returned by WeldeLin.Get(), or in the table behind clsSoilLayers._Instance,
 * and open modal dialogs whose results are copied back into those rows. The fields gridName,
 * currentRowIndex, actColumn and actPartRow hold the last clicked grid, row and cell;
 * gridViewSchachtbauteile_MouseDown sets them, and the delete buttons for extra positions and
 * connectors act only when gridName names their grid. The flags isLoaded and isMStepsShown keep
 * changes made during loading from marking the manhole step data as changed.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WeldeLin;
using fenreNo;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
    public partial class frmPositions : Form
    {
        private void dataGridViewPipeList_DoubleClick(object sender, EventArgs e)
        {
            // Column 2 of the clicked row holds the profile type string, and both dialogs receive
            // it. Which dialog opens depends on the column of the current cell.
            if (dataGridViewPipeList.CurrentRow == null) return;
            int act = dataGridViewPipeList.CurrentRow.Index;
            string d = dataGridViewPipeList[2, act].Value.ToString();
            if (dataGridViewPipeList.CurrentCell.ColumnIndex == WeldeLin.Get().getPipeTypeColumnidex())
            {
                frmProfileTypeDevEx frm = new frmProfileTypeDevEx(d);
                // The dialog result is not checked: frm.Typ is written back into column 2, and any
                // exception from that assignment is swallowed.
                DialogResult r = frm.ShowDialog();
                try
                {
                    dataGridViewPipeList[2, act].Value = frm.Typ;
                }
                catch { }
            }
            else if (dataGridViewPipeList.CurrentCell.ColumnIndex == WeldeLin.Get().dtOptionsPipeList.Columns.IndexOf("objRecht"))
            {
                string bgart = dataGridViewPipeList["BOGENART", act].Value.ToString();
                string ogNeigung = dataGridViewPipeList["OGNEIGUNG", act].Value.ToString();
                // double.TryParse leaves og and au at 0 when the cell text does not parse, so the
                // dialog gets 0 for an unreadable angle. The constructor takes the lower angle
                // (au) before the upper one (og).
                double og = 0;
                bool ok1 = double.TryParse(dataGridViewPipeList["OGWINKEL_NEIGUNG", act].Value.ToString(),out og);
                double au = 0;
                bool ok2 = double.TryParse(dataGridViewPipeList["UGWINKEL_NEIGUNG", act].Value.ToString(),out au);
                xFrmPipeOZ frmOz = new xFrmPipeOZ(dataGridViewPipeList["schicht_info", act].Value.ToString(),bgart,ogNeigung,d,au,og); 
                DialogResult result = frmOz.ShowDialog();
            }
        }

        private void frmPositions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // isGlobalError is set elsewhere in the form. Only when it is set does the user have
            // to confirm closing, and answering No keeps the form open.
            if (isGlobalError)
            {
                if (MessageBox.Show("Sollen die Widersprüche beim Schließen ignoriert werden?", "Abfrage",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void checkBoxLV_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxLV.Checked)
            {
                // The splitter moves to 70 % of the form width, so a form 1000 pixels wide gets a
                // splitter distance of 700. Unchecking moves it to the full width.
                double h = this.Width * 0.7;
                splitContainer1.SplitterDistance = (int)h;
            }
            else
            {
                splitContainer1.SplitterDistance = this.Width;
            }

        }

        private void buttonNewLAyer_Click(object sender, EventArgs e)
        {
            // The dialog receives the last index used by the layers as its starting point. A new
            // global layer is added only when the dialog was not cancelled.
            frmSoilLayerDevEx frm = new frmSoilLayerDevEx(WeldeLin.Get().getlastIndexFromLayers());
            DialogResult r = frm.ShowDialog();
            if (!frm._isCanceled)
                clsSoilLayers._Instance.addGlobalLayer(frm._Description, frm._sortIndex, frm._LineColor.ToArgb());

            // The layer-based position tables are cleared whether or not a layer was added.
            TC_PositionAtObjects.clearTables(sewerObjectType.Schichten);
        }

        private void buttonEditLayer_Click(object sender, EventArgs e)
        {
            if (dataGridViewLayer.CurrentCell == null)
            {
                MessageBox.Show("Bitte wählen Sie eine Schicht zum bearbeiten aus!");
                return;
            }
            // The grid's row index is resolved through dtLayers.DefaultView, so it refers to the
            // row order of the view and not to the order of dtLayers.Rows.
            DataRow selectedRow = WeldeLin.Get().dtLayers.DefaultView[dataGridViewLayer.CurrentCell.RowIndex].Row;
            int sortidx = (int)selectedRow["SortIndex"];
            frmSoilLayerDevEx frm = new frmSoilLayerDevEx(selectedRow);
            frm.ShowDialog();
            if (!frm._isCanceled)
            {
                selectedRow["Beschr"] = frm._Description;
                selectedRow["LineColor"] = frm._LineColor.ToArgb();
                // SortIndex is written only when the dialog returns a different value, so an
                // unchanged index leaves the field as it was.
                if (frm._sortIndex != sortidx)
                {
                    selectedRow["SortIndex"] = frm._sortIndex;
                }
            }
        }

        private void buttonDelOZ_Click(object sender, EventArgs e)
        {
            if (garvotorMessageBox.ShowMessage("OZ in Schachtbauteilen löschen?","Abfrage",new DialogResult[] { DialogResult.Yes, DialogResult.No },IconTypes.Frage) == DialogResult.No) return;
            clsLvTool.clearAllOZinTable(WeldeLin.Get().dtSchachtbauteile);
        }

        private void buttonDel_Click(object sender, EventArgs e)
        {
            if (dataGridViewLayer.CurrentCell == null)
            {
                DialogResult r = MessageBox.Show("Bitte wählen Sie eine Schicht zum löschen aus!");
                return;
            }
            DataRow selectedRow = WeldeLin.Get().dtLayers.DefaultView[dataGridViewLayer.CurrentCell.RowIndex].Row;
            // delLayer returns false when it refuses to remove the layer. The message tells the
            // user the layer is used as a remark text in True1D.
            if (!clsSoilLayers._Instance.delLayer(selectedRow))
            {
                DialogResult r = MessageBox.Show("Die ausgewählte Schicht stellt mindestens einen Bemerkungstext in True1D dar. Sie kann nicht gelöscht werden!");
                return;
            }
        }

        private void buttonAddSoilConn_Click(object sender, EventArgs e)
        {
            DataRow row = WeldeLin.Get().dtConnectorDepth.NewRow();
            // Each new connector row gets a fresh Guid before it is added, and the connector
            // position tables are then cleared.
            row["Guid"] = Guid.NewGuid();
            WeldeLin.Get().dtConnectorDepth.Rows.Add(row);

 
            TC_PositionAtObjects.clearTables(sewerObjectType.Anschluss);


        }

        private void buttonDelSoilConn_Click(object sender, EventArgs e)
        {
            // gridName and currentRowIndex come from the grid mouse-down handlers, so a row is
            // removed only when the connector grid ("Grid4") was clicked last. The index is
            // resolved through DefaultView, and an exception, such as an index out of range, is
            // swallowed.
            if (gridName != "Grid4") return;
            if (MessageBox.Show("Quersverbinder löschen?","Abfrage",MessageBoxButtons.YesNo) == DialogResult.No) return;
         try
         {
                WeldeLin.Get().dtConnectorDepth.Rows.Remove(WeldeLin.Get().dtConnectorDepth.DefaultView[currentRowIndex].Row);
         }
            catch { }
        }

        private void buttonAddExtraPos_Click(object sender, EventArgs e)
        {
            DataRow row = WeldeLin.Get().dtPositionsExtra.NewRow();
            // The new position takes its type from the selected entry in comboBoxMassTypes and
            // starts with a placeholder info text.
            row["Type"] = comboBoxMassTypes.SelectedItem.ToString();
            row["Info"] = "neue Loaction";
            WeldeLin.Get().dtPositionsExtra.Rows.Add(row);
        }

        private void buttonExtraPosDel_Click(object sender, EventArgs e)
        {
            // Like the connector delete, this acts only when the extra positions grid ("Grid3")
            // was clicked last.
            if (gridName != "Grid3") return;
            if (MessageBox.Show("Potion(en) löschen?", "Abfrage", MessageBoxButtons.YesNo) == DialogResult.No) return;
              try
              {
                  WeldeLin.Get().dtPositionsExtra.Rows.Remove(WeldeLin.Get().dtPositionsExtra.DefaultView[currentRowIndex].Row);
              }
            catch { }
        }

        private void comboBoxMatBranches_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dvBranches == null) return;
            // The entry "*keine*" removes the material filter. Any other entry filters by
            // material, with single quotes doubled as RowFilter syntax requires, so O'Neil becomes
            // 'O''Neil'.
            if (comboBoxMatBranches.Text == "*keine*")
            {
                dvBranches.RowFilter = "";
                return;
            }
            dvBranches.RowFilter = "Material = '" + comboBoxMatBranches.Text.Replace("'", "''") +"'";
        }

        private void dataGridViewBranches_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // A new branch row gets a fresh Guid and the material shown in the filter combo, so
            // while a material filter is active the new row still matches it.
            dataGridViewBranches["Guid", e.Row.Index].Value = Guid.NewGuid();
            dataGridViewBranches["Material", e.Row.Index].Value = comboBoxMatBranches.Text;
            
        }

        private void dataGridViewBranches_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Only when the current cell is still being edited is its edited formatted value
            // copied into Value, so a pending edit is kept when the user leaves the row.
            if (dataGridViewBranches.CurrentCell == null || !dataGridViewBranches.CurrentCell.IsInEditMode) return;

            if (dataGridViewBranches.CurrentCell != null)
                if (dataGridViewBranches.CurrentCell.IsInEditMode)

                    dataGridViewBranches.CurrentCell.Value = dataGridViewBranches.CurrentCell.EditedFormattedValue;
            
        }

        private void dataGridViewBranches_Click(object sender, EventArgs e)
        {
        }

        private void butManholeDepthProObj_Click(object sender, EventArgs e)
        {
            // At least one row must exist in dtManholeDepth before positions can be filled. After
            // that the user must confirm, because the step closes this window.
            if (WeldeLin.Get().dtManholeDepth.Rows.Count < 1)
            {
                garvotorMessageBox.ShowMessage("Bitte erstellen Sie mindestens ein Verfahren als Masseinheit im Bereich SchachtAsMeter", "Hinweis");
                return;
            }
            if (garvotorMessageBox.ShowMessage("Dieses Kontrollfenster wird geschlossen! Fortsetzen?") == DialogResult.No) return;
            clsManholeAsMeterTool.fillPosAtObjects();
            

        }

        private void dataGridViewManholeSteps_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // isLoaded keeps value changes made while the form is loading from setting the change
            // flag.
            if (!isLoaded) return;
            clsManholeAsMeterTool.isDataChange = true;
        }

        private void dataGridViewManholeSteps_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (!isLoaded) return;
            // Removed rows count as a change only once the form has loaded and the manhole steps
            // are shown.
            if (!isMStepsShown) return;
            clsManholeAsMeterTool.isDataChange = true;
        }

        private void gridViewSchachtbauteile_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            GridHitInfo hitInfo = view.CalcHitInfo(e.Location);
            if (hitInfo.InRowCell)
            {
                // A check box cell toggles on the first click: the handler focuses the cell, opens
                // its editor, toggles the check and closes the editor. Marking the mouse event
                // handled stops the grid from processing the same click.
                if (hitInfo.Column.RealColumnEdit is RepositoryItemCheckEdit)  
                {
                    view.FocusedColumn = hitInfo.Column;
                    view.FocusedRowHandle = hitInfo.RowHandle;
                    view.ShowEditor();
                    CheckEdit check = view.ActiveEditor as CheckEdit;  
                    if (check != null)                                 
                    {
                        check.Toggle();                                
                        view.CloseEditor();                            
                        DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                    }
                }
            }
            // Group rows and rows outside the data area have negative handles. A click on a group
            // row stores its handle directly. A click outside data rows keeps the focused row if
            // it is valid, and otherwise leaves currentRowIndex unchanged.
            if (!hitInfo.InGroupRow)
                if (hitInfo.RowHandle < 0) 
                {
                    if (view.FocusedRowHandle >= 0)
                        currentRowIndex = view.FocusedRowHandle;
                }
                else
                    currentRowIndex = hitInfo.RowHandle;
            else
                currentRowIndex = hitInfo.RowHandle;

           
            // A valid row records the clicked column, the first two characters of its caption when
            // the caption has at least two, and the underlying DataRow. A negative index clears
            // gridName and actPartRow, which stops the delete buttons from acting on a stale
            // selection.
            if (currentRowIndex >= 0)
            {
                actColumn = hitInfo.Column;
                if (actColumn != null)
                {
                    currentColIndex = actColumn.ColumnHandle;
                    if (actColumn.Caption.Length > 1) colName = actColumn.Caption.Substring(0, 2);
                }
                gridName = "Grid1";
                actPartRow = ((DataRowView)view.GetRow(currentRowIndex)).Row;

            }
            else
            {
                gridName = "";
                actPartRow = null;
            }



        }
        private void gridViewSchachtbauteile_KeyDown(object sender, KeyEventArgs e)
        {
            GridView view = sender as GridView;

            // Delete is handled here only when no cell editor is open, so in an editor the key
            // still edits text. e.Handled is set only when removeBauteil actually deleted a row.
            if (e.KeyData == Keys.Delete)      
                if (!view.IsEditing)     
                    if (removeBauteil())           
                    {
                        e.Handled = true;   
                    }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
           bool isOk = removeBauteil();
        }
        private bool removeBauteil()
        {
            // A focused group row is checked first, and its group value is shown in the
            // confirmation. Otherwise the focused data row is deleted if any row is selected. With
            // neither, a warning is shown. The method returns true only after a confirmed
            // deletion.
            if (gridViewSchachtbauteile.IsGroupRow(gridViewSchachtbauteile.FocusedRowHandle))
            {
                if (DialogResult.Yes == garvotorMessageBox.ShowMessage("Sie haben das folgende Objekt markiert.\nMöchten Sie das ausgewählte Schachtbauteil wirklich löschen?\n"+ gridViewSchachtbauteile.GetGroupRowValue(gridViewSchachtbauteile.FocusedRowHandle)?.ToString() +"\nBeschreibung: ...", "Abfrage", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage))
                {
                    gridViewSchachtbauteile.DeleteRow(gridViewSchachtbauteile.FocusedRowHandle);
                    return true;
                }

                
            } else if (gridViewSchachtbauteile.GetSelectedRows().Length > 0)
            {
                if (DialogResult.Yes == garvotorMessageBox.ShowMessage("Sie haben das folgende Objekt markiert.\nMöchten Sie das ausgewählte Schachtbauteil wirklich löschen?\nBeschreibung: " + gridViewSchachtbauteile.GetFocusedRowCellValue("Description")?.ToString(), "Abfrage", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage))
                {
                    gridViewSchachtbauteile.DeleteRow(gridViewSchachtbauteile.FocusedRowHandle);
                    return true;
                }
            }
            else
            {
                garvotorMessageBox.ShowMessage("Kein Schachtbauteil zum Löschen markiert", "Achtung", IconTypes.Warnung);
            }
            return false;
        }
        private void checkBoxAsSewer_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox value is stored as a global option, and SetManholePositionEnabled then
            // updates the dependent controls.
            WeldeLin.Get().optIsAushubWieHaltung = checkBoxAsSewer.Checked;
            SetManholePositionEnabled();
        }

        private void dataGridViewManholeSteps_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving a manhole step cell ends the edit, so the typed value is committed to the
            // cell before focus moves on.
            bool ok =  dataGridViewManholeSteps.EndEdit();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer-created components are disposed only on an explicit Dispose call and
            // not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
