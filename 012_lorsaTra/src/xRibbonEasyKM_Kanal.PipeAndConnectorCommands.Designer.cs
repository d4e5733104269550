using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using fenreNo;
using zendaZa;
using WeldeLin;
using veltaNia;
using fennoNor;
using solvino;
using briraVik;
using lorsaTra.Properties;

namespace lorsaTra
{
		public sealed partial class xRibbonEasyKM_Kanal : DevExpress.XtraEditors.XtraForm,IRibbonCloneable
		{
        private void barButtonItemPipeManager_ItemClick(object sender,DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.pipeManager();
        }
        private void barButtonItemSecondPipe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.secondPipe();
        }
        private void barButtonItemCopyExtended_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.pipeCopyExtended();
        }
        private void barButtonItemCreateConnectorAtPipe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.CreateConnectorAtPipe();
        }
        private void butCreateOnManhole_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.CreateConnectorAtManhole();
        }
        private void barButtonItemCreateConnectorAtConnector_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.CreateConnectorAtConnector();
        }
        private void barButtonItemCreateConnectorAuslauf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.CreateConnectoAsOutlet();
        }
        private void barButtonItemAnschlussVerlängern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.anschlussVerlängern();
        }
        private void barButtonItemEditConnector_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.EditConnector();
        }
        private void barButtonItemDeleteConnector_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.deleteConnector();
        }
        private void barButtonItemRenameConnector_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            WeldeLin.WeldeLin.Get().reNumConnectors();
            kanalUserInterface._Instance.refreshControls();
        }
        private void barButtonItemConnectorSurface_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.editConnectorSurface();
        }
        private void barButtonItemConnectorExChange_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.connectorExChange();
        }
        private void barButtonItemConnectorQuerungen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.connectorExtraObj();
        }
        private void barButtonItemCalculateConnectors_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.calculateConnectorMasses();
        }
        private void barButtonItemConnectorStartPit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.editConnectorsStartPit();
        }
        private void barButtonItemConnectorFinalization_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.connectorFinalization();
        }
        private void barButtonItemConnectorUserFormula_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.editConnectorUserFormula();
        }
        private void barButtonItemBenutzerformelnSchacht_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.editConnectorManholeUserFormula();
        }
        private void barButtonItemConnectorKT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.connectorKT();
        }
        private void barButtonItemPrintConnectors_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.printConnectorList();
        }
        private void barButtonItemConnectorGmObj_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.connectorSetGmObjLinks();
        }
        private void barButtonItemConnectorCreatePit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.connectorCreatePit();
        }
        private void barButtonItemFormstuecke_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.EditFormstuecke();
        }
        private void barButtonItemDeleteDrain_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.DeleteManhole();
        }
        private void barButtonItem_ClearBRZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.ClearBRZData();
        }
        private void butLinkConn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.startDocLinkConnector();
        }
        private void butLinkPipe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.startDocLinkPipe();
        }
        private void butLinkManhole_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.startDocLinkManhole();
        }
        private void butEditISYBAU_Prpertys_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.editISYBAU_propertys();
        }
        private void butDeleteDouble_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool deletePipe = true;
            DialogResult result = garvotorMessageBox.ShowMessage(Texts.ResM("Sollen alle Objekte oder nur die Haltungen gelöscht werden?"), Texts.ResM("Objekte oder nur Haltungen löschen"),
                new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, IconTypes.Frage, new DynamicLocalizer(Localizer.Active)
                { [StringId.XtraMessageBoxYesButtonText] = Texts.ResM("Ohne Schächte"), [StringId.XtraMessageBoxNoButtonText] = Texts.ResM("Mit Schächten"), [StringId.XtraMessageBoxCancelButtonText] = Texts.buCancel });
            if (result == DialogResult.Cancel)
            {
                return;
            }
            if (result == DialogResult.No)
            {
                deletePipe = false;
            }

            kanalUserInterface._Instance.DeleteDouble(deletePipe);
        }
        private void barButtonExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.OpenPropertyDialag();
        }
        private void butVisualize_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {            
            kanalUserInterface._Instance.Visualize();
        }
        private void butVisualizeClear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.VisualizeClear();
        }
        private void butTestConnectors_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (IsybauTools.TestConnectorParents())
            {
                DialogResult result = garvotorMessageBox.ShowMessage(Texts.ResM("Die Anschlüsse wurden angepasst und müssen nun neu geladen werden."), "");
            }
        }
        private void barButtonItemLVAssistent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.StartAssistant();
        }
        private void butRequest_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.StartManholeSketch(true);
        }
        private void butOffer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.ImportSewerOrder30();
        }
        private void butPriceIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool success = kanalUserInterface._Instance.ShowPriceIndex();
        }
        private void barButtonSchema_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            kanalUserInterface._Instance.ExportSchemaSewerOrder();
        }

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
    }
}
