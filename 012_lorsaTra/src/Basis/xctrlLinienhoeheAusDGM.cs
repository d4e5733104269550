/*
 * A DevExpress user control that takes a base line chosen by the user and a DGM horizon from a
 * combo box, then either sets the line's vertex heights from the horizon or, in export mode,
 * writes the line into the horizon. Load creates the connection object through the overridable
 * EstablishUIConnection and fills the combo with wrapped horizons. The line button stores the
 * chosen line in that connection's CurrentBaseLine, which the calculate button, the radius check
 * and the undo text all read afterwards. The export constructor runs the default constructor
 * first, so its hiding of the add checkbox overrides the default visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using ixderen;
using garvotor_Imagemanagement;
using jaldaVex;
using solsaBex;
using caltaBex;
using bridaVik.DataStructures;
using bridaVik;
using torvaRel;
using ixderen.LineDataFunctions;
using fenreNo;

namespace lorsaTra.Basis
{
    public class xctrlLinienhoeheAusDGM : XtraUserControl
    {
        /// <summary>
        /// Stays null until Load runs, so every button handler depends on Load having happened
        /// first.
        /// </summary>
        protected xctrlLinienhoeheAusDGM.localLineEditHeight _uiConnection;

        /// <summary>
        /// Lets checkAdd_CheckedChanged ignore the constructor's Checked = true, which fires before
        /// _uiConnection exists.
        /// </summary>
        protected bool _isLoaded;
        /// <summary>
        /// False unless the bool constructor sets it; CalculateHeights uses it to choose between
        /// height calculation and export.
        /// </summary>
        protected bool _allowExportLineInDGM;
        private IContainer components;
        private SimpleButton simpleButtonLinie;
        private TextEdit textEditLinie;
        private SimpleButton simpleButtonBerechnen;
        private ComboBoxEdit comboBoxEditDGM;
        private SimpleButton butUndo;
        private CheckEdit checkAdd;
        protected DevExpress.XtraLayout.LayoutControl layoutControl1;
        protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        protected DevExpress.XtraLayout.LayoutControlItem lc_textEditLinie;
        protected DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonLinie;
        protected DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditDGM;
        protected DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonBerechnen;
        protected DevExpress.XtraLayout.LayoutControlItem lci_butUndo;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlICheck;

        /// <summary>
        /// The checkbox starts checked but disabled by the designer, and it is enabled only once a
        /// line without a radius is picked.
        /// </summary>
        public xctrlLinienhoeheAusDGM()
        {
            this.InitializeComponent();
            InitializeIcons();

            layoutControlICheck.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            checkAdd.Checked = true;
        }

        public xctrlLinienhoeheAusDGM(Boolean isExportMode) : this()
        {
            _allowExportLineInDGM = isExportMode;
            layoutControlICheck.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Each button icon is requested from the Management singleton at 24 by 24 pixels.
        /// </summary>
        private void InitializeIcons()
        {
            Management management = Management._Instance;
            simpleButtonLinie.ImageOptions.Image = management.GetImage("layer_24.png", true, 24, 24);
            simpleButtonBerechnen.ImageOptions.Image = management.GetImage("update_24.png", true, 24, 24);
            butUndo.ImageOptions.Image = management.GetImage("Undo_24.png", true, 24, 24);
        }

        private void xctrlLinienhoeheAusDGM_Load(object sender, EventArgs e)
        {
            // Skips in the designer, so no connection is created and no horizon list is queried
            // there.
            if (this.DesignMode)
            {
                return;
            }

            EstablishUIConnection();

            // The combo holds dgmSelectionBase wrappers, and CalculateHeights and butUndo_Click
            // cast SelectedItem back to this type.
            foreach (dgmSelectionBase dgm in _uiConnection.GetDGMSelectionBase())
            {
                Int32 i = comboBoxEditDGM.Properties.Items.Add(dgm);
            }

            // With no horizons, SelectedIndex stays -1 and the calculate button reports the
            // missing DGM.
            if (comboBoxEditDGM.Properties.Items.Count > 0)
            {
                comboBoxEditDGM.SelectedIndex = 0;
            }

            lci_butUndo.SetVisibility(_allowExportLineInDGM);

            // The designer already disables undo; in export mode it is enabled only after
            // CalculateHeights sees errorWhileSave.
            if (!_allowExportLineInDGM)
                butUndo.Enabled = false;

            _isLoaded = true;
        }

        /// <summary>
        /// Subclasses can override this to supply a different localLineEditHeight before the combo
        /// is filled.
        /// </summary>
        protected virtual void EstablishUIConnection()
        {
            this._uiConnection = new xctrlLinienhoeheAusDGM.localLineEditHeight();
        }

        private void simpleButtonLinie_Click(object sender, EventArgs e)
        {
            // A false result leaves the text field and checkbox unchanged.
            if (_uiConnection.SelectSourceLine(GetSelectionFilter()))
            {
                // A line with a radius clears the add option, and in that case the checkbox's
                // Enabled state is left as it was.
                if (checkLineRadius())
                    checkAdd.Checked = false;
                else
                    checkAdd.Enabled = true;

                textEditLinie.Text = GetLineName(_uiConnection.CurrentBaseLine);
                // Clears any error left by an earlier calculate attempt without a line.
                textEditLinie.ErrorText = "";
            }
        }

        /// <summary>
        /// Returns null by default, and the connection receives that value unchanged.
        /// </summary>
        protected virtual TypeBasedSelectionFilter GetSelectionFilter()
        {
            return null;
        }

        protected virtual String GetLineName(torvaRel.CommonDataNamedLine line)
        {
            return line.Name;
        }

        private void comboBoxEditDGM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEditDGM.SelectedIndex >= 0)
            {
                comboBoxEditDGM.ErrorText = "";
            }
        }

        private void simpleButtonBerechnen_Click(object sender, EventArgs e)
        {
            // An empty line text stands for "no line selected"; only the first missing input gets
            // an error icon.
            if (textEditLinie.Text == "")
            {
                textEditLinie.ErrorText = "Bitte Basislinie festlegen !";
                textEditLinie.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                return;
            }
            if (comboBoxEditDGM.SelectedIndex < 0)
            {
                comboBoxEditDGM.ErrorText = "Bitte DGM auswählen !";
                comboBoxEditDGM.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                return;
            }
            CalculateHeights((dgmSelectionBase)this.comboBoxEditDGM.SelectedItem);
        }

        protected virtual void CalculateHeights(dgmSelectionBase dgmSB)
        {
            String errorMessage;

            // The add flag decides whether the horizon heights are added to the existing vertex
            // heights; on failure a warning appears and nothing is redrawn.
            if (!_allowExportLineInDGM)
            {
                if (!_uiConnection.SetVertexHeightByHorizon((isl_interface_dgmHorizon)(dgmHorizon)dgmSB.SelectedObject, this.checkAdd.Checked, out errorMessage))
                {
                    DialogResult common = garvotorMessageBox.ShowMessage(errorMessage, Basics.Resources._a341, IconTypes.Warnung, null);
                    return;
                }

                // Draws the new heights into GC.TGL, then redraws the temporary graphics so they
                // become visible.
                _uiConnection.ShowVertexHeights(baseModuleInterface._Instance.GC.TGL, this._uiConnection.CurrentBaseLine, true);
                baseModuleInterface._Instance.GC.RedrawTemp();
            }
            else
            {
                // The undo snapshot is stored before the export so the horizon can be reset
                // afterwards, and its label includes the line name.
                garvotor_dgmUndoTool.Instance.AddDatedItem((isl_interface_UndoObject)(dgmHorizon)dgmSB.SelectedObject, "vor Übernahme der Linie " + this._uiConnection.CurrentBaseLine.Name + "");

                bool errorWhileSave;
                isl_interface_dgmHorizon undoHorizon = baseModuleLineEdit._Instance.PerformExportLineInDGM((isl_interface_dgmHorizon)(dgmHorizon)dgmSB.SelectedObject, this._uiConnection.CurrentBaseLine, out errorWhileSave);

                // A non-null result is added as a horizon node and followed by a complete refresh.
                if (undoHorizon != null)
                {
                    dgmModuleInterface._Instance.AddHorizonNode((dgmHorizon)undoHorizon, false, false);
                    dgmModuleInterface._Instance.PerformCompleteRefresh();
                }
                
                // Undo is enabled only when the export reports errorWhileSave.
                if(errorWhileSave)
                    butUndo.Enabled = true;
            }
        }

        private void butUndo_Click(object sender, EventArgs e)
        {
            // The horizon comes from the current combo selection, which can differ from the one
            // that was exported.
            dgmHorizon s = (dgmHorizon)((dgmSelectionBase)this.comboBoxEditDGM.SelectedItem).SelectedObject;

            String info;
            if (!garvotor_dgmUndoTool.Instance.ResetLastItemByID(s.IF_GetGuid(), out info))
            {
                DialogResult common = garvotorMessageBox.ShowMessage(info, Basics.Resources._a4751, null);
            }
        }

        private void checkAdd_CheckedChanged(object sender, EventArgs e)
        {
            // Before Load the handler does nothing, because checkLineRadius would read
            // _uiConnection.
            if (_isLoaded)
            {
                if (checkAdd.Checked)
                {
                    // Setting Checked to false raises this handler again, but the Checked test
                    // then skips the check, so no loop occurs.
                    if (checkLineRadius())
                        checkAdd.Checked = false;
                }
            }
        }

        /// <summary>
        /// Returns true and shows a message only when a line is selected and has a radius; with no
        /// line it returns false.
        /// </summary>
        private Boolean checkLineRadius()
        {
            if (this._uiConnection.CurrentBaseLine != null)
            {
                if (_uiConnection.CurrentBaseLine.HasRadius())
                {
                    DialogResult common = garvotorMessageBox.ShowMessage("Die Basislinie hat einen Radius." + Environment.NewLine + "Das Ursprungsobjekt wurde nicht zurückgesetzt !", Basics.Resources._a4751, null);

                    return true;
                }
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkAdd = new DevExpress.XtraEditors.CheckEdit();
            this.butUndo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBerechnen = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditDGM = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonLinie = new DevExpress.XtraEditors.SimpleButton();
            this.textEditLinie = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditLinie = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonLinie = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditDGM = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonBerechnen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_butUndo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlICheck = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkAdd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDGM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLinie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonLinie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditDGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonBerechnen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butUndo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlICheck)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkAdd);
            this.layoutControl1.Controls.Add(this.butUndo);
            this.layoutControl1.Controls.Add(this.simpleButtonBerechnen);
            this.layoutControl1.Controls.Add(this.comboBoxEditDGM);
            this.layoutControl1.Controls.Add(this.simpleButtonLinie);
            this.layoutControl1.Controls.Add(this.textEditLinie);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(293, 144);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkAdd
            // 
            this.checkAdd.Enabled = false;
            this.checkAdd.Location = new System.Drawing.Point(12, 60);
            this.checkAdd.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkAdd.Name = "checkAdd";
            this.checkAdd.Properties.Caption = "Linienhöhe zu bestehender Höhe addieren";
            this.checkAdd.Size = new System.Drawing.Size(269, 20);
            this.checkAdd.StyleController = this.layoutControl1;
            this.checkAdd.TabIndex = 9;
            this.checkAdd.CheckedChanged += new System.EventHandler(this.checkAdd_CheckedChanged);
            // 
            // butUndo
            // 
            this.butUndo.Enabled = false;
            this.butUndo.Location = new System.Drawing.Point(12, 110);
            this.butUndo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.butUndo.Name = "butUndo";
            this.butUndo.Size = new System.Drawing.Size(269, 22);
            this.butUndo.StyleController = this.layoutControl1;
            this.butUndo.TabIndex = 8;
            this.butUndo.Text = "letzte Bestätigung zurücksetzen";
            this.butUndo.Click += new System.EventHandler(this.butUndo_Click);
            // 
            // simpleButtonBerechnen
            // 
            this.simpleButtonBerechnen.Location = new System.Drawing.Point(12, 84);
            this.simpleButtonBerechnen.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.simpleButtonBerechnen.Name = "simpleButtonBerechnen";
            this.simpleButtonBerechnen.Size = new System.Drawing.Size(269, 22);
            this.simpleButtonBerechnen.StyleController = this.layoutControl1;
            this.simpleButtonBerechnen.TabIndex = 7;
            this.simpleButtonBerechnen.Text = "Berechnen ...";
            this.simpleButtonBerechnen.Click += new System.EventHandler(this.simpleButtonBerechnen_Click);
            // 
            // comboBoxEditDGM
            // 
            this.comboBoxEditDGM.Location = new System.Drawing.Point(50, 36);
            this.comboBoxEditDGM.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.comboBoxEditDGM.Name = "comboBoxEditDGM";
            this.comboBoxEditDGM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDGM.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditDGM.Size = new System.Drawing.Size(231, 20);
            this.comboBoxEditDGM.StyleController = this.layoutControl1;
            this.comboBoxEditDGM.TabIndex = 6;
            this.comboBoxEditDGM.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDGM_SelectedIndexChanged);
            // 
            // simpleButtonLinie
            // 
            this.simpleButtonLinie.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonLinie.Location = new System.Drawing.Point(259, 12);
            this.simpleButtonLinie.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.simpleButtonLinie.Name = "simpleButtonLinie";
            this.simpleButtonLinie.Size = new System.Drawing.Size(22, 20);
            this.simpleButtonLinie.StyleController = this.layoutControl1;
            this.simpleButtonLinie.TabIndex = 5;
            this.simpleButtonLinie.Click += new System.EventHandler(this.simpleButtonLinie_Click);
            // 
            // textEditLinie
            // 
            this.textEditLinie.Location = new System.Drawing.Point(50, 12);
            this.textEditLinie.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textEditLinie.Name = "textEditLinie";
            this.textEditLinie.Properties.ReadOnly = true;
            this.textEditLinie.Size = new System.Drawing.Size(205, 20);
            this.textEditLinie.StyleController = this.layoutControl1;
            this.textEditLinie.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditLinie,
            this.lc_simpleButtonLinie,
            this.lc_comboBoxEditDGM,
            this.lc_simpleButtonBerechnen,
            this.lci_butUndo,
            this.layoutControlICheck});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(293, 144);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditLinie
            // 
            this.lc_textEditLinie.Control = this.textEditLinie;
            this.lc_textEditLinie.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditLinie.Name = "lc_textEditLinie";
            this.lc_textEditLinie.Size = new System.Drawing.Size(247, 24);
            this.lc_textEditLinie.Text = "Linie:";
            this.lc_textEditLinie.TextSize = new System.Drawing.Size(26, 13);
            // 
            // lc_simpleButtonLinie
            // 
            this.lc_simpleButtonLinie.Control = this.simpleButtonLinie;
            this.lc_simpleButtonLinie.Location = new System.Drawing.Point(247, 0);
            this.lc_simpleButtonLinie.Name = "lc_simpleButtonLinie";
            this.lc_simpleButtonLinie.Size = new System.Drawing.Size(26, 24);
            this.lc_simpleButtonLinie.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonLinie.TextVisible = false;
            // 
            // lc_comboBoxEditDGM
            // 
            this.lc_comboBoxEditDGM.Control = this.comboBoxEditDGM;
            this.lc_comboBoxEditDGM.Location = new System.Drawing.Point(0, 24);
            this.lc_comboBoxEditDGM.Name = "lc_comboBoxEditDGM";
            this.lc_comboBoxEditDGM.Size = new System.Drawing.Size(273, 24);
            this.lc_comboBoxEditDGM.Text = "DGM:";
            this.lc_comboBoxEditDGM.TextSize = new System.Drawing.Size(26, 13);
            // 
            // lc_simpleButtonBerechnen
            // 
            this.lc_simpleButtonBerechnen.Control = this.simpleButtonBerechnen;
            this.lc_simpleButtonBerechnen.Location = new System.Drawing.Point(0, 72);
            this.lc_simpleButtonBerechnen.Name = "lc_simpleButtonBerechnen";
            this.lc_simpleButtonBerechnen.Size = new System.Drawing.Size(273, 26);
            this.lc_simpleButtonBerechnen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonBerechnen.TextVisible = false;
            // 
            // lci_butUndo
            // 
            this.lci_butUndo.Control = this.butUndo;
            this.lci_butUndo.Location = new System.Drawing.Point(0, 98);
            this.lci_butUndo.Name = "lci_butUndo";
            this.lci_butUndo.Size = new System.Drawing.Size(273, 26);
            this.lci_butUndo.TextSize = new System.Drawing.Size(0, 0);
            this.lci_butUndo.TextVisible = false;
            // 
            // layoutControlICheck
            // 
            this.layoutControlICheck.Control = this.checkAdd;
            this.layoutControlICheck.Location = new System.Drawing.Point(0, 48);
            this.layoutControlICheck.Name = "layoutControlICheck";
            this.layoutControlICheck.Size = new System.Drawing.Size(273, 24);
            this.layoutControlICheck.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlICheck.TextVisible = false;
            // 
            // xctrlLinienhoeheAusDGM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "xctrlLinienhoeheAusDGM";
            this.Size = new System.Drawing.Size(293, 144);
            this.Load += new System.EventHandler(this.xctrlLinienhoeheAusDGM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkAdd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDGM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLinie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditLinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonLinie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonBerechnen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butUndo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlICheck)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Connection object whose CurrentBaseLine and height methods come from
        /// BaseModuleLineEditHeight.
        /// </summary>
        public class localLineEditHeight : BaseModuleLineEditHeight
        {
            public localLineEditHeight()
            {
            }

            /// <summary>
            /// Selects the row in the shared line store first and then updates its vertex list.
            /// </summary>
            public override void UpdateDataView()
            {
                xctrlLinienspeicher._Instance.SelectRow();
                xctrlLinienspeicher._Instance.UpdateVertexList();
            }

            public List<dgmSelectionBase> GetDGMSelectionBase()
            {
                // Each call builds a new list with one wrapper per horizon, in the order returned
                // by GetHorizonList.
                List<dgmSelectionBase> dgmSB = new List<dgmSelectionBase>();

                foreach (dgmHorizon dgm in dgmModuleInterface._Instance.GetHorizonList())
                {
                    dgmSB.Add(new dgmSelectionBase(dgm));
                }

                return dgmSB;
            }
        }
    }
}
