/*
 * Lays out a multi-page PDF report of measured quantities with Root.Reports. Create loads a page
 * template that fixes the first and last usable row, then prints every measured object either in
 * list order or grouped under its sorted LV position (OZ), and can append a page of per-position
 * totals. All drawing goes through the shared vertical cursor rytabelle: each printing step moves
 * it down by a font's line feed, and newPage resets it to the template's first row. Before a block
 * is drawn, NewPageNecessary compares the block's estimated height with the bottom limit and opens
 * a new page if the block would not fit. printObjRow picks the object's kind by its runtime type,
 * converts its raw area, length or volume into the position's unit, and adds the result to
 * posSumValue, which the totals page reads afterwards.
 */
using Oklabi;
using Root.Reports;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;


namespace callator
{
    /// <summary>
    /// Derives from Root.Reports' Report, whose overridden Create builds the whole document.
    /// </summary>
    public class pdfPrintAufmassErgebnisse : Report
    {
        /// <summary>
        /// Objects printed one after another when OZ sorting is off.
        /// </summary>
        private List<mengenObj> mList;
        /// <summary>
        /// Positions that drive the OZ-grouped print and the totals page. PrintSortedByOz sorts
        /// this list in place, and printObjRow adds each printed object's value to an entry's
        /// posSumValue.
        /// </summary>
        private List<lvPositionSort> listPos;
        private bool isSumList;
        private const bool sumListDefault = false;
        private FontDef fd;
        /// <summary>
        /// Body font. Its line feed is the unit for normal rows in NewPageNecessary and for the
        /// bottom margin.
        /// </summary>
        private FontProp fp;
        private FontProp fpM;
        private FontProp fp_Title;
        private FontProp fp_Title2;
        private PenProp pen;
        /// <summary>
        /// Page currently being drawn on. newPage replaces it, and every Add call in this class
        /// targets it.
        /// </summary>
        private Page page;
        private string datum;
        private string locComment;
        /// <summary>
        /// Running page number handed to the template on each new page.
        /// </summary>
        private int pageCounter;
        /// <summary>
        /// Vertical cursor in mm on the current page. Detail lines advance it before drawing, so it
        /// points at the last row drawn.
        /// </summary>
        private double rytabelle = 0;
        /// <summary>
        /// Filled by the template in Create: the top usable row and the lowest row the content may
        /// reach.
        /// </summary>
        private double _firstRowY = 0;
        private double _lastRowY = 0;
        /// <summary>
        /// Column x positions in mm for the label text, the "n=" marker and the right-aligned
        /// values of the subtraction block.
        /// </summary>
        private double _tabX1 = 30;
        private double _tabX2 = 70;
        private double _tabX3 = 100;
        /// <summary>
        /// Running sum of the current object's subtraction areas, kept as a negative number or 0.
        /// </summary>
        private double _totalSubtractValue = 0;
        private int _objectCounter = 0;
        private bool isSortOZ;
        private bool isPageBreakPosLocal;
        /// <summary>
        /// Bottom margin kept free above _lastRowY; set to two body-font rows in the constructor.
        /// </summary>
        private double _distanceFromEnd = 0;

        /// <summary>
        /// Only stores the inputs and builds the fonts, which need this report as owner. Nothing is
        /// drawn until Create runs.
        /// </summary>
        public pdfPrintAufmassErgebnisse(bool isSortOZ, bool isPageBreakPos, List<mengenObj> mList, List<lvPositionSort> listPos, string datum, string comment, bool sumList = sumListDefault)
        {
            this.mList = mList;
            this.listPos = listPos;
            this.datum = datum;
            this.isSumList = sumList;
            this.locComment = comment;
            fd = new FontDef(this, FontDef.StandardFont.Helvetica);
            fp = new FontPropMM(fd, 1.9d);
            fpM = new FontPropMM(fd, 1.5d);
            fp_Title = new FontPropMM(fd, 2.5d);
            fp_Title.bBold = true;
            fp_Title2 = new FontPropMM(fd, 2.3d);
            fp_Title2.bBold = true;
            this.isSortOZ = isSortOZ;
            this.isPageBreakPosLocal = isPageBreakPos;
            _distanceFromEnd = 2 * fp.rLineFeedMM;
        }

        /// <summary>
        /// The Description texts are what the object title line shows, read through
        /// EnumTools.GetDescriptionFromEnumVal.
        /// </summary>
        [TypeConverter(typeof(SelroRo))]
        private enum arten
        {
            [Description("Fläche")]
            Flaeche = 0,
            [Description("Linie")]
            Linie = 1,
            [Description("Regelkörper")]
            Regelkoerper = 2,
            [Description("Punkt")]
            Punkt = 3,
            [Description("Volumen")]
            Volumen = 4,
            [Description("freier Körper")]
            Free = 5
        }

