/*
 * Builds a PDF report of construction graphics with one A4_quer page per entry shaft, for every
 * manhole that is neither fiktiv nor marked as existing. After the template is read, each page
 * gets a title block with the cover height and floor elevation. It also gets a drawing of the
 * entry's parts, rendered from the shared GIParts list, and a table of part heights with their
 * total and the Ausgleichsring subtotal. Red notes follow when these totals depart from fixed
 * limits or from the standard shaft height. TestMinimumScopeOfParts and TestPart supply the last
 * note, which flags part groups missing from the standard shaft.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;

using fennoNor;
using RalleVia;
using veltaNia;
using lorlaZa;
using DevExpress.XtraBars;
using DevExpress.XtraWaitForm;
using DevExpress.XtraSplashScreen;

using Root.Reports;
using GeometrieManager;

namespace WeldeLin
{
    class printManholeGraphic : Report
    {
        List<GarvotorSchacht> manHoleList;
        string datum;
        FontDef fd;
        FontProp fp;
        FontProp fp_Title;
        FontProp fpGrafic;
        PenProp penGrafic;

        /// <summary>
        /// Created once per report and reused for every page. Each entry's parts are drawn into its
        /// GL, which is then rendered.
        /// </summary>
        graphicDataSourceModule GIParts = new graphicDataSourceModule();


        public printManholeGraphic(List<GarvotorSchacht> manHoleListParam,string datum)
        {
            this.manHoleList = manHoleListParam;
            this.datum = datum;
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
            double y1 = 100d;
            double yTitle = 25;
            double xTitle = 200;



            double yPaper = 0;
            double xPaper = 0;
            int nrTemplate = 0;
            string templateFile = "";
            if (garvotor_TemplateReadStatus.error == pdfTools._Instance.readTemplateFromFile(this, this.fd, garvotor_templateType.A4_quer, out yPaper, out xPaper, out templateFile))
            {
                return;
            }
            y1 = yPaper + 70;

            yPaper += fp_Title.rLineFeedMM * 1.5;


            double yGr;



            foreach (GarvotorSchacht schacht in this.manHoleList)
            {
                // ToList copies the entry shafts before looping, so the loop walks a fixed
                // snapshot.
                foreach (EntryShaft einstieg in schacht.AllEntryShafts.ToList())
                {
                    // The type test depends only on the manhole, so a fiktiv manhole skips all of
                    // its entries. The test still runs once per entry.
                    if (schacht.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                    {
                        continue;
                    }

                    bool isExisting = schacht.IsExisting;
                    if (!isExisting)
                    {
                        Page page = new Page(this);
                        // Page numbers count printed pages only, across manholes and entries
                        // alike.
                        pdfTools._Instance._A4Page.printTemplate(page,++nrTemplate, datum, "Konstruktionsgrafik des Schachtes");

                        y = yPaper;
                        yGr = y1 + 80;


                        page.AddMM(x, y, new RepString(this.fp_Title, "Konstruktionsgrafik des Schachtes "));
                        page.AddMM(x1, y, new RepString(this.fp_Title, schacht.Nummer + " " + einstieg.Description));

                        y += this.fp_Title.rLineFeedMM;
                        // Only round manholes get the diameter row. Other manholes leave that line
                        // blank, because y still advances below.
                        if (schacht.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                        {
                            page.AddMM(x, y, new RepString(this.fp_Title, "Standardschacht Ø"));
                            page.AddMM(x1, y, new RepString(this.fp_Title, schacht.BasisDurchmesser.format(2) + " mNN"));
                        }

                        y += this.fp_Title.rLineFeedMM;
                        page.AddMM(x, y, new RepString(this.fp_Title, "Deckelhöhe"));
                        page.AddMM(x1, y, new RepString(this.fp_Title, einstieg.CenterCover.Z.format(2) + " mNN"));

                        y += this.fp_Title.rLineFeedMM;
                        DepthType depthType;
                        // Besides the elevation, the method returns a DepthType. Its description
                        // goes into the label, and the depth shown is cover Z minus this
                        // elevation.
                        double sohlHoehe = schacht.GetDeepestInnerBaseElevation(out depthType);

                        // An assumed depth inserts a red warning line and pushes the floor row
                        // down one normal line feed. The colour is set back so the following fp
                        // text starts black.
                        if (depthType == DepthType.angenommen)
                        {
                            this.fp.color = System.Drawing.Color.Red;
                            page.AddMM(x, y, new RepString(this.fp, "Leitungstiefe angenommen!"));
                            y += this.fp.rLineFeedMM;
                            this.fp.color = System.Drawing.Color.Black;
                        }


                        page.AddMM(x, y, new RepString(this.fp_Title, "Bodenhöhe (" + depthType.GetDescription() + ")"));
                        page.AddMM(x1, y, new RepString(this.fp_Title, sohlHoehe.format(2) + " mNN; Schachttiefe " + (einstieg.CenterCover.Z - sohlHoehe).format(2) + " mNN"));

                        y += this.fp_Title.rLineFeedMM * 2;

                        // Draws this entry's parts into the shared list. The list is then rendered
                        // at the same position used on every page.
                        schacht.DrawParts(GIParts.GL, einstieg, false);
                        bool result = clsGraficToPDF._Instance.createPDFGraphics(this,page, GIParts.GL, this.penGrafic, this.fpGrafic, xTitle, yTitle, y1 + 70, y1 - 40);
                        
                        // Resets the colour because the notes of a previous page may have left fp
                        // red.
                        this.fp.color = System.Drawing.Color.Black;


                        page.AddMM(x, yGr, new RepString(this.fp_Title, "transstreckenbezogene Verbände mit zu markierender Unterstützungsstrecke"));
                        yGr += this.fp.rLineFeedMM * 2;

                        double massSchachtAbdeckung = 0.0;
                        double massBaugruppe = 0;

                        page.AddMM(x, yGr, new RepString(this.fp, "Baugruppen"));
                        page.AddMM(x1, yGr, new RepString(this.fp, "Höhen"));
                        yGr += this.fp.rLineFeedMM;
                        // Every part adds its height to the total, and Ausgleichsring parts also
                        // add to massSchachtAbdeckung. For example, heights 0.5, 0.06 and 0.06,
                        // with both 0.06 parts being Ausgleichsring, give a total of 0.62 and a
                        // ring height of 0.12.
                        foreach (GARVOTOR_Schachtbauteil part in einstieg.Parts)
                        {
                            page.AddMM(x, yGr, new RepString(this.fp, part.Bezeichnung));
                            page.AddMM(x1, yGr, new RepString(this.fp, part.Bauhoehe.format(2) + " mm"));
                            yGr += this.fp.rLineFeedMM;

                            if (part.Bauteil_Typ == IslSchachtbauteilTyp.Ausgleichsring)
                            {
                                massSchachtAbdeckung += part.Bauhoehe;
                            }
                            massBaugruppe += part.Bauhoehe;
                        }

                        page.AddMM(x, yGr, new RepString(this.fp, "gesamt"));
                        page.AddMM(x1, yGr, new RepString(this.fp, massBaugruppe.format(2) + " mm"));
                        yGr += this.fp.rLineFeedMM * 2;

                        page.AddMM(x, yGr, new RepString(this.fp, "Höhe der Ausgleichsringe"));
                        page.AddMM(x1, yGr, new RepString(this.fp, massSchachtAbdeckung.format(2) + " mm"));
                        yGr += this.fp.rLineFeedMM;

                        page.AddMM(x, yGr, new RepString(this.fp, "Standardhöhe der Schachtabdeckung"));
                        page.AddMM(x1, yGr, new RepString(this.fp, (0.24).format(2) + " mm"));
                        // From here on, all notes on this page are red until the reset on the next
                        // page.
                        this.fp.color = System.Drawing.Color.Red;
                        // The ring sum is compared with the same fixed value printed on the line
                        // above. For example, rings totalling 0.12 add no note, while 0.30 does.
                        if (massSchachtAbdeckung > 0.24)
                        {
                            yGr += this.fp.rLineFeedMM;
                            page.AddMM(x, yGr, new RepString(this.fp, "          mit Auflagerung für Schachtringe um 20 mm größer"));
                        }

                        string planHoehe = "größer";
                        // A negative difference between the parts total and the standard shaft
                        // height switches the wording to kleiner. Zero or a positive difference
                        // keeps größer.
                        double delta = massBaugruppe - schacht.GetDeepestInnerHeightOfStandrardShaft();
                        if (delta < 0)
                        {
                            planHoehe = "kleiner";
                        }
                        // The note appears for any excess but only for a shortfall beyond 0.02. So
                        // delta 0.03 and -0.05 print, as 0.030 and 0.050, while 0 and -0.01 print
                        // nothing.
                        if (delta > 0 || delta < (-0.02))
                        {
                            yGr+= this.fp.rLineFeedMM;
                            page.AddMM(x, yGr, new RepString(this.fp, "geplante Gesamthöhe ist um " + planHoehe + " als der Durchschnitt von " + Math.Abs(delta).format(3) + " m"));
                        }

                        string tmpStr;
                        // Checks the manhole's standard shaft rather than this entry, so every
                        // entry page of one manhole shows the same result.
                        if (!this.TestMinimumScopeOfParts(schacht, out tmpStr))
                        {
                            yGr += this.fp.rLineFeedMM;
                            page.AddMM(x, yGr, new RepString(this.fp, "ungültige Baugruppen in Hinblick auf Mindestausstattung:" + tmpStr));
                        }
                    }
                }
            }       
        }

        /// <summary>
        /// Returns true only when both a Schachtunterteil and a Schachtabdeckung part are found.
        /// Each missing type appends its description after the prefix, so a shaft lacking both
        /// lists both descriptions.
        /// </summary>
        bool TestMinimumScopeOfParts(GarvotorSchacht manhole, out string mssg)
        {
            mssg = "fehlende Baugruppen: ";
            bool result = true;
            string mssg1;
            if (!this.TestPart(manhole,IslSchachtbauteilTyp.Schachtunterteil, out mssg1))
            {
                mssg += mssg1;
                result = false;
            }
            if (!this.TestPart(manhole, IslSchachtbauteilTyp.Schachtabdeckung, out mssg1))
            {
                mssg += mssg1;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// A type counts as present if at least one standard shaft part has it. When it is absent,
        /// mssg holds the type's description plus a trailing space, so several messages can be
        /// joined.
        /// </summary>
        bool TestPart(GarvotorSchacht manhole, IslSchachtbauteilTyp partType, out string mssg)
        {
            mssg = "";
            if (manhole.StandardShaft.Parts.Where((p) => p.Bauteil_Typ == partType).FirstOrDefault() == null)
            {
                mssg = partType.GetDescription() + " ";
                return false;
            }
            return true;
        }
    }
}
