/*
 * Builds a DevExpress ribbon form with one page of buttons for cuts, output and settings, and
 * routes each click to another part of the program. Most buttons act on the current cut through
 * the singletons xctrleasyDGMQuerprofile._Instance and xctrlEasyDGMSchnitte._Instance. Creating a
 * cut goes through bridaVik.dgmModuleUI._Instance, and other handlers open controls in a MainForm
 * dock panel. The form itself is a lazily created singleton whose private constructor runs
 * InitializeComponent. setIcons is a separate step that assigns the button glyphs and sets the
 * static IsIconsetLoaded flag. The cut data itself lives in the target singletons.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using zendaZa.ixderen.PointDataFunctions;
using fennoNor;
using DevExpress.XtraEditors;
using zendaZa;
using welreVex;

namespace lorsaTra
{
    public sealed class xRibbonEasyDGM_Querprofile : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Set to true in the finally block of setIcons, so it becomes true even when a GetImage
        /// call throws. It records that loading was attempted, not that every glyph was assigned.
        /// </summary>
        public static bool IsIconsetLoaded;


        /// <summary>
        /// The only page of the ribbon; InitializeComponent adds five groups to it, and two of them
        /// start hidden.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPage DGMRibbonPageStart;
        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public, so code outside the form can reach the ribbon's pages and items.
        /// </summary>
        public RibbonControl ribbonControl;
        public event RibbonCloneableEventHandler BarItemsEnabledChanged;
        public event RibbonCloneableEventHandler BarItemsVisibilityChanged;
        private PopupMenu dropDownPunktkonstruktionen;
        private PopupMenu dropDownImportEasyDGM;
        private RibbonPageGroup ribbonPageGroupEasyDGMAchslinie;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private PopupMenu popupMenu;
        private BarButtonItem barButtonItem1;
        /// <summary>
        /// Serves as both Images and LargeImages of the ribbon, with this form as its
        /// ParentControl.
        /// </summary>
        private SharedImageCollection sharedImageCollection1;
        private BarButtonItem iAchslinieAnlegen;
        private BarButtonItem iAchslinieAendern;
        private BarButtonItem iAchslinieLoeschen;
        private BarButtonItem iVerschneidungBerechnen;
        private BarButtonItem iMengendefinitionAnlegen;
        private BarButtonItem iMengendefinitionLoeschen;
        private BarButtonItem iAusgabeMengenliste;
        private BarButtonItem iAusgabePrismenliste;
        private BarButtonItem iAusgabePunktliste;
        private BarButtonItem iAusgabeDA11;
        private BarButtonGroup barButtonGroup_RESULTS;
        private BarButtonItem barButtonItem_DISPLAY;
        private BarButtonItem barButtonItem_PLOT;
        private BarButtonItem barButtonItem_DA11;
        private RibbonPageGroup ribbonPageGroup1;
        private BarButtonItem barButtonItem_CHANGESELECTION;
        private BarButtonItem but_EXPORT_DA11;
        private RibbonPageGroup ribbonPageGroup2;
        private RibbonPageGroup ribbonPageGroupSchnitte;
        private BarButtonItem barButtonItemSchnitteAnlegen;
        private BarButtonItem barButtonItemSchnitteBearbeiten;
        private BarButtonItem barButtonItemSchnitteLöschen;
        private BarButtonItem barButtonItemSchnitteAnzeigen;
        private BarButtonItem barButtonItemSchnitteKontrollschnitt;
        private RibbonPageGroup ribbonPageGroupKontrollschnitt;
        /// <summary>
        /// Assigned as the ribbon's Controller; it draws page headers in a 12 pt bold SteelBlue
        /// font in the normal, hovered and selected states.
        /// </summary>
        private BarAndDockingController barAndDockingController1;
        private BarAndDockingController barAndDockingController2;
       

        /// <summary>
        /// Private, so instances can only come from _Instance.
        /// </summary>
        private xRibbonEasyDGM_Querprofile()
        {
            InitializeComponent();
        }

        #region [Singleton-Implementierung]
        private static xRibbonEasyDGM_Querprofile instance;
        public static xRibbonEasyDGM_Querprofile _Instance
        {
            get
            {
                // The first read creates the form and runs InitializeComponent; later reads return
                // that same object.
                if (instance == null)
                {
                    instance = new xRibbonEasyDGM_Querprofile();
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// InitializeComponent sets no Glyph on these buttons, so their images come from this
        /// method. Each image is requested at 48 by 48 from the image management singleton.
        /// </summary>
        public void setIcons()
        {
            try
            {
                iAchslinieAnlegen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("line.svg", true, 48, 48);
                iAchslinieAendern.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("edit_line.svg", true, 48, 48);
                iAchslinieLoeschen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("delete_alt_line.svg", true, 48, 48);
                iVerschneidungBerechnen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("arrow_down_menu.png", true, 48, 48);
                barButtonItem_CHANGESELECTION.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("positi_score.png", true, 48, 48);
                barButtonItem_DISPLAY.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("screen_with_picture.svg", true, 48, 48);
                barButtonItem_PLOT.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("print.svg", true, 48, 48);
                // barButtonItem_DA11 and iAusgabeMengenliste request the same image name, as do
                // barButtonItem_DISPLAY and barButtonItemSchnitteAnzeigen.
                barButtonItem_DA11.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("grid_table.png", true, 48, 48);
                iAusgabeMengenliste.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("grid_table.png", true, 48, 48);
                but_EXPORT_DA11.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("export.svg", true, 48, 48);
                barButtonItemSchnitteAnlegen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("add_alt_line.svg", true, 48, 48);
                barButtonItemSchnitteBearbeiten.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("edit_line_alt_1.svg", true, 48, 48);
                barButtonItemSchnitteLöschen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("delete_line_alt_1.svg", true, 48, 48);
                barButtonItemSchnitteAnzeigen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("screen_with_picture.svg", true, 48, 48);
                barButtonItemSchnitteKontrollschnitt.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("achslinie_32_12.png", true, 48, 48);

            }
            finally
            {
                // If an earlier GetImage throws, the buttons after it keep their previous glyph
                // and the exception still propagates, but the flag is set first.
                IsIconsetLoaded = true;
            }
        }

        #region Freie Texte

        private void iKonstruktionFreieTexte_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes the same singleton control on every click, so the panel shows one shared
            // instance and keeps its state.
            MainForm._Instance.addControlToDockPanel("Freie Texte", false,
                                                     xctrlKonstruktionFreierTexte._Instance);
        }

        #endregion Freie Texte

        #region ReferenzlinienBemassungen

        private void iKonstruktionBemassungen_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel("Bemaßungen", false,
                                                     xctrlKonstruktionBemassungen._Instance);
        }

        #endregion ReferenzlinienBemassungen

        #region Punkte

        #region Punktkonstruktion relativ/absolut

        private void iPunktkonstruktionRelativAbsolut_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the singleton panels, this builds a new control on each click, bound to
            // dgmPointEditConnection.Instance in Mode.auswahl.
            MainForm._Instance.addControlToDockPanel("relativ/absolut", false,
                                                     new xctrlPunktkonstruktionRelativAbsolut(briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance,xctrlPunktkonstruktionRelativAbsolut.Mode.auswahl));
        }

        #endregion Punktkonstruktion relativ/absolut

        #region Punktkonstruktion relativ zu Linien

        private void iPunktkonstruktionRelativZuLinien_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel("relativ zu Linien", false,
                                                     xctrlPunktkonstruktionRelativZuLinien._Instance);
        }

        #endregion Punktkonstruktion relativ zu Linien

        #endregion Punkte

        #region Konstruktionssymbole

        private void iKonstruktionSymbolen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Also a new control per click, with no shared state between panels.
            MainForm._Instance.addControlToDockPanel("Symbole", false, new xctrlKonstruktionSymbole());
        }

        #endregion Konstruktionssymbole

        #region Achsdefinition

        private void iAchslinieAnlegen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Creating a cut goes through the module UI, while changing and removing go to the
            // xctrleasyDGMQuerprofile singleton and act on its current cut.
            bridaVik.dgmModuleUI._Instance.CallDefineProfileCut();
        }

        private void iAchslinieAendern_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Changes the cut's graphic; barButtonItem_ChangeData_ItemClick calls
            // PerformChangeCurrentCutData for the cut's data instead.
            xctrleasyDGMQuerprofile._Instance.PerformChangeCurrentCutGraphic();
        }

        private void iAchslinieLoeschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrleasyDGMQuerprofile._Instance.PerformRemoveCurrentCut();
        }

        #endregion Achsdefinition

        #region Modellierung 


        private void barButtonItem_ChangeData_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrleasyDGMQuerprofile._Instance.PerformChangeCurrentCutData();
        }
        #endregion Modellierung
         
        #region Auswertung
        /// <summary>
        /// InitializeComponent sets this button's Visibility to Never, so the handler runs only if
        /// that visibility is changed.
        /// </summary>
        private void barButtonItem_DISPLAY_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrleasyDGMQuerprofile._Instance.PerformDisplayCut();
        }


        private void barButtonItem_PLOT_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrleasyDGMQuerprofile._Instance.PerformPlotCurrentCut();
        }

        private void barButtonItem_DA11_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrleasyDGMQuerprofile._Instance.PerformPrintDA11();
        }

        #endregion Auswertung

        #region Mengenberechnungen
        private void iVerschneidungBerechnen_ItemClick(object sender, ItemClickEventArgs e)
        {
        }




        #endregion


      

        #region Settings

        /// <summary>
        /// Linked in the first group between iAchslinieAendern and iAchslinieLoeschen; it calls the
        /// settings method of the cut control.
        /// </summary>
        private void barButtonItem_CHANGESELECTION_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrleasyDGMQuerprofile._Instance.PerformChangeSettings();
        }

        #endregion




     
        #region Ausgaben
        private void iAusgabeDA11_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void iAusgabeMengenliste_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void iAusgabePrismenliste_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void iAusgabePunktliste_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// but_EXPORT_DA11 starts with Visibility Never inside ribbonPageGroup2, which also starts
        /// with Visible set to false.
        /// </summary>
        private void but_EXPORT_DA11_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrleasyDGMQuerprofile._Instance.PerformExportDA11();
        }

        #endregion



        private void ribbonControl_Click(object sender, EventArgs e)
        {

        }


        #region EasyDGMAbruptionSection 

        private void barButtonItemSchnitteAnlegen_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Free cuts are created through the module UI, while the Schnitte buttons below
            // change, remove and display the current cut in xctrlEasyDGMSchnitte.
            bridaVik.dgmModuleUI._Instance.CallDefineFreeCut();
        }

        private void barButtonItemSchnitteBearbeiten_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlEasyDGMSchnitte._Instance.PerformChangeCurrentCut();
        }

        private void barButtonItemSchnitteLöschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlEasyDGMSchnitte._Instance.PerformRemoveCurrentCut();
        }

        private void barButtonItemSchnitteAnzeigen_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlEasyDGMSchnitte._Instance.PerformDisplayCurrentCut();
        }

        private void barButtonItemSchnitteKontrollschnitt_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This button's group stays visible at start, while ribbonPageGroupSchnitte, which
            // holds the other four Schnitte buttons, starts hidden.
            xctrlEasyDGMSchnitte._Instance.PerformDisplayControlCut();


        }

        #endregion

        #region Designer

        /// <summary>
        /// components owns the image collections, controllers and popup menus built with it.
        /// ribbonControl sits in Controls and is disposed with the form by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Calls BeginInit on each ISupportInitialize component and suspends layout, so property
        /// changes are applied together at EndInit and ResumeLayout. Key names are set by index, so
        /// each key array must match the order of the images in its resource stream. Ribbon items
        /// get Ids from 96 to 127, and MaxItemId of 128 stays above them all. Only the items listed
        /// in Items.AddRange belong to the ribbon; barButtonItem1 (Id 83) is not among them. Each
        /// button's ItemClick is wired here to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xRibbonEasyDGM_Querprofile));
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            SuperToolTip superToolTip3 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem3 = new ToolTipTitleItem();
            ToolTipItem toolTipItem3 = new ToolTipItem();
            SuperToolTip superToolTip4 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem4 = new ToolTipTitleItem();
            ToolTipItem toolTipItem4 = new ToolTipItem();
            SuperToolTip superToolTip5 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem5 = new ToolTipTitleItem();
            ToolTipItem toolTipItem5 = new ToolTipItem();
            SuperToolTip superToolTip6 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem6 = new ToolTipTitleItem();
            ToolTipItem toolTipItem6 = new ToolTipItem();
            SuperToolTip superToolTip7 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem7 = new ToolTipTitleItem();
            ToolTipItem toolTipItem7 = new ToolTipItem();
            SuperToolTip superToolTip8 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem8 = new ToolTipTitleItem();
            ToolTipItem toolTipItem8 = new ToolTipItem();
            ribbonImageCollection = new ImageCollection(components);
            ribbonImageCollectionLarge = new ImageCollection(components);
            ribbonControl = new RibbonControl();
            barAndDockingController1 = new BarAndDockingController(components);
            sharedImageCollection1 = new SharedImageCollection(components);
            iAchslinieAnlegen = new BarButtonItem();
            iAchslinieAendern = new BarButtonItem();
            iAchslinieLoeschen = new BarButtonItem();
            iVerschneidungBerechnen = new BarButtonItem();
            iMengendefinitionAnlegen = new BarButtonItem();
            iMengendefinitionLoeschen = new BarButtonItem();
            iAusgabeMengenliste = new BarButtonItem();
            iAusgabePrismenliste = new BarButtonItem();
            iAusgabePunktliste = new BarButtonItem();
            iAusgabeDA11 = new BarButtonItem();
            barButtonGroup_RESULTS = new BarButtonGroup();
            barButtonItem_DISPLAY = new BarButtonItem();
            barButtonItem_PLOT = new BarButtonItem();
            barButtonItem_DA11 = new BarButtonItem();
            barButtonItem_CHANGESELECTION = new BarButtonItem();
            but_EXPORT_DA11 = new BarButtonItem();
            barButtonItemSchnitteAnlegen = new BarButtonItem();
            barButtonItemSchnitteBearbeiten = new BarButtonItem();
            barButtonItemSchnitteLöschen = new BarButtonItem();
            barButtonItemSchnitteAnzeigen = new BarButtonItem();
            barButtonItemSchnitteKontrollschnitt = new BarButtonItem();
            DGMRibbonPageStart = new RibbonPage();
            ribbonPageGroupEasyDGMAchslinie = new RibbonPageGroup();
            ribbonPageGroup1 = new RibbonPageGroup();
            ribbonPageGroup2 = new RibbonPageGroup();
            ribbonPageGroupSchnitte = new RibbonPageGroup();
            ribbonPageGroupKontrollschnitt = new RibbonPageGroup();
            repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            dropDownPunktkonstruktionen = new PopupMenu(components);
            dropDownImportEasyDGM = new PopupMenu(components);
            popupMenu = new PopupMenu(components);
            barButtonItem1 = new BarButtonItem();
            barAndDockingController2 = new BarAndDockingController(components);
            ((System.ComponentModel.ISupportInitialize)ribbonImageCollection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonImageCollectionLarge).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barAndDockingController1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sharedImageCollection1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sharedImageCollection1.ImageSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dropDownPunktkonstruktionen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dropDownImportEasyDGM).BeginInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barAndDockingController2).BeginInit();
            SuspendLayout();
            // 
            // ribbonImageCollection
            // 
            ribbonImageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject("str_302903");
            string[] ribbonImageKeys = new string[]
            {
                "str_126371", "str_126412", "str_126455", "str_126500", "str_126543", "str_302970", "str_303017", "str_303060",
                "str_126586", "str_303109", "str_303146", "str_303193", "str_303236", "str_303279", "str_303324", "str_303371",
                "str_303398", "str_303453", "str_303506", "str_303555", "str_303612", "str_303663", "str_303710", "str_303767",
                "str_303804", "str_303843", "str_303894", "str_303923", "str_303956", "str_303985", "str_304024", "str_304053",
                "str_304098", "str_304143", "str_304190", "str_304225", "str_304260", "str_304297", "str_304326", "str_304357",
                "str_304378", "str_304431", "str_304472", "str_304517", "str_304570", "str_304621", "str_304664", "str_304699",
                "str_304746", "str_304799", "str_304852", "str_304887", "str_304926", "str_304953", "str_304996", "str_305023",
                "str_305044", "str_305073", "str_305100", "str_305155", "str_305218", "str_305267", "str_305312", "str_305351",
                "str_305394", "str_305425", "str_305470", "str_305507", "str_305542", "str_305599", "str_305656", "str_305709",
                "str_305734", "str_305763", "str_305790", "str_305857", "str_305916", "str_305959", "str_305994", "str_306041",
                "str_306102", "str_306185", "str_306246", "str_306269", "str_306290", "str_306337", "str_306374", "str_306427",
                "str_306470", "str_306517", "str_306530", "str_306569", "str_306612", "str_306669", "str_306718", "str_306765",
                "str_306818", "str_306873", "str_306934", "str_306991", "str_307046", "str_307101", "str_307142", "str_307199",
                "str_307240", "str_307263", "str_307296", "str_307323", "str_307354", "str_307391", "str_307420", "str_307459",
                "str_307500", "str_307521", "str_307556", "str_307595", "str_307638", "str_307693", "str_307724", "str_307755",
                "str_307822", "str_307851", "str_307872", "str_307929", "str_307978", "str_308019"
            };
            for (int index = 0; index < ribbonImageKeys.Length; index++)
            {
                ribbonImageCollection.Images.SetKeyName(index, ribbonImageKeys[index]);
            }
            // 
            // ribbonImageCollectionLarge
            // 
            ribbonImageCollectionLarge.ImageSize = new System.Drawing.Size(32, 32);
            ribbonImageCollectionLarge.ImageStream = (ImageCollectionStreamer)resources.GetObject("str_308062");
            string[] ribbonImageKeysLarge = new string[]
            {
                "str_308139", "str_308180", "str_308223", "str_308268", "str_308311", "str_308354", "str_308401", "str_308444",
                "str_308493", "str_308536", "str_308573", "str_308612", "str_308641", "str_308682", "str_308715", "str_308764",
                "str_308793", "str_308838", "str_308873", "str_308924", "str_308977", "str_309020", "str_309041", "str_309070",
                "str_305599", "str_309123", "str_309180", "str_309229", "str_309296", "str_309353", "str_309382", "str_309429",
                "str_309456", "str_309479", "str_309538", "str_309575", "str_309616", "str_309673", "str_309710", "str_309749",
                "str_309792", "str_309849", "str_309876", "str_309897", "str_309950", "str_309997", "str_310026", "str_310071",
                "str_310106", "str_310159", "str_310200", "str_310253", "str_310278", "str_310313", "str_310368", "str_310421",
                "str_310466", "str_310503", "str_310558", "str_310587", "str_310636", "str_310667", "str_310690", "str_310737",
                "str_310774", "str_310801", "str_310864", "str_310885", "str_310928", "str_310987", "str_311054", "str_311101",
                "str_311146", "str_311181", "str_311224", "str_311263", "str_306517", "str_311292", "str_311323", "str_311366",
                "str_311387", "str_311440", "str_311475", "str_311516", "str_311555", "str_311584", "str_311629", "str_311664",
                "str_311711", "str_311754", "str_311793", "str_311832", "str_311865", "str_311922", "str_311953", "str_311998",
                "str_312041", "str_312084", "str_312167", "str_312228", "str_312289", "str_312332", "str_312387", "str_312444",
                "str_312499", "str_312560", "str_312587", "str_312636", "str_312687", "str_312744", "str_312799", "str_312846",
                "str_312899", "str_312954", "str_313001", "str_313036", "str_313063", "str_313098", "str_313139", "str_313170",
                "str_313217", "str_313238", "str_313265", "str_313308", "str_313351", "str_313382", "str_313429"
            };
            for (int index = 0; index < ribbonImageKeysLarge.Length; index++)
            {
                ribbonImageCollectionLarge.Images.SetKeyName(index, ribbonImageKeysLarge[index]);
            }
            // 
            // ribbonControl
            // 
            ribbonControl.ApplicationButtonText = null;
            ribbonControl.Controller = barAndDockingController1;
            ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(22);
            ribbonControl.ExpandCollapseItem.Id = 0;
            ribbonControl.Images = sharedImageCollection1;
            ribbonControl.Items.AddRange(new BarItem[]
            {
                ribbonControl.ExpandCollapseItem,
                iAchslinieAnlegen,
                iAchslinieAendern,
                iAchslinieLoeschen,
                iVerschneidungBerechnen,
                iMengendefinitionAnlegen,
                iMengendefinitionLoeschen,
                iAusgabeMengenliste,
                iAusgabePrismenliste,
                iAusgabePunktliste,
                iAusgabeDA11,
                barButtonGroup_RESULTS,
                barButtonItem_DISPLAY,
                barButtonItem_PLOT,
                barButtonItem_DA11,
                barButtonItem_CHANGESELECTION,
                but_EXPORT_DA11,
                barButtonItemSchnitteAnlegen,
                barButtonItemSchnitteBearbeiten,
                barButtonItemSchnitteLöschen,
                barButtonItemSchnitteAnzeigen,
                barButtonItemSchnitteKontrollschnitt
            });
            ribbonControl.LargeImages = sharedImageCollection1;
            ribbonControl.Location = new System.Drawing.Point(0, 0);
            ribbonControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            ribbonControl.MaxItemId = 128;
            ribbonControl.Name = "str_190657";
            ribbonControl.Pages.AddRange(new RibbonPage[] { DGMRibbonPageStart });
            ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBox1 });
            ribbonControl.RibbonStyle = RibbonControlStyle.Office2010;
            ribbonControl.Size = new System.Drawing.Size(934, 158);
            ribbonControl.Click += new EventHandler(ribbonControl_Click);
            // 
            // barAndDockingController1
            // 
            barAndDockingController1.AppearancesRibbon.PageHeader.Font = new System.Drawing.Font("str_302024", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            barAndDockingController1.AppearancesRibbon.PageHeader.ForeColor = System.Drawing.Color.SteelBlue;
            barAndDockingController1.AppearancesRibbon.PageHeader.Options.UseFont = true;
            barAndDockingController1.AppearancesRibbon.PageHeader.Options.UseForeColor = true;
            barAndDockingController1.AppearancesRibbon.PageHeaderHovered.Font = new System.Drawing.Font("str_302024", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            barAndDockingController1.AppearancesRibbon.PageHeaderHovered.ForeColor = System.Drawing.Color.SteelBlue;
            barAndDockingController1.AppearancesRibbon.PageHeaderHovered.Options.UseFont = true;
            barAndDockingController1.AppearancesRibbon.PageHeaderHovered.Options.UseForeColor = true;
            barAndDockingController1.AppearancesRibbon.PageHeaderSelected.Font = new System.Drawing.Font("str_302024", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            barAndDockingController1.AppearancesRibbon.PageHeaderSelected.ForeColor = System.Drawing.Color.SteelBlue;
            barAndDockingController1.AppearancesRibbon.PageHeaderSelected.Options.UseFont = true;
            barAndDockingController1.AppearancesRibbon.PageHeaderSelected.Options.UseForeColor = true;
            // 
            // sharedImageCollection1
            // 
            sharedImageCollection1.ImageSource.ImageStream = (ImageCollectionStreamer)resources.GetObject("str_313466");
            string[] sharedImageKeys = new string[]
            {
                "str_313559", "str_313616", "str_313669", "str_313724", "str_126455", "str_308223", "str_303060", "str_308444",
                "str_303017", "str_308401", "str_126500", "str_308268", "str_126586", "str_308493", "str_313767", "str_126371",
                "str_308139", "str_126412", "str_308180", "str_126543", "str_308311", "str_302970", "str_308354", "str_313814",
                "str_313867", "str_313896", "str_303146", "str_303193", "str_303236", "str_303279", "str_303324", "str_303371",
                "str_303398", "str_303453", "str_303506", "str_303555", "str_303612", "str_303663", "str_303710", "str_303767",
                "str_303804", "str_303843", "str_303894", "str_303923", "str_303956", "str_303985", "str_304024", "str_304053",
                "str_304098", "str_304143", "str_304190", "str_304225", "str_304260", "str_304297", "str_304326", "str_304357",
                "str_304378", "str_304431", "str_304472", "str_304517", "str_304570", "str_304621", "str_304664", "str_304699",
                "str_304746", "str_304799", "str_304852", "str_304887", "str_304926", "str_304953", "str_304996", "str_305023",
                "str_305044", "str_305073", "str_305100", "str_305155", "str_305218", "str_305267", "str_305312", "str_305351",
                "str_305394", "str_305425", "str_305470", "str_305507", "str_305542", "str_305599", "str_305656", "str_305709",
                "str_305734", "str_305763", "str_305790", "str_305857", "str_305916", "str_305959", "str_305994", "str_306041",
                "str_306102", "str_306185", "str_306246", "str_306269", "str_306290", "str_306337", "str_306374", "str_306427",
                "str_306470", "str_306517", "str_306530", "str_306569", "str_306612", "str_306669", "str_306718", "str_306765",
                "str_306818", "str_306873", "str_306934", "str_306991", "str_307046", "str_307101", "str_307142", "str_307199",
                "str_307240", "str_307263", "str_307296", "str_307323", "str_307354", "str_307391", "str_307420", "str_307459",
                "str_307500", "str_307521", "str_307556", "str_307595", "str_307638", "str_307693", "str_307724", "str_307755",
                "str_307822", "str_307851", "str_307872", "str_307929", "str_307978", "str_308019", "str_303109", "str_308573",
                "str_308612", "str_308641", "str_308682", "str_308715", "str_308764", "str_308793", "str_308838", "str_308873",
                "str_308924", "str_308977", "str_309020", "str_309041", "str_309070", "str_305599", "str_309123", "str_309180",
                "str_309229", "str_309296", "str_309353", "str_309382", "str_309429", "str_309456", "str_309479", "str_309538",
                "str_309575", "str_309616", "str_309673", "str_309710", "str_309749", "str_309792", "str_309849", "str_309876",
                "str_309897", "str_309950", "str_309997", "str_310026", "str_310071", "str_310106", "str_310159", "str_310200",
                "str_310253", "str_310278", "str_310313", "str_310368", "str_310421", "str_310466", "str_310503", "str_310558",
                "str_310587", "str_313941", "str_310636", "str_310667", "str_313986", "str_310690", "str_310737", "str_310774",
                "str_310801", "str_310864", "str_310885", "str_310928", "str_310987", "str_311054", "str_311101", "str_311146",
                "str_311181", "str_311224", "str_311263", "str_314015", "str_311292", "str_311323", "str_311366", "str_311387",
                "str_311440", "str_311475", "str_311516", "str_311555", "str_311584", "str_311629", "str_311664", "str_311711",
                "str_311754", "str_311793", "str_308536", "str_311832", "str_311865", "str_311922", "str_311953", "str_311998",
                "str_312041", "str_312084", "str_312167", "str_312228", "str_312289", "str_312332", "str_312387", "str_312444",
                "str_312499", "str_312560", "str_312587", "str_312636", "str_312687", "str_312744", "str_312799", "str_312846",
                "str_312899", "str_312954", "str_313001", "str_313036", "str_313063", "str_313098", "str_313139", "str_313170",
                "str_313217", "str_313238", "str_313265", "str_313308", "str_313351", "str_313382", "str_313429"
            };
            for (int index = 0; index < sharedImageKeys.Length; index++)
            {
                sharedImageCollection1.ImageSource.Images.SetKeyName(index, sharedImageKeys[index]);
            }
            sharedImageCollection1.ParentControl = this;
            // 
            // iAchslinieAnlegen
            // 
            iAchslinieAnlegen.Caption = "str_18088";
            iAchslinieAnlegen.Id = 96;
            iAchslinieAnlegen.Name = "str_314034";
            iAchslinieAnlegen.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem1.Text = "str_18088";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "str_314069";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            iAchslinieAnlegen.SuperTip = superToolTip1;
            iAchslinieAnlegen.ItemClick += new ItemClickEventHandler(iAchslinieAnlegen_ItemClick);
            // 
            // iAchslinieAendern
            // 
            iAchslinieAendern.Caption = "str_314166";
            iAchslinieAendern.Id = 97;
            iAchslinieAendern.Name = "str_314199";
            iAchslinieAendern.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem2.Text = "str_314166";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "str_314234";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            iAchslinieAendern.SuperTip = superToolTip2;
            iAchslinieAendern.ItemClick += new ItemClickEventHandler(iAchslinieAendern_ItemClick);
            // 
            // iAchslinieLoeschen
            // 
            iAchslinieLoeschen.Caption = "str_5905";
            iAchslinieLoeschen.Id = 99;
            iAchslinieLoeschen.Name = "str_314325";
            iAchslinieLoeschen.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem3.Text = "str_5905";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "str_314362";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            iAchslinieLoeschen.SuperTip = superToolTip3;
            iAchslinieLoeschen.ItemClick += new ItemClickEventHandler(iAchslinieLoeschen_ItemClick);
            // 
            // iVerschneidungBerechnen
            // 
            iVerschneidungBerechnen.Caption = "str_60954";
            iVerschneidungBerechnen.Id = 100;
            iVerschneidungBerechnen.Name = "str_314397";
            iVerschneidungBerechnen.RibbonStyle = RibbonItemStyles.Large;
            iVerschneidungBerechnen.Visibility = BarItemVisibility.Never;
            iVerschneidungBerechnen.ItemClick += new ItemClickEventHandler(iVerschneidungBerechnen_ItemClick);
            // 
            // iMengendefinitionAnlegen
            // 
            iMengendefinitionAnlegen.Caption = "str_18088";
            iMengendefinitionAnlegen.Id = 101;
            iMengendefinitionAnlegen.Name = "str_314444";
            // 
            // iMengendefinitionLoeschen
            // 
            iMengendefinitionLoeschen.Caption = "str_5905";
            iMengendefinitionLoeschen.Id = 111;
            iMengendefinitionLoeschen.Name = "str_314493";
            // 
            // iAusgabeMengenliste
            // 
            iAusgabeMengenliste.Caption = "str_314544";
            iAusgabeMengenliste.Id = 112;
            iAusgabeMengenliste.Name = "str_314567";
            iAusgabeMengenliste.ItemClick += new ItemClickEventHandler(iAusgabeMengenliste_ItemClick);
            // 
            // iAusgabePrismenliste
            // 
            iAusgabePrismenliste.Caption = "str_314606";
            iAusgabePrismenliste.Id = 113;
            iAusgabePrismenliste.Name = "str_314631";
            iAusgabePrismenliste.ItemClick += new ItemClickEventHandler(iAusgabePrismenliste_ItemClick);
            // 
            // iAusgabePunktliste
            // 
            iAusgabePunktliste.Caption = "str_188754";
            iAusgabePunktliste.Id = 114;
            iAusgabePunktliste.Name = "str_314672";
            iAusgabePunktliste.ItemClick += new ItemClickEventHandler(iAusgabePunktliste_ItemClick);
            // 
            // iAusgabeDA11
            // 
            iAusgabeDA11.Caption = "str_314709";
            iAusgabeDA11.Id = 115;
            iAusgabeDA11.Name = "str_314732";
            iAusgabeDA11.ItemClick += new ItemClickEventHandler(iAusgabeDA11_ItemClick);
            // 
            // barButtonGroup_RESULTS
            // 
            barButtonGroup_RESULTS.Caption = "str_7579";
            barButtonGroup_RESULTS.Id = 117;
            barButtonGroup_RESULTS.Name = "str_314757";
            // 
            // barButtonItem_DISPLAY
            // 
            barButtonItem_DISPLAY.Caption = "str_314802";
            barButtonItem_DISPLAY.Id = 118;
            barButtonItem_DISPLAY.Name = "str_314845";
            barButtonItem_DISPLAY.RibbonStyle = RibbonItemStyles.Large;
            superToolTip4.AllowHtmlText = DefaultBoolean.True;
            toolTipTitleItem4.Text = "str_314888";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "str_314929";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            barButtonItem_DISPLAY.SuperTip = superToolTip4;
            barButtonItem_DISPLAY.Visibility = BarItemVisibility.Never;
            barButtonItem_DISPLAY.ItemClick += new ItemClickEventHandler(barButtonItem_DISPLAY_ItemClick);
            // 
            // barButtonItem_PLOT
            // 
            barButtonItem_PLOT.Caption = "str_315209";
            barButtonItem_PLOT.Id = 119;
            barButtonItem_PLOT.Name = "str_315250";
            barButtonItem_PLOT.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem5.Text = "str_315287";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "str_315328";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            barButtonItem_PLOT.SuperTip = superToolTip5;
            barButtonItem_PLOT.ItemClick += new ItemClickEventHandler(barButtonItem_PLOT_ItemClick);
            // 
            // barButtonItem_DA11
            // 
            barButtonItem_DA11.Caption = "str_315449";
            barButtonItem_DA11.Id = 120;
            barButtonItem_DA11.Name = "str_315488";
            barButtonItem_DA11.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem6.Text = "str_315525";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "str_315564";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            barButtonItem_DA11.SuperTip = superToolTip6;
            barButtonItem_DA11.ItemClick += new ItemClickEventHandler(barButtonItem_DA11_ItemClick);
            // 
            // barButtonItem_CHANGESELECTION
            // 
            barButtonItem_CHANGESELECTION.Caption = "str_315756";
            barButtonItem_CHANGESELECTION.Id = 121;
            barButtonItem_CHANGESELECTION.Name = "str_315789";
            barButtonItem_CHANGESELECTION.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem7.Text = "str_315848";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "str_315873";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            barButtonItem_CHANGESELECTION.SuperTip = superToolTip7;
            barButtonItem_CHANGESELECTION.ItemClick += new ItemClickEventHandler(barButtonItem_CHANGESELECTION_ItemClick);
            // 
            // but_EXPORT_DA11
            // 
            but_EXPORT_DA11.Caption = "str_315972";
            but_EXPORT_DA11.Id = 122;
            but_EXPORT_DA11.Name = "str_315995";
            but_EXPORT_DA11.RibbonStyle = RibbonItemStyles.Large;
            toolTipTitleItem8.Text = "str_315972";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "str_316026";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            but_EXPORT_DA11.SuperTip = superToolTip8;
            but_EXPORT_DA11.Visibility = BarItemVisibility.Never;
            but_EXPORT_DA11.ItemClick += new ItemClickEventHandler(but_EXPORT_DA11_ItemClick);
            // 
            // barButtonItemSchnitteAnlegen
            // 
            barButtonItemSchnitteAnlegen.Caption = "str_316143";
            barButtonItemSchnitteAnlegen.Id = 123;
            barButtonItemSchnitteAnlegen.Name = "str_316174";
            barButtonItemSchnitteAnlegen.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemSchnitteAnlegen.ItemClick += new ItemClickEventHandler(barButtonItemSchnitteAnlegen_ItemClick);
            // 
            // barButtonItemSchnitteBearbeiten
            // 
            barButtonItemSchnitteBearbeiten.Caption = "str_316231";
            barButtonItemSchnitteBearbeiten.Id = 124;
            barButtonItemSchnitteBearbeiten.Name = "str_316268";
            barButtonItemSchnitteBearbeiten.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemSchnitteBearbeiten.ItemClick += new ItemClickEventHandler(barButtonItemSchnitteBearbeiten_ItemClick);
            // 
            // barButtonItemSchnitteLöschen
            // 
            barButtonItemSchnitteLöschen.Caption = "str_316331";
            barButtonItemSchnitteLöschen.Id = 125;
            barButtonItemSchnitteLöschen.Name = "str_316362";
            barButtonItemSchnitteLöschen.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemSchnitteLöschen.ItemClick += new ItemClickEventHandler(barButtonItemSchnitteLöschen_ItemClick);
            // 
            // barButtonItemSchnitteAnzeigen
            // 
            barButtonItemSchnitteAnzeigen.Caption = "str_267992";
            barButtonItemSchnitteAnzeigen.Id = 126;
            barButtonItemSchnitteAnzeigen.Name = "str_316419";
            barButtonItemSchnitteAnzeigen.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemSchnitteAnzeigen.ItemClick += new ItemClickEventHandler(barButtonItemSchnitteAnzeigen_ItemClick);
            // 
            // barButtonItemSchnitteKontrollschnitt
            // 
            barButtonItemSchnitteKontrollschnitt.Caption = "str_165666";
            barButtonItemSchnitteKontrollschnitt.Id = 127;
            barButtonItemSchnitteKontrollschnitt.Name = "str_316478";
            barButtonItemSchnitteKontrollschnitt.RibbonStyle = RibbonItemStyles.Large;
            barButtonItemSchnitteKontrollschnitt.ItemClick += new ItemClickEventHandler(barButtonItemSchnitteKontrollschnitt_ItemClick);
            // 
            // DGMRibbonPageStart
            // 
            DGMRibbonPageStart.Groups.AddRange(new RibbonPageGroup[]
            {
                ribbonPageGroupEasyDGMAchslinie,
                ribbonPageGroup1,
                ribbonPageGroup2,
                ribbonPageGroupSchnitte,
                ribbonPageGroupKontrollschnitt
            });
            DGMRibbonPageStart.Name = "str_298977";
            DGMRibbonPageStart.Text = "str_316551";
            // 
            // ribbonPageGroupEasyDGMAchslinie
            // 
            ribbonPageGroupEasyDGMAchslinie.ItemLinks.Add(iAchslinieAnlegen);
            ribbonPageGroupEasyDGMAchslinie.ItemLinks.Add(iAchslinieAendern);
            ribbonPageGroupEasyDGMAchslinie.ItemLinks.Add(barButtonItem_CHANGESELECTION);
            ribbonPageGroupEasyDGMAchslinie.ItemLinks.Add(iAchslinieLoeschen);
            ribbonPageGroupEasyDGMAchslinie.ItemLinks.Add(iVerschneidungBerechnen);
            ribbonPageGroupEasyDGMAchslinie.Name = "str_316566";
            ribbonPageGroupEasyDGMAchslinie.Text = "str_316629";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_DISPLAY);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_PLOT);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_DA11);
            ribbonPageGroup1.Name = "str_98179";
            ribbonPageGroup1.Text = "str_7579";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.ItemLinks.Add(but_EXPORT_DA11);
            ribbonPageGroup2.Name = "str_98245";
            ribbonPageGroup2.Text = "str_186498";
            ribbonPageGroup2.Visible = false;
            // 
            // ribbonPageGroupSchnitte
            // 
            ribbonPageGroupSchnitte.AllowTextClipping = false;
            ribbonPageGroupSchnitte.ItemLinks.Add(barButtonItemSchnitteAnlegen);
            ribbonPageGroupSchnitte.ItemLinks.Add(barButtonItemSchnitteBearbeiten);
            ribbonPageGroupSchnitte.ItemLinks.Add(barButtonItemSchnitteLöschen);
            ribbonPageGroupSchnitte.ItemLinks.Add(barButtonItemSchnitteAnzeigen);
            ribbonPageGroupSchnitte.Name = "str_316648";
            ribbonPageGroupSchnitte.Text = "str_316695";
            ribbonPageGroupSchnitte.Visible = false;
            // 
            // ribbonPageGroupKontrollschnitt
            // 
            ribbonPageGroupKontrollschnitt.AllowTextClipping = false;
            ribbonPageGroupKontrollschnitt.ItemLinks.Add(barButtonItemSchnitteKontrollschnitt);
            ribbonPageGroupKontrollschnitt.Name = "str_316712";
            ribbonPageGroupKontrollschnitt.Text = "str_165666";
            // 
            // repositoryItemComboBox1
            // 
            repositoryItemComboBox1.AutoHeight = false;
            repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            repositoryItemComboBox1.Name = "str_161883";
            // 
            // dropDownPunktkonstruktionen
            // 
            dropDownPunktkonstruktionen.Name = "str_168076";
            dropDownPunktkonstruktionen.Ribbon = ribbonControl;
            // 
            // dropDownImportEasyDGM
            // 
            dropDownImportEasyDGM.Name = "str_288919";
            dropDownImportEasyDGM.Ribbon = ribbonControl;
            // 
            // popupMenu
            // 
            popupMenu.Name = "str_289338";
            popupMenu.Ribbon = ribbonControl;
            // 
            // barButtonItem1
            // 
            barButtonItem1.ButtonStyle = BarButtonStyle.DropDown;
            barButtonItem1.Caption = "str_186485";
            barButtonItem1.DropDownControl = dropDownImportEasyDGM;
            barButtonItem1.Id = 83;
            barButtonItem1.LargeWidth = 50;
            barButtonItem1.Name = "str_165281";
            // 
            // xRibbonEasyDGM_Querprofile
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(934, 183);
            Controls.Add(ribbonControl);
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "str_316773";
            Text = "str_316826";
            ((System.ComponentModel.ISupportInitialize)ribbonImageCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonImageCollectionLarge).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)barAndDockingController1).EndInit();
            ((System.ComponentModel.ISupportInitialize)sharedImageCollection1.ImageSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)sharedImageCollection1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dropDownPunktkonstruktionen).EndInit();
            ((System.ComponentModel.ISupportInitialize)dropDownImportEasyDGM).EndInit();
            ((System.ComponentModel.ISupportInitialize)popupMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize)barAndDockingController2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
