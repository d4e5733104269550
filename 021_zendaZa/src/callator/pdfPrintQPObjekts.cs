/*
 * Builds a landscape PDF report with Root.Reports that lists, for each position in listPos, the
 * stations of mList that belong to it. A station belongs to a position when its LvPosListDirect
 * holds an entry whose oz compares equal to the position's oz. Create calls
 * printEllingPointsAndSurfaceValues, which makes two passes over the positions. The first pass
 * prints each station's surface points four to a row, with its area. The second prints
 * area-weighted volumes between consecutive stations and a running total. Before each table
 * section the position fields are updated, so the page headers drawn by the two container handlers
 * name the current position.
 */
using GeometrieManager;
using Root;
using Root.Reports;
using System;
using System.Collections.Generic;

namespace callator
{
    /// <summary>
    /// Report subclass whose pens and fonts are created once in the constructor and bound to this
    /// report. Both tables and both page-header handlers reuse them.
    /// </summary>
    public class pdfPrintQPObjekts : Report
    {
        /// <summary>
        /// Printed as the date in the points-table header only; the volume-table header prints the
        /// current date instead.
        /// </summary>
        private DateTime selectedDateTime;

        private Page page;
        private bool isPageBreakPos = false;
        private string projName;
        private string axisName;
        /// <summary>
        /// positionName, positionMeaning and positionNumber describe the position being printed.
        /// The header handlers read them whenever a new page is started, so they must be set before
        /// the table asks for a new container.
        /// </summary>
        private string positionName;
        private string positionMeaning;
        private string positionNumber;
        private string firmName;
        /// <summary>
        /// Stations to print. Each matching entry is cast to GaussEllingPolyLine, so any other
        /// element type throws InvalidCastException when it matches a position.
        /// </summary>
        private List<mengenObj> mList;
        /// <summary>
        /// Positions in print order. Each entry produces one section in the points table and one in
        /// the volume table.
        /// </summary>
        private List<lvPosition> listPos;
        private bool hasEmptyRestPage = false;
        private bool pBreak;
        private PenProp pp_normal;
        private FontDef fdA;
        private FontDef fdTR;
        private FontPropMM fpColumnCaption;
        private FontPropMM fpColumnCell;
        private FontPropMM fpColumnSurface;
        private FontPropMM fpColumnSurfaceBold;
        private FontPropMM fpCaption;
        private FontPropMM fpCompany;
        /// <summary>
        /// True selects the eight-column volume table with radius, factor and corrected volume;
        /// false selects the six-column table without them.
        /// </summary>
        private bool useCorrectionFactor = true;

        public pdfPrintQPObjekts(string firmName, string projName, string axisName, bool isPageBreakPos, List<mengenObj> mList, List<lvPosition> listPos, DateTime selectedDateTime, bool useCorrectionFactor) : base()
        {
            this.projName = projName;
            this.firmName = firmName;
            this.axisName = axisName;
            this.mList = mList;

            // The constructor reads the first entry of listPos, so an empty list throws
            // ArgumentOutOfRangeException here. positionNumber is set here and again for each
            // position while printing.
            this.positionName = listPos[0].oz.ToString();
            this.positionMeaning = listPos[0].ShortText.ToString();
            this.positionNumber = listPos[0].PosNumber.ToString();
            this.listPos = listPos;

            
            this.isPageBreakPos = isPageBreakPos;
            this.selectedDateTime = selectedDateTime;
            this.useCorrectionFactor = useCorrectionFactor;
            // Pen for the horizontal rule under the page title in both headers.
            pp_normal = new PenProp(this, 0.4, System.Drawing.Color.DarkBlue);
            fdTR = new FontDef(this, "Times New Roman");
            fdA = new FontDef(this, "Arial");



            // Font sizes are given in millimetres (FontPropMM): small bold caption for column
            // headings, slightly larger cell text, and larger header fonts.
            fpColumnCaption = new FontPropMM(fdA, 2.0, System.Drawing.Color.Black);
            fpColumnCaption.bBold = true;

            fpColumnCell = new FontPropMM(fdA, 2.2, System.Drawing.Color.DarkBlue);
            fpColumnSurface = new FontPropMM(fdA, 2.5, System.Drawing.Color.Black);
            fpColumnSurfaceBold = new FontPropMM(fdA, 2.5, System.Drawing.Color.DarkBlue);
            fpColumnSurfaceBold.bBold = true;

            fpCaption = new FontPropMM(fdA, 3.2, System.Drawing.Color.DarkBlue);
            fpCompany = new FontPropMM(fdA, 2.8, System.Drawing.Color.DarkBlue);
            fpCompany.bItalic = true;
            fpCaption.bBold = true;
            pBreak = isPageBreakPos;
        }








