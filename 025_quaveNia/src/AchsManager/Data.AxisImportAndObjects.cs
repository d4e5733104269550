/*
 * Imports road axis data from a fixed-column text file into the shared listOfAxes, and defines the
 * axis group and axis data objects that hold it. The import makes two passes. The first turns each
 * recognised line into a pipe-separated record holding the raw line, a sort name, an axis number
 * and a duplicate flag. The user then picks axis numbers from these records, and the second pass
 * builds an AxisObject for each run of picked records and fills it with parsed stations. Only the
 * axes created by that import are recalculated at the end. AxisGroup and AxisObject keep their
 * GUIDs in an internal GUIDReferenceID that their ID properties read and write through GetID.
 */
using braleMex;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;


using System.Drawing;
using System.Xml.Serialization;
using System.Security;
using DevExpress.Utils;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

using DevExpress.XtraGrid;

using System.Text;
using Data = AchsManager.Data;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using solsaBex;
using telsaLor;
using caldero;
using torvaRel;
using lorlaZa;
using dalnoRix;


namespace AchsManager
{
    public sealed partial class Data
    {

        /// <summary>
        /// Builds new axes from fileName and appends them to listOfAxes. An empty fileName does
        /// nothing. A file that cannot be opened shows a warning and returns before anything
        /// changes. The record type is fixed by the first "AAE" or "01G" line, and pass two parses
        /// every picked record with that type's field layout. Lines with other prefixes are
        /// ignored.
        /// </summary>
        public void importAxisData(string fileName)
        {
            // Set when the current axis number collides with an existing axis. While it is true,
            // further "01G" lines are dropped. It is also written into each record as its fourth
            // field.
            System.Boolean foundDoubleID = false;
            // Offset added to imported axis numbers in pass one; a value of -1 disables the offset
            // step. It is reset to 0 before pass two, where it is reused as scratch for each "01G"
            // station's angle in radians.
            double aktuelleAchskonstante = 0.0;
            double addierteAchse = 0.0;
            double offsetNeu = 0.0;
            // ä counts duplicate collisions and triggers the summary warning when nonzero. d
            // counts the stations added and is shown in the pass-two failure message.
            int ä = 0;
            int d = 0;
            System.String s_input = "";
            System.String tmp_ID = "";
            System.String tmp_Kennung = "";
            System.String tmp_KennungSort = "";
            System.String tmp_Typ = "";
            System.String tmp_IDSort = "";
            // Each duplicate appends "id;sortname" to this text, with no separator between
            // entries.
            System.String feedbackMessage = "Die Zuweisung der importierten Achse ergab folgenden Fehler:\n\n\nDoppelte Nummern in folg. Achsen: ";
            System.String readTxt = null;
            // Records in the form "line|sortname|id|flag"; splitting on '|' in pass two yields
            // indices 0 to 3 in that order.
            List<System.String> achsen = new List<System.String>();
            // Axis numbers returned by the selection dialog, matched against field 2 of each
            // record.
            List<System.String> achsenAuswahl = new List<System.String>();
            AxisObject neueAchse = null;
            AxisStation stationsPunkt = null;
            if (fileName != "")
            {
                // The offset is asked for only when axes already exist and the file is not ".adm".
                // Otherwise it stays 0, and numbers keep their read value apart from the number
                // normalisation at 153.
                if (listOfAxes.Count > 0)
                {
                    if (!fileName.EndsWith(".adm"))
                    {
                        aktuelleAchskonstante = Fachkonzept._Instance.showAxisConstant();
                    }
                }
                StreamReader sr = null;
                try
                {
                    // The file is decoded as Windows-1252, not as the StreamReader default UTF-8.
                    sr = new StreamReader(fileName, System.Text.Encoding.GetEncoding(1252));
                }
                catch (Exception e)
                {
                    bool msgres = Fachkonzept._Instance.showMessageBox("Dateifehler", "Die Achsdatei \n" + fileName + "\n konnte nicht eingelesen werden. " + "\n \n" + "Der Fehler lautet: " + e.Message, Fachkonzept.mBoxButtons.OK, Fachkonzept.mBoxIcons.Warning);

                    // Returning here leaves listOfAxes untouched.
                    return;
                }
                while ((readTxt = sr.ReadLine()) != null)
                {
                    // Reset per line; it holds the numeric value of the identifier only when it
                    // parses in the offset step.
                    addierteAchse = 0.0;
                    if (readTxt.Trim() != "")
                    {
                        // Substring calls past the end of a shorter line throw, and the catch at
                        // 220 skips just that line.
                        if (readTxt.Trim().Length >= 3)
                        {
                            try
                            {
                                if (readTxt.Substring(0, 3) == "AAE" || (readTxt.Substring(0, 3) == "01G"))
                                {
                                    if (readTxt.Substring(0, 3) == "AAE")
                                    {
                                        // "AAE" lines carry a two-character identifier at position
                                        // 3. For "AAE07…", tmp_Kennung is "07", the sort name is
                                        // "AA07", and the int round trip at 105 gives the ID "7".
                                        tmp_Kennung = readTxt.Substring(3, 2).Trim();
                                        tmp_KennungSort = "AA" + tmp_Kennung;
                                        tmp_IDSort = tmp_KennungSort;
                                        int idNew = 0;
                                        if (!Int32.TryParse(tmp_Kennung, out idNew))
                                        {
                                            // A non-numeric identifier falls back to the number
                                            // returned by getHighestAxisID, cast to Int32.
                                            Int32 neueAchsId = (Int32)getHighestAxisID();
                                            tmp_ID = neueAchsId.ToString();
                                        }
                                        else
                                        {
                                            tmp_ID = idNew.ToString();
                                        }
                                        // A line whose type differs from the first recognised one
                                        // only raises a warning. Its record is still added and
                                        // later parsed with the first type's layout.
                                        if (tmp_Typ == "")
                                        {
                                            tmp_Typ = "AAE";
                                        }
                                        else if (tmp_Typ != "AAE")
                                        {
                                            bool msgres = Fachkonzept._Instance.showMessageBox("Achsartfehler", "Es wird versucht, verschiedene Achsarten in eine ISYBAU Achse zu importieren. " + "\n \n" + "Bitte überprüfen Sie Ihre Importdatei", Fachkonzept.mBoxButtons.OK, Fachkonzept.mBoxIcons.Warning);
                                        }
                                    }
                                    else if (readTxt.Substring(0, 3) == "01G")
                                    {
                                        // The reset at 157 comes after this check, so for "01G"
                                        // lines only a "1GS" line (183) clears the flag.
                                        if (foundDoubleID == true)
                                        {
                                            continue;
                                        }
                                        else
                                        {

                                            // "01G" lines carry a five-character identifier at
                                            // position 3, kept as text with any leading zeros.
                                            // This branch leaves tmp_KennungSort and tmp_IDSort as
                                            // the preceding "1GS" header set them, unless the
                                            // offset step overwrites them.
                                            tmp_Kennung = readTxt.Substring(3, 5).Trim();

                                            int idNew = 0;
                                            if (!Int32.TryParse(tmp_Kennung, out idNew))
                                            {
                                                Int32 neueAchsId = (Int32)getHighestAxisID();
                                                tmp_ID = neueAchsId.ToString();
                                            }
                                            else
                                            {
                                                tmp_ID = tmp_Kennung;
                                            }





                                            if (tmp_Typ == "")
                                            {
                                                tmp_Typ = "01G";
                                            }
                                            else if (tmp_Typ != "01G")
                                            {
                                                bool msgres = Fachkonzept._Instance.showMessageBox("Achsartfehler", "Es wird versucht, verschiedene Achsarten in eine ISYBAU Achse zu importieren. " + "\n \n" + "Bitte überprüfen Sie Ihre Importdatei", Fachkonzept.mBoxButtons.OK, Fachkonzept.mBoxIcons.Warning);
                                            }
                                        }

                                    }
                                    // Offset step. Example: offset 100 and identifier "5" give
                                    // offsetNeu 105, which is checked against IntAxisID of
                                    // existing axes; the sort name becomes "AA105" and the ID
                                    // "105". With an offset of 0 the number is still checked and
                                    // rewritten through double formatting, so "00012" becomes
                                    // "12".
                                    if (aktuelleAchskonstante != -1)
                                    {
                                        if (Double.TryParse(tmp_Kennung, out addierteAchse))
                                        {
                                            foundDoubleID = false;
                                            offsetNeu = aktuelleAchskonstante + addierteAchse;
                                            foreach (AxisObject oneAxis in listOfAxes)
                                            {
                                                // The cast truncates offsetNeu, so 105.7 is compared
                                                // as 105.
                                                if (oneAxis.IntAxisID == (int)offsetNeu)
                                                {
                                                    // The message gets the ID before the offset is added
                                                    // (updated at 172) and the sort name before it is
                                                    // rewritten.
                                                    feedbackMessage = feedbackMessage + tmp_ID + ";" + tmp_KennungSort;
                                                    foundDoubleID = true;
                                                    ä += 1;
                                                    break;
                                                }
                                            }
                                            tmp_KennungSort = "AA" + (offsetNeu).ToString();
                                            tmp_IDSort = tmp_KennungSort;
                                            double workInt = Double.Parse(tmp_ID) + aktuelleAchskonstante;
                                            tmp_ID = workInt.ToString();
                                        }
                                    }
                                    // Removes leading '0' characters from the sort field; names
                                    // starting with "AA" are unchanged.
                                    while (tmp_IDSort.StartsWith("0") == true)
                                    {
                                        tmp_IDSort = tmp_IDSort.Substring(1);
                                    }
                                    // Pipes are stripped from the raw line so that the pass-two
                                    // split yields exactly four fields.
                                    achsen.Add(readTxt.Replace("|", "") + "|" + tmp_IDSort + "|" + tmp_ID + "|" + foundDoubleID.ToString());
                                }
                                else if (readTxt.Substring(0, 3) == "1GS")
                                {
                                    // A "1GS" header starts a new axis block: it clears the
                                    // duplicate flag and takes the text from position 9 as the
                                    // sort name. Only the part before the first '_' goes into the
                                    // record, so "B12_neu" gives "B12".
                                    foundDoubleID = false;
                                    tmp_KennungSort = readTxt.Substring(9).Trim();
                                    tmp_IDSort = tmp_KennungSort.Replace("|", "");
                                    int ind = tmp_IDSort.IndexOf("_");

                                    if (ind != -1)
                                    {
                                        tmp_IDSort = tmp_IDSort.Substring(0, ind).Trim();

                                    }
                                    tmp_Kennung = readTxt.Substring(3, 5).Trim();
                                    int idNew = 0;
                                    if (!Int32.TryParse(tmp_Kennung, out idNew))
                                    {
                                        Int32 neueAchsId = (Int32)getHighestAxisID();
                                        tmp_ID = neueAchsId.ToString();
                                    }
                                    else
                                    {
                                        tmp_ID = tmp_Kennung;
                                    }

                                    foreach (AxisObject oneAxis in listOfAxes)
                                    {


                                        // Unlike the offset step, this compares the text AxisID
                                        // without any offset, so "0012" does not match an existing
                                        // "12".
                                        if (oneAxis.AxisID == tmp_ID)
                                        {
                                            feedbackMessage = feedbackMessage + tmp_ID + ";" + tmp_KennungSort;
                                            foundDoubleID = true;
                                            ä += 1;
                                            break;
                                        }
                                    }
                                    // Header records also go into the list. Pass two creates an
                                    // axis from them but adds no station for type "01G".
                                    achsen.Add(readTxt.Replace("|", "") + "|" + tmp_IDSort + "|" + tmp_ID + "|" + foundDoubleID.ToString());
                                }
                            }
                            catch (Exception f)
                            {
                                // Any exception for one line drops only that line; reading
                                // continues.
                                continue;
                            }
                        }
                    }
                }
                sr.Close();
                // One warning lists all collisions. The colliding records stay selectable, with
                // flag "True".
                if (ä > 0)
                {
                    bool msgres = Fachkonzept._Instance.showMessageBox("Achsartfehler", feedbackMessage, Fachkonzept.mBoxButtons.OK, Fachkonzept.mBoxIcons.Warning);

                }
                aktuelleAchskonstante = 0.0;

                tmp_Kennung = "";
                // Records whose ID (field 2) is not in the returned list are skipped in pass two.
                achsenAuswahl = Fachkonzept._Instance.showAxisSelect(achsen);
                tmp_ID = "";
                neueAchse = new AxisObject();
                // From here, tmp_IDSort tracks the zero-stripped ID of the axis being filled.
                // Starting empty makes the first picked record open a new axis.
                tmp_IDSort = "";
                readTxt = "";
                // Holds only the axes created by this import, so that only those get calculateData
                // at 395.
                List<AxisObject> ablageListe = new List<AxisObject>();
                for (int g = 0; g < achsen.Count; g++)
                {
                    String[] tmp = achsen[g].ToString().Split('|');
                    if (achsenAuswahl.Contains(tmp[2].ToString()))
                    {
                        try
                        {
                            // tmp_Typ, set in pass one, decides which field layout is used. If no
                            // "AAE" or "01G" line was read, nothing is added.
                            if (tmp_Typ == "AAE")
                            {

                                // A new axis starts whenever the record's ID differs from the
                                // current axis ID, so consecutive records with the same ID fill
                                // one axis. The same ID appearing again after another creates a
                                // second axis with that number.
                                if (tmp[2].ToString() != tmp_IDSort)
                                {
                                    String wishTheTestpoints = "";
                                    neueAchse = new AxisObject();
                                    tmp_Kennung = tmp[1].ToString();
                                    readTxt = tmp[2].ToString();
                                    // An ID made only of zeros becomes empty here, so int.Parse
                                    // throws and the catch at 384 ends the import.
                                    while (readTxt.StartsWith("0") == true)
                                    {
                                        readTxt = readTxt.Remove(0, 1);
                                    }
                                    tmp_IDSort = readTxt;
                                    wishTheTestpoints = tmp_Kennung.Replace("|", "");
                                    // AxisName is the sort field up to the first '_'. AidName
                                    // joins the stripped ID, two spaces and the full sort field.
                                    int ind = wishTheTestpoints.IndexOf("_");
                                    if (ind != -1)
                                    {
                                        wishTheTestpoints = wishTheTestpoints.Substring(0, ind).Trim();

                                    }
                                    neueAchse.AxisID = readTxt;
                                    neueAchse.ID = System.Guid.NewGuid();
                                    neueAchse.IntAxisID = int.Parse(readTxt);
                                    neueAchse.AxisName = wishTheTestpoints;
                                    neueAchse.AidName = readTxt + "  " + tmp_Kennung;
                                    ablageListe.Add(neueAchse);
                                    // The axis joins the shared list at once, so it stays there,
                                    // partly filled, if a later record fails.
                                    listOfAxes.Add(neueAchse);
                                }

                                s_input = tmp[0].ToString();
                                String dings = String.Format("hallo {0}", double.Parse(Fachkonzept._Instance.getValFromString(s_input, 5, 10, 3)));




                                stationsPunkt = new AxisStation();
                                // Station fields are read from fixed positions via
                                // getValFromString. A double.Parse failure here reaches the catch
                                // at 384, which ends the import.
                                stationsPunkt.StationValue = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 5, 10, 3));
                                // For "AAE", radius snapping depends on the parameter field. When
                                // the parameter is nonzero, a radius with magnitude below 0.002 is
                                // stored as 0. Example: parameter 120 and radius 0.0015 give 0.0,
                                // while parameter 0 keeps 0.0015.
                                if (double.Parse(Fachkonzept._Instance.getValFromString(s_input, 35, 9, 3)) != 0.0)
                                {
                                    if (Math.Abs(double.Parse(Fachkonzept._Instance.getValFromString(s_input, 23, 12, 4))) < 0.002)
                                    {
                                        stationsPunkt.RadiusValue = 0.0;
                                    }
                                    else
                                    {
                                        stationsPunkt.RadiusValue = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 23, 12, 4));
                                    }
                                }
                                else
                                {
                                    stationsPunkt.RadiusValue = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 23, 12, 4));
                                }
                                stationsPunkt.ParameterValue = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 35, 9, 3));
                                // ArcValue and WinkelValue are both taken from the same field.
                                stationsPunkt.ArcValue = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 44, 12, 7));
                                stationsPunkt.WinkelValue = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 44, 12, 7));
                                stationsPunkt.RechtsValue = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 56, 12, 3));
                                stationsPunkt.HochValue = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 68, 12, 3));
                                stationsPunkt.StationType = "";
                                neueAchse.AddStation(stationsPunkt);

                                d += 1;
                            }
                            else if (tmp_Typ == "01G")
                            {
                                if (tmp[2].ToString() != tmp_IDSort)
                                {
                                    String wishTheTestpoints = "";
                                    neueAchse = new AxisObject();
                                    tmp_Kennung = tmp[1].ToString();
                                    readTxt = tmp[2].ToString();
                                    while (readTxt.StartsWith("0") == true)
                                    {
                                        readTxt = readTxt.Remove(0, 1);
                                    }

                                    tmp_IDSort = readTxt;
                                    wishTheTestpoints = tmp_Kennung.Replace("|", "");
                                    int ind = wishTheTestpoints.IndexOf("_");
                                    if (ind != -1)
                                    {
                                        wishTheTestpoints = wishTheTestpoints.Substring(0, ind).Trim();

                                    }
                                    neueAchse.AxisID = readTxt;
                                    neueAchse.ID = System.Guid.NewGuid();
                                    neueAchse.IntAxisID = int.Parse(readTxt);
                                    neueAchse.AxisName = wishTheTestpoints;
                                    neueAchse.AidName = readTxt + "  " + tmp_Kennung;
                                    ablageListe.Add(neueAchse);
                                    listOfAxes.Add(neueAchse);
                                }

                                s_input = tmp[0].ToString();
                                // Header records carry no station data and are passed over.
                                if (s_input.Substring(0, 3) != "1GS")
                                {
                                    try
                                    {
                                        String dings = String.Format("hallo {0}", double.Parse(Fachkonzept._Instance.getValFromString(s_input, 8, 12, 3)));
                                        stationsPunkt = new AxisStation();
                                        stationsPunkt.StationValue = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 8, 12, 4));
                                        // For "01G", snapping depends on the radius field itself.
                                        // Any nonzero radius with magnitude below 0.002 becomes 0,
                                        // so 0.001 gives 0.0, while 250.0 and 0.0 stay as read.
                                        if (double.Parse(Fachkonzept._Instance.getValFromString(s_input, 20, 12, 4)) != 0.0)
                                        {
                                            if (Math.Abs(double.Parse(Fachkonzept._Instance.getValFromString(s_input, 20, 12, 4))) < 0.002)
                                            {
                                                stationsPunkt.RadiusValue = 0.0;
                                            }
                                            else
                                            {
                                                stationsPunkt.RadiusValue = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 20, 12, 4));
                                            }
                                        }
                                        else
                                        {
                                            stationsPunkt.RadiusValue = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 20, 12, 4));
                                        }
                                        System.String parameterText = Fachkonzept._Instance.getValFromString(s_input, 33, 12, 4);
                                        stationsPunkt.ParameterValue = double.Parse(parameterText);
                                        // The angle field is read in radians and converted to gon
                                        // (400 per full circle) by multiplying by 200/π, so π/2
                                        // becomes 100.
                                        aktuelleAchskonstante = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 43, 12, 7));
                                        stationsPunkt.ArcValue = (aktuelleAchskonstante * 200.0 / Math.PI);
                                        stationsPunkt.WinkelValue = (aktuelleAchskonstante * 200.0 / Math.PI);                                    
                                        stationsPunkt.RechtsValue = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 58, 14, 6));
                                        stationsPunkt.HochValue = double.Parse(Fachkonzept._Instance.getValFromString(s_input, 72, 14, 6));
                                        stationsPunkt.StationType = "";
                                        neueAchse.AddStation(stationsPunkt);
                                        d += 1;
                                    }
                                    catch (Exception f)
                                    {
                                        continue;
                                    }

                                }
                            }
                        }
                        catch (Exception f)
                        {
                            bool msgres = Fachkonzept._Instance.showMessageBox("Datenfehler Schleife 2 ", "Die Achsdatei konnte nicht eingelesen werden. \n\n Der zuletzt aufgerufene Sich-Punkt ist \n\n " + d + "\n\n Bitte überprüfen Sie Ihre Importdatei / Kompatibilität mittels eines Texteditors auf manuelle Fehlerquellen \n\nDie bisher erfolgreich gelesenen Achsdaten wurden zur Bearbeitung gefüllt.\n\nProgrammausgabe: " + f.Message, Fachkonzept.mBoxButtons.OK, Fachkonzept.mBoxIcons.Warning);
                            return;

                        }
                        // Stations are re-sorted after each picked record, so the axis stays
                        // ordered while it is being filled.
                        neueAchse.SortStations();
                    }
                }


                // Runs only after every picked record has been processed, so each new axis is
                // calculated once with all its stations.
                foreach (AxisObject oneAxis in ablageListe)
                {
                    oneAxis.calculateData();

                }

                // The station distance check runs after the new axes are calculated; only the
                // count of its result is taken.
                int z = Fachkonzept._Instance.CheckStationDistances().Count;
            }
        }
        /// <summary>
        /// Recalculates every axis in listOfAxes, imported or not, in list order.
        /// </summary>
        public void calculateAllAxisData()
        {

            foreach (AxisObject oneAxis in listOfAxes)
            {
                oneAxis.calculateData();
            }

        }
        /// <summary>
        /// Returns early when the table already has columns, so a second call does not throw
        /// DuplicateNameException for the existing names.
        /// </summary>
        private void createAxisTable(DataTable axisTable)
        {
            if (axisTable.Columns.Count > 0)
            {
                return;
            }
            DataColumn colID = axisTable.Columns.Add("ID", typeof(string));
            DataColumn colIntID = axisTable.Columns.Add("IntID", typeof(int));
            DataColumn colgroupID = axisTable.Columns.Add("groupID", typeof(Guid));
            axisTable.Columns.Add("nameID", typeof(string));
            DataColumn aidID = axisTable.Columns.Add("aidID", typeof(string));
            DataColumn colorID = axisTable.Columns.Add("colorID", typeof(string));
            DataColumn activeID = axisTable.Columns.Add("activeID", typeof(bool));
            // With this default, and the one on SC, rows that never set these columns read false
            // instead of DBNull.
            axisTable.Columns["activeID"].DefaultValue = false;
            axisTable.Columns.Add("SC", typeof(bool));
            axisTable.Columns["SC"].DefaultValue = false;
            DataColumn visibleID = axisTable.Columns.Add("VisibleID", typeof(bool));
        }
        /// <summary>
        /// Builds the table schema, then adds one row per axis. IntID is parsed from the text
        /// AxisID, so an axis with a non-numeric or empty AxisID (the default is "") throws
        /// FormatException. activeID and SC keep their default false, and the ARGB colour integer
        /// goes into the string column colorID.
        /// </summary>
        [Obsolete]
        public DataTable convertAxisGenericListToTable(List<AxisObject> axesList)
        {
            // Create the new table Schema
            DataTable axesTable = new DataTable();
            createAxisTable(axesTable);

            // Add the data into table rows
            DataRow axisRow;
            foreach (AxisObject oneAxis in axesList)
            {
                axisRow = axesTable.NewRow();
                axisRow["ID"] = oneAxis.AxisID;
                axisRow["IntID"] = Int32.Parse(oneAxis.AxisID);
                axisRow["groupID"] = oneAxis.AxisGroupGUID;
                axisRow["nameID"] = oneAxis.AxisName;
                axisRow["aidID"] = oneAxis.AidName;
                axisRow["colorID"] = oneAxis.AxisColor.ToArgb();
                axisRow["VisibleID"] = oneAxis.IsVisible;
                axesTable.Rows.Add(axisRow);
            }
            return axesTable;

        }


        #region 10_class_Achsgruppe
        public partial class AxisGroup : garvotor_interface_commonnode_external_visibility, InterfaceReferenceGUID, SerializationInterface, garvotor_interface_node_iconname
        {
            #region KlassenAttribute
            /// <summary>
            /// Holds the group's GUID; AxisGroupGUID and GetID both reach it.
            /// </summary>
            private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
            #endregion
            #region EigenschaftenAttribute
            public string GroupName { get; set; }
            /// <summary>
            /// Die US-Guid, mit der die Gruppe referenziert wird
            /// </summary>
            public Guid AxisGroupGUID { get { return GetID().GetGUID(); } set { GetID().SetGUID(value); } }
            /// <summary>
            /// New groups start visible. This field backs both IsVisible and the external node
            /// visibility methods.
            /// </summary>
            bool isVisible = true;

            public bool IsVisible
            {
                get { return isVisible; }
                set { isVisible = value; }

            }
            #endregion

            #region Methoden
            /// <summary>
            /// Konstruktor
            /// </summary>
            public AxisGroup()
            { }
            /// <summary>
            /// Konstruktor, der direkt einen Achsgruppenname mitbekommt
            /// </summary>
            /// <param name="axisGroupName">string, der der neuen Achsgruppe mit übergeben werden soll</param>
            public AxisGroup(string axisGroupName)
            {
                // Sets only the name; the GUID comes from the reference object created by the
                // field initialiser.
                this.GroupName = axisGroupName;
            }
            public string GetNodeIconName()
            {
                return "Achse";
            }

            public GUIDReferenceID GetID()
            {
                // Always returns the same instance, so a GUID set through it is what AxisGroupGUID
                // returns.
                return _internalReferenceID;                                          // Rückgabe des internen ID Felds
            }

            public bool GetExternalNodeVisibility()
            {
                return isVisible;
            }

            /// <summary>
            /// The parameter shadows the field, hence the explicit this.
            /// </summary>
            public void SetExternalNodeVisibility(bool isVisible)
            {
                this.isVisible = isVisible;
            }
            /// <summary>
            /// wird die Knotenvisibilität im DataManagement manipuliert, so muss auch die node in den abhängigen Klassen verändert werden
            /// </summary>
            public void SetVisibilityOnExternalDataNode()
            {
                // Passes this group to the Fachkonzept singleton; the boolean result is discarded.
                bool isSet = Fachkonzept._Instance.SetVisibilityOnExternalDataNode(this);
            }
            #endregion
        }
        #endregion
        #region 10_class_Achsobjekt
        /// <summary>
        /// Hauptklasse für das Datenobjekt einer einzelnen Achse
        /// </summary>
        [DefaultProperty("Bezeichnung")]
        public partial class AxisObject : garvotor_interface_drawable, ICloneable, garvotor_interface_commonnode_external_visibility, InterfaceReferenceGUID, SerializationInterface, isl_interface_property, garvotor_interface_grip, garvotor_interface_node_iconname, solsaBex.IAxisObject
        {
            #region KlassenAttribute
            /// <summary>
            /// intern verwendeteterfeld, in welcher Farbe dieser Achsabschnitt gezeichnet wird
            /// </summary>
            private System.Drawing.Color axisColor = System.Drawing.Color.Black;
            /// <summary>
            /// Die Liste in welcher Achstationen abgelegt werden
            /// </summary>
            private DataTable axisStationTable = new DataTable();
            private const string COLUMN_ACHSEN_ID = "Achsen_Id";
            private List<AxisStation> _axisStations = new List<AxisStation>();
            private List<AxisCalculationStation> _calcStations = new List<AxisCalculationStation>();
            /// <summary>
            /// These public lists start empty, so they are never null on a new axis.
            /// </summary>
            public List<AxisGradient> axisGradients = new List<AxisGradient>();
            public List<AxisRQ> axisRQs = new List<AxisRQ>();
            public List<StakePoint> axisStakePoints = new List<StakePoint>();
            public List<AxisStationGroup> axisStationGroups = new List<AxisStationGroup>();
            public List<AxisTrackWidth> axisTrackWidths = new List<AxisTrackWidth>();
            public List<AxisTrackSlope> axisTrackSlopes = new List<AxisTrackSlope>();
            private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
            private bool drawAxisLabels;
            private bool drawAxisCalcLabels;
            private Guid _axisGroupGUID;
            /// <summary>
            /// Both constructors create a fresh instance for each axis.
            /// </summary>
            private EQPAxisTool.EQPTAxisDef internalAxis;
            #endregion
            #region EigenschaftenAttribute
            /// <summary>
            /// Starts at -1 until set. The import sets it from the parsed AxisID; the two are not
            /// kept in sync automatically.
            /// </summary>
            private int intAxisID = -1;
            private string axisID = "";
            private string axisName = "";
            private string aidName = "";
            private double defaultAxisDistance = 12.0;
            private double defaultCalcAxisDistance = 6.0;
            /// <summary>
            /// Public field that AxisRQID reads and writes, so both expose the same value.
            /// </summary>
            public System.Guid selectedAxisRQGuid;
            private AxisTrackSlope mainSlopeLeft;
            private AxisTrackSlope mainSlopeRight;
            /// <summary>
            /// Die US-Guid, mit der die Achse referenziert wird
            /// </summary>
            [Category("Eigenschaften")]
            [Browsable(false)]
            [Description("Die GUID der Achse")]
            [DisplayName("Achse GUID")]
            public Guid ID { get { return GetID().GetGUID(); } set { GetID().SetGUID(value); } }
            /// <summary>
            /// New axes start visible; IsVisible is the only accessor shown for this field.
            /// </summary>
            bool isVisible = true;

            [Category("Eigenschaften")]
            [Browsable(false)]
            [Description("Sichtbarkeit der Achse")]
            [DisplayName("Sichtbarkeit")]
            public bool IsVisible
            {
                get { return isVisible; }
                set { isVisible = value; }

            }
            [Category("Eigenschaften")]
            [Browsable(false)]
            [Description("Die GUID des Regelquerschnittes")]
            [DisplayName("GUID")]
            public System.Guid AxisRQID
            {
                get { return selectedAxisRQGuid; }
                set { selectedAxisRQGuid = value; }
            }
            [Category("Achseigenschaften")]
            [Description("Die ID der aktuellen Achse")]
            [DisplayName("Achsnummer")]
            public string AxisID
            {
                // Text axis number, empty by default. The import stores it without leading zeros,
                // and convertAxisGenericListToTable parses it as an integer.
                get { return axisID; }
                set { axisID = value; }
            }
            #endregion EigenschaftenAttribute
            #region Methoden
            /// <summary>
            /// Konstruktor
            /// </summary>
            public AxisObject()
            {
                // Repeats the field initialiser, which already sets the colour to black.
                axisColor = System.Drawing.Color.Black;

                internalAxis = new EQPAxisTool.EQPTAxisDef();
                // Zuweisung der neuen Tabellerspalten (muss manuell passieren, weil kein Einlesen aus der .adm stattfindet
                axisStationTable.Columns.Add("Station", typeof(double));
                // Both constructors add the same ten station columns in the same order, so a
                // column change must be made in both.
                axisStationTable.Columns.Add("Radius", typeof(double));
                DataColumn parameterStationColumn = axisStationTable.Columns.Add("Parameter", typeof(double));
                DataColumn abwickStationColumn = axisStationTable.Columns.Add("Abwicklung", typeof(double));
                DataColumn winkelStationColumn = axisStationTable.Columns.Add("Winkel", typeof(double));
                DataColumn rechtsStationColumn = axisStationTable.Columns.Add("RechtsWert", typeof(double));
                axisStationTable.Columns.Add("Hochwert", typeof(double));
                DataColumn neigungStationColumn = axisStationTable.Columns.Add("Neigung", typeof(double));
                axisStationTable.Columns.Add("Höhe", typeof(double));
                axisStationTable.Columns.Add("Typ", typeof(string));
            }



            /// <summary>
            /// Konstruktor, der direkt eine Achs-ID, einen Achsnamen und ein Achskennungsstring zugewiesen bekommt. Diese werden vom Konstruktor übernommen
            /// </summary>
            /// <param name="axisID">string der Achs-ID</param>
            /// <param name="axisName">string der Achsbezeichnung</param>
            /// <param name="aidName">string der Achskennung</param>
            public AxisObject(string axisID, string axisName, string aidName)
            {
                // This constructor does not assign axisColor; the field initialiser still makes it
                // black.
                internalAxis = new EQPAxisTool.EQPTAxisDef();
                // Zuweisung der neuen Tabellerspalten (muss manuell passieren, weil kein Einlesen aus der .adm stattfindet
                axisStationTable.Columns.Add("Station", typeof(double));
                DataColumn radiusStationColumn = axisStationTable.Columns.Add("Radius", typeof(double));
                DataColumn parameterStationColumn = axisStationTable.Columns.Add("Parameter", typeof(double));
                DataColumn abwickStationColumn = axisStationTable.Columns.Add("Abwicklung", typeof(double));
                DataColumn winkelStationColumn = axisStationTable.Columns.Add("Winkel", typeof(double));
                DataColumn rechtsStationColumn = axisStationTable.Columns.Add("RechtsWert", typeof(double));
                DataColumn höheStationColumn = axisStationTable.Columns.Add("Hochwert", typeof(double));
                DataColumn neigungStationColumn = axisStationTable.Columns.Add("Neigung", typeof(double));
                DataColumn hohfStationColumn = axisStationTable.Columns.Add("Höhe", typeof(double));
                DataColumn typStationColumn = axisStationTable.Columns.Add("Typ", typeof(string));
                // Values go straight into the backing fields. intAxisID stays -1 and no GUID is
                // set here.
                this.axisID = axisID;
                this.axisName = axisName;
                this.aidName = aidName;
            }
            #endregion
        }
        #endregion
    }

}
