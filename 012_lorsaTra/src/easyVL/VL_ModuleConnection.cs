using System.Windows.Forms;
using DevExpress.XtraEditors;
using WeldeLin;
using ixderen;
using torvaRel;
using solsaBex;
using ixderen.AssignmentFunctions;
using braleMex;
using zenvoVio;
using briraVik;
using lanvaRel;
using caltaBex;
using fennoNor;
using fenreNo;
using brisaVia;


namespace lorsaTra.easyVL
{
    /// <summary>
    /// Connects the supply-line module's menu actions to toolbox panels and dialogs by overriding
    /// the module's show and refresh hooks.
    /// </summary>
    public class VL_ModuleConnection : Fachkonzept
    {
        public VL_ModuleConnection() : base()
        {
            ;
        }

        /// <summary>
        /// Zeigt eine XtraUserControl in der Toolbox an
        /// </summary>
        /// <param name="myControl">XtraUserControl</param>
        /// <param name="Titel">Titel das in der DockPanel angezeigt werden soll</param>
        private void ShowToolbox(XtraUserControl myControl, string Titel)
        {
            // Toolbox controls go to the right dock panel and are not modal, so these methods
            // return before the user finishes.
            projectManagermentUI._Instance.AddControlToRightDockpanel(myControl, Titel);
        }
        /// <summary>
        /// zeigt ein UserControl in einem Dialog Fenster an
        /// </summary>
        /// <param name="myControl"> UserControl das in Dialog gezeigt werden soll</param>
        /// <param name="DialogText">Titel des Dialogs</param>
        /// <param name="maximizeBox">Dialog maximierbar</param>
        /// <param name="closeable">Dialog schließbar</param>
        private void ShowControlDialog(XtraUserControl myControl, string DialogText, bool maximizeBox = true, bool closeable = true)
        {
            garvotorForm frm = new garvotorForm(DialogText, maximizeBox, closeable);
            frm.AddControl(myControl);
            // Modal; the result is not used, so callers read any outcome from the control itself
            // after it closes.
            DialogResult r = frm.ShowDialog();
        }


        /// <summary>
        /// Zeigt das UserControl xctrlNewSupplyPipe in der Toolbox an
        /// </summary>
        public override void ShowNewSupplyPipe()
        {
            // Base data is checked before the new-pipe control is filled, so SetControlValues
            // works on checked data.
            SupplyPipes._Instance.TestBasicData();
            // The control is a shared instance; SetControlValues refreshes it each time it is
            // shown again.
            xctrlNewSupplyPipe control = xctrlNewSupplyPipe._Instance;
            control.SetControlValues();
            ShowToolbox(control, 422246.GetLocalizedString());
        }

        /// <summary>
        /// Zeigt das UserControl xctrlNewInstallationPart in der ToolBox an
        /// </summary>
        public override void ShowNewInstallationPart()
        {
            xctrlNewInstallationPart control = new xctrlNewInstallationPart();
            ShowToolbox(control, 422309.GetLocalizedString());
            // Values are set after the control is docked.
            control.SetValue(true);
        }

        /// <summary>
        /// Zeigt das UserControl xctrlObjectDefinition in einem Dialog an
        /// </summary>
        public override void ShowObjektDefinition()
        {
            xctrlObjectDefinition control = new xctrlObjectDefinition();
            // Tabs are set up before tables are loaded into them.
            control.setTabControl();
            control.loadTables();
            ShowControlDialog(control, 422356.GetLocalizedString());
            // Runs after the modal dialog closes so changed object definitions show everywhere.
            Fachkonzept._Instance.RefreshAll(true);
        }
        /// <summary>
        /// Zeigt das UserControl xctrlChangeObjectDataVL in der ToolBox an
        /// </summary>
        public override void ShowChangeObjectData()
        {
            xctrlChangeObjectDataVL control = new xctrlChangeObjectDataVL();
            ShowToolbox(control, 158038.GetLocalizedString());
        }

        /// <summary>
        /// Zeigt das UserControl xctrlEasyVLHoeheAusDGM in der Toolbox an
        /// </summary>
        public override void ShowHeightFromDGMControl()
        {
            xctrlEasyVLHoeheAusDGM control = new xctrlEasyVLHoeheAusDGM();
            ShowToolbox(control, 422393.GetLocalizedString());
        }

        /// <summary>
        /// Zeigt das UserControl xctrlEasyVLStationierung in der ToolBox an
        /// </summary>
        public override void ShowStationierung()
        {
            // Needs a selected pipe; with none the panel is not opened.
            if (!TestSelectedPipe()) return;
            xctrlEasyVLStationierung control = new xctrlEasyVLStationierung();
            ShowToolbox(control, 422450.GetLocalizedString());
        }