        /// <summary>
        /// Writes the points table for all positions, then the volume table for all positions, in
        /// two separate TableLayoutManager blocks. Each block is disposed at the end of its using
        /// statement before the next one starts. The station filter is the same in both passes, so
        /// a station matching two positions appears in both sections.
        /// </summary>
        public void printEllingPointsAndSurfaceValues()
        {
            int index = 0;


            // Placeholder instance; it is replaced by the cast station before any of its values
            // are read.
            GaussEllingPolyLine pl = new GaussEllingPolyLine();
            using (TableLayoutManager tlm = new TableLayoutManager(fpColumnCaption))
            {
                new BrushProp(this, System.Drawing.Color.FromArgb(255, 180, 180));

                // Limits each container to 149 mm of table height. When a container is needed,
                // eNewContainer fires and Tlm_NewContainer places it on a fresh page under the
                // header.
                tlm.rContainerHeightMM = 149;
                tlm.headerCellDef.rAlignV = 0.5;
                tlm.headerCellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignV = 0.5;
                tlm.eNewContainer += Tlm_NewContainer;
                tlm.cellDef.bp_Back = null;

                // Ten columns: station, four X/Y coordinate pairs and the area, totalling 32 + 8 ×
                // 27 + 31 = 279 mm.
                TableLayoutManager.Column tlmColumn0 = new TableLayoutManager.ColumnMM(tlm, "Station", 32);
                TableLayoutManager.Column tlmColumn1 = new TableLayoutManager.ColumnMM(tlm, "X1", 27);
                TableLayoutManager.Column tlmColumn2 = new TableLayoutManager.ColumnMM(tlm, "Y1", 27);
                TableLayoutManager.Column tlmColumn3 = new TableLayoutManager.ColumnMM(tlm, "X2", 27);
                TableLayoutManager.Column tlmColumn4 = new TableLayoutManager.ColumnMM(tlm, "Y2", 27);
                TableLayoutManager.Column tlmColumn5 = new TableLayoutManager.ColumnMM(tlm, "X3", 27);
                TableLayoutManager.Column tlmColumn6 = new TableLayoutManager.ColumnMM(tlm, "Y3", 27);
                TableLayoutManager.Column tlmColumn7 = new TableLayoutManager.ColumnMM(tlm, "X4", 27);
                TableLayoutManager.Column tlmColumn8 = new TableLayoutManager.ColumnMM(tlm, "Y4", 27);
                TableLayoutManager.Column tlmColumn9 = new TableLayoutManager.ColumnMM(tlm, "m²", 31);

                foreach (var item in listPos)
                {
                    // index counts the stations that matched this position; it drives the
                    // separator choice below and restarts at 0 for every position.
                    index = 0;
                    this.positionName = item.oz.ToString();
                    this.positionMeaning = item.ShortText.ToString();
                    this.positionNumber = item.PosNumber.ToString();
                    // Closing and reopening the table after the position fields change makes the
                    // next row start a new container, so the header on the next page shows this
                    // position.
                    tlm.Close();
                    tlm.Open();


                    foreach (var station in mList)
                    {
                        // Linear search over the station's own position list; the station is
                        // printed only if one of them matches the current position's oz.
                        bool check = false;
                        foreach (var item2 in station.LvPosListDirect)
                        {
                            if (item2.oz.CompareTo(positionName) == 0)
                            {
                                check = true;
                                break;
                            }
                        }
                        if (check)
                        {
                            pl = (GaussEllingPolyLine)station;
                            string stationValue = "";

                            // StationName is turned into text, parsed as a double with the current
                            // culture, then formatted with two integer and two decimal digits, so
                            // 5.5 prints as "05.50". A value that does not parse throws
                            // FormatException.
                            stationValue = string.Format("{0:00.00}", double.Parse(pl.StationName.ToString()));
                            // Clears the border and background styling left over from the previous
                            // station before its rows are built.
                            tlmColumn0.cellDef.pp_LineBottom = null;
                            tlmColumn1.cellDef.pp_LineBottom = null;
                            tlmColumn2.cellDef.pp_LineBottom = null;
                            tlmColumn3.cellDef.pp_LineBottom = null;
                            tlmColumn4.cellDef.pp_LineBottom = null;
                            tlmColumn5.cellDef.pp_LineBottom = null;
                            tlmColumn6.cellDef.pp_LineBottom = null;
                            tlmColumn7.cellDef.pp_LineBottom = null;
                            tlmColumn8.cellDef.pp_LineBottom = null;
                            tlmColumn9.cellDef.bp_Back = null;
                            tlmColumn9.cellDef.pp_LineBottom = null;
                            tlmColumn9.cellDef.pp_LineTop = null;

                            // remainingPoints counts the points still to print; each loop pass
                            // consumes up to four points, one table row. For example, 10 points
                            // give rows of 4, 4 and 2.
                            int remainingPoints = pl.PList.Count;
                            int row = 0;
                            for (int i = 0; i < pl.PList.Count; i = i + 4)
                            {

                                // Styling is reset on every row, so only the row chosen below gets
                                // the closing borders.
                                tlmColumn0.cellDef.pp_LineBottom = null;
                                tlmColumn1.cellDef.pp_LineBottom = null;
                                tlmColumn2.cellDef.pp_LineBottom = null;
                                tlmColumn3.cellDef.pp_LineBottom = null;
                                tlmColumn4.cellDef.pp_LineBottom = null;
                                tlmColumn5.cellDef.pp_LineBottom = null;
                                tlmColumn6.cellDef.pp_LineBottom = null;
                                tlmColumn7.cellDef.pp_LineBottom = null;
                                tlmColumn8.cellDef.pp_LineBottom = null;
                                tlmColumn9.cellDef.bp_Back = null;
                                tlmColumn9.cellDef.pp_LineBottom = null;
                                tlmColumn9.cellDef.pp_LineTop = null;


                                // Four or fewer points remain, so this is the station's last row.
                                // It gets thin grey bottom borders on every column and a grey,
                                // framed area cell, closing off the station's block.
                                if (remainingPoints <= 4)
                                {
                                    tlmColumn0.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                    tlmColumn1.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                    tlmColumn2.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                    tlmColumn3.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                    tlmColumn4.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                    tlmColumn5.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                    tlmColumn6.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                    tlmColumn7.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                    tlmColumn8.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                    tlmColumn9.cellDef.bp_Back = new BrushProp(this, System.Drawing.Color.Gray);
                                    tlmColumn9.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                    tlmColumn9.cellDef.pp_LineTop = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                }

                                // More than four points remain, so a full row of four X/Y pairs is
                                // written and the count drops by four.
                                if (remainingPoints > 4)
                                {
                                    row++;
                                    tlm.NewRow();
                                    // Only the first row of a station carries its station value;
                                    // later rows leave column 0 empty.
                                    if (row == 1)
                                    {
                                        tlm.Add(0, new RepString(fpColumnCell, stationValue));
                                    }
                                    tlm.Add(1, new RepString(fpColumnCell, string.Format("{0:0.00}", ((GeoPoint)pl.PList[i + 0]).X)));
                                    tlm.Add(2, new RepString(fpColumnCell, string.Format("{0:0.00}", ((GeoPoint)pl.PList[i + 0]).Y)));
                                    tlm.Add(3, new RepString(fpColumnCell, string.Format("{0:0.00}", ((GeoPoint)pl.PList[i + 1]).X)));
                                    tlm.Add(4, new RepString(fpColumnCell, string.Format("{0:0.00}", ((GeoPoint)pl.PList[i + 1]).Y)));
                                    tlm.Add(5, new RepString(fpColumnCell, string.Format("{0:0.00}", ((GeoPoint)pl.PList[i + 2]).X)));
                                    tlm.Add(6, new RepString(fpColumnCell, string.Format("{0:0.00}", ((GeoPoint)pl.PList[i + 2]).Y)));
                                    tlm.Add(7, new RepString(fpColumnCell, string.Format("{0:0.00}", ((GeoPoint)pl.PList[i + 3]).X)));
                                    tlm.Add(8, new RepString(fpColumnCell, string.Format("{0:0.00}", ((GeoPoint)pl.PList[i + 3]).Y)));
                                    if (i + 4 >= pl.PList.Count)
                                    {
                                        tlm.Add(9, new RepString(fpColumnSurface, string.Format("{0:0.00}", pl.StationSurfaceArea)));
                                    }

                                    remainingPoints = remainingPoints - 4;
                                }
                                else if (remainingPoints <= 4 && remainingPoints > 0)
                                {
                                    // Final partial or exact row of one to four points. For 10
                                    // points this runs at i = 8 with remainingPoints = 2. It then
                                    // writes points 8 and 9 and the area.
                                    tlmColumn9.cellDef.bp_Back = new BrushProp(this, System.Drawing.Color.Gray);
                                    tlmColumn9.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                    tlmColumn9.cellDef.pp_LineTop = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                    row++;
                                    tlm.NewRow();
                                    if (row == 1)
                                    {
                                        tlm.Add(0, new RepString(fpColumnCell, stationValue));
                                    }
                                    // Point j of this row goes into columns 1 + 2j (X) and 2 + 2j
                                    // (Y); for j = 1 that is columns 3 and 4. Columns past the
                                    // last point stay empty.
                                    for (int j = 0; j < remainingPoints; j++)
                                    {
                                        tlm.Add(1 + j + j, new RepString(fpColumnCell, string.Format("{0:0.00}", ((GeoPoint)pl.PList[i + j]).X)));
                                        tlm.Add(2 + j + j, new RepString(fpColumnCell, string.Format("{0:0.00}", ((GeoPoint)pl.PList[i + j]).Y)));
                                    }
                                    tlm.Add(9, new RepString(fpColumnSurface, string.Format("{0:0.00}", pl.StationSurfaceArea)));
                                }
                            }
                            // Inserts a light-grey empty row as a separator between stations.
                            // Every column's background is then cleared except column 9, which is
                            // reset at the start of the next station. The test compares the count
                            // of matched stations with the full mList size, not with the number of
                            // matches for this position.
                            if (index < mList.Count - 1)
                            {
                                tlmColumn0.cellDef.bp_Back = new BrushProp(this, System.Drawing.Color.LightGray);
                                tlmColumn1.cellDef.bp_Back = new BrushProp(this, System.Drawing.Color.LightGray);
                                tlmColumn2.cellDef.bp_Back = new BrushProp(this, System.Drawing.Color.LightGray);
                                tlmColumn3.cellDef.bp_Back = new BrushProp(this, System.Drawing.Color.LightGray);
                                tlmColumn4.cellDef.bp_Back = new BrushProp(this, System.Drawing.Color.LightGray);
                                tlmColumn5.cellDef.bp_Back = new BrushProp(this, System.Drawing.Color.LightGray);
                                tlmColumn6.cellDef.bp_Back = new BrushProp(this, System.Drawing.Color.LightGray);
                                tlmColumn7.cellDef.bp_Back = new BrushProp(this, System.Drawing.Color.LightGray);
                                tlmColumn8.cellDef.bp_Back = new BrushProp(this, System.Drawing.Color.LightGray);
                                tlmColumn9.cellDef.bp_Back = new BrushProp(this, System.Drawing.Color.LightGray);
                                tlm.NewRow();
                                tlm.Add(0, new RepString(fpColumnCell, ""));
                                tlmColumn0.cellDef.bp_Back = null;
                                tlmColumn1.cellDef.bp_Back = null;
                                tlmColumn2.cellDef.bp_Back = null;
                                tlmColumn3.cellDef.bp_Back = null;
                                tlmColumn4.cellDef.bp_Back = null;
                                tlmColumn5.cellDef.bp_Back = null;
                                tlmColumn6.cellDef.bp_Back = null;
                                tlmColumn7.cellDef.bp_Back = null;
                                tlmColumn8.cellDef.bp_Back = null;
                            }
                            else
                            {
                                // Otherwise a plain empty row follows the station, with no grey
                                // background on the area column.
                                tlmColumn9.cellDef.bp_Back = null;
                                tlm.NewRow();
                            }
                            // Counts only stations that matched the current position.
                            index++;
                        }
                    }
                }


            }

            // Second pass: volume table with the same page mechanism, a 165 mm container height
            // and Tlm_NewContainerVolume as the header handler.
            using (TableLayoutManager tlm = new TableLayoutManager(fpColumnCaption))
            {
                new BrushProp(this, System.Drawing.Color.FromArgb(255, 180, 180));
                tlm.rContainerHeightMM = 165;
                tlm.headerCellDef.rAlignV = 0.5;
                tlm.headerCellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignV = 0.5;
                tlm.eNewContainer += Tlm_NewContainerVolume;
                tlm.cellDef.bp_Back = null;

                TableLayoutManager.Column tlmColumnLast;

                // With correction factor: eight columns of 34 mm (272 mm). Without: six columns
                // totalling 274 mm. Cell indices below depend on which layout was chosen, so the
                // two branches must stay in step with these column lists.
                if (useCorrectionFactor)
                {
                    new TableLayoutManager.ColumnMM(tlm, "Station", 34);
                    new TableLayoutManager.ColumnMM(tlm, "m²", 34);
                    new TableLayoutManager.ColumnMM(tlm, "Fläche", 34);
                    new TableLayoutManager.ColumnMM(tlm, "zus. m³", 34);
                    new TableLayoutManager.ColumnMM(tlm, "Durchm.", 34);
                    new TableLayoutManager.ColumnMM(tlm, "Faktor", 34);
                    new TableLayoutManager.ColumnMM(tlm, "COR", 34);
                    tlmColumnLast = new TableLayoutManager.ColumnMM(tlm, "m³", 34);
                }
                else
                {
                    new TableLayoutManager.ColumnMM(tlm, "Station", 47);
                    new TableLayoutManager.ColumnMM(tlm, "m²", 48);
                    new TableLayoutManager.ColumnMM(tlm, "Fläche", 41);
                    new TableLayoutManager.ColumnMM(tlm, "Durchm.", 42);
                    new TableLayoutManager.ColumnMM(tlm, "COR", 48);
                    tlmColumnLast = new TableLayoutManager.ColumnMM(tlm, "m³", 48);
                }
                // Holds the previous matching station for the volume formula. It is not reset
                // between positions; the index check at the first station of each position keeps
                // it from being used across positions.
                GaussEllingPolyLine lastStation = new GaussEllingPolyLine();
                double addedVolume = 0;
                double newVolume = 0;
                double thisVolume = 0;
                double correctionValue = 0;
                double calculatedVolume = 0;
                string stationValue = "";


                foreach (var item in listPos)
                {
                    // The running total and the station counter restart for each position; index
                    // starts at 1 here, unlike the points table.
                    addedVolume = 0;
                    newVolume = 0;
                    index = 1;
                    this.positionName = item.oz.ToString();
                    this.positionMeaning = item.ShortText.ToString();
                    this.positionNumber = item.PosNumber.ToString();
                    tlm.Close();
                    tlm.Open();

                    foreach (var station in mList)
                    {
                        bool check = false;
                        foreach (var item2 in station.LvPosListDirect)
                        {
                            if (item2.oz.CompareTo(positionName) == 0)
                            {
                                check = true;
                                break;
                            }
                        }
                        if (check)
                        {
                            // The last column gets a grey, framed cell only when index equals
                            // mList.Count, which happens when every station in mList has matched
                            // this position.
                            if (index == mList.Count)
                            {
                                tlmColumnLast.cellDef.bp_Back = new BrushProp(this, System.Drawing.Color.Gray);
                                tlmColumnLast.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                                tlmColumnLast.cellDef.pp_LineTop = new PenProp(this, 0.05, System.Drawing.Color.DarkGray);
                            }
                            else
                            {
                                tlmColumnLast.cellDef.bp_Back = null;
                                tlmColumnLast.cellDef.pp_LineBottom = null;
                                tlmColumnLast.cellDef.pp_LineTop = null;
                            }
                            pl = (GaussEllingPolyLine)station;
                            stationValue = string.Format("{0:00.00}", double.Parse(pl.StationName.ToString()));
                            // Each matching station produces exactly one row.
                            tlm.NewRow();

                            // The first station of a position has no predecessor, so no volume is
                            // computed. The last column shows "N/N", at index 7 or 5 depending on
                            // the layout.
                            if (index == 1)
                            {
                                tlm.Add(0, new RepString(fpColumnCell, stationValue));//Station
                                tlm.Add(1, new RepString(fpColumnCell, string.Format("{0:00.00}", pl.StationSurfaceArea)));//m²
                                if (useCorrectionFactor)
                                {
                                    tlm.Add(3, new RepString(fpColumnCell, string.Format("{0:00.00}", pl.StationRadius)));
                                    tlm.Add(4, new RepString(fpColumnCell, string.Format("{0:00.00}", pl.StationCenterDistance)));
                                    tlm.Add(5, new RepString(fpColumnCell, string.Format("{0:00.00}", pl.StationCorrectionFactor)));//Correction Factor
                                    tlm.Add(7, new RepString(fpColumnCell, "N/N"));
                                }
                                else
                                {
                                    tlm.Add(3, new RepString(fpColumnCell, string.Format("{0:00.00}", pl.StationCenterDistance)));
                                    tlm.Add(5, new RepString(fpColumnCell, "N/N"));
                                }
                            }
                            else
                            {
                                tlm.Add(0, new RepString(fpColumnCell, stationValue));
                                tlm.Add(1, new RepString(fpColumnCell, string.Format("{0:00.00}", pl.StationSurfaceArea)));
                                // Average end-area rule: mean of the two areas times the distance
                                // between the station values. For areas 10 and 14 at stations 20
                                // and 30, (10 + 14) / 2 × (30 − 20) = 120.
                                thisVolume = (lastStation.StationSurfaceArea + pl.StationSurfaceArea) / 2 * (pl.StationName - lastStation.StationName);
                                tlm.Add(2, new RepString(fpColumnCell, string.Format("{0:00.00}", thisVolume)));
                                if (useCorrectionFactor)
                                {
                                    tlm.Add(3, new RepString(fpColumnCell, string.Format("{0:00.00}", pl.StationRadius)));
                                    tlm.Add(4, new RepString(fpColumnCell, string.Format("{0:00.00}", pl.StationCenterDistance)));
                                    tlm.Add(5, new RepString(fpColumnCell, string.Format("{0:00.00}", pl.StationCorrectionFactor)));
                                }
                                else
                                {
                                    tlm.Add(3, new RepString(fpColumnCell, string.Format("{0:00.00}", pl.StationCenterDistance)));
                                }
                                // The correction is the mean of both stations' factors. With
                                // factors 1.0 and 1.2 the 120 above becomes 120 × 1.1 = 132. It is
                                // computed in both layouts but printed only when
                                // useCorrectionFactor is true.
                                correctionValue = (lastStation.StationCorrectionFactor + pl.StationCorrectionFactor) / 2;
                                calculatedVolume = thisVolume * correctionValue;
                                if (useCorrectionFactor)
                                {
                                    tlm.Add(6, new RepString(fpColumnCell, string.Format("{0:00.00}", calculatedVolume)));
                                    // The running total adds this segment to all previous segments
                                    // of the position. With segments of 132 and 50, the column
                                    // shows 132, then 182.
                                    newVolume = calculatedVolume + addedVolume;
                                    tlm.Add(7, new RepString(fpColumnCell, string.Format("{0:00.00}", newVolume)));
                                    addedVolume = newVolume;
                                }
                                else
                                {
                                    // Without the factor, the uncorrected segment volume is
                                    // printed a second time in column 4 and summed into the
                                    // running total in column 5.
                                    tlm.Add(4, new RepString(fpColumnCell, string.Format("{0:00.00}", thisVolume)));
                                    newVolume = thisVolume + addedVolume;
                                    tlm.Add(5, new RepString(fpColumnCell, string.Format("{0:00.00}", newVolume)));
                                    addedVolume = newVolume;
                                }
                            }
                            // This station becomes the predecessor for the next matching station's
                            // volume segment.
                            lastStation = pl;
                            index++;
                            // Clears the last-column styling so the grey frame set above applies
                            // to this row only.
                            tlmColumnLast.cellDef.bp_Back = null;
                            tlmColumnLast.cellDef.pp_LineBottom = null;
                            tlmColumnLast.cellDef.pp_LineTop = null;
                        }

                    }
                    // Empty row closing each position's section.
                    tlm.NewRow();
                }


            }
        }

