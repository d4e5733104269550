/*
 * Prints, for each pipe section in clsNavigationToolPipe.FilterListPipe, a text block of its
 * trench station data as a PDF. The lines of each block are collected into a list first: header
 * lines from createHeader, then for each trench station its info, its cut and fill elevations and
 * its cut and fill formulas, with a blank line after each station. Because the list is complete
 * before printing, the full block height can be checked against the page before the section title
 * is written. While the lines print, each line is also followed by a check against lastRowY, so a
 * block longer than a page continues on the next. Pages carry only the template, with no column
 * headings.
 */
using RalleVia;
using fennoNor;
using talneRa;
using veltaNia;
using WeldeLin.TrenchStations;


using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Root.Reports;


namespace WeldeLin
    {
    class printPitStationList : Root.Reports.Report
        {
        /// <summary>
        /// The date is passed to the template on every page.
        /// </summary>
        string datum = "";
        double rX = 28.0f;
        double rY = 50.0f;

        int pageCounter = 0;

        Root.Reports.Page page;
        double firstRowY = 0;
        double lastRowY = 0;
        

        public printPitStationList(string datum)
            {
            this.datum = datum;
            }

        protected override void Create()
            {
            FontDef fd = new FontDef(this, FontDef.StandardFont.Helvetica);
            FontProp fp = new FontPropMM(fd, 1.9);
            FontProp fp_Title = new FontPropMM(fd, 2.5f);
            fp_Title.bBold = true;

            BrushProp bpBlack = new BrushProp(this, Color.Black);
            PenProp pen = new PenProp(this, 1.0f);
            PenProp penR = new PenProp(this, 0.3);

            string strErrMsg = "";
            if (garvotor_TemplateReadStatus.error == pdfTools._Instance.readTemplateFromFile (this, fd, garvotor_templateType.GARVOTOR_PARTLIST, out firstRowY, out lastRowY, out strErrMsg))
                {
                MessageBox.Show(strErrMsg);
                return;
                }

            firstRowY += fp_Title.rLineFeedMM * 1.5;
            newPage(fp_Title );

            // normalRows holds the line count of the current block, and headerRows counts the
            // blocks already printed.
            int normalRows = 0;
            int headerRows = 0;

            // process FilterPipeListe
            foreach (GarvotorHaltung actHaltung in clsNavigationToolPipe.FilterListPipe)
                {
                // The header lines come first in each block, followed by one blank line.
                List<string> supports = createHeader(actHaltung);
                supports.Add(String.Empty);

                // process TrenchStationList
                foreach ( TrenchStation ts in actHaltung.TrenchStationList )
                    {
                    // The order of these calls fixes the order of the lines in the block: station
                    // info, cut elevations, fill elevations, cut formula, fill formula.
                    supports.Add(ts.StationInfo());
                    supports.AddRange(ts.ElevationCut());
                    supports.AddRange(ts.ElevationFill());
                    // The formulas use the pipe's cutHorIndex and fillHorIndex, so stations of the
                    // same pipe share those indices.
                    supports.AddRange(ts.CutFormula(actHaltung.cutHorIndex));
                    supports.AddRange(ts.FillFormula(actHaltung.fillHorIndex));
                    supports.Add(String.Empty);
                    }

                // The first block skips the check because it starts on the page that was just
                // opened.
                if ( headerRows > 0 )
                    {
                    // Reserves the block's lines plus two body line feeds and one title line feed.
                    // For example, 10 collected lines need 12 body line feeds and 1 title line
                    // feed below rY.
                    normalRows = supports.Count + 2;
                    TestPageBreakForTextBlock(fp, fp_Title, normalRows, 1);
                    }

                // Counted before printing, so every block after the first goes through the check
                // above.
                headerRows++;
                page.AddMM(rX, rY, new RepString(fp_Title, "Haltung " + actHaltung.Nummer ));
                rY += fp_Title.rLineFeedMM;


                // process supports
                for ( int i = 0; i < supports.Count; i++ )
                    {
                    string supportText = supports[i];
                    printLine(fp, supportText);
                    // Checked after each line with a 1 mm margin: once rY passes lastRowY minus 1,
                    // the next line goes to a new page, which has no repeated section title.
                    if (rY > (lastRowY - 1.0f)) newPage(fp_Title);
                    }

                // One title line feed separates this block from the next section title.
                rY += fp_Title.rLineFeedMM;
                }
            }
            





        /// <summary>
        /// Builds the header lines for a section: first the profile type with height, width and
        /// floor wall thickness in mm, then either the excavation note, the bedding size or the
        /// support list, chosen by the option and by hasSupportStations.
        /// </summary>
        List<string> createHeader(GarvotorHaltung lH )
            {
            List<string> txtList = new List<string>();
            string pipeBase = "";

            // Each dimension is passed through garvotorFormat.format with 0 as its second
            // argument.
            pipeBase = lH.profilTyp.ToString()
                + " HxB " + fennoNor.garvotorFormat.format(lH.Hoehe, 0)
                + " x " + fennoNor.garvotorFormat.format(lH.Breite, 0)
                + " x " + fennoNor.garvotorFormat.format(lH.WandstaerkeSohle, 0)
                + " mm";

            txtList.Add(pipeBase);

            // Aushubtiefe bis Sohle
            if (WeldeLin.Get().optIsAushubNurBisSohle )
                {
                pipeBase = @"Aushubtiefe bis Sohle";
                txtList.Add(pipeBase);
                }
            else
                {
                // Support/Bettung
                if (lH.hasSupportStations() == false)
                    {
                    // The bedding line combines the thickness text from strDickeUnterSohle with
                    // the value of DickeUnterSohle, formatted in metres by WeldeLin.F.
                    pipeBase = "Masse der Bettung [cm] s x h: " +
                        lH.strDickeUnterSohle() + " x " +
                        WeldeLin.F(lH.DickeUnterSohle()) + " m";
                    }
                else
                    {
                    // With support stations, each support text becomes its own header line.
                    List<string> supports = lH.getSupportList();
                    foreach (string d in supports)
                        {
                        txtList.Add(d);
                        }
                    }

                }

            txtList.Add(pipeBase);

            return txtList;
            }

        /// <summary>
        /// Draws one line at the left margin and advances rY by one body line feed. It does no
        /// break check; the print loop handles that.
        /// </summary>
        void printLine ( FontProp fp, string text )
            {
            page.AddMM(rX, rY, new RepString(fp, text)) ;
            rY += fp.rLineFeedMM;
            }



        // ***********************************************************************

        void newPage(Root.Reports.FontProp fp_Title)
            {
            // Starts a page, numbers it, prints the template with its fixed title and resets rY to
            // firstRowY. No headings are written, so the caller prints the section title itself.
            page = new Page(this);
            pageCounter++;

            pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum , "Zusatzaufbauten ohne Montageparameter "); 

            rY = firstRowY;   // line #1

            }

        /// <summary>
        /// Breaks when rY plus normalRows body line feeds and headerRows title line feeds would
        /// pass lastRowY. It is used only to move a whole block to a new page before its title is
        /// printed.
        /// </summary>
        void TestPageBreakForTextBlock(FontProp fp, FontProp fp_Title, int normalRows, int headerRows)
            {
            Double diffMM = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM ;
            if ((rY + diffMM ) > lastRowY )
                {
                newPage(fp_Title);
                }
            }
        }
    }
