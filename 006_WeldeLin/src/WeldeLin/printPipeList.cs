/*
 * Prints a table of pipe sections as a PDF, one row per value of the pipeList dictionary. Each row
 * shows the section number, the width and material, the slope in per mille, the section length and
 * the pipe length. Create reads the template bounds first and returns after showing a message if
 * the read fails. It then opens the first page with headings; before each row, testPageBreak
 * checks the remaining space and calls newPage, which repeats the template and the headings.
 */
using RalleVia;
using fennoNor;
using talneRa;
using veltaNia;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Root.Reports;

namespace WeldeLin
    {
    class printPipeList : Root.Reports.Report
        {
        /// <summary>
        /// Left x position in millimetres for the number column; the rXTab fields are the left
        /// anchors of the four following columns, shared by the headings and the rows.
        /// </summary>
        double rX = 28.0f;

        double rXTab = 65.0f;
        double rXTab1 = 100.0f;
        double rXTab2 = 135.0f;
        double rXTab3 = 170.0f;

        double rY = 50.0f;

        string datum;
        /// <summary>
        /// Only the values are printed, in the dictionary's enumeration order; the keys are not
        /// shown.
        /// </summary>
        Dictionary<string, GarvotorHaltung> pipeList;

        int pageCounter = 0;

        Root.Reports.Page page;
        double firstRowY = 0;
        double lastRowY = 0;

        public printPipeList(Dictionary<string, GarvotorHaltung> pipeList, string datum)
            {
            this.pipeList = pipeList;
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
            // This report reads the same PARTLIST template type as the part lists.
            if (garvotor_TemplateReadStatus.error == pdfTools._Instance.readTemplateFromFile(this, fd, garvotor_templateType.GARVOTOR_PARTLIST , out firstRowY, out lastRowY, out strErrMsg))
                {
                var dialogresult = MessageBox.Show(strErrMsg);
                return;
                }

            // Moves the first row down by 1.5 title line feeds. newPage resets rY to this value on
            // every page.
            firstRowY += fp_Title.rLineFeedMM* 1.5;
            newPage(fp_Title);

            // process dictionary

            foreach (GarvotorHaltung actHaltung in pipeList.Values)
                {
                // Reserves one title line feed, the same amount each row advances by, so a row is
                // drawn only where rY plus that line feed stays within lastRowY.
                testPageBreak(fp, fp_Title, 0, 1);

                page.AddMM(rX, rY, new RepString(fp, actHaltung.Nummer));
                // Width is shown through ToString and is not passed through WeldeLin.F like the
                // other numbers.
                page.AddMM(rXTab, rY, new RepString(fp, actHaltung.Breite.ToString() + "/" + actHaltung.Material));


                // The slope and the two lengths go through WeldeLin.F, the same number formatting
                // used by the other lists.
                page.AddMM(rXTab1, rY, new RepString(fp, WeldeLin.F(actHaltung.HaltungsGefaellePromille)));
                page.AddMM(rXTab2, rY, new RepString(fp, WeldeLin.F(actHaltung.Haltungslaenge)));
                page.AddMM(rXTab3, rY, new RepString(fp, WeldeLin.F(actHaltung.Rohrlaenge)));

                rY += fp_Title.rLineFeedMM;


                }
            }

        /// <summary>
        /// Starts a page, prints the template titled "Liste Haltungen [m]", resets rY to firstRowY,
        /// writes the five column headings and leaves rY 1.5 title line feeds below them.
        /// </summary>
        void newPage(Root.Reports.FontProp fp_Title)
            {
            page = new Page(this);
            pageCounter++;

            pdfTools._Instance._A4Page.printTemplate(page, pageCounter, datum, "Liste Haltungen [m]");

            rY = firstRowY;   // line #1

            page.AddMM(rX, rY, new RepString(fp_Title, "Pos"));
            page.AddMM(rXTab, rY, new RepString(fp_Title, "Profil/Mat"));

            page.AddMM(rXTab1, rY, new RepString(fp_Title, "Gef ‰"));
            page.AddMM(rXTab2, rY, new RepString(fp_Title, "Lichte"));
            page.AddMM(rXTab3, rY, new RepString(fp_Title, "Rohrlänge"));
            rY += fp_Title.rLineFeedMM* 1.5;   


            }

        /// <summary>
        /// Breaks when rY plus normalRows body line feeds and headerRows title line feeds would
        /// pass lastRowY; the row loop passes zero body rows and one title row.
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
