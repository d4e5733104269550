/*
 * Represents one quantity record of a position (flag, factor, formula number, numeric values and
 * formula text) and renders it as a fixed-width export line starting with "11", which it then
 * registers with the exportD11 singleton. Values come in through the constructors,
 * SetCaculationlink, AddFormulaValues or addValue. GetResult turns them into a first result for
 * each formula number and a second result scaled by factor, and Result, totalResult and the
 * significant-result members choose between the two. createDA11Line builds da11Line from the
 * position, flag, description, factor and a rebuilt strValue. It hands an overlong strValue to
 * splitValue and overlong comment text to extra copies, and each of those goes through
 * createDA11Line again. Records share state through exportD11._Instance, PageCounterTool._Instance
 * and Leistungsverzeichnis.Instance, and copies made with createCopy(false) share one lvPosition
 * object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using GeometrieManager;
using talneRa;
using solvino;
using sytaTec;
using caldero;
using fennoNor;

namespace callator
{
    /// <summary>
    /// Ordering compares the lvPosition objects only, so records of the same position compare equal
    /// whatever their values. Serialization goes through DefineSerializationData.
    /// </summary>
    public class Datenart11 : IComparable<Datenart11>, SerializationInterface, solsaBex.IPositionQuantity
    {
        /// <summary>
        /// List of flags used in the DA11 lines
        /// </summary>
        public enum Kennzeichen
        {
            /// <summary>
            /// getFlagAsString writes Stern as "L" and leer as a single space. GetFlagValue writes
            /// Stern as "L" and leer as an empty string. Every other member is written by its enum
            /// name, so multi-letter names such as AUFREMO appear in full in the flag column.
            /// </summary>
            Stern = 0,
            /// <summary>
            /// IsHelpValue is true only for this member.
            /// </summary>
            H = 1,
            E = 2,
            /// <summary>
            /// createDA11Line looks up the page number a second time for records with this flag.
            /// </summary>
            Z = 3,
            P = 4,
            S = 5,
            /// <summary>
            /// splitValue gives this flag to every piece of a split line except the last, so only
            /// the last piece keeps the record's own flag.
            /// </summary>
            leer = 6,
            zero = 7,
            N = 8,
            AUFREMO = 9,
            Abdichtung = 10,
            additiv = 11,
            multiplyLine = 12,
            netAmount = 13
        }

        /// <summary>
        /// createDA11Line sets this value from the record added to the export list just before it.
        /// If that record ended a block (lastLine), this one becomes firstLine. Formulas 91, 62 and
        /// 72 give none, and all others give lastLine. Formulas 84, 75, 76 and 62 also switch to
        /// lastLine when they close their value block with ";".
        /// </summary>
        public enum RowAttributes
        {
            none = 0,
            firstLine = 1,
            lastLine = 2
        }

        // Formula numbers (see GetResult) and unit texts of the DA11 lines
        public const string formelEnde = ";";
        /// <summary>
        /// GetResult computes from these formula numbers: "84" multiplies the first two values (or
        /// three if the third is non-zero), "91" evaluates strValue as text, "80" gives a*b/2, "85"
        /// gives (a+b)*c/2, "87" gives a²·b·π/400 and "89" gives a*b*2/3. Within this class the
        /// literals are compared directly rather than these constants.
        /// </summary>
        public const string formelFläche = "84";
        public const string formelFlächeOhne = "91";
        public const string formelFächeGRD = "80";
        public const string formelFlächeOhneGRD = "85";
        public const string formelRadCircle = "87";
        public const string SegmentAreaOnly = "89";
        public const string tQuadratmeter = "m2";
        public const string tLaufmeter = "m";
        public const string tStueck = "Stk";
        public const string tAnzahl = "Anzahl";

        /// <summary>
        /// SetCaculationlink fills this with a four-digit year followed by a two-digit month. It
        /// stays "" when the link has no finalisation date after DateTime.MinValue.
        /// </summary>
        public string CreationPeriod { get; set; } = "";

        public Datenart11.Kennzeichen KennzeichenList;
        /// <summary>
        /// The enum value picks the layout in createDA11Line: Stern writes comment text, and every
        /// other flag writes description, factor, formula and values. Its text form fills the
        /// single flag column.
        /// </summary>
        public Datenart11.Kennzeichen flag;
        /// <summary>
        /// A zero factor makes Result and GetSignificantResult return the unscaled first result.
        /// Any other value selects firstResult*factor. In the export line its magnitude is written
        /// in thousandths and its sign in a separate column.
        /// </summary>
        public double factor;
        /// <summary>
        /// fillListValues uses these texts only when valueList is empty. It pads each entry to 7
        /// columns and takes at most four.
        /// </summary>
        public List<string> valueListStr;
        /// <summary>
        /// Set at the end of a successful createDA11Line. RefreshRowNumber writes it back over the
        /// tail of da11Line.
        /// </summary>
        public string pageNumber;
        public bool isPageNumberRef;
        /// <summary>
        /// splitValue fills this with the first result of the whole strValue before the text is cut
        /// into pieces. getSinificantResult prefers it while it is positive.
        /// </summary>
        public double splitResult;
        /// <summary>
        /// Set only on the copy that carries the last piece of a split line.
        /// </summary>
        public bool isSplitted;
        /// <summary>
        /// createDA11LineKM sets this. When it is set, copies made for wrapped comment text get no
        /// page number lookup.
        /// </summary>
        public bool isKmLine;
        public string objectName = "";
        public string ortName = "";
        public string teilMengenName = "";
        public string azID = "0";
        public string brzOrtID = "";
        public Guid moID = Guid.Empty;
        public Guid ktID = Guid.Empty; // the object ID of the calculation link
        public Guid locationID = Guid.Empty;
        public string description = "";
        /// <summary>
        /// Width of the description field in the value layout of createDA11Line.
        /// </summary>
        private int descriptionLength = 9;
        public string commentText = ""; //New comment text
        /// <summary>
        /// Width of the comment field in the Stern layout. Longer comment text is wrapped into
        /// additional records. CopyData always sets 56, whatever the source record holds.
        /// </summary>
        private int commentTextLength = 56;
        /// <summary>
        /// Written between the first and second value blocks for formula 81.
        /// </summary>
        public string sign = ""; // additonals sign in the first result position
        /// <summary>
        /// Shared by reference with every copy made through createCopy(false). OzOutput written
        /// into it by testOZ is therefore seen by all those copies.
        /// </summary>
        public lvPosition position = new lvPosition();
        /// <summary>
        /// Formula numbers a record can carry; ZEILE is the plain value line "00" (named by 006).
        /// </summary>
        public static class AKTIVEFORMEL
        {
            /// <summary>
            /// GetResult evaluates a record with this formula number from its strValue text, in the
            /// same way as formula 91.
            /// </summary>
            public const string ZEILE = "00";
        }

        /// <summary>
        /// Always read and written through the formula property, which pads it to two characters.
        /// DefineSerializationData passes this field directly, so a stored value comes back without
        /// that padding.
        /// </summary>
        protected string _formula = ""; // Formula
        public List<double> valueList = new List<double>(); // Value list
        /// <summary>
        /// One arithmetic sign per value. For formula 91 with more than one value, createDA11Line
        /// requires this list to be as long as valueList and appends sign i after value i.
        /// GenerateStringValuesBRZ365 copies it into its sign output.
        /// </summary>
        public List<char> RZList = new List<char>();
        /// <summary>
        /// Formula text. GetResult parses it for formulas 91, 00 and 06, and splitValue cuts it at
        /// operators. For most formulas createDA11Line overwrites it with the formatted value block
        /// it writes, so after export it no longer holds the input text.
        /// </summary>
        public string strValue = ""; // backup string value
        /// <summary>
        /// Second value text, used by formula 81 in createDA11Line and appended as a second entry
        /// by GenerateStringValuesBRZ365.
        /// </summary>
        public string strValue2 = ""; // Second string value but always with the multiplication sign: show second result
        /// <summary>
        /// Serialized only. createDA11Line uses the literal 38 for the width of the value block and
        /// for the split threshold.
        /// </summary>
        private int strValueLength = 38;
        /// <summary>
        /// The rendered export line: "11", the position field, the flag, then either the comment or
        /// the description, factor, formula and value block, and finally the page number.
        /// </summary>
        public string da11Line = ""; // the DA11 line to export
        /// <summary>
        /// With da11Typ.km, createDA11Line leaves the page number empty and checks the position
        /// number itself, rejecting an output number shorter than 9 characters.
        /// </summary>
        public da11Typ modulTyp = da11Typ.unbekannt;
        /// <summary>
        /// createCopy uses this constructor. All fields keep their declared defaults, including an
        /// empty lvPosition.
        /// </summary>
        public Datenart11()
        {
        }

        /// <summary>
        /// <param name="cLink"></param>  
        /// </summary>
        public Datenart11(clsCalculationLink cLink)
        {
            SetCaculationlink(cLink);
        }

        public Datenart11(clsCalculationLink cLink, lvPosition position, string objectName, string formula, Kennzeichen flag)
        {
            // The link is read first. The position is then stored by reference, and formula passes
            // through the padding setter, so "6" becomes "06".
            SetCaculationlink(cLink);
            this.position = position;
            this.objectName = objectName;
            this.formula = formula;
            this.flag = flag;
        }

        // serialization declaration
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1. The callback receives the fields in this fixed sequence. RZList,
            // valueListStr, the link IDs, ortName, brzOrtID, isKmLine and modulTyp are not passed
            // to it.
            cb.HandleVersion(1);
            cb.AddString(ref objectName);
            cb.AddString(ref teilMengenName);
            cb.AddString(ref azID);
            // Unlike the ref-based calls, the enum goes through an int and the returned value is
            // cast back into flag.
            this.flag = (Kennzeichen) cb.AddEnum((int)this.flag);
            cb.AddString(ref description);
            cb.AddInt(ref descriptionLength);
            cb.AddString(ref commentText);
            cb.AddInt(ref commentTextLength);
            cb.AddString(ref sign);
            cb.AddDouble(ref factor);
            cb.AddString(ref _formula);
            cb.AddGenericValueListDouble(ref valueList);
            cb.AddString(ref strValue);
            cb.AddString(ref strValue2);
            cb.AddInt(ref strValueLength);
            cb.AddString(ref pageNumber);
            cb.AddObject(position);
        }
        /// <summary>
        /// Set by createDA11Line and read from the previous record in exportD11's list to decide
        /// whether a new block starts.
        /// </summary>
        public callator.Datenart11.RowAttributes RowAttribute { get; set; }

        /// <summary>
        /// <value><Position number position of the current position</value> 
        /// </summary>
        [Browsable(false)]
        public string OZ
        {
            get
            {
                return this.position.oz;
            }
        }

        /// <summary>
        /// <value><Position number short text text of the current position</value> 
        /// </summary>
        [Browsable(false)]
        public string ShortText
        {
            get
            {
                return this.position.ShortText;
            }
        }

        /// <summary>
        /// <value>Short unit text</value> 
        /// </summary>
        [Browsable(false)]
        public string Unit
        {
            get
            {
                return this.position.unit;
            }
        }

        /// <summary>
        /// <value><returns the strValue</value> 
        /// </summary>
        [Browsable(false)]
        public string FormulaText
        {
            get
            {
                // Returns strValue as it currently stands, which after createDA11Line is the
                // formatted value block rather than the entered formula.
                return this.strValue;
            }
        }

        /// <summary>
        /// Get or set the _formula
        /// </summary>
        /// <value><returns>A string formula </returns>         
        /// </value>         
        [CategoryAttribute("Eigenschaften"),
        DisplayName("Formelnummer"),
        Description("Formelnummer der Teilmenge"),
        ReadOnly(true), Browsable(true)]
        public string formula
        {
            get
            {
                return this._formula;
            }
            set
            {
                // PadLeft only widens the text: "6" becomes "06", "91" and longer texts are
                // unchanged, "" becomes "00", and a null value throws.
                this._formula = value.PadLeft(2, '0');
            }
        }

        /// <summary>
        /// true if the formula set manually by the user: deprecated
        /// <value></value>
        /// </summary>
        [Browsable(false)]
        public bool IsUserFormula
        {
            get
            {
                // Constant false, whatever formula is set.
                return false;
            }
        }

        [Browsable(false)]
        public double Result
        {
            get
            {
                // Example: formula 84 with values 2.5 and 4 gives a first result of 10. With
                // factor 2 this returns 20, and with factor 0 it returns 10.
                if (factor != 0)
                {
                    return totalResult;
                }
                else
                {
                    return result;
                }
            }
        }


        /// <summary>
        /// Caculationlink data 
        /// <param name="IF_GetBrzOrtID, IF_GetKTID, IF_GetObjID, finalisationReal">data</param>
        /// </summary>
        public void SetCaculationlink(clsCalculationLink cLink)
        {
            // A null link leaves every field unchanged.
            if (cLink == null)
                return;

            // Identifiers are copied from the link. The location name is then looked up by
            // location ID through the exportD11 instance.
            brzOrtID = cLink.IF_GetBrzOrtID();
            ktID = cLink.IF_GetKTID();
            moID = cLink.IF_GetObjID();
            this.locationID = cLink.IF_GetLocationID();

            ortName = exportD11._Instance.GetOrtNameByID(cLink.IF_GetLocationID());

            // CreationPeriod is only overwritten when the link carries a real finalisation date.
            if (cLink.FinalisationReal > DateTime.MinValue)
            {
                this.CreationPeriod = string.Format(@"{0:d4}{1:d2}", 
                    cLink.FinalisationReal.Year,
                    cLink.FinalisationReal.Month);
            }
        }

        /// <summary>
        /// Create a copy of 'this'
        /// </summary>
        /// <param name="isNewPosition"> create a new position</param>
        public Datenart11 createCopy(bool isNewPosition)
        {
            // The new record starts from the parameterless constructor, so any field not copied by
            // CopyData keeps its default.
            Datenart11 newObject = new Datenart11();
            CopyData(newObject, isNewPosition);
            return newObject;
        }

        // For coy data from 'this' to new object
        public void CopyData(Datenart11 newObject, bool isNewPosition = false)
        {
            // With isNewPosition false, both records use the same lvPosition object, and later
            // changes to it (for example OzOutput) apply to both. With true, the position is
            // copied through lvPosition.createCopy.
            if (isNewPosition)
            {
                newObject.position = this.position.createCopy();
            }
            else
            {
                newObject.position = this.position;
            }

            newObject.objectName = objectName;
            newObject.ktID = ktID;
            newObject.ortName = ortName;
            newObject.teilMengenName = teilMengenName;
            newObject.azID = azID;
            newObject.flag = flag;
            newObject.description = description;
            newObject.descriptionLength = descriptionLength;
            newObject.commentText = commentText;
            newObject.commentTextLength = 56;
            newObject.sign = sign;
            newObject.factor = factor;
            // Goes through the property setter, so the copied text is padded to two characters
            // again.
            newObject.formula = this.formula;
            // Values are added one by one to the new record's own list, so later changes to either
            // list stay separate. RZList, valueListStr, CreationPeriod, pageNumber, splitResult,
            // isSplitted, RowAttribute and da11Line are not copied.
            foreach (double d in this.valueList)
            {
                newObject.valueList.Add(d);
            }
            newObject.strValue = strValue;
            newObject.strValue2 = strValue2;
            newObject.isKmLine = this.isKmLine;
            newObject.modulTyp = this.modulTyp;
            newObject.brzOrtID = this.brzOrtID;
            newObject.ktID = this.ktID;
            newObject.moID = this.moID;
            newObject.locationID = this.locationID;
            newObject.ortName = this.ortName;
        }

        /// <summary>
        /// Create a new empty instance
        /// </summary>
        protected virtual Datenart11 CreateItself()
        {
            return new Datenart11();
        }

        /// <summary>
        /// Override string function
        /// </summary>
        /// <returns><position number</returns> 
        public override string ToString()
        {
            return position.oz;
        }

        /// <summary>
        /// Passes the position number to the OZ mask of the Leistungsverzeichnis singleton.
        /// </summary>
        public bool HasIndex()
        {
            return Leistungsverzeichnis.Instance.OZMask.CheckForIndex(this.position.oz);
        }

        /// <summary>
        /// Get back the strValue for CPI
        /// </summary>
        /// <value> A string value for CPI process</value>
        [Description("CPI Formel")]
        [Category("Eigenschaften")]
        [System.ComponentModel.Browsable(false)]
        [DisplayName("Attribut")]
        public string cpiFormula
        {
            get
            {
                // Example: "2*3;" becomes "2+3", because every '*' is turned into '+' and every
                // ';' is removed.
                return strValue.Replace("*", "+").Replace(";", "");
            }
        }

        /// <summary>
        /// Get back the result for CPI
        /// </summary>
        /// <value> A Double value fo big decimal</value>
        [Description("CPI Result")]
        [System.ComponentModel.Browsable(false)]
        [Category("Eigenschaften")]
        [DisplayName("Attribut")]
        public string cpiResult
        {
            get
            {
                double dResult;
                getResult(out dResult);
                // Takes the first result of getResult and formats it with three decimals in the
                // current culture, so 6 becomes "6.000" or "6,000" depending on the culture.
                return String.Format("{0:0.000}", dResult).Replace("*", "+");
            }
        }

        /// <summary>
        /// Get back the result for CPI
        /// </summary>
        /// <value> A Double value for process</value>
        public double result
        {
            get
            {
                double retResult;
                // The boolean from getResult is ignored. A failed evaluation returns whatever
                // firstResult holds, which is 0 when it fails before any assignment.
                bool IsArea = getResult(out retResult);
                return retResult;
            }
        }


        /// <summary>
        /// Get back the result for CPI
        /// </summary>
        /// <value> A Double value for process</value>
        public double totalResult
        {
            get
            {
                bool isArea = false;
                double firstResult;
                double secondResult;
                // secondResult is the first result multiplied by factor, so it is 0 whenever
                // factor is 0.
                GetResult(out firstResult, out secondResult, out isArea);
                return secondResult;
            }
        }

        /// <summary>
        /// Check if the current l1 flag is an H-Flag
        /// </summary>
        public bool IsHelpValue
        {
            get
            {
                return flag == Kennzeichen.H;
            }
        }
        /// <summary>
        /// create DA11 line formula 84 
        /// </summary>
        /// <param name="v1"> Value 1</param> 
        /// <param name="v2"> Value 2</param> 
        public void CreateFormula4Values(double v1, double v2, string description, double v3 = 0)
        {
            // The formula is set before the values because AddFormulaValue checks it to decide
            // whether strValue is also rebuilt.
            formula = "84";
            CreateFormulaValues(v1, v2, description, v3);
        }

        /// <summary>
        /// create DA11 line formula 91 
        /// </summary>
        /// <param name="v1"> Value 1</param> 
        /// <param name="v2"> Value 2</param> 
        public void CreateFormula91Values(double v1, double v2, string description, double v3 = 0)
        {
            // Formula 91 must be in place before the values are added, so that AddFormulaValue
            // also writes each value into the strValue text.
            this.formula = "91";
            CreateFormulaValues(v1, v2, description, v3);
        }

        /// <summary>
        /// create DA11 line formula 81 and 93  
        /// </summary>
        /// <param name="v1"> Value 1</param> 
        /// <param name="v2"> Value 2</param> 
        public void CreateFormulaValues(double v1, double v2, string description, double v3 = 0)
        {
            // v1, v2 and v3 go in at indices 0, 1 and 2. The default v3 = 0 is dropped by
            // AddFormulaValue.
            this.description = description;
            AddFormulaValues(new List<double>() { v1, v2, v3 });
        }

        public void AddFormulaValues(List<double> valueList)
        {
            // Each element is passed with its own index, so these values land at positions 0 to
            // Count-1 of valueList whatever it held before.
            for (int i = 0; i < valueList.Count; i++)
            {
                AddFormulaValue(i, valueList[i]);
            }
        }

        private void AddFormulaValue(int index, double value)
        {
            // Zero values from the third entry on are dropped. Example: CreateFormula4Values(3, 4,
            // "x") stores only 3 and 4, so GetResult for "84" takes its fewer-than-three-values
            // branch and returns 12.
            if (index > 1)
            {
                if (value == 0.0)
                {
                    return;
                }
            }
            // For formula 91 the text form is kept in step with the values. The current strValue,
            // without ';', is split at '*', the value formatted with three decimals is set at the
            // index, and the entries are rejoined with '*' and closed with ';'.
            if (this.formula == "91")
            {
                char signInString = '*';
                List<string> valueFormatedList =
                   strValue.Replace(";", "").
                   Split(signInString).ToList();

                valueFormatedList.AddFormulaValue(index, garvotorFormat.format(value, 3));
                strValue = string.Empty;
                for (int i = 0; i < valueFormatedList.Count; i++)
                {
                    if (i != 0) strValue += signInString;
                    strValue += valueFormatedList[i];
                }
                strValue += ";";
            }
            // valueList is updated for every formula, including 91.
            valueList.AddFormulaValue(index, value);
        }

        /// <summary>
        /// Which result oder result sequenz is needed
        /// </summary>
        /// <returns></returns>
        public double getSinificantResult()
        {
            // splitValue stores the result of the whole line before cutting it, so split records
            // still report the full result here. A zero or negative split result falls back to the
            // first result of the current strValue.
            if (splitResult > 0.0)
            {
                return splitResult;
            }
            else
            {
                double dResult;
                getResult(out dResult);
                return dResult;
            }
        }

        /// <summary>
        /// Generate string and arithmetic signs for BRZ365
        /// </summary>
        public void GenerateStringValuesBRZ365(out IReadOnlyList<string> valueStrings, out IReadOnlyList<char> arithmeticSigns)
        {
            // Numeric values take priority. When valueList has entries, each is written with
            // double.ToString in the current culture, and the signs are an unchanged copy of
            // RZList.
            List<string> tempValueStrings = new List<string>();
            List<char> outputArithmeticsigns = new List<char>(this.RZList);            
            
            if(valueList.Count > 0)
            {
                foreach(double value in valueList) 
                {
                    tempValueStrings.Add(value.ToString());
                }

                valueStrings = tempValueStrings.AsReadOnly();
                arithmeticSigns = outputArithmeticsigns.AsReadOnly();
                return;
            }

            // With no values and no strValue, the value output stays empty and the sign output is
            // the RZList copy.
            if (strValue != string.Empty)
            {
                // Finds the first place in strValue with optional leading signs, an optional first
                // number, an optional second sign and a required number followed by ';'. Example:
                // "+3;" gives ArithmeticSign "+" and value2 "3", because value1 gives way so that
                // value2 can match.
                Match match = Regex.Match(this.strValue, @"(?<ArithmeticSign>[\+\-\*\/])*\s*(?<value1>\d+[\.,]?)?\s*(?<ArithmeticSign2>[\+\-\*\/])?\s*(?<value2>\d+[\.,]?\d*);");
                // Only formula 76 with a leading sign is split into number and sign. Any other
                // text is handed on whole as one entry.
                if (this._formula == "76" && match.Success && match.Groups["ArithmeticSign"].Success)
                {
                    var firstArithmeticSign = match.Groups["ArithmeticSign"].Value[0];
                    var secondValueString = match.Groups["value2"].Value;

                    tempValueStrings.Add(secondValueString.Trim());
                    outputArithmeticsigns.Add(firstArithmeticSign);
                }
                else
                {
                    tempValueStrings.Add(this.strValue);
                }


                // A non-empty strValue2 becomes an additional entry after strValue.
                if (this.strValue2 != string.Empty)
                {
                    tempValueStrings.Add(this.strValue2);
                }
            }

            valueStrings = tempValueStrings.AsReadOnly();
            arithmeticSigns = outputArithmeticsigns.AsReadOnly();
        }

        /// <summary>
        /// By long lines, the strValue have more that 12 values
        /// Create extra result lines for the current position  
        /// </summary>
        /// <param name="pageNumber">Pagenumer will be return</param>
        public bool splitValue(ref string pageNumber)
        {

            // indexMulList holds the position of every operator in strValue, and indexList2 holds
            // the cut positions. Each cut is made just after an operator, so every piece except
            // the last ends with its operator.
            List<int> indexMulList = new List<int>();
            List<int> indexList2 = new List<int>();
            List<string> strResults = new List<string>();

            // The result of the whole text is computed before this.strValue is replaced by its
            // first piece.
            this.getResult(out this.splitResult);

            string stringWithFormula = this.strValue;
            bool lastSReturn = true;
            // The flag is saved because the loop below sets this.flag to leer before the last
            // piece is written.
            Datenart11.Kennzeichen da11Flag = this.flag;

            char[] strArr = stringWithFormula.ToCharArray();

            //Find all math chars and test
            for (int i = 0; i < strArr.Length; i++)
            {
                // Only '*', '+', '-' and '/' count as cut points. Any other character skips the
                // loop step, so their index is not recorded.
                switch (strArr[i])
                {
                    case '*': break;
                    case '+': break;
                    case '-': break;
                    case '/': break;
                    default: continue;
                }
                int positionMultiplier = i;
                indexMulList.Add(positionMultiplier);
            }
            // Text without any operator cannot be cut. An error is recorded, and nothing is
            // written or registered.
            if (indexMulList.Count == 0)
            {
                exportD11._Instance.addError("Fehler bei der Formel zur D11 Übergabe ", this.objectName);
                return false;
            }

            //All mathematics chars, where the next mathematics char more than 38 lines
            if (indexMulList[indexMulList.Count - 1] < 38 && indexMulList.Count > 1)
            {
                // When the last operator lies before column 38 and there are at least two
                // operators, there is a single cut after the second-to-last operator, so the last
                // piece holds only the final operand.
                int lastMultiplierposition = indexMulList[indexMulList.Count - 2];
                indexList2.Add(lastMultiplierposition);
            }
            else
            {
                // Otherwise the text is cut after the operator preceding the first operator beyond
                // the current limit, and the limit then moves on by 38. Example: operators at 10,
                // 30, 45, 70 and 90 give cuts after 30 (45 > 37, limit 75) and after 70 (90 > 75),
                // so the pieces cover 0–30, 31–70 and 71–end.
                int lineCounter = 37;
                for (int i = 0; i < indexMulList.Count; i++)
                {
                    if (i > 0)
                    {
                        if (indexMulList[i] > lineCounter)
                        {
                            int listPos = indexMulList[i - 1];
                            indexList2.Add(listPos);
                            lineCounter = lineCounter + 38;
                        }
                    }
                }
            }


            // A single operator at or beyond column 38 produces no cut and ends here with an
            // error.
            if (indexList2.Count == 0)
            {
                exportD11._Instance.addError("Fehler bei der Formel zur D11 Übergabe ", this.objectName);
                return false;
            }

            //Create total list of result lines
            int lastIndex = 0;
            // Each piece runs from the previous cut up to and including the operator at the cut.
            // The remainder after the last cut becomes the final piece.
            for (int i = 0; i < indexList2.Count; i++)
            {
                string line = stringWithFormula.Substring(lastIndex, indexList2[i] + 1 - lastIndex);
                strResults.Add(line);
                lastIndex = indexList2[i] + 1;
            }
            string lastLine = stringWithFormula.Substring(lastIndex, stringWithFormula.Length - lastIndex);
            strResults.Add(lastLine);

            //Analyse and create the D11 position lines
            bool isLastLine = true;
            // Pieces are written in text order: this record carries the first piece and copies
            // carry the rest. They are registered with the export list in that same order.
            for (int i = 0; i < strResults.Count; i++)
            {
                // A piece ends the formula when it has no trailing ';'. For the last piece this
                // value is passed as addEqualSign, so ';' is added only where it is missing.
                isLastLine = true;
                //Test lastline and set a equal sign
                if (strResults[i].Trim().EndsWith(";"))
                {
                    isLastLine = false;
                }
                if (i == strResults.Count - 1)
                {
                    // The last piece goes into a copy that shares the position, gets the saved
                    // flag back and is marked isSplitted. Its page number is returned through the
                    // ref parameter.
                    Datenart11 activePosition11 = createCopy(false);
                    activePosition11.isSplitted = true;
                    activePosition11.flag = da11Flag;
                    activePosition11.strValue = strResults[i];
                    lastSReturn = activePosition11.createDA11Line(isLastLine, out pageNumber);
                }
                else
                {
                    // Set before the first piece is written and before any copy is made, so this
                    // record and every middle copy carry the leer flag.
                    this.flag = Datenart11.Kennzeichen.leer;
                    if (i == 0)
                    {
                        // Every piece before the last is passed false for addEqualSign, so it is
                        // written without a closing ';'.
                        PageCounterTool._Instance.increaseNumber = false;
                        this.strValue = strResults[i];
                        // The first da11 line position is available and creae a da11 text line, the seconed value can not.
                        this.createDA11Line(false, out pageNumber, true);
                    }
                    else
                    {
                        Datenart11 d11 = createCopy(false);
                        d11.strValue = strResults[i];
                        bool lastBack = d11.createDA11Line(false, out pageNumber, true);

                    }
                }
            }
            return true;
        }

        /// <summary>
        /// change the flag string to the DA11 format
        /// 
        /// <returns>
        /// get the identifying letter of the flag
        /// is the flag "Stern",return identifying letter "L"
        /// is the flag "leer",return an empty string
        /// else return the value of the identifying letter for the flag
        /// </returns>
        /// <exception cref="System.ArgumentException"> input value is not defined</exception>
        /// </summary> 
        public static string GetFlagValue(Datenart11.Kennzeichen mark)
        {
            // Only values defined in Kennzeichen pass. For example, (Kennzeichen)99 throws
            // ArgumentException, whereas getFlagAsString would return "99".
            if (!Enum.IsDefined(typeof(Datenart11.Kennzeichen), mark))
            {
                throw new System.ArgumentException();
            }

            if (mark == Datenart11.Kennzeichen.Stern)
            {
                return "L";
            }
            else
                if (mark == Datenart11.Kennzeichen.leer)
            {
                return string.Empty;
            }

            return mark.ToString();
        }

        /// <summary>
        /// get the identifying letter of the flag
        /// </summary> 
        public string getFlagAsString()
        {
            // Unlike GetFlagValue, this method does not validate the value, and it writes leer as
            // one space, so the flag column of the export line is never empty.
            string strFlag = flag.ToString();
            if (strFlag == "Stern")
            {
                strFlag = "L";
            }
            else if (strFlag == "leer")
            {
                strFlag = " ";
            }

            return strFlag;
        }

        /// <summary>
        /// create DA11 line for the km transfer
        /// </summary>
        public bool createDA11LineKM(bool isEqualSign, string location)
        {
            // Passes false for increaseNumber and discards the returned page number. modulTyp is
            // not changed here, so the km-specific checks in createDA11Line still depend on
            // modulTyp.
            this.isKmLine = true;
            this.ortName = location;
            string outNumber;
            return createDA11Line(isEqualSign, out outNumber, false);
        }

        /// <summary>
        /// The index may replace an existing entry or append exactly one new entry. Example: with
        /// two values, index 1 replaces, index 2 appends, and index 3 records an error and returns
        /// false.
        /// </summary>
        public bool addValue(int atIndex, double newVal, string objName)
        {
            if (valueList.Count - 1 >= atIndex)
            {
                valueList[atIndex] = newVal;
                return true;
            }
            else
            if (valueList.Count == atIndex)
            {
                valueList.Add(newVal);
                return true;
            }
            else
            {
                exportD11._Instance.addError("Kann Positionswert nicht hinzufügen " + garvotorFormat.format(newVal, 3) + " Bitte beachten Sie die Anlage CDs",
                    objName);
            }
            return false;
        }

        public bool createDA11LineVL()
        {
            // Fills position.OzOutput before the line is built, because createDA11Line reads it
            // for the position field and only runs testOZ itself for the km type. The result of
            // testOZ is not checked here.
            exportD11._Instance.testOZ(this.position.oz, this.objectName, out this.position.OzOutput);
            return createDA11Line(true);
        }

        public bool createDA11LineVL(bool addEqualSign, out string pageNumber, bool increaseNumber = true)
        {
            exportD11._Instance.testOZ(this.position.oz, this.objectName, out this.position.OzOutput);
            return createDA11Line(addEqualSign, out pageNumber, increaseNumber);
        }

        public bool createDA11Line(bool addEqualSign)
        {
            // The page number found for the line is discarded.
            string outNumber;
            return createDA11Line(addEqualSign, out outNumber);
        }

        /// <summary>
        /// Create the DA11 line for the current position: Output for TXT and GAEB
        /// </summary>
        /// <param name="addEqualSign">Arithmetical sign in front of the last value in the D11 line </param>
        public bool createDA11Line(bool addEqualSign, out string pageNumber, bool increaseNumber = true)
        {
            // The factor is split into a sign column and its magnitude in thousandths. Example:
            // -1.25 gives "-" and "  1250" (right-aligned in 6 columns).
            double workFactor = Math.Abs(factor);
            string leftFactor = "";
            if (Math.Sign(factor)== -1)
            {
                leftFactor = "-";
            }
            string modFactor = "";
            string outputFactor = workFactor.ToString();
            // This local string shadows the flag field. The enum checks below therefore use
            // this.flag, and the string is only written into the flag column.
            string flag = getFlagAsString();
            List<Datenart11> l4740 = null;

            // The value is rounded to whole thousandths, so a factor below 0.0005 becomes 0 and
            // leaves the factor column blank.
            int multiplikatorTemp = (int)Math.Round(workFactor * 1000);
            // Math.Round rounds midpoints to the even neighbour, so 0.0005 gives 0.5 and then 0,
            // and 0.0015 gives 1.5 and then 2.
            if (multiplikatorTemp != 0)
            {
                outputFactor = multiplikatorTemp.ToString();
            }
            else
            {
                outputFactor = "";
            }

            //Analyse the modultype km
            if (modulTyp != da11Typ.km)
            {
                // A page number is looked up only for non-km records with increaseNumber set, and
                // it is appended after the comment or value block. km records and callers passing
                // false get an empty page number.
                if (increaseNumber)
                {
                    pageNumber = PageCounterTool._Instance.GetPageNumber(this.position.oz);
                    if (this.flag == Datenart11.Kennzeichen.Z)
                    {
                        pageNumber = PageCounterTool._Instance.GetPageNumber(this.position.oz);
                    }
                }
                else
                {
                    pageNumber = string.Empty;
                }
            }
            else
            {
                pageNumber = string.Empty;
            }


            // Splitting is suppressed only in POPUP mode during the Angebot project phase. In
            // every other combination long lines may be split.
            bool newPhase = true;
            if (exportD11._Instance.GeneralMode == generalExportMode.POPUP)
            {
                if (Leistungsverzeichnis.Instance.ProjektPhase == Leistungsverzeichnis.Projektphasen.Angebot)
                {
                    newPhase = false;
                }
            }

            if (exportD11._Instance.SplitLine)
            {
                if (newPhase)
                {
                    // When splitting applies, this call writes no line itself: splitValue writes
                    // every piece and its result is returned. This record is then registered as
                    // the first piece through that nested call.
                    if (this.strValue.Length > 38)
                    {
                        return splitValue(ref pageNumber);
                    }
                }
            }

            //By type km
            if (modulTyp == da11Typ.km)
            {
                // For km records the position number must be set, must pass testOZ, and its output
                // form must be at least 9 characters. Each failure records an error and returns
                // false before any line text is built.
                if (this.position.oz == "")
                {
                    exportD11._Instance.addError("Objekt hat keine Positionsnummer:" + this.position.ShortText, this.objectName);
                    return false;
                }
                if (!exportD11._Instance.testOZ(this.position.oz, this.objectName, out this.position.OzOutput))
                {
                    return false;
                }
                else
                {
                    if (this.position.OzOutput.Length < 9)
                    {
                        exportD11._Instance.addError("Positionsnummer ist zu kurz:" + this.position.oz, this.objectName);
                        return false;
                    }
                }
            }

            try
            {
                //By gaeb export
                if (exportD11._Instance.fileMode == fileTypeMode.GAEB)
                {
                    // GAEB X31 writes ten spaces instead of the position number. All other modes
                    // write OzOutput followed by modFactor, which is always empty here.
                    if (exportD11._Instance.GAEB_Mode == exportGAEB_Mode.X31)
                    {
                        string emptyOz = string.Empty;
                        emptyOz = emptyOz.PadLeft(10, ' ');
                        da11Line = "11" + emptyOz + flag.PadRight(1, ' ');
                    }
                    else //gaeb 83
                    {
                        da11Line = "11" + this.position.OzOutput + modFactor + flag.PadRight(1, ' ');
                    }
                }
                else //TXT  D11 Datei oder GAEB83
                {
                    da11Line = "11" + this.position.OzOutput + modFactor + flag.PadRight(1, ' ');
                }

                // Stern records write only comment text and page number. A comment longer than
                // commentTextLength is wrapped: the first part stays on this record and each
                // further part goes to a copy that is written after this record is registered.
                if (this.flag == Kennzeichen.Stern)
                {
                    if (this.commentText.Length > commentTextLength)
                    {
                        List<string> stringList = null;
                        if (IF.getWrappedText(this.commentText, commentTextLength, out stringList))
                        {
                            if (stringList.Count > 0)
                            {
                                this.commentText = stringList[0];
                                da11Line += exportTools._Instance.formatString(commentText, commentTextLength) + pageNumber;
                            }
                            if (stringList.Count > 1)
                            {
                                l4740 = new List<Datenart11>();
                                // Each copy shares the position and differs only in its comment
                                // text. Its page number is looked up here unless the record is a
                                // km line.
                                for (int index = 1; index < stringList.Count; index++)
                                {
                                    Datenart11 dat = this.createCopy(false);
                                    dat.commentText = stringList[index];
                                    if (!this.isKmLine)
                                    {
                                        dat.pageNumber = PageCounterTool._Instance.GetPageNumber(dat.position.oz);
                                    }
                                    l4740.Add(dat);
                                }
                            }
                        }
                        else
                        {
                            da11Line += exportTools._Instance.formatString(commentText, commentTextLength) + pageNumber;
                        }
                    }
                    else
                    {
                        da11Line += exportTools._Instance.formatString(commentText, commentTextLength) + pageNumber;
                    }
                }
                else//default | flag "H"
                {
                    // Value layout: description in 9 columns, the factor sign column, the factor
                    // in thousandths right-aligned in 6 columns, then the formula number
                    // right-aligned in 2 columns.
                    da11Line = da11Line + exportTools._Instance.formatString(description, descriptionLength) + leftFactor.PadRight(1, ' ') + outputFactor.PadLeft(6, ' ') + formula.PadLeft(2, ' ');

                    // Formula 81 is rejected when any of its three values equals the sum of the
                    // other two within 0.001. Example: 3, 4 and 7 fail because 3 + 4 - 7 = 0. With
                    // fewer than three values the indexing throws, and the catch below reports a
                    // generic error.
                    if (this.formula == "81")
                    {
                        bool IsError = false;

                        if (Math.Abs(this.valueList[0] + this.valueList[1] - this.valueList[2]) < 0.001)
                        {
                            IsError = true;
                        }
                        else if (Math.Abs(this.valueList[2] + this.valueList[1] - this.valueList[0]) < 0.001)
                        {
                            IsError = true;
                        }
                        else if (Math.Abs(this.valueList[0] + this.valueList[2] - this.valueList[1]) < 0.001)
                        {
                            IsError = true;
                        }

                         if (IsError == true)
                        {
                            exportD11._Instance.addError("Umfang ist gleich XY + XY - YX" + description + " beachten Sie die Anlage | " + this.objectName, this.objectName);
                            return false;
                        }

                    }
                    // Expects the export list to already hold at least one record. With an empty
                    // list Last() throws, and the catch turns that into an error and false.
                    if (exportD11._Instance.ListD11.Last().RowAttribute == Datenart11.RowAttributes.lastLine)
                    {
                        this.RowAttribute = Datenart11.RowAttributes.firstLine;
                    }
                    else
                        if (this.formula == "91" || this.formula == "62" || this.formula == "72")
                    {
                        this.RowAttribute = Datenart11.RowAttributes.none;
                    }
                    else
                    {
                        this.RowAttribute = Datenart11.RowAttributes.lastLine;
                    }

                    int digitCounter = 0;
                    switch (this.formula)
                    {
                        case "91":
                            {
                                // A multi-value formula 91 needs one arithmetic sign per value,
                                // because each written value is followed by its sign from RZList.
                                if (valueList.Count > 1)
                                {
                                    if (this.valueList.Count != this.RZList.Count)
                                    {
                                        exportD11._Instance.addError("Rechenzeichenliste enspricht nicht die Wertliste" + " beachten Sie die Anlage ", objectName);
                                        return false;
                                    }
                                }

                                digitCounter = 0;
                                // The block is rebuilt from valueList, starting with ";" and
                                // taking at most five values, each formatted to 6 columns.
                                // Example: values 2 and 3 with signs '*' and ';' give ";", then 2
                                // formatted, "*", then 3 formatted, ";".
                                strValue = ";";
                                foreach (double value in valueList)
                                {
                                    digitCounter = digitCounter + 1;
                                    if (digitCounter > 5) break;
                                    // A zero or negative value ends the block. Its preceding sign
                                    // is replaced by ';' and the remaining values are ignored, so
                                    // 2, 0, 5 with signs '*', '*', ';' becomes ";" + 2 formatted +
                                    // ";".
                                    if (value > 0)
                                    {
                                        string outNumber;
                                        if (exportTools._Instance.formatVal(value, 6, out outNumber))
                                        {
                                            strValue = strValue + outNumber;
                                            if (RZList.Count >= digitCounter)
                                            {
                                                strValue = strValue + RZList[digitCounter - 1];
                                            }
                                        }
                                        else
                                        {
                                            exportD11._Instance.addError("Wert überschreitet die erlaubte Länge" + value.ToString() + " beachten Sie die Anlage ", objectName);
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        //for 0: At firts0: <provided po> = 0. If more than one 0: because first operation: <previse value>/0 = 0 
                                        strValue = strValue.Substring(0, strValue.Length - 1) + ";";
                                        break;
                                    }
                                }

                                // A lone zero value overrides the loop result and is written as
                                // ";0;" in the 6-column format.
                                if (valueList.Count == 1 && valueList[0] == 0)
                                {
                                    string outNumber;
                                    exportTools._Instance.formatVal(valueList[0], 6, out outNumber);
                                    strValue = ";" + outNumber + ";";
                                    break;
                                }
                            }
                            break;

                        case "84":
                            {
                                // Formula 84 keeps the strValue text rather than rebuilding it
                                // from values. With addEqualSign, a missing closing ';' is added
                                // and the row is marked lastLine. An empty strValue makes
                                // Substring throw first, so the catch reports a generic error.
                                if (addEqualSign)
                                {
                                    //Add a arithmetical sign at the end of the D11 line-string
                                    if (strValue.Substring(strValue.Length - 1) != ";")
                                    {
                                        strValue = strValue + ";";
                                        this.RowAttribute = Datenart11.RowAttributes.lastLine;
                                    }
                                }
                                //Test
                                if (strValue != "")
                                {
                                    // The text may not begin with an operator, because the first
                                    // value block of the line would then start with a sign.
                                    if (strValue[0] == '*' || strValue[0] == '/' || strValue[0] == '+' || strValue[0] == '-')
                                    {
                                        exportD11._Instance.addError("Formel darf nicht mit einem Rechenzeichen anfangen" + " beachten Sie die Anlage | ", objectName);
                                        return false;
                                    }
                                }
                                else
                                {
                                    exportD11._Instance.addError("Formel für die D11 Datei kann nicht berechnet werden" + " beachten Sie die Anlage ", objectName);
                                    return false;
                                }
                            }
                            break;

                        // Formula 81 reads the second-to-last character of strValue, and later of
                        // strValue2, so each needs at least two characters. If that character is a
                        // digit and the whole text parses as a number, ';' and a 7-column
                        // formatted copy are appended. Otherwise the text is replaced by ';' plus
                        // the text formatted to 6 columns.
                        case "81":
                            double double2;
                            //first value
                            if (double.TryParse(strValue[strValue.Length - 2].ToString(), out double2))
                            {
                                //No decimal digit: add a decimal 0: merege this value to "2" formula valblok
                                if (double.TryParse(strValue, out double2))
                                {
                                    string outNumber;
                                    if (exportTools._Instance.formatVal(double2, 7, out outNumber))
                                    {
                                        strValue = strValue + ";" + outNumber;
                                    }
                                    else
                                    {
                                        exportD11._Instance.addError("Wert überschreitet der erlaubte Länge" + double2.ToString() + " beachten Sie die Anlage ", objectName);
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                // Non-numeric first text becomes ";" followed by the text in a
                                // 6-column field.
                                strValue = ";" + exportTools._Instance.formatString(strValue, 6);
                            }

                            // The sign goes between the two value blocks of formula 81.
                            strValue = strValue + this.sign;

                            //Second value formula
                            if (double.TryParse(strValue2[strValue2.Length - 2].ToString(), out double2))
                            {
                                //No decimal digit: add a decimal 0: merege this value to "2" fomrella valblok
                                if (double.TryParse(strValue2, out double2))
                                {
                                    string outNumber;
                                    if (exportTools._Instance.formatVal(double2, 7, out outNumber))
                                    {
                                        strValue = strValue + outNumber;
                                    }
                                    else
                                    {
                                        exportD11._Instance.addError("Wert überschreitet der erlaubte Länge" + double2.ToString() + " beachten Sie die Anlage ", objectName);
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                // Non-numeric second text is appended in a 6-column field after
                                // the sign.
                                strValue = strValue + exportTools._Instance.formatString(strValue2, 6);
                            }
                            break;

                        case "76":
                        case "62":
                            // Formulas 76 and 62 always rebuild the block from their values
                            // through fillListValues, starting from ";". They are marked lastLine
                            // when the block is closed with ';'.
                            strValue = ";";
                            fillListValues(addEqualSign);
                            if (addEqualSign)
                            {
                                this.RowAttribute = Datenart11.RowAttributes.lastLine;
                            }
                            break;

                        case "75":
                            //Original Weglassen
                            if (strValue.Trim() == "")
                            {
                                // Whitespace-only text for formula 75 is rebuilt from the values,
                                // like 76. Other text is kept and only gets a closing ';' when
                                // addEqualSign is set.
                                strValue = ";";
                                fillListValues(addEqualSign);
                                break;
                            }

                            if (addEqualSign)
                            {
                                strValue = strValue + ";";
                                this.RowAttribute = Datenart11.RowAttributes.lastLine;
                            }
                            break;

                        // Every other formula writes up to five values, each formatted to seven
                        // columns; a line without values keeps its formula text (free formulas
                        // such as "00").
                        default:
                            // With at least one value, any formula text is discarded and replaced
                            // by ";" followed by the formatted values. A value that does not fit
                            // into 7 columns stops the export of this record.
                            if (valueList.Count == 0 && strValue != string.Empty)
                            {
                                break;
                            }
                            digitCounter = 0;
                            strValue = ";";
                            foreach (double value in valueList)
                            {
                                digitCounter = digitCounter + 1;
                                if (digitCounter > 5) break;
                                string outNumber;
                                if (exportTools._Instance.formatVal(value, 7, out outNumber))
                                {
                                    strValue = strValue + outNumber;
                                }
                                else
                                {
                                    exportD11._Instance.addError("Wert überschreitet der erlaubte Länge" + value.ToString() + " beachten Sie die Anlage ", objectName);
                                    return false;
                                }
                            }
                            break;
                    }
                    // The block is padded to 38 columns and the page number follows. PadRight
                    // never cuts, so a longer block pushes the page number to the right.
                    da11Line = da11Line + strValue.PadRight(38, ' ') + pageNumber;
                }
            }
            catch (Exception ex)
            {
                // Any exception while building the line is reported with its message, and the
                // record is not registered.
                exportD11._Instance.addError("Fehler beim erstellen der D11-Zeile" + ex.Message, this.objectName);
                return false;
            }

            // Location data is completed before the record is handed to the export list, so the
            // registered record already carries locationID and ortName where they can be found.
            CheckSetLocationInfo();

            //torefresh the D11 date actions
            exportD11._Instance.addDA11Object(this);

            // Wrapped comment parts are written only after this record is registered, so they
            // follow it in the export list.
            if (l4740 != null)
            {
                foreach (var line in l4740)
                {
                    line.createDA11Line(false);
                }
            }
            // Stored for RefreshRowNumber, which rewrites the page number at the end of da11Line.
            this.pageNumber = pageNumber;
            return true;
        }

        private void CheckSetLocationInfo()
        {
            // A missing location ID is taken from brzOrtID through Garvotor_Locations, which may
            // create the location. A blank brzOrtID leaves it empty.
            if (this.locationID == Guid.Empty)
            {
                if (!string.IsNullOrWhiteSpace(this.brzOrtID))
                {
                    this.locationID = Garvotor_Locations.Instance.GetOrCreateLocation(this.brzOrtID);
                }
            }

            // A blank ortName is filled from the location's name. A location that cannot be found
            // gives "".
            if (string.IsNullOrWhiteSpace(this.ortName))
            {
                if (this.locationID != Guid.Empty)
                {
                    this.ortName = Garvotor_Locations.Instance.GetLocationByID(this.locationID)?.Name ?? "";
                }
            }
        }


        /// <summary>
        /// fill values to strValue list add for formula 75,76
        /// </summary>
        /// <param name="addEqualSign">If true add a equal sign</param>
        private bool fillListValues(bool addEqualSign)
        {
            // valueList takes priority: at most four values, each formatted to 7 columns. A value
            // that does not fit records an error and returns false, leaving the values written so
            // far in strValue.
            string outNumber = "";
            int digitCounter = 0;
            if (valueList.Count > 0)
            {
                foreach (double value in this.valueList)
                {
                    digitCounter = digitCounter + 1;
                    if (digitCounter > 4) break;
                    if (exportTools._Instance.formatVal(value, 7, out outNumber))
                    {
                        strValue = strValue + outNumber;
                    }
                    else
                    {
                        exportD11._Instance.addError("Wert überschreitet der erlaubte Länge" + value.ToString() + " beachten Sie die Anlage ", objectName);
                        return false;
                    }
                }
            }
            else
                if (valueList.Count == 0 && valueListStr != null)
            {
                // Used only without numeric values. Each text is padded to 7 columns, and a fifth
                // entry records an error and stops the loop, yet the method still closes the block
                // and returns true.
                foreach (string value in valueListStr)
                {
                    digitCounter = digitCounter + 1;
                    if (digitCounter > 4)
                    {
                        exportD11._Instance.addError("Wert überschreitet der erlaubte Länge" + value + " beachten Sie die Anlage ", objectName);
                        break;
                    }
                    else
                    {
                        strValue = strValue + value.PadLeft(7, ' ');
                    }
                }
            }

            if (addEqualSign)
            {
                strValue = strValue + ";";
            }
            else
            {
                strValue = strValue + "";
            }

            return true;
        }

        /// <summary>
        /// replace the last chars of the line with the new number
        /// </summary>
        /// <param name="newNumber"> the new number of the specific position</param>
        private void refreshRowNumber(string newNumber)
        {
            // Keeps the first 69 characters of da11Line and appends newNumber after them. A line
            // of 68 characters or fewer is cleared instead.
            if (this.da11Line.Length > 68)
            {
                string oldStr = this.da11Line.Substring(0, 69);
                this.da11Line = oldStr + newNumber;
            }
            else
            {
                this.da11Line = "";
            }
        }

        /// <summary>
        /// refresh the page number string by the current line
        /// </summary>
        public void RefreshRowNumber()
        {
            refreshRowNumber(pageNumber);
        }

        /// <summary>
        /// round the value list 
        /// </summary>
        /// <param name="prcesion">precision value</param>
        public void roundValuelist(int prcesion)
        {
            // Each entry is replaced in place by the value IF.CommercialRound returns for the
            // given precision, so later GetResult calls work with those values.
            for (int i = 0; i < this.valueList.Count; ++i)
            {
                this.valueList[i] = IF.CommercialRound(this.valueList[i], prcesion);
            }
        }

        /// <summary>
        /// Calculate the formula from qto
        /// this.valueList / from calculted position!! STANDMASS
        /// </summary>
        /// <returns> the displayed formula with the calculation result</returns>
        public string getResultWithFactor(string qtFormula)
        {
            // A trailing "*;" gets an operand. Example: "2*3*;" becomes "2*3*1;", which evaluates
            // to 6 before formatting.
            string replacedFormula = qtFormula.Replace("*;", "*1;");
            return exportD11.formatedStr(caculateFormula(replacedFormula));
        }

        /// <summary>
        /// Calculate the formula from qto
        /// this.valueList / from calculted position!! STANDMASS
        /// </summary>


        /// <returns> the displayed formula with the calculation result</returns>        /// 
        private double caculateFormula(string qtFormula)
        {
            // All ';' are removed before evaluation. A failed evaluation records an error in the
            // GARVOTOR error list and returns 0, the same value a formula evaluating to zero
            // gives.
            double retValue;
            if (Parser.TryEvaluate(qtFormula.Replace(";", ""), out retValue) == false)
            {
                GARVOTOR_errorList._Instance.addError("Fehler bei berechnung der Formed:" + qtFormula + " beachten Sie die Anlage");
                return 0;
            }
            return retValue;
        }
        /// <summary>
        /// Calculate the formula from qto
        /// this.valueList / from calculted position!! STANDMASS
        /// </summary>
        /// <returns> True if pos is not 81 or 91 the simple formula is return else false and the položka empty</returns>        /// 
        public bool getSimpleFormulaWithResult(out string qtFormula)
        {
            // On success the formula is extended with ";", the formatted result, a space and the
            // position's unit. On failure qtFormula stays as getSimpleFormula left it.
            if (getSimpleFormula(out qtFormula))
            {
                double dResult = caculateFormula(qtFormula);
                qtFormula = qtFormula + ";" + exportD11.formatedStr(dResult) + " " + position.unit;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get back a simple format: began this.formula 93
        /// this.valueList / factor
        /// </summary>
        /// <returns> the simple string formula</returns>
        public virtual bool getSimpleFormula(out string qtFormula)
        {
            // Built from the current strValue, valueList, formula and factor, with the export
            // precision set on exportD11.
            return ComponentQTO_Tools.getSimpleFormula(strValue,
                valueList,
                formula,
                factor,
                exportD11._Instance.intD11Precision,
                out qtFormula);
        }

        /// <summary>
        /// get the result from the Da11 formula
        /// </summary>
        /// <returns> return the first result from the formula </returns>
        public bool getResult(out double firstResult)
        {
            // Returns GetResult's success flag and discards the factor-scaled result.
            double secondResult = 0;
            bool IsArea = false;
            return GetResult(out firstResult, out secondResult, out IsArea);
        }

        /// <summary>
        /// get the result from the Da11 formula
        /// </summary>
        /// <returns> return the first result of the  Da11 formula </returns>
        public double GetSignificantResult()
        {
            double firstResult;
            double secondResult;
            bool IsArea;
            GetResult(out firstResult, out secondResult, out IsArea);

            // Uses the same selection as Result (factor zero gives the first result, otherwise the
            // scaled one) but from a single GetResult call.
            if (this.factor == 0)
            {
                return firstResult;
            }
            else
            {
                return secondResult;
            }
        }

        /// <summary>
        /// get the result from the variable strValue
        /// Enhance to remove ";"
        ///<param name="firstResult"> multiplication of the values in strValue</param>        
        ///<param name="secondResult"> multiplication of the factor and first result</param>        
        ///<param name="isArea"> False if formula is line else True</param>        
        /// <returns> If string is empty or valid false, else return true.</returns>
        /// </summary>
        public bool GetResult(out double firstResult, out double secondResult, out bool isArea)
        {
            // Both results start at 0 and isArea starts true, so an unknown formula number returns
            // true with 0. Too few values for a formula make the indexing throw, and the catch
            // returns false.
            firstResult = 0;
            secondResult = 0;
            isArea = true;
            bool retVal = true;
            try
            {
                switch (this._formula)
                {
                    //Volumen A*B/2
                    case "80":
                        {
                            // Example: 3 and 4 give 6.
                            firstResult = (valueList[0] * valueList[1]) / 2;
                        }
                        break;
                    //Volumen  a*b*SIN y / 2
                    case "82":
                        {
                            // The angle is given in gon (400 per full turn). Example: 4, 5 and 100
                            // give 4·5·sin(π/2)/2 = 10.
                            firstResult = valueList[0] * valueList[1] * Math.Sin(((valueList[2] * Math.PI) / 200.0)) / 2.0;
                        }
                        break;
                    //Area  s=(a+b+c)1/2; FL;a=s*(s-a)*(s-b)*(s+c)
                    case "83":
                        {
                            // Heron's formula with half the perimeter s. Example: 3, 4 and 5 give
                            // s = 6 and a product of 36, so the area is 6. A product of zero or
                            // less leaves the result at 0.
                            double s = (valueList[0] + valueList[1] + valueList[2]) / 2;
                            double valueToCheck = s * (s - valueList[0]) * (s - valueList[1]) * (s - valueList[2]);

                            if (valueToCheck > 0)
                            {
                                firstResult = Math.Sqrt(valueToCheck);
                            }
                            break;
                        }
                    //Area  AxB
                    case "84":
                        {
                            // Eingabe Länge einzig
                            if (valueList.Count < 3)
                            {
                                // Two values give a*b. A third value with magnitude above 0.001 is
                                // multiplied in, so 2, 3, 4 give 24, while 2, 3, 0 give 6.
                                firstResult = valueList[0] * valueList[1];
                            } // Eingabe Länge Raute
                            else if (Math.Abs(valueList[2]) > 0.001)
                            {
                                firstResult = valueList[0] * valueList[1] * valueList[2];
                            }// Eingabe Fläche
                            else
                            {
                                firstResult = valueList[0] * valueList[1];
                            }
                        }
                        break;
                    //Area  (C+D)/2                       
                    case "85":
                        {
                            // Example: 2, 4 and 3 give (2+4)·3/2 = 9.
                            firstResult = ((valueList[0] + valueList[1]) * valueList[2]) / 2;
                        }
                        break;
                    //LänGe  AxB/200xPi
                    case "86":
                        {
                            // The only formula that reports a length. Example: 10 and 100 give 5π,
                            // about 15.708.
                            firstResult = (valueList[0] * valueList[1] * Math.PI) / 200;
                            isArea = false;
                        }
                        break;
                    //Area AXAXBx Pi / 400
                    case "87":
                        {
                            // Example: 2 and 1 give 4·π/400·100... more exactly 2²·1·π/400 =
                            // π/100, about 0.031.
                            firstResult = (Math.Pow(valueList[0], 2) * valueList[1] * Math.PI) / 400;
                        }
                        break;
                    //Area (AXA-BxB)xCxPi/400                       
                    case "88":
                        {
                            // Example: 3, 1 and 2 give (9-1)·2·π/400, about 0.126.
                            firstResult = ((Math.Pow(valueList[0], 2) - Math.Pow(valueList[1], 2)) * valueList[2] * Math.PI) / 400;
                        }
                        break;
                    //Volumen AxBxC x2/3
                    case "89":
                        {
                            // Only the first two values are used. Example: 3 and 4 give 8.
                            firstResult = (valueList[0] * valueList[1] * 2 / 3);
                        }
                        break;
                    //TH2Längentausc
                    case "90":
                        {
                            // With four or fewer values the result stays 0 and the call still
                            // returns true.
                            if (valueList.Count > 3)
                            {
                                firstResult = GeoTool.Get().CoordDistance2D(valueList[0], valueList[1], valueList[2], valueList[3]);
                            }
                        }
                        break;
                    //string formula; a plain value line (ZEILE) and a user formula ("06", its text closed by "=") hold their formula text too
                    case "91":
                    case AKTIVEFORMEL.ZEILE:
                    case "06":
                        {
                            //calculate the result without the addet elements
                            if (strValue.Contains(";(") == true)
                            {
                                // Text containing ";(" returns false immediately with both results
                                // at 0, skipping the rounding below.
                                return false;
                            }
                            else
                                if (Parser.TryEvaluate(strValue.Replace(";", "").TrimEnd('='), out double dResult))
                            {
                                firstResult = dResult;
                            }
                            else
                            {
                                retVal = false;
                            }
                        }
                        break;
                    default:
                        break;
                }
                // Both results pass through IF.CommercialRound with 3. The second result is formed
                // from the already-processed first result, so factor 2 with first result 1.2345
                // scales that processed value.
                firstResult = IF.CommercialRound(firstResult, 3);
                secondResult = IF.CommercialRound(firstResult * factor, 3);
            }
            catch
            {
                return false;
            }
            return retVal;
        }

        public int CompareTo(Datenart11 other)
        {
            // Ordering comes entirely from lvPosition.CompareTo. A null other throws
            // NullReferenceException.
            return this.position.CompareTo(other.position);
        }
    }//Ende Klasse DataArt11
}//Ende des Namespace garvotor
