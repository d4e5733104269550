/*
 * Partial form code that reacts to selections in the cross-section tree and updates the toolbars,
 * horizon combobox, point grid and graphic to match. The tree runs from axis to SURFACE group to
 * station to horizon. horizonSelected and stationSelected share form state: the actSelectedAxis,
 * Station and Horizon fields, horizontIDList and selStatCounter. Both build the horizon combobox
 * list from every CPROFILE station entry plus the HORIZONT rows of the chosen station.
 * horizonSelected rebuilds that list only when the station changes, then binds the horizon's DOC
 * rows to dgPoints and draws them; stationSelected always rebuilds, then draws either the
 * calculated surfaces or the station graphic. selectStationInTree moves the tree selection to a
 * station, and the click handlers either rename an axis through a dialog or add a description to a
 * station node, storing it in CPROFILE and the XML file.
 */
#region using statements
using telneDor.Client;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics;
using zendaZa;
using System.Net.Sockets;
using System.Security.Policy;
using System.Runtime.InteropServices.ComTypes;
using DevExpress.XtraEditors.Mask;
using System.Drawing.Printing;
using System.Runtime.ConstrainedExecution;
using DevExpress.XtraPrinting.Native;
using GeometrieManager;
using DevExpress.XtraPrinting.Shape.Native;
using System.Runtime.Remoting.Contexts;
using DevExpress.XtraPrinting;
#endregion

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// easyQP Course Profile and Intersections Visualisation
    /// 
    /// Reads from QPROJ projectservice (SQL) tables: LANDXML, CPROFILE, NVDOC, NVDOC_D and displays values in Grid AND Graphics
    /// by (e.g.) double-click in Grid displays corresponding values in graphic 
    /// </summary>
    public partial class easyQP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows the points of one horizon and does nothing while wasStationSelected is set. It
        /// relies on tvQuerprofil.SelectedNode being the horizon node, whose Parent is the station.
        /// Station-dependent combobox content is rebuilt only when that station differs from
        /// actSelectedStationID. The macro combobox, undo buttons, grid binding and group title are
        /// refreshed on every call.
        /// </summary>
        public void horizonSelected(string horizonID, string horizonName, string statID, int macroIndex)
        {
            int i;

            if (!wasStationSelected)
            {
                // The recorder and construction toolbars are set to state 0 only when no macro
                // recording is running; during recording they are left as they are.
                if (!IsRecordingMacro)
                {
                    activateRecorderToolbar(0);
                    activateConstructionToolbar(0);
                    enableToolStripButtons("menuFavoriten", "menuAnsicht", ref buttonArray, ref menuItemArray, true);
                }

                bool hasValues = false;

                DataRow rowHorizont = ds.Tables["HORIZONT"].Rows.Find(horizonID);
                if (rowHorizont != null)
                {
                    // Ticks the first unticked entry whose first two characters equal the
                    // horizon's TYP. Entries that are already ticked are passed over and the loop
                    // goes on. Each entry needs at least two characters, because Substring(0, 2)
                    // throws on shorter text.
                    for (i = 0; i < checkedListBoxShowHorizons.Items.Count; i++)
                    {
                        if (checkedListBoxShowHorizons.Items[i].ToString().Substring(0, 2) == rowHorizont["TYP"].ToString())
                        {
                            if (!checkedListBoxShowHorizons.GetItemChecked(i))
                            {

                                checkedListBoxShowHorizons.SetItemChecked(i, true);
                                break;
                            }
                        }
                    }
                }

                // Falls back to selectHorizonNode when nothing is selected, because the lines
                // below read SelectedNode.Parent.
                if (tvQuerprofil.SelectedNode == null)
                {
                    selectHorizonNode();
                }

                // On the first call the stored station is empty and is taken from the selected
                // node. This makes the next comparison equal, so the combobox rebuild is skipped
                // on that call.
                if (actSelectedStationID == "")
                {
                    actSelectedStationID = getNodeVal(tvQuerprofil.SelectedNode.Parent);
                }

                // Rebuilds station-dependent state only when the horizon belongs to a different
                // station than the last one handled.
                if (actSelectedStationID != getNodeVal(tvQuerprofil.SelectedNode.Parent))
                {
                    selStatCounter++;

                    // Macro files exist?                  
                    string[] fileNames = getXMLFileNames(macroDir, true);
                    if (fileNames.Length != 0 && !isRecordingMacro)
                    {
                        // Macro combobox filled with files
                        graphicControlMain.SetCBRecordingDataSource(fileNames);

                        // Set combobox status to index of selected horizont's macro file
                        // Index of selected horizon must be preferred index due to the horizonsort in the macro toolbox
                        graphicControlMain.SetCBRecordingSelectedIndex(macroIndex);
                    }
                    else
                    {
                        graphicControlMain.SetCBRecordingEnableability(false);
                    }

                    // The third ancestor of a horizon node is its axis node.
                    actSelectedAxisID = getNodeVal(tvQuerprofil.SelectedNode.Parent.Parent.Parent);

                    // Both lists are cleared first; only horizontIDList is filled again below.
                    horizonList.Clear();
                    horizontIDList.Clear();

                    string selStatID = getNodeVal(tvQuerprofil.SelectedNode.Parent);

                    actSelectedStationID = selStatID;

                    // Rows.Find needs a primary key on CPROFILE. The station row must exist,
                    // because its BEZ is read without a null check.
                    DataRow rowStat = ds.Tables["CPROFILE"].Rows.Find(selStatID);
                    actSelectedStationName = rowStat["BEZ"].ToString();


                    string sortStr = "STA DESC";

                    // Reads this station's HORIZONT rows ordered by STA descending. The ID goes
                    // into the filter unquoted, so it must be numeric.
                    DataTable dt = createFilteredSortedDataTable("HORIZONT", "CPro_Id = " + selStatID, sortStr, "HNAME", null);

                    // The combobox list starts with one 'STA --- BEZ' entry for every CPROFILE
                    // row, not just the selected station.
                    ArrayList tmpNameList = new ArrayList();
                    // check for multiple same horizonnames with different "stationsbez" and use user configuration.
                    for (int t = 0; t < ds.Tables["CPROFILE"].Rows.Count; t++)
                    {
                       tmpNameList.Add(ds.Tables["CPROFILE"].Rows[t]["STA"].ToString() + " --- " + ds.Tables["CPROFILE"].Rows[t]["BEZ"].ToString());
                    }
                    string horName = "";
                    for (int t = 0; t < dt.Rows.Count; t++)
                    {
                        horizontIDList.Add(dt.Rows[t]["ID"].ToString());

                        // A horizon's TYP is used both as a CPROFILE ID and as a station number.
                        // The matching CPROFILE row, if there is one, supplies the ' --- BEZ'
                        // suffix.
                        string hor_id = dt.Rows[t]["TYP"].ToString();

                        // needed for getting bezeichnung of station --> cpro
                        DataTable dtt = createFilteredSortedDataTable("CPROFILE", "ID = " + hor_id, "", "", null);

                        if (dtt.Rows.Count > 0)
                        {
                            horName = " --- " + dtt.Rows[0]["BEZ"].ToString();
                        }
                        else
                        {
                            horName = "";
                        }

                        // The horizon is added only when no list entry has the same numeric value
                        // before ' --- '. Values are compared with double.Parse in the current
                        // culture, so TYP '5' matches the entry '05 --- X' and is not added. Both
                        // texts must parse, or a FormatException is thrown.
                        bool found = false;
                        for (int n = 0; n < tmpNameList.Count; n++)
                        {
                            string _horstat = "";
                            int i2 = tmpNameList[n].ToString().IndexOf(" --- ", 0);
                            if (i2 != -1)
                            {
                                _horstat = tmpNameList[n].ToString().Substring(0, i2);
                            }
                            else
                            {
                                _horstat = tmpNameList[n].ToString();
                            }
                            if (double.Parse(hor_id) == double.Parse(_horstat))
                            {
                                found = true;
                                break;
                            }
                        }

                        // no double value found - add horizont stationvalue
                        if (!found)
                        {
                            tmpNameList.Add(hor_id + horName);
                        }
                    }
                    // ArrayList.Sort compares the entries as text, not as numbers, so '10 --- A'
                    // sorts before '9 --- B'.
                    tmpNameList.Sort();
                    // The dropdown is widened to fit the longest entry before the list is bound.
                    measureComboboxDropDownWidth(cbToolbarHorizon.ComboBox, tmpNameList, "", true);

                    cbToolbarHorizon.ComboBox.DataSource = tmpNameList;

                    // Processes pending window messages so the rebound combobox is repainted
                    // before the method goes on.
                    Application.DoEvents();

                }

                // While a macro is being recorded, deleting points or horizons from the menu is
                // disabled.
                if (isRecordingMacro)
                {
                    miCDelPoint.Enabled = false;
                    miCDelHor.Enabled = false;
                }

                // Macro files exist?                  
                string[] xmlFileNames = getXMLFileNames(macroDir, true);
                // Fills the macro combobox on every call, even when the station has not changed.
                // If macroIndex is invalid, the exception is caught and ignored, so the selection
                // still goes through.
                if (xmlFileNames.Length != 0 && !isRecordingMacro)
                {
                    // Macro combobox filled with files
                    graphicControlMain.SetCBRecordingDataSource(xmlFileNames);
                    try
                    {
                        graphicControlMain.SetCBRecordingSelectedIndex(macroIndex);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    graphicControlMain.SetCBRecordingEnableability(false);
                }

                // Set graphicControlUD's horizontname
                string horName2 = horizonName;
                // Only the text before ' --- ' is kept as the horizon name, because the undo key
                // below joins the names with that same separator.
                int idx4 = horizonName.IndexOf(" --- ");
                if (idx4 != -1)
                {
                    horName2 = horizonName.Substring(0, (idx4));
                }
                actSelectedHorizonName = horName2;
                // save actual stationname for redo/undo-list
                DataRow rowAct = ds.Tables["CPROFILE"].Rows.Find(statID);
                // The station name stays the plain BEZ value, as in stationSelected, because the
                // group title below and the construction, undo and point-logging code parse it as
                // a number.
                actSelectedStationName = rowAct["BEZ"].ToString();




                // Initialize Undo-Button
                for (int k = 0; k < redoUndoList.Count; k = k + 3)
                {
                    // redoUndoList is a flat list of triples: the key 'axis --- station ---
                    // horizon', then its undo ArrayList, then its redo ArrayList. That is why the
                    // loop steps by 3 and reads k + 1 and k + 2. Each button is enabled only when
                    // its list is not empty.
                    if (redoUndoList[k].ToString() == actSelectedAxisName + " --- " + actSelectedStationName + " --- " + actSelectedHorizonName)
                    {
                        hasValues = true;

                        if (((ArrayList)redoUndoList[k + 1]).Count > 0) { tbBUndo.Enabled = true; }
                        else { tbBUndo.Enabled = false; }
                        if (((ArrayList)redoUndoList[k + 2]).Count > 0) { tbBRedo.Enabled = true; }
                        else { tbBRedo.Enabled = false; }

                        break;
                    }
                }

                // If the list has no entry for this horizon, both buttons are disabled.
                if (!hasValues)
                {
                    tbBUndo.Enabled = false;
                    tbBRedo.Enabled = false;
                }


                // Only the points panel stays visible and fills the area; the other setting panels
                // are hidden.
                tableLayoutPanelDA50.Visible = false;
                tableLayoutPanelPoints.Visible = true;
                tableLayoutPanelPoints.Dock = DockStyle.Fill;
                tableLayoutPanelProjektSettings.Visible = false;
                tableLayoutPanelDA67.Visible = false;
                tableLayoutPanelDA68.Visible = false;
                tableLayoutPanelDA68Surface.Visible = false;

                // Set right dgPoints data
                actSelectedHorizonID = horizonID;

                // Filter Dataview for Points (NVDOC_D) (according to the rowfilter)
                dataViewPoints = new DataView(ds.Tables["DOC"]);
                // The horizon ID is inserted unquoted, so it must be numeric; the points are
                // ordered by ABSTD.
                dataViewPoints.RowFilter = "Horizont_Id = " + actSelectedHorizonID;
                dataViewPoints.Sort = "ABSTD";

                dgPoints.AutoGenerateColumns = false;

                try
                {
                    // useGridEvents is false only while the DataSource is being set. If binding
                    // throws, the flag stays false and the exception details are shown in a
                    // message box.
                    useGridEvents = false;
                    dgPoints.DataSource = dataViewPoints;
                    useGridEvents = true;
                }
                catch (Exception e)
                {
                    System.Windows.Forms.DialogResult result4 = MessageBox.Show(e.Message + "\n" + e.Source + "\n" + e.StackTrace + "\n" + e.TargetSite + "\n" + e.Data + "\n" + e.InnerException);
                }

                // Rows may be added in the grid. The designer columns are mapped to DOC columns:
                // HZ is shown as Rechtswert and HH as Hochwert, NAME and Punkt_Id are read-only,
                // and DESCR, HZ and HH sort only under program control.
                dgPoints.AllowUserToAddRows = true;
                if (dgPoints.DataSource != null)
                {
                    Horizont_Id.DataPropertyName = "Horizont_Id";
                    Horizont_Id.Name = "Horizont_Id";
                    Horizont_Id.HeaderText = "Horizont_Id";

                    Punkt_Id.DataPropertyName = "Punkt_Id";
                    Punkt_Id.Name = "Punkt_Id";
                    Punkt_Id.HeaderText = "Punkt_Id";
                    Punkt_Id.ReadOnly = true;

                    Punktname.DefaultCellStyle = defaultStyleNo;
                    Punktname.DataPropertyName = "NAME";
                    Punktname.Name = "NAME";
                    Punktname.HeaderText = "NAME";
                    Punktname.ReadOnly = true;

                    Punktbezeichnung.DefaultCellStyle = defaultStyleNo;
                    Punktbezeichnung.DataPropertyName = "DESCR";
                    Punktbezeichnung.Name = "DESCR";
                    Punktbezeichnung.SortMode = DataGridViewColumnSortMode.Programmatic;
                    Punktbezeichnung.HeaderText = "DESCR";

                    Y.DataPropertyName = "HZ";
                    Y.Name = "HZ";
                    Y.SortMode = DataGridViewColumnSortMode.Programmatic;
                    Y.HeaderText = "Rechtswert";

                    Z.DataPropertyName = "HH";
                    Z.Name = "HH";
                    Z.SortMode = DataGridViewColumnSortMode.Programmatic;
                    Z.HeaderText = "Hochwert";
                }

                //Set Readonly true in the Grid
                dgPoints.Columns["NAME"].DefaultCellStyle = defaultStyleNo;
                dgPoints.Columns["HZ"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgPoints.Columns["HZ"].HeaderText = "Rechtswert";
                dgPoints.Columns["HH"].SortMode = DataGridViewColumnSortMode.Programmatic;
                dgPoints.Columns["HH"].HeaderText = "Hochwert";
                dgPoints.Columns["NAME"].ReadOnly = true;


                // The title needs actSelectedAxisName to contain ' --- ', since only the text
                // before it is used. The station name must also parse as a number: BEZ '250' is
                // shown as 250 with three decimals in the current culture, followed by a plus
                // sign.
                graphicControlMain.SetGroupText("Horizont: " + actSelectedAxisName.Substring(0, actSelectedAxisName.IndexOf(" --- ")).Trim().ToString() + " --- " + string.Format("{0:f3}+ ", double.Parse(actSelectedStationName)));
                groupBoxPoints.Text = "Punkte von Station: " + tvQuerprofil.SelectedNode.Text;

                // Set combobox in "Achsen+Profile" - station-Nr must be search in the DataRows "PRO" and "AP_PRO"
                DataTable dt_1 = createFilteredSortedDataTable("HORIZONT", "CPRO_ID = " + statID, "STA DESC", "HNAME", null);
                // Unless hasHorSelectedInCB is set, the combobox selects the first entry whose
                // text equals the selected tree node's text.
                if (!hasHorSelectedInCB)
                {
                    for (i = 0; i < cbToolbarHorizon.Items.Count; i++)
                    {
                        if (tvQuerprofil.SelectedNode.Text == cbToolbarHorizon.Items[i].ToString())
                        {
                            cbToolbarHorizon.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // The horizon is drawn and the point grid shown only when no macro is being played
                // or recorded.
                if (!IsPlayingMacro && !isRecordingMacro)
                {
                    getPosSurfacesStation(actSelectedStationID);
                    drawGraphics(actSelectedHorizonID, false, new GeoPoint[0]);
                    splitContainer1.Enabled = false;
                    splitContainer1.Visible = false;
                    tableLayoutPanelDrawInfo.Enabled = false;
                    tableLayoutPanelDrawInfo.Visible = false;
                    dgPoints.Enabled = true;
                    dgPoints.Visible = true;
                    dgPoints.Dock = DockStyle.Fill;
                    groupBoxPoints.Height = groupBoxPoints.Height - 1;
                }
            }
        }

        // this will be executed when an item is selected or arrow-keys are used
        public void stationSelected(string statID)
        {
            // Unlike horizonSelected, every call rebuilds the horizon list and increments
            // selStatCounter. statID must be the station selected in the tree, because the axis is
            // read from SelectedNode.Parent.Parent.
            selStatCounter++;

            tableLayoutPanelDA50.Visible = false;
            tableLayoutPanelPoints.Visible = true;
            tableLayoutPanelPoints.Dock = DockStyle.Fill;
            tableLayoutPanelProjektSettings.Visible = false;
            tableLayoutPanelDA67.Visible = false;
            tableLayoutPanelDA68.Visible = false;
            tableLayoutPanelDA68Surface.Visible = false;

            // Macro files exist?                  
            string[] fileNames = getXMLFileNames(macroDir, true);
            // The macro combobox is filled only when not recording. Unlike horizonSelected, it is
            // not disabled when no files exist and gets no selected index.
            if (fileNames.Length != 0)
            {
                // Macro combobox filled with files
                if (!isRecordingMacro)
                {
                    graphicControlMain.SetCBRecordingDataSource(fileNames);
                }
            }

            // For a station node, the axis is its grandparent.
            actSelectedAxisID = getNodeVal(tvQuerprofil.SelectedNode.Parent.Parent);

            horizonList.Clear();
            horizontIDList.Clear();

            string statID_2 = statID;
            actSelectedStationID = statID_2;

            DataRow rowStat = ds.Tables["CPROFILE"].Rows.Find(statID_2);
            // BEZ is stored as the plain station name because the group title below parses it as a
            // number.
            actSelectedStationName = rowStat["BEZ"].ToString();

            graphicControlMain.SetGroupText("Horizont: " + actSelectedAxisName.Substring(0, actSelectedAxisName.IndexOf(" --- ")).Trim().ToString() + " --- " + string.Format("{0:f3}+ ", double.Parse(actSelectedStationName)));
            // The points box title is cleared because no horizon is selected yet.
            groupBoxPoints.Text = "";

            string sortStr = "STA DESC";

            ArrayList horListe = new ArrayList();
            // check for multiple same horizonnames with different "stationsbez" and use userconfiguration.
            for (int t = 0; t < ds.Tables["CPROFILE"].Rows.Count; t++)
            {
                horListe.Add(ds.Tables["CPROFILE"].Rows[t]["STA"].ToString() + " --- " + ds.Tables["CPROFILE"].Rows[t]["BEZ"].ToString());
            }

            // Same query as in horizonSelected, with the station ID unquoted in the filter.
            DataTable dt = createFilteredSortedDataTable("HORIZONT", "CPro_Id = " + statID_2, sortStr, "", null);

            DataTable dt_3 = new DataTable();
            string hor_bez = "";
            for (int t = 0; t < dt.Rows.Count; t++)
            {
                horizontIDList.Add(dt.Rows[t]["ID"].ToString());
                // Uses the same TYP lookup and numeric duplicate check as horizonSelected.
                string hor_id = dt.Rows[t]["TYP"].ToString();

                dt_3 = createFilteredSortedDataTable("CPROFILE", "ID = " + hor_id, "", "", null);

                if (dt_3.Rows.Count > 0)
                {
                    hor_bez = " --- " + dt_3.Rows[0]["BEZ"].ToString();
                }
                else
                {
                    hor_bez = "";
                }

                // check if already horizon station is in list!
                bool found = false;

                for (int zz = 0; zz < horListe.Count; zz++)
                {
                    string _horstat = "";
                    int i2 = horListe[zz].ToString().IndexOf(" --- ", 0);
                    if (i2 != -1)
                    {
                        _horstat = horListe[zz].ToString().Substring(0, i2);
                    }
                    else
                    {
                        _horstat = horListe[zz].ToString();
                    }
                    if (double.Parse(hor_id) == double.Parse(_horstat))
                    {
                        found = true;
                        break;
                    }
                }

                // no double value found - add horizont stationvalue
                if (!found)
                {
                    horListe.Add(hor_id + hor_bez);
                }
            }

            // When the station has no horizons, an empty entry is inserted. After sorting it stays
            // first, because the empty string sorts before any other text.
            if (dt.Rows.Count == 0)
            {
                //empty
                horListe.Insert(0, "");
            }

            horListe.Sort();


            // The width is measured here directly, in Tahoma 8.25 through comboboxGraphics, and
            // the widest entry sets the dropdown width.
            cbToolBarHorizonWidth = 0;
            for (int ii = 0; ii < horListe.Count; ii++)
            {
                String text = horListe[ii].ToString();
                Font font = new Font("Tahoma", 8.25f);

                if (comboboxGraphics.MeasureString(text, font).Width > cbToolBarHorizonWidth)
                {
                    cbToolBarHorizonWidth = comboboxGraphics.MeasureString(text, font).Width;
                }
            }

            // If every entry measures zero width, the dropdown uses the combobox's own width
            // instead.
            if ((int)cbToolBarHorizonWidth > 0)
            {
                cbToolbarHorizon.ComboBox.DropDownWidth = (int)cbToolBarHorizonWidth;
            }
            else
            {
                cbToolBarHorizonWidth = cbToolbarHorizon.ComboBox.Width;
                cbToolbarHorizon.ComboBox.DropDownWidth = (int)cbToolBarHorizonWidth;
            }

            cbToolbarHorizon.ComboBox.DataSource = horListe;

            Application.DoEvents();

            // When surfaces have been calculated and are to be drawn, the draw info panel replaces
            // the grid and the station's surfaces are drawn. Otherwise, unless a macro is playing,
            // the grid is shown and the station is drawn with an empty horizon ID.
            if (isSurfaceCalculated && drawSurfacesAfterCalculation)
            {
                dgPoints.Enabled = false;
                dgPoints.Visible = false;
                splitContainer1.Enabled = false;
                splitContainer1.Visible = false;
                tableLayoutPanelDrawInfo.Enabled = true;
                tableLayoutPanelDrawInfo.Visible = true;
                groupBoxPoints.Text = "Oberflächen von Station:";
                tableLayoutPanelDrawInfo.Dock = DockStyle.Fill;
                drawSurfacesForActStation();
            }
            else
            {
                if (!IsPlayingMacro)
                {
                    dgPoints.Enabled = true;
                    dgPoints.Visible = true;
                    splitContainer1.Enabled = false;
                    splitContainer1.Visible = false;
                    tableLayoutPanelDrawInfo.Enabled = false;
                    tableLayoutPanelDrawInfo.Visible = false;
                    dgPoints.Dock = DockStyle.Fill;
                    getPosSurfacesStation(actSelectedStationID);
                    drawGraphics("", false, new object[0]);
                }
            }
        }

        // select station in tree - set tvQuerPofil.SelectedNode
        public void selectStationInTree(string stationID)
        {
            // Finds the axis node whose text equals actSelectedAxisName, then its SURFACE group
            // nodes, then their children whose node value equals stationID. The break only ends
            // the scan of one group, so the outer loops keep running and a later match would
            // replace the selection. If nothing matches, the selection stays unchanged.
            for (int i = 0; i < rootNode.Nodes.Count; i++)
            {
                if (rootNode.Nodes[i].Text == actSelectedAxisName)
                {
                    for (int j = 0; j < rootNode.Nodes[i].Nodes.Count; j++)
                    {
                        if (getNodeType(rootNode.Nodes[i].Nodes[j]) == "SURFACE")
                        {
                            for (int k = 0; k < rootNode.Nodes[i].Nodes[j].Nodes.Count; k++)
                            {
                                if (getNodeVal(rootNode.Nodes[i].Nodes[j].Nodes[k]) == stationID)
                                {
                                    tvQuerprofil.SelectedNode = rootNode.Nodes[i].Nodes[j].Nodes[k];
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        // Rename selected Axis
        void RenameAxis_Click(object sender, System.EventArgs e)
        {
            // Filter rows with axis-origin type -> 1101
            if (tabV.getAxisOriginByName(actSelectedAxisName) == "1101")
            {
                // Only axes with origin '1101' can be renamed. The dialog is modal, receives this
                // form, and its result is not checked here.
                RenameAxis _axis_Rename = new RenameAxis(this);
                DialogResult result = _axis_Rename.ShowDialog();
            }
            else
            {
                MessageBox.Show("Nur Achsen vom Typ LandXML können umbenannt werden!", "Fehlermeldung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Appends a user-entered description to the selected station node, stores it in
        /// CPROFILE.STA_TXT and writes the XML file. The selected node must be a station node whose
        /// value is a CPROFILE key.
        /// </summary>
        void miKMAddStationTag_Click(object sender, System.EventArgs e)
        {
            CreateDialog _setStationDesc = new CreateDialog("TextStationenKilometrierung", this);
            DialogResult result = _setStationDesc.ShowDialog();
            if (!_setStationDesc.IsCancelled)
            {
                // The node turns blue before the try block, so it stays blue even if the update
                // below fails.
                tvQuerprofil.SelectedNode.ForeColor = Color.Blue;
                try
                {
                    // Update the station-desc in the grid - ds.tabel["CPROFILE"]
                    tvQuerprofil.SelectedNode.Text = tvQuerprofil.SelectedNode.Text + " --- " + _setStationDesc.TextboxValue;
                    // Text is extended before Name is built, so Name holds the axis name, the old
                    // text and the new description joined by ' --- '. Each further use appends
                    // another description.
                    tvQuerprofil.SelectedNode.Name = actSelectedAxisName + " --- " + tvQuerprofil.SelectedNode.Text;

                    string statID = getNodeVal(tvQuerprofil.SelectedNode);
                    // Rows.Find returns null for an unknown ID. Any exception here, or from
                    // storeXMLFile, lands in the empty catch after the node text and Name have
                    // already changed.
                    ds.Tables["CPROFILE"].Rows.Find(statID)["STA_TXT"] = _setStationDesc.TextboxValue;
                    storeXMLFile();
                }
                catch (Exception ex)
                {

                }
            }
        }

    }
}
