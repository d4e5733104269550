/*
 * Rebuilds the tvQuerprofil tree from the tables in ds and refreshes the window title and the
 * horizon settings grid. An empty AXIS_TABLE resets the project tables and leaves only the root
 * node; otherwise the surface list is retrieved first. The method then fills REGULATION from
 * HORIZON_LIBRARY and loads the horizon configuration into dsCfg. It builds root, axis, category,
 * surface, station and horizon nodes, and saves check states before clearing the tree so they can
 * be restored after the rebuild. Finally it removes the helper tables and reselects the previously
 * selected node by its path-like Name.
 */
using fennoNor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Anwendungsprogramm zur Visualisierung der Daten über Lage- und Höhenqualität aller
    /// eingemessenen und registrierten Querprofile
    /// </summary>
    public partial class easyQP : Form
    {
        /// <summary>
        /// Ermittelt und aktualisiert diverse Treeview-Knoten (Pfadangaben, Horizonte, ...) der
        /// easyQP-Software
        /// </summary>
        public void loadTreeNodes()
        {
            // These locals carry state from one station row to the next; strActStationNumber and
            // strLastSurfaceName are reset for each axis, so station nodes are merged only within
            // one axis.
            string strJoinedHorizonName = "";
            string strActStationName = "";
            string strLastSurfaceName = "";
            string strActStationNumber = "";
            string strActSurfaceID = "";
            string strActSurfaceName = "";
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            DataRow dr;
            DataTable dtStation, dtAxis, dtControlValues, dtSurfaceTable, dtHorizonTable;

            // With no axis rows, the reset branch runs: the title and path attributes are updated
            // and every listed project table is cleared, so the loop below adds no axis nodes.
            if (ds.Tables["AXIS_TABLE"].Rows.Count == 0)
            {
                // Fill the treeView in the beginning and update the path names
                ds.Tables["PATH_ATTRIBUTES"].Rows[0]["NAME"] = actProjName;
                ds.Tables["PATH_ATTRIBUTES"].Rows[0]["GUID"] = "08f1ddcb-ad83-4361-a13f-f3b9a0aa9d8f";
                if (hasVersionTag)
                {
                    // VERSION is written only when hasVersionTag is set; NAME and GUID are always
                    // written in this branch.
                    ds.Tables["PATH_ATTRIBUTES"].Rows[0]["VERSION"] =
                        FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.ToString();
                }

                Version vrs = new Version(FileVersionInfo.GetVersionInfo(Application.ExecutablePath)
                    .FileVersion);
                string g_strVersion = "9." + vrs.Major + "." + vrs.Minor + "." + vrs.Build + "."
                    + vrs.Revision;
                // When directory plus file name exceed 200 characters, only the last directory
                // segment is shown. Substring(intPos) keeps the found backslash. If the directory
                // has no backslash, the title is left as it was.
                if ((ActProjectDirName.Length + actProjFileName.Length) > 200)
                {
                    int intPos = ActProjectDirName.LastIndexOf("\\");
                    if (intPos > -1)
                    {
                        this.Text = "easyQP-Auswertung " + g_strVersion + " [...\\"
                            + ActProjectDirName.Substring(intPos) + "\\" + actProjFileName;
                    }
                }
                else
                {
                    this.Text = "easyQP-Auswertung " + g_strVersion + "  " + ActProjectDirName
                        + "\\" + actProjFileName;
                }

                // Clearing removes rows but keeps the tables and their columns, so the later
                // filters and lookups still find them.
                ds.Tables["KTA_STATIONS"].Clear();
                ds.Tables["FIELD_MEASUREMENTS"].Clear();
                ds.Tables[BELVOLIO.Datenhaltung.Table.TS_FIELD_MEAS].Clear();
                ds.Tables["PROTOCOL_MEASUREMENTS"].Clear();
                ds.Tables[BELVOLIO.Datenhaltung.Table.AREAS].Clear();
                ds.Tables[BELVOLIO.Datenhaltung.Table.TS_PROTOCOL_MEASUREMENTS].Clear();
                ds.Tables[BELVOLIO.Datenhaltung.Table.CATALOG_HZ].Clear();
                ds.Tables["HORIZON_LIBRARY"].Clear();
                ds.Tables["CONTROL_POINT_VALUES"].Clear();
                ds.Tables["HORIZONS_PROTOCOL"].Clear();
                ds.Tables["AXIS_TABLE"].Clear();
            }
            else
            {
                if (isProjLoaded)
                {
                    retrieveSurfaceVirtualList();
                }
                else
                {
                    // open project with "easyQP.exe"
                    retrieveSurfaceVirtualList();
                }

                // isProjLoaded is set after the surface list is retrieved. fillDataSet below
                // receives it, so later calls pass true.
                isProjLoaded = true;
            }

            // A new view is created on each call. The settings grid is rebound to it and sorted by
            // TEXT ascending.
            dataViewHorizonSettings = new DataView(ds.Tables["HORIZONS_SETTINGS"]);

            // Preselect the sort order and direction for the DataGrid-Table
            dataViewHorizonSettings.Sort = "TEXT ASC";
            dgSettingsHorizonte.DataSource = dataViewHorizonSettings;

            BELVOLIO.Fachkonzept.JoinHelper jh = new BELVOLIO.Fachkonzept.JoinHelper(ref ds);
            DataTable dtJoined = jh.CreateJoinTable(BELVOLIO.Datenhaltung.Table.REGULATION, ds.Tables["HORIZON_LIBRARY"], "ID");
            // Removing and re-adding STATION_NR discards its values and makes the column Double.
            // The STATION_NR sorts below are then numeric, and the column already has this type
            // when InsertJoinInto runs.
            if (ds.Tables[BELVOLIO.Datenhaltung.Table.REGULATION].Columns.Contains("STATION_NR"))
            {
                // Column exists, but so empty
                ds.Tables[BELVOLIO.Datenhaltung.Table.REGULATION].Columns.Remove("STATION_NR");
                DataColumn myDataColumn = ds.Tables[BELVOLIO.Datenhaltung.Table.REGULATION]
                    .Columns.Add("STATION_NR", typeof(System.Double));
            }
            jh.InsertJoinInto(ds.Tables[BELVOLIO.Datenhaltung.Table.REGULATION],
                ds.Tables["HORIZON_LIBRARY"], "ID", "", "");

            dtStation = new DataTable();
            // The horizon configuration is read from configDir; a null result ends the process
            // with exit code 0 before any tree node is built.
            dsCfg = tabV.fillDataSet(configDir + BELVOLIO.Datenhaltung.Table.HORIZON_CONFIG_FILENAME, true,
                hasInvalidProjectFile, isProjLoaded, false);
            if(dsCfg == null)
            {
                Environment.Exit(0);
            }

            dtAxis = new DataTable();
            dtControlValues = new DataTable();
            dtSurfaceTable = new DataTable();
            dtHorizonTable = new DataTable();

            // preselect treeview nodes -> stations and horizons
            getNodesCheckState();
            // getNodesCheckState runs while the old nodes still exist, because Clear discards
            // them; setNodesCheckState is called only after the whole tree is rebuilt.
            tvQuerprofil.Nodes.Clear();

            Font nodeSectionStyle = tvQuerprofil.Font;
            // The root uses a bold font at the tree's size, and the axis nodes use a bold font one
            // point smaller.
            Font font1 = new Font(nodeSectionStyle.FontFamily, nodeSectionStyle.Size, FontStyle.Bold);
            Font font2 = new Font(nodeSectionStyle.FontFamily, nodeSectionStyle.Size - 1, FontStyle.Bold);

            // The root text comes from PATH_ATTRIBUTES row 0, which the reset branch sets to
            // actProjName.
            rootNode = new TreeNode(ds.Tables["PATH_ATTRIBUTES"].Rows[0]["NAME"].ToString());
            rootNode.Tag = "projNode";
            rootNode.Expand();
            rootNode.NodeFont = font1;
            tvQuerprofil.Nodes.Add(rootNode);
            disableNodeCheckbox(rootNode);
            // Axes are sorted by TEXT. Each axis gets a node followed by five fixed category nodes
            // in a fixed order.
            dtAxis = createFilteredSortedDataTable("AXIS_TABLE", "", "TEXT", "", null);
            for (int i = 0; i < dtAxis.Rows.Count; i++)
            {
                strActStationNumber = "";
                strLastSurfaceName = "";
                axisNode = new TreeNode(dtAxis.Rows[i]["TEXT"].ToString());
                axisNode.Name = axisNode.Text;
                // Tags are a node kind plus an ID, for example "axisNode 7" for axis ID 7. Names
                // form a path such as "Axis > Passpunkte", which the Find call at the end matches.
                axisNode.Tag = "axisNode " + dtAxis.Rows[i]["ID"].ToString();
                axisNode.NodeFont = font2;
                rootNode.Nodes.Add(axisNode);
                disableNodeCheckbox(axisNode);

                // The filter "AXIS_ID IN(-9999,7)" selects the rows of axis 7 together with rows
                // whose AXIS_ID is -9999, so those rows appear under every axis.
                dtControlValues = createFilteredSortedDataTable("CONTROL_POINT_VALUES", "AXIS_ID IN(-9999," + dtAxis.Rows[i]["ID"].ToString() + ")", "STATION", "", null);
                dtSurfaceTable = createFilteredSortedDataTable(BELVOLIO.Datenhaltung.Table.AREAS, "AXIS_ID IN(-9999," + dtAxis.Rows[i]["ID"].ToString() + ")", "", "", null);

                controlValuesNode = new TreeNode("Passpunkte");
                controlValuesNode.Tag = "controlValuesNode " + dtAxis.Rows[i]["ID"].ToString();
                controlValuesNode.Name = axisNode.Text + " > " + controlValuesNode.Text;
                axisNode.Nodes.Add(controlValuesNode);
                disableNodeCheckbox(controlValuesNode);

                curveBandNode = new TreeNode("Kurvenkorridor");
                curveBandNode.Tag = "curveBandNode " + dtAxis.Rows[i]["ID"].ToString();
                curveBandNode.Name = axisNode.Text + " > " + curveBandNode.Text;
                int indexCurveBand= axisNode.Nodes.Add(curveBandNode);
                disableNodeCheckbox(curveBandNode);

                positionsNode = new TreeNode("Position");
                positionsNode.Tag = "positionsNode " + dtAxis.Rows[i]["ID"].ToString();
                positionsNode.Name = axisNode.Text + " > " + positionsNode.Text;
                axisNode.Nodes.Add(positionsNode);
                disableNodeCheckbox(positionsNode);

                surfaceValuesNode = new TreeNode("Flächenliste");
                surfaceValuesNode.Tag = "surfaceValuesNode " + dtAxis.Rows[i]["ID"].ToString();
                surfaceValuesNode.Name = axisNode.Text + " > " + surfaceValuesNode.Text;
                axisNode.Nodes.Add(surfaceValuesNode);
                disableNodeCheckbox(surfaceValuesNode);

                stationsNode = new TreeNode("Verm. + reg. Stationen");
                stationsNode.Tag = "stationsNode " + dtAxis.Rows[i]["ID"].ToString();
                stationsNode.Name = axisNode.Text + " > " + stationsNode.Text;
                axisNode.Nodes.Add(stationsNode);
                disableNodeCheckbox(stationsNode);

                dtStation = createFilteredSortedDataTable(BELVOLIO.Datenhaltung.Table.REGULATION,
                    "AXIS_ID IN(-9999," + dtAxis.Rows[i]["ID"].ToString() + ")", "STATION_NR", "", null);

                // Only areas with GROUP_KEY 0 for this axis are listed under the surface list
                // node.
                dtSurfaceTable = createFilteredSortedDataTable(BELVOLIO.Datenhaltung.Table.AREAS,
                    "GROUP_KEY=0 AND AXIS_ID IN(-9999," + dtAxis.Rows[i]["ID"].ToString() + ")", "", "", null);

                #region display survey area on treenode structure
                bool isChecked = false;
                for (int k = 0; k < dtSurfaceTable.Rows.Count; k++)
                {

                    string areaText = "";

                    // An area with a blank VIS_STRING shows a placeholder text. With a TEXT it
                    // shows VIS_STRING, TEXT and SURF_REGNAM and is marked for blue. Otherwise it
                    // shows VIS_STRING and SURF_REGNAM.
                    if (dtSurfaceTable.Rows[k]["VIS_STRING"].ToString().Trim().Equals(""))
                    {
                        areaText = "<Fläche noch nicht eingemessen>";
                    }

                    else if (dtSurfaceTable.Rows[k]["TEXT"].ToString() != "")
                    {
                        isChecked = true;
                        areaText = dtSurfaceTable.Rows[k]["VIS_STRING"].ToString() + "(" +
                            dtSurfaceTable.Rows[k]["TEXT"].ToString() + "  " + dtSurfaceTable.Rows[k]["SURF_REGNAM"].ToString().Trim();
                    }
                    else
                    {
                        isChecked = false;
                        areaText = dtSurfaceTable.Rows[k]["VIS_STRING"].ToString() + "  " + dtSurfaceTable.Rows[k]["SURF_REGNAM"].ToString();
                    }
                    surfaceNode = new TreeNode(areaText);

                    if (isChecked)
                        surfaceNode.ForeColor = Color.Blue;

                    // Because the filter above fixes GROUP_KEY at 0, every surface node tag here
                    // is "surfaceNode 0".
                    surfaceNode.Tag = "surfaceNode " + dtSurfaceTable.Rows[k]["GROUP_KEY"].ToString();
                    surfaceNode.Name = axisNode.Text + " > " + surfaceNode.Text;
                    int ind = surfaceValuesNode.Nodes.Add(surfaceNode);
                    disableNodeCheckbox(surfaceNode);
                }
                #endregion


                // isArrayflag stays true when no station row of this axis has the control value's
                // station number.
                bool isArrayflag = true;

                #region insert stations number into table regulation
                // Though station numbers (via STATION_NR==0) can miss in tables KTA_STATIONS and regulation,
                // the station number can be found in table CATALOG_HZ
                // So add these missing station numbers into table regulation for being able to find them

                for (int f = 0; f < dtControlValues.Rows.Count; f++)
                {
                    isArrayflag = true;

                    for (int g = 0; g < dtStation.Rows.Count; g++)
                    {
                        // Station numbers are compared as parsed doubles, so "12.5" and "12.50"
                        // match. An empty or non-numeric value throws a FormatException, and
                        // parsing follows the current culture.
                        if (double.Parse(dtControlValues.Rows[f]["STATION_NR"].ToString().Trim()) == double.Parse(dtStation.Rows[g]["STATION_NR"].ToString().Trim()))
                        {
                            isArrayflag = false;
                            break;
                        }
                    }

                    if (isArrayflag)
                    {
                        // An unmatched control value is appended to REGULATION with its
                        // STATION_NR, ID, VIS_STRING and FG_NAME; other columns are left unset.
                        dr = ds.Tables[BELVOLIO.Datenhaltung.Table.REGULATION].NewRow();
                        dr["STATION_NR"] = dtControlValues.Rows[f]["STATION_NR"].ToString().Trim();
                        dr["ID"] = dtControlValues.Rows[f]["ID"].ToString().Trim();
                        dr["VIS_STRING"] = dtControlValues.Rows[f]["VIS_STRING"].ToString().Trim();
                        dr["FG_NAME"] = dtControlValues.Rows[f]["FG_NAME"].ToString();
                        ds.Tables[BELVOLIO.Datenhaltung.Table.REGULATION].Rows.Add(dr);
                    }
                }
                #endregion
                // The stations are queried again so the list reflects REGULATION after the rows
                // above were added.
                dtStation = createFilteredSortedDataTable(BELVOLIO.Datenhaltung.Table.REGULATION,
                    "AXIS_ID IN(-9999," + dtAxis.Rows[i]["ID"].ToString() + ")", "STATION_NR", "", null);
                for (int j = 0; j < dtStation.Rows.Count; j++)
                {
                    // Station numbers are padded to four integer and two decimal digits; for
                    // example, 12.5 becomes "0012.50", with the culture's decimal separator.
                    strActStationName = string.Format("{0:0000.00}",
                        double.Parse(dtStation.Rows[j]["STATION_NR"].ToString())).Trim();
                    strActSurfaceName = dtStation.Rows[j]["VIS_STRING"].ToString();
                    strActSurfaceID = dtStation.Rows[j]["FG_NAME"].ToString();

                    // A new station node is created only when the formatted number or VIS_STRING
                    // differs from the previous row. Consecutive rows with the same values share
                    // one node, and their horizons are added to it.
                    if (strActStationNumber.Trim() != strActStationName || strLastSurfaceName != strActSurfaceName)
                    {
                        // Without FG_NAME the node shows only the station number in red; with it,
                        // it shows "station / FG_NAME" in blue.
                        if (strActSurfaceID == "")
                        {
                            stationNode = new TreeNode(strActStationName);
                            stationNode.ForeColor = Color.Red;
                        }

                        else
                        {
                            stationNode = new TreeNode(strActStationName + " / " + strActSurfaceID);
                            stationNode.ForeColor = Color.Blue;
                        }
                        stationNode.Tag = "stationsNode " + dtStation.Rows[j]["ID"].ToString();
                        stationNode.Name = axisNode.Text + " > " + stationNode.Text;
                        int ind = stationsNode.Nodes.Add(stationNode);
                        strActStationNumber = strActStationName;
                        strLastSurfaceName = strActSurfaceName;
                    }

                    if (dtStation.Rows[j]["FG_ID"].ToString() != "")
                    {
                        // FG_ID is used inside an IN list. If any settings row matches, the TEXT
                        // of the first one is appended after two spaces.
                        dtHorizonTable = createFilteredSortedDataTable("HORIZONS_SETTINGS",
                            "ID IN(" + dtStation.Rows[j]["FG_ID"].ToString() + ")", "", "", null);

                        if (dtHorizonTable.Rows.Count > 0)
                        {
                            strJoinedHorizonName = "  " + dtHorizonTable.Rows[0]["TEXT"].ToString();
                        }
                        else
                        {
                            strJoinedHorizonName = "";
                        }
                        horizonNode = new TreeNode(dtStation.Rows[j]["FG_ID"].ToString() + strJoinedHorizonName);

                        // The tag uses FG_ID_I, while the node text uses FG_ID.
                        horizonNode.Tag = "horizonNode " + dtStation.Rows[j]["FG_ID_I"].ToString();
                        // The Name keeps only the first two characters of the horizon text; a text
                        // shorter than two characters makes Substring throw.
                        horizonNode.Name = axisNode.Text + " > " + stationNode.Text + " > " + horizonNode.Text.Substring(0, 2);

                        // A horizon is black when CATALOG_HZ has a row whose FGNR is in FG_ID_I,
                        // and red otherwise.
                        if (createFilteredSortedDataTable(BELVOLIO.Datenhaltung.Table.CATALOG_HZ,
                            "FGNR IN(" + dtStation.Rows[j]["FG_ID_I"].ToString() + ")", "FGTXT", "",
                            null).Rows.Count > 0)
                            horizonNode.ForeColor = Color.Black;
                        else
                            horizonNode.ForeColor = Color.Red;

                        // A red station without FG_NAME turns black once it has at least one
                        // horizon child.
                        if (strActSurfaceID == "")
                        {
                            stationNode.ForeColor = Color.Black;
                        }
                        int ind = stationNode.Nodes.Add(horizonNode);
                        disableNodeCheckbox(horizonNode);
                    }
                }
            }

            // Check states saved before the tree was cleared are applied to the rebuilt nodes.
            setNodesCheckState();
            getHorizonsOfStationRange(false, false, false, -1, -1, false);
            // The same single-empty-string list is passed in both cases; only the second argument
            // depends on isInitialTreeViewLoaded.
            if (isInitialTreeViewLoaded)
            {
                setCheckedHorizonItems(new List<string>() { "" }, false);
            }
            else
            {
                setCheckedHorizonItems(new List<string>() { "" }, true);
            }
            // REGULATION and JOIN_TABLE are taken out of ds after the tree is built, so the rows
            // appended above are dropped with the table.
            if (ds.Tables.Contains(BELVOLIO.Datenhaltung.Table.REGULATION))
                ds.Tables.Remove(BELVOLIO.Datenhaltung.Table.REGULATION);

            if (ds.Tables.Contains("JOIN_TABLE"))
                ds.Tables.Remove("JOIN_TABLE");

            // The search covers all levels and takes the first node whose Name equals the stored
            // path; if none matches, the selection is left unchanged.
            TreeNode[] foundNodes = tvQuerprofil.Nodes.Find(actSelectedTreeNodeName, true);
            if (foundNodes.Length != 0)
            {
                tvQuerprofil.SelectedNode = foundNodes[0];
            }

            // Node checkboxes are set up only when multi-construction is enabled.
            if (isMultiConstructionEnabled)
            {
                setNodesCheckBoxes();
            }

            // The wait cursor set at the start is reset only at this point, after every step above
            // has finished.
            this.Cursor = Cursors.Default;
        }
    }
}
