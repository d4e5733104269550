/*
 * Provides a ribbon page of commands for project base data: layers, service specification (LV)
 * updates, styles, materials, 3D volumes, background plans and coordinate systems. Each button
 * handler either docks a control in the main form, opens a modal dialog or runs an interactive
 * picking operation in the graphic, and many end by asking the current master project to redraw
 * everything so the change shows. One lazily created instance is shared through _Instance; its
 * constructor builds the ribbon, loads glyphs, tags page groups and waits for the main form's
 * Shown event. Only then are the material filter items filled and the handler attached that hides
 * or shows stored volume objects by material. Licence methods hide items or groups afterwards, but
 * nothing here makes them visible again.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using GeometrieManager;
using lorsaTra.Basis;
using lorsaTra.Bauteile3D;
using lorsaTra.Common;
using pelveNo;
using lorsaTra.Basis.LvUpdate;
using elleRix;
using norsaNo;
using torvaRel;
using solsaBex;
using bridaVik;
using bridaVik.DataStructures;
using solvino;
using solvino.lorlaZa;
using ixderen;
using zendaZa;
using zendaZa.Plans3D;
using zendaZa.ixderen.PointDataFunctions;
using ixderen.ChangeFunctions;
using solvino.drareTra;
using gardeZo;
using veltaNia;
using privanex;
using caltaBex;
using lorlaZa;
using telneDor;
using garvotor_Imagemanagement;
using sytaTec;
using talvaTor;
using ObreDex;
using MelreRen;
using ObroNo;
using zalroRia;
using fenreNo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml.XPath;
using Application = System.Windows.Forms.Application;
using Message = System.Windows.Forms.MessageBox;
using Message2 = fenreNo.Message;
using caldeTec;
using veltaNia.zalvoVex;
using zalvovex;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace lorsaTra {
    /// <summary>
    /// A XtraForm used as a container for one ribbon control; the form itself is never shown here,
    /// only its instance is handed out through _Instance.
    /// </summary>
    public sealed class xRibbonBasisEbenenverwaltung : DevExpress.XtraEditors.XtraForm, IRibbonCloneable {
        /// <summary>
        /// Backing field for the shared instance; it is set on the first _Instance access and never
        /// cleared here.
        /// </summary>
        static xRibbonBasisEbenenverwaltung instance;
        /// <summary>
        /// Starts as an empty SvgImage and is replaced in setIcons by the 3D symbol icon; if
        /// setIcons fails before that point, the empty image is what the 3D symbol dialog receives.
        /// </summary>
        private SvgImage _symbol3D = new SvgImage();
        /// <summary>
        /// Localized label that doubles as the value of the display quality combo; the
        /// EditValueChanged handler compares the edit value against it to choose high quality.
        /// </summary>
        string DisplayQualityHigh = 168619.GetLocalizedString();
        /// <summary>
        /// Second combo entry; any edit value that is not equal to DisplayQualityHigh, including
        /// this one, selects standard quality.
        /// </summary>
        string DisplayQualityLow = 168662.GetLocalizedString();
        private MyBarButtonItem myBarButtonItem_SymbolImport_Bitmaps = new MyBarButtonItem();
        private SuperToolTip superToolTip_SymbolImport_Bitmaps = new SuperToolTip();
        private ToolTipTitleItem toolTipTitleItem_SymbolImport_Bitmaps = new ToolTipTitleItem();
        private ToolTipItem toolTipItem_SymbolImport_Bitmaps = new ToolTipItem();
        private MyBarButtonItem myBarButtonItem_SymbolImport_DWG = new MyBarButtonItem();
        private SuperToolTip superToolTip_SymbolImport_DWG = new SuperToolTip();
        private ToolTipTitleItem toolTipTitleItem_SymbolImport_DWG = new ToolTipTitleItem();
        private ToolTipItem toolTipItem_SymbolImport_DWG = new ToolTipItem();
        /// <summary>
        /// The order matters: InitializeComponent must create the designer fields before setIcons
        /// and setRibbonVisibilityItems touch them, and the tooltip manager needs the finished
        /// ribbon. MainForm._Instance must already exist on first access, because its Shown event
        /// is subscribed here.
        /// </summary>
        xRibbonBasisEbenenverwaltung() {
            InitializeComponent();
            setIcons();
            setRibbonVisibilityItems();
            ItemRegistrationHelper.RegisterCustomItems();
            ToolTipManager.AssignToolTipControllerRibbon(ribbonControlBasisEbenen);
            ToolTipManager.Instance.ApplySuperToolTips(ribbonControlBasisEbenen);
            MainForm._Instance.Shown += MainForm_Shown;
        }

        /// <summary>
        /// Every read runs InitRibbonValues, not only the first one; that is harmless because
        /// InitRibbonValues fills the combo only while it is empty.
        /// </summary>
        public static xRibbonBasisEbenenverwaltung _Instance {
            get {
                if (instance == null) instance = new xRibbonBasisEbenenverwaltung();
                instance.InitRibbonValues();
                return instance;
            }
        }

        /// <summary>
        /// Hides the zoom and save buttons whatever value is passed in.
        /// </summary>
        public void SetButtonsThroughLicence(bool hasEasyBCLicence) {
            BasisEbenenZoomNull.Visibility = BarItemVisibility.Never;
            barButtonItemProjektSpeichern.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Assigns 48 by 48 glyphs looked up by localized resource name. The whole block sits in
        /// one try with an empty catch, so the first lookup that throws stops all later
        /// assignments, and those items keep their designer image.
        /// </summary>
        private void setIcons() {
            try {
                barButtonItemProjektSpeichern.Glyph = Management._Instance.GetImage(6813.GetLocalizedString(), true, 48, 48);

                BasisEbenenLeistungsverzeichnis.Glyph = Management._Instance.GetImage(156126.GetLocalizedString(), true, 48, 48);
                barButtonItemLVAktualisieren.Glyph = Management._Instance.GetImage(156193.GetLocalizedString(), true, 48, 48);
                BasisEbenen2DStile.Glyph = Management._Instance.GetImage(156240.GetLocalizedString(), true, 48, 48);
                BasisEbenenAZ.Glyph = Management._Instance.GetImage(156295.GetLocalizedString(), true, 48, 48);
                BasisEbenen3DStile.Glyph = Management._Instance.GetImage(156346.GetLocalizedString(), true, 48, 48);
                barButtonItem_SYMBOLEIMPORTIEREN.Glyph = Management._Instance.GetImage(156409.GetLocalizedString(), true, 48, 48);
                BasisEbenenGlobalÄndern.Glyph = Management._Instance.GetImage(156454.GetLocalizedString(), true, 48, 48);
                BasisEbenenEinpassen.Glyph = Management._Instance.GetImage(146641.GetLocalizedString(), true, 48, 48);
                BasisEbenenSkalieren.Glyph = Management._Instance.GetImage(151562.GetLocalizedString(), true, 48, 48);
                iLayerMasstab.Glyph = Management._Instance.GetImage(156499.GetLocalizedString(), true, 48, 48);

                BasisEbenenFreieTexte.Glyph = Management._Instance.GetImage(121097.GetLocalizedString(), true, 48, 48);
                BasisEbenenMasskette.Glyph = Management._Instance.GetImage(156552.GetLocalizedString(), true, 48, 48);
                BasisEbenenSymbole.Glyph = Management._Instance.GetImage(156597.GetLocalizedString(), true, 48, 48);

                BasisEbenenNeuZeichnen.Glyph = Management._Instance.GetImage(156638.GetLocalizedString(), true, 48, 48);
                BasisEbenenZoomNull.Glyph = Management._Instance.GetImage(156689.GetLocalizedString(), true, 48, 48);
                BasisEbenenAnsichtenverwaltung.Glyph = Management._Instance.GetImage(156734.GetLocalizedString(), true, 48, 48);
                BasisEbenenSchichten.Glyph = Management._Instance.GetImage(4420.GetLocalizedString(), true, 48, 48);
                BasisEbenenMakros.Glyph = Management._Instance.GetImage(4477.GetLocalizedString(), true, 48, 48);

                BasisEbenenModulOptionen.Glyph = Management._Instance.GetImage(156799.GetLocalizedString(), true, 48, 48);
                barButtonItemManagaVolumeObjects.Glyph = Management._Instance.GetImage(156836.GetLocalizedString(), true, 48, 48);

                BasisEbenenBestellmenge.Glyph = Management._Instance.GetImage(156903.GetLocalizedString(), true, 48, 48);

                // This glyph is overwritten further down, where BasisEbenenAttribute is assigned
                // again; the later assignment is the one that shows.
                BasisEbenenAttribute.Glyph = Management._Instance.GetImage(156954.GetLocalizedString(), true, 48, 48);

                BasisEbenenMaterialÜberAuswahl.Glyph = Management._Instance.GetImage(156999.GetLocalizedString(), true, 48, 48);
                barButtonItemDGMMaschinensteuerung.Glyph = Management._Instance.GetImage(157046.GetLocalizedString(), true, 48, 48);
                barButtonItemAllMaterials.Glyph = Management._Instance.GetImage(157109.GetLocalizedString(), true, 48, 48);
                barEditItemMaterialSichtbarkeit.Glyph = Management._Instance.GetImage(157164.GetLocalizedString(), true, 48, 48);
                barButtonItemHideAllMaterials.Glyph = Management._Instance.GetImage(157233.GetLocalizedString(), true, 48, 48);
                BasisEbenenKontrollschnitt.Glyph = Management._Instance.GetImage(157292.GetLocalizedString(), true, 48, 48);
                BasisEbenenVolumen.Glyph = Management._Instance.GetImage(157373.GetLocalizedString(), true, 48, 48);
                BasisEbenenCodes.Glyph = Management._Instance.GetImage(157412.GetLocalizedString(), true, 48, 48);


                // Loads the SVG from a manifest resource stream of the icon assembly and keeps it
                // in a field so the 3D symbol dialog can show the same image in its header.
                _symbol3D = new SvgImage(Management._Instance._IconAssembly.GetManifestResourceStream(157453.GetLocalizedString()));
                BasisEbenenModell3DSymbole.ImageOptions.SvgImage = _symbol3D;
                BasisEbenenBaustoffe.Glyph = Management._Instance.GetImage(157532.GetLocalizedString(), true, 48, 48);
                BasisEbenenAttribute.Glyph = Management._Instance.GetImage(157571.GetLocalizedString(), true, 48, 48);
                BasisEbenenBIMKoordinaten.Glyph = Management._Instance.GetImage(157610.GetLocalizedString(), true, 48, 48);
                BasisEbenenProjektKoordinaten.Glyph = Management._Instance.GetImage(157659.GetLocalizedString(), true, 48, 48);
                BasisEbenenBauteiltypen.Glyph = Management._Instance.GetImage(157716.GetLocalizedString(), true, 48, 48);
                BasisEbenenAdressen.Glyph = Management._Instance.GetImage(157761.GetLocalizedString(), true, 48, 48);
            } catch { }
        }

        /// <summary>
        /// Attaches a RibbonVisibilityItems key to the Tag of six page groups and of the zoom
        /// button, so each one can be identified by that key rather than by its designer name.
        /// </summary>
        private void setRibbonVisibilityItems()
        {
            BasisEbenenGroupPolier.Tag = RibbonVisibilityItems.BasisEbenenGroupPolier;
            BasisEbenenGroupAttributeStile.Tag = RibbonVisibilityItems.BasisEbenenGroupAttributeStile;
            BasisEbenenGroupAendern.Tag = RibbonVisibilityItems.BasisEbenenGroupAendern;
            BasisEbenenGroupMakros.Tag = RibbonVisibilityItems.BasisEbenenGroupMakros;
            BasisEbenenGroupKoordinaten.Tag = RibbonVisibilityItems.BasisEbenenGroupKoordinaten;
            BasisEbenenGroupAnsicht.Tag = RibbonVisibilityItems.BasisEbenenGroupAnsicht;
            BasisEbenenZoomNull.Tag = RibbonVisibilityItems.BasisEbenenZoomNullButton;
        }

        /// <summary>
        /// Runs only after MainForm_Shown has attached it. A null edit value means no filter.
        /// Otherwise only stored volume objects whose material equals the selected one stay
        /// visible. For example, with volumes of materials A, B and A, choosing A leaves the first
        /// and third visible.
        /// </summary>
        private void BarEditItemMaterialSichtbarkeit_EditValueChanged(object sender, EventArgs e)
        {
            BarEditItem editItem = sender as BarEditItem;
            // A sender that is not a BarEditItem, or an edit value that is not a GARVOTORMaterial,
            // also yields null and so shows every volume.
            GARVOTORMaterial material = editItem == null ? null : editItem.EditValue as GARVOTORMaterial;

            foreach (VolumeObject3DStorageItem item in VolumeObjectStorage.Default.FetchItemsOfAllTypes())
            {
                // The hide-all button passes in a newly created material. Whether any item then
                // stays visible depends on how GARVOTORMaterial.Equals compares it with the stored
                // materials.
                item.IsVisible = material == null ? true : material.Equals(item.Material);
            }

            // IsVisible changes alone do not redraw; refreshing the buffered nodes makes the
            // graphic pick up the new flags.
            baseModuleInterface._Instance.RefreshBufferedNodes();
        }

        private void iKonstruktionFreieTexte_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            MainForm._Instance.addControlToDockPanel(157814.GetLocalizedString(), false, xctrlKonstruktionFreierTexte._Instance);
        }

        private void iKonstruktionBemassungen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            MainForm._Instance.addControlToDockPanel(157865.GetLocalizedString(), false, xctrlKonstruktionBemassungen._Instance);
        }

        private void iPunktkonstruktionRelativAbsolut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Unlike the neighbouring handlers, this one builds a new control on each click, bound
            // to the point edit connection and opened in selection mode.
            MainForm._Instance.addControlToDockPanel(157920.GetLocalizedString(), false, new xctrlPunktkonstruktionRelativAbsolut(BaseModulePointEditConnection._Instance, xctrlPunktkonstruktionRelativAbsolut.Mode.auswahl));
        }

        private void iPunktkonstruktionRelativZuLinien_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            MainForm._Instance.addControlToDockPanel(157977.GetLocalizedString(), false, xctrlPunktkonstruktionRelativZuLinien._Instance);
        }

        private void iLayerSkalieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        }

        private void iLayerDrehen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        }

        /// <summary>
        /// The transform object is only used to start an object selection and is not kept after the
        /// call.
        /// </summary>
        private void iLayerVerschieben_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            baseModuleFunctionTransform transform = new baseModuleFunctionTransform();
            transform.SelectObject();
            return;
        }

        private void barButtonItemGlobalChange_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // A new change control is created for every click, so each docked panel starts with
            // fresh state.
            MainForm._Instance.addControlToDockPanel(158038.GetLocalizedString(),false, new Basis.xctrlChangeObjectDataBase());
        }

        private void iLayerEinpassen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // ShowForm reports failure with false, and only then is the localized message box
            // shown.
            if (xctrlSkalierungEinpassenVerschieben.ShowForm() == false) {
                DialogResult dr = garvotorMessageBox.ShowMessage(158065.GetLocalizedString(), 4751.GetLocalizedString(), this);
            }
        }

        private void iLayerSkalierenAssist_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            #region Standard

            // Scaling works on the node currently selected in the layer manager; with no selection
            // the click does nothing and shows no message.
            CommonDataObjectNode baseNode = xctrlBasisEbenenverwaltung.Instance.SelectedNode;
            if (baseNode == null) return;

            xctrlSkalierungGleichfoermigGetrennt skaliererung = new xctrlSkalierungGleichfoermigGetrennt();
            skaliererung.BaseNode = baseNode;
            // Shown non-modally with Show, so the handler returns at once and the scaling control
            // works on the node captured here.
            garvotorForm frm = new garvotorForm(158128.GetLocalizedString(), true, true, skaliererung);
            frm.Show();
            #endregion
        }

        private void iLayerMasstab_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            #region Standard

            // Same pattern as the scaling assistant, using the scale control in its false mode
            // inside a frmDialog. The button is hidden in the designer.
            CommonDataObjectNode baseNode = xctrlBasisEbenenverwaltung.Instance.SelectedNode;
            if (baseNode == null) return;

            xctrlSkalierungMassstab loSkalierung = new xctrlSkalierungMassstab(false);
            loSkalierung.BaseNode = baseNode;
            frmDialog lFrmDlgSkalierung = new frmDialog(158175.GetLocalizedString(), true, true, loSkalierung);
            lFrmDlgSkalierung.Show();
            #endregion
        }

        private void iLayerLV_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The service specification dialog is modal. The static ForceCompleteRefresh flag is
            // raised only around the following redraw, so that redraw rebuilds completely and
            // later ones do not.
            GaebFormConnector.ShowDialog(MainForm._Instance);
            lorlaZa.graphicDataSource.ForceCompleteRefresh = true;
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            lorlaZa.graphicDataSource.ForceCompleteRefresh = false;
        }

        private void iLayerStyles_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The tab control is initialized for point styles before the modal dialog opens.
            // Afterwards the styles are pushed onto the existing points and the graphic is
            // redrawn, so edits made in the dialog show on points already placed.
            MelreRen.MainForm._Instance.initializeTabControl(StyleTypes.Point);
            MelreRen.MainForm._Instance.ShowDialog();

            PointImportTool._Instance.SetPointStylesToPoints();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }

        private void iLayerMaterial_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The graphic is redrawn whatever the dialog result is, so cancelled and accepted
            // edits are treated alike.
            DialogResult dr = xfrmMaterialDefinition._Instance.ShowDialog();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }

        private void iLayerVerwalten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlBasisEbenenverwaltung.Instance.CallLayerManagement();
        }

        private void iLayerZurücksetzen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlBasisEbenenverwaltung.Instance.ResetLayerData();
        }

        private void but_KonstruktionFreieTexte_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel(157814.GetLocalizedString(), false, xctrlKonstruktionFreierTexte._Instance);
        }

        private void but_KonstruktionBemassungen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel(157865.GetLocalizedString(), false,  xctrlKonstruktionBemassungen._Instance);
        }

        private void but_KonstruktionSymbole_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel(158212.GetLocalizedString(), false, new xctrlKonstruktionSymbole(true, true));
        }

        private void iModuleOptions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Delegates to the public startModuleOptions so the same dialog can also be opened
            // without a ribbon click.
            startModuleOptions();
        }

        public void startModuleOptions()
        {
            xctrlOptionenModule.CallDialog();
        }

        private void barButtonItem_REDRAWALL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Clears module highlighting first, so the following global refresh draws nothing
            // highlighted.
            graphicDataSource.StandardDataSourceModule.UnhightlightAllModules(false);
            projectManagermentInterface.PerformGraphicRefresh();
        }

        /// <summary>
        /// Vector optimisation needs exactly one PDF layer. One match opens the dialog for that
        /// layer, no match shows the first warning, and two or more show the second. If a PDF layer
        /// is selected in the layer manager it wins even when other PDF layers exist, because
        /// GetNodeListPDF then returns only that node.
        /// </summary>
        private void iLayerVektorOpimierung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            #region Standard

            List<CommonDataObjectNode> nodeList = GetNodeListPDF();
            if (nodeList.Count == 1)
            {
                // The cast is covered by GetNodeListPDF, which adds only nodes whose
                // InternalObject is a projectCadLayerEntry with a PDF source.
                projectCadLayerEntry pdf = (projectCadLayerEntry)nodeList[0].InternalObject;
                xctrlBasisVektorenOptimieren.CallDialog(fennoNor.fenreNo.ImplementationContainer<fennoNor.garvotor_common.IFormRoot>.Instance.Implementation.Root, pdf);
                return;
            }

            if (nodeList.Count == 0)
            {
                MessageInterface.Instance.ShowMessageBox(158263.GetLocalizedString(), 158374.GetLocalizedString(), IconTypes.Warnung);
                return;
            }

            MessageInterface.Instance.ShowMessageBox(158425.GetLocalizedString(), 158575.GetLocalizedString(), IconTypes.Warnung);
            #endregion
        }

        /// <summary>
        /// Collects candidate PDF layers for vector optimisation. A selected PDF layer node is
        /// returned on its own; otherwise every direct child of the type node under the project
        /// root is checked. Children further down are not searched. Example: with no selection and
        /// three PDF layers under that node, the list has three entries and the caller warns.
        /// </summary>
        private List<CommonDataObjectNode> GetNodeListPDF()
        {
            // Stays true when the selection is missing, has no internal object, is not a CAD layer
            // or is a CAD layer from another source; each of these falls back to scanning the
            // project.
            bool lookForNode = true;
            List<CommonDataObjectNode> ergList = new List<CommonDataObjectNode>();

            CommonDataObjectNode selectedNode = xctrlBasisEbenenverwaltung.Instance.SelectedNode;
            if (selectedNode != null)
            {
                if (selectedNode.InternalObject != null)
                {
                    if (selectedNode.InternalObject is projectCadLayerEntry)
                    {
                        if (((projectCadLayerEntry)selectedNode.InternalObject).LayerSource == projectCadLayerEntry.LayerSourceDef.PDF)
                        {
                            ergList.Add(selectedNode);
                            lookForNode = false;
                        }
                    }
                }
            }

            if (lookForNode == true)
            {
                // The node is fetched by a localized type name, so the scan covers only the
                // children of that one node.
                CommonDataObjectNode baseNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(158606.GetLocalizedString());
                foreach (CommonDataObjectNode node in baseNode.SubObjectList)
                {
                    if (node.InternalObject != null)
                    {
                        if (node.InternalObject is projectCadLayerEntry)
                        {
                            if (((projectCadLayerEntry)node.InternalObject).LayerSource == projectCadLayerEntry.LayerSourceDef.PDF)
                            {
                                ergList.Add(node);
                            }
                        }
                    }
                }
            }

            // The list is empty rather than null when nothing matches, so callers can test Count
            // directly.
            return ergList;
        }

        private void xRibbonBasisEbenenverwaltung_Load(object sender, EventArgs e) {

        }

        #region Implementation of IRibbonCloneable
        public event RibbonCloneableEventHandler BarItemsEnabledChanged;
        public event RibbonCloneableEventHandler BarItemsVisibilityChanged;
        #endregion

        /// <summary>
        /// Fills the display quality combo only while it has no items, so repeated _Instance reads
        /// do not add duplicates. Setting EditValue to the high entry raises EditValueChanged, so
        /// high quality is also applied on this first fill.
        /// </summary>
        private void InitRibbonValues() {
            var combo = (RepositoryItemComboBox)barEditItem_DISPLAYQUALITY.Edit;
            if (combo.Items.Count < 1) {
                var idxDisplayQuality = combo.Items.Add(DisplayQualityHigh);
                var idxDisplayQualityLow = combo.Items.Add(DisplayQualityLow);
                barEditItem_DISPLAYQUALITY.EditValue = DisplayQualityHigh;
            }
        }

        /// <summary>
        /// Anything other than the high label selects standard quality. The redraw is skipped
        /// during the application start phase, when setting the quality is enough. Every exception
        /// is swallowed, so, for example, a null edit value that throws on ToString leaves the
        /// quality unchanged without any message.
        /// </summary>
        private void barEditItem_DISPLAYQUALITY_EditValueChanged(object sender, EventArgs e) {
            try {
                if (barEditItem_DISPLAYQUALITY.EditValue.ToString().CompareTo(DisplayQualityHigh)==0) {
                    baseModuleInterface._Instance.GC.SetDisplayQualityHigh();
                } else { 
                baseModuleInterface._Instance.GC.SetDisplayQualityStandard();
                }
                if (!projectManagermentInterface.MainApplicationStartupPhaseActive)
                {
                    baseModuleInterface._Instance.GC.RedrawAll();   
                }
            } catch { }
        }

        private void but_TEST_REVOLVE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

        }

        private void but_Ansichtenverwaltung_ItemClick(object sender,
            DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlBasisAnsichtenverwaltung.CallDialog();
        }

        /// <summary>
        /// Walks the node tree depth first and appends every VolumeObject3D it meets. As a side
        /// effect it copies each node's display name into the volume's _Name. The recursion also
        /// descends into volume nodes, so volumes nested under volumes are found too.
        /// </summary>
        private void GetVolumeList(CommonDataObjectNode rootnode, List<VolumeObject3D> volumelist) {
            foreach (CommonDataObjectNode node in rootnode.SubObjectList)
            {
                if(node.InternalObject is VolumeObject3D) {
                    VolumeObject3D volume = (VolumeObject3D)node.InternalObject;
                    volume._Name = node.DisplayName;
                    volumelist.Add(volume);
                }
                GetVolumeList(node, volumelist);
            }
        }

        /// <summary>
        /// Lets the user draw a polygon, then removes every symbol reference whose insert point the
        /// inside test does not place inside that polygon, and reports the count. If the pick is
        /// cancelled, nothing is removed and the message reports zero.
        /// </summary>
        private void barButtonItem_DELETEBYPOLYGON_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            int deleted = 0;
            GeoObjectPolyline crv = new GeoObjectPolyline();
            graphicInteractiveContext gIC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            gIC.DisplayText(158641.GetLocalizedString());
            if (gIC.PickPolygon(crv)) {
                GeoToolInside gtl = new GeoToolInside();
                bool res = gtl.SetLine(crv);
                CommonDataSymbolSource sym = projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource;
                // Iterating from the end keeps RemoveAt from shifting references that have not
                // been visited yet. Example: with five references of which two pass the inside
                // test, three are removed and deleted ends at 3.
                for (int i = sym.ReferenceList.Count - 1; i >= 0; i--) {
                    CommonDataSymbolReference verweis = sym.ReferenceList[i];
                    if (!gtl.CheckPointInside(verweis.InsertPoint)) {
                        sym.ReferenceList.RemoveAt(i);
                        deleted++;
                    }
                } 
            }
            // The interactive context is closed and the graphic redrawn on every path, whether or
            // not a polygon was picked.
            gIC.CloseContext();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            DialogResult retr = Message.Show("Es wurden " + deleted +" Symbole gelöscht");
        }

        /// <summary>
        /// Zooms to a 20 by 20 window centred on the world origin, spanned by extending empty
        /// extents to the corners (-10,-10) and (10,10), then forces a redraw.
        /// </summary>
        private void barButtonItem_ZOOM_TO_NULL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            GeoExtents extents = new GeoExtents();
            extents.ExtendByCoord(-10, -10);
            bool res = extents.ExtendByCoord(10, 10);
                baseModuleInterface._Instance.graphicConnection.ZoomToExtents(extents);
            baseModuleInterface._Instance.graphicConnection.RedrawAll();
        }

        /// <summary>
        /// Reads the current screen window in world coordinates and zooms to that same window,
        /// which reapplies the present view without changing it.
        /// </summary>
        private void barButtonItem_TEST_ZOOM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            GeoExtents actualZoomRange = new GeoExtents();
            baseModuleInterface._Instance.GC.GetScreenExtentsInWorldcoordinates(actualZoomRange);
            baseModuleInterface._Instance.GC.ZoomToExtents(actualZoomRange);
        }

        private void barButtonItem_BORDSTEINMAKROS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            MacroManagerUI._Instance.ShowDialog();
        }

        private void barButtonItem_OBERFLAECHENMAKROS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            OberbautenUI._Instance.ShowDialog();
        }
        private void barButtonItem_PositionsCodeMakros_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CodeLVPosAllocationUI._Instance.ShowDialog();
        }

        private void iLayerAZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            xfrmAbrechnungszeitraeume az = new xfrmAbrechnungszeitraeume();
            DialogResult dr = az.ShowDialog();
        }

        private void but_Toolbar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            ToolBarAssignDialog tbad = new ToolBarAssignDialog();
            DialogResult dr = tbad.ShowDialog();
        }

        private void barButtonItemOkstra_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // All loaded projects are saved, with the false argument, before the export dialog
            // opens, so the export sees the current state.
            projectManagermentInterface._Instance.CallSaveCompleteProjects(false);
            xFormEasyAMExportLandXML xfoerder = new xFormEasyAMExportLandXML(null, CallingType.OkstraExport);
            DialogResult dr = xfoerder.ShowDialog();
        }

        private void barButtonItem_TEST_DWGDXF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barButtonItemProjektSpeichern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Saves with the true argument, then updates the main form's button state and restarts
            // its timer.
            projectManagermentInterface._Instance.CallSaveCompleteProjects(true);
            MainForm._Instance.updateButton(false);
            MainForm._Instance.resetTimer();
        }

        private void barButtonItemOkstraImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            OpenFileDialog of = new OpenFileDialog {Filter = 158790.GetLocalizedString(), Title=158855.GetLocalizedString(), };
            var ret=of.ShowDialog();
        }

        private void barButtonItemBIMKoordinaten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            garvotor_BIM_CoordSysUI.showDialog();
        }

        private void barButtonItemProjektKoordinaten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            garvotor_CoordSysAssistentUI.TestCoordSystem(true);
        }

        private void barButtonOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A new stamp-out definition control is docked on every click.
            MainForm._Instance.addControlToDockPanel(158908.GetLocalizedString(), false, new xCtrlStampOutDefinition());
        }

        private void butCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            xctrlEasyDGMSchnitte._Instance.PerformDisplayControlCut();
        }

        /// <summary>
        /// Prompts the user to pick a 3D object until a volume is chosen or the selection is ended.
        /// A pick that is not a volume shows a second prompt and loops; a cancelled selection
        /// leaves sel null and the method returns after closing the context.
        /// </summary>
        private void barButtonItemMaterialÜberAuswahl_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            graphicInteractiveContext status = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(false);
            status.DisplayText(158957.GetLocalizedString());

            VolumeObject3D sel = null;
            // The loop ends when SelectObjects3D returns false or once a volume has been found.
            while (status.SelectObjects3D() && sel == null)
            {
                sel = status.SelectedObject as VolumeObject3D;
                if (sel != null) break;

                status.DisplayText(159087.GetLocalizedString());
            }

            status.CloseContext();
            if (sel == null) return;


            GARVOTORMaterial material = sel._Material;
            // Setting the filter's edit value raises its change handler, which then shows only
            // volumes with the picked volume's material, provided MainForm_Shown has already
            // attached the handler.
            barEditItemMaterialSichtbarkeit.EditValue = material;
        }

        /// <summary>
        /// With the site controller licence, the zoom button and five groups are hidden and the
        /// Polier group stays. Without it, only the Polier group is hidden. Nothing is made visible
        /// again, so calling first with true and then with false leaves both sets hidden.
        /// </summary>
        public void SetBarItemVisibilities(bool hasBaustellenControllerLicence)
        {
            if(hasBaustellenControllerLicence)
            {
                BasisEbenenZoomNull.Visibility = BarItemVisibility.Never;
                BasisEbenenGroupAttributeStile.Visible = false;
                BasisEbenenGroupAendern.Visible = false;
                BasisEbenenGroupMakros.Visible = false;
                BasisEbenenGroupKoordinaten.Visible = false;
                BasisEbenenGroupAnsicht.Visible = false;
            }
            else
            {
                BasisEbenenGroupPolier.Visible = false;
            }
        }

        private void barButtonItemAllMaterials_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A null edit value makes the filter handler show every stored volume.
            barEditItemMaterialSichtbarkeit.EditValue = null;
        }

        private void barButtonItemHideAllMaterials_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A newly created material labelled with the hide-all text is used as the filter
            // value; it is a different instance from the placeholder added to the combo in
            // MainForm_Shown.
            barEditItemMaterialSichtbarkeit.EditValue = new GARVOTORMaterial() { _Bezeichnung = 159148.GetLocalizedString() };
        }

        /// <summary>
        /// Merges the volumes that are currently visible into one planum and exports it as LandXML.
        /// It stops silently when nothing is visible, when the planum cannot be built, or when the
        /// save dialog is not confirmed.
        /// </summary>
        private void barButtonItemDGMMaschinensteuerung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<VolumeObject3DStorageItem> visibleItems = VolumeObjectStorage.Default.FetchItemsOfAllTypes()
                .Where(v => v.IsVisible).ToList();
            if (visibleItems.Count == 0) return;

            // The 0.02 argument is passed straight to the planum builder; the out variable holds
            // the merged surface on success.
            if (!Basis.Filter.Util.VolumeObjectFilterUIUtilities.TryCreatePlanumFromMultipleVolumes(visibleItems, out dgmHorizon planum0, 0.02)) return;

            using (SaveFileDialog saveDlg = new SaveFileDialog())
            {
                saveDlg.Title = 159181.GetLocalizedString();
                saveDlg.Filter = 159224.GetLocalizedString();
                saveDlg.InitialDirectory = WelvaNix.Projekt._Instance._Projektpfad;
                // The default file name is the planum's name followed by a localized suffix,
                // proposed in the project folder.
                saveDlg.FileName = planum0.InternalPropertyData.Name + 159275.GetLocalizedString();

                if (saveDlg.ShowDialog() != DialogResult.OK) return;

                // The false argument is handed to ExportLandXML as it stands; the information
                // message follows only after the export call returns.
                dgmModuleUI._Instance.ExportLandXML(planum0, saveDlg.FileName, false);
                Message2.ShowMessageBox(159284.GetLocalizedString(), 159361.GetLocalizedString(), IconTypes.Information);
            }
        }

        private void barButtonItemSimplifiedVolumeFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the simplified filter on the shared volume storage, owned by the main form.
            Basis.Filter.Simplified.xctrlSimplifiedVolumeObjectFilter.Show(VolumeObjectStorage.Default, MainForm._Instance);
        }

        private void butConstrMaterial_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opened modally and centred on its parent.
            Form materialDefinition = new FrmConstructionMaterial();
            materialDefinition.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = materialDefinition.ShowDialog();

        }

        private void butAttribTemplates_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xCtrlPropertyCategories ctrl = new xCtrlPropertyCategories();

            // The property category control is added to a garvotorForm after construction and
            // shown modally, centred on its parent.
            garvotorForm frm = new garvotorForm(159398.GetLocalizedString(), false, true, true);
            frm.AddControl(ctrl);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
        }

        private void butComponentTypes_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IslComponent3D_UI.manageComponentTypes(null);
        }

        private void barButtonAddress_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the address dialog preset to the subcontractor relation.
            AddressTool.StartAddressDialog(OrganizationRelation.Subcontractor);

        }


        /// <summary>
        /// Updates the service specification from a file. The user picks a file, it is imported
        /// into a new specification, and a comparison control lets the user accept the changes.
        /// Only on acceptance is the new specification applied and the modules notified.
        /// </summary>
        private void barButtonItemMatch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var ofd = new OpenFileDialog { Filter = 159469.GetLocalizedString() };
            string datei;
            // The file dialog is disposed as soon as the file name is read, before the import
            // runs.
            using (var fileOpenDlg = ofd)
            {
                if (fileOpenDlg.ShowDialog(MainForm._Instance) != DialogResult.OK)
                {
                    return;
                }

                datei = fileOpenDlg.FileName;
            }

            // The import's out value is discarded and a space is passed as the separator
            // character; a null result counts as a failed import and ends with a message.
            var newLv = Leistungsverzeichnis.Import.ImportFromFile(datei, out _, ' ');
            if (newLv == null)
            {
                DialogResult dr1 = garvotorMessageBox.ShowMessage(160137.GetLocalizedString(), 125.GetLocalizedString(), MainForm._Instance);
                return;
            }
            using (var ctrl = new xctrlLvUpdate(newLv, Leistungsverzeichnis.Instance))
            {
                // Runs only when the user accepts. The hosting form is closed first, then the new
                // specification is applied, and only then are the modules handed the old-to-new
                // mapping, so they react after the change is in place.
                ctrl.Accepted += oldToNew =>
                {
                    ctrl.ParentForm.Close();
                    Leistungsverzeichnis.Instance.ApplyLV(newLv, false);
                    projectManagermentInterface._Instance.NotifyModulesLvChanged(oldToNew);
                };
                ctrl.ShowForm(160228.GetLocalizedString(), MainForm._Instance, true);
            }
        }

        private void BasisEbenenGrafikFehlersuche_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            projectManagermentUI._Instance.DisplayGraphicErrors();
        }

        private void barButtonItem3DSymbole_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (xctrlSymbols3D frm = new xctrlSymbols3D())
            {
                // The dialog shows the same SVG that setIcons put on the ribbon button; it is
                // disposed when the using block ends.
                frm.ShowForm(160253.GetLocalizedString(), this, true, null, false, _symbol3D);
            }
            // After the dialog, the 3D plans are told to redraw and all modules are refreshed, so
            // symbol edits appear in every view.
            Plans3DStorage.Default.SignalRedrawAll();
            projectManagermentInterface._Instance.RefreshAllModules();
        }

        private void barButtonItemPlans3D_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A splash screen covers loading of the prefab model directory, and the finally block
            // closes it even when loading throws.
            SplashScreenBaustellenManager.Start(160292.GetLocalizedString(), 160359.GetLocalizedString(), MainForm._Instance);
            try
            {
                PreFabCache.LoadModelDirectory(PreFabCache.DefaultPlan3DPath, true, MainForm._Instance);
            }
            finally
            {
                SplashScreenBaustellenManager.Stop();
            }

            var plan3d = new Basis.BackgroundPlans3D.xctrlNewPlan3D();
            // The first callback picks the control's accept button for the hosting form. The
            // second runs when the form is done: it disposes the form, returns if the user did not
            // accept, and otherwise stores the new plan and refreshes both the node tree and the
            // graphic.
            plan3d.ShowForm(160384.GetLocalizedString(), MainForm._Instance, false, plan3DControl => plan3DControl.AcceptButton, false, null, (frm, plan3DControl) => {
                frm.Dispose();
                if (!plan3DControl.Accepted) return;

                bool planOk = Plans3DStorage.Default.Add(plan3DControl.CreatePlan());

                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            });
        }

        /// <summary>
        /// Checks the connection data first and stops if the check fails. A non-empty message from
        /// a passing check is only informational and is shown before the editor opens.
        /// </summary>
        private void ButBoqStyleCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if(!BoqCodeStyleConnectionContainer.Instance.CheckData(MainForm._Instance, out string message)) return;

            if (!string.IsNullOrEmpty(message)) {
                garvotorMessageBox.ShowMessage(message, 341.GetLocalizedString(), null);
            }

            xCtrlBoqCodeStyleConnection connectionCtrl = new xCtrlBoqCodeStyleConnection(BoqCodeStyleConnectionContainer.Instance);

            // The last argument receives the hosting form so that a FormClosing guard can be
            // attached before it is shown.
            connectionCtrl.ShowForm(160443.GetLocalizedString(),
                this,
                true,
                null,
                true,
                null,
                null,
                frm =>
                          {
                              // Saved data always lets the form close. Unsaved data closed by the
                              // user asks for confirmation, and a No answer cancels the close. Any
                              // other close reason, such as the application shutting down, closes
                              // without asking.
                              frm.FormClosing += (x, closingArgs) =>
                              {
                                  if(connectionCtrl.IsSaved)
                                  {
                                      closingArgs.Cancel = false;
                                      return;
                                  }

                                  if (closingArgs.CloseReason == CloseReason.UserClosing)
                                  {
                                      if (garvotorMessageBox.ShowMessage(745008.GetLocalizedString(), null) == DialogResult.No)
                                      {
                                          closingArgs.Cancel = true;
                                          return;
                                      }
                                  }

                                  closingArgs.Cancel = false;
                              };

                          });
        }

        /// <summary>
        /// Disposes the designer container, which owns the popup menus created with it, before the
        /// base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem27 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem28 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xRibbonBasisEbenenverwaltung));
            this.ribbonControlBasisEbenen = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iPunktgruppeLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.iLayerZurücksetzen = new DevExpress.XtraBars.BarButtonItem();
            this.iLayerVerwalten = new DevExpress.XtraBars.BarButtonItem();
            this.iLayerVerschieben = new DevExpress.XtraBars.BarButtonItem();
            this.iLayerDrehen = new DevExpress.XtraBars.BarButtonItem();
            this.iLayerSkalieren = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenEinpassen = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenSkalieren = new DevExpress.XtraBars.BarButtonItem();
            this.iLayerMasstab = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenLeistungsverzeichnis = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenen2DStile = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenFreieTexte = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenMasskette = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenSymbole = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenModulOptionen = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenNeuZeichnen = new DevExpress.XtraBars.BarButtonItem();
            this.iLayerVektorOpimierung = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MANAGE_SYMBOLS = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CREATE = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LINIEN_ZEICHNEN = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_SYMBOL_KATALOG = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItem_SYMBOL_NAME = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItem_LINETYPE = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItem_LAYER = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox5 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItem_LINIENBREITE = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItem_STRICHLINIE_SEGMENLAENGE = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItem_STRICHLINIE_LUECKENLAENGE = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItem_OBJEKT_FARBE = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemColorPickEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.barButtonItem_LINIEN_AENDERN = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_OBJEKTDATEN_VON_OBJEKT = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LINIENDATEN_VON_LINIE = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ERZEUGE_PARALLELE = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_PARALLEL_DISTANZ = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barButtonItem_LINIEN_SETDATA = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ERZEUGE_FREIE_PARALLELE = new DevExpress.XtraBars.BarButtonItem();
            this.barListItem_DISPLAY_QUALITY = new DevExpress.XtraBars.BarListItem();
            this.barEditItem_DISPLAYQUALITY = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox6 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.but_TEST_REVOLVE = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenAnsichtenverwaltung = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_DELETEBYPOLYGON = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenZoomNull = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TEST_ZOOM = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenMakros = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenSchichten = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenAZ = new DevExpress.XtraBars.BarButtonItem();
            this.but_Toolbar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOkstra = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TEST_DWGDXF = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemProjektSpeichern = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MXLImport = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenCodes = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_WITHOUTTEXT = new DevExpress.XtraBars.BarCheckItem();
            this.BasisEbenen3DStile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SYMBOLEIMPORTIEREN = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuSymboleImportieren = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOkstraImport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemManagaVolumeObjects = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenBIMKoordinaten = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenProjektKoordinaten = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenBestellmenge = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenKontrollschnitt = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenGlobalÄndern = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemMaterialSichtbarkeit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxMaterialFilter = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.BasisEbenenMaterialÜberAuswahl = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDGMMaschinensteuerung = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAllMaterials = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHideAllMaterials = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenVolumen = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenBaustoffe = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenAttribute = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenBauteiltypen = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenAdressen = new DevExpress.XtraBars.BarButtonItem();
            this.BasisEbenenModell3DSymbole = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLVAktualisieren = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPlans3D = new DevExpress.XtraBars.BarButtonItem();
            this.BasisRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupSpeichern = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BasisEbenenGroupLV = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BasisEbenenGroupAttributeStile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupVerwaltung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BasisEbenenGroupAendern = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BasisEbenenGroupKonstruktion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAnsichtAnzeige = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BauabschnitteGroupTest = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BauabschnitteGroupFunktionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BasisEbenenGroupMakros = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BasisEbenenGroupModell = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BasisEbenenGroupKoordinaten = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BasisEbenenGroupEinstellungen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BasisEbenenGroupPolier = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemComboBox4 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemColorPickEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.repositoryItemComboBox7 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.BasisEbenenGroupAnsicht = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.dropDownPunktkonstruktionen = new DevExpress.XtraBars.PopupMenu(this.components);
            this.dropDownMenuImportieren = new DevExpress.XtraBars.PopupMenu(this.components);
            this.iPunktgruppeImportieren = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.pageGroupOrder = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ButBoqStyleCode = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlBasisEbenen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSymboleImportieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxMaterialFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownPunktkonstruktionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownMenuImportieren)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControlBasisEbenen
            // 
            this.ribbonControlBasisEbenen.ApplicationButtonText = null;
            this.ribbonControlBasisEbenen.ButtonGroupsLayout = DevExpress.XtraBars.ButtonGroupsLayout.TwoRows;
            this.ribbonControlBasisEbenen.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Orange;
            this.ribbonControlBasisEbenen.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(39, 45, 39, 45);
            this.ribbonControlBasisEbenen.ExpandCollapseItem.Id = 0;
            this.ribbonControlBasisEbenen.Font = new System.Drawing.Font("Tahoma", 7.8F);
            this.ribbonControlBasisEbenen.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControlBasisEbenen.ExpandCollapseItem,
            this.iPunktgruppeLoeschen,
            this.iLayerZurücksetzen,
            this.iLayerVerwalten,
            this.iLayerVerschieben,
            this.iLayerDrehen,
            this.iLayerSkalieren,
            this.BasisEbenenEinpassen,
            this.BasisEbenenSkalieren,
            this.iLayerMasstab,
            this.BasisEbenenLeistungsverzeichnis,
            this.BasisEbenen2DStile,
            this.BasisEbenenFreieTexte,
            this.BasisEbenenMasskette,
            this.BasisEbenenSymbole,
            this.BasisEbenenModulOptionen,
            this.BasisEbenenNeuZeichnen,
            this.iLayerVektorOpimierung,
            this.barButtonItem_MANAGE_SYMBOLS,
            this.barButtonItem_CREATE,
            this.barButtonItem_LINIEN_ZEICHNEN,
            this.barEditItem_SYMBOL_KATALOG,
            this.barEditItem_SYMBOL_NAME,
            this.barEditItem_LINETYPE,
            this.barEditItem_LAYER,
            this.barEditItem_LINIENBREITE,
            this.barEditItem_STRICHLINIE_SEGMENLAENGE,
            this.barEditItem_STRICHLINIE_LUECKENLAENGE,
            this.barEditItem_OBJEKT_FARBE,
            this.barButtonItem_LINIEN_AENDERN,
            this.barButtonItem_OBJEKTDATEN_VON_OBJEKT,
            this.barButtonItem_LINIENDATEN_VON_LINIE,
            this.barButtonItem_ERZEUGE_PARALLELE,
            this.barEditItem_PARALLEL_DISTANZ,
            this.barButtonItem_LINIEN_SETDATA,
            this.barButtonItem_ERZEUGE_FREIE_PARALLELE,
            this.barListItem_DISPLAY_QUALITY,
            this.barEditItem_DISPLAYQUALITY,
            this.but_TEST_REVOLVE,
            this.BasisEbenenAnsichtenverwaltung,
            this.barButtonItem_DELETEBYPOLYGON,
            this.BasisEbenenZoomNull,
            this.barButtonItem_TEST_ZOOM,
            this.BasisEbenenMakros,
            this.BasisEbenenSchichten,
            this.BasisEbenenAZ,
            this.but_Toolbar,
            this.barButtonItemOkstra,
            this.barButtonItem_TEST_DWGDXF,
            this.barButtonItemProjektSpeichern,
            this.barButtonItem_MXLImport,
            this.BasisEbenenCodes,
            this.barCheckItem_WITHOUTTEXT,
            this.BasisEbenen3DStile,
            this.barButtonItem_SYMBOLEIMPORTIEREN,
            this.barButtonItemOkstraImport,
            this.barButtonItemManagaVolumeObjects,
            this.barButtonItem1,
            this.BasisEbenenBIMKoordinaten,
            this.BasisEbenenProjektKoordinaten,
            this.BasisEbenenBestellmenge,
            this.BasisEbenenKontrollschnitt,
            this.BasisEbenenGlobalÄndern,
            this.barEditItemMaterialSichtbarkeit,
            this.BasisEbenenMaterialÜberAuswahl,
            this.barButtonItemDGMMaschinensteuerung,
            this.barButtonItemAllMaterials,
            this.barButtonItemHideAllMaterials,
            this.BasisEbenenVolumen,
            this.BasisEbenenBaustoffe,
            this.BasisEbenenAttribute,
            this.BasisEbenenBauteiltypen,
            this.BasisEbenenAdressen,
            this.BasisEbenenModell3DSymbole,
            this.barButtonItemLVAktualisieren,
            this.barButtonItemPlans3D,
            this.ButBoqStyleCode});
            this.ribbonControlBasisEbenen.Location = new System.Drawing.Point(0, 0);
            this.ribbonControlBasisEbenen.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.ribbonControlBasisEbenen.MaxItemId = 36;
            this.ribbonControlBasisEbenen.Name = "ribbonControlBasisEbenen";
            this.ribbonControlBasisEbenen.OptionsMenuMinWidth = 495;
            this.ribbonControlBasisEbenen.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.BasisRibbonPage});
            this.ribbonControlBasisEbenen.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2,
            this.repositoryItemComboBox3,
            this.repositoryItemComboBox4,
            this.repositoryItemComboBox5,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3,
            this.repositoryItemColorPickEdit1,
            this.repositoryItemColorPickEdit2,
            this.repositoryItemColorEdit1,
            this.repositoryItemTextEdit4,
            this.repositoryItemComboBox6,
            this.repositoryItemComboBoxMaterialFilter,
            this.repositoryItemComboBox7});
            this.ribbonControlBasisEbenen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2016;
            this.ribbonControlBasisEbenen.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            this.ribbonControlBasisEbenen.Size = new System.Drawing.Size(1938, 150);
            // 
            // iPunktgruppeLoeschen
            // 
            this.iPunktgruppeLoeschen.Caption = "Punktgruppen löschen";
            this.iPunktgruppeLoeschen.Description = "Neue Punkte erzeugen";
            this.iPunktgruppeLoeschen.Hint = "Neue Punkte erzeugen nach verschidenen Möglichkeiten allgemein";
            this.iPunktgruppeLoeschen.Id = 2;
            this.iPunktgruppeLoeschen.Name = "iPunktgruppeLoeschen";
            // 
            // iLayerZurücksetzen
            // 
            this.iLayerZurücksetzen.Caption = "Benutzereigenschaften für Ebenen zurücksetzen";
            this.iLayerZurücksetzen.Id = 20;
            this.iLayerZurücksetzen.Name = "iLayerZurücksetzen";
            this.iLayerZurücksetzen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iLayerZurücksetzen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayerZurücksetzen_ItemClick);
            // 
            // iLayerVerwalten
            // 
            this.iLayerVerwalten.Caption = "Einstellungen Ebenen";
            this.iLayerVerwalten.Id = 22;
            this.iLayerVerwalten.Name = "iLayerVerwalten";
            this.iLayerVerwalten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayerVerwalten_ItemClick);
            // 
            // iLayerVerschieben
            // 
            this.iLayerVerschieben.Caption = 123788.GetLocalizedString();
            this.iLayerVerschieben.Id = 87;
            this.iLayerVerschieben.Name = "iLayerVerschieben";
            this.iLayerVerschieben.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayerVerschieben_ItemClick);
            // 
            // iLayerDrehen
            // 
            this.iLayerDrehen.Caption = "Drehen";
            this.iLayerDrehen.Id = 88;
            this.iLayerDrehen.Name = "iLayerDrehen";
            this.iLayerDrehen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayerDrehen_ItemClick);
            // 
            // iLayerSkalieren
            // 
            this.iLayerSkalieren.Caption = 154525.GetLocalizedString();
            this.iLayerSkalieren.Id = 89;
            this.iLayerSkalieren.Name = "iLayerSkalieren";
            this.iLayerSkalieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayerSkalieren_ItemClick);
            // 
            // BasisEbenenEinpassen
            // 
            this.BasisEbenenEinpassen.Caption = "Einpassen";
            this.BasisEbenenEinpassen.Id = 90;
            this.BasisEbenenEinpassen.Name = "BasisEbenenEinpassen";
            this.BasisEbenenEinpassen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayerEinpassen_ItemClick);
            // 
            // BasisEbenenSkalieren
            // 
            this.BasisEbenenSkalieren.Caption = 154525.GetLocalizedString();
            this.BasisEbenenSkalieren.Id = 91;
            this.BasisEbenenSkalieren.Name = "BasisEbenenSkalieren";
            this.BasisEbenenSkalieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayerSkalierenAssist_ItemClick);
            // 
            // iLayerMasstab
            // 
            this.iLayerMasstab.Caption = "Maßstab";
            this.iLayerMasstab.Id = 92;
            this.iLayerMasstab.Name = "iLayerMasstab";
            this.iLayerMasstab.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iLayerMasstab.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iLayerMasstab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayerMasstab_ItemClick);
            // 
            // BasisEbenenLeistungsverzeichnis
            // 
            this.BasisEbenenLeistungsverzeichnis.Caption = 5995.GetLocalizedString();
            this.BasisEbenenLeistungsverzeichnis.Id = 95;
            this.BasisEbenenLeistungsverzeichnis.Name = "BasisEbenenLeistungsverzeichnis";
            this.BasisEbenenLeistungsverzeichnis.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BasisEbenenLeistungsverzeichnis.SearchTags = "LV ";
            this.BasisEbenenLeistungsverzeichnis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayerLV_ItemClick);
            // 
            // BasisEbenen2DStile
            // 
            this.BasisEbenen2DStile.Caption = 161152.GetLocalizedString();
            this.BasisEbenen2DStile.Id = 96;
            this.BasisEbenen2DStile.Name = "BasisEbenen2DStile";
            this.BasisEbenen2DStile.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.BasisEbenen2DStile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayerStyles_ItemClick);
            // 
            // BasisEbenenFreieTexte
            // 
            this.BasisEbenenFreieTexte.Caption = "Freie Texte";
            this.BasisEbenenFreieTexte.Id = 97;
            this.BasisEbenenFreieTexte.Name = "BasisEbenenFreieTexte";
            this.BasisEbenenFreieTexte.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_KonstruktionFreieTexte_ItemClick);
            // 
            // BasisEbenenMasskette
            // 
            this.BasisEbenenMasskette.Caption = "Messkette";
            this.BasisEbenenMasskette.Id = 98;
            this.BasisEbenenMasskette.Name = "BasisEbenenMasskette";
            this.BasisEbenenMasskette.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_KonstruktionBemassungen_ItemClick);
            // 
            // BasisEbenenSymbole
            // 
            this.BasisEbenenSymbole.Caption = "Symbole";
            this.BasisEbenenSymbole.Id = 99;
            this.BasisEbenenSymbole.Name = "BasisEbenenSymbole";
            this.BasisEbenenSymbole.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_KonstruktionSymbole_ItemClick);
            // 
            // BasisEbenenModulOptionen
            // 
            this.BasisEbenenModulOptionen.Caption = "Tabellen-Layout";
            this.BasisEbenenModulOptionen.Id = 100;
            this.BasisEbenenModulOptionen.Name = "BasisEbenenModulOptionen";
            this.BasisEbenenModulOptionen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BasisEbenenModulOptionen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iModuleOptions_ItemClick);
            // 
            // BasisEbenenNeuZeichnen
            // 
            this.BasisEbenenNeuZeichnen.Caption = "Neuzeichnen";
            this.BasisEbenenNeuZeichnen.Id = 103;
            this.BasisEbenenNeuZeichnen.Name = "BasisEbenenNeuZeichnen";
            this.BasisEbenenNeuZeichnen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.BasisEbenenNeuZeichnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_REDRAWALL_ItemClick);
            // 
            // iLayerVektorOpimierung
            // 
            this.iLayerVektorOpimierung.Caption = "Vektoren optimieren";
            this.iLayerVektorOpimierung.Id = 126;
            this.iLayerVektorOpimierung.Name = "iLayerVektorOpimierung";
            this.iLayerVektorOpimierung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayerVektorOpimierung_ItemClick);
            // 
            // barButtonItem_MANAGE_SYMBOLS
            // 
            this.barButtonItem_MANAGE_SYMBOLS.Caption = 161586.GetLocalizedString();
            this.barButtonItem_MANAGE_SYMBOLS.Id = 127;
            this.barButtonItem_MANAGE_SYMBOLS.Name = "barButtonItem_MANAGE_SYMBOLS";
            // 
            // barButtonItem_CREATE
            // 
            this.barButtonItem_CREATE.Caption = "Zeichnen";
            this.barButtonItem_CREATE.Id = 128;
            this.barButtonItem_CREATE.Name = "barButtonItem_CREATE";
            // 
            // barButtonItem_LINIEN_ZEICHNEN
            // 
            this.barButtonItem_LINIEN_ZEICHNEN.Caption = "Konstruktionen";
            this.barButtonItem_LINIEN_ZEICHNEN.Id = 129;
            this.barButtonItem_LINIEN_ZEICHNEN.Name = "barButtonItem_LINIEN_ZEICHNEN";
            // 
            // barEditItem_SYMBOL_KATALOG
            // 
            this.barEditItem_SYMBOL_KATALOG.Caption = "Symbol-Kollektion";
            this.barEditItem_SYMBOL_KATALOG.Edit = this.repositoryItemComboBox1;
            this.barEditItem_SYMBOL_KATALOG.EditWidth = 100;
            this.barEditItem_SYMBOL_KATALOG.Id = 130;
            this.barEditItem_SYMBOL_KATALOG.Name = "barEditItem_SYMBOL_KATALOG";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditItem_SYMBOL_NAME
            // 
            this.barEditItem_SYMBOL_NAME.Caption = "Symbol";
            this.barEditItem_SYMBOL_NAME.Edit = this.repositoryItemComboBox2;
            this.barEditItem_SYMBOL_NAME.EditWidth = 100;
            this.barEditItem_SYMBOL_NAME.Id = 131;
            this.barEditItem_SYMBOL_NAME.Name = "barEditItem_SYMBOL_NAME";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditItem_LINETYPE
            // 
            this.barEditItem_LINETYPE.Caption = "Linientyp";
            this.barEditItem_LINETYPE.Edit = this.repositoryItemComboBox3;
            this.barEditItem_LINETYPE.EditWidth = 90;
            this.barEditItem_LINETYPE.Id = 132;
            this.barEditItem_LINETYPE.Name = "barEditItem_LINETYPE";
            // 
            // repositoryItemComboBox3
            // 
            this.repositoryItemComboBox3.AutoHeight = false;
            this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            // 
            // barEditItem_LAYER
            // 
            this.barEditItem_LAYER.Caption = "Ebene";
            this.barEditItem_LAYER.Edit = this.repositoryItemComboBox5;
            this.barEditItem_LAYER.EditWidth = 90;
            this.barEditItem_LAYER.Enabled = false;
            this.barEditItem_LAYER.Id = 134;
            this.barEditItem_LAYER.Name = "barEditItem_LAYER";
            // 
            // repositoryItemComboBox5
            // 
            this.repositoryItemComboBox5.AutoHeight = false;
            this.repositoryItemComboBox5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox5.Name = "repositoryItemComboBox5";
            // 
            // barEditItem_LINIENBREITE
            // 
            this.barEditItem_LINIENBREITE.Caption = "Linienbreite";
            this.barEditItem_LINIENBREITE.Edit = this.repositoryItemTextEdit1;
            this.barEditItem_LINIENBREITE.EditWidth = 70;
            this.barEditItem_LINIENBREITE.Id = 135;
            this.barEditItem_LINIENBREITE.Name = "barEditItem_LINIENBREITE";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barEditItem_STRICHLINIE_SEGMENLAENGE
            // 
            this.barEditItem_STRICHLINIE_SEGMENLAENGE.Caption = "Segment";
            this.barEditItem_STRICHLINIE_SEGMENLAENGE.Edit = this.repositoryItemTextEdit2;
            this.barEditItem_STRICHLINIE_SEGMENLAENGE.EditWidth = 70;
            this.barEditItem_STRICHLINIE_SEGMENLAENGE.Id = 136;
            this.barEditItem_STRICHLINIE_SEGMENLAENGE.Name = "barEditItem_STRICHLINIE_SEGMENLAENGE";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // barEditItem_STRICHLINIE_LUECKENLAENGE
            // 
            this.barEditItem_STRICHLINIE_LUECKENLAENGE.Caption = "Lücke";
            this.barEditItem_STRICHLINIE_LUECKENLAENGE.Edit = this.repositoryItemTextEdit3;
            this.barEditItem_STRICHLINIE_LUECKENLAENGE.EditWidth = 70;
            this.barEditItem_STRICHLINIE_LUECKENLAENGE.Id = 137;
            this.barEditItem_STRICHLINIE_LUECKENLAENGE.Name = "barEditItem_STRICHLINIE_LUECKENLAENGE";
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // barEditItem_OBJEKT_FARBE
            // 
            this.barEditItem_OBJEKT_FARBE.Caption = "Farbe";
            this.barEditItem_OBJEKT_FARBE.Edit = this.repositoryItemColorPickEdit2;
            this.barEditItem_OBJEKT_FARBE.EditWidth = 90;
            this.barEditItem_OBJEKT_FARBE.Id = 139;
            this.barEditItem_OBJEKT_FARBE.Name = "barEditItem_OBJEKT_FARBE";
            // 
            // repositoryItemColorPickEdit2
            // 
            this.repositoryItemColorPickEdit2.AutoHeight = false;
            this.repositoryItemColorPickEdit2.AutomaticColor = System.Drawing.Color.Black;
            this.repositoryItemColorPickEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorPickEdit2.Name = "repositoryItemColorPickEdit2";
            // 
            // barButtonItem_LINIEN_AENDERN
            // 
            this.barButtonItem_LINIEN_AENDERN.Caption = 31958.GetLocalizedString();
            this.barButtonItem_LINIEN_AENDERN.Id = 141;
            this.barButtonItem_LINIEN_AENDERN.Name = "barButtonItem_LINIEN_AENDERN";
            // 
            // barButtonItem_OBJEKTDATEN_VON_OBJEKT
            // 
            this.barButtonItem_OBJEKTDATEN_VON_OBJEKT.Caption = "Objekt selektieren";
            this.barButtonItem_OBJEKTDATEN_VON_OBJEKT.Id = 142;
            this.barButtonItem_OBJEKTDATEN_VON_OBJEKT.Name = "barButtonItem_OBJEKTDATEN_VON_OBJEKT";
            // 
            // barButtonItem_LINIENDATEN_VON_LINIE
            // 
            this.barButtonItem_LINIENDATEN_VON_LINIE.Caption = "Objekt selektieren";
            this.barButtonItem_LINIENDATEN_VON_LINIE.Id = 143;
            this.barButtonItem_LINIENDATEN_VON_LINIE.Name = "barButtonItem_LINIENDATEN_VON_LINIE";
            // 
            // barButtonItem_ERZEUGE_PARALLELE
            // 
            this.barButtonItem_ERZEUGE_PARALLELE.Caption = "Parallele";
            this.barButtonItem_ERZEUGE_PARALLELE.Id = 145;
            this.barButtonItem_ERZEUGE_PARALLELE.Name = "barButtonItem_ERZEUGE_PARALLELE";
            // 
            // barEditItem_PARALLEL_DISTANZ
            // 
            this.barEditItem_PARALLEL_DISTANZ.Caption = "Distanz";
            this.barEditItem_PARALLEL_DISTANZ.Edit = this.repositoryItemTextEdit4;
            this.barEditItem_PARALLEL_DISTANZ.Id = 146;
            this.barEditItem_PARALLEL_DISTANZ.Name = "barEditItem_PARALLEL_DISTANZ";
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.AutoHeight = false;
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // barButtonItem_LINIEN_SETDATA
            // 
            this.barButtonItem_LINIEN_SETDATA.Caption = "Style übernehmen";
            this.barButtonItem_LINIEN_SETDATA.Id = 147;
            this.barButtonItem_LINIEN_SETDATA.Name = "barButtonItem_LINIEN_SETDATA";
            // 
            // barButtonItem_ERZEUGE_FREIE_PARALLELE
            // 
            this.barButtonItem_ERZEUGE_FREIE_PARALLELE.Caption = "Freie Parallele";
            this.barButtonItem_ERZEUGE_FREIE_PARALLELE.Id = 148;
            this.barButtonItem_ERZEUGE_FREIE_PARALLELE.Name = "barButtonItem_ERZEUGE_FREIE_PARALLELE";
            // 
            // barListItem_DISPLAY_QUALITY
            // 
            this.barListItem_DISPLAY_QUALITY.Caption = "Darstellungsqualität";
            this.barListItem_DISPLAY_QUALITY.Id = 157;
            this.barListItem_DISPLAY_QUALITY.Name = "barListItem_DISPLAY_QUALITY";
            this.barListItem_DISPLAY_QUALITY.Strings.AddRange(new string[] {
            "Hoch",
            "Schlecht"});
            // 
            // barEditItem_DISPLAYQUALITY
            // 
            this.barEditItem_DISPLAYQUALITY.Edit = this.repositoryItemComboBox6;
            this.barEditItem_DISPLAYQUALITY.EditWidth = 130;
            this.barEditItem_DISPLAYQUALITY.Id = 168;
            this.barEditItem_DISPLAYQUALITY.Name = "barEditItem_DISPLAYQUALITY";
            this.barEditItem_DISPLAYQUALITY.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barEditItem_DISPLAYQUALITY.EditValueChanged += new System.EventHandler(this.barEditItem_DISPLAYQUALITY_EditValueChanged);
            // 
            // repositoryItemComboBox6
            // 
            this.repositoryItemComboBox6.AutoComplete = false;
            this.repositoryItemComboBox6.AutoHeight = false;
            this.repositoryItemComboBox6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox6.Name = "repositoryItemComboBox6";
            this.repositoryItemComboBox6.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // but_TEST_REVOLVE
            // 
            this.but_TEST_REVOLVE.Caption = "Revolve";
            this.but_TEST_REVOLVE.Id = 171;
            this.but_TEST_REVOLVE.Name = "but_TEST_REVOLVE";
            this.but_TEST_REVOLVE.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.but_TEST_REVOLVE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_TEST_REVOLVE_ItemClick);
            // 
            // BasisEbenenAnsichtenverwaltung
            // 
            this.BasisEbenenAnsichtenverwaltung.Caption = "Ansichtenverwaltung";
            this.BasisEbenenAnsichtenverwaltung.Id = 172;
            this.BasisEbenenAnsichtenverwaltung.Name = "BasisEbenenAnsichtenverwaltung";
            this.BasisEbenenAnsichtenverwaltung.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.BasisEbenenAnsichtenverwaltung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Ansichtenverwaltung_ItemClick);
            // 
            // barButtonItem_DELETEBYPOLYGON
            // 
            this.barButtonItem_DELETEBYPOLYGON.Caption = "Löschen mit Polygon";
            this.barButtonItem_DELETEBYPOLYGON.Id = 175;
            this.barButtonItem_DELETEBYPOLYGON.Name = "barButtonItem_DELETEBYPOLYGON";
            this.barButtonItem_DELETEBYPOLYGON.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_DELETEBYPOLYGON.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DELETEBYPOLYGON_ItemClick);
            // 
            // BasisEbenenZoomNull
            // 
            this.BasisEbenenZoomNull.Caption = "Zoom Auswahl";
            this.BasisEbenenZoomNull.Id = 180;
            this.BasisEbenenZoomNull.Name = "BasisEbenenZoomNull";
            this.BasisEbenenZoomNull.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.BasisEbenenZoomNull.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ZOOM_TO_NULL_ItemClick);
            // 
            // barButtonItem_TEST_ZOOM
            // 
            this.barButtonItem_TEST_ZOOM.Caption = "Ganze Zeichnung";
            this.barButtonItem_TEST_ZOOM.Id = 183;
            this.barButtonItem_TEST_ZOOM.Name = "barButtonItem_TEST_ZOOM";
            this.barButtonItem_TEST_ZOOM.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_TEST_ZOOM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TEST_ZOOM_ItemClick);
            // 
            // BasisEbenenMakros
            // 
            this.BasisEbenenMakros.Caption = "Bordsteine";
            this.BasisEbenenMakros.Id = 186;
            this.BasisEbenenMakros.Name = "BasisEbenenMakros";
            this.BasisEbenenMakros.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.BasisEbenenMakros.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_BORDSTEINMAKROS_ItemClick);
            // 
            // BasisEbenenSchichten
            // 
            this.BasisEbenenSchichten.Caption = "Schichten";
            this.BasisEbenenSchichten.Id = 190;
            this.BasisEbenenSchichten.Name = "BasisEbenenSchichten";
            this.BasisEbenenSchichten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.BasisEbenenSchichten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_OBERFLAECHENMAKROS_ItemClick);
            // 
            // BasisEbenenAZ
            // 
            this.BasisEbenenAZ.Caption = "Abrechnungszeiträume";
            this.BasisEbenenAZ.Id = 191;
            this.BasisEbenenAZ.Name = "BasisEbenenAZ";
            this.BasisEbenenAZ.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.BasisEbenenAZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayerAZ_ItemClick);
            // 
            // but_Toolbar
            // 
            this.but_Toolbar.Caption = "Anpassen";
            this.but_Toolbar.Id = 197;
            this.but_Toolbar.Name = "but_Toolbar";
            this.but_Toolbar.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_Toolbar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.but_Toolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_Toolbar_ItemClick);
            // 
            // barButtonItemOkstra
            // 
            this.barButtonItemOkstra.Caption = "Export Okstra";
            this.barButtonItemOkstra.Id = 199;
            this.barButtonItemOkstra.Name = "barButtonItemOkstra";
            this.barButtonItemOkstra.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOkstra_ItemClick);
            // 
            // barButtonItem_TEST_DWGDXF
            // 
            this.barButtonItem_TEST_DWGDXF.Caption = "Test OdaNative DLL";
            this.barButtonItem_TEST_DWGDXF.Id = 204;
            this.barButtonItem_TEST_DWGDXF.Name = "barButtonItem_TEST_DWGDXF";
            this.barButtonItem_TEST_DWGDXF.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_TEST_DWGDXF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TEST_DWGDXF_ItemClick);
            // 
            // barButtonItemProjektSpeichern
            // 
            this.barButtonItemProjektSpeichern.Caption = "Speichern";
            this.barButtonItemProjektSpeichern.Id = 1;
            this.barButtonItemProjektSpeichern.ItemAppearance.Normal.Options.UseFont = true;
            this.barButtonItemProjektSpeichern.Name = "barButtonItemProjektSpeichern";
            this.barButtonItemProjektSpeichern.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemProjektSpeichern.SearchTags = "Speichern";
            toolTipTitleItem21.Text = "Speichern";
            toolTipItem27.LeftIndent = 6;
            toolTipItem27.Text = "Projekt, einschließlich aller geladenen Module, abspeichern";
            superToolTip19.Items.Add(toolTipTitleItem21);
            superToolTip19.Items.Add(toolTipSeparatorItem3);
            superToolTip19.Items.Add(toolTipItem27);
            this.barButtonItemProjektSpeichern.SuperTip = superToolTip19;
            this.barButtonItemProjektSpeichern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemProjektSpeichern_ItemClick);
            // 
            // barButtonItem_MXLImport
            // 
            this.barButtonItem_MXLImport.Caption = "MXL-Datei öffnen";
            this.barButtonItem_MXLImport.Id = 4;
            this.barButtonItem_MXLImport.Name = "barButtonItem_MXLImport";
            // 
            // BasisEbenenCodes
            // 
            this.BasisEbenenCodes.Caption = "Codes";
            this.BasisEbenenCodes.Id = 6;
            this.BasisEbenenCodes.Name = "BasisEbenenCodes";
            this.BasisEbenenCodes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PositionsCodeMakros_ItemClick);
            // 
            // barCheckItem_WITHOUTTEXT
            // 
            this.barCheckItem_WITHOUTTEXT.Caption = "ohne Text";
            this.barCheckItem_WITHOUTTEXT.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.barCheckItem_WITHOUTTEXT.Id = 35;
            this.barCheckItem_WITHOUTTEXT.Name = "barCheckItem_WITHOUTTEXT";
            this.barCheckItem_WITHOUTTEXT.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // BasisEbenen3DStile
            // 
            this.BasisEbenen3DStile.Caption = "3D Stile";
            this.BasisEbenen3DStile.Id = 34;
            this.BasisEbenen3DStile.Name = "BasisEbenen3DStile";
            this.BasisEbenen3DStile.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.BasisEbenen3DStile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayerMaterial_ItemClick);
            // 
            // barButtonItem_SYMBOLEIMPORTIEREN
            // 
            this.barButtonItem_SYMBOLEIMPORTIEREN.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem_SYMBOLEIMPORTIEREN.Caption = "Symbol importieren";
            this.barButtonItem_SYMBOLEIMPORTIEREN.DropDownControl = this.popupMenuSymboleImportieren;
            this.barButtonItem_SYMBOLEIMPORTIEREN.Id = 30;
            this.barButtonItem_SYMBOLEIMPORTIEREN.Name = "barButtonItem_SYMBOLEIMPORTIEREN";
            toolTipTitleItem22.Text = 161586.GetLocalizedString();
            toolTipItem28.LeftIndent = 6;
            toolTipItem28.Text = "Katalog von Baumaschinen und Geräten erstellen und verwalten";
            superToolTip20.Items.Add(toolTipTitleItem22);
            superToolTip20.Items.Add(toolTipItem28);
            this.barButtonItem_SYMBOLEIMPORTIEREN.SuperTip = superToolTip20;
            // 
            // popupMenuSymboleImportieren
            // 
            this.popupMenuSymboleImportieren.ItemLinks.Add(this.barButtonItem1);
            this.popupMenuSymboleImportieren.Name = "popupMenuSymboleImportieren";
            this.popupMenuSymboleImportieren.Ribbon = this.ribbonControlBasisEbenen;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 11;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItemOkstraImport
            // 
            this.barButtonItemOkstraImport.Caption = 165310.GetLocalizedString();
            this.barButtonItemOkstraImport.Id = 42;
            this.barButtonItemOkstraImport.Name = "barButtonItemOkstraImport";
            this.barButtonItemOkstraImport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemOkstraImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOkstraImport_ItemClick);
            // 
            // barButtonItemManagaVolumeObjects
            // 
            this.barButtonItemManagaVolumeObjects.Caption = 160764.GetLocalizedString();
            this.barButtonItemManagaVolumeObjects.Id = 10;
            this.barButtonItemManagaVolumeObjects.Name = "barButtonItemManagaVolumeObjects";
            // 
            // BasisEbenenBIMKoordinaten
            // 
            this.BasisEbenenBIMKoordinaten.Caption = 165453.GetLocalizedString();
            this.BasisEbenenBIMKoordinaten.Id = 12;
            this.BasisEbenenBIMKoordinaten.Name = "BasisEbenenBIMKoordinaten";
            this.BasisEbenenBIMKoordinaten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBIMKoordinaten_ItemClick);
            // 
            // BasisEbenenProjektKoordinaten
            // 
            this.BasisEbenenProjektKoordinaten.Caption = 10959.GetLocalizedString();
            this.BasisEbenenProjektKoordinaten.Id = 13;
            this.BasisEbenenProjektKoordinaten.Name = "BasisEbenenProjektKoordinaten";
            this.BasisEbenenProjektKoordinaten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemProjektKoordinaten_ItemClick);
            // 
            // BasisEbenenBestellmenge
            // 
            this.BasisEbenenBestellmenge.Caption = 165594.GetLocalizedString();
            this.BasisEbenenBestellmenge.Id = 14;
            this.BasisEbenenBestellmenge.Name = "BasisEbenenBestellmenge";
            this.BasisEbenenBestellmenge.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.BasisEbenenBestellmenge.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOrder_ItemClick);
            // 
            // BasisEbenenKontrollschnitt
            // 
            this.BasisEbenenKontrollschnitt.Caption = 165666.GetLocalizedString();
            this.BasisEbenenKontrollschnitt.Id = 15;
            this.BasisEbenenKontrollschnitt.Name = "BasisEbenenKontrollschnitt";
            this.BasisEbenenKontrollschnitt.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BasisEbenenKontrollschnitt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butCut_ItemClick);
            // 
            // BasisEbenenGlobalÄndern
            // 
            this.BasisEbenenGlobalÄndern.Caption = 158038.GetLocalizedString();
            this.BasisEbenenGlobalÄndern.Id = 17;
            this.BasisEbenenGlobalÄndern.Name = "BasisEbenenGlobalÄndern";
            this.BasisEbenenGlobalÄndern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGlobalChange_ItemClick);
            // 
            // barEditItemMaterialSichtbarkeit
            // 
            this.barEditItemMaterialSichtbarkeit.Caption = 165797.GetLocalizedString();
            this.barEditItemMaterialSichtbarkeit.Edit = this.repositoryItemComboBoxMaterialFilter;
            this.barEditItemMaterialSichtbarkeit.EditWidth = 120;
            this.barEditItemMaterialSichtbarkeit.Id = 18;
            this.barEditItemMaterialSichtbarkeit.Name = "barEditItemMaterialSichtbarkeit";
            this.barEditItemMaterialSichtbarkeit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // repositoryItemComboBoxMaterialFilter
            // 
            this.repositoryItemComboBoxMaterialFilter.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemComboBoxMaterialFilter.AutoHeight = false;
            this.repositoryItemComboBoxMaterialFilter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxMaterialFilter.Name = "repositoryItemComboBoxMaterialFilter";
            this.repositoryItemComboBoxMaterialFilter.NullText = 165962.GetLocalizedString();
            this.repositoryItemComboBoxMaterialFilter.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // BasisEbenenMaterialÜberAuswahl
            // 
            this.BasisEbenenMaterialÜberAuswahl.Caption = 165973.GetLocalizedString();
            this.BasisEbenenMaterialÜberAuswahl.Id = 19;
            this.BasisEbenenMaterialÜberAuswahl.Name = "BasisEbenenMaterialÜberAuswahl";
            this.BasisEbenenMaterialÜberAuswahl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMaterialÜberAuswahl_ItemClick);
            // 
            // barButtonItemDGMMaschinensteuerung
            // 
            this.barButtonItemDGMMaschinensteuerung.Caption = 166081.GetLocalizedString();
            this.barButtonItemDGMMaschinensteuerung.Id = 20;
            this.barButtonItemDGMMaschinensteuerung.Name = "barButtonItemDGMMaschinensteuerung";
            this.barButtonItemDGMMaschinensteuerung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDGMMaschinensteuerung_ItemClick);
            // 
            // barButtonItemAllMaterials
            // 
            this.barButtonItemAllMaterials.Caption = 166195.GetLocalizedString();
            this.barButtonItemAllMaterials.Id = 22;
            this.barButtonItemAllMaterials.Name = "barButtonItemAllMaterials";
            this.barButtonItemAllMaterials.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAllMaterials_ItemClick);
            // 
            // barButtonItemHideAllMaterials
            // 
            this.barButtonItemHideAllMaterials.Caption = 159148.GetLocalizedString();
            this.barButtonItemHideAllMaterials.Id = 23;
            this.barButtonItemHideAllMaterials.Name = "barButtonItemHideAllMaterials";
            this.barButtonItemHideAllMaterials.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHideAllMaterials_ItemClick);
            // 
            // BasisEbenenVolumen
            // 
            this.BasisEbenenVolumen.Caption = "Aushub-Volumen";
            this.BasisEbenenVolumen.Id = 24;
            this.BasisEbenenVolumen.Name = "BasisEbenenVolumen";
            this.BasisEbenenVolumen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.BasisEbenenVolumen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSimplifiedVolumeFilter_ItemClick);
            // 
            // BasisEbenenBaustoffe
            // 
            this.BasisEbenenBaustoffe.Caption = "Baustoffe";
            this.BasisEbenenBaustoffe.Id = 25;
            this.BasisEbenenBaustoffe.Name = "BasisEbenenBaustoffe";
            this.BasisEbenenBaustoffe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butConstrMaterial_ItemClick_1);
            // 
            // BasisEbenenAttribute
            // 
            this.BasisEbenenAttribute.Caption = "Attribute";
            this.BasisEbenenAttribute.Id = 26;
            this.BasisEbenenAttribute.Name = "BasisEbenenAttribute";
            this.BasisEbenenAttribute.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butAttribTemplates_ItemClick_1);
            // 
            // BasisEbenenBauteiltypen
            // 
            this.BasisEbenenBauteiltypen.Caption = "Bauteiltyp";
            this.BasisEbenenBauteiltypen.Id = 27;
            this.BasisEbenenBauteiltypen.Name = "BasisEbenenBauteiltypen";
            this.BasisEbenenBauteiltypen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BasisEbenenBauteiltypen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butComponentTypes_ItemClick_1);
            // 
            // BasisEbenenAdressen
            // 
            this.BasisEbenenAdressen.Caption = "Fremdfirmen";
            this.BasisEbenenAdressen.Id = 29;
            this.BasisEbenenAdressen.Name = "BasisEbenenAdressen";
            this.BasisEbenenAdressen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddress_ItemClick);
            // 
            // BasisEbenenModell3DSymbole
            // 
            this.BasisEbenenModell3DSymbole.Caption = "3D-Symbole";
            this.BasisEbenenModell3DSymbole.Id = 32;
            this.BasisEbenenModell3DSymbole.Name = "BasisEbenenModell3DSymbole";
            this.BasisEbenenModell3DSymbole.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.BasisEbenenModell3DSymbole.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3DSymbole_ItemClick);
            // 
            // barButtonItemLVAktualisieren
            // 
            this.barButtonItemLVAktualisieren.Caption = "Aktualisieren";
            this.barButtonItemLVAktualisieren.Id = 33;
            this.barButtonItemLVAktualisieren.Name = "barButtonItemLVAktualisieren";
            this.barButtonItemLVAktualisieren.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItemLVAktualisieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMatch_ItemClick);
            // 
            // barButtonItemPlans3D
            // 
            this.barButtonItemPlans3D.Caption = "Hintergrundpläne";
            this.barButtonItemPlans3D.Id = 34;
            this.barButtonItemPlans3D.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItemPlans3D.ImageOptions.SvgImage")));
            this.barButtonItemPlans3D.Name = "barButtonItemPlans3D";
            this.barButtonItemPlans3D.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.barButtonItemPlans3D.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPlans3D_ItemClick);
            // 
            // BasisRibbonPage
            // 
            this.BasisRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupSpeichern,
            this.BasisEbenenGroupLV,
            this.BasisEbenenGroupAttributeStile,
            this.ribbonPageGroupVerwaltung,
            this.BasisEbenenGroupAendern,
            this.BasisEbenenGroupKonstruktion,
            this.ribbonPageGroupAnsichtAnzeige,
            this.BauabschnitteGroupTest,
            this.BauabschnitteGroupFunktionen,
            this.BasisEbenenGroupMakros,
            this.BasisEbenenGroupModell,
            this.BasisEbenenGroupKoordinaten,
            this.BasisEbenenGroupEinstellungen,
            this.BasisEbenenGroupPolier});
            this.BasisRibbonPage.Name = "BasisRibbonPage";
            this.BasisRibbonPage.Text = "Sachdaten";
            // 
            // ribbonPageGroupSpeichern
            // 
            this.ribbonPageGroupSpeichern.AllowTextClipping = false;
            this.ribbonPageGroupSpeichern.ItemLinks.Add(this.barButtonItemProjektSpeichern);
            this.ribbonPageGroupSpeichern.Name = "ribbonPageGroupSpeichern";
            this.ribbonPageGroupSpeichern.Text = "Speichern";
            // 
            // BasisEbenenGroupLV
            // 
            this.BasisEbenenGroupLV.ItemLinks.Add(this.BasisEbenenLeistungsverzeichnis);
            this.BasisEbenenGroupLV.ItemLinks.Add(this.barButtonItemLVAktualisieren);
            this.BasisEbenenGroupLV.ItemLinks.Add(this.ButBoqStyleCode);
            this.BasisEbenenGroupLV.Name = "BasisEbenenGroupLV";
            this.BasisEbenenGroupLV.Text = 5995.GetLocalizedString();
            // 
            // BasisEbenenGroupAttributeStile
            // 
            this.BasisEbenenGroupAttributeStile.ItemLinks.Add(this.BasisEbenenBauteiltypen);
            this.BasisEbenenGroupAttributeStile.ItemLinks.Add(this.BasisEbenen3DStile);
            this.BasisEbenenGroupAttributeStile.ItemLinks.Add(this.BasisEbenen2DStile);
            this.BasisEbenenGroupAttributeStile.ItemLinks.Add(this.BasisEbenenAttribute);
            this.BasisEbenenGroupAttributeStile.ItemLinks.Add(this.BasisEbenenBaustoffe);
            this.BasisEbenenGroupAttributeStile.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            this.BasisEbenenGroupAttributeStile.Name = "BasisEbenenGroupAttributeStile";
            this.BasisEbenenGroupAttributeStile.Text = "Attribute && Stile";
            // 
            // ribbonPageGroupVerwaltung
            // 
            this.ribbonPageGroupVerwaltung.ItemLinks.Add(this.BasisEbenenAdressen);
            this.ribbonPageGroupVerwaltung.ItemLinks.Add(this.BasisEbenenAZ);
            this.ribbonPageGroupVerwaltung.ItemLinks.Add(this.BasisEbenenBestellmenge);
            this.ribbonPageGroupVerwaltung.Name = "ribbonPageGroupVerwaltung";
            this.ribbonPageGroupVerwaltung.Text = "Verwaltung";
            // 
            // BasisEbenenGroupAendern
            // 
            this.BasisEbenenGroupAendern.ItemLinks.Add(this.BasisEbenenGlobalÄndern);
            this.BasisEbenenGroupAendern.ItemLinks.Add(this.BasisEbenenEinpassen);
            this.BasisEbenenGroupAendern.ItemLinks.Add(this.BasisEbenenSkalieren);
            this.BasisEbenenGroupAendern.ItemLinks.Add(this.iLayerMasstab);
            this.BasisEbenenGroupAendern.Name = "BasisEbenenGroupAendern";
            this.BasisEbenenGroupAendern.Text = 31958.GetLocalizedString();
            // 
            // BasisEbenenGroupKonstruktion
            // 
            this.BasisEbenenGroupKonstruktion.AllowTextClipping = false;
            this.BasisEbenenGroupKonstruktion.ItemLinks.Add(this.BasisEbenenFreieTexte);
            this.BasisEbenenGroupKonstruktion.ItemLinks.Add(this.BasisEbenenMasskette);
            this.BasisEbenenGroupKonstruktion.ItemLinks.Add(this.BasisEbenenSymbole);
            this.BasisEbenenGroupKonstruktion.Name = "BasisEbenenGroupKonstruktion";
            this.BasisEbenenGroupKonstruktion.Text = "Konstruktion";
            // 
            // ribbonPageGroupAnsichtAnzeige
            // 
            this.ribbonPageGroupAnsichtAnzeige.AllowTextClipping = false;
            this.ribbonPageGroupAnsichtAnzeige.ItemLinks.Add(this.BasisEbenenNeuZeichnen);
            this.ribbonPageGroupAnsichtAnzeige.ItemLinks.Add(this.BasisEbenenAnsichtenverwaltung);
            this.ribbonPageGroupAnsichtAnzeige.ItemLinks.Add(this.BasisEbenenZoomNull);
            this.ribbonPageGroupAnsichtAnzeige.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.ThreeRows;
            this.ribbonPageGroupAnsichtAnzeige.Name = "ribbonPageGroupAnsichtAnzeige";
            this.ribbonPageGroupAnsichtAnzeige.Text = "Ansicht";
            // 
            // BauabschnitteGroupTest
            // 
            this.BauabschnitteGroupTest.ItemLinks.Add(this.but_TEST_REVOLVE);
            this.BauabschnitteGroupTest.ItemLinks.Add(this.barButtonItem_TEST_ZOOM);
            this.BauabschnitteGroupTest.ItemLinks.Add(this.barButtonItem_TEST_DWGDXF);
            this.BauabschnitteGroupTest.Name = "BauabschnitteGroupTest";
            this.BauabschnitteGroupTest.Text = "Test";
            this.BauabschnitteGroupTest.Visible = false;
            // 
            // BauabschnitteGroupFunktionen
            // 
            this.BauabschnitteGroupFunktionen.ItemLinks.Add(this.barButtonItem_DELETEBYPOLYGON);
            this.BauabschnitteGroupFunktionen.Name = "BauabschnitteGroupFunktionen";
            this.BauabschnitteGroupFunktionen.Text = "Funktionen";
            // 
            // BasisEbenenGroupMakros
            // 
            this.BasisEbenenGroupMakros.ItemLinks.Add(this.BasisEbenenCodes);
            this.BasisEbenenGroupMakros.ItemLinks.Add(this.BasisEbenenSchichten);
            this.BasisEbenenGroupMakros.ItemLinks.Add(this.BasisEbenenMakros);
            this.BasisEbenenGroupMakros.Name = "BasisEbenenGroupMakros";
            this.BasisEbenenGroupMakros.Text = "Makros";
            // 
            // BasisEbenenGroupModell
            // 
            this.BasisEbenenGroupModell.AllowTextClipping = false;
            this.BasisEbenenGroupModell.ItemLinks.Add(this.BasisEbenenVolumen);
            this.BasisEbenenGroupModell.ItemLinks.Add(this.BasisEbenenModell3DSymbole);
            this.BasisEbenenGroupModell.ItemLinks.Add(this.barButtonItemPlans3D);
            this.BasisEbenenGroupModell.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.ThreeRows;
            this.BasisEbenenGroupModell.Name = "BasisEbenenGroupModell";
            this.BasisEbenenGroupModell.Text = "3D-Modell";
            // 
            // BasisEbenenGroupKoordinaten
            // 
            this.BasisEbenenGroupKoordinaten.AllowTextClipping = false;
            this.BasisEbenenGroupKoordinaten.ItemLinks.Add(this.BasisEbenenBIMKoordinaten);
            this.BasisEbenenGroupKoordinaten.ItemLinks.Add(this.BasisEbenenProjektKoordinaten);
            this.BasisEbenenGroupKoordinaten.Name = "BasisEbenenGroupKoordinaten";
            this.BasisEbenenGroupKoordinaten.Text = "Koordinaten";
            // 
            // BasisEbenenGroupEinstellungen
            // 
            this.BasisEbenenGroupEinstellungen.AllowTextClipping = false;
            this.BasisEbenenGroupEinstellungen.ItemLinks.Add(this.but_Toolbar);
            this.BasisEbenenGroupEinstellungen.Name = "BasisEbenenGroupEinstellungen";
            this.BasisEbenenGroupEinstellungen.Text = "Einstellungen";
            // 
            // BasisEbenenGroupPolier
            // 
            this.BasisEbenenGroupPolier.ItemLinks.Add(this.barEditItemMaterialSichtbarkeit);
            this.BasisEbenenGroupPolier.ItemLinks.Add(this.BasisEbenenMaterialÜberAuswahl);
            this.BasisEbenenGroupPolier.ItemLinks.Add(this.barButtonItemDGMMaschinensteuerung);
            this.BasisEbenenGroupPolier.ItemLinks.Add(this.barButtonItemAllMaterials);
            this.BasisEbenenGroupPolier.ItemLinks.Add(this.barButtonItemHideAllMaterials);
            this.BasisEbenenGroupPolier.Name = "BasisEbenenGroupPolier";
            this.BasisEbenenGroupPolier.Text = "Polier";
            // 
            // repositoryItemComboBox4
            // 
            this.repositoryItemComboBox4.AutoHeight = false;
            this.repositoryItemComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox4.Name = "repositoryItemComboBox4";
            // 
            // repositoryItemColorPickEdit1
            // 
            this.repositoryItemColorPickEdit1.AutoHeight = false;
            this.repositoryItemColorPickEdit1.AutomaticColor = System.Drawing.Color.Black;
            this.repositoryItemColorPickEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorPickEdit1.Name = "repositoryItemColorPickEdit1";
            // 
            // repositoryItemColorEdit1
            // 
            this.repositoryItemColorEdit1.AutoHeight = false;
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            // 
            // repositoryItemComboBox7
            // 
            this.repositoryItemComboBox7.AutoHeight = false;
            this.repositoryItemComboBox7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox7.Name = "repositoryItemComboBox7";
            // 
            // BasisEbenenGroupAnsicht
            // 
            this.BasisEbenenGroupAnsicht.AllowTextClipping = false;
            this.BasisEbenenGroupAnsicht.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.BasisEbenenGroupAnsicht.ItemLinks.Add(this.BasisEbenenNeuZeichnen);
            this.BasisEbenenGroupAnsicht.ItemLinks.Add(this.BasisEbenenAnsichtenverwaltung);
            this.BasisEbenenGroupAnsicht.ItemLinks.Add(this.BasisEbenenZoomNull);
            this.BasisEbenenGroupAnsicht.ItemLinks.Add(this.barEditItem_DISPLAYQUALITY);
            this.BasisEbenenGroupAnsicht.Name = "BasisEbenenGroupAnsicht";
            this.BasisEbenenGroupAnsicht.Text = "Ansicht";
            // 
            // dropDownPunktkonstruktionen
            // 
            this.dropDownPunktkonstruktionen.Name = "dropDownPunktkonstruktionen";
            this.dropDownPunktkonstruktionen.Ribbon = this.ribbonControlBasisEbenen;
            // 
            // dropDownMenuImportieren
            // 
            this.dropDownMenuImportieren.Name = "dropDownMenuImportieren";
            this.dropDownMenuImportieren.Ribbon = this.ribbonControlBasisEbenen;
            // 
            // iPunktgruppeImportieren
            // 
            this.iPunktgruppeImportieren.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.iPunktgruppeImportieren.Caption = "Punktgruppen importieren";
            this.iPunktgruppeImportieren.Description = "Punktgruppen importieren in verschiedenen Formaten";
            this.iPunktgruppeImportieren.DropDownControl = this.dropDownMenuImportieren;
            this.iPunktgruppeImportieren.Hint = "Punktgruppen importieren in verschiedenen Formaten (Inpunkt, Wannsee, etc.)";
            this.iPunktgruppeImportieren.Id = 1;
            this.iPunktgruppeImportieren.Name = "iPunktgruppeImportieren";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "Punktkonstruktionen";
            // 
            // pageGroupOrder
            // 
            this.pageGroupOrder.ItemLinks.Add(this.BasisEbenenBestellmenge);
            this.pageGroupOrder.Name = "pageGroupOrder";
            this.pageGroupOrder.Text = "Bestellungen";
            // 
            // ButBoqStyleCode
            // 
            this.ButBoqStyleCode.Caption = "Styles und Codes verbinden";
            this.ButBoqStyleCode.Id = 35;
            this.ButBoqStyleCode.Name = "ButBoqStyleCode";
            this.ButBoqStyleCode.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.ButBoqStyleCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButBoqStyleCode_ItemClick);
            // 
            // xRibbonBasisEbenenverwaltung
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1938, 655);
            this.Controls.Add(this.ribbonControlBasisEbenen);
            this.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "xRibbonBasisEbenenverwaltung";
            this.Text = "xRibbonBasisEbenenverwaltung";
            this.Load += new System.EventHandler(this.xRibbonBasisEbenenverwaltung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlBasisEbenen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSymboleImportieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxMaterialFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorPickEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownPunktkonstruktionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownMenuImportieren)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer container; the popup menus are created with it, and it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarButtonItem iPunktgruppeLoeschen;
        private DevExpress.XtraBars.BarButtonItem iLayerZurücksetzen;
        private DevExpress.XtraBars.BarButtonItem iLayerVerwalten;
        /// <summary>
        /// Public, and the only ribbon on this form; the constructor passes it to the tooltip
        /// manager for tooltip setup.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonControl ribbonControlBasisEbenen;
        private DevExpress.XtraBars.PopupMenu dropDownPunktkonstruktionen;
        private DevExpress.XtraBars.PopupMenu dropDownMenuImportieren;
        private DevExpress.XtraBars.BarButtonItem iPunktgruppeImportieren;
        private DevExpress.XtraBars.BarButtonItem iLayerVerschieben;
        private DevExpress.XtraBars.BarButtonItem iLayerDrehen;
        private DevExpress.XtraBars.BarButtonItem iLayerSkalieren;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenEinpassen;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenSkalieren;
        private DevExpress.XtraBars.BarButtonItem iLayerMasstab;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenLeistungsverzeichnis;
        private DevExpress.XtraBars.BarButtonItem BasisEbenen2DStile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BasisEbenenGroupEinstellungen;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenFreieTexte;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenMasskette;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BasisEbenenGroupKonstruktion;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenSymbole;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenModulOptionen;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenNeuZeichnen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BasisEbenenGroupAnsicht;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BasisEbenenGroupAttributeStile;
        private DevExpress.XtraBars.BarButtonItem iLayerVektorOpimierung;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MANAGE_SYMBOLS;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_CREATE;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LINIEN_ZEICHNEN;
        private DevExpress.XtraBars.BarEditItem barEditItem_SYMBOL_KATALOG;
        private DevExpress.XtraBars.BarEditItem barEditItem_SYMBOL_NAME;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.BarEditItem barEditItem_LINETYPE;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
        private DevExpress.XtraBars.BarEditItem barEditItem_LAYER;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox5;
        private DevExpress.XtraBars.BarEditItem barEditItem_LINIENBREITE;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem_STRICHLINIE_SEGMENLAENGE;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarEditItem barEditItem_STRICHLINIE_LUECKENLAENGE;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem_OBJEKT_FARBE;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LINIEN_AENDERN;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_OBJEKTDATEN_VON_OBJEKT;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LINIENDATEN_VON_LINIE;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ERZEUGE_PARALLELE;
        private DevExpress.XtraBars.BarEditItem barEditItem_PARALLEL_DISTANZ;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_LINIEN_SETDATA;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ERZEUGE_FREIE_PARALLELE;
        private DevExpress.XtraBars.BarListItem barListItem_DISPLAY_QUALITY;
        private DevExpress.XtraBars.BarEditItem barEditItem_DISPLAYQUALITY;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BasisEbenenGroupAendern;
        private DevExpress.XtraBars.BarButtonItem but_TEST_REVOLVE;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BauabschnitteGroupTest;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenAnsichtenverwaltung;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_DELETEBYPOLYGON;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BauabschnitteGroupFunktionen;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenZoomNull;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_TEST_ZOOM;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenMakros;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenSchichten;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BasisEbenenGroupMakros;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenAZ;
        private DevExpress.XtraBars.BarButtonItem but_Toolbar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOkstra;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_TEST_DWGDXF;
        /// <summary>
        /// Public, holds every page group of the ribbon; the designer names it Sachdaten.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonPage BasisRibbonPage;
        private DevExpress.XtraBars.BarButtonItem barButtonItemProjektSpeichern;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSpeichern;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MXLImport;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenCodes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SYMBOLEIMPORTIEREN;
        private DevExpress.XtraBars.PopupMenu popupMenuSymboleImportieren;
        private DevExpress.XtraBars.BarButtonItem BasisEbenen3DStile;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_WITHOUTTEXT;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOkstraImport;
        private DevExpress.XtraBars.BarButtonItem barButtonItemManagaVolumeObjects;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BasisEbenenGroupKoordinaten;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenBIMKoordinaten;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenProjektKoordinaten;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenBestellmenge;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BasisEbenenGroupModell;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroupOrder;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenKontrollschnitt;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenGlobalÄndern;
        /// <summary>
        /// Material filter combo. MainForm_Shown fills its items and attaches the change handler;
        /// other handlers set its EditValue to filter volumes.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemMaterialSichtbarkeit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxMaterialFilter;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenMaterialÜberAuswahl;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDGMMaschinensteuerung;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox7;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAllMaterials;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHideAllMaterials;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenVolumen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BasisEbenenGroupPolier;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenBaustoffe;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenAttribute;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenBauteiltypen;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenAdressen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup BasisEbenenGroupLV;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAnsichtAnzeige;
        private DevExpress.XtraBars.BarButtonItem BasisEbenenModell3DSymbole;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLVAktualisieren;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupVerwaltung;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPlans3D;
        private DevExpress.XtraBars.BarButtonItem ButBoqStyleCode;
        #endregion

        /// <summary>
        /// Fills the material filter once the main form is visible, so the volume storage can be
        /// read at that point. The placeholder comes first, followed by each distinct material.
        /// Example: volumes with materials A, B and A give the items placeholder, A, B.
        /// </summary>
        private void MainForm_Shown(object s, EventArgs e)
        {
            var material = new GARVOTORMaterial { _Bezeichnung = 159148.GetLocalizedString() };
            var storageData = VolumeObjectStorage.Default.FetchItemsOfAllTypes();
            // Distinct uses the materials' default equality, so materials that compare equal
            // collapse into one entry, and Prepend puts the placeholder at index 0.
            var materialItems = storageData.Select(v => v.Material).Distinct().Prepend(material).ToArray();

            repositoryItemComboBoxMaterialFilter.Items.AddRange(materialItems);

            // The handler is attached only now, so edit values set earlier, such as during
            // construction, never filter volumes.
            barEditItemMaterialSichtbarkeit.EditValueChanged += BarEditItemMaterialSichtbarkeit_EditValueChanged;
        }
    }
}
