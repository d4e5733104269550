/*
 * Builds a PDF table report with Root.Reports and picks one of four layouts by the text in
 * listName: a station and distance list from a DataTable, the stake points of one axis, the
 * stations of one axis, or every axis in the global data. Each constructor sets only the fields
 * that its layout reads. Create defines columns and rows on a TableLayoutManager. Whenever the
 * manager needs room, it raises eNewContainer, and Tlm_NewContainer opens a page, draws the header
 * and places the container there. Both methods share the font definition fd and the millimetre
 * page bounds.
 */
#region Imports

using valtenia.VectorGeometry;
using zendaZa;
using Root.Reports;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

#endregion

namespace AchsManager
{
    public class PDFPrint : Report
    {
        /// <summary>
        /// Set at the start of Create and reused by Tlm_NewContainer, so the header fonts rely on
        /// Create having run first. The event is raised while Create fills a table, after fd
        /// exists.
        /// </summary>
        private FontDef fd;
        private string listName;
        private string projectName;
        /// <summary>
        /// Read only by the left-right-station layout. It must hold the columns LEFT_OFFSET,
        /// GEOM_STATION, station, LEFT_OFFSET_TOTAL, right-station, right-distance and
        /// distance-total.
        /// </summary>
        private DataTable cutTable;
        /// <summary>
        /// Source of the rows for the point and alignment layouts, and of the AID header line for
        /// alignment; it stays null unless a constructor sets it.
        /// </summary>
        private Data.AxisObject currentAxis;
        /// <summary>
        /// Page bounds in millimetres: the left edge of the table, the top of the table area below
        /// the header, and its bottom. The table area is therefore 278 − 26 = 252 mm high.
        /// </summary>
        private double rPosLeft = 15;
        private double rPosTop = 26;
        private double rPosBottom = 278;
        private string firstAIDName = "";
        private string secondAIDName = "";
        private string commentString = "";
        /// <summary>
        /// Empty keeps the stored point numbers; a number string makes the point loop count upward
        /// from it instead.
        /// </summary>
        private string startPointNumber = "";




        /// <summary>
        /// to print left, right, base Point list
        /// </summary>
        /// <param name="paramCutTable"></param>
        public PDFPrint(string listName, string projectName, DataTable paramCutTable, string firstAIDName, string secondAIDName)
        {
            // Only the table and the two AID names are set and currentAxis stays null, so this
            // instance fits the layouts that read no axis, such as left-right-station.
            this.listName = listName;
            this.projectName = projectName;
            this.firstAIDName = firstAIDName;
            this.secondAIDName = secondAIDName;
            this.cutTable = paramCutTable;
        }


        /// <summary>
        /// To print list of Stations
        /// </summary>
        public PDFPrint(string listName, string projectName, string commentString, Data.AxisObject currentAxis)
        {
            // commentString is printed after the date in every page header. The other constructors
            // leave it empty, so their date line ends in ". ".
            this.listName = listName;
            this.projectName = projectName;
            this.commentString = commentString;
            this.currentAxis = currentAxis;
        }

        /// <summary>
        /// to print all aids
        /// </summary>
        /// <param name="listName"></param>
        /// <param name="projectName"></param>

        public PDFPrint(string listName, string projectName)
        {
            // Sets no axis or table, which matches the fallback layout because that layout reads
            // the global axis list.
            this.listName = listName;
            this.projectName = projectName;

        }

        /// <summary>
        /// to print one aid
        /// </summary>
        /// <param name="listName"></param>
        /// <param name="currentAxis"></param>
        /// <param name="projectName"></param>
        public PDFPrint(string listName, Data.AxisObject currentAxis, string projectName)
        {
            // Sets the axis that the point and alignment layouts read; commentString stays empty.
            this.listName = listName;
            this.projectName = projectName;
            this.currentAxis = currentAxis;
        }

