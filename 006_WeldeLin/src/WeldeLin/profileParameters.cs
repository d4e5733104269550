/*
 * Builds the labelled rows of a profile drawing along a run of pipes and fills them from a
 * settings table and a list of pipe profiles. One shared instance keeps a dictionary of row
 * objects keyed by internal name, so every caller sees the same state. fillDataTableTextRows seeds
 * the shared table with default rows when it is empty, and fillTextRowsDict turns each active
 * table row into a typed row object. filltextRowsWithvalues then clears those objects and refills
 * them with stations and values or texts taken from the pipes, and sendTextRowsToProfile hands the
 * non-user rows to the shared ELRILIN.AllProfiles list. Each step reads what the previous one
 * stored, so they must run in that order, and a name such as "pipeProfile" works only if its table
 * row selected the matching row class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using valtenia;

namespace WeldeLin
{
    // profileParameters
    public sealed class profileParameters
    {
        /// <summary>
        /// Lazily created single instance returned by _Instance; the row dictionary below is
        /// therefore global state.
        /// </summary>
        private static profileParameters instance = null;
        /// <summary>
        /// Row objects keyed by internal row name, such as "trenchDepthAtStation";
        /// filltextRowsWithvalues looks rows up by these exact keys and casts each one to the class
        /// that createSingleTextRow builds for its type string.
        /// </summary>
        private Dictionary<string, ELRILIN.garvotor_textRow> textRows = new Dictionary<string, ELRILIN.garvotor_textRow>();
        private profileParameters()
        {
        }
        public static profileParameters _Instance
        {
            get
            {
                // The first access creates the instance and every later access returns that same
                // object.
                if (instance == null)
                {
                    instance = new profileParameters();
                }
                return instance;
            }
        }
        /// <summary>
        /// Assigning a new dictionary through the setter replaces the state seen by every later
        /// call, including getTextRowObject and sendTextRowsToProfile.
        /// </summary>
        public Dictionary<string, ELRILIN.garvotor_textRow> _TextRows { get => textRows; set => textRows = value; }
        /// <summary>
        /// Seeds dtProfileTextRows with the default row set, but only when the table exists and
        /// still has no rows, so loaded or edited rows are never overwritten. Each call passes a
        /// type selector, a caption, the numbers 3, 6 and 0.01, and the internal name that
        /// filltextRowsWithvalues later looks for.
        /// </summary>
        public void fillDataTableTextRows()
        {
            if (WeldeLin.Get().dtProfileTextRows == null)
            {
                return;
            }
            if (WeldeLin.Get().dtProfileTextRows.Rows.Count > 0)
            {
                return;
            }
            // The columns must exist before any row can be added to the table.
            iniDataTableTextRows();
            WeldeLin.Get().addProfileTextRow("lines", "Ground profile", 3, 6, 0.01, "pipeProfile");
            WeldeLin.Get().addProfileTextRow("txtValues", "Trench depth", 3, 6, 0.01, "trenchDepthAtStation");
            WeldeLin.Get().addProfileTextRow("txtValues", "Cut depth", 3, 6, 0.01, "pipeCutDepthAtStation");
            WeldeLin.Get().addProfileTextRow("txtValues", "Pipe zone", 3, 6, 0.01, "pipeRobustnessAtStation");
            WeldeLin.Get().addProfileTextRow("txtValues", "Bed thickness", 3, 6, 0.01, "bedThicknessAtStation");
            WeldeLin.Get().addProfileTextRow("txtValues", "Pavement thickness", 3, 6, 0.01, "pavementThicknessAtEndPoint");
            WeldeLin.Get().addProfileTextRow("txtOverStation", "Manhole numbers", 3, 6, 0.01, "pipesNumbers");
            WeldeLin.Get().addProfileTextRow("pipeInformationText", "Reach length", 3, 6, 0.01, "lengthWholePipe");
            WeldeLin.Get().addProfileTextRow("txtValues", "Manhole depth", 3, 6, 0.01, "manholeHeight");
            WeldeLin.Get().addProfileTextRow("txtValues", "Cover level", 3, 6, 0.01, "manholeSite");
            WeldeLin.Get().addProfileTextRow("txtValues", "Invert level", 3, 6, 0.01, "pipeHeightAtStation");
            WeldeLin.Get().addProfileTextRow("txtValues", "Bed level", 3, 6, 0.01, "bedHeightAtStation");
            WeldeLin.Get().addProfileTextRow("pipeInformationText", "Trench width", 3, 6, 0.01, "pipeTrenchWidth");
            WeldeLin.Get().addProfileTextRow("pipeInformationText", "Slope", 3, 6, 0.01, "pipeSlope");
            WeldeLin.Get().addProfileTextRow("pipeInformationText", "Pipe data", 3, 6, 0.01, "pipeData");
            WeldeLin.Get().addProfileTextRow("pipeInformationText", "Pipe length", 3, 6, 0.01, "scndInfoRow1");
            // The caption "Pipe zone" is used twice, once as a per-station value row and once as a
            // between-stations text row; their internal names differ, so both fit in the
            // dictionary.
            WeldeLin.Get().addProfileTextRow("pipeInformationText", "Pipe zone", 3, 6, 0.01, "pipeLeadZone");
        }
        /// <summary>
        /// Creates the columns only when none exist, so calling it again on a configured table
        /// changes nothing.
        /// </summary>
        public void iniDataTableTextRows()
        {
            if (WeldeLin.Get().dtProfileTextRows.Columns.Count == 0)
            {
                WeldeLin.Get().createProfileTextColumns();
            }
        }
        /// <summary>
        /// Empties each row's stored values before dropping the rows. With clearIfFilled,
        /// fillTextRowsDict only drops the rows.
        /// </summary>
        public void clearRowValuesAndDict()
        {
            foreach (ELRILIN.garvotor_textRow myRow in textRows.Values)
            {
                myRow.clear();
            }
            textRows.Clear();
        }
        /// <summary>
        /// Rebuilds the dictionary from the active rows of dtProfileTextRows. If rows already
        /// exist, they are kept unless clearIfFilled is true, so a second call with false returns
        /// without changes.
        /// </summary>
        public void fillTextRowsDict(ISL_SectionProfile locProfile, bool clearIfFilled)
        {
            if (textRows.Count > 0)
            {
                if (clearIfFilled)
                {
                    textRows.Clear();
                }
                else { return; }
            }
            //create dict accordintg up to loaded data tables
            string textLineType = "";
            string textType = "";
            bool isUserRow = false;
            double textHigth;
            double textHigthHeader;
            string rowName = "";
            int position = 0;
            double lineWidth = 0.0;
            // Rows are handled in table order. An active row whose name is already present makes
            // Dictionary.Add in createSingleTextRow throw ArgumentException, so internal names
            // must be unique among active rows.
            foreach (DataRow textLineRow in WeldeLin.Get().dtProfileTextRows.Rows)
            {
                // bool.Parse throws FormatException on anything other than a true/false string, so
                // the activation column must hold a valid boolean. Inactive rows are skipped
                // entirely.
                if (bool.Parse(textLineRow[WeldeLin.csProfileTextRows_ActivateRow].ToString()))
                {
                    rowName = textLineRow[WeldeLin.csProfileTextRows_RowName].ToString();
                    textType = textLineRow[WeldeLin.csProfileTextRows_TextType].ToString();
                    textLineType = textLineRow[WeldeLin.csProfileTextRows_LineType].ToString();
                    // When TryParse fails, it sets the out variable to its default. A blank or
                    // malformed height, width, user flag or position therefore becomes 0, 0.0 or
                    // false; it never carries over the previous row's value.
                    bool parseTextType = double.TryParse(textLineRow[WeldeLin.csProfileTextRows_TextHight].ToString(), out textHigth);
                    bool parseTextHeaderType = double.TryParse(textLineRow[WeldeLin.csProfileTextRows_TextHightHeader].ToString(), out textHigthHeader);
                    bool parseTextWidthType = double.TryParse(textLineRow[WeldeLin.csProfileTextRows_LineWidth].ToString(), out lineWidth);
                    bool parseIsUserRow = bool.TryParse(textLineRow[WeldeLin.csProfileTextRows_IsUser].ToString(), out isUserRow);
                    bool parsePositionText = int.TryParse(textLineRow[WeldeLin.csProfileTextRows_Row].ToString(), out position);

                    // The argument order matters here. The LineType column value goes into
                    // createSingleTextRow's textType parameter, which selects the row class, and
                    // the TextType column value goes into description, which becomes _LineText.
                    createSingleTextRow(rowName, textLineType, textType, textHigth, textHigthHeader, lineWidth, isUserRow, position);

                }
            }
        }
        /// <summary>
        /// Builds one row object whose class depends on textType and stores it under rowName. All
        /// four classes receive the same caption, heights, user flag and position, and only the
        /// "lines" class also gets lineWidth. An unknown textType reaches default and adds nothing,
        /// so later lookups by that name find no row.
        /// </summary>
        public void createSingleTextRow(string rowName, string textType, string description, double textHigth, double textHigthHeader, double lineWidth, bool isUserRow, int position)
        {
            switch (textType)
            {
                // Per-station numeric values, which filltextRowsWithvalues fills through
                // addValue(station, value).
                case "txtValues":
                    {
                        ELRILIN.garvotor_textRowValueAtStat myTextRow = new ELRILIN.garvotor_textRowValueAtStat()
                        {
                            _LineText = description,
                            _TextHight = textHigth,
                            _TextHightHeader = textHigthHeader,
                            _IsUserRow = isUserRow,
                            _InternalName = rowName,
                            _Position = position
                        };
                        textRows.Add(rowName, myTextRow);
                        break;
                    }
                // Texts spanning two stations, which filltextRowsWithvalues fills through
                // addObject(start, end, text, flag).
                case "pipeInformationText":
                    {
                        ELRILIN.garvotor_textRowTextbetweenStations myTextRow = new ELRILIN.garvotor_textRowTextbetweenStations()
                        {
                            _LineText = description,
                            _TextHight = textHigth,
                            _TextHightHeader = textHigthHeader,
                            _IsUserRow = isUserRow,
                            _InternalName = rowName,
                            _Position = position
                        };
                        textRows.Add(rowName, myTextRow);
                        break;
                    }
                // A line built from points, which filltextRowsWithvalues fills through
                // _Profile.addProfilePoint.
                case "lines":
                    {
                        ELRILIN.garvotor_textRowProfile myTextRow = new ELRILIN.garvotor_textRowProfile()
                        {
                            _LineText = description,
                            _TextHight = textHigth,
                            _TextHightHeader = textHigthHeader,
                            _LineWidth = lineWidth,
                            _IsUserRow = isUserRow,
                            _InternalName = rowName,
                            _Position = position
                        };
                        textRows.Add(rowName, myTextRow);
                        break;
                    }
                // Texts placed at a single station, which filltextRowsWithvalues fills through
                // addObject(station, text).
                case "txtOverStation":
                    {
                        ELRILIN.garvotor_textRowTextAtStat mySTextRow = new ELRILIN.garvotor_textRowTextAtStat()
                        {
                            _LineText = description,
                            _TextHight = textHigth,
                            _TextHightHeader = textHigthHeader,
                            _IsUserRow = isUserRow,
                            _InternalName = rowName,
                            _Position = position
                        };
                        textRows.Add(rowName, mySTextRow);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        //true if row is in dictionary
        public bool isRowExisting(string rowName)
        {
            return textRows.ContainsKey(rowName);
        }
        /// <summary>
        /// Returns whatever the stored row's own createCopy returns, not the dictionary entry
        /// itself. The type tests run in the order shown and the first match wins. Null comes back
        /// for an unknown name or for a row of none of the four classes.
        /// </summary>
        public ELRILIN.garvotor_textRow getTextRowObject(string rowName)
        {
            if (textRows.ContainsKey(rowName))
            {
                ELRILIN.garvotor_textRow myRow = null;
                myRow = textRows[rowName];
                if (myRow is ELRILIN.garvotor_textRowProfile myProfileRow)
                {
                    return myProfileRow.createCopy();
                }
                else if (myRow is ELRILIN.garvotor_textRowTextAtStat myTextAtStatRow)
                {
                    return myTextAtStatRow.createCopy();
                }
                else if (myRow is ELRILIN.garvotor_textRowTextbetweenStations myTextBetweenStatRow)
                {
                    return myTextBetweenStatRow.createCopy();
                }
                else if (myRow is ELRILIN.garvotor_textRowValueAtStat myValueAtStatRow)
                {
                    return myValueAtStatRow.createCopy();
                }
            }
            return null;
        }
        /// <summary>
        /// Rebuilds each pipe's TrenchStationList through FillTrenchStationList and always returns
        /// true. Callers store that result in isNewtrenchStationList, so the rebuild runs at most
        /// once per filltextRowsWithvalues call.
        /// </summary>
        private bool RefreshTrenchStations(List<GarvotorHaltungProfile> pipeList)
        {
            foreach (GarvotorHaltungProfile myPipe in pipeList)
            {
                myPipe.Sewer.FillTrenchStationList();
            }
            return true;
        }
        /// <summary>
        /// Clears every row's values, then refills each row whose internal name is present, reading
        /// pipeList in list order. Manhole stations are passed unchanged, while trench, ground and
        /// kink stations get the pipe's _FirstStatInprofile added, so those are treated as measured
        /// from the pipe start. pipeList must hold at least one pipe whenever a row reads
        /// pipeList[Count - 1]; otherwise indexing throws ArgumentOutOfRangeException. A name
        /// configured with another row class throws InvalidCastException at its cast.
        /// </summary>
        public void filltextRowsWithvalues(List<GarvotorHaltungProfile> pipeList)
        {
            // Only the values are cleared; the row objects and their settings stay in the
            // dictionary.
            foreach (ELRILIN.garvotor_textRow myRow1 in textRows.Values)
            {
                myRow1.clear();
            }
            bool isNewValuesAtStat = false;
            // Shared by every trench-based row below, so TrenchStationList is rebuilt once, by
            // whichever of those rows runs first, before anything reads it.
            bool isNewtrenchStationList = false;
            if (textRows.ContainsKey("pipeProfile"))
            {
                ELRILIN.garvotor_textRowProfile myGarvoTorPipeProfile = (ELRILIN.garvotor_textRowProfile)textRows["pipeProfile"];
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    // Each pipe adds its start manhole as a point, using the significant ground
                    // level and the manhole-centre height.
                    var res = myGarvoTorPipeProfile._Profile.addProfilePoint(myProfilePipe.Sewer.Manhole1.station,
                        myProfilePipe.Sewer.Manhole1.SignificantGroundLevelOld, myProfilePipe.Sewer.Manhole1.Schachtmitte.Z);
                    //if Gelände points exist, add points
                    if (myProfilePipe.Sewer.listeGelaendeProfil.Count > 0)
                    {
                        //add profile points between
                        for (int i = 1; i < myProfilePipe.Sewer.listeGelaendeProfil.Count; i++)
                        {
                            // Ground points start at index 1, so the first point of each list is
                            // never added. A point is kept only when it lies at least
                            // Manhole2.BasisDurchmesser / 1.9 before _LastStatInprofile. Example:
                            // _LastStatInprofile 50.0 and diameter 1.0 give a limit of about
                            // 0.526; a point at 49.6 (gap 0.4) is dropped, while one at 49.4 (gap
                            // 0.6) is added.
                            if ((myProfilePipe._LastStatInprofile - myProfilePipe.Sewer.listeGelaendeProfil[i].Station) >=
                                    myProfilePipe.Sewer.Manhole2.BasisDurchmesser / 1.9)
                            {
                                // The pipe height paired with a ground point is looked up at the
                                // point's own station, before that station is shifted into profile
                                // stations.
                                double pipeHeightAtStat = myProfilePipe.Sewer.getPitBottomAtStation(myProfilePipe.Sewer.listeGelaendeProfil[i].Station);
                                var res2 = myGarvoTorPipeProfile._Profile.addProfilePoint(
                                    myProfilePipe.Sewer.listeGelaendeProfil[i].Station + myProfilePipe._FirstStatInprofile,
                                    myProfilePipe.Sewer.listeGelaendeProfil[i].Hoehe, pipeHeightAtStat);
                            }
                        }
                    }
                }
                // After the loop, only the last pipe's end manhole is added to close the line;
                // each inner end manhole is already covered by the next pipe's start manhole.
                GarvotorHaltungProfile myLastHaltungProfile = pipeList[pipeList.Count - 1];
                myGarvoTorPipeProfile._Profile.addProfilePoint(myLastHaltungProfile.Sewer.Manhole2.station,
                    myLastHaltungProfile.Sewer.Manhole2.SignificantGroundLevelOld, myLastHaltungProfile.Sewer.Manhole2.Schachtmitte.Z);
            }
            if (textRows.ContainsKey("trenchDepthAtStation"))
            {
                ELRILIN.garvotor_textRowValueAtStat myValueAtStat =
                    (ELRILIN.garvotor_textRowValueAtStat)textRows["trenchDepthAtStation"];
                double pipeDepthAtstation = 0.0;
                if (!isNewtrenchStationList)
                { isNewtrenchStationList = RefreshTrenchStations(pipeList); }
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    // The start manhole contributes its depth below ground at its own station.
                    myValueAtStat.addValue(myProfilePipe.Sewer.Manhole1.station, myProfilePipe.Sewer.Manhole1.SchachtTiefeVonGelaende);
                    // Only trench start, kink, width change and trench end stations produce depth
                    // values in this row.
                    List<TrenchStations.TrenchStation> filteredStations = myProfilePipe.Sewer.TrenchStationList
                        .Where(s => s.HasAnyMeaning(TrenchStations.TrenchStationMeanings.TrenchStart | TrenchStations.TrenchStationMeanings.Kink |
                        TrenchStations.TrenchStationMeanings.WidthChange | TrenchStations.TrenchStationMeanings.TrenchEnd)).ToList();
                    foreach (TrenchStations.TrenchStation myStat in filteredStations)
                    {
                        // Stations at 0.0 or below are skipped, so the depth at the pipe start
                        // comes only from the manhole value added above.
                        if (myStat.StationValue > 0.0)
                        {
                            pipeDepthAtstation = myProfilePipe.Sewer.getPipeDepthAtStat(myStat.StationValue, false);
                            myValueAtStat.addValue(myStat.StationValue + myProfilePipe._FirstStatInprofile, pipeDepthAtstation);
                        }
                    }
                }
                GarvotorHaltungProfile myLastHaltungProfile = pipeList[pipeList.Count - 1];
                // The end manhole's depth is added only when the last pipe has trench stations and
                // the manhole station lies beyond the last of them. With an empty list, no value
                // is added for the final manhole.
                if (myLastHaltungProfile.Sewer.TrenchStationList.Count > 0)
                {
                    if (myLastHaltungProfile.Sewer.Manhole2.station >
                        myLastHaltungProfile.Sewer.TrenchStationList.Last().StationValue)
                    {
                        myValueAtStat.addValue(myLastHaltungProfile.Sewer.Manhole2.station, myLastHaltungProfile.Sewer.Manhole2.SchachtTiefeVonGelaende);
                    }
                }
            }
            if (textRows.ContainsKey("pipeCutDepthAtStation"))
            {
                if (!isNewtrenchStationList)
                { isNewtrenchStationList = RefreshTrenchStations(pipeList); }
                ELRILIN.garvotor_textRowValueAtStat myValueAtStat1 =
                    (ELRILIN.garvotor_textRowValueAtStat)textRows["pipeCutDepthAtStation"];
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    // Every trench station is used here without filtering, and each one supplies
                    // its significant cut depth.
                    foreach (TrenchStations.TrenchStation myStat in myProfilePipe.Sewer.TrenchStationList)
                    {
                        myValueAtStat1.addValue(myStat.StationValue + myProfilePipe._FirstStatInprofile, myStat.GetSignificantDepthCut());
                    }
                }
            }
            if (textRows.ContainsKey("pipeRobustnessAtStation"))
            {
                if (!isNewtrenchStationList)
                { isNewtrenchStationList = RefreshTrenchStations(pipeList); }
                ELRILIN.garvotor_textRowValueAtStat myValueAtStat2 =
                    (ELRILIN.garvotor_textRowValueAtStat)textRows["pipeRobustnessAtStation"];
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    // Trench start, support and trench end stations each supply DickeLeitungszone
                    // at that station.
                    List<TrenchStations.TrenchStation> filteredStations = myProfilePipe.Sewer.TrenchStationList
                        .Where(s => s.HasAnyMeaning(TrenchStations.TrenchStationMeanings.TrenchStart | TrenchStations.TrenchStationMeanings.Support |
                        TrenchStations.TrenchStationMeanings.TrenchEnd)).ToList();
                    foreach (TrenchStations.TrenchStation myStat in filteredStations)
                    {
                        myValueAtStat2.addValue(myStat.StationValue + myProfilePipe._FirstStatInprofile,
                            myProfilePipe.Sewer.DickeLeitungszone(myStat.StationValue));
                    }
                }
            }
            if (textRows.ContainsKey("bedThicknessAtStation"))
            {
                if (!isNewtrenchStationList)
                { isNewtrenchStationList = RefreshTrenchStations(pipeList); }
                ELRILIN.garvotor_textRowValueAtStat myValueAtStat3 =
                    (ELRILIN.garvotor_textRowValueAtStat)textRows["bedThicknessAtStation"];
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    // This filter adds the three depth-step meanings and pavement to trench start
                    // and end. The value comes from the same GetPavementThicknesAtStation call
                    // used by the pavement row below, so the two rows differ only in which
                    // stations they show.
                    List<TrenchStations.TrenchStation> filteredStations = myProfilePipe.Sewer.TrenchStationList
                        .Where(s => s.HasAnyMeaning(TrenchStations.TrenchStationMeanings.TrenchStart | TrenchStations.TrenchStationMeanings.DepthStep125 |
                        TrenchStations.TrenchStationMeanings.DepthStep200 | TrenchStations.TrenchStationMeanings.DepthStepLV |
                        TrenchStations.TrenchStationMeanings.Pavement | TrenchStations.TrenchStationMeanings.TrenchEnd)).ToList();
                    foreach (TrenchStations.TrenchStation myStat in filteredStations)
                    {
                        myValueAtStat3.addValue(myStat.StationValue + myProfilePipe._FirstStatInprofile,
                             myProfilePipe.Sewer.GetPavementThicknesAtStation(myStat.StationValue, true, false));
                    }
                }
            }
            if (textRows.ContainsKey("pavementThicknessAtEndPoint"))
            {
                if (!isNewtrenchStationList)
                { isNewtrenchStationList = RefreshTrenchStations(pipeList); }
                ELRILIN.garvotor_textRowValueAtStat myValueAtStat4 =
                    (ELRILIN.garvotor_textRowValueAtStat)textRows["pavementThicknessAtEndPoint"];
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    // Only trench start, pavement and trench end stations are shown.
                    List<TrenchStations.TrenchStation> filteredStations = myProfilePipe.Sewer.TrenchStationList
                        .Where(s => s.HasAnyMeaning(TrenchStations.TrenchStationMeanings.TrenchStart | TrenchStations.TrenchStationMeanings.Pavement |
                        TrenchStations.TrenchStationMeanings.TrenchEnd)).ToList();
                    foreach (TrenchStations.TrenchStation myStat in filteredStations)
                    {
                        myValueAtStat4.addValue(myStat.StationValue + myProfilePipe._FirstStatInprofile,
                            myProfilePipe.Sewer.GetPavementThicknesAtStation(myStat.StationValue, true, false));
                    }
                }
            }
            if (textRows.ContainsKey("pipesNumbers"))
            {
                ELRILIN.garvotor_textRowTextAtStat myTextAtStat = (ELRILIN.garvotor_textRowTextAtStat)textRows["pipesNumbers"];
                // Each pipe adds its start manhole number, and the last pipe also adds its end
                // manhole, so n pipes give n + 1 labels (for example, 3 pipes give 4).
                for (var i = 0; i < pipeList.Count; i++)
                {
                    myTextAtStat.addObject(pipeList[i].Sewer.Manhole1.station, pipeList[i].Sewer.Manhole1.Nummer);
                    if (i == pipeList.Count - 1)
                    {
                        myTextAtStat.addObject(pipeList[i].Sewer.Manhole2.station, pipeList[i].Sewer.Manhole2.Nummer);
                    }
                }
            }
            if (textRows.ContainsKey("lengthWholePipe"))
            {

                ELRILIN.garvotor_textRowTextbetweenStations myTextBetweenStations =
                    (ELRILIN.garvotor_textRowTextbetweenStations)textRows["lengthWholePipe"];
                // The flag is reset once before the loop and set by the first pipe whose end
                // manhole is polygonal. It is never reset inside the loop, so that pipe and every
                // later one pass true. Example: end manholes that are normal, polygonal, normal
                // give false, true, true.
                isNewValuesAtStat = false;
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    if (myProfilePipe.Sewer.Manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    {
                        isNewValuesAtStat = true;
                    }
                    // Writes one span per pipe, from its first to its last profile station. For
                    // example, a length of 12.345 is shown as 12.35 m, using the current culture's
                    // decimal separator.
                    myTextBetweenStations.addObject(myProfilePipe._FirstStatInprofile, myProfilePipe._LastStatInprofile,
                        string.Format("{0:F2}", myProfilePipe.Sewer.Haltungslaenge) + " m", isNewValuesAtStat);
                }
            }
            if (textRows.ContainsKey("manholeHeight"))
            {
                ELRILIN.garvotor_textRowValueAtStat myManholeHeight =
                    (ELRILIN.garvotor_textRowValueAtStat)textRows["manholeHeight"];
                foreach (GarvotorHaltungProfile myProfile in pipeList)
                {
                    // Adds the start manholes of all pipes and then the last pipe's end manhole,
                    // the same sequence as the ground line.
                    myManholeHeight.addValue(myProfile.Sewer.Manhole1.station, myProfile.Sewer.Manhole1.Schachttiefe);
                }
                var myLastPipe = pipeList[pipeList.Count - 1];
                myManholeHeight.addValue(myLastPipe.Sewer.Manhole2.station, myLastPipe.Sewer.Manhole2.Schachttiefe);
            }
            if (textRows.ContainsKey("manholeSite"))
            {
                ELRILIN.garvotor_textRowValueAtStat myManholeHeight =
                    (ELRILIN.garvotor_textRowValueAtStat)textRows["manholeSite"];
                foreach (GarvotorHaltungProfile myProfile in pipeList)
                {
                    // Takes cover height from Deckelmitte.Z at the same stations as the manhole
                    // depth row.
                    myManholeHeight.addValue(myProfile.Sewer.Manhole1.station, myProfile.Sewer.Manhole1.Deckelmitte.Z);
                }
                var myLastPipe = pipeList[pipeList.Count - 1];
                myManholeHeight.addValue(myLastPipe.Sewer.Manhole2.station, myLastPipe.Sewer.Manhole2.Deckelmitte.Z);
            }
            if (textRows.ContainsKey("pipeHeightAtStation"))
            {
                ELRILIN.garvotor_textRowValueAtStat myValueAtStat5 =
                    (ELRILIN.garvotor_textRowValueAtStat)textRows["pipeHeightAtStation"];
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    myValueAtStat5.addValue(myProfilePipe.Sewer.Manhole1.station, myProfilePipe.Sewer.Manhole1.Schachtmitte.Z);
                    // An extra point at the pipe start is added only when its height differs from
                    // the manhole centre by more than 0.01. Example: centre 100.00 and start
                    // 100.02 differ by 0.02 and give a second point, while 100.005 gives none.
                    // RohrAnfangStation is passed without adding _FirstStatInprofile.
                    if (Math.Abs(myProfilePipe.Sewer.Haltungsanfang.Z - myProfilePipe.Sewer.Manhole1.Schachtmitte.Z) > 0.01)
                    {
                        myValueAtStat5.addValue(myProfilePipe.Sewer.RohrAnfangStation, myProfilePipe.Sewer.Haltungsanfang.Z);
                    }
                    if (myProfilePipe.Sewer._PipeAxis.VertexList.Count > 0)
                    {
                        // Each axis kink adds a point at its pipe-length station, shifted into
                        // profile stations.
                        foreach (pipeKink myKnick in myProfilePipe.Sewer._PipeAxis.VertexList)
                        {
                            myValueAtStat5.addValue(myProfilePipe._FirstStatInprofile + myKnick.StationRohrLaenge, myKnick.Z);
                        }
                    }
                    // The same 0.01 test is applied at the pipe end, against the end manhole
                    // centre.
                    if (Math.Abs(myProfilePipe.Sewer.Haltungsende.Z - myProfilePipe.Sewer.Manhole2.Schachtmitte.Z) > 0.01)
                    {
                        myValueAtStat5.addValue(myProfilePipe.Sewer.RohrEndeStation, myProfilePipe.Sewer.Haltungsende.Z);
                    }
                }
                var myLastPipe = pipeList[pipeList.Count - 1];
                myValueAtStat5.addValue(myLastPipe.Sewer.Manhole2.station, myLastPipe.Sewer.Manhole2.Schachtmitte.Z);

            }
            if (textRows.ContainsKey("bedHeightAtStation"))
            {
                if (!isNewtrenchStationList)
                { isNewtrenchStationList = RefreshTrenchStations(pipeList); }
                ELRILIN.garvotor_textRowValueAtStat myValueAtStat6 =
                    (ELRILIN.garvotor_textRowValueAtStat)textRows["bedHeightAtStation"];
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    // Bed height is the BaseHeight of the geometry returned by GetBeforeOrBehind,
                    // taken at trench start, pavement and trench end stations.
                    List<TrenchStations.TrenchStation> filteredStations = myProfilePipe.Sewer.TrenchStationList
                        .Where(s => s.HasAnyMeaning(TrenchStations.TrenchStationMeanings.TrenchStart | TrenchStations.TrenchStationMeanings.Pavement |
                        TrenchStations.TrenchStationMeanings.TrenchEnd)).ToList();
                    foreach (TrenchStations.TrenchStation myStat in filteredStations)
                    {
                        myValueAtStat6.addValue(myStat.StationValue + myProfilePipe._FirstStatInprofile,
                            myStat.GetBeforeOrBehind().BaseHeight);
                    }
                }
            }
            if (textRows.ContainsKey("pipeTrenchWidth"))
            {
                ELRILIN.garvotor_textRowTextbetweenStations myTextBetweenStations =
                    (ELRILIN.garvotor_textRowTextbetweenStations)textRows["pipeTrenchWidth"];
                // isPolygNacht is decided per pipe from HasManholePit(Breite), and after the loop
                // it holds the last pipe's value. lastManholeText is the profile station where the
                // previous pipe's width texts ended, starting at 0.0.
                bool isPolygNacht = false;
                double lastManholeText = 0.0;
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    if (WeldeLin.Get().HasManholePit(myProfilePipe.Sewer.Breite))
                    {
                        isPolygNacht = true;
                    }
                    else
                    {
                        isPolygNacht = false;
                    }
                    List<TrenchStations.TrenchStation> widthChangeStations = myProfilePipe.Sewer.GetWidthsChangeList();
                    // A pipe without width-change stations is skipped after isPolygNacht has
                    // already been set for it; it adds no spans and leaves lastManholeText
                    // unchanged.
                    if (widthChangeStations.Count == 0)
                    {
                        continue;
                    }
                    // Unlike the other span rows, this flag is reset for each pipe and depends
                    // only on that pipe's end manhole.
                    isNewValuesAtStat = false;
                    if (myProfilePipe.Sewer.Manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    {
                        isNewValuesAtStat = true;
                    }
                    if (isPolygNacht)
                    {
                        // Writes a pit span from the previous end to this pipe's first width
                        // change, using the start manhole's pit width, unless the start manhole is
                        // polygonal.
                        if (myProfilePipe.Sewer.Manhole1.ManholeType != GarvotorSchacht.schachtTypeList.polygonal)
                        {
                            myTextBetweenStations.addObject(lastManholeText,
                         widthChangeStations[0].StationValue + myProfilePipe._FirstStatInprofile,
                         string.Format("{0:F2}", myProfilePipe.Sewer.Manhole1.SchachtGrubenBreite), isNewValuesAtStat);
                        }


                    }
                    // Consecutive width changes form spans, so n stations give at most n − 1
                    // spans. A span is written only when the earlier station has a geometry behind
                    // it, and it shows that geometry's total width.
                    for (int i = 1; i < widthChangeStations.Count; i++)
                    {
                        if (widthChangeStations[i - 1].GeomBehind != null)
                        {
                            myTextBetweenStations.addObject(widthChangeStations[i - 1].StationValue + myProfilePipe._FirstStatInprofile,
                                widthChangeStations[i].StationValue + myProfilePipe._FirstStatInprofile,
                                string.Format("{0:F2}", widthChangeStations[i - 1].GeomBehind.TrenchWidths.TotalWidth),
                                isNewValuesAtStat);
                        }
                    }
                    lastManholeText = widthChangeStations[widthChangeStations.Count - 1].StationValue + myProfilePipe._FirstStatInprofile;
                }
                // A closing pit span runs from the last width text to half the end manhole's pit
                // length past its station; for example, station 120.0 and pit length 3.0 end at
                // 121.5. isPolygNacht and isNewValuesAtStat here carry the last values set in the
                // loop.
                if (isPolygNacht)
                {
                    GarvotorHaltungProfile myHaltungProfile = pipeList[pipeList.Count - 1];
                    if (myHaltungProfile.Sewer.Manhole2.ManholeType != GarvotorSchacht.schachtTypeList.polygonal)
                    {
                        myTextBetweenStations.addObject(lastManholeText,
                                myHaltungProfile.Sewer.Manhole2.station + myHaltungProfile.Sewer.Manhole2.SchachtGrubenLaenge / 2,
                                string.Format("{0:F2}", myHaltungProfile.Sewer.Manhole2.SchachtGrubenBreite), isNewValuesAtStat);
                    }
                }
            }
            if (textRows.ContainsKey("pipeSlope"))
            {
                ELRILIN.garvotor_textRowTextbetweenStations myTextBetweenStations =
                    (ELRILIN.garvotor_textRowTextbetweenStations)textRows["pipeSlope"];
                isNewValuesAtStat = false;
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    if (myProfilePipe.Sewer.Manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    {
                        isNewValuesAtStat = true;
                    }
                    // The per-pipe slope uses the same sticky flag as the reach length row; for
                    // example, a slope of 5 prints as 5.00 o/oo.
                    myTextBetweenStations.addObject(myProfilePipe._FirstStatInprofile, myProfilePipe._LastStatInprofile,
                        string.Format("{0:F2}", myProfilePipe.Sewer.HaltungsGefaellePromille) + " o/oo", isNewValuesAtStat);
                }
            }
            if (textRows.ContainsKey("pipeData"))
            {
                ELRILIN.garvotor_textRowTextbetweenStations myTextBetweenStations =
                    (ELRILIN.garvotor_textRowTextbetweenStations)textRows["pipeData"];
                isNewValuesAtStat = false;
                // Consecutive pipes with identical descriptions are merged into one span.
                // lastEntry and firstDataStat hold the open group, which is written when the
                // description changes; the final group is written at the last pipe.
                string lastEntry = "";
                string actEntry = "";
                double firstDataStat = 0.0;
                int counter = 0;
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    if (myProfilePipe.Sewer.Manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    {
                        isNewValuesAtStat = true;
                    }
                    if (counter == 0)
                    {
                        firstDataStat = myProfilePipe._FirstStatInprofile;
                    }
                    double pipeLastStat = myProfilePipe._LastStatInprofile;
                    // Circular pipes are described as DN plus width and material; all others are
                    // described as width x height plus material.
                    if (myProfilePipe.Sewer.profilTyp == ProfilePipeTypes.Kreis)
                    {
                        actEntry = "DN " + myProfilePipe.Sewer.Breite.ToString() + "," + myProfilePipe.Sewer.Material;
                    }
                    else
                    {
                        actEntry = "BIxH " + myProfilePipe.Sewer.Breite.ToString() + " x " + myProfilePipe.Sewer.Hoehe.ToString() + ","
                            + myProfilePipe.Sewer.Material;
                    }
                    if (counter > 0)
                    {
                        // The closed group runs to the current pipe's first station and uses the
                        // current pipe's flag. Example: DN 300 PVC, DN 300 PVC, DN 400 PVC write
                        // "DN 300,PVC" over pipes one and two when the third pipe is reached, then
                        // "DN 400,PVC" over the third pipe.
                        if (actEntry != lastEntry)
                        {
                            myTextBetweenStations.addObject(firstDataStat, myProfilePipe._FirstStatInprofile
                                , lastEntry, isNewValuesAtStat);
                            firstDataStat = myProfilePipe._FirstStatInprofile;
                        }
                    }
                    // This runs for the last pipe even when that pipe has just opened a new group,
                    // so a one-pipe list still yields one span.
                    if (counter == pipeList.Count - 1)
                    {
                        myTextBetweenStations.addObject(firstDataStat, pipeLastStat,
                            actEntry, isNewValuesAtStat);
                    }
                    lastEntry = actEntry;
                    counter++;
                }
            }
            if (textRows.ContainsKey("scndInfoRow1"))
            {
                ELRILIN.garvotor_textRowTextbetweenStations myTextBetweenStations =
                    (ELRILIN.garvotor_textRowTextbetweenStations)textRows["scndInfoRow1"];
                isNewValuesAtStat = false;
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    if (myProfilePipe.Sewer.Manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    {
                        isNewValuesAtStat = true;
                    }
                    // Pipe length per pipe, with the same sticky flag as the reach length row.
                    myTextBetweenStations.addObject(myProfilePipe._FirstStatInprofile, myProfilePipe._LastStatInprofile,
                        string.Format("{0:F2}", myProfilePipe.Sewer.Rohrlaenge) + " m", isNewValuesAtStat);
                }
            }
            //leitungszone
            if (textRows.ContainsKey("pipeLeadZone"))
            {
                ELRILIN.garvotor_textRowTextbetweenStations myTextBetweenStations =
                    (ELRILIN.garvotor_textRowTextbetweenStations)textRows["pipeLeadZone"];
                isNewValuesAtStat = false;
                foreach (GarvotorHaltungProfile myProfilePipe in pipeList)
                {
                    if (myProfilePipe.Sewer.Manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    {
                        isNewValuesAtStat = true;
                    }
                    // Lead zone length per pipe, with the same sticky flag as the other per-pipe
                    // span rows.
                    myTextBetweenStations.addObject(myProfilePipe._FirstStatInprofile, myProfilePipe._LastStatInprofile,
                        string.Format("{0:F2}", myProfilePipe.Sewer.LaengeLeitungszone) + " m", isNewValuesAtStat);
                }
            }
        }

        /// <summary>
        /// Replaces the shared AllProfiles row list with the non-user rows, applying scale through
        /// setTextHeight on each before it is added. User rows stay in the dictionary but are never
        /// sent. This must follow filltextRowsWithvalues for the sent rows to carry values.
        /// </summary>
        public void sendTextRowsToProfile(double scale)
        {
            // Clearing first keeps rows sent by an earlier call from piling up in the shared list.
            ELRILIN.AllProfiles._Instance._RowList.Clear();
            foreach (ELRILIN.garvotor_textRow myTextRow in textRows.Values)
            {
                if (!myTextRow._IsUserRow)    //only send non user rows to profile                
                {
                    myTextRow.setTextHeight(scale);
                    ELRILIN.AllProfiles._Instance.addTextRowToList(myTextRow);
                }
            }
        }
    }
}
