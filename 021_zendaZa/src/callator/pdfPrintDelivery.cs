/*
 * Builds a PDF delivery note with Root.Reports: Create loads a layout template that sets the top
 * and bottom of the table area, opens the first page, then printList walks the sorted positions.
 * Each position with a weight above 0.001 gets a bold title line, two rows per quantity object,
 * and a volume and weight summary. One vertical cursor, rytabelle, is shared by every print
 * method, and each written row moves it down by a font line feed. newPage resets the cursor, and
 * testPageBreak is called before each block to decide whether a new page comes first.
 */
using RalleVia;
using fennoNor;
using Root.Reports;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static talneRa.formatTool;

namespace callator
{
    public class pdfPrintDelivery : Root.Reports.Report
    {
        private string projName;
        private string firmName;
        private List<mengenObj> mList;
        /// <summary>
        /// Positions printed in list order; each supplies its OZ, short text, unit, weight and its
        /// own list of quantity objects.
        /// </summary>
        private List<lvPositionSort> listPos;

        /// <summary>
        /// Top and bottom of the table area in millimetres, set by the template read in Create;
        /// newPage starts below firstRowY and testPageBreak compares the cursor with lastRowY.
        /// </summary>
        private double firstRowY;
        private double lastRowY;
        Page page = null;
        private string datum;
        private string comment;
        /// <summary>
        /// Column X positions in millimetres; rXTabTri4Number is the right edge used by the
        /// right-aligned values.
        /// </summary>
        private double rX = 27;
        private double rXTabTri1 = 55;
        private double rXTabTri2 = 95;
        private double rXTabTri3 = 135;
        private double rXTabTri4Number = 193;

        /// <summary>
        /// Vertical write cursor in millimetres; the starting 50 is replaced by newPage before
        /// anything is printed.
        /// </summary>
        double rytabelle = 50;
        /// <summary>
        /// Body rows of free space asked for before each position title.
        /// </summary>
        int minRestRows = 20;

        private FontDef fd;
        private FontProp fp;
        private FontProp fpM;
        private FontProp fp_Title;
        private FontProp fp_Title2;
        private PenProp pen;

        /// <summary>
        /// Only stores the inputs and builds the Helvetica font sizes; the pen, the template and
        /// the pages are handled later in Create.
        /// </summary>
        public pdfPrintDelivery(string firmName, string projName, List<mengenObj> mList, List<lvPositionSort> listPos, string datum, string Comment)
        {
            this.projName = projName;
            this.firmName = firmName;
            this.mList = mList;
            this.listPos = listPos;
            this.datum = datum;
            this.comment = Comment;

            fd = new Root.Reports.FontDef(this, Root.Reports.FontDef.StandardFont.Helvetica);
            fp = new Root.Reports.FontPropMM(fd, 1.9);
            fpM = new Root.Reports.FontPropMM(fd, 1.5);

            // Title font, 2.5 mm and bold, used for position headings and counted as header rows
            // in testPageBreak.
            fp_Title = new Root.Reports.FontPropMM(fd, 2.5);
            fp_Title.bBold = true;
            fp_Title2 = new Root.Reports.FontPropMM(fd, 2.0);
        }

        protected override void Create()
        {
            pen = new PenProp(this, 1.0);
            string errMess = "";
            garvotor_templateType temptType = garvotor_templateType.typ2;
            // The template call fills firstRowY and lastRowY; a result of 2 shows the error text
            // and returns before any page exists.
            int returnInt = (int)pdfTools._Instance.readTemplateFromFile(this, fd, temptType, out firstRowY, out lastRowY, out errMess);
            if (2 == returnInt)
            {
                var dr = garvotorMessageBox.ShowMessage(errMess, "Layoutfehler"); return;
            }

            // newPage has to run before printList, since every print step writes to the current
            // page.
            newPage();
            printList();
        }

        /// <summary>
        /// Draws the template on a new page with its page number, date, title and comment, then
        /// puts the cursor 10 mm below firstRowY, so a firstRowY of 60 gives 70.
        /// </summary>
        private void newPage()
        {
            page = new Page(this);
            pdfTools._Instance._A4Page.printTemplate(page, page.iPageNo, datum, "Lieferschein", comment);
            
            rytabelle = firstRowY + 10;
        }

        private void printList()
        {
            int i = 0;
            double area = 0;
            double length = 0;
            double width = 0;
            double thickness = 0;
            double totWeight = 0;
            foreach (lvPositionSort lvP in listPos)
            {
                // Reset per position so each summary covers only that position's objects.
                totWeight = 0;
                if (lvP.weight <= 0.001) continue;//keine Positionen, die nicht verwogen werden dürfen auf den Lieferschein

                // i counts only printed positions, so the first one gets no gap. Later ones start
                // a new page when the cursor is past 200, or else are set one title line lower.
                if (i > 0)
                {
                    if (rytabelle > 200) newPage();
                    else
                    {
                        rytabelle = rytabelle + fp_Title.rLineFeedMM;
                    }
                }
                i++;
                // Asks for 20 body rows plus one title row, so a title is not left alone near the
                // page bottom.
                testPageBreak(minRestRows, 1, true);
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, lvP.OZ + " " + RalleVia.pdfTools._Instance.CutShortText(lvP.shortText, lvP.OZ) + " in " + lvP.unit));
                rytabelle = rytabelle + fp_Title.rLineFeedMM;

