/*
 * Reads a text file of fixed-column coded records into three DataTables: points with X/Y/Z, line
 * segments between point numbers, and triangles of three vertex numbers, plus header text and a
 * few settings. importREBData clears the tables and settings, rebuilds the columns through
 * iniDataTables, then sends each line to a reader method chosen by its first two characters and
 * skips unknown codes. The readers fill the shared scratch row drResult, and a false return stops
 * the import with errMessg set. Triangle records set LastKZ, which later 49 records use as their
 * fallback code, so the order of records in the file matters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace norreLio
{
    public class importREB
    {
        /// <summary>
        /// Scratch row shared by every reader; each reader replaces it with a NewRow of its own
        /// table before filling it.
        /// </summary>
        DataRow drResult;
        /// <summary>
        /// The tables exposed below are the same instances across imports, so a caller holding one
        /// sees it emptied when the next import starts.
        /// </summary>
        private DataTable dtPoints = new DataTable();
        private DataTable dtLines = new DataTable();
        private DataTable dtTriangles = new DataTable();
        private string headerText ="";
        private string errMessg = "";
        private double X;
        private double Y;
        private double Z;
        private string pNr = "";
        private string strX = "";
        private string strY = "";
        private string strZ = "";
        public double ReferenceHorizonHeight;
        public string HorizonCalculationType = string.Empty;
        public string Position = string.Empty;
        public DataTable DtPoints
        {
            get { return dtPoints; }
        }
        public DataTable DtLines
        {
            get { return dtLines; }
        }
        public DataTable DtTriangles
        {
            get { return dtTriangles; }
        }

        public string HeaderText
        {
            get { return headerText; }
        }

        public string ErrMessg
        {
            get { return errMessg; }
        }

        /// <summary>
        /// Returns true once the whole file is read; returns false on the first rejected record or
        /// on any exception, such as a missing file or a bad height number. Rows added before a
        /// failure stay in the tables.
        /// </summary>
        public bool importREBData(string fileName)
        {
            dtPoints.Reset();
            dtLines.Reset();
            dtTriangles.Reset();
            errMessg = "";
            // Reset also drops the columns, so they must be re-added here before any row is
            // created.
            iniDataTables();
            ReferenceHorizonHeight= 0;
            HorizonCalculationType = string.Empty;
            try
            {
                StreamReader sr = new StreamReader(fileName);

                string line;
                string KZ;
                int readRow = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    // Lines shorter than two characters, including empty ones, cannot hold a
                    // record code and are ignored.
                    if (line.Length < 2) {
                        continue;
                    }
                    KZ =  line.Substring(0, 2);
                    switch (KZ)
                    {
                        case "DA":
                            // readRow counts only DA records, so this is the first DA record even
                            // if other records come before it.
                            if (readRow == 0)  //only the first time
                            {
                                // Substring(21, 59) needs characters 21 to 79, so the line must be
                                // at least 80 long.
                                if (line.Length > 79)
                                {
                                    headerText = line.Substring(21, 59);
                                }
                            }
                            else
                            {
                                if (line.Contains("es "))
                                {
                                    // The value is the second whitespace-separated token of the
                                    // whole line, not necessarily the token after "es ". A decimal
                                    // comma is turned into a point for invariant parsing, and a
                                    // non-numeric token throws, which fails the import through the
                                    // outer catch.
                                    string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                    if (parts.Length > 1)
                                    {
                                        ReferenceHorizonHeight = double.Parse(parts[1].Replace(",", "."), CultureInfo.InvariantCulture);
                                    }
                                }
                                if (line.Contains("part-volumetric"))
                                {
                                    HorizonCalculationType = "onlySubgrade";
                                }
                                // Both checks run independently; if a line contains both texts,
                                // "onlyPosts" wins as the later assignment.
                                if (line.Contains("part-subgrade"))
                                {
                                    HorizonCalculationType = "onlyPosts";
                                }
                            }

                            readRow++;
                            break;
                        case "45":
                            if (!readDa45(line))
                            {
                                // Any message the reader already set, such as an exception text,
                                // is kept and the offending line is appended after it.
                                errMessg = errMessg + "Fehler im String: " + line;
                                return false;
                            }
                            break;
                        case "49":
                            if (!readDa49(line))
                            {
                                errMessg = errMessg + "Fehler im String: " + line;
                                return false;
                            }
                            break;
                        case "48":
                            if (!readDa48(line))
                            {
                                errMessg = errMessg + "Fehler im String: " + line;
                                return false;
                            }
                            break;
                        case "58":
                            if (!readDa58(line))
                            {
                                errMessg = errMessg + "Fehler im String: " + line;
                                return false;
                            }
                            break;
                        case "59":
                            if (!readDa59(line))
                            {
                                errMessg = errMessg + "Fehler im String: " + line;
                                return false;
                            }
                            break;

                    }
                }
                sr.Close();
            }
            catch (Exception e)
            {
                errMessg = e.Message;
                return false;
            }
            return true;
        }

        private bool readDa45(string line)
        {
            try
            {
                drResult = dtPoints.NewRow();

                // Commas are removed before slicing, so all offsets below count on the comma-free
                // text.
                line = line.Replace(",", "");
                try
                {
                    // A line too short for the number leaves PointNr null; only the coordinates
                    // decide success.
                    pNr = line.Substring(2, 7).Trim();
                    drResult["PointNr"] = pNr;
                }
                catch { }
                // Fields have three implied decimals: X is 11 characters at 9, and Y and Z are 10
                // characters at 20 and 30. For example, "1234567" becomes "1234.567".
                strX = line.Substring(9, 11).Trim();
                strX = setDecimalPoint(strX, 3);
                if (!double.TryParse(strX, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out X))
                {
                    return false;
                }
                drResult["X"] = X;
                strY = line.Substring(20, 10).Trim();
                strY = setDecimalPoint(strY, 3);
                if (!double.TryParse(strY, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Y))
                {
                    return false;
                }
                drResult["Y"] = Y;
                strZ = line.Substring(30, 10).Trim();
                strZ = setDecimalPoint(strZ, 3);
                if (!double.TryParse(strZ, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Z))
                {
                    return false;
                }
                drResult["Z"] = Z;
                // The first point is stored before the second half is tried, so a bad second half
                // returns false but leaves this point in dtPoints.
                dtPoints.Rows.Add(drResult);
                // A second point is read only from a line of exactly 80 characters whose X field
                // at 50 is not blank. Its number is at 42 and its Y and Z are at 60 and 70.
                if (line.Length == 80)
                {
                    if (line.Substring(50, 10).Trim() != "")
                    {
                        drResult = dtPoints.NewRow();
                        pNr = line.Substring(42, 7).Trim();
                        drResult["PointNr"] = pNr;
                        strX = line.Substring(50, 10).Trim();
                        strX = setDecimalPoint(strX, 3);
                        if (!double.TryParse(strX, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out X))
                        {
                            return false;
                        }
                        drResult["X"] = X;
                        strY = line.Substring(60, 10).Trim();
                        strY = setDecimalPoint(strY, 3);
                        if (!double.TryParse(strY, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Y))
                        {
                            return false;
                        }
                        drResult["Y"] = Y;
                        strZ = line.Substring(70, 10).Trim();
                        strZ = setDecimalPoint(strZ, 3);
                        if (!double.TryParse(strZ, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Z))
                        {
                            return false;
                        }
                        drResult["Z"] = Z;
                        dtPoints.Rows.Add(drResult);
                    }
                }

            }
            catch (Exception e)
            {
                errMessg = e.Message;
                return false;
            }

            return true;
        }
        private string LastKZ = "";
        /// <summary>
        /// Reads one triangle. SA is at 16, the code at 7, and the vertex numbers are 7 characters
        /// each at 23, 33 and 43, so 50 characters are needed.
        /// </summary>
        private bool readDa58(string line)
        {
            if (line.Length < 50)
            {
                errMessg = "Zeichenkette zu kurz";
                return false;
            }
            try {
                drResult = dtTriangles.NewRow();
                // SA is an int column, so a non-numeric index makes the assignment throw, and the
                // catch returns false.
                drResult["SA"] = line.Substring(16, 4).Trim();  //Index 
                drResult["KZ"] = line.Substring(7, 2).Trim();
                drResult["V1"] = line.Substring(23, 7).Trim();
                drResult["V2"] = line.Substring(33, 7).Trim();
                drResult["V3"] = line.Substring(43, 7).Trim();
                // Remembered for later 49 records that carry no code of their own.
                LastKZ = line.Substring(7, 2).Trim();
                dtTriangles.Rows.Add(drResult);
                // The row is already added, so rejecting a filled fourth field at 55 still leaves
                // the triangle in dtTriangles.
                if (line.Length == 60) {
                    if (line.Substring(55, 5).Trim() != "") {
                        errMessg = "DI58 kann nicht verarbeitet werden, da sie mehr als 3 Werte enthält";
                        return false;
                    }
                }  }
            catch (Exception e) 
            {
                errMessg = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Position changes only when characters 2 to 7 are not blank. importREBData does not clear
        /// it, so a file without such a record keeps the value from an earlier import.
        /// </summary>
        private bool readDa59(string line)
        {
            if (line.Length < 50)
            {
                errMessg = "Zeichenkette zu kurz";
                return false;
            }
            try
            {
                string NamePosition = line.Substring(2, 6).Trim();
                if (NamePosition.Length > 0)
                {
                    Position = NamePosition;
                }
            }
            catch (Exception e)
            {
                errMessg = e.Message;
                return false;
            }
            return true;
        }

        private bool readDa48(string line)
        {
            // Trimming makes offsets count from the first non-blank character, and trailing blanks
            // no longer count toward the length checks.
            line = line.Trim();
            try
            {
                // The point fields are 7 characters at 13, 23, 33 and onward in steps of 10, and
                // consecutive fields are chained into segments. For example, a 50-character line
                // gives segments 13-23, 23-33 and 33-43, and a line of up to 80 characters gives
                // at most six segments.
                addD48(line.Substring(7, 2).Trim(), line.Substring(13, 7).Trim(), line.Substring(23, 7).Trim());
                if (line.Length > 30)
                {
                    addD48(line.Substring(7, 2).Trim(), line.Substring(23, 7).Trim(), line.Substring(33, 7).Trim());
                }
                if (line.Length > 40)
                {
                    addD48(line.Substring(7, 2).Trim(), line.Substring(33, 7).Trim(), line.Substring(43, 7).Trim());
                }
                if (line.Length > 50)
                {
                    addD48(line.Substring(7, 2).Trim(), line.Substring(43, 7).Trim(), line.Substring(53, 7).Trim());
                }
                if (line.Length > 60)
                {
                    addD48(line.Substring(7, 2).Trim(), line.Substring(53, 7).Trim(), line.Substring(63, 7).Trim());
                }
                if (line.Length > 70)
                {
                    addD48(line.Substring(7, 2).Trim(), line.Substring(63, 7).Trim(), line.Substring(73, 7).Trim());
                }
            }
            catch (Exception e)
            {
                errMessg = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// PktNr is the string "1", which the int column converts to 1.
        /// </summary>
        private void addD48(string KZ, string p1, string p2)
        {
            drResult = dtLines.NewRow();
            drResult["KZ"] =  KZ;
            drResult["PktNr"] = "1";
            drResult["P1"] = p1; 
            drResult["P2"] = p2 ; 
            dtLines.Rows.Add(drResult);
        }

        /// <summary>
        /// Reads a chain of point numbers and adds a segment between each pair of neighbouring
        /// non-blank fields. It returns true in every case, so a 49 record never stops the import.
        /// </summary>
        private bool readDa49(string line)
        {
            try
            {
                string p1 = string.Empty;
                string p2 = string.Empty;
                // The first field is 8 characters at 12; every later field is 10 characters, at
                // 20, 30 and so on.
                int start = 12;
                int length = 8;
                bool breakwhile = true;
                while (breakwhile)
                {
                    try
                    {
                        // Substring throws once a field runs past the end of the line, and that
                        // ends the loop, so a trailing field shorter than 10 characters is
                        // dropped. For example, a 40-character line yields fields at 12, 20 and
                        // 30, giving two segments.
                        p1 = line.Substring(start, length).Trim();
                        start += length;
                        length = 10;
                        if (p2.Length > 0)
                        {
                            if (p1.Length > 0)
                            {
                                drResult = dtLines.NewRow();
                                try
                                {
                                    // A blank or non-numeric single character fails the int
                                    // conversion; the catch ignores it and leaves PktNr null.
                                    drResult["PktNr"] = line.Substring(3, 1).Trim();
                                }
                                catch { }
                                try
                                {
                                    drResult["KZ"] = line.Substring(7, 2).Trim();
                                }
                                catch
                                {
                                    drResult["KZ"] = LastKZ;
                                }

                                // An empty code, as well as a missing one, falls back to the code
                                // of the most recent 58 record, or to "" if none was read yet.
                                if (drResult["KZ"].ToString().Length < 1)
                                {
                                    drResult["KZ"] = LastKZ;
                                }

                                drResult["P1"] = p2;
                                drResult["P2"] = p1;
                                dtLines.Rows.Add(drResult);
                            }
                        }
                        // p2 takes the current field even when it is blank, so a blank field
                        // breaks the chain: fields "a", "", "b" produce no segment.
                        p2 = p1;

                    }
                    catch {
                        breakwhile = false;
                    }
                }
            }
            catch (Exception) { }
            return true;
        }

        private void iniDataTables()
        {
            dtPoints.Columns.Add("PointNr", typeof(string));
            dtPoints.Columns.Add("X", typeof(double));
            dtPoints.Columns.Add("Y", typeof(double));
            dtPoints.Columns.Add("Z", typeof(double));

            DataColumn dcPktNr = dtLines.Columns.Add("KZ", typeof(string));
            dtLines.Columns.Add("PktNr", typeof(int));
            DataColumn dcP1 = dtLines.Columns.Add("P1", typeof(string));
            DataColumn dcP2 = dtLines.Columns.Add("P2", typeof(string));

            DataColumn dcSA = dtTriangles.Columns.Add("SA", typeof(int));
            dtTriangles.Columns.Add("KZ", typeof(string));
            DataColumn dcV1 = dtTriangles.Columns.Add("V1", typeof(string));
            DataColumn dcV2 = dtTriangles.Columns.Add("V2", typeof(string));
            DataColumn dcV3 = dtTriangles.Columns.Add("V3", typeof(string));
        }
        /// <summary>
        /// Inserts a decimal point so that the last precision digits become the fraction. For
        /// example, "1234567" becomes "1234.567" and "-12345" becomes "-12.345". The padding width
        /// below is fixed at 3, matching the precision readDa45 passes.
        /// </summary>
        private string setDecimalPoint(string w, int precision)
        {
            w = w.Trim();
            if (w.Length > precision)
            {
                return w.Substring(0, w.Length - precision) + "." + w.Substring(w.Length - precision, precision);
            }
            if (w.Length == precision)
            {
                if (w.Substring(0, 1) == "-")
                {
                    // A three-character value with a sign keeps its two digits, so "-45" becomes
                    // "-0.045".
                    return  "-0."+w.Substring(1,2).PadLeft(3,'0');
                }
                return "0." + w;
            }
            if (w.Length < precision)
            {
                // An empty field makes Substring(0, 1) throw, which readDa45 catches and reports
                // as a failed record.
                if (w.Substring(0, 1) == "-")
                {
                    string tmp = w.Substring(1, 1);
                    return "-0." + tmp.PadLeft(3, '0');

                }
                // For example, "7" becomes "0.007" and "45" becomes "0.045"; a signed "-5" becomes
                // "-0.005" above.
                return "0." + w.PadLeft(3, '0');

            }
            return "";
        }

    }
}
