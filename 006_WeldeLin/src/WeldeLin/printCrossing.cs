/*
 * Lays out a PDF report of the crossings in the navigation tool's filtered pipe list. For each
 * pipe that has crossings, it writes a numbered heading, two lines per crossing with name, station
 * and diameter, and a per-pipe count, then ends with a grand total. Create drives everything: it
 * loads the page template to get the usable vertical band, then writes rows at the cursor rY.
 * Before each block, testPageBreak compares the height needed with lastRowY and calls newPage.
 * newPage adds a templated page, increments pageCounter and resets rY to firstRowY.
 */
using System;
using RalleVia;
using Root.Reports;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLin
{
    internal class printCrossing : Report
    {
        string datum;
        /// <summary>
        /// Zero means no page exists yet, and the count is also the page number handed to the
        /// template.
        /// </summary>
        int pageCounter;
        private Page page;
        private FontDef fd;
        private FontProp fp,fpM,fp_Title;
        private BrushProp brush;
        private PenProp pen;
        /// <summary>
        /// Horizontal column positions in millimetres. rY is the vertical write cursor, and its
        /// initial value is replaced by firstRowY before anything is drawn.
        /// </summary>
        double firstRowY,lastRowY, rX = 27, rXTab = 60, rXTab1 = 105,rXTab2 = 160, rY = 50;

        public printCrossing(string datum)
        {
            this.datum = datum;
        }
        protected override void Create()
        {
            fd = new FontDef(this, FontDef.StandardFont.Arial);
            fp = new FontPropMM(fd, 1.9);
            fpM = new FontPropMM(fd, 1.0);
            fp_Title = new FontPropMM(fd, 2.5);
            fp_Title.bBold = true;

            brush = new BrushProp(this, Color.Black);
            pen = new PenProp(this, 1);
            
            /*initialize the page*/
            string Text = "";
            // A result of 2 shows the text returned by the template reader and leaves the report
            // without pages.
            if (2 == (int)pdfTools._Instance.readTemplateFromFile(this, fd, garvotor_templateType.Buchung, out firstRowY, out lastRowY, out Text))
            {
                DialogResult dR = MessageBox.Show(Text);
                return;
            }
            // Shifts the body start down by one and a half title line feeds, and newPage resets rY
            // to this shifted value.
            firstRowY += fp_Title.rLineFeedMM * 1.5;
            int Sum = 0;
            int crossingCount = 0;
            int rowCounter = 0;

            foreach (GarvotorHaltung hal in clsNavigationToolPipe.FilterListPipe)
            {
                if(hal.ListeQuerungen.Count > 0)
                {
                    crossingCount = 0;
                    // Pages are created lazily, so the first page appears only when the first pipe
                    // with crossings is reached.
                    if (pageCounter == 0)
                        newPage();

                    // Reserves room for the whole group plus its heading, so a group that does not
                    // fit starts with its heading on a new page.
                    testPageBreak(hal.ListeQuerungen.Count, 1);

                    page.AddMM(rX, rY, new RepString(fp_Title, "Schachtnr.:" + hal.Nummer));
                    rY += fp_Title.rLineFeedMM;
                    rowCounter = 0;
                    foreach (GarvotorQuerung quer in hal.ListeQuerungen)
                    {
                        crossingCount++;
                        Sum++;
                        // Checks that the next crossing still fits before lastRowY, and starts a
                        // fresh page when it does not.
                        testPageBreak(1, 0); 
                        rowCounter++;

                        page.AddMM(rX, rY, new RepString(fp, "Bezeichnung"));
                        page.AddMM(rXTab, rY, new RepString(fp, quer.Bezeichnung));
                        rY += fp_Title.rLineFeedMM;
                        page.AddMM(rX, rY, new RepString(fp, "Station"));
                        page.AddMM(rXTab, rY, new RepString(fp, quer.Station.ToString()));
                        page.AddMM(rXTab1, rY, new RepString(fp, "Durchmesser"));
                        page.AddMM(rXTab2, rY, new RepString(fp, quer.Durchmesser.ToString()));
                        // Each crossing spans two lines, and the break check reserves three
                        // title-font line feeds for it.
                        rY += fp_Title.rLineFeedMM * 2;
                    }

                    // The per-pipe count line needs one heading line of space.
                    testPageBreak(0, 1);
                    page.AddMM(rX, rY, new RepString(fp, "Summe der Spühlbögen zu Schachtnr. " + hal.Nummer));
                    page.AddMM(rXTab, rY, new RepString(fp, crossingCount.ToString()));
                    rY += fp_Title.rLineFeedMM * 2;
                }
            }

            // Guarantees a page for the grand total even when no pipe has crossings, in which case
            // the total is 0.
            if (pageCounter == 0)
                newPage();

            testPageBreak(0, 1);

            page.AddMM(rX, rY, new RepString(fp_Title, "Gesamtsumme der Spühlbögen"));
            page.AddMM(rXTab1, rY, new RepString(fp_Title, Sum.ToString()));

        }

        /// <summary>
        /// Must run before any write, because page stays null until the first call.
        /// </summary>
        private void newPage()
        {
            page = new Page(this);
            pageCounter++;
            pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, "SpuelboegenListeDaten");

            rY = firstRowY;
        }

        private void testPageBreak(int normalRows, int headerRows )
        {
            // Estimates the height still needed in millimetres. Body rows take three title-font
            // line feeds each and headers one. For example, 3 rows at 3 x 3 mm plus 1 header at
            // 3 mm needs 30 mm.
            double rowsPerPage = normalRows * 3 * fp_Title.rLineFeedMM + headerRows * fp_Title.rLineFeedMM;
            // Only one new page is added per call, whatever height is needed.
            if (rY + rowsPerPage > lastRowY)
            {
                newPage();
            }
        }
    }
}
