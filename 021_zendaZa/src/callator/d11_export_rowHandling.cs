using System.Collections.Generic;
using System.IO;
using System.Linq;
using caldero;
using sytaTec;
using System;
using ralvelin;
using solvino;
using talneRa;

namespace callator
{
    #region PageLineNumber
    /// <summary>
    /// Class which contains page, position and row index in 1/6/8 and counts automated
    /// </summary>
    public class garvotor_PageLineNumber : SerializationInterface
    {
        private int pageNumber;
        private int charCounter; //Chare A-Z
        private int rowIndex; //Zahlenwert 0-9

        /// <summary>
        /// Default construktor
        /// </summary>
        public garvotor_PageLineNumber()
        {
        }

        /// <summary>
        /// Page number on d11
        /// </summary>
        public int PageNumber => pageNumber;

        /// <summary>
        /// Char counter position 1
        /// </summary>
        public int CharCounter
        {
            get => charCounter;
            set => charCounter = value;
        }

        /// <summary>
        /// RowIndex counter on position 6/7/8 0-9
        /// </summary>
        public int RowIndex
        {
            get => rowIndex;
            set => rowIndex = value;
        }

        /// <summary>
        /// PageNumber string in full format (0624R3) -> PPPP AA Z
        /// </summary>    
        public override string ToString()
        {
            return this.RowNumberString;
        }

        /// <summary>
        /// PageNumber string in full format (0624R3) -> PPPP AA Z
        /// </summary>
        public string RowNumberString
        {
            get
            {
                // Builds the key as four page digits, one letter and one digit. Letter = 'A' +
                // charCounter. Example: page 624, charCounter 17, rowIndex 3 gives "0624R3". Pages
                // above 9999 would give five digits and break the fixed width.
                string newStr = this.pageNumber.ToString().PadLeft(4, '0') + Convert.ToChar(65 + this.charCounter).ToString() + this.rowIndex.ToString();
                return newStr;
            }
        }

        /// <summary>
        /// Creates deep copy object
        /// </summary>
        public garvotor_PageLineNumber createCopy()
        {
            garvotor_PageLineNumber newNumber = new garvotor_PageLineNumber();
            newNumber.copyDataFrom(this);
            return newNumber;
        }

        /// <summary>
        /// Deep copy of data to this instance
        /// </summary>
        public void copyDataFrom(garvotor_PageLineNumber other)
        {
            this.pageNumber = other.PageNumber;
            this.charCounter = other.CharCounter;
            this.rowIndex = other.RowIndex;
        }

        /// <summary>
        /// Field order here defines the stored version 1 layout. Reordering or inserting fields
        /// breaks reading of existing data.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1
            cb.HandleVersion(1);
            if(cb.SerializationVersion == 1)
            {
                cb.AddInt(ref this.pageNumber);
                cb.AddInt(ref this.charCounter);
                cb.AddInt(ref this.rowIndex);
            }
        }


        /// <summary>
        /// Test if the pagenumber is smaller as a other derived
        /// </summary>
        public bool isSmallerAsOther(garvotor_PageLineNumber OtherLine)
        {
            bool retBool = true;

            // Compares page, then letter, then digit, in that order. Equal numbers return false,
            // so the method is a strict "less than".
            if (this.pageNumber < OtherLine.pageNumber)
            {
                return true;
            }
            else if (this.pageNumber == OtherLine.pageNumber)
            {
                if (this.charCounter < OtherLine.charCounter)
                {
                    return true;
                }
                else if (this.charCounter == OtherLine.charCounter)
                {
                    if (this.rowIndex < OtherLine.rowIndex)
                    {
                        return true;
                    }
                    else if (this.rowIndex >= OtherLine.rowIndex)
                    {
                        return false;
                    }
                }
                else if (this.charCounter > OtherLine.charCounter)
                {
                    return false;
                }
            }
            else if (this.pageNumber > OtherLine.pageNumber)
            {
                return false;
            }

            return retBool;
        }

        /// <summary>
        /// Decrease this number by one counter step
        /// </summary>
        public void decreaseLineNumber()
        {
            // 1 Sub rowIndex
            if (rowIndex > 0)
            {
                rowIndex--;
            }
            else if (charCounter > 0)
            {
                charCounter--;
                rowIndex = 9;
            }
            else
            {
                // The previous page number is not range-checked here.
                this.setPage(this.pageNumber - 1, true);
            }
        }

