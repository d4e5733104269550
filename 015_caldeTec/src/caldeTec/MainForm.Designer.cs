namespace caldeTec
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.siInfo = new DevExpress.XtraBars.BarStaticItem();
            this.but_Vollbild = new DevExpress.XtraBars.BarButtonItem();
            this.but_Speichern = new DevExpress.XtraBars.BarButtonItem();
            this.but_Laden = new DevExpress.XtraBars.BarButtonItem();
            this.but_Optionen = new DevExpress.XtraBars.BarButtonItem();
            this.but_HorizontalSpiegeln = new DevExpress.XtraBars.BarButtonItem();
            this.but_LVZuordnung = new DevExpress.XtraBars.BarButtonItem();
            this.but_MirrorMacro = new DevExpress.XtraBars.BarButtonItem();
            this.but_VorlagenAbgleichen = new DevExpress.XtraBars.BarButtonItem();
            this.but_SpeichernUnter = new DevExpress.XtraBars.BarButtonItem();
            this.but_SpeichernVorlage = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.startRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupDaten = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.anzeigeRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupFunktionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_LVZuordnung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Test = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.dockManagerMain = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelLeft = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2D = new DevExpress.XtraTab.XtraTabPage();
            this.graphicControl2DWindow = new lorlaZa.graphicControl2D();
            this.xtraTabPage3D = new DevExpress.XtraTab.XtraTabPage();
            this.graphicControl3DWindow = new lorlaZa.graphicControl3D();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_graphic2D3D = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerMain)).BeginInit();
            this.dockPanelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage2D.SuspendLayout();
            this.xtraTabPage3D.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_graphic2D3D)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonDropDownControl = this.appMenu;
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(26, 27, 26, 27);
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Images = this.ribbonImageCollection;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.siInfo,
            this.but_Vollbild,
            this.but_Speichern,
            this.but_Laden,
            this.but_Optionen,
            this.but_HorizontalSpiegeln,
            this.but_LVZuordnung,
            this.but_MirrorMacro,
            this.but_VorlagenAbgleichen,
            this.but_SpeichernUnter,
            this.but_SpeichernVorlage});
            this.ribbonControl.LargeImages = this.ribbonImageCollectionLarge;
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(2);
            this.ribbonControl.MaxItemId = 73;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.OptionsMenuMinWidth = 385;
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.startRibbonPage});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1196, 215);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // appMenu
            // 
            this.appMenu.Name = "appMenu";
            this.appMenu.Ribbon = this.ribbonControl;
            this.appMenu.ShowRightPane = true;
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            // 
            // siInfo
            // 
            this.siInfo.Enabled = false;
            this.siInfo.Id = 32;
            this.siInfo.Name = "siInfo";
            this.siInfo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // but_Vollbild
            // 
            this.but_Vollbild.Id = 62;
            this.but_Vollbild.Name = "but_Vollbild";
            this.but_Vollbild.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_Vollbild.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Vollbild_ItemClick);
            // 
            // but_Speichern
            // 
            this.but_Speichern.Id = 63;
            this.but_Speichern.Name = "but_Speichern";
            this.but_Speichern.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_Speichern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Speichern_ItemClick);
            // 
            // but_Laden
            // 
            this.but_Laden.Id = 64;
            this.but_Laden.Name = "but_Laden";
            this.but_Laden.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_Laden.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Laden_ItemClick);
            // 
            // but_Optionen
            // 
            this.but_Optionen.Caption = "Optionen";
            this.but_Optionen.Id = 65;
            this.but_Optionen.Name = "but_Optionen";
            this.but_Optionen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_Optionen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Optionen_ItemClick);
            // 
            // but_HorizontalSpiegeln
            // 
            this.but_HorizontalSpiegeln.Id = 67;
            this.but_HorizontalSpiegeln.Name = "but_HorizontalSpiegeln";
            this.but_HorizontalSpiegeln.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_HorizontalSpiegeln.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_HorizontalSpiegeln_ItemClick);
            // 
            // but_LVZuordnung
            // 
            this.but_LVZuordnung.Id = 68;
            this.but_LVZuordnung.Name = "but_LVZuordnung";
            this.but_LVZuordnung.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_LVZuordnung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_LVZuordnung_ItemClick);
            // 
            // but_MirrorMacro
            // 
            this.but_MirrorMacro.Id = 69;
            this.but_MirrorMacro.Name = "but_MirrorMacro";
            this.but_MirrorMacro.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem1.LeftIndent = 6;
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.but_MirrorMacro.SuperTip = superToolTip1;
            this.but_MirrorMacro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_MirrorMacro_ItemClick);
            // 
            // but_VorlagenAbgleichen
            // 
            this.but_VorlagenAbgleichen.Id = 70;
            this.but_VorlagenAbgleichen.Name = "but_VorlagenAbgleichen";
            this.but_VorlagenAbgleichen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem2.LeftIndent = 6;
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.but_VorlagenAbgleichen.SuperTip = superToolTip2;
            this.but_VorlagenAbgleichen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_VorlagenAbgleichen_ItemClick);
            // 
            // but_SpeichernUnter
            // 
            this.but_SpeichernUnter.Id = 71;
            this.but_SpeichernUnter.Name = "but_SpeichernUnter";
            this.but_SpeichernUnter.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem3.LeftIndent = 6;
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.but_SpeichernUnter.SuperTip = superToolTip3;
            this.but_SpeichernUnter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_SpeichernUnter_ItemClick);
            // 
            // but_SpeichernVorlage
            // 
            this.but_SpeichernVorlage.Id = 72;
            this.but_SpeichernVorlage.Name = "but_SpeichernVorlage";
            this.but_SpeichernVorlage.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem4.LeftIndent = 6;
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.but_SpeichernVorlage.SuperTip = superToolTip4;
            this.but_SpeichernVorlage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_SpeichernVorlage_ItemClick);
            // 
            // ribbonImageCollectionLarge
            // 
            this.ribbonImageCollectionLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.ribbonImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollectionLarge.ImageStream")));
            // 
            // startRibbonPage
            // 
            this.startRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupDaten,
            this.anzeigeRibbonPageGroup,
            this.ribbonPageGroupFunktionen,
            this.ribbonPageGroup_LVZuordnung,
            this.ribbonPageGroup_Test});
            this.startRibbonPage.Name = "startRibbonPage";
            // 
            // ribbonPageGroupDaten
            // 
            this.ribbonPageGroupDaten.ItemLinks.Add(this.but_Laden);
            this.ribbonPageGroupDaten.ItemLinks.Add(this.but_Speichern);
            this.ribbonPageGroupDaten.ItemLinks.Add(this.but_SpeichernUnter);
            this.ribbonPageGroupDaten.ItemLinks.Add(this.but_SpeichernVorlage);
            this.ribbonPageGroupDaten.ItemLinks.Add(this.but_VorlagenAbgleichen);
            this.ribbonPageGroupDaten.Name = "ribbonPageGroupDaten";
            // 
            // anzeigeRibbonPageGroup
            // 
            this.anzeigeRibbonPageGroup.AllowTextClipping = false;
            this.anzeigeRibbonPageGroup.ItemLinks.Add(this.but_Vollbild);
            this.anzeigeRibbonPageGroup.ItemLinks.Add(this.but_Optionen);
            this.anzeigeRibbonPageGroup.Name = "anzeigeRibbonPageGroup";
            // 
            // ribbonPageGroupFunktionen
            // 
            this.ribbonPageGroupFunktionen.ItemLinks.Add(this.but_HorizontalSpiegeln);
            this.ribbonPageGroupFunktionen.Name = "ribbonPageGroupFunktionen";
            this.ribbonPageGroupFunktionen.Visible = false;
            // 
            // ribbonPageGroup_LVZuordnung
            // 
            this.ribbonPageGroup_LVZuordnung.AllowTextClipping = false;
            this.ribbonPageGroup_LVZuordnung.ItemLinks.Add(this.but_LVZuordnung);
            this.ribbonPageGroup_LVZuordnung.Name = "ribbonPageGroup_LVZuordnung";
            // 
            // ribbonPageGroup_Test
            // 
            this.ribbonPageGroup_Test.AllowTextClipping = false;
            this.ribbonPageGroup_Test.ItemLinks.Add(this.but_MirrorMacro);
            this.ribbonPageGroup_Test.Name = "ribbonPageGroup_Test";
            this.ribbonPageGroup_Test.Visible = false;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.siInfo);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 640);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(2);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1196, 30);
            // 
            // dockManagerMain
            // 
            this.dockManagerMain.Form = this;
            this.dockManagerMain.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelLeft});
            this.dockManagerMain.StartDocking += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.dockManagerMain_StartDocking);
            // 
            // dockPanelLeft
            // 
            this.dockPanelLeft.Controls.Add(this.dockPanel1_Container);
            this.dockPanelLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelLeft.Location = new System.Drawing.Point(0, 215);
            this.dockPanelLeft.Margin = new System.Windows.Forms.Padding(2);
            this.dockPanelLeft.Name = "dockPanelLeft";
            this.dockPanelLeft.Options.AllowFloating = false;
            this.dockPanelLeft.Options.FloatOnDblClick = false;
            this.dockPanelLeft.Options.ShowAutoHideButton = false;
            this.dockPanelLeft.Options.ShowCloseButton = false;
            this.dockPanelLeft.OriginalSize = new System.Drawing.Size(247, 200);
            this.dockPanelLeft.Size = new System.Drawing.Size(309, 425);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 32);
            this.dockPanel1_Container.Margin = new System.Windows.Forms.Padding(2);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(299, 389);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.xtraTabControl1);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(309, 215);
            this.layoutControlMain.Margin = new System.Windows.Forms.Padding(2);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1092, 131, 726, 637);
            this.layoutControlMain.Root = this.layoutControlGroup2;
            this.layoutControlMain.Size = new System.Drawing.Size(887, 425);
            this.layoutControlMain.TabIndex = 3;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 2);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2D;
            this.xtraTabControl1.Size = new System.Drawing.Size(883, 421);
            this.xtraTabControl1.TabIndex = 7;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2D,
            this.xtraTabPage3D});
            this.xtraTabControl1.Selected += new DevExpress.XtraTab.TabPageEventHandler(this.xtraTabControl1_Selected);
            // 
            // xtraTabPage2D
            // 
            this.xtraTabPage2D.Controls.Add(this.graphicControl2DWindow);
            this.xtraTabPage2D.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraTabPage2D.Name = "xtraTabPage2D";
            this.xtraTabPage2D.Size = new System.Drawing.Size(881, 391);
            // 
            // graphicControl2DWindow
            // 
            this.graphicControl2DWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicControl2DWindow.Location = new System.Drawing.Point(0, 0);
            this.graphicControl2DWindow.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.graphicControl2DWindow.Name = "graphicControl2DWindow";
            this.graphicControl2DWindow.Size = new System.Drawing.Size(1101, 489);
            this.graphicControl2DWindow.TabIndex = 0;
            // 
            // xtraTabPage3D
            // 
            this.xtraTabPage3D.Controls.Add(this.graphicControl3DWindow);
            this.xtraTabPage3D.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraTabPage3D.Name = "xtraTabPage3D";
            this.xtraTabPage3D.Size = new System.Drawing.Size(902, 370);
            // 
            // graphicControl3DWindow
            // 
            this.graphicControl3DWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicControl3DWindow.Location = new System.Drawing.Point(0, 0);
            this.graphicControl3DWindow.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.graphicControl3DWindow.Name = "graphicControl3DWindow";
            this.graphicControl3DWindow.Size = new System.Drawing.Size(1128, 463);
            this.graphicControl3DWindow.TabIndex = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_graphic2D3D});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(887, 425);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lci_graphic2D3D
            // 
            this.lci_graphic2D3D.Control = this.xtraTabControl1;
            this.lci_graphic2D3D.Location = new System.Drawing.Point(0, 0);
            this.lci_graphic2D3D.Name = "lci_graphic2D3D";
            this.lci_graphic2D3D.Size = new System.Drawing.Size(887, 425);
            this.lci_graphic2D3D.TextSize = new System.Drawing.Size(0, 0);
            this.lci_graphic2D3D.TextVisible = false;
            // 
            // MainForm
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1196, 670);
            this.Controls.Add(this.layoutControlMain);
            this.Controls.Add(this.dockPanelLeft);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MainForm";
            this.Ribbon = this.ribbonControl;
            this.StatusBar = this.ribbonStatusBar;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerMain)).EndInit();
            this.dockPanelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage2D.ResumeLayout(false);
            this.xtraTabPage3D.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_graphic2D3D)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarStaticItem siInfo;
        private DevExpress.XtraBars.Ribbon.RibbonPage startRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup anzeigeRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        private DevExpress.XtraBars.Docking.DockManager dockManagerMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelLeft;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private lorlaZa.graphicControl3D graphicControl3DWindow;
        private lorlaZa.graphicControl2D graphicControl2DWindow;
        private DevExpress.XtraBars.BarButtonItem but_Vollbild;
        private DevExpress.XtraBars.BarButtonItem but_Speichern;
        private DevExpress.XtraBars.BarButtonItem but_Laden;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDaten;
        private DevExpress.XtraBars.BarButtonItem but_Optionen;
        private DevExpress.XtraBars.BarButtonItem but_HorizontalSpiegeln;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFunktionen;
        private DevExpress.XtraBars.BarButtonItem but_LVZuordnung;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_LVZuordnung;
        private DevExpress.XtraBars.BarButtonItem but_MirrorMacro;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Test;
        private DevExpress.XtraBars.BarButtonItem but_VorlagenAbgleichen;
        private DevExpress.XtraBars.BarButtonItem but_SpeichernUnter;
        private DevExpress.XtraBars.BarButtonItem but_SpeichernVorlage;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2D;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3D;
        private DevExpress.XtraLayout.LayoutControlItem lci_graphic2D3D;
    }
}
