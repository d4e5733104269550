/*
 * Prints, station by station, the height points of each horizon with their Y and Z values on
 * template-based pages. Create loads the page template, whose result also gives the first and last
 * usable row positions, then opens the first page and walks every station. For each station,
 * horizons are printed in the order of horizonList, matched by _HorizonKZ. The shared cursor rY
 * moves down with each line; newPage resets it and redraws the column headings, and testPageBreak
 * calls newPage when the next line would pass lastRowY.
 */
using RalleVia;
using Root.Reports;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TallaZo
{
    class printPointList : Root.Reports.Report
    {
        /*interne Datenelemente */
        private String datum;
        private List<stationGeomResults> geometryResults = new List<stationGeomResults>();
        private List<GARVOTOR_Horizon> horizonList = new List<GARVOTOR_Horizon>();

        /*interne Datenelemente */
        private int pageCounter;
        private Page page;
        private FontDef fd;
        private FontProp fp, fp_Title;
        private double rY, firstRowY, lastRowY;
        private double rX = 27, rXTab = 120,rXTab1=150;

        /// <summary>
        /// The given lists replace the empty ones created by the field initializers.
        /// </summary>
        public printPointList(List<stationGeomResults> stationList, List<GARVOTOR_Horizon> HorizonList, string datum)
        {
            this.geometryResults = stationList;
            this.datum = datum;
            this.horizonList = HorizonList;
        }

        protected override void Create()
        {
            this.fd = new FontDef(this, FontDef.StandardFont.Helvetica);
            this.fp = new FontPropMM(this.fd, 1.9);
            this.fp_Title = new FontPropMM(this.fd, 2.5);
            this.fp_Title.bBold = true;
            string errMsg = "";
            // A result of 2 shows the error text and stops, so no page is created.
            if ((int)pdfTools._Instance.readTemplateFromFile(this, this.fd, garvotor_templateType.LaengsschnittPflaster, out this.firstRowY, out this.lastRowY, out errMsg) == 2)
            {
                DialogResult dialogResult = MessageBox.Show(errMsg);
                return;
            }
            // Leaves one and a half title line feeds below the template's first row before the
            // first page is opened.
            this.firstRowY += this.fp_Title.rLineFeedMM * 1.5;
            this.newPage();

            foreach (stationGeomResults sta in geometryResults)
            {
                page.AddMM(rX, rY, new RepString(fp_Title, "Station : " + sta.station));
                rY += fp_Title.rLineFeedMM;
                // The outer loop fixes the horizon order, so a station horizon whose key is not in
                // horizonList is not printed, and a key occurring twice in horizonList prints it
                // twice.
                foreach(GARVOTOR_Horizon item in horizonList)
                {
                    foreach(GARVOTOR_Horizon horizonSta in sta.horiznList)
                    {
                        if (horizonSta._HorizonKZ == item._HorizonKZ)
                        {
                            printHorizon(horizonSta);
                        }
                    }
                }

            }
        }

        private void printHorizon(GARVOTOR_Horizon h)
        {
            page.AddMM(rX, rY, new RepString(this.fp_Title, "Horizont K" + h.ToString()));
            rY += fp_Title.rLineFeedMM;
            foreach (GARVOTOR_HorizonPoint item in h._ListOfHorizonPointsSortet)
            {
                page.AddMM(rX, rY, new RepString(fp, item.name));
                page.AddRightMM(rXTab, rY, new RepString(fp, String.Format("{0:F3}", item.y)));
                page.AddRightMM(rXTab1, rY, new RepString(fp, String.Format("{0:F3}", item.z)));
                rY += fp.rLineFeedMM;
                // Checks room for one more normal line; for example, if rY plus one line feed
                // exceeds lastRowY, the next point starts on a new page below fresh headings.
                testPageBreak(1, 0);
            }

        }

        private void newPage()
        {
            this.page = new Page(this);
            ++this.pageCounter;
            pdfTools._Instance._A4Page.printTemplate(this.page, this.pageCounter, this.datum, "Höhenpunkte mit Horizont");
                       
            rY = firstRowY;
            page.AddMM(rX, rY, new RepString(this.fp_Title, "Punktname"));
            // Headings start 10 mm left of the right-aligned value columns so they sit above the
            // numbers.
            page.AddMM((rXTab - 10), rY, new RepString(this.fp_Title, "HzP-Y[m]"));
            page.AddMM((rXTab1 - 10), rY, new RepString(this.fp_Title, "HzP-Z[m]"));
            // Leaves one and a half title line feeds below the headings before the first data
            // line.
            rY += this.fp_Title.rLineFeedMM * 1.5;
        }

        private void testPageBreak(int normalRows, int headerRows)
        {
            double neededHeight = (double)normalRows * this.fp.rLineFeedMM + (double)headerRows * this.fp_Title.rLineFeedMM;
            if (this.rY + neededHeight <= this.lastRowY)
                return;
            this.newPage();
        }
    }
}
