namespace lorsaTra.Common
{
    partial class TriangulationViewer<TTriangulation>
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
            this.graphicControl3D = new lorlaZa.graphicControl3D();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.repositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonClearSelection = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3DView = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupTree = new DevExpress.XtraLayout.LayoutControlGroup();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.layoutControlItemTreeList = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3DView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // graphicControl3D
            // 
            this.graphicControl3D.Location = new System.Drawing.Point(12, 12);
            this.graphicControl3D.Name = "graphicControl3D";
            this.graphicControl3D.Size = new System.Drawing.Size(930, 587);
            this.graphicControl3D.TabIndex = 0;
            // 
            // treeList
            // 
            this.treeList.CheckBoxFieldName = "Visible";
            this.treeList.ChildListFieldName = "Children";
            this.treeList.EnableDynamicLoading = false;
            this.treeList.HierarchyFieldName = "DisplayName";
            this.treeList.Location = new System.Drawing.Point(959, 41);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.treeList.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            this.treeList.OptionsSelection.UseIndicatorForSelection = true;
            this.treeList.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit});
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.treeList.Size = new System.Drawing.Size(253, 555);
            this.treeList.TabIndex = 2;
            this.treeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            this.treeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeList_NodeCellStyle);
            this.treeList.CustomUnboundColumnData += new DevExpress.XtraTreeList.CustomColumnDataEventHandler(this.treeList_CustomUnboundColumnData);
            this.treeList.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterExpand);
            this.treeList.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterCollapse);
            this.treeList.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.treeList_BeforeCheckNode);
            this.treeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterCheckNode);
            this.treeList.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeList_NodeChanged);
            this.treeList.SelectionChanged += new System.EventHandler(this.treeList_SelectionChanged);
            this.treeList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeList_PopupMenuShowing);
            this.treeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseDown);
            // 
            // repositoryItemButtonEdit
            // 
            this.repositoryItemButtonEdit.AutoHeight = false;
            this.repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.repositoryItemButtonEdit.Name = "repositoryItemButtonEdit";
            this.repositoryItemButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit_ButtonClick);
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.simpleButtonClearSelection);
            this.layoutControl.Controls.Add(this.treeList);
            this.layoutControl.Controls.Add(this.graphicControl3D);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1270, 382, 650, 400);
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(1227, 611);
            this.layoutControl.TabIndex = 2;
            this.layoutControl.Text = "layoutControl1";
            // 
            // simpleButtonClearSelection
            // 
            this.simpleButtonClearSelection.Location = new System.Drawing.Point(959, 15);
            this.simpleButtonClearSelection.Name = "simpleButtonClearSelection";
            this.simpleButtonClearSelection.Size = new System.Drawing.Size(253, 22);
            this.simpleButtonClearSelection.StyleController = this.layoutControl;
            this.simpleButtonClearSelection.TabIndex = 4;
            this.simpleButtonClearSelection.Text = "Auswahl aufheben";
            this.simpleButtonClearSelection.Click += new System.EventHandler(this.simpleButtonClearSelection_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3DView,
            this.layoutControlGroupTree,
            this.splitterItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1227, 611);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3DView
            // 
            this.layoutControlItem3DView.Control = this.graphicControl3D;
            this.layoutControlItem3DView.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3DView.Name = "layoutControlItem3DView";
            this.layoutControlItem3DView.Size = new System.Drawing.Size(934, 591);
            this.layoutControlItem3DView.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3DView.TextVisible = false;
            // 
            // layoutControlGroupTree
            // 
            this.layoutControlGroupTree.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemTreeList,
            this.layoutControlItem1});
            this.layoutControlGroupTree.Location = new System.Drawing.Point(944, 0);
            this.layoutControlGroupTree.Name = "layoutControlGroupTree";
            this.layoutControlGroupTree.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupTree.Size = new System.Drawing.Size(263, 591);
            this.layoutControlGroupTree.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(934, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 591);
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("More", "image://svgimages/placeholder.svg");
            // 
            // layoutControlItemTreeList
            // 
            this.layoutControlItemTreeList.BestFitWeight = 30;
            this.layoutControlItemTreeList.Control = this.treeList;
            this.layoutControlItemTreeList.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemTreeList.Name = "layoutControlItemTreeList";
            this.layoutControlItemTreeList.Size = new System.Drawing.Size(257, 559);
            this.layoutControlItemTreeList.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemTreeList.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonClearSelection;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(257, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // TriangulationViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "TriangulationViewer";
            this.Size = new System.Drawing.Size(1227, 611);
            this.Load += new System.EventHandler(this.xCtrlTriangulationViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3DView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected lorlaZa.graphicControl3D graphicControl3D;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem3DView;
        protected DevExpress.XtraLayout.LayoutControlGroup Root;
        protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTree;
        protected DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClearSelection;
        protected DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTreeList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
