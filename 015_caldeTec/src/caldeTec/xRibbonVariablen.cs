/*
 * A DevExpress form that hosts a ribbon whose "Variablenmanager" group offers two large buttons,
 * one to create and one to delete a variable. The form is reached through the lazily created
 * `_Instance` singleton. Both click handlers work on `Data._Instance._ProfileMacro` through
 * `zendeRa.Fachkonzept`. After a change, they refresh `MainForm._Instance._ctrlVariablen` so its
 * list matches the data. Deleting also redraws `Graphic._Instance`.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;

namespace caldeTec
{
    public class xRibbonVariablen : DevExpress.XtraEditors.XtraForm
    {
        #region Members
        /// <summary>
        /// Holds the single form instance; it is filled on first access of `_Instance`, and nothing
        /// in this class clears it again.
        /// </summary>
        private static xRibbonVariablen instance = null;

        private System.ComponentModel.IContainer components;

        #endregion

        private DevExpress.Utils.ImageCollection ribbonImageCollection;
        private DevExpress.Utils.ImageCollection ribbonImageCollectionLarge;
        private DevExpress.XtraBars.Ribbon.RibbonPage RibbonPageStart;
        /// <summary>
        /// Public, so other code can reach the ribbon; it is the only control this form adds to
        /// itself.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonControl _ribbonControl;
        private DevExpress.XtraBars.PopupMenu dropDownPunktkonstruktionen;
        private DevExpress.XtraBars.PopupMenu dropDownImportEasyDGM;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.Utils.SharedImageCollection sharedImageCollection1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupVariablen;
        private DevExpress.XtraBars.BarButtonItem but_VariableAnlegen;
        private DevExpress.XtraBars.BarButtonItem but_VariableLoeschen;

        #region Constructors / Destructor
        public xRibbonVariablen()
        {
            // Must run before `setIcons`, because the buttons it assigns images to are created
            // here.
            InitializeComponent();

            setIcons();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Der Benutzungsoberflächen Code
        /// </summary>
        public static xRibbonVariablen _Instance
        {
            // The first access constructs the form; every later access returns that same object.
            get
            {
                if (instance == null)
                {
                    instance = new xRibbonVariablen();
                }

                return instance;
            }
        }
        #endregion

        private void setIcons()
        {
            // Images are loaded by resource key at 48x48 in code, replacing whatever the designer
            // assigned.
            this.but_VariableAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_128.system_database_plus.ico", true, 48, 48);
            this.but_VariableLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_128.system_database_delete.ico", true, 48, 48);

        }

        private void but_VariableAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // After the variable is added, the data sources are rebound so the new entry appears
            // in the list.
            zendeRa.Fachkonzept._Instance.VariableAnlegen(Data._Instance._ProfileMacro);
            MainForm._Instance._ctrlVariablen.setDataSources();
        }

        private void but_VariableLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // With nothing selected, only an information message is shown and nothing changes.
            if (MainForm._Instance._ctrlVariablen._SelectedVariable != null)
            {
                // Only variables of type `sonstige` may be deleted; any other type gets an error
                // message instead.
                if (MainForm._Instance._ctrlVariablen._SelectedVariable._Typ == zendeRa.userVariable.variableTyp.sonstige)
                {
                    DialogResult result;
                    DialogResult[] resultSelection = { DialogResult.Yes, DialogResult.No };
                    result = garvotorMessageBox.ShowMessage("Möchten Sie die Variable " + MainForm._Instance._ctrlVariablen._SelectedVariable._Name + " wirklich löschen?", "Löschen bestätigen", resultSelection, System.Drawing.SystemIcons.Question);
                    // Anything other than "No" proceeds to deletion.
                    if (result == DialogResult.No) return; // Exit Method

                    // A false result shows an error and returns early, leaving the list and the
                    // graphic as they were.
                    if (zendeRa.Fachkonzept._Instance.VariableLoeschen(Data._Instance._ProfileMacro, MainForm._Instance._ctrlVariablen._SelectedVariable) == false)
                    {
                        result = garvotorMessageBox.ShowMessage("Die Variable konnte nicht gelöscht werden.", "Fehler", System.Drawing.SystemIcons.Error);
                        return; // Exit Method
                    }
                    // The list is rebound first and the graphic redrawn second, so neither keeps
                    // showing the removed variable.
                    MainForm._Instance._ctrlVariablen.setDataSources();
                    Graphic._Instance.drawGraphic();
                    
                }
                else
                {
                    DialogResult result = garvotorMessageBox.ShowMessage("Es können nur Benutzervariablen gelöscht werden.", "Fehler", System.Drawing.SystemIcons.Error);
                }
            }
            else
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Bitte wählen Sie zuerst eine Variable aus.", "Information", System.Drawing.SystemIcons.Information);
            }
        }

        #region Component Designer Methods
        /// <summary>
        /// The designer container is disposed only on an explicit dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the ribbon takes both small and large images from
        /// `sharedImageCollection1`, and the BeginInit/EndInit pairs batch property changes until
        /// setup is done.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xRibbonVariablen));
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection();
            this.ribbonImageCollectionLarge = new DevExpress.Utils.ImageCollection();
            this._ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.sharedImageCollection1 = new DevExpress.Utils.SharedImageCollection();
            this.but_VariableAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.but_VariableLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.RibbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupVariablen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.dropDownPunktkonstruktionen = new DevExpress.XtraBars.PopupMenu();
            this.dropDownImportEasyDGM = new DevExpress.XtraBars.PopupMenu();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownPunktkonstruktionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownImportEasyDGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "AB_DateiListe_24.ico");
            this.ribbonImageCollection.Images.SetKeyName(1, "AB_Editor_24.ico");
            this.ribbonImageCollection.Images.SetKeyName(2, "AB_Fuer_24.ico");
            this.ribbonImageCollection.Images.SetKeyName(3, "AB_Recht_24.ico");
            this.ribbonImageCollection.Images.SetKeyName(4, "AB_RoteSchere_24.ico");
            this.ribbonImageCollection.Images.SetKeyName(5, "AB_Ueber_24.ico");
            this.ribbonImageCollection.Images.SetKeyName(6, "AB_VerweisFL_24.ico");
            this.ribbonImageCollection.Images.SetKeyName(7, "AB_VerweisFP_24.ico");
            this.ribbonImageCollection.Images.SetKeyName(8, "AB_Verzeichnis_24.ico");
            this.ribbonImageCollection.Images.SetKeyName(9, "AP_Zahl_24.ico");
            this.ribbonImageCollection.Images.SetKeyName(10, "ai_Bild_24.png");
            this.ribbonImageCollection.Images.SetKeyName(11, "ai_Code_24.png");
            this.ribbonImageCollection.Images.SetKeyName(12, "ai_CsV_24.png");
            this.ribbonImageCollection.Images.SetKeyName(13, "ai_DatenEditor_24.png");
            this.ribbonImageCollection.Images.SetKeyName(14, "ai_DgmEditor_24.png");
            this.ribbonImageCollection.Images.SetKeyName(15, "ai_DgmImport_24.png");
            this.ribbonImageCollection.Images.SetKeyName(16, "ai_DOKAis_24.png");
            this.ribbonImageCollection.Images.SetKeyName(17, "ai_DOKAX_24.png");
            this.ribbonImageCollection.Images.SetKeyName(18, "ai_DOKDbf_24.png");
            this.ribbonImageCollection.Images.SetKeyName(19, "ai_DOKEls_24.png");
            this.ribbonImageCollection.Images.SetKeyName(20, "ai_DOKHdp_24.png");
            this.ribbonImageCollection.Images.SetKeyName(21, "ai_DOKigr_24.png");
            this.ribbonImageCollection.Images.SetKeyName(22, "ai_DOKim001_24.png");
            this.ribbonImageCollection.Images.SetKeyName(23, "ai_DOKString_24.png");
            this.ribbonImageCollection.Images.SetKeyName(24, "ai_DOKxml_24.png");
            this.ribbonImageCollection.Images.SetKeyName(25, "ai_Excel_24.png");
            this.ribbonImageCollection.Images.SetKeyName(26, "ai_GeschwPolygo_24.png");
            this.ribbonImageCollection.Images.SetKeyName(27, "ai_GestPointe_24.png");
            this.ribbonImageCollection.Images.SetKeyName(28, "ai_GraphikEditor_24.png");
            this.ribbonImageCollection.Images.SetKeyName(29, "ai_HausKomponi_24.png");
            this.ribbonImageCollection.Images.SetKeyName(30, "ai_Hoehenaende_24.ico");
            this.ribbonImageCollection.Images.SetKeyName(31, "ai_garvoTorTrassi_24.png");
            this.ribbonImageCollection.Images.SetKeyName(32, "ai_Kassenbuch_24.png");
            this.ribbonImageCollection.Images.SetKeyName(33, "ai_LageEditorK_24.png");
            this.ribbonImageCollection.Images.SetKeyName(34, "ai_LageEditorP_24.png");
            this.ribbonImageCollection.Images.SetKeyName(35, "ai_Planchegrap_24.png");
            this.ribbonImageCollection.Images.SetKeyName(36, "ai_Planchektex_24.png");
            this.ribbonImageCollection.Images.SetKeyName(37, "ai_PunktartTab_24.png");
            this.ribbonImageCollection.Images.SetKeyName(38, "ai_Punktedefin_24.png");
            this.ribbonImageCollection.Images.SetKeyName(39, "ai_Punktesammlu_24.png");
            this.ribbonImageCollection.Images.SetKeyName(40, "ai_RecheckEditor_24.png");
            this.ribbonImageCollection.Images.SetKeyName(41, "ai_RechenoperationEditor_24.png");
            this.ribbonImageCollection.Images.SetKeyName(42, "ai_Rechenoperat_24.png");
            this.ribbonImageCollection.Images.SetKeyName(43, "ai_Rechnerkompl_24.png");
            this.ribbonImageCollection.Images.SetKeyName(44, "ai_RinexEditor_24.png");
            this.ribbonImageCollection.Images.SetKeyName(45, "ai_Punktesammlu_24.png");
            this.ribbonImageCollection.Images.SetKeyName(46, "ai_Rinex_24.png");
            this.ribbonImageCollection.Images.SetKeyName(47, "ai_Rohr_24.png");
            this.ribbonImageCollection.Images.SetKeyName(48, "ai_Rohrleitzu_24.png");
            this.ribbonImageCollection.Images.SetKeyName(49, "ai_RohrleitungE_24.png");
            this.ribbonImageCollection.Images.SetKeyName(50, "ai_Sammelhineng_24.png");
            this.ribbonImageCollection.Images.SetKeyName(51, "ai_SchlagPunEdi_24.png");
            this.ribbonImageCollection.Images.SetKeyName(52, "ai_Schnittberec_24.png");
            this.ribbonImageCollection.Images.SetKeyName(53, "ai_SchnittEdito_24.png");
            this.ribbonImageCollection.Images.SetKeyName(54, "ai_Schnittpkte_24.png");
            this.ribbonImageCollection.Images.SetKeyName(55, "ai_SkizzeEditor_24.png");
            this.ribbonImageCollection.Images.SetKeyName(56, "ai_SpaltenMerken_24.png");
            this.ribbonImageCollection.Images.SetKeyName(57, "ai_StreckenEdit_24.png");
            this.ribbonImageCollection.Images.SetKeyName(58, "ai_StreckenKompl_24.png");
            this.ribbonImageCollection.Images.SetKeyName(59, "ai_Symbolmanage_24.png");
            this.ribbonImageCollection.Images.SetKeyName(60, "ai_Tabelle_24.png");
            this.ribbonImageCollection.Images.SetKeyName(61, "ai_Tabelleinzen_24.png");
            this.ribbonImageCollection.Images.SetKeyName(62, "ai_Tachymedaten_24.png");
            this.ribbonImageCollection.Images.SetKeyName(63, "ai_Textdatei_24.png");
            this.ribbonImageCollection.Images.SetKeyName(64, "ai_Text_24.png");
            this.ribbonImageCollection.Images.SetKeyName(65, "ai_TexteBearb_24.png");
            this.ribbonImageCollection.Images.SetKeyName(66, "ai_TextEdito_24.png");
            this.ribbonImageCollection.Images.SetKeyName(67, "ai_Umkringsstac_24.png");
            this.ribbonImageCollection.Images.SetKeyName(68, "ai_Vorschrift_24.png");
            this.ribbonImageCollection.Images.SetKeyName(69, "ai_WinkelMessun_24.png");
            this.ribbonImageCollection.Images.SetKeyName(70, "ai_WinkelVert_24.png");
            this.ribbonImageCollection.Images.SetKeyName(71, "ai_Zahlenkolonn_24.png");
            this.ribbonImageCollection.Images.SetKeyName(72, "ai_ZuschneiAnal_24.png");
            this.ribbonImageCollection.Images.SetKeyName(73, "ai_4260771.png");
            this.ribbonImageCollection.Images.SetKeyName(74, "ai_15131318.png");
            this.ribbonImageCollection.Images.SetKeyName(75, "ai_26147839.png");
            this.ribbonImageCollection.Images.SetKeyName(76, "ai_Laengsschnitt_24.png");
            this.ribbonImageCollection.Images.SetKeyName(77, "ai_Lageplanerste_24.png");
            this.ribbonImageCollection.Images.SetKeyName(78, "ai_Abgriffplanun_24.png");
            this.ribbonImageCollection.Images.SetKeyName(79, "ai_Absteckmasstab_24.png");
            this.ribbonImageCollection.Images.SetKeyName(80, "ai_Achskreuzstat_24.png");
            this.ribbonImageCollection.Images.SetKeyName(81, "ai_Achsparallele_24.png");
            this.ribbonImageCollection.Images.SetKeyName(82, "ai_ArbeitsvorberMenue_24.png");
            this.ribbonImageCollection.Images.SetKeyName(83, "ai_Begradigtallplaene_24.png");
            this.ribbonImageCollection.Images.SetKeyName(84, "ai_BereichsdefinRun_24.png");
            this.ribbonImageCollection.Images.SetKeyName(85, "ai_BereinigtePkteAus_24.png");
            this.ribbonImageCollection.Images.SetKeyName(86, "ai_BerichtzuNiveldaten_24.png");
            this.ribbonImageCollection.Images.SetKeyName(87, "ai_BlattteilungRun_24.png");
            this.ribbonImageCollection.Images.SetKeyName(88, "ai_BOBAnalyse_24.png");
            this.ribbonImageCollection.Images.SetKeyName(89, "cogo_3.png");
            this.ribbonImageCollection.Images.SetKeyName(90, "cogo_40.png");
            this.ribbonImageCollection.Images.SetKeyName(91, "cogo_075.png");
            this.ribbonImageCollection.Images.SetKeyName(92, "cogo_09.png");
            this.ribbonImageCollection.Images.SetKeyName(93, "cogo_12.png");
            this.ribbonImageCollection.Images.SetKeyName(94, "cogo_14.png");
            this.ribbonImageCollection.Images.SetKeyName(95, "cogo_154.png");
            this.ribbonImageCollection.Images.SetKeyName(96, "cogo_18.png");
            this.ribbonImageCollection.Images.SetKeyName(97, "cogo_23.png");
            this.ribbonImageCollection.Images.SetKeyName(98, "cogo_27.png");
            this.ribbonImageCollection.Images.SetKeyName(99, "cogo_33.png");
            this.ribbonImageCollection.Images.SetKeyName(100, "cogo_39.png");
            this.ribbonImageCollection.Images.SetKeyName(101, "cogo_45.png");
            this.ribbonImageCollection.Images.SetKeyName(102, "cogo_492.png");
            this.ribbonImageCollection.Images.SetKeyName(103, "cogo_53.png");
            this.ribbonImageCollection.Images.SetKeyName(104, "cogo_63.png");
            this.ribbonImageCollection.Images.SetKeyName(105, "cogo_78.png");
            this.ribbonImageCollection.Images.SetKeyName(106, "graph_9.png");
            this.ribbonImageCollection.Images.SetKeyName(107, "graph_19.png");
            this.ribbonImageCollection.Images.SetKeyName(108, "graph_26.png");
            this.ribbonImageCollection.Images.SetKeyName(109, "graph_55.png");
            this.ribbonImageCollection.Images.SetKeyName(110, "graph_58.png");
            this.ribbonImageCollection.Images.SetKeyName(111, "graph_60.png");
            this.ribbonImageCollection.Images.SetKeyName(112, "graph_77.png");
            this.ribbonImageCollection.Images.SetKeyName(113, "graph_81.png");
            this.ribbonImageCollection.Images.SetKeyName(114, "graph_82.png");
            this.ribbonImageCollection.Images.SetKeyName(115, "graph_96.png");
            this.ribbonImageCollection.Images.SetKeyName(116, "graph_97.png");
            this.ribbonImageCollection.Images.SetKeyName(117, "graph_108.png");
            this.ribbonImageCollection.Images.SetKeyName(118, "graph_122.png");
            this.ribbonImageCollection.Images.SetKeyName(119, "graph_2055.png");
            this.ribbonImageCollection.Images.SetKeyName(120, "graph_2080.png");
            this.ribbonImageCollection.Images.SetKeyName(121, "graph_2096.png");
            this.ribbonImageCollection.Images.SetKeyName(122, "graph_2121.png");
            this.ribbonImageCollection.Images.SetKeyName(123, "graph_2171.png");
            this.ribbonImageCollection.Images.SetKeyName(124, "graph_2184.png");
            this.ribbonImageCollection.Images.SetKeyName(125, "garvotor_Images_16.png");
            // 
            // ribbonImageCollectionLarge
            // 
            this.ribbonImageCollectionLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.ribbonImageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollectionLarge.ImageStream")));
            this.ribbonImageCollectionLarge.Images.SetKeyName(0, "AB_DateiListe_32.ico");
            this.ribbonImageCollectionLarge.Images.SetKeyName(1, "AB_Editor_32.ico");
            this.ribbonImageCollectionLarge.Images.SetKeyName(2, "AB_Fuer_32.ico");
            this.ribbonImageCollectionLarge.Images.SetKeyName(3, "AB_Recht_32.ico");
            this.ribbonImageCollectionLarge.Images.SetKeyName(4, "AB_RoteSchere_32.ico");
            this.ribbonImageCollectionLarge.Images.SetKeyName(5, "AB_Ueber_32.ico");
            this.ribbonImageCollectionLarge.Images.SetKeyName(6, "AB_VerweisFL_32.ico");
            this.ribbonImageCollectionLarge.Images.SetKeyName(7, "AB_VerweisFP_32.ico");
            this.ribbonImageCollectionLarge.Images.SetKeyName(8, "AB_Verzeichnis_32.ico");
            this.ribbonImageCollectionLarge.Images.SetKeyName(9, "AP_Zahl_32.ico");
            this.ribbonImageCollectionLarge.Images.SetKeyName(10, "ai_Bild_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(11, "ai_Code_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(12, "ai_CsV_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(13, "ai_DatenEditor_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(14, "ai_DgmEditor_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(15, "ai_DgmImport_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(16, "ai_DOKAis_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(17, "ai_DOKAX_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(18, "ai_DOKDbf_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(19, "ai_DOKEls_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(20, "ai_DOKHdp_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(21, "ai_DOKigr_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(22, "ai_DOKim001_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(23, "ai_DOKString_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(24, "ai_DOKxml_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(25, "ai_Excel_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(26, "ai_GeschwPolygo_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(27, "ai_GestPointe_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(28, "ai_GraphikEditor_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(29, "ai_HausKomponi_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(30, "ai_Hoehenaende_32.ico");
            this.ribbonImageCollectionLarge.Images.SetKeyName(31, "ai_garvoTorTrassi_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(32, "ai_Kassenbuch_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(33, "ai_LageEditorK_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(34, "ai_LageEditorP_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(35, "ai_Planchegrap_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(36, "ai_Planchektex_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(37, "ai_PunktartTab_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(38, "ai_Punktedefin_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(39, "ai_Punktesammlu_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(40, "ai_RecheckEditor_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(41, "ai_RechenoperationEditor_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(42, "ai_Rechenoperat_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(43, "ai_Rechnerkompl_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(44, "ai_RinexEditor_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(45, "ai_Punktesammlu_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(46, "ai_Rinex_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(47, "ai_Rohr_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(48, "ai_Rohrleitzu_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(49, "ai_RohrleitungE_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(50, "ai_Sammelhineng_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(51, "ai_SchlagPunEdi_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(52, "ai_Schnittberec_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(53, "ai_SchnittEdito_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(54, "ai_Schnittpkte_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(55, "ai_SkizzeEditor_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(56, "ai_SpaltenMerken_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(57, "ai_StreckenEdit_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(58, "ai_StreckenKompl_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(59, "ai_Symbolmanage_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(60, "ai_Tabelle_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(61, "ai_Tabelleinzen_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(62, "ai_Tachymedaten_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(63, "ai_Textdatei_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(64, "ai_Text_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(65, "ai_TexteBearb_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(66, "ai_TextEdito_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(67, "ai_Umkringsstac_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(68, "ai_Vorschrift_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(69, "ai_WinkelMessun_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(70, "ai_WinkelVert_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(71, "ai_Zahlenkolonn_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(72, "ai_ZuschneiAnal_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(73, "ai_4260771.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(74, "ai_15131318.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(75, "ai_26147839.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(76, "ai_Laengsschnitt_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(77, "ai_Lageplanerste_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(78, "ai_Abgriffplanun_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(79, "ai_Absteckmasstab_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(80, "ai_Achskreuzstat_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(81, "ai_Achsparallele_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(82, "ai_ArbeitsvorberMenue_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(83, "ai_Begradigtallplaene_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(84, "ai_BereichsdefinRun_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(85, "ai_BereinigtePkteAus_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(86, "ai_BerichtzuNiveldaten_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(87, "ai_BlattteilungRun_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(88, "ai_BOBAnalyse_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(89, "cogo_3.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(90, "cogo_40.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(91, "cogo_075.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(92, "cogo_09.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(93, "cogo_12.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(94, "cogo_14.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(95, "cogo_154.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(96, "cogo_18.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(97, "cogo_23.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(98, "cogo_27.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(99, "cogo_33.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(100, "cogo_39.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(101, "cogo_45.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(102, "cogo_492.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(103, "cogo_53.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(104, "cogo_63.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(105, "cogo_78.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(106, "graph_9.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(107, "graph_19.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(108, "graph_26.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(109, "graph_55.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(110, "graph_58.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(111, "graph_60.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(112, "graph_77.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(113, "graph_81.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(114, "graph_82.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(115, "graph_96.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(116, "graph_97.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(117, "graph_108.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(118, "graph_122.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(119, "graph_2055.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(120, "graph_2080.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(121, "graph_2096.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(122, "graph_2121.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(123, "graph_2171.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(124, "graph_2184.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(125, "garvotor_Images_32.png");
            this.ribbonImageCollectionLarge.Images.SetKeyName(126, "graph_96.png");
            // 
            // _ribbonControl
            // 
            this._ribbonControl.ApplicationButtonText = null;
            this._ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this._ribbonControl.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(22);
            this._ribbonControl.ExpandCollapseItem.Id = 0;
            this._ribbonControl.Images = this.sharedImageCollection1;
            this._ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._ribbonControl.ExpandCollapseItem,
            this.but_VariableAnlegen,
            this.but_VariableLoeschen});
            this._ribbonControl.LargeImages = this.sharedImageCollection1;
            this._ribbonControl.Location = new System.Drawing.Point(0, 0);
            this._ribbonControl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this._ribbonControl.MaxItemId = 161;
            this._ribbonControl.Name = "_ribbonControl";
            this._ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.RibbonPageStart});
            this._ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            this._ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this._ribbonControl.Size = new System.Drawing.Size(802, 188);
            // 
            // sharedImageCollection1
            // 
            this.sharedImageCollection1.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("sharedImageCollection1.ImageSource.ImageStream")));
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(0, "Arrows_Arrow_Right.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(1, "AB_DateiListe_24.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(2, "AB_Editor_24.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(3, "AB_Fuer_24.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(4, "AB_Recht_24.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(5, "AB_RoteSchere_24.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(6, "AB_Ueber_24.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(7, "AB_VerweisFL_24.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(8, "AB_VerweisFP_24.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(9, "AB_Verzeichnis_24.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(10, "AP_Zahl_24.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(11, "ai_Bild_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(12, "ai_Code_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(13, "ai_CsV_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(14, "ai_DatenEditor_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(15, "ai_DgmEditor_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(16, "ai_DgmImport_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(17, "ai_DOKAis_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(18, "ai_DOKAX_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(19, "ai_DOKDbf_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(20, "ai_DOKEls_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(21, "ai_DOKHdp_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(22, "ai_DOKigr_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(23, "ai_DOKim001_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(24, "ai_DOKString_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(25, "ai_DOKxml_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(26, "ai_Excel_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(27, "ai_GeschwPolygo_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(28, "ai_GestPointe_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(29, "ai_GraphikEditor_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(30, "ai_HausKomponi_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(31, "ai_Hoehenaende_24.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(32, "ai_garvoTorTrassi_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(33, "ai_Kassenbuch_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(34, "ai_LageEditorK_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(35, "ai_LageEditorP_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(36, "ai_Planchegrap_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(37, "ai_Planchektex_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(38, "ai_PunktartTab_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(39, "ai_Punktedefin_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(40, "ai_Punktesammlu_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(41, "ai_RecheckEditor_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(42, "ai_RechenoperationEditor_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(43, "ai_Rechenoperat_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(44, "ai_Rechnerkompl_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(45, "ai_RinexEditor_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(46, "ai_Punktesammlu_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(47, "ai_Rinex_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(48, "ai_Rohr_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(49, "ai_Rohrleitzu_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(50, "ai_RohrleitungE_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(51, "ai_Sammelhineng_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(52, "ai_SchlagPunEdi_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(53, "ai_Schnittberec_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(54, "ai_SchnittEdito_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(55, "ai_Schnittpkte_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(56, "ai_SkizzeEditor_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(57, "ai_SpaltenMerken_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(58, "ai_StreckenEdit_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(59, "ai_StreckenKompl_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(60, "ai_Symbolmanage_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(61, "ai_Tabelle_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(62, "ai_Tabelleinzen_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(63, "ai_Tachymedaten_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(64, "ai_Textdatei_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(65, "ai_Text_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(66, "ai_TexteBearb_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(67, "ai_TextEdito_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(68, "ai_Umkringsstac_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(69, "ai_Vorschrift_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(70, "ai_WinkelMessun_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(71, "ai_WinkelVert_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(72, "ai_Zahlenkolonn_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(73, "ai_ZuschneiAnal_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(74, "ai_4260771.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(75, "ai_15131318.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(76, "ai_26147839.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(77, "ai_Laengsschnitt_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(78, "ai_Lageplanerste_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(79, "ai_Abgriffplanun_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(80, "ai_Absteckmasstab_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(81, "ai_Achskreuzstat_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(82, "ai_Achsparallele_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(83, "ai_ArbeitsvorberMenue_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(84, "ai_Begradigtallplaene_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(85, "ai_BereichsdefinRun_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(86, "ai_BereinigtePkteAus_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(87, "ai_BerichtzuNiveldaten_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(88, "ai_BlattteilungRun_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(89, "ai_BOBAnalyse_24.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(90, "cogo_3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(91, "cogo_40.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(92, "cogo_075.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(93, "cogo_09.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(94, "cogo_12.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(95, "cogo_14.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(96, "cogo_154.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(97, "cogo_18.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(98, "cogo_23.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(99, "cogo_27.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(100, "cogo_33.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(101, "cogo_39.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(102, "cogo_45.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(103, "cogo_492.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(104, "cogo_53.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(105, "cogo_63.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(106, "cogo_78.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(107, "graph_9.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(108, "graph_19.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(109, "graph_26.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(110, "graph_55.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(111, "graph_58.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(112, "graph_60.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(113, "graph_77.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(114, "graph_81.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(115, "graph_82.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(116, "graph_96.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(117, "graph_97.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(118, "graph_108.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(119, "graph_122.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(120, "graph_2055.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(121, "graph_2080.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(122, "graph_2096.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(123, "graph_2121.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(124, "graph_2171.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(125, "graph_2184.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(126, "garvotor_Images_16.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(127, "AB_DateiListe_32.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(128, "AB_Editor_32.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(129, "AB_Fuer_32.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(130, "AB_Recht_32.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(131, "AB_RoteSchere_32.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(132, "AB_Ueber_32.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(133, "AB_VerweisFL_32.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(134, "AB_VerweisFP_32.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(135, "AB_Verzeichnis_32.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(136, "AP_Zahl_32.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(137, "ai_Bild_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(138, "ai_Code_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(139, "ai_CsV_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(140, "ai_DatenEditor_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(141, "ai_DgmEditor_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(142, "ai_DgmImport_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(143, "ai_DOKAis_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(144, "ai_DOKAX_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(145, "ai_DOKDbf_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(146, "ai_DOKEls_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(147, "ai_DOKHdp_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(148, "ai_DOKigr_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(149, "ai_DOKim001_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(150, "ai_DOKString_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(151, "ai_DOKxml_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(152, "ai_Excel_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(153, "ai_GeschwPolygo_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(154, "ai_GestPointe_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(155, "ai_GraphikEditor_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(156, "ai_HausKomponi_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(157, "ai_Hoehenaende_32.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(158, "ai_garvoTorTrassi_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(159, "ai_Kassenbuch_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(160, "ai_LageEditorK_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(161, "ai_LageEditorP_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(162, "ai_Planchegrap_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(163, "ai_Planchektex_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(164, "ai_PunktartTab_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(165, "ai_Punktedefin_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(166, "ai_Punktesammlu_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(167, "ai_RecheckEditor_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(168, "ai_RechenoperationEditor_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(169, "ai_Rechenoperat_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(170, "ai_Rechnerkompl_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(171, "ai_RinexEditor_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(172, "ai_Punktesammlu_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(173, "ai_Rinex_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(174, "ai_Rohr_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(175, "ai_Rohrleitzu_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(176, "ai_RohrleitungE_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(177, "ai_Sammelhineng_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(178, "ai_SchlagPunEdi_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(179, "ai_Schnittberec_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(180, "ai_SchnittEdito_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(181, "ai_Schnittpkte_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(182, "ai_SkizzeEditor_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(183, "ai_SpaltenMerken_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(184, "ai_StreckenEdit_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(185, "ai_StreckenKompl_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(186, "ai_Symbolmanage_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(187, "ai_Tabelle_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(188, "ai_Tabelleinzen_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(189, "ai_Tachymedaten_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(190, "ai_Textdatei_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(191, "ai_Text_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(192, "ai_TexteBearb_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(193, "ai_TextEdito_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(194, "ai_Umkringsstac_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(195, "ai_Vorschrift_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(196, "ai_WinkelMessun_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(197, "ai_WinkelVert_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(198, "ai_Zahlenkolonn_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(199, "ai_ZuschneiAnal_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(200, "ai_4260771.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(201, "ai_15131318.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(202, "ai_26147839.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(203, "ai_Laengsschnitt_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(204, "ai_Lageplanerste_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(205, "ai_Abgriffplanun_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(206, "ai_Absteckmasstab_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(207, "ai_Achskreuzstat_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(208, "ai_Achsparallele_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(209, "ai_ArbeitsvorberMenue_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(210, "ai_Begradigtallplaene_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(211, "ai_BereichsdefinRun_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(212, "ai_BereinigtePkteAus_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(213, "ai_BerichtzuNiveldaten_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(214, "ai_BlattteilungRun_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(215, "ai_BOBAnalyse_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(216, "cogo_3.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(217, "cogo_40.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(218, "cogo_075.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(219, "cogo_09.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(220, "cogo_12.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(221, "cogo_14.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(222, "cogo_154.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(223, "cogo_18.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(224, "cogo_23.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(225, "cogo_27.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(226, "cogo_33.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(227, "cogo_39.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(228, "cogo_45.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(229, "cogo_492.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(230, "cogo_53.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(231, "cogo_63.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(232, "cogo_78.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(233, "graph_9.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(234, "graph_19.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(235, "graph_26.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(236, "graph_55.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(237, "graph_58.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(238, "graph_60.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(239, "graph_77.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(240, "graph_81.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(241, "graph_82.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(242, "graph_96.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(243, "graph_97.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(244, "graph_108.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(245, "graph_122.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(246, "graph_2055.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(247, "graph_2080.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(248, "graph_2096.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(249, "graph_2121.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(250, "graph_2171.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(251, "graph_2184.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(252, "garvotor_Images_32.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(253, "graph_96.png");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(254, "garvotor_128.system_database_plus.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(255, "garvotor_128.application_key.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(256, "garvotor_128.table_row_insert.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(257, "garvotor_128.button_ok.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(258, "garvotor_128.system_network_share.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(259, "garvotor_128.application_thread.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(260, "garvotor_128.documents_generic.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(261, "garvotor_128.application_double.ico");
            this.sharedImageCollection1.ImageSource.Images.SetKeyName(262, "garvotor_128.system_database_delete.ico");
            this.sharedImageCollection1.ParentControl = this;
            // 
            // but_VariableAnlegen
            // 
            this.but_VariableAnlegen.Caption = "Variable anlegen";
            this.but_VariableAnlegen.Id = 157;
            this.but_VariableAnlegen.Name = "but_VariableAnlegen";
            this.but_VariableAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_VariableAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_VariableAnlegen_ItemClick);
            // 
            // but_VariableLoeschen
            // 
            this.but_VariableLoeschen.Caption = "Variable löschen";
            this.but_VariableLoeschen.Id = 159;
            this.but_VariableLoeschen.Name = "but_VariableLoeschen";
            this.but_VariableLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_VariableLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_VariableLoeschen_ItemClick);
            // 
            // RibbonPageStart
            // 
            this.RibbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupVariablen});
            this.RibbonPageStart.Name = "RibbonPageStart";
            this.RibbonPageStart.Text = "Start";
            // 
            // ribbonPageGroupVariablen
            // 
            this.ribbonPageGroupVariablen.ItemLinks.Add(this.but_VariableAnlegen, true);
            this.ribbonPageGroupVariablen.ItemLinks.Add(this.but_VariableLoeschen, true);
            this.ribbonPageGroupVariablen.Name = "ribbonPageGroupVariablen";
            this.ribbonPageGroupVariablen.Text = "Variablenmanager";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // dropDownPunktkonstruktionen
            // 
            this.dropDownPunktkonstruktionen.Name = "dropDownPunktkonstruktionen";
            this.dropDownPunktkonstruktionen.Ribbon = this._ribbonControl;
            // 
            // dropDownImportEasyDGM
            // 
            this.dropDownImportEasyDGM.Name = "dropDownImportEasyDGM";
            this.dropDownImportEasyDGM.Ribbon = this._ribbonControl;
            // 
            // popupMenu
            // 
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.Ribbon = this._ribbonControl;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem1.Caption = "Importieren";
            this.barButtonItem1.DropDownControl = this.dropDownImportEasyDGM;
            this.barButtonItem1.Id = 83;
            this.barButtonItem1.ImageOptions.ImageIndex = 15;
            this.barButtonItem1.ImageOptions.LargeImageIndex = 41;
            this.barButtonItem1.LargeWidth = 50;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // xRibbonVariablen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 152);
            this.Controls.Add(this._ribbonControl);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "xRibbonVariablen";
            this.Text = "iWa-DGM";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollectionLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1.ImageSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sharedImageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownPunktkonstruktionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownImportEasyDGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
