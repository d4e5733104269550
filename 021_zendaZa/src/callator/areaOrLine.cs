/*
 * Measures a drawn object either as a closed area or as an open line and exports the quantity for
 * its positions. An area is the polygon area from getEllingArea plus one segment area per arc,
 * minus the deduction areas in SArea. A length is the sum of the arc and line pieces in cCurve.
 * calcPosResult converts that base value into each position's unit through width, thickness and
 * specific weight. The value is written as Datenart11 lines, added to the exportD11Sum totals and
 * appended as Excel rows. All of this reads its settings from the shared exportD11._Instance and
 * passes cLink into every line it creates.
 */
using DevExpress.XtraEditors.Filtering.Templates;
using callator;

using System;
using System.Collections.Generic;
using System.Linq;
using static callator.exportD11;
namespace callator
{
    /// <summary>
    /// The first direct position acts as master position for header lines; any further positions
    /// are written as follow-up positions referring to it.
    /// </summary>
    public class areaOrLine : mengenObj
    {
        /// <summary>
        /// Chain of arcs and lines; it drives the length, the list row count and the point-by-point
        /// line export in writeFormula.
        /// </summary>
        public GeometrieManager.GeoConnectedCurve cCurve = new GeometrieManager.GeoConnectedCurve();
        public areaOrLine()
        {
            objektType = da11Typ.gm;
        }
        /// <summary>
        /// Picks one of three values. An area shows its area after deductions. A line whose first
        /// position is in m² shows getConnCurveArea. Any other line shows its length. The number
        /// format comes from exportD11._Instance.printFormat, and a trailing space is appended.
        /// </summary>
        public override string createFormatedValueString()
        {
            if (isArea)
            {
                return string.Format("fl≈{0:" + exportD11._Instance.printFormat + "} m²", getTotalAreaWithSubstract()) + " ";
            }
            else
            {
                if (lvPosListDirect.Count > 0)
                {
                    if (lvPosListDirect[0].unit == "m²")
                    {
                        return string.Format("fl≈{0:" + exportD11._Instance.printFormat + "} m²", getConnCurveArea()) + " ";
                    }
                }
            }
            return String.Format("fl≈{0:" + exportD11._Instance.printFormat + "} m²", getConnectedCurveLength()) + " ";
        }
        /// <summary>
        /// For an area, the segment area of every arc in ArcList is added to the polygon area, with
        /// isClockwise passed on to getSegmentArea. Lines use getConnCurveArea instead. The sum is
        /// rounded to intDisplayPrecision, so 12.3456 at precision 2 becomes 12.35.
        /// </summary>
        public double getTotalArea()
        {
            double tA = 0;
            if (isArea)
            {
                tA = getEllingArea();
                for (int i = 0; i < ArcList.Count; i++)
                {
                    tA += exportD11._Instance.getSegmentArea(ArcList, i, lvPosListDirect, isClockwise);
                }
            }
            else
            {
                tA = getConnCurveArea();
            }
            tA = Math.Round(tA, exportD11._Instance.intDisplayPrecision);
            return tA;
        }
        /// <summary>
        /// Deductions are taken from the already rounded total and the difference is rounded again:
        /// 12.35 − 2.1 gives 10.25.
        /// </summary>
        public double getTotalAreaWithSubstract()
        {
            double tA = getTotalArea();
            foreach (subtractArea actSub in SArea)
            {
                tA -= actSub.area;
            }
            tA = Math.Round(tA, exportD11._Instance.intDisplayPrecision);
            return tA;
        }
        /// <summary>
        /// Arcs contribute their arc length, not their chord, and lines contribute GetLength. Curve
        /// types that are neither are skipped. The total is rounded to intDisplayPrecision.
        /// </summary>
        public override double getConnectedCurveLength()
        {
            double length = 0;
            foreach (GeometrieManager.GeoCurve geoCusr in cCurve.CurveList)
            {
                if (geoCusr is GeometrieManager.GeoArc)
                {
                    GeometrieManager.GeoArc actarc = (GeometrieManager.GeoArc)geoCusr;
                    length += actarc.GetArcLength();
                }
                else if (geoCusr is GeometrieManager.GeoLine)
                {
                    length += geoCusr.GetLength();
                }
            }
            length = Math.Round(length, exportD11._Instance.intDisplayPrecision);
            return length;
        }
        /// <summary>
        /// One row per curve piece, one per arc, plus the result rows.
        /// </summary>
        public override int getTotalPrintRows()
        {
            int res = 0;
            res += cCurve.CurveList.Count;
            res += ArcList.Count;
            res += getResultPrintRows();
            return res;
        }
        /// <summary>
        /// Starts at one row. A line with positive width whose unit is not m adds one row for the
        /// width step, and m³ and t each add one more. A line of width 0.5 in t gives 1 + 1 + 1 =
        /// 3.
        /// </summary>
        public override int getSumPrintRows(lvPosition pos)
        {
            int res = 1;
            if (!isArea)
            {
                if (pos.witdh > 0)
                {
                    if (pos.unit.ToLower() != "m")
                    {
                        res++;
                    }
                }
            }
            if (pos.unit.ToLower() == "m³")
            {
                res++;
            }
            if (pos.unit.ToLower() == "t")
            {
                res++;
            }
            return res;
        }
        public override int getListPrintRows()
        {
            return cCurve.CurveList.Count;
        }
        /// <summary>
        /// Units are compared case-insensitively, and an unknown unit returns 0. Areas use m², m³ =
        /// ×thickness and t = ×thickness×weight. Lines use m, m² = ×width, m³ = ×width×thickness
        /// and t = ×width×thickness×weight. A line of 10 m, width 2, thickness 0.3 and weight 2.4
        /// in t gives 14.4.
        /// </summary>
        public override double calcPosResult(lvPosition pos, double baseVal)
        {
            double res = 0;

            if (isArea)
            {
                if (pos.unit.ToLower() == "m²")
                {
                    res = baseVal;
                }
                else if (pos.unit.ToLower() == "m³")
                {
                    res = baseVal * pos.thickness;
                }
                else if (pos.unit.ToLower() == "t")
                {
                    res = baseVal * pos.thickness * pos.specificWeight;
                }
            }
            else
            {
                if (pos.unit.ToLower() == "m")
                {
                    res = baseVal;
                }
                else if (pos.unit.ToLower() == "m²")
                {
                    res = baseVal * pos.witdh;
                }
                else if (pos.unit.ToLower() == "m³")
                {
                    res = baseVal * pos.witdh * pos.thickness;
                }
                else if (pos.unit.ToLower() == "t")
                {
                    res = baseVal * pos.witdh * pos.thickness * pos.specificWeight;
                }

            }
            return res;
        }
        /// <summary>
        /// Totals use the area after deductions, as shown in createFormatedValueString.
        /// </summary>
        public override void addSumData()
        {
            double val = 0;
            if (isArea)
            {
                val = getTotalAreaWithSubstract();
            }
            else
            {
                val = getConnectedCurveLength();
            }

            // Each direct position receives its own converted value under its oz, so two positions
            // on one object add to two totals.
            foreach (lvPosition actPosition in lvPosListDirect)
            {
                exportD11Sum._Instance.addObjectToPos(actPosition.oz, calcPosResult(actPosition, val));
            }
        }
        /// <summary>
        /// Adds one exelExport row per direct position to the shared _ExelSortList. Area rows take
        /// getTotalArea minus the deductions without rounding again afterwards. Line rows set area
        /// to 0, isLine to true and carry the length.
        /// </summary>
        public override void addExeldata()
        {
            if (isArea)
            {
                double ta = getTotalArea();
                foreach (subtractArea actSub in SArea)
                {
                    ta -= actSub.area;
                }
                foreach (lvPosition actPos in lvPosListDirect)
                {
                    exelExport actEE = new exelExport();
                    actEE.OZ = actPos.oz;
                    actEE.shortText = actPos.ShortText;
                    actEE.unit = actPos.unit;
                    actEE.area = ta;
                    actEE.name = "Fläche aus " + fullName;
                    actEE.width = actPos.witdh;
                    actEE.thickness = actPos.thickness;
                    actEE.weight = actPos.specificWeight;

                    if (!isArea)
                    {
                        actEE.isLine = true;
                        actEE.length = getConnectedCurveLength();
                    }
                    exportD11._Instance._ExelSortList.Add(actEE);
                }
            }
            else
            {
                double length = getConnectedCurveLength();
                foreach (lvPosition actPos in lvPosListDirect)
                {
                    exelExport actEE = new exelExport();
                    actEE.OZ = actPos.oz;
                    actEE.shortText = actPos.ShortText;
                    actEE.unit = actPos.unit;
                    actEE.area = 0;
                    actEE.isLine = true;
                    actEE.length = length;
                    actEE.name = "Länge aus " + fullName;
                    actEE.width = actPos.witdh;
                    actEE.thickness = actPos.thickness;
                    actEE.weight = actPos.specificWeight;
                    exportD11._Instance._ExelSortList.Add(actEE);
                }
            }
        }
        /// <summary>
        /// Comments are written first, then one formula-91 line built by getDA11Formula91. For an
        /// area position with useThickness, the connected curve length is used instead of the area.
        /// </summary>
        public override bool writeResultSimple(lvPosition actPos)
        {
            writeAdditionalComments(actPos);
            double actVal = 0;
            if (isArea)
            {
                this.writeComment(actPos, "Fläche aus " + fullName);
                if (actPos.useThickness)
                {
                    actVal = getConnectedCurveLength();
                }
                else
                {
                    actVal = getTotalAreaWithSubstract();
                }
            }
            else
            {
                writeComment(actPos, "Länge aus " + fullName);
                actVal = getConnectedCurveLength();
            }
            string formula09 = actPos.getDA11Formula91(actVal, isArea, true);
            string testValue = writeFormula91(actPos, formula09, Datenart11.Kennzeichen.leer);
            return true;
        }
        /// <summary>
        /// Writes one note line with the value per direct position. The first position gets a
        /// "determined from" comment; later ones name the first position's oz. The ID of the first
        /// position's line, extended by substractArea when deductions exist, is kept in
        /// areaLengthIDstr and referenced by the factor lines of every position.
        /// </summary>
        public override bool writeResult()
        {
            Datenart11 newD11 = null;
            string comment = "";
            
            string finalIDval = "";
            
            string tmpStr = "";

            bool isfactors = false;
            string factorsIDs;

            string areaLengthIDstr = "";
            double actValue = 0;
            if (isArea)
            {
                actValue = getTotalArea();
               
            }
            else
            {
                actValue = getConnectedCurveLength();
            }
            int tmpCounter = 0;
            foreach (lvPosition actPos in lvPosListDirect)
            {
                newD11 = new Datenart11(cLink);
                if (tmpCounter == 0)
                {
                    if (isArea)
                    {
                        comment = " Fläche bestimmt aus : ";
                    }
                    else
                    {
                        comment = " Länge bestimmt aus : ";
                    }
                }
                else
                {
                    comment = " zugehörig zu Position " + lvPosListDirect[0].oz;
                    if (isArea)
                    {
                        comment += " folgende Fläche : ";
                    }
                    else
                    {
                        comment += " folgende Länge : ";
                    }
                }
                tmpStr = comment + fullName;
                writeComment(actPos, tmpStr);
                writeAdditionalComments(actPos);

                // Factors returned here decide both whether earlier open lines are closed and
                // whether flag H is used.
                isfactors = exportTools._Instance.getIsfactors(actPos, out factorsIDs, isArea, false);
                if (isfactors)
                {
                    closePreviousQTs(actPos);
                }
                // An m² position with useThickness is written as a sum of single surfaces.
                // tmpCounter only advances in the else branch, so such a position does not count
                // as the first one.
                if (actPos.unit == "m²" && actPos.useThickness)
                {
                    writeComment(actPos, "Mantelfläche als Summe der Einzelflächen");
                    writeLateralSurfaceAsSum(actPos);
                }
                else
                {
                    // Only follow-up area positions subtract the deductions from posSumValue. For
                    // the first position, the deductions are written as separate lines through
                    // substractArea below.
                    actPos.posSumValue = actValue;
                    if (isArea && tmpCounter > 0)
                    {
                        foreach (subtractArea actSub in SArea)
                        {
                            actPos.posSumValue = actPos.posSumValue - actSub.area;
                        }
                    }
                    newD11.position = actPos;
                    newD11.objectName = fullName;
                    newD11.flag = Datenart11.Kennzeichen.leer;
                    newD11.description = "Notiz";
                    newD11.formula = "|1;1|G1|0";
                    if (isArea)
                    {
                        if (tmpCounter == 0)
                        {
                            newD11.strValue = String.Format(exportD11.d11Format, actValue) + " m²";
                        }
                        else
                        {
                            newD11.strValue = String.Format(exportD11.d11Format, actPos.posSumValue) + " m²";
                        }
                    }
                    else
                    {
                        newD11.strValue = String.Format(exportD11.d11Format, actValue) + " m²";
                    }

                    // Flag order: H when the first position has deductions or when factors exist,
                    // otherwise E in REB marker mode, otherwise leer.
                    if ((tmpCounter == 0 && SArea.Count > 0) || isfactors)
                    {
                        newD11.flag = Datenart11.Kennzeichen.H;
                    }
                    else if (exportD11._Instance.REB_Mode == exportREB_Mode.Marker)
                    {
                        newD11.flag = Datenart11.Kennzeichen.E;
                    }
                    bool actCreateResultOk = newD11.createDA11Line(false, out finalIDval, true);
                    if (tmpCounter == 0)
                    {
                        areaLengthIDstr = finalIDval;
                    }
                    // Deduction lines use H when factors follow and Z otherwise. Their returned ID
                    // replaces areaLengthIDstr, so factors refer to the net value.
                    if (isArea && tmpCounter == 0)
                    {
                        if (SArea.Count > 0)
                        {
                            if (isfactors)
                            {
                                substractArea(ref finalIDval, actPos, Datenart11.Kennzeichen.H);
                            }
                            else
                            {
                                substractArea(ref finalIDval, actPos, Datenart11.Kennzeichen.Z);
                            }
                            areaLengthIDstr = finalIDval;
                        }
                    }
                    if (isfactors)
                    {
                        exportTools._Instance.writePosFactors(fullName, actPos, ref factorsIDs, areaLengthIDstr, true, isArea, cLink);
                    }
                    tmpCounter++;
                }
            }

            return true;
        }
        /// <summary>
        /// Switches to a single-value note formula and turns off both the commented header
        /// (exportWithComments in the caller) and the formula-09 arc export.
        /// </summary>
        private void setHeaderOptions(ref string formula, ref bool writeCoordHeader, ref bool isExportFormula09)
        {
            formula = "|1;1|G1|0";
            writeCoordHeader = false;
            isExportFormula09 = false;
        }
        /// <summary>
        /// Writes the main position's calculation and returns false after logging an error when the
        /// geometry or positions cannot be shown. It then adds arc segments, the VOB rule,
        /// deductions and factors, and finally writes the follow-up positions.
        /// </summary>
        public override bool writeFormula()
        {
            string formula = "|2;1|";

            string tmpStr = "Länge aus ";
            string factorsIDstr = "";
            bool isfactors = false;
            bool isExportFormula09 = false;
            string finalIDval = "";
            Datenart11 kopfFormelD11 = null;
            bool exportWithComments = true;
            bool isLateralSurface = false;
            if (ObjectPolyLine.PL.Count == 0) { return false; }
            // organizePositions supplies the master position that every header, comment and result
            // line below is written against.
            lvPosition mastPos = organizePositions();
            if (IsArea)
            {
                // && binds before ||, so this rejects a closed polyline of three points, or any
                // polyline of two points.
                if (ObjectPolyLine.PL.Count == 3 && ObjectPolyLine.isClosed() || ObjectPolyLine.PL.Count == 2)
                {
                    exportD11._Instance.addError("Die Fläche konnte in der Datenart 11 nicht abgebildet werden.", ObjectName);
                    return false;
                }
                // Arcs cannot be part of the coordinate formula itself; they are added afterwards
                // by calcCurveSegements.
                if (ArcList.Count > 0)
                {
                    isExportFormula09 = true;
                }
                // An m² position with useThickness is exported as a lateral surface built from
                // lengths instead of coordinates.
                if (mastPos.unit == "m²" && mastPos.useThickness)
                {
                    setHeaderOptions(ref formula, ref exportWithComments, ref isExportFormula09);
                    isLateralSurface = true;
                }
                else
                {
                    formula = "|1;1|G10|1";
                }
                tmpStr = "Fläche aus ";
            }
            else
            {
                // In length mode, lines use the simple note formula without the commented header.
                if (exportD11._Instance.LineAreaCalcMode == lineAreaCalcModes.length)
                {
                    setHeaderOptions(ref formula, ref exportWithComments, ref isExportFormula09);
                }
                if (ObjectPolyLine.PL.Count == 1)
                {
                    exportD11._Instance.addError("Die Strecke konnte in der Datenart 11 nicht abgebildet werden.", ObjectName);
                    return false;
                }
            }
            if (!hasAnyPosition())
            {
                exportD11._Instance.addError("Die Netto-Abzugsfläche konnte in der Datenart 11 nicht abgebildet werden. Es liegen keine Positionen vor.", ObjectName);
                return false;
            }
            // Without comments, the object name is cut to 32 characters by getMaxStringLength.
            if (exportWithComments)
            {
                writeComment(mastPos, "Berechnung " + tmpStr + fullName);
            }
            else
            {
                writeComment(mastPos, tmpStr + exportTools._Instance.getMaxStringLength(fullName, 32));
            }
            writeAdditionalComments(mastPos);
            isfactors = exportTools._Instance.getIsfactors(mastPos, out factorsIDstr, isArea, false);
            // Only areas are closed; an open line keeps its end points. polyCount is read after
            // closing, so it includes any closing point.
            if (!ObjectPolyLine.isClosed())
            {
                if (IsArea)
                {
                    bool closeOk = ObjectPolyLine.Close();
                }
            }

            int polyCount = ObjectPolyLine.PL.Count;
            // Earlier open lines of the master position are closed only in the commented layout.
            if (exportWithComments)
            {
                closePreviousQTs(mastPos);
            }
            // Area paths are tried in this order: lateral surface, BRZ-free single value, REB
            // marker coordinates with optional offset, otherwise the coordinate formula of
            // WriteAreaByCoord2009.
            if (isArea)
            {
                if (isLateralSurface)
                {
                    writeComment(mastPos, "die zu " + fullName + " zugehörige Mantelfläche setzt sich wie folgt zusammen: ");
                    WriteAreaByLength(mastPos, ref finalIDval);
                }
                else if (exportD11._Instance.isBRZ_Free)
                {
                    kopfFormelD11 = new Datenart11(cLink);
                    kopfFormelD11.position = mastPos;
                    kopfFormelD11.objectName = fullName;
                    kopfFormelD11.formula = "|1;1|G1|0";
                    kopfFormelD11.flag = Datenart11.Kennzeichen.leer;
                    kopfFormelD11.strValue = exportD11.formatedStr(getTotalArea());
                    kopfFormelD11.description = "Fläche bestimmt aus ";
                    bool createHeadOk = kopfFormelD11.createDA11Line(false, out finalIDval, true);
                    // In this branch the H flag is set on the header object after its line has
                    // already been created.
                    if (isfactors || SArea.Count > 0)
                    {
                        kopfFormelD11.flag = Datenart11.Kennzeichen.H;
                    }
                }
                else if (exportD11._Instance.REB_Mode == exportREB_Mode.Marker)
                {
                    double offsetX;
                    double offsetY;
                    bool rebOffSetExists;
                    // A failed offset calculation aborts the object. When an offset exists, both
                    // offsets are written as comments before the coordinates.
                    bool calcCoordOffsetOk = exportTools._Instance.getCoordOffset(this.ObjectPolyLine, out offsetX, out offsetY, out rebOffSetExists);
                    if (!calcCoordOffsetOk)
                    {
                        exportD11._Instance.addError("Die Fläche konnte nicht abgebildet werden.", ObjectName);
                        return false;
                    }
                    if (rebOffSetExists)
                    {
                        writeComment(mastPos, "Koordinaten wurden um folgenden Wert gekürzt |x|=" + offsetX);
                        writeComment(mastPos, "Koordinaten wurden um folgenden Wert gekürzt |y|=" + offsetY);
                    }
                    WriteAreaByCoord1979(mastPos, formula, isfactors, isExportFormula09, rebOffSetExists, offsetX, offsetY, polyCount, ref finalIDval);
                }
                else
                {
                    WriteAreaByCoord2009(mastPos, formula, isfactors, isExportFormula09, polyCount, ref finalIDval);
                }
            }
            else if (exportD11._Instance.REB_Mode == exportREB_Mode.Marker || exportD11._Instance.LineAreaCalcMode == lineAreaCalcModes.length)
            {
                WriteAreaByLength(mastPos, ref finalIDval);
            }
            else
            {
                // Builds one reference for the start point of each curve piece, plus one for the
                // end point of the last piece. Arcs carry their radius and arc length, lines carry
                // radius 0. The end reference repeats the radius of the last piece.
                List<PointReferences> rpList = new List<PointReferences>();
                double totalVal1900Arc = 0;
                GeometrieManager.GeoCurve actCurve = null;
                GeometrieManager.GeoPoint spGP = null;
                GeometrieManager.GeoPoint epGP = null;
                for (int i = 0; i < cCurve.CurveList.Count; i++)

                {
                    actCurve = cCurve.CurveList[i];
                    double totalSeglength = 0;
                    if (actCurve is GeometrieManager.GeoArc)
                    {
                        GeometrieManager.GeoArc actArc = (GeometrieManager.GeoArc)actCurve;
                        spGP = actArc.SP;
                        epGP = actArc.EP;
                        totalVal1900Arc = actArc.RadiusValue;
                        totalSeglength = actArc.GetArcLength();
                    }
                    else
                    {
                        totalVal1900Arc = 0;
                        GeometrieManager.GeoLine gl = (GeometrieManager.GeoLine)actCurve;
                        spGP = gl.SP;
                        epGP = gl.EP;
                        totalSeglength = 0;
                    }
                    (string refIdXsp, string refIdYsp) = GetPointIds(mastPos, spGP, i);

                    PointReferences pR = new PointReferences()
                    {
                        RefIdX = refIdXsp,
                        RefIdY = refIdYsp,
                        Radius = totalVal1900Arc,
                        ArcLength = totalSeglength
                    };
                    rpList.Add(pR);

                }

                (string eprefIdX, string eprefIdY) = GetPointIds(mastPos, epGP, cCurve.CurveList.Count);
                PointReferences pRS = new PointReferences()
                {
                    RefIdX = eprefIdX,
                    RefIdY = eprefIdY,
                    Radius = totalVal1900Arc
                };
                rpList.Add(pRS);

                List<string> finalIds = new List<string>();
                Datenart11.Kennzeichen kZ = Datenart11.Kennzeichen.H;
                // A single piece gives two references and takes flag Z unless factors follow.
                // Every other case uses H.
                if (rpList.Count ==2 && !isfactors)
                {
                    kZ = Datenart11.Kennzeichen.Z;
                }

                // Pairs neighbouring references. A reference with a radius becomes a circle line
                // holding its arc length. A straight piece becomes a line from its own start point
                // to the next reference. Two lines give three references and two line entries.
                for (int i = 0; i < rpList.Count - 1; i++)
                {
                    PointReferences pR = rpList[i];
                    if (pR.Radius != 0)
                    {
                        finalIds.Add(AddCircle(pR, mastPos, kZ));
                    }
                    else
                    {
                        finalIds.Add(AddLineSegment(pR, rpList[i + 1], mastPos, kZ));
                    }
                }
                // CreateResultLine combines the collected IDs into the result line, and its ID
                // becomes the base for the following steps.
                finalIDval = CreateResultLine(isfactors, " Fläche bestimmt aus ", mastPos, finalIds);
            }
            if (isExportFormula09)
            {
                // Flag for the arc segments: H with factors or deductions, Z when follow-up
                // positions exist, otherwise leer.
                Datenart11.Kennzeichen actkZ = Datenart11.Kennzeichen.leer;
                if (isfactors || SArea.Count > 0)
                {
                    actkZ = Datenart11.Kennzeichen.H;
                }
                else if (lvPosListDirect.Count > 1)
                {
                    actkZ = Datenart11.Kennzeichen.Z;
                }
                else
                {
                    actkZ = Datenart11.Kennzeichen.leer; ;
                }
                calcCurveSegements(ref finalIDval, mastPos, actkZ);
            }
            // VOB rule for areas without factors whose total is below 0.5. It writes the total
            // area with factor −1, then an "Abzug" comment, then a line with the value 0.5.
            if (isArea)
            {
                if (mengenObj.isVOB)
                {
                    if (!isfactors)
                    {
                        if (getTotalArea() < 0.5)
                        {
                            writeComment(mastPos, "VOB/A ist zu berücksichtigen. Quadratmeterpreise sind auf volle Quadratmeter mit halber Abrundung auszurechnen.");
                            kopfFormelD11 = new Datenart11(cLink);
                            kopfFormelD11.position = mastPos;
                            kopfFormelD11.objectName = fullName;
                            kopfFormelD11.formula = "|1;1|G1|0";
                            kopfFormelD11.flag = Datenart11.Kennzeichen.leer;
                            kopfFormelD11.factor = -1;
                            kopfFormelD11.strValue = string.Format("{0}", getTotalArea());
                            bool createLineOk = kopfFormelD11.createDA11Line(true, out finalIDval, true);
                            writeComment(mastPos, "Abzug");

                            kopfFormelD11 = new Datenart11(cLink);
                            kopfFormelD11.position = mastPos;
                            kopfFormelD11.objectName = fullName;
                            kopfFormelD11.formula = "|1;1|G1|0";
                            kopfFormelD11.flag = Datenart11.Kennzeichen.leer;
                            kopfFormelD11.strValue = string.Format("{0}", 0.5);
                            kopfFormelD11.createDA11Line(true, out finalIDval, true);
                        }
                    }
                }
            }
            // The same flag rule as for arc segments, except that deductions alone do not force H
            // here.
            Datenart11.Kennzeichen kZ2 = Datenart11.Kennzeichen.leer;
            if (isfactors)
            {
                kZ2 = Datenart11.Kennzeichen.H;
            }
            else if (lvPosListDirect.Count > 1)
            {
                kZ2 = Datenart11.Kennzeichen.Z;
            }
            else
            {
                kZ2 = Datenart11.Kennzeichen.leer; ;
            }
            substractArea(ref finalIDval, mastPos, kZ2);
            // Factor lines are written only in the commented layout, referring to the ID left
            // after the deductions.
            if (exportWithComments)
            {
                if (isfactors)
                {
                    exportTools._Instance.writePosFactors(fullName, mastPos, ref factorsIDstr, finalIDval, true, isArea, cLink);
                }
            }
            //------------------------------------------------- Folgepositionen -------------------------------------------
            if (lvPosListDirect.Count > 1)
            {
                writeFollowingAreaPos(ref finalIDval, tmpStr, mastPos.oz);
            }

            return true;
        }
        /// <summary>
        /// Writes a single-value line holding the arc length stored in the reference and returns
        /// that line's ID.
        /// </summary>
        private string AddCircle(PointReferences circlePoint, lvPosition mainPos, Datenart11.Kennzeichen kZ)
        {
            string finalIDval;
            Datenart11 newD11 = new Datenart11(cLink, mainPos, fullName, "|1;1|G1|0", kZ);
            newD11.description = "Kreis (P1, r)";
            double reverseLength = circlePoint.ArcLength;
            newD11.strValue = string.Format("{0}", reverseLength);
            string resultStr;
            bool ret = newD11.createDA11Line(true, out resultStr, true);
            finalIDval = resultStr;
            return finalIDval;
        }
        /// <summary>
        /// Writes a two-point line from the reference IDs x1, y1, x2 and y2 in that order, and
        /// returns the line's ID.
        /// </summary>
        private string AddLineSegment(PointReferences point1, PointReferences point2, lvPosition mainPos, Datenart11.Kennzeichen kZ)
        {
            string finalIDval;
            Datenart11 newD11 = new Datenart11(cLink, mainPos, fullName, "|2;1|", kZ);
            newD11.valueListStr = new List<string>();
            newD11.valueListStr.Add(point1.RefIdX);
            newD11.valueListStr.Add(point1.RefIdY);
            newD11.valueListStr.Add(point2.RefIdX);
            newD11.valueListStr.Add(point2.RefIdY);
            newD11.description = "Linie";
            string resultStr;
            bool ret = newD11.createDA11Line(true, out resultStr, true);
            finalIDval = resultStr;
            return finalIDval;
        }

    }



}