        protected override void Create()
        {
            pen = new PenProp(this, 1.0d);
            string sHinweis = "";
            // The template call sets _firstRowY and _lastRowY. A result of 2 is treated as an
            // error: its message is shown and the report ends without any page.
            if (2 == (int)RalleVia.pdfTools._Instance.readTemplateFromFile(this, fd, RalleVia.garvotor_templateType.EmptyEdges, out _firstRowY, out _lastRowY, out sHinweis))
            {
                garvotorMessageBox.ShowMessage(sHinweis, lng.caption_Error(), null);
                return;
            }
            // Leaves 1.5 title-font rows below the template's first row as a top gap.
            _firstRowY += fp_Title.rLineFeedMM * 1.5;
            // Both print routines draw at once, so the first page must exist before either is
            // called.
            newPage();
            if (!isSortOZ)
            {
                printObjSorted();
            }
            else
            {
                PrintSortedByOz(isPageBreakPosLocal);
            }
            // The totals page has to come last, because posSumValue is only filled while objects
            // are printed.
            if (isSumList)
            {
                printTotalSumlist(fp_Title, fp);
            }
            return;
        }

        /// <summary>
        /// The parameters share the names of the fonts in the fields, and the caller passes exactly
        /// those fields.
        /// </summary>
        private void printTotalSumlist(FontProp fp_Title, FontProp fp)
        {
            // Local helper that draws the heading and moves down 1.5 title rows. It is called
            // again after each page break so every page of totals starts with the heading.
            void PrintHeader(double tabX)
            {
                page.AddMM(tabX, rytabelle, new RepString(fp_Title, "Position gesamt:"));
                rytabelle += fp_Title.rLineFeedMM * 1.5;
                return;
            }
            // Text starts at 27 mm, the "SUMME" label sits at 145 mm, and the total is
            // right-aligned at 193 mm.
            double tabX2 = 27;
            double tabX3 = 193;
            double tabX4 = 145;
            newPage();
            PrintHeader(tabX2);
            foreach (var pos in listPos)
            {
                // Point positions get no total line.
                if (!pos.isPointPos)
                {
                    // Reserves room for a heading, one body row and one subheading row. A true
                    // result means a new page was opened, so the heading is redrawn.
                    if (NewPageNecessary(true, 1, 1))
                    {
                        PrintHeader(tabX2);
                    }
                    page.AddMM(tabX2, rytabelle, new RepString(fp, "OZ: " + pos.OZ + " " + RalleVia.pdfTools._Instance.CutShortText(pos.shortText, pos.OZ) + " [" + pos.unit + "]"));
                    rytabelle += fp.rLineFeedMM;
                    page.AddMM(tabX4, rytabelle, new RepString(fp, "SUMME [" + pos.unit + "]"));
                    // posSumValue holds the totals that printObjRow added for this position. A
                    // position with no printed objects shows its starting value.
                    page.AddRightMM(tabX3, rytabelle, new RepReal64(fp, pos.posSumValue, exportD11._Instance.printFormat));
                    rytabelle += fp.rLineFeedMM * 1.5;
                }
            }
        }

