/*
 * Provides static helpers for text (chunking, splitting, whitespace compaction, number extraction,
 * file-name checks), slope unit conversion and linear interpolation, plus a class that loads every
 * sheet of an Excel workbook through OLE DB into one shared DataSet. Slope conversion enters
 * through ConvertSlope, which picks one private converter per target unit; that converter then
 * switches on the source unit. The file-name checks share one regex pattern constant, which also
 * supplies the character list shown in the error message. ExcelData keeps a single DataSet that
 * _Tables fills and that _DataSet, getTable and getColumn read, so the file path should be set
 * before the first read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using fennoNor;

namespace talneRa

{
    public class dataFunctions
    {
        #region Constants

        /// <summary>
        /// Regex character class of characters rejected in names: backslash, slash, colon,
        /// asterisk, question mark, double quote, angle brackets and pipe.
        /// GetMessageForForbiddenName also strips the brackets and uses the rest as a plain
        /// character list, so any change here also changes the message text.
        /// </summary>
        public const string FORBIDDEN_FILENAME_PATTERN = "[\\\\/:*?\"<>|]";

        #endregion Constants

        #region Functions

        /// <summary>
        /// Compiles single elements like e.g. points for a polygon;
        /// </summary>
        public static List<string> ConcatElements(IEnumerable<string> elements, int maxLength)
        {
            // Greedy packing: items are appended until the next one would push the chunk past
            // maxLength. Items are never cut, so a single item longer than maxLength ends up in a
            // chunk longer than maxLength.
            var result = new List<string>();
            var tmp = new StringBuilder();

            // Example with maxLength 4 and items "ab", "cd", "ef": "ab" plus "cd" gives 4, which
            // is not over the limit. Adding "ef" would give 6, so "abcd" is flushed and the result
            // is ["abcd", "ef"].
            foreach (var item in elements)
            {
                if (tmp.Length + item.Length > maxLength)
                {
                    result.Add(tmp.ToString());
                    tmp.Clear();
                }

                tmp.Append(item);
            }

            // Flushes the last partial chunk. An empty input therefore returns an empty list.
            if (tmp.Length > 0)
            {
                result.Add(tmp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Splittet einen Text um bei Zusammenfassung in eine Metatabelle, da die Tabellenfunktion nur maximal 4000 Zeichen erlaubt.
        /// </summary>
        public static IEnumerable<string> SplitText(string text, int maxWordSize)
        {
            // A null text yields nothing. The method is an iterator, so splitting only runs when
            // the caller enumerates the result.
            if (text != null)
            {
                // Each word keeps the whitespace after it, so joining the pieces gives the text back.
                string[] words = new Regex("(?<=\\s)(?=\\S)").Split(text);
                foreach (string word in words)
                {
                    // Words longer than maxWordSize are cut into consecutive pieces of at most
                    // maxWordSize characters. Example with maxWordSize 3: "abcdefg " becomes
                    // "abc", "def", "g ".
                    if (word.Length <= maxWordSize)
                    {
                        yield return word;
                    }
                    else
                    {
                        foreach (Match match in Regex.Matches(word, string.Format(@".{{1,{0}}}", maxWordSize)))
                        {
                            yield return match.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CR and LF inside the text are deleted, not replaced by a space, so "a\r\nb" becomes
        /// "ab".
        /// </summary>
        public static string RemoveCRLF(string inputStr)
        {
            // Removes carriage return and line feed characters after trimming the ends.
            return inputStr.Trim().Replace("\r", string.Empty).Replace("\n", string.Empty);
        }

        /// <summary>
        /// In the Formula unit, a slope is stored as the horizontal run per unit of rise (1:n). For
        /// example, 50 percent is 2 and 45 degrees is 1. When source and target are the same unit,
        /// the converter's default branch returns the value unchanged. An unlisted target returns
        /// 0.
        /// </summary>
        public static double ConvertSlope(double value, CalculationUnit sourceUnit, CalculationUnit targetUnit = CalculationUnit.Formula)
        {
            switch (targetUnit)
            {
                case CalculationUnit.Formula:
                    return ConvertSlopeToFormula(value, sourceUnit);
                case CalculationUnit.Percent:
                    return ConvertSlopeToPercent(value, sourceUnit);
                case CalculationUnit.Degree:
                    return ConvertSlopeToDegree(value, sourceUnit);
                case CalculationUnit.Gradian:
                    return ConvertSlopeToGradian(value, sourceUnit);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Formula is the cotangent of the slope angle. Degrees become radians as value/180·π, and
        /// gradians as value/200·π, because a full circle is 400 gon. Example: 50 gon is π/4, so
        /// the result is 1. A percent value of 0 gives positive infinity, because double division
        /// does not throw.
        /// </summary>
        private static double ConvertSlopeToFormula(double value, CalculationUnit sourceUnit)
        {
            switch (sourceUnit)
            {
                case CalculationUnit.Percent:
                    return 100.0 / value;
                case CalculationUnit.Degree:
                    return 1 / Math.Tan((value / 180) * Math.PI);
                case CalculationUnit.Gradian:
                    return 1 / Math.Tan((value / 200) * Math.PI);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Percent is 100·tan(angle), which is the reciprocal of Formula scaled by 100. Example:
        /// Formula 2 gives 50, and 45 degrees gives 100.
        /// </summary>
        private static double ConvertSlopeToPercent(double value, CalculationUnit sourceUnit)
        {
            switch (sourceUnit)
            {
                case CalculationUnit.Formula:
                    return 100.0 / value;
                case CalculationUnit.Degree:
                    return Math.Tan((value / 180) * Math.PI) * 100;
                case CalculationUnit.Gradian:
                    return Math.Tan((value / 200) * Math.PI) * 100;
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts back with atan. For Formula, 1/value turns the run-per-rise into rise-per-run
        /// first. Example: Percent 100 gives atan(1) = π/4, which is 45 degrees. Gradian 100 gives
        /// 90 degrees.
        /// </summary>
        private static double ConvertSlopeToDegree(double value, CalculationUnit sourceUnit)
        {
            switch (sourceUnit)
            {
                case CalculationUnit.Formula:
                    return Math.Atan(1 / value) / Math.PI * 180;
                case CalculationUnit.Percent:
                    return Math.Atan(value / 100) / Math.PI * 180;
                case CalculationUnit.Gradian:
                    return value / 200 * 180;
                default:
                    return value;
            }
        }

        /// <summary>
        /// Same as the degree conversion, scaled to 200 gon per π. Example: 90 degrees gives 100
        /// gon, and Percent 100 gives 50 gon.
        /// </summary>
        private static double ConvertSlopeToGradian(double value, CalculationUnit sourceUnit)
        {
            switch (sourceUnit)
            {
                case CalculationUnit.Formula:
                    return Math.Atan(1 / value) / Math.PI * 200;
                case CalculationUnit.Percent:
                    return Math.Atan(value / 100) / Math.PI * 200;
                case CalculationUnit.Degree:
                    return value / 180 * 200;
                default:
                    return value;
            }
        }

        /// <summary>
        /// Liefert die Anzahl eines Substrings in einem String
        /// </summary>
        public static int CountOf(string input, string substring)
        {
            // Counts non-overlapping occurrences: n occurrences split the input into n+1 pieces.
            // StringSplitOptions.None keeps empty pieces, so adjacent matches still count.
            // Example: "a,b,,c" with "," gives 4 pieces, so the count is 3.
            var delimiter = new[] { substring };
            int substringCount = 0;
            try
            {
                substringCount = input.Split(delimiter, StringSplitOptions.None).Count() - 1;
            }
            catch
            {
                // Any exception from the split (for example a null input) is swallowed, and the
                // count stays 0.
                ;
            }
            return substringCount;
        }

        [Obsolete]
        public static int getCharCount(string textToTest, char singleChar)
        {
            // Same counting idea as CountOf for a single character: pieces minus one.
            return textToTest.Split(singleChar).Length - 1;
        }

        [Obsolete]
        public static bool containsChar(string textToTest, char[] charArr)
        {
            // More than one piece means at least one of the given characters occurs in the text.
            if (textToTest.Split(charArr).Length > 1)
                return true;
            else return false;
        }

        /// <summary>
        /// Returns true with an empty message when the input has none of the forbidden characters.
        /// Otherwise it returns false, and the message names the problem and lists the forbidden
        /// characters.
        /// </summary>
        public static bool CheckFileName(string input, out string message)
        {
            message = string.Empty;

            if (!ContainsForbiddenFileNameCharacters(input))
            {
                return true;
            }

            message = GetMessageForForbiddenName("Ungültiger Dateiname!");
            return false;
        }

        /// <summary>
        /// Same check as CheckFileName; only the heading of the message differs.
        /// </summary>
        public static bool CheckName(string input, out string message)
        {
            message = string.Empty;

            if (!ContainsForbiddenFileNameCharacters(input))
            {
                return true;
            }

            message = GetMessageForForbiddenName("Ungültiger Name!");
            return false;
        }

        private static string GetMessageForForbiddenName(string name)
        {
            string message = name + "\r\nBitte überprüfen Sie Ihre Eingabe." + Environment.NewLine;
            // The backslash is escaped in the pattern and so appears twice after the brackets are
            // trimmed. Distinct keeps one of them.
            var forbiddenChars = FORBIDDEN_FILENAME_PATTERN.TrimStart('[').TrimEnd(']').ToCharArray().Distinct();
            foreach (var c in forbiddenChars)
            {
                // Every character except the last gets a trailing ", ". This works because
                // Distinct leaves only one character equal to the last one. The list reads \, /,
                // :, *, ?, ", <, >, |.
                message += c.Equals(forbiddenChars.Last()) ? c.ToString() : string.Format("{0}, ", c);
            }
            return message;
        }

        public static bool ContainsForbiddenFileNameCharacters(string input)
        {
            Regex regex = new Regex(FORBIDDEN_FILENAME_PATTERN);
            // A single match anywhere in the input is enough to report it as forbidden.
            return regex.Match(input).Success;
        }

        public static string CleanFileName(string input)
        {
            // Deletes every forbidden character without replacing it. Example: "a:b?.txt" becomes
            // "ab.txt".
            return Regex.Replace(input, FORBIDDEN_FILENAME_PATTERN, string.Empty);
        }

        /// <summary>
        /// Überprüft den Trennzeichentyp der Metatabelle und gibt ihn über den geliefertem Pointer zurück
        /// </summary>
        public static bool testSplitChar(string line, ref char splitChar)
        {
            // Priority is semicolon, then comma, then space. If a semicolon is present, splitChar
            // is left as the caller passed it. If none of the three occurs, the method returns
            // false and splitChar is unchanged.
            if (line.Contains(';'))
            {
                return true;
            }
            if (!line.Contains(';'))
            {
                if (line.Contains(','))
                {
                    splitChar = ',';
                    return true;
                }
            }
            if (!line.Contains(';') && !line.Contains(','))
            {
                if (line.Contains(' '))
                {
                    splitChar = ' ';
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Wandelt Messwerte in Hochstellung um.
        /// </summary>
        public static string NumberToSuperscript(string valueString)
        {
            var digitRegex = new Regex("\\d+");
            // Each run of digits is matched as a whole. Only the exact runs "2" and "3" are
            // mapped (m2, m3); every other number stays as it is.
            return digitRegex.Replace(valueString, m =>
            {
                switch (m.Groups[0].Value)
                {
                    case "2": return "²";
                    case "3": return "³";
                    default: return m.Value;
                }
            });
        }

        /// <summary>
        /// Trimmt und normiert White Spaces.
        /// </summary>
        /// <param name="input">Eingabestring</param>
        /// <returns>Getrimmter Ausgabestring</returns>
        public static string NormalizeWhiteSpace(string input)
        {
            // Compacts the string in place. index is the write position and never passes the read
            // position i, so no unread character is overwritten. Each run of whitespace is reduced
            // to its first character, which is kept as it is, not turned into a space. Example:
            // "a\t  b" becomes "a\tb". A leading or trailing run stays as one character.
            int len = input.Length,
                index = 0, i;
            var src = input.ToCharArray();
            bool skip = false;
            char ch;
            for (i = 0; i < len; i++)
            {
                ch = src[i];
                switch (ch)
                {
                    case '\u0020':
                    case '\u00A0':
                    case '\u1680':
                    case '\u2000':
                    case '\u2001':
                    case '\u2002':
                    case '\u2003':
                    case '\u2004':
                    case '\u2005':
                    case '\u2006':
                    case '\u2007':
                    case '\u2008':
                    case '\u2009':
                    case '\u200A':
                    case '\u202F':
                    case '\u205F':
                    case '\u3000':
                    case '\u2028':
                    case '\u2029':
                    case '\u0009':
                    case '\u000A':
                    case '\u000B':
                    case '\u000C':
                    case '\u000D':
                    case '\u0085':
                        // skip is true right after a whitespace character has been written, so the
                        // rest of the run is dropped.
                        if (skip) continue;
                        src[index++] = ch;
                        skip = true;
                        continue;
                    default:
                        // Any other character ends the run, so the next whitespace character is
                        // kept again.
                        skip = false;
                        src[index++] = ch;
                        continue;
                }
            }
            return new string(src, 0, index);
        }

        /// <summary>
        /// Takes the first buzzword, in list order, that occurs in the text. It then finds the
        /// first space-separated token containing that word and looks for a number near that token.
        /// A buzzword containing a space never matches a single token, so the search then starts at
        /// token 0.
        /// </summary>
        public static double GetValueByBuzzWords(List<string> words, string sourcetext)
        {
            string first = null;
            foreach (var word in words)
            {
                if (sourcetext.Contains(word))
                {
                    first = word;
                    break;
                }
            }
            // No buzzword found returns 0. This cannot be told apart from a parsed value of 0.
            if (string.IsNullOrEmpty(first)) return 0;
            string[] wortListe = sourcetext.Split(new[] { ' ' });
            int index = 0;
            for (int i = 0; i < wortListe.Length; i++)
            {
                if (wortListe[i].Contains(first))
                {
                    index = i;
                    break;
                }
            }
            // Forward scan covers the token itself and the two after it. bis is an exclusive bound
            // clamped to the token count. Example: "Länge 12,5 m" with "Länge" starts at token 0
            // and tries tokens 0 to 2, returning the first one garvotorFormat.TryParse accepts.
            int bis = Math.Min(index + 3, wortListe.Length);
            for (int i = index; i < bis; i++)
            {
                if (garvotorFormat.TryParse(wortListe[i], out double d))
                    return d;
            }
            // Backward scan covers the token itself and the two before it. The -1 floor lets the
            // loop still include token 0.
            bis = Math.Max(index - 3, -1);
            for (int i = index; i > bis; i--)
            {
                if (garvotorFormat.TryParse(wortListe[i], out double d))
                    return d;
            }
            return 0;
        }

        //========================================== String Fkt. ===============================================

        /// <summary>
        /// Testet den Eingabestring, ob er eine Zahl Dezimalzahl ist
        /// </summary>
        /// <param name="toTest">Teststring</param>
        /// <returns>Retourniert ein true wenn die Eingabe numerisch ist</returns>
        public static bool IsDoubleVal(string toTest)
        {
            // Accepts an optional leading minus, followed by an integer or a dot decimal. Example:
            // "-.5" and "12" pass, while "1,5", "5.", "+1", "1e3" and "" fail.
            Regex regex = new Regex(@"^\-?(?:\d+|\d*\.\d+)$");
            return regex.Match(toTest).Success;
        }

        /// <summary>
        /// Testet den Eingabestring, ob er eine Zahl ist
        /// </summary>
        /// <param name="toTest">Teststring</param>
        /// <returns>Retourniert ein true wenn die Eingabe numerisch ist</returns>
        public static bool ContainsNumbers(string toTest)
        {
            // char.IsNumber also accepts non-ASCII numeric characters such as superscript digits,
            // so "m²" returns true.
            return toTest.Any(char.IsNumber);
        }

        /// <summary>
        /// Testet den Eingabestring, ob er einen Charakter im Bereich A-Z enthält
        /// </summary>
        /// <param name="testString">Teststring</param>
        public static bool ContainsCharactersAtoZ(string testString)
        {
            // Only ASCII letters count; umlauts and ß alone do not match.
            Regex regEx = new Regex("[A-Za-z]");
            return regEx.Match(testString).Success;
        }

        //========================================== Math. Fkt. ===============================================

        /// <summary>
        /// Liefert den linear interpolierten Y-Wert für den gegebenen X-Wert
        /// </summary>
        public static double interPolValue(double statNew, double stat1, double stat2, double val1, double val2)
        {
            // Straight-line interpolation, which also extrapolates when statNew is outside
            // stat1..stat2. Example: stations 0 and 10 with values 100 and 200 give 150 at station
            // 5. Equal stations would divide by zero, so the average of the two values is returned
            // instead.
            if ((stat2 - stat1) != 0)
                return val1 + ((val2 - val1) / (stat2 - stat1)) * (statNew - stat1);
            else
                return (val1 + val2) / 2;
        }

        /// <summary>
        /// Liefert den nichtnumerische Teil eines Strings
        /// </summary>
        public static string getNotNumericString(string sourceString)
        {
            StringBuilder resultString = new StringBuilder();

            foreach (char ziffer in sourceString)
            {
                // Collects the leading characters whose code is above '9' and stops at the first
                // one that is not. Space, minus and other punctuation also stop it. Example:
                // "AB12C" gives "AB", and "A B" gives "A".
                if (ziffer > '9')
                {
                    resultString.Append(ziffer);
                }
                else
                    break;
            }
            return resultString.ToString();
        }

        /// <summary>
        /// Liefert den numerische Teil eines Strings
        /// </summary>
        public static string CheckNumericString(string numstring)
        {

            // Keeps digits and every minus sign wherever it appears. The first dot or comma
            // becomes a comma; later separators are dropped, as is everything else. Example:
            // "-1.234,5 kg" becomes "-1,2345".
            StringBuilder newString = new StringBuilder();
            bool isKomma = false;

            foreach (char ziffer in numstring)
            {

                if ((ziffer >= '0') && (ziffer <= '9'))
                {
                    newString.Append(ziffer);
                }
                else
                    if ((ziffer == ',') || (ziffer == '.'))
                {
                    if (!isKomma)
                    {
                        newString.Append(',');
                        isKomma = true;
                    }
                }
                else
                        if (ziffer == '-')
                {
                    newString.Append(ziffer);
                }


            }

            return newString.ToString();
        }

        /// <summary>
        /// Liefert den numerische Teil eines Strings
        /// </summary>
        /// <param name="numstring">Eingabestring</param>
        /// <param name="intvalue">Ausgabe als integer</param>
        public static bool GetNumericPart(string numstring, out int intvalue)
        {
            bool returnvalue = false;
            intvalue = 0;
            try
            {
                // int.TryParse rejects the comma that CheckNumericString keeps, so any input with
                // a separator fails. Example: "12.5" becomes "12,5", the method returns false and
                // intvalue is 0.
                if (int.TryParse(CheckNumericString(numstring), out intvalue))
                {
                    returnvalue = true;
                }
            }
            catch
            {
                ;
            }
            return returnvalue;
        }

        /// <summary>
        /// Liefert den numerische Teil eines Strings
        /// </summary>
        public static bool GetDoubleValue(string text, out double value)
        {
            bool returnvalue = false;

            // Dots are turned into commas and then parsed with the current culture. The result
            // therefore depends on the comma being that culture's decimal separator.
            if (double.TryParse(text.Replace('.', ','), out value))
            {
                returnvalue = true;
            }

            return returnvalue;
        }

        
        /// <summary>
        /// Testet die Dateiendung 
        /// </summary>
        /// <param name="text"> Eingabestring - Name der Datei</param>
        /// <param name="ext"> Erwartete Extension</param>
        [Obsolete("Verwende die Systemfunktion Path.hasExtension")]
        public static bool HasExtension(string text, string ext)
        {
            bool returnvalue = false;

            // Compares the part after the last dot with ext, case-sensitively; ext is expected
            // without a dot. Example: ("a.txt", "txt") is true, and ("a.txt", ".txt") is false. A
            // name without a dot is compared as a whole.
            string[] inpstr = text.Split('.');

            if (inpstr.Length > 0)
            {
                if (inpstr[inpstr.Length - 1].CompareTo(ext) == 0)
                {
                    returnvalue = true;
                }
            }
            return returnvalue;
        }
        #endregion Functions
    }

    /// <summary>
    /// Loads every worksheet of one workbook into a single DataSet, with one DataTable per sheet.
    /// The shared static instance is created on first access, but the public constructor still
    /// allows separate instances.
    /// </summary>
    public class ExcelData
    {
        #region Members

        /// <summary>
        /// Filled by _Tables and reused by getTable. _DataSet replaces it with _Tables' result,
        /// which can be null.
        /// </summary>
        private DataSet ds;
        private static ExcelData instance;
        private string filePath = "";

        #endregion Members

        #region Constructor

        public ExcelData()
        {
            ds = new DataSet();
        }
        #endregion Constructor


        #region properties

        /// <summary>
        /// Readonly Eigenschaft, die ein Dataset zurückliefert. 
        /// Aus irgendeinem Grund ist immer der erste Wert der Ergebnismenge leer beim Auslesen der Daten aus dem DataSet.
        /// </summary>
        public DataSet _DataSet
        {
            get
            {
                // Every read of this property reloads the whole workbook from filePath without a
                // header row. A cancelled prompt or a read error stores null into ds, and getTable
                // later replaces that null with an empty set.
                if (ds == null)
                {
                    ds = new DataSet();
                }
                ds.Clear();
                ds = _Tables(this.filePath, false);
                return ds;
            }
        }

        /// <summary>
        /// Singleton Eigenschaft
        /// </summary>
        public static ExcelData _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ExcelData();
                }

                return instance;
            }
        }

        /// <summary>
        /// Liest den FilePath ein Excel-Dokument aus 
        /// </summary>
        public string _FilePath
        {
            get { return filePath; }
            set { this.filePath = value; }
        }

        #endregion properties

        /// <summary>
        /// Liest die Tabelle inkl. der Kopfzeile aus
        /// </summary>
        /// <param name="headers"> false: sucht nach einer Kopfzeile bzw. Überschriften.</param>
        /// <returns> DataSet</returns>
        private DataSet _Tables(bool headers)
        {
            return this._Tables(this.filePath, headers);
        }

        /// <summary>
        /// Liest die Tabellen aus.
        /// </summary>
        /// 
        /// <param name="filePath"> Dateipfad </param>
        /// <param name="headers"> true: enthält Kopfzeile oder Spaltenüberschriften</param>
        /// <returns> DataSet </returns>
        private DataSet _Tables(string filePath, bool headers)
        {
            if (String.IsNullOrEmpty(filePath))
            {
                // If no path is set, the user is asked whether to pick a file. The chosen name
                // only goes into the parameter, so _FilePath stays empty and the prompt appears
                // again on the next load. If the dialog is cancelled, FileName is empty and the
                // existence check below skips loading.
                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Es wurde kein Dateipfad angegeben.\nMöchten Sie eine neue Datei öffnen?", "Datei kann nicht geöffnet werden.", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk))
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    DialogResult dr = ofd.ShowDialog();
                    filePath = ofd.FileName;
                }
                else
                {
                    return null;
                }
            }

            // If the file does not exist, the current DataSet is returned without loading
            // anything.
            if (System.IO.File.Exists(filePath))
            {
                OleDbConnection OLEDBCon = new OleDbConnection();
                string s_connectionString = string.Empty;
                // Jet 4.0 with "Excel 8.0" reads .xls workbooks. IMEX=1 reads mixed-type columns
                // as text. HDR chooses whether the first row gives the column names; with HDR=NO
                // the provider names them F1, F2 and so on.
                s_connectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;";

                if (headers)
                {
                    s_connectionString += "HDR=YES;IMEX=1\"";
                }
                else
                {
                    s_connectionString += "HDR=NO;IMEX=1\"";
                }

                try
                {
                    OLEDBCon.ConnectionString = s_connectionString;
                    OLEDBCon.Open();
                    // The "TABLE" restriction lists worksheets and named ranges; sheet names come
                    // back with a trailing $, such as "Sheet1$".
                    DataTable schemaTable = OLEDBCon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                    if (ds != null)
                    {
                        // Clear removes rows but keeps the tables, so Fill adds the new rows to
                        // the existing table schemas instead of stacking them on old data.
                        ds.Clear();
                    }

                    foreach (DataRow row in schemaTable.Rows)
                    {
                        string s_sheetName = row["TABLE_NAME"].ToString();
                        // Each sheet fills a DataTable named exactly like the schema entry,
                        // including the $. Callers of getTable must use that name.
                        OleDbDataAdapter command = new OleDbDataAdapter("SELECT * FROM [" + s_sheetName + @"]", OLEDBCon);
                        var rowCount = command.Fill(ds, s_sheetName);
                    }
                    OLEDBCon.Close();
                }
                catch (Exception ex)
                {
                    // On any error the message is shown and null is returned instead of the
                    // DataSet.
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Excel kann nicht gelesen werden!\r\n" + ex.Message + "\nStellen Sie sicher, dass die Excel-Datei richtig formatiert ist!");
                    return null;
                }
            }
            return ds;
        }

        public DataTable getTable(string tableName, bool headers)
        {
            try
            {
                if (ds == null)
                {
                    ds = new DataSet();
                }
                // Loads only when the set is still empty, so headers only matters on the first
                // load. Later calls return the layout already loaded, whatever headers they pass.
                if (ds.Tables.Count == 0)
                {
                    this._Tables(this.filePath, headers);
                }
                // The name indexer returns null for an unknown table name.
                return ds.Tables[tableName];
            }
            catch
            { return null; }
        }

        public DataColumn getColumn(string tableName, string columnName, bool header)
        {
            try
            {
                // getTable is called twice; after the first call has loaded the data, the second
                // only looks the table up again. An unknown column name gives null from the column
                // indexer.
                if (this.getTable(tableName, header) != null)
                    return this.getTable(tableName, header).Columns[columnName];
                else
                    return null;
            }
            catch
            { return null; }
        }
    }

}
