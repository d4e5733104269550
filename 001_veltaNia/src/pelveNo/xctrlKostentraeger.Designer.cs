namespace pelveNo
{
    partial class xctrlKostentraeger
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
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_KostentraegerZuweisen = new DevExpress.XtraEditors.SimpleButton();
            this.tb_Prozent = new DevExpress.XtraEditors.TextEdit();
            this.treeList_Kostentraeger = new DevExpress.XtraTreeList.TreeList();
            this.treeList_Kostentraegergruppe = new DevExpress.XtraTreeList.TreeList();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupKostentraegergruppe = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_Kostentraegergruppe_treeList = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupKostentraeger = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_Kostentraeger_treeList = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Prozent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Kostentraeger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Kostentraegergruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKostentraegergruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Kostentraegergruppe_treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKostentraeger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Kostentraeger_treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_KostentraegerZuweisen);
            this.layoutControl1.Controls.Add(this.tb_Prozent);
            this.layoutControl1.Controls.Add(this.treeList_Kostentraeger);
            this.layoutControl1.Controls.Add(this.treeList_Kostentraegergruppe);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(677, 384);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_KostentraegerZuweisen
            // 
            this.but_KostentraegerZuweisen.Location = new System.Drawing.Point(329, 59);
            this.but_KostentraegerZuweisen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.but_KostentraegerZuweisen.Name = "but_KostentraegerZuweisen";
            this.but_KostentraegerZuweisen.Size = new System.Drawing.Size(30, 25);
            this.but_KostentraegerZuweisen.StyleController = this.layoutControl1;
            this.but_KostentraegerZuweisen.TabIndex = 13;
            this.but_KostentraegerZuweisen.Click += new System.EventHandler(this.but_KostentraegerZuweisen_Click);
            // 
            // tb_Prozent
            // 
            this.tb_Prozent.Location = new System.Drawing.Point(14, 33);
            this.tb_Prozent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_Prozent.Name = "tb_Prozent";
            this.tb_Prozent.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.tb_Prozent.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tb_Prozent.Size = new System.Drawing.Size(649, 22);
            this.tb_Prozent.StyleController = this.layoutControl1;
            this.tb_Prozent.TabIndex = 12;
            this.tb_Prozent.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.tb_Prozent_EditValueChanging);
            // 
            // treeList_Kostentraeger
            // 
            this.treeList_Kostentraeger.Location = new System.Drawing.Point(376, 99);
            this.treeList_Kostentraeger.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeList_Kostentraeger.MinWidth = 23;
            this.treeList_Kostentraeger.Name = "treeList_Kostentraeger";
            this.treeList_Kostentraeger.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeList_Kostentraeger.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Advanced;
            this.treeList_Kostentraeger.Size = new System.Drawing.Size(274, 257);
            this.treeList_Kostentraeger.TabIndex = 11;
            this.treeList_Kostentraeger.TreeLevelWidth = 21;
            this.treeList_Kostentraeger.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_Kostentraeger_FocusedNodeChanged);
            this.treeList_Kostentraeger.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_Kostentraeger_CellValueChanging);
            this.treeList_Kostentraeger.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_Kostentraeger_CellValueChanged);
            // 
            // treeList_Kostentraegergruppe
            // 
            this.treeList_Kostentraegergruppe.Location = new System.Drawing.Point(27, 99);
            this.treeList_Kostentraegergruppe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeList_Kostentraegergruppe.MinWidth = 23;
            this.treeList_Kostentraegergruppe.Name = "treeList_Kostentraegergruppe";
            this.treeList_Kostentraegergruppe.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.treeList_Kostentraegergruppe.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Advanced;
            this.treeList_Kostentraegergruppe.Size = new System.Drawing.Size(285, 257);
            this.treeList_Kostentraegergruppe.TabIndex = 10;
            this.treeList_Kostentraegergruppe.TreeLevelWidth = 21;
            this.treeList_Kostentraegergruppe.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_Kostentraegergruppe_FocusedNodeChanged);
            this.treeList_Kostentraegergruppe.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_Kostentraegergruppe_CellValueChanging);
            this.treeList_Kostentraegergruppe.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_Kostentraegergruppe_CellValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupKostentraegergruppe,
            this.layoutControlGroupKostentraeger,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(677, 384);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupKostentraegergruppe
            // 
            this.layoutControlGroupKostentraegergruppe.CustomizationFormText = "Kostenträgergruppen";
            this.layoutControlGroupKostentraegergruppe.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_Kostentraegergruppe_treeList});
            this.layoutControlGroupKostentraegergruppe.Location = new System.Drawing.Point(0, 45);
            this.layoutControlGroupKostentraegergruppe.Name = "layoutControlGroupKostentraegergruppe";
            this.layoutControlGroupKostentraegergruppe.Size = new System.Drawing.Size(315, 315);
            this.layoutControlGroupKostentraegergruppe.Text = "Kostenträgergruppen";
            this.layoutControlGroupKostentraegergruppe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lc_Kostentraegergruppe_treeList
            // 
            this.lc_Kostentraegergruppe_treeList.Control = this.treeList_Kostentraegergruppe;
            this.lc_Kostentraegergruppe_treeList.CustomizationFormText = "lc_Kostentraegergruppe_treeList";
            this.lc_Kostentraegergruppe_treeList.Location = new System.Drawing.Point(0, 0);
            this.lc_Kostentraegergruppe_treeList.Name = "lc_Kostentraegergruppe_treeList";
            this.lc_Kostentraegergruppe_treeList.Size = new System.Drawing.Size(289, 261);
            this.lc_Kostentraegergruppe_treeList.TextSize = new System.Drawing.Size(0, 0);
            this.lc_Kostentraegergruppe_treeList.TextVisible = false;
            // 
            // layoutControlGroupKostentraeger
            // 
            this.layoutControlGroupKostentraeger.CustomizationFormText = "Kostenträger";
            this.layoutControlGroupKostentraeger.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_Kostentraeger_treeList});
            this.layoutControlGroupKostentraeger.Location = new System.Drawing.Point(349, 45);
            this.layoutControlGroupKostentraeger.Name = "layoutControlGroupKostentraeger";
            this.layoutControlGroupKostentraeger.Size = new System.Drawing.Size(304, 315);
            this.layoutControlGroupKostentraeger.Text = "Kostenträger";
            // 
            // lc_Kostentraeger_treeList
            // 
            this.lc_Kostentraeger_treeList.Control = this.treeList_Kostentraeger;
            this.lc_Kostentraeger_treeList.CustomizationFormText = "lc_Kostentraeger_treeList";
            this.lc_Kostentraeger_treeList.Location = new System.Drawing.Point(0, 0);
            this.lc_Kostentraeger_treeList.Name = "lc_Kostentraeger_treeList";
            this.lc_Kostentraeger_treeList.Size = new System.Drawing.Size(278, 261);
            this.lc_Kostentraeger_treeList.TextSize = new System.Drawing.Size(0, 0);
            this.lc_Kostentraeger_treeList.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tb_Prozent;
            this.layoutControlItem1.CustomizationFormText = "Prozent";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(653, 45);
            this.layoutControlItem1.Text = "Prozent";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(48, 16);
            this.layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.but_KostentraegerZuweisen;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(315, 45);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(34, 315);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // xctrlKostentraeger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlKostentraeger";
            this.Size = new System.Drawing.Size(677, 384);
            this.Load += new System.EventHandler(this.xctrlKostentraeger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb_Prozent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Kostentraeger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Kostentraegergruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKostentraegergruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Kostentraegergruppe_treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupKostentraeger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_Kostentraeger_treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKostentraegergruppe;
        private DevExpress.XtraLayout.LayoutControlItem lc_Kostentraegergruppe_treeList;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKostentraeger;
        private DevExpress.XtraLayout.LayoutControlItem lc_Kostentraeger_treeList;
        private DevExpress.XtraEditors.SimpleButton but_KostentraegerZuweisen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        public DevExpress.XtraEditors.TextEdit tb_Prozent;
        public DevExpress.XtraTreeList.TreeList treeList_Kostentraeger;
        public DevExpress.XtraTreeList.TreeList treeList_Kostentraegergruppe;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
    }
}
