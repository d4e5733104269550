/*
 * Builds a PDF quantity report from the global quantity collection. Groups are sorted, and each
 * group with a pipe gets a title, then its quantities are printed under position headers, each
 * with its name or comment, formula and result. Results are summed per position in
 * currentGroup_MengenSumme. When the position changes or a group ends, printSum prints that
 * subtotal and moves it into mengenSumme, which feeds the closing summary. rY is the vertical
 * cursor in millimetres, and blocks first check testPageBreak against lastRowY, starting a new
 * page when they would not fit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace brisaVia
{
    internal class printMeasurementList : Root.Reports.Report
    {
        /// <summary>
        /// Grand totals per position OZ over the whole report, filled only from printed subtotals
        /// and listed by printSum() at the end.
        /// </summary>
        Dictionary<string, sumPrintPos> mengenSumme = new Dictionary<string, sumPrintPos>();
        /// <summary>
        /// Running total for the position currently being printed; it is replaced with an empty
        /// dictionary after every printSum(string) call.
        /// </summary>
        Dictionary<string, sumPrintPos> currentGroup_MengenSumme = new Dictionary<string, sumPrintPos>();

        string datum;
        int pageCounter = 0;
        Root.Reports.Page page;
        Root.Reports.FontDef fd;
        Root.Reports.FontProp fp;
        Root.Reports.FontProp fp_Title;
        Root.Reports.FontProp fp_SubTitle;
        Root.Reports.PenProp pen;

        /// <summary>
        /// Usable vertical band of a page in millimetres, read from the template; newPage restarts
        /// rY at firstRowY, and page-break tests compare against lastRowY.
        /// </summary>
        double firstRowY, lastRowY;

        /// <summary>
        /// Column x positions in millimetres: labels at rX, formulas at rXTab1, results at rXTab2;
        /// Create may move rXTab1 left.
        /// </summary>
        double rX = 27;
        double rXTab1 = 135;
        double rXTab2 = 170;

        double rY = 50;

        string locFilter = "";

        public printMeasurementList(string datum, string filter)
        {
            this.datum = datum;
            locFilter = filter;
        }

        private void addSum(string ozText, string unit, string shorttext, double val)
        {
            addSum(mengenSumme, ozText, unit, shorttext, val);
        }

        /// <summary>
        /// Adds val to the entry for ozText, or creates one; unit and short text are taken only
        /// from the first call for a key, so later calls change only the value.
        /// </summary>
        private void addSum(Dictionary<string, sumPrintPos> mengenSumme, string ozText, string unit, string shorttext, double val)
        {
            if (mengenSumme.ContainsKey(ozText))
            {
                mengenSumme[ozText].val = mengenSumme[ozText].val + val;
            }
            else
            {
                sumPrintPos neu = new sumPrintPos();
                neu.oz = ozText;
                neu.shortText = shorttext;
                neu.unit = unit;
                neu.val = val;
                mengenSumme.Add(ozText, neu);
            }
        }

        protected override void Create()
        {
            pen = new Root.Reports.PenProp(this, 1);
            fd = new Root.Reports.FontDef(this, Root.Reports.FontDef.StandardFont.Helvetica);
            fp = new Root.Reports.FontPropMM(fd, 1.9);
            fp_Title = new Root.Reports.FontPropMM(fd, 2.5);
            fp_Title.bBold = true;
            fp_SubTitle = new Root.Reports.FontPropMM(fd, 1.9);
            fp_SubTitle.bBold = true;

            string strUserInfo = "";
            // If the template read returns 2, the message it supplied is shown and no pages are
            // produced.
            if (2 == (int)RalleVia.pdfTools._Instance.readTemplateFromFile(this, fd, RalleVia.garvotor_templateType.Langform, out firstRowY, out lastRowY, out strUserInfo))
            {
                var result = System.Windows.Forms.MessageBox.Show(strUserInfo);
                return;
            }


            // Leaves one and a half title lines below the template header before the first row.
            firstRowY += fp_Title.rLineFeedMM * 1.5;

            // Widens the formula column when the longest formula does not fit between the two
            // tabs, e.g. a 50 mm formula exceeds the 35 mm gap, so rXTab1 becomes 170 - 50 = 120.
            double calcLineWidth = fp.rWidthMM(SupplyPipes._Instance.mengenCollection.maxLengthFormula);
            if (calcLineWidth > rXTab2 - rXTab1)
            {
                rXTab1 = rXTab2 - Math.Round(calcLineWidth, 0, MidpointRounding.AwayFromZero);
            }

            string branch = "";
            string strPos = "";
            string strPos_Old = "";

            int neededRows = 2; //für Preisposition + ShortText
            int neededRows_corrective = 0;

           

            var tempQGList = SupplyPipes._Instance.mengenCollection.mengenDict.Values.ToList();
            tempQGList.Sort();
            // An empty collection gives only a message box and no pages.
            if (tempQGList.Count < 1)
            {
                var dialogresult = garvotorMessageBox.ShowMessage("das Kubatur-Datum enthält keine Positionen - Funktion wird beendet!", "Ausdruck Kubatur", null);
                return;
            }
            foreach (SupplyQuantityGroup qG in tempQGList)
            {
                SupplyPipe sp = qG.myPipe;
                if (sp != null)
                {
                    // An empty group is skipped; if it is the only group, Create returns without
                    // any page, so the closing summary is not printed.
                    if (!hasPrintData(qG))
                    {
                        if (tempQGList.Count == 1)
                        {
                            return;
                        }
                        continue;
                    }

                    // A new branch, or the very first printed group, always starts a fresh page
                    // with the branch header.
                    if (sp.Branch != branch || page == null)
                    {
                        newPage(sp.Branch);
                    }
                    else
                    {
                        // On the same branch a blank title line separates groups, unless two title
                        // lines no longer fit, in which case a new page already gives the
                        // separation.
                        if (!isNewPageForBlock(0, 2))
                        {
                            rY += fp_Title.rLineFeedMM;
                        }
                    }



                    page.AddMM(rX, rY, new Root.Reports.RepString(fp_Title, sp.GetQuantityName()));
                    rY += fp_Title.rLineFeedMM;
                    strPos = "";



                    for (int i = 0; i < qG.quantityList.Count; i++)
                    {


                        var quantity = qG.quantityList[i];
                        neededRows = quantity.getTotalPrintRows();
                        // A position header is printed only when the OZ differs from the previous
                        // quantity in this group, so consecutive quantities of one position share
                        // a header.
                        if (quantity.position.oz != strPos)
                        {
                            if (quantity != qG.quantityList.First())
                            {
                                rY += fp_Title.rLineFeedMM;
                            }




                            // Prints the subtotal of the previous position; on the first quantity
                            // strPos is empty, so nothing prints, but the group totals are still
                            // reset.
                            printSum(strPos);

                            strPos = quantity.position.oz;

                            string oz = "Mengenposition OZ " + quantity.position.oz;
                            if (quantity.position.ShortText != string.Empty)
                            {
                                oz += " - " + quantity.position.ShortText;
                            }
                            if (quantity.position.unit != string.Empty)
                            {
                                oz += " (" + quantity.position.unit + ")";
                            }

                            // Two extra rows are reserved when this is the last quantity of its
                            // position (next OZ differs or there is no next), because the subtotal
                            // follows right after it.
                            neededRows_corrective = 0;
                            SupplyQuantity nextQuantity = null;
                            if (nextQuantity == null)
                            {
                                if ((i + 1) < qG.quantityList.Count)
                                {
                                    nextQuantity = qG.quantityList[i + 1];
                                }
                            }

                            if (nextQuantity != null)
                            {
                                if (nextQuantity.position.oz != quantity.position.oz)
                                {
                                    neededRows_corrective = 2;
                                }
                            }
                            else
                            {
                                neededRows_corrective = 2;
                            }
                            // Keeps the header together with the first quantity (and its subtotal
                            // when that is all) by breaking the page if they would not fit.
                            isNewPageForBlock(neededRows + neededRows_corrective, 1);

                            page.AddMM(rX, rY, new Root.Reports.RepString(fp_Title, oz));
                            rY += fp_Title.rLineFeedMM;
                        }

                        // Breaks the page if this quantity's own rows no longer fit.
                        isNewPageForBlock(neededRows, 0);
                        printD11AndAddResult(quantity);
                        rY += fp.rLineFeedMM * 0.5;



                        strPos_Old = quantity.position.oz;
                    }

                    // Remembered so the next group only starts a new page when its branch differs.
                    branch = sp.Branch;
                }

                // The last position of a group has not been summed by the change check above, so
                // its subtotal is printed here.
                rY += fp_Title.rLineFeedMM;
                printSum(strPos_Old);

            }

            // No page exists when no group had a pipe, so the summary is skipped.
            if (page == null)
            {
                return;
            }
            rY += fp.rLineFeedMM;
            printSum();



        }

        public bool hasPrintData(SupplyQuantityGroup qG)
        {
            if (qG.quantityList.Count > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// True when the entry before currentIndex is flagged H; index 0 has no predecessor and
        /// gives false.
        /// </summary>
        private bool hasHilfswert(List<da11SupplyBase> quantityList, int currentIndex)
        {
            if ((currentIndex - 1) >= 0)
            {
                if (quantityList[currentIndex - 1].flag == callator.Datenart11.Kennzeichen.H)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Prints one quantity: optional name and comment lines, pit dimensions, then formula and
        /// result on the same row; a nonzero weight adds a weighted row. The value added to the
        /// position subtotal is the weighted result when a weight exists, else the plain one.
        /// </summary>
        private void printD11AndAddResult(SupplyQuantity quantity)
        {

            bool isWeight = false;

            string kommentar = quantity.GetCommentText(false);

            // Benennung
            if (!quantity.isPitQuantity)
            {
                // Pit and pipe quantities print no name, which is why the comment below only
                // starts a new line when a name was printed.
                if (!quantity.isPipe)
                {
                    page.AddMM(rX, rY, new Root.Reports.RepString(fp, quantity.ObjectName));
                }
            }

            #region Kommentar
            // Inhalt Kommentar 
            if (kommentar != string.Empty)
            {
                if (!quantity.isPitQuantity && !quantity.isPipe) //wenn schon Benennung gedruckt wurde, dann neue Zeile
                {
                    rY += fp.rLineFeedMM;
                }
                page.AddMM(rX, rY, new Root.Reports.RepString(fp, kommentar));
            }
            #endregion
            #region Inhalt Schacht

            // Pit quantities get a description line with width and thickness, leaving out any
            // dimension that is zero; e.g. width set and thickness 0 gives "description:B …m".
            if (quantity.isPitQuantity)
            {
                string breite = "", tiefe = "";
                breite = quantity.Width == 0.0 ? "" : fennoNor.garvotorFormat.format(quantity.Width, callator.exportD11._Instance.intD11Precision);
                tiefe = quantity.Thickness == 0.0 ? "" : fennoNor.garvotorFormat.format(quantity.Thickness, callator.exportD11._Instance.intD11Precision);

                kommentar = quantity.description + ":";

                List<string> params1 = new List<string>();
                if (!String.IsNullOrEmpty(breite))
                {
                    params1.Add("B " + breite + "m");
                }
                if (!String.IsNullOrEmpty(tiefe))
                {
                    params1.Add("T " + tiefe + "m");
                }

                kommentar += String.Join(", ", params1);

                // With a weight, the plain result is shown in parentheses as an intermediate
                // value, since the weighted row below carries the counted result.
                if (quantity.Weight != 0.0)
                {
                    kommentar += " (Anz. / Gew.)";
                    isWeight = true;
                }

                rY += fp.rLineFeedMM;
                page.AddMM(rX, rY, new Root.Reports.RepString(fp, kommentar));



            }
            #endregion

            // Formula and result share the row of the last text line printed, so rY only advances
            // after the result.
            string strFormel = quantity.GetFormula(false);
            page.AddMM(rXTab1, rY, new Root.Reports.RepString(fp, strFormel));

            //# Inhalt Teilmenge
            double result = quantity.GetResult(false);
            printResult(result, isWeight, quantity.position.unit);
            rY += fp.rLineFeedMM;

            // Weighted row: the formula and result computed with true replace result, so the
            // subtotal below uses the weighted figure.
            if(quantity.Weight != 0)
            {
                var tempWeight = fennoNor.garvotorFormat.format(quantity.Weight, callator.exportD11._Instance.intD11Precision);
                kommentar = $"(Anz. x L) x Gew. {tempWeight}";
                page.AddMM(rX, rY, new Root.Reports.RepString(fp, kommentar));

                strFormel = quantity.GetFormula(true);
                page.AddMM(rXTab1, rY, new Root.Reports.RepString(fp, strFormel));

                result = quantity.GetResult(true);
                printResult(result, false, quantity.position.unit);
                rY += fp.rLineFeedMM;
            }


            addSum(currentGroup_MengenSumme, quantity.position.oz, quantity.position.unit, quantity.position.ShortText, result);

        }

        /// <summary>
        /// Writes the formatted result and unit in the result column; when isHilfswert is set the
        /// number is parenthesized and unit "St" becomes "St (im Bund)", e.g. "(x ) St (im Bund)".
        /// </summary>
        private void printResult(double result, bool isHilfswert, string unit)
        {
            string arg2 = fennoNor.garvotorFormat.format(result, callator.exportD11._Instance.intD11Precision);
            if (isHilfswert)
            {
                arg2 = $"({arg2} )";
                if (unit == "St")
                {
                    unit = "St (im Bund)";
                }
            }
            arg2 += $" {unit}";
            page.AddMM(rXTab2, rY, new Root.Reports.RepString(fp_SubTitle, arg2));
        }

        /// <summary>
        /// Prints the subtotal for posOZ only if values were collected for it, then adds it to the
        /// grand totals; the group dictionary is reset in every case, so each position starts from
        /// zero.
        /// </summary>
        private void printSum(string posOZ)
        {
            if (currentGroup_MengenSumme.ContainsKey(posOZ))
            {
                bool newPage = isNewPageForBlock(2, 0);
                // Separator rule 170 mm wide, drawn just above the subtotal text.
                page.AddLT_MM(rX, rY - 2.7, new Root.Reports.RepLineMM(pen, 170, 0));
                page.AddMM(rX, rY, new Root.Reports.RepString(fp_SubTitle, "Teilsumme OZ " + currentGroup_MengenSumme[posOZ].oz + " (" + currentGroup_MengenSumme[posOZ].unit + ")"));
                page.AddMM(rXTab2, rY, new Root.Reports.RepString(fp_SubTitle, fennoNor.garvotorFormat.format(currentGroup_MengenSumme[posOZ].val, callator.exportD11._Instance.intD11Precision) + " " + currentGroup_MengenSumme[posOZ].unit));

                // Leaves a subtitle plus a title line of space after the subtotal.
                rY += fp_SubTitle.rLineFeedMM + fp_Title.rLineFeedMM;
                addSum(currentGroup_MengenSumme[posOZ].oz, currentGroup_MengenSumme[posOZ].unit, currentGroup_MengenSumme[posOZ].shortText, currentGroup_MengenSumme[posOZ].val);

            }
            currentGroup_MengenSumme = new Dictionary<string, sumPrintPos>();
        }

        /// <summary>
        /// Closing summary: one row per OZ in mengenSumme, sorted by OZ, with short text cut to 90
        /// characters and the total in the result column.
        /// </summary>
        private void printSum()
        {
            // Reserves the title plus about one and a half rows per entry, e.g. 5 entries give
            // (int)7.5 = 7 rows; each row is checked again below.
            bool newPage = isNewPageForBlock((int)(mengenSumme.Count * 1.5), 2);
            page.AddMM(rX, rY, new Root.Reports.RepString(fp_Title, "Zusammenfassung Mengen"));
            rY += (fp_Title.rLineFeedMM * 1.5);

            string strText = "", strTitle = "", strUnit = "m";
            int maxLen = 90;
            double localLineFeed = (fp.rLineFeedMM * 1.5);
            sumPrintPos currentSumRow = null;

            foreach (string strOZ in mengenSumme.Keys.OrderBy(s => s))
            {
                isNewPageForLine(localLineFeed);

                strTitle = strOZ;
                currentSumRow = mengenSumme[strOZ];
                strTitle = strOZ;
                strText = currentSumRow.shortText;
                if (strText.Length > maxLen)
                {
                    strText = strText.Substring(0, maxLen);
                }

                strTitle += " " + strText;
                strUnit = currentSumRow.unit;

                page.AddMM(rX, rY, new Root.Reports.RepString(fp, strTitle));
                page.AddMM(rXTab2, rY, new Root.Reports.RepString(fp_SubTitle, fennoNor.garvotorFormat.format(currentSumRow.val, callator.exportD11._Instance.intD11Precision) + " " + strUnit));
                rY += localLineFeed;
            }
        }

        /// <summary>
        /// Starts a page with the template, page number, date and title, resets rY to firstRowY,
        /// then adds the filter line and branch line when they are not empty; page breaks inside a
        /// branch call it without a branch.
        /// </summary>
        private void newPage(string sparte = "")
        {
            page = new Root.Reports.Page(this);
            pageCounter++;
            RalleVia.pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, "Ergebnisliste der VL/DÜ/MÜ");
            rY = firstRowY;

            if (locFilter.Length > 0)
            {
                page.AddMM(rX, rY, new Root.Reports.RepString(fp_Title, "Filter: " + locFilter));
                rY += fp_Title.rLineFeedMM;
            }
            if (sparte != "")
            {
                page.AddMM(rX, rY, new Root.Reports.RepString(fp_Title, "Sparte: " + sparte + ":"));
                rY += fp_Title.rLineFeedMM;
            }
        }

        private bool isNewPageForBlock(int normalRows, int headerRows)
        {
            if (testPageBreak(normalRows, headerRows))
            {
                newPage();
                return true;
            }
            return false;
        }

        private void isNewPageForLine(double localLineFeed)
        {
            if ((rY + localLineFeed) > lastRowY) { newPage(); };
        }

        /// <summary>
        /// True when the given rows would pass lastRowY, e.g. rY 270, two normal rows of 3 mm and
        /// one title row of 4 mm give 280, which still fits a lastRowY of 280.
        /// </summary>
        private bool testPageBreak(int normalRows, int headerRows)
        {
            double outTestRingZone = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM;
            if ((rY + outTestRingZone) > lastRowY)
            {
                return true;
            }
            return false;
        }
    }
}
