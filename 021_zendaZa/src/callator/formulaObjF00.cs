/*
 * Turns hand-entered calculations into Datenart11 lines of the export. formulaObjF00 keeps a list
 * of formula0Item rows, each a pair of values joined by an operator. Its writeFormula writes a
 * starred comment line followed by one 76565 line per row, while writeResult writes the comment
 * plus a single line holding the total and stores that total on the first position. formulaObj
 * wraps one comment line and one formula line, whose formula code depends on the constructor used,
 * and evaluates that formula line for its result.
 */
using System;
using System.Collections.Generic;
using solvino;
using sytaTec;
using ralvelin;
using fennoNor;

namespace callator
{
    public class formulaObjF00 : mengenObj
    {

        lvPosition lP;

        /// <summary>
        /// Assigned from the constructor argument, so this is the caller's own list: rows added or
        /// removed there change what this object writes and sums.
        /// </summary>
        List<formula0Item> formulaList = new List<formula0Item>();

        Datenart11 d11Comment = new Datenart11();

        /// <summary>
        /// hold the datenart 11 for evry sum item of formula F00
        /// </summary>
        List<Datenart11> d11formulas = new List<Datenart11>();
        /// <summary>
        /// The comment line and this object's position list both refer to myPos, the same instance
        /// that every formula line later receives.
        /// </summary>
        public formulaObjF00(lvPosition myPos, string descr, List<formula0Item> formulaListExt)
        {
            lP = myPos;
            d11Comment.commentText = descr;
            d11Comment.flag = Datenart11.Kennzeichen.Stern;
            d11Comment.position = lP;
            this.LvPosListDirect.Add(lP);
            formulaList = formulaListExt;
        }

        public List<formula0Item> FormulaList { get { return formulaList; } }

        
        public Datenart11 D11Comment { get { return d11Comment; } }

        /// <summary>
        /// adds  an sum item to the calculation formula
        /// </summary>
        /// <param name="fItem"></param>
        /// <param name="lP"></param>
        private void addFormulaItem(formula0Item fItem, lvPosition lP)
        {
            // Each row becomes one line with values and operators interleaved: val1 with RZ1, then
            // val2 with RZ2. A default row with values 3 and 4 therefore reads 3 + 4 =.
            Datenart11 da = new Datenart11();
            da.valueList.Add(fItem.val1);
            da.RZList.Add(fItem.RZ1);
            da.valueList.Add(fItem.val2);
            da.RZList.Add(fItem.RZ2);
            
            da.flag = Datenart11.Kennzeichen.leer;
            da.formula = "76565";
            da.position = lP;
            this.d11formulas.Add(da);
        }

        public override string ToString()
        {
            return d11Comment.commentText;
        }

        public override bool hasAnyPosition()
        {
            return true;// always true because no lV needed. 
        }

        /// <summary>
        ///  wrote da11 line to string writer
        /// </summary>
        /// <returns></returns>
        public override bool writeFormula()
        {
            // Items are added on every call, so calling writeFormula twice writes duplicates.
            foreach (var fi in formulaList)
            {
                this.addFormulaItem(fi, this.lP);
            }
            // The comment line goes first. Any line that fails stops the loop at once and returns
            // false, without writing the lines after it.
            if (!d11Comment.createDA11Line(false))
            { return false; }
            // foreach fItem  write da 11 line

            foreach (Datenart11 item in d11formulas)
            {
                if (!item.createDA11Line(false))
                { return false; }

            }
            return true;
        }

        /// <summary>
        /// get the result of all formula items
        /// </summary>
        /// <returns>simple result</returns>
        private double totalResult()
        {
            double retVal = 0;
            // This uses formulaList, so the result does not depend on writeFormula having run.
            foreach (formula0Item fA in this.formulaList)
            {
                // Each row adds val1 combined with val2 by RZ1 to the running total. RZ2 is
                // ignored, and an operator other than + - * / adds nothing. Rows 3 * 4 and 10 - 2
                // give 12 + 8 = 20.
                switch (fA.RZ1)
                {
                    case '+':
                        retVal = retVal + fA.val1 + fA.val2;
                        break;
                    case '-':
                        retVal = retVal + fA.val1 - fA.val2;
                        break;
                    case '*':
                        retVal = retVal + fA.val1 * fA.val2;
                        break;
                    case '/':
                        retVal = retVal + fA.val1 / fA.val2;
                        break;
                    default:
                        break;
                }
            }
            return retVal;
        }