        /// <summary>
        /// Builds exactly one table per call, chosen by listName. Pages are created only through
        /// Tlm_NewContainer while the table fills.
        /// </summary>
        protected override void Create()
        {
            fd = new FontDef(this, "Arial");

            // fpn is the 1.9 mm cell font, and fpb, made bold below, is passed to each
            // TableLayoutManager for its header row.
            FontProp fpn = new FontPropMM(fd, 1.9);

            FontProp fpb = new FontPropMM(fd, 1.9);
            // Schriftstil (fett)
            fpb.bBold = true;

            if (listName == "left-right-station")
            {
               

                // The using block disposes the manager at the end of this layout, including on the
                // early return below.
                using (TableLayoutManager tlm = new TableLayoutManager(fpb))
                {
                    // Container height is 278 − 26 = 252 mm; the new-container handler later
                    // subtracts one header line feed from it.
                    tlm.rContainerHeightMM = rPosBottom - rPosTop;
                    (tlm.headerCellDef).rAlignV = .5;
                    (tlm.cellDef).pp_LineBottom = new PenProp(this, 0.05, Color.Transparent);
                    // Attached before any NewRow, because the handler is what puts each container
                    // on a page with its header.
                    tlm.eNewContainer += Tlm_NewContainer;


                    (tlm.headerCellDef).rAlignV = 0.5;
                    (tlm.headerCellDef).rAlignH = 0.5;
                    (tlm.cellDef).rAlignH = 0.5;
                    (tlm.cellDef).rAlignV = 0.5;
                    // Five 35 mm columns, 175 mm wide in all; the strings become the column
                    // headers as given.
                    new TableLayoutManager.ColumnMM(tlm, "left-station", 35);
                    new TableLayoutManager.ColumnMM(tlm, "left-distance", 35);
                    new TableLayoutManager.ColumnMM(tlm, "right-station", 35);
                    new TableLayoutManager.ColumnMM(tlm, "right-distance", 35);

                    new TableLayoutManager.ColumnMM(tlm, "right-distance-total", 35);

                    // The DataView sorts without reordering the table itself. Rows come out by
                    // LEFT_OFFSET, then GEOM_STATION, both ascending.
                    DataView cutTableDV = new DataView(this.cutTable);
                    cutTableDV.Sort = "LEFT_OFFSET ASC, GEOM_STATION";

                    for (int Zeile = 0; Zeile < cutTableDV.Count; Zeile++)
                    {
                        tlm.NewRow();
                        // Each cell is turned to text and parsed back as a double, so a DBNull
                        // cell, whose text is empty, throws FormatException, and a missing column
                        // throws on the indexer. {0:N3} gives three decimals with group separators
                        // for the current culture; for example, 1234.5 becomes 1,234.500 under
                        // en-US.
                        tlm.Add(0, new RepString(fpn, String.Format("{0:N3}", double.Parse(cutTableDV[Zeile]["station"].ToString()))));
                        tlm.Add(1, new RepString(fpn, String.Format("{0:N3}", double.Parse(cutTableDV[Zeile]["LEFT_OFFSET_TOTAL"].ToString()))));
                        tlm.Add(2, new RepString(fpn, String.Format("{0:N3}", double.Parse(cutTableDV[Zeile]["right-station"].ToString()))));
                        tlm.Add(3, new RepString(fpn, String.Format("{0:N3}", double.Parse(cutTableDV[Zeile]["right-distance"].ToString()))));
                        tlm.Add(4, new RepString(fpn, String.Format("{0:N3}", double.Parse(cutTableDV[Zeile]["distance-total"].ToString()))));

                    }
                    // Returning here stops the alignment/fallback if-else below from appending the
                    // axis list as a second table.
                    return;
                }
            }

            // Stake point list of currentAxis, which must be set, or the foreach throws
            // NullReferenceException.
            if (listName == "point")
            {
                

                using (TableLayoutManager tlm = new TableLayoutManager(fpb))
                {

                    tlm.rContainerHeightMM = rPosBottom - rPosTop;
                    (tlm.headerCellDef).rAlignV = .5;
                    (tlm.cellDef).pp_LineBottom = new PenProp(this, 0.05, Color.Transparent);
                    tlm.eNewContainer += Tlm_NewContainer;


                    (tlm.headerCellDef).rAlignV = 0.5;
                    (tlm.headerCellDef).rAlignH = 0.5;
                    (tlm.cellDef).rAlignH = 0.5;
                    (tlm.cellDef).rAlignV = 0.5;
                    // Seven columns, 40 + 20 + 4 × 25 + 20 = 180 mm wide.
                    new TableLayoutManager.ColumnMM(tlm, "NE", 40);
                    new TableLayoutManager.ColumnMM(tlm, "station", 20);
                    new TableLayoutManager.ColumnMM(tlm, "distance", 25);
                    new TableLayoutManager.ColumnMM(tlm, "right-station", 25);
                    new TableLayoutManager.ColumnMM(tlm, "right-distance", 25);
                    new TableLayoutManager.ColumnMM(tlm, "base distance", 25);
                    new TableLayoutManager.ColumnMM(tlm, "radius pos", 20);
                    // With startPointNumber "5", cnt starts at 4, so the first point's nameString
                    // is 5 and the next is 6. Text that is not a number makes int.Parse throw.
                    int cnt = 0;
                    if (startPointNumber != "")
                    {
                        cnt = int.Parse(startPointNumber) - 1;
                    }


                    foreach (Data.StakePoint point in this.currentAxis.axisStakePoints)
                    {

                        Data.StakePoint paramp = point;

                        String nameString = "";
                        if (startPointNumber != "")
                        {
                            cnt++;
                            nameString = cnt.ToString();
                        }
                        else
                        {
                            nameString = paramp.PointNumber;
                        }

                       



                        tlm.NewRow();

                        // Each row fills cells by index 0 to 6, and index 5 is filled in every
                        // case.
                        tlm.Add(0, new RepString(fpn, currentAxis.AxisID));

                        tlm.Add(1, new RepString(fpn, String.Format("{0:N3}", double.Parse(paramp.PointStation.ToString()))));
                    
                        tlm.Add(2, new RepString(fpn, paramp.PointNumber));

                        tlm.Add(3, new RepString(fpn, String.Format("{0:N3}", double.Parse(paramp.X.ToString()))));
                        tlm.Add(4, new RepString(fpn, String.Format("{0:N3}", double.Parse(paramp.Y.ToString()))));

                        // Empty Z text and the value −999 both print ---, and any other Z is
                        // printed with three decimals.
                        if (paramp.Z.ToString().Trim() != "")
                        {
                            if (double.Parse(paramp.Z.ToString().Trim()) == -999)
                            {
                                tlm.Add(5, new RepString(fpn, "---"));

                            }
                            else
                            {
                                tlm.Add(5, new RepString(fpn, String.Format("{0:N3}", double.Parse(paramp.Z.ToString()))));
                            }
                        }
                        else
                        {
                            tlm.Add(5, new RepString(fpn, "---"));
                        }
                        tlm.Add(6, new RepString(fpn, String.Format("{0:N3}", double.Parse(paramp.Distance.ToString()))));

                    }
                    // Same reason as the first return: without it, the fallback else branch below
                    // would add the axis list.
                    return;
                }
            }



            // Only this check has an else; the list blocks above return before reaching it.
            if (listName == "alignment")
            {
                using (TableLayoutManager tlm = new TableLayoutManager(fpb))
                {
                    tlm.rContainerHeightMM = rPosBottom - rPosTop;
                    (tlm.headerCellDef).rAlignV = .5;
                    (tlm.cellDef).pp_LineBottom = new PenProp(this, 0.05, Color.Transparent);
                    tlm.eNewContainer += Tlm_NewContainer;


                    (tlm.headerCellDef).rAlignV = 0.5;
                    (tlm.headerCellDef).rAlignH = 0.5;
                    (tlm.cellDef).rAlignH = 0.5;
                    (tlm.cellDef).rAlignV = 0.5;
                    // Six 30 mm columns, 180 mm wide in all.
                    new TableLayoutManager.ColumnMM(tlm, "station", 30);
                    new TableLayoutManager.ColumnMM(tlm, "radius", 30);
                    new TableLayoutManager.ColumnMM(tlm, "parameter", 30);
                    new TableLayoutManager.ColumnMM(tlm, "right-station", 30);
                    new TableLayoutManager.ColumnMM(tlm, "right-distance", 30);
                    new TableLayoutManager.ColumnMM(tlm, "arc", 30);
                    float tmpFloat = 0;

                    // SortStations runs on the axis itself before the loop reads AxisStations by
                    // index, so rows follow its order.
                    currentAxis.SortStations();

                    for (int Zeile = 0; Zeile < currentAxis.AxisStations.Count; Zeile++)
                    {
                        tlm.NewRow();
                        tlm.Add(0, new RepString(fpn, String.Format("{0:N3}", double.Parse(currentAxis.AxisStations[Zeile].StationValue.ToString()))));
                        tlm.Add(1, new RepString(fpn, String.Format("{0:N3}", double.Parse(currentAxis.AxisStations[Zeile].RadiusValue.ToString()))));
                        tlm.Add(2, new RepString(fpn, String.Format("{0:N3}", double.Parse(currentAxis.AxisStations[Zeile].ParameterValue.ToString()))));
                        tlm.Add(3, new RepString(fpn, String.Format("{0:N3}", double.Parse(currentAxis.AxisStations[Zeile].RechtsValue.ToString()))));
                        tlm.Add(4, new RepString(fpn, String.Format("{0:N3}", double.Parse(currentAxis.AxisStations[Zeile].HochValue.ToString()))));
                        // ArcValue text that parses as a float is printed rounded to a whole
                        // number with N0, so 12.6 gives 13; text that does not parse leaves the
                        // cell empty.
                        if (float.TryParse(currentAxis.AxisStations[Zeile].ArcValue.ToString(), out tmpFloat))

                        {
                            tlm.Add(5, new RepString(fpn, String.Format("{0:N0}", double.Parse(currentAxis.AxisStations[Zeile].ArcValue.ToString()))));
                        }
                        else

                        {
                            tlm.Add(5, new RepString(fpn, ""));
                        }
                    }
                }
            }
            else
            {
                using (TableLayoutManager tlm = new TableLayoutManager(fpb))
                {
                    tlm.rContainerHeightMM = rPosBottom - rPosTop;
                    (tlm.headerCellDef).rAlignV = .5;
                    (tlm.cellDef).pp_LineBottom = new PenProp(this, 0.05, Color.Transparent);
                    tlm.eNewContainer += Tlm_NewContainer;


                    (tlm.headerCellDef).rAlignV = 0.5;
                    (tlm.headerCellDef).rAlignH = 0.5;
                    (tlm.cellDef).rAlignH = 0;
                    (tlm.cellDef).rAlignV = 0.5;
                    // Cells in this layout are left-aligned (rAlignH 0), unlike the centred cells
                    // above; the two columns are 30 and 150 mm wide.
                    new TableLayoutManager.ColumnMM(tlm, "kind of list", 30);
                    new TableLayoutManager.ColumnMM(tlm, "kind of list [0=LR,1=P,2=A]", 150);



                    // Reads the global axis list from Data._Instance rather than any constructor
                    // field, giving one row per axis with its ID and name.
                    foreach (Data.AxisObject axis in Data._Instance.listOfAxes)
                    {
                        tlm.NewRow();

                        tlm.Add(0, new RepString(fpn, axis.AxisID.ToString()));
                        tlm.Add(1, new RepString(fpn, axis.AxisName.ToString()));

                    }

                }
            }
        }



