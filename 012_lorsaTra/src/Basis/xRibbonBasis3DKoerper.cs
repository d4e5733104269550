/*
 * Hosts a DevExpress ribbon whose buttons start the 3D volume, pavement, component and BM macro
 * workflows. The form is a singleton reached through _Instance, and its constructor builds the
 * whole ribbon before deciding whether the beta page is visible. Button images are not set at
 * construction; setIcons assigns them separately and raises the static IsIconsetLoaded flag. Most
 * click handlers hand off to other singletons or open a hosted control, then refresh the node tree
 * and the graphics, usually through RefreshUI or talneRa_BS.RefreshNodesAndGrafic. While a
 * pavement editor is open, the pavement buttons are disabled, and every such Enabled change is
 * reported through BarItemsEnabledChanged so that ribbon clones can follow it.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using ixderen;
using ixderen.Koerper3DFunctions;
using lorsaTra.Basis.BMMacros;
using lorsaTra.Basis.Filter.CompactionProtocol;
using lorsaTra.Basis.Filter.UI;
using lorsaTra.Basis.Filter.Virtual;
using lorsaTra.Bauteile3D;
using lorsaTra.Common;
using lorsaTra.Common.Extensions;
using lorsaTra.Common.TriangulationEditor;
using zendaZa;
using zendaZa.ixderen.Koerper3DFunctions;
using zendaZa.torvaRel;
using torvaRel;
using bridaVik;
using bridaVik.DataStructures;
using solvino.drareTra;
using solvino.zalroRia.BMMacros;
using lorlaZa;
using garvotor_icons;
using zendeRa;
using caldeTec;
using gardeZo.Interactive;
using priteRia;
using torviVik;
using norsaNo;
using caltaBex;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using fennoNor.fenreNo;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Point = valtenia.VectorGeometry.Point;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Sealed form that serves as the container for one ribbon; it implements IRibbonCloneable so
    /// that other ribbons can mirror its items' enabled and visible states through the two events
    /// below.
    /// </summary>
    public sealed class xRibbonBasis3DKoerper : XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Set in the finally block of setIcons, so it becomes true even when an image lookup
        /// throws partway through. It therefore records that icon loading was attempted, not that
        /// every glyph was assigned.
        /// </summary>
        public static bool IsIconsetLoaded;
        /// <summary>
        /// Backing field for the lazily created singleton; the only shown assignment is in the
        /// _Instance getter.
        /// </summary>
        private static xRibbonBasis3DKoerper instance;
        /// <summary>
        /// Designer container; Dispose only disposes it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Private so that _Instance is the only way to get a form. InitializeComponent must run
        /// first because disableBetaFunctions reads ribbonPageBeta, which is only created there;
        /// the opposite order would dereference a null field.
        /// </summary>
        private xRibbonBasis3DKoerper()
        {
            InitializeComponent();
            disableBetaFunctions();
        }

        /// <summary>
        /// Raised by OnBarItemsEnabledChanged with the set of items whose Enabled property changed;
        /// in the shown code that happens only from EnablePavementButtons.
        /// </summary>
        public event RibbonCloneableEventHandler BarItemsEnabledChanged;

        /// <summary>
        /// Raised by OnBarItemsVisibilityChanged with the set of items whose visibility changed.
        /// </summary>
        public event RibbonCloneableEventHandler BarItemsVisibilityChanged;

        /// <summary>
        /// The null check is not locked. The first read constructs the form and its full ribbon on
        /// the calling thread, and every later read returns that same object.
        /// </summary>
        public static xRibbonBasis3DKoerper _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new xRibbonBasis3DKoerper();
                }
                return instance;
            }
        }

        /// <summary>
        /// Assigns 48x48 images from the shared image manager to most buttons; the constructor does
        /// not call it, so it has to be called separately. Each lookup passes okay (true) and
        /// height (48) for both width and height. If a lookup throws, the remaining assignments are
        /// skipped and the exception propagates, but the finally block still sets IsIconsetLoaded.
        /// The buttons butComponentSections, butModuleToVolume and barButtonItemEdit3D are not
        /// touched here; they get their images from resources in InitializeComponent.
        /// </summary>
        public void setIcons()
        {
            int height = 48;
            bool okay = true;
            try
            {
                but_3DKoerperAdd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("add_new_48.png", okay, height, height);
                but_3DKoerperEdit.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("iEdit48.png", okay, height, height);
                but_3DKoerperDelete.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("table_row_delete_48.png", okay, height, height);

                // Some items receive their image through Glyph and others through
                // ImageOptions.Image; both paths use the same lookup and size.
                barButtonCreate.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("composite_48.png", okay, height, height);

                butCreatePavement.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("add_new_48.png", okay, height, height);
                butEditPavement.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("iEdit48.png", okay, height, height);
                butDeletePavement.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("table_row_delete_48.png", okay, height, height);

                barButtonItemVerwalten.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("ai_process.png", okay, height, height);
                barButtonItemVariableVolumenkörper.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("ai_process.png", okay, height, height);

                butMacroToLine.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("import_48.png", okay, height, height);

                butCut.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("split_cells_48.png", okay, height, height);

                butWallByElements.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("3dtwoObjects.png", okay, height, height);
                butVertSeg.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("Segment.png", okay, height, height);
                barButtonParametric.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("espline.png", okay, height, height);

                barButtonTree.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("structure.png", okay, height, height);
                barButtonItemCompTypes.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("3dtwoObjects.png", okay, height, height);

                but_3DKoerperMakroUpdate.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("Refresh_1.png", okay, height, height);
                but_3DKoerperLinienUpdate.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("refresh_other.png", okay, height, height);

                barButtonItemBauteilTypen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("03_01_icon_short.bmp", okay, height, height);
                // These calls pass the literals true, 48 and 48, which are the same values held by
                // okay and height above.
                barButtonItemBauteile.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("iTunnel48.png", true, 48, 48);
                barButtonItemSchichten.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("iPavementLayerPanel48.png", true, 48, 48);

                barButtonItemCompactionGrid.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("ico_protocol48.png", true, 48, 48);

                barButtonItem3DSymbols.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("execute48.png", true, 48, 48);

                barButtonItemCreateBMMakro.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("EventMake48.png", true, 48, 48);
                barButtonItemBMMakroLiniengruppe.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("design48.png", true, 48, 48);
                barButtonItemBMMakroVerwalten.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("licensemanager48.png", true, 48, 48);
                barButtonItemBMMakroLinienassistent.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("EventEdit48.png", true, 48, 48);
                barButtonItemBMMakrosLoeschen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("Delete48.png", true, 48, 48);

                barButtonItemNeuberechnen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("refresh_48.png", true, 48, 48);

                barButtonItemImportVolumes.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("massObjectSettings48.png", true, 48, 48);
                barButtonItemExportVolumes.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("massDataImport48.png", true, 48, 48);
            }
            finally
            {
                // Runs on both success and exception, so callers cannot use the flag to tell the
                // two cases apart.
                IsIconsetLoaded = true;
            }
        }

        /// <summary>
        /// Builds a new construction container along a line. The user picks a project macro and
        /// then a source line; cancelling either one returns before anything is changed. The macro
        /// is swept along the line, and the output tool's stations and macro stations become the
        /// container's data. The container is added to the standard group before
        /// createVolumeFromGeometricCurve runs, and after that the node data, the storage control's
        /// nodes and the tree and graphics are refreshed, in that order.
        /// </summary>
        private void but_3DKoerperAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            garvotorProfileMacro garvotorProfileMacro = new ToolVolumeObjectOutOfMakroCreate().SelectProjectMacro(false);
            if (garvotorProfileMacro == null)
            {
                return;
            }
            // A null line after this call means the user made no selection.
            ToolMacroGatherer.SelectLineSourceLine(out CommonDataNamedLine line);
            if (line == null)
            {
                return;
            }
            List<VolumeObject3D> source = garvotorProfileMacroTools.createVolumeAlongLine(line, garvotorProfileMacro, out var outputTool);
            // ToList copies the Values of the two station dictionaries into new lists, so later
            // changes to outputTool's dictionaries do not change the lists this container holds.
            VolumeObjectConstructionContainer volumeObjectConstructionContainer = new VolumeObjectConstructionContainer(line, outputTool.Stations.Values.ToList(), outputTool.MakroStations.Values.ToList());
            // The container is placed in the standard group before its volume is generated, so the
            // geometry step runs on a container that is already part of the project.
            projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.GetStandard3DKoerperGroup().Add(volumeObjectConstructionContainer);
            new ToolVolumeObjectOutOfMakroCreate().createVolumeFromGeometricCurve(volumeObjectConstructionContainer);
            // Same three-step refresh as RefreshUI: rebuild the node data, reload the storage
            // control's nodes, then refresh the tree and graphics.
            CommonData3DKoerperTool.RefreshNodeData();
            xctrl3DKoerperSpeicher._Instance.ReloadNodes();
            talneRa_BS.RefreshNodesAndGrafic();
        }

        /// <summary>
        /// Opens the macro-volume editor docked under "Konstruktion". When a container is selected
        /// in the storage control, the editor is preloaded with it; otherwise the editor is
        /// constructed empty.
        /// </summary>
        private void but_3DKoerperEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            VolumeObjectConstructionContainer currentConstrutionContainer = xctrl3DKoerperSpeicher._Instance.GetCurrentConstrutionContainer();
            if (currentConstrutionContainer != null)
            {
                MainForm._Instance.addControlToDockPanel("Konstruktion", false, new xctrlVolumenAusMakro(currentConstrutionContainer));
            }
            else
            {
                MainForm._Instance.addControlToDockPanel("Konstruktion", false, new xctrlVolumenAusMakro());
            }
        }

        /// <summary>
        /// Does nothing when no container is selected. Otherwise deletion is left to the storage
        /// control, followed by a graphic refresh.
        /// </summary>
        private void but_3DKoerperDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            VolumeObjectConstructionContainer currentConstrutionContainer = xctrl3DKoerperSpeicher._Instance.GetCurrentConstrutionContainer();
            if (currentConstrutionContainer != null)
            {
                xctrl3DKoerperSpeicher._Instance.VolumeDelete(currentConstrutionContainer);
                projectManagermentInterface.PerformGraphicRefresh();
            }
        }

        /// <summary>
        /// Hands the picked line to ToolVolumeContainerUpdate.ApplyChangedLinie and then refreshes
        /// the tree and graphics. Unlike the add handler, this method does not check the picked
        /// line for null before passing it on.
        /// </summary>
        private void but_3DKoerperLinienUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            ToolMacroGatherer.SelectLineSourceLine(out CommonDataNamedLine line);
            new ToolVolumeContainerUpdate().ApplyChangedLinie(line);
            talneRa_BS.RefreshNodesAndGrafic();
        }

        /// <summary>
        /// Same pattern as the line update, but the value picked and passed on is a profile macro.
        /// </summary>
        private void but_3DKoerperMakroUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            garvotorProfileMacro profileMacro = new ToolVolumeObjectOutOfMakroCreate().SelectMacro();
            new ToolVolumeContainerUpdate().ApplyChangedMacro(profileMacro);
            talneRa_BS.RefreshNodesAndGrafic();
        }

        /// <summary>
        /// Shows the beta page exactly when BetaINI.FileExists() reports true. Because it runs once
        /// in the constructor of the singleton, the page keeps that state for the life of the form.
        /// </summary>
        private void disableBetaFunctions()
        {
            if (BetaINI.FileExists())
            {
                ribbonPageBeta.Visible = true;
            }
            else
            {
                ribbonPageBeta.Visible = false;
            }
        }

        /// <summary>
        /// Opens the same xctrlLinienAusMakroErzeugen control as butMacroToLine, but docked under
        /// "Makro umwidmen" instead of in a floating form.
        /// </summary>
        private void but_3DKoerperLinienAusExtrudat_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel("Makro umwidmen", false, new xctrlLinienAusMakroErzeugen());
        }

        /// <summary>
        /// Copies each container's Name into the DisplayName of its tree node, then runs a complete
        /// node refresh followed by a buffered node refresh. GetOrCreateNodeByTypeName can add the
        /// "Hauptverknüpfung" node when the project does not have one yet.
        /// </summary>
        public void UpdateDisplaNameLeadVolumeContainerToNodes()
        {
            CommonDataObjectNode mainrootnode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("Hauptverknüpfung");
            updateDisplayNameSubNodeOf(mainrootnode);
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        /// <summary>
        /// First level: only VolumeObjectConstructionContainer children are renamed here, but every
        /// child is passed on to the second level whatever its type.
        /// </summary>
        private void updateDisplayNameSubNodeOf(CommonDataObjectNode mainrootnode)
        {
            foreach (CommonDataObjectNode subObject in mainrootnode.SubObjectList)
            {
                if (subObject.InternalObject is VolumeObjectConstructionContainer volumeObjectConstructionContainer)
                {
                    subObject.DisplayName = volumeObjectConstructionContainer.Name;
                }
                updateDisplaNameLeadVolumeContainerToSubNodes(subObject);
            }
        }
        /// <summary>
        /// Second level: renames both construction and persistent containers and goes no deeper.
        /// Example: with root → A (construction) → B (persistent) → C, nodes A and B are renamed
        /// and C is not. A persistent container placed directly under the root is also not renamed,
        /// because the first level checks only the construction type. The count check only skips an
        /// empty loop.
        /// </summary>
        private void updateDisplaNameLeadVolumeContainerToSubNodes(CommonDataObjectNode leadingContainerNode)
        {
            if (leadingContainerNode.SubObjectList.Count < 1)
            {
                return;
            }
            foreach (CommonDataObjectNode subObject in leadingContainerNode.SubObjectList)
            {
                if (subObject.InternalObject is VolumeObjectConstructionContainer volumeObjectConstructionContainer)
                {
                    subObject.DisplayName = volumeObjectConstructionContainer.Name;
                }
                else if (subObject.InternalObject is VolumeObjectPersistentVolumeContainer volumeObjectPersistentVolumeContainer)
                {
                    subObject.DisplayName = volumeObjectPersistentVolumeContainer.Name;
                }
            }
        }

        /// <summary>
        /// Opens a non-modal form; Show returns at once, so no refresh follows here.
        /// </summary>
        private void butWallByElements_ItemClick(object sender, ItemClickEventArgs e)
        {
            garvotorForm garvotorForm = new garvotorForm("Wand zusammensetzen", false, true, true);
            garvotorForm.AddControl(new xCtrlCompoundVolumes());
            garvotorForm.Show();
        }

        /// <summary>
        /// Non-modal form hosting xCtrlCelingPanel; nothing is refreshed from this handler.
        /// </summary>
        private void butCeiling_ItemClick(object sender, ItemClickEventArgs e)
        {
            garvotorForm garvotorForm = new garvotorForm("Polygon-Platte erstellen", false, false, true);
            garvotorForm.AddControl(new xCtrlCelingPanel());
            garvotorForm.Show();
        }

        /// <summary>
        /// Modal form; the dialog result is read but not used, and nothing is refreshed afterward.
        /// </summary>
        private void butCrateByRaster_ItemClick(object sender, ItemClickEventArgs e)
        {
            garvotorForm garvotorForm = new garvotorForm("Körper erstellen", false, true, true);
            garvotorForm.AddControl(new xCtrlCreateByPointRaster());
            DialogResult dialogResult = garvotorForm.ShowDialog();
        }

        /// <summary>
        /// Modal form centered on its parent; the result is not used.
        /// </summary>
        private void butPropertyCategories_ItemClick(object sender, ItemClickEventArgs e)
        {
            xCtrlPropertyCategories ctrl = new xCtrlPropertyCategories();
            garvotorForm garvotorForm = new garvotorForm("Klassezuweisung", false, true, true);
            garvotorForm.AddControl(ctrl);
            garvotorForm.StartPosition = FormStartPosition.CenterParent;
            DialogResult dialogResult = garvotorForm.ShowDialog();
        }

        /// <summary>
        /// Non-modal form hosting the macro-to-line control.
        /// </summary>
        private void butMacroToLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlLinienAusMakroErzeugen xCtrProfileMacroToLine = new xctrlLinienAusMakroErzeugen();
            garvotorForm garvotorForm = new garvotorForm("Profilmakro zu 3D", false, true, true);
            garvotorForm.AddControl(xCtrProfileMacroToLine);
            garvotorForm.Show();
        }

        /// <summary>
        /// Asks the user for one horizon. The triangulation test runs only when perfomComplete is
        /// false and at least one entry came back. The first entry's SelectedObject is cast to
        /// dgmHorizon and its container to TriangulationContainer, so an object of another type
        /// makes the cast throw InvalidCastException.
        /// </summary>
        private void butTestHorizon_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<dgmSelectionBase> list = dgmModuleUI._Instance.CallSelectHorizon(1, "Achsen-Profilkoerper aendern", out var perfomComplete);
            if (!perfomComplete && list.Count > 0)
            {
                clsTestTriangulation.testTriangulationContainer((TriangulationContainer)((dgmHorizon)list[0].SelectedObject).IF_GetTriangulationContainer(), false);
            }
        }

        /// <summary>
        /// This handler and the next several forward to a static method of IslComponent3D_UI
        /// without passing any arguments.
        /// </summary>
        private void butSurfReconstr_ItemClick(object sender, ItemClickEventArgs e)
        {
            IslComponent3D_UI.ReconsructSurface();
        }

        private void butCutLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            IslComponent3D_UI.createCutLine();
        }

        private void butVolToLines_ItemClick(object sender, ItemClickEventArgs e)
        {
            IslComponent3D_UI.createLinesFromVolumes();
        }

        private void barButtonParametric_Click(object sender, ItemClickEventArgs e)
        {
            IslComponent3D_UI.createParametricLine();
        }

        private void butCreateGapLines_ItemClick(object sender, ItemClickEventArgs e)
        {
            IslComponent3D_UI.createGapLines();
        }

        private void butVertSeg_ItemClick(object sender, ItemClickEventArgs e)
        {
            IslComponent3D_UI.createSegment();
        }

        private void butComponentSections_ItemClick(object sender, ItemClickEventArgs e)
        {
            IslComponent3D_UI.manageComponentSect();
        }

        /// <summary>
        /// Makes the same call with null as barButtonItemBauteilTypen_ItemClick, so both buttons
        /// open the same component type management.
        /// </summary>
        private void barButtonItemCompTypes_ItemClick(object sender, ItemClickEventArgs e)
        {
            IslComponent3D_UI.manageComponentTypes(null);
        }

        /// <summary>
        /// Opens volume management, passing null.
        /// </summary>
        private void barButtonItemVerwalten_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlVolumeObjectFilter.ShowVolumeManagement(null);
        }

        /// <summary>
        /// Non-modal form hosting the line-groups-to-3D control.
        /// </summary>
        private void barButtonCreate_ItemClick(object sender, ItemClickEventArgs e)
        {
            xCtrlLineGroupsTo3D xCtrlLineGroupsTo3D = new xCtrlLineGroupsTo3D();
            garvotorForm garvotorForm = new garvotorForm("Unter Körper-Verwaltung legen", false, true, true);
            garvotorForm.AddControl(xCtrlLineGroupsTo3D);
            garvotorForm.Show();
        }

        /// <summary>
        /// The cut itself runs on the xctrlEasyDGMSchnitte singleton.
        /// </summary>
        private void butCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlEasyDGMSchnitte._Instance.PerformDisplayControlCut();
        }

        /// <summary>
        /// Docked panel; the control is referenced by its fully qualified name.
        /// </summary>
        private void barButtonAlignLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel("Linie aus Schweisslinie", false, new lorsaTra.Basis.Linienspeicher.xCtrlAlignPoints());
        }

        private void barButtonDelLines_ItemClick(object sender, ItemClickEventArgs e)
        {
            TC_RemoveLines.DeleteLines();
        }

        /// <summary>
        /// Docked panel hosting the tunnel control.
        /// </summary>
        private void butTunnel_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel("Tunnel", false, new xCtrlTunnel());
        }

        /// <summary>
        /// The user picks modules and export options from the Internal preset; a false result from
        /// the dialog helper means the user cancelled. Each selected module is deconstructed into
        /// the form the export expects. On failure, a message is shown that includes errormessage
        /// and the tree is not refreshed. On success, the tree and graphics are refreshed.
        /// </summary>
        private void butModuleToVolume_ItemClick(object sender, ItemClickEventArgs e)
        {
            CommonModuleSelectionWithAdvancedOptions<CPIXMLModuleSelection, InternalExportOptions> createModel = CommonModuleSelectionWithOptionsPresets.Internal(MainForm._Instance);
            if (!CommonModuleSelectionWithOptionsPresets.TryGetModuleOptionsDialogResult("Module in 3D", createModel, out var selectedModules, out var options))
            {
                return;
            }
            projectManagermentInterface _Instance = projectManagermentInterface._Instance;
            CPIXMLModuleSelection[] array = selectedModules;
            string errormessage = null;
            // The from/select query is lazy, so Deconstruct runs only when CreateInternalExport
            // enumerates it.
            if (!_Instance.CreateInternalExport(from o in array
                                                select o.Deconstruct(), options, this, out errormessage))
            {
                // In C#, concatenating a null string adds nothing, so this message can still be
                // shown when errormessage stays null.
                garvotorMessageBox.ShowMessage("Beim erstellen der Körper aus den Modulen ist ein Fehler aufgetreten!\n" + errormessage + "\nBitte die Objektdaten vor dem Import prüfen.");
            }
            else
            {
                talneRa_BS.RefreshNodesAndGrafic();
            }
        }

        /// <summary>
        /// Docked panel hosting the dynamic tree.
        /// </summary>
        private void barButtonTree_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel("3D-Verknüpfung", false, new xCtrlDynamicTree());
        }

        private void butHeapCreation_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainForm._Instance.addControlToDockPanel("Haufwerk-Verwaltung", false, new xCltrlCreateHeap());
        }

        /// <summary>
        /// A new VirtualVolumeObjectStorage is created on every click and passed to the dialog,
        /// with this form as owner.
        /// </summary>
        private void barButtonItemVariableVolumenkörper_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlVirtualVolumeObjectFilter.ShowDialog(new VirtualVolumeObjectStorage(), this);
        }

        /// <summary>
        /// Passes the shared default compaction protocol storage, so every click works on the same
        /// data.
        /// </summary>
        private void barButtonItemCompactionGrid_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlCompactionGrid.Show(MainForm._Instance, CompactionProtocolStorage.Default);
        }

        /// <summary>
        /// A new, empty Pavement3D is opened with isNew set to true.
        /// </summary>
        private void butCreatePavement_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenPavemtCtrl(new Pavement3D(), true);
        }

        /// <summary>
        /// Opens the pavement editor. A null pavement returns silently. At least one Oberbau must
        /// exist; if none does, a message is shown and the method returns before any button is
        /// disabled. Otherwise the three pavement buttons are disabled and the editor is shown
        /// non-modally. The buttons are enabled again when the editor raises ControlClosed.
        /// </summary>
        internal void OpenPavemtCtrl(Pavement3D pavement, bool isNew)
        {
            if (pavement == null)
            {
                return;
            }
            // An empty Oberbau list leads to the message and return below, and the pavement
            // buttons stay enabled.
            if (GARVOTOR_Oberbauten._Instance.GetOberbauten().Any() == false)
            {
                garvotorMessageBox.ShowMessage("Bitte zuerst eine Oberbau in der Verwaltung anlegen", "Verkehrsfläche anlegen");
                return;
            }
            // In the shown code, the ControlClosed handler subscribed two lines below is the only
            // place that calls EnablePavementButtons(true). If that event is never raised, the
            // buttons stay disabled.
            EnablePavementButtons(false);
            xCtrlPavement3D ctrl = new xCtrlPavement3D(pavement, isNew);
            ctrl.ControlClosed += XCtrlPavementBaseData1_SeletetedGroupChanged;
            garvotorForm garvotorForm = new garvotorForm("Verkehrsfläche bearbeiten", false, false, true);
            garvotorForm.AddControl(ctrl);
            garvotorForm.Show();
        }

        /// <summary>
        /// Returns false and tells the user to select a pavement when nothing is selected. On
        /// success it calls RefreshLayerDef before handing the pavement to the caller, so both edit
        /// and delete start from refreshed layer data.
        /// </summary>
        private bool TryGetCurrentPavement(out Pavement3D pavement)
        {
            pavement = xctrl3DKoerperSpeicher._Instance.GetCurrentPavement();
            if (pavement == null)
            {
                DialogResult dialogResult = garvotorMessageBox.ShowMessage("Bitte Element zunächst in der Verwaltung auswählen!", "Verkehrsfläche anlegen");
                return false;
            }
            pavement.RefreshLayerDef();
            return true;
        }

        /// <summary>
        /// The edit path opens the selected pavement with isNew set to false.
        /// </summary>
        private void butEditPavement_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (TryGetCurrentPavement(out var pavement))
            {
                OpenPavemtCtrl(pavement, false);
            }
        }

        /// <summary>
        /// Deletes only when the "Verkehrsfläche" group exists as a PavementGroup, a pavement is
        /// selected, and the user answers Yes. Any other answer, such as Cancel, keeps the
        /// pavement.
        /// </summary>
        private void butDeletePavement_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The && conditions short-circuit from left to right. If the "Verkehrsfläche" group is
            // missing or is not a PavementGroup, no selection prompt is shown. The confirmation
            // dialog appears only after a pavement was found.
            if (projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.GetGroupByName("Verkehrsfläche") is PavementGroup pavementGroup && TryGetCurrentPavement(out var pavement) && pavement != null && garvotorMessageBox.ShowMessage("Wollen sie die Verkehrsfläche '" + pavement.DisplayName + "' wirklich löschen?") == DialogResult.Yes)
            {
                pavementGroup.RemovePavement(pavement);
                // Refreshes the node data, the storage nodes and the graphics so that the removed
                // pavement disappears from the tree.
                RefreshUI();
            }
        }

        /// <summary>
        /// Sets all three pavement buttons to the same state, then reports exactly those three
        /// items through BarItemsEnabledChanged so that cloned ribbons follow. A new set is built
        /// on every call.
        /// </summary>
        private void EnablePavementButtons(bool isEnabled)
        {
            butCreatePavement.Enabled = isEnabled;
            butEditPavement.Enabled = isEnabled;
            butDeletePavement.Enabled = isEnabled;
            HashSet<BarItem> barItems = new HashSet<BarItem>();
            barItems.Add(butCreatePavement);
            barItems.Add(butEditPavement);
            barItems.Add(butDeletePavement);
            OnBarItemsEnabledChanged(barItems);
        }

        /// <summary>
        /// The event is raised through garvotorControlExtensions.OnIRibbonCloneableEvent, with this
        /// form passed in as the source.
        /// </summary>
        private void OnBarItemsEnabledChanged(HashSet<BarItem> barItems)
        {
            garvotorControlExtensions.OnIRibbonCloneableEvent(this, BarItemsEnabledChanged, barItems);
        }

        /// <summary>
        /// Counterpart of the method above for visibility changes; it uses the same helper with
        /// BarItemsVisibilityChanged.
        /// </summary>
        private void OnBarItemsVisibilityChanged(HashSet<BarItem> barItems)
        {
            garvotorControlExtensions.OnIRibbonCloneableEvent(this, BarItemsVisibilityChanged, barItems);
        }

        /// <summary>
        /// The order matters: node data is rebuilt before the storage control reloads its nodes,
        /// and the tree and graphics are refreshed last.
        /// </summary>
        private void RefreshUI()
        {
            CommonData3DKoerperTool.RefreshNodeData();
            xctrl3DKoerperSpeicher._Instance.ReloadNodes();
            talneRa_BS.RefreshNodesAndGrafic();
        }

        /// <summary>
        /// Subscribed to xCtrlPavement3D.ControlClosed in OpenPavemtCtrl, whatever its name says.
        /// It re-enables the pavement buttons when the editor closes.
        /// </summary>
        private void XCtrlPavementBaseData1_SeletetedGroupChanged(object sender, EventArgs e)
        {
            EnablePavementButtons(true);
        }

        /// <summary>
        /// The using block disposes the symbols control when ShowForm returns.
        /// </summary>
        private void barButtonItem3DSymbols_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (xctrlSymbols3D content = new xctrlSymbols3D())
            {
                CommonExtensions.ShowForm(content, "Symbole einbinden", this, true);
            }
        }

        /// <summary>
        /// The editor is given a point factory, so every point it creates is a new
        /// TriangulationPoint.
        /// </summary>
        private void barButtonItemEdit3D_ItemClick(object sender, ItemClickEventArgs e)
        {
            CommonExtensions.ShowForm(new TriangulationEditor().WithPointFactory(() => new TriangulationPoint()), "3D-Daten bearbeiten", this, true, null, true);
        }

        /// <summary>
        /// Same call as barButtonItemCompTypes_ItemClick.
        /// </summary>
        private void barButtonItemBauteilTypen_ItemClick(object sender, ItemClickEventArgs e)
        {
            IslComponent3D_UI.manageComponentTypes(null);
        }

        /// <summary>
        /// Shows the MacroManagerUI singleton's dialog.
        /// </summary>
        private void barButtonItemBauteile_ItemClick(object sender, ItemClickEventArgs e)
        {
            MacroManagerUI._Instance.ShowDialog();
        }

        /// <summary>
        /// Shows the OberbautenUI singleton's dialog.
        /// </summary>
        private void barButtonItemSchichten_ItemClick(object sender, ItemClickEventArgs e)
        {
            OberbautenUI._Instance.ShowDialog();
        }

        /// <summary>
        /// The user picks one BM macro; cancelling returns. A new line named from the macro name
        /// and the existing line names is added to the storage before any point is picked, so it is
        /// stored with no points until the picker callback runs. The callback adds every point of
        /// the picked slice with automatic up-reference mode, rebuilds the triangulations,
        /// registers the line as a buffered display object and refreshes the UI.
        /// </summary>
        private void barButtonItemCreateBmMacro_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ReusableSelectionGrid.TrySelectSingle(BmMacroStorage.Default.Macros.Values, "Makro auswählen", out var element, this))
            {
                return;
            }
            BmMacroLine bmMacroLine = new BmMacroLine(element, Naming.GetNextName(BmMacroStorage.Default.Lines.Values, (BmMacroLine l) => l.Name, element.Name));
            BmMacroStorage.Default.AddLine(bmMacroLine);
            // The delegate runs only when the picker delivers a slice; the prompt text is the last
            // argument.
            new ElementPicker(baseModuleInterface._Instance.GC).PickLineSlice(delegate (IReadOnlyList<Point> slice)
            {
                foreach (Point item in slice)
                {
                    bmMacroLine.AddPoint(item, BmMacroLine.UpReferenceModeChanges.Automatic);
                }
                bmMacroLine.UpdateTriangulations();
                displayBufferedObject b = baseModuleInterface.GI.AddBufferedObject(bmMacroLine);
                RefreshUI();
            }, MainForm._Instance, "Linie für Makroverwendung auswählen");
        }

        /// <summary>
        /// Adds a new line group without asking the user for anything. Its name is derived from
        /// "LineGroup" and the names of the groups already in the default storage.
        /// </summary>
        private void barButtonItemCreateBmMacroLineGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            BmMacroStorage @default = BmMacroStorage.Default;
            BmMacroLineGroup item = new BmMacroLineGroup(Naming.GetNextName(@default.Grouped.Values, (BmMacroLineGroup g) => g.Name, "LineGroup"));
            @default.AddLineGroup(item);
            RefreshUI();
        }

        /// <summary>
        /// The user picks a macro and then a CommonDataNamedLine in the graphics. If no line is
        /// picked, nothing opens. Otherwise the line's vertices are converted to Points, wrapped
        /// read-only and given to the line assistant together with the macro.
        /// </summary>
        private void barButtonItemBmMacroLineAssistant_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ReusableSelectionGrid.TrySelectSingle(BmMacroStorage.Default.Macros.Values, "Makro wählen", out var element))
            {
                return;
            }
            CommonDataNamedLine commonDataNamedLine = new ElementPicker(baseModuleInterface.GI).PickElement<CommonDataNamedLine>("Eintragslinie wählen");
            if (commonDataNamedLine != null)
            {
                CommonExtensions.ShowForm(new xctrlLineAssistant(element, commonDataNamedLine.VertexList.Select((CommonDataLineVertex v) => new Point(v)).AsReadOnly()), "Linie für Makroverwendung auswählen", MainForm._Instance, true);
            }
        }

        /// <summary>
        /// Multi-selection of BM macro storage elements. The column callback groups the grid by
        /// "Type", keeps "Selection" visible and hides every other column. For example, columns
        /// Type, Selection and Name end up grouped, visible and hidden. Cancelling or selecting
        /// nothing returns; otherwise every selected element removes itself, followed by one UI
        /// refresh.
        /// </summary>
        private void barButtonItemDeleteBmMacros_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ReusableSelectionGrid.TrySelectMultiple(BmMacroStorage.Default.GetElements(), "Makros löschen", out var elements, MainForm._Instance, delegate (GridColumn c)
            {
                string fieldName = c.FieldName;
                if (!(fieldName == "Type"))
                {
                    if (fieldName != "Selection")
                    {
                        c.Visible = false;
                    }
                }
                else
                {
                    c.Group();
                }
            }) || elements.Count == 0)
            {
                return;
            }
            // Explicit enumerator loop; it calls Remove once for each selected element.
            using (IEnumerator<BmMacroStorage.IElement> enumerator = elements.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    enumerator.Current.Remove();
                }
            }
            RefreshUI();
        }

        /// <summary>
        /// GetOrCreateInstance reports whether the manager was just created. A new instance is
        /// hosted in a sizable, maximized, modal form that is disposed when the dialog closes. An
        /// existing instance has its parent form restored from the minimized state instead.
        /// </summary>
        private void barButtonItemManageMacros_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlBMMacroManager xctrlBMMacroManager = lorsaTra.Basis.BMMacros.xctrlBMMacroManager.GetOrCreateInstance(out var newInstance);
            if (newInstance)
            {
                using (garvotorForm garvotorForm = new garvotorForm("Makroverwaltung", true, true, xctrlBMMacroManager))
                {
                    garvotorForm.TopMost = false;
                    garvotorForm.FormBorderStyle = FormBorderStyle.Sizable;
                    garvotorForm.WindowState = FormWindowState.Maximized;
                    DialogResult dialogResult = garvotorForm.ShowDialog(MainForm._Instance);
                }
            }
            else
            {
                xctrlBMMacroManager.ParentForm.TryRestoreFromMinimized();
            }
        }

        /// <summary>
        /// Recalculates every BM macro line's triangulations and then every line group, under a
        /// splash screen. Each item's update is surrounded by a PushText/PopText pair. If an update
        /// throws, that item's PopText is skipped, but the finally block still stops the splash and
        /// refreshes the buffered nodes.
        /// </summary>
        private void barButtonItemRecalculateAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            SplashScreenBaustellenManager.Start("Bitte warten", "BM-Makros werden berechnet ...", MainForm._Instance);
            try
            {
                foreach (BmMacroLine value in BmMacroStorage.Default.Lines.Values)
                {
                    SplashScreenBaustellenManager.PushText($"Liniengruppe '{value}'");
                    value.UpdateTriangulations();
                    SplashScreenBaustellenManager.PopText();
                }
                foreach (BmMacroLineGroup value2 in BmMacroStorage.Default.Grouped.Values)
                {
                    SplashScreenBaustellenManager.PushText($"Liniengruppe '{value2}'");
                    value2.UpdateAll();
                    SplashScreenBaustellenManager.PopText();
                }
            }
            finally
            {
                SplashScreenBaustellenManager.Stop();
                baseModuleInterface._Instance.RefreshBufferedNodes();
            }
        }

        /// <summary>
        /// Imports volumes from the XML file the user chooses; cancelling the dialog returns before
        /// anything is imported. The buffered nodes are refreshed afterward so that the imported
        /// volumes appear.
        /// </summary>
        private void barButtonItemImportVolumes_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = "XML (*.xml)|*.xml"
            })
            {
                if (openFileDialog.ShowDialog(MainForm._Instance) != DialogResult.OK)
                {
                    return;
                }
                VolumeObjectStorage.Default.Import(openFileDialog.FileName, MainForm._Instance);
                baseModuleInterface._Instance.RefreshBufferedNodes();
            }
        }

        /// <summary>
        /// Exports to the chosen XML file. The first argument is the project's ProjectFileName,
        /// despite the variable's name. Nothing is refreshed, because the export only writes a
        /// file.
        /// </summary>
        private void barButtonItemExportVolumes_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "XML (*.xml)|*.xml"
            })
            {
                if (saveFileDialog.ShowDialog(MainForm._Instance) != DialogResult.OK)
                {
                    return;
                }
                string directoryProject = projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileName;
                VolumeObjectStorage.Default.Export(directoryProject, saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Disposes components only when called from Dispose() and the container exists, then lets
        /// the base form release the ribbon and the other controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all ribbon items, tooltips, click handlers, pages and groups. The pages are added
        /// in this order: volumenkörper, ribbonPageVariableKoerper, ribbonPageBeta.
        /// ribbonPageGroup1, which holds the five volume add, edit, delete and update buttons, is
        /// set invisible. Only butComponentSections, butModuleToVolume and barButtonItemEdit3D get
        /// images from resources here; the other images come from setIcons. BeginInit and
        /// SuspendLayout are paired with EndInit and ResumeLayout at the end, so all settings are
        /// applied together.
        /// </summary>
        private void InitializeComponent()
        {
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            SuperToolTip superToolTip3 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem3 = new ToolTipTitleItem();
            ToolTipItem toolTipItem3 = new ToolTipItem();
            SuperToolTip superToolTip4 = new SuperToolTip();
            ToolTipItem toolTipItem4 = new ToolTipItem();
            SuperToolTip superToolTip5 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem5 = new ToolTipTitleItem();
            ToolTipItem toolTipItem5 = new ToolTipItem();
            SuperToolTip superToolTip6 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem6 = new ToolTipTitleItem();
            ToolTipItem toolTipItem6 = new ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xRibbonBasis3DKoerper));
            SuperToolTip superToolTip7 = new SuperToolTip();
            ToolTipItem toolTipItem7 = new ToolTipItem();
            SuperToolTip superToolTip8 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem8 = new ToolTipTitleItem();
            ToolTipItem toolTipItem8 = new ToolTipItem();
            SuperToolTip superToolTip9 = new SuperToolTip();
            ToolTipItem toolTipItem9 = new ToolTipItem();
            this.ribbonControl = new RibbonControl();
            this.but_3DKoerperAdd = new BarButtonItem();
            this.but_3DKoerperEdit = new BarButtonItem();
            this.but_3DKoerperDelete = new BarButtonItem();
            this.but_3DKoerperLinienUpdate = new BarButtonItem();
            this.but_3DKoerperMakroUpdate = new BarButtonItem();
            this.butFound = new BarButtonItem();
            this.butWallByElements = new BarButtonItem();
            this.butCeiling = new BarButtonItem();
            this.butCrateByRaster = new BarButtonItem();
            this.butPropertyCategories = new BarButtonItem();
            this.butMacroToLine = new BarButtonItem();
            this.butSurfReconstr = new BarButtonItem();
            this.butCutLine = new BarButtonItem();
            this.butVolToLines = new BarButtonItem();
            this.barButtonParametric = new BarButtonItem();
            this.butCreateGapLines = new BarButtonItem();
            this.butVertSeg = new BarButtonItem();
            this.butComponentSections = new BarButtonItem();
            this.barButtonItemCompTypes = new BarButtonItem();
            this.butCoordAssist = new BarButtonItem();
            this.barButtonItemVerwalten = new BarButtonItem();
            this.barButtonCreate = new BarButtonItem();
            this.butCut = new BarButtonItem();
            this.barButtonAlignLine = new BarButtonItem();
            this.barButtonDelLines = new BarButtonItem();
            this.butTunnel = new BarButtonItem();
            this.butModuleToVolume = new BarButtonItem();
            this.barButtonTree = new BarButtonItem();
            this.butHeapCreation = new BarButtonItem();
            this.barButtonItemVariableVolumenkörper = new BarButtonItem();
            this.butCreatePavement = new BarButtonItem();
            this.butEditPavement = new BarButtonItem();
            this.butDeletePavement = new BarButtonItem();
            this.barButtonItemCompactionGrid = new BarButtonItem();
            this.barButtonItemBauteilTypen = new BarButtonItem();
            this.barButtonItemBauteile = new BarButtonItem();
            this.barButtonItemSchichten = new BarButtonItem();
            this.barButtonItem3DSymbols = new BarButtonItem();
            this.barButtonItemEdit3D = new BarButtonItem();
            this.barButtonItemCreateBMMakro = new BarButtonItem();
            this.barButtonItemBMMakroLiniengruppe = new BarButtonItem();
            this.barButtonItemBMMakroLinienassistent = new BarButtonItem();
            this.barButtonItemBMMakrosLoeschen = new BarButtonItem();
            this.barButtonItemBMMakroVerwalten = new BarButtonItem();
            this.barButtonItemNeuberechnen = new BarButtonItem();
            this.barButtonItemImportVolumes = new BarButtonItem();
            this.barButtonItemExportVolumes = new BarButtonItem();
            this.volumenkörper = new RibbonPage();
            this.ribbonPageGroup2 = new RibbonPageGroup();
            this.ribbonPageGroup3 = new RibbonPageGroup();
            this.ribbonPageGroupStammdatenStatischeKörper = new RibbonPageGroup();
            this.GroupCut = new RibbonPageGroup();
            this.ribbonPageGroupImportExport = new RibbonPageGroup();
            this.ribbonPageVariableKoerper = new RibbonPage();
            this.ribbonPageGroupVariableVolumenkoerper = new RibbonPageGroup();
            this.ribbonPageGroup1 = new RibbonPageGroup();
            this.ribbonPageGroup_Verkehrsflaechen = new RibbonPageGroup();
            this.ribbonPageGroup4 = new RibbonPageGroup();
            this.ribbonPageGroupMakros = new RibbonPageGroup();
            this.ribbonPageBeta = new RibbonPage();
            this.ribbonPageGroup6 = new RibbonPageGroup();
            this.ribbonPageGroupDiv = new RibbonPageGroup();
            this.ribbonPageGroup5 = new RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            this.SuspendLayout();

            this.ribbonControl.ColorScheme = RibbonControlColorScheme.Green;
            this.ribbonControl.EmptyAreaImageOptions.ImagePadding = new Padding(51, 55, 51, 55);
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new BarItem[] {
                this.ribbonControl.ExpandCollapseItem,
                this.but_3DKoerperAdd,
                this.but_3DKoerperEdit,
                this.but_3DKoerperDelete,
                this.but_3DKoerperLinienUpdate,
                this.but_3DKoerperMakroUpdate,
                this.butFound,
                this.butWallByElements,
                this.butCeiling,
                this.butCrateByRaster,
                this.butPropertyCategories,
                this.butMacroToLine,
                this.butSurfReconstr,
                this.butCutLine,
                this.butVolToLines,
                this.barButtonParametric,
                this.butCreateGapLines,
                this.butVertSeg,
                this.butComponentSections,
                this.barButtonItemCompTypes,
                this.butCoordAssist,
                this.barButtonItemVerwalten,
                this.barButtonCreate,
                this.butCut,
                this.barButtonAlignLine,
                this.barButtonDelLines,
                this.butTunnel,
                this.butModuleToVolume,
                this.barButtonTree,
                this.butHeapCreation,
                this.barButtonItemVariableVolumenkörper,
                this.butCreatePavement,
                this.butEditPavement,
                this.butDeletePavement,
                this.barButtonItemCompactionGrid,
                this.barButtonItemBauteilTypen,
                this.barButtonItemBauteile,
                this.barButtonItemSchichten,
                this.barButtonItem3DSymbols,
                this.barButtonItemEdit3D,
                this.barButtonItemCreateBMMakro,
                this.barButtonItemBMMakroLiniengruppe,
                this.barButtonItemBMMakroLinienassistent,
                this.barButtonItemBMMakrosLoeschen,
                this.barButtonItemBMMakroVerwalten,
                this.barButtonItemNeuberechnen,
                this.barButtonItemImportVolumes,
                this.barButtonItemExportVolumes});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new Padding(5, 5, 5, 5);
            this.ribbonControl.MaxItemId = 57;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.OptionsMenuMinWidth = 576;
            this.ribbonControl.Pages.AddRange(new RibbonPage[] {
                this.volumenkörper,
                this.ribbonPageVariableKoerper,
                this.ribbonPageBeta});
            this.ribbonControl.RibbonStyle = RibbonControlStyle.Office2010;
            this.ribbonControl.Size = new System.Drawing.Size(1624, 183);

            this.but_3DKoerperAdd.Id = 1;
            this.but_3DKoerperAdd.Name = "but_3DKoerperAdd";
            this.but_3DKoerperAdd.RibbonStyle = RibbonItemStyles.All;
            toolTipItem1.LeftIndent = 6;
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.but_3DKoerperAdd.SuperTip = superToolTip1;
            this.but_3DKoerperAdd.ItemClick += new ItemClickEventHandler(this.but_3DKoerperAdd_ItemClick);

            this.but_3DKoerperEdit.Id = 2;
            this.but_3DKoerperEdit.Name = "but_3DKoerperEdit";
            this.but_3DKoerperEdit.RibbonStyle = RibbonItemStyles.All;
            this.but_3DKoerperEdit.ItemClick += new ItemClickEventHandler(this.but_3DKoerperEdit_ItemClick);

            this.but_3DKoerperDelete.Id = 3;
            this.but_3DKoerperDelete.Name = "but_3DKoerperDelete";
            this.but_3DKoerperDelete.RibbonStyle = RibbonItemStyles.All;
            this.but_3DKoerperDelete.ItemClick += new ItemClickEventHandler(this.but_3DKoerperDelete_ItemClick);

            this.but_3DKoerperLinienUpdate.Id = 5;
            this.but_3DKoerperLinienUpdate.Name = "but_3DKoerperLinienUpdate";
            this.but_3DKoerperLinienUpdate.RibbonStyle = RibbonItemStyles.All;
            this.but_3DKoerperLinienUpdate.ItemClick += new ItemClickEventHandler(this.but_3DKoerperLinienUpdate_ItemClick);

            this.but_3DKoerperMakroUpdate.Id = 6;
            this.but_3DKoerperMakroUpdate.Name = "but_3DKoerperMakroUpdate";
            this.but_3DKoerperMakroUpdate.RibbonStyle = RibbonItemStyles.All;
            this.but_3DKoerperMakroUpdate.ItemClick += new ItemClickEventHandler(this.but_3DKoerperMakroUpdate_ItemClick);

            this.butFound.Id = 11;
            this.butFound.Name = "butFound";

            this.butWallByElements.Id = 10;
            this.butWallByElements.Name = "butWallByElements";
            toolTipItem2.LeftIndent = 6;
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.butWallByElements.SuperTip = superToolTip2;
            this.butWallByElements.ItemClick += new ItemClickEventHandler(this.butWallByElements_ItemClick);

            this.butCeiling.Id = 12;
            this.butCeiling.Name = "butCeiling";
            toolTipItem3.LeftIndent = 6;
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.butCeiling.SuperTip = superToolTip3;
            this.butCeiling.ItemClick += new ItemClickEventHandler(this.butCeiling_ItemClick);

            this.butCrateByRaster.Id = 20;
            this.butCrateByRaster.Name = "butCrateByRaster";
            this.butCrateByRaster.ItemClick += new ItemClickEventHandler(this.butCrateByRaster_ItemClick);

            this.butPropertyCategories.Id = 22;
            this.butPropertyCategories.Name = "butPropertyCategories";
            this.butPropertyCategories.ItemClick += new ItemClickEventHandler(this.butPropertyCategories_ItemClick);

            this.butMacroToLine.Id = 24;
            this.butMacroToLine.Name = "butMacroToLine";
            this.butMacroToLine.RibbonStyle = RibbonItemStyles.Large;
            superToolTip4.Items.Add(toolTipItem4);
            this.butMacroToLine.SuperTip = superToolTip4;
            this.butMacroToLine.ItemClick += new ItemClickEventHandler(this.butMacroToLine_ItemClick);

            this.butSurfReconstr.Id = 29;
            this.butSurfReconstr.Name = "butSurfReconstr";
            this.butSurfReconstr.ItemClick += new ItemClickEventHandler(this.butSurfReconstr_ItemClick);

            this.butCutLine.Id = 30;
            this.butCutLine.Name = "butCutLine";
            this.butCutLine.ItemClick += new ItemClickEventHandler(this.butCutLine_ItemClick);

            this.butVolToLines.Id = 32;
            this.butVolToLines.Name = "butVolToLines";
            this.butVolToLines.ItemClick += new ItemClickEventHandler(this.butVolToLines_ItemClick);

            this.barButtonParametric.Id = 34;
            this.barButtonParametric.Name = "barButtonParametric";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.barButtonParametric.SuperTip = superToolTip5;
            this.barButtonParametric.ItemClick += new ItemClickEventHandler(this.barButtonParametric_Click);

            this.butCreateGapLines.Id = 35;
            this.butCreateGapLines.Name = "butCreateGapLines";
            this.butCreateGapLines.ItemClick += new ItemClickEventHandler(this.butCreateGapLines_ItemClick);

            this.butVertSeg.Id = 36;
            this.butVertSeg.Name = "butVertSeg";
            this.butVertSeg.RibbonStyle = RibbonItemStyles.Large;
            toolTipItem6.AllowHtmlText = DefaultBoolean.True;
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.butVertSeg.SuperTip = superToolTip6;
            this.butVertSeg.ItemClick += new ItemClickEventHandler(this.butVertSeg_ItemClick);

            this.butComponentSections.Id = 38;
            this.butComponentSections.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("butComponentSections.ImageOptions.Image")));
            this.butComponentSections.Name = "butComponentSections";
            this.butComponentSections.RibbonStyle = RibbonItemStyles.Large;
            this.butComponentSections.ItemClick += new ItemClickEventHandler(this.butComponentSections_ItemClick);

            this.barButtonItemCompTypes.Id = 41;
            this.barButtonItemCompTypes.Name = "barButtonItemCompTypes";
            this.barButtonItemCompTypes.RibbonStyle = RibbonItemStyles.All;
            this.barButtonItemCompTypes.ItemClick += new ItemClickEventHandler(this.barButtonItemCompTypes_ItemClick);

            this.butCoordAssist.Id = 43;
            this.butCoordAssist.Name = "butCoordAssist";

            this.barButtonItemVerwalten.Id = 44;
            this.barButtonItemVerwalten.Name = "barButtonItemVerwalten";
            this.barButtonItemVerwalten.RibbonStyle = RibbonItemStyles.Large;
            superToolTip7.Items.Add(toolTipItem7);
            this.barButtonItemVerwalten.SuperTip = superToolTip7;
            this.barButtonItemVerwalten.ItemClick += new ItemClickEventHandler(this.barButtonItemVerwalten_ItemClick);

            this.barButtonCreate.Id = 45;
            this.barButtonCreate.Name = "barButtonCreate";
            this.barButtonCreate.RibbonStyle = RibbonItemStyles.Large;
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.barButtonCreate.SuperTip = superToolTip8;
            this.barButtonCreate.ItemClick += new ItemClickEventHandler(this.barButtonCreate_ItemClick);

            this.butCut.Id = 47;
            this.butCut.Name = "butCut";
            this.butCut.RibbonStyle = RibbonItemStyles.Large;
            this.butCut.ItemClick += new ItemClickEventHandler(this.butCut_ItemClick);

            this.barButtonAlignLine.Caption = "Linie aus Schweisslinie";
            this.barButtonAlignLine.Id = 48;
            this.barButtonAlignLine.Name = "barButtonAlignLine";
            this.barButtonAlignLine.ItemClick += new ItemClickEventHandler(this.barButtonAlignLine_ItemClick);

            this.barButtonDelLines.Id = 49;
            this.barButtonDelLines.Name = "barButtonDelLines";
            this.barButtonDelLines.ItemClick += new ItemClickEventHandler(this.barButtonDelLines_ItemClick);

            this.butTunnel.Id = 50;
            this.butTunnel.Name = "butTunnel";
            this.butTunnel.ItemClick += new ItemClickEventHandler(this.butTunnel_ItemClick);

            this.butModuleToVolume.Id = 51;
            this.butModuleToVolume.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("butModuleToVolume.ImageOptions.Image")));
            this.butModuleToVolume.Name = "butModuleToVolume";
            this.butModuleToVolume.RibbonStyle = RibbonItemStyles.Large;
            superToolTip9.Items.Add(toolTipItem9);
            this.butModuleToVolume.SuperTip = superToolTip9;
            this.butModuleToVolume.ItemClick += new ItemClickEventHandler(this.butModuleToVolume_ItemClick);

            this.barButtonTree.Id = 52;
            this.barButtonTree.Name = "barButtonTree";
            this.barButtonTree.RibbonStyle = RibbonItemStyles.Large | RibbonItemStyles.SmallWithText;
            this.barButtonTree.ItemClick += new ItemClickEventHandler(this.barButtonTree_ItemClick);

            this.butHeapCreation.Caption = "Haufwerk-Verwaltung";
            this.butHeapCreation.Id = 53;
            this.butHeapCreation.Name = "butHeapCreation";
            this.butHeapCreation.ItemClick += new ItemClickEventHandler(this.butHeapCreation_ItemClick);

            this.barButtonItemVariableVolumenkörper.Id = 54;
            this.barButtonItemVariableVolumenkörper.Name = "barButtonItemVariableVolumenkörper";
            this.barButtonItemVariableVolumenkörper.RibbonStyle = RibbonItemStyles.All;
            this.barButtonItemVariableVolumenkörper.ItemClick += new ItemClickEventHandler(this.barButtonItemVariableVolumenkörper_ItemClick);

            this.butCreatePavement.Id = 55;
            this.butCreatePavement.Name = "butCreatePavement";
            this.butCreatePavement.RibbonStyle = RibbonItemStyles.All;
            this.butCreatePavement.ItemClick += new ItemClickEventHandler(this.butCreatePavement_ItemClick);

            this.butEditPavement.Id = 56;
            this.butEditPavement.Name = "butEditPavement";
            this.butEditPavement.RibbonStyle = RibbonItemStyles.All;
            this.butEditPavement.ItemClick += new ItemClickEventHandler(this.butEditPavement_ItemClick);

            this.butDeletePavement.Id = 57;
            this.butDeletePavement.Name = "butDeletePavement";
            this.butDeletePavement.RibbonStyle = RibbonItemStyles.All;
            this.butDeletePavement.ItemClick += new ItemClickEventHandler(this.butDeletePavement_ItemClick);

            this.barButtonItemCompactionGrid.Id = 58;
            this.barButtonItemCompactionGrid.Name = "barButtonItemCompactionGrid";
            this.barButtonItemCompactionGrid.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemCompactionGrid.ItemClick += new ItemClickEventHandler(this.barButtonItemCompactionGrid_ItemClick);

            this.barButtonItemBauteilTypen.Id = 59;
            this.barButtonItemBauteilTypen.Name = "barButtonItemBauteilTypen";
            this.barButtonItemBauteilTypen.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemBauteilTypen.ItemClick += new ItemClickEventHandler(this.barButtonItemBauteilTypen_ItemClick);

            this.barButtonItemBauteile.Id = 60;
            this.barButtonItemBauteile.Name = "barButtonItemBauteile";
            this.barButtonItemBauteile.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemBauteile.ItemClick += new ItemClickEventHandler(this.barButtonItemBauteile_ItemClick);

            this.barButtonItemSchichten.Id = 61;
            this.barButtonItemSchichten.Name = "barButtonItemSchichten";
            this.barButtonItemSchichten.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemSchichten.ItemClick += new ItemClickEventHandler(this.barButtonItemSchichten_ItemClick);

            this.barButtonItem3DSymbols.Id = 59;
            this.barButtonItem3DSymbols.Name = "barButtonItem3DSymbols";
            this.barButtonItem3DSymbols.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItem3DSymbols.ItemClick += new ItemClickEventHandler(this.barButtonItem3DSymbols_ItemClick);

            this.barButtonItemEdit3D.Caption = "3D-Daten bearbeiten";
            this.barButtonItemEdit3D.Id = 60;
            this.barButtonItemEdit3D.ImageOptions.SvgImage = ((SvgImage)(resources.GetObject("barButtonItemEdit3D.ImageOptions.SvgImage")));
            this.barButtonItemEdit3D.Name = "barButtonItemEdit3D";
            this.barButtonItemEdit3D.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemEdit3D.ItemClick += new ItemClickEventHandler(this.barButtonItemEdit3D_ItemClick);

            this.barButtonItemCreateBMMakro.Id = 1;
            this.barButtonItemCreateBMMakro.Name = "barButtonItemCreateBMMakro";
            this.barButtonItemCreateBMMakro.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemCreateBMMakro.ItemClick += new ItemClickEventHandler(this.barButtonItemCreateBmMacro_ItemClick);

            this.barButtonItemBMMakroLiniengruppe.Id = 2;
            this.barButtonItemBMMakroLiniengruppe.Name = "barButtonItemBMMakroLiniengruppe";
            this.barButtonItemBMMakroLiniengruppe.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemBMMakroLiniengruppe.ItemClick += new ItemClickEventHandler(this.barButtonItemCreateBmMacroLineGroup_ItemClick);

            this.barButtonItemBMMakroLinienassistent.Id = 3;
            this.barButtonItemBMMakroLinienassistent.Name = "barButtonItemBMMakroLinienassistent";
            this.barButtonItemBMMakroLinienassistent.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemBMMakroLinienassistent.ItemClick += new ItemClickEventHandler(this.barButtonItemBmMacroLineAssistant_ItemClick);

            this.barButtonItemBMMakrosLoeschen.Id = 4;
            this.barButtonItemBMMakrosLoeschen.Name = "barButtonItemBMMakrosLoeschen";
            this.barButtonItemBMMakrosLoeschen.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemBMMakrosLoeschen.ItemClick += new ItemClickEventHandler(this.barButtonItemDeleteBmMacros_ItemClick);

            this.barButtonItemBMMakroVerwalten.Id = 5;
            this.barButtonItemBMMakroVerwalten.Name = "barButtonItemBMMakroVerwalten";
            this.barButtonItemBMMakroVerwalten.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemBMMakroVerwalten.ItemClick += new ItemClickEventHandler(this.barButtonItemManageMacros_ItemClick);

            this.barButtonItemNeuberechnen.Id = 6;
            this.barButtonItemNeuberechnen.Name = "barButtonItemNeuberechnen";
            this.barButtonItemNeuberechnen.RibbonStyle = RibbonItemStyles.Large;
            this.barButtonItemNeuberechnen.ItemClick += new ItemClickEventHandler(this.barButtonItemRecalculateAll_ItemClick);

            this.barButtonItemImportVolumes.Id = 54;
            this.barButtonItemImportVolumes.Name = "barButtonItemImportVolumes";
            this.barButtonItemImportVolumes.ItemClick += new ItemClickEventHandler(this.barButtonItemImportVolumes_ItemClick);

            this.barButtonItemExportVolumes.Id = 55;
            this.barButtonItemExportVolumes.Name = "barButtonItemExportVolumes";
            this.barButtonItemExportVolumes.ItemClick += new ItemClickEventHandler(this.barButtonItemExportVolumes_ItemClick);

            this.volumenkörper.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonPageGroup2,
                this.ribbonPageGroup3,
                this.ribbonPageGroupStammdatenStatischeKörper,
                this.GroupCut,
                this.ribbonPageGroupImportExport});
            this.volumenkörper.Name = "volumenkörper";

            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemVerwalten);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemCompactionGrid);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";

            this.ribbonPageGroup3.AllowTextClipping = false;
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonCreate);
            this.ribbonPageGroup3.ItemLinks.Add(this.butVertSeg);
            this.ribbonPageGroup3.ItemLinks.Add(this.butMacroToLine);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonParametric);
            this.ribbonPageGroup3.ItemLinks.Add(this.butWallByElements);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonTree);
            this.ribbonPageGroup3.ItemsLayout = RibbonPageGroupItemsLayout.TwoRows;
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.State = RibbonPageGroupState.Expanded;

            this.ribbonPageGroupStammdatenStatischeKörper.ItemLinks.Add(this.barButtonItemBauteilTypen);
            this.ribbonPageGroupStammdatenStatischeKörper.ItemLinks.Add(this.butComponentSections);
            this.ribbonPageGroupStammdatenStatischeKörper.Name = "ribbonPageGroupStammdatenStatischeKörper";

            this.GroupCut.ItemLinks.Add(this.butCut);
            this.GroupCut.ItemLinks.Add(this.butModuleToVolume);
            this.GroupCut.ItemLinks.Add(this.barButtonItemEdit3D);
            this.GroupCut.Name = "GroupCut";

            this.ribbonPageGroupImportExport.ItemLinks.Add(this.barButtonItemImportVolumes);
            this.ribbonPageGroupImportExport.ItemLinks.Add(this.barButtonItemExportVolumes);
            this.ribbonPageGroupImportExport.Name = "ribbonPageGroupImportExport";

            this.ribbonPageVariableKoerper.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonPageGroupVariableVolumenkoerper,
                this.ribbonPageGroup1,
                this.ribbonPageGroup_Verkehrsflaechen,
                this.ribbonPageGroup4,
                this.ribbonPageGroupMakros});
            this.ribbonPageVariableKoerper.Name = "ribbonPageVariableKoerper";

            this.ribbonPageGroupVariableVolumenkoerper.AllowTextClipping = false;
            this.ribbonPageGroupVariableVolumenkoerper.ItemLinks.Add(this.barButtonItemVariableVolumenkörper);
            this.ribbonPageGroupVariableVolumenkoerper.Name = "ribbonPageGroupVariableVolumenkoerper";

            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.but_3DKoerperAdd);
            this.ribbonPageGroup1.ItemLinks.Add(this.but_3DKoerperEdit);
            this.ribbonPageGroup1.ItemLinks.Add(this.but_3DKoerperDelete);
            this.ribbonPageGroup1.ItemLinks.Add(this.but_3DKoerperMakroUpdate, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.but_3DKoerperLinienUpdate);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Visible = false;

            this.ribbonPageGroup_Verkehrsflaechen.ItemLinks.Add(this.butCreatePavement);
            this.ribbonPageGroup_Verkehrsflaechen.ItemLinks.Add(this.butEditPavement);
            this.ribbonPageGroup_Verkehrsflaechen.ItemLinks.Add(this.butDeletePavement);
            this.ribbonPageGroup_Verkehrsflaechen.Name = "ribbonPageGroup_Verkehrsflaechen";

            this.ribbonPageGroup4.AllowTextClipping = false;
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItemCompTypes);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItemBauteile);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItemSchichten);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.State = RibbonPageGroupState.Expanded;

            this.ribbonPageGroupMakros.ItemLinks.Add(this.barButtonItemCreateBMMakro);
            this.ribbonPageGroupMakros.ItemLinks.Add(this.barButtonItemBMMakroLiniengruppe);
            this.ribbonPageGroupMakros.ItemLinks.Add(this.barButtonItemBMMakroVerwalten);
            this.ribbonPageGroupMakros.ItemLinks.Add(this.barButtonItemBMMakroLinienassistent, true);
            this.ribbonPageGroupMakros.ItemLinks.Add(this.barButtonItemBMMakrosLoeschen);
            this.ribbonPageGroupMakros.ItemLinks.Add(this.barButtonItemNeuberechnen);
            this.ribbonPageGroupMakros.Name = "ribbonPageGroupMakros";

            this.ribbonPageBeta.Groups.AddRange(new RibbonPageGroup[] {
                this.ribbonPageGroup6,
                this.ribbonPageGroupDiv});
            this.ribbonPageBeta.Name = "ribbonPageBeta";

            this.ribbonPageGroup6.ItemLinks.Add(this.butCeiling);
            this.ribbonPageGroup6.ItemLinks.Add(this.butCrateByRaster);
            this.ribbonPageGroup6.ItemLinks.Add(this.butCutLine);
            this.ribbonPageGroup6.ItemLinks.Add(this.butSurfReconstr);
            this.ribbonPageGroup6.ItemLinks.Add(this.butVolToLines);
            this.ribbonPageGroup6.ItemLinks.Add(this.butCreateGapLines);
            this.ribbonPageGroup6.ItemLinks.Add(this.butTunnel);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";

            this.ribbonPageGroupDiv.ItemLinks.Add(this.barButtonAlignLine);
            this.ribbonPageGroupDiv.ItemLinks.Add(this.barButtonDelLines);
            this.ribbonPageGroupDiv.ItemLinks.Add(this.butHeapCreation);
            this.ribbonPageGroupDiv.Name = "ribbonPageGroupDiv";

            this.ribbonPageGroup5.ItemLinks.Add(this.butCoordAssist);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1624, 350);
            this.Controls.Add(this.ribbonControl);
            this.Margin = new Padding(2, 4, 2, 4);
            this.Name = "xRibbonBasis3DKoerper";
            this.Text = "xRibbonBasis3DKoerper";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private RibbonPage volumenkörper;
        /// <summary>
        /// Group holding the five volume construction buttons; InitializeComponent sets it
        /// invisible.
        /// </summary>
        private RibbonPageGroup ribbonPageGroup1;
        /// <summary>
        /// Public, unlike the other designer fields, so code outside this form can reach the
        /// ribbon.
        /// </summary>
        public RibbonControl ribbonControl;
        private BarButtonItem but_3DKoerperAdd;
        private BarButtonItem but_3DKoerperEdit;
        private BarButtonItem but_3DKoerperDelete;
        private RibbonPageGroup ribbonPageGroup2;
        private BarButtonItem but_3DKoerperLinienUpdate;
        private BarButtonItem but_3DKoerperMakroUpdate;
        private BarButtonItem butFound;
        private BarButtonItem butWallByElements;
        private BarButtonItem butCeiling;
        private RibbonPageGroup ribbonPageGroup3;
        private BarButtonItem butCrateByRaster;
        private BarButtonItem butPropertyCategories;
        private BarButtonItem butMacroToLine;
        private BarButtonItem butSurfReconstr;
        private BarButtonItem butCutLine;
        private BarButtonItem butVolToLines;
        private BarButtonItem barButtonParametric;
        private BarButtonItem butCreateGapLines;
        private BarButtonItem butVertSeg;
        private BarButtonItem butComponentSections;
        private RibbonPageGroup ribbonPageGroup4;
        private BarButtonItem barButtonItemCompTypes;
        private BarButtonItem butCoordAssist;
        /// <summary>
        /// Its visibility is decided once, by disableBetaFunctions in the constructor.
        /// </summary>
        private RibbonPage ribbonPageBeta;
        private RibbonPageGroup ribbonPageGroup6;
        /// <summary>
        /// Holds only butCoordAssist.
        /// </summary>
        private RibbonPageGroup ribbonPageGroup5;
        private BarButtonItem barButtonItemVerwalten;
        private BarButtonItem barButtonCreate;
        private BarButtonItem butCut;
        private RibbonPageGroup GroupCut;
        private BarButtonItem barButtonAlignLine;
        private RibbonPageGroup ribbonPageGroupDiv;
        private BarButtonItem barButtonDelLines;
        private BarButtonItem butTunnel;
        private BarButtonItem butModuleToVolume;
        private BarButtonItem barButtonTree;
        private BarButtonItem butHeapCreation;
        private RibbonPageGroup ribbonPageGroupStammdatenStatischeKörper;
        private RibbonPage ribbonPageVariableKoerper;
        private BarButtonItem barButtonItemVariableVolumenkörper;
        private RibbonPageGroup ribbonPageGroupVariableVolumenkoerper;
        private RibbonPageGroup ribbonPageGroup_Verkehrsflaechen;
        /// <summary>
        /// These three pavement buttons are always enabled or disabled together by
        /// EnablePavementButtons.
        /// </summary>
        private BarButtonItem butCreatePavement;
        private BarButtonItem butEditPavement;
        private BarButtonItem butDeletePavement;
        private BarButtonItem barButtonItemCompactionGrid;
        private BarButtonItem barButtonItem3DSymbols;
        private BarButtonItem barButtonItemEdit3D;
        private BarButtonItem barButtonItemBauteilTypen;
        private BarButtonItem barButtonItemBauteile;
        private BarButtonItem barButtonItemSchichten;
        private BarButtonItem barButtonItemCreateBMMakro;
        private BarButtonItem barButtonItemBMMakroLiniengruppe;
        private BarButtonItem barButtonItemBMMakroLinienassistent;
        private BarButtonItem barButtonItemBMMakrosLoeschen;
        private BarButtonItem barButtonItemBMMakroVerwalten;
        private RibbonPageGroup ribbonPageGroupMakros;
        private BarButtonItem barButtonItemNeuberechnen;
        private BarButtonItem barButtonItemImportVolumes;
        private BarButtonItem barButtonItemExportVolumes;
        private RibbonPageGroup ribbonPageGroupImportExport;
    }
}