        /// <summary>
        /// Writes the extra comments, a description line and then a formula 91 line for actPos
        /// built from the row total. It returns true regardless of what the page number call
        /// produced.
        /// </summary>
        public override bool writeResultSimple(lvPosition actPos)
        {

            writeAdditionalComments(actPos);

            writeComment(actPos, "Description: " + fullName);

            string frm = actPos.getDA11Formula91(totalResult(), true, true);

            string pageNum = writeFormula91(actPos, frm, Datenart11.Kennzeichen.leer);
            return true;
        }

        /// <summary>
        /// The total is stored on the first entry of lvPosListDirect before any line is written, so
        /// it stays set even when writing fails.
        /// </summary>
        public override bool writeResult()
        {
            double eSum = totalResult();
            this.lvPosListDirect[0].posSumValue = eSum;
            Datenart11 da11 = new Datenart11();
            da11.valueList.Add(eSum);
            // A single line carrying the total with '=' stands in for the whole calculation
            // instead of the individual rows.
            da11.RZList.Add('=');
            da11.flag = Datenart11.Kennzeichen.leer;
            da11.formula = "76565";
            da11.position = this.lP;

            if (!d11Comment.createDA11Line(false))
            { return false; }
            if (!da11.createDA11Line(false))
            { return false; }
            return true;
        }
    }

    // hold a single row of the formula c00, needed for simple calculation.s
    public class formula0Item
    {
        public double val1;
        public double val2;
        public char RZ1 = '+';
        public char RZ2 = '=';
        public formula0Item() { }
        /// <summary>
        /// With val2 above zero, the row reads val1, RZ1, val2, RZ2, each value formatted with 3 as
        /// the second argument. With val2 zero or negative, only val1 followed by = is produced, so
        /// the operator and second value are dropped.
        /// </summary>
        public string GetSimpleFormula()
        {
            if (val2 > 0)
            {
                return garvotorFormat.format(val1, 3) + RZ1.ToString() + garvotorFormat.format(val2, 3) + RZ2.ToString();
            }
            else
            {
                return garvotorFormat.format(val1, 3) + "=";
            }
        }


        /// <summary>
        /// Evaluates the text from GetSimpleFormula with its '=' signs removed, and returns 0 when
        /// parsing fails. That text omits val2 when it is not positive: a row 5 - (-2) counts as 7
        /// in formulaObjF00's totalResult, but only val1 is evaluated here.
        /// </summary>
        public double GetResult()
        {
            double value;

            if (Parser.TryEvaluate(this.GetSimpleFormula().Replace("=", ""), out value, Parser.Mode.Normal))
            {
                return value;
            }
            else
            {
                return 0;
            }
        }

    }


    /// <summary>
    /// This class holds da11 values which are not currently supplied by rohdatenblatt
    /// </summary>
    public class formulaObj : mengenObj
    {

        Datenart11 d11Comment = new Datenart11();
        Datenart11 d11formula = new Datenart11();
        public formulaObj()
        {
            this.objektType = da11Typ.userFormula;
        }
        public formulaObj(PositionStufe myPos)
        {
            this.objektType = da11Typ.userFormula;
            SetPosition(myPos);
        }

        /// <summary>
        /// Sets the comment text, both flags and formula 76498, but leaves objektType as the base
        /// class has it, unlike the two constructors above.
        /// </summary>
        public formulaObj(PositionStufe myPos, string name, string description, string formula)
        {
            d11Comment.commentText = description;
            d11Comment.flag = Datenart11.Kennzeichen.Stern;
            this.d11formula.strValue = formula;
            d11formula.flag = Datenart11.Kennzeichen.leer;
            d11formula.formula = "76498";
            SetPosition(myPos);
        }

        /// <summary>
        /// this needs all values to hange it into da11
        /// </summary>
        /// <param name="OZ"></param>
        /// <param name="name"></param>
        /// <param name="description"></param>
        /// <param name="formulaType"></param>
        /// <param name="valueList"></param>
        /// <param name="newClink"></param>
        public formulaObj(string OZ, string name, string description, REB_Type formulaType, List<double> valueList, clsCalculationLink newClink = null)
        {
            lvPosition myPos = getInternalPos(OZ, name);
            setCommonData(name, description, myPos, newClink);

            // The list is assigned, not copied, so later changes the caller makes to valueList
            // show up in the written line.
            d11formula.valueList = valueList;
            d11formula.flag = Datenart11.Kennzeichen.leer;
            // The formula code follows the REB type: STLA_STUNDEN gives 76503, STLA_KM gives 76508
            // and STLA_M3 gives 76513. Any other type returns early, leaving the formula code as
            // Datenart11 initialises it while the values are already assigned.
            switch (formulaType)
            {
                case REB_Type.STLA_STUNDEN:
                    d11formula.formula = "76503";
                    break;
                case REB_Type.STLA_KM:
                    d11formula.formula = "76508";
                    break;
                case REB_Type.STLA_M3:
                    d11formula.formula = "76513";
                    break;
                default:
                    return;
            }

        }

