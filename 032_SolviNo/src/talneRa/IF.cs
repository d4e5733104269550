using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Net;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using fenreNo;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.FileIO;

namespace talneRa
{
    /// <summary>
    /// Summary description for IFunctions.
    /// </summary>
    public static class IF
    {
        /// <summary>
        /// File extensions that are included when a folder is backed up
        /// </summary>
        private static readonly string _EHB = CommonConstants.DefaultMicrologicDisplayName + CommonConstants.DefaultMicrologicDataExtension;
        private static readonly string _OFD = ".ofd";
        private static readonly string _GRP = ".grp";
        private static readonly string _A3D = ".a3d";
        private static readonly string _DAT = ".dat";
        private static readonly string _EQP = ".eqp";
        private static readonly string _ACS = ".acs";
        private static readonly string _PROJECT = ".project";
        private static readonly string _KDB = ".kdb";
        private static readonly string _JPG = ".jpg";
        private static readonly string _L3D = ".l3d";
        private static readonly string _SLD = ".sld";
        private static readonly string _BAK = ".bak";
        private static readonly string _XML = ".xml";
        private static readonly string _M3D = ".m3d";
        private static readonly string _JSON = ".json";
        //string array which contains all file types that are saved in a backup
        private static readonly string[] savedFiles = new string[] { _EHB, _OFD, _GRP, _A3D, _DAT, _EQP, _ACS, _PROJECT, _KDB, _JPG, _L3D, _SLD, _BAK, _XML, _M3D, _JSON };

        /// <summary>
        /// Implements a commercially round function
        /// </summary>
        /// <param name="value">value to round</param>
        /// <param name="dec">decimal places</param>
        /// <returns>rounded double</returns>
        public static double CommercialRound(double value, int dec)
        {
            // The cast to decimal throws OverflowException for NaN, infinity, or values outside
            // the decimal range, so such input never reaches the rounding.
            return (double)CommercialRound((decimal)value, dec);
        }

        /// <summary>
        /// Compares two double values and returns true if they are equal,
        /// using a tolerance because of a limited resolution of the input
        /// </summary>
        /// <param name="value1">Value 1</param>
        /// <param name="value2">Value 2</param>
        /// <param name="toleranz">Tolerance</param>
        /// <returns>True if they are equal, false if they are not</returns>
        public static bool CompareDoubleValues(double value1, double value2, double toleranz)
        {
            // The comparison is strict, so a difference exactly equal to the tolerance counts as
            // not equal.
            if (Math.Abs(value1 - value2) < toleranz) return true;
            else return false;
        }

        /// <summary>
        /// Compares two double values and returns true if they are equal,
        /// using a default tolerance of 0.0001 because of a limited resolution of the input
        /// </summary>
        /// <param name="value1">Value 1</param>
        /// <param name="value2">Value 2</param>
        /// <returns></returns>
        public static bool CompareDoubleValues(double value1, double value2)
        {
            // With the default tolerance, 1.00005 and 1.0001 count as equal, but 1.0 and 1.0001 do
            // not.
            return CompareDoubleValues(value1, value2, 0.0001);
        }

        /// <summary>
        /// Converts decimal hours to a string in format "DD hh:mm"
        /// out int days, hours, min
        /// </summary>
        /// <param name="dHours"></param>
        /// <returns></returns>
        public static string ConvertFromDecimalHoursToDDHHMM(decimal dHours, out int days, out int hours, out int minutes)
        {
            try
            {
                // The hours are not reduced modulo 24, so 26.5 gives days 1, hours 26 and minutes
                // 30, and the text "01 26:30".
                decimal _hours = Math.Floor(dHours);
                // The minutes come from the fractional hour only, so 2.75 gives 45 minutes. Floor
                // drops any seconds.
                decimal _minutes = (dHours - _hours) * 60.0m;
                int _days = (int)Math.Floor(dHours / 24);
                int _hoursInt = (int)Math.Floor(_hours);
                int _minutesInt = (int)Math.Floor(_minutes);

                // The "00" format pads to two digits but does not cut wider values, so 150 days
                // prints as "150".
                string retValue = _days.ToString("00") + " " + _hoursInt.ToString("00") + ":" + _minutesInt.ToString("00");

                days = _days;
                hours = _hoursInt;
                minutes = _minutesInt;

                return retValue;
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, and the out values are assigned only on the
                // success path.
                throw;
            }
        }

        /// <summary>
        /// Converts decimal days to DD hh
        /// </summary>
        /// <param name="dDays">decimal hours</param>
        /// <param name="days">returns days (int)</param>
        /// <param name="hours">returns hours(int)</param>
        /// <returns>True, if successful, false if error occured (days and hours are set to -1)</returns>
        public static bool ConvertFromDecimalDayToDDHH(decimal dDays, out int days, out int hours)
        {
            try
            {
                // Example: 1.5 days gives 1 day and 12 hours. A value outside the int range makes
                // the cast throw, which leads to the -1/-1 result.
                days = (int)Math.Floor(dDays);
                decimal dHourf = dDays - days;
                // Any minutes are dropped, so 1.99 days gives 23 hours.
                hours = (int)Math.Floor(24 * dHourf);

                return true;
            }
            catch
            {
                days = -1;
                hours = -1;

                return false;
            }
        }

