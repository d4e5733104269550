/*
 * Keeps the shared DataSet `ds` in step with edits to the track layout. A new curve band (arc)
 * goes into `arcData`, and its neighbouring sections on the same axis are trimmed, stretched or
 * filled with rows whose radius and parameter are "0". An arc row can be deleted again by axis and
 * start station, and stations can be inserted and edited. A new axis gets one row in `axis` and
 * one linked row in each of six dependent tables, with defaults taken from `dsCfg`.
 * `insertAxisToDataSet` first reloads `ds` from `mainForm.MainDataSet`, so every method after it
 * works on that set.
 */
using BELVOLIO.Visualisierung;
using System;
using System.Data;
using System.Windows.Forms;

namespace BELVOLIO.Datenhaltung
{
    /// <summary>
    /// Klasse zum Bearbeiten / Einfügen / Löschen von Datensätzen in den Gleisbildtabellen.
    /// </summary>
    public partial class Tabellenverwaltung
    {
        #region - public methods -

        /// <summary>
        /// The new arc row is added first, and every later step finds it again inside the sorted
        /// list of the axis's sections. The `(double)` casts on `start_station` and `end_station`
        /// assume the columns are typed double, so the string arguments are converted when they are
        /// stored.
        /// </summary>
        public void insertCurvebandPositionToDataset(string axisID, string startStation, string endStation, string radius, string parameter)
        {
            bool next = false;
            bool prev = false;
            double tmpStartStation = 0;
            double tmpEndStation = 0;
            double pStartStation = 0;
            double pEndStation = 0;
            double nStartStation = 0;
            double nEndStation = 0;

            DataRow data = ds.Tables["arcData"].NewRow();
            data["axisID"] = axisID;
            data["start_station"] = startStation;
            data["end_station"] = endStation;
            data["radius"] = radius;
            data["parameter"] = parameter;
            ds.Tables["arcData"].Rows.Add(data);

            // `axisID` is concatenated unquoted, so it must be a numeric literal for the filter to
            // parse. Rows with `end_station` 0 are left out, and sorting by `start_station` makes
            // index neighbours the previous and following sections.
            DataRow[] actRows = ds.Tables["arcData"].Select("axisID = " + axisID + " and end_station <> 0", "start_station");

            int aktActRow = 0;
            // The match compares text: a stored 5.0 prints as "5", so a caller passing "5.0" finds
            // no row and `aktActRow` stays 0, the first section. With duplicate starts the first
            // one in sorted order wins.
            for (int i = 0; i < actRows.Length; i++)
            {
                if (((actRows[i]["start_station"].ToString()) == startStation))
                {
                    aktActRow = i;
                    break;
                }
            }

            if (!(aktActRow == -1))
            {
                // These are the new arc's bounds as stored, so later comparisons use the converted
                // doubles, not the caller's strings.
                tmpStartStation = (double)actRows[aktActRow]["start_station"];
                tmpEndStation = (double)actRows[aktActRow]["end_station"];
            }

            // mehr als 1 bogen in der tabelle
            if (!(actRows.Length == 1))
            {
                // With only the new row on the axis, no neighbour exists and nothing else is
                // changed.
                if (actRows.Length > 1)
                {
                    if (aktActRow > 0)
                    {
                        prev = true;
                        pStartStation = (double)actRows[aktActRow - 1]["start_station"];
                        pEndStation = (double)actRows[aktActRow - 1]["end_station"];
                    }

                    if (aktActRow < (actRows.Length - 1))
                    {
                        next = true;
                        nStartStation = (double)actRows[aktActRow + 1]["start_station"];
                        nEndStation = (double)actRows[aktActRow + 1]["end_station"];
                    }

                    // An arc that passes the following section's end is rejected before any section
                    // is changed. This rolls back the row added above: it is looked up by axisID
                    // and the caller's startStation, so no partial arc stays in the table.
                    if (next && tmpEndStation > nEndStation)
                    {
                        MessageBox.Show(ModulTABMessages.errorCurvebandOverlap_Text,
                                                  ModulTABMessages.errorCurvebandOverlap_Head,
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIcon.Error);
                        deleteCurvebandPositionInDataSet(axisID, startStation);
                        return;
                    }

                    if (prev)
                    {
                        // The arc lies inside the previous section. For example, previous 0–100
                        // and new 40–60 trim the previous section to 0–40 and add a filler 60–100.
                        // Clearing `next` leaves the following section untouched.
                        if (tmpStartStation < pEndStation && tmpEndStation < pEndStation)
                        {
                            actRows[aktActRow - 1]["end_station"] = tmpStartStation.ToString();
                            next = false;

                            data = ds.Tables["arcData"].NewRow();
                            data["axisID"] = axisID;
                            data["start_station"] = tmpEndStation;
                            data["end_station"] = pEndStation;
                            data["radius"] = "0";
                            data["parameter"] = "0";
                            ds.Tables["arcData"].Rows.Add(data);
                        }
                        else if (tmpStartStation < pEndStation && tmpEndStation > pEndStation)
                        {
                            // Previous 0–100, new 80–120 and following 100–200 become previous
                            // 0–80 and following 120–200.
                            if (next)
                            {
                                actRows[aktActRow - 1]["end_station"] = tmpStartStation.ToString();
                                actRows[aktActRow + 1]["start_station"] = tmpEndStation.ToString();
                                next = false;
                            }
                            else
                            {
                                // Without a following section, previous 0–100 and new 80–120
                                // become previous 0–80, the arc 80–100 and a filler 100–120.
                                actRows[aktActRow - 1]["end_station"] = tmpStartStation.ToString(); //neue Länge für Bogen1
                                actRows[aktActRow]["end_station"] = pEndStation.ToString(); //neue Länge für Bogen2

                                data = ds.Tables["arcData"].NewRow();
                                data["axisID"] = axisID;
                                data["start_station"] = pEndStation;
                                data["end_station"] = tmpEndStation;
                                data["radius"] = "0";
                                data["parameter"] = "0";
                                ds.Tables["arcData"].Rows.Add(data);
                            }
                        }
                        else if (tmpStartStation > pEndStation)//bogen kommt hinter vorgänger, aber vor dem nachfolger
                        {
                            // Previous 0–50 and new 70–90 get a filler 50–70. If the arc starts
                            // exactly at the previous end, no branch applies and nothing is added.
                            data = ds.Tables["arcData"].NewRow();
                            data["axisID"] = axisID;
                            data["start_station"] = pEndStation;
                            data["end_station"] = tmpStartStation;
                            data["radius"] = "0";
                            data["parameter"] = "0";
                            ds.Tables["arcData"].Rows.Add(data);
                        }
                    }

                    if (next)
                    {
                        // The new arc runs into the following section (it cannot pass that
                        // section's end: that was rejected above).
                        if (tmpEndStation > nStartStation)
                        {
                            // For new 40–60 and following 50–100, the arc ends at 50, the
                            // following row becomes 50–60 and a filler 60–100 is added.
                            actRows[aktActRow]["end_station"] = nStartStation.ToString();
                            actRows[aktActRow + 1]["end_station"] = tmpEndStation.ToString();

                            data = ds.Tables["arcData"].NewRow();
                            data["axisID"] = axisID;
                            data["start_station"] = tmpEndStation;
                            data["end_station"] = nEndStation;
                            data["radius"] = "0";
                            data["parameter"] = "0";
                            ds.Tables["arcData"].Rows.Add(data);
                        }
                        else if (tmpEndStation < nStartStation)
                        {
                            // A gap before the following section is filled: new 40–60 and
                            // following 80–100 add a filler 60–80. If the ends touch exactly,
                            // nothing is added.
                            data = ds.Tables["arcData"].NewRow();
                            data["axisID"] = axisID;
                            data["start_station"] = tmpEndStation;
                            data["end_station"] = nStartStation;
                            data["radius"] = "0";
                            data["parameter"] = "0";
                            ds.Tables["arcData"].Rows.Add(data);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both arguments go unquoted into the filter, so they must be numeric literals. Only the
        /// first match by start station is deleted. Returns false when no section with a non-zero
        /// end matches.
        /// </summary>
        public bool deleteCurvebandPositionInDataSet(string curveBandID, string startStation)
        {
            DataRow[] rows =
                ds.Tables["arcData"].Select("axisID = " + curveBandID + " and start_station = " + startStation + " and end_station <> 0", "start_station");

            if (!(rows.Length == 0))
            {
                // A row added since the last AcceptChanges is removed outright. Any other row is
                // only marked Deleted.
                rows[0].Delete();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fügt eine neue Zeile in die Stationstabelle ein. 
        /// </summary>
        /// <param name="stationName">Durchblickstation (Stationierung).</param>
        /// <param name="stationMeaning">Bedeutung des Durchblickpunktes.</param>
        /// <param name="stationExtension">Zusatz zur Bedeutung des Durchblickpunktes.</param>
        /// <param name="axisID">Eindeutige ID der Streckenstation die vorher angelegt werden muss.</param>
        /// <returns>Eindeutige ID des neuen Durchblickpunktes.</returns>
        public string insertStationToDataSet(
            string stationName,
            string stationMeaning,
            string stationExtension,
            string axisID)
        {
            DataRow adr = ds.Tables["station"].NewRow();
            // The ID comes from `getTableIDValue` for the `stationID` column and is returned as
            // the method's result.
            adr["stationID"] = getTableIDValue(ds.Tables["station"], "stationID").ToString();
            // `double.Parse` uses the current culture and throws on non-numeric text. Adding
            // 0.0001 before rounding to three decimals lifts a value sitting on a midpoint above
            // it. For example, "12.3456" is stored as 12.346.
            adr["name"] = Math.Round(double.Parse(stationName) + 0.0001, 3);
            adr["meaning"] = stationMeaning;
            adr["extension"] = stationExtension;
            adr["axisID"] = axisID;
            this.ds.Tables["station"].Rows.Add(adr);

            return adr["stationID"].ToString();
        }

        /// <summary>
        /// Fügt eine neue Zeile in die komplette Zielstellentabelle. 
        /// </summary>
        /// <param name="actAxisName">Bezeichnung der Achse.</param>
        /// <param name="isACS">Flag on die Achse Signale aufweist.</param>
        /// <returns>Eindeutige ID des neuen Gleisabschnitts.</returns>
        public string insertAxisToDataSet(string actAxisName, bool isACS)
        {
            int index = -1;
            int zstID = -1;
            // `ds` is reloaded here, so this insert and every later call use the main form's
            // current data set.
            ds = mainForm.MainDataSet;

            DataRow zst = ds.Tables["axis"].NewRow();
            zst["axisName"] = actAxisName;
            // A name such as "17: Nord" gives axisID "17". Without ": " the ID comes from
            // `getTableIDValue`.
            int val = actAxisName.IndexOf(": ");
            string value = "";
            if (val > -1)
            {
                value = actAxisName.Substring(0, val).Trim();
            }
            else
            {
                value = getTableIDValue(ds.Tables["axis"], "axisID").ToString();
            }
            zst["axisID"] = value;

            zst["isACS"] = isACS.ToString();
            index = actAxisName.IndexOf(": ");
            if (index == -1)
            {
                // `ZSTID` must be an integer. A prefix like "A1" fails `TryParse`, and `int.Parse`
                // of the same axisID then throws a FormatException.
                zst["ZSTID"] = int.Parse(zst["axisID"].ToString());
            }
            else
            {
                if (int.TryParse(actAxisName.Substring(0, index).Trim(), out zstID))
                {
                    //nicht eindeutig
                    for (int i = 0; i < ds.Tables["axis"].Rows.Count; i++)
                    {
                        // A duplicate is checked in the axis table's `ZST_%5FZSTID` column. On a
                        // match the method returns "fehlerhaft" before any row is added, so no
                        // table changes.
                        if (ds.Tables["axis"].Rows[i]["ZST_%5FZSTID"].ToString() == zstID.ToString())
                        {
                            MessageBox.Show("Streckenimport\nDie eindeutige Bezeichnung ist nicht eindeutig!");
                            return "fehlerhaft";
                        }
                    }
                    zst["ZSTID"] = zstID;
                }
                else
                {
                    zst["ZSTID"] = int.Parse(zst["axisID"].ToString());
                }
            }

            // Takes `ZEETID` from the last row of `start_xml_keyTable`. An empty table makes the
            // index -1 and throws.
            zst["ZEETID"] = ds.Tables["start_xml_keyTable"].Rows[ds.Tables["start_xml_keyTable"].Rows.Count - 1]["ZEETID"];
            ds.Tables["axis"].Rows.Add(zst);

            //PAATAB
            DataRow parm = ds.Tables["parameter"].NewRow();
            // Parameter defaults are copied as strings from the first row of `rfcParameter` in
            // `dsCfg`. That row must exist.
            parm["FILTERZEIT"] = dsCfg.Tables["rfcParameter"].Rows[0]["FILTERZEIT"].ToString();
            parm["VORHALTIG"] = dsCfg.Tables["rfcParameter"].Rows[0]["VORHALTIG"].ToString();
            parm["RAHMENZEIT"] = dsCfg.Tables["rfcParameter"].Rows[0]["RAHMENZEIT"].ToString();
            parm["AUSBLENDZEIT"] = dsCfg.Tables["rfcParameter"].Rows[0]["AUSBLENDZEIT"].ToString();
            parm["SCHLUCKBEREICH"] = dsCfg.Tables["rfcParameter"].Rows[0]["SCHLUCKBEREICH"].ToString();
            parm["OERT"] = dsCfg.Tables["rfcParameter"].Rows[0]["OERT"].ToString();
            parm["PARAMETER7"] = dsCfg.Tables["rfcParameter"].Rows[0]["PARAMETER7"].ToString();
            parm["PARAMETER8"] = dsCfg.Tables["rfcParameter"].Rows[0]["PARAMETER8"].ToString();
            // Every dependent row carries the same axisID, which links it to the new axis row.
            parm["axisID"] = zst["axisID"];
            ds.Tables["parameter"].Rows.Add(parm);

            //ABXTAB
            DataRow axis = ds.Tables["axisDrawingState"].NewRow();
            // A new axis is drawn with `Farbwelt.SW_gruen` in the first two colour columns. The
            // remaining ones are left empty.
            axis["farbeMODUL"] = Farbwelt.SW_gruen;
            axis["farbeMODUL1"] = Farbwelt.SW_gruen;
            axis["farbeMODUL2"] = "";
            axis["farbeMODUL3"] = "";
            axis["farbeMODUL4"] = "";
            axis["axisID"] = zst["axisID"];
            ds.Tables["axisDrawingState"].Rows.Add(axis);

            //UTXTAB
            DataRow txt = ds.Tables["axisText"].NewRow();
            txt["axisID"] = zst["axisID"];
            // The axisID is written into both `axisID` and `ZST_%5FZSTID` of the text row.
            txt["ZST_%5FZSTID"] = zst["axisID"];
            ds.Tables["axisText"].Rows.Add(txt);

            //X100
            DataRow x100 = ds.Tables["axisName"].NewRow();
            // `axisName`, `bsaXml` and `bsaName` each get one row whose `NAME` is the axisID.
            x100["axisID"] = zst["axisID"];
            x100["NAME"] = zst["axisID"];
            ds.Tables["axisName"].Rows.Add(x100);

            //D100
            DataRow d100 = ds.Tables["bsaXml"].NewRow();
            d100["axisID"] = zst["axisID"];
            d100["NAME"] = zst["axisID"];
            ds.Tables["bsaXml"].Rows.Add(d100);

            //A100
            DataRow a100 = ds.Tables["bsaName"].NewRow();
            a100["axisID"] = zst["axisID"];
            a100["NAME"] = zst["axisID"];
            ds.Tables["bsaName"].Rows.Add(a100);

            // Returns the new axisID. "fehlerhaft" is returned only on a duplicate prefix.
            return zst["axisID"].ToString();
        }

        public void editStationInDataSet(string stationID, string stationName, string stationMeaning, string stationExtension)
        {
            // `Rows.Find` needs a primary key on `station` and returns null for an unknown ID, so
            // the next line throws a NullReferenceException. Here `name` is stored as given,
            // without the rounding done on insert.
            DataRow adr = ds.Tables["station"].Rows.Find(stationID);
            adr["name"] = stationName;
            adr["meaning"] = stationMeaning;
            adr["extension"] = stationExtension;
        }
        #endregion
    }
}
