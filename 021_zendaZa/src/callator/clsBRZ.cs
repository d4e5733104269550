/*
 * Connects the quantity takeoff to an external ODBC database through a lazily created singleton
 * that keeps one connection and one reusable OdbcCommand. It reads positions, long texts, the OZ
 * mask, stages, locations and formula catalogs, and writes measurement lines, per-location
 * quantities and position totals back, scoping every query by companyNr and projectNrStadium. An
 * export normally runs prepareExportDB first, for the AZ number, phase flags and location map, and
 * then one startDB_Export method. Per item, that method refreshes line counters through
 * setLineNumbers and builds an INSERT either from the prepareSQL_stringFree template or from
 * createFirstPartOFString plus a hand-built VALUES list. Most database errors are collected in
 * exportD11's error list rather than thrown.
 */
using WelvaNix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

using static talneRa.dataFunctions;

namespace callator
{
    public class clsBRZ
    {
        /// <summary>
        /// Single shared instance. The _Instance getter creates it on first access.
        /// </summary>
        private static clsBRZ instance;

        /// <summary>
        /// Column template for LVAIGH inserts, keyed by column name. prepareSQL_stringFree
        /// registers the columns and getSQL_stringFree overwrites every value per line. Both the
        /// column list and the value list come from enumerating Values of this same unchanged
        /// dictionary, which keeps them in the same order.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, sqlSource> sqlSourceList = new System.Collections.Generic.Dictionary<string, sqlSource>();
        /// <summary>
        /// Prefix of the form "insert into LVAIGH (col,...) values(" that prepareSQL_stringFree
        /// builds. It stays empty until that method has run, and getSQL_stringFree starts every
        /// statement from it.
        /// </summary>
        private string strSQLstaticPart = "";
        /// <summary>
        /// Written into the VORLAUFIG value of REB-style lines built by createCommentLine and
        /// createValueLine. prepareExportDB sets it to 1 in the Ausführung phase and to 0 in the
        /// Abrechnung phase.
        /// </summary>
        private int vorlaufig = 1;

        /// <summary>
        /// Kept as 1 or 0 and written as SCHAETZMENGE by createCommentLine and createValueLine.
        /// setOptions sets it from a flag, and prepareExportDB forces it to 0 in the Abrechnung
        /// phase.
        /// </summary>
        private int schaetzMenge = 1;
        /// <summary>
        /// Zero-padded AZ number from prepareExportDB, two digits for REB and three otherwise. It
        /// appears unquoted in the WHERE clauses of the counter queries and setAZtoIgnore.
        /// </summary>
        private string brzAZnummer = "";
        /// <summary>
        /// The five counters LfdZeile1, LfdZeileOrt, LfdZeile2, LfdZeileOz and LfdZeile hold the
        /// next LFDNR values for the current item. setLineNumbers computes each one as max+1 under
        /// its own filter, and getSQL_stringFree reads them.
        /// </summary>
        private int LfdZeile1;
        private int LfdZeileOrt;
        private int LfdZeile2;
        private int LfdZeileOz;
        private int LfdZeile;

        /// <summary>
        /// Running total per OZ for startDB_ExportResults. That export creates a fresh dictionary
        /// at its start, fills it through addMassSumm and writes it out through writeMassSum.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, massSum> sumDict;


        /// <summary>
        /// Entries read from table FAST by importEndDate. This class only appends to the list.
        /// </summary>
        public System.Collections.Generic.List<fertigStellung> listFinalization = new System.Collections.Generic.List<fertigStellung>();

        public string companyNr = "";
        public string projectNrStadium = "";
        public string projectNrMain = "";

        /// <summary>
        /// Maps each ORTE location id of the stage to its description. creatOrteDict rebuilds it,
        /// and it is null until that first runs. Both item exports look ids up in it, so
        /// prepareExportDB has to run before them.
        /// </summary>
        public Dictionary<string, string> brzOrte;

        /// <summary>
        /// One connection is reused for all queries. establishDBConnection replaces it only when it
        /// is null or Closed.
        /// </summary>
        private OdbcConnection odbcConnection;
        /// <summary>
        /// Shared command bound to the connection. Every method assigns CommandText before
        /// executing it, so a statement prepared by one call is overwritten as soon as another call
        /// uses the command.
        /// </summary>
        private OdbcCommand odbcComm;
        public bool createOrte = false;
        public bool isVA = false;
        /// <summary>
        /// Selects REBFIGH instead of LVAIGH in the table lookups, the REB line writers in
        /// writeMassSum and the two-digit AZ format. It is set only through setQuatityType.
        /// </summary>
        private bool isREB;
        public bool isAllFormulas = false;

        /// <summary>
        /// Summed quantity per OZ for the VA export. startDB_ExportVA clears it at the start,
        /// passes it to frmVA_Mengen and then writes it into POS.MENGE.
        /// </summary>
        private Dictionary<string, double> VAMengen = new Dictionary<string, double>();
        /// <summary>
        /// prepareExportDB sets it to 0 in both phases. getIgnoreForFREE maps 0 to 'ADB' and any
        /// other value to 'AD', and REB lines write it as a number.
        /// </summary>
        private int ignore = 0;

