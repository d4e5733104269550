/*
 * Keeps one shared DataSet of tables that assign position numbers (OZ) to sewer objects, one
 * column per quantity type, and writes edits made in those tables back to the objects. SetValues
 * copies each object's OzList into CacheSewerObject working lists held in four dictionaries. It
 * then creates or refreshes the tables, whose columns come from the enum values and the depth
 * tables, and fills one row per cached object. SaveAllPositions reads every table back into the
 * caches, using the column captions to work out type and depth, and then replaces each object's
 * OzList with its cached list. The DataSet, the dictionaries and the filter flags are static and
 * shared, and SetValues must have run before the filter methods or SaveAllPositions, which index
 * the tables by name.
 */
using System;
using System.Text;
using solvino;
using fennoNor;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WeldeLin.toolClasses;

namespace WeldeLin
{
    /// <summary>
    /// Diese Klasse ordnet den Kanalobjekten tabellarisch ihre Positionen (OZ) zu.
    /// </summary>
    public static class TC_PositionAtObjects
    {
        /// <summary>
        /// Tables persist across SetValues calls. Only clearTables removes one, which makes
        /// createTables rebuild its columns on the next run.
        /// </summary>
        private static DataSet ds = new DataSet();
        /// <summary>
        /// Keyed by the object's Nummer. Dictionary.Add in createCacheList throws if two manholes
        /// share a number, and the same holds for the pipe and connector dictionaries below.
        /// </summary>
        private static Dictionary<string, CacheSewerObject> cacheManholeDict = new Dictionary<string, CacheSewerObject>();         //Schächte
        private static Dictionary<string, CacheSewerObject> cachePipeDict = new Dictionary<string, CacheSewerObject>();           //Haltungen
        private static Dictionary<string, CacheSewerObject> cacheConnectorDict = new Dictionary<string, CacheSewerObject>();      //Anschlüsse
        /// <summary>
        /// Keyed by "ANSCHL_" plus the connector's number, not by the end manhole's own number, so
        /// one connector gives at most one entry.
        /// </summary>
        private static Dictionary<string, CacheSewerObject> cacheManholeConnDict = new Dictionary<string, CacheSewerObject>();    //Schacht Anschlüsse

        /// <summary>
        /// When a flag is true, the fill methods add a main-table row only for objects whose
        /// isSelected is set. SetFilterAndSetData sets the flag and DeleteFilter clears it. Being
        /// static, the flags survive later SetValues calls.
        /// </summary>
        public static bool isManholeFilter = false;
        public static bool isPipeFilter = false;
        public static bool isConnectorFilter = false;
        public static bool isManholeConnFilter = false;


        /// <summary>
        /// Erstellt die Tabellen und füllt sie mit den Daten.
        /// Wenn eine Tabelle bereits existiert, 
        /// werden nur die Untertitel der Kolumnen mit aktuellen Werten angepasst
        /// </summary>
        public static void SetValues()
        {
            // Must run before createTables, because testColumn calls
            // searchTiefenInAllKanalObjects, which reads these caches to add depth columns found
            // on the objects.
            createCacheList();      //erstellt eine Liste. Um die in WeldeLin geladenen Kanalobjekte ohne ändern an den ursprünglichen Infos zu besitzen
            // Tables and their columns must exist before addDataToTable writes rows, since the row
            // indexers throw for unknown column names.
            createTables();         //erstellt die Tabellen, aber fügt noch nicht die Daten ein.
            addDataToTable();       //fügt die daten aus der Cashliste in die Tabellen
        }
        private static void createCacheList()
        {
            // Each run rebuilds the caches from the current objects. AddLink creates new
            // garvotorOzLink instances with the copied fields, so edits in the tables reach the
            // objects only through SaveAllPositions.
            cacheManholeDict.Clear();
            foreach (GarvotorSchacht dRow in WeldeLin.Get().dictManholes.Values)
            {
                CacheSewerObject newCacheObj = new CacheSewerObject(dRow);
                foreach (garvotorOzLink oz in dRow.OzList)
                {
                    // The seven-argument AddLink drops Schacht_Tiefenstufe, Aushub_Anschluss and
                    // Verbau links whose rowID is empty. Such links are therefore missing from the
                    // cache and disappear from the object when SaveAllPositions overwrites its
                    // OzList.
                    newCacheObj.AddLink(oz.objektNumber, oz.typ, oz.bisTiefe, oz.layerIndex, oz.OZ, oz.filterCriterium, oz.rowID);
                }
                // A duplicate manhole number makes Add throw, and the exception leaves this
                // method.
                cacheManholeDict.Add(newCacheObj.internalKanalObject.Nummer, newCacheObj);
            }

            cachePipeDict.Clear();
            foreach (GarvotorHaltung haltung in WeldeLin.Get().dictPipes.Values)
            {
                CacheSewerObject newCacheObj = new CacheSewerObject(haltung);
                foreach (garvotorOzLink oz in haltung.OzList)
                {
                    newCacheObj.AddLink(oz.objektNumber, oz.typ, oz.bisTiefe, oz.layerIndex, oz.OZ, oz.filterCriterium, oz.rowID);
                }
                cachePipeDict.Add(newCacheObj.internalKanalObject.Nummer, newCacheObj);
            }

            cacheConnectorDict.Clear();
            foreach (GarvotorHausanschluss dRow in WeldeLin.Get().dictConnectors.Values)
            {
                CacheSewerObject newCacheObj = new CacheSewerObject(dRow);
                foreach (garvotorOzLink oz in dRow.OzList)
                {
                    newCacheObj.AddLink(oz.objektNumber, oz.typ, oz.bisTiefe, oz.layerIndex, oz.OZ, oz.filterCriterium, oz.rowID);
                }
                cacheConnectorDict.Add(newCacheObj.internalKanalObject.Nummer, newCacheObj);
            }
            cacheManholeConnDict.Clear();
            // Same connector dictionary as above, walked a second time to collect the end
            // manholes. Connectors without an endManhole get no entry.
            foreach (GarvotorHausanschluss anschl in WeldeLin.Get().dictConnectors.Values)
            {
                if (anschl.endManhole != null)
                {
                    // The cache wraps the endManhole object itself, so changes made through
                    // internalKanalObject act on that manhole.
                    CacheSewerObject newCacheObj = new CacheSewerObject(anschl.endManhole);
                    foreach (garvotorOzLink oz in anschl.endManhole.OzList)
                    {
                        newCacheObj.AddLink(oz.objektNumber, oz.typ, oz.bisTiefe, oz.layerIndex, oz.OZ, oz.filterCriterium, oz.rowID);
                    }
                    // A manhole without a number receives one derived from its connector, and this
                    // is written onto the end manhole object, not onto a copy.
                    if (newCacheObj.internalKanalObject.Nummer == "")
                    {
                        newCacheObj.internalKanalObject.Nummer = "ANSCHL_" + anschl.Nummer;
                    }
                    // addSchaechteAnschlToTable labels the row with "ANSCHL_" plus connectedConn's
                    // number. cacheManholeConnPositions finds this entry only when that label
                    // equals this key.
                    cacheManholeConnDict.Add("ANSCHL_" + anschl.Nummer, newCacheObj);
                }
            }
        }
        /// <summary>
        /// Refreshes captions of an existing table so that depth columns show current depths.
        /// Columns are named by a row GUID, and their caption carries the depth text built by
        /// builtColumnCaption.
        /// </summary>
        private static void updateTable(DataTable dataTable, sewerObjectType sewerType)
        {

            // Guid.TryParse sets tempGuid to Guid.Empty when a column name is not a GUID, and that
            // value is then passed to getDepthByID.
            Guid tempGuid = Guid.Empty;
            isl_mengenTypen typeColumn = isl_mengenTypen.unknown;
            foreach (DataColumn myColumn in dataTable.Columns)
            {
                // A DataColumn's caption defaults to its name, so only columns given an explicit
                // caption through addSpecialColumn, the depth columns, pass this test.
                if (myColumn.Caption != myColumn.ColumnName)            // Abdeckungen/Schichten bzw. Verbaue
                {
                    DataColumn dataColumn = myColumn;
                    Guid.TryParse(myColumn.ColumnName, out tempGuid);
                    double bisTiefe;
                    string entwType;
                    // extractTypeString parses type, depth and filter text from the old caption
                    // and already consults getDepthByID for GUID-named columns. The call on the
                    // next line repeats that with the parsed depth and overwrites entwType.
                    typeColumn = extractTypeString(ref dataColumn, sewerType, out bisTiefe, out entwType);
                    bisTiefe = WeldeLin.Get().getDepthByID(typeColumn, tempGuid, sewerType, bisTiefe, out entwType);
                    // Example: a Verbau column whose depth table row now says 3 gets the caption
                    // "Verbau VON OK DN <= " followed by the formatted 3 and " [m]". If entwType
                    // is not empty, it is inserted after the type name.
                    myColumn.Caption = TC_PositionAtObjects.builtColumnCaption(typeColumn.ToString(), entwType, bisTiefe);
                }
            }
        }
        /// <summary>
        /// Methode um die Tabelle des angegebenen Objekttyps zu löschen, 
        /// damit sie neu erstellt werden muss.
        /// </summary>
        public static void clearTables(sewerObjectType sType)
        {
            // Only removes the table. Its columns, including any new depth columns, are rebuilt on
            // the next SetValues. No branch exists for "Schachtbauteile", so that table's columns
            // are created once per DataSet lifetime.
            if (sType== sewerObjectType.Schacht)
            {
                deleteTable("Schächte");
            }
            else if (sType == sewerObjectType.Haltung)
            {
                deleteTable("Haltungen");
            }
            else if (sType == sewerObjectType.Anschluss)
            {
                deleteTable("Anschlüsse");
            }
            else if (sType == sewerObjectType.SchachtAnschluss)
            {
                deleteTable("Schacht An");
            }
            else if (sType == sewerObjectType.Schichten)
            {
                deleteTable("Schichten");
            }
        }

