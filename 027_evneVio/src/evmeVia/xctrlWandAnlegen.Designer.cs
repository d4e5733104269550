namespace evmeVia
{
    partial class xctrlWandAnlegen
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlHoeheUnit = new DevExpress.XtraEditors.LabelControl();
            this.textEditFundamentHoehe = new DevExpress.XtraEditors.TextEdit();
            this.labelControlUKUnit = new DevExpress.XtraEditors.LabelControl();
            this.textEditUnterkante = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditKonstruktion = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xctrlLayerSelectionWand = new evmeVia.xctrlLayerSelection();
            this.simpleButtonPickWand = new DevExpress.XtraEditors.SimpleButton();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonPickWand = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_comboBoxEditKonstruktion = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditTyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditUnterkante = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlUKUnit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditFundamentHoehe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_labelControlHoeheUnit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_xctrlLayerSelection1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFundamentHoehe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUnterkante.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditKonstruktion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickWand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditKonstruktion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditUnterkante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlUKUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditFundamentHoehe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlHoeheUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelection1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.labelControlHoeheUnit);
            this.layoutControl1.Controls.Add(this.textEditFundamentHoehe);
            this.layoutControl1.Controls.Add(this.labelControlUKUnit);
            this.layoutControl1.Controls.Add(this.textEditUnterkante);
            this.layoutControl1.Controls.Add(this.comboBoxEditTyp);
            this.layoutControl1.Controls.Add(this.comboBoxEditKonstruktion);
            this.layoutControl1.Controls.Add(this.xctrlLayerSelectionWand);
            this.layoutControl1.Controls.Add(this.simpleButtonPickWand);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(327, 592);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControlHoeheUnit
            // 
            this.labelControlHoeheUnit.Location = new System.Drawing.Point(299, 84);
            this.labelControlHoeheUnit.Name = "labelControlHoeheUnit";
            this.labelControlHoeheUnit.Size = new System.Drawing.Size(16, 20);
            this.labelControlHoeheUnit.StyleController = this.layoutControl1;
            this.labelControlHoeheUnit.TabIndex = 18;
            this.labelControlHoeheUnit.Text = "m";
            // 
            // textEditFundamentHoehe
            // 
            this.textEditFundamentHoehe.EditValue = "0";
            this.textEditFundamentHoehe.Location = new System.Drawing.Point(106, 84);
            this.textEditFundamentHoehe.Name = "textEditFundamentHoehe";
            this.textEditFundamentHoehe.Size = new System.Drawing.Size(189, 20);
            this.textEditFundamentHoehe.StyleController = this.layoutControl1;
            this.textEditFundamentHoehe.TabIndex = 17;
            this.textEditFundamentHoehe.EditValueChanged += new System.EventHandler(this.textEditFundamentHoehe_EditValueChanged);
            // 
            // labelControlUKUnit
            // 
            this.labelControlUKUnit.Location = new System.Drawing.Point(299, 60);
            this.labelControlUKUnit.Name = "labelControlUKUnit";
            this.labelControlUKUnit.Size = new System.Drawing.Size(16, 20);
            this.labelControlUKUnit.StyleController = this.layoutControl1;
            this.labelControlUKUnit.TabIndex = 16;
            this.labelControlUKUnit.Text = "m";
            // 
            // textEditUnterkante
            // 
            this.textEditUnterkante.EditValue = "0";
            this.textEditUnterkante.Location = new System.Drawing.Point(106, 60);
            this.textEditUnterkante.Name = "textEditUnterkante";
            this.textEditUnterkante.Size = new System.Drawing.Size(189, 20);
            this.textEditUnterkante.StyleController = this.layoutControl1;
            this.textEditUnterkante.TabIndex = 15;
            this.textEditUnterkante.EditValueChanged += new System.EventHandler(this.textEditUnterkante_EditValueChanged);
            // 
            // comboBoxEditTyp
            // 
            this.comboBoxEditTyp.Location = new System.Drawing.Point(106, 36);
            this.comboBoxEditTyp.Name = "comboBoxEditTyp";
            this.comboBoxEditTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditTyp.Size = new System.Drawing.Size(209, 20);
            this.comboBoxEditTyp.StyleController = this.layoutControl1;
            this.comboBoxEditTyp.TabIndex = 14;
            this.comboBoxEditTyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditTyp_SelectedIndexChanged);
            // 
            // comboBoxEditKonstruktion
            // 
            this.comboBoxEditKonstruktion.Location = new System.Drawing.Point(106, 108);
            this.comboBoxEditKonstruktion.Name = "comboBoxEditKonstruktion";
            this.comboBoxEditKonstruktion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditKonstruktion.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditKonstruktion.Size = new System.Drawing.Size(209, 20);
            this.comboBoxEditKonstruktion.StyleController = this.layoutControl1;
            this.comboBoxEditKonstruktion.TabIndex = 13;
            // 
            // xctrlLayerSelectionWand
            // 
            this.xctrlLayerSelectionWand.Location = new System.Drawing.Point(10, 130);
            this.xctrlLayerSelectionWand.Name = "xctrlLayerSelectionWand";
            this.xctrlLayerSelectionWand.Size = new System.Drawing.Size(307, 320);
            this.xctrlLayerSelectionWand.TabIndex = 12;
            // 
            // simpleButtonPickWand
            // 
            this.simpleButtonPickWand.Location = new System.Drawing.Point(12, 452);
            this.simpleButtonPickWand.Name = "simpleButtonPickWand";
            this.simpleButtonPickWand.Size = new System.Drawing.Size(303, 22);
            this.simpleButtonPickWand.StyleController = this.layoutControl1;
            this.simpleButtonPickWand.TabIndex = 5;
            this.simpleButtonPickWand.Text = "Anlegen";
            this.simpleButtonPickWand.Click += new System.EventHandler(this.simpleButtonPickWand_Click);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(106, 12);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(209, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            this.textEditName.EditValueChanged += new System.EventHandler(this.textEditName_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditName,
            this.lc_simpleButtonPickWand,
            this.emptySpaceItem1,
            this.lc_xctrlLayerSelection1,
            this.lc_comboBoxEditKonstruktion,
            this.lc_comboBoxEditTyp,
            this.lc_textEditUnterkante,
            this.lc_labelControlUKUnit,
            this.lc_textEditFundamentHoehe,
            this.lc_labelControlHoeheUnit});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(327, 592);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Name:";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(307, 24);
            this.lc_textEditName.Text = "Name:";
            this.lc_textEditName.TextSize = new System.Drawing.Size(82, 13);
            // 
            // lc_simpleButtonPickWand
            // 
            this.lc_simpleButtonPickWand.Control = this.simpleButtonPickWand;
            this.lc_simpleButtonPickWand.CustomizationFormText = "layoutControlItem2";
            this.lc_simpleButtonPickWand.Location = new System.Drawing.Point(0, 440);
            this.lc_simpleButtonPickWand.Name = "lc_simpleButtonPickWand";
            this.lc_simpleButtonPickWand.Size = new System.Drawing.Size(307, 26);
            this.lc_simpleButtonPickWand.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonPickWand.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 466);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(307, 106);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_comboBoxEditKonstruktion
            // 
            this.lc_comboBoxEditKonstruktion.Control = this.comboBoxEditKonstruktion;
            this.lc_comboBoxEditKonstruktion.CustomizationFormText = "Konstruktion:";
            this.lc_comboBoxEditKonstruktion.Location = new System.Drawing.Point(0, 96);
            this.lc_comboBoxEditKonstruktion.Name = "lc_comboBoxEditKonstruktion";
            this.lc_comboBoxEditKonstruktion.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditKonstruktion.Text = "Konstruktion:";
            this.lc_comboBoxEditKonstruktion.TextSize = new System.Drawing.Size(82, 13);
            // 
            // lc_comboBoxEditTyp
            // 
            this.lc_comboBoxEditTyp.Control = this.comboBoxEditTyp;
            this.lc_comboBoxEditTyp.Location = new System.Drawing.Point(0, 24);
            this.lc_comboBoxEditTyp.Name = "lc_comboBoxEditTyp";
            this.lc_comboBoxEditTyp.Size = new System.Drawing.Size(307, 24);
            this.lc_comboBoxEditTyp.Text = "Typ:";
            this.lc_comboBoxEditTyp.TextSize = new System.Drawing.Size(82, 13);
            this.lc_comboBoxEditTyp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_textEditUnterkante
            // 
            this.lc_textEditUnterkante.Control = this.textEditUnterkante;
            this.lc_textEditUnterkante.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditUnterkante.Name = "lc_textEditUnterkante";
            this.lc_textEditUnterkante.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditUnterkante.Text = "Unterkante:";
            this.lc_textEditUnterkante.TextSize = new System.Drawing.Size(82, 13);
            // 
            // lc_labelControlUKUnit
            // 
            this.lc_labelControlUKUnit.Control = this.labelControlUKUnit;
            this.lc_labelControlUKUnit.Location = new System.Drawing.Point(287, 48);
            this.lc_labelControlUKUnit.MaxSize = new System.Drawing.Size(20, 0);
            this.lc_labelControlUKUnit.MinSize = new System.Drawing.Size(20, 17);
            this.lc_labelControlUKUnit.Name = "lc_labelControlUKUnit";
            this.lc_labelControlUKUnit.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlUKUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlUKUnit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlUKUnit.TextVisible = false;
            // 
            // lc_textEditFundamentHoehe
            // 
            this.lc_textEditFundamentHoehe.Control = this.textEditFundamentHoehe;
            this.lc_textEditFundamentHoehe.Location = new System.Drawing.Point(0, 72);
            this.lc_textEditFundamentHoehe.Name = "lc_textEditFundamentHoehe";
            this.lc_textEditFundamentHoehe.Size = new System.Drawing.Size(287, 24);
            this.lc_textEditFundamentHoehe.Text = "Höhe:";
            this.lc_textEditFundamentHoehe.TextSize = new System.Drawing.Size(82, 13);
            // 
            // lc_labelControlHoeheUnit
            // 
            this.lc_labelControlHoeheUnit.Control = this.labelControlHoeheUnit;
            this.lc_labelControlHoeheUnit.Location = new System.Drawing.Point(287, 72);
            this.lc_labelControlHoeheUnit.MaxSize = new System.Drawing.Size(20, 0);
            this.lc_labelControlHoeheUnit.MinSize = new System.Drawing.Size(20, 17);
            this.lc_labelControlHoeheUnit.Name = "lc_labelControlHoeheUnit";
            this.lc_labelControlHoeheUnit.Size = new System.Drawing.Size(20, 24);
            this.lc_labelControlHoeheUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_labelControlHoeheUnit.TextSize = new System.Drawing.Size(0, 0);
            this.lc_labelControlHoeheUnit.TextVisible = false;
            // 
            // lc_xctrlLayerSelection1
            // 
            this.lc_xctrlLayerSelection1.Control = this.xctrlLayerSelectionWand;
            this.lc_xctrlLayerSelection1.CustomizationFormText = "lc_xctrlLayerSelection1";
            this.lc_xctrlLayerSelection1.Location = new System.Drawing.Point(0, 120);
            this.lc_xctrlLayerSelection1.MaxSize = new System.Drawing.Size(0, 320);
            this.lc_xctrlLayerSelection1.MinSize = new System.Drawing.Size(100, 320);
            this.lc_xctrlLayerSelection1.Name = "lc_xctrlLayerSelection1";
            this.lc_xctrlLayerSelection1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lc_xctrlLayerSelection1.Size = new System.Drawing.Size(307, 320);
            this.lc_xctrlLayerSelection1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_xctrlLayerSelection1.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlLayerSelection1.TextVisible = false;
            // 
            // xctrlWandAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlWandAnlegen";
            this.Size = new System.Drawing.Size(327, 592);
            this.Load += new System.EventHandler(this.xctrlWandAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditFundamentHoehe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUnterkante.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditKonstruktion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonPickWand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditKonstruktion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditUnterkante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlUKUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditFundamentHoehe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_labelControlHoeheUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlLayerSelection1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPickWand;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickWand;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private xctrlLayerSelection xctrlLayerSelectionWand;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlLayerSelection1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditKonstruktion;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditKonstruktion;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditTyp;
        private DevExpress.XtraEditors.TextEdit textEditUnterkante;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditUnterkante;
        private DevExpress.XtraEditors.LabelControl labelControlUKUnit;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlUKUnit;
        private DevExpress.XtraEditors.TextEdit textEditFundamentHoehe;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditFundamentHoehe;
        private DevExpress.XtraEditors.LabelControl labelControlHoeheUnit;
        private DevExpress.XtraLayout.LayoutControlItem lc_labelControlHoeheUnit;
    }
}
