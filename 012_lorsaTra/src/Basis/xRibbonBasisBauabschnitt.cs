/*
 * Hosts a DevExpress ribbon whose buttons drive construction-section work: variants, levels,
 * partial areas, exports, results, master data, billing and model-based quantities. Most click
 * handlers forward straight to the BauabschnittUI or BauabschnittModul singletons, and a few only
 * show a "not available" message. One form instance is created lazily through _Instance; its
 * private constructor builds the controls, loads the glyphs and attaches tooltips. When a section
 * element is selected, the dependent edit and delete buttons are first all disabled, then
 * re-enabled per group wherever BauabschnittModul holds a current selection, and every change
 * raises BarItemsEnabledChanged with the items touched. The "Mengen aus Modell" handler exports
 * model data through CpixmlExportTool, sums the results per OZ key and, after confirmation,
 * overwrites matching bill-of-quantities positions.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using lorsaTra.Basis;
using lorsaTra.Common;
using lorsaTra.Common.Extensions;
using lorsaTra.easyBAP.NegativeCut;
using prirozo;
using solvino;
using solvino.solsaBex;
using calvaTec;
using sytaTec;
using veltaNia;
using veltaNia.zalvoVex;
using caltaBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static lorsaTra.StringTable;
using static sytaTec.Leistungsverzeichnis;
using Cursor = System.Windows.Forms.Cursor;

namespace lorsaTra.Basis
{
    // Ribbon für Bauabschnitte
    public sealed partial class xRibbonBasisBauabschnitt : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    {

        #region Constructor
        /// <summary>
        /// Private so that _Instance is the only way to get the form. InitializeComponent must run
        /// first, because setIcons and the tooltip assignment both read the button and ribbon
        /// fields it creates.
        /// </summary>
        private xRibbonBasisBauabschnitt()
        {
            InitializeComponent();

            // Runs after InitializeComponent. If it ran earlier, every Glyph assignment would hit
            // a null field, the exception would be swallowed in setIcons, and the buttons would
            // show no images.
            setIcons();

            // Tooltips an Ribbon zuweisen
            ToolTipManager.AssignToolTipControllerRibbon(RibbonBauabschnitte);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The first read constructs the form and keeps it in the static field instance. Every
        /// later read returns that same object, so all callers share one ribbon and one set of
        /// button states.
        /// </summary>
        public static xRibbonBasisBauabschnitt _Instance
        {
            get
            {
                if (instance == null)
                    instance = new xRibbonBasisBauabschnitt();
                return instance;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Loads a 48x48 image for each large button, looking up the image name in the string
        /// table. All assignments share one try block with an empty catch. If any lookup throws,
        /// the buttons after it keep no glyph and no error is shown, but the form still finishes
        /// constructing.
        /// </summary>
        private void setIcons()
        {
            try
            {
                // The DMM and LV quantity buttons on the Home page get their images first, then
                // the Bauzeit page buttons in their group order.
                this.barButtonItemDMM.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630070), true, 48, 48);
                this.barButtonItemLVMengenGenerieren.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630135), true, 48, 48);
                this.barButtonItem_VarianteNew.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630192), true, 48, 48);
                this.barButtonItem_VarianteEdit.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630265), true, 48, 48);
                this.barButtonItem_VarianteDelete.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630344), true, 48, 48);
                this.barButtonItem_EbeneNew.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630419), true, 48, 48);
                this.barButtonItem_EbeneEdit.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630486), true, 48, 48);
                this.barButtonItem_EbeneDelete.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630559), true, 48, 48);
                this.BauabschnitteTeilflaecheNewButtonItem.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630626), true, 48, 48);
                this.barButtonItem_TeilflaecheEdit.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630705), true, 48, 48);
                this.barButtonItem_TeilflaecheDelete.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630790), true, 48, 48);
                this.BauabschnitteControllingButtonItem.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630871), true, 48, 48);
                this.barButtonGantt.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630936), true, 48, 48);
                this.barButtonAdd_AZ.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(630995), true, 48, 48);
                this.barButtonRevenues.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(631040), true, 48, 48);
                this.barButtonBilling.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(631101), true, 48, 48);
                this.barButton3D.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage(GetString(631150), true, 48, 48);
            }
            catch { }
        }
        /// <summary>
        /// Each group and button gets a RibbonVisibilityItems value as its Tag. These Tag values
        /// are the link to zalvovex.
        /// </summary>
        private void setRibbonVisbilityItems()
        {
            // The six groups are tagged first, then four single buttons. Groups and buttons not
            // listed here keep their default Tag.
            BauabschnitteGroupVariante.Tag = zalvovex.RibbonVisibilityItems.BauabschnitteVarianteGroup;
            BauabschnitteGroupEbene.Tag = zalvovex.RibbonVisibilityItems.BauabschnitteEbeneGroup;
            BauabschnitteGroupFunktionen.Tag = zalvovex.RibbonVisibilityItems.BauabschnitteFunktionenGroup;
            BauabschnitteGroupExport.Tag = zalvovex.RibbonVisibilityItems.BauabschnitteExportGroup;
            BauabschnitteGroupSimulation.Tag = zalvovex.RibbonVisibilityItems.BauabschnitteSimulationGroup;
            BauabschnitteGroupStammdaten.Tag = zalvovex.RibbonVisibilityItems.BauabschnitteStammdatenGroup;


            // These buttons get their own tag on top of their group's, so each one can be
            // addressed apart from the group that holds it.
            this.BauabschnitteTeilflaecheNewButtonItem.Tag = zalvovex.RibbonVisibilityItems.BauabschnitteTeilFlaechenNeuButton;
            this.BauabschnitteObjekteSelektierenButtonItem.Tag = zalvovex.RibbonVisibilityItems.BauabschnitteObjektSelektionButton;
            this.BauabschnitteControllingButtonItem.Tag = zalvovex.RibbonVisibilityItems.BauabschnitteControllingButton;
            this.BauabschnitteSimulationButtonItem.Tag = zalvovex.RibbonVisibilityItems.BauabschnitteSimulationButton;
        }

        #endregion

        #region Schnittstelle zu zalvovex
        #region Varianten Funktionen

        /// <summary>
        /// Creating a variant needs no selection, so this button starts enabled. Edit and Delete
        /// stay disabled until toggleVarianteFuntions turns them on.
        /// </summary>
        private void barButtonItem_VarianteNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // All decisions, including which variant to use, are made inside BauabschnittUI; this
            // form passes nothing along.
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.ShowNewVariante();
        }

        private void barButtonItem_VarianteEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reachable only while BauabschnittModul has a CurrentMainGroup, because that is the
            // only condition under which this button is enabled.
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.ShowEditVariante();
        }

        private void barButtonItem_VarianteDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.DeleteBauabschnittVariante();
        }

        #endregion

        #region Ebenen Funktionen

        /// <summary>
        /// Level buttons follow the same pattern as the variant buttons. New is always available,
        /// and Edit and Delete depend on CurrentPlainGroup.
        /// </summary>
        private void barButtonItem_EbeneNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.ShowNewEbene();
        }

        private void barButtonItem_EbeneEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.ShowEditEbene();
        }

        private void barButtonItem_EbeneDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.DeleteBauabschnittEbene();
        }

        #endregion

        #region Teilflächen Funktionen

        /// <summary>
        /// New is always available. Edit, Delete and object assignment depend on CurrentPartArea
        /// being set when a section element is selected.
        /// </summary>
        private void barButtonItem_TeilflaecheNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.ShowNewTeilflaeche();
        }

        private void barButtonItem_TeilflaecheEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.ShowEditTeilflaeche();
        }

        private void barButtonItem_TeilflaecheDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.DeleteBauabschnittTeilflaeche();
        }

        #endregion

        #region Funktionen für Berechnungen
        /// <summary>
        /// Read from the string table once, when the form is constructed, and shared by the four
        /// placeholder handlers below.
        /// </summary>
        private readonly string functionNotAvailableMessage = GetString(635001);//"Diese Funktion ist noch nicht verfügbar."
        private readonly string functionNotAvailableHeader = GetString(635106);//"Funktion ist nicht verfügbar"
        /// <summary>
        /// Only shows the not-available message. The dialog result is ignored, so any button closes
        /// it with no further effect.
        /// </summary>
        private void barButtonItem_FunktionCheck_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult res = garvotorMessageBox.ShowMessage(functionNotAvailableMessage, functionNotAvailableHeader);
            return;
        }

        private void barButtonItem_FunktionNewCalculation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult res = garvotorMessageBox.ShowMessage(functionNotAvailableMessage, functionNotAvailableHeader);
            return;
        }
        #endregion

        #region PDF Export
        private void barButtonItem_ExportPDF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult res = garvotorMessageBox.ShowMessage(functionNotAvailableMessage, functionNotAvailableHeader);
            return;
        }
        #endregion

        #region ID
        #endregion

        #region Objektselektion
        /// <summary>
        /// Enabled together with the partial-area Edit and Delete buttons, so it runs only after a
        /// partial area has been selected.
        /// </summary>
        private void barButtonItem_ObjectSelection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.ShowSelectObjectTeilflaeche();

        }
        #endregion

        #region Projektknoten erstellen
        /// <summary>
        /// Placeholder handler with the same not-available message as the calculation and PDF
        /// buttons.
        /// </summary>
        private void barButtonItem_RootToProjectNode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult res = garvotorMessageBox.ShowMessage(functionNotAvailableMessage, functionNotAvailableHeader);
            return;
        }
        #endregion

        #endregion

        #region Schnittstelle zu garvotor_imsbaufZeit
        // Nachricht Bauabschnitt wurde selektiert, getaetigt
        public void BauAbschnitt_SelectBauAbschnittElementEvent(Object objSender, System.EventArgs e)
        {
            // Disabling first is needed because the enable step below only switches groups on and
            // never off. For example, if a partial area was selected earlier and now only a
            // variant is current, its buttons end up disabled. Each selection raises
            // BarItemsEnabledChanged once per group for the disable pass and again for each group
            // re-enabled.
            disableAllBauabschnittFunctions();

            // Ist im Navigationsbaum ein Element vom Typ Bauabschnitt markiert worden, dann sind alle Unterfunktionen wieder verfügbar
            enableActivBauabschnittFunctions();
        }
        #endregion

        #region UIUpdates
        private void enableActivBauabschnittFunctions()
        {
            toggleBauabschnittFunctions(true);
        }
        private void disableAllBauabschnittFunctions()
        {
            toggleBauabschnittFunctions(false);
        }
        /// <summary>
        /// In the enable branch the three selections are checked independently, so any mix of
        /// variant, level and partial-area buttons can be on at once. No group is turned off here,
        /// which is why the false pass must come first.
        /// </summary>
        private void toggleBauabschnittFunctions(bool enable)
        {
            if (enable)
            {
                // Funktionen für Bauabschnittvarianten freigeben, wenn eine Bauabschnitt ausgewählt ist
                if (zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentMainGroup != null)
                    enableVarianteFunctions();
                // Funktionen für Ebene freigeben, wenn eine ist Ebene ausgewählt ist
                if (zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentPlainGroup != null)
                    enableEbeneFunctions();
                // Funktionen für Teilfläche freigeben, wenn eine Teilflaeche im Baum markiert wurde
                if (zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentPartArea != null)
                    enableTeilflaecheFunctions();
            }
            else
            {
                // The disable branch resets all three groups without checking any selection, so
                // the result does not depend on what BauabschnittModul currently holds.
                disableVarianteFunctions();
                disableEbeneFunctions();
                disableTeilflaecheFunctions();
            }
        }
        private void enableVarianteFunctions()
        {
            toggleVarianteFuntions(true);
        }
        private void disableVarianteFunctions()
        {
            toggleVarianteFuntions(false);
        }

        /// <summary>
        /// Applies the state to the variant Edit and Delete buttons only. The result of SetEnabled
        /// is turned into a set and passed to the enabled-changed event.
        /// </summary>
        private void toggleVarianteFuntions(bool enabled)
        {
            var itemsChanged = new BarItem[]
                {
                    barButtonItem_VarianteEdit
                    , barButtonItem_VarianteDelete
                }.SetEnabled(enabled);
            OnBarItemsEnabledChanged(itemsChanged.ToHashSet());
        }

        private void enableEbeneFunctions()
        {
            toggleEbeneFuntions(true);
        }

        private void disableEbeneFunctions()
        {
            toggleEbeneFuntions(false);
        }

        /// <summary>
        /// Same pattern for the level Edit and Delete buttons. The New button is never part of this
        /// list, so it stays usable without a selection.
        /// </summary>
        private void toggleEbeneFuntions(bool enabled)
        {
            var itemsChanged = new BarItem[]
                {
                    barButtonItem_EbeneEdit
                    , barButtonItem_EbeneDelete
                }.SetEnabled(enabled);
            OnBarItemsEnabledChanged(itemsChanged.ToHashSet());

        }

        /// <summary>
        /// Raised through OnIRibbonCloneableEvent with the set of bar items whose Enabled state was
        /// just applied, so subscribers learn which buttons to update.
        /// </summary>
        public event RibbonCloneableEventHandler BarItemsEnabledChanged;
        private void OnBarItemsEnabledChanged(HashSet<BarItem> barItems)
        {
            this.OnIRibbonCloneableEvent(BarItemsEnabledChanged, barItems);
        }
        /// <summary>
        /// Counterpart for visibility changes. It passes the item set through the same
        /// OnIRibbonCloneableEvent helper.
        /// </summary>
        public event RibbonCloneableEventHandler BarItemsVisibilityChanged;
        private void OnBarItemsVisibilityChanged(HashSet<BarItem> barItems)
        {
            this.OnIRibbonCloneableEvent(BarItemsVisibilityChanged, barItems);
        }

        private void enableTeilflaecheFunctions()
        {
            toggleTeilflaecheFunctions(true);
        }

        private void disableTeilflaecheFunctions()
        {
            toggleTeilflaecheFunctions(false);
        }

        /// <summary>
        /// Object assignment is grouped with the partial-area edit buttons, so assigning objects
        /// always needs a current partial area.
        /// </summary>
        private void toggleTeilflaecheFunctions(bool enabled)
        {
            var itemsChanged = new BarItem[]
                {
                    barButtonItem_TeilflaecheEdit
                    , barButtonItem_TeilflaecheDelete
                    , BauabschnitteObjekteSelektierenButtonItem
                }.SetEnabled(enabled);
            OnBarItemsEnabledChanged(itemsChanged.ToHashSet());
        }
        #endregion
        /// <summary>
        /// Acts only when the active object list is non-empty. It then takes the first active
        /// object and asks BauabschnittModul for the partial area linked to it.
        /// </summary>
        private void barButtonItem_Test_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gmModuleInterface._Instance.IF_GetActiveObjectList().Count > 0)
            {
                zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.GetBauabschnittParteAreaBy(gmModuleInterface._Instance.IF_GetActiveObjectList()[0]);
            }
        }
        /// <summary>
        /// The export starts only after TestExport confirms that calculation data exists.
        /// </summary>
        private void barButtonItem_TestD11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!TestExport()) return;

            bool export = zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.D11Export();
        }

        /// <summary>
        /// Shared gate for the D11 and Mengenliste exports. When BauabschnittData has no
        /// calculation data, it tells the user to calculate quantities first and returns false, so
        /// the caller stops.
        /// </summary>
        private bool TestExport()
        {
            if (!zendaZa.garvotor_bauabschnitte.BauabschnittData._Instance.HasCalculationData())
            {
                _ = garvotorMessageBox.ShowMessage(GetString(631197), GetString(341));//"Vor der Ausführung eines Exports/Druckes zunächst eine Berechnung der Mengen durchführen."
                return false;
            }
            return true;
        }

        private void barButtonItem_Mengenliste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!TestExport()) return;

            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.D11Export_Mengenliste();
        }

        /// <summary>
        /// Hands the current quantities to BauabschnittUI for saving. Per its tooltip, it adds one
        /// row per level to the partial area's quantity column.
        /// </summary>
        private void barButtonItem_PersistentSpeichern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool result = zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.SaveVolumePersistent();
        }

        /// <summary>
        /// The result, master-data, CPI export, AZ import, revenue and 3D handlers below all
        /// forward to BauabschnittUI without any precondition checked here.
        /// </summary>
        private void barButtonSim_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.ShowSimulation();
        }
        private void barButtonControlling_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.ShowControlling();
        }

        private void barButtonGantt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.ShowGantt();
        }

        private void butBase_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.ShowBaseData();
        }

        private void butCPI_Export_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.ExportCPI();
        }

        private void barButtonAdd_AZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.AddAZ();
        }

        private void barButtonRevenues_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.CalculateRevenue();
        }

        private void barButton3D_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            zendaZa.garvotor_bauabschnitte.BauabschnittUI._Instance.Show3D();
        }
        /// <summary>
        /// Requires a current partial area. Without one it shows a hint and returns, so no billing
        /// dialog opens.
        /// </summary>
        private void barButtonBilling_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentPartArea == null)
            {
                garvotorMessageBox.ShowMessage(GetString(631288));//Vorher Bauabschnitt Teilfläche auswählen
                return;
            }

            // The dialog title is a string-table prefix followed by the partial area's IText, and
            // the billing control is built for that same partial area.
            garvotorForm kform = new(GetString(631337) + zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentPartArea.IText, false, true, true);
            kform.AddControl(new xctrlBasisBauabschnittBilling(zendaZa.garvotor_bauabschnitte.BauabschnittModul._Instance.CurrentPartArea));
            // Modal, so the refresh below runs only after the user has closed the billing dialog.
            kform.ShowDialog();
            // Refreshes the Bauabschnitte property grid so that values changed in the billing
            // dialog become visible.
            xctrlBauabschnitte._Instance.RefreshPropertyGrid();
        }

        /// <summary>
        /// A false result from TryCreateOrGetCurrentInstance means a control already exists. That
        /// branch brings the existing window forward instead of opening a second one. A true result
        /// yields a new control that is wrapped in a form below.
        /// </summary>
        private void barButtonItemNegativeModel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!xctrlManageConstructionProgress.TryCreateOrGetCurrentInstance(out xctrlManageConstructionProgress ctrlManageConstructionProgress))
            {
                // Switch to existing ctrl
                var formManageConstructionProgress = ctrlManageConstructionProgress.ParentForm;
                formManageConstructionProgress.Activate();
                formManageConstructionProgress.BringToFront();

                // A window that is still minimized after activation is restored. If
                // TryRestoreFromMinimized fails, the state is forced to Normal and the user is
                // told.
                if (formManageConstructionProgress.WindowState == FormWindowState.Minimized)
                {
                    // This should be always succeeds because already checked in TryCreateOrGetCurrentInstance, just a sanity check
                    if (!formManageConstructionProgress.TryRestoreFromMinimized())
                    {
                        // Try something else that might help the user...
                        formManageConstructionProgress.WindowState = FormWindowState.Normal;
                        // ...and at least inform the user that something wierd happened
                        var res = garvotorMessageBox.ShowMessage(GetString(631404), GetString(82036));//"Das Fenster ist minimiert, bitte maximieren'."	"Hinweis"
                    }
                }
                // Returns so that the existing window is reused and no new form is created.
                return;
            }

            // Opened modeless with MainForm as owner, resizable and not topmost, so the user can
            // keep working in the main window.
            Form formControl = new garvotorForm(GetString(525213), true, true, ctrlManageConstructionProgress);
            formControl.FormBorderStyle = FormBorderStyle.Sizable;
            formControl.TopMost = false;
            formControl.Show(MainForm._Instance);
        }

        /// <summary>
        /// Turns model quantities into bill-of-quantities amounts. The steps are: choose modules
        /// and options, check the bill, export through the CPI XML tool, sum per OZ, confirm, then
        /// overwrite the matching positions. Cancelling at any step leaves every position
        /// unchanged.
        /// </summary>
        private void barButtonItemLVMengenGenerieren_ItemClick(object sender, ItemClickEventArgs e)
        {
            var x = CommonModuleSelectionWithOptionsPresets.CPIXMLQtoCalculation(MainForm._Instance);

            // Returns false when the options dialog gives no usable result, and the handler then
            // stops before any export.
            if (!CommonModuleSelectionWithOptionsPresets.TryGetModuleOptionsDialogResult(GetString(631523), x
                , out var moduleSelection, out var optionsQtoCalculation))
            {
                return;
            }

            // A second gate: if the bill-of-quantities check does not pass, nothing is exported.
            if (!TestLV.ShowCheckBillOfQuantities())
            {
                return;
            }

            // The export tool is built with the OZ mask of the current Leistungsverzeichnis, so
            // exported OZ values follow the same numbering scheme as the positions.
            CpixmlExportTool exportTool = new(Instance.OZMask);

            // Shows the wait cursor during the export. The finally block restores the previous
            // cursor even if the export throws.
            var ca = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                projectManagermentInterface._Instance.CurrentMasterProject
                    .PerformModulesExportCPIXML(exportTool
                        , moduleSelection.Select(s => s.Deconstruct()), optionsQtoCalculation);
            }
            finally
            {
                Cursor.Current = ca;
            }

            // Without exported geometry there is nothing to sum, so a warning is shown and no
            // position is touched.
            if (!exportTool.HasData())
            {
                projectManagermentInterface._Instance.ShowWarningCpi_NoData(MainForm._Instance);
                return;
            }

            // Flattens the results of every geometry, groups them by the key GetCPI_OZ derives
            // from each OZ, and sums each group. For example, two results whose OZ map to the same
            // key, with 3.5 and 1.5, give a single entry of 5.0. Grouping makes the keys unique,
            // so ToDictionary cannot meet a duplicate.
            Dictionary<string, double> reb_OZ_Results = exportTool.GetAllGeometries() // RebErgebnis ist an den Entitys / Geometrien gebunden ( RawDataID modulAbhängig, eigentlich auch nicht).
                .SelectMany(v => v.RebResults) // Liste aller Rebs (eindeutig?)
                      .GroupBy(r => GetCPI_OZ(r.OZ)) // Nach OZ gruppieren.
                      .ToDictionary(g => g.Key, g => g.Sum(r => r.Result)); // Summe in Dukt umwandeln.

            // The count shown is the number of distinct OZ keys, not the number of positions that
            // will change. Any answer other than Yes cancels before anything is written.
            if (garvotorMessageBox.ShowMessage($"Sie haben die Automatische Erstellung von Mengen ausgewählt, {reb_OZ_Results.Count} Mengen gefunden. Es werden die bestehenden Mengen in der Massenermittlung der LV Positionen Überschrieben ! \nFortfahren?", MainForm._Instance) != DialogResult.Yes)
            {
                return;
            }

            // Each position's normalized OZ goes through the same GetCPI_OZ mapping, so keys
            // compare like for like. Positions with no matching key keep their current Menge, and
            // positions that map to the same key all receive the same sum.
            foreach (var position in Leistungsverzeichnis.Instance.GetAllPositions())
            {
                if (reb_OZ_Results.TryGetValue(GetCPI_OZ(position.NormalizedValueOZ), out double result))
                {
                    position.Menge = result;
                }
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonPage DynamischeModellmengenPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BauabschnitteGroupVariante;
        /// <summary>
        /// Public because the constructor passes it to ToolTipManager. Every button and page of
        /// this form lives in this one ribbon.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonControl RibbonBauabschnitte;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_VarianteNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_VarianteEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_VarianteDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_EbeneNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_EbeneEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_EbeneDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_FunktionCheck;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_FunktionNewCalculation;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ExportPDF;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BauabschnitteGroupEbene;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BauabschnitteGroupFunktionen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BauabschnitteGroupExport;
        private DevExpress.XtraBars.BarButtonItem BauabschnitteTeilflaecheNewButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BauabschnitteGroupTeilfläche;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_TeilflaecheEdit;
        private DevExpress.XtraBars.BarButtonItem BauabschnitteObjekteSelektierenButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_RootToProjectNode;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BauabschnitteGroupTest;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_TeilflaecheDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Test;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_TestD11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Mengenliste;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PersistentSpeichern;
        private DevExpress.XtraBars.BarButtonItem BauabschnitteSimulationButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BauabschnitteGroupSimulation;
        private DevExpress.XtraBars.BarButtonItem barButtonGantt;
        private DevExpress.XtraBars.BarButtonItem butBase;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BauabschnitteGroupStammdaten;
        private DevExpress.XtraBars.BarButtonItem BauabschnitteControllingButtonItem;
        private DevExpress.XtraBars.BarButtonItem butCPI_Export;
        private DevExpress.XtraBars.BarButtonItem barButtonAdd_AZ;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BauabschnittGroupAZ;
        private DevExpress.XtraBars.BarButtonItem barButtonRevenues;
        private DevExpress.XtraBars.BarButtonItem barButton3D;
        private DevExpress.XtraBars.BarButtonItem barButtonBilling;
        private BarButtonItem barButtonItem;
        private BarButtonItem barButtonItemDMM;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the component container. In both cases, base.Dispose
            // still runs last.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            this.RibbonBauabschnitte = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_VarianteNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_VarianteEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_VarianteDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_EbeneNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_EbeneEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_EbeneDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_FunktionCheck = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_FunktionNewCalculation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ExportPDF = new DevExpress.XtraBars.BarButtonItem();
            this.BauabschnitteTeilflaecheNewButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TeilflaecheEdit = new DevExpress.XtraBars.BarButtonItem();
            this.BauabschnitteObjekteSelektierenButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RootToProjectNode = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TeilflaecheDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Test = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TestD11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Mengenliste = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PersistentSpeichern = new DevExpress.XtraBars.BarButtonItem();
            this.BauabschnitteSimulationButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGantt = new DevExpress.XtraBars.BarButtonItem();
            this.butBase = new DevExpress.XtraBars.BarButtonItem();
            this.BauabschnitteControllingButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.butCPI_Export = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAdd_AZ = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRevenues = new DevExpress.XtraBars.BarButtonItem();
            this.barButton3D = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonBilling = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDMM = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLVMengenGenerieren = new DevExpress.XtraBars.BarButtonItem();
            this.DynamischeModellmengenPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupDMM = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupLVMengen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.BauabschnitteGroupTest = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BauabschnitteGroupVariante = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BauabschnitteGroupEbene = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BauabschnitteGroupTeilfläche = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BauabschnitteGroupFunktionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BauabschnitteGroupExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BauabschnitteGroupSimulation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BauabschnitteGroupStammdaten = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BauabschnittGroupAZ = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonBauabschnitte)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonBauabschnitte
            // 
            this.RibbonBauabschnitte.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Orange;
            this.RibbonBauabschnitte.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(60, 69, 60, 69);
            // 
            // 
            // 
            this.RibbonBauabschnitte.ExpandCollapseItem.Id = 0;
            this.RibbonBauabschnitte.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.RibbonBauabschnitte.ExpandCollapseItem,
            this.barButtonItem_VarianteNew,
            this.barButtonItem_VarianteEdit,
            this.barButtonItem_VarianteDelete,
            this.barButtonItem_EbeneNew,
            this.barButtonItem_EbeneEdit,
            this.barButtonItem_EbeneDelete,
            this.barButtonItem_FunktionCheck,
            this.barButtonItem_FunktionNewCalculation,
            this.barButtonItem_ExportPDF,
            this.BauabschnitteTeilflaecheNewButtonItem,
            this.barButtonItem_TeilflaecheEdit,
            this.BauabschnitteObjekteSelektierenButtonItem,
            this.barButtonItem_RootToProjectNode,
            this.barButtonItem_TeilflaecheDelete,
            this.barButtonItem_Test,
            this.barButtonItem_TestD11,
            this.barButtonItem_Mengenliste,
            this.barButtonItem_PersistentSpeichern,
            this.BauabschnitteSimulationButtonItem,
            this.barButtonGantt,
            this.butBase,
            this.BauabschnitteControllingButtonItem,
            this.butCPI_Export,
            this.barButtonAdd_AZ,
            this.barButtonRevenues,
            this.barButton3D,
            this.barButtonBilling,
            this.barButtonItem,
            this.barButtonItemDMM,
            this.barButtonItemLVMengenGenerieren});
            this.RibbonBauabschnitte.Location = new System.Drawing.Point(0, 0);
            this.RibbonBauabschnitte.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.RibbonBauabschnitte.MaxItemId = 33;
            this.RibbonBauabschnitte.Name = "RibbonBauabschnitte";
            this.RibbonBauabschnitte.OptionsMenuMinWidth = 660;
            this.RibbonBauabschnitte.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.DynamischeModellmengenPage,
            this.ribbonPage1});
            this.RibbonBauabschnitte.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.RibbonBauabschnitte.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.RibbonBauabschnitte.ShowQatLocationSelector = false;
            this.RibbonBauabschnitte.ShowToolbarCustomizeItem = false;
            this.RibbonBauabschnitte.Size = new System.Drawing.Size(2384, 362);
            this.RibbonBauabschnitte.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonItem_VarianteNew
            // 
            this.barButtonItem_VarianteNew.Caption = "Neu";
            this.barButtonItem_VarianteNew.Id = 1;
            this.barButtonItem_VarianteNew.Name = "barButtonItem_VarianteNew";
            this.barButtonItem_VarianteNew.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_VarianteNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_VarianteNew_ItemClick);
            // 
            // barButtonItem_VarianteEdit
            // 
            this.barButtonItem_VarianteEdit.Caption = "Bearbeiten";
            this.barButtonItem_VarianteEdit.Enabled = false;
            this.barButtonItem_VarianteEdit.Id = 2;
            this.barButtonItem_VarianteEdit.Name = "barButtonItem_VarianteEdit";
            this.barButtonItem_VarianteEdit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_VarianteEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_VarianteEdit_ItemClick);
            // 
            // barButtonItem_VarianteDelete
            // 
            this.barButtonItem_VarianteDelete.Caption = "Löschen";
            this.barButtonItem_VarianteDelete.Enabled = false;
            this.barButtonItem_VarianteDelete.Id = 3;
            this.barButtonItem_VarianteDelete.Name = "barButtonItem_VarianteDelete";
            this.barButtonItem_VarianteDelete.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_VarianteDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_VarianteDelete_ItemClick);
            // 
            // barButtonItem_EbeneNew
            // 
            this.barButtonItem_EbeneNew.Caption = "Neu";
            this.barButtonItem_EbeneNew.Id = 4;
            this.barButtonItem_EbeneNew.Name = "barButtonItem_EbeneNew";
            this.barButtonItem_EbeneNew.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_EbeneNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_EbeneNew_ItemClick);
            // 
            // barButtonItem_EbeneEdit
            // 
            this.barButtonItem_EbeneEdit.Caption = "Bearbeiten";
            this.barButtonItem_EbeneEdit.Enabled = false;
            this.barButtonItem_EbeneEdit.Id = 5;
            this.barButtonItem_EbeneEdit.Name = "barButtonItem_EbeneEdit";
            this.barButtonItem_EbeneEdit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_EbeneEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_EbeneEdit_ItemClick);
            // 
            // barButtonItem_EbeneDelete
            // 
            this.barButtonItem_EbeneDelete.Caption = "Löschen";
            this.barButtonItem_EbeneDelete.Enabled = false;
            this.barButtonItem_EbeneDelete.Id = 6;
            this.barButtonItem_EbeneDelete.Name = "barButtonItem_EbeneDelete";
            this.barButtonItem_EbeneDelete.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem_EbeneDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_EbeneDelete_ItemClick);
            // 
            // barButtonItem_FunktionCheck
            // 
            this.barButtonItem_FunktionCheck.Caption = "Check";
            this.barButtonItem_FunktionCheck.Id = 7;
            this.barButtonItem_FunktionCheck.Name = "barButtonItem_FunktionCheck";
            this.barButtonItem_FunktionCheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_FunktionCheck_ItemClick);
            // 
            // barButtonItem_FunktionNewCalculation
            // 
            this.barButtonItem_FunktionNewCalculation.Caption = "Neue Simulation";
            this.barButtonItem_FunktionNewCalculation.Id = 8;
            this.barButtonItem_FunktionNewCalculation.Name = "barButtonItem_FunktionNewCalculation";
            this.barButtonItem_FunktionNewCalculation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_FunktionNewCalculation_ItemClick);
            // 
            // barButtonItem_ExportPDF
            // 
            this.barButtonItem_ExportPDF.Caption = "PDF";
            this.barButtonItem_ExportPDF.Enabled = false;
            this.barButtonItem_ExportPDF.Id = 9;
            this.barButtonItem_ExportPDF.Name = "barButtonItem_ExportPDF";
            this.barButtonItem_ExportPDF.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_ExportPDF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ExportPDF_ItemClick);
            // 
            // BauabschnitteTeilflaecheNewButtonItem
            // 
            this.BauabschnitteTeilflaecheNewButtonItem.Caption = "Neu";
            this.BauabschnitteTeilflaecheNewButtonItem.Id = 10;
            this.BauabschnitteTeilflaecheNewButtonItem.Name = "BauabschnitteTeilflaecheNewButtonItem";
            this.BauabschnitteTeilflaecheNewButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TeilflaecheNew_ItemClick);
            // 
            // barButtonItem_TeilflaecheEdit
            // 
            this.barButtonItem_TeilflaecheEdit.Caption = "Bearbeiten";
            this.barButtonItem_TeilflaecheEdit.Enabled = false;
            this.barButtonItem_TeilflaecheEdit.Id = 11;
            this.barButtonItem_TeilflaecheEdit.Name = "barButtonItem_TeilflaecheEdit";
            this.barButtonItem_TeilflaecheEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TeilflaecheEdit_ItemClick);
            // 
            // BauabschnitteObjekteSelektierenButtonItem
            // 
            this.BauabschnitteObjekteSelektierenButtonItem.Caption = "Objekte Zuweisen";
            this.BauabschnitteObjekteSelektierenButtonItem.Enabled = false;
            this.BauabschnitteObjekteSelektierenButtonItem.Id = 12;
            this.BauabschnitteObjekteSelektierenButtonItem.Name = "BauabschnitteObjekteSelektierenButtonItem";
            this.BauabschnitteObjekteSelektierenButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ObjectSelection_ItemClick);
            // 
            // barButtonItem_RootToProjectNode
            // 
            this.barButtonItem_RootToProjectNode.Caption = "Änderungen übergeben";
            this.barButtonItem_RootToProjectNode.Id = 13;
            this.barButtonItem_RootToProjectNode.Name = "barButtonItem_RootToProjectNode";
            this.barButtonItem_RootToProjectNode.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_RootToProjectNode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RootToProjectNode_ItemClick);
            // 
            // barButtonItem_TeilflaecheDelete
            // 
            this.barButtonItem_TeilflaecheDelete.Caption = "Löschen";
            this.barButtonItem_TeilflaecheDelete.Enabled = false;
            this.barButtonItem_TeilflaecheDelete.Id = 14;
            this.barButtonItem_TeilflaecheDelete.Name = "barButtonItem_TeilflaecheDelete";
            this.barButtonItem_TeilflaecheDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TeilflaecheDelete_ItemClick);
            // 
            // barButtonItem_Test
            // 
            this.barButtonItem_Test.Caption = "Test";
            this.barButtonItem_Test.Id = 15;
            this.barButtonItem_Test.Name = "barButtonItem_Test";
            this.barButtonItem_Test.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_Test.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Test_ItemClick);
            // 
            // barButtonItem_TestD11
            // 
            this.barButtonItem_TestD11.Caption = "D11";
            this.barButtonItem_TestD11.Id = 16;
            this.barButtonItem_TestD11.Name = "barButtonItem_TestD11";
            this.barButtonItem_TestD11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TestD11_ItemClick);
            // 
            // barButtonItem_Mengenliste
            // 
            this.barButtonItem_Mengenliste.Caption = "Mengenliste";
            this.barButtonItem_Mengenliste.Id = 17;
            this.barButtonItem_Mengenliste.Name = "barButtonItem_Mengenliste";
            this.barButtonItem_Mengenliste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Mengenliste_ItemClick);
            // 
            // barButtonItem_PersistentSpeichern
            // 
            this.barButtonItem_PersistentSpeichern.Caption = "Massenermittlung\r\nübernehmen";
            this.barButtonItem_PersistentSpeichern.Id = 18;
            this.barButtonItem_PersistentSpeichern.Name = "barButtonItem_PersistentSpeichern";
            superToolTip7.AllowHtmlText = DevExpress.Utils.DefaultBoolean.False;
            toolTipTitleItem7.Text = "Massenermittlung\r\nübernehmen";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Die Massen je Ebene werden bei der Teilfläche in die Spalte \"Massenermittlung\" jewe" +
    "ils eine Zeile hinzugefügt";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem8);
            this.barButtonItem_PersistentSpeichern.SuperTip = superToolTip7;
            this.barButtonItem_PersistentSpeichern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PersistentSpeichern_ItemClick);
            // 
            // BauabschnitteSimulationButtonItem
            // 
            this.BauabschnitteSimulationButtonItem.Caption = "Baufortschritt ";
            this.BauabschnitteSimulationButtonItem.Id = 19;
            this.BauabschnitteSimulationButtonItem.Name = "BauabschnitteSimulationButtonItem";
            this.BauabschnitteSimulationButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSim_ItemClick);
            // 
            // barButtonGantt
            // 
            this.barButtonGantt.Caption = "Gantt";
            this.barButtonGantt.Id = 20;
            this.barButtonGantt.Name = "barButtonGantt";
            this.barButtonGantt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonGantt_ItemClick);
            // 
            // butBase
            // 
            this.butBase.Caption = "Daten";
            this.butBase.Id = 21;
            this.butBase.Name = "butBase";
            this.butBase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butBase_ItemClick);
            // 
            // BauabschnitteControllingButtonItem
            // 
            this.BauabschnitteControllingButtonItem.Caption = "Controlling";
            this.BauabschnitteControllingButtonItem.Id = 22;
            this.BauabschnitteControllingButtonItem.Name = "BauabschnitteControllingButtonItem";
            this.BauabschnitteControllingButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonControlling_ItemClick);
            // 
            // butCPI_Export
            // 
            this.butCPI_Export.Caption = "XML Export OCD";
            this.butCPI_Export.Id = 23;
            this.butCPI_Export.Name = "butCPI_Export";
            this.butCPI_Export.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butCPI_Export_ItemClick);
            // 
            // barButtonAdd_AZ
            // 
            this.barButtonAdd_AZ.Caption = "AZ importieren (XML)";
            this.barButtonAdd_AZ.Id = 24;
            this.barButtonAdd_AZ.Name = "barButtonAdd_AZ";
            toolTipItem9.Text = "<html>\r\nPositions -oder Preiserhaltungen einer xml Datei zuweisen. Somit können Prei" +
    "se, NU-PN, Einzelkosten und Regieaufschläge neu berechnet werden.\r\n<br>\r\n<color=11" +
    "0, 138, 32>(Schlüssel, Kurztext, Ergänzungstext, Einheit, Direktkosten, Preis NU, " +
    "NU-PN, Regiezuschlag)</color>\r\n</html>\r\n";
            superToolTip8.Items.Add(toolTipItem9);
            this.barButtonAdd_AZ.SuperTip = superToolTip8;
            this.barButtonAdd_AZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAdd_AZ_ItemClick);
            // 
            // barButtonRevenues
            // 
            this.barButtonRevenues.Caption = "Erlöse/ Mehr-Mengen";
            this.barButtonRevenues.Id = 27;
            this.barButtonRevenues.Name = "barButtonRevenues";
            toolTipItem10.Text = "Ermittle Mehr-Mengen und Mehr-Preise. Grundlage bilden N-V und N-X Paar\r\n";
            superToolTip9.Items.Add(toolTipItem10);
            this.barButtonRevenues.SuperTip = superToolTip9;
            this.barButtonRevenues.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRevenues_ItemClick);
            // 
            // barButton3D
            // 
            this.barButton3D.Caption = "3D";
            this.barButton3D.Id = 28;
            this.barButton3D.Name = "barButton3D";
            toolTipItem11.Text = "<html>\r\n<span style=\"font-weight: bold\"><b>Fenster 3D öffnen</b></span>\r\n</html>\r\n" +
    "";
            superToolTip10.Items.Add(toolTipItem11);
            this.barButton3D.SuperTip = superToolTip10;
            this.barButton3D.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton3D_ItemClick);
            // 
            // barButtonBilling
            // 
            this.barButtonBilling.Caption = "Abrechnung";
            this.barButtonBilling.Id = 29;
            this.barButtonBilling.Name = "barButtonBilling";
            this.barButtonBilling.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonBilling_ItemClick);
            // 
            // barButtonItem
            // 
            this.barButtonItem.Caption = "BuelDAT";
            this.barButtonItem.Id = 30;
            this.barButtonItem.Name = "barButtonItem";
            // 
            // barButtonItemDMM
            // 
            this.barButtonItemDMM.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            this.barButtonItemDMM.Caption = "dynamische Modellmengen";
            this.barButtonItemDMM.Id = 31;
            this.barButtonItemDMM.Name = "barButtonItemDMM";
            this.barButtonItemDMM.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemDMM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNegativeModel_ItemClick);
            // 
            // barButtonItemLVMengenGenerieren
            // 
            this.barButtonItemLVMengenGenerieren.Caption = "Mengen aus Modell";
            this.barButtonItemLVMengenGenerieren.Id = 32;
            this.barButtonItemLVMengenGenerieren.Name = "barButtonItemLVMengenGenerieren";
            this.barButtonItemLVMengenGenerieren.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemLVMengenGenerieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLVMengenGenerieren_ItemClick);
            // 
            // DynamischeModellmengenPage
            // 
            this.DynamischeModellmengenPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupDMM,
            this.ribbonPageGroupLVMengen});
            this.DynamischeModellmengenPage.Name = "DynamischeModellmengenPage";
            this.DynamischeModellmengenPage.Text = "Home";
            // 
            // ribbonPageGroupDMM
            // 
            this.ribbonPageGroupDMM.AllowTextClipping = false;
            this.ribbonPageGroupDMM.ItemLinks.Add(this.barButtonItemDMM);
            this.ribbonPageGroupDMM.Name = "ribbonPageGroupDMM";
            this.ribbonPageGroupDMM.Text = "Home";
            // 
            // ribbonPageGroupLVMengen
            // 
            this.ribbonPageGroupLVMengen.AllowTextClipping = false;
            this.ribbonPageGroupLVMengen.ItemLinks.Add(this.barButtonItemLVMengenGenerieren);
            this.ribbonPageGroupLVMengen.Name = "ribbonPageGroupLVMengen";
            this.ribbonPageGroupLVMengen.Text = "Leistungsverzeichnis";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.BauabschnitteGroupTest,
            this.BauabschnitteGroupVariante,
            this.BauabschnitteGroupEbene,
            this.BauabschnitteGroupTeilfläche,
            this.BauabschnitteGroupFunktionen,
            this.BauabschnitteGroupExport,
            this.BauabschnitteGroupSimulation,
            this.BauabschnitteGroupStammdaten,
            this.BauabschnittGroupAZ});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Bauzeit";
            // 
            // BauabschnitteGroupTest
            // 
            this.BauabschnitteGroupTest.AllowTextClipping = false;
            this.BauabschnitteGroupTest.ItemLinks.Add(this.barButtonItem_RootToProjectNode);
            this.BauabschnitteGroupTest.ItemLinks.Add(this.barButtonItem_Test);
            this.BauabschnitteGroupTest.ItemLinks.Add(this.barButtonItem_PersistentSpeichern);
            this.BauabschnitteGroupTest.Name = "BauabschnitteGroupTest";
            this.BauabschnitteGroupTest.Text = "Test";
            // 
            // BauabschnitteGroupVariante
            // 
            this.BauabschnitteGroupVariante.AllowTextClipping = false;
            this.BauabschnitteGroupVariante.ItemLinks.Add(this.barButtonItem_VarianteNew);
            this.BauabschnitteGroupVariante.ItemLinks.Add(this.barButtonItem_VarianteEdit);
            this.BauabschnitteGroupVariante.ItemLinks.Add(this.barButtonItem_VarianteDelete);
            this.BauabschnitteGroupVariante.Name = "BauabschnitteGroupVariante";
            this.BauabschnitteGroupVariante.Text = "Variante";
            // 
            // BauabschnitteGroupEbene
            // 
            this.BauabschnitteGroupEbene.AllowTextClipping = false;
            this.BauabschnitteGroupEbene.ItemLinks.Add(this.barButtonItem_EbeneNew);
            this.BauabschnitteGroupEbene.ItemLinks.Add(this.barButtonItem_EbeneEdit);
            this.BauabschnitteGroupEbene.ItemLinks.Add(this.barButtonItem_EbeneDelete);
            this.BauabschnitteGroupEbene.Name = "BauabschnitteGroupEbene";
            this.BauabschnitteGroupEbene.Text = "Ebene";
            // 
            // BauabschnitteGroupTeilfläche
            // 
            this.BauabschnitteGroupTeilfläche.AllowTextClipping = false;
            this.BauabschnitteGroupTeilfläche.ItemLinks.Add(this.BauabschnitteTeilflaecheNewButtonItem);
            this.BauabschnitteGroupTeilfläche.ItemLinks.Add(this.barButtonItem_TeilflaecheEdit);
            this.BauabschnitteGroupTeilfläche.ItemLinks.Add(this.barButtonItem_TeilflaecheDelete);
            this.BauabschnitteGroupTeilfläche.ItemLinks.Add(this.BauabschnitteObjekteSelektierenButtonItem);
            this.BauabschnitteGroupTeilfläche.Name = "BauabschnitteGroupTeilfläche";
            this.BauabschnitteGroupTeilfläche.Text = "Teilfläche";
            // 
            // BauabschnitteGroupFunktionen
            // 
            this.BauabschnitteGroupFunktionen.AllowTextClipping = false;
            this.BauabschnitteGroupFunktionen.ItemLinks.Add(this.barButtonItem_FunktionCheck);
            this.BauabschnitteGroupFunktionen.ItemLinks.Add(this.barButtonItem_FunktionNewCalculation);
            this.BauabschnitteGroupFunktionen.ItemLinks.Add(this.barButtonGantt);
            this.BauabschnitteGroupFunktionen.Name = "BauabschnitteGroupFunktionen";
            this.BauabschnitteGroupFunktionen.Text = "Funktionen";
            // 
            // BauabschnitteGroupExport
            // 
            this.BauabschnitteGroupExport.AllowTextClipping = false;
            this.BauabschnitteGroupExport.ItemLinks.Add(this.barButtonItem_ExportPDF);
            this.BauabschnitteGroupExport.ItemLinks.Add(this.barButtonItem_TestD11);
            this.BauabschnitteGroupExport.ItemLinks.Add(this.barButtonItem_Mengenliste);
            this.BauabschnitteGroupExport.Name = "BauabschnitteGroupExport";
            this.BauabschnitteGroupExport.Text = "Export";
            // 
            // BauabschnitteGroupSimulation
            // 
            this.BauabschnitteGroupSimulation.ItemLinks.Add(this.BauabschnitteControllingButtonItem);
            this.BauabschnitteGroupSimulation.ItemLinks.Add(this.BauabschnitteSimulationButtonItem);
            this.BauabschnitteGroupSimulation.ItemLinks.Add(this.butCPI_Export);
            this.BauabschnitteGroupSimulation.Name = "BauabschnitteGroupSimulation";
            this.BauabschnitteGroupSimulation.Text = "Ergebnisse";
            // 
            // BauabschnitteGroupStammdaten
            // 
            this.BauabschnitteGroupStammdaten.ItemLinks.Add(this.butBase);
            this.BauabschnitteGroupStammdaten.Name = "BauabschnitteGroupStammdaten";
            this.BauabschnitteGroupStammdaten.Text = "Stammdaten";
            // 
            // BauabschnittGroupAZ
            // 
            this.BauabschnittGroupAZ.ItemLinks.Add(this.barButtonAdd_AZ);
            this.BauabschnittGroupAZ.ItemLinks.Add(this.barButtonRevenues);
            this.BauabschnittGroupAZ.ItemLinks.Add(this.barButton3D);
            this.BauabschnittGroupAZ.ItemLinks.Add(this.barButtonBilling);
            this.BauabschnittGroupAZ.Name = "BauabschnittGroupAZ";
            this.BauabschnittGroupAZ.Text = "Extra";
            // 
            // xRibbonBasisBauabschnitt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 30F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2384, 524);
            this.Controls.Add(this.RibbonBauabschnitte);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "xRibbonBasisBauabschnitt";
            this.Text = "Home";
            ((System.ComponentModel.ISupportInitialize)(this.RibbonBauabschnitte)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Groups on the Home page: one holds the dynamic model quantities button and the other
        /// holds the "Mengen aus Modell" button.
        /// </summary>
        private RibbonPageGroup ribbonPageGroupDMM;
        private RibbonPageGroup ribbonPageGroupLVMengen;
        private BarButtonItem barButtonItemLVMengenGenerieren;
        /// <summary>
        /// Backing field for _Instance. It stays null until the first read of the property.
        /// </summary>
        private static xRibbonBasisBauabschnitt instance;
        #endregion
        #region IRibbonCloneable

        #endregion
    }
}
