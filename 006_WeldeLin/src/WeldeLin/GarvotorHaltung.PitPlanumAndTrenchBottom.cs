/*
 * Builds and queries a sewer run's longitudinal trench horizons as polylines whose X is a station
 * and Y an elevation. createTopSoilAndPlanum is the entry point. It first fills the old and new
 * top soil horizons from manhole ground levels and profile stations, and adds pit prolongations if
 * required. It then rebuilds the fill planum and the cut planum through createPitPlanum, which
 * stitches plain top soil stretches and pavement stretches lowered by their thickness.
 * CreateTrenchBottom gathers bottom points from pipe kinks, prolongation and pipe supports into a
 * sorted list. The remaining members interpolate heights, map a station to plan coordinates and
 * direction, intersect a lowered horizon with the bottom to find trench stations, and test heights
 * against the pipe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using valtenia.VectorGeometry;

using GeometrieManager;


using WeldeLin.TrenchStations;

using torvaRel;

using solsaBex;
using solvino;
using solvino.CalleVia;

using lorlaZa;
using fennoNor;



using zendaZa.Interactive;

namespace WeldeLin


{
    public partial class GarvotorHaltung : weldelinObjekt, System.IComparable<GarvotorHaltung>, ICalleViaImportUpdatable, garvotor_interface_drawable, garvotor_interface_grip, IRegenerateLocalGraphic, IGuidingLines
    {
        /// <summary>
        /// Gibt die Höhe des Baugrubenplanums im cut-Fall an einer bestimmten Station an.
        /// </summary>
        /// <param name="locStation"></param>
        public double getPitPlanumCutHeight(double locStation)
        {
            // Assumes the planum vertices are sorted by ascending station. The result comes from
            // getHeightAtStat applied to the pair of vertices that brackets locStation.
            double height = 0d;
            // A missing or empty planum returns 0, the same value a real zero height would give.
            if (pitPlanumCut == null) return 0d;
            if (pitPlanumCut.PL.Count == 0) return 0d;

            // Stations outside the planum are clamped to the end heights. For example, with
            // vertices at stations 0 and 50, a query at -2 returns the height of the vertex at 0
            // and a query at 60 returns the height at 50.
            if (locStation <= pitPlanumCut.PL[0].X)
            {
                return pitPlanumCut.PL[0].Y;
            }
            else
            {
                if (locStation >= pitPlanumCut.PL[pitPlanumCut.PL.Count - 1].X)
                {
                    return pitPlanumCut.PL[pitPlanumCut.PL.Count - 1].Y;
                }
            }

            // The loop runs only to the second-to-last vertex because each pass reads the pair i
            // and i+1. A station within 0.0001 of a vertex takes that vertex's height directly.
            for (int i = 0; i < pitPlanumCut.PL.Count - 1; i++)
            {
                if (Math.Abs(pitPlanumCut.PL[i].X - locStation) < 0.0001)
                {
                    height = pitPlanumCut.PL[i].Y;
                    break;
                }
                // A pair with identical stations is skipped so getHeightAtStat never gets a
                // zero-length interval. If no pair matches, height keeps its initial 0.
                if (locStation >= pitPlanumCut.PL[i].X)
                    if (locStation < pitPlanumCut.PL[i + 1].X)
                        if (pitPlanumCut.PL[i + 1].X - pitPlanumCut.PL[i].X != 0)
                        {
                            height = getHeightAtStat(pitPlanumCut.PL[i].Y, pitPlanumCut.PL[i + 1].Y,
                                pitPlanumCut.PL[i].X, pitPlanumCut.PL[i + 1].X, locStation);
                            break;
                        }
                // naechst naechste Paar testen
            }

            return height;
        }
        /// <summary>
        /// In the new state (Neuzustand), only cut horizon index 2 reads the new top soil. Indexes
        /// 0 and 1, any other index, and every other state use the old top soil.
        /// </summary>
        public double GetPitTopHeightForConnector(double stat)
        {
            if (okType == OkNewType.Neuzustand)
            {
                if (cutHorIndex == 0)
                    return GetTopSoilHeightAtStation(stat);
                else if (cutHorIndex == 1)
                    return GetTopSoilHeightAtStation(stat);
                else
                if (cutHorIndex == 2) return getNewTopSoilHeigthAtStation(stat);
            }
            return GetTopSoilHeightAtStation(stat);
        }
        /// <summary>
        /// Only fill (Einbau) in the new state reads the new top soil. Cut always measures from the
        /// old top soil.
        /// </summary>
        public double getPitTopHeight(cutOrFill type, double stat)
        {
            if (type == cutOrFill.Einbau)
            {
                if (okType == OkNewType.Neuzustand) return getNewTopSoilHeigthAtStation(stat);
                else return GetTopSoilHeightAtStation(stat);
            }
            return GetTopSoilHeightAtStation(stat);
        }
        /// <summary>
        /// Appends one pavement section to the cut or fill planum. It adds a start point, copies of
        /// the matching top soil vertices strictly inside the section, and an end point. Every
        /// point is lowered by the section's total thickness, IF_GetDickeGesamt.
        /// </summary>
        private void getPartOfPitTopSoilWithOffset(garvotor_interface_oberbauten3D_sewerPavement sE, cutOrFill type)
        {
            GeoPoint pi = new GeoPoint();
            // Cut takes its heights from the old top soil and fill from the new top soil. The
            // chosen planum is appended to, never cleared here.
            GeoObjectPolyline horizon = pitPlanumCut;
            GeoObjectPolyline srcHorizon = pitTopSoilOld;
            if (type == cutOrFill.Einbau)
            {
                horizon = pitPlanumFill;
                srcHorizon = pitTopSoilNew;
            }
         
            // A start point is added only when the planum is empty or already ends within 0.002 of
            // this section's start. Otherwise the vertices already present serve as the lead-in.
            if (horizon.PL.Count == 0 || Math.Abs(horizon.PL.Last().X - sE.GetStartStationValue()) < 0.002)
            {
                // ein Punkt muss auf jeden Fall reingesetzt werden
                // und zwar der Start!!!
                if (horizon.PL.Count > 0)
                    if (Math.Abs(horizon.PL.Last().X - sE.GetStartStationValue()) < STATION_DISTANCE_TOLERANCE)
                        pi.X = sE.GetStartStationValue() + STATION_DISTANCE_TOLERANCE;
                    else
                        pi.X = sE.GetStartStationValue();
                else
                    pi.X = sE.GetStartStationValue();
                pi.Y = getPitTopHeight(type, sE.GetStartStationValue())
                  - sE.IF_GetDickeGesamt();
                horizon.PL.Add(pi);
            }

            // The source vertices are expected in station order. Inner points are added as new
            // GeoPoints so lowering Y does not alter the source horizon. The loop stops once a
            // vertex reaches within 0.002 of the section end.
            foreach (GeoPoint p in srcHorizon.PL)
            {
                if (p.X > sE.GetStartStationValue())
                {
                    if (p.X < sE.GetEndStationValue())
                    {
                        pi = new GeoPoint();
                        pi.X = p.X;
                        pi.Y = p.Y - sE.IF_GetDickeGesamt();
                        horizon.PL.Add(pi);
                        continue;
                    }
                }
                //  Ende erreicht
                if (p.X > sE.GetEndStationValue() - 0.002)
                    break;
            }

            // der letzte Punkt muss auf jeden Fall reingesetzt werden
            pi = new GeoPoint();
            // The end point is appended unconditionally, even when a source vertex sits at the
            // same station.
            pi.X = sE.GetEndStationValue();
            pi.Y = getPitTopHeight(type, sE.GetEndStationValue())
              - sE.IF_GetDickeGesamt();
            horizon.PL.Add(pi);
        }
        /// <summary>
        /// Same walk as the offset variant, but without subtracting any thickness. Between start
        /// and end the planum follows the top soil, bracketed by heights from getPitTopHeight at
        /// both ends.
        /// </summary>
        private void getPartOfPitTopSoil(double start, double end, cutOrFill type)
        {
            GeoPoint pi = new GeoPoint();
            GeoObjectPolyline horizon = pitPlanumCut;
            GeoObjectPolyline srcHorizon = pitTopSoilOld;
            if (type == cutOrFill.Einbau)
            {
                horizon = pitPlanumFill;
                srcHorizon = pitTopSoilNew;
            }

            pi.X = start;
            pi.Y = getPitTopHeight(type, start);
            horizon.PL.Add(pi);

            foreach (GeoPoint p in srcHorizon.PL)
            {
                if (p.X > start)
                {
                    if (p.X < end)
                    {
                        // Unlike the offset variant, the source points are added as they are
                        // rather than as new lowered GeoPoints.
                        horizon.PL.Add(p);
                        continue;
                    }
                }
                //  Ende erreicht
                if (p.X > end)
                    break;
            }

            // der letzte Punkt muss auf jeden Fall reingesetzt werden
            pi = new GeoPoint();
            pi.X = end;
            pi.Y = getPitTopHeight(type, end);
            horizon.PL.Add(pi);
        }
        /// <summary>
        /// Rebuilds the cut planum from AushubOberbau or the fill planum from EinbauOberbau. The
        /// order is: optional start prolongation, top soil up to the first pavement, each
        /// pavement's lowered stretch with any gaps bridged, then either an end prolongation point
        /// or the top soil to the run end.
        /// </summary>
        private void createPitPlanum(bool isCut)
        {
            GeoObjectPolyline horizon;
            List<garvotor_interface_oberbauten3D_sewerPavement> list;
            cutOrFill type;
            if (isCut)
            {
                if (pitPlanumCut == null) pitPlanumCut = new GeoObjectPolyline();
                horizon = pitPlanumCut;
                list = AushubOberbau;
                type = cutOrFill.Aushub;
            }
            else
            {
                if (pitPlanumFill == null) pitPlanumFill = new GeoObjectPolyline();
                horizon = pitPlanumFill;
                list = EinbauOberbau;
                type = cutOrFill.Einbau;
            }

            // Cleared first so repeated calls do not accumulate vertices from earlier runs.
            horizon.PL.Clear();
            // Without pavement sections, the planum simply takes the vertices of the matching top
            // soil horizon.
            if (list.Count == 0)
            {
                if (isCut)
                {
                    pitPlanumCut.SetVerticesFromOther(pitTopSoilOld);
                }
                else
                {
                    pitPlanumFill.SetVerticesFromOther(pitTopSoilNew);
                }
                return;
            }

            // The start prolongation adds two points, both at the top soil height of station 0
            // minus the pavement thickness at that station. For example, PitProlongation 1.5 gives
            // points at -1.5 and 0.
            if (!WeldeLin.Get().isManholePit)
            {
                if (Manhole1.AllowPitProlongationStart)
                {
                    if (GrabenverlaengerungEndeFormel != string.Empty)
                    {
                        // Wenn gleichmäßige Grabenverlängerung: neunen Startpunkt erstellen
                        double zInterpol = GetTopSoilHeightAtStation(0);
                        double newX = PitProlongation * -1d;
                        GeoPoint pz = horizon.AddPoint(newX, zInterpol - GetPavementThickness(list, newX, true));
                        GeoPoint pa = horizon.AddPoint(0d, zInterpol - GetPavementThickness(list, 0d, true));
                    }
                }
            }

            // HorizonPlanum mit Oberbauten füllen
            for (int i = 0; i < list.Count; i++)
            {
                // Only the first section can be preceded by unlowered top soil, taken from station
                // 0 to where that section starts.
                if (i == 0)
                {
                    if (list[i].GetStartStationValue() > 0)
                    // dann ist der Start noch auf der Erdoberfläche
                        getPartOfPitTopSoil(0, list[i].GetStartStationValue(), type);
                }
                // der einzelne Oberbau
                getPartOfPitTopSoilWithOffset(list[i], type);
                // dazwischen prüfen, ob übersprungene Stücke (nur im Bogen möglich) 
                // irgendwie aufgefüllt werden müssen (gerade aushubseitig)
                if (i < list.Count - 1)
                {
                    // A gap over 0.003 between two sections is bridged at unlowered ground height,
                    // just after the first section's end and at the next section's start. The next
                    // offset call then finds the planum ending at its own start and adds a lowered
                    // point one tolerance later. This forms a near-vertical step down.
                    if (Math.Abs(list[i].GetEndStationValue() - list[i + 1].GetStartStationValue()) > 0.003)
                    {
                        horizon.AddPoint(list[i].GetEndStationValue() + STATION_DISTANCE_TOLERANCE, GetTopSoilHeightAtStation(list[i].GetEndStationValue() + STATION_DISTANCE_TOLERANCE));
                        horizon.AddPoint(list[i + 1].GetStartStationValue(), GetTopSoilHeightAtStation(list[i + 1].GetStartStationValue()));
                    }
                }
            }

            // ev. Ende soll noch verlängert werden
            if (list.Last().GetEndStationValue() < (pitEndCalc - STATION_DISTANCE_TOLERANCE))
            {
                if (!WeldeLin.Get().isManholePit)
                {
                    if (GrabenverlaengerungEndeFormel != string.Empty)
                    {
                        // nur wenn gleichmäßige Grabenverlängerung
                        double zInterpol = GetTopSoilHeightAtStation(haltungslaenge);
                        // For an even trench prolongation, this single point replaces the whole
                        // top soil stretch to the run end, and the method returns. Here the
                        // total thickness of the last pavement is subtracted.
                        GeoPoint pz = horizon.AddPoint(haltungslaenge + PitProlongation, zInterpol - list.Last().IF_GetDickeGesamt());
                        return;
                    }
                }

                // Without an even prolongation, the top soil from just past the last section up to
                // the run length is appended unlowered.
                getPartOfPitTopSoil(list.Last().GetEndStationValue() + STATION_DISTANCE_TOLERANCE, haltungslaenge, type);
            }
        
        }
        /// <summary>
        /// Builds the old top soil horizon first and derives the new one from it, or builds the new
        /// one separately. It then adds prolongations and rebuilds both planums, so it must run
        /// before anything that reads these polylines.
        /// </summary>
        public void createTopSoilAndPlanum()
        {
            if (pitTopSoilOld == null)
            {
                pitTopSoilOld = new GeoObjectPolyline();
            }
            else pitTopSoilOld.PL.Clear();

            // prüfen, ob boden-punkt ausserhalb der Grubenstartstation und der Grubenendstation vorhanden sein muss
            // und das Planum cut und fill analog zu gestalten
            Dictionary<double, GeoPoint> listeHorizontPunkt = new System.Collections.Generic.Dictionary<double, GeoPoint>();

            // Station 0 always starts the old horizon at manhole 1's old significant ground level.
            listeHorizontPunkt.Add(0, new GeoPoint(0, manhole1.SignificantGroundLevelOld));

            double sta;
            // With a pit at manhole 1, the pit start station gets the same manhole level, which
            // keeps the ground flat across the pit.
            if (manhole1.HasManholePit(false))
            {
                sta = StartStatPitCalc;
                if (!listeHorizontPunkt.ContainsKey(sta))
                    listeHorizontPunkt.Add(sta, new GeoPoint(sta, manhole1.SignificantGroundLevelOld));
            }

            // zuerst alten Horizont erstellen
            createSoilHorizon();

            // isAddStation drops profile stations that fall inside a manhole pit, so there the
            // ground comes only from the manhole levels.
            foreach (GarvotorProfilStation p in listeGelaendeProfil)
            {
                if (isAddStation(p.Station))
                {
                    if (!listeHorizontPunkt.ContainsKey(p.Station))
                        listeHorizontPunkt.Add(p.Station, new GeoPoint(p.Station, p.Hoehe));
                }
            }

            if (manhole2.HasManholePit(false))
            {
                sta = EndStatPitCalc;
                if (!listeHorizontPunkt.ContainsKey(sta))
                    listeHorizontPunkt.Add(sta, new GeoPoint(sta, manhole2.SignificantGroundLevelOld));
            }

            // The run end gets manhole 2's old level unless a profile station already occupies
            // that exact station.
            if (!listeHorizontPunkt.ContainsKey(haltungslaenge))
                listeHorizontPunkt.Add(haltungslaenge, new GeoPoint(haltungslaenge, manhole2.SignificantGroundLevelOld));

            // The points are appended in the dictionary's enumeration order.
            pitTopSoilOld.PL.AddRange(listeHorizontPunkt.Values);

            // nun neuen erstellen
            if (pitTopSoilNew == null)
            {
                pitTopSoilNew = new GeoObjectPolyline();
            }
            else
                pitTopSoilNew.PL.Clear();

            // In the original state (Urgelaende), the new horizon is replaced by a copy of the old
            // one, so the instance cleared just above is discarded.
            if (okType == OkNewType.Urgelaende)
            {
                pitTopSoilNew = pitTopSoilOld.CreateCopy();
            }
            else
            {
                // Otherwise the new horizon is assembled with AddPoint, without a duplicate check
                // and without the isAddStation filter. Every station in listeProfilStationNeu is
                // added.
                GeoPoint p = pitTopSoilNew.AddPoint(0, manhole1.SignificantGroundLevelNew);

                if (manhole1.HasManholePit(false))
                {
                    sta = StartStatPitCalc;
                    p = pitTopSoilNew.AddPoint(sta, manhole1.SignificantGroundLevelNew);
                }

                foreach (GarvotorProfilStation pk in listeProfilStationNeu)
                {
                    p = pitTopSoilNew.AddPoint(pk.Station, pk.Hoehe);
                }

                if (manhole2.HasManholePit(false))
                {
                    sta = EndStatPitCalc;
                    p = pitTopSoilNew.AddPoint(sta, manhole2.SignificantGroundLevelNew);
                }

                p = pitTopSoilNew.AddPoint(haltungslaenge, manhole2.SignificantGroundLevelNew);
            }

            // Prolongations are added to both horizons under the same conditions createPitPlanum
            // uses for its own prolongation points.
            if (!WeldeLin.Get().isManholePit)
            {
                if (GrabenverlaengerungEndeFormel != string.Empty)
                {
                    // Grabenverlängerungen einfügen 
                    AddProlongations(pitTopSoilOld);
                    AddProlongations(pitTopSoilNew);
                }
            }

            // The planums are built last because createPitPlanum reads the finished top soil
            // horizons and their prolongations.
            createPitPlanum(false); // new
            createPitPlanum(true); // cut
        }  // end of create soil and plan

        /// <summary>
        /// Requires a non-empty horizon, since both branches read an existing first or last vertex.
        /// The copied point keeps its height, so the prolongation is level. For example, a first
        /// vertex (0, 250.3) with PitProlongation 2 inserts (-2, 250.3).
        /// </summary>
        private void AddProlongations(GeoObjectPolyline topSoilHorizon)
        {
            if (manhole1.AllowPitProlongationStart)
            {
                // von manhole1
                GeoPoint pOrigin = topSoilHorizon.PL[0].createCopy();
                pOrigin.X = pOrigin.X - PitProlongation;
                topSoilHorizon.PL.Insert(0, pOrigin);
            }

            // The start extension depends on AllowPitProlongationStart of manhole 1; the end
            // extension depends on whether manhole 2 is the end manhole.
            if (manhole2.IsEndManhole)
            {
                GeoPoint pOrigin = topSoilHorizon.PL.Last().createCopy();
                pOrigin.X = pOrigin.X + PitProlongation;
                topSoilHorizon.PL.Add(pOrigin);
            }
        }

        /// <summary>
        /// A station at or before StartStatPitCalc is excluded only when manhole 1 has a pit. The
        /// same rule applies at or after EndStatPitCalc for manhole 2. For example, with a pit and
        /// StartStatPitCalc 1.2, a profile station at 0.8 returns false.
        /// </summary>
        private bool isAddStation(double station)
        {
            if (station <= StartStatPitCalc)
            {
                if (manhole1.HasManholePit(false))
                    return false;
                else return true;
            }
            else
            {
                if (station >= EndStatPitCalc)
                {
                    if (manhole2.HasManholePit(false))
                        return false;
                    else return true;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// The fill top soil copies the fill planum once it has at least two vertices, otherwise
        /// the old top soil. The cut top soil and the returned first line are chosen by
        /// cutHorIndex: 0 is the old top soil, 1 the cut planum, 2 the fill planum. Any other index
        /// returns null and leaves pitTopSoilCut unchanged.
        /// </summary>
        private GeoObjectPolyline CreateCutFillProfiles()
        {
            GeoObjectPolyline firstLine = null;

            if (pitPlanumFill.PL.Count > 1) pitTopSoilFill = pitPlanumFill.CreateCopy();
            else pitTopSoilFill = pitTopSoilOld.CreateCopy();

            if (cutHorIndex == 0)
            {
                firstLine = pitTopSoilOld.CreateCopy();
                pitTopSoilCut = pitTopSoilOld.CreateCopy();
            }

            if (cutHorIndex == 1)
            {
                firstLine = pitPlanumCut.CreateCopy();
                pitTopSoilCut = pitPlanumCut.CreateCopy();
            }

            if (cutHorIndex == 2)
            {
                firstLine = pitPlanumFill.CreateCopy();
                pitTopSoilCut = pitPlanumFill.CreateCopy();
            }

            return firstLine;
        }

        /// <summary>
        /// Returns the start station and gives the end station through statEnd. The start is taken
        /// from the real pit when manhole 1's base diameter calls for a pit, the end when manhole
        /// 2's does, otherwise each from the calculated pit.
        /// </summary>
        private double GetStartEndStation(out double statEnd)
        {
            double locStart = 0;
            if (WeldeLin.Get().HasManholePit(manhole1.BasisDurchmesser))
                locStart = StartStatPit;
            else
                locStart = StartStatPitCalc;

            if (WeldeLin.Get().HasManholePit(manhole2.BasisDurchmesser))
                statEnd = EndStatPit;
            else
                statEnd = EndStatPitCalc;


            // In the finalized filter with an open section, the range is narrowed to its overlap
            // with fin.fromStat..fin.toStat. For example, a pit from 0 to 40 and a section from 10
            // to 55 give 10 to 40.
            if (WeldeLin.Get().ObjectFilterType == ObjectFilterTypes.finalized && HasOpenSection(out GARVOTOR_FinalizationReal fin))
            {
                // wir berechnen nur den fertigzustand, also evt. nur Ausschnitt
                if (fin.fromStat > locStart)
                    locStart = fin.fromStat;
                if (fin.toStat < statEnd)
                    statEnd = fin.toStat;
            }

            return locStart;
        }

        /// <summary>
        /// Fills basePolyLineCalc for the calculation or basePolyLine for the plan. Points are
        /// collected as profilePoints and merged within STATION_DISTANCE_TOLERANCE by addBasePoint,
        /// then sorted and copied in.
        /// </summary>
        private void CreateTrenchBottom(double statStart, double statEnd, bool isCalculationHorizon)
        {
            if (isCalculationHorizon)
            {
                if (basePolyLineCalc == null)
                    basePolyLineCalc = new GeoObjectPolyline();
                else
                    basePolyLineCalc.PL.Clear();
            }
            else
            {
                if (basePolyLine == null)
                    basePolyLine = new GeoObjectPolyline();
                else
                    basePolyLine.PL.Clear();
            }

            List<profilePoint> pListe = new List<profilePoint>();
            double hw1 = getPitBottomAtStation(statStart, false);
            double hw2;

            // die Berechnung der Baugrubensohle erfolgt wie beim Austrag der Massen über die Hilfsstation
            if (PitProlongation > STATION_DISTANCE_TOLERANCE)
            {
                // die Höhe wird von vor der Grubenverlängerung berechnet
                hw2 = getPitBottomAtStation(statEnd - PitProlongation, false);
            }
            else
            {
                hw2 = getPitBottomAtStation(statEnd, false);
            }

            bool standardBottomPoints = false;

            // The plan always measures to the underside of the wall. The calculation does so only
            // when optIsAushubNurBisSohle is off; otherwise it uses the raw pipe bottom and kink
            // heights.
            if(!isCalculationHorizon)
            {
                // für den Plan nehmen wir bis zur Unterseite der Wand
                standardBottomPoints = true;
            }
            else
            {
                // für die Ergebnistabelle kann man einstellen, dass auch die Wandung unter der Sohle als Aushubmenge gerechnet wird
                // dafür die Sohle und die Wand extra vermessen
                if (!WeldeLin.Get().optIsAushubNurBisSohle)
                {
                    standardBottomPoints = true;
                }
            }
            
            if(standardBottomPoints)
            {
                // die Differenz muss zur Tiefe addiert werden
                hw1 -= DickeUnterSohle(statStart);
                // The wall thickness under the sole is subtracted at both end stations, matching
                // the kink points below.
                hw2 -= DickeUnterSohle(statEnd);
            }

            addBasePoint(ref pListe, statStart, hw1);

            if (this.pipeAxis.VertexList.Count > 0)
            {
                double stat;

                foreach (pipeKink pK in this.pipeAxis.VertexList)
                {
                    // Kink stations are measured along the pipe, so RohrAnfangStation is added to
                    // turn them into run stations.
                    stat = pK.StationRohrLaenge + RohrAnfangStation;
                    if (standardBottomPoints)
                        addBasePoint(ref pListe, stat, pK.Z - DickeUnterSohle(stat));
                    else
                        addBasePoint(ref pListe, stat, pK.Z);
                }
            }

            // Because addBasePoint overwrites a point already within the tolerance, these later
            // points win. For example, a kink at station 0 ends up at hw1.
            if (PitProlongation > STATION_DISTANCE_TOLERANCE)
            {
                addBasePoint(ref pListe, 0, hw1);
                addBasePoint(ref pListe, statEnd - PitProlongation, hw2);
            }

            addBasePoint(ref pListe, statEnd, hw2);

            // Each support after StartStatPit forms a step. One point just before the support uses
            // the previous thickness, and one at the support uses its own thickness, both below
            // the pipe bottom and wandstSohle divided by 1000. For example, pipe bottom 100.00,
            // thicknesses 0.10 and 0.15 and wandstSohle 200 give 99.70 and 99.65.
            if (standardBottomPoints)
            {
                // die Differenz muss zur Tiefe addiert werden
                if (pipeSupport.Count > 0)
                {
                    double from = pipeSupport[0].Dicke;
                    double ko;
                    foreach (GARVOTOR_pipeSupport s in pipeSupport)
                    {
                        if (s.Station > StartStatPit)
                        {
                            ko = getPipeBottomAtStation(s.Station);
                            // Anfang
                            addBasePoint(ref pListe, s.Station - STATION_DISTANCE_TOLERANCE,
                                ko - from - (wandstSohle / 1000d));
                            // Ende
                            addBasePoint(ref pListe, s.Station,
                                ko - s.Dicke - (wandstSohle / 1000d));
                        }
                        // from starts at the first support's thickness and is updated for every
                        // support, including those skipped by the station check.
                        from = s.Dicke;
                    }
                }
            }

            // Points arrive out of station order (ends, kinks, prolongation, supports), so they
            // are ordered with profilePoint's own comparison before being copied.
            pListe.Sort();

            foreach (profilePoint p in pListe)
            {
                if (isCalculationHorizon)
                    basePolyLineCalc.PL.Add(new GeoPoint(p.station, p.elevation));
                else
                    basePolyLine.PL.Add(new GeoPoint(p.station, p.elevation));
            }
        }

        /// <summary>
        /// Linear scan over the list. A point within STATION_DISTANCE_TOLERANCE keeps its station
        /// and takes the new elevation, so the last call for a station wins; otherwise a new point
        /// is appended.
        /// </summary>
        private void addBasePoint(ref List<profilePoint> profile, double station, double elevation)
        {
            foreach (profilePoint p in profile)
            {
                if (compareTool.isInTolerance(p.station, station, STATION_DISTANCE_TOLERANCE))
                {
                    p.elevation = elevation;
                    return;
                }
            }

            profilePoint newP = new profilePoint(station, elevation);
            profile.Add(newP);
        }

        /// <summary>
        /// Lowers every vertex of the significant cut polyline by depthStep and intersects each of
        /// its segments with each segment of basePolyLine. Each cut marks a station where the
        /// trench depth equals depthStep and yields one TrenchStation at that station, rounded to
        /// three decimals.
        /// </summary>
        public List<TrenchStation> CreateStationsByDepth(GeoObjectPolyline localPitTopSoil, string comment,
            TrenchStationMeanings meaning, double depthStep, bool isFirstCall)
        {
            List<TrenchStation> rl = new List<TrenchStation>();
            // A null pitTopSoilCut means CreateCutFillProfiles has not yet produced the cut top
            // soil. An error is logged and an empty list returned.
            if (pitTopSoilCut == null)
            {
                GARVOTOR_errorList._Instance.addError("TrenchStations: Haltung " + this.nummer + ": fehlender Erdoberflächenhorizont");
                return rl;
            }

            GeoObjectPolyline pHorizont = getSignificantPolylineCut();
            if (pHorizont == null)
            {
                GARVOTOR_errorList._Instance.addError("TrenchStations: Haltung " + this.nummer + ": fehlender Erdoberflächenhorizont");
                return rl;
            }

            foreach (GeoPoint p in pHorizont.PL)
                p.Y = p.Y - depthStep;

            GeoToolIntersection intersections = new GeoToolIntersection();
            GeoToolIntersectionPoint interP = new GeoToolIntersectionPoint();
            GeoLine straightLine = new GeoLine();
            if (isFirstCall)
            {
                // On the first call with a sloped pit, nothing is produced; the horizon has
                // already been lowered by then.
                if (isPitSlope == true) return rl;
            }

            if (pHorizont != null)
            {
                for (int i = 1; i < pHorizont.PL.Count; i++)
                {
                    double interStat = 0;
                    straightLine.SP = (GeoPoint)pHorizont.PL[i - 1];
                    straightLine.EP = (GeoPoint)pHorizont.PL[i];

                    // alle Schnittpunkte der Geraden mit der Sohlenpolylinie werden ermittelt:
                    for (int j = 0; j < basePolyLine.PL.Count - 1; j++)
                    {
                        GeoLine baseLine = new GeoLine(basePolyLine.PL[j], basePolyLine.PL[j + 1]);
                        intersections.SetData(baseLine, straightLine);
                        if (intersections.Perform())
                        {
                            for (int k = 0; k < intersections.GetCutCount(); k++)
                            {
                                interStat = Math.Round(((GeoPoint)intersections.GetCutPoint(k)).X, 3);

                                // A near-vertical horizon segment, with stations within 0.002,
                                // adds a station only when it rises. That station sits at the
                                // segment's upper end point and gets its geometry attached. Other
                                // segments add a station at the rounded cut station without extra
                                // geometry.
                                if (Math.Abs(straightLine.EP.X - straightLine.SP.X) < 0.002)
                                {
                                    // wenn nur ein Punkt mit der Höhe geschnitten wird - ev. den nehmen!
                                    if (straightLine.EP.Y > straightLine.SP.Y)
                                    {
                                        TrenchStation n = CreateTrenchStation(straightLine.EP.X, comment, meaning, false);
                                        n.AddGeometry(CreateTrenchStationGeom(straightLine.EP.X), meaning, true);
                                        rl.Add(n);
                                    }
                                }
                                else
                                {
                                    // der Einfachheit halber ist n beides
                                    TrenchStation n = CreateTrenchStation(interStat, comment, meaning, false);
                                    rl.Add(n);
                                }
                            }
                        }
                    }
                }
            }

            return rl;
        }

        /// <summary>
        /// The geometry is taken one tolerance after the station, so this station carries the
        /// profile just beyond a step.
        /// </summary>
        private TrenchStation CreateTrenchStationPairStep(double station, string description, TrenchStationMeanings meaning)
        {
            TrenchStation ts = CreateTrenchStation(station, description, meaning, false);
            TrenchStationGeom geom = CreateTrenchStationGeom(station + STATION_DISTANCE_TOLERANCE);
            ts.AddGeometry(geom, meaning, true);
            return ts;
        }

        /// <summary>
        /// The station reuses the preceding station's geometry through CopyFromBefore instead of
        /// computing its own.
        /// </summary>
        private TrenchStation CreateTrenchStationPairSameGeom(double station, string description, TrenchStationMeanings meaning)
        {
            TrenchStation ts = CreateTrenchStation(station, description, meaning, false);
            ts.CopyFromBefore();

            return ts;
        }

        /// <summary>
        ///  liefert diesen 3D-Punkt in der Sohle für eine Station (durch Schnitt ermittelt!)
        ///  und die Winkelrichtung an der Station geliefert
        /// </summary>
        /// <param name="station"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public GeoPoint3D GetPipeBottomPointAtStation(double station, out double angle)
        {
            // Combines the plan coordinates and cross direction from GetCoordAndAngleAtStation
            // with the pipe bottom height at the same station.
            double x, y;
            if (GetCoordAndAngleAtStation(station, out x, out y, out angle))
            {
                double z = getPipeBottomAtStation(station);
                return new GeoPoint3D(x, y, z);
            }
            return null;
        }

        /// <summary>
        /// A run without kinks uses one direction from run start to run end. Measurement starts at
        /// the run start for a polygonal manhole and at the manhole centre otherwise, with the
        /// station unchanged. With kinks, the station is first reduced by rohrAnfangStation and
        /// placed in the first, last or inner segment.
        /// </summary>
        public bool GetCoordAndAngleAtStation(double station, out double x, out double y, out double w)
        {
            x = 0d;
            y = 0d;
            w = 0d;
            if (this.pipeAxis.VertexList.Count == 0)
            {
                // grader Kanal ohne Knickpunkte
                w = geo.CoordDirection(haltungsanfang.X, haltungsanfang.Y, haltungsende.X, haltungsende.Y);
                if (Manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                {
                    // am polygonalen Schacht weichen Rohrachse und Schachtmittellinie ab. Deswegen Ausgangspunkt auch an Rohrachse legen.
                    bool b = geo.CalculatePointVectorCoord(haltungsanfang.X, haltungsanfang.Y, station, w, out x, out y);
                }
                else
                {
                    // am sonstigen Schacht ermitteln wir ab dem Schachtzentrum
                    geo.CalculatePointVectorCoord(Manhole1.Schachtmitte.X, Manhole1.Schachtmitte.Y,
                      station, w,
                      out x, out y);
                }
            }
            else
            {
                pipeKink first, second;

                station = station - rohrAnfangStation;
                first = (pipeKink)this.pipeAxis.VertexList[0];
                second = (pipeKink)this.pipeAxis.VertexList[this.pipeAxis.VertexList.Count - 1];

                // A station before the first kink is measured from the run start, and one at or
                // beyond the last kink from that kink.
                if (station <= first.StationRohrLaenge)
                {
                    // liegt im ersten Segment
                    w = geo.CoordDirection(haltungsanfang.X, haltungsanfang.Y, first.X, first.Y);
                    bool b = geo.CalculatePointVectorCoord(haltungsanfang.X, haltungsanfang.Y, station, w, out x, out y);
                }
                else
                {
                    if (station >= second.StationRohrLaenge)
                    {
                        // liegt im letzten Segment
                        w = geo.CoordDirection(second.X, second.Y, haltungsende.X, haltungsende.Y);
                        bool b = geo.CalculatePointVectorCoord(second.X, second.Y, station - second.StationRohrLaenge, w,
                          out x, out y);
                    }
                    else
                    {
                        // Searches the kink pair whose pipe stations bracket the station and
                        // measures from the earlier kink. If none matches, x, y and w keep 0.
                        for (int i = 0; i < this.pipeAxis.VertexList.Count - 1; i++)
                        {
                            first = (pipeKink)this.pipeAxis.VertexList[i];
                            second = (pipeKink)this.pipeAxis.VertexList[i + 1];
                            if (station >= first.StationRohrLaenge)
                            {
                                if (station < second.StationRohrLaenge)
                                {
                                    w = geo.CoordDirection(first.X, first.Y, second.X, second.Y);
                                    bool b = geo.CalculatePointVectorCoord(first.X, first.Y,
                                      station - first.StationRohrLaenge,
                                      w, out x, out y);

                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Coordinates are rounded to three decimals. The direction is turned by a quarter turn
            // and wrapped into 0 to 2π; for example, 0.5 becomes 0.5 − 1.5708 + 6.2832 = 5.2124.
            x = Math.Round(x, 3);
            y = Math.Round(y, 3);
            w = w - Math.PI / 2;
            if (w < 0) w = w + Math.PI * 2;

            return true;
        }
        
        /// <summary>
        /// berechnet für ein horizontales Profil die 3d-Koordinaten des Kreuzungsortes mit dem Kanal
        /// </summary>
        /// <param name="station"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        public void getCrossingCoord(double station, out double x, out double y,
          out double z, out double w)
        {
            x = 0;
            y = 0;
            z = 0;

            bool b = GetCoordAndAngleAtStation(station, out x, out y, out w); // ermittelt w
            // Without profile stations, z is the straight line between the two cover centre
            // heights. For example, covers at 250.0 and 249.0 on a 40 long run give 249.75 at
            // station 10.
            if (listeProfilStation.Count == 0)
            {
                // Grad mit konstantem Gefälle ist geliefert
                z = Math.Round(manhole1.Deckelmitte.Z
                  + (manhole2.Deckelmitte.Z - manhole1.Deckelmitte.Z) * station / Haltungslaenge,
                  3);
                return;
            }
            createSoilHorizon();
            // Linear interpolation within the bracketing pair of ground profile stations. A
            // station before the first or at or after the last one leaves z at 0.
            for (int i = 0; i < listeGelaendeProfil.Count - 1; i++)
            {
                GarvotorProfilStation custom_1 = (GarvotorProfilStation)listeGelaendeProfil[i];
                GarvotorProfilStation custom_2 = (GarvotorProfilStation)listeGelaendeProfil[i + 1];
                if (station >= custom_1.Station)
                {
                    if (station < custom_2.Station)
                    {
                        z = Math.Round(custom_1.Hoehe + (custom_2.Hoehe - custom_1.Hoehe) *
                          (station - custom_1.Station) / (custom_2.Station - custom_1.Station),
                          3);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// dient für die Prüfung, ob ein GOK-Punkt (Station, Höhe) innerhalb des Rohrs liegt
        /// </summary>
        /// <param name="station"></param>
        /// <param name="higth"></param>
        /// <param name="newHigth"></param>
        /// <returns></returns>
        public bool isInDiameter(double station, double higth, out double newHigth)
        {
            // Rohrunterseite ist:
            double pbas = getPipeBottomAtStation(station);
            // hoehe is divided by 1000 before being added to the pipe bottom, giving the pipe top.
            // For example, bottom 98.20 and hoehe 300 give a top of 98.50, so 98.70 is lowered to
            // 98.50 with a message and false is returned.
            double pOben = pbas + hoehe / 1000;
            newHigth = 0;
            if (higth > pOben)
            {
                garvotorMessageBox.ShowMessage("Die Deckelhöhe von " + higth +
                  " liegt zu hoch und wird auf Rohrdeckel (" + Math.Round(pOben, 3) + ") verringert.", "Auskunft", null);
                newHigth = pOben;
                return false;
            }
            // A height below the pipe bottom is raised to the bottom. A height within the pipe
            // returns true and leaves newHigth at 0.
            if (higth < pbas)
            {
                DialogResult r = garvotorMessageBox.ShowMessage("Die Deckelhöhe von " + higth +
                  " liegt zu tief und wird auf Rohroberkante (" + Math.Round(pbas, 3) + ") verändert.", "Auskunft", null);
                newHigth = pbas;
                return false;
            }
            return true;
        }
        /// <summary>
        /// prüft, ob der Punkt pTest auf dem Segment liegt und wenn ja,
        /// wird die Länge gerechnet und die genaue Projektionskoordinate von diesem
        /// Punkt aufs Segment geliefert. der Punkt pa ist dabei naeher als pe
        /// ev. auf der Erweiterung der Geraden!
        /// </summary>
        /// <param name="pa"></param>
        /// <param name="pe"></param>
        /// <param name="pTest"></param>
        /// <param name="stat"></param>
        /// <param name="dist"></param>
        /// <param name="pCut"></param>
        private bool getStationOfSegment(GeoPoint3D pa, GeoPoint3D pe, GeoPoint3D pTest, out double stat,
          out double dist, out GeoPoint pCut)
        {
            pCut = new GeoPoint();
            dist = 0;
            stat = 0;

            // Only the MeetRelative result counts. stat is then the 2D distance from pa to the
            // projected point pCut, rounded to three decimals; any other result returns false with
            // stat 0.
            GeoTool.MeetPointDef retw =
              geo.CheckPointOnLineDistance(pa, pe, pTest, ref pCut, out dist);
            if (retw == GeoTool.MeetPointDef.MeetRelative)
            {
                stat = geo.CoordDistance2D(pa.X, pa.Y, pCut.X, pCut.Y);
                stat = Math.Round(stat, 3);
                return true;
            }
            return false;
        }
        private void SetPointOnPipeSegment(GeoPoint3D pa, GeoPoint3D pe, ref GeoPoint3D pConn)
        {
            GeoPoint p = new GeoPoint();
            double d = 0;
            // On a MeetRelative hit, only X and Y of pConn move onto the projection; its Z is
            // kept.
            GeoTool.MeetPointDef retw = GeoTool.Get().CheckPointOnLineDistance(pa, pe, pConn, ref p, out d);
            if (retw == GeoTool.MeetPointDef.MeetRelative)
            {
                // die 3D-Strecke wird nicht beachtet, setzen, die Koordinaten auf den Mittelpunkt vom Seitenanschluss
                pConn.X = p.X;
                pConn.Y = p.Y;
            }
        }
    }
}
