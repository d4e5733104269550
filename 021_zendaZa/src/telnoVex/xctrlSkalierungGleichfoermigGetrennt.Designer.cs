namespace telnoVex
{
    partial class xctrlSkalierungGleichfoermigGetrennt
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
            this.but_DrehungRechts = new DevExpress.XtraEditors.SimpleButton();
            this.but_DrehungLinks = new DevExpress.XtraEditors.SimpleButton();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.but_GleichfoermigSkalieren = new DevExpress.XtraEditors.SimpleButton();
            this.textEditDistanzGleichfoermig = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupGleichfoermigSkalieren = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditDistanzGleichfoermig = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_but_GleichfoermigSkalieren = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_butCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupDrehung = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_but_DrehungLinks = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_butDrehungRechts = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.but_SkalierenMitFaktor = new DevExpress.XtraEditors.SimpleButton();
            this.textEditSkalierungsfaktor = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDistanzGleichfoermig.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGleichfoermigSkalieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDistanzGleichfoermig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_GleichfoermigSkalieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_butCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDrehung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_DrehungLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_butDrehungRechts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSkalierungsfaktor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_SkalierenMitFaktor);
            this.layoutControl1.Controls.Add(this.textEditSkalierungsfaktor);
            this.layoutControl1.Controls.Add(this.but_DrehungRechts);
            this.layoutControl1.Controls.Add(this.but_DrehungLinks);
            this.layoutControl1.Controls.Add(this.but_Cancel);
            this.layoutControl1.Controls.Add(this.but_GleichfoermigSkalieren);
            this.layoutControl1.Controls.Add(this.textEditDistanzGleichfoermig);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(744, -885, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(419, 344);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_DrehungRechts
            // 
            this.but_DrehungRechts.Location = new System.Drawing.Point(212, 241);
            this.but_DrehungRechts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_DrehungRechts.Name = "but_DrehungRechts";
            this.but_DrehungRechts.Size = new System.Drawing.Size(192, 27);
            this.but_DrehungRechts.StyleController = this.layoutControl1;
            this.but_DrehungRechts.TabIndex = 13;
            this.but_DrehungRechts.Text = "";
            this.but_DrehungRechts.Click += new System.EventHandler(this.but_DrehungRechts_Click);
            // 
            // but_DrehungLinks
            // 
            this.but_DrehungLinks.Location = new System.Drawing.Point(15, 241);
            this.but_DrehungLinks.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_DrehungLinks.Name = "but_DrehungLinks";
            this.but_DrehungLinks.Size = new System.Drawing.Size(193, 27);
            this.but_DrehungLinks.StyleController = this.layoutControl1;
            this.but_DrehungLinks.TabIndex = 12;
            this.but_DrehungLinks.Text = "";
            this.but_DrehungLinks.Click += new System.EventHandler(this.but_DrehungLinks_Click);
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new System.Drawing.Point(3, 314);
            this.but_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new System.Drawing.Size(413, 27);
            this.but_Cancel.StyleController = this.layoutControl1;
            this.but_Cancel.TabIndex = 11;
            this.but_Cancel.Text = "";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // but_GleichfoermigSkalieren
            // 
            this.but_GleichfoermigSkalieren.Location = new System.Drawing.Point(15, 136);
            this.but_GleichfoermigSkalieren.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_GleichfoermigSkalieren.Name = "but_GleichfoermigSkalieren";
            this.but_GleichfoermigSkalieren.Size = new System.Drawing.Size(389, 27);
            this.but_GleichfoermigSkalieren.StyleController = this.layoutControl1;
            this.but_GleichfoermigSkalieren.TabIndex = 5;
            this.but_GleichfoermigSkalieren.Text = "";
            this.but_GleichfoermigSkalieren.Click += new System.EventHandler(this.but_GleichfoermigSkalieren_Click);
            // 
            // textEditDistanzGleichfoermig
            // 
            this.textEditDistanzGleichfoermig.Location = new System.Drawing.Point(135, 104);
            this.textEditDistanzGleichfoermig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditDistanzGleichfoermig.Name = "textEditDistanzGleichfoermig";
            this.textEditDistanzGleichfoermig.Properties.Appearance.Font = new System.Drawing.Font("", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditDistanzGleichfoermig.Properties.Appearance.Options.UseFont = true;
            this.textEditDistanzGleichfoermig.Properties.AutoHeight = false;
            this.textEditDistanzGleichfoermig.Size = new System.Drawing.Size(269, 28);
            this.textEditDistanzGleichfoermig.StyleController = this.layoutControl1;
            this.textEditDistanzGleichfoermig.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupGleichfoermigSkalieren,
            this.lc_butCancel,
            this.emptySpaceItem2,
            this.layoutControlGroupDrehung,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(419, 344);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupGleichfoermigSkalieren
            // 
            this.layoutControlGroupGleichfoermigSkalieren.CustomizationFormText = "";
            this.layoutControlGroupGleichfoermigSkalieren.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditDistanzGleichfoermig,
            this.emptySpaceItem1,
            this.lc_but_GleichfoermigSkalieren,
            this.layoutControlItem2,
            this.layoutControlItem1});
            this.layoutControlGroupGleichfoermigSkalieren.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupGleichfoermigSkalieren.Name = "layoutControlGroupGleichfoermigSkalieren";
            this.layoutControlGroupGleichfoermigSkalieren.Size = new System.Drawing.Size(417, 188);
            this.layoutControlGroupGleichfoermigSkalieren.Text = "";
            // 
            // lc_textEditDistanzGleichfoermig
            // 
            this.lc_textEditDistanzGleichfoermig.Control = this.textEditDistanzGleichfoermig;
            this.lc_textEditDistanzGleichfoermig.CustomizationFormText = "";
            this.lc_textEditDistanzGleichfoermig.Location = new System.Drawing.Point(0, 63);
            this.lc_textEditDistanzGleichfoermig.Name = "lc_textEditDistanzGleichfoermig";
            this.lc_textEditDistanzGleichfoermig.Size = new System.Drawing.Size(393, 32);
            this.lc_textEditDistanzGleichfoermig.Text = "";
            this.lc_textEditDistanzGleichfoermig.TextSize = new System.Drawing.Size(108, 16);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 126);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 12);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(12, 12);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(393, 12);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_but_GleichfoermigSkalieren
            // 
            this.lc_but_GleichfoermigSkalieren.Control = this.but_GleichfoermigSkalieren;
            this.lc_but_GleichfoermigSkalieren.CustomizationFormText = "layoutControlItem2";
            this.lc_but_GleichfoermigSkalieren.Location = new System.Drawing.Point(0, 95);
            this.lc_but_GleichfoermigSkalieren.Name = "lc_but_GleichfoermigSkalieren";
            this.lc_but_GleichfoermigSkalieren.Size = new System.Drawing.Size(393, 31);
            this.lc_but_GleichfoermigSkalieren.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_GleichfoermigSkalieren.TextVisible = false;
            // 
            // lc_butCancel
            // 
            this.lc_butCancel.Control = this.but_Cancel;
            this.lc_butCancel.CustomizationFormText = "lc_butCancel";
            this.lc_butCancel.Location = new System.Drawing.Point(0, 311);
            this.lc_butCancel.Name = "lc_butCancel";
            this.lc_butCancel.Size = new System.Drawing.Size(417, 31);
            this.lc_butCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_butCancel.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 281);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(417, 30);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupDrehung
            // 
            this.layoutControlGroupDrehung.CustomizationFormText = "";
            this.layoutControlGroupDrehung.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_but_DrehungLinks,
            this.lc_butDrehungRechts});
            this.layoutControlGroupDrehung.Location = new System.Drawing.Point(0, 200);
            this.layoutControlGroupDrehung.Name = "layoutControlGroupDrehung";
            this.layoutControlGroupDrehung.Size = new System.Drawing.Size(417, 81);
            this.layoutControlGroupDrehung.Text = "";
            // 
            // lc_but_DrehungLinks
            // 
            this.lc_but_DrehungLinks.Control = this.but_DrehungLinks;
            this.lc_but_DrehungLinks.CustomizationFormText = "lc_but_DrehungLinks";
            this.lc_but_DrehungLinks.Location = new System.Drawing.Point(0, 0);
            this.lc_but_DrehungLinks.Name = "lc_but_DrehungLinks";
            this.lc_but_DrehungLinks.Size = new System.Drawing.Size(197, 31);
            this.lc_but_DrehungLinks.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_DrehungLinks.TextVisible = false;
            // 
            // lc_butDrehungRechts
            // 
            this.lc_butDrehungRechts.Control = this.but_DrehungRechts;
            this.lc_butDrehungRechts.CustomizationFormText = "lc_butDrehungRechts";
            this.lc_butDrehungRechts.Location = new System.Drawing.Point(197, 0);
            this.lc_butDrehungRechts.Name = "lc_butDrehungRechts";
            this.lc_butDrehungRechts.Size = new System.Drawing.Size(196, 31);
            this.lc_butDrehungRechts.TextSize = new System.Drawing.Size(0, 0);
            this.lc_butDrehungRechts.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 188);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 12);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(12, 12);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(417, 12);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // but_SkalierenMitFaktor
            // 
            this.but_SkalierenMitFaktor.Location = new System.Drawing.Point(15, 73);
            this.but_SkalierenMitFaktor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_SkalierenMitFaktor.Name = "but_SkalierenMitFaktor";
            this.but_SkalierenMitFaktor.Size = new System.Drawing.Size(389, 27);
            this.but_SkalierenMitFaktor.StyleController = this.layoutControl1;
            this.but_SkalierenMitFaktor.TabIndex = 15;
            this.but_SkalierenMitFaktor.Text = "";
            this.but_SkalierenMitFaktor.Click += new System.EventHandler(this.but_SkalierenMitFaktor_Click);
            // 
            // textEditSkalierungsfaktor
            // 
            this.textEditSkalierungsfaktor.Location = new System.Drawing.Point(135, 41);
            this.textEditSkalierungsfaktor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditSkalierungsfaktor.Name = "textEditSkalierungsfaktor";
            this.textEditSkalierungsfaktor.Properties.Appearance.Font = new System.Drawing.Font("", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEditSkalierungsfaktor.Properties.Appearance.Options.UseFont = true;
            this.textEditSkalierungsfaktor.Properties.AutoHeight = false;
            this.textEditSkalierungsfaktor.Size = new System.Drawing.Size(269, 28);
            this.textEditSkalierungsfaktor.StyleController = this.layoutControl1;
            this.textEditSkalierungsfaktor.TabIndex = 14;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.but_SkalierenMitFaktor;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(393, 31);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEditSkalierungsfaktor;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(393, 32);
            this.layoutControlItem2.Text = "";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(108, 16);
            // 
            // xctrlSkalierungGleichfoermigGetrennt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlSkalierungGleichfoermigGetrennt";
            this.Size = new System.Drawing.Size(419, 344);
            this.Load += new System.EventHandler(this.xctrlSkalierungGleichfoermigGetrennt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditDistanzGleichfoermig.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGleichfoermigSkalieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDistanzGleichfoermig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_GleichfoermigSkalieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_butCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDrehung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_DrehungLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_butDrehungRechts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSkalierungsfaktor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton but_GleichfoermigSkalieren;
        private DevExpress.XtraEditors.TextEdit textEditDistanzGleichfoermig;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGleichfoermigSkalieren;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDistanzGleichfoermig;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_GleichfoermigSkalieren;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraLayout.LayoutControlItem lc_butCancel;
        private DevExpress.XtraEditors.SimpleButton but_DrehungRechts;
        private DevExpress.XtraEditors.SimpleButton but_DrehungLinks;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDrehung;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_DrehungLinks;
        private DevExpress.XtraLayout.LayoutControlItem lc_butDrehungRechts;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton but_SkalierenMitFaktor;
        private DevExpress.XtraEditors.TextEdit textEditSkalierungsfaktor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
