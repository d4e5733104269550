/*
 * Keeps three DataSets (main design data, configuration, constants) and edits the main set's
 * DESIGNPOINT and PLANNING tables in place. Both editing methods first call
 * mainForm.createFilteredSortedDataTable for the rows of one curve band or axis. They then compare
 * station values parsed with double.Parse, which uses the current culture and throws on
 * non-numeric text. createCB closes gaps and resolves overlaps between consecutive design points,
 * and reports early exits through its returned string. createNewSurfaceEntryDS looks up an axis
 * name in CONFIG and inserts a new PLANNING row into a free station range of that axis.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELVOLIO.Visualisierung;
using SurfaceTool;

namespace BELVOLIO.Datenhaltung;

public partial class Tabellenverwaltung(Visualisierung.easyQP mainForm)
{
    /// <summary>
    /// Column names used both in row indexers and in filter and sort expressions, so each must
    /// match a column of the DataSet schema.
    /// </summary>
    internal const string FIELD_AXISID = "AXISID";
    internal const string FIELD_AXISNAME = "AXISNAME";
    internal const string FIELD_CURVEBANDID = "CURVEBANDID";
    internal const string FIELD_ELEVATIONTYPE = "ELEVATIONTYPE";
    internal const string FIELD_ENDSTATION = "ENDSTATION";
    internal const string FIELD_HOEL = "HOEL";
    internal const string FIELD_HOEO = "HOEO";
    internal const string FIELD_HOER = "HOER";
    internal const string FIELD_HOEU = "HOEU";
    internal const string FIELD_NAME = "NAME";
    internal const string FIELD_PARAMETERID = "PARAMETERID";
    internal const string FIELD_RADIUS = "RADIUS";
    internal const string FIELD_STARTSTATION = "STARTSTATION";
    internal const string FIELD_STATION = "STATION";
    /// <summary>
    /// Table names looked up in ds.Tables; a missing name yields null there, and the following Rows
    /// access throws.
    /// </summary>
    internal const string TABLE_CONFIG = "CONFIG";
    internal const string TABLE_DESIGNPOINT = "DESIGNPOINT";
    internal const string TABLE_PLANNING = "PLANNING";
    // Put between a horizon code and its meaning by getHorizonMeaningFromDataSet.
    public const string horizonSeperator = "Syst.";
    private List<namedGeopoint> actualHorizonNamedGeoPointList;

    /// <summary>
    /// Source of the filtered, sorted tables that both editing methods start from.
    /// </summary>
    private Visualisierung.easyQP mainForm = mainForm;
    /// <summary>
    /// Main data set whose DESIGNPOINT and PLANNING tables receive the new rows created below.
    /// </summary>
    private DataSet ds = new();
    private DataSet dsCfg = new();
    private DataSet dsConst = new();

    /// <summary>
    /// These properties return the field instances themselves, so callers editing them change this
    /// object's data.
    /// </summary>
    public DataSet ActualCfgDataSet => dsCfg;
    public DataSet ActualConstDataSet => dsConst;

    public DataSet ActualDataSet => ds;

    /// <summary>
    ///     diese Methode ist die Haupt -Methode, um die Kurbebänder(CB) zu erstellen
    /// </summary>
    /// <param name="curveBandID">ID des Kurvenbandes</param>
    /// <param name="startStation">der Anfang des Streckenabschnittes , Station</param>
    /// <param name="endStation">der Ende des Streckenabschnittes, Station</param>
    /// <param name="radius">der vorgesehenen Radius des CBs</param>
    /// <param name="parameter">der Parameter des Cbs angepasst nach dem Profilsart( linksbiegend, rechtsbiegend, mit Ü-Rampe, quadratisch)</param>
    public string createCB(string curveBandID, string startStation, string endStation, string radius, string parameter)
    {
        // Rows of one curve band, ordered by RADIUS ascending; the loop below reads each row's
        // RADIUS and STATION as the start and end of a range.
        var tbl = mainForm.createFilteredSortedDataTable(TABLE_DESIGNPOINT, FIELD_CURVEBANDID + " = '" + curveBandID + "'",
            FIELD_RADIUS + " ASC", "", null);
        // The first row of the filtered table is overwritten here; with no matching rows, indexing
        // row 0 throws.
        tbl.Rows[0][FIELD_RADIUS] = 123456789;
        var found = false;
        var itemCount = 0;
        // Row 0 only serves as the predecessor; each later row is compared with the row before it
        // and, when needed, with the row after it.
        while (itemCount < tbl.Rows.Count)
        {
            found = false;
            if (itemCount > 0)
            {
                // Gap case: the current row starts after the previous row ends, e.g. previous
                // STATION 100 and current RADIUS 120 add a row running from 100 to 120.
                if (double.Parse(tbl.Rows[itemCount][FIELD_RADIUS].ToString()) >
                    double.Parse(tbl.Rows[itemCount - 1][FIELD_STATION].ToString()))
                {
                    var newEntry = ds.Tables[TABLE_DESIGNPOINT].NewRow();
                    newEntry[FIELD_RADIUS] = tbl.Rows[itemCount - 1][FIELD_STATION].ToString();
                    newEntry[FIELD_STATION] = tbl.Rows[itemCount][FIELD_RADIUS].ToString();
                    // Filler rows get ELEVATIONTYPE and PARAMETERID "0" and the same curve band
                    // ID.
                    newEntry[FIELD_ELEVATIONTYPE] = "0";
                    newEntry[FIELD_PARAMETERID] = "0";
                    newEntry[FIELD_CURVEBANDID] = curveBandID;
                    ds.Tables[TABLE_DESIGNPOINT].Rows.Add(newEntry);
                    found = true;
                }
                else if (double.Parse(tbl.Rows[itemCount][FIELD_RADIUS].ToString()) <
                         double.Parse(tbl.Rows[itemCount - 1][FIELD_STATION].ToString()))
                {
                    // Overlap case (current RADIUS below previous STATION) when a following row
                    // exists; the previous row is cut back to end where the current one starts.
                    if (itemCount < tbl.Rows.Count - 1)
                    {
                        // Current row ends before the next starts, e.g. current STATION 150 and
                        // next RADIUS 170 add a filler row from 150 to 170.
                        if (double.Parse(tbl.Rows[itemCount][FIELD_STATION].ToString()) <
                            double.Parse(tbl.Rows[itemCount + 1][FIELD_RADIUS].ToString()))
                        {
                            tbl.Rows[itemCount - 1][FIELD_STATION] = tbl.Rows[itemCount][FIELD_RADIUS].ToString();
                            var newEntry = ds.Tables[TABLE_DESIGNPOINT].NewRow();
                            newEntry[FIELD_RADIUS] = tbl.Rows[itemCount][FIELD_STATION].ToString();
                            newEntry[FIELD_STATION] = tbl.Rows[itemCount + 1][FIELD_RADIUS].ToString();
                            newEntry[FIELD_ELEVATIONTYPE] = "0";
                            newEntry[FIELD_PARAMETERID] = "0";
                            newEntry[FIELD_CURVEBANDID] = curveBandID;
                            ds.Tables[TABLE_DESIGNPOINT].Rows.Add(newEntry);
                            found = true;
                        }
                        else if (double.Parse(tbl.Rows[itemCount][FIELD_STATION].ToString()) >
                                 double.Parse(tbl.Rows[itemCount + 1][FIELD_RADIUS].ToString()) &&
                                 double.Parse(tbl.Rows[itemCount][FIELD_STATION].ToString()) <
                                 double.Parse(tbl.Rows[itemCount + 1][FIELD_STATION].ToString()))
                        {
                            // Current row ends inside the next row, so the next row's start is
                            // moved up to the current row's end.
                            tbl.Rows[itemCount - 1][FIELD_STATION] = tbl.Rows[itemCount][FIELD_RADIUS].ToString();
                            tbl.Rows[itemCount + 1][FIELD_RADIUS] = tbl.Rows[itemCount][FIELD_STATION].ToString();
                            found = true;
                        }
                        else if (double.Parse(tbl.Rows[itemCount][FIELD_STATION].ToString()) >
                                 double.Parse(tbl.Rows[itemCount + 1][FIELD_STATION].ToString()))
                        {
                            // Current row ends beyond the next row's end; it is deleted and the
                            // method returns at once without looking at later rows.
                            tbl.Rows[itemCount].Delete();
                            return "entryRemoved";
                        }
                        else if (double.Parse(tbl.Rows[itemCount][FIELD_STATION].ToString()) ==
                                 double.Parse(tbl.Rows[itemCount + 1][FIELD_STATION].ToString()))
                        {
                            // Current and next rows end at the same station; when the current
                            // start differs from the previous start, only the previous end is
                            // trimmed, otherwise the method returns.
                            if (double.Parse(tbl.Rows[itemCount][FIELD_RADIUS].ToString()) !=
                                double.Parse(tbl.Rows[itemCount - 1][FIELD_RADIUS].ToString()))
                            {
                                tbl.Rows[itemCount - 1][FIELD_STATION] = tbl.Rows[itemCount][FIELD_RADIUS].ToString();
                                found = true;
                            }
                            else
                            {
                                return "nothingToDo";
                            }
                        }
                    }
                    else if (double.Parse(tbl.Rows[itemCount][FIELD_STATION].ToString()) <
                             double.Parse(tbl.Rows[itemCount - 1][FIELD_STATION].ToString()))
                    {
                        // Last row overlapping the previous one and ending before it, e.g.
                        // previous 0–100 and current 50–80 add a row 80–100 and trim the previous
                        // row to end at 50.
                        var newEntry = ds.Tables[TABLE_DESIGNPOINT].NewRow();
                        newEntry[FIELD_RADIUS] = tbl.Rows[itemCount][FIELD_STATION].ToString();
                        newEntry[FIELD_STATION] = tbl.Rows[itemCount - 1][FIELD_STATION].ToString();
                        newEntry[FIELD_ELEVATIONTYPE] = "0";
                        newEntry[FIELD_PARAMETERID] = "0";
                        newEntry[FIELD_CURVEBANDID] = curveBandID;
                        ds.Tables[TABLE_DESIGNPOINT].Rows.Add(newEntry);
                        tbl.Rows[itemCount - 1][FIELD_STATION] = tbl.Rows[itemCount][FIELD_RADIUS].ToString();
                        found = true;
                    }
                    else
                    {
                        // Last row that ends at or past the previous end; only the previous row is
                        // trimmed.
                        tbl.Rows[itemCount - 1][FIELD_STATION] = tbl.Rows[itemCount][FIELD_RADIUS].ToString();
                        found = true;
                    }

                    // Revisits the same index; after trimming, the previous STATION equals the
                    // current RADIUS, so the second pass matches no case and moves on.
                    if (found) itemCount--;
                }
            }

            itemCount++;
        }

        // Empty string means the loop walked every row without an early return.
        return "";
    }

    /// <summary>
    ///     diese Methode ist die Haupt -Methode, um die Profile zu erstellen.
    /// </summary>
    /// <param name="startStation">der Anfang des Streckenabschnittes , Station</param>
    /// <param name="endStation">der Ende des Streckenabschnittes, Station</param>
    /// <param name="horO"> der Hoehe der oberen Seite der Achse</param>
    /// <param name="horU"> der Hoehe der unteren Seite der Achse</param>
    /// <param name="horL">der Hoehe der linken Carakteristischen M. der Achse</param>
    /// <param name="horR">der Hoehe der rechten Carakteristischen M. der Achse</param>
    /// <param name="positionName">Oberflächenname</param>
    /// <param name="axisID">ID der Achse</param>
    public void createNewSurfaceEntryDS(string startStation, string endStation, string horO, string horU, string horL,
        string horR, string positionName, string axisID)
    {
        var d = 0;
        var prevousEnd = "";
        var axisName = "";
        var tbl = new DataTable();

        // Scans CONFIG for the first row whose NAME and AXISID both match; with no match axisName
        // stays empty and the later filter looks for rows with an empty axis name.
        for (var dCnt = 0; dCnt < ds.Tables[TABLE_CONFIG].Rows.Count; dCnt++)
            if (ds.Tables[TABLE_CONFIG].Rows[dCnt][FIELD_NAME].ToString() == positionName)
                if (ds.Tables[TABLE_CONFIG].Rows[dCnt][FIELD_AXISID].ToString() == axisID)
                {
                    axisName = ds.Tables[TABLE_CONFIG].Rows[dCnt][FIELD_AXISNAME].ToString();
                    break;
                }

        // PLANNING rows of this axis, used only for its row count, which picks the insertion
        // branch below.
        tbl = mainForm.createFilteredSortedDataTable(TABLE_PLANNING, FIELD_AXISNAME + " = '" + axisName + "'", "", "", null);
        var found = false;

        // With existing rows the new range is placed by the scan below; with none, it is appended
        // straight away.
        if (tbl.Rows.Count > 0)
        {
            var firstSurfaceStartStation = tbl.Rows[0][FIELD_STARTSTATION].ToString();
            var firstSurfaceEndStation = tbl.Rows[tbl.Rows.Count - 1][FIELD_ENDSTATION].ToString();
        }
        else
        {
            var newentrylast = ds.Tables[TABLE_PLANNING].NewRow();
            newentrylast[FIELD_STARTSTATION] = startStation;
            newentrylast[FIELD_ENDSTATION] = endStation;
            newentrylast[FIELD_HOEO] = horO;
            newentrylast[FIELD_HOEU] = horU;
            // An empty height string leaves HOEL or HOER at the column's default instead of
            // storing empty text.
            if (horL != "") newentrylast[FIELD_HOEL] = horL;

            if (horR != "") newentrylast[FIELD_HOER] = horR;

            newentrylast[FIELD_AXISNAME] = axisName;
            ds.Tables[TABLE_PLANNING].Rows.Add(newentrylast);
            found = true;
        }

        // found is only true after the first-entry append, so the scan runs only when the axis
        // already has rows.
        if (!found)
        {
            var itemCount = 0;
            // Walks the whole PLANNING table; d counts the rows of this axis seen so far and
            // prevousEnd holds the ENDSTATION of the last one, which assumes those rows are stored
            // in station order.
            while (itemCount < ds.Tables[TABLE_PLANNING].Rows.Count)
            {
                if (ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_AXISNAME].ToString() == axisName)
                {
                    // Single existing range: the new range goes before it when it lies wholly
                    // below its start, or after it when it lies wholly above its end; a partial
                    // overlap adds nothing.
                    if (tbl.Rows.Count == 1)
                    {
                        var newentry = ds.Tables[TABLE_PLANNING].NewRow();
                        newentry[FIELD_STARTSTATION] = startStation;
                        newentry[FIELD_ENDSTATION] = endStation;
                        newentry[FIELD_HOEO] = horO;
                        newentry[FIELD_HOEU] = horU;
                        if (horL != "") newentry[FIELD_HOEL] = horL;

                        if (horR != "") newentry[FIELD_HOER] = horR;

                        newentry[FIELD_AXISNAME] = axisName;
                        if (double.Parse(startStation) <
                            double.Parse(ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_STARTSTATION].ToString()))
                        {
                            if (double.Parse(endStation) <
                                double.Parse(ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_STARTSTATION].ToString()))
                            {
                                // InsertAt places the row right before the current one in table
                                // order; the break ends the scan so no second copy is inserted at
                                // the shifted indices.
                                ds.Tables[TABLE_PLANNING].Rows.InsertAt(newentry, itemCount);
                                break;
                            }
                        }

                        if (double.Parse(startStation) >
                            double.Parse(ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_ENDSTATION].ToString()))
                        {
                            if (double.Parse(endStation) >
                                double.Parse(ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_ENDSTATION].ToString()))
                            {
                                ds.Tables[TABLE_PLANNING].Rows.InsertAt(newentry, itemCount + 1);
                                break;
                            }
                        }
                    }

                    else if (tbl.Rows.Count >= 1)
                    {
                        // Several existing ranges: the new range is placed only into a gap before
                        // the first, between two neighbours, or after the last range.
                        var newentry = ds.Tables[TABLE_PLANNING].NewRow();
                        newentry[FIELD_STARTSTATION] = startStation;
                        newentry[FIELD_ENDSTATION] = endStation;
                        newentry[FIELD_HOEO] = horO;
                        newentry[FIELD_HOEU] = horU;
                        if (horL != "") newentry[FIELD_HOEL] = horL;

                        if (horR != "") newentry[FIELD_HOER] = horR;

                        newentry[FIELD_AXISNAME] = axisName;
                        // Before the first range the new end may touch that range's start (<=),
                        // e.g. new 0–50 fits before an existing 50–100.
                        if (d == 0)
                        {
                            if (double.Parse(startStation) <
                                double.Parse(ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_STARTSTATION].ToString()))
                            {
                                if (double.Parse(endStation) <=
                                    double.Parse(ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_STARTSTATION]
                                        .ToString()))
                                {
                                    ds.Tables[TABLE_PLANNING].Rows.InsertAt(newentry, itemCount);
                                    break;
                                }
                            }
                        }
                        else if (d == tbl.Rows.Count - 1)
                        {
                            // Last range: d equals tbl.Rows.Count - 1 here, provided the scan
                            // counts the same rows as the filtered table. prevousEnd is already
                            // set because d is above zero, so parsing it does not see the initial
                            // empty string.
                            if (double.Parse(startStation) > double.Parse(prevousEnd))
                            {
                                if (double.Parse(startStation) <
                                    double.Parse(ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_STARTSTATION]
                                        .ToString()))
                                    if (double.Parse(endStation) <
                                        double.Parse(ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_STARTSTATION]
                                            .ToString()))
                                    {
                                        ds.Tables[TABLE_PLANNING].Rows.InsertAt(newentry, itemCount);
                                        break;
                                    }
                            }

                            // After the last range the new start may equal its end (>=), e.g. new
                            // 300–350 after existing 200–300 is inserted behind it.
                            if (double.Parse(startStation) >=
                                double.Parse(ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_ENDSTATION].ToString()))
                            {
                                if (double.Parse(endStation) >
                                    double.Parse(ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_ENDSTATION]
                                        .ToString()))
                                {
                                    ds.Tables[TABLE_PLANNING].Rows.InsertAt(newentry, itemCount + 1);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Middle range: e.g. existing 0–100 and 200–300 with new 120–180 give
                            // 120 > 100, 120 < 200 and 180 < 200, so the row goes in before
                            // 200–300.
                            if (double.Parse(startStation) > double.Parse(prevousEnd))
                            {
                                if (double.Parse(startStation) <
                                    double.Parse(ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_STARTSTATION]
                                        .ToString()))
                                    if (double.Parse(endStation) <
                                        double.Parse(ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_STARTSTATION]
                                            .ToString()))
                                    {
                                        ds.Tables[TABLE_PLANNING].Rows.InsertAt(newentry, itemCount);
                                        break;
                                    }
                            }
                        }
                    }

                    // Remembered as the lower bound for the next range of this axis; if no gap
                    // fits, the scan ends without adding a row and the caller is not told.
                    prevousEnd = ds.Tables[TABLE_PLANNING].Rows[itemCount][FIELD_ENDSTATION].ToString();
                    d++;
                }

                // Rows of other axes are stepped over without changing d or prevousEnd.
                itemCount++;
            }
        }
    }
}
