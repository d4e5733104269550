/*
 * Builds PDF reports with Root.Reports. printConnectorList loads a page template, lays out the
 * connector list as a five-column table, and then stamps a date and page-number footer on every
 * page. TC_Component counts a manhole's parts by their Bezeichnung. printPipeQuantityTool writes
 * quantity blocks for a pipe and its two manholes. It reads and writes its page, counters and y
 * positions through properties that forward to the report object it was given, so that object and
 * the tool share that state. SetFontValues must run before any print method, because the FontProp
 * fields are used without checks.
 */
using DevExpress.Data.Filtering;
using fennoNor;
using RalleVia;
using Root.Reports;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using gardeZo;
using WeldeLin.TrenchStations;

namespace WeldeLin
{
    /// <summary>
    /// Report whose pages are created on demand by the table layout manager's new-container event
    /// rather than up front in Create.
    /// </summary>
    class printConnectorList : Report
    {
        /// <summary>
        /// Font family shared by the font properties built in Create.
        /// </summary>
        private FontDef fd;
        private List<GarvotorHausanschluss> connList;
        /// <summary>
        /// Vertical bounds of the table area in mm, filled from the template in Create and reused
        /// by the container handler and the footer.
        /// </summary>
        private double firstRowY;
        private double lastRowY;
        /// <summary>
        /// Default left x in mm; Create replaces it with the template's leftSpace before any page
        /// is built.
        /// </summary>
        private double rPosLeft = 15;
        /// <summary>
        /// Right x in mm at which the page number is right-aligned.
        /// </summary>
        private double rPosRight = 195;
        private string header;
        private string datum;

        private TableParamater tparam = new TableParamater();
        /// <summary>
        /// Takes the list held by WeldeLin.Get() at construction; Create iterates it later.
        /// </summary>
        public printConnectorList(string datum, string headerText)
        {
            connList = WeldeLin.Get().connList;
            header = headerText;
            this.datum = datum;
        }