        /// <summary>
        /// Creates the singleton on first access and copies the company number from the Firma
        /// address only at that moment. A later change of the address has no effect unless
        /// companyNr is assigned again.
        /// </summary>
        public static clsBRZ _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new clsBRZ();
                    instance.companyNr = Firma._Instance._Adresse._BRZNr;
                }
                return instance;
            }
        }

        /// <summary>
        /// WHERE fragment that limits a query to the company and the current stage. It starts with
        /// a space so it can be appended directly after a table name, for example "from POS" +
        /// this.
        /// </summary>
        public string whereClauseCompProject
        {
            get
            {
                string retVal = " where FIRMANR='" + escapeSqlText(companyNr) + "' and PROJEKTNR = '" + escapeSqlText(projectNrStadium) + "'";

                return retVal;
            }
        }

        /// <summary>
        /// Same fragment as whereClauseCompProject, but built with projectNrMain.
        /// isBRZ_projExisting uses it to look up the main project in PROJEKTDB.
        /// </summary>
        public string whereClauseCompProjectStart
        {
            get
            {
                string retVal = " where FIRMANR='" + escapeSqlText(companyNr) + "' and PROJEKTNR = '" + escapeSqlText(projectNrMain) + "'";

                return retVal;
            }
        }

        public bool IsREB
        {
            get { return isREB; }
        }

        public bool CreateOrte
        {
            get { return createOrte; }
            set { createOrte = value; }
        }
        public bool IsVA
        {
            get { return isVA; }
            set { isVA = value; }
        }

        public bool IsAllFormulas
        {
            get { return isAllFormulas; }
        }

        /// <summary>
        /// True when schaetzMenge is positive, which is the case after setOptions(true, ...) and
        /// not after the Abrechnung setup in prepareExportDB.
        /// </summary>
        public bool IsSchaetzmenge
        {
            get
            {
                if (schaetzMenge > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Left-pads a location id with zeros to five characters, so '42' becomes '00042'. Ids that
        /// already have five or more characters are returned unchanged.
        /// </summary>
        public string formatedBRZOrtID(string locBrzOrtID)
        {
            return locBrzOrtID.PadLeft(5, '0');
        }

        /// <summary>
        /// Returns "alias where FIRMANR=... and alias.PROJEKTNR=...". A caller can then write "from
        /// FAST " + this and get FAST as a correlation name. FIRMANR stays unqualified while
        /// PROJEKTNR is prefixed.
        /// </summary>
        public string getClauseCompProject(string korrelationName)
        {
            string retVal = korrelationName + " where FIRMANR='" + escapeSqlText(companyNr) + "' and " + korrelationName + ".PROJEKTNR = '" + escapeSqlText(projectNrStadium) + "'";

            return retVal;
        }

        /// <summary>
        /// Reuses the current connection when it exists and is in any state other than Closed.
        /// Otherwise it builds a new connection from the settings connection string, opens it and
        /// creates a fresh command. On failure it shows a message box, returns false and leaves
        /// odbcConnection pointing to the unopened object.
        /// </summary>
        public bool establishDBConnection()
        {
            // A null or Closed connection leads to a new connection object. Every other state
            // returns true at once without reopening.
            if (odbcConnection != null)
            {
                if (odbcConnection.State != ConnectionState.Closed)
                {
                    return true;
                }
            }

            bool retVal = true;
            try
            {
                odbcConnection = new OdbcConnection();
                odbcConnection.ConnectionString = ProgramSettings._Instance.getBRZConnectionString();

                odbcConnection.Open();

                // Open() throws when it cannot connect, and that case lands in the catch below.
                // This branch covers a connection that returned from Open() without reaching the
                // Open state.
                if (odbcConnection.State == ConnectionState.Open)
                {
                    odbcComm = new OdbcCommand("", odbcConnection);
                }
                else
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage("Verbindung zur BRZ Datenbank kann nicht aufgebaut werden.\nTragen Sie die Verbindungsdaten unter <Extras><Einstellungen> ein.", "Verbindungsfehler", null);
                    retVal = false;
                }
            }
            catch (global::System.Exception ex)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Verbindung zur BRZ Datenbank kann nicht aufgebaut werden.\nTragen Sie die Verbindungsdaten unter <Extras><Einstellungen> ein.\n\n" + ex.Message, "Verbindungsfehler", null);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Asks for confirmation and then marks the LVAIGH rows of the current AZ number with
        /// IGNORIEREN=1. Only a No answer skips the update. prepareExportDB calls it in the
        /// Abrechnung phase after brzAZnummer is set, because the WHERE clause contains that
        /// number.
        /// </summary>
        private void setAZtoIgnore()
        {
            if (DialogResult.No == garvotorMessageBox.ShowMessage("Der Parameter 'ignorieren' der gewählten Abschättzahl wird auf 'ignorieren=1' geändert." + " Wählen Sie <Abbruch> wenn Sie die Abschätzzahl nicht ändern wollen." + "\r\n" + "und mit Mengen neu berechnen wollen.", null))
            {
                return;
            }

            odbcComm.CommandText = "update LVAIGH " + "set IGNORIEREN=1 " + whereClauseCompProject + " and AZNUM=" + brzAZnummer;

            // A failed update is recorded in exportD11's error list, and the export carries on.
            try
            {
                int ret = odbcComm.ExecuteNonQuery();
            }
            catch (global::System.Exception ex)
            {
                exportD11._Instance.addError(ex.Message, "Fehler: Setzen des AZ-ignorieren-Parameters");
            }
        }

        /// <summary>
        /// Accumulates quantities per OZ. The first value creates the key and later values are
        /// added, so 2.5 followed by 1.5 for the same OZ gives 4.0.
        /// </summary>
        private void setVAMenge(string OZ, double val)
        {
            if (!VAMengen.ContainsKey(OZ))
            {
                VAMengen.Add(OZ, val);
                return;
            }
            VAMengen[OZ] = VAMengen[OZ] + val;
        }

        /// <summary>
        /// Writes every accumulated VA quantity into POS.MENGE of the row whose POSNUM equals the
        /// OZ. It returns without writing anything if no connection can be made. A failing update
        /// is recorded under that OZ and the loop continues with the next one.
        /// </summary>
        private void writeVAMengen()
        {
            if (!establishDBConnection()) { return; }

            foreach (var item in VAMengen)
            {
                // The value is formatted with the current culture, and a decimal comma is then
                // turned into a point, so '12,5' becomes '12.5' and is read as a numeric SQL
                // literal.
                string massStr = string.Format("{0}", item.Value).Replace(",", ".");

                odbcComm.CommandText = "update POS " + "set MENGE=" + massStr +
                    " " + whereClauseCompProject + " and POSNUM='" + escapeSqlText(item.Key) + "'";

                try
                {
                    int ret = odbcComm.ExecuteNonQuery();
                }
                catch (global::System.Exception ex)
                {
                    exportD11._Instance.addError(ex.Message, item.Key);
                }
            }
        }

        /// <summary>
        /// Fills the REBFORM catalog of the current stage from the global formula tables when it
        /// holds few entries. Formula numbers 0 to 10, 20 to 23 and 91 are checked and copied if
        /// missing, and numbers 1 to 10 also get their parameter rows. All collected problems are
        /// shown in one error display at the end. It uses odbcComm without connecting first, so the
        /// connection must already be open, as it is when setStadium calls it after getStadien.
        /// </summary>
        public void refreshRebFormulas()
        {
            string mssg = "";
            odbcComm.CommandText = "select count(*) from REBFORM " + whereClauseCompProject;

            object retVal = odbcComm.ExecuteScalar();
            // A null scalar means no row came back. The user is then told that the catalog has no
            // formulas, and nothing is added.
            if (retVal == null)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("Im REB-Katalog für das Stadium\n" + this.projectNrStadium + " werden keine Mengenermittlungsformeln angeboten.", "Hinweis", null);
                return;
            }

            // With more than 15 formulas already present for the stage, the catalog is left as it
            // is.
            if ((int)retVal > 15)
            {
                return;
            }

            bool hasVariables = false;
            for (int i = 0; i < 11; i++)
            {
                // Only formula 0 is checked without variables. From i = 1 on, hasVariables stays
                // true.
                if (i > 0) { hasVariables = true; }
                if (!testAndAddFormula(i, hasVariables, out mssg))
                {
                    exportD11._Instance.addError(mssg, "Fehler in > REB-Formel-Katalog");
                }
            }

            // Numbers 20 to 23 and 91 are copied without parameter rows.
            for (int i = 20; i < 24; i++)
            {
                if (!testAndAddFormula(i, false, out mssg))
                {
                    exportD11._Instance.addError(mssg, "Fehler in > REB-Formel-Katalog");
                }
            }

            if (!testAndAddFormula(91, false, out mssg))
            {
                exportD11._Instance.addError(mssg, "Fehler in > REB-Formel-Katalog");
            }

            exportD11._Instance.displayErrors("Fehler in > REB-Formel-Katalog", "", true, false, false, false);
        }

        /// <summary>
        /// Makes sure ABSMODELPARAMETER has rows for one formula number in this stage. If none
        /// exist, every GLOBALABSATZMODL row with that NR is inserted with this project's company
        /// and stage. It returns false with a message only when the global table has no such row.
        /// Insert failures go to the error list through writeLineToDB and the method still returns
        /// true.
        /// </summary>
        private bool testAndAddFormulaVar(string fomulaNr, out string errMssg)
        {
            errMssg = "";
            // fomulaNr is the two-digit text built by testAndAddFormula, for example '05'.
            odbcComm.CommandText = "select count(*) from ABSMODELPARAMETER " + whereClauseCompProject +
                " and FORMELNR='" + fomulaNr + "'";

            object checkRetVal = odbcComm.ExecuteScalar();
            if ((int)checkRetVal < 1)
            {
                string strSQL = "select * from GLOBALABSATZMODL" +
                   " where NR=" + fomulaNr + "";

                string firmaNR, projekt, flag, description;
                DataTable dataSource = getDataTableFromAdapterWithOpenConn(strSQL);

                if (dataSource.Rows.Count > 0)
                {
                    // Each matching global row becomes one parameter row for this stage.
                    foreach (DataRow rw0 in dataSource.Rows)
                    {
                        flag = rw0["FieldFlag"].ToString();
                        firmaNR = rw0["REBFIRMA"].ToString();
                        projekt = rw0["PROJEKTNR"].ToString();
                        description = rw0["RECHENSCHRITT"].ToString();

                        string dbString = "insert into ABSMODELPARAMETER (" +
                        "FIRMANR,PROJEKTNR,ABSATZMODELNR" +
                        ",RECHENSCHRITT,VARART,BENENNUNG" +
                        ") values ('" +
                        escapeSqlText(companyNr) + "','" + escapeSqlText(projectNrStadium) + "','" + escapeSqlText(fomulaNr) +
                        "','" + escapeSqlText(firmaNR) + "','" + escapeSqlText(flag) + "','" + escapeSqlText(description) +
                        "')";

                        bool retVal = writeLineToDB(dbString, "Parameter eintragen");
                    }
                }
                else
                {
                    errMssg = "Eine Formel-Variable mit der Nr " + fomulaNr + " ist nicht vorhanden. Erstellen Sie die Datenbank neu.";
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies one formula from GEMAHRECH into REBFORM when the stage does not have it yet. The
        /// number is padded to two digits, so 5 becomes '05', and the row is inserted with
        /// FieldFlag and RECHENSCHRITT. EXISTSVAR is then filled by a second statement that reads
        /// the same global row. When hasVariables is set, the parameter rows are checked as well.
        /// </summary>
        private bool testAndAddFormula(int REBnumber, bool hasVariables, out string errMssg)
        {
            errMssg = "";

            string strNummer = REBnumber.ToString();
            strNummer = strNummer.PadLeft(2, '0');

            odbcComm.CommandText = "select count(*) from REBFORM " + whereClauseCompProject +
                " and FORMELNR='" + strNummer + "'";

            object checkRetVal = odbcComm.ExecuteScalar();

            // Only a formula missing for this stage is copied. For an existing formula, the
            // parameter rows are not checked either.
            if ((int)checkRetVal < 1)
            {
                string strSQL = "select * from GEMAHRECH" +
                   " where NR='" + strNummer + "'";

                string flag, description;
                DataTable dataSource = getDataTableFromAdapterWithOpenConn(strSQL);
                if (dataSource.Rows.Count > 0)
                {
                    // Only the first global row with that number is used.
                    DataRow rw0 = dataSource.Rows[0];

                    flag = rw0["FieldFlag"].ToString();
                    description = rw0["RECHENSCHRITT"].ToString();

                    string dbString = "insert into REBFORM (" +
                        "FIRMANR,PROJEKTNR,FORMELNR" +
                        ",RECHENSCHRITT,BENENNUNG" +
                        ") values ('" +
                        escapeSqlText(companyNr) + "','" + escapeSqlText(projectNrStadium) + "','" + strNummer +
                        "','" + escapeSqlText(flag) + "','" + escapeSqlText(description) +
                        "'" + ")";

                    bool retVal = writeLineToDB(dbString, "Fehler in > REB-Formel-Katalog");

                    // EXISTSVAR is set after the insert, so the row has to exist first. If the
                    // insert failed, this update matches no row.
                    dbString = "update REBFORM " +
                        "set EXISTSVAR = (select VariableExistiert from GEMAHRECH where NR=" + strNummer + ") " + whereClauseCompProject +
                        " and FORMELNR='" + strNummer + "'";

                    writeLineToDB(dbString, "Fehler in > REB-Formel-Katalog");
                }
                else
                {
                    errMssg = "Eine Formel mit der Nr " + REBnumber.ToString() + " ist nicht vorhanden. Erstellen Sie die Datenbank neu.";
                }

                // The parameter check also runs when the global formula was not found. In that
                // case both messages end up in the error list.
                if (hasVariables)
                {
                    string errMssg2 = "";
                    if (!testAndAddFormulaVar(strNummer, out errMssg2))
                    {
                        exportD11._Instance.addError(errMssg2, "Fehler in > Parameter eintragen");
                    }
                }
            }
            return true;
        }



        /// <summary>
        /// Turns a dot-separated OZ mask into GAEBOZMask steps. A part starting with S becomes an
        /// index step of length 1, a part starting with P becomes a position step of its own
        /// length, and every other part becomes a group step. The summed part lengths choose the
        /// type: '11.22.PPPP' adds up to 8 and gives GAEB_90, while '11.22.33.PPPPP' adds up to 11
        /// and gives GAEB_XML.
        /// </summary>
        private sytaTec.Leistungsverzeichnis.GAEBOZMask getMask(string maskString)
        {
            sytaTec.Leistungsverzeichnis.GAEBOZMask retVal = new sytaTec.Leistungsverzeichnis.GAEBOZMask();

            // OZ-Maske einlesen
            string[] maskArray = maskString.Split('.');
            int totalLength = 0;
            for (int i = 0; i < maskArray.Length; i++)
            {
                totalLength += maskArray[i].Length;
                // Only the first character of each part decides the step kind, and its case is
                // ignored. An empty part, as in 'AA..P', makes Substring(0, 1) throw.
                if (maskArray[i].Substring(0, 1).ToUpper() == "S")
                {
                    // 1 wird übergeben, da isoliert das S keine Bedeutung hat
                    retVal.AddStep(1, sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Index);
                }
                else if (maskArray[i].Substring(0, 1).ToUpper() == "P")
                {
                    retVal.AddStep(maskArray[i].Length, sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Position);
                }
                else
                {
                    retVal.AddStep(maskArray[i].Length, sytaTec.Leistungsverzeichnis.GAEBOZMask.GAEBStep.StepType.Gruppenstufe);
                }
            }
            if (totalLength < 10)
            {
                retVal.GAEBType = sytaTec.Leistungsverzeichnis.GAEBType.GAEB_90;
            }
            else
            {
                retVal.GAEBType = sytaTec.Leistungsverzeichnis.GAEBType.GAEB_XML;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the raw ZEILENTEXT of one OZ from LON for the current stage. It returns an empty
        /// string when no stage is set or no connection can be made. If there is no matching row,
        /// ExecuteScalar yields null, and that null is returned.
        /// </summary>
        public string getFullText(string OZ)
        {
            string result = "";
            if (projectNrStadium == string.Empty)
            {
                return result;
            }

            if (!establishDBConnection())
            {
                return result;
            }

            odbcComm.CommandText = "select ZEILENTEXT from LON "
                + whereClauseCompProject +
                " and OZ =" + "'" + escapeSqlText(OZ) + "'";

           result = (string)odbcComm.ExecuteScalar();

            return result;
        }

        /// <summary>
        /// Clears the stored stage when it does not begin with the given project number. Stage
        /// '4711-02' is kept for project '4711' and cleared for project '4712'. A stage shorter
        /// than the project number is also cleared, and an empty stage stays empty.
        /// </summary>
        public void testAndRefrehsProjStadium(ref string projectBRZ_projectNrStadium, string projNrBrz)
        {
            if (projectBRZ_projectNrStadium != string.Empty)
            {
                if (projectBRZ_projectNrStadium.Length < projNrBrz.Length)
                {
                    projectBRZ_projectNrStadium = string.Empty;
                }
                else
                {
                    if (projectBRZ_projectNrStadium.Substring(0, projNrBrz.Length) != projNrBrz)
                    {
                        projectBRZ_projectNrStadium = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Loads all positions of the current stage from POS into the Leistungsverzeichnis
        /// singleton, with plain-text long texts from LON and the OZ mask from PROJEKTPROD. It
        /// first checks the stage against projNr, choosing one through setStadium if none is left,
        /// then the company number and the connection. Each failed check returns false with a
        /// message in errorMssg. Unless testAllPositions is set, it returns early when the database
        /// and memory hold the same number of positions.
        /// </summary>
        public bool refreshListOfSpecifications(string projNr, bool testAllPositions, out string errorMssg)
        {
            solvino.GARVOTOR_errorList._Instance.clearErrors();
            errorMssg = "";

            // A stage that belongs to another project is cleared here, and an empty stage then
            // triggers setStadium.
            testAndRefrehsProjStadium(ref projectNrStadium, projNr);
            if (projectNrStadium == string.Empty)
            {
                // setStadium stores the chosen stage on the singleton, and it is copied back into
                // this field.
                bool success = _Instance.setStadium();
                projectNrStadium = _Instance.projectNrStadium;

            }

            if (projNr.Trim() == "")
            {
                errorMssg = "Der GARVOTOR-Projektbegriff und die -Nummer" + "\r\n" +
                  "(Stadienkennung) werden eingelesen, wenn das GARVOTOR-Projekt aus" + "\r\n" +
                  "einem BRZ-Projekt heraus neu erstellt wurde." + "\r\n" +
                  "Dazu kann ein BRZ-Vertrag geöffnet werden. Der BRZ-Vertrag" + "\r\n" +
                  "entspricht vom Inhalt dem eigenen Auftragnehmerstandard." + "\r\n" +
                  "Die Projektnummer eines Auftragnehmerstandards ist -7" + "\r\n" +
                  "Ein neues Projekt kann auch mit einer Projektnummer und Stadienkennung" + "\r\n" +
                  "aus dem BRZ-Bau noch nachträglich angelegt werden";
                return false;
            }

            if (companyNr.Trim() == "")
            {
                errorMssg = "Die betriebsinterne BRZ-Nummer, die BRZ-Betriebsnummer" + "\r\n" +
                  "wird in den Vorgaben GARVOTOR-Verwaltung Firma Adresse eingegeben." + "\r\n" +
                  "Sie kann dort auch nachträglich eingetragen werden.";
                return false;
            }

            if (!establishDBConnection())
            {
                errorMssg = "Geben Sie eine Verbindung zu einer vorhandenen Datenbank an";
                return false;
            }

            try
            {
                odbcComm.CommandText = "select count(*) from POS " + whereClauseCompProject;

                int posCount = (int)odbcComm.ExecuteScalar();
                // No POS rows for the stage ends the load with a message saying the contract was
                // not created for that stage.
                if (posCount < 1)
                {
                    errorMssg = "Der BRZ-Vertrag wurde für das Stadium " + projectNrStadium + " nicht angelegt";
                    return false;
                }

                // Number of positions already held in memory. It is compared with the database
                // count and decides below whether the mask may be replaced.
                int actualPosCount = sytaTec.Leistungsverzeichnis.Instance.GetPositionCount();

                if (!testAllPositions)
                {
                    if (posCount == actualPosCount)
                    {
                        return true;
                    }
                }

                // The mask and the tables are read only when a reload is actually needed.
                odbcComm.CommandText = "select MASKSTRING from PROJEKTPROD " + whereClauseCompProject;
                string strMaskString = (string)odbcComm.ExecuteScalar();

                string strSQL = "select * from POS " + whereClauseCompProject;
                // A hidden RichTextBox converts each RTF long text to plain text through its Rtf
                // and Text properties.
                RichTextBox rtb = new RichTextBox();
                string strMssg = "";
                string strSQLFulltexts = "select OZ, ZEILENTEXT from LON where FIRMANR='" + escapeSqlText(companyNr) + "' and PROJEKTNR='" + escapeSqlText(projectNrStadium) + "'";

                DataTable dtbl_fullTexts = getDataTableFromAdapter(strSQLFulltexts, out strMssg);
                // A failed query returns false, and errorMssg is still empty at this point.
                if (dtbl_fullTexts == null)
                {
                    return false;
                }

                Dictionary<string, string> ozPlusFulltext = new Dictionary<string, string>();

                foreach (DataRow rw0 in dtbl_fullTexts.Rows)
                {
                    string OZv = rw0["OZ"].ToString();

                    // Only the first LON row per OZ is kept, and later rows with the same OZ are
                    // skipped.
                    if (!ozPlusFulltext.ContainsKey(OZv))
                    {
                        try
                        {
                            rtb.Rtf = rw0["ZEILENTEXT"].ToString();
                            ozPlusFulltext.Add(OZv, rtb.Text);
                        }
                        catch
                        {
                            ozPlusFulltext.Add(OZv, rw0["ZEILENTEXT"].ToString());
                            solvino.GARVOTOR_errorList._Instance.addError("BRZ-RTF-Formy: [200] Pos " + OZv + " nicht angelegt");
                        }
                    }
                }

                // Both values are reused across rows. TryParse overwrites them for every row and
                // sets them to 0 when a cell does not parse.
                double menge = 0, einzelPreis = 0;

                DataTable dtbl = getDataTableFromAdapter(strSQL, out strMssg);
                if (dtbl == null)
                {
                    return false;
                }
                solvino.Einheiten einh = new solvino.Einheiten();

                sytaTec.Leistungsverzeichnis.GAEBOZMask maskValues = getMask(strMaskString);

                // Positions whose dot-free OZ is at least as long as the mask text have their unit
                // checked. An S anywhere in the mask text lowers that length by one.
                int stringLengthMask = maskValues.ToString().Length;

                if (maskValues.ToString().ToUpper().Contains("S"))
                {
                    stringLengthMask -= 1;
                }

                // The database mask is applied only while the in-memory list is still empty, so an
                // existing list keeps its mask.
                if (actualPosCount < 1)
                {
                    sytaTec.Leistungsverzeichnis.Instance.OZMask = maskValues;
                }

                sytaTec.PositionStufe posTest = null;

                string strPosOZ = "";

                foreach (DataRow rw0 in dtbl.Rows)
                {
                    string OZ = rw0["OZ"].ToString();
                    strPosOZ = OZ.Replace(".", "");

                    string kzText = rw0["POSKURZTEXT"].ToString();
                    string einh1 = rw0["EINHEIT"].ToString();
                    bool test1 = double.TryParse(rw0["MENGE"].ToString(), out menge);

                    bool test2 = double.TryParse(rw0["EPREIS"].ToString(), out einzelPreis);

                    posTest = new sytaTec.PositionStufe();
                    posTest.ValueOZ = OZ;
                    posTest.Kurztext = kzText;

                    string langtxt;
                    // The lookup uses the OZ with its dots, the same form as the keys taken from
                    // LON.
                    if (ozPlusFulltext.TryGetValue(OZ, out langtxt))
                    {
                        posTest.Langtext = langtxt;
                    }

                    // Without a LON entry the short text is used as long text as well.
                    if (posTest.Langtext == null)
                    {
                        posTest.Langtext = posTest.Kurztext;
                    }

                    posTest.Einheit = solvino.Einheiten.Parse(einh1);
                    // Shorter OZs are added without the unit check.
                    if (strPosOZ.Length >= stringLengthMask)
                    {
                        if (posTest.Einheit._GARVOTOR_Einheit == solvino.Einheiten.Einheit.keine)
                        {
                            solvino.GARVOTOR_errorList._Instance.addError(einh1 + " ist keine zulässige Einheit BRZ-OZ: " + OZ);
                        }
                    }

                    posTest.Menge = menge;
                    posTest.Einzelpreis = einzelPreis;
                    sytaTec.Leistungsverzeichnis.Instance.AddPosition(posTest);
                }
            }
            catch (global::System.Exception ex)
            {
                errorMssg = ex.Message;
                return false;
            }

            // The error list was cleared at the start, so this dialog shows only problems from
            // this load: invalid units and RTF fallbacks. The list is cleared again after the
            // dialog, and the method returns true either way.
            if (solvino.GARVOTOR_errorList._Instance.hasErrors)
            {
                talneRa.frmErrorMessg errFrm = new talneRa.frmErrorMessg("Fehler", solvino.GARVOTOR_errorList._Instance._Errors.ToString(), true);
                errFrm.SetCancelButtonInvisible();
                DialogResult dr = errFrm.ShowDialog();
                solvino.GARVOTOR_errorList._Instance.clearErrors();
            }

            return true;
        }

        /// <summary>
        /// Returns the quoted pair "'date','time'" for the ABSDAT and ABSZEIT values. The date uses
        /// dd.MM.yyyy and the time uses the current culture's long time pattern.
        /// </summary>
        private string getDateAndTimeAsString()
        {
            return "'" + DateTime.Now.ToString("dd.MM.yyyy") + "','" + DateTime.Now.ToLongTimeString() + "'";
        }

        private string getDateAsString()
        {
            DateTime thisDay = System.DateTime.Now;
            return thisDay.ToString("dd.MM.yyyy");
        }

        private string getTimeAsString()
        {
            return DateTime.Now.ToLongTimeString();
        }


        /// <summary>
        /// Next LFDNR for the AZ number, order number and OZ, computed as max+1 over matching
        /// LVAIGH rows by getNextFromScalar.
        /// </summary>
        private int getNextLine1(string AbrNr, string AuftragsNr, string Oz)
        {
            odbcComm.CommandText = "select max(LFDNR)" +
                "from LVAIGH" +
                whereClauseCompProject +
                " and AZNUM=" + AbrNr +
                " and auftragsnr='" + escapeSqlText(AuftragsNr) +
                "' and OZ='" + escapeSqlText(Oz) + "'";

            return getNextFromScalar();
        }

        /// <summary>
        /// Same filter as getNextLine1, narrowed by ORTNR through addOrt, which gives the counter
        /// within one location.
        /// </summary>
        private int getNextLineOrt(string AbrNr, string AuftragsNr, string Oz, string ort)
        {
            odbcComm.CommandText = "select max(LFDNR)" +
                "from LVAIGH" +
                whereClauseCompProject +
                " and AZNUM=" + AbrNr +
                " and auftragsnr='" + escapeSqlText(AuftragsNr) +
                "' and OZ='" + escapeSqlText(Oz) + "'";

            addOrt(ort);

            return getNextFromScalar();
        }

        /// <summary>
        /// Counter over all OZs of the AZ number and order number within one location. The OZ is
        /// not part of this filter.
        /// </summary>
        private int getNextLine2(string AbrNr, string AuftragsNr, string ort)
        {
            odbcComm.CommandText = "select max(LFDNR)" +
                "from LVAIGH" +
                whereClauseCompProject +
                " and AZNUM=" + AbrNr +
                " and auftragsnr='" + escapeSqlText(AuftragsNr) + "'";

            addOrt(ort);

            return getNextFromScalar();
        }

        /// <summary>
        /// Uses the same filter as getNextLineOrt: AZ number, order number, OZ and location.
        /// </summary>
        private int getNextLineOZ(string AbrNr, string AuftragsNr, string Oz, string ort)
        {
            odbcComm.CommandText = "select max(LFDNR)" +
                "from LVAIGH" +
                whereClauseCompProject +
                " and AZNUM=" + AbrNr +
                " and auftragsnr='" + escapeSqlText(AuftragsNr) +
                "' and OZ='" + escapeSqlText(Oz) + "'";

            addOrt(ort);

            return getNextFromScalar();
        }

        /// <summary>
        /// Executes the max() query that the caller prepared and returns max+1. No matching rows
        /// give NULL and the result 1. Existing LFDNR values 1, 2 and 5 give 6.
        /// </summary>
        private int getNextFromScalar()
        {
            object val = odbcComm.ExecuteScalar();
            if (val == null || val == DBNull.Value)
            {
                return 1;
            }
            return Convert.ToInt32(val) + 1;
        }

        /// <summary>
        /// Appends the location condition to the command text the caller has already set, so it
        /// must run after the base query is assigned. An empty id matches rows whose ORTNR is NULL.
        /// </summary>
        private void addOrt(string ort)
        {
            if (ort != string.Empty)
            {
                odbcComm.CommandText += " and ortnr='" + escapeSqlText(ort) + "'";
            }
            else
            {
                odbcComm.CommandText += " and ortnr is null";
            }
        }

        /// <summary>
        /// Same filter as getNextLine1, computed again for the LFDZEILENUM value.
        /// </summary>
        private int getNextLine(string AbrNr, string AuftragsNr, string Oz)
        {
            odbcComm.CommandText = "select max(LFDNR)" +
                "from LVAIGH" +
                whereClauseCompProject +
                " and AZNUM=" + AbrNr +
                " and auftragsnr='" + escapeSqlText(AuftragsNr) +
                "' and OZ='" + escapeSqlText(Oz) + "'";

            return getNextFromScalar();
        }

        /// <summary>
        /// Fills the five LFDNR counters for one item before getSQL_stringFree builds its line. The
        /// location only counts when it parses to a non-zero integer: '00003' is used, while '',
        /// '0' or 'A1' mean no location, which matches ORTNR IS NULL. Each counter reads the
        /// current table state, so it must be refreshed before every insert.
        /// </summary>
        private void setLineNumbers(Datenart11 da11)
        {
            string ort = da11.brzOrtID;
            int intVal = 0;
            bool Test = int.TryParse(ort, out intVal);
            if (intVal == 0)
            {
                ort = "";
            }

            // Order number '0' is passed to every counter query, matching the AUFTRAGSNR value
            // written by getSQL_stringFree.
            LfdZeile1 = getNextLine1(brzAZnummer, "0", da11.position.oz);
            LfdZeileOrt = getNextLineOrt(brzAZnummer, "0", da11.position.oz, ort);
            LfdZeile2 = getNextLine2(brzAZnummer, "0", ort);
            LfdZeileOz = getNextLineOZ(brzAZnummer, "0", da11.position.oz, ort);
            LfdZeile = getNextLine(brzAZnummer, "0", da11.position.oz);
        }

        /// <summary>
        /// Registers the LVAIGH columns with their value kinds and builds the fixed insert prefix
        /// from them. It must run before getSQL_stringFree, which only fills these entries.
        /// Clearing first lets it run again, because Dictionary.Add would throw on a column name
        /// that is already present.
        /// </summary>
        public void prepareSQL_stringFree()
        {
            sqlSourceList.Clear();

            addEntry("FIRMANR", colType.text);
            addEntry("PROJEKTNR", colType.text);
            addEntry("AZNUM", colType.text);
            addEntry("AUFTRAGSNR", colType.text);
            addEntry("OZ", colType.text);
            // In getSQL_stringFree, textNullable columns with an empty value become SQL NULL and
            // otherwise quoted text. Text columns are always quoted, and wert columns are written
            // without quotes.
            addEntry("ORTNR", colType.textNullable);


            addEntry("LFDNR", colType.wert);
            addEntry("LFDNRORT", colType.wert);
            addEntry("LFDNR2", colType.wert);
            addEntry("LFDNROZ", colType.wert);
            addEntry("LFDZEILENUM", colType.wert);
            addEntry("NACHTRAGBEAUFTR", colType.wert);

            addEntry("KZ", colType.text);
            addEntry("TYPEN", colType.textNullable);
            addEntry("KURZ", colType.text);
            addEntry("FALL", colType.text);
            addEntry("MENGE", colType.wert);

            addEntry("LONGTXT", colType.text);
            addEntry("INDEX", colType.wert);
            addEntry("EPREIS", colType.text);
            addEntry("EINHEIT", colType.wert);
            addEntry("VORLAUFIG", colType.text);

            addEntry("ABSDAT", colType.text);
            addEntry("ABSZEIT", colType.text);
            addEntry("IGNORIEREN", colType.text);

            // The result looks like "insert into LVAIGH (FIRMANR,PROJEKTNR,...,IGNORIEREN)
            // values(", with the columns in registration order.
            strSQLstaticPart = "insert into LVAIGH " + "(";
            int index = 0;

            foreach (sqlSource item in sqlSourceList.Values)
            {
                sqlSource entry = item;
                strSQLstaticPart += entry.colName;

                // No comma follows the last column, and index counts positions in enumeration
                // order.
                if (index < (sqlSourceList.Values.Count) - 1)
                {
                    strSQLstaticPart += ",";
                }
                index++;
            }
            strSQLstaticPart += ")" + " values(";
        }

        /// <summary>
        /// Maps ignore to the IGNORIEREN text: 0 gives 'ADB' and any other value gives 'AD', quotes
        /// included.
        /// </summary>
        private string getIgnoreForFREE()
        {
            if (ignore == 0)
            {
                return "'ADB'";
            }
            return "'AD'";
        }

        /// <summary>
        /// Builds a comment-type line without a suppressed KZ and discards the computed quantity.
        /// </summary>
        private string getSQL_stringFree(Datenart11 mO)
        {
            double erg = 0d;
            return getSQL_stringFree(mO, lineType.comment, false, out erg);
        }

        /// <summary>
        /// Fills the column template for one item and serializes it into a complete LVAIGH insert.
        /// setLineNumbers must already have set the counters and prepareSQL_stringFree the
        /// template. result receives the quantity from getD11Result, which also becomes the value
        /// text of ERG formulas. lType chooses LONGTXT: comment text, formula text or empty. The
        /// zLine type additionally clears KURZ and writes MENGE 0.
        /// </summary>
        private string getSQL_stringFree(Datenart11 mO, lineType lType, bool supressKZ, out double result)
        {
            result = getD11Result(mO);

            // A factor of 0 counts as unset and is written as MENGE 1.
            double factor;
            if (mO.factor == 0d)
            {
                factor = 1;
            }
            else
            {
                factor = mO.factor;
            }

            string strSQL = strSQLstaticPart;
            string strTest = mO.flag.ToString();

            // KZ normally gets the flag's enum name. zero becomes 'P', leer becomes a single
            // quote, and on value lines Z also becomes a single quote.
            if (mO.flag == Datenart11.Kennzeichen.zero)
            {
                strTest = "P";
            }
            else if (mO.flag == Datenart11.Kennzeichen.leer)
            {
                strTest = "'";
            }
            else if (lType == lineType.value)
            {
                if (mO.flag == Datenart11.Kennzeichen.Z)
                {
                    strTest = "'";
                }
            }
            // ORTNR is written only when ORTE already has that id for this stage. Otherwise the
            // value is empty and is therefore written as NULL.
            string ou = mO.brzOrtID;
            if (!(isOrtID_existing(mO.brzOrtID)))
            {
                ou = "";
            }

            // Text values are escaped here because the serializer below only adds quotes around
            // them.
            bool test001 = setEntry("FIRMANR", escapeSqlText(companyNr));
            bool test002 = setEntry("PROJEKTNR", escapeSqlText(projectNrStadium));
            bool test003 = setEntry("AZNUM", brzAZnummer);
            bool test004 = setEntry("AUFTRAGSNR", "0");
            bool test005 = setEntry("OZ", escapeSqlText(mO.position.oz));
            bool test006 = setEntry("ORTNR", escapeSqlText(ou));
            bool test007 = setEntry("LFDNR", getFormatedValueFromInt(LfdZeile1));
            bool test008 = setEntry("LFDNRORT", getFormatedValueFromInt(LfdZeileOrt));
            bool test009 = setEntry("LFDNR2", getFormatedValueFromInt(LfdZeile2));
            bool test010 = setEntry("LFDNROZ", getFormatedValueFromInt(LfdZeileOz));
            bool test011 = setEntry("LFDZEILENUM", getFormatedValueFromInt(LfdZeile));
            bool test012 = setEntry("NACHTRAGBEAUFTR", "0");
            bool test013 = setEntry("KZ", strTest);
            bool test014 = setEntry("TYPEN", "");
            bool test015 = setEntry("KURZ", escapeSqlText(mO.description));
            // FALL takes the first four characters of the page number, so pageNumber needs at
            // least four characters or Substring throws.
            bool test0151 = setEntry("FALL", escapeSqlText(mO.pageNumber.Substring(0, 4)));
            // MENGE holds the factor, not the computed quantity. For ERG value lines the quantity
            // goes into LONGTXT instead.
            bool test016 = setEntry("MENGE", getFormatedValueForSQLvalue(factor));

            if (lType == lineType.comment)
            {
                setEntry("LONGTXT", escapeSqlText(mO.commentText));
            }
            else if (lType == lineType.value)
            {
                bool test017 = setEntry("LONGTXT", escapeSqlText(getSQL_ValueFREE(mO, result)));
            }
            else
            {
                bool test01000 = setEntry("LONGTXT", "");
            }

            setEntry("INDEX", "0");

            // EPREIS gets no value on comment lines and the previous page number on value lines of
            // a suppressed 's' item. Every other line gets the item's own page number.
            if (lType == lineType.comment)
            {
                bool test019 = setEntry("EPREIS", "");
            }
            else if (supressKZ && lType == lineType.value)
            {
                setEntry("EPREIS", PageCounterTool._Instance._getPrevoiusPageNumber(mO.pageNumber));
            }
            else
            {
                bool test019 = setEntry("EPREIS", mO.pageNumber);
            }

            bool test020 = setEntry("EINHEIT", "BRZ");
            // Template lines always get VORLAUFIG 1, whatever the vorlaufig field holds.
            setEntry("VORLAUFIG", "1");

            setEntry("ABSDAT", getDateAsString());
            bool timeVal = setEntry("ABSZEIT", getTimeAsString());

            bool test021 = setEntry("IGNORIEREN", getIgnoreForFREE());

            int strCounter = 0;

            // The zLine variant keeps every other value of the value line but blanks KURZ and sets
            // MENGE to 0.000.
            if (lType == lineType.zLine)
            {
                sqlSourceList["KURZ"].colValue = string.Empty;
                sqlSourceList["MENGE"].colValue = getFormatedValueForSQLvalue(0);
            }

            // Values follow the template order. An empty ORTNR becomes NULL, OZ '1.2' becomes
            // '1.2' with quotes, and LFDNR 3 becomes a bare 3.
            foreach (sqlSource item in sqlSourceList.Values)
            {
                sqlSource entry = item;

                if (entry.columnType == colType.textNullable && entry.colValue == "")
                {
                    strSQL += "NULL";
                }
                else
                {
                    if ((entry.columnType == colType.text) || (entry.columnType == colType.textNullable))
                    {
                        strSQL += "'";
                    }
                    strSQL += entry.colValue;

                    if ((entry.columnType == colType.text) || (entry.columnType == colType.textNullable))
                    {
                        strSQL += "'";
                    }
                }

                if (strCounter < (sqlSourceList.Values.Count) - 1)
                {
                    strSQL += ",";
                }
                strCounter++;
            }

            strSQL += ")";
            return strSQL;
        }

        /// <summary>
        /// Registers a column. Dictionary.Add throws on a duplicate name, which is why
        /// prepareSQL_stringFree clears the list first.
        /// </summary>
        private void addEntry(string colName, colType columnType)
        {
            sqlSource mO = new sqlSource(colName, columnType);
            sqlSourceList.Add(colName, mO);
        }

        /// <summary>
        /// Sets the value of a registered column and ignores unknown names. Values are stored
        /// exactly as given, so callers escape text beforehand.
        /// </summary>
        private bool setEntry(string colName, string colVal)
        {
            if (sqlSourceList.ContainsKey(colName))
            {
                sqlSourceList[colName].colValue = colVal;
            }
            return false;
        }

        /// <summary>
        /// Builds the LONGTXT text of a value line from the formula kind. OHM keeps the formula
        /// text without 'o' markers and wraps letter references through testRefFormula. VERS and
        /// EINM use their own builders. REF and MAT list formatted values, and KUNZ joins the two
        /// operands. ERG writes the computed result and ERGD the first value. Any other kind shows
        /// a not-implemented notice and yields an empty text.
        /// </summary>
        private string getSQL_ValueFREE(Datenart11 da11, double result)
        {
            string strReturn = "";

            if (da11.formula == @"OHM")
            {
                strReturn = da11.strValue;

                // Only lower-case 'o' markers are removed, so 'A1o*2' becomes 'A1*2' before
                // wrapping. The upper-case O added by setRefPage is not affected.
                strReturn = strReturn.Replace("o", "");

                testRefFormula(ref strReturn);

                return strReturn;
            }

            if (da11.formula == @"VERS")
            {
                strReturn = getSQL_ValueFormula3(da11);

                return strReturn;
            }

            if (da11.formula == @"REF")
            {
                // valueList needs at least two entries here or the indexer throws. A third entry
                // is appended when present.
                strReturn = getFormatedValueForSQLstring(da11.valueList[0]) + "," +
                    getFormatedValueForSQLstring(da11.valueList[1]);

                if (da11.valueList.Count > 2)
                {
                    strReturn = strReturn + "," + getFormatedValueForSQLstring(da11.valueList[2]);
                }

                return strReturn;
            }

            if (da11.formula == "EINM")
            {
                strReturn = getSQL_ValueFormula5(da11);

                return strReturn;
            }

            if (da11.formula == @"MAT")
            {
                strReturn = getFormatedValueForSQLstring(da11.valueList[0]) + "," +
                    getFormatedValueForSQLstring(da11.valueList[1]) + ",+";

                return strReturn;
            }

            if (da11.formula == @"KUNZ")
            {
                // Takes strValue up to its first dot. '12.5' with strValue2 '7' gives
                // 'KUNZ12+12,KUNZ7+7,+'. A strValue without a dot makes IndexOf return -1, and
                // Substring then throws.
                int index = da11.strValue.IndexOf('.');
                string strVal = da11.strValue.Substring(0, index).Trim();
                string strVal2 = da11.strValue2.Trim();

                testRef(ref strVal);
                testRef(ref strVal2);

                strReturn = "KUNZ" + strVal + "+" + strVal + ",KUNZ" + strVal2 + "+" + strVal2 + ",+";

                return strReturn;
            }

            if (da11.formula == @"ERG")
            {
                strReturn = getFormatedValueForSQLstring(result);
                return strReturn;
            }

            if (da11.formula == @"ERGD")
            {
                strReturn = getFormatedValueForSQLstring(da11.valueList[0]);
                return strReturn;
            }

            DialogResult dr = garvotorMessageBox.ShowMessage("Die Formelart " + da11.formula + " ist noch nicht implementiert.", "Hinweis", null);

            return strReturn;
        }

        /// <summary>
        /// Passes an operand to setRefPage only when ContainsCharactersAtoZ is true for it. Other
        /// operands stay unchanged.
        /// </summary>
        private void testRef(ref string varPart)
        {
            if (ContainsCharactersAtoZ(varPart))
            {
                setRefPage(ref varPart);
            }
        }

        /// <summary>
        /// Rewrites every letter-containing operand of a formula in place. The text is split at + -
        /// * / ( ) =, empty and '0' pieces are skipped, and each remaining piece is replaced
        /// wherever it stands as a whole operand. If ContainsCharactersAtoZ is true for 'A1' and
        /// 'B2' and isBRZ_Free is set, 'A1*2+B2' becomes 'OA1P*2+OB2P'.
        /// </summary>
        private void testRefFormula(ref string formulaStr)
        {
            char[] splitter = new char[] { '+', '-', '*', '/', '(', ')', '=' };
            string[] workItems = formulaStr.Split(splitter);

            string tmpStr = "";

            foreach (string item in workItems)
            {
                if (item == "")
                {
                    continue;
                }

                if (item == "0")
                {
                    continue;
                }

                if (ContainsCharactersAtoZ(item))
                {
                    tmpStr = item;
                    setRefPage(ref tmpStr);

                    // The lookarounds require an operator or a string edge on both sides, so 'A1'
                    // is not replaced inside 'A12' or 'OA1P'. The evaluator lambda inserts tmpStr
                    // literally, so '$' in it is not treated as a group reference.
                    formulaStr = System.Text.RegularExpressions.Regex.Replace(formulaStr, @"(?<=^|[+\-*/()=])" + System.Text.RegularExpressions.Regex.Escape(item) + @"(?=$|[+\-*/()=])", m => tmpStr);
                }
            }
        }

        /// <summary>
        /// In isBRZ_Free mode, wraps a page reference as 'O' + text + 'P', so 'A7' becomes 'OA7P'.
        /// Text that already contains an upper-case O is returned unchanged, which also stops a
        /// second wrap.
        /// </summary>
        public void setRefPage(ref string refPageNumber)
        {
            if (refPageNumber.Contains("O"))
            {
                return;
            }

            if (exportD11._Instance.isBRZ_Free)
            {
                refPageNumber = "O" + refPageNumber + "P";
            }
        }

        /// <summary>
        /// Builds the EINM value text '+v0,v1,+,0,v2', with each value passed through
        /// garvotorFormat.format with 3. ',v3' is appended when exactly four values exist. Fewer
        /// than three values record an error and return an empty text.
        /// </summary>
        public string getSQL_ValueFormula5(Datenart11 da11)
        {
            if (da11.valueList.Count < 3)
            {
                solvino.GARVOTOR_errorList._Instance.addError(da11.commentText + " ist keine zulässige Erfassungsart EINM");
                return "";
            }

            string strReturn = "+" + fennoNor.garvotorFormat.format(da11.valueList[0], 3) + "," +
                fennoNor.garvotorFormat.format(da11.valueList[1], 3) + ",+,0," +
                    fennoNor.garvotorFormat.format(da11.valueList[2], 3);

            if (da11.valueList.Count == 4)
            {
                strReturn = strReturn + "," + fennoNor.garvotorFormat.format(da11.valueList[3], 3);
            }

            return strReturn;
        }

        /// <summary>
        /// Builds the VERS text from the first three values a, b and c. A sum term '+a,b,c,+' is
        /// followed by the rotations '+a,b,0,c,+', '+b,c,0,a,+' and '+c,a,0,b,+', all wrapped in a
        /// leading '+' and a trailing ',+'. In a culture with a decimal point, 1, 2 and 3 start
        /// with '++1.000,2.000,3.000,+,+1.000,2.000,0,3.000,+'.
        /// </summary>
        public string getSQL_ValueFormula3(Datenart11 da11)
        {
            if (da11.valueList.Count < 3)
            {
                solvino.GARVOTOR_errorList._Instance.addError(da11.commentText + " ist keine zulässige Erfassungsart VERS");
                return "";
            }

            string valStr1 = getFormatedValueForSQLstring(da11.valueList[0]);
            string valStr2 = getFormatedValueForSQLstring(da11.valueList[1]);
            string valStr3 = getFormatedValueForSQLstring(da11.valueList[2]);

            string valUp = "+" + valStr1 + "," + valStr2 + "," + valStr3 + ",+";
            string valSt1 = "+" + valStr1 + "," + valStr2 + ",0," + valStr3 + ",+";
            string valSt2 = "+" + valStr2 + "," + valStr3 + ",0," + valStr1 + ",+";
            string valSt3 = "+" + valStr3 + "," + valStr1 + ",0," + valStr2 + ",+";

            return "+" + valUp + "," + valSt1 + "," + valSt2 + "," + valSt3 + ",+";
        }

        /// <summary>
        /// Computes the quantity of one item. Page-number references and split items give 0.
        /// Otherwise a stored splitResult of at least 0.001 is used directly, so 12.5 returns 12.5,
        /// and anything below that makes getResult evaluate the formula.
        /// </summary>
        private double getD11Result(Datenart11 da11)
        {
            double erg = 0d;

            if (!da11.isPageNumberRef)
            {
                if (!da11.isSplitted)
                {
                    if (da11.splitResult < 0.001)
                    {
                        da11.getResult(out erg);
                    }
                    else
                    {
                        erg = da11.splitResult;
                    }
                }
            }


            return erg;
        }

        /// <summary>
        /// Writes one value line for the template export, while TEXT formulas write nothing and
        /// return 0. For an 's' flag in either case, the value line carries the previous page in
        /// EPREIS. It is then followed by a zLine row with blank KURZ and MENGE 0 under freshly
        /// computed counters. result is the quantity that getSQL_stringFree reports.
        /// </summary>
        private void createValueLineFree(Datenart11 da11, out double result, bool withFactor = true)
        {

            result = 0;
            if (da11.formula == "TEXT")
            {
                return;
            }

            bool supressKZ = false;

            // fLag is the enum name of the flag, so the comparison matches a member named s or S.
            string fLag = da11.flag.ToString();

            if (fLag.ToLower() == "s")
            {
                supressKZ = true;
            }

            string pageNumberPrefix = da11.pageNumber;

            string SQLstr = getSQL_stringFree(da11, lineType.value, supressKZ, out result);

            bool retVal = writeLineToDB(SQLstr, da11.objectName);

            if (fLag.ToLower() == "s")
            {
                if (supressKZ)
                {
                    // The counters are recomputed after the first insert, so the second row gets
                    // numbers one past the row just written.
                    setLineNumbers(da11);

                    SQLstr = getSQL_stringFree(da11, lineType.zLine, false, out result);

                    retVal = writeLineToDB(SQLstr, da11.objectName);
                }
            }
        }

        /// <summary>
        /// Writes a comment-style row for REB exports. It appends a literal VALUES list to the
        /// comment column list from createFirstPartOFString(true, false). pageNumber needs at least
        /// six characters: the first four and the next two are written as separate values. The
        /// location value is appended only when createOrte is set and the item has a non-blank id.
        /// </summary>
        private void createCommentLine(Datenart11 mO)
        {
            string strSQL = createFirstPartOFString(true, false);

            strSQL = strSQL + " '" + escapeSqlText(companyNr) + "','" +
                escapeSqlText(projectNrStadium) + "','" +
                escapeSqlText(mO.pageNumber.Substring(0, 4)) + "','" +
                escapeSqlText(mO.pageNumber.Substring(4, 2)) + "','" +
                escapeSqlText(mO.position.oz) + "','" +
                "','" +
                "',0,0,0,0,0,0," +
                "'KZ','','" + this.brzAZnummer + "','" + escapeSqlText(mO.description) + "'," + mO.factor.ToString() + ",'" +
                "','" +
                escapeSqlText(mO.commentText) + "'," + getDateAndTimeAsString() + "," +
                vorlaufig.ToString() + "," + ignore.ToString() + "," + schaetzMenge.ToString();

            if (createOrte)
            {
                if (string.IsNullOrWhiteSpace(mO.brzOrtID))
                {
                    strSQL += ")";
                }
                else
                {
                    strSQL += ",'" + escapeSqlText(mO.brzOrtID) + "'";
                    strSQL += ")";
                }
            }
            else
            {
                strSQL += ")";
            }

            bool retVal = writeLineToDB(strSQL, mO.objectName);
        }

        /// <summary>
        /// Writes one REB value line. The column list comes from createFirstPartOFString for the
        /// item's formula and value count, and the VALUES part follows the same formula branches.
        /// It ends with the computed result three times, the date and time, and the vorlaufig,
        /// ignore and schaetzMenge values. withFactor adds the factor after the description, and
        /// splitDBLine turns it off for every chunk after the first.
        /// </summary>
        private void createValueLine(Datenart11 da11, out double result, bool withFactor = true)
        {
            result = 0;
            if (da11.formula == "TEXT")
            {
                return;
            }

            // The second argument tells whether strValue contains 'o'. createFirstPartOFString
            // receives it as hasEqualSign and adds INDEX columns when it is set.
            string strSQL = createFirstPartOFString(false, da11.strValue.Contains("o"),
                                                   da11.formula, da11.valueList.Count, withFactor, da11.strValue);

            double factor;
            if (da11.factor == 0d)
            {
                factor = 1;
            }
            else
            {
                factor = da11.factor;
            }

            result = getD11Result(da11);

            strSQL = strSQL + " '" + escapeSqlText(companyNr) + "','" +
                escapeSqlText(projectNrStadium) + "','" +
                escapeSqlText(da11.pageNumber.Substring(0, 4)) + "','" +
                escapeSqlText(da11.pageNumber.Substring(4, 2)) + "','" +
                escapeSqlText(da11.position.oz) + "','" +
                da11.getFlagAsString() + "','" +
                this.brzAZnummer + "','" + escapeSqlText(da11.formula) + "','" + escapeSqlText(da11.description) + "'";

            if (withFactor)
            {
                // The factor is written with a decimal point, so 2,5 in a culture with a decimal
                // comma becomes 2.5.
                strSQL = strSQL + "," + factor.ToString().Replace(",", ".");
            }

            if (da11.formula == "OHM")
            {
                strSQL = strSQL + ",'" + escapeSqlText(da11.strValue) + "',";
            }
            else if (da11.formula == "VERS")
            {
                strSQL = strSQL + "," + getFormatedValueStrWithClosingComma(da11.valueList[0]) +
                getFormatedValueStrWithClosingComma(da11.valueList[1]) + getFormatedValueStrWithClosingComma(da11.valueList[2]);
            }
            else if (da11.formula == "REF")
            {
                strSQL = strSQL + "," + getFormatedValueStrWithClosingComma(da11.valueList[0]) + "','" +
               getFormatedValueStrWithClosingComma(da11.valueList[1]) + "','";

                if (da11.valueList.Count > 2)
                {
                    strSQL = strSQL + getFormatedValueStrWithClosingComma(da11.valueList[2]) + "','";
                }
            }

            else if (da11.formula == "MAT")
            {
                strSQL = strSQL + "," + getFormatedValueStrWithClosingComma(da11.valueList[0]) +
                getFormatedValueStrWithClosingComma(da11.valueList[1]);
            }
            else if (da11.formula == "KUNZ")
            {
                int index = da11.strValue.IndexOf('.');
                string strVal = da11.strValue.Substring(0, index);
                strSQL = strSQL + ",'" + escapeSqlText(strVal.Trim()) + "','" + escapeSqlText(da11.strValue2.Trim()) + "',";
            }
            else if (da11.formula == "ERG" || da11.formula == "UP" || da11.formula == "PL")
            {
                strSQL = strSQL + ",";

                if (da11.valueList.Count > 0)
                {
                    for (int i = 0; i < da11.valueList.Count; i++)
                    {
                        strSQL += getFormatedValueStrWithClosingComma(da11.valueList[i]);
                    }
                }
                else
                {
                    // Without a value list, the operands come from the space-separated strValue
                    // through createSqLPart.
                    strSQL += createSqLPart(da11.strValue);
                }

                if (da11.strValue.Contains("o"))
                {
                    strSQL = strSQL + "KUNZ";
                }
            }
            else if (da11.formula == "ERGD")
            {
                strSQL = strSQL + "," + getFormatedValueStrWithClosingComma(da11.valueList[0]) + "','KUNZ',";
            }

            // The same result is written three times, each followed by a comma, and then the
            // date/time pair and the three flags.
            strSQL = strSQL + getFormatedValueWithClosingComma(result) + "'" + getFormatedValueWithClosingComma(result) + "'" + getFormatedValueWithClosingComma(result) + "'" +
                getDateAndTimeAsString() + "," +
                vorlaufig.ToString() + "," + ignore.ToString() + "," + schaetzMenge.ToString();

            if (createOrte)
            {
                if (string.IsNullOrWhiteSpace(da11.brzOrtID))
                {
                    strSQL += ")";
                }
                else
                {
                    strSQL += ",'" + escapeSqlText(da11.brzOrtID) + "'";
                    strSQL += ")";
                }
            }
            else
            {
                strSQL += ")";
            }

            bool retVal = writeLineToDB(strSQL, "Formel" + da11.formula + " Object:" + da11.objectName);
        }

        /// <summary>
        /// Turns the space-separated operands of strValue into quoted value fragments. 'o' markers
        /// are removed, and a pure number gets a comma before its last three characters, so '12500'
        /// becomes '12,500'. Operands with letters stay as they are. Each fragment is emitted as
        /// ',' + text + "','". Numeric operands need at least three characters for the Substring
        /// split.
        /// </summary>
        private string createSqLPart(string strVal)
        {
            string retVal = "";

            char[] splitter = new char[] { ' ' };

            string[] lineItems = strVal.Split(splitter, StringSplitOptions.RemoveEmptyEntries);

            string addStr = "";

            string mStr1 = "";
            string mStart = "";
            string mEnd = "";

            int zz = 0;

            double setVal;
            foreach (string item in lineItems)
            {
                addStr = item.Replace("o", "");

                if (!(ContainsCharactersAtoZ(addStr)))
                {
                    if (fennoNor.garvotorFormat.TryParse(addStr, out setVal))
                    {
                        zz = addStr.Length - 3;
                        mStart = item.Substring(0, zz);
                        mEnd = item.Substring(zz, 3);

                        addStr = mStart + "," + mEnd;
                    }
                }

                retVal = retVal + "," + escapeSqlText(addStr) + "','";
            }

            return retVal;
        }

        /// <summary>
        /// Executes one statement on the shared command. A database error is recorded under
        /// description in exportD11's error list and reported as false instead of being thrown.
        /// </summary>
        private bool writeLineToDB(string strSQL, string description)
        {
            odbcComm.CommandText = strSQL;

            try
            {
                int intx = odbcComm.ExecuteNonQuery();
            }
            catch (global::System.Exception ex)
            {
                exportD11._Instance.addError(ex.Message, description);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Splits a formula that is too long for one line into chunks, each written as its own
        /// value line. It collects the positions of + - * / and cuts after the last operator before
        /// each 38-character boundary. Operators at 10, 30, 45 and 70 give a cut after 30, so the
        /// chunks are positions 0–30 and 31 to the end. The item itself is changed and afterwards
        /// holds the last chunk.
        /// </summary>
        private bool splitDBLine(string strSQL, Datenart11 locD11, double factor, out double result)
        {
            List<int> items = new List<int>();
            List<int> indexList = new List<int>();
            List<string> valueList = new List<string>();

            string strForm = locD11.strValue;

            result = 0;

            char[] thisChar = strForm.ToCharArray();

            int index;

            // The switch lets only the four operators reach items.Add. Every other character
            // continues the loop.
            for (index = 0; index < thisChar.Length; index++)
            {
                switch (thisChar[index])
                {
                    case '*':
                        break;
                    case '+':
                        break;
                    case '-':
                        break;
                    case '/':
                        break;
                    default:
                        continue;
                }
                int g = index;
                items.Add(g);
            }

            // A formula without operators cannot be split. It is reported and nothing is written.
            if (items.Count == 0)
            {
                exportD11._Instance.addError("Fehler bei der Formelverarbeitung", locD11.objectName);
                return false;
            }

            // When even the last operator lies before position 38, a single cut is made after the
            // second-to-last operator. Operators at 5 and 20 cut after 5, and a lone operator at
            // 20 cuts after 20.
            if (items[items.Count - 1] < 38)
            {
                int h = items[Math.Max(items.Count - 2, 0)];
                indexList.Add(h);
            }
            else
            {
                // offSet moves in steps of 38. Whenever an operator passes it, the preceding
                // operator becomes a cut point.
                int offSet = 37;
                for (int j = 0; j < items.Count; j++)
                {
                    if (j > 0)
                    {
                        if (items[j] > offSet)
                        {
                            int i = items[j - 1];
                            indexList.Add(i);
                            offSet += 38;
                        }
                    }
                }
            }

            if (indexList.Count == 0)
            {
                exportD11._Instance.addError("Fehler bei der Formelverarbeitung", locD11.objectName);
                return false;
            }

            int startInd = 0;

            // Cut indexes are inclusive, so each operator stays at the end of its chunk. 'A+B' cut
            // at 1 gives 'A+' and 'B'.
            for (int ind = 0; ind < indexList.Count; ind++)
            {
                string strHelp2 = strForm.Substring(startInd, (indexList[ind] + 1) - startInd);
                valueList.Add(strHelp2);
                startInd = indexList[ind] + 1;
            }
            string strHelpExtra = strForm.Substring(startInd, ((strForm.Length) - startInd));
            valueList.Add(strHelpExtra);

            // The original flag is saved because earlier chunks are written with leer, and only
            // the last chunk gets it back.
            Datenart11.Kennzeichen finKennZeiChen = locD11.flag;

            for (int sInd = 0; sInd < valueList.Count; sInd++)
            {
                if (sInd > 0)
                {
                    // Chunks after the first are written on a freshly fetched page number for the
                    // item's OZ.
                    locD11.pageNumber = PageCounterTool._Instance.GetPageNumber(locD11.position.oz);
                }

                if (!(valueList[sInd].Trim().EndsWith("o")))
                {
                    locD11.strValue = locD11.strValue + "o";
                }

                locD11.strValue = valueList[sInd];

                if (sInd == (valueList.Count - 1))
                {
                    locD11.flag = finKennZeiChen;
                }
                else
                {
                    locD11.flag = Datenart11.Kennzeichen.leer;
                }

                // Only the first chunk carries the factor column.
                if (sInd == 0)
                {
                    createValueLine(locD11, out result);
                }
                else
                {
                    createValueLine(locD11, out result, false);
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the "insert into LVAIGH (columns)" prefix for createCommentLine and
        /// createValueLine. Comment lines use a fixed list. Value lines start with the key columns,
        /// add MENGE when withFactor is set and then add formula-specific columns. A trailing comma
        /// is trimmed, and ARTIKELBEZEICHN is added when createOrte is set.
        /// </summary>
        private string createFirstPartOFString(bool isCommentLine, bool hasEqualSign, string formula = "", int valueCount = 0, bool withFactor = true, string strValue = "")
        {
            string retVal = "";
            if (isCommentLine)
            {
                retVal = "insert into LVAIGH (FIRMANR," + "PROJEKTNR," +
                        "AZNUM,AUFTRAGSNR,OZ,ORTNR,LFDNR,LFDNRORT,LFDNR2,LFDNROZ,LFDZEILENUM,NACHTRAGBEAUFTR,KZ,TYPEN,FALL,KURZ," +
                        "MENGE,INDEX,LONGTXT,ABSDAT,ABSZEIT,EINHEIT,EPREIS,VORLAUFIG,IGNORIEREN,SCHAETZMENGE";
            }
            else
            {
                retVal = "insert into LVAIGH (FIRMANR," + "PROJEKTNR," +
                         "AZNUM,AUFTRAGSNR,OZ,KZ,ORTNR,";

                string strTypes = "TYPEN,";

                if (withFactor)
                {
                    retVal += "MENGE,";
                }

                if (formula == "OHM")
                {
                    retVal += "INDEX,";
                }
                else if (formula == "VERS")
                {
                    retVal += "INDEX1,INDEX2,MENGE3,";
                }
                else if (formula == "REF")
                {
                    retVal += "INDEX1,INDEX2,";

                    if (valueCount > 2)
                    {
                        retVal += "INDEX3,";
                    }
                }
                else if (formula == "MAT")
                {
                    retVal += "SUMMENMENGE,UEBERMENGE,";
                }
                else if (formula == "KUNZ")
                {
                    retVal += "INDEX1,INDEX2,";
                    retVal += strTypes;
                }
                else if (formula == "ERG" || formula == "UP")
                {
                    // ERG and UP choose their quantity columns by value count. Without values, the
                    // word count of strValue decides. Up to two values give MENGE/MENGE2, four
                    // give MENGE to MENGE4, and three add no quantity columns.
                    if (valueCount <= 0 && !string.IsNullOrEmpty(strValue))
                    {
                        retVal = AddColumnsReference(hasEqualSign, strValue, retVal);
                    }
                    else if (valueCount <= 2)
                    {
                        retVal = AddColumns2Values(hasEqualSign, retVal);
                    }
                    else if (valueCount == 4)
                    {
                        retVal = AddColumns4Values(hasEqualSign, retVal);
                    }

                    retVal += strTypes;
                }
                else if (formula == "PL")
                {
                    retVal += "INDEX1,";

                    if (hasEqualSign)
                    {
                        retVal += "INDEX2,";
                    }

                    retVal += strTypes;
                }
                else if (formula == "ERGD")
                {
                    retVal += "INDEX1,INTVAL1,";
                    retVal += strTypes;
                }
            }

            // Every branch appends 'COL,', and only the final comma is removed here.
            retVal = retVal.TrimEnd(',');

            if (createOrte)
            {
                retVal += ",ARTIKELBEZEICHN) ";
            }
            else
            {
                retVal += ") ";
            }

            return retVal;
        }

        /// <summary>
        /// Appends four quantity columns, plus INDEX1 when hasEqualSign is set.
        /// </summary>
        private static string AddColumns4Values(bool hasEqualSign, string sqlStr)
        {
            sqlStr += "MENGE,MENGE2,MENGE3,MENGE4,";

            if (hasEqualSign)
            {
                sqlStr += "INDEX1,";
            }

            return sqlStr;
        }

        /// <summary>
        /// Appends two quantity columns, plus INDEX1 when hasEqualSign is set.
        /// </summary>
        private static string AddColumns2Values(bool hasEqualSign, string sqlStr)
        {
            sqlStr += "MENGE,MENGE2,";

            if (hasEqualSign)
            {
                sqlStr += "INDEX1,";
            }

            return sqlStr;
        }

        /// <summary>
        /// Chooses the columns by the number of space-separated words in strValue. '3 4' adds
        /// MENGE,MENGE2, and three words add nothing.
        /// </summary>
        private static string AddColumnsReference(bool hasEqualSign, string strValue, string sqlStr)
        {
            char[] splitter = new char[] { ' ' };

            string[] lineItems = strValue.Split(splitter, StringSplitOptions.RemoveEmptyEntries);

            if (lineItems.Length == 2)
            {
                sqlStr = AddColumns2Values(hasEqualSign, sqlStr);
            }
            else if (lineItems.Length == 4)
            {
                sqlStr = AddColumns4Values(hasEqualSign, sqlStr);
            }

            return sqlStr;
        }

        /// <summary>
        /// Rewrites a formula containing '^' when it has at least three + - * / operators. The text
        /// before the first operator becomes p, and the result is 'ERG ' + p + 'o' + p + '-o' + the
        /// text from the third operator on. '2*3+4-5^2' becomes 'ERG 2o2-o-5^2'. With fewer
        /// operators the formula stays unchanged.
        /// </summary>
        private void replacePowerOFValue(Datenart11 locD11)
        {
            if (locD11.strValue.Contains("^"))
            {
                List<int> items = new List<int>();

                string strFormNew = locD11.strValue;

                char[] thisChar = strFormNew.ToCharArray();

                for (int i = 0; i < thisChar.Length; i++)
                {
                    switch (thisChar[i])
                    {
                        case '*':
                            break;
                        case '+':
                            break;
                        case '-':
                            break;
                        case '/':
                            break;
                        default:
                            continue;
                    }
                    int g = i;
                    items.Add(g);
                }

                if (items.Count < 3)
                {
                    return;
                }

                string strPart = strFormNew.Substring(0, items[0]);

                locD11.strValue = @"ERG " + strPart + "o" + strPart + "-o" + strFormNew.Substring(items[2]);
            }
        }

        /// <summary>
        /// Checks whether POS holds the OZ for this stage, reconnecting first when the command's
        /// connection is not open. Any exception returns false, including the one from a null
        /// command before the first connection.
        /// </summary>
        public bool existsOZ(string OZ)
        {
            try
            {
                if (odbcComm.Connection.State != ConnectionState.Open)
                {
                    bool est = establishDBConnection();
                }

                odbcComm.CommandText = "select count(*) from POS" + whereClauseCompProject + " and POSNUM='" + escapeSqlText(OZ) + "'";

                if ((int)odbcComm.ExecuteScalar() > 0)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Checks whether the current quantity table, LVAIGH or REBFIGH for REB, already has rows
        /// with this FALL number. Any exception returns false.
        /// </summary>
        public bool existsBrzPageNumber(int number)
        {
            try
            {
                if (odbcComm.Connection.State != ConnectionState.Open)
                {
                    bool est = establishDBConnection();
                }

                string tN = getTableName();

                odbcComm.CommandText = "select count(*) from " + tN + whereClauseCompProject + " and FALL=" + number;

                if ((int)odbcComm.ExecuteScalar() > 0)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        private string getTableName()
        {
            string tN = "LVAIGH";
            // isREB is set through setQuatityType.
            if (isREB)
            {
                tN = "REBFIGH";
            }

            return tN;
        }

        /// <summary>
        /// Returns max(FALL)+1 for the current table. An empty table yields a DBNull whose text
        /// does not parse, which gives 0 and so 1, and any exception also gives 1.
        /// </summary>
        public int getNextBrzPageNumber(bool _isREB)
        {
            int retVal = 0;
            try
            {
                if (odbcComm.Connection.State != ConnectionState.Open)
                {
                    bool est = establishDBConnection();
                }

                string tN = getTableName();

                odbcComm.CommandText = "select max(FALL) from " + tN + " " + whereClauseCompProject;
                if (!int.TryParse(odbcComm.ExecuteScalar().ToString(), out retVal))
                {
                    retVal = 0;
                }
            }
            catch
            {
                return 1;
            }

            retVal += 1;

            return retVal;
        }

        /// <summary>
        /// Same max+1 scheme for AZNUM, so stored numbers '001' and '002' give 3.
        /// </summary>
        public int getNextAZNumber()
        {
            int retVal = 0;
            try
            {
                if (odbcComm.Connection.State != ConnectionState.Open) { bool est = establishDBConnection(); }

                string tN = getTableName();

                odbcComm.CommandText = "select max(AZNUM) from " + tN + " " + whereClauseCompProject;
                if (!int.TryParse(odbcComm.ExecuteScalar().ToString(), out retVal))
                {
                    retVal = 0;
                }
            }
            catch
            {
                return 1;
            }

            retVal += 1;

            return retVal;
        }

        /// <summary>
        /// Next numeric location id from ORTE as max+1. A maximum that is not a number, such as a
        /// named location, fails TryParse and yields 1.
        /// </summary>
        public int GetNextOrtNumber()
        {
            int retVal = 0;
            try
            {
                if (odbcComm.Connection.State != ConnectionState.Open)
                {
                    bool est = establishDBConnection();
                }

                string tN = getTableName();

                odbcComm.CommandText = "select max(ortnr) from ORTE " + whereClauseCompProject;
                if (!int.TryParse(odbcComm.ExecuteScalar().ToString(), out retVal))
                {
                    retVal = 0;
                }
            }
            catch
            {
                return 1;
            }

            retVal += 1;
            return retVal;
        }

        /// <summary>
        /// Counts the ORTE rows with this id for the stage. Unlike the methods above, it does not
        /// reconnect first.
        /// </summary>
        public bool isOrtID_existing(string brzOrtID)
        {
            odbcComm.CommandText = "select count(*) from ORTE " + whereClauseCompProject + " and ORTNR='" + escapeSqlText(brzOrtID) + "'";

            if ((int)odbcComm.ExecuteScalar() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the stage already has at least one ORTE row. The exports use it to switch
        /// createOrte on.
        /// </summary>
        public bool hasAnyOrt()
        {
            odbcComm.CommandText = "select count(*) from ORTE " + whereClauseCompProject;

            if ((int)odbcComm.ExecuteScalar() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Empty result layout for getProcessTime: location, description, summed quantity, average
        /// days and end date.
        /// </summary>
        private DataTable getResultTable()
        {
            DataTable dt = new DataTable("tltltl");
            dt.Columns.Add("OrtNr", typeof(string));
            DataColumn bezeichnung = dt.Columns.Add("Bezeichnung", typeof(string));
            DataColumn mittel = dt.Columns.Add("Menge", typeof(double));
            DataColumn stunden = dt.Columns.Add("TageMittel", typeof(double));
            DataColumn eDatum = dt.Columns.Add("Enddatum", typeof(DateTime));

            return dt;
        }

        /// <summary>
        /// Sums LFILV quantities per location joined with ORTE for the stage, ordered by location
        /// number. On failure it shows the message and returns null.
        /// </summary>
        public DataTable getWorksStepsTime()
        {
            string mssg = "";
            DataTable dtbl = getDataTableFromAdapter(
                "select ORTE.ortnr,ORTE.bez,sum(LFILV.menge) " +
                "from ORTE inner join LFILV " +
                "on ORTE.ortnr=LFILV.ortnr " +
                "where ORTE.firmanr=" + companyNr + " and ORTE.projektnr='" + escapeSqlText(projectNrStadium) + "'" + " " +
                "group by ORTE.ortnr,ORTE.bez " +
                "order by ORTE.ortnr", out mssg);

            if (dtbl == null)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage(mssg, "Hinweis", null);

                return null;
            }

            return dtbl;
        }

        /// <summary>
        /// Turns summed hours per location into a sequential schedule. Each location takes hours /
        /// 8 / employees days and starts where the previous one ended. 80 hours with 2 employees
        /// gives 5.0 days, so the next location starts five days later. Zero employees gives an
        /// infinite day count, which AddDays rejects with an exception.
        /// </summary>
        public DataTable getProcessTime(int employees, DateTime start)
        {
            DataTable dtblSource = getWorksStepsTime();
            Dictionary<string, sollstunden> sollsDict = new Dictionary<string, sollstunden>();
            sollstunden sll = null;

            if (dtblSource == null)
            {
                return getResultTable();
            }

            foreach (DataRow rw0 in dtblSource.Rows)
            {
                sll = new sollstunden();

                sll.OrtNr = rw0["ortnr"].ToString();
                sll.Bezeichnung = rw0["bez"].ToString();
                // The third column is the unnamed sum and is parsed with the current culture.
                sll.stunden = double.Parse(rw0[2].ToString());

                // The query groups by number and description, so one number with two descriptions
                // arrives twice, and both sums are merged here.
                if (!sollsDict.ContainsKey(sll.OrtNr))
                {
                    sollsDict.Add(sll.OrtNr, sll);
                }
                else
                {
                    sollsDict[sll.OrtNr].stunden += sll.stunden;
                }
            }

            DataTable dtbl = getResultTable();
            double mittel = 0;
            DateTime startDate = start;
            DateTime endDate = System.DateTime.Today;

            foreach (sollstunden item in sollsDict.Values)
            {
                DataRow newRow = dtbl.NewRow();
                newRow["OrtNr"] = item.OrtNr;
                newRow["Bezeichnung"] = item.Bezeichnung;
                newRow["Menge"] = Math.Round(item.stunden, 1);

                mittel = (item.stunden / 8) / employees;
                endDate = startDate.AddDays(mittel);

                newRow["TageMittel"] = Math.Round(mittel, 1);
                newRow["Enddatum"] = endDate;

                dtbl.Rows.Add(newRow);
                startDate = endDate;
            }

            return dtbl;
        }

        /// <summary>
        /// Makes sure a location exists in ORTE and returns its id, or '' for an empty Guid. A
        /// location without an id gets its name as id, or the next numeric id when it has no name.
        /// The ORTE row is then inserted with the given description unless that id already exists.
        /// An insert error is shown and returns ''.
        /// </summary>
        public string testAndAddOrtID(string ortBezeichnung, Guid locationID)
        {
            if (locationID == Guid.Empty)
            {
                return "";
            }

            bool retVal = establishDBConnection();


            sytaTec.Garvotor_Location garvotor_loc;

            // The location object is read even when HasBrzOrtID returns false, so the out value
            // has to be set in that case.
            if (!sytaTec.Garvotor_Locations.Instance.HasBrzOrtID(locationID, out garvotor_loc))
            {
                if (string.IsNullOrWhiteSpace(garvotor_loc.Name))
                {
                    garvotor_loc.BrzOrtID = GetNextOrtNumber().ToString();
                }
                else
                {
                    garvotor_loc.BrzOrtID = garvotor_loc.Name;
                }
            }

            // The existence check also runs for known locations, so an ORTE row removed by
            // clearGARVOTORData is created again.
            if (!isOrtID_existing(garvotor_loc.BrzOrtID))
            {
                odbcComm.CommandText = "insert into ORTE (FIRMANR," + "PROJEKTNR,ORTNR,BEZ) " + "values (" +
                      "'" + escapeSqlText(companyNr) + "','" +
                      escapeSqlText(projectNrStadium) + "','" +
                      escapeSqlText(garvotor_loc.BrzOrtID) + "','" +
                       escapeSqlText(ortBezeichnung) + "'" + ")";

                try
                {
                    int retVal2 = odbcComm.ExecuteNonQuery();
                }
                catch (global::System.Exception ex)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage(ex.Message, "Fehler", null);

                    return "";
                }
            }
            return garvotor_loc.BrzOrtID;
        }

        /// <summary>
        /// Adds an item's quantity to LFILV for its location and OZ. Items without a location id or
        /// OZ, or with an OZ missing from POS, are skipped. A new pair is inserted, and an existing
        /// one is updated with the sum: stored 4.5 plus 2.0 gives 6.5.
        /// </summary>
        public void updateOrInsertOrteMengen(Datenart11 mO, double result)
        {
            if (mO.brzOrtID == "")
            {
                return;
            }

            if (mO.position.oz == "")
            {
                return;
            }

            if (!isPositionExisting(mO))
            {
                return;
            }

            odbcComm.CommandText = "select count(*) from LFILV " + whereClauseCompProject +
                " and ORTNR='" + escapeSqlText(mO.brzOrtID) + "' and OZ='" + escapeSqlText(mO.position.oz) + "'";

            if ((int)odbcComm.ExecuteScalar() == 0)
            {
                odbcComm.CommandText = "insert into LFILV (FIRMANR," + "PROJEKTNR," +
                "OZ,ORTNR,MENGE" + ") " + "values (" +
                    "'" + escapeSqlText(companyNr) + "','" +
                    escapeSqlText(projectNrStadium) + "','" +
                    escapeSqlText(mO.position.oz) + "','" +
                    escapeSqlText(mO.brzOrtID) + "'," +
                    string.Format("{0}", result).Replace(",", ".") + ")";
            }
            else
            {
                odbcComm.CommandText = "select MENGE from LFILV " + whereClauseCompProject +
                      " and ORTNR='" + escapeSqlText(mO.brzOrtID) + "' and OZ='" + escapeSqlText(mO.position.oz) + "'";

                double priorValue = 0;

                // A NULL MENGE gives an empty string, TryParse fails, and the prior value counts
                // as 0.
                bool retVal = double.TryParse(odbcComm.ExecuteScalar().ToString(), out priorValue);

                // Prior values within 0.001 of zero are not added.
                if (Math.Abs(priorValue) > 0.001)
                {
                    result = result + priorValue;
                }

                odbcComm.CommandText = "update LFILV " + "set MENGE=" + string.Format("{0}", result).Replace(",", ".") +
                    " " + whereClauseCompProject +
                    " and ORTNR='" + escapeSqlText(mO.brzOrtID) + "' and OZ='" + escapeSqlText(mO.position.oz) + "'";
            }

            try
            {
                int retVal = odbcComm.ExecuteNonQuery();
            }
            catch (global::System.Exception ex)
            {
                DialogResult result2 = garvotorMessageBox.ShowMessage(ex.Message, "Fehler", null);
            }
        }

        /// <summary>
        /// Reports whether LVAIGH or REBFIGH has rows for the stage. The argument chooses the
        /// table, not the isREB field.
        /// </summary>
        public bool hasQuantityEntrys(bool isREB)
        {
            string tN = "LVAIGH";
            if (isREB)
            {
                tN = "REBFIGH";
            }

            odbcComm.CommandText = "select count(*) from " + tN + " " + whereClauseCompProject;

            if ((int)odbcComm.ExecuteScalar() > 0)
            {
                return true;
            }

            return false;
        }

        private bool isPositionExisting(Datenart11 mO)
        {
            odbcComm.CommandText = "select count(*) from POS " + whereClauseCompProject + " and POSNUM='" + escapeSqlText(mO.position.oz) + "'";

            if ((int)odbcComm.ExecuteScalar() == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the main project number from the project information and picks a stage. Several
        /// stages from getStadien open a frmStadien dialog, exactly one is used directly, and
        /// otherwise the main number itself is used. The REB formula catalog is then refreshed. It
        /// returns false only when getStadien reports a message, and with an empty project number
        /// nothing is looked up.
        /// </summary>
        public bool setStadium()
        {
            projectNrMain = Projekt._Instance._Projektinformationen._ProjectBRZNr.Trim();

            if (Projekt._Instance._Projektinformationen._ProjectBRZNr.Trim() != "")
            {
                string retMssg = "";
                List<stadienBRZ> stadienListe = _Instance.getStadien(out retMssg);

                if (retMssg != "")
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage(retMssg, "Verbindungsfehler", null);

                    return false;
                }

                // Without a message, getStadien puts the main project first, so more than one
                // entry means PROJEKTPROD listed further stages.
                if (stadienListe.Count > 1)
                {
                    frmStadien frmS = new frmStadien(stadienListe);
                    DialogResult dr = frmS.ShowDialog();
                }
                else if (stadienListe.Count == 1)
                {
                    _Instance.projectNrStadium = stadienListe[0].ProjNr;
                }
                else
                {
                    _Instance.projectNrStadium = _Instance.projectNrMain;
                }
                _Instance.refreshRebFormulas();
            }

            return true;
        }

        /// <summary>
        /// Stores the export options. schaetzMenge becomes 1 or 0 from the flag.
        /// </summary>
        public void setOptions(bool isSchaetzmenge, bool createVAMengen, bool createOrteExt, bool isAllFormualsExt)
        {
            if (isSchaetzmenge)
            {
                schaetzMenge = 1;
            }
            else
            {
                schaetzMenge = 0;
            }

            isVA = createVAMengen;
            createOrte = createOrteExt;
            isAllFormulas = isAllFormualsExt;
        }

        public void setQuatityType(bool isREBext)
        {
            isREB = isREBext;
        }

        // Format ohne BRZ-Text
        public bool startDB_ExportResults(List<mengenObj> listOfObj, frmWait fW)
        {
            // Collects per-OZ totals for the result export. It first adds each object's direct
            // positions after writeResult and then the km items found in POS. Zero-flagged and
            // split items are skipped, and H-flagged items count only through a stored
            // splitResult. writeMassSum then writes a comment line and an OHM value line per OZ.
            // Any exception shows a message and returns false before anything is summed out.
            sumDict = new Dictionary<string, massSum>();

            fW.Show();
            double result = 0;


            fW.setActionText = "LVAIGH wird fertiggestellt";
            Application.DoEvents();
            // This export writes no location column, and the field stays false until setOptions or
            // another export sets it again.
            createOrte = false;

            try
            {
                foreach (mengenObj mengenObjItem in listOfObj)
                {
                    fW.setText = mengenObjItem.ObjectName;
                    Application.DoEvents();
                    bool retVal = mengenObjItem.writeResult();

                    foreach (lvPosition item in mengenObjItem.LvPosListDirect)
                    {
                        addMassSumm(item.oz, item.posSumValue);

                        // A position with a zero quantity is reported and still summed.
                        if (Math.Abs(item.posSumValue) < 0.001)
                        {
                            exportD11._Instance.addError(item.oz + " " + item.ShortText + " Menge= 0", mengenObjItem.ObjectName);
                        }
                    }
                }

                foreach (Datenart11 item in exportD11._Instance.ListD11)
                {
                    if (item.modulTyp == da11Typ.km && item.flag != Datenart11.Kennzeichen.zero)
                    {
                        bool isPosition = isPositionExisting(item);
                        fW.setText = item.objectName;
                        Application.DoEvents();
                        if (isPosition)
                        {
                            if (item.isSplitted == false)
                            {
                                if (item.splitResult < 0.001)
                                {
                                    if (item.flag != Datenart11.Kennzeichen.H)
                                    {
                                        if (item.getResult(out result))
                                        {
                                            addMassSumm(item.position.oz, result);
                                        }
                                        else
                                        {
                                            exportD11._Instance.addError("In der Formel: " + item.strValue + "\r\n" + "ist keine Durchführung möglich.", item.objectName);
                                        }
                                    }
                                }
                                else
                                {
                                    addMassSumm(item.position.oz, item.splitResult);
                                }
                            }
                        }
                    }
                }
            }

            catch (global::System.Exception ex)
            {
                garvotorMessageBox.ShowMessage("Fehler beim Schreiben der Abrechnungszeile: " + ex.Message, "Fehler", null);

                return false;
            }

            // writeMassSum runs only when neither loop threw.
            writeMassSum(fW);

            return true;
        }

        //Format für VA - Mengenvergabe
        public bool startDB_ExportVA(List<mengenObj> listOfObj)
        {
            // Gathers VA quantities per OZ and writes them into POS.MENGE after frmVA_Mengen has
            // shown them. VolumeObjectFree objects contribute all their positions, and other
            // objects only their direct ones. Unsplit km items then add a positive splitResult, or
            // else their evaluated formula unless flagged H. After a cancel, the user may abort
            // with false. Otherwise the totals are written even after a cancel.
            VAMengen.Clear();

            frmWait fW = new frmWait();
            fW.Show();
            fW.setActionText = "POS-Mengen werden ermittelt";
            Application.DoEvents();

            try
            {
                foreach (mengenObj mengenObjItem in listOfObj)
                {
                    fW.setText = mengenObjItem.ObjectName;
                    Application.DoEvents();
                    
                    bool retVal = mengenObjItem.writeResult();

                    if (mengenObjItem is VolumeObjectFree)
                    {
                        foreach (lvPosition item in mengenObjItem.getAllPositions())
                        {
                            setVAMenge(item.oz, item.posSumValue);
                        }
                    }
                    else
                    {
                        foreach (lvPosition item in mengenObjItem.LvPosListDirect)
                        {
                            setVAMenge(item.oz, item.posSumValue);
                        }
                    }
                }

                double d = 0;
                foreach (Datenart11 da11 in exportD11._Instance.ListD11)
                {
                    if (da11.modulTyp == da11Typ.km && !da11.isSplitted && da11.flag != Datenart11.Kennzeichen.zero)
                    {
                        fW.setText = da11.objectName;
                        Application.DoEvents();
                        // Any positive splitResult is used here, while getD11Result and
                        // startDB_ExportResults require at least 0.001.
                        if (da11.splitResult > 0)
                        {
                            setVAMenge(da11.position.oz, da11.splitResult);
                        }
                        else if (da11.flag != Datenart11.Kennzeichen.H)
                        {
                            if (da11.getResult(out d))
                            {
                                setVAMenge(da11.position.oz, d);
                            }
                            else
                            {
                                exportD11._Instance.addError("In der Formel: " + da11.strValue + "\r\n" + "ist keine Durchführung möglich.", da11.objectName);
                            }
                        }
                    }
                }
            }

            catch (global::System.Exception ex)
            {
                fW.Close();
                garvotorMessageBox.ShowMessage("Fehler beim Setzen einer VA-Mengen: " + ex.Message, "Datenbankfehler", null);

                return false;
            }

            fW.Close();

            frmVA_Mengen frmVA = new frmVA_Mengen(VAMengen);
            frmVA.ShowDialog();

            if (frmVA.isCanceled)
            {
                if (DialogResult.Yes == garvotorMessageBox.ShowMessage("Die Mengen werden nicht in die Datenbank geschrieben.\nWollen Sie Den Datenexport abbrechen?", null))
                {
                    return false;
                }
            }

            writeVAMengen();

            return true;
        }


        //Format für Orte
        public bool startDB_ExportOrte()
        {
            // Runs the location export on exportD11's object list and shows the returned message
            // when it fails.
            string mssg = "";
            if (!(startDB_ExportOrte(exportD11._Instance._ListOfObj, out mssg)))
            {
                DialogResult dr = garvotorMessageBox.ShowMessage(mssg, "Hinweis", null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds location quantities. It fills the items' location ids, deletes the LFILV rows
        /// of every location the items use, and creates ORTE rows for all objects, km objects
        /// first. It then adds the evaluated quantity of each item that is not of type Mm through
        /// updateOrInsertOrteMengen. Only an empty list returns false, and an exception in the
        /// loops is shown and still returns true.
        /// </summary>
        public bool startDB_ExportOrte(List<mengenObj> listOfObj, out string mssg)
        {
            double result = 0;

            mssg = "";
            if (listOfObj.Count < 1)
            {
                mssg = "Es liegen keine Datenobjekte vor.";
                return false;
            }

            frmWait fW = new frmWait();
            fW.Show();

            try
            {
                fW.setActionText = "Ortstabellen werden überprüft.";
                Application.DoEvents();

                // fillOrteID runs before the ids below are collected.
                exportD11._Instance.fillOrteID();

                Dictionary<string, string> ortDict = new Dictionary<string, string>();

                foreach (Datenart11 da11 in exportD11._Instance.ListD11)
                {
                    // Collecting the ids first means each location's old LFILV rows are deleted
                    // once, before any new quantity is summed into them. Deleting inside the
                    // quantity loop would remove earlier additions.
                    if (!(ortDict.ContainsKey(da11.brzOrtID)))
                    {
                        ortDict.Add(da11.brzOrtID, da11.brzOrtID);
                    }
                }

                foreach (string item in ortDict.Values)
                {
                    odbcComm.CommandText = "delete from LFILV " + whereClauseCompProject + " and ORTNR='" + escapeSqlText(item) + "'";

                    // Delete errors are ignored and the next location is processed.
                    try
                    {
                        int ret = odbcComm.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                }

                int posCounter = 0;
                string odbcCommTmp = "";

                foreach (mengenObj mengenObjItem in listOfObj)
                {
                    posCounter += 1;
                    fW.setText = mengenObjItem.ObjectName;
                    Application.DoEvents();

                    // km objects are registered with a 'km-Formel: ' description.
                    if (mengenObjItem.objektType == da11Typ.km)
                    {
                        string tmpInt3 = testAndAddOrtID("km-Formel: " + mengenObjItem.ObjectName, mengenObjItem.cLink.GarvotorOrtID);
                    }
                }

                foreach (mengenObj mengenObjItem in listOfObj)
                {
                    posCounter += 1;
                    odbcCommTmp = "";
                    fW.setText = mengenObjItem.ObjectName;
                    Application.DoEvents();

                    // Other objects get a 'Fläche: ' or 'Linie: ' prefix chosen by their shape
                    // type when they are of type Mm, and no prefix otherwise.
                    if (mengenObjItem.objektType != da11Typ.km)
                    {
                        if (mengenObjItem.objektType == da11Typ.Mm)
                        {
                            if (mengenObjItem is areaOrLine)
                            {
                                if (mengenObjItem.IsArea)
                                {
                                    odbcCommTmp = "Fläche: ";
                                }
                                else
                                {
                                    odbcCommTmp = "Linie: ";
                                }
                            }
                            else if (mengenObjItem is triangleArea)
                            {
                                odbcCommTmp = "Fläche: ";
                            }
                            else if (mengenObjItem is line3D)
                            {
                                odbcCommTmp = "Linie: ";
                            }
                        }

                        string tmpInt2 = testAndAddOrtID(odbcCommTmp + mengenObjItem.ObjectName, mengenObjItem.cLink.GarvotorOrtID);
                    }
                }

                foreach (Datenart11 item in exportD11._Instance.ListD11)
                {
                    // Mm-type and zero-flagged items add no LFILV quantity here.
                    if ((item.modulTyp != da11Typ.Mm) && (item.flag != Datenart11.Kennzeichen.zero))
                    {
                        fW.setText = item.objectName;
                        Application.DoEvents();

                        string tmpInt = testAndAddOrtID(item.ortName, item.locationID);

                        if (!item.getResult(out result))
                        {
                            exportD11._Instance.addError("In der Formel: " + item.strValue + "\r\n" + "ist keine Durchführung möglich.", item.objectName);
                        }
                        else
                        {
                            updateOrInsertOrteMengen(item, result);
                        }
                    }
                }


                fW.Close();
            }

            catch (global::System.Exception ex)
            {
                fW.Close();
                garvotorMessageBox.ShowMessage(ex.Message, "Datenbankfehler", null);
            }

            return true;
        }

        /// <summary>
        /// Loads the ORTE ids and descriptions of the stage into brzOrte, reusing the dictionary,
        /// and the first description per id wins. On a query error the message is shown, and
        /// brzOrte keeps its previous contents or stays null.
        /// </summary>
        public void creatOrteDict()
        {
            string mssg = "";

            DataTable dtRes = getDataTableFromAdapter("select ORTNR, BEZ " + "from ORTE " + whereClauseCompProject, out mssg);

            if (dtRes == null)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage(mssg, "Hinweis", null);

                return;
            }

            if (brzOrte == null)
            {
                 brzOrte = new Dictionary<string, string>();
            }
            else
            {
                  brzOrte.Clear();
            }

            foreach (DataRow rw0 in dtRes.Rows)
            {
                string ortID = rw0[0].ToString();
                string brzOrtBezeichnung = rw0[1].ToString();

                if (!(brzOrte.ContainsKey(ortID)))
                {
                    brzOrte.Add(ortID, brzOrtBezeichnung);
                }
            }
        }

        /// <summary>
        /// Template-based export of all items. It resolves each item's location, computes line
        /// counters and writes a comment line for zero-flagged items or value lines otherwise.
        /// Items whose OZ is missing from POS are reported. brzOrte must come from creatOrteDict,
        /// which prepareExportDB runs, and the template from prepareSQL_stringFree. The first
        /// exception stops the loop and is recorded, yet true is returned.
        /// </summary>
        public bool startDB_Export_FreeFormulas(frmWait fW)
        {
            int szCount = 0;
            double result = 0;
            string strSQL = "";

            // A requested createOrte is kept. Otherwise it is switched on when ORTE already has
            // any row for the stage.
            createOrte = createOrte? true: hasAnyOrt();

            try
            {
                foreach (Datenart11 Datenart11Item in exportD11._Instance.ListD11)
                {
                    // An item with only a location name gets the Guid of the location with that
                    // name, when one is found.
                    if (!string.IsNullOrWhiteSpace(Datenart11Item.ortName) && Datenart11Item.locationID == Guid.Empty)
                    {
                        sytaTec.Garvotor_Location garvotor_loc = sytaTec.Garvotor_Locations.Instance.GetLocationByName(Datenart11Item.ortName);

                        if(garvotor_loc != null)
                        {
                            Datenart11Item.locationID = garvotor_loc.ID;
                        }
                    }

                    // An id unknown to brzOrte is registered through testAndAddOrtID, and the
                    // returned id is kept in ortName. An item without an id but with a named
                    // location gets the id in both ortName and brzOrtID.
                    if (!string.IsNullOrWhiteSpace(Datenart11Item.brzOrtID) && !brzOrte.ContainsKey(Datenart11Item.brzOrtID))
                    {
                        Datenart11Item.ortName = testAndAddOrtID(Datenart11Item.objectName, Datenart11Item.locationID);
                    }
                    else if (string.IsNullOrWhiteSpace(Datenart11Item.brzOrtID))
                    {
                        if (Datenart11Item.locationID != Guid.Empty)
                        {
                            if (!string.IsNullOrWhiteSpace(sytaTec.Garvotor_Locations.Instance.GetLocationByID(Datenart11Item.locationID).Name))
                            {
                                Datenart11Item.ortName = testAndAddOrtID(Datenart11Item.objectName, Datenart11Item.locationID);

                                Datenart11Item.brzOrtID = Datenart11Item.ortName;
                            }
                        }
                    }

                    bool isPosition = isPositionExisting(Datenart11Item);
                    fW.setText = Datenart11Item.objectName;
                    Application.DoEvents();

                    if (isPosition)
                    {
                        // Counters are computed before either kind of line, because both go
                        // through getSQL_stringFree.
                        setLineNumbers(Datenart11Item);


                        if (Datenart11Item.flag == Datenart11.Kennzeichen.zero)
                        {
                            strSQL = getSQL_stringFree(Datenart11Item);
                            bool retVal = writeLineToDB(strSQL, Datenart11Item.objectName);
                        }
                        else
                        {
                            // A '^' formula is rewritten into ERG form before the value line is
                            // built.
                            replacePowerOFValue(Datenart11Item);
                            createValueLineFree(Datenart11Item, out result);
                        }

                        bool test2 = int.TryParse(Datenart11Item.pageNumber.Substring(0, 4), out szCount);
                    }
                    else
                    {
                        exportD11._Instance.addError("Die Position in OZ " + Datenart11Item.position.oz + " existiert nicht im LV.", Datenart11Item.objectName);
                    }
                }
            }

            catch (global::System.Exception ex)
            {
                exportD11._Instance.addError("Fehler aufgetreten. Mögliche Ursache: Die Datenart für die Mengenkalkulation ist pro OZ nicht definiert. Derzeit wird der Wert auf 0.0 gesetzt."
                    + "\r\n" + ex.Message, "");
            }
            return true;
        }

        /// <summary>
        /// Prepares an export run. It formats the AZ number, so 7 becomes '07' for REB and '007'
        /// otherwise, publishes it to exportD11, connects and clears the error list. In the
        /// Abrechnung phase it offers to mark this AZ's existing rows as ignored. It then shows the
        /// wait form, reloads brzOrte and sets the flags by project phase. It returns false when no
        /// connection can be made.
        /// </summary>
        public bool prepareExportDB(frmWait fW)
        {
            string strNummer = exportD11._Instance.abrNummerBRZ.ToString();

            if (isREB)
            {
                brzAZnummer = strNummer.PadLeft(2, '0');
            }
            else
            {
                brzAZnummer = strNummer.PadLeft(3, '0');
            }

            exportD11._Instance.CurrentzAZ = this.brzAZnummer;

            if (!(establishDBConnection()))
            {
                return false;
            }
            solvino.GARVOTOR_errorList._Instance.clearErrors();

            if (sytaTec.Leistungsverzeichnis.Instance.ProjektPhase == sytaTec.Leistungsverzeichnis.Projektphasen.Abrechnung)
            {
                setAZtoIgnore();
            }

            fW.Show();

            creatOrteDict();

            // Ausführung writes provisional lines. Abrechnung writes final lines without the
            // estimate flag.
            if (sytaTec.Leistungsverzeichnis.Instance.ProjektPhase == sytaTec.Leistungsverzeichnis.Projektphasen.Ausführung)
            {
                ignore = 0;
                vorlaufig = 1;
            }
            else if (sytaTec.Leistungsverzeichnis.Instance.ProjektPhase == sytaTec.Leistungsverzeichnis.Projektphasen.Abrechnung)
            {
                ignore = 0;
                vorlaufig = 0;
                schaetzMenge = 0;
            }

            fW.setActionText = "Datensatz wird hochgesetzt";
            Application.DoEvents();

            return true;
        }

        /// <summary>
        /// REB variant of the item export. Like the template export, it registers unknown locations
        /// and switches createOrte on when it does. Zero-flagged items go through
        /// createCommentLine, formulas longer than 38 characters through splitDBLine and all others
        /// through createValueLine. Missing positions are reported. An exception closes the wait
        /// form and is recorded, and true is still returned.
        /// </summary>
        public bool startDB_ExportREB_Formulas(frmWait fW)
        {
            int szCount = 0;
            double result = 0;
            string strSQL = "";
            double factor = 0;

            createOrte = createOrte? true: hasAnyOrt();
            try
            {
                foreach (Datenart11 Datenart11Item in exportD11._Instance.ListD11)
                {
                    if (!string.IsNullOrWhiteSpace(Datenart11Item.brzOrtID) && !brzOrte.ContainsKey(Datenart11Item.brzOrtID))
                    {
                        Datenart11Item.ortName = testAndAddOrtID(Datenart11Item.objectName, Datenart11Item.locationID);
                        createOrte = true;
                    }
                    else if (string.IsNullOrWhiteSpace(Datenart11Item.brzOrtID))
                    {
                        if (Datenart11Item.locationID != Guid.Empty)
                        {
                            if (!string.IsNullOrWhiteSpace(sytaTec.Garvotor_Locations.Instance.GetLocationByID(Datenart11Item.locationID).Name))
                            {
                                Datenart11Item.ortName = testAndAddOrtID(Datenart11Item.objectName, Datenart11Item.locationID);

                                Datenart11Item.brzOrtID = Datenart11Item.ortName;

                                createOrte = true;
                            }
                        }
                    }

                    bool isPosition = isPositionExisting(Datenart11Item);
                    fW.setText = Datenart11Item.objectName;
                    Application.DoEvents();

                    if (isPosition)
                    {
                        if (Datenart11Item.flag == Datenart11.Kennzeichen.zero)
                        {
                            createCommentLine(Datenart11Item);
                        }
                        else
                        {
                            replacePowerOFValue(Datenart11Item);

                            // Formula text longer than 38 characters is split into several value
                            // lines.
                            if (Datenart11Item.strValue.Length > 38)
                            {
                                splitDBLine(strSQL, Datenart11Item, factor, out result);
                            }
                            else
                            {
                                createValueLine(Datenart11Item, out result);
                            }
                        }

                        bool test2 = int.TryParse(Datenart11Item.pageNumber.Substring(0, 4), out szCount);
                    }
                    else
                    {
                        exportD11._Instance.addError("Die Position in OZ " + Datenart11Item.position.oz + " existiert nicht im LV.", Datenart11Item.objectName);
                    }
                }
            }

            catch (global::System.Exception ex)
            {
                fW.Close();

                exportD11._Instance.addError("Fehler aufgetreten. Mögliche Ursache: Die Datenart für die Mengenkalkulation ist pro OZ nicht definiert. Derzeit wird der Wert auf 0.0 gesetzt."
                    + "\r\n" + ex.Message, "");
            }
            return true;
        }

        /// <summary>
        /// Adds to the running total of an OZ and creates the entry with an empty text on first
        /// use. sumDict must exist, which startDB_ExportResults ensures.
        /// </summary>
        private void addMassSumm(string OZ, double result)
        {
            if (!sumDict.ContainsKey(OZ))
            {
                massSum mO = new massSum();
                mO.text = "";
                mO.value = result;
                mO.OZ = OZ;
                sumDict.Add(OZ, mO);
                return;
            }

            sumDict[OZ].value += result;
        }

        /// <summary>
        /// Writes two rows per summed OZ: a Stern-flagged comment line, then a leer-flagged OHM
        /// value line with item.formula91 as formula text. REB mode uses createCommentLine and
        /// createValueLine. Otherwise counters are recomputed before each template line. A failure
        /// for one OZ is recorded, and the loop continues with the next.
        /// </summary>
        private void writeMassSum(frmWait fW)
        {
            Datenart11 mengenObjComm = null;
            Datenart11 mengenledit = null;
            double erg;
            foreach (massSum item in sumDict.Values)
            {
                try
                {
                    mengenObjComm = new Datenart11();
                    mengenledit = new Datenart11();

                    mengenObjComm.position.oz = item.OZ;
                    mengenObjComm.flag = Datenart11.Kennzeichen.Stern;
                    mengenObjComm.commentText = item.text;
                    // Both rows get the current page number of their OZ from PageCounterTool.
                    mengenObjComm.pageNumber = PageCounterTool._Instance.GetPageNumber(mengenObjComm.position.oz);

                    if (isREB)
                    {
                        createCommentLine(mengenObjComm);
                    }
                    else
                    {
                        setLineNumbers(mengenObjComm);

                        string SQLstr = getSQL_stringFree(mengenObjComm);                        
                        writeLineToDB(SQLstr, "Abschlusszeile");
                    }

                    mengenledit.position.oz = item.OZ;
                    mengenledit.flag = Datenart11.Kennzeichen.leer;
                    mengenledit.formula = "OHM";
                    mengenledit.strValue = item.formula91;
                    mengenledit.pageNumber = PageCounterTool._Instance.GetPageNumber(mengenledit.position.oz);

                    if(isREB)
                    {
                        createValueLine(mengenledit, out erg, true);
                    }
                    else
                    {
                        setLineNumbers(mengenledit);
                        createValueLineFree(mengenledit, out erg, true);
                    }
                }

                catch (global::System.Exception ex)
                {
                    exportD11._Instance.addError("Fehler aufgetreten. Mögliche Ursache: Die Datenart für die Mengenkalkulation ist pro OZ nicht definiert. Derzeit wird der Wert auf 0.0 gesetzt."
                        + "\r\n" + ex.Message, "");
                }
            }
        }

        /// <summary>
        /// Reads FAST codes and dates for the stage into listFinalization and splits each code into
        /// type and number. A failed query returns false.
        /// </summary>
        public bool importEndDate()
        {
            string mssg = "";

            DataTable dtbl = getDataTableFromAdapter(
                "select FAST_CODE,FAST_DATUM " +
                "from FAST " + getClauseCompProject("FAST"), out mssg);

            if (dtbl == null)
            {
                return false;
            }

            fertigStellung fS;
            foreach (DataRow rw0 in dtbl.Rows)
            {
                fS = new fertigStellung();
                SplitString(fS, rw0[0].ToString());
                fS.datum = rw0[1].ToString();
                listFinalization.Add(fS);
            }

            return true;
        }

        /// <summary>
        /// Takes the first two space-separated words, so 'AB 12' gives typ 'AB' and Nummer '12'. A
        /// code without a space leaves both unset, and further words are dropped.
        /// </summary>
        private void SplitString(fertigStellung newObj, string nameToSplitt)
        {
            string[] splitStr = nameToSplitt.Split(' ');
            if (splitStr.Length > 1)
            {
                newObj.typ = splitStr[0];
                newObj.Nummer = splitStr[1];
            }
        }

        /// <summary>
        /// Three decimals with a decimal point, followed by a comma, for numeric SQL values: 2.5
        /// gives '2.500,'.
        /// </summary>
        private string getFormatedValueWithClosingComma(double d)
        {
            return string.Format("{0:0.000}", d).Replace(",", ".") + ",";
        }

        /// <summary>
        /// Quoted text with three decimals and a decimal comma, followed by a comma: 2.5 gives
        /// "'2,500',".
        /// </summary>
        private string getFormatedValueStrWithClosingComma(double d)
        {
            return "'" + string.Format("{0:0.000}", d).Replace(".", ",") + "',";
        }

        /// <summary>
        /// Three decimals in the current culture, without any separator swap.
        /// </summary>
        private string getFormatedValueForSQLstring(double dVal)
        {
            return string.Format("{0:0.000}", dVal);
        }

        /// <summary>
        /// Three decimals with a decimal point, for numeric SQL values.
        /// </summary>
        private string getFormatedValueForSQLvalue(double dVal)
        {
            return string.Format("{0:0.000}", dVal).Replace(",", ".");
        }

        private string getFormatedValueFromInt(int iVal)
        {
            return string.Format("{0}", iVal);
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, so it's becomes it''s, and
        /// null stays null.
        /// </summary>
        private static string escapeSqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills a table over the existing connection without connecting or catching errors. The
        /// formula catalog methods depend on refreshRebFormulas running on an open connection.
        /// </summary>
        private DataTable getDataTableFromAdapterWithOpenConn(string queryString)
        {
            DataTable dataTable = null;
            dataTable = new DataTable();
            using (OdbcDataAdapter adapter = new OdbcDataAdapter(queryString, this.odbcConnection))
            {
                adapter.Fill(dataTable);
            }

            return dataTable;
        }

        /// <summary>
        /// Connects if needed and fills a table. A query failure returns null with a message that
        /// includes the query. When establishDBConnection fails, null comes back with an empty
        /// message, because that method has already shown its own dialog.
        /// </summary>
        private DataTable getDataTableFromAdapter(string queryString, out string mssg)
        {
            DataTable dataTable = null;
            mssg = "";
            try
            {
                if (establishDBConnection())
                {
                    dataTable = new DataTable();
                    using (OdbcDataAdapter adapter = new OdbcDataAdapter(queryString, this.odbcConnection))
                    {
                        int retVal = adapter.Fill(dataTable);
                    }
                }
            }
            catch (global::System.Exception ex)
            {
                dataTable = null;
                mssg = "Die Datenbank wurde nicht geöffnet.\n\nVerbindung zur BRZ-Datenbank für den REB-Katalog und " +
                    "für Stadien mit dem Befehl\n\n" + queryString + "\n\nkann nicht hergestellt werden." + "\r\n" + ex.Message;
            }

            return dataTable;
        }

        /// <summary>
        /// Deletes the project's rows from ABSATZTEXTE, LFILV, LFIGH, LVAIGH and ORTE in one
        /// transaction. Errors are ignored except for LVAIGH, whose message is returned with false.
        /// Once connected, the transaction is committed in every case, and without a connection
        /// nothing is deleted and true is returned.
        /// </summary>
        public bool clearGARVOTORData(out string mssg)
        {
            mssg = "";
            bool retVal = true;

            if (establishDBConnection())
            {
                OdbcTransaction odbcTrans = odbcConnection.BeginTransaction(IsolationLevel.Unspecified);
                odbcComm.Transaction = odbcTrans;

                odbcComm.CommandText = @"delete  from ABSATZTEXTE " + whereClauseCompProject;

                try
                {
                    int retVal1 = odbcComm.ExecuteNonQuery();
                }
                catch { }

                odbcComm.CommandText = "delete from LFILV " + whereClauseCompProject;

                try
                {
                    int retValx = odbcComm.ExecuteNonQuery();
                }
                catch { }

                odbcComm.CommandText = "delete  from LFILV " + whereClauseCompProject;

                try
                {
                    int retVal3 = odbcComm.ExecuteNonQuery();
                }
                catch { }

                odbcComm.CommandText = "delete from LFIGH " + whereClauseCompProject;
                try
                {
                    int retVal4 = odbcComm.ExecuteNonQuery();
                }
                catch { }

                odbcComm.CommandText = "delete  from LVAIGH " + whereClauseCompProject;

                try
                {
                    int retVal5 = odbcComm.ExecuteNonQuery();
                }
                catch (global::System.Exception ex)
                {
                    mssg = ex.Message;
                    retVal = false;
                }

                odbcComm.CommandText = @"delete  from ORTE " + whereClauseCompProject;

                try
                {
                    int retVal6 = odbcComm.ExecuteNonQuery();
                }
                catch {}

                // Commit runs even after a failed LVAIGH delete, so the other deletions are kept.
                odbcTrans.Commit();
            }

            return retVal;
        }

        /// <summary>
        /// Reads MEASURINGTYPE of the stage and casts it to brzME_Type. A missing row returns err
        /// with a 'not created' notice. A NULL or non-numeric value returns err with a 'not
        /// offered' notice. Negative values are raised to 0.
        /// </summary>
        public brzME_Type getREB_Type()
        {
            bool isConneted = establishDBConnection();

            odbcComm.CommandText = "select MEASURINGTYPE from PROJEKTPROD " + whereClauseCompProject;

            int rebType = 0;
            object obj = odbcComm.ExecuteScalar();
            if (obj != null)
            {
                if (!int.TryParse(obj.ToString(), out rebType))
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage("BRZ: Das Stadium " + projectNrStadium + " ist nicht angeboten.", "Hinweis", null);

                    return brzME_Type.err;
                }
            }
            else
            {
                DialogResult dr = garvotorMessageBox.ShowMessage("BRZ: Das Stadium " + projectNrStadium + " ist nicht angelegt.", "Hinweis", null);

                return brzME_Type.err;
            }

            if (rebType < 0)
            {
                rebType = 0;
            }

            return (brzME_Type)rebType;
        }

        /// <summary>
        /// Lists all companies from BETRIEB. On a query failure it returns false with a single
        /// placeholder entry.
        /// </summary>
        public bool getCompanyList(out List<companyAddress> companys, out string mssg)
        {
            companys = new List<companyAddress>();
            mssg = "";

            DataTable dtbl = getDataTableFromAdapter(
                   "select BETRNR,bez,str,plz,ort " +
                   "from BETRIEB", out mssg);

            if (dtbl == null)
            {
                companyAddress comAdr3;

                comAdr3 = new companyAddress();
                comAdr3.BetrNr = "-----------";
                comAdr3.Bezeichnung = "keine Auftragnehmerdaten (BRZ)";
                comAdr3.Strasse = "         -----";
                comAdr3.PLZ = "               -----";
                comAdr3.Ort = "                 -----";

                companys.Add(comAdr3);
                return false;
            }
            companyAddress comAdr;
            foreach (DataRow rw0 in dtbl.Rows)
            {
                comAdr = new companyAddress();
                comAdr.BetrNr = rw0[0].ToString();
                comAdr.Bezeichnung = rw0[1].ToString();
                comAdr.Strasse = rw0[2].ToString();
                comAdr.PLZ = rw0[3].ToString();
                comAdr.Ort = rw0[4].ToString();
                companys.Add(comAdr);
            }
            return true;
        }

        /// <summary>
        /// Returns the main project first, typed 'Ausschreibung', followed by every PROJEKTPROD row
        /// whose number matches projectNrMain through LIKE, so % or _ in the number widen the
        /// match. Missing project or company numbers return an empty list with a message. A failed
        /// connection returns null.
        /// </summary>
        public List<stadienBRZ> getStadien(out string errorMssg)
        {
            List<stadienBRZ> stList = new List<stadienBRZ>();
            errorMssg = "";

            if (projectNrMain.Trim() == "")
            {
                errorMssg = "Die Projektnummer wird eingegeben, wenn das GARVOTOR-Projekt aus" + "\r\n" +
                  "einem BRZ-Projekt heraus angestossen wird." + "\r\n" +
                  "Dazu kann ein BRZ-Vertrag geöffnet werden. Der BRZ-Vertrag" + "\r\n" +
                  "entspricht vom Inhalt dem eigenen Auftragnehmerstandard." + "\r\n" +
                  "Die Projektnummer eines Auftragnehmerstandards ist -7" + "\r\n" +
                  "Ein neues Projekt wird mit einer Projektnummer und Stadienkennung" + "\r\n" +
                  "auch aus dem BRZ-Bau angelegt.";
                return stList;
            }

            if (companyNr.Trim() == "")
            {
                errorMssg = "Die betriebsinterne BRZ-Nummer, die BRZ-Betriebsnummer" + "\r\n" +
                  "wird in den Vorgaben GARVOTOR-Verwaltung Firma Adresse eingegeben." + "\r\n" +
                  "Sie kann dort auch nachträglich eingetragen werden.";
                return stList;
            }

            if (!(establishDBConnection()))
            {
                errorMssg = "Datenbankverbindung nicht hergestellt";
                return null;
            }

            DataTable dtbl = getDataTableFromAdapter(
                "select PROJEKTNR,STADIENTYP from PROJEKTPROD where FIRMANR='" + escapeSqlText(companyNr) + "' " +
                "and PROJEKTNR like '" + escapeSqlText(projectNrMain) + "'", out errorMssg);

            stadienBRZ stBrz = new stadienBRZ();
            stBrz.ProjNr = projectNrMain;
            stBrz.Typ = "Ausschreibung";
            stList.Add(stBrz);

            foreach (DataRow rw0 in dtbl.Rows)
            {
                stBrz = new stadienBRZ();
                stBrz.ProjNr = rw0[0].ToString();
                stBrz.Typ = rw0[1].ToString();

                stList.Add(stBrz);
            }
            return stList;
        }

        /// <summary>
        /// Checks PROJEKTDB for the main project. It connects first only when no command exists
        /// yet.
        /// </summary>
        public bool isBRZ_projExisting()
        {
            if (odbcComm == null)
            {
                if (!establishDBConnection()) { return false; }
            }

            odbcComm.CommandText = "select count(*) from PROJEKTDB " + whereClauseCompProjectStart;

            object retVal = odbcComm.ExecuteScalar();
            if (retVal != null)
            {
                if ((int)retVal > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Collects the site address from BAOSTELLE and the standard client (AG with AGSTANDARD=1)
        /// from PROJEKTADRESSEN for a project number. Missing rows leave the fields at their
        /// defaults. A read error on the address row is shown, and the client lookup still runs.
        /// </summary>
        public projectBRZAdress getProjectAdressByID(string projNr)
        {
            projectBRZAdress projBRZAdr = new projectBRZAdress();
            string mssg;
            DataTable dt = getDataTableFromAdapter("select BEZ,ZUSATZ,STR,PLZ,ORT from"
                + "  BAOSTELLE where BAOSTELLE.PROJEKTNR = '" + escapeSqlText(projNr) + "'",
                out mssg);

            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    try
                    {
                        DataRow rw0 = dt.Rows[0];
                        projBRZAdr.Zusatz = rw0[1].ToString();
                        projBRZAdr.Strasse = rw0[2].ToString();
                        projBRZAdr.PLZ = rw0[3].ToString();
                        projBRZAdr.Ort = rw0[4].ToString();
                    }
                    catch (global::System.Exception ex)
                    {
                        DialogResult dr = garvotorMessageBox.ShowMessage(ex.Message, "Hinweis", null);
                    }
                }
            }

            if (odbcComm == null)
            {
                try
                {
                    establishDBConnection();
                }
                catch
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage("Verbindung zur BRZ-DB konnte nicht aufgebaut werden", "Hinweis", null);
                    return projBRZAdr;
                }
            }

            odbcComm.CommandText = "select AG from PROJEKTADRESSEN where PROJEKTNR='" + escapeSqlText(projNr) + "'" + " and AGSTANDARD=1";

            object objTmp = odbcComm.ExecuteScalar();
            if (objTmp != null)
            {
                // A NULL AG is skipped, so the field keeps its default.
                if (!(objTmp.Equals(System.DBNull.Value)))
                {
                    projBRZAdr.AG = (string)objTmp;
                }
            }

            return projBRZAdr;
        }

        /// <summary>
        /// Lists the company's projects from PROJEKTPROD joined with PROJEKTDB. It drops every
        /// number that appears in the company's PROJEKTADRESSEN.pnr values, as well as the numbers
        /// -5 and -6, and sorts the rest with projectBRZ's own comparison. A failed project query
        /// returns false with a placeholder entry, and a failed filter query returns false with an
        /// empty list.
        /// </summary>
        public bool getProjectListByCompany(string companyID, out List<projectBRZ> projectList, out string messg)
        {
            messg = "";

            projectList = new List<projectBRZ>();

            DataTable dt = getDataTableFromAdapter("select PROJEKTPROD.PROJEKTNR,KURZINFO,BAUVORHABEN from"
                + "  PROJEKTPROD inner join PROJEKTDB on PROJEKTPROD.PROJEKTNR = PROJEKTDB.PROJEKTNR"
                + " where PROJEKTPROD.FIRMANR = '" + escapeSqlText(companyID) + "'", out messg);

            if (dt == null)
            {
                projectBRZ pb = new projectBRZ();
                pb.ProjNr = "-------";
                pb.Kurzname = "Deckung wird behoben...";
                pb.Bauvorhaben = "keine Projektdaten vorhanden";

                projectList.Add(pb);

                return false;
            }

            List<string> pNr_filter = new List<string>();

            bool found = false;

            string strNr;

            DataTable dtblProjNrAdress = getDataTableFromAdapter("select pnr from PROJEKTADRESSEN" +
                 " where FIRMANR = '" + escapeSqlText(companyID) + "'", out messg);

            if (dtblProjNrAdress == null)
            {
                return false;
            }

            foreach (DataRow rw0 in dtblProjNrAdress.Rows)
            {
                pNr_filter.Add(rw0[0].ToString());
            }

            foreach (DataRow rw0 in dt.Rows)
            {
                found = false;
                strNr = rw0[0].ToString();

                foreach (string item in pNr_filter)
                {
                    if (item.Equals(strNr))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    if (strNr != "-5")
                    {
                        if (strNr != "-6")
                        {
                            projectBRZ pb = new projectBRZ();
                            pb.ProjNr = strNr;
                            pb.Kurzname = rw0[1].ToString();
                            pb.Bauvorhaben = rw0[2].ToString();
                            projectList.Add(pb);
                        }
                    }
                }
            }

            projectList.Sort();
            return true;
        }
    }
}
