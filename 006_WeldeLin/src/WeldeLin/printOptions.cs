/*
 * Builds a PDF report that lists the current option settings read from Get(), followed by a table
 * of the non-empty rows of Get().dtOptionsPipeList. Create is the single entry point. It first
 * loads the page template, which fills firstRowY and lastRowY and must succeed before any page
 * exists. It then calls newPage, which draws the template and resets the cursor rY to firstRowY.
 * Each printed line moves rY down by a line feed, and testRow starts a fresh page once rY passes
 * lastRowY. The fields page, rY and pageCounter are the shared layout state that newPage, testRow
 * and Create all change.
 */
using fennoNor;
using RalleVia;
using Root.Reports;
using System;
using System.Data;
using System.Windows.Forms;
using static WeldeLin.WeldeLin;
using static RalleVia.pdfTools;
using static fennoNor.Erweiterungsmethoden;

namespace WeldeLin
{
    class printOptions : Report
    {
        string projName;
        string firmName;
        string datum;
        /// <summary>
        /// Top and bottom limits for text rows on a page, in mm. They are written through ref by
        /// readTemplateFromFile, and firstRowY is then shifted down in Create.
        /// </summary>
        double firstRowY;
        double lastRowY;
        /// <summary>
        /// The initial 50.0 is never drawn at, because Create calls newPage, which overwrites rY,
        /// before it adds the first string.
        /// </summary>
        double rY = 50.0;
        /// <summary>
        /// Starts at 0 and is incremented before printing, so the first page is numbered 1.
        /// </summary>
        int pageCounter;

        /// <summary>
        /// The current page. Every newPage replaces it, so all later AddMM calls go to the newest
        /// page.
        /// </summary>
        Page page;


        /// <summary>
        /// The date is stored here and printed into every page template by newPage. The project
        /// title is read again from ModuleOptions on each new page, not taken from projName.
        /// </summary>
        public printOptions(string firmName, string datum)
        {
            projName = Get().ModuleOptions.ProjectTitle;
            this.firmName = firmName;
            this.datum = datum;

        }

        private void newPage()
        {
            // The page belongs to this report. The counter is increased before the template is
            // printed so the page number passed to it is current. Resetting rY to firstRowY puts
            // the next row just below the template area.
            page = new Page(this);
            pageCounter++;
            pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, Get().ModuleOptions.ProjectTitle);
            rY = firstRowY;
        }

        /// <summary>
        /// prüft ob noch genügend Platz auf der Seite ist, ansonsten wird eine neue Seite erzeugt
        /// </summary>
        private void testRow()
        {
            // The comparison is strict, so a row exactly at lastRowY stays on the current page.
            // Callers advance rY first and test afterwards, so the row about to be drawn is the
            // one that gets moved to a new page.
            if (rY > lastRowY)
            {
                newPage();
            }
        }


