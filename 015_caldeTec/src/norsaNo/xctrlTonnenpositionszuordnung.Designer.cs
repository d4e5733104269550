namespace norsaNo
{
    partial class xctrlTonnenpositionszuordnung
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
            this.textEditSpezGewicht = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditBenutzerFormel = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditVolumen = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkEditVolumen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditBenutzerFormel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditSpezGewicht = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_Leerraum = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSpezGewicht.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBenutzerFormel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVolumen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditVolumen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditBenutzerFormel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSpezGewicht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Leerraum)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textEditSpezGewicht);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.checkEditBenutzerFormel);
            this.layoutControl1.Controls.Add(this.checkEditVolumen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(331, 101);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEditSpezGewicht
            // 
            this.textEditSpezGewicht.Location = new System.Drawing.Point(123, 34);
            this.textEditSpezGewicht.Name = "textEditSpezGewicht";
            this.textEditSpezGewicht.Properties.AutoHeight = false;
            this.textEditSpezGewicht.Size = new System.Drawing.Size(197, 21);
            this.textEditSpezGewicht.StyleController = this.layoutControl1;
            this.textEditSpezGewicht.TabIndex = 8;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(172, 69);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(148, 22);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 7;
            this.simpleButtonCancel.Text = "Abbrechen";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(11, 69);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(157, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 6;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // checkEditBenutzerFormel
            // 
            this.checkEditBenutzerFormel.Location = new System.Drawing.Point(168, 10);
            this.checkEditBenutzerFormel.Name = "checkEditBenutzerFormel";
            this.checkEditBenutzerFormel.Properties.Caption = "Benutzerdefinierte Formel";
            this.checkEditBenutzerFormel.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditBenutzerFormel.Properties.RadioGroupIndex = 1;
            this.checkEditBenutzerFormel.Size = new System.Drawing.Size(152, 20);
            this.checkEditBenutzerFormel.StyleController = this.layoutControl1;
            this.checkEditBenutzerFormel.TabIndex = 5;
            this.checkEditBenutzerFormel.CheckedChanged += new System.EventHandler(this.checkEditBenutzerFormel_CheckedChanged);
            // 
            // checkEditVolumen
            // 
            this.checkEditVolumen.Location = new System.Drawing.Point(11, 10);
            this.checkEditVolumen.Name = "checkEditVolumen";
            this.checkEditVolumen.Properties.Caption = "Volumen";
            this.checkEditVolumen.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditVolumen.Properties.RadioGroupIndex = 1;
            this.checkEditVolumen.Size = new System.Drawing.Size(153, 20);
            this.checkEditVolumen.StyleController = this.layoutControl1;
            this.checkEditVolumen.TabIndex = 4;
            this.checkEditVolumen.CheckedChanged += new System.EventHandler(this.checkEditVolumen_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkEditVolumen,
            this.lc_simpleButtonOK,
            this.lc_checkEditBenutzerFormel,
            this.lc_simpleButtonCancel,
            this.lc_textEditSpezGewicht,
            this.lc_Leerraum});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(331, 101);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_checkEditVolumen
            // 
            this.lc_checkEditVolumen.Control = this.checkEditVolumen;
            this.lc_checkEditVolumen.Location = new System.Drawing.Point(0, 0);
            this.lc_checkEditVolumen.Name = "lc_checkEditVolumen";
            this.lc_checkEditVolumen.Size = new System.Drawing.Size(157, 24);
            this.lc_checkEditVolumen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditVolumen.TextVisible = false;
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 59);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(161, 26);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_checkEditBenutzerFormel
            // 
            this.lc_checkEditBenutzerFormel.Control = this.checkEditBenutzerFormel;
            this.lc_checkEditBenutzerFormel.Location = new System.Drawing.Point(157, 0);
            this.lc_checkEditBenutzerFormel.Name = "lc_checkEditBenutzerFormel";
            this.lc_checkEditBenutzerFormel.Size = new System.Drawing.Size(156, 24);
            this.lc_checkEditBenutzerFormel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditBenutzerFormel.TextVisible = false;
            // 
            // lc_simpleButtonCancel
            // 
            this.lc_simpleButtonCancel.Control = this.simpleButtonCancel;
            this.lc_simpleButtonCancel.Location = new System.Drawing.Point(161, 59);
            this.lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Size = new System.Drawing.Size(152, 26);
            this.lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonCancel.TextVisible = false;
            // 
            // lc_textEditSpezGewicht
            // 
            this.lc_textEditSpezGewicht.Control = this.textEditSpezGewicht;
            this.lc_textEditSpezGewicht.Location = new System.Drawing.Point(0, 24);
            this.lc_textEditSpezGewicht.MinSize = new System.Drawing.Size(159, 24);
            this.lc_textEditSpezGewicht.Name = "lc_textEditSpezGewicht";
            this.lc_textEditSpezGewicht.Size = new System.Drawing.Size(313, 25);
            this.lc_textEditSpezGewicht.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditSpezGewicht.Text = "Spezifisches Gewicht:";
            this.lc_textEditSpezGewicht.TextSize = new System.Drawing.Size(102, 13);
            // 
            // lc_Leerraum
            // 
            this.lc_Leerraum.AllowHotTrack = false;
            this.lc_Leerraum.Location = new System.Drawing.Point(0, 49);
            this.lc_Leerraum.Name = "lc_Leerraum";
            this.lc_Leerraum.Size = new System.Drawing.Size(313, 10);
            this.lc_Leerraum.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlTonnenpositionszuordnung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlTonnenpositionszuordnung";
            this.Size = new System.Drawing.Size(331, 101);
            this.Load += new System.EventHandler(this.xctrlTonnenpositionszuordnung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditSpezGewicht.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBenutzerFormel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVolumen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditVolumen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditBenutzerFormel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditSpezGewicht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Leerraum)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit checkEditBenutzerFormel;
        private DevExpress.XtraEditors.CheckEdit checkEditVolumen;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditVolumen;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditBenutzerFormel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancel;
        private DevExpress.XtraEditors.TextEdit textEditSpezGewicht;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditSpezGewicht;
        private DevExpress.XtraLayout.EmptySpaceItem lc_Leerraum;
    }
}
