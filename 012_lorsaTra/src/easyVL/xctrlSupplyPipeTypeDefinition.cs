/*
 * Edits supply pipe types held in the shared `_dvSupplyPipeTypes` view of `Fachkonzept._Instance`,
 * shown as a read-only grid above a form. Load runs IniData, which binds name, diameter and wall
 * thickness straight to the view and fills the branch, material and line style combos;
 * SetCurrentData copies the other row values into those combos. New and Open unlock the form and
 * set editMode to false or true. Save validates, writes the combo and colour values back in
 * EndEdit, hands the row to `saveSupplyPipeType` and refocuses it by GuiD; Cancel removes a new
 * row or undoes edits on an existing one. cm must exist, via SetBindings, before any other method
 * reads the current row.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using garvotor_Imagemanagement;
using brisaVia;
using static brisaVia.Fachkonzept;
using static brisaVia.SupplyPipes;
using telsaLor;
using fennoNor;
using fenreNo;
using ObreDex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.easyVL
{
    public partial class xctrlSupplyPipeTypeDefinition : XtraUserControl
    {
        /// <summary>
        /// Tracks the current row of the shared view. It is null until SetBindings runs, and
        /// GetCurrentRow, EndEdit and the position-setting code all depend on it.
        /// </summary>
        CurrencyManager cm;
        /// <summary>
        /// True after Open and false after New. Save passes it to `saveSupplyPipeType`, and Cancel
        /// uses it to choose between removing the row and cancelling its edits.
        /// </summary>
        bool editMode;
        /// <summary>
        /// Set only once IniData has finished, so colour changes made while the first row loads do
        /// not trigger the alpha warnings.
        /// </summary>
        bool isLoaded;

        public xctrlSupplyPipeTypeDefinition()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the bar items it sets images on are created
            // there.
            this.SetIcons();
        }

        void SetIcons()
        {
            barButtonItemNew.ImageOptions.Image = Management._Instance.GetImage("new", true, 24, 24);
            barButtonItemOpen.ImageOptions.Image = Management._Instance.GetImage("open", true, 24, 24);
            barButtonItemSave.ImageOptions.Image = Management._Instance.GetImage("save", true, 24, 24);
            barButtonItemCancel.ImageOptions.Image = Management._Instance.GetImage("cancel", true, 24, 24);
            barButtonItemDelete.ImageOptions.Image = Management._Instance.GetImage("delete", true, 24, 24);
        }

        private void xctrlSupplyPipeTypeDefinition_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, because IniData reaches into the `Fachkonzept` and style
            // singletons.
            if (DesignMode)
                return;
            IniData();
            isLoaded = true;
        }

        public void IniData()
        {
            // Order matters: SetBindings creates cm and the grid columns, LoadData fills the
            // combos, SetCurrentData needs both, and DisableControls leaves the form read-only.
            SetBindings();
            LoadData();
            SetCurrentData();
            DisableControls();
        }

        public void LoadData()
        {
            // Items are enum values in declaration order, and a SelectedIndex is later compared
            // with, and cast to, a `Sparte`. That holds only while the enum values run 0, 1, 2… in
            // that order.
            this.comboBoxEditSparte.Properties.Items.AddRange(typeof(Sparte).GetEnumValues());

            this.comboBoxEditMaterial.Properties.Items.Clear();
            // The material list is rebuilt again by comboBoxEditSparte_SelectedIndexChanged
            // whenever the branch changes.
            if (Fachkonzept._Instance._Materials.MaterialList.Count > 0)
            {
                foreach (Material material in Fachkonzept._Instance._Materials.MaterialList.Values)
                {
                    if ((int)material._Sparte == this.comboBoxEditSparte.SelectedIndex)
                    {
                        int index = this.comboBoxEditMaterial.Properties.Items.Add(material._Bezeichnung);
                    }
                }
            }
            else
            {
                // With no materials at all, only a message is shown and loading carries on with an
                // empty material combo.
                DialogResult result = MessageBox.Show("Es sind keine Materialen vorhanden. Leitungstypen können nur nach Anlage von Materialtypen angelegt werden.", "garvotor -DEMO-");
            }

            this.comboBoxEditLinienstil.Properties.Items.Clear();
            // Index 0 is a text placeholder. EndEdit stores an empty Guid for it, and
            // SetCurrentData falls back to it when no style is found for a row.
            this.comboBoxEditLinienstil.Properties.Items.Add("Keine Angabe");

            // The style objects themselves are added, so SelectedItem can be tested as
            // GARVOTORStyleLine in EndEdit.
            this.comboBoxEditLinienstil.Properties.Items.AddRange(StyleManagement._Instance.GarvotorLineStyleListOrderByBezeichnungWithoutEmptyStyles.ToList<GARVOTORStyleLine>());
            this.comboBoxEditLinienstil.SelectedIndex = 0;
        }

        public void SetBindings()
        {
            Fachkonzept._Instance._dvSupplyPipeTypes.Sort = Leitungsspalte.Name.ToString();

            // The text bindings below use the same view, so this manager's Position decides which
            // row the text boxes show.
            this.cm = (CurrencyManager)this.BindingContext[Fachkonzept._Instance._dvSupplyPipeTypes];
            this.gridViewLeitung.GridControl.DataSource = Fachkonzept._Instance._dvSupplyPipeTypes;

            // Only these three fields are bound. Branch, material, colour and line style are
            // copied by hand in SetCurrentData and EndEdit.
            Binding binding_Bezeichnung = this.textEditName.DataBindings.Add("Text", Fachkonzept._Instance._dvSupplyPipeTypes, Leitungsspalte.Name.ToString());
            Binding binding_Durchmesser = this.textEditDurchmesser.DataBindings.Add("Text", Fachkonzept._Instance._dvSupplyPipeTypes, Leitungsspalte.Innendurchmesser.ToString());
            Binding binding_Wandstaerke = this.textEditWandstaerke.DataBindings.Add("Text", Fachkonzept._Instance._dvSupplyPipeTypes, Leitungsspalte.Wandstaerke.ToString());

            // Used for the Farbe column; the blanked display text leaves only the colour swatch
            // visible.
            RepositoryItemColorEdit repositoryItemColorEdit = new RepositoryItemColorEdit();
            repositoryItemColorEdit.CustomDisplayText += getOwnColorEditText;

            // Columns are looked up by name, so this must come after DataSource is set above,
            // which creates the grid's columns.
            this.gridViewLeitung.Columns[Leitungsspalte.GuiD.ToString()].Visible = false;

            this.gridViewLeitung.Columns[Leitungsspalte.Innendurchmesser.ToString()].Width = 60;

            this.gridViewLeitung.Columns[Leitungsspalte.SparteBezeichnung.ToString()].Caption = "Sp.";
            this.gridViewLeitung.Columns[Leitungsspalte.SparteBezeichnung.ToString()].Width = 45;

            this.gridViewLeitung.Columns[Leitungsspalte.MaterialID.ToString()].Visible = false;
            this.gridViewLeitung.Columns[Leitungsspalte.MaterialBezeichnung.ToString()].Caption = "Mat.";
            this.gridViewLeitung.Columns[Leitungsspalte.MaterialBezeichnung.ToString()].Width = 45;

            this.gridViewLeitung.Columns[Leitungsspalte.Wandstaerke.ToString()].Width = 45;

            this.gridViewLeitung.Columns[Leitungsspalte.Farbe.ToString()].ColumnEdit = repositoryItemColorEdit;
            this.gridViewLeitung.Columns[Leitungsspalte.Farbe.ToString()].Width = 25;

            this.gridViewLeitung.Columns[Leitungsspalte.LinienstilID.ToString()].Visible = false;
            this.gridViewLeitung.Columns[Leitungsspalte.LinienstilBezeichnung.ToString()].Caption = "Linientyp";
        }

        private void getOwnColorEditText(object sender, CustomDisplayTextEventArgs e)
        {
            e.DisplayText = "";
        }

        void SetControlEnableStatusForEdit(bool edit)
        {
            // The grid is locked while editing so the focused row, and with it cm.Position, cannot
            // move away from the row being edited.
            this.gridControlLeitung.Enabled = !edit;
            this.barButtonItemNew.Enabled = !edit;
            this.barButtonItemOpen.Enabled = !edit;
            this.barButtonItemSave.Enabled = edit;
            this.barButtonItemCancel.Enabled = edit;
            this.barButtonItemDelete.Enabled = !edit;
            this.textEditName.Enabled = edit;
            this.textEditDurchmesser.Enabled = edit;
            this.labelControlDurchmesser.Enabled = edit;
            this.textEditWandstaerke.Enabled = edit;
            this.labelControlWandstaerke.Enabled = edit;
            this.comboBoxEditSparte.Enabled = edit;
            this.comboBoxEditMaterial.Enabled = edit;
            this.colorEditFarbe.Enabled = edit;
            this.comboBoxEditLinienstil.Enabled = edit;
            this.checkedListBoxControlPositionen.Enabled = edit;
        }
        public void EnableControls()
        {
            SetControlEnableStatusForEdit(true);
        }
        public void DisableControls()
        {
            SetControlEnableStatusForEdit(false);
        }

        private bool ValidateInput()
        {
            // Checks only for empty text; number format is not checked, and colour and line style
            // are optional.
            if (this.textEditName.Text == "" || this.textEditDurchmesser.Text == "" || this.textEditWandstaerke.Text == "" || this.comboBoxEditSparte.Text == "" || this.comboBoxEditMaterial.Text == "")
            {
                DialogResult result = MessageBox.Show("Bitte vervollständigen Sie alle Eingabefelder!");
                return false;
            }
            return true;
        }

        public DataRow GetCurrentRow()
        {
            // Stays null when cm has no current item, for example in an empty view, because the
            // exception is swallowed.
            DataRow dR = null;
            try
            {
                dR = ((DataRowView)this.cm.Current).Row;
                string id = dR[0].ToString();
            }
            catch
            { }
            return dR;
        }

        public DataRow EndEdit()
        {
            // Assumes a current row exists; a null here would fail on the next line. Save checks
            // for one before calling.
            DataRow dr = this.GetCurrentRow();

            dr[Leitungsspalte.SparteBezeichnung.ToString()] = this.comboBoxEditSparte.Text;
            // The material ID is found by the pair of branch (the combo index cast to the enum)
            // and material text.
            dr[Leitungsspalte.MaterialID.ToString()] = Fachkonzept._Instance._Materials.GetIDByBranchAndDescription((brisaVia.SupplyPipes.Sparte)(this.comboBoxEditSparte.SelectedIndex), this.comboBoxEditMaterial.Text);
            dr[Leitungsspalte.MaterialBezeichnung.ToString()] = this.comboBoxEditMaterial.Text;
            dr[Leitungsspalte.Farbe.ToString()] = this.colorEditFarbe.Color;
            // Only a GARVOTORStyleLine item carries an ID, so the leading text entry stores a
            // default Guid in its place.
            dr[Leitungsspalte.LinienstilID.ToString()] = this.comboBoxEditLinienstil.SelectedItem is GARVOTORStyleLine ? ((GARVOTORStyle)this.comboBoxEditLinienstil.SelectedItem).GetID().GetGUID().ToString() : new Guid().ToString();
            dr[Leitungsspalte.LinienstilBezeichnung.ToString()] = this.comboBoxEditLinienstil.Text;

            // Also pushes the bound name, diameter and wall thickness text into the row.
            this.cm.EndCurrentEdit();
            return dr;
        }

        #region Events
        private void barButtonItemNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.editMode = false;

            // After re-sorting, setting Position to Count is clamped by CurrencyManager to the
            // last row of the view.
            Fachkonzept._Instance.newSupplyPipeType();
            Fachkonzept._Instance._dvSupplyPipeTypes.Sort = Leitungsspalte.Name.ToString() + " ASC";
            cm.Position = cm.Count;

            EnableControls();
        }

        private void barButtonItemOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.editMode = true;
            EnableControls();
        }

        private void barButtonItemSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataRow dr = null;

            // Prüfen, ob die Eingabe zulässig ist
            if (ValidateInput())
            {
                // Disabled before saving, so that a failed save can turn the controls back on and
                // an empty view leaves them off.
                DisableControls();

                dr = GetCurrentRow();
                if (dr == null)
                {
                    this.editMode = false;
                    return;
                }
                dr = EndEdit();

                // On failure the row stays as written and the form reopens, so the user can
                // correct it and save again.
                if (!Fachkonzept._Instance.saveSupplyPipeType(dr, this.editMode))
                {
                    EnableControls();
                    return;
                }
            }
            else
            {
                return;
            }

            this.editMode = false;
            // Re-sorting can move the saved row, so it is found again by GuiD rather than by its
            // old position; dr still points at it.
            Fachkonzept._Instance._dvSupplyPipeTypes.Sort = Leitungsspalte.Name.ToString();

            SetPositionByGuiD(dr[Leitungsspalte.GuiD.ToString()].ToString());

            // Refreshes the surrounding object definition tabs after every successful save.
            xctrlObjectDefinition._Instance.setTabControl();
        }

        private void barButtonItemCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataRow dr = this.GetCurrentRow();

            DisableControls();
            // A row created by New (editMode false) is taken out of the table entirely; an
            // existing row only has its edits cancelled.
            if (!editMode)
                Fachkonzept._Instance._dvSupplyPipeTypes.Table.Rows.Remove(GetCurrentRow());
            else if (dr != null)
            {
                dr.CancelEdit();
                editMode = false;
            }
            Fachkonzept._Instance._dvSupplyPipeTypes.Sort = Leitungsspalte.Name.ToString();
            xctrlObjectDefinition._Instance.setTabControl();
        }

        private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataRow dr = this.GetCurrentRow();
            if (dr == null)
                return;
            // The GuiD is checked before anything is removed, so an undeletable type stays
            // untouched.
            if (!Fachkonzept._Instance.IsSupplyPipeDeletable(dr[Leitungsspalte.GuiD.GetDescription()].ToString()))
            {
                garvotorMessageBox.ShowMessage(string.Format("LÖSCHVORGANG FEHLGESCHLAGEN", dr[Leitungsspalte.Name.GetDescription()]), "Fehlermeldung", IconTypes.Error, null);
                return;
            }
            else
            {
                if (garvotorMessageBox.ShowMessageYesNo(string.Format("ML0056", dr[Leitungsspalte.Name.GetDescription()]), "Löschen") == System.Windows.Forms.DialogResult.Yes)
                {
                    // The id is read before the row is removed from the table, while the row is
                    // still attached.
                    string id = dr[Leitungsspalte.GuiD.ToString()].ToString();

                    Fachkonzept._Instance._dvSupplyPipeTypes.Table.Rows.Remove(dr);

                    Fachkonzept._Instance.deleteSupplyPipeType(id);
                }
            }
            xctrlObjectDefinition._Instance.setTabControl();
        }

        private void SetPositionByGuiD(string id)
        {
            // Scans every grid row, and the last match wins. A grid row handle is used as a cm
            // position, which matches only because sorting and filtering are turned off in the
            // grid.
            for (int rowHandle = 0; rowHandle < this.gridViewLeitung.RowCount; rowHandle++)
            {
                if (gridViewLeitung.GetRowCellValue(rowHandle, Leitungsspalte.GuiD.ToString()).ToString().Equals(id))
                {
                    cm.Position = rowHandle;
                }
            }
        }

        private void gridViewLeitung_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SetCurrentData();
        }

        private void SetCurrentData()
        {
            // The grid's focused handle becomes the list position; for example, focusing handle 2
            // makes the row at view index 2 current for the text bindings.
            cm.Position = gridViewLeitung.FocusedRowHandle;
            DataRow dr = this.GetCurrentRow();
            if (dr != null)
            {
                // Setting the branch index fires SelectedIndexChanged and refills the material
                // list, so the material text has to be set afterwards.
                this.comboBoxEditSparte.SelectedIndex = ((int)Fachkonzept._Instance._Materials.GetBranchByMaterialID(dr[Leitungsspalte.MaterialID.ToString()].ToString()));
                this.comboBoxEditMaterial.Text = dr[Leitungsspalte.MaterialBezeichnung.ToString()].ToString();
                SetColor(dr);

                // The stored LinienstilID must be a valid Guid string, as EndEdit writes it; any
                // other format makes the Guid constructor throw.
                GARVOTORStyle garvotorStyleLine = StyleManagement._Instance.GetLineStyleByID(new Guid((dr[Leitungsspalte.LinienstilID.ToString()]).ToString()));
                if (garvotorStyleLine != null)
                {
                    this.comboBoxEditLinienstil.SelectedItem = garvotorStyleLine;
                }
                else
                {
                    this.comboBoxEditLinienstil.SelectedIndex = 0;
                }
            }
        }

        private void comboBoxEditSparte_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lists only materials whose branch matches the selected index; an index of -1 matches
            // none.
            this.comboBoxEditMaterial.Properties.Items.Clear();
            if (Fachkonzept._Instance._Materials.MaterialList.Count > 0)
            {
                foreach (Material material in Fachkonzept._Instance._Materials.MaterialList.Values)
                {
                    if ((int)material._Sparte == this.comboBoxEditSparte.SelectedIndex)
                    {
                        int index = this.comboBoxEditMaterial.Properties.Items.Add(material._Bezeichnung);
                    }
                }
            }
        }

        private void gridControlLeitung_Click(object sender, EventArgs e)
        {
            // A click only refreshes the colour; the other fields follow FocusedRowChanged.
            DataRow dr = gridViewLeitung.GetFocusedDataRow();
            SetColor(dr);
        }

        private void SetColor(DataRow dr)
        {
            if (dr != null)
            {
                // Expects Farbe to hold a Color; a DBNull there makes this cast throw.
                this.colorEditFarbe.Color = (Color)dr[Leitungsspalte.Farbe.ToString()];
            }
        }

        private void colorEditFarbe_EditValueChanged(object sender, EventArgs e)
        {
            if (!isLoaded)
            {
                return;
            }
            // editMode is false for rows created by New, so these warnings appear only while
            // editing an existing row.
            if (!this.editMode)
                return;

            Color auswahl = (Color)((ColorEdit)sender).EditValue;
            // Unnamed colours warn below alpha 10 (A = 5 warns, A = 10 passes); among named
            // colours only Transparent warns. Either way the chosen colour is kept.
            if (!auswahl.IsNamedColor)
            {
                if (auswahl.A < 10)
                {
                    DialogResult result;
                    result = garvotorMessageBox.ShowMessage("Farbwert Alpha ist zu gering!" + Environment.NewLine + "Das gewählte Haup-Sachobjekt wird möglicherweise unsichtbar!", "Fehler", null);
                    return;
                }
            }
            else
            {
                if (auswahl.Name == "Transparent")
                {
                    DialogResult result;
                    result = garvotorMessageBox.ShowMessage("Farbwert Alpha ist zu gering!", "Fehler", null);
                }
            }
        }
        #endregion
    }
}
