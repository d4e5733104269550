/*
 * Loads a point file into memory, works out its layout, and parses its rows into a preview table
 * of point number, east, north, height and description, which is then copied into a project point
 * group. openFile fills importRowList, and getDataType inspects the first of those lines. A caller
 * then runs getCSVPreview, getDAPreview or getASCPreview, each of which clears and refills
 * dtResult through the shared scratch row drResult. The sortModus setting picks the column order
 * for the delimited and whitespace formats, and IsNoSeparator with Precision switch to values
 * written with an implied decimal point. getStatistics counts the preview, and PerformPointImport
 * reads back whatever rows the last preview left in dtResult and hands them to the project.
 */
namespace ixderen.PointDataFunctions
{
    // Imports
    using torvaRel            ;
    using solvino             ;
    using garvotor_icons                 ;
    using fennoNor            ;
    using System                    ;
    using System.Collections.Generic;
    using System.Data               ;
    using System.Globalization      ;
    using System.IO                 ;
    using System.Windows.Forms      ;

    
    


    /// <summary>
    /// Holds the import state between calls: the raw lines, the preview table and the parsing
    /// options all live in instance fields, so one instance serves one file at a time.
    /// </summary>
    public class baseModulePointImportAssistent
    {
        /// <summary>
        /// Each member names a column order by letters; getCSVPreview maps it to column indexes and
        /// getASCPreview to field swaps. PCRHZ, for instance, puts the point number first, a code
        /// second and the three coordinates after it.
        /// </summary>
        public enum sortModus        { PRHZC, PHRZC, PCRHZ, RHZ, PZHRC }
        /// <summary>
        /// Raw text lines of the last opened file, in file order, minus those openFile drops; a
        /// line's index here also serves as the fallback point number in the previews.
        /// </summary>
        public List<String> importRowList = new List<string>();
        /// <summary>
        /// Preview table whose five columns are all typed String, so coordinates assigned as
        /// doubles are held as text.
        /// </summary>
        public DataTable    dtResult      = new DataTable();
  
        /// <summary>
        /// Scratch row shared by the preview methods and getCoordValues; each builds a new row here
        /// before adding it, so it is only meaningful during one parse.
        /// </summary>
        private DataRow     drResult;
        /// <summary>
        /// View over dtResult created in iniDatatables; getStatistics leaves a height filter on it.
        /// </summary>
        private DataView    dvResult;
        /// <summary>
        /// Counts east values without a decimal point while IsNoSeparator is false; reset at the
        /// start of getCSVPreview and getASCPreview, and also when getCSVPreview skips its first
        /// unreadable line.
        /// </summary>
        private Int32       noSeparatorCounter;
        /// <summary>
        /// When true, values are taken as digit strings with an implied decimal point, split by
        /// setDecimalPoint using precision.
        /// </summary>
        private bool        isNoSeparator;

        private String filePath = "";
        private String fileName = "";        
        /// <summary>
        /// Set by openFile to the file name without extension, and used by PerformPointImport as
        /// the name of a new group.
        /// </summary>
        public String PointGroupName = ""; 

        private baseModulePointImportAssistent.sortModus sortMode;
        /// <summary>
        /// Number of implied decimal digits for the delimited and whitespace formats; getDAPreview
        /// always passes 3 instead.
        /// </summary>
        private int precision = 3;
        /// <summary>
        /// Parsing format with a comma as decimal separator, used by PerformPointImport after it
        /// turns points into commas.
        /// </summary>
        private static readonly NumberFormatInfo commaDecimal = new NumberFormatInfo { NumberDecimalSeparator = "," };
//------------------------------------------------
    


 

    public baseModulePointImportAssistent()
    {
        // The columns must exist before any preview runs; calling iniDatatables a second time
        // would add the same column names again, which DataColumnCollection rejects with
        // DuplicateNameException.
        iniDatatables();
    }
    
 //------------------------------------------------
    
 public baseModulePointImportAssistent.sortModus  SortMode
        {
            get                  {return sortMode;        }
            set                  {sortMode = value;       }
        }
//------------------------------------------------

        public DataTable DtResult
        {
            get                 {return dtResult;        }
            set                 {dtResult = value;       }
        }
//------------------------------------------------

        public DataView DvResult
        {
            get                 {return dvResult;        }
            set                 {dvResult = value;       }
        }
//------------------------------------------------

        public Int32 Precision
        {
            // Write-only; it affects only parses that run afterwards with IsNoSeparator set.
            set                 {precision=value;       }
        }                          
//------------------------------------------------
        public Int32 NoSeparatorCounter
        {
            get                      {return noSeparatorCounter; }
        }                          
//------------------------------------------------
        public bool IsNoSeparator
        {
            get                 {return isNoSeparator;   }
            set                 {isNoSeparator = value;  }
        }                          
//------------------------------------------------

        public String FileName
        {
            get                 {return fileName;        }
            set                 {fileName = value;       }
        }

//------------------------------------------------

