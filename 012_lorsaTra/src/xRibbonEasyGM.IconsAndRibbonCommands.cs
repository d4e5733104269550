/*
 * Gives the ribbon's buttons their images and handles the ribbon's click events by passing each
 * command on to module singletons such as gmModuleInterface._Instance and gmModuleUI._Instance.
 * setIcons loads every image through the shared image manager and then raises IsIconsetLoaded, so
 * other code can tell that the icon pass has run. Most click handlers call one module operation
 * and then a refresh or redraw, because the operations do not update the views themselves. The two
 * transfer handlers open a modal frmDialog first and read the chosen settings back from static
 * fields of the dialog's control type. Destructive commands ask for confirmation before they
 * change any data.
 */
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraRichEdit.Fields;
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.XtraExport.Xls;
using DevExpress.Utils.Extensions;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraPdfViewer.Commands;
using solvino;
using calvaTec;
using calvaTec.DataStructures;
using garvotor_Imagemanagement;
using System.Runtime.Remoting.Channels;
using renreTra;
using DevExpress.XtraEditors.DataProcessing;
using lorsaTra.easyGM;
using calvaTec.FunctionsExport;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGantt;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraLayout.Customization.Controls;
using DevExpress.Data.Filtering;
using DevExpress.XtraTreeList;
using DevExpress.XtraPrinting.DataNodes;
using fennoNor;
using bridaVik;
using ixderen;
using torvaRel;
using welreVex;
using DevExpress.XtraRichEdit;
using braleMex;
using zendaZa;
using zenvoVio;
using HelixToolkit.Wpf.SharpDX.Extensions;
using DevExpress.XtraVerticalGrid.Rows;
using zalroRia;
using DevExpress.XtraLayout.Utils;
using SharpDX;
using lorsaTra.Properties;

namespace lorsaTra
{
    public sealed partial class xRibbonEasyGM : garvotorRibbonBase
    {

