/*
 * Imports a project from an older XML format into the shared cross-profile model, the horizon
 * settings and the axis manager. loadRQ_V5fromFile drives the import: it optionally loads standard
 * horizons, adds 3D polylines from a side file, reads the whole project file into the shared
 * DataSet locDS, then runs the section builders in a fixed order before calculating the first
 * station. Each section builder reads its own tables from locDS and hands the results to the
 * dynamicCrossProfile singleton. Options, stations and point station ranges log their own errors
 * through addError. Exceptions from the other sections end the import with a false result.
 */
using DevExpress.XtraNavBar;
using torvaRel;
using solvino;
using static zendeRa.lineSegment;
using veltaNia;
using caltaBex;
using WelvaNix;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace TallaZo
{
    /// <summary>
    /// Only one instance exists, created on first access to _Instance. Because of that, locDS and
    /// the collected messages stay alive from one import to the next, and nothing in this class
    /// clears the message list.
    /// </summary>
    public sealed class oldDataFormat
    {
        /// <summary>
        /// Holds the project file after loadRQ_V5fromFile reads it, and every create method reads
        /// its tables from here, so they can only run after that load. Macros read by
        /// transformOldMakroFromFile also look up their veStat_ station tables here.
        /// </summary>
        private DataSet locDS;
        /// <summary>
        /// Messages from sections that go on after an error. The list is created on the first call
        /// to addError, and nothing in this class reads it.
        /// </summary>
        private List<String> errorMssgImport;

        #region singelton

        private static oldDataFormat instance;

        /// <summary>
        /// The constructor is private so that _Instance is the only way to get an object.
        /// </summary>
        private oldDataFormat()
        {

        }

        public static oldDataFormat _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new oldDataFormat();
                }
                return instance;
            }
        }

        #endregion singelton

        /// <summary>
        /// Builds an empty table with the point columns of the old format, so that
        /// transformOldMakroFromFile can read a standalone macro file into known column types. The
        /// table name becomes the macro name later, because createMakroFromTable takes _Name from
        /// TableName.
        /// </summary>
        private DataTable createPointTable(String tabName)
        {
            DataTable pointTable = new DataTable();
            pointTable.TableName = tabName;

            pointTable.Columns.Add("KZ", typeof(Int32));
            pointTable.Columns.Add("name", typeof(String));

            pointTable.Columns.Add("horiKZ", typeof(String));
            pointTable.Columns.Add("profLeft", typeof(String));
            pointTable.Columns.Add("dimType", typeof(String));
            pointTable.Columns.Add("condition", typeof(String));
            pointTable.Columns.Add("profRight", typeof(String));
            pointTable.Columns.Add("refPointLeft", typeof(String));
            pointTable.Columns.Add("variable1", typeof(String));
            pointTable.Columns.Add("unitX", typeof(String));
            pointTable.Columns.Add("variable2", typeof(String));
            pointTable.Columns.Add("value_KZ", typeof(String));
            pointTable.Columns.Add("refPointRight", typeof(String));
            pointTable.Columns.Add("ref_d", typeof(String));
            pointTable.Columns.Add("unitY", typeof(String));
            pointTable.Columns.Add("LP", typeof(String));
            pointTable.Columns.Add("agl", typeof(String));
            pointTable.Columns.Add("posX", typeof(String));
            pointTable.Columns.Add("ref_a", typeof(String));
            pointTable.Columns.Add("posY", typeof(String));
            pointTable.Columns.Add("LP_off", typeof(Double));
            pointTable.Columns.Add("HZ_dist", typeof(Double));
            pointTable.Columns.Add("absolute", typeof(bool));
            pointTable.Columns.Add("refPoint", typeof(String));
            pointTable.Columns.Add("useMain", typeof(bool));
            pointTable.Columns.Add("doNotReset", typeof(bool));
            pointTable.Columns.Add("fullCheck", typeof(String));

            // KZ is the key, so two rows with the same KZ break the table's unique constraint
            // while they are read.
            pointTable.PrimaryKey = new DataColumn[] { pointTable.Columns["KZ"] };

            return pointTable;
        }

        /// <summary>
        /// Creates the list lazily, so a run without errors never allocates one.
        /// </summary>
        private void addError(String mssg)
        {
            if (errorMssgImport == null)
            {
                errorMssgImport = new List<string>();
            }
            errorMssgImport.Add(mssg);
        }

        /// <summary>
        /// Reads the standard horizon file into a fresh DataSet and passes its "standardHorizons"
        /// table to horizonTools. Any exception, such as a missing or unreadable file, is
        /// swallowed, and the import goes on with whatever horizons were already set.
        /// </summary>
        private void loadStandardHorizons()
        {
            String stdPfad = Pfade._Instance._KonfigurationspfadMisc;

            String filepath = @"\standardHorizons.xml";
            DataSet loadDS = new DataSet();

            try
            {
                XmlReadMode XmlIni = loadDS.ReadXml(filepath);
                horizonTools._Instance.setHorizonsFromOldDef(loadDS.Tables["standardHorizons"]);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Turns every table of &lt;pathName&gt;\&lt;projectName&gt;\MessLinien.xml into one named
        /// line, using the table name as the line name, and adds these lines to the master
        /// project's "NullLinie" line group. Linie3D constructions in getConstructionByRow refer to
        /// this group by name.
        /// </summary>
        public void read3DpolyLines(String pathName, String projectName)
        {
            DataSet newLineDS = new DataSet();
            Double pX = 0;
            Double pY = 0;
            Double pZ = 0;
            CommonDataNamedLine newLine;

            String fName = pathName + "\\" + projectName + "\\MessLinien.xml";
            // If the file is missing, the DataSet stays empty. The group is still fetched or
            // created, but no lines are added.
            if (File.Exists(fName))
            {
                XmlReadMode xmlReadMode = newLineDS.ReadXml(fName);
            }

            CommonDataLineGroupInternal newLG = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName("NullLinie");
            // A group that already holds lines is left untouched, so importing again adds no
            // duplicate lines.
            if (newLG.LineList.Count > 0)
            {
                return;
            }

            foreach (DataTable newTab in newLineDS.Tables)
            {
                newLine = new CommonDataNamedLine();
                newLine.Name = newTab.TableName;

                foreach (DataRow newRow in newTab.Rows)
                {
                    // NS, YO and HO give the X, Y and Z values of the vertex. TryParse uses the
                    // current culture and writes 0 when it fails, so an unreadable coordinate
                    // becomes 0 rather than skipping the vertex.
                    Double.TryParse(newRow["NS"].ToString(), out pX);
                    Double.TryParse(newRow["YO"].ToString(), out pY);
                    Double.TryParse(newRow["HO"].ToString(), out pZ);
                    CommonDataLineVertex newVertex = newLine.AddPoint(pX, pY, pZ, 0d);
                }
                newLG.LineList.Add(newLine);
            }
        }

        /// <summary>
        /// Returns the text after the last backslash. For example, "C:\Data\Proj1" has its last
        /// backslash at 7 and length 13, so Substring(8, 5) gives "Proj1". A trailing backslash
        /// gives an empty name but still returns true. A path without a backslash returns false.
        /// </summary>
        public Boolean getProjectName(String pathName, out String projectName)
        {
            projectName = "";

            Int32 slashPos = pathName.LastIndexOf(@"\");
            if (slashPos == -1)
            {
                return false;
            }

            projectName = pathName.Substring(slashPos + 1, pathName.Length - slashPos - 1);

            return true;
        }

        /// <summary>
        /// Returns false with a message when the file is missing or when an exception escapes the
        /// section steps. Errors that a section catches itself only go to addError, and the result
        /// stays true. mssgText may also hold text from iniDynamicVaribles when the result is true.
        /// </summary>
        public Boolean loadRQ_V5fromFile(String fileName, Boolean loadOldStandardHorizons, out String mssgText)
        {
            mssgText = "";

            // This runs before the file check, so the horizons are replaced even when the file
            // turns out to be missing.
            if (loadOldStandardHorizons)
            {
                loadStandardHorizons();
            }

            if (!File.Exists(fileName))
            {
                mssgText = "File " + fileName + " not found";
                return false;
            }

            try
            {
                // The project name is the last folder of the file's directory. For
                // C:\Data\Proj1\x.xml, the lines are read from C:\Data\Proj1\Proj1\MessLinien.xml.
                string pathName = System.IO.Path.GetDirectoryName(fileName);
                String projectName = "";

                if (getProjectName(pathName, out projectName))
                {
                    read3DpolyLines(pathName, projectName);
                }

                // A new DataSet each time, so no tables remain from an earlier import.
                locDS = new DataSet();
                locDS.ReadXml(fileName);

                // Order matters here. Options set the section number and horizon types before the
                // dynamic variables are set up, and conditions are created before points because
                // transformOldProfilePoint looks up conditions by name.
                createOptions();
                dynamicCrossProfile._Instance.iniDynamicVaribles(ref mssgText);
                createStations();
                createStations3D();
                createVariables();
                createConditions();
                createPointsAndActiveMacros();
            }
            catch (Exception x)
            {
                mssgText = x.Message;
                return false;
            }

            // Runs only after every step finished without an escaping exception.
            dynamicCrossProfile._Instance.calculateAtFirstStation();

            return true;
        }

        /// <summary>
        /// Reads settings from the first row of "workingArea". If the table, its first row or the
        /// "actualSection" column is missing, the exception is logged, and the settings after the
        /// failing line are not applied.
        /// </summary>
        private void createOptions()
        {
            try
            {
                // The types are prepared first, and only then are the DTM and bank horizons
                // assigned by their numbers.
                horizonTools._Instance.prepareTypesForV5();

                if (locDS.Tables["workingArea"].Columns.Contains("dtm3D"))
                {
                    Int32 typeKZ = 0;
                    // When the column exists but cannot be parsed, TryParse leaves typeKZ at 0,
                    // and 0 is still passed to setTypebyKZ. The bank value below works the same
                    // way.
                    Int32.TryParse(locDS.Tables["workingArea"].Rows[0]["dtm3D"].ToString(), out typeKZ);
                    horizonTools._Instance.setTypebyKZ(GARVOTOR_horizonType.dtm, typeKZ);
                }

                if (locDS.Tables["workingArea"].Columns.Contains("dtmBank"))
                {
                    Int32 bankKZ = 0;
                    Boolean bankOK = Int32.TryParse(locDS.Tables["workingArea"].Rows[0]["dtmBank"].ToString(), out bankKZ);
                    horizonTools._Instance.setTypebyKZ(GARVOTOR_horizonType.bank, bankKZ);
                }

                // Parses straight into the profile's section number field, which becomes 0 when
                // parsing fails.
                Boolean xb = Int32.TryParse(locDS.Tables["workingArea"].Rows[0]["actualSection"].ToString(), out dynamicCrossProfile._Instance._Abschnittsnummer);
            }
            catch (Exception x)
            {
                addError("Options File not complete: " + x.Message);
            }
        }

        /// <summary>
        /// Adds one station per row of "stationen", using the station and height columns.
        /// Unreadable values become 0. An exception stops the loop at that row, while stations
        /// added before it stay. createVariables filters this same table by its name column.
        /// </summary>
        private void createStations()
        {
            Double pk = 0;
            Double h = 0;

            try
            {
                foreach (DataRow dr in locDS.Tables["stationen"].Rows)
                {
                    Double.TryParse(dr["stationen"].ToString(), out pk);
                    Double.TryParse(dr["hoehen"].ToString(), out h);

                    dynamicCrossProfile._Instance.addStation(pk, h, false);
                }
            }
            catch (Exception x)
            {
                addError("Station File not complete: " + x.Message);
            }
        }

        /// <summary>
        /// Adds a calculation station to the main axis for each row of "stationen3D". A missing
        /// table, or an axis lookup that yields null, throws on the first use. That exception is
        /// logged, and the rest of the rows are skipped.
        /// </summary>
        private void createStations3D()
        {
            Double pk = 0;

            try
            {
                AchsManager.Data.AxisObject axisOb = AchsManager.Data._Instance.getAxisObjectByGuid(dynamicCrossProfile._Instance._MainAxisGuid);
                AchsManager.Data.AxisCalculationStation axisSta;

                foreach (DataRow dr in locDS.Tables["stationen3D"].Rows)
                {
                    Boolean xb = Double.TryParse(dr["stationen"].ToString(), out pk);
                    axisSta = new AchsManager.Data.AxisCalculationStation(pk);
                    axisOb.AddCalcStation(axisSta);
                }
            }
            catch (Exception x)
            {
                addError("Station3D File not complete: " + x.Message);
            }
        }

        /// <summary>
        /// Maps the old relation symbols to operators. "&lt;" becomes groesser and "&gt;" becomes
        /// kleiner. "-", any spelling not listed (such as "&lt;=" or "=&gt;") and an empty string
        /// all give gleich. For example, "&gt;=" gives groesserGleich and "=&lt;" gives
        /// kleinerGleich.
        /// </summary>
        private conditionOperator getOperator(String oldOperator)
        {
            conditionOperator ret = conditionOperator.gleich;
            switch (oldOperator)
            {
                case "-":
                    return conditionOperator.gleich;

                case "<":
                    return conditionOperator.groesser;

                case ">":
                    return conditionOperator.kleiner;

                case "<>":
                    return conditionOperator.ungleich;

                case ">=":
                    return conditionOperator.groesserGleich;

                case "=<":
                    return conditionOperator.kleinerGleich;
            }

            return ret;
        }

        /// <summary>
        /// The conditions table is optional. Each row adds one condition to the profile, and
        /// conditions must exist before points are built, because points look them up by name.
        /// There is no catch here, so a missing column such as "relatePkt" ends the whole import
        /// with a false result.
        /// </summary>
        private void createConditions()
        {
            if (!locDS.Tables.Contains("conditions"))
            {
                return;
            }

            // These values are declared outside the loop. A row whose dimType matches no case
            // keeps the previous row's type, and the first row uses pointPointHorDist.
            conditionType oldConditionType = conditionType.pointPointHorDist;
            conditionOperator oldConditionOp = conditionOperator.gleich;

            // The unit is never read from the row, so every condition gets Prozent.
            GARVOTOR_profileUnit oldUnit = GARVOTOR_profileUnit.Prozent;
            Int32 typeKZ = 0;
            Double val1 = 0;
            Double val2 = 0;

            foreach (DataRow dr in this.locDS.Tables["conditions"].Rows)
            {
                oldConditionOp = getOperator(dr["rel"].ToString());

                switch (dr["dimType"].ToString())
                {
                    case "distHor":
                        oldConditionType = conditionType.pointPointHorDist;
                        break;

                    case "distVert":
                        oldConditionType = conditionType.pointPointVertDist;
                        break;

                    case "slope":
                        oldConditionType = conditionType.pointPointSlope;
                        break;

                    case "horDist":
                        oldConditionType = conditionType.pointHorizonVertDist;
                        break;

                    case "Number":
                        oldConditionType = conditionType.variableValue;
                        break;

                    case "varCmpr":
                        oldConditionType = conditionType.variableVariable;
                        break;
                }

                // When one of these columns is missing, its value stays 0 for every row. When a
                // column is present, a failed parse also sets 0, so values do not carry over from
                // the row before.
                if (this.locDS.Tables["conditions"].Columns.Contains("value_KZ"))
                {
                    Boolean xb = Int32.TryParse(dr["value_KZ"].ToString(), out typeKZ);
                }

                if (this.locDS.Tables["conditions"].Columns.Contains("value"))
                {
                    Boolean xb = Double.TryParse(dr["value"].ToString(), out val1);
                }

                if (this.locDS.Tables["conditions"].Columns.Contains("value2"))
                {
                    Boolean xb = Double.TryParse(dr["value2"].ToString(), out val2);
                }

                dynamicCrossProfile._Instance.addCondition(
                    oldConditionType,
                    dr["name"].ToString(),
                    dr["refPointLeft"].ToString(),
                    dr["refPointRight"].ToString(),
                    dr["rel"].ToString(),
                    dr["relatePkt"].ToString(),
                    typeKZ,
                    val1,
                    val2,
                    oldUnit,
                    oldConditionOp
                        );
            }
        }

        /// <summary>
        /// Registers each row of "variables" and then loads its values from the rows of "stationen"
        /// with the same name. For valPair variables, every row adds a value at its station. For
        /// trackWidth variables, rows with "AXIS" in horDist come in pairs that give the start and
        /// end of an axis range, and any other row adds a plain value. The method has no catch, so
        /// a missing table or a bad useMain value ends the import.
        /// </summary>
        private void createVariables()
        {
            String varName = "";

            String errorMssg = "";

            valType oldType = valType.valPair;

            garvotor_newVar newVar = null;

            Int32 varHorKZ = 0;
            Boolean startFlag = true;
            String varAxName = "";
            Boolean changeReqVar = false;
            Boolean sideFlag = false;

            AchsManager.Data.AxisTrackWidth trackItem = null;

            foreach (DataRow drt in this.locDS.Tables["variables"].Rows)
            {
                varName = drt["name"].ToString();

                oldType = getVariableType(drt["unitType"].ToString());

                // When the variable cannot be added, it gets a warning, and all of its values are
                // skipped.
                if (!dynamicCrossProfile._Instance.addVariable(varName, oldType, out errorMssg))
                {
                    dynamicCrossProfile._Instance.addError(errorMssg, "", "Warning");
                    continue;
                }

                // A fresh track item is built only for track-width variables. Its values and axis
                // ranges are filled in the row loop below.
                if (oldType == valType.trackWidth)
                {
                    trackItem = new AchsManager.Data.AxisTrackWidth();
                    trackItem.TrackWidthName = varName;
                }

                // Int32.Parse throws on an empty or non-numeric useMain, and that ends the import.
                // A value of 0 marks the side values, and any other number marks the main ones.
                if (Int32.Parse(drt["useMain"].ToString()) == 0)
                {
                    sideFlag = true;
                }
                else
                {
                    sideFlag = false;
                }

                // Single quotes are doubled for the DataTable filter syntax, so a name a'b becomes
                // name='a''b'.
                DataRow[] dra = locDS.Tables["stationen"].Select("name='" + varName.Replace("'", "''") + "'");

                // A variable with no value rows never reaches addAxisTrackWidth below.
                if (dra.Length == 0)
                {
                    continue;
                }

                foreach (DataRow dr in dra)
                {
                    // Set when the axis of a pair's start row was not found. The next row, which
                    // would close that pair, is then skipped as well.
                    if (changeReqVar)
                    {
                        changeReqVar = false;
                        continue;
                    }

                    // startFlag is shared across variables and rows. A new garvotor_newVar is made
                    // only at the start of a value or of an axis pair.
                    if (startFlag == true)
                    {
                        newVar = new garvotor_newVar();
                        newVar.name = varName;
                    }

                    // For a value pair, the station is the position and horDist is the value.
                    // Because startFlag stays true, every row gets its own object.
                    if (oldType == valType.valPair)
                    {
                        Double.TryParse(dr["stationen"].ToString(), out newVar.startStat);
                        Boolean xb = Double.TryParse(dr["horDist"].ToString(), out newVar.wert);
                        Boolean xc = dynamicCrossProfile._Instance.addValueToVariable(newVar, out errorMssg);
                        continue;
                    }

                    // Only the types above are handled. Anything else that getVariableType
                    // returned would fall through here.
                    if (oldType != valType.trackWidth)
                    {
                        continue;
                    }

                    // For example, rows (stationen 10, horDist "AXIS", LP 3) and (stationen 50,
                    // horDist "AXIS") give a range from 10 to 50 beside the axis with ID 3. The
                    // second row sets startFlag back to true for the next pair.
                    if (dr["horDist"].ToString().ToUpper().Contains("AXIS"))
                    {
                        Boolean xb = Int32.TryParse(dr["LP"].ToString(), out varHorKZ);
                        if (startFlag == true)
                        {
                            AchsManager.Data.AxisObject ao = AchsManager.Data._Instance.getAxisObjectByID(varHorKZ);

                            if (ao == null)
                            {
                                changeReqVar = true;
                                continue;
                            }

                            varAxName = ao.AidName;
                            Boolean xc = Double.TryParse(dr["stationen"].ToString(), out newVar.startStat);
                            startFlag = false;
                            continue;
                        }

                        Double.TryParse(dr["stationen"].ToString(), out newVar.endStat);
                        startFlag = true;
                        dynamicCrossProfile._Instance.addTrackItemSideAxis(trackItem, newVar.startStat, newVar.endStat, varAxName, sideFlag);
                    }
                    else
                    {
                        // A row without "AXIS" adds a plain width value at its station to the
                        // track item.
                        Boolean xb = Double.TryParse(dr["stationen"].ToString(), out newVar.startStat);
                        Boolean xc = Double.TryParse(dr["horDist"].ToString(), out newVar.wert);
                        Boolean xd = dynamicCrossProfile._Instance.addTrackItemValue(trackItem, newVar.startStat, newVar.wert, sideFlag);
                    }
                }

                // When the main axis does not accept the track item, only a warning is recorded,
                // and the import goes on.
                if (!dynamicCrossProfile._Instance._MainAxis.addAxisTrackWidth(trackItem, out errorMssg))
                {
                    dynamicCrossProfile._Instance.addError(errorMssg, "", "Warning");
                }
            }
        }

        /// <summary>
        /// Only "Arbitrary value (average)" gives a track-width variable. Every other text, known
        /// or not, gives valPair.
        /// </summary>
        private valType getVariableType(String unitType)
        {
            switch (unitType)
            {
                case "Number":
                    return valType.valPair;

                case "No Calculation":
                    return valType.valPair;

                case "Arbitrary value":
                    return valType.valPair;

                case "Arbitrary value 1":
                    return valType.valPair;

                case "Arbitrary value (average)":
                    return valType.trackWidth;
            }

            return valType.valPair;
        }

        /// <summary>
        /// Reads the station ranges of a point or macro from the table "veStat_" plus its name.
        /// Without that table, nothing is added. Each row is parsed with Double.Parse, so a bad row
        /// is logged with its start text and skipped while the other rows are still read.
        /// </summary>
        private void createPointStationranges(GARVOTOR_ProfileObject po)
        {
            if (locDS.Tables.IndexOf("veStat_" + po._Name) < 0)
            {
                return;
            }

            GARVOTOR_PointStationRange poStaRange;

            foreach (DataRow dr in this.locDS.Tables["veStat_" + po._Name].Rows)
            {
                try
                {
                    poStaRange = new GARVOTOR_PointStationRange();
                    poStaRange.startStation = Double.Parse(dr["startStationString"].ToString());
                    poStaRange.endStation = Double.Parse(dr["endStationString"].ToString());

                    po.addPointStationRange(poStaRange);
                }
                catch (System.Exception x)
                {
                    addError("Point: " + po._Name + " veStat " + dr["startStationString"].ToString() + ": " + x.Message);
                }
            }
        }

        /// <summary>
        /// Goes through "points" in table order. "Parameter" rows name a macro table and become
        /// macros. All other rows become points, unless transformOldProfilePoint returns null: for
        /// H_maxDelta rows, for rows handed to addConstructionFromRow, or when it fails.
        /// </summary>
        private void createPointsAndActiveMacros()
        {
            GARVOTOR_ProfilePoint profPoint = null;

            foreach (DataRow dr in this.locDS.Tables["points"].Rows)
            {
                if (dr["dimType"].ToString() == "Parameter")
                {
                    transformOldMacro(dr);
                    continue;
                }

                profPoint = transformOldProfilePoint(locDS.Tables["points"], dr, null);

                if (profPoint == null)
                {
                    continue;
                }

                // The ID is given before the station ranges and before the point is added to the
                // profile.
                profPoint._ID = dynamicCrossProfile._Instance.getNewObjectID();
                createPointStationranges(profPoint);
                Boolean xb = dynamicCrossProfile._Instance.addConstruktionObject(profPoint);
            }
        }

        /// <summary>
        /// Builds one macro for each row of "macrosVis", where the row's name is the name of the
        /// macro's own table in locDS. Macros that come back null are skipped.
        /// </summary>
        private void createMacros()
        {
            DataTable locMacroTab;

            String name = "";

            foreach (DataRow dr in this.locDS.Tables["macrosVis"].Rows)
            {
                name = dr["name"].ToString();

                locMacroTab = this.locDS.Tables[name];

                GARVOTOR_ProfileMacro locMacro = createMakroFromTable(locMacroTab, name);

                if (locMacro == null)
                {
                    continue;
                }

                Boolean xb = dynamicCrossProfile._Instance.addConstruktionObject(locMacro);
            }
        }

        /// <summary>
        /// Reads a standalone macro file into a table with the fixed point columns, named after the
        /// macro, and then converts it like any other macro table.
        /// </summary>
        public GARVOTOR_ProfileMacro transformOldMakroFromFile(String fileName, String macroName)
        {
            DataTable locMacroTab = createPointTable(macroName);
            XmlReadMode xmlReadMode = locMacroTab.ReadXml(fileName);

            return createMakroFromTable(locMacroTab, macroName);
        }

        /// <summary>
        /// The macro's name comes from the table's TableName. Each row goes through
        /// transformOldProfilePoint with this macro, so control-point rows look for their point
        /// inside this macro rather than in the profile.
        /// </summary>
        public GARVOTOR_ProfileMacro createMakroFromTable(DataTable oldMacroTable, String macroName)
        {
            GARVOTOR_ProfileMacro newMacro = new GARVOTOR_ProfileMacro();
            newMacro._Name = oldMacroTable.TableName;

            GARVOTOR_ProfilePoint profPoint = null;

            foreach (DataRow dr in oldMacroTable.Rows)
            {
                profPoint = transformOldProfilePoint(oldMacroTable, dr, newMacro);
                if (profPoint == null)
                {
                    continue;
                }
                profPoint._ID = dynamicCrossProfile._Instance.getNewObjectID();
                Boolean xb = newMacro.addMacroPoint(profPoint);
            }

            return newMacro;
        }

        /// <summary>
        /// Removes the old prefixes from a value field and reports the cut location. The tests run
        /// in order. "#first_" returns empty with first. "#second_" returns empty with last.
        /// "VARIABLE#" drops the first 10 characters, so "Variable#_B1" gives "B1". "AXIS" drops
        /// the first 6. Any other text comes back unchanged with first. Contains matches anywhere,
        /// but the cut always counts from the start of the text.
        /// </summary>
        private String testVariableName(String varText, out GARVOTOR_CutLocation cutLocation)
        {
            String retStr = "";

            // The length checks make sure the text is longer than each prefix. For "VARIABLE#" and
            // "AXIS", they also stop Substring from going past the end.
            if (varText.Length > 7)
            {
                if (varText.ToLower().Contains("#first_"))
                {
                    cutLocation = GARVOTOR_CutLocation.first;
                    return "";
                }
            }

            if (varText.Length > 8)
            {
                if (varText.ToLower().Contains("#second_"))
                {
                    cutLocation = GARVOTOR_CutLocation.last;
                    return "";
                }
            }

            if (varText.Length > 10)
            {
                if (varText.ToUpper().Contains("VARIABLE#"))
                {
                    retStr = varText.Substring(10);
                    cutLocation = GARVOTOR_CutLocation.first;
                    return retStr;
                }
            }

            if (varText.Length > 6)
            {
                if (varText.ToUpper().Contains("AXIS"))
                {
                    retStr = varText.Substring(6);
                    cutLocation = GARVOTOR_CutLocation.first;
                    return retStr;
                }
            }

            retStr = varText;
            cutLocation = GARVOTOR_CutLocation.first;
            return retStr;
        }

        /// <summary>
        /// The row's name selects the macro's table in locDS. If that table is missing,
        /// createMakroFromTable throws on the null table, and the import fails.
        /// </summary>
        private void transformOldMacro(DataRow dr)
        {
            DataTable macroDT = locDS.Tables[dr["name"].ToString()];
            GARVOTOR_ProfileMacro tMacro = createMakroFromTable(macroDT, dr["name"].ToString());
            createPointStationranges(tMacro);
            dynamicCrossProfile._Instance.addConstruktionObject(tMacro);
        }

        /// <summary>
        /// Cuts the name at the first "_S_". For example, "P1_S_2" gives "P1". A name without the
        /// marker comes back unchanged.
        /// </summary>
        private string getShortPointName(String oldPointName)
        {
            Int32 pos = oldPointName.IndexOf("_S_");
            String shortName = oldPointName;
            if (pos > -1)
            {
                shortName = oldPointName.Substring(0, pos);
            }

            return shortName;
        }

        private Boolean isSecondaryPoint(String oldPointName)
        {
            Int32 pos = oldPointName.IndexOf("_S_");

            if (pos > -1)
            {
                Int32 sInd;
                if (Int32.TryParse(oldPointName.Substring(pos + 1), out sInd))
                {
                    if (sInd > 1)
                    {
                        return true;
                    }

                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Attaches an extra construction to a point that already exists: the profile's point when
        /// no macro is given, otherwise the macro's. The point is found by its short name at the
        /// time this row is reached. A lookup error is logged, but the code goes on if a point was
        /// still returned.
        /// </summary>
        private void addConstructionFromRow(DataRow dr, GARVOTOR_ProfileMacro locMacro)
        {
            String locPointName = dr["name"].ToString();
            String errText = "";

            GARVOTOR_ProfilePoint locPoint = null;
            if (locMacro == null)
            {
                locPoint = dynamicCrossProfile._Instance.getPointObjektByName(getShortPointName(locPointName), out errText);
                if (errText != "")
                {
                    addError("Control point " + locPointName + " not found: " + errText);
                }
            }
            else
            {
                locPoint = locMacro.getPointObjektByName(getShortPointName(locPointName), out errText);
                if (errText != "")
                {
                    addError("Control point " + locPointName + " not found: " + errText);
                }
            }

            if (locPoint != null)
            {
                // The station table here is keyed by the full row name, including "_S_", not by
                // the short name. Without that table, the construction is not added at all.
                if (locDS.Tables.IndexOf("veStat_" + locPointName) < 0)
                {
                    return;
                }

                GARVOTOR_ProfileConstruction newCon = getConstructionByRow(locPoint, dr);

                GARVOTOR_ConstructionStationRange newCSR = null;

                // Every station range row is linked to this one construction. Double.Parse is not
                // caught here, so a bad station ends the import.
                locPoint.addConstruction(newCon);

                foreach (DataRow conDR in locDS.Tables["veStat_" + locPointName].Rows)
                {
                    newCSR = new GARVOTOR_ConstructionStationRange(locPoint);
                    newCSR.startStation = Double.Parse(conDR["startStationString"].ToString());
                    newCSR.endStation = Double.Parse(conDR["endStationString"].ToString());
                    newCSR.construction = newCon;
                    locPoint.addConstructionStationRange(newCSR);
                }
            }
        }

        /// <summary>
        /// Copies the old row's columns into a construction and then rearranges the values for a
        /// few types. Any exception returns null. transformOldProfilePoint then adds the point
        /// without a construction.
        /// </summary>
        private GARVOTOR_ProfileConstruction getConstructionByRow(GARVOTOR_ProfilePoint profilePoint, DataRow dr)
        {
            GARVOTOR_ProfileConstruction retPoint = null;
            try
            {
                retPoint = new GARVOTOR_ProfileConstruction(profilePoint);

                retPoint._ConstructionType = this.transformOldPointType(dr["dimType"].ToString());
                retPoint._Side = transfomrOldSide(dr["profLeft"].ToString());
                // The construction's name is the name of its type's enum value.
                retPoint._Name = retPoint._ConstructionType.ToString();
                GARVOTOR_CutLocation cutLoc;
                retPoint._Value1 = testVariableName(dr["variable1"].ToString(), out cutLoc);
                retPoint._Value2 = testVariableName(dr["variable2"].ToString(), out cutLoc);
                retPoint._Value3 = testVariableName(dr["ref_d"].ToString(), out cutLoc);
                retPoint._Value4 = testVariableName(dr["LP"].ToString(), out cutLoc);
                // Each call overwrites cutLoc, so only the fourth call, on the LP column, decides
                // the cut location.
                retPoint._CutLocation = cutLoc;

                retPoint._RefPointName1 = dr["refPointLeft"].ToString();
                retPoint._RefPointName2 = dr["refPointRight"].ToString();
                retPoint._RefPointName3 = dr["posX"].ToString();
                retPoint._RefPointName4 = dr["posY"].ToString();

                retPoint._Unit1 = this.transformOldUnit(dr["unitX"].ToString());
                retPoint._Unit2 = this.transformOldUnit(dr["unitY"].ToString());

                // Parallel types shift their values. The old Value2 becomes Value1, and the old
                // Value4 fills both Value2 and Value3.
                if ((retPoint._ConstructionType == GARVOTOR_profilePointConstrType.ParalleleDicke) || (retPoint._ConstructionType == GARVOTOR_profilePointConstrType.ParalleleDZ))
                {
                    retPoint._Value1 = retPoint._Value2;
                    retPoint._Value2 = retPoint._Value4;
                    retPoint._Value3 = retPoint._Value4;
                }
                else if (retPoint._ConstructionType == GARVOTOR_profilePointConstrType.Linie3D)
                {
                    // The old first value moves to Value2, and Value1 names the line group that
                    // read3DpolyLines fills.
                    retPoint._Value2 = retPoint._Value1;
                    retPoint._Value1 = "NullLinie";
                }
                else if (retPoint._ConstructionType == GARVOTOR_profilePointConstrType.Lot_auf_Horizont)
                {
                    // The first two characters give the horizon ID. For example, "05abc" gives ID
                    // 5 and keeps "05". If they are not numeric, Int32.Parse throws, and the
                    // construction becomes null.
                    if (retPoint._Value1.Length > 2)
                    {
                        retPoint._CutHorizonID = Int32.Parse(retPoint._Value1.Substring(0, 2));
                        retPoint._Value1 = retPoint._Value1.Substring(0, 2);
                    }
                }
                else if (retPoint._ConstructionType == GARVOTOR_profilePointConstrType.SP_2_Neigungen)
                {
                    retPoint.IsV5Calculation = true;
                }
            }
            catch
            {
                return null;
            }

            return retPoint;
        }

        /// <summary>
        /// Converts one row into a profile point. H_maxDelta rows only set the maximum-delta DTM
        /// horizon and return null. Rows that contain "_S_" and that isSecondaryPoint accepts go to
        /// addConstructionFromRow and also return null. Any other "_S_" row becomes a point under
        /// its short name. Any exception returns null, so the row is skipped.
        /// </summary>
        private GARVOTOR_ProfilePoint transformOldProfilePoint(DataTable pointTable, DataRow dr, GARVOTOR_ProfileMacro locMacro)
        {
            GARVOTOR_ProfilePoint retPoint;

            if (dr["dimType"].ToString() == "H_maxDelta")
            {
                Int32 hMax = 0;
                Boolean es = Int32.TryParse(dr["horiKZ"].ToString(), out hMax);

                // An unreadable horiKZ gives 0 here, because TryParse sets the out value when it
                // fails.
                horizonTools._Instance.setTypebyKZ(GARVOTOR_horizonType.dtmMaxHor, hMax);

                // The special horizons are set up again right after the type changes.
                dynamicCrossProfile._Instance.iniSpecialHorizons();

                return null;
            }

            if (dr["name"].ToString().Contains("_S_"))
            {
                if (isSecondaryPoint(dr["name"].ToString()))
                {
                    addConstructionFromRow(dr, locMacro);
                    return null;
                }
            }

            retPoint = null;

            try
            {
                retPoint = new GARVOTOR_ProfilePoint();

                if (dr["name"].ToString().Contains("_S_"))
                {
                    retPoint._Name = getShortPointName(dr["name"].ToString());
                }
                else
                {
                    retPoint._Name = dr["name"].ToString();
                }

                Int32 tKZ = 0;

                Boolean xyz = Int32.TryParse(dr["horiKZ"].ToString(), out tKZ);

                retPoint._HorizonKZ = tKZ;

                GARVOTOR_ProfileConstruction profCon = getConstructionByRow(retPoint, dr);

                // The condition column holds "name;status". The status counts as verified when,
                // trimmed and in upper case, it equals VERIFIED, so "C1; verified" gives true. A
                // text without a semicolon is ignored. A name that is not found is passed on as
                // whatever getConditionByName returns.
                if (pointTable.Columns.Contains("condition"))
                {
                    String contString = dr["condition"].ToString();
                    if (contString != "")
                    {
                        String[] cField = contString.Split(new char[] { ';' });
                        if (cField.Length > 1)
                        {
                            retPoint._Condition = dynamicCrossProfile._Instance.getConditionByName(cField[0]);
                            if (cField[1].Trim().ToUpper() == "VERIFIED")
                            {
                                retPoint._CondtionStatus = true;
                            }
                            else
                            {
                                retPoint._CondtionStatus = false;
                            }
                        }
                    }
                }

                if (profCon != null)
                {
                    retPoint.addConstruction(profCon);
                }
            }
            catch
            {
                return null;
            }

            return retPoint;
        }

        /// <summary>
        /// Maps the old unit names. "Zahl" gives einsZuN and "Bog" gives Grad. Any other text,
        /// including an empty one, gives Prozent.
        /// </summary>
        private GARVOTOR_profileUnit transformOldUnit(String type)
        {
            switch (type)
            {
                case "Prozent":
                    return GARVOTOR_profileUnit.Prozent;

                case "Zahl":
                    return GARVOTOR_profileUnit.einsZuN;

                case "Bog":
                    return GARVOTOR_profileUnit.Grad;

                case "Gon":
                    return GARVOTOR_profileUnit.Gon;
            }

            return GARVOTOR_profileUnit.Prozent;
        }

        /// <summary>
        /// Maps the old construction names to the new types. A few are renamed, such as
        /// "Verlängern_bis_Technikpunkt" to Verlängern_bis_Linie and "Knickpunkt" to Planumsknick.
        /// Any name not listed gives None.
        /// </summary>
        private GARVOTOR_profilePointConstrType transformOldPointType(String type)
        {
            GARVOTOR_profilePointConstrType newType = GARVOTOR_profilePointConstrType.None;

            switch (type)
            {
                case "Absolut":
                    return GARVOTOR_profilePointConstrType.Absolut;

                case "Relativ":
                    return GARVOTOR_profilePointConstrType.Relativ;

                case "Verlängern":
                    return GARVOTOR_profilePointConstrType.Verlängern;

                case "Verlängern_Achsabstand":
                    return GARVOTOR_profilePointConstrType.Verlängern_Achsabstand;

                case "Verlängern_bis_Technikpunkt":
                    return GARVOTOR_profilePointConstrType.Verlängern_bis_Linie;

                case "Verlängern_bis_HZ":
                    return GARVOTOR_profilePointConstrType.Verlängern_bis_HZ;

                case "Verlängern_bis_Punkt":
                    return GARVOTOR_profilePointConstrType.Verlängern_bis_Punkt;

                case "PolarAchsabstand":
                    return GARVOTOR_profilePointConstrType.PolarAchsabstand;

                case "PolarAchsabstand_absolut":
                    return GARVOTOR_profilePointConstrType.PolarAchsabstand_absolut;

                case "Polar_zu_Technikpunkt":
                    return GARVOTOR_profilePointConstrType.PolarLinienschnitt;

                case "Polar_zu_HZ":
                    return GARVOTOR_profilePointConstrType.PolarHorizontschnitt;

                case "PolarAbsoluthöhe":
                    return GARVOTOR_profilePointConstrType.PolarAbsoluthöhe;

                case "PolarRelativhöhe":
                    return GARVOTOR_profilePointConstrType.PolarRelativhöhe;

                case "Polar":
                    return GARVOTOR_profilePointConstrType.Polar;

                case "Polar3D":
                    return GARVOTOR_profilePointConstrType.Polar3D;

                case "Zwei_Neigungen":
                    return GARVOTOR_profilePointConstrType.SP_2_Neigungen;

                case "Polar_Neigung":
                    return GARVOTOR_profilePointConstrType.SP_Neigung_polar;

                case "Rechtwinklig":
                    return GARVOTOR_profilePointConstrType.Rechtwinklig;

                case "Referenz":
                    return GARVOTOR_profilePointConstrType.Referenz;

                case "Lot_auf_HZ":
                    return GARVOTOR_profilePointConstrType.Lot_auf_Horizont;

                case "Projektion_auf_l3D":
                    return GARVOTOR_profilePointConstrType.Linie3D;

                case "Bankett":
                    return GARVOTOR_profilePointConstrType.Bankett;

                case "Böschung":
                    return GARVOTOR_profilePointConstrType.Böschung;

                case "BöschungRASQ":
                    return GARVOTOR_profilePointConstrType.BöschungRASQ;

                case "Knickpunkt":
                    return GARVOTOR_profilePointConstrType.Planumsknick;

                case "Mulde":
                    return GARVOTOR_profilePointConstrType.Mulde;

                case "Graben":
                    return GARVOTOR_profilePointConstrType.Graben;

                case "Parallele_Dicke":
                    return GARVOTOR_profilePointConstrType.ParalleleDicke;

                case "Parallele_DZ":
                    return GARVOTOR_profilePointConstrType.ParalleleDZ;
            }

            return newType;
        }

        /// <summary>
        /// Only "links", in any case, gives the left side. All other text, including an empty side,
        /// gives rechts.
        /// </summary>
        private GARVOTOR_profileSide transfomrOldSide(String seite)
        {
            GARVOTOR_profileSide newSide = GARVOTOR_profileSide.rechts;

            if (seite.ToLower() == "links")
            {
                newSide = GARVOTOR_profileSide.links;
            }

            return newSide;
        }
    }
}
