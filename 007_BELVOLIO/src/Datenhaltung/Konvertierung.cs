using System;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using System.Collections;
/// Usings for XML Data
using System.Data;
using BELVOLIO.Visualisierung;
using BELVOLIO.Fachkonzept;
using BELVOLIO.Datenhaltung;
using System.Xml.XPath;


namespace BELVOLIO.Datenhaltung
{
    /// <summary>
    /// Klasse um eine Konvertierungsprozess für easyQP zu definieren
    /// </summary>
    internal partial class Konvertierung
    {
        private string handleVerticalPoints = "";
        private string handleErrorPoints = "";
        private string handleOrderPoints = "";

        private ArrayList discardStationHorizon = new ArrayList();

        /// <summary>
        /// ProgressBar-Dialog
        /// </summary>
        public ProgressDialog tmpProgressBar = null;

        /// <summary>
        /// Handle AktConfigurationsverzeichnis
        /// </summary>
        private string confDir = Visualisierung.easyQP.Get().ConfigDir;

        /// <summary>
        /// Handle des CheckBoxStates eingelesen aus XML-File
        /// </summary>
        private bool handleOrderPointsCheckState;

        /// <summary>
        /// Enthält die gelesenen REB-Daten im ZeilenFormat
        /// </summary>
        private string handleDataStr = "";

        /// <summary>
        /// Eine ArrayList um die 67-Objekte zu summieren
        /// </summary>
        private ArrayList posList = new ArrayList();

        /// <summary>
        /// Eine ArrayList um die 68-Objekte zu summieren
        /// </summary>
        private ArrayList pointList = new ArrayList();

        /// <summary>
        /// Eine ArrayList um die Vertikalpunkte zu summieren
        /// </summary>
        private ArrayList verticalValues = new ArrayList();

        /// <summary>
        /// Eine ArrayList um die falsch gereihten Liniengruppen zu summieren
        /// </summary>
        private ArrayList wrongOrderValues = new ArrayList();

        /// <summary>
        /// Eine ArrayList um die falsch gereihten
        /// Liniengruppen mit falschem Datentyp zu summieren
        /// </summary>
        private ArrayList wrongTypeValues = new ArrayList();

        /// <summary>
        /// Eine ArrayList um alle 00-Objekte zu summieren
        /// </summary>
        private ArrayList List00 = new ArrayList();

        /// <summary>
        /// Eine ArrayList um alle 67-Objekte zu summieren
        /// </summary>
        private ArrayList List67 = new ArrayList();

        /// <summary>
        /// Eine ArrayList um alle 50-Objekte zu summieren
        /// </summary>
        private ArrayList List50 = new ArrayList();

        /// <summary>
        /// Eine ArrayList um alle 68-Objekte zu summieren
        /// </summary>
        private ArrayList List68 = new ArrayList();

        /// <summary>
        /// Eine ArrayList um alle 66-Objekte zu summieren
        /// </summary>
        private ArrayList List66 = new ArrayList();

        /// <summary>
        /// Eine ArrayList um alle 99-Objekte zu summieren
        /// </summary>
        private ArrayList List99 = new ArrayList();

        /// <summary>
        /// Eine ArrayList um alle Default-Datensätze zu summieren
        /// </summary>
        private ArrayList ListDefault = new ArrayList();

        /// <summary>
        /// HandleTabelle für die Konfiguration
        /// Configuration
        /// </summary>
        private DataSet dsCfg = new DataSet();

        /// <summary>
        /// Handle für das aktuelle Projektverzeichnis
        /// </summary>
        private string projDir;

        /// <summary>
        /// Der Handle MainForm
        /// </summary>
        private Visualisierung.easyQP mainForm;

        /// <summary>
        /// Handle für die Tabellenverwaltung
        /// </summary>
        private Tabellenverwaltung tabV;

        /// <summary>
        /// Handle für die XML-Verwaltung
        /// </summary>
        private XMLVerwaltung xmlV;

        /// <summary>
        /// DA66Zeilenzähler
        /// </summary>
        private int DA66LineCounter;

        /// <summary>
        /// Hilfsvariable
        /// Handle für Pflegen der Horizonte des 67er Satzes
        /// true wenn der 67er Satz neu angelegt wurde,
        /// false wenn bereits im Projekt vorhanden
        /// </summary>
        private bool isNewHorizon;

        /// <summary>
        /// Hilfsvariable
        /// Handle für das Pflegen der Stationierung des 00er Satzes
        /// true bei neuem Satz,
        /// false wenn bereits im Projekt vorhanden
        /// </summary>
        private bool isNewStation;

