#region Using Directives


using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;

#endregion

namespace lorsaTra
{
  #region class
  public sealed partial class xRibbonEasyGM : garvotorRibbonBase
	{

    #region Windows Form Designer generated code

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
      DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
      DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
      DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
      this.ribbonControlEasyGM = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.appMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
      this.butProjektAnlegen = new DevExpress.XtraBars.BarButtonItem();
      this.but_ExcelExport = new DevExpress.XtraBars.BarButtonItem();
      this.butDrucken = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenuDrucken = new DevExpress.XtraBars.PopupMenu(this.components);
      this.easyGMMengenliste = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
      this.iFind = new DevExpress.XtraBars.BarButtonItem();
      this.butInformation = new DevExpress.XtraBars.BarButtonItem();
      this.siStatus = new DevExpress.XtraBars.BarStaticItem();
      this.siInfo = new DevExpress.XtraBars.BarStaticItem();
      this.rgbiSkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
      this.butPDFLaden = new DevExpress.XtraBars.BarButtonItem();
      this.butPDFOptimieren = new DevExpress.XtraBars.BarButtonItem();
      this.butPDFSkalieren = new DevExpress.XtraBars.BarButtonItem();
      this.butDruckAnzeige = new DevExpress.XtraBars.BarButtonItem();
      this.butLeistungsverzeichnis = new DevExpress.XtraBars.BarButtonItem();
      this.butOptionen = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenuOptionen = new DevExpress.XtraBars.PopupMenu(this.components);
      this.butOptionenProgramm = new DevExpress.XtraBars.BarButtonItem();
      this.butOptionenProjekt = new DevExpress.XtraBars.BarButtonItem();
      this.butOptionenLV = new DevExpress.XtraBars.BarButtonItem();      
      this.butAnsichtVollbild = new DevExpress.XtraBars.BarButtonItem();
      this.butAnzeigeMessen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
      this.butJPGLaden = new DevExpress.XtraBars.BarButtonItem();
      this.butJPGScaleByLine = new DevExpress.XtraBars.BarButtonItem();
      this.butAnzeigeTextlinien = new DevExpress.XtraBars.BarButtonItem();
      this.butJPGScaleByXY = new DevExpress.XtraBars.BarButtonItem();
      this.toggleButtonMaustasteLinks = new DevExpress.XtraBars.BarButtonItem();
      this.toggleButtonMausrad = new DevExpress.XtraBars.BarButtonItem();
      this.zoomTrackBarMainItem = new DevExpress.XtraBars.BarEditItem();
      this.repositoryItemZoomTrackBarControl = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
      this.easyGMD11Export = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMAllesNeuberechnen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_IMPORTV5 = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMImportTrimble = new DevExpress.XtraBars.BarButtonItem();
      this.but_Handbuch = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_SET_HEIGHT_NULL = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_CHECKPOS = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMExportDGM = new DevExpress.XtraBars.BarButtonItem();
      this.but_SET_POINTZ_TRIANGULATION = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_CPIXMLEXPORT = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMPositionsfahneAbsetzen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemPositionsfahnenNeuErzeugen = new DevExpress.XtraBars.BarButtonItem();
      this.but_KT_AUTO = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMPunktverknuepfungenPruefen = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMPunkteGenerieren = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMPositionÜbernehmen = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMHoeheAusDGM = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMPlanrahmen = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMExportLinienspeicher = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_SYMBOLEIMPORTIEREN = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenuSymboleImportieren = new DevExpress.XtraBars.PopupMenu(this.components);
      this.barButtonItem_SymbolImport_Bitmaps = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_SymbolImport_DWG = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMGlobalAendern = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMPositionSichtbarkeit = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_SA_ANLEGEN = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_SA_BEARBEITEN = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_SA_LOESCHEN = new DevExpress.XtraBars.BarButtonItem();
      this.butBRZ = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMAbzugsflaechenLoeschen = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMAbzugsflaechenAbziehen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemAbzugLöschen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemObjektBearbeiten = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemGruppeAnlegen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemObjektErstellen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemObjektLöschen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemPaketAnlegen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemPaketBearbeiten = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMPositionBearbeiten = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMPositionTyp = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_SymbolImportBitmap = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_SymbolImportDWG = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemDeleteAll = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMPunktverknuepfungenLoeschen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemObjektKopieren = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMExportREB = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemPapierkorb = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMNeuNummerieren = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMNullHoehenInterpolieren = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMBauteile = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMSchichten = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_UNION = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_INTERSECTION = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_SUBTRACTION = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemEasyAZ_RK = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_SPLITLINE = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemAufteilungRechtecke = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMLinieTeilen = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMFlaecheAusschneiden = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMLaengsschnittBearbeiten = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMHoeheErmitteln = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMParalleleAbstand = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMParalleleFrei = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMKriterienInGruppenAufteilen = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMZwischenablageSpeichern = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMZwischenablageLaden = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMKostentraegerOrt = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemSymbolAxis = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemSchnellErfassungLinien = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemObjektAktualisieren = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemObjektAnschliessen = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMAchsstationen = new DevExpress.XtraBars.BarButtonItem();
      this.easyGMAchsstationenLoeschen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemPositionsfahnenPruefen = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemResetLabel = new DevExpress.XtraBars.BarButtonItem();
      this.ribbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroupObjekt = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupSonderkonstruktionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupFunctions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupPosition = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupSTATIONIERTESAUFMASS = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupHoehen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupAbzugsflächen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.GroupMacro = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroupImport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupSymbolimport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupUebergabe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupZwischenablage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPagePruefung = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroupLineFunctions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupKostentraeger = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupPunktzuordnung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupZuordnung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupDaten = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupKriterien = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupAxisStations = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupBeschriftung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageAusgabe = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroupMengenausgabe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageBetaFunctions = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroupPakete = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupDiv = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup_BOOLEAN = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroupEasyAZ = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.popupMenuPDF = new DevExpress.XtraBars.PopupMenu(this.components);
      this.popupMenuJPG = new DevExpress.XtraBars.PopupMenu(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControlEasyGM)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.appMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuDrucken)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuOptionen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBarControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSymboleImportieren)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuPDF)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuJPG)).BeginInit();
      this.SuspendLayout();
      // 
      // ribbonControlEasyGM
      // 
      this.ribbonControlEasyGM.ApplicationButtonDropDownControl = this.appMenu;
      this.ribbonControlEasyGM.ApplicationButtonText = null;
      this.ribbonControlEasyGM.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Blue;
      this.ribbonControlEasyGM.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(38);
      this.ribbonControlEasyGM.ExpandCollapseItem.Id = 0;
      this.ribbonControlEasyGM.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControlEasyGM.ExpandCollapseItem,
            this.iFind,
            this.butInformation,
            this.siStatus,
            this.siInfo,
            this.rgbiSkins,
            this.butPDFLaden,
            this.butPDFOptimieren,
            this.butPDFSkalieren,
            this.easyGMMengenliste,
            this.butDruckAnzeige,
            this.butLeistungsverzeichnis,
            this.butOptionen,
            this.butDrucken,
            this.butAnsichtVollbild,
            this.butAnzeigeMessen,
            this.butProjektAnlegen,
            this.butOptionenProgramm,
            this.butOptionenProjekt,
            this.butOptionenLV,          
            this.barButtonItem1,
            this.butJPGLaden,
            this.butJPGScaleByLine,
            this.butAnzeigeTextlinien,
            this.butJPGScaleByXY,
            this.toggleButtonMaustasteLinks,
            this.toggleButtonMausrad,
            this.zoomTrackBarMainItem,
            this.but_ExcelExport,
            this.easyGMD11Export,
            this.easyGMAllesNeuberechnen,
            this.barButtonItem_IMPORTV5,
            this.easyGMImportTrimble,
            this.but_Handbuch,
            this.barButtonItem_SET_HEIGHT_NULL,
            this.barButtonItem_CHECKPOS,
            this.barButtonItem2,
            this.easyGMExportDGM,
            this.but_SET_POINTZ_TRIANGULATION,
            this.barButtonItem_CPIXMLEXPORT,
            this.easyGMPositionsfahneAbsetzen,
            this.barButtonItemPositionsfahnenNeuErzeugen,
            this.but_KT_AUTO,
            this.easyGMPunktverknuepfungenPruefen,
            this.easyGMPunkteGenerieren,
            this.easyGMPositionÜbernehmen,
            this.easyGMHoeheAusDGM,
            this.easyGMPlanrahmen,
            this.easyGMExportLinienspeicher,
            this.barButtonItem_SYMBOLEIMPORTIEREN,
            this.barButtonItem_SymbolImport_Bitmaps,
            this.barButtonItem_SymbolImport_DWG,
            this.easyGMGlobalAendern,
            this.easyGMPositionSichtbarkeit,
            this.barButtonItem5,
            this.barButtonItem_SA_ANLEGEN,
            this.barButtonItem_SA_BEARBEITEN,
            this.barButtonItem_SA_LOESCHEN,
            this.butBRZ,
            this.easyGMAbzugsflaechenLoeschen,
            this.easyGMAbzugsflaechenAbziehen,
            this.barButtonItemAbzugLöschen,
            this.barButtonItemObjektBearbeiten,
            this.barButtonItemGruppeAnlegen,
            this.barButtonItemObjektErstellen,
            this.barButtonItemObjektLöschen,
            this.barButtonItemPaketAnlegen,
            this.barButtonItemPaketBearbeiten,
            this.easyGMPositionBearbeiten,
            this.easyGMPositionTyp,
            this.barButtonItem_SymbolImportBitmap,
            this.barButtonItem_SymbolImportDWG,
            this.barButtonItemDeleteAll,
            this.easyGMPunktverknuepfungenLoeschen,
            this.barButtonItemObjektKopieren,
            this.easyGMExportREB,
            this.barButtonItemPapierkorb,
            this.easyGMNeuNummerieren,
            this.easyGMNullHoehenInterpolieren,
            this.easyGMBauteile,
            this.easyGMSchichten,
            this.barButtonItem_UNION,
            this.barButtonItem_INTERSECTION,
            this.barButtonItem_SUBTRACTION,
            this.barButtonItemEasyAZ_RK,
            this.barButtonItem_SPLITLINE,
            this.barButtonItemAufteilungRechtecke,
            this.easyGMLinieTeilen,
            this.easyGMFlaecheAusschneiden,
            this.easyGMLaengsschnittBearbeiten,
            this.easyGMHoeheErmitteln,
            this.easyGMParalleleAbstand,
            this.easyGMParalleleFrei, this.easyGMKriterienInGruppenAufteilen,
            this.easyGMZwischenablageSpeichern, 
            this.easyGMZwischenablageLaden,
            this.easyGMKostentraegerOrt,
            this.barButtonItemSymbolAxis,
            this.barButtonItemSchnellErfassungLinien,
            this.barButtonItemObjektAktualisieren,
            this.barButtonItemObjektAnschliessen,
            this.easyGMAchsstationen,
            this.easyGMAchsstationenLoeschen,
            this.barButtonItemPositionsfahnenPruefen,
            this.barButtonItemResetLabel});
      this.ribbonControlEasyGM.Location = new System.Drawing.Point(0, 0);
      this.ribbonControlEasyGM.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
      this.ribbonControlEasyGM.MaxItemId = 173;
      this.ribbonControlEasyGM.Name = "ribbonControlEasyGM";
      this.ribbonControlEasyGM.OptionsMenuMinWidth = 412;
      this.ribbonControlEasyGM.PageHeaderItemLinks.Add(this.butInformation);
      this.ribbonControlEasyGM.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageStart,
            this.ribbonPage1,
            this.ribbonPagePruefung,
            this.ribbonPageAusgabe,
            this.ribbonPageBetaFunctions});
      this.ribbonControlEasyGM.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemZoomTrackBarControl});
      this.ribbonControlEasyGM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.OfficeUniversal;
      this.ribbonControlEasyGM.Size = new System.Drawing.Size(1292, 158);
      // 
      // appMenu
      // 
      this.appMenu.ItemLinks.Add(this.butProjektAnlegen);
      this.appMenu.ItemLinks.Add(this.but_ExcelExport);
      this.appMenu.ItemLinks.Add(this.butDrucken);
      this.appMenu.ItemLinks.Add(this.barButtonItem2);      
      this.appMenu.Name = "appMenu";
      this.appMenu.Ribbon = this.ribbonControlEasyGM;
      this.appMenu.ShowRightPane = true;
      // 
      // butProjektAnlegen
      // 
      this.butProjektAnlegen.Caption = "Neues Projekt erstellen";
      this.butProjektAnlegen.Id = 78;
      this.butProjektAnlegen.Name = "butProjektAnlegen";
      // 
      // but_ExcelExport
      // 
      this.but_ExcelExport.Caption = "Excel-Export";
      this.but_ExcelExport.Id = 92;
      this.but_ExcelExport.Name = "but_ExcelExport";
      // 
      // butDrucken
      // 
      this.butDrucken.ActAsDropDown = true;
      this.butDrucken.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.butDrucken.Caption = "PDF Datei";
      this.butDrucken.DropDownControl = this.popupMenuDrucken;
      this.butDrucken.Id = 71;
      this.butDrucken.LargeWidth = 60;
      this.butDrucken.Name = "butDrucken";
      // 
      // popupMenuDrucken
      // 
      this.popupMenuDrucken.ItemLinks.Add(this.easyGMMengenliste);
      this.popupMenuDrucken.Name = "popupMenuDrucken";
      this.popupMenuDrucken.Ribbon = this.ribbonControlEasyGM;
      // 
      // easyGMMengenliste
      // 
      this.easyGMMengenliste.Caption = "Leistungsverzeichnis";
      this.easyGMMengenliste.Id = 67;
      this.easyGMMengenliste.Name = "easyGMMengenliste";
      this.easyGMMengenliste.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMMengenliste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butDruckMengenliste_ItemClick);
      // 
      // barButtonItem2
      // 
      this.barButtonItem2.Caption = "Einstellungen";
      this.barButtonItem2.Id = 108;
      this.barButtonItem2.Name = "barButtonItem2";
      this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
      // 
      // iFind
      // 
      this.iFind.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.iFind.Caption = "Suchen";
      this.iFind.Description = "Suchen";
      this.iFind.Hint = "Suchen";
      this.iFind.Id = 15;
      this.iFind.Name = "iFind";
      this.iFind.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
      // 
      // butInformation
      // 
      this.butInformation.Caption = "Hilfe";
      this.butInformation.Description = "Benutzerhandbuch/Visikomfassung ";
      this.butInformation.Hint = "Benutzerhandbuch/Visitenkarte";
      this.butInformation.Id = 24;
      this.butInformation.LargeWidth = 60;
      this.butInformation.Name = "butInformation";
      // 
      // siStatus
      // 
      this.siStatus.Caption = "Bereit";
      this.siStatus.Id = 31;
      this.siStatus.Name = "siStatus";
      // 
      // siInfo
      // 
      this.siInfo.Caption = "Status";
      this.siInfo.Id = 32;
      this.siInfo.Name = "siInfo";
      // 
      // rgbiSkins
      // 
      this.rgbiSkins.Caption = "Skins";
      this.rgbiSkins.Gallery.AllowHoverImages = true;
      this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
      this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
      this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.rgbiSkins.Gallery.ColumnCount = 4;
      this.rgbiSkins.Gallery.FixedHoverImageSize = false;
      this.rgbiSkins.Gallery.ImageSize = new System.Drawing.Size(10, 4);
      this.rgbiSkins.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
      this.rgbiSkins.Gallery.RowCount = 4;
      this.rgbiSkins.Id = 60;
      this.rgbiSkins.Name = "rgbiSkins";
      // 
      // butPDFLaden
      // 
      this.butPDFLaden.Caption = "Laden";
      this.butPDFLaden.Id = 64;
      this.butPDFLaden.Name = "butPDFLaden";
      // 
      // butPDFOptimieren
      // 
      this.butPDFOptimieren.Caption = "Optimieren";
      this.butPDFOptimieren.Id = 65;
      this.butPDFOptimieren.Name = "butPDFOptimieren";
      this.butPDFOptimieren.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      // 
      // butPDFSkalieren
      // 
      this.butPDFSkalieren.Caption = "Skalieren mit Linie - Einlesen aus Datei";
      this.butPDFSkalieren.Id = 66;
      this.butPDFSkalieren.Name = "butPDFSkalieren";
      // 
      // butDruckAnzeige
      // 
      this.butDruckAnzeige.Caption = "Druckeransicht";
      this.butDruckAnzeige.Id = 68;
      this.butDruckAnzeige.Name = "butDruckAnzeige";
      this.butDruckAnzeige.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butDruckAnzeige_ItemClick);
      // 
      // butLeistungsverzeichnis
      // 
      this.butLeistungsverzeichnis.Caption = "Leistungsverzeichnis";
      this.butLeistungsverzeichnis.Id = 69;
      this.butLeistungsverzeichnis.Name = "butLeistungsverzeichnis";
      // 
      // butOptionen
      // 
      this.butOptionen.ActAsDropDown = true;
      this.butOptionen.Caption = "Optionen";
      this.butOptionen.DropDownControl = this.popupMenuOptionen;      
      this.butOptionen.Id = 70;
      this.butOptionen.LargeWidth = 60;
      this.butOptionen.Name = "butOptionen";
      this.butOptionen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butOptionen_ItemClick);
      // 
      // popupMenuOptionen
      // 
      this.popupMenuOptionen.ItemLinks.Add(this.butOptionenProgramm);
      this.popupMenuOptionen.ItemLinks.Add(this.butOptionenProjekt);
      this.popupMenuOptionen.ItemLinks.Add(this.butOptionenLV);
      this.popupMenuOptionen.Name = "popupMenuOptionen";
      this.popupMenuOptionen.Ribbon = this.ribbonControlEasyGM;
      // 
      // butOptionenProgramm
      // 
      this.butOptionenProgramm.Caption = "Allgemein";
      this.butOptionenProgramm.Id = 79;
      this.butOptionenProgramm.Name = "butOptionenProgramm";
      // 
      // butOptionenProjekt
      // 
      this.butOptionenProjekt.Caption = "Projekt";
      this.butOptionenProjekt.Id = 80;
      this.butOptionenProjekt.Name = "butOptionenProjekt";
      // 
      // butOptionenLV
      // 
      this.butOptionenLV.Caption = "Leistungsverzeichnis";
      this.butOptionenLV.Id = 82;
      this.butOptionenLV.Name = "butOptionenLV";
      // 
      // butAnsichtVollbild
      // 
      this.butAnsichtVollbild.Caption = "Ganzer Lageplan";
      this.butAnsichtVollbild.Id = 73;
      this.butAnsichtVollbild.LargeWidth = 60;
      this.butAnsichtVollbild.Name = "butAnsichtVollbild";
      // 
      // butAnzeigeMessen
      // 
      this.butAnzeigeMessen.Caption = "Messen";
      this.butAnzeigeMessen.Id = 74;
      this.butAnzeigeMessen.LargeWidth = 60;
      this.butAnzeigeMessen.Name = "butAnzeigeMessen";
      // 
      // barButtonItem1
      // 
      this.barButtonItem1.Caption = "Skalieren mit Linie - Einlesen aus Datei";
      this.barButtonItem1.Id = 83;
      this.barButtonItem1.Name = "barButtonItem1";
      // 
      // butJPGLaden
      // 
      this.butJPGLaden.Caption = "Laden";
      this.butJPGLaden.Id = 84;
      this.butJPGLaden.LargeWidth = 60;
      this.butJPGLaden.Name = "butJPGLaden";
      // 
      // butJPGScaleByLine
      // 
      this.butJPGScaleByLine.Caption = "Skalieren mit Linie - Einlesen aus Datei";
      this.butJPGScaleByLine.Id = 86;
      this.butJPGScaleByLine.Name = "butJPGScaleByLine";
      // 
      // butAnzeigeTextlinien
      // 
      this.butAnzeigeTextlinien.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
      this.butAnzeigeTextlinien.Caption = "Textlinien ausblenden";
      this.butAnzeigeTextlinien.Id = 87;
      this.butAnzeigeTextlinien.ImageOptions.LargeImageIndex = 21;
      this.butAnzeigeTextlinien.Name = "butAnzeigeTextlinien";
      // 
      // butJPGScaleByXY
      // 
      this.butJPGScaleByXY.Caption = "Skalieren über zwei Zielmarken (Punkt1 -> Punkt2)";
      this.butJPGScaleByXY.Id = 88;
      this.butJPGScaleByXY.Name = "butJPGScaleByXY";
      // 
      // toggleButtonMaustasteLinks
      // 
      this.toggleButtonMaustasteLinks.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.toggleButtonMaustasteLinks.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
      this.toggleButtonMaustasteLinks.Id = 89;
      this.toggleButtonMaustasteLinks.Name = "toggleButtonMaustasteLinks";
      // 
      // toggleButtonMausrad
      // 
      this.toggleButtonMausrad.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.toggleButtonMausrad.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
      this.toggleButtonMausrad.Id = 90;
      this.toggleButtonMausrad.Name = "toggleButtonMausrad";
      // 
      // zoomTrackBarMainItem
      // 
      this.zoomTrackBarMainItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.zoomTrackBarMainItem.Edit = this.repositoryItemZoomTrackBarControl;
      this.zoomTrackBarMainItem.EditValue = 10;
      this.zoomTrackBarMainItem.EditWidth = 150;
      this.zoomTrackBarMainItem.Id = 91;
      this.zoomTrackBarMainItem.Name = "zoomTrackBarMainItem";
      // 
      // repositoryItemZoomTrackBarControl
      // 
      this.repositoryItemZoomTrackBarControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.repositoryItemZoomTrackBarControl.Maximum = 20;
      this.repositoryItemZoomTrackBarControl.Middle = 10;
      this.repositoryItemZoomTrackBarControl.Name = "repositoryItemZoomTrackBarControl";
      // 
      // easyGMD11Export
      // 
      this.easyGMD11Export.Caption = "D11";
      this.easyGMD11Export.Id = 93;
      this.easyGMD11Export.Name = "easyGMD11Export";
      this.easyGMD11Export.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMD11Export.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butD11Export_ItemClick);
      // 
      // easyGMAllesNeuberechnen
      // 
      this.easyGMAllesNeuberechnen.Caption = "Button neu berechnen";
      this.easyGMAllesNeuberechnen.Id = 94;
      this.easyGMAllesNeuberechnen.Name = "easyGMAllesNeuberechnen";
      this.easyGMAllesNeuberechnen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      this.easyGMAllesNeuberechnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RECALCULATE_ALL_ItemClick);
      // 
      // barButtonItem_IMPORTV5
      // 
      this.barButtonItem_IMPORTV5.Caption = "easyGM (V5.x)";
      this.barButtonItem_IMPORTV5.Id = 103;
      this.barButtonItem_IMPORTV5.Name = "barButtonItem_IMPORTV5";
      this.barButtonItem_IMPORTV5.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.barButtonItem_IMPORTV5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      // 
      // easyGMImportTrimble
      // 
      this.easyGMImportTrimble.Caption = "Trimble-Daten";
      this.easyGMImportTrimble.Id = 104;
      this.easyGMImportTrimble.Name = "easyGMImportTrimble";
      this.easyGMImportTrimble.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMImportTrimble.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_IMPORT_TRIMBLE_ItemClick);
      // 
      // but_Handbuch
      // 
      this.but_Handbuch.Id = 149;
      this.but_Handbuch.Name = "but_Handbuch";
      // 
      // barButtonItem_SET_HEIGHT_NULL
      // 
      this.barButtonItem_SET_HEIGHT_NULL.Caption = "Höhe auf Null setzen";
      this.barButtonItem_SET_HEIGHT_NULL.Id = 106;
      this.barButtonItem_SET_HEIGHT_NULL.Name = "barButtonItem_SET_HEIGHT_NULL";
      this.barButtonItem_SET_HEIGHT_NULL.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      this.barButtonItem_SET_HEIGHT_NULL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SET_HEIGHT_NULL_ItemClick);
      // 
      // barButtonItem_CHECKPOS
      // 
      this.barButtonItem_CHECKPOS.Caption = "Position überprüfen";
      this.barButtonItem_CHECKPOS.Id = 107;
      this.barButtonItem_CHECKPOS.Name = "barButtonItem_CHECKPOS";
      toolTipTitleItem1.Text = "Position überprüfen";
      toolTipItem1.LeftIndent = 6;
      toolTipItem1.Text = "Überprüft die Punktzuordnung für eine Position.";
      superToolTip1.Items.Add(toolTipTitleItem1);
      superToolTip1.Items.Add(toolTipItem1);
      this.barButtonItem_CHECKPOS.SuperTip = superToolTip1;
      this.barButtonItem_CHECKPOS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CHECKPOS_ItemClick);
      // 
      // easyGMExportDGM
      // 
      this.easyGMExportDGM.Caption = "Export ins DGM";
      this.easyGMExportDGM.Id = 110;
      this.easyGMExportDGM.Name = "easyGMExportDGM";
      this.easyGMExportDGM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMExportDGM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportToDGM_ItemClick);
      // 
      // but_SET_POINTZ_TRIANGULATION
      // 
      this.but_SET_POINTZ_TRIANGULATION.Caption = "Höhe berechnen";
      this.but_SET_POINTZ_TRIANGULATION.Id = 112;
      this.but_SET_POINTZ_TRIANGULATION.Name = "but_SET_POINTZ_TRIANGULATION";
      this.but_SET_POINTZ_TRIANGULATION.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      this.but_SET_POINTZ_TRIANGULATION.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_SET_POINTZ_TRIANGULATION_ItemClick);
      // 
      // barButtonItem_CPIXMLEXPORT
      // 
      this.barButtonItem_CPIXMLEXPORT.Caption = "CPI XML-Export";
      this.barButtonItem_CPIXMLEXPORT.Id = 113;
      this.barButtonItem_CPIXMLEXPORT.Name = "barButtonItem_CPIXMLEXPORT";
      this.barButtonItem_CPIXMLEXPORT.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      this.barButtonItem_CPIXMLEXPORT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CPIXMLEXPORT_ItemClick);
      // 
      // easyGMPositionsfahneAbsetzen
      // 
      this.easyGMPositionsfahneAbsetzen.Caption = "Positionsfahne absetzen ";
      this.easyGMPositionsfahneAbsetzen.Id = 114;
      this.easyGMPositionsfahneAbsetzen.Name = "easyGMPositionsfahneAbsetzen";
      this.easyGMPositionsfahneAbsetzen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMPositionsfahneAbsetzen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPositionsfahneAbsetzen_ItemClick);
      // 
      // barButtonItemPositionsfahnenNeuErzeugen
      // 
      this.barButtonItemPositionsfahnenNeuErzeugen.Caption = "Positionsfahnen neu erzeugen";
      this.barButtonItemPositionsfahnenNeuErzeugen.Id = 115;
      this.barButtonItemPositionsfahnenNeuErzeugen.Name = "barButtonItemPositionsfahnenNeuErzeugen";
      superToolTip2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
      toolTipTitleItem2.Text = "Positionsfahnen(neu erzeugen)";
      toolTipItem2.LeftIndent = 6;
      toolTipItem2.Text = "Rekonstruktion der Positionsfahnen bzw. Positionsdaten anhand der zugeordneten Po" +
    "sitionspunkten zu den Objekten.";
      superToolTip2.Items.Add(toolTipTitleItem2);
      superToolTip2.Items.Add(toolTipItem2);
      this.barButtonItemPositionsfahnenNeuErzeugen.SuperTip = superToolTip2;
      this.barButtonItemPositionsfahnenNeuErzeugen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPositionsfahnenNeuErzeugen_ItemClick);
      // 
      // but_KT_AUTO
      // 
      this.but_KT_AUTO.Caption = "Kostenträger automatisch verwalten";
      this.but_KT_AUTO.Id = 116;
      this.but_KT_AUTO.Name = "but_KT_AUTO";
      this.but_KT_AUTO.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.but_KT_AUTO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_KT_AUTO_ItemClick);
      // 
      // easyGMPunktverknuepfungenPruefen
      // 
      this.easyGMPunktverknuepfungenPruefen.Caption = "Punktzuordnung";
      this.easyGMPunktverknuepfungenPruefen.Id = 126;
      this.easyGMPunktverknuepfungenPruefen.Name = "easyGMPunktverknuepfungenPruefen";
      this.easyGMPunktverknuepfungenPruefen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMPunktverknuepfungenPruefen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PRUEFEZUORDNUNG_ItemClick);
      // 
      // easyGMPunkteGenerieren
      // 
      this.easyGMPunkteGenerieren.Caption = "Gruppe";
      this.easyGMPunkteGenerieren.Id = 127;
      this.easyGMPunkteGenerieren.Name = "easyGMPunkteGenerieren";
      this.easyGMPunkteGenerieren.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMPunkteGenerieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PUNKTINGRUPPE_ItemClick);
      // 
      // easyGMPositionÜbernehmen
      // 
      this.easyGMPositionÜbernehmen.Caption = "Position übernehmen";
      this.easyGMPositionÜbernehmen.Id = 128;
      this.easyGMPositionÜbernehmen.Name = "easyGMPositionÜbernehmen";
      this.easyGMPositionÜbernehmen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SETPOS_ItemClick);
      // 
      // easyGMHoeheAusDGM
      // 
      this.easyGMHoeheAusDGM.Caption = "Höhe übernehmen";
      this.easyGMHoeheAusDGM.Id = 130;
      this.easyGMHoeheAusDGM.Name = "easyGMHoeheAusDGM";
      this.easyGMHoeheAusDGM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMHoeheAusDGM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_HOEHEAUSDGM_ItemClick);
      // 
      // easyGMPlanrahmen
      // 
      this.easyGMPlanrahmen.Caption = "Planausschnitt";
      this.easyGMPlanrahmen.Id = 131;
      this.easyGMPlanrahmen.Name = "easyGMPlanrahmen";
      this.easyGMPlanrahmen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMPlanrahmen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PLANAUSSCHNITTUEBERNEHMEN_ItemClick);
      // 
      // easyGMExportLinienspeicher
      // 
      this.easyGMExportLinienspeicher.Caption = "Linie";
      this.easyGMExportLinienspeicher.Id = 132;
      this.easyGMExportLinienspeicher.Name = "easyGMExportLinienspeicher";
      this.easyGMExportLinienspeicher.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMExportLinienspeicher.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportToLinesource_ItemClick);
      // 
      // barButtonItem_SYMBOLEIMPORTIEREN
      // 
      this.barButtonItem_SYMBOLEIMPORTIEREN.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.barButtonItem_SYMBOLEIMPORTIEREN.Caption = "Symbole importieren";
      this.barButtonItem_SYMBOLEIMPORTIEREN.DropDownControl = this.popupMenuSymboleImportieren;
      this.barButtonItem_SYMBOLEIMPORTIEREN.Id = 133;
      this.barButtonItem_SYMBOLEIMPORTIEREN.Name = "barButtonItem_SYMBOLEIMPORTIEREN";
      // 
      // popupMenuSymboleImportieren
      // 
      this.popupMenuSymboleImportieren.ItemLinks.Add(this.barButtonItem_SymbolImport_Bitmaps);
      this.popupMenuSymboleImportieren.ItemLinks.Add(this.barButtonItem_SymbolImport_DWG);
      this.popupMenuSymboleImportieren.Name = "popupMenuSymboleImportieren";
      this.popupMenuSymboleImportieren.Ribbon = this.ribbonControlEasyGM;
      // 
      // barButtonItem_SymbolImport_Bitmaps
      // 
      this.barButtonItem_SymbolImport_Bitmaps.Caption = "Bitmap (.bmp, .jpg)";
      this.barButtonItem_SymbolImport_Bitmaps.Id = 134;
      this.barButtonItem_SymbolImport_Bitmaps.Name = "barButtonItem_SymbolImport_Bitmaps";
      // 
      // barButtonItem_SymbolImport_DWG
      // 
      this.barButtonItem_SymbolImport_DWG.Caption = "AutoCAD-Skizze (.dwg, .dxf)";
      this.barButtonItem_SymbolImport_DWG.Id = 135;
      this.barButtonItem_SymbolImport_DWG.Name = "barButtonItem_SymbolImport_DWG";
      // 
      // easyGMGlobalAendern
      // 
      this.easyGMGlobalAendern.Caption = "Objektdaten ändern";
      this.easyGMGlobalAendern.Id = 136;
      this.easyGMGlobalAendern.Name = "easyGMGlobalAendern";
      this.easyGMGlobalAendern.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      this.easyGMGlobalAendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barChangeObjectData_ItemClick);
      // 
      // easyGMPositionSichtbarkeit
      // 
      this.easyGMPositionSichtbarkeit.Caption = "Sichtbarkeit";
      this.easyGMPositionSichtbarkeit.Id = 137;
      this.easyGMPositionSichtbarkeit.Name = "easyGMPositionSichtbarkeit";
      this.easyGMPositionSichtbarkeit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PositionVisibility_ItemClick);
      // 
      // barButtonItem5
      // 
      this.barButtonItem5.Id = 146;
      this.barButtonItem5.Name = "barButtonItem5";
      // 
      // barButtonItem_SA_ANLEGEN
      // 
      this.barButtonItem_SA_ANLEGEN.Caption = "Anlegen";
      this.barButtonItem_SA_ANLEGEN.Id = 143;
      this.barButtonItem_SA_ANLEGEN.Name = "barButtonItem_SA_ANLEGEN";
      this.barButtonItem_SA_ANLEGEN.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      this.barButtonItem_SA_ANLEGEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SA_ANLEGEN_ItemClick);
      // 
      // barButtonItem_SA_BEARBEITEN
      // 
      this.barButtonItem_SA_BEARBEITEN.Caption = "Bearbeiten";
      this.barButtonItem_SA_BEARBEITEN.Id = 144;
      this.barButtonItem_SA_BEARBEITEN.Name = "barButtonItem_SA_BEARBEITEN";
      this.barButtonItem_SA_BEARBEITEN.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      this.barButtonItem_SA_BEARBEITEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SA_BEARBEITEN_ItemClick);
      // 
      // barButtonItem_SA_LOESCHEN
      // 
      this.barButtonItem_SA_LOESCHEN.Caption = "Löschen";
      this.barButtonItem_SA_LOESCHEN.Id = 145;
      this.barButtonItem_SA_LOESCHEN.Name = "barButtonItem_SA_LOESCHEN";
      this.barButtonItem_SA_LOESCHEN.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      this.barButtonItem_SA_LOESCHEN.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SA_LOESCHEN_ItemClick);
      // 
      // butBRZ
      // 
      this.butBRZ.Caption = "Verbreiterung ts";
      this.butBRZ.Id = 141;
      this.butBRZ.Name = "butBRZ";
      this.butBRZ.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.butBRZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butBRZ_ItemClick);
      // 
      // easyGMAbzugsflaechenLoeschen
      // 
      this.easyGMAbzugsflaechenLoeschen.Caption = "Abzugsliste löschen";
      this.easyGMAbzugsflaechenLoeschen.Id = 147;
      this.easyGMAbzugsflaechenLoeschen.Name = "easyGMAbzugsflaechenLoeschen";
      this.easyGMAbzugsflaechenLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbzugAlleLöschen_ItemClick);
      // 
      // easyGMAbzugsflaechenAbziehen
      // 
      this.easyGMAbzugsflaechenAbziehen.Caption = "Einzelnfläche entfernen";
      this.easyGMAbzugsflaechenAbziehen.Id = 148;
      this.easyGMAbzugsflaechenAbziehen.Name = "easyGMAbzugsflaechenAbziehen";
      this.easyGMAbzugsflaechenAbziehen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbzugEinzelneFläche_ItemClick);
      // 
      // barButtonItemAbzugLöschen
      // 
      this.barButtonItemAbzugLöschen.Caption = "Abzug entfernen";
      this.barButtonItemAbzugLöschen.Id = 149;
      this.barButtonItemAbzugLöschen.Name = "barButtonItemAbzugLöschen";
      this.barButtonItemAbzugLöschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbzugLöschen_ItemClick);
      // 
      // barButtonItemObjektBearbeiten
      // 
      this.barButtonItemObjektBearbeiten.Caption = "Bearbeiten";
      this.barButtonItemObjektBearbeiten.Id = 150;
      this.barButtonItemObjektBearbeiten.Name = "barButtonItemObjektBearbeiten";
      this.barButtonItemObjektBearbeiten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.barButtonItemObjektBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGrafikBearbeiten_ItemClick);
      // 
      // barButtonItemGruppeAnlegen
      // 
      this.barButtonItemGruppeAnlegen.Caption = "Objekt-Übersicht";
      this.barButtonItemGruppeAnlegen.Id = 151;
      this.barButtonItemGruppeAnlegen.Name = "barButtonItemGruppeAnlegen";
      this.barButtonItemGruppeAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
      this.barButtonItemGruppeAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGruppeAnlegen_ItemClick);
      // 
      // barButtonItemObjektErstellen
      // 
      this.barButtonItemObjektErstellen.Caption = "Zeichnen";
      this.barButtonItemObjektErstellen.Id = 152;
      this.barButtonItemObjektErstellen.Name = "barButtonItemObjektErstellen";
      this.barButtonItemObjektErstellen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.barButtonItemObjektErstellen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemObjektErstellen_ItemClick);
      // 
      // barButtonItemObjektLöschen
      // 
      this.barButtonItemObjektLöschen.Caption = "Löschen";
      this.barButtonItemObjektLöschen.Id = 153;
      this.barButtonItemObjektLöschen.Name = "barButtonItemObjektLöschen";
      this.barButtonItemObjektLöschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.barButtonItemObjektLöschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemObjektLöschen_ItemClick);
      // 
      // barButtonItemPaketAnlegen
      // 
      this.barButtonItemPaketAnlegen.Caption = "Paket anlegen";
      this.barButtonItemPaketAnlegen.Id = 154;
      this.barButtonItemPaketAnlegen.Name = "barButtonItemPaketAnlegen";
      // 
      // barButtonItemPaketBearbeiten
      // 
      this.barButtonItemPaketBearbeiten.Caption = "Paket bearbeiten";
      this.barButtonItemPaketBearbeiten.Id = 155;
      this.barButtonItemPaketBearbeiten.Name = "barButtonItemPaketBearbeiten";
      // 
      // easyGMPositionBearbeiten
      // 
      this.easyGMPositionBearbeiten.Caption = "Bearbeiten";
      this.easyGMPositionBearbeiten.Id = 156;
      this.easyGMPositionBearbeiten.Name = "easyGMPositionBearbeiten";
      this.easyGMPositionBearbeiten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMPositionBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPositionBearbeiten_ItemClick);
      // 
      // easyGMPositionTyp
      // 
      this.easyGMPositionTyp.Caption = "Typ";
      this.easyGMPositionTyp.Id = 157;
      this.easyGMPositionTyp.Name = "easyGMPositionTyp";
      this.easyGMPositionTyp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPositionTyp_ItemClick);
      // 
      // barButtonItem_SymbolImportBitmap
      // 
      this.barButtonItem_SymbolImportBitmap.Caption = "Bitmap(.bmp,.jpg)";
      this.barButtonItem_SymbolImportBitmap.Id = 160;
      this.barButtonItem_SymbolImportBitmap.Name = "barButtonItem_SymbolImportBitmap";
      this.barButtonItem_SymbolImportBitmap.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.barButtonItem_SymbolImportBitmap.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SymbolImportBitmap_ItemClick);
      // 
      // barButtonItem_SymbolImportDWG
      // 
      this.barButtonItem_SymbolImportDWG.Caption = "DWG (.dwg, .dxf)";
      this.barButtonItem_SymbolImportDWG.Id = 161;
      this.barButtonItem_SymbolImportDWG.Name = "barButtonItem_SymbolImportDWG";
      this.barButtonItem_SymbolImportDWG.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.barButtonItem_SymbolImportDWG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SymbolImportDWG_ItemClick);
      // 
      // barButtonItemDeleteAll
      // 
      this.barButtonItemDeleteAll.Caption = "Lageplan löschen";
      this.barButtonItemDeleteAll.Id = 147;
      this.barButtonItemDeleteAll.Name = "barButtonItemDeleteAll";
      this.barButtonItemDeleteAll.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.barButtonItemDeleteAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteAll_ItemClick);
      // 
      // easyGMPunktverknuepfungenLoeschen
      // 
      this.easyGMPunktverknuepfungenLoeschen.Caption = "Quellpunkt-Zuordnung löschen";
      this.easyGMPunktverknuepfungenLoeschen.Id = 148;
      this.easyGMPunktverknuepfungenLoeschen.Name = "easyGMPunktverknuepfungenLoeschen";
      this.easyGMPunktverknuepfungenLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PUNKTVERLINKUNG_LOESCHEN_ItemClick);
      // 
      // barButtonItemObjektKopieren
      // 
      this.barButtonItemObjektKopieren.Caption = "Kopieren";
      this.barButtonItemObjektKopieren.Id = 150;
      this.barButtonItemObjektKopieren.Name = "barButtonItemObjektKopieren";
      this.barButtonItemObjektKopieren.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.barButtonItemObjektKopieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemObjektKopieren_ItemClick);
      // 
      // easyGMExportREB
      // 
      this.easyGMExportREB.Caption = "REB";
      this.easyGMExportREB.Id = 151;
      this.easyGMExportREB.Name = "easyGMExportREB";
      this.easyGMExportREB.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMExportREB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportREB_ItemClick);
      // 
      // barButtonItemPapierkorb
      // 
      this.barButtonItemPapierkorb.Caption = "Papierkorb";
      this.barButtonItemPapierkorb.Id = 152;
      this.barButtonItemPapierkorb.Name = "barButtonItemPapierkorb";
      this.barButtonItemPapierkorb.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.barButtonItemPapierkorb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPapierkorb_ItemClick);
      // 
      // easyGMNeuNummerieren
      // 
      this.easyGMNeuNummerieren.Caption = "Neu nummerieren";
      this.easyGMNeuNummerieren.Id = 153;
      this.easyGMNeuNummerieren.Name = "easyGMNeuNummerieren";
      this.easyGMNeuNummerieren.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMNeuNummerieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNeuNummerieren_ItemClick);
      // 
      // easyGMNullHoehenInterpolieren
      // 
      this.easyGMNullHoehenInterpolieren.Caption = "Lagehöhen aus Lagemetern ableiten";
      this.easyGMNullHoehenInterpolieren.Id = 154;
      this.easyGMNullHoehenInterpolieren.Name = "easyGMNullHoehenInterpolieren";
      this.easyGMNullHoehenInterpolieren.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMNullHoehenInterpolieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem0HoehenInterpolieren_ItemClick);
      // 
      // easyGMBauteile
      // 
      this.easyGMBauteile.Caption = "Bauteile";
      this.easyGMBauteile.Id = 155;
      this.easyGMBauteile.Name = "easyGMBauteile";
      this.easyGMBauteile.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMBauteile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Component_ItemClick);
      // 
      // easyGMSchichten
      // 
      this.easyGMSchichten.Caption = "Schichten";
      this.easyGMSchichten.Id = 156;
      this.easyGMSchichten.Name = "easyGMSchichten";
      this.easyGMSchichten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMSchichten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Layer_ItemClick);
      // 
      // barButtonItem_UNION
      // 
      this.barButtonItem_UNION.Caption = "Vereinigung";
      this.barButtonItem_UNION.Id = 157;
      this.barButtonItem_UNION.Name = "barButtonItem_UNION";
      this.barButtonItem_UNION.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_UNION_ItemClick);
      // 
      // barButtonItem_INTERSECTION
      // 
      this.barButtonItem_INTERSECTION.Caption = "Schnittmenge";
      this.barButtonItem_INTERSECTION.Id = 158;
      this.barButtonItem_INTERSECTION.Name = "barButtonItem_INTERSECTION";
      this.barButtonItem_INTERSECTION.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_INTERSECTION_ItemClick);
      // 
      // barButtonItem_SUBTRACTION
      // 
      this.barButtonItem_SUBTRACTION.Caption = "Differenz";
      this.barButtonItem_SUBTRACTION.Id = 159;
      this.barButtonItem_SUBTRACTION.Name = "barButtonItem_SUBTRACTION";
      this.barButtonItem_SUBTRACTION.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SUBTRACTION_ItemClick);
      // 
      // barButtonItemEasyAZ_RK
      // 
      this.barButtonItemEasyAZ_RK.Caption = "Rekonstruktion der Kriterienvolumina";
      this.barButtonItemEasyAZ_RK.Id = 160;
      this.barButtonItemEasyAZ_RK.Name = "barButtonItemEasyAZ_RK";
      this.barButtonItemEasyAZ_RK.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEasyAZ_RK_ItemClick);
      // 
      // barButtonItem_SPLITLINE
      // 
      this.barButtonItem_SPLITLINE.Caption = "Linie halbieren";
      this.barButtonItem_SPLITLINE.Id = 161;
      this.barButtonItem_SPLITLINE.Name = "barButtonItem_SPLITLINE";
      this.barButtonItem_SPLITLINE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SPLITLINE_ItemClick);
      // 
      // barButtonItemAufteilungRechtecke
      // 
      this.barButtonItemAufteilungRechtecke.Caption = "Rechteck aufteilen";
      this.barButtonItemAufteilungRechtecke.Id = 158;
      this.barButtonItemAufteilungRechtecke.Name = "barButtonItemAufteilungRechtecke";
      toolTipItem3.Text = "Teilt ein Rechteck auf eine gewünschte Anzahl von Teilrechtecke auf.";
      superToolTip3.Items.Add(toolTipItem3);
      this.barButtonItemAufteilungRechtecke.SuperTip = superToolTip3;
      this.barButtonItemAufteilungRechtecke.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAufteilungRechtecke_ItemClick);
      // 
      // easyGMLinieTeilen
      // 
      this.easyGMLinieTeilen.Caption = "Linie teilen";
      this.easyGMLinieTeilen.Id = 159;
      this.easyGMLinieTeilen.Name = "easyGMLinieTeilen";
      this.easyGMLinieTeilen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TeileLinie_ItemClick);
      // 
      // easyGMFlaecheAusschneiden
      // 
      this.easyGMFlaecheAusschneiden.Caption = "Cut a piece of Surface";
      this.easyGMFlaecheAusschneiden.Id = 160;
      this.easyGMFlaecheAusschneiden.Name = "easyGMFlaecheAusschneiden";
      this.easyGMFlaecheAusschneiden.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_FlaecheAusschneiden_ItemClick);
      // 
      // easyGMLaengsschnittBearbeiten
      // 
      this.easyGMLaengsschnittBearbeiten.Caption = "Edit Long Section";
      this.easyGMLaengsschnittBearbeiten.Id = 161;
      this.easyGMLaengsschnittBearbeiten.Name = "easyGMLaengsschnittBearbeiten";
      this.easyGMLaengsschnittBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLaengsschnittBearbeiten_ItemClick);
      // 
      // easyGMHoeheErmitteln
      // 
      this.easyGMHoeheErmitteln.Caption = "Determine Height";
      this.easyGMHoeheErmitteln.Id = 162;
      this.easyGMHoeheErmitteln.Name = "easyGMHoeheErmitteln";
      this.easyGMHoeheErmitteln.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHoeheErmitteln_ItemClick);
        // 
        // easyGMParalleleAbstand
        // 
        this.easyGMParalleleAbstand.Caption = "Parallel Constant Distance";
      this.easyGMParalleleAbstand.Id = 164;
      this.easyGMParalleleAbstand.Name = "easyGMParalleleAbstand";
        this.easyGMParalleleAbstand.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemParallele_ItemClick);
      // 
        // easyGMParalleleFrei
        // 
        this.easyGMParalleleFrei.Caption = "Parallel With Free Distance";
      this.easyGMParalleleFrei.Id = 165;
      this.easyGMParalleleFrei.Name = "easyGMParalleleFrei";
      this.easyGMParalleleFrei.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemParalleleFrei_ItemClick);
      // 
      // easyGMKriterienInGruppenAufteilen
      // 
      this.easyGMKriterienInGruppenAufteilen.Caption = "Kriterien in Gruppen aufteilen";
      this.easyGMKriterienInGruppenAufteilen.Id = 167;
      this.easyGMKriterienInGruppenAufteilen.Name = "easyGMKriterienInGruppenAufteilen";
      this.easyGMKriterienInGruppenAufteilen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMKriterienInGruppenAufteilen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RK_TO_GROUPS_ItemClick);
        // 
        // easyGMZwischenablageSpeichern
        // 
        this.easyGMZwischenablageSpeichern.Caption = "Speichern";
      this.easyGMZwischenablageSpeichern.Id = 166;
      this.easyGMZwischenablageSpeichern.Name = "easyGMZwischenablageSpeichern";
      this.easyGMZwischenablageSpeichern.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMZwischenablageSpeichern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZwischenablageSpeichern_ItemClick);
      // 
      // easyGMZwischenablageLaden
      // 
      this.easyGMZwischenablageLaden.Caption = "Laden";
      this.easyGMZwischenablageLaden.Id = 167;
      this.easyGMZwischenablageLaden.Name = "easyGMZwischenablageLaden";
      this.easyGMZwischenablageLaden.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMZwischenablageLaden.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemZwischenablageLaden_ItemClick);
      // 
      // easyGMKostentraegerOrt
      // 
      this.easyGMKostentraegerOrt.Caption = "Kostenträger";
      this.easyGMKostentraegerOrt.Id = 166;
      this.easyGMKostentraegerOrt.Name = "easyGMKostentraegerOrt";
      this.easyGMKostentraegerOrt.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.easyGMKostentraegerOrt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemKostentraegerOrt_ItemClick);
      // 
      // barButtonItemSymbolAxis
      // 
      this.barButtonItemSymbolAxis.Caption = "Achse";
      this.barButtonItemSymbolAxis.Id = 168;
      this.barButtonItemSymbolAxis.Name = "barButtonItemSymbolAxis";
      this.barButtonItemSymbolAxis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSymbolAxis_ItemClick);
      // 
      // barButtonItemSchnellErfassungLinien
      // 
      this.barButtonItemSchnellErfassungLinien.Caption = "Linien";
      this.barButtonItemSchnellErfassungLinien.Id = 168;
      this.barButtonItemSchnellErfassungLinien.Name = "barButtonItemSchnellErfassungLinien";
      this.barButtonItemSchnellErfassungLinien.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSchnellErfassungLinien_ItemClick);
      // 
      // barButtonItemObjektAktualisieren
      // 
      this.barButtonItemObjektAktualisieren.Caption = "Aktualisieren";
      this.barButtonItemObjektAktualisieren.Id = 169;
      this.barButtonItemObjektAktualisieren.Name = "barButtonItemObjektAktualisieren";
      this.barButtonItemObjektAktualisieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemObjektAktualisieren_ItemClick);
      // 
      // barButtonItemObjektAnschliessen
      // 
      this.barButtonItemObjektAnschliessen.Caption = "Anschliessen";
      this.barButtonItemObjektAnschliessen.Id = 170;
      this.barButtonItemObjektAnschliessen.Name = "barButtonItemObjektAnschliessen";
      this.barButtonItemObjektAnschliessen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemObjektAnschliessen_ItemClick);
      // 
      // easyGMAchsstationen
      // 
      this.easyGMAchsstationen.Caption = "Achsstationen";
      this.easyGMAchsstationen.Id = 172;
      this.easyGMAchsstationen.Name = "easyGMAchsstationen";
      this.easyGMAchsstationen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.easyGMAchsstationen_ItemClick);
      // 
      // easyGMAchsstationenLoeschen
      // 
      this.easyGMAchsstationenLoeschen.Caption = "Löschen";
      this.easyGMAchsstationenLoeschen.Id = 173;
      this.easyGMAchsstationenLoeschen.Name = "easyGMAchsstationenLoeschen";
      this.easyGMAchsstationenLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.easyGMAchsstationenLoeschen_ItemClick);
      // 
      // barButtonItemPositionsfahnenPruefen
      // 
      this.barButtonItemPositionsfahnenPruefen.Caption = "Positionsdaten prüfen";
      this.barButtonItemPositionsfahnenPruefen.Id = 171;
      this.barButtonItemPositionsfahnenPruefen.Name = "barButtonItemPositionsfahnenPruefen";
      this.barButtonItemPositionsfahnenPruefen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPositionsfahnenPruefen_ItemClick);
      // 
      // barButtonItemResetLabel
      // 
      this.barButtonItemResetLabel.Caption = "Beschriftung";
      this.barButtonItemResetLabel.Id = 172;
      this.barButtonItemResetLabel.Name = "barButtonItemResetLabel";
      this.barButtonItemResetLabel.RibbonStyle =  DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      toolTipTitleItem3.Text = "Beschriftung für Objekte reset";
      toolTipItem4.Text = "Setzt die Beschriftungsdaten für alle Auswahlobjekte auf den Standartwert zurück." +
    "";
      superToolTip4.Items.Add(toolTipTitleItem3);
      superToolTip4.Items.Add(toolTipSeparatorItem1);
      superToolTip4.Items.Add(toolTipItem4);
      this.barButtonItemResetLabel.SuperTip = superToolTip4;
      this.barButtonItemResetLabel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemResetLabel_ItemClick);
      // 
      // ribbonPageStart
      // 
      this.ribbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupObjekt,
            this.ribbonPageGroupSonderkonstruktionen,
            this.ribbonPageGroupFunctions,
            this.ribbonPageGroupPosition,
            this.ribbonPageGroupSTATIONIERTESAUFMASS,
            this.ribbonPageGroupHoehen,
            this.ribbonPageGroupAbzugsflächen,
            this.GroupMacro});
      this.ribbonPageStart.Name = "ribbonPageStart";
      this.ribbonPageStart.Text = "Start";
      // 
      // ribbonPageGroupObjekt
      // 
      this.ribbonPageGroupObjekt.ItemLinks.Add(this.barButtonItemObjektErstellen);
      this.ribbonPageGroupObjekt.ItemLinks.Add(this.barButtonItemObjektBearbeiten);
      this.ribbonPageGroupObjekt.ItemLinks.Add(this.barButtonItemObjektLöschen);
      this.ribbonPageGroupObjekt.ItemLinks.Add(this.barButtonItemObjektAktualisieren, true);
      this.ribbonPageGroupObjekt.ItemLinks.Add(this.barButtonItemObjektAnschliessen);
      this.ribbonPageGroupObjekt.Name = "ribbonPageGroupObjekt";
      this.ribbonPageGroupObjekt.Text = "Objekt";
      // 
      // ribbonPageGroupSonderkonstruktionen
      // 
      this.ribbonPageGroupSonderkonstruktionen.ItemLinks.Add(this.barButtonItemObjektKopieren);
      this.ribbonPageGroupSonderkonstruktionen.ItemLinks.Add(this.easyGMFlaecheAusschneiden);
      this.ribbonPageGroupSonderkonstruktionen.ItemLinks.Add(this.easyGMLinieTeilen);
      this.ribbonPageGroupSonderkonstruktionen.ItemLinks.Add(this.barButtonItemSymbolAxis);
      this.ribbonPageGroupSonderkonstruktionen.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.ThreeRows;
      this.ribbonPageGroupSonderkonstruktionen.Name = "ribbonPageGroupSonderkonstruktionen";
      this.ribbonPageGroupSonderkonstruktionen.Text = "Sonderkonstruktionen";
      // 
      // ribbonPageGroupFunctions
      // 
      this.ribbonPageGroupFunctions.ItemLinks.Add(this.easyGMGlobalAendern);
      this.ribbonPageGroupFunctions.ItemLinks.Add(this.barButtonItemGruppeAnlegen);
      this.ribbonPageGroupFunctions.ItemLinks.Add(this.easyGMAllesNeuberechnen);
      this.ribbonPageGroupFunctions.Name = "ribbonPageGroupFunctions";
      this.ribbonPageGroupFunctions.Text = "Funktionen";
      // 
      // ribbonPageGroupPosition
      // 
      this.ribbonPageGroupPosition.AllowTextClipping = false;
      this.ribbonPageGroupPosition.ItemLinks.Add(this.easyGMPositionBearbeiten);
      this.ribbonPageGroupPosition.ItemLinks.Add(this.easyGMPositionsfahneAbsetzen);
      this.ribbonPageGroupPosition.ItemLinks.Add(this.easyGMPositionTyp);
      this.ribbonPageGroupPosition.ItemLinks.Add(this.easyGMPositionSichtbarkeit);
      this.ribbonPageGroupPosition.ItemLinks.Add(this.easyGMPositionÜbernehmen);
      this.ribbonPageGroupPosition.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.ThreeRows;
      this.ribbonPageGroupPosition.Name = "ribbonPageGroupPosition";
      this.ribbonPageGroupPosition.Text = "Position";
      // 
      // ribbonPageGroupSTATIONIERTESAUFMASS
      // 
      this.ribbonPageGroupSTATIONIERTESAUFMASS.AllowTextClipping = false;
      this.ribbonPageGroupSTATIONIERTESAUFMASS.ItemLinks.Add(this.barButtonItem_SA_ANLEGEN);
      this.ribbonPageGroupSTATIONIERTESAUFMASS.ItemLinks.Add(this.barButtonItem_SA_BEARBEITEN);
      this.ribbonPageGroupSTATIONIERTESAUFMASS.ItemLinks.Add(this.barButtonItem_SA_LOESCHEN);
      this.ribbonPageGroupSTATIONIERTESAUFMASS.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.ThreeRows;
      this.ribbonPageGroupSTATIONIERTESAUFMASS.Name = "ribbonPageGroupSTATIONIERTESAUFMASS";
      this.ribbonPageGroupSTATIONIERTESAUFMASS.Text = "Stationiertes Aufmaß";
      // 
      // ribbonPageGroupHoehen
      // 
      this.ribbonPageGroupHoehen.ItemLinks.Add(this.barButtonItem_SET_HEIGHT_NULL);
      this.ribbonPageGroupHoehen.ItemLinks.Add(this.but_SET_POINTZ_TRIANGULATION);
      this.ribbonPageGroupHoehen.Name = "ribbonPageGroupHoehen";
      this.ribbonPageGroupHoehen.Text = "Höhen";
      // 
      // ribbonPageGroupAbzugsflächen
      // 
      this.ribbonPageGroupAbzugsflächen.AllowTextClipping = false;
      this.ribbonPageGroupAbzugsflächen.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonPageGroupAbzugsflächen.ItemLinks.Add(this.easyGMAbzugsflaechenAbziehen);
      this.ribbonPageGroupAbzugsflächen.ItemLinks.Add(this.barButtonItemAbzugLöschen);
      this.ribbonPageGroupAbzugsflächen.ItemLinks.Add(this.easyGMAbzugsflaechenLoeschen);
      this.ribbonPageGroupAbzugsflächen.Name = "ribbonPageGroupAbzugsflächen";
      this.ribbonPageGroupAbzugsflächen.Text = "Abzugsflächen";
      // 
      // GroupMacro
      // 
      this.GroupMacro.ItemLinks.Add(this.easyGMBauteile);
      this.GroupMacro.ItemLinks.Add(this.easyGMSchichten);
      this.GroupMacro.Name = "GroupMacro";
      this.GroupMacro.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
      this.GroupMacro.Text = "Hilfen";
      // 
      // ribbonPage1
      // 
      this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupImport,
            this.ribbonPageGroupSymbolimport,
            this.ribbonPageGroupUebergabe,
            this.ribbonPageGroupZwischenablage});
      this.ribbonPage1.Name = "ribbonPage1";
      this.ribbonPage1.Text = "Datenübergabe";
      // 
      // ribbonPageGroupImport
      // 
      this.ribbonPageGroupImport.AllowTextClipping = false;
      this.ribbonPageGroupImport.ItemLinks.Add(this.barButtonItem_IMPORTV5);
      this.ribbonPageGroupImport.ItemLinks.Add(this.easyGMImportTrimble);
      this.ribbonPageGroupImport.Name = "ribbonPageGroupImport";
      this.ribbonPageGroupImport.Text = "Import";
      // 
      // ribbonPageGroupSymbolimport
      // 
      this.ribbonPageGroupSymbolimport.AllowTextClipping = false;
      this.ribbonPageGroupSymbolimport.ItemLinks.Add(this.barButtonItem_SymbolImportBitmap);
      this.ribbonPageGroupSymbolimport.ItemLinks.Add(this.barButtonItem_SymbolImportDWG);
      this.ribbonPageGroupSymbolimport.Name = "ribbonPageGroupSymbolimport";
      this.ribbonPageGroupSymbolimport.Text = "Symbole importieren";
      // 
      // ribbonPageGroupUebergabe
      // 
      this.ribbonPageGroupUebergabe.ItemLinks.Add(this.easyGMExportDGM);
      this.ribbonPageGroupUebergabe.ItemLinks.Add(this.easyGMExportLinienspeicher);
      this.ribbonPageGroupUebergabe.ItemLinks.Add(this.easyGMExportREB);
      this.ribbonPageGroupUebergabe.Name = "ribbonPageGroupUebergabe";
      this.ribbonPageGroupUebergabe.Text = "Export";
      // 
      // ribbonPageGroupZwischenablage
      // 
      this.ribbonPageGroupZwischenablage.AllowTextClipping = false;
      this.ribbonPageGroupZwischenablage.ItemLinks.Add(this.easyGMZwischenablageSpeichern);
      this.ribbonPageGroupZwischenablage.ItemLinks.Add(this.easyGMZwischenablageLaden);
      this.ribbonPageGroupZwischenablage.Name = "ribbonPageGroupZwischenablage";
      this.ribbonPageGroupZwischenablage.Text = "Zwischenablage";
      // 
      // ribbonPagePruefung
      // 
      this.ribbonPagePruefung.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupLineFunctions,
            this.ribbonPageGroupKostentraeger,
            this.ribbonPageGroupPunktzuordnung,
            this.ribbonPageGroupZuordnung,
            this.ribbonPageGroupDaten,
            this.ribbonPageGroupKriterien,
            this.ribbonPageGroupAxisStations,
            this.ribbonPageGroupBeschriftung});
      this.ribbonPagePruefung.Name = "ribbonPagePruefung";
      this.ribbonPagePruefung.Text = "Prüfung";
      // 
      // ribbonPageGroupLineFunctions
      // 
      this.ribbonPageGroupLineFunctions.ItemLinks.Add(this.easyGMParalleleAbstand);
      this.ribbonPageGroupLineFunctions.ItemLinks.Add(this.easyGMParalleleFrei);
      this.ribbonPageGroupLineFunctions.ItemLinks.Add(this.easyGMHoeheErmitteln);
      this.ribbonPageGroupLineFunctions.ItemLinks.Add(this.easyGMLaengsschnittBearbeiten);
      this.ribbonPageGroupLineFunctions.ItemLinks.Add(this.easyGMNullHoehenInterpolieren);
      this.ribbonPageGroupLineFunctions.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
      this.ribbonPageGroupLineFunctions.Name = "ribbonPageGroupLineFunctions";
      this.ribbonPageGroupLineFunctions.Text = "Lineninformationen";
      // 
      // ribbonPageGroupKostentraeger
      // 
      this.ribbonPageGroupKostentraeger.AllowTextClipping = false;
      this.ribbonPageGroupKostentraeger.ItemLinks.Add(this.but_KT_AUTO);
      this.ribbonPageGroupKostentraeger.Name = "ribbonPageGroupKostentraeger";
      this.ribbonPageGroupKostentraeger.Text = "Kostenträger";
      this.ribbonPageGroupKostentraeger.Visible = false;
      // 
      // ribbonPageGroupPunktzuordnung
      // 
      this.ribbonPageGroupPunktzuordnung.ItemLinks.Add(this.easyGMPunktverknuepfungenPruefen);
      this.ribbonPageGroupPunktzuordnung.ItemLinks.Add(this.easyGMPunkteGenerieren);
      this.ribbonPageGroupPunktzuordnung.Name = "ribbonPageGroupPunktzuordnung";
      this.ribbonPageGroupPunktzuordnung.Text = "Punktzuordnung";
      // 
      // ribbonPageGroupZuordnung
      // 
      this.ribbonPageGroupZuordnung.ItemLinks.Add(this.easyGMHoeheAusDGM);
      this.ribbonPageGroupZuordnung.ItemLinks.Add(this.easyGMPlanrahmen);
      this.ribbonPageGroupZuordnung.ItemLinks.Add(this.easyGMNeuNummerieren);
      this.ribbonPageGroupZuordnung.ItemLinks.Add(this.easyGMKostentraegerOrt);
      this.ribbonPageGroupZuordnung.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
      this.ribbonPageGroupZuordnung.Name = "ribbonPageGroupZuordnung";
      this.ribbonPageGroupZuordnung.Text = "Allgemein";
      // 
      // ribbonPageGroupDaten
      // 
      this.ribbonPageGroupDaten.ItemLinks.Add(this.barButtonItemDeleteAll);
      this.ribbonPageGroupDaten.ItemLinks.Add(this.barButtonItemPapierkorb);
      this.ribbonPageGroupDaten.Name = "ribbonPageGroupDaten";
      this.ribbonPageGroupDaten.Text = "Daten";
      // 
      // ribbonPageGroupKriterien
      // 
      this.ribbonPageGroupKriterien.AllowTextClipping = false;
      this.ribbonPageGroupKriterien.ItemLinks.Add(this.easyGMKriterienInGruppenAufteilen);
      this.ribbonPageGroupKriterien.Name = "ribbonPageGroupKriterien";
      this.ribbonPageGroupKriterien.Text = "Kriterien";
      // 
      // ribbonPageGroupAxisStations
      // 
      this.ribbonPageGroupAxisStations.ItemLinks.Add(this.easyGMAchsstationen);
      this.ribbonPageGroupAxisStations.ItemLinks.Add(this.easyGMAchsstationenLoeschen);
      this.ribbonPageGroupAxisStations.Name = "ribbonPageGroupAxisStations";
      this.ribbonPageGroupAxisStations.Text = "Station";
      // 
      // ribbonPageGroupBeschriftung
      // 
      this.ribbonPageGroupBeschriftung.ItemLinks.Add(this.barButtonItemResetLabel);
      this.ribbonPageGroupBeschriftung.Name = "ribbonPageGroupBeschriftung";
      this.ribbonPageGroupBeschriftung.Text = "Beschriftung";
      // 
      // ribbonPageAusgabe
      // 
      this.ribbonPageAusgabe.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupMengenausgabe});
      this.ribbonPageAusgabe.Name = "ribbonPageAusgabe";
      this.ribbonPageAusgabe.Text = "Ausgabe";
      // 
      // ribbonPageGroupMengenausgabe
      // 
      this.ribbonPageGroupMengenausgabe.ItemLinks.Add(this.easyGMMengenliste);
      this.ribbonPageGroupMengenausgabe.ItemLinks.Add(this.easyGMD11Export);
      this.ribbonPageGroupMengenausgabe.ItemLinks.Add(this.butBRZ);
      this.ribbonPageGroupMengenausgabe.Name = "ribbonPageGroupMengenausgabe";
      this.ribbonPageGroupMengenausgabe.Text = "Mengen";
      // 
      // ribbonPageBetaFunctions
      // 
      this.ribbonPageBetaFunctions.Appearance.ForeColor = System.Drawing.Color.Red;
      this.ribbonPageBetaFunctions.Appearance.Options.UseForeColor = true;
      this.ribbonPageBetaFunctions.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupPakete,
            this.ribbonPageGroupDiv,
            this.ribbonPageGroup_BOOLEAN,
            this.ribbonPageGroupEasyAZ});
      this.ribbonPageBetaFunctions.Name = "ribbonPageBetaFunctions";
      this.ribbonPageBetaFunctions.Text = "BetaFunctions";
      this.ribbonPageBetaFunctions.Visible = false;
      // 
      // ribbonPageGroupPakete
      // 
      this.ribbonPageGroupPakete.AllowTextClipping = false;
      this.ribbonPageGroupPakete.ItemLinks.Add(this.barButtonItemPaketAnlegen);
      this.ribbonPageGroupPakete.ItemLinks.Add(this.barButtonItemPaketBearbeiten);
      this.ribbonPageGroupPakete.Name = "ribbonPageGroupPakete";
      this.ribbonPageGroupPakete.Text = "Pakete";
      this.ribbonPageGroupPakete.Visible = false;
      // 
      // ribbonPageGroupDiv
      // 
      this.ribbonPageGroupDiv.ItemLinks.Add(this.barButtonItem_CPIXMLEXPORT);
      this.ribbonPageGroupDiv.ItemLinks.Add(this.barButtonItemDeleteAll);
      this.ribbonPageGroupDiv.ItemLinks.Add(this.barButtonItemPositionsfahnenPruefen);
      this.ribbonPageGroupDiv.ItemLinks.Add(this.barButtonItemPositionsfahnenNeuErzeugen);
      this.ribbonPageGroupDiv.ItemLinks.Add(this.easyGMPunktverknuepfungenLoeschen);
      this.ribbonPageGroupDiv.ItemLinks.Add(this.but_SET_POINTZ_TRIANGULATION, true);
      this.ribbonPageGroupDiv.ItemLinks.Add(this.barButtonItemAufteilungRechtecke);
      this.ribbonPageGroupDiv.Name = "ribbonPageGroupDiv";
      this.ribbonPageGroupDiv.Text = "Diverses";
      // 
      // ribbonPageGroup_BOOLEAN
      // 
      this.ribbonPageGroup_BOOLEAN.ItemLinks.Add(this.barButtonItem_UNION);
      this.ribbonPageGroup_BOOLEAN.ItemLinks.Add(this.barButtonItem_SUBTRACTION);
      this.ribbonPageGroup_BOOLEAN.ItemLinks.Add(this.barButtonItem_INTERSECTION);
      this.ribbonPageGroup_BOOLEAN.ItemLinks.Add(this.barButtonItem_SPLITLINE);
      this.ribbonPageGroup_BOOLEAN.Name = "ribbonPageGroup_BOOLEAN";
      this.ribbonPageGroup_BOOLEAN.Text = "Volumenberechnung";
      // 
      // ribbonPageGroupEasyAZ
      // 
      this.ribbonPageGroupEasyAZ.ItemLinks.Add(this.barButtonItemEasyAZ_RK);
      this.ribbonPageGroupEasyAZ.Name = "ribbonPageGroupEasyAZ";
      this.ribbonPageGroupEasyAZ.Text = "EasyAZ";
      // 
      // popupMenuPDF
      // 
      this.popupMenuPDF.ItemLinks.Add(this.butPDFLaden);
      this.popupMenuPDF.ItemLinks.Add(this.butPDFOptimieren);
      this.popupMenuPDF.ItemLinks.Add(this.butPDFSkalieren);
      this.popupMenuPDF.ItemLinks.Add(this.barButtonItem1);
      this.popupMenuPDF.Name = "popupMenuPDF";
      this.popupMenuPDF.Ribbon = this.ribbonControlEasyGM;
      // 
      // popupMenuJPG
      // 
      this.popupMenuJPG.ItemLinks.Add(this.butJPGLaden);
      this.popupMenuJPG.ItemLinks.Add(this.butJPGScaleByLine);
      this.popupMenuJPG.ItemLinks.Add(this.butJPGScaleByXY);
      this.popupMenuJPG.Name = "popupMenuJPG";
      this.popupMenuJPG.Ribbon = this.ribbonControlEasyGM;
      // 
      // xRibbonEasyGM
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1292, 562);
      this.Controls.Add(this.ribbonControlEasyGM);
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "xRibbonEasyGM";
      this.Ribbon = this.ribbonControlEasyGM;
      this.Text = "EasyGM - Geländemodellingenieur";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControlEasyGM)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.appMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuDrucken)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuOptionen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBarControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuSymboleImportieren)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuPDF)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuJPG)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
        #endregion
	}
  #endregion
}
