/*
 * Builds the main window's ribbon, gallery drop-down, status bar, dock panels, bar manager and
 * symbol flyout panel, and wires their events to handlers elsewhere in MainForm. Texts, fonts and
 * images come from the form's resources.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Dialogs;
using HelixToolkit.Wpf.SharpDX.Assimp;
using lorsaTra.Basis;
using zendaZa;
using solvino.garvotor_common;
using garvotor_icons;
using renreTra;
using fennoNor.garvotor_common;
using talneRa;
using SharpDX.Direct3D11;
using DevExpress.Utils.DocumentSelector;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;


namespace lorsaTra
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : garvotorRibbonBase,
                            solvino.garvotor_common.IMainForm, IFormRoot
    {
        #region InitializeComponent
        /// <summary>
        /// Property setting is bracketed by BeginInit/SuspendLayout and EndInit/ResumeLayout, so
        /// controls apply settings together at the end. The form starts maximized with opacity
        /// zero, and all twelve gallery items start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem1 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem2 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem3 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem4 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem5 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem6 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem7 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem8 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem9 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem10 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem11 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem12 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.galleryDropDown1 = new DevExpress.XtraBars.Ribbon.GalleryDropDown(this.components);
            this.barButtonItemModulauswahl = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemProjSpeichern = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOptionen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTeamViewer = new DevExpress.XtraBars.BarButtonItem();
            this.sharedImageCollection1 = new DevExpress.Utils.SharedImageCollection(this.components);
            this.barButtonItemAM = new DevExpress.XtraBars.BarButtonItem();
            this.iClose = new DevExpress.XtraBars.BarButtonItem();
            this.iFind = new DevExpress.XtraBars.BarButtonItem();
            this.iExit = new DevExpress.XtraBars.BarButtonItem();
            this.rgbiSkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.iZoomTrackBar = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemZoomTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.iProjektSpeichern = new DevExpress.XtraBars.BarButtonItem();
            this.iProjektSpeichernUnter = new DevExpress.XtraBars.BarButtonItem();
            this.iProjektAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_OTHER = new DevExpress.XtraBars.BarButtonItem();
            this.label_Koordinaten = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TEXTTEST = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PUNKTKONSTRUKTION = new DevExpress.XtraBars.BarButtonItem();
            this.barListItem_UNDO = new DevExpress.XtraBars.BarListItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemComboBoxPunktgruppe = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxPunktgruppe = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItemHilfspunkte = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEditHilfspunkte = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barEditItemComboBoxPunktfilter = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxPunktfilter = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.skinRibbonGalleryBarItem1 = new DevExpress.XtraBars.SkinRibbonGalleryBarItem();
            this.barButtonItemGM = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDGM = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemKM = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOD = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVL = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHB = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBA = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCAD = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PROJEKTBEREINIGUNG = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonItem_SELECTION_ACTIVE = new DevExpress.XtraBars.BarButtonItem();
            this.skinPaletteDropDownButtonItem1 = new DevExpress.XtraBars.SkinPaletteDropDownButtonItem();
            this.barStaticItemProjekt = new DevExpress.XtraBars.BarStaticItem();
            this.Textedit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.searchEditItemRibbon = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSearchControl1 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchControl();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.AusgabeRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.repositoryItemAlignment1 = new DevExpress.XtraRichEdit.Design.RepositoryItemAlignment();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBoxModule = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemSearchControl2 = new DevExpress.XtraEditors.Repository.RepositoryItemSearchControl();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.ribbonMiniToolbar1 = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
            this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.popupMenuDrucken = new DevExpress.XtraBars.PopupMenu(this.components);
            this.dockManagerMain = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelRight = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelRight_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelProjectExplorer = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockPanelLeft = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelLeft_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.xctrlMainView = new lorsaTra.Basis.xctrlMainView();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.customAlertControl1 = new talneRa.CustomAlertControl(this.components);
            this.defaultBarAndDockingController1 = new DevExpress.XtraBars.DefaultBarAndDockingController(this.components);
            this.barButtonItemProjektSpeichern_ = new DevExpress.XtraBars.BarButtonItem();
            this.flyoutPanelSymbole = new DevExpress.Utils.FlyoutPanel();
            this.flyoutPanelControl2 = new DevExpress.Utils.FlyoutPanelControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPage4 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.galleryDropDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPunktgruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditHilfspunkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPunktfilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAlignment1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxModule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDrucken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerMain)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanelRight.SuspendLayout();
            this.dockPanelProjectExplorer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.dockPanelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultBarAndDockingController1.Controller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelSymbole)).BeginInit();
            this.flyoutPanelSymbole.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl2)).BeginInit();
            this.flyoutPanelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // splashScreenManager1
            splashScreenManager1.ClosingDelay = 500;
            // ribbonControl
            this.ribbonControl.AllowCustomization = true;
            this.ribbonControl.AllowHtmlText = true;
            this.ribbonControl.AllowMinimizeRibbon = false;
            this.ribbonControl.AllowTrimPageText = false;
            this.ribbonControl.ApplicationButtonDropDownControl = this.galleryDropDown1;
            this.ribbonControl.ApplicationButtonImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbonControl.ApplicationButtonImageOptions.SvgImage")));
            resources.ApplyResources(this.ribbonControl, "ribbonControl");
            this.ribbonControl.AutoHideEmptyItems = true;
            this.ribbonControl.BackColor = System.Drawing.Color.White;
            this.ribbonControl.CaptionBarItemLinks.Add(this.barButtonItemModulauswahl);
            this.ribbonControl.CaptionBarItemLinks.Add(this.barButtonItemProjSpeichern);
            this.ribbonControl.CaptionBarItemLinks.Add(this.barButtonItemOptionen);
            this.ribbonControl.CaptionBarItemLinks.Add(this.barButtonItemTeamViewer);
            this.ribbonControl.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl.EmptyAreaImageOptions.AlwaysVisible = false;
            this.ribbonControl.EmptyAreaImageOptions.Image = global::lorsaTra.Properties.Resources.g916;
            this.ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(5557, 5105, 5557, 6090);
            this.ribbonControl.EmptyAreaImageOptions.SizeMode = DevExpress.XtraBars.Ribbon.ViewInfo.RibbonEmptyAreaImageSizeMode.Centered;
            this.ribbonControl.ExpandCollapseItem.AllowRightClickInMenu = false;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.GalleryAnimationLength = 10;
            this.ribbonControl.GroupAnimationLength = 10;
            this.ribbonControl.Images = this.sharedImageCollection1;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.ribbonControl.ExpandCollapseItem,
        this.barButtonItemModulauswahl,
        this.barButtonItemProjSpeichern,
        this.barButtonItemOptionen,
        this.barButtonItemTeamViewer,
        this.barButtonItemAM,
        this.iClose,
        this.iFind,
        this.iExit,
        this.rgbiSkins,
        this.iZoomTrackBar,
        this.iProjektSpeichern,
        this.iProjektSpeichernUnter,
        this.iProjektAnlegen,
        this.barButtonItem_OTHER,
        this.label_Koordinaten,
        this.barButtonItem1,
        this.barButtonItem2,
        this.barButtonItem3,
        this.barButtonItem_TEXTTEST,
        this.barButtonItem4,
        this.barButtonItem5,
        this.barButtonItem6,
        this.barButtonItem_PUNKTKONSTRUKTION,
        this.barListItem_UNDO,
        this.barButtonItem7,
        this.barEditItemComboBoxPunktgruppe,
        this.barEditItemHilfspunkte,
        this.barEditItemComboBoxPunktfilter,
        this.skinRibbonGalleryBarItem1,
        this.barButtonItemGM,
        this.barButtonItemDGM,
        this.barButtonItemKM,
        this.barButtonItemOD,
        this.barButtonItemVL,
        this.barButtonItemHB,
        this.barButtonItemBA,
        this.barButtonItemCAD,
        this.barButtonItem_PROJEKTBEREINIGUNG,
        this.barButtonGroup1,
        this.barButtonItem_SELECTION_ACTIVE,
        this.skinPaletteDropDownButtonItem1,
        this.barStaticItemProjekt,
        this.Textedit,
        this.searchEditItemRibbon,
        this.barButtonItem8,
        this.barButtonItem9,
        this.barButtonItem10,
        this.barButtonItem11,
        this.barButtonItem12,
        this.barButtonItem13});
            this.ribbonControl.LargeImages = this.sharedImageCollection1;
            this.ribbonControl.MaxItemId = 26;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.OptionsExpandCollapseMenu.ShowQuickAccessToolbarItem = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl.OptionsMenuMinWidth = 90606;
            this.ribbonControl.OptionsSearchMenu.SearchItemPosition = DevExpress.XtraBars.Ribbon.SearchItemPosition.UnderGallery;
            this.ribbonControl.OptionsSearchMenu.UseCustomRibbonSearch = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
        this.AusgabeRibbonPage});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemAlignment1,
        this.repositoryItemButtonEdit1,
        this.repositoryItemZoomTrackBar1,
        this.repositoryItemComboBox1,
        this.repositoryItemComboBoxModule,
        this.repositoryItemComboBoxPunktgruppe,
        this.repositoryItemCheckEditHilfspunkte,
        this.repositoryItemComboBoxPunktfilter,
        this.repositoryItemTextEdit1,
        this.repositoryItemSearchControl1,
        this.repositoryItemSearchControl2});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.TabletOffice;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowQatLocationSelector = false;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl.ToolTipController = this.toolTipController;
            this.ribbonControl.ApplicationButtonClick += new System.EventHandler(this.ribbonControl_ApplicationButtonClick);
            this.ribbonControl.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbonControl_ShowCustomizationMenu);
            this.ribbonControl.SelectedPageChanged += new System.EventHandler(this.ribbonControl_SelectedPageChanged);
            this.ribbonControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ribbonControl_MouseClick);
            // galleryDropDown1
            this.galleryDropDown1.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.True;
            this.galleryDropDown1.Gallery.AllowHtmlText = true;
            this.galleryDropDown1.Gallery.Appearance.GroupCaption.BackColor = System.Drawing.Color.White;
            this.galleryDropDown1.Gallery.Appearance.GroupCaption.BorderColor = System.Drawing.Color.Green;
            this.galleryDropDown1.Gallery.Appearance.GroupCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.galleryDropDown1.Gallery.Appearance.GroupCaption.Options.UseBackColor = true;
            this.galleryDropDown1.Gallery.Appearance.GroupCaption.Options.UseBorderColor = true;
            this.galleryDropDown1.Gallery.Appearance.GroupCaption.Options.UseFont = true;
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Hovered.BackColor = System.Drawing.Color.Orange;
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseBackColor = true;
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseFont = true;
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Normal.BackColor = System.Drawing.Color.Green;
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Normal.BorderColor = System.Drawing.Color.Red;
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font2")));
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseBackColor = true;
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseBorderColor = true;
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Pressed.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font3")));
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Pressed.ForeColor = System.Drawing.Color.GreenYellow;
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseFont = true;
            this.galleryDropDown1.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseForeColor = true;
            this.galleryDropDown1.Gallery.Appearance.ItemDescriptionAppearance.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font4")));
            this.galleryDropDown1.Gallery.Appearance.ItemDescriptionAppearance.Hovered.ForeColor = System.Drawing.Color.Gray;
            this.galleryDropDown1.Gallery.Appearance.ItemDescriptionAppearance.Hovered.Options.UseFont = true;
            this.galleryDropDown1.Gallery.Appearance.ItemDescriptionAppearance.Hovered.Options.UseForeColor = true;
            this.galleryDropDown1.Gallery.Appearance.ItemDescriptionAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font5")));
            this.galleryDropDown1.Gallery.Appearance.ItemDescriptionAppearance.Normal.ForeColor = System.Drawing.Color.Gray;
            this.galleryDropDown1.Gallery.Appearance.ItemDescriptionAppearance.Normal.Options.UseFont = true;
            this.galleryDropDown1.Gallery.Appearance.ItemDescriptionAppearance.Normal.Options.UseForeColor = true;
            this.galleryDropDown1.Gallery.ColumnCount = 3;
            this.galleryDropDown1.Gallery.DistanceBetweenItems = 15;
            this.galleryDropDown1.Gallery.DistanceItemCaptionToDescription = 10;
            this.galleryDropDown1.Gallery.DistanceItemImageToText = 5;
            resources.ApplyResources(galleryItemGroup1, "galleryItemGroup1");
            galleryItemGroup1.CaptionAlignment = DevExpress.XtraBars.Ribbon.GalleryItemGroupCaptionAlignment.Center;
            resources.ApplyResources(galleryItem1, "galleryItem1");
            galleryItem1.AppearanceCaption.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font6")));
            galleryItem1.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem1.AppearanceCaption.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font7")));
            galleryItem1.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem1.AppearanceCaption.Pressed.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font8")));
            galleryItem1.AppearanceCaption.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            galleryItem1.AppearanceCaption.Pressed.Options.UseFont = true;
            galleryItem1.AppearanceCaption.Pressed.Options.UseForeColor = true;
            galleryItem1.AppearanceDescription.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font9")));
            galleryItem1.AppearanceDescription.Hovered.Options.UseFont = true;
            galleryItem1.AppearanceDescription.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font10")));
            galleryItem1.AppearanceDescription.Normal.Options.UseFont = true;
            galleryItem1.AppearanceDescription.Pressed.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font11")));
            galleryItem1.AppearanceDescription.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            galleryItem1.AppearanceDescription.Pressed.Options.UseFont = true;
            galleryItem1.AppearanceDescription.Pressed.Options.UseForeColor = true;
            galleryItem1.Value = 0;
            galleryItem1.Visible = false;
            resources.ApplyResources(galleryItem2, "galleryItem2");
            galleryItem2.AppearanceCaption.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font12")));
            galleryItem2.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem2.AppearanceCaption.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font13")));
            galleryItem2.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem2.AppearanceDescription.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font14")));
            galleryItem2.AppearanceDescription.Hovered.Options.UseFont = true;
            galleryItem2.AppearanceDescription.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font15")));
            galleryItem2.AppearanceDescription.Normal.Options.UseFont = true;
            galleryItem2.Value = 1;
            galleryItem2.Visible = false;
            resources.ApplyResources(galleryItem3, "galleryItem3");
            galleryItem3.AppearanceCaption.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font16")));
            galleryItem3.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem3.AppearanceCaption.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font17")));
            galleryItem3.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem3.AppearanceDescription.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font18")));
            galleryItem3.AppearanceDescription.Hovered.Options.UseFont = true;
            galleryItem3.AppearanceDescription.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font19")));
            galleryItem3.AppearanceDescription.Normal.Options.UseFont = true;
            galleryItem3.Visible = false;
            resources.ApplyResources(galleryItem4, "galleryItem4");
            galleryItem4.AppearanceCaption.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font20")));
            galleryItem4.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem4.AppearanceCaption.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font21")));
            galleryItem4.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem4.AppearanceDescription.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font22")));
            galleryItem4.AppearanceDescription.Hovered.Options.UseFont = true;
            galleryItem4.AppearanceDescription.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font23")));
            galleryItem4.AppearanceDescription.Normal.Options.UseFont = true;
            galleryItem4.Visible = false;
            resources.ApplyResources(galleryItem5, "galleryItem5");
            galleryItem5.AppearanceCaption.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font24")));
            galleryItem5.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem5.AppearanceCaption.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font25")));
            galleryItem5.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem5.AppearanceDescription.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font26")));
            galleryItem5.AppearanceDescription.Hovered.Options.UseFont = true;
            galleryItem5.AppearanceDescription.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font27")));
            galleryItem5.AppearanceDescription.Normal.Options.UseFont = true;
            galleryItem5.Visible = false;
            resources.ApplyResources(galleryItem6, "galleryItem6");
            galleryItem6.AppearanceCaption.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font28")));
            galleryItem6.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem6.AppearanceCaption.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font29")));
            galleryItem6.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem6.AppearanceDescription.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font30")));
            galleryItem6.AppearanceDescription.Hovered.Options.UseFont = true;
            galleryItem6.AppearanceDescription.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font31")));
            galleryItem6.AppearanceDescription.Normal.Options.UseFont = true;
            galleryItem6.Visible = false;
            resources.ApplyResources(galleryItem7, "galleryItem7");
            galleryItem7.AppearanceCaption.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font32")));
            galleryItem7.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem7.AppearanceCaption.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font33")));
            galleryItem7.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem7.AppearanceDescription.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font34")));
            galleryItem7.AppearanceDescription.Hovered.Options.UseFont = true;
            galleryItem7.AppearanceDescription.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font35")));
            galleryItem7.AppearanceDescription.Normal.Options.UseFont = true;
            galleryItem7.Visible = false;
            resources.ApplyResources(galleryItem8, "galleryItem8");
            galleryItem8.AppearanceCaption.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font36")));
            galleryItem8.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem8.AppearanceCaption.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font37")));
            galleryItem8.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem8.AppearanceDescription.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font38")));
            galleryItem8.AppearanceDescription.Hovered.Options.UseFont = true;
            galleryItem8.AppearanceDescription.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font39")));
            galleryItem8.AppearanceDescription.Normal.Options.UseFont = true;
            galleryItem8.Visible = false;
            resources.ApplyResources(galleryItem9, "galleryItem9");
            galleryItem9.AppearanceCaption.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font40")));
            galleryItem9.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem9.AppearanceCaption.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font41")));
            galleryItem9.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem9.AppearanceDescription.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font42")));
            galleryItem9.AppearanceDescription.Hovered.Options.UseFont = true;
            galleryItem9.AppearanceDescription.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font43")));
            galleryItem9.AppearanceDescription.Normal.Options.UseFont = true;
            galleryItem9.Visible = false;
            resources.ApplyResources(galleryItem10, "galleryItem10");
            galleryItem10.AppearanceCaption.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font44")));
            galleryItem10.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem10.AppearanceCaption.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font45")));
            galleryItem10.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem10.AppearanceDescription.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font46")));
            galleryItem10.AppearanceDescription.Hovered.Options.UseFont = true;
            galleryItem10.AppearanceDescription.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font47")));
            galleryItem10.AppearanceDescription.Normal.Options.UseFont = true;
            galleryItem10.Visible = false;
            resources.ApplyResources(galleryItem11, "galleryItem11");
            galleryItem11.AppearanceCaption.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font48")));
            galleryItem11.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem11.AppearanceCaption.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font49")));
            galleryItem11.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem11.AppearanceDescription.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font50")));
            galleryItem11.AppearanceDescription.Hovered.Options.UseFont = true;
            galleryItem11.AppearanceDescription.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font51")));
            galleryItem11.AppearanceDescription.Normal.Options.UseFont = true;
            galleryItem11.AppearanceDescription.Pressed.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font56")));
            galleryItem11.AppearanceDescription.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            galleryItem11.AppearanceDescription.Pressed.Options.UseFont = true;
            galleryItem11.AppearanceDescription.Pressed.Options.UseForeColor = true;
            galleryItem11.Visible = false;
            resources.ApplyResources(galleryItem12, "galleryItem12");
            galleryItem12.AppearanceCaption.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font52")));
            galleryItem12.AppearanceCaption.Hovered.Options.UseFont = true;
            galleryItem12.AppearanceCaption.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font53")));
            galleryItem12.AppearanceCaption.Normal.Options.UseFont = true;
            galleryItem12.AppearanceDescription.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font54")));
            galleryItem12.AppearanceDescription.Hovered.Options.UseFont = true;
            galleryItem12.AppearanceDescription.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font55")));
            galleryItem12.AppearanceDescription.Normal.Options.UseFont = true;
            galleryItem12.Visible = false;

            galleryItemGroup1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
        galleryItem1,
        galleryItem2,
        galleryItem3,
        galleryItem4,
        galleryItem5,
        galleryItem6,
        galleryItem7,
        galleryItem8,
        galleryItem9,
        galleryItem10,
        galleryItem11,
        galleryItem12});
            this.galleryDropDown1.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
        galleryItemGroup1});
            this.galleryDropDown1.Gallery.HoverImageSize = new System.Drawing.Size(-1, -1);
            this.galleryDropDown1.Gallery.ImageSize = new System.Drawing.Size(72, 72);
            this.galleryDropDown1.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.Multiple;
            this.galleryDropDown1.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.ZoomInside;
            this.galleryDropDown1.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
            this.galleryDropDown1.Gallery.ItemSize = new System.Drawing.Size(128, 128);
            this.galleryDropDown1.Gallery.OptionsImageLoad.AnimationType = DevExpress.Utils.ImageContentAnimationType.ResizeShowDisappear;
            this.galleryDropDown1.Gallery.ShowItemText = true;
            this.galleryDropDown1.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Hide;
            this.galleryDropDown1.Gallery.ItemCheckedChanged += new DevExpress.XtraBars.Ribbon.GalleryItemEventHandler(this.galleryDropDown1_Gallery_ItemCheckedChanged);
            this.galleryDropDown1.MenuAppearance.AppearanceMenu.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font57")));
            this.galleryDropDown1.MenuAppearance.AppearanceMenu.Normal.Options.UseFont = true;
            this.galleryDropDown1.MenuAppearance.HeaderItemAppearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font58")));
            this.galleryDropDown1.MenuAppearance.HeaderItemAppearance.Options.UseFont = true;
            this.galleryDropDown1.MenuAppearance.MenuBar.BackColor = System.Drawing.Color.Silver;
            this.galleryDropDown1.MenuAppearance.MenuBar.Options.UseBackColor = true;
            this.galleryDropDown1.MenuAppearance.MenuCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font59")));
            this.galleryDropDown1.MenuAppearance.MenuCaption.Options.UseFont = true;
            this.galleryDropDown1.MenuAppearance.SideStrip.BackColor = System.Drawing.Color.Green;
            this.galleryDropDown1.MenuAppearance.SideStrip.Options.UseBackColor = true;
            this.galleryDropDown1.Name = "galleryDropDown1";
            this.galleryDropDown1.OptionsMultiColumn.ColumnCount = 4;
            this.galleryDropDown1.OptionsMultiColumn.ImageHorizontalAlignment = DevExpress.Utils.Drawing.ItemHorizontalAlignment.Center;
            this.galleryDropDown1.OptionsMultiColumn.ImageVerticalAlignment = DevExpress.Utils.Drawing.ItemVerticalAlignment.Top;
            this.galleryDropDown1.OptionsMultiColumn.ItemDisplayMode = DevExpress.Utils.Menu.MultiColumnItemDisplayMode.ImageAndText;
            this.galleryDropDown1.OptionsMultiColumn.ItemIndent = 15;
            this.galleryDropDown1.OptionsMultiColumn.ShowItemText = DevExpress.Utils.DefaultBoolean.True;
            this.galleryDropDown1.OptionsMultiColumn.TextHorizontalAlignment = DevExpress.Utils.Drawing.ItemHorizontalAlignment.Center;
            this.galleryDropDown1.Ribbon = this.ribbonControl;
            // barButtonItemModulauswahl
            resources.ApplyResources(this.barButtonItemModulauswahl, "barButtonItemModulauswahl");
            this.barButtonItemModulauswahl.Id = 2;
            this.barButtonItemModulauswahl.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemModulauswahl.ImageOptions.SvgImage")));
            this.barButtonItemModulauswahl.Name = "barButtonItemModulauswahl";
            this.barButtonItemModulauswahl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MODULE_EDIT_ItemClick);
            // barButtonItemProjSpeichern
            resources.ApplyResources(this.barButtonItemProjSpeichern, "barButtonItemProjSpeichern");
            this.barButtonItemProjSpeichern.Id = 9;
            this.barButtonItemProjSpeichern.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemProjSpeichern.ImageOptions.SvgImage")));
            this.barButtonItemProjSpeichern.Name = "barButtonItemProjSpeichern";
            this.barButtonItemProjSpeichern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemProjektSpeichern_ItemClick);
            // barButtonItemOptionen
            resources.ApplyResources(this.barButtonItemOptionen, "barButtonItemOptionen");
            this.barButtonItemOptionen.Id = 4;
            this.barButtonItemOptionen.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemOptionen.ImageOptions.SvgImage")));
            this.barButtonItemOptionen.Name = "barButtonItemOptionen";
            this.barButtonItemOptionen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MODULEOPTIONS_ItemClick);
            // barButtonItemTeamViewer
            resources.ApplyResources(this.barButtonItemTeamViewer, "barButtonItemTeamViewer");
            this.barButtonItemTeamViewer.Id = 5;
            this.barButtonItemTeamViewer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemTeamViewer.ImageOptions.SvgImage")));
            this.barButtonItemTeamViewer.Name = "barButtonItemTeamViewer";
            this.barButtonItemTeamViewer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TEAMVIEWER_ItemClick);
            // sharedImageCollection1
            this.sharedImageCollection1.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("sharedImageCollection1.ImageSource.ImageStream")));
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(0, "Punkt_hinzu.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(1, "PunkteImport16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(2, "TachymeterEinlesen16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(3, "TachymeterEinlesen16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(4, "Punktanzeigen.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(5, "Punkte_manuell.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(6, "runden16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(7, "Muster.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(8, "BasicSupport.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(9, "disk_blue.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(10, "iexportIcon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(11, "mess_ica.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(12, "OK_Zeichen16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(13, "projekt_new_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(14, "csv2.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(15, "tpr2.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(16, "zip.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(17, "win.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(18, "mac.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(19, "topo1.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(20, "disk-image-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(21, "Microsoft-Excel-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(22, "page_text_picture_icon_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(23, "Email-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(24, "Edit.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(25, "redo2x.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(26, "DraufSchauen.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(27, "Flaeche_beobachtungen_rot.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(28, "punkte_manuell_gelb.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(29, "Gruppen-icon.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(30, "Export.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(31, "Laptop_zu_Buero_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(32, "punkte_3D_anzeigen2018.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(33, "TinNetzAnzeigen2018.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(34, "iprogress36x36.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(35, "rotate.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(36, "flip-horizontal.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(37, "flip-vertical.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(38, "Mehrfachpunkt.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(39, "actions-term-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(40, "actions-pdf-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(41, "actions-zoom-select-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(42, "Anwendungen.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(43, "Baum_Farbe_48x48.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(44, "Baum48.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(45, "side-panel-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(46, "Mobilgerät.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(47, "Checkbox-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(48, "Kreuz_1x_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(49, "Strichcode-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(50, "Horizontaler-schnitt.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(51, "groups.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(52, "add_24x24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(53, "find_24x24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(54, "edit2_24x24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(55, "Text_24x24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(56, "Gleis3d48X48.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(57, "user_silhouette.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(58, "USER.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(59, "trash_24x24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(60, "DB.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(61, "add_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(62, "find_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(63, "edit3_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(64, "playback_play_icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(65, "preferences-desktop-parentalcontrols-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(66, "Gitter.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(67, "Helicopter-32-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(68, "Flight_32-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(69, "Edit3-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(70, "document-add-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(71, "media-page-down-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(72, "package-add-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(73, "media-step-forward-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(74, "media-timed-rec-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(75, "curve-node-move-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(76, "points64x64.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(77, "STanz_P52.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(78, "Linientyp_52.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(79, "EDV_Formen_52.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(80, "Zeitfilter_52.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(81, "Beschreibung_52.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(82, "Punkt_52.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(83, "Ost_Lage_M.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(84, "Nord_Versatz.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(85, "Hoehe_Z.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(86, "arrow-041-xl.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(87, "disk_blue64x64.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(88, "Beschreibung_52x52.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(89, "schluessel_52x52.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(90, "add_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(91, "trash_32x32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(92, "SchriftSymbol.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(93, "cut.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(94, "copy.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(95, "paste.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(96, "SD_kachel.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(97, "data_flow_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(98, "STanz_P16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(99, "Verknuepfung.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(100, "CommandRowPnt.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(101, "CommandInt1.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(102, "CommandAdd.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(103, "CommandFindbyName.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(104, "CommandDist.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(105, "CommandPolar.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(106, "find_16x16_blue.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(107, "filter-icon-36.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(108, "bricks_t.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(109, "ausgleich2.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(110, "pencil_93.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(111, "pencil-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(112, "rahmen306090grad16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(113, "Blesshuhn.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(114, "axis_24x24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(115, "arrow-380.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(116, "pencil_Dreieck.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(117, "CountFlaecheE16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(118, "geodaetMessung_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(119, "UserinformationErrorMini-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(120, "bis_1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(121, "Flaeche_seite graderechtwinklig.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(122, "Punkt_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(123, "Stecknadelkarte.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(124, "Ingenieurkarte_24x24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(125, "f4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(126, "info_16x16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(127, "Bauplan.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(128, "AM_KIS64.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(129, "Geologie7.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(130, "text-x-generic-template.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(131, "file_ausschnitt1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(132, "excellent.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(133, "tief3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(134, "Route-32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(135, "Straße_24x24.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(136, "STanz_P36.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(137, "Verarbeitung.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(138, "3DCad32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(139, "CommandInt2.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(140, "coglin-sigeco-3-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(141, "line2.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(142, "zerlegungGroup.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(143, "niveaulinie.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(144, "Schaltflaeche_1.4.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(145, "FutterTrogBruecke2.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(146, "tpp_group4.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(147, "punktgruppe2.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(148, "triangulation1.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(149, "StickerNew_30x30.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(150, "Punktewolkewinkelfehler1.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(151, "colorTreeclear.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(152, "colorTreeblue.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(153, "colorTreegreen.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(154, "colorTreeviolett.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(155, "colorTreeorange.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(156, "clock.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(157, "Hoehe_Z.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(158, "clock_24x24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(159, "punkte_manuell_gelb_2_export.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(160, "arrow-179-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(161, "xrefdetach_a.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(162, "chart-bar-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(163, "beam-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(164, "simsii_mischevous_cat_icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(165, "BarcodeSP.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(166, "BarcodeQR.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(167, "Beam.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(168, "Baum24x24GruppiertRot.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(169, "DeleteFunctionV2.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(170, "Baum24x24GruppiertBlau.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(171, "rotate2.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(172, "bridge_blue.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(173, "Baum24x24GruppiertGruen.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(174, "BaumGruppe.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(175, "file_ausschnitt2.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(176, "edelstahl_200.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(177, "Fadenkreuz.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(178, "Vergleich.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(179, "LayerOutline.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(180, "Toleranzabweichung.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(181, "Veko_06.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(182, "VE.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(183, "Timer_24x24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(184, "SRV16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(185, "sphaere.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(186, "Ansicht.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(187, "garvotor_blesshuhn_16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(188, "Beobachtung16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(189, "CtrlSurface16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(190, "Tri16x16_1.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(191, "Group_16x16 — 2.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(192, "Level.ICO");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(193, "Triangulation.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(194, "Bauteil.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(195, "down16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(196, "Out16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(197, "Spiegeln16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(198, "Vergleich16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(199, "Cad16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(200, "CtrlRaster16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(201, "3DCad16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(202, "ArtOberflaeche16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(203, "Question16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(204, "BackgroundColor16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(205, "BinDoc16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(206, "blackandwhite16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(207, "TinNetz16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(208, "PointSize16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(209, "MouseMode16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(210, "Roller16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(211, "Strukturiert.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(212, "CtrlLegende16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(213, "Beobachtung16×16_1.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(214, "Down16x16_down.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(215, "Baugrob16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(216, "Up.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(217, "DownAll16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(218, "List_16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(219, "3D cad_16x16_1.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(220, "Monitor16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(221, "up16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(222, "ItemProperties16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(223, "LayerOutline16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(224, "CtrlOutput16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(225, "Tiefbau16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(226, "Visible16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(227, "wireframe16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(228, "CtrlFarbeLinienfarbeschwarz16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(229, "PlanarFlaechen16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(230, "Flaeche3D16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(231, "Triangulation16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(232, "Koordinaten16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(233, "Punktanzeigen16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(234, "Vermessung16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(235, "Circle16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(236, "Underground16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(237, "Triangle16x16_1.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(238, "Cad-Ctrl16x16_1.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(239, "Cube16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(240, "DownTri16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(241, "tqGra16x16.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(242, "Textfield.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(243, "CtrlViewText16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(244, "Ebenenansicht16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(245, "CtrlLegende16x16_1.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(246, "Dokumentanzeige16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(247, "ArtOberflaeche16x16_1.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(248, "CtrlLegende16x161.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(249, "Twist.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(250, "CtrlLegende16x16_3.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(251, "Dock16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(252, "Info16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(253, "Baugrob16x16_1.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(254, "Spalter16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(255, "QuerschnittFarbe16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(256, "Document16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(257, "Beobachtung16×16_2.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(258, "AdditionalProperties16x16.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(259, "keyboard-icon.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(260, "Vermessung16x16d.bmp");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(261, "tri4.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(262, "3Dplus.ico");
            this.sharedImageCollection1.ParentControl = this;
            // barButtonItemAM
            resources.ApplyResources(this.barButtonItemAM, "barButtonItemAM");
            this.barButtonItemAM.Id = 1;
            this.barButtonItemAM.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemAM.ImageOptions.SvgImage")));
            this.barButtonItemAM.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("BarButtonItemAM.ItemAppearance.Normal.Font")));
            this.barButtonItemAM.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItemAM.Name = "barButtonItemAM";
            // iClose
            resources.ApplyResources(this.iClose, "iClose");
            this.iClose.Id = 3;
            this.iClose.ImageOptions.ImageIndex = ((int)(resources.GetObject("iClose.ImageOptions.ImageIndex")));
            this.iClose.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("iClose.ImageOptions.LargeImageIndex")));
            this.iClose.Name = "iClose";
            this.iClose.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // iFind
            resources.ApplyResources(this.iFind, "iFind");
            this.iFind.Id = 15;
            this.iFind.ImageOptions.ImageIndex = ((int)(resources.GetObject("iFind.ImageOptions.ImageIndex")));
            this.iFind.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("iFind.ImageOptions.LargeImageIndex")));
            this.iFind.Name = "iFind";
            this.iFind.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // iExit
            resources.ApplyResources(this.iExit, "iExit");
            this.iExit.Id = 20;
            this.iExit.ImageOptions.ImageIndex = ((int)(resources.GetObject("iExit.ImageOptions.ImageIndex")));
            this.iExit.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("iExit.ImageOptions.LargeImageIndex")));
            this.iExit.Name = "iExit";
            this.iExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExit_ItemClick);
            // rgbiSkins
            resources.ApplyResources(this.rgbiSkins, "rgbiSkins");
            this.rgbiSkins.Gallery.AllowHoverImages = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rgbiSkins.Gallery.ColumnCount = 4;
            this.rgbiSkins.Gallery.FixedHoverImageSize = false;
            this.rgbiSkins.Gallery.ImageSize = new System.Drawing.Size(90, 49);
            this.rgbiSkins.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
            this.rgbiSkins.Gallery.RowCount = 4;
            this.rgbiSkins.Id = 60;
            this.rgbiSkins.Name = "rgbiSkins";
            // iZoomTrackBar
            this.iZoomTrackBar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.iZoomTrackBar.Edit = this.repositoryItemZoomTrackBar1;
            resources.ApplyResources(this.iZoomTrackBar, "iZoomTrackBar");
            this.iZoomTrackBar.Id = 82;
            this.iZoomTrackBar.Name = "iZoomTrackBar";
            // repositoryItemZoomTrackBar1
            this.repositoryItemZoomTrackBar1.Maximum = 100;
            this.repositoryItemZoomTrackBar1.Middle = 50;
            this.repositoryItemZoomTrackBar1.Name = "repositoryItemZoomTrackBar1";
            // iProjektSpeichern
            resources.ApplyResources(this.iProjektSpeichern, "iProjektSpeichern");
            this.iProjektSpeichern.Id = 87;
            this.iProjektSpeichern.ImageOptions.ImageIndex = ((int)(resources.GetObject("iProjektSpeichern.ImageOptions.ImageIndex")));
            this.iProjektSpeichern.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("iProjektSpeichern.ImageOptions.LargeImageIndex")));
            this.iProjektSpeichern.ItemAppearance.Normal.BackColor = System.Drawing.Color.Transparent;
            this.iProjektSpeichern.ItemAppearance.Normal.Options.UseBackColor = true;
            this.iProjektSpeichern.Name = "iProjektSpeichern";
            // iProjektSpeichernUnter
            resources.ApplyResources(this.iProjektSpeichernUnter, "iProjektSpeichernUnter");
            this.iProjektSpeichernUnter.Id = 88;
            this.iProjektSpeichernUnter.ImageOptions.ImageIndex = ((int)(resources.GetObject("iProjektSpeichernUnter.ImageOptions.ImageIndex")));
            this.iProjektSpeichernUnter.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("iProjektSpeichernUnter.ImageOptions.LargeImageIndex")));
            this.iProjektSpeichernUnter.Name = "iProjektSpeichernUnter";
            this.iProjektSpeichernUnter.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.iProjektSpeichernUnter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iProjektSpeichernUnter_ItemClick);
            // iProjektAnlegen
            resources.ApplyResources(this.iProjektAnlegen, "iProjektAnlegen");
            this.iProjektAnlegen.Id = 89;
            this.iProjektAnlegen.ImageOptions.ImageIndex = ((int)(resources.GetObject("iProjektAnlegen.ImageOptions.ImageIndex")));
            this.iProjektAnlegen.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("iProjektAnlegen.ImageOptions.LargeImageIndex")));
            this.iProjektAnlegen.Name = "iProjektAnlegen";
            this.iProjektAnlegen.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // barButtonItem_OTHER
            resources.ApplyResources(this.barButtonItem_OTHER, "barButtonItem_OTHER");
            this.barButtonItem_OTHER.Id = 91;
            this.barButtonItem_OTHER.Name = "barButtonItem_OTHER";
            this.barButtonItem_OTHER.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barButtonItem_OTHER.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_OTHER_ItemClick);
            // label_Koordinaten
            this.label_Koordinaten.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.label_Koordinaten.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.label_Koordinaten, "label_Koordinaten");
            this.label_Koordinaten.Id = 92;
            this.label_Koordinaten.Name = "label_Koordinaten";
            // barButtonItem1
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 93;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // barButtonItem2
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 94;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // barButtonItem3
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 95;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // barButtonItem_TEXTTEST
            resources.ApplyResources(this.barButtonItem_TEXTTEST, "barButtonItem_TEXTTEST");
            this.barButtonItem_TEXTTEST.Id = 98;
            this.barButtonItem_TEXTTEST.Name = "barButtonItem_TEXTTEST";
            this.barButtonItem_TEXTTEST.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barButtonItem_TEXTTEST.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TEXTTEST_ItemClick);
            // barButtonItem4
            this.barButtonItem4.Id = 99;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // barButtonItem5
            this.barButtonItem5.Id = 100;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // barButtonItem6
            this.barButtonItem6.Id = 102;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // barButtonItem_PUNKTKONSTRUKTION
            this.barButtonItem_PUNKTKONSTRUKTION.ActAsDropDown = true;
            this.barButtonItem_PUNKTKONSTRUKTION.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem_PUNKTKONSTRUKTION.Id = 103;
            this.barButtonItem_PUNKTKONSTRUKTION.Name = "barButtonItem_PUNKTKONSTRUKTION";
            this.barButtonItem_PUNKTKONSTRUKTION.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // barListItem_UNDO
            this.barListItem_UNDO.Enabled = false;
            this.barListItem_UNDO.Id = 106;
            this.barListItem_UNDO.Name = "barListItem_UNDO";
            this.barListItem_UNDO.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barListItem_UNDO_ListItemClick);
            this.barListItem_UNDO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barListItem_UNDO_ItemClick);
            // barButtonItem7
            this.barButtonItem7.Id = 112;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // barEditItemComboBoxPunktgruppe
            this.barEditItemComboBoxPunktgruppe.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barEditItemComboBoxPunktgruppe, "barEditItemComboBoxPunktgruppe");
            this.barEditItemComboBoxPunktgruppe.Edit = this.repositoryItemComboBoxPunktgruppe;
            this.barEditItemComboBoxPunktgruppe.Id = 113;
            this.barEditItemComboBoxPunktgruppe.Name = "barEditItemComboBoxPunktgruppe";
            // repositoryItemComboBoxPunktgruppe
            this.repositoryItemComboBoxPunktgruppe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBoxPunktgruppe.Buttons"))))});
            this.repositoryItemComboBoxPunktgruppe.Name = "repositoryItemComboBoxPunktgruppe";
            this.repositoryItemComboBoxPunktgruppe.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // barEditItemHilfspunkte
            this.barEditItemHilfspunkte.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barEditItemHilfspunkte.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.barEditItemHilfspunkte.Edit = this.repositoryItemCheckEditHilfspunkte;
            this.barEditItemHilfspunkte.Id = 115;
            this.barEditItemHilfspunkte.Name = "barEditItemHilfspunkte";
            this.barEditItemHilfspunkte.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // repositoryItemCheckEditHilfspunkte
            resources.ApplyResources(this.repositoryItemCheckEditHilfspunkte, "repositoryItemCheckEditHilfspunkte");
            this.repositoryItemCheckEditHilfspunkte.Name = "repositoryItemCheckEditHilfspunkte";
            this.repositoryItemCheckEditHilfspunkte.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
            // barEditItemComboBoxPunktfilter
            this.barEditItemComboBoxPunktfilter.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barEditItemComboBoxPunktfilter, "barEditItemComboBoxPunktfilter");
            this.barEditItemComboBoxPunktfilter.Edit = this.repositoryItemComboBoxPunktfilter;
            this.barEditItemComboBoxPunktfilter.Id = 117;
            this.barEditItemComboBoxPunktfilter.Name = "barEditItemComboBoxPunktfilter";
            this.barEditItemComboBoxPunktfilter.EditValueChanged += new System.EventHandler(this.barEditItemComboBoxPunktfilter_EditValueChanged);
            // repositoryItemComboBoxPunktfilter
            resources.ApplyResources(this.repositoryItemComboBoxPunktfilter, "repositoryItemComboBoxPunktfilter");
            this.repositoryItemComboBoxPunktfilter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBoxPunktfilter.Buttons"))))});
            this.repositoryItemComboBoxPunktfilter.Name = "repositoryItemComboBoxPunktfilter";
            this.repositoryItemComboBoxPunktfilter.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // skinRibbonGalleryBarItem1
            resources.ApplyResources(this.skinRibbonGalleryBarItem1, "skinRibbonGalleryBarItem1");
            this.skinRibbonGalleryBarItem1.Id = 1;
            this.skinRibbonGalleryBarItem1.Name = "skinRibbonGalleryBarItem1";
            // barButtonItemGM
            resources.ApplyResources(this.barButtonItemGM, "barButtonItemGM");
            this.barButtonItemGM.Id = 2;
            this.barButtonItemGM.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItemGM.ImageOptions.LargeImageIndex")));
            this.barButtonItemGM.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("BarButtonItemGM.ItemAppearance.Normal.Font")));
            this.barButtonItemGM.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItemGM.Name = "barButtonItemGM";
            // barButtonItemDGM
            resources.ApplyResources(this.barButtonItemDGM, "barButtonItemDGM");
            this.barButtonItemDGM.Id = 3;
            this.barButtonItemDGM.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemDGM.ImageOptions.SvgImage")));
            this.barButtonItemDGM.ImageOptions.SvgImageSize = new System.Drawing.Size(48, 48);
            this.barButtonItemDGM.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("BarButtonItemDGM.ItemAppearance.Normal.Font")));
            this.barButtonItemDGM.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItemDGM.Name = "barButtonItemDGM";
            // barButtonItemKM
            resources.ApplyResources(this.barButtonItemKM, "barButtonItemKM");
            this.barButtonItemKM.Id = 2;
            this.barButtonItemKM.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("BarButtonItemKM.ItemAppearance.Normal.Font")));
            this.barButtonItemKM.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItemKM.Name = "barButtonItemKM";
            // barButtonItemOD
            resources.ApplyResources(this.barButtonItemOD, "barButtonItemOD");
            this.barButtonItemOD.Id = 3;
            this.barButtonItemOD.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("BarButtonItemOD.ItemAppearance.Normal.Font")));
            this.barButtonItemOD.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItemOD.Name = "barButtonItemOD";
            // barButtonItemVL
            resources.ApplyResources(this.barButtonItemVL, "barButtonItemVL");
            this.barButtonItemVL.Id = 4;
            this.barButtonItemVL.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("BarButtonItemVL.ItemAppearance.Normal.Font")));
            this.barButtonItemVL.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItemVL.Name = "barButtonItemVL";
            // barButtonItemHB
            resources.ApplyResources(this.barButtonItemHB, "barButtonItemHB");
            this.barButtonItemHB.Id = 5;
            this.barButtonItemHB.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("BarButtonItemHB.ItemAppearance.Normal.Font")));
            this.barButtonItemHB.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItemHB.Name = "barButtonItemHB";
            // barButtonItemBA
            resources.ApplyResources(this.barButtonItemBA, "barButtonItemBA");
            this.barButtonItemBA.Id = 6;
            this.barButtonItemBA.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemBA.ImageOptions.SvgImage")));
            this.barButtonItemBA.ImageOptions.SvgImageSize = new System.Drawing.Size(48, 48);
            this.barButtonItemBA.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItemBA.Name = "barButtonItemBA";
            // barButtonItemCAD
            this.barButtonItemCAD.CloseRadialMenuOnItemClick = true;
            resources.ApplyResources(this.barButtonItemCAD, "barButtonItemCAD");
            this.barButtonItemCAD.Id = 7;
            this.barButtonItemCAD.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemCAD.ImageOptions.SvgImage")));
            this.barButtonItemCAD.ImageOptions.SvgImageSize = new System.Drawing.Size(48, 48);
            this.barButtonItemCAD.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItemCAD.Name = "barButtonItemCAD";
            // barButtonItem_PROJEKTBEREINIGUNG
            this.barButtonItem_PROJEKTBEREINIGUNG.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem_PROJEKTBEREINIGUNG, "barButtonItem_PROJEKTBEREINIGUNG");
            this.barButtonItem_PROJEKTBEREINIGUNG.Id = 3;
            this.barButtonItem_PROJEKTBEREINIGUNG.Name = "barButtonItem_PROJEKTBEREINIGUNG";
            this.barButtonItem_PROJEKTBEREINIGUNG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PROJEKTBEREINIGUNG_ItemClick);
            // barButtonGroup1
            resources.ApplyResources(this.barButtonGroup1, "barButtonGroup1");
            this.barButtonGroup1.Id = 3;
            this.barButtonGroup1.Name = "barButtonGroup1";
            // barButtonItem_SELECTION_ACTIVE
            this.barButtonItem_SELECTION_ACTIVE.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem_SELECTION_ACTIVE, "barButtonItem_SELECTION_ACTIVE");
            this.barButtonItem_SELECTION_ACTIVE.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItem_SELECTION_ACTIVE.Id = 12;
            this.barButtonItem_SELECTION_ACTIVE.Name = "barButtonItem_SELECTION_ACTIVE";
            this.barButtonItem_SELECTION_ACTIVE.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.barButtonItem_SELECTION_ACTIVE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SELECTION_ACTIVE_ItemClick);
            // skinPaletteDropDownButtonItem1
            this.skinPaletteDropDownButtonItem1.Id = 14;
            this.skinPaletteDropDownButtonItem1.Name = "skinPaletteDropDownButtonItem1";
            // barStaticItemProjekt
            this.barStaticItemProjekt.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barStaticItemProjekt.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.barStaticItemProjekt, "barStaticItemProjekt");
            this.barStaticItemProjekt.Id = 15;
            this.barStaticItemProjekt.Name = "barStaticItemProjekt";
            // Textedit
            resources.ApplyResources(this.Textedit, "Textedit");
            this.Textedit.Edit = this.repositoryItemTextEdit1;
            this.Textedit.Id = 17;
            this.Textedit.Name = "Textedit";
            // repositoryItemTextEdit1
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // searchEditItemRibbon
            this.searchEditItemRibbon.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.searchEditItemRibbon.Edit = this.repositoryItemSearchControl1;
            resources.ApplyResources(this.searchEditItemRibbon, "searchEditItemRibbon");
            this.searchEditItemRibbon.Id = 18;
            this.searchEditItemRibbon.Name = "searchEditItemRibbon";
            // repositoryItemSearchControl1
            this.repositoryItemSearchControl1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
            this.repositoryItemSearchControl1.Name = "repositoryItemSearchControl1";
            resources.ApplyResources(this.repositoryItemSearchControl1, "repositoryItemSearchControl1");
            // barButtonItem8
            resources.ApplyResources(this.barButtonItem8, "barButtonItem8");
            this.barButtonItem8.Id = 19;
            this.barButtonItem8.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem8.ImageOptions.SvgImage")));
            this.barButtonItem8.ImageOptions.SvgImageSize = new System.Drawing.Size(32, 32);
            this.barButtonItem8.Name = "barButtonItem8";
            // barButtonItem9
            resources.ApplyResources(this.barButtonItem9, "barButtonItem9");
            this.barButtonItem9.Id = 20;
            this.barButtonItem9.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem9.ImageOptions.SvgImage")));
            this.barButtonItem9.ImageOptions.SvgImageSize = new System.Drawing.Size(32, 32);
            this.barButtonItem9.Name = "barButtonItem9";
            // barButtonItem10
            resources.ApplyResources(this.barButtonItem10, "barButtonItem10");
            this.barButtonItem10.Id = 21;
            this.barButtonItem10.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem10.ImageOptions.SvgImage")));
            this.barButtonItem10.ImageOptions.SvgImageSize = new System.Drawing.Size(32, 32);
            this.barButtonItem10.Name = "barButtonItem10";
            // barButtonItem11
            resources.ApplyResources(this.barButtonItem11, "barButtonItem11");
            this.barButtonItem11.Id = 22;
            this.barButtonItem11.Name = "barButtonItem11";
            // barButtonItem12
            resources.ApplyResources(this.barButtonItem12, "barButtonItem12");
            this.barButtonItem12.Id = 23;
            this.barButtonItem12.Name = "barButtonItem12";
            // barButtonItem13
            resources.ApplyResources(this.barButtonItem13, "barButtonItem13");
            this.barButtonItem13.Id = 24;
            this.barButtonItem13.Name = "barButtonItem13";
            // AusgabeRibbonPage
            this.AusgabeRibbonPage.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.AusgabeRibbonPage.Appearance.Options.UseBackColor = true;
            this.AusgabeRibbonPage.Name = "AusgabeRibbonPage";
            resources.ApplyResources(this.AusgabeRibbonPage, "AusgabeRibbonPage");
            // repositoryItemAlignment1
            resources.ApplyResources(this.repositoryItemAlignment1, "repositoryItemAlignment1");
            this.repositoryItemAlignment1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemAlignment1.Buttons"))))});
            this.repositoryItemAlignment1.HasArabic = false;
            this.repositoryItemAlignment1.HasDistribute = false;
            this.repositoryItemAlignment1.HasThaiDistribute = false;
            this.repositoryItemAlignment1.Name = "repositoryItemAlignment1";
            // repositoryItemButtonEdit1
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // repositoryItemComboBox1
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            resources.GetString("repositoryItemComboBox1.Items"),
            resources.GetString("repositoryItemComboBox1.Items1"),
            resources.GetString("repositoryItemComboBox1.Items2")});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // repositoryItemComboBoxModule
            this.repositoryItemComboBoxModule.Appearance.Options.UseFont = true;
            this.repositoryItemComboBoxModule.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font60")));
            this.repositoryItemComboBoxModule.AppearanceDropDown.Options.UseFont = true;
            this.repositoryItemComboBoxModule.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBoxModule.Buttons"))))});
            this.repositoryItemComboBoxModule.DropDownRows = 12;
            this.repositoryItemComboBoxModule.Items.AddRange(new object[] {
            resources.GetString("resource.Strings"),
            resources.GetString("resource.Strings1"),
            resources.GetString("resource.Strings2"),
            resources.GetString("resource.Strings3"),
            resources.GetString("resource.Strings4")});
            this.repositoryItemComboBoxModule.Name = "repositoryItemComboBoxModule";
            this.repositoryItemComboBoxModule.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // repositoryItemSearchControl2
            resources.ApplyResources(this.repositoryItemSearchControl2, "repositoryItemSearchControl2");
            this.repositoryItemSearchControl2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
            this.repositoryItemSearchControl2.Name = "repositoryItemSearchControl2";
            // ribbonStatusBar
            this.ribbonStatusBar.AutoHeight = true;
            this.ribbonStatusBar.ItemLinks.Add(this.barStaticItemProjekt);
            this.ribbonStatusBar.ItemLinks.Add(this.barButtonItem_SELECTION_ACTIVE);
            this.ribbonStatusBar.ItemLinks.Add(this.barEditItemHilfspunkte);
            this.ribbonStatusBar.ItemLinks.Add(this.barEditItemComboBoxPunktfilter);
            this.ribbonStatusBar.ItemLinks.Add(this.iZoomTrackBar, true);
            this.ribbonStatusBar.ItemLinks.Add(this.label_Koordinaten, true);
            this.ribbonStatusBar.ItemLinks.Add(this.barButtonItem_PROJEKTBEREINIGUNG);
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            // toolTipController
            this.toolTipController.AllowHtmlText = true;
            this.toolTipController.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font61")));
            this.toolTipController.Appearance.Options.UseFont = true;
            this.toolTipController.AppearanceTitle.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font62")));
            this.toolTipController.AppearanceTitle.Options.UseFont = true;
            this.toolTipController.AutoPopDelay = 50000;
            this.toolTipController.InitialDelay = 1200;
            this.toolTipController.KeepWhileHovered = true;
            // ribbonMiniToolbar1
            this.ribbonMiniToolbar1.ItemLinks.Add(this.iClose);
            // appMenu
            this.appMenu.Name = "appMenu";
            this.appMenu.ItemLinks.Add(this.barButtonItemGM);
            this.appMenu.ItemLinks.Add(this.barButtonItemDGM);
            this.appMenu.ItemLinks.Add(this.barButtonItemAM);
            this.appMenu.ItemLinks.Add(this.barButtonItemKM);
            this.appMenu.ItemLinks.Add(this.barButtonItemCAD);
            this.appMenu.ItemLinks.Add(this.barButtonItemOD);
            this.appMenu.ItemLinks.Add(this.barButtonItemVL);
            this.appMenu.ItemLinks.Add(this.barButtonItemBA);
            this.appMenu.ItemLinks.Add(this.barButtonItemHB);
            this.appMenu.ItemLinks.Add(this.iExit);
            this.appMenu.ItemLinks.Add(this.iProjektAnlegen);
            this.appMenu.ItemLinks.Add(this.iProjektSpeichern);
            this.appMenu.ItemLinks.Add(this.iProjektSpeichernUnter);
            this.appMenu.ItemLinks.Add(this.barButtonItem_OTHER);
            this.appMenu.ItemLinks.Add(this.barButtonItem1);
            this.appMenu.ItemLinks.Add(this.barButtonItem2);
            this.appMenu.ItemLinks.Add(this.barButtonItem3);
            this.appMenu.ItemLinks.Add(this.barButtonItem_TEXTTEST);
            this.appMenu.ItemLinks.Add(this.barButtonItem4);
            this.appMenu.ItemLinks.Add(this.barButtonItem5);
            this.appMenu.ItemLinks.Add(this.barButtonItem6);
            this.appMenu.ItemLinks.Add(this.barButtonItem7);
            this.appMenu.Ribbon = this.ribbonControl;
            this.appMenu.ShowRightPane = true;
            // popupMenuDrucken
            this.popupMenuDrucken.Name = "popupMenuDrucken";
            this.popupMenuDrucken.Ribbon = this.ribbonControl;
            // dockManagerMain
            this.dockManagerMain.Form = this;
            this.dockManagerMain.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1,
            this.dockPanelRight,
            this.dockPanelProjectExplorer});
            this.dockManagerMain.MenuManager = this.barManager1;
            this.dockManagerMain.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelLeft});
            this.dockManagerMain.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockManagerMain.Sizing += new DevExpress.XtraBars.Docking.SizingEventHandler(this.dockManagerMain_Sizing);
            // dockPanel1
            this.dockPanel1.Appearance.BackColor = System.Drawing.Color.Red;
            this.dockPanel1.Appearance.Options.UseBackColor = true;
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanel1.ID = new System.Guid("31ee323f-33f8-4375-8c05-06b8c154ed29");
            resources.ApplyResources(this.dockPanel1, "dockPanel1");
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanel1.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanel1.SavedIndex = 2;
            this.dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // dockPanel1_Container
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // dockPanelRight
            this.dockPanelRight.Controls.Add(this.dockPanelRight_Container);
            this.dockPanelRight.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelRight.FloatSize = new System.Drawing.Size(400, 200);
            this.dockPanelRight.ID = new System.Guid("cd30bf4c-ac7d-4dcd-8692-daca36a39f82");
            resources.ApplyResources(this.dockPanelRight, "dockPanelRight");
            this.dockPanelRight.Options.ShowCloseButton = false;
            this.dockPanelRight.OriginalSize = new System.Drawing.Size(375, 200);
            this.dockPanelRight.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelRight.SavedIndex = 0;
            this.dockPanelRight.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockPanelRight.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.dockPanelRight_VisibilityChanged);
            // dockPanelRight_Container
            resources.ApplyResources(this.dockPanelRight_Container, "dockPanelRight_Container");
            this.dockPanelRight_Container.Name = "dockPanelRight_Container";
            // dockPanelProjectExplorer
            this.dockPanelProjectExplorer.Controls.Add(this.dockPanel2_Container);
            this.dockPanelProjectExplorer.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            this.dockPanelProjectExplorer.FloatLocation = new System.Drawing.Point(516, 321);
            this.dockPanelProjectExplorer.FloatSize = new System.Drawing.Size(255, 340);
            this.dockPanelProjectExplorer.ID = new System.Guid("396a65a6-9a1c-462e-88ef-adcfcc46968d");
            resources.ApplyResources(this.dockPanelProjectExplorer, "dockPanelProjectExplorer");
            this.dockPanelProjectExplorer.Name = "dockPanelProjectExplorer";
            this.dockPanelProjectExplorer.Options.ShowMaximizeButton = false;
            this.dockPanelProjectExplorer.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanelProjectExplorer.SavedIndex = 1;
            this.dockPanelProjectExplorer.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockPanelProjectExplorer.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.dockPanelProjectExplorer_ClosingPanel);
            // dockPanel2_Container
            resources.ApplyResources(this.dockPanel2_Container, "dockPanel2_Container");
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            // barManager1
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManagerMain;
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 7;
            this.barManager1.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.barManager1_HighlightedLinkChanged);
            // barDockControlTop
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // barDockControlBottom
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // barDockControlLeft
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // barDockControlRight
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // dockPanelLeft
            this.dockPanelLeft.Controls.Add(this.dockPanelLeft_Container);
            this.dockPanelLeft.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelLeft.DockVertical = DevExpress.Utils.DefaultBoolean.True;
            this.dockPanelLeft.ID = new System.Guid("958378f2-60be-43bf-9fde-ae6f19bdfd08");
            resources.ApplyResources(this.dockPanelLeft, "dockPanelLeft");
            this.dockPanelLeft.Name = "dockPanelLeft";
            this.dockPanelLeft.OriginalSize = new System.Drawing.Size(322, 523);
            this.dockPanelLeft.Options.ShowCloseButton = false;
            // dockPanelLeft_Container
            resources.ApplyResources(this.dockPanelLeft_Container, "dockPanelLeft_Container");
            this.dockPanelLeft_Container.Name = "dockPanelLeft_Container";
            // xctrlMainView
            resources.ApplyResources(this.xctrlMainView, "xctrlMainView");
            this.xctrlMainView.Name = "xctrlMainView";
            // popupMenu1
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.ribbonControl;
            // customAlertControl1
            this.customAlertControl1.AllowHotTrack = false;
            this.customAlertControl1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font63")));
            this.customAlertControl1.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.customAlertControl1.AppearanceCaption.Options.UseFont = true;
            this.customAlertControl1.AppearanceCaption.Options.UseForeColor = true;
            this.customAlertControl1.AppearanceText.ForeColor = System.Drawing.Color.White;
            this.customAlertControl1.AppearanceText.Options.UseFont = true;
            this.customAlertControl1.AppearanceText.Options.UseForeColor = true;
            this.customAlertControl1.AutoFormDelay = 5000;
            this.customAlertControl1.AutoHeight = true;
            this.customAlertControl1.FormDisplaySpeed = DevExpress.XtraBars.Alerter.AlertFormDisplaySpeed.Slowest;
            this.customAlertControl1.FormLocation = DevExpress.XtraBars.Alerter.AlertFormLocation.TopRight;
            this.customAlertControl1.FormMaxCount = 3;
            this.customAlertControl1.BeforeFormShow += new DevExpress.XtraBars.Alerter.AlertFormEventHandler(this.customAlertControl1_BeforeFormShow);
            this.customAlertControl1.FormLoad += new DevExpress.XtraBars.Alerter.AlertFormLoadEventHandler(this.customAlertControl1_FormLoad);
            this.customAlertControl1.FormClosing += new DevExpress.XtraBars.Alerter.AlertFormClosingEventHandler(this.customAlertControl1_FormClosing);
            this.customAlertControl1.GetDesiredAlertFormWidth += new DevExpress.XtraBars.Alerter.GetDesiredFormWidthEventHandler(this.customAlertControl1_GetDesiredAlertFormWidth);
            // defaultBarAndDockingController1
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.ApplicationButton.Hovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font64")));
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.ApplicationButton.Hovered.Options.UseFont = true;
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.ApplicationButton.Normal.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font65")));
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.ApplicationButton.Normal.Options.UseFont = true;
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.ApplicationButton.Pressed.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font66")));
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.ApplicationButton.Pressed.Options.UseFont = true;
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.Gallery.GroupCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font67")));
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.Gallery.GroupCaption.Options.UseFont = true;
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageCategory.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font68")));
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageCategory.ForeColor = System.Drawing.Color.White;
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageCategory.Options.UseFont = true;
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageCategory.Options.UseForeColor = true;
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageGroupCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font69")));
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageGroupCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(55)))));
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageGroupCaption.Options.UseFont = true;
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageGroupCaption.Options.UseForeColor = true;
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageHeader.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font70")));
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageHeader.Options.UseFont = true;
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageHeaderHovered.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font71")));
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageHeaderHovered.Options.UseFont = true;
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageHeaderSelected.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font72")));
            this.defaultBarAndDockingController1.Controller.AppearancesRibbon.PageHeaderSelected.Options.UseFont = true;
            this.defaultBarAndDockingController1.Controller.PropertiesRibbon.DefaultGlyphSize = 20;
            // barButtonItemProjektSpeichern_
            resources.ApplyResources(this.barButtonItemProjektSpeichern_, "barButtonItemProjektSpeichern_");
            this.barButtonItemProjektSpeichern_.Id = 1;
            this.barButtonItemProjektSpeichern_.Name = "barButtonItemProjektSpeichern_";
            this.barButtonItemProjektSpeichern_.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemProjektSpeichern_ItemClick);
            // flyoutPanelSymbole
            this.flyoutPanelSymbole.Controls.Add(this.flyoutPanelControl2);
            resources.ApplyResources(this.flyoutPanelSymbole, "flyoutPanelSymbole");
            this.flyoutPanelSymbole.Name = "flyoutPanelSymbole";
            this.flyoutPanelSymbole.OptionsButtonPanel.ShowButtonPanel = true;
            this.flyoutPanelSymbole.OwnerControl = this.ribbonControl;
            // flyoutPanelControl2
            this.flyoutPanelControl2.Controls.Add(this.layoutControl2);
            resources.ApplyResources(this.flyoutPanelControl2, "flyoutPanelControl2");
            this.flyoutPanelControl2.FlyoutPanel = this.flyoutPanelSymbole;
            this.flyoutPanelControl2.Name = "flyoutPanelControl2";
            // layoutControl2
            this.layoutControl2.Controls.Add(this.comboBoxEdit2);
            this.layoutControl2.Controls.Add(this.comboBoxEdit1);
            resources.ApplyResources(this.layoutControl2, "layoutControl2");
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup1;
            // comboBoxEdit2
            resources.ApplyResources(this.comboBoxEdit2, "comboBoxEdit2");
            this.comboBoxEdit2.MenuManager = this.ribbonControl;
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit2.Properties.Buttons"))))});
            this.comboBoxEdit2.StyleController = this.layoutControl2;
            // comboBoxEdit1
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.MenuManager = this.ribbonControl;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.StyleController = this.layoutControl2;
            // layoutControlGroup1
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(366, 108);
            this.layoutControlGroup1.TextVisible = false;
            // layoutControlItem1
            this.layoutControlItem1.Control = this.comboBoxEdit1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(360, 24);
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.TextSize = new System.Drawing.Size(40, 13);
            // layoutControlItem2
            this.layoutControlItem2.Control = this.comboBoxEdit2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(360, 78);
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.TextSize = new System.Drawing.Size(40, 13);
            // ribbonPage2
            this.ribbonPage2.Name = "ribbonPage2";
            resources.ApplyResources(this.ribbonPage2, "ribbonPage2");
            // ribbonPage4
            this.ribbonPage4.Name = "ribbonPage4";
            resources.ApplyResources(this.ribbonPage4, "ribbonPage4");
            // MainForm
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flyoutPanelSymbole);
            this.Controls.Add(this.xctrlMainView);
            this.Controls.Add(this.dockPanelLeft);
            this.Controls.Add(this.ribbonControl);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.Opacity = 0D;
            this.Ribbon = this.ribbonControl;
            this.StatusBar = this.ribbonStatusBar;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.galleryDropDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPunktgruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditHilfspunkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxPunktfilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAlignment1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxModule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDrucken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerMain)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanelRight.ResumeLayout(false);
            this.dockPanelProjectExplorer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.dockPanelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultBarAndDockingController1.Controller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelSymbole)).EndInit();
            this.flyoutPanelSymbole.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flyoutPanelControl2)).EndInit();
            this.flyoutPanelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
