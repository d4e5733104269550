namespace pelveNo
{
    partial class xctrlEinheitenZuordnen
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
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.lbl_UnbekannteEinheiten = new DevExpress.XtraEditors.LabelControl();
            this.lbl_ZugeordneteEinheiten = new DevExpress.XtraEditors.LabelControl();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.but_OK = new DevExpress.XtraEditors.SimpleButton();
            this.treeListEinheiten = new DevExpress.XtraTreeList.TreeList();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_treeListEbenen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_OK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListEinheiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_treeListEbenen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.lbl_UnbekannteEinheiten);
            this.layoutControlMain.Controls.Add(this.lbl_ZugeordneteEinheiten);
            this.layoutControlMain.Controls.Add(this.but_Cancel);
            this.layoutControlMain.Controls.Add(this.but_OK);
            this.layoutControlMain.Controls.Add(this.treeListEinheiten);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(392, 430);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControl1";
            // 
            // lbl_UnbekannteEinheiten
            // 
            this.lbl_UnbekannteEinheiten.Location = new System.Drawing.Point(14, 34);
            this.lbl_UnbekannteEinheiten.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_UnbekannteEinheiten.Name = "lbl_UnbekannteEinheiten";
            this.lbl_UnbekannteEinheiten.Size = new System.Drawing.Size(75, 16);
            this.lbl_UnbekannteEinheiten.StyleController = this.layoutControlMain;
            this.lbl_UnbekannteEinheiten.TabIndex = 8;
            this.lbl_UnbekannteEinheiten.Text = "labelControl2";
            // 
            // lbl_ZugeordneteEinheiten
            // 
            this.lbl_ZugeordneteEinheiten.Location = new System.Drawing.Point(14, 14);
            this.lbl_ZugeordneteEinheiten.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbl_ZugeordneteEinheiten.Name = "lbl_ZugeordneteEinheiten";
            this.lbl_ZugeordneteEinheiten.Size = new System.Drawing.Size(75, 16);
            this.lbl_ZugeordneteEinheiten.StyleController = this.layoutControlMain;
            this.lbl_ZugeordneteEinheiten.TabIndex = 7;
            this.lbl_ZugeordneteEinheiten.Text = "labelControl1";
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new System.Drawing.Point(198, 389);
            this.but_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new System.Drawing.Size(180, 27);
            this.but_Cancel.StyleController = this.layoutControlMain;
            this.but_Cancel.TabIndex = 6;
            this.but_Cancel.Text = "Abbrechen";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // but_OK
            // 
            this.but_OK.Location = new System.Drawing.Point(14, 389);
            this.but_OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_OK.Name = "but_OK";
            this.but_OK.Size = new System.Drawing.Size(180, 27);
            this.but_OK.StyleController = this.layoutControlMain;
            this.but_OK.TabIndex = 5;
            this.but_OK.Text = "OK";
            this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
            // 
            // treeListEinheiten
            // 
            this.treeListEinheiten.Location = new System.Drawing.Point(14, 54);
            this.treeListEinheiten.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeListEinheiten.MinWidth = 23;
            this.treeListEinheiten.Name = "treeListEinheiten";
            this.treeListEinheiten.Size = new System.Drawing.Size(364, 331);
            this.treeListEinheiten.TabIndex = 4;
            this.treeListEinheiten.TreeLevelWidth = 21;
            this.treeListEinheiten.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListEinheiten_NodeCellStyle);
            this.treeListEinheiten.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.treeListEinheiten_BeforeFocusNode);
            this.treeListEinheiten.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListEinheiten_CellValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_treeListEbenen,
            this.lc_but_OK,
            this.lc_but_Cancel,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(392, 430);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_treeListEbenen
            // 
            this.lc_treeListEbenen.Control = this.treeListEinheiten;
            this.lc_treeListEbenen.CustomizationFormText = "lc_treeListEbenen";
            this.lc_treeListEbenen.Location = new System.Drawing.Point(0, 40);
            this.lc_treeListEbenen.Name = "lc_treeListEbenen";
            this.lc_treeListEbenen.Size = new System.Drawing.Size(368, 335);
            this.lc_treeListEbenen.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_treeListEbenen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_treeListEbenen.TextVisible = false;
            // 
            // lc_but_OK
            // 
            this.lc_but_OK.Control = this.but_OK;
            this.lc_but_OK.CustomizationFormText = "lc_but_OK";
            this.lc_but_OK.Location = new System.Drawing.Point(0, 375);
            this.lc_but_OK.Name = "lc_but_OK";
            this.lc_but_OK.Size = new System.Drawing.Size(184, 31);
            this.lc_but_OK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_OK.TextVisible = false;
            // 
            // lc_but_Cancel
            // 
            this.lc_but_Cancel.Control = this.but_Cancel;
            this.lc_but_Cancel.CustomizationFormText = "lc_but_Cancel";
            this.lc_but_Cancel.Location = new System.Drawing.Point(184, 375);
            this.lc_but_Cancel.Name = "lc_but_Cancel";
            this.lc_but_Cancel.Size = new System.Drawing.Size(184, 31);
            this.lc_but_Cancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Cancel.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lbl_ZugeordneteEinheiten;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(368, 20);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lbl_UnbekannteEinheiten;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 20);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(368, 20);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // xctrlEinheitenZuordnen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlEinheitenZuordnen";
            this.Size = new System.Drawing.Size(392, 430);
            this.Load += new System.EventHandler(this.xctrlEbenenZuordnen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListEinheiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_treeListEbenen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTreeList.TreeList treeListEinheiten;
        private DevExpress.XtraLayout.LayoutControlItem lc_treeListEbenen;
        private DevExpress.XtraEditors.SimpleButton but_Cancel;
        private DevExpress.XtraEditors.SimpleButton but_OK;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_OK;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_Cancel;
        private DevExpress.XtraEditors.LabelControl lbl_UnbekannteEinheiten;
        private DevExpress.XtraEditors.LabelControl lbl_ZugeordneteEinheiten;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