        /// <summary>
        /// Hilfsvariable für das Handling des 00er Satzes vor dem 02er
        /// </summary>
        private bool isFirstLine;

        /// <summary>
        /// Ist der 67er Satz bereits gespeichert worden?
        /// </summary>
        private bool has67Stored;

        /// <summary>
        /// Wurde der 67er Satz beendet?
        /// </summary>
        private bool has67Terminated;

        /// <summary>
        /// Ist der 68er Satz bereits gespeichert worden?
        /// </summary>
        private bool has68Stored;

        /// <summary>
        /// Wurde der 68er Satz bereits beendet?
        /// </summary>
        private bool has68Terminated;

        /// <summary>
        /// Wurde der 50er Satz bereits gespeichert?
        /// </summary>
        private bool has50Stored;

        /// <summary>
        /// Wurde der 50er Satz bereits beendet?
        /// </summary>
        private bool has50Terminated;

        /// <summary>
        /// Wurde der 66er Satz bereits gespeichert?
        /// </summary>
        private bool has66Stored;

        /// <summary>
        /// Wurde der 66er Satz bereits beendet?
        /// </summary>
        private bool has66Terminated;

        /// <summary>
        /// Sind im Projekt ungültige Datenzeilen vorhanden?
        /// Handle für eine eventuelle Fehlermeldung dafür
        /// </summary>
        private bool hasInvaliDataLines;

