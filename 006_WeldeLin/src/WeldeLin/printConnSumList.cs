/*
 * Builds a PDF report of connector items, one row per item with a name and two euro prices,
 * followed by a "Summe" row with both price totals and a "Gesamt" row with the overall total.
 * Create first reads the page template through pdfTools, which supplies the usable vertical range
 * firstRowY to lastRowY; if that read reports an error, a message box is shown and no page is
 * created. newPage prints the template and the column headings, and testPageBreak calls it
 * whenever the next rows would pass lastRowY. All drawing shares the page field and the vertical
 * cursor rY, which every written row advances.
 */
using RalleVia;
using fennoNor;
using talneRa;
using veltaNia;

using System;
using System.Collections.Generic;
using System.Drawing;
using Root.Reports;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;


namespace WeldeLin
    {
    class printConnSumList : Root.Reports.Report
        {
        /// <summary>
        /// Left x position in millimetres for the name column; rXTab2 and rXTab3 are the anchors
        /// for the two price columns.
        /// </summary>
        double rX = 28.0f;

        double rXTab2 = 135.0f;
        double rXTab3 = 170.0f;

        /// <summary>
        /// Vertical write cursor in millimetres; newPage resets it to firstRowY and each printed
        /// row moves it down.
        /// </summary>
        double rY = 50.0f;

        string datum;

        /// <summary>
        /// Incremented by newPage and passed to the template, so the first page gets 1.
        /// </summary>
        int pageCounter = 0;

        Root.Reports.Page page;
        /// <summary>
        /// Filled as out values by readTemplateFromFile; firstRowY is then moved down once in
        /// Create, and every page starts from that moved value.
        /// </summary>
        double firstRowY = 0;
        double lastRowY = 0;

        /// <summary>
        /// The date string is kept for printTemplate, which puts it on every page.
        /// </summary>
        public printConnSumList(string datum)
            {
            this.datum = datum;
            }

        protected override void Create()
            { 

            // Template aus Datei holen

            FontDef fd = new FontDef(this, FontDef.StandardFont.Helvetica);
            FontProp fp = new FontPropMM(fd, 1.9);
            FontProp fp1 = new FontPropMM(fd, 1.0f);

            FontProp fp_Title = new FontPropMM(fd, 2.5f);
            fp_Title.bBold = true;

            BrushProp bp = new BrushProp(this, Color.Black);

            PenProp pen = new PenProp(this, 1.0f);
            PenProp penR = new PenProp(this, 0.3);

            string strErrMsg = "";
            // Returning here happens before newPage runs, so the connector list is never read and
            // the report stays without pages.
            if (garvotor_TemplateReadStatus.error == pdfTools._Instance.readTemplateFromFile(this, fd, garvotor_templateType.GARVOTOR_PARTLIST, out firstRowY, out lastRowY, out strErrMsg))
                {
                var dialogresult = MessageBox.Show(strErrMsg);
                return;
                }

            // The shift is made once but applies to every page, because newPage resets rY to
            // firstRowY each time.
            firstRowY += fp_Title.rLineFeedMM * 1.5;
            newPage(fp_Title);

            
            // process List

            List<connSumItem> cList = clsConnSum._Instance.getConnectorList();

            // Both price columns are right-aligned 20 mm past their heading anchors: prices end at
            // 155 mm and 190 mm, while the headings start at 135 mm and 175 mm.
            double verstoss = 20.0;
            foreach (connSumItem item in cList)
                {
                // The check runs before anything is drawn, so when it breaks, the row is written
                // at the top of the new page below the repeated headings.
                testPageBreak(fp, fp_Title , 1, 0);

                page.AddMM(rX, rY, new RepString(fp, item.myName));

                page.AddRightMM(rXTab2 + verstoss, rY, new RepString(fp,  getFormatedPrice( item.pricePublic)));
                page.AddRightMM(rXTab3 + verstoss, rY, new RepString(fp, getFormatedPrice( item.pricePrivate)));

                // Item rows are spaced 1.5 body line feeds apart.
                rY += fp.rLineFeedMM* 1.5;
                }

            // The total rows are tested for a page break first, so they move to a new page when
            // the list ends near the bottom of the page.
            testPageBreak(fp, fp_Title, 0, 2);
            page.AddMM(rX, rY, new RepString(fp_Title, "Summe"));
            page.AddRightMM(rXTab2 + verstoss, rY, new RepString(fp_Title, getFormatedPrice(  clsConnSum._Instance.totalPublic)));
            page.AddRightMM(rXTab3 + verstoss, rY, new RepString(fp_Title, getFormatedPrice(  clsConnSum._Instance.totalPrivate)));

            rY += fp.rLineFeedMM* 1.5;

            page.AddMM(rX, rY, new RepString(fp_Title, "Gesamt"));
            page.AddRightMM(rXTab2 + verstoss, rY, new RepString(fp_Title, getFormatedPrice(clsConnSum._Instance.totalSum)));

            rY += fp.rLineFeedMM * 1.5;
            }

        /// <summary>
        /// All price cells go through this helper, so changing the euro formatting here changes
        /// every column and total.
        /// </summary>
        string getFormatedPrice(double price)
            {
            return formatTool.formatedEuroStr(price, true);

            }

        /// <summary>
        /// Called once at the start of Create and again by testPageBreak; each call creates a page,
        /// numbers it, prints the template with the title text, writes the three headings at
        /// firstRowY and leaves rY 1.5 title line feeds lower.
        /// </summary>
        void newPage(Root.Reports.FontProp fp_Title)
            {
            page = new Page(this);
            pageCounter++;

            pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, "Summe Großhandelspreise");


            rY = firstRowY;   // line #1

            page.AddMM(rX, rY, new RepString(fp_Title, "Pos"));
            page.AddMM(rXTab2, rY, new RepString(fp_Title, "OG (Privat)"));
            // The third heading is drawn 5 mm to the right of rXTab3.
            page.AddMM(rXTab3 + 5.0f , rY, new RepString(fp_Title, "UG (Gesamt)"));
            rY += fp_Title.rLineFeedMM* 1.5;   

            }

        /// <summary>
        /// Reserves normalRows body line feeds plus headerRows title line feeds below rY. For
        /// example, the totals call reserves two title line feeds T; with rY 250 and lastRowY 254,
        /// the page breaks whenever 2T is more than 4.
        /// </summary>
        void testPageBreak(FontProp fp, FontProp fp_Title, int normalRows, int headerRows)
            {
            Double diffMM = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM ;
            if ((rY + diffMM ) > lastRowY )
                {
                newPage(fp_Title);
                }
            }
        }
    }