        /// <summary>
        /// Entry point the Report base class calls to build the document content; all pages come
        /// from the two tables' container events.
        /// </summary>
        protected override void Create()
        {
            printEllingPointsAndSurfaceValues();
        }

        /// <summary>
        /// Starts a new page for the points table and draws the header. Then it places the
        /// container supplied in ea at 10 mm from the left and 45 mm from the top, below the header
        /// block.
        /// </summary>
        public void Tlm_NewContainer(object oSender, TlmBase.NewContainerEventArgs ea)
        {
            this.hasEmptyRestPage = false;
            // Creating the Page makes it page_Cur, which every following AddLT_MM call writes to.
            new Page(this);

            hasEmptyRestPage = false;

            //Header
            page_Cur.AddLT_MM(10, 7, new RepString(fpCompany, firmName));
            // Title and company sit at the top left; labels at x = 10 mm and their values at x =
            // 70 mm, on rows 6 mm apart.
            page_Cur.AddLT_MM(10, 13, new RepString(fpCaption, "Oberflächenpunkte ,,Ellinger Bogen”"));

            page_Cur.AddLT_MM(10, 18, new RepLineMM(pp_normal, 277, 0));
            // Page number and date at the top right; the date comes from the selectedDateTime
            // passed to the constructor.
            page_Cur.AddLT_MM(250, 7, new RepString(fpColumnSurface, "Seite: " + page_Cur.iPageNo.ToString()));
            page_Cur.AddLT_MM(250, 13, new RepString(fpColumnSurface, "Datum: " + this.selectedDateTime.ToShortDateString()));

            page_Cur.AddLT_MM(10, 21, new RepString(fpColumnSurfaceBold, "Bauvorhaben"));
            page_Cur.AddLT_MM(70, 21, new RepString(fpColumnSurface, projName));
            page_Cur.AddLT_MM(10, 27, new RepString(fpColumnSurfaceBold, "BA-Lage"));
            page_Cur.AddLT_MM(70, 27, new RepString(fpColumnSurface, axisName));
            page_Cur.AddLT_MM(10, 33, new RepString(fpColumnSurfaceBold, "Position"));
            // The position line combines the position's oz and short text, taken from the fields
            // set before the table was reopened.
            page_Cur.AddLT_MM(70, 33, new RepString(fpColumnSurface, positionName + " " + positionMeaning));

            page_Cur.AddLT_MM(10, 39, new RepString(fpColumnSurfaceBold, "Positionsnummer"));
            page_Cur.AddLT_MM(70, 39, new RepString(fpColumnSurface, positionNumber));

            // Switches the page to landscape before the table container is added.
            page_Cur.SetLandscape();
            page_Cur.AddLT_MM(10, 45, ea.container);
        }
        /// <summary>
        /// Header handler for the volume table. It matches Tlm_NewContainer except that it prints
        /// today's date and shows only the position's oz, without its short text.
        /// </summary>
        public void Tlm_NewContainerVolume(object oSender, TlmBase.NewContainerEventArgs ea)
        {
            new Page(this);

            hasEmptyRestPage = false;


            //Header
            page_Cur.AddLT_MM(10, 7, new RepString(fpCompany, firmName));
            page_Cur.AddLT_MM(10, 13, new RepString(fpCaption, "Oberflächenpunkte ,,Ellinger Bogen”"));

            page_Cur.AddLT_MM(10, 18, new RepLineMM(pp_normal, 277, 0));
            page_Cur.AddLT_MM(250, 7, new RepString(fpColumnSurface, "Seite: " + page_Cur.iPageNo.ToString()));
            page_Cur.AddLT_MM(250, 13, new RepString(fpColumnSurface, "Datum: " + System.DateTime.Now.ToShortDateString()));

            page_Cur.AddLT_MM(10, 21, new RepString(fpColumnSurfaceBold, "Bauvorhaben"));
            page_Cur.AddLT_MM(70, 21, new RepString(fpColumnSurface, projName));
            page_Cur.AddLT_MM(10, 27, new RepString(fpColumnSurfaceBold, "BA-Lage"));
            page_Cur.AddLT_MM(70, 27, new RepString(fpColumnSurface, axisName));
            page_Cur.AddLT_MM(10, 33, new RepString(fpColumnSurfaceBold, "Position"));
            page_Cur.AddLT_MM(70, 33, new RepString(fpColumnSurface, positionName));

            page_Cur.AddLT_MM(10, 39, new RepString(fpColumnSurfaceBold, "Positionsnummer"));
            page_Cur.AddLT_MM(70, 39, new RepString(fpColumnSurface, positionNumber));

            page_Cur.SetLandscape();
            page_Cur.AddLT_MM(10, 45, ea.container);
        }
    }
}
