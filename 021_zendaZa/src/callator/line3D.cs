/*
 * Turns a chain of connected lines and arcs into quantities for LV positions. The total length is
 * the sum of per-segment lengths, measured in plan or including height depending on
 * exportD11.isLine3D(PList), rounded to the display precision and then scaled per position unit
 * (m, m², m³, kN) for sums and print rows. The same length feeds three writers of DA11 lines:
 * writeResultSimple emits one formula line, writeResult emits a length line per position with
 * later positions referencing the first, and writeFormula emits per-segment lines for the first
 * position followed by a result line that the other positions reference. writeFormula splits on
 * REB_Mode: D11_09 writes each segment's computed length, while the other modes write distance
 * formulas between point ids plus arc, height-difference and slope lines.
 */
using System;
using System.Collections.Generic;
using BralaVel;
using fennoNor;

namespace callator {
    /// <summary>
    /// Curves in ccurve.CurveList that are not CAD_Arc are cast to CAD_Line, so any other curve
    /// type throws InvalidCastException in the length and formula methods.
    /// </summary>
    public class line3D : mengenObj {
        /// <summary>
        /// The connected curve whose segments drive every length and row count in this class; it
        /// starts empty, which gives a length of 0 and makes writeFormula stop with an error.
        /// </summary>
        CAD_ConnectedCurve ccurve = new CAD_ConnectedCurve();

        public line3D() {
            objektType = da11Typ.gm;
        }

        public CAD_ConnectedCurve Ccurve {
            get => ccurve;
            set => ccurve = value;
        }

        /// <summary>
        /// Only the first direct position's unit decides, and it is compared case-sensitively to
        /// "m²" here, unlike calcPosResult, which lowercases; in that case the value comes from
        /// getConnCurveArea, otherwise from getTotalLength, formatted with exportD11's printFormat.
        /// </summary>
        public override string createFormatedValueString() {
            if (lvPosListDirect.Count > 0) {
                if (lvPosListDirect[0].unit == "m²") {
                    return string.Format("LÄNGE:{0:" + exportD11._Instance.printFormat + "} m", getConnCurveArea()) + " m²)";
                }
            }

            return string.Format("LÄNGE:{0:" + exportD11._Instance.printFormat + "} m", getTotalLength()) + " m)";
        }

        /// <summary>
        /// The 2D/3D choice is made once for the whole curve, not per segment; for segment lengths
        /// 3 and 4.1234 with intDisplayPrecision 2 the result is 7.12, and an empty CurveList gives
        /// 0.
        /// </summary>
        public double getTotalLength() {
            double totLen = 0;

            bool is3D = exportD11._Instance.isLine3D(PList);
            for (int i = 0; i < ccurve.CurveList.Count; i++) {
                totLen += GetSegmentLength(i, is3D);
            }
            return System.Math.Round(totLen, exportD11._Instance.intDisplayPrecision);
        }

        public override double getConnectedCurveLength() {
            return getTotalLength();
        }
        /// <summary>
        /// An arc's length comes from its chord c and radius r as 2·r·asin(c/(2·r)); for r = 5 and
        /// c = 7.0711 that is 10·asin(0.7071) = 10·π/4 ≈ 7.854, a quarter circle, and a chord
        /// longer than 2·r makes Math.Asin return NaN.
        /// </summary>
        public double GetSegmentLength(int segmentIndex, bool is3D) {
            CAD_Arc curve = null;
            CAD_Vertex_3D startPoint = null;
            CAD_Vertex_3D endPoint = null;

            CAD_Curve sCurve = (CAD_Curve)ccurve.CurveList[segmentIndex];
            if (sCurve is CAD_Arc) {
                curve = (CAD_Arc)sCurve;
                startPoint = curve.StartVertex;
                endPoint = curve.EndVertex;
                double radius = curve.Radius;

                double straightDist = System.Math.Sqrt(System.Math.Pow(endPoint.X - startPoint.X, 2) + System.Math.Pow(endPoint.Y - startPoint.Y, 2));
                double arcLength = 2 * radius * System.Math.Asin(straightDist / (2 * radius));
                // In 3D the height difference is combined with the developed arc length as a right
                // triangle, as if the arc climbs evenly along its length.
                if (is3D) {
                    return System.Math.Sqrt(System.Math.Pow(endPoint.Z - startPoint.Z, 2) + System.Math.Pow(arcLength, 2));
                }
                return arcLength;
            } else {
                CAD_Line line = (CAD_Line)sCurve;
                startPoint = line.StartVertex;
                endPoint = line.EndVertex;

                // A straight segment from (0,0,0) to (3,4,12) gives 5 in plan and sqrt(12² + 5²) =
                // 13 in 3D.
                double straightDist = System.Math.Sqrt(System.Math.Pow(endPoint.X - startPoint.X, 2) + System.Math.Pow(endPoint.Y - startPoint.Y, 2));
                if (is3D) {
                    return System.Math.Sqrt(System.Math.Pow(endPoint.Z - startPoint.Z, 2) + System.Math.Pow(straightDist, 2));
                }
                return straightDist;
            }
        }

