namespace lanvaRel
{
    partial class xctrlPlanausschnittAnlegen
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditVisibilitySetting = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditDrawOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditRahmen = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditBreite = new DevExpress.XtraEditors.TextEdit();
            this.CancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.AcceptButton = new DevExpress.XtraEditors.SimpleButton();
            this.textEditMassstab = new DevExpress.XtraEditors.TextEdit();
            this.textEditHoehe = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditHoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditMassstab = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_AcceptButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_textEditBreite = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_CancelButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_comboBoxEditDrawOrder = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_comboBoxEditVisibilitySetting = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVisibilitySetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDrawOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRahmen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMassstab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHoehe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditHoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditMassstab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_AcceptButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_CancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditDrawOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditVisibilitySetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEditVisibilitySetting);
            this.layoutControl1.Controls.Add(this.comboBoxEditDrawOrder);
            this.layoutControl1.Controls.Add(this.comboBoxEditRahmen);
            this.layoutControl1.Controls.Add(this.textEditBreite);
            this.layoutControl1.Controls.Add(this.CancelButton);
            this.layoutControl1.Controls.Add(this.AcceptButton);
            this.layoutControl1.Controls.Add(this.textEditMassstab);
            this.layoutControl1.Controls.Add(this.textEditHoehe);
            this.layoutControl1.Controls.Add(this.comboBoxEditFormat);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(320, 248);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "";
            // 
            // comboBoxEditVisibilitySetting
            // 
            this.comboBoxEditVisibilitySetting.EnterMoveNextControl = true;
            this.comboBoxEditVisibilitySetting.Location = new System.Drawing.Point(140, 180);
            this.comboBoxEditVisibilitySetting.Name = "";
            this.comboBoxEditVisibilitySetting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVisibilitySetting.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditVisibilitySetting.Properties.ValidateOnEnterKey = true;
            this.comboBoxEditVisibilitySetting.Size = new System.Drawing.Size(168, 20);
            this.comboBoxEditVisibilitySetting.StyleController = this.layoutControl1;
            this.comboBoxEditVisibilitySetting.TabIndex = 8;
            // 
            // comboBoxEditDrawOrder
            // 
            this.comboBoxEditDrawOrder.EnterMoveNextControl = true;
            this.comboBoxEditDrawOrder.Location = new System.Drawing.Point(140, 156);
            this.comboBoxEditDrawOrder.Name = "";
            this.comboBoxEditDrawOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDrawOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDrawOrder.Properties.ValidateOnEnterKey = true;
            this.comboBoxEditDrawOrder.Size = new System.Drawing.Size(168, 20);
            this.comboBoxEditDrawOrder.StyleController = this.layoutControl1;
            this.comboBoxEditDrawOrder.TabIndex = 7;
            // 
            // comboBoxEditRahmen
            // 
            this.comboBoxEditRahmen.EnterMoveNextControl = true;
            this.comboBoxEditRahmen.Location = new System.Drawing.Point(140, 60);
            this.comboBoxEditRahmen.Name = "";
            this.comboBoxEditRahmen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRahmen.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditRahmen.Properties.ValidateOnEnterKey = true;
            this.comboBoxEditRahmen.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEditEnum_Properties_CustomItemDisplayText);
            this.comboBoxEditRahmen.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEditEnum_Properties_CustomDisplayText);
            this.comboBoxEditRahmen.Size = new System.Drawing.Size(168, 20);
            this.comboBoxEditRahmen.StyleController = this.layoutControl1;
            this.comboBoxEditRahmen.TabIndex = 3;
            // 
            // textEditBreite
            // 
            this.textEditBreite.EnterMoveNextControl = true;
            this.textEditBreite.Location = new System.Drawing.Point(140, 84);
            this.textEditBreite.Name = "";
            this.textEditBreite.Properties.DisplayFormat.FormatString = "";
            this.textEditBreite.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditBreite.Properties.MaskSettings.Set("", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditBreite.Properties.MaskSettings.Set("", "");
            this.textEditBreite.Properties.MaskSettings.Set("", "");
            this.textEditBreite.Properties.MaskSettings.Set("", typeof(double));
            this.textEditBreite.Properties.ValidateOnEnterKey = true;
            this.textEditBreite.Size = new System.Drawing.Size(168, 20);
            this.textEditBreite.StyleController = this.layoutControl1;
            this.textEditBreite.TabIndex = 4;
            this.textEditBreite.Validating += new System.ComponentModel.CancelEventHandler(this.textEditNumeric_Validating);
            // 
            // CancelButton
            // 
            this.CancelButton.AllowFocus = false;
            this.CancelButton.Location = new System.Drawing.Point(162, 214);
            this.CancelButton.Name = "";
            this.CancelButton.Size = new System.Drawing.Size(146, 22);
            this.CancelButton.StyleController = this.layoutControl1;
            this.CancelButton.TabIndex = 10;
            this.CancelButton.Text = "";
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // AcceptButton
            // 
            this.AcceptButton.Location = new System.Drawing.Point(12, 214);
            this.AcceptButton.Name = "";
            this.AcceptButton.Size = new System.Drawing.Size(146, 22);
            this.AcceptButton.StyleController = this.layoutControl1;
            this.AcceptButton.TabIndex = 9;
            this.AcceptButton.Text = "";
            this.AcceptButton.Click += new System.EventHandler(this.AcceptButton_Click);
            // 
            // textEditMassstab
            // 
            this.textEditMassstab.EnterMoveNextControl = true;
            this.textEditMassstab.Location = new System.Drawing.Point(140, 132);
            this.textEditMassstab.Name = "";
            this.textEditMassstab.Properties.DisplayFormat.FormatString = "";
            this.textEditMassstab.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditMassstab.Properties.MaskSettings.Set("", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditMassstab.Properties.MaskSettings.Set("", "");
            this.textEditMassstab.Properties.MaskSettings.Set("", "");
            this.textEditMassstab.Properties.MaskSettings.Set("", typeof(double));
            this.textEditMassstab.Properties.ValidateOnEnterKey = true;
            this.textEditMassstab.Size = new System.Drawing.Size(168, 20);
            this.textEditMassstab.StyleController = this.layoutControl1;
            this.textEditMassstab.TabIndex = 6;
            this.textEditMassstab.Validating += new System.ComponentModel.CancelEventHandler(this.textEditNumeric_Validating);
            // 
            // textEditHoehe
            // 
            this.textEditHoehe.EnterMoveNextControl = true;
            this.textEditHoehe.Location = new System.Drawing.Point(140, 108);
            this.textEditHoehe.Name = "";
            this.textEditHoehe.Properties.DisplayFormat.FormatString = "";
            this.textEditHoehe.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditHoehe.Properties.MaskSettings.Set("", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditHoehe.Properties.MaskSettings.Set("", "");
            this.textEditHoehe.Properties.MaskSettings.Set("", "");
            this.textEditHoehe.Properties.MaskSettings.Set("", typeof(double));
            this.textEditHoehe.Properties.ValidateOnEnterKey = true;
            this.textEditHoehe.Size = new System.Drawing.Size(168, 20);
            this.textEditHoehe.StyleController = this.layoutControl1;
            this.textEditHoehe.TabIndex = 5;
            this.textEditHoehe.Validating += new System.ComponentModel.CancelEventHandler(this.textEditNumeric_Validating);
            // 
            // comboBoxEditFormat
            // 
            this.comboBoxEditFormat.EnterMoveNextControl = true;
            this.comboBoxEditFormat.Location = new System.Drawing.Point(140, 36);
            this.comboBoxEditFormat.Name = "";
            this.comboBoxEditFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditFormat.Properties.ValidateOnEnterKey = true;
            this.comboBoxEditFormat.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEditEnum_Properties_CustomItemDisplayText);
            this.comboBoxEditFormat.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEditEnum_Properties_CustomDisplayText);
            this.comboBoxEditFormat.Size = new System.Drawing.Size(168, 20);
            this.comboBoxEditFormat.StyleController = this.layoutControl1;
            this.comboBoxEditFormat.TabIndex = 2;
            this.comboBoxEditFormat.SelectedValueChanged += new System.EventHandler(this.comboBoxEditFormat_SelectedValueChanged);
            // 
            // textEditName
            // 
            this.textEditName.EnterMoveNextControl = true;
            this.textEditName.Location = new System.Drawing.Point(140, 12);
            this.textEditName.Name = "";
            this.textEditName.Properties.ValidateOnEnterKey = true;
            this.textEditName.Size = new System.Drawing.Size(168, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 1;
            this.textEditName.Validating += new System.ComponentModel.CancelEventHandler(this.textEditName_Validating);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditName,
            this.lc_comboBoxEditFormat,
            this.lc_textEditHoehe,
            this.lc_textEditMassstab,
            this.lci_AcceptButton,
            this.emptySpaceItem1,
            this.lc_textEditBreite,
            this.lci_CancelButton,
            this.layoutControlItem1,
            this.lci_comboBoxEditDrawOrder,
            this.lci_comboBoxEditVisibilitySetting});
            this.layoutControlGroup1.Name = "";
            this.layoutControlGroup1.Size = new System.Drawing.Size(320, 248);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.Name = "";
            this.lc_textEditName.Size = new System.Drawing.Size(300, 24);
            this.lc_textEditName.Text = "";
            this.lc_textEditName.TextSize = new System.Drawing.Size(116, 13);
            // 
            // lc_comboBoxEditFormat
            // 
            this.lc_comboBoxEditFormat.Control = this.comboBoxEditFormat;
            this.lc_comboBoxEditFormat.CustomizationFormText = "";
            this.lc_comboBoxEditFormat.Location = new System.Drawing.Point(0, 24);
            this.lc_comboBoxEditFormat.MaxSize = new System.Drawing.Size(0, 24);
            this.lc_comboBoxEditFormat.MinSize = new System.Drawing.Size(300, 24);
            this.lc_comboBoxEditFormat.Name = "";
            this.lc_comboBoxEditFormat.Size = new System.Drawing.Size(300, 24);
            this.lc_comboBoxEditFormat.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditFormat.Text = "";
            this.lc_comboBoxEditFormat.TextSize = new System.Drawing.Size(116, 13);
            // 
            // lc_textEditHoehe
            // 
            this.lc_textEditHoehe.Control = this.textEditHoehe;
            this.lc_textEditHoehe.CustomizationFormText = "";
            this.lc_textEditHoehe.Location = new System.Drawing.Point(0, 96);
            this.lc_textEditHoehe.Name = "";
            this.lc_textEditHoehe.Size = new System.Drawing.Size(300, 24);
            this.lc_textEditHoehe.Text = "";
            this.lc_textEditHoehe.TextSize = new System.Drawing.Size(116, 13);
            // 
            // lc_textEditMassstab
            // 
            this.lc_textEditMassstab.Control = this.textEditMassstab;
            this.lc_textEditMassstab.CustomizationFormText = "";
            this.lc_textEditMassstab.Location = new System.Drawing.Point(0, 120);
            this.lc_textEditMassstab.Name = "";
            this.lc_textEditMassstab.Size = new System.Drawing.Size(300, 24);
            this.lc_textEditMassstab.Text = "";
            this.lc_textEditMassstab.TextSize = new System.Drawing.Size(116, 13);
            // 
            // lci_AcceptButton
            // 
            this.lci_AcceptButton.Control = this.AcceptButton;
            this.lci_AcceptButton.CustomizationFormText = "";
            this.lci_AcceptButton.Location = new System.Drawing.Point(0, 202);
            this.lci_AcceptButton.Name = "";
            this.lci_AcceptButton.Size = new System.Drawing.Size(150, 26);
            this.lci_AcceptButton.TextSize = new System.Drawing.Size(0, 0);
            this.lci_AcceptButton.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 192);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "";
            this.emptySpaceItem1.Size = new System.Drawing.Size(300, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_textEditBreite
            // 
            this.lc_textEditBreite.Control = this.textEditBreite;
            this.lc_textEditBreite.CustomizationFormText = "";
            this.lc_textEditBreite.Location = new System.Drawing.Point(0, 72);
            this.lc_textEditBreite.Name = "";
            this.lc_textEditBreite.Size = new System.Drawing.Size(300, 24);
            this.lc_textEditBreite.Text = "";
            this.lc_textEditBreite.TextSize = new System.Drawing.Size(116, 13);
            // 
            // lci_CancelButton
            // 
            this.lci_CancelButton.Control = this.CancelButton;
            this.lci_CancelButton.CustomizationFormText = "";
            this.lci_CancelButton.Location = new System.Drawing.Point(150, 202);
            this.lci_CancelButton.Name = "";
            this.lci_CancelButton.Size = new System.Drawing.Size(150, 26);
            this.lci_CancelButton.TextSize = new System.Drawing.Size(0, 0);
            this.lci_CancelButton.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEditRahmen;
            this.layoutControlItem1.CustomizationFormText = "";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.Name = "";
            this.layoutControlItem1.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem1.Text = "";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(116, 13);
            // 
            // lci_comboBoxEditDrawOrder
            // 
            this.lci_comboBoxEditDrawOrder.Control = this.comboBoxEditDrawOrder;
            this.lci_comboBoxEditDrawOrder.Location = new System.Drawing.Point(0, 144);
            this.lci_comboBoxEditDrawOrder.Name = "";
            this.lci_comboBoxEditDrawOrder.Size = new System.Drawing.Size(300, 24);
            this.lci_comboBoxEditDrawOrder.Text = "";
            this.lci_comboBoxEditDrawOrder.TextSize = new System.Drawing.Size(116, 13);
            // 
            // lci_comboBoxEditVisibilitySetting
            // 
            this.lci_comboBoxEditVisibilitySetting.Control = this.comboBoxEditVisibilitySetting;
            this.lci_comboBoxEditVisibilitySetting.Location = new System.Drawing.Point(0, 168);
            this.lci_comboBoxEditVisibilitySetting.Name = "";
            this.lci_comboBoxEditVisibilitySetting.Size = new System.Drawing.Size(300, 24);
            this.lci_comboBoxEditVisibilitySetting.Text = "";
            this.lci_comboBoxEditVisibilitySetting.TextSize = new System.Drawing.Size(116, 13);
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // xctrlPlanausschnittAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "";
            this.Size = new System.Drawing.Size(320, 248);
            this.Load += new System.EventHandler(this.xctrlPlanausschnittAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVisibilitySetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDrawOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRahmen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMassstab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHoehe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditHoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditMassstab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_AcceptButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_CancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditDrawOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_comboBoxEditVisibilitySetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton CancelButton;
        private DevExpress.XtraEditors.TextEdit textEditMassstab;
        private DevExpress.XtraEditors.TextEdit textEditHoehe;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFormat;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditFormat;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditHoehe;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditMassstab;
        private DevExpress.XtraLayout.LayoutControlItem lci_AcceptButton;
        private DevExpress.XtraLayout.LayoutControlItem lci_CancelButton;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
        private DevExpress.XtraEditors.TextEdit textEditBreite;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditBreite;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRahmen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVisibilitySetting;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDrawOrder;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEditDrawOrder;
        private DevExpress.XtraLayout.LayoutControlItem lci_comboBoxEditVisibilitySetting;
        public DevExpress.XtraEditors.SimpleButton AcceptButton;
    }
}
