/*
 * Models an area built from triangles and arc segments, minus subtraction areas held in SArea, and
 * writes it as DA11 or DA12 quantity lines. getTriangleArea evaluates one triangle through a
 * temporary Datenart11 with formula "83". getTotalArea adds those results to the arc segment
 * areas, and getTotalAreaWithSubstract then takes off the arcs of the subtraction areas. The
 * writer methods pass refPageNumber from call to call, so the page reference of the last written
 * line can be cited by sum lines, factor lines or a parent volume object. addSumData and
 * addExeldata push the net area into the sum and Excel export singletons, and the IF_ methods fill
 * triangles and the calculation link from interface objects.
 */
using System;
using System.Collections.Generic;

namespace callator
{
    public class triangleArea : mengenObj, solsaBex.isl_interface_DA11_triangleArea
    {
        /// <summary>
        /// getTriangleArea indexes this list directly; the list can be replaced through the
        /// TriangleList setter or cleared and refilled by IF_SetTriangleListVolume.
        /// </summary>
        private List<D11Triangle> triangleList = new List<D11Triangle>();
        /// <summary>
        /// Set only by writeFormula(bool, volumeObjectTriangle); after writing, it receives the
        /// last page reference as area1PageNum.
        /// </summary>
        volumeObjectTriangle myParentVolObject = null;
        /// <summary>
        /// Returned by getConnectedCurveLength, which writeResultSimple uses instead of the area
        /// when the position uses thickness.
        /// </summary>
        double curvelength = 0;
        /// <summary>
        /// Placed, followed by a space, before each triangle name in the triangle line
        /// descriptions.
        /// </summary>
        string praeFix;
        /// <summary>
        /// Starts empty; it goes in front of fullName in writeResultSimple's comment and in the
        /// Excel export name.
        /// </summary>
        private string targetPreFix = "";


        public triangleArea()
        {
            this.objektType = da11Typ.gm;
        }

        public double _Curvelength { get => curvelength; set => curvelength = value; }

        public List<D11Triangle> TriangleList
        {
            get
            {
                return triangleList;
            }
            set
            {
                this.triangleList = value;
            }
        }



        public string PraeFix
        {
            get
            {
                return praeFix;
            }
            set
            {
                this.praeFix = value;
            }
        }

        public override string createFormatedValueString()
        {
            // The format is built from printFormat; with printFormat "0.000" and a net area of
            // 12.3456 the text is "[12.346  m2]", with two spaces before the unit.
            return "[" + string.Format("{0:" + exportD11._Instance.printFormat + "}", getTotalAreaWithSubstract()) + "  m2]";
        }

        public double getTotalArea()
        {
            // Gross area: the sum of all triangle areas plus each arc segment of ArcList, with the
            // whole list, the index and isClockwise passed to getSegmentArea. Example: triangles
            // 3.0 and 4.5 and one segment 0.25 at display precision 2 give 7.75.
            double bruttoSum = 0;
            for (int i = 0; i < this.TriangleList.Count; i++)
            {
                bruttoSum += getTriangleArea(i);
            }
            for (int i = 0; i < this.ArcList.Count; i++)
            {
                bruttoSum += exportD11._Instance.getSegmentArea(this.ArcList, i, LvPosListDirect, this.isClockwise);
            }
            return Math.Round(bruttoSum, exportD11._Instance.intDisplayPrecision);
        }

        /// <summary>
        /// berechnet die angeschlossene Gesamtfläche incl. aller Subtract-flächen
        /// </summary>
        /// <returns></returns>
        public double getTotalAreaWithSubstract()
        {
            double bruttoSum;
            // The out value is discarded; callers only get the rounded net area.
            return getTotalAreaWithSubstract(out bruttoSum);
        }