        /// <summary>
        /// Set all data to this number
        /// </summary>
        public bool setValues(int newPageNumber, int newCharCounter, int newRowIndex)
        {
            List<string> errMssg = new List<string>();
            return this.setValues(newPageNumber, newCharCounter, newRowIndex, ref errMssg);
        }

        /// <summary>
        /// Set all data to this number
        /// </summary>
        public bool setValues(int newPageNumber, int newCharCounter, int newRowIndex, out string errMsg)
        {
            errMsg = "";
            List<string> errMssg = new List<string>();

            if (!this.setValues(newPageNumber, newCharCounter, newRowIndex, ref errMssg))
            {
                foreach (string errDesc in errMssg)
                {
                    errStrBuilder(ref errMsg, errDesc);
                }
                return false;
            }
            return true;
        }


        /// <summary>
        /// Set all data to this number
        /// </summary>
        public bool setValues(int newPageNumber, int newCharCounter, int newRowIndex, ref List<string> errMsgList)
        {
            bool bOK = true;

            // All three ranges are checked before anything is assigned. Either all values change
            // or none do, and every violation is reported, not just the first.
            if (newPageNumber < 1 || newPageNumber > 9999)
            {
                errMsgList.Add("New page Number -> Page number must be in range 0001-9999");
                bOK = false;
            }

            if(newCharCounter < 0 || newCharCounter > 25)
            {
                errMsgList.Add("New char Counter -> Char must be between A-Z");
                bOK = false;
            }
            if (newRowIndex < 0 || newRowIndex > 9)
            {
                errMsgList.Add("New row index -> Value must be between 0-9");
                bOK = false;
            }
            if (bOK)
            {
                this.pageNumber = newPageNumber;
                this.charCounter = newCharCounter;
                this.rowIndex = newRowIndex;
            }


            return bOK;
        }

        private void errStrBuilder(ref string mssg, string newMssg)
        {
            // Joins messages with line breaks. The first message sets the text without a leading
            // break.
            if (mssg == string.Empty)
            {
                mssg = newMssg;
            }
            else
            {
                mssg += Environment.NewLine + newMssg;
            }
        }

        /// <summary>
        /// Set page; with setEndLine the row/char counter are set to the last line
        /// </summary>
        public void setPage(int number, bool setEndLine)
        {
            this.pageNumber = number;

            if (setEndLine)
            {
                this.charCounter = 25; //Alphabet
                this.rowIndex = 9;
            }
        }

        /// <summary>
        /// Set values of this object by e.g. string "0624R3" -> PPPP AAZ
        /// </summary>
        public bool setValuesByStr(string newPageNum, out List<string> errMssg)
        {
            errMssg = new List<string>();
            // Needs exactly six characters. resetLastExport(string) lets longer strings through
            // its own length test, but they still fail here.
            if (newPageNum.Length != 6)
            {
                errMssg.Add("setValuesByStr -> string is not in correct format (0725R5) " + newPageNum);
                return false;
            }

            bool bOK = true; //Do not exit at the first error. Search all occurence of errors

            int localPNumber = 0;
            string part = newPageNum.Substring(0, 4);

            // A bad page part stops parsing at once. Letter and digit errors are collected so that
            // all of them get reported.
            if (!int.TryParse(part, out localPNumber))
            {
                errMssg.Add(newPageNum + " could not be decomposed in int value " + part);
                return false; //Irrevocable ending
            }

            part = newPageNum.Substring(4, 1);
            int charCounter = 0;
            if (!garvotor_PageLineNumber.testRowString(part, out charCounter))
            {
                errMssg.Add(newPageNum + " setValuesByStr -> char is not in correct alphabet sequenz (0725R5) " + part);
                bOK = false;
            }

            part = newPageNum.Substring(5, 1);
            int localIndex = 0;
            if (!int.TryParse(part, out localIndex))
            {
                errMssg.Add(newPageNum + " setValuesByStr -> rowIndex could not be decomposed (0725R5) " + part);
                bOK = false;
            }

            // setValues is only tried when every part parsed. It then adds range errors to the
            // same list, e.g. page 0000.
            if (bOK && !this.setValues(localPNumber, charCounter, localIndex, ref errMssg))
            {
                bOK = false;
            }

            return bOK;
        }