        #region Hilfsmetoden

        private static void deleteTable(string tabName)
        {
            // With no tables there is nothing to remove.
            if (ds.Tables.Count == 0)
                return;

            // IndexOf returns -1 for an unknown name, so removing a table that does not exist is a
            // no-op.
            if (ds.Tables.IndexOf(tabName) > -1)
            {
                ds.Tables.Remove(tabName);
            }
        }
        /// <summary>
        /// Fügt die Standard Spalten für der Schacht- und Schachtanschlüsse-Tabellen 
        /// Schachtnummer, Material und Durchmesser
        /// </summary>
        /// <param name="mnaholeTab"></param>
        private static void addManholeStandardCol(ref DataTable mnaholeTab)
        {
            // These three fixed columns occupy indexes 0 to 2, which is why cacheManholePositions
            // and cacheManholeConnPositions start reading at column 3.
            mnaholeTab.Columns.Add("Schachtnummer", typeof(string));
            mnaholeTab.Columns.Add("Material", typeof(string));
            mnaholeTab.Columns.Add("Ø [mm]", typeof(double));
        }
        /// <summary>
        /// Methode das die Tabellen erstellt oder an den neuen Stand anpasst, 
        /// wenn die eine oder anderen erstellt werden sollen 
        /// </summary>
        private static void createTables()
        {
            // Each table is created only when absent. For existing tables, only "Schächte",
            // "Haltungen" and "Anschlüsse" get their captions refreshed through updateTable.
            // Columns are never added to an existing table, so new depth rows or component types
            // show up only after clearTables.
            if (!ds.Tables.Contains("Schächte"))
            {
                DataTable mnaholeTab = new DataTable();
                mnaholeTab.TableName = "Schächte";

                addManholeStandardCol(ref mnaholeTab);
                addMengenTypenAsColumns(ref mnaholeTab, sewerObjectType.Schacht);

                ds.Tables.Add(mnaholeTab);
            }
            else
            {
                updateTable(ds.Tables["Schächte"], sewerObjectType.Schacht);
            }

            if (!ds.Tables.Contains("Haltungen"))
            {
                DataTable pipeTab = new DataTable();
                pipeTab.TableName = "Haltungen";

                // Four fixed columns here and in the connector table, so cachePipePositions and
                // cacheConnectorPositions start at index 4. The first column holds the composed
                // label built in addHaltungenToTable.
                pipeTab.Columns.Add("Nummer / Material (Ø)", typeof(string));
                pipeTab.Columns.Add("Material", typeof(string));
                pipeTab.Columns.Add("Ø [mm]", typeof(double));
                pipeTab.Columns.Add("Hersteller", typeof(string));

                addMengenTypenAsColumns(ref pipeTab, sewerObjectType.Haltung);

                ds.Tables.Add(pipeTab);
            }
            else
            {
                updateTable(ds.Tables["Haltungen"], sewerObjectType.Haltung);
            }
            if (!ds.Tables.Contains("Anschlüsse"))
            {
                DataTable connectTab = new DataTable();
                connectTab.TableName = "Anschlüsse";
                connectTab.Columns.Add("Anschluss-Nummer", typeof(string));
                connectTab.Columns.Add("Material", typeof(string));
                connectTab.Columns.Add("Ø [mm]", typeof(double));
                connectTab.Columns.Add("Hersteller", typeof(string));

                addMengenTypenAsColumns(ref connectTab, sewerObjectType.Anschluss);
                ds.Tables.Add(connectTab);
            }
            else
            {
                updateTable(ds.Tables["Anschlüsse"], sewerObjectType.Anschluss);
            }

            // Unlike the three tables above, an existing "Schacht An" table is kept as is, without
            // caption refresh.
            if (!ds.Tables.Contains("Schacht An"))
            {
                DataTable manholeConnTab = new DataTable();
                manholeConnTab.TableName = "Schacht An";

                addManholeStandardCol(ref manholeConnTab);
                addMengenTypenAsColumns(ref manholeConnTab, sewerObjectType.SchachtAnschluss);

                ds.Tables.Add(manholeConnTab);
            }

            // One column per manhole component from dtSchachtbauteile, after the key column at
            // index 0. cacheComponentPositions therefore starts at index 1.
            if (!ds.Tables.Contains("Schachtbauteile"))
            {
                DataTable dtSchachtBauteile = new DataTable();
                dtSchachtBauteile.TableName = "Schachtbauteile";

                dtSchachtBauteile.Columns.Add("Schachtnummer", typeof(string));
                addSchachtbauteileAsColumns(ref dtSchachtBauteile);

                ds.Tables.Add(dtSchachtBauteile);
            }
            // "Nummer" and "Bodenklasse" come first, and the layer columns start at index 2.
            // Manholes and pipes both add rows here.
            if (!ds.Tables.Contains("Schichten"))
            {
                DataTable dtSoil = new DataTable();
                dtSoil.TableName = "Schichten";

                dtSoil.Columns.Add("Nummer", typeof(string));
                dtSoil.Columns.Add("Bodenklasse", typeof(string));
                addLayerAsColumns(ref dtSoil);

                ds.Tables.Add(dtSoil);
            }
        }

        /// <summary>
        /// Funktion die alle benötigte Daten in Tabellen einfügt
        /// </summary>
        static void addDataToTable()
        {
            // These two tables receive rows from several fill methods, so they are cleared once
            // here. Each fill method clears only its own main table.
            ds.Tables["Schachtbauteile"].Clear();
            ds.Tables["Schichten"].Clear();

            // Passing false lets the manhole and pipe methods add their rows to the shared tables.
            // The filter methods pass true to avoid duplicating them.
            addSchaechteToTable(false);
            addHaltungenToTable(false);
            addAnschluesseToTable();
            addSchaechteAnschlToTable(false);
        }

