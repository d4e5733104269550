#nullable disable
namespace lorsaTra
{
  public sealed partial class xRibbonEasyDGM_Horizonte : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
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
      DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xRibbonEasyDGM_Horizonte));
      DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem25 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem26 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip27 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem27 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem27 = new DevExpress.Utils.ToolTipItem();
      this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.iHorizontAnlegen = new DevExpress.XtraBars.BarButtonItem();
      this.iHorizontDynamischBearbeiten = new DevExpress.XtraBars.BarButtonItem();
      this.iHorizontLoeschen = new DevExpress.XtraBars.BarButtonItem();
      this.iFunktionenNeuberechnung = new DevExpress.XtraBars.BarButtonItem();
      this.iFunktionenBruchkanteZeichnen = new DevExpress.XtraBars.BarButtonItem();
      this.iFunktionenTriangulationBerechnen = new DevExpress.XtraBars.BarButtonItem();
      this.iFunktionenTriangulationLoeschen = new DevExpress.XtraBars.BarButtonItem();
      this.iFunktionenBruchkanteLoeschen = new DevExpress.XtraBars.BarButtonItem();
      this.iDGMDynamischBearbeiten = new DevExpress.XtraBars.BarButtonItem();
      this.iHorizontVerschieben = new DevExpress.XtraBars.BarButtonItem();
      this.iDynamischeHoehenanzeige = new DevExpress.XtraBars.BarButtonItem();
      this.iAusgabeFlaechenreport = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_TRIANGLE_DELETE = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_TRIANGLE_RESTORE = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_TRIANGLE_DRAW = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_TRIANGLE_CLEAR = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_DELETE_POINT = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_INSERT_POINT = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_DA48 = new DevExpress.XtraBars.BarButtonItem();
      this.iFunktionenNeuvermaschung = new DevExpress.XtraBars.BarButtonItem();
      this.iAllesAktualisieren = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_ADD_REB = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_SLOPE_PIT = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_DGM_EXPORT = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_NEW_HORIZON_COPY = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemEXPORTPOINTSTOGROUP = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemPUNKTLINKSLOESCHEN = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_DELETE_WITH_POLYGON = new DevExpress.XtraBars.BarButtonItem();
      this.iAusgabeRebFileReport = new DevExpress.XtraBars.BarButtonItem();
      this.iNeunummerieren = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemTestPunktfehler = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_TREE_SORTBY_NAME = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemTREE_SORTBY_KZ = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemTestDreieckFehler = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_CREATE_PARALLEL = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_TopCon_Export = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_IMPORT_TN3 = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_CREATE_DGM_BY_LINEGROUP = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_CREATE_DGM_BY_CUT = new DevExpress.XtraBars.BarButtonItem();
      this.but_SET_HULLS_TOGETHER = new DevExpress.XtraBars.BarButtonItem();
      this.but_REPAIR_REB = new DevExpress.XtraBars.BarButtonItem();
      this.but_EXPORT_REB_42 = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemImport = new DevExpress.XtraBars.BarButtonItem();
      this.dropDownImportEasyDGM = new DevExpress.XtraBars.PopupMenu(this.components);
      this.iImportEasyDGMCSVFile = new DevExpress.XtraBars.BarButtonItem();
      this.iImportEasyDGMREBFile = new DevExpress.XtraBars.BarButtonItem();
      this.iImportEasyDGMTrimble = new DevExpress.XtraBars.BarButtonItem();
      this.iImportEasyDGMLeica = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemExport = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      this.iExportEasyDGMREBFile = new DevExpress.XtraBars.BarButtonItem();
      this.dropDownBut_Punktkonstruktion = new DevExpress.XtraBars.BarButtonItem();
      this.dropDownPunktkonstruktionen = new DevExpress.XtraBars.PopupMenu(this.components);
      this.iPunktkonstruktionFrei = new DevExpress.XtraBars.BarButtonItem();
      this.iPunktkonstruktionAbsolut = new DevExpress.XtraBars.BarButtonItem();
      this.iPunktkonstruktionRelativ = new DevExpress.XtraBars.BarButtonItem();
      this.iPunktkonstruktionPolar = new DevExpress.XtraBars.BarButtonItem();
      this.iPunktkonstruktionenKleinpunkt = new DevExpress.XtraBars.BarButtonItem();
      this.iPunktkonstruktionenLotfusspunkt = new DevExpress.XtraBars.BarButtonItem();
      this.iPunktkonstruktionPolarNeigungHoehe = new DevExpress.XtraBars.BarButtonItem();
      this.iKonstruktionPunktgruppen = new DevExpress.XtraBars.BarButtonItem();
      this.iPunktkonstruktionBogenschnitt = new DevExpress.XtraBars.BarButtonItem();
      this.iPunktkonstruktionSchnittpunkt = new DevExpress.XtraBars.BarButtonItem();
      this.iPunktkonstruktionPunktInEbene = new DevExpress.XtraBars.BarButtonItem();
      this.iPunktkonstruktionFlaechenschwerpunkt = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_IMPORT_LANDXML = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_3DBruchkante = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_VolumeNewCreate = new DevExpress.XtraBars.BarButtonItem();
      this.iNullpunkteEntfernen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemUntersuchungsFeldBearbeiten = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemHomogenbereicheErzeugen = new DevExpress.XtraBars.BarButtonItem();
      this.iHorizontGruppeAnlegen = new DevExpress.XtraBars.BarButtonItem();
      this.butDelResults = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_TESTDGM_DIALOG = new DevExpress.XtraBars.BarButtonItem();
      this.iFunktionenUmringAussen = new DevExpress.XtraBars.BarButtonItem();
      this.iFunktionenUmringInnen = new DevExpress.XtraBars.BarButtonItem();
      this.iFunktionenUmringUmwandeln = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_IMPORT_DWGDXF = new DevExpress.XtraBars.BarButtonItem();
      this.butMergeTwo = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonAusschnitt = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemMultiCut = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_POINT_CLEAR = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemGlobalÄndern = new DevExpress.XtraBars.BarButtonItem();
      this.iFunktionenNeuvermaschungUmringe = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemRandlinieLöschen = new DevExpress.XtraBars.BarButtonItem();
      this.but_DICHTE_PUNKTE_BEREINIGEN = new DevExpress.XtraBars.BarButtonItem();
      this.iUmringeAnzeigen = new DevExpress.XtraBars.BarButtonItem();
      this.but_ExportTrianglenumbersToLayer = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonTrimpleExport = new DevExpress.XtraBars.BarButtonItem();
      this.iAbstandHorizonte = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemTrashBin = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemWorkflowErdbau = new DevExpress.XtraBars.BarButtonItem();
      this.ButtonItem_DauerhaftSpeichern = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemDreieckeEinfärben = new DevExpress.XtraBars.BarButtonItem();
      this.butChangeOrientation = new DevExpress.XtraBars.BarButtonItem();
      this.butRemoveSmallBorderTRi = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonTestEdges = new DevExpress.XtraBars.BarButtonItem();
      this.butCollapsBorder = new DevExpress.XtraBars.BarButtonItem();
      this.butUndoClear = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemDGMPrüfen = new DevExpress.XtraBars.BarButtonItem();
      this.butCalcDiff = new DevExpress.XtraBars.BarButtonItem();
      this.butColorize = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemNeuberechnungDGM = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonColorOptions = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_PCSEND = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_PCSENDASPOINTS = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemAddLineToDGM = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonCutFillOptimzing = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonChangeType = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_3DPunkteLoeschen = new DevExpress.XtraBars.BarButtonItem();
      this.butClearPoints = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemDG1 = new DevExpress.XtraBars.BarButtonItem();
      this.iHorizontLoeschenAktive = new DevExpress.XtraBars.BarButtonItem();
      this.iHorizontKopieren = new DevExpress.XtraBars.BarButtonItem();
      this.iHorizontAnlegenUmring = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonLandXMLExport = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemOpenDgmEditor = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemExportOkstra = new DevExpress.XtraBars.BarButtonItem();
      this.DGMRibbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroup_CREATE = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupEasyDGMHorizont = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupLöschen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup_ANZEIGE = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupTriangulation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupHorizontErzeugungsFunktionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.DGMRibbonPageDruck = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroup_IMPORT = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup_ADD_IMPORT = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupEasyDGMExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup_Funktionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupEasyDGMAusgabe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.DGMRibbonPageFunktionenHorizont = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroupEasyDGMBruchkante = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageBreakLine = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupRandlinie = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup_BOESCHUNG = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup_COPY = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup_VolumeNew = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupPunkte = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupWork = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupLinien = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup3D = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupDisplay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.DGMRibbonPagePruefungKorrektur = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroup_Contour = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupEasyDGMAllgemein = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupDGMPunktzuordnung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupDGNFunktionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.groupClearBorder = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.groupCorrection = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageBetaFunctions = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroupHomogenbereiche = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup_TEST = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dropDownImportEasyDGM)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dropDownPunktkonstruktionen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
      this.SuspendLayout();
      // 
      // ribbonControl
      // 
      this.ribbonControl.ApplicationButtonText = null;
      this.ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Red;
      this.ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(44, 46, 44, 46);
      this.ribbonControl.ExpandCollapseItem.Id = 0;
      this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.iHorizontAnlegen,
            this.iHorizontDynamischBearbeiten,
            this.iHorizontLoeschen,
            this.iFunktionenNeuberechnung,
            this.iFunktionenBruchkanteZeichnen,
            this.iFunktionenTriangulationBerechnen,
            this.iFunktionenTriangulationLoeschen,
            this.iFunktionenBruchkanteLoeschen,
            this.iDGMDynamischBearbeiten,
            this.iHorizontVerschieben,
            this.iDynamischeHoehenanzeige,
            this.iAusgabeFlaechenreport,
            this.barButtonItem_TRIANGLE_DELETE,
            this.barButtonItem_TRIANGLE_RESTORE,
            this.barButtonItem_TRIANGLE_DRAW,
            this.barButtonItem_TRIANGLE_CLEAR,
            this.barButtonItem_DELETE_POINT,
            this.barButtonItem_INSERT_POINT,
            this.barButtonItem_DA48,
            this.iFunktionenNeuvermaschung,
            this.iAllesAktualisieren,
            this.barButtonItem_ADD_REB,
            this.barButtonItem_SLOPE_PIT,
            this.barButtonItem_DGM_EXPORT,
            this.barButtonItem_NEW_HORIZON_COPY,
            this.barButtonItemEXPORTPOINTSTOGROUP,
            this.barButtonItemPUNKTLINKSLOESCHEN,
            this.barButtonItem_DELETE_WITH_POLYGON,
            this.iAusgabeRebFileReport,
            this.iNeunummerieren,
            this.barButtonItemTestPunktfehler,
            this.barButtonItem_TREE_SORTBY_NAME,
            this.barButtonItemTREE_SORTBY_KZ,
            this.barButtonItemTestDreieckFehler,
            this.barButtonItem_CREATE_PARALLEL,
            this.barButtonItem_TopCon_Export,
            this.barButtonItem_IMPORT_TN3,
            this.barButtonItem_CREATE_DGM_BY_LINEGROUP,
            this.barButtonItem_CREATE_DGM_BY_CUT,
            this.but_SET_HULLS_TOGETHER,
            this.but_REPAIR_REB,
            this.but_EXPORT_REB_42,
            this.barButtonItemImport,
            this.barButtonItemExport,
            this.iImportEasyDGMREBFile,
            this.iImportEasyDGMTrimble,
            this.iImportEasyDGMLeica,
            this.iExportEasyDGMREBFile,
            this.dropDownBut_Punktkonstruktion,
            this.barButtonItem_IMPORT_LANDXML,
            this.barButtonItem_3DBruchkante,
            this.barButtonItem_VolumeNewCreate,
            this.iNullpunkteEntfernen,
            this.iImportEasyDGMCSVFile,
            this.barButtonItemUntersuchungsFeldBearbeiten,
            this.barButtonItemHomogenbereicheErzeugen,
            this.iHorizontGruppeAnlegen,
            this.butDelResults,
            this.barButtonItem_TESTDGM_DIALOG,
            this.iFunktionenUmringAussen,
            this.iFunktionenUmringInnen,
            this.iFunktionenUmringUmwandeln,
            this.barButtonItem_IMPORT_DWGDXF,
            this.butMergeTwo,
            this.barButtonAusschnitt,
            this.barButtonItemMultiCut,
            this.barButtonItem_POINT_CLEAR,
            this.barButtonItemGlobalÄndern,
            this.iFunktionenNeuvermaschungUmringe,
            this.barButtonItemRandlinieLöschen,
            this.but_DICHTE_PUNKTE_BEREINIGEN,
            this.iUmringeAnzeigen,
            this.but_ExportTrianglenumbersToLayer,
            this.barButtonTrimpleExport,
            this.iAbstandHorizonte,
            this.barButtonItemTrashBin,
            this.barButtonItemWorkflowErdbau,
            this.ButtonItem_DauerhaftSpeichern,
            this.barButtonItemDreieckeEinfärben,
            this.butChangeOrientation,
            this.butRemoveSmallBorderTRi,
            this.barButtonTestEdges,
            this.butCollapsBorder,
            this.butUndoClear,
            this.barButtonItemDGMPrüfen,
            this.butCalcDiff,
            this.butColorize,
            this.barButtonItemNeuberechnungDGM,
            this.barButtonColorOptions,
            this.barButtonItem_PCSEND,
            this.barButtonItem_PCSENDASPOINTS,
            this.barButtonItemAddLineToDGM,
            this.barButtonCutFillOptimzing,
            this.barButtonChangeType,
            this.barButtonItem_3DPunkteLoeschen,
            this.butClearPoints,
            this.barButtonItemDG1,
            this.iHorizontLoeschenAktive,
            this.iHorizontKopieren,
            this.iHorizontAnlegenUmring,
            this.barButtonLandXMLExport,
            this.barButtonItemOpenDgmEditor,
            this.iPunktkonstruktionFrei,
            this.iPunktkonstruktionAbsolut,
            this.iPunktkonstruktionRelativ,
            this.iPunktkonstruktionPolar,
            this.iPunktkonstruktionenKleinpunkt,
            this.iPunktkonstruktionenLotfusspunkt,
            this.iPunktkonstruktionPolarNeigungHoehe,
            this.iPunktkonstruktionSchnittpunkt,
            this.iKonstruktionPunktgruppen,
            this.iPunktkonstruktionBogenschnitt,
            this.iPunktkonstruktionPunktInEbene,
            this.iPunktkonstruktionFlaechenschwerpunkt,
            this.barButtonItemExportOkstra});
      this.ribbonControl.Location = new System.Drawing.Point(0, 0);
      this.ribbonControl.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
      this.ribbonControl.MaxItemId = 234;
      this.ribbonControl.Name = "ribbonControl";
      this.ribbonControl.OptionsMenuMinWidth = 481;
      this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.DGMRibbonPageStart,
            this.DGMRibbonPageDruck,
            this.DGMRibbonPageFunktionenHorizont,
            this.DGMRibbonPagePruefungKorrektur,
            this.ribbonPageBetaFunctions});
      this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2});
      this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
      this.ribbonControl.Size = new System.Drawing.Size(1909, 205);
      // 
      // iHorizontAnlegen
      // 
      this.iHorizontAnlegen.Caption = "Erzeugen [AddHorizont_100]";
      this.iHorizontAnlegen.Id = 96;
      this.iHorizontAnlegen.Name = "iHorizontAnlegen";
      this.iHorizontAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      toolTipTitleItem1.Text = "Erzeugen [AddHorizont_100]";
      toolTipItem1.LeftIndent = 6;
      toolTipItem1.Text = "Horizont erzeugen";
      superToolTip1.Items.Add(toolTipTitleItem1);
      superToolTip1.Items.Add(toolTipItem1);
      this.iHorizontAnlegen.SuperTip = superToolTip1;
      this.iHorizontAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHorizontAnlegen_ItemClick);
      // 
      // iHorizontDynamischBearbeiten
      // 
      this.iHorizontDynamischBearbeiten.Caption = "Dynamisch bearbeiten [EditHorizontDynamic_100]";
      this.iHorizontDynamischBearbeiten.Id = 98;
      this.iHorizontDynamischBearbeiten.Name = "iHorizontDynamischBearbeiten";
      this.iHorizontDynamischBearbeiten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      toolTipTitleItem2.Text = "Dynamisch bearbeiten [EditHorizontDynamic_100]";
      toolTipItem2.LeftIndent = 6;
      toolTipItem2.Text = "Horizont im Bezugssystem des BV-Horizontes dynamisch bearbeiten";
      superToolTip2.Items.Add(toolTipTitleItem2);
      superToolTip2.Items.Add(toolTipItem2);
      this.iHorizontDynamischBearbeiten.SuperTip = superToolTip2;
      this.iHorizontDynamischBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHorizontDynamischBearbeiten_ItemClick);
      // 
      // iHorizontLoeschen
      // 
      this.iHorizontLoeschen.Caption = "[DeleteHorizont_100]";
      this.iHorizontLoeschen.Id = 99;
      this.iHorizontLoeschen.Name = "iHorizontLoeschen";
      this.iHorizontLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      toolTipTitleItem3.Text = "Löschen";
      toolTipItem3.LeftIndent = 6;
      toolTipItem3.Text = "Horizont löschen";
      superToolTip3.Items.Add(toolTipTitleItem3);
      superToolTip3.Items.Add(toolTipItem3);
      this.iHorizontLoeschen.SuperTip = superToolTip3;
      this.iHorizontLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHorizontLoeschen_ItemClick);
      // 
      // iFunktionenNeuberechnung
      // 
      this.iFunktionenNeuberechnung.Caption = "Korrektur/Neuberechnung [RecalculationDGM_3_100]";
      this.iFunktionenNeuberechnung.Id = 100;
      this.iFunktionenNeuberechnung.Name = "iFunktionenNeuberechnung";
      this.iFunktionenNeuberechnung.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      toolTipTitleItem4.Text = "Korrektur/Neuberechnung [RecalculationDGM_3_100]";
      toolTipItem4.LeftIndent = 6;
      toolTipItem4.Text = "Neuberechnung der Höhen über die selektierten Linien";
      superToolTip4.Items.Add(toolTipTitleItem4);
      superToolTip4.Items.Add(toolTipItem4);
      this.iFunktionenNeuberechnung.SuperTip = superToolTip4;
      this.iFunktionenNeuberechnung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenNeuberechnung_ItemClick);
      // 
      // iFunktionenBruchkanteZeichnen
      // 
      this.iFunktionenBruchkanteZeichnen.Caption = "Zeichnen";
      this.iFunktionenBruchkanteZeichnen.Id = 101;
      this.iFunktionenBruchkanteZeichnen.Name = "iFunktionenBruchkanteZeichnen";
      this.iFunktionenBruchkanteZeichnen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      toolTipTitleItem5.Text = "Zeichnen [DrawBreakline_100]";
      toolTipItem5.LeftIndent = 6;
      toolTipItem5.Text = "Bruchkante zeichnen";
      superToolTip5.Items.Add(toolTipTitleItem5);
      superToolTip5.Items.Add(toolTipItem5);
      this.iFunktionenBruchkanteZeichnen.SuperTip = superToolTip5;
      this.iFunktionenBruchkanteZeichnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenBruchkanteZeichnen_ItemClick);
      // 
      // iFunktionenTriangulationBerechnen
      // 
      this.iFunktionenTriangulationBerechnen.Caption = "[CreateDGM_100]";
      this.iFunktionenTriangulationBerechnen.Id = 104;
      this.iFunktionenTriangulationBerechnen.Name = "iFunktionenTriangulationBerechnen";
      toolTipTitleItem6.Text = "[CreateDGM_100]";
      toolTipItem6.LeftIndent = 6;
      toolTipItem6.Text = "Berechnung der DGM-Triangulation (mit Bruchkanten)";
      superToolTip6.Items.Add(toolTipTitleItem6);
      superToolTip6.Items.Add(toolTipItem6);
      this.iFunktionenTriangulationBerechnen.SuperTip = superToolTip6;
      this.iFunktionenTriangulationBerechnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenTriangulationBerechnen_ItemClick);
      // 
      // iFunktionenTriangulationLoeschen
      // 
      this.iFunktionenTriangulationLoeschen.Caption = "xxlÖschen [RefreshDGM_100]";
      this.iFunktionenTriangulationLoeschen.Id = 105;
      this.iFunktionenTriangulationLoeschen.Name = "iFunktionenTriangulationLoeschen";
      this.iFunktionenTriangulationLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      toolTipTitleItem7.Text = "xxlÖschen [RefreshDGM_100]";
      toolTipItem7.LeftIndent = 6;
      toolTipItem7.Text = "Triangulation in selektierten Umgringen löschen";
      superToolTip7.Items.Add(toolTipTitleItem7);
      superToolTip7.Items.Add(toolTipItem7);
      this.iFunktionenTriangulationLoeschen.SuperTip = superToolTip7;
      this.iFunktionenTriangulationLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenTriangulationLoeschen_ItemClick);
      // 
      // iFunktionenBruchkanteLoeschen
      // 
      this.iFunktionenBruchkanteLoeschen.Caption = "Löschen";
      this.iFunktionenBruchkanteLoeschen.Id = 107;
      this.iFunktionenBruchkanteLoeschen.Name = "iFunktionenBruchkanteLoeschen";
      this.iFunktionenBruchkanteLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      toolTipTitleItem8.Text = "Löschen";
      toolTipItem8.LeftIndent = 6;
      toolTipItem8.Text = "Bruchkante löschen";
      superToolTip8.Items.Add(toolTipTitleItem8);
      superToolTip8.Items.Add(toolTipItem8);
      this.iFunktionenBruchkanteLoeschen.SuperTip = superToolTip8;
      this.iFunktionenBruchkanteLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenBruchkanteLoeschen_ItemClick);
      // 
      // iDGMDynamischBearbeiten
      // 
      this.iDGMDynamischBearbeiten.Caption = "DGM-Umring dynamisch bearbeiten [EditDGMContourDynamic_100]";
      this.iDGMDynamischBearbeiten.Id = 109;
      this.iDGMDynamischBearbeiten.Name = "iDGMDynamischBearbeiten";
      this.iDGMDynamischBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDGMUmringBerechnen_ItemClick);
      // 
      // iHorizontVerschieben
      // 
      this.iHorizontVerschieben.Caption = "Verschieben [ShiftHorizont_100]";
      this.iHorizontVerschieben.Id = 110;
      this.iHorizontVerschieben.Name = "iHorizontVerschieben";
      this.iHorizontVerschieben.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      toolTipTitleItem9.Text = "Verschieben [ShiftHorizont_100]";
      toolTipItem9.LeftIndent = 6;
      toolTipItem9.Text = "Verschiebe den Horizont";
      superToolTip9.Items.Add(toolTipTitleItem9);
      superToolTip9.Items.Add(toolTipItem9);
      this.iHorizontVerschieben.SuperTip = superToolTip9;
      this.iHorizontVerschieben.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHorizontVerschieben_ItemClick);
      // 
      // iDynamischeHoehenanzeige
      // 
      this.iDynamischeHoehenanzeige.Caption = "Höhenanzeige [ShowDynamicHeights_100]";
      this.iDynamischeHoehenanzeige.Id = 112;
      this.iDynamischeHoehenanzeige.Name = "iDynamischeHoehenanzeige";
      this.iDynamischeHoehenanzeige.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      toolTipTitleItem10.Text = "Höhenanzeige [ShowDynamicHeights_100]";
      toolTipItem10.LeftIndent = 6;
      toolTipItem10.Text = "Dynamische Anzeige der Höhen";
      superToolTip10.Items.Add(toolTipTitleItem10);
      superToolTip10.Items.Add(toolTipItem10);
      this.iDynamischeHoehenanzeige.SuperTip = superToolTip10;
      this.iDynamischeHoehenanzeige.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDynamischeHoehenanzeige_ItemClick);
      // 
      // iAusgabeFlaechenreport
      // 
      this.iAusgabeFlaechenreport.Caption = "Dreieckslisten [TringleSizes_100]";
      this.iAusgabeFlaechenreport.Id = 114;
      this.iAusgabeFlaechenreport.Name = "iAusgabeFlaechenreport";
      this.iAusgabeFlaechenreport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      toolTipTitleItem11.Text = "Dreieckslisten [TringleSizes_100]";
      toolTipItem11.LeftIndent = 6;
      toolTipItem11.Text = "Ausgabe der Dreieckslisten (Fläche)";
      superToolTip11.Items.Add(toolTipTitleItem11);
      superToolTip11.Items.Add(toolTipItem11);
      this.iAusgabeFlaechenreport.SuperTip = superToolTip11;
      this.iAusgabeFlaechenreport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAusgabeFlaechenreport_ItemClick);
      // 
      // barButtonItem_TRIANGLE_DELETE
      // 
      this.barButtonItem_TRIANGLE_DELETE.Caption = "Löschen";
      this.barButtonItem_TRIANGLE_DELETE.Id = 122;
      this.barButtonItem_TRIANGLE_DELETE.Name = "barButtonItem_TRIANGLE_DELETE";
      toolTipTitleItem12.Text = "Zeichnen [DrawTrianglesToDelete_100]";
      toolTipItem12.LeftIndent = 6;
      toolTipItem12.Text = "Zu löschende Dreiecke direkt zeichnen";
      superToolTip12.Items.Add(toolTipTitleItem12);
      superToolTip12.Items.Add(toolTipItem12);
      this.barButtonItem_TRIANGLE_DELETE.SuperTip = superToolTip12;
      this.barButtonItem_TRIANGLE_DELETE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TRIANGLE_DELETE_ItemClick);
      // 
      // barButtonItem_TRIANGLE_RESTORE
      // 
      this.barButtonItem_TRIANGLE_RESTORE.Caption = "Letzte zw.Löschung";
      this.barButtonItem_TRIANGLE_RESTORE.Id = 123;
      this.barButtonItem_TRIANGLE_RESTORE.Name = "barButtonItem_TRIANGLE_RESTORE";
      toolTipTitleItem13.Text = "Letzte zw.Löschung [UndoDeletedTriangles_100]";
      toolTipItem13.LeftIndent = 6;
      toolTipItem13.Text = "Letzte zwischen-Löschung von Dreiecken wiederherstellen";
      superToolTip13.Items.Add(toolTipTitleItem13);
      superToolTip13.Items.Add(toolTipItem13);
      this.barButtonItem_TRIANGLE_RESTORE.SuperTip = superToolTip13;
      this.barButtonItem_TRIANGLE_RESTORE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TRIANGLE_RESTORE_ItemClick);
      // 
      // barButtonItem_TRIANGLE_DRAW
      // 
      this.barButtonItem_TRIANGLE_DRAW.Caption = "Zeichnen";
      this.barButtonItem_TRIANGLE_DRAW.Id = 124;
      this.barButtonItem_TRIANGLE_DRAW.Name = "barButtonItem_TRIANGLE_DRAW";
      toolTipTitleItem14.Text = "Zeichnen [DrawTrianglesNew_100]";
      toolTipItem14.LeftIndent = 6;
      toolTipItem14.Text = "Dreiecke mit der Maus zeichnen";
      superToolTip14.Items.Add(toolTipTitleItem14);
      superToolTip14.Items.Add(toolTipItem14);
      this.barButtonItem_TRIANGLE_DRAW.SuperTip = superToolTip14;
      this.barButtonItem_TRIANGLE_DRAW.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TRIANGLE_DRAW_ItemClick);
      // 
      // barButtonItem_TRIANGLE_CLEAR
      // 
      this.barButtonItem_TRIANGLE_CLEAR.Caption = "Risse bereinigen";
      this.barButtonItem_TRIANGLE_CLEAR.Id = 128;
      this.barButtonItem_TRIANGLE_CLEAR.Name = "barButtonItem_TRIANGLE_CLEAR";
      toolTipTitleItem15.Text = "Risse bereinigen [ClearCracks_100]";
      toolTipItem15.LeftIndent = 6;
      toolTipItem15.Text = "Bereinigen von vollständig herausgezogenen spitzen Dreiecken (Risse).";
      superToolTip15.Items.Add(toolTipTitleItem15);
      superToolTip15.Items.Add(toolTipItem15);
      this.barButtonItem_TRIANGLE_CLEAR.SuperTip = superToolTip15;
      this.barButtonItem_TRIANGLE_CLEAR.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TRIANGLE_CLEAR_ItemClick);
      // 
      // barButtonItem_DELETE_POINT
      // 
      this.barButtonItem_DELETE_POINT.Caption = "Punkte löschen";
      this.barButtonItem_DELETE_POINT.Id = 129;
      this.barButtonItem_DELETE_POINT.Name = "barButtonItem_DELETE_POINT";
      toolTipTitleItem16.Text = "Punkte löschen";
      toolTipItem16.LeftIndent = 6;
      toolTipItem16.Text = "Punkte löschen";
      superToolTip16.Items.Add(toolTipTitleItem16);
      superToolTip16.Items.Add(toolTipItem16);
      this.barButtonItem_DELETE_POINT.SuperTip = superToolTip16;
      this.barButtonItem_DELETE_POINT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DELETE_POINT_ItemClick);
      // 
      // barButtonItem_INSERT_POINT
      // 
      this.barButtonItem_INSERT_POINT.Caption = "Punkte einfügen";
      this.barButtonItem_INSERT_POINT.Id = 130;
      this.barButtonItem_INSERT_POINT.Name = "barButtonItem_INSERT_POINT";
      superToolTip17.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
      toolTipTitleItem17.Text = "Punkte einfügen";
      toolTipItem17.LeftIndent = 6;
      toolTipItem17.Text = "Selektierte Punkte hinzufügen";
      superToolTip17.Items.Add(toolTipTitleItem17);
      superToolTip17.Items.Add(toolTipItem17);
      this.barButtonItem_INSERT_POINT.SuperTip = superToolTip17;
      this.barButtonItem_INSERT_POINT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_INSERT_POINT_ItemClick);
      // 
      // barButtonItem_DA48
      // 
      this.barButtonItem_DA48.Caption = "Test";
      this.barButtonItem_DA48.Id = 132;
      this.barButtonItem_DA48.Name = "barButtonItem_DA48";
      toolTipTitleItem18.Text = "Test";
      toolTipItem18.LeftIndent = 6;
      toolTipItem18.Text = resources.GetString("toolTipItem18.Text");
      superToolTip18.Items.Add(toolTipTitleItem18);
      superToolTip18.Items.Add(toolTipItem18);
      this.barButtonItem_DA48.SuperTip = superToolTip18;
      this.barButtonItem_DA48.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DA48_ItemClick);
      // 
      // iFunktionenNeuvermaschung
      // 
      this.iFunktionenNeuvermaschung.Caption = "xxlNeuvermaschung [FullReconstruction_100]";
      this.iFunktionenNeuvermaschung.Id = 132;
      this.iFunktionenNeuvermaschung.Name = "iFunktionenNeuvermaschung";
      superToolTip19.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
      toolTipTitleItem19.Text = "xxlNeuvermaschung [FullReconstruction_100]";
      toolTipItem19.LeftIndent = 6;
      toolTipItem19.Text = "Neuvermaschung der Triangulation mit aktuellen Daten";
      superToolTip19.Items.Add(toolTipTitleItem19);
      superToolTip19.Items.Add(toolTipItem19);
      this.iFunktionenNeuvermaschung.SuperTip = superToolTip19;
      this.iFunktionenNeuvermaschung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFunktionenNeuvermaschung_ItemClick);
      // 
      // iAllesAktualisieren
      // 
      this.iAllesAktualisieren.Caption = "Aktualisieren [RefreshObjects_100]";
      this.iAllesAktualisieren.Id = 133;
      this.iAllesAktualisieren.Name = "iAllesAktualisieren";
      toolTipTitleItem20.Text = "Aktualisieren [RefreshObjects_100]";
      toolTipItem20.LeftIndent = 6;
      toolTipItem20.Text = "Alle Layer aktualisieren";
      superToolTip20.Items.Add(toolTipTitleItem20);
      superToolTip20.Items.Add(toolTipItem20);
      this.iAllesAktualisieren.SuperTip = superToolTip20;
      this.iAllesAktualisieren.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      this.iAllesAktualisieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAllesAktualisieren_ItemClick);
      // 
      // barButtonItem_ADD_REB
      // 
      this.barButtonItem_ADD_REB.Caption = "Höhe übernehmen [AssignLevel_100]";
      this.barButtonItem_ADD_REB.Id = 135;
      this.barButtonItem_ADD_REB.Name = "barButtonItem_ADD_REB";
      this.barButtonItem_ADD_REB.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      toolTipTitleItem21.Text = "Höhe übernehmen [AssignLevel_100]";
      toolTipItem21.LeftIndent = 6;
      toolTipItem21.Text = "In Selektion suchen nach C-Punkt-Datei und Höhe per Funktion übernehmen";
      superToolTip21.Items.Add(toolTipTitleItem21);
      superToolTip21.Items.Add(toolTipItem21);
      this.barButtonItem_ADD_REB.SuperTip = superToolTip21;
      this.barButtonItem_ADD_REB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ADD_REB_ItemClick);
      // 
      // barButtonItem_SLOPE_PIT
      // 
      this.barButtonItem_SLOPE_PIT.Caption = "Assistent";
      this.barButtonItem_SLOPE_PIT.Id = 140;
      this.barButtonItem_SLOPE_PIT.Name = "barButtonItem_SLOPE_PIT";
      this.barButtonItem_SLOPE_PIT.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      toolTipTitleItem22.Text = "Assistent";
      toolTipItem22.LeftIndent = 6;
      toolTipItem22.Text = "Aufruf des Böschungsassistenten";
      superToolTip22.Items.Add(toolTipTitleItem22);
      superToolTip22.Items.Add(toolTipItem22);
      this.barButtonItem_SLOPE_PIT.SuperTip = superToolTip22;
      this.barButtonItem_SLOPE_PIT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SLOPE_PIT_ItemClick);
      // 
      // barButtonItem_DGM_EXPORT
      // 
      this.barButtonItem_DGM_EXPORT.Caption = "Landxml";
      this.barButtonItem_DGM_EXPORT.Id = 144;
      this.barButtonItem_DGM_EXPORT.Name = "barButtonItem_DGM_EXPORT";
      this.barButtonItem_DGM_EXPORT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DGM_EXPORT_ItemClick);
      // 
      // barButtonItem_NEW_HORIZON_COPY
      // 
      this.barButtonItem_NEW_HORIZON_COPY.Caption = "xxlKopieren";
      this.barButtonItem_NEW_HORIZON_COPY.Id = 145;
      this.barButtonItem_NEW_HORIZON_COPY.Name = "barButtonItem_NEW_HORIZON_COPY";
      this.barButtonItem_NEW_HORIZON_COPY.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      InitializeComponentPart2();
      InitializeComponentPart3();
      InitializeComponentPart4();
    }
    #endregion
  }
}