        /// <summary>
        /// One row per curve, plus one per entry of the inherited ArcList, plus the rows reported
        /// by getResultPrintRows.
        /// </summary>
        public override int getTotalPrintRows() {
            return ccurve.CurveList.Count + ArcList.Count + getResultPrintRows();
        }

        /// <summary>
        /// One total row always, plus an extra length row when a width is given and the unit is not
        /// "m", plus a net row each for m³ and kN.
        /// </summary>
        public override int getSumPrintRows(lvPosition pos) {
            int sumRows = 1; // Gesamtergebnis
            if (pos.witdh > 0) { // Breite vorhanden
                // With a width, unit "m²" gives 2 rows and "m³" gives 3; without a width "m³"
                // gives 2; unit "m" always gives 1.
                if (pos.unit.ToLower() != "m") {
                    sumRows++; // Längenergebnis
                }
            }
            if (pos.unit.ToLower() == "m³") {
                sumRows++; // Netto Gesamtergebnis
            }
            if (pos.unit.ToLower() == "kn") {
                sumRows++; // Netto Gesamtergebnis
            }

            return sumRows;
        }

        public override int getListPrintRows() {
            return ccurve.CurveList.Count;
        }

        /// <summary>
        /// Scales the length by unit: m keeps it, m² times width, m³ also times thickness, kN
        /// also times specific weight; an unknown unit yields 0.
        /// </summary>
        public override double calcPosResult(lvPosition pos, double baseVal) {
            double posVal = 0;
            // Comparisons are lowercased, so "M²" and "KN" also match; with baseVal 10, width 2,
            // thickness 0.3 and specificWeight 25 the units m, m², m³ and kN give 10, 20, 6 and
            // 150.
            if (pos.unit.ToLower() == "m") { // linear
                posVal = baseVal;
            } else if (pos.unit.ToLower() == "m²") {
                posVal = baseVal * pos.witdh;
            } else if (pos.unit.ToLower() == "m³") {
                posVal = baseVal * pos.witdh * pos.thickness;
            } else if (pos.unit.ToLower() == "kn") {
                posVal = baseVal * pos.witdh * pos.thickness * pos.specificWeight;
            }

            return posVal;
        }
        /// <summary>
        /// The length is computed once, and each direct position adds its unit-scaled value under
        /// its oz to the shared exportD11Sum instance.
        /// </summary>
        public override void addSumData() {
            double len = getTotalLength();
            foreach (lvPosition item in lvPosListDirect) {
                exportD11Sum._Instance.addObjectToPos(item.oz, calcPosResult(item, len));
            }
        }

        /// <summary>
        /// Adds one row per direct position to exportD11._ExelSortList, carrying the unscaled total
        /// length together with the position's width, thickness and specific weight; area stays 0
        /// and isLine marks the row as a line.
        /// </summary>
        public override void addExeldata() {
            double baseLength = getTotalLength();
            foreach (lvPosition lvPos in lvPosListDirect) {
                exelExport eE = new exelExport();
                eE.OZ = lvPos.oz;
                eE.shortText = lvPos.ShortText;
                eE.unit = lvPos.unit;
                eE.area = 0;
                eE.length = baseLength;
                eE.name = "L-" + fullName;
                eE.width = lvPos.witdh;
                eE.thickness = lvPos.thickness;
                eE.weight = lvPos.specificWeight;
                eE.isLine = true;
                exportD11._Instance._ExelSortList.Add(eE);
            }
        }