                if (lvP.weight > 0.001 && lvP.listOfObj.Count > 0)
                {
                    // Reserves the rows the first object reports before any object of the position
                    // is printed.
                    testPageBreak(lvP.listOfObj[0].getTotalPrintRows(), 1, true);
                    foreach (mengenObj mObj in lvP.listOfObj)
                    {

                        // Each object prints two rows; move to a new page if they would not fit.
                        testPageBreak(2, 0, true);
                        // Types are compared exactly, so a subclass of one of these types matches
                        // no branch.
                        Type t = mObj.GetType();
                        // Thickness and width are taken per OZ; width is used only by the line
                        // branches.
                        mObj.getIndividualValuesByOZ(lvP.OZ, out thickness, out width);
                        if (t == typeof(triangleArea))
                        {
                            area = ((triangleArea)mObj).getTotalAreaWithSubstract();
                            printAreaObj(mObj.fullName, area, thickness);
                        }
                        else if (t == typeof(stationedArea))
                        {
                            area = ((stationedArea)mObj).getTotalAreaWithSubstract();
                            printAreaObj(mObj.fullName, area, thickness);
                        }
                        else if (t == typeof(areaOrLine))
                        {
                            if (((areaOrLine)mObj).IsArea)
                            {
                                area = ((areaOrLine)mObj).getTotalAreaWithSubstract();
                                printAreaObj(mObj.fullName, area, thickness);
                            }
                            else
                            {
                                length = ((areaOrLine)mObj).getConnectedCurveLength();
                                // A line's area is its length times the width, e.g. length 10 and
                                // width 0.5 give 5.
                                area = length * width;
                                printLineObj(mObj.fullName, length, width, thickness, area);
                            }
                        }
                        else if (t == typeof(line3D))
                        {
                            length = ((line3D)mObj).getTotalLength();
                            area = length * width;
                            printLineObj(mObj.fullName, length, width, thickness, area);
                        }
                        else if (t == typeof(volumeDivided))
                        {
                            area = ((volumeDivided)mObj).UpperArea;
                            printAreaObj(mObj.fullName, area, thickness);
                        }

                        // Sums area times thickness over the objects, e.g. 5 × 0.1 plus 2 × 0.2
                        // gives 0.9.
                        totWeight = totWeight + area * thickness;
                    }
                }
                // Keeps the blank line and the two summary rows together on one page.
                testPageBreak(3, 0, true);
                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Volumen: "));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepString(fp, formatedStr(totWeight, 3) + " m²"));
                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Gewicht laut Verwiegebeleg " + formatedStr(lvP.weight, 3) + " t"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepString(fp, formatedStr(totWeight * lvP.weight, 3) + " kg / lfm"));
               
            }
        }

        /// <summary>
        /// Writes the name row, then area, thickness and their product on a second row. This moves
        /// the cursor two line feeds, matching the two rows reserved per object.
        /// </summary>
        private void printAreaObj(string name, double area, double thickness)
        {
            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Modulname: " + name));
            rytabelle = rytabelle + fp.rLineFeedMM;
            ((StaticContainer)page).AddMM(rXTabTri2, rytabelle, new RepString(fp, "Fläche: " + formatedStr(area, 3) + " m²"));
            ((StaticContainer)page).AddMM(rXTabTri3, rytabelle, new RepString(fp, "Höhe: " + formatedStr(thickness, 3) + " cm"));
            ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepString(fp, "Gewicht: " + formatedStr(area * thickness, 3) + " kg / lfm"));
            rytabelle = rytabelle + fp.rLineFeedMM;
        }
        /// <summary>
        /// Same two-row layout as printAreaObj, with length and width added in the first two value
        /// columns.
        /// </summary>
        private void printLineObj(string name, double length, double width, double thickness, double area)
        {
            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Modulname: " + name));
            rytabelle = rytabelle + fp.rLineFeedMM;
            ((StaticContainer)page).AddMM(rXTabTri1, rytabelle, new RepString(fp, "Länge: " + formatedStr(length, 3) + " cm"));
            ((StaticContainer)page).AddMM(rXTabTri2, rytabelle, new RepString(fp, "Breite: " + formatedStr(width, 3) + " cm"));
            ((StaticContainer)page).AddMM(rXTabTri3, rytabelle, new RepString(fp, "Höhe: " + formatedStr(thickness, 3) + " cm"));
            ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepString(fp, "Gewicht: " + formatedStr(area * thickness, 3) + " kg / lfm"));
            rytabelle = rytabelle + fp.rLineFeedMM;
        }

        private void testPageBreak(int normalRows, int headerRows, bool isFirstBreak)
        {
            // Needed height in millimetres: body rows times fp's line feed plus header rows times
            // the title line feed.
            double ySpaceNeeded = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM;
            if (isFirstBreak)
            {
                // With a block under 240 mm and the cursor below 100 mm, a new page starts only if
                // the block would pass lastRowY.
                if (ySpaceNeeded < 240 && rytabelle > 100)//wenn der Block < 1A4 ist, einen Seitenumbruch bei 75% zulassen
                {
                    if ((rytabelle + ySpaceNeeded > lastRowY))
                    {
                        newPage();
                    }
                }
                else
                {
                    // Otherwise a page break happens only when less than 20 mm remains above
                    // lastRowY, so a tall block or one near the top starts on the current page.
                    if (lastRowY - rytabelle < 20) { newPage(); }
                }
            }
            else
            {
                if (rytabelle > lastRowY)
                {
                    int prevPageNo = page.iPageNo; newPage();
                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "(Fortführung Seite: " + prevPageNo.ToString()));
                    rytabelle = rytabelle + fp.rLineFeedMM;
                }
            }
        }

    }
}
