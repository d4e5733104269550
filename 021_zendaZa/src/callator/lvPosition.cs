/*
 * Describes one position, keyed by its OZ, with unit, short text, witdh, thickness, specific
 * weight and an optional user factor. It can be built from an ozLinkQTO, a sytaTec.PositionStufe
 * or a DataRow. getDA11Formula91 turns a total value into a multiplication string. The unit and
 * whether the total is an area choose which dimensions are used. It can also fill commentString.
 * addUserFactor then appends the user factor to both strings. When a needed dimension is missing,
 * it logs to GARVOTOR_errorList and returns the text "ERROR". Callers must check for that value.
 */
using talneRa;
using solsaBex;
using solvino;
using caldero;
using fennoNor;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace callator
{
    public class lvPosition : SerializationInterface, garvotor_interface_DA11_lvPosition, System.IComparable<lvPosition>
    {
        public double witdh = 0;
        public double thickness = 0;
        public double specificWeight = 0;
        public geomType myGeomType = geomType.Undefined;

        /// <summary>
        /// Copied by createCopy but not serialized.
        /// </summary>
        public double posSumValue = 0;
        public bool useThickness = false;

        //eigene
        public string oz = "";
        public string PosNumber = "";
        public string unit = "";
        public string OzOutput = "";
        string _shortText = "";

        /// <summary>
        /// May be empty, meaning a factor of 1. It may hold a number with a comma or a dot, or a
        /// formula that Parser.TryEvaluate accepts.
        /// </summary>
        public string userFactor = "";
        /// <summary>
        /// Written by getDA11Formula91 when createComment is true. addUserFactor then extends it
        /// with the factor and a closing dot.
        /// </summary>
        public string commentString = "";

        public lvPosition() { }

        public lvPosition(ozLinkQTO ozLink)
        {
            oz = ozLink.OZ;
            unit = ozLink.Unit;
            _shortText = ozLink.ShortText;

            // OzOutput takes testOZ's out value here, using an empty object name, whatever testOZ
            // returns. This differs from lvPositionSort.getLvPos, which keeps it only on success.
            exportD11._Instance.testOZ(oz, "", out OzOutput);
        }

        /// <summary>
        /// specificWeight, witdh and thickness stay 0, so the formula branches that need them log
        /// an error.
        /// </summary>
        public lvPosition(sytaTec.PositionStufe pS)
        {
            oz = pS.ValueOZ;
            unit = pS.Einheit.ToString();
            _shortText = pS.Kurztext;
        }

        public string ShortText { get { return _shortText; } set { _shortText = value; }}
        public string OZ { get { return oz; }}

        /// <summary>
        /// Copies every field except myGeomType and commentString.
        /// </summary>
        public lvPosition createCopy()
        {
            lvPosition retVal = new lvPosition();
            retVal.oz = oz;
            retVal.PosNumber = PosNumber;
            retVal.unit = unit;
            retVal.witdh = witdh;
            retVal.thickness = thickness;
            retVal.specificWeight = specificWeight;
            retVal.OzOutput = OzOutput; 
            retVal._shortText = _shortText;  
            retVal.posSumValue = posSumValue;
            retVal.useThickness = useThickness;
            retVal.userFactor = userFactor;
            return retVal;
        }
        /// <summary>
        /// Writes only OZ, PosNumber, unit, short text and the three dimensions, in that order.
        /// userFactor, useThickness, OzOutput and posSumValue are not stored. Reordering these
        /// calls changes the stored layout.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref oz);
            cb.AddString(ref PosNumber);
            cb.AddString(ref unit);
            cb.AddString(ref _shortText);
            cb.AddDouble(ref witdh);
            cb.AddDouble(ref thickness);
            cb.AddDouble(ref specificWeight);
        }

        public bool isAreaPos
        {
            get
            {
                // Lower-casing makes "M2" count as an area unit too.
                if (unit.ToLower() == "m2")
                {
                    return true;
                }
                return false;
            }
        }

        public string formatedFaktor
        {
            get
            {
                // Commas become dots so "1,5" parses as 1.5 under the invariant culture.
                return userFactor.Replace(",", ".");
            }
        }

        /// <summary>
        /// Returns true if the factor, with commas turned into dots, parses as a number in the
        /// current culture, or if Parser evaluates the raw text. Any other non-empty text returns
        /// false.
        /// </summary>
        public bool hasUserFactor()
        {
            if (string.IsNullOrEmpty(userFactor))
            {
                return false;
            }
            double retVal;
            if (Double.TryParse(this.formatedFaktor, out retVal))
            {
                return true;
            }
            else
            {
                double formulaVal;
                if (Parser.TryEvaluate(userFactor, out formulaVal, Parser.Mode.Normal))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only for a factor that is not a plain number but that Parser can evaluate.
        /// A plain number like "2,5" returns false.
        /// </summary>
        internal bool hasUserFactorAsFormula()
        {
            if (string.IsNullOrEmpty(userFactor))
            {
                return false;
            }
            double retVal;
            if (Double.TryParse(this.formatedFaktor, out retVal))
            {
                return false;
            }

            if(Parser.TryEvaluate(userFactor, out retVal, Parser.Mode.Normal))
            {
                return true;
            }
            return false;
        }

        internal string GetFormatedUserFactor(string format)
        {
            if(hasUserFactorAsFormula())
            {
                string[] operators = { "+", "-", "*", "/", "(", ")", "[", "]" };
                StringBuilder newString = new StringBuilder();
                double formulaVal;
                foreach (string part in userFactor.Split(operators, StringSplitOptions.RemoveEmptyEntries))
                {
                    if(Double.TryParse(part, out formulaVal))
                    {
                        newString.Append(formulaVal.ToString(format));
                    }
                    newString.Append(part);
                }
            }
            return formatedFaktor;
        }

        /// <summary>
        /// Parses with the invariant culture after commas become dots. For example, "1,5" gives
        /// 1.5, while "1,000" becomes "1.000" and gives 1.0, not 1000. Formulas are evaluated on
        /// the raw text. Empty or unreadable text yields 1.0, so it acts as no factor.
        /// </summary>
        public double getUserFactorAsValue()
        {
            if (string.IsNullOrEmpty(userFactor))
            {
                return 1.0;
            }
            double retVal;
            if (Double.TryParse(this.formatedFaktor, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retVal))
            {
                return retVal;
            }
            else
            {
                double formulaVal;
                if (Parser.TryEvaluate(userFactor, out formulaVal, Parser.Mode.Normal))
                {
                    return formulaVal;
                }
            }
            return 1.0;
        }

        /// <summary>
        /// If a column is missing, the lookup throws. The user then sees a message box and the
        /// method returns null, so callers must handle null.
        /// </summary>
        public static lvPosition fillLVPositionFromRow(DataRow lvRow)
        {
            try
            {
                lvPosition newPos = new lvPosition();
                newPos.oz = lvRow["OZ"].ToString();
                newPos.ShortText = lvRow[garvotor_staticData.StaticStringFields.Kurztext].ToString();
                newPos.unit = lvRow[garvotor_staticData.StaticStringFields.Einheit].ToString();

                double retVal = 0.0;
                // A value that does not parse, such as an empty cell, leaves specificWeight at 0.
                if (Double.TryParse(lvRow["2_Spezifisches_Gewicht"].ToString(), out retVal))
                {
                    newPos.specificWeight = retVal;
                }
                return newPos;
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show("ERROR: Die Position aus dem Aufmaßsystem konnte nicht in eine Aufmaßposition konvertiert werden." + ex.Message,
                    garvotor_staticData.StaticStringFields.garvotor_inhalt,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                   );
                return null;
            }
        }

        /// <summary>
        /// Starts at one row. It adds a row for witdh when the unit is not "m", and one more for
        /// "m3" or "t". For example, unit "t" with witdh 0.5 gives 3 rows, and unit "m" always
        /// gives 1.
        /// </summary>
        public int getPrintRows()
        {
            int retVal = 1;

            if (unit.ToLower() != "m")
            {
                if (witdh > 0)
                {
                    retVal++;
                }
            }
            if (unit.ToLower() == "m3")
            {
                retVal++;
            }

            if (unit.ToLower() == "t")
            {
                retVal++;
            }
            return retVal;
        }

        /// <summary>
        /// Any unit other than m, m2, m3 or t gives an empty description.
        /// </summary>
        public string getDescrByUnit()
        {
            string retVal = "";
            if (unit.ToLower() == "m")
            {
                retVal = "(nach Länge)";
            }
            else if (unit.ToLower() == "m2")
            {
                retVal = "(nach Fläche)";
            }
            else if (unit.ToLower() == "m3")
            {
                retVal = "(nach Volumen)";
            }
            else if (unit.ToLower() == "t")
            {
                retVal = "(nach Gewcht)";
            }
            return retVal;
        }


        public string getDA11Formula91(double totalValue, bool isArea, bool createComment = false)
        {
            string name = "";
            // With an empty name, any error message starts with ": ".
            return getDA11Formula91(totalValue, isArea, name, createComment);
        }

        /// <summary>
        /// Appends "*" plus the raw userFactor, not the dotted form, to the formula. It appends to
        /// formulaStr only when formulaStr is non-empty. A non-empty formulaStr then gets a closing
        /// "." If it is longer than 50 characters, square brackets become angle brackets and
        /// "2_Spezifisches_Gewicht" becomes "d".
        /// </summary>
        void addUserFactor(ref string retVal, ref string formulaStr)
        {
            if (hasUserFactor())
            {
                retVal += "*" + this.userFactor + "";
                if (formulaStr != "")
                {
                    formulaStr += "*" + this.userFactor;
                }
            }
            else
            {
                retVal += "";
            }

            if (formulaStr != "")
            {
                formulaStr += ".";
                if (formulaStr.Length > 50)
                {
                    StringBuilder sb = new StringBuilder(formulaStr);
                    sb.Replace("[", "<");
                    sb.Replace("]", ">");
                    sb.Replace("2_Spezifisches_Gewicht", "d");
                    formulaStr = sb.ToString();
                }
            }
        }

        public string getDA11Formula91(double totalValue, bool isArea, string name, bool createComment = false)
        {
            string specDigits = exportD11.d11Format;
            // The total and each dimension above 0 pass through IF.CommercialRound with 3 before
            // formatting. The three dimension fields are overwritten with those results, so the
            // call changes the position.
            totalValue = IF.CommercialRound(totalValue, 3);

            string value = string.Format(specDigits, totalValue);

            string thickStr = "";
            string widthStr = "";
            string wichteStr = "";
            string retVal = "";
            if (specificWeight > 0)
            {
                specificWeight = IF.CommercialRound(specificWeight, 3);
                wichteStr = string.Format(specDigits, specificWeight);
            }
            if (thickness > 0)
            {
                thickness = IF.CommercialRound(thickness, 3);
                thickStr = string.Format(specDigits, thickness);
            }
            if (witdh > 0)
            {
                witdh = IF.CommercialRound(witdh, 3);
                widthStr = string.Format(specDigits, witdh);
            }

            // For an area total, "t" needs thickness and specific weight, "m3" needs thickness,
            // and "m2" uses thickness only when useThickness is set. Unit "m" or any other unit
            // falls through to the final "ERROR" without logging.
            if (isArea)
            {
                if (unit.ToLower() == "t")
                {
                    if(specificWeight > 0 && thickness > 0)
                    {
                        if (createComment) 
                        { 
                          commentString = "POS:\t" + value + "[ m2 ] * D " + thickStr + "[ m ] * W " + wichteStr;
                        }
                        // For example, a value V, thickness D and weight W give "V*D*W". With a
                        // user factor f this becomes "V*D*W*f".
                        retVal = value + "*" + thickStr + "*" + wichteStr;
                        addUserFactor(ref retVal, ref commentString);
                        return retVal;
                    }
                    else
                    {
                        GARVOTOR_errorList._Instance.addError(name + ": Um ein Gewicht nach Fläche zu exportieren, wird die Dicke und ein spezifisches Gewicht benöt");
                        return "ERROR";
                    }
                   
                }
                else if (unit.ToLower() == "m3")
                {
                    if (thickness > 0)
                    {
                        if (createComment)
                        {
                            commentString = "POS:\t" + value + "[ m2 ] * D " + thickStr;
                        }
                        retVal = value + "*" + thickStr;
                        addUserFactor(ref retVal, ref commentString);
                        return retVal;
                    }
                    else
                    {
                        GARVOTOR_errorList._Instance.addError(name + ": Um ein Volumen zu exportieren, wird eine Höhe als.attribut benött");
                        return "ERROR";
                    }
                }
                else if (unit.ToLower() == "m2")
                {
                    // Without useThickness, or with no thickness, the area total is returned as it
                    // is, and no error is logged.
                    if (useThickness && thickness > 0)
                    {
                        if (createComment)
                        {
                            commentString = "POS:\t" + value + "[ m2 ] * d " + thickStr;
                        }
                        retVal = value + "*" + thickStr;
                        addUserFactor(ref retVal, ref commentString);
                        return retVal;
                    }
                    else
                    {
                        if (createComment)
                        {
                            commentString = "POS:\t" + value;
                        }
                        retVal = value;
                        addUserFactor(ref retVal, ref commentString);
                        return retVal;
                    }
                }
            }
            else
            {
                // For a length total, "t" needs witdh, thickness and specific weight. Their order
                // in the string is value, witdh, thickness, weight.
                if (unit.ToLower() == "t")
                {
                    if (specificWeight > 0 && thickness > 0 && witdh > 0)
                    {
                        if (createComment)
                        {
                            commentString = "POS:\t" + value + "[ m2 ] * W" + widthStr + "[m] * D " + thickStr + "[ m ] * " + wichteStr;
                        }
                        retVal = value + "*" + widthStr + "*" + thickStr + "*" + wichteStr;
                        addUserFactor( ref retVal, ref commentString);
                        return retVal;
                    }
                    else
                    {
                        GARVOTOR_errorList._Instance.addError(name + ": Um ein Gewicht nach Länge zu exportieren, wird eine Dicke und ein spezifisches Gewicht benöt");
                        return "ERROR";
                    }

                }
               else  if (unit.ToLower() == "m3")
                {
                    // For example, length L, witdh B and thickness D give "L*B*D".
                    if(thickness > 0 && witdh > 0)
                    {
                        if (createComment)
                        {
                            commentString = "POS:\t" + value + "[ m2 ] * W " + widthStr + "[m] * D " + thickStr;
                        }
                        // Width and thickness are both required here.
                        retVal = value + "*" + widthStr + "*" + thickStr;
                        addUserFactor( ref retVal, ref commentString);
                        return retVal;
                    }
                    else
                    {
                        GARVOTOR_errorList._Instance.addError(name + ": Um ein Volumen zu exportieren, wird mindestens eine Höhe als Attribut benött");
                        return "ERROR";
                    }
                }
                else if (unit.ToLower() == "m2")
                {
                    // The dimension selected by useThickness must be set, otherwise an error is
                    // logged.
                    if (useThickness && thickness > 0)
                    {
                        if (createComment)
                        {
                            commentString = "POS:\t" + value + "[ m2 ] * d " + thickStr;
                        }
                        retVal = value + "*" + thickStr;
                        addUserFactor( ref retVal, ref commentString);
                        return retVal;
                    }
                    else if (!useThickness && witdh > 0)
                    {
                        if (createComment)
                        {
                            commentString = "POS:\t" + value + "[ m2 ] * d " + widthStr;
                        }
                        retVal = value + "*" + widthStr;
                        addUserFactor( ref retVal, ref commentString);
                        return retVal;
                    }
                    else
                    {
                        GARVOTOR_errorList._Instance.addError(name + ": Um eine Fläche nach Länge zu exportieren, wird eine Breite oder Dicke benötigt");
                        return "ERROR";
                    }
                }
                else if (unit.ToLower() == "m")
                {
                    if (createComment)
                    {
                        commentString = "POS:\t" + value;
                    }
                    retVal = value;
                    addUserFactor( ref retVal, ref commentString);
                    return retVal;
                }

            }
            // Reached only for units that no branch above handles. No error is logged here, unlike
            // the branches with a missing dimension.
            return "ERROR";
        }

        public string IF_GetOZ()
        {
            return oz;
        }

        public string IF_GetUnit()
        {
            return unit;
        }

        /// <summary>
        /// Orders positions by OZ as strings, so "10" comes before "9".
        /// </summary>
        public int CompareTo(lvPosition other)
        {
            return this.oz.CompareTo(other.oz);
        }
    }
}
