/*
 * Holds plain records for project, address, hour, mass-sum and completion data, plus two working
 * types. elementArea works out an element's area from whichever dimensions are positive, deducts
 * its openings in SArea, and writes Datenart11 lines for each lvPosition. writeResult walks the
 * positions in order and passes the last fully written position and its page reference into
 * writeResultByPos, which writes a comment line and a value line, sets posSumValue, and then lets
 * substractArea write the openings and lower that sum. clsCalculationLink keeps a period id, GUIDs
 * and finalisation state, and serializes them in three versions. When it reads an older version
 * that carries an old location id, it adds itself to the static CalculationLinkConverter list, and
 * ConvertToNew later maps that id to a location GUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using talneRa;
using sytaTec;
using caldero;
using solsaBex;

namespace callator
{
    /// <summary>
    /// Pairs a column name with its colType; the constructor leaves colValue empty until something
    /// assigns it.
    /// </summary>
    public class sqlSource
    {
        public string colName = "";
        public string colValue = "";
        public colType columnType;

        public sqlSource(string myName, colType myType)
        {
            colName = myName;
            columnType = myType;
        }
    }

    /// <summary>
    /// Plain record of an hour value with OrtNr and Bezeichnung; both string fields start empty
    /// rather than null.
    /// </summary>
    public class sollstunden
    {
        public double stunden;
        public string OrtNr = "";
        public string Bezeichnung = "";
    }

    public class stadienBRZ
    {
        public string ProjNr = "";
        public string Typ = "";

        /// <summary>
        /// Returns only Typ, so converting a stadienBRZ to text, for example in concatenation or a
        /// list display, shows the type and not ProjNr.
        /// </summary>
        public override string ToString()
        {
            return Typ;
        }
    }
    public class projectBRZAdress
    {
        public string AG = "";
        public string Zusatz = "";
        public string Strasse = "";
        public string PLZ = "";
        public string Ort = "";
    }

    /// <summary>
    /// The upper-case properties wrap the same fields, so writing PROJNR changes ProjNr and
    /// therefore the sort order from CompareTo.
    /// </summary>
    public class projectBRZ : IComparable<projectBRZ>
    {
        public string ProjNr = "";
        public string Kurzname = "";
        public string Bauvorhaben = "";

        public string PROJNR
        {
            get { return ProjNr; }
            set { ProjNr = value; }
        }

        public string KURZNAME
        {
            get { return Kurzname; }
            set { Kurzname = value; }
        }

        public string BAUVORHABEN
        {
            get { return Bauvorhaben; }
            set { Bauvorhaben = value; }
        }

        public int CompareTo(projectBRZ otherProject){
            // Sorts by project number as text with the culture-aware string comparison, so "10"
            // sorts before "9". A null otherProject, or a null ProjNr on this object, throws
            // instead of returning a result.
            return ProjNr.CompareTo(otherProject.ProjNr);
        }
    }

    public class companyAddress
    {
        /// <summary>
        /// BNR and BEZEICHNUNG are aliases that read and write the same storage as BetrNr and
        /// Bezeichnung.
        /// </summary>
        public string BNR { get { return BetrNr; } set { BetrNr = value; } }
        public string BetrNr = "";

        public string BEZEICHNUNG { get { return Bezeichnung; } set { Bezeichnung = value; } }
        public string Bezeichnung = "";

        public string Strasse = "";
        public string PLZ = "";
        public string Ort = "";
    }

    public class massSum
    {
        public string OZ = "";
        public string text = "";
        public double value = 0.0;

        /// <summary>
        /// Formats value with the current culture and no rounding, replaces every '.' with 'Z', and
        /// appends Datenart11.formelEnde. For 12.5 this gives "12Z5" when the culture uses a point,
        /// and "12,5" unchanged when it uses a comma.
        /// </summary>
        public string formula91
        {
            get
            {
                return string.Format("{0}", value).Replace(".", "Z") + Datenart11.formelEnde;
            }
        }

    }

    /// <summary>
    /// Date is held as text, so nothing here parses or checks it.
    /// </summary>
    public class fertigStellung
    {
        public string typ = "";
        public string Nummer = "";
        public string datum = "";
    }

    /// <summary>
    /// Chooses the shape by which fields are positive. Length and width both above zero give a
    /// triangle, trapezoid or rectangle; otherwise a positive radius gives a circle; otherwise
    /// ersatzflaeche is used. The constructor sets objektType to da11Typ.hb.
    /// </summary>
    public class elementArea : mengenObj
    {
        private double length = 0;
        private double width = 0;
        /// <summary>
        /// Starts at -1 so that the trapezoid branch only applies once a positive second width has
        /// been assigned; zero or a negative value counts as not set.
        /// </summary>
        private double width2 = -1;
        private double radius = 0;
        private double meterLength = 0;
        /// <summary>
        /// Becomes the first part of the description text for running-metre positions in
        /// writeResultByPos.
        /// </summary>
        private string meterLengthText = Datenart11.tAnzahl;
        private double thickness = 0;
        private bool isTriangle = false;

        /// <summary>
        /// Fallback area, used only when neither length with width nor radius is positive; it is
        /// returned without rounding.
        /// </summary>
        public double ersatzflaeche = 0;

        public elementArea() : base()
        {
            objektType = da11Typ.hb;
        }

        public double Thickness { get { return thickness; } set { thickness = value; } }
        public double Length { get { return length; } set { length = value; } }
        public double Width { get { return width; } set { width = value; } }
        public double Width2 { get { return width2; } set { width2 = value; } }
        public double Radius { get { return radius; } set { radius = value; } }
        public double MeterLength { get { return meterLength; } set { meterLength = value; } }
        public string MeterLengthText { get { return meterLengthText; } set { meterLengthText = value; } }
        public bool IsTriangle { get { return isTriangle; } set { isTriangle = value; } }

        /// <summary>
        /// These strings use the current culture and no rounding, so AreaFormulaStr may show commas
        /// as decimal separators.
        /// </summary>
        public string ThicknessAsStr { get { return string.Format("{0}", thickness); } }
        public string LengthAsStr { get { return string.Format("{0}", length); } }
        public string WidthAsStr { get { return string.Format("{0}", width); } }
        public string Width2AsStr { get { return string.Format("{0}", width2); } }
        public string RadiusAsStr { get { return string.Format("{0}", radius); } }
        public string MeterLengthAsStr { get { return string.Format("{0}", meterLength); } }
        public string AreaAsStrResult { get { return string.Format("{0}", getTotalArea()); } }
        /// <summary>
        /// Follows the same branch order as getTotalArea, so the text and the number describe the
        /// same shape. For length 4, width 3 and width2 2 (not a triangle) it gives "(3 m + 2 m)/2
        /// * 4 m=10". A triangle ignores width2. A positive length with zero width falls through to
        /// the radius check.
        /// </summary>
        public string AreaFormulaStr
        {
            get
            {
                if (length > 0)
                {
                    if (width > 0)
                    {
                        if (isTriangle)
                        {
                            return LengthAsStr + " m * " + WidthAsStr + " m" + "/2=" + AreaAsStrResult;
                        }
                        else
                        {
                            if (width2 > 0)
                            {
                                return "(" + WidthAsStr + " m + " + Width2AsStr + " m)/2 * " + LengthAsStr + " m" + "=" + AreaAsStrResult;
                            }
                            return LengthAsStr + " m * " + WidthAsStr + " m" + "=" + AreaAsStrResult;
                        }
                    }
                }
                if (radius > 0)
                {
                    // The pi text is used only for display; the computed result uses Math.PI.
                    string pi = "3.14159";
                    return RadiusAsStr + " m" + " ^2 * * " + pi + "=" + AreaAsStrResult;
                }
                else
                {
                    // The fallback returns the bare number, with no formula and no "=".
                    return string.Format("{0}", ersatzflaeche);
                }

            }
        }

        /// <summary>
        /// Examples: a triangle with length 4 and width 3 gives 6; a radius of 1.5 gives 7.0685…
        /// rounded to 7.069. Computed shapes are rounded to three decimals, while ersatzflaeche is
        /// returned as stored. A negative length skips straight to the radius and fallback checks.
        /// </summary>
        public double getTotalArea()
        {
            double total = 0;
            if (length > 0)
            {
                if (width > 0)
                {
                    if (isTriangle)
                    {
                        total = length * width / 2;
                    }
                    else
                    {
                        if (width2 > 0)
                        {
                            total = ((width + width2) / 2) * length;
                        }
                        else
                        {
                            total = length * width;
                        }

                    }
                    total = Math.Round(total, 3);
                    return total;
                }
            }
            if (radius > 0)
            {
                total = Math.Pow(radius, 2) * Math.PI;
                total = Math.Round(total, 3);
                return total;
            }
            return ersatzflaeche;
        }

        /// <summary>
        /// Writes isAreaPos into every opening before asking isSubstract, so the openings keep the
        /// flag from the most recent call. For a base area of 10 with subtracted openings of 1.2
        /// and 0.8, the result is 8. The rounding is applied once, after all deductions.
        /// </summary>
        public double getTotalAreaWithSub(bool isAreaPos)
        {
            double total = getTotalArea();
            foreach (subtractArea tmp in SArea)
            {
                tmp.isAreaPos = isAreaPos;
                if (tmp.isSubstract())
                {
                    total -= tmp.area;
                }
            }
            return Math.Round(total, 3);
        }

        /// <summary>
        /// Sets the same flag on each opening it visits and stops at the first one that counts as
        /// subtracted. An empty SArea gives false.
        /// </summary>
        public bool hasSubstract(bool isAreaPos)
        {
            bool hasSubstract = false;
            foreach (subtractArea tmp in SArea)
            {
                tmp.isAreaPos = isAreaPos;
                if (tmp.isSubstract())
                {
                    hasSubstract = true;
                    break;
                }
            }
            return hasSubstract;
        }

        /// <summary>
        /// For each opening, writes a Stern comment line and then a value line with factor -1; a
        /// non-general opening also gets a following Z line. mainPos.posSumValue is reduced by each
        /// opening's area once its value line has been written.
        /// </summary>
        public override void substractArea(ref string lastRefPageNumber, lvPosition mainPos, Datenart11.Kennzeichen locFlag)
        {
            string refPageNumber;
            string strDescr = "";
            for (int i = 0; i < SArea.Count; i++)
            {
                // Chooses the label prefix from recessType; any type not listed falls back to
                // "Aussparung: ".
                if (SArea[i].recessType == recessTypeList.window)
                {
                    strDescr = "Fenster: ";
                }
                else if (SArea[i].recessType == recessTypeList.door)
                {
                    strDescr = "Tür: ";
                }
                else if (SArea[i].recessType == recessTypeList.lintel)
                {
                    strDescr = "Sturz: ";
                }
                else if (SArea[i].recessType == recessTypeList.ceilingRecess)
                {
                    strDescr = "Deckenaussparung: ";
                }
                else
                {
                    strDescr = "Aussparung: ";
                }

                // The opening takes the position's isAreaPos before isSubstract is evaluated.
                SArea[i].isAreaPos = mainPos.isAreaPos;

                bool isSubstract = SArea[i].isSubstract();

                //only commet with calculation
                Datenart11 da11CommentNotIncl = new Datenart11(cLink);
                da11CommentNotIncl.position = mainPos;
                da11CommentNotIncl.objectName = this.fullName;
                da11CommentNotIncl.flag = Datenart11.Kennzeichen.Stern;
                string comment = strDescr + SArea[i].Name + ": L " + String.Format("{0}", SArea[i].length) + "*B " + String.Format("{0}", SArea[i].width) + " = " + String.Format("{0}", SArea[i].area);
                // Curved openings, meaning those with a non-empty CurveList, replace the L*B text
                // with the approximation text, because their area is not length times width.
                if (SArea[i].cCurve.CurveList.Count > 0)
                {
                    comment = strDescr + SArea[i].Name + ": Fläche näherung = " + String.Format("{0}", SArea[i].area);
                }
                // General openings get the "Aussparungen von " prefix; all others get the fixed
                // note text placed directly in front of the description.
                if (SArea[i].isGeneralSubstract)
                {
                    da11CommentNotIncl.commentText = "Aussparungen von " + comment;
                }
                else
                {
                    da11CommentNotIncl.commentText = "nicht berechnet, da nicht größer als 2,50 m" + comment;
                }
                // The page reference from the comment line is discarded; only value lines report
                // back through lastRefPageNumber.
                da11CommentNotIncl.createDA11Line(false, out refPageNumber);

                Datenart11 da11Creation = new Datenart11(cLink);
                da11Creation.position = mainPos;
                da11Creation.objectName = this.fullName;
                // General openings use locFlag, except the opening that equals the last element of
                // SArea, which gets Z. Non-general openings always use H.
                if (SArea[i].isGeneralSubstract)
                {
                    da11Creation.flag = locFlag;

                    if (SArea[i] == SArea.Last())
                    {
                        da11Creation.flag = Datenart11.Kennzeichen.Z;
                    }
                }
                else
                {
                    da11Creation.flag = Datenart11.Kennzeichen.H;
                }

                // Openings without a curve are written as length by width (times a set thickness
                // for square metre positions); curved ones use their approximated area as a
                // literal value.
                if (SArea[i].cCurve.CurveList.Count == 0)
                {
                    da11Creation.formula = Datenart11.formelFläche;
                    da11Creation.valueList.Add(SArea[i].length);
                    da11Creation.valueList.Add(SArea[i].width);
                    if (mainPos.unit == Datenart11.tQuadratmeter && thickness > 0)
                    {
                        da11Creation.valueList.Add(thickness / 1);
                    }
                }
                else
                {
                    da11Creation.formula = Datenart11.formelFlächeOhne;
                    da11Creation.strValue = formatTool.formatedStr(SArea[i].area, 2);
                    if (mainPos.unit == Datenart11.tQuadratmeter && thickness > 0)
                    {
                        da11Creation.strValue = da11Creation.strValue + "*" + formatTool.formatedStr(thickness, 2);
                    }
                    da11Creation.strValue = da11Creation.strValue + Datenart11.formelEnde;
                }

                // Each opening's value line carries a page reference and factor -1; the area
                // deduction from posSumValue is made separately, just below.
                da11Creation.isPageNumberRef = true;
                da11Creation.factor = -1;

                // Each opening overwrites lastRefPageNumber, so the caller ends up with the page
                // reference of the last value line written here.
                bool ok = da11Creation.createDA11Line(true, out lastRefPageNumber);
                mainPos.posSumValue -= SArea[i].area;
                // Each H value line is immediately followed by its own Z line, built with area
                // formula values 0.0 and 0.0.
                if (da11Creation.flag == Datenart11.Kennzeichen.H)
                {
                    da11Creation = new Datenart11(cLink);
                    da11Creation.position = mainPos;
                    da11Creation.objectName = this.fullName;
                    da11Creation.flag = Datenart11.Kennzeichen.Z;
                    da11Creation.formula = Datenart11.formelFläche;
                    da11Creation.valueList.Add(0.0);
                    da11Creation.valueList.Add(0.0);
                    da11Creation.isPageNumberRef = true;
                    ok = da11Creation.createDA11Line(true, out lastRefPageNumber);
                }

            }
            return;
        }

        /// <summary>
        /// Writing the formula means writing the full result, and the return value is
        /// writeResult's.
        /// </summary>
        public override bool writeFormula()
        {
            return writeResult();
        }

        /// <summary>
        /// Copies the element's thickness into each opening and then recalculates it. This must run
        /// after Thickness is set and before getTotalAreaWithSub or substractArea read tmp.area;
        /// otherwise the openings keep their previous values.
        /// </summary>
        public void iniSubstractAreas()
        {
            foreach (subtractArea tmp in SArea)
            {
                tmp.thickness = thickness;
                tmp.calcAreaAndVolume();
            }
        }

        /// <summary>
        /// Writes the extra comments, the element name, and then a single formula line built by
        /// actPos.getDA11Formula91 from getTotalArea. No openings are written, and the result is
        /// always true.
        /// </summary>
        public override bool writeResultSimple(lvPosition actPos)
        {
            writeAdditionalComments(actPos);

            //write element name
            writeComment(actPos, fullName);

            string eqResult = actPos.getDA11Formula91(getTotalArea(), true, true);
            writeFormula91(actPos, eqResult, Datenart11.Kennzeichen.leer);

            return true;
        }

        /// <summary>
        /// Returns false when there are no positions. Otherwise lastPosition and refPageNumber
        /// carry over from one position to the next. For units m², m² and lfm, the first m²
        /// position is written in full with its openings, the second only refers to the page
        /// reference written just before it, and the lfm position is written in full again.
        /// </summary>
        public override bool writeResult()
        {
            if (lvPosListDirect.Count < 1)
            {
                return false;
            }

            string refPageNumber = "";
            double total = getTotalArea();

            string t = lvPosListDirect[0].unit;

            lvPosition lastPosition = null;
            // In Aufm_Aus mode the positions are first put into lvPosition's own sort order, so
            // the same-unit grouping follows that order.
            if (exportD11._Instance.REB_Mode == exportREB_Mode.Aufm_Aus)
            {
                //nach least info updates sortieren falls neue listen reingekommen sind
                lvPosListDirect.Sort();
            }

            foreach (lvPosition tmp in lvPosListDirect)
            {
                bool ok = writeResultByPos(tmp, ref lastPosition, ref refPageNumber);
            }

            return true;
        }

        /// <summary>
        /// Writes a comment line, the extra comments, and one value line, then sets posSumValue.
        /// Openings follow only when the position is written in full. Always returns true.
        /// </summary>
        public bool writeResultByPos(lvPosition currentPos, ref lvPosition lastPos, ref string mainRefPageNumber, string namePrefix = "", Datenart11.Kennzeichen locFlag = Datenart11.Kennzeichen.leer, bool writeHoles = true)
        {
            string refPageNumber = "";
            bool writeSumComment = false;

            Datenart11 da11 = new Datenart11(cLink);
            Datenart11 da11Creation = new Datenart11(cLink);
            da11.position = currentPos;
            da11.objectName = this.fullName;

            da11.flag = Datenart11.Kennzeichen.Stern;

            // The description depends only on the unit: m², running metre and piece each have
            // their own text, and any other unit gets "Stk.".
            if (currentPos.unit == Datenart11.tQuadratmeter)
            {
                da11Creation.description = "Stk. Baugrund";
            }
            else if (currentPos.unit == Datenart11.tLaufmeter)
            {
                da11Creation.description = meterLengthText + " Baugrund";
            }
            else if (currentPos.unit == Datenart11.tStueck)
            {
                da11Creation.description = "Anlage pauschal";
            }
            else
            {
                da11Creation.description = "Stk.";
            }



            string name = fullName;

            // A non-empty prefix is joined to the name with a single space.
            if (namePrefix != string.Empty)
            {
                name = namePrefix + " " + name;
            }

            // When the previous full position has the same unit, the comment refers to its OZ.
            // Either way the comment text is cut to 50 characters.
            if (lastPos != null && lastPos.unit == currentPos.unit)
            {
                writeSumComment = true;
                da11.commentText = exportTools._Instance.getMaxStringLength("Ö 5.1.01.0010.0020 Abrechnung wie OZ " + lastPos.oz + " "
                       + name, 50);
            }
            else
            {
                da11.commentText = exportTools._Instance.getMaxStringLength(name, 50);
            }


            bool ok1 = da11.createDA11Line(false, out refPageNumber);

            writeAdditionalComments(currentPos);



            da11Creation.position = currentPos;
            // Stores the thickness on the shared position object, so the caller and any later
            // writer for this position see it.
            da11Creation.position.thickness = thickness;
            da11Creation.objectName = name;

            da11Creation.flag = locFlag;


            // A same-unit position gets no formula of its own; its value is only the most recent
            // page reference plus the end marker.
            if (writeSumComment)
            {
                //pr. posnumber ausgeben
                da11Creation.formula = Datenart11.formelFlächeOhne;
                da11Creation.strValue = mainRefPageNumber + Datenart11.formelEnde;
                da11Creation.isPageNumberRef = true;
            }
            else
            {
                // lastPos moves only on positions that are written in full, so a run of same-unit
                // positions keeps referring to the first OZ of the run.
                lastPos = currentPos;

                // Unit-specific branches come before the shape check: running metres write
                // meterLength with two decimals, and pieces write a fixed 1.
                if (currentPos.unit == Datenart11.tLaufmeter)
                {
                    da11Creation.formula = Datenart11.formelFlächeOhne;
                    da11Creation.strValue = formatTool.formatedStr(meterLength, 2) + Datenart11.formelEnde;
                }
                else if (currentPos.unit == Datenart11.tStueck)
                {
                    //pauschalen ausgeben
                    da11Creation.formula = Datenart11.formelFlächeOhne;
                    da11Creation.strValue = formatTool.formatedStr(1, 2) + Datenart11.formelEnde;
                }
                else if ((length > 0 && width > 0))
                {
                    // Value order depends on the formula: a triangle passes length and width, a
                    // trapezoid passes width, width2 and length, and a rectangle passes length and
                    // width.
                    if (isTriangle)
                    {
                        da11Creation.formula = Datenart11.formelFächeGRD;
                        da11Creation.valueList.Add(length);
                        da11Creation.valueList.Add(width);
                    }
                    else
                    {
                        if (width2 > 0)
                        {
                            da11Creation.formula = Datenart11.formelFlächeOhneGRD;
                            da11Creation.valueList.Add(width);
                            da11Creation.valueList.Add(width2);
                            da11Creation.valueList.Add(length);
                        }
                        else
                        {
                            da11Creation.formula = Datenart11.formelFläche;
                            da11Creation.valueList.Add(length);
                            da11Creation.valueList.Add(width);
                        }
                    }

                    // Thickness is added as an extra value only for m² positions with a positive
                    // thickness.
                    if (currentPos.unit == Datenart11.tQuadratmeter && thickness > 0)
                    {
                        da11Creation.valueList.Add(thickness / 1);
                    }
                }
                else if (radius > 0)
                {
                    // A circle passes the radius and the constant 400 as its values.
                    da11Creation.formula = Datenart11.formelRadCircle;
                    da11Creation.valueList.Add(radius);
                    da11Creation.valueList.Add(400);

                    if (currentPos.unit == Datenart11.tQuadratmeter && thickness > 0)
                    {
                        da11Creation.valueList.Add(thickness / 1);
                    }
                }
                else
                {
                    // The fallback writes ersatzflaeche with two decimals as literal text, with
                    // "*thickness" appended for m² positions that have a thickness.
                    da11Creation.formula = Datenart11.formelFlächeOhne;
                    da11Creation.strValue = formatTool.formatedStr(ersatzflaeche, 2);
                    if (currentPos.unit == Datenart11.tQuadratmeter && thickness > 0)
                    {
                        da11Creation.strValue = da11Creation.strValue + "*" + formatTool.formatedStr(thickness, 2);
                    }
                    da11Creation.strValue = da11Creation.strValue + Datenart11.formelEnde;
                }
            }

            bool ok = da11Creation.createDA11Line(false, out refPageNumber);
            // The value line's page reference becomes the one that the next same-unit position
            // will refer to.
            mainRefPageNumber = refPageNumber;

            // Overwrites posSumValue rather than adding to it: the area in general, meterLength
            // for running metres, or 1.0 for pieces. This happens even for same-unit reference
            // positions.
            da11Creation.position.posSumValue = getTotalArea();

            if (currentPos.unit == Datenart11.tLaufmeter)
            {
                da11Creation.position.posSumValue = meterLength;
            }
            else if (currentPos.unit == Datenart11.tStueck)
            {
                da11Creation.position.posSumValue = 1.0;
            }

            // Openings are written only for full positions with writeHoles set and a non-empty
            // SArea, after which the last opening line's page reference is handed back.
            if (writeHoles && !writeSumComment)
            {

                if (SArea.Count > 0)
                {
                    substractArea(ref refPageNumber, currentPos, Datenart11.Kennzeichen.leer);
                    mainRefPageNumber = refPageNumber;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Process-wide queue of links that were read from version 1 or 2 data with a non-empty old
    /// location id. Callers get a read-only wrapper; nothing in this class removes entries, and a
    /// link read twice is added twice.
    /// </summary>
    public static class CalculationLinkConverter
    {
        static List<clsCalculationLink> linksToConvert = new List<clsCalculationLink>();

        public static IReadOnlyList<clsCalculationLink> LinksToConvert
        {
            get { return linksToConvert.AsReadOnly(); }
        }

        public static void AddCalculationLink(clsCalculationLink linkToConvert)
        {
            linksToConvert.Add(linkToConvert);
        }
    }

    /// <summary>
    /// Links a calculation to a period (azid), GUIDs and finalisation state. A link counts as
    /// calculated once azid is non-empty, and SetAZ never replaces an azid that has already been
    /// set.
    /// </summary>
    public class clsCalculationLink : SerializationInterface, garvotor_interface_DA11_clsCalculationLink
    {
        //"AZID für den Übergabe AZ. Sobald belegt: fertiggestellt";
        private string azid = string.Empty;
        private Guid ktID = Guid.Empty;
        private Guid objID = Guid.Empty;
        private Guid garvotorOrtID = Guid.Empty;
        /// <summary>
        /// Filled only when version 1 or 2 data is read; ConvertToNew turns it into a location GUID
        /// and empties it.
        /// </summary>
        public string oldBrzOrtID = "";

        /// <summary>
        /// DateTime.MinValue means no date; a stored 1900-01-01 is turned into MinValue when it is
        /// read.
        /// </summary>
        private DateTime finalisationReal = DateTime.MinValue;
        private DateTime finalisationPlaned = DateTime.MinValue;
        private bool isFinalizedReal = false;

        /// <summary>
        /// Set only through the constructor. When true, SetAZ assigns the period but never
        /// finalises the link.
        /// </summary>
        bool isKM_Link = false;

        public clsCalculationLink()
        {

        }
        public clsCalculationLink(bool isKM)
        {
            isKM_Link = isKM;
        }

        public Guid KtID
        {
            get
            {
                return ktID;
            }
            set
            {
                ktID = value;
            }
        }

        public DateTime FinalisationReal
        {
            get
            {
                return finalisationReal;
            }
            set
            {
                finalisationReal = value;
            }
        }

        public DateTime FinalisationPlaned
        {
            get
            {
                return finalisationPlaned;
            }
            set
            {
                finalisationPlaned = value;
            }
        }

        public string Azid
        {
            get
            {
                return azid;
            }
            set
            {
                azid = value;
            }
        }

        /// <summary>
        /// Write-only: null or blank ids are ignored, and any other id is looked up, or created, as
        /// a location whose GUID is stored.
        /// </summary>
        public string BrzOrtID
        {
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    return;
                }
                garvotorOrtID = Garvotor_Locations.Instance.GetOrCreateLocation(value);
            }
        }

        /// <summary>
        /// Both this property and UnformattedBrzOrtID return the same lookup of garvotorOrtID.
        /// </summary>
        public string FormattedBrzOrtID
        {
            get
            {
                return Garvotor_Locations.Instance.GetBrzOrtID(garvotorOrtID);
            }
        }

        public string UnformattedBrzOrtID
        {
            get
            {
                return Garvotor_Locations.Instance.GetBrzOrtID(garvotorOrtID);
            }
        }

        /// <summary>
        /// Only whether the id exists matters; the location that was found is discarded.
        /// </summary>
        public bool HasBrzID()
        {
            Garvotor_Location oLoc;
            return Garvotor_Locations.Instance.HasBrzOrtID(garvotorOrtID, out oLoc);
        }

        public bool IsFinalizedReal
        {
            get
            {
                return isFinalizedReal;
            }
            set
            {
                isFinalizedReal = value;
            }
        }

        public bool IsKM_Link
        {
            get { return isKM_Link; }
        }

        public Guid GarvotorOrtID
        {
            get
            {
                return garvotorOrtID;
            }
            set
            {
                garvotorOrtID = value;
            }
        }

        /// <summary>
        /// Resets period, KT id, dates, flag and location, but keeps objID, oldBrzOrtID and the
        /// isKM_Link setting.
        /// </summary>
        public void Clear()
        {
            azid = "";
            ktID = Guid.Empty;
            finalisationReal = DateTime.MinValue;
            finalisationPlaned = DateTime.MinValue;
            isFinalizedReal = false;
            garvotorOrtID = Guid.Empty;
        }
        /// <summary>
        /// The order of the Add calls is the stored layout of each version, so reordering them
        /// breaks reading. Version 3 stores the location GUID where versions 1 and 2 store
        /// oldBrzOrtID. Reading version 1 leaves finalisationPlaned and isFinalizedReal unchanged.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(3);

            if (cb.SerializationVersion == 3)
            {
                cb.AddString(ref azid);
                ktID = cb.AddGUID(ktID);
                this.finalisationReal = cb.AddDateTime(finalisationReal);
                this.finalisationPlaned = cb.AddDateTime(finalisationPlaned);
                cb.AddBool(ref this.isFinalizedReal);
                garvotorOrtID = cb.AddGUID(garvotorOrtID);
            }
            else
                if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref azid);
                ktID = cb.AddGUID(ktID);
                cb.AddString(ref this.oldBrzOrtID);
                this.finalisationReal = cb.AddDateTime(finalisationReal);
                this.finalisationPlaned = cb.AddDateTime(finalisationPlaned);
                cb.AddBool(ref this.isFinalizedReal);
            }
            else
            if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref azid);
                ktID = cb.AddGUID(ktID);
                cb.AddString(ref this.oldBrzOrtID);
                this.finalisationReal = cb.AddDateTime(finalisationReal);
            }

            // The 1900-01-01 normalisation happens only when reading.
            if (cb.IsReadMode() && this.finalisationReal == new DateTime(1900, 01, 01))
            {
                this.finalisationReal = DateTime.MinValue;
            }

            //v3 neu daher nur für ältere relevant
            if (cb.SerializationVersion < 3)
            {
                //fall in den ungüliugen guid kommt button mit convert oder löschen
                if (cb.IsReadMode())
                {
                    // Only links read with a non-empty old id are queued for conversion.
                    if (this.oldBrzOrtID != string.Empty)
                    {
                        CalculationLinkConverter.AddCalculationLink(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// The copy carries the period, ids, dates and flag, but not objID, oldBrzOrtID or
        /// isKM_Link, so a copy is always a non-KM link.
        /// </summary>
        public clsCalculationLink createCopy()
        {
            clsCalculationLink newLink = new clsCalculationLink() { azid = azid, ktID = ktID, garvotorOrtID = garvotorOrtID, finalisationReal = finalisationReal, finalisationPlaned = finalisationPlaned, isFinalizedReal = isFinalizedReal };
            return newLink;
        }

        /// <summary>
        /// An empty azid never qualifies; otherwise the link qualifies as long as its period is not
        /// closed.
        /// </summary>
        public bool IsExportCandidate()
        {
            if (azid == string.Empty)
            {
                return false;
            }

            return !GARVOTOR_Abrechnungszeitraume._Instance.IsClosedAZ(azid);

        }

        public void ConvertToNew()
        {
            garvotorOrtID = Garvotor_Locations.Instance.GetOrCreateLocation(oldBrzOrtID);
            oldBrzOrtID = "";
        }

        /// <summary>
        /// Any non-empty azid counts, including one made only of whitespace.
        /// </summary>
        public bool IsCalculated()
        {
            if(azid != string.Empty)
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// True only when the link is finalised and still has no azid.
        /// </summary>
        public bool isReadyButNotCalculated()
        {
            if(IsFinalizedReal == false)
            {
                return false;
            }

            if(IsCalculated() == false)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Acts only when azid is blank after trimming. Finalisation is set only when requested, on
        /// a non-KM link that is not yet finalised, so an existing FinalisationReal is kept.
        /// </summary>
        public void SetAZ(GARVOTOR_Abrechnungszeitraume.GARVOTOR_Abrechnungszeitraum actLocAZ, bool isSetFinal, DateTime finalDate)
        {
            if (azid.Trim() == string.Empty)
            {
                azid = actLocAZ.Nummer.ToString();

                if (isSetFinal && !isKM_Link)
                {
                    if (IsFinalizedReal == false)
                    {
                        FinalisationReal = finalDate;
                        IsFinalizedReal = true;
                    }
                }
            }
        }

        public string IF_GetBrzOrtID()
        {
            return Garvotor_Locations.Instance.GetBrzOrtID(garvotorOrtID);
        }

        /// <summary>
        /// Unlike the BrzOrtID setter, this passes blank ids to the location lookup as well.
        /// </summary>
        public void IF_SetBrzOrtID(string id)
        {
            garvotorOrtID = Garvotor_Locations.Instance.GetOrCreateLocation(id);
        }

        public Guid IF_GetKTID()
        {
            return this.ktID;
        }

        public void IF_SetKTID(Guid id)
        {
            this.ktID = id;
        }

        public Guid IF_GetObjID()
        {
            return objID;
        }

        public void IF_SetObjID(Guid id)
        {
            objID = id;
        }

        /// <summary>
        /// Reads and writes the same GUID as GarvotorOrtID.
        /// </summary>
        public Guid IF_GetLocationID()
        {
            return garvotorOrtID;
        }

        public void IF_SetLocationID(Guid id)
        {
            this.garvotorOrtID = id;
        }
    }
}