        public override bool ShowPrintOptions(PrintVisibilityOptions visibility, out PrintOptions options)
        {
            xctrlEasyVLPrintOptions control = new xctrlEasyVLPrintOptions();
            control.SetVisibility(visibility);
            // Shown without a maximize box; the dialog blocks until closed, so Options and
            // isCanceled are read afterwards.
            ShowControlDialog(control, 422477.GetLocalizedString(), false);
            options = control.Options;
            // True only when the user did not cancel; options are returned either way.
            return !control.isCanceled;
        }

        /// <summary>
        /// Zeigt die Verknüpfung der Positionen (xctrlEasyVLMultiPositionLinks) an
        /// </summary>
        public override void ShowPositionLinks()
        {
            xctrlEasyVLMultiPositionLinks.ShowForm(MainForm._Instance);
        }

        public override void ShowBillingCriteriaAssignment()
        {
            // The assignment tool comes from the implementation container, not from this module.
            var pipeAssignment = fennoNor.fenreNo.ImplementationContainer<PipeBillingCriteriaAssignmentTool>.Instance.Implementation;
            projectManagermentUI._Instance.ShowBillingCriteriaAssignment(pipeAssignment);
        }

        /// <summary>
        /// Zeigt das UserControl xctrlPlanausschnitteAuswahl in einem Dialog an
        /// </summary>
        public override void ShowPlanausschnittAuswahl()
        {
            xctrlPlanausschnitteAuswahl contr = new xctrlPlanausschnitteAuswahl();
            garvotorForm frm = new garvotorForm(327901.GetLocalizedString(), false, true, contr);
            frm.ShowDialog();
        }

        public override void ShowOberbautenForm()
        {
            // The excavation dialog needs a current pipe; it is opened non-modal.
            if (!TestSelectedPipe()) return;
            xfrmEasyVLSurfaceExcavation.ShowForm(this.CurrentSupplyPipe, false);
        }

        public override void ShowGroupAssignment(SupplyGroupData group)
        {
            xctrlEasyVLGroupAssignment.ShowForm(group);
        }

        /// <summary>
        /// Calls the SetDataSource method of xctrlEasyVLObjektdaten and refreshes the project nodes
        /// </summary>
        public override void RefreshNodes()
        {
            xctrlEasyVLObjektdaten._Instance.SetDataSource();
            // Project nodes are refreshed after the data source is reset so the tree matches the
            // new data.
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
        }

        /// <summary>
        /// Calls the AddNewNode method of xctrlEasyVLObjektdaten
        /// </summary>
        /// <param name="supplyObject"></param>
        public override void AddNewNode(ISupplyObject supplyObject)
        {
            xctrlEasyVLObjektdaten._Instance.AddNewNode(supplyObject);
        }
        /// <summary>
        /// Calls the SetNodeVisibility method of xctrlEasyVLObjektdaten
        /// </summary>
        /// <param name="nodeObject"></param>
        /// <param name="isVisible"></param>
        public override void SetNodeVisibility(object nodeObject, bool isVisible)
        {
            xctrlEasyVLObjektdaten._Instance.SetNodeVisibility(nodeObject, isVisible);
        }

        /// <summary>
        /// Sets the currentPropertyObject of xctrlEasyVLObjektdaten
        /// </summary>
        /// <param name="currentPropertyObject"></param>
        public override void SetPropertyGrid(isl_interface_property currentPropertyObject)
        {
            xctrlEasyVLObjektdaten._Instance.SetPropertyGrid(currentPropertyObject);
        }

        /// <summary>
        /// Calls the ClearPropertyGrid method of xctrlEasyVLObjektdaten
        /// </summary>
        public override void ClearPropertyGrid()
        {
            xctrlEasyVLObjektdaten._Instance.ClearPropertyGrid();
        }

        /// <summary>
        /// Enables the buttons of xRibbonVersorgungsleitungen_Funktionen
        /// </summary>
        public override void setButtonsEnabled()
        {
            xRibbonVersorgungsleitungen_Funktionen._Instance.SetButtonsEnabled();
        }

        /// <summary>
        /// Disables the buttons of xRibbonVersorgungsleitungen_Funktionen
        /// </summary>
        public override void setButtonsDisabled()
        {
            xRibbonVersorgungsleitungen_Funktionen._Instance.setButtonsDisabled();
        }


    }


}
