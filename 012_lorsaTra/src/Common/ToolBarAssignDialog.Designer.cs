namespace lorsaTra.Common
{
    public class ToolBarAssignDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControlEasyKM = new DevExpress.XtraGrid.GridControl();
            this.gridViewEasyKM = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlEasyGM = new DevExpress.XtraGrid.GridControl();
            this.gridViewEasyGM = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlEasyDGM = new DevExpress.XtraGrid.GridControl();
            this.gridViewEasyDGM = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlEasyBG = new DevExpress.XtraGrid.GridControl();
            this.gridViewEasyBG = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButtonRemove = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.gridControlEasyAM = new DevExpress.XtraGrid.GridControl();
            this.gridViewEasyAM = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupEasyAM = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupEasyBG = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupEasyDGM = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupEasyGM = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupEasyKM = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEasyKM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEasyKM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEasyGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEasyGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEasyDGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEasyDGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEasyBG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEasyBG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEasyAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEasyAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyBG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyDGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyKM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.gridControlEasyKM);
            this.layoutControl1.Controls.Add(this.gridControlEasyGM);
            this.layoutControl1.Controls.Add(this.gridControlEasyDGM);
            this.layoutControl1.Controls.Add(this.gridControlEasyBG);
            this.layoutControl1.Controls.Add(this.simpleButtonRemove);
            this.layoutControl1.Controls.Add(this.simpleButtonAdd);
            this.layoutControl1.Controls.Add(this.treeList1);
            this.layoutControl1.Controls.Add(this.gridControlEasyAM);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(924, -742, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(733, 599);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.layoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl1_GroupExpandChanged);
            // 
            // gridControlEasyKM
            // 
            this.gridControlEasyKM.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.gridControlEasyKM.Location = new System.Drawing.Point(348, 555);
            this.gridControlEasyKM.MainView = this.gridViewEasyKM;
            this.gridControlEasyKM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlEasyKM.Name = "gridControlEasyKM";
            this.gridControlEasyKM.Size = new System.Drawing.Size(395, 474);
            this.gridControlEasyKM.TabIndex = 12;
            this.gridControlEasyKM.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEasyKM});
            // 
            // gridViewEasyKM
            // 
            this.gridViewEasyKM.DetailHeight = 431;
            this.gridViewEasyKM.GridControl = this.gridControlEasyKM;
            this.gridViewEasyKM.Name = "gridViewEasyKM";
            this.gridViewEasyKM.OptionsView.ShowGroupPanel = false;
            this.gridViewEasyKM.OptionsView.ShowIndicator = false;
            this.gridViewEasyKM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            this.gridViewEasyKM.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseMove);
            // 
            // gridControlEasyGM
            // 
            this.gridControlEasyGM.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.gridControlEasyGM.Location = new System.Drawing.Point(360, 328);
            this.gridControlEasyGM.MainView = this.gridViewEasyGM;
            this.gridControlEasyGM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlEasyGM.Name = "gridControlEasyGM";
            this.gridControlEasyGM.Size = new System.Drawing.Size(349, 211);
            this.gridControlEasyGM.TabIndex = 11;
            this.gridControlEasyGM.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEasyGM});
            // 
            // gridViewEasyGM
            // 
            this.gridViewEasyGM.DetailHeight = 431;
            this.gridViewEasyGM.GridControl = this.gridControlEasyGM;
            this.gridViewEasyGM.Name = "gridViewEasyGM";
            this.gridViewEasyGM.OptionsView.ShowGroupPanel = false;
            this.gridViewEasyGM.OptionsView.ShowIndicator = false;
            this.gridViewEasyGM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            this.gridViewEasyGM.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseMove);
            // 
            // gridControlEasyDGM
            // 
            this.gridControlEasyDGM.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.gridControlEasyDGM.Location = new System.Drawing.Point(360, 250);
            this.gridControlEasyDGM.MainView = this.gridViewEasyDGM;
            this.gridControlEasyDGM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlEasyDGM.Name = "gridControlEasyDGM";
            this.gridControlEasyDGM.Size = new System.Drawing.Size(349, 24);
            this.gridControlEasyDGM.TabIndex = 10;
            this.gridControlEasyDGM.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEasyDGM});
            // 
            // gridViewEasyDGM
            // 
            this.gridViewEasyDGM.DetailHeight = 431;
            this.gridViewEasyDGM.GridControl = this.gridControlEasyDGM;
            this.gridViewEasyDGM.Name = "gridViewEasyDGM";
            this.gridViewEasyDGM.OptionsView.ShowGroupPanel = false;
            this.gridViewEasyDGM.OptionsView.ShowIndicator = false;
            this.gridViewEasyDGM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            this.gridViewEasyDGM.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseMove);
            // 
            // gridControlEasyBG
            // 
            this.gridControlEasyBG.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.gridControlEasyBG.Location = new System.Drawing.Point(360, 171);
            this.gridControlEasyBG.MainView = this.gridViewEasyBG;
            this.gridControlEasyBG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlEasyBG.Name = "gridControlEasyBG";
            this.gridControlEasyBG.Size = new System.Drawing.Size(349, 25);
            this.gridControlEasyBG.TabIndex = 9;
            this.gridControlEasyBG.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEasyBG});
            // 
            // gridViewEasyBG
            // 
            this.gridViewEasyBG.DetailHeight = 431;
            this.gridViewEasyBG.GridControl = this.gridControlEasyBG;
            this.gridViewEasyBG.Name = "gridViewEasyBG";
            this.gridViewEasyBG.OptionsView.ShowGroupPanel = false;
            this.gridViewEasyBG.OptionsView.ShowIndicator = false;
            this.gridViewEasyBG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            this.gridViewEasyBG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseMove);
            // 
            // simpleButtonRemove
            // 
            this.simpleButtonRemove.Location = new System.Drawing.Point(176, 12);
            this.simpleButtonRemove.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonRemove.Name = "simpleButtonRemove";
            this.simpleButtonRemove.Size = new System.Drawing.Size(167, 28);
            this.simpleButtonRemove.StyleController = this.layoutControl1;
            this.simpleButtonRemove.TabIndex = 7;
            this.simpleButtonRemove.Text = "Remove";
            this.simpleButtonRemove.Click += new System.EventHandler(this.simpleButtonRemove_Click);
            // 
            // simpleButtonAdd
            // 
            this.simpleButtonAdd.Location = new System.Drawing.Point(12, 12);
            this.simpleButtonAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonAdd.Name = "simpleButtonAdd";
            this.simpleButtonAdd.Size = new System.Drawing.Size(160, 28);
            this.simpleButtonAdd.StyleController = this.layoutControl1;
            this.simpleButtonAdd.TabIndex = 6;
            this.simpleButtonAdd.Text = "Add";
            this.simpleButtonAdd.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // treeList1
            // 
            this.treeList1.AllowDrop = true;
            this.treeList1.Location = new System.Drawing.Point(12, 44);
            this.treeList1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeList1.MinWidth = 23;
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.Size = new System.Drawing.Size(332, 539);
            this.treeList1.TabIndex = 5;
            this.treeList1.TreeLevelWidth = 21;
            this.treeList1.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treeList1_GetSelectImage);
            this.treeList1.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeList1_NodeCellStyle);
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.treeList1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeList1_DragDrop);
            this.treeList1.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeList1_DragEnter);
            // 
            // gridControlEasyAM
            // 
            this.gridControlEasyAM.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.gridControlEasyAM.Location = new System.Drawing.Point(360, 82);
            this.gridControlEasyAM.MainView = this.gridViewEasyAM;
            this.gridControlEasyAM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlEasyAM.Name = "gridControlEasyAM";
            this.gridControlEasyAM.Size = new System.Drawing.Size(349, 24);
            this.gridControlEasyAM.TabIndex = 4;
            this.gridControlEasyAM.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEasyAM});
            // 
            // gridViewEasyAM
            // 
            this.gridViewEasyAM.DetailHeight = 431;
            this.gridViewEasyAM.GridControl = this.gridControlEasyAM;
            this.gridViewEasyAM.Name = "gridViewEasyAM";
            this.gridViewEasyAM.OptionsBehavior.Editable = false;
            this.gridViewEasyAM.OptionsBehavior.ReadOnly = true;
            this.gridViewEasyAM.OptionsView.ShowGroupPanel = false;
            this.gridViewEasyAM.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEasyAM.OptionsView.ShowIndicator = false;
            this.gridViewEasyAM.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewEasyAM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            this.gridViewEasyAM.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseMove);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlGroupEasyAM,
            this.layoutControlGroupEasyBG,
            this.layoutControlGroupEasyDGM,
            this.layoutControlGroupEasyGM,
            this.layoutControlGroupEasyKM,
            this.emptySpaceItem5});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(733, 599);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.treeList1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(336, 543);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(336, 543);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(336, 547);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonAdd;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(164, 32);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(164, 32);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(164, 32);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonRemove;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(164, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(171, 32);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(171, 32);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(172, 32);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroupEasyAM
            // 
            this.layoutControlGroupEasyAM.CustomizationFormText = "easyAM";
            this.layoutControlGroupEasyAM.ExpandButtonVisible = true;
            this.layoutControlGroupEasyAM.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem3});
            this.layoutControlGroupEasyAM.Location = new System.Drawing.Point(336, 32);
            this.layoutControlGroupEasyAM.Name = "layoutControlGroupEasyAM";
            this.layoutControlGroupEasyAM.Size = new System.Drawing.Size(377, 89);
            this.layoutControlGroupEasyAM.Text = "easyAM";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControlEasyAM;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(353, 28);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 28);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(353, 11);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupEasyBG
            // 
            this.layoutControlGroupEasyBG.CustomizationFormText = "easyBG";
            this.layoutControlGroupEasyBG.ExpandButtonVisible = true;
            this.layoutControlGroupEasyBG.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6});
            this.layoutControlGroupEasyBG.Location = new System.Drawing.Point(336, 121);
            this.layoutControlGroupEasyBG.Name = "layoutControlGroupEasyBG";
            this.layoutControlGroupEasyBG.Size = new System.Drawing.Size(377, 79);
            this.layoutControlGroupEasyBG.Text = "easyBG";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.gridControlEasyBG;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(353, 29);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroupEasyDGM
            // 
            this.layoutControlGroupEasyDGM.CustomizationFormText = "easyDGM";
            this.layoutControlGroupEasyDGM.ExpandButtonVisible = true;
            this.layoutControlGroupEasyDGM.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.layoutControlGroupEasyDGM.Location = new System.Drawing.Point(336, 200);
            this.layoutControlGroupEasyDGM.Name = "layoutControlGroupEasyDGM";
            this.layoutControlGroupEasyDGM.Size = new System.Drawing.Size(377, 78);
            this.layoutControlGroupEasyDGM.Text = "easyDGM";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.gridControlEasyDGM;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(353, 28);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroupEasyGM
            // 
            this.layoutControlGroupEasyGM.CustomizationFormText = "easyGM";
            this.layoutControlGroupEasyGM.ExpandButtonVisible = true;
            this.layoutControlGroupEasyGM.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.layoutControlGroupEasyGM.Location = new System.Drawing.Point(336, 278);
            this.layoutControlGroupEasyGM.Name = "layoutControlGroupEasyGM";
            this.layoutControlGroupEasyGM.Size = new System.Drawing.Size(377, 265);
            this.layoutControlGroupEasyGM.Text = "easyGM";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.gridControlEasyGM;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(353, 215);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroupEasyKM
            // 
            this.layoutControlGroupEasyKM.CustomizationFormText = "easyKM";
            this.layoutControlGroupEasyKM.ExpandButtonVisible = true;
            this.layoutControlGroupEasyKM.Expanded = false;
            this.layoutControlGroupEasyKM.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroupEasyKM.Location = new System.Drawing.Point(336, 543);
            this.layoutControlGroupEasyKM.Name = "layoutControlGroupEasyKM";
            this.layoutControlGroupEasyKM.Size = new System.Drawing.Size(377, 36);
            this.layoutControlGroupEasyKM.Text = "easyKM";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.gridControlEasyKM;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(399, 478);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 478);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(399, 25);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 503);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(399, 25);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(336, 0);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(373, 32);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(373, 32);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(377, 32);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ToolBarAssignDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 599);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ToolBarAssignDialog";
            this.Text = "ToolBarAssignDialog";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEasyKM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEasyKM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEasyGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEasyGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEasyDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEasyDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEasyBG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEasyBG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEasyAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEasyAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyBG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEasyKM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Data.DataTable tbl = new System.Data.DataTable();
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRemove;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAdd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gridControlEasyAM;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEasyAM;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEasyAM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl gridControlEasyKM;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEasyKM;
        private DevExpress.XtraGrid.GridControl gridControlEasyGM;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEasyGM;
        private DevExpress.XtraGrid.GridControl gridControlEasyDGM;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEasyDGM;
        private DevExpress.XtraGrid.GridControl gridControlEasyBG;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEasyBG;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEasyBG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEasyDGM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEasyGM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEasyKM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;

        public ToolBarAssignDialog()
        {
            InitializeComponent();
            this.setIcons();
            this.setTreeList();
            this.CreateTable(MainForm._Instance.Ribbon);
            this.CreateTreeList(MainForm._Instance.Ribbon);

            this.gridViewEasyAM.Columns["image"].ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridViewEasyAM.Columns[0].MaxWidth = 30;

            this.gridViewEasyBG.Columns["image"].ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridViewEasyBG.Columns[0].MaxWidth = 30;

            this.gridViewEasyDGM.Columns["image"].ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridViewEasyDGM.Columns[0].MaxWidth = 30;

            this.gridViewEasyGM.Columns["image"].ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridViewEasyGM.Columns[0].MaxWidth = 30;

            this.gridViewEasyKM.Columns["image"].ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridViewEasyKM.Columns[0].MaxWidth = 30;          
        }

        public System.Data.DataTable Tbl
        {
            get { return this.tbl; }
            set { this.tbl = value; }
        }

        private void CreateTreeList(DevExpress.XtraBars.Ribbon.RibbonControl mainRibbon)
        {
            this.treeList1.ClearNodes();

            foreach (DevExpress.XtraBars.Bar bar in lorsaTra.Basis.xctrlMainView._Instance.barManager1.Bars)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this.treeList1.AppendNode(new object[] { bar.BarName }, null);
                node.Tag = bar;
                foreach (DevExpress.XtraBars.BarButtonItemLink bi in bar.ItemLinks)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode node1 = this.treeList1.AppendNode(new object[] { bi.Caption }, node);
                    node1.Tag = bi;
                }
            }
            treeList1.ExpandAll();
        }


        private void CreateTable(DevExpress.XtraBars.Ribbon.RibbonControl mainRibbon)
        {
            tbl = new System.Data.DataTable();
            System.Data.DataColumn imageColumn = this.tbl.Columns.Add("image", typeof(System.Drawing.Image));
            System.Data.DataColumn captionColumn = this.tbl.Columns.Add("caption", typeof(string));
            System.Data.DataColumn ribbonColumn = this.tbl.Columns.Add("ribbon", typeof(string));
            System.Data.DataColumn buttonColumn = this.tbl.Columns.Add("button", typeof(DevExpress.XtraBars.BarItem));


            System.Collections.Generic.Dictionary<DevExpress.XtraBars.Ribbon.RibbonControl, string> ribbonControlList = 
                new System.Collections.Generic.Dictionary<DevExpress.XtraBars.Ribbon.RibbonControl, string>();

            ribbonControlList.Add(xRibbonEasyDGM_Main._Instance.ribbonControl, "easyDGM");
            ribbonControlList.Add(xRibbonEasyDGM_Horizonte._Instance.ribbonControl, "easyDGM");
            ribbonControlList.Add(xRibbonEasyDGM_Verschneidungen._Instance.ribbonControl, "easyDGM");
            ribbonControlList.Add(xRibbonEasyDGM_Querprofile._Instance.ribbonControl, "easyDGM");

            ribbonControlList.Add(xRibbonEasyGM._Instance.GetRibbonControl(), "easyGM");

            ribbonControlList.Add(xRibbonEasyAM_Main._Instance.ribbonControl, "easyAM");
            ribbonControlList.Add(xRibbonEasyAM_Achsen._Instance.ribbonControl, "easyAM");

            ribbonControlList.Add(xRibbonEasyKM_Kanal._Instance.ribbonControl, "easyKM");

            ribbonControlList.Add(xRibbonEasyBG_Baugrube._Instance.ribbonControl, "easyBG");



            DevExpress.XtraBars.Ribbon.RibbonPage page = new DevExpress.XtraBars.Ribbon.RibbonPage();
            foreach (System.Collections.Generic.KeyValuePair<DevExpress.XtraBars.Ribbon.RibbonControl, string> rbn in ribbonControlList)
            {
                foreach (DevExpress.XtraBars.BarItem item in rbn.Key.Items)
                {
                    if (item.GetType().Equals(typeof(DevExpress.XtraBars.BarButtonItem)))
                    {
                        
                        if (item.ImageIndex != -1)
                            // jedes Item, das sichtbar ist, der ToolBarAssignDialog garantiert auch benötigt wird
                            if (item.Visibility != DevExpress.XtraBars.BarItemVisibility.Never)
                                tbl.Rows.Add(new object[] { 
                                        garvotor_Imagemanagement.Management._Instance.GetImage(item.ImageIndex, true, 16, 16),
                                        item.Caption,
                                        rbn.Value,
                                        item
                                });
                    }
                }
            }

            System.Data.DataView dv = new System.Data.DataView(tbl);
            dv.RowFilter = "ribbon='easyAM'";
            System.Data.DataTable tblAM = dv.ToTable(true, new string[] { "image", "caption", "button" });
            gridControlEasyAM.DataSource = tblAM;
            gridViewEasyAM.Columns["button"].Visible = false;

           
            dv = new System.Data.DataView(tbl);
            dv.RowFilter = "ribbon='easyBG'";
            System.Data.DataTable tblBG = dv.ToTable(true, new string[] { "image", "caption", "button" });
            gridControlEasyBG.DataSource = tblBG;
            gridViewEasyBG.Columns["button"].Visible = false;


            dv = new System.Data.DataView(tbl);
            dv.RowFilter = "ribbon='easyDGM'";
            System.Data.DataTable tblDGM = dv.ToTable(true, new string[] { "image", "caption", "button" });
            gridControlEasyDGM.DataSource = tblDGM; 
            gridViewEasyDGM.Columns["button"].Visible = false;

            
            dv = new System.Data.DataView(tbl);
            dv.RowFilter = "ribbon='easyGM'";
            System.Data.DataTable tblGM = dv.ToTable(true, new string[] { "image", "caption", "button" });
            gridControlEasyGM.DataSource = tblGM;
            gridViewEasyGM.Columns["button"].Visible = false;

 
            dv = new System.Data.DataView(tbl);
            dv.RowFilter = "ribbon='easyKM'";
            System.Data.DataTable tblKM = dv.ToTable(true, new string[] { "image", "caption", "button" });
            gridControlEasyKM.DataSource = tblKM;
            gridViewEasyKM.Columns["button"].Visible = false;
        }

        private void setTreeList()
        {
            DevExpress.XtraTreeList.Columns.TreeListColumn c0 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            c0.Caption = "Leisten";
            c0.FieldName = "Leisten";
            c0.MinWidth = 55;
            c0.OptionsColumn.FixedWidth = false;
            c0.Name = "colLeiste";
            c0.Visible = true;
            c0.VisibleIndex = 0;
            c0.OptionsColumn.FixedWidth = true;
            c0.Width = 55;
            treeList1.Nodes.Clear();
            treeList1.Columns.Clear();
            // set options
            treeList1.OptionsView.AutoWidth = true;
            treeList1.BestFitVisibleOnly = true;
            treeList1.BestFitColumns();
            treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            c0});

            this.treeList1.Visible = true;

        }

        private void setIcons()
        {
            this.simpleButtonAdd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("add", true, 24, 24);
            this.simpleButtonRemove.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("remove", true, 24, 24);
        }

        private void gridView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view =
             sender as DevExpress.XtraGrid.Views.Grid.GridView;
            this.downHitInfo = null;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo =
              view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            if (System.Windows.Forms.Control.ModifierKeys != System.Windows.Forms.Keys.None)
                return;
            if (e.Button == System.Windows.Forms.MouseButtons.Left && hitInfo.InRow &&
                hitInfo.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Row)
                this.downHitInfo = hitInfo;
        }

        private void gridView1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view =
                  sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.Button == System.Windows.Forms.MouseButtons.Left && downHitInfo != null)
            {
                System.Drawing.Size dragSize = System.Windows.Forms.SystemInformation.DragSize;
                System.Drawing.Rectangle dragRect = new System.Drawing.Rectangle(new System.Drawing.Point(
                    downHitInfo.HitPoint.X - dragSize.Width / 2,
                    downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                if (!dragRect.Contains(new System.Drawing.Point(e.X, e.Y)))
                {
                    System.Data.DataRow row = view.GetDataRow(downHitInfo.RowHandle);
                    ((DevExpress.XtraGrid.Views.Base.BaseView)view).GridControl.DoDragDrop(row["button"], System.Windows.Forms.DragDropEffects.All);

                    downHitInfo = null;
                }
            }
        }

        private void treeList1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DevExpress.XtraBars.BarButtonItem)))
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            else
                e.Effect = System.Windows.Forms.DragDropEffects.None;
        }

        private void treeList1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DevExpress.XtraBars.BarButtonItem)))
            {
                DevExpress.XtraBars.BarButtonItem bi =
                    (DevExpress.XtraBars.BarButtonItem)e.Data.GetData(typeof(DevExpress.XtraBars.BarButtonItem));
                DevExpress.XtraTreeList.Nodes.TreeListNode node = null;
                DevExpress.XtraTreeList.TreeListHitInfo hitInfo = this.treeList1.CalcHitInfo(this.treeList1.PointToClient(new System.Drawing.Point(e.X, e.Y)));
                if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                    node = hitInfo.Node;
                if (node != null)
                {
                    if (node.Tag.GetType() == typeof(DevExpress.XtraBars.Bar))
                    {
                        (node.Tag as DevExpress.XtraBars.Bar).AddItem(bi);
                        this.CreateTreeList(MainForm._Instance.Ribbon);
                    }
                }
            }
        }

        private void layoutControl1_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            this.layoutControl1.GroupExpandChanged -= new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl1_GroupExpandChanged);
            if (e.Group == this.layoutControlGroupEasyAM)
            {
                this.layoutControlGroupEasyBG.Expanded = false;
                this.layoutControlGroupEasyDGM.Expanded = false;
                this.layoutControlGroupEasyGM.Expanded = false;
                this.layoutControlGroupEasyKM.Expanded = false;
            }
            else if (e.Group == this.layoutControlGroupEasyBG)
            {
                this.layoutControlGroupEasyAM.Expanded = false;
                this.layoutControlGroupEasyDGM.Expanded = false;
                this.layoutControlGroupEasyGM.Expanded = false;
                this.layoutControlGroupEasyKM.Expanded = false;
            }
            else if (e.Group == this.layoutControlGroupEasyDGM)
            {
                this.layoutControlGroupEasyBG.Expanded = false;
                this.layoutControlGroupEasyAM.Expanded = false;
                this.layoutControlGroupEasyGM.Expanded = false;
                this.layoutControlGroupEasyKM.Expanded = false;
            }
            else if (e.Group == this.layoutControlGroupEasyGM)
            {
                this.layoutControlGroupEasyBG.Expanded = false;
                this.layoutControlGroupEasyDGM.Expanded = false;
                this.layoutControlGroupEasyAM.Expanded = false;
                this.layoutControlGroupEasyKM.Expanded = false;
            }
            else if (e.Group == this.layoutControlGroupEasyKM)
            {
                this.layoutControlGroupEasyBG.Expanded = false;
                this.layoutControlGroupEasyDGM.Expanded = false;
                this.layoutControlGroupEasyGM.Expanded = false;
                this.layoutControlGroupEasyAM.Expanded = false;
            }
            this.layoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl1_GroupExpandChanged);
        }

        private void treeList1_GetSelectImage(object sender, DevExpress.XtraTreeList.GetSelectImageEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null) return;

            if (e.Node.Tag.GetType() == typeof(DevExpress.XtraBars.BarButtonItem))
            {
                e.NodeImageIndex = ((DevExpress.XtraBars.BarButtonItem)e.Node.Tag).ImageIndex;
            }
        }

        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraBars.Bar bar = new DevExpress.XtraBars.Bar(lorsaTra.Basis.xctrlMainView._Instance.barManager1, "Leisten" +
                lorsaTra.Basis.xctrlMainView._Instance.barManager1.Bars.Count.ToString());
            bar.OptionsBar.AllowQuickCustomization = false;
            bar.OptionsBar.AllowCollapse = false;
            bar.OptionsBar.AllowRename = true;
            bar.OptionsBar.AllowQuickCustomization = false;
            // Add the bar to the collection.

            int b1 = lorsaTra.Basis.xctrlMainView._Instance.barManager1.Bars.Add(bar);
            this.CreateTreeList(MainForm._Instance.Ribbon);
        }

        private void simpleButtonRemove_Click(object sender, System.EventArgs e)
        {
            if (treeList1.FocusedNode != null)
            {
                if (lorsaTra.Basis.xctrlMainView._Instance.barManager1.Bars.Contains(treeList1.FocusedNode.Tag as DevExpress.XtraBars.Bar))
                {
                    lorsaTra.Basis.xctrlMainView._Instance.barManager1.Bars.RemoveAt
                        (lorsaTra.Basis.xctrlMainView._Instance.barManager1.Bars.IndexOf(treeList1.FocusedNode.Tag as DevExpress.XtraBars.Bar));
                    this.CreateTreeList(MainForm._Instance.Ribbon);
                }
            }
        }

        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                if (e.Node.Tag.GetType().Equals(typeof(DevExpress.XtraBars.Bar)))
                {
                    if (((DevExpress.XtraBars.Bar)e.Node.Tag).BarName != "Main Leiste")
                    {
                        this.simpleButtonRemove.Enabled = true;
                    }
                    else
                    {
                        this.simpleButtonRemove.Enabled = false;
                    }
                }
                else
                {
                    this.simpleButtonRemove.Enabled = false;
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void treeList1_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Tag != null)
                if (e.Node.Tag.GetType().Equals(typeof(DevExpress.XtraBars.Bar)))
                    e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);

        }
    }
}
