namespace syviLix
{
    partial class FormViewer
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, (System.Type)null, true, true);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewer));
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_ImportPointFile = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Line_NewLine = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Line_EditLine = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Line_AddPoint = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Line_AddSegmentPoint = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Line_MovePoint = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Line_DeletePoint = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Line_DeleteLine = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Point_NewPoint = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Point_MovePoint = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Point_DeletePoint = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Test_DeactivateGroup = new DevExpress.XtraBars.BarButtonItem();
            barStaticItem_Text = new DevExpress.XtraBars.BarStaticItem();
            barButtonItem_AllPoints = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_AddAxis = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_AllLines = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_MeasureDistance = new DevExpress.XtraBars.BarButtonItem();
            barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            barButtonItem_AllVisible = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_CropView = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_FillupPixel = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_zoomAll = new DevExpress.XtraBars.BarButtonItem();
            barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            barButtonItem_vonOben = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem__vonLinks = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_vonRechts = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_vonVorne = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_vonHinten = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemSW = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemSO = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemNW = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemNO = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_ColorByheight = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_ColorByIntensity = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_ClearHeightColor = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_ResetFilter = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_NewWindow = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_NewProject = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_OpenProject = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Save = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_AusduennenBereichPolygon = new DevExpress.XtraBars.BarButtonItem();
            barEditItem_AreaSelect = new DevExpress.XtraBars.BarEditItem();
            repositoryItemComboBoxAreaSelect = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            barButtonItem_AusduennenBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_AusduennenMovePoints = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_AusduennenBereichLoeschen = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_AusduennenRemovePoints = new DevExpress.XtraBars.BarButtonItem();
            barCheckItem_VISIBILITY_POINTS = new DevExpress.XtraBars.BarCheckItem();
            barCheckItem_VISIBILITY_LINES = new DevExpress.XtraBars.BarCheckItem();
            barCheckItem_VISIBILITY_AREAS = new DevExpress.XtraBars.BarCheckItem();
            barButtonItem_AusduennenBereichUmbenennen = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Pointclouds = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_ImportFile_Einpassen_Baustellenmanager = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Point_DeleteAll = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_AusduennenBereichAlles = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_AusduennenPolygonBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_ImportFile_Einpassen_Punktwolke = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_querprofil_anlegen = new DevExpress.XtraBars.BarButtonItem();
            barEditItem_AxisSelect = new DevExpress.XtraBars.BarEditItem();
            repositoryItemComboBox_AxisSelect = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            barButtonItem_AchseBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_AchseLoeschen = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_ImportTriangleFile = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Triangulieren = new DevExpress.XtraBars.BarButtonItem();
            barCheckItem_VISIBILITY_TRIANGLES = new DevExpress.XtraBars.BarCheckItem();
            barButtonItemHoehenVergleich = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemKontrollSchnitt = new DevExpress.XtraBars.BarButtonItem();
            barCheckItem_VISIBILITY_RENDERING = new DevExpress.XtraBars.BarCheckItem();
            barButtonItemKontrollSchnitt3D = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_ANSICHTSFENSTER = new DevExpress.XtraBars.BarButtonItem();
            barEditItem_POINTDISPLAY = new DevExpress.XtraBars.BarEditItem();
            repositoryItemComboBox_POINTDISPLAY = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            barEditItem_POINTSELECTION = new DevExpress.XtraBars.BarEditItem();
            repositoryItemComboBox_POINTSELECTION = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            barEditItem_FILTEREDCOLOR = new DevExpress.XtraBars.BarEditItem();
            repositoryItemComboBox_FILTEREDCOLOR = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            barButtonItem_TEST_HISTINTENS = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_COLORTABLE = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_FILTER_HISTOGRAMM = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_COLORTABLE_ASSIGN = new DevExpress.XtraBars.BarButtonItem();
            barEditItem_ControlCutSelect = new DevExpress.XtraBars.BarEditItem();
            repositoryItemComboBox_ControlCutSelect = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            barButtonItem_ControlCutOpen = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_ControlCutDelete = new DevExpress.XtraBars.BarButtonItem();
            ribbonPageCategory1 = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            ribbonPageCategory_Digitalisation = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            ribbonPage_Point = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_PointNew = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup_PointEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup_PointDeletion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPage_Line = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_LineNew = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup_LineEdit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup_LineDeletion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_PointCloudProject = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupStart_Import_Baustellenmanager = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupStart_Point = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupStart_Line = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup_View = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageAusduennen = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_AusduennenBereich = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageProfile = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_AXIS = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageFunktionen = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroupAbgleich = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupControlCut2D = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroupControlCut3D = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPage_Import = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_ImportPoints = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup_ImportTriangles = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPage_FILTER = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_ANWENDEN = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPage_SETTINGS = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_COLORTABLE = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPage_TEST = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_TEST_HISTOGRAMM = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            dockManagerMain = new DevExpress.XtraBars.Docking.DockManager(this.components);
            dockPanel_AxisData = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel_Container_AxisData = new DevExpress.XtraBars.Docking.ControlContainer();
            dockPanel_CloudData = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel_Container_CloudData = new DevExpress.XtraBars.Docking.ControlContainer();
            layoutControl_Graphic = new DevExpress.XtraLayout.LayoutControl();
            graphicPanel_PointCloud = new renreTra.UserInterface.GraphicPanel3D();
            layoutControlGroup_Graphic = new DevExpress.XtraLayout.LayoutControlGroup();
            lci_graphic = new DevExpress.XtraLayout.LayoutControlItem();
            customAlertControl1 = new talneRa.CustomAlertControl(this.components);
            ribbonPage4 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPage_EXPORT = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_LASEXPORT = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            barButtonItem_LASEXPORTDIRECT = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxAreaSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox_AxisSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox_POINTDISPLAY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox_POINTSELECTION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox_FILTEREDCOLOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox_ControlCutSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dockManagerMain)).BeginInit();
            dockPanel_AxisData.SuspendLayout();
            dockPanel_CloudData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl_Graphic)).BeginInit();
            layoutControl_Graphic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Graphic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lci_graphic)).BeginInit();
            SuspendLayout();
            // 
            // splashScreenManager1
            // 
            splashScreenManager1.ClosingDelay = 500;
            // 
            // ribbonControl1
            // 
            ribbonControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Orange;
            ribbonControl1.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(66, 69, 66, 69);
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl1.ExpandCollapseItem, barButtonItem_ImportPointFile, barButtonItem_Line_NewLine, barButtonItem_Line_EditLine, barButtonItem_Line_AddPoint, barButtonItem_Line_AddSegmentPoint, barButtonItem_Line_MovePoint, barButtonItem_Line_DeletePoint, barButtonItem_Line_DeleteLine, barButtonItem_Point_NewPoint, barButtonItem_Point_MovePoint, barButtonItem_Point_DeletePoint, barButtonItem_Test_DeactivateGroup, barStaticItem_Text, barButtonItem_AllPoints, barButtonItem_AddAxis, barButtonItem_AllLines, barButtonItem_MeasureDistance, barSubItem1, barButtonItem_zoomAll, barSubItem2, barButtonItem_vonOben, barButtonItem__vonLinks, barButtonItem_vonRechts, barButtonItem_vonVorne, barButtonItem_vonHinten, barButtonItemSW, barButtonItemSO, barButtonItemNW, barButtonItemNO, barButtonItem_AllVisible, barButtonItem_CropView, barButtonItem_FillupPixel, barButtonItem_ColorByheight, barButtonItem_ClearHeightColor, barButtonItem_NewProject, barButtonItem_OpenProject, barButtonItem_Save, barButtonItem_AusduennenBereichPolygon, barEditItem_AreaSelect, barButtonItem_AusduennenBearbeiten, barButtonItem_AusduennenMovePoints, barButtonItem_AusduennenBereichLoeschen, barButtonItem_AusduennenRemovePoints, barCheckItem_VISIBILITY_POINTS, barCheckItem_VISIBILITY_LINES, barCheckItem_VISIBILITY_AREAS, barButtonItem_AusduennenBereichUmbenennen, barButtonItem_Pointclouds, barButtonItem_ImportFile_Einpassen_Baustellenmanager, barButtonItem_Point_DeleteAll, barButtonItem_AusduennenBereichAlles, barButtonItem_AusduennenPolygonBearbeiten, barButtonItem_ImportFile_Einpassen_Punktwolke, barButtonItem_querprofil_anlegen, barEditItem_AxisSelect, barButtonItem_AchseBearbeiten, barButtonItem_AchseLoeschen, barButtonItem_ImportTriangleFile, barButtonItem_Triangulieren, barCheckItem_VISIBILITY_TRIANGLES, barButtonItemHoehenVergleich, barButtonItemKontrollSchnitt, barCheckItem_VISIBILITY_RENDERING, barButtonItemKontrollSchnitt3D, barButtonItem_ANSICHTSFENSTER, barButtonItem_ColorByIntensity, barEditItem_POINTDISPLAY, barEditItem_POINTSELECTION, barButtonItem_ResetFilter, barEditItem_FILTEREDCOLOR, barButtonItem_TEST_HISTINTENS, barButtonItem_COLORTABLE, barButtonItem_FILTER_HISTOGRAMM, barButtonItem_COLORTABLE_ASSIGN, barButtonItem_NewWindow, barButtonItem_LASEXPORTDIRECT, barEditItem_ControlCutSelect, barButtonItem_ControlCutOpen, barButtonItem_ControlCutDelete });
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            ribbonControl1.MaxItemId = 89;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.OptionsMenuMinWidth = 721;
            ribbonControl1.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] { ribbonPageCategory1, ribbonPageCategory_Digitalisation });
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPageStart, ribbonPageAusduennen, ribbonPageProfile, ribbonPageFunktionen, ribbonPage_Import, ribbonPage_FILTER, ribbonPage_SETTINGS, ribbonPage_TEST, ribbonPage_EXPORT });
            ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBoxAreaSelect, repositoryItemComboBox_AxisSelect, repositoryItemComboBox_POINTDISPLAY, repositoryItemComboBox_POINTSELECTION, repositoryItemComboBox_FILTEREDCOLOR, repositoryItemComboBox1, repositoryItemComboBox_ControlCutSelect });
            ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new System.Drawing.Size(3342, 231);
            ribbonControl1.StatusBar = ribbonStatusBar1;
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonItem_ImportPointFile
            // 
            barButtonItem_ImportPointFile.Caption = "Import-Assistent";
            barButtonItem_ImportPointFile.Id = 1;
            barButtonItem_ImportPointFile.ImageOptions.ImageUri.Uri = "New;GrayScaled";
            barButtonItem_ImportPointFile.Name = "barButtonItem_ImportPointFile";
            barButtonItem_ImportPointFile.ItemClick += barButtonItem_ImportPointFile_ItemClick;
            // 
            // barButtonItem_Line_NewLine
            // 
            barButtonItem_Line_NewLine.Caption = "neu erfassen";
            barButtonItem_Line_NewLine.Id = 2;
            barButtonItem_Line_NewLine.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_NewLine.ImageOptions.Image");
            barButtonItem_Line_NewLine.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_NewLine.ImageOptions.LargeImage");
            barButtonItem_Line_NewLine.Name = "barButtonItem_Line_NewLine";
            barButtonItem_Line_NewLine.ItemClick += barButtonItem_Line_NewLine_ItemClick;
            // 
            // barButtonItem_Line_EditLine
            // 
            barButtonItem_Line_EditLine.Caption = "bearbeiten";
            barButtonItem_Line_EditLine.Id = 3;
            barButtonItem_Line_EditLine.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_EditLine.ImageOptions.Image");
            barButtonItem_Line_EditLine.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_EditLine.ImageOptions.LargeImage");
            barButtonItem_Line_EditLine.Name = "barButtonItem_Line_EditLine";
            barButtonItem_Line_EditLine.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barButtonItem_Line_EditLine.ItemClick += barButtonItem_Line_EditLine_ItemClick;
            // 
            // barButtonItem_Line_AddPoint
            // 
            barButtonItem_Line_AddPoint.Caption = "Punkte hinzufügen";
            barButtonItem_Line_AddPoint.Id = 4;
            barButtonItem_Line_AddPoint.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_AddPoint.ImageOptions.Image");
            barButtonItem_Line_AddPoint.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_AddPoint.ImageOptions.LargeImage");
            barButtonItem_Line_AddPoint.Name = "barButtonItem_Line_AddPoint";
            barButtonItem_Line_AddPoint.ItemClick += barButtonItem_Line_AddPoint_ItemClick;
            // 
            // barButtonItem_Line_AddSegmentPoint
            // 
            barButtonItem_Line_AddSegmentPoint.Caption = "im Segment einfügen";
            barButtonItem_Line_AddSegmentPoint.Id = 5;
            barButtonItem_Line_AddSegmentPoint.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_AddSegmentPoint.ImageOptions.Image");
            barButtonItem_Line_AddSegmentPoint.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_AddSegmentPoint.ImageOptions.LargeImage");
            barButtonItem_Line_AddSegmentPoint.Name = "barButtonItem_Line_AddSegmentPoint";
            barButtonItem_Line_AddSegmentPoint.ItemClick += barButtonItem_Line_AddSegmentPoint_ItemClick;
            // 
            // barButtonItem_Line_MovePoint
            // 
            barButtonItem_Line_MovePoint.Caption = "Stützpunkt verschieben";
            barButtonItem_Line_MovePoint.Id = 6;
            barButtonItem_Line_MovePoint.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_MovePoint.ImageOptions.Image");
            barButtonItem_Line_MovePoint.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_MovePoint.ImageOptions.LargeImage");
            barButtonItem_Line_MovePoint.Name = "barButtonItem_Line_MovePoint";
            barButtonItem_Line_MovePoint.ItemClick += barButtonItem_Line_MovePoint_ItemClick;
            // 
            // barButtonItem_Line_DeletePoint
            // 
            barButtonItem_Line_DeletePoint.Caption = "Stützpunkt löschen";
            barButtonItem_Line_DeletePoint.Id = 7;
            barButtonItem_Line_DeletePoint.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_DeletePoint.ImageOptions.Image");
            barButtonItem_Line_DeletePoint.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_DeletePoint.ImageOptions.LargeImage");
            barButtonItem_Line_DeletePoint.Name = "barButtonItem_Line_DeletePoint";
            barButtonItem_Line_DeletePoint.ItemClick += barButtonItem_Line_DeletePoint_ItemClick;
            // 
            // barButtonItem_Line_DeleteLine
            // 
            barButtonItem_Line_DeleteLine.Caption = "Linie löschen";
            barButtonItem_Line_DeleteLine.Id = 8;
            barButtonItem_Line_DeleteLine.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_DeleteLine.ImageOptions.Image");
            barButtonItem_Line_DeleteLine.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_Line_DeleteLine.ImageOptions.LargeImage");
            barButtonItem_Line_DeleteLine.Name = "barButtonItem_Line_DeleteLine";
            barButtonItem_Line_DeleteLine.ItemClick += barButtonItem_Line_DeleteLine_ItemClick;
            // 
            // barButtonItem_Point_NewPoint
            // 
            barButtonItem_Point_NewPoint.Caption = "neu erfassen";
            barButtonItem_Point_NewPoint.Id = 9;
            barButtonItem_Point_NewPoint.ImageOptions.ImageUri.Uri = "AddItem;GrayScaled";
            barButtonItem_Point_NewPoint.Name = "barButtonItem_Point_NewPoint";
            barButtonItem_Point_NewPoint.ItemClick += barButtonItem_Point_NewPoint_ItemClick;
            // 
            // barButtonItem_Point_MovePoint
            // 
            barButtonItem_Point_MovePoint.Caption = "verschieben";
            barButtonItem_Point_MovePoint.Id = 10;
            barButtonItem_Point_MovePoint.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Point_MovePoint.ImageOptions.SvgImage");
            barButtonItem_Point_MovePoint.Name = "barButtonItem_Point_MovePoint";
            barButtonItem_Point_MovePoint.ItemClick += barButtonItem_Point_MovePoint_ItemClick;
            // 
            // barButtonItem_Point_DeletePoint
            // 
            barButtonItem_Point_DeletePoint.Caption = "Punkt löschen";
            barButtonItem_Point_DeletePoint.Id = 11;
            barButtonItem_Point_DeletePoint.ImageOptions.ImageUri.Uri = "Cancel;GrayScaled";
            barButtonItem_Point_DeletePoint.Name = "barButtonItem_Point_DeletePoint";
            barButtonItem_Point_DeletePoint.ItemClick += barButtonItem_Point_DeletePoint_ItemClick;
            // 
            // barButtonItem_Test_DeactivateGroup
            // 
            barButtonItem_Test_DeactivateGroup.Caption = "Seite unsichtbar schalten";
            barButtonItem_Test_DeactivateGroup.Id = 13;
            barButtonItem_Test_DeactivateGroup.Name = "barButtonItem_Test_DeactivateGroup";
            barButtonItem_Test_DeactivateGroup.ItemClick += barButtonItem_Test_DeactivateGroup_ItemClick;
            // 
            // barStaticItem_Text
            // 
            barStaticItem_Text.Caption = " © GARVOTOR-Ixtazo 2025";
            barStaticItem_Text.Id = 16;
            barStaticItem_Text.Name = "barStaticItem_Text";
            // 
            // barButtonItem_AllPoints
            // 
            barButtonItem_AllPoints.Caption = "Punktübersicht";
            barButtonItem_AllPoints.Id = 18;
            barButtonItem_AllPoints.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_AllPoints.ImageOptions.Image");
            barButtonItem_AllPoints.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_AllPoints.ImageOptions.LargeImage");
            barButtonItem_AllPoints.Name = "barButtonItem_AllPoints";
            barButtonItem_AllPoints.ItemClick += barButtonItem_AllPoints_ItemClick;
            // 
            // barButtonItem_AddAxis
            // 
            barButtonItem_AddAxis.Caption = "Linien im Schnitt";
            barButtonItem_AddAxis.Id = 19;
            barButtonItem_AddAxis.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_AddAxis.ImageOptions.Image");
            barButtonItem_AddAxis.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_AddAxis.ImageOptions.LargeImage");
            barButtonItem_AddAxis.Name = "barButtonItem_AddAxis";
            barButtonItem_AddAxis.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barButtonItem_AddAxis.ItemClick += barButtonItem_AddAxis_ItemClick;
            // 
            // barButtonItem_AllLines
            // 
            barButtonItem_AllLines.Caption = "Linienübersicht";
            barButtonItem_AllLines.Id = 20;
            barButtonItem_AllLines.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_AllLines.ImageOptions.Image");
            barButtonItem_AllLines.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_AllLines.ImageOptions.LargeImage");
            barButtonItem_AllLines.Name = "barButtonItem_AllLines";
            barButtonItem_AllLines.ItemClick += barButtonItem_AllLines_ItemClick;
            // 
            // barButtonItem_MeasureDistance
            // 
            barButtonItem_MeasureDistance.Caption = "Abstand";
            barButtonItem_MeasureDistance.Id = 21;
            barButtonItem_MeasureDistance.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_MeasureDistance.ImageOptions.Image");
            barButtonItem_MeasureDistance.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_MeasureDistance.ImageOptions.LargeImage");
            barButtonItem_MeasureDistance.Name = "barButtonItem_MeasureDistance";
            barButtonItem_MeasureDistance.ItemClick += barButtonItem_MeasureDistance_ItemClick;
            // 
            // barSubItem1
            // 
            barSubItem1.Caption = "Grafik";
            barSubItem1.Id = 23;
            barSubItem1.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItem1.ImageOptions.Image");
            barSubItem1.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barSubItem1.ImageOptions.LargeImage");
            barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_AllVisible), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_CropView), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_FillupPixel), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_zoomAll), new DevExpress.XtraBars.LinkPersistInfo(barSubItem2), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_ColorByheight), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_ColorByIntensity), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_ClearHeightColor), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_ResetFilter), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_NewWindow) });
            barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem_AllVisible
            // 
            barButtonItem_AllVisible.Caption = "zurücksetzen/ alles anzeigen";
            barButtonItem_AllVisible.Id = 35;
            barButtonItem_AllVisible.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_AllVisible.ImageOptions.Image");
            barButtonItem_AllVisible.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_AllVisible.ImageOptions.LargeImage");
            barButtonItem_AllVisible.Name = "barButtonItem_AllVisible";
            barButtonItem_AllVisible.ItemClick += barButtonItem1_AllVisible_ItemClick;
            // 
            // barButtonItem_CropView
            // 
            barButtonItem_CropView.Caption = "auf sichtbaren Berech beschränken";
            barButtonItem_CropView.Id = 36;
            barButtonItem_CropView.Name = "barButtonItem_CropView";
            barButtonItem_CropView.ItemClick += barButtonItem_CropView_ItemClick;
            // 
            // barButtonItem_FillupPixel
            // 
            barButtonItem_FillupPixel.Caption = "leere Pixel auffüllen";
            barButtonItem_FillupPixel.Id = 37;
            barButtonItem_FillupPixel.Name = "barButtonItem_FillupPixel";
            barButtonItem_FillupPixel.ItemClick += barButtonItem_FillupPixel_ItemClick;
            // 
            // barButtonItem_zoomAll
            // 
            barButtonItem_zoomAll.Caption = "zoom Alles";
            barButtonItem_zoomAll.Id = 24;
            barButtonItem_zoomAll.Name = "barButtonItem_zoomAll";
            barButtonItem_zoomAll.ItemClick += barButtonItem_zoomAll_ItemClick;
            // 
            // barSubItem2
            // 
            barSubItem2.Caption = "Ansichtsrichtung";
            barSubItem2.Id = 25;
            barSubItem2.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barSubItem2.ImageOptions.Image");
            barSubItem2.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barSubItem2.ImageOptions.LargeImage");
            barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_vonOben), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem__vonLinks), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_vonRechts), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_vonVorne), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_vonHinten), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemSW), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemSO), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemNW), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemNO) });
            barSubItem2.Name = "barSubItem2";
            // 
            // barButtonItem_vonOben
            // 
            barButtonItem_vonOben.Caption = "von oben";
            barButtonItem_vonOben.Id = 26;
            barButtonItem_vonOben.Name = "barButtonItem_vonOben";
            barButtonItem_vonOben.ItemClick += barButtonItem_vonOben_ItemClick;
            // 
            // barButtonItem__vonLinks
            // 
            barButtonItem__vonLinks.Caption = "von links";
            barButtonItem__vonLinks.Id = 27;
            barButtonItem__vonLinks.Name = "barButtonItem__vonLinks";
            barButtonItem__vonLinks.ItemClick += barButtonItem__vonLinks_ItemClick;
            // 
            // barButtonItem_vonRechts
            // 
            barButtonItem_vonRechts.Caption = "von rechts";
            barButtonItem_vonRechts.Id = 28;
            barButtonItem_vonRechts.Name = "barButtonItem_vonRechts";
            barButtonItem_vonRechts.ItemClick += barButtonItem_vonRechts_ItemClick;
            // 
            // barButtonItem_vonVorne
            // 
            barButtonItem_vonVorne.Caption = "von vorne";
            barButtonItem_vonVorne.Id = 29;
            barButtonItem_vonVorne.Name = "barButtonItem_vonVorne";
            barButtonItem_vonVorne.ItemClick += barButtonItem_vonVorne_ItemClick;
            // 
            // barButtonItem_vonHinten
            // 
            barButtonItem_vonHinten.Caption = "von hinten";
            barButtonItem_vonHinten.Id = 30;
            barButtonItem_vonHinten.Name = "barButtonItem_vonHinten";
            barButtonItem_vonHinten.ItemClick += barButtonItem_vonHinten_ItemClick;
            // 
            // barButtonItemSW
            // 
            barButtonItemSW.Caption = "SW";
            barButtonItemSW.Id = 31;
            barButtonItemSW.Name = "barButtonItemSW";
            barButtonItemSW.ItemClick += barButtonItemSW_ItemClick;
            // 
            // barButtonItemSO
            // 
            barButtonItemSO.Caption = "SO";
            barButtonItemSO.Id = 32;
            barButtonItemSO.Name = "barButtonItemSO";
            barButtonItemSO.ItemClick += barButtonItemSO_ItemClick;
            // 
            // barButtonItemNW
            // 
            barButtonItemNW.Caption = "NW";
            barButtonItemNW.Id = 33;
            barButtonItemNW.Name = "barButtonItemNW";
            barButtonItemNW.ItemClick += barButtonItemNW_ItemClick;
            // 
            // barButtonItemNO
            // 
            barButtonItemNO.Caption = "NO";
            barButtonItemNO.Id = 34;
            barButtonItemNO.Name = "barButtonItemNO";
            barButtonItemNO.ItemClick += barButtonItemNO_ItemClick;
            // 
            // barButtonItem_ColorByheight
            // 
            barButtonItem_ColorByheight.Caption = "Farbe nach Höhe";
            barButtonItem_ColorByheight.Id = 38;
            barButtonItem_ColorByheight.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_ColorByheight.ImageOptions.Image");
            barButtonItem_ColorByheight.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_ColorByheight.ImageOptions.LargeImage");
            barButtonItem_ColorByheight.Name = "barButtonItem_ColorByheight";
            barButtonItem_ColorByheight.ItemClick += barButtonItem_ColorByheight_ItemClick;
            // 
            // barButtonItem_ColorByIntensity
            // 
            barButtonItem_ColorByIntensity.Caption = "Farbe nach Intensität";
            barButtonItem_ColorByIntensity.Id = 74;
            barButtonItem_ColorByIntensity.Name = "barButtonItem_ColorByIntensity";
            barButtonItem_ColorByIntensity.ItemClick += barButtonItem_ColorByIntensity_ItemClick;
            // 
            // barButtonItem_ClearHeightColor
            // 
            barButtonItem_ClearHeightColor.Caption = "Farbe zurücksetzen";
            barButtonItem_ClearHeightColor.Id = 39;
            barButtonItem_ClearHeightColor.Name = "barButtonItem_ClearHeightColor";
            barButtonItem_ClearHeightColor.ItemClick += barButtonItem_ClearHeightColor_ItemClick;
            // 
            // barButtonItem_ResetFilter
            // 
            barButtonItem_ResetFilter.Caption = "Filterung zurücksetzen";
            barButtonItem_ResetFilter.Id = 77;
            barButtonItem_ResetFilter.Name = "barButtonItem_ResetFilter";
            barButtonItem_ResetFilter.ItemClick += barButtonItem_ResetFilter_ItemClick;
            // 
            // barButtonItem_NewWindow
            // 
            barButtonItem_NewWindow.Caption = "neues Ansichtsfenster";
            barButtonItem_NewWindow.Id = 85;
            barButtonItem_NewWindow.Name = "barButtonItem_NewWindow";
            barButtonItem_NewWindow.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barButtonItem_NewWindow.ItemClick += barButtonItem_NewWindow_ItemClick;
            // 
            // barButtonItem_NewProject
            // 
            barButtonItem_NewProject.Caption = "Neu";
            barButtonItem_NewProject.Id = 40;
            barButtonItem_NewProject.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_NewProject.ImageOptions.Image");
            barButtonItem_NewProject.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_NewProject.ImageOptions.LargeImage");
            barButtonItem_NewProject.Name = "barButtonItem_NewProject";
            barButtonItem_NewProject.ItemClick += barButtonItem_NewProject_ItemClick;
            // 
            // barButtonItem_OpenProject
            // 
            barButtonItem_OpenProject.Caption = "Öffnen";
            barButtonItem_OpenProject.Id = 41;
            barButtonItem_OpenProject.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_OpenProject.ImageOptions.Image");
            barButtonItem_OpenProject.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_OpenProject.ImageOptions.LargeImage");
            barButtonItem_OpenProject.Name = "barButtonItem_OpenProject";
            barButtonItem_OpenProject.ItemClick += barButtonItem_OpenProject_ItemClick;
            // 
            // barButtonItem_Save
            // 
            barButtonItem_Save.Caption = "Speichern";
            barButtonItem_Save.Id = 42;
            barButtonItem_Save.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_Save.ImageOptions.Image");
            barButtonItem_Save.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_Save.ImageOptions.LargeImage");
            barButtonItem_Save.Name = "barButtonItem_Save";
            barButtonItem_Save.ItemClick += barButtonItem_Save_ItemClick;
            // 
            // barButtonItem_AusduennenBereichPolygon
            // 
            barButtonItem_AusduennenBereichPolygon.Caption = "Bereich anlegen mit Polygon";
            barButtonItem_AusduennenBereichPolygon.Id = 43;
            barButtonItem_AusduennenBereichPolygon.Name = "barButtonItem_AusduennenBereichPolygon";
            barButtonItem_AusduennenBereichPolygon.ItemClick += barButtonItem_AusduennenBereichPolygon_ItemClick;
            // 
            // barEditItem_AreaSelect
            // 
            barEditItem_AreaSelect.Caption = "Aktuell: ";
            barEditItem_AreaSelect.Edit = repositoryItemComboBoxAreaSelect;
            barEditItem_AreaSelect.Id = 44;
            barEditItem_AreaSelect.Name = "barEditItem_AreaSelect";
            barEditItem_AreaSelect.EditValueChanged += barEditItem_AreaSelect_EditValueChanged;
            // 
            // repositoryItemComboBoxAreaSelect
            // 
            repositoryItemComboBoxAreaSelect.AutoHeight = false;
            repositoryItemComboBoxAreaSelect.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBoxAreaSelect.Name = "repositoryItemComboBoxAreaSelect";
            repositoryItemComboBoxAreaSelect.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonItem_AusduennenBearbeiten
            // 
            barButtonItem_AusduennenBearbeiten.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            barButtonItem_AusduennenBearbeiten.Caption = "Bereich bearbeiten";
            barButtonItem_AusduennenBearbeiten.Enabled = false;
            barButtonItem_AusduennenBearbeiten.Id = 45;
            barButtonItem_AusduennenBearbeiten.Name = "barButtonItem_AusduennenBearbeiten";
            barButtonItem_AusduennenBearbeiten.ItemClick += barButtonItem_AusduennenBearbeiten_ItemClick;
            // 
            // barButtonItem_AusduennenMovePoints
            // 
            barButtonItem_AusduennenMovePoints.Caption = "Punkte übertragen";
            barButtonItem_AusduennenMovePoints.Enabled = false;
            barButtonItem_AusduennenMovePoints.Id = 46;
            barButtonItem_AusduennenMovePoints.Name = "barButtonItem_AusduennenMovePoints";
            barButtonItem_AusduennenMovePoints.ItemClick += barButtonItem_AusduennenMovePoints_ItemClick;
            // 
            // barButtonItem_AusduennenBereichLoeschen
            // 
            barButtonItem_AusduennenBereichLoeschen.Caption = "Bereich löschen";
            barButtonItem_AusduennenBereichLoeschen.Enabled = false;
            barButtonItem_AusduennenBereichLoeschen.Id = 47;
            barButtonItem_AusduennenBereichLoeschen.Name = "barButtonItem_AusduennenBereichLoeschen";
            barButtonItem_AusduennenBereichLoeschen.ItemClick += barButtonItem_AusduennenBereichLoeschen_ItemClick;
            // 
            // barButtonItem_AusduennenRemovePoints
            // 
            barButtonItem_AusduennenRemovePoints.Caption = "Punkte löschen";
            barButtonItem_AusduennenRemovePoints.Enabled = false;
            barButtonItem_AusduennenRemovePoints.Id = 48;
            barButtonItem_AusduennenRemovePoints.Name = "barButtonItem_AusduennenRemovePoints";
            barButtonItem_AusduennenRemovePoints.ItemClick += barButtonItem_AusduennenRemovePoints_ItemClick;
            // 
            // barCheckItem_VISIBILITY_POINTS
            // 
            barCheckItem_VISIBILITY_POINTS.BindableChecked = true;
            barCheckItem_VISIBILITY_POINTS.Caption = "Punkte sichtbar";
            barCheckItem_VISIBILITY_POINTS.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            barCheckItem_VISIBILITY_POINTS.Checked = true;
            barCheckItem_VISIBILITY_POINTS.Id = 49;
            barCheckItem_VISIBILITY_POINTS.Name = "barCheckItem_VISIBILITY_POINTS";
            barCheckItem_VISIBILITY_POINTS.CheckedChanged += barCheckItem_VISIBILITY_POINTS_CheckedChanged;
            // 
            // barCheckItem_VISIBILITY_LINES
            // 
            barCheckItem_VISIBILITY_LINES.BindableChecked = true;
            barCheckItem_VISIBILITY_LINES.Caption = "Linien sichtbar";
            barCheckItem_VISIBILITY_LINES.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            barCheckItem_VISIBILITY_LINES.Checked = true;
            barCheckItem_VISIBILITY_LINES.Id = 51;
            barCheckItem_VISIBILITY_LINES.Name = "barCheckItem_VISIBILITY_LINES";
            barCheckItem_VISIBILITY_LINES.CheckedChanged += barCheckItem_VISIBILITY_LINES_CheckedChanged;
            // 
            // barCheckItem_VISIBILITY_AREAS
            // 
            barCheckItem_VISIBILITY_AREAS.BindableChecked = true;
            barCheckItem_VISIBILITY_AREAS.Caption = "Bereiche sichtbar";
            barCheckItem_VISIBILITY_AREAS.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            barCheckItem_VISIBILITY_AREAS.Checked = true;
            barCheckItem_VISIBILITY_AREAS.Id = 52;
            barCheckItem_VISIBILITY_AREAS.Name = "barCheckItem_VISIBILITY_AREAS";
            barCheckItem_VISIBILITY_AREAS.CheckedChanged += barCheckItem_VISIBILITY_AREAS_CheckedChanged;
            // 
            // barButtonItem_AusduennenBereichUmbenennen
            // 
            barButtonItem_AusduennenBereichUmbenennen.Caption = "Bereich umbenennen";
            barButtonItem_AusduennenBereichUmbenennen.Enabled = false;
            barButtonItem_AusduennenBereichUmbenennen.Id = 53;
            barButtonItem_AusduennenBereichUmbenennen.Name = "barButtonItem_AusduennenBereichUmbenennen";
            barButtonItem_AusduennenBereichUmbenennen.ItemClick += barButtonItem_AusduennenBereichUmbenennen_ItemClick;
            // 
            // barButtonItem_Pointclouds
            // 
            barButtonItem_Pointclouds.Caption = "Punktwolken";
            barButtonItem_Pointclouds.Id = 54;
            barButtonItem_Pointclouds.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem_Pointclouds.ImageOptions.Image");
            barButtonItem_Pointclouds.ImageOptions.LargeImage = (System.Drawing.Image)resources.GetObject("barButtonItem_Pointclouds.ImageOptions.LargeImage");
            barButtonItem_Pointclouds.Name = "barButtonItem_Pointclouds";
            barButtonItem_Pointclouds.ItemClick += barButtonItem_Pointclouds_ItemClick;
            // 
            // barButtonItem_ImportFile_Einpassen_Baustellenmanager
            // 
            barButtonItem_ImportFile_Einpassen_Baustellenmanager.Caption = "mit Einpassen Baustellenmanager";
            barButtonItem_ImportFile_Einpassen_Baustellenmanager.Id = 55;
            barButtonItem_ImportFile_Einpassen_Baustellenmanager.ImageOptions.ImageUri.Uri = "New;GrayScaled";
            barButtonItem_ImportFile_Einpassen_Baustellenmanager.Name = "barButtonItem_ImportFile_Einpassen_Baustellenmanager";
            barButtonItem_ImportFile_Einpassen_Baustellenmanager.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barButtonItem_ImportFile_Einpassen_Baustellenmanager.ItemClick += barButtonItem_ImportFile_Einpassen_Baustellenmanager_ItemClick;
            // 
            // barButtonItem_Point_DeleteAll
            // 
            barButtonItem_Point_DeleteAll.Caption = "alle Punkte löschen";
            barButtonItem_Point_DeleteAll.Id = 56;
            barButtonItem_Point_DeleteAll.ImageOptions.ImageUri.Uri = "Cancel;GrayScaled";
            barButtonItem_Point_DeleteAll.Name = "barButtonItem_Point_DeleteAll";
            barButtonItem_Point_DeleteAll.ItemClick += barButtonItem_Point_DeleteAll_ItemClick;
            // 
            // barButtonItem_AusduennenBereichAlles
            // 
            barButtonItem_AusduennenBereichAlles.Caption = "Bereich über alles";
            barButtonItem_AusduennenBereichAlles.Id = 57;
            barButtonItem_AusduennenBereichAlles.Name = "barButtonItem_AusduennenBereichAlles";
            barButtonItem_AusduennenBereichAlles.ItemClick += barButtonItem_AusduennenBereichAlles_ItemClick;
            // 
            // barButtonItem_AusduennenPolygonBearbeiten
            // 
            barButtonItem_AusduennenPolygonBearbeiten.Caption = "Polygon bearbeiten";
            barButtonItem_AusduennenPolygonBearbeiten.Enabled = false;
            barButtonItem_AusduennenPolygonBearbeiten.Id = 58;
            barButtonItem_AusduennenPolygonBearbeiten.Name = "barButtonItem_AusduennenPolygonBearbeiten";
            barButtonItem_AusduennenPolygonBearbeiten.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barButtonItem_AusduennenPolygonBearbeiten.ItemClick += barButtonItem_AusduennenPolygonBearbeiten_ItemClick;
            // 
            // barButtonItem_ImportFile_Einpassen_Punktwolke
            // 
            barButtonItem_ImportFile_Einpassen_Punktwolke.Caption = "mit Einpassen Punktwolke";
            barButtonItem_ImportFile_Einpassen_Punktwolke.Id = 59;
            barButtonItem_ImportFile_Einpassen_Punktwolke.ImageOptions.ImageUri.Uri = "New;GrayScaled";
            barButtonItem_ImportFile_Einpassen_Punktwolke.Name = "barButtonItem_ImportFile_Einpassen_Punktwolke";
            barButtonItem_ImportFile_Einpassen_Punktwolke.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            barButtonItem_ImportFile_Einpassen_Punktwolke.ItemClick += barButtonItem_ImportFile_Einpassen_Punktwolke_ItemClick;
            // 
            // barButtonItem_querprofil_anlegen
            // 
            barButtonItem_querprofil_anlegen.Caption = "Achse anlegen";
            barButtonItem_querprofil_anlegen.Id = 60;
            barButtonItem_querprofil_anlegen.Name = "barButtonItem_querprofil_anlegen";
            barButtonItem_querprofil_anlegen.ItemClick += barButtonItem_querprofil_anlegen_ItemClick;
            // 
            // barEditItem_AxisSelect
            // 
            barEditItem_AxisSelect.Caption = "Aktuell: ";
            barEditItem_AxisSelect.Edit = repositoryItemComboBox_AxisSelect;
            barEditItem_AxisSelect.Id = 63;
            barEditItem_AxisSelect.Name = "barEditItem_AxisSelect";
            barEditItem_AxisSelect.EditValueChanged += barEditItem_AxisSelect_EditValueChanged;
            // 
            // repositoryItemComboBox_AxisSelect
            // 
            repositoryItemComboBox_AxisSelect.AutoHeight = false;
            repositoryItemComboBox_AxisSelect.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox_AxisSelect.Name = "repositoryItemComboBox_AxisSelect";
            repositoryItemComboBox_AxisSelect.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonItem_AchseBearbeiten
            // 
            barButtonItem_AchseBearbeiten.Caption = "Schnitt öffnen";
            barButtonItem_AchseBearbeiten.Id = 64;
            barButtonItem_AchseBearbeiten.Name = "barButtonItem_AchseBearbeiten";
            barButtonItem_AchseBearbeiten.ItemClick += barButtonItem_AchseBearbeiten_ItemClick;
            // 
            // barButtonItem_AchseLoeschen
            // 
            barButtonItem_AchseLoeschen.Caption = "Achse löschen";
            barButtonItem_AchseLoeschen.Id = 65;
            barButtonItem_AchseLoeschen.Name = "barButtonItem_AchseLoeschen";
            barButtonItem_AchseLoeschen.ItemClick += barButtonItem_AchseLoeschen_ItemClick;
            // 
            // barButtonItem_ImportTriangleFile
            // 
            barButtonItem_ImportTriangleFile.Caption = "Import";
            barButtonItem_ImportTriangleFile.Id = 66;
            barButtonItem_ImportTriangleFile.ImageOptions.ImageUri.Uri = "New;GrayScaled";
            barButtonItem_ImportTriangleFile.Name = "barButtonItem_ImportTriangleFile";
            // 
            // barButtonItem_Triangulieren
            // 
            barButtonItem_Triangulieren.Caption = "Bereich triangulieren";
            barButtonItem_Triangulieren.Enabled = false;
            barButtonItem_Triangulieren.Id = 67;
            barButtonItem_Triangulieren.Name = "barButtonItem_Triangulieren";
            barButtonItem_Triangulieren.ItemClick += barButtonItem_Triangulieren_ItemClick;
            // 
            // barCheckItem_VISIBILITY_TRIANGLES
            // 
            barCheckItem_VISIBILITY_TRIANGLES.Caption = "Triangulationen";
            barCheckItem_VISIBILITY_TRIANGLES.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            barCheckItem_VISIBILITY_TRIANGLES.Id = 68;
            barCheckItem_VISIBILITY_TRIANGLES.Name = "barCheckItem_VISIBILITY_TRIANGLES";
            barCheckItem_VISIBILITY_TRIANGLES.CheckedChanged += barCheckItem_VISIBILITY_TRIANGLES_CheckedChanged;
            // 
            // barButtonItemHoehenVergleich
            // 
            barButtonItemHoehenVergleich.Caption = "Höhenvergleich Soll/Ist";
            barButtonItemHoehenVergleich.Id = 69;
            barButtonItemHoehenVergleich.Name = "barButtonItemHoehenVergleich";
            barButtonItemHoehenVergleich.ItemClick += barButtonItemHoehenVergleich_ItemClick;
            // 
            // barButtonItemKontrollSchnitt
            // 
            barButtonItemKontrollSchnitt.Caption = "Schnitt erzeugen";
            barButtonItemKontrollSchnitt.Id = 70;
            barButtonItemKontrollSchnitt.Name = "barButtonItemKontrollSchnitt";
            barButtonItemKontrollSchnitt.ItemClick += barButtonItemKontrollSchnitt_ItemClick;
            // 
            // barCheckItem_VISIBILITY_RENDERING
            // 
            barCheckItem_VISIBILITY_RENDERING.BindableChecked = true;
            barCheckItem_VISIBILITY_RENDERING.Caption = "Rendering aktiv";
            barCheckItem_VISIBILITY_RENDERING.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            barCheckItem_VISIBILITY_RENDERING.Checked = true;
            barCheckItem_VISIBILITY_RENDERING.Id = 71;
            barCheckItem_VISIBILITY_RENDERING.Name = "barCheckItem_VISIBILITY_RENDERING";
            barCheckItem_VISIBILITY_RENDERING.CheckedChanged += barCheckItem_VISIBILITY_RENDERING_CheckedChanged;
            // 
            // barButtonItemKontrollSchnitt3D
            // 
            barButtonItemKontrollSchnitt3D.Caption = "Kontrollschnitt 3D";
            barButtonItemKontrollSchnitt3D.Id = 72;
            barButtonItemKontrollSchnitt3D.Name = "barButtonItemKontrollSchnitt3D";
            barButtonItemKontrollSchnitt3D.ItemClick += barButtonItemKontrollSchnitt3D_ItemClick;
            // 
            // barButtonItem_ANSICHTSFENSTER
            // 
            barButtonItem_ANSICHTSFENSTER.Caption = "3D-Fenster";
            barButtonItem_ANSICHTSFENSTER.Id = 73;
            barButtonItem_ANSICHTSFENSTER.Name = "barButtonItem_ANSICHTSFENSTER";
            barButtonItem_ANSICHTSFENSTER.ItemClick += barButtonItem_ANSICHTSFENSTER_ItemClick;
            // 
            // barEditItem_POINTDISPLAY
            // 
            barEditItem_POINTDISPLAY.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            barEditItem_POINTDISPLAY.Caption = "   Punktanzeige: ";
            barEditItem_POINTDISPLAY.Edit = repositoryItemComboBox_POINTDISPLAY;
            barEditItem_POINTDISPLAY.EditWidth = 120;
            barEditItem_POINTDISPLAY.Id = 75;
            barEditItem_POINTDISPLAY.Name = "barEditItem_POINTDISPLAY";
            // 
            // repositoryItemComboBox_POINTDISPLAY
            // 
            repositoryItemComboBox_POINTDISPLAY.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            repositoryItemComboBox_POINTDISPLAY.Appearance.Options.UseFont = true;
            repositoryItemComboBox_POINTDISPLAY.Appearance.Options.UseTextOptions = true;
            repositoryItemComboBox_POINTDISPLAY.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            repositoryItemComboBox_POINTDISPLAY.AppearanceDropDown.Options.UseTextOptions = true;
            repositoryItemComboBox_POINTDISPLAY.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            repositoryItemComboBox_POINTDISPLAY.AutoHeight = false;
            repositoryItemComboBox_POINTDISPLAY.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox_POINTDISPLAY.Items.AddRange(new object[] { "alle Punkte", "gefilterte Punkte", "gefilterte Punkte hervorgehoben" });
            repositoryItemComboBox_POINTDISPLAY.Name = "repositoryItemComboBox_POINTDISPLAY";
            repositoryItemComboBox_POINTDISPLAY.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemComboBox_POINTDISPLAY.SelectedIndexChanged += repositoryItemComboBox_POINTDISPLAY_SelectedIndexChanged;
            // 
            // barEditItem_POINTSELECTION
            // 
            barEditItem_POINTSELECTION.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            barEditItem_POINTSELECTION.Caption = "Punktauswahl: ";
            barEditItem_POINTSELECTION.Edit = repositoryItemComboBox_POINTSELECTION;
            barEditItem_POINTSELECTION.EditWidth = 120;
            barEditItem_POINTSELECTION.Id = 76;
            barEditItem_POINTSELECTION.Name = "barEditItem_POINTSELECTION";
            // 
            // repositoryItemComboBox_POINTSELECTION
            // 
            repositoryItemComboBox_POINTSELECTION.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            repositoryItemComboBox_POINTSELECTION.Appearance.Options.UseFont = true;
            repositoryItemComboBox_POINTSELECTION.Appearance.Options.UseTextOptions = true;
            repositoryItemComboBox_POINTSELECTION.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            repositoryItemComboBox_POINTSELECTION.AppearanceDropDown.Options.UseTextOptions = true;
            repositoryItemComboBox_POINTSELECTION.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            repositoryItemComboBox_POINTSELECTION.AutoHeight = false;
            repositoryItemComboBox_POINTSELECTION.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox_POINTSELECTION.Items.AddRange(new object[] { "alle Punkte", "gefilterte Punkte" });
            repositoryItemComboBox_POINTSELECTION.Name = "repositoryItemComboBox_POINTSELECTION";
            repositoryItemComboBox_POINTSELECTION.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemComboBox_POINTSELECTION.SelectedIndexChanged += repositoryItemComboBox_POINTSELECTION_SelectedIndexChanged;
            // 
            // barEditItem_FILTEREDCOLOR
            // 
            barEditItem_FILTEREDCOLOR.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            barEditItem_FILTEREDCOLOR.Caption = "   gefilterte Punkte: ";
            barEditItem_FILTEREDCOLOR.Edit = repositoryItemComboBox_FILTEREDCOLOR;
            barEditItem_FILTEREDCOLOR.EditWidth = 120;
            barEditItem_FILTEREDCOLOR.Id = 78;
            barEditItem_FILTEREDCOLOR.Name = "barEditItem_FILTEREDCOLOR";
            // 
            // repositoryItemComboBox_FILTEREDCOLOR
            // 
            repositoryItemComboBox_FILTEREDCOLOR.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            repositoryItemComboBox_FILTEREDCOLOR.Appearance.Options.UseFont = true;
            repositoryItemComboBox_FILTEREDCOLOR.Appearance.Options.UseTextOptions = true;
            repositoryItemComboBox_FILTEREDCOLOR.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            repositoryItemComboBox_FILTEREDCOLOR.AppearanceDropDown.Options.UseTextOptions = true;
            repositoryItemComboBox_FILTEREDCOLOR.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            repositoryItemComboBox_FILTEREDCOLOR.AutoHeight = false;
            repositoryItemComboBox_FILTEREDCOLOR.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox_FILTEREDCOLOR.Items.AddRange(new object[] { "eigene Farbe", "Hightlight-Farbe" });
            repositoryItemComboBox_FILTEREDCOLOR.Name = "repositoryItemComboBox_FILTEREDCOLOR";
            repositoryItemComboBox_FILTEREDCOLOR.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemComboBox_FILTEREDCOLOR.SelectedIndexChanged += repositoryItemComboBox_FILTEREDCOLOR_SelectedIndexChanged;
            // 
            // barButtonItem_TEST_HISTINTENS
            // 
            barButtonItem_TEST_HISTINTENS.Caption = "Intensität";
            barButtonItem_TEST_HISTINTENS.Id = 80;
            barButtonItem_TEST_HISTINTENS.Name = "barButtonItem_TEST_HISTINTENS";
            barButtonItem_TEST_HISTINTENS.ItemClick += barButtonItem_TEST_HISTINTENS_ItemClick;
            // 
            // barButtonItem_COLORTABLE
            // 
            barButtonItem_COLORTABLE.Caption = "erstellen / bearbeiten";
            barButtonItem_COLORTABLE.Id = 81;
            barButtonItem_COLORTABLE.Name = "barButtonItem_COLORTABLE";
            barButtonItem_COLORTABLE.ItemClick += barButtonItem_COLORTABLE_ItemClick;
            // 
            // barButtonItem_FILTER_HISTOGRAMM
            // 
            barButtonItem_FILTER_HISTOGRAMM.Caption = "Histogramm";
            barButtonItem_FILTER_HISTOGRAMM.Id = 82;
            barButtonItem_FILTER_HISTOGRAMM.Name = "barButtonItem_FILTER_HISTOGRAMM";
            barButtonItem_FILTER_HISTOGRAMM.ItemClick += barButtonItem_FILTER_HISTOGRAMM_ItemClick;
            // 
            // barButtonItem_COLORTABLE_ASSIGN
            // 
            barButtonItem_COLORTABLE_ASSIGN.Caption = "zuordnen";
            barButtonItem_COLORTABLE_ASSIGN.Id = 84;
            barButtonItem_COLORTABLE_ASSIGN.Name = "barButtonItem_COLORTABLE_ASSIGN";
            barButtonItem_COLORTABLE_ASSIGN.ItemClick += barButtonItem_COLORTABLE_ASSIGN_ItemClick;
            // 
            // barEditItem_ControlCutSelect
            // 
            barEditItem_ControlCutSelect.Caption = "aktuell: ";
            barEditItem_ControlCutSelect.Edit = repositoryItemComboBox_ControlCutSelect;
            barEditItem_ControlCutSelect.Id = 86;
            barEditItem_ControlCutSelect.Name = "barEditItem_ControlCutSelect";
            barEditItem_ControlCutSelect.EditValueChanged += barEditItem_ControlCutSelect_EditValueChanged;
            // 
            // repositoryItemComboBox_ControlCutSelect
            // 
            repositoryItemComboBox_ControlCutSelect.AutoHeight = false;
            repositoryItemComboBox_ControlCutSelect.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox_ControlCutSelect.Name = "repositoryItemComboBox_ControlCutSelect";
            // 
            // barButtonItem_ControlCutOpen
            // 
            barButtonItem_ControlCutOpen.Caption = "öffnen";
            barButtonItem_ControlCutOpen.Id = 87;
            barButtonItem_ControlCutOpen.Name = "barButtonItem_ControlCutOpen";
            barButtonItem_ControlCutOpen.ItemClick += barButtonItem_ControlCutOpen_ItemClick;
            // 
            // barButtonItem_ControlCutDelete
            // 
            barButtonItem_ControlCutDelete.Caption = "löschen";
            barButtonItem_ControlCutDelete.Id = 88;
            barButtonItem_ControlCutDelete.Name = "barButtonItem_ControlCutDelete";
            barButtonItem_ControlCutDelete.ItemClick += barButtonItem_ControlCutDelete_ItemClick;
            // 
            // ribbonPageCategory1
            // 
            ribbonPageCategory1.AutoStretchPageHeaders = true;
            ribbonPageCategory1.Name = "ribbonPageCategory1";
            ribbonPageCategory1.Text = "Punktwolke";
            // 
            // ribbonPageCategory_Digitalisation
            // 
            ribbonPageCategory_Digitalisation.Name = "ribbonPageCategory_Digitalisation";
            ribbonPageCategory_Digitalisation.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Point, ribbonPage_Line });
            ribbonPageCategory_Digitalisation.Text = "Digitalisierung";
            ribbonPageCategory_Digitalisation.Visible = false;
            // 
            // ribbonPage_Point
            // 
            ribbonPage_Point.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_PointNew, ribbonPageGroup_PointEdit, ribbonPageGroup_PointDeletion });
            ribbonPage_Point.Name = "ribbonPage_Point";
            ribbonPage_Point.Text = "Punkte";
            ribbonPage_Point.Visible = false;
            // 
            // ribbonPageGroup_PointNew
            // 
            ribbonPageGroup_PointNew.AllowTextClipping = false;
            ribbonPageGroup_PointNew.ItemLinks.Add(barButtonItem_Point_NewPoint);
            ribbonPageGroup_PointNew.Name = "ribbonPageGroup_PointNew";
            ribbonPageGroup_PointNew.Text = "Neu";
            // 
            // ribbonPageGroup_PointEdit
            // 
            ribbonPageGroup_PointEdit.AllowTextClipping = false;
            ribbonPageGroup_PointEdit.ItemLinks.Add(barButtonItem_Point_MovePoint);
            ribbonPageGroup_PointEdit.Name = "ribbonPageGroup_PointEdit";
            ribbonPageGroup_PointEdit.Text = "Bearbeiten";
            // 
            // ribbonPageGroup_PointDeletion
            // 
            ribbonPageGroup_PointDeletion.AllowTextClipping = false;
            ribbonPageGroup_PointDeletion.ItemLinks.Add(barButtonItem_Point_DeletePoint);
            ribbonPageGroup_PointDeletion.Name = "ribbonPageGroup_PointDeletion";
            ribbonPageGroup_PointDeletion.Text = "löschen";
            // 
            // ribbonPage_Line
            // 
            ribbonPage_Line.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_LineNew, ribbonPageGroup_LineEdit, ribbonPageGroup_LineDeletion });
            ribbonPage_Line.Name = "ribbonPage_Line";
            ribbonPage_Line.Text = "Linien";
            ribbonPage_Line.Visible = false;
            // 
            // ribbonPageGroup_LineNew
            // 
            ribbonPageGroup_LineNew.ItemLinks.Add(barButtonItem_Line_NewLine);
            ribbonPageGroup_LineNew.Name = "ribbonPageGroup_LineNew";
            ribbonPageGroup_LineNew.Text = "Neu";
            // 
            // ribbonPageGroup_LineEdit
            // 
            ribbonPageGroup_LineEdit.AllowTextClipping = false;
            ribbonPageGroup_LineEdit.ItemLinks.Add(barButtonItem_Line_EditLine);
            ribbonPageGroup_LineEdit.ItemLinks.Add(barButtonItem_Line_AddPoint);
            ribbonPageGroup_LineEdit.ItemLinks.Add(barButtonItem_Line_AddSegmentPoint);
            ribbonPageGroup_LineEdit.ItemLinks.Add(barButtonItem_Line_MovePoint);
            ribbonPageGroup_LineEdit.ItemLinks.Add(barButtonItem_Line_DeletePoint);
            ribbonPageGroup_LineEdit.Name = "ribbonPageGroup_LineEdit";
            ribbonPageGroup_LineEdit.Text = "Bearbeiten";
            // 
            // ribbonPageGroup_LineDeletion
            // 
            ribbonPageGroup_LineDeletion.AllowTextClipping = false;
            ribbonPageGroup_LineDeletion.ItemLinks.Add(barButtonItem_Line_DeleteLine);
            ribbonPageGroup_LineDeletion.Name = "ribbonPageGroup_LineDeletion";
            ribbonPageGroup_LineDeletion.Text = "Löschen";
            // 
            // ribbonPageStart
            // 
            ribbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_PointCloudProject, ribbonPageGroupStart_Import_Baustellenmanager, ribbonPageGroupStart_Point, ribbonPageGroupStart_Line, ribbonPageGroup_View });
            ribbonPageStart.Name = "ribbonPageStart";
            ribbonPageStart.Text = "Punktwolke";
            // 
            // ribbonPageGroup_PointCloudProject
            // 
            ribbonPageGroup_PointCloudProject.ItemLinks.Add(barButtonItem_NewProject);
            ribbonPageGroup_PointCloudProject.ItemLinks.Add(barButtonItem_OpenProject);
            ribbonPageGroup_PointCloudProject.ItemLinks.Add(barButtonItem_Save);
            ribbonPageGroup_PointCloudProject.Name = "ribbonPageGroup_PointCloudProject";
            ribbonPageGroup_PointCloudProject.Text = "Projekt";
            // 
            // ribbonPageGroupStart_Import_Baustellenmanager
            // 
            ribbonPageGroupStart_Import_Baustellenmanager.ItemLinks.Add(barButtonItem_ImportPointFile);
            ribbonPageGroupStart_Import_Baustellenmanager.ItemLinks.Add(barButtonItem_ImportFile_Einpassen_Baustellenmanager);
            ribbonPageGroupStart_Import_Baustellenmanager.ItemLinks.Add(barButtonItem_ImportFile_Einpassen_Punktwolke);
            ribbonPageGroupStart_Import_Baustellenmanager.Name = "ribbonPageGroupStart_Import_Baustellenmanager";
            ribbonPageGroupStart_Import_Baustellenmanager.Text = "Import Punktdaten";
            // 
            // ribbonPageGroupStart_Point
            // 
            ribbonPageGroupStart_Point.ItemLinks.Add(barButtonItem_AllPoints);
            ribbonPageGroupStart_Point.ItemLinks.Add(barButtonItem_Point_NewPoint);
            ribbonPageGroupStart_Point.ItemLinks.Add(barButtonItem_Point_MovePoint);
            ribbonPageGroupStart_Point.ItemLinks.Add(barButtonItem_Point_DeletePoint);
            ribbonPageGroupStart_Point.ItemLinks.Add(barButtonItem_Point_DeleteAll);
            ribbonPageGroupStart_Point.Name = "ribbonPageGroupStart_Point";
            ribbonPageGroupStart_Point.Text = "Punkte";
            // 
            // ribbonPageGroupStart_Line
            // 
            ribbonPageGroupStart_Line.ItemLinks.Add(barButtonItem_AllLines);
            ribbonPageGroupStart_Line.ItemLinks.Add(barButtonItem_Line_NewLine);
            ribbonPageGroupStart_Line.ItemLinks.Add(barButtonItem_Line_EditLine);
            ribbonPageGroupStart_Line.ItemLinks.Add(barButtonItem_Line_AddPoint);
            ribbonPageGroupStart_Line.ItemLinks.Add(barButtonItem_Line_AddSegmentPoint);
            ribbonPageGroupStart_Line.ItemLinks.Add(barButtonItem_Line_MovePoint);
            ribbonPageGroupStart_Line.ItemLinks.Add(barButtonItem_Line_DeletePoint);
            ribbonPageGroupStart_Line.ItemLinks.Add(barButtonItem_Line_DeleteLine);
            ribbonPageGroupStart_Line.ItemLinks.Add(barButtonItem_AddAxis);
            ribbonPageGroupStart_Line.Name = "ribbonPageGroupStart_Line";
            ribbonPageGroupStart_Line.Text = "Linien";
            // 
            // ribbonPageGroup_View
            // 
            ribbonPageGroup_View.ItemLinks.Add(barButtonItem_Pointclouds);
            ribbonPageGroup_View.ItemLinks.Add(barButtonItem_MeasureDistance);
            ribbonPageGroup_View.ItemLinks.Add(barSubItem1);
            ribbonPageGroup_View.ItemLinks.Add(barButtonItem_ANSICHTSFENSTER);
            ribbonPageGroup_View.ItemLinks.Add(barCheckItem_VISIBILITY_POINTS);
            ribbonPageGroup_View.ItemLinks.Add(barCheckItem_VISIBILITY_LINES);
            ribbonPageGroup_View.ItemLinks.Add(barCheckItem_VISIBILITY_AREAS);
            ribbonPageGroup_View.ItemLinks.Add(barCheckItem_VISIBILITY_TRIANGLES);
            ribbonPageGroup_View.ItemLinks.Add(barCheckItem_VISIBILITY_RENDERING);
            ribbonPageGroup_View.Name = "ribbonPageGroup_View";
            ribbonPageGroup_View.Text = "Ansicht";
            // 
            // ribbonPageAusduennen
            // 
            ribbonPageAusduennen.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_AusduennenBereich });
            ribbonPageAusduennen.Name = "ribbonPageAusduennen";
            ribbonPageAusduennen.Text = "Ausdünnen";
            // 
            // ribbonPageGroup_AusduennenBereich
            // 
            ribbonPageGroup_AusduennenBereich.ItemLinks.Add(barButtonItem_AusduennenBereichPolygon);
            ribbonPageGroup_AusduennenBereich.ItemLinks.Add(barButtonItem_AusduennenBereichAlles);
            ribbonPageGroup_AusduennenBereich.ItemLinks.Add(barEditItem_AreaSelect);
            ribbonPageGroup_AusduennenBereich.ItemLinks.Add(barButtonItem_AusduennenBearbeiten);
            ribbonPageGroup_AusduennenBereich.ItemLinks.Add(barButtonItem_AusduennenBereichLoeschen);
            ribbonPageGroup_AusduennenBereich.ItemLinks.Add(barButtonItem_AusduennenMovePoints);
            ribbonPageGroup_AusduennenBereich.ItemLinks.Add(barButtonItem_AusduennenRemovePoints);
            ribbonPageGroup_AusduennenBereich.ItemLinks.Add(barButtonItem_AusduennenBereichUmbenennen);
            ribbonPageGroup_AusduennenBereich.ItemLinks.Add(barButtonItem_AusduennenPolygonBearbeiten);
            ribbonPageGroup_AusduennenBereich.ItemLinks.Add(barButtonItem_Triangulieren);
            ribbonPageGroup_AusduennenBereich.Name = "ribbonPageGroup_AusduennenBereich";
            ribbonPageGroup_AusduennenBereich.Text = "Bereiche";
            // 
            // ribbonPageProfile
            // 
            ribbonPageProfile.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_AXIS });
            ribbonPageProfile.Name = "ribbonPageProfile";
            ribbonPageProfile.Text = "Querprofil";
            // 
            // ribbonPageGroup_AXIS
            // 
            ribbonPageGroup_AXIS.AllowTextClipping = false;
            ribbonPageGroup_AXIS.ItemLinks.Add(barButtonItem_querprofil_anlegen);
            ribbonPageGroup_AXIS.ItemLinks.Add(barEditItem_AxisSelect);
            ribbonPageGroup_AXIS.ItemLinks.Add(barButtonItem_AchseBearbeiten);
            ribbonPageGroup_AXIS.ItemLinks.Add(barButtonItem_AchseLoeschen);
            ribbonPageGroup_AXIS.Name = "ribbonPageGroup_AXIS";
            ribbonPageGroup_AXIS.Text = "Achsfunktionen";
            // 
            // ribbonPageFunktionen
            // 
            ribbonPageFunktionen.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroupAbgleich, ribbonPageGroupControlCut2D, ribbonPageGroupControlCut3D });
            ribbonPageFunktionen.Name = "ribbonPageFunktionen";
            ribbonPageFunktionen.Text = "Funktionen";
            // 
            // ribbonPageGroupAbgleich
            // 
            ribbonPageGroupAbgleich.AllowTextClipping = false;
            ribbonPageGroupAbgleich.ItemLinks.Add(barButtonItemHoehenVergleich);
            ribbonPageGroupAbgleich.Name = "ribbonPageGroupAbgleich";
            ribbonPageGroupAbgleich.Text = "Abgleich";
            // 
            // ribbonPageGroupControlCut2D
            // 
            ribbonPageGroupControlCut2D.AllowTextClipping = false;
            ribbonPageGroupControlCut2D.ItemLinks.Add(barButtonItemKontrollSchnitt);
            ribbonPageGroupControlCut2D.ItemLinks.Add(barEditItem_ControlCutSelect);
            ribbonPageGroupControlCut2D.ItemLinks.Add(barButtonItem_ControlCutOpen);
            ribbonPageGroupControlCut2D.ItemLinks.Add(barButtonItem_ControlCutDelete);
            ribbonPageGroupControlCut2D.Name = "ribbonPageGroupControlCut2D";
            ribbonPageGroupControlCut2D.Text = "Kontrollschnitt 2D";
            // 
            // ribbonPageGroupControlCut3D
            // 
            ribbonPageGroupControlCut3D.AllowTextClipping = false;
            ribbonPageGroupControlCut3D.ItemLinks.Add(barButtonItemKontrollSchnitt3D);
            ribbonPageGroupControlCut3D.Name = "ribbonPageGroupControlCut3D";
            ribbonPageGroupControlCut3D.Text = "Kontrollschnitt 3D";
            // 
            // ribbonPage_Import
            // 
            ribbonPage_Import.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_ImportPoints, ribbonPageGroup_ImportTriangles });
            ribbonPage_Import.Name = "ribbonPage_Import";
            ribbonPage_Import.Text = "Import";
            ribbonPage_Import.Visible = false;
            // 
            // ribbonPageGroup_ImportPoints
            // 
            ribbonPageGroup_ImportPoints.ItemLinks.Add(barButtonItem_ImportPointFile);
            ribbonPageGroup_ImportPoints.Name = "ribbonPageGroup_ImportPoints";
            ribbonPageGroup_ImportPoints.Text = "Import Punktformate";
            // 
            // ribbonPageGroup_ImportTriangles
            // 
            ribbonPageGroup_ImportTriangles.AllowTextClipping = false;
            ribbonPageGroup_ImportTriangles.ItemLinks.Add(barButtonItem_ImportTriangleFile);
            ribbonPageGroup_ImportTriangles.Name = "ribbonPageGroup_ImportTriangles";
            ribbonPageGroup_ImportTriangles.Text = "Import Triangulationen";
            // 
            // ribbonPage_FILTER
            // 
            ribbonPage_FILTER.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_ANWENDEN });
            ribbonPage_FILTER.Name = "ribbonPage_FILTER";
            ribbonPage_FILTER.Text = "Filterung";
            // 
            // ribbonPageGroup_ANWENDEN
            // 
            ribbonPageGroup_ANWENDEN.AllowTextClipping = false;
            ribbonPageGroup_ANWENDEN.ItemLinks.Add(barButtonItem_FILTER_HISTOGRAMM);
            ribbonPageGroup_ANWENDEN.Name = "ribbonPageGroup_ANWENDEN";
            ribbonPageGroup_ANWENDEN.Text = "Filter anwenden";
            // 
            // ribbonPage_SETTINGS
            // 
            ribbonPage_SETTINGS.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_COLORTABLE });
            ribbonPage_SETTINGS.Name = "ribbonPage_SETTINGS";
            ribbonPage_SETTINGS.Text = "Einstellungen";
            // 
            // ribbonPageGroup_COLORTABLE
            // 
            ribbonPageGroup_COLORTABLE.AllowTextClipping = false;
            ribbonPageGroup_COLORTABLE.ItemLinks.Add(barButtonItem_COLORTABLE);
            ribbonPageGroup_COLORTABLE.ItemLinks.Add(barButtonItem_COLORTABLE_ASSIGN);
            ribbonPageGroup_COLORTABLE.Name = "ribbonPageGroup_COLORTABLE";
            ribbonPageGroup_COLORTABLE.Text = "Farbtabelle";
            // 
            // ribbonPage_TEST
            // 
            ribbonPage_TEST.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_TEST_HISTOGRAMM });
            ribbonPage_TEST.Name = "ribbonPage_TEST";
            ribbonPage_TEST.Text = "TEST";
            ribbonPage_TEST.Visible = false;
            // 
            // ribbonPageGroup_TEST_HISTOGRAMM
            // 
            ribbonPageGroup_TEST_HISTOGRAMM.AllowTextClipping = false;
            ribbonPageGroup_TEST_HISTOGRAMM.ItemLinks.Add(barButtonItem_TEST_HISTINTENS);
            ribbonPageGroup_TEST_HISTOGRAMM.Name = "ribbonPageGroup_TEST_HISTOGRAMM";
            ribbonPageGroup_TEST_HISTOGRAMM.Text = "Histogramm";
            // 
            // repositoryItemComboBox1
            // 
            repositoryItemComboBox1.AutoHeight = false;
            repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // ribbonStatusBar1
            // 
            ribbonStatusBar1.ItemLinks.Add(barStaticItem_Text);
            ribbonStatusBar1.ItemLinks.Add(barEditItem_POINTSELECTION);
            ribbonStatusBar1.ItemLinks.Add(barEditItem_FILTEREDCOLOR);
            ribbonStatusBar1.ItemLinks.Add(barEditItem_POINTDISPLAY);
            ribbonStatusBar1.Location = new System.Drawing.Point(0, 1134);
            ribbonStatusBar1.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            ribbonStatusBar1.Name = "ribbonStatusBar1";
            ribbonStatusBar1.Ribbon = ribbonControl1;
            ribbonStatusBar1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ribbonStatusBar1.Size = new System.Drawing.Size(3342, 32);
            // 
            // ribbonPage2
            // 
            ribbonPage2.Name = "ribbonPage2";
            ribbonPage2.Text = "ribbonPage2";
            // 
            // dockManagerMain
            // 
            dockManagerMain.Form = this;
            dockManagerMain.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel_AxisData, dockPanel_CloudData });
            dockManagerMain.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "System.Windows.Forms.StatusBar", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl", "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl", "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl" });
            // 
            // dockPanel_AxisData
            // 
            dockPanel_AxisData.Controls.Add(dockPanel_Container_AxisData);
            dockPanel_AxisData.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            dockPanel_AxisData.FloatLocation = new System.Drawing.Point(585, 1277);
            dockPanel_AxisData.FloatSize = new System.Drawing.Size(712, 419);
            dockPanel_AxisData.ID = new System.Guid("436c5796-c53b-4850-b19f-838fd04a4940");
            dockPanel_AxisData.Location = new System.Drawing.Point(-49152, -47892);
            dockPanel_AxisData.Margin = new System.Windows.Forms.Padding(4);
            dockPanel_AxisData.Name = "dockPanel_AxisData";
            dockPanel_AxisData.Options.AllowDockBottom = false;
            dockPanel_AxisData.Options.AllowDockTop = false;
            dockPanel_AxisData.Options.ShowAutoHideButton = false;
            dockPanel_AxisData.OriginalSize = new System.Drawing.Size(200, 200);
            dockPanel_AxisData.SavedIndex = 1;
            dockPanel_AxisData.Size = new System.Drawing.Size(1068, 612);
            dockPanel_AxisData.Text = "Schnitt";
            dockPanel_AxisData.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            dockPanel_AxisData.ClosedPanel += dockPanel_AxisData_ClosedPanel;
            // 
            // dockPanel_Container_AxisData
            // 
            dockPanel_Container_AxisData.Location = new System.Drawing.Point(6, 38);
            dockPanel_Container_AxisData.Margin = new System.Windows.Forms.Padding(4);
            dockPanel_Container_AxisData.Name = "dockPanel_Container_AxisData";
            dockPanel_Container_AxisData.Size = new System.Drawing.Size(1056, 570);
            dockPanel_Container_AxisData.TabIndex = 0;
            // 
            // dockPanel_CloudData
            // 
            dockPanel_CloudData.Controls.Add(dockPanel_Container_CloudData);
            dockPanel_CloudData.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            dockPanel_CloudData.FloatLocation = new System.Drawing.Point(1495, 1275);
            dockPanel_CloudData.FloatSize = new System.Drawing.Size(228, 417);
            dockPanel_CloudData.ID = new System.Guid("970502ac-1d9e-4da3-9621-f044ded433d6");
            dockPanel_CloudData.Location = new System.Drawing.Point(-49152, -47892);
            dockPanel_CloudData.Margin = new System.Windows.Forms.Padding(4);
            dockPanel_CloudData.Name = "dockPanel_CloudData";
            dockPanel_CloudData.Options.AllowDockBottom = false;
            dockPanel_CloudData.Options.AllowDockFill = false;
            dockPanel_CloudData.Options.AllowDockLeft = false;
            dockPanel_CloudData.Options.AllowDockTop = false;
            dockPanel_CloudData.Options.ShowMaximizeButton = false;
            dockPanel_CloudData.OriginalSize = new System.Drawing.Size(200, 200);
            dockPanel_CloudData.SavedIndex = 0;
            dockPanel_CloudData.Size = new System.Drawing.Size(342, 609);
            dockPanel_CloudData.Text = "Punktdaten";
            dockPanel_CloudData.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            dockPanel_CloudData.ClosingPanel += dockPanel_CloudData_ClosingPanel;
            // 
            // dockPanel_Container_CloudData
            // 
            dockPanel_Container_CloudData.Location = new System.Drawing.Point(6, 38);
            dockPanel_Container_CloudData.Margin = new System.Windows.Forms.Padding(0);
            dockPanel_Container_CloudData.Name = "dockPanel_Container_CloudData";
            dockPanel_Container_CloudData.Size = new System.Drawing.Size(330, 569);
            dockPanel_Container_CloudData.TabIndex = 0;
            // 
            // layoutControl_Graphic
            // 
            layoutControl_Graphic.AllowCustomization = false;
            layoutControl_Graphic.BackColor = System.Drawing.Color.Black;
            layoutControl_Graphic.Controls.Add(graphicPanel_PointCloud);
            layoutControl_Graphic.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Graphic.Location = new System.Drawing.Point(0, 231);
            layoutControl_Graphic.Margin = new System.Windows.Forms.Padding(4);
            layoutControl_Graphic.Name = "layoutControl_Graphic";
            layoutControl_Graphic.Root = layoutControlGroup_Graphic;
            layoutControl_Graphic.Size = new System.Drawing.Size(3342, 903);
            layoutControl_Graphic.TabIndex = 3;
            layoutControl_Graphic.Text = "layoutControl2";
            // 
            // graphicPanel_PointCloud
            // 
            graphicPanel_PointCloud.BackColor = System.Drawing.Color.Black;
            graphicPanel_PointCloud.Location = new System.Drawing.Point(3, 1);
            graphicPanel_PointCloud.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            graphicPanel_PointCloud.Name = "graphicPanel_PointCloud";
            graphicPanel_PointCloud.Size = new System.Drawing.Size(3336, 901);
            graphicPanel_PointCloud.TabIndex = 4;
            // 
            // layoutControlGroup_Graphic
            // 
            layoutControlGroup_Graphic.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup_Graphic.GroupBordersVisible = false;
            layoutControlGroup_Graphic.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lci_graphic });
            layoutControlGroup_Graphic.Name = "layoutControlGroup_Graphic";
            layoutControlGroup_Graphic.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 1, 1);
            layoutControlGroup_Graphic.Size = new System.Drawing.Size(3342, 903);
            layoutControlGroup_Graphic.TextVisible = false;
            // 
            // lci_graphic
            // 
            lci_graphic.Control = graphicPanel_PointCloud;
            lci_graphic.Location = new System.Drawing.Point(0, 0);
            lci_graphic.Name = "lci_graphic";
            lci_graphic.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            lci_graphic.Size = new System.Drawing.Size(3336, 901);
            lci_graphic.TextSize = new System.Drawing.Size(0, 0);
            lci_graphic.TextVisible = false;
            // 
            // customAlertControl1
            // 
            customAlertControl1.AllowHotTrack = false;
            customAlertControl1.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            customAlertControl1.AppearanceCaption.Options.UseFont = true;
            customAlertControl1.AppearanceCaption.Options.UseForeColor = true;
            customAlertControl1.AppearanceText.ForeColor = System.Drawing.Color.White;
            customAlertControl1.AppearanceText.Options.UseFont = true;
            customAlertControl1.AppearanceText.Options.UseForeColor = true;
            customAlertControl1.AutoFormDelay = 5000;
            customAlertControl1.AutoHeight = true;
            customAlertControl1.FormDisplaySpeed = DevExpress.XtraBars.Alerter.AlertFormDisplaySpeed.Slow;
            customAlertControl1.FormLocation = DevExpress.XtraBars.Alerter.AlertFormLocation.BottomLeft;
            customAlertControl1.BeforeFormShow += customAlertControl1_BeforeFormShow;
            customAlertControl1.FormLoad += customAlertControl1_FormLoad;
            customAlertControl1.FormClosing += customAlertControl1_FormClosing;
            customAlertControl1.GetDesiredAlertFormWidth += customAlertControl1_GetDesiredAlertFormWidth;
            // 
            // ribbonPage4
            // 
            ribbonPage4.Name = "ribbonPage4";
            ribbonPage4.Text = "ribbonPage4";
            // 
            // ribbonPage3
            // 
            ribbonPage3.Name = "ribbonPage3";
            ribbonPage3.Text = "ribbonPage3";
            // 
            // ribbonPage_EXPORT
            // 
            ribbonPage_EXPORT.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup_LASEXPORT });
            ribbonPage_EXPORT.Name = "ribbonPage_EXPORT";
            ribbonPage_EXPORT.Text = "Export";
            // 
            // ribbonPageGroup_LASEXPORT
            // 
            ribbonPageGroup_LASEXPORT.AllowTextClipping = false;
            ribbonPageGroup_LASEXPORT.ItemLinks.Add(barButtonItem_LASEXPORTDIRECT);
            ribbonPageGroup_LASEXPORT.Name = "ribbonPageGroup_LASEXPORT";
            ribbonPageGroup_LASEXPORT.Text = "LAS-Format";
            // 
            // barButtonItem_LASEXPORTDIRECT
            // 
            barButtonItem_LASEXPORTDIRECT.Caption = "LAS-Direktexport";
            barButtonItem_LASEXPORTDIRECT.Id = 86;
            barButtonItem_LASEXPORTDIRECT.Name = "barButtonItem_LASEXPORTDIRECT";
            barButtonItem_LASEXPORTDIRECT.ItemClick += barButtonItem_LASEXPORTDIRECT_ItemClick;
            // 
            // FormViewer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(3342, 1166);
            Controls.Add(layoutControl_Graphic);
            Controls.Add(ribbonStatusBar1);
            Controls.Add(ribbonControl1);
            IconOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("FormViewer.IconOptions.SvgImage");
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Name = "FormViewer";
            Ribbon = ribbonControl1;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            StatusBar = ribbonStatusBar1;
            Text = "Punktwolke";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += FormViewer_FormClosing;
            Load += FormViewer_Load;
            Shown += FormViewer_Shown;
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBoxAreaSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox_AxisSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox_POINTDISPLAY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox_POINTSELECTION)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox_FILTEREDCOLOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox_ControlCutSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dockManagerMain)).EndInit();
            dockPanel_AxisData.ResumeLayout(false);
            dockPanel_CloudData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl_Graphic)).EndInit();
            layoutControl_Graphic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Graphic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lci_graphic)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
