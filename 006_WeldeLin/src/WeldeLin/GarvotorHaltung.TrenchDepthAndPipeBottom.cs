/*
 * Computes trench and pipe geometry for a pipe run (Haltung) between manhole1 and manhole2. It
 * covers trench width by the chosen standard, shoring thickness and OZ per station, fill, cut and
 * shoring depths for trench stations, and pipe-bottom elevations interpolated along the start, the
 * kinks and the end. It also fixes the pipe end points on the manhole circles, snaps house
 * connectors to a manhole, and turns plan points into stations. All of it reads the shared fields
 * haltungslaenge, haltungsanfang/haltungsende, pipeAxis.VertexList and the two manholes.
 * CreatePipeGeom must set both end coordinates before CalcPipeGeometry, and getPitBottomAtStation
 * calls CalcPipeGeometry itself while the length is still zero.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using solvino;
using lorlaZa;
using valtenia.VectorGeometry;
using GeometrieManager;
using WeldeLin.TrenchStations;
using System.IO;
using zendaZa;
using torvaRel;

namespace WeldeLin
{
    /// <summary>
    /// Class for all pipe / drain element
    /// </summary>
    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>, IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable, zendaZa.Interactive.IGuidingLines
    {
        #region TrenchWidth

        /// <summary>
        /// A positive user grabenbreite always wins. Otherwise the global PitWidthDef setting picks
        /// the table lookup, the EuroNorm formula or the OeNorm formula, and any other setting logs
        /// an error and returns a width pair built from -1.
        /// </summary>
        public zendaZa.WidthPair GetTrenchWidthByStandards(double gesamtTiefe, double station)
        {
            double value = -1;  // for error case

            // use computed trench width from user value if given
            if (this.grabenbreite > 0)
                return new zendaZa.WidthPair(grabenbreite);

            if (WeldeLin.Get().PitWidthDef == PitWidth.Table)
            {
                return WeldeLin.GetTrenchWidthByStandards(breite, material, gesamtTiefe, isHalfCover);
            }
            else if (WeldeLin.Get().PitWidthDef == PitWidth.EuroNorm)
            {
                // EuroNorm receives the outer width in metres together with breite, the slope
                // Neigung, the slope flag, the half-cover flag and the station.
                return GetPitWidthEuroNorm(gesamtTiefe, AussenBreiteInM, breite, Neigung, isPitSlope, isHalfCover, station);
            }
            else if (WeldeLin.Get().PitWidthDef == PitWidth.OeNorm)
            {
                // OeNorm takes the outer width in whole millimetres, truncated rather than
                // rounded: 0.4305 m becomes 430.
                return GetPitWidthOeNorm(gesamtTiefe, (int)(AussenBreiteInM * 1000), isPitSlope, isHalfCover, station);
            }
            else
            {
                // The message carries pipe number, width, material and station so the failing case
                // can be found in the error list.
                GARVOTOR_errorList._Instance.addError("Option für Berechnung der Baugrubenbreite für Leitung:" + nummer + "mit Breite=" + breite.ToString() + "und Material=" + material + " bei Station " + station.ToString());
                return new zendaZa.WidthPair(value);
            }
        }

        #endregion
        #region trench support
        /// <summary>
        /// Only a manhole equal to manhole1 gets the value at station 0. Every other manhole,
        /// including one not attached to this pipe, gets the value at the pipe end.
        /// </summary>
        public double getShoringManhole(GarvotorSchacht s)
        {
            if (s.Equals(manhole1))
                return getShoringThicknessAtStation(0.0);

            else
                return getShoringThicknessAtStation(this.haltungslaenge);
        }

        /// <summary>
        /// Without user shoring stations the global default thickness optVerbaustaerke applies.
        /// Example with stations 0 (0.10), 20 (0.15), 40 (0.20): station 25 skips 40, matches 20
        /// and returns 0.15.
        /// </summary>
        public override double getShoringThicknessAtStation(double station)
        {
            if (listOfShoring == null || listOfShoring.UserStationList.Count == 0)
                return WeldeLin.Get().optVerbaustaerke;

            // The last entry whose station is at or below the requested one wins, so the result
            // depends on list order. With an ascending list this is the entry of the interval
            // holding the station.
            foreach (var xStation in listOfShoring.UserStationList.AsEnumerable().Reverse())
            {
                if (station >= xStation.Station)
                    return xStation.Thickness;
            }

            // Reached when the requested station lies below every listed station, for example a
            // negative station when the first entry is at 0.
            return WeldeLin.Get().optVerbaustaerke;
        }
        /// <summary>
        /// isFirst selects station 0 or the full pipe length. The manhole is passed on as the
        /// object for the level-based fallback lookup.
        /// </summary>
        public string getShoringOZManhole(GarvotorSchacht locDrain, bool isFirst, double maxDepth)
        {
            if (isFirst)
            {
                return getShoringOzAtStation(0.0, maxDepth, locDrain);
            }
            else
            {
                return getShoringOzAtStation(this.haltungslaenge, maxDepth, locDrain);
            }
        }

        /// <summary>
        /// OZ nach Pilzgrid
        /// </summary>
        public string getShoringOzAtStation(double station, double maxDepth, weldelinObjekt ko, string shoringType = "Verbau Haltung")
        {
            // Without user stations the OZ comes from the global level table, driven by maxDepth,
            // the object and the shoring type text.
            if (listOfShoring == null || listOfShoring.UserStationList.Count == 0)
                return WeldeLin.Get().getShoringOZbyLevel(maxDepth, ko, shoringType);

            // Each entry covers the half-open interval from its station up to the next one. With
            // stations 0, 20, 40, station 20 matches the entry at 20, not the one at 0. A
            // single-entry list skips the loop and returns that entry for any station.
            for (int i = 0; i < listOfShoring.UserStationList.Count - 1; i++)
            {
                if (station >= listOfShoring.UserStationList[i].Station)
                {
                    if (station < listOfShoring.UserStationList[i + 1].Station)
                    {
                        return listOfShoring.UserStationList[i].Oz;
                    }
                }
            }

            // Stations at or past the last entry, and any station that fits no interval, get the
            // OZ of the last entry.
            return listOfShoring.UserStationList.Last().Oz;
        }
        #endregion
        #region cut - fill
        /// <summary>
        /// fillHorIndex 2 returns the top-soil fill height, 1 the pit planum cut height, and 0
        /// either original terrain or new terrain depending on okType. Any other index falls back
        /// to original terrain.
        /// </summary>
        public double getOkFillByOption(double station) // Kanal net => fill
        {
            if (this.fillHorIndex == 2)
            {
                return getTopSoilFillHigthAtStation(station);
            }
            if (this.fillHorIndex == 1)
            {
                return getPitPlanumCutHeight(station);
            }
            if (this.fillHorIndex == 0)
            {
                if (this.okType == OkNewType.Urgelaende)
                    return GetTopSoilHeightAtStation(station);
                else
                    return getNewTopSoilHeigthAtStation(station);
            }

            return GetTopSoilHeightAtStation(station);
        }

        /// <summary>
        /// Fills the given value using station-dependent calculations.
        /// </summary>
        /// <param name="station">Station to calculate the depths at.</param>
        /// <param name="baseHeight">Is used for calculating the depths.</param>
        /// <param name="pL">The pit location. Compare before calling.</param>
        private void CalcTrenchDepths(double station, double baseHeight, pitLocation pL, out double topHeightOld, out double topHeightNew, out double dFill, out double dShoring, out double dCut)
        {
            // Both terrain heights are returned through out parameters whatever the index
            // settings, so CreateTrenchStationGeom can store them with the depths.
            topHeightOld = GetTopSoilHeightAtStation(station);
            topHeightNew = getNewTopSoilHeigthAtStation(station);
            // The three depths stay 0 when their index lies outside 0..2.
            dFill = 0;
            dShoring = 0;
            dCut = 0;

            // dFill
            switch (this.fillHorIndex)
            {
                case 0:
                    // Each depth is measured from baseHeight up to the chosen horizon. For
                    // example, new terrain at 250.40 and a pit bottom at 248.10 give dFill = 2.30.
                    dFill = topHeightNew - baseHeight;
                    break;
                case 1:
                    dFill = getPitPlanumCutHeight(station) - baseHeight;
                    break;
                case 2:
                    dFill = getPlanumHeightFill(station) - baseHeight;
                    break;
            }

            // dShoring
            if (this.coverHorIndex == 2)
            {
                // coverHorIndex selects the upper horizon for the shoring depth the same way
                // fillHorIndex does for fill, with index 0 meaning original terrain.
                dShoring = getPlanumHeightFill(station) - baseHeight;
            }
            else if (this.coverHorIndex == 1)
            {
                dShoring = getPitPlanumCutHeight(station) - baseHeight;
            }
            else if (this.coverHorIndex == 0)
            {
                dShoring = GetTopSoilHeightAtStation(station) - baseHeight;
            }
            // soil exchange
            if (bodenAustausch.Count > 0)
            {
                // Adds the soil exchange thickness, the same amount getPitBottomRealAtStation
                // subtracts below the pit bottom, so shoring reaches the lowered bottom.
                dShoring += GetSoilExThickness(station);
            }

            // dCut

            // compute base height for cutting
            double cutBaseHeight = baseHeight;
            // When layers exist, cut is measured down only to the last layer's elevation at this
            // station instead of the pit bottom. Material below that layer is then not counted as
            // cut.
            if (this.layerList.Count > 0)
                cutBaseHeight = this.layerList.Last().getElevationAtStation(station);

            if (this.cutHorIndex == 2)
            {
                dCut = getPlanumHeightFill(station) - cutBaseHeight;
            }
            else if (this.cutHorIndex == 1)
            {
                dCut = getPitPlanumCutHeight(station) - cutBaseHeight;
            }
            else if (this.cutHorIndex == 0)
            {
                dCut = topHeightOld - cutBaseHeight;
            }
        }

        /// <summary>
        /// Creates a combification of the given one with different station and ending.
        /// </summary>
        private TrenchStation CreateTrenchStationProlongation(double station, string description, GeometrieManager.GeoObjectPolyline topLine, TrenchStationMeanings meaning, TrenchStation source)
        {
            // Stations within tolerance of zero, including negative ones, count as in front of the
            // start. Station 0.0 gives createdBehind false, and station 12.5 gives true.
            bool createdBehind = !(station <= STATION_DISTANCE_TOLERANCE);
            // create a copy of the old TS if given
            TrenchStationGeom copyFromOther = TrenchStation.CopyFromOther(source, !createdBehind);
            TrenchStation newTS = new TrenchStation(station, description, copyFromOther, meaning, createdBehind);

            return newTS;
        }

        private TrenchStation CreateTrenchStation(double station, string description, TrenchStationMeanings meaning, bool createGeometryBehind)
        {
            // Unlike CreateTrenchStationProlongation, this computes the geometry fresh from the
            // pipe's own heights at the station.
            return new TrenchStation(station, description, CreateTrenchStationGeom(station), meaning, createGeometryBehind);
        }

        private TrenchStationGeom CreateTrenchStationGeom(double station)
        {
            double pitBottom = 0;
            double topHeightOld = 0;
            double topHeightNew = 0;
            double dFill = 0;
            double dShoring = 0;
            double dCut = 0;
            pitLocation pL = pitLocation.pipe;

            // The single-argument overload includes the support thickness below the sole unless
            // the option for excavation only down to the sole is set.
            pitBottom = getPitBottomAtStation(station);

            // Stations before the start, or within half of manhole1's base diameter of station 0,
            // count as manhole1. With a 1.0 m diameter, station 0.3 counts as manhole1. The end is
            // classified the same way using manhole2 and haltungslaenge, and everything else
            // counts as pipe.
            if (System.Math.Abs(station) < this.manhole1.BasisDurchmesser / 2 || station < 0.0)
                pL = pitLocation.manhole1;
            else if (System.Math.Abs(station - this.haltungslaenge) < this.manhole2.BasisDurchmesser / 2 || station > this.haltungslaenge)
                pL = pitLocation.manhole2;

            CalcTrenchDepths(station, pitBottom, pL, out topHeightOld, out topHeightNew, out dFill, out dShoring, out dCut);

            // Pavement thicknesses come from the excavated (AushubOberbau) and installed
            // (EinbauOberbau) superstructure lists. The width is fixed at 1.5 here, independent of
            // GetTrenchWidthByStandards.
            return new TrenchStationGeom(dFill, dCut, dShoring, GetPavementThickness(AushubOberbau, station, false), GetPavementThickness(EinbauOberbau, station, false), new zendaZa.WidthPair(1.5), pitBottom, topHeightNew, topHeightOld);
        }
        #endregion
        #region entwässerungsoperationen

        public double getPipeAxisElevationAtStation(double station)
        {
            // Uses the pipe bottom without support plus half of Hoehe / 1000. Bottom 248.00 with
            // Hoehe 400 gives an axis at 248.20.
            return this.getPitBottomAtStation(station, false) + Hoehe / 1000 / 2.0;
        }

        /// <summary>
        /// Returns the height of the bottom of the trench at the given station.
        /// </summary>
        public double getPitBottomRealAtStation(double station)
        {
            // Starts from the bottom with support thickness included and then also subtracts the
            // soil exchange thickness, giving the lowest excavation level.
            return this.getPitBottomAtStation(station, true) - GetSoilExThickness(station);
        }

        private pipeRelation getRelation(double dist, double saftyDist)
        {
            // The checks run in order. Negative means durchdringend, positive and below the safety
            // distance means kritisch, positive and below optDickeUeberScheitel means
            // Leitungszone, and anything else keeps unkritisch.
            pipeRelation returnValue = pipeRelation.unkritisch;
            if (dist < 0)
                returnValue = pipeRelation.durchdringend;
            else if (dist > 0 && dist < saftyDist)
                returnValue = pipeRelation.kritisch;
            else if (dist > 0)
            {
                if (dist < WeldeLin.Get().optDickeUeberScheitel)
                    returnValue = pipeRelation.Leitungszone;
            }

            return returnValue;
        }

        /// <summary>
        /// berechnet den Abstand zwischen Leitungsachsen bzw. Scheitleoberkante und Sohloberkante
        /// im positiven Wert => 0 = keine kritische Stelle 
        /// ansonsten gibt es eine kritische Stelle
        /// im negativen Wert => &lt; 0 = die Leitungen durchdringen sich
        /// ansonsten nur kritische Stelle (zu geringe Entfernung)
        /// </summary>
        public double getPipeCrownBottomDist(GeoPoint cutPoint, GarvotorHaltung other, double saftyDistPlus, out pipeRelation pR) //Abstand zwischen Leitungssoberkante
        {
            double distance = 0;
            // The safety distance is the extra value plus twice the larger kaempf wall thickness,
            // converted with / 1000. For example 0.2 + 2 × 50 / 1000 = 0.3.
            double saftyDist = saftyDistPlus + 2 * ((System.Math.Max(wandstKaempf, other.wandstKaempf) / 1000));
            // Both pipes are sampled at the same plan point through their own stations, without
            // support thickness, so the two bottoms are directly comparable.
            double selfValue = this.getPipeBottomAtPoint(cutPoint);
            double otherValue = other.getPipeBottomAtPoint(cutPoint);

            pR = pipeRelation.unkritisch;
            if (selfValue < otherValue)
            {
                // When this pipe is lower, the gap runs from its outer top (bottom plus
                // OKAussenDurchmesserInM) to the underside of the other pipe's sole wall. Example:
                // 250.00 − 0.06 − (248.50 + 0.60) = 0.84.
                distance = otherValue - other.WandstaerkeSohle / 1000 - (selfValue + OKAussenDurchmesserInM);
            }
            else if (selfValue > otherValue)
            {
                distance = selfValue - WandstaerkeSohle / 1000 - (otherValue + other.OKAussenDurchmesserInM);
            }
            else
            {
                // Equal bottoms count as sohlgleich and return 0 without a safety check.
                pR = pipeRelation.sohlgleich;
                return distance;
            }
            pR = getRelation(distance, saftyDist);
            return distance;
        }
        public double getPipeBottomAtPoint(GeoPoint gP)
        {
            // The point is flattened to Z = 0. The station comes back clamped to the pipe length
            // and rounded to three decimals.
            double station = this.getStationByPointOnAxis(new GeoPoint3D(gP.X, gP.Y, 0.0));

            return this.getPitBottomAtStation(station, false);
        }

        public double getPipeDepthAtStat(double stat, bool isNewTopSoil = false)
        {
            // Depth is the original or new terrain, chosen by isNewTopSoil, minus the pipe bottom
            // without support thickness.
            return this.getTopSoilAtStat(stat, isNewTopSoil) - this.getPipeBottomAtStation(stat);
        }

        /// <summary>
        /// Must only be called by external pipes!
        /// </summary>
        public double getPipeBottomAtStation(double station)
        {
            return this.getPitBottomAtStation(station, false);
        }

        /// <summary>
        /// Returns the height of the trench bottom at the given height. Considers doInclSup for supportings.
        /// </summary>
        public double getPitBottomAtStation(double station)
        {
            // The support flag is the inverse of optIsAushubNurBisSohle: with excavation only to
            // the sole, nothing is subtracted below it.
            return this.getPitBottomAtStation(station, !WeldeLin.Get().optIsAushubNurBisSohle);
        }

        private double getPitZ_atManhole(bool isFirst)
        {
            // A manhole with its own pit, as decided by HasManholePit from its base diameter, uses
            // the manhole centre's Z. Otherwise the pipe grade is extrapolated to the manhole.
            if (isFirst) // first
            {
                if (!WeldeLin.Get().HasManholePit(manhole1.BasisDurchmesser))
                {
                    return getExtrapolPitBottom(isFirst);
                }
                else
                {
                    return manhole1.Schachtmitte.Z;
                }
            }
            else // second
            {
                if (!WeldeLin.Get().HasManholePit(manhole2.BasisDurchmesser))
                {
                    return getExtrapolPitBottom(isFirst);
                }
                else
                {
                    return manhole2.Schachtmitte.Z;
                }
            }
        }

        private double getExtrapolPitBottom(bool isFirst)
        {
            GeoPoint start = null, end = null;

            // Without kinks the whole pipe from start to end defines the grade. With kinks only
            // the first segment is used for the start and only the last segment for the end.
            // Points are (station, Z) pairs.
            if (this.pipeAxis.VertexList.Count == 0)
            {
                start = new GeoPoint(this.rohrAnfangStation, this.Haltungsanfang.Z);
                end = new GeoPoint(this.rohrEndeStation, this.Haltungsende.Z);
            }
            else
                if (isFirst)
                {
                    start = new GeoPoint(this.rohrAnfangStation, this.Haltungsanfang.Z);
                    // Kink vertices are cast to pipeKink to read StationRohrLaenge, so every
                    // vertex in the axis must be a pipeKink.
                    end = new GeoPoint(((pipeKink)this.pipeAxis.VertexList[0]).StationRohrLaenge, this.pipeAxis.VertexList[0].Z);
                }
                else
                {
                    start = new GeoPoint(((pipeKink)this.pipeAxis.VertexList.Last()).StationRohrLaenge, this.pipeAxis.VertexList.Last().Z);
                    end = new GeoPoint(this.rohrEndeStation, this.Haltungsende.Z);
                }

            if (isFirst)
            {
                // The start side is changed by rohrAnfangStation, the distance from station 0 to
                // the pipe start. The resulting start Y is the extrapolated elevation, rounded to
                // three decimals.
                GeoTool.Get().LineChangeLength(ref start, ref end, this.rohrAnfangStation, 0.0);
                return System.Math.Round(start.Y, 3);
            }

            // The end side is changed by the distance from the pipe end station to haltungslaenge,
            // and the end Y is rounded the same way.
            GeoTool.Get().LineChangeLength(ref start, ref end, 0.0, this.haltungslaenge - this.rohrEndeStation);
            return System.Math.Round(end.Y, 3);


        }

        /// <summary>
        /// Returns the height of the soil at the given height. 
        /// </summary>
        /// <param name="station"></param>
        /// <param name="inclSupport">supporting items are computed in</param>
        public double getPitBottomAtStation(double station, bool inclSupport)
        {
            // Stays 0.0 if haltungslaenge is still zero after CalcPipeGeometry.
            double returnValue = 0.0;

            // durch den obigen Befehl ist sicher gestellt, dass die Berechnung nicht fehlschlägt.
            if (haltungslaenge == 0)
                CalcPipeGeometry();

            // nur wenn Information da ist, darf geänert werden
            if (haltungslaenge != 0)
            {
                // HORIZONTALE Länge
                if (station >= haltungslaenge + STATION_DISTANCE_TOLERANCE) // nach dem ende
                {
                    // Beyond the end the straight start-to-end grade is extended. Only a fixed end
                    // elevation at a manhole without its own pit keeps the level flat at
                    // Haltungsende.Z.
                    if (isEndElevFix)
                    {
                        if (WeldeLin.Get().HasManholePit(manhole2.BasisDurchmesser))
                        {
                            // Linear grade measured from rohrAnfangStation. Example: start Z
                            // 250.00 at 0.5, end Z 249.00, horizontal length 50 gives a slope of
                            // −0.02, so station 60.5 yields 248.80.
                            returnValue = Haltungsanfang.Z + (Haltungsende.Z - Haltungsanfang.Z) / RohrlaengeHorizontal * (station - rohrAnfangStation);
                        }
                        else
                            returnValue = this.Haltungsende.Z;
                    }
                    else
                        returnValue = Haltungsanfang.Z + (Haltungsende.Z - Haltungsanfang.Z) / RohrlaengeHorizontal * (station - rohrAnfangStation);
                }
                else
                    if (station < STATION_DISTANCE_TOLERANCE) // From the first manhole
                    {
                        // At station 0 a fixed start elevation is used directly. Otherwise the
                        // manhole's pit level or the extrapolated grade applies.
                        if (IsStartElevFix)
                            returnValue = this.haltungsanfang.Z;
                        else
                            returnValue = getPitZ_atManhole(true);
                    }
                    // an der Station von Manhole 2 (evtl. toleranz)
                    else if (Math.Abs(station - haltungslaenge) < STATION_DISTANCE_TOLERANCE)
                    {
                        // Mirrors the start case: at the end station a fixed end elevation wins
                        // over the manhole pit level or the extrapolated grade.
                        if (IsEndElevFix)
                            returnValue = this.haltungsende.Z;
                        else
                            returnValue = getPitZ_atManhole(false);
                    }
                    else
                    {
                        if (this.pipeAxis.VertexList.Count == 0) // no vertices 
                        {
                            // Without kinks the same start-to-end linear grade as beyond the end
                            // applies.
                            returnValue = Haltungsanfang.Z + (Haltungsende.Z - Haltungsanfang.Z) / RohrlaengeHorizontal * (station - rohrAnfangStation);
                        }
                        else  // with vertex
                        {
                            // Höhenkoten unter OK anpassen
                            station -= rohrAnfangStation;

                            // directly on vertex ?
                            bool directlyOnVertex = false;
                            // The station is now measured from the pipe start, matching
                            // StationRohrLaenge. A station within tolerance of a kink returns that
                            // kink's Z exactly.
                            for (int i = 0; i < this.pipeAxis.VertexList.Count; i++)
                            {
                                if (Math.Abs(station - ((pipeKink)this.pipeAxis.VertexList[i]).StationRohrLaenge) < STATION_DISTANCE_TOLERANCE)
                                {
                                    returnValue = this.pipeAxis.VertexList[i].Z;
                                    directlyOnVertex = true;
                                    break;
                                }
                            }

                            if (!directlyOnVertex)
                            {
                                // first chart space
                                if (station - 0.00001 <= ((pipeKink)this.pipeAxis.VertexList[0]).StationRohrLaenge)
                                {
                                    // Between the pipe start and the first kink. The 0.00001
                                    // margin keeps stations just past the first kink inside this
                                    // segment.
                                    returnValue = Haltungsanfang.Z + (pipeAxis.VertexList[0].Z - Haltungsanfang.Z) / (((pipeKink)this.pipeAxis.VertexList[0]).StationRohrLaenge - rohrAnfangStation) * (station - rohrAnfangStation);
                                }
                                // last chart space
                                else if (station > ((pipeKink)this.pipeAxis.VertexList.Last()).StationRohrLaenge)
                                {
                                    // Between the last kink and the pipe end, interpolating toward
                                    // Haltungsende.Z over the remaining length to rohrEndeStation.
                                    returnValue = this.pipeAxis.VertexList.Last().Z + (this.Haltungsende.Z - this.pipeAxis.VertexList.Last().Z) / (rohrEndeStation - ((pipeKink)this.pipeAxis.VertexList.Last()).StationRohrLaenge) * (station - ((pipeKink)this.pipeAxis.VertexList.Last()).StationRohrLaenge);
                                }
                                // middle
                                else
                                {
                                    // Between two kinks, with strict inequalities. Stations equal
                                    // to a kink were already handled by the exact-vertex check
                                    // above.
                                    for (int i = 0; i < this.pipeAxis.VertexList.Count - 1; i++)
                                    {
                                        if (station > ((pipeKink)this.pipeAxis.VertexList[i]).StationRohrLaenge)
                                        {
                                            if (station < ((pipeKink)this.pipeAxis.VertexList[i + 1]).StationRohrLaenge)
                                            {
                                                returnValue = this.pipeAxis.VertexList[i].Z +
                                                    (this.pipeAxis.VertexList[i + 1].Z - this.pipeAxis.VertexList[i].Z) / (((pipeKink)this.pipeAxis.VertexList[i + 1]).StationRohrLaenge - ((pipeKink)this.pipeAxis.VertexList[i]).StationRohrLaenge) * (station - ((pipeKink)this.pipeAxis.VertexList[i]).StationRohrLaenge);
                                                break;
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }

                // The support thickness below the sole, DickeUnterSohle, lowers the result when
                // requested.
                if (inclSupport)
                    returnValue -= DickeUnterSohle(station);
            }
            return returnValue;
        }
        #endregion

        /// <summary>
        /// ACHTUNG: Funktion wird auf dieser ebene nicht genützt - kommt aus weldelin
        /// </summary>
        public bool GetConnectorStartCoord(GarvotorHausanschluss locConn, bool DoRefresh)
        {
            // The connector is assigned to whichever manhole centre is nearer in plan. On an equal
            // distance it goes to manhole2.
            GeoPoint3D gp1 = locConn.PipeAxis3D.ConnectingPoint.createCopy();

            double distManhole1 = geo.CoordDistance2D(gp1.X, gp1.Y, Manhole1.Schachtmitte.X, Manhole1.Schachtmitte.Y);
            double distManhole2 = geo.CoordDistance2D(gp1.X, gp1.Y, Manhole2.Schachtmitte.X, Manhole2.Schachtmitte.Y);
            if (distManhole1 < distManhole2)
                locConn.ConnectedManhole = this.Manhole1;
            else
                locConn.ConnectedManhole = this.Manhole2;

            if (DoRefresh)
            {
                // With fewer than two polygon points there is no direction to intersect, so the
                // point stays as it is and the call still reports success.
                if (locConn.PipeAxis3D.PipePolygon.Count < 2)
                    return true;
                else
                    return this.RefreshManholePoint(locConn, gp1);
            }
            else
                return true;
        }

        public bool RefreshManholePoint(GarvotorHausanschluss locConn, GeoPoint3D gp1 = null)
        {
            // Fails when no manhole is assigned, so GetConnectorStartCoord or another caller must
            // set ConnectedManhole first.
            if (locConn.ConnectedManhole == null)
                return false;

            GeoArc localArc = new GeoArc();

            // The circle uses the manhole's base radius, so the connection point lands on the
            // inner manhole outline.
            localArc.Create(locConn.ConnectedManhole.Schachtmitte.X, locConn.ConnectedManhole.Schachtmitte.Y, locConn.ConnectedManhole.BasisDurchmesser / 2);

            if (gp1 == null)
            {
                gp1 = locConn.PipeAxis3D.ConnectingPoint.createCopy();
            }

            GeoPoint3D gp2 = locConn.PipeAxis3D.GetSecondPoint();
            if (gp2 == null)
                return false;   // shout not happen - checked before, if two points exists

            GeoLine localLine = new GeoLine(gp1, gp2);

            // Draws the direction line as temporary graphics and redraws them on every call.
            WeldeLin.Get().GC.TGL.AddLine2D(localLine, 0.01);
            WeldeLin.Get().GC.RedrawTemp();

            // The line is changed by 0.5 at the start side, and its start point is replaced with
            // the result before the intersection.
            bool wasChanged = geo.LineChangeLength3D(ref gp1, ref gp2, 0.5, 0.0);

            localLine.SP = gp1;

            GeoToolIntersection localIntersection = new GeoToolIntersection();
            localIntersection.SetData(localArc, localLine);
            GeoToolIntersectionPoint localPoint = new GeoToolIntersectionPoint();

            if (localIntersection.Perform())
            {
                // Only X and Y of the first intersection are written to the connector; its Z is
                // left unchanged.
                localPoint = localIntersection.GetFirst();
                locConn.ConnectingPoint.X = localPoint.X;
                locConn.ConnectingPoint.Y = localPoint.Y;
                return true;
            }

            return false;
        }

        public bool getPipeEndCoord(bool isStart)
        {
            double manhole_x = 0;
            double manhole_y = 0;
            double manhole_r = 0;
            double manhole_r_supp = 0;

            GarvotorSchacht outManhole = null;
            if (isStart)
            {
                // For polygonal or Kombi manholes, a start X near zero is replaced by the manhole
                // centre. Otherwise these manholes keep their stored end point unchanged.
                if (this.manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal || this.manhole1.entwaesserungsType == entwTypeList.Kombi)
                {
                    //Hinweis Pfusch um ein Stationsproblem zu fixen
                    if (Math.Abs(this.haltungsanfang.X) < STATION_DISTANCE_TOLERANCE)
                    {
                        this.haltungsanfang.set(manhole1.Schachtmitte);
                        return true;
                    }
                }
                outManhole = this.manhole1;
            }
            else
            {
                if (this.manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal || this.manhole2.entwaesserungsType == entwTypeList.Kombi)
                {
                    //Hinweis Pfusch um ein Stationsproblem zu fixen
                    if (Math.Abs(this.haltungsende.X) < STATION_DISTANCE_TOLERANCE)
                    {
                        this.haltungsende.set(manhole2.Schachtmitte);
                        return true;
                    }
                }
                outManhole = this.manhole2;
            }

            // Fictitious manholes copy the centre's X and Y, and its Z only under the rule in
            // copyCoordTest_Z.
            if (outManhole.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
            {
                if (isStart)
                {
                    copyCoordTest_Z(haltungsanfang, outManhole.Schachtmitte);
                    return true;
                }
                else
                {
                    copyCoordTest_Z(haltungsende, outManhole.Schachtmitte);
                    return true;
                }
            }
            if (outManhole.entwaesserungsType == entwTypeList.Kombi || outManhole.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
            {
                return true;
            }

            manhole_x = outManhole.Schachtmitte.X;
            manhole_y = outManhole.Schachtmitte.Y;
            manhole_r = outManhole.BasisDurchmesser / 2;
            // The SA points use a second circle enlarged by the manhole wall thickness.
            manhole_r_supp = manhole_r + outManhole.Wandstaerke;

            GeoArc auxCirlce = new GeoArc();

            auxCirlce.Create(manhole_x, manhole_y, manhole_r);

            GeoLine haltungsGer;
            // Without kinks the direction is centre to centre. With kinks it is the first or last
            // axis segment toward the manhole centre.
            if (this.pipeAxis.VertexList.Count == 0)
            {
                haltungsGer = new GeoLine(Manhole1.Schachtmitte, Manhole2.Schachtmitte);
            }
            else
                if (isStart)
                {
                    haltungsGer = new GeoLine(Manhole1.Schachtmitte.X, Manhole1.Schachtmitte.Y, this.pipeAxis.VertexList[0].X, this.pipeAxis.VertexList[0].Y);
                }
                else
                {
                    haltungsGer = new GeoLine(this.pipeAxis.VertexList.Last().X, this.pipeAxis.VertexList.Last().Y, Manhole2.Schachtmitte.X, Manhole2.Schachtmitte.Y);
                }

            GeoToolIntersection auxIntersection = new GeoToolIntersection();
            auxIntersection.SetData(auxCirlce, haltungsGer);
            GeoToolIntersectionPoint intersection = new GeoToolIntersectionPoint();

            // If the inner circle has no intersection the method returns false before touching
            // either point. A missing outer intersection only leaves the SA point unchanged.
            if (auxIntersection.Perform())
            {
                intersection = auxIntersection.GetFirst();
                if (isStart)
                {
                    haltungsanfang.X = intersection.X;
                    haltungsanfang.Y = intersection.Y;
                }
                else
                {
                    haltungsende.X = intersection.X;
                    haltungsende.Y = intersection.Y;
                }
            }
            else
            {
                return false;       // algorythmus fehlgeschalgen
            }

            GeoArc auxCirlceSupp = new GeoArc();

            bool asf = auxCirlceSupp.Create(manhole_x, manhole_y, manhole_r_supp);
            auxIntersection.SetData(auxCirlceSupp, haltungsGer);

            intersection = new GeoToolIntersectionPoint();

            if (auxIntersection.Perform())
            {
                intersection = auxIntersection.GetFirst();
                if (isStart)
                {
                    haltungsanfangSA.X = intersection.X;
                    haltungsanfangSA.Y = intersection.Y;
                }
                else
                {
                    haltungsendeSA.X = intersection.X;
                    haltungsendeSA.Y = intersection.Y;
                }
            }
            return true;
        }
        private void copyCoordTest_Z(GeoPoint3D dest, GeoPoint3D source)
        {
            dest.X = source.X;
            dest.Y = source.Y;

            // Z is copied only when the destination has no elevation yet (below tolerance) and the
            // source has a positive one, so an existing elevation is kept.
            if (dest.Z < STATION_DISTANCE_TOLERANCE)
            {
                if (source.Z > 0.0)
                    dest.Z = source.Z;
            }
        }

        /// <summary>
        /// Order matters: start, then end, then CalcPipeGeometry. A failure at the end returns
        /// false with the start point already updated.
        /// </summary>
        public bool CreatePipeGeom()
        {
            if (this.manhole1 == null || this.manhole2 == null)
                return false;

            if (!this.getPipeEndCoord(true))
                return false;

            if (!this.getPipeEndCoord(false))
                return false;

            CalcPipeGeometry();

            return true;
        }
        /// <summary>
        /// berechnet die Station zu einem beliebigen Punkt
        /// </summary>
        public double getPerpendicularStation(GeoPoint3D startPoint, out GeoPoint perpendPoint)
        {
            double out_dist = 0;
            double reti = 0;
            perpendPoint = new GeoPoint();
            // Without kinks the foot point on the start-end line is turned into a station. With
            // kinks the axis helper does both steps, and 0.0 is returned if it fails.
            if (this.pipeAxis.VertexList.Count == 0)
            {
                GeoTool.MeetPointDef returnValue = GeoTool.Get().CheckPointOnLineDistance(this.haltungsanfang, this.haltungsende, startPoint, ref perpendPoint, out out_dist);

                reti = getStationByPointOnAxis(new GeoPoint3D(perpendPoint.X, perpendPoint.Y, 0.0));
            }
            else
            {
                if (!this.getPerpendicularPointOnPipeAxis(ref startPoint, out reti, out perpendPoint, false, false))
                    return 0.0;
            }
            return reti;
        }

        public double getStationByPointOnAxis(GeoPoint3D gp)
        {
            GeoPoint pa = null, pe = null, ret = new GeoPoint();
            double devRet = 0.0;

            // The reference start is the manhole centre, or the pipe start point for polygonal
            // manholes, as chosen in findStartEndPoits.
            this.findStartEndPoits(out pa, out pe);

            if (this.pipeAxis.VertexList.Count == 0)
            {
                // Without kinks the plan distance from the start is used directly, so the point is
                // expected to lie on the axis already.
                devRet = geo.CoordDistance2D(pa.X, pa.Y, gp.X, gp.Y);
            }
            else
                if (!this.getConnectionPointOnPipeAxis(ref gp, out devRet, true))
                return 0.0;

            // sicherstellen, dass der Wert zw. 0 und haltungslaenge liegt.
            if (devRet < 0 || devRet > this.Haltungslaenge)
            {
                if (devRet < 0)
                    devRet = 0.0;
                else if (devRet > this.Haltungslaenge)
                    devRet = this.Haltungslaenge;
            }

            return System.Math.Round(devRet, 3);
        }

        public double GetStationBySidePoint(GeoPoint3D gp)
        {
            double temp = 0;
            return GetStationBySidePoint(gp, out temp);
        }
        /// <summary>
        /// berechnet die Station zu einem beliebigen Punkt
        /// </summary>
        public double GetStationBySidePoint(GeoPoint3D gp, out double dist)
        {
            GeoPoint pa = null, pe = null, ret = new GeoPoint();

            double devRet = 0.0;
            dist = 0.0;

            this.findStartEndPoits(out pa, out pe);

            if (this.pipeAxis.VertexList.Count == 0)
            {
                // Projects the side point onto the straight axis. If the foot point falls outside
                // the segment (not MeetAbsolute), the station becomes −1 and is then clamped to 0.
                GeoTool.MeetPointDef returnValue = geo.CheckPointOnLineDistance(pa, pe, gp, ref ret, out dist);
                if (returnValue == GeoTool.MeetPointDef.MeetAbsolute)
                    devRet = geo.CoordDistance2D(pa.X, pa.Y, ret.X, ret.Y);
                else
                    devRet = -1;
            }
            else
                if (!this.getConnectionPointOnPipeAxis(ref gp, out devRet, false))
                return 0.0;

            // sicherstellen, dass der Wert zw. 0 und haltungslaenge liegt.
            if (devRet < 0 || devRet > this.Haltungslaenge)
            {
                if (devRet < 0)
                    devRet = 0.0;
                else if (devRet > this.Haltungslaenge)
                    devRet = this.Haltungslaenge;
            }

            // The perpendicular distance is rounded to three decimals, like the station.
            dist = System.Math.Round(dist, 3);
            return System.Math.Round(devRet, 3);
        }

        private void findStartEndPoits(out GeoPoint pa, out GeoPoint pe)
        {
            pa = null;
            pe = null;

            // find axis start
            if (this.manhole1.ManholeType != GarvotorSchacht.schachtTypeList.polygonal)
            {
                pa = new GeoPoint(this.manhole1.Schachtmitte.X, this.manhole1.Schachtmitte.Y);
            }
            else
            {
                pa = new GeoPoint(this.haltungsanfang.X, this.haltungsanfang.Y);
            }

            // find axis end
            if (this.manhole2.ManholeType != GarvotorSchacht.schachtTypeList.polygonal)
            {
                pe = new GeoPoint(this.manhole2.Schachtmitte.X, this.manhole2.Schachtmitte.Y);
            }
            else
            {
                pe = new GeoPoint(this.haltungsende.X, this.haltungsende.Y);
            }
        }
    }
}
