namespace quaveNia
{
    partial class xctrlStationenDefinieren
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditVonStation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditBisStation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.but_StationenGenerieren = new DevExpress.XtraEditors.SimpleButton();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.textEditAbstand = new DevExpress.XtraEditors.TextEdit();
            this.checkEditVorhandeneStationenLoeschen = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_but_StationenGenerieren = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_checkEditVorhandeneStationenLoeschen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditVonStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditBisStation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditAbstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMubo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            this.xctrlStationSelectionSpecial1 = new talneRa.xctrlStationSelectionSpecial();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVonStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBisStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbstand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVorhandeneStationenLoeschen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_StationenGenerieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditVorhandeneStationenLoeschen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditVonStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBisStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAbstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMubo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.xctrlStationSelectionSpecial1);
            this.layoutControl1.Controls.Add(this.textEdit1);
            this.layoutControl1.Controls.Add(this.comboBoxEditVonStation);
            this.layoutControl1.Controls.Add(this.comboBoxEditBisStation);
            this.layoutControl1.Controls.Add(this.but_StationenGenerieren);
            this.layoutControl1.Controls.Add(this.but_Cancel);
            this.layoutControl1.Controls.Add(this.textEditAbstand);
            this.layoutControl1.Controls.Add(this.checkEditVorhandeneStationenLoeschen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(316, 445);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "";
            // 
            // textEdit1
            // 
            this.textEdit1.EditValue = "";
            this.textEdit1.Location = new System.Drawing.Point(116, 84);
            this.textEdit1.Name = "";
            this.textEdit1.Properties.EditFormat.FormatString = "";
            this.textEdit1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.textEdit1.Size = new System.Drawing.Size(188, 20);
            this.textEdit1.StyleController = this.layoutControl1;
            this.textEdit1.TabIndex = 12;
            // 
            // comboBoxEditVonStation
            // 
            this.comboBoxEditVonStation.Location = new System.Drawing.Point(116, 12);
            this.comboBoxEditVonStation.Name = "";
            this.comboBoxEditVonStation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVonStation.Size = new System.Drawing.Size(188, 20);
            this.comboBoxEditVonStation.StyleController = this.layoutControl1;
            this.comboBoxEditVonStation.TabIndex = 11;
            this.comboBoxEditVonStation.SelectedValueChanged += new System.EventHandler(this.comboBoxEditVonStation_SelectedValueChanged);
            this.comboBoxEditVonStation.TextChanged += new System.EventHandler(this.comboBoxEditVonStation_TextChanged);
            // 
            // comboBoxEditBisStation
            // 
            this.comboBoxEditBisStation.Location = new System.Drawing.Point(116, 36);
            this.comboBoxEditBisStation.Name = "";
            this.comboBoxEditBisStation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBisStation.Size = new System.Drawing.Size(188, 20);
            this.comboBoxEditBisStation.StyleController = this.layoutControl1;
            this.comboBoxEditBisStation.TabIndex = 10;
            this.comboBoxEditBisStation.SelectedValueChanged += new System.EventHandler(this.comboBoxEditBisStation_SelectedValueChanged);
            this.comboBoxEditBisStation.TextChanged += new System.EventHandler(this.comboBoxEditBisStation_TextChanged);
            // 
            // but_StationenGenerieren
            // 
            this.but_StationenGenerieren.Location = new System.Drawing.Point(12, 411);
            this.but_StationenGenerieren.Name = "";
            this.but_StationenGenerieren.Size = new System.Drawing.Size(146, 22);
            this.but_StationenGenerieren.StyleController = this.layoutControl1;
            this.but_StationenGenerieren.TabIndex = 8;
            this.but_StationenGenerieren.Text = "";
            this.but_StationenGenerieren.Click += new System.EventHandler(this.but_StationenGenerieren_Click);
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new System.Drawing.Point(162, 411);
            this.but_Cancel.Name = "";
            this.but_Cancel.Size = new System.Drawing.Size(142, 22);
            this.but_Cancel.StyleController = this.layoutControl1;
            this.but_Cancel.TabIndex = 7;
            this.but_Cancel.Text = "";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // textEditAbstand
            // 
            this.textEditAbstand.Location = new System.Drawing.Point(116, 60);
            this.textEditAbstand.Name = "";
            this.textEditAbstand.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAbstand.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditAbstand.Size = new System.Drawing.Size(188, 20);
            this.textEditAbstand.StyleController = this.layoutControl1;
            this.textEditAbstand.TabIndex = 6;
            this.textEditAbstand.TextChanged += new System.EventHandler(this.textEditAbstand_TextChanged);
            // 
            // checkEditVorhandeneStationenLoeschen
            // 
            this.checkEditVorhandeneStationenLoeschen.Location = new System.Drawing.Point(12, 377);
            this.checkEditVorhandeneStationenLoeschen.Name = "";
            this.checkEditVorhandeneStationenLoeschen.Properties.Caption = "";
            this.checkEditVorhandeneStationenLoeschen.Size = new System.Drawing.Size(292, 20);
            this.checkEditVorhandeneStationenLoeschen.StyleController = this.layoutControl1;
            this.checkEditVorhandeneStationenLoeschen.TabIndex = 9;
            this.checkEditVorhandeneStationenLoeschen.CheckedChanged += new System.EventHandler(this.checkEditVorhandeneStationenLoeschen_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_but_StationenGenerieren,
            this.lc_but_Cancel,
            this.lci_checkEditVorhandeneStationenLoeschen,
            this.lc_comboBoxEditVonStation,
            this.lc_comboBoxEditBisStation,
            this.lc_textEditAbstand,
            this.layoutControlItemMubo,
            this.layoutControlItem2,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "";
            this.layoutControlGroup1.Size = new System.Drawing.Size(316, 445);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_but_StationenGenerieren
            // 
            this.lc_but_StationenGenerieren.Control = this.but_StationenGenerieren;
            this.lc_but_StationenGenerieren.CustomizationFormText = "";
            this.lc_but_StationenGenerieren.Location = new System.Drawing.Point(0, 399);
            this.lc_but_StationenGenerieren.Name = "";
            this.lc_but_StationenGenerieren.Size = new System.Drawing.Size(150, 26);
            this.lc_but_StationenGenerieren.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_StationenGenerieren.TextVisible = false;
            // 
            // lc_but_Cancel
            // 
            this.lc_but_Cancel.Control = this.but_Cancel;
            this.lc_but_Cancel.CustomizationFormText = "";
            this.lc_but_Cancel.Location = new System.Drawing.Point(150, 399);
            this.lc_but_Cancel.Name = "";
            this.lc_but_Cancel.Size = new System.Drawing.Size(146, 26);
            this.lc_but_Cancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Cancel.TextVisible = false;
            // 
            // lci_checkEditVorhandeneStationenLoeschen
            // 
            this.lci_checkEditVorhandeneStationenLoeschen.Control = this.checkEditVorhandeneStationenLoeschen;
            this.lci_checkEditVorhandeneStationenLoeschen.CustomizationFormText = "";
            this.lci_checkEditVorhandeneStationenLoeschen.Location = new System.Drawing.Point(0, 365);
            this.lci_checkEditVorhandeneStationenLoeschen.Name = "";
            this.lci_checkEditVorhandeneStationenLoeschen.Size = new System.Drawing.Size(296, 24);
            this.lci_checkEditVorhandeneStationenLoeschen.TextSize = new System.Drawing.Size(0, 0);
            this.lci_checkEditVorhandeneStationenLoeschen.TextVisible = false;
            // 
            // lc_comboBoxEditVonStation
            // 
            this.lc_comboBoxEditVonStation.Control = this.comboBoxEditVonStation;
            this.lc_comboBoxEditVonStation.CustomizationFormText = "";
            this.lc_comboBoxEditVonStation.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditVonStation.Name = "";
            this.lc_comboBoxEditVonStation.Size = new System.Drawing.Size(296, 24);
            this.lc_comboBoxEditVonStation.Text = "";
            this.lc_comboBoxEditVonStation.TextSize = new System.Drawing.Size(92, 13);
            // 
            // lc_comboBoxEditBisStation
            // 
            this.lc_comboBoxEditBisStation.Control = this.comboBoxEditBisStation;
            this.lc_comboBoxEditBisStation.CustomizationFormText = "";
            this.lc_comboBoxEditBisStation.Location = new System.Drawing.Point(0, 24);
            this.lc_comboBoxEditBisStation.Name = "";
            this.lc_comboBoxEditBisStation.Size = new System.Drawing.Size(296, 24);
            this.lc_comboBoxEditBisStation.Text = "";
            this.lc_comboBoxEditBisStation.TextSize = new System.Drawing.Size(92, 13);
            // 
            // lc_textEditAbstand
            // 
            this.lc_textEditAbstand.Control = this.textEditAbstand;
            this.lc_textEditAbstand.CustomizationFormText = "";
            this.lc_textEditAbstand.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditAbstand.Name = "";
            this.lc_textEditAbstand.Size = new System.Drawing.Size(296, 24);
            this.lc_textEditAbstand.Text = "";
            this.lc_textEditAbstand.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItemMubo
            // 
            this.layoutControlItemMubo.Control = this.textEdit1;
            this.layoutControlItemMubo.CustomizationFormText = "";
            this.layoutControlItemMubo.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemMubo.Name = "";
            this.layoutControlItemMubo.Size = new System.Drawing.Size(296, 24);
            this.layoutControlItemMubo.Text = "";
            this.layoutControlItemMubo.TextSize = new System.Drawing.Size(92, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 389);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem2.Name = "";
            this.emptySpaceItem2.Size = new System.Drawing.Size(296, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // xctrlStationSelectionSpecial1
            // 
            this.xctrlStationSelectionSpecial1.Location = new System.Drawing.Point(10, 106);
            this.xctrlStationSelectionSpecial1.Name = "";
            this.xctrlStationSelectionSpecial1.Size = new System.Drawing.Size(296, 269);
            this.xctrlStationSelectionSpecial1.TabIndex = 14;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xctrlStationSelectionSpecial1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem2.Name = "";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(296, 269);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // xctrlStationenDefinieren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "";
            this.Size = new System.Drawing.Size(316, 445);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVonStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBisStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbstand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVorhandeneStationenLoeschen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_StationenGenerieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditVorhandeneStationenLoeschen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditVonStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditBisStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAbstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMubo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_StationenGenerieren;
        private DevExpress.XtraEditors.TextEdit textEditAbstand;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVonStation;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBisStation;
        private DevExpress.XtraEditors.CheckEdit checkEditVorhandeneStationenLoeschen;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditVonStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditBisStation;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditAbstand;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMubo;
        private talneRa.xctrlStationSelectionSpecial xctrlStationSelectionSpecial1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_StationenGenerieren;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Cancel;
        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditVorhandeneStationenLoeschen;
    }
}