        /// <summary>
        /// Reads the template first, because the table height and left margin come from it. Rows
        /// are then added, and the footers are written only after every row exists, since the page
        /// count is known only then.
        /// </summary>
        protected override void Create()
        {
            fd = new FontDef(this, "Arial");
            FontProp fp = new FontPropMM(fd, 1.9);
            FontProp fp_S = new FontPropMM(fd, 1.7);
            FontProp fp_H = new FontPropMM(fd, 1.9);
            fp_H.bBold = true;
            string msg = "";

            // The out parameters deliver the table's first and last row y, an error text and the
            // table parameters.
            garvotor_TemplateReadStatus myTemplate = pdfTools._Instance.readTemplateFromFile(this, fd, garvotor_templateType.GarvotorOrPage, out firstRowY, out lastRowY, out msg, out tparam);
            // On a template error the message is shown and Create returns, so the report gets no
            // pages.
            if (myTemplate == garvotor_TemplateReadStatus.error)
            {
                DialogResult res = MessageBox.Show(msg);
                return;
            }

            rPosLeft = (double)tparam.leftSpace;
            using (TableLayoutManager tlm = new TableLayoutManager(fp_H))
            {
                // Each container is as tall as the template's table area, e.g. firstRowY 40 and
                // lastRowY 270 give 230 mm.
                tlm.rContainerHeightMM = lastRowY - firstRowY;
                tlm.headerCellDef.rAlignV = 0.5;
                tlm.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.LightGray);
                // The handler runs whenever the manager needs a new container, which is what
                // creates each page.
                tlm.eNewContainer += new TableLayoutManager.NewContainerEventHandler(Tlm_NewContainer);
                tlm.headerCellDef.rAlignV = 0.5;
                tlm.headerCellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignV = 0.5;
                // Columns get indices 0 to 4 in creation order, and tlm.Add uses those indices.
                // The widths sum to 20 + 55 + 25 + 30 + 58 = 188 mm.
                TableLayoutManager.Column colA0 = new TableLayoutManager.ColumnMM(tlm, "A0", 20);
                TableLayoutManager.Column colB = new TableLayoutManager.ColumnMM(tlm, "B", 55);
                TableLayoutManager.Column colC = new TableLayoutManager.ColumnMM(tlm, "C", 25);
                TableLayoutManager.Column colD = new TableLayoutManager.ColumnMM(tlm, "D", 30);
                TableLayoutManager.Column colF = new TableLayoutManager.ColumnMM(tlm, "F", 58);

                // Horizontal alignment 0 is left and 1 is right; only column C, the size column,
                // is right-aligned.
                colA0._cellDef.rAlignH = 0;
                colB._cellDef.rAlignH = 0;
                colC._cellDef.rAlignH = 1;
                colD._cellDef.rAlignH = 0;
                colF._cellDef.rAlignH = 0;


                // A failing connector shows a message and the loop goes on with the next one.
                // Because NewRow has already run, that row may stay partly filled.
                foreach (var conn in connList)
                {
                    try
                    {
                        tlm.NewRow();
                        tlm.Add(0, new RepString(fp, conn.Nummer));
                        tlm.Add(1, new RepString(fp, conn.Haltung.Nummer));

                        // The size column shows the parent connector's Durchmesser when there is a
                        // parent. Otherwise it shows the pipe's Breite, passed through
                        // garvotorFormat.format with 0.
                        if(conn.ParentConnector != null)
                        {
                            tlm.Add(2, new RepString(fp, conn.ParentConnector.Durchmesser.ToString()));
                        }
                        else
                        {
                            tlm.Add(2, new RepString(fp, garvotorFormat.format(conn.Haltung.Breite, 0)));
                        }
                        tlm.Add(3, new RepString(fp, conn.anschlussType.ToString()));
                        tlm.Add(4, new RepString(fp, conn.Bezeichnung));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Fehler bei \r\n" + conn.ToString() + "\r\n\r\n" + ex.Message);
                    }
                }

                // Runs after all rows so iPageCount is final. The footer sits 1.5 mm below the
                // table, with page numbers such as "2/3".
                foreach (Page p in enum_Page)
                {
                    double nowY = lastRowY + 1.5;
                    p.AddLT_MM(rPosLeft, nowY, new RepString(fp, datum + ", gedruckt am " + DateTime.Now.ToShortTimeString()));
                    p.AddRT_MM(rPosRight, nowY, new RepString(fp, p.iPageNo.ToString() + "/" + iPageCount.ToString()));
                }
            }
        }

