/*
 * Collects, checks and clears position numbers (OZ) held in the project's data tables and in the
 * OZ link lists of manholes, pipes and connectors. getUsedOZ gathers the distinct filled numbers
 * into the static tempDict and appends them to the caller's list, and hasPositions only asks
 * whether any table holds one. deleteOnlyMissing first loads every number of the
 * Leistungsverzeichnis into lvDict through iniDict, then blanks each reference not found there and
 * logs an info entry for each one kept, while clearAllOZ empties the table columns and OZ lists
 * without any lookup. testSpecialOZ builds a localized message naming which kinds of object carry
 * their own numbers, and getLVData turns the Leistungsverzeichnis positions into a three-column
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using solvino;

namespace WeldeLin
{
    /// <summary>
    /// Haupt-Hilfsklasse um alle Positionsnummern zu finden
    /// und um unnötige Positionen zu entfernen.
    /// </summary>
    public static class clsLvTool
    {
        /// <summary>
        /// Set of numbers, keyed and valued by the number itself, so the same number from several
        /// sources is kept once. It is cleared at the start of each getUsedOZ call and read only by
        /// getUsedOZ, addOZ and the SecondPipe.getUsedOZ call, which gets it by reference.
        /// </summary>
        private static Dictionary<string, string> tempDict = new Dictionary<string, string>();

        /// <summary>
        /// Null until deleteOnlyMissing calls iniDict. testAndDel returns without change while it
        /// is null, so the public clearMissing_3_OZinTable and clearMissing_1_OZinTable leave
        /// tables untouched if called before any deleteOnlyMissing. Later calls compare against the
        /// list as it was when iniDict last ran.
        /// </summary>
        private static Dictionary<string, string> lvDict = null;

        #region build
        /// <summary>
        /// Ermittelt alle OZ in den Tabellen der Baltung,
        /// sowie Extrapositionen und Formstücke
        /// </summary>
        /// <param name="usedOZ"></param>
        /// <returns></returns>
        public static List<string> getUsedOZ(ref List<string> usedOZ)
        {
            // The numbers collect in the static tempDict, which is emptied at the start of each
            // call, so only numbers found in this call are in the result.
            tempDict.Clear();
            // These ten tables carry three number columns per row (OZ_name, OZ_name2, OZ_name3).
            // The same ten tables in the same order appear in hasPositions, deleteOnlyMissing and
            // clearAllOZ, so a new table has to be added in all four places.
            getThreeOZinTable(WeldeLin.Get().dtPositions);
            getThreeOZinTable(WeldeLin.Get().dtSchachtbauteile);
            getThreeOZinTable(WeldeLin.Get().dtLayers);
            getThreeOZinTable(WeldeLin.Get().dtSoilPositions);
            getThreeOZinTable(WeldeLin.Get().dtSoilPositionsManhole);
            getThreeOZinTable(WeldeLin.Get().dtCoverPositions);
            getThreeOZinTable(WeldeLin.Get().dtCoverPositionsManhole);
            getThreeOZinTable(WeldeLin.Get().dtManholeDepth);
            getThreeOZinTable(WeldeLin.Get().dtConnectorDepth);
            getThreeOZinTable(WeldeLin.Get().dtOptionsPipeBranches);
            // dtConnectorDepth was already read with its three columns above, so a value found
            // here is normally already in tempDict and addOZ skips it. This test checks only for
            // the empty string, so a cell of spaces, which isOZfilled rejects above, is added
            // here.
            foreach (System.Data.DataRow dr in WeldeLin.Get().dtConnectorDepth.Rows)
            {
                if (dr[clsIKTDef.OZ_name].ToString() != string.Empty)
                {
                    addOZ(dr[clsIKTDef.OZ_name].ToString());
                }
            }
            // These four tables hold a single number column per row.
            getSingleOZinTable(WeldeLin.Get().dtFormstuecke);
            getSingleOZinTable(WeldeLin.Get().dtPositionsExtra);
            getSingleOZinTable(WeldeLin.Get().dtOptionsPipeList);
            getSingleOZinTable(WeldeLin.Get().pipeOZTool.dtOptionsPipeOZList);

            // Each link in an object's OzList may hold one number; getOZinIndividualPos skips
            // links whose OZ is null or blank.
            foreach (GarvotorSchacht s in WeldeLin.Get().dictManholes.Values)
            {
                foreach (garvotorOzLink oL in s.OzList)
                {
                    getOZinIndividualPos(oL);
                }
            }
            foreach (GarvotorHaltung h in WeldeLin.Get().dictPipes.Values)
            {
                foreach (garvotorOzLink oL in h.OzList)
                {
                    getOZinIndividualPos(oL);
                }
            }
            foreach (GarvotorHausanschluss itm in WeldeLin.Get().dictConnectors.Values)
            {
                foreach (garvotorOzLink oL in itm.OzList)
                {
                    getOZinIndividualPos(oL);
                }
            }
            // A connector's end manhole is read as well. If the same manhole also sits in
            // dictManholes, its numbers are met twice and collapse into one entry in tempDict.
            foreach (GarvotorHausanschluss itm in WeldeLin.Get().dictConnectors.Values)
            {
                GarvotorHausanschluss kn = itm;
                if (kn.endManhole != null)
                {
                    foreach (garvotorOzLink oL in kn.endManhole.OzList)
                    {
                        getOZinIndividualPos(oL);
                    }
                }
            }
            //prüfe Querungen
            foreach (GarvotorHaltung h in WeldeLin.Get().dictPipes.Values)
            {
                GarvotorHaltung kn = h;
                foreach (GarvotorQuerung q in kn.ListeQuerungen)
                {
                    if (isOZfilled(q.Oz))
                    {
                        addOZ(q.Oz);
                    }
                }
                // The second pipe adds into the same dictionary, so its numbers end up in the
                // result alongside the ones collected here.
                if (kn.SecondPipe != null)
                {
                    kn.SecondPipe.getUsedOZ(ref tempDict);
                }
            }
            //connectObjects
            foreach (GarvotorHausanschluss hn in WeldeLin.Get().dictConnectors.Values)
            {
                // OZ_Einbau and OZ_Ausbau are checked and added independently, so one object can
                // contribute up to two numbers.
                foreach (connectorObjects hno in hn.extraObjects.ObjectList)
                {
                    if (isOZfilled(hno.OZ_Einbau))
                    {
                        addOZ(hno.OZ_Einbau);
                    }
                    if (isOZfilled(hno.OZ_Ausbau))
                    {
                        addOZ(hno.OZ_Ausbau);
                    }

                }
            }
            //mep
            foreach (GarvotorSchacht k in WeldeLin.Get().dictManholes.Values)
            {
                GarvotorSchacht a = k;
                // Without a MepContainer the manhole contributes nothing in this loop.
                if (a.MepContainer != null)
                {
                    foreach (manholeExtraPosition xy in a.MepContainer.posList)
                    {
                        if (isOZfilled(xy.OZ))
                        {
                            addOZ(xy.OZ);
                        }
                    }
                }
            }
            //user forml
            foreach (GARVOTOR_UserFormula itm in WeldeLin.Get()._UserFormulas)
            {
                // Formulas of type userVArType.var are skipped, so their OZ is not reported as
                // used. deleteOnlyMissing makes no such distinction and checks the OZ of every
                // formula.
                if (itm.UserVarType != userVArType.var)
                {
                    if (isOZfilled(itm.OZ))
                    {
                        addOZ(itm.OZ);
                    }
                }
            }

            // One entry per distinct number, because addOZ skips keys already in tempDict. They are
            // added to usedOZ, which holds the numbers of the modules asked before, and it is returned.
            usedOZ.AddRange(tempDict.Values);

            // The returned list is the same object passed in by ref, so the caller sees the added
            // numbers through either the argument or the return value.
            return usedOZ;
        }

        /// <summary>
        /// Null, empty or whitespace-only values count as unfilled; for example " " returns false,
        /// and so does a null reference.
        /// </summary>
        private static bool isOZfilled(string oz)
        {
            if (string.IsNullOrWhiteSpace(oz))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        

        private static void getOZinIndividualPos(garvotorOzLink oL)
        {
            if (isOZfilled(oL.OZ))
            {
                addOZ(oL.OZ);
            }
        }
        /// <summary>
        /// Callers pass only values already tested as non-empty, so the Length test holds for them.
        /// The default string comparer is ordinal and case-sensitive, so "A1" and "a1" are kept as
        /// two entries.
        /// </summary>
        private static void addOZ(string OZ)
        {
            if (OZ.Length > 0)
            {
                if (!tempDict.ContainsKey(OZ))
                {
                    tempDict.Add(OZ, OZ);
                }
            }
        }
        /// <summary>
        /// Immer 3 OZ in den Tabellen
        /// </summary>
        /// <param name="dt"></param>
        private static void getThreeOZinTable(DataTable dt)
        {
            // DBNull cells become "" through ToString and are skipped. Each row can add up to
            // three numbers, one per column.
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                if (isOZfilled(dr[clsIKTDef.OZ_name].ToString()))
                {
                    addOZ(dr[clsIKTDef.OZ_name].ToString());
                }
                if (isOZfilled(dr[clsIKTDef.OZ_name2].ToString()))
                {
                    addOZ(dr[clsIKTDef.OZ_name2].ToString());
                }
                if (isOZfilled(dr[clsIKTDef.OZ_name3].ToString()))
                {
                    addOZ(dr[clsIKTDef.OZ_name3].ToString());
                }
            }
        }

        private static void getSingleOZinTable(DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                if (isOZfilled(dr[clsIKTDef.OZ_name].ToString()))
                {
                    addOZ(dr[clsIKTDef.OZ_name].ToString());
                }
            }
        }

        #endregion
        /// <summary>
        /// Prüft ob das Projekt OZ enthält
        /// </summary>
        /// <returns></returns>
        public static bool hasPositions()
        {
            // The checks stop at the first table holding a number, so the steps further down,
            // including the write to dtConnectorDepth, run only when all earlier tables are empty.
            if(haseThreeOZinTable(WeldeLin.Get().dtPositions))
            { return true; }
            if(haseThreeOZinTable(WeldeLin.Get().dtSchachtbauteile))
            { return true; }
            if (haseThreeOZinTable(WeldeLin.Get().dtLayers))
            { return true; }
            if (haseThreeOZinTable(WeldeLin.Get().dtSoilPositions))
            { return true; }
            if (haseThreeOZinTable(WeldeLin.Get().dtSoilPositionsManhole))
            { return true; }
            if (haseThreeOZinTable(WeldeLin.Get().dtCoverPositions))
            { return true; }
            if (haseThreeOZinTable(WeldeLin.Get().dtCoverPositionsManhole))
            { return true; }
            if (haseThreeOZinTable(WeldeLin.Get().dtManholeDepth))
            { return true; }
            if (haseThreeOZinTable(WeldeLin.Get().dtConnectorDepth))
            { return true; }
            if (haseThreeOZinTable(WeldeLin.Get().dtOptionsPipeBranches))
            { return true; }

            // This loop is reached only after haseThreeOZinTable returned false for
            // dtConnectorDepth, so every OZ_name cell there already reads as empty. It still
            // writes string.Empty into each one, so this check also changes the table, for example
            // turning DBNull cells into empty strings.
            foreach (DataRow dr in WeldeLin.Get().dtConnectorDepth.Rows)
            {
                //igrno connector positions
                dr[clsIKTDef.OZ_name] = string.Empty;
            }
            if(hasSingleOZinTable(WeldeLin.Get().dtFormstuecke))
            { return true; }
            if (hasSingleOZinTable(WeldeLin.Get().dtPositionsExtra))
            { return true; }
            if (hasSingleOZinTable(WeldeLin.Get().dtOptionsPipeList))
            { return true; }
            if (hasSingleOZinTable(WeldeLin.Get().pipeOZTool.dtOptionsPipeOZList))
            { return true; }
            return false;
        }

        /// <summary>
        /// Compares only against the empty string, unlike isOZfilled. A cell holding " " therefore
        /// makes hasPositions return true, although getUsedOZ returns no number for that cell.
        /// </summary>
        private static bool haseThreeOZinTable(DataTable dtToClear)
        {
            foreach (DataRow dr in dtToClear.Rows)
            {
                if (dr[clsIKTDef.OZ_name].ToString() != string.Empty)
                {
                    return true;
                }
                if (dr[clsIKTDef.OZ_name2].ToString() != string.Empty)
                {
                    return true;
                }
                if (dr[clsIKTDef.OZ_name3].ToString() != string.Empty)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same test as haseThreeOZinTable, over the single OZ_name column only.
        /// </summary>
        private static bool hasSingleOZinTable(DataTable dtToClear)
        {
            foreach (DataRow dr in dtToClear.Rows)
            {
                if (dr[clsIKTDef.OZ_name].ToString() != string.Empty)
                {
                    return true;
                }
            }
            return false;
        }




        /*********************************/
        // Clear
        /*********************************/
        #region clear

        private static void iniDict()
        {
            // Rebuilt on every call, so the Leistungsverzeichnis is read as it stands at that
            // moment. The ContainsKey test keeps Add from throwing when GetAllPositions returns
            // the same number twice.
            lvDict = new Dictionary<string, string>();
            foreach (sytaTec.PositionStufe positionStufe in sytaTec.Leistungsverzeichnis.Instance.GetAllPositions())
            {

                if (!lvDict.ContainsKey(positionStufe.ValueOZ))
                {
                    lvDict.Add(positionStufe.ValueOZ, positionStufe.ValueOZ);
                }
            }
        }
        /// <summary>
        /// The first call starts the message with a header text, a line break, the type and a
        /// closing text. Each later call appends a line break, a different lead text, the type and
        /// the same closing text. The paired numbers go to getDoubleLangString unchanged.
        /// </summary>
        private static void builtMssg(ref string mssg, string mtyp)
        {
            if (mssg == string.Empty)
            {
                mssg = LocalisationHelper.LocalisationHelper.getDoubleLangString(144 - 50, 143 - 50) + Environment.NewLine + mtyp + LocalisationHelper.LocalisationHelper.getDoubleLangString(157, 166);
                return;
            }
            else
            {
                mssg = mssg + Environment.NewLine + LocalisationHelper.LocalisationHelper.getDoubleLangString(147 - 50, 146 - 50) + mtyp + LocalisationHelper.LocalisationHelper.getDoubleLangString(157, 166);
            }
        }
        /// <summary>
        /// Ermittelt wo "Fremd" OZ schon verwendet werden
        /// </summary>
        /// <param name="mssg"></param>
        public static void testSpecialOZ(out string mssg)
        {
            // The out parameter is set to "" first, so it is always assigned and stays empty when
            // none of the sources below is found.
            mssg = "";
            // Each of the four loops breaks after its first hit, so each kind appears at most once
            // however many objects carry it. The lines follow loop order: pipes with
            // ListeQuerungen, connectors with extra objects, manholes with MepContainer entries,
            // user formulas.
            foreach (GarvotorHaltung ik in WeldeLin.Get().dictPipes.Values)
            {
                // Counts list entries, not filled numbers, so a pipe whose entries all have an
                // empty Oz still adds this line.
                if (ik.ListeQuerungen.Count > 0)
                {
                    builtMssg(ref mssg, LocalisationHelper.LocalisationHelper.getDoubleLangString(100 - 50, 99 - 50));
                    break;
                }
            }
            foreach (GarvotorHausanschluss itm in WeldeLin.Get().dictConnectors.Values)
            {
                if (itm.extraObjects.ObjectList.Count > 0)
                {
                    builtMssg(ref mssg, LocalisationHelper.LocalisationHelper.getDoubleLangString(117, 118));
                    break;
                }
            }
            foreach (GarvotorSchacht k in WeldeLin.Get().dictManholes.Values)
            {
                GarvotorSchacht a = k;
                if (a.MepContainer != null)
                {
                    if (a.MepContainer.posList.Count > 0)
                    {
                        builtMssg(ref mssg, LocalisationHelper.LocalisationHelper.getDoubleLangString(119 - 50, 118 - 50));
                        break;
                    }
                }
            }
            // The body runs at most once and fires whenever _UserFormulas has any entry, whatever
            // its type or OZ, unlike getUsedOZ, which skips var formulas and empty numbers.
            foreach (GARVOTOR_UserFormula itm in WeldeLin.Get()._UserFormulas)
            {
                builtMssg(ref mssg, LocalisationHelper.LocalisationHelper.getDoubleLangString(164 - 50, 163 - 50));
                break;
            }
            // The closing text is added only when something was found, separated from the list by
            // a blank line.
            if (mssg != string.Empty)
            {
                mssg = mssg + Environment.NewLine + Environment.NewLine + LocalisationHelper.LocalisationHelper.getDoubleLangString(159 - 50, 158 - 50);
            }
        }
        /// <summary>
        /// Deletes Any not used OZ
        /// </summary>
        public static void deleteOnlyMissing()
        {
            // iniDict must run first. clearIndivOZ and the loops below call lvDict.ContainsKey
            // directly and need it built, while testAndDel would just return without changing
            // anything.
            iniDict();

            //delete in helper
            clearMissing_3_OZinTable(WeldeLin.Get().dtPositions);
            clearMissing_3_OZinTable(WeldeLin.Get().dtSchachtbauteile);
            clearMissing_3_OZinTable(WeldeLin.Get().dtLayers);
            clearMissing_3_OZinTable(WeldeLin.Get().dtSoilPositions);
            clearMissing_3_OZinTable(WeldeLin.Get().dtSoilPositionsManhole);
            clearMissing_3_OZinTable(WeldeLin.Get().dtCoverPositions);
            clearMissing_3_OZinTable(WeldeLin.Get().dtCoverPositionsManhole);
            clearMissing_3_OZinTable(WeldeLin.Get().dtManholeDepth);
            clearMissing_3_OZinTable(WeldeLin.Get().dtConnectorDepth);
            clearMissing_3_OZinTable(WeldeLin.Get().dtOptionsPipeBranches);
            // OZ_name of dtConnectorDepth was already checked above, so each kept value is checked
            // again here and logs a second info entry.
            foreach (DataRow dr in WeldeLin.Get().dtConnectorDepth.Rows)
            {
                testAndDel(clsIKTDef.OZ_name, dr);
            }
            clearMissing_1_OZinTable(WeldeLin.Get().dtFormstuecke);
            clearMissing_1_OZinTable(WeldeLin.Get().dtPositionsExtra);
            clearMissing_1_OZinTable(WeldeLin.Get().dtOptionsPipeList);
            clearMissing_1_OZinTable(WeldeLin.Get().pipeOZTool.dtOptionsPipeOZList);
            // clearIndivOZ looks up every link's OZ without first testing for an empty value,
            // unlike getUsedOZ.
            foreach (GarvotorSchacht s in WeldeLin.Get().dictManholes.Values)
            {
                foreach (garvotorOzLink oL in s.OzList)
                {
                    clearIndivOZ(oL);
                }
            }
            foreach (GarvotorHaltung h in WeldeLin.Get().dictPipes.Values)
            {
                foreach (garvotorOzLink oL in h.OzList)
                {
                    clearIndivOZ(oL);
                }
            }
            // Unlike getUsedOZ, this step does not visit the connectors' endManhole links, so
            // those keep their numbers unless the same manhole is also in dictManholes.
            foreach (GarvotorHausanschluss h in WeldeLin.Get().dictConnectors.Values)
            {
                foreach (garvotorOzLink oL in h.OzList)
                {
                    clearIndivOZ(oL);
                }
            } //prüfe Querungen
            // For the remaining sources a value that is not empty is looked up in lvDict. It is
            // blanked if missing, and if found an info entry built from Info_OZ_Single, the value
            // and Info_OZ_Used is logged. SecondPipe is not visited here, unlike in getUsedOZ.
            foreach (GarvotorHaltung h in WeldeLin.Get().dictPipes.Values)
            {
                foreach (GarvotorQuerung q in h.ListeQuerungen)
                {
                    if (q.Oz != string.Empty)
                    {
                        if (!lvDict.ContainsKey(q.Oz))
                        {
                            q.Oz = string.Empty;
                        }
                        else
                        {
                            GARVOTOR_errorList._Instance.addInfo(clsIKTDef.Info_OZ_Single + q.Oz + clsIKTDef.Info_OZ_Used);
                        }
                    }
                }
            }
            //connectObjects
            foreach (GarvotorHausanschluss h in WeldeLin.Get().dictConnectors.Values)
            {
                // OZ_Einbau and OZ_Ausbau are handled independently, so one object can lose one
                // number and keep the other.
                foreach (connectorObjects hno in h.extraObjects.ObjectList)
                {
                    if (hno.OZ_Einbau != string.Empty)
                    {
                        if (!lvDict.ContainsKey(hno.OZ_Einbau))
                        {
                            hno.OZ_Einbau = string.Empty;
                        }
                        else
                        {
                            GARVOTOR_errorList._Instance.addInfo(clsIKTDef.Info_OZ_Single + hno.OZ_Einbau + clsIKTDef.Info_OZ_Used);
                        }
                    }
                    if (hno.OZ_Ausbau != string.Empty)
                    {
                        if (!lvDict.ContainsKey(hno.OZ_Ausbau))
                        {
                            hno.OZ_Ausbau = string.Empty;
                        }
                        else
                        {
                            GARVOTOR_errorList._Instance.addInfo(clsIKTDef.Info_OZ_Single + hno.OZ_Ausbau + clsIKTDef.Info_OZ_Used);
                        }
                    }
                }
            }
            //mep
            foreach (GarvotorSchacht k in WeldeLin.Get().dictManholes.Values)
            {
                GarvotorSchacht i = k;
                // Manholes without a MepContainer are skipped.
                if (i.MepContainer != null)
                {
                    foreach (manholeExtraPosition p in i.MepContainer.posList)
                    {
                        manholeExtraPosition l = p;
                        if (l.OZ != string.Empty)
                        {
                            if (!lvDict.ContainsKey(l.OZ))
                            {
                                l.OZ = string.Empty;
                            }
                            else
                            {
                                GARVOTOR_errorList._Instance.addInfo(clsIKTDef.Info_OZ_Single + l.OZ + clsIKTDef.Info_OZ_Used);
                            }
                        }
                    }
                }
            }
            // Every formula is checked, including the var type that getUsedOZ ignores.
            foreach (GARVOTOR_UserFormula itm in WeldeLin.Get()._UserFormulas)
            {
                GARVOTOR_UserFormula garvotor = itm;
                if (garvotor.OZ != string.Empty)
                {
                    if (!lvDict.ContainsKey(garvotor.OZ))
                    {
                        garvotor.OZ = string.Empty;
                    }
                    else
                    {
                        GARVOTOR_errorList._Instance.addInfo(clsIKTDef.Info_OZ_Single + garvotor.OZ + clsIKTDef.Info_OZ_Used);
                    }
                }
            }
        }

        /// <summary>
        /// Changes the link in place: the link object stays in its OzList with an emptied OZ,
        /// whereas clearAllOZ removes links entirely.
        /// </summary>
        private static void clearIndivOZ(garvotorOzLink oL)
        {
            if (!lvDict.ContainsKey(oL.OZ))
            {
                oL.OZ = string.Empty;
            }
            else
            {
                GARVOTOR_errorList._Instance.addInfo(clsIKTDef.Info_OZ_Single + oL.OZ + clsIKTDef.Info_OZ_Used);
            }
        }

        /// <summary>
        /// Public and dependent on lvDict from the last iniDict run. Without an earlier
        /// deleteOnlyMissing call, testAndDel returns at once and nothing changes.
        /// </summary>
        public static void clearMissing_3_OZinTable(DataTable dtToClear)
        {

            foreach (DataRow dr in dtToClear.Rows)
            {
                testAndDel(clsIKTDef.OZ_name, dr);
                testAndDel(clsIKTDef.OZ_name2, dr);
                testAndDel(clsIKTDef.OZ_name3, dr);
            }
        }
        public static void clearMissing_1_OZinTable(DataTable dtToClear)
        {
            foreach (DataRow dr in dtToClear.Rows)
            {
                testAndDel(clsIKTDef.OZ_name, dr);
            }
        }
        /// <summary>
        /// If lvDict holds "01.01", a cell "01.01" is kept and logs info, while a cell "01.02" is
        /// overwritten with string.Empty. DBNull cells are looked up as the text ToString gives
        /// them.
        /// </summary>
        private static void testAndDel(string colName, DataRow dr)
        {
            if (lvDict == null) { return; }
            string val = dr[colName].ToString();
            if (!lvDict.ContainsKey(val))
            {
                dr[colName] = string.Empty;
            }
            else
            {
                // One entry is logged per kept cell, so a number used in ten rows logs ten
                // entries.
                GARVOTOR_errorList._Instance.addInfo(clsIKTDef.Info_OZ_Single + val + clsIKTDef.Info_OZ_Used);
            }
        }




        /// <summary>
        /// Deletes ALL OZ
        /// </summary>
        public static void clearAllOZ()
        {
            // No lookup in lvDict happens here. Tables and OzLists are emptied, but
            // ListeQuerungen, connector extra objects, MepContainer entries and user formulas keep
            // their numbers, unlike in deleteOnlyMissing.
            clearAllOZinTable(WeldeLin.Get().dtPositions);
            clearAllOZinTable(WeldeLin.Get().dtSchachtbauteile);
            clearAllOZinTable(WeldeLin.Get().dtLayers);
            clearAllOZinTable(WeldeLin.Get().dtSoilPositions);
            clearAllOZinTable(WeldeLin.Get().dtSoilPositionsManhole);
            clearAllOZinTable(WeldeLin.Get().dtCoverPositions);
            clearAllOZinTable(WeldeLin.Get().dtCoverPositionsManhole);
            clearAllOZinTable(WeldeLin.Get().dtManholeDepth);
            clearAllOZinTable(WeldeLin.Get().dtConnectorDepth);
            clearAllOZinTable(WeldeLin.Get().dtOptionsPipeBranches);
            foreach (DataRow dr in WeldeLin.Get().dtConnectorDepth.Rows)
            {
                dr[clsIKTDef.OZ_name] = string.Empty;
            }
            clearSingleOZinTable(WeldeLin.Get().dtFormstuecke);
            clearSingleOZinTable(WeldeLin.Get().dtPositionsExtra);
            clearSingleOZinTable(WeldeLin.Get().dtOptionsPipeList);
            clearSingleOZinTable(WeldeLin.Get().pipeOZTool.dtOptionsPipeOZList);
            // Clear removes the link objects themselves, so afterwards getUsedOZ and
            // deleteOnlyMissing find no links on these objects at all.
            foreach (GarvotorSchacht s in WeldeLin.Get().dictManholes.Values)
            {
                s.OzList.Clear();
            }
            foreach (GarvotorHaltung h in WeldeLin.Get().dictPipes.Values)
            {
                h.OzList.Clear();
            }
            foreach (GarvotorHausanschluss h in WeldeLin.Get().dictConnectors.Values)
            {
                h.OzList.Clear();
                if (h.endManhole != null)
                {
                    h.endManhole.OzList.Clear();
                }
            }
        }
        /// <summary>
        /// Also empties OZ_name_OLD, which no other method here reads. Every table passed must have
        /// all four columns, since the DataRow string indexer throws ArgumentException for an
        /// unknown column name.
        /// </summary>
        public static void clearAllOZinTable(DataTable dtToClear)
        {
            foreach (DataRow dr in dtToClear.Rows)
            {
                dr[clsIKTDef.OZ_name] = string.Empty;
                dr[clsIKTDef.OZ_name_OLD] = string.Empty;
                dr[clsIKTDef.OZ_name2] = string.Empty;
                dr[clsIKTDef.OZ_name3] = string.Empty;
            }
        }
        /// <summary>
        /// Needs both OZ_name and OZ_name_OLD columns in the table.
        /// </summary>
        public static void clearSingleOZinTable(DataTable dtToClear)
        {
            foreach (DataRow dr in dtToClear.Rows)
            {
                dr[clsIKTDef.OZ_name] = string.Empty;
                dr[clsIKTDef.OZ_name_OLD] = string.Empty;
            }
        }

        #endregion



        /// <summary>
        /// Ermittelt Tabelle mit Werten aus dem LV
        /// </summary>
        /// <returns></returns>
        public static DataTable getLVData()
        {
            // Built fresh on each call and independent of the project tables. Its first column
            // takes the OZ_name column name, so its values line up by name with the number columns
            // used above.
            DataTable dt = new DataTable();
            dt.Columns.Add(clsIKTDef.OZ_name, typeof(string));
            DataColumn dc = dt.Columns.Add(clsIKTDef.Kurztext_headerName, typeof(string));
            DataColumn dc2 = dt.Columns.Add(clsIKTDef.Einheit_headerName, typeof(string));
            // Rows follow the order GetAllPositions returns. Duplicate numbers stay as separate
            // rows here, whereas iniDict keeps each number once.
            foreach (sytaTec.PositionStufe positionStufe in sytaTec.Leistungsverzeichnis.Instance.GetAllPositions())
            {
                sytaTec.PositionStufe itm = positionStufe;
                DataRow dr = dt.NewRow();
                dr[clsIKTDef.OZ_name] = itm.ValueOZ;
                dr[clsIKTDef.Kurztext_headerName] = itm.Kurztext;
                dr[clsIKTDef.Einheit_headerName] = itm.Einheit;
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
