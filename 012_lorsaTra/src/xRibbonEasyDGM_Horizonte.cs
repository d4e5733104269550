/*
 * Declares a DevExpress form that holds a ribbon control with its pages, page groups, popup menus
 * and many bar button items, and hands out one shared instance of itself. The constructor is
 * private, so the only way to get the form is the static _Instance property. That property builds
 * the form on first access and returns the same object on every later access. Building runs
 * InitializeComponent and then disableHorizonFunctions on the new form. Besides the UI fields, the
 * class keeps a public static flag and exposes two events of type RibbonCloneableEventHandler
 * alongside its IRibbonCloneable interface.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace lorsaTra
{
	public sealed partial class xRibbonEasyDGM_Horizonte : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
	{
		/// <summary>
		/// Static, so one value is shared by the whole program rather than kept per form. It starts
		/// false, and because it is public and not readonly, any code can change it at any time.
		/// </summary>
		public static bool IsIconsetLoaded = false;


		/// <summary>
		/// The ribbon elements from here on are plain fields without initializers, so each holds
		/// null until some code assigns it. Any access must happen after that assignment, or it
		/// dereferences null.
		/// </summary>
		private RibbonPage DGMRibbonPageStart;

		/// <summary>
		/// ribbonControl is the only public instance field of the form. Outside code that holds the
		/// singleton can reach the ribbon directly, and since the field is not readonly, it could
		/// also replace it.
		/// </summary>
		public RibbonControl ribbonControl;

		/// <summary>
		/// The class declares three PopupMenu fields: this one, the next, and popupMenu further
		/// down. They are separate fields even though they share a type, so assigning one does not
		/// affect the others.
		/// </summary>
		private PopupMenu dropDownPunktkonstruktionen;

		private PopupMenu dropDownImportEasyDGM;

		private RibbonPageGroup ribbonPageGroupEasyDGMHorizont;

		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;

		private PopupMenu popupMenu;

		/// <summary>
		/// These button fields and the long list that follows are private, so only members of this
		/// class can wire them up or toggle them. Outside code reaches the ribbon through the form
		/// or its public ribbonControl.
		/// </summary>
		private BarButtonItem barButtonItem1;
		private BarButtonItem iHorizontAnlegen;
		private BarButtonItem iHorizontDynamischBearbeiten;
		private BarButtonItem iHorizontLoeschen;
		private BarButtonItem iFunktionenNeuberechnung;
		private BarButtonItem iFunktionenBruchkanteZeichnen;
		private BarButtonItem iFunktionenTriangulationBerechnen;
		private BarButtonItem iFunktionenTriangulationLoeschen;
		private BarButtonItem iFunktionenBruchkanteLoeschen;
		private BarButtonItem iDGMDynamischBearbeiten;
		private BarButtonItem iHorizontVerschieben;
		private BarButtonItem iDynamischeHoehenanzeige;
		private BarButtonItem iAusgabeFlaechenreport;

		/// <summary>
		/// Ribbon pages and page groups are declared in between the buttons rather than in a block
		/// of their own. The field order therefore says nothing about which page or group a button
		/// sits on.
		/// </summary>
		private RibbonPage DGMRibbonPageFunktionenHorizont;
		private RibbonPageGroup ribbonPageGroupTriangulation;
		private RibbonPageGroup ribbonPageGroupEasyDGMBruchkante;
		private RibbonPage DGMRibbonPagePruefungKorrektur;
		private RibbonPageGroup ribbonPageGroupEasyDGMAllgemein;
		private RibbonPage DGMRibbonPageDruck;
		private RibbonPageGroup ribbonPageGroupEasyDGMAusgabe;
		private BarButtonItem barButtonItem_TRIANGLE_DELETE;
		private BarButtonItem barButtonItem_TRIANGLE_RESTORE;
		private BarButtonItem barButtonItem_TRIANGLE_DRAW;
		private RibbonPageGroup ribbonPageGroupWork;
		private BarButtonItem barButtonItem_TRIANGLE_CLEAR;
		private BarButtonItem barButtonItem_DELETE_POINT;
		private BarButtonItem barButtonItem_INSERT_POINT;
		private RibbonPageGroup ribbonPageGroupEasyDGMExport;
		private BarButtonItem barButtonItem_DA48;
		private BarButtonItem iFunktionenNeuvermaschung;
		private BarButtonItem iAllesAktualisieren;
		private BarButtonItem barButtonItem_ADD_REB;
		private RibbonPageGroup ribbonPageGroup_ADD_IMPORT;
		private BarButtonItem barButtonItem_SLOPE_PIT;
		private RibbonPageGroup ribbonPageGroup_BOESCHUNG;
		private BarButtonItem barButtonItem_DGM_EXPORT;
		private BarButtonItem barButtonItem_NEW_HORIZON_COPY;
		private RibbonPageGroup ribbonPageGroup_COPY;
		private BarButtonItem barButtonItemEXPORTPOINTSTOGROUP;
		private RibbonPageGroup ribbonPageGroupDGMPunktzuordnung;
		private BarButtonItem barButtonItemPUNKTLINKSLOESCHEN;
		private BarButtonItem barButtonItem_DELETE_WITH_POLYGON;
		private BarButtonItem iAusgabeRebFileReport;
		private BarButtonItem iNeunummerieren;
		private BarButtonItem barButtonItemTestPunktfehler;
		private RibbonPageGroup ribbonPageGroup_ANZEIGE;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
		private BarButtonItem barButtonItem_TREE_SORTBY_NAME;
		private BarButtonItem barButtonItemTREE_SORTBY_KZ;
		private BarButtonItem barButtonItemTestDreieckFehler;
		private BarButtonItem barButtonItem_CREATE_PARALLEL;
		private BarButtonItem barButtonItem_TopCon_Export;
		private BarButtonItem barButtonItem_IMPORT_TN3;
		private RibbonPageGroup ribbonPageGroup_IMPORT;
		private BarButtonItem barButtonItem_CREATE_DGM_BY_LINEGROUP;
		private RibbonPageGroup ribbonPageGroup_CREATE;
		private BarButtonItem barButtonItem_CREATE_DGM_BY_CUT;
		private RibbonPageGroup ribbonPageGroupDGNFunktionen;
		private BarButtonItem but_SET_HULLS_TOGETHER;
		private BarButtonItem but_REPAIR_REB;
		private BarButtonItem but_EXPORT_REB_42;
		private RibbonPageGroup ribbonPageGroup_Funktionen;
		private BarButtonItem barButtonItemImport;
		private BarButtonItem barButtonItemExport;
		private BarButtonItem iImportEasyDGMREBFile;
		private BarButtonItem iImportEasyDGMTrimble;
		private BarButtonItem iImportEasyDGMLeica;
		private BarButtonItem iExportEasyDGMREBFile;
		private BarButtonItem dropDownBut_Punktkonstruktion;
		private RibbonPageGroup ribbonPageGroupPunkte;
		private BarButtonItem barButtonItem_IMPORT_LANDXML;
		private BarButtonItem barButtonItem_3DBruchkante;
		private RibbonPageGroup ribbonPageGroup3D;
		private RibbonPageGroup ribbonPageGroup_VolumeNew;
		private BarButtonItem barButtonItem_VolumeNewCreate;
		private BarButtonItem iNullpunkteEntfernen;
		private BarButtonItem iImportEasyDGMCSVFile;
		private BarButtonItem barButtonItemUntersuchungsFeldBearbeiten;
		private BarButtonItem barButtonItemHomogenbereicheErzeugen;
		private RibbonPageGroup ribbonPageGroupHomogenbereiche;
		private BarButtonItem iHorizontGruppeAnlegen;
		private BarButtonItem butDelResults;
		private BarButtonItem barButtonItem_TESTDGM_DIALOG;
		private RibbonPageGroup ribbonPageGroup_TEST;
		private BarButtonItem iFunktionenUmringAussen;
		private BarButtonItem iFunktionenUmringInnen;
		private BarButtonItem iFunktionenUmringUmwandeln;
		private BarButtonItem barButtonItem_IMPORT_DWGDXF;
		private BarButtonItem butMergeTwo;
		private BarButtonItem barButtonAusschnitt;
		private BarButtonItem barButtonItemMultiCut;
		private BarButtonItem barButtonItem_POINT_CLEAR;
		private BarButtonItem barButtonItemGlobalÄndern;
		private BarButtonItem iFunktionenNeuvermaschungUmringe;
		private BarButtonItem barButtonItem2;
		private BarButtonItem barButtonItemRandlinieLöschen;
		private RibbonPageGroup ribbonPageGroupRandlinie;
		private BarButtonItem barButtonItem3;
		private RibbonPage ribbonPageBetaFunctions;
		private BarButtonItem but_DICHTE_PUNKTE_BEREINIGEN;
		private BarButtonItem iUmringeAnzeigen;
		private BarButtonItem but_ExportTrianglenumbersToLayer;
		private BarButtonItem barButtonTrimpleExport;
		private BarButtonItem iAbstandHorizonte;
		private BarButtonItem barButtonItemTrashBin;
		private BarButtonItem barButtonItemWorkflowErdbau;
		private RibbonPageGroup ribbonPageGroupHorizontErzeugungsFunktionen;
		private BarButtonItem ButtonItem_DauerhaftSpeichern;
		private RibbonPageGroup ribbonPageGroup_Contour;
		private BarButtonItem barButtonItemDreieckeEinfärben;
		private BarButtonItem butChangeOrientation;
		private BarButtonItem butRemoveSmallBorderTRi;
		private BarButtonItem barButtonTestEdges;
		private BarButtonItem butCollapsBorder;
		private BarButtonItem butUndoClear;
		private RibbonPageGroup groupClearBorder;
		private RibbonPageGroup groupCorrection;
		private BarButtonItem barButtonItemDGMPrüfen;
		private RibbonPageGroup ribbonPageBreakLine;
		private BarButtonItem butCalcDiff;
		private BarButtonItem butColorize;
		private RibbonPageGroup ribbonPageGroupDisplay;
		private BarButtonItem barButtonItemNeuberechnungDGM;
		private BarButtonItem barButtonColorOptions;
		private BarButtonItem barButtonItem_PCSEND;
		private RibbonPageGroup ribbonPageGroup1;
		private BarButtonItem barButtonItem_PCSENDASPOINTS;
		private BarButtonItem barButtonItemAddLineToDGM;
		private BarButtonItem barButtonCutFillOptimzing;
		private BarButtonItem barButtonChangeType;
		private BarButtonItem barButtonItem_3DPunkteLoeschen;
		private BarButtonItem butClearPoints;
		private BarButtonItem barButtonItemDG1;
		private BarButtonItem iHorizontLoeschenAktive;
		private BarButtonItem iHorizontKopieren;
		private BarButtonItem iHorizontAnlegenUmring;
		private BarButtonItem barButtonLandXMLExport;
		private BarButtonItem barButtonItemOpenDgmEditor;
		private BarButtonItem iPunktkonstruktionFrei;
		private BarButtonItem iPunktkonstruktionAbsolut;
		private BarButtonItem iPunktkonstruktionRelativ;
		private BarButtonItem iPunktkonstruktionPolar;
		private BarButtonItem iPunktkonstruktionenKleinpunkt;
		private BarButtonItem iPunktkonstruktionenLotfusspunkt;
		private BarButtonItem iPunktkonstruktionPolarNeigungHoehe;
		private BarButtonItem iPunktkonstruktionSchnittpunkt;
		private BarButtonItem iKonstruktionPunktgruppen;
		private BarButtonItem iPunktkonstruktionBogenschnitt;
		private BarButtonItem iPunktkonstruktionPunktInEbene;
		private BarButtonItem iPunktkonstruktionFlaechenschwerpunkt;
		private RibbonPageGroup ribbonPageGroupLöschen;
		private RibbonPageGroup ribbonPageGroupLinien;
		private BarButtonItem barButtonItemExportOkstra;

		/// <summary>
		/// Backing field for the singleton. Being static, it keeps the form alive independently of
		/// any caller once _Instance has filled it.
		/// </summary>
		private static xRibbonEasyDGM_Horizonte instance;

		/// <summary>
		/// Private, so new cannot be used outside the class, and _Instance is the only way to
		/// obtain a form.
		/// </summary>
		private xRibbonEasyDGM_Horizonte()
		{
			//
			// Required for Windows Forms-Designer-Unterstützung
			//
			InitializeComponent();
            // Runs after InitializeComponent, so disableHorizonFunctions acts on a form that has
            // already gone through initialization. Moving it above that call would change what
            // state it sees.
            disableHorizonFunctions();
        }

		/// <summary>
		/// Lazy accessor for the one form. For example, two reads in a row return the same
		/// reference, and the private constructor runs only during the first read.
		/// </summary>
		public static xRibbonEasyDGM_Horizonte _Instance
		{
			get
			{
				// Only true before the first read, because this property never resets instance to
				// null after storing a form.
				if (instance == null)
				{
					// Stores the new form before returning it, so every later read takes the
					// shortcut below instead of constructing again.
					instance = new xRibbonEasyDGM_Horizonte();
				}
				return instance;
			}
		}

        /// <summary>
        /// A field-like event is null until a handler is added with +=, so any code raising it must
        /// check for null or use ?.Invoke.
        /// </summary>
        public event RibbonCloneableEventHandler BarItemsEnabledChanged;

        /// <summary>
        /// Uses the same RibbonCloneableEventHandler delegate type as BarItemsEnabledChanged, so
        /// one handler method can subscribe to both events.
        /// </summary>
        public event RibbonCloneableEventHandler BarItemsVisibilityChanged;
    }
}
