/*
 * Editor for user-defined position/value variables. A variable is picked in comboBoxEditVariablen,
 * and its entryTable is bound to the grid for editing by position and value. The toolbar creates,
 * edits, saves and deletes variables, and can copy stations from another variable.
 * valuePairVariable and the isNew/isEdit flags carry state between handlers. The order is Create
 * or Edit, then Save: Create and Edit detach the picker's selection handler and Save re-attaches
 * it. enableButtons switches the toolbar between four modes, and every committed or deleted grid
 * row is pushed back into the variable through updateCallingObject.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using TallaZo;



using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;

namespace quaveNia
{
    public partial class XctrlVariablen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// isNew is true between Create and Save, and isEdit is true between Edit and Save. The Art
        /// handler reads both to decide whether the unit box may be enabled, and Save clears both.
        /// </summary>
        bool isNew, isEdit;
        /// <summary>
        /// The variable shown in the form. Create replaces it with a fresh object, while selection,
        /// Save and the copy step reassign it, and the grid handlers write sorted tables into its
        /// entryTable.
        /// </summary>
        GARVOTOR_valuePairVariable valuePairVariable;

        #region functions
            /// <summary>
            /// setIcons has to run after InitializeComponent, because the buttons it fills only
            /// exist from then on. The constructor does not call initializeData, so the combo lists
            /// stay empty until that method is called.
            /// </summary>
            public XctrlVariablen()
        {
            InitializeComponent();
            setIcons();
        }


        /// <summary>
        /// Looks the text up in _DictVariableTypes. Text that is not a key, including "", falls
        /// back to valType.trackWidth.
        /// </summary>
        private valType getTypeFromText(string typeText)
        {
            valType type;

            if (!RQ._Instance._DictVariableTypes.TryGetValue(typeText, out type))
            {
                type = valType.trackWidth;
            }
            return type;
        }

        /// <summary>
        /// Reverse lookup by linear scan. When several keys map to the same value, the first key in
        /// dictionary enumeration order wins, and "" is returned when no key matches.
        /// </summary>
        private string getTextFromType(valType type)
        {
            foreach (KeyValuePair<string, valType> varKeyValuePair in RQ._Instance._DictVariableTypes)
            {
                if (varKeyValuePair.Value == type)
                {
                    return varKeyValuePair.Key;
                }
            }

            return "";
        }

        private string getTextFromArt(valPairType type)
        {
            foreach (KeyValuePair<string, valPairType> varKeyValuePair in RQ._Instance._DictVariablenArten)
            {
                if (varKeyValuePair.Value == type)
                {
                    return varKeyValuePair.Key;
                }
            }

            return "";
        }

        /// <summary>
        /// Blank or whitespace-only text maps to valPairType.higth. Otherwise the untrimmed text
        /// must match a key exactly, because the dictionary indexer throws KeyNotFoundException for
        /// any other text.
        /// </summary>
        private valPairType getArtFromText()
        {
            if (comboBoxEditVariablenArt.Text.Trim() == "")
            {
                return valPairType.higth;
            }else
            {
                return RQ._Instance._DictVariablenArten[comboBoxEditVariablenArt.Text];
            }
        }

        private string getTextFromEinheit(varUnit unit)
        {
            foreach (KeyValuePair<string, varUnit> varKeyValuePair in RQ._Instance._DictVariablenEinheit)
            {
                if (varKeyValuePair.Value == unit)
                {
                    return varKeyValuePair.Key;
                }
            }

            return "";
        }

        /// <summary>
        /// Same rule as getArtFromText, except that a blank box yields varUnit.grad. When the Art
        /// handler has written "" into the box because no key exists, Save stores grad.
        /// </summary>
        private varUnit getEinheitFromText()
        {
            if (comboBoxEditVariablenEinheit.Text.Trim() == "")
            {
                return varUnit.grad;
            }
            else
            {
                return RQ._Instance._DictVariablenEinheit[comboBoxEditVariablenEinheit.Text];            
            }
        }

        /// <summary>
        /// Rebuilds four lists from their sources: the picker from the user variable list, and the
        /// Art, unit and distortion boxes from their dictionaries' keys. Each list is cleared
        /// first, so repeated calls do not duplicate items.
        /// </summary>
        public void initializeData()
        {
            comboBoxEditVariablen.Properties.Items.Clear();
            comboBoxEditVariablen.Properties.Items.AddRange(dynamicCrossProfile._Instance._listOfUserVariables.ToArray());

            comboBoxEditVariablenArt.Properties.Items.Clear();
            foreach (string key in RQ._Instance._DictVariablenArten.Keys)
            {
                comboBoxEditVariablenArt.Properties.Items.Add(key);
            }

            comboBoxEditVariablenEinheit.Properties.Items.Clear();
            foreach (string key in RQ._Instance._DictVariablenEinheit.Keys)
            {
                // These two unit keys are not offered to the user. The Art handler can still write
                // a unit's text into the box directly, and getEinheitFromText resolves that text
                // through the full dictionary.
                if (key != "grad" && key != "mNN")
                {
                    comboBoxEditVariablenEinheit.Properties.Items.Add(key);
                }
            }

            comboBoxEditVariableDistortion.Properties.Items.Clear();
            foreach (string key in RQ._Instance._DictVariablenVerziehung.Keys)
            {
                comboBoxEditVariableDistortion.Properties.Items.Add(key);
            }
        }

        /// <summary>
        /// Each image is requested by file name at 24x24 pixels and assigned to one toolbar button
        /// or copy-panel button.
        /// </summary>
        void setIcons()
        {
            barButtonItemCreateVariable.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Variable_neu.png", true, 24, 24);
            barButtonItemEditVariable.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Variable_bearbeiten.png", true, 24, 24);
            barButtonItemSaveVariable.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Variable_speichern.png", true, 24, 24);
            barButtonItemDeleteVariable.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Variable_loeschen.png", true, 24, 24);
            barButtonItemCopyStations.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("copyStation.png", true, 24, 24);
            simpleButtonSetStationValues.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("copyStation_OK.png", true, 24, 24);
            simpleButtonCancelCopy.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("stationen-abbruch-calc.png", true, 24, 24);
        }

        #endregion

        #region Dialoge

        /// <summary>
        /// Starts in mode 0: only Create is enabled, and Copy stations is enabled only if the
        /// picker already shows text.
        /// </summary>
        private void XctrlVariablen_Load(object sender, EventArgs e)
        {
            Dock = DockStyle.Fill;
            enableButtons(0);
        }

        /// <summary>
        /// Opens the rename dialog for the selected item and writes the new name back only when the
        /// dialog was not cancelled. The hard cast requires the selected item to be a
        /// GARVOTOR_Variable.
        /// </summary>
        private void but_VariableUmbenennen_Click(object sender, EventArgs e)
        {
            GARVOTOR_Variable currenVariable = null;
            if (comboBoxEditVariablen.SelectedItem != null)
            {
                currenVariable = (GARVOTOR_Variable)comboBoxEditVariablen.SelectedItem;
                XfrmVariableUmbenennen dlg = new XfrmVariableUmbenennen(currenVariable.name);
                dlg.StartPosition = FormStartPosition.CenterParent;
                DialogResult result = dlg.ShowDialog();
                if (!dlg._isCanceled)
                {
                    currenVariable.name = dlg._Name;
                    comboBoxEditVariablen.SelectedText = currenVariable.name;
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs on every picker selection and binds the chosen variable's table to the grid. The
        /// second block decides between mode 1 and mode 0 from the picker's text, not from
        /// SelectedItem.
        /// </summary>
        private void comboBoxEditVariablen_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBoxEditVariablen.SelectedItem != null)
            {                
                barButtonItemCopyStations.Enabled = true;

                // "as" yields null for an item of another type, and the next line then
                // dereferences it. The picker list must therefore hold GARVOTOR_valuePairVariable
                // items.
                valuePairVariable = comboBoxEditVariablen.SelectedItem as GARVOTOR_valuePairVariable;
                gridControl1.DataSource = valuePairVariable.entryTable;
                // ColumnByFieldName needs columns named "position" and "value" in entryTable. "n3"
                // shows positions with three decimals, so 12.5 appears as 12.500, with
                // culture-specific separators.
                gridView1.Columns.ColumnByFieldName("position").Caption = "Station in [m]";
                gridView1.Columns.ColumnByFieldName("position").DisplayFormat.FormatType = FormatType.Numeric;
                gridView1.Columns.ColumnByFieldName("position").DisplayFormat.FormatString = "n3";
                gridView1.Columns.ColumnByFieldName("value").Caption = "Wert";

                this.textEditVariableName.Text = valuePairVariable.name;

                comboBoxEditVariablenArt.SelectedItem = valuePairVariable.Art;
                comboBoxEditVariablenEinheit.SelectedItem = valuePairVariable.Einheit;

                // Focuses the last existing row, and the new-item row sits below it, ready for
                // appending.
                gridView1.FocusedRowHandle = gridView1.RowCount - 1;
                gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            }
            else
            {
                barButtonItemCopyStations.Enabled = false;
            }

            // When the text is non-blank but SelectedItem is null, the name is taken from whatever
            // valuePairVariable held before.
            if (comboBoxEditVariablen.Text.Trim() != "")
            {
                this.textEditVariableName.Text = valuePairVariable.name;
                enableButtons(1);
            }
            else
            {
                enableButtons(0);
            }
        }

        /// <summary>
        /// Mode 0 is browsing, with only Create enabled. Mode 1 is a variable selected, adding Edit
        /// and Delete. Mode 2 is editing, with only Save enabled. Mode 3 is the copy panel open,
        /// with every toolbar button disabled. In modes 0 and 1, Copy stations follows whether the
        /// picker text is empty. Any other number leaves all buttons unchanged.
        /// </summary>
        void enableButtons(int indicator)
        {
            if (indicator == 0)
            {
                barButtonItemCreateVariable.Enabled = true;
                barButtonItemEditVariable.Enabled = false;
                barButtonItemDeleteVariable.Enabled = false;
                barButtonItemSaveVariable.Enabled = false;

                if (this.comboBoxEditVariablen.Text != "")
                {
                    barButtonItemCopyStations.Enabled = true;
                }else
                {
                    barButtonItemCopyStations.Enabled = false;
                }
            }

            if (indicator == 1)
            {
                barButtonItemCreateVariable.Enabled = true;
                barButtonItemEditVariable.Enabled = true;
                barButtonItemDeleteVariable.Enabled = true;
                barButtonItemSaveVariable.Enabled = false;

                if (this.comboBoxEditVariablen.Text != "")
                {
                    barButtonItemCopyStations.Enabled = true;
                }else
                {
                    barButtonItemCopyStations.Enabled = false;
                }
            }

            if (indicator == 2)
            {
                barButtonItemCreateVariable.Enabled = false;
                barButtonItemEditVariable.Enabled = false;
                barButtonItemDeleteVariable.Enabled = false;
                barButtonItemSaveVariable.Enabled = true;
                barButtonItemCopyStations.Enabled = false;
            }

            if (indicator == 3)
            {
                barButtonItemCreateVariable.Enabled = false;
                barButtonItemEditVariable.Enabled = false;
                barButtonItemDeleteVariable.Enabled = false;
                barButtonItemSaveVariable.Enabled = false;
                barButtonItemCopyStations.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the old marks, then flags every blank required field at once rather than stopping
        /// at the first one. It returns true only when no error is set.
        /// </summary>
        private bool checkValidInput()
        {
            dxErrorProviderVariable.ClearErrors();

            if (textEditVariableName.Text.Trim() == "")
            {
                dxErrorProviderVariable.SetError(this.textEditVariableName, "Bitte geben Sie einen Namen für deine Variable an!");
            }
            // Disabled boxes are not checked. For example, Art "width" disables the unit box and
            // fills it itself, so a blank unit is never reported there.
            if (comboBoxEditVariablenArt.Enabled)
            {
                if (comboBoxEditVariablenArt.Text.Trim() == "")
                {
                    dxErrorProviderVariable.SetError(this.comboBoxEditVariablenArt, "Bitte geben Sie eine Art für deine Variable an!");
                }
            }
            if (comboBoxEditVariablenEinheit.Enabled)
            {
                if (comboBoxEditVariablenEinheit.Text.Trim() == "")
                {
                    dxErrorProviderVariable.SetError(this.comboBoxEditVariablenEinheit, "Bitte geben Sie einen Einheit für deine Variable an!");
                }
            }

            if (dxErrorProviderVariable.HasErrors)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prepares a blank variable for entry. Only name and Art are editable, and the grid is
        /// unbound and read-only until Save.
        /// </summary>
        private void barButtonItemCreateVariable_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Detaching first keeps the ResetText calls below from firing the selection handlers.
            // Because -= on a handler that is not attached does nothing, pressing Create again
            // never stacks subscriptions.
            comboBoxEditVariablen.SelectedValueChanged -= comboBoxEditVariablen_SelectedValueChanged;
            comboBoxEditVariablenArt.SelectedValueChanged -= comboBoxEditVariablenArt_SelectedValueChanged;

            valuePairVariable = new GARVOTOR_valuePairVariable();

            layoutControlGroupCurrentVariable.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            comboBoxEditVariablen.Enabled = false;
            comboBoxEditVariablen.ResetText();

            textEditVariableName.Enabled = true;
            textEditVariableName.ResetText();                        
            comboBoxEditVariablenArt.Enabled = true;
            comboBoxEditVariablenArt.ResetText();
            // The unit box stays disabled until the Art handler enables it for slope or axis.
            comboBoxEditVariablenEinheit.Enabled = false;
            comboBoxEditVariablenEinheit.ResetText();

            enableButtons(2);

            isNew = true;
            isEdit = false;

            gridControl1.DataSource = null;
            gridView1.OptionsBehavior.ReadOnly = true;

            // Only the Art handler is re-attached here. The picker's handler stays detached until
            // Save, so clearing or reloading the picker meanwhile cannot rebind the grid.
            comboBoxEditVariablenArt.SelectedValueChanged += comboBoxEditVariablenArt_SelectedValueChanged;
        }

        /// <summary>
        /// Edits the variable that is currently held, in place. The picker is cleared and locked
        /// and its handler detached. The Art handler stays attached, so changing Art still adjusts
        /// the unit box.
        /// </summary>
        private void barButtonItemEditVariable_ItemClick(object sender, ItemClickEventArgs e)
        {
            comboBoxEditVariablen.SelectedValueChanged -= comboBoxEditVariablen_SelectedValueChanged;

            isEdit = true;
            isNew = false;

            comboBoxEditVariablen.Enabled = false;
            comboBoxEditVariablen.ResetText();

            textEditVariableName.Enabled = true;
            comboBoxEditVariablenArt.Enabled = true;
            comboBoxEditVariablenEinheit.Enabled = true;

            enableButtons(2);
        }

        /// <summary>
        /// Validation failure returns early with Save still enabled, so the user can correct the
        /// input and press Save again.
        /// </summary>
        private void barButtonItemSaveVariable_ItemClick(object sender, ItemClickEventArgs e)
        {
            string infoText = "";
            if (!checkValidInput())
            {
                return;
            }

            valuePairVariable.name = textEditVariableName.Text.Trim();
            // The stored unit and type come from the box texts. For example, Art "width" made the
            // Art handler write the unit text for varUnit.m, which getEinheitFromText maps back to
            // varUnit.m.
            valuePairVariable._Unit = getEinheitFromText();
            valuePairVariable._Type = getArtFromText();

            if (isNew)
            {                
                dynamicCrossProfile._Instance.addVariable(valuePairVariable.name, valuePairVariable._Unit, valuePairVariable._Type, out infoText);
                // A non-empty infoText from addVariable aborts silently, leaving the form in mode
                // 2 with the fields still editable.
                if (infoText != "")
                {
                    return;
                }
                // The grid has to edit the variable that addVariable stored, not the local copy.
                valuePairVariable = dynamicCrossProfile._Instance.getvalPairVarByName(valuePairVariable.name);
            }

            textEditVariableName.Enabled = false;
            comboBoxEditVariablenArt.Enabled = false;
            comboBoxEditVariablenEinheit.Enabled = false;

            gridView1.OptionsBehavior.ReadOnly = false;

            comboBoxEditVariablen.Properties.Items.Clear();
            comboBoxEditVariablen.Properties.Items.AddRange(dynamicCrossProfile._Instance._listOfUserVariables.ToArray());
            comboBoxEditVariablen.Enabled = true;
            // The handler is re-attached before SelectedItem is set, so that assignment fires it
            // and binds the saved variable's table to the grid.
            comboBoxEditVariablen.SelectedValueChanged += comboBoxEditVariablen_SelectedValueChanged;
            comboBoxEditVariablen.SelectedItem = valuePairVariable;

            isNew = false;
            isEdit = false;

            // This call runs after the selection handler's own enableButtons call, so the toolbar
            // ends in mode 0. initializeData then reloads all lists.
            enableButtons(0);
            initializeData();
        }

        /// <summary>
        /// Couples the unit box to the chosen Art. Slope and axis let the user pick a unit, but
        /// only while creating or editing. Height, width and height difference fix the unit and
        /// lock the box.
        /// </summary>
        private void comboBoxEditVariablenArt_SelectedValueChanged(object sender, EventArgs e)
        {

            if (getArtFromText() == valPairType.slope)
            {
                if (isNew || isEdit)
                {
                    comboBoxEditVariablenEinheit.Enabled = true;
                }
            }
            else
            if (getArtFromText() == valPairType.higth)
            {
                comboBoxEditVariablenEinheit.Enabled = false;
                // Writes the text for varUnit.mNN, even though initializeData leaves "mNN" out of
                // the list. getTextFromEinheit returns "" when no key maps to that unit.
                comboBoxEditVariablenEinheit.Text = getTextFromEinheit(varUnit.mNN);
            }
            else
            if (getArtFromText() == valPairType.width)
            {
                comboBoxEditVariablenEinheit.Enabled = false;
                comboBoxEditVariablenEinheit.Text = getTextFromEinheit(varUnit.m);
            } else
            if (getArtFromText() == valPairType.higthDiff)
            {
                comboBoxEditVariablenEinheit.Enabled = false;
                comboBoxEditVariablenEinheit.Text = getTextFromEinheit(varUnit.m);
            } else
            if (getArtFromText() == valPairType.axis)
            {
                if (isNew || isEdit)
                {
                    comboBoxEditVariablenEinheit.Enabled = true;
                    comboBoxEditVariablenEinheit.ResetText();
                }
            }
        }

        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            int newSticheId = (gridView1.DataSource as DataView).Count;
        }

        /// <summary>
        /// Sorts the bound table by position through its DefaultView and stores a new table from
        /// ToTable in the variable. For example, positions 20, 5, 10 become 5, 10, 20. The grid
        /// stays bound to the table it had, so every later call copies again from that table.
        /// </summary>
        private void updateCallingObject()
        {
            DataTable trackTable = gridControl1.DataSource as DataTable;
            DataView dataView = trackTable.DefaultView;
            dataView.Sort = "position ASC";
            trackTable = dataView.ToTable();

            valuePairVariable.entryTable = trackTable;
        }
        private void gridView1_RowUpdated(object sender, RowObjectEventArgs e)
        {
            updateCallingObject();
        }


        /// <summary>
        /// An empty DataTable cell holds DBNull, whose ToString is "", so a row missing either
        /// position or value is rejected and its column is marked.
        /// </summary>
        private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            GridView view = sender as GridView;

            if (string.IsNullOrEmpty(view.GetRowCellValue(e.RowHandle, view.Columns["position"]).ToString()))
            {
                e.Valid = false;
                view.SetColumnError(view.Columns["position"], "Stationierung angeben!");
            }
            if (string.IsNullOrEmpty(view.GetRowCellValue(e.RowHandle, view.Columns["value"]).ToString()))
            {
                e.Valid = false;
                view.SetColumnError(view.Columns["value"], "Wert angeben!");
            }            
        }


        /// <summary>
        /// Delete removes the focused row and then re-syncs the variable's table. A focused handle
        /// of -1 is skipped.
        /// </summary>
        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                GridView view = sender as GridView;
                if (view.FocusedRowHandle != -1)
                {
                    view.DeleteRow(view.FocusedRowHandle);
                    updateCallingObject();
                }
            }
        }

        /// <summary>
        /// NoAction suppresses the grid's built-in prompt for an invalid row, so only the column
        /// errors set in gridView1_ValidateRow are shown.
        /// </summary>
        private void gridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }

        /// <summary>
        /// Row menus lose their default items and get only the submenu built below. Other menu
        /// types keep their default items.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            GridView view = sender as GridView;

            if (e.MenuType == GridMenuType.Row)
            {
                int focusedRowHandle = e.HitInfo.RowHandle;

                e.Menu.Items.Clear();
                e.Menu.Items.Add(CreateRowSubMenu(view, focusedRowHandle));
            }
        }

        /// <summary>
        /// Builds a submenu holding a single item wired to OnDeleteRowClick.
        /// </summary>
        private DXMenuItem CreateRowSubMenu(GridView view, int rowHandle)
        {
            DXSubMenuItem column = new DXSubMenuItem("Zeile löschen");
            DXMenuItem item = new DXMenuItem("Zeile löschen", new EventHandler(OnDeleteRowClick));
            int index = column.Items.Add(item);
            return column;
        }

        private void OnDeleteRowClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the held variable after confirmation. A refusal from deleteVariable is shown as
        /// a warning and nothing more happens. Any exception in this sequence is swallowed by the
        /// empty catch.
        /// </summary>
        private void barButtonItemDeleteVariable_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(this.valuePairVariable != null)
            {
                try
                {
                    if (System.Windows.Forms.MessageBox.Show("Soll die Variable " + valuePairVariable.name + " wirklich gelöscht werden?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;

                    string infoText;

                    if (!dynamicCrossProfile._Instance.deleteVariable(valuePairVariable, out infoText))
                    {
                        DialogResult result = garvotorMessageBox.ShowMessage(infoText, "Warnung");
                        return;
                    }

                    this.comboBoxEditVariablen.Properties.Items.Clear();
                    this.comboBoxEditVariablen.Properties.Items.AddRange(dynamicCrossProfile._Instance._listOfUserVariables.ToArray());
                    // Setting the index fires the picker's handler, which rebinds the grid to the
                    // first remaining variable.
                    this.comboBoxEditVariablen.SelectedIndex = 0;

                    this.gridControl1.RefreshDataSource();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Opens the copy panel, locks the other two groups and the whole toolbar, and offers every
        /// user variable except the one named in the picker as a source.
        /// </summary>
        private void barButtonItemCopyStations_ItemClick(object sender, ItemClickEventArgs e)
        {
            layoutControlGroupCopyStations.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlGroupCurrentVariable.Enabled = false;
            layoutControlGroupVariablen.Enabled = false;

            comboBoxEditCopyVariables.Properties.Items.Clear();
           
            comboBoxEditCopyVariables.Properties.Items.AddRange(dynamicCrossProfile._Instance._listOfUserVariables.ToArray());

            foreach (GARVOTOR_Variable item in comboBoxEditCopyVariables.Properties.Items)
            {
                if(item.name == comboBoxEditVariablen.Text)
                {
                    comboBoxEditCopyVariables.Properties.Items.Remove(item);
                    // Leaving the loop right after Remove is required, because continuing to
                    // enumerate a collection that was modified would throw.
                    break;
                }
            }

            enableButtons(3);
        }

        /// <summary>
        /// Replaces the target variable's table with a Copy of the source table, so later edits
        /// never touch the source variable. The copy panel then closes and the toolbar returns to
        /// mode 0.
        /// </summary>
        private void simpleButtonSetStationValues_Click(object sender, EventArgs e)
        {
            // With no source chosen, the panel just closes and the groups unlock, with nothing
            // copied.
            if (comboBoxEditCopyVariables.Text.Trim() == "")
            {
                layoutControlGroupCopyStations.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupCurrentVariable.Enabled = true;
                layoutControlGroupVariablen.Enabled = true;
                return;
            }

            valuePairVariable = comboBoxEditVariablen.SelectedItem as GARVOTOR_valuePairVariable;

            GARVOTOR_valuePairVariable selectedPairVariable = comboBoxEditCopyVariables.SelectedItem as GARVOTOR_valuePairVariable;

            // checkEditOnlyStations is checked from the start. If neither of the first two options
            // is checked, including when none of the three is, the else branch negates the values.
            if (checkEditOnlyStations.Checked)
            {
                DataTable table = selectedPairVariable.entryTable.Copy();
                foreach (DataRow dr in table.Rows)
                {
                    dr["value"] = 0;
                }
                valuePairVariable.entryTable = table;
                gridControl1.DataSource = valuePairVariable.entryTable;
            }
            else
            if (checkEditCopyValues.Checked)
            {
                valuePairVariable.entryTable = selectedPairVariable.entryTable.Copy(); 
                gridControl1.DataSource = valuePairVariable.entryTable;

            }else
            {
                // Each value is parsed with the current culture and its sign flipped, so 2.5
                // becomes -2.5 and -0.8 becomes 0.8. A value that does not parse throws a
                // FormatException.
                DataTable table = selectedPairVariable.entryTable.Copy();
                foreach (DataRow dr in table.Rows)
                {
                    double dValue = double.Parse(dr["value"].ToString()) * -1.0;
                    dr["value"] = dValue;
                }
                valuePairVariable.entryTable = table;
                gridControl1.DataSource = valuePairVariable.entryTable;
            }


            enableButtons(0);
            layoutControlGroupCopyStations.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroupCurrentVariable.Enabled = true;
            layoutControlGroupVariablen.Enabled = true;
        }

        /// <summary>
        /// These three handlers keep the options mutually exclusive. Unchecking the other two
        /// re-enters their handlers, but those handlers do nothing when Checked is false, so no
        /// loop arises.
        /// </summary>
        private void checkEditOnlyStations_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditOnlyStations.Checked)
            {
                checkEditCopyValues.Checked = false;
                checkEditSwitchValues.Checked = false;
            }


        }

        private void checkEditSwitchValues_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditSwitchValues.Checked)
            {
                checkEditCopyValues.Checked = false;
                checkEditOnlyStations.Checked = false;
            }
        }

        private void checkEditCopyValues_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditCopyValues.Checked)
            {
                checkEditOnlyStations.Checked = false;
                checkEditSwitchValues.Checked = false;
            }
        }

        /// <summary>
        /// Closes the copy panel without changing any table and restores mode 0.
        /// </summary>
        private void simpleButtonCancelCopy_Click(object sender, EventArgs e)
        {
            enableButtons(0);
            layoutControlGroupCopyStations.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlGroupCurrentVariable.Enabled = true;
            layoutControlGroupVariablen.Enabled = true;
        }
    }
}
