using System;
using System.Windows.Forms;
using sytaTec;

namespace callator
{
    /// <summary>
    /// This class controls page number and handles double position numbers, as F and R etc. Last task is to create task code for da11 line creation
    /// </summary>
    public class PageCounterTool
    {
        /// <summary>
        /// obj. counter index: unknown
        /// </summary>
        private int rowCounterIndex = 1;

        /// <summary>
        /// obj. counter 1: rowCounter (counts A,B,C...)
        /// </summary>
        private int rowCounter;

        /// <summary>
        /// obj. counter 2: page number
        /// </summary>
        private int tempPageCounter = 1;

        private int rowCounterIndexBackUp = 1;
        private int tempPageCounterBackUp = 1;
        private int rowCounterBackUp;

        /// <summary>
        /// If true og pagecount controller will reset on last increase
        /// </summary>
        public bool hasBackup = false; 

        /// <summary>
        /// difference increase garvotorPageNumber: default = 1. Can be 2 if garvotorPagenumber shouldnt be double written
        /// </summary>
        public int step = 1; 
        public bool increaseNumber = true;

        private PageCounterTool(){ }

        private static PageCounterTool instance;
        public static PageCounterTool _Instance { get { if (instance == null) { instance = new PageCounterTool(); } return instance; } }

        public int RowCounterIndex
        {
            get { return rowCounterIndex; }
        }

        public int RowCounter { get { return rowCounter; } }

        public int PageNum
        {
            get { return tempPageCounter; }
        }

        public void resetCounters(garvotor_PageLineNumber startPageNumber)
        {
            //recalculate counters
            resetCounters(startPageNumber.PageNumber, startPageNumber.CharCounter, startPageNumber.RowIndex);
        }
        public void resetCounters(int startPageNumber, int startRowCount, int startIndex)
        {
            //recalculate counters
            rowCounterIndex = startIndex;
            rowCounter = startRowCount;
            tempPageCounter = startPageNumber;
        }

        /// <summary>
        /// increases page number by one and begins again by A and 0.
        /// </summary>
        public void increasePage()
        {
            // The row index starts at 0 here, but resetCounters takes it from the caller.
            rowCounterIndex = 0;
            rowCounter = 0;
            tempPageCounter += 1;
        }


        public string _getPrevoiusPageNumber(string oldNumber)
        {
            // Expects at least 6 characters: 4 page digits, a row letter, and an index digit. A
            // shorter string throws an exception.
            string testPage = oldNumber.Substring(0, 4);
            string testRow = oldNumber.Substring(4, 1);

            string ret = "";
            int testInt;

            // If the sixth character is not a digit, testInt becomes 0 and the row letter is
            // stepped back.
            bool isNumer = int.TryParse(oldNumber.Substring(5, 1), out testInt);

            if (testInt == 0)
            {
                int testRowNumber = System.Convert.ToInt16(System.Convert.ToChar(testRow));
                // decrase the first <A> char
                if (testRowNumber == 65)
                {
                    int testPageNumber;
                    bool isNumericPage = int.TryParse(testPage, out testPageNumber);
                    testPageNumber -= 1;

                    ret = testPageNumber.ToString().PadLeft(4, '0') + "Z9"; // if oldnumber = 0001A0 ther new is 0000Z9

                }
                else
                {
                    testRowNumber -= 1;

                    ret = testPage + System.Convert.ToChar(testRowNumber).ToString() + "9";

                }
            }
            else
            {
                // Example: "0003B4" becomes "0003B3".
                testInt -= 1;
                ret = testPage + testRow + testInt.ToString();
            }
            return ret;
        }


        public void restoreBackUp()
        {
            if (hasBackup)
            {
                rowCounterIndex = rowCounterIndexBackUp;
                rowCounter = rowCounterBackUp;
                tempPageCounter = tempPageCounterBackUp;
                hasBackup = false;

            }
        }

        private void savebackup()
        {
            rowCounterIndexBackUp = rowCounterIndex;
            rowCounterBackUp = rowCounter;
            tempPageCounterBackUp = tempPageCounter;
            hasBackup = true;
        }

        /// <summary>
        /// Call this function if da11 printing needed. Increase page number by pagecount interval. 
        /// </summary>
        public void increasePageNumber()
        {


            // Page 0 is not allowed. The user is told and the page is set to 1.
            if (tempPageCounter == 0)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Seitennummer wird auf <0001A0> gesetzt!", "Hinweis");

                tempPageCounter = 1;
            }
            // The state before this increase is saved, so restoreBackUp can undo exactly one
            // increase.
            savebackup();

            // Once the index is past 8, the row letter moves on. -1 plus a step of 1 gives index 0
            // on the new row.
            if (rowCounterIndex > 8)
            {
                rowCounter += 1;
                rowCounterIndex = -1;// da ohnehin am ende erhöht wird => -1!
            }
            
