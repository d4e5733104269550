namespace lorsaTra.easyGM
{
    partial class xctrlEasyGMUebergabeNachLinienspeicher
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
            this.comboBoxEdit_HorizontTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.but_Abbrechen = new DevExpress.XtraEditors.SimpleButton();
            this.but_Ausfuehren = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.textEditParallelversatz = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditLiniengruppe = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditLiniengruppe = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditParallelversatz = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_but_Ausfuehren = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Abbrechen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_HorizontTyp = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_HorizontTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditParallelversatz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLiniengruppe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLiniengruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditParallelversatz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Ausfuehren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Abbrechen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_HorizontTyp)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEdit_HorizontTyp);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.but_Abbrechen);
            this.layoutControl1.Controls.Add(this.but_Ausfuehren);
            this.layoutControl1.Controls.Add(this.radioGroup1);
            this.layoutControl1.Controls.Add(this.textEditParallelversatz);
            this.layoutControl1.Controls.Add(this.comboBoxEditLiniengruppe);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(535, 378);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_HorizontTyp
            // 
            this.comboBoxEdit_HorizontTyp.Location = new System.Drawing.Point(174, 240);
            this.comboBoxEdit_HorizontTyp.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.comboBoxEdit_HorizontTyp.Name = "comboBoxEdit_HorizontTyp";
            this.comboBoxEdit_HorizontTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_HorizontTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_HorizontTyp.Size = new System.Drawing.Size(334, 44);
            this.comboBoxEdit_HorizontTyp.StyleController = this.layoutControl1;
            this.comboBoxEdit_HorizontTyp.TabIndex = 10;
            this.comboBoxEdit_HorizontTyp.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_HorizontTyp_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(485, 79);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(23, 32);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "";
            // 
            // but_Abbrechen
            // 
            this.but_Abbrechen.Location = new System.Drawing.Point(270, 311);
            this.but_Abbrechen.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.but_Abbrechen.Name = "but_Abbrechen";
            this.but_Abbrechen.Size = new System.Drawing.Size(238, 36);
            this.but_Abbrechen.StyleController = this.layoutControl1;
            this.but_Abbrechen.TabIndex = 8;
            this.but_Abbrechen.Text = "";
            this.but_Abbrechen.Click += new System.EventHandler(this.but_Abbrechen_Click);
            // 
            // but_Ausfuehren
            // 
            this.but_Ausfuehren.Location = new System.Drawing.Point(27, 311);
            this.but_Ausfuehren.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.but_Ausfuehren.Name = "but_Ausfuehren";
            this.but_Ausfuehren.Size = new System.Drawing.Size(233, 36);
            this.but_Ausfuehren.StyleController = this.layoutControl1;
            this.but_Ausfuehren.TabIndex = 7;
            this.but_Ausfuehren.Text = "";
            this.but_Ausfuehren.Click += new System.EventHandler(this.but_Ausfuehren_Click);
            // 
            // radioGroup1
            // 
            this.radioGroup1.Location = new System.Drawing.Point(27, 123);
            this.radioGroup1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, ""),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "")});
            this.radioGroup1.Size = new System.Drawing.Size(481, 105);
            this.radioGroup1.StyleController = this.layoutControl1;
            this.radioGroup1.TabIndex = 6;
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // textEditParallelversatz
            // 
            this.textEditParallelversatz.EditValue = "";
            this.textEditParallelversatz.Location = new System.Drawing.Point(174, 79);
            this.textEditParallelversatz.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.textEditParallelversatz.Name = "textEditParallelversatz";
            this.textEditParallelversatz.Size = new System.Drawing.Size(301, 44);
            this.textEditParallelversatz.StyleController = this.layoutControl1;
            this.textEditParallelversatz.TabIndex = 5;
            this.textEditParallelversatz.EditValueChanged += new System.EventHandler(this.textEditParallelversatz_EditValueChanged);
            // 
            // comboBoxEditLiniengruppe
            // 
            this.comboBoxEditLiniengruppe.Location = new System.Drawing.Point(174, 31);
            this.comboBoxEditLiniengruppe.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.comboBoxEditLiniengruppe.Name = "comboBoxEditLiniengruppe";
            this.comboBoxEditLiniengruppe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLiniengruppe.Size = new System.Drawing.Size(334, 44);
            this.comboBoxEditLiniengruppe.StyleController = this.layoutControl1;
            this.comboBoxEditLiniengruppe.TabIndex = 4;
            this.comboBoxEditLiniengruppe.EditValueChanged += new System.EventHandler(this.comboBoxEditLiniengruppe_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditLiniengruppe,
            this.lc_textEditParallelversatz,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.lc_but_Ausfuehren,
            this.lc_but_Abbrechen,
            this.layoutControlItem1,
            this.lci_HorizontTyp});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(535, 378);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_comboBoxEditLiniengruppe
            // 
            this.lc_comboBoxEditLiniengruppe.Control = this.comboBoxEditLiniengruppe;
            this.lc_comboBoxEditLiniengruppe.Location = new System.Drawing.Point(0, 0);
            this.lc_comboBoxEditLiniengruppe.MaxSize = new System.Drawing.Size(0, 48);
            this.lc_comboBoxEditLiniengruppe.MinSize = new System.Drawing.Size(2, 48);
            this.lc_comboBoxEditLiniengruppe.Name = "lc_comboBoxEditLiniengruppe";
            this.lc_comboBoxEditLiniengruppe.Size = new System.Drawing.Size(491, 48);
            this.lc_comboBoxEditLiniengruppe.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditLiniengruppe.Text = "";
            this.lc_comboBoxEditLiniengruppe.TextSize = new System.Drawing.Size(120, 25);
            // 
            // lc_textEditParallelversatz
            // 
            this.lc_textEditParallelversatz.Control = this.textEditParallelversatz;
            this.lc_textEditParallelversatz.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditParallelversatz.MaxSize = new System.Drawing.Size(0, 44);
            this.lc_textEditParallelversatz.MinSize = new System.Drawing.Size(2, 44);
            this.lc_textEditParallelversatz.Name = "lc_textEditParallelversatz";
            this.lc_textEditParallelversatz.Size = new System.Drawing.Size(458, 44);
            this.lc_textEditParallelversatz.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditParallelversatz.Text = "";
            this.lc_textEditParallelversatz.TextSize = new System.Drawing.Size(120, 25);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.radioGroup1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 117);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(90, 117);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(491, 117);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 261);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 19);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(17, 19);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(491, 19);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_but_Ausfuehren
            // 
            this.lc_but_Ausfuehren.Control = this.but_Ausfuehren;
            this.lc_but_Ausfuehren.Location = new System.Drawing.Point(0, 280);
            this.lc_but_Ausfuehren.MaxSize = new System.Drawing.Size(0, 48);
            this.lc_but_Ausfuehren.MinSize = new System.Drawing.Size(100, 48);
            this.lc_but_Ausfuehren.Name = "lc_but_Ausfuehren";
            this.lc_but_Ausfuehren.Size = new System.Drawing.Size(243, 48);
            this.lc_but_Ausfuehren.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Ausfuehren.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Ausfuehren.TextVisible = false;
            // 
            // lc_but_Abbrechen
            // 
            this.lc_but_Abbrechen.Control = this.but_Abbrechen;
            this.lc_but_Abbrechen.Location = new System.Drawing.Point(243, 280);
            this.lc_but_Abbrechen.MaxSize = new System.Drawing.Size(0, 48);
            this.lc_but_Abbrechen.MinSize = new System.Drawing.Size(105, 48);
            this.lc_but_Abbrechen.Name = "lc_but_Abbrechen";
            this.lc_but_Abbrechen.Size = new System.Drawing.Size(248, 48);
            this.lc_but_Abbrechen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_but_Abbrechen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Abbrechen.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(458, 48);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(33, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(33, 33);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(33, 44);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lci_HorizontTyp
            // 
            this.lci_HorizontTyp.Control = this.comboBoxEdit_HorizontTyp;
            this.lci_HorizontTyp.Location = new System.Drawing.Point(0, 209);
            this.lci_HorizontTyp.MaxSize = new System.Drawing.Size(0, 52);
            this.lci_HorizontTyp.MinSize = new System.Drawing.Size(2, 52);
            this.lci_HorizontTyp.Name = "lci_HorizontTyp";
            this.lci_HorizontTyp.Size = new System.Drawing.Size(491, 52);
            this.lci_HorizontTyp.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_HorizontTyp.Text = "";
            this.lci_HorizontTyp.TextSize = new System.Drawing.Size(120, 25);
            // 
            // xctrlEasyGMUebergabeNachLinienspeicher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "xctrlEasyGMUebergabeNachLinienspeicher";
            this.Size = new System.Drawing.Size(535, 378);
            this.Load += new System.EventHandler(this.xctrlEasyGMUebergabeNachLinienspeicher_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_HorizontTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditParallelversatz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLiniengruppe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLiniengruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditParallelversatz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Ausfuehren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Abbrechen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_HorizontTyp)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.TextEdit textEditParallelversatz;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLiniengruppe;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditLiniengruppe;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditParallelversatz;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton but_Abbrechen;
        private DevExpress.XtraEditors.SimpleButton but_Ausfuehren;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Ausfuehren;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Abbrechen;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_HorizontTyp;
        private DevExpress.XtraLayout.LayoutControlItem lci_HorizontTyp;
    }
}
