namespace norsaNo
{
    partial class xctrlFlaechenpositionszuordnung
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
            this.checkEditMittlereFlaeche = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditBenutzerFormel = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditUnterseite = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditOberflaeche = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditOberflaeche = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditUnterseite = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditBenutzerFormel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_checkEditMittlereFlaeche = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMittlereFlaeche.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBenutzerFormel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnterseite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOberflaeche.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditOberflaeche)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUnterseite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditBenutzerFormel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditMittlereFlaeche)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkEditMittlereFlaeche);
            this.layoutControl1.Controls.Add(this.checkEditBenutzerFormel);
            this.layoutControl1.Controls.Add(this.checkEditUnterseite);
            this.layoutControl1.Controls.Add(this.checkEditOberflaeche);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(281, 104);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEditMittlereFlaeche
            // 
            this.checkEditMittlereFlaeche.Location = new System.Drawing.Point(171, 36);
            this.checkEditMittlereFlaeche.Name = "checkEditMittlereFlaeche";
            this.checkEditMittlereFlaeche.Properties.Caption = "Mittlere Fläche";
            this.checkEditMittlereFlaeche.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            this.checkEditMittlereFlaeche.Properties.RadioGroupIndex = 1;
            this.checkEditMittlereFlaeche.Size = new System.Drawing.Size(98, 20);
            this.checkEditMittlereFlaeche.StyleController = this.layoutControl1;
            this.checkEditMittlereFlaeche.TabIndex = 12;
            this.checkEditMittlereFlaeche.TabStop = false;
            // 
            // checkEditBenutzerFormel
            // 
            this.checkEditBenutzerFormel.Location = new System.Drawing.Point(12, 36);
            this.checkEditBenutzerFormel.Name = "checkEditBenutzerFormel";
            this.checkEditBenutzerFormel.Properties.Caption = "Benutzerformel";
            this.checkEditBenutzerFormel.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            this.checkEditBenutzerFormel.Properties.RadioGroupIndex = 1;
            this.checkEditBenutzerFormel.Size = new System.Drawing.Size(155, 20);
            this.checkEditBenutzerFormel.StyleController = this.layoutControl1;
            this.checkEditBenutzerFormel.TabIndex = 11;
            this.checkEditBenutzerFormel.TabStop = false;
            // 
            // checkEditUnterseite
            // 
            this.checkEditUnterseite.Location = new System.Drawing.Point(141, 12);
            this.checkEditUnterseite.Name = "checkEditUnterseite";
            this.checkEditUnterseite.Properties.Caption = "Unterseite";
            this.checkEditUnterseite.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            this.checkEditUnterseite.Properties.RadioGroupIndex = 1;
            this.checkEditUnterseite.Size = new System.Drawing.Size(128, 20);
            this.checkEditUnterseite.StyleController = this.layoutControl1;
            this.checkEditUnterseite.TabIndex = 10;
            this.checkEditUnterseite.TabStop = false;
            // 
            // checkEditOberflaeche
            // 
            this.checkEditOberflaeche.Location = new System.Drawing.Point(12, 12);
            this.checkEditOberflaeche.Name = "checkEditOberflaeche";
            this.checkEditOberflaeche.Properties.Caption = "Oberseite (Belag)";
            this.checkEditOberflaeche.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
            this.checkEditOberflaeche.Properties.RadioGroupIndex = 1;
            this.checkEditOberflaeche.Size = new System.Drawing.Size(125, 20);
            this.checkEditOberflaeche.StyleController = this.layoutControl1;
            this.checkEditOberflaeche.TabIndex = 9;
            this.checkEditOberflaeche.TabStop = false;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(149, 70);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(120, 22);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 7;
            this.simpleButtonCancel.Text = "Abbrechen";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(12, 70);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(133, 22);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 6;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_simpleButtonOK,
            this.lc_simpleButtonCancel,
            this.lc_checkEditOberflaeche,
            this.lc_checkEditUnterseite,
            this.lc_checkEditBenutzerFormel,
            this.emptySpaceItem1,
            this.lc_checkEditMittlereFlaeche});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(281, 104);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 58);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(137, 26);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_simpleButtonCancel
            // 
            this.lc_simpleButtonCancel.Control = this.simpleButtonCancel;
            this.lc_simpleButtonCancel.Location = new System.Drawing.Point(137, 58);
            this.lc_simpleButtonCancel.MaxSize = new System.Drawing.Size(124, 26);
            this.lc_simpleButtonCancel.MinSize = new System.Drawing.Size(124, 26);
            this.lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Size = new System.Drawing.Size(124, 26);
            this.lc_simpleButtonCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonCancel.TextVisible = false;
            // 
            // lc_checkEditOberflaeche
            // 
            this.lc_checkEditOberflaeche.Control = this.checkEditOberflaeche;
            this.lc_checkEditOberflaeche.Location = new System.Drawing.Point(0, 0);
            this.lc_checkEditOberflaeche.Name = "lc_checkEditOberflaeche";
            this.lc_checkEditOberflaeche.Size = new System.Drawing.Size(129, 24);
            this.lc_checkEditOberflaeche.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditOberflaeche.TextVisible = false;
            // 
            // lc_checkEditUnterseite
            // 
            this.lc_checkEditUnterseite.Control = this.checkEditUnterseite;
            this.lc_checkEditUnterseite.Location = new System.Drawing.Point(129, 0);
            this.lc_checkEditUnterseite.MinSize = new System.Drawing.Size(76, 23);
            this.lc_checkEditUnterseite.Name = "lc_checkEditUnterseite";
            this.lc_checkEditUnterseite.Size = new System.Drawing.Size(132, 24);
            this.lc_checkEditUnterseite.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditUnterseite.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditUnterseite.TextVisible = false;
            // 
            // lc_checkEditBenutzerFormel
            // 
            this.lc_checkEditBenutzerFormel.Control = this.checkEditBenutzerFormel;
            this.lc_checkEditBenutzerFormel.Location = new System.Drawing.Point(0, 24);
            this.lc_checkEditBenutzerFormel.Name = "lc_checkEditBenutzerFormel";
            this.lc_checkEditBenutzerFormel.Size = new System.Drawing.Size(159, 24);
            this.lc_checkEditBenutzerFormel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditBenutzerFormel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(261, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_checkEditMittlereFlaeche
            // 
            this.lc_checkEditMittlereFlaeche.Control = this.checkEditMittlereFlaeche;
            this.lc_checkEditMittlereFlaeche.Location = new System.Drawing.Point(159, 24);
            this.lc_checkEditMittlereFlaeche.Name = "lc_checkEditMittlereFlaeche";
            this.lc_checkEditMittlereFlaeche.Size = new System.Drawing.Size(102, 24);
            this.lc_checkEditMittlereFlaeche.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditMittlereFlaeche.TextVisible = false;
            // 
            // xctrlFlaechenpositionszuordnung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlFlaechenpositionszuordnung";
            this.Size = new System.Drawing.Size(281, 104);
            this.Load += new System.EventHandler(this.xctrlFlaechenpositionszuordnung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMittlereFlaeche.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBenutzerFormel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnterseite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOberflaeche.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditOberflaeche)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUnterseite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditBenutzerFormel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditMittlereFlaeche)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancel;
        private DevExpress.XtraEditors.CheckEdit checkEditBenutzerFormel;
        private DevExpress.XtraEditors.CheckEdit checkEditUnterseite;
        private DevExpress.XtraEditors.CheckEdit checkEditOberflaeche;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditOberflaeche;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditUnterseite;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditBenutzerFormel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditMittlereFlaeche;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditMittlereFlaeche;
    }
}