        /// <summary>
        /// berechnet die angeschlossene Gesamtfläche incl. aller Subtract-flächen
        /// gibt auch die Brutto-Fläche mit zurück
        /// </summary>
        /// <param name="bruttoSum"></param>
        /// <returns></returns>
        public double getTotalAreaWithSubstract(out double bruttoSum)
        {
            // bruttoSum starts as the rounded gross total and is reduced in place, so on return
            // the out value holds the unrounded net area, not the gross one.
            bruttoSum = getTotalArea();
            // SArea is checked for null here, while addSumData and addExeldata iterate it without
            // that check.
            if (this.SArea != null)
            {
                foreach (subtractArea cArea in this.SArea)
                {
                    // Subtraction areas with an empty cCurve are skipped even when their ArcList
                    // has entries; only arc segments are taken off here, not sa.area.
                    if (cArea.cCurve.GetCount() > 0)
                    {
                        for (int i = 0; i < cArea.ArcList.Count; i++)
                        {
                            bruttoSum = bruttoSum - exportD11._Instance.getSegmentArea(cArea.ArcList, i, LvPosListDirect, cArea.isClockWise);
                        }
                    }
                }
            }
            return Math.Round(bruttoSum, exportD11._Instance.intDisplayPrecision);
        }

        public override double getConnectedCurveLength()
        {
            return curvelength;
        }

        /// <summary>
        /// berechnet die Fäch eines bestimmten Dreiecks
        /// </summary>
        /// <param name="triangleIndex">Position in der TriangleList</param>
        /// <returns>Fläche des Dreiecks</returns>
        public double getTriangleArea(int triangleIndex)
        {
            double retVal = 0;
            double resultB = 0;
            bool zb = false;
            // A fresh record per call keeps the triangle's formula state apart from the objects
            // that write lines.
            Datenart11 tmpD11 = new Datenart11();
            // The position is copied only when at least one direct position exists; otherwise the
            // record keeps its default.
            if (this.LvPosListDirect.Count > 0)
            {
                tmpD11.position = this.LvPosListDirect[0];
            }
            tmpD11.formula = "83";
            // triangleIndex must be inside TriangleList, because the List indexer throws for any
            // other value.
            tmpD11.valueList.Add(this.TriangleList[triangleIndex]._len1);
            tmpD11.valueList.Add(this.TriangleList[triangleIndex]._len2);
            tmpD11.valueList.Add(this.TriangleList[triangleIndex]._len3);
            // The three side lengths are rounded to three decimals before evaluation, so the area
            // matches the rounded values printed in the lines.
            tmpD11.roundValuelist(3);
            // The success flag and the other out values are ignored; only the first result is
            // returned.
            bool locgetRes = tmpD11.GetResult(out retVal, out resultB, out zb);
            return retVal;
        }

        public override int getTotalPrintRows()
        {
            //OZ-Flag + summenzeilen + trianglezeilen + arcs + gesamt + subtractions + subtractionsarcs
            //einfacher die Fuktionen nutzen
            return this.TriangleList.Count + this.ArcList.Count + getResultPrintRows();
        }

        public override int getSumPrintRows(lvPosition pos)
        {
            // One base row, plus one when the unit is m3 or kg in any case, so "M3" gives 2 and
            // "m2" gives 1.
            int ret = 1;
            if (pos.unit.ToLower() == "m3")
                ret++;
            if (pos.unit.ToLower() == "kg")
                ret++;
            return ret;
        }

        public override int getListPrintRows()
        {
            return TriangleList.Count;
        }

        public override double calcPosResult(lvPosition pos, double baseVal)
        {
            // Units are compared in lower case; m2 returns baseVal, m3 multiplies by thickness, kg
            // also by specificWeight, and any other unit returns 0. Example: baseVal 10, thickness
            // 0.2 and weight 2.4 give 2.0 for m3 and 4.8 for kg.
            double ret = 0;
            if (pos.unit.ToLower() == "m2")
            {
                ret = baseVal;
            }
            else if (pos.unit.ToLower() == "m3")
            {
                ret = baseVal * pos.thickness;
            }
            else if (pos.unit.ToLower() == "kg")
            {
                ret = baseVal * pos.thickness * pos.specificWeight;
            }
            return ret;
        }

