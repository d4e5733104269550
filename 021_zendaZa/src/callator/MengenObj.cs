/*
 * Holds one measured object (its point list, polyline, arcs, subtraction areas and the bill
 * positions it feeds) and writes its quantity calculation as Datenart11 lines, or as Datenart12
 * lines to a StreamWriter in calcCurveSegementsD12. Each line is built on a fresh Datenart11 bound
 * to cLink and fullName. The reference returned through createDA11Line's out parameter is fed into
 * later lines, so a running result is chained by reference rather than by value. organizePositions
 * must run before writeFollowingAreaPos, because the latter treats lvPosListDirect[0] as the main
 * position and writes only the entries after it. Several methods also store totals in
 * lvPosition.posSumValue, and the virtual members return neutral defaults that derived objects
 * override.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GeometrieManager;
using zendaZa;
using solsaBex;
using sytaTec;
using talneRa;
using solvino;
using fennoNor;

namespace callator
{
    /// <summary>
    /// Mengenobjekt als Liste von Punkten oder GeoObjektPoly zuzüglich KreisBögen
    /// </summary>
    public class mengenObj : IComparable<mengenObj>, garvotor_interface_DA11_mengenObj
    {
        public static bool isVOB = false;
        /// <summary>
        /// Link handed to every Datenart11 this object writes; createCopy gives the copy its own
        /// cLink.createCopy() result, and isMassExport checks its IsCalculated state.
        /// </summary>
        public clsCalculationLink cLink;
        public double station;
        #region lokale Variablen
        private areaPosition locAreaPosition;
        /// <summary>
        /// Point names and validity flags; GetPointIds and CreatePointList pair entry i with
        /// ObjectPolyLine.PL[i], so the two lists are expected to line up by index.
        /// </summary>
        private List<pointNumber> pList;
        /// <summary>
        /// Areas subtracted from the main result by substractArea; a non-empty list also forces the
        /// H flag on the last coordinate line and adds rows in GetPrintResultRowCount.
        /// </summary>
        private List<subtractArea> sArea;
        protected string objectName = "";
        public string plotName = "";
        private string secondName = "";
        #endregion

        public string StationInfo { get; set; } = "";

        /// <summary>
        /// Only getEllingArea changes this, setting it to false when the signed area sum is
        /// positive; nothing in this class sets it back to true.
        /// </summary>
        public bool isClockwise = true;
        /// <summary>
        /// Arc segments whose extra length is added by getLateralLenght and WriteAreaByLength and
        /// which calcCurveSegements and calcCurveSegementsD12 write one by one.
        /// </summary>
        public List<D11Arc> ArcList = new List<D11Arc>();
        public da11Typ objektType = da11Typ.unbekannt;

        public bool isGmUnitTest = true;

        /// <summary>
        /// Coordinates used for the lateral and centre-band lengths, the 1979 coordinate lines and
        /// getEllingArea.
        /// </summary>
        private GeometrieManager.GeoObjectPolyline objectPolyLine = new GeoObjectPolyline();

        /// <summary>
        /// Positions fed by this object; after organizePositions, index 0 is the main position and
        /// the rest are follow-up positions.
        /// </summary>
        protected List<lvPosition> lvPosListDirect = new List<lvPosition>();

        /// <summary>
        /// Chooses thickness over width in WriteAreaByLength and is passed to exportTools when
        /// follow-up factors are checked.
        /// </summary>
        protected bool isArea = true;
        private GeomTypes geomTyp = GeomTypes.undefined;
        private string arcStichPraeFix = "";

        /// <summary>
        /// pList and sArea have no initializer, so they stay null until set through PList and
        /// SArea.
        /// </summary>
        public mengenObj()
        {
            objektType = da11Typ.unbekannt;
        }

        #region Properties
        public areaPosition AreaPosition
        {
            get { return locAreaPosition; }
            set { locAreaPosition = value; }
        }
        public GeometrieManager.GeoObjectPolyline ObjectPolyLine
        {
            get { return objectPolyLine; }
            set { objectPolyLine = value; }
        }
        public List<pointNumber> PList
        {
            get { return pList; }
            set { pList = value; }
        }

        public List<subtractArea> SArea
        {
            get { return sArea; }
            set { sArea = value; }
        }

        public bool IsArea
        {
            get { return isArea; }
            set { isArea = value; }
        }
        public string ObjectName
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public List<lvPosition> LvPosListDirect
        {
            get { return lvPosListDirect; }
            set { lvPosListDirect = value; }
        }

        /// <summary>
        /// Name written on every line: objectName alone, or for example "A1 bis A7" when secondName
        /// is A7.
        /// </summary>
        public string fullName
        {
            get
            {
                if (string.IsNullOrEmpty(secondName))
                {
                    return objectName;
                }
                else
                {
                    return objectName + " bis " + secondName;
                }
            }
        }

        public string SecondName
        {
            get { return secondName; }
            set { secondName = value; }
        }

        public string UserComment { get; set; }



        /// <summary>
        /// Präfix des Bogen-Identifiers in der D12-Bearbeitung
        /// </summary>
        public string ArcStichPraeFix
        {
            get { return arcStichPraeFix; }
            set { arcStichPraeFix = value; }
        }

        public GeomTypes GeomTyp
        {
            get { return geomTyp; }
            set { geomTyp = value; }
        }
        #endregion


        public override string ToString()
        {
            return objectName;
        }
        /// <summary>
        /// Picks the flag of a closing result line: H when factor lines still follow, Z otherwise;
        /// no other flag comes out.
        /// </summary>
        private Datenart11.Kennzeichen GetResultKz(bool hasFactors)
        {
            if (hasFactors)
            {
                return Datenart11.Kennzeichen.H;
            }
            else
            {
                return Datenart11.Kennzeichen.Z;
            }
        }



        /// <summary>
        /// Erstellt die Zeilen für die Ergebniszeile, berücksichtigt auch die längenbegrenztung.
        /// </summary>
        /// <param name="hasFactors"></param>
        /// <param name="description"></param>
        /// <param name="mainPos"></param>
        /// <param name="resultReferences"></param>
        /// <returns></returns>
        public string CreateResultLine(bool hasFactors, string description, lvPosition mainPos, List<string> resultReferences)
        {
            // Expects at least one reference, since resultReferences[0] is read on both paths.
            string currHeaderRef;

            // A single reference is returned as it is, with no line written.
            if (resultReferences.Count == 1)
            {
                currHeaderRef = resultReferences[0];
            }
            else
            {
                // Several references are joined with "+" into one line; its flag is replaced by
                // GetResultKz only just before the final write.
                Datenart11 da11 =new Datenart11(cLink, mainPos, fullName, "00", Datenart11.Kennzeichen.H);
                da11.description = description;
                da11.strValue = resultReferences[0];

                for (int i = 1; i < resultReferences.Count; i++)
                {
                    da11.strValue += "+" + resultReferences[i];

                    // Once the text passes 32 characters the line is written with everything so
                    // far, and a new line starts from the reference it returned, so the sum
                    // continues across lines. With ten-character references, three give exactly 32
                    // characters and do not trigger a write; the fourth brings the text to 43 and
                    // does.
                    if (da11.strValue.Length > 32)
                    {
                        bool z = da11.createDA11Line(true, out currHeaderRef, true);

                        // Das Leerraumproblem des da11 hier behandeln
                        da11 = new Datenart11(cLink, mainPos, fullName, "00", Datenart11.Kennzeichen.H);
                        da11.description = description;
                        da11.strValue = currHeaderRef;
                    }
                }

                da11.flag = GetResultKz(hasFactors);

                bool b = da11.createDA11Line(true, out currHeaderRef, true);
            }

            return currHeaderRef;
        }


        /// <summary>
        /// PrintRows um printvorschau zu erstellen
        /// </summary>
        /// <returns>int</returns>
        public int GetHeaderRowCount()
        {
            // Counts one base row plus one per comment row that writeAdditionalComments would
            // write; with user comment, station info and plot name all set the result is 4.
            int sum = 1;

            if (!string.IsNullOrEmpty(UserComment))
            {
                sum += 1;
            }

            if (!string.IsNullOrEmpty(StationInfo))
            {
                sum += 1;
            }

            if (!string.IsNullOrEmpty(plotName))
            {
                sum += 1;
            }

            return sum;
        }

        /// <summary>
        /// PrintRows um printvorschau zu erstellen
        /// </summary>
        /// <returns>int</returns>
        public int GetPrintResultRowCount()
        {
            // Two rows for the result, and when subtraction areas exist, two per area plus four
            // more; three areas give 2 + 6 + 4 = 12.
            int sum = 2; // append result

            if (sArea != null)
            {
                if (sArea.Count > 0)
                {
                    sum += sArea.Count * 2 + 4;// Abzugsflächen
                }
            }

            return sum;
        }

        /// <summary>
        /// Erstellet PL als Punkteliste und fügt diese der D11 zu
        /// </summary>
        /// <param name="mainPos"></param>
        /// <param name="v1"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        internal (string, string) GetPointIds(lvPosition mainPos, InterfacePointBase v1, int i)
        {
            // The name comes from PList[i] while the coordinates come from v1, which
            // CreatePointList takes from ObjectPolyLine.PL[i].
            string pointName = PList[i].PointName;
            // An empty point name is replaced by the fixed text Plnktl_ in the comment.
            if (pointName == string.Empty)
                pointName = "Plnktl_";

            string tempOut;
            string tempRef2;
            string tempRef1;

            // Writes a comment line with formula 19, then one H line each for X and Y formatted
            // with three places; only the references of the X and Y lines are returned, and
            // WriteAreaByCoord2009 uses them as coordinate values.
            new Datenart11(cLink, mainPos, fullName, "19", Datenart11.Kennzeichen.Stern) { commentText = "Rechnung über Punktliste " + pointName }.createDA11Line(false, out tempOut, true);
            new Datenart11(cLink, mainPos, fullName, "00", Datenart11.Kennzeichen.H) { description = "X-Hochwert:", strValue = garvotorFormat.format(v1.X, 3) }.createDA11Line(true, out tempRef1, true);
            bool z = new Datenart11(cLink, mainPos, fullName, "00", Datenart11.Kennzeichen.H) { description = "Y-Höhe:", strValue = garvotorFormat.format(v1.Y, 3) }.createDA11Line(true, out tempRef2, true);
            return (tempRef1, tempRef2);
        }


        public virtual lvPosition getPosByOZ(string OZ)
        {
            // Returns the first position whose oz matches exactly (string.Equals compares
            // ordinally and case-sensitively), or null when none does.
            foreach (lvPosition actPos in lvPosListDirect)
            {
                if (actPos.oz.Equals(OZ))
                {
                    return actPos;
                }
            }

            return null;
        }



        /// <summary>
        /// Schreibt die gemeinsamen Folgeflächenpositionen (add/sub/cop)
        /// </summary>
        /// <param name="lastRefPageNumber"></param>
        /// <param name="commentText"></param>
        /// <param name="mainPosOZ"></param>
        public void writeFollowingAreaPos(ref string lastRefPageNumber, string commentText, string mainPosOZ)
        {
            bool isLengthPos = false;
            string refNumber;
            // Copied once, so every non-length follow-up position refers back to the reference
            // passed in rather than to the previous follow-up position; only WriteAreaByLength
            // changes lastRefPageNumber itself.
            string savedRefPageNumber = lastRefPageNumber;
            // Starts at index 1 because index 0 is the main position placed there by
            // organizePositions; with a single position nothing is written.
            for (int i = 1; i < lvPosListDirect.Count; i++)
            {
                // Each follow-up position first gets the closing comment and the formula 19 zero
                // line from closePreviousQTs, then its own comments.
                closePreviousQTs(lvPosListDirect[i]);

                // A position in unit t that uses thickness is treated as a length position and
                // gets the lateral length and its own length calculation instead of a reference to
                // the main result.
                if (lvPosListDirect[i].unit == "t" && lvPosListDirect[i].useThickness == true)
                {
                    isLengthPos = true;
                    writeComment(lvPosListDirect[i], "Länge der befestigten Fläche " + fullName + ":");
                }
                else
                {
                    isLengthPos = false;
                    // The object name is cut to 18 characters by getMaxStringLength to keep the
                    // comment short.
                    writeComment(lvPosListDirect[i], "Folgeposition " + commentText + exportTools._Instance.getMaxStringLength(fullName, 18) + " an Hauptposition: " + mainPosOZ);
                }

                writeAdditionalComments(lvPosListDirect[i]);

                if (isLengthPos == true)
                {
                    // die Länge zu schreiben hat nichts mit dem Breitenflächenstatus zu tun
                    lvPosListDirect[i].posSumValue = getLateralLenght();

                    WriteAreaByLength(lvPosListDirect[i], ref lastRefPageNumber);
                }
                else
                {
                    // getIsfactors fills refNumber; when factors exist, writePosFactors writes
                    // them against savedRefPageNumber.
                    if (exportTools._Instance.getIsfactors(lvPosListDirect[i], out refNumber, isArea, isLengthPos) == true)
                    {
                        exportTools._Instance.writePosFactors(fullName, lvPosListDirect[i], ref refNumber, savedRefPageNumber, false, isArea, cLink);
                    }
                    else
                    {
                        Datenart11 da11 = new Datenart11(cLink)
                        {
                            position = lvPosListDirect[i],
                            objectName = fullName,
                            formula = "00",
                            flag = Datenart11.Kennzeichen.leer,
                        };
                        // setRefPage receives savedRefPageNumber by ref before that value is
                        // written as a page reference with an empty flag.
                        clsBRZ._Instance.setRefPage(ref savedRefPageNumber);
                        da11.strValue = savedRefPageNumber;
                        da11.isPageNumberRef = true;
                        bool b = da11.createDA11Line(true, out refNumber, true);
                    }
                }
            }
        }



        public lvPosition organizePositions()
        {
            lvPosition mainPos;
            // In REB_23038 mode the list is sorted by lvPosition's own ordering and its first
            // entry becomes the main position; otherwise findMainPos reorders when there are
            // several. Both paths read index 0, so at least one position is required.
            if (exportD11._Instance.REB_Mode == exportREB_Mode.REB_23038)
            {
                lvPosListDirect.Sort();
                mainPos = lvPosListDirect[0];
            }
            else
            {
                if (lvPosListDirect.Count > 1)
                {
                    mainPos = findMainPos();
                }
                else
                {
                    mainPos = lvPosListDirect[0];
                }
            }

            return mainPos;
        }


        private lvPosition findMainPos()
        {
            lvPosition mainPos = null;
            // If the first position does not use thickness, it stays the main position and the
            // list is left untouched.
            if (LvPosListDirect[0].useThickness == false)
            {
                mainPos = LvPosListDirect[0];
            }
            else
            {
                // Otherwise the first position without thickness is moved to the front and the
                // others keep their order: [A thick, B thin, C thick] becomes [B, A, C] and B is
                // returned.
                List<lvPosition> tempPos = new List<lvPosition>();
                foreach (lvPosition posInfo in LvPosListDirect)
                {
                    if (posInfo.useThickness == false)
                    {
                        mainPos = posInfo;
                        break;
                    }
                }

                bool removed = LvPosListDirect.Remove(mainPos);
                tempPos.Add(mainPos);

                foreach (lvPosition posInfo in LvPosListDirect)
                {
                    tempPos.Add(posInfo);
                }

                // The list is cleared and refilled instead of replaced, so the same list instance,
                // also reachable through LvPosListDirect, holds the new order.
                LvPosListDirect.Clear();
                foreach (lvPosition posInfo in tempPos)
                {
                    LvPosListDirect.Add(posInfo);
                }
            }
            return mainPos;
        }

        public double getLateralLenght()
        {
            // Sums the 2D distances between consecutive polyline points, with no closing segment,
            // then adds each arc's extra length from GetAdditionalLenghtOfBow. Points (0,0),
            // (3,4), (3,10) give 5 + 6 = 11 before arcs.
            double totalLength = 0;

            for (int i = 0; i < ObjectPolyLine.PL.Count - 1; i++)
            {
                totalLength += GeoTool.Get().CoordDistance2D(ObjectPolyLine.PL[i].X, ObjectPolyLine.PL[i].Y, ObjectPolyLine.PL[i + 1].X, ObjectPolyLine.PL[i + 1].Y);
            }

            for (int i = 0; i < ArcList.Count; i++)
            {
                totalLength += ExportToolsQTO.GetAdditionalLenghtOfBow(ArcList[i]._Radius, ArcList[i]._Sehne2D, ArcList[i]._Stich);
            }
            return totalLength;
        }


        internal void writeLateralSurfaceAsSum(lvPosition actPos)
        {
            Datenart11 da11 = new Datenart11(cLink);
            da11.position = actPos;
            da11.objectName = fullName;
            da11.formula = "00";
            da11.flag = Datenart11.Kennzeichen.leer;

            double totalLength = getLateralLenght();
            // Without a user factor the line holds length ; thickness, and posSumValue is their
            // product rounded to three places, so 12.5 and 0.2 give 2.5. The length comes from
            // getLateralLenght and so includes arcs.
            if (actPos.hasUserFactor() == false)
            {
                da11.strValue = string.Format(exportD11.d11Format, totalLength) + " ; " + string.Format(exportD11.d11Format, actPos.thickness) + " ; ";
                actPos.posSumValue = Math.Round(totalLength * actPos.thickness, 3);
            }
            else
            {
                da11.strValue = string.Format(exportD11.d11Format, totalLength) + " ; " + string.Format(exportD11.d11Format, actPos.thickness) + " ; " + string.Format(exportD11.d11Format, actPos.userFactor) + " ; ";

                // The user factor is kept as text; if it does not parse as a double, the line is
                // still written but posSumValue keeps its earlier value.
                if (double.TryParse(actPos.userFactor, out double uFactor))
                {
                    actPos.posSumValue = Math.Round(totalLength * actPos.thickness * uFactor, 3);
                }
            }

            bool createdLine = da11.createDA11Line(true, out string refNumber, true);
        }


        private List<(string, string)> CreatePointList(lvPosition currentPos)
        {
            // Writes point lines for every pList entry except the last, pairing name i with
            // polyline point i; fewer than two entries yield an empty list.
            List<(string, string)> pointIds = new List<(string, string)>();

            for (int i = 0; i < pList.Count - 1; i++)
            {
                pointIds.Add(GetPointIds(currentPos, ObjectPolyLine.PL[i], i));
            }
            return pointIds;
        }


        /// <summary>
        /// schreibt die Fläche nach den Koordinatenliste aud  (2009)
        /// </summary>
        /// <param name="currentPos"></param>
        /// <param name="formula"></param>
        /// <param name="isFactor"></param>
        /// <param name="isExportFormula09"></param>
        /// <param name="polyCounter"></param>
        /// <param name="lastRefPageNumber"></param>
        internal void WriteAreaByCoord2009(lvPosition currentPos, string formula, bool isFactor, bool isExportFormula09, int polyCounter, ref string lastRefPageNumber)
        {
            Datenart11 da11;

            bool canCreate = false;

            List<(string, string)> pointIds = CreatePointList(currentPos);

            // With no points an error is recorded for the object and nothing is written.
            if (pointIds.Count == 0)
            {
                solvino.GARVOTOR_errorList._Instance.addError("Punkte der Fläche " + ObjectName + " wurden nicht richtig angegeben.");
                return;
            }

            // erlaubt abgeschlossene Flächen  bei 09 zu avisieren:
            pointIds.Add(pointIds[0]);

            // The first point pair has just been appended again to close the polygon. Each line
            // carries two points as four references, and the last may carry only one. Three points
            // become four entries: i = 0 writes points 0 and 1, i = 2 writes point 2 and the
            // repeated point 0.
            for (int i = 0; i < pointIds.Count; i += 2)
            {
                da11 = new Datenart11(cLink, currentPos ,fullName ,formula ,Datenart11.Kennzeichen.leer);
                da11.valueListStr = new List<string>();
                da11.valueListStr.Add(pointIds[i].Item1);
                da11.valueListStr.Add(pointIds[i].Item2);

                if (i < pointIds.Count - 1)
                {
                    da11.valueListStr.Add(pointIds[i + 1].Item1);
                    da11.valueListStr.Add(pointIds[i + 1].Item2);
                }

                // Only the final line (i above Count - 3) gets canCreate and a chosen flag; once
                // set, canCreate stays true. H is used when factors, a formula 09 export or
                // subtraction areas still follow, Z when other positions follow, otherwise an
                // empty flag.
                if (i > pointIds.Count - 3)
                {
                    canCreate = true;
                    if (isFactor | isExportFormula09 || SArea.Count > 0)
                    {
                        da11.flag = Datenart11.Kennzeichen.H;
                    }
                    else if (lvPosListDirect.Count > 1)
                    {
                        da11.flag = Datenart11.Kennzeichen.Z;
                    }
                    else
                    {
                        da11.flag = Datenart11.Kennzeichen.leer;
                    }
                }
                // lastRefPageNumber is overwritten by each line, so the caller receives the
                // reference of the final one.
                da11.createDA11Line(canCreate, out lastRefPageNumber, true);
            }
        }


        /// <summary>
        /// schreibt die Fläche nach den Koordinatenliste aud  (1979)
        /// </summary>
        /// <param name="currentPos"></param>
        /// <param name="formula"></param>
        /// <param name="isFactor"></param>
        /// <param name="isExportFormula09"></param>
        /// <param name="isOffset"></param>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        /// <param name="polyCounter"></param>
        /// <param name="lastRefPageNumber"></param>
        internal void WriteAreaByCoord1979(lvPosition currentPos, string formula, bool isFactor, bool isExportFormula09, bool isOffset, double offsetX, double offsetY, int polyCounter, ref string lastRefPageNumber)
        {
            Datenart11 da11;
            double localX, localY;

            bool canCreate = false;
            // Walks the first polyCounter polyline points two at a time and writes raw coordinates
            // rather than point references; no closing point is appended here.
            for (int i = 0; i < polyCounter; i += 2)
            {
                da11 = new Datenart11(cLink);
                da11.position = currentPos;
                da11.objectName = fullName;
                da11.formula = formula;
                da11.flag = Datenart11.Kennzeichen.leer;

                localX = ObjectPolyLine.PL[i].X;
                localY = ObjectPolyLine.PL[i].Y;

                // With an offset both coordinates are shifted, so (5000012.5, 3500020.0) minus
                // (5000000, 3500000) is written as (12.5, 20.0).
                if (isOffset == true)
                {
                    localX = localX - offsetX;
                    localY = localY - offsetY;
                }

                da11.valueList.Add(localX);
                da11.valueList.Add(localY);

                if (i < polyCounter - 1)
                {
                    localX = ObjectPolyLine.PL[i + 1].X;
                    localY = ObjectPolyLine.PL[i + 1].Y;
                    if (isOffset == true)
                    {
                        localX = localX - offsetX;
                        localY = localY - offsetY;
                    }
                    da11.valueList.Add(localX);
                    da11.valueList.Add(localY);
                }

                // The final-line test uses PL.Count rather than polyCounter; the flag rules are
                // the same as in WriteAreaByCoord2009.
                if (i > ObjectPolyLine.PL.Count - 3)
                {
                    canCreate = true;
                    if (isFactor | isExportFormula09 || SArea.Count > 0)
                    {
                        da11.flag = Datenart11.Kennzeichen.H;
                    }
                    else if (lvPosListDirect.Count > 1)
                    {
                        da11.flag = Datenart11.Kennzeichen.Z;
                    }
                    else
                    {
                        da11.flag = Datenart11.Kennzeichen.leer;
                    }
                }
                da11.createDA11Line(canCreate, out lastRefPageNumber, true);
            }
        }


        /// <summary>
        /// schreibt die Fläche für die Hauptposition einer Längen-Fläche
        /// </summary>
        /// <param name="currentPosition"></param>
        /// <param name="lastLengthRefPageNumber"></param>
        internal void WriteAreaByLength(lvPosition currentPosition, ref string lastLengthRefPageNumber)
        {
            Datenart11 da11 = new Datenart11(cLink);
            da11.position = currentPosition;
            da11.objectName = fullName;
            da11.description = "Länge des Mittelbandes ";
            da11.formula = "00";
            da11.flag = Datenart11.Kennzeichen.leer;
            double length = 0;
            double segmentLength;
            string refNumber;
            string lastFormulaRef;

            // Appends each segment length, formatted with d11Format and separated by " ; ", into
            // one strValue; the segment from the last point back to the first is not included.
            for (int i = 0; i < ObjectPolyLine.PL.Count - 1; i++)
            {
                length = GeoTool.Get().CoordDistance2D(ObjectPolyLine.PL[i].X, ObjectPolyLine.PL[i].Y, ObjectPolyLine.PL[i + 1].X, ObjectPolyLine.PL[i + 1].Y);

                da11.strValue += string.Format(exportD11.d11Format, length);
                if (i < ObjectPolyLine.PL.Count - 2)
                {
                    da11.strValue += " ; ";
                }
            }

            // With arcs the segment line is written first as H, then a comment, then a second H
            // line listing each arc's extra length. A third line joins the two references with " ;
            // " and becomes the line finished below.
            if(ArcList.Count > 0)
            {
                da11.flag = Datenart11.Kennzeichen.H;
                bool z = da11.createDA11Line(true, out refNumber, true);

                writeComment(currentPosition, "Länge des Mittelband-Bogens");

                da11 = new Datenart11(cLink);
                da11.position = currentPosition;
                da11.objectName = fullName;
                da11.formula = "00";
                da11.flag = Datenart11.Kennzeichen.leer;
                da11.strValue = "+";

                for (int i = 0; i < ArcList.Count; i++)
                {
                    segmentLength = ExportToolsQTO.GetAdditionalLenghtOfBow(ArcList[i]._Radius, ArcList[i]._Sehne2D, ArcList[i]._Stich);
                    da11.strValue += string.Format(exportD11.d11Format, segmentLength);
                    if (i < ArcList.Count - 1)
                    {
                        da11.strValue += " ; ";
                    }
                }

                da11.strValue += " ; ";
                da11.flag = Datenart11.Kennzeichen.H;

                bool b = da11.createDA11Line(true, out lastFormulaRef, true);

                da11 = new Datenart11(cLink);
                da11.position = currentPosition;
                da11.objectName = fullName;
                da11.formula = "00";
                da11.flag = Datenart11.Kennzeichen.leer;
                da11.strValue = refNumber + " ; " + lastFormulaRef;
            }

            double posVal = 0;
            string reason = "";
            // Thickness is the factor for areas or thickness-based positions, width otherwise; the
            // reason text is passed on for the factor comment.
            if (isArea || currentPosition.useThickness)
            {
                posVal = currentPosition.thickness;
                reason = "unter zu Hilfename von der Dicke ";
            }
            else
            {
                posVal = currentPosition.witdh;
                reason = "unter zu Hilfename von der Breite ";
            }
            // Without any factor this line is the final Z result; with factors it is H, and
            // AddFactors writes the Z line that multiplies it.
            bool hasFactors = HasFactors(currentPosition, posVal);
            if (hasFactors == false)
            {
                da11.flag = Datenart11.Kennzeichen.Z;
            }
            else
            {
                da11.flag = Datenart11.Kennzeichen.H;
            }
            bool b2 = da11.createDA11Line(true, out lastLengthRefPageNumber, true);

            if (hasFactors)
            {
                AddFactors(currentPosition, posVal, reason, lastLengthRefPageNumber);
            }
        }

        private bool HasFactors(lvPosition currentPosition, double geomFactor)
        {
            // Returns false only when the geometric factor is exactly 0 and no user factor exists.
            if (geomFactor == 0)
            {
                if (currentPosition.hasUserFactor() == false)
                {
                    return false;
                }
            }
            return true;
        }

        private void AddFactors(lvPosition currentPosition, double geomFactor,string reason, string refPageNumber)
        {
            Datenart11 da11;
            // A zero geometric factor drops the reason text, so the comment then mentions only the
            // manual factors.
            if (geomFactor != 0)
            {
                reason = reason + " ; " + garvotorFormat.format(geomFactor, 3);
            }
            else
            {
                reason = "";
            }
            if (currentPosition.hasUserFactor())
            {
                if (reason != string.Empty)
                {
                    reason += " und ";
                }
                reason += " die Manuellen Faktoren.";
            }
            writeComment(currentPosition, reason);

            // The Z line starts with the reference of the length line, followed by the factors,
            // each ended with " ; ".
            da11 = new Datenart11(cLink);
            da11.position = currentPosition;
            da11.objectName = fullName;
            da11.formula = "00";
            da11.flag = Datenart11.Kennzeichen.Z;
            da11.strValue = refPageNumber + " ; ";

            // With geometric factor 0 and a user factor only the user factor is written and the
            // method returns early. Zero with no user factor does not arrive here from
            // WriteAreaByLength, because HasFactors returns false for it.
            if (geomFactor == 0)
            {
                if (currentPosition.hasUserFactor())
                {
                    da11.strValue += string.Format(exportD11.d11Format, currentPosition.userFactor) + " ; ";
                    bool cl = da11.createDA11Line(true, out string refStr2, true);
                    return;
                }
            }

            if (currentPosition.hasUserFactor() == false)
            {
                da11.strValue += string.Format(exportD11.d11Format, geomFactor) + " ; ";
            }
            else
            {
                da11.strValue += string.Format(exportD11.d11Format, geomFactor) + " ; " + string.Format(exportD11.d11Format, currentPosition.userFactor) + " ; ";
            }

            bool createResult = da11.createDA11Line(true, out string refStr, true);
        }



        /// <summary>
        /// Schreibe Bogenergebnisse ()
        /// </summary>
        /// <param name="lastRefPageNumber"></param>
        /// <param name="mainPos"></param>
        public void calcCurveSegements(ref string lastRefPageNumber, lvPosition mainPos, Datenart11.Kennzeichen lastFlag)
        {
            string radiusRefPageNumber = "";
            writeComment(mainPos, "Mittelbandbogen en Detail:");
            Datenart11 da11;
            // For each arc a formula 26 line with Sehne and Stich is written, and its reference is
            // combined with the running result by the arc's operator; lastRefPageNumber then holds
            // the new line's reference, so arcs are applied in list order.
            for (int i = 0; i < ArcList.Count; i++)
            {
                writeComment(mainPos, "Bogenlänge für Bogensegment r = " + string.Format("{0:0.00}", ArcList[i]._Radius) + " m");
                da11 = new Datenart11(cLink);
                da11.position = mainPos;
                da11.objectName = fullName;
                da11.formula = "26";
                da11.valueList.Add(ArcList[i]._Sehne);
                // The description is the prefix plus the 1-based arc number, so prefix B gives B1,
                // B2 and so on.
                da11.description = arcStichPraeFix + (i + 1).ToString();
                da11.valueList.Add(ArcList[i]._Stich);
                da11.flag = Datenart11.Kennzeichen.H;
                bool a1 = da11.createDA11Line(false, out radiusRefPageNumber, true);
                da11 = new Datenart11(cLink);
                // Only the last combining line gets lastFlag; earlier ones stay H.
                if (i == ArcList.Count - 1)
                {
                    da11.flag = lastFlag;
                }
                else
                {
                    da11.flag = Datenart11.Kennzeichen.H;
                }
                da11.position = mainPos;
                da11.objectName = fullName;
                da11.formula = "00";
                // In BRZ-free mode both references are wrapped in parentheses, so running
                // reference R1, operator + and arc reference R2 give "( R1) +( R2) " instead of
                // "R1+R2".
                if (exportD11._Instance.isBRZ_Free == true)
                {
                    da11.strValue = "( " + lastRefPageNumber + ") " + ArcList[i]._operator + "( " + radiusRefPageNumber + ") ";
                }
                else
                {
                    da11.strValue = lastRefPageNumber + ArcList[i]._operator + radiusRefPageNumber;
                }
                da11.isPageNumberRef = true;
                bool b = da11.createDA11Line(true, out lastRefPageNumber, true);
            }
        }



        #region Printing-Functions
        /// <summary>
        /// The base print row counts are 0; derived objects override them.
        /// </summary>
        public virtual int getListPrintRows()
        {
            return 0;
        }

        public virtual int getTotalPrintRows()
        {
            return 0;
        }

        public virtual int getSumPrintRows(lvPosition pos)
        {

            return 0;
        }

        /// <summary>
        /// Adds the print rows of every non-null position.
        /// </summary>
        public int getResultPrintRows()
        {
            int ptResultrows = 0;

            foreach (lvPosition pos in LvPosListDirect)
            {
                if (pos != null)
                {
                    ptResultrows += pos.getPrintRows();
                }
            }

            return ptResultrows;
        }
        #endregion

        public void addPosition(lvPosition pos)
        {
            lvPosListDirect.Add(pos);
        }

        /// <summary>
        /// Kopie des Objektes für Subtraktionen/Additionen ...
        /// </summary>
        /// <returns></returns>
        public mengenObj createCopy()
        {
            // createItself is virtual, so a derived object copies into an instance of its own
            // type.
            mengenObj NewObj = createItself();

            NewObj.objectName = objectName;
            NewObj.plotName = plotName;
            NewObj.secondName = secondName;
            NewObj.isClockwise = isClockwise;

            // Arcs, cLink, polyline, points and subtraction areas are copied through their
            // createCopy methods, while positions are added by reference, so the copy shares the
            // same lvPosition objects. UserComment, StationInfo and ArcStichPraeFix are not
            // carried over.
            foreach (D11Arc Arc in ArcList)
            {
                NewObj.ArcList.Add(Arc.createCopy());
            }
            NewObj.cLink = cLink.createCopy();
            NewObj.objektType = objektType;
            NewObj.station = station;
            NewObj.isGmUnitTest = isGmUnitTest;
            NewObj.locAreaPosition = locAreaPosition;
            NewObj.objectPolyLine = objectPolyLine.CreateCopy();
            NewObj.lvPosListDirect.AddRange(LvPosListDirect);
            NewObj.isArea = isArea;
            NewObj.geomTyp = geomTyp;
            foreach (pointNumber point in pList)
            {
                NewObj.pList.Add(point.createCopy());
            }
            foreach (subtractArea subArea in sArea)
            {
                NewObj.sArea.Add(subArea.createCopy());
            }

            return NewObj;
        }

        #region Kopieren hinter den Method-Signatures

        /// <summary>
        /// Overridden by derived types so that createCopy produces the matching class.
        /// </summary>
        protected virtual mengenObj createItself()
        {
            return new mengenObj();
        }

        #endregion



        /// <summary>
        /// erstellt formatierte Zeile mit allen Werten der positionen
        /// </summary>
        /// <returns></returns>
        public virtual string createFormatedValueString()
        {
            // The base formatting, Excel and sum hooks produce nothing; derived objects supply the
            // content.
            return string.Empty;
        }


        /// <summary>
        /// fügt alle Werte der Positionen dem Excel hinzu
        /// </summary>
        public virtual void addExeldata()
        {
        }

        /// <summary>
        /// schreibt die Summen in das Worksheet
        /// </summary>
        public virtual void addSumData()
        {
        }


        /// <summary>
        /// berechnet das Ergebnis der Position und legt den Wert in PosSumValue ab
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="baseVal"></param>
        /// <returns></returns>
        public virtual double calcPosResult(lvPosition pos, double baseVal)

        {
            // The base result is 0, and posSumValue is not touched.
            return 0;
        }

        /// <summary>
        /// schreibt die Ergebnisse direkt in die D11-Datei
        /// </summary>
        /// <returns></returns>
        public virtual bool writeResult()
        {
            // The base version reports success without writing any line.
            return true;
        }

        public virtual bool writeResultSimple(lvPosition actPos)
        {
            // The base version records a missing result for this object through exportD11 and
            // still returns true.
            exportD11._Instance.addError("Keine Ergebnis gefunden für ", objectName);
            return true;
        }

        /// <summary>
        /// erstellt die Kommentar Zeile wenn ein Benutzerkommentar vorliegt
        /// </summary>
        public void writeAdditionalComments(lvPosition currentPosition)
        {
            // Writes the user comment, station info and plot name in this order, each only when
            // non-empty; GetHeaderRowCount counts the same three rows.
            if (!string.IsNullOrEmpty(UserComment))
            {
                writeComment(currentPosition, UserComment);
            }

            if (!string.IsNullOrEmpty(StationInfo))
            {
                writeComment(currentPosition, StationInfo);
            }

            if (!string.IsNullOrEmpty(plotName))
            {
                writeComment(currentPosition, "im Plan " + plotName);
            }
        }

        /// <summary>
        /// erstellt eine beliebige Kommentarzeile
        /// </summary>
        /// <param name="actPos"></param>
        /// <param name="commenttext"></param>
        public void writeComment(lvPosition actPos, string commenttext)
        {


            string dummy;
            // Comment lines use the Stern flag with the text cut to 112 characters; the returned
            // reference is discarded.
            bool b = new Datenart11(cLink)
            {
                position = actPos,
                objectName = fullName,
                flag = Datenart11.Kennzeichen.Stern,
                commentText = exportTools._Instance.getMaxStringLength(commenttext, 112),
            }.createDA11Line(false, out dummy, true);
        }


        /// <summary>
        /// erstellt eine Formelzeile mit der Formel 91
        /// </summary>
        /// <param name="actPos"></param>
        /// <param name="formula91"></param>
        /// <param name="D11KZ"></param>
        /// <returns></returns>
        public string writeFormula91(lvPosition actPos, string formula91, Datenart11.Kennzeichen D11KZ = Datenart11.Kennzeichen.leer)
        {
            string refDummy;

            // Despite the name, the line uses formula 00 with formula91 as its text and the given
            // flag; its reference is returned.
            bool b = new Datenart11(cLink)
            {
                    position = actPos,
                    objectName = fullName,
                    formula = "00",
                    flag = D11KZ,
                    strValue = formula91,
                    isPageNumberRef = false,
            }.createDA11Line(true, out refDummy, true);

            return refDummy;
        }

        public void writeFormula04(lvPosition actPos, RebContainer rebCont, QuantityTypes typeDef, bool isDeduction)
        {
            string refDummy;
            Datenart11 da11 = new Datenart11(cLink);
            da11.position = actPos;
            da11.objectName = fullName;
            // The formula number comes from rebCont.Formula. The values written depend on the
            // quantity type; Width, for example, writes val2 and val3, and a type not listed adds
            // no values.
            da11.formula = rebCont.Formula.ToString();
            da11.flag = Datenart11.Kennzeichen.leer;
            da11.isPageNumberRef = false;

            switch (typeDef)
            {
                case QuantityTypes.Height:
                case QuantityTypes.Depth:
                    da11.valueList.Add(rebCont.val1);
                    da11.valueList.Add(rebCont.val2);
                    break;
                case QuantityTypes.Radius:
                case QuantityTypes.Diameter:
                    da11.valueList.Add(rebCont.val1);
                    da11.valueList.Add(rebCont.val3);
                    break;

                case QuantityTypes.Width:
                    da11.valueList.Add(rebCont.val2);
                    da11.valueList.Add(rebCont.val3);
                    break;

                case QuantityTypes.HeightWidthDepth:
                    da11.valueList.Add(rebCont.val1);
                    da11.valueList.Add(rebCont.val2);
                    da11.valueList.Add(rebCont.val3);
                    break;
            }

            // A deduction is written with factor -1.
            if (isDeduction)
            {
                da11.factor = -1;
            }

            bool createdDA11 = da11.createDA11Line(true, out refDummy, true);
        }

        public void writeFormula0305(lvPosition actPos, RebContainer rebCont, QuantityTypes typeDef, bool isDeduction)
        {
            string refDummy;

            Datenart11 da11 = new Datenart11(cLink);
            da11.position = actPos;
            da11.objectName = fullName;
            da11.formula = rebCont.Formula.ToString();
            da11.flag = Datenart11.Kennzeichen.leer;
            da11.isPageNumberRef = false;

            // HeightWidthDepth writes all four values and Radius or Diameter the first three;
            // other types add none.
            switch (typeDef)
            {
                case QuantityTypes.HeightWidthDepth:
                    da11.valueList.Add(rebCont.val1);
                    da11.valueList.Add(rebCont.val2);
                    da11.valueList.Add(rebCont.val3);
                    da11.valueList.Add(rebCont.val4);
                    break;

                case QuantityTypes.Radius:
                case QuantityTypes.Diameter:
                    da11.valueList.Add(rebCont.val1);
                    da11.valueList.Add(rebCont.val2);
                    da11.valueList.Add(rebCont.val3);
                    break;
            }


            if (isDeduction)
            {
                da11.factor = -1;
            }
            bool b = da11.createDA11Line(true, out refDummy, true);

        }


        public void writeFormulaXY(lvPosition actPos, RebContainer rebCont, QuantityTypes typeDef, bool isDeduction, string description)
        {
            // Dispatches on rebCont.Formula: 3 and 5 go to writeFormula0305, 4 to writeFormula04,
            // 91 writes val1 with the unit m, and any other formula only shows a message box
            // naming the position.
            if (rebCont.Formula == 3)
            {
                writeFormula0305(actPos, rebCont, typeDef, isDeduction);
                return;
            }
            else if (rebCont.Formula == 4)
            {
                writeFormula04(actPos, rebCont, typeDef, isDeduction);
                return;
            }
            else if (rebCont.Formula == 5)
            {
                writeFormula0305(actPos, rebCont, typeDef, isDeduction);
                return;
            }

            else if (rebCont.Formula == 91)
            {
                string refDummy = writeFormula91(actPos, garvotorFormat.format(rebCont.val1, 3) + " m",  Datenart11.Kennzeichen.leer);
            }
            else
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Wert der Position " + actPos.OzOutput + " nicht berücksichtigt...", "Erstellung der Mengenermittlung", null);
            }
        }

        /// <summary>
        /// erstellt direkte Berechnungszeilen um vorschläge abzubrechen
        /// </summary>
        /// <param name="actPos"></param>
        public void closePreviousQTs(lvPosition actPos)
        {
            // A comment and a formula 19 Z line with the single value 0 are written to close
            // earlier proposals before new lines follow for this position.
            writeComment(actPos, "Die Mengenhauptposition im Teilleistungsverzeichnis schließt alle voheringen Vorschläge seit der letzten Hauptmengenposition ab.");

            string refeNummer;
            bool b = new Datenart11(cLink)
            {
                position = actPos,
                objectName = fullName,
                formula = "19",
                flag = Datenart11.Kennzeichen.Z,
                valueList = { 0 },
            }.createDA11Line(true, out refeNummer, true);
        }

        /// <summary>
        /// schreibt die Formel ab Formel 12 abwärts
        /// </summary>
        /// <returns></returns>
        public virtual bool writeFormula()
        {
            return true;
        }
        public virtual List<lvPosition> getAllPositions()
        {
            // Returns a new list, so changes to it do not affect lvPosListDirect, but the
            // positions in it are the same objects.
            List<lvPosition> retList = new List<lvPosition>();
            foreach (lvPosition pos in lvPosListDirect)
            {
                retList.Add(pos);
            }

            return retList;
        }

        /// <summary>
        /// nur für mg_linearanitemCommon und mg_Slab überschrieben
        /// </summary>
        /// <returns></returns>
        public virtual double getConnectedCurveLength()
        {
            return 0;
        }

        public double getConnCurveArea()
        {
            // Multiplies the connected curve length by the first position's thickness or width;
            // with no positions, or with the base getConnectedCurveLength, the result is 0.
            if (lvPosListDirect.Count > 0)
            {
                if (lvPosListDirect[0].useThickness)
                {
                    return getConnectedCurveLength() * lvPosListDirect[0].thickness;
                }
                else
                {
                    return getConnectedCurveLength() * lvPosListDirect[0].witdh;
                }
            }
            return 0;
        }
        public bool hasAnyPosWeight(string OZ)
        {
            // True when a position with exactly this oz has a specific weight above 0.
            foreach (lvPosition actPos in lvPosListDirect)
            {
                if (actPos.oz.Equals(OZ) == true && actPos.specificWeight > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public void getIndividualValuesByOZ(string OZ, out double thickness, out double width)
        {
            // Both outputs stay 0 when no position matches; otherwise the first match supplies
            // them.
            thickness = 0;
            width = 0;

            foreach (lvPosition actPos in lvPosListDirect)
            {
                if (actPos.oz.Equals(OZ))
                {
                    thickness = actPos.thickness;
                    width = actPos.witdh;
                    break;
                }
            }
        }

        public virtual string getMainPositionOZ()
        {
            // Returns the first position's oz; with no positions, or with a null first entry after
            // a message box, null is returned.
            if (hasAnyPosition())
            {
                if (lvPosListDirect[0] != null)
                {
                    return lvPosListDirect[0].oz;
                }
                else
                {
                    DialogResult result = garvotorMessageBox.ShowMessage("Die erste Position für das Objekt " + objectName + " ist leer...", "Fehler", null);
                }
            }
            return null;
        }

        public virtual bool hasAnyPosition()
        {
            if (lvPosListDirect.Count > 0)
            {
                return true;
            }
            return false;
        }

        public bool isMassExport()
        {
            // Exported only when the object has positions, passes exportD11's criteria filter and,
            // outside the Angebot phase, its calculation link is not yet calculated.
            if (hasAnyPosition() == false)
            {
                return false;
            }

            if (exportD11._Instance.IsFilteredByCrit(this) == false)
            {
                return false;
            }

            if (Leistungsverzeichnis.Instance.ProjektPhase != Leistungsverzeichnis.Projektphasen.Angebot)
            {
                if (cLink.IsCalculated())
                {
                    return false;
                }
            }

            return true;
        }

        public virtual bool writeFormula12(System.IO.StreamWriter sw)
        {
            return true;
        }


        #region Geometrie-Funktionen

        public string getLastPointNumber()
        {
            // Returns an empty string for a missing or empty list and Fehler when the last point
            // is not valid.
            if (pList == null)
            {
                return "";
            }

            if (pList.Count == 0)
            {
                return "";
            }

            int last = pList.Count - 1;
            if (pList[last].isValid == pointNumber.typ.valid)
            {
                return pList[last].PointName;
            }
            else
            {
                return "Fehler";
            }
        }

        public string getPointNumber(int pIndex)
        {
            if (pList == null)
            {
                return "";
            }

            if (pList.Count == 0)
            {
                return "";
            }

            // Indexes past the end return "Index nicht vorhanden"; only the upper bound is
            // checked, so pIndex must not be negative.
            if (pIndex > pList.Count - 1)
            {
                return "Index" + " nicht vorhanden";
            }

            if (pList[pIndex].isValid == pointNumber.typ.valid)
            {
                return pList[pIndex].PointName;
            }
            else
            {
                return "Fehler";
            }
        }


        public double getZ_ValFromPointlist(int pIndex)
        {
            // Returns 0 in every failing case, so a missing point cannot be told apart from a real
            // Z of 0; valid entries are cast to GeoPoint to read Z.
            if (pList == null)
            {
                return 0;
            }

            if (pList.Count == 0)
            {
                return 0;
            }

            if (pIndex > pList.Count - 1)
            {
                return 0;
            }

            if (pList[pIndex].isValid == pointNumber.typ.valid)
            {
                return ((GeoPoint)pList[pIndex]).Z;
            }
            else
            {
                return 0;
            }
        }


        public double getEllingArea()
        {
            if (objectPolyLine.PL.Count == 0)
            {
                return 0;
            }

            // Trapezoid sum over every edge plus the edge from the last point back to the first;
            // half its absolute value is the area. For (0,0), (1,0), (1,1), (0,1) the only
            // non-zero term is (1 − 0)·(1 + 1) = 2, giving area 1, and since the sum is positive
            // isClockwise becomes false. If the polyline already repeats its first point, the
            // closing term is 0.
            double sum = 0;
            for (int i = 0; i < objectPolyLine.PL.Count - 1; i++)
            {
                sum += (objectPolyLine.PL[i].X - objectPolyLine.PL[i + 1].X) * ((objectPolyLine.PL[i].Y) + (objectPolyLine.PL[i + 1].Y));
            }

            int lastIndex = objectPolyLine.PL.Count - 1;
            sum = sum + (objectPolyLine.PL[lastIndex].X - objectPolyLine.PL[0].X) * ((objectPolyLine.PL[lastIndex].Y) + objectPolyLine.PL[0].Y);

            if (sum > 0)
            {
                isClockwise = false;
            }

            return Math.Abs(sum / 2);
        }

        /// <summary>
        /// schreibt die D11-Berechnung zur Flächenabsugtraktion
        /// </summary>
        /// <param name="lastRefPageNumber"></param>
        /// <param name="mainPos"></param>
        public virtual void substractArea(ref string lastRefPageNumber, lvPosition mainPos, Datenart11.Kennzeichen locFlag)
        {
            Datenart11 da11;

            // Each subtraction area gets a comment and a line "previous reference - (area)" with
            // the area commercially rounded to three places; the new reference becomes
            // lastRefPageNumber, so deductions chain. Only the last line gets locFlag, the others
            // H.
            for (int i = 0; i < SArea.Count; i++)
            {
                writeComment(mainPos, "Flächenabzug vom " + SArea[i].Name);
                da11 = new Datenart11(cLink);
                da11.position = mainPos;
                da11.objectName = fullName;
                if (i == SArea.Count - 1)
                {
                    da11.flag = locFlag;
                }
                else
                {
                    da11.flag = Datenart11.Kennzeichen.H;
                }
                da11.formula = "00";
                da11.strValue = lastRefPageNumber + " - (" + talneRa.IF.CommercialRound(SArea[i].area, 3).ToString() + ")";
                da11.isPageNumberRef = true;

                // posSumValue is reduced by the unrounded area, so 120 with areas 12.3456 and 5
                // ends at 102.6544 while the lines show 12.346.
                bool z = da11.createDA11Line(true, out lastRefPageNumber, true);

                // ergebnisse in positionen aktualisieren
                mainPos.posSumValue = mainPos.posSumValue - SArea[i].area;
            }
        }

        public void stornoAreas(ref string lastRefPageNumber, lvPosition mainPos)
        {
            writeComment(mainPos, "Stornoberechnung von überflüssigen Flächen");
            string refe;
            // Writes one line with factor -1 that references lastRefPageNumber after setRefPage
            // has received it by ref; the new line's reference is not passed back, and in BRZ-free
            // mode createDA11Line gets false as its first argument.
            Datenart11 da11 = new Datenart11(cLink);
            da11.position = mainPos;
            da11.objectName = fullName;
            da11.flag = Datenart11.Kennzeichen.leer;
            da11.factor = -1;
            da11.formula = "00";

            clsBRZ._Instance.setRefPage(ref lastRefPageNumber);
            da11.strValue = lastRefPageNumber;
            da11.isPageNumberRef = true;
            if (exportD11._Instance.isBRZ_Free == true)
            {
                bool b = da11.createDA11Line(false, out refe, true);
            }
            else
            {
                bool c = da11.createDA11Line(true, out refe, true);
            }
        }

        public void calcCurveSegementsD12(System.IO.StreamWriter sw, ref string radiusRefPageNumber, ref string lastRefPageNumber, lvPosition mainPos, bool isFactor, bool is3D)
        {
            string formula26RefPageNumber;
            // One Datenart12 instance is reused for every combining line, with its fields
            // overwritten on each pass.
            Datenart12 da12 = new Datenart12();
            Datenart12 da12Sum = new Datenart12()
            {
                position = mainPos,
                objectName = fullName,
                flag = "+",
                commentText = "Mittelbandbogen en Detail:"
            };
            // Writes the header comment line with flag + before any arc lines.
            bool a1 = da12Sum.createDA12Line(sw, out formula26RefPageNumber);

            for (int i = 0; i < ArcList.Count; i++)
            {
                Datenart12 da12Commen = new Datenart12()
                {
                    position = mainPos,
                    objectName = fullName,
                    formula = "",
                    flag = "+",
                    commentText = "Bogenlänge für Bogensegment r = " + string.Format("{0:0.00}", ArcList[i]._Radius) + " m",
                };
                bool a2 = da12Commen.createDA12Line(sw, out formula26RefPageNumber);

                Datenart12 da = new Datenart12()
                {
                    position = mainPos,
                    objectName = fullName,
                    formula = "26",
                };

                // Formula 26 line with chord and Stich and flag "-"; its reference comes back
                // through radiusRefPageNumber, which is a ref parameter and so also reaches the
                // caller.
                da.valueList.Add(ArcList[i]._Sehne);
                da.description = "Chord";
                da.valueList.Add(ArcList[i]._Stich);
                da.flag = "-";

                bool created = da.createDA12Line(sw, out radiusRefPageNumber);
                // The last combining line is flagged "-" when factors follow and "L" otherwise,
                // and every earlier one is "-". Each line holds lastRefPageNumber, the arc's
                // operator and the arc reference, and its own reference replaces
                // lastRefPageNumber.
                if (i == ArcList.Count - 1)
                {
                    if (isFactor)
                    {
                        da12.flag = "-";
                    }
                    else
                    {
                        da12.flag = "L";
                    }
                    da12.position = mainPos;
                    da12.objectName = fullName;
                    da12.formula = "00";
                    da12.strValue = lastRefPageNumber + ArcList[i]._operator + radiusRefPageNumber;
                    da12.createDA12Line(sw, out lastRefPageNumber);
                }
                else
                {
                    da12.position = mainPos;
                    da12.objectName = fullName;
                    da12.formula = "00";
                    da12.flag = "-";
                    da12.strValue = lastRefPageNumber + ArcList[i]._operator + radiusRefPageNumber;

                    bool cNotRelevant = da12.createDA12Line(sw, out lastRefPageNumber);
                }
            }
        }
        #endregion

        public int CompareTo(mengenObj other)
        {
            // Numeric names are padded to ten digits so they sort by value: 9 and 10 compare as
            // 0000000009 and 0000000010. Other names are compared as they are by string.CompareTo,
            // which is culture-sensitive.
            string tempName = BuildName(ObjectName);
            string tempName2 = BuildName(other.ObjectName);
            return tempName.CompareTo(tempName2);
        }

        private string BuildName(string objectName)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            if (isValueNumeric(objectName))
            {
                // PadLeft leaves names of ten or more characters unchanged.
                string abc = builder.Append(objectName.PadLeft(10, '0')).ToString();
            }
            else
            {
                builder.Append(objectName);
            }
            return builder.ToString();
        }


        private bool isValueNumeric(string val)
        {
            int myIntTestVar = 0;
            // Numeric means whatever int.TryParse accepts, so numbers beyond the int range are
            // compared as text.
            return int.TryParse(val, out myIntTestVar);
        }


        public double IF_GetStation()
        {
            // Reads station for garvotor_interface_DA11_mengenObj; IF_SetStation writes the same
            // field.
            return station;
        }

        public void IF_SetStation(double value)
        {
            station = value;
        }
    }
}