        private void PrintSortedByOz(bool isPageBreakPos)
        {
            // OZ of the last heading drawn. When the sorted list contains the same OZ again,
            // printing continues under the existing heading.
            string currentOz = string.Empty;
            // Sorts in place using lvPositionSort's own ordering, so the totals page later lists
            // positions in the same order.
            listPos.Sort();

            foreach (lvPositionSort pos in listPos)
            {
                // Positions without objects print nothing, but they still trigger the page break
                // at the end of the loop.
                if (pos.listOfObj.Count > 0)
                {
                    pos.listOfObj.Sort();
                    if (!pos.OZ.Equals(currentOz))
                    {
                        // Asks for room for the heading plus the first object's rows, so the
                        // heading is not left alone at the page bottom.
                        NewPageNecessary(true, pos.listOfObj[0].GetPrintResultRowCount(), pos.listOfObj[0].GetHeaderRowCount());
                        page.AddMM(28, rytabelle, new RepString(fp_Title, "OZ: " + pos.OZ + " " + RalleVia.pdfTools._Instance.CutShortText(pos.shortText, pos.OZ) + " [" + pos.unit + "]"));
                        rytabelle += fp_Title.rLineFeedMM;
                        currentOz = pos.OZ;
                    }
                    else
                    {
                        bool res = NewPageNecessary(true, pos.listOfObj[0].GetPrintResultRowCount(), pos.listOfObj[0].GetHeaderRowCount());
                    }
                    // The first object is already covered by the check above; each later object
                    // reserves room for its own rows.
                    _objectCounter = 0;
                    foreach (var mO in pos.listOfObj)
                    {
                        if (_objectCounter > 0)
                        {
                            bool res = NewPageNecessary(false, mO.GetPrintResultRowCount(), pos.listOfObj[0].GetHeaderRowCount());
                        }
                        _objectCounter += 1;
                        // Reset for every object so one object's subtractions never carry into the
                        // next.
                        _totalSubtractValue = 0;
                        // triangleArea objects get no subtraction block; printObjRow takes their
                        // area from getTotalAreaWithSubstract and ignores totalSubtractValue.
                        if (mO.SArea is object && mO.SArea.Count > 0 && mO.GetType() != typeof(triangleArea))
                        {
                            page.AddMM(_tabX1, rytabelle, new RepString(fp, "Subtraktionsflächen" + mO.fullName));
                            page.AddMM(_tabX2, rytabelle, new RepString(fp, "n="));
                            // Only areaOrLine shows a gross area on the heading row; other types
                            // show the label and "n=" without a value.
                            if (mO is areaOrLine)
                            {
                                page.AddRightMM(_tabX3, rytabelle, new RepReal64(fp, ((areaOrLine)mO).getTotalArea(), exportD11._Instance.printFormat));
                            }
                            PrintEmptyRow();
                            // Only these two types list the single subtractions and build
                            // _totalSubtractValue. For any other type the heading is printed, but
                            // the value passed on stays 0.
                            if (mO is areaOrLine || mO is stationedArea)
                            {
                                foreach (var sArea in mO.SArea)
                                {
                                    // Each pass asks for room for all of the object's subtraction
                                    // rows, not just the rows still left.
                                    bool res = NewPageNecessary(false, mO.SArea.Count, 1);
                                    page.AddMM(_tabX1, rytabelle, new RepString(fp, "- " + sArea.Name));
                                    page.AddMM(_tabX2, rytabelle, new RepString(fp, "n="));
                                    page.AddRightMM(_tabX3, rytabelle, new RepReal64(fp, sArea.area * -1, exportD11._Instance.printFormat));
                                    rytabelle += fp.rLineFeedMM;
                                    // Example: subtraction areas of 3.5 and 1.5 leave
                                    // _totalSubtractValue at -5.0.
                                    _totalSubtractValue -= sArea.area;
                                }
                                // The sum line is drawn on the current row, and PrintEmptyRow then
                                // moves below it and adds the gap.
                                if (mO.SArea.Count > 1)
                                {
                                    page.AddMM(_tabX1, rytabelle, new RepString(fp, "Summe aller Subtraktionsflächen"));
                                    page.AddMM(_tabX2, rytabelle, new RepString(fp, "n="));
                                    page.AddRightMM(_tabX3, rytabelle, new RepReal64(fp, _totalSubtractValue, exportD11._Instance.printFormat));
                                }
                                PrintEmptyRow();
                            }
                        }
                        // Passes the negative sum; printObjRow adds it to an areaOrLine's area and
                        // to the upper area of the volume types.
                        printObjRow(mO, pos, fp_Title2, _totalSubtractValue);
                    }
                }
                // The break comes after every position, including the last one and positions
                // without objects.
                if (isPageBreakPos)
                {
                    newPage();
                }
            }
        }

        private void PrintEmptyRow()
        {
            rytabelle += fp.rLineFeedMM; // empty
        }

        /// <summary>
        /// Builds the parameters for one object under one position. oz and unit come from the
        /// position, while thickness, width, weight, factor and geometry type come from the
        /// object's own entry with the same OZ.
        /// </summary>
        private lvPosition getLocPos(lvPositionSort pos, mengenObj mO, out bool isMainPos, out string mainOZ)
        {
            isMainPos = false;
            int index = 0;
            lvPosition localPos = new lvPosition();
            // An object without direct positions gets a fresh lvPosition whose fields keep their
            // defaults, and mainOZ becomes empty.
            if (mO.LvPosListDirect.Count == 0)
            {
                mainOZ = "";
                return localPos;
            }
            // mainOZ is always the object's first direct OZ, whether or not it matches the
            // position.
            mainOZ = mO.LvPosListDirect[0].oz;
            localPos.oz = pos.OZ;
            localPos.unit = pos.unit;
                foreach (var localP in mO.LvPosListDirect)
                {
                    // The first matching entry wins. isMainPos is true only when that entry is at
                    // index 0, so a match at index 2 copies the values but leaves isMainPos false.
                    if (localPos.oz == localP.oz)
                    {
                        if (index == 0)
                        {
                            isMainPos = true;
                        }
                        localPos.thickness = localP.thickness;
                        localPos.witdh = localP.witdh;
                        localPos.specificWeight = localP.specificWeight;
                        localPos.userFactor = localP.userFactor;
                        localPos.useThickness = localP.useThickness;
                        localPos.myGeomType = localP.myGeomType;
                        return localPos;
                    }
                    index += 1;
                }
            // With no matching entry, only oz and unit are set.
            return localPos;
        }

        /// <summary>
        /// Wraps the object in a fresh lvPositionSort. Its total goes to that temporary object and
        /// never reaches an entry of listPos.
        /// </summary>
        private void printObjRow(mengenObj mO, FontProp locFP, double totalSubtractValue)
        {
            lvPositionSort pos = new lvPositionSort();
            printObjRow(mO, pos, locFP, totalSubtractValue);
        }

