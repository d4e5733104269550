/*
 * Lays out a report that lists each message's kind and text, one message after another, on pages
 * drawn from a template. `Create` loads the template, which sets the usable vertical range
 * `firstRowY` to `lastRowY`, and then starts the first page. A shared cursor `rY` moves down after
 * every row; `testPageBreak` calls `newPage` when the next row would pass `lastRowY`, and
 * `newPage` resets the cursor. Messages of 111 characters or more are split over two lines by
 * `splittLine`.
 */
using System;
using Root.Reports;
using lorlaZa;
using System.Collections.Generic;
using System.Drawing;
using RalleVia;

namespace solvino
{
    public class printErrors : Root.Reports.Report
    {

        private string datum;
        private List<GARVOTOR_Error> errList;
        int pageCounter;
        Page page;
        double firstRowY;
        double lastRowY;
        private string header;
        /// <summary>
        /// The two column x positions and the vertical cursor, all in millimetres, as passed to
        /// `AddMM`. `newPage` overwrites `rY` before anything is drawn.
        /// </summary>
        private double rX = 28, rXTab = 45, rY = 50;

        public printErrors(List<GARVOTOR_Error> errorList, string datum, string headerText, bool isSorted)
        {
            errList = errorList;
            this.datum = datum;
            header = GetHeader(headerText);
        }

        /// <summary>
        /// `headerText` must not be null. A 40-character heading is cut to its first 30 characters
        /// plus "...", giving 33 characters.
        /// </summary>
        private string GetHeader(string headerText)
        {
            if (headerText.Length<30)
                return headerText;
            else return headerText.Substring(0,30) + "...";
        }

        protected override void Create()
        {

            FontDef fd = new FontDef(this, FontDef.StandardFont.Helvetica);
            FontProp fp = new FontPropMM(fd, 1.9);
            FontProp fp_Fehler = new FontPropMM(fd, 1);
            FontProp fp_Title = new FontPropMM(fd, 2.5);
            fp_Title.bBold = true;

            BrushProp brush_black_20 = new BrushProp(this, System.Drawing.Color.Black);
            PenProp pen_40 = new PenProp(this, 1);
            PenProp pen_70 = new PenProp(this, 0.3);
            string surveyType = "";

            // If the template cannot be read, the report is left without pages.
            if (pdfTools._Instance.readTemplateFromFile(this, fd, garvotor_templateType.menge, out firstRowY, out lastRowY, out surveyType) == garvotor_TemplateReadStatus.error)
            {
                return;
            }
            // Moves the first row down by 1.5 title lines so that it sits below the template's own
            // heading.
            firstRowY += fp_Title.rLineFeedMM *1.5;
            newPage(fp_Title);

            foreach (GARVOTOR_Error e in errList)
            {
                // Reserves room for one title-height line. A message that splits adds a second
                // line beyond this check.
                testPageBreak(fp, fp_Title, 0, 1);
                page.AddMM(rX, rY, new Root.Reports.RepString(fp, e.typ.ToString()));
                if (e.messg.Length<111)
                {
                    page.AddMM(rXTab, rY, new Root.Reports.RepString(fp, e.messg));
                }
                else
                {
                    splittLine(fp, e.messg);
                }
                // Rows are spaced by the title line feed, not the body one.
                rY += fp_Title.rLineFeedMM;
            }
        }

        /// <summary>
        /// Word lengths are summed without spaces, and words are kept until the total passes 110.
        /// For words of length 60, 40 and 20, the totals are 60, 100 and 120, so the first line
        /// gets two words and the second gets the rest. A first word over 110 leaves the first line
        /// empty. If the total never passes 110, all words go on the first line and the second is
        /// empty. Every word is prefixed with a space.
        /// </summary>
        void splittLine(FontProp fp, string textLine)
        {
            List<string> Lines = new List<string> ();
            int mngeCreakter = 110;
            string[] vals = textLine.Split(' ');
            int textCount = 0;
            int curCount = 0;
            string txt;
            foreach (string textPart in vals)
            {
                curCount += textPart.Length;
                textCount++;
                if (curCount>mngeCreakter)
                {
                    textCount--;
                    break;
                }
            }
            txt = "";
            for (int i = 0; i < textCount; i++)
            {
                txt += " " + vals[i];
            }
                page.AddMM(rXTab, rY, new Root.Reports.RepString(fp, txt));
            rY += fp.rLineFeedMM;

            txt = "";
            for (int i = textCount; i < vals.Length; i++)
            {
                txt += " " + vals[i];
            }
            page.AddMM(rXTab, rY, new Root.Reports.RepString(fp, txt));
        }

        /// <summary>
        /// Increments the page number before the template prints it, so the first page is 1. The
        /// cursor ends 1.5 title lines below the column titles.
        /// </summary>
        private void newPage( FontProp fp_Title)
        {
            page = new Page(this);
            pageCounter++;
            pdfTools._Instance._A4Page.printTemplate(page, pageCounter,datum, header);
            rY = firstRowY;
            page.AddMM(rX, rY, new Root.Reports.RepString(fp_Title, "Fehlermeldungen"));
            page.AddMM(rXTab, rY, new Root.Reports.RepString(fp_Title, "Nummer"));
            rY += fp_Title.rLineFeedMM * 1.5;
        }

        /// <summary>
        /// For example, with `rY` 270, one title row of 5 mm and `lastRowY` 273, the total of 275
        /// passes the limit, so a new page is started.
        /// </summary>
        private void testPageBreak(FontProp fp, FontProp fp_Title, int normalRows, int headerRows)
        {
            double normalHight = normalRows * fp.rLineFeedMM;
            double headerHight = headerRows * fp_Title.rLineFeedMM;
            double hightUsed = normalHight + headerHight;
            if (rY + hightUsed > lastRowY)
            {
                newPage(fp_Title);
            }
        }
    }
}
