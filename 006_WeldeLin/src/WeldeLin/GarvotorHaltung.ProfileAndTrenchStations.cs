/*
 * Computes the pipe's plan outline, edits a section's ground profile, crossing, soil exchange and
 * support lists, and builds its sorted list of trench stations. Profile edits go through
 * getProfile, which picks the old or the new station list. Deleting from the old list rebuilds
 * listeGelaendeProfil through createSoilHorizon, and deleting from the new list calls
 * createTopSoilAndPlanum. FillTrenchStationList gathers stations from many sources into one
 * dictionary keyed by station value, where AddStation merges equal keys by adding meanings. It
 * then sorts the stations, completes the interior ones and assigns trench widths and layer indices
 * per segment, which getLayerIndexFromStat later reads back.
 */
using zendaZa;
using zendaZa.Interactive;
using solsaBex;
using lorlaZa;
using braleVex;
using WeldeLin;
using WeldeLin.TrenchStations;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using fennoNor;
using GeometrieManager;

namespace WeldeLin
{
    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>, IRegenerateLocalGraphic
        , solvino.CalleVia.ICalleViaImportUpdatable, IGuidingLines
    {
        #region ObjektberechnungMethoden
        /// <summary>
        /// Calculates the coordinates of the pipe.
        /// </summary>
        /// <param name="pa1">The output point pa1.</param>
        /// <param name="pe1">The output point pe1.</param>
        /// <param name="pa2">The output point pa2.</param>
        /// <param name="pe2">The output point pe2.</param>
        public void getPipeCoord(out GeoPoint pa1, out GeoPoint pe1, out GeoPoint pa2, out GeoPoint pe2)
        {
            // Passing -1.0 as station keeps the full length from haltungsanfang to haltungsende,
            // and false selects the inner width.
            getPipeCoord(out pa1, out pe1, out pa2, out pe2, -1.0, false);
        }

        public void getPipeCoord(out GeoPoint pa1, out GeoPoint pe1, out GeoPoint pa2, out GeoPoint pe2, bool isAussenWand)
        {
            // Same as the first overload, but the caller chooses whether the outer wall is used;
            // the length is again the full one.
            getPipeCoord(out pa1, out pe1, out pa2, out pe2, -1.0, isAussenWand);
        }

        /// <summary>
        /// Calculates the coordinates of the pipe.
        /// </summary>
        /// <param name="pa1">The output point pa1.</param>
        /// <param name="pe1">The output point pe1.</param>
        /// <param name="pa2">The output point pa2.</param>
        /// <param name="pe2">The output point pe2.</param>
        public void getPipeCoord(out GeoPoint pa1, out GeoPoint pe1, out GeoPoint pa2, out GeoPoint pe2, double station, bool isAussenWand)
        {
            // Offsets the axis by half the width to each side: pa1/pe1 lie at direction r + π/2
            // from start and end, and pa2/pe2 lie at r − π/2.
            pa1 = new GeoPoint(); pe1 = new GeoPoint(); pa2 = new GeoPoint(); pe2 = new GeoPoint();
            GeoPoint3D Anfg, Ende;
            Anfg = haltungsanfang.createCopy();
            Ende = haltungsende.createCopy();
            double bdm = (breite);
            // With the outer wall the width grows by two wall thicknesses, one per side. E.g.
            // breite 300 and wandstKaempf 20 give 340, then 0.34 after the division by 1000, so
            // each side point is 0.17 from the axis.
            if (isAussenWand) bdm += (wandstKaempf * 2);
            double m = Math.PI / 2;
            bdm = bdm / 1000;

            // Axis direction from start to end in plan; only X and Y take part, so heights do not
            // affect the offsets.
            double r = geo.CoordDirection(Anfg.X, Anfg.Y, Ende.X, Ende.Y);

            // A station above -1 and below rohrEndeStation shortens the pipe. pe2 serves as
            // scratch for the point at that distance along r, whose X and Y replace Ende, and pe2
            // is overwritten again below. The default -1.0 fails the first test and keeps the full
            // end.
            if (station > -1 && station < rohrEndeStation)
            {
                geo.CalculatePointVector(Anfg, station, r, ref pe2);
                Ende.X = pe2.X;
                Ende.Y = pe2.Y;
            }

            // Each side point lies bdm / 2 away from the start or the (possibly shortened) end,
            // turned by m from the axis direction.
            geo.CalculatePointVector(Anfg, bdm / 2, r + m, ref pa1);
            geo.CalculatePointVector(Ende, bdm / 2, r + m, ref pe1);
            geo.CalculatePointVector(Anfg, bdm / 2, r - m, ref pa2);
            geo.CalculatePointVector(Ende, bdm / 2, r - m, ref pe2);
        }

        /// <summary>
        /// Only listeProfilStation is checked; marks in listeProfilStationNeu do not count here.
        /// </summary>
        public bool hasMarkedStations()
        {
            // Hat die Haltung markierte Stationen?
            foreach (GarvotorProfilStation garvotor in listeProfilStation)
            {
                if (garvotor.isMarked)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Marks stations with minimal z-offset to the line between their neighbours, and stations close to their predecessor with minimal height difference.
        /// </summary>
        /// <param name="minOffsetZ">The minimum z-offset.</param>
        /// <param name="distMain">The main distance.</param>
        /// <param name="minOffsetZ2">The minimum z-offset for the second test.</param>
        public void testSoilHorizon(double minOffsetZ, double distMain, double minOffsetZ2)
        {
            // Markiert Stationen mit minimalem Z-Versatz
            // Markiert Stationen mit kleinem horizontalen Abstand
            GeoPoint leftP, rightP;

            // Only interior stations are tested, so the first and last keep whatever mark they
            // had. Marking removes nothing, so every test reads the same unchanged neighbours.
            for (int i = 1; i < listeProfilStation.Count - 1; i++)
            {
                leftP = new GeoPoint(listeProfilStation[i - 1].Station, listeProfilStation[i - 1].Hoehe);
                rightP = new GeoPoint(listeProfilStation[i + 1].Station, listeProfilStation[i + 1].Hoehe);
                // First test: the height at station i on the straight line between its neighbours
                // is compared with its own height. E.g. neighbours (0, 100.0) and (10, 101.0) and
                // station 5 at 100.45: the line gives 100.5, and the gap of 0.05 marks it when
                // minOffsetZ is 0.1.
                if (Math.Abs(leftP.Y + ((rightP.Y - leftP.Y) / (listeProfilStation[i + 1].Station - listeProfilStation[i - 1].Station) * (listeProfilStation[i].Station - listeProfilStation[i - 1].Station)) - listeProfilStation[i].Hoehe) <= minOffsetZ)
                {
                    listeProfilStation[i].isMarked = true;
                    continue;
                }
                // Second test, reached only when the first fails: a station at most distMain past
                // its predecessor is marked if its height differs from the predecessor's by no
                // more than minOffsetZ2.
                if (listeProfilStation[i].Station - listeProfilStation[i - 1].Station <= distMain)
                {
                    if (Math.Abs(listeProfilStation[i].Hoehe - listeProfilStation[i - 1].Hoehe) <= minOffsetZ2)
                    {
                        listeProfilStation[i].isMarked = true;
                        continue;
                    }
                }
                // A station passing neither test is unmarked, so each run resets earlier marks on
                // interior stations.
                listeProfilStation[i].isMarked = false;
            }
        }

        /// <summary>
        /// true selects listeProfilStationNeu and false selects listeProfilStation; callers edit
        /// the returned list directly.
        /// </summary>
        private List<GarvotorProfilStation> getProfile(bool isNew)
        {
            if (isNew) return listeProfilStationNeu;
            return listeProfilStation;
        }

        /// <summary>
        /// Deletes a station from the pipe.
        /// </summary>
        /// <param name="pToDel">The station to be removed.</param>
        public bool deleteStation(GarvotorProfilStation pToDel, bool isNew)
        {
            List<GarvotorProfilStation> list = getProfile(isNew);

            for (int i = 0; i < list.Count; i++)
            {
                GarvotorProfilStation garvotor = list[i];
                // The match is by reference through operator ==, and only the first match is
                // removed.
                if (pToDel == garvotor)
                {
                    list.RemoveAt(i);

                    // The derived profile is rebuilt only when a station was actually removed:
                    // createSoilHorizon for the old list, createTopSoilAndPlanum for the new one.
                    if (!isNew)
                    {
                        createSoilHorizon();
                    }
                    else
                    {
                        createTopSoilAndPlanum();
                    }
                    break;
                }
            }
            // False is returned whether or not a station was removed.
            return false;
        }

        public void delSoilStationByMark(bool isNew)
        {
            // Lösche alle markierten Stationen
            List<GarvotorProfilStation> list = getProfile(isNew);

            // Runs backwards so that RemoveAt does not shift entries not yet visited. Unlike
            // deleteStation, this method rebuilds no profile.
            for (int n = list.Count - 1; n > -1; n--)
            {
                if (list[n].isMarked == true)
                {
                    list.RemoveAt(n);
                }
            }
        }

        /// <summary>
        /// Clears the marks on the list of profile stations.
        /// </summary>
        public void clearMarks(bool isNew)
        {
            List<GarvotorProfilStation> list = getProfile(isNew);

            // Only interior entries are cleared, which matches testSoilHorizon, since that method
            // never sets marks on the first and last station.
            for (int i = 1; i < list.Count - 1; i++)
            {
                GarvotorProfilStation sta = list[i];
                sta.isMarked = false;
            }
        }

        /// <summary>
        /// Erstelle ein Terrainprofil aus den Daten für die Stationierungstabelle.
        /// </summary>
        public void createSoilHorizon()
        {
            // The profile is rebuilt from scratch as a start point, every entry of
            // listeProfilStation and an end point, so three profile stations give five entries.
            listeGelaendeProfil.Clear();

            GarvotorProfilStation i = new GarvotorProfilStation();
            // With a manhole pit at the start, the first point sits at rohrAnfangStation,
            // otherwise at station 0. Its height is the old significant ground level of manhole1.
            if (WeldeLin.Get().HasManholePit(manhole1.BasisDurchmesser))
                i.Station = rohrAnfangStation;
            else
                i.Station = 0.0;

            i.Hoehe = manhole1.SignificantGroundLevelOld;
            listeGelaendeProfil.Add(i);

            // The profile station objects themselves are added, so a change to one of them shows
            // in both lists.
            foreach (GarvotorProfilStation garvotor in listeProfilStation)
            {
                listeGelaendeProfil.Add(garvotor);
            }

            i = new GarvotorProfilStation();
            // The end point mirrors the start: rohrEndeStation with a pit at manhole2, otherwise
            // haltungslaenge, at manhole2's old significant ground level.
            if (WeldeLin.Get().HasManholePit(manhole2.BasisDurchmesser))
                i.Station = rohrEndeStation;
            else
                i.Station = haltungslaenge;

            i.Hoehe = manhole2.SignificantGroundLevelOld;
            listeGelaendeProfil.Add(i);
        }

        /// <summary>
        /// Entfernt eine Querung aus der Liste der Querungen.
        /// </summary>
        /// <param name="qToDel">Die zu entfernende Querung.</param>
        /// <returns>Immer false.</returns>
        public bool deleteCrossing(GarvotorQuerung qToDel)
        {
            // Only the first entry equal by reference is removed.
            for (int i = 0; i < this.listeQuerungen.Count; i++)
            {
                GarvotorQuerung garvotor = this.listeQuerungen[i];
                if (qToDel == garvotor)
                {
                    this.listeQuerungen.RemoveAt(i);
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// Follows the same pattern as deleteCrossing: the first reference match is removed and
        /// false is returned in every case.
        /// </summary>
        public bool deleteSoilExchange(GARVOTOR_soilExchange eToDel)
        {
            for (int i = 0; i < this.bodenAustausch.Count; i++)
            {
                GARVOTOR_soilExchange garvotor = this.bodenAustausch[i];
                if (eToDel == garvotor)
                {
                    this.bodenAustausch.RemoveAt(i);
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the first support equal by reference; the result is false in every case.
        /// </summary>
        public bool deleteSupport(GARVOTOR_pipeSupport pS)
        {
            // delete one Support
            for (int i = 0; i < this.pipeSupport.Count; i++)
            {
                GARVOTOR_pipeSupport garvotor = this.pipeSupport[i];
                if (pS == garvotor)
                {
                    this.pipeSupport.RemoveAt(i);
                    break;
                }
            }
            return false;

        }

        /// <summary>
        /// Returns false only when supports exist and the first one starts after station 0. An
        /// empty list, or a first station at or below 0, gives true.
        /// </summary>
        public bool testSupport()
        {
            // Test Auflagerstation > 0
            if (this.pipeSupport.Count > 0)
            {
                if (this.pipeSupport[0].Station > 0)
                {
                    return false;
                }
            }
            return true;
        }

        public bool hasSupportStations()
        {
            // Test vorhandensein Auflagerstationen
            if (this.pipeSupport.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Moves the first support to station 0, the case testSupport accepts; an empty list is
        /// left unchanged.
        /// </summary>
        public void setFirstSupportStation()
        {
            // Erste Auflagerstation 0
            if (this.pipeSupport.Count > 0)
            {
                this.pipeSupport[0].Station = 0;
            }
        }

        public List<string> getSupportList()
        {
            // Erstelle Stationsliste
            List<string> output = new List<string>();
            // Each entry's ToString is used as is, in list order.
            foreach (GARVOTOR_pipeSupport garvotor in this.pipeSupport)
            {
                output.Add(garvotor.ToString());
            }
            return output;
        }

        /// <summary>
        /// Returns the thickness of the support whose range holds the station, reading supports as
        /// sorted by Station, each valid from its own station up to the next. With supports at 0
        /// (0.10), 10 (0.15) and 20 (0.20), station 12 gives 0.15 and station 25 gives 0.20.
        /// </summary>
        public double getSupportThickness(double station)
        {
            // A single support applies to any station, even one before it.
            if (this.pipeSupport.Count == 1)
            {
                return pipeSupport[0].Dicke;
            }
            // Last() throws on an empty list, so at least one support must exist by this point.
            if (station >= this.pipeSupport.Last().Station)
            {
                return this.pipeSupport.Last().Dicke;
            }

            for (int i = 0; i < this.pipeSupport.Count - 1; i++)
            {
                if (station >= this.pipeSupport[i].Station)
                {
                    if (station < this.pipeSupport[i + 1].Station)
                    {
                        return this.pipeSupport[i].Dicke;
                    }
                }
            }
            // Reached for stations before the first support, which then yield thickness 0.
            return 0;

        }

        #endregion

        #region Trenchstations

        /// <summary>
        /// First() and [0] throw on an empty trenchStationList, so FillTrenchStationList must have
        /// run. A station at or before the first entry takes that entry's GeomBehind layer.
        /// Otherwise the backward scan finds the last station not after the value: stations 0, 5
        /// and 12 with value 7 give the layer behind 5.
        /// </summary>
        public int getLayerIndexFromStat(double station)
        {
            if (station <= trenchStationList.First().StationValue)
            {
                return trenchStationList[0].GeomBehind.LayerIndex;
            }

            for (int i = trenchStationList.Count - 1; i > -1; i--)
            {
                if (trenchStationList[i].StationValue <= station)
                {
                    return trenchStationList[i].GeomBehind.LayerIndex;
                }
            }
            return -1;
        }


        /// <summary>
        /// Feeds every station through AddStation in list order, so duplicates merge the same way
        /// as single additions.
        /// </summary>
        private void AddStationRange(Dictionary<double, global::WeldeLin.TrenchStations.TrenchStation> stationDict, List<TrenchStation> stations)
        {
            foreach (TrenchStation t in stations)
            {
                AddStation(stationDict, t);
            }
        }
        /// <summary>
        /// Keys are compared exactly as doubles. A value already present keeps the first station
        /// object and only gains the new meaning, while the rest of the new station is dropped.
        /// Values 10.0 and 10.0000001 stay two stations.
        /// </summary>
        private void AddStation(Dictionary<double, global::WeldeLin.TrenchStations.TrenchStation> stationDict, TrenchStation station)
        {
            if (stationDict.ContainsKey(station.StationValue))
            {
                stationDict[station.StationValue].AddMeaning(station.TrenchStationMeaning);
            }
            else
            {
                stationDict.Add(station.StationValue, station);
            }
        }

        /// <summary>
        /// Collects installation pavements from EinbauOberbau whose start or end key is missing
        /// from foundStations and passes them, with the given profile, to
        /// FillTrechnStationListByPavement.
        /// </summary>
        private void FillTrechnStationListOtherPavement(ref Dictionary<double, global::WeldeLin.TrenchStations.TrenchStation> stationDict, HashSet<int> foundStations, GeoObjectPolyline localPitTopSoil)
        {
            // prüfen welche querungen (egal für aushub oder einbau) gefunden wurden
            // diese werden aus der liste entfernt
            // die restlichen werden einfach so rein geschoben.

            List<garvotor_interface_oberbauten3D_sewerPavement> localOtherPavement = new List<garvotor_interface_oberbauten3D_sewerPavement>();

            for (int i = 0; i < EinbauOberbau.Count; i++)
            {
                // The int cast applies before the multiplication, so the key drops the fraction:
                // 12.3456 rounds to 12.346, casts to 12 and gives 12000. An entry is taken when
                // its start key is missing, or else when its end key is missing.
                if (!foundStations.Contains((int)Math.Round(EinbauOberbau[i].GetStartStationValue(), 3) * 1000))
                {
                    localOtherPavement.Add(EinbauOberbau[i]);
                }
                else if (!foundStations.Contains((int)Math.Round(EinbauOberbau[i].GetEndStationValue(), 3) * 1000))
                {
                    localOtherPavement.Add(EinbauOberbau[i]);
                }
            }

            if (localOtherPavement.Count == 0)
            {
                return;
            }

            FillTrechnStationListByPavement(ref stationDict, localOtherPavement, localPitTopSoil);
        }

        /// <summary>
        /// Adds pavement boundary stations, reading the list as ordered by station. Example without
        /// pits, with pavements 0–5 and 5–12 and EndStatPitCalc 20: there is no gap station at 5
        /// because the next start matches. Start steps are added at 0 and 5, then a final step at
        /// 12, since it lies more than the tolerance before 20.
        /// </summary>
        private HashSet<int> FillTrechnStationListByPavement(ref Dictionary<double, global::WeldeLin.TrenchStations.TrenchStation> stationDict, List<garvotor_interface_oberbauten3D_sewerPavement> currentPavement, GeoObjectPolyline localPitTopSoil)
        {
            HashSet<int> stationsFoudTag = new HashSet<int>();
            // An empty pavement list adds no stations.
            if (currentPavement.Count == 0) return stationsFoudTag;

            string description = TEXT(231_243);

            garvotor_interface_oberbauten3D_sewerPavement localPavement = null;
            for (int i = 0; i < currentPavement.Count; i++)
            {
                localPavement = currentPavement[i];
                // gibt es Sinn, in den vorgenerierten Kanallängenschnitt zu gehen?
                if (localPavement.GetStartStationValue() > EndStatPitCalc) continue;
                if (Math.Abs(localPavement.GetStartStationValue() - EndStatPitCalc) < 0.0001) continue;

                // For all but the last pavement, a gap of more than 0.0011 between this end and
                // the next start gets a step station at this end.
                if (i < (currentPavement.Count - 1))
                {
                    if (Math.Abs(currentPavement[i + 1].GetStartStationValue() - localPavement.GetEndStationValue()) > 0.0011)
                    {
                        AddStation(stationDict, CreateTrenchStationPairStep(localPavement.GetEndStationValue(), description, TrenchStationMeanings.Pavement));
                    }
                }

                // With a pit at manhole2 and a single pavement, its end also gets a step when it
                // lies more than STATION_DISTANCE_TOLERANCE before EndStatPitCalc. The same value
                // added again after the loop merges in AddStation.
                if (WeldeLin.Get().HasManholePit(manhole2.BasisDurchmesser) && currentPavement.Count == 1)
                {
                    if (localPavement.GetEndStationValue() < EndStatPitCalc - STATION_DISTANCE_TOLERANCE)
                    {
                        AddStation(stationDict, CreateTrenchStationPairStep(localPavement.GetEndStationValue(), description, TrenchStationMeanings.Pavement));
                    }
                }

                // With a pit at manhole1, the start is placed by comparing it with
                // StartStatPitCalc. A start after it gets a step pair, a start within 0.0001 of it
                // gets a single station via CreateTrenchStation, and a start before it gets
                // nothing. Without a pit, every start gets a step pair.
                if (WeldeLin.Get().HasManholePit(manhole1.BasisDurchmesser))
                {
                    if (localPavement.GetStartStationValue() - StartStatPitCalc > 0)
                    {
                        AddStation(stationDict, CreateTrenchStationPairStep(localPavement.GetStartStationValue(), description, TrenchStationMeanings.Pavement));
                    }
                    else if (Math.Abs(localPavement.GetStartStationValue() - StartStatPitCalc) < 0.0001)
                    {
                        AddStation(stationDict, CreateTrenchStation(localPavement.GetStartStationValue(), description, TrenchStationMeanings.Pavement, true));
                    }
                }
                else
                {
                    AddStation(stationDict, CreateTrenchStationPairStep(localPavement.GetStartStationValue(), description, TrenchStationMeanings.Pavement));
                }
            }

            // Last() gives the final list entry even when the loop skipped it.
            double lastEndStation = currentPavement.Last().GetEndStationValue();
            if ((EndStatPitCalc - lastEndStation) > STATION_DISTANCE_TOLERANCE)
            {
                AddStation(stationDict, CreateTrenchStationPairStep(lastEndStation, description, TrenchStationMeanings.Pavement));
            }

            return stationsFoudTag;

        }

        /// <summary>
        /// Order matters here. Profiles and the trench bottom are built first, and the dictionary
        /// collects every station. A first sorted snapshot supplies the lower bound for the later
        /// stations, and only the final sort feeds CompleteMe and the width loop.
        /// </summary>
        public void FillTrenchStationList()
        {
            Dictionary<double, TrenchStation> stationDict = new Dictionary<double, TrenchStation>();
            trenchStationList.Clear();

            // The profiles and the cut/fill polyline tp must exist before the depth-based stations
            // below read them.
            createTopSoilAndPlanum();
            double verbauAbTiefe = WeldeLin.Get().verbauAbTiefe;
            GeoObjectPolyline tp = CreateCutFillProfiles();

            // GetStartEndStation returns the trench start and sets localEnd.
            double localStart = GetStartEndStation(out double localEnd);
            // With excavation only down to the bottom, CreateTrenchBottom runs with true and then
            // with false. Otherwise it runs only with false, and basePolyLineCalc becomes a copy
            // of basePolyLine.
            if (WeldeLin.Get().optIsAushubNurBisSohle)
            {
                CreateTrenchBottom(localStart, localEnd, true);
                CreateTrenchBottom(localStart, localEnd, false);
            }
            else
            {
                CreateTrenchBottom(localStart, localEnd, false);
                basePolyLineCalc = basePolyLine.CreateCopy();
            }

            // Start and end stations are always added, so the dictionary holds at least one entry
            // from here on; if both share the same value they merge into one.
            var stationStart = CreateTrenchStation(localStart, TEXT(231_272), TrenchStationMeanings.TrenchStart, true);
            var stationEnd = CreateTrenchStation(localEnd, TEXT(231_297), TrenchStationMeanings.TrenchEnd, false);

            AddStation(stationDict, stationStart);
            AddStation(stationDict, stationEnd);

            // A positive PitProlongation adds a station PitProlongation before 0 and, under its
            // own condition, one PitProlongation past haltungslaenge. Each copies geometry from
            // the neighbouring trench station and takes the WidthChange meaning; without
            // prolongation, start and end take WidthChange themselves. E.g. PitProlongation 0.5
            // and haltungslaenge 40 give stations at -0.5 and 40.5.
            if (PitProlongation > 0.0)
            {
                if (manhole1.AllowPitProlongationStart)
                {
                    // pitProlongationStart
                    TrenchStation pitProlongationStart = new TrenchStation(PitProlongation * -1.0, TEXT(231_318), TrenchStation.CopyFromOther(stationStart, true), TrenchStationMeanings.Prolongation, true);
                    AddStation(stationDict, pitProlongationStart);
                    stationStart.CopyFromBehind();
                    pitProlongationStart.AddMeaning(TrenchStationMeanings.WidthChange);
                }

                if (manhole1.IsEndManhole)
                {
                    // pitProlongationEnd
                    TrenchStation pitProlongationEnd = new TrenchStation(haltungslaenge + PitProlongation, TEXT(231_375), TrenchStation.CopyFromOther(stationEnd, false), TrenchStationMeanings.Prolongation, false);
                    AddStation(stationDict, pitProlongationEnd);
                    stationEnd.CopyFromBefore();
                    pitProlongationEnd.AddMeaning(TrenchStationMeanings.WidthChange);
                }
            }
            else
            {
                stationStart.AddMeaning(TrenchStationMeanings.WidthChange);
                stationEnd.AddMeaning(TrenchStationMeanings.WidthChange);
            }

            // IgnoreDin4124 raises only the local threshold used for the DepthStep125 stations to
            // 100. The skip tests further down still compare against WeldeLin.Get().verbauAbTiefe.
            if (IgnoreDin4124) verbauAbTiefe = 100;
            AddStationRange(stationDict, CreateStationsByDepth(tp, TEXT(231_428), TrenchStationMeanings.DepthStep125, verbauAbTiefe, true));
            if (WeldeLin.Get().is4124Neu)
            {
                AddStationRange(stationDict, CreateStationsByDepth(tp, TEXT(231_463), TrenchStationMeanings.DepthStep200, 2, false));
            }

            // Kritische Tiefen je Auflagerstation
            List<double> CriticalStepStations = new List<double>();
            // Each support gets one critical depth, read just past its station by
            // STATION_DISTANCE_TOLERANCE. Without supports, a single depth is taken at
            // StartStatPit.
            if (this.pipeSupport.Count > 0)
            {
                foreach (GARVOTOR_pipeSupport garvotor in this.pipeSupport)
                {
                    CriticalStepStations.Add(CriticalDepth(garvotor.Station + STATION_DISTANCE_TOLERANCE));
                }
            }
            else
            {
                CriticalStepStations.Add(CriticalDepth(StartStatPit));
            }

            foreach (var garvotor in CriticalStepStations)
            {
                // Depths whose cover state is inPavment add no stations.
                if (IsCoverOverlapping(garvotor, out double dd) != coverstate.inPavment)
                {
                    AddStationRange(stationDict, CreateStationsByDepth(tp, TEXT(231_492), TrenchStationMeanings.CriticalDepth, garvotor, false));
                }
            }

            // Excavation pavements are measured against pitPlanumCut first. Then the installation
            // pavements not found in the returned set are measured against pitPlanumFill.
            HashSet<int> stationsFoudTag = FillTrechnStationListByPavement(ref stationDict, AushubOberbau, pitPlanumCut);

            FillTrechnStationListOtherPavement(ref stationDict, stationsFoudTag, pitPlanumFill);

            // Rows of dtCoverPositions are filtered by the parent's dewatering type. A single row
            // adds nothing, since the test requires more than one.
            DataTable dtCheck = WeldeLin.Get().filterRowsByType(WeldeLin.Get().dtCoverPositions, GetDewateringTypeParent(), false);
            // Querungsstationen für LV
            if (dtCheck.Rows.Count > 1)
            {
                foreach (DataRow dataRow in dtCheck.Rows)
                {
                    double d;
                    // Decimal commas are turned into points before parsing, and the value is
                    // parsed independently of the current culture.
                    if (double.TryParse(dataRow["s_tiefe"].ToString().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    {
                        // Querungsstationen gleich Standard Aushubtiefe auslassen
                        if (Math.Abs(d - WeldeLin.Get().verbauAbTiefe) > 0.01)
                        {
                            // E.g. with verbauAbTiefe 1.75, a row "1,75" parses to 1.75 and is
                            // skipped, while "1,25" adds DepthStepLV stations at 1.25. Rows that
                            // do not parse are passed over.
                            AddStationRange(stationDict, CreateStationsByDepth(tp, TEXT(231_545), TrenchStationMeanings.DepthStepLV, d, false));
                        }
                    }
                }
            }

            // Soil position depths are used only when not cutting from mid depth, and again only
            // when there is more than one row.
            if (!WeldeLin.Get().isCutFromMidDepth)
            {
                if (WeldeLin.Get().dtSoilPositions.Rows.Count > 1)
                {
                    foreach (DataRow dataRow in WeldeLin.Get().dtSoilPositions.Rows)
                    {
                        double d;
                        if (double.TryParse(dataRow["s_tiefe"].ToString().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            // Bodenartenstationen gleich Standard Aushubtiefe auslassen
                            if (Math.Abs(d - WeldeLin.Get().verbauAbTiefe) > 0.01)
                            {
                                // pitDepthIndex 0 measures these depths from pitTopSoilOld; any
                                // other value measures them from pitPlanumCut.
                                if (pitDepthIndex == 0)
                                {
                                    AddStationRange(stationDict, CreateStationsByDepth(pitTopSoilOld, TEXT(231_572), TrenchStationMeanings.DepthStepLV, d, false));
                                }
                                else
                                {
                                    AddStationRange(stationDict, CreateStationsByDepth(pitPlanumCut, TEXT(231_572), TrenchStationMeanings.DepthStepLV, d, false));
                                }
                            }
                        }
                    }
                }
            }

            // This is the first sorted snapshot. Its first entry is the lower bound for every
            // addition below, and those additions go only into stationDict, so this list does not
            // grow until the second sort.
            this.trenchStationList = stationDict.Values.OrderBy(s => s.StationValue).ToList();

            if (this.pipeSupport.Count > 1)
            {
                // From the second support on, a step pair is set just before each support station,
                // labelled with the previous and current thickness to three decimals. Supports at
                // or before the first trench station, or at or after EndStatPit, are skipped.
                for (int i = 1; i < this.pipeSupport.Count; i++)
                {
                    // Setze zusätzlich zur Hauptstation jeweils eine Querung direkt vor dem Step
                    if (this.pipeSupport[i].Station > trenchStationList[0].StationValue)
                    {
                        if (this.pipeSupport[i].Station < EndStatPit)
                        {
                            AddStation(stationDict, CreateTrenchStationPairStep(this.pipeSupport[i].Station - STATION_DISTANCE_TOLERANCE, TEXT(231_601) + garvotorFormat.format(this.pipeSupport[i - 1].Dicke, 3) + TEXT(231_672) + garvotorFormat.format(this.pipeSupport[i].Dicke, 3), TrenchStationMeanings.Support));
                        }
                    }

                }
            }

            // Ground profile points strictly between the first trench station and EndStatPit add
            // pairs through the SameGeom factory, not the step pairs used for supports.
            if (this.listeGelaendeProfil.Count > 0)
            {
                foreach (GarvotorProfilStation garvotor in listeGelaendeProfil)
                {
                    if (garvotor.Station > this.trenchStationList[0].StationValue)
                    {
                        if (garvotor.Station < EndStatPit)
                        {
                            AddStation(stationDict, CreateTrenchStationPairSameGeom(garvotor.Station, TEXT(231_677), TrenchStationMeanings.TopSoilElevation));
                        }
                    }
                }
            }

            // Each fill section adds a station at its start, under the same strict bounds.
            foreach (garvotorFillSection garvotor in verfuellSections)
            {
                if (garvotor.StartStat > this.trenchStationList[0].StationValue)
                {
                    if (garvotor.StartStat < EndStatPit)
                    {
                        AddStation(stationDict, CreateTrenchStationPairSameGeom(garvotor.StartStat, TEXT(231_702), TrenchStationMeanings.OtherChange));
                    }
                }
            }

            // Soil exchange stations add step pairs labelled with their own station to three
            // decimals.
            if (this.bodenAustausch.Count > 0)
            {
                foreach (GARVOTOR_soilExchange garvotor in this.bodenAustausch)
                {

                    if (garvotor.Station > this.trenchStationList[0].StationValue)

                    {
                        if (garvotor.Station < EndStatPit)
                        {
                            AddStation(stationDict, CreateTrenchStationPairStep(garvotor.Station, TEXT(231_735) + garvotorFormat.format(garvotor.Station, 3), TrenchStationMeanings.Exchange));
                        }
                    }
                }
            }

            if (this.pipeAxis.VertexList.Count > 0)
            {
                foreach (pipeKink garvotor in this.pipeAxis.VertexList)
                {
                    if (garvotor.StationRohrLaenge > this.trenchStationList[0].StationValue)
                    {
                        if (garvotor.StationRohrLaenge < EndStatPit)
                        {
                            // Kink stations are counted along the pipe, so rohrAnfangStation is
                            // added to place them on the section: a kink at 4.0 with
                            // rohrAnfangStation 0.6 lands at 4.6.
                            AddStation(stationDict, CreateTrenchStationPairSameGeom(garvotor.StationRohrLaenge + rohrAnfangStation, TEXT(231_806), TrenchStationMeanings.Kink));
                        }
                    }
                }
            }

            // Breitenänderung in Baugrube

            if (listOfPitWidth != null)
            {
                // Pit width changes and user shoring stations below add step pairs under the same
                // bounds and with the same label text.
                foreach (pitWidthStation garvotor in listOfPitWidth.LocStatList)
                {
                    if (garvotor.Station > trenchStationList[0].StationValue)
                    {
                        if (garvotor.Station < EndStatPit)
                        {
                            AddStation(stationDict, CreateTrenchStationPairStep(garvotor.Station, TEXT(231_825) + garvotorFormat.format(garvotor.Station, 3), TrenchStationMeanings.WidthChange));
                        }
                    }
                }
            }

            // Userdefined Shoring
            if (this.listOfShoring != null)
            {
                foreach (shoringObj garvotor in listOfShoring.UserStationList)
                {
                    if (garvotor.Station > trenchStationList[0].StationValue)
                    {
                        if (garvotor.Station < EndStatPit)
                        {
                            AddStation(stationDict, CreateTrenchStationPairStep(garvotor.Station, TEXT(231_825) + garvotorFormat.format(garvotor.Station, 3), TrenchStationMeanings.UserShoring));
                        }
                    }
                }
            }

            if (stationDict.Count < 1) return;


            // This count still comes from the first snapshot. If that snapshot had only one
            // station, a second one is added at haltungslaenge, or at 0 when that station already
            // lies at or past haltungslaenge.
            if (trenchStationList.Count == 1)
            {
                if (trenchStationList[0].StationValue < haltungslaenge)
                {
                    AddStation(stationDict, CreateTrenchStationPairStep(haltungslaenge, TEXT(231_297), TrenchStationMeanings.TrenchEnd));
                }
                else
                {
                    AddStation(stationDict, CreateTrenchStationPairStep(0, TEXT(231_272), TrenchStationMeanings.TrenchStart));
                }
            }

            trenchStationList.Clear();
            // The final sort runs over every station gathered, including those added after the
            // snapshot.
            trenchStationList = stationDict.Values.OrderBy(s => s.StationValue).ToList();
            // Berechne die notwendigen Paramter jeder Station.
            for (int i = 1; i < trenchStationList.Count - 1; i++)
            {
                // Only interior stations are completed; the first and last stay as built.
                trenchStationList[i].CompleteMe();
            }

            //Breiten bestimmen
            double locDepth = 0;
            // Works segment by segment: the depth between stations i−1 and i sets the widths and
            // layer behind i−1, and interior station i takes them over through
            // CopyWidthAndLayerFromBehind. The last station sets its GeomBefore when present. With
            // stations A, B and C, step 1 sets A and B, and step 2 overwrites B's behind side and
            // sets C. A failed depth lookup stops the loop and leaves later segments unchanged.
            for (int i = 1; i < trenchStationList.Count; i++)
            {
                if (!TryGetSignificantDepth(trenchStationList[i - 1], trenchStationList[i], out locDepth)) break;
                // je nachdem was bestimmt wird, muss man anders rechnen
                trenchStationList[i - 1].GeomBehind.TrenchWidths = GetTrenchWidth(locDepth, trenchStationList[i - 1].StationValue);
                trenchStationList[i - 1].GeomBehind.LayerIndex = WeldeLin.Get().getLayerIndex(locDepth);

                if (i < (trenchStationList.Count - 1))
                {
                    trenchStationList[i].CopyWidthAndLayerFromBehind(trenchStationList[i - 1]);
                }
                else if (i == (trenchStationList.Count - 1))
                {
                    if (trenchStationList[i].GeomBefore != null)
                    {
                        trenchStationList[i].GeomBefore.TrenchWidths = GetTrenchWidth(locDepth, trenchStationList[i].StationValue);
                        trenchStationList[i].GeomBefore.LayerIndex = WeldeLin.Get().getLayerIndex(locDepth);
                    }
                }
            }

        }
        #endregion


    }
}
