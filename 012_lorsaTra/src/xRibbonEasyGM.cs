/*
 * Defines a ribbon bar, derived from garvotorRibbonBase, that keeps the DevExpress ribbon pages,
 * page groups, buttons, popup menus and status items of the application as private fields. Only
 * one instance is meant to exist: the constructor is private, and the static _Instance property
 * builds the object on the first read and returns that same object afterwards. Construction runs
 * in a fixed order. The controls are initialised, the instance is recorded, a static first-start
 * flag is cleared and EnableBetaFunctions runs. Tooltips are then attached to the ribbon control,
 * and the BRZ button is disabled when the current project has no BRZ number.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using veltaNia;
using WelvaNix;


namespace lorsaTra
{
    public sealed partial class xRibbonEasyGM : garvotorRibbonBase
    {
        /// <summary>
        /// Container from the Windows Forms designer pattern, which collects the components that
        /// need disposal.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The ribbon itself. The constructor hands it to the ToolTipManager twice, so it must
        /// already exist when those calls run.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControlEasyGM;
        private DevExpress.XtraBars.BarButtonItem iFind;
        private DevExpress.XtraBars.BarButtonItem butInformation;
        /// <summary>
        /// Static items show text in the ribbon instead of acting as buttons. siStatus and siInfo
        /// are the two such items declared here.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem siStatus;
        private DevExpress.XtraBars.BarStaticItem siInfo;
        /// <summary>
        /// Ribbon gallery item named for skins. DevExpress gallery items show a gallery of choices
        /// inside the ribbon.
        /// </summary>
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiSkins;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageStart;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu appMenu;
        private DevExpress.XtraBars.BarButtonItem butPDFLaden;
        private DevExpress.XtraBars.BarButtonItem butPDFOptimieren;
        private DevExpress.XtraBars.BarButtonItem butPDFSkalieren;
        private DevExpress.XtraBars.BarButtonItem easyGMMengenliste;
        private DevExpress.XtraBars.BarButtonItem butDruckAnzeige;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupMengenausgabe;
        /// <summary>
        /// This menu is one of five PopupMenu fields, together with popupMenuDrucken,
        /// popupMenuOptionen, popupMenuJPG and popupMenuSymboleImportieren. Each shows a list of
        /// bar items when it is opened.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenuPDF;
        private DevExpress.XtraBars.BarButtonItem butDrucken;
        private DevExpress.XtraBars.PopupMenu popupMenuDrucken;
        private DevExpress.XtraBars.BarButtonItem butLeistungsverzeichnis;
        private DevExpress.XtraBars.BarButtonItem butOptionen;
        private DevExpress.XtraBars.BarButtonItem butAnsichtVollbild;
        private DevExpress.XtraBars.BarButtonItem butAnzeigeMessen;
        private DevExpress.XtraBars.BarButtonItem butProjektAnlegen;
        private DevExpress.XtraBars.PopupMenu popupMenuOptionen;
        private DevExpress.XtraBars.BarButtonItem butOptionenProgramm;
        private DevExpress.XtraBars.BarButtonItem butOptionenProjekt;
        private DevExpress.XtraBars.BarButtonItem butOptionenLV;
        private DevExpress.XtraBars.PopupMenu popupMenuJPG;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem butJPGLaden;
        private DevExpress.XtraBars.BarButtonItem butJPGScaleByLine;
        private DevExpress.XtraBars.BarButtonItem butAnzeigeTextlinien;
        private DevExpress.XtraBars.BarButtonItem butJPGScaleByXY;
        private DevExpress.XtraBars.BarButtonItem toggleButtonMaustasteLinks;
        private DevExpress.XtraBars.BarButtonItem toggleButtonMausrad;
        /// <summary>
        /// A BarEditItem places an editor inside the ribbon. DevExpress describes such editors
        /// through repository items, and the zoom track bar repository item on the next line is the
        /// one of that kind declared here.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem zoomTrackBarMainItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBarControl;
        private DevExpress.XtraBars.BarButtonItem but_ExcelExport;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.BarButtonItem easyGMD11Export;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupUebergabe;
        private DevExpress.XtraBars.BarButtonItem easyGMAllesNeuberechnen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFunctions;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_IMPORTV5;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupImport;
        private DevExpress.XtraBars.BarButtonItem easyGMImportTrimble;
        private DevExpress.XtraBars.BarButtonItem but_Handbuch;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SET_HEIGHT_NULL;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_CHECKPOS;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem easyGMExportDGM;
        private DevExpress.XtraBars.BarButtonItem but_SET_POINTZ_TRIANGULATION;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_CPIXMLEXPORT;
        private DevExpress.XtraBars.BarButtonItem easyGMPositionsfahneAbsetzen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPositionsfahnenNeuErzeugen;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPagePruefung;
        private DevExpress.XtraBars.BarButtonItem but_KT_AUTO;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupKostentraeger;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPunktzuordnung;
        private DevExpress.XtraBars.BarButtonItem easyGMPunktverknuepfungenPruefen;
        private DevExpress.XtraBars.BarButtonItem easyGMPunkteGenerieren;
        private DevExpress.XtraBars.BarButtonItem easyGMPositionÜbernehmen;
        private DevExpress.XtraBars.BarButtonItem easyGMHoeheAusDGM;
        private DevExpress.XtraBars.BarButtonItem easyGMPlanrahmen;
        private DevExpress.XtraBars.BarButtonItem easyGMExportLinienspeicher;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SYMBOLEIMPORTIEREN;
        private DevExpress.XtraBars.PopupMenu popupMenuSymboleImportieren;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SymbolImport_Bitmaps;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SymbolImport_DWG;
        private DevExpress.XtraBars.BarButtonItem easyGMGlobalAendern;
        private DevExpress.XtraBars.BarButtonItem easyGMPositionSichtbarkeit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSTATIONIERTESAUFMASS;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SA_ANLEGEN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SA_BEARBEITEN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SA_LOESCHEN;
        /// <summary>
        /// The constructor disables this button when the project's BRZ number is empty or only
        /// whitespace. When a number is present, the button keeps the state it was set up with.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem butBRZ;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageBetaFunctions;
        private DevExpress.XtraBars.BarButtonItem easyGMAbzugsflaechenLoeschen;
        private DevExpress.XtraBars.BarButtonItem easyGMAbzugsflaechenAbziehen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAbzugLöschen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemObjektBearbeiten;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGruppeAnlegen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemObjektErstellen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemObjektLöschen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPaketAnlegen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPaketBearbeiten;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAbzugsflächen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPakete;
        private DevExpress.XtraBars.BarButtonItem easyGMPositionBearbeiten;
        private DevExpress.XtraBars.BarButtonItem easyGMPositionTyp;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SymbolImportBitmap;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SymbolImportDWG;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupPosition;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupHoehen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupObjekt;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSymbolimport;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteAll;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDiv;
        private DevExpress.XtraBars.BarButtonItem easyGMPunktverknuepfungenLoeschen;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageAusgabe;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupZuordnung;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDaten;
        private DevExpress.XtraBars.BarButtonItem barButtonItemObjektKopieren;
        private DevExpress.XtraBars.BarButtonItem easyGMExportREB;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPapierkorb;
        private DevExpress.XtraBars.BarButtonItem easyGMNeuNummerieren;
        private DevExpress.XtraBars.BarButtonItem easyGMNullHoehenInterpolieren;
        private DevExpress.XtraBars.BarButtonItem easyGMBauteile;
        private DevExpress.XtraBars.BarButtonItem easyGMSchichten;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup GroupMacro;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_UNION;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_INTERSECTION;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SUBTRACTION;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_BOOLEAN;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEasyAZ_RK;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupEasyAZ;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SPLITLINE;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAufteilungRechtecke;
        private DevExpress.XtraBars.BarButtonItem easyGMLinieTeilen;
        private DevExpress.XtraBars.BarButtonItem easyGMFlaecheAusschneiden;
        private DevExpress.XtraBars.BarButtonItem easyGMLaengsschnittBearbeiten;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupLineFunctions;
        private DevExpress.XtraBars.BarButtonItem easyGMHoeheErmitteln;
        private DevExpress.XtraBars.BarButtonItem easyGMParalleleAbstand;
        private DevExpress.XtraBars.BarButtonItem easyGMParalleleFrei;
        private DevExpress.XtraBars.BarButtonItem easyGMKriterienInGruppenAufteilen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupKriterien;
        private DevExpress.XtraBars.BarButtonItem easyGMZwischenablageSpeichern;
        private DevExpress.XtraBars.BarButtonItem easyGMZwischenablageLaden;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupZwischenablage;
        private DevExpress.XtraBars.BarButtonItem easyGMKostentraegerOrt;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSymbolAxis;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSonderkonstruktionen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSchnellErfassungLinien;
        private DevExpress.XtraBars.BarButtonItem barButtonItemObjektAktualisieren;
        private DevExpress.XtraBars.BarButtonItem barButtonItemObjektAnschliessen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPositionsfahnenPruefen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemResetLabel;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBeschriftung;
        private DevExpress.XtraBars.BarButtonItem easyGMAchsstationen;
        private DevExpress.XtraBars.BarButtonItem easyGMAchsstationenLoeschen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAxisStations;


        /// <summary>
        /// Static, so it is shared by every instance and lasts for the life of the process. It
        /// starts true, and CheckLicence is the only code here that clears it.
        /// </summary>
        private static bool IsFirstStart = true;
        /// <summary>
        /// Public and static, so code outside this class can read and change it. Set once the
        /// icon set has been loaded.
        /// </summary>
        public static bool IsIconsetLoaded = false;

        #region Klasseninterne Methoden
        /// <summary>
        /// Setzt beim ersten Aufruf das Start-Kennzeichen zurück.
        /// </summary>
        private void CheckLicence()
        {
            // Only the first call after start finds the flag true. Because instances are created
            // through _Instance, that call comes from the first construction, and every later call
            // does nothing.
            if (IsFirstStart)
            {
                IsFirstStart = false;
            }
        }

        private torvaRel.CommonDataNamedLine CurrentLine;

        /// <summary>
        /// Backing field of the singleton. Both the constructor and the _Instance getter write it,
        /// and both store the same object.
        /// </summary>
        private static xRibbonEasyGM _instance = null;

        #endregion
        /// <summary>
        /// Interner Konstruktor
        /// </summary>
        private xRibbonEasyGM()
        {
            // This call must come first, because the tooltip calls and the butBRZ check below use
            // the ribbon control and the button, which stay null until they are assigned.
            InitializeComponent();

            // The instance is recorded before the remaining steps. Any code reached from those
            // steps that reads _Instance then gets this object instead of constructing a second
            // ribbon.
            _instance = this;
            
            CheckLicence();

            // Runs after CheckLicence, so it already sees IsFirstStart as false.
            EnableBetaFunctions();

            // The ribbon's tooltip controller is assigned first, and super tooltips are applied to
            // the ribbon only after that.
            veltaNia.zalvoVex.ToolTipManager.AssignToolTipControllerRibbon(this.ribbonControlEasyGM);
            veltaNia.zalvoVex.ToolTipManager.Instance.ApplySuperToolTips(this.ribbonControlEasyGM);

            // Reads the project singleton, so Projekt._Instance must be available when the ribbon
            // is first built. Trim makes a whitespace-only number count as blank: a value of three
            // spaces trims to an empty string and disables the button.
            if (Projekt._Instance._Projektinformationen._ProjectBRZNr.Trim() == "")
            {
                butBRZ.Enabled = false;
            }
        }

        #region INSTANCE 

        /// <summary>
        /// Zugriff über das Singleton-Entwurfsmuster
        /// </summary>
        public static xRibbonEasyGM _Instance
        {
            // The first read builds the ribbon through the private constructor. Every later read
            // returns the stored object.
            get
            {
                // The field is null only before the first construction. The constructor also sets
                // _instance, so the assignment here stores the same reference the constructor
                // already stored.
                if (_instance == null)
                    _instance = new xRibbonEasyGM();
                return _instance;
            }
        }
        #endregion
    }
}
