/*
 * Builds a PDF material list in two sections: one row per component counter (OZ, name, count),
 * then, when pipes exist, one row per sorted pipe (branch, supply name, calculation length).
 * newPage prints the shared template plus a column header picked by typ, and each row first checks
 * testPageBreak against lastRowY. The typ field decides which header newPage draws, so it is set
 * before each section starts.
 */
using talneRa;
using Root.Reports;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace brisaVia {
    internal class printPartList : Root.Reports.Report {
        string datum;
        List<InstallationPartCounter> locListBT;
        int pageCounter = 0;
        Root.Reports.Page page;
        Root.Reports.FontDef fd;
        Root.Reports.FontProp fp;
        Root.Reports.FontProp fp_Title;

        double firstRowY, lastRowY;
        List<SupplyPipe> sortList;

        /// <summary>
        /// Per-OZ totals filled by addSum; addSum keeps the first unit and short text for a key and
        /// only adds to the value afterwards.
        /// </summary>
        Dictionary<string, sumPrintPos> mengenSumme = new Dictionary<string, sumPrintPos>();

        string typ = "";

        double rX = 27;
        double rXTab = 50;
        double rXTab1 = 135;
        double rXTab2 = 170;

        double rY = 50;

        string locFilter = "";

        public printPartList(List<SupplyPipe> pipeList, List<InstallationPartCounter> tempListBT, string datum, string filter) {
            locListBT = tempListBT;
            this.datum = datum;
            sortList = pipeList;
            locFilter = filter;

            
        }

        private void addSum(string ozText, string unit, string shorttext, double val) {
            if (mengenSumme.ContainsKey(ozText)) {
                mengenSumme[ozText].val = mengenSumme[ozText].val + val;
            } else {
                sumPrintPos neu = new sumPrintPos();
                neu.oz = ozText;
                neu.shortText = shorttext;
                neu.unit = unit;
                neu.val = val;
                mengenSumme.Add(ozText, neu);
            }
        }

        protected override void Create() {
            fd = new Root.Reports.FontDef(this, Root.Reports.FontDef.StandardFont.Helvetica);
            fp = new Root.Reports.FontPropMM(fd, 1.9);
            fp_Title = new Root.Reports.FontPropMM(fd, 2.5);
            fp_Title.bBold = true;

            string strUserInfo = "";
            // If the template read returns 2, its message is shown and no pages are produced.
            if(2 == (int)RalleVia.pdfTools._Instance.readTemplateFromFile(this, fd, RalleVia.garvotor_templateType.Langform, out firstRowY, out lastRowY, out strUserInfo))
            {
                MessageBox.Show(strUserInfo);
                return;
            }

            // Leaves one and a half title lines below the template header before the first row.
            firstRowY += fp_Title.rLineFeedMM * 1.5;

            // The component section and its first page appear only when counters were supplied.
            if (locListBT.Count > 0) {
                typ = "BAUTEILLISTE";
                newPage(typ);
                foreach(InstallationPartCounter entry in locListBT) {
                    // Reserves one normal row, while rows advance by the larger title line feed.
                    if (testPageBreak(1, 0)) { newPage(typ);  };
                    // An exception while writing a row skips that row without moving rY.
                    try {

                        page.AddMM(rX, rY, new Root.Reports.RepString(fp, entry.oz));
                        page.AddMM(rXTab, rY, new Root.Reports.RepString(fp, entry.bauteilname));
                        page.AddMM(rXTab2, rY, new Root.Reports.RepString(fp, string.Format("Anzahl:  {0}", entry.summe)));
                        rY += fp_Title.rLineFeedMM;
                    } catch { }
                }
            }

            typ = "ROHRLEITUNG";

            // The pipe section depends on the global pipe collection, but lists the pipes passed
            // to the constructor.
            if (SupplyPipes._Instance.HasPipes())
            {
                sortList.Sort();
                if (sortList.Count == 0) { return; }
                // Only the first page shows the branch of the first sorted pipe; later breaks call
                // newPage without a branch.
                newPage(typ, sortList[0].Branch);

                foreach (SupplyPipe entry in sortList) {
                    if (testPageBreak(1, 0)) { newPage(typ); }
                    try {
                        page.AddMM(rX, rY, new Root.Reports.RepString(fp, entry.Branch));
                        page.AddMM(rXTab, rY, new Root.Reports.RepString(fp, "Sparte: " + entry.SupplyName));
                        page.AddMM(rXTab2, rY, new Root.Reports.RepString(fp, formatTool.formatedStr(entry.calculationLength, 3)));

                        rY += fp_Title.rLineFeedMM;
                    } catch { }
                }
            }



        }




        /// <summary>
        /// Resets rY to firstRowY after printing the template, then adds the filter line when set
        /// and the column headers for the section named by typ; any other typ gets no header.
        /// </summary>
        private void newPage(string typ, string sparte = "") {
            page = new Root.Reports.Page(this);
            pageCounter++;
            RalleVia.pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, "Rohrleitungsmaterialliste");
            rY = firstRowY;

            if (locFilter.Length > 0) {
                page.AddMM(rX, rY, new Root.Reports.RepString(fp_Title, "Filter: " + locFilter));
                rY += fp_Title.rLineFeedMM;
            }

            if (typ == "BAUTEILLISTE") {
                page.AddMM(rX, rY, new Root.Reports.RepString(fp_Title, "Bauwerke VL / DÜ / MÜ: "));
                page.AddMM(rXTab, rY, new Root.Reports.RepString(fp_Title, "Benennung: "));
                page.AddMM(rXTab2, rY, new Root.Reports.RepString(fp_Title, "Anzahl: "));
                rY += fp_Title.rLineFeedMM * 1.5;
            } else if (typ == "ROHRLEITUNG") {
                page.AddMM(rX, rY, new Root.Reports.RepString(fp_Title, "Sparte: " + sparte + ":"));
                page.AddMM(rXTab1, rY, new Root.Reports.RepString(fp_Title, "feste Länge: "));
                page.AddMM(rXTab2, rY, new Root.Reports.RepString(fp_Title, "Faktorberechnete Länge: "));
                rY += fp_Title.rLineFeedMM;
            }

        }

        private bool testPageBreak(int normalRows, int headerRows) {
            double outTestRingZone = (normalRows * fp.rLineFeedMM) + (headerRows * fp_Title.rLineFeedMM);
            if ((rY + outTestRingZone) > lastRowY) {
                return true;
            }
            return false;
        }
    }
}
