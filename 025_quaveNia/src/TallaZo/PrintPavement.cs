/*
 * Builds a pavement report that lists, station by station, the points on the left and right side
 * of an axis side by side in one table, with a header and footer on every page. Create first drops
 * every data row whose Identifier is not in pointList, then collects the stations and queries each
 * station's reference, left and right rows. For list type 1 it overwrites each row's relative
 * values against the reference point before printing. For list type 2 it prints the values already
 * stored in the rows. The table layout manager calls Tlm_NewContainer for each new page, which
 * draws the page header and places the table container; after the table is filled, each page gets
 * a date and page-number footer.
 */
using System;
using System.Collections;
using Root.Reports;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using RalleVia;
using System.Collections.Generic;
using System.Data;



namespace TallaZo
{
    internal class PrintPavement : Root.Reports.Report
    {
        /*interne Datenelemente */
        private Root.Reports.FontDef fd;
        /// <summary>
        /// Rows of this table are removed and their absDiffRel, heightDiff and LatticeRotationAngle
        /// columns are overwritten during Create, so the caller's table changes.
        /// </summary>
        private System.Data.DataTable dataTable;
        /// <summary>
        /// Only 1 and 2 produce a table; 1 additionally recomputes relative values against the
        /// reference point.
        /// </summary>
        private int listType;
        private string listName, projName, projComment, axisName;
        private string firmName = "", firmAdress = "";
        private string refPointName;
        /// <summary>
        /// Identifiers of the points to print; any data row whose Identifier is not in this list is
        /// dropped.
        /// </summary>
        private System.Collections.Generic.List<string> pointList;
        /*******/
        private double rPosLeft = 15, rPosRight = 195;
        /// <summary>
        /// Print area in millimetres; 278 − 28 gives the 250 mm container height handed to the
        /// layout manager, and the footer sits just below rPosBottom.
        /// </summary>
        private double rPosTop = 28, rPosBottom = 278;//Seitenausdruckbereich

        public PrintPavement(
          System.Data.DataTable test,
          string refPointName,
          int listType,
          string listName,
          string projectName,
          string comment,
          string axisName,
          string firmName,
          string firmAdress, List<string> pointList)
        {
            this.dataTable = test;
            this.listType = listType;
            this.listName = listName;
            this.axisName = axisName;
            this.projName = projectName;
            this.projComment = comment;
            this.firmName = firmName;
            this.firmAdress = firmAdress;
            this.pointList = pointList;
            this.refPointName = refPointName;
        }