        /// <summary>
        /// SpezialFall : Ein 99er Element wird benutzt um Horizonte zu setzen
        /// </summary>
        private bool has99Node;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainForm">dasAnwendungsForm</param>
        public Konvertierung(Visualisierung.easyQP mainForm)
        {
            this.mainForm = mainForm;

            xmlV = this.mainForm.XMLV;
            tabV = this.mainForm.TabV;

            projDir = this.mainForm.ActProjectDirName;
            // The configuration is loaded from XMLKonf.xml in the configuration directory. If it
            // cannot be loaded, the whole application exits with code 0 instead of throwing.
            dsCfg = tabV.fillDataSet(confDir + "\\XMLKonf.xml", true, this.mainForm.HasInvalidProject, this.mainForm.IsProjectLoaded, false);
            if (dsCfg == null)
            {
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Methode zum lesen des Projektnamen aus einer REB-Datei
        /// </summary>
        /// <param name="fileName">DerDateiName ohne Endung</param>
        /// <returns>ein String mit dem Projektnamen</returns>
        public string retrieveProjektNameFromREB(string fileName)
        {
            string projKz = "";
            StreamReader sr;
            try
            {
                // Any failure to open the file is only written to the console, and an empty
                // project name is returned.
                sr = new StreamReader(fileName, System.Text.Encoding.UTF8);
            }
            catch (Exception e)
            {
                Console.WriteLine("Datei : " + fileName + " kann nicht geopnet werden: " + e.Message);
                return "";
            }

            string fillDataString = "";
            string line = "";

            try
            {
                while ((line = sr.ReadLine()) != null)
                {
                    // Padding to 80 characters lets the fixed-column Substring calls below work on
                    // short lines. Because of the padding the string is never empty, so the
                    // following check always passes.
                    fillDataString = line.PadRight(80, ' ');
                    if (fillDataString != "")
                    {
                        // The first record of type 00 ends the scan. Its text from column 20 on,
                        // trimmed, is taken as the project name. A read failure also yields an
                        // empty name.
                        if (fillDataString.Substring(0, 2) == "00")
                        {
                            projKz = fillDataString.Substring(20).Trim();
                            break;
                        }
                    }
                }
            }
            catch
            {
                projKz = "";
            }
            // The reader is closed on both the normal and the exception path of the loop, since
            // the catch does not return.
            sr.Close();
            sr.Dispose();

            return projKz;
        }

        /// <summary>
        /// Methode um die im REB verwendeten Datentypen zu summieren
        /// diese können dann für das Handling der Codeliste herangezogen werden
        /// </summary>
        /// <param name="fileName">DateiName des REB</param>
        /// <returns>eine ArrayList der vorhandenen Datentypen</returns>
        public ArrayList retrieveDATypesFromREB(string fileName)
        {
            StreamReader sr;
            ArrayList datatypes = new ArrayList();
            try
            {
                sr = new StreamReader(fileName, System.Text.Encoding.UTF8);
            }
            catch (Exception e)
            {
                Console.WriteLine("Datei : " + fileName + " kann nicht geopnet werden: " + e.Message);
                datatypes.Clear();
                return datatypes;
            }

            string fillDataString = "";
            string line = "";

            try
            {
                while ((line = sr.ReadLine()) != null)
                {
                    fillDataString = line.PadRight(80, ' ');
                    if (fillDataString != "")
                    {
                        // Only the data types 50, 62, 63, 64 and 24 are collected, each listed
                        // once in order of first appearance. Type 24 is stored as 63, so a file
                        // holding both yields only "63".
                        string dat = fillDataString.Substring(0, 2);
                        if (dat == "50" || dat == "62" || dat == "63" || dat == "64" || dat == "24")
                        {
                            if (dat == "24")
                            {
                                dat = "63";
                            }
                            // The flag is true while the type is still unseen. It becomes false as
                            // soon as a duplicate is found, and only unseen types are added.
                            bool found = true;
                            for (int i = 0; i < datatypes.Count; i++)
                            {
                                if (datatypes[i].ToString() == dat)
                                {
                                    found = false;
                                    break;
                                }
                            }
                            if (found)
                            {
                                datatypes.Add(dat);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Fehlermeldung bei HandleDatatypen aregekommen! :" + e.StackTrace + " " + e.Message);
                // On a read error an empty list is returned, so callers cannot tell a failed read
                // from a file without the listed types.
                DialogResult dr = MessageBox.Show("Folgender Fehler ist beim Einlesen der Datentypen der Daten aufgetreten!", "Hinweis!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sr.Close();
                datatypes.Clear();
                return datatypes;
            }
            sr.Close();
            sr.Dispose();
            return datatypes;
        }

        /// <summary>
        /// Methode um alle verwendeten Horizonte zu Speichern
        /// Bei dieser Methode dürfen keine Bildschirmoperationen durchgeführt werden
        /// </summary>
        /// <param name="fileName">file name</param>
        /// <returns>sie gefundenenHorizonte als DataTable verfügbar</returns>
        public DataTable getDistinctHorizonsFromREB(string fileName)
        {
            DataTable filtSortTable = new DataTable();
            DataTable distHorTable = new DataTable();

            DataColumn distHorCol = distHorTable.Columns.Add("HorKz", typeof(string));

            StreamReader sr = null;
            string handleDataStr = null;
            string line = "";
            string actHorizon = "";

            DataRow dr;

            try
            {
                // Unlike the other readers, this method appends ".reb" to the given name, so
                // callers pass the name without extension.
                sr = new StreamReader(fileName + ".reb", System.Text.Encoding.UTF8);
            }
            catch (Exception e)
            {
                Console.WriteLine("Datei : " + fileName + " kann nicht geopnet werden: " + e.Message);
            }

            try
            {
                // If the file could not be opened, sr is null and the NullReferenceException is
                // swallowed by the empty catch. The method then goes on with an empty horizon
                // table.
                while ((line = sr.ReadLine()) != null)
                {
                    handleDataStr = line.PadRight(80, ' ');
                    if (handleDataStr.Substring(0, 2) == "67")
                    {
                        switch (handleDataStr.Substring(0, 2))
                        {
                            case "67":
                                // The horizon code is the two characters at columns 7 and 8 of
                                // each 67 record. Repeats are added here and only removed by
                                // SelectDistinct afterwards.
                                actHorizon = handleDataStr.Substring(7, 2);
                                dr = distHorTable.NewRow();
                                dr["HorKz"] = actHorizon;
                                distHorTable.Rows.Add(dr);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            if (sr != null)
            {
                sr.Close();
            }
            AchsManager.DistinctHelper distinctHelper = new AchsManager.DistinctHelper();
            // Rows are reduced to one per HorKz before the description and flag columns are added,
            // so those columns start out empty on distinct rows.
            filtSortTable = distinctHelper.SelectDistinct("distVerticalHorizonTable", distHorTable, "HorKz");

            DataColumn horDescrCol = filtSortTable.Columns.Add("HorDescr", typeof(string));
            DataColumn isActualHorCol = filtSortTable.Columns.Add("isActualHorKz", typeof(bool));

            // The result is sorted by SortNr through mainForm.
            DataTable dtActHor = this.mainForm.createFilteredSortedDataTable("", "", "SortNr", "", filtSortTable);

            // Every horizon found in the file is marked as current.
            foreach (DataRow x in dtActHor.Rows)
            {
                x["isActualHorKz"] = true;
            }

            return dtActHor;
        }

        /// <summary>
        /// Methode um Hauptachse einzulesen
        /// </summary>
        /// <param name="fileName">FileName</param>
        /// <returns></returns>
        public ArrayList getDistinctAxisFromREB(string fileName)
        {
            ArrayList axisList = new ArrayList();
            StreamReader sr = null;

            string handleDataStr = null;
            string line = "";

            try
            {
                sr = new StreamReader(fileName, System.Text.Encoding.UTF8);
            }
            catch (Exception e)
            {
                Console.WriteLine("Datei : " + fileName + " kann nicht geopnet werden: " + e.Message);
            }

            try
            {
                // As above, a file that fails to open leaves sr null and ends the scan silently
                // with an empty list.
                while ((line = sr.ReadLine()) != null)
                {
                    handleDataStr = line.PadRight(80, ' ');
                    if (handleDataStr.Substring(0, 2) == "00")
                    {
                        switch (handleDataStr.Substring(0, 2))
                        {
                            case "00":
                                // Each 00 record adds its text from column 20 on, trimmed, with no
                                // duplicate check. The same axis can therefore appear more than
                                // once.
                                axisList.Add(handleDataStr.Substring(20).Trim());
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            if (sr != null)
            {
                sr.Close();
            }
            return axisList;
        }
        /// <summary>
        /// Helper Methode um einen Double-Wert aus einem String zu parsen
        /// </summary>
        /// <param name="inVal">der InputString</param>
        /// <param name="start">der Startwert</param>
        /// <param name="lenVal">die Länge des zu parsenden Strings</param>
        /// <param name="decLen">die Dezimallänge des zu parsenden Strings</param>
        /// <returns>den Wert als String mit K- Trennzeichen</returns>
        private string getValFromString(string inVal, int start, int lenVal, int decLen)
        {
            // Empty or all-blank fields return "0.00" with a period, while every other path
            // returns a comma-separated value, so callers see both forms.
            string retString = "0.00";
            int kommaPos = 0;
            // Substring throws ArgumentOutOfRangeException if start + lenVal runs past inVal.
            // Callers pass lines padded to 80 characters, so fields must lie within that width.
            string val = inVal.Substring(start, lenVal);

            string sVal = "";
            string dVal = "";

            if (val.Trim() == "")
            {
                return retString;
            }

            // When the field already holds a comma it is split at the last comma and the
            // implied-decimal rule below is not applied. Example: " 12,5" gives sVal " 12" and
            // dVal "5", trimmed to "12,5".
            if (val.Contains(","))
            {
                val = inVal.Substring(start, lenVal);
                kommaPos = val.LastIndexOf(',');
                sVal = val.Substring(0, kommaPos);
                dVal = val.Substring(kommaPos + 1);
            }
            else
            {
                // Without a comma, the last decLen digits of the trimmed value are taken as
                // decimals. Example: field "  12345", decLen 3 gives "12,345". Internal blanks are
                // kept and end up inside sVal.
                val = inVal.Substring(start, lenVal).Replace(",", "").Trim();
                // A negative value with at most decLen digits keeps its sign in front of "0,".
                if (val.StartsWith("-") && val.Length - 1 <= decLen)
                {
                    dVal = val.Substring(1).Trim().PadLeft(decLen, '0');
                    retString = "-0," + dVal;
                    return retString;
                }
                // With fewer significant characters than decLen, the decimal part is cut by
                // position from the raw field and its leading blanks become zeros. Example: field
                // "    45", lenVal 6, decLen 3 gives sVal "0" and dVal "045", so "0,045".
                if (val.Length < decLen)
                {
                    sVal = inVal.Substring(start, lenVal - decLen).Trim();
                    if (sVal == "")
                    {
                        sVal = "0";
                    }
                    dVal = inVal.Substring(start + lenVal - decLen, decLen);
                    dVal = dVal.Replace(" ", "0");
                    retString = sVal + "," + dVal;
                    retString = retString.Trim();
                    return retString;
                }
                // val.Length is at least decLen here, so kommaPos is never negative. When the
                // lengths are equal sVal is empty and the result starts with a comma, e.g. "123"
                // with decLen 3 gives ",123".
                kommaPos = val.Length - decLen;
                sVal = val.Substring(0, kommaPos);
                dVal = val.Substring(kommaPos, decLen);
            }

            // A blank decimal part becomes "0" so the result never ends in a bare comma.
            if (dVal.Trim() == "")
            {
                dVal = "0";
            }
            retString = sVal + "," + dVal;
            retString = retString.Trim();
            return retString;
        }
    }
}
