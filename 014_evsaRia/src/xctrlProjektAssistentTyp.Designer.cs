namespace evsaRia
{
    partial class xctrlProjektAssistentTyp
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditUnterAusgewaehltenOrdner = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditUnterHauptprojektordner = new DevExpress.XtraEditors.CheckEdit();
            this.but_OK = new DevExpress.XtraEditors.SimpleButton();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditGrundriss = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAufriss = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.lc_checkEditAufriss = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_but_OK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lbl_ProjektordnerAnlegenUnter = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lc_checkEditUnterHauptprojektordner = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditUnterAusgewaehltenOrdner = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lbl_ProjectPath = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_checkEditGrundriss = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnterAusgewaehltenOrdner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnterHauptprojektordner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGrundriss.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAufriss.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAufriss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ProjektordnerAnlegenUnter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUnterHauptprojektordner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUnterAusgewaehltenOrdner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ProjectPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditGrundriss)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkEditUnterAusgewaehltenOrdner);
            this.layoutControl1.Controls.Add(this.checkEditUnterHauptprojektordner);
            this.layoutControl1.Controls.Add(this.but_OK);
            this.layoutControl1.Controls.Add(this.but_Cancel);
            this.layoutControl1.Controls.Add(this.checkEditGrundriss);
            this.layoutControl1.Controls.Add(this.checkEditAufriss);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(743, 172, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(651, 559);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEditUnterAusgewaehltenOrdner
            // 
            this.checkEditUnterAusgewaehltenOrdner.Location = new System.Drawing.Point(16, 311);
            this.checkEditUnterAusgewaehltenOrdner.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.checkEditUnterAusgewaehltenOrdner.Name = "checkEditUnterAusgewaehltenOrdner";
            this.checkEditUnterAusgewaehltenOrdner.Properties.Caption = "Unter ausgewähltem Ordner";
            this.checkEditUnterAusgewaehltenOrdner.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditUnterAusgewaehltenOrdner.Size = new System.Drawing.Size(619, 29);
            this.checkEditUnterAusgewaehltenOrdner.StyleController = this.layoutControl1;
            this.checkEditUnterAusgewaehltenOrdner.TabIndex = 9;
            this.checkEditUnterAusgewaehltenOrdner.CheckedChanged += new System.EventHandler(this.radioProjektordner_CheckedChanged);
            // 
            // checkEditUnterHauptprojektordner
            // 
            this.checkEditUnterHauptprojektordner.EditValue = true;
            this.checkEditUnterHauptprojektordner.Location = new System.Drawing.Point(16, 276);
            this.checkEditUnterHauptprojektordner.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.checkEditUnterHauptprojektordner.Name = "checkEditUnterHauptprojektordner";
            this.checkEditUnterHauptprojektordner.Properties.Caption = "Unter Hauptprojektordner";
            this.checkEditUnterHauptprojektordner.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditUnterHauptprojektordner.Size = new System.Drawing.Size(619, 29);
            this.checkEditUnterHauptprojektordner.StyleController = this.layoutControl1;
            this.checkEditUnterHauptprojektordner.TabIndex = 8;
            this.checkEditUnterHauptprojektordner.CheckedChanged += new System.EventHandler(this.radioProjektordner_CheckedChanged);
            // 
            // but_OK
            // 
            this.but_OK.Location = new System.Drawing.Point(327, 509);
            this.but_OK.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.but_OK.Name = "but_OK";
            this.but_OK.Size = new System.Drawing.Size(308, 34);
            this.but_OK.StyleController = this.layoutControl1;
            this.but_OK.TabIndex = 6;
            this.but_OK.Text = "Weiter";
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new System.Drawing.Point(16, 509);
            this.but_Cancel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new System.Drawing.Size(305, 34);
            this.but_Cancel.StyleController = this.layoutControl1;
            this.but_Cancel.TabIndex = 7;
            this.but_Cancel.Text = "Abbrechen";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // checkEditGrundriss
            // 
            this.checkEditGrundriss.EditValue = true;
            this.checkEditGrundriss.Location = new System.Drawing.Point(16, 77);
            this.checkEditGrundriss.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.checkEditGrundriss.Name = "checkEditGrundriss";
            this.checkEditGrundriss.Properties.Caption = "Grundriss";
            this.checkEditGrundriss.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditGrundriss.Size = new System.Drawing.Size(619, 29);
            this.checkEditGrundriss.StyleController = this.layoutControl1;
            this.checkEditGrundriss.TabIndex = 4;
            this.checkEditGrundriss.CheckedChanged += new System.EventHandler(this.checkEditsTyp_CheckedChanged);
            // 
            // checkEditAufriss
            // 
            this.checkEditAufriss.Location = new System.Drawing.Point(16, 112);
            this.checkEditAufriss.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.checkEditAufriss.Name = "checkEditAufriss";
            this.checkEditAufriss.Properties.Caption = "Aufriss";
            this.checkEditAufriss.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditAufriss.Size = new System.Drawing.Size(619, 29);
            this.checkEditAufriss.StyleController = this.layoutControl1;
            this.checkEditAufriss.TabIndex = 5;
            this.checkEditAufriss.CheckedChanged += new System.EventHandler(this.checkEditsTyp_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem1,
            this.simpleSeparator1,
            this.lc_checkEditAufriss,
            this.emptySpaceItem2,
            this.emptySpaceItem1,
            this.lc_but_OK,
            this.lbl_ProjektordnerAnlegenUnter,
            this.lc_checkEditUnterHauptprojektordner,
            this.lc_checkEditUnterAusgewaehltenOrdner,
            this.lc_but_Cancel,
            this.emptySpaceItem5,
            this.simpleSeparator2,
            this.emptySpaceItem6,
            this.emptySpaceItem7,
            this.lbl_ProjectPath,
            this.emptySpaceItem3,
            this.lc_checkEditGrundriss});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(651, 559);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem1.CustomizationFormText = "Projekttyp";
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(625, 24);
            this.simpleLabelItem1.Text = "Projekttyp wählen:";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(250, 18);
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 24);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(625, 1);
            // 
            // lc_checkEditAufriss
            // 
            this.lc_checkEditAufriss.Control = this.checkEditAufriss;
            this.lc_checkEditAufriss.CustomizationFormText = "lc_checkEditAufriss";
            this.lc_checkEditAufriss.Location = new System.Drawing.Point(0, 96);
            this.lc_checkEditAufriss.Name = "lc_checkEditAufriss";
            this.lc_checkEditAufriss.Size = new System.Drawing.Size(625, 35);
            this.lc_checkEditAufriss.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditAufriss.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 131);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(625, 61);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 25);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 36);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(17, 36);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(625, 36);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_but_OK
            // 
            this.lc_but_OK.Control = this.but_OK;
            this.lc_but_OK.CustomizationFormText = "lc_but_OK";
            this.lc_but_OK.Location = new System.Drawing.Point(311, 493);
            this.lc_but_OK.Name = "lc_but_OK";
            this.lc_but_OK.Size = new System.Drawing.Size(314, 40);
            this.lc_but_OK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_OK.TextVisible = false;
            // 
            // lbl_ProjektordnerAnlegenUnter
            // 
            this.lbl_ProjektordnerAnlegenUnter.AllowHotTrack = false;
            this.lbl_ProjektordnerAnlegenUnter.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_ProjektordnerAnlegenUnter.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_ProjektordnerAnlegenUnter.CustomizationFormText = "Projektordner anlegen unter:";
            this.lbl_ProjektordnerAnlegenUnter.Location = new System.Drawing.Point(0, 212);
            this.lbl_ProjektordnerAnlegenUnter.Name = "lbl_ProjektordnerAnlegenUnter";
            this.lbl_ProjektordnerAnlegenUnter.Size = new System.Drawing.Size(625, 24);
            this.lbl_ProjektordnerAnlegenUnter.Text = "Projektordner anlegen unter:";
            this.lbl_ProjektordnerAnlegenUnter.TextSize = new System.Drawing.Size(250, 18);
            // 
            // lc_checkEditUnterHauptprojektordner
            // 
            this.lc_checkEditUnterHauptprojektordner.Control = this.checkEditUnterHauptprojektordner;
            this.lc_checkEditUnterHauptprojektordner.CustomizationFormText = "layoutControlItem1";
            this.lc_checkEditUnterHauptprojektordner.Location = new System.Drawing.Point(0, 260);
            this.lc_checkEditUnterHauptprojektordner.Name = "lc_checkEditUnterHauptprojektordner";
            this.lc_checkEditUnterHauptprojektordner.Size = new System.Drawing.Size(625, 35);
            this.lc_checkEditUnterHauptprojektordner.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditUnterHauptprojektordner.TextVisible = false;
            // 
            // lc_checkEditUnterAusgewaehltenOrdner
            // 
            this.lc_checkEditUnterAusgewaehltenOrdner.Control = this.checkEditUnterAusgewaehltenOrdner;
            this.lc_checkEditUnterAusgewaehltenOrdner.CustomizationFormText = "layoutControlItem2";
            this.lc_checkEditUnterAusgewaehltenOrdner.Location = new System.Drawing.Point(0, 295);
            this.lc_checkEditUnterAusgewaehltenOrdner.Name = "lc_checkEditUnterAusgewaehltenOrdner";
            this.lc_checkEditUnterAusgewaehltenOrdner.Size = new System.Drawing.Size(625, 35);
            this.lc_checkEditUnterAusgewaehltenOrdner.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditUnterAusgewaehltenOrdner.TextVisible = false;
            // 
            // lc_but_Cancel
            // 
            this.lc_but_Cancel.Control = this.but_Cancel;
            this.lc_but_Cancel.CustomizationFormText = "lc_but_Cancel";
            this.lc_but_Cancel.Location = new System.Drawing.Point(0, 493);
            this.lc_but_Cancel.Name = "lc_but_Cancel";
            this.lc_but_Cancel.Size = new System.Drawing.Size(311, 40);
            this.lc_but_Cancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Cancel.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 192);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(625, 20);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.CustomizationFormText = "simpleSeparator2";
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 236);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(625, 1);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 330);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(625, 31);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 383);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(625, 110);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lbl_ProjectPath
            // 
            this.lbl_ProjectPath.AllowHotTrack = false;
            this.lbl_ProjectPath.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lbl_ProjectPath.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.lbl_ProjectPath.AppearanceItemCaption.Options.UseFont = true;
            this.lbl_ProjectPath.AppearanceItemCaption.Options.UseForeColor = true;
            this.lbl_ProjectPath.CustomizationFormText = "--";
            this.lbl_ProjectPath.Location = new System.Drawing.Point(0, 361);
            this.lbl_ProjectPath.Name = "lbl_ProjectPath";
            this.lbl_ProjectPath.Size = new System.Drawing.Size(625, 22);
            this.lbl_ProjectPath.Text = "--";
            this.lbl_ProjectPath.TextSize = new System.Drawing.Size(250, 16);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 237);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(625, 23);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_checkEditGrundriss
            // 
            this.lc_checkEditGrundriss.Control = this.checkEditGrundriss;
            this.lc_checkEditGrundriss.CustomizationFormText = "lc_checkEditGrundriss";
            this.lc_checkEditGrundriss.Location = new System.Drawing.Point(0, 61);
            this.lc_checkEditGrundriss.Name = "lc_checkEditGrundriss";
            this.lc_checkEditGrundriss.Size = new System.Drawing.Size(625, 35);
            this.lc_checkEditGrundriss.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditGrundriss.TextVisible = false;
            // 
            // xctrlProjektAssistentTyp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "xctrlProjektAssistentTyp";
            this.Size = new System.Drawing.Size(651, 559);
            this.Load += new System.EventHandler(this.xctrlProjektAssistentTyp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnterAusgewaehltenOrdner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUnterHauptprojektordner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGrundriss.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAufriss.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditAufriss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ProjektordnerAnlegenUnter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUnterHauptprojektordner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUnterAusgewaehltenOrdner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ProjectPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditGrundriss)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton but_OK;
        private DevExpress.XtraEditors.CheckEdit checkEditAufriss;
        private DevExpress.XtraEditors.CheckEdit checkEditGrundriss;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditGrundriss;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditAufriss;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_OK;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Cancel;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_ProjektordnerAnlegenUnter;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.CheckEdit checkEditUnterAusgewaehltenOrdner;
        private DevExpress.XtraEditors.CheckEdit checkEditUnterHauptprojektordner;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditUnterHauptprojektordner;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditUnterAusgewaehltenOrdner;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.SimpleLabelItem lbl_ProjectPath;
    }
}
