/*
 * Builds a PDF quantity report on a page template: for each filtered pipe it prints the pipe's
 * quantity rows, then those of each end manhole whose quantities belong to that pipe, then each
 * house connection merged with its end manhole. After all of these it prints a block of
 * accumulated totals. Each object becomes a block made of a header row, one row per quantity and a
 * blank separator row. A row counter, shared by all helpers, pads the page with blank rows when a
 * block would not fit. The layout manager's new-container event draws the template on every page,
 * and a final pass adds date and page-number footers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Root.Reports;
namespace WeldeLin
{
    class pdfPrint : Root.Reports.Report
    {
        private Root.Reports.FontDef fd;
        private Root.Reports.FontProp fp;
        private RalleVia.TableParamater tparam = new RalleVia.TableParamater();
        /// <summary>
        /// Overwritten in Create by the template's left margin; it is the x offset of both the
        /// table and the footer date.
        /// </summary>
        private double rPosLeft = 15.0;   // [mm]
        /// <summary>
        /// Right edge used to right-align the page-number footer.
        /// </summary>
        private double rPosRight = 195.0;  // [mm] 

        /// <summary>
        /// Rows counted as one page by isSpace and fillRestPage; this is tracked here, separately
        /// from the layout manager's own paging.
        /// </summary>
        private int maxRows = 63;

        private int listType;
        /// <summary>
        /// Rows written since the last page reset; every helper that adds a row increments it.
        /// </summary>
        private int rowCounter;

        /// <summary>
        /// Vertical bounds of the table area, read from the template; their difference is the
        /// container height.
        /// </summary>
        private double firstRowY;
        private double lastRowY;

        private string header;
        private string datum;

        /// <summary>
        /// Only stores settings; the table is built later in the overridden Create.
        /// </summary>
        public pdfPrint(int listType, string datum, string headerText)
        {
            this.listType = listType;
            this.header = headerText;
            this.datum = datum;
        }

        /// <summary>
        /// Writes one quantity row across columns 0 to 4: OZ, text, formula, result, unit. Help
        /// values show their description and the marked result and are left out of the totals. All
        /// other rows show the short text and are added to globalPrintContainer, which feeds the
        /// closing totals block.
        /// </summary>
        private void CreateSingleQuatityRow(Root.Reports.TableLayoutManager tlm, Root.Reports.FontProp fp, iPrintContainer pO)
        {
            string result = WeldeLin.F(pO.Result);
            if (pO.IsHelpValue)
            {
                result = WeldeLin.showHlpZ(result);
            }
            else
            {
                globalPrintContainer.AddTotalResult(pO);
            }


            tlm.NewRow();

            tlm.Add(0, new Root.Reports.RepString(fp, pO.OZ));

            if (pO.IsHelpValue)
            {
                tlm.Add(1, new Root.Reports.RepString(fp, pO.Description));
            }
            else
            {
                tlm.Add(1, new Root.Reports.RepString(fp, pO.ShortText));
            }

            tlm.Add(2, new Root.Reports.RepString(fp, pO.FormulaText));
            tlm.Add(3, new Root.Reports.RepString(fp, result));
            tlm.Add(4, new Root.Reports.RepString(fp, pO.Unit.ToString()));

            rowCounter++;
        }

        /// <summary>
        /// prüft, ob noch genug freier Platz ist
        /// </summary>
        /// <param name="newRowsCounter">Anzahl Positionen für diese Haltung / Schacht / HA inkl. evtl. nötigem Header</param>
        private bool isSpace(int newRowsCounter)
        {
            // Example: rowCounter 60, maxRows 63, 4 new rows: 4 > 3, so false and the page is
            // padded first.
            if (newRowsCounter > maxRows - rowCounter)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prints a house connection and its end manhole, if any, as one block under the
        /// connection's header. Nothing is printed when both lists are empty. The count passed on
        /// is the merged list size.
        /// </summary>
        private void testObjektPrintConn(Root.Reports.TableLayoutManager tlm, GarvotorHausanschluss hA)
        {
            //Listen erzeugen
            List<iPrintContainer> mergedList = new List<iPrintContainer>();

            foreach (var item in hA.PrintContainer.SortedListToPrint)
            {
                mergedList.Add(item);
            }

            if (hA.endManhole != null)
            {
                foreach (var item in hA.endManhole.PrintContainer.SortedListToPrint)
                {
                    mergedList.Add(item);
                }
            }

            if (mergedList.Count > 0)
            {
                printBlock(tlm, mergedList.Count, hA.ToString(), mergedList.ToList());
            }
        }

        private void testObjektPrint(Root.Reports.TableLayoutManager tlm, weldelinObjekt kO)
        {
            // Objects without any quantity produce no block, not even a header.
            if (kO.PrintContainer.hasAnyQuantity)
            {
                printBlock(tlm, kO.PrintContainer.TotalPrintRowsCount, kO.ToString(), kO.PrintContainer.SortedListToPrint.ToList());
            }
        }

        /// <summary>
        /// The space check happens before the header row is written, so a block that does not fit
        /// starts after the padding rows.
        /// </summary>
        private void printBlock(Root.Reports.TableLayoutManager tlm, int newRowsCounter, string header, List<iPrintContainer> listToPrint)
        {

            if (!isSpace(newRowsCounter))
            {
                fillRestPage(tlm);
            }
            tlm.NewRow();
            tlm.Add(1, new Root.Reports.RepString(fp, header));
            rowCounter++;

            foreach (var item in listToPrint)
            {
                iPrintContainer pRow = item;

                CreateSingleQuatityRow(tlm, fp, pRow);
            }

            createSpaceRow(tlm);
        }

        /// <summary>
        /// Adds blank rows until rowCounter reaches maxRows, then restarts the count at 0. If the
        /// counter is already at or past maxRows, no rows are added and only the reset happens.
        /// </summary>
        private void fillRestPage(Root.Reports.TableLayoutManager tlm)
        {
            while (rowCounter < maxRows)
            {
                createSpaceRow(tlm);
            }

            rowCounter = 0;
        }

        private void createSpaceRow(Root.Reports.TableLayoutManager tlm)
        {
            tlm.NewRow();
            // A cell holding a single space in column 0 makes the separator row.
            tlm.Add(0, new Root.Reports.RepString(fp, " "));
            rowCounter++;
        }

        /// <summary>
        /// If reading the template returns an error, the message is shown and nothing is laid out.
        /// </summary>
        protected override void Create()
        {

            fd = new Root.Reports.FontDef(this, "Albany AMT");
            fp = new Root.Reports.FontPropMM(fd, 1.9);
            Root.Reports.FontProp fPTableHeader = new Root.Reports.FontPropMM(fd, 1.7);
            Root.Reports.FontProp fpHeader = new Root.Reports.FontPropMM(fd, 1.9);
            fpHeader.bBold = true;
            string strInfo = "";

            if (RalleVia.garvotor_TemplateReadStatus.error == (RalleVia.pdfTools._Instance.readTemplateFromFile(this, fd, RalleVia.garvotor_templateType.KKR, out firstRowY, out lastRowY, out strInfo, out tparam)))
            {
                System.Windows.Forms.DialogResult rc = MessageBox.Show(strInfo);
                return;
            }

            rPosLeft = tparam.leftSpace;

            using (TableLayoutManager tlm = new TableLayoutManager(fpHeader))
            {
                // Example: firstRowY 40, lastRowY 270 gives containers 230 mm high.
                tlm.rContainerHeightMM = lastRowY - firstRowY;
                tlm.headerCellDef.rAlignV = 0.5;

                tlm.cellDef.pp_LineBottom = new Root.Reports.PenProp(this, 0.05, System.Drawing.Color.LightGray);
                // Each time the layout manager needs a new container, this handler creates a page
                // and places the container on it.
                tlm.eNewContainer += Tlm_NewContainer; // neuen EventHandler für das Tablelayout hinzufügen

                tlm.headerCellDef.rAlignV = 0.5;
                tlm.headerCellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignV = 0.5;


                Root.Reports.TableLayoutManager.Column colOZ = new Root.Reports.TableLayoutManager.ColumnMM(tlm, "OZ", tparam.colOzWidth);
                Root.Reports.TableLayoutManager.Column colBez = new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Position", tparam.colPositionWidth);
                Root.Reports.TableLayoutManager.Column colFormula = new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Formel", tparam.colFormulaWidth);
                Root.Reports.TableLayoutManager.Column colResult = new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Ergebnis", tparam.colResultWidth);
                Root.Reports.TableLayoutManager.Column colUnit = new Root.Reports.TableLayoutManager.ColumnMM(tlm, "Einheit", tparam.colUnitWidth);

                // Text columns align left (0.0); the result column aligns right (1.0).
                colOZ._cellDef.rAlignH = 0.0;
                colBez._cellDef.rAlignH = 0.0; // Ausrichtung der Spalte
                colFormula._cellDef.rAlignH = 0.0;
                colResult._cellDef.rAlignH = 1.0;
                colUnit._cellDef.rAlignH = 0.0;

                // Totals are cleared before rows are printed, because CreateSingleQuatityRow adds
                // to them during this pass.
                globalPrintContainer.Clear();

                switch (listType)
                {
                    // This is the only list type handled; with any other value the switch prints
                    // nothing and only the totals block follows.
                    case 1:
                        foreach (var item in clsNavigationToolPipe.FilterListPipe)
                        {
                            testObjektPrint(tlm, item);

                            // A manhole is printed only under the pipe stored as its quantity
                            // link, so a manhole shared by several pipes appears once. A missing
                            // link is logged as an error and the manhole is skipped.
                            if (item.Manhole1.QuantityCalculatedAtPipeLink != null)
                            {
                                if (item.Manhole1.QuantityCalculatedAtPipeLink.Equals(item))
                                {
                                    testObjektPrint(tlm, item.Manhole1);
                                }
                            }
                            else
                            {
                                solvino.GARVOTOR_errorList._Instance.addError("Schacht: " + item.Manhole1 + " hat keine Hoheit");
                            }

                            if (item.Manhole2.QuantityCalculatedAtPipeLink != null)
                            {
                                if (item.Manhole2.QuantityCalculatedAtPipeLink.Equals(item))
                                {
                                    testObjektPrint(tlm, item.Manhole2);
                                }
                            }
                            else
                            {
                                solvino.GARVOTOR_errorList._Instance.addError("Schacht: " + item.Manhole2 + " hat keine Hoheit");
                            }
                        }

                        foreach (var item in clsNavigationToolPipe.FilterListConn)
                        {
                            testObjektPrintConn(tlm, item);
                        }

                        break;
                }

                // Prints the totals collected from all non-help rows as a final block.
                printBlock(tlm, globalPrintContainer.totalPrintRowsCount, "abrechnungsListe", globalPrintContainer.ListToPrint.ToList());

                // Runs after layout, so iPageCount holds the full page count for the "n / total"
                // footer.
                foreach (Root.Reports.Page page in enum_Page)
                {
                    // The footer sits 1.5 mm below the table area's bottom edge.
                    double rY = lastRowY + 1.5;

                    page.AddLT_MM(rPosLeft, rY, new Root.Reports.RepString(fp, datum + "  Bearbeitet: " + System.DateTime.Now.ToShortTimeString())) ;

                    page.AddRT_MM(rPosRight, rY, new Root.Reports.RepString(fp, page.iPageNo.ToString() + " / " + this.iPageCount.ToString()));
                }
                return;
            }
        }

        public void Tlm_NewContainer(object oSender, Root.Reports.TlmBase.NewContainerEventArgs ea)
        {
            Root.Reports.Page page = new Page(this);

            // Draws the page template on the current page, with its page number, date and header
            // text.
            RalleVia.pdfTools._Instance._A4Page.printTemplate(page_Cur, page_Cur.iPageNo, datum, "zur Rechnung Nr ...", header);

            ea.container.rHeightMM = lastRowY - firstRowY;
            // The y offset is lastRowY minus the height, which equals firstRowY, so the container
            // starts at the top of the table area.
            page_Cur.AddMM(rPosLeft, (lastRowY - ea.container.rHeightMM), ea.container);//Erster Wert(rPosLeft) legt Abstand zum linken Rand fest, zweiter den Abstand nach oben
            return;

        }
    }
}
