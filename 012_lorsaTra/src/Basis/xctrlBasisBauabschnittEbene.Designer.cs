namespace lorsaTra.Basis
{
    partial class xctrlBasisBauabschnittEbene
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.textEdit_Variante = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Abort = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Okay = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_EbeneType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_EbeneRK = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_EbeneRKGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_EbeneType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_OkayButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_AbortButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Variante = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Variante.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_EbeneType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_EbeneRK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_EbeneRKGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_EbeneType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_OkayButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_AbortButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Variante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textEdit_Variante);
            this.layoutControl1.Controls.Add(this.simpleButton_Abort);
            this.layoutControl1.Controls.Add(this.simpleButton_Okay);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_EbeneType);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_EbeneRK);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(369, 476);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Variante
            // 
            this.textEdit_Variante.CausesValidation = false;
            this.textEdit_Variante.Enabled = false;
            this.textEdit_Variante.Location = new System.Drawing.Point(179, 14);
            this.textEdit_Variante.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEdit_Variante.Name = "textEdit_Variante";
            this.textEdit_Variante.Size = new System.Drawing.Size(176, 22);
            this.textEdit_Variante.StyleController = this.layoutControl1;
            this.textEdit_Variante.TabIndex = 9;
            // 
            // simpleButton_Abort
            // 
            this.simpleButton_Abort.CausesValidation = false;
            this.simpleButton_Abort.Location = new System.Drawing.Point(186, 92);
            this.simpleButton_Abort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_Abort.Name = "simpleButton_Abort";
            this.simpleButton_Abort.Size = new System.Drawing.Size(169, 27);
            this.simpleButton_Abort.StyleController = this.layoutControl1;
            this.simpleButton_Abort.TabIndex = 8;
            this.simpleButton_Abort.Text = "Abbrechen";
            this.simpleButton_Abort.Click += new System.EventHandler(this.simpleButton_Abort_Click);
            // 
            // simpleButton_Okay
            // 
            this.simpleButton_Okay.Location = new System.Drawing.Point(14, 92);
            this.simpleButton_Okay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton_Okay.Name = "simpleButton_Okay";
            this.simpleButton_Okay.Size = new System.Drawing.Size(168, 27);
            this.simpleButton_Okay.StyleController = this.layoutControl1;
            this.simpleButton_Okay.TabIndex = 7;
            this.simpleButton_Okay.Text = "Okay";
            this.simpleButton_Okay.Click += new System.EventHandler(this.simpleButton_Okay_Click);
            // 
            // comboBoxEdit_EbeneType
            // 
            this.comboBoxEdit_EbeneType.Location = new System.Drawing.Point(179, 66);
            this.comboBoxEdit_EbeneType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEdit_EbeneType.Name = "comboBoxEdit_EbeneType";
            this.comboBoxEdit_EbeneType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_EbeneType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_EbeneType.Size = new System.Drawing.Size(176, 22);
            this.comboBoxEdit_EbeneType.StyleController = this.layoutControl1;
            this.comboBoxEdit_EbeneType.TabIndex = 5;
            this.comboBoxEdit_EbeneType.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxEdit_EbeneType_Validating);
            this.comboBoxEdit_EbeneType.Validated += new System.EventHandler(this.comboBoxEdit_EbeneType_Validated);
            // 
            // comboBoxEdit_EbeneRK
            // 
            this.comboBoxEdit_EbeneRK.Location = new System.Drawing.Point(179, 40);
            this.comboBoxEdit_EbeneRK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEdit_EbeneRK.Name = "comboBoxEdit_EbeneRK";
            this.comboBoxEdit_EbeneRK.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_EbeneRK.Size = new System.Drawing.Size(176, 22);
            this.comboBoxEdit_EbeneRK.StyleController = this.layoutControl1;
            this.comboBoxEdit_EbeneRK.TabIndex = 4;
            this.comboBoxEdit_EbeneRK.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxEdit_EbeneRK_Validating);
            this.comboBoxEdit_EbeneRK.Validated += new System.EventHandler(this.comboBoxEdit_EbeneRK_Validated);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_EbeneRKGroup,
            this.lci_EbeneType,
            this.lci_OkayButton,
            this.lci_AbortButton,
            this.lci_Variante,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(369, 476);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lci_EbeneRKGroup
            // 
            this.lci_EbeneRKGroup.Control = this.comboBoxEdit_EbeneRK;
            this.lci_EbeneRKGroup.Location = new System.Drawing.Point(0, 26);
            this.lci_EbeneRKGroup.Name = "lci_EbeneRKGroup";
            this.lci_EbeneRKGroup.Size = new System.Drawing.Size(345, 26);
            this.lci_EbeneRKGroup.Text = "Raumkriterium";
            this.lci_EbeneRKGroup.TextSize = new System.Drawing.Size(162, 16);
            // 
            // lci_EbeneType
            // 
            this.lci_EbeneType.Control = this.comboBoxEdit_EbeneType;
            this.lci_EbeneType.Location = new System.Drawing.Point(0, 52);
            this.lci_EbeneType.Name = "lci_EbeneType";
            this.lci_EbeneType.Size = new System.Drawing.Size(345, 26);
            this.lci_EbeneType.Text = "Typ";
            this.lci_EbeneType.TextSize = new System.Drawing.Size(162, 16);
            // 
            // lci_OkayButton
            // 
            this.lci_OkayButton.Control = this.simpleButton_Okay;
            this.lci_OkayButton.Location = new System.Drawing.Point(0, 78);
            this.lci_OkayButton.Name = "lci_OkayButton";
            this.lci_OkayButton.Size = new System.Drawing.Size(172, 31);
            this.lci_OkayButton.TextSize = new System.Drawing.Size(0, 0);
            this.lci_OkayButton.TextVisible = false;
            // 
            // lci_AbortButton
            // 
            this.lci_AbortButton.Control = this.simpleButton_Abort;
            this.lci_AbortButton.Location = new System.Drawing.Point(172, 78);
            this.lci_AbortButton.Name = "lci_AbortButton";
            this.lci_AbortButton.Size = new System.Drawing.Size(173, 31);
            this.lci_AbortButton.TextSize = new System.Drawing.Size(0, 0);
            this.lci_AbortButton.TextVisible = false;
            // 
            // lci_Variante
            // 
            this.lci_Variante.Control = this.textEdit_Variante;
            this.lci_Variante.Enabled = false;
            this.lci_Variante.Location = new System.Drawing.Point(0, 0);
            this.lci_Variante.Name = "lci_Variante";
            this.lci_Variante.Size = new System.Drawing.Size(345, 26);
            this.lci_Variante.Text = "Variante";
            this.lci_Variante.TextSize = new System.Drawing.Size(162, 16);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 109);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(345, 343);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlBasisBauabschnittEbene
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlBasisBauabschnittEbene";
            this.Size = new System.Drawing.Size(369, 476);
            this.Load += new System.EventHandler(this.xctrlBasisBauabschnittEbene_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Variante.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_EbeneType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_EbeneRK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_EbeneRKGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_EbeneType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_OkayButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_AbortButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Variante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_EbeneType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_EbeneRK;
        private DevExpress.XtraLayout.LayoutControlItem lci_EbeneRKGroup;
        private DevExpress.XtraLayout.LayoutControlItem lci_EbeneType;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Abort;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Okay;
        private DevExpress.XtraLayout.LayoutControlItem lci_OkayButton;
        private DevExpress.XtraLayout.LayoutControlItem lci_AbortButton;
        private DevExpress.XtraEditors.TextEdit textEdit_Variante;
        private DevExpress.XtraLayout.LayoutControlItem lci_Variante;
    }
}
