/*
 * Provides a form panel where the user picks a source line group, checks lines in it, picks a
 * reference horizon and names a target group, then hands these to the nested localLineEditSplit
 * helper. Load creates the helper and fills the combos. Each selection handler writes its choice
 * into the helper's state: OriginalLineGroup, CurrentLineList and CurrentDGM. The button validates
 * the inputs and calls PerformSplit with the target name and the delete flag. On success it
 * reloads the groups and rebuilds the line list.
 */
using fenreNo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.Utils.Helpers;
using DevExpress.XtraEditors.DXErrorProvider;
using torvaRel;
using ixderen;
using ixderen.LineDataFunctions;
using caltaBex;
using bridaVik;
using bridaVik.DataStructures;
using zendaZa;
using solsaBex;
using garvotor_Imagemanagement;

namespace lorsaTra.Basis
{
    public class xctrlLinienAnDGMTeilen : XtraUserControl
    {
        /// <summary>
        /// Holds the selections for the split and is shared by every handler; it stays null until
        /// the Load handler runs, not when the constructor runs.
        /// </summary>
        private localLineEditSplit uiconnection;

        public xctrlLinienAnDGMTeilen()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it assigns images to controls that
            // InitializeComponent creates.
            setIcons();
        }
        private void setIcons()
        {
            simpleButtonTeilen.ImageOptions.Image = Management._Instance.GetImage("isl_002_Arbeitstyp_Berechnen.ico", true, 24, 24);
            pictureEditError.Image = DXErrorProvider.GetErrorIconInternal(ErrorType.Critical);
        }  

        private void xctrlLinienAnDGMTeilen_Load(object sender, EventArgs e)
        {
            // The helper must exist before the combos are filled, because setting SelectedIndex
            // below raises the combo handlers, which write into uiconnection.
            uiconnection = new localLineEditSplit();
            uiconnection.EstablishConnection();

            loadLinegroups();
            loadDGMHorizons();
        }
        private void loadLinegroups()
        {
            this.comboBoxEditOriginalLiniengruppe.Properties.Items.Clear();
            this.comboBoxEditNeueLiniengruppe.Properties.Items.Clear();
            // One array snapshot feeds both combos, so the same index refers to the same group in
            // each, and Array.IndexOf below can search it.
            var groupList = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList.ToArray();
            this.comboBoxEditOriginalLiniengruppe.Properties.Items.AddRange(groupList);
            this.comboBoxEditNeueLiniengruppe.Properties.Items.AddRange(groupList);
            if (projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup != null)
            {
                // IndexOf returns -1 if the current group is not in the list, which leaves the
                // source combo with no selection.
                this.comboBoxEditOriginalLiniengruppe.SelectedIndex = Array.IndexOf(groupList, projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup);
            }
            else
            {
                if (this.comboBoxEditOriginalLiniengruppe.Properties.Items.Count > 0) this.comboBoxEditOriginalLiniengruppe.SelectedIndex = 0;
            }
            // The target combo takes the source index when it is in range. Example: with 3 groups
            // and source index 2, 2 >= 2 holds, so the target is also 2. With no groups, 0 - 1 =
            // -1 >= -1 holds, so the target is set to -1.
            if (this.comboBoxEditNeueLiniengruppe.Properties.Items.Count - 1 >= this.comboBoxEditOriginalLiniengruppe.SelectedIndex)
            {
                this.comboBoxEditNeueLiniengruppe.SelectedIndex = this.comboBoxEditOriginalLiniengruppe.SelectedIndex;
            }
            else
            {
                if (this.comboBoxEditNeueLiniengruppe.Properties.Items.Count > 0)
                    this.comboBoxEditNeueLiniengruppe.SelectedIndex = 0;
            }
        }
        private void loadDGMHorizons()
        {
            // Adds items without clearing the combo first; in this code it is called only from
            // Load.
            foreach (dgmSelectionBase dgm in this.uiconnection.GetDGMSelectionBase())
            {
                dgmSelectionBase selected = dgm;
                int item = this.comboBoxEditDGM.Properties.Items.Add(selected);
            }
            // Selecting the first horizon raises comboBoxEditDGM_SelectedIndexChanged, which sets
            // uiconnection.CurrentDGM.
            if (this.comboBoxEditDGM.Properties.Items.Count > 0) this.comboBoxEditDGM.SelectedIndex = 0;
        }
        private void comboBoxEditOriginalLiniengruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.checkedListBoxLinien.Items.Clear();

