/*
 * Rebuilds a cross-profile's in-memory model from a DataSet. The main loader reads the sections in
 * a fixed order: stations, conditions, top-level profile points, construction objects with their
 * child points, main pavements with layers, variables, macros, main-axis settings and horizons. It
 * then disposes the DataSet and moves to the first station. Pavements are read before variables,
 * because per-pavement variables look their pavement up by name. Helpers build layers, value pairs
 * and track entries from filtered rows, map planum-type text to the enum, and look up variables in
 * variablesDict. The last two methods save one macro to an XML file with its schema and load it
 * back.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using
    DevExpress.XtraBars.Navigation;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;
using TallaZo;
using solvino;
using Microsoft.Win32;
using System.Security.Permissions;
using System.CodeDom.Compiler;
using System.IO;
using veltaNia.Properties;
using System.Linq.Expressions;
using DevExpress.Utils.TreeBuilding;

namespace TallaZo
{
    public sealed partial class dynamicCrossProfile
    {

        /// <summary>
        /// Each section runs only when its table exists, so a DataSet lacking a table just skips
        /// that part. Parse failures differ by section: stations skip bad rows, but the Parse calls
        /// and casts in conditions and constructions throw and abort the rest of the load.
        /// </summary>
        private void loadFromDataSetToObjects(DataSet ds)
        {
            //--------------------------------------------------- Deckblatt

            string abschnittsbezeichung = "";

            //--------------------------------------------------- Profil

            string hauptbezugsachse = "";

            string subtyp = "";

            string pavementName = "";

            bool isParseable;

            double efDif;

            double breiteLiknsK;

            double breiteRechtsK;

            string mainAxisColor = "";

            string mainAxisLineType = "";
            //--------------------------------------------------- DeckblattEnde

            //--------------------------------------------------- Profilstationen
            if (ds.Tables.Contains(DCP_XMLTags.Profilstation))
            {

                double startStation;

                double neigung;

                // A station row is added only when both the station and the slope parse with the
                // current culture; for example, station "12.5" with slope "abc" is silently
                // dropped.
                for (int i = 0; i < ds.Tables[DCP_XMLTags.Profilstation].Rows.Count; i++)
                {

                    if (double.TryParse(ds.Tables[DCP_XMLTags.Profilstation].Rows[i][DCP_XMLTags.tagStationOfProfile].ToString(), out startStation))
                    {
                        if (double.TryParse(ds.Tables[DCP_XMLTags.Profilstation].Rows[i][DCP_XMLTags.Neigung].ToString(), out neigung))
                        {

                            addStation(startStation, neigung, false);
                        }

                    }
                }
            }

            //--------------------------------------------------- ProfilstationenEnde


            //--------------------------------------------------- Bedinugngen
            if (ds.Tables.Contains(DCP_XMLTags.Bedingung))
            {

                string leftPath = "";
                string rightPath = "";

                foreach (DataRow r in ds.Tables[DCP_XMLTags.Bedingung].Rows)
                {
                    // The column checks run per row but depend only on the table. When a file
                    // lacks an axis-name column, that path becomes "" for every condition.
                    if (ds.Tables[DCP_XMLTags.Bedingung].Columns.Contains("achsNameRight"))
                    {
                        rightPath = r["achsNameRight"].ToString();
                    }
                    else
                    {
                        rightPath = "";
                    }
                    if (ds.Tables[DCP_XMLTags.Bedingung].Columns.Contains("achsNameLeft"))
                    {
                        leftPath = r["achsNameLeft"].ToString();
                    }
                    else
                    {
                        leftPath = "";
                    }

                    // Stays 0.0 when the column is missing. When the column is present,
                    // double.Parse throws on empty or non-numeric text, which ends the whole load.
                    double lastStationOfThisConditionType = 0.0;

                    if (ds.Tables[DCP_XMLTags.Bedingung].Columns.Contains("lastStationofConditionType"))
                    {
                        lastStationOfThisConditionType = double.Parse(r["lastStationofConditionType"].ToString());
                    }

                    // The direct casts unbox the cell values, so the cells must already hold a
                    // Guid and values matching the enums. Text cells would throw
                    // InvalidCastException; sortIndex and valDef, by contrast, go through text and
                    // Parse.
                    addCondition(

                       (Guid)r[DCP_XMLTags.ObjectID],
                       (conditionType)r[DCP_XMLTags.conditionType],
                       r[DCP_XMLTags.valuePairName].ToString(),
                       r[DCP_XMLTags.valuePairNameRight].ToString(),
                       r[DCP_XMLTags.variableName].ToString(),
                       rightPath,
                       leftPath,
                       int.Parse(r[DCP_XMLTags.sortIndex].ToString()),
                       double.Parse(r[DCP_XMLTags.valDef].ToString()),
                       lastStationOfThisConditionType,
                       (GARVOTOR_profileUnit)r[DCP_XMLTags.profileUnit],
                       (conditionOperator)r[DCP_XMLTags.conditionOperator]
                       );

                }
            }

            //--------------------------------------------------- BedingungenEnde

            //--------------------------------------------------- Profilpunkte
            if (ds.Tables.Contains(DCP_XMLTags.Profilpunkt))
            {

                for (int i = 0; i < ds.Tables[DCP_XMLTags.Profilpunkt].Rows.Count; i++)
                {
                    // Only points without a parent are added to the profile here. A DBNull
                    // ParentID also gives "" from ToString, so it counts as top-level; points with
                    // a parent are attached to their construction object below.
                    if (ds.Tables[DCP_XMLTags.Profilpunkt].Rows[i]["ParentID"].ToString() == new Guid().ToString() || ds.Tables[DCP_XMLTags.Profilpunkt].Rows[i]["ParentID"].ToString() == "")
                    {
                        GARVOTOR_ProfilePoint tmpPoint = (getProfilePointFromRow(ds, ds.Tables[DCP_XMLTags.Profilpunkt].Rows[i]));


                        // The success flag is not checked, so a rejected point is dropped without
                        // notice.
                        bool succsess = addProfileObject(tmpPoint);

                    }
                }
            }





            //--------------------------------------------------- ProfilpunkteEnde

            //---------------------------------------------------Konstruktionspunkte
            if (ds.Tables.Contains(DCP_XMLTags.Konstruktionspunkt))
            {

                // Each construction row becomes a macro object that is registered first and then
                // filled with the profile points whose ParentID text equals its integer ID.
                for (int i = 0; i < ds.Tables[DCP_XMLTags.Konstruktionspunkt].Rows.Count; i++)
                {
                    string addguid = ds.Tables[DCP_XMLTags.Konstruktionspunkt].Rows[i][DCP_XMLTags.ObjectID].ToString();

                    GARVOTOR_ProfileMacro constructObj = new GARVOTOR_ProfileMacro();

                    // The unboxing cast needs the ObjectID cell to hold an int; any other stored
                    // type throws InvalidCastException.
                    constructObj._ID = (int)ds.Tables[DCP_XMLTags.Konstruktionspunkt].Rows[i][DCP_XMLTags.ObjectID];

                    constructObj._Name = ds.Tables[DCP_XMLTags.Konstruktionspunkt].Rows[i][DCP_XMLTags.name].ToString();

                    // Without a sort-index column, _SortIndex keeps whatever value a new
                    // GARVOTOR_ProfileMacro starts with.
                    if (ds.Tables[DCP_XMLTags.Konstruktionspunkt].Columns.Contains(DCP_XMLTags.tagSortindex))
                    {
                        constructObj._SortIndex = (int)ds.Tables[DCP_XMLTags.Konstruktionspunkt].Rows[i][DCP_XMLTags.tagSortindex];
                    }

                    // Station ranges are read from the DataSet before the object is registered
                    // with addConstruktionObject.
                    findPointStationRanges(ds, constructObj);


                    bool succsess = addConstruktionObject(constructObj);

                    for (int j = 0; j < ds.Tables[DCP_XMLTags.Profilpunkt].Rows.Count; j++)
                    {
                        // ParentID is compared here as text against the construction ID. The check above
                        // compares it as a string against the empty Guid, so a top-level point has
                        // a ParentID whose text differs from every construction ID.
                        if (ds.Tables[DCP_XMLTags.Profilpunkt].Rows[j][DCP_XMLTags.ParentID].ToString() == constructObj._ID.ToString())
                        {
                            GARVOTOR_ProfilePoint tmpPoint = (getProfilePointFromRow(ds, ds.Tables[DCP_XMLTags.Profilpunkt].Rows[j]));

                            // Child points go through the construction object's own addMacroPoint,
                            // not through addProfileObject, so they are not top-level profile
                            // points.
                            bool succ = constructObj.addMacroPoint(tmpPoint);

                        }
                    }
                }
            }
            //--------------------------------------------------- KonstruktionspunkteEnde




            //--------------------------------------------------- Profile
            hauptbezugsachse = "";
            // These are reset so that the values left from the earlier sections cannot leak into
            // the pavement rows.
            subtyp = "";
            pavementName = "";
            double height;

            // Every row overwrites pavementName, but only rows whose type equals typeMainPavement
            // create a pavement.
            if (ds.Tables.Contains(DCP_XMLTags.Profil))
            {

                for (int i = 0; i < ds.Tables[DCP_XMLTags.Profil].Rows.Count; i++)
                {
                    pavementName = ds.Tables[DCP_XMLTags.Profil].Rows[i][DCP_XMLTags.name].ToString();

                    if (ds.Tables[DCP_XMLTags.Profil].Rows[i][DCP_XMLTags.tagType].ToString() == GARVOTOR_Pavement.typeMainPavement)
                    {
                        hauptbezugsachse = ds.Tables[DCP_XMLTags.Profil].Rows[i][DCP_XMLTags.tagGuidMainAxis].ToString();
                        subtyp = ds.Tables[DCP_XMLTags.Profil].Rows[i][DCP_XMLTags.tagSubType].ToString();
                        abschnittsbezeichung = ds.Tables[DCP_XMLTags.Profil].Rows[i][DCP_XMLTags.tagAbschnittsbezeichnung].ToString();
                        string tmpcomment = ds.Tables[DCP_XMLTags.Profil].Rows[i][DCP_XMLTags.comment].ToString();

                        // The colour and line type are read only when the colour column exists.
                        // Otherwise they keep their earlier value: "" at first, or the value from
                        // a previous main-pavement row.
                        if (ds.Tables[DCP_XMLTags.Profil].Columns.Contains(DCP_XMLTags.tagMainAxisColor))
                        {
                            mainAxisColor = ds.Tables[DCP_XMLTags.Profil].Rows[i][DCP_XMLTags.tagMainAxisColor].ToString();
                            mainAxisLineType = ds.Tables[DCP_XMLTags.Profil].Rows[i][DCP_XMLTags.tagMainAxisLineType].ToString();
                        }

                        // A failed TryParse sets its output to 0, so an empty efHeight cell gives
                        // a height of 0 and not an error. The isParseable results are overwritten
                        // each time and never checked.
                        isParseable = double.TryParse(ds.Tables[DCP_XMLTags.Profil].Rows[i][DCP_XMLTags.efHeight].ToString(), out height);
                        isParseable = double.TryParse(ds.Tables[DCP_XMLTags.Profil].Rows[i][DCP_XMLTags.breitenDifferenz].ToString(), out efDif);
                        isParseable = double.TryParse(ds.Tables[DCP_XMLTags.Profil].Rows[i][DCP_XMLTags.breiteRechts].ToString(), out breiteRechtsK);
                        isParseable = double.TryParse(ds.Tables[DCP_XMLTags.Profil].Rows[i][DCP_XMLTags.breiteLinks].ToString(), out breiteLiknsK);

                        addMainPavement(
                            pavementName,
                            hauptbezugsachse,
                            subtyp,
                            abschnittsbezeichung,
                            "",
                            0,
                            0,
                            getPlanumsTypeByString(ds.Tables[DCP_XMLTags.Profil].Rows[i][DCP_XMLTags.tagPlanumType].ToString()),
                            height,
                            efDif,
                            breiteRechtsK,
                            breiteLiknsK,
                            false,
                            mainAxisColor,
                            mainAxisLineType,
                            false
                            );

                        // Layers must come after addMainPavement, because createLayersFromTable
                        // finds the pavement by the same name.
                        createLayersFromTable(ds, pavementName);
                    }
                }
            }
            //--------------------------------------------------- Profildaten





            //--------------------------------------------------- Variablen
            valType type;
            string variableID;
            pavementName = "";
            string varGuid = "";
            // Rows whose profilName equals the global-variable marker become profile-wide
            // variables. Every other row is handed to the pavement of that name.
            if (ds.Tables.Contains(DCP_XMLTags.Variable))
            {

                for (int i = 0; i < ds.Tables[DCP_XMLTags.Variable].Rows.Count; i++)
                {
                    varGuid = ds.Tables[DCP_XMLTags.Variable].Rows[i][DCP_XMLTags.name].ToString();
                    pavementName = ds.Tables[DCP_XMLTags.Variable].Rows[i][DCP_XMLTags.profilName].ToString();

                    if (pavementName == DCP_XMLTags.globalVariable)
                    {
                        type = getVariableTypeXML(ds.Tables[DCP_XMLTags.Variable].Rows[i][DCP_XMLTags.type].ToString());

                        bool succsess = addVariable(varGuid, type, out variableID);

                        if (type == valType.valPair)
                        {
                            // Indexing variablesDict by varGuid relies on addVariable having
                            // stored the new variable under that key. The value pairs are then
                            // filled from the valuePairs table.
                            createValPairEntrys(ds, variablesDict[varGuid]);
                        }
                    }

                    else
                    {
                        // Variables that name a pavement which does not exist are skipped.
                        GARVOTOR_Pavement thisPavement = getPavementByName(pavementName);
                        if (thisPavement != null)
                        {
                            thisPavement.fillVariablesByName(ds, varGuid);
                        }
                    }

                }
            }

            //--------------------------------------------------- VariablenEnde

            //--------------------------------------------------- Makros

            if (ds.Tables.Contains(DCP_XMLTags.Makro))
            {
                // makroID is reused across rows. A failed int.TryParse sets it to 0 and skips
                // createObjectsFromDataSet, so the macro is still added, but only with its name.
                int makroID = 0;

                for (int i = 0; i < ds.Tables[DCP_XMLTags.Makro].Rows.Count; i++)
                {
                    zendeRa.garvotorProfileMacro macro = new zendeRa.garvotorProfileMacro();
                    // The macro's _Name comes from the tagRefPointName column, while the
                    // _RefPointName set below comes from tagDependetsOn.
                    macro._Name = ds.Tables[DCP_XMLTags.Makro].Rows[i][DCP_XMLTags.tagRefPointName].ToString();
                    if (int.TryParse(ds.Tables[DCP_XMLTags.Makro].Rows[i][DCP_XMLTags.tagMacroDependsOn].ToString(), out makroID))
                    {
                        bool succsess = macro.createObjectsFromDataSet(ds, makroID);
                    }

                    // The reference-point name is set on the object that addProfileMakro returns.
                    // Internal references are built only after the macro has been added.
                    addProfileMakro(macro)._RefPointName = ds.Tables[DCP_XMLTags.Makro].Rows[i][DCP_XMLTags.tagDependetsOn].ToString();
                    zendeRa.macroManager.createInternalReferences(macro);
                }
            }

            //--------------------------------------------------- MakrosEnde
            //--------------------------------------------------- Hauptachse

            if (ds.Tables.Contains(DCP_XMLTags.Hauptachse))
            {
                // Only the first Hauptachse row is read. An empty table throws at Rows[0], and
                // text that is not a valid Guid makes the Guid constructor throw.
                _MainAxisGuid = new Guid(ds.Tables[DCP_XMLTags.Hauptachse].Rows[0][DCP_XMLTags.tagAxisGuid].ToString());
                // A failed parse leaves _Abschnittsnummer at 0.
                int.TryParse(ds.Tables[DCP_XMLTags.Hauptachse].Rows[0][DCP_XMLTags.tagAbschnittsnummer].ToString(), out _Abschnittsnummer);
                isParseable = double.TryParse(ds.Tables[DCP_XMLTags.Hauptachse].Rows[0]["breitelinks"].ToString(), out breiteLinks);
                isParseable = double.TryParse(ds.Tables[DCP_XMLTags.Hauptachse].Rows[0]["breiterechts"].ToString(), out breiteRechts);

                // The outsourced flag and its X/Y location are read only when the flag column
                // exists. Otherwise the fields keep their current values.
                if (ds.Tables[DCP_XMLTags.Hauptachse].Columns.Contains(DCP_XMLTags.tagIsOutsourced))
                {
                    isParseable = bool.TryParse(ds.Tables[DCP_XMLTags.Hauptachse].Rows[0][DCP_XMLTags.tagIsOutsourced].ToString(), out isOutsourced);
                    isParseable = int.TryParse(ds.Tables[DCP_XMLTags.Hauptachse].Rows[0][DCP_XMLTags.outsourcedLocationX].ToString(), out outsourcedLocationX);
                    isParseable = int.TryParse(ds.Tables[DCP_XMLTags.Hauptachse].Rows[0][DCP_XMLTags.outsourcedLocationY].ToString(), out outsourcedLocationY);
                }

                // IndexOf greater than -1 is the same test as Columns.Contains: textSizeSaved
                // changes only when the column is present.
                if (ds.Tables[DCP_XMLTags.Hauptachse].Columns.IndexOf(DCP_XMLTags.textSize) > -1)
                {
                    isParseable = double.TryParse(ds.Tables[DCP_XMLTags.Hauptachse].Rows[0][DCP_XMLTags.textSize].ToString(), out textSizeSaved);
                }
            }



            //--------------------------------------------------- HauptachsenEnde
            //--------------------------------------------------- Horizonte
            if (ds.Tables.Contains(DCP_XMLTags.Horizonte))
            {
                // The whole Horizonte table is passed to the shared horizon helper instance, which
                // builds its horizon array from it.
                horizonTools._Instance.createHorizonArray(ds.Tables[DCP_XMLTags.Horizonte]);
            }


            //--------------------------------------------------- HorizonteEnde



            ds.Dispose();


            // This runs last, so the first station that was loaded becomes the active one.
            calculateAtFirstStation();


        }

        /// <summary>
        /// Sets activeStation to the station of the first list entry. With an empty list,
        /// activeStation keeps its previous value.
        /// </summary>
        public void calculateAtFirstStation()
        {
            if (stationList.Count > 0)
            {
                activeStation = stationList[0]._Station;
            }
        }


        // Neue Methode zum Erstellen der Profilschichten aus dataset
        public void createLayersFromTable(DataSet ds, string pavementName)
        {
            // int.TryParse and double.TryParse assign 0 on failure, so an unparseable thickness or
            // sort index becomes 0 for that layer.
            double curValue;
            int curIndex = 0;

            GARVOTOR_Pavement pavementToExtend = getPavementByName(pavementName);

            // The single quotes in the name are doubled so the filter string stays valid; for
            // example, Lane 'A' becomes Lane ''A'' in the expression. Only layer rows whose
            // PavementName matches are added.
            foreach (DataRow r in ds.Tables[DCP_XMLTags.Schicht].Select("PavementName LIKE '" + (pavementName ?? "").Replace("'", "''") + "'"))
            {
                // A thickness that does not parse still adds the layer, with a thickness of 0.
                bool isVal = double.TryParse(r[DCP_XMLTags.tagLayerThicknes].ToString(), out curValue);
                int.TryParse(r[DCP_XMLTags.sortIndex].ToString(), out curIndex);

                pavementToExtend.addlayer(r[DCP_XMLTags.name].ToString(), curValue, curIndex);

            }
        }

        // Neue Methode zum ErstellenderProfilUmgebungsvariable aus dataset
        public void createValPairEntrys(DataSet ds, GARVOTOR_Variable var)
        {
            double curValue;
            garvotor_ValuePair newValuePair;

            // Selects the valuePairs rows whose xmlID matches the variable's name, escaping quotes
            // the same way as the layer filter. Each row adds one value pair.
            foreach (DataRow r in ds.Tables[DCP_XMLTags.valuePairs].Select("xmlID LIKE '" + (var.name ?? "").Replace("'", "''") + "'"))
            {
                newValuePair = new garvotor_ValuePair();
                // The start station is read from the ObjectID column. Text that does not parse
                // gives 0.
                bool isVal = double.TryParse(r[DCP_XMLTags.ObjectID].ToString(), out curValue);
                newValuePair.startStation = curValue;

                isVal = double.TryParse(r[DCP_XMLTags.tagActVal].ToString(), out curValue);
                newValuePair.wert = curValue;

                var.addValEntryAsObject(newValuePair);
            }
        }

        /// <summary>
        /// Turns the tracks rows of one variable into entries. Rows with an empty axis GUID become
        /// plain value pairs with a start station and a value. All other rows become track
        /// variables with a start station, an end station and an axis ID.
        /// </summary>
        public void createTrackEntrys(DataSet ds, GARVOTOR_Variable var)
        {
            double curValue;
            garvotor_ValuePair newValuePair;
            garvotor_TrackVariable newTrackVariable;

            foreach (DataRow r in ds.Tables[DCP_XMLTags.tracks].Select("xmlID LIKE '" + (var.name ?? "").Replace("'", "''") + "'"))
            {
                if (r[DCP_XMLTags.tagAxisGuid].ToString() == "")
                {

                    newValuePair = new garvotor_ValuePair();
                    // A start station that does not parse becomes 0, and the row is still added.
                    double.TryParse(r[DCP_XMLTags.stationStart].ToString(), out curValue);
                    newValuePair.startStation = curValue;
                    bool isVal = double.TryParse(r[DCP_XMLTags.tagActVal].ToString(), out curValue);
                    newValuePair.wert = curValue;
                    var.addValEntryAsObject(newValuePair);
                }
                else
                {
                    newTrackVariable = new garvotor_TrackVariable();
                    double.TryParse(r[DCP_XMLTags.stationStart].ToString(), out curValue);
                    newTrackVariable.startStation = curValue;
                    bool isVal = double.TryParse(r[DCP_XMLTags.stationEnd].ToString(), out curValue);
                    newTrackVariable.endStation = curValue;

                    // new Guid throws on axis text that is not a valid GUID, which stops the loop
                    // for the remaining rows.
                    newTrackVariable._AxisID = new Guid(r[DCP_XMLTags.tagAxisGuid].ToString());
                    var.addValEntryAsObject(newTrackVariable);
                }

            }
        }

        /// <summary>
        /// ermittelt aus dem übergebenen string den entsprechenden Planumstyp
        /// </summary>

        private GARVOTOR_planumType getPlanumsTypeByString(
            string typ)
        {
            // Matching is exact and case-sensitive. Any other text, including null, falls back to
            // ohne, the same result as the explicit "ohne" case.
            switch (typ)
            {
                case "Planumsknick":
                    {
                        return GARVOTOR_planumType.Planumsknick;
                    }
                case "ohne":
                    {
                        return GARVOTOR_planumType.ohne;
                    }
                case "parallel":
                    {
                        return GARVOTOR_planumType.parallel;
                    }
            }
            return GARVOTOR_planumType.ohne;
        }//getPlanumsTypeByString



        /// <summary>
        /// Returns null both when no entry has this key and when the entry is another variable
        /// subtype, so callers cannot tell these two cases apart.
        /// </summary>
        public GARVOTOR_valuePairVariable getvalPairVarByName(string name)
        {
            if (!variablesDict.ContainsKey(name))
            {
                return null;
            }

            if (variablesDict[name] is GARVOTOR_valuePairVariable)
            {
                return (GARVOTOR_valuePairVariable)variablesDict[name];
            }
            else
            {
                return null;
            }
        }

        public bool isVariableTrackWidth(string name)
        {
            // This searches the values by their name property, not by dictionary key. It returns
            // true as soon as any variable with that name is a GARVOTOR_TrackWidth, and false if
            // none is.
            foreach (GARVOTOR_Variable var in variablesDict.Values)
            {
                if (var.name == name)
                {
                    if (var is GARVOTOR_TrackWidth)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// speichert ein übergebenes Makroobjekt in eine übergebene Datei ab
        /// </summary>
        public bool saveMacroToFile(GARVOTOR_ProfileMacro macroToSave, string fileName, out string errMessg)
        {
            // Set first so that the success path returns an empty message.
            errMessg = "";
            try
            {
                DataSet ds = new DataSet();


                // The tables must be prepared before the macro rows are added. If preparation
                // fails, nothing is written and a fixed error text is returned.
                if (iniDataSetPointAndConstruction(ds))
                {

                    addMacroObjectToTable(macroToSave, ds);

                    // WriteSchema stores the schema with the data, so loadMacroFromFile can read
                    // the column types back with ReadSchema.
                    ds.WriteXml(fileName, XmlWriteMode.WriteSchema);


                    return true;
                }
                else
                {
                    errMessg = "Fehler beim initialisieren des XML-Datasets";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, from building the tables or writing the file, is turned into its
                // message and a false result. Nothing is thrown to the caller.
                errMessg = ex.Message;
                return false;
            }
        }//saveMacroToFile

        /// <summary>
        /// lädt ein Makro aus der übergebenen XML-Datei in das Makroobjekt
        /// </summary>
        public bool loadMacroFromFile(out GARVOTOR_ProfileMacro newMacro, string fileName, out string errMessg)
        {
            // Assigned before the try block so the out parameter holds an object even when reading
            // fails.
            newMacro = new GARVOTOR_ProfileMacro();
            errMessg = "";

            try
            {
                DataSet ds = new DataSet();

                // ReadSchema applies the schema stored in the file, which saveMacroToFile writes.
                XmlReadMode readedMode = ds.ReadXml(fileName, XmlReadMode.ReadSchema);

                string fileNameloaded = Path.GetFileNameWithoutExtension(fileName);


                // The name stored in the file is replaced by the file name without folder or
                // extension; for example, macros/Bord.xml gives the name Bord.
                newMacro = getSingelMacroFromDataSet(ds);

                newMacro._Name = fileNameloaded;
                if (newMacro != null)
                {

                    // The loaded macro is registered as a construction object, in the same way
                    // construction points are registered during the full DataSet load.
                    bool succsess = addConstruktionObject(newMacro);
                }


            }
            catch (Exception ex)
            {
                // Errors from reading or from getSingelMacroFromDataSet return false with the
                // exception message. newMacro then still holds the object created at the start, or
                // the macro already read if the failure came later.
                errMessg = ex.Message;
                return false;
            }

            return true;

        }//loadMacroFromFile


    }//class
}//namespace
