/*
 * Builds a printable quantity list as a Root.Reports report. Create loads the page template,
 * prepares and sorts the filtered supply pipes, and prints each pipe's calculation ranges,
 * connection and part quantities and pit quantities, ending with one summary of all quantities
 * sorted by position code. The methods share a current page, a vertical cursor rY bounded by
 * firstRowY and lastRowY, and the mengenSumme totals that addSum fills while rows are printed.
 * newPage must run before any AddMM, and the page-break helpers compare rY plus a planned block
 * height against lastRowY before starting a fresh page.
 */
namespace brisaVia
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using talneRa;
    using zendaZa;
    using callator;
    using RalleVia;
    using fennoNor;
    using Root.Reports;
    internal class printQuantityList : Root.Reports.Report
    {
        private string datum;
        private int pageCounter;
        /// <summary>
        /// Null until newPage first runs; every AddMM in this class writes to this page.
        /// </summary>
        private Page page;
        private FontDef fd;
        private FontProp fp;
        private FontProp fp_Title;
        private double rX = 27;                  // x Koordinate Zeilenanfang
        private double rXTab2 = 170;            // x Koordinate zweite Spalte
        /// <summary>
        /// Vertical cursor in millimetres: newPage resets it to firstRowY and each printed row
        /// advances it by a font's line feed.
        /// </summary>
        private double rY = 50;                 // aktuelle y Koordinate
        /// <summary>
        /// Both bounds are filled through out parameters of readTemplateFromFile; lastRowY is the
        /// limit every page-break check compares against.
        /// </summary>
        private double firstRowY;               // erste verwendbare Zeile
        private double lastRowY;                // letzte verwendbare Zeile     
        /// <summary>
        /// One entry per position code (oz); the printed summary at the end of Create is built from
        /// these totals.
        /// </summary>
        private Dictionary<string, sumPrintPos> mengenSumme = new Dictionary<string, brisaVia.sumPrintPos>();
        /// <summary>
        /// Printed as a heading on every page when it is not empty.
        /// </summary>
        string locFilter = "";

        public printQuantityList(string datum, string filter)
        {
            this.datum = datum;
            locFilter = filter;
        }

        /// <summary>
        /// The first call for a code stores its unit and short text; later calls only add to val,
        /// so their unit and short text are ignored. Example: ("01.02","m","Rohr",3.5) then
        /// ("01.02","m","x",1.5) leaves val 5.0 and shortText "Rohr".
        /// </summary>
        private void addSum(string ozText, string unit, string shorttext, double val)
        {
            if (mengenSumme.ContainsKey(ozText))
            {
                mengenSumme[ozText].val += val;
            }
            else
            {
                sumPrintPos sp = new sumPrintPos();
                sp.oz = ozText;
                sp.shortText = shorttext;
                sp.unit = unit;
                sp.val = val;
                mengenSumme.Add(ozText, sp);
            }
        }

        // Create ist der Startpunkt für alle eventuell verbundenen ReportZeilen .. 
        protected override void Create()
        {
            // All spacing below comes from the line feeds of these two fonts: body text at 1.9 mm
            // and bold titles at 2.5 mm.
            fd = new FontDef(this, FontDef.StandardFont.Helvetica);
            fp = new FontPropMM(fd, 1.9);
            fp_Title = new FontPropMM(fd, 2.5);
            fp_Title.bBold = true;

            string str = "";
            // When the template read yields 2, the message in str is shown and Create ends before
            // any page or summary exists.
            if (2 == (int)pdfTools._Instance.readTemplateFromFile(this, fd, garvotor_templateType.projekt, out firstRowY, out lastRowY, out str))
            {
                var res = MessageBox.Show(str);
                return;
            }

            // Leaves one and a half title lines free below the template's first usable row.
            firstRowY += fp_Title.rLineFeedMM * 1.5;
            double result = 0;
            string cPrec = "";
            string dPrec = "";
            bool isHilfswert = false;
            // These state variables live outside all loops, so the helper-value state carries over
            // from one entry to the next, across ranges and pipes.
            bool lastIstHilfswert = false;
            string lastPos = "";
            string first = "";
            double lf = 1;

            List<SupplyPipe> _sortedPipes = new List<SupplyPipe>();
            foreach(SupplyPipe sp in SupplyPipes._Instance.FilteredPipes)
            {
                // nun die Profile aus den Bereichen, die Anpunkte sind, nachladen
                foreach (calculationRange rL in sp.CalculationRanges)
                {
                    // For gap ranges with a multi-pit range, the quantity list is rebuilt from
                    // that range for this pipe's ID and status before anything is printed.
                    if (rL.pType == pitType.gap && rL.myMultiPitRange != null)
                    {
                        rL.mengenListe =  rL.myMultiPitRange.getD11List(sp.ID, rL.pStatus);
                    }
                }

                _sortedPipes.Add(sp);
            }

            _sortedPipes.Sort();

            // With no filtered pipes a notice is shown and no page is created.
            if (_sortedPipes.Count < 1)//keine Leitung in Flt vorhanden ==> drucken wir auch nix
            {
                var res = garvotorMessageBox.ShowMessage(garvotor_Resources.StaticResources.getRM("Lage_Rohrleitungen").GetString("RR_keineDaten_Sparte_bezogen"), 
                    garvotor_Resources.StaticResources.getRM("allgemein").GetString("Hinweis"));
                return;
            }

            string oldSparte = "";

            // Room reserved before a further pipe on the same branch: five body rows plus two
            // title rows.
            int normalRows = 5;

             foreach (SupplyPipe sp in _sortedPipes)
            {
                // new Block for new Sparte
                if (!hasPrintData(sp))
                {
                    // With a single pipe that has nothing to print, Create ends here, so not even
                    // the summary page is produced.
                    if (_sortedPipes.Count == 1)//wenn nur 1 Sparte, dürfen wir ohne Daten eine leere Seite drucken ==> einfach raus aus Create
                    {
                        return;
                    }
                    continue;  //wir drucken zwar ohne Daten einen Titel, wenn es sich um mehr als eine Sparte handelt; sonst keine Liste, wenn nur ein Profiltyp vorliegt
                }

                // A branch change, or the first printed pipe, starts a page; page stays null
                // until newPage runs, so every AddMM below depends on this call having happened.
                if (sp.Branch != oldSparte || page == null)
                {
                    newPage(sp.Branch);
                }
                else if (!isNewPageForBlock(normalRows, 2))
                {
                    rY += fp_Title.rLineFeedMM;
                }

                try
                {
                    {
                        page.AddMM(rX, rY, new RepString(fp_Title, sp.SupplyName + ", " + sp.TypeName));
                        rY += fp_Title.rLineFeedMM;

                    }
                    foreach (calculationRange rL in sp.CalculationRanges)
                    {
                        // Reserves one body row per calculation range plus two title rows and
                        // starts a new page if that would pass lastRowY.
                        bool newPageUsed = isNewPageForBlock(sp.CalculationRangeCount, 2);
                        if (rL.mengenListe.Count != 0)
                        {
                            if (rL.pit != null)
                            {
                                page.AddMM(rX, rY, new RepString(fp_Title, rL.ToString() + ", Tiefe " + rL.pit._Tiefe.ToString()));
                            }
                            else
                            {
                                page.AddMM(rX, rY, new RepString(fp_Title, rL.ToString()));
                            }
                            rY += fp_Title.rLineFeedMM;
                            foreach (da11SupplyPit d11 in rL.mengenListe)
                            {
                                // Der andere Anfangspunkt des Bereichs ist ein Anpunkt aber kein Segmentpunkt => ausgeben ist verboten, wird beim anderen Bereich ausgegeben
                                if (rL.pType == pitType.multi && d11.objectID != sp.ID)
                                {
                                    continue;
                                }
                                isHilfswert = false;
                                // A Z-flagged entry marks the next one: if the following non-Z
                                // entry has the same code, it is printed as a helper value.
                                // Example: A (Z, oz "1") prints with ", davon", a bracketed result
                                // and no summing; B (not Z, oz "1") then gets isHilfswert true,
                                // prints its comment text and is added to the totals.
                                if(d11.flag == Datenart11.Kennzeichen.Z)
                                {
                                    lastIstHilfswert = true;
                                } 
                                else
                                {
                                    if(lastIstHilfswert)
                                    {
                                        if(lastPos == d11.position?.oz)
                                        {
                                            isHilfswert = true;
                                        }
                                    }
                                    lastIstHilfswert = false;
                                }

                                // cPrec and dPrec are read from the value list when it has more
                                // than one entry and cleared otherwise.
                                if(d11.valueList.Count > 1)
                                {
                                    // Values at index 1 and 2 are formatted with the export
                                    // precision; the helper returns "" when the list is too short,
                                    // so a two-entry list sets only cPrec.
                                    int digits = callator.exportD11._Instance.intD11Precision;
                                    cPrec = GetFormatedValueListElementAt(d11, 1, digits);
                                    dPrec = GetFormatedValueListElementAt(d11, 2, digits);
                                }
                                else
                                {
                                    cPrec = "";
                                    dPrec = "";
                                }

                                if (d11.position != null)
                                {
                                    if (isHilfswert == false)
                                    {
                                        // The line is the code, the description and an opening
                                        // parenthesis, followed by the available a and b values
                                        // joined by a space.
                                        first = d11.position.oz + ", " + d11.description + " (";
                                        List<string> cs = new List<string>();
                                        if (!String.IsNullOrEmpty(cPrec))
                                        {
                                            cs.Add("a= " + cPrec + ")");
                                        }
                                        if (!String.IsNullOrEmpty(dPrec))
                                        {
                                            cs.Add("b= " + dPrec + ")");
                                        }
                                        first += String.Join(" ", cs);
                                        // Rows use 1.5 line feeds, except a Z row, which keeps 1.0
                                        // so its following detail row sits close beneath it.
                                        lf = 1.5;
                                        if (lastIstHilfswert)
                                        {
                                            first += ", davon";
                                            lf = 1.0;
                                        }
                                        page.AddMM(rX, rY, new RepString(fp, first));
                                        result = d11.GetResult();
                                        printResult(result, lastIstHilfswert, d11.position.unit);
                                    }else
                                    {
                                        page.AddMM(rX, rY, new RepString(fp, d11.position.oz + ", " + d11.commentText));
                                        result = d11.GetResult();
                                        printResult(result, lastIstHilfswert, d11.position.unit);
                                        lf = 1.5; 
                                    }
                                    rY += fp.rLineFeedMM * lf;

                                    // Z-flagged rows are excluded from the totals; only the
                                    // following detail row and ordinary rows are summed.
                                    if (lastIstHilfswert == false)
                                    {
                                        addSum(d11.position.oz, d11.position.unit, d11.position.ShortText, result);
                                    }
                                }
                                // Stored even when the entry has no position (then null), so the
                                // next entry compares against this one.
                                lastPos = d11.position?.oz;
                            }
                            // One blank body line after each non-empty range.
                            rY += fp.rLineFeedMM;
                        }
                    }
                }
                catch (Exception E) //beim Ausdrucken Meldung auf der jeweiligen Seite
                {
                    var res = garvotorMessageBox.ShowMessage(garvotor_Resources.StaticResources.getRM("allgemein").GetString("RR_Druckerrorbeginn")+E.Message, 
                        garvotor_Resources.StaticResources.getRM("allgemein").GetString("Fehler"));
                }

                // Sonderdrucke
                // Positions, Stationen
                if (sp.hasPositions())
                {
                    // isNewPage .. Blockdruck
                    bool newPageUsed = isNewPageForBlock(sp.MengenListe.Count, 2);
                    page.AddMM(rX, rY, new RepString(fp_Title, "Anschluss-Mengen " + sp.SupplyName + ", " + sp.TypeName + ", "));
                    rY += fp_Title.rLineFeedMM;

                    foreach (Datenart11 d11 in sp.MengenListe)
                    {
                        printD11AndAddResult(d11);
                    }

                    // Each installation part with quantities gets its own heading, rows and
                    // trailing title-line gap; without parts, one title line separates these rows
                    // from any pit blocks.
                    if (sp.hasPartPositions())
                    {
                        rY += fp_Title.rLineFeedMM;
                        foreach (InstallationPart iP in sp.DictOfInstallationParts.Values)
                        {
                            if (iP.MengenListe.Count > 0)
                            {
                                // isNewPage .. Blockdruck
                                bool newPageUsed2 = isNewPageForBlock(iP.MengenListe.Count, 2);
                                page.AddMM(rX, rY, new RepString(fp_Title, "Bauteil-Mengen " + iP.GetDisplayName() + ", Abschlussstation " +
                                     talneRa.formatTool.formatedStr(iP._Station.DisplayStationValue, 3) + ", "));
                                rY += fp.rLineFeedMM;
                                foreach (Datenart11 d11 in iP.MengenListe)
                                {
                                    printD11AndAddResult(d11);
                                }
                                rY += fp_Title.rLineFeedMM;
                            }
                        }
                    }
                    else if (sp.PitContainer.PitList.Count > 0)
                    {
                        rY += fp_Title.rLineFeedMM;
                    }
                }


                // Schächte
                foreach (accessPit pit in sp.PitContainer.PitList)
                {
                    if (pit.MengenListe.Count > 0)
                    {
                        // isNewPage .. Blockdruck
                        bool newPageUsed = isNewPageForBlock(pit.MengenListe.Count, 2);

                        page.AddMM(rX, rY, new RepString(fp_Title, "Schacht-Mengen, " + pit.ToString() + ", "));
                        rY += fp_Title.rLineFeedMM;

                        foreach (Datenart11 d11 in pit.MengenListe)
                        {
                            printD11AndAddResult(d11);
                        }
                    }
                }
                // Remembered so the next pipe starts a new page only when its branch differs.
                oldSparte = sp.Branch;
            }
            rY += fp.rLineFeedMM;

            // The page can still be null here when several pipes were filtered but none had
            // printable data.
            if (page == null)
            {
                newPage();
            }
            // Reserves one and a half body rows per summary entry, truncated to int: 3 entries
            // reserve 4 rows plus two title rows.
            isNewPageForBlock((int)(mengenSumme.Count * 1.5), 2);
            page.AddMM(rX, rY, new RepString(fp_Title, "Zusammenstellung gesamt "));
            rY += fp_Title.rLineFeedMM * 1.5;
            string line = "";
            string RepLine = "";
            string RepEinheit = "m";
            // Short texts longer than 90 characters are cut to their first 90.
            int ozMaxLen = 90; //kürze Zahl auf maximal Folgende Länge
            double localLineFeed = fp.rLineFeedMM * 1.5;

            int ozLen = mengenSumme.Count;

            sumPrintPos spp = null;
            foreach (string s in mengenSumme.Keys.OrderBy(s => s))
            {
                // Each summary line is checked on its own against one and a half body line feeds.
                isNewPageForLine(localLineFeed);
                line = s;
                spp = mengenSumme[s];
                RepLine = spp.shortText;
                if (RepLine.Length > ozMaxLen)
                {
                    RepLine = RepLine.Substring(0, ozMaxLen);
                }
                line = line + ", " + RepLine;
                RepEinheit = spp.unit;
                page.AddMM(rX, rY, new RepString(fp, line));

                // The total goes into the second column with the D11 export precision and the unit
                // stored at the code's first occurrence.
                page.AddMM(rXTab2, rY, new RepString(fp, (fennoNor.garvotorFormat.format(spp.val, callator.exportD11._Instance.intD11Precision) + ", " + RepEinheit)));
                rY += localLineFeed;

            }
        }

        /// <summary>
        /// Returns the value at index formatted to digits, or "" when the list has index or fewer
        /// entries.
        /// </summary>
        private static string GetFormatedValueListElementAt(da11SupplyPit d11, int index, int digits)
        {
            if (d11.valueList.Count > index)
            {
                return fennoNor.garvotorFormat.format(d11.valueList[index], digits);
            }
            return "";
        }

        /// <summary>
        /// A pipe is printable when it has at least one calculation range, connection quantities or
        /// pits; otherwise it is skipped or, as the only pipe, ends the report.
        /// </summary>
        public bool hasPrintData(SupplyPipe sp)
        {
            if (sp.CalculationRangeCount > 0)
            {
                return true;
            }

            if (sp.hasPositions())
            {
                return true;
            }

            if (sp.PitContainer.PitList.Any())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Prints code and short text, adds the station text for da11SupplyBase entries when it is
        /// not empty, prints the value, always adds it to the totals and adds a "Bezug:" line when
        /// a comment exists.
        /// </summary>
        private void printD11AndAddResult(Datenart11 d11)
        {
            string textRow = d11.position.oz + ", " + d11.position.ShortText;

            if (d11 is da11SupplyBase db)
            {
                string Str = db.StationText;
                if (Str != "")
                {
                    textRow += ", " + Str;
                }
            }

            page.AddMM(rX, rY, new RepString(fp, textRow));

            double mL_ges = d11.result;

            printResult(mL_ges, false, d11.position.unit);

            addSum(d11.position.oz, d11.position.unit, d11.position.ShortText, mL_ges);
            rY += fp.rLineFeedMM;

            if (d11.commentText != "")
            {
                page.AddMM(rX, rY, new RepString(fp, "Bezug: " + d11.commentText));
                rY += fp.rLineFeedMM;
            }
        }

        /// <summary>
        /// The value is formatted with 3 digits; helper values are shown in brackets and, only
        /// then, a unit of "m²" is printed as "m".
        /// </summary>
        private void printResult(double result, bool isHilfswert, string unit)
        {
            string s = talneRa.formatTool.formatedStr(result, 3);
            if (isHilfswert)
            {
                s = "(" + s + ")";

                // Einheit "m²" in "m" umwandeln
                if(unit == "m²")
                {
                    unit = "m";
                }
            }

            s += ", " + unit;

            page.AddMM(rXTab2, rY, new RepString(fp, s));
        }

        /// <summary>
        /// Called without a branch by the page-break helpers, so continuation pages carry the
        /// filter heading but no Sparte line.
        /// </summary>
        private void newPage(string sparte = "")
        {
            // neue Seite erzeugen
            page = new Page(this);
            // The counter gives the page number passed to the template print.
            pageCounter++;

            // Seite als Kopie vom Template erzeugen
            pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, "Lage Versorgungsleitungen");

            // 1.Zeile 
            rY = firstRowY;

            // Filter auf Seite anzeigen, falls gegeben
            if (locFilter.Length > 0)
            {
                page.AddMM(rX, rY, new RepString(fp_Title, "Filter " + locFilter));
                rY += fp_Title.rLineFeedMM;
            }
            if (sparte != "")
            {
                page.AddMM(rX, rY, new RepString(fp_Title, "Sparte " + sparte + ", "));
                rY += fp_Title.rLineFeedMM;
            }
        }

        /// <summary>
        /// Returns true when a new page was started, in which case rY is back at firstRowY.
        /// </summary>
        private bool isNewPageForBlock(int normalRows, int headerRows)
        {
            if (testPageBreak(normalRows, headerRows))
            {
                newPage();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Single-line variant: starts a new page when one line of the given height would pass
        /// lastRowY.
        /// </summary>
        private void isNewPageForLine(double localLineFeed)
        {
            if (rY + localLineFeed > lastRowY)
            {
                newPage();
            }
        }

        /// <summary>
        /// Block height is body rows times the body line feed plus header rows times the title line
        /// feed; for example, with feeds of 4 and 5 mm, 5 rows and 2 headers need 30 mm, so rY 250
        /// with lastRowY 270 breaks the page.
        /// </summary>
        private bool testPageBreak(int normalRows, int headerRows)
        {
            double sum = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM;
            if (rY + sum > lastRowY)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
    }
}
