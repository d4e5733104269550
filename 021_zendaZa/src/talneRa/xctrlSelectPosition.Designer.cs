namespace talneRa
{
    partial class xctrlSelectPosition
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
            DevExpress.Utils.SuperToolTip superToolTipApply = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemApply = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemApply = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipClose = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemClose = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItemClose = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlItemGrid1 = new talneRa.xctrlItemGrid();
            this.xctrlItemTreeList1 = new talneRa.xctrlItemTreeList();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonApply = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_simpleButtonClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_simpleButtonApply = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_xctrlItemTreeList1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_xctrlItemGrid1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemApply = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlItemTreeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlItemGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.xctrlItemGrid1);
            this.layoutControl1.Controls.Add(this.xctrlItemTreeList1);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Controls.Add(this.simpleButtonApply);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 20);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(565, 526);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xctrlItemGrid1
            // 
            this.xctrlItemGrid1.AllowDragDropBehaviorOnDetailViews = true;
            this.xctrlItemGrid1.AllowItemDrag = true;
            this.xctrlItemGrid1.AllowItemDrop = true;
            this.xctrlItemGrid1.Location = new System.Drawing.Point(0, 0);
            this.xctrlItemGrid1.MultiSelect = false;
            this.xctrlItemGrid1.Name = "xctrlItemGrid1";
            this.xctrlItemGrid1.ShowDetailViews = false;
            this.xctrlItemGrid1.Size = new System.Drawing.Size(565, 239);
            this.xctrlItemGrid1.TabIndex = 11;
            this.xctrlItemGrid1.DataSourceLoaded += new System.EventHandler(this.InitializeColumnFormat);
            this.xctrlItemGrid1.ItemSelectionChanged += new talneRa.xctrlItemGrid.SelectionEventHandler(this.ItemSelectionChanged);
            this.xctrlItemGrid1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            this.xctrlItemGrid1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            this.xctrlItemGrid1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            this.xctrlItemGrid1.ItemDoubleClick += new talneRa.xctrlItemGrid.ItemEventHandler(this.ItemDoubleClick);
            // 
            // xctrlItemTreeList1
            // 
            this.xctrlItemTreeList1.AllowItemDrag = true;
            this.xctrlItemTreeList1.AllowItemDrop = true;
            this.xctrlItemTreeList1.Location = new System.Drawing.Point(0, 239);
            this.xctrlItemTreeList1.MultiSelect = false;
            this.xctrlItemTreeList1.Name = "xctrlItemTreeList1";
            this.xctrlItemTreeList1.Size = new System.Drawing.Size(565, 261);
            this.xctrlItemTreeList1.TabIndex = 10;
            this.xctrlItemTreeList1.DataSourceLoaded += new System.EventHandler(this.InitializeColumnFormat);
            this.xctrlItemTreeList1.ItemSelectionChanged += new talneRa.xctrlItemGrid.SelectionEventHandler(this.ItemSelectionChanged);
            this.xctrlItemTreeList1.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeList_NodeCellStyle);
            this.xctrlItemTreeList1.CustomColumnDisplayText += new DevExpress.XtraTreeList.CustomColumnDisplayTextEventHandler(this.treeList_CustomColumnDisplayText);
            this.xctrlItemTreeList1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            this.xctrlItemTreeList1.ItemDoubleClick += new talneRa.xctrlItemGrid.ItemEventHandler(this.ItemDoubleClick);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(284, 502);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(279, 22);
            this.simpleButtonClose.StyleController = this.layoutControl1;
            this.simpleButtonClose.TabIndex = 8;
            this.simpleButtonClose.Text = "Schließen";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // simpleButtonApply
            // 
            this.simpleButtonApply.Location = new System.Drawing.Point(2, 502);
            this.simpleButtonApply.Name = "simpleButtonApply";
            this.simpleButtonApply.Size = new System.Drawing.Size(278, 22);
            this.simpleButtonApply.StyleController = this.layoutControl1;
            this.simpleButtonApply.TabIndex = 6;
            this.simpleButtonApply.Text = "Übernehmen";
            this.simpleButtonApply.Click += new System.EventHandler(this.simpleButtonApply_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_simpleButtonClose,
            this.lci_simpleButtonApply,
            this.lci_xctrlItemTreeList1,
            this.lci_xctrlItemGrid1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(565, 526);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lci_simpleButtonClose
            // 
            this.lci_simpleButtonClose.Control = this.simpleButtonClose;
            this.lci_simpleButtonClose.CustomizationFormText = "lci_simpleButtonClose";
            this.lci_simpleButtonClose.Location = new System.Drawing.Point(282, 500);
            this.lci_simpleButtonClose.Name = "lci_simpleButtonClose";
            this.lci_simpleButtonClose.Size = new System.Drawing.Size(283, 26);
            this.lci_simpleButtonClose.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonClose.TextVisible = false;
            // 
            // lci_simpleButtonApply
            // 
            this.lci_simpleButtonApply.Control = this.simpleButtonApply;
            this.lci_simpleButtonApply.CustomizationFormText = "lci_simpleButtonApply";
            this.lci_simpleButtonApply.Location = new System.Drawing.Point(0, 500);
            this.lci_simpleButtonApply.Name = "lci_simpleButtonApply";
            this.lci_simpleButtonApply.Size = new System.Drawing.Size(282, 26);
            this.lci_simpleButtonApply.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonApply.TextVisible = false;
            // 
            // lci_xctrlItemTreeList1
            // 
            this.lci_xctrlItemTreeList1.Control = this.xctrlItemTreeList1;
            this.lci_xctrlItemTreeList1.Location = new System.Drawing.Point(0, 239);
            this.lci_xctrlItemTreeList1.Name = "lci_xctrlItemTreeList1";
            this.lci_xctrlItemTreeList1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lci_xctrlItemTreeList1.Size = new System.Drawing.Size(565, 261);
            this.lci_xctrlItemTreeList1.TextSize = new System.Drawing.Size(0, 0);
            this.lci_xctrlItemTreeList1.TextVisible = false;
            // 
            // lci_xctrlItemGrid1
            // 
            this.lci_xctrlItemGrid1.Control = this.xctrlItemGrid1;
            this.lci_xctrlItemGrid1.Location = new System.Drawing.Point(0, 0);
            this.lci_xctrlItemGrid1.Name = "lci_xctrlItemGrid1";
            this.lci_xctrlItemGrid1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lci_xctrlItemGrid1.Size = new System.Drawing.Size(565, 239);
            this.lci_xctrlItemGrid1.TextSize = new System.Drawing.Size(0, 0);
            this.lci_xctrlItemGrid1.TextVisible = false;
            this.lci_xctrlItemGrid1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemApply,
            this.barButtonItemClose});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 2;
            this.barManager1.OptionsLayout.AllowAddNewItems = false;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemApply),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClose)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            this.bar2.Visible = false;
            // 
            // barButtonItemApply
            // 
            this.barButtonItemApply.Caption = Loc_IDS.IDS_POSITION_DETAILS;
            this.barButtonItemApply.Id = 0;
            this.barButtonItemApply.Name = "barButtonItemApply";
            toolTipTitleItemApply.Text = Loc_IDS.IDS_POSITION_DETAILS;
            toolTipItemApply.Text = "Übernimmt die ausgewählte Position.";
            superToolTipApply.Items.Add(toolTipTitleItemApply);
            superToolTipApply.Items.Add(toolTipItemApply);
            this.barButtonItemApply.SuperTip = superToolTipApply;
            this.barButtonItemApply.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemApply.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemApply_ItemClick);
            // 
            // barButtonItemClose
            // 
            this.barButtonItemClose.Caption = "Schließen";
            this.barButtonItemClose.Id = 1;
            this.barButtonItemClose.Name = "barButtonItemClose";
            toolTipTitleItemClose.Text = "Schließen";
            toolTipItemClose.Text = "Schließt die Auswahl.";
            superToolTipClose.Items.Add(toolTipTitleItemClose);
            superToolTipClose.Items.Add(toolTipItemClose);
            this.barButtonItemClose.SuperTip = superToolTipClose;
            this.barButtonItemClose.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(565, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 546);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(565, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 526);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(565, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 526);
            // 
            // xctrlSelectPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlSelectPosition";
            this.Size = new System.Drawing.Size(565, 546);
            this.Load += new System.EventHandler(this.xctrlSelectPosition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_simpleButtonApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlItemTreeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlItemGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonApply;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonApply;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem lci_simpleButtonClose;
        private xctrlItemTreeList xctrlItemTreeList1;
        private DevExpress.XtraLayout.LayoutControlItem lci_xctrlItemTreeList1;
        private xctrlItemGrid xctrlItemGrid1;
        private DevExpress.XtraLayout.LayoutControlItem lci_xctrlItemGrid1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemApply;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
    }
}
