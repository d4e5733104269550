/*
 * Writes the parts of manholes and their entry shafts, and pipe profile stations, into DataTable
 * rows, and rebuilds manhole parts and extra positions from such tables. Saved parts name their
 * manhole and shaft by integers from TC_ID_Mapping, with -1 for no shaft, and
 * createBauteiltableColumns defines the columns those rows need. Loading first picks one of three
 * table formats: rows keyed by manhole number when there is no objID column, by mapped integer
 * when isID_Mapping is set, and by a Guid string otherwise. Each row then becomes a part or
 * position attached to the manhole found, with problems reported through GARVOTOR_errorList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using solvino;
using selneVo;

namespace WeldeLin
{
    public static partial class sewerDataTools
    {
        #region save partsofManhole
        //-------------------------------save partsofManhole----------------------------------------
        static void SaveSingleComponent(DataTable dtSave, string manholeNumber, GARVOTOR_Schachtbauteil sb, Guid objID, Guid entryShaftID, bool isAtConnector)
        {
            // A null part writes no row, so callers may pass parts unchecked.
            if (sb == null)
                return;
            DataRow drSaveBauteil = dtSave.NewRow();
            drSaveBauteil["schachtNr"] = manholeNumber;
            // Both ids are stored as mapped integers, matching the int columns that
            // createBauteiltableColumns defines; AddPartsToManhole turns them back with
            // GetGuidFromInt.
            drSaveBauteil["objID"] = TC_ID_Mapping.GetIntFromGuid(objID);
            if (entryShaftID != Guid.Empty)
            {
                drSaveBauteil["entryShaftID"] = TC_ID_Mapping.GetIntFromGuid(entryShaftID);
            }
            else
            {
                // -1 marks a part with no entry shaft; on load such a part is added to the manhole
                // itself instead of to a shaft.
                drSaveBauteil["entryShaftID"] = -1;
            }
            drSaveBauteil["isAtConnector"] = isAtConnector;
            drSaveBauteil["bezeichnung"] = sb.Bezeichnung;
            drSaveBauteil["bauhoehe"] = sb.Bauhoehe;
            drSaveBauteil["durchmesserUnten"] = sb.Durchmesser_unten;
            drSaveBauteil["durchmesserOben"] = sb.Durchmesser_oben;
            drSaveBauteil["ordnungszahl"] = sb.Ordnungszahl;
            // The type is stored by name. On load, the same name "Schachtunterteil" decides
            // whether a bottom part with channel type is rebuilt.
            drSaveBauteil["bauteilTyp"] = sb.Bauteil_Typ.ToString();
            drSaveBauteil["isOrdered"] = sb.IsOrdered;
            drSaveBauteil["higthHasChanged"] = sb.HightHasChanged;
            drSaveBauteil["preis"] = sb.Price;
            drSaveBauteil["IsBonus"] = sb.IsBonus; 
            // pacVarName is always written as an empty string here.
            drSaveBauteil["pacVarName"] = "";
            // Only bottom parts carry a channel type; for every other part the gerinneTyp cell
            // stays unset.
            if (sb is GARVOTOR_SchachtUnterteil)
            {
                drSaveBauteil["gerinneTyp"] = ((GARVOTOR_SchachtUnterteil)sb).GerinneTyp;
            }
            drSaveBauteil["maxRohrdurchmesser"] = sb.Max_Rohrdurchmesser;
            drSaveBauteil["wandstaerkeBoden"] = sb.Wandstaerke_Boden;
            drSaveBauteil["wandstaerkeWand"] = sb.Wandstaerke_Wand;
            dtSave.Rows.Add(drSaveBauteil);
        }

        public static void SaveComponents(DataTable dtSave, GarvotorSchacht manhole, Guid objID, bool isAtConnector)
        {
            // Fictitious manholes add no rows at all.
            if (manhole.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                return;
            // Runs before any row is written, so the shaft ids copied into the rows are the ones
            // left after this call.
            manhole.TestAndRepairShaftIds();
            //save manhole standard parts
            foreach (GARVOTOR_Schachtbauteil sb in manhole.StandardParts)
            {
                // Standard parts are tagged with the standard shaft's id and entry-shaft parts
                // with their own shaft id, all under the same manhole objID.
                SaveSingleComponent(dtSave, manhole.Nummer, sb, objID, manhole.StandardShaft.Id, isAtConnector);
            }
            //save shaft parts
            foreach (EntryShaft shaft in manhole.EntryShafts)
            {
                foreach (GARVOTOR_Schachtbauteil sb in shaft.Parts)
                {
                    SaveSingleComponent(dtSave, manhole.Nummer, sb, objID, shaft.Id, isAtConnector);
                }

            }
        }


        #endregion

        #region load parts of Manhole


        //----------------------------------------------------------------load parts of Manhole---------------------------------------------------
        static bool isOldVersion(DataTable dtLoad)
        {
            //old Version 7 or less--------------
            if (dtLoad.Columns.IndexOf("objID") >-1)
                return false;
            else
                return true;
                       
        }

        public static void loadExtraPositions(DataTable dtLoad, bool isID_Mapping)
        {
            // A table without objID is matched by manhole number, isID_Mapping means objID holds a
            // mapped integer, and otherwise objID holds a Guid as text.
            if (isOldVersion(dtLoad))
            {
                LoadXtraPositionsOlderV7(dtLoad);
            }
            else if (isID_Mapping)
            {
                LoadXtraPositionsCurrentVersion(dtLoad);
            }
            else
            {
                LoadXtraPositionsOlderV85(dtLoad);
            }
        }

        static void AddPositionsToManhole(GarvotorSchacht manhole, DataRow drP)
        {
            // A null manhole means the row is skipped without any error entry, unlike
            // AddPartsToManhole.
            if (manhole != null)
            {
                // Called before each add so that MepContainer exists before its posList is used.
                manhole.iniMepContainer();
                manholeExtraPosition p = new manholeExtraPosition();
                // The value cell must hold a boxed double, because an unboxing cast does not
                // convert other numeric types.
                p.Value = (double)drP["value"];
                p.Description = drP["Description"].ToString();
                p.OZ = drP["OZ"].ToString();
                Einheiten.Einheit value;
                // The unit is parsed from its enum name. An unknown name is logged and the
                // position falls back to Einheit.keine instead of being dropped.
                if (Enum.TryParse<Einheiten.Einheit>(drP["Unit"].ToString(), out value))
                {
                    p.Unit = value;
                }
                else
                {
                    string error = $"einheit nicht erkannt {drP["Unit"].ToString()} bei Lv. Position: {p.OZ} schacht: {manhole}";
                    GARVOTOR_errorList._Instance.addError(error);
                    p.Unit = Einheiten.Einheit.keine;
                }
                manhole.MepContainer.posList.Add(p);
            }
        }

        private static void LoadXtraPositionsOlderV7(DataTable dtLoad)
        {
            foreach (DataRow drP in dtLoad.Rows)
            {
                string manholeNr = drP["schachtNr"].ToString();
                // Old tables only know the manhole number, so the lookup goes through dictManholes
                // by that key.
                GarvotorSchacht manhole = WeldeLin.Get().dictManholes[manholeNr];
                AddPositionsToManhole(manhole, drP);               
            }
        }

        private static void LoadXtraPositionsOlderV85(DataTable dtLoad)
        {
            foreach (DataRow drP in dtLoad.Rows)
            {
                // In this format objID holds the manhole Guid as text.
                Guid manholeID = new Guid(drP["objID"].ToString());
                GarvotorSchacht manhole = WeldeLin.Get().GetManholeByID(manholeID);
                AddPositionsToManhole(manhole, drP);
            }
        }

        private static void LoadXtraPositionsCurrentVersion(DataTable dtLoad)
        {
            foreach (DataRow drP in dtLoad.Rows)
            {
                // In this format objID holds a mapped integer that TC_ID_Mapping turns back into
                // the Guid.
                Guid manholeID = TC_ID_Mapping.GetGuidFromInt((int)drP["objID"]);
                GarvotorSchacht manhole = WeldeLin.Get().GetManholeByID(manholeID);
                AddPositionsToManhole(manhole, drP);
            }
        }


        public static void LoadComponents(DataTable dtLoad, bool isID_Mapping)
        {
            if (isOldVersion(dtLoad))
            {
                LoadComponentsOlderV7(dtLoad);
            }
            else if (isID_Mapping)
            {
                LoadComponentsCurrentVersion(dtLoad);
            }
            else
            {
                LoadComponentsOlderV85(dtLoad);
            }
        }

        static bool AddPartsToManhole(GarvotorSchacht manhole, DataTable dtLoad, DataRow drP)
        {
            // A row whose manhole was not found is logged and skipped, and the false result is the
            // only other signal.
            if (manhole == null)
            {
                GARVOTOR_errorList._Instance.addError($"Schachtbauteil {drP["bezeichnung"]} konnte keinem Schacht zugeordnet werden");
                return false;
            }
            Guid entryShaftID = Guid.Empty;
            // entryShaftID is optional. Tables without that column load every part onto the
            // manhole itself, and a stored -1 means the same.
            if (dtLoad.Columns.IndexOf("entryShaftID") > -1)
            {
                int iEntryID = (int)drP["entryShaftID"];
                if (iEntryID > -1)
                {
                    entryShaftID = TC_ID_Mapping.GetGuidFromInt(iEntryID);
                }
            }

            string bauteilTyp = drP["bauteilTyp"].ToString();
            GARVOTOR_Schachtbauteil sb = null;
            // The stored type name decides the class: only Schachtunterteil rows become
            // GARVOTOR_SchachtUnterteil, and they read gerinneTyp only when that column exists.
            if (bauteilTyp == IslSchachtbauteilTyp.Schachtunterteil.ToString())
            {
                sb = new GARVOTOR_SchachtUnterteil();
                if (dtLoad.Columns.IndexOf("gerinneTyp") > -1)
                {
                    ((GARVOTOR_SchachtUnterteil)sb).GerinneTyp = drP["gerinneTyp"].ToString();
                }
            }
            else
            {
                sb = new GARVOTOR_Schachtbauteil();
            }
            sb.Bezeichnung = drP["bezeichnung"].ToString();
            // Numbers go through ToString and double.Parse, both of which use the current culture.
            sb.Bauhoehe = double.Parse(drP["bauhoehe"].ToString());
            sb.Durchmesser_unten = double.Parse(drP["durchmesserUnten"].ToString());
            sb.Durchmesser_oben = double.Parse(drP["durchmesserOben"].ToString());
            sb.Ordnungszahl = drP["ordnungszahl"].ToString();
            // Bauteil_Typ is resolved from the same stored name by GetManholePartTyp.
            sb.Bauteil_Typ = WeldeLin.Get().GetManholePartTyp(bauteilTyp);
            sb.Max_Rohrdurchmesser = double.Parse(drP["maxRohrdurchmesser"].ToString());
            sb.Wandstaerke_Boden = double.Parse(drP["wandstaerkeBoden"].ToString());
            sb.Wandstaerke_Wand = double.Parse(drP["wandstaerkeWand"].ToString());
            // These four columns are optional. When one is missing, the part keeps the value it
            // had after construction.
            if (dtLoad.Columns.IndexOf("isOrdered") > -1)
            {
                sb.IsOrdered = bool.Parse(drP["isOrdered"].ToString());
            }
            if (dtLoad.Columns.IndexOf("higthHasChanged") > -1)
            {
                sb.HightHasChanged = bool.Parse(drP["higthHasChanged"].ToString());
            }
            if (dtLoad.Columns.IndexOf("preis") > -1)
            {
                sb.Price = double.Parse(drP["preis"].ToString());
            }
             if (dtLoad.Columns.IndexOf("IsBonus") > -1)
            {
                sb.IsBonus = bool.Parse(drP["IsBonus"].ToString());
            }           
            if (entryShaftID == Guid.Empty)
            {
                manhole.AddManholePart(sb);
            }
            else
            {
                //shaft here
                EntryShaft targetShaft;
                // An unknown shaft id is logged, and the part falls back to the manhole while
                // still counting as loaded.
                if (!manhole.TryGetShaftByID(entryShaftID, out targetShaft))
                {
                    GARVOTOR_errorList._Instance.addError($"ungültige EntryShaft-ID in: {manhole} bei Baugruppe: {sb.Bezeichnung}");
                    manhole.AddManholePart(sb);
                    return true;
                }
                // A known shaft gets the part directly in its Parts list, bypassing
                // AddManholePart.
                targetShaft.Parts.Add(sb);
            }
            return true;
        }

        private static void LoadComponentsOlderV7(DataTable dtLoad)
        {
            foreach (DataRow drP in dtLoad.Rows)
            {
                string manholeNr = drP["schachtNr"].ToString();
                GarvotorSchacht manhole = WeldeLin.Get().dictManholes[manholeNr];              
                bool test = AddPartsToManhole(manhole, dtLoad, drP);                
            }
        }

        private static void LoadComponentsOlderV85(DataTable dtLoad)
        {
            foreach (DataRow drP in dtLoad.Rows)
            {
                Guid nodeID = new Guid(drP["objID"].ToString());               
                GarvotorSchacht manhole = WeldeLin.Get().GetManholeByID(nodeID);                
                bool test = AddPartsToManhole(manhole, dtLoad, drP);
            }
        }

        private static void LoadComponentsCurrentVersion(DataTable dtLoad)
        {
            // The lookup is cached: a row with the same mapped id as the previous row reuses the
            // manhole, so a group of rows costs one GetManholeByID call. Because lastObjID starts
            // as Guid.Empty, a first row that maps to Guid.Empty is never looked up and goes in
            // with a null manhole, which AddPartsToManhole logs.
            Guid lastObjID = Guid.Empty;
            GarvotorSchacht manhole = null;
            foreach (DataRow drP in dtLoad.Rows)
            {
                Guid nodeID = TC_ID_Mapping.GetGuidFromInt((int)drP["objID"]);
                if (nodeID != lastObjID)
                {                    
                    manhole = WeldeLin.Get().GetManholeByID(nodeID);
                }
                bool test = AddPartsToManhole(manhole, dtLoad, drP);
                lastObjID = nodeID;
            }
        }



        #endregion

        #region save and load profiles
        /// <summary>
        /// isNew picks ListeProfilStationNeu instead of ListeProfilStation. Each station becomes a
        /// row tagged "profilstation" under the pipe number, so dT must already have the columns
        /// nodeNumber, type, station and hoehe.
        /// </summary>
        static void saveProfile(DataTable dT, GarvotorHaltung h, bool isNew)
        {
            //save ListeProfilStation
            List<GarvotorProfilStation> lProfil = null;
            if (isNew == false)
            {
                lProfil = h.ListeProfilStation;
            }
            else
            {
                lProfil = h.ListeProfilStationNeu;
            }
            foreach (GarvotorProfilStation profilstation in lProfil)
            {
                DataRow drP = dT.NewRow();
                drP["nodeNumber"] = h.Nummer;
                drP["type"] = "profilstation";
                drP["station"] = profilstation.Station;
                drP["hoehe"] = profilstation.Hoehe;
                dT.Rows.Add(drP);
            }
        }
        #endregion

        #region new tables
        /// <summary>
        /// Sets the name and the full column set for part tables. The objID column added here is
        /// what makes isOldVersion report a current table, and objID and entryShaftID are int
        /// columns that hold mapped ids.
        /// </summary>
        public static void createBauteiltableColumns(DataTable dt, string tableName)
        {
            dt.TableName = tableName;
            DataColumn colSchachtNr = dt.Columns.Add("schachtNr", typeof(string));
            DataColumn colObjId = dt.Columns.Add("objID", typeof(int));
            DataColumn colEntryID = dt.Columns.Add("entryShaftID", typeof(int));
            DataColumn isAtConnector = dt.Columns.Add("isAtConnector", typeof(bool));
            DataColumn colBezeichnung = dt.Columns.Add("bezeichnung", typeof(string));
            DataColumn colBauHoehe = dt.Columns.Add("bauhoehe", typeof(double));
            DataColumn colDurchUnten = dt.Columns.Add("durchmesserUnten", typeof(double));
            DataColumn colDurchOben = dt.Columns.Add("durchmesserOben", typeof(double));
            DataColumn colOrdnungszahl = dt.Columns.Add("ordnungszahl", typeof(string));
            DataColumn colBauteilTyp = dt.Columns.Add("bauteilTyp", typeof(string));
            DataColumn colMaxRohrdurchm = dt.Columns.Add("maxRohrdurchmesser", typeof(double));
            DataColumn colIsOrdered = dt.Columns.Add("isOrdered", typeof(bool));
            DataColumn colHeightHasChanged = dt.Columns.Add("higthHasChanged", typeof(bool));
            DataColumn colPreis = dt.Columns.Add("preis", typeof(double));
            DataColumn colPacvarName = dt.Columns.Add("pacVarName", typeof(string));
            DataColumn colGerinneTyp = dt.Columns.Add("gerinneTyp", typeof(string));
            DataColumn colIsBonus = dt.Columns.Add("IsBonus", typeof(bool));
            DataColumn coverThickness = dt.Columns.Add("wandstaerkeBoden", typeof(double));
            DataColumn wallThickness = dt.Columns.Add("wandstaerkeWand", typeof(double));
            DataColumn productID = dt.Columns.Add("produktID", typeof(string));
            DataColumn priceListRowID = dt.Columns.Add("preislisteRowGuid", typeof(int));
        }
        #endregion
    }
}
