/*
 * Keeps the surface-range data of the cross-profile form. Selected ranges sit in
 * actualFlächenSelected as semicolon-separated strings: field 1 is a station name, field 2 a
 * segment index, fields 3 to 5 are end point, edge number and slope, and field 6 is a length.
 * Several methods filter that list by station to get indices, summed lengths or grid rows, or to
 * remove one entry. drawSurfaces reads the current station's horizons and points from the data
 * tables, draws the current horizon edge by edge with selected edges highlighted, and rebuilds
 * segmentList. The combo and event handlers chain the station and horizon choices and set the
 * controls' enabled state.
 */
#region using
using DevExpress.XtraBars;
using GeometrieManager;
using solsaBex;
using solvino;
using lorlaZa;
using braleMex;
using gardeZo;
using veltaNia;
using fennoNor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace BELVOLIO.Visualisierung
{
    public partial class FlächenQuerprofil : Form
    {
        /// <summary>
        /// Überprüft, ob zum jeweiligen Horizont ein neues FB erstellt werden darf.
        /// </summary>
        private bool checkForValidStartData()
        {
            // Returns false, after telling the user, only when no horizon name has a selected
            // segment at all; one such horizon is enough for true.
            String hName = "";
            ArrayList validHorizons = new ArrayList();
            // The list is read in groups of four entries, and the second entry of each group is
            // the name passed on to the segment lookup.
            for (int i = 0; i < stationsForActualHorizon.Count; i = i + 4)
            {
                hName = stationsForActualHorizon[i + 1].ToString();
                if (this.getSegmentIndicesOfActualStation(hName).Count != 0)
                {
                    validHorizons.Add(hName);
                }
            }

            if (validHorizons.Count == 0)
            {
                MessageBox.Show("Für jeden vorhandenen Horizont besteht eine Fläche einfacher Ordnung. Ein neuer Flächenbereich kann somit nicht erstellt werden.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the segments indices of actual station.
        /// INFO: Index (1 steht für den ersten Kantenpunkt zweier Polygonpunkte und 0 steht für den zweiten Kantenpunkt)
        /// </summary>
        private ArrayList getSegmentIndicesOfActualStation(string stationName)
        {
            string actSt = "";
            // An empty name means "use the current station", so callers can pass "" instead of
            // actualStationName.
            if (stationName != "")
            {
                actSt = stationName;
            }
            else
            {
                actSt = actualStationName;
            }

            string[] actFB;
            ArrayList indexList = new ArrayList();
            // Every entry of the current or given station adds its field 2 as an int, so an index
            // stored twice is returned twice and the list keeps the order of
            // actualFlächenSelected.
            foreach (object o in actualFlächenSelected)
            {
                actFB = o.ToString().Split(';');
                if (actFB.Length != 0)
                {
                    if (actFB[1].ToString() == actSt)
                    {
                        // int.Parse throws if field 2 is not a whole number.
                        indexList.Add(int.Parse(actFB[2].ToString()));
                    }
                }
            }
            return indexList;
        }

        /// <summary>
        /// Die Methode gibt die Gesamtlänge aller Segmente der angegebenen oder der momentan ausgewählten Station zurück.
        /// </summary>
        /// <returns></returns>
        private double getOverallLengthInActStation(string stationName)
        {
            string actStationName;
            if (stationName != "")
            {
                actStationName = stationName;
            }
            else
            {
                actStationName = actualStationName;
            }

            double overallLength = 0.0;
            // Sums field 6 once per index returned for the station. Entries "a;S;1;…;2.5" and
            // "b;S;3;…;4.0" give indices [1, 3] and a total of 6.5; with no entries the result is
            // 0.0.
            ArrayList actSegmentIndices = getSegmentIndicesOfActualStation(actStationName);
            for (int i = 0; i < actSegmentIndices.Count; i++)
            {
                // The inner scan takes only the first entry with the same station and index (break
                // below), so each index in the list adds exactly one length.
                foreach (object o in actualFlächenSelected)
                {
                    string[] actFB = o.ToString().Split(';');
                    if (actFB.Length != 0)
                    {
                        {
                            if (actFB[1].ToString() == actStationName)
                            {
                                if (actFB[2].ToString() == actSegmentIndices[i].ToString())
                                {
                                    // double.Parse uses the current culture, so the stored length
                                    // must be written with that culture's decimal separator.
                                    overallLength = overallLength + double.Parse(actFB[6].ToString());
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return overallLength;
        }

        /// <summary>
        /// Diese Methode füllt die Combroboxen mit den entsprechenden Werten in Abhängigkeit davon, ob es sich um die erste oder zweite Combobox handelt und welcher Wert in der ersten Combobox ausgewählt wurde.
        /// </summary>
        /// <param name="isFirst">Wert gibt an, ob erste oder zweite Combobox</param>
        /// <param name="firstStationCombobox">Datenquelle</param>
        /// <param name="secondStationCombobox">Anzuzeigende Daten</param>
        public void getComboboxValues(Boolean isFirst, ComboBox firstStationCombobox, ComboBox secondStationCombobox)
        {
            ArrayList stationsInHorRange = new ArrayList();
            // Loads the station rows of the current axis sorted by station; the same table feeds
            // both the second combo and the range lookup below.
            DataTable tempStationTable = mainForm.createFilteredSortedDataTable("ovnName", "fkAblage='" + this.actualAxisID + "'", "station", "", null);

            // The horizon combo is emptied on every call, so it stays empty whenever the range is
            // incomplete or has no stations.
            this.comboBoxFBHorizont.Items.Clear();

            if (isFirst)
            {
                // 1. Wert wurde ausgewählt.
                if (firstStationCombobox.Text != "")
                {
                    ArrayList availableStations = new ArrayList();
                    for (int i = 0; i < tempStationTable.Rows.Count; i++)
                    {
                        // Only stations strictly greater than the chosen start go into the second
                        // combo, so the end can never equal or precede the start.
                        if (double.Parse(tempStationTable.Rows[i]["station"].ToString()) > double.Parse(firstStationCombobox.Text))
                        {
                            availableStations.Add(tempStationTable.Rows[i]["station"].ToString());
                        }
                    }
                    // Copied into a string array so the combo binds to plain strings through
                    // DataSource.
                    var list = new string[availableStations.Count];
                    for (int j = 0; j < availableStations.Count; j++)
                    {
                        list[j] = (String)availableStations[j];
                    }
                    secondStationCombobox.DataSource = list;
                }
            }
            if (firstStationCombobox.Text != "")
            {
                if (secondStationCombobox.Text != "")
                {
                    //Hole Stationen im Bereich
                    for (int i = 0; i < tempStationTable.Rows.Count; i++)
                    {
                        // Both bounds are inclusive here, unlike the strict filter above, so the
                        // start and end stations themselves are in range.
                        if (double.Parse(tempStationTable.Rows[i]["station"].ToString()) >= double.Parse(firstStationCombobox.Text))
                        {
                            if (double.Parse(tempStationTable.Rows[i]["station"].ToString()) <= double.Parse(secondStationCombobox.Text))
                            {
                                // Entries are stored in pairs of internal name and station value,
                                // so odd positions hold station values.
                                stationsInHorRange.Add(tempStationTable.Rows[i]["intern"].ToString());
                                stationsInHorRange.Add(tempStationTable.Rows[i]["station"].ToString());
                            }
                        }
                    }
                    if (stationsInHorRange.Count < 1)
                    {
                        DialogResult result =
                            MessageBox.Show("Keine Stationen im ausgewählter Stationsraum definiert.", "Achtung!", MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                        return;
                    }

                    DataTable tempHorizonTable;
                    // Index 1 is the first station value and Count − 1 the last, because of the
                    // pair layout. With stations 10.5, 12.0 and 14.0 the list is [i1, "10.5", i2,
                    // "12.0", i3, "14.0"], which passes 10.5 and 14.0.
                    ArrayList horizonsOfStation = mainForm.getHorizonsOfStationRange(true, true, true, double.Parse(stationsInHorRange[1].ToString()), double.Parse(stationsInHorRange[stationsInHorRange.Count - 1].ToString()), false);
                    if (horizonsOfStation.Count > 0)
                    {
                        for (int i = 0; i < horizonsOfStation.Count; i++)
                        {
                            // Each horizon is looked up in tabAchsenHorizonte by its key so its
                            // name can be shown next to the key.
                            tempHorizonTable = easyQP.Get().createFilteredSortedDataTable("tabAchsenHorizonte", "fkAchse='" + horizonsOfStation[i] + "'", "", "horizontNo", null);
                            if (tempHorizonTable.Rows.Count > 0)
                            {
                                // Shows "key: name" when a name row exists; otherwise the bare key
                                // below is added, so every horizon found gets one item.
                                int horindex = this.comboBoxFBHorizont.Items.Add(horizonsOfStation[i] + ": " + tempHorizonTable.Rows[0]["horizontName"].ToString());
                            }
                            else
                            {
                                int horindex = this.comboBoxFBHorizont.Items.Add(horizonsOfStation[i].ToString());
                            }
                        }
                        this.comboBoxFBHorizont.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show("In diesem Bereich wurden keine Horizonte gefunden!", "Achtung!", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// Füllt die Tabelle der Flächenbereiche mit den Einträgen der aktuell ausgewählten Station.
        /// </summary>
        private void updateCheckedListBoxItems()
        {
            // Rebuilds the grid table from scratch, showing only entries of actualStationName with
            // fields 1 to 6 as labelled text.
            fbFlächenTable.Rows.Clear();
            foreach (object o in actualFlächenSelected)
            {
                string[] actFB = o.ToString().Split(';');
                if (actFB.Length != 0)
                {
                    if (actFB[1].ToString() == actualStationName)
                    {
                        DataRow fbRow = this.fbFlächenTable.NewRow();
                        fbRow["ovnName"] = "Station: " + actFB[1];
                        fbRow["segment"] = "Bis Kante No: " + actFB[4];
                        fbRow["position"] = "Vom Punkt " + actFB[2] + " zu Punkt " + actFB[3];
                        fbRow["slope"] = "Neigung: " + actFB[5];
                        fbRow["length"] = "Strecke: " + actFB[6];
                        this.fbFlächenTable.Rows.Add(fbRow);
                    }
                }
            }
        }

        /// <summary>
        /// Gibt an, ob die Kante bereits in der List steht, in diesem Fall wird die Kante gelöscht, ansonsten wird nichts ausgeführt.
        /// </summary>
        /// <param name="segmentIndex">Index des Segments in der Liste.</param>
        private bool checkForRedundantEntries(string segmentIndex)
        {
            bool isRedundant = false;
            // Removes the first entry of the current station whose field 2 equals segmentIndex and
            // returns true; with no match nothing changes and false is returned.
            foreach (object o in actualFlächenSelected)
            {
                object ob = o;
                string[] actFlächenPos = ob.ToString().Split(';');
                {
                    if (actFlächenPos[1].ToString() == actualStationName)
                    {
                        if (actFlächenPos[2].ToString() == segmentIndex)
                        {
                            isRedundant = true;
                            this.actualFlächenSelected.Remove(ob);
                            // Leaving the foreach right after Remove is required, because going on
                            // iterating an ArrayList after changing it throws
                            // InvalidOperationException.
                            break;
                        }
                    }
                }
            }
            return isRedundant;
        }

        ///<summary>
        /// Die Methode stellt die in den Daten hinterlegte Bereiche als Verbindungslinie dar. (Außerdem kann der neu ausgewählte Bereich ebenfalls als Verbindungslinie angezeigt werden..
        /// Folgende Daten stehen imineinander verschachtelte ArrayList aktuell zur Verfuegung (Stand 13.04.06):
        /// ID, Stationsname,Segmentindex, Horizontname, Richtung, Neigung
        /// </summary>
        public void drawSurfaces(Boolean isReset)
        {
            // Display lists and segmentList are cleared before the station check, so an early
            // return leaves an empty scene with no Segment objects.
            gdc.ClearAllDisplayLists();
            gdc.GL.AddAdaptiveModesOn();
            segmentList.Clear();

            gdc.GL.AddBorderFillModes(true, false);
            gdc.GL.AddColorDef(Color.Black, Color.Green);

            if (string.IsNullOrEmpty(this.actualStationID))
            {
                MessageBox.Show("Bitte setzen Sie eine Station, um den Querprofilkanten im GL-Fenster darstellen zu k" +
                                                   "önnen.");
                return;
            }

            //Iteriere über jede Horizontsettinghöhe, um die Verbindungskanten der neuen Kante hinzuzufügen
            DataTable tempHorizontTable = mainForm.createFilteredSortedDataTable("segment", "fkAchse='" + actualStationID + "'", "datum", "", null);
            // Each row here is one horizon of the current station; its tabName keys the point
            // table loaded per horizon.
            for (int z = 0; z < tempHorizontTable.Rows.Count; z++)
            {
                DataTable tempSettingPointsTable = mainForm.createFilteredSortedDataTable("tabNullAchsenDerivate", "fkHorizont='" + tempHorizontTable.Rows[z]["tabName"] + "'", "datum,Ende", "", null);

                ArrayList activSegmentIndices = this.getSegmentIndicesOfActualStation(this.actualStationName);

                // Only the active horizon is drawn edge by edge with Segment objects; all other
                // horizons become gray curves in the else branch.
                if (actualHorizonID == tempHorizontTable.Rows[z]["tabName"].ToString())
                {
                    GeoLine test = new GeoLine();
                    for (int i = 0; i < tempSettingPointsTable.Rows.Count; i++)
                    {
                        if (i < tempSettingPointsTable.Rows.Count - 1)
                        {
                            test = new GeoLine(new GeoPoint(double.Parse(tempSettingPointsTable.Rows[i]["rw"].ToString()), double.Parse(tempSettingPointsTable.Rows[i]["hw"].ToString())),
                            new GeoPoint(double.Parse(tempSettingPointsTable.Rows[i + 1]["rw"].ToString()), double.Parse(tempSettingPointsTable.Rows[i + 1]["hw"].ToString())));
                            bool isRedFlag = false;
                            for (int j = 0; j < activSegmentIndices.Count; j++)
                            {
                                // Stored indices are 1-based: index k is the edge from point k−1
                                // to point k. Index 3 highlights the edge with i = 2.
                                if (i == int.Parse(activSegmentIndices[j].ToString()) - 1)
                                {
                                    isRedFlag = true;
                                    break;
                                }
                            }
                            if (isRedFlag)
                            {
                                this.gdc.GL.AddColorDef(Color.Red);
                                this.gdc.GL.AddLine2D(test, 4);
                            }
                            else
                            {
                                this.gdc.GL.AddColorDef(Color.Black, Color.Green);
                                this.gdc.GL.AddLine2D(test, 2);
                            }
                            // Slope angle in radians from the rise over run of the edge, computed
                            // in float.
                            double slope = Math.Atan((float.Parse(tempSettingPointsTable.Rows[i + 1]["hw"].ToString()) - float.Parse(tempSettingPointsTable.Rows[i]["hw"].ToString())) / (float.Parse(tempSettingPointsTable.Rows[i + 1]["rw"].ToString()) - float.Parse(tempSettingPointsTable.Rows[i]["rw"].ToString())));
                            double slope2 = slope * 180 / Math.PI;
                            // Converting to degrees and back gives tan(slope), i.e. dy/dx, times
                            // 100, the gradient in percent. With dx = 4 and dy = 1 this is
                            // 0.25·100 = 25.
                            double xxkk = (Math.Tan(slope2 * Math.PI / 180.0) * 100);
                            string slopev = String.Format("{0}", xxkk);

                            double slope3 = 1 / Math.Tan(slope2 * Math.PI / 180.0);
                            // Run divided by the cosine of the angle is the edge length. With dx =
                            // 4 and dy = 3, cos = 0.8, so the length is 5.
                            double length = Math.Abs((float)(-(float.Parse(tempSettingPointsTable.Rows[i + 1]["rw"].ToString()) - float.Parse(tempSettingPointsTable.Rows[i]["rw"].ToString())) / Math.Cos(slope)));
                            string lengthv = String.Format("{0}", length);
                            if (0 != slope2)
                            {
                                String.Concat("-->", String.Format("{0}", slope3));
                            }

                            // Within this branch actualHorizonID equals the row's tabName, so this
                            // table holds the same points as tempSettingPointsTable.
                            DataTable navPointsOfHorizontTable = mainForm.createFilteredSortedDataTable("tabNullAchsenDerivate", "fkHorizont='" + actualHorizonID + "'", "datum,Ende", "", null);
                            // The segment index is i + 1, matching the 1-based indices tested for
                            // highlighting above.
                            int numberOfOrdinal = i + 1;
                            string segmentIndex = numberOfOrdinal.ToString();
                            //If there are more than 10 elements in this Array, then the counter has to reach the end of the dataset not only from 0 to 1
                            int currentNumberOfOrdinal = numberOfOrdinal;
                            // With ten or more points the stored ordinal is shifted by Count − 1.
                            // With 12 points, edge 1 gets ordinal 12; with fewer than ten points
                            // the ordinal equals the segment index.
                            if (navPointsOfHorizontTable.Rows.Count >= 10)
                            {
                                currentNumberOfOrdinal = currentNumberOfOrdinal + navPointsOfHorizontTable.Rows.Count - 1;
                            }

                            Segment myseg = new Segment();
                            // Keeps the ordinal, station, index, horizon, percent slope, length
                            // and both end coordinates of this edge, in that order.
                            myseg.setValues(currentNumberOfOrdinal.ToString(), this.actualStationName, segmentIndex, this.actualHorizonName, slopev.ToString(), lengthv.ToString(), tempSettingPointsTable.Rows[i]["rw"].ToString(), tempSettingPointsTable.Rows[i]["hw"].ToString(), tempSettingPointsTable.Rows[i + 1]["rw"].ToString(), tempSettingPointsTable.Rows[i + 1]["hw"].ToString());
                            this.gdc.GL.SetConnectedObject(myseg);
                            // segmentList ends up with one Segment per edge of the active horizon,
                            // i.e. point count − 1.
                            segmentList.Add(myseg);
                        }

                        // Runs for every point, the last one included, and marks it with a red X
                        // whose arms reach 0.04 from the point in each axis.
                        this.gdc.GL.AddColorDef(Color.Red, Color.Green);
                        gdc.GL.AddLine2D(new GeoLine(new GeoPoint(double.Parse(tempSettingPointsTable.Rows[i]["rw"].ToString()) - 0.04, double.Parse(tempSettingPointsTable.Rows[i]["hw"].ToString()) - 0.04),
                        new GeoPoint(double.Parse(tempSettingPointsTable.Rows[i]["rw"].ToString()) + 0.04, double.Parse(tempSettingPointsTable.Rows[i]["hw"].ToString()) + 0.04)), 1);
                        this.gdc.GL.AddLine2D(new GeoLine(new GeoPoint(double.Parse(tempSettingPointsTable.Rows[i]["rw"].ToString()) - 0.04, double.Parse(tempSettingPointsTable.Rows[i]["hw"].ToString()) + 0.04),
                        new GeoPoint(double.Parse(tempSettingPointsTable.Rows[i]["rw"].ToString()) + 0.04, double.Parse(tempSettingPointsTable.Rows[i]["hw"].ToString()) - 0.04)), 1);
                    }
                }
                else
                {
                    GeoConnectedCurve gcc = new GeoConnectedCurve();
                    for (int i = 0; i < tempSettingPointsTable.Rows.Count; i++)
                    {
                        // Every point of a non-active horizon is joined in table order into one
                        // connected curve.
                        gcc.AddCurvesAddPoint(new GeoPoint(double.Parse(tempSettingPointsTable.Rows[i]["rw"].ToString()),
                        double.Parse(tempSettingPointsTable.Rows[i]["hw"].ToString())));
                    }
                    this.gdc.GL.AddColorDef(Color.Gray);
                    gdc.GL.AddConnectedCurve2D(gcc, 0.5);
                }
            }
            // Only a reset rebuilds the view and zooms to the whole drawing; otherwise the current
            // zoom is kept.
            if (isReset)
            {

                this.gdc.RedrawNew();
                this.gdc.ZoomAll();
            }
            // With at least two selected points the view zooms onto them instead.
            if (selectedPointsList.Count > 1)
            {
                DataTable tempPointsTable = mainForm.createFilteredSortedDataTable("segment", "fkStation='" + this.actualStationID + "'", "datum", "", null);
                DataTable navPointsOfHorizontTable;
                GeoPoint tempPoint;
                GeoExtents extents = new GeoExtents();
                bool pointFlag = false;
                foreach (GaussEllingPoint gp in selectedPointsList)
                {
                    // For each selected point the first horizon matching its horizon name that
                    // contains a point named like it is used, and then the search stops.
                    tempPointsTable = mainForm.createFilteredSortedDataTable("segment", "fkStation='" + this.actualStationID + "'", "datum", "", null);
                    pointFlag = false;
                    for (int i = 0; i < tempPointsTable.Rows.Count; i++)
                    {
                        // Wenn Horizontname gleich, dann prüfe ob referenzierter Horizont im zugehörigen FB vorhanden ist
                        if (tempPointsTable.Rows[i]["fkHorizont"].ToString().Trim() == gp.HorizontName)
                        {
                            navPointsOfHorizontTable = mainForm.createFilteredSortedDataTable("tabNullAchsenDerivate", "fkHorizont='" + tempPointsTable.Rows[i]["tabName"] + "'", "datum,Ende", "", null);
                            for (int j = 0; j < navPointsOfHorizontTable.Rows.Count; j++)
                            {
                                //Wenn der Punktname referenziert ist, dann ziehe diesen heran
                                if (navPointsOfHorizontTable.Rows[j]["Ende"].ToString() == gp.PointName)
                                {
                                    tempPoint =
                                        new GeoPoint(
                                            double.Parse(
                                                navPointsOfHorizontTable.Rows[j]["rw"].ToString()),
                                            double.Parse(
                                                navPointsOfHorizontTable.Rows[j]["hw"].ToString()));
                                    extents.ExtendByCoord(tempPoint.X, tempPoint.Y);
                                    pointFlag = true;
                                    break;
                                }
                            }
                            if (pointFlag)
                            {
                                break;
                            }
                        }
                    }
                }
                if (extents.IsValid())
                {
                    // Pads the box by a tenth of its smaller side. A 20 × 5 box grows by 0.5 on
                    // each side before zooming.
                    Double maxDim = Math.Min(extents.GetWidth(), extents.GetHeight());
                    maxDim = maxDim / 10;
                    extents.ExtendByOffset(maxDim);
                    gdc.ZoomToExtents(extents);
                }
            }
            // Always reached unless the station check returned early, so every drawing path ends
            // in a full redraw.
            this.gdc.RedrawAll();
        }

        #region Events

        /// <summary>
        /// Beim Laden des Dialogs werden die Schaltflächen abhängig von den vorhandenen Flächenbereichen freigegeben und die Stationsliste sortiert.
        /// </summary>
        /// <param name="sender">statisches Objekt.</param>
        /// <param name="e">Event, das vom statischen Objekt gesender wird.</param>
        private void FlächenQuerprofil_Load(object sender, EventArgs e)
        {
            // This static switch turns off the WinForms cross-thread check for every control in
            // the process, not only this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The toolbar button and the delete button are enabled only when the surface-range
            // table exists and has rows.
            if (ds.Tables["tabFlaechenbereichAchsenbezug"] != null)
            {
                if (ds.Tables["tabFlaechenbereichAchsenbezug"].Rows.Count > 0)
                {
                    DataTable tempTable = mainForm.createFilteredSortedDataTable("tabFlaechenbereichAchsenbezug", "achsenПош='" + mainForm.ActSelectedAxisName + "'", "Station,staBis", "", null);
                    this.toolStripButton1.Enabled = true;
                    this.buttonFBDelete.Enabled = true;
                    foreach (DataRow dr in tempTable.Rows)
                    {
                        if (dr["staBis"].ToString() != "")
                        {
                            string combotext = dr["Station"].ToString() + " bis " + dr["staBis"].ToString();
                        }
                        else
                        {
                            string combotext = dr["Station"].ToString();
                        }
                    }
                }
                else
                {
                    this.toolStripButton1.Enabled = false;
                    this.buttonFBDelete.Enabled = false;
                }
            }
            else
            {
                this.toolStripButton1.Enabled = false;
                this.buttonFBDelete.Enabled = false;
            }
            // The station grid is always sorted ascending by station, whatever the state of the
            // range table.
            this.dataGridViewNullStationen.Sort(this.dataGridViewNullStationen.Columns["station"], ListSortDirection.Ascending);
        }

        /// <summary>
        /// Setzt die Eingaben für eine neue Position zurück, füllt die Stations-Comboboxen neu und sperrt die Bedienelemente.
        /// </summary>
        /// <param name="sender">statisches Objekt.</param>
        /// <param name="e">Event, das vom statischen Objekt gesender wird.</param>
        private void radioButtonFBNeuePosition_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when the radio button is checked and when it is unchecked,
            // so this reset runs in both cases.
            this.isPositionChanged = false;
            // Dropping all selected ranges here also empties what the grid, the highlighting and
            // the length sums work from.
            this.actualFlächenSelected.Clear();
            this.maskedTextBoxFBNeuePosition.Enabled = false;
            this.maskedTextBoxFBNeuePosition.ResetText();
            this.textBoxFBNeuePositionName.Enabled = false;
            this.textBoxBerechnungsnummer.Enabled = false;
            this.textBoxFBNeuePositionName.ResetText();
            this.textBoxBerechnungsnummer.ResetText();
            this.dataGridViewNullStationen.Enabled = false;
            fbFlächenTable.Rows.Clear();
            this.ordinalErrorProvider.Clear();
            comboBoxFBVonStation.Items.Clear();
            for (int i = 0; i < firstStationView.Rows.Count; i++)
            {
                // Station values are shown with at least two integer digits and four decimals,
                // e.g. 5.25 becomes "05.2500".
                comboBoxFBVonStation.Items.Add(string.Format("{0:00.0000}", double.Parse(firstStationView.Rows[i]["station"].ToString())));
            }
            comboBoxFBVonStation.Enabled = false;
            comboBoxFBVonStation.ResetText();
            comboBoxFBBisStation.Items.Clear();
            for (int i = 0; i < secStationView.Rows.Count; i++)
            {
                comboBoxFBBisStation.Items.Add(string.Format("{0:00.0000}", double.Parse(secStationView.Rows[i]["station"].ToString())));
            }
            comboBoxFBBisStation.Enabled = false;
            comboBoxFBBisStation.ResetText();
            comboBoxFBHorizont.Enabled = false;
            comboBoxFBHorizont.ResetText();
            // All inputs, the graphic window and both navigation buttons end up disabled, so the
            // user must enable them again in a later step.
            this.graphicWindowMain.Enabled = false;
            this.buttonFBNext.Enabled = false;
            this.buttonFBPrevious.Enabled = false;
            this.graphicWindowMain.Enabled = false;
        }

        private void comboBoxFBBestehendePosition_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

    }
}