        /// <summary>
        /// Turns an area into the position's unit after applying any user factor. Example: 12.5 m²
        /// with factor 2, unit "t", thickness 0.2 and weight 2.4 gives 25 × 0.2 × 2.4 = 12.0. Any
        /// unit not tested here returns the factored area.
        /// </summary>
        private double getTotalValueArea(double totalVal, lvPosition locPos)
        {
            if (locPos.hasUserFactor())
            {
                totalVal *= locPos.getUserFactorAsValue();
            }

            if (locPos.unit == "m²")
            {
                return totalVal;
            }
            if (locPos.unit == "[m]")
            {
                return totalVal * locPos.thickness;
            }
            else if (locPos.unit == "t")
            {
                return totalVal * locPos.thickness * locPos.specificWeight;
            }
            return totalVal;
        }

        /// <summary>
        /// Turns a length into the position's unit after the user factor. For "m²", thickness
        /// replaces width when useThickness is set. Example: 10 m with unit "[m]", thickness 0.2
        /// and width 0.5 gives 1.0.
        /// </summary>
        private double getTotalValueLine(double totalVal, lvPosition locPos)
        {
            if (locPos.hasUserFactor())
            {
                totalVal *= locPos.getUserFactorAsValue();
            }

            if (locPos.unit == "m")
            {
                return totalVal;
            }
            if (locPos.unit == "m²")
            {
                if (locPos.useThickness)
                {
                    return totalVal * locPos.thickness;
                }
                return totalVal * locPos.witdh;
            }
            if (locPos.unit == "[m]")
            {
                return totalVal * locPos.thickness * locPos.witdh;
            }
            else if (locPos.unit == "t")
            {
                return totalVal * locPos.thickness * locPos.witdh * locPos.specificWeight;
            }
            return totalVal;
        }

        /// <summary>
        /// Prints the area lines of a layered volume, then a unit line. Example with isHochbau set:
        /// 10.004 and 10.0 differ by at most 0.01, so a single "Fl.=" area with two decimals is
        /// printed instead of the OF/UF pair.
        /// </summary>
        private void testOthervaluesLayer(double basicval, double secondval, FontProp locFP, lvPosition locPos, bool isHochbau)
        {
            string tText = "{0:0.00}";
            string txt = "";
            string oText = string.Format(tText, basicval);
            string otText = string.Format(tText, secondval);

            if (isHochbau)
            {
                if (Math.Abs(basicval - secondval) > 0.01)
                {
                    txt = "Durchschnittsfl. OF=" + oText + " UF=" + otText + " [m²]";
                }
                else
                {
                    txt = "Fl.= " + oText + " [m²]";
                }
            }
            else
            {
                txt = "Oberfl.=" + oText + " Unterfl=" + otText + " [m²]";
            }
            // Every branch above leaves text, so this first line is always printed.
            if (txt != "")
            {
                // The cursor moves before drawing, so the result value printed later by
                // printObjRow lands on the last of these rows.
                rytabelle += locFP.rLineFeedMM;
                page.AddAlignedMM(_tabX2, 0, rytabelle, 0.5, new RepString(locFP, txt));
            }
            // Second line by unit: thickness for "[m]", thickness and weight for "t", nothing for
            // "m²", and a fixed notice for any other unit.
            if (locPos.unit == "[m]")
            {
                txt = "d=" + string.Format(tText, locPos.thickness) + " [m]";
            }
            else if (locPos.unit == "t")
            {
                txt = getPritTextTo(locPos);
            }
            else if (locPos.unit == "m²")
            {
                txt = "";
            }
            else
            {
                txt = "unbekannte Parameter";
            }
            if (txt != "")
            {
                rytabelle += locFP.rLineFeedMM;
                page.AddAlignedMM(_tabX2, 0, rytabelle, 0.5, new RepString(locFP, txt));
            }
        }

        /// <summary>
        /// Without a positive specific weight, a fixed placeholder text is returned instead of
        /// thickness and weight.
        /// </summary>
        private string getPritTextTo(lvPosition locPos)
        {
            string txt;
            string tText;
            txt = "";
            tText = "{0:0.00}";
            if (locPos.specificWeight > 0)
            {
                txt = "d=" + string.Format(tText, locPos.thickness) + " [m] " + string.Format(tText, locPos.specificWeight) + "[t/m³]";
            }
            else
            {
                txt = "d + undef [t/h²]";
            }
            return txt;
        }

        /// <summary>
        /// basicValue arrives already formatted. For "[m]" the thickness is shown under the label
        /// Länge. The factor is appended as formatedFaktor without shortening, and units not tested
        /// here print nothing unless a factor is set.
        /// </summary>
        private void testOthervaluesArea(string basicValue, FontProp locFP, lvPosition locPos)
        {
            string txt;
            string tText;
            txt = "";
            tText = "{0:0.00}";
            if (locPos.unit == "m²")
            {
                txt = "Fl=" + basicValue + " [m²]";
            }
            else if (locPos.unit == "[m]")
            {
                txt = "Fl=" + basicValue + " Länge=" + string.Format(tText, locPos.thickness) + " [m]";
            }
            else if (locPos.unit == "t")
            {
                if (locPos.specificWeight > 0)
                {
                    txt = "Fl=" + basicValue + " Länge=" + string.Format(tText, locPos.thickness) + " [m] " + string.Format(tText, locPos.specificWeight) + "[t/m³]";
                }
                else
                {
                    txt = "d + undef [t/h²]";
                }
            }
            if (locPos.hasUserFactor())
            {
                if (txt == "")
                {
                    txt = "Faktor: " + locPos.formatedFaktor;
                }
                else
                {
                    txt = txt + " Faktor: " + locPos.formatedFaktor;
                }
            }

            if (txt != "")
            {
                rytabelle += locFP.rLineFeedMM;
                page.AddAlignedMM(_tabX2, 0, rytabelle, 0.5, new RepString(locFP, txt));
            }
        }

