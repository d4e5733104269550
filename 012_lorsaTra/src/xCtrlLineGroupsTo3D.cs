/*
 * Lets the user pick an upper and a lower source, either line groups or horizons, and builds a 3D
 * volume from them in stages: top and bottom surfaces, then side edges, then lateral areas, then
 * the named volume. Load fills the two combos and initializes the TC_linesToLateralSurface
 * singleton. createTopBottom checks the chosen pair, fills the volume through BottomTopSurfaceTool
 * and hands the result to TC_linesToLateralSurface. createAreas then builds edges and areas
 * through LateralVolumeCreationTool and rebinds the two lists, and createVolume names and stores
 * the result. The stages share state only through these singletons and the selection fields, and
 * buttons are enabled stage by stage to keep this order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using solvino;
using zendaZa;
using DevExpress.XtraEditors;
using solsaBex;
using zalroRia;
using GeometrieManager;
using torvaRel;
using bridaVik.DataStructures;
using talneRa;
using fennoNor;
using caltaBex;
using lorlaZa;
using ixderen;
using ixderen.LineDataFunctions;

namespace lorsaTra
{
    public partial class xCtrlLineGroupsTo3D : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Created on each 3D view request and kept in a field so that NForm_Shown can start its
        /// graphics once the dialog is on screen.
        /// </summary>
        xCtrlView3DLine xv3d;
        /// <summary>
        /// Updated only while the source radio is on Line groups (index 0); testLineGroups and
        /// createTopAndBottom read them.
        /// </summary>
        CommonDataLineGroupInternal selUpper, selLower;
        /// <summary>
        /// Horizon counterparts of selUpper/selLower, updated only while the source radio is on
        /// Horizons (index 1).
        /// </summary>
        isl_interface_dgmHorizon upperHor, lowerHor;
        /// <summary>
        /// Edge drawn in magenta by drawEdges; setDataSource resets it to null whenever the edge
        /// list is rebound.
        /// </summary>
        volumeSideEdge selectedEdge;
        /// <summary>
        /// Set from listAreas by click or by selection change; butDelArea and butZoom do nothing
        /// useful while it is null.
        /// </summary>
        lateralArea selectedArea;
        /// <summary>
        /// Horizons offered in horizon mode: the active list or the full list, as chosen by
        /// checkEditActiveHor.
        /// </summary>
        List<bridaVik.DataStructures.dgmHorizon> dgmList;
        /// <summary>
        /// Stays false until Load has finished, so combo selection changes raised while Load fills
        /// the combos do not touch the selection fields.
        /// </summary>
        bool fireEvents;

        public xCtrlLineGroupsTo3D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the same horizons into both combos and preselects the first as upper and the second
        /// as lower, so the default pair differs. With a single horizon only the upper combo gets a
        /// selection, and with a null dgmList both combos stay empty.
        /// </summary>
        private void loadHorizons()
        {
            cbUpperGroup.Properties.Items.Clear();
            cbLowerGroup.Properties.Items.Clear();
            if (dgmList != null)
            {
                foreach (bridaVik.DataStructures.dgmHorizon hor in dgmList)
                {
                    int i = cbUpperGroup.Properties.Items.Add(hor);
                    int k = cbLowerGroup.Properties.Items.Add(hor);
                }
                if (cbUpperGroup.Properties.Items.Count > 0) cbUpperGroup.SelectedIndex = 0;
                if (cbLowerGroup.Properties.Items.Count > 1) cbLowerGroup.SelectedIndex = 1;
            }
        }
        /// <summary>
        /// Lists only line groups for which TC_testGroup reports a group border, adding each one to
        /// both combos.
        /// </summary>
        private void loadLinegroups()
        {
            cbUpperGroup.Properties.Items.Clear();
            cbLowerGroup.Properties.Items.Clear();

            foreach (CommonDataLineGroupInternal lg in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                if (TC_testGroup._Instance.hasGroupBorder(lg))
                {
                    int i = cbUpperGroup.Properties.Items.Add(lg);
                    int k = cbLowerGroup.Properties.Items.Add(lg);
                }
            }

            if (projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup != null)
                cbUpperGroup.SelectedIndex = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList.ToList().IndexOf(
                    projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup);
            else
                if (cbUpperGroup.Properties.Items.Count > 0) cbUpperGroup.SelectedIndex = 0;

            // The lower combo defaults to the entry after the upper one and falls back to the
            // first entry when the upper is last. For example, with 3 items and upper 0 the lower
            // is 1; with upper 2, 2 > 2 fails and the lower becomes 0.
            if (cbLowerGroup.Properties.Items.Count - 1 > cbUpperGroup.SelectedIndex)
                cbLowerGroup.SelectedIndex = cbUpperGroup.SelectedIndex + 1;
            else
                if (cbLowerGroup.Properties.Items.Count > 0) cbLowerGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// Closes the host form whether or not creation or naming succeeded.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            // Volumen erstellen
            bool res = createVolume();
            this.ParentForm.Close();
        }
        /// <summary>
        /// Returns false when the tool yields no volume or the user cancels the name dialog; in
        /// both cases nothing is stored. On success it adds the volume to VolumeObjectStorage and
        /// refreshes the node buffers and graphics.
        /// </summary>
        private bool createVolume()
        {
            zalroRia.VolumeObject3D volume = LateralVolumeCreationTool.CreateVolume("");
            if (volume != null)
            {
                ObreDex.GARVOTORMaterial mat = default(ObreDex.GARVOTORMaterial);
                string txt = "volume name;Please define name for volume!";
                solvino.zalroRia.garvotor_ComponentType compType = default(solvino.zalroRia.garvotor_ComponentType);

                // txt goes in as the dialog prompt and comes back as the entered name, which
                // becomes the volume name.
                if (!bridaVik.dgmModuleUI._Instance.CallSetNameAndColor(ref txt, out mat, out compType)) return false;

                volume._Name = txt;
                volume.ComponentType = compType;
                volume._Material = mat;

                VolumeObjectStorage.Default.AddVolumeObject(volume, true, null);
                baseModuleInterface._Instance.RefreshBufferedNodes();
                talneRa_BS.RefreshNodesAndGrafic();

                return true;
            }
            return false;
        }
        /// <summary>
        /// The DataSource is set to null first so that the same SideEdgeList object is bound anew
        /// and shows edges added since the last binding.
        /// </summary>
        private void setDataSource()
        {
            listEdges.DataSource = null;
            listEdges.DataSource = TC_linesToLateralSurface._Instance.SideEdgeList;
            selectedEdge = null;
            if (TC_linesToLateralSurface._Instance.SideEdgeList.Count > 0)
                listEdges.SelectedIndex = 0;
        }
        private void setDataSourceArea()
        {
            listAreas.DataSource = null;
            listAreas.DataSource = TC_linesToLateralSurface._Instance.lateralAreaList;
        }

        /// <summary>
        /// Redraws the temporary layer. Each unselected edge is drawn in blue with isActive false,
        /// then the selected edge is drawn last in magenta with isActive true. Edges are matched
        /// with Equals, so the selected one is never drawn twice.
        /// </summary>
        private void drawEdges()
        {
            baseModuleInterface._Instance.graphicConnection.TGL.Clear();
            baseModuleInterface._Instance.graphicConnection.TGL.AddColorDef(Color.Blue);
            foreach (volumeSideEdge vse in TC_linesToLateralSurface._Instance.SideEdgeList)
            {
                if (vse.Equals(selectedEdge))
                    continue;

                vse.isActive = false;
                bool result = vse.drawObject(baseModuleInterface._Instance.graphicConnection.TGL);
            }
            baseModuleInterface._Instance.graphicConnection.TGL.AddColorDef(Color.Magenta);
            if (selectedEdge != null)
            {
                selectedEdge.isActive = true;
                bool result = selectedEdge.drawObject(baseModuleInterface._Instance.graphicConnection.TGL);
            }
            baseModuleInterface._Instance.graphicConnection.RedrawTemp();
        }

        /// <summary>
        /// Clears the temporary drawing and closes without creating anything.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            baseModuleInterface._Instance.graphicConnection.TGL.Clear();
            baseModuleInterface._Instance.graphicConnection.RedrawTemp();
            this.ParentForm.Close();
        }

        /// <summary>
        /// The cast follows the radio mode: line-group objects at index 0, horizon objects
        /// otherwise. The combo contents must therefore match the mode, which
        /// rGSourceData_SelectedIndexChanged keeps by reloading them.
        /// </summary>
        private void cbUpperGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fireEvents) return;

            if (rGSourceData.SelectedIndex == 0)
                selUpper = (CommonDataLineGroupInternal)(cbUpperGroup.SelectedItem);
            else
                upperHor = (isl_interface_dgmHorizon)(cbUpperGroup.SelectedItem);
        }

        private void cbLowerGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fireEvents) return;
            if (rGSourceData.SelectedIndex == 0)
                selLower = (CommonDataLineGroupInternal)(cbLowerGroup.SelectedItem);
            else
                lowerHor = (isl_interface_dgmHorizon)(cbLowerGroup.SelectedItem);
        }

        /// <summary>
        /// Prefers active horizons. When fewer than two are active but more horizons exist overall
        /// (e.g. 1 active of 3), it switches to the full list and unchecks the box; when no more
        /// exist (e.g. 1 of 1), it disables the Horizons option, since no pair can be formed.
        /// </summary>
        private void xCtrlLineGrpousTo3D_Load(object sender, EventArgs e)
        {
            dgmList = bridaVik.dgmModuleInterface._Instance.GetActiveHorizonList();
            if (dgmList.Count < 2)
            {
                if (bridaVik.dgmModuleInterface._Instance.GetHorizonList().Count > dgmList.Count)
                {
                    dgmList = bridaVik.dgmModuleInterface._Instance.GetHorizonList();
                    checkEditActiveHor.Checked = false;
                }
                else
                {
                    rGSourceData.Properties.Items[1].Enabled = false;
                }
            }
            // Line groups are the start mode, so the combos end up holding line groups whatever
            // the horizon branch loaded.
            loadLinegroups();

            // iniData runs before the searchTolerance is read, so the text box shows the value as
            // initialized.
            TC_linesToLateralSurface._Instance.iniData();
            textEditTolerance.Text = garvotorFormat.format(TC_linesToLateralSurface._Instance.searchTolerance, 3);
            // Set last, so the combo events fired by loadLinegroups above are ignored.
            fireEvents = true;
        }
        /// <summary>
        /// The edge list and drawing are refreshed even when edge creation fails, so the partial
        /// result stays visible. Areas are built and bound only when edges succeeded. isSingleStart
        /// is passed straight to CreateEdges: true from the edge button, false from Create all.
        /// </summary>
        private void createAreas(bool isSingleStart)
        {
            bool edgesOK = LateralVolumeCreationTool.CreateEdges(isSingleStart);
            setDataSource();
            drawEdges();
            if (!edgesOK) return;

            bool areasOK = LateralVolumeCreationTool.CreateAreas();
            setDataSourceArea();
        }
        /// <summary>
        /// The host form is hidden while work runs; stopProgress shows it again on both the error
        /// path and the normal path.
        /// </summary>
        private void butCreateEdges_Click(object sender, EventArgs e)
        {
            try
            {
                base.ParentForm.Hide();
                createAreas(true);
            }
            catch (Exception exc)
            {
                stopProgress();
                DialogResult dr = garvotorMessageBox.ShowMessage(exc.Message, "Error");
                return;
            }

            stopProgress();

            // Entries in GARVOTOR_errorList are shown in a non-modal list with a zoom button. The
            // 3D view and OK buttons below are still enabled.
            if (GARVOTOR_errorList._Instance.hasErrors)
            {
                frmErrorMessg fm = new frmErrorMessg("messages.errorList", "error.divider side edges;and to control!", true);
                fm.SetCancelButtonInvisible();
                fm.setZoom_ButtonVisible(true);
                fm.Show();
            }

            butViewLine3D.Enabled = true;
            butOK.Enabled = true;
        }

        /// <summary>
        /// Tracks the list selection and redraws so the chosen edge is highlighted; an empty list
        /// gives null and all edges are drawn in blue.
        /// </summary>
        private void listEdges_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedEdge = (volumeSideEdge)(listEdges.SelectedItem);
            drawEdges();
        }

        /// <summary>
        /// Both hulls must exist; they come from the top/bottom stage. After the modal 3D dialog
        /// closes, areas edited there are imported back into the tool and the area list is rebound.
        /// </summary>
        private void butViewLine3D_Click(object sender, EventArgs e)
        {
            TriangulationHull topHull = TC_linesToLateralSurface._Instance.topHull;
            TriangulationHull bottomHull = TC_linesToLateralSurface._Instance.bottomHull;

            if (topHull == null)
            {
                garvotorMessageBox.ShowMessage("error.Missing top triangulation!", "Error");
                return;
            }
            if (bottomHull == null)
            {
                garvotorMessageBox.ShowMessage("error.Missing bottom triangulation!", "Error");
                return;
            }

            clsViewLines3D._Instance.iniData(
                TC_linesToLateralSurface._Instance.topHull,
                TC_linesToLateralSurface._Instance.bottomHull,
                TC_linesToLateralSurface._Instance.SideEdgeList,
                TC_linesToLateralSurface._Instance.lateralAreaList);

            xv3d = new xCtrlView3DLine(selUpper);

            garvotorForm nForm = new garvotorForm("viewLine3D_buttonView3D", false, false, true);
            nForm.Shown += NForm_Shown;
            nForm.AddControl(xv3d);
            DialogResult dr = nForm.ShowDialog();

            clsLineEdit3DTools.importAreasToVolumeTool();
            setDataSourceArea();
        }

        /// <summary>
        /// The graphics are initialized only after the dialog is shown, when the control is on
        /// screen.
        /// </summary>
        private void NForm_Shown(object sender, EventArgs e)
        {
            if (xv3d != null)
                xv3d.iniGraphic();
        }

        /// <summary>
        /// Stops at the first failing check: missing upper, missing lower, identical groups, then
        /// an unparsable tolerance. The tolerance is written to the singleton only when every check
        /// passes; ErrorText is cleared first so an earlier error mark disappears.
        /// </summary>
        private bool testLineGroups()
        {
            if (selUpper == null)
            {
                garvotorMessageBox.ShowMessage("upperLinegroup is not defined!", "Error");
                return false;
            }
            if (selLower == null)
            {
                garvotorMessageBox.ShowMessage("lowerLinegroup is not defined!", "Error");
                return false;
            }
            if (selUpper.Equals(selLower))
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("upperLineGrouo must be different to lower linegroup!", "Error");
                return false;
            }
            textEditTolerance.ErrorText = "";
            double tolerance;
            if (!garvotorFormat.TryParse(textEditTolerance.Text, out tolerance))
            {
                textEditTolerance.ErrorText = "error.invalid value for tolerance!";
                return false;
            }
            TC_linesToLateralSurface._Instance.searchTolerance = tolerance;

            return true;
        }
        /// <summary>
        /// Unlike testLineGroups, it reports every failing check rather than stopping at the first.
        /// The pair test runs only when all three pass, and its result becomes the return value.
        /// </summary>
        private bool testHorizons()
        {
            bool res = true;
            if (upperHor == null)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("error.Please select valid upper horizon!", "Error");
                res = false;
            }
            if (lowerHor == null)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("error.Please select valid lower horizon!", "Error");
                res = false;
            }
            if (upperHor != null && upperHor.Equals(lowerHor))
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("upperHorizon must be different to lower horizon!", "Error");
                res = false;
            }
            if (res)
            {
                res = bridaVik.dgmModuleUI._Instance.testHorizonPair((dgmHorizon)upperHor, (dgmHorizon)lowerHor);
                // testHorizonPair records problems in GARVOTOR_errorList, which createTopBottom cleared
                // before, so only this run's errors are shown here.
                if (GARVOTOR_errorList._Instance.hasErrors)
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage("messages.Incorrect surfaces!"
                            + Environment.NewLine + Environment.NewLine
                            + "messages.Please double check the surface data!", "Info");

                    frmErrorMessg fm = new frmErrorMessg("messages.errorList", "error.Errors in horizon data for trianguling;Please double check the surface data!", true);
                    fm.setZoom_ButtonVisible(true);
                    fm.SetCancelButtonInvisible();
                    fm.Show();
                }
            }
            return res;
        }
        /// <summary>
        /// The error list is cleared first so that hasErrors checks made later by callers refer
        /// only to this run. On a failed check or a failed surface build it resets the cursor and
        /// returns without throwing. In both modes it ends by filling the volume and passing
        /// resultVolume to TC_linesToLateralSurface.
        /// </summary>
        private void createTopBottom()
        {
            GARVOTOR_errorList._Instance.clearErrors();

            if (rGSourceData.SelectedIndex == 0)
            {
                if (testLineGroups())
                {
                    // Prüfen, ob die beiden Linienzüge Oberkannte und Unterkante als get in 3d auszeichnen

                    baseModuleInterface._Instance.graphicConnection.StartProgressBar("create top...");

                    string outPath;
                    // On failure outPath carries the text shown to the user.
                    if (!BottomTopSurfaceTool._Instance.createTopAndBottom(selUpper, selLower, out outPath))
                    {
                        garvotorMessageBox.ShowMessage(outPath, "Error");
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
            }
            else
            {
                // In horizon mode the progress bar starts before validation, unlike line-group
                // mode.
                baseModuleInterface._Instance.graphicConnection.StartProgressBar("create horizon...");
                if (testHorizons())
                {
                    BottomTopSurfaceTool._Instance.setHorizonData(upperHor, lowerHor);
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
            }

            // Volumen durch Fuellen des Unternehmens mit Wasser bestimmen!
            baseModuleInterface._Instance.graphicConnection.ChangeTextProgressBar("create volume...");
            BottomTopSurfaceTool._Instance.fillVolume(false);

            // 3D Linien aus Triangulation extrahieren -> TC_linesToLateralSurface._Instance.topHull, -> TC_linesToLateralSurface._Instance.bottomHull
            baseModuleInterface._Instance.graphicConnection.ChangeTextProgressBar("create lines...");
            TC_linesToLateralSurface._Instance.setVolume(BottomTopSurfaceTool._Instance.resultVolume);
        }
        /// <summary>
        /// On success it enables edge creation and preview; stopProgress then restores the hidden
        /// form.
        /// </summary>
        private void butCreateTopAndBottom_Click(object sender, EventArgs e)
        {
            base.ParentForm.Hide();
            try
            {
                createTopBottom();
                butCreateEdges.Enabled = true;
                butPreviewVolume.Enabled = true;
                stopProgress();
            }
            catch (Exception exc)
            {
                stopProgress();
                garvotorMessageBox.ShowMessage(exc.Message, "error.create top and bottom surfaces!");
                return;
            }
        }
        /// <summary>
        /// Counterpart of the ParentForm.Hide calls: stops the progress bar and shows the host form
        /// again.
        /// </summary>
        private void stopProgress()
        {
            baseModuleInterface._Instance.graphicConnection.StopProgressBar();
            base.ParentForm.Show();
        }

        /// <summary>
        /// Does nothing until a resultVolume exists; otherwise it opens it in the external viewer
        /// in aqua.
        /// </summary>
        private void butPreViewVolume_Click(object sender, EventArgs e)
        {
            if (TC_linesToLateralSurface._Instance.resultVolume != null)
            {
                ViewerDataContainer vdc = new ViewerDataContainer();
                vdc.AddObject(TC_linesToLateralSurface._Instance.resultVolume, "resultVolume", Color.Aqua, true);
                vdc.DisplayExternalViewer();
            }
        }

        /// <summary>
        /// Switching the source reloads both combos for the new mode. The tolerance is editable
        /// only for line groups, and the active-horizons checkbox row is visible only for horizons.
        /// Edge creation is disabled again, so top and bottom must be rebuilt for the new source.
        /// </summary>
        private void rGSourceData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rGSourceData.SelectedIndex == 0)
            {
                textEditTolerance.ReadOnly = false;
                layoutControlItem1.Text = "liniengruppe_anfang";
                layoutControlItem2.Text = "liniengruppe_Ende";
                loadLinegroups();
                layoutCtrlCheckHorizon.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                textEditTolerance.ReadOnly = true;
                layoutControlItem1.Text = "swap collumns;upper horizon";
                layoutControlItem2.Text = "swap collumns;lower horizon";
                loadHorizons();
                layoutCtrlCheckHorizon.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            butCreateEdges.Enabled = false;
        }

        /// <summary>
        /// After a Yes confirmation the area is removed from lateralAreaList and the list is
        /// rebound. When exactly one area remains, it becomes the selection.
        /// </summary>
        private void butDelArea_Click(object sender, EventArgs e)
        {
            if (selectedArea == null)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("error. Please select one area in list!", "Info");
                return;
            }
            if (garvotorMessageBox.ShowMessage("Change lateral surfaces;OK to delete area No." + selectedArea.ToString() + " ?", (IWin32Window)null) == DialogResult.Yes)
            {
                bool b = TC_linesToLateralSurface._Instance.lateralAreaList.Remove(selectedArea);
                setDataSourceArea();
                if (listAreas.Items.Count == 1)
                    selectedArea = (lateralArea)listAreas.Items[0];
            }
        }
        /// <summary>
        /// Zooms to the first upper vertex, so it needs at least one upper vertex. It draws the
        /// area on the temporary layer and then shows the upper and lower vertex counts, e.g. "12 /
        /// 9".
        /// </summary>
        private void butZoom_Click(object sender, EventArgs e)
        {
            if (selectedArea == null) return;
            GotoVertex(selectedArea.upperVertices[0]);
            bool result = selectedArea.drawObject(baseModuleInterface._Instance.graphicConnection.TGL);
            baseModuleInterface._Instance.graphicConnection.RedrawTemp();

            DialogResult dr = garvotorMessageBox.ShowMessage(selectedArea.upperVertices.Count.ToString() + " / " + selectedArea.lowerVertices.Count.ToString(), "");
        }

        /// <summary>
        /// Handled on click as well as on selection change, so clicking the already selected row
        /// also sets selectedArea.
        /// </summary>
        private void listAreas_Click(object sender, EventArgs e)
        {
            selectedArea = (lateralArea)listAreas.SelectedItem;
        }

        private void listAreas_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedArea = (lateralArea)listAreas.SelectedItem;
        }

        /// <summary>
        /// Runs every stage in order. It stops, leaving the form open, if top/bottom or edge/area
        /// creation recorded errors. Otherwise it creates the volume and closes the host form, even
        /// when naming was cancelled.
        /// </summary>
        private void butCreateAll_Click(object sender, EventArgs e)
        {
            base.ParentForm.Hide();
            try
            {
                createTopBottom();
                butCreateEdges.Enabled = true;
                butPreviewVolume.Enabled = true;
                if (GARVOTOR_errorList._Instance.hasErrors)
                {
                    stopProgress();
                    DialogResult dr = garvotorMessageBox.ShowMessage("Please check source data;LAT lines can not be identified by using the top and bottom LAT lines!", "Info");
                    return;
                }
                createAreas(false);
                stopProgress();
                if (GARVOTOR_errorList._Instance.hasErrors)
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage("Please check source data;LAT lines can not be identified by using the top and bottom LAT lines!", "Info");
                    return;
                }
                bool result = createVolume();
                stopProgress();
            }
            catch (Exception exc)
            {
                stopProgress();
                DialogResult dr = garvotorMessageBox.ShowMessage(exc.Message, "error.create top and bottom surfaces!");
                return;
            }

            this.ParentForm.Close();
        }

        /// <summary>
        /// Reloads the horizon list for the new checkbox state and refills both combos.
        /// </summary>
        private void checkEditActiveHor_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditActiveHor.Checked)
                dgmList = bridaVik.dgmModuleInterface._Instance.GetActiveHorizonList();
            else
                dgmList = bridaVik.dgmModuleInterface._Instance.GetHorizonList();
            loadHorizons();
            layoutCtrlCheckHorizon.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// Zooms to the first vertex of the selected edge.
        /// </summary>
        private void butShowEdge_Click(object sender, EventArgs e)
        {
            if (selectedEdge == null)
            {
                garvotorMessageBox.ShowMessage("No side edge selected!", "Info");
                return;
            }
            GotoVertex(selectedEdge.firstVertex);
        }
        /// <summary>
        /// Builds extents from the single point, grows them by 5.0 through ExtendByOffset and zooms
        /// the view to them.
        /// </summary>
        private void GotoVertex(TriangulationPoint vertex)
        {
            GeoExtents ge = new GeoExtents();
            bool res = ge.ExtendByPoint((InterfacePointBase)vertex);
            ge.ExtendByOffset(5.0);
            baseModuleInterface._Instance.graphicConnection.ZoomToExtents(ge);
        }
    }
}