        /// <summary>
        /// Additional comments go out before the "LI:" comment, and the formula text comes from the
        /// position's getDA11Formula91 applied to the total length, written with flag leer; the
        /// method always returns true.
        /// </summary>
        public override bool writeResultSimple(lvPosition actPos) {
            // Additional comments from configline, user input
            writeAdditionalComments(actPos);

            string baseformula;
            writeComment(actPos, "LI: " + fullName);
            baseformula = actPos.getDA11Formula91(getTotalLength(), false, true);
            writeFormula91(actPos, baseformula, Datenart11.Kennzeichen.leer);

            return true;
        }

        /// <summary>
        /// Each direct position gets a comment, its additional comments and one "Länge" line; only
        /// the first carries the numeric length, and every later one references the first line
        /// through varRef, which is set only after the first createDA11Line call, so this order
        /// must be kept.
        /// </summary>
        public override bool writeResult() {
            Datenart11 dObj = null;
            string gart = "";
            string varRef = "";

            double resultYp = getTotalLength();
            int posCount = 0;
            // Einträge Positionen
            foreach (lvPosition actPos in lvPosListDirect) {
                dObj = new Datenart11(cLink);
                if (posCount == 0) {
                    gart = "LI: " + fullName;
                } else {
                    // Later positions name the first position's oz in their comment, which shows
                    // where their referenced value comes from.
                    gart = "LI: " + lvPosListDirect[0].oz + " - " + fullName;
                }

                writeComment(actPos, gart);

                // Additional comments from configline, user input
                writeAdditionalComments(actPos);
                string factorString;
                // When the position has factors, earlier QTs are closed first, the length line is
                // flagged H instead of leer, and the factor lines are written after it against
                // varRef.
                bool bF = exportTools._Instance.getIsfactors(actPos, out factorString, false, false);
                if (bF) {
                    closePreviousQTs(actPos);
                }
                dObj.position = actPos;
                dObj.objectName = fullName;
                dObj.flag = Datenart11.Kennzeichen.leer;
                dObj.description = "Länge";
                dObj.formula = exportD11.PLACEHOLDER_FOR_PAGENUMBER;
                if (posCount > 0) {
                    dObj.strValue = varRef + " ";
                    dObj.isPageNumberRef = true;
                } else {
                    // The value is rounded to 3 decimals here, on top of the intDisplayPrecision
                    // rounding already applied by getTotalLength.
                    dObj.strValue = Math.Round(resultYp, 3).ToString() + " ";
                }

                actPos.posSumValue = resultYp;
                if (bF) {
                    dObj.flag = Datenart11.Kennzeichen.H;
                }
                // gart is reused as the out target, so after the first position it holds that
                // line's reference, which is copied into varRef before writePosFactors needs it.
                dObj.createDA11Line(false, out gart, true);
                if (posCount == 0) {
                    varRef = gart;
                }
                if (bF) {
                    exportTools._Instance.writePosFactors(fullName, actPos, ref factorString, varRef, true, false, cLink);
                }

                posCount++;
            } // End of foreach(lvPosition actPos in lvPosListDirect)
            return true;
        }

