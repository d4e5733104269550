/*
 * Ribbon click handlers for the DGM horizon form. Most of them forward straight to the
 * dgmModuleUI._Instance singleton, which keeps the current horizon shared by many of the calls.
 * Others open a tool control in a dock panel through MainForm._Instance.addControlToDockPanel,
 * with a title translated by StaticTextManager.TRLT. Some handlers first show a modal dialog and
 * act only when it was not cancelled. Where data changes, the handler triggers graphic or node
 * refreshes after the operation, so the view shows the new state.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using zendaZa;
using torvaRel;
using valtenia.VectorGeometry;
using solvino;
using briraVik.bridaVik;
using renreTra.DataStructures;
using caltaBex;
using WeldeLin;
using bridaVik;
using bridaVik.DataStructures;
using lorsaTra.easyDGM;
using bridaVik.FunctionHorizonCut;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.Layout;
using static solvino.zalroRia.MeshMedic;
using lorsaTra.Basis;
using lorsaTra.Common.TriangulationEditor;
using bridaVik.DataStructures;
using renreTra.DataStructures;
using caltaBex;
using caldero;
using fennoNor.garvotor_IPC;
using fennoNor.Extensions.Generic;
using zalroRia;
using static zalroRia.constrainedTriangulationEdge;
using fennoNor.Extensions;
using fennoNor.Extensions.Generic;
using DevExpress.XtraEditors.DXErrorProvider;


namespace lorsaTra
{
    public sealed partial class xRibbonEasyDGM_Horizonte : XtraForm, IRibbonCloneable
    {

        #region - TIN-Import-Methoden -

        /// <summary>
        /// After the REB load, the current master project's graphic is refreshed and recalculated
        /// first, and only then does the view zoom to all. The zoom therefore works on the
        /// refreshed data.
        /// </summary>
        private void iImportEasyDGMREBFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformLoadREB();

            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
            dgmModuleInterface._Instance.GC.ZoomAll();
        }

        /// <summary>
        /// Forwards straight to the module's Trimble load. Unlike the REB handler, this one starts
        /// no refresh or zoom afterwards.
        /// </summary>
        private void iImportEasyDGMTrimble_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformLoadTRIMBLE();

            
        }

        /// <summary>
        /// Leica import is forwarded the same way, with no refresh or zoom after it.
        /// </summary>
        private void iImportEasyDGMLeica_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformLoadLEICA();
        }

        
        
        
        

        /// <summary>
        /// REB export of the module's data. No dialog or check runs in this handler.
        /// </summary>
        private void iExportEasyDGMREBFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformExportREB();
        }


        #endregion

        #region - Konstruktion -

        /// <summary>
        /// Docks the shared singleton control for free texts. The two German fragments are joined
        /// with a space before TRLT, so the combined phrase is the translation key. The false
        /// argument is passed through unchanged.
        /// </summary>
        private void iKonstruktionFreieTexte_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Konstruktion" + " " + "freie Texte"), false, xctrlKonstruktionFreierTexte._Instance);
        }

        private void iKonstruktionBemassungen_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Konstruktion" + " " + "Bemassungen"), false, xctrlKonstruktionBemassungen._Instance);
        }

        /// <summary>
        /// A new control is created on each click. The dgm point edit connection is cast to the
        /// base module point edit interface, and the control starts in Mode.auswahl. The absolute
        /// and relative handlers further down build the same class with other modes.
        /// </summary>
        private void iPunktkonstruktionRelativAbsolut_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Konstruktion" + " " + "relativ/absolut"), false, new xctrlPunktkonstruktionRelativAbsolut((zendaZa.ixderen.PointDataFunctions.IBaseModulePointEditInterface)briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance, xctrlPunktkonstruktionRelativAbsolut.Mode.auswahl));
        }

        /// <summary>
        /// Orthogonal point construction reuses the singleton control instance instead of creating
        /// a new one.
        /// </summary>
        private void iPunktkonstruktionRelativZuLinien_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Konstruktion" + " " + "orthogonal"), false, xctrlPunktkonstruktionRelativZuLinien._Instance);
        }

        /// <summary>
        /// A fresh symbol construction control is created for every click.
        /// </summary>
        private void iKonstruktionSymbolen_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Konstruktion" + " " + "Symbole"), false, new xctrlKonstruktionSymbole());
        }

        #endregion

        /// <summary>
        /// Saves all projects first. Afterwards the main form's button state is updated with false
        /// and its timer is reset, so both reflect the completed save.
        /// </summary>
        private void barButtonItemDGMProjektSpeichern_ItemClick(object sender, ItemClickEventArgs e)
        {
            projectManagermentInterface._Instance.CallSaveCompleteProjects(true);
            MainForm._Instance.updateButton(false);
            MainForm._Instance.resetTimer();
        }

        #region - Horizonte Import Export -

        /// <summary>
        /// LandXML import is delegated entirely to the module.
        /// </summary>
        private void barButtonItem_IMPORT_LANDXML_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformImportLandXML();
        }

        /// <summary>
        /// Forwards to SwitchTriangles3D with no arguments, so any selection happens inside the
        /// module.
        /// </summary>
        private void barButtonItem_3DBruchkante_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.SwitchTriangles3D();
        }

        /// <summary>
        /// Forwards to RemovePoints3D with no arguments.
        /// </summary>
        private void barButtonItem_3DPunkteLoeschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.RemovePoints3D();
        }

        /// <summary>
        /// Hosts the line-groups-to-3D control in a garvotorForm opened with Show, not ShowDialog.
        /// The handler returns at once and the window stays open beside the main form.
        /// </summary>
        private void barButtonItem_VolumeNewCreate_ItemClick(object sender, ItemClickEventArgs e)
        {
            xCtrlLineGroupsTo3D xCtrl = new xCtrlLineGroupsTo3D();
            garvotorForm lf = new garvotorForm(StaticTextManager.TRLT("Längsprofil/Punktegruppen zu 3D"), false, true, true);
            lf.AddControl(xCtrl);
            lf.Show();
        }

        /// <summary>
        /// Removal of zero points from the horizon is done entirely by the module.
        /// </summary>
        private void iNullpunkteEntfernen_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformRemoveAllZeroPointsFromHorizon();
        }

        #endregion

        #region - Homogenbereichsassistent

        /// <summary>
        /// Opens the borehole overview form from the soil layers concept class.
        /// </summary>
        private void barButtonItemUntersuchungsFeldBearbeiten_ItemClick(object sender, ItemClickEventArgs e)
        {
            briraVik.garvotor_soilLayers.garvotor_Fachkonzept.starteBohrlochUebersichtForm();
        }

        /// <summary>
        /// Opens the homogeneous areas form from the same soil layers concept class.
        /// </summary>
        private void barButtonItemHomogenbereicheErzeugen_ItemClick(object sender, ItemClickEventArgs e)
        {
            briraVik.garvotor_soilLayers.garvotor_Fachkonzept.starteHomogenBereicheForm();
        }

        private void barButtonItemImport_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        #endregion

        #region - Grupieren
        /// <summary>
        /// Requires a current horizon and returns silently without one. The prompt appends the
        /// trimmed display name of that horizon. SetGroupName runs only when InputName returns
        /// true, so a cancelled input leaves the group unchanged.
        /// </summary>
        private void iHorizontGruppeAnlegen_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (dgmModuleUI._Instance.CurrentHorizon == null)
                return;

            if (InputInterface.Instance.InputName(StaticTextManager.TRLT("Gruppe für DGM") + " " + dgmModuleUI._Instance.CurrentHorizon.GetDisplayName().Trim(), out string grp) == true)
            {
                dgmModuleUI._Instance.SetGroupName(grp);
            }
        }

        /// <summary>
        /// Group deletion goes through the soil layers concept class, not through dgmModuleUI.
        /// </summary>
        private void butDelResults_ItemClick(object sender, ItemClickEventArgs e)
        {
            briraVik.garvotor_soilLayers.garvotor_Fachkonzept.delHorizonGoup();
        }

        #endregion

        /// <summary>
        /// Direct DWG/DXF import is handled by the module.
        /// </summary>
        private void barButtonItem_IMPORT_DWGDXF_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformImportDirectDWGDXF();
        }

        /// <summary>
        /// Shows the horizon check-and-test control in a non-modal frmDialog titled "Medic".
        /// </summary>
        private void barButtonItem_TESTDGM_DIALOG_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            frmDialog frm = new frmDialog(StaticTextManager.TRLT("Medic"), true, true, new easyDGM.xctrlEasyDGMHorizonCheckAndTest());
            frm.Show();
        }

        #region - Hull -

        /// <summary>
        /// Draws a closed hull of kind OuterHull.
        /// </summary>
        private void iFunktionenUmringAussen_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformDrawHull(constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull);
        }

        /// <summary>
        /// Same call as the outer hull handler, differing only in the hull kind passed.
        /// </summary>
        private void iFunktionenUmringInnen_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // An inner hull (a cut-out) is drawn.
            dgmModuleUI._Instance.PerformDrawHull(constrainedTriangulationEdge.ClosedHullKindDefinition.InnerHull);
        }

        /// <summary>
        /// Hull conversion is done by the module without parameters.
        /// </summary>
        private void iFunktionenUmringUmwandeln_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformConvertHull();
        }

        /// <summary>
        /// Calls the same direct DWG/DXF import as barButtonItem_IMPORT_DWGDXF_ItemClick.
        /// </summary>
        private void barButtonItem_IMPORT_DWGDXF_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformImportDirectDWGDXF();

        }

        /// <summary>
        /// Merging is carried out by a newly created dgmFunctionCutGenerator.
        /// </summary>
        private void butMergeTwo_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmHorizon dgm = new dgmFunctionCutGenerator().mergeTwoHorizons();
        }

        #endregion

        /// <summary>
        /// Cutting a section from a horizon is handled entirely by the module.
        /// </summary>
        private void barButtonAusschnitt_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformAusschnittAusHorizont();
        }

        /// <summary>
        /// Cutting several horizons is handled by the module's MultiHorizonCut.
        /// </summary>
        private void barButtonItemMultiCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.MultiHorizonCut();
        }

        /// <summary>
        /// Unused vertices are cleared by the module.
        /// </summary>
        private void barButtonItem_POINT_CLEAR_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformClearUnusedVertices();
        }

        /// <summary>
        /// A new DGM data change control is docked on each click.
        /// </summary>
        private void barButtonItemGlobalÄndern_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("DGM" + " " + "Daten"),
                false, new xctrlChangeObjectDataDGM());
        }

        /// <summary>
        /// The point density check runs in the module.
        /// </summary>
        private void but_DICHTE_PUNKTE_BEREINIGEN_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformCheckPointDensity();
        }

        /// <summary>
        /// Hull info is displayed by the module.
        /// </summary>
        private void iUmringeAnzeigen_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformDisplayHullinfo();
        }

        /// <summary>
        /// Triangle names are exported to a layer by the module.
        /// </summary>
        private void but_ExportTrianglenumbersToLayer_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformExportTrianglenamesToLayer();
        }

        /// <summary>
        /// Refuses to start while a process named "islaTL" already exists and shows an error
        /// instead. Otherwise it collects the settings in a modal dialog and, unless cancelled,
        /// passes the chosen DGM, path, file name and Trimble type to ExportTrimble. It then polls
        /// for the "islaTL" process under a wait cursor.
        /// </summary>
        private void barButtonTrimpleExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            bool onlyOneProcess = talneRa.IF.processExists("islaTL");
            if (onlyOneProcess == true)
            {
                DialogResult dg = garvotorMessageBox.ShowMessage(StaticTextManager.TRLT("Ein ISLa TL Export ist bereits aktiv.\nBitte schließen Sie die laufende Anwendung zuerst."), StaticTextManager.TRLT("Error"), null);
                return;
            }
            xFrmTrimbleExport frm = new xFrmTrimbleExport();
            frm.ShowDialog();
            if (frm.isCanceled == false)
            {
                dgmModuleUI._Instance.ExportTrimble(frm.SelectedDgm, frm.destPath, frm.FileName, frm.trimbleType);
                this.Cursor = Cursors.WaitCursor;
                // The counter bounds the wait by the number of polls, not by time. Because the
                // check i > 100 follows each poll, at most 102 polls are made, for i = 0 through
                // 101.
                int i = 0;
                onlyOneProcess = false;
                // The loop ends as soon as the process is reported, or once the poll limit is
                // reached. The cursor is then restored in both cases.
                while (onlyOneProcess == false)
                {
                    onlyOneProcess = talneRa.IF.processExists("islaTL");
                    if (i > 100)
                        break;
                    i++;
                }
                this.Cursor = Cursors.Default;
            }

        }

        #region - Mehrere Horizonte -
        /// <summary>
        /// Runs only when the height difference dialog was not cancelled. Its RefHorizon is cast to
        /// dgmHorizon before the module shows the height differences.
        /// </summary>
        private void iAbstandHorizonte_ItemClick(object sender, ItemClickEventArgs e)
        {
            xFrmDgmDiffHeights frm = new xFrmDgmDiffHeights();
            frm.ShowDialog();
            if (frm.IsCanceled() == false)
                dgmModuleUI._Instance.ShowHorizonDiffHeight((dgmHorizon)frm.RefHorizon);
        }
        #endregion

        /// <summary>
        /// Shows the module's undo dialog.
        /// </summary>
        private void barButtonItemTrashBin_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.ShowUndoDialog();

        }

        /// <summary>
        /// Shows the earthworks workflow dialog.
        /// </summary>
        private void barButtonItemWorkflowErdbau_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.ShowWorkflowDialog();
        }

        /// <summary>
        /// Shows the module's dialog for saving contour lines permanently.
        /// </summary>
        private void barButtonItem_DauerhaftSpeichern_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.ShowPermanentSaveContourlines();
        }

        /// <summary>
        /// Triangle colouring is delegated to PerformHorizonCheckAbrechnungsflaechen.
        /// </summary>
        private void barButtonItemDreieckeEinfärben_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformHorizonCheckAbrechnungsflaechen();
        }

        /// <summary>
        /// Orientation is checked by the module's checkHorizonOrientation.
        /// </summary>
        private void butChangeOrientation_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.checkHorizonOrientation();
        }

        /// <summary>
        /// Passes null and false unchanged to callRemoveSteepTriangles.
        /// </summary>
        private void butRemoveSmallBorderTRi_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.callRemoveSteepTriangles(null, false);
        }

        /// <summary>
        /// All highlighting is cleared before the dialog opens. Cancel returns before any test
        /// runs. Both angles are read from the control after the modal dialog closes. The wait
        /// cursor covers only the edge and breakline test.
        /// </summary>
        private void barButtonTestEdges_ItemClick(object sender, ItemClickEventArgs e)
        {
            Common.CommonDisplayFunctions.UnhightlightAll();

            garvotorForm lf = new garvotorForm(StaticTextManager.TRLT("Winkelwerte"), false, true, true);
            var test = new xCtrlTestBreakLines();
            lf.AddControl(test);
            var res = lf.ShowDialog();
            if (lf.DialogResult == DialogResult.Cancel)
                return;
            Cursor = Cursors.WaitCursor;
            dgmModuleUI._Instance.testEdgesAndBreaklines(test.BreakLineAngle, test.EdgeAngle);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Passes false unchanged to CollapsSmallTris.
        /// </summary>
        private void butCollapsBorder_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.CollapsSmallTris(false);
        }

        /// <summary>
        /// Undoes the last module step.
        /// </summary>
        private void butUndoClear_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.undoLast();
        }


        /// <summary>
        /// A cancelled selection returns. With a selection, only its first element is tested, cast
        /// to dgmHorizon, using its InternalTriangulation with false. An empty list does nothing.
        /// </summary>
        private void barButtonItemDGMPrüfen_ItemClick(object sender, ItemClickEventArgs e)
        {
            var dgmContainerList = dgmModuleUI._Instance.CallSelectHorizon(1, StaticTextManager.TRLT("Wählen Sie bitte DGM"), out bool isCanceled);
            if (isCanceled == true)
                return;

            if (dgmContainerList.Count > 0)
            {
                clsTestTriangulation.testTriangulationContainer(((dgmHorizon)dgmContainerList[0].SelectedObject).InternalTriangulation, false);
            }
        }


        /// <summary>
        /// The horizon difference is created by the module.
        /// </summary>
        private void butCalcDiff_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.createHorizonDiff();
        }

        /// <summary>
        /// Docks a new colouring control on each click.
        /// </summary>
        private void butColorize_ItemClick(object sender, ItemClickEventArgs e)
        {
            var ctrl = new xCtrlColorizeHorizon();
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Einfärben"), false, ctrl);
        }

        /// <summary>
        /// Triggers the module's DGM recalculation.
        /// </summary>
        private void barButtonItemNeuberechnungDGM_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.NeuberechnungDGM();
        }

        /// <summary>
        /// Opens the module's colour options.
        /// </summary>
        private void barButtonColorOptions_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.setColorOptions();
        }

        /// <summary>
        /// Does nothing without active horizons. Otherwise each active horizon is added whole to a
        /// TransferObjects batch, which is then handed to the point cloud module.
        /// </summary>
        private void barButtonItem_PCSEND_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<dgmHorizon> dgmList = dgmModuleInterface._Instance.GetActiveHorizonList();
            if (dgmList.Count == 0)
                return;
            TransferObjects function = new TransferObjects();

            foreach (var horizon in dgmList)
            {
                function.AddObject(horizon);
            }

            StartPointCloud(function);
        }

        /// <summary>
        /// Any exception thrown by SendToPC is caught and its message shown in a box, so it never
        /// leaves the click handler.
        /// </summary>
        private void StartPointCloud(TransferObjects function)
        {
            try
            {
                welreVex.garvotor_pointCloudImport.PointCloudStart.SendToPC(function);
            }
            catch (Exception e)
            {
                garvotorMessageBox.ShowMessage(e.Message, StaticTextManager.TRLT("Fehler"), null);
            }

        }

        /// <summary>
        /// Instead of whole horizons, each active horizon becomes a named point group carrying the
        /// horizon's name. Only points returned by GetReallyUsedPoints are added, with their X, Y
        /// and Z. The groups then go through the same StartPointCloud path.
        /// </summary>
        private void barButtonItem_PCSENDASPOINTS_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<dgmHorizon> dgmList = dgmModuleInterface._Instance.GetActiveHorizonList();
            if (dgmList.Count == 0)
                return;
            TransferObjects function = new TransferObjects();

            foreach (var horizon in dgmList)
            {
                CommonDataNamedPointGroupInternal group = new CommonDataNamedPointGroupInternal();
                group.GroupName = horizon.InternalPropertyData.Name;
                foreach (var point in horizon.GetReallyUsedPoints())
                {
                    group.AddNewPointWithPointnumberCheck("", point.X, point.Y, point.Z, "");
                }
                function.AddObject(group);
            }

            StartPointCloud(function);
        }

        /// <summary>
        /// Docks a new control for inserting lines into the DGM, constructed with true.
        /// </summary>
        private void barButtonItemAddLineToDGM_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Kanten ins DGM einfügen"), false, new Basis.xctrlLinienhoeheAusDGM(true));
        }

        /// <summary>
        /// Docks a new cut and fill optimisation control on each click.
        /// </summary>
        private void barButtonCutFillOptimzing_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Aushub- und Schüttmassen"), false, new xCtrlCutFillOptimizing());
        }

        /// <summary>
        /// Converts a breakline into a hull through the module.
        /// </summary>
        private void barButtonChangeType_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.ChangeBreaklineToHull();
        }

        /// <summary>
        /// Proceeds only when TestCurrentHorizon returns true. The cleanup dialog then works on the
        /// current horizon.
        /// </summary>
        private void butClearPoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (dgmModuleUI._Instance.TestCurrentHorizon() != true)
                return;
            easyDGM.xctrlEasyDGMPunktBereinigung.DisplayDialog(dgmModuleUI._Instance.CurrentHorizon);
        }

        /// <summary>
        /// A DG1 file is created only when a current horizon exists.
        /// </summary>
        private void barButtonItemDG1_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (dgmModuleUI._Instance.CurrentHorizon != null)
            {
                dgmModuleUI._Instance.CreateDG1File();
            }
        }

        private void iHorizontLoeschenAktive_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformRemoveActiveHorizons();
        }

        /// <summary>
        /// The horizon is moved only when the copy reported success, using the horizon it returned.
        /// </summary>
        private void iHorizontKopieren_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmHorizon horizon;
            if (dgmModuleUI._Instance.PerformCreateDGMByCopy(out horizon) == true)
            {
                dgmModuleUI._Instance.CallMoveHorizon(horizon);
            }
        }

        /// <summary>
        /// After creating a DGM from a hull, the project nodes are refreshed before the horizon
        /// data is reloaded with false.
        /// </summary>
        private void iHorizontAnlegenUmring_ItemClick(object sender, ItemClickEventArgs e)
        {
            dgmModuleUI._Instance.PerformCreateDGMByHull();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            var ok = dgmModuleUI._Instance.ReloadHorizonData(false);
        }

        /// <summary>
        /// Point numbers are used by default. The options dialog is shown only when
        /// hasNumericPointNumbers returns false, and its useOriginalPointNumber choice is then
        /// taken whatever the dialog result.
        /// </summary>
        private void barButtonLandXMLExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            bool usePointnumber = true;
            if (dgmModuleUI._Instance.hasNumericPointNumbers() == false)
            {

                xFrmLandXML_Options frm = new xFrmLandXML_Options();
                var dr = frm.ShowDialog();
                usePointnumber = frm.useOriginalPointNumber;

            }
            dgmModuleUI._Instance.PerformExportLandXML(usePointnumber);
        }

        /// <summary>
        /// Selects horizons in a dialog, edits them in a triangulation editor, and refreshes
        /// graphics afterwards. Both selection objects are disposed by the using blocks before the
        /// editor is built.
        /// </summary>
        private void barButtonItemOpenDgmEditor_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<dgmHorizon> selection = null;
            using (var dialog = new DgmSelection())
            using (garvotorForm frm = new garvotorForm("DGM auswählen", true, true, dialog))
            {
                frm.FormBorderStyle = FormBorderStyle.Sizable;
                var r = frm.ShowDialog(ParentForm);

                // Without selectable elements the handler returns before reading any selection.
                if (dialog.NoSelectableElements)
                    return;

                selection = dialog
                    .GetSelectedItems()
                    .Select(s => s.Horizon)
                    .ToList();

            }

            // An empty or missing selection ends the command before the editor is built.
            if (selection == null || selection.Count == 0)
                return;

            // All MedicModes are passed as repair constraints, so the editor may repair every
            // case. New vertices come from the factory as constrainedTriangulationVertex, which
            // matches the triangulation the horizons use.
            var editor = new TriangulationEditor()
                .WithPointFactory(() => new constrainedTriangulationVertex())
                .WithRepairConstraints(Enum.GetValues(typeof(MedicModes)).Cast<MedicModes>().ToList())
                .WithTriangulationExport(TriangulationEditor.DefaultTriangulationExports.DgmExport)
                .AddEditables(selection)
                .UpdateEditor();

            // The handler captures the selection list and reports each selected horizon with
            // SURFACE_INSERT every time the editor applies changes.
            editor.ChangesApplied += () =>
            {
                foreach (var horizon in selection)
                {
                    dgmModuleInterface._Instance.handleMeassureObject(
                        horizon,
                        dgmModuleInterface.MeasurementRelevantActions.SURFACE_INSERT,
                        null);
                }
            };

            // The editor window is modal, maximised, sizable and shown in the taskbar, centred on
            // the parent form.
            using (garvotorForm frm = new garvotorForm("Dreicksnetzeditor",
                       true,
                       true,
                       editor)
                   {
                       TopMost = false,
                       StartPosition = FormStartPosition.CenterParent,
                       FormBorderStyle = FormBorderStyle.Sizable,
                       ShowInTaskbar = true,
                       WindowState = FormWindowState.Maximized
                   })
            {

                frm.ShowDialog(this.ParentForm);
            }


            // Both refreshes run after the editor closes, whether or not any changes were applied.
            dgmModuleInterface._Instance.RefreshCompleteGraphic();
            dgmModuleInterface._Instance.PerformCompleteRefresh();
        }


        #region - Punktkonstruktion

        /// <summary>
        /// The shared singleton is given the point edit connection and true before it is docked, so
        /// it always works on the DGM connection.
        /// </summary>
        private void iPunktkonstruktionFrei_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionFrei._Instance.SetData(briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance, true);
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Punktkonstr" + " " + "frei"), false, xctrlPunktkonstruktionFrei._Instance);
        }

        /// <summary>
        /// Same control class as the relative/absolute construction, started in Mode.absolut.
        /// </summary>
        private void iPunktkonstruktionAbsolut_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Punktkonstr" + " " + "absolut"), false, new xctrlPunktkonstruktionRelativAbsolut((zendaZa.ixderen.PointDataFunctions.IBaseModulePointEditInterface)briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance, xctrlPunktkonstruktionRelativAbsolut.Mode.absolut));
        }

        /// <summary>
        /// Same control class, started in Mode.relativ.
        /// </summary>
        private void iPunktkonstruktionRelativ_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Punktkonstr" + " " + "Relativ"), false, new xctrlPunktkonstruktionRelativAbsolut((zendaZa.ixderen.PointDataFunctions.IBaseModulePointEditInterface)briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance, xctrlPunktkonstruktionRelativAbsolut.Mode.relativ));
        }

        /// <summary>
        /// The polar singleton receives the connection before docking, just as the free
        /// construction does.
        /// </summary>
        private void iPunktkonstruktionPolar_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionPolar._Instance.SetData(briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance);
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Punktkonstr" + " " + "polar"), false, xctrlPunktkonstruktionPolar._Instance);
        }

        /// <summary>
        /// The small point singleton is set up with the connection and true before docking.
        /// </summary>
        private void iPunktkonstruktionenKleinpunkt_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlPunktkonstruktionKleinpunkte._Instance.SetData(briraVik.bridaVik.FunctionInterfaces.dgmPointEditConnection.Instance, true);
            MainForm._Instance.addControlToDockPanel(StaticTextManager.TRLT("Punktkonstr" + " " + "Kleinpunkt"), false, xctrlPunktkonstruktionKleinpunkte._Instance);
        }




        #endregion - Punktkonstruktion

    }
}
