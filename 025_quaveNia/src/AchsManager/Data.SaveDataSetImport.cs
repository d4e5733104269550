/*
 * Rebuilds the in-memory axis list from an XML file that is read into a DataSet and stored in the
 * saveDataSet field. The file can use one of two table layouts: a "tblAxis" layout with station
 * and per-axis calculation-station tables, or a "Th…" layout. The "Th…" layout also carries axis
 * groups, RQs, station groups, gradients, track widths and slope data, each tied to its axis by
 * the axis id text. Every value is read as text and parsed, with numbers read through the
 * comma-to-dot swap and the invariant culture. Optional columns are checked before they are read;
 * required columns are indexed directly, so a missing one or an unparsable value throws and ends
 * the import part way through.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AchsManager
{
    public sealed partial class Data
    {
        /// <summary>
        /// Fills listOfAxes (and, for the "Th…" layout, listOfAxisGroups) from fileName and sets
        /// buffer to null when loading finishes. No value is returned; all results go into the
        /// class's fields.
        /// </summary>
        public void importSavedDataSet(string fileName)
        {
            // Each loop below assigns a new instance to these variables before filling it, so no
            // two rows ever share one object.
            AxisGroup axisGroup = new AxisGroup();
            AxisObject axisObject = new AxisObject();
            AxisStation axisStation = new AxisStation();
            AxisCalculationStation axisCalcStation = new AxisCalculationStation(-1);
            AxisRQ axisRQ = new AxisRQ();
            AxisRQItem axisRQItem = new AxisRQItem();
            AxisGradient axisGradient = new AxisGradient();
            AxisGradiantPoint axisGradiantPoint = new AxisGradiantPoint();
            AxisTrackWidth axisTrackWidth = new AxisTrackWidth();
            AxisTrackWidthItem axisTrackWidthItem = new AxisTrackWidthItem();
            AxisStationGroup axisStationGroup = new AxisStationGroup();

            // The list is cleared and the data set replaced before the file check, so a missing
            // file still leaves no axes and an empty data set behind.
            listOfAxes.Clear();
            saveDataSet = new System.Data.DataSet();
            // A missing file just returns, with no message and no exception.
            if (!System.IO.File.Exists(fileName))
            {
                return;
            }

            // Because every value is fetched with ToString and parsed afterwards, the code works
            // whether ReadXml types the columns from a schema or infers them as strings.
            System.Data.XmlReadMode readMode = saveDataSet.ReadXml(fileName);

            // A file that produces no tables also leaves listOfAxes empty.
            if (saveDataSet.Tables.Count == 0)
            {
                return;
            }

            // Runs once for the whole data set before the layout is chosen, so it happens for both
            // layouts; the per-axis loadTrackSlope calls come later and only in the "Th…" branch.
            loadTrackSlopeItems(saveDataSet);
            // The presence of "tblAxis" selects the layout. This branch returns at its end, so any
            // "Th…" tables in the same file are ignored.
            if (saveDataSet.Tables.Contains("tblAxis"))
            {
                for (int i = 0; i < saveDataSet.Tables["tblAxis"].Rows.Count; i++)
                {
                    axisObject = new AxisObject();
                    // The id text is kept as AxisID and is later used in filter expressions and in
                    // the calculation-station table name.
                    axisObject.AxisID = saveDataSet.Tables["tblAxis"].Rows[i]["id"].ToString();
                    // This layout stores no GUID, so each import gives the axis a fresh one that
                    // differs from the previous load.
                    axisObject.ID = Guid.NewGuid();
                    // The id must be integer text; for example "abc" makes int.Parse throw,
                    // leaving only the axes read so far in listOfAxes.
                    axisObject.IntAxisID = int.Parse(axisObject.AxisID);
                    axisObject.AxisName = saveDataSet.Tables["tblAxis"].Rows[i]["axisName"].ToString();
                    axisObject.AidName = saveDataSet.Tables["tblAxis"].Rows[i]["aid"].ToString();

                    // Files without an "isVisible" column keep whatever visibility AxisObject
                    // starts with.
                    if (saveDataSet.Tables["tblAxis"].Columns.Contains("isVisible"))
                    {
                        axisObject.IsVisible = bool.Parse(saveDataSet.Tables["tblAxis"].Rows[i]["isVisible"].ToString());
                    }
                    // Selects rows of "station" whose axisID equals this axis's id text, ordered
                    // by station ascending. As a result, stations reach AddStation already sorted,
                    // and this branch never calls SortStations.
                    System.Data.DataTable filteredTable = Fachkonzept._Instance.createFilteredSortedDataTable(saveDataSet, "station", "axisID = '" + axisObject.AxisID + "'", "station ASC", "", null);
                    for (int x = 0; x < filteredTable.Rows.Count; x++)
                    {
                        axisStation = new AxisStation();
                        // Saved numbers may use '.' or ',' as the decimal point; a ',' is swapped
                        // for '.' and the text is read with the invariant culture, so "12.5" and
                        // "12,5" both give 12.5 under any current culture.
                        axisStation.StationValue = double.Parse(filteredTable.Rows[x]["station"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        // The "radius", "parameter", "rechtsWert" and "hochWert" columns are
                        // required, and each goes through the same comma swap and invariant parse.
                        axisStation.RadiusValue = double.Parse(filteredTable.Rows[x]["radius"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        axisStation.ParameterValue = double.Parse(filteredTable.Rows[x]["parameter"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        axisStation.RechtsValue = double.Parse(filteredTable.Rows[x]["rechtsWert"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        axisStation.HochValue = double.Parse(filteredTable.Rows[x]["hochWert"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        // ArcValue is read from "winkel" only when the column exists. The same
                        // column also fills WinkelValue.
                        if (filteredTable.Columns.Contains("winkel"))
                        {
                            axisStation.ArcValue = double.Parse(filteredTable.Rows[x]["winkel"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                            axisStation.WinkelValue = axisStation.ArcValue;
                        }
                        // TextDistancePoint is set only when both the X and Y columns exist; if
                        // just one is present, the point stays unset.
                        if (filteredTable.Columns.Contains("textDistanceX"))
                        {
                            if (filteredTable.Columns.Contains("textDistanceY"))
                            {
                                axisStation.TextDistancePoint = new GeometrieManager.GeoPoint(double.Parse(filteredTable.Rows[x]["textDistanceX"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), double.Parse(filteredTable.Rows[x]["textDistanceY"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture));
                            }
                        }

                        if (filteredTable.Columns.Contains("direction"))
                        {
                            // The direction text is turned into a value by ConvertTextToDirection,
                            // which the calculation-station loop below also uses.
                            axisStation.Direction = ConvertTextToDirection(filteredTable.Rows[x]["direction"].ToString());
                        }
                        if (filteredTable.Columns.Contains("directionChanged"))
                        {
                            axisStation.DirectionChanged = bool.Parse(filteredTable.Rows[x]["directionChanged"].ToString());
                        }
                        if (filteredTable.Columns.Contains("actualAngle"))
                        {
                            axisStation.ActualAngleValue = double.Parse(filteredTable.Rows[x]["actualAngle"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        }
                        // "stationType" is a required column in this layout. The "Th…" layout, by
                        // contrast, falls back to an empty string.
                        axisStation.StationType = filteredTable.Rows[x]["stationType"].ToString();
                        axisObject.AddStation(axisStation);
                    }

                    // Each axis has its own table, named from its id; for example, AxisID "3"
                    // reads "axis3_calcStati". The rows are filtered by axisID and sorted by
                    // station.
                    filteredTable = Fachkonzept._Instance.createFilteredSortedDataTable(saveDataSet, "axis" + axisObject.AxisID + "_calcStati", "axisID = '" + axisObject.AxisID + "'", "station ASC", "", null);
                    // origin is declared outside the loop. If the file has no "stationOrigin"
                    // column, every calculation station gets the enum's default value.
                    solsaBex.IAxisStation.StationOrigins origin = default(solsaBex.IAxisStation.StationOrigins);
                    bool originsavailable = filteredTable.Columns.Contains("stationOrigin");
                    for (int x = 0; x < filteredTable.Rows.Count; x++)
                    {
                        if (originsavailable)
                        {
                            origin = ConvertTextToOrigin(filteredTable.Rows[x]["stationOrigin"].ToString());
                        }
                        // The station value and origin go into the constructor; the remaining
                        // optional fields are set on the new object before it is linked.
                        axisCalcStation = new AxisCalculationStation(double.Parse(filteredTable.Rows[x]["station"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), origin);
                        if (filteredTable.Columns.Contains("originText"))
                        {
                            axisCalcStation.OriginText = filteredTable.Rows[x]["originText"].ToString();
                        }

                        if (filteredTable.Columns.Contains("textDistanceX"))
                        {
                            if (filteredTable.Columns.Contains("textDistanceY"))
                            {
                                axisCalcStation.TextDistancePoint = new GeometrieManager.GeoPoint(double.Parse(filteredTable.Rows[x]["textDistanceX"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), double.Parse(filteredTable.Rows[x]["textDistanceY"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture));
                            }
                        }

                        if (filteredTable.Columns.Contains("direction"))
                        {
                            axisCalcStation.Direction = ConvertTextToDirection(filteredTable.Rows[x]["direction"].ToString());
                        }
                        if (filteredTable.Columns.Contains("directionChanged"))
                        {
                            axisCalcStation.DirectionChanged = bool.Parse(filteredTable.Rows[x]["directionChanged"].ToString());
                        }
                        if (filteredTable.Columns.Contains("actualAngle"))
                        {
                            axisCalcStation.ActualAngleValue = double.Parse(filteredTable.Rows[x]["actualAngle"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        }

                        // Adding comes last, so the station is handed over with every optional
                        // field already filled.
                        axisObject.AddAndLinkCalcStation(axisCalcStation);
                    }

                    // An axis is added only after both of its station loops have completed.
                    listOfAxes.Add(axisObject);
                }
                buffer = null;
                return;
            }

            // Maps a group's integer id to its group object. "Th…" files whose axes carry no
            // GroupGUID use this map to find their group.
            Dictionary<int, AxisGroup> dictGroupIDs = new Dictionary<int, AxisGroup>();
            if (saveDataSet.Tables.Contains("ThAxisGrp"))
            {
                // A group table is optional; without one, this map stays empty and no groups are
                // added.
                for (int i = 0; i < saveDataSet.Tables["ThAxisGrp"].Rows.Count; i++)
                {
                    axisGroup = new AxisGroup();
                    if (saveDataSet.Tables["ThAxisGrp"].Columns.Contains("id"))
                    {
                        int idval = int.Parse(saveDataSet.Tables["ThAxisGrp"].Rows[i]["id"].ToString());
                        // Dictionary.Add throws on a duplicate id, so two group rows with the same
                        // id stop the import.
                        dictGroupIDs.Add(idval, axisGroup);
                    }
                    axisGroup.GroupName = saveDataSet.Tables["ThAxisGrp"].Rows[i]["GroupName"].ToString();
                    if (saveDataSet.Tables["ThAxisGrp"].Columns.Contains("ndPntScl"))
                    {
                        // The group's visibility comes from the "ndPntScl" column, the same column
                        // name later used for axis and track-width visibility.
                        axisGroup.IsVisible = bool.Parse(saveDataSet.Tables["ThAxisGrp"].Rows[i]["ndPntScl"].ToString());
                    }
                    if (saveDataSet.Tables["ThAxisGrp"].Columns.Contains("GroupGUID"))
                    {
                        // Without a "GroupGUID" column, the group keeps the GUID that AxisGroup
                        // assigns itself, so integer-linked axes pick that value up through the
                        // map.
                        axisGroup.AxisGroupGUID = Guid.Parse(saveDataSet.Tables["ThAxisGrp"].Rows[i]["GroupGUID"].ToString());
                    }
                    listOfAxisGroups.Add(axisGroup);
                }
            }

            // Files without "tblAxis" must contain "ThHauptachsen", because this loop indexes that
            // table without checking it first.
            for (int i = 0; i < saveDataSet.Tables["ThHauptachsen"].Rows.Count; i++)
            {
                axisObject = new AxisObject();
                axisObject.AxisID = saveDataSet.Tables["ThHauptachsen"].Rows[i]["ThaCodeLeft"].ToString();
                // A stored GUID keeps the axis identity stable across saves; otherwise a new GUID
                // is made on each import.
                if (!saveDataSet.Tables["ThHauptachsen"].Columns.Contains("ID"))
                {
                    axisObject.ID = Guid.NewGuid();
                }
                else
                {
                    axisObject.ID = Guid.Parse(saveDataSet.Tables["ThHauptachsen"].Rows[i]["ID"].ToString());
                }
                // As in the other layout, the code must be integer text, or int.Parse throws.
                axisObject.IntAxisID = int.Parse(axisObject.AxisID);
                axisObject.AxisName = saveDataSet.Tables["ThHauptachsen"].Rows[i]["agAName"].ToString();
                axisObject.AidName = saveDataSet.Tables["ThHauptachsen"].Rows[i]["Attrib3"].ToString();
                // A value of -1 means that no integer group link was read for this axis.
                int groupID = -1;

                // Column names match without regard to case, so "id" would also find the axis
                // GUID column "ID"; the integer id is only needed where no group GUID is stored.
                if (saveDataSet.Tables["ThHauptachsen"].Columns.Contains("id") && !saveDataSet.Tables["ThHauptachsen"].Columns.Contains("GroupGUID"))
                {
                    groupID = int.Parse(saveDataSet.Tables["ThHauptachsen"].Rows[i]["id"].ToString());
                }
                // A stored GroupGUID takes precedence over the integer link. For example, an axis
                // row with id 2 and no GroupGUID column gets the GUID of group 2 from
                // dictGroupIDs.
                if (saveDataSet.Tables["ThHauptachsen"].Columns.Contains("GroupGUID"))
                {
                    axisObject.AxisGroupGUID = Guid.Parse(saveDataSet.Tables["ThHauptachsen"].Rows[i]["GroupGUID"].ToString());
                }
                else if (groupID != -1)
                {
                    // An id that no group row carries leaves AxisGroupGUID untouched.
                    if (dictGroupIDs.ContainsKey(groupID))
                    {
                        axisGroup = dictGroupIDs[groupID];
                        if (axisGroup != null)
                        {
                            axisObject.AxisGroupGUID = axisGroup.AxisGroupGUID;
                        }
                    }
                }

                // Colors are stored as a single ARGB integer; for example, -16777216 is
                // 0xFF000000, which is opaque black. Files without the column default to Black.
                if (!saveDataSet.Tables["ThHauptachsen"].Columns.Contains("scL"))
                {
                    axisObject.AxisColor = System.Drawing.Color.Black;
                }
                else
                {
                    axisObject.AxisColor = System.Drawing.Color.FromArgb(int.Parse(saveDataSet.Tables["ThHauptachsen"].Rows[i]["scL"].ToString()));
                }

                // The "ndStaaa", "strBL", "ekBLeft" and "ekBRight" columns are each optional, and
                // an axis keeps its own default for any that is missing.
                if (saveDataSet.Tables["ThHauptachsen"].Columns.Contains("ndStaaa"))
                {
                    axisObject.DrawAxisLabels = bool.Parse(saveDataSet.Tables["ThHauptachsen"].Rows[i]["ndStaaa"].ToString());
                }
                if (saveDataSet.Tables["ThHauptachsen"].Columns.Contains("strBL"))
                {
                    axisObject.DefaultAxisDistance = double.Parse(saveDataSet.Tables["ThHauptachsen"].Rows[i]["strBL"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                }
                if (saveDataSet.Tables["ThHauptachsen"].Columns.Contains("ekBLeft"))
                {
                    axisObject.DrawAxisCalcLabels = bool.Parse(saveDataSet.Tables["ThHauptachsen"].Rows[i]["ekBLeft"].ToString());
                }
                if (saveDataSet.Tables["ThHauptachsen"].Columns.Contains("ekBRight"))
                {
                    axisObject.DefaultCalcAxisDistance = double.Parse(saveDataSet.Tables["ThHauptachsen"].Rows[i]["ekBRight"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                }

                if (saveDataSet.Tables["ThHauptachsen"].Columns.Contains("ndPntScl"))
                {
                    axisObject.IsVisible = bool.Parse(saveDataSet.Tables["ThHauptachsen"].Rows[i]["ndPntScl"].ToString());
                }

                // The filter compares the ThaCodeLeft column with AxisID, which holds the value from
                // the axis's "ThaCodeLeft" column and not the axis GUID. Rows whose ThaCodeLeft holds anything else
                // are not attached to this axis.
                System.Data.DataTable filteredTable = Fachkonzept._Instance.createFilteredSortedDataTable(saveDataSet, "ThHachStation", "ThaCodeLeft = '" + axisObject.AxisID + "'", "", "", null);
                for (int x = 0; x < filteredTable.Rows.Count; x++)
                {
                    axisStation = new AxisStation();
                    // In this layout, the station fields come from differently named columns:
                    // ThaCodeRight, SWinkel, NordWert, ThsInY and ThsInX, and all five are
                    // required.
                    axisStation.StationValue = double.Parse(filteredTable.Rows[x]["ThaCodeRight"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    axisStation.RadiusValue = double.Parse(filteredTable.Rows[x]["SWinkel"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    axisStation.ParameterValue = double.Parse(filteredTable.Rows[x]["NordWert"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    axisStation.RechtsValue = double.Parse(filteredTable.Rows[x]["ThsInY"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    axisStation.HochValue = double.Parse(filteredTable.Rows[x]["ThsInX"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    // Only WinkelValue is filled here. Unlike the "tblAxis" path, ArcValue is not
                    // set from this column.
                    if (filteredTable.Columns.Contains("UserN0v"))
                    {
                        axisStation.WinkelValue = double.Parse(filteredTable.Rows[x]["UserN0v"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (filteredTable.Columns.Contains("StdwD"))
                    {
                        axisStation.StationType = filteredTable.Rows[x]["StdwD"].ToString();
                    }
                    else
                    {
                        axisStation.StationType = "";
                    }
                    // The text offset uses the "strsCode"/"BG" column pair, the same pair that
                    // holds start and end stations in the RQ and track-width tables.
                    if (filteredTable.Columns.Contains("strsCode"))
                    {
                        if (filteredTable.Columns.Contains("BG"))
                        {
                            axisStation.TextDistancePoint = new GeometrieManager.GeoPoint(double.Parse(filteredTable.Rows[x]["strsCode"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), double.Parse(filteredTable.Rows[x]["BG"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture));
                        }
                    }

                    if (filteredTable.Columns.Contains("agRCode"))
                    {
                        axisStation.Direction = ConvertTextToDirection(filteredTable.Rows[x]["agRCode"].ToString());
                    }
                    if (filteredTable.Columns.Contains("cBigC"))
                    {
                        axisStation.DirectionChanged = bool.Parse(filteredTable.Rows[x]["cBigC"].ToString());
                    }

                    if (filteredTable.Columns.Contains("AngSIDLeft"))
                    {
                        axisStation.ActualAngleValue = double.Parse(filteredTable.Rows[x]["AngSIDLeft"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    }

                    axisObject.AddStation(axisStation);
                }
                // The filter above passes no sort order, so the stations are sorted here after all
                // of them are added.
                axisObject.SortStations();

                // Calculation stations are read from "ThHachBil" in whatever order the filter
                // returns them; no sort follows.
                filteredTable = Fachkonzept._Instance.createFilteredSortedDataTable(saveDataSet, "ThHachBil", "ThaCodeLeft = '" + axisObject.AxisID + "'", "", "", null);
                for (int x = 0; x < filteredTable.Rows.Count; x++)
                {
                    // "refBL" is required; it is converted by the same ConvertTextToOrigin used in
                    // the "tblAxis" path.
                    solsaBex.IAxisStation.StationOrigins stOrigins = ConvertTextToOrigin(filteredTable.Rows[x]["refBL"].ToString());

                    axisCalcStation = new AxisCalculationStation(double.Parse(filteredTable.Rows[x]["ThsStat"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), stOrigins);
                    if (filteredTable.Columns.Contains("hhsStuetz"))
                    {
                        axisCalcStation.OriginText = filteredTable.Rows[x]["hhsStuetz"].ToString();
                    }
                    if (filteredTable.Columns.Contains("strsCode"))
                    {
                        if (filteredTable.Columns.Contains("BG"))
                        {
                            axisCalcStation.TextDistancePoint = new GeometrieManager.GeoPoint(double.Parse(filteredTable.Rows[x]["strsCode"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), double.Parse(filteredTable.Rows[x]["BG"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture));
                        }
                    }

                    if (filteredTable.Columns.Contains("agRCode"))
                    {
                        axisCalcStation.Direction = ConvertTextToDirection(filteredTable.Rows[x]["agRCode"].ToString());
                    }
                    if (filteredTable.Columns.Contains("cBigC"))
                    {
                        axisCalcStation.DirectionChanged = bool.Parse(filteredTable.Rows[x]["cBigC"].ToString());
                    }

                    if (filteredTable.Columns.Contains("AngSIDLeft"))
                    {
                        axisCalcStation.ActualAngleValue = double.Parse(filteredTable.Rows[x]["AngSIDLeft"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    axisObject.AddAndLinkCalcStation(axisCalcStation);
                }

                // These two slope tables are matched on "axisGUI" against the axis id text. They
                // are the only lookups here whose result is checked for null before use.
                filteredTable = Fachkonzept._Instance.createFilteredSortedDataTable(saveDataSet, "secListings", "axisGUI = '" + axisObject.AxisID + "'", "", "", null);
                if (filteredTable != null)
                {
                    // The same conversion handles both tables; the boolean argument tells
                    // convertOldSlopes which table it was given.
                    convertOldSlopes(axisObject, "secListings", true, filteredTable);
                }
                filteredTable = Fachkonzept._Instance.createFilteredSortedDataTable(saveDataSet, "profileListings", "axisGUI = '" + axisObject.AxisID + "'", "", "", null);
                if (filteredTable != null)
                {
                    convertOldSlopes(axisObject, "profileListings", false, filteredTable);
                }

                System.Data.DataTable tableAxisRQs = Fachkonzept._Instance.createFilteredSortedDataTable(saveDataSet, "ThHachVor", "ThaCodeLeft = '" + axisObject.AxisID + "'", "", "", null);
                for (int rqs = 0; rqs < tableAxisRQs.Rows.Count; rqs++)
                {
                    axisRQ = new AxisRQ();
                    axisRQ.RqName = tableAxisRQs.Rows[rqs]["AchsVorName"].ToString();
                    // Without an "AchsVorID" column, each RQ gets a new GUID on every import.
                    if (!tableAxisRQs.Columns.Contains("AchsVorID"))
                    {
                        axisRQ.RQID = Guid.NewGuid();
                    }
                    else
                    {
                        axisRQ.RQID = Guid.Parse(tableAxisRQs.Rows[rqs]["AchsVorID"].ToString());
                    }
                    // For an RQ, "strsCode" holds the start station and "BG" holds the end
                    // station.
                    axisRQ.StartStation = double.Parse(tableAxisRQs.Rows[rqs]["strsCode"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    axisRQ.EndStation = double.Parse(tableAxisRQs.Rows[rqs]["BG"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    // Items are matched by RQ name alone, so every RQ with this name, on any axis,
                    // receives the same items. Single quotes are doubled to keep the filter
                    // literal intact; for example, a name containing O'B becomes 'O''B'.
                    System.Data.DataTable tableAxisRQItems = Fachkonzept._Instance.createFilteredSortedDataTable(saveDataSet, "ThHachNeb", "AchsVorName = '" + axisRQ.RqName.Replace("'", "''") + "'", "", "", null);
                    for (int item = 0; item < tableAxisRQItems.Rows.Count; item++)
                    {
                        axisRQItem = new AxisRQItem();
                        if (!tableAxisRQItems.Columns.Contains("ItemGUID"))
                        {
                            axisRQItem.RqItemGuid = Guid.NewGuid();
                        }
                        else
                        {
                            // A stored item GUID is kept; otherwise, a new one is generated on
                            // each import.
                            axisRQItem.RqItemGuid = Guid.Parse(tableAxisRQItems.Rows[item]["ItemGUID"].ToString());
                        }
                        axisRQItem.SideAxisName = tableAxisRQItems.Rows[item]["NebAName"].ToString();
                        axisRQItem.SideAxisVonStation = double.Parse(tableAxisRQItems.Rows[item]["strsCode"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        axisRQItem.SideAxisBisStation = double.Parse(tableAxisRQItems.Rows[item]["BG"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        axisRQ.AxisRqItemsList.Add(axisRQItem);
                    }
                    axisObject.axisRQs.Add(axisRQ);
                }

                // Only the name of each station group is read from this table.
                System.Data.DataTable tableAxisStationGroups = Fachkonzept._Instance.createFilteredSortedDataTable(saveDataSet, "ThHachStaGrp", "ThaCodeLeft = '" + axisObject.AxisID + "'", "", "", null);
                for (int statGrp = 0; statGrp < tableAxisStationGroups.Rows.Count; statGrp++)
                {
                    axisStationGroup = new AxisStationGroup();
                    axisStationGroup.StationGroupName = tableAxisStationGroups.Rows[statGrp]["stationGroupName"].ToString();
                    axisObject.axisStationGroups.Add(axisStationGroup);
                }

                System.Data.DataTable tableAxisGradients = Fachkonzept._Instance.createFilteredSortedDataTable(saveDataSet, "ThHachLngNgng", "ThaCodeLeft = '" + axisObject.AxisID + "'", "", "", null);
                for (int gd = 0; gd < tableAxisGradients.Rows.Count; gd++)
                {
                    // If "GradientID" cannot be parsed, guid is Guid.Empty, and that value goes
                    // into the constructor. The column itself must exist, or indexing the row
                    // throws.
                    bool isGuid = Guid.TryParse(tableAxisGradients.Rows[gd]["GradientID"].ToString(), out Guid guid);

                    axisGradient = new AxisGradient(guid);
                    axisGradient.GradientName = tableAxisGradients.Rows[gd]["gradientName"].ToString();
                    axisGradient.GradientDescription = tableAxisGradients.Rows[gd]["gradientDescription"].ToString();
                    // Points are matched by gradient name alone, with the same quote doubling used
                    // for RQ names.
                    System.Data.DataTable tableAxisGradientPoints = Fachkonzept._Instance.createFilteredSortedDataTable(saveDataSet, "ThHachLngNgPt", "GradientName = '" + axisGradient.GradientName.Replace("'", "''") + "'", "", "", null);
                    for (int p = 0; p < tableAxisGradientPoints.Rows.Count; p++)
                    {
                        axisGradiantPoint = new AxisGradiantPoint();
                        axisGradiantPoint.station = double.Parse(tableAxisGradientPoints.Rows[p]["station"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        axisGradiantPoint.height = double.Parse(tableAxisGradientPoints.Rows[p]["height"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        axisGradiantPoint.radius = double.Parse(tableAxisGradientPoints.Rows[p]["radius"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        // The point description is optional; the station, height and radius
                        // columns are required.
                        if (tableAxisGradientPoints.Columns.Contains("description"))
                        {
                            axisGradiantPoint.description = tableAxisGradientPoints.Rows[p]["description"].ToString();
                        }
                        axisGradient.PointList.Add(axisGradiantPoint);
                    }
                    // Called once the point loop has finished, so calcGradientArc works on the
                    // complete point list.
                    axisGradient.calcGradientArc();
                    axisObject.axisGradients.Add(axisGradient);
                }

                System.Data.DataTable tableAxisTrackWidths = Fachkonzept._Instance.createFilteredSortedDataTable(saveDataSet, "ThHachBr", "ThaCodeLeft = '" + axisObject.AxisID + "'", "", "", null);
                for (int tw = 0; tw < tableAxisTrackWidths.Rows.Count; tw++)
                {
                    axisTrackWidth = new AxisTrackWidth();
                    axisTrackWidth.TrackWidthName = tableAxisTrackWidths.Rows[tw]["trackWidthName"].ToString();
                    // A missing column and an empty value are handled the same way: the user is
                    // asked whether to treat the track width as "Rechts". Any answer other than
                    // Yes gives "Links".
                    if (!tableAxisTrackWidths.Columns.Contains("trackWidthSide") || tableAxisTrackWidths.Rows[tw]["trackWidthSide"].ToString() == "")
                    {
                        if (garvotorMessageBox.ShowMessage($"Die Spurweitenobjekt '{tableAxisTrackWidths.Rows[tw]["trackWidthName"].ToString()}' wurde mit einer älteren Programmversion erzeugt.\nSoll dieses Objekt wie eine Rechtsspurweite behandelt werden?", "Diese Meldung nur einmal je Achse anzeigen", new DialogResult[] { DialogResult.Yes, DialogResult.No }, null, null) == DialogResult.Yes)
                        {
                            axisTrackWidth.TrackWidthSide = "Rechts";
                        }
                        else
                        {
                            axisTrackWidth.TrackWidthSide = "Links";
                        }
                    }
                    else
                    {
                        axisTrackWidth.TrackWidthSide = tableAxisTrackWidths.Rows[tw]["trackWidthSide"].ToString();
                    }
                    if (!tableAxisTrackWidths.Columns.Contains("TrackWidthID"))
                    {
                        axisTrackWidth.TrackWidthID = Guid.NewGuid();
                    }
                    else
                    {
                        // As with RQs and items, a stored TrackWidthID is kept, and otherwise a
                        // new GUID is made.
                        axisTrackWidth.TrackWidthID = Guid.Parse(tableAxisTrackWidths.Rows[tw]["TrackWidthID"].ToString());
                    }
                    if (tableAxisTrackWidths.Columns.Contains("TrackRelativID"))
                    {
                        // When the "TrackRelativID" column exists, its text must be a valid GUID,
                        // or Guid.Parse throws.
                        axisTrackWidth.TrackRelativID = Guid.Parse(tableAxisTrackWidths.Rows[tw]["TrackRelativID"].ToString());
                    }
                    if (tableAxisTrackWidths.Columns.Contains("scL"))
                    {
                        // The color is decoded the same way as the axis color; without the column,
                        // the track width keeps its default color.
                        axisTrackWidth.TrackWidthColor = System.Drawing.Color.FromArgb(int.Parse(tableAxisTrackWidths.Rows[tw]["scL"].ToString()));
                    }
                    if (tableAxisTrackWidths.Columns.Contains("ndPntScl"))
                    {
                        axisTrackWidth.IsVisible = bool.Parse(tableAxisTrackWidths.Rows[tw]["ndPntScl"].ToString());
                    }
                    else
                    {
                        // Unlike axes and groups, a track width with no "ndPntScl" column is
                        // explicitly made visible.
                        axisTrackWidth.IsVisible = true;
                    }
                    // Items are matched by track-width name alone, with quotes doubled as in the
                    // other name filters.
                    System.Data.DataTable tableAxisTrackWidthItems = Fachkonzept._Instance.createFilteredSortedDataTable(saveDataSet, "ThHachBrPt", "TrackWidthName = '" + axisTrackWidth.TrackWidthName.Replace("'", "''") + "'", "", "", null);
                    for (int item = 0; item < tableAxisTrackWidthItems.Rows.Count; item++)
                    {
                        axisTrackWidthItem = new AxisTrackWidthItem();
                        axisTrackWidthItem.Value = tableAxisTrackWidthItems.Rows[item]["value"].ToString();
                        if (!tableAxisTrackWidthItems.Columns.Contains("TrackWidthItemGUID"))
                        {
                            axisTrackWidthItem.TrackWidthItemGuid = Guid.NewGuid();
                        }
                        else
                        {
                            axisTrackWidthItem.TrackWidthItemGuid = Guid.Parse(tableAxisTrackWidthItems.Rows[item]["TrackWidthItemGUID"].ToString());
                        }
                        axisTrackWidthItem.StartStation = double.Parse(tableAxisTrackWidthItems.Rows[item]["strsCode"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        axisTrackWidthItem.EndStation = double.Parse(tableAxisTrackWidthItems.Rows[item]["BG"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        // "LBreit" is a required column and must hold text that bool.Parse
                        // accepts, such as "True" or "False".
                        axisTrackWidthItem.IsLinearItem = bool.Parse(tableAxisTrackWidthItems.Rows[item]["LBreit"].ToString());
                        if (tableAxisTrackWidthItems.Columns.Contains("isDirectValue"))
                        {
                            // The older boolean flag maps true to item type 1 and false to 0. When
                            // both "isDirectValue" and "BreitType" exist, the BreitType check runs
                            // second and wins.
                            axisTrackWidthItem.MyItemType = (AxisTrackWidthItem.ItemType)(bool.Parse(tableAxisTrackWidthItems.Rows[item]["isDirectValue"].ToString()) ? 1 : 0);
                        }
                        if (tableAxisTrackWidthItems.Columns.Contains("BreitType"))
                        {
                            axisTrackWidthItem.MyItemType = (AxisTrackWidthItem.ItemType)int.Parse(tableAxisTrackWidthItems.Rows[item]["BreitType"].ToString());
                        }
                        if (tableAxisTrackWidthItems.Columns.Contains("RelValue"))
                        {
                            // The "RelValue" text is stored as is; nothing here parses it.
                            axisTrackWidthItem.ParentValue = tableAxisTrackWidthItems.Rows[item]["RelValue"].ToString();
                        }
                        axisTrackWidth.TrackWidthItemList.Add(axisTrackWidthItem);
                    }
                    axisObject.axisTrackWidths.Add(axisTrackWidth);
                }
                // Slope data is attached after all other parts of the axis are built, and before
                // the axis is added to the list.
                loadTrackSlope(saveDataSet, axisObject);
                listOfAxes.Add(axisObject);
            }
            // Both layouts finish by setting buffer to null, once listOfAxes holds the newly built
            // axes.
            buffer = null;
        }
    }
}
