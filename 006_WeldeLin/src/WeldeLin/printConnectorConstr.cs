/*
 * Builds a PDF report with one page per house connection in the list that is not marked as
 * existing. Create reads the A4_quer template first and stops without adding pages if that read
 * fails. For each new connection it prints a title block of five label and value rows, then has
 * the connection draw itself into the caller's graphic source GI. It then renders GI.GL into the
 * page and adds a note below the drawing.
 */
using System.Collections.Generic;

using talneRa;
using Root.Reports;
using RalleVia;
using lorlaZa;
using GeometrieManager;

namespace WeldeLin
{
    class printConnectorConstr : Report
    {
        /// <summary>
        /// Connections to print. Entries whose IsExisting is true are skipped, so an empty or
        /// all-existing list yields no pages.
        /// </summary>
        List<GarvotorHausanschluss> connList;

        string datum;

        /// <summary>
        /// Graphic source supplied by the caller. Every page draws into it and renders its GL, so
        /// its content is shared across all pages of this report.
        /// </summary>
        graphicDataSourceModule GI;

        FontDef fd;
        FontProp fp;
        FontProp fp_Title;
        FontProp fpGrafic;
        PenProp penGrafic;

        /// <summary>
        /// Only stores the references. All layout happens in Create.
        /// </summary>
        public printConnectorConstr(List<GarvotorHausanschluss> connListExt, graphicDataSourceModule GIext, string datum)
        {
            this.connList = connListExt;
            this.datum = datum;
            this.GI = GIext;
        }

        protected override void Create()
        {
            this.fd = new FontDef(this, FontDef.StandardFont.Courier);

            this.fp = new FontPropMM(this.fd, 1.9);
            this.fpGrafic = new FontPropMM(this.fd, 1.9);
            this.penGrafic = new PenProp(this, 1d);



            this.fp_Title = new FontPropMM(this.fd, 2.5);
            this.fp_Title.bBold = true;

            double x = 27;
            double x1 = 120;
            double y = 0d;
            double y1 = 140d;
            double yTitle = 25;
            double xTitle = 200;



            double yPaper = 0;
            double xPaper = 0;
            int nrTemplate = 0;
            string templateFile = "";
            // If the template cannot be read, Create returns before adding any page, so the report
            // stays empty. Otherwise the call fills yPaper and xPaper.
            if (garvotor_TemplateReadStatus.error == pdfTools._Instance.readTemplateFromFile(this, this.fd, garvotor_templateType.A4_quer, out yPaper, out xPaper, out templateFile))
            {
                return;
            }
            // The drawing band is anchored to yPaper before yPaper is shifted below. For example,
            // yPaper 30 gives y1 100, and the note row yGr 190.
            y1 = yPaper + 70;

            // Text starts one and a half title line feeds below the template value, and each page
            // resets y to this value.
            yPaper += fp_Title.rLineFeedMM * 1.5;


            double yGr = y1 + 90;
            string mssg;



            foreach (GarvotorHausanschluss hal in this.connList)
            {
                bool isExisting = hal.IsExisting;
                if (!isExisting)
                {
                    Page page = new Page(this);
                    // The page number is pre-incremented, so pages count 1, 2, 3 over new
                    // connections only.
                    pdfTools._Instance._A4Page.printTemplate(page, ++nrTemplate, datum, "SAB Konstruktionsgrafik");

                    y = yPaper;
                    yGr = y1 + 90;

                    page.AddMM(x, y, new RepString(this.fp_Title, "Hausanschluss Nr."));
                    page.AddMM(x1, y, new RepString(this.fp_Title, hal.Nummer));

                    y += this.fp_Title.rLineFeedMM;
                    page.AddMM(x, y, new RepString(this.fp_Title, "Anwendungsfall"));
                    page.AddMM(x1, y, new RepString(this.fp_Title, hal.Bezeichnung));

                    y += this.fp_Title.rLineFeedMM;
                    page.AddMM(x, y, new RepString(this.fp_Title, "Betriebsname"));
                    page.AddMM(x1, y, new RepString(this.fp_Title, hal.isybauName));


                    y += this.fp_Title.rLineFeedMM;
                    page.AddMM(x, y, new RepString(this.fp_Title, "Durchmesser"));
                    // Durchmesser is cast to double and shown with two decimals.
                    page.AddMM(x1, y, new RepString(this.fp_Title, formatTool.formatedStr((double)hal.Durchmesser, 2) + " mm"));


                    y += this.fp_Title.rLineFeedMM;
                    page.AddMM(x, y, new RepString(this.fp_Title, "Rohrmaterial"));
                    page.AddMM(x1, y, new RepString(this.fp_Title, hal.Material));

                    // Runs on the connection before it draws itself into GI.
                    hal.testOffsetAndDist();

                    hal.drawMeUnderConstruction(this.GI, out mssg);
                    // Renders whatever GI.GL holds after drawing, placed by xTitle, yTitle and two
                    // heights derived from y1.
                    bool result = clsGraficToPDF._Instance.createPDFGraphics(this, page, GI.GL, this.penGrafic, this.fpGrafic, xTitle, yTitle, y1 + 70, y1 - 40);

                    this.fp.color = System.Drawing.Color.Black;


                    page.AddMM(x, yGr, new RepString(this.fp_Title, "Diese Werte wurden berechnet. Sie entsprechen nicht unbedingt der Realität!"));
                    yGr += this.fp.rLineFeedMM * 2;

                }

            }
        }
    }
}
