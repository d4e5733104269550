/*
 * Builds a PDF report (Root.Reports) with one table per point group listing name, x, y, z and
 * code. Create reads the page template for the first and last row positions, starts the first page
 * and prints the groups in list order. rytabelle holds the current vertical position in mm; group
 * headers and finished tables move it down and newPage resets it. The table manager's
 * new-container event places each table part and, when a group overflows, starts a new page and
 * repeats the group name.
 */
using System.Collections.Generic;


using Root.Reports;
using callator;
using torvaRel;
using RalleVia;
using System.Windows.Forms;



namespace zendaZa.ixderen.PointDataFunctions
{
    public class pdfPrintPointSource : Report
    {
        #region ' fields '
        private List<CommonDataPointGroupBase> pointGroupList;


        //MaximalLänge von Strings
        private int maxLenGroupName = 40;
        /// <summary>
        /// Point names and codes are cut to this many characters before printing.
        /// </summary>
        private int maxLenPointName = 26;
        private int maxLenPointCode = 26;

        private FontDef fd;
        private FontProp fp, fp_Title, fp_Title2;
        private PenProp pen;

        private Page page;

        private double rX = 27;         //Erst mal Rand Überschriften
        private double rXTableL = 40;   //Erst mal Rand Tabelle L
        private double rXTableR = 40 + 40 + 27 + 27 + 27 + 40;         //Erst mal Rand Tabelle R

        /// <summary>
        /// Column widths in mm, 161 mm for the whole table.
        /// </summary>
        private double col0Width = 40;
        private double col1Width = 27;
        private double col2Width = 27;
        private double col3Width = 27;
        private double col4Width = 40;


        private string datum;
        private string locComment;

        int pageCounter = 0;

        double rytabelle = 0;         //Anfangsposition für alle Tabellen
        double firstRowY;             //Anfangsposition für erste Tabellen
        double lastRowY;              //Endposition für Seite
        int actObjectCounter = 0;
        /// <summary>
        /// When true, every group except the last ends with a page break.
        /// </summary>
        private bool isPageBreakGroupLocal = false;

        CommonDataNamedPointGroupInternal currentGroup;
        /// <summary>
        /// True until a group's first table container is placed, so that container stays on the
        /// current page.
        /// </summary>
        private bool firstPage = true;

        #endregion

        public pdfPrintPointSource(bool isPageBreakGroup, List<CommonDataPointGroupBase> pointGroups, string datum, string comment)
        {
            this.pointGroupList = pointGroups;

            this.datum = datum;
            this.locComment = comment;

            fd = new FontDef(this, FontDef.StandardFont.Helvetica);
            // Font sizes are in millimetres: 1.9 for body line feeds, 2.5 bold for group names, 2
            // for table cells.
            fp = new FontPropMM(fd, 1.9);
            fp_Title = new FontPropMM(fd, 2.5);
            fp_Title.bBold = true;
            fp_Title2 = new FontPropMM(fd, 2);//header-, footerheight-font
            isPageBreakGroupLocal = isPageBreakGroup;
        }

        protected override void Create()
        {
            pen = new PenProp(this, 1);
            string message = "";

            // A template result of 2 is treated as failure: the message is shown and no page or
            // table is created.
            if ((int)pdfTools._Instance.readTemplateFromFile(this, fd, garvotor_templateType.aufmass, out firstRowY, out lastRowY, out message) == 2)
            {
                DialogResult result = garvotorMessageBox.ShowMessage(message, "ERROR",
                    null);
                return;
            }
            // Tables start one and a half title line feeds below the template's first row.
            firstRowY = firstRowY + fp_Title.rLineFeedMM * 1.5;

            //falls keine neue Seite begonnen wird.
            newPage();
            printGroups(isPageBreakGroupLocal);
        }