        public override void addSumData()
        {
            // Totals use the area less the cut-outs, like the spreadsheet rows.
            double bruttoSum = 0;
            bruttoSum = getTotalArea();
            foreach (subtractArea sa in this.SArea)
            {
                // Here the stored sa.area values are subtracted, whereas getTotalAreaWithSubstract
                // subtracts the arc segment areas.
                bruttoSum -= sa.area;
            }

            foreach (lvPosition actPos in this.lvPosListDirect)
            {
                // Each position receives its own value converted to its unit, keyed by its oz.
                exportD11Sum._Instance.addObjectToPos(actPos.oz, calcPosResult(actPos, bruttoSum));
            }
        }
        /// <summary>
        /// Addierte Werte für Excelexport
        /// </summary>
        public override void addExeldata()
        {
            double bruttoSum = 0;
            bruttoSum = getTotalArea();
            foreach (subtractArea sa in this.SArea)
            {
                bruttoSum -=  sa.area;
            }
            foreach (lvPosition actPos in this.lvPosListDirect)
            {
                // One entry per position; area holds the net area in square metres, with width,
                // thickness and weight stored next to it rather than applied.
                exelExport actExport = new exelExport();

                actExport.OZ = actPos.oz;
                actExport.shortText = actPos.ShortText;
                actExport.unit = actPos.unit;
                actExport.area = bruttoSum;
                actExport.name = targetPreFix + fullName;
                actExport.width = actPos.witdh;
                actExport.thickness = actPos.thickness;
                actExport.weight = actPos.specificWeight;
                exportD11._Instance._ExelSortList.Add(actExport);

            }
        }

        /// <summary>
        /// physikalische Summe
        /// </summary>
        /// <param name="actPos"></param>
        public override bool writeResultSimple(lvPosition actPos)
        {
            writeAdditionalComments(actPos);
            writeComment(actPos, targetPreFix + this.fullName);
            string locStr;
            // With thickness the connected curve length is passed to getDA11Formula91; otherwise
            // the gross area, without subtractions, is passed.
            if (actPos.useThickness == true)
            {
                locStr = actPos.getDA11Formula91(getConnectedCurveLength(), true, true); 
            }
            else
            {
                locStr = actPos.getDA11Formula91(getTotalArea(), true, true); 
            }
            writeFormula91(actPos, locStr, Datenart11.Kennzeichen.leer);
            return true;
        }

        /// <summary>
        /// Formeleingaben je OZ
        /// </summary>
        /// <returns></returns>
        public override bool writeResult()
        {
            Datenart11 tmpD11 = null;
            string refPageNum = "";
            string lastRefPageNum = "";
            // The gross total is computed once and reused as the value for the first counted
            // position and as posSumValue for every counted one.
            double bruttoSum = getTotalArea();
            int areaCount = 0;
            string addPreFix = "";

            foreach (lvPosition actPos in this.lvPosListDirect)
            {
                // Only the exact lower-case unit "m2" matches here; such positions get a
                // lateral-surface sum and are not counted in areaCount.
                if (actPos.unit == "m2" && actPos.useThickness == true)
                {
                    writeComment(actPos, $"{Tools.TOTAL_VALUE_OF}:");
                    writeLateralSurfaceAsSum(actPos);
                    continue;
                }

                // "Total" has no trailing space, so it joins fullName directly; later positions
                // always name the oz of LvPosListDirect[0], not the current position.
                if (areaCount == 0)
                    addPreFix = "Total";
                else
                    addPreFix = $"OZ {LvPosListDirect[0].oz} ";

                writeComment(actPos, addPreFix + this.fullName);
                writeAdditionalComments(actPos);
                
                bool ioIsConnected = exportTools._Instance.getIsfactors(actPos, out string ioStr, isArea: true, isSideArea: false);
                // Open QTs are closed before the sum line only when factors are connected to this
                // position.
                if (ioIsConnected == true)
                {
                    closePreviousQTs(actPos);
                }
                tmpD11 = new Datenart11(cLink);
                tmpD11.position = actPos;
                tmpD11.objectName = this.fullName;
                tmpD11.flag = Datenart11.Kennzeichen.leer;
                tmpD11.description = Tools.TOTAL_VALUE_OF;
                tmpD11.formula = "S";
                // The first counted position writes the gross sum rounded to three places with a
                // "-" suffix, so 12.34567 becomes "12.346-"; later ones cite the previous line's
                // page reference.
                if (areaCount > 0)
                {
                    tmpD11.strValue = lastRefPageNum + "-";
                    tmpD11.isPageNumberRef = true;
                }
                else
                {
                    tmpD11.strValue = Math.Round(bruttoSum, 3) + "-";
                }
                // Flag priority: H when factors are connected, otherwise E in aktSeitenZaehler
                // mode, otherwise it stays leer.
                if (ioIsConnected)
                {
                    tmpD11.flag = Datenart11.Kennzeichen.H;
                }
                else if (exportD11._Instance.REB_Mode == exportREB_Mode.aktSeitenZaehler)
                {   // auf akt. Seite zählen
                    tmpD11.flag = Datenart11.Kennzeichen.E;
                }

                bool writeOk = tmpD11.createDA11Line(false, out refPageNum, increaseNumber: true);

                // Recorded before the subtraction lines; if subtractions follow, the reference is
                // replaced, so the next position cites the last subtraction line.
                lastRefPageNum = refPageNum;
                actPos.posSumValue = bruttoSum;
                if (this.isArea == true)
                {
                    // Subtraction arcs are written only once, after the first counted position,
                    // and only when isArea is set and SArea is not empty.
                    if (areaCount == 0)
                    {
                        if (SArea.Count > 0)
                        {
                            substractArea(ref refPageNum, actPos, Datenart11.Kennzeichen.Z);
                            lastRefPageNum = refPageNum;
                        }
                    }
                }

                if (ioIsConnected == true)
                {
                    exportTools._Instance.writePosFactors(fullName, actPos, ref ioStr, lastRefPageNum, isZsum: true, isArea: true, cLink);
                }
                areaCount++;
            }
            return true;
        }

