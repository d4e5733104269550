/*
 * Provides one shared ribbon form, a sealed XtraForm implementing IRibbonCloneable, whose fields
 * hold the DevExpress ribbon pages, page groups, buttons and popup menus of this module. Callers
 * reach it through the static _Instance property, which builds the form on first use and returns
 * that same object afterwards, so its enabled and visibility state is shared by every caller. The
 * private constructor first creates the controls, then disables and hides the BRZ entries when the
 * project has no BRZ number, hides but_LineSpaces when BetaINI.NoFileExists() is true, and finally
 * runs three setup calls on the ribbon. Two events let subscribers hear about changes to bar item
 * enabling and visibility.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using WelvaNix;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace lorsaTra
{
    public sealed partial class xRibbonEasyKM_Kanal : XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Static, so there is one flag for the whole process no matter how many forms exist; as a
        /// bool field it starts false until some code sets it.
        /// </summary>
        public static bool IsIconsetLoaded;
        private IContainer components;
        /// <summary>
        /// The page, group and button fields are null until InitializeComponent assigns them, which
        /// is why every constructor step that touches them comes after that call.
        /// </summary>
        private RibbonPage KMRibbonPageStart;
        private RibbonPage KMRibbonPageEinstellungen;
        private RibbonPageGroup ribbonPageGroupEasyDGMVorschau;
        private BarButtonItem but_KanaldatenSpeichern;
        private BarButtonItem but_KanaldatenSpeichernUnter;
        private BarButtonItem but_NetzdatenLoeschen;
        private BarButtonItem but_ImportISYBAUZustandsdatenHaltungImport;
        private BarButtonItem but_ImportISYBAUStammdatenHaltungImport;
        private BarButtonItem but_SchaechteNachExcel;
        private BarButtonItem but_PositionenRohrtabelle;
        private BarButtonItem but_PositionenFormstuecke;
        private BarButtonItem but_BerechnungsOptionen;
        private BarButtonItem but_AZBearbeiten;
        private BarButtonItem barButtonItem1;
        private BarButtonItem but_FließrichtungPruefen;
        private BarButtonItem but_RohrtabelleAusBestand;
        private BarButtonItem but_HausanschluesseAktualisieren;
        private BarButtonItem but_LageDerKreuzungenAktualisieren;
        private BarButtonItem but_AlleSchachtbauteileNeuErzeugen;
        private BarButtonItem but_KoordinatenunterschiedePruefen;
        private BarButtonItem but_HausanschluessePruefen;
        private BarButtonItem but_HaltungenSortieren;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonPageGroup ribbonPageGroup3;
        private RibbonPageGroup ribbonPageGroup5;
        private RibbonPageGroup ribbonPageGroup6;
        private RibbonPageGroup ribbonPageGroup7;
        private RibbonPage KMribbonPageFunktionen;
        private RibbonPageGroup ribbonPageGroup8;
        private BarButtonItem but_ExportISYBAUStammdatenHaltung;
        private BarButtonItem but_BreitentabelleNeuLaden;
        private BarButtonItem but_BreitentabelleAnzeigen;
        private BarButtonItem but_DruckSchachtskizzen;
        private BarButtonItem but_DruckListeSchachtbauteile;
        private BarButtonItem but_DruckAufmassSchachtbauteile;
        private BarButtonItem but_DruckHaltungsliste;
        private RibbonPage KMribbonPageImExport;
        private RibbonPageGroup ribbonPageGroup9;
        private BarButtonItem but_AnschluesseLoeschen;
        private RibbonPage KMribbonPageAusgabe;
        private RibbonPageGroup ribbonPageGroup4;
        private BarButtonItem but_KMAusgabeMengenliste;
        private RibbonPageGroup ribbonPageGroupAusgabe;
        private BarButtonItem but_AlleFertigstellungsgradeLoeschen;
        private BarButtonItem but_Kostenberechnung;
        private BarButtonItem but_SchachtkoordinatenAusMesspunkten;
        private BarButtonItem but_SchaechteSortieren;
        private BarButtonItem but_ExportCPIXML;
        private BarButtonItem but_Handbuch;
        private BarButtonItem but_SchaechteSchieben;
        private BarButtonItem barButtonItem_SCHNELLERFASSUNG;
        private BarButtonItem barButtonItem_FORMELN_BEARBEITEN;
        private RibbonPageGroup ribbonPageGroup2;
        private BarButtonItem barButtonItem_LAENGSSCHNITT_ERZEUGEN;
        private RibbonPageGroup ribbonPageGroup10;
        private BarButtonItem barButtonItem_EXPORTKANALSOHLE;
        private BarButtonItem but_EinpassenKanalnetz;
        private BarButtonItem but_PunkteErzeugen;
        private RibbonPageGroup ribbonPageGroup11;
        private RibbonPageGroup ribbonPageGroup12;
        private BarButtonItem but_SchachtdeckelAnHorizontAnpassen;
        private BarButtonItem but_ErzeugeGrabenDGM;
        private BarButtonItem but_AlleFertigstellungsgradeBearbeiten;
        private PopupMenu dropDownPunktkonstruktionen;
        private PopupMenu dropDownImportEasyDGM;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        /// <summary>
        /// ribbonControl is the only public control field, so code outside the form can reach the
        /// ribbon through the singleton, for example xRibbonEasyKM_Kanal._Instance.ribbonControl.
        /// </summary>
        public RibbonControl ribbonControl;
        private PopupMenu popupMenu;
        private RibbonPageGroup ribbonPageGroup13;
        private BarButtonItem but_SaveTemplate;
        private BarButtonItem but_CHANGE_GLOBAL;
        private BarButtonItem but_FertigstellungsdatumUebernehmen;
        private DevExpress.Utils.SharedImageCollection sharedImageCollection1;
        /// <summary>
        /// ribbonPageGroupBRZ7 and but_BRZ further down are the two items the constructor turns off
        /// when the project's BRZ number is blank.
        /// </summary>
        private RibbonPageGroup ribbonPageGroupBRZ7;
        private BarButtonItem but_PositionenObjekt;
        private BarButtonItem but_ExportVAMengen;
        private BarButtonItem but_HaltungsRohrlaengenAnpassen;
        private BarButtonItem butD11Export;
        private RibbonPageGroup ribbonPageGroupVorlagedateien;
        private BarButtonItem barButtonItemKanaldatenAktualisieren;
        private BarButtonItem iSchnittAendern;
        private BarButtonItem iSchnittLoeschen;
        private BarButtonItem iSchnittAnzeigen;
        private BarButtonItem iMengendefinitionAnlegen;
        private BarButtonItem iMengendefinitionLoeschen;
        private BarButtonItem butHausanschluesseDA11;
        private BarButtonItem but_DruckPruefliste;
        private BarButtonItem barButtonItemClash;
        private BarButtonItem butActPipe;
        private BarButtonItem butDelLvPos;
        /// <summary>
        /// but_LineSpaces is the one button the constructor hides when BetaINI.NoFileExists()
        /// returns true.
        /// </summary>
        private BarButtonItem but_LineSpaces;
        private BarButtonItem but_BRZ;
        private BarButtonItem barRefreshSymbol;
        private BarButtonItem refreshPipeID;
        private RibbonPageGroup groupBeta;
        private RibbonPage ribbonPageSchacht;
        private RibbonPage ribbonPageHaltung;
        private RibbonPage ribbonPageAnschluss;
        private RibbonPage ribbonPageDoppelgraben;
        private RibbonPage ribbonPageMehrfachgraben;
        private RibbonPage ribbonPageAufbruchflächen;
        private RibbonPage ribbonPageLängsschnitte;
        private BarButtonItem barButtonIemCreateDrain;
        private RibbonPageGroup ribbonPageGroupSchacht;
        private BarButtonItem barButtonItemCreatePipe;
        private RibbonPageGroup ribbonPageGroupHaltung;
        private BarButtonItem barButtonItemFertigstellungsgradeAuswerten;
        private BarButtonItem barButtonItemEditDrain;
        private BarButtonItem barButtonItemDeleteDrain;
        private BarButtonItem barButtonItemEditElevation;
        private BarButtonItem barButtonItemEditManholeParts;
        private BarButtonItem barButtonItemEditSurface;
        private BarButtonItem barButtonItemSelectObject;
        private BarButtonItem barButtonItemZoomToDrain;
        private BarButtonItem barButtonItemSearchDrainCriteria;
        private RibbonPageGroup ribbonPageGroupDrainFunction;
        private BarButtonItem barButtonItemFinalization;
        private BarButtonItem barButtonItemDrainsToCostUnit;
        private BarButtonItem barButtonItemUserFormel;
        private BarButtonItem barButtonItemGmObjectLink;
        private BarButtonItem barButtonItemCalcAtPipe;
        private BarButtonItem barButtonItemSpecialPositionsDrain;
        private BarButtonItem barButtonItemCreateDoublePit;
        private BarButtonItem barButtonItemEditDoublePit;
        private BarButtonItem barButtonItemDeleteDoublePit;
        private RibbonPageGroup ribbonPageGroupDoublePit;
        private BarButtonItem barButtonItemCreateSectionPickManholes;
        private BarButtonItem barButtonItemCreateSectionPickPipes;
        private BarButtonItem barButtonItemEditSection;
        private RibbonPageGroup ribbonPageGroupLängsschnitte;
        private BarButtonItem barButtonItemCreateCut;
        private BarButtonItem barButtonItemDeleteCut;
        private BarButtonItem barButtonItemDeleteAllCuts;
        private RibbonPageGroup ribbonPageGroupConnector;
        private RibbonPageGroup ribbonPageGroupPitUnion;
        private RibbonPageGroup ribbonPageGroupCut;
     
        private BarButtonItem barButtonItemMergeCuts;
        private BarButtonItem barButtonItemCutPoints;
        private BarButtonItem barButtonItemCreateGMArea;
        private BarButtonItem barButtonItem3DViewCut;
        private BarButtonItem barButtonItemCreateAsArea;
        private BarButtonItem barButtonItemCreatePitUnion;
        private BarButtonItem barButtonItemDeletePitUnion;
        private BarButtonItem barButtonItemEditPitUnion;
        private BarButtonItem barButtonItemCalculatePitUnion;
        private BarButtonItem barButtonItemDeleteSection;
        private BarButtonItem barButtonItemPlanumHor;
        private BarButtonItem barButtonItemSectionRefreshHorizons;
        private BarButtonItem barButtonItemSectionDeleteAllHorizons;
        /// <summary>
        /// Initialized at its declaration, so the list already exists and is empty when the
        /// constructor body starts; setRibbonPagesSubElementList is called only after
        /// InitializeComponent and the two checks.
        /// </summary>
        private List<RibbonPage> ribbonPagesSubElements = new List<RibbonPage>();
        private BarButtonItem barButtonItemEditPipe;
        private BarButtonItem barButtonItemDeletePipe;
        private BarButtonItem barButtonItemPipeSelectObject;
        private BarButtonItem barButtonItemZoomToPipe;
        private BarButtonItem barButtonItemSearchPipe;
        private BarButtonItem barButtonItemEditSoilZ;
        private BarButtonItem barButtonItemEditCrossings;
        private BarButtonItem barButtonItemVerfuellStat;
        private BarButtonItem barButtonItemSplitPipe;
        private BarButtonItem barButtonItemPipeExChange;
        private BarButtonItem barButtonItemPipeSupport;
        private BarButtonItem barButtonItemPipeSurface;
        private BarButtonItem barButtonItemPipePitWidth;
        private BarButtonItem barButtonItemTrenchShoring;
        private BarButtonItem barButtonItemCalculatePipeMasses;
        private BarButtonItem barButtonItemCreateConn;
        private BarButtonItem barButtonItemFinalizationPipes;
        private BarButtonItem barButtonItemPipeEasyGM;
        private BarButtonItem barButtonItemPipeEditUserFormula;
        private BarButtonItem barButtonItemPipeKT;
        private BarButtonItem barButtonItemPipeManager;
        private BarButtonItem barButtonItemSecondPipe;
        private BarButtonItem barButtonItemCopyExtended;
        private RibbonPage ribbonPageBetaFunctions;
        private RibbonPageGroup ribbonPageGroupCreateConnector;
        private BarButtonItem barButtonItemCreateConnectorAtPipe;
        private BarButtonItem barButtonItemCreateConnectorAtConnector;
        private BarButtonItem barButtonItemCreateConnectorAuslauf;
        private BarButtonItem barButtonItemAnschlussVerlängern;
        private RibbonPageGroup ribbonPageGroupConnectorFunctions;
        private BarButtonItem barButtonItemConnectorSurface;
        private BarButtonItem barButtonItemConnectorExChange;
        private BarButtonItem barButtonItemConnectorQuerungen;
        private BarButtonItem barButtonItemSelectConnector;
        private BarButtonItem barButtonItemZoomToConnector;
        private BarButtonItem barButtonItemSearchConnector;
        private BarButtonItem barButtonItemEditConnector;
        private BarButtonItem barButtonItemDeleteConnector;
        private BarButtonItem barButtonItemRenameConnector;
        private BarButtonItem barButtonItemCalculateConnectors;
        private BarButtonItem barButtonItemConnectorStartPit;
        private BarButtonItem barButtonItemConnectorFinalization;
        private BarButtonItem barButtonItemConnectorUserFormula;
        private BarButtonItem barButtonItemConnectorKT;
        private BarButtonItem barButtonItemPrintConnectors;
        private BarButtonItem barButtonItemConnectorGmObj;
        private BarButtonItem barButtonItemConnectorCreatePit;
        private RibbonPageGroup ribbonPageGroupPipeFunction;
        private RibbonPage ribbonPagePrüfung;
        private RibbonPageGroup ribbonPageGroupPitUnionFunctions;
        private RibbonPageGroup ribbonPageGroupCutFunctions;
        private RibbonPageGroup ribbonPageGroupLängsschnitteFunctions;
        private RibbonPageGroup ribbonPageGroupDrainMengen;
        private RibbonPageGroup ribbonPageGroupDrainZuordnung;
        private RibbonPageGroup ribbonPageGroupPipeMengen;
        private RibbonPageGroup ribbonPageGroupPipeZuordnung;
        private RibbonPageGroup ribbonPageGroupConnectorMengen;
        private RibbonPageGroup ribbonPageGroupConnectorZuordnung;
     
        private BarButtonItem barButtonItem_ClearBRZ;
        private BarButtonItem barButtonItemFormstuecke;
        private BarButtonItem barButtonItemBenutzerformelnSchacht;
        private BarButtonItem butLinkManhole;
        private BarButtonItem butLinkPipe;
        private BarButtonItem butLinkConn;
        private RibbonPageGroup groupManhole;
        private RibbonPageGroup groupPipe;
        private RibbonPageGroup groupConnenctor;
        private RibbonPageGroup groupGlobal;
        private BarButtonItem butEditISYBAU_Prpertys;
        private BarButtonItem butDeleteDouble;
        private BarButtonItem barButtonExcel;
        private BarButtonItem butSoleToLinegrpoup;
        private BarButtonItem butVisualize;
        private BarButtonItem butVisualizeClear;
        private BarButtonItem butTestConnectors;
        private BarButtonItem butCreateOnManhole;
        private BarButtonItem barButtonItemLVAssistent;
        private RibbonPageGroup ribbonPageGroup14;
        private RibbonPageGroup ribbonPageGroupParts;
        private RibbonPageGroup ribbonPageGroupHeight;
        private RibbonPageGroup ribbonPageGroupIsy;
        private BarButtonItem butRequest;
        private BarButtonItem butOffer;
        private BarButtonItem butPriceIndex;
        private RibbonPageGroup ribbonPageGroupOrder;
        private BarButtonItem barButtonSchema;
        private RibbonPageGroup ribbonPageGroup16;
        private RibbonPageGroup ribbonPageGroup15;
        /// <summary>
        /// Backing field for _Instance; null until the first read of _Instance, then it keeps the
        /// form that read created.
        /// </summary>
        private static xRibbonEasyKM_Kanal instance;

        /// <summary>
        /// Like any C# field-like event it is null until a handler is added, so raising it needs a
        /// null check first.
        /// </summary>
        public event RibbonCloneableEventHandler BarItemsEnabledChanged;

        /// <summary>
        /// Companion to BarItemsEnabledChanged for visibility changes of bar items; the same
        /// subscription rules apply.
        /// </summary>
        public event RibbonCloneableEventHandler BarItemsVisibilityChanged;

        /// <summary>
        /// Lazy singleton accessor: the first read constructs the form, which also runs the BRZ and
        /// beta checks in the constructor; every later read returns the stored object without
        /// re-running them, so a BRZ number entered after the first access does not re-enable
        /// but_BRZ through this path.
        /// </summary>
        public static xRibbonEasyKM_Kanal _Instance
        {
            get
            {
                // The cast to object makes this a plain reference comparison, so no equality
                // operator overload on the form types can affect whether a new instance is made.
                if ((object)instance == null)
                {
                    // The only place shown that creates the form, which this property can do
                    // because the constructor is private.
                    instance = new xRibbonEasyKM_Kanal();
                }
                // Example: two reads of _Instance in a row return the same reference, so hiding a
                // button through the first changes what the second sees.
                return instance;
            }
        }

        /// <summary>
        /// Private so that forms can only be created inside this class, which keeps _Instance the
        /// single point of construction.
        /// </summary>
        private xRibbonEasyKM_Kanal()
        {
            // Must stay first: but_BRZ, ribbonPageGroupBRZ7, but_LineSpaces and the other fields
            // are null before it runs, and setting their properties earlier would throw
            // NullReferenceException.
            InitializeComponent();
            // Trim() makes a number made only of spaces count as missing; for example "  " trims
            // to "" and takes this branch, while " 7 " trims to "7" and leaves the BRZ items as
            // they are.
            if (Projekt._Instance._Projektinformationen._ProjectBRZNr.Trim() == "")
            {
                // Both steps are needed: disabling but_BRZ stops it from being clicked wherever it
                // appears, and hiding ribbonPageGroupBRZ7 removes that group from view.
                but_BRZ.Enabled = false;
                ribbonPageGroupBRZ7.Visible = false;
            }
            // Independent of the BRZ check above; both can apply on the same start, and neither
            // depends on the other's result.
            if (fennoNor.fenreNo.BetaINI.NoFileExists())
            {
                // Never hides the item in every ribbon state, unlike Enabled = false used for
                // but_BRZ, which leaves that button shown but greyed out.
                but_LineSpaces.Visibility = BarItemVisibility.Never;
            }
            // The three setup calls come last, so any value they assign to the items changed above
            // overrides those earlier assignments.
            setRibbonPagesSubElementList();
            setRibbonVisibilityItems();
            // disableBetaFunctions is the final step; whatever it sets on the ribbon is the state
            // the form has when _Instance first returns it.
            disableBetaFunctions();
        }
    }
}
