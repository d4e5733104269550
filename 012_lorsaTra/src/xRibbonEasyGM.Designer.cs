using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using fennoNor.Extensions.Generic;

namespace lorsaTra
{
    public sealed partial class xRibbonEasyGM : garvotorRibbonBase
    {
        private void barButtonItem_PUNKTINGRUPPE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (xctrlEasyGMPunkteExport.InputName(out var groupName, out var onlyNewPoints))
            {
                var pointImportGroup = new torvaRel.CommonDataNamedPointGroupInternal();
                pointImportGroup.GroupName = groupName;
                pointImportGroup.GroupModule = "construction";
                pointImportGroup.GroupKey = groupName;

                var isOKExport = false;

                if (onlyNewPoints == true)
                {
                    isOKExport = calvaTec.gmModuleUI._Instance.PerformCompleteExportPointsToPointgroup(pointImportGroup);
                }
                else
                {
                    isOKExport = calvaTec.gmModuleUI._Instance.PerformExportPointsToPointgroup(pointImportGroup);

                }

                if (isOKExport == true)
                {
                    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.AddPointGroup(pointImportGroup);
                    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup = pointImportGroup;
                    xctrlPunktspeicher._Instance.LoadPointgroupData();
                    torvaRel.PointImportTool._Instance.RefreshNodeData();
                    ixderen.baseModuleInterface._Instance.RefreshCompleteNodes();

                    calvaTec.gmModuleInterface._Instance.PerformRecalculateComplete();
                    calvaTec.gmModuleInterface._Instance.RefreshCompleteGraphic();
                }

            }
        }

