/*
 * Builds a PDF quantity report with one section per house connection, on the Root.Reports Report
 * base. Create loads the page template, then walks the connection list, filtered by the selected
 * cost bearer and by the export option (private or not). For each connection it opens a page
 * through newPage, draws a side-view trench sketch with dimensions, writes the calculation
 * parameters, and then writes the quantity lines through writeQuantity, which groups them by item
 * number (OZ) with subtotals and optional prices. All writers share the vertical cursor rY, the
 * current page and currentConn, so a connection's page must exist before anything is written. A
 * page break repeats the header of currentConn.
 */
using RalleVia;
using talneRa;
using solsaBex;
using sytaTec;
using fennoNor;
using Root.Reports;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
  
    /// <summary>
    /// Root.Reports report whose Create override draws every page. The private fields hold layout
    /// positions in millimetres, fonts and price totals that are shared by the helper methods while
    /// Create runs.
    /// </summary>
    class printConnector : Report
    {
        /// <summary>
        /// Regular 1.9 mm body font, assigned in Create. TestPageBreak measures the room still
        /// needed in multiples of its line feed.
        /// </summary>
        private FontProp fp;
        private FontProp fpItalic;
        /// <summary>
        /// Bold 2.5 mm title font. Most rows, including rows printed in fp, move the cursor by this
        /// font's line feed.
        /// </summary>
        private FontProp fp_Title;
        /// <summary>
        /// Bold 1.9 mm font for item numbers, item headers and subtotal lines.
        /// </summary>
        private FontProp fp_SubTotal;
        /// <summary>
        /// Passed to the page template on every new page.
        /// </summary>
        private string datum;
        /// <summary>
        /// Top and bottom writing limits returned by the template read in Create. TestPageBreak
        /// compares against lastRowY, and newPage restarts at firstRowY.
        /// </summary>
        private double firstRowY;
        private double lastRowY;
        /// <summary>
        /// Report side. It drives the three isPrint overloads, the side label in newPage and the
        /// PrintManhole decision.
        /// </summary>
        private exportD11Option locOption;
        /// <summary>
        /// Vertical write cursor in mm, growing down the page. Every writer adds its text at rY and
        /// then advances it.
        /// </summary>
        private double rY;
        /// <summary>
        /// Left text column; Create sets it to 27 mm, the text column to 55, the value column to
        /// 100 and the right-aligned price column to 190.
        /// </summary>
        private double rX;
        private double rXTab;
        private double rXTab2;
        private double rxTabPrice;
        /// <summary>
        /// Increased by one in each newPage call, and printed as the page number at the end of each
        /// connection.
        /// </summary>
        private int pageCounter;
        /// <summary>
        /// Current page. newPage replaces it, so writes that follow a page break go to the new
        /// page.
        /// </summary>
        private Page page;
        /// <summary>
        /// Read once in the constructor. Guid.Empty disables the cost-bearer filter in Create.
        /// </summary>
        private Guid ktid;
        private bool withResult;
        private bool withPrices;
        /// <summary>
        /// Scratch string for the formula rows built in Create. WriteFormulaToPDF uses a local of
        /// the same name instead.
        /// </summary>
        private string formelText = "";
        /// <summary>
        /// Connection currently being printed. The helper methods pass it to TestPageBreak, so a
        /// continuation page repeats this connection's headers; Create sets it right after the
        /// first newPage call.
        /// </summary>
        private GarvotorHausanschluss currentConn;
        /// <summary>
        /// Unit price from the most recent writeSumToPDF call.
        /// </summary>
        private double unitPrice;
        private double totalPriceQuantity;
        /// <summary>
        /// Price total of one connection. Create resets it per connection, and writeSumToPDF adds
        /// each item's total to it.
        /// </summary>
        private double totalPriceConn;
        /// <summary>
        /// Counts price lookups that found no position level. A miss is not cached, so the same
        /// unknown OZ is counted again on each lookup.
        /// </summary>
        private int missingPrices;
        private Dictionary<string, pipePrintObject> printDict = new Dictionary<string, pipePrintObject>();
        private List<pipePrintObject> printList = new List<pipePrintObject>();
        private List<GarvotorHausanschluss> pipeList;
        /// <summary>
        /// Cache of unit prices by OZ, filled by getPriceByOZ. It lives as long as the report, so
        /// it is shared by all connections.
        /// </summary>
        private Dictionary<string, double> priceDict = new Dictionary<string, double>();

        /// <summary>
        /// Only stores the arguments. The cost-bearer ID is taken from the selection at
        /// construction time, so later selection changes do not affect this report.
        /// </summary>
        public printConnector(List<GarvotorHausanschluss> actPpeList, bool isResult, bool isPrices, string datum, exportD11Option expOption, int startPageNumber)

        {
            this.datum = datum;
            locOption = expOption;
            ktid = WeldeLin.Get().SelectedKTID;
            withResult = isResult;
            withPrices = isPrices;
            pipeList = actPpeList;
            pageCounter = startPageNumber;
        }

        /// <summary>
        /// Pen colour for the pipe lines of the sketch: magenta for Mischwasser, red for
        /// Schmutzwasser, blue for Regenwasser, and black for any other type.
        /// </summary>
        private Color getPipeColor(entwTypeList etype)
        {
            switch (etype)
            {
                case entwTypeList.Mischwasser:
                    return Color.Magenta;
                case entwTypeList.Schmutzwasser:
                    return Color.Red;
                case entwTypeList.Regenwasser:
                    return Color.Blue;
                default:
                    return Color.Black;
            }
        }

        /// <summary>
        /// Reserves nextRowCounter × 2 fp line feeds below the cursor. If that would pass lastRowY,
        /// it starts a new page for lH. For example, an item header passes 5 and so needs room for
        /// ten fp line feeds.
        /// </summary>
        private void TestPageBreak(GarvotorHausanschluss lH, int nextRowCounter)
        {
            double val = nextRowCounter *2* fp.rLineFeedMM;
            if ((rY + val) > this.lastRowY)
            {
                newPage(lH);
            }
        }

        /// <summary>
        /// Starts a page and prints the template with a side label, then the connection title
        /// lines. The label is "Privat" for the private option, "öffentlich" for a new connection
        /// with a cost-bearer station above zero, and otherwise the connection's anschlussType. The
        /// cursor ends below the title lines, ready for the caller.
        /// </summary>
        private void newPage(GarvotorHausanschluss lH)
        {
            string str = "";
            this.page = new Page(this);
            this.pageCounter++;
            this.rY = 55.0;
            if (this.locOption == exportD11Option.privatePart)
            {
                pdfTools._Instance._A4Page.printTemplate(this.page, this.pageCounter, this.datum, "Privat");
            }
            else if ((lH.KostentraegerStation > 0.0) && !lH.IsExisting)
            {
                pdfTools._Instance._A4Page.printTemplate(this.page, this.pageCounter, this.datum, "öffentlich");
            }
            else
            {
                pdfTools._Instance._A4Page.printTemplate(this.page, this.pageCounter, this.datum, lH.anschlussType.ToString());
            }
            this.rY = this.firstRowY;
            // A non-blank description is appended to the number with " - ". Otherwise the number
            // stands alone.
            if (lH.Bezeichnung.Trim() != "")
            {
                str = lH.Nummer + " - " + lH.Bezeichnung;
            }
            else
            {
                str = lH.Nummer;
            }
            this.page.AddMM(this.rX, this.rY, new RepString(this.fp_Title, "Anschlusskanal (HA):  " + str));
            this.rY += this.fp_Title.rLineFeedMM;
            double startStationValue = 0.0;
            double endStationValue = 0.0;
            string stationText = "";
            // Default subtitle naming the sewer section and the station. A connection at a manhole
            // replaces it with the manhole name.
            string titleText = string.Concat("  Hausanschluss zu Haltung: ",
                                        lH.Haltung.Nummer,
                                        " an Station: ",
                                        WeldeLin.F(lH.Station),
                                        "m");
            if (lH._IsAtManhole)
            {
                titleText = "Anschluss an "+lH.Haltung.getManholeName(lH.Station) +" zu " + lH.Haltung.Nummer +"m";
            }

            // With at least one quantity station, the subtitle gains the excavation depth of the
            // first and last station and their mean. For example, 1.20 and 1.80 give a mean of
            // 1.50.
            if (lH.QuantityStationList != null)
            {
                if (lH.QuantityStationList.Count > 0)
                {
                    startStationValue = lH.QuantityStationList[0].DepthCalc;
                    endStationValue = lH.QuantityStationList[lH.QuantityStationList.Count - 1].DepthCalc;
                    stationText = "  Aushubtiefe vom: " + WeldeLin.F(startStationValue) + "m bis " + WeldeLin.F(endStationValue) + "m am Anschlusspunkt " + WeldeLin.F((startStationValue + endStationValue) / 2);
                    titleText = titleText + " mit " + stationText + "m";
                }
            }

            if (lH.ExcavationModePlanum)
            {
                titleText += "  ( Baugrubensohle = Planum)";
            }
            // The second title line is added only when the connection has a Haltung.
            if (lH.Haltung != null)
            {
                this.page.AddMM(this.rX, this.rY, new RepString(this.fp_Title, titleText));
                this.rY += this.fp_Title.rLineFeedMM;
            }
        }

        /// <summary>
        /// Prints one quantity line for the selected cost side. A change of item number first
        /// closes the previous item with its subtotal (only when results or prices are shown and
        /// the sum is positive) and then prints the new item header. oldOZ, oldUnit and zSum carry
        /// the running state across calls.
        /// </summary>
        private void writeQuantity(iPrintContainer pO, iPrintContainer NextPO, ref string oldOZ, ref string oldUnit, ref double zSum)
        {
            // Skips containers that belong to the other cost side; see isPrint(bool).
            if (this.isPrint(pO.IsPrivate))
            {
                {
                    if (oldOZ != pO.OZ)
                    {
                        if (this.withResult || this.withPrices)
                        {
                            if (zSum > 0.0)
                            {
                                bool ok = this.writeSumToPDF(oldOZ, oldUnit, zSum);
                            }
                            zSum = 0.0;
                        }
                        // When the first container of a new item is a help value, the header is
                        // taken from the following container, so it shows that container's OZ and
                        // short text.
                        iPrintContainer pO2 = pO;
                        if (pO.IsHelpValue && NextPO != null)
                        {
                            pO2 = NextPO;
                        }
                        // Asks for room for five rows so that the header does not end a page apart
                        // from its formula lines.
                        bool ok2 = this.writeHaederToPDF(pO2, 5);
                    }
                    // The group state moves on only when a formula row was written. Containers
                    // with an empty OZ are rejected there and leave oldOZ unchanged.
                    if (WriteFormulaToPDF(pO, ref zSum))
                    {
                        oldOZ = pO.OZ;
                        oldUnit = pO.Unit.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Prints the subtotal of one item and, with prices, a price line. An empty OZ prints
        /// nothing and returns false, which makes the first call of a run, still on the initial ""
        /// state, a no-op.
        /// </summary>
        private bool writeSumToPDF(string oldOZ, string oldUnit, double zSum)
        {
            if (oldOZ == string.Empty)
            {
                return false;
            }
            TestPageBreak(currentConn, 1);
            page.AddMM(rX, rY, new RepString(fp_SubTotal, oldOZ + "  Summe:"));
            page.AddRightMM(rxTabPrice, rY, new RepString(fp_SubTotal, WeldeLin.F(zSum) + " [ " + oldUnit + " ]"));
            rY += fp_Title.rLineFeedMM;
            string str = "";
            // Price line: unitPrice × zSum goes through IF.CommercialRound with 2, and the result
            // is added to the connection total. For example, zSum 12.5 and unitPrice 40 give a
            // product of 500. An unknown OZ gives unit price 0 and so adds nothing.
            if (withPrices)
            {
                unitPrice = getPriceByOZ(oldOZ);
                totalPriceQuantity = IF.CommercialRound(unitPrice * zSum, 2);
                totalPriceConn += totalPriceQuantity;
                str = WeldeLin.F(zSum) + " [ " + oldUnit + " ] x "
                    + formatTool.formatedEuroStr(unitPrice, false)
                    + " = " + formatTool.formatedEuroStr(totalPriceQuantity, true);
                page.AddRightMM(rxTabPrice, rY, new RepString(fp_SubTotal, str));
                rY += fp_Title.rLineFeedMM;
            }
            return true;
        }

        /// <summary>
        /// Prints the item number at rX and its short text at rXTab on one row. An empty OZ prints
        /// nothing. rowcounter is the number of rows reserved beforehand.
        /// </summary>
        private bool writeHaederToPDF(iPrintContainer p3d, int rowcounter)
        {
            if (p3d.OZ == string.Empty)
            {
                return false;
            }
            TestPageBreak(currentConn, rowcounter);
            page.AddMM(rX, rY, new RepString(fp_SubTotal, p3d.OZ));
            page.AddMM(rXTab, rY, new RepString(fp_SubTotal, p3d.ShortText));
            rY += fp_Title.rLineFeedMM;
            return true;
        }

        /// <summary>
        /// Writes one formula row, and for results that are not help values adds the result to
        /// zSum. An empty OZ writes nothing and returns false.
        /// </summary>
        private bool WriteFormulaToPDF(iPrintContainer p3d, ref double zSum)
        {
            if (p3d.OZ == string.Empty)
            {
                return false;
            }

            TestPageBreak(currentConn, 2);

            string formelText = p3d.FormulaText;
            string quantytyTpe = p3d.QuantytyTpe;

            // A help value is shown as "[{Result} {Unit}] = {formula}", and its type gets the
            // prefix "zZg;". Format argument 0 does not appear in the template.
            if (p3d.IsHelpValue)
            {
                formelText = string.Format("[{2} {3}] = {1}", p3d.QuantytyTpe, formelText, p3d.Result, p3d.Unit);
                quantytyTpe = "zZg;" + quantytyTpe;
            }

            // The prose row is printed only when prose text exists and the unit is not keine. This
            // row advances by the fp line feed, not the title one.
            if (!string.IsNullOrEmpty(p3d.FormulaProsaText))
            {
                if (p3d.Unit != solvino.Einheiten.Einheit.keine)
                {
                    if (p3d.Unit != solvino.Einheiten.Einheit.keine)
                    {
                        this.page.AddMM(this.rXTab, this.rY, new RepString(this.fp, quantytyTpe + "; " + p3d.FormulaProsaText + ";"));
                        this.rY += this.fp.rLineFeedMM;
                    }
                }
            }
            string text = "";
            // Help values show no result and stay out of the running sum.
            if (!p3d.IsHelpValue)
            {
                if (this.withResult)
                {
                    text = WeldeLin.F(p3d.Result) + " [ " + p3d.Unit.ToString() + " ]";
                    this.page.AddRightMM(this.rxTabPrice, this.rY, new RepString(this.fp, text));
                }
                // Summed whatever is shown; the subtotal is only printed with results or prices.
                zSum = zSum + p3d.Result;
            }
            // The formula shares the row with the right-aligned result, so the cursor advances
            // only once.
            this.page.AddMM(this.rXTab, this.rY, new RepString(this.fp, formelText));
            this.rY += fp_Title.rLineFeedMM;
            return true;
        }

        /// <summary>
        /// True when the container's side matches the report. The private option prints only
        /// private containers, and any other option prints only non-private ones.
        /// </summary>
        private bool isPrint(bool isPrivatePart)
        {
            if (this.locOption == exportD11Option.privatePart && isPrivatePart)
            {
                return true;
            }
            if (this.locOption != exportD11Option.privatePart && isPrivatePart == false)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Station filter for the cost-bearer split. A split station below 0.001 lets every station
        /// through. The private side drops stations before the split, and other options drop
        /// stations after it, so a station exactly at the split prints on both sides. Example with
        /// a split at 4.0: private prints 4.0 and up, public prints up to 4.0.
        /// </summary>
        private bool isPrint(double ktStation, double actStation)
        {
            if (ktStation < 0.001)
            {
                return true;
            }

            if (this.locOption == exportD11Option.privatePart)
            {
                if (actStation < ktStation)
                {
                    return false;
                }
            }
            if (this.locOption != exportD11Option.privatePart && actStation > ktStation)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Matching by cost-bearer name. The private option accepts only "Privat", and every other
        /// option accepts anything except "Privat".
        /// </summary>
        private bool isPrint(string kostenTraeger)
        {
            if (this.locOption == exportD11Option.privatePart)
            {
                if (kostenTraeger != "Privat")
                {
                    return false;
                }
            }
            if (this.locOption != exportD11Option.privatePart && kostenTraeger == "Privat")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Looks up the unit price in the cache first, then in the Leistungsverzeichnis position
        /// level, caching a price when one is found. With no level it counts a missing price and
        /// returns 0.
        /// </summary>
        private double getPriceByOZ(string OZ)
        {
            if (this.priceDict.ContainsKey(OZ))
            {
                return this.priceDict[OZ];
            }
            PositionStufe stufe = Leistungsverzeichnis.Instance.GetStufe(OZ);
            if (stufe != null)
            {
                double unitPrice = stufe.Einzelpreis;
                this.priceDict.Add(OZ, unitPrice);
                return unitPrice;
            }
            this.missingPrices++;
            return 0.0;
            
        }

        /// <summary>
        /// Maps a station to an x position on the sketch. Stations from PitSub on (with a 0.001
        /// tolerance) are measured from PitSub and scaled over the length HaLaenge2D − PitSub.
        /// Example: PitSub 1, HaLaenge2D 11, sketch 140 mm, station 6 → 5/10 × 140 = 70 mm right of
        /// locStartX. Stations before PitSub use the station itself over the same length.
        /// </summary>
        private double interpolSketchX(GarvotorHausanschluss lH, double locStartX, double laengeGrabenSkizze, double station)
        {
            if ((station - lH.PitSub) > -0.001)
            {
                return locStartX + ((station - lH.PitSub) / (lH.HaLaenge2D - lH.PitSub)) * laengeGrabenSkizze;
            }
            return locStartX + (station / (lH.HaLaenge2D - lH.PitSub)) * laengeGrabenSkizze;
        }

        /// <summary>
        /// End-manhole quantities are printed only when an end manhole exists. They are left out
        /// when the option is notPrivatePart and the connection has a cost-bearer station above
        /// zero.
        /// </summary>
        private bool PrintManhole(GarvotorHausanschluss connector, exportD11Option option)
        {
            if (connector.endManhole == null)
            {
                return false;
            }
            if ((connector.KostentraegerStation > 0) && (option == exportD11Option.notPrivatePart))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the whole document. It sets up fonts and pens, reads the template, and then
        /// renders each selected connection in turn: sketch, parameter rows, quantity rows and
        /// totals. After the loop it reports any missing prices.
        /// </summary>
        protected override void Create()
        {
            FontDef fontDef = new FontDef(this, FontDef.StandardFont.Helvetica);
            this.fp = new FontPropMM(fontDef, 1.9);
            FontProp fp2 = new FontPropMM(fontDef, 1.5);
            // Rotated by 270° so the depth labels run along the vertical measurement lines.
            FontProp fontPropTurned = new FontPropMM(fontDef, 1.5);
            fontPropTurned.rAngle = 270.0;
            this.fp_Title = new FontPropMM(fontDef, 2.5);
            this.fp_Title.bBold = true;
            this.fp_SubTotal = new FontPropMM(fontDef, 1.9);
            this.fp_SubTotal.bBold = true;
            BrushProp brushProp = new BrushProp(this, Color.Black);
            PenProp penProp = new PenProp(this, 1.0);
            PenProp pipePen = new PenProp(this, 1.0, Color.Gray);
            PenProp screenPen = new PenProp(this, 1.0, Color.Gray);
            PenProp bodenLinePen = new PenProp(this, 1.0, Color.Red);
            PenProp wasseroberflaeche = new PenProp(this, 1.0, Color.Blue);
            PenProp measurPen = new PenProp(this, 0.3);
            // Sketch geometry in mm. The connection starts at rX + XStart = 42, and the trench
            // drawing is 140 mm long.
            double baseLineY = 100.0;
            double XStart = 15.0;
            this.rX = 27.0;
            this.rXTab = (55.0);
            this.rXTab2 = (100.0);
            this.rxTabPrice = (190.0);
            double baseLineY2 = baseLineY;
            double laengeGrabenSkizze = (140.0);
            double stationEndTextY = (278.0);
            double locWandStaerke = 0.0;

            double karte = 0;
            double privatMitte = 0;

            double val9 = 0.0;
            string mbuf = "";
            // Fills firstRowY and lastRowY from the template. On an error the message text is
            // shown and no pages are produced.
            RalleVia.garvotor_TemplateReadStatus error = pdfTools._Instance .readTemplateFromFile(this, fontDef, garvotor_templateType.Kanal, out this.firstRowY, out this.lastRowY, out mbuf);
            if (RalleVia.garvotor_TemplateReadStatus.error == error)
            {
                DialogResult result = MessageBox.Show(mbuf);
            }
            else
            {
                // Reserves one title line, then anchors the sketch to the template. For example, a
                // firstRowY of 40 after this step puts baseLineY2 at 100 − 50 + 40 = 90.
                this.firstRowY += this.fp_Title.rLineFeedMM;
                baseLineY2 = baseLineY2 - 50.0 + this.firstRowY;
                this.pageCounter = 0;
                this.totalPriceQuantity = 0.0;
                this.totalPriceConn = 0.0;
                this.missingPrices = 0;
                foreach ( GarvotorHausanschluss lH in this.pipeList)
                {
                    // With a selected cost bearer, only connections whose significant cost-bearer
                    // ID equals it are printed.
                    if (this.ktid != Guid.Empty)
                    {
                        if (lH.GetSignificantCostBearerID() != this.ktid) { continue; }
                    }
                    // The private option skips connections whose cost-bearer station is exactly 0.
                    // Other options take all connections. Connections without a Haltung are
                    // skipped in every case.
                    if ((locOption != exportD11Option.privatePart) || (lH.KostentraegerStation != 0.0))
                    {
                        if (lH.Haltung != null)
                        {
                            // The page must exist before any drawing. The price total and
                            // currentConn are then reset for this connection before the helper
                            // methods use them.
                            newPage(lH);
                            totalPriceConn = 0.0;
                            currentConn = lH;
                            double start = lH.tiefeAnfangGraben;

                            double end = lH.tiefeEndeGraben;
                            double abn = 0;
                            if (lH.KostentraegerStation > 0.0)
                            {
                                abn = lH.getDepthAtKostentraegerStat();
                            }
                            // Left edge of the trench sketch: 27 + 15 + 10 = 52 mm.
                            double XCurr = rX + XStart + 10.0;

                            pipePen.color = getPipeColor(lH.Haltung.GetDewateringTypeParent());

                            // At a manhole a manhole symbol is drawn with the label "Schacht" and
                            // the manhole name. Otherwise a circle of radius 5 mm is drawn 8 mm
                            // above the baseline, with a short ground line and a vertical line.
                            if (lH._IsAtManhole)
                            {
                                page.AddLT_MM(rX + XStart + 4.9, baseLineY2 - 20.0, new RepLineMM(pipePen, 0.0, 20.0));
                                page.AddLT_MM(rX + XStart + 4.9, baseLineY2 - 20.0, new RepLineMM(pipePen, -4.9, -5.0));
                                page.AddLT_MM(rX + XStart, baseLineY2 - 30.0, new RepLineMM(pipePen, 0.0, 5.0));
                                page.AddLT_MM(rX + XStart, baseLineY2 - 30.0, new RepLineMM(pipePen, -10.0, 0.0));

                                page.AddLT_MM(rX + XStart, baseLineY2 - 25.0, new RepLineMM(pipePen, -10.0, 0.0));


                                page.AddLT_MM(rX + XStart - 15.0, baseLineY2, new RepLineMM(penProp, 25.0, 0.0));
                                page.AddMM(rX + XStart - 15.0, baseLineY2 - 20.0, new RepString(fp, "Schacht"));
                                if (lH.Haltung != null)
                                {
                                    page.AddMM(rX + XStart - 15.0, baseLineY2 - 16.0, new RepString(fp, lH.Haltung.getManholeName(lH.Station)));
                                }
                            }
                            else
                            {
                                page.AddCC_MM(rX + XStart, baseLineY2 - 8, new RepCircleMM(penProp, 5.0));
                                page.AddLT_MM(rX + XStart - 10.0, baseLineY2, new RepLineMM(penProp, 20.0, 0.0));
                                page.AddLT_MM(rX + XStart - 10.0, baseLineY2 - 30.0, new RepLineMM(penProp, 0.0, 30.0));
                            }

                            page.AddLT_MM(XCurr, baseLineY2 - 30.0, new RepLineMM(penProp, laengeGrabenSkizze, 0.0));
                            page.AddLT_MM(XCurr, baseLineY2 - 5.0, new RepLineMM(penProp, laengeGrabenSkizze, -4.0));
                            page.AddLT_MM(XCurr, baseLineY2 - 30.0, new RepLineMM(penProp, 0.0, 30.0));

                            // Rohrscheitel Kanalachse
                            page.AddLT_MM(rX + XStart + 4.9, baseLineY2 - 9.8, new RepLineMM(pipePen, laengeGrabenSkizze + 4.9, -4.0));
                            // Rohrscheitel Außenrohr
                            page.AddLT_MM(rX + XStart + 5.0, baseLineY2 - 6.8, new RepLineMM(pipePen, laengeGrabenSkizze + 5.0, -4.0));

                            // Each excavated pavement layer becomes a red line from its start to
                            // its end station. It lies 16.67 mm per metre of total thickness below
                            // the trench top line; for example, a thickness of 0.6 puts it 10 mm
                            // below the top. The "dw:" label sits centred, 10 mm to the left.
                            double SecStartX = XCurr;
                            if (lH.AushubOberbau.Count > 0)
                            {
                                int ka = lH.AushubOberbau.Count;
                                garvotor_interface_oberbauten3D_sewerPavement actSectionC = null;
                                for (int i = 0; i < lH.AushubOberbau.Count; i++)
                                {
                                    actSectionC = lH.AushubOberbau[i];

                                    SecStartX = interpolSketchX(lH, XCurr, laengeGrabenSkizze, actSectionC.GetStartStationValue());

                                    double secEndX = interpolSketchX(lH, XCurr, laengeGrabenSkizze, actSectionC.GetEndStationValue());
                                    page.AddLT_MM(SecStartX, baseLineY2 - (30.0 - 16.666666666666668 * actSectionC.IF_GetDickeGesamt()), new RepLineMM(bodenLinePen, secEndX - SecStartX, 0.0));

                                    page.AddMM((SecStartX + secEndX) / 2 - 10, baseLineY2 - (30.2 - 16.666666666666668 * actSectionC.IF_GetDickeGesamt()), new RepString(fp2, "dw: " + WeldeLin.F(actSectionC.IF_GetDickeGesamt())));

                                    SecStartX = secEndX;

                                }
                            }
                            double lengthPublic = 0.0;
                            double lengthPrivate = 0.0;
                            double val28 = 0.0;
                            // Lengths for the dimensions further down: the manual lengths if the
                            // user set them, otherwise the 3D cylinder lengths summed separately
                            // for the private and non-private parts.
                            if (lH.isUserLenght)
                            {
                                lengthPublic = lH.Length3DpublicManual;
                                lengthPrivate = lH.Length3DprivateManual;
                            }
                            else
                            {
                                foreach (pipe3D cylinder in lH.CalcCylinders3D)
                                {
                                    if (cylinder.isPrivateKT)
                                    {
                                        lengthPrivate += cylinder.length;
                                    }
                                    else
                                    {
                                        lengthPublic += cylinder.length;
                                    }
                                }
                            }
                            // State for the depth measurements. It holds the label offset, the x
                            // and station of the last measured station, and a count of measured
                            // stations.
                            RalleVia.textOffset textOffset1 = RalleVia.textOffset.none;
                            double lastX2 = 0;
                            double actCutx = 0;
                            int messurementCounter = 0;

                            double sCutThickness = 0;
                            double sCutStstion = 0;
                            double endY = baseLineY2 - 30.0;
                            if (lH.QuantityStationList != null)
                            {
                                bool stepstart = true;
                                for (int s = 0; s < lH.QuantityStationList.Count; s++)
                                {
                                    quantityObjAtStation station = lH.QuantityStationList[s];

                                    // Skips a station whose cut thickness (within 0.01) and
                                    // station (within 0.1) match the last measured one. Because
                                    // the state starts at 0, a station at 0 with zero thickness is
                                    // also skipped.
                                    if ((Math.Abs(sCutThickness - station.CutThickness) < 0.01) && (Math.Abs(sCutStstion - station.station) < 0.1))
                                    {
                                        continue;
                                    }


                                    if (isPrint(lH.KostentraegerStation, station.station) == false)
                                    {
                                        continue;
                                    }

                                    // Stations before PitSub are not drawn.
                                    if (station.station >= lH.PitSub)
                                    {
                                        if (s > 0)
                                        {
                                            if (s < lH.QuantityStationList.Count - 1)
                                            {
                                               
                                                    // Inner stations get stepstart from their
                                                    // neighbours, and the last station gets false. The
                                                    // first station keeps the previous value, which
                                                    // starts as true.
                                                    stepstart = lH.QuantityStationList[s].IsStepStart(lH.QuantityStationList[s - 1], lH.QuantityStationList[s + 1], true);
                                            }
                                        }                                     

                                        if (s == lH.QuantityStationList.Count-1)
                                        {
                                            stepstart = false;
                                        }


                                        // Y on the sloped trench bottom. For example, a station
                                        // halfway along (station − PitSub = HaLaenge2D / 2) gives
                                        // baseLineY2 − 7.
                                        double actY = baseLineY2 - 5.0 - 4.0 * ((station.station - lH.PitSub) / lH.HaLaenge2D);
                                         actCutx = interpolSketchX(lH, XCurr, laengeGrabenSkizze, station.station);
                                        // Labels closer than 2 mm to the previous one move to the
                                        // side. Labels within 5 mm alternate down and up, starting
                                        // with down. Labels farther away get no offset.
                                        if (messurementCounter > 0)
                                        {
                                                // Werte um 2 bzw 5 mm verschieben
                                                if (Math.Abs(actCutx - lastX2) < 2.0)
                                                {
                                                    textOffset1 = RalleVia.textOffset.side;
                                                }
                                                else
                                                {
                                                    if (Math.Abs(actCutx - lastX2) < 5.0)
                                                    {
                                                        if (textOffset1 == RalleVia.textOffset.down)
                                                        {
                                                            textOffset1 = RalleVia.textOffset.up;
                                                        }
                                                        else if (textOffset1 == RalleVia.textOffset.up)
                                                        {
                                                            textOffset1 = RalleVia.textOffset.down;
                                                        }
                                                        else
                                                        {
                                                            textOffset1 = RalleVia.textOffset.down;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        textOffset1 = RalleVia.textOffset.none;
                                                    }
                                                }
                                        }
                                        // In planum mode the line ends at the pavement depth at
                                        // this station. Otherwise endY keeps its current value,
                                        // which starts at the trench top line.
                                        if (lH.ExcavationModePlanum)
                                    {
                                        endY = baseLineY2 - (30.2 - 16.666666666666668 * currentConn.GetPavementThicknesAtStation(station.station, stepstart, true));
                                    }

                                        // The label is "A" (or "P" in planum mode) followed by the
                                        // cut thickness.
                                        string aushubtext = "A";
                                        if (lH.ExcavationModePlanum)
                                        {
                                            aushubtext = "P";
                                        }

                                        RalleVia.pdfTools._Instance.verticalMessurLineTextOffset(page, measurPen, fontPropTurned, actCutx, actY, endY,
                                                                                            aushubtext + ":" + WeldeLin.F(station.CutThickness), textOffset1);


                                    // From the second measured station on, the station distance to
                                    // the previous one is dimensioned 10 mm below the baseline.
                                    if (messurementCounter > 0)
                                    {
                                        RalleVia.pdfTools._Instance.horizontalMessurLine(page, measurPen, fp2, lastX2, actCutx, baseLineY2 + 10.0, "" + WeldeLin.F(station.station - sCutStstion));
                                    }

                                        // Remembers this station for the duplicate check, the
                                        // label offset and the next distance dimension.
                                        lastX2 = actCutx;
                                        sCutThickness = station.CutThickness;
                                        sCutStstion = station.station;
                                        messurementCounter++;
                                    }
                                }
                            }
                            // When PitSub is above 0.0001, the bottom dimension is split into the
                            // PitSub part (from 47 mm to the sketch edge) and the remaining
                            // channel part. Otherwise one dimension spans the whole connection.
                            if (lH.PitSub > 0.0001)
                            {
                                RalleVia.pdfTools._Instance.horizontalMessurLine(page, measurPen, fp2, XCurr, rX + XStart + laengeGrabenSkizze + 10.0, baseLineY2 + 15.0, "Kanal " + WeldeLin.F(lH.HaLaenge2D - lH.PitSub));
                                RalleVia.pdfTools._Instance.horizontalMessurLine(page, measurPen, fp2, rX + XStart + 5.0, XCurr, baseLineY2 + 15.0, "" + WeldeLin.F(lH.PitSub));
                            }
                            else
                            {
                                RalleVia.pdfTools._Instance.horizontalMessurLine(page, measurPen, fp2, rX + XStart + 5.0, rX + XStart + laengeGrabenSkizze + 10.0, baseLineY2 + 15.0, "Kanal " + WeldeLin.F(lH.HaLaenge2D - lH.PitSub));
                            }

                            // Split marker at KostentraegerStation / HaLaenge2D × 150 mm. For
                            // example, station 4 of length 10 gives 60 mm, so a red dashed line at
                            // 102 mm. measurPen is one shared object, so it must be reset to solid
                            // black afterwards, or all later dimensions would be drawn red and
                            // dashed.
                            if (lH.KostentraegerStation > 0.0)
                            {
                                karte = ((lH.KostentraegerStation / lH.HaLaenge2D) * (laengeGrabenSkizze + 10.0));
                                page.AddMM(rX + XStart + karte / 2.0, baseLineY2 - 40.0, new RepString(fp, "öffentlich"));
                                measurPen.rPatternOn = 3.0;
                                measurPen.rPatternOff = 3.0;
                                measurPen.color = System.Drawing.Color.Red;
                                page.AddLT_MM(rX + XStart + karte, baseLineY2 - 40.0, new RepLineMM(measurPen, 0.0, 50.0));

                                measurPen.rPatternOn = 0.0;
                                measurPen.rPatternOff = 0.0;
                                measurPen.color = System.Drawing.Color.Black;

                                // Centre of the private part, scaled the same way. For example,
                                // split 4 of length 10 → station 7 → 105 mm, so the "Privat" label
                                // is at 147 mm.
                                privatMitte = lH.KostentraegerStation + ((lH.HaLaenge2D - lH.KostentraegerStation) / 2.0);
                                privatMitte = (privatMitte / lH.HaLaenge2D) * (laengeGrabenSkizze + 10.0);
                                page.AddMM(rX + XStart + privatMitte, baseLineY2 - 40.0, new RepString(fp, "Privat"));
                                RalleVia.pdfTools._Instance.horizontalMessurLine(page, measurPen, fp2, XCurr, rX + XStart + karte, baseLineY2 - 35.0,
                                                            WeldeLin.F(lH.KostentraegerStation - lH.PitSub));

                                RalleVia.pdfTools._Instance.horizontalMessurLine(page, measurPen, fp2, rX + XStart + karte, rX + XStart + (laengeGrabenSkizze + 10.0), baseLineY2 - 35.0,
                                                            WeldeLin.F(lH.HaLaenge2D - lH.KostentraegerStation));

                                // With a split, the total dimension shows the public plus the
                                // private length; without one, the public length only.
                                RalleVia.pdfTools._Instance.horizontalMessurLine(page, measurPen, fp2, rX + XStart + 5.0, rX + XStart + laengeGrabenSkizze + 10.0, baseLineY2 + 20.0, "Kanal " + WeldeLin.F(lengthPublic + lengthPrivate));

                            }
                            else
                            {
                                RalleVia.pdfTools._Instance.horizontalMessurLine(page, measurPen, fp2, rX + XStart + 5.0, rX + XStart + laengeGrabenSkizze + 10.0, baseLineY2 + 20.0, "Kanal " + WeldeLin.F(lengthPublic));
                            }
                            // Text starts 10 mm below the baseline, plus four title line feeds.
                            this.rY = baseLineY2 + 10.0;
                            this.rY += this.fp_Title.rLineFeedMM * 4.0;
                            page.AddMM(rX, rY, new RepString(fp_Title, "Aushub für Hausanschluss:"));
                            rY += this.fp_Title.rLineFeedMM;
                            if (!lH._IsAtManhole)
                            {
                                this.page.AddMM(this.rX, this.rY, new RepString(this.fp, "- davon im öffentlichen Grund: "));
                                this.rY += this.fp_Title.rLineFeedMM;
                                this.page.AddMM(this.rX, this.rY, new RepString(this.fp, "- Folgende Formel werden für die Berechnung verwendet:"));
                                this.rY += this.fp_Title.rLineFeedMM;
                            }
                            else
                            {
                                this.page.AddMM(this.rX, this.rY, new RepString(this.fp, "Anschluss an Schacht in Haltung "));
                                this.rY += this.fp_Title.rLineFeedMM; 
                                this.page.AddMM(this.rX, this.rY, new RepString(this.fp, "- Folgende Formel werden für die Berechnung verwendet:"));
                                this.rY += this.fp_Title.rLineFeedMM;
                            }
                            // Lists each excavated layer, then each rebuilt layer, with its total
                            // thickness.
                            foreach (garvotor_interface_oberbauten3D_sewerPavement aussp in lH.AushubOberbau)
                            {
                                page.AddMM(rX, rY, new RepString(fp, "" + aussp.IF_GetBezeichnung() + ": " + aussp.IF_GetTotalThicknesFormatted()));
                                rY += this.fp_Title.rLineFeedMM;
                            }
                            foreach (garvotor_interface_oberbauten3D_sewerPavement aussp in lH.EinbauOberbau)
                            {
                                page.AddMM(rX, rY, new RepString(fp, "" + aussp.IF_GetBezeichnung() + ": " + aussp.IF_GetTotalThicknesFormatted()));
                                rY += this.fp_Title.rLineFeedMM;
                            }

                            // This row appears only when Haltung.cutHorIndex equals 2 and the
                            // connection is not at a manhole.
                            if (lH.Haltung.cutHorIndex == 2)
                            {
                                if (lH._IsAtManhole == false)
                                {
                                    page.AddMM(rX, rY, new RepString(fp, "- Aufbruch: aus Daten berechnet  Sh_100"));
                                    rY += this.fp_Title.rLineFeedMM;
                                }
                            }
                            if (!lH.isUserLenght)
                            {
                                page.AddMM(rX, rY, new RepString(fp, "-     Länge 3D-Gelände: "));
                                rY += this.fp_Title.rLineFeedMM;
                            }
                            else
                            {
                                page.AddMM(rX, rY, new RepString(fp, "   Maße vom Nutzer geändert in "));
                                rY += this.fp_Title.rLineFeedMM;
                                page.AddMM(rX, rY, new RepString(fp, "     Länge 3D-Gelände dM: "));
                                page.AddMM(rXTab2, rY, new RepString(fp, WeldeLin.F(lH.getLength3D()) + " + " + WeldeLin.F(lH.SiginficantLengthTotal) + "m"));
                                rY += this.fp_Title.rLineFeedMM;
                            }
                            double pitSub = 0.0;
                            // Prints the distance label, or the manhole number when the connection
                            // is at a manhole. A missing manhole only shows a message box. In
                            // every case PitSub, rounded to 3 decimals, goes into the value column
                            // of this row.
                            if (lH._IsAtManhole == false)
                            {
                                page.AddMM(rX, rY, new RepString(fp, "-     Abstand zum Anschlusspunkt: "));
                            }
                            else
                            {
                                if (lH.ConnectedManhole != null)
                                {
                                    page.AddMM(rX, rY, new RepString(fp, "-     Schachtname: " + lH.ConnectedManhole.Nummer));
                                }
                                else
                                {
                                    DialogResult result = MessageBox.Show("Fehler- Schacht was not found!", "Info");
                                }
                            }
                            pitSub = lH.PitSub;
                            pitSub = Math.Round(pitSub, 3);
                            page.AddMM(rXTab2, rY, new RepString(fp, pitSub.ToString() + "m"));
                            rY += this.fp_Title.rLineFeedMM;
                            if (WeldeLin.Get().optIsAushubNurBisSohle)
                            {
                                this.page.AddMM(this.rX, this.rY, new RepString(this.fp, "-     bei gewählte Option werden Arbeitsraum und Verbau ignoriert bzw 0!"));
                                this.rY += this.fp_Title.rLineFeedMM;
                            }

                            this.page.AddMM(this.rX, this.rY, new RepString(this.fp, "-     Anschlusshöhe von, ü. NHN: "));
                            // Depth at the connecting point: ground height minus Z, rounded to 3
                            // decimals. For example, 101.50 − 99.80 = 1.70. The text is kept in
                            // val22 and the value in karte for the planum formula below.
                            val28 = lH.ConnectingPoint.GelHoehe - ((GeometrieManager.GeoPoint)lH.ConnectingPoint).Z;
                            val28 = Math.Round(val28, 3);

                            string val22 = WeldeLin.F(val28);
                            karte = val28;
                            formelText = WeldeLin.F(lH.ConnectingPoint.GelHoehe) + " - " + WeldeLin.F(((GeometrieManager.GeoPoint)lH.ConnectingPoint).Z) + " = " + val22;

                            page.AddMM(rXTab2, rY, new RepString(fp, formelText + "m"));
                            rY += this.fp_Title.rLineFeedMM;
                            page.AddMM(rX, rY, new RepString(fp, "-     Sohlhöhe HA am Rohrende: "));
                            // Depth at the pipe end, kept the same way in val23. karte becomes the
                            // mean of the two depths plus dickeUnterSohle. For example, (1.70 +
                            // 2.10) / 2 + 0.25 = 2.15.
                            val28 = lH.PipeAxis3D.EndPointSoilHeight - lH.HoeheSohleEnde;
                            val28 = Math.Round(val28, 3);
                            string val23 = WeldeLin.F(val28);
                            karte = (karte + val28) / 2.0 + lH.dickeUnterSohle;
                            formelText = fennoNor.garvotorFormat.format(lH.PipeAxis3D.EndPointSoilHeight, 2) + " - " + fennoNor.garvotorFormat.format(lH.HoeheSohleEnde, 2) + " = " + val23;
                            page.AddMM(rXTab2, rY, new RepString(fp, formelText + "m"));
                            rY += this.fp_Title.rLineFeedMM;
                            if (lH.Haltung != null)
                            {
                                if (lH.Haltung.cutHorIndex == 2)
                                {
                                    if (lH._IsAtManhole == false)
                                    {
                                        page.AddMM(rX, rY, new RepString(fp, "-     Sohlhöhe im Aufruch von Kanaldaten: "));
                                        val9 = lH.Haltung.GetPavementThicknesAtStation(lH.Station, true, false);
                                        val9 = Math.Round(val9, 2);
                                        page.AddMM(rXTab2, rY, new RepString(fp, WeldeLin.F(val9) + "m"));
                                        rY += this.fp_Title.rLineFeedMM;
                                    }
                                }
                            }
                            if (!WeldeLin.Get().optIsAushubNurBisSohle)
                            {
                                page.AddMM(rX, rY, new RepString(fp, "-     Sohlhöhe ohne Auflager (= Sohlhöhe 3D im Gelände - Wandstärke - Auflager: "));
                                // Wandstaerke is divided by 1000 before it is shown. The row
                                // prints the three stored values as a sum and does not add them up
                                // itself.
                                locWandStaerke = lH.Wandstaerke / 1000.0;
                                page.AddMM(rXTab2, rY, new RepString(fp, (WeldeLin.F(locWandStaerke) + " + " + WeldeLin.F(lH.AuflagerStaerke) + " = " + WeldeLin.F(lH.dickeUnterSohle) + "m")));
                                rY += this.fp_Title.rLineFeedMM;
                            }
                            // Without cut-as-meter, one bottom-height row is printed per station,
                            // using the same side, duplicate and PitSub filters as the sketch. The
                            // duplicate state continues from the last station drawn in the sketch.
                            if (!WeldeLin.Get().isConnctorCutAsMeter(lH))
                            {
                                if (lH.QuantityStationList != null)
                                {
                                    double SSH = 0.0;
                                    foreach (quantityObjAtStation station in lH.QuantityStationList)
                                    {
                                        if (isPrint(lH.KostentraegerStation, station.station))
                                        {
                                            if ((Math.Abs(sCutThickness - station.CutThickness) < 0.01) && (Math.Abs(sCutStstion - station.station) < 0.1))
                                            {
                                                continue;
                                            }
                                            if (station.station >= lH.PitSub)
                                            {
                                                SSH = station.soilElevation;
                                                // In planum mode the height comes from
                                                // planumElevationCut, and the row also shows the
                                                // soil-based depth. Otherwise it is the soil
                                                // elevation minus the pit elevation.
                                                if (lH.ExcavationModePlanum)
                                                {
                                                    SSH = station.planumElevationCut;
                                                    this.page.AddMM(this.rX, this.rY, new RepString(this.fp, "-     Ermittlung Sohlhöhe am HP im HA-Graben der Station: " + WeldeLin.F(station.station)));

                                                    formelText = WeldeLin.F(SSH) + " - " + WeldeLin.F(station.PitElevation) + " = " + WeldeLin.F(SSH - station.PitElevation) +
                                                        " zu Sohlhöhe im Gelände = " + WeldeLin.F(station.soilElevation - station.PitElevation);

                                                    this.page.AddMM(this.rXTab2, this.rY, new RepString(this.fp, formelText + "m"));
                                                }
                                                else
                                                {
                                                    this.page.AddMM(this.rX, this.rY, new RepString(this.fp, "-     Ermittlung Sohlhöhe am HP im HA-Planum vom Haltungsschnitt an: " + WeldeLin.F(station.station)));

                                                    formelText = WeldeLin.F(SSH) + " - " + WeldeLin.F(station.PitElevation) + " = " + WeldeLin.F(SSH - station.PitElevation);

                                                    this.page.AddMM(this.rXTab2, this.rY, new RepString(this.fp, formelText + "m"));
                                                }
                                                rY += this.fp_Title.rLineFeedMM;
                                                sCutThickness = station.CutThickness;
                                                sCutStstion = station.station;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // In cut-as-meter mode a single row shows the mean-depth formula
                                // built from val22, val23 and karte.
                                page.AddMM(rX, rY, new RepString(fp, "Sohlhöhe im HA-Planum: "));
                                formelText = "(" + val22 + " + " + val23 + ") / 2 + "
                                    + WeldeLin.F(lH.dickeUnterSohle) + " = "
                                    + WeldeLin.F(karte);

                                page.AddMM(rXTab2, rY, new RepString(fp, formelText + "m"));
                                rY += this.fp_Title.rLineFeedMM;
                            }
                            string poz2 = "";
                            string einheit = "";
                            double locHelpSumEinheit = 0;

                            // Walks the sorted containers with a look-ahead to the next one. The
                            // item number, unit and running sum travel through the ref arguments.
                            // writeQuantity closes an item only when the OZ changes, so the last
                            // item's subtotal is written after the loop.
                            List<iPrintContainer> temp = lH.PrintContainer.SortedListToPrint.ToList();

                            for (int i = 0; i < temp.Count; i++)
                            {
                                iPrintContainer next = null;
                                if (i < temp.Count - 1)
                                {
                                    next = temp[i + 1];
                                }
                                this.writeQuantity(temp[i], next, ref poz2, ref einheit, ref locHelpSumEinheit);
                            }
                            if (withResult || withPrices)
                            {
                                bool ok = this.writeSumToPDF(poz2, einheit, locHelpSumEinheit);
                            }

                            // End-manhole quantities start a fresh group: the item number is
                            // cleared so the first header prints, and the sum is reset. Room is
                            // checked for two fp rows per container. No look-ahead is passed, so
                            // help values keep their own header.
                            if (PrintManhole(lH, locOption))
                            {
                                poz2 = "";

                                TestPageBreak(lH, lH.endManhole.PrintContainer.SortedListToPrint.Count);
                                page.AddMM(rX, rY, new RepString(fp_SubTotal, $"Schacht [+++{lH.endManhole}+++]"));
                                rY += this.fp_Title.rLineFeedMM;
                                locHelpSumEinheit = 0;

                                foreach (pipePrintObject p3d in lH.endManhole.PrintContainer.SortedListToPrint)
                                {
                                    writeQuantity(p3d, null, ref poz2, ref einheit, ref locHelpSumEinheit);
                                }
                                if (withResult || withPrices)
                                {
                                    bool ok = this.writeSumToPDF(poz2, einheit, locHelpSumEinheit);
                                }

                            }
                            // Registers the connection's price total with clsConnSum and prints it
                            // right-aligned at the fixed footer height of 278 mm on the current
                            // page, independent of rY.
                            if (withPrices)
                            {
                                double totalPriceConnectionRounded = IF.CommercialRound(unitPrice * totalPriceConn, 2);
                                clsConnSum._Instance.addItem(currentConn._ObjectID, currentConn.ToString(), totalPriceConn, locOption);
                                rY += this.fp_Title.rLineFeedMM;

                                page.AddRightMM(this.rxTabPrice, stationEndTextY,
                                    new RepString(this.fp_Title, "Anschlusskanal Gesamtkosten " + currentConn.Nummer + ": " + formatTool.formatedEuroStr(totalPriceConn, true)));
                            }
                            // Only the page that is current when the connection ends gets this
                            // page label.
                            page.AddMM(rX, stationEndTextY, new RepString(fp, "Seite: " + pageCounter.ToString()));
                        }
                    }
                }
                // After all connections, one message reports how many price lookups failed.
                if (missingPrices > 0)
                {
                    DialogResult missingResult = garvotorMessageBox.ShowMessage("ANSCHLUSSKANÄLE - Es wurden für " + missingPrices.ToString() + " LV-Positionen keine Preise gefunden ", "INFO", null);
                }
            }

        }
    }
}