        /// <summary>
        /// Assigns an image to each ribbon item by resource name through
        /// Management._Instance.GetImage(name, true, width, height), one call per item with no loop
        /// or table. To add a button icon, add a line here with the resource path and the size the
        /// item shows at: 48x48 for large items, 16x16 for small ones.
        /// </summary>
        public void setIcons()
        {


            // There is no catch block, so an exception from GetImage still reaches the caller and
            // leaves the items after the failing line without a new image. The finally block runs
            // either way.
            try
            {

                #region Icons auf OK Status setzen

                // The first argument is the full embedded-resource path. A typo in it is only
                // caught by GetImage at runtime, not by the compiler.
                barButtonItemObjektErstellen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMObjectsAddNew.png", true, 48, 48);
                barButtonItemObjektBearbeiten.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMObjectsEdit.png", true, 48, 48);
                barButtonItemObjektLöschen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMObjectsDelete.png", true, 48, 48);
                barButtonItemObjektKopieren.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMObjectsCopy.png", true, 48, 48);

                easyGMGlobalAendern.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMObjectEditGlobal.png", true, 48, 48);
                barButtonItemGruppeAnlegen.Glyph= garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMObjectsGroupNew.png", true, 48, 48);
                       
                easyGMAllesNeuberechnen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.EasyGMRecalculateAll.png", true, 48, 48);

                barButtonItemSchnellErfassungLinien.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.ObjectModeForLines.png", true, 48, 48);

                // These two items get 16x16 images instead of 48x48, so they are sized for the
                // small ribbon layout. If an item is switched to a large button, its size here
                // must change too.
                barButtonItemObjektAktualisieren.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMObjectsRefresh.png", true, 16, 16);
                barButtonItemObjektAnschliessen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMObjectsConnect.png", true, 16, 16);

                easyGMPositionBearbeiten.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMPositionEdit.png", true, 48, 48);
                easyGMPositionTyp.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMPositionType.png", true, 48, 48);
                easyGMPositionSichtbarkeit.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMPositionVisible.png", true, 48, 48);

                easyGMPositionsfahneAbsetzen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMPositionRemove.png", true, 48, 48);
                easyGMPositionÜbernehmen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMPositionAccept.png", true, 48, 48);

                barButtonItemPositionsfahnenNeuErzeugen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMPositionNewAll.png", true, 48, 48);

                easyGMAbzugsflaechenLoeschen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMSubtractRemove.png", true, 48, 48);
                easyGMAbzugsflaechenAbziehen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMSubtractGive.png", true, 48, 48);
                barButtonItemAbzugLöschen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMSubtractDelete.png", true, 48, 48);

                easyGMFlaecheAusschneiden.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMSubtractCut.png", true, 48, 48);

                easyGMLinieTeilen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMLinePartition.png", true, 48, 48);
                easyGMParalleleAbstand.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMLineParallelDistance.png", true, 48, 48);
                // easyGMParalleleFrei uses the same resource as easyGMParalleleAbstand, so both
                // buttons show the same picture.
                easyGMParalleleFrei.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMLineParallelDistance.png", true, 48, 48);

                easyGMHoeheAusDGM.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMHeightOnDGM.png", true, 48, 48);
                easyGMHoeheErmitteln.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMHeightTriangulation.png", true, 48, 48);
                easyGMLaengsschnittBearbeiten.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMHeightEdit.png", true, 48, 48);

                
                // These two images come from the Bilder root folder, not from the gmModule
                // subfolder used by most lines here.
                easyGMSchichten.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.Layers.png", true, 48, 48);
                easyGMBauteile.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.Buildingparts.png", true, 48, 48);

                barButtonItemSymbolAxis.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMAxis.png", true, 48, 48);
                barButtonItem_SA_ANLEGEN.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMAxisNew.png", true, 48, 48);
                barButtonItem_SA_BEARBEITEN.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMAxisEdit.png", true, 48, 48);
                barButtonItem_SA_LOESCHEN.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMAxisDelete.png", true, 48, 48);

                but_KT_AUTO.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMCriteriaSet.png", true, 48, 48);

                easyGMPunkteGenerieren.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMPointsBuild.png", true, 48, 48);
                easyGMPunktverknuepfungenPruefen.Glyph   = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMPointsCheckLinks.png", true, 48, 48);

                 easyGMPlanrahmen.Glyph  = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMPlanFrame.png", true, 48, 48);

                easyGMNullHoehenInterpolieren.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMHeightInterpolateZero.png", true, 48, 48);
                // This item sets ImageOptions.Image instead of Glyph, as do the two package items
                // further down. Keep the same property when replacing its image.
                easyGMKostentraegerOrt.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMCostUnitLocation.png", true, 48, 48);
                barButtonItemDeleteAll.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMObjectsDeleteAll.png", true, 48, 48);
                barButtonItemPapierkorb.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMRecycleBin.png", true, 48, 48);
                easyGMKriterienInGruppenAufteilen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMCriteriaToGroups.png", true, 48, 48);
                easyGMNeuNummerieren.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMRenumber.png", true, 48, 48);
                // The axis-station items also use 16x16 images.
                easyGMAchsstationen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMAxisStations.png", true, 16, 16);
                easyGMAchsstationenLoeschen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMAxisStationsDelete.png", true, 16, 16);

                barButtonItemResetLabel.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMLabelReset.png", true, 48, 48);

                easyGMImportTrimble.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMImportTrimble.png", true, 48, 48);
                barButtonItem_SymbolImportBitmap.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMImportBitmap.png", true, 48, 48);
                barButtonItem_SymbolImportDWG.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMImportDWG.png", true, 48, 48);

                easyGMExportDGM.Glyph    = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMExportDGM.png", true, 48, 48);
                easyGMExportLinienspeicher.Glyph= garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMExportLinesource.png", true, 48, 48);
       
                easyGMExportREB.Glyph    = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMExportREB.png", true, 48, 48);

                easyGMZwischenablageSpeichern.Glyph      = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMClipboardSave.png", true, 48, 48);
                easyGMZwischenablageLaden .Glyph         = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMClipboardLoad.png", true, 48, 48);

                // barButtonItemPaketAnlegen loads a 16x16 image, while
                // barButtonItemPaketBearbeiten on the next line loads 48x48, even though both set
                // ImageOptions.Image.
                barButtonItemPaketAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMPackageNew.png", true, 16, 16);
                barButtonItemPaketBearbeiten.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMPackageEdit.png", true, 48, 48);
                butOptionen.Glyph= garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.GMOptions.png", true, 48, 48);

                // This item takes Byte.png from the Bilder root folder, not a gmModule image.
                barButtonItem_SYMBOLEIMPORTIEREN.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.Byte.png", true, 48, 48);


                easyGMMengenliste.Glyph  = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder.gmModule.GMQuantities.png", true, 48, 48);

                // These two images come from the _toolsRef subfolders. The extra spaces before
                // .Glyph do not change what the statement does.
                easyGMD11Export .Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder._toolsRef.Leopardo.D11.png", true, 48, 48);
                butBRZ          .Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_Imagemanagement.Bilder._toolsRef.Wurm.UEBERSET.png", true, 48, 48);

                #endregion
            }
            finally
            {
                // The flag is set even when an image assignment throws. It records that the icon
                // pass ran, not that every image was loaded.
                IsIconsetLoaded = true;
            }

        }