        private void printGroups(bool isPageBreakGroup)
        {
            foreach (CommonDataNamedPointGroupInternal group in pointGroupList)
            {
                currentGroup = group;
                // A filtered group prints only its filtered points.
                List<CommonDataNamedPoint> pointlist = group.originalPointList;
                if (group.IsFiltered)
                {
                    pointlist = group.filteredPointList;
                }
                // An empty group prints no header or table but still takes a line feed and may
                // trigger a page break.
                if (pointlist.Count > 0)
                {

                    actObjectCounter = 0;
                    firstPage = true;

                    // A group that leaves no room for its name, column header and first row of
                    // 4 mm below the previous table starts on a new page.
                    if (rytabelle + fp_Title.rLineFeedMM + 8 > lastRowY)
                    {
                        newPage();
                    }
                    addGroupNameHeader(group);
                    using (TableLayoutManager tlm = new TableLayoutManager(fp_Title2))
                    {


                        // The table height is the room between the current position and the last
                        // row position taken from the template, so a full container starts a new page.
                        tlm.rContainerHeightMM = lastRowY - rytabelle;

                        // The table is cut into containers of this height; each new container
                        // raises Tlm_NewContainer.
                        tlm.headerCellDef.rAlignV = 0.5;
                        tlm.cellDef.pp_LineBottom = new PenProp(this, 0.05, System.Drawing.Color.LightGray);
                        tlm.eNewContainer += new TlmBase.NewContainerEventHandler(Tlm_NewContainer);


                        tlm.headerCellDef.rAlignV = 0.5;
                        tlm.headerCellDef.rAlignH = 0.5;
                        tlm.cellDef.rAlignH = 0.5;
                        tlm.cellDef.rAlignV = 0.5;

                        new TableLayoutManager.ColumnMM(tlm, "Namen", col0Width).rAlignH = 0.5;
                        new TableLayoutManager.ColumnMM(tlm, "x", col1Width).rAlignH = 0.5;
                        new TableLayoutManager.ColumnMM(tlm, "y", col2Width).rAlignH = 0.5;
                        new TableLayoutManager.ColumnMM(tlm, "z", col3Width).rAlignH = 0.5;
                        new TableLayoutManager.ColumnMM(tlm, "Code", col4Width).rAlignH = 0.5;

                        // Preferred row height is 4 mm, the same figure used in the room check for
                        // a group's first row.
                        tlm._rowDef.rPreferredHeightMM = 4;

                        foreach (CommonDataNamedPoint pt in pointlist)
                        {
                            actObjectCounter++;
                            tlm.NewRow();
                            printPointRow(tlm, pt, fp_Title2);
                        }

                        tlm.NewRow();

                        // The handler is removed before the final container is shrunk to the used
                        // height plus 0.1 mm, e.g. a table at 100 mm using 24 mm moves rytabelle
                        // to 124.1 mm.
                        tlm.eNewContainer -= new TlmBase.NewContainerEventHandler(Tlm_NewContainer);
                        tlm.rContainerHeightMM = tlm.rCurY_MM + 0.1;
                        tlm.container_Cur.rHeightMM = tlm.rContainerHeightMM;
                        rytabelle += tlm.rContainerHeightMM;
                    }
                }
                rytabelle += fp.rLineFeedMM;
                if (isPageBreakGroup)
                {
                    // Compared by reference, so no break follows the last group.
                    if (group != pointGroupList[pointGroupList.Count - 1])
                    {
                        newPage();
                    }
                }
            }
        }

        /// <summary>
        /// Later containers mean the group overflowed, so a fresh page and repeated group name come
        /// first; each container goes at the table margin and current position.
        /// </summary>
        private void Tlm_NewContainer(object oSender, TlmBase.NewContainerEventArgs ea)
        {
            if (!firstPage)
            {
                newPage();
                addGroupNameHeader(currentGroup);
            }
            firstPage = false;
            page.AddMM(rXTableL, rytabelle, ea.container);
        }

        void addGroupNameHeader(CommonDataNamedPointGroupInternal group)
        {
            if (group == null)
            {
                return;
            }

            // Writes the shortened group name at the heading margin and moves down one title line
            // feed.
            page.AddMM(rX, rytabelle, new RepString(fp_Title, callator.exportTools._Instance.getMaxStringLength(group.GroupName, maxLenGroupName) + "  "));
            rytabelle = rytabelle + fp_Title.rLineFeedMM;
        }



        void printPointRow(TableLayoutManager tlm, CommonDataNamedPoint point, FontProp locFP)
        {
            string name = callator.exportTools._Instance.getMaxStringLength(point.Name, maxLenPointName);
            double x = point.X;
            double y = point.Y;
            double z = point.Z;
            // An empty code prints as "-"; coordinates use "##0.0000", e.g. 1234.5 becomes
            // "1234.5000".
            string code = callator.exportTools._Instance.getMaxStringLength(point.Code == string.Empty ? "-" : point.Code, maxLenPointCode);

            tlm.Add(0, new RepString(locFP, name));
            tlm.Add(1, new RepReal64(locFP, x, "##0.0000"));
            tlm.Add(2, new RepReal64(locFP, y, "##0.0000"));
            tlm.Add(3, new RepReal64(locFP, z, "##0.0000"));
            tlm.Add(4, new RepString(locFP, code));
        }

        /// <summary>
        /// Prints the template with the next page number, date and comment, then resets rytabelle
        /// to the first row position.
        /// </summary>
        void newPage()
        {
            page = new Page(this);
            pageCounter = pageCounter + 1;
            pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, "", locComment);

            rytabelle = firstRowY;
        }

    }
}
