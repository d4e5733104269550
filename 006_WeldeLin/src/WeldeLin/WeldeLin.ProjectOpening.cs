/*
 * Rebuilds the sewer network from an XML file that carries its own schema. The project settings
 * row is read first. Then the option and position tables get the saved rows. Manholes are created
 * next, and after them the pipes that connect them, which resolve their end manholes from the
 * manholes already added. Double pits come after the pipes they join, and components, extra
 * positions and entry shafts are handed to their own loaders last. The private helpers `Rows`,
 * `Str`, `Num` and `Flag` let every step cope with tables, columns or values that are absent in
 * the file by falling back to an empty set, an empty string, zero or false.
 */
using System;
using System.Data;
using System.Drawing;
using GeometrieManager;

namespace WeldeLin
{
    public partial class WeldeLin
    {
        /// <summary>
        /// Liest eine mit sewerDataTools.SaveProject geschriebene Datei in das Kanalnetz (Gegenstück zu SaveProject).
        /// </summary>
        /// <param name="filepath">Pfad der Kanaldatei</param>
        public void openProject(string filepath)
        {
            DataSet dsLoad = new DataSet();
            // `XmlReadMode.ReadSchema` takes the table and column definitions from the file
            // itself, so each saved table is read with its stored column types.
            dsLoad.ReadXml(filepath, XmlReadMode.ReadSchema);
            // Called before any saved data is applied, so the loaded values are written over this
            // state rather than being overwritten by it.
            iniData(false);
            // Must run before any ID column is converted, because later `GetGuidFromInt` calls and
            // the `isIdMapping` checks on manholes and pipes depend on the mapper built from this
            // data set.
            bool isIdMapping = TC_ID_Mapping.IniLoadMapper(dsLoad);

            // The project table holds at most one meaningful row; only its first row is read, and
            // a missing or empty table leaves the current settings as they are.
            DataTable dt = dsLoad.Tables[KMNames.t__kKanal__Kanal__];
            if (dt != null && dt.Rows.Count > 0)
            {
                loadProjectData(dt.Rows[0]);
            }

            // The option and position tables are read back by their table names; the live tables
            // keep their column layout and take the rows column by column.
            foreach (DataTable live in new[] { dtPositions, dtPositionsExtra, dtSoilPositions, dtSoilPositionsManhole, dtCoverPositions, dtCoverPositionsManhole,
                dtOptionsTrenchWidth, dtOptionsPipeList, pipeOZTool.dtOptionsPipeOZList, dtOptionsPipeBranches, dtOptionsMaterials, dtFormstuecke,
                dtManholeDepth, dtConnectorDepth, dtLayers, dtProfileTextRows })
            {
                // A live table whose name does not appear in the file is skipped and keeps its
                // current rows.
                DataTable loaded = dsLoad.Tables[live.TableName];
                if (loaded == null) continue;
                // Cleared first so the saved rows replace the current ones instead of being
                // appended to them.
                live.Rows.Clear();
                // `ImportRow` copies each row into the live table, filling values into columns
                // that share a name, so the live column layout is kept.
                foreach (DataRow row in loaded.Rows) live.ImportRow(row);
                // Marks every imported row as unchanged, so change tracking starts from the loaded
                // state.
                live.AcceptChanges();
            }

            #region Schaechte
            // One row per manhole; its `Nummer` is the key used below to find its centre, label
            // and polygon rows in the child tables.
            foreach (DataRow dr in Rows(dsLoad, "WeldeLin"))
            {
                string nummer = dr["Nummer"].ToString();
                GarvotorSchacht manhole = new GarvotorSchacht();
                // Global defaults are applied before the saved fields, so every value read from
                // the row overrides the matching default.
                manhole.setGlobalOptions();
                manhole.Nummer = nummer;
                manhole.Bezeichnung = Str(dr, "Bezeichnung");
                manhole.isybauName = Str(dr, "ISYBAU");
                manhole.Strassenname = Str(dr, "Strassenname");
                manhole.Strassenschluessel = Str(dr, "Strassenschluessel");
                manhole.GerinneTyp = Str(dr, "GerinneTyp");
                manhole.MatTopSection = Str(dr, "MaterialOberteil");
                manhole.Material = Str(dr, "Baustoff");
                manhole.AzID = Str(dr, "azID");
                // Type codes map as 2 → polygonal and 3 → fiktiv; any other value, including 0
                // from a missing column, becomes round. For example, a row with Type 3 yields a
                // fictive manhole.
                int type = (int)Num(dr, "Type");
                manhole.SetManholeType(type == 2 ? GarvotorSchacht.schachtTypeList.polygonal : type == 3 ? GarvotorSchacht.schachtTypeList.fiktiv : GarvotorSchacht.schachtTypeList.rund, false);
                manhole.BasisDurchmesser = Num(dr, "BasisDurchmesser");
                manhole.Wandstaerke = Num(dr, "Wanddicke");
                manhole.Bodenstaerke = Num(dr, "Bodenstaerke");
                manhole.Arbeitsraum = Num(dr, "Arbeitsraum");
                manhole.IsExisting = Flag(dr, "IstBestand");
                manhole.IsAutomaticFall = Flag(dr, "autoAbsturz");
                manhole.FixFall = Num(dr, "festesGefaelle");
                manhole.HasPanel = Flag(dr, "mitPodest");
                manhole.GroundLevelOld = Num(dr, "alte_GOK");
                // Unlike the other numeric fields, this one is assigned only when the column
                // exists and holds a value, so a missing entry keeps the manhole's own value
                // instead of becoming 0.
                if (dr.Table.Columns.Contains("neue_GOK") && dr["neue_GOK"] != DBNull.Value) manhole.GroundLevelNewFictive = Convert.ToDouble(dr["neue_GOK"]);
                manhole.beschriftungWinkel = Num(dr, "beschriftungswinkel");
                manhole.cutBack = Num(dr, "Abbruch");
                int drain = (int)Num(dr, "entwaesserungsType");
                // Manholes map 2 → Regenwasser, 3 → Schmutzwasser and 4 → Kombi; any other code
                // becomes Unbestimmt.
                manhole.entwaesserungsType = drain == 2 ? entwTypeList.Regenwasser : drain == 3 ? entwTypeList.Schmutzwasser : drain == 4 ? entwTypeList.Kombi : entwTypeList.Unbestimmt;
                // If several rows carry the same number, each one overwrites the coordinates, so
                // the last matching row wins.
                foreach (DataRow p in Rows(dsLoad, "WeldeLinAnschluesse", nummer))
                {
                    manhole.Schachtmitte.X = Num(p, "X");
                    manhole.Schachtmitte.Y = Num(p, "Y");
                    manhole.Schachtmitte.Z = Num(p, "Z");
                }
                foreach (DataRow p in Rows(dsLoad, "WeldeLinBeschriftung", nummer))
                {
                    manhole.Beschriftung.X = Num(p, "X");
                    manhole.Beschriftung.Y = Num(p, "Y");
                }
                // Polygon points are appended in the order `Select` returns them, so every
                // matching row adds one vertex.
                foreach (DataRow p in Rows(dsLoad, "WeldeLinPolyPlatten", nummer))
                {
                    manhole.polyShape.PL.Add(new GeoPoint3D(Num(p, "X"), Num(p, "Y"), Num(p, "Z")));
                }
                // The saved integer ID becomes the object GUID only when the file carries ID
                // mapping; otherwise the manhole keeps its own ID.
                if (isIdMapping) manhole._ObjectID = TC_ID_Mapping.GetGuidFromInt((int)Num(dr, "ID_Schacht"));
                AddManhole(manhole, true);
            }
            #endregion

            #region Haltungen
            // Pipes are read after all manholes have been added, because each pipe resolves its
            // two end manholes with `GetManholeByID`.
            foreach (DataRow dr in Rows(dsLoad, "WeldeLinTrassen"))
            {
                string nummer = dr["Nummer"].ToString();
                GarvotorHaltung pipe = new GarvotorHaltung();
                pipe.Nummer = nummer;
                // The end-manhole references are stored as integers and turned into GUIDs through
                // the mapper before the lookup.
                pipe.Manhole1 = GetManholeByID(TC_ID_Mapping.GetGuidFromInt((int)Num(dr, "schachtLeitung1")));
                pipe.Manhole2 = GetManholeByID(TC_ID_Mapping.GetGuidFromInt((int)Num(dr, "schachtLeitung2")));
                // A pipe whose end manhole cannot be found is reported in the error list and
                // skipped, so the remaining pipes still load.
                if (pipe.Manhole1 == null || pipe.Manhole2 == null)
                {
                    GARVOTOR_errorList._Instance.addError("Haltung " + nummer + " konnte nicht geladen werden: Schacht fehlt");
                    continue;
                }
                pipe.Strassenname = Str(dr, "Strassenname");
                pipe.Strassenschluessel = Str(dr, "Strassenschluessel");
                pipe.Material = Str(dr, "Material");
                pipe.PipeOZ = Str(dr, "RohrOZ");
                pipe.PipeManufactor = Str(dr, "Rohrhersteller");
                pipe.PipeID = (int)Num(dr, "IDRohr");
                pipe.Breite = Num(dr, "Breite");
                pipe.Hoehe = Num(dr, "Hoehe");
                // The profile type is stored by enum name; a value that does not parse leaves the
                // pipe's profile type unchanged.
                if (Enum.TryParse(Str(dr, "Profiltyp"), out ProfilePipeTypes profile)) pipe.profilTyp = profile;
                pipe.WandstaerkeKaempfer = Num(dr, "BOWandstaerkeKaempfer");
                pipe.WandstaerkeSohle = Num(dr, "BOWandstaerkeSohle");
                pipe.WandstaerkeScheitel = Num(dr, "BOWandstaerkeScheitel");
                pipe.Grabenbreite = Num(dr, "Grabenbreite");
                pipe.IsPitSlope = Flag(dr, "BGBoeschung");
                pipe.Neigung = Num(dr, "BGNeigung");
                pipe.AzID = Str(dr, "azID");
                pipe.IgnoreDin4124 = Flag(dr, "ignoriereDIN4124");
                pipe.IsStartElevFix = Flag(dr, "Fixpunkt_Anfang");
                pipe.IsEndElevFix = Flag(dr, "Fixpunkt_Ende");
                pipe.IsENWidth = Flag(dr, "Fixpunkt_EN");
                pipe.IsExisting = Flag(dr, "Bestand");
                pipe.TextOffset = Num(dr, "TextOffset");
                pipe.TextOffsetQuer = Num(dr, "TextOffsetQuer");
                int drain = (int)Num(dr, "entwaesserungsType");
                // For pipes, code 4 means vonSchacht, unlike manholes, where 4 means Kombi; 2 and
                // 3 match the manhole mapping.
                pipe.EntwaesserungsType = drain == 2 ? entwTypeList.Regenwasser : drain == 3 ? entwTypeList.Schmutzwasser : drain == 4 ? entwTypeList.vonSchacht : entwTypeList.Unbestimmt;
                foreach (DataRow p in Rows(dsLoad, "WeldeLinHaltungsanfang", nummer))
                {
                    pipe.Haltungsanfang.X = Num(p, "X");
                    pipe.Haltungsanfang.Y = Num(p, "Y");
                    pipe.Haltungsanfang.Z = Num(p, "Z");
                }
                foreach (DataRow p in Rows(dsLoad, "WeldeLinHaltungsende", nummer))
                {
                    pipe.Haltungsende.X = Num(p, "X");
                    pipe.Haltungsende.Y = Num(p, "Y");
                    pipe.Haltungsende.Z = Num(p, "Z");
                }
                foreach (DataRow p in Rows(dsLoad, "WeldeLinHaltungsbeschriftung", nummer))
                {
                    pipe.Beschriftung.X = Num(p, "X");
                    pipe.Beschriftung.Y = Num(p, "Y");
                }
                if (isIdMapping) pipe._ObjectID = TC_ID_Mapping.GetGuidFromInt((int)Num(dr, "IDTrasse"));
                // Added only after every field and point has been set.
                addPipe(pipe);
            }
            #endregion

            // Double pits are read after the pipes, because each row names its two pipes by number
            // and looks them up in `dictPipes`.
            foreach (DataRow dr in Rows(dsLoad, "WeldeLinDoppelschaechte"))
            {
                // A pipe number that is not found leaves the variable null, and that null is
                // passed on to `addDoublePit`.
                dictPipes.TryGetValue(Str(dr, "Haltung1"), out GarvotorHaltung h1);
                dictPipes.TryGetValue(Str(dr, "Haltung2"), out GarvotorHaltung h2);
                addDoublePit(Str(dr, "Doppelschacht"), h1, h2, out string messg);
            }

            // Each optional table is delegated only if it is present in the file; the component
            // and extra-position loaders also get the ID-mapping flag.
            if (dsLoad.Tables["ISLkomponenten"] != null) sewerDataTools.LoadComponents(dsLoad.Tables["ISLkomponenten"], isIdMapping);
            if (dsLoad.Tables["sonstigePositionen"] != null) sewerDataTools.loadExtraPositions(dsLoad.Tables["sonstigePositionen"], isIdMapping);
            if (dsLoad.Tables["dtEntryShafts"] != null) ShaftDataManager.LoadData(dsLoad.Tables["dtEntryShafts"], KDB_VERSION_RELEASE);
            // Reached only when no step above has thrown, so a failed read leaves this flag unset.
            isDataLoaded = true;
        }

