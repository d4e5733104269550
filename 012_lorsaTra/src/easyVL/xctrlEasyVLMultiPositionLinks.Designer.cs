namespace lorsaTra.easyVL
{
    partial class xctrlEasyVLMultiPositionLinks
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlEasyVLMultiPositionLinks));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.navigationFramePositions = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.navigationPagePosition = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.navigationPageLayer = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.tabPanePositionSelection = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabNavigationPagePosition = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabNavigationPageLayer = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tabNavigationPageCostBearer = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.tabNavigationPageLocation = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlObjectSelection1 = new lorsaTra.easyVL.xctrlObjectSelection();
            this.lci_xctrlObjectSelection1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlEditPositions1 = new lorsaTra.easyVL.xctrlEditPositions();
            this.lci_xctrlEditPositions1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlSelectPosition1 = new talneRa.xctrlSelectPosition();
            this.lci_xctrlSelectPosition1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).BeginInit();
            this.splitContainerControl2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).BeginInit();
            this.splitContainerControl2.Panel2.SuspendLayout();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationFramePositions)).BeginInit();
            this.navigationFramePositions.SuspendLayout();
            this.navigationPagePosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPanePositionSelection)).BeginInit();
            this.tabPanePositionSelection.SuspendLayout();
            this.tabNavigationPagePosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).BeginInit();
            this.layoutControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlObjectSelection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlEditPositions1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlSelectPosition1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.splitContainerControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1300, 730);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Location = new System.Drawing.Point(12, 12);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.layoutControl2);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.layoutControl3);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1276, 706);
            this.splitContainerControl1.SplitterPosition = 638;
            this.splitContainerControl1.TabIndex = 4;
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomization = false;
            this.layoutControl2.Controls.Add(this.splitContainerControl2);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            this.layoutControl2.Size = new System.Drawing.Size(638, 706);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(2, 2);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.layoutControl5);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.navigationFramePositions);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(634, 702);
            this.splitContainerControl2.SplitterPosition = 351;
            this.splitContainerControl2.TabIndex = 4;
            // 
            // layoutControl5
            // 
            this.layoutControl5.AllowCustomization = false;
            this.layoutControl5.Controls.Add(this.xctrlObjectSelection1);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(0, 0);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup4;
            this.layoutControl5.Size = new System.Drawing.Size(634, 351);
            this.layoutControl5.TabIndex = 0;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_xctrlObjectSelection1});
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(634, 351);
            this.layoutControlGroup4.Text = "layoutControlGroup4";
            // 
            // navigationFramePositions
            // 
            this.navigationFramePositions.Controls.Add(this.navigationPagePosition);
            this.navigationFramePositions.Controls.Add(this.navigationPageLayer);
            this.navigationFramePositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationFramePositions.Location = new System.Drawing.Point(0, 0);
            this.navigationFramePositions.Name = "navigationFramePositions";
            this.navigationFramePositions.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.navigationPagePosition,
            this.navigationPageLayer});
            this.navigationFramePositions.SelectedPage = this.navigationPagePosition;
            this.navigationFramePositions.Size = new System.Drawing.Size(634, 341);
            this.navigationFramePositions.TabIndex = 0;
            this.navigationFramePositions.Text = "navigationFrame1";
            // 
            // navigationPagePosition
            // 
            this.navigationPagePosition.Caption = "navigationPage1";
            this.navigationPagePosition.Controls.Add(this.layoutControl4);
            this.navigationPagePosition.Name = "navigationPage1";
            this.navigationPagePosition.Size = new System.Drawing.Size(634, 341);
            // 
            // layoutControl4
            // 
            this.layoutControl4.AllowCustomization = false;
            this.layoutControl4.Controls.Add(this.xctrlEditPositions1);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup3;
            this.layoutControl4.Size = new System.Drawing.Size(634, 341);
            this.layoutControl4.TabIndex = 1;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_xctrlEditPositions1});
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(634, 341);
            this.layoutControlGroup3.Text = "layoutControlGroup3";
            // 
            // navigationPageLayer
            // 
            this.navigationPageLayer.Caption = "navigationPage2";
            this.navigationPageLayer.Name = "navigationPage2";
            this.navigationPageLayer.Size = new System.Drawing.Size(634, 341);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(638, 706);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.splitContainerControl2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(638, 706);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControl3
            // 
            this.layoutControl3.AllowCustomization = false;
            this.layoutControl3.Controls.Add(this.tabPanePositionSelection);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup2;
            this.layoutControl3.Size = new System.Drawing.Size(628, 706);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // tabPanePositionSelection
            // 
            this.tabPanePositionSelection.Controls.Add(this.tabNavigationPagePosition);
            this.tabPanePositionSelection.Controls.Add(this.tabNavigationPageLayer);
            this.tabPanePositionSelection.Controls.Add(this.tabNavigationPageCostBearer);
            this.tabPanePositionSelection.Controls.Add(this.tabNavigationPageLocation);
            this.tabPanePositionSelection.Location = new System.Drawing.Point(2, 2);
            this.tabPanePositionSelection.Name = "tabPanePositionSelection";
            this.tabPanePositionSelection.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabNavigationPagePosition,
            this.tabNavigationPageLayer,
            this.tabNavigationPageCostBearer,
            this.tabNavigationPageLocation});
            this.tabPanePositionSelection.RegularSize = new System.Drawing.Size(624, 702);
            this.tabPanePositionSelection.SelectedPage = this.tabNavigationPagePosition;
            this.tabPanePositionSelection.Size = new System.Drawing.Size(624, 702);
            this.tabPanePositionSelection.TabIndex = 4;
            this.tabPanePositionSelection.Text = "tabPane1";
            // 
            // tabNavigationPagePosition
            // 
            this.tabNavigationPagePosition.Caption = "Stellen";
            this.tabNavigationPagePosition.Controls.Add(this.layoutControl6);
            this.tabNavigationPagePosition.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPagePosition.Name = "tabNavigationPagePosition";
            this.tabNavigationPagePosition.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPagePosition.Size = new System.Drawing.Size(624, 669);
            // 
            // layoutControl6
            // 
            this.layoutControl6.AllowCustomization = false;
            this.layoutControl6.Controls.Add(this.xctrlSelectPosition1);
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Location = new System.Drawing.Point(0, 0);
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.Root = this.layoutControlGroup5;
            this.layoutControl6.Size = new System.Drawing.Size(624, 669);
            this.layoutControl6.TabIndex = 1;
            this.layoutControl6.Text = "layoutControl6";
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_xctrlSelectPosition1});
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(624, 669);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // tabNavigationPageLayer
            // 
            this.tabNavigationPageLayer.Caption = "Puffer";
            this.tabNavigationPageLayer.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPageLayer.Name = "tabNavigationPageLayer";
            this.tabNavigationPageLayer.PageVisible = false;
            this.tabNavigationPageLayer.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPageLayer.Size = new System.Drawing.Size(624, 702);
            // 
            // tabNavigationPageCostBearer
            // 
            this.tabNavigationPageCostBearer.Caption = "Umhausung";
            this.tabNavigationPageCostBearer.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPageCostBearer.Name = "tabNavigationPageCostBearer";
            this.tabNavigationPageCostBearer.PageVisible = false;
            this.tabNavigationPageCostBearer.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPageCostBearer.Size = new System.Drawing.Size(624, 702);
            // 
            // tabNavigationPageLocation
            // 
            this.tabNavigationPageLocation.Caption = "Übertritt";
            this.tabNavigationPageLocation.ItemShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPageLocation.Name = "tabNavigationPageLocation";
            this.tabNavigationPageLocation.PageVisible = false;
            this.tabNavigationPageLocation.Properties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.ImageAndText;
            this.tabNavigationPageLocation.Size = new System.Drawing.Size(624, 702);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(628, 706);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.tabPanePositionSelection;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(628, 706);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1300, 730);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.splitContainerControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1280, 710);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlObjectSelection1
            // 
            this.xctrlObjectSelection1.AllowItemDrag = false;
            this.xctrlObjectSelection1.AllowItemDrop = false;
            this.xctrlObjectSelection1.Location = new System.Drawing.Point(1, 22);
            this.xctrlObjectSelection1.MultiSelect = true;
            this.xctrlObjectSelection1.Name = "xctrlObjectSelection1";
            this.xctrlObjectSelection1.ShowDetailViews = true;
            this.xctrlObjectSelection1.Size = new System.Drawing.Size(632, 328);
            this.xctrlObjectSelection1.TabIndex = 4;
            this.xctrlObjectSelection1.ItemSelectionChanged += new talneRa.xctrlItemGrid.SelectionEventHandler(this.ObjectSelectionChanged);
            // 
            // lci_xctrlObjectSelection1
            // 
            this.lci_xctrlObjectSelection1.Control = this.xctrlObjectSelection1;
            this.lci_xctrlObjectSelection1.Location = new System.Drawing.Point(0, 0);
            this.lci_xctrlObjectSelection1.Name = "lci_xctrlObjectSelection1";
            this.lci_xctrlObjectSelection1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lci_xctrlObjectSelection1.Size = new System.Drawing.Size(632, 328);
            this.lci_xctrlObjectSelection1.TextSize = new System.Drawing.Size(0, 0);
            this.lci_xctrlObjectSelection1.TextVisible = false;
            // 
            // xctrlEditPositions1
            // 
            this.xctrlEditPositions1.AllowItemDrag = true;
            this.xctrlEditPositions1.AllowItemDrop = true;
            this.xctrlEditPositions1.Location = new System.Drawing.Point(1, 22);
            this.xctrlEditPositions1.MultiSelect = true;
            this.xctrlEditPositions1.Name = "xctrlEditPositions1";
            this.xctrlEditPositions1.Size = new System.Drawing.Size(632, 318);
            this.xctrlEditPositions1.TabIndex = 0;
            this.xctrlEditPositions1.OnPositionAdding += new talneRa.xctrlItemGrid.ItemEventHandler(this.OnPositionAdding);
            this.xctrlEditPositions1.OnPositionRemoving += new talneRa.xctrlItemGrid.ItemEventHandler(this.OnPositionRemoving);
            this.xctrlEditPositions1.FormulaButtonCheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.FormulaButtonCheckedChanged);
            this.xctrlEditPositions1.CheckOnDragOver += new talneRa.xctrlItemGrid.CheckDragOverEventHandler(this.CheckOnDragOver);
            this.xctrlEditPositions1.ItemSelectionChanged += new talneRa.xctrlItemGrid.SelectionEventHandler(this.xctrlEditPositions1_ItemSelectionChanged);
            this.xctrlEditPositions1.StartGrouping += new System.EventHandler(this.InitializeRefreshFormulaFlyoutLocation);
            this.xctrlEditPositions1.EndGrouping += new System.EventHandler(this.InitializeRefreshFormulaFlyoutLocation);
            this.xctrlEditPositions1.TopRowChanged += new System.EventHandler(this.InitializeRefreshFormulaFlyoutLocation);
            this.xctrlEditPositions1.PaintGrid += new DevExpress.XtraGrid.PaintExEventHandler(this.xctrlEditPositions1_PaintGrid);
            this.xctrlEditPositions1.SizeChanged += new System.EventHandler(this.InitializeRefreshFormulaFlyoutLocation);
            // 
            // lci_xctrlEditPositions1
            // 
            this.lci_xctrlEditPositions1.Control = this.xctrlEditPositions1;
            this.lci_xctrlEditPositions1.Location = new System.Drawing.Point(0, 0);
            this.lci_xctrlEditPositions1.Name = "lci_xctrlEditPositions1";
            this.lci_xctrlEditPositions1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lci_xctrlEditPositions1.Size = new System.Drawing.Size(632, 318);
            this.lci_xctrlEditPositions1.TextSize = new System.Drawing.Size(0, 0);
            this.lci_xctrlEditPositions1.TextVisible = false;
            // 
            // xctrlSelectPosition1
            // 
            this.xctrlSelectPosition1.AllowItemDrag = true;
            this.xctrlSelectPosition1.AllowItemDrop = true;
            this.xctrlSelectPosition1.CloseButtonShowMode = talneRa.xctrlSelectPosition.ButtonShowModes.Simple;
            this.xctrlSelectPosition1.ConfirmButtonImage = ((System.Drawing.Image)(resources.GetObject("xctrlSelectPosition1.ConfirmButtonImage")));
            this.xctrlSelectPosition1.ConfirmButtonShowMode = talneRa.xctrlSelectPosition.ButtonShowModes.Simple;
            this.xctrlSelectPosition1.DataShowMode = talneRa.xctrlSelectPosition.DataControlTypes.Grid;
            this.xctrlSelectPosition1.Location = new System.Drawing.Point(0, 0);
            this.xctrlSelectPosition1.MultiSelect = true;
            this.xctrlSelectPosition1.Name = "xctrlSelectPosition1";
            this.xctrlSelectPosition1.ShowLongTextToolTip = false;
            this.xctrlSelectPosition1.Size = new System.Drawing.Size(624, 669);
            this.xctrlSelectPosition1.TabIndex = 0;
            this.xctrlSelectPosition1.SelectionConfirmed += new talneRa.xctrlItemGrid.ItemEventHandler(this.OnPositionAdding);
            this.xctrlSelectPosition1.OnItemDrop += new talneRa.xctrlItemGrid.ItemEventHandler(this.OnPositionRemoving);
            this.xctrlSelectPosition1.BeginDragDrop += new DevExpress.Utils.DragDrop.BeginDragDropEventHandler(this.BeginDragDrop);
            this.xctrlSelectPosition1.CheckOnDragOver += new talneRa.xctrlItemGrid.CheckDragOverEventHandler(this.CheckOnDragOver);
            // 
            // lci_xctrlSelectPosition1
            // 
            this.lci_xctrlSelectPosition1.Control = this.xctrlSelectPosition1;
            this.lci_xctrlSelectPosition1.Location = new System.Drawing.Point(0, 0);
            this.lci_xctrlSelectPosition1.Name = "lci_xctrlSelectPosition1";
            this.lci_xctrlSelectPosition1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lci_xctrlSelectPosition1.Size = new System.Drawing.Size(624, 669);
            this.lci_xctrlSelectPosition1.TextSize = new System.Drawing.Size(0, 0);
            this.lci_xctrlSelectPosition1.TextVisible = false;
            // 
            // xctrlEasyVLMultiPositionLinks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlEasyVLMultiPositionLinks";
            this.Size = new System.Drawing.Size(1300, 730);
            this.Load += new System.EventHandler(this.xctrlEasyVLMultiPositionLinks_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).EndInit();
            this.splitContainerControl2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).EndInit();
            this.splitContainerControl2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationFramePositions)).EndInit();
            this.navigationFramePositions.ResumeLayout(false);
            this.navigationPagePosition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPanePositionSelection)).EndInit();
            this.tabPanePositionSelection.ResumeLayout(false);
            this.tabNavigationPagePosition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).EndInit();
            this.layoutControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlObjectSelection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlEditPositions1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlSelectPosition1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.Navigation.NavigationFrame navigationFramePositions;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPagePosition;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPageLayer;
        private DevExpress.XtraBars.Navigation.TabPane tabPanePositionSelection;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPagePosition;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPageLayer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private xctrlEditPositions xctrlEditPositions1;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lci_xctrlEditPositions1;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private xctrlObjectSelection xctrlObjectSelection1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem lci_xctrlObjectSelection1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPageCostBearer;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPageLocation;
        private talneRa.xctrlSelectPosition xctrlSelectPosition1;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem lci_xctrlSelectPosition1;
    }
}
