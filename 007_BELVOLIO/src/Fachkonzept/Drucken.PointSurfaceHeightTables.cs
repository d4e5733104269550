/*
 * Lays out three table sections of this report with the Root.Reports TableLayoutManager: a point
 * export list, surface groups with running distance totals, and height differences per station.
 * Each method follows the same path. It overwrites the shared fields pp_normal, displayString and
 * rPosTopLand, and sizes the container to the space between rPosTopLand and rPosBottomLand. It
 * then hooks Tlm_NewContainer to the manager's new-container event, defines fixed-width columns in
 * millimetres, and opens one row per record, filling cells by column index. That index follows the
 * order in which the ColumnMM objects are created, so reordering the constructors shifts every
 * cell. Numeric strings are reparsed with double.Parse and printed with three decimals, which uses
 * the current culture and throws FormatException on non-numeric text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;


using BELVOLIO.Util;
using BELVOLIO.Visualisierung;

using Root.Reports;

namespace BELVOLIO.Fachkonzept
{
    public partial class Drucken : Report
    {
        /// <summary>
        /// Prints one row per entry of pointExportList with eight centred columns. Each row has a
        /// thin dark-grey bottom rule. The using block disposes the manager once the last row has
        /// been added.
        /// </summary>
        private void printPointExportTable()
        {
            pp_normal = new PenProp(this, 0.5, Color.Gray);
            using (TableLayoutManager tlmExport = new TableLayoutManager(fpColumnCaption))
            {
                BrushProp headerBP = new BrushProp(this, Color.FromArgb((int)Byte.Parse("255"), (int)Byte.Parse("180"), (int)Byte.Parse("180")));
                // The caption text comes from the Dict lookup and is stored in the shared
                // displayString field before any row is laid out.
                displayString = Dict.s(5327);

                // rPosTopLand must be assigned before the next line, because the container height
                // is derived from it; with 39 the usable height is rPosBottomLand minus 39.
                rPosTopLand = 39;
                tlmExport.rContainerHeightMM = rPosBottomLand - rPosTopLand;

                // An alignment of 0.5 places header and body text midway in both directions;
                // header and body cells are set separately.
                tlmExport.headerCellDef.rAlignV = 0.5;
                tlmExport.headerCellDef.rAlignH = 0.5;
                tlmExport.cellDef.rAlignH = 0.5;
                tlmExport.cellDef.rAlignV = 0.5;

                // The handler is attached before the first NewRow, so it is in place for every
                // container the manager opens, including the first.
                tlmExport.eNewContainer += new TlmBase.NewContainerEventHandler(Tlm_NewContainer);
                // Body cells get no background brush, so only the bottom rules set below decorate
                // the rows.
                tlmExport.cellDef.bp_Back = null;

                // Column order fixes the Add indices 0 to 7 used in the loop. The widths add up to
                // 24+31+42+30+40+40+30+37 = 274 mm.
                TlmColumn tlm_column_number = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5350), (double)24);
                TlmColumn tlm_column_station = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(1510), (double)31);
                TlmColumn tlm_column_pointName = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(1791), (double)42);
                TlmColumn tlm_column_distNetto = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5363), (double)30);
                TlmColumn tlm_column_righths = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5378), (double)40);
                TlmColumn tlm_column_uph = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5399), (double)40);
                TlmColumn tlm_column_height = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5416), (double)30);
                TlmColumn tlm_column_horizont = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(2377), (double)37);

                // Every column gets the same 0.05 grey bottom rule, so each printed row is
                // separated from the next one.
                tlm_column_number.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                tlm_column_station.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                tlm_column_pointName.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                tlm_column_distNetto.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                tlm_column_righths.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                tlm_column_uph.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                tlm_column_height.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                tlm_column_horizont.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);

                PointExportObject pointExportObject = null;
                // Entries are cast to PointExportObject, so any other object in pointExportList
                // throws InvalidCastException; an empty list prints only the header.
                for ( int i = 0 ; i < pointExportList.Count ; i++ )
                {
                    tlmExport.NewRow();

                    pointExportObject = (PointExportObject)pointExportList[i];
                    tlmExport.Add(0, new RepString(fpColumnCell, pointExportObject.Nummer));
                    // Station, Abstand, Rechts, Hoch and Höhe are stored as strings and are
                    // normalised to three decimals, e.g. "12.5" becomes "12.500". Nummer,
                    // Punktname and Horizont are printed as they are.
                    tlmExport.Add(1, new RepString(fpColumnCell, string.Format("{0:F3}", double.Parse(pointExportObject.Station))));
                    tlmExport.Add(2, new RepString(fpColumnCell, pointExportObject.Punktname));
                    tlmExport.Add(3, new RepString(fpColumnCell, string.Format("{0:F3}", double.Parse(pointExportObject.Abstand))));
                    tlmExport.Add(4, new RepString(fpColumnCell, string.Format("{0:F3}", double.Parse(pointExportObject.Rechts))));
                    tlmExport.Add(5, new RepString(fpColumnCell, string.Format("{0:F3}", double.Parse(pointExportObject.Hoch))));
                    tlmExport.Add(6, new RepString(fpColumnCell, string.Format("{0:F3}", double.Parse(pointExportObject.Höhe))));
                    tlmExport.Add(7, new RepString(fpColumnCell, pointExportObject.Horizont));
                }
            }
        }

        /// <summary>
        /// Prints dataList as groups of five entries: [i+1] is a Double station value, [i+2] a
        /// numeric name string, [i+3] a Double that switches the distance columns on or off, and
        /// [i+4] an ArrayList of String[] rows. The first row of each group carries the name, and
        /// the last row of each group carries the sub and running totals and is framed and shaded.
        /// </summary>
        private void printSurfaceTable()
        {
            // Here the top position is set before the manager is created and before the container
            // height is computed from it.
            rPosTopLand = 51;
            pp_normal = new PenProp(this, 0.5, Color.Gray);
            using ( TableLayoutManager tlmExport = new TableLayoutManager(fpColumnCaption) )
            {
                displayString = Dict.s(5425);

                tlmExport.rContainerHeightMM = rPosBottomLand - rPosTopLand;

                tlmExport.headerCellDef.rAlignV = 0.5;
                tlmExport.headerCellDef.rAlignH = 0.5;
                tlmExport.cellDef.rAlignH = 0.5;
                tlmExport.cellDef.rAlignV = 0.5;
                // Rows are given a preferred height of 18, unlike the other two tables.
                tlmExport.rowDef.rPreferredHeight = 18;

                tlmExport.eNewContainer += new TlmBase.NewContainerEventHandler(Tlm_NewContainer);

                // Nine columns, 26+14+68+25+30+30+30+27+30 = 280 mm; indices 0 to 8 in the Add
                // calls follow this order.
                TlmColumn tlm_column_station = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(1510), (double)26);
                TlmColumn tlm_column_deltaStation = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5454), (double)14);
                TlmColumn tlm_column_pointName = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5469), (double)68);
                TlmColumn tlm_column_distNetto = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5482), (double)25);
                TlmColumn tlm_column_righths = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5497), (double)30);
                TlmColumn tlm_column_uph = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5522), (double)30);
                TlmColumn tlm_column_height = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5539), (double)30);
                TlmColumn tlm_column_dist = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(4669), (double)27);
                TlmColumn tlm_column_subdist = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5562), (double)30);

                // totalDist sums distNetto within one group. surfaceStation holds the current
                // group's [i+1] value. subTotalDist holds the previous group's value, and
                // surfaceTotalDist holds the sum of all earlier groups' values.
                double totalDist = 0;
                double surfaceTotalDist = 0;
                double surfaceStation = 0;
                double subTotalDist = 0;

                // The loop steps by five and reads up to [i+4], so a Count that is not a multiple
                // of five throws ArgumentOutOfRangeException in the last group.
                for ( int i = 0 ; i < dataList.Count ; i+=5 )
                {
                    string surfaceName = dataList[i + 2].ToString();
                    ArrayList pointInformations = (ArrayList)dataList[i + 4];

                    // The running sum restarts for each group, so totals never carry over between
                    // groups.
                    totalDist = 0;

                    // Worked trace with station values 10, 20, 5: group 0 gives sub 0 and total 0,
                    // group 1 gives sub 10 and total 10, and group 2 gives sub 20 and total 30.
                    // The current group's own value is only added when the next group starts.
                    if (i > 0)
                    {
                        subTotalDist = surfaceStation;
                        surfaceTotalDist = surfaceTotalDist + subTotalDist;
                        surfaceStation = (Double)dataList[i + 1];
                    }
                    else
                    {
                        surfaceStation = (Double)dataList[i + 1];
                    }
                    
                    // A group with an empty point list prints no rows, but the totals above have
                    // still advanced for it.
                    for ( int idx = 0 ; idx < pointInformations.Count ; idx++ )
                    {
                        // The column styles are switched before NewRow and Add for this row, so
                        // the last row of a group gets bottom rules on all columns. The last
                        // column is also grey-shaded with a top rule.
                        if (idx == pointInformations.Count - 1)
                        {
                            tlm_column_station.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            tlm_column_deltaStation.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            tlm_column_pointName.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            tlm_column_distNetto.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            tlm_column_righths.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            tlm_column_uph.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            tlm_column_height.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            tlm_column_dist.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            tlm_column_subdist.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            tlm_column_subdist.cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                            tlm_column_subdist.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                            tlm_column_subdist.cellDef.pp_LineTop = new PenProp(this, 0.05, Color.DarkGray);

                        }
                        else
                        {
                            // All rows except the last are cleared of rules and shading, because
                            // the cellDef objects are shared and would otherwise keep the last
                            // row's style.
                            tlm_column_station.cellDef.pp_LineBottom = null;
                            tlm_column_pointName.cellDef.pp_LineBottom = null;
                            tlm_column_deltaStation.cellDef.pp_LineBottom = null;
                            tlm_column_distNetto.cellDef.pp_LineBottom = null;
                            tlm_column_righths.cellDef.pp_LineBottom = null;
                            tlm_column_uph.cellDef.pp_LineBottom = null;
                            tlm_column_height.cellDef.pp_LineBottom = null;
                            tlm_column_dist.cellDef.pp_LineBottom = null;
                            tlm_column_subdist.cellDef.pp_LineBottom = null;
                            tlm_column_subdist.cellDef.bp_Back = null;
                            tlm_column_subdist.cellDef.pp_LineBottom = null;
                            tlm_column_subdist.cellDef.pp_LineTop = null;

                        }

                        tlmExport.NewRow();
                        // Each point row is a String[] with the point name at [1], two text values
                        // at [2] and [3], and two numeric strings at [5] and [6]. [4] is read into
                        // plIdent but is not printed.
                        string pointName = ((String[])pointInformations[idx])[1].ToString();
                        string plIdent = ((String[])pointInformations[idx])[4].ToString();
                        string righths = ((String[])pointInformations[idx])[2].ToString();
                        string uph = ((String[])pointInformations[idx])[3].ToString();

                        double deltaStation = 0;
                        double distNetto = 0;

                        // When the group's [i+3] value is zero, [5] and [6] are not parsed, so
                        // both distances stay 0 and those cells stay empty.
                        if ((Double)dataList[i + 3] != 0)
                        {
                            deltaStation = Double.Parse(((String[])pointInformations[idx])[5].ToString());
                            distNetto = Double.Parse(((String[])pointInformations[idx])[6].ToString());
                        }
                        // Example: distNetto values 2.5 and 3.0 give running totals of 2.500 m and
                        // 5.500 m in column 6.
                        totalDist = totalDist + distNetto;

                        // The point name goes into column 0 and the group name, parsed as a
                        // number, into column 5, but only on the group's first row.
                        if (idx == 0)
                        {
                            tlmExport.Add(0, new RepString(fpColumnCell, pointName));
                            tlmExport.Add(5, new RepString(fpColumnCell, string.Format("{0:F3}", double.Parse(surfaceName))));
                        }

                        // Columns 1 to 4 and 6 are filled only for groups whose [i+3] value is not
                        // zero; the two distances get an " m" suffix.
                        if ((Double)dataList[i + 3] != 0)
                        {
                            tlmExport.Add(1, new RepString(fpColumnCell, righths));
                            tlmExport.Add(2, new RepString(fpColumnCell, uph));
                            tlmExport.Add(3, new RepString(fpColumnCell, string.Format("{0:F3}", deltaStation) + " m"));
                            tlmExport.Add(4, new RepString(fpColumnCell, string.Format("{0:F3}", distNetto) + " m"));
                            tlmExport.Add(6, new RepString(fpColumnCell, string.Format("{0:F3}", totalDist) + " m"));
                        }



                        // Only the closing row of a group shows the sub total in column 7 and the
                        // running total in column 8.
                        if (idx == pointInformations.Count - 1)
                        {
                            // For the first group, or when distances are switched off, column 7
                            // shows 0.000 without a unit instead of subTotalDist.
                            if (i == 0 || (Double)dataList[i + 3] == 0)
                            {
                                tlmExport.Add(7, new RepString(fpColumnCell, string.Format("{0:F3}", (Double)0)));
                            }
                            else
                            {
                                tlmExport.Add(7, new RepString(fpColumnCell, string.Format("{0:F3}", subTotalDist) + " m"));
                            }
                            tlmExport.Add(8, new RepString(fpColumnCell, string.Format("{0:F3}", surfaceTotalDist) + " m"));
                        }
                    }
                }
                // Clears all rules and shading so that the trailing row below is printed without
                // lines or background.
                tlm_column_station.cellDef.pp_LineBottom = null;
                tlm_column_deltaStation.cellDef.pp_LineBottom = null;
                tlm_column_pointName.cellDef.pp_LineBottom = null;
                tlm_column_distNetto.cellDef.pp_LineBottom = null;
                tlm_column_righths.cellDef.pp_LineBottom = null;
                tlm_column_uph.cellDef.pp_LineBottom = null;
                tlm_column_height.cellDef.pp_LineBottom = null;
                tlm_column_dist.cellDef.pp_LineBottom = null;
                tlm_column_subdist.cellDef.pp_LineBottom = null;
                tlm_column_subdist.cellDef.bp_Back = null;
                tlm_column_subdist.cellDef.pp_LineBottom = null;
                tlm_column_subdist.cellDef.pp_LineTop = null;


                // A final row with an empty string in column 0 is appended after the styles are
                // cleared.
                tlmExport.NewRow();
                tlmExport.Add(0, new RepString(fpColumnCell, ""));

            }
        }

        /// <summary>
        /// Prints one block of rows per HeightDifferenceStation that has items. Each block is
        /// sorted by X value, and blocks are separated by an extra row.
        /// </summary>
        private void printHeightDifferenceTable()
        {
            // Counts the stations that have already printed at least one row; it only decides
            // whether a separator row is needed.
            int heightDifferenceCounter = 0;
            pp_normal = new PenProp(this, 0.5, Color.Gray);
            using (TableLayoutManager tlmExport = new TableLayoutManager(fpColumnCaption))
            {
                BrushProp headerBP = new BrushProp(this, Color.FromArgb((int)Byte.Parse("255"), (int)Byte.Parse("180"), (int)Byte.Parse("180")));
                displayString = Dict.s(5611);

                // The top position is set before the container height is derived from it, leaving
                // rPosBottomLand minus 45.
                rPosTopLand = 45;
                tlmExport.rContainerHeightMM = rPosBottomLand - rPosTopLand;

                tlmExport.headerCellDef.rAlignV = 0.5;
                tlmExport.headerCellDef.rAlignH = 0.5;
                tlmExport.cellDef.rAlignH = 0.5;
                tlmExport.cellDef.rAlignV = 0.5;

                tlmExport.eNewContainer += new TlmBase.NewContainerEventHandler(Tlm_NewContainer);
                tlmExport.cellDef.bp_Back = null;

                // Seven columns, 35+50+35+35+50+35+35 = 275 mm; the Add indices 0 to 6 follow this
                // order.
                TlmColumn tlm_column_station = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(1510), (double)35);
                TlmColumn tlm_column_pointName = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5652), (double)50);
                TlmColumn tlm_column_pointX = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5675), (double)35);
                TlmColumn tlm_column_pointY = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5698), (double)35);
                TlmColumn tlm_column_lineName = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5719), (double)50);
                TlmColumn tlm_column_lineX = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5744), (double)35);
                TlmColumn tlm_column_lineY = new TableLayoutManager.ColumnMM(tlmExport, Dict.s(5779), (double)35);

                // Every column gets a thin bottom rule, so each item row is underlined.
                tlm_column_station.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                tlm_column_pointName.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                tlm_column_pointX.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                tlm_column_pointY.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                tlm_column_lineName.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                tlm_column_lineX.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                tlm_column_lineY.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);

                foreach ( HeightDifferenceStation hds in heightDifferenceStationList )
                {
                    // sortedList refers to the same List as hds.PointItemList, so the station's
                    // own list is sorted in place. That is why the loop below iterating
                    // hds.PointItemList sees ascending PointXValue order.
                    List<HeightDifferencePointItem> sortedList = hds.PointItemList;
                    sortedList.Sort(delegate(HeightDifferencePointItem fi, HeightDifferencePointItem si)
                    {
                        return fi.PointXValue.CompareTo(si.PointXValue);
                    });

                    // Stations with no items are skipped entirely and do not increase the counter,
                    // so they produce neither rows nor separators.
                    if (hds.PointItemList.Count != 0)
                    {
                        // An empty row is opened before every printed block except the first, so
                        // no separator appears above the first block.
                        if (heightDifferenceCounter > 0)
                        {
                            tlmExport.NewRow();
                        }
                        foreach ( HeightDifferencePointItem hdpItem in hds.PointItemList )
                        {
                            tlmExport.NewRow();
                            // The station name is reparsed on every row, so a non-numeric
                            // StationName throws FormatException.
                            tlmExport.Add(0, new RepString(fpColumnCell, string.Format("{0:F3}", double.Parse(hds.StationName))));
                            tlmExport.Add(1, new RepString(fpColumnCell, hdpItem.PointName));
                            tlmExport.Add(2, new RepString(fpColumnCell, string.Format("{0:F3}", hdpItem.PointXValue)));
                            tlmExport.Add(3, new RepString(fpColumnCell, string.Format("{0:F3}", hdpItem.PointYValue)));
                            tlmExport.Add(4, new RepString(fpColumnCell, hdpItem.LineName));
                            // Column 5 receives LineYValue and column 6 HeightDifference, both
                            // with three decimals.
                            tlmExport.Add(5, new RepString(fpColumnCell, string.Format("{0:F3}", hdpItem.LineYValue)));
                            tlmExport.Add(6, new RepString(fpColumnCell, string.Format("{0:F3}", hdpItem.HeightDifference)));
                        }
                        // Incremented only after a block has actually printed, which keeps the
                        // separator logic tied to printed blocks.
                        heightDifferenceCounter++;
                    }
                }
                // The rules are removed before the closing row so that it is printed without a
                // line.
                tlm_column_station.cellDef.pp_LineBottom = null;
                tlm_column_pointName.cellDef.pp_LineBottom = null;
                tlm_column_pointX.cellDef.pp_LineBottom = null;
                tlm_column_pointY.cellDef.pp_LineBottom = null;
                tlm_column_lineName.cellDef.pp_LineBottom = null;
                tlm_column_lineX.cellDef.pp_LineBottom = null;
                tlm_column_lineY.cellDef.pp_LineBottom = null;

                
                // A last row holding an empty string in column 0 ends the table, mirroring the
                // surface table.
                tlmExport.NewRow();
                tlmExport.Add(0, new RepString(fpColumnCell, ""));
            }
        }
    }
}