        protected override void Create()
        {
            // The 1.7 mm font is used for table cells and the 1.9 mm font for the footer; the bold
            // 1.9 mm font is the table header font.
            this.fd = new FontDef(this, FontDef.StandardFont.Helvetica);
            FontProp FPHochS9 = new FontPropMM(this.fd, 1.9);
            FontProp FPHochS10 = new FontPropMM(this.fd, 1.7);
            FontPropMM fontPropMm = new FontPropMM(this.fd, 1.9);
            fontPropMm.bBold = true;
            using (TableLayoutManager tlm = new TableLayoutManager((FontProp)fontPropMm))
            {
                // The table gets the full height of the print area; Tlm_NewContainer trims it by
                // one line feed before placing it.
                tlm.rContainerHeightMM = this.rPosBottom - this.rPosTop;
                tlm.headerCellDef.rAlignV = 0.5;
                tlm.cellDef.pp_LineBottom = new PenProp((Report)this, 0.05, Color.LightGray);
                // Each time the table needs a new container, Tlm_NewContainer creates the page and
                // draws its header, so this must be wired before the first row is added.
                tlm.eNewContainer += new TlmBase.NewContainerEventHandler(this.Tlm_NewContainer);

                tlm.headerCellDef.rAlignV = 0.5;
                tlm.headerCellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignV = 0.5;
                if (listType == 1 || listType == 2)
                {
                    Hashtable hashtable = new Hashtable();
                    string xidentifier = "";
                    // Column indexes used below are 0 for the station, 1 to 6 for the left point
                    // and 7 to 12 for the right point; fn carries the thick black left border that
                    // separates the two sides.
                    TableLayoutManager.ColumnMM columnMm1 = new TableLayoutManager.ColumnMM(tlm, "Station", 15.0);
                    TableLayoutManager.ColumnMM columnMm2 = new TableLayoutManager.ColumnMM(tlm, "Name", 20.0);
                    columnMm2.cellDef.textMode = TlmBase.TextMode.TruncateText;
                    TableLayoutManager.ColumnMM columnMm3 = new TableLayoutManager.ColumnMM(tlm, "Abstand [m]", 13.0);
                    TableLayoutManager.ColumnMM columnMm4 = new TableLayoutManager.ColumnMM(tlm, "Höhe", 13.0);
                    TableLayoutManager.ColumnMM columnMm5 = new TableLayoutManager.ColumnMM(tlm, "Y", 15.0);
                    TableLayoutManager.ColumnMM columnMm6 = new TableLayoutManager.ColumnMM(tlm, "Abst-diff", 13.0);
                    TableLayoutManager.ColumnMM columnMm7 = new TableLayoutManager.ColumnMM(tlm, "Höhen-diff", 13.0);
                    TableLayoutManager.ColumnMM fn = new TableLayoutManager.ColumnMM(tlm, "Name", 20.0);
                    fn.cellDef.textMode = TlmBase.TextMode.TruncateText;
                    fn.cellDef.pp_LineLeft = new PenProp((Report)this, 1.0, Color.Black);
                    TableLayoutManager.ColumnMM columnMm8 = new TableLayoutManager.ColumnMM(tlm, "Abstand [m]", 13.0);
                    TableLayoutManager.ColumnMM columnMm9 = new TableLayoutManager.ColumnMM(tlm, "Höhe", 14.0);
                    TableLayoutManager.ColumnMM columnMm10 = new TableLayoutManager.ColumnMM(tlm, "Y", 15.0);
                    TableLayoutManager.ColumnMM columnMm11 = new TableLayoutManager.ColumnMM(tlm, "Abst-diff", 13.0);
                    TableLayoutManager.ColumnMM columnMm12 = new TableLayoutManager.ColumnMM(tlm, "Höhen-diff", 13.0);
                    ArrayList stationList = new ArrayList();
                    string lastStation = "";
                    // With no points to keep nothing is printed, and since the return leaves
                    // Create early, no footer is added either.
                    if (this.pointList.Count == 0)
                        return;
                    // The index is stored only so the lookup below returns a non-null value; a
                    // duplicate identifier makes Hashtable.Add throw.
                    for (int pointIndex = 0; pointIndex < this.pointList.Count; ++pointIndex)
                        hashtable.Add(this.pointList[pointIndex], pointIndex);
                    // Runs backwards so removing a row does not shift the rows still to be
                    // visited.
                    for (int rowIndex = this.dataTable.Rows.Count - 1; rowIndex > -1; --rowIndex)
                    {
                        xidentifier = this.dataTable.Rows[rowIndex]["Identifier"].ToString();
                        try
                        {
                            // A missing key makes the Hashtable indexer return null, and ToString
                            // on null throws; the catch turns that into removal of the row.
                            string str = hashtable[xidentifier].ToString();
                        }
                        catch
                        {
                            DataRow row = this.dataTable.Rows[rowIndex];
                            this.dataTable.Rows.Remove(row);
                        }
                    }
                    // Only changes between neighbouring rows are collected, so the table is
                    // expected to be ordered by station; for example stations 0, 0, 10, 10 yield
                    // the list 0, 10.
                    for (int rowIndex = 0; rowIndex < this.dataTable.Rows.Count; ++rowIndex)
                    {
                        if (lastStation != this.dataTable.Rows[rowIndex]["Station"].ToString())
                        {
                            lastStation = this.dataTable.Rows[rowIndex]["Station"].ToString();
                            stationList.Add(lastStation);
                        }
                    }
                    decimal rowCount = 0M;
                    DataRow[] leftRows = (DataRow[])null;
                    DataRow[] rightRows = (DataRow[])null;
                    DataRow[] refPointRows = (DataRow[])null;
                    double result = 0.0;
                    string standardSlopeUnit = "%";
                    for (int i = 0; i < stationList.Count; ++i)
                    {
                        // Lets the Windows Forms message loop run so the UI stays responsive while
                        // long reports are built.
                        System.Windows.Forms.Application.DoEvents();
                        if (i > 0)
                        {
                            // Adds a 4 mm separator row between stations, but not before the first
                            // one.
                            tlm._rowDef.rPreferredHeightMM = 4.0;
                            tlm.NewRow();
                        }
                        // Reformats the station with a dot decimal separator, because
                        // DataTable.Select parses numeric literals independent of the current
                        // culture; 12,5 in a German culture becomes 12.5.
                        string stationFilter = double.Parse(stationList[i].ToString()).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        // Single quotes in the reference name are doubled so the filter expression
                        // stays a valid string literal; a null name matches an empty identifier.
                        refPointRows = this.dataTable.Select("Station = " + stationFilter + " AND Identifier = '" + (refPointName ?? "").Replace("'", "''") + "'");
                        leftRows = this.dataTable.Select("Station = " + stationFilter + " AND ArrayType = 'LeftArray'");
                        rightRows = this.dataTable.Select("Station = " + stationFilter + " AND ArrayType = 'RightArray'");
                        // Each table row holds one left and one right point, so a station needs as
                        // many rows as its longer side; with 3 left and 5 right points it gets 5
                        // rows, and rows 3 and 4 leave the left columns blank.
                        rowCount = (decimal)Math.Max(leftRows.Length, rightRows.Length);
                        if (this.listType == 1)
                        {
                            // Writes the relative values into the rows themselves, which are the
                            // rows of dataTable, so the printing code below reads the recomputed
                            // values.
                            this.createRelativeDBValues(leftRows, refPointRows);
                            this.createRelativeDBValues(rightRows, refPointRows);
                        }
                        for (int rowIndex = 0; (decimal)rowIndex < rowCount; ++rowIndex)
                        {
                            tlm.NewRow();
                            // The station value is printed once, in the first row of its group.
                            if (rowIndex == 0)
                            {
                                if (stationList[i].ToString() != "")
                                    tlm.Add(0, (RepObj)new RepString(FPHochS10, string.Format("{0:F3}", double.Parse(stationList[i].ToString()))));
                            }
                            if (rowIndex < leftRows.Length)
                            {
                                if (leftRows[rowIndex]["Identifier"].ToString() != "")
                                    tlm.Add(1, (RepObj)new RepString(FPHochS10, leftRows[rowIndex]["Identifier"].ToString()));
                                if (leftRows[rowIndex]["Distance"].ToString() != "")
                                    tlm.Add(2, (RepObj)new RepString(FPHochS10, string.Format("{0:F3}", double.Parse(leftRows[rowIndex]["Distance"].ToString()))));
                                // The first point has no predecessor, so its distance difference
                                // is not shown.
                                if (rowIndex > 0)
                                {
                                    if (leftRows[rowIndex]["absDiffRel"].ToString() != "")
                                        tlm.Add(3, (RepObj)new RepString(FPHochS10, string.Format("{0:F3}", double.Parse(leftRows[rowIndex]["absDiffRel"].ToString()))));
                                }
                                if (leftRows[rowIndex]["XAxis"].ToString() != "")
                                    tlm.Add(4, (RepObj)new RepString(FPHochS10, string.Format("{0:F3}", double.Parse(leftRows[rowIndex]["XAxis"].ToString()))));
                                if (leftRows[rowIndex]["heightDiff"].ToString() != "")
                                    tlm.Add(5, (RepObj)new RepString(FPHochS10, string.Format("{0:F3}", double.Parse(leftRows[rowIndex]["heightDiff"].ToString()))));
                                // standardSlopeUnit is taken from each printed point.
                                standardSlopeUnit = this.getSlopeUnit(leftRows[rowIndex]);
                                if (leftRows[rowIndex]["LatticeRotationAngle"].ToString() != "")
                                {
                                    // A slope of exactly 0 still fills the cell, with an empty
                                    // string.
                                    if (double.Parse(leftRows[rowIndex]["LatticeRotationAngle"].ToString()) != 0.0)
                                        tlm.Add(6, (RepObj)new RepString(FPHochS10, string.Format("{0:F3}", double.Parse(leftRows[rowIndex]["LatticeRotationAngle"].ToString())) + standardSlopeUnit));
                                    else
                                        tlm.Add(6, (RepObj)new RepString(FPHochS10, ""));
                                }
                            }
                            if (rowIndex < rightRows.Length)
                            {
                                // An unparsable or empty distance leaves result at 0, and a
                                // distance below 0.00001 suppresses every right-side cell of that
                                // row; a right point at distance 0.000 therefore prints nothing.
                                double.TryParse(rightRows[rowIndex]["Distance"].ToString(), out result);
                                if (result >= 1E-05)
                                {
                                    if (rightRows[rowIndex]["Identifier"].ToString() != "")
                                        tlm.Add(7, (RepObj)new RepString(FPHochS10, rightRows[rowIndex]["Identifier"].ToString()));
                                    if (rightRows[rowIndex]["Distance"].ToString() != "")
                                        tlm.Add(8, (RepObj)new RepString(FPHochS10, string.Format("{0:F3}", result)));
                                    if (rowIndex > 0)
                                    {
                                        if (rightRows[rowIndex]["absDiffRel"].ToString() != "")
                                            tlm.Add(9, (RepObj)new RepString(FPHochS10, string.Format("{0:F3}", double.Parse(rightRows[rowIndex]["absDiffRel"].ToString()))));
                                    }
                                    if (rightRows[rowIndex]["XAxis"].ToString() != "")
                                        tlm.Add(10, (RepObj)new RepString(FPHochS10, string.Format("{0:F3}", double.Parse(rightRows[rowIndex]["XAxis"].ToString()))));
                                    if (rightRows[rowIndex]["heightDiff"].ToString() != "")
                                        tlm.Add(11, (RepObj)new RepString(FPHochS10, string.Format("{0:F3}", double.Parse(rightRows[rowIndex]["heightDiff"].ToString()))));
                                    standardSlopeUnit = this.getSlopeUnit(rightRows[rowIndex]);
                                    if (rightRows[rowIndex]["LatticeRotationAngle"].ToString() != "")
                                    {
                                        if (double.Parse(rightRows[rowIndex]["LatticeRotationAngle"].ToString()) != 0.0)
                                            tlm.Add(12, (RepObj)new RepString(FPHochS10, string.Format("{0:F3}", double.Parse(rightRows[rowIndex]["LatticeRotationAngle"].ToString())) + standardSlopeUnit));
                                        else
                                            tlm.Add(12, (RepObj)new RepString(FPHochS10, ""));
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs after all rows are added; each page gets the print date and time at the
                // left and page/total at the right, 1.5 mm below the print area.
                foreach (Page xiViewPage in this.enum_Page)
                {
                    double yMM = this.rPosBottom + 1.5;
                    xiViewPage.AddLT_MM(this.rPosLeft, yMM, (RepObj)new RepString(FPHochS9, DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString()));
                    xiViewPage.AddRT_MM(this.rPosRight, yMM, (RepObj)new RepString(FPHochS9, xiViewPage.iPageNo.ToString() + "/" + this.iPageCount.ToString()));
                }
            }
        }
        /// <summary>
        /// Returns ‰ when the row's LatticeRotationSlope parses as true, otherwise %; bool.Parse
        /// throws for anything other than true or false text, including an empty value.
        /// </summary>
        public string getSlopeUnit(DataRow dR)
        {
            if (bool.Parse(dR["LatticeRotationSlope"].ToString()))
                return "‰";
            return "%";
        }
        /// <summary>
        /// Rewrites each point's values relative to the first reference row: absDiffRel = Distance
        /// − reference Distance, heightDiff = XAxis − reference XAxis, and LatticeRotationAngle =
        /// |heightDiff| / |absDiffRel| × 100 with the sign of heightDiff. Example: reference at
        /// distance 2.0 and XAxis 100.00, point at 4.0 and 99.90 gives 2.0, −0.10 and −5. With no
        /// reference row nothing changes, and the reference point's own row is left untouched.
        /// </summary>
        private void createRelativeDBValues(DataRow[] drLoc, DataRow[] drRef)
        {
            double relDistVal = 0;
            double relHeightVal = 0;
            double heightDiffCurr = 0;
            double heightCompare = 0;
            double distanceValueRefPoint = 0.0;
            double heightValueRefPoint = 0.0;

            if (drRef.Length != 0)
            {
                distanceValueRefPoint = double.Parse(drRef[0]["Distance"].ToString());
                heightValueRefPoint = double.Parse(drRef[0]["XAxis"].ToString());
            }
            for (int i = 0; i < drLoc.Length; i++)
            {
                if (drRef.Length != 0)
                {
                    // The reference point would give a zero distance difference against itself, so
                    // it is skipped.
                    if (drLoc[i]["Identifier"].ToString() != this.refPointName)
                    {
                        //Das ist der aktuelle Wert
                        double.TryParse(drLoc[i]["LatticeRotationAngle"].ToString(), out relHeightVal);
                        double.TryParse(drLoc[i]["XAxis"].ToString(), out heightCompare);
                        heightDiffCurr = heightCompare - heightValueRefPoint;

                        double.TryParse(drLoc[i]["Distance"].ToString(), out heightCompare);
                        relDistVal = heightCompare - distanceValueRefPoint;

                        drLoc[i]["absDiffRel"] = relDistVal;
                        drLoc[i]["heightDiff"] = heightDiffCurr;

                        // With equal distances no slope can be computed and the stored value is
                        // kept, unless the check below replaces it.
                        if (relDistVal != 0)
                        {
                            double rXVal = (Math.Abs(heightDiffCurr) / Math.Abs(relDistVal) * 100);

                            if (heightDiffCurr < 0)
                            {
                                rXVal *= (-1);
                            }
                            drLoc[i]["LatticeRotationAngle"] = rXVal;
                        }

                        // A stored slope below −998 is always replaced: by the computed slope, or
                        // by 0 when the distance difference is 0.
                        if (relHeightVal < -998)
                        {
                            if (relDistVal != 0)
                            {
                                relHeightVal = Math.Abs(heightDiffCurr) / Math.Abs(relDistVal) * 100;
                            }
                            else
                            {
                                relHeightVal = 0;
                            }
                            if (heightDiffCurr < 0)
                            {
                                relHeightVal *= (-1);
                            }

                            drLoc[i]["LatticeRotationAngle"] = relHeightVal;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The first lines create the page that will hold the container, then draw the firm,
        /// project, axis and list name header on page_Cur at fixed millimetre positions above the
        /// 28 mm table top. The container height is reduced by one line feed of the bold 1.9 mm
        /// font. The container is then placed so that its bottom ends at rPosBottom, which puts its
        /// top at 278 − height.
        /// </summary>
        public void Tlm_NewContainer(object oSender, TlmBase.NewContainerEventArgs ea)
        {
            Page xiViewPage = new Page((Report)this);
            FontProp FPHochS9 = new FontPropMM(this.fd, 1.9);
            FPHochS9.bBold = true;
            FontProp FPHochS15 = new FontPropMM(this.fd, 2.5);
            FPHochS15.bBold = true;
            this.page_Cur.AddLT_MM(15, 10, (RepObj)new RepString(FPHochS9, firmName));
            this.page_Cur.AddLT_MM(15, 13, (RepObj)new RepString(FPHochS9, firmAdress));
            this.page_Cur.AddLT_MM(15, 17, (RepObj)new RepString(FPHochS9, "Projektname: " + projName));
            this.page_Cur.AddLT_MM(15, 20, (RepObj)new RepString(FPHochS9, "Projekt-Bemerkung: " + projComment));
            this.page_Cur.AddLT_MM(15, 23, (RepObj)new RepString(FPHochS9, "Achse: " + axisName));
            this.page_Cur.AddLT_MM(15, 28, (RepObj)new RepString(FPHochS15, listName));
            this.page_Cur.AddCT_MM(105, 17, (RepObj)new RepString(FPHochS9, DateTime.Now.ToShortDateString()));
            this.page_Cur.AddCT_MM(200, 10, (RepObj)new RepString(FPHochS9, "Seite: " + this.page_Cur.iPageNo.ToString()));
            Container container = ea.container;
            container.rHeightMM = container.rHeightMM - FPHochS9.rLineFeedMM;
            this.page_Cur.AddMM(this.rPosLeft, this.rPosBottom - ea.container.rHeightMM, (RepObj)ea.container);
        }
    }
}
