/*
 * Prints a part list per manhole as a PDF. For each manhole, TC_Component.GetPartSumList supplies
 * the summed parts; the block shows a title with the manhole number and drainage type, column
 * subtitles, and one row per part with its position code from getBauteilOZ, its name and its
 * count. Before each block, testPageBreak reserves room for all its rows plus four title lines, so
 * a block that does not fit starts on a new page; each part row is also checked on its own. Pages
 * carry only the template, with an empty date and title.
 */
using RalleVia;
using fennoNor;
using talneRa;
using veltaNia;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Root.Reports;



namespace WeldeLin
{
    class printPartListMeasure : Root.Reports.Report
    {
        List<GarvotorSchacht> _manholes;

        /// <summary>
        /// Replaced for each manhole by the result of GetPartSumList, so the empty dictionary
        /// created here is never printed.
        /// </summary>
        Dictionary<string, GARVOTOR_Schachtbauteilzaehler> sumDict = new Dictionary<string, GARVOTOR_Schachtbauteilzaehler>();

        double rX = 27.0f;
        double rXTab = 70.0f;

        double rXTab2 = 170.0f;

        double rY = 50.0f;

        int pageCounter = 0;


        Root.Reports.Page page;
        double firstRowY = 0;
        double lastRowY = 0;
        /// <summary>
        /// The pen and fonts are fields so that the page helpers can use the fonts outside Create.
        /// </summary>
        Root.Reports.PenProp pen;
        Root.Reports.FontProp fp;
        Root.Reports.FontProp fp_Title;
        Root.Reports.FontProp fp_SubTitle;

        public printPartListMeasure(List<GarvotorSchacht> manholes)
            {
            _manholes = manholes;
            }

        protected override void Create()
            {
            FontDef fd = new FontDef(this, FontDef.StandardFont.Helvetica);
            fp = new FontPropMM(fd, 1.9);
            fp_Title = new FontPropMM(fd, 2.5f);
            fp_SubTitle = new FontPropMM(fd, 2.2);
            fp_Title.bBold = true;
            

            BrushProp bp = new BrushProp(this, Color.Black);
            pen = new PenProp(this, 1.0f);
            PenProp penR = new PenProp(this, 0.3);

            string strErrMsg = "";
            // This report reads the GARVOTOR template type.
            if (garvotor_TemplateReadStatus.error == pdfTools._Instance.readTemplateFromFile(this, fd, garvotor_templateType.GARVOTOR, out firstRowY, out lastRowY, out strErrMsg))
                {
                var dialogresult = MessageBox.Show(strErrMsg);
                return;
                }

            // Moves the first row down by 1.5 title line feeds. newPage resets rY to this value on
            // every page.
            firstRowY += fp_Title.rLineFeedMM * 1.5;

            newPage();

            String strOZ = "";
            int cnt = 0;
            foreach (GarvotorSchacht actSchacht in _manholes)
                {
                // The false argument is passed straight to GetPartSumList for each manhole.
                sumDict = TC_Component.GetPartSumList(actSchacht, false);

                // Reserves one body line feed per part plus four title line feeds. For example, a
                // manhole with 6 parts needs 6 body line feeds and 4 title line feeds below rY, or
                // the block starts on a new page.
                testPageBreak(sumDict.Values.Count, 4);

                // Manhole Number / Type
                page.AddMM(rX, rY, new RepString(fp_Title, "Schacht " + actSchacht.Nummer + " (" + actSchacht.entwaesserungsType.ToString() + ")"));
                // The manhole title advances by only one body line feed before the subtitles are
                // written.
                rY += fp.rLineFeedMM;


                page.AddMM(rX, rY, new RepString(fp_SubTitle, "Pos"));
                page.AddMM(rXTab, rY, new RepString(fp_SubTitle, "Bez"));
                page.AddMM(rXTab2, rY, new RepString(fp_SubTitle, "Anzahl"));
                // A gap of 1.5 body line feeds separates the subtitles from the first part row.
                rY += (fp.rLineFeedMM * 1.5);

                cnt = 0;

                foreach (GARVOTOR_Schachtbauteilzaehler bzaehler in sumDict.Values)
                    {
                    // Tests whether the next part still fits; pages after a break carry only
                    // the template, with no repeated column titles.
                    testPageBreak(1, 0);
                    cnt++;


                    // The position code depends on both the part name and the drainage type of the
                    // current manhole, so the same part can get a different code in a different
                    // manhole.
                    strOZ = WeldeLin.Get().getBauteilOZ(bzaehler.partName, actSchacht.entwaesserungsType);

                    try
                        {
                        page.AddMM(rX, rY, new RepString(fp, strOZ));
                        page.AddMM(rXTab, rY, new RepString(fp, bzaehler.partName));

                        page.AddMM(rXTab2, rY, new RepString(fp, string.Format("{0} Stk", bzaehler.summe)));
                        // Part rows advance by a title line feed, while the block check at the
                        // start budgets one body line feed per part.
                        rY += fp_Title.rLineFeedMM;
                        }
                    catch
                        {
                        }
                    }
                // Two body line feeds separate one manhole block from the next.
                rY += (fp.rLineFeedMM * 2) ;
                }
            }


        // ***********************************************************************

        void newPage()
            {
            page = new Page(this);
            pageCounter++;
            // The template is printed with empty date and title strings, unlike the other lists,
            // which pass both.
            pdfTools._Instance._A4Page.printTemplate(page, pageCounter, "", "");
            rY = firstRowY;   // line #1

            }


        /// <summary>
        /// Breaks when rY plus normalRows body line feeds and headerRows title line feeds would
        /// pass lastRowY. The new page has no headings, so the code after a break continues at
        /// firstRowY.
        /// </summary>
        void testPageBreak(int normalRows, int headerRows)
            {
            Double diffMM = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM;
            if ((rY + diffMM) > lastRowY)
                {
                newPage();
                }
            }
        }
    }