        /// <summary>
        /// A point only gets a line when a user factor is set; the shown value itself is printed by
        /// printObjRow.
        /// </summary>
        private void testOtherValuesPoint(string basicValue, FontProp locFP, lvPosition locPos)
        {
            string txt;
            txt = "";

            if (locPos.hasUserFactor())
            {
                txt = factorValidation(locFP, locPos, txt, _tabX2);
            }
            if (txt != "")
            {
                rytabelle += locFP.rLineFeedMM;
                page.AddAlignedMM(_tabX2, 0, rytabelle, 0.5, new RepString(locFP, txt));
            }
        }

        /// <summary>
        /// Appends the factor to printtext. A formula factor is cut from its front so the whole
        /// line fits between textStartX and 180 mm.
        /// </summary>
        private static string factorValidation(FontProp locFP, lvPosition locPos, string printtext, double textStartX)
        {
            if (locPos.hasUserFactorAsFormula())
            {
                string txtBackup = printtext;
                if (printtext == "")
                {
                    printtext = "F:" + locPos.userFactor;
                }
                else
                {
                    printtext = printtext + " F:" + locPos.userFactor;
                }
                double lineEndX = 180;
                string test = locFP.sTruncateTextMM(printtext, lineEndX - textStartX);
                if (printtext.Length > test.Length)
                {
                    // Example: a 60-character line that fits as 50 gives i = 13. Dropping the
                    // formula's first 13 characters and adding "..." brings the line back to 50
                    // characters, while any text before "F:" stays whole.
                    int i = printtext.Length - test.Length + 3;
                    string rest = "..." + locPos.userFactor.Substring(i, locPos.userFactor.Length - i);
                    if (txtBackup == "")
                    {
                        printtext = "F:" + rest;
                    }
                    else
                    {
                        printtext = txtBackup + " F:" + rest;
                    }
                }
            }
            else
            {
                if (printtext == "")
                {
                    printtext = "Faktor: " + locPos.formatedFaktor;
                }
                else
                {
                    printtext = printtext + " Faktor: " + locPos.formatedFaktor;
                }
            }

            return printtext;
        }

        /// <summary>
        /// textStartX is also the formula width limit passed to factorValidation. For "t" without a
        /// positive weight, the placeholder text replaces the length text.
        /// </summary>
        private void testOtherValuesLine(string basicValue, FontProp locFP, lvPosition locPos)
        {
            string txt;
            string tText;
            txt = "";
            tText = "{0:0.00}";
            double textStartX = 70;
            if (locPos.unit == "m")
            {
                txt = "Len=" + basicValue + " [m]";
            }
            else if (locPos.unit == "m²")
            {
                if (locPos.useThickness)
                {
                    txt = "Len=" + basicValue + " Dicke=" + string.Format(tText, locPos.thickness) + " [m]";
                }
                else
                {
                    txt = "Len=" + basicValue + " Breite=" + string.Format(tText, locPos.witdh) + " [m]";
                }
            }
            else if (locPos.unit == "[m]")
            {
                txt = "Len=" + basicValue + " Dicke=" + string.Format(tText, locPos.thickness) + " Breite=" + string.Format(tText, locPos.witdh) + " [m]";
            }
            else if (locPos.unit == "t")
            {
                if (locPos.specificWeight > 0)
                {
                    txt = "Len=" + basicValue + " Dicke=" + string.Format(tText, locPos.thickness) + " Breite=" + string.Format(tText, locPos.witdh) + " [m] " + string.Format(tText, locPos.specificWeight) + "[t/m³]";
                }
                else
                {
                    txt = "d + undef [t/h²]";
                }
            }
            if (locPos.hasUserFactor())
            {
                txt = factorValidation(locFP, locPos, txt, textStartX);
            }
            if (txt != "")
            {
                rytabelle += locFP.rLineFeedMM;
                page.AddAlignedMM(textStartX, 0, rytabelle, 0.5, new RepString(locFP, txt));
            }
        }