        /// <summary>
        /// Fills "Schächte" from cacheManholeDict and builds one matching row per manhole in
        /// "Schachtbauteile" and "Schichten". Each cached link is routed to a column by its type,
        /// depth and layer index.
        /// </summary>
        private static void addSchaechteToTable(bool justSchaechte = false)
        {
            ds.Tables["Schächte"].Clear();

            foreach (CacheSewerObject cacheObj in cacheManholeDict.Values)
            {
                // The cast assumes cacheManholeDict holds only GarvotorSchacht objects, which
                // createCacheList ensures.
                GarvotorSchacht mnKnObj = (GarvotorSchacht)cacheObj.internalKanalObject;
                DataRow manholeRow = ds.Tables["Schächte"].NewRow();

                // Werte aus den Schachtdaten
                manholeRow["Schachtnummer"] = mnKnObj.Nummer;

                manholeRow["Material"] = mnKnObj.Material;
                manholeRow["Ø [mm]"] = mnKnObj.BasisDurchmesser;

                DataRow manholebauteileRow = ds.Tables["Schachtbauteile"].NewRow();

                manholebauteileRow["Schachtnummer"] = mnKnObj.Nummer;
                // The soil row is keyed by the plain manhole number. cacheSoilLayerPositions looks
                // it up in cacheManholeDict before trying pipes.
                DataRow bodenSchichtRow = ds.Tables["Schichten"].NewRow();
                bodenSchichtRow["Nummer"] = mnKnObj.Nummer;
                bodenSchichtRow["Bodenklasse"] = "Schacht";
                string tempPrefix = "";
                foreach (garvotorOzLink linkOZ in cacheObj.cacheOZList)
                {
                    try
                    {
                        // Turns the enum name into the column name form, for example spaces to
                        // underscores. See replaceTypeString.
                        tempPrefix = replaceTypeString(linkOZ.typ.ToString());

                        // Depth links live in the column named by their rowID. Example: a Verbau
                        // link with bisTiefe 2.5 and rowID g is written to column g.ToString(). A
                        // missing column makes the indexer throw, and the catch below handles it.
                        if (linkOZ.bisTiefe != 0)
                        {
                            if (linkOZ.typ == isl_mengenTypen.Schacht_Tiefenstufe || linkOZ.typ == isl_mengenTypen.Verbau)
                            {
                                manholeRow[linkOZ.rowID.ToString()] = linkOZ.OZ;
                                continue;
                            }
                        }
                        // Component links go to "Schachtbauteil_" plus the layer index. Example:
                        // layerIndex 2 goes to column "Schachtbauteil_2", which exists only when a
                        // dtSchachtbauteile row has schachtteil "2".
                        if (linkOZ.typ == isl_mengenTypen.Schachtbauteil)
                        {
                            tempPrefix = tempPrefix + "_" + linkOZ.layerIndex.ToString();
                            manholebauteileRow[tempPrefix] = linkOZ.OZ;
                            continue;
                        }
                        else if (linkOZ.typ == isl_mengenTypen.Bodenschicht)
                        {
                            tempPrefix = tempPrefix + "_" + linkOZ.layerIndex.ToString();
                            bodenSchichtRow[tempPrefix] = linkOZ.OZ;
                            continue;
                        }
                        // Backfill uses the column name "VFLG_" plus the lowered name, matching
                        // the column created in addMengenTypenAsColumns. extractTypeString maps it
                        // back to Verfuellung.
                        if (linkOZ.typ == isl_mengenTypen.Verfuellung)
                        {
                            tempPrefix = "VFLG_" + tempPrefix.ToLower();
                        }
                        // All other types use a column named after the type. A type without a
                        // column, because it was excluded from this table, throws here.
                        manholeRow[tempPrefix] = linkOZ.OZ;
                    }
                    catch (Exception ex)
                    {
                        // For manholes, each failed link shows a message naming the column. The
                        // pipe and connector methods ignore such failures silently.
                        DialogResult dr = garvotorMessageBox.ShowMessage("Eintragen in Tabelle fehlgeschlagen: " + tempPrefix, "Achtung");
                    }
                }
                // The filter applies only to the main table row. The shared component and soil
                // rows below are added regardless of selection.
                if (isManholeFilter == false || (mnKnObj.isSelected && isManholeFilter == true))
                {
                    ds.Tables["Schächte"].Rows.Add(manholeRow);
                }
                // The filter methods pass true because they do not clear the shared tables, so
                // adding again would duplicate rows.
                if (justSchaechte == false)
                {
                    ds.Tables["Schachtbauteile"].Rows.Add(manholebauteileRow);
                    ds.Tables["Schichten"].Rows.Add(bodenSchichtRow);
                }
            }
        }
        /// <summary>
        /// Same routing as the manhole method, but pipes feed only "Haltungen" and the shared
        /// "Schichten" table and have no component rows.
        /// </summary>
        private static void addHaltungenToTable(bool justPipes = false)
        {
            ds.Tables["Haltungen"].Clear();

            foreach (CacheSewerObject cacheObj in cachePipeDict.Values)
            {
                GarvotorHaltung pipeObj = (GarvotorHaltung)cacheObj.internalKanalObject;
                // The label joins number, a space, Breite, material and drainage short code with
                // underscores. Example: Nummer "H1", Breite 300, Material "PVC", Mischwasser gives
                // "H1 300_PVC_MW". getPipeKey later recovers "H1" from the text before the space.
                DataRow pipeRow = ds.Tables["Haltungen"].NewRow();

                // Werte aus den Haltungsdaten
                pipeRow["Nummer / Material (Ø)"] = pipeObj.Nummer + ' ' + pipeObj.Breite.ToString() + "_"
                                                   + pipeObj.Material + "_" + getEntwaesserungsKuerzel(pipeObj.GetDewateringTypeParent());
                pipeRow["Material"] = pipeObj.Material;
                pipeRow["Ø [mm]"] = pipeObj.Breite;
                pipeRow["Hersteller"] = pipeObj.PipeManufactor;

                DataRow soilpositionRow = ds.Tables["Schichten"].NewRow();

                // The soil row for a pipe carries the full label, not the plain number, and
                // cacheSoilLayerPositions resolves it with getPipeKey.
                soilpositionRow["Nummer"] = pipeRow["Nummer / Material (Ø)"].ToString();

                soilpositionRow["Bodenklasse"] = "Haltung";

                string tempPrefix;
                foreach (garvotorOzLink linkOZ in cacheObj.cacheOZList)
                {
                    try
                    {
                        tempPrefix = replaceTypeString(linkOZ.typ.ToString());

                        // As for manholes, a nonzero-depth Tiefenstufe or Verbau link goes to its
                        // rowID column.
                        if (linkOZ.bisTiefe != 0)
                        {
                            if (linkOZ.typ == isl_mengenTypen.Schacht_Tiefenstufe || linkOZ.typ == isl_mengenTypen.Verbau)
                            {
                                pipeRow[linkOZ.rowID.ToString()] = linkOZ.OZ;
                                continue;
                            }
                        }
                        // Pipes have soil layer links but no component links.
                        if (linkOZ.typ == isl_mengenTypen.Bodenschicht)
                        {
                            tempPrefix = tempPrefix + "_" + linkOZ.layerIndex.ToString();
                            soilpositionRow[tempPrefix] = linkOZ.OZ;
                            continue;
                        }
                        if (linkOZ.typ == isl_mengenTypen.Verfuellung)
                        {
                            tempPrefix = "VFLG_" + tempPrefix.ToLower();
                        }
                        // Failures in this block, such as a missing column, are swallowed by the
                        // empty catch and leave the cell empty.
                        pipeRow[tempPrefix] = linkOZ.OZ;
                    }
                    catch (Exception ex)
                    {
                    }
                }// foreach (garvotorOzLink
                // Same selection filter as for manholes, applied only to the "Haltungen" row.
                if (isPipeFilter == false || (pipeObj.isSelected && isPipeFilter == true))
                { 
                ds.Tables["Haltungen"].Rows.Add(pipeRow);
                }
                if (justPipes == false)
                {
                    ds.Tables["Schichten"].Rows.Add(soilpositionRow);
                }
            }
        }

        /// <summary>
        /// Funktion zum Anzuordnen aller Anschluesse.
        /// </summary>
        private static void addAnschluesseToTable()
        {
            // Connectors add rows only to their own table, so this method needs no flag against
            // duplicating shared rows.
            ds.Tables["Anschlüsse"].Clear();
            //Liste der Anschlüsse durchlaufen:
            foreach (CacheSewerObject cacheObject in cacheConnectorDict.Values)
            {
                GarvotorHausanschluss anschlussObj = (GarvotorHausanschluss)cacheObject.internalKanalObject;
                DataRow anschlussRow = ds.Tables["Anschlüsse"].NewRow();

                anschlussRow["Anschluss-Nummer"] = anschlussObj.Nummer;
                anschlussRow["Material"] = anschlussObj.Material;
                anschlussRow["Ø [mm]"] = anschlussObj.Durchmesser;
                anschlussRow["Hersteller"] = anschlussObj.PipeManufactor;
                string tempPrefix;
                foreach (garvotorOzLink linkOZ in cacheObject.cacheOZList)
                {
                    try
                    {
                        // For zero-depth Aushub_Anschluss links the target column name is "AUSH_".
                        // Links with a depth are handled just below.
                        if (linkOZ.typ == isl_mengenTypen.Aushub_Anschluss)
                        {
                            tempPrefix = "AUSH_";
                        }
                        else
                        {
                            tempPrefix = replaceTypeString(linkOZ.typ.ToString());
                        }

                        if (linkOZ.bisTiefe != 0)
                        {
                            // For connectors, Aushub_Anschluss joins Tiefenstufe and Verbau as a
                            // depth-keyed type that is written to its rowID column.
                            if (linkOZ.typ == isl_mengenTypen.Schacht_Tiefenstufe
                                || linkOZ.typ == isl_mengenTypen.Verbau
                                || linkOZ.typ == isl_mengenTypen.Aushub_Anschluss)
                            {
                                anschlussRow[linkOZ.rowID.ToString()] = linkOZ.OZ;
                                continue;
                            }
                        }
                        if (linkOZ.typ == isl_mengenTypen.Verfuellung)
                        {
                            tempPrefix = "VFLG_" + tempPrefix.ToLower();
                        }
                        anschlussRow[tempPrefix] = linkOZ.OZ;
                    }
                    catch (Exception ex)
                    {

                    }
                }
                // Same selection filter as for manholes and pipes.
                if (isConnectorFilter == false || (anschlussObj.isSelected && isConnectorFilter == true))
                {
                    ds.Tables["Anschlüsse"].Rows.Add(anschlussRow);
                }
            }
        }