        public override bool writeFormula()
        {
            // myParentVolObject is not reset here, so a parent set by an earlier call still
            // receives the page reference.
            return writeFormula(true);
        }

        public bool writeFormula(bool calcFactors, volumeObjectTriangle parent)
        {
            myParentVolObject = parent;
            return writeFormula(calcFactors);
        }

        public bool writeFormula(bool calcFactors)
        {
            string ioStr = "";
            bool IOConnection = false;
            bool hasCurvePosition = false;
            string refPageNumber = "";
            Datenart11 lastObj = null;

            // Without any position an error is logged and nothing is written.
            if (hasAnyPosition() == false)
            {
                exportD11._Instance.addError(Tools.NOPOS, ObjectName);
                return false;
            }

            if (this.ArcList.Count > 0)
            {
                hasCurvePosition = true;
            }
            getEllingArea();

            // The main position returned here carries every comment and line; other positions are
            // handled by writeFollowingAreaPos at the end.
            lvPosition mainPos = organizePositions();

            bool volumeInKg = false;
            string locDescript = "";
            // An m2 position with thickness switches to lateral-surface mode: the area is written
            // by length instead of by triangles, and the own arcs are skipped because
            // hasCurvePosition is reset.
            if (mainPos.unit == "m2" && mainPos.useThickness == true)
            {
                volumeInKg = true;
                locDescript = $"{Tools.LATER_SURFACE_OF} {exportTools._Instance.getMaxStringLength(fullName, 112)}";
            }
            else
            {
                locDescript = $"{Tools.EXPORT_COMMENT_TEXT}:" + exportTools._Instance.getMaxStringLength(fullName, 112);
            }

            writeComment(mainPos, locDescript);
            writeAdditionalComments(mainPos);

            if (volumeInKg == true)
            {
                writeComment(mainPos, $"{Tools.TOTAL_VALUE_OF}:");
                WriteAreaByLength(mainPos, ref refPageNumber);
                hasCurvePosition = false;
            }
            else
            {
                // IOConnection is set only in the triangle branch, so in lateral-surface mode it
                // stays false: the VOB check can run and the factor block is skipped.
                IOConnection = exportTools._Instance.getIsfactors(mainPos, out ioStr, isArea: true, isSideArea: false);
                closePreviousQTs(mainPos);
                //for jede dreieck
                for (int i = 0; i < triangleList.Count; i++)
                {
                    lastObj = new Datenart11(cLink);
                    lastObj.position = mainPos;
                    lastObj.objectName = fullName;
                    lastObj.description = praeFix + " " + triangleList[i]._triangleName;
                    lastObj.formula = "83";
                    lastObj.valueList.Add(triangleList[i]._len1);
                    lastObj.valueList.Add(triangleList[i]._len2);
                    lastObj.valueList.Add(triangleList[i]._len3);
                    // Flag Z goes on the last line written: on the last triangle only when there
                    // are no own arcs and no subtraction arcs; otherwise a later arc line gets it.
                    if (i == triangleList.Count - 1)
                    {
                        if (hasCurvePosition == false)
                        {
                            if (hasAnyCurve() == false)
                            {
                                lastObj.flag = Datenart11.Kennzeichen.Z;
                            }
                            else
                            {
                                lastObj.flag = Datenart11.Kennzeichen.leer;
                            }
                        }
                        else
                        {
                            lastObj.flag = Datenart11.Kennzeichen.leer;
                        }
                    }
                    else
                    {
                        lastObj.flag = Datenart11.Kennzeichen.leer;
                    }
                    // refPageNumber is overwritten on each line and ends as the reference of the
                    // last triangle.
                    bool ok = lastObj.createDA11Line(false, out refPageNumber, increaseNumber: true);
                }
            }

            if (hasCurvePosition == true)
            {
                Datenart11.Kennzeichen lastFlag = Datenart11.Kennzeichen.leer;
                // The last own arc gets Z only when no subtraction arc follows; otherwise the
                // subtraction lines carry Z.
                if (hasAnyCurve() == false)
                {
                    lastFlag = Datenart11.Kennzeichen.Z;
                }
                else
                {
                    lastFlag = Datenart11.Kennzeichen.leer;
                }
                calcCurveSegementsTri(ref refPageNumber, mainPos, lastFlag, this.ArcList, true);
            }
            if (this.SArea.Count > 0)
            {
                // Subtraction lines are written only when at least one subtraction area has arcs.
                if (hasAnyCurve() == true)
                {
                    substractArea(ref refPageNumber, mainPos, Datenart11.Kennzeichen.Z);
                }
            }

            if (isVOB == true && IOConnection == false)
            {
                // The gross area decides this case. Example: 0.3 writes "0.300" with factor -1, a
                // "..." comment, then "0.500".
                if (getTotalArea() < 0.5)
                {
                    writeComment(mainPos, Tools.GETGREATER_SMALLER);
                    lastObj = new Datenart11(cLink);
                    lastObj.position = mainPos;
                    lastObj.objectName = fullName;
                    lastObj.formula = "S";
                    lastObj.flag = Datenart11.Kennzeichen.leer;
                    lastObj.factor = -1;
                    lastObj.strValue = string.Format("{0:0.000}", getTotalArea());
                    lastObj.createDA11Line(true, out refPageNumber, true);
                    writeComment(mainPos, "...");
                    lastObj = new Datenart11(cLink);
                    lastObj.position = mainPos;
                    lastObj.objectName = fullName;
                    lastObj.formula = "S";
                    lastObj.flag = Datenart11.Kennzeichen.leer;
                    lastObj.strValue = string.Format("{0:0.000}", 0.5);
                    lastObj.createDA11Line(true, out refPageNumber, true);
                }
            }

            // Storno areas and position factors are written only when both factors are requested
            // and connected.
            if (calcFactors == true && IOConnection == true)
            {
                stornoAreas(ref refPageNumber, mainPos);
                exportTools._Instance.writePosFactors(fullName, mainPos, ref ioStr, refPageNumber, isZsum: true, isArea: true, cLink);
            }

            if (this.myParentVolObject != null)
            {
                // The parent volume object receives the reference of the last line written, so it
                // can cite this area.
                this.myParentVolObject.area1PageNum = refPageNumber;
            }
            // Every further direct position gets a line that refers back to the main position's
            // oz.
            if (this.LvPosListDirect.Count > 1)
            {
                writeFollowingAreaPos(ref refPageNumber, Tools.POS_REFERENCE, mainPos.oz);
            }
            return true;
        }



