namespace lorsaTra.easyCAD
{
    partial class xctrlBoeschungsschraffurAnlegen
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
            this.colorPickEditSchraffurfarbe = new DevExpress.XtraEditors.ColorPickEdit();
            this.simpleButtonSchraffurAnlegen = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditAbstand = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonUnterkanteWaehlen = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOberkanteWaehlen = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_simpleButtonOberkanteWaehlen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonUnterkanteWaehlen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditAbstand = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_simpleButtonSchraffurAnlegen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_colorPickEditSchraffurfarbe = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditSchraffurfarbe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbstand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOberkanteWaehlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonUnterkanteWaehlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAbstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonSchraffurAnlegen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditSchraffurfarbe)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.colorPickEditSchraffurfarbe);
            this.layoutControl1.Controls.Add(this.simpleButtonSchraffurAnlegen);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.textEditAbstand);
            this.layoutControl1.Controls.Add(this.simpleButtonUnterkanteWaehlen);
            this.layoutControl1.Controls.Add(this.simpleButtonOberkanteWaehlen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(293, 484);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // colorPickEditSchraffurfarbe
            // 
            this.colorPickEditSchraffurfarbe.EditValue = System.Drawing.Color.Black;
            this.colorPickEditSchraffurfarbe.Location = new System.Drawing.Point(131, 88);
            this.colorPickEditSchraffurfarbe.Name = "colorPickEditSchraffurfarbe";
            this.colorPickEditSchraffurfarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditSchraffurfarbe.Size = new System.Drawing.Size(150, 20);
            this.colorPickEditSchraffurfarbe.StyleController = this.layoutControl1;
            this.colorPickEditSchraffurfarbe.TabIndex = 9;
            // 
            // simpleButtonSchraffurAnlegen
            // 
            this.simpleButtonSchraffurAnlegen.Location = new System.Drawing.Point(12, 112);
            this.simpleButtonSchraffurAnlegen.Name = "simpleButtonSchraffurAnlegen";
            this.simpleButtonSchraffurAnlegen.Size = new System.Drawing.Size(269, 22);
            this.simpleButtonSchraffurAnlegen.StyleController = this.layoutControl1;
            this.simpleButtonSchraffurAnlegen.TabIndex = 8;
            this.simpleButtonSchraffurAnlegen.Text = "Schraffur anlegen";
            this.simpleButtonSchraffurAnlegen.Click += new System.EventHandler(this.simpleButtonSchraffurAnlegen_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(260, 64);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(21, 20);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "m";
            // 
            // textEditAbstand
            // 
            this.textEditAbstand.EditValue = "1";
            this.textEditAbstand.Location = new System.Drawing.Point(131, 64);
            this.textEditAbstand.Name = "textEditAbstand";
            this.textEditAbstand.Size = new System.Drawing.Size(125, 20);
            this.textEditAbstand.StyleController = this.layoutControl1;
            this.textEditAbstand.TabIndex = 6;
            // 
            // simpleButtonUnterkanteWaehlen
            // 
            this.simpleButtonUnterkanteWaehlen.Location = new System.Drawing.Point(12, 38);
            this.simpleButtonUnterkanteWaehlen.Name = "simpleButtonUnterkanteWaehlen";
            this.simpleButtonUnterkanteWaehlen.Size = new System.Drawing.Size(269, 22);
            this.simpleButtonUnterkanteWaehlen.StyleController = this.layoutControl1;
            this.simpleButtonUnterkanteWaehlen.TabIndex = 5;
            this.simpleButtonUnterkanteWaehlen.Text = "Unterkante wählen";
            this.simpleButtonUnterkanteWaehlen.Click += new System.EventHandler(this.simpleButtonUnterkanteWaehlen_Click);
            // 
            // simpleButtonOberkanteWaehlen
            // 
            this.simpleButtonOberkanteWaehlen.Location = new System.Drawing.Point(12, 12);
            this.simpleButtonOberkanteWaehlen.Name = "simpleButtonOberkanteWaehlen";
            this.simpleButtonOberkanteWaehlen.Size = new System.Drawing.Size(269, 22);
            this.simpleButtonOberkanteWaehlen.StyleController = this.layoutControl1;
            this.simpleButtonOberkanteWaehlen.TabIndex = 4;
            this.simpleButtonOberkanteWaehlen.Text = "Oberkante wählen";
            this.simpleButtonOberkanteWaehlen.Click += new System.EventHandler(this.simpleButtonOberkanteWaehlen_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_simpleButtonOberkanteWaehlen,
            this.lc_simpleButtonUnterkanteWaehlen,
            this.lc_textEditAbstand,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.lc_simpleButtonSchraffurAnlegen,
            this.lc_colorPickEditSchraffurfarbe});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(293, 484);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_simpleButtonOberkanteWaehlen
            // 
            this.lc_simpleButtonOberkanteWaehlen.Control = this.simpleButtonOberkanteWaehlen;
            this.lc_simpleButtonOberkanteWaehlen.CustomizationFormText = "layoutControlItem1";
            this.lc_simpleButtonOberkanteWaehlen.Location = new System.Drawing.Point(0, 0);
            this.lc_simpleButtonOberkanteWaehlen.Name = "lc_simpleButtonOberkanteWaehlen";
            this.lc_simpleButtonOberkanteWaehlen.Size = new System.Drawing.Size(273, 26);
            this.lc_simpleButtonOberkanteWaehlen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOberkanteWaehlen.TextVisible = false;
            // 
            // lc_simpleButtonUnterkanteWaehlen
            // 
            this.lc_simpleButtonUnterkanteWaehlen.Control = this.simpleButtonUnterkanteWaehlen;
            this.lc_simpleButtonUnterkanteWaehlen.CustomizationFormText = "layoutControlItem2";
            this.lc_simpleButtonUnterkanteWaehlen.Location = new System.Drawing.Point(0, 26);
            this.lc_simpleButtonUnterkanteWaehlen.Name = "lc_simpleButtonUnterkanteWaehlen";
            this.lc_simpleButtonUnterkanteWaehlen.Size = new System.Drawing.Size(273, 26);
            this.lc_simpleButtonUnterkanteWaehlen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonUnterkanteWaehlen.TextVisible = false;
            // 
            // lc_textEditAbstand
            // 
            this.lc_textEditAbstand.Control = this.textEditAbstand;
            this.lc_textEditAbstand.CustomizationFormText = "Abstand:";
            this.lc_textEditAbstand.Location = new System.Drawing.Point(0, 52);
            this.lc_textEditAbstand.Name = "lc_textEditAbstand";
            this.lc_textEditAbstand.Size = new System.Drawing.Size(248, 24);
            this.lc_textEditAbstand.Text = "Abstand:";
            this.lc_textEditAbstand.TextSize = new System.Drawing.Size(116, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.labelControl1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(248, 52);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(25, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(25, 15);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(25, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 126);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(273, 338);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_simpleButtonSchraffurAnlegen
            // 
            this.lc_simpleButtonSchraffurAnlegen.Control = this.simpleButtonSchraffurAnlegen;
            this.lc_simpleButtonSchraffurAnlegen.CustomizationFormText = "layoutControlItem5";
            this.lc_simpleButtonSchraffurAnlegen.Location = new System.Drawing.Point(0, 100);
            this.lc_simpleButtonSchraffurAnlegen.Name = "lc_simpleButtonSchraffurAnlegen";
            this.lc_simpleButtonSchraffurAnlegen.Size = new System.Drawing.Size(273, 26);
            this.lc_simpleButtonSchraffurAnlegen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonSchraffurAnlegen.TextVisible = false;
            // 
            // lc_colorPickEditSchraffurfarbe
            // 
            this.lc_colorPickEditSchraffurfarbe.Control = this.colorPickEditSchraffurfarbe;
            this.lc_colorPickEditSchraffurfarbe.CustomizationFormText = "Schraffurfarbe:";
            this.lc_colorPickEditSchraffurfarbe.Location = new System.Drawing.Point(0, 76);
            this.lc_colorPickEditSchraffurfarbe.Name = "lc_colorPickEditSchraffurfarbe";
            this.lc_colorPickEditSchraffurfarbe.Size = new System.Drawing.Size(273, 24);
            this.lc_colorPickEditSchraffurfarbe.Text = "Schraffurfarbe:";
            this.lc_colorPickEditSchraffurfarbe.TextSize = new System.Drawing.Size(116, 13);
            // 
            // xctrlBoeschungsschraffurAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlBoeschungsschraffurAnlegen";
            this.Size = new System.Drawing.Size(293, 484);
            this.Load += new System.EventHandler(this.xctrlBoeschungsschraffurAnlegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditSchraffurfarbe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAbstand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOberkanteWaehlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonUnterkanteWaehlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditAbstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonSchraffurAnlegen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_colorPickEditSchraffurfarbe)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditAbstand;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUnterkanteWaehlen;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOberkanteWaehlen;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOberkanteWaehlen;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonUnterkanteWaehlen;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditAbstand;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSchraffurAnlegen;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonSchraffurAnlegen;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditSchraffurfarbe;
        private DevExpress.XtraLayout.LayoutControlItem lc_colorPickEditSchraffurfarbe;
    }
}