            // After row Z (26 letters), the page moves on and the row goes back to A.
            if (rowCounter == 26)
            {
                tempPageCounter += 1;
                rowCounter = 0;
            }
            rowCounterIndex += step;


        }

        /// <summary>
        /// the supplied value of OZ is completly raw. e.g. lvObjekt.Ordnungszahl
        /// </summary>
        /// <param name="OZ">Ordnungszahl dieser Position</param>
        /// <returns></returns>
        public string GetPageNumber(string OZ)
        {
            string retValue = "";
            garvotor_PageLineNumber plNum = null;
            // In normal mode the number comes from the current state and the counter is moved on
            // afterwards.
            if (increaseNumber)
            {
                // Test if this oz part of new row
                if (exportD11._Instance.isLineNumberByOZ)
                {
                    if(OZ == string.Empty)
                    {
                        exportD11._Instance.addError("GetPageNumber: OZ is empty", "");
                        return "";
                    }
                    PositionStufe ozStufe = Leistungsverzeichnis.Instance.GetStufe(OZ);
                    // In OZ-based numbering the counters are reset from that OZ's line space. If
                    // the OZ has no line space, "0xxx" is returned and an error is recorded.
                    if (ozStufe.RowSpace != null)
                    {
                        string err;
                        plNum = ozStufe.RowSpace.getNextLineNumberWithCheck(OZ, out err);
                        if (err != string.Empty)
                        {
                            exportD11._Instance.addError("GaußEllingProbl" + ozStufe.ValueOZ + ": " + err, ozStufe.ValueOZ);
                        }
                        this.resetCounters(plNum.PageNumber, plNum.CharCounter, plNum.RowIndex);
                    }
                    else
                    {
                        exportD11._Instance.addError(ozStufe.ValueOZ + " ist nicht im LV vorhanden", "LeitungsArt");
                        exportD11._Instance.hasCreationErrors = true;
                        return "0xxx";
                    }
                }

                
                retValue = this.createPageNumStr();
                this.increasePageNumber();

                if (exportD11._Instance.isLineNumberByOZ)
                {
                    string numberError;
                    // The moved-on state is written back to the line space of that OZ.
                    plNum.setValues(this.tempPageCounter, this.rowCounter, this.rowCounterIndex, out numberError);
                }
                else
                {
                    exportD11._Instance.lastPageNumber = this.tempPageCounter;
                }
            }
            else
            {
                // When increaseNumber is false, the last number is used again, taken from before
                // the previous increase. The flag then goes back to true.
                this.restoreBackUp(); // revertsback to the new backup
                retValue = createPageNumStr();
                increaseNumber = true;
                increasePageNumber(); // two onwards page numbers needed with different eIndex!! (for param in S10)
            }
            return retValue;

        }

        /// <summary>
        /// string of current page and row number
        /// </summary>
        /// <returns></returns>
        private string createPageNumStr()
        {
            // Example: page 12, row 1, index 3 gives "0012B3". 65 is the character 'A'.
            return tempPageCounter.ToString().PadLeft(4, '0') + Convert.ToChar(65 + rowCounter).ToString() + rowCounterIndex.ToString();
        }

    }


    /// <summary>
    /// Class for page number creation in Program D12
    /// </summary>
    public class PageCounterD12
    {

        private int rowCounterIndex; // row index 0-9
        private int rowCounter; // secondary row index 0-9
        private int tempPageNum; // holds current pagenumber (raw)

        private static PageCounterD12 instance;
        /// <summary>
        /// Difference from one page number to the next. Usual = 1
        /// </summary>
        public int step = 1;

        public PageCounterD12() { }

        public static PageCounterD12 _Instance { get { if (instance == null) { instance = new PageCounterD12(); } return instance; } }

        /// <summary>
        /// Resets the counter to start value
        /// </summary>
        /// <param name="startPageNumber"></param>
        public void resetCounters(int startPageNumber)
        {
            rowCounterIndex = 0;
            rowCounter = 0;
            tempPageNum = startPageNumber;
        }


        /// <summary>
        /// On the base of current page values to format zz
        /// </summary>
        /// <returns></returns>
        public string _getPageNumber()
        {

            if (tempPageNum == 0)
            {

                DialogResult dr = MessageBox.Show("Seitennummer wird auf <00010> gesetzt!", "Hinweis");
                tempPageNum = 1;

            }
            // rowCounter is checked before formatting, so a value up to 9 is printed. Example:
            // page 5 gives "0000590" and then moves on to "0000600".
            if (rowCounter > 9)
            {

                tempPageNum += 1;
                rowCounter = 0;

            }
            string retVal = tempPageNum.ToString().PadLeft(5, '0') + rowCounter.ToString() + rowCounterIndex.ToString();

            // The row moves on only after the number is built, so the first call after reset gives
            // row 0.
            rowCounter += step;

            return retVal;

        }

    }
}