        /// <summary>
        /// tlm event creates a new page and a new header
        /// </summary>
        /// <param name="oSender"></param>
        /// <param name="ea"></param>
        public void Tlm_NewContainer(object oSender, TlmBase.NewContainerEventArgs ea)
        {
            // The header below is written to page_Cur, so it relies on the new Page having become
            // the current page.
            Page p = new Page(this);
            // Header fonts are 3 mm bold for the project line and 2 mm bold for the rest; both use
            // fd from Create.
            FontProp fph = new FontPropMM(fd, 3);
            fph.bBold = true;
            fph.color = Color.Black;
            FontProp fpn = new FontPropMM(fd, 2);
            fpn.bBold = true;
            fpn.color = Color.Black;

            page_Cur.AddLT_MM(20, 5, new RepString(fpn, ""));
            // Header lines sit 5, 11, 17, 21 and 25 mm down at x = 20 mm; the last two appear only
            // for the lists tested below.
            page_Cur.AddLT_MM(20, 11, new RepString(fph, "Project : " + projectName));

            page_Cur.AddLT_MM(20, 17, new RepString(fpn, System.DateTime.Now.ToShortDateString() + ". " + this.commentString));

            if (listName == "left-right-station")
            {
                page_Cur.AddLT_MM(20, 21, new RepString(fpn, "First AID: " + this.firstAIDName));
                page_Cur.AddLT_MM(20, 25, new RepString(fpn, "Second AID: " + this.secondAIDName));

            }
            if (listName == "alignment")
            {

                page_Cur.AddLT_MM(20, 21, new RepString(fpn, "AID : " + this.currentAxis.AidName));


            }

            // The page number is centred at x = 200 mm.
            page_Cur.AddCT_MM(200, 5, new RepString(fpn, "Page " + page_Cur.iPageNo.ToString()));

            // Shrinks this container by one line feed of the 2 mm font before it is placed.
            ea.container.rHeightMM -= fpn.rLineFeedMM;

            // The y position is rPosBottom minus the shrunk height. With a line feed f, this is
            // 278 − (252 − f) = 26 + f mm.
            page_Cur.AddMM(rPosLeft, rPosBottom - ea.container.rHeightMM, ea.container);
        }
    }
}