            ComboBoxEdit cbx = (ComboBoxEdit)sender;
            // The group is looked up by the combo's display text rather than taken from
            // SelectedItem.
            CommonDataLineGroupInternal group = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName(cbx.Text.ToString());
            this.uiconnection.OriginalLineGroup = group;

            foreach (CommonDataNamedLine line in group.LineList)
            {
                // The item's Value is the line object and its caption is line.Name; the ItemCheck
                // handler casts Value back to the line.
                int item = this.checkedListBoxLinien.Items.Add(line, line.Name);
            }
            if (this.checkedListBoxLinien.Items.Count != 0)
                this.checkedListBoxLinien.Items[0].CheckState = CheckState.Unchecked;
        }

        private void checkedListBoxLinien_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Achtung!
            // Wenn eine Zeile in einer Checkliste markiert wird, wird diese in der Liste
            // gleichzeitig gesetzt (checked).
            for (int i = 0; i < this.checkedListBoxLinien.SelectedIndices.Count; i++)
            {
                // With MultiExtended selection, every selected row is checked. Each SetItemChecked
                // raises ItemCheck, which rebuilds CurrentLineList.
                this.checkedListBoxLinien.SetItemChecked(this.checkedListBoxLinien.SelectedIndices[i], true);
            }
        }

        private void checkedListBoxLinien_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // DevExpress raises ItemCheck after the state has changed, so CheckedItems already
            // reflects the change. The whole list is rebuilt from it rather than applying only the
            // changed item.
            List<CommonDataNamedLine> selectedList = new List<CommonDataNamedLine>();
            foreach (var item in this.checkedListBoxLinien.CheckedItems)
            {
                CommonDataNamedLine line = (CommonDataNamedLine)((DevExpress.XtraEditors.Controls.CheckedListBoxItem)item).Value;
                selectedList.Add(line);
            }
            this.uiconnection.CurrentLineList = selectedList;

            // The error marker is only removed here; it is shown again only through checkInputData
            // when the button is clicked.
            if (this.checkedListBoxLinien.CheckedItems.Count > 0)
            {
                removeLineError();
            }
        }

        private void checkEditAlleLinien_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit ch = (CheckEdit)sender;
            // wenn checked ist, dann alle items checken
            foreach (var item in this.checkedListBoxLinien.Items)
            {
                DevExpress.XtraEditors.Controls.CheckedListBoxItem clbx = (DevExpress.XtraEditors.Controls.CheckedListBoxItem)item;
                if (ch.Checked)
                {
                    // Each CheckState assignment raises ItemCheck, so with n lines CurrentLineList
                    // is rebuilt n times.
                    clbx.CheckState = CheckState.Checked;
                }
                else
                {
                    clbx.CheckState = CheckState.Unchecked;
                }
            }
        }

        private void comboBoxEditDGM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the index -1 case, for example when the combo has no selection.
            if (this.comboBoxEditDGM.SelectedIndex >= 0)
            {
                dgmSelectionBase selectedDGM = (dgmSelectionBase)comboBoxEditDGM.SelectedItem;

                if (selectedDGM != null)
                {
                    // SelectedObject must be a dgmHorizon; any other type makes the cast throw
                    // InvalidCastException.
                    uiconnection.CurrentDGM = (isl_interface_dgmHorizon)((dgmHorizon)selectedDGM.SelectedObject);
                }

                // Clears the error that checkInputData sets when no horizon is selected.
                this.comboBoxEditDGM.ErrorText = "";
            }
        }
        private void comboBoxEditNeueLiniengruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This combo's text editor is not disabled, so the user may type a group name that is
            // not in the list; that text is what PerformSplit receives.
            if (this.comboBoxEditNeueLiniengruppe.Text != "")
            {
                this.comboBoxEditNeueLiniengruppe.ErrorText = "";
            }
        }
        private void simpleButtonTeilen_Click(object sender, EventArgs e)
        {
            // Validation stops at the first missing input, so only one error is shown at a time.
            if (!checkInputData())
                return;

            // The delete flag starts as checked, because the designer sets EditValue to true.
            var result = this.uiconnection.PerformSplit(this.comboBoxEditNeueLiniengruppe.Text, this.checkEditAusgangslinienLoeschen.Checked);
            if (result)
            {
                this.loadLinegroups();
                // The same source group may stay selected without raising a change event, so the
                // line list is rebuilt here from the current group.
                this.uiconnection.CurrentLineList = new List<CommonDataNamedLine>();
                // Skips the rebuild when the reloaded list leaves no source group selected (index
                // -1).
                if (this.comboBoxEditOriginalLiniengruppe.SelectedIndex >= 0)
                    comboBoxEditOriginalLiniengruppe_SelectedIndexChanged(this.comboBoxEditOriginalLiniengruppe, EventArgs.Empty);
            }
            else
            {
                // On failure only a warning is shown; the lists and selections in this control are
                // not reloaded.
                DialogResult msr = garvotorMessageBox.ShowMessage("Achtung", "Etwas ist schief gelaufen - Alle Änderungen wurden zurückgesetzt", IconTypes.Warnung, null);
            }
        }
        /// <summary>
        /// Checks, in this order, the source group, at least one checked line, a non-empty target
        /// name and a horizon, and returns false at the first gap. Combo errors appear through
        /// ErrorText and are cleared by the matching handlers.
        /// </summary>
        private bool checkInputData()
        {
            if (this.comboBoxEditOriginalLiniengruppe.SelectedIndex < 0)
            {
                this.comboBoxEditOriginalLiniengruppe.ErrorText = "Es muss eine Arbeit ausgewählt werden!";
                this.comboBoxEditOriginalLiniengruppe.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                return false;
            }

            if (this.checkedListBoxLinien.CheckedItems.Count == 0)
            {
                setLineError();
                return false;
            }

            // Only an empty string fails here; a name of only spaces passes.
            if (this.comboBoxEditNeueLiniengruppe.Text == "")
            {
                this.comboBoxEditNeueLiniengruppe.ErrorText = "Es muss eine Arbeit ausgewählt werden!";
                this.comboBoxEditNeueLiniengruppe.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                return false;
            }

            if (this.comboBoxEditDGM.SelectedIndex < 0)
            {
                this.comboBoxEditDGM.ErrorText = "Es muss ein Referenzhorizont ausgewählt werden!";
                this.comboBoxEditDGM.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lines have no ErrorText, so the error is shown by making the icon item (at 0,26, 23x30)
        /// and the spacer below it (at 0,56, 23x260) visible in the left column beside the list.
        /// The designer starts both as Never.
        /// </summary>
        private void setLineError()
        {
            this.lc_pictureEditError.Visibility = LayoutVisibility.Always;
            this.emptySpaceItemError.Visibility = LayoutVisibility.Always;

            this.pictureEditError.ToolTip = "Es muss mindestens eine Linie ausgewählt sein.";
        }
        private void removeLineError()
        {
            this.lc_pictureEditError.Visibility = LayoutVisibility.Never;
            this.emptySpaceItemError.Visibility = LayoutVisibility.Never;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.pictureEditError = new DevExpress.XtraEditors.PictureEdit();
            this.simpleButtonTeilen = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditAusgangslinienLoeschen = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditNeueLiniengruppe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditDGM = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditAlleLinien = new DevExpress.XtraEditors.CheckEdit();
            this.checkedListBoxLinien = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.comboBoxEditOriginalLiniengruppe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditOriginalLiniengruppe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkedListBoxLinien = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditAlleLinien = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditDGM = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditNeueLiniengruppe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditAusgangslinienLoeschen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonTeilen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_pictureEditError = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemError = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAusgangslinienLoeschen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNeueLiniengruppe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDGM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlleLinien.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxLinien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOriginalLiniengruppe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditOriginalLiniengruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxLinien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAlleLinien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditDGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditNeueLiniengruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAusgangslinienLoeschen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonTeilen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_pictureEditError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemError)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.pictureEditError);
            this.layoutControl1.Controls.Add(this.simpleButtonTeilen);
            this.layoutControl1.Controls.Add(this.checkEditAusgangslinienLoeschen);
            this.layoutControl1.Controls.Add(this.comboBoxEditNeueLiniengruppe);
            this.layoutControl1.Controls.Add(this.comboBoxEditDGM);
            this.layoutControl1.Controls.Add(this.checkEditAlleLinien);
            this.layoutControl1.Controls.Add(this.checkedListBoxLinien);
            this.layoutControl1.Controls.Add(this.comboBoxEditOriginalLiniengruppe);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(342, 674);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // pictureEditError
            // 
            this.pictureEditError.Location = new System.Drawing.Point(14, 40);
            this.pictureEditError.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureEditError.Name = "pictureEditError";
            this.pictureEditError.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditError.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditError.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditError.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditError.Size = new System.Drawing.Size(19, 26);
            this.pictureEditError.StyleController = this.layoutControl1;
            this.pictureEditError.TabIndex = 21;
            // 
            // simpleButtonTeilen
            // 
            this.simpleButtonTeilen.Location = new System.Drawing.Point(14, 432);
            this.simpleButtonTeilen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonTeilen.Name = "simpleButtonTeilen";
            this.simpleButtonTeilen.Size = new System.Drawing.Size(314, 27);
            this.simpleButtonTeilen.StyleController = this.layoutControl1;
            this.simpleButtonTeilen.TabIndex = 19;
            this.simpleButtonTeilen.Text = "Teilen";
            this.simpleButtonTeilen.Click += new System.EventHandler(this.simpleButtonTeilen_Click);
            // 
            // checkEditAusgangslinienLoeschen
            // 
            this.checkEditAusgangslinienLoeschen.EditValue = true;
            this.checkEditAusgangslinienLoeschen.Location = new System.Drawing.Point(14, 407);
            this.checkEditAusgangslinienLoeschen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditAusgangslinienLoeschen.Name = "checkEditAusgangslinienLoeschen";
            this.checkEditAusgangslinienLoeschen.Properties.Caption = "Ausgangslinien löschen";
            this.checkEditAusgangslinienLoeschen.Size = new System.Drawing.Size(314, 21);
            this.checkEditAusgangslinienLoeschen.StyleController = this.layoutControl1;
            this.checkEditAusgangslinienLoeschen.TabIndex = 18;
            // 
            // comboBoxEditNeueLiniengruppe
            // 
            this.comboBoxEditNeueLiniengruppe.Location = new System.Drawing.Point(177, 381);
            this.comboBoxEditNeueLiniengruppe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditNeueLiniengruppe.Name = "comboBoxEditNeueLiniengruppe";
            this.comboBoxEditNeueLiniengruppe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditNeueLiniengruppe.Size = new System.Drawing.Size(151, 22);
            this.comboBoxEditNeueLiniengruppe.StyleController = this.layoutControl1;
            this.comboBoxEditNeueLiniengruppe.TabIndex = 17;
            this.comboBoxEditNeueLiniengruppe.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditNeueLiniengruppe_SelectedIndexChanged);
            // 
            // comboBoxEditDGM
            // 
            this.comboBoxEditDGM.Location = new System.Drawing.Point(177, 355);
            this.comboBoxEditDGM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditDGM.Name = "comboBoxEditDGM";
            this.comboBoxEditDGM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDGM.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDGM.Size = new System.Drawing.Size(151, 22);
            this.comboBoxEditDGM.StyleController = this.layoutControl1;
            this.comboBoxEditDGM.TabIndex = 16;
            this.comboBoxEditDGM.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDGM_SelectedIndexChanged);
            // 
            // checkEditAlleLinien
            // 
            this.checkEditAlleLinien.Location = new System.Drawing.Point(14, 330);
            this.checkEditAlleLinien.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkEditAlleLinien.Name = "checkEditAlleLinien";
            this.checkEditAlleLinien.Properties.Caption = "Alle Linien auswählen";
            this.checkEditAlleLinien.Size = new System.Drawing.Size(314, 21);
            this.checkEditAlleLinien.StyleController = this.layoutControl1;
            this.checkEditAlleLinien.TabIndex = 15;
            this.checkEditAlleLinien.CheckedChanged += new System.EventHandler(this.checkEditAlleLinien_CheckedChanged);
            // 
            // checkedListBoxLinien
            // 
            this.checkedListBoxLinien.CheckOnClick = true;
            this.checkedListBoxLinien.Location = new System.Drawing.Point(37, 59);
            this.checkedListBoxLinien.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkedListBoxLinien.Name = "checkedListBoxLinien";
            this.checkedListBoxLinien.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.checkedListBoxLinien.Size = new System.Drawing.Size(291, 267);
            this.checkedListBoxLinien.StyleController = this.layoutControl1;
            this.checkedListBoxLinien.TabIndex = 14;
            this.checkedListBoxLinien.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxLinien_ItemCheck);
            this.checkedListBoxLinien.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxLinien_SelectedIndexChanged);
            // 
            // comboBoxEditOriginalLiniengruppe
            // 
            this.comboBoxEditOriginalLiniengruppe.Location = new System.Drawing.Point(177, 14);
            this.comboBoxEditOriginalLiniengruppe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditOriginalLiniengruppe.Name = "comboBoxEditOriginalLiniengruppe";
            this.comboBoxEditOriginalLiniengruppe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditOriginalLiniengruppe.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditOriginalLiniengruppe.Size = new System.Drawing.Size(151, 22);
            this.comboBoxEditOriginalLiniengruppe.StyleController = this.layoutControl1;
            this.comboBoxEditOriginalLiniengruppe.TabIndex = 13;
            this.comboBoxEditOriginalLiniengruppe.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditOriginalLiniengruppe_SelectedIndexChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditOriginalLiniengruppe,
            this.lc_checkedListBoxLinien,
            this.lc_checkEditAlleLinien,
            this.lc_comboBoxEditDGM,
            this.lc_comboBoxEditNeueLiniengruppe,
            this.lc_checkEditAusgangslinienLoeschen,
            this.lc_simpleButtonTeilen,
            this.lc_pictureEditError,
            this.emptySpaceItem2,
            this.emptySpaceItemError});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(342, 674);
            this.Root.TextVisible = false;
            // 
            // lc_comboBoxEditOriginalLiniengruppe
            // 
            this.lc_comboBoxEditOriginalLiniengruppe.Control = this.comboBoxEditOriginalLiniengruppe;
            this.lc_comboBoxEditOriginalLiniengruppe.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditOriginalLiniengruppe.Name = "lc_comboBoxEditOriginalLiniengruppe";
            this.lc_comboBoxEditOriginalLiniengruppe.Size = new System.Drawing.Size(318, 26);
            this.lc_comboBoxEditOriginalLiniengruppe.Text = "Arbeit der Linien";
            this.lc_comboBoxEditOriginalLiniengruppe.TextSize = new System.Drawing.Size(160, 16);
            // 
            // lc_checkedListBoxLinien
            // 
            this.lc_checkedListBoxLinien.Control = this.checkedListBoxLinien;
            this.lc_checkedListBoxLinien.Location = new System.Drawing.Point(23, 26);
            this.lc_checkedListBoxLinien.MaxSize = new System.Drawing.Size(0, 290);
            this.lc_checkedListBoxLinien.MinSize = new System.Drawing.Size(160, 290);
            this.lc_checkedListBoxLinien.Name = "lc_checkedListBoxLinien";
            this.lc_checkedListBoxLinien.Size = new System.Drawing.Size(295, 290);
            this.lc_checkedListBoxLinien.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkedListBoxLinien.Text = "Linien auswählen";
            this.lc_checkedListBoxLinien.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_checkedListBoxLinien.TextSize = new System.Drawing.Size(160, 16);
            // 
            // lc_checkEditAlleLinien
            // 
            this.lc_checkEditAlleLinien.Control = this.checkEditAlleLinien;
            this.lc_checkEditAlleLinien.Location = new System.Drawing.Point(0, 316);
            this.lc_checkEditAlleLinien.Name = "lc_checkEditAlleLinien";
            this.lc_checkEditAlleLinien.Size = new System.Drawing.Size(318, 25);
            this.lc_checkEditAlleLinien.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditAlleLinien.TextVisible = false;
            // 
            // lc_comboBoxEditDGM
            // 
            this.lc_comboBoxEditDGM.Control = this.comboBoxEditDGM;
            this.lc_comboBoxEditDGM.Location = new System.Drawing.Point(0, 341);
            this.lc_comboBoxEditDGM.Name = "lc_comboBoxEditDGM";
            this.lc_comboBoxEditDGM.Size = new System.Drawing.Size(318, 26);
            this.lc_comboBoxEditDGM.Text = "Referenzhorizont";
            this.lc_comboBoxEditDGM.TextSize = new System.Drawing.Size(160, 16);
            // 
            // lc_comboBoxEditNeueLiniengruppe
            // 
            this.lc_comboBoxEditNeueLiniengruppe.Control = this.comboBoxEditNeueLiniengruppe;
            this.lc_comboBoxEditNeueLiniengruppe.Location = new System.Drawing.Point(0, 367);
            this.lc_comboBoxEditNeueLiniengruppe.Name = "lc_comboBoxEditNeueLiniengruppe";
            this.lc_comboBoxEditNeueLiniengruppe.Size = new System.Drawing.Size(318, 26);
            this.lc_comboBoxEditNeueLiniengruppe.Text = "Neue Arbeit für Linien";
            this.lc_comboBoxEditNeueLiniengruppe.TextSize = new System.Drawing.Size(160, 16);
            // 
            // lc_checkEditAusgangslinienLoeschen
            // 
            this.lc_checkEditAusgangslinienLoeschen.Control = this.checkEditAusgangslinienLoeschen;
            this.lc_checkEditAusgangslinienLoeschen.Location = new System.Drawing.Point(0, 393);
            this.lc_checkEditAusgangslinienLoeschen.Name = "lc_checkEditAusgangslinienLoeschen";
            this.lc_checkEditAusgangslinienLoeschen.Size = new System.Drawing.Size(318, 25);
            this.lc_checkEditAusgangslinienLoeschen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditAusgangslinienLoeschen.TextVisible = false;
            // 
            // lc_simpleButtonTeilen
            // 
            this.lc_simpleButtonTeilen.Control = this.simpleButtonTeilen;
            this.lc_simpleButtonTeilen.Location = new System.Drawing.Point(0, 418);
            this.lc_simpleButtonTeilen.Name = "lc_simpleButtonTeilen";
            this.lc_simpleButtonTeilen.Size = new System.Drawing.Size(318, 31);
            this.lc_simpleButtonTeilen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonTeilen.TextVisible = false;
            // 
            // lc_pictureEditError
            // 
            this.lc_pictureEditError.Control = this.pictureEditError;
            this.lc_pictureEditError.Location = new System.Drawing.Point(0, 26);
            this.lc_pictureEditError.MinSize = new System.Drawing.Size(23, 30);
            this.lc_pictureEditError.Name = "lc_pictureEditError";
            this.lc_pictureEditError.Size = new System.Drawing.Size(23, 30);
            this.lc_pictureEditError.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_pictureEditError.TextSize = new System.Drawing.Size(0, 0);
            this.lc_pictureEditError.TextVisible = false;
            this.lc_pictureEditError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 449);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(318, 201);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemError
            // 
            this.emptySpaceItemError.AllowHotTrack = false;
            this.emptySpaceItemError.Location = new System.Drawing.Point(0, 56);
            this.emptySpaceItemError.Name = "emptySpaceItemError";
            this.emptySpaceItemError.Size = new System.Drawing.Size(23, 260);
            this.emptySpaceItemError.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItemError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // xctrlLinienAnDGMTeilen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlLinienAnDGMTeilen";
            this.Size = new System.Drawing.Size(342, 674);
            this.Load += new System.EventHandler(this.xctrlLinienAnDGMTeilen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAusgangslinienLoeschen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNeueLiniengruppe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDGM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlleLinien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxLinien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOriginalLiniengruppe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditOriginalLiniengruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxLinien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAlleLinien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditNeueLiniengruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAusgangslinienLoeschen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonTeilen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_pictureEditError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemError)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Stays null unless the designer adds components; Dispose checks for null before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDGM;
        private DevExpress.XtraEditors.CheckEdit checkEditAlleLinien;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxLinien;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditOriginalLiniengruppe;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditOriginalLiniengruppe;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkedListBoxLinien;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAlleLinien;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditDGM;
        private DevExpress.XtraEditors.SimpleButton simpleButtonTeilen;
        private DevExpress.XtraEditors.CheckEdit checkEditAusgangslinienLoeschen;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNeueLiniengruppe;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditNeueLiniengruppe;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAusgangslinienLoeschen;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonTeilen;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemError;
        private DevExpress.XtraEditors.PictureEdit pictureEditError;
        private DevExpress.XtraLayout.LayoutControlItem lc_pictureEditError;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;


        /// <summary>
        /// Connects the split base class to this application: it supplies the horizons for the
        /// combo and refreshes the line store view through the xctrlLinienspeicher singleton.
        /// </summary>
        public class localLineEditSplit : baseModuleLineEditSplit
        {
            public localLineEditSplit() : base() { }
            public override void UpdateDataView()
            {
                lorsaTra.xctrlLinienspeicher._Instance.SelectRow();
                lorsaTra.xctrlLinienspeicher._Instance.UpdateVertexList();
            }
            public List<dgmSelectionBase> GetDGMSelectionBase()
            {
                List<dgmSelectionBase> selection = new List<dgmSelectionBase>();

                // Wraps each horizon in a dgmSelectionBase for display. Every entry of
                // GetHorizonList must be a dgmHorizon, or the foreach cast throws.
                foreach (dgmHorizon item in dgmModuleInterface._Instance.GetHorizonList())
                {
                    selection.Add(new dgmSelectionBase(item));
                }
                return selection;
            }
        }
    }
}