        /// <summary>
        /// Creates a user formula from a formula string, written as formula 76498
        /// </summary>
        /// <param name="OZ"></param>
        /// <param name="name"></param>
        /// <param name="description"></param>
        /// <param name="formula"></param>
        /// <param name="newClink"></param>
        public formulaObj(string OZ, string name, string description, string formula, clsCalculationLink newClink = null)
        {
            lvPosition myPos = getInternalPos(OZ, name);
            setCommonData(name, description, myPos, newClink);
            this.d11formula.strValue = formula;
            d11formula.flag = Datenart11.Kennzeichen.leer;
            d11formula.formula = "76498";
        }

        private void SetPosition(PositionStufe myPos)
        {
            // One new lvPosition built from the PositionStufe is shared by the comment line, the
            // formula line and the position list.
            lvPosition myPos2 = new lvPosition(myPos);
            this.d11Comment.position = myPos2;
            this.d11formula.position = myPos2;
            this.LvPosListDirect.Add(myPos2);
        }

        /// <summary>
        /// creates an internal lvPosition for the given OZ.
        /// </summary>
        /// <param name="OZ"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private lvPosition getInternalPos(string OZ, string name)
        {
            lvPosition myPos = new lvPosition();
            string resStr;
            // OzOutput is filled only when testOZ accepts the OZ. oz itself is always stored, so a
            // rejected OZ still yields a position carrying the raw OZ.
            if (exportD11._Instance.testOZ(OZ, name, out resStr))
                myPos.OzOutput = resStr;
            myPos.oz = OZ;

            return myPos;
        }

        private void setCommonData(string name, string description, lvPosition myPos, clsCalculationLink newClink)
        {
            // The comment reads name, colon, description. The brzOrtID goes onto both lines only
            // when a link is given.
            this.d11Comment.commentText = name + ": " + description;
            d11Comment.flag = Datenart11.Kennzeichen.Stern;
            if (newClink != null)
            {
                d11Comment.brzOrtID = newClink.FormattedBrzOrtID;
                d11formula.brzOrtID = newClink.FormattedBrzOrtID;
            }
            d11Comment.position = myPos;
            this.d11formula.position = myPos;
            this.LvPosListDirect.Add(myPos);
        }

        public Datenart11 D11Comment { get { return d11Comment; } set { this.d11Comment = value; } }

        public Datenart11 D11formula { get { return d11formula; } set { this.d11formula = value; } }

        public override string ToString()
        {
            // Returns d11formula.description, which none of the constructors here fill.
            return d11formula.description;
        }

        public override bool hasAnyPosition()
        {
            return true;// always true because no lV needed. 
        }

        public string resultStr()
        {
            return string.Format(exportD11.d11Format, getResult());

        }

        public double getResult()
        {
            double valueBack;

            // The success flag is not checked, so the caller gets whatever value
            // D11formula.getResult left in the out parameter.
            bool islgetResult = this.D11formula.getResult(out valueBack);
            return valueBack;
        }
        /// <summary>
        /// Writes in simple the formula to fil without e.g. total formula
        /// </summary>
        /// <returns></returns>
        public override bool writeFormula()
        {
            return writeMe();
        }
        private bool writeMe()
        {
            bool fA;
            // The comment line's outcome is kept in fA but never returned. Only the formula line
            // decides the result; it is passed true where the comment line gets false.
            fA = this.D11Comment.createDA11Line(false);
            return (D11formula.createDA11Line(true));
        }
        //writes in total da11result'
        public override bool writeResultSimple(lvPosition actPos)
        {
            // Same sequence as in formulaObjF00, except that getResult supplies the value in place
            // of a row total.
            writeAdditionalComments(actPos);

            writeComment(actPos, "Description: " + fullName);

            string frm = actPos.getDA11Formula91(getResult(), true, true);

            string pageNum = writeFormula91(actPos, frm, Datenart11.Kennzeichen.leer);
            return true;
        }
        /// <summary>
        /// Writes both lines through writeMe, then evaluates the formula line again and stores that
        /// value on the first position. The stored value does not depend on whether writing
        /// succeeded.
        /// </summary>
        public override bool writeResult()
        {
            bool D11R = writeMe();
            double calcFormula;

            bool garvotorGetResult = D11formula.getResult(out calcFormula);
            this.lvPosListDirect[0].posSumValue = calcFormula;
            return D11R;

        }

    }
}