        /// <summary>
        /// Used for a GaussElling object with a constant cross-section. area and length arrive
        /// preformatted, and only the unit "[m]" adds them to the line.
        /// </summary>
        private void testOthervaluesFree(string area, string length, FontProp locFP, lvPosition locPos)
        {
            string txt;
            txt = "";
            if (locPos.unit == "[m]")
            {
                txt = "Fl." + area + " l=" + length + " [m]";
            }
            if (locPos.hasUserFactor())
            {
                if (txt == "")
                {
                    txt = "Faktor: " + locPos.formatedFaktor;
                }
                else
                {
                    txt = txt + " Faktor: " + locPos.formatedFaktor;
                }
            }

            if (txt != "")
            {
                rytabelle += locFP.rLineFeedMM;
                page.AddAlignedMM(_tabX2, 0, rytabelle, 0.5, new RepString(locFP, txt));
            }
        }

        /// <summary>
        /// Draws one object's block: a title line, optional comment, profile and output lines,
        /// unit-specific detail lines, and the result on the last row. The computed value is also
        /// added to pos.posSumValue.
        /// </summary>
        private void printObjRow(mengenObj mO, lvPositionSort pos, FontProp locFP, double totalSubtractValue)
        {
            arten art = arten.Flaeche;
            double totalVal = 0;
            double area = 0;
            double area2 = 0;
            bool isMainPos = false;
            string mainOZ = "";
            bool isStationLine = false;
            bool isMultipleLine = false;
            lvPosition locPos = getLocPos(pos, mO, out isMainPos, out mainOZ);
            // Types are matched exactly, so a subclass falls through these branches. Only the
            // interface branch further down uses "is".
            if (mO.GetType() == typeof(triangleArea))
            {
                art = arten.Flaeche;
                area = ((triangleArea)mO).getTotalAreaWithSubstract();
                totalVal = getTotalValueArea(area, locPos);
            }
            else if (mO.GetType() == typeof(stationedArea))
            {
                art = arten.Flaeche;
                area = ((stationedArea)mO).getTotalAreaWithSubstract();
                totalVal = getTotalValueArea(area, locPos);
            }
            else if (mO.GetType() == typeof(areaOrLine))
            {
                areaOrLine localAL = (areaOrLine)mO;
                if (mO.IsArea)
                {
                    art = arten.Flaeche;
                    area = localAL.getTotalArea();
                    // totalSubtractValue is 0 or negative, so it reduces the gross area;
                    // printObjSorted always passes 0.
                    area += totalSubtractValue;
                    totalVal = getTotalValueArea(area, locPos);
                }
                else
                {
                    art = arten.Linie;
                    area = localAL.getConnectedCurveLength();
                    totalVal = getTotalValueLine(area, locPos);
                }
            }
            else if (mO.GetType() == typeof(line3D))
            {
                art = arten.Linie;
                area = ((line3D)mO).getTotalLength();
                totalVal = getTotalValueLine(area, locPos);
            }
            else if (mO.GetType() == typeof(DA11_BasicObject))
            {
                // The value comes straight from D11obj; area stays 0 and no detail line follows.
                art = arten.Regelkoerper;
                ((DA11_BasicObject)mO).D11obj.getResult(out totalVal);
            }
            else if (mO.GetType() == typeof(pointObject))
            {
                art = arten.Punkt;
                // For points, area and totalVal hold the same value.
                area = ((pointObject)mO).getResult(locPos);
                totalVal = area;
            }
            else if (mO.GetType() == typeof(volumeObjectTriangle))
            {
                volumeObjectTriangle voT = (volumeObjectTriangle)mO;
                art = arten.Flaeche;
                // The upper area gets totalSubtractValue added, and the lower area gets it
                // subtracted.
                area = ((volumeObjectTriangle)mO).UpperArea.getTotalArea();
                area += totalSubtractValue;
                area2 = ((volumeObjectTriangle)mO).LowerAreaValue - totalSubtractValue;
                totalVal = ((volumeObjectTriangle)mO).totalVolumeValue;
                // For an "m²" position, the upper, lower or average area replaces the volume, as
                // chosen by GetLowerUpperAveragePositionArea.
                if (pos.unit == "m²")
                {
                    totalVal = GetLowerUpperAveragePositionArea(locPos, area, area2, voT);
                }
            }
            else if (mO.GetType() == typeof(volumeObjectSecodaryLayer))
            {
                volumeObjectSecodaryLayer voT = (volumeObjectSecodaryLayer)mO;
                art = arten.Flaeche;
                area = ((volumeObjectSecodaryLayer)mO).UpperAreaValue;
                area += totalSubtractValue;
                area2 = ((volumeObjectSecodaryLayer)mO).LowerAreaValue - totalSubtractValue;
                totalVal = ((volumeObjectSecodaryLayer)mO).totalVolumeValue;
                if (pos.unit == "m²")
                {
                    totalVal = GetLowerUpperAveragePositionArea(locPos, area, area2, voT);
                }
            }
            else if (mO is garvotor_interface_volumeObjectRectAngle)
            {
                // Example for "[m]": inner area 20, outer area 24 and thickness 0.3 give (20 + 24)
                // / 2 × 0.3 = 6.6. For any other unit the inner area is the result.
                area = ((garvotor_interface_volumeObjectRectAngle)mO).IF_GetTotalInnerArea();
                isStationLine = true;
                if (locPos.unit == "[m]")
                {
                    art = arten.Volumen;
                    area2 = ((garvotor_interface_volumeObjectRectAngle)mO).IF_GetTotalOuterArea();
                    totalVal = ((area + area2) / 2) * ((garvotor_interface_volumeObjectRectAngle)mO).IF_GetThickness();
                }
                else
                {
                    art = arten.Flaeche;
                    totalVal = area;
                }
            }
            else if (mO.GetType() == typeof(formulaObj))
            {
                // totalVal stays 0 here, so the object adds nothing to the position total, and the
                // Free branch below prints no detail line for it.
                art = arten.Free;
                area = ((pointObject)mO).getResult();
            }
            else if (mO.GetType() == typeof(volumeDivided))
            {
                art = arten.Flaeche;
                area = ((volumeDivided)mO).UpperArea;
                // The result depends on the position's geometry type and specific weight.
                totalVal = ((volumeDivided)mO).getResultValByType(locPos.myGeomType, locPos.specificWeight);
            }
            else if (mO.GetType() == typeof(GaussEllingObject))
            {
                // Sums slices between neighbouring polylines, each being the mean of the two
                // station areas times the later line's Length3D. Example: areas 2, 2, 2 with later
                // lengths 5 and 5 give 20; the equal areas mark it a constant section, shown with
                // area 2 and the sum of all three lengths.
                GaussEllingObject gAllingObject = (GaussEllingObject)mO;
                art = arten.Free;
                int i = 0;
                bool skipObject = false;
                double locVol;
                double volSum = 0;
                GaussEllingPolyLine lastLine = null;
                double totalPoly = 0;
                double lastLinevalue2 = -0;
                bool isStation = true;
                foreach (GaussEllingPolyLine gaLine in gAllingObject.polyList)
                {
                    if (i > 0 && !skipObject)
                    {
                        locVol = Math.Abs(((gaLine.StationSurfaceArea + lastLine.StationSurfaceArea) / 2 * gaLine.Length3D));
                        volSum += locVol;


                        // A single change between neighbouring station areas clears isStation.
                        if (lastLinevalue2 != gaLine.StationSurfaceArea)
                        {
                            isStation = false;
                        }
                    }

                    lastLinevalue2 = gaLine.StationSurfaceArea;
                    totalPoly += gaLine.StationSurfaceArea;
                    lastLine = gaLine;
                    i++;
                }

                if (totalPoly != 0)
                {
                    if (gAllingObject.polyList.Count > 0)
                    {
                        // The non-short-circuit "|" evaluates both tests. Either an average equal
                        // to the first area or all-equal neighbours selects the line display.
                        if (totalPoly / i == gAllingObject.polyList[0].StationSurfaceArea | isStation)
                        {
                            isMultipleLine = true;
                            art = arten.Linie;
                            area = gAllingObject.polyList[0].StationSurfaceArea;
                            area2 = gAllingObject.polyList.Sum(x => { return x.Length3D; });
                        }
                    }
                }
                // The summed volume is the result; a "t" position multiplies it by the specific
                // weight.
                totalVal = volSum; // [m³]
                if (locPos.unit == "t")
                {
                    totalVal *= locPos.specificWeight;
                }
            }
            pos.posSumValue += totalVal;
            // Title line in fp_Title2, whatever locFP is, cut to 80 characters.
            page.AddAlignedMM(_tabX1, 0, rytabelle, 0.5, new RepString(fp_Title2, exportTools._Instance.getMaxStringLength(EnumTools.GetDescriptionFromEnumVal(art) + " ; " + mO.fullName, 80)));
            rytabelle += fp_Title2.rLineFeedMM;
            if (!string.IsNullOrEmpty(mO.UserComment))
            {
                page.AddMM(_tabX1, rytabelle, new RepString(fp, "KO: " + mO.UserComment));
                rytabelle += fp.rLineFeedMM;
            }
            if (!string.IsNullOrEmpty(mO.StationInfo))
            {
                page.AddMM(_tabX1, rytabelle, new RepString(fp, "Profil: " + mO.StationInfo));
                rytabelle += fp.rLineFeedMM;
            }
            if (!string.IsNullOrEmpty(mO.plotName))
            {
                page.AddMM(_tabX1, rytabelle, new RepString(fp, "Ausgabe: " + mO.plotName));
                rytabelle += fp.rLineFeedMM;
            }
            // Values are formatted with exportD11.d11Format before being handed to the detail
            // helpers.
            string tText = exportD11.d11Format;
            // Regelkörper objects, and Free objects without a constant section, get no detail
            // line.
            if (art == arten.Flaeche)
            {
                testOthervaluesArea(string.Format(tText, area), locFP, locPos);
            }
            else if (art == arten.Linie)
            {
                if (isMultipleLine)
                {
                    string bas = string.Format(tText, area);
                    string sec = string.Format(tText, area2);
                    testOthervaluesFree(bas, sec, locFP, locPos);
                }
                else
                {
                    testOtherValuesLine(string.Format(tText, area), locFP, locPos);
                }
            }
            else if (art == arten.Punkt)
            {
                testOtherValuesPoint(string.Format(tText, area), locFP, locPos);
            }
            else if (art == arten.Volumen)
            {
                testOthervaluesLayer(area, area2, locFP, locPos, isStationLine);
            }
            else if (art == arten.Free)
            {
                if (isMultipleLine)
                {
                    string bas = string.Format(tText, area);
                    string sec = string.Format(tText, area2);
                    testOthervaluesFree(bas, sec, locFP, locPos);
                }
            }
            var printFormat = exportD11._Instance.printFormat;
            // The result goes into the column at x 200 on the current row, which is the last
            // detail or info row already drawn.
            if (art == arten.Punkt)
            {
                page.AddAlignedMM(200, 1, rytabelle, 0.5, new RepString(locFP, string.Format(exportD11.d11Format, area) + " [" + pos.unit + "]"));
            }
            else
            {
                page.AddAlignedMM(200, 1, rytabelle, 0.5, new RepString(locFP, string.Format(exportD11.d11Format, totalVal) + " [" + pos.unit + "]"));
            }
            // The OZ-grouped layout leaves two rows per object; the list layout leaves one.
            if (isSortOZ)
            {
                rytabelle += locFP.rLineFeedMM * 2;
            }
            else
            {
                rytabelle += locFP.rLineFeedMM; // kein Abstand zwischen Objekten
            }

        }