        /// <summary>
        /// Creates a new page and places the template and the container on page_Cur. The local p is
        /// not referenced after it is created.
        /// </summary>
        public void Tlm_NewContainer(object oSender, TableLayoutManager.NewContainerEventArgs ea)
        {
            Page p = new Page(this);
            pdfTools._Instance._A4Page.printTemplate(this.page_Cur, page_Cur.iPageNo, this.datum, "", this.header);
            ea.container.rHeightMM = (lastRowY - firstRowY);
            // The y works out to lastRowY − (lastRowY − firstRowY) = firstRowY, so each container
            // starts at the template's first row.
            page_Cur.AddMM(rPosLeft, (lastRowY - ea.container.rHeightMM), ea.container);
        }
    }

    /// <summary>
    /// Counts a manhole's parts per Bezeichnung.
    /// </summary>
    public static class TC_Component
    {
        /// <summary>
        /// Each new name gets a counter with summe 1, and later parts with that name only raise
        /// summe. Parts "A", "B", "A" give A = 2 and B = 1. With addOZ, oz is taken from the first
        /// part of each name only.
        /// </summary>
        public static Dictionary<string, GARVOTOR_Schachtbauteilzaehler> GetPartSumList(GarvotorSchacht s, bool addOZ = false)
        {
            var liste = new Dictionary<string, GARVOTOR_Schachtbauteilzaehler>();
            foreach (GARVOTOR_Schachtbauteil part in s.AllManholeParts)
            {
                if (liste.ContainsKey(part.Bezeichnung))
                {
                    liste[part.Bezeichnung].summe++;
                }
                else
                {
                    GARVOTOR_Schachtbauteilzaehler cur = new GARVOTOR_Schachtbauteilzaehler();
                    cur.partName = part.Bezeichnung;
                    if (addOZ)
                    {
                        cur.oz = part.Ordnungszahl;
                    }
                    cur.summe = 1;
                    liste.Add(part.Bezeichnung, cur);
                }
            }
            return liste;
        }
    }

    /// <summary>
    /// Prints quantity blocks onto the report's pages. rYTab is the running y of the table part and
    /// advances after each printed line.
    /// </summary>
    public class printPipeQuantityTool
    {
        private bool printManhole = true;
        private isl_interface_printPipeReport report;
        private FontProp fp;
        private FontProp fp_SubTitle;
        private FontProp fp_Title;
        private FontProp fp_SubTotal;
        /// <summary>
        /// rX, rXTab1 and rXTab2 are x positions in mm used for descriptions, formulas and
        /// right-aligned results.
        /// </summary>
        private double rX = 30; //linker Rand Überschrift/Tabellen
        private double rXTab1 = 60; //linker Rand Tabellenteil 1
        private double rXTab2 = 160; //rechter Rand Tabellenteil 2

        /// <summary>
        /// When false, the result column and subtotals are left out.
        /// </summary>
        private bool printResults = false;
        /// <summary>
        /// OZ of the previous row in the current block, used to detect a new position.
        /// CreateObjectBlock clears it at the start.
        /// </summary>
        private string previousOZ = "";

        #region properties
        /// <summary>
        /// Each property reads and writes the report object directly, so page state changed here is
        /// seen by the report and by later calls.
        /// </summary>
        private string datum { get { return report.Datum; } set { report.Datum = value; } }
        private string pageTitle { get { return report.PageTitle; } set { report.PageTitle = value; } }
        private int pageCounter { get { return report.PageCounter; } set { report.PageCounter = value; } }
        private Page page { get { return report.Page; } set { report.Page = value; } }
        private double rY { get { return report.RY; } set { report.RY = value; } }
        private double rYTab { get { return report.RYTab; } set { report.RYTab = value; } }

        private double rySkizze { get { return report.RYSkizze; } set { report.RYSkizze = value; } }
        private double firstRowY { get { return report.FirstRowY; } set { report.FirstRowY = value; } }
        private double lastRowY { get { return report.LastRowY; } set { report.LastRowY = value; } }

        /// <summary>
        /// The report's current pipe, passed on to NewPage when a page break occurs inside a block.
        /// </summary>
        private GarvotorHaltung acurrentPipe { get { return report.ActPipe; } }
        #endregion

        public printPipeQuantityTool(isl_interface_printPipeReport myReport)
        {
            report = myReport;
        }

        public void SetFontValues(FontProp myfp, FontProp myfp_Title, FontProp myfp_SubTitle, FontProp myfp_SubTotal)
        {
            fp = myfp;
            fp_Title = myfp_Title;
            fp_SubTitle = myfp_SubTitle;
            fp_SubTotal = myfp_SubTotal;
        }
        public void SetPrintOptions(bool printManhole, bool printResults)
        {
            this.printManhole = printManhole;
            this.printResults = printResults; //Gebe nur die Mengen aus. Menegenzusammenstellungen werden nicht ausgegeben
        }
        /// <summary>
        /// Prints the pipe block first. Manhole 1's block follows only if
        /// IsPrintFirstAtSewerSection allows it and its list is non-empty; otherwise, on a section
        /// change, only a heading line is printed. Manhole 2 is handled the same way, under the
        /// name returned in secondMH.
        /// </summary>
        public void PrintQuantities(GarvotorHaltung h, bool isPartial)
        {
            string namePipe = h.ToString();

            if (isPartial)
            {
                namePipe += " (Sektion)";
            }

                // The pipe block is printed without a page-break check before its heading.
                CreateObjectBlock(namePipe, h.PrintContainer, false); //Ausgabe der Pipe


            double subPipeSum = 0;

            //soll Schacht gedruckt werden?
            //Wird für den Schacht1 nur dann der Schacht gedruckt, wenn das ein richtiger Segment-Wechsel eintritt.
            printManhole = true;
            string secondMH;
            bool hasSectionChange;
            // The out values feed the following branches: hasSectionChange decides whether a
            // heading alone is printed.
            printManhole = h.Manhole1.IsPrintFirstAtSewerSection(h, out secondMH, out hasSectionChange);
            //nur wenn Liste gefüllt ist!!
            if (printManhole && h.Manhole1.PrintContainer.SortedListToPrint.Count > 0)
            {
                CreateObjectBlock(h.Manhole1.ToString(), h.Manhole1.PrintContainer, true);
            }
            else if (hasSectionChange)
            {
                //nur PageHeader ausgeben
                subPipeSum = rYTab;
                // rYTab goes through the local subPipeSum because a property cannot be passed by
                // ref. With isSecondLine, a heading over 80 characters takes up to two lines.
                PrintSplittetLineWithLineFeed(fp_SubTitle, h.Manhole1.ToString() + " (Abschnitt 1 bis 2)",
                    true, 80, rXTab1, ref subPipeSum, false, 1);
                rYTab = subPipeSum;
                rYTab += fp_SubTitle.rLineFeedMM;
            }

            //soll Schacht gedruckt werden?
            //Wird für den Schacht2 nur dann der Schacht gedruckt, wenn das ein richtiger Segment-Wechsel eintritt.
            if (h.Manhole2.IsPrintSecondAtSewerSection(h, out secondMH, out hasSectionChange))
            {
                // Adds a 2 mm gap and checks for room for two rows. CreateObjectBlock then adds 2
                // mm more and checks again.
                rYTab += 2;
                TestPageBreak(h, 2, 0);
                CreateObjectBlock(secondMH, h.Manhole2.PrintContainer, true);
            }
            else if (hasSectionChange)
            {
                //nur PageHeader ausgeben
                subPipeSum = rYTab;
                PrintSplittetLineWithLineFeed(fp_SubTitle, h.Manhole2.ToString() + " (Abschnitt vorletzte bis letzte)",
                    true, 80, rX, ref subPipeSum, false);
                rYTab = subPipeSum;
                rYTab += fp_SubTitle.rLineFeedMM;
            }
        }
        /// <summary>
        /// Prints one object's heading and then its sorted rows. Rows are grouped by a shortened
        /// OZ, each new group gets a position header, and with printResults each group ends with a
        /// subtotal of its non-help values.
        /// </summary>
        private void CreateObjectBlock(string objektName, clsPrintContainer pC, bool testPageBreakBefore)
        {
            //Container aus der zentralen Liste erstellen

            previousOZ = "";
            string lastUnit = "";
            bool printRow;
            // Leaves 2 mm and requires room for three rows plus one title row, so the heading does
            // not end a page alone.
            if (testPageBreakBefore)
            {
                rYTab += 2;
                TestPageBreak(acurrentPipe, 3, 1);
            }
            //Objektkopfausdruck
            page.AddAlignedMM(rXTab1, 0, rYTab, 1, new RepString(fp_SubTitle, objektName));
            rYTab += fp_SubTitle.rLineFeedMM;
            double subSum = 0, subCut = 0;

            int rowCounter = 0;
            int positionLength = 0;
            // auszugebende Zeilen erstellen
            foreach (iPrintContainer item in pC.SortedListToPrint.ToList<iPrintContainer>())
            {
                printRow = false;
                //auf Seitenumbruch prüfen
                TestPageBreak(acurrentPipe, 1, 0);

                string thisOZ = item.OZ;
                // The kept length is 14 plus the number of dots. "01.02.0030" has two dots, so 16
                // characters are kept, and OZ values that differ only after that share one header
                // and subtotal.
                positionLength = 14 + (thisOZ.Split('.').Length - 1);
                if (thisOZ.Length > positionLength)
                {
                    thisOZ = item.OZ.Substring(0, positionLength);
                }

                //Überschrift(en) nur wenn OZ sich ändert
                if (previousOZ != thisOZ)
                {
                    // A finished group gets its subtotal only when its sum is over 0.001 and
                    // results are printed.
                    if (subSum > 0.001 && printResults)
                    {
                        printSubTotal(previousOZ, subSum, lastUnit, rowCounter);
                    }
                    subSum = 0;
                    rowCounter = 0;

                    PrintPosiotionHeader(item);
                }

                string fText = item.FormulaText;


                // GM-link rows print their description on a line of their own above the formula,
                // at rXTab1.
                if (item.IsGMLink)
                {
                    page.AddAlignedMM(rXTab1, 0, rYTab, 1, new RepString(fp, item.Description));
                    rYTab += fp.rLineFeedMM;
                }

                // Help values append their result to the formula text and are labelled
                // "Mittelwert" plus the quantity type at rX.
                if (item.IsHelpValue)
                {
                    fText += " " + WeldeLin.F(item.Result);
                    page.AddAlignedMM(rX, 0, rYTab, 1, new RepString(fp, "Mittelwert " + item.QuantytyTpe));

                }

                // Prose text is printed only for units other than mm and Stck. Texts over 105
                // characters are cut by the talneRa.dataFunctions helpers with a limit of 105, and
                // each resulting row gets its own line.
                if (!string.IsNullOrEmpty(item.FormulaProsaText))
                {
                    if (item.Unit != solvino.Einheiten.Einheit.mm
                        && item.Unit != solvino.Einheiten.Einheit.Stck)
                    {
                        double rTabY_new = rYTab;
                        if (item.FormulaProsaText.Length > 105)
                        {
                            var split = talneRa.dataFunctions.SplitText(item.FormulaProsaText, 105);
                            foreach (string rowText in talneRa.dataFunctions.ConcatElements(split, 105))
                            {
                                printSingleLineWithLineFeed(fp, rowText, rXTab1, ref rTabY_new, false, 1);
                            }
                        }
                        else
                        {
                            printSingleLineWithLineFeed(fp, item.FormulaProsaText, rXTab1, ref rTabY_new, false, 1);
                        }
                        rYTab = rTabY_new;
                    }
                }
                //Formeln ausdrucken
                page.AddAlignedMM(rXTab1, 0, rYTab, 1, new RepString(fp, fText));
                //Ursprungsname or OZ
                if (!item.IsGMLink)
                {
                    if (item.Description != string.Empty)
                    {
                        page.AddAlignedMM(rX, 0, rYTab, 1, new RepString(fp, item.Description));
                    }
                }
                // Set before the result check, so every row advances rYTab below.
                printRow = true;

                if (printResults)
                {
                    // Ordinary rows print their result right-aligned at rXTab2 and add it to the
                    // group sum and row count.
                    if (!item.IsHelpValue) //nur wenn nicht Hilfswert
                    {
                        page.AddAlignedMM(rXTab2, 1, rYTab, 1, new RepString(fp, WeldeLin.F(item.Result) + " " + item.Unit.ToString()));
                        subSum += item.Result;
                        printRow = true;
                        rowCounter++;
                    }
                    else if (Math.Abs(subCut - item.Result) > 0.001)  //nur wenn nicht der selbe Wert
                    {
                        page.AddAlignedMM(rXTab1, 0, rYTab, 1, new RepString(fp, fText));
                        page.AddAlignedMM(rXTab2, 1, rYTab, 1, new RepString(fp, "entspricht " + WeldeLin.F(item.Result) + " " + item.Unit.ToString()));
                        subCut = item.Result;
                        printRow = true;
                    }

                }
                if (printRow)
                {
                    // Rows are spaced at 1.2 line feeds.
                    rYTab += fp.rLineFeedMM * 1.2; //mit etwas mehr Abstand nach jeder Position
                }
                previousOZ = thisOZ;
                lastUnit = item.Unit.ToString();
            }
            // The last group's subtotal is printed whenever the list is non-empty, without the
            // 0.001 threshold used inside the loop.
            if (printResults)
            {
                if (pC.SortedListToPrint.Count > 0)
                {
                    printSubTotal(previousOZ, subSum, lastUnit, rowCounter);
                }

            }
        }
        /// <summary>
        /// Checks for room for three rows, then prints the OZ at rX and the short text at rXTab1.
        /// With isSecondLine false, a short text over 80 characters shows only its first line.
        /// </summary>
        private void PrintPosiotionHeader(iPrintContainer pO)
        {
            TestPageBreak(acurrentPipe, 3, 0);
            page.AddAlignedMM(rX, 0, rYTab, 1, new RepString(fp, pO.OZ));

            double nowY = rYTab;
            PrintSplittetLineWithLineFeed(fp, pO.ShortText, false, 80, rXTab1, ref nowY, false);
            rYTab = nowY;
        }

        /// <summary>
        /// Advances by two line feeds of fp, not fp_SubTotal.
        /// </summary>
        private void printSubTotal(string lastOZ, double zSum, string lastUnit, int rowCounter)
        {
            page.AddAlignedMM(rX, 0, rYTab, 1, new RepString(fp_SubTotal, "Zwischensumme OZ " + lastOZ));
            page.AddAlignedMM(rXTab2, 1, rYTab, 1, new RepString(fp_SubTotal, WeldeLin.F(zSum) + " " + lastUnit));
            rYTab += 2 * fp.rLineFeedMM;
        }

        /// <summary>
        /// Alignment 0.5 centres the text on tX and 0 left-aligns it. tY then moves down by the
        /// font's line feed times lineFeedFactor.
        /// </summary>
        private void printSingleLineWithLineFeed(FontProp fpLocal, string expr, double tX, ref double tY, bool isCenter, double lineFeedFactor)
        {
            if (isCenter)
            {
                page.AddAlignedMM(tX, 0.5, tY, 1, new RepString(fpLocal, expr));
            }
            else
            {
                page.AddAlignedMM(tX, 0, tY, 1, new RepString(fpLocal, expr));
            }

            tY += fpLocal.rLineFeedMM * lineFeedFactor;

        }
        /// <summary>
        /// Words are added until the line reaches maxLength, so a line can overrun by one word.
        /// With maxLength 10, "alpha beta gamma" gives "alpha beta" first. Rejoining all words
        /// rebuilds expr, which is longer than maxLength, so the first loop stops before running
        /// out of words. The split path always advances by one full line feed and ignores
        /// lineFeedFactor.
        /// </summary>
        public void PrintSplittetLineWithLineFeed(FontProp fpLocal, string expr, bool isSecondLine, int maxLength, double tX, ref double tY, bool isCenter, double lineFeedFactor = 1)
        {
            string restText = "";
            int tInt = 0;
            if (expr.Length > maxLength)
            {
                string[] teile = expr.Split(' ');
                while (restText.Length < maxLength)
                {
                    if (tInt == 0)
                    {
                        restText = teile[tInt];
                    }
                    else
                    {
                        restText = restText + " " + teile[tInt];
                    }

                    tInt++;
                }
                if (isCenter)
                {
                    page.AddAlignedMM(tX, 0.5, tY, 1, new RepString(fpLocal, restText));
                }
                else
                {
                    page.AddAlignedMM(tX, 0, tY, 1, new RepString(fpLocal, restText));
                }

                tY += fpLocal.rLineFeedMM;

                // The second line starts with a space and holds the next words up to maxLength.
                // Any text after it is not printed.
                if (isSecondLine)
                {
                    restText = "";
                    while (restText.Length < maxLength)
                    {
                        if (tInt > teile.Length - 1)
                        {
                            break;
                        }
                        restText = restText + " " + teile[tInt];
                        tInt++;
                    }
                    if (isCenter)
                    {
                        page.AddAlignedMM(tX, 0.5, tY, 1, new RepString(fpLocal, restText));
                    }
                    else
                    {
                        page.AddAlignedMM(tX, 0, tY, 1, new RepString(fpLocal, restText));
                    }

                    tY += fpLocal.rLineFeedMM;
                }
            }
            else
            {
                printSingleLineWithLineFeed(fpLocal, expr, tX, ref tY, isCenter, lineFeedFactor);
            }
        }

        /// <summary>
        /// Starts a page and writes the template and the pipe header. When base details are
        /// enabled, it adds trench, cut, fill, pit and second-pipe lines. Finally it positions
        /// rYTab for the table.
        /// </summary>
        public void NewPage(GarvotorHaltung h, bool isNewPipe)
        {
            // The report object must also be a Report for this cast to succeed.
            page = new Page((Report)report);
            pageCounter++;
            //Seitenausdruck
            pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, pageTitle);

            //Kopfzeilenausdruck aktuelle Schachtdaten

            rY = firstRowY;
            string text = "Leitung: " + h.Nummer;
            Guid kGD = h.GetSignificantCostBearerID();
            // The name of the significant cost bearer is appended only when its id is not empty.
            if (kGD != Guid.Empty)
            {
                text += " ; Haltung " + sytaTec.Kostentraeger._Instance.FindBasis(kGD).Name;
            }

            page.AddMM(rX, rY, new RepString(fp_SubTitle, text));
            rY += fp_SubTitle.rLineFeedMM * 0.8;

            // prüfen ob Daven aus der Haltung verwendet werden Anfang
            double rYTabNew = 0;

            // Base details are printed only when the option casts to 0.
            if ((int)WeldeLin.Get().ModuleOptions.IsPrintBaseDetails == 0)
            {
                string xyz = "";
                if (h.TrenchStationList.Count > 0)
                {
                    // More than two stations give a warning text. One or two stations print the
                    // first station's total width.
                    if (h.TrenchStationList.Count > 2)
                    {
                        xyz = "Mehrfache Angaben der Trassenbreiten in der Haltung gefunden!";
                    }
                    else
                    {
                        xyz = "Trassenbreite Leitung: B = " + WeldeLin.F(h.TrenchStationList[0].GetSignificantTrechWidth().TotalWidth);
                    }
                    rYTabNew = rY;
                    printSingleLineWithLineFeed(fp, xyz, rX, ref rYTabNew, false, 1);
                    rY = rYTabNew;
                }

                string starString = "";
                string endString = "";
                double startCD = 0;
                double endCD = 0;
                // The cut formulas are taken from the first and last station only when the pipe
                // has trench stations, the old pavement is complete and no special layer
                // definition exists; otherwise a note text is printed.
                if (h.TrenchStationList.Count > 0 && h.hasCompletePavemtOld() && !h.hasSpecialLayerDef())
                {
                    starString = h.TrenchStationList[0].FirstCutFormula(h.cutHorIndex);
                    endString = h.TrenchStationList.Last().FirstCutFormula(h.cutHorIndex);
                }
                else
                {
                    starString = " wird unterschiedlich im Kanal ausgeführt";
                    endString = "";
                }
                // Always true, so the else branch prints the cut formulas whenever mid-depth is
                // off or the pipe has no stations.
                bool printDepthCutDirectConnected = true;    //werden im Kanal eingegeben
                xyz = "";
                // Start depth comes from the first station and end depth from the last station's
                // GeomBefore, and their mean is shown. For example, 1.20 and 1.80 give 1.50.
                if (WeldeLin.Get().isCutFromMidDepth && h.TrenchStationList.Count > 0)
                {
                    startCD = h.TrenchStationList[0].GetSignificantDepthCut();
                    endCD = h.TrenchStationList.Last().GeomBefore.DepthCut;
                    //auf Mittelwert mitteln
                    var midCD = (startCD + endCD) / 2;
                    var topStr = "Baugrubentiefe: " + WeldeLin.F(startCD) + " / " + WeldeLin.F(endCD) + " (Mittel " + WeldeLin.F(midCD) + ") m";

                    xyz = "Aushub: " + topStr;
                }
                else if (printDepthCutDirectConnected)
                {
                    xyz += starString;
                    if (endString != string.Empty)
                    {
                        xyz = xyz + " / " + endString;
                    }
                }

                rYTabNew = rY;
                // Over 130 characters only the first split line is printed.
                if (xyz.Length > 130)
                {
                    PrintSplittetLineWithLineFeed(fp, xyz, false, 130, rX, ref rYTabNew, false, 0.7);
                }
                else
                {
                    printSingleLineWithLineFeed(fp, xyz, rX, ref rYTabNew, false, 1);
                }
                rY = rYTabNew;
                xyz = "";
                // Fill formulas need stations and a complete new pavement; otherwise a note is
                // printed.
                if (h.TrenchStationList.Count > 0 && h.hasCompletePavemtNew())
                {

                    starString = h.TrenchStationList[0].FirstFillFormula(h.fillHorIndex);
                    endString = h.TrenchStationList.Last().FirstFillFormula(h.fillHorIndex);
                }
                else
                {
                    starString = "fehlende Schichteneingaben";
                    endString = "";
                }

                xyz += starString;
                if (endString != string.Empty)
                {
                    xyz = xyz + " / " + endString;
                }

                rYTabNew = rY;
                if (xyz.Length > 130)
                {
                    PrintSplittetLineWithLineFeed(fp, xyz, false, 130, rX, ref rYTabNew, false, 0.7);
                }
                else
                {
                    printSingleLineWithLineFeed(fp, xyz, rX, ref rYTabNew, false, 1);
                }
                rY = rYTabNew;

                // Prints ground and base heights behind the first station and before the last
                // station.
                if (WeldeLin.Get().isManholePit && h.TrenchStationList.Count > 0)
                {
                    xyz = "Grubensohle: " + WeldeLin.F(h.TrenchStationList[0].GeomBehind.GroundHeight) + " / " + WeldeLin.F(h.TrenchStationList[0].GeomBehind.BaseHeight) +
                        " -- " + WeldeLin.F(h.TrenchStationList.Last().GeomBefore.GroundHeight) + " / " + WeldeLin.F(h.TrenchStationList.Last().GeomBefore.BaseHeight);


                    rYTabNew = rY;
                    PrintSplittetLineWithLineFeed(fp, xyz, true, 110, rX, ref rYTabNew, false);
                    rY = rYTabNew;
                }

                // Describes the second pipe by its distance from Manhole1, its inner width and its
                // thicknesses.
                if (h.SecondPipe != null)
                {
                    xyz = "2. Leitung: " + WeldeLin.F(h.SecondPipe.getDistToMain(h.Manhole1)) + " m vom Schachtanfang, Dimension: " +
                        WeldeLin.F(h.SecondPipe.innerWidth) + " ; DN" + WeldeLin.F(h.SecondPipe.getCutThickness()) + " für Vollprofil" +
                        " bzw. DN" + WeldeLin.F(h.SecondPipe.getExtraThickness(h.StartLeitungszone)) + " / DN" + WeldeLin.F(h.SecondPipe.getExtraThickness(h.EndeLeitungszone));



                    rYTabNew = rY;
                    PrintSplittetLineWithLineFeed(fp, xyz, true, 110, rX, ref rYTabNew, false);
                    rY = rYTabNew;

                }
            }

            // On a new pipe the table starts 45 mm below rySkizze. Otherwise it starts 5 mm below
            // the header lines.
            if (isNewPipe)
            {
                rYTab = rySkizze + 45;
            }
            else
            {
                rYTab = rY + 5;
            }
        }

        /// <summary>
        /// Needed space is normalRows body line feeds plus headerRows title line feeds. With 4 mm
        /// and 6 mm feeds, rows 3 and 1 need 18 mm, so at rYTab 260 with lastRowY 275 a new page
        /// starts. After that break, rYTab continues 5 mm below the header lines.
        /// </summary>
        public void TestPageBreak(GarvotorHaltung h, int normalRows, int headerRows)
        {
            //der Rest muss noch ausgegeben werden
            double oldrYTab = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM;
            if (rYTab + oldrYTab > lastRowY)
            {
                //neue Seite
                NewPage(h, false);
            }
        }

    }
}
