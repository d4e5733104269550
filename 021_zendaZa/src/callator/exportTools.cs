/*
 * Produces the fixed-width text rows of an export: a DA00 header carrying the project name, a DA99
 * closing row, numbers in fixed-width fields with three implied decimals, factor texts built from
 * a position's thickness, width, specific weight and user factor, and DA11 rows built through
 * Datenart11. writePosFactors also multiplies the position's sum value by the same factors it
 * writes, so the position is changed for the caller. getCoordOffset decides whether a polyline
 * needs a shifted origin to fit three-character coordinates. The same namespace holds a
 * serializable list of named user formulas and clsUserFormula, which swaps variable names for
 * property values and evaluates the text through a reused Datenart11 row.
 */
using System;
using System.Linq;

using System.IO;


using GeometrieManager;

using talneRa;
using caldero;
using solsaBex;
using selneVo;

namespace callator
{
    /// <summary>
    /// Export helpers reached through the lazily created shared instance; the constructor is
    /// public, so separate instances can still be made.
    /// </summary>
    public class exportTools
    {
        #region singleton
        static exportTools instance = null;
        public exportTools()
        {
        }
        /// <summary>
        /// Creates the shared instance on first access and returns that same object on every later
        /// access.
        /// </summary>
        public static exportTools _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new exportTools();
                }
                return instance;
            }
        }
        #endregion singleton

        /// <summary>
        /// Writes one DA00 row; any exception, including a null projectName or maskString, is
        /// caught and reported as false. In D11_09 mode the row is "DA00*" (5) plus the name cut or
        /// padded to 51 (56), padded to 71, then the mask; otherwise the name takes 60 characters
        /// and the row is padded to 80.
        /// </summary>
        public bool writeDA00(string projectName, string maskString, StreamWriter sw)
        {
            try
            {
                if (projectName.Trim() == "")
                {
                    projectName = "no PROJEKTNAME defined";
                }
                if (exportD11._Instance.REB_Mode == exportREB_Mode.D11_09)
                {
                    string da00Row = "DA00*";
                    if (projectName.Length > 51)
                    {
                        projectName = projectName.Substring(0, 51);
                    }
                    projectName = projectName.PadRight(51, ' ');

                    da00Row += projectName.ToString();

                    // A mask shorter than 9 is padded with zeros, e.g. "12" becomes "120000000",
                    // which brings the row to 80 characters; a longer mask is appended uncut.
                    if (maskString.Length < 9)
                    {
                        maskString = maskString.PadRight(9, '0');
                    }
                    da00Row = da00Row.PadRight(71, ' ');
                    sw.WriteLine(da00Row + maskString);
                }
                else
                {
                    string da00Row = "DA00*";
                    if (projectName.Length > 60)
                    {
                        projectName = projectName.Substring(0, 60);
                    }
                    projectName = projectName.PadRight(60, ' ');

                    da00Row += projectName.ToString();

                    da00Row = da00Row.PadRight(80, ' ');
                    sw.WriteLine(da00Row);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the closing DA99 row, padded with spaces to 80 characters; a failing write
        /// returns false instead of throwing.
        /// </summary>
        public bool writeDA99(StreamWriter sw)
        {
            try
            {
                string da99Row = "DA99*";
                sw.WriteLine(da99Row.PadRight(80, ' '));

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A value as written into a DA11 formula text: rounded to three decimals, in the current
        /// culture (as formatVal reads it), without padding.
        /// </summary>
        public string formatDefaultStr(double val)
        {
            return Math.Round(val, 3).ToString();
        }

        /// <summary>
        /// A non-null value is cut or right-padded with spaces to exactly length characters, e.g.
        /// ("AB", 4) gives "AB  " and ("ABCDEF", 4) gives "ABCD".
        /// </summary>
        public string formatString(string val, int length)
        {
            if (val == null)
            {
                return "".Substring(0, length);
            }

            if (val.Length > length)
            {
                return val.Substring(0, length);
            }
            return val.PadRight(length, ' ');
        }

        /// <summary>
        /// Builds a fixed-width number with three implied decimals and no separator. Example with a
        /// comma culture: 12.3456 rounds to "12,346", the integer part "12" is left-padded to
        /// totalPlaces-3, and "346" follows, so totalPlaces 10 gives "     12346".
        /// </summary>
        public bool formatVal(double val, int totalPlaces, out string retVal)
        {
            retVal = "";
            string intStr = "";
            string fraction = "";

            val = Math.Round(val, 3);
            retVal = val.ToString();
            // Only a comma is looked for; without one, the whole string is taken as the integer
            // part and "000" as the fraction, e.g. 7 becomes "7" plus "000".
            int idx = retVal.IndexOf(',');
            if (idx > -1)
            {
                intStr = retVal.Substring(0, idx);
                fraction = retVal.Substring(idx+1);
            }
            else
            {
                intStr = retVal;
                fraction = "000";
            }

            intStr = intStr.PadLeft(totalPlaces - 3, ' ');
            // A short fraction is filled with zeros, so 12.5 yields fraction "500".
            fraction = fraction.PadRight(3, '0');
            retVal = intStr + fraction;

            // An integer part longer than totalPlaces-3 is not cut; retVal still holds the
            // too-long text while false is returned.
            if (retVal.Length > totalPlaces)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// getIsfactors
        /// </summary>
        /// <param name="locPos">Position to check</param>
        /// <param name="factorText">factortext containing factor sign</param>
        /// <param name="isArea">area or length position</param>
        /// <param name="isSideArea">signals a side area of a bar to multiply with thickness</param>
        /// <returns>true if <paramref name="locPos"/> contains id factors</returns>
        public bool getIsfactors(lvPosition locPos, out string factorText, bool isArea, bool isSideArea = false)
        {
            factorText = "";
            bool retVal = false;
            // Area positions use thickness only: a side area needs unit "m", any other area needs
            // "m²" or "kg".
            if (isArea)
            {
                if (isSideArea)
                {
                    if (locPos.unit.ToLower() == "m")
                    {
                        factorText = "*" + locPos.thickness.ToString();
                        retVal = true;
                    }
                }
                else
                {
                    if (locPos.unit.ToLower() == "m²" || locPos.unit.ToLower() == "kg")
                    {
                        factorText = "*" + locPos.thickness.ToString();
                        retVal = true;
                    }
                }
            }
            else
            {
                if (locPos.unit.ToLower() == "m²" || locPos.unit.ToLower() == "kg")
                {
                    factorText = "*" + locPos.thickness.ToString() + "*" + locPos.witdh.ToString();
                    retVal = true;
                }
                // "m" takes either thickness or width, chosen by useThickness, never both.
                if (locPos.unit.ToLower() == "m")
                {
                    if (locPos.useThickness)
                    {
                        factorText += "*" + locPos.thickness.ToString();
                        retVal = true;
                    }
                    else
                    {
                        factorText += "*" + locPos.witdh.ToString();
                        retVal = true;
                    }
                }
            }
            // The specific weight is appended for "kg" in both the area and the length branch,
            // after the thickness and width factors.
            if (locPos.unit.ToLower() == "kg")
            {
                factorText += "*" + locPos.specificWeight.ToString();
                retVal = true;
            }

            // A user factor of "1" or "" adds nothing. Otherwise it starts the text as "*2" when
            // no other factor exists, or is appended as "XF2" after existing factors.
            if (locPos.userFactor != "")
            {
                if (locPos.userFactor != "1")
                {
                    if (factorText == "")
                    {
                        factorText = "*" + locPos.userFactor;
                    }
                    else
                    {
                        factorText += "XF" + locPos.userFactor;
                    }
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Writes two DA11 rows: first a comment row flagged Stern carrying factorText, then a
        /// formula row whose value text chains the reference page and the factors. Every factor put
        /// into that text is also multiplied into locPos.posSumValue, so the position leaves this
        /// method changed.
        /// </summary>
        public void writePosFactors(
            string objectName, 
            lvPosition locPos, 
            ref string factorText, 
            string lastRefPageNumber, 
            bool isZsum, 
            bool isArea,
            clsCalculationLink cLink)
        {
            string resStr = "";
            string tmpFactorText = "";

            Datenart11 borDa11 = new Datenart11(cLink);
            borDa11.position = locPos;
            borDa11.objectName = objectName;
            borDa11.formula = "";
            borDa11.flag = Datenart11.Kennzeichen.Stern;
            borDa11.commentText = factorText;

            bool ps = borDa11.createDA11Line(false, out resStr, true);

            borDa11 = new Datenart11(cLink);
            borDa11.position = locPos;
            borDa11.objectName = objectName;
            borDa11.formula = "*";
            if (isZsum)
            {
                borDa11.flag = Datenart11.Kennzeichen.Z;
            }
            else
            {
                borDa11.flag = Datenart11.Kennzeichen.leer;
            }
            // The reference page is set on the local copy of lastRefPageNumber; the caller's
            // string does not change, because the parameter is not passed by ref.
            clsBRZ._Instance.setRefPage(ref lastRefPageNumber);

            // Area branch: "m" multiplies only when useThickness is set, and its text starts with
            // the formatted sum value rather than the reference page; "m²" multiplies by
            // thickness, "kg" by thickness and specific weight.
            if (isArea)
            {
                switch (locPos.unit.ToLower())
                {
                    case "m":
                        if (locPos.useThickness)
                        {
                            tmpFactorText = formatTool.formatedStr(locPos.posSumValue, 3) + "*" + formatTool.formatedStr(locPos.thickness, 3);
                            locPos.posSumValue *= locPos.thickness;
                        }
                        break;
                    case "m²":
                        tmpFactorText = lastRefPageNumber + "*" + formatTool.formatedStr(locPos.thickness, 3);
                        locPos.posSumValue *= locPos.thickness;
                        break;
                    case "kg":
                        tmpFactorText = lastRefPageNumber + "*" + formatTool.formatedStr(locPos.thickness, 3) + "*" + formatTool.formatedStr(locPos.specificWeight, 3);
                        locPos.posSumValue = locPos.posSumValue * locPos.specificWeight * locPos.thickness;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Length branch. Example: unit "m²", page "R12", width 0.5, thickness 0.2 and sum
                // 10 give a text of "R12*" followed by the formatted width and thickness, and the
                // sum becomes 10*0.5*0.2 = 1. Any other unit leaves the text empty and the sum
                // unchanged.
                switch (locPos.unit.ToLower())
                {
                    case "m":
                        if (borDa11.position.useThickness)
                        {
                            tmpFactorText = lastRefPageNumber + "*" + formatTool.formatedStr(locPos.thickness, 3);
                            locPos.posSumValue *= locPos.thickness;
                        }
                        else
                        {
                            tmpFactorText = lastRefPageNumber + "*" + formatTool.formatedStr(locPos.witdh, 3);
                            locPos.posSumValue *= locPos.witdh;
                        }
                        break;
                    case "m²":
                        tmpFactorText = lastRefPageNumber + "*" + formatTool.formatedStr(locPos.witdh, 3) + "*" + formatTool.formatedStr(locPos.thickness, 3);
                        locPos.posSumValue = locPos.posSumValue * locPos.witdh * locPos.thickness;
                        break;
                    case "kg":
                        tmpFactorText = lastRefPageNumber + "*" + formatTool.formatedStr(locPos.witdh, 3) + "*" + formatTool.formatedStr(locPos.thickness, 3) + "*" + formatTool.formatedStr(locPos.specificWeight, 3);
                        locPos.posSumValue = locPos.posSumValue * locPos.witdh * locPos.thickness * locPos.specificWeight;
                        break;
                    default:
                        break;
                }
            }

            // The user factor is added behind the unit factors as "XF<factor>*" and multiplied
            // into the sum; when no unit factor applied, it follows the reference page directly.
            if (locPos.hasUserFactor())
            {
                if (tmpFactorText == "")
                {
                    tmpFactorText = lastRefPageNumber + "XF" + locPos.formatedFaktor + "*";
                }
                else
                {
                    tmpFactorText += "XF" + locPos.formatedFaktor + "*";
                }
                locPos.posSumValue *= locPos.getUserFactorAsValue();
            }

            borDa11.strValue = tmpFactorText;

            // The first argument of createDA11Line depends on isBRZ_Free: false in that mode, true
            // otherwise.
            if (exportD11._Instance.isBRZ_Free)
            {
                borDa11.createDA11Line(false, out resStr, true);
            }
            else
            {
                ps = borDa11.createDA11Line(true, out resStr, true);
            }

        }

        /// <summary>
        /// Returns the first maxLen characters of a longer string and leaves a shorter one
        /// unchanged.
        /// </summary>
        public string getMaxStringLength(string testVal, int maxLen)
        {
            if (testVal.Length > maxLen)
            {
                return testVal.Substring(0, maxLen);
            }
            return testVal;
        }


        /// <summary>
        /// Extracts the offset of a polyline if nec.
        /// The offset is needed if the coordinates are outside the 
        /// resolution of the D11 export protocol.
        /// </summary>
        /// <param name="polyline">polyline to check</param>
        /// <param name="offsetX">x-offset to export in file</param>
        /// <param name="offsetY">y-offset to export in file</param>
        /// <param name="isoffset">if translation must be applied</param>
        /// <returns>false if offset ist waranted, but dimensions are still too big</returns>
        public bool getCoordOffset(GeoObjectPolyline polyline, out double offsetX, out double offsetY, out bool isoffset)
        {
            // The minimum search starts at 1e9, and these starting values are also what the caller
            // receives when no offset is needed.
            offsetX = 1e+09;
            offsetY = 1e+09;

            isoffset = false;

            double maxXVal = 0;
            double maxYVal = 0;

            foreach (GeoPoint pl in polyline.PL)
            {
                // The test is on the character count of the rounded value, so a minus sign counts
                // as well: -100 gives "-100" and triggers the offset.
                if (Math.Round(pl.X, 0).ToString().Trim().Length > 3)
                {

                    isoffset = true;
                    break;
                }
                if (Math.Round(pl.Y, 0).ToString().Trim().Length > 3)
                {
                    isoffset = true;
                    break;
                }
            }
            if (!isoffset)
            {
                return true;
            }


            foreach (GeoPoint pl in polyline.PL)
            {
                if (pl.X < offsetX)
                {
                    offsetX = pl.X;
                }
                if (pl.Y < offsetY)
                {
                    offsetY = pl.Y;
                }
                // The maxima start at 0, so for coordinates that are all negative the span is
                // measured from 0.
                if (pl.X > maxXVal)
                {
                    maxXVal = pl.X;
                }
                if (pl.Y > maxYVal)
                {
                    maxYVal = pl.Y;
                }
            }

            // A span that rounds to 1000 or more, e.g. 999.6, cannot fit three characters even
            // after shifting, so false is returned.
            if (Math.Round(maxXVal - offsetX, 0).ToString().Length > 3)
            {
                return false;
            }

            if (Math.Round(maxYVal - offsetY, 0).ToString().Length > 3)
            {
                return false;
            }

            // The offsets are floored so that the shifted coordinates stay at or above zero.
            offsetX = Math.Floor(offsetX);
            offsetY = Math.Floor(offsetY);

            return true;
        }

    }

    /// <summary>
    /// Holds named user formulas in a PropertyContainer and reads or writes that list through the
    /// serialization callback.
    /// </summary>
    public class UserDefinedFormulaContainer : SerializationInterface, garvotor_interface_DA11_userDefinedFormulaContainer
    {
        public class SingleFormula : PropertyString, SerializationInterface, garvotor_interface_node_iconname
        {
            private string formulaStr = string.Empty;
            private string ozValue = string.Empty;

            public override string TypeDisplayName
            {
                get
                {
                    return "Benutzerdefinierte Formel";
                }
            }

            public string GetNodeIconName()
            {
                return "Cad_Info-16.png";
            }


            /// <summary>
            /// ozValue is passed to the callback first, then formulaStr, then the base data; this
            /// sequence sets how the stored values map to the fields.
            /// </summary>
            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                cb.AddString(ref this.ozValue);
                cb.AddString(ref this.formulaStr);

                base.DefineSerializationData(cb);
            }

            public string FormulaStr
            {
                get { return formulaStr; }
                set { formulaStr = value; }
            }

            public string OZValue
            {
                get { return ozValue; }
                set { ozValue = value; }
            }

        }

        public PropertyContainer FormulaList = new PropertyContainer();

        public UserDefinedFormulaContainer()
        {
        }

        /// <summary>
        /// The branch depends on cb.SerializationVersion. Version 2 goes through AddObjectNullable,
        /// and its result replaces FormulaList. Version 1 goes through AddObject on the existing
        /// list.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            if (cb.SerializationVersion == 2)
            {
                FormulaList = cb.AddObjectNullable<PropertyContainer>(FormulaList);
            }

            if (cb.SerializationVersion == 1)
            {
                cb.AddObject(FormulaList);
            }
        }

        public void Clear()
        {
            FormulaList.Clear();
        }

        /// <summary>
        /// Adds a formula without an OZ value; OZValue stays empty.
        /// </summary>
        public void AddFormula(string name, string formula)
        {
            var newItem = new SingleFormula
            {
                Name = name,
                FormulaStr = formula
            };
            FormulaList.AddProperty(newItem);
        }

        public void AddFormula(string name, string formula, string oz)
        {
            var newItem = new SingleFormula
            {
                Name = name,
                FormulaStr = formula,
                OZValue = oz
            };
            FormulaList.AddProperty(newItem);
        }

    }

    /// <summary>
    /// Evaluates a formula text whose non-numeric operands are property names. They are first
    /// swapped for the property values from PropertyContainer, and the resulting text is then
    /// computed through a Datenart11 row.
    /// </summary>
    public class clsUserFormula : IPropertyBasedUserFormula
    {
        private double _result = 0;
        private IFPropertyProvider _propertyContainer = null;
        /// <summary>
        /// One row is reused for every evaluation; together with _oldValueText it lets an unchanged
        /// text skip a new computation.
        /// </summary>
        private Datenart11 _d11valueRow = new Datenart11();
        private string _description = "";
        /// <summary>
        /// A new Guid is assigned in the constructor, so each instance gets its own ID.
        /// </summary>
        private Guid _id = Guid.Empty;

        private string _oz ="";
        private string _formulaText = "";
        private string _valueText = "";
        /// <summary>
        /// Holds the last text passed to getResult, so identical texts reuse _result.
        /// </summary>
        private string _oldValueText = "";

        public clsUserFormula()
        {
            _id = Guid.NewGuid();
        }

        /// <summary>
        /// Operators and brackets that separate operands; everything between them is either a
        /// number or a variable name.
        /// </summary>
        private static char[] _splitChar = new char[] { '+', '-', '*', '/', '(', ')', '=' };

        public IFPropertyProvider PropertyContainer
        {
            get
            {
                return _propertyContainer;
            }
            set
            {
                _propertyContainer = value;
            }
        }

        public string Description
        {
            get 
            {
                return _description;
            }
            set 
            {
                _description = value;
            }
        }

        public Guid ID
        {
            get
            {
                return _id;
            }
        }

        public string FormulaText
        {
            get 
            { 
                return _formulaText;
            }
            set
            {
                _formulaText = value;
            }
        }

        public string ValueText
        {
            get
            {
                return _valueText;
            }
        }

        public double Result 
        {
            get 
            {
                return _result;
            }
        }

        /// <summary>
        /// With withResult false, only the variable substitution runs. Otherwise "-1" is appended,
        /// commas are turned into dots, and the text is computed only when it differs from the last
        /// computed one. _result is then appended to ValueText.
        /// </summary>
        public bool CalculateFormula(out string messg, bool withResult=true)
        {
            messg = "";
            // An empty formula fails here with an empty message; a missing variable fails with a
            // message naming it.
            if (!replaceVariables(out messg))
            {
                return false;
            }
            if (withResult)
            {
                _valueText += "-1";
                if (_valueText != _oldValueText)
                {
                    _d11valueRow.strValue = _valueText.Replace(",", ".");
                    _d11valueRow.formula = "*";
                    // On a failed computation _oldValueText is left unchanged, so the same text is
                    // tried again on the next call.
                    if (!_d11valueRow.getResult(out _result))
                    {
                        messg = "Fehler bei der Berechnung der Formel";
                        return false;
                    }
                    _oldValueText = _valueText;
                }
                _valueText += _result.ToString();
            }
            return true;
        }

        /// <summary>
        /// Every "-1" substring is removed from the formula before splitting. Tokens that
        /// double.TryParse, in the current culture, can read stay as numbers; all others are looked
        /// up as variables, which needs PropertyContainer to be set first.
        /// </summary>
        private bool replaceVariables(out string messg)
        {
            messg = "";
            if (_formulaText.Length < 1)
            {
                return false;
            }

            _valueText = _formulaText.Replace("-1", "").Trim();

            double test = 0;

            string testVal;
            string[] splitStr = _valueText.Split(_splitChar);

            // A blank last token means the text ends with an operator or bracket; only a trailing
            // "*" is accepted, so "a*" passes and "a*b+" returns false.
            if (string.IsNullOrWhiteSpace(splitStr.Last()))
            {
                if (_valueText.Substring(_valueText.Length - 1) != "*")
                {
                    return false;
                }
            }
            foreach (string si in splitStr)
            {
                if (!string.IsNullOrWhiteSpace(si))
                {
                    if (!double.TryParse(si, out test))
                    {
                        string varName = si.Trim();
                        testVal = _propertyContainer.GetPropertyValueAsString(varName);
                        // An empty property value counts as a missing variable, and the partly
                        // substituted text is cleared.
                        if (testVal == "")
                        {
                            messg = "Die Variable \"" + varName + "\" existiert nicht!";
                            _valueText = "";
                            return false;
                        }
                        // Every occurrence of the name as a whole operand is replaced.
                        _valueText = solvino.ComponentQTO_Tools.ReplaceOperand(_valueText, varName, testVal);
                    }
                }

            }
            return true;
        }

        public void FillPropertyContainer(IFormulaProvider provider)
        {
            FillPropertyContainer(provider.FormulaManager.GetPropertyList());
        }

        /// <summary>
        /// Copies each property reference from the list into a fresh container and replaces the
        /// current provider with it, so later lookups see only these properties.
        /// </summary>
        public void FillPropertyContainer(PropertyList propertyList)
        {
            PropertyContainer propContainer = new PropertyContainer();

            foreach (PropertyBase pb in propertyList.ListOfProperties)
            {
                propContainer.Get().ListOfProperties.Add(pb);
            }

            PropertyContainer = propContainer;
        }

    }
}