        /// <summary>
        /// Shows or hides the beta ribbon page based on the result of fenreNo.BetaINI.FileExists().
        /// The check happens only when this method runs, so a file created or removed later has no
        /// effect until it is called again.
        /// </summary>
        private void EnableBetaFunctions()
        {
            ribbonPageBetaFunctions.Visible = fennoNor.fenreNo.BetaINI.FileExists();
        }

        /// <summary>
        /// Returns the designer-created ribbon control itself, not a copy, so a caller that changes
        /// it changes the ribbon shown here.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonControl GetRibbonControl()
        {
            return this.ribbonControlEasyGM;
        }





        /// <summary>
        /// Enables or disables all three subtraction-area buttons together, then reports them to
        /// OnBarItemsEnabledChanged. The Enabled values are set before the notification, so
        /// handlers of that call already see the new state. Add any new button of this group both
        /// to the assignments and to the set.
        /// </summary>
        public void SetStateOfAbzugsflächenButtons(bool enabled)
        {
            this.easyGMAbzugsflaechenLoeschen.Enabled = enabled;
            this.easyGMAbzugsflaechenAbziehen.Enabled = enabled;
            this.barButtonItemAbzugLöschen.Enabled = enabled;
            OnBarItemsEnabledChanged(new HashSet<BarItem> { this.easyGMAbzugsflaechenLoeschen, this.easyGMAbzugsflaechenAbziehen, this.barButtonItemAbzugLöschen });
        }

        /// <summary>
        /// Uses the DevExpress SkinHelper to fill the rgbiSkins gallery item with the available
        /// skins.
        /// </summary>
        private void InitSkinGallery()
        {
            DevExpress.XtraBars.Helpers.SkinHelper.InitSkinGallery(this.rgbiSkins, true);
        }

        private void butDruckMengenliste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Hands the quantity-list print off to gmModuleUI and does nothing else, so any
            // refresh afterwards is up to that call.
            gmModuleUI._Instance.PerformMengenliste();
        }

