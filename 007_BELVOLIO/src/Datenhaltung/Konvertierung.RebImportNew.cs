/*
 * Imports a fixed-column text file named daten.dat, found inside the folder given as fileName,
 * into the project data set under one axis. After orderREBFile runs, a pre-check can fill the
 * shared lists verticalValues, wrongTypeValues and wrongOrderValues. If any of them has entries, a
 * log file and a VerticalDialog let the user choose how flagged points are handled, and the
 * choices are stored in fields. The main pass reads each line, padded to 80 characters, and
 * handles it by its two-character type code: "05" lines become curveband positions, "91" lines
 * become positions and surfaces with an overlap check, and "DA" lines are grouped by station and
 * horizon in pointList and written when the group changes and on the last line. On success the
 * project XML is stored, the tree is reloaded and daten.dat is deleted.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using System.Linq;
using DevExpress.XtraEditors.DXErrorProvider;

using BELVOLIO.Visualisierung;


namespace BELVOLIO.Datenhaltung
{
    partial class Konvertierung
    {


        #region REAXS DA66

        /// <summary>
        /// Returns true when the whole file has been processed and false when the user cancels a
        /// dialog, the axis cannot be created or a line fails to parse. fileName is a folder,
        /// because daten.dat is appended to it. selectedDATypes is compared entry by entry through
        /// ToString against the line type codes. An empty actAxisSelected means the currently
        /// selected axis is used.
        /// </summary>
        public bool ImportDataFromREBNew(string fileName, ArrayList selectedDATypes, string actAxisSelected, DataSet dataSet)
        {
            // The progress dialog is kept in the field tmpProgressBar and shown as a marquee,
            // because the number of lines is not known in advance. Its message text is changed at
            // each phase and for each record.
            tmpProgressBar = new ProgressDialog();
            tmpProgressBar.initializeProgressValues(0, 0, 0, ProgressBarStyle.Marquee);
            tmpProgressBar.setCounter(true, 0, 0);
            tmpProgressBar.setHeaderText(SysCmn.Language.getMessage(9512));
            tmpProgressBar.setMessageText("");
            tmpProgressBar.Show();

            // These locals carry the DA grouping state from line to line. curStation and
            // curHorizonName hold the group being collected, and the prev values hold the group
            // before it. stationID is the data-set ID of the station that horizons are written
            // under, and newChainageID is the axis ID. prevChainageID serves the "91" records.
            string curStation = "";
            string stationID = "";
            string newChainageID = "";
            string curHorizonName = "";
            string newHorizonID = "";
            string newPositionID = "";
            string prevHorizonName = "";
            string prevStation = "";
            string prevChainageID = "";

            // The three check lists are fields shared with retrieveVerticalPoints and
            // VerticalDialog. They are emptied first so that a new check does not report entries
            // left over from an earlier run.
            verticalValues.Clear();
            wrongOrderValues.Clear();
            wrongTypeValues.Clear();


            tmpProgressBar.setMessageText(SysCmn.Language.getMessage(9553));
            // orderREBFile runs before anything reads daten.dat, and both the vertical check and
            // the main reader below open that file only after this call.
            orderREBFile(fileName, actAxisSelected);


            // The vertical and order check runs only when "DA" is among the selected types. The
            // break ensures it runs once even if "DA" appears more than once in the selection.
            for (int ii = 0; ii < selectedDATypes.Count; ii++)
            {
                if (selectedDATypes[ii].ToString() == "DA")
                {
                    tmpProgressBar.setMessageText(SysCmn.Language.getMessage(9596));
                    //check for vertical elements
                    retrieveVerticalPoints(fileName + @"\daten.dat");
                    break;
                }
            }

            // Each list holds groups of four entries: chainage, horizon, X and Y. The loops below
            // therefore step by 4 and read i to i+3. The log and the dialog appear only when at
            // least one list has entries.
            if (verticalValues.Count > 0 || wrongTypeValues.Count > 0 || wrongOrderValues.Count > 0)
            {
                //create logfile
                string logPath = mainForm.LogDir + SysCmn.Language.getMessage(9685) + DateTime.Now.ToShortDateString().Replace("/", "-") + "easyQP.log";
                // Any log file with the same name is deleted first, so the Append mode below
                // starts on an empty file and the log holds only this run. The slashes in the
                // short date are replaced with dashes to keep the file name valid.
                if (File.Exists(logPath))
                {
                    System.GC.Collect();
                    File.Delete(logPath);
                }
                FileStream logFile = new FileStream(logPath, FileMode.Append, FileAccess.Write);
                StreamWriter TextFile = new StreamWriter(logFile);

                // The log starts with a header that carries the project name, followed by one
                // section for each non-empty list, separated by underscore lines.
                TextFile.WriteLine("easyQP-Log-File - " + mainForm.ActProjectName + SysCmn.Language.getMessage(9760));

                if (wrongTypeValues.Count > 0)
                {
                    TextFile.WriteLine("Falsche Punkttypen:");
                    for (int i = 0; i < wrongTypeValues.Count; i = i + 4)
                        TextFile.WriteLine("   Chainage:" + wrongTypeValues[i].ToString() + "        Horizont: #" + wrongTypeValues[i + 1].ToString() + "         X: " + wrongTypeValues[i + 2].ToString() + "         Y: " + wrongTypeValues[i + 3].ToString());

                    TextFile.WriteLine("________________________________________________________");
                }

                if (verticalValues.Count > 0)
                {
                    TextFile.WriteLine("Vertikale Punkte:");
                    for (int i = 0; i < verticalValues.Count; i = i + 4)
                        TextFile.WriteLine("   Chainage:" + verticalValues[i].ToString() + "        Horizont: #" + verticalValues[i + 1].ToString() + "         X: " + verticalValues[i + 2].ToString() + "         Y: " + verticalValues[i + 3].ToString());

                    TextFile.WriteLine("________________________________________________________");
                }

                if (wrongOrderValues.Count > 0)
                {
                    TextFile.WriteLine("Falsche Reihenfolge:");
                    for (int i = 0; i < wrongOrderValues.Count; i = i + 4)
                        TextFile.WriteLine("   Chainage:" + wrongOrderValues[i].ToString() + "        Horizont: #" + wrongOrderValues[i + 1].ToString() + "         X: " + wrongOrderValues[i + 2].ToString() + "         Y: " + wrongOrderValues[i + 3].ToString());
                }

                // The writer and the stream are closed before the dialog opens, so the log is
                // complete on disk while the user reads it.
                TextFile.Close();
                logFile.Close();
                // VerticalDialog receives the same three lists and this Konvertierung instance.
                // When it is cancelled, the choice fields are blanked and the progress dialog is
                // closed before returning false below.
                VerticalDialog checkVerticalsForm = new VerticalDialog(verticalValues, wrongOrderValues, wrongTypeValues, this);
                DialogResult dr = checkVerticalsForm.ShowDialog();
                if (checkVerticalsForm.IsCancelled)
                {
                    handleVerticalPoints = "";
                    handleErrorPoints = "";
                    handleOrderPoints = "";

                    tmpProgressBar.Close();
                    tmpProgressBar.Dispose();
                }
                else
                {
                    // The radio-button choices are copied into fields. handleErrorPoints,
                    // handleOrderPoints and handleOrderPointsCheckState decide, in the DA branch,
                    // which stations or points listed in discardStationHorizon are skipped.
                    handleVerticalPoints = checkVerticalsForm.CheckedVerticalRadiobutton;
                    handleErrorPoints = checkVerticalsForm.CheckedErrorRadiobutton;
                    handleOrderPoints = checkVerticalsForm.CheckedOrderRadiobutton;
                    handleOrderPointsCheckState = checkVerticalsForm.CheckedOrdercheckBox;
                }

                if (checkVerticalsForm.IsCancelled)
                {
                    return false;
                }
            }

            // The lists are emptied once the dialog has been shown. posList is also reset, because
            // it holds the overlap reference of the "91" records and must not keep a chainage from
            // an earlier import.
            verticalValues.Clear();
            wrongOrderValues.Clear();
            wrongTypeValues.Clear();

            StreamReader reader = null;

            posList.Clear();

            verticalValues.Clear();
            wrongOrderValues.Clear();
            wrongTypeValues.Clear();

            try
            {
                // The file is read as UTF-8. If opening fails, the error only goes to the console
                // and reader stays null. The first ReadLine inside the try block below then
                // throws, and its catch shows the error message and returns false.
                reader = new StreamReader(fileName + @"\daten.dat", System.Text.Encoding.UTF8);
            }
            catch (Exception e)
            {
                Console.WriteLine("The file could not be read:" + fileName + SysCmn.Language.getMessage(9236) + e.Message);
            }


            string line = null;
            string rawString = "";

            // chainageCounter, surfStatCounter and da66Counter count "05", "91" and "DA" lines.
            // Each triggers its one-time setup only when it reaches 1: resetting "05" data, asking
            // about existing horizons, or showing the import dialogs.
            int chainageCounter = 0;
            int surfStatCounter = 0;
            int da66Counter = 0;

            // overlapSkipped records that at least one "91" record was dropped for overlapping. It
            // is reported once, after the loop.
            bool overlapSkipped = false;
            bool overlapObjects = false;
            bool notInserted = false;

            // newHorizonsNames maps a trimmed two-character horizon key from the file to the name
            // chosen in the rename dialog. DA lines whose key is not in this table are ignored.
            Hashtable newHorizonsNames = new Hashtable();

            string curChainage = "";
            string curStationID = "";
            string curPosID = "";
            string curSurfaceID = "";
            string curDataType = "";
            string surfaceInformation = " ";
            string curHorizonID = "";
            string curHorizonEndID = "";
            string horizonName = "";
            string horizonIDPlanum = "";
            string station = "";
            string position = "";
            // Only indices 2 to 9 of horizontalRoh are filled from the line. Indices 0 and 1 stay
            // empty strings, and the array is rebuilt for each "91" record.
            string[] horizontalRoh = new string[] { "", "", "", "", "", "", "", "", "", "" };

            double cRoh = 0F;
            double dRoh = 0F;
            double horizontalRoh4 = 0F;
            double horizontalRoh6 = 0F;
            double horizontalRoh8 = 0F;
            double horizontalRoh9 = 0F;

            // setOnceFlag ensures the configuration write further down happens at most once per
            // import.
            bool setOnceFlag = false;

            // An empty axis name, or one equal to the selected axis name, uses the selected axis
            // ID. Any other name goes through insertAxisToDataSet, and a result of "-1" ends the
            // import with false.
            if (actAxisSelected != "")
            {

                if (actAxisSelected != mainForm.ActSelectedAxisName)
                {
                    //Vergleich Achsenname, ist Achsenname nicht vorhanden, wird es angelegt
                    newChainageID = tabV.insertAxisToDataSet(actAxisSelected, false);
                    if (newChainageID == "-1")
                        return false;
                }
                else
                    newChainageID = mainForm.ActSelectedAxisID;

            }
            else
            {
                newChainageID = mainForm.ActSelectedAxisID;
            }



            try
            {
                // refreshHorizonTable becomes true only when existing "03" rows were found for the
                // selected axis and the user chose to reset them. In that case every new chainage
                // gets a fresh position. Otherwise positions are looked up first and reused when
                // found.
                bool refreshHorizonTable = false;
                while ((line = reader.ReadLine()) != null)
                {

                    rawString = line;
                    // Padding to 80 characters keeps every fixed-column Substring below in range
                    // on short lines. A line longer than 80 keeps its tail, which "91" records
                    // read as surface information.
                    line = rawString.PadRight(80, ' ');

                    curDataType = line.Substring(0, 2);

                    //Check DataTypes
                    notInserted = false;

                    // notInserted becomes true when the line's type code is among the selected
                    // types. Only such lines are processed, and all others are skipped silently.
                    for (int i = 0; i < selectedDATypes.Count; i++)
                    {
                        if (selectedDATypes[i].ToString() == curDataType)
                        {
                            notInserted = true;
                            break;
                        }
                    }

                    if (notInserted)
                    {
                        if (curDataType == "05")
                        {

                            // Each "05" line is read independently. The four fields are cleared
                            // first so that a value from the previous line cannot carry over.
                            tmpProgressBar.setMessageText(SysCmn.Language.getMessage(10576));

                            //every first time of a loop needs to reinitalize
                            //the variables, so the old values are not saved
                            curChainage = "";
                            curStationID = "";
                            curPosID = "";
                            curSurfaceID = "";
                            chainageCounter++;
                            // On the first "05" line, all existing "05" data of the target axis is
                            // reset, so the file's curveband replaces what was there.
                            if (chainageCounter == 1)
                                //remove all existing surfaces
                                mainForm.TabV.resetDataTypeInAxis(newChainageID, "05", SysCmn.Language.getMessage(10627));
                            curChainage = line.Substring(9, 9);
                            // Each numeric field is read the same way: leading blanks are trimmed,
                            // remaining blanks become zeros, and the result is parsed and divided
                            // by 1000. For example, "    12345" becomes "12345", then 12.345,
                            // formatted as "12.345". An all-blank chainage becomes "" and
                            // double.Parse throws, so the catch ends the import.
                            curChainage = curChainage.TrimStart(null);
                            curChainage = curChainage.Replace(" ", "0");
                            double chainageChanged = (double.Parse(curChainage)) / 1000;

                            // The chainage and the station are formatted with three decimals. The
                            // two position values below use plain ToString instead, so "     1500"
                            // becomes "1.5".
                            curChainage = string.Format("{0:0.000}", double.Parse(chainageChanged.ToString()));
                            curStationID = line.Substring(21, 9);
                            curStationID = curStationID.TrimStart(null);
                            curStationID = curStationID.Replace(" ", "0");
                            chainageChanged = (double.Parse(curStationID)) / 1000;
                            curStationID = string.Format("{0:0.000}", double.Parse(chainageChanged.ToString()));
                            curPosID = line.Substring(30, 10);
                            curPosID = curPosID.TrimStart(null);
                            curPosID = curPosID.Replace(" ", "0");
                            chainageChanged = (double.Parse(curPosID)) / 1000;
                            curPosID = chainageChanged.ToString();

                            curSurfaceID = line.Substring(40, 10);
                            curSurfaceID = curSurfaceID.TrimStart(null);
                            curSurfaceID = curSurfaceID.Replace(" ", "0");
                            // An all-blank surface field ends up as an empty string after
                            // trimming. It is stored as "0" rather than parsed, which would throw.
                            if (curSurfaceID != "")
                            {
                                chainageChanged = (double.Parse(curSurfaceID)) / 1000;
                                curSurfaceID = chainageChanged.ToString();
                            }
                            else
                            {
                                curSurfaceID = "0";
                            }

                            // The four converted values are written as one curveband position
                            // under the target axis.
                            mainForm.TabV.insertCurvebandPositionToDataset(newChainageID, curChainage, curStationID, curPosID, curSurfaceID);
                        }
                        else if (curDataType == "91")
                        {
                            //every first time of a loop needs to reinitalize
                            //the variables, so the old values are not saved
                            curChainage = "";
                            // Every field of a "91" record is reset before parsing, so a blank
                            // column cannot inherit a value from the previous record.
                            curHorizonID = "";
                            curHorizonEndID = "";
                            horizonName = "";
                            horizonIDPlanum = "";
                            station = "";
                            position = "";
                            horizontalRoh = new string[] { "", "", "", "", "", "", "", "", "", "" };
                            horizontalRoh4 = 0F;
                            horizontalRoh6 = 0F;
                            horizontalRoh8 = 0F;
                            horizontalRoh9 = 0F;


                            surfStatCounter++;
                            // On the first "91" record, rows of type "03" filtered by the selected
                            // axis ID decide whether the user is asked. Answering Yes resets "03"
                            // in the target axis and switches to refresh mode. Answering No, or
                            // having no rows, keeps lookup mode.
                            if (surfStatCounter == 1)
                            {

                                if (mainForm.createFilteredSortedDataTable("03", "ID ='" + mainForm.ActSelectedAxisID + "'", "", "", null).Rows.Count > 0)
                                {
                                    //remove all existing horizons
                                    if (MessageBox.Show(SysCmn.Language.getMessage(10683), SysCmn.Language.getMessage(10853), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        refreshHorizonTable = true;
                                        mainForm.TabV.resetDataTypeInAxis(newChainageID, "03", SysCmn.Language.getMessage(10896));
                                    }
                                    else
                                    {
                                        refreshHorizonTable = false;
                                    }
                                }
                            }

                            // The chainage is kept as the raw seven characters from column 2,
                            // unconverted. It is compared as a string with prevChainageID and
                            // posList, and it is used as the position name.
                            curChainage = line.Substring(2, 7);

                            if (line.Length > 80)
                            {
                                // Text after column 80 is present only when the raw line was
                                // longer than 80 characters. It becomes the position's surface
                                // information.
                                surfaceInformation = line.Substring(80).Trim();
                            }
                            else
                            {
                                surfaceInformation = "";
                            }

                            tmpProgressBar.setMessageText(SysCmn.Language.getMessage(10926) + curChainage + SysCmn.Language.getMessage(10981));

                            // curHorizonID and curHorizonEndID keep the unscaled digit strings
                            // that the overlap test compares. cRoh and dRoh are the same values
                            // divided by 1000 and are passed to the data set.
                            curHorizonID = line.Substring(9, 9);
                            curHorizonID = curHorizonID.TrimStart(null);
                            curHorizonID = curHorizonID.Replace(" ", "0");

                            cRoh = double.Parse(curHorizonID) / 1000;

                            horizonName = line.Substring(18, 1);
                            horizonIDPlanum = line.Substring(19, 1);
                            curHorizonEndID = line.Substring(21, 9);
                            curHorizonEndID = curHorizonEndID.TrimStart(null);
                            curHorizonEndID = curHorizonEndID.Replace(" ", "0");
                            dRoh = double.Parse(curHorizonEndID) / 1000;

                            station = line.Substring(40, 2);
                            // A two-character field with exactly one non-blank character gets its
                            // blank turned into a zero. For example, " 5" becomes "05" and "5 "
                            // becomes "50". A field that is entirely blank stays as two spaces.
                            if (station.Replace(" ", "").Length == 1)
                            {
                                station = station.Replace(" ", "0");
                            }


                            position = line.Substring(42, 2);
                            if (position.Replace(" ", "").Length == 1)
                            {
                                position = position.Replace(" ", "0");
                            }
                            // Six-character values are trimmed and, if they parse, divided by
                            // 1000. For example, "  2500" becomes "2.5". A value that does not
                            // parse, including an empty one, is kept as the trimmed text.
                            horizontalRoh[4] = line.Substring(44, 6);
                            horizontalRoh[4] = horizontalRoh[4].TrimStart(null);
                            if (double.TryParse(horizontalRoh[4], out horizontalRoh4))
                            {
                                horizontalRoh4 = horizontalRoh4 / 1000;
                                horizontalRoh[4] = horizontalRoh4.ToString();
                            }

                            // Indices 3, 5, 2 and 7 are two-character fields taken raw without any
                            // conversion. Columns 62 to 63 and 72 to 73 are not read.
                            horizontalRoh[3] = line.Substring(50, 2);
                            horizontalRoh[5] = line.Substring(52, 2);
                            horizontalRoh[6] = line.Substring(54, 6);
                            horizontalRoh[6] = horizontalRoh[6].TrimStart(null);
                            if (double.TryParse(horizontalRoh[6], out horizontalRoh6))
                            {
                                horizontalRoh6 = horizontalRoh6 / 1000;
                                horizontalRoh[6] = horizontalRoh6.ToString();
                            }

                            horizontalRoh[2] = line.Substring(60, 2);

                            horizontalRoh[8] = line.Substring(64, 6);
                            horizontalRoh[8] = horizontalRoh[8].TrimStart(null);
                            if (double.TryParse(horizontalRoh[8], out horizontalRoh8))
                            {
                                horizontalRoh8 = horizontalRoh8 / 1000;
                                horizontalRoh[8] = horizontalRoh8.ToString();
                            }

                            horizontalRoh[7] = line.Substring(70, 2);
                            horizontalRoh[9] = line.Substring(74, 6);
                            horizontalRoh[9] = horizontalRoh[9].TrimStart(null);

                            if (double.TryParse(horizontalRoh[9], out horizontalRoh9))
                            {
                                horizontalRoh9 = horizontalRoh9 / 1000;
                                horizontalRoh[9] = horizontalRoh9.ToString();
                            }
                            //Surfacevalues were set only once
                            if (setOnceFlag == false)
                            {
                                // horizonName, horizonIDPlanum and position are fixed-length
                                // substrings of a padded line, so they are never empty. The
                                // condition therefore holds on the first "91" record that reaches
                                // it.
                                if (position != "" || horizontalRoh[4] != "" || horizonName != "" || horizontalRoh[5] != "" ||
                                    horizontalRoh[6] != "" || horizonIDPlanum != "" || horizontalRoh[8] != "" || horizontalRoh[9] != "")
                                {
                                    setOnceFlag = true;

                                    // "01" is written to Property11 of the first mainProperties
                                    // row and mirrored in FDCREATEOPTION. cfg.xml is then saved,
                                    // and the surface grid entries are refreshed.
                                    mainForm.CfgDataSet.Tables["mainProperties"].Rows[0]["Property11"] = "01";
                                    mainForm.FDCREATEOPTION = "01";
                                    mainForm.CfgDataSet.WriteXml(mainForm.ConfigDir + "\\cfg.xml");

                                    mainForm.setDgSurfaceEntries();
                                }
                            }


                            // The first record of a chainage creates or finds the position. Later
                            // records of the same chainage add surfaces to that position, after
                            // the overlap test.
                            if (curChainage != prevChainageID)
                            {

                                // A station field of "00" skips the record before prevChainageID
                                // is updated. The next record with the same chainage is therefore
                                // still treated as the first of its chainage.
                                if (station == "00")
                                {
                                    continue;
                                }

                                if (refreshHorizonTable)
                                {
                                    // In refresh mode a new position is created with the chainage
                                    // as both of its names, and this record's surface is inserted.
                                    // posList is then reset to this surface's chainage, start and
                                    // end strings.
                                    newPositionID = mainForm.TabV.insertPositionToDataSet(newChainageID, curChainage, curChainage, surfaceInformation, "", "", "", SysCmn.Language.getMessage(11080));

                                    mainForm.TabV.insertSurfaceToDataSet(newPositionID, cRoh.ToString(), dRoh.ToString(), station, position, horizonName, horizontalRoh[4], horizontalRoh[3], horizontalRoh[5],
                                        horizonIDPlanum, horizontalRoh[6], horizontalRoh[2], horizontalRoh[8], horizontalRoh[7], horizontalRoh[9]);

                                    posList.Clear();
                                    posList.Add(curChainage);
                                    posList.Add(curHorizonID);
                                    posList.Add(curHorizonEndID);

                                }
                                else
                                {

                                    // In lookup mode a "03" row is searched by the selected axis
                                    // ID and by column "1" equal to the chainage. Single quotes
                                    // are doubled so the filter expression stays valid. When a row
                                    // is found, its column "7" gives the position ID.
                                    DataTable HorTable = Visualisierung.easyQP.Get().createFilteredSortedDataTable("03", "ID ='" + Visualisierung.easyQP.Get().ActSelectedAxisID + "' AND 1='" + curChainage.Replace("'", "''") + "'", "", "", null);
                                    if (HorTable.Rows.Count > 0)
                                    {
                                        newPositionID = HorTable.Rows[0]["7"].ToString();


                                        // The surface is inserted into a found position only if no
                                        // surface with this start string exists under it. Only
                                        // then is posList reset. Otherwise posList keeps the
                                        // previous chainage's entry, and the overlap test below
                                        // finds no match.
                                        if (mainForm.TabV.isItemExistingInParent("5", "05", curHorizonID, "7", newPositionID, "") == "")
                                        {
                                            mainForm.TabV.insertSurfaceToDataSet(newPositionID, cRoh.ToString(), dRoh.ToString(), station, position, horizonName, horizontalRoh[4], horizontalRoh[3], horizontalRoh[5],
                                                horizonIDPlanum, horizontalRoh[6], horizontalRoh[2], horizontalRoh[8], horizontalRoh[7], horizontalRoh[9]);

                                            posList.Clear();
                                            posList.Add(curChainage);
                                            posList.Add(curHorizonID);
                                            posList.Add(curHorizonEndID);

                                        }
                                    }
                                    else
                                    {
                                        // When no position exists for the chainage, one is created
                                        // exactly as in refresh mode.
                                        newPositionID = mainForm.TabV.insertPositionToDataSet(newChainageID, curChainage, curChainage, surfaceInformation, "", "", "", SysCmn.Language.getMessage(11080));

                                        mainForm.TabV.insertSurfaceToDataSet(newPositionID, cRoh.ToString(), dRoh.ToString(), station, position, horizonName, horizontalRoh[4], horizontalRoh[3], horizontalRoh[5],
                                            horizonIDPlanum, horizontalRoh[6], horizontalRoh[2], horizontalRoh[8], horizontalRoh[7], horizontalRoh[9]);

                                        posList.Clear();
                                        posList.Add(curChainage);
                                        posList.Add(curHorizonID);
                                        posList.Add(curHorizonEndID);

                                    }
                                }

                            }
                            else
                            {
                                overlapObjects = false;

                                // posList holds triples of chainage, start and end, and only the
                                // first surface of the chainage is stored there. Later surfaces of
                                // the same chainage are compared with it but are never added to
                                // it.
                                for (int i = 0; i < posList.Count; i = i + 3)
                                {
                                    if (posList[i].ToString() == curChainage)
                                    {
                                        // An overlap is a start or an end lying strictly inside
                                        // the stored range, or a range that covers it completely.
                                        // With a stored range of 1000 to 5000, the range 2000 to
                                        // 6000 overlaps and 500 to 6000 overlaps, but 5000 to 8000
                                        // only touches and is accepted.
                                        if ((double.Parse(curHorizonID) > double.Parse(posList[i + 1].ToString()) && double.Parse(curHorizonID) < double.Parse(posList[i + 2].ToString())) ||
                                            (double.Parse(curHorizonEndID) > double.Parse(posList[i + 1].ToString()) && double.Parse(curHorizonEndID) < double.Parse(posList[i + 2].ToString())))
                                        {
                                            overlapObjects = true;
                                            break;
                                        }
                                        else if (double.Parse(curHorizonID) <= double.Parse(posList[i + 1].ToString()) && double.Parse(curHorizonEndID) >= double.Parse(posList[i + 2].ToString()))
                                        {
                                            overlapObjects = true;
                                            break;
                                        }
                                    }

                                }

                                // An overlapping record is skipped and only flagged. One message
                                // after the loop reports that records were dropped.
                                if (overlapObjects)
                                {
                                    overlapSkipped = true;
                                    continue;
                                }

                                // newPositionID still holds the position of the first record of
                                // this chainage, so the existence check and the insert apply to
                                // that position.
                                string isExist = mainForm.TabV.isItemExistingInParent("5", "05", curHorizonID, "7",
                                    newPositionID, "");



                                // In lookup mode an existing surface with the same start is left
                                // untouched. In refresh mode it is deleted by position, start and
                                // end and then inserted again, so the file's values win.
                                if (!refreshHorizonTable)
                                {
                                    if (isExist == "")
                                        mainForm.TabV.insertSurfaceToDataSet(newPositionID, cRoh.ToString(), dRoh.ToString(), station, position, horizonName, horizontalRoh[4], horizontalRoh[3],
                                            horizontalRoh[5], horizonIDPlanum, horizontalRoh[6], horizontalRoh[2], horizontalRoh[8], horizontalRoh[7], horizontalRoh[9]);
                                }
                                else
                                {
                                    if (isExist != "")
                                    {
                                        mainForm.TabV.deleteSurfaceInDataSet(newPositionID, cRoh.ToString(), dRoh.ToString());
                                    }
                                    mainForm.TabV.insertSurfaceToDataSet(newPositionID, cRoh.ToString(), dRoh.ToString(), station, position, horizonName, horizontalRoh[4], horizontalRoh[3],
                                        horizontalRoh[5], horizonIDPlanum, horizontalRoh[6], horizontalRoh[2], horizontalRoh[8], horizontalRoh[7], horizontalRoh[9]);
                                }
                            }

                            // Storing the chainage lets the next record tell a new chainage from
                            // the current one.
                            prevChainageID = curChainage;

                            continue;
                        }

                        else if (curDataType == "DA")
                        {
                            // DA66LineCounter counts every DA line and is compared later with
                            // List66.Count to detect the last line. da66Counter only triggers the
                            // dialogs on the first DA line.
                            DA66LineCounter++;
                            da66Counter++;

                            if (da66Counter == 1)
                            {
                                tmpProgressBar.setMessageText("");
                                // The first DA line opens ImportDA, whose HandleDataStr selects
                                // the mode for existing data. It is compared below with messages
                                // 11246 and 11259. Cancelling closes the reader and returns false.
                                ImportDA importDialog = new ImportDA();
                                if (importDialog.ShowDialog() == DialogResult.OK)
                                {
                                    Application.DoEvents();
                                    Cursor.Current = Cursors.WaitCursor;
                                    handleDataStr = importDialog.HandleDataStr;
                                    // The distinct horizons of the file are read through
                                    // getDistinctHorizonsFromREB. An empty result ends the import
                                    // with an error message.
                                    DataView horizonView = new DataView(getDistinctHorizonsFromREB(fileName));
                                    if (horizonView.Count == 0 || horizonView.Count == 0 && horizonView[0][SysCmn.Language.getMessage(2377)].ToString().Trim() == "")
                                    {
                                        MessageBox.Show(SysCmn.Language.getMessage(9303), SysCmn.Language.getMessage(9414), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        tmpProgressBar.Close();
                                        tmpProgressBar.Dispose();
                                        reader.Close();
                                        return false;
                                    }
                                    if (horizonView.Count == 0)
                                    {
                                        MessageBox.Show(SysCmn.Language.getMessage(11091), SysCmn.Language.getMessage(9414), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        tmpProgressBar.Close();
                                        tmpProgressBar.Dispose();
                                        reader.Close();
                                        return false;
                                    }
                                    // The rename dialog returns the key-to-name table. Cancelling
                                    // disposes the progress dialog, closes the reader and returns
                                    // false.
                                    REBImportRenameHorizon renameHorizonForm = new REBImportRenameHorizon(horizonView);
                                    renameHorizonForm.ShowDialog();
                                    if (!renameHorizonForm.IsCancelled)
                                    {
                                        newHorizonsNames = renameHorizonForm.HorizonHashTable;
                                    }
                                    else
                                    {
                                        tmpProgressBar.Dispose();
                                        reader.Close();
                                        return false;
                                    }
                                    isFirstLine = true;
                                }
                                else
                                {
                                    tmpProgressBar.Close();
                                    tmpProgressBar.Dispose();
                                    reader.Close();
                                    return false;
                                }
                            }

                            // The horizon key is read from columns 7 to 8 and replaced by its new
                            // name. The station is parsed directly from columns 9 to 17, since
                            // surrounding blanks are allowed, and divided by 1000, so "    12345"
                            // gives 12.345.
                            string horizonKey = line.Substring(7, 2);
                            if (newHorizonsNames.ContainsKey(horizonKey.Trim()))
                            {
                                horizonKey = newHorizonsNames[horizonKey.Trim()].ToString();
                                double stationValue = double.Parse(line.Substring(9, 9)) / 1000;

                                tmpProgressBar.setMessageText(SysCmn.Language.getMessage(11160) + stationValue.ToString() + SysCmn.Language.getMessage(11225) + horizonKey + SysCmn.Language.getMessage(10981));

                                // Eight seven-character values are read from columns 21, 28, 36,
                                // 43, 51, 58, 66 and 73. Columns 35, 50 and 65 are skipped. Blanks
                                // become zeros as in the "05" fields.
                                string coord1 = line.Substring(21, 7);
                                coord1 = coord1.TrimStart(null);
                                coord1 = coord1.Replace(" ", "0");
                                string coord2 = line.Substring(28, 7);
                                coord2 = coord2.TrimStart(null);
                                coord2 = coord2.Replace(" ", "0");
                                string coord3 = line.Substring(36, 7);
                                coord3 = coord3.TrimStart(null);
                                coord3 = coord3.Replace(" ", "0");
                                string coord4 = line.Substring(43, 7);
                                coord4 = coord4.TrimStart(null);
                                coord4 = coord4.Replace(" ", "0");
                                string coord5 = line.Substring(51, 7);
                                coord5 = coord5.TrimStart(null);
                                coord5 = coord5.Replace(" ", "0");
                                string coord6 = line.Substring(58, 7);
                                coord6 = coord6.TrimStart(null);
                                coord6 = coord6.Replace(" ", "0");
                                string coord7 = line.Substring(66, 7);
                                coord7 = coord7.TrimStart(null);
                                coord7 = coord7.Replace(" ", "0");
                                string coord8 = line.Substring(73, 7);
                                coord8 = coord8.TrimStart(null);
                                coord8 = coord8.Replace(" ", "0");

                                bool discardStation = false;
                                bool discardPoint = false;

                                // discardStationHorizon holds pairs of station and horizon. The
                                // rules are checked in order for each pair: the error choice 1909
                                // discards the whole station, "0" discards the matching point, and
                                // 1919 stops the search at once, so the order rules are not
                                // checked either. The order rules apply only when
                                // handleOrderPointsCheckState is false.
                                for (int i = 0; i < discardStationHorizon.Count; i = i + 2)
                                {
                                    string discardStationValue = discardStationHorizon[i].ToString();
                                    string discardHorizonValue = discardStationHorizon[i + 1].ToString();

                                    if (handleErrorPoints == SysCmn.Language.getMessage(1909) && stationValue == double.Parse(discardStationValue))
                                    {
                                        discardStation = true;
                                        break;
                                    }
                                    // Horizons are compared with float.Parse on the renamed key. A
                                    // name that is not numeric throws when this comparison is
                                    // reached, and the catch then ends the import.
                                    if (handleErrorPoints == "0" && stationValue == double.Parse(discardStationValue) && float.Parse(horizonKey) == float.Parse(discardHorizonValue))
                                    {
                                        discardPoint = true;
                                        break;
                                    }
                                    if (handleErrorPoints == SysCmn.Language.getMessage(1919))
                                    {
                                        break;
                                    }
                                    if (!handleOrderPointsCheckState && handleOrderPoints == SysCmn.Language.getMessage(1909) && stationValue == double.Parse(discardStationValue))
                                    {
                                        discardStation = true;
                                        break;
                                    }
                                    if (!handleOrderPointsCheckState && handleOrderPoints == "0" && stationValue == double.Parse(discardStationValue) && float.Parse(horizonKey) == float.Parse(discardHorizonValue))
                                    {
                                        discardPoint = true;
                                        break;
                                    }
                                }

                                // A discarded line is neither collected nor grouped. If it is the
                                // last DA line, the final write below does not run for it.
                                if (!(discardStation | discardPoint))
                                {
                                    isFirstLine = false;

                                    if (curHorizonName == horizonKey)
                                    {
                                        isNewHorizon = false;
                                    }
                                    else
                                    {
                                        prevHorizonName = curHorizonName;
                                        curHorizonName = horizonKey;
                                        isNewHorizon = true;
                                    }

                                    // A station change also marks a new horizon once a previous
                                    // horizon name exists. This ensures the points of the old
                                    // station are flushed even when the horizon key stays the
                                    // same.
                                    if (curStation == stationValue.ToString())
                                    {
                                        isNewStation = false;
                                    }
                                    else
                                    {
                                        prevStation = curStation;
                                        curStation = stationValue.ToString();
                                        isNewStation = true;
                                        if (prevHorizonName != "")
                                            isNewHorizon = true;
                                    }

                                    if (!isNewStation && !isNewHorizon)
                                    {
                                        // Same station and same horizon: the values are only
                                        // collected in pointList until the group changes.
                                        addPointsToPointList(coord1, coord2, coord3, coord4, coord5, coord6, coord7, coord8);
                                    }
                                    else if (!isNewStation && isNewHorizon)
                                    {
                                        if (prevHorizonName == "")
                                            prevHorizonName = horizonKey;

                                        // On a horizon change at the same station, the points
                                        // collected so far are written under the previous horizon
                                        // name and the current station. They pass through
                                        // checkPointListForErrorsAndVertical first, and then the
                                        // list restarts with this line's values.
                                        PointF[] horizonPoints = checkPointListForErrorsAndVertical(prevHorizonName, string.Format("{0:0.000}", double.Parse(curStation.ToString())), true, true);
                                        string existingHorizonID = mainForm.TabV.isItemExistingInParent(SysCmn.Language.getMessage(1615), SysCmn.Language.getMessage(2377), prevHorizonName, SysCmn.Language.getMessage(3550), stationID, SysCmn.Language.getMessage(1757));

                                        // When the data choice matches message 11246 and the
                                        // horizon already exists, the points are appended to the
                                        // existing horizon, as in the new-station branches.
                                        if (handleDataStr != SysCmn.Language.getMessage(11246) || existingHorizonID == "")
                                        {
                                            // In the mode of message 11259, an existing horizon is
                                            // deleted and rebuilt from the new points. A missing
                                            // horizon is always created. Under any other mode, an
                                            // existing horizon is left unchanged.
                                            if (handleDataStr == SysCmn.Language.getMessage(11259) && existingHorizonID != "")
                                            {
                                                mainForm.TabV.deleteHorizonFromDataSet(existingHorizonID);
                                                newHorizonID = mainForm.TabV.insertHorizonToDataSet(prevHorizonName, stationID);
                                                mainForm.TabV.insertPointsToNewHorizonDataset(newHorizonID, horizonPoints);
                                            }
                                            else if (existingHorizonID == "")
                                            {
                                                newHorizonID = mainForm.TabV.insertHorizonToDataSet(prevHorizonName, stationID);
                                                mainForm.TabV.insertPointsToNewHorizonDataset(newHorizonID, horizonPoints);
                                            }
                                        }
                                        else
                                        {
                                            int pointIndex = 0;
                                            string pointMessage = "";
                                            newHorizonID = existingHorizonID;
                                            foreach (PointF point in horizonPoints)
                                            {
                                                mainForm.TabV.insertPointToDataSet(newHorizonID, point.X.ToString(), point.Y.ToString(), out pointIndex, out pointMessage, "", mainForm);
                                            }
                                        }

                                        prevHorizonName = curHorizonName;
                                        pointList.Clear();
                                        addPointsToPointList(coord1, coord2, coord3, coord4, coord5, coord6, coord7, coord8);
                                    }
                                    else if (isNewStation)
                                    {
                                        // On a new station, the previous group is flushed first
                                        // while stationID still points to the old station. Only
                                        // then is the station of this line resolved and stationID
                                        // updated.
                                        Application.DoEvents();

                                        // On the first accepted DA line, curStation and
                                        // curHorizonName start empty, so the line counts as a new
                                        // station with no previous horizon. Nothing is flushed
                                        // while pointList is empty, and when it is not empty the
                                        // current key is used as the horizon name.
                                        if (prevHorizonName == "" && pointList.Count != 0)
                                        {
                                            prevHorizonName = horizonKey;
                                            PointF[] horizonPoints = checkPointListForErrorsAndVertical(prevHorizonName, string.Format("{0:0.000}", double.Parse(prevStation.ToString())), true, true);
                                            string existingHorizonID = mainForm.TabV.isItemExistingInParent(SysCmn.Language.getMessage(1615), SysCmn.Language.getMessage(2377), prevHorizonName, SysCmn.Language.getMessage(3550), stationID, SysCmn.Language.getMessage(1757));

                                            if (handleDataStr == SysCmn.Language.getMessage(11246) && existingHorizonID != "")
                                            {
                                                int pointIndex = 0;
                                                string pointMessage = "";
                                                newHorizonID = existingHorizonID;
                                                foreach (PointF point in horizonPoints)
                                                {
                                                    mainForm.TabV.insertPointToDataSet(newHorizonID, point.X.ToString(), point.Y.ToString(), out pointIndex, out pointMessage, "", mainForm);
                                                }
                                            }
                                            else if (handleDataStr == SysCmn.Language.getMessage(11259) && existingHorizonID != "")
                                            {
                                                mainForm.TabV.deleteHorizonFromDataSet(existingHorizonID);
                                                newHorizonID = mainForm.TabV.insertHorizonToDataSet(prevHorizonName, stationID);
                                                mainForm.TabV.insertPointsToNewHorizonDataset(newHorizonID, horizonPoints);
                                            }
                                            else if (existingHorizonID == "")
                                            {
                                                newHorizonID = mainForm.TabV.insertHorizonToDataSet(prevHorizonName, stationID);
                                                mainForm.TabV.insertPointsToNewHorizonDataset(newHorizonID, horizonPoints);
                                            }

                                            prevHorizonName = curHorizonName;
                                        }
                                        else if (prevHorizonName != "")
                                        {
                                            PointF[] horizonPoints = checkPointListForErrorsAndVertical(prevHorizonName, string.Format("{0:0.000}", double.Parse(prevStation.ToString())), true, true);
                                            string existingHorizonID = mainForm.TabV.isItemExistingInParent(SysCmn.Language.getMessage(1615), SysCmn.Language.getMessage(2377), prevHorizonName, SysCmn.Language.getMessage(3550), stationID, SysCmn.Language.getMessage(1757));

                                            if (handleDataStr == SysCmn.Language.getMessage(11246) && existingHorizonID != "")
                                            {
                                                int pointIndex = 0;
                                                string pointMessage = "";
                                                newHorizonID = existingHorizonID;
                                                foreach (PointF point in horizonPoints)
                                                {
                                                    mainForm.TabV.insertPointToDataSet(newHorizonID, point.X.ToString(), point.Y.ToString(), out pointIndex, out pointMessage, "", mainForm);
                                                }
                                            }
                                            else if (handleDataStr == SysCmn.Language.getMessage(11259) && existingHorizonID != "")
                                            {
                                                mainForm.TabV.deleteHorizonFromDataSet(existingHorizonID);
                                                newHorizonID = mainForm.TabV.insertHorizonToDataSet(prevHorizonName, stationID);
                                                mainForm.TabV.insertPointsToNewHorizonDataset(newHorizonID, horizonPoints);
                                            }
                                            else if (existingHorizonID == "")
                                            {
                                                newHorizonID = mainForm.TabV.insertHorizonToDataSet(prevHorizonName, stationID);
                                                mainForm.TabV.insertPointsToNewHorizonDataset(newHorizonID, horizonPoints);
                                            }

                                            prevHorizonName = curHorizonName;
                                        }

                                        mainForm.setMessage(false, false, "", SysCmn.Language.getMessage(11274) + string.Format("{0:0.000}", double.Parse(stationValue.ToString())) + SysCmn.Language.getMessage(11301), false);
                                        // Stations are looked up under the axis by their value. An
                                        // existing station is reused in both modes 11246 and
                                        // 11259, and a missing one is created with a three-decimal
                                        // name. Under any other mode, an existing station leaves
                                        // stationID unchanged.
                                        string existingStationID = mainForm.TabV.isItemExistingInParent(SysCmn.Language.getMessage(1510), SysCmn.Language.getMessage(1590), stationValue.ToString(), SysCmn.Language.getMessage(11336), newChainageID, SysCmn.Language.getMessage(3550));

                                        if (handleDataStr == SysCmn.Language.getMessage(11246) && existingStationID != "")
                                        {
                                            stationID = existingStationID;
                                        }
                                        else if (handleDataStr == SysCmn.Language.getMessage(11259) && existingStationID != "")
                                        {
                                            stationID = existingStationID;
                                        }
                                        else if (existingStationID == "")
                                        {
                                            stationID = mainForm.TabV.insertStationToDataSet(string.Format("{0:0.000}", double.Parse(stationValue.ToString())), "", "", newChainageID);
                                        }

                                        // pointList restarts with this line's values, which become
                                        // the first points of the new station's group.
                                        pointList.Clear();
                                        addPointsToPointList(coord1, coord2, coord3, coord4, coord5, coord6, coord7, coord8);
                                    }

                                    // When the DA line count reaches List66.Count, this line is
                                    // treated as the last one. The group still open in pointList
                                    // is written here, because no later line will trigger a flush.
                                    if (DA66LineCounter == List66.Count)
                                    {
                                        mainForm.setMessage(false, false, "", SysCmn.Language.getMessage(11274) + string.Format("{0:0.000}", double.Parse(stationValue.ToString())) + SysCmn.Language.getMessage(11301), false);
                                        string lastStationID = mainForm.TabV.isItemExistingInParent(SysCmn.Language.getMessage(1510), SysCmn.Language.getMessage(1590), stationValue.ToString(), SysCmn.Language.getMessage(11336), newChainageID, SysCmn.Language.getMessage(3550));

                                        // The last station is resolved again by value. An existing
                                        // station is reused in append mode, and in replace mode
                                        // when curStation matches. A missing station is created.
                                        if (handleDataStr == SysCmn.Language.getMessage(11246) && lastStationID != "")
                                        {
                                            stationID = lastStationID;
                                        }
                                        else if (handleDataStr == SysCmn.Language.getMessage(11259) && lastStationID != "" && curStation != stationValue.ToString())
                                        {
                                            mainForm.TabV.deleteStationFromDataSet(lastStationID);
                                            stationID = mainForm.TabV.insertStationToDataSet(string.Format("{0:0.000}", double.Parse(stationValue.ToString())), "", "", newChainageID);
                                        }
                                        else if (handleDataStr == SysCmn.Language.getMessage(11259) && lastStationID != "" && curStation == stationValue.ToString())
                                        {
                                            stationID = lastStationID;
                                        }
                                        else if (lastStationID == "")
                                        {
                                            stationID = mainForm.TabV.insertStationToDataSet(string.Format("{0:0.000}", double.Parse(stationValue.ToString())), "", "", newChainageID);
                                        }

                                        // The remaining points are checked under the current
                                        // horizon key and station. They are written once under
                                        // prevHorizonName when no horizon change has happened yet,
                                        // and lastPointsWritten records that write.
                                        PointF[] lastPoints = checkPointListForErrorsAndVertical(horizonKey, string.Format("{0:0.000}", double.Parse(stationValue.ToString())), true, true);
                                        string lastHorizonID = "";
                                        bool lastPointsWritten = false;

                                        if (prevHorizonName == "")
                                        {
                                            prevHorizonName = curHorizonName;
                                            lastPointsWritten = true;
                                            lastHorizonID = mainForm.TabV.isItemExistingInParent(SysCmn.Language.getMessage(1615), SysCmn.Language.getMessage(2377), prevHorizonName, SysCmn.Language.getMessage(3550), stationID, SysCmn.Language.getMessage(1757));

                                            if (handleDataStr == SysCmn.Language.getMessage(11246) && lastHorizonID != "")
                                            {
                                                string lastPointMessage = "";
                                                int lastPointIndex = 0;
                                                newHorizonID = lastHorizonID;
                                                foreach (PointF point in lastPoints)
                                                {
                                                    mainForm.TabV.insertPointToDataSet(newHorizonID, point.X.ToString(), point.Y.ToString(), out lastPointIndex, out lastPointMessage, "", mainForm);
                                                }
                                            }
                                            else if (handleDataStr == SysCmn.Language.getMessage(11259) && lastHorizonID != "")
                                            {
                                                mainForm.TabV.deleteHorizonFromDataSet(lastHorizonID);
                                                newHorizonID = mainForm.TabV.insertHorizonToDataSet(prevHorizonName, stationID);
                                                mainForm.TabV.insertPointsToNewHorizonDataset(newHorizonID, lastPoints);
                                            }
                                            else if (lastHorizonID == "")
                                            {
                                                newHorizonID = mainForm.TabV.insertHorizonToDataSet(prevHorizonName, stationID);
                                                mainForm.TabV.insertPointsToNewHorizonDataset(newHorizonID, lastPoints);
                                            }
                                        }

                                        // The last horizon is then written under its current name.
                                        // In append mode, points that the branch above has already
                                        // written are not appended again.
                                        lastHorizonID = mainForm.TabV.isItemExistingInParent(SysCmn.Language.getMessage(1615), SysCmn.Language.getMessage(2377), curHorizonName, SysCmn.Language.getMessage(3550), stationID, SysCmn.Language.getMessage(1757));

                                        if (handleDataStr == SysCmn.Language.getMessage(11246) && lastHorizonID != "" && !lastPointsWritten)
                                        {
                                            newHorizonID = lastHorizonID;
                                            string lastPointMessage = "";
                                            int lastPointIndex = 0;
                                            foreach (PointF point in lastPoints)
                                            {
                                                mainForm.TabV.insertPointToDataSet(newHorizonID, point.X.ToString(), point.Y.ToString(), out lastPointIndex, out lastPointMessage, "", mainForm);
                                            }
                                        }
                                        else if (handleDataStr == SysCmn.Language.getMessage(11259) && lastHorizonID != "")
                                        {
                                            // In replace mode, the horizon just written by the
                                            // branch above is found here again, deleted and
                                            // recreated from the same points, so only one copy
                                            // remains. When it is missing, it is created once.
                                            mainForm.TabV.deleteHorizonFromDataSet(lastHorizonID);
                                            newHorizonID = mainForm.TabV.insertHorizonToDataSet(curHorizonName, stationID);
                                            mainForm.TabV.insertPointsToNewHorizonDataset(newHorizonID, lastPoints);
                                        }
                                        else if (lastHorizonID == "")
                                        {
                                            newHorizonID = mainForm.TabV.insertHorizonToDataSet(curHorizonName, stationID);
                                            mainForm.TabV.insertPointsToNewHorizonDataset(newHorizonID, lastPoints);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the main loop, such as a parse failure or the null reader,
                // shows one error message and closes the dialog and the reader. Changes already
                // made through TabV are not undone here, and storeXMLFile is not reached.
                MessageBox.Show(SysCmn.Language.getMessage(9303), SysCmn.Language.getMessage(9414), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                tmpProgressBar.Close();
                tmpProgressBar.Dispose();

                if (reader != null)
                    reader.Close();

                return false;
            }

            if (overlapSkipped)
            {
                // The overlap message appears once, however many "91" records were skipped.
                MessageBox.Show(SysCmn.Language.getMessage(11361), SysCmn.Language.getMessage(11551), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // renameEmptyPointMeanings runs with empty arguments, and storeXMLFile then persists
            // the imported data.
            mainForm.renameEmptyPointMeanings("", "", new string[] { });

            mainForm.storeXMLFile();

            mainForm.setMessage(false, false, "", SysCmn.Language.getMessage(11600), false);

            tmpProgressBar.setMessageText(SysCmn.Language.getMessage(11663));
            // The tree is rebuilt and expanded after the data has been stored, so it shows the
            // imported axis content.
            mainForm.loadTreeNodes();
            mainForm.expandTreeNodes("", "");


            tmpProgressBar.Close();
            tmpProgressBar.Dispose();

            // The reader must be closed before daten.dat can be deleted. A failed delete only
            // shows a message, and the method still returns true.
            reader.Close();

            if (File.Exists(fileName + @"\daten.dat"))
            {
                try
                {
                    System.GC.Collect();
                    File.Delete(fileName + @"\daten.dat");
                }
                catch (Exception convExp)
                {
                    MessageBox.Show(SysCmn.Language.getMessage(11706) + convExp.Message);
                }
            }

            return true;
        }

        #endregion

    }
}