        /// <summary>
        /// Projektzeile (Tabelle WeldeLinProjekt), wie saveProjectData sie schreibt.
        /// </summary>
        private void loadProjectData(DataRow dr)
        {
            // Reads the single project row back into the module options and the view and ID
            // fields.
            _moduleOptions.InternalProjectTitle = Str(dr, KMNames.c_Title);
            oZMask = Str(dr, KMNames.oZMask);
            _moduleOptions.TextHeightManhole = Num(dr, KMNames.textHeightManhole);
            _moduleOptions.TextHeightPipe = Num(dr, KMNames.textHeightPipe);
            _moduleOptions.TextHeightConnector = Num(dr, KMNames.textHeightConnector);
            _moduleOptions.TextHeightCrossing = Num(dr, KMNames.textHeightCrossing);
            _moduleOptions.TextSizeStation = Num(dr, KMNames.textSizeStation);
            _moduleOptions.TextSizeMassTable = Num(dr, KMNames.textSizeMassTable);
            _moduleOptions.TextSizeManholeProfile = Num(dr, KMNames.textSizeManholeProfile);
            _moduleOptions.ArrowLength = Num(dr, KMNames.arrowLength);
            _moduleOptions.PrintScale = Num(dr, KMNames.printScale);
            _moduleOptions.LineWidthPipe = Num(dr, KMNames.lineWidthPipe);
            _moduleOptions.LineWidthManhole = Num(dr, KMNames.lineWidthManhole);
            _moduleOptions.LineWidthConnector = Num(dr, KMNames.lineWidthConnector);
            _moduleOptions.LineWidthCrossroad = Num(dr, KMNames.lineWidthCrossroad);
            // Colours are stored as ARGB integer text; text that does not parse leaves the current
            // colour unchanged. The same `argb` variable is reused for the second colour.
            if (int.TryParse(Str(dr, KMNames.manholeTextBackgroundColor), out int argb)) _moduleOptions.ManholeTextBackgroundColor = Color.FromArgb(argb);
            if (int.TryParse(Str(dr, KMNames.crossingLineColor), out argb)) _moduleOptions.CrossingLineColor = Color.FromArgb(argb);
            // The value is read as a double and truncated to `short`.
            Precision = (short)Num(dr, KMNames.Precision);
            // The pattern match assigns only when the cell actually holds a `Guid`, so an empty
            // cell or a different type keeps the current value.
            if (dr[KMNames.SammelID] is Guid sammel) sammelID = sammel;
            if (dr[KMNames.AufbrID] is Guid aufbr) aufbrID = aufbr;
            if (dr[KMNames.AufbrUmrID] is Guid aufbrUmr) aufbrUmringID = aufbrUmr;
        }