        /// <summary>
        /// Deletes a file or directory using microsoft.visualbasic, which enables the recyclebin deletion
        /// </summary>
        /// <param name="Path">Path to file or directory</param>
        public static bool MoveToRecycleBin(String Path)
        {
            bool b_Success = true;

            try
            {
                // The file check runs first, so a path that names a file is never treated as a
                // directory.
                if (File.Exists(Path))
                {
                    // OnlyErrorDialogs can show a modal error dialog on the calling thread before
                    // the exception is caught below.
                    FileSystem.DeleteFile(Path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                }
                else if (Directory.Exists(Path))
                {
#pragma warning disable
                    FileSystem.DeleteDirectory(Path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
#pragma warning restore
                }
                else
                    b_Success = false;
            }
            catch
            {
                // Every exception, including a cancelled dialog, becomes a plain false.
                b_Success = false;
            }

            return b_Success;
        }

        /// <summary>
        /// Implement MoveFileEx method to do the move operation
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, MoveFileFlags dwFlags);

        /// <summary>
        /// Commercially round to given decimals
        /// </summary>
        /// <param name="value">Value to round</param>
        /// <param name="dec">Decimals to round</param>
        /// <returns>rounded value</returns>
        public static decimal CommercialRound(decimal value, int dec)
        {
            // Example with dec = 2: 2.345 becomes 234.5, its floor is 234 and the remainder 0.5
            // lifts it to 235, so the result is 2.35. A negative value rounds a half upward:
            // -2.345 becomes -234.5, its floor is -235, and the remainder 0.5 gives -234, so the
            // result is -2.34.
            decimal valueX = value * Convert.ToDecimal(Math.Pow(10, dec));
            decimal out1X = Math.Floor(valueX);
            // A remainder of exactly 0.5 rounds up, so halves are never rounded to even as
            // Math.Round does by default.
            if (valueX - out1X >= 0.5m)
            {
                out1X++;
            }

            return out1X / Convert.ToDecimal(Math.Pow(10, dec));
        }

        /// <summary>
        /// returns if a given object is numeric
        /// </summary>
        /// <param name="o">object to check for numeric</param>
        /// <returns></returns>
        public static bool isNumeric(object o)
        {
            int inOut = 0;
            return int.TryParse(o.ToString(), out inOut);
        }

        /// <summary>
        /// returns the double of the given text. Returns false, if there's no number
        /// </summary>
        /// <param name="Text">input of text</param>
        /// <param name="DoubleFromText">output if true</param>
        /// <returns></returns>
        public static bool getDoubleFromText(string Text, out double DoubleFromText)
        {
            // Text that spans more than one line is rejected outright, even if one of the lines
            // holds a number.
            if (Text.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None).Length > 1)
            {
                DoubleFromText = 0;
                return false;
            }
            string cleanedString = getNumericStringFromText(Text);
            DoubleFromText = 0;

            // Parsing uses the current culture, and the cleaned text holds a comma as its last
            // decimal separator.
            if (Double.TryParse(cleanedString,out DoubleFromText))
                return true;
            else return false;
        }

        /// <summary>
        /// Converts an original string to a numeric double value.
        /// If the original string only consists of a string without number, it is still possible to convert in to double by using legacy methods
        /// </summary>
        /// <param name="OriginalText">original string</param>
        /// <param name="DoubleFromText">converted double value or 0d</param>
        /// <returns>true, if conversion was successfull</returns>
        public static bool getNumericValueFromText(string OriginalText, out double DoubleFromText)
        {
            DoubleFromText = 0;
            string cleanedString = getNumericStringFromText(OriginalText);
            // The int fallbacks below catch input that the double parse rejected. The last one
            // tries the raw text, before any cleaning.
            if (Double.TryParse(cleanedString, out DoubleFromText))
                return true;

            int inOut;
            if (int.TryParse(cleanedString, out inOut))
            {
                DoubleFromText = inOut;
                return true;
            }

            if (int.TryParse(OriginalText, out inOut))
            {
                DoubleFromText = inOut;
                return true;
            }

            // DoubleFromText stays 0 when every attempt fails.
            return false;
        }

