/*
 * Keeps the cross-section tree, the toolbar horizon combo box and the macro recording combo box in
 * step with the selected axis, station and horizon. retrievePositionMarking sets the check boxes
 * on the station nodes of the selected axis. It compares a point of a source horizon with a
 * destination horizon, read from the HORIZON and HORIZONPOINT tables through
 * createFilteredSortedDataTable. The toolbar handlers share the isMouseClicked flag. A horizon
 * chosen with the mouse goes through the selection-changed path, and one typed in and confirmed
 * with Enter goes through the key path; both create the horizon, store its GUID and name in the
 * actSelected fields and select its tree node. The recording methods switch the points panel
 * between the point grid and the macro view and keep actMacroName equal to the recording combo's
 * text.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using telneDor.Client;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeometrieManager;

namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : Form
    {
        /// <summary>
        /// Sets the check box of every station node under the selected axis by whether a source
        /// point lies above or below the destination horizon. sourceHor and destHorizon are matched
        /// against HORIZON.GUID. sourcePoint and DestinationPoint are either a point GUID or the
        /// keywords AXISSRCP/AXISDESTP. With KeepCheckState a node that passes keeps its current
        /// state instead of being checked, so the method then never sets a check and can only clear
        /// them.
        /// </summary>
        public void retrievePositionMarking(string sourceHor, string sourcePoint, string destHorizon, string DestinationPoint, bool IsPointCheck, bool IsAboveHorizon, bool KeepCheckState)
        {
            string filterstr = "";
            DataTable filteredAchsenTable = new DataTable();
            DataTable filteredDestHorTable = new DataTable();
            DataTable filteredSrcHorTable = new DataTable();
            DataTable filteredSrcPointTable = new DataTable();
            DataTable filteredDestPointTable = new DataTable();
            double dist_x = 0;
            double dist_y = 0;
            double m = 0;
            GeoTool geoT = GeoTool.Get();
            GeoPoint sourceP = new GeoPoint();
            GeoPoint destP = new GeoPoint();
            GeoPoint markerP = new GeoPoint();
            GeoPoint srcP = new GeoPoint();
            // Only the top-level node whose text equals actSelectedAxisName is visited; nodes of
            // other axes are left untouched.
            for (int i = 0; i < rootNode.Nodes.Count; ++i)
            {
                if (rootNode.Nodes[i].Text == actSelectedAxisName)
                {
                    for (int j = 0; j < rootNode.Nodes[i].Nodes.Count; ++j)
                    {
                        // Only children whose getNodeType returns "5" are descended into; each of
                        // their children is one station node whose Checked state is decided below.
                        if (getNodeType(rootNode.Nodes[i].Nodes[j]) == "5")
                        {
                            for (int k = 0; k < rootNode.Nodes[i].Nodes[j].Nodes.Count; ++k)
                            {
                                // The node value serves as the CSNUMBER filter, so every query
                                // below is limited to this one station.
                                filterstr = getNodeVal(rootNode.Nodes[i].Nodes[j].Nodes[k]);
                                string str = rootNode.Nodes[i].Nodes[j].Nodes[k].Text;
                                filteredAchsenTable = createFilteredSortedDataTable("HORIZON", "CSNUMBER = '" + filterstr + "' AND GUID LIKE '" + sourceHor + "'", "", "", null);
                                filteredDestHorTable = createFilteredSortedDataTable("HORIZON", "CSNUMBER = '" + filterstr + "' AND GUID LIKE '" + destHorizon + "'", "", "", null);
                                // A station that lacks the source or the destination horizon is
                                // unchecked; the Rows[0] reads further down depend on both tables
                                // being non-empty here.
                                if (filteredAchsenTable.Rows.Count == 0 || filteredDestHorTable.Rows.Count == 0)
                                {
                                    rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = false;
                                }
                                else
                                {
                                    switch (sourcePoint)
                                    {
                                        // "AXISSRCP" takes the first point of the source layer and
                                        // "AXISDESTP" the last, by the table's sort order; an
                                        // empty point list leaves the node unchecked.
                                        case "AXISSRCP":
                                            filteredSrcHorTable = createFilteredSortedDataTable("HORIZONPOINT", "SEK_GUID = '" + filteredAchsenTable.Rows[0]["GUID"].ToString() + "'", "", "", null);
                                            string srcFirstPointGuid = filteredSrcHorTable.Rows.Count == 0 ? "" : filteredSrcHorTable.Rows[0]["HOR_GUID"].ToString();
                                            filteredSrcHorTable = createFilteredSortedDataTable("HORIZONPOINT", "SEK_GUID = '" + filteredAchsenTable.Rows[0]["GUID"].ToString() + "' AND HOR_GUID = '" + srcFirstPointGuid + "'", "", "", null);
                                            break;
                                        case "AXISDESTP":
                                            filteredSrcHorTable = createFilteredSortedDataTable("HORIZONPOINT", "SEK_GUID = '" + filteredAchsenTable.Rows[0]["GUID"].ToString() + "'", "", "", null);
                                            string srcLastPointGuid = filteredSrcHorTable.Rows.Count == 0 ? "" : filteredSrcHorTable.Rows[filteredSrcHorTable.Rows.Count - 1]["HOR_GUID"].ToString();
                                            filteredSrcHorTable = createFilteredSortedDataTable("HORIZONPOINT", "SEK_GUID = '" + filteredAchsenTable.Rows[0]["GUID"].ToString() + "' AND HOR_GUID = '" + srcLastPointGuid + "'", "", "", null);
                                            break;
                                        // Any other sourcePoint value is taken as a HOR_GUID of
                                        // the source horizon and looked up directly.
                                        default:
                                            filteredSrcHorTable = createFilteredSortedDataTable("HORIZONPOINT", "SEK_GUID = '" + filteredAchsenTable.Rows[0]["GUID"].ToString() + "' AND HOR_GUID = '" + sourcePoint + "'", "", "", null);
                                            break;
                                    }
                                    // The destination table starts as the whole point list of the
                                    // destination horizon in table order; this full list is what
                                    // the interpolation walks when no single destination point is
                                    // requested.
                                    filteredDestPointTable = createFilteredSortedDataTable("HORIZONPOINT", "SEK_GUID = '" + filteredDestHorTable.Rows[0]["GUID"].ToString() + "'", "", "", null);
                                    // No matching source point unchecks the node; otherwise only
                                    // the first row of the source table becomes sourceP.
                                    if (filteredSrcHorTable.Rows.Count == 0)
                                    {
                                        rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = false;
                                    }
                                    else
                                    {
                                        bool destPointFound = false;
                                        // With IsPointCheck and a non-empty DestinationPoint, the
                                        // source is compared with one destination point instead of
                                        // the line through all destination points.
                                        if (IsPointCheck && DestinationPoint != "")
                                        {
                                            switch (DestinationPoint)
                                            {
                                                case "AXISSRCP":
                                                    filteredDestPointTable = createFilteredSortedDataTable("HORIZONPOINT", "SEK_GUID = '" + filteredDestHorTable.Rows[0]["GUID"].ToString() + "'", "", "", null);
                                                    string destFirstPointGuid = filteredDestPointTable.Rows.Count == 0 ? "" : filteredDestPointTable.Rows[0]["HOR_GUID"].ToString();
                                                    filteredDestPointTable = createFilteredSortedDataTable("HORIZONPOINT", "SEK_GUID = '" + filteredDestHorTable.Rows[0]["GUID"].ToString() + "' AND HOR_GUID = '" + destFirstPointGuid + "'", "", "", null);
                                                    break;
                                                case "AXISDESTP":
                                                    filteredDestPointTable = createFilteredSortedDataTable("HORIZONPOINT", "SEK_GUID = '" + filteredDestHorTable.Rows[0]["GUID"].ToString() + "'", "", "", null);
                                                    string destLastPointGuid = filteredDestPointTable.Rows.Count == 0 ? "" : filteredDestPointTable.Rows[filteredDestPointTable.Rows.Count - 1]["HOR_GUID"].ToString();
                                                    filteredDestPointTable = createFilteredSortedDataTable("HORIZONPOINT", "SEK_GUID = '" + filteredDestHorTable.Rows[0]["GUID"].ToString() + "' AND HOR_GUID = '" + destLastPointGuid + "'", "", "", null);
                                                    break;
                                                // For a point GUID the value comes from
                                                // RetrievePositionDialog.Get().DestinationPoint; the
                                                // DestinationPoint parameter only chooses this
                                                // branch.
                                                default:
                                                    filteredDestPointTable = createFilteredSortedDataTable("HORIZONPOINT", "SEK_GUID = '" + filteredDestHorTable.Rows[0]["GUID"].ToString() + "' AND HOR_GUID = '" + RetrievePositionDialog.Get().DestinationPoint + "'", "", "", null);
                                                    break;
                                            }
                                            // If the requested destination point is not found,
                                            // continue moves on to the next station node and
                                            // leaves this node's Checked state as it was.
                                            if (filteredDestPointTable.Rows.Count != 0)
                                                destPointFound = true;
                                            else
                                                continue;
                                        }
                                        GeoTool.Get();
                                        sourceP = new GeoPoint();
                                        destP = new GeoPoint();
                                        GeoPoint geoPoint2 = new GeoPoint();
                                        markerP = new GeoPoint();
                                        // Coordinates are parsed from the row text with
                                        // double.Parse, which uses the current culture and throws
                                        // on text that is not a number.
                                        sourceP = new GeoPoint(double.Parse(filteredSrcHorTable.Rows[0]["X"].ToString()), double.Parse(filteredSrcHorTable.Rows[0]["Y"].ToString()));
                                        if (!destPointFound)
                                        {
                                            // Walks consecutive pairs of destination points and
                                            // acts on each pair whose X range contains the source
                                            // X; a pair whose X values decrease never matches. If
                                            // no pair matches, the node keeps its state. If the
                                            // source X hits a shared vertex, two pairs match and
                                            // the later one decides.
                                            for (int index = 0; index < filteredDestPointTable.Rows.Count - 1; ++index)
                                            {
                                                if (double.Parse(filteredSrcHorTable.Rows[0]["X"].ToString()) >= double.Parse(filteredDestPointTable.Rows[index]["X"].ToString()) && double.Parse(filteredSrcHorTable.Rows[0]["X"].ToString()) <= double.Parse(filteredDestPointTable.Rows[index + 1]["X"].ToString()))
                                                {
                                                    destP = new GeoPoint(double.Parse(filteredDestPointTable.Rows[index]["X"].ToString()), double.Parse(filteredDestPointTable.Rows[index]["Y"].ToString()));
                                                    GeoPoint geoPoint3 = new GeoPoint(double.Parse(filteredDestPointTable.Rows[index + 1]["X"].ToString()), double.Parse(filteredDestPointTable.Rows[index + 1]["Y"].ToString()));
                                                    // Linear interpolation of the destination line at
                                                    // the source X. Example: pair (0,10)-(10,20) and
                                                    // source (4,16) give m = 10, dist_x = 4, dist_y =
                                                    // 10, so markerP.Y = 10 + 10*4/10 = 14.
                                                    m = (geoPoint3.X - destP.X);
                                                    dist_x = (sourceP.X - destP.X);
                                                    dist_y = (geoPoint3.Y - destP.Y);
                                                    markerP.X = sourceP.X;
                                                    markerP.Y = Math.Round(destP.Y + dist_y * dist_x / m, 3);
                                                    // A tolerance of 0.001 applies. "Above" needs the
                                                    // source more than 0.001 above the interpolated Y,
                                                    // and "below" needs it more than 0.001 below. A
                                                    // source inside that band is unchecked; in the
                                                    // example, 14.001 < 16 passes the above test.
                                                    if (IsAboveHorizon)
                                                    {
                                                        if (markerP.Y + 1.0 / 1000.0 < sourceP.Y)
                                                        {
                                                            if (KeepCheckState)
                                                            {
                                                                if (rootNode.Nodes[i].Nodes[j].Nodes[k].Checked)
                                                                    rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = true;
                                                                else
                                                                    rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = false;
                                                            }
                                                            else
                                                                rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = true;
                                                        }
                                                        else
                                                            rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = false;
                                                    }
                                                    else if (markerP.Y - 1.0 / 1000.0 > sourceP.Y)
                                                    {
                                                        if (KeepCheckState)
                                                        {
                                                            if (rootNode.Nodes[i].Nodes[j].Nodes[k].Checked)
                                                                rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = true;
                                                            else
                                                                rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = false;
                                                        }
                                                        else
                                                            rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = true;
                                                    }
                                                    else
                                                        rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = false;
                                                }
                                            }
                                            // The interpolation decides the node on its own, so
                                            // the single-point comparison below is skipped.
                                            continue;
                                        }
                                        // Single destination point path: the Y values are compared
                                        // strictly and without tolerance, so equal heights uncheck
                                        // the node in both directions.
                                        destP = new GeoPoint(double.Parse(filteredDestPointTable.Rows[0]["X"].ToString()), double.Parse(filteredDestPointTable.Rows[0]["Y"].ToString()));
                                        if (IsAboveHorizon)
                                        {
                                            if (sourceP.Y > destP.Y)
                                            {
                                                if (KeepCheckState)
                                                {
                                                    if (rootNode.Nodes[i].Nodes[j].Nodes[k].Checked)
                                                        rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = true;
                                                    else
                                                        rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = false;
                                                }
                                                else
                                                    rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = true;
                                            }
                                            else
                                                rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = false;
                                        }
                                        else if (sourceP.Y < destP.Y)
                                        {
                                            if (KeepCheckState)
                                            {
                                                if (rootNode.Nodes[i].Nodes[j].Nodes[k].Checked)
                                                    rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = true;
                                                else
                                                    rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = false;
                                            }
                                            else
                                                rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = true;
                                        }
                                        else
                                            rootNode.Nodes[i].Nodes[j].Nodes[k].Checked = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only the Enter key applies the edited root name, through changeActProjectFile; other
        /// keys are ignored.
        /// </summary>
        private void tbRootName_keydown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            this.changeActProjectFile();
        }
        /// <summary>
        /// Deselecting is raised before the tab changes, so SelectedTab is still the tab being left
        /// and its settings are saved before the switch.
        /// </summary>
        private void tabControlProjektSettings_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            this.saveTabControlProjectSettings(this.tabControlProjektSettings.SelectedTab);
        }
        /// <summary>
        /// Leaving the whole tab control also saves the tab shown at that moment.
        /// </summary>
        private void tabControlProjektSettings_Leave(object sender, EventArgs e)
        {
            this.saveTabControlProjectSettings(this.tabControlProjektSettings.SelectedTab);
        }
        /// <summary>
        /// The selection handler is attached only while the combo has focus, so programmatic
        /// changes to its list made elsewhere do not trigger it; hasComboBoxDelPoints suppresses
        /// the attachment.
        /// </summary>
        private void cbToolbarHorizon_enter(object sender, EventArgs e)
        {
            if (this.hasComboBoxDelPoints)
                return;
            this.cbToolbarHorizon.SelectedIndexChanged += new EventHandler(this.cbToolbarHorizon_selectedIndexchange);
        }
        private void cbToolbarHorizon_leave(object sender, EventArgs e)
        {
            // Delegates compare equal by target and method, so removing a new EventHandler for the
            // same method detaches the one added on enter.
            this.cbToolbarHorizon.SelectedIndexChanged -= new EventHandler(this.cbToolbarHorizon_selectedIndexchange);
        }
        private void cbToolbarHorizon_mousedown(object sender, MouseEventArgs e)
        {
            // Marks the next selection change as mouse driven; cbtoolbarHorizon_keydown clears the
            // flag again.
            this.isMouseClicked = true;
        }
        private void cbToolbarHorizon_selectedIndexchange(object sender, EventArgs e)
        {
            // An empty combo text ends the handler before any prompt or lookup.
            if (!(this.cbToolbarHorizon.Text != ""))
                return;
            // While a macro is being recorded, Yes aborts the recording and continues with the new
            // horizon, putting the tree selection's text into the combo.
            if (this.IsRecordingMacro)
            {
                if (MessageBox.Show("Recording of a macro is still in progress!", "Save Recording", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.PerformAbortRecording();
                    this.cbToolbarHorizon.SelectedText = this.tvQuerprofil.SelectedNode.Text;
                }
                else
                {
                    // Declining re-selects the tree node of the current axis, station and horizon,
                    // which takes back the change of horizon.
                    TreeNode nodeFromTreeView = this.getNodeFromTreeView(this.actSelectedAxisName, this.actSelectedStationName, this.actSelectedHorizonName);
                    this.tvQuerprofil.SelectedNode = nodeFromTreeView;
                    return;
                }
            }
            // Selection changes caused by the keyboard stop here; typed input is handled on Enter
            // in cbtoolbarHorizon_keydown.
            if (!this.isMouseClicked)
                return;
            // A failed createHorizon clears isMouseClicked, but the lookup and tree selection
            // below still run.
            if (!this.createHorizon(0, "", "", "", new PointF[0], true, true))
                this.isMouseClicked = false;
            // The horizon number is the text before the first space, e.g. "12 Top" gives "12".
            int spaceIndex = this.cbToolbarHorizon.Text.IndexOf(" ", 0, this.cbToolbarHorizon.Text.Length);
            string horizonNumber = "";
            if (spaceIndex != -1)
                horizonNumber = this.cbToolbarHorizon.Text.Substring(0, spaceIndex);
            else
                horizonNumber = this.cbToolbarHorizon.Text;
            string horizonGuid = "";
            int rowIndex = 0;
            // Linear search for the first HORIZON row of the current station whose SUPPDATA1
            // equals the number numerically, so "12" also matches "12.0". If none matches,
            // horizonGuid stays empty and is stored as such.
            while (rowIndex < this.ds.Tables["HORIZON"].Rows.Count)
            {
                if (double.Parse(this.ds.Tables["HORIZON"].Rows[rowIndex]["SUPPDATA1"].ToString()) == double.Parse(horizonNumber) && this.ds.Tables["HORIZON"].Rows[rowIndex]["CSNUMBER"].ToString() == this.actSelectedStationID)
                {
                    horizonGuid = this.ds.Tables["HORIZON"].Rows[rowIndex]["GUID"].ToString();
                    break;
                }
                ++rowIndex;
            }
            this.tvQuerprofil.Focus();
            this.hasHorSelectedInCB = true;
            this.actSelectedHorizonID = horizonGuid;
            string horizonName = horizonNumber;
            int length = horizonNumber.IndexOf(" ");
            if (length != -1)
                horizonName = horizonNumber.Substring(0, length);
            this.actSelectedHorizonName = horizonName;
            // Tree node keys are axis, station formatted as "00.000" and horizon, joined by
            // underscores. Axis "A1", station "5.25" and horizon "12" give "A1_05.250_12",
            // searched at all tree levels. If nothing is found, the previous selection stays.
            TreeNode[] treeNodeArray = this.tvQuerprofil.Nodes.Find(this.actSelectedAxisName + "_" + string.Format("{0:00.000}", double.Parse(this.actSelectedStationName)) + "_" + horizonName, true);
            if (treeNodeArray.Length == 0)
                return;
            this.tvQuerprofil.SelectedNode = treeNodeArray[0];
        }
        private void cbtoolbarHorizon_keydown(object sender, KeyEventArgs e)
        {
            // Every key press clears the mouse flag so that selection changes from keyboard
            // navigation do not run the mouse path in cbToolbarHorizon_selectedIndexchange.
            this.isMouseClicked = false;
            if (e.KeyCode != Keys.Return)
                return;
            bool isAllDigits = true;
            int spaceIndex = this.cbToolbarHorizon.Text.IndexOf(" ", 0, this.cbToolbarHorizon.Text.Length);
            string horizonNumber = "";
            if (spaceIndex != -1)
                horizonNumber = this.cbToolbarHorizon.Text.Substring(0, spaceIndex);
            else
                horizonNumber = this.cbToolbarHorizon.Text;
            // The number part must be exactly two characters, all numeric, with a value of at
            // least 10. "12" is accepted, while "07", "5" and "123" are rejected with the message
            // and nothing is created.
            if (horizonNumber.Length == 2)
            {
                foreach (char c in horizonNumber.ToCharArray())
                {
                    if (!char.IsNumber(c))
                    {
                        isAllDigits = false;
                        break;
                    }
                }
                if (!isAllDigits || int.Parse(horizonNumber) < 10)
                {
                    MessageBox.Show("Only the horizon name with at least two number rows is allowed to be created!", "TormeVel.qp", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Only the horizon name with at least two number rows is allowed to be created!", "TormeVel.qp", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Unlike the mouse path, the result of createHorizon is not checked here; the lookup
            // and selection that follow match the mouse path.
            this.createHorizon(0, "", "", "", new PointF[0], true, true);
            string horizonGuid = "";
            int rowIndex = 0;
            while (rowIndex < this.ds.Tables["HORIZON"].Rows.Count)
            {
                if (double.Parse(this.ds.Tables["HORIZON"].Rows[rowIndex]["SUPPDATA1"].ToString()) == double.Parse(horizonNumber) && this.ds.Tables["HORIZON"].Rows[rowIndex]["CSNUMBER"].ToString() == this.actSelectedStationID)
                {
                    horizonGuid = this.ds.Tables["HORIZON"].Rows[rowIndex]["GUID"].ToString();
                    break;
                }
                ++rowIndex;
            }
            this.tvQuerprofil.Focus();
            this.hasHorSelectedInCB = true;
            this.actSelectedHorizonID = horizonGuid;
            string horizonName = horizonNumber;
            int length = horizonNumber.IndexOf(" ");
            if (length != -1)
                horizonName = horizonNumber.Substring(0, length);
            this.actSelectedHorizonName = horizonName;
            TreeNode[] treeNodeArray = this.tvQuerprofil.Nodes.Find(this.actSelectedAxisName + "_" + string.Format("{0:00.000}", double.Parse(this.actSelectedStationName)) + "_" + horizonName, true);
            if (treeNodeArray.Length == 0)
                return;
            this.tvQuerprofil.SelectedNode = treeNodeArray[0];
        }
        /// <summary>
        /// Switches the points panel into macro view, but only when the recording combo is enabled.
        /// </summary>
        public void EnterCBRecording()
        {
            if (!this.graphicControlMain.IsCBRecordingEnabled())
                return;
            // The point grid and the drawing info panel are hidden and disabled. splitContainer1
            // fills the group box, which is retitled "Macro".
            this.dgPoints.Enabled = false;
            this.dgPoints.Visible = false;
            this.groupBoxPoints.Text = "Macro";
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Enabled = true;
            this.splitContainer1.Visible = true;
            this.tableLayoutPanelDrawInfo.Enabled = false;
            this.tableLayoutPanelDrawInfo.Visible = false;
            // Turns on the combo's edit-value-changed handling; LeaveCBRecording turns it off
            // again, so the two calls are meant to bracket the time the combo is in use.
            this.graphicControlMain.SetCBRecordingEditValueChangedEventEnableability(true);
            this.actMacroName = this.graphicControlMain.CBRecordingText;
            this.activateRecorderToolbar(3);
            this.activateConstructionToolbar(0);
            // Two mask strings are passed together with buttonArray and menuItemArray by reference
            // to set which toolbar buttons and menu items are enabled.
            this.enableToolStripButtons("01110000111111", "00000011110", ref this.buttonArray, ref this.menuItemArray, true);
            this.hasSelMacro = true;
            this.drawMacroValues(true);
        }
        public void LeaveCBRecording()
        {
            // Stops edit-value-changed handling and stores the combo's final text as the macro
            // name. The play menu item is disabled.
            this.graphicControlMain.SetCBRecordingEditValueChangedEventEnableability(false);
            this.actMacroName = this.graphicControlMain.CBRecordingText;
            this.miRPlay.Enabled = false;
        }
        /// <summary>
        /// Selects the macro named in the recording combo and redraws its values without changing
        /// the panel layout.
        /// </summary>
        public void SelectCBRecordingMacro()
        {
            if (!this.graphicControlMain.IsCBRecordingEnabled())
                return;
            this.hasSelMacro = true;
            this.actMacroName = this.graphicControlMain.CBRecordingText;
            this.drawMacroValues(true);
        }
    }
}
