/*
 * Refreshes the cross-section window's position and surface controls from the current axis,
 * position and tree selection. Each update method filters a data table by the selected ID and
 * picks an enable pattern from its row count. It suspends the currency manager's binding and
 * applies the pattern through the string-driven enabler. It then rebuilds the combo boxes and
 * resumes binding. The surface update also reloads both station lists, collects the axis's
 * distinct horizon names into every horizon combo box and redraws the graphics. The tree-node
 * reader only updates the selected horizon and station IDs when a horizon node is selected.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System;
using DevExpress.Utils;
using BELVOLIO.Fachkonzept;
using BELVOLIO.Datenhaltung;
using System.Resources;
using DevExpress.XtraBars;
using DevExpress.XtraWaitForm;
using DevExpress.XtraEditors;
using DataExport;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Fenster f. Querprofil-Visualisierung.
    /// </summary>
    public partial class easyQP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Aktiviert bzw. deaktiviert die Steuerelemente der Positionen anhand der übergebenen
        /// Zeichenketten ('1' = aktiv, '0' = inaktiv, '|' = Trenner).
        /// </summary>
        private void enableControlsPosition(string enableStringPosToolStrip, string enableStringPos,
            ref ToolStripItem[] posControlArrayToolStrip,
            ref Control[] posControlArraySimple)
        {
            // Index i is both the character position and the control index, and removing a
            // separator while stepping i back keeps the two aligned. In "100000010|12" the '|'
            // goes away, '1' lands on item 9 and '2' on item 10. Characters other than '1' and '0'
            // (such as '2' or 'k') use up an index but leave that control as it is.
            for (int i = 0; i < enableStringPosToolStrip.Length; i++)
            {
                char c = enableStringPosToolStrip[i];
                if (c == '|') //Verhinderung, dass Abstände als Buchstaben werden
                {
                    // Strings are immutable, so Remove returns a shortened copy that replaces the
                    // local parameter, and the loop bound shrinks with it.
                    enableStringPosToolStrip = enableStringPosToolStrip.Remove(i, 1);
                    i--;
                }
                else if (c == '1') posControlArrayToolStrip[i].Enabled = true;
                else if (c == '0') posControlArrayToolStrip[i].Enabled = false;
            }

            // Same scheme for the simple controls: with "k000", control 0 is left unchanged and
            // controls 1 to 3 are disabled.
            for (int i = 0; i < enableStringPos.Length; i++)
            {
                char c = enableStringPos[i];
                if (c == '|') //Verhinderung, dass Abstände als Buchstaben werden
                {
                    enableStringPos = enableStringPos.Remove(i, 1);
                    i--;
                }
                else if (c == '1') posControlArraySimple[i].Enabled = true;
                else if (c == '0') posControlArraySimple[i].Enabled = false;

            }
        }



        /// <summary>
        /// Methode baut die HO&HU&HR&HL-Comboboxen neu auf.
        /// </summary>
        public void updateSurfaceSettings()
        {
            // The mode comes from the first row of the user configuration table. "Advanced"
            // selects the advanced surface table and control arrays, and any other value selects
            // the simple ones.
            if (CfgDataSet.Tables["Fahrdraht.config.userconfig"].Rows[0]["FDCreateOption"].ToString() == "Advanced")
            {
                // With no position selected, the surface table is not refiltered, the enable state
                // is not touched and binding is not suspended.
                if (actSelectedPosID != "")
                {
                    createFilteredSortedDataTableSurf("dataTableFlächeAdvanced", "Flaeche", "PositionID='" + actSelectedPosID + "'", "", "", null);
                    // An empty surface list enables only the toolstrip items whose pattern
                    // character is '1' (items 0 and 7, then 9). At least one surface also enables
                    // items 1 to 6.
                    if (dataTableFlächeAdvanced.Rows.Count == 0)
                        enableControlsFDAdvanced("100000010|12", "k000000|000000|0", ref fdControlArrayToolStrip, ref fdControlArrayAdvanced);
                    else if (dataTableFlächeAdvanced.Rows.Count == 1)
                        enableControlsFDAdvanced("111111110|12", "k000000|000000|0", ref fdControlArrayToolStrip, ref fdControlArrayAdvanced);
                    else
                        enableControlsFDAdvanced("111111110|12", "k000000|000000|0", ref fdControlArrayToolStrip, ref fdControlArrayAdvanced);
                    // Binding stays suspended while the combo boxes below are cleared and
                    // refilled, and is resumed near the end of this method.
                    myFDCurrencyManagerAdvanced.SuspendBinding();
                }
            }
            else
            {
                if (actSelectedPosID != "")
                {
                    createFilteredSortedDataTableSurf("dataTableFlächeSimple", "Flaeche", "PositionID='" + actSelectedPosID + "'", "", "", null);
                    if (dataTableFlächeSimple.Rows.Count == 0)
                        enableControlsFDSimple("100000010|12", "k000|00", ref fdControlArrayToolStrip, ref fdControlArraySimple);
                    else if (dataTableFlächeSimple.Rows.Count == 1)
                        enableControlsFDSimple("111111110|12", "k000|00", ref fdControlArrayToolStrip, ref fdControlArraySimple);
                    else
                        enableControlsFDSimple("111111110|12", "k000|00", ref fdControlArrayToolStrip, ref fdControlArraySimple);
                    myFDCurrencyManagerSimple.SuspendBinding();
                }
            }

            // The From and To lists get separate tables. Two combo boxes bound to the same
            // DataTable share one CurrencyManager through the form's BindingContext, so picking a
            // station in one would move the other.
            firstFDStationTable = createFilteredSortedDataTable("Station", "Achse='" + ActSelectedAxisID + "'", "PkAchse", "", null);
            if (firstFDStationTable.Rows.Count == 0)
                textBoxFDMessage.Text = "Die Station ist in der Stationsliste leer.";
            comboBoxFDVonStation.DataSource = firstFDStationTable;
            comboBoxFDVonStation.DisplayMember = "PkAchse";
            comboBoxFDVonStation.ValueMember = "PkAchse";
            // An empty station table gives a blank text, and otherwise the text starts at the
            // first row's PkAchse in the table's sort order.
            if (firstFDStationTable.Rows.Count == 0)
                comboBoxFDVonStation.Text = "";
            else
                comboBoxFDVonStation.Text = firstFDStationTable.Rows[0]["PkAchse"].ToString();

            secondFDStationTable = createFilteredSortedDataTable("Station", "Achse='" + ActSelectedAxisID + "'", "PkAchse", "", null);
            comboBoxFDBisStation.DataSource = secondFDStationTable;
            comboBoxFDBisStation.DisplayMember = "PkAchse";
            comboBoxFDBisStation.ValueMember = "PkAchse";
            if (secondFDStationTable.Rows.Count == 0)
                comboBoxFDBisStation.Text = "";
            else
                comboBoxFDBisStation.Text = secondFDStationTable.Rows[0]["PkAchse"].ToString();

            // The horizons of the current axis are reduced to distinct Bezeichnung values. The
            // loop below reads the result from ds under "DistinctSurfaceHorizons".
            DataTable horizonTable = tabV.getHorizonsOfCurrentAxis(actSelectedAxisID);
            AchsManager.DistinctHelper dk = new AchsManager.DistinctHelper(ref ds);
            DataTable distinctTable = dk.SelectDistinct("DistinctSurfaceHorizons", horizonTable, "Bezeichnung");

            comboBoxFDHO1Advanced.Items.Clear();
            comboBoxFDHO1Advanced.Items.Add(""); // leere String-Auswahl als erste Option

            // "hartG" is a fixed choice that comes right after the blank entry, ahead of the
            // axis's horizon names.
            comboBoxFDHO1Advanced.Items.Add("hartG");

            comboBoxFDHO2Advanced.Items.Clear();
            comboBoxFDHO2Advanced.Items.Add(""); // leere String-Auswahl als erste Option

            comboBoxFDHU1Advanced.Items.Clear();
            comboBoxFDHU1Advanced.Items.Add(""); // leere String-Auswahl als erste Option

            comboBoxFDHU2Advanced.Items.Clear();
            comboBoxFDHU2Advanced.Items.Add(""); // leere String-Auswahl als erste Option

            comboBoxFDHLAdvanced.Items.Clear();
            comboBoxFDHLAdvanced.Items.Add("");

            comboBoxFDHRAdvanced.Items.Clear();
            comboBoxFDHRAdvanced.Items.Add(""); // leere String-Auswahl als erste Option


            comboBoxFDHOSimple.Items.Clear();
            comboBoxFDHOSimple.Items.Add(""); // leere String-Auswahl als erste Option
            comboBoxFDHOSimple.Items.Add("hartG");
            comboBoxFDHOSimple.Items.Add("");

            comboBoxFDHUSimple.Items.Clear();
            comboBoxFDHUSimple.Items.Add(""); // leere String-Auswahl als erste Option

            comboBoxFDHLSimple.Items.Clear();
            comboBoxFDHLSimple.Items.Add(""); // leere String-Auswahl als erste Option

            comboBoxFDHRSimple.Items.Clear();
            comboBoxFDHRSimple.Items.Add(""); // leere String-Auswahl als erste Option

            // Every horizon name goes into all ten horizon combo boxes, advanced and simple alike,
            // whichever mode is active.
            for (int i = 0; i < ds.Tables["DistinctSurfaceHorizons"].Rows.Count; i++)
            {
                comboBoxFDHO1Advanced.Items.Add(ds.Tables["DistinctSurfaceHorizons"].Rows[i]["Bezeichnung"].ToString());
                comboBoxFDHO2Advanced.Items.Add(ds.Tables["DistinctSurfaceHorizons"].Rows[i]["Bezeichnung"].ToString());
                comboBoxFDHU1Advanced.Items.Add(ds.Tables["DistinctSurfaceHorizons"].Rows[i]["Bezeichnung"].ToString());
                comboBoxFDHU2Advanced.Items.Add(ds.Tables["DistinctSurfaceHorizons"].Rows[i]["Bezeichnung"].ToString());
                comboBoxFDHLAdvanced.Items.Add(ds.Tables["DistinctSurfaceHorizons"].Rows[i]["Bezeichnung"].ToString());
                comboBoxFDHRAdvanced.Items.Add(ds.Tables["DistinctSurfaceHorizons"].Rows[i]["Bezeichnung"].ToString());

                comboBoxFDHOSimple.Items.Add(ds.Tables["DistinctSurfaceHorizons"].Rows[i]["Bezeichnung"].ToString());
                comboBoxFDHUSimple.Items.Add(ds.Tables["DistinctSurfaceHorizons"].Rows[i]["Bezeichnung"].ToString());
                comboBoxFDHLSimple.Items.Add(ds.Tables["DistinctSurfaceHorizons"].Rows[i]["Bezeichnung"].ToString());
                comboBoxFDHRSimple.Items.Add(ds.Tables["DistinctSurfaceHorizons"].Rows[i]["Bezeichnung"].ToString());
            }

            // The distinct table is removed from ds once the boxes are filled, so it does not stay
            // in the shared data set until the next call.
            ds.Tables.Remove("DistinctSurfaceHorizons");
            

            // Binding is resumed through the manager chosen by FDCREATEOPTION.
            if (FDCREATEOPTION == "Advanced")
                myFDCurrencyManagerAdvanced.ResumeBinding();
            else
                myFDCurrencyManagerSimple.ResumeBinding();

            // The From station text is stored in currentFBStation before the graphics are checked
            // and drawn.
            currentFBStation = comboBoxFDVonStation.Text.ToString();
            checkAndDrawGraphicsFD(true);
        }


        /// <summary>
        /// Neuaufbau der Comboboxen der Positionen.
        /// </summary>
        public void updatePosSettings()
        {
            if (actSelectedAxisID != "")
            {
                // Positions of the selected axis are loaded sorted by NearID. The row count then
                // picks the toolstrip pattern, and the simple controls always get "k000".
                createFilteredSortedDataTableSurf("dataTablePositionen", "Position", "Achse='" + actSelectedAxisID + "'", "NearID", "", null);
                if (dataTablePositionen.Rows.Count == 0)
                    enableControlsPosition("100000010|12", "k000", ref posControlArrayToolStrip, ref posControlArray);
                else if (dataTablePositionen.Rows.Count == 1)
                    enableControlsPosition("111111110|12", "k000", ref posControlArrayToolStrip, ref posControlArray);
                else
                {
                    // Reading the first cell of dgPositionen can throw, for example when the grid
                    // has no such row yet. Any exception falls back to the same full enable
                    // pattern.
                    try
                    {
                        if (dgPositionen["PositionTypeAbbreviation", 0].Value.ToString() == "Tr")
                            enableControlsPosition("111111110|12", "k000", ref posControlArrayToolStrip, ref posControlArray);
                        else
                            enableControlsPosition("111111110|12", "k000", ref posControlArrayToolStrip, ref posControlArray);
                    }
                    catch (System.Exception)
                    {
                        enableControlsPosition("111111110|12", "k000", ref posControlArrayToolStrip, ref posControlArray);
                    }
                }
                // Binding is suspended only when an axis is selected, but it is resumed below in
                // every case.
                myPosCurrencyManager.SuspendBinding();
            }
            // The meaning list is rebuilt even with no axis selected: a blank first entry, then
            // the values from retrievePositionMeanings in their list order.
            comboBoxPosMeaning.Items.Clear();
            comboBoxPosMeaning.Items.Add(""); // leere String-Auswahl als erste Option
            ArrayList posMeaningArraylist = retrievePositionMeanings();
            for (int i = 0; i < posMeaningArraylist.Count; i++)
            {
                comboBoxPosMeaning.Items.Add(posMeaningArraylist[i].ToString());
            }
            myPosCurrencyManager.ResumeBinding();
        }

        /// <summary>
        /// Aktuelle Infoknoten des Baumes werden geholt.
        /// </summary>
        public void getActualTreeViewNodes()
        {
            // Only a node of type "Horizont" updates the IDs. For any other node both selected IDs
            // keep their earlier values.
            if (getNodeType(tvQuerprofil.SelectedNode) == "Horizont")
            {
                actSelectedHorizonID = getNodeVal(tvQuerprofil.SelectedNode);
                // A horizon node's parent is taken as its station, so the station ID comes from
                // the parent node's value.
                actSelectedStationID = getNodeVal(tvQuerprofil.SelectedNode.Parent);
            }
        }
    }




}
