/*
 * Provides the static actions behind the 3D volume menus: moving selected volumes by two point
 * pairs with undo, exporting quantities (D11/BRZ, PDF reports, cost estimates, prism lists),
 * showing quantity-type layers, cutting and measuring volumes, creating lines from volumes or
 * horizons, importing solids from DWG/DXF and rebuilding surfaces from lines. The export actions
 * share one sequence: CheckValidData reports problems through the shared GARVOTOR_errorList and
 * may call RepairFormulas, then ExtractQtoVolumes splits the selection into loose items with a QTO
 * rule and the dependency containers that have one. New and changed volumes are kept in
 * VolumeObjectStorage.Default. The DWG import runs as a task whose before, main and after events
 * create, use and dispose the Teigha services in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using GeometrieManager;
using RalleVia;
using telneDor.Client;
using lorsaTra.Basis;
using lorsaTra.Bauteile3D;
using sytaTec;
using torvaRel;
using zendaZa;
using callator;
using bridaVik;
using bridaVik.DataStructures;
using solsaBex;
using solvino;
using solvino.garvotor_taskManager;
using solvino.zalroRia;
using solvino.zalroRia.TriangleCutOperation;
using static solvino.zalroRia.MeshMedic;
using lorsaTra.Common.TriangulationEditor;
using solvino.drareTra;
using ixderen;
using ixderen.LineDataFunctions;
using drareTra;
using lorlaZa;
using WeldeLin;
using briraVik;
using braleMex;
using veltaNia;
using renreTra;
using caltaBex;
using fennoNor;
using fennoNor.garvotor_Extensions.Generic;
using galnono;
using zalroRia;
using fenreNo;
using talneRa;
using gardeZo;
using ObreDex;
using Root.Reports;
using DevExpress.Utils.Svg;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGantt;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList.Nodes;
using System.Data;
using System.Drawing;
using System.ComponentModel.DataAnnotations;
using HelixToolkit.Wpf.SharpDX;
using briraVik.bridaVik.FunctionQuantitativeDetermination;

namespace lorsaTra
{
    /// <summary>
    /// Keeps no fields of its own; every action works through singletons such as the error list,
    /// the volume storage, the exporter and the main form, so results depend on their current
    /// state.
    /// </summary>
    public static class IslComponent3D_UI
    {
        #region helper function
        /// <summary>
        /// Splits a selection into two lists. componentTypeQtoItems holds the items whose component
        /// type carries a QTO rule. qtoContainers holds the containers the items depend on, each
        /// Guid taken once and looked up in the default storage; unknown containers and those
        /// without a QtoRule are dropped. Example: A depends on (T1,g1) and B on (T1,g1) and
        /// (T2,g2), so at most two containers result, for g1 and g2. A null selection throws
        /// ArgumentNullException.
        /// </summary>
        private static void ExtractQtoVolumes(IEnumerable<VolumeObject3DStorageItem> selectedItems,
                                              out List<VolumeObject3DStorageItem> componentTypeQtoItems,
                                              out List<IVolumeObjectStorageItemContainer> qtoContainers)
        {
            if (selectedItems == null)
                throw new ArgumentNullException(Def3DLocID._471);


            // Pairs are compared by their Guid alone, so two dependencies with the same Guid but a
            // different DependencyType count as one and the first one seen is kept.
            var keyComparer = fennoNor.garvotor_customComparer.ProxyEqualityComparer.Create<KeyValuePair<VolumeObject3DStorageItem.DependencyType, Guid>, Guid>(kv => kv.Value);

            // The null-conditional keeps items without any component type out of the list instead
            // of throwing.
            componentTypeQtoItems = selectedItems.Where(i => i.ComponentType?.QTORule != null).ToList();

            // Only items flagged HasDependencies are expanded; the lookup result is filtered
            // afterwards, so a failed TryGetContainer yields null and is removed by the final
            // Where.
            qtoContainers = selectedItems
                .Where(i => i.HasDependencies)
                .SelectMany(i => i.Dependencies)
                .Distinct(keyComparer)
                .Select(kv =>
                {
                    // We can use the storage like this since the compostion concept of the UI does not support any way of using other containers anyway
                    if (VolumeObjectStorage.Default.TryGetContainer(kv.Key, kv.Value, out IVolumeObjectStorageItemContainer container))
                        return container;
                    else
                        return null;
                }).Where(c => c != null && c.QtoRule != null).ToList();
        }
        #endregion

        #region 3D-Funktionen

        /// <summary>
        /// Turns object snap off again only if it was off before the command; when it was already
        /// on it is left on, because TransformVolumes switches it on in every case.
        /// </summary>
        private static void resetSnap(bool snapStatusBefore)
        {
            if (!snapStatusBefore)
                graphicInteractiveContext.SetPointSelectionOsnapOFF();
        }

        /// <summary>
        /// Ermöglicht eine anpassung der 3D Objekte.
        /// </summary>
        /// <param name="selectedItems">Die oberste Selektion des Structure Tree.</param>
        public static void TransformVolumes(IEnumerable<VolumeObject3DStorageItem> selectedItems)
        {
            //------------------------------------------------------ 
            // Erstes Punktepaar für Transformation erfragen
            //------------------------------------------------------
            bool snapStatusBefore = graphicInteractiveContext.GetIsPointSelectionOsnapActive();
            // Snap is forced on for the picks; its earlier state was saved just before so every
            // exit path can hand it to resetSnap.
            graphicInteractiveContext.SetPointSelectionOsnapON();

            // Four points are requested in this order and passed to GetTransformation in the same
            // order; a null point ends the command.
            GeoPoint3D p1a = zendaZa.TC_3Dparts.PickPointOrCoord(TransPointFktTxt._1Punkt);
            GeoPoint3D p1b = zendaZa.TC_3Dparts.PickPointOrCoord(TransPointFktTxt._2Punkt);

            // Stopping after the first pair restores the snap state and leaves every volume
            // untouched.
            if (p1a == null || p1b == null)
            {
                resetSnap(snapStatusBefore);
                return;
            }
            GeoPoint3D p2a = zendaZa.TC_3Dparts.PickPointOrCoord(TransPointFktTxt._3Punkt);
            GeoPoint3D p2b = zendaZa.TC_3Dparts.PickPointOrCoord(TransPointFktTxt._4Punkt);

            // The snap state is restored before the null test so both the cancel path and the
            // transform path restore it.
            resetSnap(snapStatusBefore);
            if (p2a == null || p2b == null)
                return;

            //------------------------------------------------------ 
            // Transformieren der Oberfläche 
            //------------------------------------------------------ 
            TC_TriangulationContainerUndo tUndo = new TC_TriangulationContainerUndo();
            // The backup must be taken before any volume is changed, because UndoChanges later
            // restores exactly this state if the user rejects the result.
            tUndo.BackUpVolumes(selectedItems);

            double scaleFactor;
            // The transformation is built once from the four picked points and applied unchanged
            // to every selected volume.
            transformationDefinitionMoveRotateScale2D trans = zendaZa.TC_3Dparts.GetTransformation(p1a, p1b, p2a, p2b, false, out scaleFactor);

            // Each volume is transformed in place and redrawn, and the tree nodes are refreshed
            // once after the loop so the user sees the result before the question below.
            foreach (var item in selectedItems)
            {
                item.VolumeObject3D.Transform(trans);
                item.GetDrawDataBuffer().Redraw();
            }
            ((ModuleBase)baseModuleInterface._Instance).RefreshBufferedNodes();

            // The user judges the visible result: No rolls all volumes back from the backup and
            // refreshes the nodes again; any other answer keeps the transformation.
            if (garvotorMessageBox.ShowMessage(TransFormErrMgsg._82, TD_ResString._21, new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage, new DynamicLocalizer(Localizer.Active)
            {
                [StringId.XtraMessageBoxYesButtonText] = Def3DLocID._419,
                [StringId.XtraMessageBoxNoButtonText] = Def3DLocID._420
            }) == DialogResult.No)
            {
                tUndo.UndoChanges();
                ((ModuleBase)baseModuleInterface._Instance).RefreshBufferedNodes();
            }
        }

        /// <summary>
        /// Export der Mengen als D11 bzw. BRZ.
        /// </summary>
        /// <param name="items">Die Auswahl des Structure Tree.</param>
        /// <param name="isBRZ">true für BRZ, sonst D11.</param>
        public static void exportD11_BRZ(IEnumerable<VolumeObject3DStorageItem> items, bool isBRZ)
        {
            bool v11_3 = garvotor_ComponentTypes._Instance.TestLoadOldVersion();

            // Validation may stop the export, either because the error display returns false or
            // because the user declines to continue with rejected entries.
            if (!CheckValidData(items, D11Comon._D11_02))
                return;

            List<VolumeObject3DStorageItem> componentTypeQtoItems;
            List<IVolumeObjectStorageItemContainer> qtoContainers;
            // The list is copied with ToList so the selection is enumerated only once.
            ExtractQtoVolumes(items.ToList(), out componentTypeQtoItems, out qtoContainers);

            // When neither loose items nor containers carry a QTO rule, the message is shown and
            // the exporter singleton is not touched at all.
            if (componentTypeQtoItems.Count == 0 && qtoContainers.Count == 0)
            {
                var dlg4 = garvotorMessageBox.ShowMessage(D11Comon._D11_05, TD_ResString._10);
                return;
            }
            {
                // The exporter singleton is initialised for every export, with true for D11 and
                // false for BRZ, and then its GeneralMode is set to match.
                bool ok = exportD11._Instance.iniExport(!isBRZ);
                if (isBRZ)
                {
                    exportD11._Instance.GeneralMode = generalExportMode.BRZ;
                }
                else
                {
                    exportD11._Instance.GeneralMode = generalExportMode.FILE;

                }

                // Containers are first grouped by their rule, then turned into print buffers keyed
                // by string, which are handed to the exporter before any free volume is added.
                Dictionary<ComponentQtoRule, List<BasicVolumeObjectStorageItemContainer>> _orteContainer = null;
                bool ok1 = exportD11._Instance.createContainerDictonary(qtoContainers, out _orteContainer);

                Dictionary<string, printBuffer> DictPrintBuffer = null;
                bool ok2 = exportD11._Instance.createPrintBuffer(_orteContainer, out DictPrintBuffer);
                exportD11._Instance.addContainer(DictPrintBuffer);


                // Each loose volume is added as a free volume under its own name and the QTO rule
                // of its component type; the formula list returned through far is not used here.
                foreach (VolumeObject3D vol in componentTypeQtoItems.Select(i => i.VolumeObject3D))
                {
                    VolumeObject3D VolumeObject3D = vol;
                    IReadOnlyList<formulaObj> far = null;
                    exportD11._Instance.addFreeVolume(VolumeObject3D._Name, VolumeObject3D, VolumeObject3D.ComponentType.QTORule, out far);
                }
                {
                    // The volumes inside each container are also added one by one, filtered by the
                    // same rule test as the loose items, so volumes without a rule inside a
                    // container are skipped.
                    foreach (var item in qtoContainers)
                    {
                        IVolumeObjectStorageItemContainer VolumeQtoContainer = item;
                        var volumes = VolumeQtoContainer.Values.ToList();
                        string name = VolumeQtoContainer.Name;
                        IEnumerable<VolumeObject3D> qtoObj = volumes.Select(i => i.VolumeObject3D).Where(i => i.ComponentType?.QTORule != null);
                        foreach (var vol in qtoObj)
                        {
                            IReadOnlyList<formulaObj> far = null;
                            exportD11._Instance.addFreeVolume(vol._Name, vol, vol.ComponentType.QTORule, out far);
                        }


                    }


                }
                // This must run after all volumes were added, since it walks _ListOfObj;
                // _OnlyResults decides whether each collected object writes its result or its
                // formula.
                if (exportD11._Instance._OnlyResults)
                {
                    foreach (mengenObj ord in exportD11._Instance._ListOfObj)
                    {
                        var ok2b = ord.writeResult();
                    }
                }
                else
                {
                    foreach (mengenObj ord in exportD11._Instance._ListOfObj)
                    {
                        var ok2b = ord.writeFormula();
                    }
                }

                // Location ids are filled in only for the BRZ mode; the file mode skips this step.
                if (isBRZ)
                {
                    exportD11._Instance.fillOrteID();
                }


                // The export is started with the current OZMask of Leistungsverzeichnis.Instance
                // as text.
                bool ok3 = exportD11._Instance.startExportBRZ_D11(Leistungsverzeichnis.Instance.OZMask.ToString());

            }
        }

        /// <summary>
        /// Maps the layer counter from showQTO to a colour: values 1 to 6 each get their own colour
        /// and anything else gets Magenta. Example: a seventh quantity type is drawn in Magenta,
        /// the same colour as the length polyline.
        /// </summary>
        private static Color getTriangleColor(int colorIndex)
        {
            switch (colorIndex)
            {
                case 1:
                    return Color.Aqua;
                case 2:
                    return Color.Bisque;
                case 3:
                    return Color.Coral;
                case 4:
                    return Color.Cyan;
                case 5:
                    return Color.LimeGreen;
                case 6:
                    return Color.LightSkyBlue;
                default:
                    return Color.Magenta;
            }

        }

        /// <summary>
        /// Formats the 3D area of the triangles with two decimals and " m²", prefixed by the OZ
        /// list and "; " when the list is not empty. Example: "01.02" and the formatted area give
        /// "01.02; &lt;area&gt; m²". A null list takes the second branch and so starts with "; ".
        /// </summary>
        private static string FormatArea(IEnumerable<Triangle> triangles, string listOfOZ)
        {
            if (listOfOZ == "")
            {
                return fennoNor.garvotorFormat.format(triangles.CalculateArea3D(), 2) + " m²";
            }
            else
            {
                return listOfOZ + "; " + fennoNor.garvotorFormat.format(triangles.CalculateArea3D(), 2) + " m²";
            }

        }

        /// <summary>
        /// Schnitt  eines 3D-Körpers durch einen Polygonzug.
        /// </summary>
        /// <param name="selection">Obligatorisch die Auswahl des Structure Tree.</param>  
        public static void CutVolumesByLine(IEnumerable<VolumeObject3DStorageItem> selection)
        {
            // The shared error list is emptied before the dock panel control takes over; the cut
            // itself is done by that control on a copy of the selection fixed by ToList.
            GARVOTOR_errorList._Instance.clearErrors();
            // wanderung über das control des dockpanel
            MainForm._Instance.addControlToDockPanel(TC_BaseSurf_text._CutDockPanelTitle, false, new xCtrlStampOut(selection.ToList()));
        }


        /// <summary>  Schnitt eines oder mehrerer Volumen durch ein gewähltes Volumens</summary>
        public static void CutOnOther(IEnumerable<VolumeObject3DStorageItem> selection)
        {
            // Follows the same pattern as CutVolumesByLine: the selection is copied at call time
            // and the work is left to the docked control.
            MainForm._Instance.addControlToDockPanel(TC_BaseSurf_text._CutOnOtherDockPanelTitle, false, new xCtrlCutOnOther(selection.ToList()));
        }
        /// <summary>
        /// Messung einer Linie im Volume.
        /// </summary>
        /// <param name="selectedVol">Selektion im TreeView.</param>
        public static void MeasureLength(VolumeObject3D selectedVol)
        {
            // Yes lets the user draw a new line, No lets the user pick an existing line from the
            // line source.
            var res = garvotorMessageBox.ShowMessage(Def3DDialMsg._104, Def3DDialMsg._105, new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Information, new DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active)
            {
                [StringId.XtraMessageBoxYesButtonText] = Def3DDialMsg._106,
                [StringId.XtraMessageBoxNoButtonText] = Def3DDialMsg._107
            });
            CommonDataNamedLine line = null;
            if (res == DialogResult.No)
            {
                // A failed or cancelled selection ends the command without a message.
                if (!baseModuleLineEdit._Instance.TrySelectLineFromSource(Def3DLocID._464, out line))
                    return;
            }
            else
            {
                // A fresh empty line is passed to the editor, which fills its vertices; an empty
                // vertex list means nothing was drawn and ends the command quietly.
                line = new CommonDataNamedLine();
                bool res2 = baseModuleLineEdit._Instance.CreateNewLineLocal(false, true, false, false, true, line);
                if (line == null)
                    return;

                if (line.VertexList.Count <= 0)
                    return;

            }

            // A length needs at least two vertices; a drawn or picked line with a single vertex
            // gets an error message and nothing is attached.
            if (line.VertexList.Count < 2)
            {

                DialogResult err = garvotorMessageBox.ShowMessage(Def3DDialMsg._109 + Environment.NewLine + Def3DDialMsg._110, TD_ResString._71);
                line = null;
                return;
            }

            // The length is shown with three decimals before it is stored on the volume.
            var msgMes = garvotorMessageBox.ShowMessage(Def3DDialMsg._111 + fennoNor.garvotorFormat.format(line.CalculateLength(), 3) + Def3DDialMsg._122a, TD_ResString._71);
            // A length representation can only be kept by an extended container;
            // TestOrCreateExtendedContainer may replace selectedVol through ref, and if it fails a
            // message is shown and nothing is attached.
            if (!(selectedVol._Container is TriangulationContainerExtended))
            {
                if (!TC_QTO_VolumeObjects.TestOrCreateExtendedContainer(ref selectedVol))
                {
                    var msg22 = garvotorMessageBox.ShowMessage(D11Comon._D11_06, TD_ResString._4);
                    return;
                }
            }

            ((TriangulationContainerExtended)selectedVol._Container).CreateLengthRep(line.CreateArcPolyline3D());
        }



        /// <summary>
        /// Schnellausgabe für die Mengenermittlung.
        /// </summary> 
        public static void showQTO(List<VolumeObject3D> printList)
        {

            // One viewer collects all volumes of the list, with one layer per volume and quantity
            // type.
            ViewerDataContainer container = new ViewerDataContainer();
            TriangulationContainer tc = null;
            // The counter restarts for every volume, so each volume's layers get the same colour
            // order from getTriangleColor.
            int cnt = 0;
            string ozList = "";
            foreach (var v in printList)
            {
                var vol3d = v;
                cnt = 0;
                // None is left out, so only real quantity types get a
                // layer of their own.
                foreach (var q in Enum.GetValues(typeof(TriangleGroupQuantityTypes)).Cast<TriangleGroupQuantityTypes>().Except(new[] { TriangleGroupQuantityTypes.None }))
                {
                    // The triangles of one quantity type are copied into a fresh container so they
                    // can be shown as a layer of their own.
                    var tris = vol3d._Container.GetTrianglesByQtyType(q, false);
                    cnt++;
                    tc = new TriangulationContainer();
                    tc.ApplyData(tris);
                    // Without a component type or QTO rule the label carries no OZ and shows only
                    // the area.
                    if (vol3d.ComponentType != null && vol3d.ComponentType.QTORule != null)
                    {
                        ozList = vol3d.ComponentType.QTORule.getAreaOZByType(q);
                    }
                    else
                    {
                        ozList = "";
                    }

                    // The label joins the volume name, the DescriptionAttribute text of the
                    // quantity type and the formatted area with "; ", and the layer is added with
                    // its counter colour.
                    container.AddObject((garvotor_interface_drawable)tc, vol3d._Name + "; " + q.GetAttribute<DescriptionAttribute>().Description + "; " + FormatArea(tris, ozList), getTriangleColor(cnt), true);

                }

                // A length stored by MeasureLength is added as a magenta directed polyline,
                // labelled with its 3D length rounded to three decimals.
                if (vol3d._Container is TriangulationContainerExtended)
                {
                    GeoObjectPolyline3D lenPolyline = ((TriangulationContainerExtended)vol3d._Container).LengthRepresentation;
                    if (lenPolyline != null)
                    {
                        var c = container.AddDirectedPolyLine3D(lenPolyline, "Gesamtlänge: " + Math.Round(lenPolyline.GetLength3D(), 3) + "m", Color.Magenta);
                    }
                }




            }

            // The viewer is opened once, after every volume has been added.
            container.DisplayExternalViewer();

        }

        /// <summary>
        /// Massenausgabe zur Prismenberechnung (Oberfläche und Unterfläche).
        /// asFile steuert zwischen Datei und interner Anzeige.
        /// </summary>
        /// <param name="printList"></param>
        /// <param name="asFile"></param>
        public static void exportPrism(List<VolumeObject3D> printList, bool asFile)
        {
            // An empty list only shows a message; no horizon is created.
            if (printList.Count == 0)
            {
                var msg = garvotorMessageBox.ShowMessage(D11Comon._D11_02, TD_ResString._10);
                return;
            }
            // The error list is emptied so it holds only problems from this run.
            GARVOTOR_errorList._Instance.clearErrors();

            // Both horizons are set back to null at the end of each pass, so a volume missing one
            // surface cannot reuse the horizon of the previous volume.
            dgmHorizon bottom = null, top = null;
            TriangleGroup tgTopDgm, tgBottomDgm;

            foreach (var vol in printList)
            {
                // false asks for the bottom surface and true for the top surface; each is turned
                // into a horizon only if it holds triangles.
                tgBottomDgm = vol.getBottomOrTopSurface(false);
                tgTopDgm = vol.getBottomOrTopSurface(true);
                // horizontale erzeugen
                if (tgBottomDgm.Count > 0)
                {
                    // The bottom horizon gets the Kennziffer for rounding up and, if the rule has
                    // any volume OZ, the first OZ as its position.
                    bottom = dgmHorizon.CreateByGroup(tgBottomDgm);
                    bottom.InternalPropertyData.Kennziffer = ResString._2DGanzzahligAuf;
                    if (vol.ComponentType != null)
                        if (vol.ComponentType.QTORule != null)
                            if (vol.ComponentType.QTORule.VolumeOZ.Count > 0)
                                bottom.InternalPropertyData.Position = vol.ComponentType.QTORule.VolumeOZ[0].OZ;

                }
                // horizontale erzeugen
                if (tgTopDgm.Count > 0)
                {
                    // The top horizon gets only the Kennziffer for rounding down; its position is
                    // left as created.
                    top = dgmHorizon.CreateByGroup(tgTopDgm);
                    top.InternalPropertyData.Kennziffer = ResString._2DGanzzahligAb;
                }


                // A volume is processed only when both surfaces gave a horizon. For a file the
                // pair is repaired and exported as REB; otherwise the prism volume is calculated
                // and printed as a PDF cover sheet.
                if (bottom != null && top != null)
                    if (asFile)
                        dgmModuleUI._Instance.PerformRepairAndExportREB(bottom, top, true);
                    else
                    {

                        ValueContainer vc = new ValueContainer()
                        {
                            VolName = vol._Name,
                            volGauss = vol._Volumen
                        };

                        horionContainer hc = new horionContainer()
                        {
                            HorName1 = bottom.IF_GetPropertyName(),
                            HorName2 = top.IF_GetPropertyName(),
                            Area1 = bottom.GetArea2D(),
                            Area2 = top.GetArea2D()
                        };

                        // The horizon container is passed by ref so the prism calculation fills in
                        // its values before the cover sheet is built from it.
                        zendaZa.simplePrismCalculation.calculateVolumeByPrisms(ref hc, tgBottomDgm, tgTopDgm);

                        // One PDF is created for every volume that has both surfaces.
                        string pfad = pdfTools.createPDF(new clsPrintCoverSheetQTO(DateTime.Now.ToShortDateString(), null, vc, hc, null),
                                                        "FlächeAusProjiziertemVolumen", false);

                    }//else

                // setzen null 
                bottom = null;
                top = null;

            }//for

        }

        /// <summary>
        /// Erzeugt einen Dialog zur Auswahl der Kostenermittlung in verschiedenen Varianten.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="costEstimationListType"></param>
        public static void PrintCostEstimation(IEnumerable<VolumeObject3DStorageItem> items, CostEstimationListTypes costEstimationListType)
        {
            // Validation runs first; only the loose items with a QTO rule go into the cost list,
            // while the extracted containers are not passed on.
            if (!CheckValidData(items, PrintCostEstimation_Text._72))
                return;

            List<VolumeObject3DStorageItem> componentTypeQtoItems;
            List<IVolumeObjectStorageItemContainer> qtoContainers;
            ExtractQtoVolumes(items.ToList(), out componentTypeQtoItems, out qtoContainers);

            // The cost list is built for the chosen list type and printed to a PDF with the same
            // type.
            string pfad = pdfTools.createPDF(new printCostEstimation(
            TC_CostEstimationPreparePrint.GetCostEstimationList(componentTypeQtoItems.Select(i => i.VolumeObject3D).ToList(), costEstimationListType),
            costEstimationListType),
            PrintCostEstimation_Text._73, false, true);

        }

        /// <summary>
        /// The parameter dialog comes before validation, so the user sets the report parameters
        /// before any data error is shown. The OZ report gets both loose volumes and containers;
        /// the quick report gets only the loose volumes.
        /// </summary>
        public static void printQTO(IEnumerable<VolumeObject3DStorageItem> items, bool isOZ)
        {
            string headLine = QTOTXT._311;
            // tempform um control hinzuzufügen  
            garvotorForm tempForm = new garvotorForm(headLine, false, true, true);

            xCtrlQTO_Qick QTO = new xCtrlQTO_Qick(isOZ);

            tempForm.AddControl(QTO);

            var res = tempForm.ShowDialog();

            // Cancelling the parameter dialog ends the command before any validation or output.
            if (tempForm.DialogResult == DialogResult.Cancel)          
                return;          

            if (!CheckValidData(items, PrintCostEstimation_Text._72))
                return;

            // The wait cursor covers extraction and PDF creation and is reset once the PDF call
            // returns.
            Cursor.Current = Cursors.WaitCursor;

            List<VolumeObject3DStorageItem> componentTypeQtoItems;
            List<IVolumeObjectStorageItemContainer> qtoContainers;
            ExtractQtoVolumes(items.ToList(), out componentTypeQtoItems, out qtoContainers);
            var componentTypeVolumes = componentTypeQtoItems.Select(i => i.VolumeObject3D).ToList();

            //   Ausgabe nach OZ oder als Schnellausgabe
            if (isOZ)
            {
                string pfad = pdfTools.createPDF(new garvotor_QTO_OZ(componentTypeVolumes, qtoContainers, QTO.QTO_Parameter), PrintCostEstimation_Text._73, false, true);
            }
            else
            {
                string pfad = pdfTools.createPDF(new garvotor_QTO_quickPDF(componentTypeVolumes, QTO.QTO_Parameter), PrintCostEstimation_Text._73, false, true);
            }
            Cursor.Current = Cursors.Default;

            // Errors collected while building the report are shown at the end under the same
            // headline as the dialog.
            errorTool.ShowErrors(headLine, true, false);
        }

        /// <summary>
        /// Datencheck für die Ermittlung der Kosten und Eigenschaften der Volumenkörper.
        /// </summary>
        /// <returns></returns>
        private static bool CheckValidData(IEnumerable<VolumeObject3DStorageItem> items, string caseDescription)
        {
            //--------------------------------------------------------
            // Gruppen bilden nach Typen und OZ
            var itemGroups = items.Where(item => item.Group != null).GroupBy(item => item.Group).ToDictionary(group => group.Key, group => group.ToList());             // Gruppierung nach group-key

            
            // Prüfung auf allgemeine Fehler (Existenz des Types bzw. der Regel)
            //-------------------------------------------------------------------
            GARVOTOR_errorList._Instance.clearErrors();
            int hasTypeError = 0;
            int invalidVols = 0;
            // Items of every usable group are collected here; items whose Group is null never
            // enter the dictionary and so are neither checked nor collected.
            List<VolumeObject3DStorageItem> allItems = new List<VolumeObject3DStorageItem>();  // Sammelliste für weitere Abarbeitung (selektierte Objekte aller Gruppen)

            // Neither the counters nor allItems are reset per group, so each group message reports
            // totals over the groups handled so far. Example: group A with 3 items, one invalid,
            // reports 2 usable; group B with 2 good items then reports 4.
            foreach (var group in itemGroups)
            {
                // A group in which no item has a component type is skipped with a global note, and
                // its items are not collected.
                if (!group.Value.Any(i => i.ComponentType != null))
                {
                    GARVOTOR_errorList._Instance.AddGlobalInfo("Einträge mit dem Status 'kein Typ' werden ignoriert unter Gruppe: " + group.Key.Name + ".");
                    continue;
                }

                //--------------------------------------------------------
                // gesammelte Liste (alle Gruppen)
                // Prüfung auf typbezogene Fehler 
                // für die weitere OZ- und Gruppenabarbeitung
                //--------------------------------------------------------
                allItems.AddRange(group.Value);
                // Each item is checked in order: missing type, then missing QTO rule, then invalid
                // volume topology; the first failing check counts the item once and moves on.
                foreach (var si in group.Value)
                {
                    var vol = si.VolumeObject3D;

                    // gibt es zu diesem Volumen irgendwie einen Typ?
                    if (vol.ComponentType == null)
                    {
                        GARVOTOR_errorList._Instance.addInfo("Volumen '" + vol._Name + "' hatte keinen Typ. Es wurde ignoriert (bewusst).");
                        hasTypeError++;
                        continue;
                    }

                    // gibt es eine OZ Regel ? 
                    if (vol.ComponentType != null)
                        if (vol.ComponentType.QTORule == null)
                        {
                            GARVOTOR_errorList._Instance.addError("Typ '" + vol.ComponentType.Description + "' für das Volumen '" + vol._Name + "' hatte keine OZ-Informationen. Es wurde nicht berücksichtigt.");
                            hasTypeError++;
                            continue;
                        }


                    // stimmen die Oberflächen?
                    if (vol.HasInvalidVolumeQto())
                    {
                        GARVOTOR_errorList._Instance.addError("Volumen '" + vol._Name + "': Die Volumen-Topologien passen nicht (siehe Visualisierung). Es wurde nicht berücksichtigt.");
                        invalidVols++;
                        continue;
                    }

                }//for(ioSUf)

                // allgemeine Infos
                // ----------------------------------------
                GARVOTOR_errorList._Instance.AddGlobalInfo($"{allItems.Count - hasTypeError - invalidVols} Einträge der Gruppe '" + group.Key.Name + "' für die OZ-Ermittlung geeignet");

                if (hasTypeError + invalidVols > 0)
                    GARVOTOR_errorList._Instance.AddGlobalInfo($"{hasTypeError + invalidVols} Einträge der Gruppe '" + group.Key.Name + "' konnten nicht für die OZ-Ermittlung verwendet werden");


            }// for groups


            // When errorTool.ShowErrors returns false the validation fails and the caller stops.
            if (!errorTool.ShowErrors(ResString._ErrorListStandard_VolumeObjects, false, false))
                return false;

            // Invalid volumes lead to RepairFormulas; its return value replaces the count, so
            // repaired volumes no longer count for the question below.
            if (invalidVols > 0)
            {
                invalidVols = RepairFormulas(allItems, invalidVols);
                errorTool.ShowErrors("Folgende Einträge wurden repariert ", true, false);
            }


            // If entries are still rejected, the user is asked whether to output anyway; No fails
            // the validation, any other answer passes.
            if (hasTypeError + invalidVols > 0)
            {
                if (garvotorMessageBox.ShowMessage(
                    $"Nach folgenden Einträgen darf " + caseDescription +
                    "." + " \n Möchtest Du sie trotzdem ausgeben? ") == DialogResult.No)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Asks once whether to compensate invalid volumes with correction formulas; No returns
        /// notClosed unchanged. Otherwise the invalid items are grouped by component type, a name
        /// is chosen, each volume OZ of the group's rule gets an integer correction formula and the
        /// rule's volume OZ are then cleared. Returns the number of items in groups skipped by a
        /// cancelled or empty name choice. Example: cancelling for a type with two invalid items
        /// returns 2.
        /// </summary>
        private static int RepairFormulas(List<VolumeObject3DStorageItem> allItems, int notClosed)
        {
            // Abfrage ob Formel erzeugt werden soll?
            var needFormula = garvotorMessageBox.ShowMessage("Wollen Sie für " + allItems.Count + " Einträge " +
                System.Environment.NewLine +
                "eine nicht abgeschlossene Stelle der OZ-Berechnung mittels" +
                System.Environment.NewLine +
                "Rechengang-Eintrag formal ausgleichen?"
                );

            if (needFormula == DialogResult.No)
                return notClosed;

            int fehler = 0;
            // Only items that still fail HasInvalidVolumeQto are regrouped, one group per
            // component type.
            List<IGrouping<garvotor_ComponentType, VolumeObject3DStorageItem>> map =
                allItems.Where(i => i.VolumeObject3D.HasInvalidVolumeQto()).GroupBy(x => x.VolumeObject3D.ComponentType).Select(group => group).ToList();

            bool first = true;
            string componentName = string.Empty;

            foreach (var group in map)
            {
                var item = group.First();
                // The name dialog is shown while first is true; answering Yes to the transfer
                // question sets first to false, so later groups reuse the same componentName
                // without asking.
                if (first)
                {
                    xCtrlSelectProperties tempCif = new xCtrlSelectProperties();

                    tempCif.ShowForm(item.Name + TC_BaseSurfShortCut.geometric_constructionVOL_01, (Form)MainForm._Instance, true);
                    if (tempCif.UserHasCanceled || tempCif.SelectedName == string.Empty)
                    {
                        fehler += group.Count();
                        continue;
                    }
                    // The transfer question is asked only while no name has been chosen yet, that
                    // is for the first group that reaches this point.
                    if (componentName == string.Empty)
                    {
                        var inputObj = garvotorMessageBox.ShowMessage(ResString._TransferComponentDataChanges1 + tempCif.SelectedName +
                                                        ResString._TransferComponentDataChanges2);
                        if (inputObj == DialogResult.Yes)
                            first = false;
                    }
                    componentName = ComponentInputForm._ComponentName + tempCif.SelectedName;

                }

                // The rule of the group's first item is used for the whole group; one formula is
                // created per volume OZ and given that OZ.
                foreach (var oz in item.ComponentType.QTORule.VolumeOZ)
                {
                    var temp = oz.OZ;
                    formulaQTO far = item.ComponentType.QTORule.CreateFormulaObject(componentName, ResString._FormulaCorrect);
                    far.FormulaType = REB_Type.Integer;
                    far.OZ = oz.OZ;
                }
                // Textausgabe hier einfügen
                GARVOTOR_errorList._Instance.addInfo("Für das Bauteil(e) 'mit falscher Ermittlung' " +
                                                item.ComponentType.QTORule.Name + " wurde eine entsprechende Korrekturformel entsprechend gesetzt!");
                // The volume OZ are cleared only after the loop above, which still reads them to
                // create the formulas.
                item.ComponentType.QTORule.ClearAllVolumeOz();
            }


            return fehler;
        }

        /// <summary>
        /// Aufruf des Einpassers eines Seitensegments.
        /// </summary>
        public static void createSegment()
        {
            // Opens the segment control in a non-modal form, so the method returns at once.
            garvotorForm tempForm = new garvotorForm(Def3DLocID._451, false, true, true);
            xCtrlVerticalPolyDef c = new xCtrlVerticalPolyDef();
            tempForm.AddControl(c);
            tempForm.Show();
        }

        /// <summary>
        /// Verwaltung der Bauteiltypen.
        /// </summary>
        public static void manageComponentTypes(garvotor_ComponentType preSelection = null)
        {
            // Opens the component type editor modally; a given preSelection is passed to the
            // control's constructor.
            garvotorForm tempForm = new garvotorForm(Def3DLocID._516, true, false, true);
            xCtrlComponentType c = preSelection == null ? new xCtrlComponentType() : new xCtrlComponentType(preSelection);
            tempForm.AddControl(c);
            var res = tempForm.ShowDialog();
        }

        /// <summary>
        /// Verwaltung der Bauteilquerschnitte.
        /// </summary>
        public static void manageComponentSect()
        {
            // Opens the cross-section editor in a non-modal form.
            garvotorForm tempForm = new garvotorForm(Def3DLocID._523, false, false, true);
            xCtrlComponentCrossSection c = new xCtrlComponentCrossSection();
            tempForm.AddControl(c);
            tempForm.Show();
        }

        /// <summary>
        /// Aufruf des Erzeuger für eine  Parametrischen Linie.
        /// </summary>
        public static void createParametricLine()
        {
            // Opens the parametric line control in a non-modal form.
            garvotorForm tempForm = new garvotorForm(Def3DLocID._545, false, true, true);
            xCtrlParametricLine c = new xCtrlParametricLine();
            tempForm.AddControl(c);
            tempForm.Show();
        }

        /// <summary>
        /// Erstellung eines Schnittlinie für die Massenermittlung 
        /// </summary>
        public static void createCutLine()
        {
            // Chooses a source for a cut line. With two or more stored volumes and fewer than two
            // horizons the volumes are cut; with both available the user decides and No picks the
            // volumes; otherwise the horizons are used. Fewer than two of both gives a message.
            string line1Name = null, line2Name = null;
            bool lineCutFromDGM = true;
            List<VolumeObject3D> volumeObjects = new List<VolumeObject3D>();
            List<bridaVik.DataStructures.dgmHorizon> dgmList;
            foreach (var volObj in VolumeObjectStorage.Default.VolumeObjects)
                volumeObjects.Add(volObj.VolumeObject3D);

            dgmList = dgmModuleInterface._Instance.GetHorizonList();

            if (volumeObjects.Count < 2 && dgmList.Count < 2)
            {
                var err = garvotorMessageBox.ShowMessage(ComponentTypesText._106, TD_ResString._71);
                return;
            }

            if (volumeObjects.Count >= 2 && dgmList.Count < 2)
                lineCutFromDGM = false;

            if (volumeObjects.Count >= 2 && dgmList.Count >= 2)
            {
                if (garvotorMessageBox.ShowMessage(ComponentTypesText._107) == DialogResult.No)
                    lineCutFromDGM = false;
            }

            // GroupLines holen 
            CommonDataLineGroupInternal gr = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName(ComponentTypesText._112);

            if (gr != null)
            {
                List<GeoObjectPolyline3D> pl3DList = null;
                string groupName = "";

                if (!lineCutFromDGM)
                {
                    // muss 2 geben sollte aber mit mehr tuneln und nur die ersten beiden nehmen  
                    if (volumeObjects.Count == 2)
                    {
                        if (TriangleCut.getCutLine(volumeObjects[0]._Container, volumeObjects[1]._Container, out pl3DList, out line1Name))
                           groupName = ComponentTypesText._108;

                    }
                }
                else
                {
                    // hier wird nach zwei dgm's gesucht           
                    dgmHorizon h1 = null;
                    dgmHorizon h2 = null;

                    // Exactly two horizons are used directly; otherwise the user selects two, and
                    // the first two entries are taken when goOn comes back false and at least two
                    // were returned.
                    if (dgmList.Count == 2)
                    {
                        h1 = (dgmHorizon)dgmList[0];
                        h2 = (dgmHorizon)dgmList[1];
                    }
                    else
                    {
                        bool goOn;
                        List<dgmSelectionBase> selBaseList =  dgmModuleUI._Instance.CallSelectHorizon(2, ComponentTypesText._108a, out goOn);
                        if (!goOn)
                        {
                            if (selBaseList.Count > 1)
                            {
                                h1 = (dgmHorizon)selBaseList[0].SelectedObject;
                                h2 = (dgmHorizon)selBaseList[1].SelectedObject;
                            }
                        }
                    }
                        
                    // On success the line name combines the text _108 with the names of both
                    // horizons.
                    if (TriangleCut.getCutLineDGM(h1, h2, out pl3DList, out line2Name))
                        groupName = ComponentTypesText._108 + h1.IF_GetPropertyName() + " / " + h2.IF_GetPropertyName();


                }

                bool importOK = false;
                // create Lines
                CommonDataLineGroupInternal trgGr = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;
                CommonDataNamedLine tmpLn;

                // Every polyline with at least two points becomes a line named groupName in the
                // current line group; if at least one was added, the group is redrawn, reloaded
                // and the project nodes updated before returning.
                if (pl3DList != null)
                    if (pl3DList.Count > 0)
                    {
                        foreach (GeoObjectPolyline3D pl3D in pl3DList)
                            if (pl3D.PL.Count > 1)
                            {
                                importOK = true;
                                tmpLn = new CommonDataNamedLine();
                                tmpLn.Name = groupName;
                                foreach (var pt in pl3D.PL)
                                    tmpLn.VertexList.Add(new CommonDataLineVertex(pt));

                                trgGr.LineList.Add(tmpLn);

                            }
                        // Aktulisieren Gruppe
                        if (importOK)
                        {

                            trgGr.GetDrawDataBuffer().Redraw();
                            caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
                            CommonDataLineTool.UpdateProjectDataNodes();
                            return;
                        }
                        
                    }

                // Reached when no polyline was returned or none had two points.
                var expErr = garvotorMessageBox.ShowMessage(ComponentTypesText._116, TD_ResString._10);
            }
            else
            {
                var expErr2 = garvotorMessageBox.ShowMessage(ComponentTypesText._117, TD_ResString._71);
            }
        }


        /// <summary>
        /// Erstellung von Linien anhand von Volume-Flächen
        /// </summary>
        public static void createLinesFromVolumes()
        {
            // The dialog offers the volume properties as filter; Cancel stops. All stored volumes
            // matching the filter are turned into lines of the given width in the named group, and
            // the created count is reported only when it is above zero.
            List<propertyDefinitionDisplay> propertyList = projectManagermentInterface._Instance.getVolumePropertys();

            using (var Askform = new garvotorForm(TextClipper_VolsToLin._0152, false, false, true))
            {
                var ctrl = new xCtrlAskWidth(propertyList);

                Askform.AddControl(ctrl);
                Askform.ShowDialog();

                if (Askform.DialogResult == DialogResult.Cancel)
                    return;

                double linewidth = ctrl.linewidth;
                int cnt = TC_3DToLines.createLineGrpoup(VolumeObjectStorage.Default.FetchItemsOfAllTypes().Select(v => v.VolumeObject3D).Where(v => v.matchesFilter(ctrl.filterList)).ToList(), linewidth, ctrl.groupName);

                if (cnt > 0)
                {
                    DialogResult res = garvotorMessageBox.ShowMessage(cnt.ToString() + TextClipper_VolsToLin._0151, TD_ResString._71);

                }
            }



        }

        /// <summary>
        /// Schnitt des Deckel-Verbundes (einzelne Volumenkörper, gewählter Schnitt-Körper)
        /// </summary>
        /// <param name="cutObj">Schnitt-Volumen.</param>
        public static bool ExecuteCutOnOther(VolumeObject3D cutObj, List<VolumeObject3DStorageItem> volumesToCut)
        {
            // Cuts each volume by cutObj and replaces its triangles with the remaining part. A
            // volume whose cut fails is left unchanged. Returns false after showing the collected
            // messages if the error list holds any, otherwise true; clearing it first makes that
            // check cover this run only.
            GARVOTOR_errorList._Instance.clearErrors();

            // create triangulation container according to cutObj...
            var opt = new TriangleCutOptions(false, false, false, false, true, false, false, null, null);

            foreach (var volObj in volumesToCut)
            {
                // On success the target container is emptied, filled from the second rest volume
                // of the result and all triangles are flipped; the 2D view is reset so it is
                // rebuilt for the new shape.
                if (TriangleCut.TryCreateCut(cutObj._Container, volObj.VolumeObject3D._Container, opt, string.Empty, out TriangleCutResult res))
                {
                    // übertrage Objekt :
                    volObj.VolumeObject3D._Container.Clear();
                    volObj.VolumeObject3D._Container.ApplyData(res.VolumeObjectRest2._Container);
                    volObj.VolumeObject3D._Container.InvertAllTriangleOrientations();
                    // option (reset 2D darstellung)
                    volObj.VolumeObject3D.ObjectView2D = null;  // kann noch nicht über das interface gemacht werden
                    volObj.GetDrawDataBuffer().Redraw();
                }
            }
            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                frmErrorMessg fmsg = new frmErrorMessg(TextInfo._534, TextInfo._535, true);
                fmsg.SetCancelButtonInvisible();
                fmsg.ShowDialog();
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Collects the original points and the result volumes of a triangle cut in one
        /// TriangulationEditor and shows them for inspection in Validate; the Add calls must come
        /// before Validate, since the editor is refreshed only when the form is built.
        /// </summary>
        private sealed class TriangleCutResultValidator : ITriangleCutResultValidator
        {
            private IWin32Window _owner;
            private TriangulationEditor _editor;

            public TriangleCutResultValidator(IWin32Window owner)
            {
                _editor = new TriangulationEditor(); ;
                _owner = owner;
            }

            public void AddOriginalPoints(IEnumerable<valtenia.VectorGeometry.Point> points)
            {
                var dummyResult = _editor.AddPoints(points, "वस्तुओं को इनपुट करें", true);
            }

            public void AddResult(VolumeObject3D resultVolume)
            {
                // The result's container is added as editable with its name and material colour at
                // 0.6 transparency; the returned value is not used.
                var dummyResult = _editor.AddEditable(resultVolume._Container, 
                    resultVolume._Name,
                    resultVolume._Material._Farbe,
                    0.6,// Material transparent
                    -1);
            }

            public void Validate()
            {
                // UpdateEditor is called while the form is built, so the form shows everything
                // added so far; the form opens maximized and centred on the owner.
                using (var tempForm = new garvotorForm(TriangleCutResultText._0010, true, true,
                    _editor.UpdateEditor())
                {
                    TopMost = false,
                    StartPosition = FormStartPosition.CenterParent,
                    FormBorderStyle = FormBorderStyle.Sizable,
                    ShowInTaskbar = true,
                    WindowState = FormWindowState.Maximized
                })
                {
                    // Applying changes in the editor closes the dialog, which ends ShowDialog and
                    // disposes the form through using.
                    _editor.ChangesApplied += tempForm.Close;
                    var res = tempForm.ShowDialog(_owner);
                }
            }
        }

        /// <summary>
        /// Import von Volumenkörpern aus einer DWG/DXF-Datei.
        /// </summary>
        public static void importVolumesDWG()
        {
            // Only .dwg and .dxf files are offered; after OK the import runs as a foreground task
            // with the chosen file name.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Bitte wählen sie eine 3D-Datei aus";
            dlg.Filter = "Zeichnung|*.dwg;*.dxf";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                new importTask()
                {
                    ImportFilename = dlg.FileName
                }.PerformFunctionForeground();
            }
        }

        /// <summary>
        /// Follows the taskDescriptionBase order: EventBeforeTaskPerforming creates the Teigha
        /// services, EventTaskPerformingMainfunction reads the file, EventAfterTaskPerforming
        /// disposes the services and refreshes the graphic. CounterCurrent counts the imported
        /// solids for the progress text.
        /// </summary>
        private class importTask : taskDescriptionBase
        {
            public string ImportFilename = string.Empty;
            private Teigha.Runtime.Services TSrv;

            private int CounterCurrent;

            public importTask() : base()
            {
                this.CancelProgressBarMessage = "Importvorgang wird abgeschlossen!";
            }
            /// <summary>
            /// The Teigha runtime is activated before the services object is created, since the
            /// main step needs it.
            /// </summary>
            public override void EventBeforeTaskPerforming()
            {
                Teigha.Runtime.Services.odActivate("ODA_LICENSE_KEY_PLACEHOLDER", "Sample Licensee Ltd");
                TSrv = new Teigha.Runtime.Services();

            }

            /// <summary>
            /// The services are disposed before the refresh; a cancelled import shows a note, and
            /// the refresh and zoom-all run in both cases.
            /// </summary>
            public override void EventAfterTaskPerforming()
            {
                TSrv.Dispose();
                TSrv = null;
                if (IsTaskCancelled())
                {
                    ((ModuleBase)baseModuleInterface._Instance).GC.DisplayText(zendaZa.TIF_Text._0091);
                }

                projectManagermentInterface._Instance.IF_PerformGraphicRefresh();
                ((ModuleBase)baseModuleInterface._Instance).GC.ZoomAll();
            }


            public override void EventTaskPerformingMainfunction()
            {
                PerformImportDirectDWGDXF(this.ImportFilename);
            }

            /// <summary>
            /// Any exception while reading or importing ends the import with message _0101; nothing
            /// here removes volumes already added to storage.
            /// </summary>
            public void PerformImportDirectDWGDXF(string filename)
            {
                this.CounterMessage(zendaZa.TIF_Text._0099);

                try
                {
                    // A new empty database is set to metres and metric and made the working
                    // database before the file is read into it; cancellation is checked before
                    // reading and again before importing.
                    using (Teigha.DatabaseServices.Database db = new Teigha.DatabaseServices.Database(false, true))
                    {
                        db.Insunits = Teigha.DatabaseServices.UnitsValue.Meters;
                        db.Measurement = Teigha.DatabaseServices.MeasurementValue.Metric;
                        Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase = db;

                        if (!IsTaskCancelled())
                            db.ReadDwgFile(filename, Teigha.DatabaseServices.FileOpenMode.OpenForReadAndAllShare, false, "", false);
                        if (!IsTaskCancelled())
                        {
                            ImportDatabaseObjects(db);
                            this.CounterMessage(zendaZa.TIF_Text._0100);
                        }
                    }


                }
                catch
                {
                    this.CounterMessage(zendaZa.TIF_Text._0101);
                }
            }

            /// <summary>
            /// Walks only the model space; each entity and its layer are opened for reading and
            /// passed on with the layer check on, and cancellation is checked after every entity.
            /// </summary>
            private void ImportDatabaseObjects(Teigha.DatabaseServices.Database db)
            {
                if (!IsTaskCancelled())
                {
                    this.CounterStart(zendaZa.TIF_Text._0102);
                    //Traverse all entities in DWG
                    using (Teigha.DatabaseServices.BlockTable bt = (Teigha.DatabaseServices.BlockTable)db.BlockTableId.GetObject(Teigha.DatabaseServices.OpenMode.ForRead))
                    {
                        Teigha.DatabaseServices.ObjectId mbtrId = bt[Teigha.DatabaseServices.BlockTableRecord.ModelSpace];
                        using (Teigha.DatabaseServices.BlockTableRecord btr = (Teigha.DatabaseServices.BlockTableRecord)mbtrId.GetObject(Teigha.DatabaseServices.OpenMode.ForRead))
                        {
                            Teigha.DatabaseServices.BlockTableRecordEnumerator it = btr.GetEnumerator();
                            while (it.MoveNext())
                            {

                                using (Teigha.DatabaseServices.Entity dbent = (Teigha.DatabaseServices.Entity)
                                                        it.Current.GetObject(Teigha.DatabaseServices.OpenMode.ForRead, false, true))
                                {
                                    Teigha.DatabaseServices.ObjectId layerId = dbent.LayerId;
                                    using (Teigha.DatabaseServices.LayerTableRecord layerRecord = (Teigha.DatabaseServices.LayerTableRecord)layerId.GetObject(Teigha.DatabaseServices.OpenMode.ForRead))
                                    {
                                        ImportEntity(dbent, layerRecord, true);
                                    }

                                    if (IsTaskCancelled())
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Only Solid3d entities produce volumes; all other entity types are ignored. The solid
            /// is exploded; poly-face meshes are exploded again into faces and faces are used
            /// directly. Each face gives one triangle from its first three vertices, in the
            /// standard solid group with a tolerance of 1e-09. The volume is then calculated, named
            /// after the layer, stored and counted.
            /// </summary>
            private void ImportEntity(Teigha.DatabaseServices.Entity dbent, Teigha.DatabaseServices.LayerTableRecord layer, bool checkLayer)
            {
                if (checkLayer)
                {
                    if (!IsEntityVisible(dbent, layer))
                    {
                        return;
                    }
                }

                if (dbent is Teigha.DatabaseServices.Solid3d)
                {
                    Teigha.DatabaseServices.DBObjectCollection explodeObjects = new Teigha.DatabaseServices.DBObjectCollection();
                    dbent.ExplodeGeometry(explodeObjects);
                    // Add triangles

                    Color c = GetObjectColor(dbent, layer);
                    VolumeObject3D newVolume = new VolumeObject3D()
                    {
                        FlagCalculateView2D = true,
                        DrawWithConnectedObject = false,
                        _Color = c,
                        _OverrideColor = c
                    };

                    TriangleGroup grp = newVolume._Container.GetStandardSolidgroup();
                    // The same three point objects are rewritten with setCoord for every face
                    // before it is passed to AddTriangle.
                    GeoPoint3D tmpP0 = new GeoPoint3D();
                    GeoPoint3D tmpP1 = new GeoPoint3D();
                    GeoPoint3D tmpP2 = new GeoPoint3D();


                    foreach (var eo in explodeObjects)
                    {
                        Teigha.DatabaseServices.DBObject dbo = eo as Teigha.DatabaseServices.DBObject;
                        if (dbo is Teigha.DatabaseServices.PolyFaceMesh)
                        {
                            Teigha.DatabaseServices.PolyFaceMesh pfm = dbo as Teigha.DatabaseServices.PolyFaceMesh;
                            Teigha.DatabaseServices.DBObjectCollection mfaces = new Teigha.DatabaseServices.DBObjectCollection();
                            pfm.ExplodeGeometry(mfaces);
                            foreach (var mo in mfaces)
                            {
                                Teigha.DatabaseServices.Face f = mo as Teigha.DatabaseServices.Face;
                                if (f == null)
                                    continue;

                                Teigha.Geometry.Point3d p0 = f.GetVertexAt(0);
                                Teigha.Geometry.Point3d p1 = f.GetVertexAt(1);
                                Teigha.Geometry.Point3d p2 = f.GetVertexAt(2);

                                tmpP0.setCoord(p0.X, p0.Y, p0.Z);
                                tmpP1.setCoord(p1.X, p1.Y, p1.Z);
                                tmpP2.setCoord(p2.X, p2.Y, p2.Z);


                                bool resm = newVolume._Container.AddTriangle(grp, tmpP0, tmpP1, tmpP2, 1e-09);
                            }
                        }
                        if (dbo is Teigha.DatabaseServices.Face)
                        {
                            Teigha.DatabaseServices.Face f = dbo as Teigha.DatabaseServices.Face;
                            Teigha.Geometry.Point3d p0 = f.GetVertexAt(0);
                            Teigha.Geometry.Point3d p1 = f.GetVertexAt(1);
                            Teigha.Geometry.Point3d p2 = f.GetVertexAt(2);

                            tmpP0.setCoord(p0.X, p0.Y, p0.Z);
                            tmpP1.setCoord(p1.X, p1.Y, p1.Z);
                            tmpP2.setCoord(p2.X, p2.Y, p2.Z);

                            bool res = newVolume._Container.AddTriangle(grp, tmpP0, tmpP1, tmpP2, 1e-09);

                        }
                    }

                    // Calculate volume
                    double vol = newVolume.CalculateAndSetVolume(true);

                    // Add Entity                
                    VolumeObject3DStorageItem newItem = new VolumeObject3DStorageItem(newVolume, false)
                    {
                        IsVisible = true,
                        Draw2D = true,
                        Name = layer.Name
                    };
                    VolumeObjectStorage.Default.AddVolumeObjectStorageItem(newItem);




                    CounterStep();
                }
            }
            /// <summary>
            /// An entity is imported only if it is visible itself and its layer is neither hidden,
            /// frozen nor off.
            /// </summary>
            private bool IsEntityVisible(Teigha.DatabaseServices.Entity dbent, Teigha.DatabaseServices.LayerTableRecord layer)
            {
                if (dbent.Visible == false)
                {
                    return false;
                }

                if (layer.IsHidden)
                {
                    return false;
                }

                if (layer.IsFrozen)
                {
                    return false;
                }

                if (layer.IsOff)
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Takes the layer colour for ByLayer entities and the entity colour otherwise; near
            /// white, with all three channels above 250, becomes black. Example: (255, 252, 251)
            /// turns black, while (255, 255, 200) is kept.
            /// </summary>
            public Color GetObjectColor(Teigha.DatabaseServices.Entity dbent, Teigha.DatabaseServices.LayerTableRecord layer)
            {
                Color color;
                Teigha.Colors.Color cent = dbent.Color;
                //Search white and set to black;


                if (cent.IsByLayer)
                {
                    color = layer.Color.ColorValue;
                }
                else
                {
                    color = cent.ColorValue;
                }
                if (color.R > 250)
                {
                    if (color.G > 250)
                    {
                        if (color.B > 250)
                        {
                            color = Color.Black;
                        }
                    }
                }
                return color;
            }

            /// <summary>
            /// Resets the solid counter and shows the start message; CounterStep then shows the
            /// text _0104, the running count and the text _0105.
            /// </summary>
            public void CounterStart(string message)
            {
                this.CounterCurrent = 0;
                this.SetProgressBarText(message);
            }
            public void CounterStep()
            {
                this.CounterCurrent = this.CounterCurrent + 1;
                string message = zendaZa.TIF_Text._0104 + this.CounterCurrent.ToString() + zendaZa.TIF_Text._0105;
                this.SetProgressBarText(message);
            }
            public void CounterMessage(string message)
            {
                this.SetProgressBarText(message);
            }
        }

        /// <summary>
        /// Rekonstruktion einer Oberfläche für ein Volumen.
        /// </summary>
        public static void ReconsructSurface()
        {
            // Builds a volume from the current line group; without a current group only a message
            // is shown. The result is read from the static TC_SurfReconstr.v3D, and a null result
            // ends the command with a message.
            string retText = null;
            GARVOTORMaterial nextMaterial = null;
            string retName;
            solvino.zalroRia.garvotor_ComponentType outComponentType = null;

            if (projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup != null)
            {
                TC_SurfReconstr.createSurfaceByLines(projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup);

                if (TC_SurfReconstr.v3D == null)
                {
                    var dlgErr = garvotorMessageBox.ShowMessage("Aus der aktuellen Liniengruppe konnte kein Volumen erzeugt werden.", TD_ResString._10);
                    return;
                }

                // A volume that fails TestVolume is kept only if the user agrees after seeing the
                // returned text.
                if (!TC_SurfReconstr.v3D.TestVolume(out retText))
                {
                    if (garvotorMessageBox.ShowMessage(retText + Environment.NewLine + Environment.NewLine + TC_BaseSurf_dbInfo._24) == DialogResult.No)
                        return;
                }

                retName = Def3DLocID._460;  // das Solid
                // Cancelling the name and colour dialog leaves the volume out of storage;
                // otherwise name, material and component type are set, the volume is calculated if
                // needed, stored and the nodes refreshed.
                if (dgmModuleUI._Instance.CallSetNameAndColor(ref retName, out nextMaterial, out outComponentType))
                {

                    TC_SurfReconstr.v3D._Name = retName;
                    TC_SurfReconstr.v3D._Material = nextMaterial;
                    TC_SurfReconstr.v3D.ComponentType = outComponentType;
                    double volume = TC_SurfReconstr.v3D.CalculateVolumeIfNecessary();

                    VolumeObjectStorage.Default.AddVolumeObject(TC_SurfReconstr.v3D);      // hinzufügen  

                    ((ModuleBase)baseModuleInterface._Instance).RefreshBufferedNodes();
                }
            }
            else
            {
                garvotorMessageBox.ShowMessage(ComponentTypesText._106, TD_ResString._71);
            }
        }

        #endregion


        #region Linienerstellung

        /// <summary>
        /// Erstellung von Gap-Lines (Slicer) für Volume-Oberflächen-Konstruktion 
        /// </summary>
        public static void createGapLines()
        {
            // Linegroup    
            CommonDataLineGroupInternal gr = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;

            // Gap lines need a current line group; without one a message is shown and nothing is
            // created.
            if (gr == null)
            {
                DialogResult err = garvotorMessageBox.ShowMessage(ResString_GapLines._21, TD_ResString._71);
                return;
            }

            // setData must come before creatGapLines, which works on the group stored here.
            TC_GapLines.setData(gr);

            TC_GapLines.creatGapLines(ResString_GapLines._23GL);
        }


        #endregion

    }//class
}//nam
