/*
 * Report whose Add methods buffer TextString entries that are only laid out when Create runs.
 * Create loads a template through pdfTools; on result code 2 it shows the error and returns
 * without calling OwnerCreate. Otherwise, when StandardForm is set, it opens a page and walks the
 * buffered entries. New-page markers start a fresh page at 45 mm, value entries print at the
 * current height, and other entries move down 3 mm unless marked as extensions. Subclasses hook in
 * through OwnerCreate and OwnerCreateNewPage, and FormatValue renders numbers with three decimals
 * and a point separator.
 */
using Root;
using RalleVia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace bridaVik.FunctionReports
{
    public class ReportPrint : Root.Reports.Report
    {
        public Root.Reports.Page myPage;
        public Root.Reports.FontDef fd;
        /// <summary>
        /// Counts pages opened through createNewPage.
        /// </summary>
        int pageCounter = 0;

        public string LocalComment = "";
        List<TextString> outputStrings = new List<TextString>();

        public bool StandardForm = true;
        public string AdditionalHeaderText = "";
        public string ProjektName = "";
        public string FirmenName = "";
        public string bearbeiter = "";
        public string namebase = "";

        /// <summary>
        /// X is a horizontal offset in millimetres added to the 26.5 mm left position. The flags
        /// pick the font, alignment and whether the line advances in Create.
        /// </summary>
        class TextString
		{
            public double X;
            public string Text = "";
            public string Text2 = "";
            public bool isValue = false;
            public bool isHeader = false;
            public bool isExtension = false;
            public bool isRight = false;
		}
        /// <summary>
        /// Carries no data; Create recognises it by its type and starts a new page there.
        /// </summary>
        class TextStringNewPage : TextString{}
        public ReportPrint()
		{
		}
        public void AddNewPage()
        {
            TextStringNewPage tt = new TextStringNewPage();
            outputStrings.Add(tt);
        }
		public void AddText(string text)
		{
            TextString t = new TextString();
            t.Text = text;
            outputStrings.Add(t);
        }
        /// <summary>
        /// Marked as an extension, so Create prints it on the same line as the previous entry at
        /// offset xv instead of moving down.
        /// </summary>
        public void AddText(double xv, string text)
        {
            TextString t = new TextString();
            t.Text = text;
            t.X = xv;
            t.isExtension = true;
            outputStrings.Add(t);
        }
        public void AddHeaderText(string text)
        {
            TextString t = new TextString();
            t.Text = text;
            t.isHeader = true;
            outputStrings.Add(t);
        }
        /// <summary>
        /// Uses value.ToString() unrounded and in the current culture, and prints left-aligned,
        /// unlike AddFormattedValue.
        /// </summary>
        public void AddValue(double xv, double value, string text2)
        {
            TextString t = new TextString();
            t.X = xv;
            t.Text = value.ToString();
            t.Text2 = text2;
            t.isValue = true;
            outputStrings.Add(t);
        }
        public void AddFormattedValue(double xv, double value, string text2)
		{
            TextString t = new TextString();
            t.X = xv;
            t.Text = FormatValue(value);
			t.Text2 = text2;
            t.isValue = true;
            t.isRight = true;
            outputStrings.Add(t);
        }
        public void AddFormattedValue(string text, double xv, double value, string text2)
        {
            TextString t = new TextString();
            t.X = xv;
            // The prefix text is joined directly before the formatted number, followed by the
            // colon Create adds.
            t.Text = text + FormatValue(value);
            t.Text2 = text2;
            t.isValue = true;
            t.isRight = true;
            outputStrings.Add(t);
        }

        /// <summary>
        /// Rounds to 3 decimals, unifies the separator to a comma and splits on it, then pads the
        /// fraction to 3 digits behind a point. For example, 12.5 gives "12,5", split into "12" and
        /// "5", and returns "12.500". The value 3 has no comma and returns "3.000", while 2.345678
        /// rounds to "2,346" and returns "2.346". The output uses a point regardless of culture.
        /// </summary>
        public static string FormatValue(double value)
        {
            string svalue = Math.Round(value,3).ToString().Replace(".", ",");
            if ( svalue.LastIndexOf(',') > 0)
            {
                string[] s_parts = svalue.Split(new[] { ',' });
                svalue = s_parts[0];
                if (s_parts[1].Length > 2)
                {
                    svalue = svalue + ".";
                    svalue = svalue + s_parts[1];
                }
                else if (s_parts[1].Length == 2)
                {
                    svalue = svalue + ".";
                    svalue = svalue + s_parts[1] + "0";
                }
                else if (s_parts[1].Length == 1)
                {
                    svalue = svalue + ".";
                    svalue = svalue + s_parts[1] + "00";
                }
                else if (s_parts[1].Length == 0)
                {
                    svalue = svalue + ".";
                    svalue = svalue + s_parts[1] + "000";
                }
            }
            else
            {
                svalue += ".000";
            }
            return svalue;
        }

        /// <summary>
        /// Called at the end of Create after the standard layout, but not when template loading
        /// returns 2.
        /// </summary>
        public virtual void OwnerCreate()
		{

		}

        protected override void Create()
        {
            // fd must be set here before printHeader runs, since printHeader builds its fonts from
            // it.
            fd = new Root.Reports.FontDef(this, "Arial");
            new Root.Reports.FontPropMM(fd, 1.9);
            Root.Reports.FontProp fp_head = new Root.Reports.FontPropMM(fd, 2.8);
            Root.Reports.FontProp fp = new Root.Reports.FontPropMM(fd, 2.0);
            fp.bBold = true;
            string err = "";
            double x = 0.0;
            double y = 0.0;
            // A result code of 2 means the template failed and err holds the message to show.
            if ((int)RalleVia.pdfTools._Instance.readTemplateFromFile(this, fd, RalleVia.garvotor_templateType.eReport, out x, out y, out err) == 2)
            {
                MessageBox.Show(err);
                return;
            }
            else
            {
                if (StandardForm)
                {
                    createNewPage();
                    // Starting height in millimetres below the top of the page. The first
                    // non-extension line lands at 48 because the step happens before drawing.
                    double OffsetY = 45.0;
                    foreach(TextString t in outputStrings)
					{
                        TextStringNewPage nt = t as TextStringNewPage;
                        if (nt != null)
                        {
                            createNewPage();
                            OffsetY = 45.0;
                        }
                        else if (t.isValue)
						{
                            // The value's Text plus a colon goes at X and Text2 goes 15 mm further
                            // right. The right-aligned variant ends each string at those positions
                            // instead of starting there.
                            if (!t.isRight)
                            {
                                myPage.AddMM(26.5 + t.X, OffsetY, new Root.Reports.RepString(fp, string.Format("{0}:", t.Text)));
                                myPage.AddMM(26.5 + t.X + 15.0, OffsetY, new Root.Reports.RepString(fp, t.Text2));
                            }
                            else
							{
                                myPage.AddRightMM(26.5 + t.X, OffsetY, new Root.Reports.RepString(fp, string.Format("{0}:", t.Text)));
                                myPage.AddRightMM(26.5 + t.X + 15.0, OffsetY, new Root.Reports.RepString(fp, t.Text2));
                            }
						}
						else
						{
                            // Only non-value, non-extension entries move the line down. Values and
                            // extensions share the height of the preceding line.
                            if (!t.isExtension) OffsetY += 3.0;
                            if (t.isHeader)
                            {
                                myPage.AddMM(26.5 + t.X, OffsetY, new Root.Reports.RepString(fp_head, t.Text));
                            }
                            else
                            {
                                myPage.AddMM(26.5 + t.X, OffsetY, new Root.Reports.RepString(fp, t.Text));
                            }
                        }
                    }
                }

            }
            this.OwnerCreate();

        }
        public virtual void OwnerCreateNewPage()
        {

        }
        public void createNewPage()
        {
            createNewPage(false);
        }
        /// <summary>
        /// Create always calls the parameterless overload, so its pages get no header from this
        /// path. OwnerCreateNewPage runs after the page is assigned to myPage, so overrides can
        /// draw on it.
        /// </summary>
        public void createNewPage(bool withHeader)
        {
            pageCounter++;
            myPage = new Root.Reports.Page(this);
            if (withHeader)
            {
                printHeader(myPage);
            }
            OwnerCreateNewPage();
        }
        /// <summary>
        /// Depends on fd from Create. The page number comes from the report's page_Cur, and the
        /// date is the current date in the culture's short format.
        /// </summary>
        public void printHeader(Root.Reports.Page newPage)
        {
            Root.Reports.FontProp fp = new Root.Reports.FontPropMM(fd, 1.9);
            Root.Reports.FontProp fp_bold = new Root.Reports.FontPropMM(fd, 1.9);
            fp_bold.bBold = true;
            newPage.AddMM(26.5, 10.0, new Root.Reports.RepString(fp_bold, "Berechnung: " + AdditionalHeaderText + " - " + namebase));
            newPage.AddMM(160.0, 10.0, new Root.Reports.RepString(fp, "Datum: " + DateTime.Now.ToShortDateString()));
            newPage.AddMM(160.0, 14.0, new Root.Reports.RepString(fp, "Seite: " + this.page_Cur.iPageNo.ToString()));
            newPage.AddMM(26.5, 18.0, new Root.Reports.RepString(fp, "Projekt: " + ProjektName));
            newPage.AddMM(26.5, 22.0, new Root.Reports.RepString(fp, "Firma: " + FirmenName));
            newPage.AddMM(26.5, 26.0, new Root.Reports.RepString(fp, "Bearbeiter: " + bearbeiter));
        }
    }
}
