/*
 * Builds the station-by-station trench data for a house connection: pit widths, pit depths, soil
 * and planum elevations, and the filtered station lists used for shoring and soil exchange. Soil
 * and planum profiles are polylines whose X is the station and Y the elevation. createTopSoil
 * builds the soil profile and createPlanumCutFill subtracts pavement thicknesses from it.
 * quantityStationListCut is the central station list: the width lookups read it, the shoring and
 * exchange lists copy from it, and the cost-split station is merged into it. Lookups that lack
 * data report to the shared error list and return 0 or -99, and callers test for that -99.
 */
using System;
using System.Collections.Generic;
using solsaBex;
using lorlaZa;
using dalbetia;
using WeldeLin;
using GeometrieManager;
using solvino;
using fennoNor;
using System.Linq;
using zendaZa;

namespace WeldeLin
{
    public partial class GarvotorHausanschluss : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip, IComparable<GarvotorHausanschluss>, IGlobalChangeable, IRegenerateLocalGraphic,
        solvino.CalleVia.ICalleViaImportUpdatable
    {
        /// <summary>
        /// Copies every station of quantityStationListCut that lies in the closed range
        /// station1..station2, then makes sure both limits are present. The copies are independent,
        /// so callers can change them without touching the stored list.
        /// </summary>
        public List<quantityObjAtStation> getPitWidthBetweenStations(double station1, double station2)
        {
            List<quantityObjAtStation> returnList = new List<quantityObjAtStation>();
            foreach (quantityObjAtStation qOs in quantityStationListCut) {
                if (qOs.station >= station1) {
                    if (qOs.station <= station2) {
                        returnList.Add(qOs.createCopy());
                    }
                }
            }
            // testAndAddStation appends new entries at the end, so an added station1 has to be
            // sorted to the front. It also returns true when it only moved an end entry, and then
            // the sort changes nothing. station2 is not smaller than any copied entry, so
            // appending it keeps the order.
            if (testAndAddStation(returnList, station1)) {
                returnList.Sort();
            }
            testAndAddStation(returnList, station2);

            return returnList;
        }

        /// <summary>
        /// Step lookup: returns the width of the last station at or before the given station. A
        /// station before the first entry gets the first width and one past the last entry gets the
        /// last width. Example: entries at 0, 5 and 10 with widths A, B and C; station 7 matches i
        /// = 1 (5 &lt;= 7 &lt; 10) and returns B. The stored object is returned, not a copy.
        /// </summary>
        WidthPair getPitWidthAtStation(double station)
        {
            // With an empty list the error is logged and a zero width is returned, so callers
            // still get an object.
            if (quantityStationListCut.Count == 0) {
                GARVOTOR_errorList._Instance.addError(ToString() + Kanal_Texte._0hatKeinQuantityStationList);
                return new WidthPair(0);
            }
            if (station <= quantityStationListCut[0].station) {
                return quantityStationListCut[0].PitWidth;
            } else {
                for (int i = 0; i < quantityStationListCut.Count - 1; i++) {
                    if (quantityStationListCut[i].station <= station) {
                        if (quantityStationListCut[i + 1].station > station) {
                            return quantityStationListCut[i].PitWidth;
                        }
                    }
                }
            }
            return quantityStationListCut.Last().PitWidth;
        }

        public double getTotalPitWithAtStation(double station)
        {
            return getPitWidthAtStation(station).TotalWidth;
        }

        /// <summary>
        /// Returns false, changing nothing, when an entry already lies within 2 mm. With at least
        /// two entries, a station outside the range whose width differs by less than 1 cm from the
        /// nearest end entry moves that end entry instead of adding one. Otherwise a new
        /// OtherChange entry is appended unsorted. Returns true in both of these cases.
        /// </summary>
        bool testAndAddStation(List<quantityObjAtStation> locList, double station)
        {
            foreach (quantityObjAtStation qOs in locList) {
                if (Math.Abs(qOs.station - station) < 0.002) {
                    return false;
                }
            }
            WidthPair wP = getPitWidthAtStation(station);
            if (locList.Count > 0) {
                if (locList.Count > 1) {
                    if (station < locList[0].station) {
                        if (Math.Abs(wP.TotalWidth - locList[0].totalWidth) < 0.01) {
                            locList[0].station = station;
                            return true;
                        }
                    }
                    if (station > locList.Last().station) {
                        if (Math.Abs(wP.TotalWidth - locList.Last().totalWidth) < 0.01) {
                            locList.Last().station = station;
                            return true;
                        }
                    }
                }
            }
            // The new entry gets the pit elevation, the soil elevation and its own copy of the
            // width, so later changes to it cannot alter the stored width.
            quantityObjAtStation qos = new quantityObjAtStation(station, getPitOrPipeElevationAtStation(station), TrenchStations.TrenchStationMeanings.OtherChange);
            qos.TopElevation = getSoilElevationAtStation(station);
            qos.PitWidth = wP.createCopy();
            qos.station = station;
            locList.Add(qos);
            return true;
        }

        /// <summary>
        /// Returns a copy of the lower neighbour moved to newStat, with its depths interpolated
        /// from both neighbours. The comparisons are strict, so a station equal to an entry or
        /// outside the list gives null. The caller in getQuantStatTrenchShoring only passes
        /// stations at least 1 cm from every entry and inside the range.
        /// </summary>
        quantityObjAtStation interpolStat(double newStat, List<quantityObjAtStation> locList)
        {
            quantityObjAtStation returnStat = null;
            for (int i = 0; i < locList.Count - 1; i++) {
                if (newStat > locList[i].station) {
                    if (newStat < locList[i + 1].station) {
                        returnStat = locList[i].createCopy();
                        returnStat.station = newStat;
                        returnStat.interpolDepths(locList[i], locList[i + 1]);

                        break;
                    }
                }
            }
            return returnStat;
        }

        /// <summary>
        /// Adds a copy of oldStat 1 mm before it that keeps the previous exchange thickness, so the
        /// depth jumps at the exchange station instead of ramping between stations. Example: an
        /// exchange at 12.000 with a previous thickness of 0.3 adds an entry at 11.999 deepened by
        /// 0.3.
        /// </summary>
        void addDepthStep(List<quantityObjAtStation> addList, quantityObjAtStation oldStat, double lastThicknes)
        {
            quantityObjAtStation newStat = oldStat.createCopy();
            newStat.station -= 0.001;
            if (lastThicknes > 0) {
                newStat.incrDepths(lastThicknes);
            }
            addList.Add(newStat);
        }

        /// <summary>
        /// Hier werden alle quantityStationList überarbeitet, so dass nur noch die für den Verbau interessanten zurük bleiben:
        /// 1)TrenchStationMeanings.Exchange an denen der Boden als ausgetauscht angesehn wird
        /// 2)Den Vertiefungen im Graben wegen den Kosten 
        /// 3)Station wo die PitDepth größer als die verbauRegel [0].verbauAbTiefe ist
        /// </summary>
        /// <returns></returns>
        List<quantityObjAtStation> getQuantStatTrenchShoring()
        {
            // OtherChange entries are dropped, and the rest are copied so the depth changes below
            // do not alter quantityStationListCut.
            List<quantityObjAtStation> filteredList = new List<quantityObjAtStation>();
            foreach (quantityObjAtStation qoStat in quantityStationListCut) {
                if (qoStat.meaning != TrenchStations.TrenchStationMeanings.OtherChange) {
                    filteredList.Add(qoStat.createCopy());
                }
            }

            // Adds entries where the pit reaches the global shoring depth, measured against the
            // cut side (isOld = true).
            createPitSectionsbyRules(new CalculationLimit(WeldeLin.Get().verbauAbTiefe, Kanal_Texte._Unbedingt, TrenchStations.TrenchStationMeanings.WidthChange), filteredList, true);
            if (PitProlongation > 0) {
                // an den quantityStationList in pitProlongation die quantityStationList kopieren entsprechend verlängern.
                if (filteredList.Count > 0) {
                    // A prolonged pit repeats the last entry's data PitProlongation further along,
                    // so the shoring runs to the end of the extension.
                    quantityObjAtStation enLastStat = filteredList.Last().createCopy();
                    enLastStat.station += PitProlongation;
                    filteredList.Add(enLastStat);
                }
            }

            // With fewer than two entries, no soil-exchange correction is applied and the list is
            // returned unsorted.
            if (filteredList.Count < 2)
                return filteredList;
            List<quantityObjAtStation> exCorrectionList = null;
            // The exchanges are handled in list order and oldThickness carries the thickness of
            // the previous one, so the result depends on bodenAustausch being ordered by station.
            if (bodenAustausch.Count > 0) {
                exCorrectionList = new List<quantityObjAtStation>();
                bool found = false;
                int counter = 0;
                double oldThickness = 0;
                foreach (GARVOTOR_soilExchange exC in bodenAustausch) {
                    // An exchange at or before the first entry (1 mm tolerance) only deepens that
                    // first entry and becomes the carried thickness.
                    if (exC.Station <= filteredList[0].station + 0.001) {
                        filteredList[0].incrDepths(exC.Dicke);
                        oldThickness = exC.Dicke;
                        continue;
                    }
                    found = false;
                    counter = 0;
                    foreach (quantityObjAtStation qoStat in filteredList) {
                        // counter is raised for every visited entry, so when a match is found it
                        // equals the index of that entry.
                        if ((qoStat.station < (exC.Station - 0.01))) { counter++; continue; }
                        if (Math.Abs(qoStat.station - exC.Station) < 0.01) {
                            found = true;
                            // counter is the index of the station in the list. A step is added
                            // only when the match is not the first and not the last station of
                            // the list.
                            if (counter > 0) {
                                if (counter < filteredList.Count - 1) {
                                    addDepthStep(exCorrectionList, qoStat, oldThickness);
                                }
                            }
                            qoStat.incrDepths(exC.Dicke);
                        } else {
                            // Entries after this exchange station are deepened by the previous
                            // exchange's thickness, not by the current one.
                            if (oldThickness > 0) {
                                qoStat.incrDepths(oldThickness);
                            }
                        }
                        counter++;
                    }

                    if (!found) {
                        // An unmatched exchange at or beyond the last entry only deepens the last
                        // entry.
                        if (exC.Station >= (filteredList.Last().station - 0.001)) {
                            filteredList.Last().incrDepths(exC.Dicke);
                            continue;
                        }
                        // Otherwise the exchange lies between two entries: an interpolated entry
                        // is created, a step is put 1 mm before it with the old thickness, and the
                        // entry itself gets the new thickness.
                        quantityObjAtStation HilfStat = interpolStat(exC.Station, filteredList);
                        addDepthStep(exCorrectionList, HilfStat, oldThickness);
                        HilfStat.incrDepths(exC.Dicke);
                        exCorrectionList.Add(HilfStat);
                    }
                    oldThickness = exC.Dicke;
                }
            }
            // New entries were collected separately because filteredList is enumerated in the loop
            // above, and adding to a List during foreach throws InvalidOperationException.
            if (exCorrectionList != null) {
                foreach (quantityObjAtStation qoStat in exCorrectionList) {
                    filteredList.Add(qoStat);
                }
            }
            // The appended steps and interpolated entries are sorted into place by the element's
            // own ordering.
            filteredList.Sort();
            return filteredList;
        }

        /// <summary>
        /// Builds the soil-exchange regions between the first and the last exchange station. Its
        /// indexing needs both bodenAustausch and quantityStationListCut to be non-empty.
        /// </summary>
        List<QuantityObjAtStationRegion> GetQuantStatExChange()
        {
            List<QuantityObjAtStationRegion> returnList = new List<QuantityObjAtStationRegion>();
            List<quantityObjAtStation> tempList = new List<quantityObjAtStation>();
            quantityObjAtStation qoS = null;
            double heigth = 0;

            // The range limits come from the first and last exchange entries, so they depend on
            // bodenAustausch being ordered.
            double exCStart = bodenAustausch[0].Station;
            double exCEnd = bodenAustausch.Last().Station;
            foreach (GARVOTOR_soilExchange exC in bodenAustausch) {
                heigth = getPitOrPipeElevationAtStation(exC.Station);
                // Each exchange becomes an Exchange entry with depth equal to its thickness. Its
                // bottom lies that thickness below the pit elevation, and its soilElevation is set
                // to the pit elevation, the top of the exchanged layer.
                qoS = new quantityObjAtStation(exC.Station, heigth - exC.Dicke, TrenchStations.TrenchStationMeanings.Exchange);
                qoS.incrDepths(exC.Dicke);
                qoS.soilElevation = heigth;
                qoS.description = "Bodenaustausch";
                tempList.Add(qoS);
            }

            for (int i = 0; i < quantityStationListCut.Count - 1; i++) {
                // A change in total width of more than 1 mm strictly inside the exchange range is
                // copied in as an inserted entry.
                if (Math.Abs(quantityStationListCut[i + 1].totalWidth - quantityStationListCut[i].totalWidth) > 0.001) {
                    if (quantityStationListCut[i + 1].station > exCStart) {
                        if (quantityStationListCut[i + 1].station < exCEnd) {
                            qoS = quantityStationListCut[i + 1].createCopyCrossedHeights();
                            qoS.isInserted = true;
                            qoS.description = Kanal_Texte._Baugrundänderung;
                            tempList.Add(qoS);
                        }
                    }
                }
            }

            if (pipeAxis3D.innerPointCounter > 0) {
                for (int i = 1; i < pipeAxis3D.PipePolygon.Count; i++) {
                    // End vertices are skipped, so only inner kinks of the pipe polygon inside the
                    // range become Kink entries. They start with depth 0 until they are
                    // interpolated below.
                    if ((pipeAxis3D.PipePolygon[i] as endVertex) == null) {
                        if (pipeAxis3D.PipePolygon[i].innerStation > exCStart) {
                            if (pipeAxis3D.PipePolygon[i].innerStation < exCEnd) {
                                connVertex cV = pipeAxis3D.PipePolygon[i];
                                heigth = getPitOrPipeElevationAtStation(cV.vStation, false);
                                qoS = new quantityObjAtStation(cV.vStation, 0, TrenchStations.TrenchStationMeanings.Kink);
                                qoS.isInserted = true;
                                qoS.soilElevation = heigth;
                                qoS.description = Kanal_Texte._Knick;
                                tempList.Add(qoS);
                            }
                        }
                    }
                }
            }

            // The cost-split station is added only when it is positive and strictly inside the
            // exchange range.
            if (kostentraegerStation > 0) {
                if (kostentraegerStation > exCStart) {
                    if (kostentraegerStation < exCEnd) {
                        heigth = getPitOrPipeElevationAtStation(kostentraegerStation, false);
                        qoS = new quantityObjAtStation(kostentraegerStation, 0, TrenchStations.TrenchStationMeanings.OtherChange);
                        qoS.isInserted = true;
                        qoS.soilElevation = heigth;
                        qoS.description = Kanal_Texte._Kostentr_Zahlungsgrenz;
                        tempList.Add(qoS);
                    }
                }
            }

            tempList.Sort();
            // The first entry always takes the first width of the cut list, whatever its station.
            tempList[0].PitWidth = quantityStationListCut[0].PitWidth.createCopy();
            if (tempList.Count > 1) {
                // die Tiefen und Breiten pflegen
                for (int i = 1; i < tempList.Count - 1; i++) {
                    if (tempList[i].isInserted) {
                        tempList[i].interpolDepths(tempList[i - 1], getNextNormal(tempList[i].station, tempList));
                        tempList[i].PitElevation = tempList[i].soilElevation - tempList[i].Depth;
                    }
                    if (tempList[i].station <= quantityStationListCut[0].station) {
                        tempList[i].PitWidth = quantityStationListCut[0].PitWidth.createCopy();
                    } else {
                        // An entry within 2 mm of a cut station takes that station's width. An
                        // entry strictly between two cut stations takes the width of the following
                        // station, unlike getPitWidthAtStation, which uses the preceding one. If
                        // neither case applies, the entry keeps the width it already has.
                        for (int j = 1; j < quantityStationListCut.Count; j++) {
                            if (Math.Abs(tempList[i].station - quantityStationListCut[j].station) < 0.002) {
                                tempList[i].PitWidth = quantityStationListCut[j].PitWidth.createCopy();
                                break;
                            }
                            if (tempList[i].station > quantityStationListCut[j - 1].station) {
                                if (tempList[i].station < quantityStationListCut[j].station) {
                                    tempList[i].PitWidth = quantityStationListCut[j].PitWidth.createCopy();
                                    break;
                                }
                            }
                        }
                    }
                }
                // The last entry always takes the last width of the cut list.
                tempList.Last().PitWidth = quantityStationListCut.Last().PitWidth.createCopy();
            }

            // aufteilen 
            QuantityObjAtStationRegion qoStatReg = new QuantityObjAtStationRegion(tempList[0]);
            returnList.Add(qoStatReg);
            for (int i = 1; i < tempList.Count; i++) {
                if ((Math.Abs(tempList[i].PitWidth.TotalWidth - tempList[i - 1].PitWidth.TotalWidth) > 0.001) || (Math.Abs(tempList[i].Depth - tempList[i - 1].Depth) > 0.001)) {
                    double vStat = tempList[i].station - 0.001;
                    qoS = qoStatReg.StationList.Last().createCopy();
                    qoS.station = vStat;
                    qoS.description = "-";
                    // Example: entries at 4 (depth 0.3) and 9 (depth 0.5). The first region gets a
                    // copy at 8.999 with depth 0.3 and pit elevation equal to the pipe elevation
                    // at 8.999 minus 0.3. The second region starts at 9.
                    qoS.PitElevation = getPitOrPipeElevationAtStation(vStat, false) - qoStatReg.StationList.Last().Depth; // nochmal berechnen
                    qoStatReg.StationList.Add(qoS);
                    qoStatReg = new QuantityObjAtStationRegion(tempList[i]);
                    returnList.Add(qoStatReg);
                } else {
                    qoStatReg.StationList.Add(tempList[i]);
                }
            }

            // For every region entry, planum cut and fill are both set to the pipe elevation at
            // its station, so the two are equal here.
            foreach (QuantityObjAtStationRegion qoReg in returnList) {
                foreach (quantityObjAtStation qStat in qoReg.StationList) {
                    qStat.planumElevationCut = getPitOrPipeElevationAtStation(qStat.station, false);
                    qStat.planumElevationFill = qStat.planumElevationCut;
                }
            }
            return returnList;
        }

        /// <summary>
        /// Returns the first non-inserted entry after startStat in list order, or null if there is
        /// none. On a sorted list this is the next original station.
        /// </summary>
        quantityObjAtStation getNextNormal(double startStat, List<quantityObjAtStation> locList)
        {
            foreach (quantityObjAtStation qoSt in locList) {
                if (qoSt.station > startStat) {
                    if (qoSt.isInserted == false) {
                        return qoSt;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Without any prolongation the existing MiddleAxis object itself is returned. Otherwise a
        /// 2D copy is lengthened at both ends, and only its new first and last points are added, at
        /// Z 0, around the unchanged 3D axis points.
        /// </summary>
        GeoObjectPolyline3D createMiddleAxisCutFill()
        {
            if (GrabenverlaengerungAnfang == 0 && PitProlongation == 0) {
                return pipeAxis3D.MiddleAxis;
            }
            GeoObjectPolyline3D geoPolyCutFill = new GeoObjectPolyline3D();
            GeoObjectPolyline anfang = pipeAxis3D.MiddleAxis.Create2DPolyline();
            // An empty axis cannot be lengthened, so the original axis is returned.
            if (anfang.PL.Count == 0) {
                return pipeAxis3D.MiddleAxis;
            }
            anfang.ChangeLength(GrabenverlaengerungAnfang, PitProlongation);

            geoPolyCutFill.AddPoint(anfang.PL[0].X, anfang.PL[0].Y, 0);
            foreach (GeoPoint3D gP in pipeAxis3D.MiddleAxis.PL) {
                geoPolyCutFill.AddPoint(gP);
            }
            geoPolyCutFill.AddPoint(anfang.PL.Last().X, anfang.PL.Last().Y, 0);
            return geoPolyCutFill;
        }

        /// <summary>
        /// Reads the soil profile. Stations within 1 mm of either end, or beyond it, take the end
        /// elevation. Stations in between are interpolated between the two bracketing points.
        /// </summary>
        public double getSoilElevationAtStation(double stat)
        {
            // Without a soil profile the error is logged and 0 is returned, not the -99 used for
            // other failures, so the -99 test in getPitDepthAndZSoilAtStation does not catch this
            // case.
            if (topSoilLine == null) {
                GARVOTOR_errorList._Instance.addError(Kanal_Texte.keine_TopSoilLine + ToString());
                return 0;
            }
            if (stat <= (topSoilLine.PL[0].X + 0.001)) {
                return topSoilLine.PL[0].Y;
            }
            if (stat >= (topSoilLine.PL.Last().X - 0.001)) {
                return topSoilLine.PL.Last().Y;
            }

            for (int i = 0; i < topSoilLine.PL.Count - 1; i++) {
                if (topSoilLine.PL[i].X < stat) {
                    if (topSoilLine.PL[i + 1].X >= stat) {
                        return clsInterpolTool.interPolElevation(topSoilLine.PL[i].X, topSoilLine.PL[i + 1].X, stat, topSoilLine.PL[i].Y, topSoilLine.PL[i + 1].Y);
                    }
                }
            }
            // Only reached when no bracketing pair is found. The -99 is the value that callers
            // test for.
            GARVOTOR_errorList._Instance.addError(ToString() + Kanal_Texte.Keine_SoilElevation + garvotorFormat.format(stat, 3) + Kanal_Texte.gefunden, ISL_ErrorTyp.Fehler);
            return -99;
        }

        /// <summary>
        /// isOld selects the cut planum, otherwise the fill planum. Unlike the soil lookup there is
        /// no clamping: only the ends (within 2 mm) and stations inside the range give a value, and
        /// anything outside gives -99.
        /// </summary>
        public double getPlanumElevationAtStation(double stat, bool isOld)
        {
            GeoObjectPolyline useGeo = null;
            if (isOld) {
                useGeo = planumCut;
            } else {
                useGeo = planumFill;
            }
            if (useGeo == null) {
                GARVOTOR_errorList._Instance.addError(Kanal_Texte.keine + "Planum" + Kanal_Texte.gefunden_an + ToString() + Kanal_Texte._2nachStationsBerechnung);
                return -99;
            }
            if (Math.Abs(stat - useGeo.PL[0].X) < 0.002) {
                return useGeo.PL[0].Y;
            }
            if (Math.Abs(stat - useGeo.PL.Last().X) < 0.002) {
                return useGeo.PL.Last().Y;
            }

            for (int i = 0; i < useGeo.PL.Count - 1; i++) {
                if (useGeo.PL[i].X < stat) {
                    if (useGeo.PL[i + 1].X >= stat) {
                        return clsInterpolTool.interPolElevation(useGeo.PL[i].X, useGeo.PL[i + 1].X, stat, useGeo.PL[i].Y, useGeo.PL[i + 1].Y);
                    }
                }
            }
            GARVOTOR_errorList._Instance.addError(ToString() + " Keine Planum gefunden an Sta. " + garvotorFormat.format(stat, 3) + Kanal_Texte.gefunden, ISL_ErrorTyp.Fehler);
            return -99;
        }

        /// <summary>
        /// Returns 0 whenever the soil or pit elevation is missing, so a missing value looks like
        /// zero depth.
        /// </summary>
        double getPitDepthAtStation(double stat, bool isStartStation)
        {
            double zSoil, depth, depthCalc;
            if (getPitDepthAndZSoilAtStation(stat, isStartStation, out zSoil, out depth, out depthCalc)) {
                return depth;
            }
            return 0;
        }

        /// <summary>
        /// In planum mode the calculation depth leaves out the pavement, measuring from the planum
        /// rather than the surface. Example: depth 1.5 with 0.4 of pavement gives 1.1. Otherwise
        /// the depth is returned unchanged.
        /// </summary>
        public double getDepthCalcNew(double depth, double stat, bool isStartStation)
        {
            if (excavationModePlanum) {
                return depth - GetPavementThicknesAtStation(stat, isStartStation, true);
            } else {
                return depth;
            }
        }

        /// <returns>false wenn nichts bekannt ist</returns>
        bool getPitDepthAndZSoilAtStation(double stat, bool isStartStation, out double zSoil, out double depth, out double depthCalc)
        {
            // The out values are set before any test, so on failure depth and depthCalc are 0 and
            // zSoil holds whatever the soil lookup returned.
            zSoil = getSoilElevationAtStation(stat);
            depth = 0;
            depthCalc = depth;
            double startZ = getPitOrPipeElevationAtStation(stat);
            if (startZ > -99) {
                if (zSoil > -99) {
                    // Depth is soil elevation minus pit or pipe elevation. It is only computed
                    // when neither lookup returned -99 or less.
                    depth = zSoil - startZ;
                    depthCalc = getDepthCalcNew(depth, stat, isStartStation);
                    return true;
                }
            }
            return false;
        }

        public void createTopSoil()
        {

            // The soil profile is a straight line of two points, from station 0 at the connecting
            // point's ground elevation to haLaenge2D at the end point's ground height. It is only
            // rebuilt when both ends exist; otherwise the old profile stays.
            if (PipeAxis3D.hasEndAndStartPoint()) {
                if (topSoilLine == null) {
                    topSoilLine = new GeoObjectPolyline();
                } else {
                    // The existing polyline is cleared, not replaced, so other code holding the
                    // same object sees the new points.
                    topSoilLine.PL.Clear();
                }
                GeoPoint C3DStart = topSoilLine.AddPoint(0, ConnectingPoint.GelHoehe);
                GeoPoint C3DEnd = topSoilLine.AddPoint(haLaenge2D, pipeAxis3D.EndPoint.GelHoehe);
            }
        }

        /// <summary>
        /// Clears both planum polylines in place, creating them if needed, so existing references
        /// stay valid.
        /// </summary>
        void iniPlanumLines()
        {
            if (planumCut == null) {
                planumCut = new GeoObjectPolyline();
            } else {
                planumCut.PL.Clear();
            }
            if (planumFill == null) {
                planumFill = new GeoObjectPolyline();
            } else {
                planumFill.PL.Clear();
            }
        }

        /// <summary>
        /// Builds the planum from the soil profile minus pavement thickness. The cut side uses
        /// AushubOberbau and the fill side uses EinbauOberbau. The pavements are walked in list
        /// order, so they need to be ordered by station and not overlapping. Between pavements the
        /// planum lies on the soil line.
        /// </summary>
        public void createPlanumCutFill(bool isOld)
        {
            createTopSoil();
            GeoObjectPolyline usePlanum = planumCut;
            List<garvotor_interface_oberbauten3D_sewerPavement> useList = AushubOberbau;
            if (isOld == false) {
                usePlanum = planumFill;
                useList = EinbauOberbau;
            }

            // A newly created polyline is stored back into the matching field, so later lookups
            // find it.
            if (usePlanum == null) {
                usePlanum = new GeoObjectPolyline();
                if (isOld) {
                    planumCut = usePlanum;
                } else {
                    planumFill = usePlanum;
                }
            } else {
                usePlanum.PL.Clear();
            }
            // Without a connecting point the planum is left empty.
            if (ConnectingPoint == null) {
                return;
            }
            double heigth = ConnectingPoint.GelHoehe;
            heigth -= GetPavementThicknesAtStation(0, true, isOld);
            GeoPoint newPt = usePlanum.AddPoint(0, heigth);
            double lastStat = pitStartCalc;
            int counter = 0;
            for (int i = 0; i < useList.Count; i++) {
                garvotor_interface_oberbauten3D_sewerPavement ob3D = useList[i];
                // If there is a gap since the previous pavement (or since pitStartCalc), a soil
                // point 1 mm before the pavement start closes the gap before the planum drops.
                if (ob3D.GetStartStationValue() > lastStat) {
                    double hilfSta = ob3D.GetStartStationValue() - 0.001;
                    heigth = getSoilElevationAtStation(hilfSta);
                    GeoPoint pttemp = usePlanum.AddPoint(hilfSta, heigth);
                }

                heigth = getSoilElevationAtStation(ob3D.GetStartStationValue());
                heigth -= ob3D.IF_GetDickeGesamt();
                // A pavement start that coincides with the last point within 1 mm is not added
                // directly. If its height differs, a point is added, moved 1 mm on when the
                // stations are exactly equal, to form a steep step without duplicate stations.
                if (Math.Abs(ob3D.GetStartStationValue() - usePlanum.PL.Last().X) > 0.001) {
                    GeoPoint pt = usePlanum.AddPoint(ob3D.GetStartStationValue(), heigth);
                }
                else {
                    if (Math.Abs(ob3D.GetStartStationValue() - usePlanum.PL.Last().X) < 0.002) {
                        // hier das Planum am Anfang versetzen um 1 mm
                        if (Math.Abs(heigth - usePlanum.PL.Last().Y) > 0.001) {
                            double sta = ob3D.GetStartStationValue();
                            if (usePlanum.PL.Last().X == sta) {
                                sta += 0.001;
                            }
                            usePlanum.AddPoint(sta, heigth);
                        }
                    }
                }

                heigth = getSoilElevationAtStation(ob3D.GetEndStationValue());
                heigth -= ob3D.IF_GetDickeGesamt();
                lastStat = ob3D.GetEndStationValue();
                GeoPoint pt1 = usePlanum.AddPoint(lastStat, heigth);
                if (i < useList.Count - 1) {
                    // A soil point 1 mm after this pavement's end is added only if the next
                    // pavement starts more than 1 mm later, so the planum climbs back to the soil
                    // line there.
                    if ((useList[i + 1].GetStartStationValue() - lastStat) > 0.001) {
                        heigth = getSoilElevationAtStation(lastStat + 0.001);
                        GeoPoint pttemp = usePlanum.AddPoint(lastStat + 0.001, heigth);
                    }
                }

                counter++;
            }
            // If the planum ends before the connection length, it is closed with a point 1 mm on
            // (using the soil elevation at the last station) and a final point at the end point's
            // ground height.
            if (usePlanum.PL.Last().X < (haLaenge2D - 0.001)) {
                GeoPoint pttemp = usePlanum.AddPoint(usePlanum.PL.Last().X + 0.001, getSoilElevationAtStation(usePlanum.PL.Last().X));
                GeoPoint pt = usePlanum.AddPoint(haLaenge2D, pipeAxis3D.EndPoint.GelHoehe); // er muss nicht die Koordinaten des Knotens haben. Für die Kreuzungen zum Beispiel nicht
            }
        }

        /// <summary>
        /// Finds where a line lying depthStep.Depth above the pit bottom crosses the reference
        /// surface, which are the stations where the pit is exactly that deep. Each crossing
        /// becomes an entry of the limit's meaning in statList.
        /// </summary>
        void createPitSectionsbyRules(CalculationLimit depthStep, List<quantityObjAtStation> statList, bool isOld)
        {
            GeoPoint tempP = new GeoPoint();
            // The excavation below the sole is dropped when the global option limits excavation to
            // the sole.
            double useDSohle = dickeUnterSohle;
            if (WeldeLin.Get().optIsAushubNurBisSohle) {
                useDSohle = 0;
            }
            GeoObjectPolyline aushubCalcZ = new GeoObjectPolyline();
            foreach (connVertex cV in PipeAxis3D.PipePolygon) {
                // Example: a vertex at Z 98.0, limit depth 1.25 and sole thickness 0.1 gives a
                // point at 99.15.
                aushubCalcZ.AddPoint(cV.vStation, cV.Z + depthStep.Depth - useDSohle);
            }

            // Cut side: planum in planum mode, otherwise the soil line. Fill side: always the fill
            // planum.
            GeoObjectPolyline useArtPolyline = null;
            if (isOld) {
                if (ExcavationModePlanum) {
                    useArtPolyline = planumCut;
                } else {
                    useArtPolyline = topSoilLine;
                }
            } else {
                useArtPolyline = planumFill;
            }
            // Whether any crossings exist is tested against the soil line with 5 cm tolerance,
            // even when the crossings are then taken from a planum.
            if (aushubCalcZ.GetMeetCounter(topSoilLine, 0.05) > 0) {
                GeoObjectPolyline interPolyline = new GeoObjectPolyline();
                int counter = aushubCalcZ.GetMeetPoints(useArtPolyline, false, false, ref interPolyline);
                quantityObjAtStation qoStat = null;
                foreach (GeoPoint gp in interPolyline.PL) {
                    // Crossings before the calculated pit start are skipped.
                    if (gp.X < pitStartCalc) continue;

                    qoStat = new quantityObjAtStation(gp.X, gp.Y - depthStep.Depth, depthStep.Meaning);
                    qoStat.station = gp.X;
                    qoStat.soilElevation = getSoilElevationAtStation(gp.X);
                    qoStat.description = depthStep.Description;
                    qoStat.PitElevation = getPitOrPipeElevationAtStation(qoStat.station);
                    qoStat.PitWidth = GetPitWidthPair(qoStat.DepthCalc);
                    // Depth and calculation depth are both set to the limit depth, because that is
                    // the depth at the crossing.
                    qoStat.setDepths(depthStep.Depth, depthStep.Depth);

                    if (isOld) {
                        //hier der Planum setzen wegen den Kostenträgerstation if station
                        qoStat.planumElevationCut = getPlanumElevationAtStation(gp.X, isOld);

                        statList.Add(qoStat);

                    } else {
                        qoStat.planumElevationFill = getPlanumElevationAtStation(gp.X, isOld);

                        statList.Add(qoStat);
                    }
                }
            }

        }

        /// <summary>
        /// Only a positive kostentraegerStation creates an entry. It is a CostSplitt entry with
        /// depths, soil, both planum elevations and a width taken from its calculation depth. It is
        /// merged into the cut or fill list, which is then sorted again.
        /// </summary>
        void createPitSectionCostStation(bool isOld)
        {
            quantityObjAtStation kStat = null;
            if (kostentraegerStation > 0) {
                kStat = new quantityObjAtStation(kostentraegerStation, getPitOrPipeElevationAtStation(kostentraegerStation), TrenchStations.TrenchStationMeanings.CostSplitt);

                double dia = getPitDepthAtStation(kostentraegerStation, true);
                double dC = getDepthCalcNew(dia, kostentraegerStation, true);
                kStat.setDepths(dia, dC);
                kStat.station = kostentraegerStation;
                kStat.soilElevation = getSoilElevationAtStation(kostentraegerStation);
                kStat.planumElevationCut = getPlanumElevationAtStation(kostentraegerStation, true);
                kStat.planumElevationFill = getPlanumElevationAtStation(kostentraegerStation, false);
                kStat.description = Kanal_Texte._Kostentr_Zahlungsgrenz;
                kStat.PitWidth = GetPitWidthPair(kStat.DepthCalc);
                if (isOld) {
                    addCostStationWithTest(quantityStationListCut, kStat);
                    quantityStationListCut.Sort();
                } else {
                    addCostStationWithTest(quantityStationListFill, kStat);
                    quantityStationListFill.Sort();
                }
            }
        }

        /// <summary>
        /// Merges the cost station by its 2 mm matches. With no match it is added. With one match
        /// that entry only takes the CostSplitt meaning and qoS is discarded. With two matches the
        /// later one in list order is relabelled. With more matches an error is logged and nothing
        /// changes.
        /// </summary>
        void addCostStationWithTest(List<quantityObjAtStation> tempList, quantityObjAtStation qoS)
        {
            List<quantityObjAtStation> matchStatList = new List<quantityObjAtStation>();
            foreach (quantityObjAtStation qSNew in tempList) {
                if (Math.Abs(qoS.station - qSNew.station) < 0.002) {
                    matchStatList.Add(qSNew);
                }
            }
            if (matchStatList.Count == 0) {
                tempList.Add(qoS);
                return;
            }
            if (matchStatList.Count == 1) {
                matchStatList[0].meaning = qoS.meaning;
                return;
            }
            if (matchStatList.Count == 2) {
                matchStatList[1].meaning = qoS.meaning;
                return;
            }
            GARVOTOR_errorList._Instance.addError(string.Format(Kanal_Texte.Kostentraegerstation0AnStation1MehrereStationenGefunden, this, qoS.station));
        }
    }
}