        public String FilePath
        {
            get                 {return filePath;        }
            set                 {filePath = value;       }
        }

//------------------------------------------------
        public void iniDatatables()
        {
            // These column names are the keys that every preview and PerformPointImport use;
            // renaming one here means changing all the string indexers.
            DataColumn dc1 = dtResult.Columns.Add("Punktnummer", typeof(String));
            DataColumn dc2 = dtResult.Columns.Add("Ost", typeof(String));
            DataColumn dc3 = dtResult.Columns.Add("Nord", typeof(String));
            DataColumn dc4 = dtResult.Columns.Add("Hoehe", typeof(String));
            dtResult.Columns.Add("Beschreibung", typeof(String));
      
            // The view wraps this table instance, so replacing the table through the DtResult
            // setter leaves the view on the old one.
            dvResult = new DataView(dtResult);
        }
//------------------------------------------------
        public Boolean openFile(String filename)
        {
            // A missing file is reported in a message box and leaves importRowList and
            // PointGroupName unchanged.
            if(!File.Exists(filename))
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Datei "+ filename + " nicht gefunden","Information");
                return false;            
            }
            
            // From here on the previous file's lines are discarded, even if reading later fails
            // with an IOException.
            importRowList.Clear();
            PointGroupName = Path.GetFileNameWithoutExtension(filename);

            try
            {
                using (StreamReader readStream = new StreamReader(filename))
                {
                    string line;
                    while ((line = readStream.ReadLine()) != null)
                    {
                        bool addLine = true;
                        try
                        {
                            // Lines of length 0 or 1 skip the test and are kept; a line of exactly
                            // two characters makes Substring(0, 3) throw, and the catch below
                            // drops it.
                            if (line.Length > 1)
                            {
                                // A line starting with "CRS" is left out of importRowList, so it
                                // never reaches getDataType or a preview.
                                if (line.Substring(0, 3).CompareTo("CRS") == 0)
                                {
                                    addLine = false;
                                }
                            }
                        }
                        catch
                        {
                            // Any exception from the prefix test drops that one line instead of
                            // ending the read.
                            addLine = false;
                        }
                        if (addLine)
                        {
                            importRowList.Add(line);
                        }
                    }
                    readStream.Close();
                }
            }
            catch (IOException e)
            {
                // Only IOException is caught; lines read before the error stay in importRowList.
                DialogResult result = garvotorMessageBox.ShowMessage("Dateifehler :" + System.Environment.NewLine + e.Message, "Fehler");
                return false;
            }

