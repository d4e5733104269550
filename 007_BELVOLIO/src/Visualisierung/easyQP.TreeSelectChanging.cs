/*
 * Reacts to a change of selection in the cross-section tree, classifying the chosen node with
 * getNodeType and switching the detail panels, toolbars and grid bindings to match. Before any
 * branch runs, an active macro recording is guarded: leaving for a non-horizon node, or for a
 * different horizon, asks whether to discard the recording, and declining puts the previous node
 * back via getNodeFromTreeView and returns early. Each branch refreshes actSelectedAxisName and
 * actSelectedAxisID by climbing from the node to its axis, zero to three parent levels up
 * depending on the node type. After the branch, the shared axis ID decides whether the
 * points-from-gradient menu item is enabled, using the Kurvenband table and the axis data loaded
 * from EVALUATE.data. A redraw happens only when a cross-section of another axis was picked, and
 * the wait cursor is reset on both early returns and at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


using veltaNia;
using fennoNor;

using DataExport;

using AchsManager;
using System.Xml.Serialization;
using AsyncBridge;
using BELVOLIO.Visualisierung;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraBars.Docking;

namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the new node from the sender's SelectedNode rather than from e.Node, so it expects
        /// the tree to already hold a selected node when this runs.
        /// </summary>
        private void tvSelect_Changing(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Only the "qp" branch can set this, when the new cross-section belongs to a different
            // axis than the previous selection; it gates the drawGraphics call at the end.
            bool selectionChanged = false;
            // Pumps pending window messages before the wait cursor is set and the longer work
            // starts.
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;

            TreeNode newSelectNode = ((System.Windows.Forms.TreeView)sender).SelectedNode;
            // Stored before the recording guard, so it already names the new node even when the
            // guard declines and reselects the old one.
            actSelectedTreeNodeName = newSelectNode.Name;
            // The returned type string picks exactly one branch below; a type matched by none
            // still reaches the menu-item check and cursor reset at the end.
            string nodeType = getNodeType(newSelectNode);

            // Horizon nodes are left out here because the "h" branch runs its own recording check,
            // which only asks when the horizon ID actually changes.
            if(nodeType != "h" && isRecordingMacro)
            {
                if(System.Windows.Forms.MessageBox.Show("Besondere Objekte wurden definiert.\nSollen diese verworfen werden?", "Rückgängig machen besonderer Objekte", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // On Yes the recording is dropped, the message area refreshed, and handling
                    // continues for the new node.
                    PerformAbortRecording();
                    setMessage(true, true);
                }
                else
                {
                    // On No the selection is put back on the node found from the current axis,
                    // station and horizon names, and nothing of the new node is applied.
                    TreeNode _selectNode = getNodeFromTreeView(actSelectedAxisName, actSelectedStationName, actSelectedHorizonName);
                    tvQuerprofil.SelectedNode = _selectNode;

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
            }

            // Any non-horizon selection ends construction work: an open construction dialog is
            // closed, and in every case constructionString ends up empty.
            if(nodeType != "h")
            {
                if(IsConstructing)
                {
                    closeActiveConstructionDialog(true); // T20190912.0027
                    constructionString = "";	// T20191213.0005
                }
                else if(constructionString != "")
                {
                    constructionString = "";
                }
            }

            // Fall 1B: Gradientenprojekt
            if(nodeType == "p")	// Projekt
            {
                // This toolbar block repeats in every non-horizon branch; while a macro is
                // recording it is skipped, leaving recorder, construction and tool strip buttons
                // as they are.
                if(!IsRecordingMacro)
                {
                    activateRecorderToolbar(2);
                    activateConstructionToolbar(1);

                    // All branches except "qp" pass these keys with false; the cross-section
                    // branch passes "hasSelectNoStationNoA" and true instead.
                    enableToolStripButtons("hasSelectNoA", "hasSelectNoAAndStation",
                        ref buttonArray, ref menuItemArray, false);
                }

                dgPoints.Refresh();

                // Of the six detail panels, only the project settings panel is shown and docked to
                // fill the area; the other five are hidden.
                tableLayoutPanelDA50.Visible = false;
                tableLayoutPanelPoints.Visible = false;

                tableLayoutPanelProjektSettings.Visible = true;
                tableLayoutPanelProjektSettings.Dock = DockStyle.Fill;
                tableLayoutPanelDA67.Visible = false;

                tableLayoutPanelDA68.Visible = false;
                tableLayoutPanelDA68Surface.Visible = false;

                // The root name box is cleared and then loaded with the project node's caption,
                // and focus is moved there.
                tbRootName.ResetText();
                tbRootName.Text = tvQuerprofil.SelectedNode.Text;
                bool test = tbRootName.Focus();

                // Every branch except "qp" clears this flag, so only a cross-section selection
                // counts as a selected station.
                wasStationSelected = false;
                setMessage(true, true);
            }
            else if(nodeType == "a") // Fall 2: Achse angewählt
            {
                if(!IsRecordingMacro)
                {
                    activateRecorderToolbar(2);
                    activateConstructionToolbar(1);

                    enableToolStripButtons("hasSelectNoA", "hasSelectNoAAndStation",
                        ref buttonArray, ref menuItemArray, false);
                }

                dgPoints.Refresh();

                tableLayoutPanelDA50.Visible = false;
                tableLayoutPanelPoints.Visible = false;

                tableLayoutPanelProjektSettings.Visible = true;
                tableLayoutPanelProjektSettings.Dock = DockStyle.Fill;
                tableLayoutPanelDA67.Visible = false;

                tableLayoutPanelDA68.Visible = false;
                tableLayoutPanelDA68Surface.Visible = false;

                wasStationSelected = false;
                setMessage(true, true);

                // For an axis node the ID and name come from the node itself; the branches below
                // reach the axis through one or more Parent steps.
                actSelectedAxisID = getNodeVal(newSelectNode);
                actSelectedAxisName = tvQuerprofil.SelectedNode.Text; // Wichtig für DA67/DA50/DA68
            }
            else if(nodeType == "z") // Fall3: DA67 angewählt
            {
                if(!IsRecordingMacro)
                {
                    activateRecorderToolbar(2);
                    activateConstructionToolbar(1);

                    enableToolStripButtons("hasSelectNoA", "hasSelectNoAAndStation",
                        ref buttonArray, ref menuItemArray, false);
                }

                System.Windows.Forms.Application.DoEvents();

                // Curve-band-level nodes such as "z" are direct children of the axis node, so one
                // Parent step yields the axis name and ID.
                actSelectedAxisName = tvQuerprofil.SelectedNode.Parent.Text; // Wichtig für DA67/DA50/DA68
                actSelectedAxisID = getNodeVal(newSelectNode.Parent);

                // Only the DA67 panel is shown and docked to fill; the five others are hidden
                // before setControlValues runs.
                tableLayoutPanelDA67.Visible = true;	// T20200601.0001
                tableLayoutPanelDA67.Dock = DockStyle.Fill;	// T20200601.0001

                tableLayoutPanelDA50.Visible = false;
                tableLayoutPanelPoints.Visible = false;
                tableLayoutPanelProjektSettings.Visible = false;
                tableLayoutPanelDA68.Visible = false;
                tableLayoutPanelDA68Surface.Visible = false;

                // Runs after the panel is visible and the axis fields have been switched to the
                // parent axis.
                setControlValues();

                wasStationSelected = false;
                setMessage(true, true);
            }
            else if(nodeType == "ku") // Fall4: Kurvenband angewählt
            {
                if(!IsRecordingMacro)
                {
                    activateRecorderToolbar(2);
                    activateConstructionToolbar(1);

                    enableToolStripButtons("hasSelectNoA", "hasSelectNoAAndStation",
                        ref buttonArray, ref menuItemArray, false);
                }

                System.Windows.Forms.Application.DoEvents();

                actSelectedAxisName = tvQuerprofil.SelectedNode.Parent.Text; // Wichtig für DA67/DA50/DA68
                actSelectedAxisID = getNodeVal(newSelectNode.Parent);

                tableLayoutPanelDA50.Visible = true;
                tableLayoutPanelDA50.Dock = DockStyle.Fill;

                tableLayoutPanelPoints.Visible = false;
                tableLayoutPanelProjektSettings.Visible = false;
                tableLayoutPanelDA67.Visible = false;
                tableLayoutPanelDA68.Visible = false;
                tableLayoutPanelDA68Surface.Visible = false;

                // Raised only while the curve band grid is rebound and its columns are mapped, and
                // lowered again right after the mapping.
                preventCurvebandEventAtLoad = true; // EMK 17.10.2014 Neg<->Pos Änderung verhindern

                string curveBandAxisID = getNodeVal(newSelectNode);

                // A new view over the EValuation table, filtered by the curve band node's own
                // value and sorted by northEastID; the value is not quoted, so for a node value of
                // 12 the filter reads "AXIS_ID =12".
                dataViewKurvenband = new DataView(ds.Tables["EValuation"]);
                dataViewKurvenband.RowFilter = "AXIS_ID =" + curveBandAxisID;
                dataViewKurvenband.Sort = "northEastID";

                // With automatic columns off, only the designer columns appear, and the mapping
                // below binds them to the view's fields by DataPropertyName.
                dgBauleiter.AutoGenerateColumns = false;
                dgBauleiter.DataSource = dataViewKurvenband;

                // The data source was assigned just above, so the mapping runs whenever that view
                // was created.
                if(dgBauleiter.DataSource != null)
                {
                    // Each column's Name is set to its field name as well, so cells can be
                    // addressed by field name.
                    curveBandKurvenbandIDColumn.DataPropertyName = "CURVE_D";
                    curveBandKurvenbandIDColumn.Name = "CURVE_D"; // T20181017.0002
                    curveBandKurvenbandIDColumn.HeaderText = "Kurvenbandschlüssel";	// T20181017.0002

                    curveBandStAnfangColumn.DataPropertyName = "START";
                    curveBandStAnfangColumn.Name = "START"; // T20181017.0002
                    curveBandStAnfangColumn.HeaderText = "Station Anfang [m]";
                    curveBandStAnfangColumn.Visible = true;

                    curveBandStEndeColumn.DataPropertyName = "ENDE";
                    curveBandStEndeColumn.Name = "ENDE"; // T20181017.0002
                    curveBandStEndeColumn.HeaderText = "Station Ende [m]";
                    curveBandStEndeColumn.Visible = true;

                    curveBandRadiusColumn.DataPropertyName = "RADIUS";
                    curveBandRadiusColumn.Name = "RADIUS"; // T20181017.0002
                    curveBandRadiusColumn.HeaderText = "RADIUS";
                    curveBandRadiusColumn.Visible = true;

                    curveBandParameterColumn.DataPropertyName = "WPARAMETER"; // T20180503.0003
                    curveBandParameterColumn.Name = "WPARAMETER";  // T20181017.0002
                    curveBandParameterColumn.HeaderText = "WPARAMETER";
                    curveBandParameterColumn.Visible = true; // T20171102.0001
                } // T20181017.0002

                preventCurvebandEventAtLoad = false;

                wasStationSelected = false;
                setMessage(true, true);
            }
            else if(nodeType == "sp") // Fall 5: Flächenname angewählt
            {
                if(!IsRecordingMacro)
                {
                    activateRecorderToolbar(2);
                    activateConstructionToolbar(1);

                    enableToolStripButtons("hasSelectNoA", "hasSelectNoAAndStation",
                        ref buttonArray, ref menuItemArray, false);
                }

                tableLayoutPanelDA50.Visible = false;
                tableLayoutPanelPoints.Visible = false;
                tableLayoutPanelProjektSettings.Visible = false;
                tableLayoutPanelDA67.Visible = false;

                tableLayoutPanelDA68.Visible = true;
                // The caption is built from actSelectedAxisName before that field is refreshed
                // from the parent node a few lines further down.
                groupBoxDA68.Text = "Positionen für Achse '" + actSelectedAxisName + "'";
                tableLayoutPanelDA68.Dock = DockStyle.Fill;

                tableLayoutPanelDA68Surface.Visible = false;

                System.Windows.Forms.Application.DoEvents();

                actSelectedAxisName = newSelectNode.Parent.Text; // Wichtig für DA67/DA50/DA68
                actSelectedAxisID = getNodeVal(newSelectNode.Parent);

                string selNodeValue = getNodeVal(newSelectNode);

                // castREBOrdinals is called with an empty argument before dataTablePositionen is
                // bound to the grid.
                bool gaebNrObjectsExist = castREBOrdinals(""); // T20160506.0010 // T20160928.0003

                dgPositionen.DataSource = dataTablePositionen;

                // The positions grid is display-only here: no new-row line and no editing.
                dgPositionen.AllowUserToAddRows = false;
                dgPositionen.ReadOnly = true; // T20180125.0008  

                // Runs after binding and before the column mapping below.
                updatePosSettings(); // T20151221.0011

                // The positions columns are configured only when dgPositionen already has a data
                // source.
                if(dgPositionen.DataSource != null) // T20180228.0028
                {
                    // The first five columns are shown; definition, POS_ID, VonBis and POSITION_ID
                    // stay bound but hidden, so their values remain readable from the rows.
                    positionsGAEBColumn.DataPropertyName = "EVkatNr";
                    positionsGAEBColumn.Name = "EVkatNr";
                    positionsGAEBColumn.HeaderText = "GAEB Pos.-Nr.";
                    positionsGAEBColumn.Visible = true;

                    positionsREBColumn.DataPropertyName = "EVkatOrd";
                    positionsREBColumn.Name = "EVkatOrd";
                    positionsREBColumn.HeaderText = "REB Ordinalzahl";
                    positionsREBColumn.Visible = true;

                    positionsMeaningColumn.DataPropertyName = "BESTIMMUNG";
                    positionsMeaningColumn.Name = "BESTIMMUNG";
                    positionsMeaningColumn.HeaderText = "Positionsbeschreibung";
                    positionsMeaningColumn.Visible = true;

                    positionsCommentColumn.DataPropertyName = "KOMMT";
                    positionsCommentColumn.Name = "KOMMT";
                    positionsCommentColumn.HeaderText = "Bemerkung";
                    positionsCommentColumn.Visible = true;

                    positionNumberColumn.DataPropertyName = "orderNo";
                    positionNumberColumn.Name = "orderNo";
                    positionNumberColumn.HeaderText = "lfd. Nr.";
                    positionNumberColumn.Visible = true;

                    positionsDefinitionColumn.DataPropertyName = "definition";
                    positionsDefinitionColumn.Name = "definition";
                    positionsDefinitionColumn.HeaderText = "definition";
                    positionsDefinitionColumn.Visible = false;

                    positionsPositionIdColumns.DataPropertyName = "POS_ID";
                    positionsPositionIdColumns.Name = "POS_ID";
                    positionsPositionIdColumns.HeaderText = "POS_ID";
                    positionsPositionIdColumns.Visible = false;

                    positionLVColumn.DataPropertyName = "VonBis";
                    positionLVColumn.Name = "VonBis";
                    positionLVColumn.HeaderText = "VonBis";
                    positionLVColumn.Visible = false;

                    positionsPositionenIDColumns.DataPropertyName = "POSITION_ID";
                    positionsPositionenIDColumns.Name = "POSITION_ID";
                    positionsPositionenIDColumns.HeaderText = "POSITION_ID";
                    positionsPositionenIDColumns.Visible = false;

                    // The current cell is placed on the first row's GAEB cell only when rows
                    // exist, because indexing row 0 of an empty grid throws.
                    if(dgPositionen.Rows.Count > 0) // T20160520.0001
                    {
                        dgPositionen.CurrentCell = dgPositionen["EVkatNr", 0]; // T20181002.0020
                    }
                }

                wasStationSelected = false;
                setMessage(true, true);
            }
            else if(nodeType == "ad") // Fall 6: Details angewählt
            {
                if(!IsRecordingMacro)
                {
                    activateRecorderToolbar(2);
                    activateConstructionToolbar(1);

                    enableToolStripButtons("hasSelectNoA", "hasSelectNoAAndStation",
                        ref buttonArray, ref menuItemArray, false);
                }

                System.Windows.Forms.Application.DoEvents();

                actSelectedAxisName = newSelectNode.Parent.Text; // Wichtig für DA67/DA50/DA68
                actSelectedAxisID = getNodeVal(newSelectNode.Parent);

                wasStationSelected = false;
                setMessage(true, true);
            }
            else if(nodeType == "ah") // Fall 7: Ansicht angewählt
            {
                // The FD events are switched off before the surface settings are loaded and
                // switched on again afterwards; the "advanced" value in the first EValuationConfig
                // row picks the full or the simple variant both times.
                if(CfgDataSet.Tables["EValuationConfig"].Rows[0]["advanced"].ToString() == "on")
                {
                    activateFDEvents(false);
                }
                else
                {
                    activateFDEventsSimple(false);
                }

                if(!IsRecordingMacro)
                {
                    activateRecorderToolbar(2);
                    activateConstructionToolbar(1);

                    enableToolStripButtons("hasSelectNoA", "hasSelectNoAAndStation",
                        ref buttonArray, ref menuItemArray, false);
                }

                System.Windows.Forms.Application.DoEvents();

                // Only the surface panel is shown and docked; its caption names the selected view
                // node.
                tableLayoutPanelDA50.Visible = false;
                tableLayoutPanelPoints.Visible = false;
                tableLayoutPanelProjektSettings.Visible = false;

                tableLayoutPanelDA67.Visible = false;	// T20200601.0001
                tableLayoutPanelDA68.Visible = false;

                tableLayoutPanelDA68Surface.Visible = true;
                groupBoxSurface.Text = "Flächen für Ansicht '" + tvQuerprofil.SelectedNode.Text + "'";
                tableLayoutPanelDA68Surface.Dock = DockStyle.Fill;

                // A view node sits two levels below its axis, so the axis comes from the
                // grandparent.
                actSelectedAxisName = newSelectNode.Parent.Parent.Text; // Wichtig für DA67/DA50/DA68
                actSelectedAxisID = getNodeVal(newSelectNode.Parent.Parent);

                // The position name is taken from the caption: the text before "--->", cut again
                // before "StP" if present; for "A1 StP 3--->x" this gives "A1 ", and a caption
                // without "--->" is used whole.
                int indAd = newSelectNode.Text.IndexOf("--->"); // T20160721.0001
                if(indAd != -1)
                {
                    string sTmp = newSelectNode.Text.Substring(0, indAd);
                    int indSt = sTmp.IndexOf("StP");  // T20160929.0002 // T20180125.0016
                    if(indSt != -1)
                    {
                        actSelectedPosName = sTmp.Substring(0, indSt); // T20160928.0002
                    }
                    else
                    {
                        actSelectedPosName = sTmp;
                    }
                }
                else
                {
                    actSelectedPosName = newSelectNode.Text;
                }

                actSelectedPosID = getNodeVal(newSelectNode);

                // Looks up the position row by quoted POS_ID; when exactly one row matches and its
                // EVkatNr is empty, the ID becomes "-1", which later leaves the surface grid
                // unbound. No match or several matches keep the ID.
                DataTable dtTmp = createFilteredSortedDataTable("Positionen", "POS_ID = '" + actSelectedPosID + "'", "", "", null);
                if(dtTmp.Rows.Count == 1)
                {
                    if(dtTmp.Rows[0]["EVkatNr"].ToString() == "")
                    {
                        actSelectedPosID = "-1";
                    }
                }

                // Runs with the ID as resolved above, including the "-1" case.
                updateSurfaceSettings();

                if(CfgDataSet.Tables["EValuationConfig"].Rows[0]["advanced"].ToString() == "on")
                {
                    activateFDEvents(true);
                }
                else
                {
                    activateFDEventsSimple(true);
                }

                if(actSelectedPosID != "-1")
                {
                    // Only the data source assignment is guarded; an exception is shown with its
                    // type, message, stack trace and target site, and the column mapping below
                    // still runs.
                    try
                    {
                        if(CfgDataSet.Tables["EValuationConfig"].Rows[0]["advanced"].ToString() == "on")
                        {
                            dgSurface.DataSource = dataTableFlächeAdvanced;
                        }
                        else
                        {
                            dgSurface.DataSource = dataTableFlächeSimple;
                        }

                        dgSurface.AllowUserToAddRows = false;
                        dgSurface.ReadOnly = true;
                    }
                    catch(Exception exc)
                    {
                        MessageBox.Show("Leeren Ansichtsnamen angewählt?!\n\n" + exc.GetType().ToString() + "\n" + exc.Message + "\n" + exc.StackTrace + "\n" + exc.TargetSite);
                    }

                    // Maps the surface columns by field name; POS_ID and FLAECHEN_ID stay bound
                    // but hidden, the height and reference columns are shown.
                    if(dgSurface.DataSource != null) // T20180228.0028
                    {
                        surfacePositionIDColumn.DataPropertyName = "POS_ID";
                        surfacePositionIDColumn.Name = "POS_ID";
                        surfacePositionIDColumn.HeaderText = "POS_ID";
                        surfacePositionIDColumn.Visible = false;

                        surfaceFlaecheIDColumn.DataPropertyName = "FLAECHEN_ID";
                        surfaceFlaecheIDColumn.Name = "FLAECHEN_ID";
                        surfaceFlaecheIDColumn.Visible = false;

                        surfaceVonStationColumn.DataPropertyName = "von";
                        surfaceVonStationColumn.Name = "von";
                        surfaceVonStationColumn.HeaderText = "Von [m]";

                        surfaceBisStationColumn.DataPropertyName = "bis";
                        surfaceBisStationColumn.Name = "bis";
                        surfaceBisStationColumn.HeaderText = "Bis [m]";

                        surfaceHOColumn.DataPropertyName = "dposo";
                        surfaceHOColumn.Name = "dposo";
                        surfaceHOColumn.HeaderText = "dposo";

                        surfaceHO2Column.DataPropertyName = "dPosO2";
                        surfaceHO2Column.Name = "dPosO2";
                        surfaceHO2Column.HeaderText = "dposo2";

                        surfaceKFO.DataPropertyName = "kOPosO";
                        surfaceKFO.Name = "kOPosO";
                        surfaceKFO.HeaderText = "kOPosO";

                        surfaceHUColumn.DataPropertyName = "dPosU";
                        surfaceHUColumn.Name = "dPosU";
                        surfaceHUColumn.HeaderText = "dPosU";

                        surfaceHU2Column.DataPropertyName = "dPosU2";
                        surfaceHU2Column.Name = "dPosU2";
                        surfaceHU2Column.HeaderText = "dPosU2";

                        surfaceKFU.DataPropertyName = "kOPosU";
                        surfaceKFU.Name = "kOPosU";
                        surfaceKFU.HeaderText = "kOPosU";

                        surfaceHRColumn.DataPropertyName = "dRefP";
                        surfaceHRColumn.Name = "dRefP";
                        surfaceHRColumn.HeaderText = "dRefP";

                        surfaceHODZ.DataPropertyName = "dposoDZ";
                        surfaceHODZ.Name = "dposoDZ";
                        surfaceHODZ.HeaderText = "Oberkante Fahrtreppe [m]"; // T20160929.0002

                        surfaceHUDZ.DataPropertyName = "dPosUDZ";
                        surfaceHUDZ.Name = "dPosUDZ";
                        surfaceHUDZ.HeaderText = "Unterkante Fahrtreppe [m]"; // T20160929.0002	

                        surfaceHRDY.DataPropertyName = "dRefPDY";
                        surfaceHRDY.Name = "dRefPDY";
                        surfaceHRDY.HeaderText = "Rad-/Schienenkante [m]"; // T20160928.0002

                        surfaceHLColumn.DataPropertyName = "dRefL";
                        surfaceHLColumn.Name = "dRefL";
                        surfaceHLColumn.HeaderText = "dRefL";

                        surfaceHLDY.DataPropertyName = "dRefLDY";
                        surfaceHLDY.Name = "dRefLDY";
                        surfaceHLDY.HeaderText = "Bauwerksachse [m]"; // T20160928.0002

                        // Same guard as for the positions grid: the first row's "von" cell becomes
                        // current only when rows exist.
                        if(dgSurface.Rows.Count > 0) // T20160520.0001
                        {
                            dgSurface.CurrentCell = dgSurface["von", 0];
                        }
                    }

                    dgSurface.CellEnter += new DataGridViewCellEventHandler(dgSurface_CellEnter);
                } // EMK T20150105.0001
                else
                {
                    // For the "-1" case the surface grid is unbound, so no surfaces from an
                    // earlier view stay on screen.
                    dgSurface.DataSource = null; // T20150105.0001
                    dgSurface.AllowUserToAddRows = false;
                }

                // Filled for every view node, whether or not surfaces were bound.
                fillToolStripComboBoxStationsnamen(); // T20180125.0021

                wasStationSelected = false;
                setMessage(true, true);
            }
            else if(nodeType == "kp") // Fall 8: Punkte angewählt
            {
                if(!IsRecordingMacro)
                {
                    activateRecorderToolbar(2);
                    activateConstructionToolbar(1);

                    enableToolStripButtons("hasSelectNoA", "hasSelectNoAAndStation",
                        ref buttonArray, ref menuItemArray, false);
                }

                // The points grid is unbound here, but no detail panel visibility is changed by
                // this branch.
                dgPoints.DataSource = null;

                System.Windows.Forms.Application.DoEvents();

                actSelectedAxisName = newSelectNode.Parent.Text; // Wichtig für DA67/DA50/DA68
                actSelectedAxisID = getNodeVal(newSelectNode.Parent);

                wasStationSelected = false;
                setMessage(true, true);
            }
            else if(nodeType == "qp") // Fall 9: Querprofil/Dstq wurde angeklickt
            {
                if(!IsRecordingMacro)
                {
                    activateRecorderToolbar(2);
                    activateConstructionToolbar(1);

                    // Unlike the other branches, the cross-section branch uses the station-level
                    // key and passes true.
                    enableToolStripButtons("hasSelectNoStationNoA", "hasSelectNoAAndStation",
                        ref buttonArray, ref menuItemArray, true);
                }

                dgPoints.DataSource = null; // EMK T20150105.0001
                dgPoints.AllowUserToAddRows = false;

                dgPoints.DataSource = null; // EMK T20150105.0001

                System.Windows.Forms.Application.DoEvents();

                // Compared against the grandparent before the axis fields are overwritten; for
                // example, a previous axis ID "4" and a new one "7" set selectionChanged and cause
                // the redraw at the end.
                if(actSelectedAxisID != getNodeVal(newSelectNode.Parent.Parent))
                {
                    selectionChanged = true;
                }
                actSelectedAxisName = newSelectNode.Parent.Parent.Text; // Wichtig für DA67/DA50/DA68
                actSelectedAxisID = getNodeVal(newSelectNode.Parent.Parent);

                // The flag is raised before stationSelected runs, and the axis fields are already
                // updated by then.
                wasStationSelected = true;

                stationSelected(getNodeVal(newSelectNode));

                // lastSelectedAxisID is kept apart from the comparison above: it records the axis
                // for which horizon check items were last reset, and a new axis clears them with a
                // one-item list holding an empty string.
                if(lastSelectedAxisID != actSelectedAxisID)
                {
                    setCheckedHorizonItems(new List<string>() { "" }, false);
                    lastSelectedAxisID = actSelectedAxisID;
                }

                setMessage(true, true);
            }
            else if(nodeType == "h") // Fall 11: Horizont wurde angeklickt
            {
                // Cleared on every horizon selection before the new horizon is applied.
                hasHorSelectedInCB = false;
                string HorASt;

                // The prompt appears only when a different horizon is picked, so selecting the
                // same horizon again while recording does not ask. Yes aborts the recording and
                // continues; No restores the previous node and returns.
                if(isRecordingMacro)
                {
                    if(actSelectedHorizonID != getNodeVal(newSelectNode))
                    {
                        if(System.Windows.Forms.MessageBox.Show("Besondere Objekte werden gerade aufgezeichnet.\nSoll die Aufzeichnung verworfen werden?", "Horizontwechsel", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            PerformAbortRecording();
                        }
                        else
                        {
                            TreeNode _selectNode = getNodeFromTreeView(actSelectedAxisName, actSelectedStationName, actSelectedHorizonName);
                            tvQuerprofil.SelectedNode = _selectNode;

                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            return;
                        }
                    }
                }

                System.Windows.Forms.Application.DoEvents();

                // A horizon node sits three levels below its axis, so the great-grandparent
                // supplies the axis name and ID.
                actSelectedAxisName = newSelectNode.Parent.Parent.Parent.Text; // T20140325.0001 // Wichtig für DA67/DA50/DA68
                actSelectedAxisID = getNodeVal(newSelectNode.Parent.Parent.Parent);

                actSelectedHorizonID = getNodeVal(newSelectNode);

                // The parent node's value is passed as the third argument of horizonSelected.
                HorASt = getNodeVal(newSelectNode.Parent);

                // Screen-Bedienung für Projektion zurücksetzen
                wasStationSelected = false;		// EMK T20140424.0001

                // Unlike the other branches, this one makes no setMessage call and never sets
                // selectionChanged, so no redraw follows from it.
                horizonSelected(actSelectedHorizonID, newSelectNode.Text, HorASt, 0); // T20160509.0011

                if(lastSelectedAxisID != actSelectedAxisID)
                {
                    setCheckedHorizonItems(new List<string>() { "" }, false);
                    lastSelectedAxisID = actSelectedAxisID;
                }
            }

            // The menu item is enabled only when the axis has a Kurvenband row whose first row has
            // TYPE "m" and the axis object loaded from EVALUATE.data has at least one gradient;
            // every other case disables it.
            DataView dvPppp = new DataView(ds.Tables["Kurvenband"]);
            // An empty axis ID leaves the menu item unchanged. The project branch never updates
            // the axis ID, so it is checked against the previously selected axis.
            if(actSelectedAxisID != "")
            {
                dvPppp.RowFilter = "AXIS_ID = '" + actSelectedAxisID + "'";

                if(dvPppp.Count == 0)
                {
                    punkteAusGradienteErzeugenToolStripMenuItem.Enabled = false;
                }
                else
                {
                    if(dvPppp[0]["TYPE"].ToString() == "m")
                    {
                        // The saved data set is imported from the project directory on every such
                        // check, and the axis object is then found by actSelectedAxisName, so that
                        // name must match the stored axis.
                        AchsManager.Data._Instance.importSavedDataSet(this.ActProjectDirName + "\\EVALUATE.data");
                        currentAxisObject = AchsManager.Data._Instance.getAxisObjectByAidNameString(actSelectedAxisName);
                        if(currentAxisObject != null)
                        {
                            if(currentAxisObject.axisGradients.Count > 0)
                            {
                                punkteAusGradienteErzeugenToolStripMenuItem.Enabled = true;
                            }
                            else
                                punkteAusGradienteErzeugenToolStripMenuItem.Enabled = false;
                        }
                        else
                            punkteAusGradienteErzeugenToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        punkteAusGradienteErzeugenToolStripMenuItem.Enabled = false;
                    }
                }
            }

            // Only the "qp" branch can make this true, so other selections don't redraw from here.
            if(selectionChanged)
            {
                drawGraphics("", true);
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
}
