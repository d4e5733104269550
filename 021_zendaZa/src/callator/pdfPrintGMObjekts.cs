/*
 * Builds a quantity-takeoff PDF report with Root.Reports. Create loads a page template and opens
 * the first page, then either lists every mengenObj by name or walks listPos position by position.
 * In the position walk, each object is dispatched on its runtime type to a printer that writes
 * coordinate, segment, arc or dimension rows plus a sum block, and hands back a value added to the
 * position's posSumValue. All printers share page and the vertical cursor rytabelle; TestPageBreak
 * compares the cursor with the template's last row and calls newPage, which resets it.
 */
using BralaVel;
using RalleVia;
using fennoNor;
using Root.Reports;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GeoArc = GeometrieManager.GeoArc;
using GeoCurve = GeometrieManager.GeoCurve;
using GeoLine = GeometrieManager.GeoLine;
using GeoPoint = GeometrieManager.GeoPoint;

namespace callator
{
    /// <summary>
    /// The Root.Reports base class invokes Create when the document is generated. The constructor
    /// only stores inputs and builds fonts, so no page exists before Create runs, and every
    /// printing helper below depends on the page that newPage sets up.
    /// </summary>
    public class pdfPrintGMObjekts
    : Root.Reports.Report
    {
        private string projName;
        private string firmName;
        /// <summary>
        /// Objects printed by name in the overview that Create uses when isSortOZ is false.
        /// </summary>
        private List<mengenObj> mList;
        /// <summary>
        /// Positions walked when isSortOZ is true. Each one holds its objects in listOfObj and
        /// gathers their values in posSumValue, which PrintTotalSumlist reads after the walk.
        /// </summary>
        private List<lvPositionSort> listPos;
        /// <summary>
        /// Top and bottom printable y in mm, filled by the template reader in Create. firstRowY is
        /// where a non-graphic page starts writing, and lastRowY is the limit TestPageBreak
        /// measures remaining space against.
        /// </summary>
        private double firstRowY;
        private double lastRowY;
        /// <summary>
        /// The page every Add call writes to. newPage replaces it, so rows written before a break
        /// stay on the earlier page.
        /// </summary>
        private Page page;
        private string datum;
        private string comment;

        /// <summary>
        /// Switches coordinate, triangle and arc tables on. The constructor forces it to true in
        /// measurement mode.
        /// </summary>
        private bool isDetails;
        /// <summary>
        /// When set, area objects of type areaOrLine are drawn as outlines, and each new page
        /// starts the cursor at 150 mm instead of at firstRowY, leaving room for the drawing.
        /// </summary>
        private bool isGrafic = false;
        private bool isSortOZ;
        private bool isSumList;
        private bool isPageBreakPos;
        private bool isPageBreakObj;
        /// <summary>
        /// Measurement mode: labels and input values are printed, but most computed areas, lengths
        /// and sums are left out.
        /// </summary>
        private bool isMeasurement = false;
        /// <summary>
        /// Font definition shared by all FontProp fields; it is bound to this report in the
        /// constructor.
        /// </summary>
        private Root.Reports.FontDef fd;
        private Root.Reports.FontProp fp;
        /// <summary>
        /// Small font used only for the rotated length labels in PrintAreaListGrafic, which set its
        /// angle for each segment.
        /// </summary>
        private Root.Reports.FontProp fpM;
        private Root.Reports.FontProp fp_Title;
        private Root.Reports.FontProp fp_Title2;
        private Root.Reports.PenProp pen;

        private double rX = 27;     // linker Rand
        private double rXTab3 = 170;    // rX + 3. tab
        private double rXTabTri1 = 95;  // rX + 2/3 * 1.tabulator
        private double rXTabTri2 = 130;     // rX + 2/3 * 2.tabulator
        private double rXTabTri3 = 155; // rX + 2/3 * 3.tabulator
        private double rXTabTri4 = 180; // rX + 2/3 * 4.tabulator
        private double rXTabTri4Number = 193;   // rX + 2/3 * 4.tabulator rightJustify, Zahlenende
        private double rXTabTri1Head = 63;  // rX + 2/3 * 1.tabulator
        private double rXTabTri2Head = 105; // rX + 2/3 * 2.tabulator
        private double rXTabTri3Head = 145; // rX + 2/3 * 3.tabulator
        private double rXTabTri4Head = 180; // rX + 2/3 * 4.tabulator

        private double rXTab3Dl1 = 75;  // X+Tab position
        private double rXTab3Dl2 = 100;  // X+Tab position
        private double rXTab3Dl3 = 125;  // X+Tab position
        private double rXTab3Dl4 = 155;  // X+Tab position

        /// <summary>
        /// Left x of sum labels. The matching values are right-aligned at rXTabTri4Number, so a
        /// label must fit between the two.
        /// </summary>
        private double rXTabEndSum = 145;
        /// <summary>
        /// Vertical cursor in mm for the next row. It grows down the page: each row adds a font
        /// line feed, and newPage resets it to firstRowY or, in graphic mode, to 150.
        /// </summary>
        private double rytabelle = 50;
        /// <summary>
        /// Rows that must still fit below the cursor before a position heading is written;
        /// otherwise the heading moves to a new page.
        /// </summary>
        private int minRestRows = 20;
        /// <summary>
        /// Decimal places used by garvotorFormat for free-object values. The constructor replaces
        /// this default with the display precision from exportD11.
        /// </summary>
        private int printPrecision = 3;

        /// <summary>
        /// Stores the report settings and creates the fonts: Helvetica at 1.9 mm for body text, 1.5
        /// mm for drawing labels, and bold 2.5 mm and 2.2 mm for titles. The print precision is
        /// read from exportD11 once here, so later changes there do not reach this report.
        /// </summary>
        public pdfPrintGMObjekts(string firmName, string projName, bool isDetails, bool isGrafic, bool isSortOZ, bool isSumList, bool isPageBreakPos, bool isPageBreakObj, bool isMeasure, List<mengenObj> mList, List<lvPositionSort> listPos, string datum, string Comment)
        {
            this.projName = projName;
            this.firmName = firmName;
            this.mList = mList;
            this.listPos = listPos;
            this.isDetails = isDetails;
            this.isGrafic = isGrafic;
            this.isSortOZ = isSortOZ;
            this.isSumList = isSumList;
            this.isPageBreakPos = isPageBreakPos;
            this.isPageBreakObj = isPageBreakObj;
            this.datum = datum;
            comment = Comment;
            this.isMeasurement = isMeasure;
            // Measurement mode always prints detail tables, so it overrides whatever isDetails was
            // passed.
            if (isMeasurement)
            {
                this.isDetails = true;
            }
            fd = new Root.Reports.FontDef(this, Root.Reports.FontDef.StandardFont.Helvetica);

            fp = new Root.Reports.FontPropMM(fd, 1.9);

            fpM = new Root.Reports.FontPropMM(fd, 1.5);

            fp_Title = new Root.Reports.FontPropMM(fd, 2.5);
            fp_Title.bBold = true;

            fp_Title2 = new Root.Reports.FontPropMM(fd, 2.2);
            fp_Title2.bBold = true;

            printPrecision = exportD11._Instance.intDisplayPrecision;

        }

        /// <summary>
        /// Entry point of the layout. It reads the template, opens the first page and delegates to
        /// one of the two list printers. If the template cannot be read, the message box is shown
        /// and nothing is added to the report.
        /// </summary>
        protected override void Create()
        {
            // The pen is built here, not in the constructor, and is used for the rule line above
            // each position sum.
            pen = new Root.Reports.PenProp(this, 1.0);
            string errMsg = "";
            // Measurement reports use the sketch template; all others use the form-and-holes
            // template.
            RalleVia.garvotor_templateType templateType = RalleVia.garvotor_templateType.AIFOtXformAndHolesList;
            if (isMeasurement)
            {
                templateType = RalleVia.garvotor_templateType.AIFOtSketch;
            }
            // The reader fills firstRowY, lastRowY and errMsg. A return value of 2 is handled as
            // failure: the message box is shown and no page is created.
            if (2 == (int)pdfTools._Instance.readTemplateFromFile(this, fd, templateType, out firstRowY, out lastRowY,
                                      out errMsg))
            {

                DialogResult dlres;
                dlres = garvotorMessageBox.ShowMessage(errMsg, "pdf Druck", null);
                return;  // Error reading template
            }
            // Pushes the first usable row down by one and a half title line feeds below the
            // template's first row. Every non-graphic page starts at this adjusted value.
            firstRowY = firstRowY + (fp_Title.rLineFeedMM * 1.5);


            // A page must exist before either printer runs, since both write to page straight
            // away.
            this.newPage();
            if (isSortOZ)
            {
                printPoslist();
            }
            else
            {
                PrintObjectNames();
            }
        }

        /// <summary>
        /// Overview used when isSortOZ is false: a title followed by one row per object in mList,
        /// giving a German type label at the left margin and the object's full name at x = 50 mm.
        /// Rows are spaced by the title line feed even though they use the body font.
        /// </summary>
        private void PrintObjectNames()
        {
            int pos = 0;
            string printInfo = "";
            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Übersicht:"));
            rytabelle = rytabelle + fp_Title.rLineFeedMM;

            foreach (mengenObj mO in mList)
            {
                // With per-object breaks, every object after the first starts a new page.
                // Otherwise, a one-row check breaks only when less than 20 mm remain, or when the
                // cursor is past 100 mm and the row no longer fits.
                if (isPageBreakObj && pos > 0)
                {
                    this.newPage();
                }
                else
                {
                    TestPageBreak(1, 0, true);
                }

                pos++;
                // GetType() == typeof matches only the exact class, so a subclass of any listed
                // type gets none of these labels.
                if (mO.GetType() == typeof(triangleArea))
                {
                    printInfo = " (Flächenobjekt)";
                }
                else if (mO.GetType() == typeof(areaOrLine))
                {
                    if (mO.IsArea)
                    {
                        printInfo = " (Flächenobjekt)";
                    }
                    else
                    {
                        printInfo = " (Linienobjekt)";
                    }
                }
                else if (mO.GetType() == typeof(line3D))
                {
                    printInfo = " (3D Linienobjekt)";
                }
                else if (mO.GetType() == typeof(DA11_BasicObject))
                {
                    printInfo = " (Freies Objekt)";
                }
                else if (mO.GetType() == typeof(pointObject))
                {
                    printInfo = " (Punktobjekt)";
                }
                else if (mO.GetType() == typeof(formulaObj))
                {
                    printInfo = " (Formelobjekt)";
                }

                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, printInfo)); // Tabulator 1
                ((StaticContainer)page).AddMM(50, rytabelle, new RepString(fp, mO.fullName)); // Tabulator 2

                // Advances by the title line feed, so overview rows sit farther apart than body
                // text rows.
                rytabelle = rytabelle + fp_Title.rLineFeedMM;

            }
        }

        /// <summary>
        /// Closing summary on a fresh page: for each position that is not a point position, it
        /// prints the heading and then the accumulated posSumValue. It must run after printPoslist
        /// has finished adding object values. The parameters shadow the fields of the same name;
        /// printPoslist passes those same fields.
        /// </summary>
        private void PrintTotalSumlist(Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp)
        {
            this.newPage();
            PrintHeader(rX);    //	 Port-Überschrift

            foreach (lvPositionSort lP in listPos)
            {
                // Point positions carry no sum, so they are left out of the summary.
                if (lP.isPointPos)
                    continue;

                // Each entry needs about one body row and one title row. When that forces a new
                // page, the overview title is repeated at the top of it.
                if (TestPageBreak(1, 1, true))
                {
                    PrintHeader(rX);	// Port-Überschrift
                }
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "OZ " + lP.OZ + " " + pdfTools._Instance.CutShortText(lP.shortText, lP.OZ) + " [" + lP.unit + "]"));
                // The heading, the sum row and a half-line gap use two and a half body line feeds
                // per position.
                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Summe [" + lP.unit + "]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, lP.posSumValue, exportD11._Instance.printFormat));    // Tabulator 4
                rytabelle = rytabelle + fp.rLineFeedMM * 1.5;
            }

            // Local function that captures the fp_Title parameter, not the field, and advances the
            // cursor by one and a half title line feeds after the title.
            void PrintHeader(double tabX)
            {
                ((StaticContainer)page).AddMM(tabX, rytabelle, new RepString(fp_Title, "Übersicht:"));
                rytabelle = rytabelle + fp_Title.rLineFeedMM * 1.5;
            }
        }

        /// <summary>
        /// Main report in position order. For each position with objects, it handles page breaks,
        /// prints the OZ heading, dispatches each object to its printer, and adds the returned
        /// value to posSumValue. A sum line follows for every position that is not a point
        /// position. PrintTotalSumlist is printed at the end when isSumList is set.
        /// </summary>
        private void printPoslist()
        {
            int pos = 0;
            int objCountInPos = 0;
            double totalValue = 0;
            bool isNormalPos = true;

            // A break per object implies a break per position. With both flags, every object
            // except the very first starts on a new page.
            if (isPageBreakObj)
            {
                isPageBreakPos = true;
            }

            foreach (lvPositionSort lP in listPos)
            {
                if (lP.listOfObj.Count > 0)
                {
                    // pos counts only positions that have objects, so the first printed position
                    // never forces a page break.
                    if (isPageBreakPos && pos > 0 && isNormalPos)
                    {
                        this.newPage();
                    }
                    else
                    {
                        // In detail mode, the first object's full row count plus one title row is
                        // reserved before the position starts. Otherwise only an overflow from the
                        // previous row moves on to a new page.
                        if (isDetails)
                        {
                            TestPageBreak(lP.listOfObj[0].getTotalPrintRows(), 1, true);
                        }
                        else
                        {
                            TestPageBreak(1, 0, false);    // normal Sum row
                        }
                    }

                    // From here on pos is 1 for the first printed position. The per-object checks
                    // below rely on that to tell the first position from later ones.
                    pos++;


                    // Point positions get no OZ heading. Their objects print their own result per
                    // row.
                    if (!lP.isPointPos)
                    {
                        // Keeps a heading from being stranded: if fewer than minRestRows body rows
                        // plus a title fit below a cursor already past 100 mm, the heading moves
                        // to the next page.
                        TestPageBreak(minRestRows, 1, true);

                        ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "OZ " + lP.OZ + " " + pdfTools._Instance.CutShortText(lP.shortText, lP.OZ) + " [" + lP.unit + "]"));
                        rytabelle = rytabelle + fp_Title.rLineFeedMM;
                    }

                    // The object counter restarts per position, so the per-object page break never
                    // fires for a position's first object.
                    objCountInPos = 0;

                    foreach (mengenObj mO in lP.listOfObj)
                    {
                        // The first printed position reserves each object's list rows; later
                        // positions reserve only its result rows. Non-detail output checks only
                        // for overflow.
                        if (isPageBreakObj && objCountInPos > 0)
                        {
                            this.newPage();
                        }
                        else if (isDetails && pos == 1)
                        {
                            TestPageBreak(mO.getListPrintRows(), 1, true);
                        }
                        else if (isDetails && pos > 1)
                        {
                            TestPageBreak(mO.getResultPrintRows(), 1, true);
                        }
                        else
                        {
                            TestPageBreak(1, 0, false);
                        }


                        // Dispatch uses the exact runtime type for every branch except the
                        // rectangle-volume interface, which uses is and therefore also matches
                        // classes that implement it. An object of an unlisted type prints nothing
                        // and adds 0, because totalValue is reset after each object.
                        if ((mO.GetType() == typeof(triangleArea)))
                        {
                            PrintSortedTriangleList(lP, (triangleArea)mO, fp_Title2, fp, out totalValue);   // Flächenauswertung
                        }
                        else if ((mO.GetType() == typeof(stationedArea)))
                        {
                            PrintStationedArea(lP, (stationedArea)mO, fp_Title2, fp, out totalValue);   // Flächenauswertung
                        }
                        else if (mO.GetType() == typeof(areaOrLine))
                        {
                            // A plain areaOrLine is printed as an area or as a 2D line depending
                            // on IsArea. In graphic mode, areas are drawn instead, and totalValue
                            // stays 0 for them.
                            if (mO.IsArea)
                            {
                                if (isGrafic)
                                {
                                    PrintAreaListGrafic((areaOrLine)mO, fp_Title2, fp, fpM);
                                }
                                else
                                {
                                    PrintSortedAreaList(lP, (areaOrLine)mO, fp_Title2, fp, out totalValue);
                                }
                            }
                            else
                            {
                                PrintSortedLine2d(lP, (areaOrLine)mO, fp_Title2, fp, out totalValue);
                            }
                        }
                        else if (mO.GetType() == typeof(line3D))
                        {
                            PrintLine3D(lP, (line3D)mO, fp_Title2, fp, out totalValue);
                        }
                        else if (mO.GetType() == typeof(DA11_BasicObject))
                        {
                            // true is passed for isSortedByOZ, so the free object's own position
                            // heading is not repeated under the current OZ heading.
                            PrintD11BasicObj((DA11_BasicObject)mO, true, out totalValue);
                        }
                        else if (mO.GetType() == typeof(pointObject))
                        {
                            // The point object's value for this OZ is read after printing, because
                            // PrintPointObjekt returns nothing.
                            PrintPointObjekt((pointObject)mO, fp_Title, fp, true, lP.OZ);
                            totalValue = ((pointObject)mO).getResultByOZ(lP.OZ);
                        }
                        else if (mO.GetType() == typeof(volumeObject))
                        {
                            // The value counted is the volume itself. The two triangle lists below
                            // write their areas into separate locals, so they do not change
                            // totalValue.
                            totalValue = ((volumeObject)mO).totalValueVolume;
                            if (isDetails)
                            {
                                PrintSortedTriangleList(lP, ((volumeObject)mO).UpperArea, fp_Title2, fp, out double dbUpper, false);
                                PrintSortedTriangleList(lP, ((volumeObject)mO).LowerArea, fp_Title2, fp, out double dbLower, false);
                            }
                            else
                            {
                                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Flächenobjekt " + mO.fullName));
                            }
                            // One body line feed after either the two area tables or the single
                            // title line, before the geometry row.
                            rytabelle = rytabelle + fp.rLineFeedMM;

                            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Körpergeometrie [" + ((volumeObject)mO).volumeUnit + "  " + ((volumeObject)mO).volumeFormula));
                            ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalValue, exportD11._Instance.printFormat));
                            rytabelle = rytabelle + fp.rLineFeedMM;
                        } // volumeObject
                        else if (mO.GetType() == typeof(volumeObjectTriangle))
                        {
                            // A blank line separates this object from the previous one before its
                            // header is printed.
                            rytabelle = rytabelle + fp.rLineFeedMM * 1;
                            PrintObjectHeader(mO, "Flächenobjekt ");

                            if (isDetails)
                            {
                                // Base-area positions show the upper limit as a formula string
                                // instead of the full triangle table of the upper area.
                                if (lP.myType != geomType.BaseArea)
                                {
                                    PrintSortedTriangleListOfVolume(lP, ((volumeObjectTriangle)mO).UpperArea, fp_Title2, fp, out double dbLower1);
                                }
                                else
                                {
                                    ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Grundfläche obere Grenze  "));
                                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepString(fp, ((volumeObjectTriangle)mO).formulaPrintUpperArea));
                                }

                                // The lower-limit formula line appears only for volume and
                                // base-area positions; other position types show only the upper
                                // part.
                                if ((lP.myType == geomType.Volume) || (lP.myType == geomType.BaseArea))
                                {
                                    rytabelle = rytabelle + fp.rLineFeedMM * 1;
                                    ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Grundfläche untere Grenze  "));
                                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepString(fp, ((volumeObjectTriangle)mO).formulaPrintLowerArea));
                                }
                            }

                            rytabelle = rytabelle + fp.rLineFeedMM * 1;
                            // printLayerResult sets totalValue from the position type, so the
                            // value added below depends on whether this position counts volume or
                            // an area. The cast succeeds at run time only because the object is
                            // also a volumeObjectLayer.
                            printLayerResult(lP, (volumeObjectLayer)mO, ref totalValue);
                        }
                        else if (mO.GetType() == typeof(volumeObjectSecodaryLayer))
                        {
                            PrintObjectHeader(mO, "Flächenobjekt ");
                            rytabelle = rytabelle + fp.rLineFeedMM * 1;

                            // The secondary layer's volume is only a starting value;
                            // printLayerResult below replaces it according to the position type.
                            totalValue = ((volumeObjectSecodaryLayer)mO).totalVolumeValue;
                            if (isDetails)
                            {
                                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Grundfläche obere Grenze  "));
                                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, ((volumeObjectSecodaryLayer)mO).UpperAreaValue, exportD11._Instance.printFormat));
                                rytabelle = rytabelle + fp.rLineFeedMM;
                                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Grundfläche untere Grenze  "));
                                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, ((volumeObjectSecodaryLayer)mO).LowerAreaValue, exportD11._Instance.printFormat));
                            }
                            rytabelle = rytabelle + fp.rLineFeedMM;

                            // As with the triangle layer, the layer result decides the value
                            // counted for this position.
                            printLayerResult(lP, (volumeObjectLayer)mO, ref totalValue);
                        }
                        else if (mO is garvotor_interface_volumeObjectRectAngle)
                        {
                            // Rectangle volumes are evaluated only under a non-empty OZ; with an
                            // empty OZ nothing is printed and 0 is added.
                            if (lP.OZ != "")
                            {
                                string unit1 = "";
                                string eingabeWert = "";
                                lvPosition lvPos = lP.getLvPos(mO.ObjectName);

                                // The interface value for this position's lvPosition is rounded to
                                // 3 decimals before being shown and summed. For example, 12.34567
                                // becomes 12.346.
                                totalValue = Math.Round(((garvotor_interface_volumeObjectRectAngle)mO).IF_GetTotalValue(lvPos), 3);

                                // The unit picks the label and the input text. Square metres show
                                // the area formula, cubic metres show the rounded value in the d11
                                // format, metres and kilograms show no input text, and any other
                                // unit gets neither a label nor input text.
                                if (lP.unit == "m²")
                                {
                                    unit1 = "Fläche  ";
                                    eingabeWert = ((garvotor_interface_volumeObjectRectAngle)mO).IF_GetFormula(lvPos);
                                }
                                else if (lP.unit == "m³")
                                {
                                    unit1 = "Volumen  ";
                                    eingabeWert = String.Format(exportD11.d11Format, totalValue);
                                }
                                else if (lP.unit == "m")
                                {
                                    unit1 = ((garvotor_interface_volumeObjectRectAngle)mO).IF_GetMeterLengthText() + "länge  ";
                                }
                                else if (lP.unit == "kg")
                                {
                                    unit1 = "Gewicht  ";
                                }
                                // Details print the inner dimensions with the headline first, then
                                // the outer dimensions without a headline. The outer call returns
                                // at once when the object has no outer area.
                                if (isDetails)
                                {
                                    printPosSortVolRect(lP, (garvotor_interface_volumeObjectRectAngle)mO, fp_Title2, fp, true);
                                    printPosSortVolRect(lP, (garvotor_interface_volumeObjectRectAngle)mO, fp_Title2, fp, false, false);
                                }
                                else
                                {
                                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Volumenobjekt " + mO.fullName));
                                    if (mO.plotName.Length > 0)
                                    {
                                        rytabelle = rytabelle + fp.rLineFeedMM;
                                        ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Planbezeichnung: " + mO.plotName));
                                    }
                                    rytabelle = rytabelle + fp.rLineFeedMM;
                                }

                                // The value row is suppressed in measurement mode, but the value
                                // is still added to the position sum.
                                if (!isMeasurement)
                                {
                                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, unit1));
                                    ((StaticContainer)page).AddMM(rXTab3Dl1, rytabelle, new RepString(fp, eingabeWert));
                                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalValue, exportD11._Instance.printFormat));

                                    rytabelle = rytabelle + fp.rLineFeedMM * 2; // 2. Leerzeile für Vergleich mit Fremdanbietern
                                }

                            }
                        }
                        else if (mO.GetType() == typeof(formulaObj))
                        {
                            // The formula object's result is added after its row is printed.
                            printFormulaObjekt((formulaObj)mO, fp_Title2, fp);
                            totalValue = ((formulaObj)mO).getResult();

                        }
                        else if (mO.GetType() == typeof(volumeDivided))
                        {
                            // A divided volume returns a share chosen by the position type and
                            // weight; that share is both printed and summed.
                            totalValue = ((volumeDivided)mO).getResultValByType(lP.myType, lP.weight);
                            printDividedbjekt(totalValue, lP.myType, fp_Title, fp);
                        }
                        else if (mO.GetType() == typeof(GaussEllingObject))
                        {
                            PrintSortedEllingArea(lP, (GaussEllingObject)mO, fp_Title2, fp, out totalValue);   // Flächenauswertung
                        }

                        // posSumValue is accumulated with +=, so it also keeps anything it held
                        // before this walk. totalValue is reset so that types which set no value
                        // add nothing.
                        lP.posSumValue += totalValue;
                        objCountInPos++;
                        totalValue = 0;


                    } // foreach mO
                }

                // This block sits outside the object check, so a position with no objects still
                // gets its sum line, showing its current posSumValue.
                if (!lP.isPointPos)
                {
                    if (!isMeasurement)
                    {
                        // Two rows are checked for overflow only. The rule is drawn 2.7 mm above
                        // the sum row and is 170 mm long.
                        TestPageBreak(2, 0, false);
                        ((Root.Reports.Container)page).AddLT_MM(rX, rytabelle - 2.7, new RepLineMM(pen, (170), (0)));
                        ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Summe OZ " + lP.OZ + " [" + lP.unit + "]"));
                        ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, lP.posSumValue, exportD11._Instance.printFormat));    // Tabulator 4
                    }
                    // Two body line feeds follow every non-point position, measurement mode
                    // included, leaving a blank gap.
                    rytabelle = rytabelle + fp.rLineFeedMM;
                    rytabelle = rytabelle + fp.rLineFeedMM;
                }

            } // foreach lP

            // The summary uses the completed posSumValue of every position, so it must come after
            // the loop.
            if (isSumList)
            {
                PrintTotalSumlist(fp_Title, fp);  // Print total list
            }
            rytabelle = rytabelle + fp_Title.rLineFeedMM; // Leerzeile
        }  // Poslist

        /// <summary>
        /// Prints the geometry row of a layer volume and sets totalValue by ref according to
        /// lP.myType: Volume uses the total volume, TopArea the upper area, AverageArea the mid
        /// area, and every other type, BaseArea included, the lower area. The label joins the unit
        /// with the matching formula text.
        /// </summary>
        private void printLayerResult(lvPositionSort lP, volumeObjectLayer mO, ref double totalValue)
        {
            string rowHeader = "";
            if (lP.myType == geomType.Volume)
            {
                rowHeader = ((volumeObjectLayer)mO).volumeUnit + "  " + ((volumeObjectLayer)mO).formulaPrintVolume;
                totalValue = ((volumeObjectLayer)mO).totalVolumeValue;

            }
            else if (lP.myType == geomType.TopArea)
            {
                rowHeader = ((volumeObjectLayer)mO).areaUnit + "  " + ((volumeObjectLayer)mO).formulaPrintUpperArea + "= ";
                totalValue = ((volumeObjectLayer)mO).UpperAreaValue;
            }
            else if (lP.myType == geomType.AverageArea)
            {
                rowHeader = ((volumeObjectLayer)mO).areaUnit + "  " + ((volumeObjectLayer)mO).formulaPrintAverageArea + "= ";
                totalValue = ((volumeObjectLayer)mO).MidArea;
            }
            else
            {
                // The fallback branch also catches types added to geomType later, which then
                // report the lower area.
                rowHeader = ((volumeObjectLayer)mO).areaUnit + "  " + ((volumeObjectLayer)mO).formulaPrintLowerArea + "= ";
                totalValue = ((volumeObjectLayer)mO).LowerAreaValue;
            }
            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Körpergeometrie [" + rowHeader));
            ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalValue, exportD11._Instance.printFormat));
            rytabelle = rytabelle + fp.rLineFeedMM;
        }



        /// <summary>
        /// Starts a page and prints the template frame with the page number, date, project name and
        /// comment, then resets the cursor. Every page break in this class goes through here.
        /// </summary>
        private void newPage()
        {
            page = new Root.Reports.Page(this);
            // The frame is drawn before any row, so rows written later lie on top of the template.
            pdfTools._Instance._A4Page.printTemplate(page, page.iPageNo, datum, projName, comment);
            if (isGrafic)
            {
                rytabelle = 150;
            }
            else
            {
                rytabelle = firstRowY;
            }
        }

        /// <summary>
        /// Table of a 3D line's vertices. Each row shows one vertex and, from the second row on,
        /// the radius and length of the segment that ends at it. With two curves, the loop prints
        /// points 0 and 1, and a final row prints point 2. Row 1 shows segment 0, and row 2 shows
        /// segment 1.
        /// </summary>
        private void print3DLineDetails(line3D l3D)
        {
            // Returns before the header when there are no curves, because the closing row reads
            // the end vertex of the last curve.
            if (l3D.Ccurve.CurveList.Count == 0)
            {
                return;
            }
            CAD_Vertex_3D p1SP = null;
            CAD_Vertex_3D p1EP = null;
            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Punkt"));
            ((StaticContainer)page).AddMM(rXTab3Dl1 - 12, rytabelle, new RepString(fp_Title, "Rechtswert"));
            ((StaticContainer)page).AddMM(rXTab3Dl2 - 10, rytabelle, new RepString(fp_Title, "Hochwert"));
            ((StaticContainer)page).AddMM(rXTab3Dl3 - 10, rytabelle, new RepString(fp_Title, "Height"));
            ((StaticContainer)page).AddMM(rXTab3Dl4 - 10, rytabelle, new RepString(fp_Title, "Radius"));

            ((StaticContainer)page).AddMM(rXTabTri4, rytabelle, new RepString(fp_Title, "Länge"));
            rytabelle = rytabelle + fp_Title.rLineFeedMM;
            // The radius of the previous curve is kept because each row reports the segment that
            // ends at its vertex, not the one that starts there.
            int pointIndex = 0;
            double locRadius = 0;
            double lastLocRadius = 0;
            foreach (CAD_Curve CrvObj in l3D.Ccurve.CurveList)
            {
                if (CrvObj is CAD_Arc)
                {
                    CAD_Arc drawBow = (CAD_Arc)CrvObj;
                    p1SP = drawBow.StartVertex;
                    p1EP = drawBow.EndVertex;
                    locRadius = Math.Abs(drawBow.Radius);
                }
                else
                {
                    CAD_Line drawLine = (CAD_Line)CrvObj;
                    p1SP = drawLine.StartVertex;
                    p1EP = drawLine.EndVertex;
                    locRadius = 0;
                }
                ((StaticContainer)page).AddAlignedMM(rX, 0, rytabelle, 1, new RepString(fp, l3D.getPointNumber(pointIndex)));
                ((StaticContainer)page).AddRightMM(rXTab3Dl1, rytabelle, new RepReal64(fp, p1SP.X, "0.00"));
                ((StaticContainer)page).AddRightMM(rXTab3Dl2, rytabelle, new RepReal64(fp, p1SP.Y, "0.00"));
                ((StaticContainer)page).AddRightMM(rXTab3Dl3, rytabelle, new RepReal64(fp, p1SP.Z, "0.00"));

                // The first vertex has no incoming segment. Later rows show the previous curve's
                // radius only above 0.001, so straight lines, which store 0, leave the radius cell
                // empty.
                if (pointIndex > 0)
                {
                    if (lastLocRadius > 0.001)
                    {
                        ((StaticContainer)page).AddRightMM(rXTab3Dl4, rytabelle, new RepReal64(fp, lastLocRadius, exportD11._Instance.printFormat));
                    }

                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, l3D.GetSegmentLength(pointIndex - 1, true), exportD11._Instance.printFormat));
                }
                rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
                // The radius remembered here is printed on the next row, which is where this curve
                // ends.
                lastLocRadius = locRadius;
                pointIndex++;
                // Only an overflow moves on to a new page here; the continuation line is then
                // written by TestPageBreak.
                TestPageBreak(0, 0, false);
            }
            // End Point and Total value
            ((StaticContainer)page).AddAlignedMM(rX, 0, rytabelle, 1, new RepString(fp, l3D.getPointNumber(pointIndex)));
            ((StaticContainer)page).AddRightMM(rXTab3Dl1, rytabelle, new RepReal64(fp, p1EP.X, "0.00"));
            ((StaticContainer)page).AddRightMM(rXTab3Dl2, rytabelle, new RepReal64(fp, p1EP.Y, "0.00"));
            ((StaticContainer)page).AddRightMM(rXTab3Dl3, rytabelle, new RepReal64(fp, p1EP.Z, "0.00"));
            ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, l3D.GetSegmentLength(pointIndex - 1, true), exportD11._Instance.printFormat));
            // The closing row uses the last curve's own radius, because no later row follows that
            // could show it.
            if (locRadius > 0)
            {
                ((StaticContainer)page).AddRightMM(rXTab3Dl4, rytabelle, new RepReal64(fp, locRadius, exportD11._Instance.printFormat));

            }
            rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
            TestPageBreak(0, 0, false);

        }
        /// <summary>
        /// Prints the object's title line and then, only when present, lines for the user comment,
        /// the station and the plot name. Each optional line first moves down one body line. The
        /// block ends with a title line feed, so callers continue below it.
        /// </summary>
        private void PrintObjectHeader(mengenObj mO, string objText)
        {
            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title2, objText + ": " + mO.fullName));
            if (!string.IsNullOrEmpty(mO.UserComment))
            {
                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Kommentar: " + mO.UserComment));
            }

            if (!string.IsNullOrEmpty(mO.StationInfo))
            {
                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Station: " + mO.StationInfo));
            }

            if (!string.IsNullOrEmpty(mO.plotName))
            {
                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Ortschoise " + mO.plotName));
            }

            // The title line feed here also serves as the gap before the caller's first table row.
            rytabelle = rytabelle + fp_Title.rLineFeedMM;
        }

        /// <summary>
        /// Prints a free object: its header, optionally its position, and one value row whose
        /// labels and units depend on the formula code. The row's result is returned through
        /// totalValue. A code that is not listed prints only the header and returns 0.
        /// </summary>
        private void PrintD11BasicObj(DA11_BasicObject bO, bool isSortedByOZ, out double totalValue)
        {
            TestPageBreak(1, 2, false);
            totalValue = 0;
            PrintObjectHeader(bO, "Freies Objekt (D11)");
            // In position order the OZ heading has already been printed, so only unsorted output
            // repeats it here.
            if (!isSortedByOZ)
            {
                printPositionFromList(bO.LvPosListDirect);
            }

            // The unit of the first direct position, or empty when there is none. It is handed on
            // to the row printer.
            string posUnit = bO.LvPosListDirect.Count > 0 ? bO.LvPosListDirect[0].unit : "";

            // The formula code is compared as a string. Each case passes the row title, four value
            // labels and their four units.
            switch (bO.D11obj.formula)
            {
                case "11": // Punkt:
                    printDa11Row(bO.D11obj,
                                "Punkt",
                                "Rechtswert",
                                "Height",
                                "Länge",
                                "",
                                "m",
                                "m",
                                "m",
                                "m",
                                posUnit,
                                out totalValue
                                );
                    break;
                case "12": // 1. Strecke:
                    printDa11Row(bO.D11obj,
                                "1. Strecke",
                                "Seite a",
                                "Seite b",
                                "Entfernung",
                                "Länge",
                                "m",
                                "m",
                                "g",
                                "m",
                                posUnit,
                                out totalValue
                                );
                    break;
                case "93": // 3. Dreieck:
                    printDa11Row(bO.D11obj,
                                "3. Dreieck",
                                "Seite a",
                                "Seite b",
                                "Seite c",
                                "Länge",
                                "m",
                                "m",
                                "m",
                                "m",
                                posUnit,
                                out totalValue
                                );
                    break;
                case "14": // Rechteck:
                    printDa11Row(bO.D11obj,
                                "Rechteck",
                                "Punkt X",
                                "Height",
                                "Länge",
                                "",
                                "m",
                                "m",
                                "m",
                                "m",
                                posUnit,
                                out totalValue
                                );
                    break;
                case "53": // 3. Koordinatem + Radius:
                    printDa11Row(bO.D11obj,
                                "3. Koordinatem + Radius",
                                "mittlerer Radius",
                                "Radiusdifferenz",
                                "Height",
                                "Länge",
                                "m",
                                "m",
                                "m",
                                "m",
                                posUnit,
                                out totalValue
                                );
                    break;
                case "56": // 5. Koordinatem + Flächenmaß:
                    printDa11Row(bO.D11obj,
                                "5. Koordinatem + Flächenmaß",
                                "Richtung",
                                "Entfernung",
                                "Länge",
                                "",
                                "m",
                                "g",
                                "m",
                                "",
                                posUnit,
                                out totalValue
                                );
                    break;
                case "57": // 7. Polarkoordinate:
                    printDa11Row(bO.D11obj,
                                "7. Polarkoordinate",
                                "Richtung",
                                "Entfernung",
                                "Länge",
                                "",
                                "m",
                                "g",
                                "m",
                                "",
                                posUnit,
                                out totalValue
                                );
                    break;
                case "48": // 8. Flächenkoordinaten:
                    printDa11Row(bO.D11obj,
                                "8. Flächenkoordinaten",
                                "Rechtswert",
                                "Hochwert",
                                "Entfernung",
                                "Länge",
                                "m",
                                "m",
                                "g",
                                "m",
                                posUnit,
                                out totalValue
                                );
                    break;
                case "59": // 9. Radius + Bogenlänge:
                    printDa11Row(bO.D11obj,
                                "9. Radius + Bogenlänge",
                                "Radius",
                                "Bogenlänge",
                                "Länge",
                                "",
                                "m",
                                "m",
                                "m",
                                "m",
                                posUnit,
                                out totalValue
                                );
                    break;
                // No row is printed here, and totalValue keeps the 0 set at the start.
                default:  // ein gültiges D11-Objekt sollte nie hier gelangen! 
                    break;
            }
        }

        /// <summary>
        /// Prints a title row and then one row with the first two values, up to two more values,
        /// and the result. Values are formatted by garvotorFormat at printPrecision. valueList must
        /// hold at least two entries, since those are read without a check. The result comes from
        /// d11.getResult.
        /// </summary>
        private void printDa11Row(Datenart11 d11,
                                  string art,
                                  string t1,
                                  string t2,
                                  string t3,
                                  string t4,
                                  string unit1,
                                  string unit2,
                                  string unit3,
                                  string unit4,
                                  string tUnit,
                                  out double totalValue)
        {
            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, art));

            rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, t1 + ": " + garvotorFormat.format(d11.valueList[0], printPrecision) + "  " + unit1));
            ((StaticContainer)page).AddMM(rXTab3Dl1, rytabelle, new RepString(fp, t2 + ": " + garvotorFormat.format(d11.valueList[1], printPrecision) + "  " + unit2));
            // The third and fourth values are shown only when they exist and their absolute value
            // is above 0.001, so a zero or missing value leaves its column empty.
            if (d11.valueList.Count > 2)
            {
                if (Math.Abs(d11.valueList[2]) > 0.001)
                {
                    ((StaticContainer)page).AddMM(rXTab3Dl2, rytabelle, new RepString(fp, t3 + ": " + garvotorFormat.format(d11.valueList[2], printPrecision) + "  " + unit3));
                }
            }

            if (d11.valueList.Count > 3)
            {
                if (Math.Abs(d11.valueList[3]) > 0.001)
                {
                    ((StaticContainer)page).AddMM(rXTab3Dl3, rytabelle, new RepString(fp, t4 + ": " + garvotorFormat.format(d11.valueList[3], printPrecision) + "  " + unit4));
                }
            }

            // The result is printed only when getResult reports success. totalValue is still set
            // by the out parameter either way.
            if (d11.getResult(out totalValue))
            {
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepString(fp, "= " + garvotorFormat.format(totalValue, printPrecision)));
            }



            // Two line feeds leave a blank row between free objects.
            rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
            rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
        }


        /// <summary>
        /// Prints a 3D line: header, a vertex table for detail output of its main position, then
        /// the length sum through printSumLinePosition. The returned totalValue starts as the total
        /// length and may be scaled there by the user factor and the unit.
        /// </summary>
        private void PrintLine3D(lvPositionSort pos, line3D l3D, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp, out double totalValue)
        {
            bool isMAinPos;
            string mainOZ;
            lvPosition lvPos = GetCurrentPosition(pos, l3D, out isMAinPos, out mainOZ);
            PrintObjectHeader(l3D, "3D Linie ");
            // The vertex table belongs only to the object's main position. Under secondary
            // positions, only the sums appear.
            if (isMAinPos)
            {
                if (isDetails)
                {
                    print3DLineDetails(l3D);
                }
            }
            // Starts from the unscaled total length. printSumLinePosition updates it by ref for
            // factors and unit conversions.
            totalValue = l3D.getTotalLength();

            // true makes the not-main-position line name the object next to the OZ it is counted
            // under.
            printSumLinePosition(lvPos, ref totalValue, fp, isMAinPos, mainOZ, l3D.fullName, true);
            if (isDetails)
            {
                rytabelle = rytabelle + fp_Title.rLineFeedMM; // Leerzeile
            }
        }

        /// <summary>
        /// Point table of a 2D curve chain, then an optional table of the object's arcs. Each row
        /// shows the start point of curve i and, from the second row on, the radius and length of
        /// curve i - 1. A closing row shows the end point and values of the last curve. CurveList
        /// must not be empty, since that closing row reads its last entry.
        /// </summary>
        private void print2DlinieDetails(areaOrLine aObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp)
        {
            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Punkt"));
            ((StaticContainer)page).AddMM(rXTabTri1Head, rytabelle, new RepString(fp_Title, "Rechtswert"));
            ((StaticContainer)page).AddMM(rXTabTri2Head, rytabelle, new RepString(fp_Title, "Hochwert"));
            ((StaticContainer)page).AddMM(rXTabTri3Head, rytabelle, new RepString(fp_Title, "Radius"));
            ((StaticContainer)page).AddMM(rXTabTri4, rytabelle, new RepString(fp_Title, "Länge"));
            rytabelle = rytabelle + fp_Title.rLineFeedMM;
            GeoCurve actCurve = null;
            int rowCount = 0;
            int countRows;

            // Rows are keyed by curve index, and the closing row uses index Count for the point
            // number.
            for (int i = 0; i < aObj.cCurve.CurveList.Count; i++)
            {

                ((StaticContainer)page).AddAlignedMM(rX, 0, rytabelle, 1, new RepString(fp, aObj.getPointNumber(i)));
                ((StaticContainer)page).AddRightMM(rXTabTri1, rytabelle, new RepReal64(fp, aObj.cCurve.CurveList[i].GetStartpoint().X, "0.00"));
                ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, aObj.cCurve.CurveList[i].GetStartpoint().Y, "0.00"));
                // Values sit on the row of the point where the curve ends, matching the 3D table.
                if (i > 0)
                {
                    actCurve = aObj.cCurve.CurveList[i - 1];
                    printCurveValAndLength(actCurve, fp);
                }

                rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
                // After the first row, the whole rest of the table is checked once as a block.
                // After later rows, only an overflow starts a new page.
                if (rowCount == 0)
                {
                    TestPageBreak(aObj.cCurve.CurveList.Count, 0, true);
                }
                else
                {
                    TestPageBreak(aObj.cCurve.CurveList.Count - rowCount, 0, false);
                }
                rowCount++;

            }
            // End Point and Total value
            actCurve = aObj.cCurve.CurveList[aObj.cCurve.CurveList.Count - 1];
            ((StaticContainer)page).AddAlignedMM(rX, 0, rytabelle, 1, new RepString(fp, aObj.getPointNumber(aObj.cCurve.CurveList.Count)));
            ((StaticContainer)page).AddRightMM(rXTabTri1, rytabelle, new RepReal64(fp, actCurve.GetEndpoint().X, "0.00"));
            ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, actCurve.GetEndpoint().Y, "0.00"));
            printCurveValAndLength(actCurve, fp);
            rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
            // Reserves the arc rows plus two title lines before the arc section. The check also
            // runs with no arcs, asking only for the two titles.
            TestPageBreak(aObj.ArcList.Count, 2, true);   // prevent lonesome title
            countRows = 0;
            if (aObj.ArcList.Count > 0)
            {
                rytabelle = rytabelle + fp.rLineFeedMM; // blank line
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Bogendurch-Stiche: "));
                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Stichbögen zur Berechnung der abgewickelten Profillänge"));
                rytabelle = rytabelle + fp.rLineFeedMM; // blank line
                ((StaticContainer)page).AddMM(rXTabTri1Head, rytabelle, new RepString(fp_Title, "Radius"));
                ((StaticContainer)page).AddMM(rXTabTri2Head, rytabelle, new RepString(fp_Title, "Sehne"));
                ((StaticContainer)page).AddMM(rXTabTri3Head, rytabelle, new RepString(fp_Title, "Stich"));
                ((StaticContainer)page).AddMM(rXTabTri4, rytabelle, new RepString(fp_Title, "Mehrlängen"));
                rytabelle = rytabelle + fp_Title.rLineFeedMM;
                double addLenStichbogen = 0;

                // One row per arc, numbered from 1 with the object's prefix.
                for (int ii = 0; ii < aObj.ArcList.Count; ii++)
                {
                    // Arc length from radius and chord: 2 r asin(s / 2r). With r = 5 and s = 6,
                    // asin(0.6) ≈ 0.6435, giving about 6.435. A chord longer than the diameter
                    // makes Math.Asin return NaN.
                    addLenStichbogen = 2 * aObj.ArcList[ii]._Radius * Math.Asin(aObj.ArcList[ii]._Sehne / (2 * aObj.ArcList[ii]._Radius));

                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, aObj.ArcStichPraeFix + (ii + 1).ToString()));
                    ((StaticContainer)page).AddRightMM(rXTabTri1, rytabelle, new RepReal64(fp, aObj.ArcList[ii]._Radius, exportD11._Instance.printFormat));
                    ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, aObj.ArcList[ii]._Sehne, exportD11._Instance.printFormat));
                    ((StaticContainer)page).AddRightMM(rXTabTri3, rytabelle, new RepReal64(fp, aObj.ArcList[ii]._Stich, exportD11._Instance.printFormat));
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, addLenStichbogen, exportD11._Instance.printFormat));    // Tabulator 4
                    rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
                    // Passes the remaining row count with isFirstBreak false, so only an overflow
                    // moves on to a new page.
                    TestPageBreak(aObj.ArcList.Count - countRows, 0, false);
                    countRows++;
                }

                rytabelle = rytabelle + fp.rLineFeedMM; // Leerzeile
            }

        }

        /// <summary>
        /// Prints a 2D line: header, details for its main position, then the connected curve length
        /// as the sum. That length may be scaled by the user factor and the unit in
        /// printSumLinePosition.
        /// </summary>
        private void PrintSortedLine2d(lvPositionSort pos, areaOrLine aObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp, out double totalValue)
        {
            bool isMAinPos;
            string mainOZ;
            lvPosition lvPos = GetCurrentPosition(pos, aObj, out isMAinPos, out mainOZ);
            PrintObjectHeader(aObj, "2D Linie ");
            if (isMAinPos)
            {
                if (isDetails)
                {
                    print2DlinieDetails(aObj, fp_Title, fp);
                }
            }

            // The connected curve length is the value counted for the position before any scaling.
            totalValue = aObj.getConnectedCurveLength();

            printSumLinePosition(lvPos, ref totalValue, fp, isMAinPos, mainOZ, aObj.fullName, true);
            if (isDetails)
            {
                rytabelle = rytabelle + fp_Title.rLineFeedMM; // Leerzeile
            }

            // Final overflow check, so the next object does not start below the last row.
            TestPageBreak(0, 0, false);
        }



        /// <summary>
        /// Writes the radius column for arcs and the length column for the curve on the current
        /// row. Arcs use their arc length and lines their straight length. Any other curve type
        /// prints a length of 0.
        /// </summary>
        private void printCurveValAndLength(GeoCurve curve, Root.Reports.FontProp fp)
        {
            double arcLength = 0;
            if (curve is GeoArc)
            {
                GeoArc arc = (GeoArc)curve;
                ((StaticContainer)page).AddRightMM(rXTabTri3, rytabelle, new RepReal64(fp, arc.RADIUS, exportD11._Instance.printFormat));
                arcLength = arc.GetArcLength();
            }
            else if (curve is GeoLine)
            {
                arcLength = curve.GetLength();
            }
            ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, arcLength, exportD11._Instance.printFormat));    // Tabulator 4

        }

        /// <summary>
        /// Station table of a stationed area: station, width and, from the second row on, the
        /// trapezoid area between this station and the previous one. The rows are not summed here;
        /// the caller takes the total from the object.
        /// </summary>
        private void printAreaStationed(stationedArea stArea)
        {
            ((StaticContainer)page).AddMM(rXTabTri1Head, rytabelle, new RepString(fp, "Station"));
            ((StaticContainer)page).AddMM(rXTabTri2Head, rytabelle, new RepString(fp, "Breite"));
            if (!isMeasurement)
            {
                ((StaticContainer)page).AddMM(rXTabTri3Head, rytabelle, new RepString(fp, "Fläche"));
            }

            rytabelle = rytabelle + fp_Title.rLineFeedMM;
            double area = 0;
            for (int i = 0; i < stArea.StationList.Count; i++)
            {
                // Stations flagged for station format are printed through garvotorFormat at
                // printPrecision; the others are printed as plain numbers.
                if (stArea.StationList[i].UseStationFormat)
                {
                    ((StaticContainer)page).AddRightMM(rXTabTri1, rytabelle, new RepString(fp, garvotorFormat.GetFormattedStationString(stArea.StationList[i].Station, printPrecision)));
                }
                else
                {
                    ((StaticContainer)page).AddRightMM(rXTabTri1, rytabelle, new RepReal64(fp, stArea.StationList[i].Station, exportD11._Instance.printFormat));
                }
                ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, stArea.StationList[i].Width, exportD11._Instance.printFormat));
                if ((i > 0) && !isMeasurement)
                {
                    // Trapezoid between neighbouring stations: (difference in station) × (sum of
                    // widths) / 2. Stations 10 and 30 with widths 4 and 6 give 20 × 10 / 2 = 100.
                    area = (stArea.StationList[i].Station - stArea.StationList[i - 1].Station) * (stArea.StationList[i].Width + stArea.StationList[i - 1].Width) / 2;
                    ((StaticContainer)page).AddRightMM(rXTabTri3, rytabelle, new RepReal64(fp, area, exportD11._Instance.printFormat));
                }

                rytabelle = rytabelle + fp.rLineFeedMM;

                TestPageBreak(0, 0, false);
            }
        }

        /// <summary>
        /// Handles a GaussEllingObject in two passes. The first pass lists each polygon with its
        /// station and points and collects one station/area pair per polygon. The second pass lists
        /// those pairs and returns the sum of the trapezoids between neighbouring stations. Without
        /// details nothing is printed, but the sum is still computed; in measurement mode it stays
        /// 0.
        /// </summary>
        private double printEllingObj(GaussEllingObject stArea)
        {
            double totalArea = 0;
            if (isDetails)
            {
                ((StaticContainer)page).AddMM(rXTabTri1Head, rytabelle, new RepString(fp, "Rechtswert"));
                ((StaticContainer)page).AddMM(rXTabTri2Head, rytabelle, new RepString(fp, "Hochwert"));
                if (!isMeasurement)
                {
                    ((StaticContainer)page).AddMM(rXTabTri3Head, rytabelle, new RepString(fp, "Fläche"));
                }
                rytabelle = rytabelle + fp_Title.rLineFeedMM;
            }

            int j = 0;
            List<Formula23> formula23Stations = new List<Formula23>();
            Formula23 fF;
            // Pass one keeps the polygons in list order, and pass two pairs neighbours in that
            // same order, so the polygons are expected in station order.
            for (int i = 0; i < stArea.polyList.Count; i++)
            {
                if (isDetails)
                {
                    ((StaticContainer)page).AddRightMM(rXTabTri1, rytabelle, new RepString(fp, stArea.polyList[i].fullName));
                    ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, stArea.polyList[i].StationName, exportD11._Instance.printFormat));
                    rytabelle = rytabelle + fp.rLineFeedMM;
                    TestPageBreak(0, 0, false);
                }

                // One Formula23 per polygon, holding its station and surface area for the second
                // pass.
                fF = new Formula23();
                fF.station = stArea.polyList[i].StationName;
                fF.areaValue = stArea.polyList[i].StationSurfaceArea;
                formula23Stations.Add(fF);
                j = 0;
                foreach (GeoPoint p in stArea.polyList[i].ObjectPolyLine.PL)
                {
                    if (isDetails)
                    {
                        ((StaticContainer)page).AddRightMM(rXTabTri1, rytabelle, new RepReal64(fp, p.X, exportD11._Instance.printFormat));
                        ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, p.Y, exportD11._Instance.printFormat));
                    }
                    // The polygon's surface area is printed on the row of its last point, in
                    // details outside measurement mode.
                    if ((j == stArea.polyList[i].ObjectPolyLine.PL.Count - 1) && (!isMeasurement) && isDetails)
                    {
                        ((StaticContainer)page).AddRightMM(rXTabTri3, rytabelle, new RepReal64(fp, stArea.polyList[i].StationSurfaceArea, exportD11._Instance.printFormat));
                    }

                    j++;
                    // Ends each point row, adds a blank row after each polygon, and adds another
                    // after the last polygon. All of these happen only in detail output.
                    testAndLinefeedSpecial();

                }
                testAndLinefeedSpecial();
            }
            testAndLinefeedSpecial();

            if (isDetails)
            {
                //HeaderTable
                ((StaticContainer)page).AddMM(rXTabTri1Head, rytabelle, new RepString(fp, "Station"));
                ((StaticContainer)page).AddMM(rXTabTri2Head, rytabelle, new RepString(fp, "Fläche"));
                if (!isMeasurement)
                {
                    ((StaticContainer)page).AddMM(rXTabTri3Head, rytabelle, new RepString(fp, "Fläche"));
                }
                rytabelle = rytabelle + fp.rLineFeedMM;
            }
            // Pass two starts a fresh counter. The previous entry fP is read only from the second
            // entry on.
            j = 0;
            Formula23 fP = null;
            double perimeter = 0;

            foreach (Formula23 fFo in formula23Stations)
            {
                if (isDetails)
                {
                    ((StaticContainer)page).AddRightMM(rXTabTri1, rytabelle, new RepReal64(fp, fFo.station, exportD11._Instance.printFormat));
                    ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, fFo.areaValue, exportD11._Instance.printFormat));
                }

                if ((j > 0) && !isMeasurement)
                {
                    // Trapezoid between stations, taken as an absolute value so that descending
                    // stations do not subtract. Stations 0, 20 and 50 with areas 10, 14 and 8 give
                    // 12 × 20 + 11 × 30 = 570.
                    perimeter = Math.Abs(((fFo.areaValue + fP.areaValue) / 2) * (fFo.station - fP.station));
                    totalArea = totalArea + perimeter;
                    if (isDetails)
                        ((StaticContainer)page).AddRightMM(rXTabTri3, rytabelle, new RepReal64(fp, perimeter, exportD11._Instance.printFormat));
                }

                if (isDetails)
                {
                    rytabelle = rytabelle + fp.rLineFeedMM;
                    TestPageBreak(0, 0, false);
                }
                fP = fFo;
                j++;
            }
            // The result is the trapezoid sum alone. The polygon areas are not added directly.
            return totalArea;
        }


        /// <summary>
        /// Advances one row and checks for overflow, only in detail output, so the collection loops
        /// above can run silently when details are off.
        /// </summary>
        private void testAndLinefeedSpecial()
        {
            if (isDetails)
            {
                rytabelle = rytabelle + fp.rLineFeedMM;
                TestPageBreak(0, 0, false);
            }
        }
        /// <summary>
        /// Point table of the object's polyline: point number, easting, northing and, outside
        /// measurement mode, the straight distance from the previous point. Nothing is summed here.
        /// </summary>
        private void printCoordAndLengts(mengenObj aObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp)
        {
            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Punkt"));
            ((StaticContainer)page).AddMM(rXTabTri1Head, rytabelle, new RepString(fp_Title, "Rechtswert"));
            ((StaticContainer)page).AddMM(rXTabTri2Head, rytabelle, new RepString(fp_Title, "Hochwert"));

            if (!isMeasurement)
            {
                ((StaticContainer)page).AddMM(rXTabTri4Head, rytabelle, new RepString(fp_Title, "Länge"));
            }
            rytabelle = rytabelle + fp_Title.rLineFeedMM;
            double length = 0;

            for (int i = 0; i < aObj.ObjectPolyLine.PL.Count; i++)
            {

                ((StaticContainer)page).AddAlignedMM(rX, 0, rytabelle, 1, new RepString(fp, aObj.getPointNumber(i)));
                ((StaticContainer)page).AddRightMM(rXTabTri1, rytabelle, new RepReal64(fp, aObj.ObjectPolyLine.PL[i].X, "0.00"));
                ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, aObj.ObjectPolyLine.PL[i].Y, "0.00"));
                if (i > 0)
                {
                    if (!isMeasurement)
                    {
                        // Plain 2D distance between neighbouring points; from (0,0) to (3,4) the
                        // row shows 5.
                        length = Math.Sqrt(Math.Pow((aObj.ObjectPolyLine.PL[i].X - aObj.ObjectPolyLine.PL[i - 1].X), 2) + Math.Pow((aObj.ObjectPolyLine.PL[i].Y - aObj.ObjectPolyLine.PL[i - 1].Y), 2));
                        ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, length, exportD11._Instance.printFormat));    // Tabulator 4
                    }


                }
                rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
                TestPageBreak(0, 0, false);
            }


        }

        /// <summary>
        /// Prints a table of the object's arcs with the additional length of each, and returns
        /// their sum. It returns 0 without printing when details are off, so callers get 0 then,
        /// whatever arcs the object has.
        /// </summary>
        private double printCurveSegmentsLength(mengenObj aObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp)
        {
            double totalArea = 0;
            if (!isDetails)
            {
                return totalArea;
            }
            if (aObj.ArcList.Count > 0)
            {
                TestPageBreak(aObj.ArcList.Count, 2, true);   // prevent lonesome title
                rytabelle = rytabelle + fp_Title.rLineFeedMM; // blank line
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Bogele-Stichbögen: "));
                rytabelle = rytabelle + fp_Title.rLineFeedMM; // blank line
                ((StaticContainer)page).AddMM(rXTabTri1Head, rytabelle, new RepString(fp_Title, "Radius"));
                ((StaticContainer)page).AddMM(rXTabTri2Head, rytabelle, new RepString(fp_Title, "Sehne"));
                ((StaticContainer)page).AddMM(rXTabTri3Head, rytabelle, new RepString(fp_Title, "Stich"));
                ((StaticContainer)page).AddMM(rXTabTri4, rytabelle, new RepString(fp_Title, "Mehrlängen"));
                rytabelle = rytabelle + fp_Title.rLineFeedMM;
                int rowCount = 0;
                double additionalLength = 0;

                for (int i = 0; i < aObj.ArcList.Count; i++)
                {
                    printArcval(aObj, i, false);
                    // The extra length per arc comes from the radius, the 2D chord and the rise,
                    // and is added to the running sum.
                    additionalLength = ExportToolsQTO.GetAdditionalLenghtOfBow(aObj.ArcList[i]._Radius, aObj.ArcList[i]._Sehne2D, aObj.ArcList[i]._Stich);
                    totalArea = totalArea + additionalLength;
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, additionalLength, exportD11._Instance.printFormat));    // Tabulator 4
                    rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
                    TestPageBreak(aObj.ArcList.Count - rowCount, 0, false);
                    rowCount++;
                }


            }
            return totalArea;
        }

        /// <summary>
        /// Writes the label, radius, chord and rise of arc i on the current row. The label is
        /// written only for areaOrLine and triangleArea objects, using their own prefix. is3D picks
        /// the 3D chord instead of the 2D one.
        /// </summary>
        private void printArcval(mengenObj mObj, int i, bool is3D)
        {
            exportD11._Instance.getSegmentArea(mObj.ArcList, i, mObj.LvPosListDirect, mObj.isClockwise);


            if (mObj is areaOrLine)
            {
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, ((areaOrLine)mObj).ArcStichPraeFix + (i + 1).ToString()));
            }
            else if (mObj is triangleArea)
            {
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, ((triangleArea)mObj).ArcStichPraeFix + (i + 1).ToString()));
            }

            ((StaticContainer)page).AddRightMM(rXTabTri1, rytabelle, new RepReal64(fp, mObj.ArcList[i]._Radius, exportD11._Instance.printFormat));
            // The 3D chord is used by the area tables; the length table uses the 2D chord.
            if (is3D)
            {
                ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, mObj.ArcList[i]._Sehne, exportD11._Instance.printFormat));
            }
            else
            {
                ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, mObj.ArcList[i]._Sehne2D, exportD11._Instance.printFormat));
            }
            ((StaticContainer)page).AddRightMM(rXTabTri3, rytabelle, new RepReal64(fp, mObj.ArcList[i]._Stich, exportD11._Instance.printFormat));
        }

        /// <summary>
        /// Detail-only arc section for area objects: a total area line, then one row per arc with
        /// its segment area from exportD11. Measurement mode keeps the rows but hides the area
        /// values and the total.
        /// </summary>
        private void printCurveSegments(mengenObj aObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp, double totalArea)
        {
            if (!isDetails)
            {
                return;
            }
            bool printValues = !isMeasurement;
            if (aObj.ArcList.Count > 0)
            {
                rytabelle = rytabelle + fp.rLineFeedMM; // blank line
                if (printValues)
                {
                    ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Summe Gesamtfläche [m²]"));
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalArea, exportD11._Instance.printFormat));    // Tabulator 4
                }

                // Keeps the arc table together with its two titles after the total line.
                TestPageBreak(aObj.ArcList.Count, 2, true);   // prevent lonesome title
                double segArea = 0;
                rytabelle = rytabelle + fp_Title.rLineFeedMM; // blank line
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Bogele-Stichbögen: "));
                rytabelle = rytabelle + fp_Title.rLineFeedMM; // blank line
                ((StaticContainer)page).AddMM(rXTabTri1Head, rytabelle, new RepString(fp_Title, "Radius"));
                ((StaticContainer)page).AddMM(rXTabTri2Head, rytabelle, new RepString(fp_Title, "Sehne"));
                ((StaticContainer)page).AddMM(rXTabTri3Head, rytabelle, new RepString(fp_Title, "Stich"));
                if (printValues)
                {
                    ((StaticContainer)page).AddMM(rXTabTri4, rytabelle, new RepString(fp_Title, "Fläche"));
                }
                rytabelle = rytabelle + fp_Title.rLineFeedMM;
                int rowCount = 0;

                for (int i = 0; i < aObj.ArcList.Count; i++)
                {
                    printArcval(aObj, i, true);
                    if (printValues)
                    {
                        // The segment area depends on the whole arc list, the object's direct
                        // positions and the winding direction, not only on the single arc.
                        segArea = exportD11._Instance.getSegmentArea(aObj.ArcList, i, aObj.LvPosListDirect, aObj.isClockwise);
                        ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, segArea, exportD11._Instance.printFormat));    // Tabulator 4
                    }

                    rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
                    TestPageBreak(aObj.ArcList.Count - rowCount, 0, false);
                    rowCount++;
                }


            }
        }


        /// <summary>
        /// Prints the heading of an object's first direct position, or a warning line when it has
        /// none. Either way, one title line feed follows.
        /// </summary>
        private void printPositionFromList(List<lvPosition> lVpList)
        {
            if (lVpList.Count == 0)
            {
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "KEINE ORTSCHOISE VORHANDEN!!"));
            }
            else
            {
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "OZ " + lVpList[0].oz + " " + pdfTools._Instance.CutShortText(lVpList[0].ShortText, lVpList[0].oz) + " [" + lVpList[0].unit + "]"));
            }
            rytabelle = rytabelle + fp_Title.rLineFeedMM;
        }

        /// <summary>
        /// Explanation text for a deduction row. A Zulage that is not a general deduction gets its
        /// own label. Otherwise, only the VOB setting in exportD11 produces text, chosen by area
        /// versus volume and by general versus partial deduction. Everything else returns an empty
        /// string.
        /// </summary>
        private string getReasonText(subtractArea sA)
        {
            if (sA.isZulage && !sA.isGeneralSubstract)
            {
                return "Arbeitsraumzulage";
            }
            else if (exportD11._Instance.IsVOB)
            {
                if (sA.isAreaPos)
                {
                    if (!sA.isGeneralSubstract)
                    {
                        return "VOB  Undeckte Fläche " + sA.strAreaFormated() + " m², Anteil wird abgezogen";
                    }
                    else
                    {
                        return "VOB  Fläche bis " + sA.strAreaFormated() + " m², regelmäßige Ausnehmungen abgezogen";
                    }
                }
                else
                {
                    if (!sA.isGeneralSubstract)
                    {
                        return "VOB  Undeckte Fläche " + sA.strVolumeFormated() + " m³, Anteil wird abgezogen";
                    }
                    else
                    {
                        return "VOB  Fläche bis " + sA.strVolumeFormated() + " m³, regelmäßige Ausnehmungen abgezogen";
                    }
                }

            }

            return "";
        }

        /// <summary>
        /// Dispatches on the runtime class, so the container overload and the single-volume
        /// overload get the right static type. Any other implementation of the interface prints
        /// nothing.
        /// </summary>
        private void printPosSortVolRect(lvPositionSort pos, garvotor_interface_volumeObjectRectAngle voR,
        Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp, bool isInner, bool printHeadline = true)
        {
            if (voR is volumeObjectRectAngleContainer)
            {
                printPosSortVolRect(pos, (volumeObjectRectAngleContainer)voR, fp_Title, fp, isInner, printHeadline);
            }
            else if (voR is volumeObjectRectAngle)
            {
                printPosSortVolRect(pos, (volumeObjectRectAngle)voR, fp_Title, fp, isInner, printHeadline);
            }

        }
        /// <summary>
        /// Prints a container: an optional headline, then every sub-volume without its own headline
        /// or holes and numbered by index, then the holes of the first sub-volume only.
        /// </summary>
        private void printPosSortVolRect(lvPositionSort pos, volumeObjectRectAngleContainer voRC,
                                                             Root.Reports.FontProp fp_Title,
                                                             Root.Reports.FontProp fp,
                                                             bool isInner,
                                                             bool printHeadline = true)
        {
            if (printHeadline)
            {
                TestPageBreak(voRC.getTotalPrintRows(), 1, true);
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Volumenobjekt " + voRC.fullName));
                if (voRC.plotName.Length > 0)
                {
                    rytabelle = rytabelle + fp.rLineFeedMM;
                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Planbezeichnung: " + voRC.plotName));
                }
                rytabelle = rytabelle + fp_Title.rLineFeedMM;
            }

            for (int i = 0; i < voRC.VolumeList.Count; i++)
            {
                printPosSortVolRect(pos, voRC.VolumeList[i], fp_Title, fp, isInner, false, false, i);
            }

            // Only the first sub-volume's deductions are listed, once for the whole container.
            if (voRC.VolumeList.Count > 0)
            {
                printPosSortVolRectHoles(voRC.VolumeList[0], fp, isInner);
            }
        }

        /// <summary>
        /// Prints the dimension line of one rectangle volume for the inner or outer side, then its
        /// holes unless turned off. Nothing is printed outside detail mode. subareaIndex of -1
        /// means a standalone volume; otherwise its label is numbered from 1.
        /// </summary>
        private void printPosSortVolRect(lvPositionSort pos, volumeObjectRectAngle voR,
                                                             Root.Reports.FontProp fp_Title,
                                                             Root.Reports.FontProp fp,
                                                             bool isInner,
                                                             bool printHeadline = true,
                                                             bool printHoles = true,
                                                             int subareaIndex = -1)
        {
            bool isMAinPos;
            string mainOZ;
            // For a container this check runs per sub-volume, so sub-volumes without an outer area
            // are skipped one by one.
            if (!isInner && voR.OuterArea == null)
            {    // Nur bei Rauminhalten möglich
                return;
            }
            lvPosition lvPos = GetCurrentPosition(pos, voR, out isMAinPos, out mainOZ);

            if (isDetails)
            {
                if (printHeadline)
                {
                    TestPageBreak(voR.getTotalPrintRows(), 1, true);
                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Volumenobjekt " + voR.fullName));
                    if (voR.plotName.Length > 0)
                    {
                        rytabelle = rytabelle + fp.rLineFeedMM;
                        ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Planbezeichnung: " + voR.plotName));
                    }
                    rytabelle = rytabelle + fp_Title.rLineFeedMM;
                }

                // Length and weight positions show no dimension lines; the holes below are still
                // listed.
                if ((lvPos.unit != "m") && (lvPos.unit != "kg"))
                {
                    if (isInner)
                    {
                        if (voR.InnerArea != null)  // Rauminhalt innen
                        {
                            string rMass = "Innenmaße ";
                            // Label choice: an inner side without an outer area is a Rauminhalt,
                            // or "Bereich n)" inside a container. With an outer area it is
                            // Innenmaße, numbered inside a container. Index 0 prints as 1).
                            if (voR.OuterArea == null)
                            {
                                rMass = "Rauminhalt ";
                                if (subareaIndex >= 0)
                                {
                                    rMass = "Bereich " + (subareaIndex + 1).ToString() + ") ";
                                }
                            }
                            else if (subareaIndex >= 0)
                            {
                                rMass = "Innenmaße " + (subareaIndex + 1).ToString() + ") ";
                            }
                            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, rMass + " (l x b x h): "));
                            ((StaticContainer)page).AddMM(rXTab3Dl1, rytabelle, new RepString(fp, voR.InnerArea.AreaFormulaStr));
                            rytabelle = rytabelle + fp.rLineFeedMM;
                        }
                    }
                    else if (voR.OuterArea != null) //Rauminhalt außen
                    {
                        string bMass = "Außenmaße ";
                        if (subareaIndex >= 0)
                        {
                            bMass = "Bereich " + (subareaIndex + 1).ToString() + ") ";
                        }
                        ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, bMass + " (l x b x h): "));
                        ((StaticContainer)page).AddMM(rXTab3Dl1, rytabelle, new RepString(fp, voR.OuterArea.AreaFormulaStr));
                        rytabelle = rytabelle + fp.rLineFeedMM;
                    }
                }
                if (printHoles)
                {
                    printPosSortVolRectHoles(voR, fp, isInner);
                }
            }
        }
        /// <summary>
        /// Lists the deductions of the chosen side, one row each: a German type word plus the name,
        /// then the formatted area and the reason from getReasonText. Nothing is printed when that
        /// side is null or has no deductions.
        /// </summary>
        private void printPosSortVolRectHoles(volumeObjectRectAngle voR, Root.Reports.FontProp fp, bool isInner)
        {
            elementArea locArea = voR.InnerArea;
            if (!isInner)
            {
                locArea = voR.OuterArea;
            }
            if (locArea != null)
            {
                if (locArea.SArea.Count > 0)
                {
                    string preText = "";
                    string typeText = "";
                    string reason = "";

                    for (int i = 0; i < locArea.SArea.Count; i++)
                    {
                        preText = "";
                        if (locArea.SArea[i].recessType == recessTypeList.window)
                        {
                            preText = "Fenster";
                        }
                        else if (locArea.SArea[i].recessType == recessTypeList.door)
                        {
                            preText = "Tür";
                        }
                        else if (locArea.SArea[i].recessType == recessTypeList.ceilingRecess)
                        {
                            preText = "Sturz";
                        }
                        else if (locArea.SArea[i].recessType == recessTypeList.lintel)
                        {
                            preText = "Mauersturz";
                        }
                        // Unknown recess types get no prefix, so only the name is shown.
                        typeText = preText + locArea.SArea[i].Name;
                        reason = getReasonText(locArea.SArea[i]);
                        // General deductions show "max." and their limit without the m² unit; the
                        // others show the area in m².
                        if (!locArea.SArea[i].isGeneralSubstract)
                        {
                            ((StaticContainer)page).AddMM(rXTab3Dl1, rytabelle, new RepString(fp, "= " + locArea.SArea[i].strAreaFormated() + " m²  " + reason));
                        }
                        else
                        {
                            ((StaticContainer)page).AddMM(rXTab3Dl1, rytabelle, new RepString(fp, "= max. " + locArea.SArea[i].strAreaFormated() + reason));
                        }

                        ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, typeText + " (l x b x h): "));

                        rytabelle = rytabelle + fp.rLineFeedMM;
                    }
                }
            }
        }
        /// <summary>
        /// Prints a 2D area: header, point table for its main position, then the sum. Without
        /// useThickness the value is the total area minus holes as handled by printSumAreaPosition.
        /// With useThickness it is the connected curve length times the position's thickness.
        /// </summary>
        private void PrintSortedAreaList(lvPositionSort pos, areaOrLine aObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp, out double totalValue)
        {
            bool isMAinPos;
            string mainOZ;
            totalValue = 0;
            lvPosition lvPos = GetCurrentPosition(pos, aObj, out isMAinPos, out mainOZ);
            PrintObjectHeader(aObj, "Flächenobjekt ");

            if (isMAinPos && isDetails)
            {
                TestPageBreak(aObj.getTotalPrintRows(), 1, true);
                printCoordAndLengts(aObj, fp_Title, fp);
            }
            // getEllingArea feeds only the "Summe Gesamtfläche" line of the arc section. The
            // counted value is replaced right after by getTotalArea.
            if (!lvPos.useThickness)    // Geschossfläche, zw. 2 Profilen
            {
                totalValue = aObj.getEllingArea();
                printCurveSegments(aObj, fp_Title, fp, totalValue);


                // The same variable is passed both by value and by ref, so the subtractions inside
                // update the printed value and the returned total together.
                totalValue = aObj.getTotalArea();
                printSumAreaPosition(lvPos, totalValue, fp, isMAinPos, mainOZ, aObj, ref totalValue);
            }
            else    // Manteloberflöche
            {
                // The arc length table is printed for its rows only. The side area is computed
                // from the connected curve length alone.
                double locvalue = printCurveSegmentsLength(aObj, fp_Title, fp);
                printsSumSideArea(lvPos, aObj.getConnectedCurveLength(), lvPos.thickness, fp, isMAinPos, mainOZ, aObj, ref totalValue);
            }


            if (isDetails)
            {
                rytabelle = rytabelle + fp_Title.rLineFeedMM; // Leerzeile
            }
        }

        /// <summary>
        /// Builds the lvPosition an object is counted under for the current position and never
        /// returns null. Without any position, mainOZ is empty and isMainPos is false. Otherwise OZ
        /// and unit come from pos, and the first of the object's positions with that OZ supplies
        /// thickness, width, weight, useThickness and factor. isMainPos is true only when that
        /// match is the object's first position.
        /// </summary>
        private lvPosition GetCurrentPosition(lvPositionSort pos, mengenObj mO, out bool isMainPos, out string mainOZ)
        {
            isMainPos = false;
            int posIndex = 0;
            lvPosition currentPosition = new lvPosition();
            // Objects without positions get an empty lvPosition, so the sum printers below fall
            // back to their field defaults.
            if (!mO.hasAnyPosition())
            {
                mainOZ = "";
                return currentPosition; // Ergibt sich dieses Objekt ist ein nicht zu wertendes Freiobjekt 
            }
            mainOZ = mO.getMainPositionOZ();
            // When the object has no main OZ, the returned position has neither OZ nor unit set.
            if (mainOZ != null)
            {
                currentPosition.oz = pos.OZ;
                currentPosition.unit = pos.unit;
                foreach (lvPosition curLVp in mO.getAllPositions())
                {
                    if (currentPosition.oz == curLVp.oz)
                    {
                        // Only the object's first position counts as the main one; a match further
                        // down makes it a secondary position.
                        if (posIndex == 0)
                        {
                            isMainPos = true;
                        }
                        currentPosition.thickness = curLVp.thickness;
                        currentPosition.witdh = curLVp.witdh;
                        currentPosition.specificWeight = curLVp.specificWeight;
                        currentPosition.useThickness = curLVp.useThickness;
                        currentPosition.userFactor = curLVp.userFactor;
                        return currentPosition;
                    }
                    posIndex++;
                }
            }
            // Reached when no OZ matches. OZ and unit are set from pos, but the dimension fields
            // keep their defaults.
            return currentPosition;  // nicht gefunden
        }

        /// <summary>
        /// Graphic page for one area object: title and position heading at the top, the outline
        /// drawn through transformGrafic with a dot at each segment start and a rotated length
        /// label, then point and arc tables, the area sums and a page break. It ends with newPage,
        /// so the next object starts on a fresh page.
        /// </summary>
        private void PrintAreaListGrafic(areaOrLine aObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp, Root.Reports.FontProp fpM)
        {
            double minY = 25;
            double maxY = 200;
            double mittel = 100;
            // The tables start no higher than 150 mm, below the drawing area.
            rytabelle = Math.Max(rytabelle, 150);
            double minX = 0;
            double maxX = 0;
            double maxDeltaY = 0;
            double maxDeltaX = 0;

            double xA = 0;
            double yA = 0;
            double xE = 0;
            double yE = 0;
            double locX;
            double locY;
            PenProp graficpen = new PenProp(this, 1.0);
            ((StaticContainer)page).AddMM(rX, 50, new RepString(fp_Title, "Flächenobjekt " + aObj.fullName));

            printPositionFromList(aObj.LvPosListDirect);

            // The extents come back in the order minX, maxY, maxX, minY, replacing the starting
            // values of minY and maxY. The delta values passed on stay 0.
            pdfTools._Instance.getObjExtends_Geo(aObj.cCurve, out minX, out maxY, out maxX, out minY);
            // The transform is set up from the extents and two values 30 mm on either side of
            // mittel.
            transformGrafic._Instance.iniTransform(maxY, minX, minY, maxX, maxDeltaX, maxDeltaY, mittel + 30, mittel - 30);
            GeoArc locArc = null;
            GeoPoint ptSP = null;
            GeoPoint ptEP = null;
            double locDistance = 0;
            int index = 0;
            foreach (GeoCurve locCurve in aObj.cCurve.CurveList)
            {
                index++;
                if (locCurve is GeoArc)
                {
                    locArc = (GeoArc)locCurve;
                    ptSP = locArc.SP;
                    ptEP = locArc.EP;
                }
                else
                {
                    GeoLine locLine = (GeoLine)locCurve;
                    ptSP = locLine.SP;
                    ptEP = locLine.EP;
                }
                transformGrafic._Instance.GetTransformedCoord(ptSP.X, ptSP.Y, out xA, out yA);
                transformGrafic._Instance.GetTransformedCoord(ptEP.X, ptEP.Y, out xE, out yE);
                locY = yE - yA;
                locX = xE - xA;
                // The label shows the straight distance between the curve's endpoints, rounded to
                // 3 decimals and printed with 2, so for arcs it is the chord.
                locDistance = Math.Round(Math.Sqrt((ptEP.X - ptSP.X) * (ptEP.X - ptSP.X) + (ptEP.Y - ptSP.Y) * (ptEP.Y - ptSP.Y)), 3);
                ((Root.Reports.Container)page).AddCC_MM(xA, yA, new RepCircleMM(graficpen, (0.5)));
                if (locCurve is GeoArc)
                {
                    RalleVia.pdfTools._Instance.printPDFArc(locArc, page, graficpen);
                }
                else
                {
                    ((Root.Reports.Container)page).AddLT_MM(xA, yA, new RepLineMM(graficpen, locX, locY));
                }
                // Math.Atan keeps the angle between -90 and 90 degrees, so labels never print
                // upside down. A vertical segment gives ±90, and a zero-length one gives NaN. The
                // angle stays set on fpM after the loop.
                double angle = Math.Atan(locY / locX);
                fpM.rAngle = angle * 180 / Math.PI;
                // The label sits at the segment's midpoint, moved 1 mm down the page.
                double locPosY = yA + locY / 2 + (1);
                ((Root.Reports.Container)page).AddCC_MM(xA + locX / 2, locPosY, new RepString(fpM, "" + " " + string.Format("{0:0.00}", locDistance) + " "));


            }


            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Übersicht:"));

            ((StaticContainer)page).AddMM(rXTabTri1Head, rytabelle, new RepString(fp_Title, "Punkt"));
            ((StaticContainer)page).AddMM(rXTabTri2Head, rytabelle, new RepString(fp_Title, "Rechtswert"));
            ((StaticContainer)page).AddMM(rXTabTri3Head, rytabelle, new RepString(fp_Title, "Hochwert"));
            ((StaticContainer)page).AddMM(rXTabTri4Head, rytabelle, new RepString(fp_Title, "Länge"));
            rytabelle = rytabelle + fp_Title.rLineFeedMM;
            double length = 0;
            int rowCount = 0;
            // This table starts one tab further right than the non-graphic one, since the point
            // number goes in the first tab column.
            for (int i = 0; i < aObj.ObjectPolyLine.PL.Count; i++)
            {
                ((StaticContainer)page).AddAlignedMM(rXTabTri1Head, 0, rytabelle, 1, new RepString(fp, aObj.getPointNumber(i)));
                ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, aObj.ObjectPolyLine.PL[i].X, "0.00"));
                ((StaticContainer)page).AddRightMM(rXTabTri3, rytabelle, new RepReal64(fp, aObj.ObjectPolyLine.PL[i].Y, "0.00"));
                if (i > 0)
                {
                    length = Math.Sqrt(Math.Pow((aObj.ObjectPolyLine.PL[i].X - aObj.ObjectPolyLine.PL[i - 1].X), 2) + Math.Pow((aObj.ObjectPolyLine.PL[i].Y - aObj.ObjectPolyLine.PL[i - 1].Y), 2));
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, length, exportD11._Instance.printFormat));
                }
                rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
                TestPageBreak(aObj.ObjectPolyLine.PL.Count - rowCount, 0, false);
                rowCount++;
            }
            // The elling area is shown only as the total line of the arc section; the sum below
            // uses getTotalArea.
            double totalArea = aObj.getEllingArea();
            if (aObj.ArcList.Count > 0)
            {
                rytabelle = rytabelle + fp.rLineFeedMM; // blank line
                TestPageBreak(aObj.ArcList.Count + 1, 2, true);   // prevent lonesome title
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Summe Gesamtfläche [m²]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalArea, exportD11._Instance.printFormat));    // Tabulator 4
                double segArea = 0;
                rytabelle = rytabelle + fp_Title.rLineFeedMM; // blank line
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Bogele-Stichbögen: "));
                rytabelle = rytabelle + fp_Title.rLineFeedMM; // blank line
                ((StaticContainer)page).AddMM(rXTabTri1Head, rytabelle, new RepString(fp_Title, "Radius"));
                ((StaticContainer)page).AddMM(rXTabTri2Head, rytabelle, new RepString(fp_Title, "Sehne"));
                ((StaticContainer)page).AddMM(rXTabTri3Head, rytabelle, new RepString(fp_Title, "Stich"));
                ((StaticContainer)page).AddMM(rXTabTri4, rytabelle, new RepString(fp_Title, "Fläche"));
                rytabelle = rytabelle + fp_Title.rLineFeedMM;
                rowCount = 0;

                for (int i = 0; i < aObj.ArcList.Count; i++)
                {
                    segArea = exportD11._Instance.getSegmentArea(aObj.ArcList, i, aObj.LvPosListDirect, aObj.isClockwise);

                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, aObj.ArcStichPraeFix + (i + 1).ToString()));
                    ((StaticContainer)page).AddRightMM(rXTabTri1, rytabelle, new RepReal64(fp, aObj.ArcList[i]._Radius, exportD11._Instance.printFormat));

                    ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, aObj.ArcList[i]._Sehne, exportD11._Instance.printFormat));


                    ((StaticContainer)page).AddRightMM(rXTabTri3, rytabelle, new RepReal64(fp, aObj.ArcList[i]._Stich, exportD11._Instance.printFormat));

                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, segArea, exportD11._Instance.printFormat));    // Tabulator 4
                    rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
                    TestPageBreak(aObj.ArcList.Count - rowCount, 0, false);
                    rowCount++;
                }

            }

            rytabelle = rytabelle + fp.rLineFeedMM; // Leerzeile
            // The main position's sum uses the first direct position, or a null position when
            // there is none.
            totalArea = aObj.getTotalArea();
            printSumAreaMainPosition(aObj.LvPosListDirect, totalArea, fp, aObj, ref totalArea);



            rytabelle = rytabelle + fp_Title.rLineFeedMM; // Leerzeile
            // Without OZ sorting, each further direct position from index 1 on gets its own
            // heading and a sum marked as counted under the first position's OZ.
            if (!isSortOZ)
            {
                rowCount = 0;
                int extraHeaderLins = aObj.getResultPrintRows() + 2; // 2 Überschriften 

                // extraHeaderLins minus the rows already printed sets the space requested before
                // each further position.
                for (int i = 1; i < aObj.LvPosListDirect.Count; i++)
                {
                    TestPageBreak(extraHeaderLins - rowCount, 2, false);
                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Flächenobjekt " + aObj.fullName));
                    rytabelle = rytabelle + fp_Title.rLineFeedMM;
                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "OZ " + aObj.LvPosListDirect[i].oz + " " + pdfTools._Instance.CutShortText(aObj.LvPosListDirect[i].ShortText, aObj.LvPosListDirect[i].oz) + " [" + aObj.LvPosListDirect[i].unit + "]"));
                    rytabelle = rytabelle + fp_Title.rLineFeedMM; // Leerzeile
                    printSumAreaPosition(aObj.LvPosListDirect[i], totalArea, fp, false, aObj.LvPosListDirect[0].oz, aObj, ref totalArea);
                }
            }
            // This page break is unconditional, so each drawn object gets a page of its own.
            this.newPage();
        }

        /// <summary>
        /// Triangle table: side lengths a, b and c per triangle and, outside measurement mode, each
        /// triangle's area, which is added to totalArea by ref. Then come the outer arcs with
        /// positive segment areas and each hole's inner arcs with negative ones.
        /// </summary>
        private void PrintTriangleDetails(triangleArea taObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp, ref double totalArea)
        {
            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Punkt"));
            ((StaticContainer)page).AddMM(rXTabTri1Head, rytabelle, new RepString(fp_Title, "Seite a"));
            ((StaticContainer)page).AddMM(rXTabTri2Head, rytabelle, new RepString(fp_Title, "Seite b"));
            ((StaticContainer)page).AddMM(rXTabTri3Head, rytabelle, new RepString(fp_Title, "Seite c"));
            if (!isMeasurement)
            {
                ((StaticContainer)page).AddMM(rXTabTri4, rytabelle, new RepString(fp_Title, "Fläche"));
            }

            rytabelle = rytabelle + fp_Title.rLineFeedMM;
            double area = 0;
            int rowCount = 0;
            int arCount = 0;

            // The 0.00 format has no effect on a string argument, so the prefix and triangle name
            // print as they are.
            for (int i = 0; i < taObj.TriangleList.Count; i++)
            {
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, string.Format("{0:0.00}", taObj.PraeFix + taObj.TriangleList[i]._triangleName)));
                ((StaticContainer)page).AddRightMM(rXTabTri1, rytabelle, new RepReal64(fp, taObj.TriangleList[i]._len1, exportD11._Instance.printFormat));
                ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, taObj.TriangleList[i]._len2, exportD11._Instance.printFormat));
                ((StaticContainer)page).AddRightMM(rXTabTri3, rytabelle, new RepReal64(fp, taObj.TriangleList[i]._len3, exportD11._Instance.printFormat));
                // Areas are added only outside measurement mode, so the ref total stays unchanged
                // there.
                if (!isMeasurement)
                {
                    area = taObj.getTriangleArea(i);
                    totalArea = totalArea + area;
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, area, exportD11._Instance.printFormat));    // Tabulator 4
                }

                rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
                TestPageBreak(1, 0, false);
                rowCount++;
                arCount++;
            }

            if (taObj.ArcList.Count > 0)
            {
                rytabelle = rytabelle + fp.rLineFeedMM; // Leerzeile
                if (!isMeasurement)
                {
                    ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Summe Gesamtfläche [m²]"));
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalArea, exportD11._Instance.printFormat));    // Tabulator 4
                }

                // Reserves the arc rows plus the three title lines that createFormula9_Header
                // writes.
                TestPageBreak(taObj.ArcList.Count, 3, true);   // prevent lonesome title
                createFormula9_Header("Bogen-Stichbögen  ");
                createFormuala9_Rows(taObj.ArcList, taObj.ArcStichPraeFix, taObj.LvPosListDirect, taObj.isClockwise, true);
            }


            // Each hole gets its own section; the header is printed even when a hole has no arcs.
            foreach (subtractArea e in taObj.SArea)
            {
                TestPageBreak(e.ArcList.Count, 3, true);   // prevent lonesome title
                createFormula9_Header("Innen-Stichbögen Ausnehmung " + e.Name + ") ");
                createFormuala9_Rows(e.ArcList, taObj.ArcStichPraeFix, taObj.LvPosListDirect, taObj.isClockwise, false);
            }
        }

        /// <summary>
        /// One row per arc: numbered label, radius, chord, rise and, outside measurement mode, the
        /// segment area. For inner borders the area is negated, so a 2.5 m² segment prints as -2.5.
        /// </summary>
        private void createFormuala9_Rows(List<D11Arc> locArcList, string praeFix, List<lvPosition> locPosList, bool isClockwise, bool isOuterBorder)
        {
            int rowCount = 0;
            double lockedArea = 0;
            rowCount = 0;

            for (int i = 0; i < locArcList.Count; i++)
            {
                lockedArea = exportD11._Instance.getSegmentArea(locArcList, i, locPosList, isClockwise);

                // Hole arcs reduce the area, so their sign is flipped before printing.
                if (!isOuterBorder)
                {
                    lockedArea = -1 * lockedArea;
                }

                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, praeFix + (i + 1).ToString()));
                ((StaticContainer)page).AddRightMM(rXTabTri1, rytabelle, new RepReal64(fp, locArcList[i]._Radius, exportD11._Instance.printFormat));
                ((StaticContainer)page).AddRightMM(rXTabTri2, rytabelle, new RepReal64(fp, locArcList[i]._Sehne, exportD11._Instance.printFormat));
                ((StaticContainer)page).AddRightMM(rXTabTri3, rytabelle, new RepReal64(fp, locArcList[i]._Stich, exportD11._Instance.printFormat));
                if (!isMeasurement)
                {
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, lockedArea, exportD11._Instance.printFormat));    // Tabulator 4        
                }
                rytabelle = rytabelle + fp.rLineFeedMM;    // Next row
                // Remaining-row count with isFirstBreak false: only an overflow starts a new page.
                TestPageBreak(locArcList.Count - rowCount, 0, false);
                rowCount++;
            }
        }

        /// <summary>
        /// Arc table header: a blank line, the title, then column heads. That is three title line
        /// feeds, which matches the three title rows reserved by its callers. The area column head
        /// is left out in measurement mode.
        /// </summary>
        private void createFormula9_Header(string TextTitle)
        {
            rytabelle = rytabelle + fp_Title.rLineFeedMM; // blank line


            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, TextTitle));
            rytabelle = rytabelle + fp_Title.rLineFeedMM; // blank line


            ((StaticContainer)page).AddMM(rXTabTri1Head, rytabelle, new RepString(fp_Title, "Radius"));
            ((StaticContainer)page).AddMM(rXTabTri2Head, rytabelle, new RepString(fp_Title, "Sehne"));
            ((StaticContainer)page).AddMM(rXTabTri3Head, rytabelle, new RepString(fp_Title, "Stich"));
            if (!isMeasurement)
            {
                ((StaticContainer)page).AddMM(rXTabTri4, rytabelle, new RepString(fp_Title, "Fläche"));
            }


            rytabelle = rytabelle + fp_Title.rLineFeedMM;

        }

        /// <summary>
        /// Prints a triangle area that belongs to a volume object. It is always treated as the main
        /// position, and the position is looked up by object name, not through GetCurrentPosition.
        /// Details print a title and the triangle table. The area after deductions is then passed
        /// to printSumAreaPosition, which does no hole subtraction because false is passed.
        /// </summary>
        private void PrintSortedTriangleListOfVolume(lvPositionSort pos, triangleArea taObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp, out double totalValue)
        {
            bool isMAinPos = true;
            string mainOZ = "";
            lvPosition lvPos = pos.getLvPos(taObj.ObjectName);
            totalValue = 0;
            if (isMAinPos)
            {
                if (isDetails)
                {
                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Flächenobjekt " + taObj.fullName));
                    rytabelle = rytabelle + fp_Title.rLineFeedMM;
                    PrintTriangleDetails(taObj, fp_Title, fp, ref totalValue);
                }
            }
            // Replaces the sum of triangle areas from the table with the object's own total, which
            // is what gets counted.
            totalValue = taObj.getTotalAreaWithSubstract();
            printSumAreaPosition(lvPos, totalValue, fp, isMAinPos, mainOZ, taObj, ref totalValue, false);
            if (isDetails)
            {
                rytabelle = rytabelle + fp.rLineFeedMM;
            }
        }

        /// <summary>
        /// Prints a stationed area: header, the station table for its main position, then the
        /// object's total with deductions as the sum. No further holes are subtracted in the sum
        /// printer, because false is passed.
        /// </summary>
        private void PrintStationedArea(lvPositionSort pos, stationedArea saObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp, out double totalValue)
        {
            bool isMAinPos;
            string mainOZ;
            lvPosition lvPos = GetCurrentPosition(pos, saObj, out isMAinPos, out mainOZ);
            totalValue = 0;
            PrintObjectHeader(saObj, "Flächenobjekt ");
            if (isMAinPos)
            {
                if (isDetails)
                {
                    printAreaStationed(saObj);
                }
            }

            totalValue = saObj.getTotalAreaWithSubstract();
            printSumAreaPosition(lvPos, totalValue, fp, isMAinPos, mainOZ, saObj, ref totalValue, false);
            if (isDetails)
            {
                rytabelle = rytabelle + fp.rLineFeedMM;
            }
        }

        /// <summary>
        /// Prints a GaussEllingObject: header, the two-pass table from printEllingObj, the area sum
        /// and, for kg positions, the weight. For kg positions the returned value is area ×
        /// specificWeight; for example, 12 m² with 2.0 gives 24.
        /// </summary>
        private void PrintSortedEllingArea(lvPositionSort pos, GaussEllingObject saObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp, out double totalValue)
        {
            bool isMAinPos;
            string mainOZ;
            lvPosition lvPos = GetCurrentPosition(pos, saObj, out isMAinPos, out mainOZ);
            totalValue = 0;
            PrintObjectHeader(saObj, "Gaus'sche Trapezformel ");
            // The trapezoid sum becomes the counted value; in measurement mode it is 0.
            totalValue = printEllingObj(saObj);
            if (!isDetails)
            {
                rytabelle = rytabelle + fp.rLineFeedMM;
            }

            if (!isMeasurement)
            {
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Summe Flächen [m²]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalValue, exportD11._Instance.printFormat));    // Tabulator 4
                rytabelle = rytabelle + fp.rLineFeedMM;
            }
            // Kilogram positions show the specific load and, outside measurement mode, multiply
            // the area by it.
            if (lvPos.unit == "kg")
            {
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Spezifische Raumlast [t/m]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, lvPos.specificWeight, exportD11._Instance.printFormat));
                rytabelle = rytabelle + fp.rLineFeedMM;
                if (!isMeasurement)
                {
                    ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Spezifisches Gewicht " + fennoNor.garvotorFormat.format(lvPos.specificWeight, 3) + " * " + fennoNor.garvotorFormat.format(totalValue, 3) + "= "));

                    totalValue = totalValue * lvPos.specificWeight;
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalValue, exportD11._Instance.printFormat));

                    rytabelle = rytabelle + fp.rLineFeedMM;
                }
            }
        }

        /// <summary>
        /// Prints a triangle area. Without useThickness, its main position shows the triangle table
        /// and the sum is the area with deductions. With useThickness, it shows coordinates and arc
        /// lengths and counts side area: curve length times thickness. printSum false prints only
        /// the area as reused, without moving the cursor.
        /// </summary>
        private void PrintSortedTriangleList(lvPositionSort pos, triangleArea taObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp, out double totalValue, bool printSum = true)
        {
            bool isMAinPos;
            string mainOZ;
            lvPosition lvPos = GetCurrentPosition(pos, taObj, out isMAinPos, out mainOZ);
            totalValue = 0;
            PrintObjectHeader(taObj, "Flächenobjekt ");
            if (isMAinPos)
            {
                if (isDetails)
                {
                    // useThickness switches the detail table from triangles to the point and
                    // arc-length tables used for side surfaces.
                    if (!lvPos.useThickness)
                    {
                        PrintTriangleDetails(taObj, fp_Title, fp, ref totalValue);
                    }
                    else
                    {
                        printCoordAndLengts(taObj, fp_Title, fp);
                        double dummy = printCurveSegmentsLength(taObj, fp_Title, fp);

                    }
                }
            }
            // The counted value is the object's total with deductions, not the sum of the triangle
            // rows added above.
            totalValue = taObj.getTotalAreaWithSubstract();
            if (printSum)
            {
                if (!lvPos.useThickness)
                {
                    printSumAreaPosition(lvPos, totalValue, fp, isMAinPos, mainOZ, taObj, ref totalValue, false);
                    if (isDetails)
                    {
                        rytabelle = rytabelle + fp.rLineFeedMM;
                    }
                }
                else
                {
                    printsSumSideArea(lvPos, taObj.getConnectedCurveLength(), lvPos.thickness, fp, isMAinPos, mainOZ, taObj, ref totalValue);

                }
            }
            else
            {
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Gesamtfläche weiterverwendet"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalValue, exportD11._Instance.printFormat));
            }
        }

        /// <summary>
        /// Sum block of a length: the object line in OZ order, a not-main line naming mainOZ, and
        /// the length. Then the user factor and a unit conversion are applied, updating totalValue
        /// by ref. kg multiplies by specificWeight, thickness and witdh; m² multiplies by thickness
        /// and witdh; m³ multiplies by thickness when useThickness is set and by witdh otherwise.
        /// Other units leave the length unchanged.
        /// </summary>
        private void printSumLinePosition(lvPosition lvPos, ref double totalValue, Root.Reports.FontProp fp, bool isMAinPos, string mainOZ, string objName, bool isOZSort)
        {
            // The object name is written at the left margin on the same row that the sum label
            // uses further right.
            if (isSortOZ)
            {
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Volumenobjekt " + objName));
            }

            if (lvPos == null)
            {
                isMAinPos = true;
            }

            // Objects counted under another OZ say so, and the row moves down before the sum.
            if (!isMAinPos)
            {
                if (isOZSort)
                {
                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Volumenobjekt " + objName + ": Zahlung unter OZ " + mainOZ));
                }
                else
                {
                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Zahlung unter OZ " + mainOZ));
                }
                rytabelle = rytabelle + fp.rLineFeedMM; // Leerzeile
            }
            if (!isMeasurement)
            {
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Summe [m]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalValue, exportD11._Instance.printFormat));    // Tabulator 4
                rytabelle = rytabelle + fp.rLineFeedMM; // Leerzeile
            }
            if (lvPos == null)
            {
                return;
            }

            // The factor is applied before the unit conversion, so both multiply the value: 10 m
            // with factor 1.2 and a 0.5 m³ multiplier gives 6.
            if (lvPos.hasUserFactor())
            {
                totalValue = totalValue * lvPos.getUserFactorAsValue();
                printFactorLines(lvPos, totalValue);
            }
            // Unit names are compared in lower case, so "KG" and "kg" behave alike.
            if (lvPos.unit.ToLower() == "kg")
            {
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "spezifisches Gewicht [kg/m3]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, lvPos.witdh, exportD11._Instance.printFormat));
                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Angesetzte Dicke [m]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, lvPos.thickness, exportD11._Instance.printFormat));
                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Angesetzte Breite  [m]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, lvPos.specificWeight, exportD11._Instance.printFormat));
                rytabelle = rytabelle + fp.rLineFeedMM;
                if (!isMeasurement)
                {
                    ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Gewicht berechnet, Dicke und Breite"));
                    totalValue = totalValue * lvPos.specificWeight * lvPos.thickness * lvPos.witdh;
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalValue, exportD11._Instance.printFormat));
                    rytabelle = rytabelle + fp.rLineFeedMM;
                }
                return;
            }
            // The m² conversion multiplies by thickness and witdh; a value is shown only outside
            // measurement mode.
            if (lvPos.unit.ToLower() == "m²")
            {
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "spezifisches Gewicht [kg/m3]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, lvPos.witdh, exportD11._Instance.printFormat));
                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Angesetzte Dicke [m]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, lvPos.thickness, exportD11._Instance.printFormat));
                rytabelle = rytabelle + fp.rLineFeedMM;
                if (!isMeasurement)
                {
                    ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Länge  + Dicke [m3]"));
                    totalValue = totalValue * lvPos.thickness * lvPos.witdh;
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalValue, exportD11._Instance.printFormat));
                    rytabelle = rytabelle + fp.rLineFeedMM;
                }
                return;
            }

            // Cubic-metre positions use thickness as the multiplier when useThickness is set and
            // witdh otherwise; 12 m with thickness 0.5 gives 6.
            if (lvPos.unit.ToLower() == "m³")
            {
                string stei = "spezifisches Gewicht [kg/m3]";
                double pamo = lvPos.witdh;
                if (lvPos.useThickness)
                {
                    stei = "Länge [m]";
                    pamo = lvPos.thickness;
                }
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, stei));

                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, pamo, exportD11._Instance.printFormat));
                rytabelle = rytabelle + fp.rLineFeedMM;
                if (!isMeasurement)
                {
                    ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Fläche [m²]"));
                    totalValue = totalValue * pamo;
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalValue, exportD11._Instance.printFormat));
                    rytabelle = rytabelle + fp.rLineFeedMM;
                }
                return;
            }

        }

        /// <summary>
        /// Side-surface sum: length × thickness, returned through totalSumValue and then scaled by
        /// the user factor when one is set. For example, 20 m × 2.5 m gives 50 m². Outside
        /// measurement mode, the length, thickness and area rows are printed.
        /// </summary>
        private void printsSumSideArea(lvPosition lvPos, double totalLengthValue, double thickness, Root.Reports.FontProp fp, bool isMAinPos, string mainOZ, mengenObj m, ref double totalSumValue, bool isAreOrLine = true)
        {
            // The product is set first, so the factor below multiplies the surface, not the
            // length.
            totalSumValue = totalLengthValue * thickness;
            if (lvPos != null)
            {
                // Reserves the rows the object reports for this position's sum. A null position
                // reserves one row and is treated as the main position.
                TestPageBreak(m.getSumPrintRows(lvPos), 0, true);
            }
            else
            {
                TestPageBreak(1, 0, true);
                isMAinPos = true;
            }



            if (isSortOZ)
            {
                if (!isMeasurement)
                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Flächenobjekt " + m.fullName));
            }
            if (!isMAinPos)
            {
                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Zahlung unter OZ " + mainOZ));
            }
            if (!isMeasurement)
            {
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Summe [m]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalLengthValue, exportD11._Instance.printFormat));


                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Angesetzte Dicke [m]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, thickness, exportD11._Instance.printFormat));

                rytabelle = rytabelle + fp.rLineFeedMM;
                double surface = totalLengthValue * thickness;
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Fläche [m²]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, surface, exportD11._Instance.printFormat));
                rytabelle = rytabelle + fp.rLineFeedMM;
            }
            if (lvPos == null)
            {
                return;
            }
            if (lvPos.hasUserFactor())
            {
                totalSumValue = totalSumValue * lvPos.getUserFactorAsValue();
                printFactorLines(lvPos, totalSumValue);
            }
        }

        /// <summary>
        /// Prints the sum under the object's first direct position, or under a null position when
        /// the list is empty. The null case skips the factor and unit steps in
        /// printSumAreaPosition.
        /// </summary>
        private void printSumAreaMainPosition(List<lvPosition> lvPosList, double totalAreaValue, Root.Reports.FontProp fp, mengenObj m, ref double totalSumValue, bool isAreOrLine = true)
        {
            if (lvPosList.Count > 0)
            {
                printSumAreaPosition(lvPosList[0], totalAreaValue, fp, true, "", m, ref totalSumValue, isAreOrLine);
            }
            else
            {
                printSumAreaPosition(null, totalAreaValue, fp, true, "", m, ref totalSumValue, isAreOrLine);
            }
        }

        /// <summary>
        /// Area sum block. It prints the area, deducts the object's holes, applies the user factor,
        /// then converts kg by specificWeight × thickness or m² by thickness. totalAreaValue is the
        /// displayed copy and totalSumValue the ref result; both are reduced by the same hole
        /// areas. With 120 m² and holes of 4 and 6 m², both end at 110.
        /// </summary>
        private void printSumAreaPosition(lvPosition lvPos, double totalAreaValue, Root.Reports.FontProp fp, bool isMAinPos, string mainOZ, mengenObj m, ref double totalSumValue, bool isAreOrLine = true)
        {
            List<subtractArea> locSAreList = m.SArea;
            // A null position reserves one row and counts as the main position, so its holes are
            // itemised.
            if (lvPos != null)
            {
                TestPageBreak(m.getSumPrintRows(lvPos), 0, true);
            }
            else
            {
                TestPageBreak(1, 0, true);
                isMAinPos = true;
            }

            if (isSortOZ)
            {
                if (!isMeasurement)
                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Flächenobjekt " + m.fullName));
            }
            if (!isMAinPos)
            {
                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Zahlung unter OZ " + mainOZ));
            }
            if (!isMeasurement)
            {
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Fläche [m²]"));
                // Under a secondary position, holes are subtracted silently before the area is
                // shown, and only outside measurement mode.
                if (isAreOrLine && !isMAinPos)
                {
                    if (locSAreList.Count > 0)
                    {
                        foreach (subtractArea x in locSAreList)
                        {
                            totalAreaValue = totalAreaValue - x.area;
                            totalSumValue = totalSumValue - x.area;
                        }
                    }
                }

                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalAreaValue, exportD11._Instance.printFormat));    // Tabulator 4
                rytabelle = rytabelle + fp.rLineFeedMM;
            }
            if (locSAreList != null)
            {

                // Under the main position, each hole above 0.001 m² gets its own negative row.
                // Those rows are printed in measurement mode too; only the closing net row is
                // hidden there.
                if (isMAinPos)
                {
                    if (locSAreList.Count > 0)
                    {
                        // Each hole row reserves its own lines plus the position's extra rows, so
                        // the factor and unit lines stay with the last hole.
                        int posPrintRows = lvPos != null ? lvPos.getPrintRows() : 0;
                        foreach (subtractArea x in locSAreList)
                        {
                            if (!isMeasurement)
                            {
                                TestPageBreak(3 + posPrintRows, 0, true);
                            }
                            else
                            {
                                TestPageBreak(1 + posPrintRows, 0, true);
                            }

                            if (isAreOrLine)
                            {
                                // Holes with an area of 0.001 m² or less are neither listed nor
                                // subtracted.
                                if (x.area > 0.001)
                                {
                                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Summe innen: " + x.Name));
                                    ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Fläche [m²]"));
                                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, x.area * -1, exportD11._Instance.printFormat));    // Tabulator 4
                                    rytabelle = rytabelle + fp.rLineFeedMM;
                                    totalAreaValue = totalAreaValue - x.area;
                                    totalSumValue = totalSumValue - x.area;
                                }
                            }
                        }
                        if (isAreOrLine)
                        {
                            if (!isMeasurement)
                            {
                                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Gesamt abzüglich Innenfläche [m²]"));
                                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalAreaValue, exportD11._Instance.printFormat));    // Tabulator 4
                                rytabelle = rytabelle + fp.rLineFeedMM;
                            }
                        }
                    }
                }
            }
            if (lvPos == null)
            {
                return;
            }
            // The factor multiplies the net area after holes.
            if (lvPos.hasUserFactor())
            {
                totalSumValue = totalSumValue * lvPos.getUserFactorAsValue();
                printFactorLines(lvPos, totalSumValue);
            }
            // Kilograms: net area × specificWeight × thickness, shown and applied only outside
            // measurement mode.
            if (lvPos.unit.ToLower() == "kg")
            {
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Angesetzte Dicke [m]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, lvPos.thickness, exportD11._Instance.printFormat));
                rytabelle = rytabelle + fp.rLineFeedMM;
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Angesetzte Breite  [m]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, lvPos.specificWeight, exportD11._Instance.printFormat));
                rytabelle = rytabelle + fp.rLineFeedMM;
                if (!isMeasurement)
                {
                    ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Gewicht berechnet, Dicke und Breite"));
                    totalSumValue = totalSumValue * lvPos.specificWeight * lvPos.thickness;
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalSumValue, exportD11._Instance.printFormat));
                    rytabelle = rytabelle + fp.rLineFeedMM;
                }
                return;
            }
            // Square metres: net area × thickness, again applied only outside measurement mode.
            if (lvPos.unit.ToLower() == "m²")
            {
                ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Angesetzte Dicke [m]"));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, lvPos.thickness, exportD11._Instance.printFormat));
                rytabelle = rytabelle + fp.rLineFeedMM;
                if (!isMeasurement)
                {
                    ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Länge  + Dicke [m3]"));
                    totalSumValue = totalSumValue * lvPos.thickness;
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, totalSumValue, exportD11._Instance.printFormat));
                    rytabelle = rytabelle + fp.rLineFeedMM;
                }
                return;
            }
        }
        /// <summary>
        /// Prints the position's factor text and the value after the factor. The caller has already
        /// applied the factor, so this method only displays it.
        /// </summary>
        private void printFactorLines(lvPosition lvPos, double sumWithFactor)
        {
            ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Angesetzter Setzdehnungs faktor"));
            ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepString(fp, lvPos.formatedFaktor));
            rytabelle = rytabelle + fp.rLineFeedMM;
            ((StaticContainer)page).AddMM(rXTabEndSum, rytabelle, new RepString(fp, "Zahlung incl. Speizungsfaktor"));
            ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepReal64(fp, sumWithFactor, exportD11._Instance.printFormat));
            rytabelle = rytabelle + fp.rLineFeedMM;
        }


        /// <summary>
        /// Prints one point object row: its header, the name with the point number, coordinates
        /// when there is no formula and the easting is positive, and, under an OZ, either the
        /// formula with its result or the object's result string for that OZ.
        /// </summary>
        private void PrintPointObjekt(pointObject pObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp, bool isOZ, string currentOZ)
        {
            if (!isOZ)
            {
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp_Title, "Punktobjekt Koordinaten: "));
                rytabelle = rytabelle + fp_Title.rLineFeedMM;
            }
            PrintObjectHeader(pObj, "Punktobj");

            string theName = pObj.fullName;
            if (pObj.punktnummer != "")
            {
                theName = theName + " Pt: " + pObj.punktnummer;
            }

            bool hasFormula = false;
            lvPosition theLvPos = null;
            if (isOZ)
            {
                hasFormula = pObj.hasFactorAsFormulaByOZ(currentOZ, out theLvPos);
            }

            // Layout in mm: the name may use 95 + 20 - 27 - 2 = 86 mm before the coordinates, and
            // the formula text may use 193 - (95 + 20) = 78 mm up to the right edge.
            double actTabDistance = 2;
            double valueTabDistance = 20;
            double valueCutLength = rXTabTri4Number - (rXTabTri1 + valueTabDistance);
            double maxNameWidth = rXTabTri1 + valueTabDistance - rX - actTabDistance;

            string limitedName = trimToLength(fp, theName, maxNameWidth);
            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, limitedName));
            // A point with an easting of 0 or less, or with a formula, shows no coordinates.
            if ((pObj.rechtsWert > 0) && !hasFormula)
            {
                ((StaticContainer)page).AddMM(rXTabTri1 + valueTabDistance, rytabelle, new RepString(fp, "RW " + string.Format("{0:0.00}", pObj.rechtsWert)));
                ((StaticContainer)page).AddMM(rXTabTri2 + valueTabDistance, rytabelle, new RepString(fp, "HW " + string.Format("{0:0.00}", pObj.hochWert)));
            }

            if (isOZ)
            {
                if (hasFormula)
                {
                    string ergNameAndFormula = "";
                    if (theLvPos != null)
                    {
                        ergNameAndFormula = theLvPos.userFactor + "= " + string.Format("{0:0.00}", pObj.getResult(theLvPos));
                    }
                    string cutted = trimToLength(fp, ergNameAndFormula, valueCutLength);
                    // When the formula text is truncated, the tail is kept with "..." in front.
                    // For 50 characters cut to 40, restLen is 13, and the 37-character tail plus
                    // "..." is again 40 characters long.
                    if (ergNameAndFormula.Length > cutted.Length)
                    {
                        int restLen = ergNameAndFormula.Length - cutted.Length + 3;
                        cutted = "..." + ergNameAndFormula.Substring(restLen, ergNameAndFormula.Length - restLen);
                    }
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepString(fp, cutted));
                }
                else
                {
                    ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepString(fp, pObj.resultString(currentOZ)));
                }
            }
            rytabelle = rytabelle + fp_Title.rLineFeedMM;    // Next row
        }

        /// <summary>
        /// Truncation by printed width in mm, using the font's metrics, not by character count.
        /// </summary>
        private static string trimToLength(FontProp fp, string stringUnderTest, double maxWidthMM)
        {
            return fp.sTruncateTextMM(stringUnderTest, maxWidthMM);
        }

        /// <summary>
        /// Prints a formula object: its comment text, or its string form when the comment is empty.
        /// If a simple formula can be produced, a row with the formula and the result with factor
        /// follows, then a blank line.
        /// </summary>
        private void printFormulaObjekt(formulaObj fObj, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp)
        {
            TestPageBreak(1, 1, true);
            if (fObj.D11Comment.commentText != string.Empty)
            {
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, fObj.D11Comment.commentText));
            }
            else
            {
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, fObj.ToString()));
            }
            rytabelle = rytabelle + fp_Title.rLineFeedMM;    // Next row
            string valStr = "";

            // The same formula string is passed back to compute the factor result, so the
            // displayed formula and result match.
            if (fObj.D11formula.getSimpleFormula(out valStr))
            {
                ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Formel: "));
                ((StaticContainer)page).AddMM(rXTab3Dl1, rytabelle, new RepString(fp, valStr));
                ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepString(fp, fObj.D11formula.getResultWithFactor(valStr)));
                rytabelle = rytabelle + fp.rLineFeedMM * 2; // blank line
            }
        }

        /// <summary>
        /// Prints a divided-volume row: the description of the geometry type and the formatted
        /// result. The result appears both at the input tab and right-aligned in the value column.
        /// </summary>
        private void printDividedbjekt(double result, geomType actType, Root.Reports.FontProp fp_Title, Root.Reports.FontProp fp)
        {
            bool needBreak = TestPageBreak(1, 1, true);
            ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, EnumTools.GetDescriptionFromEnumVal(actType)));
            string str = exportD11.formatedStr(result);
            ((StaticContainer)page).AddMM(rXTab3Dl1, rytabelle, new RepString(fp, str));
            ((StaticContainer)page).AddRightMM(rXTabTri4Number, rytabelle, new RepString(fp, str));

            rytabelle = rytabelle + fp_Title.rLineFeedMM;    // Next row
        }

        /// <summary>
        /// Moves on to a new page when the reserved space does not fit, and returns true if it did.
        /// needRY is normal rows × body line feed plus header rows × title line feed. The
        /// first-break mode looks ahead; the other mode only reacts once the cursor has passed
        /// lastRowY, and then writes a continuation line naming the previous page.
        /// </summary>
        private bool TestPageBreak(int normalRows, int headerRows, bool isFirstBreak)
        {
            // With a 4 mm body feed and a 5 mm title feed, for example, 3 normal rows and 1 header
            // row need 17 mm.
            double needRY = normalRows * fp.rLineFeedMM + headerRows * fp_Title.rLineFeedMM;
            if (isFirstBreak)
            {
                // The look-ahead applies only to blocks under 240 mm when the cursor is past 100
                // mm. A larger block, or one near the top, breaks only when less than 20 mm
                // remain, so it is allowed to run over onto the next page.
                if (needRY < 240 && rytabelle > 100)
                {
                    if (rytabelle + needRY > lastRowY)
                    {
                        this.newPage();
                        return true;    // Interlude: New page
                    }
                }
                else if (lastRowY - rytabelle < 20)
                {
                    // The fallback break when fewer than 20 mm are left below the cursor.
                    this.newPage();
                    return true;    // Interlude: New page
                }
            }
            else
            {
                // The row just written is kept; only the next row moves to the new page.
                if (rytabelle > lastRowY)
                {
                    // The page number is read before newPage replaces page, so the continuation
                    // line names the page that came before.
                    int curPage = page.iPageNo;
                    this.newPage();

                    ((StaticContainer)page).AddMM(rX, rytabelle, new RepString(fp, "Fortsetzung von Seite " + curPage.ToString()));
                    rytabelle = rytabelle + fp.rLineFeedMM;
                    return true;    // Interlude: New page
                }
            }
            return false;       // no Interlude: No next page
        }

    }
}
