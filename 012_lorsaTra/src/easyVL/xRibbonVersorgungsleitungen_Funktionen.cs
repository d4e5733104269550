/*
 * A single shared ribbon form holds the supply-line toolbar and passes nearly every button click
 * to the shared brisaVia.Fachkonzept instance, or to caltaBex.projectManagermentInterface for the
 * DA11 exports. It is reached only through the lazy _Instance property, whose first call builds
 * the ribbon. Images are assigned afterwards by a separate setIcons call, which sets the static
 * IsIconsetLoaded flag when it finishes. SetButtonsEnabled and setButtonsDisabled switch the
 * ribbon items' Enabled state, based on whether Fachkonzept has a current group or supply pipe.
 * Both pass the set of items they changed to OnBarItemsEnabledChanged. The shape export asks for
 * missing construction years before it asks for a target folder.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using zendaZa;
using GALVIRIO;
using gardeZo.Interactive;
using fennoNor;
using brisaVia;
using ixderen;

namespace lorsaTra.easyVL
{
    /// <summary>
    /// Form whose only visible content is the ribbon control. Every button except the delete button
    /// sends its work to Fachkonzept or the project interface.
    /// </summary>
    public sealed class xRibbonVersorgungsleitungen_Funktionen : garvotorFormBase
    {
        /// <summary>
        /// Set to true in the finally block of setIcons, so it is also true when an image lookup
        /// threw before all buttons got their images.
        /// </summary>
        public static bool IsIconsetLoaded = false;
        /// <summary>
        /// Backing field for _Instance. The constructor assigns it, and the getter assigns it
        /// again.
        /// </summary>
        private static xRibbonVersorgungsleitungen_Funktionen instance;

        /// <summary>
        /// Private, so the only way to create the form is the _Instance getter.
        /// </summary>
        private xRibbonVersorgungsleitungen_Funktionen()
        {
            InitializeComponent();
            // The field is set right after the designer setup, before the project check and the
            // beta switch run.
            instance = this;

            // The number is trimmed first, so a number made only of spaces also counts as empty
            // and disables the BRZ export. SetButtonsEnabled later sets butBRZ.Enabled to true,
            // because butBRZ falls into its unconditional branch.
            if (WelvaNix.Projekt._Instance._Projektinformationen._ProjectBRZNr.Trim() == "")
            {
                this.butBRZ.Enabled = false;
            }

            // Must run after InitializeComponent, which first sets the beta item to hidden.
            EnableBetaFunctions();
        }

        /// <summary>
        /// The first access constructs the form and runs its whole constructor. Every later access
        /// returns that same object.
        /// </summary>
        public static xRibbonVersorgungsleitungen_Funktionen _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xRibbonVersorgungsleitungen_Funktionen();
                }
                return (instance);
            }
        }

        /// <summary>
        /// Each button gets its image by name from the shared image manager at 48×48. iExportCPI
        /// and barButtonCPIExport use the same image name, and both start the CPI export. Nothing
        /// here catches errors, so a failing lookup stops the images that follow it and reaches the
        /// caller.
        /// </summary>
        public void setIcons()
        {
            try
            {
                this.iObjektDefinieren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_baustellenmanger_002.png", true, 48, 48);
                this.iNeuzeichnen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_canaldesigner_012", true, 48, 48);
                this.iMengenBerechnen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_canaldesigner_25", true, 48, 48);
                this.iExportCPI.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_canaldesigner_27", true, 48, 48);
                this.barButtonItemPositionBearbeiten.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_MDesigner_Supplypipe_024x24.png", true, 48, 48);
                this.barButtonItemFertigstellungszeitraumBearbeiten.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_DocumentReferencesControl_024x24.png", true, 48, 48);
                this.barButtonItemKostentraegerOrt.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_canaldesigner_70.png", true, 48, 48);
                this.barButtonItemPlanausschnittUebernehmen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_canaldesigner_69.png", true, 48, 48);
                this.iMengenliste.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_QuantityBreakdown_024x24.png", true, 48, 48);
                this.iD11Export.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_canaldesigner_026.png", true, 48, 48);
                this.butBRZ.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_canaldesigner_032", true, 48, 48);
                this.barButtonCPIExport.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_canaldesigner_27", true, 48, 48);
                this.iShapeExport.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_shapefile.png", true, 48, 48);
                this.iVersorgungsleitungAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_MDesigner_Supplypipe_048x48", true, 48, 48);
                this.iVersorgungsleitungAendern.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_MDesigner_Supplypipe_048x48_end.png", true, 48, 48);
                this.iVersorgungsleitungLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_MDesigner_DeleteSupplypipe", true, 48, 48);
                this.iEinbauteilAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_MDesigner_Installationpart_048x48.png", true, 48, 48);
                this.barButtonItemKopflöcher.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_MDesigner_accesspit_48.png", true, 48, 48);
                this.barButtonItemSchweissnähte.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_MDesigner_weldJoint_003_32.png", true, 48, 48);
                this.barButtonItemLängsschnitt.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_MDesigner_Supplypipe_explore.png", true, 48, 48);
                this.barButtonItemLeitungenTeilen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_DCloudBreakdownControl_Menu_024x024", true, 48, 48);
                this.barButtonItemHeightFromDGM.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_CalculateHeigthFromGeometrie.png", true, 48, 48);
                this.barButtonItemStationierung.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_setStationAll_048x048.png", true, 48, 48);
                this.barButtonItemMehrspartengraben.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_MDesigner_ReconstructionSite.png", true, 48, 48);
                this.barButtonItemPerformanceMoat.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_Excavation_024x24.png", true, 48, 48);
                this.barButtonItemDGMErzeugen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_canaldesigner_99.png", true, 48, 48);
                this.barButtonItemChangeObjectData.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_HelpDocument_024x24.png", true, 48, 48);
                this.barButtonItemCreateGroup.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("il_canaldesigner_96.png", true, 48, 48);
            }
            finally
            {
                // Runs whether or not a lookup above threw, so the flag records that loading was
                // attempted, not that it succeeded.
                IsIconsetLoaded = true;
            }
        }

        /// <summary>
        /// barButtonItem_ResetTextPosition is hidden in the designer. It becomes visible only when
        /// the beta INI file exists. The other items on the beta page stay hidden either way.
        /// </summary>
        private void EnableBetaFunctions()
        {
            if (fennoNor.fenreNo.BetaINI.FileExists())
            {
                barButtonItem_ResetTextPosition.Visibility = BarItemVisibility.Always;
            }
        }

        /// <summary>
        /// Returns the full item collection of the ribbon, including the ribbon's
        /// ExpandCollapseItem, which is added to Items in the designer.
        /// </summary>
        public override IEnumerable<BarItem> GetBarItems()
        {
            return this.GetRibbonControl().Items;
        }

        public RibbonControl GetRibbonControl()
        {
            return this.ribbonControl;
        }

        #region iNeuBerechnen

        /// <summary>
        /// The designer connects the iNeuzeichnen button to this handler. No item named
        /// iNeuBerechnen exists.
        /// </summary>
        private void iNeuBerechnen_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.RefreshAll(true);
        }

        #endregion

        #region iMengenBerechnen

        /// <summary>
        /// Same path as iMengenliste: both buttons run CalculateQuantities.
        /// </summary>
        private void iMengenBerechnen_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.CalculateQuantities();
        }

        #endregion

        #region iObjektDefinieren

        private void iObjektDefinieren_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ShowObjektDefinition();
        }

        #endregion

        #region iGraebenDefinieren

        /// <summary>
        /// Opens the trench editor as a modal dialog. Its button is hidden in the designer and no
        /// code here shows it.
        /// </summary>
        private void iGraebenDefinieren_ItemClick(object sender, ItemClickEventArgs e)
        {
            xfrmGrabeneditor xFGrabeneditor = new xfrmGrabeneditor();
            var dlgResult = xFGrabeneditor.ShowDialog();
        }

        #endregion

        #region iMengenliste

        private void iMengenliste_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.CalculateQuantities();
        }

        #endregion

        #region iD11Export

        /// <summary>
        /// The first flag is false here and true for the butBRZ button. That flag is the only
        /// difference between the two DA11 exports.
        /// </summary>
        private void iD11Export_ItemClick(object sender, ItemClickEventArgs e)
        {
            caltaBex.projectManagermentInterface._Instance.StartGlobalExportDA11(false, false);
        }

        #endregion

        #region iShapeExport
        /// <summary>
        /// The construction-year check runs before the folder dialog, so the user may fill in years
        /// and then still cancel the export.
        /// </summary>
        private void iShapeExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            TestConstructionYear();

            string basePath = WelvaNix.Projekt._Instance._Projektpfad;
            using (var dlg = new FolderBrowserDialog())
            {
                // The dialog starts in the project folder. When the user picks nothing else, the
                // export goes there.
                dlg.SelectedPath = basePath;
                // Cancel ends the click with nothing exported. Any other result continues with the
                // selected path.
                if (dlg.ShowDialog() == DialogResult.Cancel)
                    return;

                basePath = dlg.SelectedPath;
            }

            brisaVia.Fachkonzept._Instance.ShapeExport(basePath);
        }

        /// <summary>
        /// Returns at once when Fachkonzept reports no missing year. Otherwise it shows a property
        /// editor for one date, filled with the current date and time. SetMissingConstructionYear
        /// is then called with whatever Date holds after the dialog closes, without checking the
        /// dialog's result.
        /// </summary>
        private void TestConstructionYear()
        {
            if (!brisaVia.Fachkonzept._Instance.HasAnyMissingYear())
                return;

            var xtraFormReusablePropertyEditor = new ExtraOptions();
            xtraFormReusablePropertyEditor.Date = DateTime.Now;

            // Modal editor owned by the main form, with a fixed size of 420 by 150.
            ReusablePropertyEditor.EditObjectDialog(xtraFormReusablePropertyEditor, "Fehlendes Einbaujahr ergänzen?", MainForm._Instance, null, null, new Size(420, 150));

            brisaVia.Fachkonzept._Instance.SetMissingConstructionYear(xtraFormReusablePropertyEditor.Date);
        }

        /// <summary>
        /// Holder object for the property editor. Its single public Date property is the one field
        /// the user edits.
        /// </summary>
        private class ExtraOptions
        {
            public DateTime Date { get; set; }
        }
        #endregion



        #region barButtonItemPositionBearbeiten

        private void barButtonItemPositionBearbeiten_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ShowPositionLinks();
        }

        #endregion

        #region barButtonItemFertigstellungszeitraumBearbeiten

        private void barButtonItemFertigstellungszeitraumBearbeiten_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.startFormFertigstellung();
        }

        #endregion

        #region barButtonItemKostentraegerOrt

        private void barButtonItemKostentraegerOrt_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ShowBillingCriteriaAssignment();
        }

        #endregion

        #region barButtonItemPlanausschnittUebernehmen

        private void barButtonItemPlanausschnittUebernehmen_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ShowPlanausschnittAuswahl();
        }
        #endregion

        #region barButtonCPIExport

        /// <summary>
        /// This and iExportCPI_ItemClick both call startCpiExport, so either button gives the same
        /// export.
        /// </summary>
        private void barButtonCPIExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.startCpiExport();
        }

        private void iExportCPI_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.startCpiExport();
        }
        #endregion

        #region butBRZ

        /// <summary>
        /// Disabled in the constructor when the project has no BRZ number. Otherwise it runs the
        /// DA11 export with the first flag set to true.
        /// </summary>
        private void butBRZ_ItemClick(object sender, ItemClickEventArgs e)
        {
            caltaBex.projectManagermentInterface._Instance.StartGlobalExportDA11(true, false);
        }
        #endregion

        #region private functions
        /// <summary>
        /// When Mengenberechnung returns true, nothing is shown. When it returns false, errorNote
        /// is shown in a message box, but only if it is non-empty. A false result with an empty
        /// note therefore passes silently.
        /// </summary>
        private void CalculateQuantities()
        {
            string errorNote;
            if (brisaVia.Fachkonzept._Instance.Mengenberechnung(out errorNote))
                return;

            if (!string.IsNullOrEmpty(errorNote))
            {
                DialogResult result = garvotorMessageBox.ShowMessage(errorNote, "EasyVL");
            }
        }
        #endregion

        #region public functions
        /// <summary>
        /// This method only ever sets Enabled to true. The delete button is enabled when a group or
        /// a supply pipe is current. Eight other items (change pipe, installation part, access
        /// pits, weld joints, stationing, multi-sector trench, the PerformanceMoat button and DGM)
        /// need a current supply pipe. Every remaining item is always enabled. Example: group set,
        /// pipe null, so delete is enabled and added to the set, while the eight pipe-dependent
        /// items keep their previous state and are not reported.
        /// </summary>
        public void SetButtonsEnabled()
        {
            // A set, because the delete button can be added twice when both a group and a pipe are
            // current.
            HashSet<BarItem> list = new HashSet<BarItem>();
            
            foreach (BarItem current in this.ribbonControl.Items)
            {
                if (current == iVersorgungsleitungLoeschen)
                {
                    if (brisaVia.Fachkonzept._Instance.CurrentGroup != null)
                    {
                        current.Enabled = true;
                        list.Add(current);
                    }
                }

                if (current == iVersorgungsleitungLoeschen || current == iVersorgungsleitungAendern || current == iEinbauteilAnlegen
                    || current == barButtonItemKopflöcher || current == barButtonItemSchweissnähte
                    || current == barButtonItemStationierung || current == barButtonItemMehrspartengraben || current == barButtonItemPerformanceMoat
                    || current == barButtonItemDGMErzeugen)
                {
                    if (brisaVia.Fachkonzept._Instance.CurrentSupplyPipe != null)
                    {
                        current.Enabled = true;
                        list.Add(current);
                    }
                }
                else
                {
                    current.Enabled = true;
                    list.Add(current);
                }
            }

            // Reports only the items whose Enabled was set in this call.
            OnBarItemsEnabledChanged(list);
        }

        /// <summary>
        /// Disables every ribbon item without exception, then reports the whole collection as
        /// changed.
        /// </summary>
        public void setButtonsDisabled()
        {
            foreach (BarItem current in this.ribbonControl.Items)
            {
                current.Enabled = false;
            }

            OnBarItemsEnabledChanged(ribbonControl.Items.ToHashSet());
        }
        #endregion

        private void iVersorgungsleitungAnlegen_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ShowNewSupplyPipe();
        }

        private void iEinbauteilAnlegen_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ShowNewInstallationPart();
        }

        private void barButtonItemKopflöcher_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ShowCreateAccessPitForm();
        }

        private void barButtonItemSchweissnähte_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ShowWeldJointForm();
        }

        private void iVersorgungsleitungAendern_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.startPipeGraphicEdit();
        }

        /// <summary>
        /// The only handler that does not go through Fachkonzept. The delete goes to the shared
        /// object-data control instead.
        /// </summary>
        private void iVersorgungsleitungLoeschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlEasyVLObjektdaten._Instance.DeleteObjekt();
        }

        private void barButtonItemLängsschnitt_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.EditProfilePipe();
        }

        private void barButtonItemMehrspartengraben_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ShowMultiSectorDitchForm();
        }

        private void barButtonItemPerformanceMoat_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ShowOberbautenForm();
        }

        /// <summary>
        /// Enabled by SetButtonsEnabled only while a supply pipe is current. It recalculates that
        /// current pipe.
        /// </summary>
        private void barButtonItemDGMErzeugen_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.CalculateCurrentPipe();
        }

        private void barButtonItemChangeObjectData_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ShowChangeObjectData();
        }

        /// <summary>
        /// Sits in the editing group. SetButtonsEnabled always enables it, because it does not
        /// depend on a current pipe.
        /// </summary>
        private void barButtonItemLeitungenTeilen_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.PerformSplitPipe();
        }

        private void barButtonItemHeightFromDGM_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ShowHeightFromDGMControl();
        }

        private void barButtonItemStationierung_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ShowStationierung();
        }

        private void barButtonItemCreateGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.CreateGroup();
        }

        /// <summary>
        /// Can be clicked only after EnableBetaFunctions has made the button visible.
        /// </summary>
        private void barButtonItem_ResetTextPosition_ItemClick(object sender, ItemClickEventArgs e)
        {
            brisaVia.Fachkonzept._Instance.ResetSupplyPipesTextBlock();
        }

        /// <summary>
        /// Disposes the designer container when it is set, then lets the base form dispose the
        /// ribbon and the other controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds three ribbon pages (start, output, beta) and registers every item with a unique
        /// Id below MaxItemId 53. It connects each handler above to its button. Change pipe, delete
        /// pipe, installation part and stationing start disabled, and SetButtonsEnabled turns them
        /// on later.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xRibbonVersorgungsleitungen_Funktionen));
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
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iVersorgungsleitungAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iVersorgungsleitungAendern = new DevExpress.XtraBars.BarButtonItem();
            this.iVersorgungsleitungLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.iNeuzeichnen = new DevExpress.XtraBars.BarButtonItem();
            this.iExportCPI = new DevExpress.XtraBars.BarButtonItem();
            this.iEinbauteilAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.iEinbauteilLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.iEinbauteilBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            this.iAusgabe = new DevExpress.XtraBars.BarButtonItem();
            this.iREBExport = new DevExpress.XtraBars.BarButtonItem();
            this.iDXFExport = new DevExpress.XtraBars.BarButtonItem();
            this.iLandXMLExport = new DevExpress.XtraBars.BarButtonItem();
            this.iCSVExport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.iMengenBerechnen = new DevExpress.XtraBars.BarButtonItem();
            this.iObjektDefinieren = new DevExpress.XtraBars.BarButtonItem();
            this.iGraebenDefinieren = new DevExpress.XtraBars.BarButtonItem();
            this.iMengenliste = new DevExpress.XtraBars.BarButtonItem();
            this.iD11Export = new DevExpress.XtraBars.BarButtonItem();
            this.iShapeExport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPositionBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFertigstellungszeitraumBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCPIExport = new DevExpress.XtraBars.BarButtonItem();
            this.butBRZ = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemKopflöcher = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSchweissnähte = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLängsschnitt = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMehrspartengraben = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPerformanceMoat = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDGMErzeugen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemChangeObjectData = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemStationierung = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPlanausschnittUebernehmen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLeitungenTeilen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemKostentraegerOrt = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCreateGroup = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ResetTextPosition = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHeightFromDGM = new DevExpress.XtraBars.BarButtonItem();
            this.VLRibbonPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupVL = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupBearbeiten = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupLeitungsgraben = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSMFunktionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDaten = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.VLRibbonPageAusgabe = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rPG_Export = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSMExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageVLBeta = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.AllowMinimizeRibbon = false;
            this.ribbonControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.iVersorgungsleitungAnlegen,
            this.iVersorgungsleitungAendern,
            this.iVersorgungsleitungLoeschen,
            this.iNeuzeichnen,
            this.iExportCPI,
            this.iEinbauteilAnlegen,
            this.iEinbauteilLoeschen,
            this.iEinbauteilBearbeiten,
            this.iAusgabe,
            this.iREBExport,
            this.iDXFExport,
            this.iLandXMLExport,
            this.iCSVExport,
            this.barButtonItem1,
            this.iMengenBerechnen,
            this.iObjektDefinieren,
            this.iGraebenDefinieren,
            this.iMengenliste,
            this.iD11Export,
            this.iShapeExport,
            this.barButtonItemPositionBearbeiten,
            this.barButtonItemFertigstellungszeitraumBearbeiten,
            this.barButtonCPIExport,
            this.butBRZ,
            this.barButtonItemKopflöcher,
            this.barButtonItemSchweissnähte,
            this.barButtonItemLängsschnitt,
            this.barButtonItemMehrspartengraben,
            this.barButtonItemPerformanceMoat,
            this.barButtonItemDGMErzeugen,
            this.barButtonItemChangeObjectData,
            this.barButtonItemStationierung,
            this.barButtonItemPlanausschnittUebernehmen,
            this.barButtonItemLeitungenTeilen,
            this.barButtonItemKostentraegerOrt,
            this.barButtonItemCreateGroup,
            this.barButtonItem_ResetTextPosition,
            this.barButtonItemHeightFromDGM});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbonControl.MaxItemId = 53;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.VLRibbonPageStart,
            this.VLRibbonPageAusgabe,
            this.ribbonPageVLBeta});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl.Size = new System.Drawing.Size(1363, 150);
            // 
            // iVersorgungsleitungAnlegen
            // 
            this.iVersorgungsleitungAnlegen.Caption = "";
            this.iVersorgungsleitungAnlegen.Id = 1;
            this.iVersorgungsleitungAnlegen.Name = "iVersorgungsleitungAnlegen";
            this.iVersorgungsleitungAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iVersorgungsleitungAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iVersorgungsleitungAnlegen_ItemClick);
            // 
            // iVersorgungsleitungAendern
            // 
            this.iVersorgungsleitungAendern.Caption = "";
            this.iVersorgungsleitungAendern.Enabled = false;
            this.iVersorgungsleitungAendern.Id = 2;
            this.iVersorgungsleitungAendern.Name = "iVersorgungsleitungAendern";
            this.iVersorgungsleitungAendern.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iVersorgungsleitungAendern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iVersorgungsleitungAendern_ItemClick);
            // 
            // iVersorgungsleitungLoeschen
            // 
            this.iVersorgungsleitungLoeschen.Caption = "";
            this.iVersorgungsleitungLoeschen.Enabled = false;
            this.iVersorgungsleitungLoeschen.Id = 3;
            this.iVersorgungsleitungLoeschen.Name = "iVersorgungsleitungLoeschen";
            this.iVersorgungsleitungLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iVersorgungsleitungLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iVersorgungsleitungLoeschen_ItemClick);
            // 
            // iNeuzeichnen
            // 
            this.iNeuzeichnen.Caption = "";
            this.iNeuzeichnen.Id = 4;
            this.iNeuzeichnen.Name = "iNeuzeichnen";
            this.iNeuzeichnen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iNeuzeichnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNeuBerechnen_ItemClick);
            // 
            // iExportCPI
            // 
            this.iExportCPI.Caption = "";
            this.iExportCPI.Id = 5;
            this.iExportCPI.Name = "iExportCPI";
            this.iExportCPI.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExportCPI_ItemClick);
            // 
            // iEinbauteilAnlegen
            // 
            this.iEinbauteilAnlegen.Caption = "";
            this.iEinbauteilAnlegen.Enabled = false;
            this.iEinbauteilAnlegen.Id = 7;
            this.iEinbauteilAnlegen.Name = "iEinbauteilAnlegen";
            this.iEinbauteilAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.iEinbauteilAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iEinbauteilAnlegen_ItemClick);
            // 
            // iEinbauteilLoeschen
            // 
            this.iEinbauteilLoeschen.Caption = "";
            this.iEinbauteilLoeschen.Enabled = false;
            this.iEinbauteilLoeschen.Id = 8;
            this.iEinbauteilLoeschen.Name = "iEinbauteilLoeschen";
            // 
            // iEinbauteilBearbeiten
            // 
            this.iEinbauteilBearbeiten.Caption = "";
            this.iEinbauteilBearbeiten.Enabled = false;
            this.iEinbauteilBearbeiten.Id = 9;
            this.iEinbauteilBearbeiten.Name = "iEinbauteilBearbeiten";
            // 
            // iAusgabe
            // 
            this.iAusgabe.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.iAusgabe.Caption = "";
            this.iAusgabe.Enabled = false;
            this.iAusgabe.Id = 17;
            this.iAusgabe.Name = "iAusgabe";
            this.iAusgabe.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iAusgabe.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // iREBExport
            // 
            this.iREBExport.Caption = "";
            this.iREBExport.Id = 18;
            this.iREBExport.Name = "iREBExport";
            // 
            // iDXFExport
            // 
            this.iDXFExport.Caption = "";
            this.iDXFExport.Id = 19;
            this.iDXFExport.Name = "iDXFExport";
            // 
            // iLandXMLExport
            // 
            this.iLandXMLExport.Caption = "";
            this.iLandXMLExport.Id = 20;
            this.iLandXMLExport.Name = "iLandXMLExport";
            // 
            // iCSVExport
            // 
            this.iCSVExport.Caption = "";
            this.iCSVExport.Id = 21;
            this.iCSVExport.Name = "iCSVExport";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "";
            this.barButtonItem1.Id = 25;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // iMengenBerechnen
            // 
            this.iMengenBerechnen.Caption = "";
            this.iMengenBerechnen.Id = 28;
            this.iMengenBerechnen.Name = "iMengenBerechnen";
            this.iMengenBerechnen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iMengenBerechnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iMengenBerechnen_ItemClick);
            // 
            // iObjektDefinieren
            // 
            this.iObjektDefinieren.Caption = "";
            this.iObjektDefinieren.Id = 30;
            this.iObjektDefinieren.Name = "iObjektDefinieren";
            this.iObjektDefinieren.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iObjektDefinieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iObjektDefinieren_ItemClick);
            // 
            // iGraebenDefinieren
            // 
            this.iGraebenDefinieren.Caption = "";
            this.iGraebenDefinieren.Id = 31;
            this.iGraebenDefinieren.Name = "iGraebenDefinieren";
            this.iGraebenDefinieren.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iGraebenDefinieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iGraebenDefinieren_ItemClick);
            // 
            // iMengenliste
            // 
            this.iMengenliste.Caption = "";
            this.iMengenliste.Id = 32;
            this.iMengenliste.Name = "iMengenliste";
            this.iMengenliste.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iMengenliste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iMengenliste_ItemClick);
            // 
            // iD11Export
            // 
            this.iD11Export.Caption = "";
            this.iD11Export.Id = 33;
            this.iD11Export.Name = "iD11Export";
            this.iD11Export.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iD11Export.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iD11Export_ItemClick);
            // 
            // iShapeExport
            // 
            this.iShapeExport.Caption = "";
            this.iShapeExport.Id = 34;
            this.iShapeExport.Name = "iShapeExport";
            this.iShapeExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem1.Text = "";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = resources.GetString("");
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.iShapeExport.SuperTip = superToolTip1;
            this.iShapeExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iShapeExport_ItemClick);
            // 
            // barButtonItemPositionBearbeiten
            // 
            this.barButtonItemPositionBearbeiten.Caption = "";
            this.barButtonItemPositionBearbeiten.Id = 35;
            this.barButtonItemPositionBearbeiten.Name = "barButtonItemPositionBearbeiten";
            this.barButtonItemPositionBearbeiten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem2.Text = "";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItemPositionBearbeiten.SuperTip = superToolTip2;
            this.barButtonItemPositionBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPositionBearbeiten_ItemClick);
            // 
            // barButtonItemFertigstellungszeitraumBearbeiten
            // 
            this.barButtonItemFertigstellungszeitraumBearbeiten.Caption = "";
            this.barButtonItemFertigstellungszeitraumBearbeiten.Id = 36;
            this.barButtonItemFertigstellungszeitraumBearbeiten.Name = "barButtonItemFertigstellungszeitraumBearbeiten";
            this.barButtonItemFertigstellungszeitraumBearbeiten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem3.Text = "";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemFertigstellungszeitraumBearbeiten.SuperTip = superToolTip3;
            this.barButtonItemFertigstellungszeitraumBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFertigstellungszeitraumBearbeiten_ItemClick);
            // 
            // barButtonCPIExport
            // 
            this.barButtonCPIExport.Caption = "";
            this.barButtonCPIExport.Id = 37;
            this.barButtonCPIExport.Name = "barButtonCPIExport";
            this.barButtonCPIExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonCPIExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCPIExport_ItemClick);
            // 
            // butBRZ
            // 
            this.butBRZ.Caption = "";
            this.butBRZ.Id = 38;
            this.butBRZ.Name = "butBRZ";
            this.butBRZ.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.butBRZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butBRZ_ItemClick);
            // 
            // barButtonItemKopflöcher
            // 
            this.barButtonItemKopflöcher.Caption = "";
            this.barButtonItemKopflöcher.Id = 39;
            this.barButtonItemKopflöcher.Name = "barButtonItemKopflöcher";
            this.barButtonItemKopflöcher.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItemKopflöcher.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemKopflöcher_ItemClick);
            // 
            // barButtonItemSchweissnähte
            // 
            this.barButtonItemSchweissnähte.Caption = "";
            this.barButtonItemSchweissnähte.Id = 40;
            this.barButtonItemSchweissnähte.Name = "barButtonItemSchweissnähte";
            this.barButtonItemSchweissnähte.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemSchweissnähte.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSchweissnähte_ItemClick);
            // 
            // barButtonItemLängsschnitt
            // 
            this.barButtonItemLängsschnitt.Caption = "";
            this.barButtonItemLängsschnitt.Id = 41;
            this.barButtonItemLängsschnitt.Name = "barButtonItemLängsschnitt";
            this.barButtonItemLängsschnitt.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem4.Text = "";
            toolTipItem4.Text = "";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItemLängsschnitt.SuperTip = superToolTip4;
            this.barButtonItemLängsschnitt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLängsschnitt_ItemClick);
            // 
            // barButtonItemMehrspartengraben
            // 
            this.barButtonItemMehrspartengraben.Caption = "";
            this.barButtonItemMehrspartengraben.Id = 42;
            this.barButtonItemMehrspartengraben.Name = "barButtonItemMehrspartengraben";
            this.barButtonItemMehrspartengraben.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemMehrspartengraben.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMehrspartengraben_ItemClick);
            // 
            // barButtonItemPerformanceMoat
            // 
            this.barButtonItemPerformanceMoat.Caption = "";
            this.barButtonItemPerformanceMoat.Id = 43;
            this.barButtonItemPerformanceMoat.Name = "barButtonItemPerformanceMoat";
            this.barButtonItemPerformanceMoat.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemPerformanceMoat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPerformanceMoat_ItemClick);
            // 
            // barButtonItemDGMErzeugen
            // 
            this.barButtonItemDGMErzeugen.Caption = "";
            this.barButtonItemDGMErzeugen.Id = 44;
            this.barButtonItemDGMErzeugen.Name = "barButtonItemDGMErzeugen";
            this.barButtonItemDGMErzeugen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemDGMErzeugen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDGMErzeugen_ItemClick);
            // 
            // barButtonItemChangeObjectData
            // 
            this.barButtonItemChangeObjectData.Caption = "";
            this.barButtonItemChangeObjectData.Id = 45;
            this.barButtonItemChangeObjectData.Name = "barButtonItemChangeObjectData";
            this.barButtonItemChangeObjectData.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem5.Text = "";
            toolTipItem5.Text = "";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.barButtonItemChangeObjectData.SuperTip = superToolTip5;
            this.barButtonItemChangeObjectData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemChangeObjectData_ItemClick);
            // 
            // barButtonItemStationierung
            // 
            this.barButtonItemStationierung.Caption = "";
            this.barButtonItemStationierung.Enabled = false;
            this.barButtonItemStationierung.Id = 46;
            this.barButtonItemStationierung.Name = "barButtonItemStationierung";
            this.barButtonItemStationierung.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemStationierung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStationierung_ItemClick);
            // 
            // barButtonItemPlanausschnittUebernehmen
            // 
            this.barButtonItemPlanausschnittUebernehmen.Caption = "";
            this.barButtonItemPlanausschnittUebernehmen.Id = 47;
            this.barButtonItemPlanausschnittUebernehmen.Name = "barButtonItemPlanausschnittUebernehmen";
            toolTipTitleItem6.Text = "";
            toolTipItem6.Text = "";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.barButtonItemPlanausschnittUebernehmen.SuperTip = superToolTip6;
            this.barButtonItemPlanausschnittUebernehmen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemPlanausschnittUebernehmen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPlanausschnittUebernehmen_ItemClick);
            // 
            // barButtonItemLeitungenTeilen
            // 
            this.barButtonItemLeitungenTeilen.Caption = "";
            this.barButtonItemLeitungenTeilen.Id = 48;
            this.barButtonItemLeitungenTeilen.Name = "barButtonItemLeitungenTeilen";
            this.barButtonItemLeitungenTeilen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem7.Text = "";
            toolTipItem7.Text = "";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.barButtonItemLeitungenTeilen.SuperTip = superToolTip7;
            this.barButtonItemLeitungenTeilen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLeitungenTeilen_ItemClick);
            // 
            // barButtonItemKostentraegerOrt
            // 
            this.barButtonItemKostentraegerOrt.Caption = "";
            this.barButtonItemKostentraegerOrt.Id = 49;
            this.barButtonItemKostentraegerOrt.Name = "barButtonItemKostentraegerOrt";
            this.barButtonItemKostentraegerOrt.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemKostentraegerOrt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemKostentraegerOrt_ItemClick);
            // 
            // barButtonItemCreateGroup
            // 
            this.barButtonItemCreateGroup.Caption = "";
            this.barButtonItemCreateGroup.Id = 50;
            this.barButtonItemCreateGroup.Name = "barButtonItemCreateGroup";
            this.barButtonItemCreateGroup.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipTitleItem8.Text = "";
            toolTipItem8.Text = "";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.barButtonItemCreateGroup.SuperTip = superToolTip8;
            this.barButtonItemCreateGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateGroup_ItemClick);
            // 
            // barButtonItem_ResetTextPosition
            // 
            this.barButtonItem_ResetTextPosition.Caption = "";
            this.barButtonItem_ResetTextPosition.Id = 51;
            this.barButtonItem_ResetTextPosition.Name = "barButtonItem_ResetTextPosition";
            toolTipTitleItem9.Text = "";
            toolTipItem9.Text = "";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.barButtonItem_ResetTextPosition.SuperTip = superToolTip9;
            this.barButtonItem_ResetTextPosition.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_ResetTextPosition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ResetTextPosition_ItemClick);
            // 
            // barButtonItemHeightFromDGM
            // 
            this.barButtonItemHeightFromDGM.Caption = "";
            this.barButtonItemHeightFromDGM.Id = 52;
            this.barButtonItemHeightFromDGM.Name = "barButtonItemHeightFromDGM";
            toolTipTitleItem10.Text = "";
            toolTipItem10.Text = "";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.barButtonItemHeightFromDGM.SuperTip = superToolTip10;
            this.barButtonItemHeightFromDGM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHeightFromDGM_ItemClick);
            // 
            // VLRibbonPageStart
            // 
            this.VLRibbonPageStart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupVL,
            this.ribbonPageGroupBearbeiten,
            this.ribbonPageGroupLeitungsgraben,
            this.ribbonPageGroupSMFunktionen,
            this.ribbonPageGroupDaten});
            this.VLRibbonPageStart.Name = "VLRibbonPageStart";
            this.VLRibbonPageStart.Text = "";
            // 
            // ribbonPageGroupVL
            // 
            this.ribbonPageGroupVL.ItemLinks.Add(this.iVersorgungsleitungAnlegen);
            this.ribbonPageGroupVL.ItemLinks.Add(this.iVersorgungsleitungAendern);
            this.ribbonPageGroupVL.ItemLinks.Add(this.iVersorgungsleitungLoeschen);
            this.ribbonPageGroupVL.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            this.ribbonPageGroupVL.Name = "ribbonPageGroupVL";
            this.ribbonPageGroupVL.Text = "";
            // 
            // ribbonPageGroupBearbeiten
            // 
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.barButtonItemChangeObjectData);
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.barButtonItemCreateGroup);
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.barButtonItemLängsschnitt, true);
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.barButtonItemLeitungenTeilen);
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.barButtonItemHeightFromDGM);
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.iEinbauteilAnlegen, true);
            this.ribbonPageGroupBearbeiten.ItemLinks.Add(this.barButtonItemKopflöcher);
            this.ribbonPageGroupBearbeiten.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            this.ribbonPageGroupBearbeiten.Name = "ribbonPageGroupBearbeiten";
            this.ribbonPageGroupBearbeiten.Text = "";
            // 
            // ribbonPageGroupLeitungsgraben
            // 
            this.ribbonPageGroupLeitungsgraben.ItemLinks.Add(this.barButtonItemPerformanceMoat);
            this.ribbonPageGroupLeitungsgraben.ItemLinks.Add(this.barButtonItemMehrspartengraben);
            this.ribbonPageGroupLeitungsgraben.ItemLinks.Add(this.barButtonItemStationierung);
            this.ribbonPageGroupLeitungsgraben.Name = "ribbonPageGroupLeitungsgraben";
            this.ribbonPageGroupLeitungsgraben.Text = "";
            // 
            // ribbonPageGroupSMFunktionen
            // 
            this.ribbonPageGroupSMFunktionen.ItemLinks.Add(this.iObjektDefinieren);
            this.ribbonPageGroupSMFunktionen.ItemLinks.Add(this.barButtonItemDGMErzeugen);
            this.ribbonPageGroupSMFunktionen.ItemLinks.Add(this.barButtonItemSchweissnähte);
            this.ribbonPageGroupSMFunktionen.Name = "ribbonPageGroupSMFunktionen";
            this.ribbonPageGroupSMFunktionen.Text = "";
            // 
            // ribbonPageGroupDaten
            // 
            this.ribbonPageGroupDaten.ItemLinks.Add(this.barButtonItemPositionBearbeiten);
            this.ribbonPageGroupDaten.ItemLinks.Add(this.barButtonItemFertigstellungszeitraumBearbeiten);
            this.ribbonPageGroupDaten.ItemLinks.Add(this.barButtonItemKostentraegerOrt);
            this.ribbonPageGroupDaten.Name = "ribbonPageGroupDaten";
            this.ribbonPageGroupDaten.Text = "";
            // 
            // VLRibbonPageAusgabe
            // 
            this.VLRibbonPageAusgabe.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rPG_Export,
            this.ribbonPageGroup1,
            this.ribbonPageGroupSMExport});
            this.VLRibbonPageAusgabe.Name = "VLRibbonPageAusgabe";
            this.VLRibbonPageAusgabe.Text = "";
            // 
            // rPG_Export
            // 
            this.rPG_Export.AllowTextClipping = false;
            this.rPG_Export.ItemLinks.Add(this.barButtonCPIExport);
            this.rPG_Export.ItemLinks.Add(this.iShapeExport);
            this.rPG_Export.Name = "rPG_Export";
            this.rPG_Export.Text = "";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.iD11Export);
            this.ribbonPageGroup1.ItemLinks.Add(this.butBRZ);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "";
            // 
            // ribbonPageGroupSMExport
            // 
            this.ribbonPageGroupSMExport.AllowTextClipping = false;
            this.ribbonPageGroupSMExport.ItemLinks.Add(this.iAusgabe);
            this.ribbonPageGroupSMExport.ItemLinks.Add(this.iMengenliste);
            this.ribbonPageGroupSMExport.Name = "ribbonPageGroupSMExport";
            this.ribbonPageGroupSMExport.Text = "";
            // 
            // ribbonPageVLBeta
            // 
            this.ribbonPageVLBeta.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3});
            this.ribbonPageVLBeta.Name = "ribbonPageVLBeta";
            this.ribbonPageVLBeta.Text = "";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem_ResetTextPosition);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItemPlanausschnittUebernehmen);
            this.ribbonPageGroup3.ItemLinks.Add(this.iGraebenDefinieren);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "ribbonPageGroup3";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.iExportCPI);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "";
            // 
            // xRibbonVersorgungsleitungen_Funktionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1363, 206);
            this.Controls.Add(this.ribbonControl);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "xRibbonVersorgungsleitungen_Funktionen";
            this.Text = "xRibbonVersorgungsleitungen_Funktionen";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Checked in Dispose. InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public, unlike the other designer fields. GetRibbonControl returns this same object to
        /// outside callers.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        /// <summary>
        /// Creates a new supply pipe. It does not depend on a current pipe, so SetButtonsEnabled
        /// always enables it.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem iVersorgungsleitungAnlegen;
        private DevExpress.XtraBars.BarButtonItem iVersorgungsleitungAendern;
        /// <summary>
        /// Enabled when either a current group or a current supply pipe exists.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem iVersorgungsleitungLoeschen;
        private DevExpress.XtraBars.BarButtonItem iNeuzeichnen;
        private DevExpress.XtraBars.BarButtonItem iExportCPI;
        private DevExpress.XtraBars.BarButtonItem iEinbauteilAnlegen;
        private DevExpress.XtraBars.BarButtonItem iEinbauteilLoeschen;
        private DevExpress.XtraBars.BarButtonItem iEinbauteilBearbeiten;
        /// <summary>
        /// Drop-down button in the export group, set to hidden and disabled in the designer.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem iAusgabe;
        private DevExpress.XtraBars.BarButtonItem iREBExport;
        private DevExpress.XtraBars.BarButtonItem iDXFExport;
        private DevExpress.XtraBars.BarButtonItem iLandXMLExport;
        private DevExpress.XtraBars.BarButtonItem iCSVExport;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPage VLRibbonPageStart;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSMFunktionen;
        private DevExpress.XtraBars.Ribbon.RibbonPage VLRibbonPageAusgabe;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSMExport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem iMengenBerechnen;
        private DevExpress.XtraBars.BarButtonItem iObjektDefinieren;
        /// <summary>
        /// Opens xfrmGrabeneditor. Hidden on the beta page.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem iGraebenDefinieren;
        private DevExpress.XtraBars.BarButtonItem iMengenliste;
        private DevExpress.XtraBars.BarButtonItem iD11Export;
        private DevExpress.XtraBars.BarButtonItem iShapeExport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPositionBearbeiten;
        private DevExpress.XtraBars.BarButtonItem barButtonItemFertigstellungszeitraumBearbeiten;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDaten;
        private DevExpress.XtraBars.BarButtonItem barButtonCPIExport;
        /// <summary>
        /// The BRZ export button, disabled by the constructor when the project has no BRZ number.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem butBRZ;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rPG_Export;
        private DevExpress.XtraBars.BarButtonItem barButtonItemKopflöcher;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSchweissnähte;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLängsschnitt;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMehrspartengraben;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPerformanceMoat;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDGMErzeugen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupVL;
        private DevExpress.XtraBars.BarButtonItem barButtonItemChangeObjectData;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStationierung;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPlanausschnittUebernehmen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLeitungenTeilen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemKostentraegerOrt;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCreateGroup;
        /// <summary>
        /// Shown only through EnableBetaFunctions.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ResetTextPosition;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupLeitungsgraben;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBearbeiten;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageVLBeta;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        /// <summary>
        /// Opens the height-from-DGM control. SetButtonsEnabled enables it without a pipe check.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItemHeightFromDGM;
    }
}
