namespace lorsaTra.easyDGM
{
    partial class xctrleasyDGMLiniengruppeWaehlen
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
            this.simpleButtonCancle = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonCancle = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.checkEditHull = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditLinegroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lc_comboBoxEditLinegroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditHull = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHull.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLinegroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLinegroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditHull)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkEditHull);
            this.layoutControl1.Controls.Add(this.simpleButtonCancle);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.comboBoxEditLinegroup);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1653, 279, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(379, 147);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonCancle
            // 
            this.simpleButtonCancle.Location = new System.Drawing.Point(191, 106);
            this.simpleButtonCancle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButtonCancle.Name = "simpleButtonCancle";
            this.simpleButtonCancle.Size = new System.Drawing.Size(174, 27);
            this.simpleButtonCancle.StyleController = this.layoutControl1;
            this.simpleButtonCancle.TabIndex = 6;
            this.simpleButtonCancle.Text = "Abbrechen";
            this.simpleButtonCancle.Click += new System.EventHandler(this.simpleButtonCancle_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(14, 106);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(173, 27);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 5;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditLinegroup,
            this.lc_simpleButtonOK,
            this.lc_simpleButtonCancle,
            this.lc_checkEditHull,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(379, 147);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 92);
            this.lc_simpleButtonOK.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_simpleButtonOK.MinSize = new System.Drawing.Size(27, 31);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(177, 31);
            this.lc_simpleButtonOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_simpleButtonCancle
            // 
            this.lc_simpleButtonCancle.Control = this.simpleButtonCancle;
            this.lc_simpleButtonCancle.Location = new System.Drawing.Point(177, 92);
            this.lc_simpleButtonCancle.MaxSize = new System.Drawing.Size(0, 31);
            this.lc_simpleButtonCancle.MinSize = new System.Drawing.Size(72, 31);
            this.lc_simpleButtonCancle.Name = "lc_simpleButtonCancle";
            this.lc_simpleButtonCancle.Size = new System.Drawing.Size(178, 31);
            this.lc_simpleButtonCancle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonCancle.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonCancle.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 67);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 23);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(355, 25);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(121, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(355, 1);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // checkEditHull
            // 
            this.checkEditHull.Location = new System.Drawing.Point(14, 47);
            this.checkEditHull.Margin = new System.Windows.Forms.Padding(4);
            this.checkEditHull.Name = "checkEditHull";
            this.checkEditHull.Properties.Caption = "Hülle erzeugen";
            this.checkEditHull.Size = new System.Drawing.Size(351, 24);
            this.checkEditHull.StyleController = this.layoutControl1;
            this.checkEditHull.TabIndex = 7;
            // 
            // comboBoxEditLinegroup
            // 
            this.comboBoxEditLinegroup.Location = new System.Drawing.Point(106, 15);
            this.comboBoxEditLinegroup.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxEditLinegroup.Name = "comboBoxEditLinegroup";
            this.comboBoxEditLinegroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLinegroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditLinegroup.Size = new System.Drawing.Size(259, 22);
            this.comboBoxEditLinegroup.StyleController = this.layoutControl1;
            this.comboBoxEditLinegroup.TabIndex = 4;
            this.comboBoxEditLinegroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditLinegroup_SelectedIndexChanged);
            // 
            // lc_comboBoxEditLinegroup
            // 
            this.lc_comboBoxEditLinegroup.Control = this.comboBoxEditLinegroup;
            this.lc_comboBoxEditLinegroup.Location = new System.Drawing.Point(0, 1);
            this.lc_comboBoxEditLinegroup.MaxSize = new System.Drawing.Size(0, 32);
            this.lc_comboBoxEditLinegroup.MinSize = new System.Drawing.Size(183, 32);
            this.lc_comboBoxEditLinegroup.Name = "lc_comboBoxEditLinegroup";
            this.lc_comboBoxEditLinegroup.Size = new System.Drawing.Size(355, 32);
            this.lc_comboBoxEditLinegroup.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditLinegroup.Text = "Liniengruppe:";
            this.lc_comboBoxEditLinegroup.TextSize = new System.Drawing.Size(78, 16);
            // 
            // lc_checkEditHull
            // 
            this.lc_checkEditHull.Control = this.checkEditHull;
            this.lc_checkEditHull.Location = new System.Drawing.Point(0, 33);
            this.lc_checkEditHull.MaxSize = new System.Drawing.Size(0, 34);
            this.lc_checkEditHull.MinSize = new System.Drawing.Size(345, 34);
            this.lc_checkEditHull.Name = "lc_checkEditHull";
            this.lc_checkEditHull.Size = new System.Drawing.Size(355, 34);
            this.lc_checkEditHull.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditHull.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditHull.TextVisible = false;
            // 
            // xctrleasyDGMLiniengruppeWaehlen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "xctrleasyDGMLiniengruppeWaehlen";
            this.Size = new System.Drawing.Size(379, 147);
            this.Load += new System.EventHandler(this.xctrlLiniengruppeWaehlen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHull.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLinegroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditLinegroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditHull)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancle;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLinegroup;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditLinegroup;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancle;
        private DevExpress.XtraEditors.CheckEdit checkEditHull;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditHull;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
