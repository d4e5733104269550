/*
 * Builds a PDF quantity report for a list of volume objects. Create reads the page template first,
 * because newPage and testPageBreak depend on the firstRowY and lastRowY limits it returns. It
 * then writes optional sections chosen by the flags in isl_QTO_quickParam: an object count,
 * volumes of closed objects grouped by material, and area lists. The area lists come from
 * printBuffer rows that TC_testVolumes.getPrintList builds. Every print helper writes to the
 * shared current page at the vertical cursor rytabelle and moves it down; newPage resets the
 * cursor, and testPageBreak opens a new page once the cursor has passed lastRowY.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using valtenia.VectorGeometry;
using solvino;
using callator;
using zalroRia;
using ObreDex;
using Root.Reports;
using System.Linq.Expressions;
using zendaZa;

namespace zendaZa {
    /// <summary>
    /// Turns volume objects into printBuffer rows, one row per object that passes the volume test
    /// and has an extended triangulation container.
    /// </summary>
    public static class TC_testVolumes
    {



        /// <summary>
        /// erzeugt die Printed List zu den Volumenobjekten anhand des Volumens Reports
        /// </summary>
        /// <param name="objectList"></param>
        /// <param name="localParam"></param>
        /// <returns></returns>
        public static List<printBuffer> getPrintList(List<VolumeObject3D> objectList, isl_QTO_quickParam localParam)
        {
            printBuffer pB;
            List<printBuffer> printList = new List<printBuffer>();
            foreach (VolumeObject3D vObj in objectList)
            {
                // Objects that fail VolumeObjectFree.testCorrectVolume get no row, so they drop
                // out of every area section.
                if (VolumeObjectFree.testCorrectVolume(vObj, false))
                {

                    // The buffer carries the material description string, which printAreas later
                    // groups by.
                    pB = new printBuffer(vObj._Name, vObj._Material._Bezeichnung);

                    // A foreach iteration variable cannot be passed by ref, so the reference is
                    // copied into a local first.
                    VolumeObject3D volObj = vObj;
                    // If an object cannot get an extended container, it is skipped and the loop
                    // goes on with the next object.
                    if (!TC_QTO_VolumeObjects.TestOrCreateExtendedContainer(ref volObj))
                    {
                        continue;
                    }

                        // The container is cast to TriangulationContainerExtended. If it is
                        // another type, the cast throws and the whole list fails.
                        TC_QTO_VolumeObjects.prepareQTO((TriangulationContainerExtended) vObj._Container, ref pB);

                        printList.Add(pB);
                   
                }

            }
            return printList;
        }
    }
    /// <summary>
    /// Report whose Create override lays out the quantity pages with a fixed three-column layout:
    /// name, right-aligned value and unit, all in millimetres.
    /// </summary>
    public class garvotor_QTO_quickPDF : Root.Reports.Report
    {


        #region Locale Variable

        private isl_QTO_quickParam localParam;

        private List<VolumeObject3D> objectList;

        // Template Tabelle
        private Page page;                                              // page
        /// <summary>
        /// Set from the template in Create: the first usable row on each page and the lowest row
        /// before a page break.
        /// </summary>
        private double firstRowY;                                       // rErstezeile y
        private double lastRowY;                                        // rLetztezeile y

        private FontDef fd;
        private FontProp fp;
        private FontProp fpM;
        private FontProp fp_Title;
        private FontProp fp_Title2;
        private PenProp pen;

        private double rXTab1 = 30;                                     // X linke Spalte
        /// <summary>
        /// Right edge of the value column. Numbers are right-aligned here, so the unit column
        /// starts 5 mm further right.
        /// </summary>
        private double rXTab5 = 175;                                    // X Spalte der Anzahl
        private double rXTabunit = 180;                                 // X Spalte der Einheit
        /// <summary>
        /// Vertical write cursor in mm, shared by all print helpers. The first newPage overwrites
        /// this starting value with firstRowY.
        /// </summary>
        private double rytabelle = 50;


        #endregion

        /// <summary>
        /// Sets up four Helvetica sizes in mm: 1.9 for rows, 1.5, and 2.5 bold and 2 bold for the
        /// two title levels. The pen and template are set up later, in Create.
        /// </summary>
        public garvotor_QTO_quickPDF(List<VolumeObject3D> extObjectList, isl_QTO_quickParam qtoParam)
            : base()
        {
            fd = new FontDef(this, FontDef.StandardFont.Helvetica);
            fp = new FontPropMM(fd, 1.9);
            fpM = new FontPropMM(fd, 1.5);
            fp_Title = new FontPropMM(fd, 2.5);
            fp_Title.bBold = true;
            fp_Title2 = new FontPropMM(fd, 2);
            fp_Title2.bBold = true;
            objectList = extObjectList;
            localParam= qtoParam;
        }



        /// <summary>
        /// (PDF) Erstellt die PDF-Datei
        /// </summary>
        protected override void Create()
        {
            pen = new PenProp(this, 1); // Stiftstärke 
            string sError = "";


            // holen Template-Tabellendaten
            RalleVia.garvotor_templateType pageType = RalleVia.garvotor_templateType.printQTO;
            // A template result of 2 shows the error text and returns before any page exists, so
            // the report has no pages. Any other code carries on.
            if ((int)RalleVia.pdfTools._Instance.readTemplateFromFile(this, fd, pageType, out firstRowY, out lastRowY, out sError) == 2)
            {
                DialogResult res = garvotorMessageBox.ShowMessage(sError, "Fehler", null);
                return;
            }

            // Content starts one and a half title line feeds below the template's first row on
            // every page, because newPage resets the cursor to this value.
            firstRowY = firstRowY + fp_Title.rLineFeedMM * 1.5;

            /////////////////////////////////////////////////////////////////////////////////////////
            // erste Seite
            newPage();

            if (localParam.isCounter)
            {
                page.AddMM(rXTab1, rytabelle, new RepString(fp_Title, "ANZAHLEN"));
                rytabelle += fp.rLineFeedMM;

                page.AddMM(rXTab1, rytabelle, new RepString(fp, "Aufkommen:"));
                // The count covers every object in the list, including objects that are not closed
                // and get no volume row.
                page.AddRightMM(rXTab5, rytabelle, new RepReal64(fp, objectList.Count, exportD11._Instance.printFormat));
                page.AddMM(rXTabunit, rytabelle, new RepString(fp, "Stk"));
                rytabelle += fp.rLineFeedMM * 2;
            }


            double rSumVol = 0;
            double rMaterialSumVol = 0;

            if (localParam.isVolume)
            {
                printTitle("VOLUMEN BEREINIGT", fp_Title, false);

                // Groups by the material object itself, while the sum row prints its _Bezeichnung
                // and the area sections group by the description string.
                var materialGroups = objectList.GroupBy(VolumeObject3D => VolumeObject3D._Material);

                // einzelnen Materialien testen
                foreach (var materialGroup in materialGroups)
                {
                    rMaterialSumVol = 0;

                    // A material is listed only if at least one of its objects is closed. For
                    // example, a group of three open objects prints nothing and adds 0 to the
                    // total.
                    if (materialGroup.Any(v => v.GetStatus() == VolumeObject3D.closeStatus.closed))
                    {
                        printTitle("Material: " + materialGroup.Key, fp_Title2, true);

                        // Volumenliste
                        foreach (VolumeObject3D vObj in materialGroup)
                        {
                            if (vObj.GetStatus() == VolumeObject3D.closeStatus.closed)
                            {
                                printValueRow(vObj._Name, vObj._Volumen, "m³");
                                rMaterialSumVol += vObj._Volumen;
                            }
                        }

                        // The material subtotal counts only the closed objects' volumes printed
                        // above.
                        printSumRow(materialGroup.Key._Bezeichnung, rMaterialSumVol, "m³");
                        rSumVol += rMaterialSumVol;
                    }
                }
                // Printed even when no material qualified, in which case it shows 0.
                printSumRow("Summe aller Materialien", rSumVol, "m³");
            }

            // getPrintList runs only when at least one area section is requested, and only once
            // for all of them.
            if (localParam.isTopArea || localParam.isBaseArea || localParam.isLateralArea || localParam.isMidArea)
            {
                printAreas();
            }


        } // Create()

        /// <summary>
        /// eine Titelzeile in PDF Datei schreiben
        /// </summary>
        /// <param name="comment"></param>
        /// <param name="titleFont"></param>
        /// <param name="doLinefeed"></param>
        void printTitle(string comment, FontProp titleFont, bool doLinefeed)
        {

            // The extra gap of two title line feeds separates a material heading from the previous
            // block. The cursor then moves by the body font's line feed, not the title's.
            if (doLinefeed)
            {
                rytabelle = rytabelle + titleFont.rLineFeedMM * 2;
            }
            page.AddMM(rXTab1, rytabelle, new RepString(titleFont, comment));
            rytabelle += fp.rLineFeedMM;
        } // printTitle()


        /// <summary>
        /// eine Summenzeile in PDF Datei schreiben
        /// </summary>
        /// <param name="descr"></param>
        /// <param name="zValue"></param>
        /// <param name="unit"></param>
        void printSumRow(string descr, double zValue, string unit)
        {

            // Zeilenvorschub
            rytabelle += fp.rLineFeedMM;
            // The cursor moves before the page check, and the sum row leaves the cursor on its own
            // line. The next title's gap or row therefore supplies the spacing.
            testPageBreak(1, 0, false);
            page.AddMM(rXTab1, rytabelle, new RepString(fp, "" + descr));
            page.AddRightMM(rXTab5, rytabelle, new RepReal64(fp, zValue, exportD11._Instance.printFormat));
            page.AddMM(rXTabunit, rytabelle, new RepString(fp, unit));
        } // printSumRow()



        /// <summary>
        /// eine Wertzeile in PDF Datei schreiben
        /// </summary>
        /// <param name="name"></param>
        /// <param name="locValue"></param>
        /// <param name="unit"></param>
        void printValueRow(string name, double locValue, string unit)
        {
            // The check runs before writing, so a row is placed on a new page only when the cursor
            // is already past lastRowY.
            testPageBreak(1, 0, false);
            page.AddMM(rXTab1, rytabelle, new RepString(fp, name));
            page.AddRightMM(rXTab5, rytabelle, new RepReal64(fp, locValue, exportD11._Instance.printFormat));
            page.AddMM(rXTabunit, rytabelle, new RepString(fp, unit));
            // Zeilenvorschub
            rytabelle += fp.rLineFeedMM;
        } // printValueRow()



        /// <summary>
        /// Berechnete area in PDF Datei schreiben
        /// </summary>
        void printAreas()
        {


            List<printBuffer> buflist = TC_testVolumes.getPrintList(objectList, localParam);
            // GroupBy is deferred, so each printArea call enumerates the groups again over the
            // same fixed buflist.
            IEnumerable<IGrouping<string, printBuffer>> areasByMaterial = buflist.GroupBy(printBuffer => printBuffer.material);

            if (localParam.isTopArea)
            {
                // The index picks the quantity in printBuffer.getAreaByIndex: 1 is Top, 2 is the
                // sum of the three side types, 4 is the Top/Bottom mean. Any other value, such as
                // 3 here, reads Bottom.
                printArea(areasByMaterial, "\r\nAnsichtsflächen:", "\r\nSumme Ansichtsflächen:", 1);
            }
            if (localParam.isLateralArea)
            {
                printArea(areasByMaterial, "\r\nUmlauf:", "\r\nSumme Umfang:", 2);
            }
            if (localParam.isBaseArea)
            {
                printArea(areasByMaterial, "\r\nUntersichtflächen:", "\r\nSumme Untersichtflächen:", 3);
            }
            if (localParam.isMidArea)
            {
                printArea(areasByMaterial, "\r\nMittlere Anstrichflächen:", "\r\nSumme Mittlere Anstrichflächen:", 4);
            }

        } // printAreas()



        /// <summary>
        /// Prints one area section on its own page. Each material group gets its rows and a
        /// subtotal, and a grand total follows at the end.
        /// </summary>
        void printArea(IEnumerable<IGrouping<string, printBuffer>> areasByMaterial, string header, string sumtext, int areaInd)
        {

            double areaTotal = 0;
            double areaGroup = 0;
            double areaSingle = 0;
            // Each area section starts a fresh page, even if the previous page has room left.
            newPage();
            printTitle(header, fp_Title, false);
            foreach (var cgroup in areasByMaterial)
            {
                // Areas of 0.001 m² or less count as absent. A material whose buffers are all at
                // or below that value gets no heading or subtotal.
                if (cgroup.Any(TopPrintBuffer => TopPrintBuffer.getAreaByIndex(areaInd) > 0.001))
                {
                    printTitle("Material: " + cgroup.Key, fp_Title2, true);
                    areaGroup = 0;

                    // The same threshold filters the rows, so the subtotal sums only printed
                    // values. getAreaByIndex is evaluated again for each printed value.
                    foreach (printBuffer pBuffer in cgroup.Where(v => v.getAreaByIndex(areaInd) > 0.001))
                    {
                        areaSingle = pBuffer.getAreaByIndex(areaInd);
                        printValueRow(pBuffer.objectName, areaSingle, "m²");
                        areaGroup += areaSingle;
                    }
                    printSumRow(cgroup.Key, areaGroup, "m²");
                    areaTotal += areaGroup;
                }
            }
            printSumRow(sumtext, areaTotal, "m²");
        } // printArea()



        /// <summary>
        /// erstelle Standard Seite
        /// </summary>
        void newPage()
        {
            // A new Page is bound to this report. The template call draws the frame with the page
            // number, print date and user description.
            page = new Page(this);

            RalleVia.pdfTools._Instance._A4Page.printTemplate(page, page.iPageNo, this.localParam.printDate.ToShortDateString(), "QTO", this.localParam.UserDescription);

            rytabelle = firstRowY;
        } // newPage()


        /// <summary>
        /// Funktion führt eine neue Seite ein, ohne die aktuelle zu schließen
        /// </summary>
        /// <param name="normalRows"></param>
        /// <param name="headerRows"></param>
        /// <param name="isFirstBreak"></param>
        void testPageBreak(int normalRows, int headerRows, bool isFirstBreak)
        {
            // Required height in mm for the requested body rows and title rows. Only the
            // first-break branch uses it.
            double rSpace = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM;

            if (isFirstBreak)
            {
                // When the block is under 240 mm and the cursor is below 100 mm, a break happens
                // only if the block would overrun lastRowY. Otherwise a break happens only when
                // less than 20 mm remain.
                if (rSpace < 240 && rytabelle > 100)
                {
                    if (rytabelle + rSpace > lastRowY)
                    {
                        newPage();
                    }
                }
                else
                {
                    // nach einem Titel keinen Umbruch mehr machen
                    if (lastRowY - rytabelle < 20)
                    {
                        newPage();
                    }
                }
            }
            else
            {
                // Every caller in this class passes false, so this branch is the one used. For
                // example, with lastRowY at 265 and the cursor at 266, the next row goes to a new
                // page.
                if (rytabelle > lastRowY)
                {
                    int pageNW = page.iPageNo;
                    newPage();
                    // The first line on the continued page shows the previous page number, read
                    // before newPage replaced the page.
                    page.AddMM(rXTab1, rytabelle, new RepString(fp, "Seite: " + pageNW.ToString()));
                    rytabelle += fp.rLineFeedMM;
                }
            }
        } // testPageBreak()





    } // garvotor_QTO_quickPDF()
}