        /// <summary>
        /// Returns false after logging an error when the curve has no segments or the line has no
        /// position; otherwise all segment lines are written for the first direct position only,
        /// and the other positions only reference the result line.
        /// </summary>
        public override bool writeFormula() {
            string gart = "L-";
            string varRef = "";
            bool isFactor = false;
            string factorString = "";
            string sVarref = "";
            string formula = "";
            Datenart11 dObj = null;
            CAD_Vertex_3D startPoint = null;
            CAD_Vertex_3D endPoint = null;

            if (ccurve.CurveList.Count == 0) {
                exportD11._Instance.addError("Eine Linie ohne Verlauf kann nicht berechnet werden", ObjectName);
                return false;
            }

            if (!hasAnyPosition()) {
                exportD11._Instance.addError("Keine Position für die Linie vorhanden!", ObjectName);
                return false;
            }
            // In D11_09 mode the direct positions are sorted with lvPosition's default comparison
            // first, so lvPosListDirect[0] is the first position in sort order.
            if (exportD11._Instance.REB_Mode == exportREB_Mode.D11_09) {
                lvPosListDirect.Sort();
            }

            lvPosition lvPos = lvPosListDirect[0];
            writeComment(lvPos, "Form: " + gart + fullName);
            // Additional comments from configline, user input
            writeAdditionalComments(lvPos);

            // isFactor chooses the flags further down (it suppresses every Z flag in the point-id
            // branch) and decides whether factor lines follow the result line.
            isFactor = exportTools._Instance.getIsfactors(lvPos, out factorString, false, false);

            double sum = 0;
            int nCount = 0;
            CAD_Arc arc = null;
            string beschrArc = "";
            // Unlike writeResult, earlier QTs are closed here whether or not the position has
            // factors.
            closePreviousQTs(lvPos);
            List<string> formulaList = new List<string>();
            // Each segment becomes one line with its computed length as value and a description of
            // the segment type; a radius of 9999 or more is described as infinite.
            if (exportD11._Instance.REB_Mode == exportREB_Mode.D11_09) {
                foreach (CAD_Curve curve in ccurve.CurveList) {
                    if (curve is CAD_Arc) {
                        // Arc
                        arc = (CAD_Arc)curve;
                        startPoint = arc.StartVertex;
                        endPoint = arc.EndVertex;
                        if (arc.Radius < 9999) {
                            beschrArc = "Radius = " + Math.Round(arc.Radius, 2);
                        } else {
                            beschrArc = "(Radius unendlich)";
                        }
                    } else {
                        CAD_Line line = (CAD_Line)curve;
                        startPoint = line.StartVertex;
                        endPoint = line.EndVertex;
                        beschrArc = "Direkte Verbindung";
                    }
                    if (curve is CAD_Arc) {
                        // The chord is rounded before it enters the arc formula, the arc length is
                        // rounded again, and the height difference is always combined in, with no
                        // isLine3D check, so these values can differ in the last digit from
                        // GetSegmentLength.
                        var variableD315 = Math.Round(GeometrieManager.GeoTool.Get().CoordDistance2D(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y), exportD11._Instance.intDisplayPrecision);
                        sum = Math.Round(2 * arc.Radius * Math.Asin(variableD315 / (2 * arc.Radius)), exportD11._Instance.intDisplayPrecision);
                        var distZ = endPoint.Z - startPoint.Z;
                        sum = Math.Round(Math.Sqrt(sum * sum + distZ * distZ), exportD11._Instance.intDisplayPrecision);
                    } else {
                        sum = Math.Round(GeometrieManager.GeoTool.Get().CoordDistance3D(startPoint.X, startPoint.Y, startPoint.Z, endPoint.X, endPoint.Y, endPoint.Z), exportD11._Instance.intDisplayPrecision);
                    }
                    dObj = new Datenart11(cLink);
                    dObj.position = lvPos;
                    dObj.objectName = fullName;
                    dObj.description = beschrArc;
                    dObj.formula = exportD11.PLACEHOLDER_FOR_PAGENUMBER;
                    dObj.strValue = sum.ToString();
                    dObj.isPageNumberRef = true;
                    // A curve with several segments flags every line H, while a single segment
                    // gets Z.
                    if (ccurve.CurveList.Count > 1) {
                        dObj.flag = Datenart11.Kennzeichen.H;
                    } else {
                        dObj.flag = Datenart11.Kennzeichen.Z;
                    }
                    // Each line's reference comes back through formula and is collected for the
                    // result line.
                    dObj.createDA11Line(true, out formula, true);
                    formulaList.Add(formula);
                    nCount++;
                }
            } else {
                List<PointReferences> pRList = new List<PointReferences>();
                double curveRadius = 0;
                CAD_Curve tmpCurve = null;
                for (int cCount = 0; cCount < ccurve.CurveList.Count; cCount++) {
                    tmpCurve = (CAD_Curve)ccurve.CurveList[cCount];
                    if (tmpCurve is CAD_Arc) {
                        arc = (CAD_Arc)tmpCurve;
                        startPoint = arc.StartVertex;
                        endPoint = arc.EndVertex;
                        curveRadius = arc.Radius;
                        if (curveRadius < 9999) {
                            beschrArc = "Radius = " + Math.Round(curveRadius, 2);
                        } else {
                            beschrArc = "(Radius unendlich)";
                        }
                    } else {
                        // Radius 0 marks a straight segment, so the second loop writes no arc line
                        // for it.
                        curveRadius = 0;
                        CAD_Line line = (CAD_Line)tmpCurve;
                        startPoint = line.StartVertex;
                        endPoint = line.EndVertex;
                        beschrArc = "Direkte Verbindung";
                    }
                    (string, string) tmpPRefs = GetPointIds(lvPos, startPoint, cCount);
                    var pR = new PointReferences { RefIdX = tmpPRefs.Item1, RefIdY = tmpPRefs.Item2, Descr = beschrArc, Radius = curveRadius, Z = startPoint.Z };
                    pRList.Add(pR);
                }
                (string RefIdX, string RefIdY) lastRefIds = GetPointIds(lvPos, endPoint, ccurve.CurveList.Count);
                // The last entry reuses the last segment's description and radius, but of the
                // entries after the first, the second loop reads only the ids and Z.
                var lastPR = new PointReferences { RefIdX = lastRefIds.RefIdX, RefIdY = lastRefIds.RefIdY, Descr = beschrArc, Radius = curveRadius, Z = endPoint.Z };
                pRList.Add(lastPR);
                for (int pRCnt = 0; pRCnt < pRList.Count - 1; pRCnt++) {
                    PointReferences pRef = pRList[pRCnt];
                    Datenart11.Kennzeichen KZ = Datenart11.Kennzeichen.H;
                    // A list of fewer than 3 entries means exactly one segment; only then, with no
                    // height change, a straight first segment and no factors, does the distance
                    // line get flag Z instead of H.
                    if (pRList.Count < 3) {
                        if (pRList[pRCnt + 1].Z == pRef.Z) {
                            if (pRList[0].Radius == 0 && !isFactor) {
                                KZ = Datenart11.Kennzeichen.Z;
                            }
                        }
                    }
                    // The four values are the x and y ids of the pair's start point followed by
                    // those of its end point; the line's reference comes back through formula.
                    dObj = new Datenart11(cLink, lvPos, fullName, "distance", KZ);
                    dObj.valueListStr = new List<string>();
                    dObj.valueListStr.Add(pRef.RefIdX);
                    dObj.valueListStr.Add(pRef.RefIdY);
                    dObj.valueListStr.Add(pRList[pRCnt + 1].RefIdX);
                    dObj.valueListStr.Add(pRList[pRCnt + 1].RefIdY);
                    dObj.description = "Kurvenlänge";
                    bool bHolding = dObj.createDA11Line(true, out formula, true);
                    // Arc or straight line
                    if (pRef.Radius != 0) {
                        string piString = Math.Round(Math.PI, 5).ToString();
                        string radiusString = string.Format("#" + exportD11.GARVOTOR_COMMENT_SEPERATOR + "R{0:0.00}", pRef.Radius);
                        dObj = new Datenart11(cLink, lvPos, fullName, exportD11.PLACEHOLDER_FOR_PAGENUMBER, Datenart11.Kennzeichen.H);
                        dObj.description = "(Radius unendlich)";
                        if (exportD11._Instance.isBRZ_Free) {
                            dObj.strValue = "U = " + radiusString + " *" + piString + " : 180" + "[" + formula + "]" + radiusString;
                        } else {
                            dObj.strValue = "U = " + radiusString + " *" + piString + " : 200" + "[" + formula + "]" + radiusString;
                        }
                        dObj.isPageNumberRef = true;
                        bool bH = dObj.createDA11Line(true, out formula, true);
                    }
                    // When the pair's heights differ, a height-difference line and then a
                    // "pythagoras" slope line are written, and the slope line's reference is what
                    // goes into formulaList.
                    if (pRList[pRCnt + 1].Z != pRef.Z) {
                        dObj = new Datenart11(cLink, lvPos, fullName, exportD11.PLACEHOLDER_FOR_PAGENUMBER, Datenart11.Kennzeichen.H);
                        dObj.description = "Höhenunterschied";
                        // Negative heights are shown in parentheses: next 2.5 and this 1.2 give
                        // "2.5 - 1.2", next -0.5 and this 1.2 give "(-0.5)-1.2", and both negative
                        // give "(-0.5)-(-1.2)".
                        if (pRList[pRCnt + 1].Z >= 0 && pRef.Z >= 0) {
                            dObj.strValue = Math.Round(pRList[pRCnt + 1].Z, 3) + " - " + Math.Round(pRef.Z, 3);
                        } else if (pRList[pRCnt + 1].Z < 0 && pRef.Z >= 0) {
                            dObj.strValue = "(" + Math.Round(pRList[pRCnt + 1].Z, 3) + ")" + "-" + Math.Round(pRef.Z, 3) + "";
                        } else if (pRList[pRCnt + 1].Z < 0 && pRef.Z < 0) {
                            dObj.strValue = "(" + Math.Round(pRList[pRCnt + 1].Z, 3) + ")-(" + Math.Round(pRef.Z, 3) + ")";
                        } else {
                            // Here this Z is negative while the next Z is not, so the absolute
                            // value of this Z is added.
                            dObj.strValue = Math.Round(pRList[pRCnt + 1].Z, 3) + "+" + Math.Round(Math.Abs(pRef.Z), 3) + "";
                        }
                        dObj.flag = Datenart11.Kennzeichen.H;
                        // varRef receives the height-difference line's reference, which the slope
                        // line uses as its second operand.
                        bool bHoldingZ = dObj.createDA11Line(true, out varRef, true);
                        Datenart11.Kennzeichen kz = Datenart11.Kennzeichen.H;
                        // Only the last pair, when no factors follow, closes with flag Z; every
                        // other slope line gets H.
                        if (pRCnt == pRList.Count - 2 && !isFactor) {
                            kz = Datenart11.Kennzeichen.Z;
                        }
                        // The slope line combines the length reference held in formula, which is
                        // the arc line when there is one and the distance line otherwise, with the
                        // height reference in varRef, using sign "^1".
                        dObj = new Datenart11(cLink, lvPos, fullName, "pythagoras", kz);
                        dObj.description = "Neigung";
                        dObj.formula = "pythagoras";
                        dObj.strValue = formula;
                        dObj.isPageNumberRef = true;
                        dObj.sign = "^1";
                        dObj.strValue2 = varRef;
                        nCount++;
                        dObj.createDA11Line(true, out formula, true);
                    }

                    // formulaList thus gets, per pair, the slope line when heights differ, the arc
                    // line for a level arc, or the distance line for a level straight segment.
                    formulaList.Add(formula);
                }
            }

            // CreateResultLine receives every per-segment reference; the reference it returns is
            // what the factor lines and all further positions point to.
            string varRef1 = CreateResultLine(isFactor, "Neigungsl&auml;nge", lvPos, formulaList);

            if (isFactor) {
                exportTools._Instance.writePosFactors(fullName, lvPos, ref factorString, varRef1, true, false, cLink);
            }

            // Each further position gets a comment naming the first position's oz, with the line
            // name shortened to 18 characters by getMaxStringLength, and then either factor lines
            // or a single reference line against varRef1.
            if (lvPosListDirect.Count > 1) {
                int j = 1;
                while (j < lvPosListDirect.Count) {
                    writeComment(lvPosListDirect[j], "L I: " + gart + exportTools._Instance.getMaxStringLength(fullName, 18) + " - " + lvPos.oz);
                    // Additional comments from configline, user input
                    writeAdditionalComments(lvPosListDirect[j]);
                    if (exportTools._Instance.getIsfactors(lvPosListDirect[j], out factorString, false, false)) {
                        exportTools._Instance.writePosFactors(fullName, lvPosListDirect[j], ref factorString, varRef1, false, false, cLink);
                    } else {
                        dObj = new Datenart11(cLink);

                        dObj.position = lvPosListDirect[j];
                        dObj.objectName = fullName;
                        dObj.formula = exportD11.PLACEHOLDER_FOR_PAGENUMBER;
                        dObj.flag = Datenart11.Kennzeichen.leer;
                        // setRefPage rewrites varRef1 in place, and because the same variable is
                        // reused, each later position receives the value as left by the earlier
                        // calls.
                        clsBRZ._Instance.setRefPage(ref varRef1);
                        dObj.strValue = varRef1;
                        dObj.isPageNumberRef = true;
                        dObj.createDA11Line(true, out sVarref, true);
                    }
                    j++;
                }
            }

            return true;
        }
    }
}
