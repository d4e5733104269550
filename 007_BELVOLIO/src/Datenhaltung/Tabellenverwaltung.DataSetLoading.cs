/*
 * Loads the project, configuration and constant data sets from XML files against schemas in the
 * main form's configuration directory, and edits point and axis rows of the project set.
 * fillDataSet and fillConstSetAtLoad clear their set, read the schema and then the file. For the
 * project and configuration sets, checkDataSetVersion first stamps or refuses the easyQP row, and
 * a refused set yields null. getNewPointName proposes a point number from the stations of one
 * horizon, and createPointMeaningDataRow then types or renumbers the KTYP of the points in the
 * current selection. The loading methods report failures in a message box and return their set
 * anyway.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELVOLIO.Util;
using BELVOLIO.Visualisierung;
using System.Reflection;
using System.Diagnostics;
using System.Data;
using System.Collections;

namespace BELVOLIO.Datenhaltung
{
    public partial class Tabellenverwaltung
    {
        #region Datasets

        /// <summary>Erstellung und Laden der Datasets aus NS-Projektdateien</summary>
        /// <param name="fileNameToOpen">Dateiname, der im Dataset geladen wird</param>
        /// <param name="isConfig">Konfigurationsdatei true/false</param>
        /// <param name="hasInvalidProjectFile">Projektdatei ist ungültig</param>
        /// <param name="isProjLoaded">true = es wird eine neue Datei geladen (nicht gespeichert!) ; false es handelt sich hier um normales laden von einem pfad</param>
        /// <param name="isInitialize">logischer Schalter, soll initial laden oder nicht </param>
        /// <returns>Geladenes Dataset</returns>
        public System.Data.DataSet fillDataSet(string fileNameToOpen, bool isConfig, bool hasInvalidProjectFile,
            bool isProjLoaded, bool isInitialize)
        {
            DataRow dr = null;
            // Version of the running assembly; checkDataSetVersion compares each loaded set
            // against it and writes it into the set.
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

            if (!isConfig)
            {
                try
                {
                    // Before the file is read, the listed column names and the file path go to
                    // XMLVerwaltung.castStringToDoubleValues; an initializing call skips this
                    // because it never reads the file.
                    if (!isInitialize)
                    {
                        //Koordinatenspalten von String in Double umwandeln
                        ArrayList aL = new ArrayList();
                        aL.Add("KOEL");
                        aL.Add("KWF");
                        aL.Add("KWX");
                        aL.Add("KWY");
                        aL.Add("KWZ");
                        aL.Add("PNR");

                        XMLVerwaltung.castStringToDoubleValues(aL, fileNameToOpen);
                    }

                    // Clearing drops every row of the previous project while the tables stay; the
                    // schema from sqz.config is then read into the set.
                    this.ds.Clear();
                    this.ds.ReadXmlSchema(this.mainForm.ConfigDir + @"\sqz.config");

                    // checkDataSetVersion reads and writes Rows[0] of easyQP, so one row must
                    // exist; after Clear the table is empty and gets a fresh row here.
                    if (ds.Tables["easyQP"].Rows.Count == 0)
                    {
                        dr = ds.Tables["easyQP"].NewRow();
                        ds.Tables["easyQP"].Rows.Add(dr);
                    }

                    // A set stamped by a newer program version is refused and the caller gets
                    // null; this check runs before the project file is read.
                    if (!checkDataSetVersion(ds, fvi))
                    {
                        return null;
                    }

                    // With isInitialize the file is not read at all, so the set holds only the
                    // schema and the single easyQP row.
                    if (!isInitialize)
                        ds.ReadXml(fileNameToOpen);

                }
                catch (Exception ex)
                {
                    // Any failure above ends here; after the message the set is still returned, in
                    // whatever state the failed step left it.
                    DialogResult dr1 = MessageBox.Show("FEHLER beim PROJEKT-Einlesen:" + ex.Message,
                        "Fehler",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }

                return ds;
            }
            else
            {
                try
                {
                    this.dsCfg.Clear();
                    // Same order as the project branch with cfg.config as schema, but there is no
                    // conversion step and the file is always read.
                    this.dsCfg.ReadXmlSchema(this.mainForm.ConfigDir + @"\cfg.config");

                    if (dsCfg.Tables["easyQP"].Rows.Count == 0)
                    {
                        dr = dsCfg.Tables["easyQP"].NewRow();
                        dsCfg.Tables["easyQP"].Rows.Add(dr);
                    }

                    if (!checkDataSetVersion(dsCfg, fvi))
                    {
                        return null;
                    }

                    //config-datei
                    this.dsCfg.ReadXml(fileNameToOpen);
                    // Rows[0] of Optionen must exist after the read; an empty table throws here
                    // and ends in the message below, so FDCREATEOPTION keeps its previous value.
                    this.mainForm.FDCREATEOPTION = dsCfg.Tables["Optionen"].Rows[0]["LastGenerationMethod"].ToString();                    

                }
                catch (Exception ex)
                {
                    DialogResult dr1 = MessageBox.Show("FEHLER beim PROJEKT-Einlesen:" + ex.Message,
                        "Fehler",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }

                return dsCfg;
            }
        }

        /// <summary>Erstellung und Laden der Datasets aus NS-Projektdateien</summary>
        /// <param name="fileNameToOpen">Dateiname, der im Dataset geladen wird</param>
        /// <returns>Geladenes Dataset</returns>
        public System.Data.DataSet fillConstSetAtLoad(string fileNameToOpen)
        {
            try
            {
                // Same clear, schema and read order as fillDataSet, with const.config, but without
                // a version check or an easyQP row.
                this.dsConst.Clear();
                this.dsConst.ReadXmlSchema(this.mainForm.ConfigDir + @"\const.config");
                this.dsConst.ReadXml(fileNameToOpen);
            }
            catch (Exception ex)
            {
                // On error the set is returned anyway, possibly only partly filled.
                MessageBox.Show("FEHLER beim PROJEKT-Einlesen:" + ex.Message,
                    "Fehler",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }

            return this.dsConst;
        }

        /// <summary>
        /// Neuer Punktname gefunden durch ermittelung von horizontalen Abstand und horizonthid zur Achse
        /// </summary>
        /// <param name="actSelectedHorizonID">actSelectedHorizonID</param>
        /// <param name="xPos">Abstand (Station)</param>
        /// <returns>Editierter zu vergebene Punktnummer</returns>
        public string getNewPointName(string actSelectedHorizonID, string xPos)
        {
            int Start = -1;
            int End = -1;
            int newPointName = -1;
            double min = 0; double max = 0;

            // The copy holds only rows of the selected horizon, which is why the first and last
            // rows give the station range.
            DataTable dtLocal = this.mainForm.createFilteredSortedDataTable("Punkte", "HorizontID = " + actSelectedHorizonID,
                "KWX", "", null);

            // An empty horizon starts numbering at 1.
            if (dtLocal.Rows.Count == 0)
            {
                newPointName = 1;
                return newPointName.ToString();
            }
            // xPos is compared against these values with Double.Parse, so it must parse as a
            // number in the current culture or a FormatException is thrown.
            min = Double.Parse(dtLocal.Rows[0]["KWX"].ToString());
            max = Double.Parse(dtLocal.Rows[dtLocal.Rows.Count - 1]["KWX"].ToString());

            // The loop walks the filtered copy sorted by KWX, so neighbour rows are adjacent
            // stations of this horizon; Rows[i + 1] is read only while it exists.
            for (int i = 0; i < dtLocal.Rows.Count; i++)
            {
                //wenn start = 0 bedeutet xpos ist kleiner als der kleinste Station des Projektes und horizonid in der For-Schleife passt
                if (dtLocal.Rows[i]["HorizontID"].ToString() == actSelectedHorizonID)
                {
                    // Below the smallest station the result is half of the first row's PNR by
                    // integer division: PNR 10 gives 5, PNR 1 gives 0.
                    if (min > Double.Parse(xPos))
                    {
                        Start = 0;
                        End = int.Parse(dtLocal.Rows[i]["PNR"].ToString());
                        newPointName = Start + (End - Start) / 2;
                        break;
                    }
                }
                //wenn startname 0 bedeutet, es wird der kleinste ptname genommen, enn möglich dazwischen dann bei startname mit ende ptname,
                //sonst endname * 2
                if (dtLocal.Rows[i]["HorizontID"].ToString() == actSelectedHorizonID && max <= Double.Parse(xPos))
                {
                    // PNRs are scanned over all rows because the largest number need not sit at
                    // the largest station; PNRs 10, 30, 20 give 31.
                    Start = 0;
                    foreach (DataRow row in dtLocal.Rows)
                        Start = Math.Max(Start, int.Parse(row["PNR"].ToString()));
                    // A station at or beyond the largest KWX gets the largest point number of
                    // this horizon plus one.
                    newPointName = Start + 1;
                    break;
                }

                //Aktuellen zeilenindex ist gleich horizontid und entsprechende min/max station  grösser/kleiner der aktuell editierten station
                if (i + 1 < dtLocal.Rows.Count && dtLocal.Rows[i]["HorizontID"].ToString() == actSelectedHorizonID)
                {
                    // Reached only for xPos inside the station range, since the two checks above
                    // break at the first matching row otherwise. The neighbours must enclose xPos
                    // with KWX[i] <= xPos < KWX[i+1]; the result is the integer midpoint of their
                    // PNRs, so 10 and 20 give 15, and 10 and 11 give 10.
                    if (dtLocal.Rows[i + 1]["HorizontID"].ToString() == actSelectedHorizonID)
                    {
                        if (Double.Parse(dtLocal.Rows[i]["KWX"].ToString()) <= Double.Parse(xPos))
                        {
                            if (Double.Parse(dtLocal.Rows[i + 1]["KWX"].ToString()) > Double.Parse(xPos))
                            {
                                Start = int.Parse(dtLocal.Rows[i]["PNR"].ToString());
                                End = int.Parse(dtLocal.Rows[i + 1]["PNR"].ToString());
                                newPointName = Start + (End - Start) / 2;
                                break;
                            }
                        }
                    }
                }
            }
            dtLocal.Dispose();
            // Stays "-1" when no branch matched.
            return newPointName.ToString();
        }      

        /// <summary>
        /// Neue PunktBedeutung wird hinzugefügt falls der Punkt sich im Bereich nach
        /// dem Bauwerk befindet.
        /// </summary>
        /// <param name="newPointName">Name des Punktes</param>
        /// <param name="xPos">horizontaler Abstand</param>
        /// <param name="yPos">vertikaler Abstand</param>
        /// <param name="currentRowFilter">Feldnamen mit dazugehörigem Datum Sortierung</param>
        /// <param name="newPointMeaning">Bedeutung des Punktes</param>
        /// <param name="mainForm">Hauptprogramm Instanz</param>
        /// <returns>false, wenn AB/IN-Punkte dialogbasiert eingetragen werden sollen</returns>
        public bool createPointMeaningDataRow(string newPointName, string xPos, string yPos, string currentRowFilter,
            out string newPointMeaning, Visualisierung.easyQP mainForm)
        {
            bool isValidPoint = true;
            bool existPointMeaning = false;
            ArrayList indexPointMeaning = new ArrayList();
            // The passed form replaces the stored one, so the dialogs and flags below act on the
            // caller's form.
            this.mainForm = mainForm;
            string cStart = ""; 
            int direktMark = -1;
            int vwd = -1, in1 = 1, ab1 = 1, i;

            newPointMeaning = "";

            // At least one row must match currentRowFilter, because the branches below read
            // drcFilter[0] without a length check.
            DataRow[] drcFilter = ds.Tables["Punkte"].Select(currentRowFilter, "KWX");

            // A lone point is typed by the sign of its station: KWX -2.5 gives AB, 3 gives IN, 0
            // gives 001.
            if (drcFilter.Length == 1)
            {
                if (Double.Parse(drcFilter[0]["KWX"].ToString()) < 0)
                {
                    drcFilter[0]["KTYP"] = "AB";
                    newPointMeaning = "AB";
                }
                else if (Double.Parse(drcFilter[0]["KWX"].ToString()) > 0)
                {
                    drcFilter[0]["KTYP"] = "IN";
                    newPointMeaning = "IN";
                }
                else
                {
                    drcFilter[0]["KTYP"] = "001";
                    newPointMeaning = "001";
                }
            }
            else // Vorhandene Punkte mit Bedeutung werden neu durchnummeriert.
            {
                // A new point at the first or last station of the selection counts as an outer
                // point and skips the dialogs; a point in between leaves isValidPoint false, which
                // allows renumbering below.
                if (Double.Parse(xPos) == Double.Parse(drcFilter[0]["KWX"].ToString()))
                {
                    isValidPoint = true;
                }
                else if (Double.Parse(xPos) == Double.Parse(drcFilter[drcFilter.Length - 1]["KWX"].ToString()))
                {
                    isValidPoint = true;
                }
                else
                {
                    isValidPoint = false;

                    //Prüfen ob der Punkt schon eingetragen wurde, falls ja ohne Dialog für Punkt-Editierung überspringen
                    bool useDirectMark = false;
                    ArrayList arrCheckedSations = this.mainForm.getCheckedStationsTreeView();
                    string currentStationID = this.mainForm.ActSelectedStationID;
                    int checkedCount = 0;

                    // The tree list holds pairs with the station ID at the odd index; only entries
                    // for stations other than the current one are counted.
                    for (i = 0; i < arrCheckedSations.Count; i += 2)
                    {
                        if (arrCheckedSations[i + 1].ToString() != currentStationID)
                        {
                            checkedCount++;
                        }
                    }

                    if (checkedCount > 0)
                    {
                        useDirectMark = true;
                    }
                    else
                    {
                        useDirectMark = false;
                    }

                    // Resetting isMultiConstructionSelectDialog first lets this question appear
                    // once per multi-selection; a Yes answer returns false before any KTYP in this
                    // branch is changed.
                    if (useDirectMark && this.mainForm.isMultiConstructionSelectDialog)
                    {
                        this.mainForm.isMultiConstructionSelectDialog = false;
                        this.mainForm.selectStationInTree(currentStationID);

                        if (System.Windows.Forms.MessageBox.Show(
                            "ENDE-Punkt wird automatisch inkremental klassifiziert.\n\nMöchten Sie bei den(m) ausgewählten Bauwerk(en) einmalig dialogbasiert AB/IN-Punkte eintragen ?\n\nWenn NEIN, dann werden vorhandene AB/IN-Punkte beibehalten.",
                            "Achtung Eintragung AB/IN",
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.mainForm.isMultiConstructionActive = false;
                            return false;
                        }                        
                    }


                    // The two flags chosen in the dialog are copied back to the form;
                    // IsPointnameAppend then decides below between renumbering and appending.
                    if (this.mainForm.IsDialogReOpenAllowed)
                    {
                        PointNameOptions pno =
                            new PointNameOptions(this.mainForm.IsPointnameAppend,
                                                this.mainForm.IsDialogReOpenAllowed);

                        DialogResult dr =
                            pno.ShowDialog();

                        this.mainForm.IsDialogReOpenAllowed = pno.IsDialogReOpenAllowed;
                        this.mainForm.IsPointnameAppend = pno.IsPointnameAppend;
                    }
                }

                for (i = 0; i < drcFilter.Length; i++)
                {
                    if (drcFilter[i]["KTYP"].ToString().Trim().Length > 0)
                    {
                        if (drcFilter[i]["KTYP"].ToString().Trim().Substring(0, 1).ToUpper() == "A" ||
                            drcFilter[i]["KTYP"].ToString().Trim().Substring(0, 1).ToUpper() == "I")
                        {
                            //AB1
                            if (Int32.TryParse(drcFilter[i]["KTYP"].ToString().Trim().Substring(1), out direktMark))
                            {
                                existPointMeaning = true;
                            }
                        }
                    }

                    // The sign of xPos picks the side: negative collects numbered rows with
                    // negative KWX, positive those with positive KWX, zero only the new point. The
                    // new point's row is collected in each case and its index kept in vwd.
                    if (Double.Parse(xPos) < 0)
                    {
                        cStart = "A";
                        if ((existPointMeaning && Double.Parse(drcFilter[i]["KWX"].ToString()) < 0) || drcFilter[i]["PNR"].ToString() == newPointName.ToString())
                        {
                            if (drcFilter[i]["PNR"].ToString() == newPointName.ToString())
                            {
                                vwd = i;
                            }

                            indexPointMeaning.Add(i);
                        }
                    }
                    else if (Double.Parse(xPos) > 0)
                    {
                        cStart = "I";
                        if ((existPointMeaning && Double.Parse(drcFilter[i]["KWX"].ToString()) > 0) || drcFilter[i]["PNR"].ToString() == newPointName.ToString())
                        {
                            if (drcFilter[i]["PNR"].ToString() == newPointName.ToString())
                            {
                                vwd = i;
                            }

                            indexPointMeaning.Add(i);
                        }
                    }
                    else
                    {
                        cStart = "E";
                        if (drcFilter[i]["PNR"].ToString() == newPointName.ToString())
                        {
                            vwd = i;
                            indexPointMeaning.Add(i);
                        }
                    }

                    // Reset so each row is judged on its own KTYP.
                    existPointMeaning = false;
                }
                // Renumbering mode: the collected rows get consecutive numbers counted outward
                // from the axis.
                if (!this.mainForm.IsPointnameAppend && !isValidPoint)
                {
                    if (cStart == "A")
                    {
                        // Walking the KWX-ascending list backwards numbers the negative side from
                        // the axis outward: KWX -30, -20, -10 become A3, A2, A1.
                        for (int a = indexPointMeaning.Count - 1; a > -1; a--)
                        {
                            drcFilter[(int)indexPointMeaning[a]]["KTYP"] = cStart + ab1.ToString();
                            if (drcFilter[(int)indexPointMeaning[a]]["PNR"].ToString().Trim() == newPointName.ToString().Trim())
                            {
                                newPointMeaning = cStart + ab1.ToString();
                            }

                            ab1++;
                        }
                    }
                    else if (cStart == "I")
                    {
                        // Forward order does the same on the positive side: KWX 10, 20 become I1,
                        // I2.
                        for (int b = 0; b < indexPointMeaning.Count; b++)
                        {
                            drcFilter[(int)indexPointMeaning[b]]["KTYP"] = cStart + in1.ToString();
                            if (drcFilter[(int)indexPointMeaning[b]]["PNR"].ToString() == newPointName.ToString())
                            {
                                newPointMeaning = cStart + in1.ToString();
                            }

                            in1++;
                        }
                    }
                    else if (cStart == "E")
                    {
                        // The new point's PNR must be among the selected rows, otherwise vwd is
                        // still -1 and indexing throws.
                        drcFilter[vwd]["KTYP"] = cStart + "_";
                        if (drcFilter[vwd]["PNR"].ToString() == newPointName.ToString())
                        {
                            newPointMeaning = cStart + "_";
                        }
                    }
                }
                else
                {
                    // Append mode or an outer point keeps existing numbers; pointnr becomes the
                    // largest number among the other collected rows, at least 1.
                    int pointnr = 1;

                    for (int a = 0; a < indexPointMeaning.Count; a++)
                    {
                        if (drcFilter[int.Parse(indexPointMeaning[a].ToString())]["PNR"].ToString().Trim() != newPointName.ToString())
                        {
                            // Every collected row other than the new one got in through a numbered
                            // KTYP, so the suffix parses here.
                            if (int.Parse(drcFilter[(int)indexPointMeaning[a]]["KTYP"].ToString().Trim().Substring(1)) > pointnr)
                            {
                                pointnr = int.Parse(drcFilter[(int)indexPointMeaning[a]]["KTYP"].ToString().Trim().Substring(1));
                            }
                        }
                    }

                    if (cStart == "A" || cStart == "I")
                    {
                        // These counts look for KWF and KTYP markers within the same selection;
                        // drcFilter is then selected again with the original filter and sort, so
                        // vwd points to the same row as before.
                        drcFilter = ds.Tables["Punkte"].Select(currentRowFilter + " AND KWF = '19999'", "KWX");
                        int numIN = drcFilter.Length;

                        drcFilter = ds.Tables["Punkte"].Select(currentRowFilter + " AND KWF = '29999'", "KWX");
                        int numAB = drcFilter.Length;

                        drcFilter = ds.Tables["Punkte"].Select(currentRowFilter + " AND KTYP = '"+ GlobalVar.Achse_KTYP +"'", "KWX");
                        int numA1 = drcFilter.Length;

                        drcFilter = ds.Tables["Punkte"].Select(currentRowFilter, "KWX");

                        if (cStart == "A" && numIN == 1 || cStart == "I" && numA1 == 1)
                        {
                            pointnr = 1;
                        }
                        //wichtig wenn Anzahl punkte in newPointMeaning 2 ist, müssti diese auf 3 hochgezählt werden,
                        //sonst wird in die DB schon vorhandener Punktmeaning geschrieben ohne es zu erhöhen und erzeugt fehler beim Import zum LanduView
                        else if (indexPointMeaning.Count > 1)
                        {
                            pointnr++;
                        }
                        newPointMeaning = cStart + pointnr.ToString();
                        // Without a row matching the PNR, the last row, the one with the largest
                        // KWX, receives the meaning.
                        if (vwd == -1)
                        {
                            vwd = drcFilter.Length - 1;
                        }

                        drcFilter[vwd]["KTYP"] = newPointMeaning;
                    }
                    else if (cStart == "E")
                    {
                        // The row is stored as 001, while the meaning reported to the caller is
                        // E_.
                        drcFilter[vwd]["KTYP"] = "001";
                        newPointMeaning = cStart + "_";
                    }
                }
            }



            // Every path except the Yes answer above ends with true.
            return true;
        }

        /// <summary>Insert KWX, KWY, KWZ, KOAY, KOAZ Dataset after calculation in Database.</summary>
        /// <param name="KWX">Variabler String von KWX.</param>
        /// <param name="KWY">Variabler String von KWY.</param>
        /// <param name="KWZ">Variabler String von KWZ.</param>
        /// <param name="KOAY">Variabler String von KOAY.</param>
        /// <param name="KOAZ">Variabler String von KOAZ.</param>
        /// <param name="KOEL">Variabler String von KOEL.</param>
        /// <param name="KWF">Variabler String von KWF.</param>
        /// <param name="axisID">AchsenID für Bezogenmachung von KOEls.</param>
        public void insertControlValuesToDataset(string KWX, string KWY, string KWZ, string KOAY, string KOAZ, string KOEL,
            string KWF, string axisID)
        {
            // axisID is spliced into the filter expression, so it must be a valid literal for the
            // ID column; only the first matching row is written.
            DataRow[] drc = ds.Tables["Achsen"].Select("ID = " + axisID + " AND KEY = 'myControlNetLoaded'");

            // If no row matches, nothing is stored.
            if (drc.Length != 0)
            {
                // An empty string leaves its column unchanged; the mapping is KWX to VALUE, KWY to
                // VALUE1, KWZ to VALUE2, KOAY to VALUE3, KOAZ to VALUE4, KOEL to KEY2 and KWF to
                // VALUE5.
                if (KWX != "")
                {
                    drc[0]["VALUE"] = KWX;
                }
                if (KWY != "")
                {
                    drc[0]["VALUE1"] = KWY;
                }
                if (KWZ != "")
                {
                    drc[0]["VALUE2"] = KWZ;
                }
                if (KOAY != "")
                {
                    drc[0]["VALUE3"] = KOAY;
                }
                if (KOAZ != "")
                {
                    drc[0]["VALUE4"] = KOAZ;
                }
                if (KOEL != "")
                {
                    drc[0]["KEY2"] = KOEL;
                }
                if (KWF != "")
                {
                    drc[0]["VALUE5"] = KWF;
                }
            }       
        }


        #endregion

        /// <summary>
        /// The "easyQP" row of a data set carries the program version it was written with. A set
        /// of a newer program is refused; otherwise the row gets this program's version.
        /// </summary>
        private bool checkDataSetVersion(DataSet dataSet, FileVersionInfo fvi)
        {
            DataTable table = dataSet.Tables["easyQP"];
            // Sets whose schema has no Version column pass unchanged and get no stamp.
            if (!table.Columns.Contains("Version"))
            {
                return true;
            }
            Version stored;
            if (Version.TryParse(table.Rows[0]["Version"].ToString(), out stored) && stored > new Version(fvi.FileVersion))
            {
                return false;
            }
            // Rows[0] must exist, which fillDataSet ensures before both of its calls.
            table.Rows[0]["Version"] = fvi.FileVersion;
            return true;
        }
    }
}
