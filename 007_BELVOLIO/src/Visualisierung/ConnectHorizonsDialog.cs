/*
 * Lets the user join two existing horizons of a station into a new target horizon and writes it
 * into the project data held by main. The constructor fills the first list with the selected
 * station's horizons. Choosing a first horizon fills the second list, and choosing the second
 * fills the target list with the free IDs 10 to 89. OK works either on main.ActSelectedStationID
 * or, when hasMultiConstruction is true, on every checked station in turn. For each station it
 * builds a point list, either by chaining the two horizons end to end or from main.MB intersection
 * points. It then stores that list as a new horizon, adds a tree node, saves the XML file, redraws
 * and closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using SurfaceTool;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// Dialog derived from CConstruction. The members main, errorList, hasMultiConstruction,
    /// isMultiConstructionCancelled, setControlByCheckList and dsConst are used here without being
    /// declared in this class, so they come from that base.
    /// </summary>
    public class ConnectHorizonsDialog : CConstruction
    {
        private System.ComponentModel.IContainer components;
        private ComboBox comboBoxFirstHorizont;
        private ComboBox comboBoxSecondHorizont;
        private ComboBox comboBoxZielhorizont;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button buttonOK;
        private Button buttonAbbruch;
        private GroupBox groupBoxCRelKonstruktion;
        private Label lConnectHorizonKonstruktion;
        private GroupBox groupBoxCRelKoordinaten;
        private Label lCRelY;
        private Label lCRelX;
        private StatusStrip statusStripConnectHorizons;
        private ToolStripStatusLabel toolStripStatusLabelConnectHorizons;
        private HelpProvider helpProviderConnectHorizons;
        /// <summary>
        /// Entries exactly as shown in the first list: a two-character horizon ID, optionally
        /// followed by the import file suffix. The second list is copied from it without the first
        /// choice.
        /// </summary>
        private ArrayList availableHorizonArrayList = new ArrayList();
        /// <summary>
        /// Station ID captured before the multi-station loop and written back to
        /// main.ActSelectedStationID after it, on success and in the catch.
        /// </summary>
        private string actSelectedStationID = "";
        /// <summary>
        /// When checked, OK takes the target points from main.MB.retrieveInterSectPointsHorizons
        /// instead of chaining the two source horizons.
        /// </summary>
        private CheckBox checkBoxUseCutPoints;

        /// <summary>
        /// InitializeComponent must run first so the lists exist, and main must be set before the
        /// location, the check call or the data lookups read it.
        /// </summary>
        public ConnectHorizonsDialog(easyQP mainForm)
        {
            InitializeComponent();
            main = mainForm;
            Location = main.constructionDialogLocationPoint;
            easyQP.FormatForWinXP(this);
            callCheckMethod();
            // Gives one Haupt row per horizon of the selected station; here the station ID is
            // quoted as text in the filter.
            DataTable tempDataTable = main.createFilteredSortedDataTable("Haupt", "ID = '" + main.ActSelectedStationID.ToString() + "'", "ID", "", null);
            for (int i = 0; i < tempDataTable.Rows.Count; i++)
            {
                availableHorizonArrayList.Add(tempDataTable.Rows[i]["horizontID"].ToString());
            }
            string text = "";
            for (int i = 0; i < availableHorizonArrayList.Count; i++)
            {
                // Only the first Geometrieelemente row of a horizon supplies the file name. With
                // no row the entry stays the bare ID, e.g. "12" instead of "12 aus name".
                DataTable tempGSDataTable = main.createFilteredSortedDataTable("Geometrieelemente", "horizontID = '" + availableHorizonArrayList[i].ToString() + "'", "", "", null);
                if (tempGSDataTable.Rows.Count > 0)
                {
                    text = " aus " + tempGSDataTable.Rows[0]["ImportDateiname"].ToString();
                }
                else
                {
                    text = "";
                }
                // Overwrites the entry in place, so every later use of a list text takes its first
                // two characters to get the ID back.
                availableHorizonArrayList[i] = availableHorizonArrayList[i].ToString() + text;
            }
            for (int i = 0; i < availableHorizonArrayList.Count; i++)
            {
                comboBoxFirstHorizont.Items.Add(availableHorizonArrayList[i].ToString());
            }
            // Only the first list is usable at this point; the other two are enabled by the
            // selection handlers.
            this.comboBoxFirstHorizont.Enabled = true;
        }

        #region EinLogik
        
        /// <summary>
        /// Passes the construction label and a null second argument to the inherited
        /// setControlByCheckList.
        /// </summary>
        public void callCheckMethod() {
            setControlByCheckList(lConnectHorizonKonstruktion, null);
        }

        /// <summary>
        /// Nothing happens unless all three lists have a selection. Save, checking the target
        /// horizon in main, redraw and close follow both branches, except where a branch returns
        /// early.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            if (comboBoxFirstHorizont.Text != "")
            {
                if (comboBoxSecondHorizont.Text != "" && comboBoxZielhorizont.Text != "")
                {
                    // If the multi run was cancelled, nothing is constructed, but the save, redraw
                    // and close below still run.
                    if (hasMultiConstruction())
                    {
                        if (!isMultiConstructionCancelled)
                        {
                            actSelectedStationID = main.ActSelectedStationID.ToString();
                            main.disableControlsForExecution();

                            // Flat list of pairs: an even index holds the station name, possibly
                            // followed by a comma and more text, and the next index holds its
                            // station ID. This is why the loops step by two and the progress
                            // maximum is Count / 2.
                            ArrayList stationsI = main.getCheckedStationsTreeView();
                            // Each failed station adds six entries: name, ID, horizon text, two
                            // empty fields and a message. initializeConstructionErrorDialog
                            // receives this layout.
                            errorList = new ArrayList();
                            main.isMultiConstructionActive = true;
                            ProgressDialog pd = new ProgressDialog();
                            pd.initializeProgressValues(0, stationsI.Count / 2, 1, ProgressBarStyle.Blocks);
                            pd.setHeaderText("Zielhorizonte konstruieren...");
                            pd.setMessageText("");
                            pd.setCounter(true, 0, 0);
                            pd.Show();
                            try
                            {
                                bool clockWise = false;
                                DataTable ht1DT = new DataTable();
                                DataTable ht2DT = new DataTable();
                                DataTable punktDatensatzDT = new DataTable();
                                DataTable associatedConnectPointsDT = new DataTable();
                                DataTable firstHorizonDT = new DataTable();
                                DataTable secondHorizonDT = new DataTable();
                                List<namedGeopoint> pointList = new List<namedGeopoint>();

                                // The first pass only checks. Any checked station that already has
                                // the target horizon is listed, and that stops the whole run
                                // before anything is written.
                                string pointMeaningList = "Folgende Stationen liegen nicht auf den gewählten Horizonten:\n";
                                bool paramError = false;

                                for(int i = 0; i < stationsI.Count; i+=2) {
                                    string stationName = "";
                                    // The name is everything before the last comma, e.g. "12,A,B"
                                    // gives "12,A". Text without a comma is used whole.
                                    int commaPosition = stationsI[i].ToString().LastIndexOf(",");
                                    if (commaPosition != -1) {
                                        stationName = stationsI[i].ToString().Substring(0, commaPosition);
                                    }
                                    else {
                                        stationName = stationsI[i].ToString();
                                    }
                                    string actStationID = stationsI[i + 1].ToString();
                                    // The target ID is the first two characters of the target list
                                    // text.
                                    DataTable tempTargetHorizonExistsDT = main.createFilteredSortedDataTable("Haupt", "ID = " + actStationID + " AND horizontID = '" + comboBoxZielhorizont.Text.Substring(0, 2) + "'", "ID", "", null);
                                    if (tempTargetHorizonExistsDT.Rows.Count > 0) {
                                        pointMeaningList += stationName + ",\n";
                                        paramError = true;
                                    }
                                }
                                // Returning here leaves the data unchanged and re-enables main's
                                // controls; the dialog stays open.
                                if (paramError) {
                                    DialogResult result = MessageBox.Show(pointMeaningList, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    pd.Close();
                                    pd.Dispose();
                                    main.enableControlsForExecution();
                                    return;
                                }
                                for (int i = 0; i < stationsI.Count; i += 2)
                                {
                                    // Reset for each station so the points and direction of one
                                    // station cannot carry into the next.
                                    pointList = new List<namedGeopoint>();

                                    clockWise = false;

                                    string stationName = "";
                                    int commaPosition = stationsI[i].ToString().LastIndexOf(",");
                                    if (commaPosition != -1) {
                                        // Parsing as double and formatting with {0} normalises the
                                        // name, e.g. "0120" becomes "120". A non-numeric name
                                        // throws and ends in the catch below.
                                        stationName = string.Format("{0}", double.Parse(stationsI[i].ToString().Substring(0, commaPosition)));
                                    }
                                    else {
                                        stationName = string.Format("{0}", double.Parse(stationsI[i].ToString()));
                                    }

                                    string actStationID = stationsI[i + 1].ToString();

                                    pd.performStep("Horizontschnittpunkte an Station " + stationName + "+00.00"+ " berechnen...");
                                    // Shows the pair index, e.g. the third station (i = 4) shows 2
                                    // of Count / 2.
                                    pd.setCounter(false, i / 2, stationsI.Count / 2);

                                    // Each source horizon is looked up at the current station by
                                    // the first two characters of its list text.
                                    ht1DT = main.createFilteredSortedDataTable("Haupt", "ID = " + actStationID + " AND horizontID = '" + comboBoxFirstHorizont.Text.Substring(0, 2) + "'", "ID", "", null);
                                    ht2DT = main.createFilteredSortedDataTable("Haupt", "ID = " + actStationID + " AND horizontID = '" + comboBoxSecondHorizont.Text.Substring(0, 2) + "'", "ID", "", null);

                                    // A station missing either source horizon, or whose horizons
                                    // have no points, gets an error entry and is skipped while the
                                    // loop continues.
                                    if (ht1DT.Rows.Count == 0)
                                    {
                                        errorList.Add(stationName);
                                        errorList.Add(actStationID);
                                        errorList.Add(comboBoxFirstHorizont.Text);
                                        errorList.Add("");
                                        errorList.Add("");
                                        errorList.Add("Horizont nicht vorhanden!");
                                    }
                                    else if (ht2DT.Rows.Count == 0)
                                    {
                                        errorList.Add(stationName);
                                        errorList.Add(actStationID);
                                        errorList.Add(comboBoxSecondHorizont.Text);
                                        errorList.Add("");
                                        errorList.Add("");
                                        errorList.Add("Horizont nicht vorhanden!");
                                    }
                                    else
                                    {
                                        // Point rows of each horizon in the order the table
                                        // returns them. The checks below treat the first and last
                                        // rows as the horizon's ends.
                                        firstHorizonDT = main.createFilteredSortedDataTable("Punkte", "datasetID = '" + ht1DT.Rows[0]["datasetID"].ToString() + "'", "", "", null);
                                        secondHorizonDT = main.createFilteredSortedDataTable("Punkte", "datasetID = '" + ht2DT.Rows[0]["datasetID"].ToString() + "'", "", "", null);

                                        if (firstHorizonDT.Rows.Count == 0)
                                        {
                                            errorList.Add(stationName);
                                            errorList.Add(actStationID);
                                            errorList.Add(comboBoxFirstHorizont.Text);
                                            errorList.Add("");
                                            errorList.Add("");
                                            errorList.Add("Keine Punkte auf Horizont vorhanden!");
                                        }
                                        else if (secondHorizonDT.Rows.Count == 0)
                                        {
                                            errorList.Add(stationName);
                                            errorList.Add(actStationID);
                                            errorList.Add(comboBoxSecondHorizont.Text);
                                            errorList.Add("");
                                            errorList.Add("");
                                            errorList.Add("Keine Punkte auf Horizont vorhanden!");
                                        }
                                        else
                                        {
                                            if (!checkBoxUseCutPoints.Checked)
                                            {
                                                // Compares end distances to decide which horizon
                                                // leads. Example: horizon 1 spans distance 5 to 10
                                                // and horizon 2 spans 0 to 4. Since 5 > 4, horizon
                                                // 2's points come first, then horizon 1's.
                                                if (double.Parse(firstHorizonDT.Rows[0]["distance"].ToString()) > double.Parse(secondHorizonDT.Rows[secondHorizonDT.Rows.Count - 1]["distance"].ToString()))
                                                {
                                                    //horizon 1 > horizon 2
                                                    //target horizon = horizon 1 
                                                    punktDatensatzDT = secondHorizonDT;
                                                    associatedConnectPointsDT = firstHorizonDT;
                                                }
                                                else if (double.Parse(firstHorizonDT.Rows[0]["distance"].ToString()) == double.Parse(secondHorizonDT.Rows[secondHorizonDT.Rows.Count - 1]["distance"].ToString())
                                                    && double.Parse(firstHorizonDT.Rows[0]["z"].ToString()) == double.Parse(secondHorizonDT.Rows[secondHorizonDT.Rows.Count - 1]["z"].ToString())) //ES GILT: STARTPUNKT VON HORIZONT 1 == ENDPUNKT VON HORIZONT2
                                                {
                                                    // Horizon 1 starts exactly where horizon 2 ends
                                                    // (same distance and z). Horizon 2 still leads, and
                                                    // clockWise marks the shared point so it is written
                                                    // only once.
                                                    punktDatensatzDT = secondHorizonDT;
                                                    associatedConnectPointsDT = firstHorizonDT;
                                                    clockWise = true;
                                                }
                                                else if (double.Parse(firstHorizonDT.Rows[firstHorizonDT.Rows.Count - 1]["distance"].ToString()) < double.Parse(secondHorizonDT.Rows[0]["distance"].ToString()))
                                                {
                                                    //horizon 1 < horizon 2
                                                    //target horizon = horizon 2
                                                    punktDatensatzDT = firstHorizonDT;
                                                    // Mirror case: horizon 1 ends before horizon 2
                                                    // starts, so horizon 1 leads.
                                                    associatedConnectPointsDT = secondHorizonDT;
                                                }
                                                else if (double.Parse(firstHorizonDT.Rows[firstHorizonDT.Rows.Count - 1]["distance"].ToString()) == double.Parse(secondHorizonDT.Rows[0]["distance"].ToString())
                                                    && double.Parse(firstHorizonDT.Rows[firstHorizonDT.Rows.Count - 1]["z"].ToString()) == double.Parse(secondHorizonDT.Rows[0]["z"].ToString())) //ES GILT: ENDPUNKT VON HORIZONT 1 == STARTPUNKT VON HORIZONT2)
                                                {
                                                    // Horizon 1 ends exactly where horizon 2 starts; the
                                                    // shared point is flagged again to drop the
                                                    // duplicate.
                                                    punktDatensatzDT = firstHorizonDT;
                                                    associatedConnectPointsDT = secondHorizonDT;
                                                    clockWise = true;
                                                }
                                                else
                                                {
                                                    // Overlapping horizons without a shared end point
                                                    // cannot be chained, so the station is logged and
                                                    // skipped.
                                                    errorList.Add(stationName);
                                                    errorList.Add(actStationID);
                                                    errorList.Add(comboBoxFirstHorizont.Text + " -> KEINE ÜBEREINSTIMMUNG " + comboBoxSecondHorizont.Text);
                                                    errorList.Add("");
                                                    errorList.Add("");
                                                    errorList.Add("Schnittpunktberechnung abgebrochen: Y-Starthöhe != Y-Endhöhe, Verbindungshorizont muss im Verlauf überprüft werden!");
                                                    continue;
                                                }
                                                //Horizontpunktwerte übertragen
                                                for (int j = 0; j < punktDatensatzDT.Rows.Count; j++)
                                                {
                                                    // With clockWise set, the last point of the leading
                                                    // horizon is skipped because the following horizon
                                                    // starts with it. Example: leading (0,1),(4,2) and
                                                    // following (4,2),(8,3) give (0,1),(4,2),(8,3).
                                                    if (!clockWise || j != (punktDatensatzDT.Rows.Count - 1))
                                                        pointList.Add(new namedGeopoint("", double.Parse(punktDatensatzDT.Rows[j]["distance"].ToString()), double.Parse(punktDatensatzDT.Rows[j]["z"].ToString()), punktDatensatzDT.Rows[j]["bedeutungsNummer"].ToString()));
                                                }
                                                for (int j = 0; j < associatedConnectPointsDT.Rows.Count; j++)
                                                {
                                                    pointList.Add(new namedGeopoint("", double.Parse(associatedConnectPointsDT.Rows[j]["distance"].ToString()), double.Parse(associatedConnectPointsDT.Rows[j]["z"].ToString()), associatedConnectPointsDT.Rows[j]["bedeutungsNummer"].ToString()));
                                                }
                                            }
                                            else //cutPoints
                                            {
                                                // Intersection mode skips the ordering checks and
                                                // takes the list exactly as returned.
                                                pointList = main.MB.retrieveInterSectPointsHorizons(firstHorizonDT, secondHorizonDT);
                                            }
                                            // Creates the target horizon record at this station,
                                            // then fills it with the point list under the returned
                                            // ID.
                                            string newHorizonID = main.TabV.insertHorizonToDataSet(comboBoxZielhorizont.Text, actStationID);
                                            main.TabV.insertPointsToNewHorizonDataset(newHorizonID, pointList);
                                            main.renameEmptyPointMeanings(actStationID, comboBoxZielhorizont.Text, new string[0]);

                                            //Konstruktionsschritt in Tabelle aufnehmen
                                            TreeNode tnNew = main.addNodeToTreeView(main.ActSelectedAxisName + ", " + stationName, new string[] { main.ActSelectedAxisName, stationName, comboBoxZielhorizont.Text, newHorizonID }, "Haupt");
                                            tnNew.ForeColor = System.Drawing.Color.Black;
                                        }
                                    }
                                }
                                // Collected errors are shown once, after all stations have been
                                // processed.
                                if (errorList.Count > 0)
                                {
                                    main.initializeConstructionErrorDialog(errorList);
                                }
                                main.enableControlsForExecution();
                                pd.Close();
                                pd.Dispose();
                                // Puts back the station ID captured before the loop.
                                main.ActSelectedStationID = actSelectedStationID;
                            }
                            catch (Exception err)
                            {
                                // Any exception, e.g. from parsing a name or coordinate, closes
                                // the progress dialog, re-enables controls, restores the station
                                // and returns without saving or closing. Stations written before
                                // the exception stay in the data.
                                pd.Close();
                                pd.Dispose();
                                main.enableControlsForExecution();
                                main.ActSelectedStationID = actSelectedStationID;
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("Fehler bei der Konstruktion:\n\n" + err.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Single station: both source horizons and their points are read at
                        // main.ActSelectedStationID before any check runs.
                        List<namedGeopoint> pointList = new List<namedGeopoint>();
                        bool clockWise = false;
                        DataTable ht1DT = main.createFilteredSortedDataTable("Haupt", "ID = " + main.ActSelectedStationID + " AND horizontID = '" + comboBoxFirstHorizont.Text.Substring(0,2) + "'", "ID", "", null);
                        DataTable ht2DT = main.createFilteredSortedDataTable("Haupt", "ID = " + main.ActSelectedStationID + " AND horizontID = '" + comboBoxSecondHorizont.Text.Substring(0,2) + "'", "ID", "", null);
                        DataTable firstHorizonDT = main.createFilteredSortedDataTable("Punkte", "datasetID = '" + ht1DT.Rows[0]["datasetID"].ToString() + "'", "", "", null);
                        DataTable secondHorizonDT = main.createFilteredSortedDataTable("Punkte", "datasetID = '" + ht2DT.Rows[0]["datasetID"].ToString() + "'", "", "", null);

                        // If the target horizon already exists at the station, nothing is built,
                        // and control falls through to save, redraw and close.
                        if (main.createFilteredSortedDataTable("Haupt", "ID = " + main.ActSelectedStationID + " AND horizontID = '" + comboBoxZielhorizont.Text.Substring(0,2) + "'", "ID", "", null).Rows.Count <= 0)
                        {
                            if (firstHorizonDT.Rows.Count == 0 || secondHorizonDT.Rows.Count == 0)
                            {
                                // Returns with the dialog open if either source horizon has no
                                // points.
                                DialogResult result = MessageBox.Show("Horizont(e) nicht vorhanden!");
                                return;
                            }
                            //Prüfe welche Horizont der Zielhorizont ist.
                            if(!checkBoxUseCutPoints.Checked)
                            {
                                DataTable punktDatensatzDT;
                                DataTable associatedConnectPointsDT;
                                // Same ordering rules as in the multi-station loop, including the
                                // shared-point case. Here a mismatch shows a warning and returns
                                // with the dialog still open.
                                if (double.Parse(firstHorizonDT.Rows[0]["distance"].ToString()) > double.Parse(secondHorizonDT.Rows[secondHorizonDT.Rows.Count-1]["distance"].ToString()))//horizon 1 >horizon 2
                                {
                                    //target horizon = horizon 1 
                                    punktDatensatzDT = secondHorizonDT;
                                    associatedConnectPointsDT = firstHorizonDT;
                                }
                                else if (double.Parse(firstHorizonDT.Rows[0]["distance"].ToString()) == double.Parse(secondHorizonDT.Rows[secondHorizonDT.Rows.Count - 1]["distance"].ToString())
                                    && double.Parse(firstHorizonDT.Rows[0]["z"].ToString()) == double.Parse(secondHorizonDT.Rows[secondHorizonDT.Rows.Count - 1]["z"].ToString())) //ES GILT: STARTPUNKT VON HORIZONT 1 == ENDPUNKT VON HORIZONT2
                                {
                                    punktDatensatzDT = secondHorizonDT;
                                    associatedConnectPointsDT = firstHorizonDT;
                                    clockWise = true;
                                }
                                else if (double.Parse(firstHorizonDT.Rows[firstHorizonDT.Rows.Count - 1]["distance"].ToString()) < double.Parse(secondHorizonDT.Rows[0]["distance"].ToString()))
                                {//horizon 1 < horizon 2
                                    //target horizon = horizon 2
                                    punktDatensatzDT = firstHorizonDT;
                                    associatedConnectPointsDT = secondHorizonDT;
                                }
                                else if (double.Parse(firstHorizonDT.Rows[firstHorizonDT.Rows.Count - 1]["distance"].ToString()) == double.Parse(secondHorizonDT.Rows[0]["distance"].ToString())
                                    && double.Parse(firstHorizonDT.Rows[firstHorizonDT.Rows.Count - 1]["z"].ToString()) == double.Parse(secondHorizonDT.Rows[0]["z"].ToString())) //ES GILT: ENDPUNKT VON HORIZONT 1 == STARTPUNKT VON HORIZONT2)
                                {
                                    punktDatensatzDT = firstHorizonDT;
                                    associatedConnectPointsDT = secondHorizonDT;
                                    clockWise = true;
                                }
                                else //CHeck auf andere Übereinstimmung
                                {
                                    DialogResult result = MessageBox.Show("Die Horizonte beginnen nicht am gleichen H/H-Koordinatenpunkt!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                                //Horizontpunktwerte übertragen
                                for (int i = 0; i < punktDatensatzDT.Rows.Count; i++)
                                {
                                    // Drops the leading horizon's last point when clockWise is
                                    // set, as in the loop above.
                                    if (!clockWise || i != (punktDatensatzDT.Rows.Count - 1))
                                        pointList.Add(new namedGeopoint("", double.Parse(punktDatensatzDT.Rows[i]["distance"].ToString()), double.Parse(punktDatensatzDT.Rows[i]["z"].ToString()), punktDatensatzDT.Rows[i]["bedeutungsNummer"].ToString()));
                                }
                                for (int i = 0; i < associatedConnectPointsDT.Rows.Count; i++)
                                {
                                    pointList.Add(new namedGeopoint("", double.Parse(associatedConnectPointsDT.Rows[i]["distance"].ToString()), double.Parse(associatedConnectPointsDT.Rows[i]["z"].ToString()), associatedConnectPointsDT.Rows[i]["bedeutungsNummer"].ToString()));
                                }
                            }
                            else //cutPoints
                            {
                                // Intersection mode for the single station; the ordering checks
                                // are skipped.
                                pointList = main.MB.retrieveInterSectPointsHorizons(firstHorizonDT, secondHorizonDT);
                            }
                            // Only this path sorts the final list, using
                            // namedGeopoint.CompareGeoPointXValues. The multi-station path stores
                            // its lists in built order.
                            pointList.Sort(namedGeopoint.CompareGeoPointXValues);
                            string newHorizonID = main.TabV.insertHorizonToDataSet(comboBoxZielhorizont.Text, main.ActSelectedStationID);
                            main.TabV.insertPointsToNewHorizonDataset(newHorizonID, pointList);
                            // Called after the points are stored, with the station, the target
                            // text and an empty array.
                            main.renameEmptyPointMeanings(main.ActSelectedStationID, comboBoxZielhorizont.Text, new string[0]);
                            //Konstruktionsschritt in Tabelle aufnehmen
                            TreeNode tnNew = main.addNodeToTreeView(main.ActSelectedAxisName + ", " + string.Format("{0}", double.Parse(main.ActSelectedStationName)), new string[] { main.ActSelectedAxisName, string.Format("{0}", double.Parse(main.ActSelectedStationName)), comboBoxZielhorizont.Text, newHorizonID }, "Haupt");
                            // Here the node is turned black only when at least one point was
                            // stored; the multi-station loop always sets it black.
                            if (pointList.Count > 0)
                            {
                                tnNew.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                    }
                    // A failed save only shows a message; the redraw and close below still run.
                    try
                    {
                        //Änderungen speichern
                        main.storeXMLFile();
                    }
                    catch (Exception err)
                    {
                        DialogResult result = MessageBox.Show("XML-Datei nicht gefunden\n\n" + err.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                    //Neuen Prismatischen Körper anzeigen
                    main.setCheckedHorizonItems(new List<string> { comboBoxZielhorizont.Text }, false);
                    // Redraws after the target horizon has been passed to setCheckedHorizonItems.
                    main.drawGraphics(main.ActSelectedHorizonID, false);
                    this.Cursor = Cursors.Default;
                    // Closes only after all steps above; the early returns skip this and keep the
                    // dialog open.
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Rebuilt on every change of the first choice. Only the exact entry chosen first is left
        /// out.
        /// </summary>
        private void comboBoxFirstHorizont_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxSecondHorizont.Items.Clear();
            for (int i = 0; i < availableHorizonArrayList.Count; i++)
            {
                if (availableHorizonArrayList[i].ToString() != comboBoxFirstHorizont.Text)
                {
                    comboBoxSecondHorizont.Items.Add(availableHorizonArrayList[i].ToString());
                }
            }
            // The second list becomes usable only once a first horizon is chosen.
            this.comboBoxSecondHorizont.Enabled = true;
        }

        /// <summary>
        /// Offers every ID from 10 to 89 that is neither source horizon. Whether it already exists
        /// at the station is checked only on OK.
        /// </summary>
        private void comboBoxSecondHorizont_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxZielhorizont.Items.Clear();
            // The upper bound is exclusive, so 89 is the last candidate. E.g. with sources 12 and
            // 15 the list holds 78 entries.
            for (int i = 10; i < 90; i++)
            {
                // Parses the first two characters of each source entry, so these must form an
                // integer.
                if (int.Parse(comboBoxFirstHorizont.Text.Substring(0, 2)) != i)
                {
                    if (int.Parse(comboBoxSecondHorizont.Text.Substring(0, 2)) != i)
                    {
                        DataTable tempGSDataTable;
                        String importFile;
                        // Same suffix rule as the constructor: the first Geometrieelemente row of
                        // the ID supplies the file name, or there is no suffix.
                        tempGSDataTable = main.createFilteredSortedDataTable("Geometrieelemente", "horizontID = '" + i + "'", "", "", null);
                        if (tempGSDataTable.Rows.Count > 0)
                        {
                            importFile = " aus " + tempGSDataTable.Rows[0]["ImportDateiname"].ToString();
                        }
                        else importFile = "";

                        // The entry starts with the number, so the OK handler's Substring(0, 2)
                        // reads it back.
                        comboBoxZielhorizont.Items.Add(i + importFile);
                    }
                }
            }

            this.comboBoxZielhorizont.Enabled = true;
        }

        #endregion EinLogik

        #region EinDesign

        /// <summary>
        /// Escape closes the dialog; Enter runs the same handler as the OK button.
        /// </summary>
        private void ConnectHorizonsDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

            if (e.KeyCode == Keys.Enter)
            {
                EventArgs ea = new EventArgs();
                // Passes the OK button as sender so the handler behaves as for a click.
                buttonOK_Click(this.buttonOK, ea);
            }
        }

        private void buttonAbbruch_Click(object sender, EventArgs e)
        {
            // Closes without changing any data.
            Close();
        }
        #endregion EinDesign

        #region Vom Windows-Formular-Designer generierter Code

        /// <summary>
        /// Die einzelnen verwendeten Resourcen freigeben
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, then lets the base
            // class release its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
	
        /// <summary>
        /// Designer layout. The second and target lists start disabled so the lists are filled in
        /// order, and all three use DropDownList so their text can only be an item this class
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxFirstHorizont = new System.Windows.Forms.ComboBox();
            this.comboBoxSecondHorizont = new System.Windows.Forms.ComboBox();
            this.comboBoxZielhorizont = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbbruch = new System.Windows.Forms.Button();
            this.groupBoxCRelKonstruktion = new System.Windows.Forms.GroupBox();
            this.lConnectHorizonKonstruktion = new System.Windows.Forms.Label();
            this.groupBoxCRelKoordinaten = new System.Windows.Forms.GroupBox();
            this.lCRelY = new System.Windows.Forms.Label();
            this.lCRelX = new System.Windows.Forms.Label();
            this.statusStripConnectHorizons = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelConnectHorizons = new System.Windows.Forms.ToolStripStatusLabel();
            this.helpProviderConnectHorizons = new System.Windows.Forms.HelpProvider();
            this.checkBoxUseCutPoints = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).BeginInit();
            this.groupBoxCRelKonstruktion.SuspendLayout();
            this.groupBoxCRelKoordinaten.SuspendLayout();
            this.statusStripConnectHorizons.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxFirstHorizont
            // 
            this.comboBoxFirstHorizont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFirstHorizont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxFirstHorizont.ForeColor = System.Drawing.Color.Black;
            this.comboBoxFirstHorizont.FormattingEnabled = true;
            this.helpProviderConnectHorizons.SetHelpString(this.comboBoxFirstHorizont, "Wählen Sie bitte hier den ersten zu verwendenden Horizont aus der nun bereits ges" +
        "ortierten Horizontliste aus!");
            this.comboBoxFirstHorizont.Location = new System.Drawing.Point(12, 93);
            this.comboBoxFirstHorizont.Name = "comboBoxFirstHorizont";
            this.helpProviderConnectHorizons.SetShowHelp(this.comboBoxFirstHorizont, true);
            this.comboBoxFirstHorizont.Size = new System.Drawing.Size(250, 21);
            this.comboBoxFirstHorizont.TabIndex = 6;
            this.comboBoxFirstHorizont.SelectedIndexChanged += new System.EventHandler(this.comboBoxFirstHorizont_SelectedIndexChanged);
            // 
            // comboBoxSecondHorizont
            // 
            this.comboBoxSecondHorizont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSecondHorizont.Enabled = false;
            this.comboBoxSecondHorizont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSecondHorizont.ForeColor = System.Drawing.Color.Black;
            this.comboBoxSecondHorizont.FormattingEnabled = true;
            this.helpProviderConnectHorizons.SetHelpString(this.comboBoxSecondHorizont, "Wählen Sie bitte hier den zweiten zu verwendenden Horizont aus. Die Horizonte sin" +
        "d absteigend nach ihrer Stapel-ID2 sortiert.");
            this.comboBoxSecondHorizont.Location = new System.Drawing.Point(12, 145);
            this.comboBoxSecondHorizont.Name = "comboBoxSecondHorizont";
            this.helpProviderConnectHorizons.SetShowHelp(this.comboBoxSecondHorizont, true);
            this.comboBoxSecondHorizont.Size = new System.Drawing.Size(250, 21);
            this.comboBoxSecondHorizont.TabIndex = 8;
            this.comboBoxSecondHorizont.SelectedIndexChanged += new System.EventHandler(this.comboBoxSecondHorizont_SelectedIndexChanged);
            // 
            // comboBoxZielhorizont
            // 
            this.comboBoxZielhorizont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZielhorizont.Enabled = false;
            this.comboBoxZielhorizont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxZielhorizont.ForeColor = System.Drawing.Color.Black;
            this.comboBoxZielhorizont.FormattingEnabled = true;
            this.helpProviderConnectHorizons.SetHelpString(this.comboBoxZielhorizont, "Wählen Sie bitte eine neue Ziel-ID2 für den Verbindungshorizont aus.");
            this.comboBoxZielhorizont.Location = new System.Drawing.Point(12, 200);
            this.comboBoxZielhorizont.Name = "comboBoxZielhorizont";
            this.helpProviderConnectHorizons.SetShowHelp(this.comboBoxZielhorizont, true);
            this.comboBoxZielhorizont.Size = new System.Drawing.Size(250, 21);
            this.comboBoxZielhorizont.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(12, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Startsegment ID2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 129);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Endsegment ID2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(12, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Ziel ID2 neu";
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.helpProviderConnectHorizons.SetHelpString(this.buttonOK, "Klicken Sie hier um die Konstruktion abzuschließen. Sie wird anschließend im Hau" +
        "ptbaum angezeigt und auf dem Bildschirm visualisiert.");
            this.buttonOK.Location = new System.Drawing.Point(59, 262);
            this.buttonOK.Name = "buttonOK";
            this.helpProviderConnectHorizons.SetShowHelp(this.buttonOK, true);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAbbruch
            // 
            this.buttonAbbruch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAbbruch.ForeColor = System.Drawing.Color.Black;
            this.helpProviderConnectHorizons.SetHelpString(this.buttonAbbruch, "Die Konstruktion wird an dieser Stelle abgebrochen. Im Hauptbaum werden alle bis " +
        "dorthin durchgeführten Konstruktionen angezeigt und auf dem Bildschirm visualisi" +
        "ert.");
            this.buttonAbbruch.Location = new System.Drawing.Point(140, 262);
            this.buttonAbbruch.Name = "buttonAbbruch";
            this.helpProviderConnectHorizons.SetShowHelp(this.buttonAbbruch, true);
            this.buttonAbbruch.Size = new System.Drawing.Size(75, 23);
            this.buttonAbbruch.TabIndex = 12;
            this.buttonAbbruch.Text = "Abbruch";
            this.buttonAbbruch.UseVisualStyleBackColor = true;
            this.buttonAbbruch.Click += new System.EventHandler(this.buttonAbbruch_Click);
            // 
            // groupBoxCRelKonstruktion
            // 
            this.groupBoxCRelKonstruktion.Controls.Add(this.lConnectHorizonKonstruktion);
            this.groupBoxCRelKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCRelKonstruktion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxCRelKonstruktion.Location = new System.Drawing.Point(12, 12);
            this.groupBoxCRelKonstruktion.Name = "groupBoxCRelKonstruktion";
            this.groupBoxCRelKonstruktion.Size = new System.Drawing.Size(122, 53);
            this.groupBoxCRelKonstruktion.TabIndex = 0;
            this.groupBoxCRelKonstruktion.TabStop = false;
            this.groupBoxCRelKonstruktion.Text = "Konstruktion";
            // 
            // lConnectHorizonKonstruktion
            // 
            this.lConnectHorizonKonstruktion.AutoSize = true;
            this.lConnectHorizonKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lConnectHorizonKonstruktion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lConnectHorizonKonstruktion.Location = new System.Drawing.Point(12, 25);
            this.lConnectHorizonKonstruktion.Name = "lConnectHorizonKonstruktion";
            this.lConnectHorizonKonstruktion.Size = new System.Drawing.Size(93, 13);
            this.lConnectHorizonKonstruktion.TabIndex = 1;
            this.lConnectHorizonKonstruktion.Text = "VerbindungHorizont";
            // 
            // groupBoxCRelKoordinaten
            // 
            this.groupBoxCRelKoordinaten.Controls.Add(this.lCRelY);
            this.groupBoxCRelKoordinaten.Controls.Add(this.lCRelX);
            this.groupBoxCRelKoordinaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCRelKoordinaten.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxCRelKoordinaten.Location = new System.Drawing.Point(140, 12);
            this.groupBoxCRelKoordinaten.Name = "groupBoxCRelKoordinaten";
            this.groupBoxCRelKoordinaten.Size = new System.Drawing.Size(122, 53);
            this.groupBoxCRelKoordinaten.TabIndex = 2;
            this.groupBoxCRelKoordinaten.TabStop = false;
            this.groupBoxCRelKoordinaten.Text = "Koordinaten";
            // 
            // lCRelY
            // 
            this.lCRelY.AutoSize = true;
            this.lCRelY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCRelY.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCRelY.Location = new System.Drawing.Point(25, 34);
            this.lCRelY.Name = "lCRelY";
            this.lCRelY.Size = new System.Drawing.Size(15, 13);
            this.lCRelY.TabIndex = 4;
            this.lCRelY.Text = "---";
            // 
            // lCRelX
            // 
            this.lCRelX.AutoSize = true;
            this.lCRelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCRelX.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lCRelX.Location = new System.Drawing.Point(25, 17);
            this.lCRelX.Name = "lCRelX";
            this.lCRelX.Size = new System.Drawing.Size(15, 13);
            this.lCRelX.TabIndex = 3;
            this.lCRelX.Text = "---";
            // 
            // statusStripConnectHorizons
            // 
            this.statusStripConnectHorizons.AllowMerge = false;
            this.statusStripConnectHorizons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelConnectHorizons});
            this.statusStripConnectHorizons.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStripConnectHorizons.Location = new System.Drawing.Point(0, 297);
            this.statusStripConnectHorizons.Name = "statusStripConnectHorizons";
            this.statusStripConnectHorizons.Size = new System.Drawing.Size(271, 22);
            this.statusStripConnectHorizons.SizingGrip = false;
            this.statusStripConnectHorizons.TabIndex = 23;
            this.statusStripConnectHorizons.Text = "statusStrip1";
            // 
            // toolStripStatusLabelConnectHorizons
            // 
            this.toolStripStatusLabelConnectHorizons.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelConnectHorizons.Name = "toolStripStatusLabelConnectHorizons";
            this.toolStripStatusLabelConnectHorizons.Size = new System.Drawing.Size(46, 17);
            this.toolStripStatusLabelConnectHorizons.Text = "Warnung";
            this.toolStripStatusLabelConnectHorizons.Visible = false;
            // 
            // checkBoxUseCutPoints
            // 
            this.checkBoxUseCutPoints.AutoSize = true;
            this.checkBoxUseCutPoints.Location = new System.Drawing.Point(90, 227);
            this.checkBoxUseCutPoints.Name = "checkBoxUseCutPoints";
            this.checkBoxUseCutPoints.Size = new System.Drawing.Size(172, 17);
            this.checkBoxUseCutPoints.TabIndex = 24;
            this.checkBoxUseCutPoints.Text = "Berechneten Zielhorizont Nutzen";
            this.checkBoxUseCutPoints.UseVisualStyleBackColor = true;
            // 
            // ConnectHorizonsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 319);
            this.Controls.Add(this.checkBoxUseCutPoints);
            this.Controls.Add(this.statusStripConnectHorizons);
            this.Controls.Add(this.groupBoxCRelKonstruktion);
            this.Controls.Add(this.groupBoxCRelKoordinaten);
            this.Controls.Add(this.buttonAbbruch);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxFirstHorizont);
            this.Controls.Add(this.comboBoxSecondHorizont);
            this.Controls.Add(this.comboBoxZielhorizont);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectHorizonsDialog";
            this.Text = "Verbindungshorizont";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConnectHorizonsDialog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).EndInit();
            this.groupBoxCRelKonstruktion.ResumeLayout(false);
            this.groupBoxCRelKonstruktion.PerformLayout();
            this.groupBoxCRelKoordinaten.ResumeLayout(false);
            this.groupBoxCRelKoordinaten.PerformLayout();
            this.statusStripConnectHorizons.ResumeLayout(false);
            this.statusStripConnectHorizons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Vom Windows-Formular-Designer generierter Code
    }
}