        /// <summary>
        /// Test if the string is a char A-Z
        /// </summary>
        public static bool testRowString(string part)
        {
            int charCounter;
            return testRowString(part, out charCounter);
        }

        /// <summary>
        /// Test if the string is a char A-Z and return the index
        /// </summary>
        public static bool testRowString(string part, out int testCC)
        {
            // Convert.ToChar(string) throws unless the string has exactly one character. Only
            // uppercase 'A' to 'Z' map into 0 to 25; lowercase letters fall outside the range and
            // fail.
            char localPart = Convert.ToChar(part);
            testCC = 0; //Default value
            testCC = localPart - 65; // Offset of 65 'A'
            if (testCC < 0 || testCC > 25) // "A" is zero counter
            {
                return false;
            }
            return true;
        }
    }
    #endregion

    #region DifferenceCounter
    /// <summary>
    /// Count op static helper class
    /// </summary>
    public static class diffCounter
    {
        /// <summary>
        /// Calc the difference of PageNumber and return the rowIndexes
        /// </summary>
        public static int getDiff(garvotor_PageLineNumber start, garvotor_PageLineNumber end)
        {
            // Only the end's letter and digit are added. The start counts from its page alone, so
            // the result is the number of line slots from the first line of the start page up to
            // the end. Example: start page 10, end page 12 Z9 gives 2*260 + 25*10 + 9 = 779.
            const int shiftValue = 260; // 26 * 10
            return ((end.PageNumber - start.PageNumber) * shiftValue + end.CharCounter * 10 + end.RowIndex);
        }
    }
    #endregion

    #region RowCounterSpace
    /// <summary>
    /// Backup object for position stufe and row counter space
    /// </summary>
    public class garvotor_RowCounterSpaceBackup
    {
        public PositionStufe internalPos;
        public garvotor_RowCounterSpace internalSpace;
    }

    /// <summary>
    /// Internal class to manage the export of positionstufe to D11 in free rows space. Status export object.
    /// </summary>
    public class garvotor_RowCounterSpace : SerializationInterface
    {
        private garvotor_PageLineNumber start = new garvotor_PageLineNumber();
        private garvotor_PageLineNumber end = new garvotor_PageLineNumber();
        private garvotor_PageLineNumber nextExportLine = new garvotor_PageLineNumber();

        /// <summary>
        /// RowCounterSpace with start and lastpagenumber
        /// </summary>
        public garvotor_RowCounterSpace(int startIndex, int lastIndex)
        {
            // Start stays at letter A and digit 0 of its page, because a new number has those at
            // zero. End is pushed to Z9, so the block covers every slot of the last page.
            start.setPage(startIndex, false);
            end.setPage(lastIndex, true); //End char A/Zeilenumber
            // Next export begins at the first slot of the start page.
            resetLastExport();
        }

        /// <summary>
        /// Public empty constructor
        /// </summary>
        public garvotor_RowCounterSpace()
        {
        }

        /// <summary>
        /// Next free export line
        /// </summary>
        public garvotor_PageLineNumber NextExportLine => nextExportLine;

        /// <summary>
        /// PageNumber of startindex
        /// </summary>
        public int StartRowindex => start.PageNumber;

        /// <summary>
        /// PageNumber of endindex
        /// </summary>
        public int EndRowindex => end.PageNumber;

        /// <summary>
        /// Deep copy of all data
        /// </summary>
        public garvotor_RowCounterSpace createCopy()
        {
            garvotor_RowCounterSpace newSpace = new garvotor_RowCounterSpace
            {
                start = this.start.createCopy(),
                end = this.end.createCopy(),
                nextExportLine = this.nextExportLine.createCopy(),
            };
            return newSpace;
        }

        /// <summary>
        /// Objects are stored in the order start, end, next line. Version 1 data depends on this
        /// order.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                SerializationInterface currItemBuff = cb.AddObject(this.start);
                currItemBuff = cb.AddObject(this.end);
                currItemBuff = cb.AddObject(this.nextExportLine);
            }
        }


        /// <summary>
        /// Count the overall lines from Startpage to Endpage
        /// </summary>
        public int TotalSpace => diffCounter.getDiff(this.start, this.end);

        /// <summary>
        /// Count the overall lines from Start page to actLine page
        /// </summary>
        public int UsedSpace => diffCounter.getDiff(this.start, this.nextExportLine);

        /// <summary>
        /// Calc the utilisation percentage of used part
        /// </summary>
        public double UtilisationPercent => Math.Round(((double)this.UsedSpace / (double)this.TotalSpace)*100.0, 1);

        /// <summary>
        /// Return an object one line before
        /// </summary>
        public garvotor_PageLineNumber getPreviousLineNumber(garvotor_PageLineNumber actStartline)
        {
            garvotor_PageLineNumber retNumber = new garvotor_PageLineNumber();
            retNumber.copyDataFrom(actStartline);
            retNumber.decreaseLineNumber();
            return retNumber;
        }

        /// <summary>
        /// Check the currently line and indicate if there is a space left in this block
        /// </summary>
        public garvotor_PageLineNumber getNextLineNumberWithCheck(string OZ, out string mssg)
        {
            mssg = "";
            // An error is logged once the next line reaches or passes the end slot. The line is
            // still returned, so export continues past the block. mssg is always left empty.
            if (!nextExportLine.isSmallerAsOther(end))
            {
                exportD11._Instance.addError(OZ + " -> there are more data rows as accepted in selected data block " +
                    nextExportLine.ToString() + " -> " + end.ToString(), OZ);
            }
            // Returns the stored instance, not a copy. A caller that changes it moves this space's
            // export position.
            return nextExportLine;
        }

        /// <summary>
        /// Reset all pageNumbers to start index with zero export lines
        /// </summary>
        public void resetLastExport()
        {
            bool bOK = this.nextExportLine.setValues(this.start.PageNumber, 0, 0);
        }

        /// <summary>
        /// Set the pagenumbers from start to actual pagenumber.
        /// </summary>
        public bool resetLastExport(string newPageNum)
        {
            //1 get pnumber
            if (newPageNum.Length < 6)
            {
                GARVOTOR_errorList._Instance.addError(newPageNum + " string is not long enough, full PAZ needed");
                return false;
            }

            bool bOK = true;

            
            int localPNumber = 0;
            string part = newPageNum.Substring(0, 4);

            if (!int.TryParse(part, out localPNumber))
            {
                GARVOTOR_errorList._Instance.addError(newPageNum + " could not be decomposed in int value " + part);
                return false; //Irrevocable ending
            }

            // Both the page range check and the full parse run, so every problem is logged. The
            // result is false if either fails.
            if (localPNumber < this.StartRowindex || localPNumber > this.EndRowindex)
            {
                GARVOTOR_errorList._Instance.addError(newPageNum + " Rowindex not available " + localPNumber.ToString());
                bOK = false;
            }

            List<string> errMssg;
            if (!this.nextExportLine.setValuesByStr(newPageNum, out errMssg))
            {
                foreach (string mssg in errMssg)
                {
                    GARVOTOR_errorList._Instance.addError(mssg);
                }
                bOK = false;
            }

            return bOK;
        }

        /// <summary>
        /// Set pageNumber with Rows and Char of next exportLine
        /// </summary>
        public void setAllValnextExportLine(int pNumber, int rNumber, int rIndex)
        {
            // Unlike setValues, this assigns without range checks. Callers must pass page 1-9999,
            // letter 0-25 and digit 0-9, or RowNumberString produces a wrong key.
            this.nextExportLine.setPage(pNumber, false);
            this.nextExportLine.CharCounter = rNumber;
            this.nextExportLine.RowIndex = rIndex;
        }

        /// <summary>
        /// Set the Start and end page of the space block
        /// </summary>
        public void setSpaceData(int startIndex, int lastIndex)
        {
            start.setPage(startIndex, false);
            end.setPage(lastIndex, true); //End char A/Zeilenumber
        }

        /// <summary>
        /// Update the ending indicator 
        /// </summary>
        public void setSpaceEndData(int lastIndex)
        {
            end.setPage(lastIndex, true);
        }
    }
    #region Complete volume information object
    /// <summary>
    /// Volumen class which has all input data to calc fullModel
    /// </summary>
    internal class volumeDivided : mengenObj
    {
        private double volumeVal;
        private double upperArea;
        private double lowerArea;
        private double lateralArea;
        
        private List<lvPosition> LvPosListVol = new List<lvPosition>();
        private List<lvPosition> LvPosListUpper = new List<lvPosition>();
        private List<lvPosition> LvPosListLower = new List<lvPosition>();
        private List<lvPosition> LvPosListLateral = new List<lvPosition>();

        private bool allLinesWritten = true;

        /// <summary>
        /// Construktor with volume and upper Area only
        /// </summary>
        public volumeDivided(double volumeValue, double upperAreaVal, List<lvPosition> LvPosListVolume)
        {
            this.volumeVal = volumeValue;
            this.upperArea = upperAreaVal;
            this.LvPosListVol = LvPosListVolume;
        }

        /// <summary>
        /// Construktor with volume and all areas
        /// </summary>
        public volumeDivided(double volumeValue, double upperAreaVal, double lowerAreVal,
            double lateralAreaVal, List<lvPosition> LvPosListVolume, List<lvPosition> LvPosListUpperArea,
            List<lvPosition> LvPosListLowerArea, List<lvPosition> LvPosListLateralArea)
        {
            this.volumeVal = volumeValue;
            this.upperArea = upperAreaVal;
            this.lowerArea = lowerAreVal;
            this.lateralArea = lateralAreaVal;

            this.LvPosListVol = LvPosListVolume;
            this.LvPosListUpper = LvPosListUpperArea;
            this.LvPosListLower = LvPosListLowerArea;
            this.LvPosListLateral = LvPosListLateralArea;
        }

        public double UpperArea { get => this.upperArea; }

        /// <summary>
        /// Get the result value by type
        /// </summary>
        public double getResultValByType(geomType actType, double specWeight)
        {
            // Weight is derived, not stored. Example: volume 2.5 with specific weight 1.8 gives
            // 4.5. Any other type yields 0.
            double retVal = 0.0;
            switch (actType)
            {
                case geomType.Volume:
                    retVal = volumeVal;
                    break;
                case geomType.Weight:
                    retVal = volumeVal * specWeight;
                    break;
                case geomType.TopArea:
                    retVal = upperArea;
                    break;
                case geomType.BaseArea:
                    retVal = lowerArea;
                    break;
                case geomType.LateralArea:
                    retVal = lateralArea;
                    break;

                default:
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Write DA11 only
        /// </summary>
        public override bool writeFormula()
        {
            return this.writeResult();
        }
        public override bool writeResultSimple(lvPosition actPos)
        {
            this.writeAdditionalComments(actPos);

            this.writeComment(actPos, "81 " + this.fullName);

            // The value written comes from the position's own geometry type, not from which list
            // it belongs to.
            string result = actPos.getDA11Formula91(this.getResultValByType(actPos.myGeomType, actPos.specificWeight), true, true);
            this.writeFormula91(actPos, result);
            return true;
        }

        /// <summary>
        /// This function over all output positions and write runners
        /// </summary>
        public override bool writeResult()
        {
            allLinesWritten = true;
            //Write all volume position with values
            foreach (lvPosition outputPos in LvPosListVol)
            {
                this.writeSinglePos(volumeVal, outputPos);
            }

            foreach (lvPosition outputPos in LvPosListUpper)
            {
                this.writeSinglePos(upperArea, outputPos);
            }

            foreach (lvPosition outputPos in LvPosListLower)
            {
                this.writeSinglePos(lowerArea, outputPos);
            }

            foreach (lvPosition outputPos in LvPosListLateral)
            {
                this.writeSinglePos(lateralArea, outputPos);
            }

            return allLinesWritten;
        }

        private void writeSinglePos(double actValue, lvPosition pos)
        {
            Datenart11 newLine = new Datenart11(this.cLink);
            string errMssg = "";

            writeComment(pos, "82 " + this.fullName);

            // The sum is taken from the position's type and specific weight. The passed value is
            // not used for this.
            pos.posSumValue = getResultValByType(pos.myGeomType, pos.specificWeight);

            newLine.position = pos;
            newLine.objectName = this.fullName;
            newLine.flag = Datenart11.Kennzeichen.leer;
            newLine.description = "Summe";
            newLine.formula = "R3";
            // Formula R3 with the sum as text. The trailing space fills the column after the
            // value.
            newLine.strValue = formatTool.formatedStr(pos.posSumValue,3) + " ";

            bool bOK = newLine.createDA11Line(false, out errMssg);
            if (!bOK)
            {
                allLinesWritten = false;
            }
        }
    }
    #endregion
    #endregion

    #region DA12
    /// <summary>
    /// D12 Objects
    /// </summary>
    public class Datenart12
    {
        public lvPosition position = new lvPosition();
        public double factor;
        public string objectName = "";
        public string pageNumber;
        public string teilMengenName = "";
        public string azID = "";
        public string flag = "";
        public string description = "";
        private int descriptionLength = 12;
        public string commentText = "";
        private int commentTextLength = 70;
        public string sign = "";
        protected string _formula = "";
        public List<double> valueList = new List<double>(); // calc max. 5 inputdata
        public double fixResult; // directly applied result, no calc needed
        public string strValue = "";
        private int strValueLength = 63; // "+-*/:  3.37452+ - 4.000"

        public Datenart12()
        {
        }

        public string formula
        {
            get { return this._formula; }
            // Pads to two characters, e.g. "3" becomes "03" and "0" becomes "00". Setting null
            // throws.
            set { this._formula = value.PadLeft(2, '0'); }
        }

        /// <summary>
        /// Calculate from string and return mulitplication result
        /// </summary>
        public bool getResult(out double firstResult, out double secondResult, out bool isArea)
        {
            firstResult = 0;
            secondResult = 0;

            isArea = true; // Mulitply for Area/Volume only, not for weight/length ...
            bool bOK = true;
            // Too few entries in valueList throw and are caught here, so the method returns false
            // instead of failing the export.
            try
            {
                switch (this._formula)
                {
                    case "R1": //Area of triangle by heron's formula
                        // Heron's formula. Example: sides 3, 4, 5 give s = 6 and area
                        // sqrt(6*3*2*1) = 6.
                        double s = (this.valueList[0] + this.valueList[1] + this.valueList[2]) / 2;
                        firstResult = Math.Sqrt(s * (s - this.valueList[0]) * (s - valueList[1]) * (s - this.valueList[2]));
                        break;
                    case "R2": //Area of parabola by erweiterten inhaltsformel
                        // Two thirds of the two inputs multiplied. Example: 3 and 4 give 8.
                        firstResult = this.valueList[0] * valueList[1] * 2 / 3;
                        break;
                    case "R3": //String calc
                        double result;
                        if (fennoNor.Parser.TryEvaluate(strValue.Replace(" ", ""), out result, fennoNor.Parser.Mode.Normal))
                        {
                            firstResult = result;
                        }
                        else
                        {
                            bOK = false;
                        }
                        break;
                    default:
                        break;
                }

                firstResult = talneRa.IF.CommercialRound(firstResult, 3);
                // The second result is the rounded first result times the factor. With factor 0 it
                // is 0.
                secondResult = talneRa.IF.CommercialRound((firstResult * this.factor), 3);
            }
            catch
            {
                return false;
            }

            return bOK;
        }

        /// <summary>
        /// Write a DA12 result line to output writer
        /// Table Part AZ Code S Formula                 Multiplication Multiplier Result PNumber
        /// Min. M.GROUND    PF003? D  R3 +150.00 + 5.00+             *      1.000     M2    0624R3
        /// </summary>
        public bool createDA12Line(StreamWriter swrite, out string pageNumber)
        {
            string localPrefix = "12";
            double factorAbs = Math.Abs(factor);
            string formatFactor = factorAbs.ToString();
            string localSign = "+";
            if (Math.Sign(factor) == -1)
            {
                localSign = "-";
            }
            string line = "";
            string localStr2 = ""; // first local result som  "10.34248"
            double fResult = 0, sResult = 0;
            bool isArea = false;
            string formatLocResult = "";

            //Special case for teilmenge without recursive multiplication
            if (factor == 0) // Main root geometry has no local chain addition or multiplication (selected by user)
            {
                // A zero factor is shown as a lone "+" in the factor field instead of "0".
                formatFactor = "+";
            }


            pageNumber = PageCounterD12._Instance._getPageNumber();

            // The OZ must be at least 14 characters; the record layout depends on that width.
            // Prefix, OZ and flag end at column 17.
            if (position.OzOutput.Length < 14)
            {
                exportD11._Instance.addError("DA12  -> 14 char length of OZ is needed " + position.oz, objectName);
                return false;
            }

            try
            {
                //build string until strvalue                
                line = localPrefix + position.OzOutput + flag.PadRight(1, ' ');

                if (flag == "C")
                {
                    // Two comment lines
                    line += exportTools._Instance.formatString(commentText, commentTextLength);
                    // The comment variant is the 70-character text padded to column 167, then the
                    // page number.
                    line = line.PadRight(127 + 40, ' '); //Useless information, not used by the importer
                    line += pageNumber;
                }
                else
                {
                    // Fixed fields: 12 for description, 1 for sign, 12 for the factor text
                    // without its sign, 3 for the formula.
                    line += exportTools._Instance.formatString(description, descriptionLength)
                            + localSign.PadRight(1, ' ') + formatFactor.PadLeft(12, ' ')
                            + this._formula.PadLeft(3, ' ');

                    //abc + bcdef - xyz /ddd
                    //  MIN. M.GROUND+      22.65+   2.500*
                    //+- 3.40000- 4.00000+ 5.00000- 6.00000+ 7.00000- 8.00000+ 9.00000- 3.73455
                    //abc + bcdef
                    if (this._formula == "R3")
                    {
                        // An R3 expression must start with a value, not an operator. An empty
                        // strValue throws here and ends in the catch below, returning false.
                        if (this.strValue[0] == '*' || this.strValue[0] == '/' || (this.strValue[0] == ('+') || this.strValue[0] == ('-')))
                        {
                            exportD11._Instance.addError("Fehlender Wert", objectName);
                            return false;
                        }

                        //Manually set 79 to 83 value place
                        this.strValue += " ";
                    }
                    else if (this._formula == "00")
                    {
                        this.strValue += " ";
                    }
                    else
                    {
                        // Fill function result data
                        int count = 0;
                        this.strValue = "";

                        foreach (double actValue in valueList)
                        {
                            //Example from knowledge base
                            //String format has to be exactly like this
                            //02058 483120R 1 MIN.STI.LOBBER 3.40000+ - 4.00000+5.00000- 6.000002763.7

                            count++;
                            // At most five values are written, 12 characters each, so this part
                            // never exceeds 60 characters.
                            if (count > 5)
                            {
                                break; // Diese Schlaufe nur 5 mal ausfÃ¼hren
                            }

                            // N5 uses the current culture with group separators. 3.4 gives
                            // "3.40000"; 1234.5 gives "1,234.50000". Anything of 13 or more
                            // characters stops the line.
                            localStr2 = string.Format("{0,6:N5}", actValue);
                            if (localStr2.Length < 13)
                            {
                                this.strValue += localStr2.PadLeft(12, ' ');
                            }
                            else
                            {
                                exportD11._Instance.addError("DA12  -> value of  " + actValue.ToString() +
                                    " has more than 5 chars long; found in object:", objectName);
                                return false;
                            } //End else
                        } //End foreach
                    }

                    if(_formula != "00") // do not calc anything, directly added by formula 00
                    {
                        // If evaluation fails, the result text stays empty and the result column
                        // is left blank.
                        if (this.getResult(out fResult, out sResult, out isArea))
                        {
                            formatLocResult = string.Format("{0,6:N5}", fResult);
                        }
                    }
                    else
                    {
                        formatLocResult = string.Format("{0,6:N5}", fixResult);
                    }

                    line += this.strValue;
                    // Right-aligns the result so the line ends at column 128. PadRight never
                    // shortens, so a longer value part pushes the result further right.
                    line = line.PadRight((128 - formatLocResult.Length), ' ');
                    line += formatLocResult;

                    // Page number starts at column 168.
                    line = line.PadRight(127 + 40, ' '); //Useless information, not used by the importer
                    line += pageNumber;
                }
            }
            catch
            {
                return false;
            }

            // Nothing is written when any step above returned false, so failed records leave no
            // partial line.
            swrite.WriteLine(line);

            return true;
        }
    }

    /// <summary>
    /// Sortable container for d11
    /// </summary>
    public class DA11Sortable
    {
        public Datenart11 internalData;
        public int counter;
        public string sortString = "";

        /// <summary>
        /// Common constructor
        /// </summary>
        public DA11Sortable(Datenart11 externalData, int lineCounter, int objectCounter)
        {
            this.internalData = externalData;
            this.counter = objectCounter;
            // Sort key is the OZ followed by the line counter as six digits, e.g. 42 becomes
            // "000042", so lines of one OZ sort in write order. Counters above 999999 get seven
            // digits and break that order. counter holds the object counter, not the line counter.
            this.sortString = this.internalData.position.oz + string.Format("{0:D6}", lineCounter);
        }

        /// <summary>
        /// Return sortstring
        /// </summary>
        public override string ToString()
        {
            return this.sortString;
        }
    }
    #endregion
}