        /// <summary>
        /// Fills "Schacht An" from cacheManholeConnDict and adds component rows to the shared
        /// table. Connector manholes get no soil layer rows.
        /// </summary>
        private static void addSchaechteAnschlToTable(bool justSchaechte = false)
        {
            ds.Tables["Schacht An"].Clear();

            foreach (CacheSewerObject cacheObj in cacheManholeConnDict.Values)
            {
                GarvotorSchacht mnKnObj = (GarvotorSchacht)cacheObj.internalKanalObject;
                // The row label is built from connectedConn so that it can equal the "ANSCHL_" key
                // used in createCacheList, which cacheManholeConnPositions relies on.
                DataRow manholeRow = ds.Tables["Schacht An"].NewRow();

                // Werte aus den Schachtdaten
                manholeRow["Schachtnummer"] = "ANSCHL_" + mnKnObj.connectedConn.Nummer;

                manholeRow["Material"] = mnKnObj.Material;
                manholeRow["Ø [mm]"] = mnKnObj.BasisDurchmesser;

                DataRow manholebauteileRow = ds.Tables["Schachtbauteile"].NewRow();
                // This row uses the manhole's own Nummer. cacheComponentPositions searches only
                // cacheManholeDict for component rows.
                manholebauteileRow["Schachtnummer"] = mnKnObj.Nummer;

                string tempPrefix;
                foreach (garvotorOzLink linkOZ in cacheObj.cacheOZList)
                {
                    try
                    {
                        tempPrefix = replaceTypeString(linkOZ.typ.ToString());

                        if (linkOZ.bisTiefe != 0)
                        {
                            if (linkOZ.typ == isl_mengenTypen.Schacht_Tiefenstufe || linkOZ.typ == isl_mengenTypen.Verbau)
                            {
                                manholeRow[linkOZ.rowID.ToString()] = linkOZ.OZ;
                                continue;
                            }
                        }
                        if (linkOZ.typ == isl_mengenTypen.Schachtbauteil)
                        {
                            tempPrefix = tempPrefix + "_" + linkOZ.layerIndex.ToString();
                            manholebauteileRow[tempPrefix] = linkOZ.OZ;
                            continue;
                        }
                        if (linkOZ.typ == isl_mengenTypen.Verfuellung)
                        {
                            tempPrefix = "VFLG_" + tempPrefix.ToLower();
                        }
                        manholeRow[tempPrefix] = linkOZ.OZ;
                    }
                    catch (Exception ex)
                    { }
                }
                if (isManholeConnFilter == false || (mnKnObj.isSelected && isManholeConnFilter == true))
                {
                    ds.Tables["Schacht An"].Rows.Add(manholeRow);
                }

                if (justSchaechte == false)
                {
                    ds.Tables["Schachtbauteile"].Rows.Add(manholebauteileRow);
                }
            }
        }

        /// <summary>
        /// Methode die ein Title fur die neue Spalte dynamisch erstellt
        /// </summary>
        /// <param name="masstype"></param>
        /// <param name="sewerType"></param>
        /// <param name="depth"></param>
        /// <returns></returns>
        private static string builtColumnCaption(string masstype, string sewerType, double depth)
        {
            // Shortens the depth-step type to "Schacht". extractTypeString maps "Schacht" back to
            // Schacht_Tiefenstufe when reading a caption.
            if (masstype.Contains("Schacht_Tiefenstufe"))
            {
                masstype = "Schacht";
            }
            // Example: ("Verbau", "", 2.5) gives "Verbau VON OK DN <= " plus the formatted 2.5
            // plus " [m]". With sewerType "MW", "MW" appears between type and marker.
            // extractTypeString splits on the marker to recover type and depth.
            if (sewerType == string.Empty)
                return masstype + " VON OK DN <= " + garvotorFormat.format(depth, 2) + " [m]";
            else
            {
                return masstype + " " + sewerType + " VON OK DN <= " + garvotorFormat.format(depth, 2) + " [m]";
            }

        }
        /// <summary>
        /// Methode um die benötigte  Columnen für die Mengentype anzuordern
        /// </summary>
        /// <param name="sourceTable"></param>
        /// <param name="destinationTable"></param>
        /// <param name="mengentyp"></param>
        /// <param name="objectTyp"></param>
        /// <returns></returns>
        private static bool testColumn(DataTable sourceTable, ref DataTable destinationTable, isl_mengenTypen mengentyp, sewerObjectType objectTyp)
        {
             // Reads the depth table for one quantity type and adds one caption-bearing column per
             // valid row, named by the row's "guid" value. It returns true when at least one depth
             // column came from those rows or from cached objects, and false when the caller
             // should add a plain type column.
             bool returnValue = false;
            DataRow tableRow;
            string columnName;
            double depth = 0;
            // getDepthColName picks which column of the depth table holds the depth for this
            // object and quantity type.
            string depthColumnName = global::WeldeLin.WeldeLin.Get().getDepthColName(objectTyp, mengentyp);
            if (sourceTable.Rows.Count > 0)
            {
                for (int rowInx = 0; rowInx < sourceTable.Rows.Count; rowInx++)
                {
                    tableRow = sourceTable.Rows[rowInx];
                    if (tableRow.RowState != DataRowState.Deleted)
                    {
                        // Unparsable or empty depth text leaves depth at 0, so it takes the zero
                        // branch below.
                        bool ret = double.TryParse(tableRow[depthColumnName].ToString(), out depth);
                        // Zero and negative depths count as missing. A single row is repaired by
                        // writing 99 into the source table itself. With several rows, the method
                        // shows a message and returns false immediately, so columns from earlier
                        // rows remain and the object scan below is skipped.
                        if (depth < 0.00001 )
                        {
                            if (sourceTable.Rows.Count == 1)
                            {
                                depth = 99;
                                tableRow[depthColumnName] = depth;
                            }
                            else
                            {
                                garvotorMessageBox.ShowMessage("Tiefe von " + mengentyp.ToString() + "darf nicht 0 sein!", "Achtung");
                                return false;
                            }
                        }
                        if(depth > 0.00001)
                        { 
                            columnName = tableRow["guid"].ToString();
                            // getSingleType returns the text placed between type and depth in the
                            // caption, and updateTable recomputes it as entwType.
                            addSpecialColumn(ref destinationTable, columnName, builtColumnCaption(mengentyp.ToString(), global::WeldeLin.WeldeLin.Get().getSingleType(tableRow), depth));
                            returnValue = true;
                        }
                    }
                }
            }
            // Adds columns for depth links on cached objects whose rowID or caption matches no
            // existing column. This needs the caches filled by createCacheList.
            if (searchTiefenInAllKanalObjects(ref destinationTable, objectTyp, mengentyp) == true)    // hier können Schichten rausgelesen werden 
            {
                returnValue = true;
            }
            return returnValue;
        }
        /// <summary>
        /// Funktion um die Mengentypen als Varabelen anzuordnen
        /// </summary>
        /// <param name="destinationTable"> Tabell</param>
        /// <param name="objectTyp">um zwichen den Kanalobjekte zu unterscheiden</param>
        private static void addMengenTypenAsColumns(ref DataTable destinationTable, sewerObjectType objectTyp)
        {
            // Walks every enum value in declaration order, so type columns follow the fixed
            // columns in that order. Each type either gets depth columns, a single plain column,
            // or none, depending on the object type.
            string columnName = "";

            foreach (isl_mengenTypen typ in Enum.GetValues(typeof(isl_mengenTypen)))
            {
                switch (typ)
                {
                    case isl_mengenTypen.Schacht_Tiefenstufe:
                        {
                            // Depth steps are not offered for connector or connector-manhole
                            // tables.
                            if (objectTyp == sewerObjectType.Anschluss || objectTyp == sewerObjectType.SchachtAnschluss)
                                continue;
                            // Without any depth column, a plain column named by the type is added,
                            // and cells there are stored through the depth-less
                            // SetIndividualOZByType.
                            if (testColumn(global::WeldeLin.WeldeLin.Get().dtSoilPositions, ref destinationTable, typ, objectTyp) == false)
                            {
                                DataColumn myOZColumn = destinationTable.Columns.Add(typ.ToString(), typeof(string));
                            }
                            break;
                        }

                    case isl_mengenTypen.Verbau:
                        {
                            // Verbau columns come from dtCoverPositions for every object type.
                            if (testColumn(global::WeldeLin.WeldeLin.Get().dtCoverPositions, ref destinationTable, typ, objectTyp) == false)
                            {
                                DataColumn myOZColumn = destinationTable.Columns.Add(typ.ToString(), typeof(string));
                            }
                            break;
                        }
                    default:
                        {
                            if (objectTyp == sewerObjectType.Anschluss || objectTyp == sewerObjectType.SchachtAnschluss)
                            {
                                if (typ == isl_mengenTypen.Aushub_Anschluss)
                                {
                                    if (testColumn(global::WeldeLin.WeldeLin.Get().dtConnectorDepth, ref destinationTable, typ, objectTyp) == false)
                                    {
                                        // The fallback name uses spaces, "Aushub Anschluss".
                                        // replaceTypeString turns it back into the enum name when
                                        // it is read.
                                        DataColumn myOZColumn = destinationTable.Columns.Add(typ.ToString().Replace('_', ' '), typeof(string));
                                    }
                                    // Aushub_Anschluss is fully handled for these tables, whether
                                    // or not a depth column was added, so the checks below are
                                    // skipped.
                                    continue;
                                }
                            }
                            // Manhole tables omit these pipe-related types.
                            if (objectTyp == sewerObjectType.Schacht || objectTyp == sewerObjectType.SchachtAnschluss)
                            {
                                switch (typ)
                                {
                                    case isl_mengenTypen.Ummantelung: continue;
                                    case isl_mengenTypen.Leitungszone: continue;
                                    case isl_mengenTypen.Rohr: continue;
                                    case isl_mengenTypen.Auflager_Teil_B: continue;
                                    default: break;
                                }
                            }
                            if (objectTyp == sewerObjectType.Haltung && typ == isl_mengenTypen.Schacht)
                            {
                                continue;
                            }
                            if (objectTyp == sewerObjectType.Anschluss && typ == isl_mengenTypen.Schacht)
                            {
                                continue;
                            }
                            // Connector and connector-manhole tables already continued above, so
                            // this removes Aushub_Anschluss from manhole and pipe tables.
                            if (objectTyp != sewerObjectType.Anschluss && typ == isl_mengenTypen.Aushub_Anschluss)
                            {
                                continue;
                            }
                            // Components and soil layers have their own tables, depth steps are
                            // handled by the outer case, and unknown is never a column.
                            switch (typ)
                            {
                                case isl_mengenTypen.Bodenschicht: continue;
                                case isl_mengenTypen.Schachtbauteil: continue;
                                case isl_mengenTypen.Schacht_Tiefenstufe: continue;
                                case isl_mengenTypen.unknown: continue;
                                default:
                                    break;
                            }
                            //-> fügt Asphalt, Frostschutz, Abdeckung, Seitenverfüllung nicht einzeln zur Tabelle
                            if (typ != isl_mengenTypen.Seitenverfuellung &&
                                typ != isl_mengenTypen.Abdeckung &&
                                typ != isl_mengenTypen.Asphalt_Oberbau &&
                                typ != isl_mengenTypen.Frostschutz_Oberbau)
                            {
                                // The stored column name must survive replaceTypeString and
                                // Enum.Parse in extractTypeString when the table is read back.
                                columnName = replaceTypeString(typ.ToString());
                                if (typ == isl_mengenTypen.Verfuellung)
                                {
                                    columnName = "VFLG_" + columnName.ToLower();
                                }
                                destinationTable.Columns.Add(columnName, typeof(string));
                            }
                            break;
                        }
                }

            }//foreach
        }
        /// <summary>
        /// fügt eine Columm nach der Eingabe mit der Name und Header zum Datatable
        /// </summary>
        /// <param name="dT"></param>
        /// <param name="columnName"></param>
        /// <param name="colCaption"></param>
        private static void addSpecialColumn(ref DataTable dT, string columnName, string colCaption)
        {
            // An existing column is left untouched, its caption included, so refreshing captions
            // is left to updateTable.
            if (dT.Columns.Contains(columnName))
            {
                return;
            }
            else
            {
                DataColumn dC = new DataColumn(columnName, typeof(string));
                dC.Caption = colCaption;
                dT.Columns.Add(dC);
            }
        }

