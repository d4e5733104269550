namespace briraVik.garvotor_soilLayers
{
    partial class xCtrlExtendedData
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
            this.textLaga = new DevExpress.XtraEditors.TextEdit();
            this.textStModul = new DevExpress.XtraEditors.TextEdit();
            this.textFarbe = new DevExpress.XtraEditors.TextEdit();
            this.comboVerwitterung = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboKonsistenz = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboLagerungsdichte = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboGestein = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textTrenn = new DevExpress.XtraEditors.TextEdit();
            this.textEditBodengruppe = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textLaga.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStModul.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVerwitterung.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboKonsistenz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLagerungsdichte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGestein.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTrenn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBodengruppe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textLaga);
            this.layoutControl1.Controls.Add(this.textStModul);
            this.layoutControl1.Controls.Add(this.textFarbe);
            this.layoutControl1.Controls.Add(this.comboVerwitterung);
            this.layoutControl1.Controls.Add(this.comboKonsistenz);
            this.layoutControl1.Controls.Add(this.comboLagerungsdichte);
            this.layoutControl1.Controls.Add(this.comboGestein);
            this.layoutControl1.Controls.Add(this.textTrenn);
            this.layoutControl1.Controls.Add(this.textEditBodengruppe);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = langGarvotor.GetString(1233);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(647, 104);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = langGarvotor.GetString(1233);
            // 
            // textLaga
            // 
            this.textLaga.Location = new System.Drawing.Point(534, 60);
            this.textLaga.Name = langGarvotor.GetString(86611);
            this.textLaga.Size = new System.Drawing.Size(101, 20);
            this.textLaga.StyleController = this.layoutControl1;
            this.textLaga.TabIndex = 15;
            // 
            // textStModul
            // 
            this.textStModul.Location = new System.Drawing.Point(311, 60);
            this.textStModul.Name = langGarvotor.GetString(86628);
            this.textStModul.Size = new System.Drawing.Size(127, 20);
            this.textStModul.StyleController = this.layoutControl1;
            this.textStModul.TabIndex = 14;
            // 
            // textFarbe
            // 
            this.textFarbe.Location = new System.Drawing.Point(104, 60);
            this.textFarbe.Name = langGarvotor.GetString(86651);
            this.textFarbe.Size = new System.Drawing.Size(111, 20);
            this.textFarbe.StyleController = this.layoutControl1;
            this.textFarbe.TabIndex = 13;
            // 
            // comboVerwitterung
            // 
            this.comboVerwitterung.Location = new System.Drawing.Point(311, 36);
            this.comboVerwitterung.Name = langGarvotor.GetString(86670);
            this.comboVerwitterung.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboVerwitterung.Properties.Items.AddRange(new object[] {
            langGarvotor.GetString(86705),
            langGarvotor.GetString(86728),
            langGarvotor.GetString(86751),
            langGarvotor.GetString(86788),
            langGarvotor.GetString(86821),
            langGarvotor.GetString(86854)});
            this.comboVerwitterung.Size = new System.Drawing.Size(127, 20);
            this.comboVerwitterung.StyleController = this.layoutControl1;
            this.comboVerwitterung.TabIndex = 12;
            // 
            // comboKonsistenz
            // 
            this.comboKonsistenz.Location = new System.Drawing.Point(534, 12);
            this.comboKonsistenz.Name = langGarvotor.GetString(86897);
            this.comboKonsistenz.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboKonsistenz.Properties.Items.AddRange(new object[] {
            langGarvotor.GetString(86928),
            langGarvotor.GetString(86941),
            langGarvotor.GetString(86952),
            langGarvotor.GetString(86963),
            langGarvotor.GetString(86980)});
            this.comboKonsistenz.Size = new System.Drawing.Size(101, 20);
            this.comboKonsistenz.StyleController = this.layoutControl1;
            this.comboKonsistenz.TabIndex = 11;
            // 
            // comboLagerungsdichte
            // 
            this.comboLagerungsdichte.Location = new System.Drawing.Point(311, 12);
            this.comboLagerungsdichte.Name = langGarvotor.GetString(86989);
            this.comboLagerungsdichte.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboLagerungsdichte.Properties.Items.AddRange(new object[] {
            langGarvotor.GetString(87030),
            langGarvotor.GetString(87053),
            langGarvotor.GetString(87098),
            langGarvotor.GetString(87111),
            langGarvotor.GetString(87156),
            langGarvotor.GetString(87179),
            langGarvotor.GetString(87222),
            langGarvotor.GetString(87233),
            langGarvotor.GetString(87274)});
            this.comboLagerungsdichte.Size = new System.Drawing.Size(127, 20);
            this.comboLagerungsdichte.StyleController = this.layoutControl1;
            this.comboLagerungsdichte.TabIndex = 10;
            // 
            // comboGestein
            // 
            this.comboGestein.EditValue = "";
            this.comboGestein.Location = new System.Drawing.Point(534, 36);
            this.comboGestein.Name = langGarvotor.GetString(87295);
            this.comboGestein.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboGestein.Properties.Items.AddRange(new object[] {
            langGarvotor.GetString(87320),
            langGarvotor.GetString(87347)});
            this.comboGestein.Size = new System.Drawing.Size(101, 20);
            this.comboGestein.StyleController = this.layoutControl1;
            this.comboGestein.TabIndex = 9;
            // 
            // textTrenn
            // 
            this.textTrenn.Location = new System.Drawing.Point(104, 36);
            this.textTrenn.Name = langGarvotor.GetString(87370);
            this.textTrenn.Size = new System.Drawing.Size(111, 20);
            this.textTrenn.StyleController = this.layoutControl1;
            this.textTrenn.TabIndex = 7;
            // 
            // textEditBodengruppe
            // 
            this.textEditBodengruppe.Location = new System.Drawing.Point(104, 12);
            this.textEditBodengruppe.Name = langGarvotor.GetString(87389);
            this.textEditBodengruppe.Size = new System.Drawing.Size(111, 20);
            this.textEditBodengruppe.StyleController = this.layoutControl1;
            this.textEditBodengruppe.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = langGarvotor.GetString(2253);
            this.layoutControlGroup1.Size = new System.Drawing.Size(647, 104);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditBodengruppe;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = langGarvotor.GetString(3447);
            this.layoutControlItem1.Size = new System.Drawing.Size(207, 24);
            this.layoutControlItem1.Text = langGarvotor.GetString(85349);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textTrenn;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = langGarvotor.GetString(12796);
            this.layoutControlItem4.Size = new System.Drawing.Size(207, 24);
            this.layoutControlItem4.Text = langGarvotor.GetString(86543);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboGestein;
            this.layoutControlItem6.Location = new System.Drawing.Point(430, 24);
            this.layoutControlItem6.Name = langGarvotor.GetString(12895);
            this.layoutControlItem6.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem6.Text = langGarvotor.GetString(85274);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboLagerungsdichte;
            this.layoutControlItem2.Location = new System.Drawing.Point(207, 0);
            this.layoutControlItem2.Name = langGarvotor.GetString(3527);
            this.layoutControlItem2.Size = new System.Drawing.Size(223, 24);
            this.layoutControlItem2.Text = langGarvotor.GetString(86491);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboKonsistenz;
            this.layoutControlItem3.Location = new System.Drawing.Point(430, 0);
            this.layoutControlItem3.Name = langGarvotor.GetString(12858);
            this.layoutControlItem3.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItem3.Text = langGarvotor.GetString(86522);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.comboVerwitterung;
            this.layoutControlItem5.Location = new System.Drawing.Point(207, 24);
            this.layoutControlItem5.Name = langGarvotor.GetString(12666);
            this.layoutControlItem5.Size = new System.Drawing.Size(223, 24);
            this.layoutControlItem5.Text = langGarvotor.GetString(85297);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textFarbe;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem7.Name = langGarvotor.GetString(12932);
            this.layoutControlItem7.Size = new System.Drawing.Size(207, 36);
            this.layoutControlItem7.Text = langGarvotor.GetString(86568);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textStModul;
            this.layoutControlItem8.Location = new System.Drawing.Point(207, 48);
            this.layoutControlItem8.Name = langGarvotor.GetString(12703);
            this.layoutControlItem8.Size = new System.Drawing.Size(223, 36);
            this.layoutControlItem8.Text = langGarvotor.GetString(86579);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(89, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textLaga;
            this.layoutControlItem9.Location = new System.Drawing.Point(430, 48);
            this.layoutControlItem9.Name = langGarvotor.GetString(12986);
            this.layoutControlItem9.Size = new System.Drawing.Size(197, 36);
            this.layoutControlItem9.Text = langGarvotor.GetString(86602);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(89, 13);
            // 
            // xCtrlExtendedData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = langGarvotor.GetString(87428);
            this.Size = new System.Drawing.Size(647, 104);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textLaga.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStModul.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboVerwitterung.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboKonsistenz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLagerungsdichte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGestein.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTrenn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBodengruppe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit comboGestein;
        private DevExpress.XtraEditors.TextEdit textTrenn;
        private DevExpress.XtraEditors.TextEdit textEditBodengruppe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit comboVerwitterung;
        private DevExpress.XtraEditors.ComboBoxEdit comboKonsistenz;
        private DevExpress.XtraEditors.ComboBoxEdit comboLagerungsdichte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textLaga;
        private DevExpress.XtraEditors.TextEdit textStModul;
        private DevExpress.XtraEditors.TextEdit textFarbe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    }
}
