/*
 * Finds stations along the pipe run and reads trench, pavement, topsoil and planum values at a
 * given station. A picked point is projected onto the pipe axis: haltungsanfang, then the kink
 * vertices in pipeAxis, then haltungsende. The result is a station offset by rohrAnfangStation and
 * checked against a visual tolerance. The trench lookups share trenchStationList, which is filled
 * through FillTrenchStationList when it is empty. The profile lookups read polylines whose X holds
 * the station and Y the elevation; most of them build the polyline on first use when it is null.
 * Most lookups return the end value outside the covered range and interpolate between neighbouring
 * points inside it. GetTrenchStationsBetweenStations combines these into a quantity list whose two
 * ends are then added or adjusted by testAndAddStation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using torvaRel;
using torviVik;
using talneRa;
using solsaBex;
using fennoNor;
using solvino;
using GeometrieManager;
using WeldeLin.TrenchStations;
using lorlaZa;
using zendaZa;

namespace WeldeLin
{
    /// <summary>
    /// klasse die eine Haltung beschreibt. Diese klasse enthlät funktionalitäten um elemente, die mit dieser haltung verbunden sind auszurechnen und zu ändern.
    /// </summary>
    public partial class GarvotorHaltung : weldelinObjekt, garvotor_interface_drawable, garvotor_interface_grip, IComparable<GarvotorHaltung>, IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable, zendaZa.Interactive.IGuidingLines
    {
        /// <summary>
        /// rechnet die station eines punktes der auf die polylinie der haltung klappt aus.
        /// die geometrische station ist die station ab anfang der polyliniendefinition
        /// </summary>
        /// <param name="pickPoint">On input as the picked point, on output as the nearest point on the bending line</param>
        /// <param name="totalStat">out: die komplette station wie sie im kanalinformationssystem ist</param>
        public bool getConnectionPointOnPipeAxis(ref GeoPoint3D pickPoint, out double totalStat,
            bool testConnectorDistance = true)
        {
            // Passes movePickPoint as true, so the caller's pick point always ends up on the axis;
            // the cut point is discarded.
            GeoPoint pCutFound;
            return getPerpendicularPointOnPipeAxis(ref pickPoint, out totalStat, out pCutFound, true,
                testConnectorDistance);
        }

        /// <summary>
        /// Tests each axis segment from start over the kinks to end and keeps the nearest one. The
        /// station is the kink's StationRohrLaenge plus the offset within that segment plus
        /// rohrAnfangStation. For example, with the best segment after kink index 1
        /// (StationRohrLaenge 12.5), an offset of 3.2 and rohrAnfangStation 100, the station is
        /// 115.7. When the distance test fails the method returns false and the pick point may
        /// already have been moved.
        /// </summary>
        public bool getPerpendicularPointOnPipeAxis(ref GeoPoint3D pickPoint, out double totalStat,
            out GeoPoint pCutFound, bool movePickPoint, bool testConnectorDistance)
        {
            // dBestDist holds the perpendicular distance of the chosen segment; the tolerance test
            // at the end reads it.
            double dBestDist = 0, dDist = 0, statFound = 0;
            totalStat = 0;
            double distToask = 0;
            // pCutFound keeps this empty point unless the multi-kink branch finds a segment.
            pCutFound = new GeoPoint();
            GeoPoint3D start, end;
            GeoPoint pCut;
            bool erg = false;
            int found = 0;
            // With a single kink the two segments are compared directly and the result of
            // getStationOfSegment is not checked. The pick point is moved onto the nearer segment
            // when movePickPoint is true.
            if (pipeAxis.VertexList.Count == 1)
            {
                double localStat = 0, localStatDist = 0;
                start = new GeoPoint3D(pipeAxis.VertexList[0].X, pipeAxis.VertexList[0].Y, pipeAxis.VertexList[0].Z);
                // Segment from haltungsanfang to the only kink; its station needs no kink offset.
                erg = getStationOfSegment(haltungsanfang, start, pickPoint, out statFound, out dDist, out pCut);

                // Segment from the kink to haltungsende; its station is offset by the kink's
                // StationRohrLaenge.
                getStationOfSegment(start, haltungsende, pickPoint, out localStat, out localStatDist, out pCut);
                //station dist senkrecht
                if (localStatDist < dDist)
                {
                    //nen kritsiche wert ausechen
                    dBestDist = localStatDist;
                    pipeKink pk = (pipeKink)pipeAxis.VertexList[0];
                    // The second segment starts at the kink, so the kink's StationRohrLaenge is
                    // added.
                    totalStat = pk.StationRohrLaenge + localStat + rohrAnfangStation;
                    if (movePickPoint)
                        SetPointOnPipeSegment(start, haltungsende, ref pickPoint);
                }
                else
                {
                    dBestDist = dDist;
                    // Equal distances fall here, so a tie goes to the first segment.
                    totalStat = statFound + rohrAnfangStation;
                    if (movePickPoint)
                        SetPointOnPipeSegment(haltungsanfang, start, ref pickPoint);
                }
            }
            else if (pipeAxis.VertexList.Count > 1)
            {
                // Large start value, so the first segment that returns true replaces it.
                dBestDist = 999999.0;
                // counter is the segment index: segment 0 runs from haltungsanfang to kink 0, and
                // segment k from kink k-1 to kink k.
                int counter = 0;
                while (counter < pipeAxis.VertexList.Count)
                {
                    if (counter == 0)
                    {
                        start = new GeoPoint3D(pipeAxis.VertexList[0].X, pipeAxis.VertexList[0].Y,
                            pipeAxis.VertexList[0].Z);
                        erg = getStationOfSegment(haltungsanfang, start, pickPoint, out statFound, out dDist, out pCut);
                    }
                    else
                    {
                        start = new GeoPoint3D(pipeAxis.VertexList[counter - 1].X, pipeAxis.VertexList[counter - 1].Y,
                            pipeAxis.VertexList[counter - 1].Z);
                        end = new GeoPoint3D(pipeAxis.VertexList[counter].X, pipeAxis.VertexList[counter].Y,
                            pipeAxis.VertexList[counter].Z);
                        erg = getStationOfSegment(start, end, pickPoint, out statFound, out dDist, out pCut);
                    }

                    // Segments for which getStationOfSegment returns false are not considered at
                    // all.
                    if (erg)
                    {
                        if (dDist < dBestDist)
                        {
                            found = counter;
                            // The best distance is stored rounded to two decimals, so later
                            // segments are compared against the rounded value.
                            dBestDist = Math.Round(dDist, 2);
                            distToask = statFound;
                            pCutFound = pCut.createCopy();
                        }
                    }

                    counter++;
                }

                //zum schluss
                start = new GeoPoint3D(pipeAxis.VertexList.Last().X, pipeAxis.VertexList.Last().Y,
                    pipeAxis.VertexList.Last().Z);
                // The last segment, from the last kink to haltungsende, gets index
                // VertexList.Count.
                erg = getStationOfSegment(start, haltungsende, pickPoint, out statFound, out dDist, out pCut);
                if (erg)
                {
                    if (dDist < dBestDist)
                    {
                        found = pipeAxis.VertexList.Count;
                        dBestDist = Math.Round(dDist, 2);
                        distToask = statFound;
                        pCutFound = pCut.createCopy();
                    }
                }

                // found - 1 is the kink at which the chosen segment starts. If no segment was
                // accepted, found stays 0, distToask stays 0 and dBestDist stays 999999, so the
                // station equals rohrAnfangStation and the tolerance test rejects the pick.
                if (found > 0)
                {
                    totalStat = ((pipeKink)pipeAxis.VertexList[found - 1]).StationRohrLaenge + distToask + rohrAnfangStation;
                }
                else
                {
                    totalStat = distToask + rohrAnfangStation;
                }

                if (movePickPoint)
                {
                    // Moves the pick point onto the same segment that was chosen, using the same
                    // index rule as the station.
                    if (found == 0)
                    {
                        end = new GeoPoint3D(pipeAxis.VertexList[0].X, pipeAxis.VertexList[0].Y,
                            pipeAxis.VertexList[0].Z);
                        SetPointOnPipeSegment(haltungsanfang, end, ref pickPoint);
                    }
                    else if (found == pipeAxis.VertexList.Count)
                    {
                        start = new GeoPoint3D(pipeAxis.VertexList.Last().X, pipeAxis.VertexList.Last().Y,
                            pipeAxis.VertexList.Last().Z);
                        SetPointOnPipeSegment(start, haltungsende, ref pickPoint);
                    }
                    else
                    {
                        start = new GeoPoint3D(pipeAxis.VertexList[found - 1].X, pipeAxis.VertexList[found - 1].Y,
                            pipeAxis.VertexList[found - 1].Z);
                        end = new GeoPoint3D(pipeAxis.VertexList[found].X, pipeAxis.VertexList[found].Y,
                            pipeAxis.VertexList[found].Z);
                        SetPointOnPipeSegment(start, end, ref pickPoint);
                    }
                }
            }
            else
            {
                // Without kinks the axis is the straight line from start to end. dBestDist stays 0
                // here, so the distance test below cannot reject the pick.
                start = new GeoPoint3D(haltungsanfang.X, haltungsanfang.Y, haltungsanfang.Z);
                end = new GeoPoint3D(haltungsende.X, haltungsende.Y, haltungsende.Z);
                getStationOfSegment(start, end, pickPoint, out statFound, out dDist, out pCut);
                totalStat = statFound + rohrAnfangStation;
                SetPointOnPipeSegment(start, end, ref pickPoint);
            }

            if (testConnectorDistance == true)
            {
                // If the nearest segment is farther than VISUAL_STATION_DISTANCE_TOLERANCE, the
                // user is shown the distance with three decimals and false is returned. totalStat
                // keeps its unrounded value in that case.
                if (dBestDist > VISUAL_STATION_DISTANCE_TOLERANCE)
                {
                    DialogResult dr = garvotorMessageBox.ShowMessage(
                        "Gefangen am Bogen: " + garvotorFormat.format(dBestDist, 3) + " m Entfernung"
                        , "Achtung", null);
                    return false;
                }
            }

            // Only a successful result is rounded to three decimals.
            totalStat = Math.Round(totalStat, 3);
            return true;
        }

        /// <summary>
        /// Returns half the trench width minus half the pipe width, with breite divided by 1000
        /// first. For example, a trench width of 1.2 and breite 300 give 0.6 - 0.15 = 0.45.
        /// </summary>
        public double GetTrenchWidthAtStationOfConnector(double station)
        {
            if (trenchStationList.Count == 0)
                FillTrenchStationList();

            // At the first trench station only the width behind it exists, so the following width
            // is used.
            if (Math.Abs(trenchStationList.First().StationValue - station) < STATION_DISTANCE_TOLERANCE)
            {
                return Math.Round((trenchStationList.First().GetFollowingTrenchWidth() / 2) - (breite / 1000) / 2, 3);
            }

            // At the last trench station the width before it is used.
            if (Math.Abs(trenchStationList.Last().StationValue - station) < STATION_DISTANCE_TOLERANCE)
            {
                return Math.Round(trenchStationList.Last().GetPreviousTrenchWidth() / 2 - (breite / 1000) / 2, 3);
            }

            // Between two trench stations the width following the lower one applies. The bounds
            // are strict, so a station lying exactly on an interior trench station, or outside the
            // range, falls through to 0.
            for (int i = 0; i < trenchStationList.Count - 1; i++)
            {
                if (station > trenchStationList[i].StationValue)
                {
                    if (station < trenchStationList[i + 1].StationValue)
                    {
                        return Math.Round((trenchStationList[i].GetFollowingTrenchWidth() / 2 - (breite / 1000 / 2)),
                            3);
                    }
                }
            }

            return 0;
        }

        public WidthPair GetPitWidthAtStation(double station)
        {
            // ts is taken before the list is filled, and the searches below read ts.
            List<TrenchStation> ts = trenchStationList;
            if (trenchStationList.Count == 0)
                FillTrenchStationList();

            // At least two trench stations are needed; otherwise an empty WidthPair is returned.
            if (ts.Count > 1)
            {
                // Outside the covered range the nearest end station's width is returned.
                if (station <= ts[0].StationValue)
                {
                    return ts[0].GetSignificantTrechWidth();
                }
                else if (station >= ts.Last().StationValue)
                {
                    return ts.Last().GetSignificantTrechWidth();
                }
                else
                {
                    // The search assumes ascending StationValue. The section [i, i+1) takes the
                    // width of station i.
                    for (int i = 0; i < ts.Count - 1; i++)
                    {
                        if (station >= ts[i].StationValue)
                        {
                            if (station < ts[i + 1].StationValue)
                            {
                                return ts[i].GetSignificantTrechWidth();
                            }
                        }
                    }
                }
            }

            return new WidthPair();
        }

        /// <summary>
        /// Returns the old and new pavement thickness, in that order, of the trench geometry at the
        /// station. A missing geometry or fewer than two trench stations gives (0, 0).
        /// </summary>
        public (double before, double behind) GetPavementThicknessAtStation(double station)
        {
            List<TrenchStation> ts = trenchStationList;
            if (trenchStationList.Count == 0)
                FillTrenchStationList();
            if (ts.Count > 1)
            {
                if (station <= ts.First().StationValue)
                {
                    // Before the range the geometry behind the first station applies.
                    if (ts.First().GeomBehind == null)
                    {
                        return (0, 0);
                    }

                    return (ts.First().GeomBehind.PavementThicknessOld, ts.First().GeomBehind.PavementThicknessNew);
                }
                else if (station >= ts.Last().StationValue)
                {
                    // After the range the geometry before the last station applies.
                    if (ts.Last().GeomBefore == null)
                    {
                        return (0, 0);
                    }

                    return (ts.Last().GeomBefore.PavementThicknessOld, ts.Last().GeomBefore.PavementThicknessNew);
                }
                else
                {
                    for (int i = 0; i < ts.Count - 1; i++)
                    {
                        if (station >= ts[i].StationValue)
                        {
                            if (station < ts[i + 1].StationValue)
                            {
                                // Inside a section the geometry behind its lower station applies.
                                if (ts[i].GeomBehind == null)
                                {
                                    return (0, 0);
                                }

                                return (ts[i].GeomBehind.PavementThicknessOld, ts[i].GeomBehind.PavementThicknessNew);
                            }
                        }
                    }
                }
            }

            return (0, 0);
        }


        /// <summary>
        /// Takes the difference between the two profile elevations at the same station, upper minus
        /// lower.
        /// </summary>
        public double GetPipeSignDepthAtStation(double stat, GeoObjectPolyline upper, GeoObjectPolyline lower)
        {
            return this.GetElevationAtStation(stat, upper) - this.GetElevationAtStation(stat, lower);
        }

        /// <summary>
        /// Adds up the X spans of the segments until the running total reaches stat, then passes
        /// stat and that segment's X and Y values to dataFunctions.interPolValue, in the same
        /// argument order as getHeightAtStat. It returns 0 when the line has fewer than two points
        /// or stat lies beyond the summed span.
        /// </summary>
        public double GetElevationAtStation(double stat, GeoObjectPolyline line)
        {
            double locStat = 0;
            for (int i = 1; i < line.PL.Count; i++)
            {
                locStat += line.PL[i].X - line.PL[i - 1].X;
                if (locStat >= stat)
                {
                    return dataFunctions.interPolValue(stat, (double)line.PL[i].X, (double)line.PL[i - 1].X,
                        (double)line.PL[i].Y, (double)line.PL[i - 1].Y);
                }
            }

            return 0;
        }

        /// <summary>
        /// Berechnet die Grabentiefe an einer bestimmten Station der Haltung
        /// </summary>
        /// <param name="station">Die Station, an der die Grabentiefe berechnet werden soll</param>
        /// <returns>Die Grabentiefe an der angegebenen Station</returns>
        public double GetTrenchDepthAtStation(double station)
        {
            // Outside the range the end depth is returned. Inside it the depth is linear between
            // the significant depth cut of station i and the DepthCut before station i+1.
            if (trenchStationList.Count == 0)
                FillTrenchStationList();

            if (trenchStationList.Count > 1)
            {
                // Überprüfen, ob die Station vor dem ersten trenchStationList-Element liegt
                if (station <= trenchStationList.First().StationValue)
                {
                    return Math.Round(trenchStationList.First().GetSignificantDepthCut(), 3);
                }
                // Überprüfen, ob die Station nach dem letzten trenchStationList-Element liegt
                else if (station >= trenchStationList.Last().StationValue)
                {
                    // After the last trench station only the geometry before it exists, so its
                    // DepthCut is used.
                    return Math.Round(trenchStationList.Last().GeomBefore.DepthCut, 3);
                }
                else
                {
                    // Über die trenchStationList-Elemente iterieren
                    for (int i = 0; i < trenchStationList.Count; i++)
                    {
                        // Überprüfen, ob die Station zwischen zwei trenchStationList-Elementen liegt
                        if (station >= trenchStationList[i].StationValue)
                        {
                            // The search assumes ascending StationValue. A station at or after the
                            // last entry was already handled, so i + 1 stays in range.
                            if (station < trenchStationList[i + 1].StationValue)
                            {
                                // Berechnung der Grabentiefe an der Station
                                double depthCutBetween = trenchStationList[i + 1].GeomBefore.DepthCut -
                                                         trenchStationList[i].GetSignificantDepthCut();
                                // relation is the station span per metre of depth change. For
                                // example, stations 10 and 20 with depths 1.5 and 2.5 give a
                                // relation of 10, and station 14 gives 1.5 + 4 / 10 = 1.9. Equal
                                // depths give an infinite relation, so the second term becomes 0.
                                double relation = 
                                    (trenchStationList[i + 1].StationValue - trenchStationList[i].StationValue) /
                                    depthCutBetween;
                                // NaN arises only when both the station span and the depth
                                // difference are 0.
                                if (!double.IsNaN(relation))
                                {
                                    return Math.Round(
                                        trenchStationList[i].GetSignificantDepthCut() +
                                        (station - trenchStationList[i].StationValue) / relation, 3);
                                }

                                return Math.Round(trenchStationList[i].GetSignificantDepthCut(), 3);
                            }
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Collects the trench stations in [station1, station2] as quantity entries, then makes
        /// sure both ends appear. A station is skipped when its following width matches the
        /// previous width within 0.002. Every station except the first adds an entry with the flag
        /// false and offset -0.001. Each also adds a second entry: with the flag true for all but
        /// the last station, and with false for the last.
        /// </summary>
        public List<quantityObjAtStation> GetTrenchStationsBetweenStations(double station1, double station2)
        {
            List<quantityObjAtStation> quantityList = new List<quantityObjAtStation>();
            // des_last holds the following width of the latest station that has a geometry behind
            // it. It is 0 until such a station is seen, so the first width is never compared.
            double des_last = 0;
            for (int cnt = 0; cnt < trenchStationList.Count; cnt++)
            {
                TrenchStation des_cur = trenchStationList[cnt];
                if (des_cur.StationValue >= station1)
                {
                    if (des_cur.StationValue <= station2)
                    {
                        if (des_last > 0)
                        {
                            if (des_cur.GeomBehind != null)
                            {
                                if (Math.Abs(des_cur.GetFollowingTrenchWidth() - des_last) < 0.002)
                                    continue; //wenn breiten gleich, dann nehmen wir die breiten-day Liste
                            }
                        }

                        if (cnt > 0)
                            quantityList.Add(des_cur.GetQuantityAtStation(false, -0.001));
                        if (cnt < trenchStationList.Count - 1)
                        {
                            quantityList.Add(des_cur.GetQuantityAtStation(true, 0));
                        }
                        else
                        {
                            quantityList.Add(des_cur.GetQuantityAtStation(false, 0));
                        }
                    }
                }

                // Updated for stations outside the range as well, so the first station inside the
                // range is compared with its predecessor.
                if (des_cur.GeomBehind != null)
                    des_last = des_cur.GetFollowingTrenchWidth();
            }

            // The start is sorted into place only when it was added or moved.
            if (testAndAddStation(quantityList, station1))
            {
                //neu soertieren
                quantityList.Sort();
            }

            // The end station is appended or moved without sorting. Its result is not needed.
            bool dummy = testAndAddStation(quantityList, station2);
            return quantityList;
        }

        /// <summary>
        /// Returns false when an entry already lies within 0.002 of the station. Otherwise it
        /// either moves a neighbouring end entry or appends a new TrenchEnd entry, and returns
        /// true.
        /// </summary>
        private bool testAndAddStation(List<quantityObjAtStation> locList, double station)
        {
            foreach (quantityObjAtStation item in locList)
            {
                if (Math.Abs(item.station - station) < 0.002)
                {
                    return false; //is schon drinnen
                }
            }

            //jetzt hinzuefuegen
            WidthPair lastWidth = this.GetPitWidthAtStation(station);

            //analog IF_getPitWidthAtStation Implementierung fuer krumme Grabenseiten
            if (locList.Count > 0)
            {
                // Moving an end entry needs at least two entries and an end entry that is not a
                // kink. The new station must lie outside that entry, and the widths must agree
                // within 0.01. In that case the entry is shifted instead of a duplicate being
                // added.
                if (locList.Count > 1)
                {
                    if (locList[0].meaning != TrenchStationMeanings.Kink)
                    {
                        if (station < locList[0].station)
                        {
                            if (Math.Abs(lastWidth.TotalWidth - locList[0].totalWidth) < 0.01)
                            {
                                moveStation(locList[0], station);
                                return true;
                            }
                        }
                    }

                    if (locList.Last().meaning != TrenchStationMeanings.Kink)
                    {
                        if (station > locList.Last().station)
                        {
                            if (Math.Abs(lastWidth.TotalWidth - locList.Last().totalWidth) < 0.01)
                            {
                                moveStation(locList.Last(), station);
                                return true;
                            }
                        }
                    }
                }
            }

            // The new entry takes the pit bottom, the topsoil height and the pit width at the
            // station, and is appended without sorting.
            quantityObjAtStation qq =
                new quantityObjAtStation(station, getPitBottomAtStation(station), TrenchStationMeanings.TrenchEnd);
            qq.TopElevation = GetTopSoilHeightAtStation(station);
            qq.PitWidth = lastWidth;
            qq.station = station;
            locList.Add(qq);
            return true;
        }

        /// <summary>
        /// Only the station and the two elevations are recomputed; PitWidth is kept, because it
        /// matched within 0.01 when testAndAddStation moved the entry.
        /// </summary>
        private void moveStation(quantityObjAtStation locStat, double newStation)
        {
            locStat.station = newStation;
            locStat.TopElevation = GetTopSoilHeightAtStation(newStation);
            locStat.PitElevation = getPitBottomAtStation(newStation);
        }

        /// <summary>
        /// Returns 0 when the fill topsoil profile is missing or empty, and the end values outside
        /// its range. The result is not rounded.
        /// </summary>
        public double getTopSoilFillHigthAtStation(double locStation)
        {
            double result = 0.0;
            if (pitTopSoilFill == null)
            {
                return 0;
            }

            if (pitTopSoilFill.PL.Count == 0)
            {
                return 0;
            }

            if (locStation <= pitTopSoilFill.PL[0].X)
            {
                return pitTopSoilFill.PL[0].Y;
            }

            if (locStation >= pitTopSoilFill.PL.Last().X)
            {
                return pitTopSoilFill.PL.Last().Y;
            }

            for (int i = 0; i < pitTopSoilFill.PL.Count - 1; i++)
            {
                // Two points within 0.002 in X form a vertical step. A station at the step takes
                // the nearer point. For example, points at 5.000 and 5.001 with the station at
                // 5.0008 give distances 0.0008 and 0.0002, so the second point's height is used.
                if (Math.Abs(pitTopSoilFill.PL[i + 1].X - pitTopSoilFill.PL[i].X) < 0.002)
                {
                    if (Math.Abs(pitTopSoilFill.PL[i].X - locStation) < 0.002)
                    {
                        double dt = Math.Abs(pitTopSoilFill.PL[i].X - locStation);
                        double dt2 = Math.Abs(pitTopSoilFill.PL[i + 1].X - locStation);
                        //der naeheste uebernehmen
                        if (dt < dt2)
                        {
                            result = pitTopSoilFill.PL[i].Y;
                            break;
                        }
                        else
                        {
                            result = pitTopSoilFill.PL[i + 1].Y;
                            break;
                        }
                    }
                }

                // A station within 0.002 of a point takes that point's height without
                // interpolation.
                if (Math.Abs(pitTopSoilFill.PL[i].X - locStation) < 0.002)
                {
                    result = pitTopSoilFill.PL[i].Y;
                    break;
                }

                if (locStation >= pitTopSoilFill.PL[i].X)
                {
                    if (locStation < pitTopSoilFill.PL[i + 1].X)
                    {
                        // Equal X values would divide by zero in the interpolation, so they are
                        // skipped and the result can stay 0.
                        if (pitTopSoilFill.PL[i + 1].X - pitTopSoilFill.PL[i].X != 0)
                        {
                            result = getHeightAtStat(pitTopSoilFill.PL[i].Y, pitTopSoilFill.PL[i + 1].Y,
                                pitTopSoilFill.PL[i].X, pitTopSoilFill.PL[i + 1].X, locStation);
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the topsoil and planum profiles first when the new topsoil profile is missing,
        /// then reads the new profile.
        /// </summary>
        public double getNewTopSoilHeigthAtStation(double currentStation)
        {
            if (pitTopSoilNew == null)
            {
                createTopSoilAndPlanum();
            }

            return getTopSoilAtStat(currentStation,
                true);
        }

        /// <summary>
        /// isNew selects pitTopSoilNew, otherwise pitTopSoilOld; both go through the same lookup.
        /// </summary>
        private double getTopSoilAtStat(double locStation, bool isNew)
        {
            GeoObjectPolyline currentProfile = null;
            if (isNew)
            {
                currentProfile = pitTopSoilNew;
            }
            else
            {
                currentProfile = pitTopSoilOld;
            }

            return GetElevationAtStation(currentProfile, locStation);
        }


        /// <summary>
        /// Return's the elevation for a station from any GeoObjectPolyline
        /// </summary>
        /// <param name="currentProfile"></param>
        /// <param name="locStation"></param>
        /// <returns></returns>
        public double GetElevationAtStation(GeoObjectPolyline currentProfile, double locStation)
        {
            // The profile must not be null, because PL is read directly. An empty profile gives 0.
            if (currentProfile.PL.Count == 0)
            {
                return 0;
            }

            if (locStation <= currentProfile.PL[0].X)
            {
                return currentProfile.PL[0].Y;
            }

            if (locStation >= currentProfile.PL[currentProfile.PL.Count - 1].X)
            {
                return currentProfile.PL[currentProfile.PL.Count - 1].Y;
            }

            double result = 0.0;
            for (int i = 0; i < currentProfile.PL.Count - 1; i++)
            {
                // A station within STATION_DISTANCE_TOLERANCE of a point takes that point's
                // height.
                if (Math.Abs(currentProfile.PL[i].X - locStation) < STATION_DISTANCE_TOLERANCE)
                {
                    result = currentProfile.PL[i].Y;
                    break;
                }

                // Bounds are strict because matches at points were handled above. The result is
                // rounded to three decimals at the end.
                if (locStation > currentProfile.PL[i].X)
                {
                    if (locStation < currentProfile.PL[i + 1].X)
                    {
                        if (currentProfile.PL[i + 1].X - currentProfile.PL[i].X != 0)
                        {
                            result = getHeightAtStat(currentProfile.PL[i].Y, currentProfile.PL[i + 1].Y,
                                currentProfile.PL[i].X, currentProfile.PL[i + 1].X, locStation);
                            break;
                        }
                    }
                }
            }

            return Math.Round(result, 3);
        }

        /// <summary>
        /// Builds the profiles first when the old topsoil profile is missing, then reads the old
        /// one.
        /// </summary>
        public double GetTopSoilHeightAtStation(double locStation)
        {
            if (pitTopSoilOld == null)
            {
                createTopSoilAndPlanum();
            }

            return getTopSoilAtStat(locStation, false);
        }


        /// <summary>
        /// interpoliert den neuen verlauf der oeberen grabenkuppe.
        /// die Grabenkuppe ist die Ankommende (bestehende) Kuppe
        /// </summary>
        /// <returns></returns>
        /// <param name="h1">hoehe vor dem punkt 1</param>
        /// <param name="h2">Hoehe nach dem PUNKT 2</param>
        /// <param name="stat1"></param>
        /// <param name="stat2"></param>
        /// <param name="statToInterpol"></param>
        private double getHeightAtStat(double h1, double h2, double stat1, double stat2, double statToInterpol)
        {
            // The station is the first argument, followed by both stations and then both heights.
            return dataFunctions.interPolValue(statToInterpol, stat1, stat2, h1, h2);
        }

        /// <summary>
        /// A missing pavement counts as thickness 0. isOld is passed on as the isCut argument.
        /// </summary>
        public double getPavmentThicknesAtManhole(GarvotorSchacht manhole, bool isStartStation, bool isOld)
        {
            garvotor_interface_oberbauten3D_sewerPavement spv = getPavmentAtManhole(manhole, isStartStation, isOld);
            if (spv == null)
            {
                return 0;
            }

            return spv.IF_GetDickeGesamt();
        }

        /// <summary>
        /// returs the îsl_interface_oberbauten3D_sewerPavement at the location of the manhole. If not defined there, the pavement at the start or end station of the pipe is returned.
        /// </summary>
        /// <param name="manhole"></param>
        /// <param name="isStartStation"></param>
        /// <param name="isCut"></param>
        /// <returns></returns>
        public garvotor_interface_oberbauten3D_sewerPavement getPavmentAtManhole(GarvotorSchacht manhole, bool isStartStation,
            bool isCut)
        {
            // isCut selects the manhole's cut pavement, otherwise its fill pavement.
            garvotor_interface_oberbauten3D_sewerPavement spv = null;
            if (isCut)
            {
                spv = manhole.getCutPavement();
            }
            else
            {
                spv = manhole.getFillPavement();
            }

            if (spv == null)
            {
                // Without a pavement at the manhole, manhole1 falls back to station 0. Any other
                // manhole falls back to haltungslaenge.
                if (manhole.Equals(manhole1))
                {
                    return GetPavementAtStation(0, isStartStation, isCut);
                }
                else
                {
                    return GetPavementAtStation(haltungslaenge, isStartStation, isCut);
                }
            }

            return spv;
        }

        /// <summary>
        /// Gets the thickness of a pavement at a station.
        /// If no pavement is found 0 is returned
        /// </summary>
        /// <param name="pavement"></param>
        /// <param name="station"></param>
        /// <returns></returns>
        public double GetPavementThickness(List<garvotor_interface_oberbauten3D_sewerPavement> pavement, double station,
            bool lookForward = true)
        {
            // An empty list gives 0. It also keeps GetDummyPavements from reading First on an
            // empty list.
            if (pavement.Count == 0)
                return 0;

            // A negative station returns the thickness of the first list entry only if that entry
            // starts at 0; otherwise the search below decides.
            if (station < 0)
            {
                if (pavement[0].GetStartStationValue() == 0)
                    return Math.Round(pavement[0].IF_GetDickeGesamt(), 3);
            }

            // Every entry must be a GARVOTOR_sewerPavement, since Cast throws otherwise. The
            // dummies extend the coverage before the first and after the last pavement, so
            // stations outside the list still find a thickness.
            List<GARVOTOR_sewerPavement> paveList = pavement.Concat(GetDummyPavements(pavement))
                .Cast<GARVOTOR_sewerPavement>().ToList();
            paveList.Sort();
            foreach (GARVOTOR_sewerPavement item in paveList)
            {
                bool startPoint = station >= item.GetStartStationValue();
                bool endPoint;
                // With lookForward the end is exclusive, so at a boundary such as 20 between
                // [0,20) and [20,50) the following pavement is returned. Without it both contain
                // 20 and the first in sorted order wins.
                if (lookForward)
                {
                    endPoint = station < item.GetEndStationValue();
                }
                else
                {
                    endPoint = station <= item.GetEndStationValue();
                }

                if (startPoint & endPoint)
                {
                    return Math.Round(item.IF_GetDickeGesamt(), 3);
                }
            }

            return 0;
        }

        /// <summary>
        /// Runs only when enumerated, here inside the Concat. The four dummies cover the cut and
        /// fill positions at each end.
        /// </summary>
        IEnumerable<GARVOTOR_sewerPavement> GetDummyPavements(List<garvotor_interface_oberbauten3D_sewerPavement> originPavements)
        {
            // The dummy before station 0 repeats the first pavement and ends where it starts; the
            // dummy from the last station repeats the last pavement and runs on without end.
            List<GARVOTOR_sewerPavement> sorted = originPavements.Cast<GARVOTOR_sewerPavement>().OrderBy(p => p.GetStartStationValue()).ToList();
            GARVOTOR_sewerPavement before = sorted.First();
            GARVOTOR_sewerPavement after = sorted.Last();
            // The argument's type picks the end: an int gives the start of the first pavement, and
            // anything else gives double.MaxValue.
            double LocalLast(object side) => side is int ? before.GetStartStationValue() : double.MaxValue;
            yield return new GARVOTOR_sewerPavement(-1, LocalLast(-1), before, sewerPavementPosition.cut);
            yield return new GARVOTOR_sewerPavement(GetStationLast(), LocalLast(" "), after,
                sewerPavementPosition.cut);
            yield return new GARVOTOR_sewerPavement(-1, LocalLast(-1), before,
                sewerPavementPosition.fill);
            yield return new GARVOTOR_sewerPavement(GetStationLast(), LocalLast(" "), after,
                sewerPavementPosition.fill);
        }

        /// <summary>
        /// Letzte Station des Grabens (der Haltung, wenn noch keine Grabenstationen bestehen).
        /// </summary>
        double GetStationLast() => trenchStationList.Count > 0 ? trenchStationList.Last().StationValue : Haltungslaenge;

        /// <summary>
        /// interpoliert den neuen verlauf der unteren Planumkante
        /// </summary>
        /// <param name="locStation"></param>
        public double getPlanumHeightFill(double locStation)
        {
            // The fill planum is built with createPitPlanum(false) when missing. Outside its range
            // the end heights are returned, and the result is not rounded.
            double result = 0.0;
            if (pitPlanumFill == null)
            {
                createPitPlanum(false);
            }

            if (pitPlanumFill.PL.Count == 0)
            {
                return 0;
            }

            if (locStation <= pitPlanumFill.PL[0].X)
            {
                return pitPlanumFill.PL[0].Y;
            }

            if (locStation >= pitPlanumFill.PL[pitPlanumFill.PL.Count - 1].X)
            {
                return pitPlanumFill.PL[pitPlanumFill.PL.Count - 1].Y;
            }

            for (int i = 0; i < pitPlanumFill.PL.Count - 1; i++)
            {
                // The difference is rounded to three decimals before the test, so a station
                // matches a point when it lies within 0.0005 of it. For example, 0.0004 rounds to
                // 0.000 and matches, while 0.0006 rounds to 0.001 and does not.
                if (Math.Round(Math.Abs(pitPlanumFill.PL[i].X - locStation), 3) < 0.0001)
                {
                    result = pitPlanumFill.PL[i].Y;
                    break;
                }

                if (locStation >= pitPlanumFill.PL[i].X)
                {
                    if (locStation < pitPlanumFill.PL[i + 1].X)
                    {
                        if (pitPlanumFill.PL[i + 1].X - pitPlanumFill.PL[i].X != 0)
                        {
                            result = getHeightAtStat(pitPlanumFill.PL[i].Y, pitPlanumFill.PL[i + 1].Y,
                                pitPlanumFill.PL[i].X, pitPlanumFill.PL[i + 1].X, locStation);
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// rechnet die breite des grabens fuer eine haltung aus 
        /// Dabei wird die haltung via Standard geprueft.
        /// Berechnet selbst die tiefe des grabens via dem Mittel der Graben und rohr tiefen
        /// </summary>
        /// <returns>Breite des Grabens als WidthPair</returns>
        public WidthPair getGrabenbreiteMittel()
        {
            // The depth is the mean of topsoil minus pipe bottom at StartStatPitCalc and
            // EndStatPitCalc. For example, depths of 2.4 and 3.0 give 2.7.
            double meanTrenchDepth =
                ((GetTopSoilHeightAtStation(StartStatPitCalc) - getPipeBottomAtStation(StartStatPitCalc))
                 + (GetTopSoilHeightAtStation(EndStatPitCalc) - getPipeBottomAtStation(EndStatPitCalc))) / 2;
            // The standard width is evaluated at half the run's length.
            return GetTrenchWidthByStandards(meanTrenchDepth, haltungslaenge / 2);
        }

        /// <summary>
        /// Widths stored in listOfPitWidth for the station take precedence. Without them, or
        /// without the list, the width comes from the standards for the given total depth.
        /// </summary>
        public WidthPair GetTrenchWidth(double gesamtTiefe, double station)
        {
            WidthPair wp = new WidthPair();
            if (listOfPitWidth != null)
            {
                // The widths are written straight into the pair's fields and returned only when
                // the lookup succeeds.
                if (listOfPitWidth.getWidthsAtStation(station, out wp.leftWidth, out wp.rightWidth))
                {
                    return wp;
                }

                return GetTrenchWidthByStandards(gesamtTiefe, station);
            }

            return GetTrenchWidthByStandards(gesamtTiefe, station);
        }
    }
}