        /// <summary>
        /// Returns every row of a table, or only those whose `Nummer` equals the given number.
        /// </summary>
        private static DataRow[] Rows(DataSet ds, string table, string nummer = null)
        {
            DataTable dt = ds.Tables[table];
            // An absent table yields an empty array, so callers' loops simply do nothing.
            if (dt == null) return new DataRow[0];
            if (nummer == null) return dt.Select();
            // Single quotes are doubled for the `DataTable.Select` filter syntax. For example,
            // `A'1` becomes `Nummer = 'A''1'`, so a quote in a number does not break the
            // expression.
            return dt.Select("Nummer = '" + nummer.Replace("'", "''") + "'");
        }

        /// <summary>
        /// A missing column gives an empty string; a present column is returned as its `ToString`
        /// text.
        /// </summary>
        private static string Str(DataRow dr, string column) => dr.Table.Columns.Contains(column) ? dr[column].ToString() : "";

        private static double Num(DataRow dr, string column) => dr.Table.Columns.Contains(column) && dr[column] != DBNull.Value ? Convert.ToDouble(dr[column]) : 0;

        /// <summary>
        /// A missing column or a `DBNull` cell gives false; the AND short-circuits, so
        /// `Convert.ToBoolean` only sees real values.
        /// </summary>
        private static bool Flag(DataRow dr, string column) => dr.Table.Columns.Contains(column) && dr[column] != DBNull.Value && Convert.ToBoolean(dr[column]);
    }
}
