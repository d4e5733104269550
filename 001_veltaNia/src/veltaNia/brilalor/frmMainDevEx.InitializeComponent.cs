/*
 * Builds the editor window: ribbon, drawing canvas, object list and construction panel.
 */
namespace veltaNia.brilalor
{
    public partial class frmMainDevEx : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// BeginInit and SuspendLayout calls above are matched by EndInit and ResumeLayout below.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemSave = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemSaveAs = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemVollbild = new DevExpress.XtraBars.BarButtonItem();
            barEditItemRahmenHöhe = new DevExpress.XtraBars.BarEditItem();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            barEditItemRehmanBreite = new DevExpress.XtraBars.BarEditItem();
            repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            barButtonItemLöschen = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemPositionÄndern = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemGrößeÄndern = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemWerteÄndern = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroupStart = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            checkEditBasispunkteAnzeigen = new DevExpress.XtraEditors.CheckEdit();
            graphicControl2DWindow = new lorlaZa.graphicControl2D();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
            dockPanelLeft = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            listBoxObjects = new DevExpress.XtraEditors.ListBoxControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            dockPanelRight = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            simpleButtonParalleleAnlegen = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonRelativAnlegen = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonParalleleBasisobjekt = new DevExpress.XtraEditors.SimpleButton();
            spinEditParalleleWiederholungen = new DevExpress.XtraEditors.SpinEdit();
            textEditParalleleAbstand = new DevExpress.XtraEditors.TextEdit();
            simpleButtonRelativBasisobjekt = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonAbsolutStop = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonAbsolutStart = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonRelativY = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonRelativX = new DevExpress.XtraEditors.SimpleButton();
            textEditRelativX = new DevExpress.XtraEditors.TextEdit();
            textEditRelativY = new DevExpress.XtraEditors.TextEdit();
            checkEditVariable = new DevExpress.XtraEditors.CheckEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            checkButtonRelativ = new DevExpress.XtraEditors.CheckButton();
            checkButtonAbsolut = new DevExpress.XtraEditors.CheckButton();
            checkButtonParallele = new DevExpress.XtraEditors.CheckButton();
            simpleButtonRahmen = new DevExpress.XtraEditors.SimpleButton();
            checkButtonLinie = new DevExpress.XtraEditors.CheckButton();
            checkButtonText = new DevExpress.XtraEditors.CheckButton();
            checkButtonBild = new DevExpress.XtraEditors.CheckButton();
            textEditRahmenBreite = new DevExpress.XtraEditors.TextEdit();
            textEditRahmenHöhe = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroupRahmen = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupObjekt = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemLinie = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemText = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemBild = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemVariable = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupKonstruktionsart = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemAbsolut = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemRelativ = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemParallele = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroupAbsolut = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupRelativ = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItemRelativAnlegen = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemRelativX = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemRelativY = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupParallele = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItemParalleleAnlegen = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemParalleleAbstand = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemParalleleWiederholung = new DevExpress.XtraLayout.LayoutControlItem();
            dxErrorProviderMain = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            popupMenu1 = new DevExpress.XtraBars.PopupMenu(components);
            ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemRadioGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditBasispunkteAnzeigen.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
            dockPanelLeft.SuspendLayout();
            dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)listBoxObjects).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            dockPanelRight.SuspendLayout();
            dockPanel2_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl3).BeginInit();
            layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spinEditParalleleWiederholungen.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditParalleleAbstand.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditRelativX.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditRelativY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditVariable.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditRahmenBreite.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditRahmenHöhe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupRahmen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupObjekt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemLinie).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemText).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemBild).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemVariable).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupKonstruktionsart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAbsolut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRelativ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemParallele).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAbsolut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupRelativ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRelativAnlegen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRelativX).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRelativY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupParallele).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemParalleleAnlegen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemParalleleAbstand).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemParalleleWiederholung).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProviderMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu1).BeginInit();
            SuspendLayout();
            // 
            // ribbon
            // 
            ribbon.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            ribbon.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(50, 58, 50, 58);
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon.ExpandCollapseItem, barButtonItemNew, barButtonItemOpen, barButtonItemSave, barButtonItemSaveAs, barButtonItemVollbild, barEditItemRahmenHöhe, barEditItemRehmanBreite, barEditItem1, barButtonItemLöschen, barButtonItemPositionÄndern, barButtonItemGrößeÄndern, barButtonItemWerteÄndern });
            ribbon.Location = new System.Drawing.Point(0, 0);
            ribbon.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            ribbon.MaxItemId = 13;
            ribbon.Name = "ribbon";
            ribbon.OptionsMenuMinWidth = 472;
            ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemTextEdit1, repositoryItemTextEdit2, repositoryItemRadioGroup1 });
            ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office365;
            ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbon.Size = new System.Drawing.Size(1904, 287);
            ribbon.StatusBar = ribbonStatusBar;
            // 
            // barButtonItemNew
            // 
            barButtonItemNew.Caption = "Neu";
            barButtonItemNew.Id = 1;
            barButtonItemNew.Name = "barButtonItemNew";
            barButtonItemNew.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItemNew.ItemClick += barButtonItemNew_ItemClick;
            // 
            // barButtonItemOpen
            // 
            barButtonItemOpen.Caption = "Öffnen";
            barButtonItemOpen.Id = 2;
            barButtonItemOpen.Name = "barButtonItemOpen";
            barButtonItemOpen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItemOpen.ItemClick += barButtonItemOpen_ItemClick;
            // 
            // barButtonItemSave
            // 
            barButtonItemSave.Caption = "Sichern";
            barButtonItemSave.Id = 3;
            barButtonItemSave.Name = "barButtonItemSave";
            barButtonItemSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItemSave.ItemClick += barButtonItemSave_ItemClick;
            // 
            // barButtonItemSaveAs
            // 
            barButtonItemSaveAs.Caption = "Sichern unter...";
            barButtonItemSaveAs.Id = 4;
            barButtonItemSaveAs.Name = "barButtonItemSaveAs";
            barButtonItemSaveAs.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItemSaveAs.ItemClick += barButtonItemSaveAs_ItemClick;
            // 
            // barButtonItemVollbild
            // 
            barButtonItemVollbild.Caption = "Vollbild";
            barButtonItemVollbild.Id = 5;
            barButtonItemVollbild.Name = "barButtonItemVollbild";
            barButtonItemVollbild.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItemVollbild.ItemClick += barButtonItemVollbild_ItemClick;
            // 
            // barEditItemRahmenHöhe
            // 
            barEditItemRahmenHöhe.Caption = "Rahmenhöhe:";
            barEditItemRahmenHöhe.Edit = repositoryItemTextEdit1;
            barEditItemRahmenHöhe.Id = 6;
            barEditItemRahmenHöhe.Name = "barEditItemRahmenHöhe";
            // 
            // repositoryItemTextEdit1
            // 
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barEditItemRehmanBreite
            // 
            barEditItemRehmanBreite.Caption = "Rahmenbreite:";
            barEditItemRehmanBreite.Edit = repositoryItemTextEdit2;
            barEditItemRehmanBreite.Id = 7;
            barEditItemRehmanBreite.Name = "barEditItemRehmanBreite";
            // 
            // repositoryItemTextEdit2
            // 
            repositoryItemTextEdit2.AutoHeight = false;
            repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // barEditItem1
            // 
            barEditItem1.Caption = "barEditItem1";
            barEditItem1.Edit = repositoryItemRadioGroup1;
            barEditItem1.Id = 8;
            barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemRadioGroup1
            // 
            repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Linie"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Text"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Bild") });
            repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // barButtonItemLöschen
            // 
            barButtonItemLöschen.Caption = "Löschen";
            barButtonItemLöschen.Id = 9;
            barButtonItemLöschen.Name = "barButtonItemLöschen";
            barButtonItemLöschen.ItemClick += barButtonItemLöschen_ItemClick;
            // 
            // barButtonItemPositionÄndern
            // 
            barButtonItemPositionÄndern.Caption = "Position ändern";
            barButtonItemPositionÄndern.Id = 10;
            barButtonItemPositionÄndern.Name = "barButtonItemPositionÄndern";
            barButtonItemPositionÄndern.ItemClick += barButtonItemPositionÄndern_ItemClick;
            // 
            // barButtonItemGrößeÄndern
            // 
            barButtonItemGrößeÄndern.Caption = "Größe ändern";
            barButtonItemGrößeÄndern.Id = 11;
            barButtonItemGrößeÄndern.Name = "barButtonItemGrößeÄndern";
            barButtonItemGrößeÄndern.ItemClick += barButtonItemGrößeÄndern_ItemClick;
            // 
            // barButtonItemWerteÄndern
            // 
            barButtonItemWerteÄndern.AllowHtmlText = DevExpress.Utils.DefaultBoolean.False;
            barButtonItemWerteÄndern.Caption = "Werte ändern...";
            barButtonItemWerteÄndern.Id = 12;
            barButtonItemWerteÄndern.Name = "barButtonItemWerteÄndern";
            barButtonItemWerteÄndern.ItemClick += barButtonItemWerteÄndern_ItemClick;
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroupStart });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Home";
            // 
            // ribbonPageGroupStart
            // 
            ribbonPageGroupStart.ItemLinks.Add(barButtonItemNew);
            ribbonPageGroupStart.ItemLinks.Add(barButtonItemOpen);
            ribbonPageGroupStart.ItemLinks.Add(barButtonItemSave);
            ribbonPageGroupStart.ItemLinks.Add(barButtonItemSaveAs);
            ribbonPageGroupStart.ItemLinks.Add(barButtonItemVollbild);
            ribbonPageGroupStart.Name = "ribbonPageGroupStart";
            ribbonPageGroupStart.Text = "Start";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 1232);
            ribbonStatusBar.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon;
            ribbonStatusBar.Size = new System.Drawing.Size(1904, 55);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(checkEditBasispunkteAnzeigen);
            layoutControl1.Controls.Add(graphicControl2DWindow);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(318, 287);
            layoutControl1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1154, 945);
            layoutControl1.TabIndex = 2;
            layoutControl1.Text = "layoutControl1";
            // 
            // checkEditBasispunkteAnzeigen
            // 
            checkEditBasispunkteAnzeigen.Location = new System.Drawing.Point(5, 910);
            checkEditBasispunkteAnzeigen.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            checkEditBasispunkteAnzeigen.MenuManager = ribbon;
            checkEditBasispunkteAnzeigen.Name = "checkEditBasispunkteAnzeigen";
            checkEditBasispunkteAnzeigen.Properties.Caption = "Basispunkte anzeigen";
            checkEditBasispunkteAnzeigen.Size = new System.Drawing.Size(1144, 29);
            checkEditBasispunkteAnzeigen.StyleController = layoutControl1;
            checkEditBasispunkteAnzeigen.TabIndex = 5;
            // 
            // graphicControl2DWindow
            // 
            graphicControl2DWindow.Location = new System.Drawing.Point(5, 6);
            graphicControl2DWindow.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            graphicControl2DWindow.Name = "graphicControl2DWindow";
            graphicControl2DWindow.Size = new System.Drawing.Size(1144, 892);
            graphicControl2DWindow.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem8, layoutControlItem4 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1154, 945);
            Root.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = graphicControl2DWindow;
            layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(1154, 904);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = checkEditBasispunkteAnzeigen;
            layoutControlItem4.Location = new System.Drawing.Point(0, 904);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(1154, 41);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // dockManager1
            // 
            dockManager1.Form = this;
            dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanelLeft, dockPanelRight });
            dockManager1.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "System.Windows.Forms.StatusBar", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl", "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl", "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl" });
            // 
            // dockPanelLeft
            // 
            dockPanelLeft.Controls.Add(dockPanel1_Container);
            dockPanelLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            dockPanelLeft.ID = new System.Guid("022a6ca5-606d-47d7-8b6d-53050d25565c");
            dockPanelLeft.Location = new System.Drawing.Point(0, 287);
            dockPanelLeft.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            dockPanelLeft.Name = "dockPanelLeft";
            dockPanelLeft.Options.ShowAutoHideButton = false;
            dockPanelLeft.Options.ShowCloseButton = false;
            dockPanelLeft.Options.ShowMaximizeButton = false;
            dockPanelLeft.OriginalSize = new System.Drawing.Size(254, 200);
            dockPanelLeft.Size = new System.Drawing.Size(318, 945);
            dockPanelLeft.Text = "Systemobjekte";
            // 
            // dockPanel1_Container
            // 
            dockPanel1_Container.Controls.Add(layoutControl2);
            dockPanel1_Container.Location = new System.Drawing.Point(4, 49);
            dockPanel1_Container.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            dockPanel1_Container.Name = "dockPanel1_Container";
            dockPanel1_Container.Size = new System.Drawing.Size(308, 892);
            dockPanel1_Container.TabIndex = 0;
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(listBoxObjects);
            layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl2.Location = new System.Drawing.Point(0, 0);
            layoutControl2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup1;
            layoutControl2.Size = new System.Drawing.Size(308, 892);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // listBoxObjects
            // 
            listBoxObjects.Location = new System.Drawing.Point(10, 12);
            listBoxObjects.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            listBoxObjects.Name = "listBoxObjects";
            listBoxObjects.Size = new System.Drawing.Size(288, 868);
            listBoxObjects.StyleController = layoutControl2;
            listBoxObjects.TabIndex = 4;
            listBoxObjects.SelectedIndexChanged += listBoxObjects_SelectedIndexChanged;
            listBoxObjects.MouseUp += listBoxObjects_MouseUp;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 6, 6);
            layoutControlGroup1.Size = new System.Drawing.Size(308, 892);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = listBoxObjects;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(298, 880);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // dockPanelRight
            // 
            dockPanelRight.Controls.Add(dockPanel2_Container);
            dockPanelRight.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            dockPanelRight.ID = new System.Guid("a90f221d-4a18-4976-abfb-0cdda5c2198d");
            dockPanelRight.Location = new System.Drawing.Point(1472, 287);
            dockPanelRight.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            dockPanelRight.Name = "dockPanelRight";
            dockPanelRight.Options.ShowAutoHideButton = false;
            dockPanelRight.Options.ShowCloseButton = false;
            dockPanelRight.Options.ShowMaximizeButton = false;
            dockPanelRight.OriginalSize = new System.Drawing.Size(346, 200);
            dockPanelRight.Size = new System.Drawing.Size(432, 945);
            dockPanelRight.Text = "Konstruktion";
            // 
            // dockPanel2_Container
            // 
            dockPanel2_Container.Controls.Add(layoutControl3);
            dockPanel2_Container.Location = new System.Drawing.Point(6, 49);
            dockPanel2_Container.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            dockPanel2_Container.Name = "dockPanel2_Container";
            dockPanel2_Container.Size = new System.Drawing.Size(422, 892);
            dockPanel2_Container.TabIndex = 0;
            // 
            // layoutControl3
            // 
            layoutControl3.AutoSize = true;
            layoutControl3.Controls.Add(simpleButtonParalleleAnlegen);
            layoutControl3.Controls.Add(simpleButtonRelativAnlegen);
            layoutControl3.Controls.Add(simpleButtonParalleleBasisobjekt);
            layoutControl3.Controls.Add(spinEditParalleleWiederholungen);
            layoutControl3.Controls.Add(textEditParalleleAbstand);
            layoutControl3.Controls.Add(simpleButtonRelativBasisobjekt);
            layoutControl3.Controls.Add(simpleButtonAbsolutStop);
            layoutControl3.Controls.Add(simpleButtonAbsolutStart);
            layoutControl3.Controls.Add(simpleButtonRelativY);
            layoutControl3.Controls.Add(simpleButtonRelativX);
            layoutControl3.Controls.Add(textEditRelativX);
            layoutControl3.Controls.Add(textEditRelativY);
            layoutControl3.Controls.Add(checkEditVariable);
            layoutControl3.Controls.Add(labelControl2);
            layoutControl3.Controls.Add(labelControl1);
            layoutControl3.Controls.Add(checkButtonRelativ);
            layoutControl3.Controls.Add(checkButtonAbsolut);
            layoutControl3.Controls.Add(checkButtonParallele);
            layoutControl3.Controls.Add(simpleButtonRahmen);
            layoutControl3.Controls.Add(checkButtonLinie);
            layoutControl3.Controls.Add(checkButtonText);
            layoutControl3.Controls.Add(checkButtonBild);
            layoutControl3.Controls.Add(textEditRahmenBreite);
            layoutControl3.Controls.Add(textEditRahmenHöhe);
            layoutControl3.Dock = System.Windows.Forms.DockStyle.Top;
            layoutControl3.Location = new System.Drawing.Point(0, 0);
            layoutControl3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            layoutControl3.Name = "layoutControl3";
            layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(273, 188, 812, 500);
            layoutControl3.Root = layoutControlGroup2;
            layoutControl3.Size = new System.Drawing.Size(422, 1208);
            layoutControl3.TabIndex = 0;
            layoutControl3.Text = "layoutControl3";
            // 
            // simpleButtonParalleleAnlegen
            // 
            simpleButtonParalleleAnlegen.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            simpleButtonParalleleAnlegen.Location = new System.Drawing.Point(465, 1021);
            simpleButtonParalleleAnlegen.Margin = new System.Windows.Forms.Padding(0);
            simpleButtonParalleleAnlegen.Name = "simpleButtonParalleleAnlegen";
            simpleButtonParalleleAnlegen.Size = new System.Drawing.Size(30, 34);
            simpleButtonParalleleAnlegen.StyleController = layoutControl3;
            simpleButtonParalleleAnlegen.TabIndex = 28;
            simpleButtonParalleleAnlegen.Click += simpleButtonParalleleAnlegen_Click;
            // 
            // simpleButtonRelativAnlegen
            // 
            simpleButtonRelativAnlegen.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            simpleButtonRelativAnlegen.Location = new System.Drawing.Point(465, 789);
            simpleButtonRelativAnlegen.Margin = new System.Windows.Forms.Padding(0);
            simpleButtonRelativAnlegen.Name = "simpleButtonRelativAnlegen";
            simpleButtonRelativAnlegen.Size = new System.Drawing.Size(30, 34);
            simpleButtonRelativAnlegen.StyleController = layoutControl3;
            simpleButtonRelativAnlegen.TabIndex = 27;
            simpleButtonRelativAnlegen.Click += simpleButtonRelativAnlegen_Click;
            // 
            // simpleButtonParalleleBasisobjekt
            // 
            simpleButtonParalleleBasisobjekt.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            simpleButtonParalleleBasisobjekt.Location = new System.Drawing.Point(505, 1021);
            simpleButtonParalleleBasisobjekt.Margin = new System.Windows.Forms.Padding(0);
            simpleButtonParalleleBasisobjekt.Name = "simpleButtonParalleleBasisobjekt";
            simpleButtonParalleleBasisobjekt.Size = new System.Drawing.Size(30, 34);
            simpleButtonParalleleBasisobjekt.StyleController = layoutControl3;
            simpleButtonParalleleBasisobjekt.TabIndex = 26;
            simpleButtonParalleleBasisobjekt.Click += simpleButtonParalleleBasisobjekt_Click;
            // 
            // spinEditParalleleWiederholungen
            // 
            spinEditParalleleWiederholungen.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            spinEditParalleleWiederholungen.Location = new System.Drawing.Point(215, 1113);
            spinEditParalleleWiederholungen.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            spinEditParalleleWiederholungen.MenuManager = ribbon;
            spinEditParalleleWiederholungen.Name = "spinEditParalleleWiederholungen";
            spinEditParalleleWiederholungen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditParalleleWiederholungen.Size = new System.Drawing.Size(320, 44);
            spinEditParalleleWiederholungen.StyleController = layoutControl3;
            spinEditParalleleWiederholungen.TabIndex = 25;
            spinEditParalleleWiederholungen.TextChanged += layoutControlItemParallele_TextChanged;
            // 
            // textEditParalleleAbstand
            // 
            textEditParalleleAbstand.Location = new System.Drawing.Point(215, 1067);
            textEditParalleleAbstand.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            textEditParalleleAbstand.MenuManager = ribbon;
            textEditParalleleAbstand.Name = "textEditParalleleAbstand";
            textEditParalleleAbstand.Size = new System.Drawing.Size(320, 44);
            textEditParalleleAbstand.StyleController = layoutControl3;
            textEditParalleleAbstand.TabIndex = 24;
            textEditParalleleAbstand.TextChanged += layoutControlItemParallele_TextChanged;
            // 
            // simpleButtonRelativBasisobjekt
            // 
            simpleButtonRelativBasisobjekt.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            simpleButtonRelativBasisobjekt.Location = new System.Drawing.Point(505, 789);
            simpleButtonRelativBasisobjekt.Margin = new System.Windows.Forms.Padding(0);
            simpleButtonRelativBasisobjekt.Name = "simpleButtonRelativBasisobjekt";
            simpleButtonRelativBasisobjekt.Size = new System.Drawing.Size(30, 34);
            simpleButtonRelativBasisobjekt.StyleController = layoutControl3;
            simpleButtonRelativBasisobjekt.TabIndex = 23;
            simpleButtonRelativBasisobjekt.Click += simpleButtonRelativBasisobjekt_Click;
            // 
            // simpleButtonAbsolutStop
            // 
            simpleButtonAbsolutStop.Location = new System.Drawing.Point(298, 649);
            simpleButtonAbsolutStop.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            simpleButtonAbsolutStop.Name = "simpleButtonAbsolutStop";
            simpleButtonAbsolutStop.Size = new System.Drawing.Size(125, 34);
            simpleButtonAbsolutStop.StyleController = layoutControl3;
            simpleButtonAbsolutStop.TabIndex = 22;
            simpleButtonAbsolutStop.Text = "Stop";
            simpleButtonAbsolutStop.Click += simpleButtonAbsolutStop_Click;
            // 
            // simpleButtonAbsolutStart
            // 
            simpleButtonAbsolutStart.Location = new System.Drawing.Point(163, 649);
            simpleButtonAbsolutStart.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            simpleButtonAbsolutStart.Name = "simpleButtonAbsolutStart";
            simpleButtonAbsolutStart.Size = new System.Drawing.Size(125, 34);
            simpleButtonAbsolutStart.StyleController = layoutControl3;
            simpleButtonAbsolutStart.TabIndex = 21;
            simpleButtonAbsolutStart.Text = "Start";
            simpleButtonAbsolutStart.Click += simpleButtonAbsolutStart_Click;
            // 
            // simpleButtonRelativY
            // 
            simpleButtonRelativY.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            simpleButtonRelativY.Location = new System.Drawing.Point(505, 881);
            simpleButtonRelativY.Margin = new System.Windows.Forms.Padding(0);
            simpleButtonRelativY.Name = "simpleButtonRelativY";
            simpleButtonRelativY.Size = new System.Drawing.Size(30, 34);
            simpleButtonRelativY.StyleController = layoutControl3;
            simpleButtonRelativY.TabIndex = 20;
            simpleButtonRelativY.Click += simpleButtonRelativY_Click;
            // 
            // simpleButtonRelativX
            // 
            simpleButtonRelativX.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            simpleButtonRelativX.Location = new System.Drawing.Point(505, 835);
            simpleButtonRelativX.Margin = new System.Windows.Forms.Padding(0);
            simpleButtonRelativX.Name = "simpleButtonRelativX";
            simpleButtonRelativX.Size = new System.Drawing.Size(30, 34);
            simpleButtonRelativX.StyleController = layoutControl3;
            simpleButtonRelativX.TabIndex = 19;
            simpleButtonRelativX.Click += simpleButtonRelativX_Click;
            // 
            // textEditRelativX
            // 
            textEditRelativX.Location = new System.Drawing.Point(215, 835);
            textEditRelativX.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            textEditRelativX.MenuManager = ribbon;
            textEditRelativX.Name = "textEditRelativX";
            textEditRelativX.Properties.AutoHeight = false;
            textEditRelativX.Size = new System.Drawing.Size(280, 34);
            textEditRelativX.StyleController = layoutControl3;
            textEditRelativX.TabIndex = 18;
            textEditRelativX.TextChanged += textEditRelativ_TextChanged;
            // 
            // textEditRelativY
            // 
            textEditRelativY.Location = new System.Drawing.Point(215, 881);
            textEditRelativY.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            textEditRelativY.MenuManager = ribbon;
            textEditRelativY.Name = "textEditRelativY";
            textEditRelativY.Properties.AutoHeight = false;
            textEditRelativY.Size = new System.Drawing.Size(280, 34);
            textEditRelativY.StyleController = layoutControl3;
            textEditRelativY.TabIndex = 17;
            // 
            // checkEditVariable
            // 
            checkEditVariable.Location = new System.Drawing.Point(53, 365);
            checkEditVariable.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            checkEditVariable.MenuManager = ribbon;
            checkEditVariable.Name = "checkEditVariable";
            checkEditVariable.Properties.Caption = "Werte über Variablen übergeben";
            checkEditVariable.Size = new System.Drawing.Size(482, 29);
            checkEditVariable.StyleController = layoutControl3;
            checkEditVariable.TabIndex = 16;
            checkEditVariable.CheckedChanged += checkEditVariable_CheckedChanged;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(497, 137);
            labelControl2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(38, 30);
            labelControl2.StyleController = layoutControl3;
            labelControl2.TabIndex = 15;
            labelControl2.Text = "mm";
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(497, 95);
            labelControl1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(38, 30);
            labelControl1.StyleController = layoutControl3;
            labelControl1.TabIndex = 14;
            labelControl1.Text = "mm";
            // 
            // checkButtonRelativ
            // 
            checkButtonRelativ.GroupIndex = 2;
            checkButtonRelativ.Location = new System.Drawing.Point(217, 505);
            checkButtonRelativ.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            checkButtonRelativ.Name = "checkButtonRelativ";
            checkButtonRelativ.Size = new System.Drawing.Size(153, 38);
            checkButtonRelativ.StyleController = layoutControl3;
            checkButtonRelativ.TabIndex = 13;
            checkButtonRelativ.TabStop = false;
            checkButtonRelativ.Text = "Relativ";
            checkButtonRelativ.CheckedChanged += checkButtonKonstruktionsart_CheckedChanged;
            // 
            // checkButtonAbsolut
            // 
            checkButtonAbsolut.GroupIndex = 2;
            checkButtonAbsolut.Location = new System.Drawing.Point(50, 503);
            checkButtonAbsolut.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            checkButtonAbsolut.Name = "checkButtonAbsolut";
            checkButtonAbsolut.Size = new System.Drawing.Size(159, 42);
            checkButtonAbsolut.StyleController = layoutControl3;
            checkButtonAbsolut.TabIndex = 12;
            checkButtonAbsolut.TabStop = false;
            checkButtonAbsolut.Text = "Absolut";
            checkButtonAbsolut.CheckedChanged += checkButtonKonstruktionsart_CheckedChanged;
            // 
            // checkButtonParallele
            // 
            checkButtonParallele.GroupIndex = 2;
            checkButtonParallele.Location = new System.Drawing.Point(378, 503);
            checkButtonParallele.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            checkButtonParallele.Name = "checkButtonParallele";
            checkButtonParallele.Size = new System.Drawing.Size(160, 42);
            checkButtonParallele.StyleController = layoutControl3;
            checkButtonParallele.TabIndex = 11;
            checkButtonParallele.TabStop = false;
            checkButtonParallele.Text = "Parallele";
            checkButtonParallele.CheckedChanged += checkButtonKonstruktionsart_CheckedChanged;
            // 
            // simpleButtonRahmen
            // 
            simpleButtonRahmen.Location = new System.Drawing.Point(53, 179);
            simpleButtonRahmen.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            simpleButtonRahmen.Name = "simpleButtonRahmen";
            simpleButtonRahmen.Size = new System.Drawing.Size(482, 34);
            simpleButtonRahmen.StyleController = layoutControl3;
            simpleButtonRahmen.TabIndex = 10;
            simpleButtonRahmen.Text = "Rahmen";
            simpleButtonRahmen.Click += simpleButtonRahmen_Click;
            // 
            // checkButtonLinie
            // 
            checkButtonLinie.GroupIndex = 1;
            checkButtonLinie.Location = new System.Drawing.Point(53, 319);
            checkButtonLinie.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            checkButtonLinie.Name = "checkButtonLinie";
            checkButtonLinie.Size = new System.Drawing.Size(153, 34);
            checkButtonLinie.StyleController = layoutControl3;
            checkButtonLinie.TabIndex = 9;
            checkButtonLinie.TabStop = false;
            checkButtonLinie.Text = "Linie";
            checkButtonLinie.CheckedChanged += checkButtonObjekt_CheckedChanged;
            // 
            // checkButtonText
            // 
            checkButtonText.GroupIndex = 1;
            checkButtonText.Location = new System.Drawing.Point(216, 319);
            checkButtonText.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            checkButtonText.Name = "checkButtonText";
            checkButtonText.Size = new System.Drawing.Size(153, 34);
            checkButtonText.StyleController = layoutControl3;
            checkButtonText.TabIndex = 8;
            checkButtonText.TabStop = false;
            checkButtonText.Text = "Text";
            checkButtonText.CheckedChanged += checkButtonObjekt_CheckedChanged;
            // 
            // checkButtonBild
            // 
            checkButtonBild.GroupIndex = 1;
            checkButtonBild.Location = new System.Drawing.Point(379, 319);
            checkButtonBild.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            checkButtonBild.Name = "checkButtonBild";
            checkButtonBild.Size = new System.Drawing.Size(156, 34);
            checkButtonBild.StyleController = layoutControl3;
            checkButtonBild.TabIndex = 7;
            checkButtonBild.TabStop = false;
            checkButtonBild.Text = "Bild";
            checkButtonBild.CheckedChanged += checkButtonObjekt_CheckedChanged;
            // 
            // textEditRahmenBreite
            // 
            textEditRahmenBreite.Location = new System.Drawing.Point(215, 137);
            textEditRahmenBreite.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            textEditRahmenBreite.MenuManager = ribbon;
            textEditRahmenBreite.Name = "textEditRahmenBreite";
            textEditRahmenBreite.Size = new System.Drawing.Size(272, 44);
            textEditRahmenBreite.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textEditRahmenBreite.Properties.MaskSettings.Set("mask", "n0");
            textEditRahmenBreite.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            textEditRahmenBreite.StyleController = layoutControl3;
            textEditRahmenBreite.TabIndex = 5;
            // 
            // textEditRahmenHöhe
            // 
            textEditRahmenHöhe.Location = new System.Drawing.Point(215, 95);
            textEditRahmenHöhe.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            textEditRahmenHöhe.MenuManager = ribbon;
            textEditRahmenHöhe.Name = "textEditRahmenHöhe";
            textEditRahmenHöhe.Size = new System.Drawing.Size(272, 44);
            textEditRahmenHöhe.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            textEditRahmenHöhe.Properties.MaskSettings.Set("mask", "n0");
            textEditRahmenHöhe.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            textEditRahmenHöhe.StyleController = layoutControl3;
            textEditRahmenHöhe.TabIndex = 4;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupRahmen, layoutControlGroupObjekt, layoutControlGroupKonstruktionsart, layoutControlGroupAbsolut, layoutControlGroupRelativ, layoutControlGroupParallele });
            layoutControlGroup2.Name = "Root";
            layoutControlGroup2.Size = new System.Drawing.Size(588, 1208);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlGroupRahmen
            // 
            layoutControlGroupRahmen.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem12, layoutControlItem3, layoutControlItem13, layoutControlItem9 });
            layoutControlGroupRahmen.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupRahmen.Name = "layoutControlGroupRahmen";
            layoutControlGroupRahmen.Size = new System.Drawing.Size(544, 224);
            layoutControlGroupRahmen.Text = "Rahmen";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEditRahmenHöhe;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 42);
            layoutControlItem1.MinSize = new System.Drawing.Size(225, 42);
            layoutControlItem1.Name = "layoutControlItemRahmenHöhe";
            layoutControlItem1.Size = new System.Drawing.Size(444, 42);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.Text = "Höhe:";
            layoutControlItem1.TextSize = new System.Drawing.Size(135, 25);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = labelControl1;
            layoutControlItem12.Location = new System.Drawing.Point(444, 0);
            layoutControlItem12.MaxSize = new System.Drawing.Size(48, 42);
            layoutControlItem12.MinSize = new System.Drawing.Size(48, 42);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(48, 42);
            layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEditRahmenBreite;
            layoutControlItem3.Location = new System.Drawing.Point(0, 42);
            layoutControlItem3.MaxSize = new System.Drawing.Size(0, 42);
            layoutControlItem3.MinSize = new System.Drawing.Size(225, 42);
            layoutControlItem3.Name = "layoutControlItemRahmenBreite";
            layoutControlItem3.Size = new System.Drawing.Size(444, 42);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "Breite:";
            layoutControlItem3.TextSize = new System.Drawing.Size(135, 25);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = labelControl2;
            layoutControlItem13.Location = new System.Drawing.Point(444, 42);
            layoutControlItem13.MaxSize = new System.Drawing.Size(48, 42);
            layoutControlItem13.MinSize = new System.Drawing.Size(48, 42);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(48, 42);
            layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = simpleButtonRahmen;
            layoutControlItem9.Location = new System.Drawing.Point(0, 84);
            layoutControlItem9.MaxSize = new System.Drawing.Size(0, 46);
            layoutControlItem9.MinSize = new System.Drawing.Size(85, 46);
            layoutControlItem9.Name = "layoutControlItemRahmenErstellen";
            layoutControlItem9.Size = new System.Drawing.Size(492, 46);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlGroupObjekt
            // 
            layoutControlGroupObjekt.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemLinie, layoutControlItemText, layoutControlItemBild, layoutControlItemVariable });
            layoutControlGroupObjekt.Location = new System.Drawing.Point(0, 224);
            layoutControlGroupObjekt.Name = "layoutControlGroupObjekt";
            layoutControlGroupObjekt.Size = new System.Drawing.Size(544, 186);
            layoutControlGroupObjekt.Text = "Objekt";
            // 
            // layoutControlItemLinie
            // 
            layoutControlItemLinie.Control = checkButtonLinie;
            layoutControlItemLinie.Location = new System.Drawing.Point(0, 0);
            layoutControlItemLinie.MinSize = new System.Drawing.Size(135, 46);
            layoutControlItemLinie.Name = "layoutControlItemLinie";
            layoutControlItemLinie.Size = new System.Drawing.Size(163, 46);
            layoutControlItemLinie.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemLinie.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemLinie.TextVisible = false;
            // 
            // layoutControlItemText
            // 
            layoutControlItemText.Control = checkButtonText;
            layoutControlItemText.Location = new System.Drawing.Point(163, 0);
            layoutControlItemText.MaxSize = new System.Drawing.Size(163, 46);
            layoutControlItemText.MinSize = new System.Drawing.Size(163, 46);
            layoutControlItemText.Name = "layoutControlItemText";
            layoutControlItemText.Size = new System.Drawing.Size(163, 46);
            layoutControlItemText.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemText.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemText.TextVisible = false;
            // 
            // layoutControlItemBild
            // 
            layoutControlItemBild.Control = checkButtonBild;
            layoutControlItemBild.Location = new System.Drawing.Point(326, 0);
            layoutControlItemBild.MinSize = new System.Drawing.Size(45, 46);
            layoutControlItemBild.Name = "layoutControlItemBild";
            layoutControlItemBild.Size = new System.Drawing.Size(166, 46);
            layoutControlItemBild.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemBild.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemBild.TextVisible = false;
            // 
            // layoutControlItemVariable
            // 
            layoutControlItemVariable.Control = checkEditVariable;
            layoutControlItemVariable.Location = new System.Drawing.Point(0, 46);
            layoutControlItemVariable.MinSize = new System.Drawing.Size(108, 46);
            layoutControlItemVariable.Name = "layoutControlItemVariable";
            layoutControlItemVariable.Size = new System.Drawing.Size(492, 46);
            layoutControlItemVariable.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemVariable.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemVariable.TextVisible = false;
            layoutControlItemVariable.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroupKonstruktionsart
            // 
            layoutControlGroupKonstruktionsart.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemAbsolut, layoutControlItemRelativ, layoutControlItemParallele, emptySpaceItem2, emptySpaceItem1 });
            layoutControlGroupKonstruktionsart.Location = new System.Drawing.Point(0, 410);
            layoutControlGroupKonstruktionsart.Name = "layoutControlGroupKonstruktionsart";
            layoutControlGroupKonstruktionsart.Size = new System.Drawing.Size(544, 144);
            layoutControlGroupKonstruktionsart.Text = "Konstruktion";
            // 
            // layoutControlItemAbsolut
            // 
            layoutControlItemAbsolut.Control = checkButtonAbsolut;
            layoutControlItemAbsolut.Location = new System.Drawing.Point(2, 0);
            layoutControlItemAbsolut.MaxSize = new System.Drawing.Size(162, 50);
            layoutControlItemAbsolut.MinSize = new System.Drawing.Size(162, 50);
            layoutControlItemAbsolut.Name = "layoutControlItemAbsolut";
            layoutControlItemAbsolut.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 3, 4, 4);
            layoutControlItemAbsolut.Size = new System.Drawing.Size(162, 50);
            layoutControlItemAbsolut.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemAbsolut.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemAbsolut.TextVisible = false;
            // 
            // layoutControlItemRelativ
            // 
            layoutControlItemRelativ.Control = checkButtonRelativ;
            layoutControlItemRelativ.Location = new System.Drawing.Point(164, 0);
            layoutControlItemRelativ.MaxSize = new System.Drawing.Size(163, 50);
            layoutControlItemRelativ.MinSize = new System.Drawing.Size(163, 50);
            layoutControlItemRelativ.Name = "layoutControlItemRelativ";
            layoutControlItemRelativ.Size = new System.Drawing.Size(163, 50);
            layoutControlItemRelativ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemRelativ.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemRelativ.TextVisible = false;
            // 
            // layoutControlItemParallele
            // 
            layoutControlItemParallele.Control = checkButtonParallele;
            layoutControlItemParallele.Location = new System.Drawing.Point(327, 0);
            layoutControlItemParallele.MaxSize = new System.Drawing.Size(163, 50);
            layoutControlItemParallele.MinSize = new System.Drawing.Size(163, 50);
            layoutControlItemParallele.Name = "layoutControlItemParallele";
            layoutControlItemParallele.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 0, 4, 4);
            layoutControlItemParallele.Size = new System.Drawing.Size(163, 50);
            layoutControlItemParallele.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemParallele.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemParallele.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(490, 0);
            emptySpaceItem2.MinSize = new System.Drawing.Size(2, 46);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 4);
            emptySpaceItem2.Size = new System.Drawing.Size(2, 50);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem1.MinSize = new System.Drawing.Size(2, 46);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 4);
            emptySpaceItem1.Size = new System.Drawing.Size(2, 50);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupAbsolut
            // 
            layoutControlGroupAbsolut.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem6, layoutControlItem5, emptySpaceItem7, layoutControlItem6 });
            layoutControlGroupAbsolut.Location = new System.Drawing.Point(0, 554);
            layoutControlGroupAbsolut.Name = "layoutControlGroupAbsolut";
            layoutControlGroupAbsolut.Size = new System.Drawing.Size(544, 140);
            layoutControlGroupAbsolut.Text = "Absolute Konstruktion";
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.AllowHotTrack = false;
            emptySpaceItem6.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem6.MinSize = new System.Drawing.Size(5, 2);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new System.Drawing.Size(110, 46);
            emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = simpleButtonAbsolutStart;
            layoutControlItem5.Location = new System.Drawing.Point(110, 0);
            layoutControlItem5.MaxSize = new System.Drawing.Size(135, 46);
            layoutControlItem5.MinSize = new System.Drawing.Size(135, 46);
            layoutControlItem5.Name = "layoutControlItemAbsolutStarten";
            layoutControlItem5.Size = new System.Drawing.Size(135, 46);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            emptySpaceItem7.AllowHotTrack = false;
            emptySpaceItem7.Location = new System.Drawing.Point(380, 0);
            emptySpaceItem7.MinSize = new System.Drawing.Size(5, 2);
            emptySpaceItem7.Name = "emptySpaceItem7";
            emptySpaceItem7.Size = new System.Drawing.Size(112, 46);
            emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = simpleButtonAbsolutStop;
            layoutControlItem6.Location = new System.Drawing.Point(245, 0);
            layoutControlItem6.MaxSize = new System.Drawing.Size(135, 46);
            layoutControlItem6.MinSize = new System.Drawing.Size(135, 46);
            layoutControlItem6.Name = "layoutControlItemAbsolutAnhalten";
            layoutControlItem6.Size = new System.Drawing.Size(135, 46);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlGroupRelativ
            // 
            layoutControlGroupRelativ.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem8, layoutControlItemRelativAnlegen, layoutControlItem11, layoutControlItemRelativX, layoutControlItem7, layoutControlItemRelativY, layoutControlItem10 });
            layoutControlGroupRelativ.Location = new System.Drawing.Point(0, 694);
            layoutControlGroupRelativ.Name = "layoutControlGroupRelativ";
            layoutControlGroupRelativ.Size = new System.Drawing.Size(544, 232);
            layoutControlGroupRelativ.Text = "Relative Konstruktion";
            // 
            // emptySpaceItem8
            // 
            emptySpaceItem8.AllowHotTrack = false;
            emptySpaceItem8.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem8.MinSize = new System.Drawing.Size(5, 46);
            emptySpaceItem8.Name = "emptySpaceItem8";
            emptySpaceItem8.Size = new System.Drawing.Size(412, 46);
            emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemRelativAnlegen
            // 
            layoutControlItemRelativAnlegen.Control = simpleButtonRelativAnlegen;
            layoutControlItemRelativAnlegen.Location = new System.Drawing.Point(412, 0);
            layoutControlItemRelativAnlegen.MaxSize = new System.Drawing.Size(40, 46);
            layoutControlItemRelativAnlegen.MinSize = new System.Drawing.Size(40, 46);
            layoutControlItemRelativAnlegen.Name = "layoutControlItemRelativAnlegen";
            layoutControlItemRelativAnlegen.Size = new System.Drawing.Size(40, 46);
            layoutControlItemRelativAnlegen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemRelativAnlegen.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemRelativAnlegen.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = simpleButtonRelativBasisobjekt;
            layoutControlItem11.Location = new System.Drawing.Point(452, 0);
            layoutControlItem11.MaxSize = new System.Drawing.Size(40, 46);
            layoutControlItem11.MinSize = new System.Drawing.Size(40, 46);
            layoutControlItem11.Name = "layoutControlItemRelativBasisobjekt";
            layoutControlItem11.Size = new System.Drawing.Size(40, 46);
            layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItemRelativX
            // 
            layoutControlItemRelativX.Control = textEditRelativX;
            layoutControlItemRelativX.Location = new System.Drawing.Point(0, 46);
            layoutControlItemRelativX.MinSize = new System.Drawing.Size(232, 46);
            layoutControlItemRelativX.Name = "layoutControlItemRelativX";
            layoutControlItemRelativX.Size = new System.Drawing.Size(452, 46);
            layoutControlItemRelativX.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemRelativX.Text = "X-Abstand:";
            layoutControlItemRelativX.TextSize = new System.Drawing.Size(135, 25);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = simpleButtonRelativX;
            layoutControlItem7.Location = new System.Drawing.Point(452, 46);
            layoutControlItem7.MaxSize = new System.Drawing.Size(40, 46);
            layoutControlItem7.MinSize = new System.Drawing.Size(40, 46);
            layoutControlItem7.Name = "layoutControlItemRelativXRechnen";
            layoutControlItem7.Size = new System.Drawing.Size(40, 46);
            layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItemRelativY
            // 
            layoutControlItemRelativY.Control = textEditRelativY;
            layoutControlItemRelativY.Location = new System.Drawing.Point(0, 92);
            layoutControlItemRelativY.MinSize = new System.Drawing.Size(232, 46);
            layoutControlItemRelativY.Name = "layoutControlItemRelativY";
            layoutControlItemRelativY.Size = new System.Drawing.Size(452, 46);
            layoutControlItemRelativY.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemRelativY.Text = "Y-Abstand:";
            layoutControlItemRelativY.TextSize = new System.Drawing.Size(135, 25);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = simpleButtonRelativY;
            layoutControlItem10.Location = new System.Drawing.Point(452, 92);
            layoutControlItem10.MaxSize = new System.Drawing.Size(40, 46);
            layoutControlItem10.MinSize = new System.Drawing.Size(40, 46);
            layoutControlItem10.Name = "layoutControlItemRelativYRechnen";
            layoutControlItem10.Size = new System.Drawing.Size(40, 46);
            layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlGroupParallele
            // 
            layoutControlGroupParallele.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem9, layoutControlItemParalleleAnlegen, layoutControlItem14, layoutControlItemParalleleAbstand, layoutControlItemParalleleWiederholung });
            layoutControlGroupParallele.Location = new System.Drawing.Point(0, 926);
            layoutControlGroupParallele.Name = "layoutControlGroupParallele";
            layoutControlGroupParallele.Size = new System.Drawing.Size(544, 232);
            layoutControlGroupParallele.Text = "Parallele";
            // 
            // emptySpaceItem9
            // 
            emptySpaceItem9.AllowHotTrack = false;
            emptySpaceItem9.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem9.MinSize = new System.Drawing.Size(2, 46);
            emptySpaceItem9.Name = "emptySpaceItem9";
            emptySpaceItem9.Size = new System.Drawing.Size(412, 46);
            emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemParalleleAnlegen
            // 
            layoutControlItemParalleleAnlegen.Control = simpleButtonParalleleAnlegen;
            layoutControlItemParalleleAnlegen.Location = new System.Drawing.Point(412, 0);
            layoutControlItemParalleleAnlegen.MaxSize = new System.Drawing.Size(40, 46);
            layoutControlItemParalleleAnlegen.MinSize = new System.Drawing.Size(40, 46);
            layoutControlItemParalleleAnlegen.Name = "layoutControlItemParalleleAnlegen";
            layoutControlItemParalleleAnlegen.Size = new System.Drawing.Size(40, 46);
            layoutControlItemParalleleAnlegen.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemParalleleAnlegen.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemParalleleAnlegen.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = simpleButtonParalleleBasisobjekt;
            layoutControlItem14.Location = new System.Drawing.Point(452, 0);
            layoutControlItem14.MaxSize = new System.Drawing.Size(40, 46);
            layoutControlItem14.MinSize = new System.Drawing.Size(40, 46);
            layoutControlItem14.Name = "layoutControlItemParalleleBasisobjekt";
            layoutControlItem14.Size = new System.Drawing.Size(40, 46);
            layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItemParalleleAbstand
            // 
            layoutControlItemParalleleAbstand.Control = textEditParalleleAbstand;
            layoutControlItemParalleleAbstand.Location = new System.Drawing.Point(0, 46);
            layoutControlItemParalleleAbstand.MinSize = new System.Drawing.Size(232, 46);
            layoutControlItemParalleleAbstand.Name = "layoutControlItemParalleleAbstand";
            layoutControlItemParalleleAbstand.Size = new System.Drawing.Size(492, 46);
            layoutControlItemParalleleAbstand.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemParalleleAbstand.Text = "Abstand:";
            layoutControlItemParalleleAbstand.TextSize = new System.Drawing.Size(135, 25);
            // 
            // layoutControlItemParalleleWiederholung
            // 
            layoutControlItemParalleleWiederholung.Control = spinEditParalleleWiederholungen;
            layoutControlItemParalleleWiederholung.Location = new System.Drawing.Point(0, 92);
            layoutControlItemParalleleWiederholung.MinSize = new System.Drawing.Size(232, 46);
            layoutControlItemParalleleWiederholung.Name = "layoutControlItemParalleleWiederholung";
            layoutControlItemParalleleWiederholung.Size = new System.Drawing.Size(492, 46);
            layoutControlItemParalleleWiederholung.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemParalleleWiederholung.Text = "Wiederholungen:";
            layoutControlItemParalleleWiederholung.TextSize = new System.Drawing.Size(135, 25);
            // 
            // dxErrorProviderMain
            // 
            dxErrorProviderMain.ContainerControl = this;
            // 
            // popupMenu1
            // 
            popupMenu1.ItemLinks.Add(barButtonItemLöschen);
            popupMenu1.ItemLinks.Add(barButtonItemPositionÄndern);
            popupMenu1.ItemLinks.Add(barButtonItemGrößeÄndern);
            popupMenu1.ItemLinks.Add(barButtonItemWerteÄndern);
            popupMenu1.Name = "popupMenu1";
            popupMenu1.Ribbon = ribbon;
            popupMenu1.Popup += popupMenu1_Popup;
            // 
            // frmMainDevEx
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1904, 1287);
            Controls.Add(layoutControl1);
            Controls.Add(dockPanelLeft);
            Controls.Add(dockPanelRight);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon);
            Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            Name = "frmMainDevEx";
            Ribbon = ribbon;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            StatusBar = ribbonStatusBar;
            Text = "garvotor Stempel-Feld-Editor   V 1.0";
            Load += frmMainDevEx_Load;
            ((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemRadioGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEditBasispunkteAnzeigen.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
            dockPanelLeft.ResumeLayout(false);
            dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)listBoxObjects).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            dockPanelRight.ResumeLayout(false);
            dockPanel2_Container.ResumeLayout(false);
            dockPanel2_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl3).EndInit();
            layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spinEditParalleleWiederholungen.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditParalleleAbstand.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditRelativX.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditRelativY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditVariable.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditRahmenBreite.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditRahmenHöhe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupRahmen).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem13).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupObjekt).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemLinie).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemText).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemBild).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemVariable).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupKonstruktionsart).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemAbsolut).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRelativ).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemParallele).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupAbsolut).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupRelativ).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRelativAnlegen).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRelativX).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemRelativY).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupParallele).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemParalleleAnlegen).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem14).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemParalleleAbstand).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemParalleleWiederholung).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProviderMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