        /// <summary>
        /// Converts an original string containing numeric an alphabetic values to a string to be parsable as double
        /// </summary>
        /// <param name="text">original string</param>
        /// <returns>cleaned string</returns>
        public static string getNumericStringFromText(string text)
        {
            //helper list containing possible characters
            var characters = "-+1234567890,.";

            //remove weird characters
            if (text.Contains('↵'))
                text = text.Replace("↵", "");

            //remove GermanBreakingWhitespace
            if (text.Contains('\u00A0'))
                text = text.Replace('\u00A0', '\u0020');//breaks double conversion for some reason - that's why we only replace it by an ordinary whitspace 0x0020, not ""

            //use English comma for double parsing
            var lastDotIndex = text.LastIndexOf('.');
            // Only the last dot becomes a comma, so "1.234.5" becomes "1.234,5" and earlier dots
            // stay as group separators.
            if (lastDotIndex >= 0)
            {
                var sb = new StringBuilder(text);
                sb[lastDotIndex] = ',';
                text = sb.ToString();
            }

            //remove ordinary whitespace
            if (text.Contains('\u0020'))
                text = text.Replace("\u0020", "");

            //string builder as an alternative to string concatenation
            var numeric = new StringBuilder();

            //if leading dash and no numeric, does not make sense -> pass
            var lastDashIndex = text.IndexOf('-');
            if (lastDashIndex >= 0)
            {
                if (lastDashIndex < text.Length - 1)
                {
                    if (characters.Contains(text[lastDashIndex + 1]))
                    {
                        numeric.Append('-');
                    }
                }
            }

            // The filter keeps signs, digits, commas and dots in their original order and drops
            // everything else.
            text.ToList().Where(c => characters.Contains(c)).ToList().ForEach(c => numeric.Append(c));
            return numeric.ToString();
        }

        /// <summary>
        /// Wraps a given input text into a list of string with given maxLength of each single item.
        /// </summary>
        /// <param name="totalText">Text to wrap</param>
        /// <param name="maxLength">max length of a single item</param>
        /// <param name="wrappedText">list of wrapped text</param>
        /// <returns>true, if worked, false if not</returns>
        public static bool getWrappedText(string totalText, int maxLength, out List<string> wrappedText)
        {
            wrappedText = new List<string>();

            // Text shorter than maxLength is returned as a single item without splitting.
            if (totalText.Length < maxLength)
            {
                wrappedText.Add(totalText);
                return true;
            }

            // Words are split on single spaces only, so repeated spaces yield empty words that
            // still count toward line length.
            string[] totalWordsArr = totalText.Split(' ');
            string currentLine = "";
            for (int i = 0; i < totalWordsArr.Length; i++)
            {
                // One word longer than maxLength ends the wrap with false, and wrappedText then
                // holds only the lines finished so far.
                if (totalWordsArr[i].Length > maxLength)
                    return false;

                // A line grows only while its length plus the word plus one stays below maxLength.
                // Example with maxLength 10 and "aaaa bbbb cc": the lines are "aaaa bbbb" and
                // "cc".
                if (currentLine.Length + totalWordsArr[i].Length+1 < maxLength) //+1 for \n
                {
                    if(currentLine!=string.Empty)
                        currentLine = currentLine + " ";
                    currentLine = currentLine + totalWordsArr[i];
                }
                else
                {
                    // If the very first word does not fit, an empty line is added before it.
                    wrappedText.Add(currentLine);
                    currentLine = totalWordsArr[i];
                }
            }
            // The last line is always added, even when it is empty.
            wrappedText.Add(currentLine);
            return true;
        }