        return true;       
        }
//-------------------------------------------------------------------------- 
        public String getDataType()
        {
            // Only the first kept line decides the type. An empty list makes this indexer throw,
            // and a first line shorter than two characters makes the Substring calls below throw.
            String firstRow = importRowList[0].ToString(); // erste Zeile für Zeichenanalyse

            // The tests run in a fixed order: a line starting with "26" or "84" counts as
            // fixed-column only if it holds no ';' or ','; otherwise it falls through to the csv
            // test.
            if (firstRow.Substring(0, 2) == "26")  // Grundfunktion
            {
                if (firstRow.IndexOf(';') < 0)
                {
                    if (firstRow.IndexOf(',') < 0)
                    {
                        return "Grundfunktion_se";            
                    }            
                }
            }

            if (firstRow.Substring(0, 2) == "84") // Wasserleitung
            {
                if (firstRow.IndexOf(';') < 0)
                {
                    if (firstRow.IndexOf(',') < 0)
                    {
                        return "Wasserleitung_se";            
                    }            
                }

            }

            // IndexOf > 0 ignores a separator at index 0, so a line beginning with ';' skips this
            // test and ends up as ASC unless a later prefix matches.
            if (firstRow.IndexOf(';') > 0 || firstRow.IndexOf(',') > 0) // csv-Datei
            {
                return "csv";            
            }

            // Reaching here means the line has no ';' or ',' after index 0, so the inner checks
            // fail only for a separator at index 0.
            if (firstRow.Substring(0, 3) == "AKS")
            {
                if (firstRow.IndexOf(';') < 0)
                {
                    if (firstRow.IndexOf(',') < 0)
                    {
                        return "AKS";
                    }
                }
            }

            if (firstRow.Substring(0, 3) == "RHZ")
            {
                if (firstRow.IndexOf(';') < 0)
                {
                    if (firstRow.IndexOf(',') < 0)
                    {
                        return "RHZ";
                    }
                }
            }



            // Anything not matched above, such as whitespace-separated lines, is treated as ASC
            // and parsed by getASCPreview.
            return "ASC";
 
            
        }
//>-------------------------------------------------------------------------
        public Boolean getCSVPreview(char colSeparator, double dx, double dy, double dz, Boolean domessage )
        {
            // Splits each line at colSeparator, maps columns by sortMode, and adds dx, dy and dz
            // to east, north and height. It returns false when a line has fewer than three columns
            // or after a second unreadable coordinate, and domessage decides whether a message box
            // explains why. Rows added before such a return stay in dtResult.
            double xValue;
            double yValue;
            double zValue;
            String strX = "";
            String strY = "";            
            String strZ = "";            

            int position1 = 0;
            int position2 = 0;
            int position3 = 0;
            int position4 = 0;
            int position5 = 0;
            
            // position1, position2 and position3 are the column indexes of east, north and height,
            // position4 that of the point number (-1 means the file has none), and position5 that
            // of the description.
            if (sortMode == sortModus.PCRHZ)
            {
                position1 = 2;
                position2 = 3;
                position3 = 4;
                position4 = 0;
                position5 = 1;                 
            }
            else if (sortMode == sortModus.PHRZC)
            {
                // PHRZC puts north before east: "7;5500.10;3400.20;12.5;Mast" gives number 7, east
                // 3400.20, north 5500.10, height 12.5 and description Mast.
                position1 = 2;
                position2 = 1;
                position3 = 3;
                position4 = 0;
                position5 = 4;                 
            }
            else if (sortMode == sortModus.PRHZC)
            {
                position1 = 1;
                position2 = 2;
                position3 = 3;
                position4 = 0;
                position5 = 4;                 
            }
            else if (sortMode == sortModus.RHZ)
            {
                // RHZ files carry no point number, so numbers are generated from maxOldPointnumber
                // below.
                position1 = 0;
                position2 = 1;
                position3 = 2;
                position4 = -1;
                position5 = 4;                 
            }
            else if (sortMode == sortModus.PZHRC)
            {
                // PZHRC reads the height from column 1 and east from column 3.
                position1 = 3;
                position2 = 2;
                position3 = 1;
                position4 = 0;
                position5 = 4;                 
            }
 
            // The counter and the table both start fresh on every call, so a re-run with different
            // options replaces the previous preview.
            noSeparatorCounter = 0;
            dtResult.Clear();

            int countMessage = 0;
            // Highest point number already in the current project, fetched once and used only by
            // the RHZ numbering.
            int maxOldPointnumber = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber();

            for (int i = 0; i < importRowList.Count; i++)
            {
                string row = importRowList[i].ToString();
                if (row.Length > 1)
                {
                    // Tabs become spaces before the split, so choosing '\t' as colSeparator yields
                    // a single column and the method returns false.
                    row = row.Replace('\t', ' ');  // Tabs durch getrennte ersetzen 
                    String[] col = row.Split(colSeparator);
                    // A line with fewer than three columns aborts the whole preview; it is not
                    // just skipped.
                    if (col.Length < 3)
                    {
                        if (domessage == true)
                        {
                            MessageBox.Show(
                                "Die Daten sind nicht im gewählten Format. Bitte ein anderes Spaltentrennzeichen wählen.");
                        }         
                        return false;       
                    }
                    drResult = dtResult.NewRow();
                    if (position4 > -1)
                    {
                        drResult["Punktnummer"] = col[position4];
                    }
                    else
                    {
                        // The generated number uses the line's index in importRowList, so skipped
                        // lines still use up numbers. With 120 as the highest existing number,
                        // index 0 becomes 121 and index 5 becomes 126, even if a line between them
                        // was not added.
                        drResult["Punktnummer"] = maxOldPointnumber+i+1;
                    }

                    // Commas become points so that both decimal styles parse; with ',' as
                    // colSeparator the commas are already gone after the split.
                    strX = col[position1].Replace(",", ".");

                    // Without implied decimals, east values that lack a point are only counted
                    // into noSeparatorCounter, and parsing goes on unchanged.
                    if (isNoSeparator == false)
                    {
                        if (strX.IndexOf(".") < 0)
                        {
                            noSeparatorCounter++;
                        }
                    }
                    else
                    {
                        // With implied decimals and precision 3, "3400200" becomes "3400.200".
                        strX = setDecimalPoint(strX, precision, "Import-PCRHZ");
                    }


                    // Double.TryParse uses the invariant culture, so "." always parses as the
                    // decimal point.
                    if (Double.TryParse(strX, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out xValue))
                    {
                        xValue = xValue + dx;
                        drResult["Ost"] = xValue;
                    }
                    else
                    {
                        // countMessage is shared by east and north: the first unreadable value of
                        // either kind just skips its line, and a second one anywhere ends the
                        // preview with false.
                        if (countMessage > 0)
                        {
                            if (domessage)
                            {
                                DialogResult result = MessageBox.Show(
                                    "Systemfehler beim Einlesen der Koordinate(Ost). Die Datei wird nicht angezeigt.");
                            }
                            return false;
                        }
                        else
                        {
                            // The counter restarts from zero after the skipped line, dropping
                            // whatever earlier lines had counted.
                            countMessage++;
                            noSeparatorCounter = 0;
                            continue;

                        }

                    }
//---
                    strY = col[position2].Replace(",", ".");
                    // Only east values feed noSeparatorCounter; north and height just get the
                    // implied point when IsNoSeparator is set.
                    if (isNoSeparator)
                    {
                        strY = setDecimalPoint(strY, precision, "Import-PCHRZ");
                    }


                    if (Double.TryParse(strY, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out yValue))
                    {
                        yValue = yValue + dy;
                        drResult["Nord"] = yValue;
                    }
                    else
                    {
                        if (countMessage > 0)
                        {
                            if (domessage)
                            {
                                DialogResult result =
                                    MessageBox.Show(
                                        "Systemfehler beim Einlesen der Koordinate(Nord). Die Datei wird nicht angezeigt.");
                            }
                            return false;
                        }
                        else
                        {
                            countMessage++;
                            noSeparatorCounter = 0;
                            continue;

                        }


                    }
//---

                    if ((col.Length > 3 || (sortMode == sortModus.RHZ && (col.Length > 2 ))) && col.Length > position3)
                    { // Hoehe nicht irgendwo im Text lesen
                        
                        // The height is read when there are more than three columns (or three for
                        // RHZ) and its index exists; an unreadable height leaves Hoehe empty and
                        // does not abort.
                        strZ = col[position3].Replace(",", ".");
                        if (isNoSeparator)
                        {
                            strZ = setDecimalPoint(strZ, precision, "Import-PCHRZ");
                        }

                        if (Double.TryParse(strZ, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out zValue))
                        {
                            zValue = zValue + dz;
                            drResult["Hoehe"] = zValue;
                        }

                    }
//--
                    if (col.Length > 4)
                    {
                        // The description needs at least five columns in every mode, even PCRHZ,
                        // whose code sits in column 1.
                        drResult["Beschreibung"] = col[position5];
                    }
//--

                    dtResult.Rows.Add(drResult);

                }
            }
            // A true result does not mean every line was added, because one unreadable line is
            // tolerated.
            return true;
        }
//------------------------------------------------
        public String replaceLeadingZero(String fullstring)
        {
            // Strips leading '0' characters, so "0000123" gives "123"; an empty or all-zero string
            // runs past its end and Substring throws.
            Int32 i = 0;
            while (fullstring.Substring(i, 1) == "0")
            {
                i++;
            }
            return fullstring.Substring(i);           
        }

//------------------------------------------------
public void getDAPreview(String type, double dx, double dy, double dz)
{
    // Parses fixed-column rows: each field is cut out by a start offset and a length chosen by
    // type, trimmed, and given an implied three-digit decimal where setDecimalPoint applies.
    double  xValue;
    double  yValue;
    double  zValue;
    String  strX = "";
    String  strY = "";            
    String  strZ = "";        
    String  triangle = "";
    int     ptrX        = 0;
    int     ptrY        = 0;
    int     ptrZ        = 0;
    int     ptrTri      = 0;
    int     ptrX2       = 0;
    int     ptrY2       = 0;
    int     ptrZ2       = 0;
    int     ptrTri2     = 0;
    int     lenPnum     = 0;
    int     lenX        = 0;
    int     lenY        = 0;
    int     lenTri        = 0;
    String rowInRework = "";
 
    // ptrX, ptrY, ptrZ and ptrTri are the start offsets of point number, east, north and height;
    // lenPnum, lenX, lenY and lenTri are their lengths, in that order. The offsets ending in 2
    // locate a second point on the same row.
    if (type == "Grundfunktion_se") // GRUNDFUNKTION
    {
        ptrX    =  2;  // Startadresse Punktnummer
        ptrY    = 10;  // Startadresse Rechtswert
        ptrZ    = 20;  // Startadresse Hochwert
        ptrTri  = 30;  // Startadresse Dreieckswert
        ptrX2   = 42;
        ptrY2   = 50;
        ptrZ2   = 60;
        ptrTri2 = 70;
        
        lenPnum = 7;
        lenX    =10;
        lenY    =10;
        lenTri  =10;
    }
    else if(type == "Wasserleitung_se") // WASSERLEITUNG 
    {
        // Wasserleitung leaves the second-point offsets at 0; those offsets are read only for
        // Grundfunktion_se.
        ptrX    = 12;  // Startadresse Punktnummer
        ptrY    = 50;  // Rechtswert
        ptrZ    = 60;  // Hochwert
        ptrTri  = 70;  // Dreieckswert

        lenPnum =  9;
        lenX    = 10;
        lenY    = 10;
        lenTri  = 10;
    }

    else if(type == "AKS")
    {
        // With these values the height needs 52 characters, and the text from offset 54 on becomes
        // the description.
        ptrX    =  9;  // Startadresse Punktnummer
        ptrY    = 20;
        ptrZ    = 32;
        ptrTri  = 44;

        ptrX2   =  0;
        ptrY2   = 0;
        ptrZ2   = 0;
        ptrTri2 = 0;
        
        lenPnum = 10;
        lenX    = 11;
        lenY    = 11;
        lenTri  = 8;
    }
    else if(type == "RHZ")
    {
        // With these values a row must reach 53 characters for its height to be read.
        ptrX    =  6;  // Startadresse Punktnummer
        ptrY    = 20;  // Rechtswert
        ptrZ    = 32;  // Hochwert
        ptrTri  = 45;  // Dreieckswert

        ptrX2   = 0;
        ptrY2   = 0;
        ptrZ2   = 0;
        ptrTri2 = 0;
        
        lenPnum =14;
        lenX    =12;
        lenY    =12;
        lenTri  = 8;
    }
  
    dtResult.Clear();
    for (int i = 0; i < importRowList.Count; i++)
    {

        // The row is trimmed before cutting, so offsets count from the first non-blank character,
        // not from the start of the raw line.
        rowInRework = importRowList[i].ToString().Trim();
        if (rowInRework.Trim() != "")
        {
            
            // Number of lines and descriptions not readed
            if (rowInRework.Substring(0, 2) == "26" || rowInRework.Substring(0, 2) == "84" || rowInRework.Substring(0, 3) == "AKS" || rowInRework.Substring(0, 3) == "RHZ")
            {
                // The prefix test goes by each row's own start, not by type, and a row that does
                // not match is skipped. pointnumber = i + 1 is the fallback when the number field
                // is blank, so the fourth list line gets "4".
                int pointnumber = i + 1;
                drResult = dtResult.NewRow();
//--
                strX = rowInRework.Substring(ptrX, lenPnum).Trim();
                if (strX == "")
                {
                    strX = pointnumber.ToString();
                }
                // Only AKS numbers lose their leading zeros, so "0000000125" is stored as "125".
                if (type == "AKS")
                {
                    strX = replaceLeadingZero(strX);
                }

                drResult["Punktnummer"] = strX;
//--
                strY = rowInRework.Substring(ptrY, lenX).Trim();
                // This test looks at the characters at index 1 and 2. When they are not "26", the
                // field is read as digits with three implied decimals, so "3400200500" becomes
                // "3400200.500"; otherwise only commas become points.
                if (rowInRework.Substring(1, 2) != "26")
                {
                    strY = setDecimalPoint(strY, 3, "Import-DA1");
                }
                else
                {
                    strY = strY.Replace(",", ".");
                }
                // Double.Parse throws on an unreadable field and nothing in this method catches
                // it, so rows added before it stay in dtResult.
                xValue = Double.Parse(strY, CultureInfo.InvariantCulture)+dx;
                drResult["Ost"] = xValue;
//--
                strZ = rowInRework.Substring(ptrZ, lenY).Trim();
                if (rowInRework.Substring(1, 2) != "26")
                {
                    strZ = setDecimalPoint(strZ, 3, "Import-DA1");
                }
                else
                {
                    strZ = strZ.Replace(",", ".");
                }
                yValue = Double.Parse(strZ, CultureInfo.InvariantCulture)+dy;
                drResult["Nord"] = yValue;
//--
                if (rowInRework.Length > ptrTri + lenTri - 1)
                {
                    // The height is read only when the row reaches the end of its field, that is,
                    // when Length is at least ptrTri + lenTri.
                    triangle = rowInRework.Substring(ptrTri, lenTri).Trim();
                    if (rowInRework.Substring(1, 2) != "26")
                    {
                        triangle = setDecimalPoint(triangle, 3, "Import-DA1");
                    }
                    else
                    {
                        triangle = triangle.Replace(",", ".");

                    }
                }
                else
                {
                    triangle = "";
                }

                if (Double.TryParse(triangle, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out zValue))
                {
                    zValue = zValue + dz;
                    drResult["Hoehe"] = zValue;
                }
                else
                {
                    // DBNull keeps the point out of point3DCount in getStatistics, and
                    // PerformPointImport turns it into height 0.
                    drResult["Hoehe"] = DBNull.Value;
                }
//--                    
                if (type == "AKS")
                {
                    // AKS descriptions start at offset 54, after the 52 characters the height
                    // field needs.
                    if (rowInRework.Length > 54)
                    {
                        drResult["Beschreibung"] = rowInRework.Substring(54).Trim();
                    }
                }
//--
                dtResult.Rows.Add(drResult);
//--
                if (type == "Grundfunktion_se")   // Double Points in GrundFkt
                {
                    // For Grundfunktion a row that reaches the end of the second height field
                    // carries a second point; it uses the same row-index fallback number.
                    if (rowInRework.Length > ptrTri2 + lenTri - 1)
                    {
                        pointnumber = i + 1;
                        drResult = dtResult.NewRow();
//--
                        strX = rowInRework.Substring(ptrX2, lenPnum).Trim();
                        if (strX == "")
                        {
                            strX = pointnumber.ToString();
                        }
                        drResult["Punktnummer"] = strX;
//--
                        strY = rowInRework.Substring(ptrY2, lenX).Trim();
                        // The second point always gets implied decimals, without the index 1 and 2
                        // test used for the first point. Its height must parse, or Double.Parse
                        // throws.
                        strY = setDecimalPoint(strY, 3, "Import-DA2");
                        xValue = (Double.Parse(strY, CultureInfo.InvariantCulture)) + dx;
                        drResult["Ost"] = xValue;
//--
                        strZ = rowInRework.Substring(ptrZ2, lenY).Trim();
                        strZ = setDecimalPoint(strZ, 3, "Import-DA2");
                        yValue = Double.Parse(strZ, CultureInfo.InvariantCulture) + dy;
                        drResult["Nord"] = yValue;
//--
                        triangle = rowInRework.Substring(ptrTri2, lenTri).Trim();
                        triangle = setDecimalPoint(triangle, 3, "Import-DA2");
                        zValue = Double.Parse(triangle, CultureInfo.InvariantCulture) + dz;
                        drResult["Hoehe"] = zValue;
                        dtResult.Rows.Add(drResult);
                    }
                }

            }
        }
    }
}
        
//>-------------------------------------------------------------------------
        public void getASCPreview(double dx,double dy,double dz)
        {
            String Pnr ="";
            String strX ="";
            String strY ="";            
            String strZ ="";            
            String Code ="";            

            // Splits each line at blanks with splitLineByBlank and reorders the fields by sortMode
            // before getCoordValues builds the row; lines the split rejects are skipped without a
            // message.
            Int32 nr = 0;
            String aLine;
            noSeparatorCounter = 0;
            dtResult.Clear();

            for (int i = 0; i < importRowList.Count; i++)
            {
                aLine = importRowList[i].ToString();
                // PRHZC and RHZ use the split order unchanged: number, east, north, height, code.
                if (sortMode != sortModus.PCRHZ)
                {
                    if (splitLineByBlank(aLine, out Pnr, out strX, out strY, out strZ, out Code))
                    {
                        // PHRZC lists north before east, so the two are swapped.
                        if (sortMode == sortModus.PHRZC)
                        {
                            String hlp = strX;
                            strX = strY;
                            strY = hlp;
                        }
                        // PZHRC has the height first, so the height and east fields are swapped.
                        else if (sortMode == sortModus.PZHRC)
                        {
                            String hlp = strX;
                            strX = strZ;
                            strZ = hlp;
                        }
                        // nr is the fallback point number, the line's one-based index in
                        // importRowList.
                        nr = i + 1;
                        getCoordValues(Pnr, strX, strY, strZ, Code, nr, dx, dy, dz);
                    }
                }
                else
                {
                    // For PCRHZ the second field is the code. A four-field line then fills the
                    // height with the empty code output, which getCoordValues cannot parse, so
                    // such lines are dropped.
                    if (splitLineByBlank(aLine, out Pnr, out Code, out strX, out strY, out strZ))
                    {
                        nr = i + 1;
                        getCoordValues(Pnr, strX, strY, strZ, Code, nr, dx, dy, dz);
                    }
                }
            } 
        }

//-------------------------------------------------------------------------
private void getCoordValues(String pNr, String strX, String strY, String strZ, String Code, Int32 zaehler, double dx, double dy, double dz)
{
    // Adds a row only when east, north and height all parse; a failure returns before Rows.Add, so
    // the half-filled row is discarded.
    double xValue;
    double yValue;
    double zValue;
    drResult = dtResult.NewRow();
    // An empty number takes the line counter, so the seventh line gets "7".
    if (pNr == "")
    {
        pNr = zaehler.ToString();
    }
    drResult["Punktnummer"] = pNr;
    strX = strX.Replace(",", ".");
    if (isNoSeparator == false)
    {
        if (strX.IndexOf(".") < 0)
        {
            noSeparatorCounter++;
        }
    }
    else
    {
        strX = setDecimalPoint(strX, precision, "Ascii-Rec");
    }


    // This overload parses with the current culture, unlike the invariant parses in getCSVPreview.
    if (Double.TryParse(strX, out xValue))
    {
        xValue = xValue + dx;
        drResult["Ost"] = xValue;
    }
    else
    {
        return;
    }
    //--
    strY = strY.Replace(",", ".");
    if (isNoSeparator)
    {
        strY = setDecimalPoint(strY, precision, "Ascii-Rec");
    }

    if (Double.TryParse(strY, out yValue))
    {
        yValue = yValue + dy;
        drResult["Nord"] = yValue;
    }
    else
    {
        return;
    }
    //--          
    strZ = strZ.Replace(",", ".");
    if (isNoSeparator)
    {
        strZ = setDecimalPoint(strZ, precision, "Ascii-Rec");
    }

    if (Double.TryParse(strZ, out zValue))
    {
        zValue = zValue + dz;
        drResult["Hoehe"] = zValue;
    }
    else
    {
        return;
    }
    // The code becomes the description, together with any blank that splitLineByBlank left in
    // front of it.
    drResult["Beschreibung"] = Code;
    dtResult.Rows.Add(drResult);
}
//-----
        private String setDecimalPoint(String w, int precision, string callingMethod)
        {
            // Inserts a point before the last precision characters of the trimmed value, so
            // "123456" with precision 3 gives "123.456"; a value no longer than precision, such as
            // "456", comes back unchanged without a point.
            w = w.Trim();
            if (w.Length > precision)
            {
                String a = w.Substring(0, w.Length - precision);
                String b = w.Substring(w.Length - precision, precision);
                return a + "." + b;
            }
            return w;
        }
//-----
        public void getStatistics(out int pointCount,out int point3DCount)
        {
            // pointCount covers all preview rows, and point3DCount only those with a height.
            pointCount = dtResult.Rows.Count;
            String statistik1 = "Anzahl Punkte: " + pointCount.ToString()+ " / ";
            // The filter stays on dvResult after this call, so later readers of DvResult see only
            // rows with a height until it is reset.
            dvResult.RowFilter = "Hoehe IS NOT NULL";
            point3DCount =dvResult.Count;            

        }

//----------------------------------------------------------------