        /// <summary>
        /// One column per non-deleted dtSchachtbauteile row with a non-empty "schachtteil", named
        /// "Schachtbauteil_" plus that value. cacheComponentPositions converts the part after the
        /// underscore with Convert.ToInt32, so the value has to be an integer.
        /// </summary>
        private static void addSchachtbauteileAsColumns(ref DataTable dt)
        {
            string columnName = "";
            for (int rownum = 0; rownum < WeldeLin.Get().dtSchachtbauteile.Rows.Count; rownum++)
            {
                if (WeldeLin.Get().dtSchachtbauteile.Rows[rownum].RowState != DataRowState.Deleted)
                {
                    if (WeldeLin.Get().dtSchachtbauteile.Rows[rownum]["schachtteil"].ToString() != "")
                    {
                        columnName = isl_mengenTypen.Schachtbauteil.ToString() + "_" + WeldeLin.Get().dtSchachtbauteile.Rows[rownum]["schachtteil"].ToString();
                        if (dt.Columns.Contains(columnName))
                        {
                            // A repeated schachtteil value only shows a message, and no second
                            // column is added.
                            DialogResult dR = garvotorMessageBox.ShowMessage("Achtung: double column " + columnName + " nicht gewollt.", "Achtung");
                        }
                        else
                        {
                            DataColumn myOZColumn;
                            myOZColumn = dt.Columns.Add(columnName, typeof(string));
                        }
                    }
                }
            }
        }
        private static void addLayerAsColumns(ref DataTable dt)
        {
            string columnName = "";
            for (int rownum = 0; rownum < WeldeLin.Get().dtLayers.Rows.Count; rownum++)
            {
                if (WeldeLin.Get().dtLayers.Rows[rownum].RowState != DataRowState.Deleted)
                {
                    // The name after the underscore must be the layer index as an integer, because
                    // cacheSoilLayerPositions converts it with Convert.ToInt32.
                    // DataColumnCollection.Add throws for a name already present.
                    columnName = isl_mengenTypen.Bodenschicht.ToString() + "_" + WeldeLin.Get().dtLayers.Rows[rownum]["name"].ToString();
                    DataColumn myOZColumn;
                    myOZColumn = dt.Columns.Add(columnName, typeof(string));
                }
            }
        }
        /// <summary>
        /// Funktion zum Prüfung alle Kanalobjekte nach eine neue Tiefe, die hier nicht genannt wurden.
        /// Wenn vorhanden, wird die Tabelle automatisch um gefundene Columnen ergänzt.
        /// </summary>
        static bool searchTiefenInAllKanalObjects(ref DataTable dt, sewerObjectType objectTyp, isl_mengenTypen typ)
        {
            // Picks the cache dictionary matching the object type and returns true if any object
            // added a column. Other types, such as Schichten, return false without scanning.
            bool returnValue = false;
            if (objectTyp == sewerObjectType.Schacht)
            {
                foreach (CacheSewerObject cacheObject in cacheManholeDict.Values)
                {
                    if (searchDepthPos(ref dt, cacheObject, typ) == true)
                    {
                        returnValue = true;
                    }
                }
            }
            else if (objectTyp == sewerObjectType.Haltung)
            {
                foreach (CacheSewerObject cacheObject in cachePipeDict.Values)
                {
                    if (searchDepthPos(ref dt, cacheObject, typ) == true)
                    {
                        returnValue = true;
                    }
                }
            }
            else if (objectTyp == sewerObjectType.Anschluss)
            {
                foreach (CacheSewerObject cacheObject in cacheConnectorDict.Values)
                {
                    if (searchDepthPos(ref dt, cacheObject, typ) == true)
                    {
                        returnValue = true;
                    }
                }
            }
            else if (objectTyp == sewerObjectType.SchachtAnschluss)
            {
                foreach (CacheSewerObject cacheObject in cacheManholeConnDict.Values)
                {
                    if (searchDepthPos(ref dt, cacheObject, typ) == true)
                    {
                        returnValue = true;
                    }
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Adds a column for each nonzero-depth link of the given type not yet represented. A link
        /// with a rowID is matched by column name, and a link without one by caption. The method
        /// returns true when it added at least one column.
        /// </summary>
        static bool searchDepthPos(ref DataTable dt, CacheSewerObject cacheObject, isl_mengenTypen typ)
        {
            bool returnValue = false;
            bool foundEntry = false;
            string tempColName = "";
            foreach (garvotorOzLink linkOZ in cacheObject.cacheOZList)
            {
                if (linkOZ.typ == typ)
                {
                    if (linkOZ.bisTiefe != 0)
                    {
                        tempColName = builtColumnCaption(linkOZ.typ.ToString(), linkOZ.filterCriterium, linkOZ.bisTiefe);
                        foundEntry = false;
                        // The loop keeps scanning after a match. Only whether any column matched
                        // matters.
                        for (int katinx = 0; katinx < dt.Columns.Count; katinx++)                                       //jeder Eintrag, der schon mal vorhanden ist, wird ignoriert
                        {
                            if (linkOZ.rowID != System.Guid.Empty)
                            {
                                if (dt.Columns[katinx].ColumnName.Equals(linkOZ.rowID.ToString()))
                                {
                                    foundEntry = true;
                                }
                            }
                            else
                            {
                                if (dt.Columns[katinx].Caption.Equals(tempColName))
                                {
                                    foundEntry = true;
                                }
                            }
                        }
                        if (foundEntry == false)
                        {
                            // The new column is named with the row ID and captioned with the depth
                            // text, so updateTable keeps its caption current on each refresh.
                            addSpecialColumn(ref dt, linkOZ.rowID.ToString(), tempColName);
                            returnValue = true;
                        }
                    }
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Liefert das DataSet mit allen Tabellen.
        /// </summary>
        /// <returns></returns>
        public static DataSet GetDataSet()
        {
            // Returns the shared instance itself, so changes made to its tables are what the cache
            // methods later read back.
            return ds;
        }
        /// <summary>
        /// Methode um für bestimmte Entwässerungsart und kurze Namen zurückliefert z.B Entwässerungsart = Mischwasser -> kurznahme "MW"
        /// </summary>
        /// <param name="entwType"></param>
        /// <returns></returns>
        private static string getEntwaesserungsKuerzel(entwTypeList entwType)
        {
            // Example: Regenwasser gives "RW". Any value other than the three listed gives its
            // enum name.
            string entwTypeValue = "";
            if (entwType == entwTypeList.Mischwasser)
            {
                entwTypeValue = "MW";
            }
            else if (entwType == entwTypeList.Regenwasser)
            {
                entwTypeValue = "RW";
            }
            else if (entwType == entwTypeList.Schmutzwasser)
            {
                entwTypeValue = "SW";
            }
            else
            {
                entwTypeValue = entwType.ToString();
            }
            return entwTypeValue;
        }
        /// <summary>
        /// Funktion um die neue Filtereinstellung zu übernehmen (aus Auswahl der Kanaltypen)
        /// </summary>
        /// <param name="objType"></param>
        public static void SetFilterAndSetData(int objType)
        {
            // The type code selects the table: 0 manholes, 1 pipes, 2 connectors, 3 connector
            // manholes, and other values do nothing. Current table edits are first read into the
            // cache, because the refill that follows replaces every row.
            switch (objType){
                case (0):
                {
                    cacheManholePositions();
                    isManholeFilter = true;
                    // true skips the shared component and soil rows, since "Schachtbauteile" and
                    // "Schichten" are not cleared here.
                    addSchaechteToTable(true);
                    break;
                }
                case (1):
                {
                    cachePipePositions();
                    isPipeFilter = true;
                    addHaltungenToTable(true);
                    break;
                }
                case (2):
                {
                    cacheConnectorPositions();
                    isConnectorFilter = true;
                    // Connectors have no shared rows, so no flag is passed.
                    addAnschluesseToTable();
                    break;
                }
                case (3):
                {
                    cacheManholeConnPositions();
                    isManholeConnFilter = true;
                    // true keeps the shared component rows from being added again.
                    addSchaechteAnschlToTable(true);
                    break;
                }
                default:
                    break;
            }
        }
        /// <summary>
        /// Filter zurücksetzen auf 'kein Filter'
        /// </summary>
        /// <param name="objType"></param>
        public static void DeleteFilter(int objType)
        {
            // Mirrors SetFilterAndSetData with the flag cleared. It saves the table edits to the
            // cache first and calls deSelectByType with the same code before refilling.
            switch (objType)
            {
                case (0):
                    {
                        cacheManholePositions();
                        isManholeFilter = false;
                        // The cache is read before the selection changes, so edits in filtered
                        // rows are kept.
                        clsEditTools._Instance.deSelectByType(objType);
                        addSchaechteToTable(true);
                        break;
                    }
                case (1):
                    {
                        cachePipePositions();
                        isPipeFilter = false;
                        clsEditTools._Instance.deSelectByType(objType);
                        addHaltungenToTable(true);
                        break;
                    }
                case (2):
                    {
                        cacheConnectorPositions();
                        isConnectorFilter = false;
                        clsEditTools._Instance.deSelectByType(objType);
                        addAnschluesseToTable();
                        break;
                    }
                case (3):
                    {
                        cacheManholeConnPositions();
                        isManholeConnFilter = false;
                        clsEditTools._Instance.deSelectByType(objType);
                        addSchaechteAnschlToTable(true);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Methode für die Speichern der Werte in die Cacheobjekte.
        /// </summary>
        public static void SaveAllPositions()
        {
            // The table contents must be read into the caches first. Otherwise edits made since
            // the last refresh would be lost when each OzList is overwritten below.
            cacheAllPositions();

            foreach (CacheSewerObject cacheObject in cacheManholeDict.Values)
            {
                // The object's list is cleared and refilled with the cache's link instances, so
                // links removed in a table through empty cells disappear from the object as well.
                cacheObject.internalKanalObject.OzList.Clear();
                foreach (garvotorOzLink cacheLink in cacheObject.cacheOZList)
                {
                    cacheObject.internalKanalObject.OzList.Add(cacheLink);
                }
            }
            foreach (CacheSewerObject cacheObject in cachePipeDict.Values)
            {
                cacheObject.internalKanalObject.OzList.Clear();
                foreach (garvotorOzLink cacheLink in cacheObject.cacheOZList)
                {
                    cacheObject.internalKanalObject.OzList.Add(cacheLink);
                }
            }
            foreach (CacheSewerObject cacheObject in cacheConnectorDict.Values)
            {
                cacheObject.internalKanalObject.OzList.Clear();
                foreach (garvotorOzLink cacheLink in cacheObject.cacheOZList)
                {
                    cacheObject.internalKanalObject.OzList.Add(cacheLink);
                }
            }
            foreach (CacheSewerObject cacheObject in cacheManholeConnDict.Values)
            {
                cacheObject.internalKanalObject.OzList.Clear();
                foreach (garvotorOzLink cacheLink in cacheObject.cacheOZList)
                {
                    cacheObject.internalKanalObject.OzList.Add(cacheLink);
                }
            }
        }
        /// <summary>
        /// Each reader writes only into the dictionary entries whose rows are present. Objects
        /// filtered out of a table keep their cached links.
        /// </summary>
        static void cacheAllPositions()
        {
            cacheManholePositions();
            cacheComponentPositions();
            cachePipePositions();
            cacheConnectorPositions();
            cacheManholeConnPositions();
            cacheSoilLayerPositions();
        }
        /// <summary>
        /// Reads "Schächte" back into cacheManholeDict. Rows whose number has no cache entry are
        /// skipped.
        /// </summary>
        private static void cacheManholePositions()
        {
            string filterCrit = "";
            double bisTiefe = 0;
            isl_mengenTypen typ;
            DataColumn myColumn;
            string colValue;
            string keyValue;
            for (int rowInx = 0; rowInx < ds.Tables["Schächte"].Rows.Count; ++rowInx)
            {
                keyValue = ds.Tables["Schächte"].Rows[rowInx]["Schachtnummer"].ToString();
                if (cacheManholeDict.ContainsKey(keyValue))
                {
                    for (int columnInx = 3; columnInx < ds.Tables["Schächte"].Columns.Count; columnInx++)
                    {
                        myColumn = ds.Tables["Schächte"].Columns[columnInx];
                        // mindestens 3 Eintragen in die Columnen ausser Tiefenstufe &  Verbau, wo mehrere Werte eintragen werden können
                        typ = extractTypeString(ref myColumn, sewerObjectType.Schacht, out bisTiefe, out filterCrit);

                        colValue = ds.Tables["Schächte"].Rows[rowInx][columnInx].ToString();
                        // A nonzero depth marks a depth column, so the link is matched by the
                        // column's GUID name, or by type and depth. Otherwise it is matched by
                        // type only. An empty cell removes the matching link.
                        if (bisTiefe != 0)
                        {
                            cacheManholeDict[keyValue].SetIndividualOZByType(keyValue, typ, bisTiefe, colValue, filterCrit, myColumn.ColumnName);
                        }
                        else
                        {
                            cacheManholeDict[keyValue].SetIndividualOZByType(keyValue, typ, colValue);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads component cells back as Schachtbauteil links keyed by manhole number and layer
        /// index.
        /// </summary>
        private static void cacheComponentPositions()
        {
            string colName;
            string keyValue;
            int bausteil;
            isl_mengenTypen typ;
            string colValue;
            for (int rowInx = 0; rowInx < ds.Tables["Schachtbauteile"].Rows.Count; ++rowInx)
            {
                keyValue = ds.Tables["Schachtbauteile"].Rows[rowInx]["Schachtnummer"].ToString();
                if (cacheManholeDict.ContainsKey(keyValue))
                {
                    for (int columnInx = 1; columnInx < ds.Tables["Schachtbauteile"].Columns.Count; columnInx++)
                    {
                        bausteil = 0;
                        // Example: caption "Schachtbauteil_2" is split at the underscore, giving
                        // layer index 2 and type Schachtbauteil. A non-integer suffix makes
                        // Convert.ToInt32 throw.
                        colName = replaceTypeString(ds.Tables["Schachtbauteile"].Columns[columnInx].Caption);

                        if (colName.Contains(isl_mengenTypen.Schachtbauteil.ToString()))
                        {
                            string[] colnum = colName.Split('_');
                            colName = isl_mengenTypen.Schachtbauteil.ToString();
                            bausteil = Convert.ToInt32(colnum[1]);
                        }
                        typ = (isl_mengenTypen)Enum.Parse(typeof(isl_mengenTypen), colName);
                        colValue = ds.Tables["Schachtbauteile"].Rows[rowInx][columnInx].ToString();
                        if (typ == isl_mengenTypen.Schachtbauteil)
                        {
                            cacheManholeDict[keyValue].SetIndividualOZByType(keyValue, typ, bausteil, colValue);       // hier bauteile in cache geschrieben
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Mehtode um zwichen Wechsel alle Typennamen hin und heer zu schreiben, verändert die Name mit Unterstriche/Leerstellen
        /// </summary>
        /// <param name="caption"></param>
        /// <returns></returns>
        private static string replaceTypeString(string caption)
        {
            // Converts display captions into enum-style names. Example: "UK Rohr" becomes
            // "UK_Rohr" and then "Leitung", and "OZ(2)" becomes "OZ2" and then "VFLG_OZ2".
            // Applying it twice to a result containing "OZ2" would prefix "VFLG_" again.
            StringBuilder sb = new StringBuilder(caption);
            StringBuilder sbl = sb.Replace(' ', '_');
            // StringBuilder.Replace changes the builder in place and returns the same instance, so
            // sbl and last refer to sb.
            StringBuilder last = sb.Replace("(2)", "2");
            sb.Replace("OZ2", "VFLG_OZ2");
            sb.Replace("UK_Rohr", "Leitung");

            return sb.ToString();
        }
        /// <summary>
        /// Metode für Enrgänzung der Daten nach eventuelle unterschiedliche Tiefen für Schichten, 
        /// Tiefstufen, Verbau oder andere Mengentypen.
        /// </summary>
        /// <param name="col"></param>
        /// <param name="sewerObjType"></param>
        /// <param name="bisTiefe"></param>
        /// <returns></returns>
        private static isl_mengenTypen extractTypeString(ref DataColumn col, sewerObjectType sewerObjType, out double bisTiefe, out string filterCrit)
        {
            // Derives the quantity type and depth from a column's caption, the inverse of
            // builtColumnCaption and addMengenTypenAsColumns. Plain type columns yield depth 0.
            isl_mengenTypen typ = isl_mengenTypen.unknown;
            bisTiefe = 0;
            filterCrit = "";

            string colName = replaceTypeString(col.Caption);
            // "VFLG_OZ2" comes from replaceTypeString turning an "OZ2" caption into "VFLG_OZ2", and
            // "VFLG_verfuellung" is the backfill column named in addMengenTypenAsColumns; both are
            // mapped back to the Verfuellung type here.
            if (colName == "VFLG_OZ2" || colName == "VFLG_" + isl_mengenTypen.Verfuellung.ToString().ToLower())
            {
                colName = "Verfuellung";
            }
            // Example: caption "Verbau MW VON OK DN <= 2.5 [m]" becomes
            // "Verbau_MW_VON_OK_DN_<=_2.5_[m]". Splitting at the marker gives "Verbau_MW" and
            // "2.5_[m]".
            if (colName.Contains("_VON_OK_DN_<=_"))
            {
                string[] parts = colName.Replace("_VON_OK_DN_<=_", "|").Split('|');
                colName = parts[0];
                // Strips trailing "_" segments until an enum name remains. For example,
                // "Verbau_MW" becomes "Verbau". The loop stops when no underscore is left.
                while (!Enum.IsDefined(typeof(isl_mengenTypen), colName) && colName.Contains("_"))
                {
                    colName = colName.Substring(0, colName.LastIndexOf('_'));
                }
                if (colName == "Schacht")
                {
                    colName = isl_mengenTypen.Schacht_Tiefenstufe.ToString();
                }
                if (parts.Length > 1)
                {
                    // The unit suffix is removed before parsing. If parsing fails, bisTiefe stays
                    // 0.
                    double.TryParse(parts[parts.Length - 1].Replace("_[m]", ""), out bisTiefe);
                }
                else
                {
                    garvotorMessageBox.ShowMessage("Fehler bei Spalte 'VON OK DN <='", "Achtung");
                }
            }
            // The remaining name must be an exact isl_mengenTypen member name, or Enum.Parse
            // throws. Column names and captions built elsewhere therefore have to stay parseable
            // back to that enum.
            typ = (isl_mengenTypen)Enum.Parse(typeof(isl_mengenTypen), colName);
            // Only captioned GUID-named columns ask getDepthByID for the depth. Its result
            // overrides the parsed value, and filterCrit is filled there as well.
            if (col.Caption != col.ColumnName)
            {
                Guid tempGuid;
                if (Guid.TryParse(col.ColumnName, out tempGuid))
                {
                    bisTiefe = WeldeLin.Get().getDepthByID(typ, tempGuid, sewerObjType, bisTiefe, out filterCrit);
                }
            }
            return typ;
        }
        /// <summary>
        /// Finds the longest cache key that, followed by a space, starts the label. Example: with
        /// keys "H1" and "H10", the label "H10 300_PVC_MW" gives "H10", because "H1 " is not a
        /// prefix. Without a match, the text is returned unchanged.
        /// </summary>
        private static string getPipeKey(string rowText)
        {
            string found = rowText;
            foreach (string key in cachePipeDict.Keys)
            {
                if (rowText.StartsWith(key + " ") && (found == rowText || key.Length > found.Length))
                {
                    found = key;
                }
            }
            return found;
        }
        /// <summary>
        /// Reads "Haltungen" back into cachePipeDict, recovering each pipe's key from its composed
        /// label.
        /// </summary>
        private static void cachePipePositions()
        {
            int colStart = 4;
            string filterCrit = "";
            double bisTiefe = 0;
            isl_mengenTypen typ;
            DataColumn myColumn;
            string keyValue;
            string colValue;

            for (int rowInx = 0; rowInx < ds.Tables["Haltungen"].Rows.Count; ++rowInx)
            {
                keyValue = getPipeKey(ds.Tables["Haltungen"].Rows[rowInx]["Nummer / Material (Ø)"].ToString());
                if (cachePipeDict.ContainsKey(keyValue))
                {
                    for (int columnInx = colStart; columnInx < ds.Tables["Haltungen"].Columns.Count; columnInx++)
                    {
                        myColumn = ds.Tables["Haltungen"].Columns[columnInx];
                        typ = extractTypeString(ref myColumn, sewerObjectType.Haltung, out bisTiefe, out filterCrit);
                        colValue = ds.Tables["Haltungen"].Rows[rowInx][columnInx].ToString();
                        if (bisTiefe != 0)
                        {
                            cachePipeDict[keyValue].SetIndividualOZByType(keyValue, typ, bisTiefe, colValue, filterCrit, myColumn.ColumnName);
                        }
                        else
                        {
                            cachePipeDict[keyValue].SetIndividualOZByType(keyValue, typ, colValue);
                        }
                    }
                }
            }
        }

        private static void cacheConnectorPositions()
        {
            int colStart = 4;
            string filterCrit = "";
            double bisTiefe = 0;
            isl_mengenTypen typ;
            DataColumn myColumn;
            string keyValue;
            string colValue;
            for (int rowInx = 0; rowInx < ds.Tables["Anschlüsse"].Rows.Count; ++rowInx)
            {
                // Only the text before the first comma is used as the connector key.
                keyValue = ds.Tables["Anschlüsse"].Rows[rowInx]["Anschluss-Nummer"].ToString().Split(',')[0];
                if (cacheConnectorDict.ContainsKey(keyValue))
                {
                    for (int columnInx = colStart; columnInx < ds.Tables["Anschlüsse"].Columns.Count; columnInx++)
                    {
                        myColumn = ds.Tables["Anschlüsse"].Columns[columnInx];
                        typ = extractTypeString(ref myColumn, sewerObjectType.Anschluss, out bisTiefe, out filterCrit);
                        colValue = ds.Tables["Anschlüsse"].Rows[rowInx][columnInx].ToString();
                        if (bisTiefe != 0)
                        {
                            cacheConnectorDict[keyValue].SetIndividualOZByType(keyValue, typ, bisTiefe, colValue, filterCrit, myColumn.ColumnName);
                        }
                        else
                        {
                            cacheConnectorDict[keyValue].SetIndividualOZByType(keyValue, typ, colValue);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads "Schacht An" back. The keys are the "ANSCHL_" labels shared with
        /// cacheManholeConnDict.
        /// </summary>
        private static void cacheManholeConnPositions()
        {
            string filterCrit = "";
            double bisTiefe = 0;
            isl_mengenTypen typ;
            DataColumn myColumn;
            string colValue;
            string keyValue;
            for (int rowInx = 0; rowInx < ds.Tables["Schacht An"].Rows.Count; ++rowInx)
            {
                keyValue = ds.Tables["Schacht An"].Rows[rowInx]["Schachtnummer"].ToString();
                if (cacheManholeConnDict.ContainsKey(keyValue))
                {
                    for (int columnInx = 3; columnInx < ds.Tables["Schacht An"].Columns.Count; columnInx++)
                    {
                        myColumn = ds.Tables["Schacht An"].Columns[columnInx];
                        // mindestens 3 Eintragen in die Columnen ausser Tiefenstufe &  Verbau, wo mehrere Werte eintragen werden können
                        typ = extractTypeString(ref myColumn, sewerObjectType.SchachtAnschluss, out bisTiefe, out filterCrit);

                        colValue = ds.Tables["Schacht An"].Rows[rowInx][columnInx].ToString();
                        if (bisTiefe != 0)
                        {
                            cacheManholeConnDict[keyValue].SetIndividualOZByType(keyValue, typ, bisTiefe, colValue, filterCrit, myColumn.ColumnName);
                        }
                        else
                        {
                            cacheManholeConnDict[keyValue].SetIndividualOZByType(keyValue, typ, colValue);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads "Schichten" back as Bodenschicht links. A row's key is tried first as a manhole
        /// number, then as a pipe label resolved by getPipeKey. The "Bodenklasse" column is not
        /// read.
        /// </summary>
        private static void cacheSoilLayerPositions()
        {
            int bausteil;
            string columnName;
            string keyValue;
            isl_mengenTypen typ;
            string colValue;
            for (int rowInx = 0; rowInx < ds.Tables["Schichten"].Rows.Count; ++rowInx)
            {
                keyValue = ds.Tables["Schichten"].Rows[rowInx]["Nummer"].ToString().Split(',')[0];
                string pipeKey = getPipeKey(keyValue);

                for (int columnInx = 2; columnInx < ds.Tables["Schichten"].Columns.Count; columnInx++)
                {
                    bausteil = 0;
                    columnName = replaceTypeString(ds.Tables["Schichten"].Columns[columnInx].Caption);
                    // Example: caption "Bodenschicht_4" gives layer index 4. Other columns parse
                    // to a type and are ignored, because only Bodenschicht links are stored.
                    if (columnName.Contains(isl_mengenTypen.Bodenschicht.ToString()))
                    {
                        string[] colnum = columnName.Split('_');
                        columnName = isl_mengenTypen.Bodenschicht.ToString();
                        bausteil = Convert.ToInt32(colnum[1]);
                    }
                    typ = (isl_mengenTypen)Enum.Parse(typeof(isl_mengenTypen), columnName);
                    colValue = ds.Tables["Schichten"].Rows[rowInx][columnInx].ToString();
                    if (typ == isl_mengenTypen.Bodenschicht)
                    {
                        if (cacheManholeDict.ContainsKey(keyValue))
                        {
                            cacheManholeDict[keyValue].SetIndividualOZByType(keyValue, typ, bausteil, colValue);
                        }
                        else if (cachePipeDict.ContainsKey(pipeKey))
                        {
                            cachePipeDict[pipeKey].SetIndividualOZByType(pipeKey, typ, bausteil, colValue);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// CLASS: Implement DataObject for all existing objects
        /// which must all be translated to dataTable
        /// </summary>
        public class CacheSewerObject
        {
            /// <summary>
            /// Pairs a sewer object with a working copy of its OZ links. Table edits change only
            /// cacheOZList until SaveAllPositions copies it to internalKanalObject.OzList.
            /// </summary>
            public weldelinObjekt internalKanalObject;
            public List<garvotorOzLink> cacheOZList = new List<garvotorOzLink>();

            public CacheSewerObject(weldelinObjekt kanalObject)
            {
                internalKanalObject = kanalObject;
            }
            /// <summary>
            /// Für Bodenklassen und BBK1 unnd BBK2
            /// </summary>
            /// <param name="nummer"></param>
            /// <param name="typ"></param>
            /// <param name="OZ"></param>
            public void SetIndividualOZByType(string nummer, isl_mengenTypen typ, string OZ)
            {
                // Matches the first link of the type, regardless of depth or layer. An empty OZ
                // removes it, and any other value overwrites it. Returning right after Remove
                // keeps the foreach from continuing over the changed list, which would throw.
                foreach (garvotorOzLink link in cacheOZList)
                {
                    if (link.typ.Equals(typ))
                    {
                        if (OZ == "")
                        {
                            cacheOZList.Remove(link);
                            return;
                        }
                        else link.OZ = OZ;
                        return;
                    }
                }
                // An unmatched non-empty value becomes a new link with depth 0 and layer 0. An
                // empty value with no match changes nothing.
                if (OZ != "")
                {
                    garvotorOzLink tempLink = AddLink(nummer, typ, 0, 0, OZ);
                }
                return;
            }
            /// <summary>
            /// Methode die für alle Kanalobjekte und das Import aller Tiefenstufen gilt
            /// </summary>
            /// <param name="nummer"></param>
            /// <param name="typ"></param>
            /// <param name="bisTiefe"></param>
            /// <param name="OZ"></param>
            /// <param name="filterCrit"></param>
            public void SetIndividualOZByType(string nummer, isl_mengenTypen typ, double bisTiefe, string OZ, string filterCrit, string rowIDstr)
            {
                // A GUID-named column is matched by rowID. Otherwise the match is by type and a
                // depth within 0.001, so 2.5 matches a stored 2.5004.
                Guid newGuid;
                Guid.TryParse(rowIDstr, out newGuid);

                garvotorOzLink link = null;
                foreach (garvotorOzLink item in cacheOZList)
                {
                    if (newGuid == Guid.Empty)
                    {
                        if (item.typ.Equals(typ) && Math.Abs(item.bisTiefe - bisTiefe) < 0.001)
                        {
                            link = item;
                            break;
                        }
                    }
                    else if (item.rowID.Equals(newGuid))
                    {
                        link = item;
                        break;
                    }
                }
                if (link != null)
                {
                    if (OZ == "")
                    {
                        bool ret = cacheOZList.Remove(link);
                        return;
                    }
                    else
                    {
                        link.OZ = OZ;
                        return;
                    }
                }
                // The new link goes through the seven-argument AddLink, so depth-keyed types with
                // an empty GUID are not added.
                if (OZ != "")
                {
                    AddLink(nummer, typ, bisTiefe, 0, OZ, filterCrit, newGuid);
                }
            }


            /// <summary>
            /// Methode für zusätzliche LayerIndex, bzw. Schachtbauteile
            /// </summary>
            /// <param name="nummer"></param>
            /// <param name="typ"></param>
            /// <param name="LayerIndex"></param>
            /// <param name="OZ"></param>
            public void SetIndividualOZByType(string nummer, isl_mengenTypen typ, int LayerIndex, string OZ)
            {
                // Matches by type and layer index, so components and soil layers each hold one
                // link per index.
                foreach (garvotorOzLink link in cacheOZList)
                {
                    if (link.typ.Equals(typ) && link.layerIndex == LayerIndex)
                    {
                        if (OZ == "")
                        {
                            cacheOZList.Remove(link);
                            return;
                        }
                        else link.OZ = OZ;
                        return;
                    }
                }
                if (OZ != "")
                {
                    garvotorOzLink tempLink = AddLink(nummer, typ, 0, LayerIndex, OZ);

                }
                return;
            }
            /// <summary>
            /// Methode um neue und alte linkOZ mit verschiedene Mengentypen in die bisherige Liste zu übernehmen.
            /// </summary>
            /// <param name="nummer"></param>
            /// <param name="typ"></param>
            /// <param name="bisTiefe"></param>
            /// <param name="layerIndex"></param>
            /// <param name="oz"></param>
            /// <param name="filterCrit"></param>
            /// <param name="rowID"></param>
            public void AddLink(string nummer, isl_mengenTypen typ, double bisTiefe, int layerIndex, string oz, string filterCrit, Guid rowID)
            {
                // Depth-keyed types without a rowID are discarded, since they could not be placed
                // in a GUID-named column.
                if ((typ == isl_mengenTypen.Schacht_Tiefenstufe || typ == isl_mengenTypen.Aushub_Anschluss || typ == isl_mengenTypen.Verbau) && rowID == System.Guid.Empty)
                {
                    return;
                }
                garvotorOzLink newLink = AddLink(nummer, typ, bisTiefe, layerIndex, oz);
                newLink.filterCriterium = filterCrit;
                newLink.rowID = rowID;
            }

            /// <summary>
            /// Eintagen von Singelwerten (z.b.: BBK1) oder der Schachtbauteilen (layerindex) in die Tabellen
            /// </summary>
            /// <param name="nummer"></param>
            /// <param name="typ"></param>
            /// <param name="bisTiefe"></param>
            /// <param name="layerIndex"></param>
            /// <param name="oz"></param>
            /// <returns></returns>
            public garvotorOzLink AddLink(string nummer, isl_mengenTypen typ, double bisTiefe, int layerIndex, string oz)
            {
                // Always appends, without a duplicate check. filterCriterium and rowID keep
                // garvotorOzLink's defaults unless the seven-argument overload sets them.
                garvotorOzLink tempLink = new garvotorOzLink();
                tempLink.objektNumber = nummer;
                tempLink.typ = typ;
                tempLink.layerIndex = layerIndex;
                tempLink.bisTiefe = bisTiefe;
                tempLink.OZ = oz;
                cacheOZList.Add(tempLink);
                return tempLink;
            }
        }
    }
}