        /// <summary>
        /// Get number part from given string
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        [Obsolete("verwende getNumericStringFromText", true)]
        private static string getNumericPartFromText(string text)
        {
            
            string res = "";
            List<string> list = new List<string>();
            list.Add(",");
            list.Add(".");
            list.Add("-");
            list.Add("+");
            for (int i = 0; i < text.Length; i++)
            {
                string txt = text.Substring(i, 1);
                if (isNumeric(txt) || txt == "-")
                {
                    res += txt;
                }
                else
                {
                    //Prüfe ob Wird eine Zahl vorher eingegeben wurde
                    if(res.Length>0)
                    {
                        bool contains = false;
                        //prüfe ob es sich um ein Zeichen handelt, welches Ziffer aufspaltet
                        foreach (string s in list)
                        {
                            if (txt == s)
                            {
                                contains = true;
                                break;
                            }
                        }
                        if (contains)
                        {
                            res += txt;
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Function checks given string if path is valid
        /// if invalid -> returns false
        /// </summary>
        /// <param name="path">filepath</param>
        /// <returns></returns>
        public static bool IsValidDirectoryPath(string path)
        {
            string validParsedString = "";
            return IsValidDirectoryPath(path, out validParsedString);
        }

        /// <summary>
        /// Function checks given string if path is valid
        /// if invalid -> returns false
        /// </summary>
        /// <param name="path">filepath</param>
        /// <param name="validParsedString">parsed string (out)</param>
        /// <returns></returns>
        public static bool IsValidDirectoryPath(string path, out string validParsedString)
        {
            //loop through characters
            List<char> charList = Path.GetInvalidPathChars().ToList();
            charList.AddRange(Path.GetInvalidFileNameChars().ToList());
            // The returned string is cleaned only of invalid path characters, but the check below
            // also rejects characters that are invalid in file names.
            var regex = new System.Text.RegularExpressions.Regex(string.Format("[{0}]", System.Text.RegularExpressions.Regex.Escape(new string(Path.GetInvalidPathChars()))));
            validParsedString = regex.Replace(path, "");

            foreach (var c in path)
            {
                //if contained in invalid chars -> return false
                if (charList.Contains(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Function checks given string if filename is valid
        /// if invalid -> returns false
        /// </summary>
        /// <param name="fileName">filename</param>
        /// <returns></returns>
        public static bool IsValidFilename(string fileName)
        {
            string validParsedString = "";
            return IsValidFilename(fileName, out validParsedString);
        }

        /// <summary>
        /// Function checks given string if filename is valid
        /// if invalid -> returns false
        /// </summary>
        /// <param name="fileName">filename</param>
        /// <returns></returns>
        public static bool IsValidFilename(string fileName, out string validParsedString)
        {
            //loop through characters
            List<char> charList = Path.GetInvalidFileNameChars().ToList();
            // validParsedString has every invalid file-name character removed, even when the
            // method returns false.
            var regex = new System.Text.RegularExpressions.Regex(string.Format("[{0}]", System.Text.RegularExpressions.Regex.Escape(new string(Path.GetInvalidFileNameChars()))));
            validParsedString = regex.Replace(fileName, "");


            foreach (var c in fileName)
            {
                //if contained in invalid chars -> return false
                if (charList.Contains(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Converts a double value to a string invariant value e.g. 12.234 instead of 12,234
        /// </summary>
        /// <param name="In"></param>
        /// <returns></returns>
        public static string DoubleToString(double In)
        {
            // The invariant culture always writes a dot as the decimal separator, whatever the
            // user's regional settings are.
            return In.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Checks if process already exits
        /// </summary>
        /// <param name="processName"></param>
        /// <returns>True if already exits, false if not</returns>
        public static bool processExists(string processName)
        {
            // This is a substring match that also counts the current process, so "calc" matches
            // any process whose name contains it. A process that has ended since the list was
            // taken has no name any more and is passed over.
            foreach (Process p in Process.GetProcesses())
                try { if (p.ProcessName.Contains(processName)) return true; }
                catch (InvalidOperationException) { }

            return false;
        }

        /// <summary>
        /// Checks if process already exits
        /// </summary>
        /// <param name="ProcessName">process to search for</param>
        /// <param name="showMessage">if true it opens a modal messagebox with exit possibility</param>
        /// <returns>number of running processes if any, else 0</returns>
        public static int processExists(string ProcessName, bool showMessage)
        {
            int counter = 0;
            Process[] processes = Process.GetProcesses();
            for (int i = 0; i < processes.Length; i++)
            {
                // The current process is skipped, so only other instances are counted.
                if (processes[i].Id != Process.GetCurrentProcess().Id) //nicht das aktuelle Programm soll geprüft werden, sondern andere Instanzen
                {
                    try
                    {
                        // ProcessName has no extension, so the caller must pass the full name such
                        // as "program.exe". The match is case-sensitive.
                        if (processes[i].ProcessName + ".exe" == ProcessName)
                        {
                            counter++;
                            if (showMessage)
                            {
                                // When a message is shown, counting stops at the first match, so
                                // the result is then at most 1.
                                MessageInterface.Instance.ShowMessageBox("An instance of " + ProcessName + " already runs on this PC.\r\nClose both applications before starting this action.", "Close all instances", IconTypes.Error);
                                return counter;
                            }
                        }
                    }
                    catch
                    {
                        //nothing to do
                    }
                }
            }
            return counter;
        }

        /// <summary>
        /// Starts a process given from targetpath.
        /// </summary>
        /// <param name="processPath">Path to exe file</param>
        /// <param name="processName">Name of executable, like program.exe</param>
        /// <param name="showErrorMessage">true, if error message should appear</param>
        /// <returns>True if successfull</returns>
        public static bool executeProcess(string processPath, string processName , bool showErrorMessage)
        {
            // A single empty argument is skipped by the trim check, so the process starts with no
            // arguments.
            return executeProcess(processPath, processName, showErrorMessage, new string[] {""});
        }

        /// <summary>
        /// Starts a process given from targetpath.
        /// </summary>
        /// <param name="processPath">Path to exe file</param>
        /// <param name="processName">Name of executable, like program.exe</param>
        /// <param name="showErrorMessage">true, if error message should appear</param>
        /// <param name="argumentList">list of arguments for the process</param>
        /// <returns>True if successfull</returns>
        public static bool executeProcess(string processPath, string processName , bool showErrorMessage, string[] argumentList)
        {
            // The process is not started while another instance with the same executable name is
            // running.
            if (processExists(processName, showErrorMessage) > 0)
                return false;

            string jobChooserPath = "";
            string arg = "";
            try
            {
                Process proc = new Process();
                proc.EnableRaisingEvents = true;

                // processPath must not end with a backslash, or the joined path holds a double
                // separator.
                jobChooserPath = processPath + "\\" + processName;
                if (argumentList.Length > 0)
                {
                    for (int i = 0; i < argumentList.Length; i++)
                    {
                        if (argumentList[i].ToString().Trim() != "")
                        {
                            // Arguments are joined with single spaces and no quoting, so an
                            // argument that contains a space is split by the started program.
                            arg = arg + argumentList[i].ToString() + " ";
                        }
                    }
                    proc.StartInfo.Arguments = arg;
                }
                proc.StartInfo.FileName = jobChooserPath;

                bool r = proc.Start();
                // This pumps the Windows message queue so the UI can update while the new process
                // starts.
                Application.DoEvents();

                return true;
            }
            catch (Exception ex)
            {
                if (showErrorMessage)
                {
                    MessageBox.Show("Exception in Execution: " + ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// calculate substring of input string and replaces whitespaces by PadRight
        /// read from left to right
        /// </summary>
        /// <param name="inputString">given inputstring</param>
        /// <param name="startIndex">startIndex</param>
        /// <param name="length">length of returning string</param>
        /// <returns></returns>
        public static string Substring(string inputString, int startIndex, int length)
        {
            // Padding to startIndex + length first lets Substring never run past the end. The
            // result is trimmed, so it can be shorter than length. A negative startIndex or length
            // still throws.
            return inputString.PadRight(length + startIndex, ' ').Substring(startIndex, length).Trim();
        }

        /// <summary>
        /// Converts a double value to a string invariant value e.g. 12.234 instead of 12,234
        /// </summary>
        /// <param name="In"></param>
        /// <returns></returns>
        public static string DoubleToString(double In, String Format)
        {
            // The format string is applied with the invariant culture, so "0.00" always yields a
            // dot.
            return In.ToString(Format, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the files from the specified folder, using the filter given
        /// </summary>
        /// <param name="SourceFolder">Path to the Source folder</param>
        /// <param name="Filter">Filter to apply, such as *.dat, etc.</param>
        /// <returns>String array containing the filepaths</returns>
        public static string[] getFiles(string SourceFolder, string Filter, System.IO.SearchOption searchOption)
        {
            ArrayList alFiles = new ArrayList();

            // Several patterns are separated by '|', as in "*.dat|*.xml". A file that matches more
            // than one pattern appears more than once.
            string[] MultipleFilters = Filter.Split('|');

            foreach (string FileFilter in MultipleFilters)
            {
                //add the files to the files array
                alFiles.AddRange(Directory.GetFiles(SourceFolder, FileFilter, searchOption));
            }

            return (string[])alFiles.ToArray(typeof(string));
        }

        /// <summary>
        /// Initializes the columns of the given dataset to the values given by listColumns
        /// </summary>
        /// <param name="listColumns">List of columns to add</param>
        /// <param name="dataset">dataset reference</param>
        /// <remarks>Datatype from listcolumns has priority than already added columns</remarks>
        public static void initializeTableColumns(List<DataColumn> listColumns, ref DataSet dataset, string tableName)
        {
            // A null dataset is replaced, and the new instance reaches the caller through ref.
            if (dataset == null)
                dataset = new DataSet();

            //test if there's a table with that name, then get the content of it
            DataTable newTable = new DataTable();
            if (dataset.Tables.Contains(tableName))
            {
                // Clone copies the structure of the existing table into the new one.
                newTable = dataset.Tables[tableName].Clone();
            }
            newTable.TableName = tableName;

            //now initialize that table
            initializeTableColumns(listColumns, ref newTable);

            //finally remove the existing table from the dataset an add the new one
            if (dataset.Tables.Contains(tableName))
                dataset.Tables.Remove(tableName);
            // The old table is removed before the new one is added, because a DataSet cannot hold
            // two tables with the same name.
            dataset.Tables.Add(newTable);
        }

        /// <summary>
        /// Initializes the columns of the given datatable to the values given by listColumns
        /// </summary>
        /// <param name="listColumns">List of columns to add</param>
        /// <param name="datatable">datatable reference</param>
        /// <remarks>Datatype from listcolumns has priority than already added columns</remarks>

        public static void initializeTableColumns(List<DataColumn> listColumns, ref DataTable datatable)
        {
            foreach (DataColumn col in listColumns)
            {
                if (!datatable.Columns.Contains(col.ColumnName))
                {
                    // A DataColumn can belong to only one table, so a column from listColumns that
                    // is already in another table makes Add throw.
                    datatable.Columns.Add(col);
                }
                else if (datatable.Columns[col.ColumnName].DataType != col.DataType)
                {
                    //Spalte ist vorhanden aber mit anderem Datentyp, daher copyTable anlegen mit gleicher Struktur, Typ aber jetzt ändern und befüllen
                    DataTable retValue = datatable.Clone();
                    // Changing DataType is allowed here only because the clone holds no rows yet.
                    retValue.Columns[col.ColumnName].DataType = col.DataType;
                    foreach (DataRow row in datatable.Rows)
                    {
                        try
                        {
                            // Rows whose values cannot be converted to the new type are dropped
                            // without notice.
                            retValue.ImportRow(row);
                        }
                        catch
                        {
                            //Daten kann man nicht in andren Typ bekommen.
                        }
                    }
                    datatable = null;
                    // The caller's reference is replaced by the retyped copy, and later columns in
                    // the loop are checked against that copy.
                    datatable = retValue;
                }
            }
        }

        /// <summary>
        /// Gets size of a directory in byte
        /// </summary>
        /// <param name="d">directory</param>
        /// <returns>size of directory described by d</returns>
        public static long getDirectorySize(DirectoryInfo d)
        {
            //see http://stackoverflow.com/questions/468119/whats-the-best-way-to-calculate-the-size-of-a-directory-in-net
            long size = 0;
            // Add file sizes.
            FileInfo[] fis = d.GetFiles();
            // Only file sizes are summed, and the recursion below adds every subdirectory. A
            // folder without access rights makes GetFiles or GetDirectories throw.
            foreach (FileInfo fi in fis)
            {
                size += fi.Length;
            }
            // Add subdirectory sizes.
            DirectoryInfo[] dis = d.GetDirectories();
            foreach (DirectoryInfo di in dis)
            {
                size += getDirectorySize(di);
            }
            return size;
        }

        /// <summary>
        /// Führt das Komprimieren der Startup - Dateien durch
        /// </summary>
        /// <param name="directory">Directory</param>
        /// <param name="fileList">Liste der Startup - Dateien, die mitkomprimiert werden sollen</param>
        /// <param name="targetFile">Zieldatei</param>
        public static bool ZIPStartupFolder(string directory, string[] fileList, string targetFile)
        {
            // The "Sichern" folder is created inside the source folder before compressing.
            if (!Directory.Exists(directory + @"\Sichern"))
                Directory.CreateDirectory(directory + @"\Sichern");

            // erstell Zielstream
            ZipOutputStream ZipStream = new ZipOutputStream(File.Create(targetFile));
            ZipStream.SetLevel(3);		// 0 - store only to 9 - means best compression

            //Sicherungsordner rausnehmen
            int folderOffset = -1;
            if (directory.EndsWith(@"\"))
            {
                // Two characters are removed so the trailing backslash is ignored. Example: for
                // "C:\Data\Proj\" the last backslash of "C:\Data\Pro" is at 7, so the offset is 8.
                folderOffset = directory.Substring(0, (directory.Length - 2)).LastIndexOf(@"\");
                folderOffset++;
            }
            else
            {
                // Example: for "C:\Data\Proj" the offset is 8, so every entry name starts with
                // "Proj\" and the archive keeps the folder's own name.
                folderOffset = directory.LastIndexOf(@"\");
                folderOffset++;
            }
            CompressFolder(directory, ZipStream, folderOffset, fileList);

            // With IsStreamOwner set, Close also closes the file stream created by File.Create.
            ZipStream.IsStreamOwner = true;
            ZipStream.Close();

            // Success means only that the target file exists, and exceptions from compressing are
            // not caught here.
            if (File.Exists(targetFile))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Prueft, ob das Programm sich im Debug - Modus befindet
        /// </summary>
        /// <returns></returns>
        public static bool isDebugMode()
        {
            // This relies only on the startup path containing "bin\Debug", not on how the build
            // was configured.
            if (Application.StartupPath.ToUpper().Contains(@"BIN\DEBUG"))
                return true;
            return false;
        }
        /// <summary>
        /// Komprimieren des Ordners
        /// </summary>
        /// <param name="directory">directory</param>
        /// <param name="_TargetFile">Zieldatei</param>
        public static bool ZIPBackupFolder(string directory, string _TargetFile, bool complete = false)
        {
            if (!Directory.Exists(directory + @"\Sichern"))
                Directory.CreateDirectory(directory + @"\Sichern");

            // 'erstell Zielstream
            ZipOutputStream ZipStream = new ZipOutputStream(File.Create(_TargetFile));
            ZipStream.SetLevel(3);		// 0 - store only to 9 - means best compression

            //' Sicherungsordner rausnehmen
            int folderOffset = -1;
            if (directory.EndsWith(@"\"))
            {
                // Same offset rule as in ZIPStartupFolder: entry names start with the folder's own
                // name.
                folderOffset = directory.Substring(0, (directory.Length - 2)).LastIndexOf(@"\");
                folderOffset++;
            }
            else
            {
                folderOffset = directory.LastIndexOf(@"\");
                folderOffset++;
            }
            // An empty file list makes CompressFolder pick files by extension, or take all files
            // when complete is true.
            CompressFolder(directory, ZipStream, folderOffset, new string[0], complete);

            ZipStream.IsStreamOwner = true;
            ZipStream.Close();

            if (File.Exists(_TargetFile))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Extract zip file
        /// </summary>
        /// <param name="archiveFilenameIn"></param>
        /// <param name="password"></param>
        /// <param name="outFolder"></param>
        public static void ExtractZipFile(string archiveFilenameIn, string password, string outFolder)
        {
            ZipFile zf = null;
            try
            {
                zf = new ZipFile(File.OpenRead(archiveFilenameIn));
                if (!String.IsNullOrEmpty(password))
                {
                    zf.Password = password;     // AES encrypted entries are handled automatically
                }
                // A trailing separator is added so the prefix check below does not accept a
                // sibling folder such as "out2" when outFolder is "out".
                string outFolderFull = Path.GetFullPath(String.IsNullOrEmpty(outFolder) ? "." : outFolder);
                if (!outFolderFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    outFolderFull += Path.DirectorySeparatorChar;
                foreach (ZipEntry zipEntry in zf)
                {
                    if (!zipEntry.IsFile)
                    {
                        continue;           // Ignore directories
                    }
                    String entryFileName = zipEntry.Name;

                    byte[] buffer = new byte[4096];     // 4K is optimum
                    // Entries whose names contain ".." or absolute paths resolve outside
                    // outFolderFull and are skipped by the next check.
                    String fullZipToPath = Path.GetFullPath(Path.Combine(outFolder, entryFileName));
                    if (!fullZipToPath.StartsWith(outFolderFull, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;           // Ignore entries outside the output folder
                    }
                    Stream zipStream = zf.GetInputStream(zipEntry);
                    string directoryName = Path.GetDirectoryName(fullZipToPath);
                    // Missing subfolders of an entry are created before its file is written, and
                    // an existing file is overwritten.
                    if (directoryName.Length > 0)
                        Directory.CreateDirectory(directoryName);

                    using (FileStream streamWriter = File.Create(fullZipToPath))
                    {
                        StreamUtils.Copy(zipStream, streamWriter, buffer);
                    }
                }
            }
            finally
            {
                if (zf != null)
                {
                    // Setting IsStreamOwner makes Close also close the stream opened by
                    // File.OpenRead.
                    zf.IsStreamOwner = true;
                    zf.Close();
                }
            }
        }

        /// <summary>
        /// Komprimiert den Inhalt des Ordners
        /// </summary>
        /// <param name="path">Pfad</param>
        /// <param name="zipStream">ZIP - Stream</param>
        /// <param name="folderOffset">Offset</param>
        private static void CompressFolder(string path, ZipOutputStream zipStream, int folderOffset, string[] fileList, bool saveAllFiles = false)
        {
            IEnumerable<string> files = new string[0] ;
            // An explicit file list is used as given, without the extension filter. Subfolders are
            // still searched by extension below.
            if (fileList.Length <= 0)
            {
                if (saveAllFiles)
                {
                    files = Directory.GetFiles(path, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                }
                else
                {
                    // The backup takes only files whose name ends with one of the savedFiles
                    // extensions, in any case.
                    files = Directory.GetFiles(path, "*.*", System.IO.SearchOption.TopDirectoryOnly).Where(s => savedFiles.Any(fi => s.ToUpper().EndsWith(fi.ToUpper())));
                }
            }
            else
            {
                files = fileList;
            }

            
            foreach (string filename in files)
            {

                FileInfo fi = new FileInfo(filename);

                // folderOffset must be an index into the full file path, or Substring throws. The
                // path is cut there so names stay relative to the parent of the root folder.
                string entryName = filename.Substring(folderOffset); // Makes the name in zip based on the folder
                entryName = ZipEntry.CleanName(entryName); // Removes drive from name and fixes slash direction
                ZipEntry newEntry = new ZipEntry(entryName);
                // Zip stores times in two-second steps, so an odd second is rounded when it is
                // written.
                newEntry.DateTime = fi.LastWriteTime; // Note the zip format stores 2 second granularity

                // The size is set before PutNextEntry so the header can state it up front.
                newEntry.Size = fi.Length;

                zipStream.PutNextEntry(newEntry);

                // Zip the file in buffered chunks
                // the "using" will close the stream even if an exception occurs
                byte[] buffer = new byte[4096];
                using (FileStream streamReader = File.OpenRead(filename))
                {
                    StreamUtils.Copy(streamReader, zipStream, buffer);
                }
                zipStream.CloseEntry();
            }

            string[] folders = Directory.GetDirectories(path);
            DirectoryInfo di;
            foreach (string folder in folders)
            {
                di = new DirectoryInfo(folder);
                if (di.Exists)
                {
                    // Any subfolder whose name contains the backup folder name is skipped together
                    // with everything below it, so earlier backups are never packed again.
                    if (!di.Name.Contains(CommonConstants.backupFolderName))
                    {
                        // Subfolders are always filtered by extension unless saveAllFiles is set,
                        // because the explicit list applies only to the top folder.
                        CompressFolder(folder, zipStream, folderOffset, new string[0], saveAllFiles);
                    }
                }
            }
        }

        /// <summary>
        /// CompressFolder through fastzip
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="_TargetFile"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static bool ZIPFolder(string directory, string _TargetFile, string filter="")
        {
            FastZip f = new FastZip();
            f.CreateEmptyDirectories = true;
            // The recurse flag is true, so subfolders are included. An empty filter includes every
            // file.
            f.CreateZip(_TargetFile, directory, true, filter);

            if (File.Exists(_TargetFile))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Compress given files into zip file
        /// </summary>
        /// <param name="_Files"></param>
        /// <param name="_TargetFile"></param>
        /// <returns></returns>
        public static bool ZIPFiles(string[] _Files, string _TargetFile)
        {
            List<string> list = new List<string>();
            foreach (string s in _Files)
            {
                list.Add(s);
            }
            return ZIPFiles(list, _TargetFile);
        }

        /// <summary>
        /// Compress given files into zip file
        /// </summary>
        /// <param name="_Files"></param>
        /// <param name="_TargetFile"></param>
        /// <returns></returns>
        public static bool ZIPFiles(List<string> _Files, string _TargetFile)
        {
            try
            {
                //  Create and open a new ZIP file
                var archive = File.Create(_TargetFile);
                using (var s = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(archive))
                {
                    // With Zip64 off, each entry and the archive must stay within the classic 4 GB
                    // zip limits, or writing fails and false is returned.
                    s.UseZip64 = UseZip64.Off;
                    s.SetLevel(5);  // 0 - store only to 9 - means best compression

                    // Specify a buffer size suitable for network IO.
                    var buffer = new byte[4096];

                    foreach (string file in _Files)
                    {
                        //  Open the file that is to be added to the ZIP file
                        ZipEntry entry = new ZipEntry(Path.GetFileName(file));


                        // Set the Entry Date and Time which is used for reference
                        // by applications outside of SharpZipLib.
                        entry.DateTime = DateTime.Now;

                        //  Add the entry to the ZIP archive
                        s.PutNextEntry(entry);
                        using (var fs = File.OpenRead(file))
                        {
                            int sourceBytes;
                            do
                            {
                                // The loop ends after a read of zero bytes, and writing zero bytes
                                // adds nothing.
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                s.Write(buffer, 0, sourceBytes);
                            } while (sourceBytes > 0);
                        }
                    }

                    s.Finish();
                    s.Close();
                    // Closing the zip stream also closes the file stream, so this Close is a
                    // second close and does nothing more.
                    archive.Close();
                }

                if (File.Exists(_TargetFile))
                    return true;
                else
                    return false;
            }
            catch
            {
                // No need to rethrow the exception as for our purposes its handled.
                return false;
            }
        }

        /// <summary>
        /// Unzips the given _File into the given target path
        /// </summary>
        /// <param name="_File">File to unzip</param>
        /// <param name="_TargetPath">Target folder for the unzipped files</param>
        public static bool UnZIP(string _File, string _TargetPath)
        {
            try
            {
                FastZip fz = new FastZip();
                ZipFile zf = new ZipFile(_File);
                foreach (ZipEntry ze in zf)
                {
                    // Each entry name is passed as a FastZip file filter, so the archive is
                    // reopened once per entry.
                    fz.ExtractZip(_File, _TargetPath, ze.Name);
                }
                zf.Close();

                return true;
            }
            catch
            {
                // Any failure, including a partial extraction, becomes false, and files already
                // extracted stay in place.
                return false;
            }
        }

        /// <summary>
        /// Sends a mail to given recipient
        /// </summary>
        /// <param name="ToAdress"></param>
        /// <param name="FromAdress"></param>
        /// <param name="server"></param>
        /// <param name="port"></param>
        /// <param name="name"></param>
        /// <param name="password"></param>
        /// <param name="Betreff"></param>
        /// <param name="Inhalt"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public static void SendMail(string ToAdress, string FromAdress, string server, int port, string name, string password, string Betreff, string Inhalt, string file)
        {
            System.Net.Mail.MailMessage mailMessage = new System.Net.Mail.MailMessage();
            // To.Add takes a comma-separated list, so several recipients can be passed in one
            // string.
            mailMessage.To.Add(ToAdress); //Zieladresse
            mailMessage.Subject = Betreff; //Betreff
            mailMessage.Body = Inhalt; //Inhalt
            mailMessage.From = new System.Net.Mail.MailAddress(FromAdress);
            //Anhang hinzufügen
            if (!(String.IsNullOrEmpty(file)))
            {
                // The attachment keeps the file open until the message is disposed.
                System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(file);
                mailMessage.Attachments.Add(attachment);
            }

            // Create and configure SmtpClient
            var smtpClient = new System.Net.Mail.SmtpClient(server, port);
            smtpClient.Credentials = new NetworkCredential(name, password);
            // SSL is always switched on, so the server must accept STARTTLS on the given port.
            smtpClient.EnableSsl = true;

            smtpClient.Send(mailMessage);
            // The message is disposed only when Send succeeds. If Send throws, the attachment's
            // file stays open.
            mailMessage.Dispose();
        }

        //definiert Flags, welche in der Funktion MoveFileEx (kernel.dll) benötigt werden
        //Verwendung:
        //  IF.MoveFileEx(File, OldFile, IF.MoveFileFlags.CopyAllowed | IF.MoveFileFlags.ReplaceExisting)
        [Flags]
        public enum MoveFileFlags
        {
            /// <summary>
            /// These values match the Win32 MOVEFILE_ flags and can be combined bitwise, as in
            /// CopyAllowed | ReplaceExisting.
            /// </summary>
            None = 0,
            ReplaceExisting = 0x00000001,
            CopyAllowed = 0x00000002,
            /// <summary>
            /// DelayUntilReboot records the move for the next restart and needs administrator
            /// rights.
            /// </summary>
            DelayUntilReboot = 0x00000004,
            WriteThrough = 0x00000008,
            CreateHardlink = 0x00000010,
            FailIfNotTrackable = 0x00000020
        }
    }
}
