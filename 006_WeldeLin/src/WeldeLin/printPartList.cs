/*
 * Prints a part order list as a PDF in two sections. The first section appears only when
 * locListJustInTime has entries: each entry gets a header line, showing either its planned date or
 * an assignment label with the manhole number and depth, followed by that entry's parts with their
 * counts. The second section lists every entry of locListBT with position, name, type and count.
 * Both sections write to the shared page and rY fields. newPage(isTotal) chooses the page title
 * and column headings for the current section, and testPageBreak passes the same flag on, so a
 * page break inside a section repeats that section's headings.
 */
using RalleVia;
using fennoNor;
using talneRa;
using veltaNia;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Root.Reports;



namespace WeldeLin
    {
    class printPartList : Root.Reports.Report
        {

        string datum = "";
        /// <summary>
        /// Reference date for the just-in-time entries: an entry dated after it is printed with its
        /// date, and any other entry is printed as an assignment with its manhole number.
        /// </summary>
        DateTime refDate = new DateTime(2000, 01, 01);
        /// <summary>
        /// locListBT holds the rows for the total section, and locListJustInTime holds the
        /// per-entry groups for the first section; both come from the constructor.
        /// </summary>
        List<GARVOTOR_Schachtbauteilzaehler> locListBT;
        List<GARVOTOR_SchachtBauteilDatum> locListJustInTime;

        /// <summary>
        /// Looks up the manhole by number in WeldeLin.Get().dictManholes and returns its
        /// Schachttiefe, which is shown in metres in the assignment header.
        /// </summary>
        double getManholeValues(string number)
            {
            return WeldeLin.Get().dictManholes[number].Schachttiefe;
            }


        double rX = 27.0f;
        double rXTab = 50.0f;
        double rXTab0 = 100.0f;
        double rXTab1 = 135.0;
        double rXTab2 = 170.0f;
        
        double rY = 50.0f;

        int pageCounter = 0;


        Root.Reports.Page page;
        /// <summary>
        /// The font objects are kept in fields because newPage and testPageBreak need them outside
        /// Create.
        /// </summary>
        Root.Reports.FontDef fd;
        Root.Reports.FontProp fp;
        Root.Reports.FontProp fp_Title;
        double firstRowY = 0;
        double lastRowY = 0;

        public printPartList(List<GARVOTOR_Schachtbauteilzaehler> tempListBT, List<GARVOTOR_SchachtBauteilDatum> justInTimeList, string datum)
            {
            locListBT = tempListBT;
            this.datum = datum;
            locListJustInTime = justInTimeList;
        
            }

        protected override void Create()
            {
            fd = new FontDef(this, FontDef.StandardFont.Helvetica);
            fp = new FontPropMM(fd, 1.9);
            fp_Title = new FontPropMM(fd, 2.5f);
            fp_Title.bBold = true;

            string strErrMsg = "";
            // On a template error, the method shows the message and returns before any page
            // exists, so neither section is printed.
            if (garvotor_TemplateReadStatus.error == pdfTools._Instance.readTemplateFromFile(this, fd, garvotor_templateType.GARVOTOR_PARTLIST, out firstRowY, out lastRowY, out strErrMsg))
                {
                MessageBox.Show(strErrMsg);
                return;
                }




            // Moves the first row down by 1.5 title line feeds. newPage resets rY to this value,
            // so the shift applies to every page.
            firstRowY += fp_Title.rLineFeedMM* 1.5;




            // Besides skipping an empty section, this check is needed because newPage(false) reads
            // locListJustInTime[0].
            if (locListJustInTime.Count > 0)
                {
                newPage(false);

                String sbh;
                foreach (GARVOTOR_SchachtBauteilDatum sbd in locListJustInTime)
                    {
                    // Unterdachmassnahmen
                    sbh = " ( Schachttiefe " + WeldeLin.F(getManholeValues(sbd.nummer)) + " m) ";

                    // Reserves one title line feed for the header plus one for each part, so a
                    // group that fits moves to a new page as a whole. For example, a group with 3
                    // parts needs 4 title line feeds below rY.
                    testPageBreak(0, sbd.partDict.Values.Count + 1, false);
                    // A date after refDate prints the date alone; otherwise the line carries the
                    // number and the depth text built above.
                    if (sbd.datum > refDate)
                        {
                        page.AddMM(rX, rY, new RepString(fp_Title, sbd.datum.ToShortDateString()));
                        }
                    else
                        {
                        page.AddMM(rX, rY, new RepString(fp_Title, "Zuweisung:"  + sbd.nummer + sbh));
                        }
                    // The header line advances a single title line feed, which matches the one row
                    // it was budgeted in the check above.
                    rY += fp_Title.rLineFeedMM;

                    foreach (GARVOTOR_Schachtbauteilzaehler bzaehler in sbd.partDict.Values)
                        {
                        try
                            {
                            page.AddMM(rXTab0, rY, new RepString(fp, bzaehler.partName));
                            // Counts are printed with the unit suffix "Stk".
                            page.AddMM(rXTab2, rY, new RepString(fp, string.Format("{0} Stk", bzaehler.summe)));
                            // Rows advance by the title line feed, and testPageBreak budgets
                            // them with the same line feed.
                            rY += fp_Title.rLineFeedMM;
                            }
                        catch
                            {
                            }
                        }
                    }
                }


            // Montagepaket gesamt
            newPage(true);
            // Counts down the rows still to print.
            int anzahl = locListBT.Count;
            // Every part row in locListBT is printed in list order with no grouping, under a
            // single template title.
            foreach (GARVOTOR_Schachtbauteilzaehler bzaehler in locListBT)
                {
                // Each row is tested on its own, budgeted with the title line feed it advances by.
                testPageBreak(0, 1, true);

                try
                    {
                    page.AddMM(rX, rY, new RepString(fp, bzaehler.oz));
                    page.AddMM(rXTab, rY, new RepString(fp, bzaehler.partName));
                    // The part type is printed through its ToString form.
                    page.AddMM(rXTab1, rY, new RepString(fp, bzaehler.typ.ToString()));

                    page.AddMM(rXTab2, rY, new RepString(fp, string.Format("{0} Stk", bzaehler.summe)));
                    rY += fp_Title.rLineFeedMM;
                    anzahl--;
                    }
                catch
                    {
                    }
                }

            }





        // ***********************************************************************

        void newPage(bool isTotal)
            {
            // Each call starts a page, numbers it and resets rY to firstRowY before choosing the
            // title and headings for the section given by isTotal.
            page = new Page(this);
            pageCounter++;

            rY = firstRowY;   // line #1

            if (isTotal)
                {
                pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, "Gesamt: Bestellung laut Liste Montagepaket");

                page.AddMM(rX, rY, new RepString(fp_Title, "Pos"));
                page.AddMM(rXTab, rY, new RepString(fp_Title, "Bez"));
                page.AddMM(rXTab1, rY, new RepString(fp_Title, "Anzahl"));
                }
            else
                {
                // The just-in-time title and the "Termin" heading are decided only by the first
                // entry's date, so every page of that section gets the same choice.
                if (locListJustInTime[0].datum > refDate)
                    {
                    pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, "Unterdachmaßnahmen: Just in Time (geplant)");
                    page.AddMM(rX, rY, new RepString(fp_Title, "Termin"));
                    }
                else
                    {
                    pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, "Unterdachmaßnahmen: Zuweisung");
                    }
                page.AddMM(rXTab0, rY, new RepString(fp_Title, "Bez"));
                }



            // The count heading at rXTab2 is written for both sections, above the column where the
            // counts are printed.
            page.AddMM(rXTab2, rY, new RepString(fp_Title, "Anzahl"));

            rY += fp_Title.rLineFeedMM * 1.5;   // jump start row + 1.5
            }

        /// <summary>
        /// The isTotal flag is passed to newPage, so a break inside a section repeats the headings
        /// of that section. The space needed is normalRows body line feeds plus headerRows title
        /// line feeds, compared against lastRowY.
        /// </summary>
        void testPageBreak(int normalRows, int headerRows, bool isTotal)
            {
            Double diffMM = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM;
            if ((rY + diffMM) > lastRowY)
                {
                newPage(isTotal);
                }
            }
        }
    }