        /// <summary>
        /// gibt es irgendetwas von abzuziehen?
        /// </summary>
        /// <returns></returns>
        private bool hasAnyCurve()
        {
            // Returns false when SArea is empty or none of its areas has arcs.
            foreach (subtractArea actArea in SArea)
            {
                if (actArea.ArcList.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public override void substractArea(ref string lastRefPageNumber, lvPosition mainPos, Datenart11.Kennzeichen locFlag)
        {
            // Each subtraction area with a non-empty cCurve gets its arcs written as inner
            // borders, and its last arc gets locFlag, so Z can appear once per area.
            for (int i = 0; i < SArea.Count; i++)
            {
                if (SArea[i].cCurve.GetCount() > 0)
                {
                    calcCurveSegementsTri(ref lastRefPageNumber, mainPos, locFlag, SArea[i].ArcList, false);
                }
            }
        }

        /// <summary>
        /// Startwert ist true= positiv, false=negativ
        /// </summary>
        /// <param name="lastRefPageNumber"></param>
        /// <param name="mainPos"></param>
        /// <param name="lastFlag"></param>
        /// <param name="locArcList"></param>
        /// <param name="isOuterBorder"></param>
        public void calcCurveSegementsTri(ref string lastRefPageNumber, lvPosition mainPos, Datenart11.Kennzeichen lastFlag, List<D11Arc> locArcList, bool isOuterBorder)
        {
            // A header line comes first; then each arc gets a radius comment with three decimals
            // and a line with formula "E" holding chord and rise values. Each line is named by
            // ArcStichPraeFix and its one-based index.
            writeComment(mainPos, Tools.BOW_LIST);
            Datenart11 locD11 = null;
            for (int i = 0; i < locArcList.Count; i++)
            {
                writeComment(mainPos, Tools.BOW_RADIUS + fennoNor.garvotorFormat.format(locArcList[i]._Radius, 3));
                locD11 = new Datenart11(cLink);
                locD11.position = mainPos;
                locD11.objectName = fullName;
                locD11.formula = "E";
                locD11.valueList.Add(locArcList[i]._Sehne);
                locD11.description = ArcStichPraeFix + (i + 1).ToString();
                locD11.valueList.Add(locArcList[i]._Stich);
                locD11.flag = Datenart11.Kennzeichen.leer;
                // On the outer border a "+" arc gets factor -1 and any other operator keeps the
                // record's default. On an inner border "+" gives 1 and anything else -1.
                if (isOuterBorder == true)
                {
                    if (locArcList[i]._operator == "+")
                    {
                        locD11.factor = -1;
                    }
                }
                else
                {
                    if (locArcList[i]._operator == "+")
                    {
                        locD11.factor = 1;
                    }
                    else
                    {
                        locD11.factor = -1;
                    }
                }

                // Only the last arc takes the caller's flag; lastRefPageNumber ends with that
                // arc's reference.
                if (i == locArcList.Count - 1)
                {
                    locD11.flag = lastFlag;
                }
                bool ok = locD11.createDA11Line(false, out lastRefPageNumber, increaseNumber: true);
            }
        }

        public override bool writeFormula12(System.IO.StreamWriter sw)
        {
            string ioStr = "";
            bool IOConnection = false;
            bool hasCurvePosition = false;
            bool formPrinted = false;
            double result;
            double fixResult = 0;
            string allVal = "";
            string fullVal = "";

            string refPageNumber = "";
            string commentPageNumber = "";


            if (hasAnyPosition() == false)
            {
                exportD11._Instance.addError(Tools.NOPOS, ObjectName);
                return false;
            }

            if (this.ArcList.Count > 0)
            {
                hasCurvePosition = true;
            }
            getEllingArea();

            // The DA12 variant always uses the first direct position as the main one, without
            // organizePositions, and cuts the name to 32 characters in the comment line.
            lvPosition mainPos = LvPosListDirect[0];

            bool cb = new Datenart12()
            {
                position = mainPos,
                objectName = this.fullName,
                flag = "",
                commentText = $"{Tools.EXPORT_COMMENT_TEXT}:" + exportTools._Instance.getMaxStringLength(this.fullName, 32)
            }.createDA12Line(sw, out commentPageNumber);

            IOConnection = exportTools._Instance.getIsfactors(mainPos, out ioStr, isArea: true, isSideArea: false);
            //for jede dreieck
            Datenart12 tmpD12 = new Datenart12();
            tmpD12.position = mainPos;
            tmpD12.objectName = this.fullName;
            tmpD12.formula = "F";
            for (int i = 0; i < triangleList.Count; i++)
            {
                Datenart12 lastObj = new Datenart12()
                {
                    position = mainPos,
                    objectName = this.fullName
                };
                lastObj.description = praeFix + " " + triangleList[i]._triangleName;
                lastObj.formula = "R1";
                lastObj.valueList.Add(triangleList[i]._len1);
                lastObj.valueList.Add(triangleList[i]._len2);
                lastObj.valueList.Add(triangleList[i]._len3);

                // Every triangle is written as an "R1" line with flag "h"; the first one's
                // reference is kept in allVal, and each result is added into tmpD12.fixResult.
                lastObj.flag = "h";

                bool ok = lastObj.createDA12Line(sw, out refPageNumber);
                if (i == 0)
                {
                    allVal = refPageNumber;
                }
                bool locResult = lastObj.getResult(out result, out fixResult, out formPrinted);
                tmpD12.fixResult += result;
            }
            // The "F" line cites the first and last triangle references, each padded to 12
            // characters: "1" and "3" give eleven spaces, "1", eleven spaces, "3". With no
            // triangles both references are empty, giving 24 spaces.
            tmpD12.strValue = allVal.PadLeft(12, ' ') + refPageNumber.PadLeft(12, ' ');
            tmpD12.createDA12Line(sw, out refPageNumber);
            fullVal = "";
            if (hasCurvePosition == true)
            {
                // fullVal is reset before the arcs so that calcCurveSegementsD12 starts from an
                // empty value.
                calcCurveSegementsD12(sw, ref fullVal, ref refPageNumber, mainPos, IOConnection, true);
            }


            if (IOConnection == true)
            {
                exportTools._Instance.writePosFactors(fullName, mainPos, ref ioStr, refPageNumber, isZsum: false, isArea: true, cLink);
            }
            if (this.LvPosListDirect.Count > 1)
            {
                // Each further position gets a comment line pointing to the main oz, with the name
                // cut to 18 characters, then either its factors or an "S" line citing the last
                // reference.
                for (int i = 1; i < this.LvPosListDirect.Count; i++)
                {
                    bool ok = new Datenart12()
                    {
                        position = LvPosListDirect[i],
                        objectName = fullName,
                        formula = "",
                        flag = "",
                        commentText = Tools.SEE_LV_POS_NUM + exportTools._Instance.getMaxStringLength(fullName, 18) + Tools.POS_REFERENCE + mainPos.oz
                    }.createDA12Line(sw, out commentPageNumber);
                    writeAdditionalComments(LvPosListDirect[i]);
                    if (exportTools._Instance.getIsfactors(LvPosListDirect[i], out ioStr, isArea: true, isSideArea: false) == true)
                    {
                        exportTools._Instance.writePosFactors(fullName, LvPosListDirect[i], ref ioStr, refPageNumber, isZsum: false, isArea: true, cLink);
                    }
                    else
                    {
                        ok = new Datenart12()
                        {
                            position = LvPosListDirect[i],
                            objectName = fullName,
                            formula = "S",
                            flag = "",
                            strValue = refPageNumber
                        }.createDA12Line(sw, out commentPageNumber);
                    }
                }
            }
            return true;
        }

        public  void IF_SetTriangleListVolume(List<solsaBex.isl_interface_DA11_triangle> trilist)
        {
            // The list is cleared first, and each element is cast to D11Triangle; an element of
            // another type throws, and the list then keeps the elements added before it.
            triangleList.Clear();
            foreach (solsaBex.isl_interface_DA11_triangle actTri in trilist)
            {
                triangleList.Add((D11Triangle)actTri);
            }
        }

        public  void IF_SetClsCalculationLink(solsaBex.garvotor_interface_DA11_clsCalculationLink link)
        {
            // The explicit cast throws for any other link type; this link is passed to every
            // Datenart11 built in the writer methods.
            cLink = (clsCalculationLink)link;
        }
    }
}