        /// <summary>
        /// The position's OZ found among the lower, upper or average lists, or its geometry type,
        /// picks the area, and the lower check wins first. Example: upper 40 and lower 30 give 35
        /// for the average, and 0 when nothing matches.
        /// </summary>
        private static double GetLowerUpperAveragePositionArea(lvPosition pos, double upperArea, double lowerArea, volumeObjectLayer vol)
        {
            if (vol.LvPosListLower.Find(x => { return x.oz == pos.oz; }) != null || pos.myGeomType == geomType.BaseArea)
            {
                return lowerArea;
            }
            else if (vol.LvPosListUpper.Find(x => { return x.oz == pos.oz; }) != null || pos.myGeomType == geomType.TopArea)
            {
                return upperArea;
            }
            else if (vol.LvPosListAverageArea.Find(x => { return x.oz == pos.oz; }) != null || pos.myGeomType == geomType.AverageArea)
            {
                return (upperArea + lowerArea) / 2d;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Prints every object once, in list order, followed by all its item OZ lines. The page
        /// check reserves space for the current object's rows, so a break happens as soon as that
        /// object would not fit on the page.
        /// </summary>
        private void printObjSorted()
        {
            foreach (var mO in mList)
            {
                // Reserves the object's result rows plus two subheading rows; the return value is
                // not needed.
                bool res = NewPageNecessary(false, mO.GetPrintResultRowCount(), 2);
                _objectCounter += 1;
                // Title font and a subtraction of 0, so areaOrLine areas print gross here.
                printObjRow(mO, fp_Title, 0);
                int index = 0;
                for (int i = 0; i < mO.LvPosListDirect.Count; i++)
                {
                    // Asks for room for the positions still to come. With 3 positions it requests
                    // 3, then 2, then 1 rows.
                    NewPageNecessary(false, mO.LvPosListDirect.Count - index, 0);
                    index += 1;
                    page.AddMM(30, rytabelle, new RepString(fp, "OZ: " + mO.LvPosListDirect[i].oz + " " + RalleVia.pdfTools._Instance.CutShortText(mO.LvPosListDirect[i].ShortText, mO.LvPosListDirect[i].oz) + " [" + mO.LvPosListDirect[i].unit + "]"));
                    rytabelle += fp.rLineFeedMM;
                }
                rytabelle += fp_Title.rLineFeedMM * 2;
            }
        }

        /// <summary>
        /// Estimates a block's height and starts a new page when it would pass the bottom limit.
        /// Example with a body line feed of 2 mm and a margin of 4: at 250 mm with _lastRowY 270,
        /// five rows need 10, and 260 &lt; 266 keeps the page.
        /// </summary>
        private bool NewPageNecessary(bool hasHeader, int normalRows, int subHeaderRows)
        {
            double distanceValue = 0;

            if (hasHeader)
            {
                distanceValue = fp_Title.rLineFeedMM;
            }
            distanceValue += (normalRows * fp.rLineFeedMM) + (subHeaderRows * fp_Title2.rLineFeedMM);

            // A strict comparison: a block that ends exactly at the limit moves to a new page.
            if ((rytabelle + distanceValue) < (_lastRowY - _distanceFromEnd))
            {
                return false;
            }
            else
            {
                newPage();
                return true;
            }
        }

        private void newPage()
        {
            // The template is drawn onto the new page first, and only then is the cursor reset to
            // the first usable row.
            page = new Page(this);
            pageCounter += 1;
            RalleVia.pdfTools._Instance._A4Page.printTemplate(page, this.pageCounter, datum, "Ergebnisse des Aufmaßes", locComment);
            rytabelle = _firstRowY;
        }
    }
}
