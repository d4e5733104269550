/*
 * Turns quantity formulas into numbers and display text for a 3D volume object. testFormula sorts
 * a formula by a marker text and its semicolon count. createFormulaREB then resolves each
 * semicolon part to a double: parts with operators go through createFormula91 and parseFormula,
 * and named quantities go through getValuesFromVariableAsDouble. getSimpleFormula builds a
 * readable formula from those values, picking its layout from a text that getOldfOrmulaString can
 * supply for each REB_Type. Failed lookups are reported to GARVOTOR_errorList or through out
 * messages, and most of them end as a value of 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using drareTra;
using talneRa;
using ralvelin;
using fennoNor;
using zalroRia;

namespace solvino
{
    /// <summary>
    /// Holds no state, so its methods can be called in any order; they pass data only through
    /// arguments and return values.
    /// </summary>
    public static class ComponentQTO_Tools
    {
        /// <summary>
        /// Replaces the operand where it stands whole in the formula, bounded by operators or the
        /// ends of the text (spaces aside), so an operand that is part of a longer name leaves that
        /// name as it is.
        /// </summary>
        public static string ReplaceOperand(string formula, string operand, string value)
        {
            // The evaluator lambda inserts value literally, so a "$" in it is not read as a
            // substitution pattern. Example: formula "a+ab", operand "a", value "2" gives "2+ab",
            // because the second "a" is followed by "b" rather than an operator or the end.
            return Regex.Replace(formula, @"(?<=(^|[+\-*/()=])\s*)" + Regex.Escape(operand) + @"(?=\s*($|[+\-*/()=]))", m => value);
        }

        /// <summary>
        /// Example: a formula containing the marker text with two semicolons returns isREB. With
        /// none or more than three semicolons it returns isError and a message. Without the marker
        /// it returns isFree and leaves mssg empty.
        /// </summary>
        public static formulaTestResult testFormula(String formulaStr, out string mssg)
        {
            mssg = "";
            if (!formulaStr.Contains(cde.pt(2434)))
            {
                return formulaTestResult.isFree;
            }
            if (dataFunctions.getCharCount(formulaStr, ';') < 1)
            {
                mssg = cde.pt(57527);
                return formulaTestResult.isError;
            }
            if (dataFunctions.getCharCount(formulaStr, ';') > 3)
            {
                mssg = cde.pt(57614);
                return formulaTestResult.isError;
            }
            return formulaTestResult.isREB;
        }

        public static bool createFormulaREB(string formulaStr, VolumeObject3D v3d,
     out List<double> valueList, out string mssg)
        {
            mssg = "";
            valueList = new List<double>();
            // Each part between semicolons becomes one candidate value; empty parts, as in "x;;y",
            // are skipped.
            char splitChar = ';';
            double val = 0;
            bool isInt;
            string opInt = "";
            foreach (var operant in formulaStr.Split(splitChar))
            {
                if (operant == "")
                    continue;

                opInt = operant.Replace(cde.pt(723), cde.pt(720));
                //pruefe auf keine zahl
                isInt = dataFunctions.containsChar(opInt, new[] { '+', '-', '*', '/', '(', ')', '=' });
                // Plain numbers are taken as they are; only text that fails to parse is resolved
                // against v3d.
                if (!garvotorFormat.TryParse(opInt, out val))
                {

                    // A part whose first character matches the marker text is read as an attribute
                    // name of v3d.
                    if (!isInt && opInt.Substring(0, 1) == cde.pt(57693))
                    {
                        val = v3d.getValueFromAttrib(opInt);
                    }
                    else
                    {
                        if (isInt)
                        {
                            val = getFormulaResult(opInt, v3d);
                        }
                        else
                        {
                            if (opInt == cde.pt(22329))
                                val = v3d._Volumen;
                            else
                                val = getValuesFromVariableAsDouble(opInt, v3d);
                        }
                    }
                }
                // A zero result is logged and left out, so later values move up one index in
                // valueList. getSimpleFormula reads the values by position.
                if (val != 0)
                    valueList.Add(val);
                else
                {
                    GARVOTOR_errorList._Instance.addError(cde.pt(57696) + opInt +
                                                     cde.pt(57715));
                }


            }
            // Returns true on every path; problems show only in the error list or as a shorter
            // valueList.
            return true;
        }

        /// <summary>
        /// F91 and every type without its own case share the same text, which getSimpleFormula
        /// answers by returning strValue unchanged.
        /// </summary>
        public static string getOldfOrmulaString(REB_Type formulaType)
        {
            switch (formulaType)
            {
                case REB_Type.F3:
                {
                    return cde.pt(57778);
                }
                case REB_Type.F4:
                {
                    return cde.pt(57783);
                }
                case REB_Type.F5:
                {
                    return cde.pt(57788);
                }
                case REB_Type.F91:
                {
                    return cde.pt(57793);
                }
                default:
                {
                    return cde.pt(57793);
                }
            }
        }

        /// <summary>
        /// Returns false if a branch reads a value index the list lacks, because the out-of-range
        /// exception is caught. qtFormula is then left as whatever was built before the failure.
        /// </summary>
        public static bool getSimpleFormula(string strValue, List<double> valueList, string rebFomula,
            double factor, int precision, out string qtFormula)
        {
            qtFormula = "";
            try
            {
                var v1 = "";
                var v2 = "";
                var v3 = "";
                // Missing values leave v1 to v3 empty, so the branches that use only these never
                // fail on a short list.
                if (valueList.Count > 0)
                {
                    v1 = garvotorFormat.format(valueList[0], precision);
                }
                if (valueList.Count > 1)
                {
                    v2 = garvotorFormat.format(valueList[1], precision);
                }
                if (valueList.Count > 2)
                {
                    v3 = garvotorFormat.format(valueList[2], precision);
                }

                if (rebFomula == cde.pt(57798))
                {
                    qtFormula = cde.pt(56536) + v1 + cde.pt(12038) + v2 + cde.pt(57828);
                }
                else if (rebFomula == cde.pt(57803))
                {
                    // Scaling by π/200 maps 200 to π, the gon-to-radian rate. For example, 100
                    // becomes 1.5708.
                    qtFormula = cde.pt(56536) + v1 + cde.pt(12038) + v2 + cde.pt(12038) +
                                garvotorFormat.format((valueList[2] * Math.PI) / 200, precision) + cde.pt(57828);
                }
                else if (rebFomula == cde.pt(57778))
                {
                    var b = cde.pt(56536) + v1 + cde.pt(57843) + v2 + cde.pt(57843) + v3 + cde.pt(57828);
                    qtFormula = cde.pt(57846) + b + cde.pt(57851) + b + cde.pt(4820) + v1 + cde.pt(57856) +
                                               b + cde.pt(4820) + v2 + cde.pt(57856) + b + cde.pt(4820) + v3 +
                                               cde.pt(57863);
                }
                else if (rebFomula == cde.pt(57783))
                {
                    // Example: values 2, 3 and 0.0004 give only "2", joiner, "3". Values 2, 3 and
                    // 5 give all three. With four or more values, the third value is kept even
                    // when it is near zero.
                    if (valueList.Count <3 ||(valueList.Count ==3)&&Math.Abs(valueList[2])<0.001)
                    {
                        qtFormula = v1 + cde.pt(12038) + v2 ;
                    }
                    else
                    {
                        qtFormula = v1 + cde.pt(12038) + v2 + cde.pt(12038) + v3 ;
                    }
                }
                else if (rebFomula == cde.pt(57788))
                {
                    qtFormula = cde.pt(56536) + v1 + cde.pt(12038) + v2 + cde.pt(57868) + v3;
                }
                else if (rebFomula == cde.pt(57808))
                {
                    qtFormula = v1 + cde.pt(12038) + v2 + cde.pt(12038) +
                                garvotorFormat.format((valueList[2] * Math.PI) / 200, precision);
                }
                else if (rebFomula == cde.pt(57813))
                {
                    // Uses v1 twice and divides by 400, half the rate of the π/200 branches. For
                    // example, 100 becomes 0.7854.
                    qtFormula = cde.pt(56536) + v1 + cde.pt(12038) + v1 + cde.pt(57885) +
                                garvotorFormat.format((valueList[1] * Math.PI) / 400, precision);
                }
                else if (rebFomula == cde.pt(57818))
                {
                    qtFormula = cde.pt(57890) + v1 + cde.pt(12038) + v1 + cde.pt(57895) +
                                v2 + cde.pt(12038) + v2 + cde.pt(56610) + garvotorFormat.format((valueList[2] * Math.PI) / 400, precision);
                }
                else if (rebFomula == cde.pt(57823))
                {
                    qtFormula = v1 + cde.pt(12038) + v2 + cde.pt(57902);
                }
                else if (rebFomula == cde.pt(57793))
                {
                    // Passes the caller's own text through unchanged. If rebFomula matches no
                    // branch, qtFormula stays empty.
                    qtFormula = strValue;
                }
                // A factor within 0.001 of zero is treated as no factor, so the formula is not
                // wrapped.
                if (Math.Abs(factor) > 0.001)
                {
                    qtFormula = garvotorFormat.format(factor, precision) + cde.pt(57851) + qtFormula + cde.pt(56610);
                }
            }
            catch
            {
                return false;
            }

            return true;

        }




        /// <summary>
        /// The success flag of createFormula91 is not checked, so any text it leaves is evaluated.
        /// Its failure paths leave the text empty or as given, and parseFormula gives 0 for text it
        /// cannot evaluate.
        /// </summary>
        private static double getFormulaResult(string operant, VolumeObject3D v3d)
        {
            createFormula91(operant, v3d,
                out var value, out _);
            return parseFormula(value);
        }

        /// <summary>
        /// Evaluates in radian mode, which matches the π/200 and π/400 conversions above. A failed
        /// evaluation returns 0, which cannot be told apart from a real result of 0.
        /// </summary>
        public static double parseFormula(string valueStr)
        {
            if (Parser.TryEvaluate(valueStr.Replace(cde.pt(57919), ""), out var calcedValue, Parser.Mode.Radian))
            {
                return calcedValue;
            }
            return 0;
        }

        public static bool createFormula91(string formulaStr, VolumeObject3D object3D,
            out string valueStr, out string messg)
        {
            valueStr = formulaStr;
            messg = "";
            char[] unSpaceChars = {'+', '-', '*', '/', '(', ')', '='};
            // Splitting on the operators leaves only operand pieces. For "a*2" the pieces are "a"
            // and "2"; "2" parses and is kept, while "a" is resolved and replaced.
            var operants = formulaStr.Split(unSpaceChars);
            // An empty last piece means the formula ends in an operator. That is accepted only
            // when the last character is the one allowed closing text.
            if (operants.Last() == "")
            {
                if (formulaStr.Substring(formulaStr.Length - 1) !=cde.pt(56610))
                {
                    messg = cde.pt(57922);
                    return false;
                }
            }
            var operant = "";
            double val;
            var value = "";
     

            foreach (var cOperant in operants)
            {
                if (cOperant == "")
                    continue;
                // double.TryParse accepts surrounding spaces, so pieces such as " 2 " also count
                // as numbers and are left alone.
                if (!double.TryParse(cOperant, out val))
                {
                    operant = cOperant.Trim();
                    if (operant == "")
                        continue;

                    // Named operands need an object to resolve against; without one the whole
                    // formula fails.
                    if (object3D != null)
                    {
                        if (operant.Substring(0, 1) == cde.pt(57693))
                        {
                            // Resolved values are written with three decimals before being put
                            // back into the formula text.
                            value = garvotorFormat.format(object3D.getValueFromAttrib(operant), 3);
                        }
                        else
                        {
                            if (operant == cde.pt(22329))
                                value = garvotorFormat.format(object3D._Volumen, 3);
                            else
                                value = getValuesFromVariables(operant, object3D);
                        }
                    }
                    else
                    {
                        messg = cde.pt(58013);
                        valueStr = "";
                        return false;
                    } 
                   
                    // A resolved value equal to this text is treated as unresolvable. valueStr is
                    // then cleared so no half-replaced formula escapes.
                    if (value == cde.pt(58124))
                    {
                        messg = cde.pt(58137) + operant + cde.pt(58174);
                        valueStr = "";
                        return false;
                    }
                    
                    // Replaces whole operands only, so an operand that occurs more than once is
                    // replaced on its first visit and later visits find nothing left to replace.
                    valueStr = ReplaceOperand(valueStr, operant, value);
                }

            }

            return true;
        }

        private static string getValuesFromVariables(string operant, VolumeObject3D v3d)
        {


            var val = getValuesFromVariableAsDouble(operant, v3d);
            return garvotorFormat.format(val, 3);


        }

        /// <summary>
        /// The operand must equal the description of a volumeQTO_Types value; otherwise it is
        /// logged and 0 returned.
        /// </summary>
        private static double getValuesFromVariableAsDouble(string operant, VolumeObject3D v3d)
        {
            if (!EnumTools.HasDescription<volumeQTO_Types>(operant))
            {
                GARVOTOR_errorList._Instance.addError(operant +
                                                 cde.pt(58233));
                return 0;
            }

            var valueType = EnumTools.GetENumValueFromDescription<volumeQTO_Types>(operant);
            var length = 0.0;


            // The cast throws InvalidCastException if the container is any other type.
            var tC = (TriangulationContainerExtended) v3d._Container;
            switch (valueType)
            {
                case volumeQTO_Types.topArea:
                {
                    return tC.GetTrianglesByQtyType(TriangleGroupQuantityTypes.Top, true).CalculateArea3D();
                }

                case volumeQTO_Types.baseArea:
                {
                    return tC.GetTrianglesByQtyType(TriangleGroupQuantityTypes.Bottom, true).CalculateArea3D();
                }
                case volumeQTO_Types.lateralArea:
                {
                    return tC.GetTrianglesByQtyType(TriangleGroupQuantityTypes.SideOuter, true).CalculateArea3D();
                }

                case volumeQTO_Types.length:
                case volumeQTO_Types.length3d:
                {
                    // Only the out length is used; the return value is not read.
                    var val = tC.GetREB_Length(v3d._Name, valueType, out length);
                   
                    return length;
                }
           
                default:
                {


                    // Enum values without a case throw here. createFormulaREB does not catch the
                    // exception, so it reaches that method's caller.
                    throw new InvalidOperationException(valueType.ToString());
                }
            }
        }

    }
}