        private Boolean splitLineByBlank(String line, out String Pnr, out String strX, out String strY,out  String strZ, out String Code)
        {
            // Peels tokens off the right end at the last blank: the last three go into buffer[0]
            // to buffer[2], one more goes into buffer[3] if a blank remains, and whatever is left
            // becomes buffer[4]. Five or more tokens map to number, X, Y, Z and code, with extra
            // leading tokens merged into the number, so "A 1 10 20 5 C" gives number "A 1". Four
            // tokens map to number, X, Y and Z with an empty code.
            Boolean isok = true;
            Pnr  = "";
            strX = "";
            strY = "";
            strZ = "";
            Code = "";
            try
            {
                Pnr = "";
                strX ="0";     
                strY ="0";            
                strZ ="";     
                Code = "";     
                line = line.Trim();
                // Each token cut this way keeps the blank in front of it, such as " 12.5"; only
                // buffer[4] and buffer[3] in the four-token case are trimmed.
                int blankPos = line.LastIndexOf(' ');

                int len= line.Length ;
                String[] buffer = new String[5];
                // With fewer than four tokens, or on a blank line, one of these LastIndexOf calls
                // returns -1, Substring throws, and the catch turns that into false.
                buffer[0] = line.Substring(blankPos, len - blankPos);
                line = line.Substring(0, blankPos);
                line = line.Trim();
                
                blankPos = line.LastIndexOf(' ');
                len = line.Length;
                buffer[1] = line.Substring(blankPos, len - blankPos);
                line = line.Substring(0, blankPos);
                line = line.Trim();

                blankPos = line.LastIndexOf(' ');
                len = line.Length;
                buffer[2] = line.Substring(blankPos, len - blankPos);
                line = line.Substring(0, blankPos);
                line = line.Trim();

                blankPos = line.LastIndexOf(' ');
                // The line was trimmed, so a blank can never sit at index 0, and > 0 only excludes
                // the not-found result -1.
                if (blankPos > 0)
                {
                    len = line.Length;
                    buffer[3] = line.Substring(blankPos, len - blankPos);
                    line = line.Substring(0, blankPos);
                    buffer[4] = line.Trim();  
                }   else
                {
                    buffer[3] = line.Trim();
                }

                // buffer[4] is null when only four tokens were found.
                if (buffer[4] != "" && buffer[4] != null)
                {
                    Pnr  = buffer[4];
                    strX = buffer[3];
                    strY = buffer[2];
                    strZ = buffer[1];
                    Code = buffer[0];
                }
                else
                {
                    Pnr = buffer[3] ;
                    strX = buffer[2]; 
                    strY = buffer[1];            
                    strZ = buffer[0];     
                    Code = "";    
                }
            } catch
            {          
                // A rejected line is skipped by the caller; the out values keep whatever was
                // assigned before the exception.
                isok = false;
            }
            return isok;       
        }
        private void CheckAndChangeGroupName(CommonDataNamedPointGroupInternal importGroup)
        {
            // Gives importGroup a name that no existing group name starts with. When a group's
            // name starts with the current name, the new name is built from that group's name: a
            // numeric last '_' part is incremented, otherwise "_2" is appended, and the method
            // then calls itself until no group matches. With groups "Plan" and "Plan_2", the name
            // "Plan" becomes "Plan_2" and then "Plan_3".
            bool ok = false;
            
            foreach(CommonDataPointGroupBase groupHlp in caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
            {
                // Every group in the list is cast to the named type, so a group of any other type
                // throws InvalidCastException here.
                CommonDataNamedPointGroupInternal group = (CommonDataNamedPointGroupInternal) groupHlp;
                // StartsWith makes this a prefix test, so "Plan" also matches a group named
                // "Planung" and is renamed "Planung_2".
                if (group.GroupName.StartsWith(importGroup.GroupName))
                {
                    ok = true;
                    String newName = "";
                    String[] trenner = group.GroupName.Split('_');
                    Boolean isFirstWord2 = false;
                    for (Int32 i = 0; i < trenner.Length; i++)
                    {
                        String word = trenner[i];
                        if (i == trenner.Length - 1)
                        {
                            int numberFromWord;
                            // Only the last part is examined, so "Mess_1_4" becomes "Mess_1_5".
                            if (Int32.TryParse(word, out numberFromWord))
                            {
                                word = (numberFromWord + 1).ToString();
                                isFirstWord2 = true;
                            }
                        }
                        newName += word;
                        if (i != trenner.Length - 1)
                        {
                            newName += "_";
                        }   
                    }
                    if (!isFirstWord2)
                    {
                        newName = newName + "_2";
                    }
                    importGroup.GroupName = newName;
                    break;
                }
            }

            if (ok)
            {
                // The recursive call repeats the check with the new name, and each pass takes the
                // first matching group in list order.
                CheckAndChangeGroupName(importGroup);
            }
        }
        /// <summary>
        /// The points always go first into the new pointGroup object. group1 is set only when the
        /// user answers Yes, and then passed as the existing target.
        /// </summary>
        public void PerformPointImport(Boolean checkExistingNumbers)
        {
            // newGroupSelected stays true when there is no current group or when the user answers
            // No.
            Boolean newGroupSelected = true;
            CommonDataNamedPointGroupInternal group1 = null;
            CommonDataNamedPointGroupInternal pointGroup = new CommonDataNamedPointGroupInternal();
            if (caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup != null)
            {
                // The question appears only when a current group exists.
                DialogResult res = MessageBox.Show(
                    "Sollen die Punkte in die aktuelle Gruppe importiert werden?",
                    "Punkte importieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    group1 = (CommonDataNamedPointGroupInternal)caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
                    newGroupSelected = false;
                }
            }
            if (newGroupSelected)
            {
                pointGroup = new CommonDataNamedPointGroupInternal();
                pointGroup.GroupName = this.PointGroupName;
                // Only a new group gets the file-based name and the prefix check; when importing
                // into the current group, pointGroup's name is never set.
                CheckAndChangeGroupName(pointGroup);
            }

            String pnstr = "";
            String pnnr = "";
            double x = 0;
            double y = 0;
            double z = 0;
            String descr = "";
            foreach (DataRow dr in dtResult.Rows)
            {
                // Ost and Nord are read with double.Parse, which throws if a row lacks them; every
                // preview adds a row only after setting both.
                pnnr = dr["Punktnummer"].ToString();
                // Points are swapped for commas before parsing, so this parse uses a format
                // with a decimal comma.
                x = double.Parse(dr["Ost"].ToString().Replace('.', ','), NumberStyles.Float, commaDecimal);
                // Replacing '.' with ',' before parsing with commaDecimal lets the stored text
                // parse whichever of the two marks it uses as the decimal point.
                y = double.Parse(dr["Nord"].ToString().Replace('.', ','), NumberStyles.Float, commaDecimal);
                pnstr = dr["Hoehe"].ToString();
                z = 0;
                // An empty height leaves z at 0, and TryParse also sets 0 when the text does not
                // parse, so rows without a height still get a z value.
                if (pnstr != "")
                {
                    pnstr = pnstr.Replace('.', ',');
                    Boolean isdouble = Double.TryParse(pnstr, NumberStyles.Float, commaDecimal, out z);
                }
                // A missing description is DBNull, whose ToString gives an empty string.
                descr = dr["Beschreibung"].ToString();
                CommonDataNamedPoint newPoint = pointGroup.AddNewPointWithPointnumberCheck(pnnr, x, y, z, descr);
            }
            // CheckAndImportPointgroup receives the filled pointGroup together with group1, which
            // is null when a new group was chosen; the steps below run only when it returns true.
            if (CommonDataPointCheckDialog.CheckAndImportPointgroup(pointGroup, group1, checkExistingNumbers,
                    newGroupSelected))
            {
                // Only a new group is added to the project's group list here.
                if (newGroupSelected)
                {
                    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource
                        .InternalData.AddPointGroup(pointGroup);
                }
                // The new pointGroup becomes current; otherwise the existing group1 stays current.
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource
                    .InternalData.CurrentPointGroup = newGroupSelected ? pointGroup : group1;
                PointImportTool._Instance.RefreshNodeData();
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject
                    .CallRefreshCompleteNodes();
                caltaBex.projectManagermentUI._Instance.CallReloadPointgroup();
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject
                    .ForceRefreshCompleteGraficWithCalculation();
                // CallForPointImport gets pointGroup even when the current group was chosen as the
                // target.
                if (caltaBex.projectManagermentInterface._Instance.CurrentModule != null)
                {
                    caltaBex.projectManagermentInterface._Instance.CurrentModule
                        .CallForPointImport(pointGroup);
                }

                caltaBex.projectManagermentUI._Instance.IF_StartCoordCheck();

            }
        }
    
        }

}