        protected override void Create()
        {

            FontDef standardFontDef = new FontDef(this, FontDef.StandardFont.Helvetica);
            // Both fonts are 1.9 mm Helvetica and differ only in bBold. The bold font's
            // rLineFeedMM is used as the vertical step for every row.
            FontProp fontPropHelve = new FontPropMM(standardFontDef, 1.9); // _8P = 11.4P
            FontProp boldFontProp = new FontPropMM(standardFontDef, 1.9); boldFontProp.bBold = true;
            // Receives the error text from readTemplateFromFile through ref.
            string errorMsg = "";

            // If the template is not loaded, the message is shown and Create returns before any
            // page is added, so the report is left with no pages.
            if (garvotor_TemplateReadStatus.loaded != pdfTools._Instance.readTemplateFromFile(this, standardFontDef, garvotor_templateType.PlanAll, ref firstRowY, ref lastRowY, ref errorMsg))
            {
                DialogResult dr = MessageBox.Show(errorMsg);
                return;
            }

            // This must come before the first newPage, because newPage copies firstRowY into rY.
            // The offset then applies to every later page as well. Example: with firstRowY 40 and
            // a line feed of 4, rows begin at 46.
            firstRowY += boldFontProp.rLineFeedMM * 1.5;
            newPage();

            double x = 30;
            // Labels start at x (30 mm) and values at xMid (80 mm) on the same rY.
            double xMid = 80;
            page.AddMM(x, rY, new RepString(boldFontProp, "Optionen Kanalbaugrube"));
            rY += boldFontProp.rLineFeedMM;

            page.AddMM(x, rY, new RepString(fontPropHelve, "Projekt: "));
            rY += boldFontProp.rLineFeedMM;
            page.AddMM(x, rY, new RepString(fontPropHelve, "Baugrube mit Normschacht:"));
            page.AddMM(xMid, rY, new RepString(fontPropHelve, fennoNor.Erweiterungsmethoden.GetDescription(Get().PitWidthDef)));
            rY += boldFontProp.rLineFeedMM;

            // Both branches print the same label, and each advances one line. An optFromDiameter
            // of exactly 0.0 selects the manufacturer/DIN text. Any other value is formatted with
            // two decimals in the current culture, e.g. 0.5 gives "0,50 m" under German settings.
            if (Get().isManholePit)
            {
                page.AddMM(x, rY, new RepString(fontPropHelve, "Schachtbreite gesondert/Winkel:"));
                if (Get().optFromDiameter == 0.0)
                {
                    page.AddMM(xMid, rY, new RepString(fontPropHelve, "Herstellerangabe/DIN-Norm"));
                }
                else
                {
                    page.AddMM(xMid, rY, new RepString(fontPropHelve, "Angabe aus der Lichte plus " + string.Format("{0:F2} m", Get().optFromDiameter)));
                }
                rY += boldFontProp.rLineFeedMM;
            }
            else
            {
                page.AddMM(x, rY, new RepString(fontPropHelve, "Schachtbreite gesondert/Winkel:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, "keine Angabe oder nicht verwenden"));
                rY += boldFontProp.rLineFeedMM;
            }

            // Precedence is: the default text, then isCutFromMidDepth, with IsCutAsMeters(true)
            // overriding both. The suffix is added only when not cut as meters, e.g. mid-depth
            // plus optIsAushubNurBisSohle gives "von der Rohrmitte (DIN) (keine Berücksichtigung
            // des Verbaus)".
            string verbau = "alles Abtragen bis Erdreich (DIN)";
            if (Get().isCutFromMidDepth) verbau = "von der Rohrmitte (DIN)";
            if (Get().IsCutAsMeters(true))
            {
                verbau = "nach Fixierung der Aushubkante";
            }
            else if (Get().optIsAushubNurBisSohle)
            {
                verbau += " (keine Berücksichtigung des Verbaus)";
            }

            page.AddMM(x, rY, new RepString(fontPropHelve, "Verbau/Aushub von/bis:"));
            page.AddMM(xMid, rY, new RepString(fontPropHelve, verbau));
            rY += boldFontProp.rLineFeedMM;

            // Only these four supportType values print a line. For any other value the row stays
            // blank, but rY still advances below.
            if (Get().auflagerTyp == supportType.dicke)
            {
                page.AddMM(x, rY, new RepString(fontPropHelve, "Rohrauflagerstärke:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, F(Get().optDickeAuflagerRohr) + "m"));
            }
            else if (Get().auflagerTyp == supportType.halb)
            {
                page.AddMM(x, rY, new RepString(fontPropHelve, "Rohrauflagerstärke:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, "Geometrie Bestimmt"));
            }
            else if (Get().auflagerTyp == supportType.fuenftel)
            {
                page.AddMM(x, rY, new RepString(fontPropHelve, "Rohrauflagerstärke:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, "1/5 des Rohrdurchmessers"));
            }
            else if (Get().auflagerTyp == supportType.liste)
            {
                page.AddMM(x, rY, new RepString(fontPropHelve, "Rohrauflagerstärke:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, "aus Geometrielist.xml"));
            }
            rY += boldFontProp.rLineFeedMM;

            // Only keine and geometrie print anything. geometrie adds a second value line one
            // regular-font line feed lower, and the bold line feed after the block is applied in
            // every case.
            if (Get().ummantelungsTyp == coverType.keine)
            {
                page.AddMM(x, rY, new RepString(fontPropHelve, "Rohrummantelung:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, "Ohne Rohrummantelung"));
            }
            else if (Get().ummantelungsTyp == coverType.geometrie)
            {
                page.AddMM(x, rY, new RepString(fontPropHelve, "Rohrummantelung:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, "Geometrie Bestimmt"));
                rY += fontPropHelve.rLineFeedMM;
                page.AddMM(xMid, rY, new RepString(fontPropHelve, "Ummantelungsstärke Über Scheitel: " + F(Get().optDickeUeberScheitel) + "m"));



            }
            rY += boldFontProp.rLineFeedMM;

            // A second line feed leaves a blank line before the safety-distance row.
            rY += boldFontProp.rLineFeedMM;
            page.AddMM(x, rY, new RepString(fontPropHelve, "Sicherheitsabstand Verbau/Pipe allgemein:"));
            page.AddMM(xMid, rY, new RepString(fontPropHelve, F(Get().optVerbaustaerke) + "m"));
            rY += boldFontProp.rLineFeedMM;

            // Under is4124Neu the long label takes its own line, and the two values
            // optVerbauUeberstand and optVerbauUeberstand2 appear on separate lines. Otherwise a
            // single row is printed.
            if(Get().is4124Neu)
            {
                page.AddMM(x, rY, new RepString(fontPropHelve, "Arbeitsraum, beidseitig des Rohres inkl. Arbeitsraum im Normschacht und Maß aus Tabelle 2:"));
                rY += boldFontProp.rLineFeedMM;
                page.AddMM(x, rY, new RepString(fontPropHelve, "DIN 4124:2012 §8 Absatz 3"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, F(Get().optVerbauUeberstand) + "m"));
                rY += boldFontProp.rLineFeedMM;
                page.AddMM(x, rY, new RepString(fontPropHelve, "DIN 4124:2025 §9 Absatz 2"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, F(Get().optVerbauUeberstand2) + "m"));

            }
            else
            {
                page.AddMM(x, rY, new RepString(fontPropHelve, "Arbeitsraum, beidseitig des Rohres inkl. Arbeitsraum im Normschacht:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, F(Get().optVerbauUeberstand) + "m"));
            }
            rY += boldFontProp.rLineFeedMM;

            page.AddMM(x, rY, new RepString(fontPropHelve, "Normschachtverbau:"));
            // The label is always printed. A ManholeShoringType outside these three cases leaves
            // the value column empty.
            if (Get().ManholeShoringType == ManholeShoringTypes.none)     //Schachtverbaukastenbreite/Kanalverbaubreite
            {
                page.AddMM(xMid, rY, new RepString(fontPropHelve, "kein Normschacht im Verbau aufgeführt"));
            }
            else if (Get().ManholeShoringType == ManholeShoringTypes.fourStripes)      //Schachtverbaukastenbreite/Kanalverbaubreite +Auskragung
            {
                page.AddMM(xMid, rY, new RepString(fontPropHelve, "5 Streifen, spiegelsymmetrisch  wie Kanalverbaukasten"));

            }
            else if (Get().ManholeShoringType == ManholeShoringTypes.full)    //Schachtverbaukastenbreite
            {
                page.AddMM(xMid, rY, new RepString(fontPropHelve, "Schachtverbaukasten mit Übermaßen"));
            }
            rY += boldFontProp.rLineFeedMM;

            if (Get().IsHorizontalCut)
            {
                page.AddMM(x, rY, new RepString(fontPropHelve, "Baugrube im Zylinderrohr:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, "Zylinderrohrumschluss"));
                rY += boldFontProp.rLineFeedMM;

            }

            rY += boldFontProp.rLineFeedMM;

            page.AddLT_MM(x, rY, new RepString(boldFontProp, "Kanalschutzschiene"));
            rY += boldFontProp.rLineFeedMM;
            rY += boldFontProp.rLineFeedMM;
            // From this point on, each row advances 1.5 line feeds and is followed by testRow.
            // Rows above this point are not checked, so they are always drawn on the first page.
            testRow();

            page.AddMM(x, rY, new RepString(fontPropHelve, "Oberkante Schiene in Normträger:"));
            page.AddMM(xMid, rY, new RepString(fontPropHelve, Get().optOberkanteSchieneAnPlatte ? "Ja" : "Nein"));
            rY += boldFontProp.rLineFeedMM * 1.5;
            testRow();

            page.AddMM(x, rY, new RepString(fontPropHelve, "Bezugsmittelpunkt des Doppelprofiles liegt in der Mitte:"));
            // If is4124Neu is false the text is "nicht mehr möglich". Otherwise
            // is4124MitteDoppelprofilLiegtInMitte picks "Mitte" when true and "Mischabmaß" when
            // false.
            page.AddMM(xMid, rY, new RepString(fontPropHelve, (!Get().is4124Neu) ? "nicht mehr möglich" : (!Get().is4124MitteDoppelprofilLiegtInMitte) ? "Mischabmaß" : "Mitte"));
            rY += boldFontProp.rLineFeedMM * 1.5;
            testRow();

            page.AddMM(x, rY, new RepString(fontPropHelve, "Schienenprofile und Rohrstützen ruhen auf Sohle:"));
            page.AddMM(xMid, rY, new RepString(fontPropHelve, IsTrue(Get().optOberkanteSchieneAnSohle).ToString()));
            rY += boldFontProp.rLineFeedMM * 1.5;
            testRow();

            page.AddMM(x, rY, new RepString(fontPropHelve, "Schiene/ Rohrstütze auf Ausleger ruhen:"));
            page.AddMM(xMid, rY, new RepString(fontPropHelve, IsTrue(Get().optOberkanteSchieneAnAusleger).ToString()));
            rY += boldFontProp.rLineFeedMM * 1.5;
            testRow();

            page.AddMM(x, rY, new RepString(fontPropHelve, "Doppelprofile Oberkante Schiene OK-Rohr :"));
            page.AddMM(xMid, rY, new RepString(fontPropHelve, IsTrue(Get().optOberkanteSchieneAnDoppelProfOK).ToString()));
            rY += boldFontProp.rLineFeedMM * 1.5;
            testRow();

            page.AddMM(x, rY, new RepString(fontPropHelve, "Immer Doppelprofile bis zur Sohle durchlaufen:"));
            // This expression is true under the old rules (is4124Neu false) whatever
            // isSchienenEbeneBeachten holds. The same expression is printed for the next row and
            // for the matching row in the manhole section.
            page.AddMM(xMid, rY, new RepString(fontPropHelve, IsTrue(!Get().is4124Neu || Get().isSchienenEbeneBeachten).ToString()));
            rY += boldFontProp.rLineFeedMM * 1.5;
            testRow();

            page.AddMM(x, rY, new RepString(fontPropHelve, "4 Kubikmeter-allerletzter verfüllter Bereich  auf der Schiene sowie senkrecht bis Sohle."));
            page.AddMM(xMid, rY, new RepString(fontPropHelve, IsTrue(!Get().is4124Neu || Get().isSchienenEbeneBeachten).ToString()));
            rY += boldFontProp.rLineFeedMM * 1.5;
            testRow();

            page.AddMM(x, rY, new RepString(fontPropHelve, "Rohrstütze in Profiltiefe verbauen:"));
            // The IsTrue result is joined to the fixed "(Standard JA)" text by string
            // concatenation instead of an explicit ToString call.
            page.AddMM(xMid, rY, new RepString(fontPropHelve, IsTrue(Get().isRoerstuetzenTiefe) + "  (Standard JA)"));
            rY += boldFontProp.rLineFeedMM * 1.5;
            testRow();

            page.AddMM(x, rY, new RepString(fontPropHelve, "Rohrstützen gerundet anordnen:"));
            page.AddMM(xMid, rY, new RepString(fontPropHelve, IsTrue(Get().optRohrstuetzenRund).ToString()));
            rY += boldFontProp.rLineFeedMM * 1.5;
            testRow();

            page.AddMM(x, rY, new RepString(boldFontProp, "Ausladung schräg/rund:"));
            // Only supportType.dicke selects the support-thickness text. Every other support type
            // prints the OK-Rohr text.
            page.AddMM(xMid, rY, new RepString(fontPropHelve, Get().auflagerTyp == WeldeLin.supportType.dicke ? "auf Basis Auflagerstärke" : "auf Basis Abstand zur OK-Rohr"));

            // Three line feeds leave a gap before the next section heading.
            rY += boldFontProp.rLineFeedMM;
            rY += boldFontProp.rLineFeedMM;
            rY += boldFontProp.rLineFeedMM;
            testRow();

            // The manhole-rail section is printed only for manhole pits. Except for the first row,
            // which prints the inverse of optSkipSchachtWallProfil, each row ORs its flag with
            // !is4124Neu, so under the old rules all of those rows report true.
            if (Get().isManholePit)
            {
                page.AddLT_MM(x, rY, new RepString(boldFontProp, "Schachtschiene"));
                rY += boldFontProp.rLineFeedMM;
                rY += boldFontProp.rLineFeedMM;
                testRow();

                page.AddMM(x, rY, new RepString(fontPropHelve, "Schachtdoppelprofile:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, IsTrue(!Get().optSkipSchachtWallProfil).ToString()));
                rY += boldFontProp.rLineFeedMM * 1.5;
                testRow();

                page.AddMM(x, rY, new RepString(fontPropHelve, "Immer Steehlprofile bis zur Sohle durchlaufen:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, IsTrue(!Get().is4124Neu || Get().isSchienenEbeneBeachten).ToString()));
                rY += boldFontProp.rLineFeedMM * 1.5;
                testRow();

                page.AddMM(x, rY, new RepString(fontPropHelve, "Profiv nur auf Stahlrohr:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, IsTrue(!Get().is4124Neu || Get().optNurAufStahlrohr).ToString()));
                rY += boldFontProp.rLineFeedMM * 1.5;
                testRow();

                page.AddMM(x, rY, new RepString(fontPropHelve, "Rohrstützen nicht im Normschacht verbauen:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, IsTrue(!Get().is4124Neu || Get().optRohrstuetzenNichtImNormschacht).ToString()));
                rY += boldFontProp.rLineFeedMM * 1.5;
                testRow();

                page.AddMM(x, rY, new RepString(fontPropHelve, "Rohrstützen unter Sohle auf Zukunft PVC verbauen:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, IsTrue(!Get().is4124Neu || Get().unterSohlePVC).ToString()));
                rY += boldFontProp.rLineFeedMM * 1.5;
                testRow();

                page.AddMM(x, rY, new RepString(fontPropHelve, "Rohrstützen unter Sohle auf Zukunft PE verbauen:"));
                page.AddMM(xMid, rY, new RepString(fontPropHelve, IsTrue(!Get().is4124Neu || Get().unterSohlePE).ToString()));
                rY += boldFontProp.rLineFeedMM * 1.5;
                testRow();

            }

            // The pipe list always begins on a fresh page, whatever space is left on the current
            // one.
            newPage();
            page.AddLT_MM(x, rY, new RepString(boldFontProp, "Pipelist"));
            rY += boldFontProp.rLineFeedMM * 2;

            // The header spans two lines. The first line holds columns at x, x+45 and x+90, and
            // the second at x+30 to x+110. Data cells are placed 5 mm to the right of the
            // second-line header positions.
            page.AddLT_MM(x, rY, new RepString(boldFontProp, "Pipe[ID]"));
            page.AddLT_MM(x + 45, rY, new RepString(boldFontProp, "Type"));
            page.AddLT_MM(x + 90, rY, new RepString(boldFontProp, "Startschacht"));
            rY += boldFontProp.rLineFeedMM;
            page.AddLT_MM(x + 30, rY, new RepString(boldFontProp, "ManholeIST"));
            page.AddLT_MM(x + 50, rY, new RepString(boldFontProp, "ManholeSoll"));
            page.AddLT_MM(x + 70, rY, new RepString(boldFontProp, "ShortID"));
            page.AddLT_MM(x + 90, rY, new RepString(boldFontProp, "DOWN"));
            page.AddLT_MM(x + 110, rY, new RepString(boldFontProp, "UP"));
            rY += boldFontProp.rLineFeedMM;
            // Each row is followed by a page check, so a long pipe list rolls over to a new page.
            foreach (DataRow R in Get().dtOptionsPipeList.Rows)
            {
                // Rows whose ID is empty or only whitespace are skipped without moving rY. A
                // DBNull ID converts to an empty string through ToString, so it is skipped as
                // well.
                if (R[DBOptions.OPPip_ID].ToString().Trim() != string.Empty)
                {
                    page.AddLT_MM(x, rY, new RepString(fontPropHelve, R[DBOptions.OPPip_ID].ToString()));
                    page.AddLT_MM(x + 35, rY, new RepString(fontPropHelve, R[DBOptions.OPPip_ManHoleIST].ToString()));
                    page.AddLT_MM(x + 55, rY, new RepString(fontPropHelve, R[DBOptions.OPPip_ManHoleSoll].ToString()));
                    page.AddLT_MM(x + 75, rY, new RepString(fontPropHelve, R[DBOptions.OPPip_ShortID].ToString()));
                    page.AddLT_MM(x + 95, rY, new RepString(fontPropHelve, R[DBOptions.OPPip_DOWN].ToString()));
                    page.AddLT_MM(x + 115, rY, new RepString(fontPropHelve, R[DBOptions.OPPip_UP].ToString()));
                    rY += boldFontProp.rLineFeedMM;
                    testRow();
                }
            }
            // A final line feed after the table. Nothing is drawn after it.
            rY += boldFontProp.rLineFeedMM;

        }

    }
}
