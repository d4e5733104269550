/*
 * Renders a DataTable as a paged table report through Root.Reports. The constructor stores the
 * table, a list-type code and header texts. Create picks one of five column layouts by that code
 * and turns each row into formatted cells. The table layout manager raises eNewContainer whenever
 * it needs a new area, and Tlm_NewContainer answers by opening a page, drawing the header and
 * placing the area. Afterwards a date and page footer goes on each page; fd, dataTable and
 * listType are shared by both paths, and ReplaceMissingValue edits the caller's table before its
 * values are parsed.
 */
using Root.Reports;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace galdeLix
{
    /// <summary>
    /// Report whose layout is chosen entirely by listType; fields set in the constructor are read
    /// later by Create and by the new-container handler.
    /// </summary>
    class ReportPrint: Root.Reports.Report
    {
        #region Private Vars

        /// <summary>
        /// Font definition created at the start of Create and reused by Tlm_NewContainer, so it
        /// must be set before the layout manager opens its first container.
        /// </summary>
        Root.Reports.FontDef fd;
        /// <summary>
        /// Page margins in millimetres: text starts at x = 15, right-aligned footer text ends at x
        /// = 195, and the table area runs between y = 27 and y = 278.
        /// </summary>
        private double rPosLeft = 15;
        private double rPosRight = 195;
        private double rPosTop = 27;
        private double rPosBottom = 278;
        /// <summary>
        /// Source rows for every list type; ReplaceMissingValue writes into it, so the caller's
        /// table is changed by printing.
        /// </summary>
        private DataTable dataTable;
        /// <summary>
        /// Selects the layout in Create (1 to 5) and whether the header shows the extra note (3);
        /// any other value yields no columns and no rows.
        /// </summary>
        private int listType;
        private string listName;
        private string projName;
        private string axisName;
        private string axisID;
        private string firmName;
        #endregion

        #region Constructors
        /// <summary>
        /// Only stores its arguments; the table is not read until Create and the header handler
        /// run.
        /// </summary>
        public ReportPrint(DataTable test, int listType,string listName, string projectName, string axisName, string axisID, string firmName)
        {
          
            dataTable = test;
            this.listType = listType;
            this.listName = listName;
            this.projName = projectName;
            this.axisName = axisName;
            this.axisID = axisID;
            this.firmName = firmName;
        }
        #endregion

        #region Create
        /// <summary>
        /// Builds the whole report: sets up fonts and the layout manager, fills rows for the
        /// selected listType, then stamps a footer on the pages. Non-numeric text in a column that
        /// goes to double.Parse without a preceding check throws a FormatException and stops the
        /// report.
        /// </summary>
        protected override void Create()
        {
            // create user font definition
            fd = new Root.Reports.FontDef(this, "Arial");

            // create normal fonts in different sizes
            Root.Reports.FontProp fp = new Root.Reports.FontPropMM(fd, 1.9);
            // Smaller font used only by the dense list type 3 rows.
            Root.Reports.FontProp fp1 = new Root.Reports.FontPropMM(fd, 1.7);

            // create tablelayout manager (used to create lists)
            Root.Reports.FontPropMM fp2 = new Root.Reports.FontPropMM(fd, 1.9);
            fp2.bBold = true;
            // The bold font passed here is used for column headers; the footer loop runs inside
            // this block, before the manager is disposed.
            using (Root.Reports.TableLayoutManager tlm = new Root.Reports.TableLayoutManager(fp2))
            {
                // Each container gets the usable height between the top and bottom margins: 278 -
                // 27 = 251 mm.
                tlm.rContainerHeightMM = rPosBottom - rPosTop;
                tlm.headerCellDef.rAlignV = 0.5;//center
                // The new-container handler that follows is attached before any column or row is
                // added, so every container the manager opens gets a page and header through
                // Tlm_NewContainer.
                tlm.cellDef.pp_LineBottom = new Root.Reports.PenProp(this, 0.05, Color.LightGray);


                //set EventHandler -> new page, print table header ...
                tlm.eNewContainer += new Root.Reports.TlmBase.NewContainerEventHandler(Tlm_NewContainer);
                //now define columns

                tlm.headerCellDef.rAlignV = 0.5;
                tlm.headerCellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignV = 0.5;

                // Type 1: seven columns, 17+17+15+20+20+25+22 = 136 mm wide, one printed row per
                // table row.
                if (listType == 1)
                {
                    // the second argument define column width
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Punkt", 17);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Station", 17);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Offset", 15);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Projekt", 20);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Gelände", 20);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Differenz", 25);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Abstand", 22);
                    // Only receives the TryParse result; the printed value is parsed again as
                    // double.
                    float bla = 0;
                    //passpunkte
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        //add new row
                        tlm.NewRow();
                        // Every value is parsed and shown with three decimals, e.g. "12.5" becomes
                        // "12.500".
                        tlm.Add(0, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["Punkt"].ToString()))));
                        tlm.Add(1, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["Station"].ToString()))));
                        tlm.Add(2, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["Offset"].ToString()))));
                        tlm.Add(3, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["Projekt"].ToString()))));
                        tlm.Add(4, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["Gelände"].ToString()))));
                        // Differenz alone is checked first, so an empty or non-numeric cell leaves
                        // column 5 blank instead of throwing.
                        if (float.TryParse(dataTable.Rows[i]["Differenz"].ToString(), out bla))
                        {
                            tlm.Add(5, new Root.Reports.RepString(fp, string.Format("{0:F3}", double.Parse(dataTable.Rows[i]["Differenz"].ToString()))));
                        }
                        else
                        {
                            tlm.Add(5, new Root.Reports.RepString(fp, ""));
                        }
                        
                        // Abstand is parsed without a check, so it must hold a number in every
                        // row.
                        tlm.Add(6, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["Abstand"]
                            .ToString()))));

                    }
                }
                else if(listType == 2)
                {
                    // Type 2: ten columns, 25 + 9 × 18 = 187 mm wide.
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Punkt", 25);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "HB", 18);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "VB", 18);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "R/B", 18);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "UB/K", 18);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "OG", 18);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "FB", 18);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "B1", 18);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "B2", 18);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "B3", 18);
                    //Profildaten
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        tlm.NewRow();
                        tlm.Add(0, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["Punkt"]
                            .ToString()))));
                        // The "HB" column is filled from BreitenKoordinate, not from a column
                        // named HB.
                        tlm.Add(1, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i][("BreitenKoordinate")]
                            .ToString()))));

                        // Soll Daten:
                        if (dataTable.Rows[i][("VorBesTxt")].ToString() != "")
                        {
                            // Runs before the parse so a cell reading "keine Angabe" is printed as
                            // 0.000 instead of failing double.Parse.
                            ReplaceMissingValue("VorBesTxt", ref i);
                            tlm.Add(2, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i][("VorBesTxt")]
                                .ToString()))));
                        }

                        // This check and the two after it compare without Trim, so a cell holding
                        // only spaces reaches double.Parse.
                        if (dataTable.Rows[i][("UngBesTxt")].ToString() != "")
                        {
                            ReplaceMissingValue("UngBesTxt", ref i);
                            tlm.Add(3, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["UngBesTxt"]
                                .ToString()))));
                        }

                        if (dataTable.Rows[i][("GeomTxt")].ToString() != "")
                        {
                            ReplaceMissingValue("GeomTxt", ref i);
                            tlm.Add(4, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["GeomTxt"]
                                .ToString()))));
                        }

                        if (dataTable.Rows[i][("OgTxt")].ToString() != "")
                        {
                            ReplaceMissingValue("OgTxt", ref i);
                            tlm.Add(5, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["OgTxt"]
                                .ToString()))));
                        }

                        // von CAD
                        if (dataTable.Rows[i][("FbxTxt")].ToString().Trim() != "")
                        {
                            // From here the checks trim first, so whitespace-only cells in these
                            // four columns are skipped and left blank.
                            ReplaceMissingValue("FbxTxt", ref i);
                            tlm.Add(6, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["FbxTxt"]
                                .ToString()))));
                        }

                        if (dataTable.Rows[i][("B1Txt")].ToString().Trim() != "")
                        {
                            ReplaceMissingValue("B1Txt", ref i);
                            tlm.Add(7, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["B1Txt"]
                                .ToString()))));
                        }

                        if (dataTable.Rows[i][("B2Txt")].ToString().Trim() != "")
                        {
                            ReplaceMissingValue("B2Txt", ref i);
                            tlm.Add(8, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["B2Txt"]
                                .ToString()))));
                        }

                        if (dataTable.Rows[i][("B3Txt")].ToString().Trim() != "")
                        {
                            ReplaceMissingValue("B3Txt", ref i);
                            tlm.Add(9, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["B3Txt"
                                ]
                                .ToString()))));
                        }
                    }
                }
                else if(listType == 3)
                {
                    // Type 3: thirteen columns in two halves, indices 0–6 (102 mm) and 7–12 (88
                    // mm), 190 mm in total.
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Punkt", 15);
                    // Multi-line mode lets long point numbers wrap inside the 20 mm cell.
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Pnk-Nr_Alt", 20).cellDef.textMode = Root.Reports.TlmBase.TextMode.MultiLine;
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Pnk-Nr_Neu", 13);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "HB", 13);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "HB_Kt.", 15);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Diff", 13);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "PD", 13);

                    // The second half starts with a 1-unit black left border that separates the PK
                    // block (columns 1–6) from the DK block (columns 7–12).
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Pnk-Nr_Alt", 20).cellDef.pp_LineLeft = new PenProp(this, 1, System.Drawing.Color.Black);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Pnk-Nr_Neu", 13);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "HB", 14);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "HB_Kt.", 15);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Diff", 13);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "PD", 13);
                    // Collects Punkt values in order, adding one only when it differs from the
                    // previous row; rows sharing a Punkt must be adjacent, since Punkt values
                    // 1,1,2,1 give the list [1,2,1] and group 1 is printed twice.
                    List<object> pnkTypes = new List<object>();
                    string pnkType = "";
                    for (int i=0;i<dataTable.Rows.Count;i++)
                    {
                        if (pnkType != dataTable.Rows[i]["Punkt"].ToString())
                        {
                            pnkType = dataTable.Rows[i]["Punkt"].ToString();
                            pnkTypes.Add(pnkType);
                        }
                    }
                    // Three views over the same table, refiltered per Punkt: dv1 holds PK rows,
                    // dv2 DK rows, dv3 the AKT row.
                    DataView dv1,dv2, dv3;
                    dv1 = new DataView(dataTable);
                    dv2 = new DataView(dataTable);
                    dv3 = new DataView(dataTable);
                    decimal highestCount = 0;
                        for (int i = 0; i < pnkTypes.Count; i++)
                    {
                        if (i>0)
                        {
                            // From the second group on, an empty row with a preferred height of 4
                            // mm is started to separate groups.
                            tlm._rowDef.rPreferredHeightMM = 4;
                            tlm.NewRow();
                        }
                        // Doubling single quotes keeps a Punkt value such as O'1 from breaking the
                        // RowFilter string literal.
                        string filterValue = pnkTypes[i].ToString().Replace("'", "''");
                        dv1.RowFilter = "Punkt = '" + filterValue + "' AND AktPK = 'PK'";
                        dv2.RowFilter = "Punkt = '" + filterValue + "' AND AktPK = 'DK'";
                        dv3.RowFilter = "Punkt = '" + filterValue + "' AND AktPK = 'AKT'";
                        // PK and DK rows are printed side by side, so the group needs as many rows
                        // as the longer of the two lists.
                        highestCount = Math.Max(dv1.Count, dv2.Count);
                        //add überschrift der Punktnummer
                        if(dv3.Count == 1)
                        {
                            // A group heading is printed only when exactly one AKT row matches;
                            // with none or several the group starts directly with its PK/DK rows.
                            tlm.NewRow();
                            if (pnkTypes[i].ToString() != "")
                                tlm.Add(0, new Root.Reports.RepString(fp1, String.Format("{0:F3}", double.Parse(pnkTypes[i].ToString()))));
                            if (dv3[0]["PNr"].ToString() != "")
                            {
                                tlm.Add(1, new Root.Reports.RepString(fp1, dv3[0]["PNr"].ToString()));
                            }
                            if (dv3[0]["Nachbarstation"].ToString() != "")
                            {
                                tlm.Add(2, new Root.Reports.RepString(fp1, String.Format("{0:F3}", double.Parse(dv3[0]["Nachbarstation"].ToString()))));
                            }

                            if (dv3[0]["Station"].ToString() != "")
                            {
                                tlm.Add(4, new Root.Reports.RepString(fp1, String.Format("{0:F3}", double.Parse(dv3[0]["Station"].ToString()))));
                            }
                        }
                        // Row j pairs the j-th PK row with the j-th DK row; with 3 PK and 1 DK
                        // rows, rows 2 and 3 fill only the left half.
                        for (int j = 0; j<highestCount; j++)
                        {
                            tlm.NewRow();
                            // PK values go to columns 1 (PNr), 3 (XErg), 5 (Diff) and 6
                            // (Rotation); a Diff or Rotation text equal to the literal below is
                            // printed as-is, any other text is parsed and shown with three
                            // decimals.
                            if (j<dv1.Count)
                            {
                                if (dv1[j]["PNr"].ToString() != "")
                                {
                                    tlm.Add(1, new Root.Reports.RepString(fp1, dv1[j]["PNr"].ToString()));
                                }
                                if (dv1[j]["XErg"].ToString() != "")
                                {
                                    tlm.Add(3, new Root.Reports.RepString(fp1, String.Format("{0:F3}", double.Parse(dv1[j]["XErg"].ToString()))));
                                }
                                if (dv1[j]["Diff"].ToString() != "")
                                {
                                    // Rundungsfehler bei null -> umwandlung in Text
                                    if (dv1[j]["Diff"].ToString() != "0.0000000550854")
                                        tlm.Add(5, new Root.Reports.RepString(fp1, String.Format("{0:F3}", double.Parse(dv1[j]["Diff"].ToString()))));
                                    else
                                        tlm.Add(5, new Root.Reports.RepString(fp1, dv1[j]["Diff"].ToString()));
                                }
                                if (dv1[j]["Rotation"].ToString() != "")
                                {
                                    // Rundungsfehler bei null -> umwandlung in Text
                                    if (dv1[j]["Rotation"].ToString() != "0.0000000550854")
                                        tlm.Add(6, new Root.Reports.RepString(fp1, String.Format("{0:F3}", double.Parse(dv1[j]["Rotation"].ToString()))));
                                    else
                                        tlm.Add(6, new Root.Reports.RepString(fp1, dv1[j]["Rotation"].ToString()));
                                }
                            }
                            // DK values fill the matching right-half columns 7, 9, 11 and 12 with
                            // the same literal rule for Diff and Rotation.
                            if (j<dv2.Count)
                            {
                                if (dv2[j]["PNr"].ToString() != "")
                                {
                                    tlm.Add(7, new Root.Reports.RepString(fp1, dv2[j]["PNr"].ToString()));
                                }
                                if (dv2[j]["XErg"].ToString() != "")
                                {
                                    tlm.Add(9, new Root.Reports.RepString(fp1, String.Format("{0:F3}", double.Parse(dv2[j]["XErg"].ToString()))));
                                }
                                if (dv2[j]["Diff"].ToString() != "")
                                {
                                    // Rundungsfehler bei null -> umwandlung in Text
                                    if (dv2[j]["Diff"].ToString() != "0.0000000550854")
                                        tlm.Add(11, new Root.Reports.RepString(fp1, String.Format("{0:F3}", double.Parse(dv2[j]["Diff"].ToString()))));
                                    else
                                        tlm.Add(11, new Root.Reports.RepString(fp1, dv2[j]["Diff"].ToString()));
                                }
                                if (dv2[j]["Rotation"].ToString() != "")
                                {
                                    // Rundungsfehler bei null -> umwandlung in Text
                                    if (dv2[j]["Rotation"].ToString() != "0.0000000550854")
                                        tlm.Add(12, new Root.Reports.RepString(fp1, String.Format("{0:F3}", double.Parse(dv2[j]["Rotation"].ToString()))));
                                    else
                                        tlm.Add(12, new Root.Reports.RepString(fp1, dv2[j]["Rotation"].ToString()));
                                }
                            }
                            // The station columns are added after the other cells of the row: PK
                            // Nachbarstation and Station go to columns 2 and 4.
                            if (j<dv1.Count)
                            {
                                if (dv1[j]["Nachbarstation"].ToString() != "")
                                {
                                    tlm.Add(2, new Root.Reports.RepString(fp1, String.Format("{0:F3}", double.Parse(dv1[j]["Nachbarstation"].ToString()))));
                                }
                                if (dv1[j]["Station"].ToString() != "")
                                {
                                    tlm.Add(4, new Root.Reports.RepString(fp1, String.Format("{0:F3}", double.Parse(dv1[j]["Station"].ToString()))));
                                }
                                
                            }
                            // DK Nachbarstation and Station go to columns 8 and 10.
                            if (j < dv2.Count)
                            {
                                if (dv2[j]["Nachbarstation"].ToString() != "")
                                {
                                    tlm.Add(8, new Root.Reports.RepString(fp1, String.Format("{0:F3}", double.Parse(dv2[j]["Nachbarstation"].ToString()))));
                                }
                                if (dv2[j]["Station"].ToString() != "")
                                {
                                    tlm.Add(10, new Root.Reports.RepString(fp1, String.Format("{0:F3}", double.Parse(dv2[j]["Station"].ToString()))));
                                }
                            }
                        }
                    }
                }
                else if(listType == 5)
                {
                    // Type 5: five 28 mm columns (140 mm), at most one printed row per distinct
                    // Station value.
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Station", 28);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Soll 1", 28);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Ist 1", 28);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Soll 2", 28);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Ist 2", 28);
                    string pnkType = "";
                    for (int i=0; i<dataTable.Rows.Count;i++)
                    {
                        // Only the first row of each run of equal trimmed Station values triggers
                        // a lookup; later rows of the run are skipped.
                        if(dataTable.Rows[i]["Station"].ToString().Trim() != pnkType)
                        {
                            pnkType = dataTable.Rows[i]["Station"].ToString().Trim();

                            DataView dv = new DataView(dataTable);
                            // The station text is inserted unquoted, so RowFilter compares it as a
                            // number and it must be written as a valid numeric literal; only rows
                            // with a Gradient are kept.
                            dv.RowFilter = "Station = " + dataTable.Rows[i]["Station"].ToString() + " AND Gradient IS NOT NULL";
                            if(dv.Count>0)
                            {
                                string station = "";
                                string istVon = "";
                                string sollBis = "";
                                string istBis = "";

                                // The first matching row supplies the "from" gradient and its
                                // NeuerSoll, each rounded to three places and formatted, e.g.
                                // 0.12345 becomes "0.123".
                                if (dv[0]["Gradient"].ToString() != "")
                                {
                                    double d = double.Parse(dv[0]["Gradient"].ToString());
                                    d = Math.Round(d, 3);
                                    station = String.Format("{0:F3}", d);
                                }
                                if(dv[0]["NeuerSoll"].ToString() != "")
                                {
                                    double d = double.Parse(dv[0]["NeuerSoll"].ToString());
                                    d = Math.Round(d, 3);
                                    istVon = String.Format("{0:F3}", d);
                                }
                                // The last matching row supplies the "to" pair; with a single
                                // match both pairs come from the same row.
                                if(dv[dv.Count-1]["Gradient"].ToString() != "")
                                {
                                    double d = double.Parse(dv[dv.Count - 1]["Gradient"].ToString());
                                    d = Math.Round(d, 3);
                                    sollBis = String.Format("{0:F3}", d);
                                }
                                if(dv[dv.Count-1]["NeuerSoll"].ToString() != "")
                                {
                                    double d = double.Parse(dv[dv.Count - 1]["NeuerSoll"].ToString());
                                    d = Math.Round(d, 3);
                                    istBis = String.Format("{0:F3}", d);
                                }
                                // A row is printed only if at least one gradient was found, and it
                                // always shows the station in column 0.
                                if (station != "" || sollBis != "")
                                {
                                    tlm.NewRow();
                                    tlm.Add(0, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["Station"].ToString()))));
                                    if(station != "")
                                    {
                                        // The sign of the formatted gradient picks the column
                                        // pair: negative goes to Soll 1/Ist 1, zero or positive to
                                        // Soll 2/Ist 2; e.g. first -0.500 and last 2.000 fill both
                                        // pairs.
                                        if (double.Parse(station) < 0)
                                        {
                                            tlm.Add(1, new Root.Reports.RepString(fp, station));
                                            tlm.Add(2, new Root.Reports.RepString(fp, istVon));
                                        }
                                        else
                                        {
                                            tlm.Add(3, new Root.Reports.RepString(fp, station));
                                            tlm.Add(4, new Root.Reports.RepString(fp, istVon));
                                        }
                                    }
                                    // The "to" pair follows the same sign rule, so it shares a
                                    // column pair with the "from" pair when both gradients have
                                    // the same sign.
                                    if (sollBis != "")
                                    {
                                        if(double.Parse(sollBis) < 0)
                                        {
                                            tlm.Add(1, new Root.Reports.RepString(fp, sollBis));
                                            tlm.Add(2, new Root.Reports.RepString(fp, istBis));
                                        }
                                        else
                                        {
                                            tlm.Add(3, new Root.Reports.RepString(fp, sollBis));
                                            tlm.Add(4, new Root.Reports.RepString(fp, istBis));
                                        }
                                    }

                                }
                                
                            }
                        }
                    }
                }
                else if(listType == 4)
                {
                    // Type 4: two columns (50 mm), one row per table row even when both source
                    // cells are empty.
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Strang", 20);
                    new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Station", 30);

                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        // Strang and Anfangsstation are parsed only when non-empty; an empty cell
                        // leaves its column blank.
                        tlm.NewRow();
                        if (dataTable.Rows[i]["Strang"].ToString() != "")
                        {
                            tlm.Add(0, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["Strang"].ToString()))));
                        }
                        if (dataTable.Rows[i]["Anfangsstation"].ToString() != "")
                        {
                            tlm.Add(1, new Root.Reports.RepString(fp, String.Format("{0:F3}", double.Parse(dataTable.Rows[i]["Anfangsstation"].ToString()))));
                        }
                    }
                }

                // seitenanzahl ermitteln
                foreach (Root.Reports.Page p in enum_Page)
                {
                    // The footer sits 1.5 mm below the table area, at y = 279.5 mm.
                    double fy = this.rPosBottom + 1.5;
                    p.AddLT_MM(rPosLeft, fy, new Root.Reports.RepString(fp, DateTime.Now.ToShortDateString() + " / " + DateTime.Now.ToShortTimeString()));
                    // Right-aligned at the right margin as page number over page count, e.g.
                    // "2/5".
                    p.AddRT_MM(rPosRight, fy, new Root.Reports.RepString(fp, p.iPageNo.ToString() + "/" + this.iPageCount));

                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Called by the layout manager each time it needs a new container: creates a page, writes
        /// the header onto it through page_Cur, shrinks the container and places it so its bottom
        /// edge stays on rPosBottom. It reads fd, so it must not run before Create has set it.
        /// </summary>
        public void Tlm_NewContainer(object oSender, Root.Reports.TlmBase.NewContainerEventArgs ea)
        {

            // Creating the page adds it to this report, and the header below is drawn through
            // page_Cur instead of this local.
            Page page = new Page(this);

          //Header
            Root.Reports.FontProp fp3 = new Root.Reports.FontPropMM(fd, 1.9);
            fp3.bBold = true; 

            // Header lines on the left at y = 10, 16, 19 and 22 mm; the list name at y = 27 mm
            // lines up with the top margin.
            page_Cur.AddLT_MM(15, 10, new Root.Reports.RepString(fp3, this.firmName));
            page_Cur.AddLT_MM(15, 16, new Root.Reports.RepString(fp3, "Projekt: " + this.projName));
            page_Cur.AddLT_MM(15, 19, new Root.Reports.RepString(fp3, "Achse: " + this.axisID + " - " + this.axisName));
            // Reads the first table row, so the table must contain at least one row whenever a
            // container is opened.
            page_Cur.AddLT_MM(15, 22, new Root.Reports.RepString(fp3, "Querschnitt: " + dataTable.Rows[0]["Strang"].ToString()));

            page_Cur.AddCT_MM(36.5, rPosTop, new Root.Reports.RepString(fp3, this.listName));
            page_Cur.AddCT_MM(200, 16, new Root.Reports.RepString(fp3, System.DateTime.Now.ToShortDateString() ?? ""));
            // Only type 3 lists show the project-level note, and only when
            // DataMethods.HeightDiffCalculation is non-empty.
            if (listType == 3)
            {
                if (DataMethods.HeightDiffCalculation != "")
                {
                 page_Cur.AddCT_MM(120, 16, new Root.Reports.RepString(fp3, "berechnet auf Projektebene (NHM: " + DataMethods.HeightDiffCalculation+ "m)"));
                }
            }
            // The page number here is the number alone; the page count is added in Create's
            // footer.
            page_Cur.AddCT_MM(200, 10, new Root.Reports.RepString(fp3, "Seite: " + this.page_Cur.iPageNo.ToString()));

            // allow space for header
            ea.container.rHeightMM -= fp3.rLineFeedMM;

            // Placed at y = bottom minus height: if the container starts at the 251 mm set in
            // Create, its top lands one line feed below 27 mm, under the list name.
            page_Cur.AddMM(rPosLeft, rPosBottom - ea.container.rHeightMM, ea.container);
        }
        /// <summary>
        /// Used by type 2 before each conditional parse; the index is passed by ref but is not
        /// changed.
        /// </summary>
        private void ReplaceMissingValue(string rowName, ref int i)
        {
            if (dataTable.Rows[i][rowName].ToString() == "keine Angabe")
            {
                // The match is exact and case-sensitive; the written 0 makes the following
                // ToString give "0", which the caller then formats as 0.000.
                dataTable.Rows[i][rowName] = 0;
            }
        }
        #endregion
    }
}
