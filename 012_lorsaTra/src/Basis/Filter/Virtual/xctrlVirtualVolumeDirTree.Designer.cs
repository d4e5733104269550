namespace lorsaTra.Basis.Filter.Virtual
{
    partial class xctrlVirtualVolumeDirTree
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
            this.components = new System.ComponentModel.Container();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEditGenericText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.treeListColumnitemCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnDeepItemCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonInvertSelection = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectNone = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemTreeList = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSelectAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSelectNone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditGenericText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectNone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            this.treeList.CheckBoxFieldName = "Enabled";
            this.treeList.ChildListFieldName = "Children";
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnitemCount,
            this.treeListColumnDeepItemCount});
            this.treeList.ImageIndexFieldName = "IconIndex";
            this.treeList.KeyFieldName = "Guid";
            this.treeList.Location = new System.Drawing.Point(10, 62);
            this.treeList.Name = "treeList";
            this.treeList.OptionsCustomization.AllowColumnMoving = false;
            this.treeList.OptionsCustomization.AllowFilter = false;
            this.treeList.OptionsCustomization.AllowSort = false;
            this.treeList.OptionsDragAndDrop.InsertNodesInSelectionOrder = false;
            this.treeList.OptionsFilter.AllowColumnMRUFilterList = false;
            this.treeList.OptionsFilter.AllowFilterEditor = false;
            this.treeList.OptionsFilter.AllowMRUFilterList = false;
            this.treeList.OptionsLayout.RemoveOldColumns = true;
            this.treeList.OptionsLayout.StoreAppearance = true;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsView.BestFitMaxNodeCount = 50;
            this.treeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeList.OptionsView.EnableAppearanceOddRow = true;
            this.treeList.ParentFieldName = "ParentGuid";
            this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditGenericText});
            this.treeList.SelectImageList = this.imageCollection;
            this.treeList.Size = new System.Drawing.Size(263, 401);
            this.treeList.TabIndex = 0;
            this.treeList.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterExpand);
            this.treeList.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterCollapse);
            this.treeList.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeList_NodeChanged);
            this.treeList.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.treeList_CustomDrawNodeCheckBox);
            this.treeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeList_PopupMenuShowing);
            this.treeList.CustomRowFilter += new DevExpress.XtraTreeList.CustomRowFilterEventHandler(this.treeList_CustomRowFilter);
            // 
            // treeListColumnName
            // 
            this.treeListColumnName.Caption = "Name";
            this.treeListColumnName.ColumnEdit = this.repositoryItemTextEditGenericText;
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.OptionsColumn.AllowEdit = false;
            this.treeListColumnName.OptionsColumn.ReadOnly = true;
            this.treeListColumnName.Visible = true;
            this.treeListColumnName.VisibleIndex = 0;
            this.treeListColumnName.Width = 158;
            // 
            // repositoryItemTextEditGenericText
            // 
            this.repositoryItemTextEditGenericText.AutoHeight = false;
            this.repositoryItemTextEditGenericText.Name = "repositoryItemTextEditGenericText";
            this.repositoryItemTextEditGenericText.BeforeShowMenu += new DevExpress.XtraEditors.Controls.BeforeShowMenuEventHandler(this.repositoryItemTextEditGenericText_BeforeShowMenu);
            // 
            // treeListColumnitemCount
            // 
            this.treeListColumnitemCount.Caption = "Anzahl";
            this.treeListColumnitemCount.ColumnEdit = this.repositoryItemTextEditGenericText;
            this.treeListColumnitemCount.FieldName = "ItemCount";
            this.treeListColumnitemCount.Name = "treeListColumnitemCount";
            this.treeListColumnitemCount.OptionsColumn.AllowEdit = false;
            this.treeListColumnitemCount.OptionsColumn.ReadOnly = true;
            this.treeListColumnitemCount.Visible = true;
            this.treeListColumnitemCount.VisibleIndex = 1;
            this.treeListColumnitemCount.Width = 51;
            // 
            // treeListColumnDeepItemCount
            // 
            this.treeListColumnDeepItemCount.Caption = "Gesamt";
            this.treeListColumnDeepItemCount.ColumnEdit = this.repositoryItemTextEditGenericText;
            this.treeListColumnDeepItemCount.FieldName = "DeepItemCount";
            this.treeListColumnDeepItemCount.Name = "treeListColumnDeepItemCount";
            this.treeListColumnDeepItemCount.OptionsColumn.AllowEdit = false;
            this.treeListColumnDeepItemCount.OptionsColumn.ReadOnly = true;
            this.treeListColumnDeepItemCount.Visible = true;
            this.treeListColumnDeepItemCount.VisibleIndex = 2;
            this.treeListColumnDeepItemCount.Width = 49;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.simpleButtonInvertSelection);
            this.layoutControl.Controls.Add(this.simpleButtonSelectNone);
            this.layoutControl.Controls.Add(this.treeList);
            this.layoutControl.Controls.Add(this.simpleButtonSelectAll);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(798, 440, 650, 400);
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(283, 473);
            this.layoutControl.TabIndex = 1;
            this.layoutControl.Text = "layoutControl";
            // 
            // simpleButtonInvertSelection
            // 
            this.simpleButtonInvertSelection.Location = new System.Drawing.Point(12, 38);
            this.simpleButtonInvertSelection.Name = "simpleButtonInvertSelection";
            this.simpleButtonInvertSelection.Size = new System.Drawing.Size(259, 22);
            this.simpleButtonInvertSelection.StyleController = this.layoutControl;
            this.simpleButtonInvertSelection.TabIndex = 6;
            this.simpleButtonInvertSelection.Text = "Auswahl umkehren";
            this.simpleButtonInvertSelection.Click += new System.EventHandler(this.simpleButtonInvertSelection_Click);
            // 
            // simpleButtonSelectNone
            // 
            this.simpleButtonSelectNone.Location = new System.Drawing.Point(143, 12);
            this.simpleButtonSelectNone.Name = "simpleButtonSelectNone";
            this.simpleButtonSelectNone.Size = new System.Drawing.Size(128, 22);
            this.simpleButtonSelectNone.StyleController = this.layoutControl;
            this.simpleButtonSelectNone.TabIndex = 5;
            this.simpleButtonSelectNone.Text = "Keine";
            this.simpleButtonSelectNone.Click += new System.EventHandler(this.simpleButtonSelectNone_Click);
            // 
            // simpleButtonSelectAll
            // 
            this.simpleButtonSelectAll.Location = new System.Drawing.Point(12, 12);
            this.simpleButtonSelectAll.Name = "simpleButtonSelectAll";
            this.simpleButtonSelectAll.Size = new System.Drawing.Size(127, 22);
            this.simpleButtonSelectAll.StyleController = this.layoutControl;
            this.simpleButtonSelectAll.TabIndex = 4;
            this.simpleButtonSelectAll.Text = "Alle";
            this.simpleButtonSelectAll.Click += new System.EventHandler(this.simpleButtonSelectAll_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTreeList,
            this.layoutControlItemSelectAll,
            this.layoutControlItemSelectNone,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(283, 473);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemTreeList
            // 
            this.layoutControlItemTreeList.Control = this.treeList;
            this.layoutControlItemTreeList.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItemTreeList.Name = "layoutControlItemTreeList";
            this.layoutControlItemTreeList.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemTreeList.Size = new System.Drawing.Size(263, 401);
            this.layoutControlItemTreeList.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTreeList.TextVisible = false;
            // 
            // layoutControlItemSelectAll
            // 
            this.layoutControlItemSelectAll.Control = this.simpleButtonSelectAll;
            this.layoutControlItemSelectAll.CustomizationFormText = "layoutControlItemSelectAll";
            this.layoutControlItemSelectAll.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSelectAll.Name = "layoutControlItemSelectAll";
            this.layoutControlItemSelectAll.Size = new System.Drawing.Size(131, 26);
            this.layoutControlItemSelectAll.Text = "layoutControlItem1";
            this.layoutControlItemSelectAll.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSelectAll.TextVisible = false;
            // 
            // layoutControlItemSelectNone
            // 
            this.layoutControlItemSelectNone.Control = this.simpleButtonSelectNone;
            this.layoutControlItemSelectNone.Location = new System.Drawing.Point(131, 0);
            this.layoutControlItemSelectNone.Name = "layoutControlItemSelectNone";
            this.layoutControlItemSelectNone.Size = new System.Drawing.Size(132, 26);
            this.layoutControlItemSelectNone.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSelectNone.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonInvertSelection;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(263, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(283, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 473);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(283, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 473);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(283, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 473);
            // 
            // xctrlVirtualVolumeDirTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlVolumeDirTree";
            this.Size = new System.Drawing.Size(283, 473);
            this.Load += new System.EventHandler(this.xctrlVolumeDirTree_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditGenericText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDeepItemCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnitemCount;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTreeList;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectNone;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectNone;
        private DevExpress.XtraEditors.SimpleButton simpleButtonInvertSelection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditGenericText;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