        private void barButtonItem_HOEHEAUSDGM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xctrlDGMAuswahl auswahl = new xctrlDGMAuswahl();
            garvotorForm frm = new garvotorForm("Höhenänderung nach DGM", false, true);
            frm.AddControl(auswahl);
            var ret = frm.ShowDialog();
            if (auswahl._Cancel == false)
            {
                if (auswahl._DGM != null)
                {
                    List<priteRia.Pavement3D> problemObjects = null;
                    if (calvaTec.gmModuleUI._Instance.PerformSetHeightFromDGM(auswahl._DGM, out problemObjects))
                    {
                        XctrlEasyGMObjektdaten._Instance.SelectCurrentNode();
                        foreach (var item in problemObjects)
                        {
                            var okBuild = item.ReCalculate();
                        }
                    }
                }
            }
        }

        private void barButtonItem_SETPOS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.SetPositionWithInteractiveSelection(true);
        }

        private void barButtonItemGMProjektSpeichern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            caltaBex.projectManagermentInterface._Instance.CallSaveCompleteProjects(true);
            MainForm._Instance.updateButton(false);
            MainForm._Instance.resetTimer();
        }

        private void barButtonItem_PLANAUSSCHNITTUEBERNEHMEN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var ctrl = new lanvaRel.xctrlPlanausschnitteAuswahl();
            var frm = new garvotorForm("Planausschnitte", false, true);
            frm.AddControl(ctrl);
            var ret = frm.ShowDialog();
        }

        #region Symbols



        private void importBitmapSymbols()
        {
            lorlaVex.cadModuleFunctionUI._Instance.PerformCreateSymbolCatalogByFiles();
            lorlaVex.cadModuleInterface._Instance.IF_PerformLoadData();
        }

        private void importDWGSymbols()
        {
            lorlaVex.cadModuleFunctionUI._Instance.PerformCreateSymbolCatalogByDWG();
        }





        #endregion




        private void barChangeObjectData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel("Erweiterte Objektstammdaten", false,
                new lorsaTra.easyGM.xctrlChangeObjectDataGM());
        }

        private void barButtonItem_PositionVisibility_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel("Anzeigeoptionen Positionen", false,
                new lorsaTra.easyGM.xctrlEasyGMChangePositionVisibility());
        }

        private void butBRZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            startD11_brz(true);
        }

        private void startD11_brz(bool isBRZ)
        {
            callator.exportD11._Instance.setLineAreaCalcMode(calvaTec.gmModuleInterface._Instance._InternalOptions.LineAreaCalcMode);
            caltaBex.projectManagermentInterface._Instance.StartGlobalExportDA11(isBRZ, false);
        }

        private void barButtonItem_SA_ANLEGEN_ItemClick(object sender, ItemClickEventArgs e)
        {
            bool ready = false;
            string strMessage = "Es ist keine Fläche ausgewählt!";
            if (calvaTec.gmModuleUI._Instance.SelectedObject?.gmObject is calvaTec.DataStructures.gmObjectArea)
            {
                if (calvaTec.gmModuleUI._Instance.SelectedObject.gmObject.InternalStationedArea == null)
                {
                    var objectAreaCtrl = new easyGM.xctrlEasyGMStationiertesAufmassBerechnen(calvaTec.gmModuleUI._Instance.SelectedObject.gmObject as calvaTec.DataStructures.gmObjectArea);
                    MainForm._Instance.addControlToDockPanel("stationierte Fäche anlegen", false, objectAreaCtrl);
                    ready = true;
                }
                else
                {
                    strMessage = "Es ist bereits ein stationiertes Aufmaß für die ausgewählte Fläche vorhanden!";
                }
            }

            if (!ready)
            {

                fenreNo.MessageInterface.Instance.ShowMessageBox(strMessage, "Stationiertes Aufmaß", fenreNo.IconTypes.Information);
            }

        }

        private void barButtonItemObjektErstellen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ModifierKeys.HasFlag(System.Windows.Forms.Keys.Control))
            {
                calvaTec.gmModuleUI._Instance.ResetNewFunction();
                calvaTec.gmModuleUI._Instance.CallObjectCreation();
            }
            else
            {
                var projectx = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject;

                var factory = new easyGM.GmObjectFactory(ixderen.baseModuleInterface.GI
                    , bridaVik.dgmModuleInterface._Instance.GetActiveHorizonList()
                    , projectx.PointSource.InternalData.GetActivePointGroups().AsReadOnly<torvaRel.CommonDataPointGroupBase>()
                    );
                var main = MainForm._Instance;
                main.DockPanelRightHidden += AsideOnDockPanelRightHidden;

                ((solvino.garvotor_common.IMainForm)main).AddToSidePanelRight(factory, "GM - erstellen");

                void AsideOnDockPanelRightHidden()
                {
                    main.DockPanelRightHidden -= AsideOnDockPanelRightHidden;
                }
            }
        }

        private void barButtonItemObjektLöschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.PerformDeleteCurrentNode();
        }

        private void barButtonItemGrafikBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.ResetNewFunction();
            calvaTec.gmModuleUI._Instance.GeometryChange();
        }

        private void barButtonItemObjektAktualisieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.ResetNewFunction();
            calvaTec.gmModuleUI._Instance.GeometryUpdate();
        }


        private void barButtonItemObjektAnschliessen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.ResetNewFunction();
            calvaTec.gmModuleUI._Instance.GeometryCloseOn();
        }

        private void barButtonItemObjektKopieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.ResetNewFunction();
            calvaTec.gmModuleUI._Instance.PerformCopy();
        }

        private void barButtonItemGruppeAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.CreateGroup();
        }

        private void barButtonItemPositionBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.ResetNewFunction();
            calvaTec.gmModuleUI._Instance.PerformPositionChange();
        }


        private void barButtonItemAbzugEinzelneFläche_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.PerformAddSubtractObjects();
        }

        private void barButtonItemAbzugLöschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.PerformRemoveSubtractObjects();
        }

        private void barButtonItemAbzugAlleLöschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.PerformRemoveSubtractObjectsAll();
        }

        private void barButtonItemPositionTyp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.SetPositionByObjectType();
        }

        private void barButtonItem_SA_BEARBEITEN_ItemClick(object sender, ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.EditStationedArea();
        }

        private void barButtonItem_SA_LOESCHEN_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (calvaTec.gmModuleUI._Instance.SelectedObject?.gmObject is calvaTec.DataStructures.gmObjectArea)
                (calvaTec.gmModuleUI._Instance.SelectedObject.gmObject as calvaTec.DataStructures.gmObjectArea).RemoveStationedArea();
        }

        private void barButtonItem_SymbolImportBitmap_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            importBitmapSymbols();
        }

        private void barButtonItem_SymbolImportDWG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            importDWGSymbols();
        }

        private void barButtonItemDeleteAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (garvotorMessageBox.ShowMessage("Möchten Sie wirklich den gesamten Punktspeicher und die Erfassungsmodule löschen? Wenn ja, wird das Programm automatisch beendet.", null) == System.Windows.Forms.DialogResult.Yes)
            {
                calvaTec.gmModuleInterface._Instance.deleteAll();
            }
        }

        private void barButtonItemPapierkorb_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.ShowUndoDialog();
        }

        private void barButtonItemNeuNummerieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.ShowNewNumberingDialog();
        }


        private void barButtonItem0HoehenInterpolieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.ResetNewFunction();
            calvaTec.gmModuleUI._Instance.CallInterpolateNullHeights();
        }

        private void barButtonItemKostentraegerOrt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.ShowBillingCriteriaAssignment();
        }

        private void Component_ItemClick(object sender, ItemClickEventArgs e)
        {
            caldeTec.MacroManagerUI._Instance.ShowDialog();

        }

        private void Layer_ItemClick(object sender, ItemClickEventArgs e)
        {
            norsaNo.OberbautenUI._Instance.ShowDialog();
        }



        #region Boolean

        private void barButtonItem_UNION_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PerformBoolean(GeometrieManager.GeoToolBoolean2D.BooleanOperationDef.Union);
        }

        private void barButtonItem_SUBTRACTION_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PerformBoolean(GeometrieManager.GeoToolBoolean2D.BooleanOperationDef.Difference);
        }

        private void barButtonItem_INTERSECTION_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PerformBoolean(GeometrieManager.GeoToolBoolean2D.BooleanOperationDef.Intersection);

        }


        private void PerformBoolean(GeometrieManager.GeoToolBoolean2D.BooleanOperationDef operationType)
        {
            var GC = calvaTec.gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            GC.AddSelectionByType(typeof(calvaTec.DataStructures.gmObjectArea));
            GC.DisplayText("Wählen Sie die erste Fläche!");
            var ret = GC.SelectObject();

            if (ret == lorlaZa.InputKind.InputSelect)
            {
                var objectBase = GC.SelectedObject as calvaTec.DataStructures.gmObjectArea;

                GC.DisplayText("Wählen Sie die zweite Fläche!");
                ret = GC.SelectObject();
                if (ret == lorlaZa.InputKind.InputSelect)
                {
                    var objectCut = GC.SelectedObject as calvaTec.DataStructures.gmObjectArea;

                    var booleantool = new GeometrieManager.GeoToolBoolean2D();
                    //Erste Fläche hinzufügen
                    booleantool.AddCurve(objectBase.GetCommonDataNamedLine(), true, false);
                    //Zweite Fläche hinzufügen
                    booleantool.AddCurve(objectCut.GetCommonDataNamedLine(), true, false);

                    booleantool.BooleanOperation = operationType;
                    booleantool.SetVertexCutTriangulation(objectBase.CalculationTriangulation);
                    if (booleantool.PerformOperation())
                    {
                        foreach (var newResult in booleantool.ResultOjectList)
                        {
                            var wObject = calvaTec.gmModuleInterface._Instance.GetWorkObject(objectBase);
                            var workNewObject = new calvaTec.gmWorkObject();
                            caldero.SerializationTool.DeepCopyInsideFromTo(wObject, workNewObject);
                            // The copy lets go of the source's ID: a new one is made when it is added (as the module's own boolean does).
                            workNewObject.gmObject.GetID().Clear();

                            workNewObject.gmObject.GetInternalLine().Clear();
                            workNewObject.gmObject.GetInternalLine().AddPointsByBooleanVertices(workNewObject.gmObject, newResult.ResultVertices);
                            workNewObject.gmObject.GetInternalLine().CommonLineObject.Close();

                            if (workNewObject.gmObject.GetInternalLine().CommonLineObject.CalculateLength2D() > 0.001)
                            {
                                var newNode = calvaTec.gmModuleInterface._Instance.AddObjectNode(workNewObject.gmNode, true);
                                workNewObject.gmObject.SetNewValidName();
                                workNewObject.gmObject.BuildObjectData();
                            }
                        }

                        calvaTec.gmModuleInterface._Instance.PerformRefreshComplete();
                    }
                }
            }

            GC.CloseContext();


        }

        #endregion



        private void barButtonItemEasyAZ_RK_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.ShowEasyAZDialog();
        }


        private void barButtonItem_SPLITLINE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            lorlaZa.graphicInteractiveContext GC = calvaTec.gmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            GC.AddSelectionByType(typeof(calvaTec.DataStructures.gmObjectLine));
            GC.DisplayText("Wählen Sie die Linie!");
            var ret = GC.SelectObject();

            if (ret == lorlaZa.InputKind.InputSelect)
            {
                var objectBase = GC.SelectedObject as calvaTec.DataStructures.gmObjectLine;
                CurrentLine = objectBase.GetInternalLine().CommonLineObject as torvaRel.CommonDataNamedLine;

                GeometrieManager.GeoPoint trenner = new GeometrieManager.GeoPoint();
                double station;
                if (SelectStationOnLine(GC, trenner, out station, "Wählen Sie eine Station!"))
                {
                    var wObject = calvaTec.gmModuleInterface._Instance.GetWorkObject(objectBase);
                    var Tool = new briraVik.calvaTec.FunctionsEasyAZ.gmToolEasyAZ_Line();
                    Tool.SetData(wObject);

                    if (Tool.PerformSplitOnPoint(trenner))
                    {
                        if (Tool.CreateAllNewObjects())
                        {
                            if (Tool.ResultONE != null)
                            {
                                var objectNode = calvaTec.gmModuleInterface._Instance.AddObjectNode(Tool.ResultONE.gmNode, true);
                                Tool.ResultONE.gmObject.SetNewValidName();
                                Tool.ResultONE.gmObject.BuildObjectData();
                            }
                            if (Tool.ResultTWO != null)
                            {
                                var objectNode = calvaTec.gmModuleInterface._Instance.AddObjectNode(Tool.ResultTWO.gmNode, true);
                                Tool.ResultTWO.gmObject.SetNewValidName();
                                Tool.ResultTWO.gmObject.BuildObjectData();
                            }

                            calvaTec.gmModuleInterface._Instance.PerformRefreshComplete();

                        }
                    }
                }
            }

            GC.CloseContext();
        }

        public void CallDraggingMoveStation(lorlaZa.graphicInteractiveContext.DraggingData dragging)
        {
            var axis = ixderen.LineDataFunctions.baseModuleLineTool._Instance.GetAxisDef(CurrentLine);
            var station = ixderen.LineDataFunctions.baseModuleLineTool._Instance.GetStation(axis, dragging.World);

            GeometrieManager.GeoLine NCutLine = new GeometrieManager.GeoLine();
            GeometrieManager.GeoPoint RP = new GeometrieManager.GeoPoint();
            if (axis.CreateLineAtStation(station, 2.0, 2.0, ref NCutLine, ref RP))
            {
                dragging.DGL.Clear();
                dragging.DGL.AddColorDef(System.Drawing.Color.Magenta);
                dragging.DGL.AddLine2D(NCutLine, 0.03);
            }
        }



        public bool SelectStationOnLine(lorlaZa.graphicInteractiveContext GC, solsaBex.InterfacePointBase onpoint, out double station, string displayText = "Bitte eine Station wählen!")
        {
            bool ret = false;
            station = 0.0;

            GC.SetDraggingFunction(CallDraggingMoveStation);
            GC.DisplayText(displayText);

            if (GC.InputCoord(false) == lorlaZa.InputKind.InputCoord)
            {
                GeometrieManager.GeoPoint tmpPoint = new GeometrieManager.GeoPoint(GC.SelectedCoordX, GC.SelectedCoordY);
                onpoint.X = tmpPoint.X;
                onpoint.Y = tmpPoint.Y;

                station = ixderen.LineDataFunctions.baseModuleLineTool._Instance.GetStation(CurrentLine, tmpPoint);
                ret = true;
            }

            return ret;
        }

        private void barButtonItemAufteilungRechtecke_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frm = new garvotorForm("Aufteilung in Rechtecke", false, true, true);
            var ctrl = new lorsaTra.Basis.Linienspeicher.xCtrlLineToRectangle();
            frm.AddControl(ctrl);
            frm.Show();
        }

        private void barButtonItem_TeileLinie_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.PerformSplitLine();
        }

        private void barButtonItem_FlaecheAusschneiden_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.PerformCutArea();
        }



        private void barButtonItemParallele_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallCreateParallel(false);
        }

        private void barButtonItemParalleleFrei_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallCreateParallel(true);
        }


        void CallCreateParallel(bool freeMode = false)
        {
            calvaTec.gmModuleUI._Instance.ResetNewFunction();
            var frm = new lorsaTra.easyGM.xfrmEasyGMParallelOptions(freeMode);
            //Zeige das Fenster

            var ret = frm.ShowDialog();

            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                calvaTec.gmModuleUI._Instance.CreateParallel(freeMode, frm.DoCopyPosition);
            }
        }


        private void barButtonItemHoeheErmitteln_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.ResetNewFunction();
            calvaTec.gmModuleUI._Instance.CallHeightDetermination();
        }

        private void barButtonItemLaengsschnittBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.EditProfileGMLine();
        }

        private void barButtonItem_RK_TO_GROUPS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (lorsaTra.xctrlEasyGMRKAuswahl.CallDialog(out var raeumlicheKriterien))
            {
                briraVik.calvaTec.FunctionsEasyAZ.GMToolEasyAZ._Instance.PerformCalculationToGroups(raeumlicheKriterien);
            }
        }

        private void barButtonItemZwischenablageSpeichern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.CallStorageSave();
        }

        private void barButtonItemZwischenablageLaden_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.CallStorageLoad();
        }

        private void barButtonItemSymbolAxis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            easyGM.xctrlSymbolAxis.Show(MainForm._Instance);
        }

        private void barButtonItem_Schnellerfassung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ixderen.LineDataFunctions.baseModuleLineEdit._Instance.DisplayControlLineCreation(new zendaZa.ixderen.LineDataFunctions.LineCreationToolPointGroupAccess(), calvaTec.gmModuleUI._Instance);
        }

        private void barButtonItemGuidReparatur_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.CheckForGuidErrors();
        }

        private void barButtonItemSchnellErfassungLinien_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ixderen.LineDataFunctions.baseModuleLineEdit._Instance.DisplayControlLineCreation(new zendaZa.ixderen.LineDataFunctions.LineCreationToolPointGroupAccess(), null);
        }

        private void barButtonItemResetLabel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.ResetLabelOnVisibleObjects();
        }

        private void easyGMAchsstationen_ItemClick(object sender, ItemClickEventArgs e)
        {
            calvaTec.gmModuleUI._Instance.ResetNewFunction();
            calvaTec.gmModuleUI._Instance.SetAxisStations();
        }

        private void easyGMAchsstationenLoeschen_ItemClick(object sender, ItemClickEventArgs e)
        {
            var result = garvotorMessageBox.ShowMessage("Möchten Sie wirklich die Achsstationen der ausgewählten Objekte löschen?", "Achsstationen löschen?", new[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No }, fenreNo.IconTypes.Frage, null);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                calvaTec.gmModuleUI._Instance.ResetNewFunction();
                calvaTec.gmModuleUI._Instance.RemoveAxisStations();
            }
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