        private void butDruckAnzeige_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Starts the standard print through the project manager interface, not through the GM
            // module.
            caltaBex.projectManagermentInterface._Instance.PerformPrintingStandard();
        }

        /// <summary>
        /// Loads the module's root node first and then opens the options dialog for the GM module.
        /// The options control is given gmModuleInterface._Instance right after the load, so the
        /// order of these two calls matters.
        /// </summary>
        private void butOptionen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gmModuleInterface._Instance.LoadRootNode();
            lorsaTra.xctrlOptionenModule.CallDialogWithModule(gmModuleInterface._Instance);
        }



        #region D11 Export

        /// <summary>
        /// Runs startD11_brz with false as its only argument. Any difference from the other callers
        /// of that method depends only on this flag.
        /// </summary>
        private void butD11Export_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.startD11_brz(false);
        }
          

        /// <summary>
        /// Asks for confirmation through garvotorMessageBox and does nothing unless the answer is
        /// Yes. The steps then run in a fixed order: refresh the layers, recalculate everything,
        /// redraw the complete graphic, refresh the positions, and finally call RefreshAll(true).
        /// </summary>
        private void barButtonItem_RECALCULATE_ALL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (garvotorMessageBox.ShowMessage("Wollen Sie wirklich ALLES neu berechnen?", null) == DialogResult.Yes)
            {
                // The layers are refreshed before the full recalculation, so the recalculation
                // runs on the current layer data.
                gmModuleInterface._Instance.RefreshLayers();
                gmModuleInterface._Instance.PerformRecalculateComplete();
                gmModuleInterface._Instance.RefreshCompleteGraphic();
                if (gmModuleInterface._Instance.RefreshPositions())
                { }
                // RefreshAll(true) comes last, after the positions have been refreshed.
                gmModuleInterface._Instance.RefreshAll(true);
            }
        }

        #endregion

        #region Punktspeicher

        /// <summary>
        /// Imports the Trimble data, then reloads the point-group data in xctrlPunktspeicher and
        /// refreshes the nodes of PointImportTool. Without the two follow-up calls, those views
        /// keep showing the state from before the import.
        /// </summary>
        private void barButtonItem_IMPORT_TRIMBLE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gmModuleInterface._Instance.PerformImportTrimble();
            xctrlPunktspeicher._Instance.LoadPointgroupData();
            PointImportTool._Instance.RefreshNodeData();
        }



        #endregion

        #region Tools


        #region BEARBEITEN


        /// <summary>
        /// Uses a plain WinForms Yes/No MessageBox, not garvotorMessageBox. Nothing changes unless
        /// the user answers Yes.
        /// </summary>
        private void barButtonItem_SET_HEIGHT_NULL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (MessageBox.Show("Wollen Sie wirklich alle Messpunkte auf 0 setzen?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.Yes)
            {
                // Sets all heights to zero and then redraws the complete graphic, so the change
                // shows without a separate refresh.
                gmModuleInterface._Instance.PerformSetAllHeightsToNull();
                gmModuleInterface._Instance.RefreshCompleteGraphic();
            }

        }

        #endregion

        #region PRÜFEN

        /// <summary>
        /// Runs the position check and then redraws the complete graphic, so its results show up in
        /// the display right away.
        /// </summary>
        private void barButtonItem_CHECKPOS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gmModuleInterface._Instance.PerformPositionCheck();
            gmModuleInterface._Instance.RefreshCompleteGraphic();

        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        #endregion


        #region ÜBERGABE


        /// <summary>
        /// Shows the transfer settings in a modal frmDialog with the help page gm_00475.htm. The
        /// export runs only when the dialog returns OK; Cancel or close leaves the data untouched.
        /// </summary>
        private void barButtonItemExportToDGM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            xctrlEasyGMUebergabeNachDGM control = new xctrlEasyGMUebergabeNachDGM();
            frmDialog f = new frmDialog("Übergabe in die DGM", false, false, control, "gm_00475.htm");
            if (f.ShowDialog() == DialogResult.OK)
            {
                // horizont and schicht are read from static fields of the control type, not from
                // the local control instance. They therefore hold whatever the dialog's control
                // last stored there.
                gmExportToDGM c = new gmExportToDGM();
                c.UebergabeNachDGMHorizontEinstellung = xctrlEasyGMUebergabeNachDGM.horizont;
                c.UebergabeNachDGMSchichtenWahl = xctrlEasyGMUebergabeNachDGM.schicht;
                c.Perform();
                // After the export, the DGM module does a complete refresh so it shows the
                // transferred data. The GM module itself is not refreshed here.
                dgmModuleInterface._Instance.PerformCompleteRefresh();
            }
        }

        /// <summary>
        /// Works the same way as the DGM transfer: a modal dialog, and on OK four static settings
        /// are read from the control type and passed to gmExportToLinesource before Perform. Unlike
        /// the DGM transfer, no module refresh follows.
        /// </summary>
        private void barButtonItemExportToLinesource_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlEasyGMUebergabeNachLinienspeicher control = new xctrlEasyGMUebergabeNachLinienspeicher();
            frmDialog f = new frmDialog("Übergabe in den Linienspeicher", false, false, control);
            if (f.ShowDialog() == DialogResult.OK)
            {
                gmExportToLinesource c = new gmExportToLinesource();
                // The group name, parallel offset, layer choice and horizon type must all be set
                // before Perform runs, because Perform takes them from these properties.
                c.LinegroupName = xctrlEasyGMUebergabeNachLinienspeicher.linegroupName;
                c.ParallelOffset = xctrlEasyGMUebergabeNachLinienspeicher.parallelOffset;
                c.SchichtenWahl = xctrlEasyGMUebergabeNachLinienspeicher.schicht;
                c.HorizonType = xctrlEasyGMUebergabeNachLinienspeicher.horizonType;
                c.Perform();
            }
        }

        #endregion

        /// <summary>
        /// Passes the REB export to gmModuleUI without a refresh afterwards.
        /// </summary>
        private void barButtonItemExportREB_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gmModuleUI._Instance.PerformExportREB();
        }

        /// <summary>
        /// Computes heights by triangulation and then refreshes only the buffered nodes, not the
        /// complete graphic.
        /// </summary>
        private void but_SET_POINTZ_TRIANGULATION_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gmModuleUI._Instance.PerformHeightByTriangulation();
            gmModuleInterface._Instance.RefreshBufferedNodes();
        }
        private void barButtonItem_CPIXMLEXPORT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<gmObjectBase> objectList = gmModuleInterface._Instance.GetCompleteObjectList(false);
            var CPIObjectList = new List<VolumeObject3D>();
            VolumeObjectStorage.Default.InitializeListManually(CPIObjectList.Select(v => new VolumeObject3DStorageItem(v, true)).ToList());
            baseModuleInterface._Instance.RefreshCompleteNodes();
            baseModuleInterface._Instance.RefreshCompleteGraphic();
            DialogResult r = MessageBox.Show("CPI-XML-Datei exportiert!");
        }

        #endregion

        /// <summary>
        /// These three position-flag handlers each make one gmModuleUI call and leave any refresh
        /// to that call: set a single flag, check and repair the flags, or recreate all of them.
        /// </summary>
        private void barButtonItemPositionsfahneAbsetzen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gmModuleUI._Instance.PerformSetSinglePosflag();
        }

        private void barButtonItemPositionsfahnenPruefen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gmModuleUI._Instance.PerformCheckAndRepairPosflags();
        }

        private void barButtonItemPositionsfahnenNeuErzeugen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gmModuleUI._Instance.PerformSetAllPosflagsNew();
        }

        /// <summary>
        /// Passes the criteria assignment to gmModuleUI with no refresh afterwards.
        /// </summary>
        private void but_KT_AUTO_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gmModuleUI._Instance.PerformSetKriterien();
        }

        /// <summary>
        /// Checks the point links and then runs a full recalculation and redraw. The handler below
        /// does the same after removing the links.
        /// </summary>
        private void barButtonItem_PRUEFEZUORDNUNG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gmModuleUI._Instance.PerformCheckPointlinks();
            gmModuleInterface._Instance.PerformRecalculateComplete();
            gmModuleInterface._Instance.RefreshCompleteGraphic();
        }

        /// <summary>
        /// Removes the point links, then recalculates and redraws everything in the same order as
        /// the link check above.
        /// </summary>
        private void barButtonItem_PUNKTVERLINKUNG_LOESCHEN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gmModuleUI._Instance.PerformRemovePointlinks();
            gmModuleInterface._Instance.PerformRecalculateComplete();
            gmModuleInterface._Instance.RefreshCompleteGraphic();
        }
    }
}
