/*
 * Keeps a set of cross-slope stations along an alignment and answers slope queries at any station
 * from them. The stations are keyed by StationKey in a SortedDictionary, so they always enumerate
 * in ascending key order. Each lookup method copies the values to a list and returns the values of
 * a station within 0.001 of the query, or interpolates between the two stations that bracket it,
 * or falls back to the last station; an empty set gives zeros. AddStation, DelStation and
 * EditStation all match stations by key, and DefineSerializationData writes the dictionary, or
 * rebuilds it, through a plain list.
 */
using GeometrieManager;
using talneRa;
using caldero;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace priteRia
{
    public class GarvotorPavementSlopeDef : SerializationInterface
    {
        /// <summary>
        /// Read by GetSignificantSlope: when set, the side that is high reports the fixed value 4
        /// instead of its own planum slope.
        /// </summary>
        bool isPlanumnkink;
        bool isRoofSlope;
        double kinkWidth = 1;
        /// <summary>
        /// The integer key is the station in thousandths, truncated, so two stations less than
        /// 0.001 apart can share one key, and AddStation keeps only the first of them.
        /// </summary>
        SortedDictionary<int, GarvotorPavementSlopeStation> slopeStations = new SortedDictionary<int, GarvotorPavementSlopeStation>();

        public GarvotorPavementSlopeDef()
        {

        }

        public ReadOnlyCollection< GarvotorPavementSlopeStation> SlopeStations
        {
            // Builds a new list on every call, so callers get a snapshot in key order and cannot
            // change the dictionary through it.
            get { return slopeStations.Values.ToList().AsReadOnly(); }
        }

        public bool IsPlanumnkink
        {
            get { return isPlanumnkink; }
            set { isPlanumnkink = value;}
        }

        public bool IsRoofSlope
        {
            get { return isRoofSlope; }
            set 
            {
                isRoofSlope = value; 
            }
        }
        public double KinkWidth
        {
            get { return kinkWidth; }
            set { kinkWidth = value; }
        }


        public void DefineSerializationData(SerializationCallback cb)
        {
            // The same method both reads and writes, so the order of the Add calls below defines
            // the stored layout and must stay identical in both modes.
            cb.HandleVersion(1);
            List<GarvotorPavementSlopeStation> l = null;
            if (cb.IsReadMode())
            {
                // In read mode the list starts empty and the callback fills it; in write mode it
                // carries the current stations.
                l = new List<GarvotorPavementSlopeStation>();
            }
            else
            {
                // internen Dictionary in Liste aendern
                l = slopeStations.Values.ToList();
            }
   
            // Daten, die direkt gelesen oder geschrieben werden
            isPlanumnkink = cb.AddBool(isPlanumnkink);
            isRoofSlope = cb.AddBool(isRoofSlope);

            kinkWidth = cb.AddDouble(kinkWidth);

            // die Liste als Fuehrung
            // die eigentlichen Objekte stehen darin
            cb.AddGenericObjectList(l);
            // Sobald der Leser damit fertig ist.
            // Dictionary befuellen   
            if (cb.IsReadMode())
            {
                // Stations are added to whatever the dictionary already holds; a repeated key in
                // the stored data makes SortedDictionary.Add throw.
                foreach (GarvotorPavementSlopeStation slopestat in l)
                {
                    slopeStations.Add(slopestat.StationKey, slopestat);
                }
            }
        }

        public GarvotorPavementSlopeDef CreateCopy()
        {
            // The copy holds the same station objects, not clones, so changing a station's
            // properties through either definition shows in both.
            GarvotorPavementSlopeDef retVal = new GarvotorPavementSlopeDef();
            foreach (GarvotorPavementSlopeStation slope in slopeStations.Values)
            {
                retVal.AddStation(slope);
            }
            retVal.IsPlanumnkink = isPlanumnkink;
            retVal.IsRoofSlope = isRoofSlope;
            retVal.KinkWidth = kinkWidth;
            return retVal;
        }

        /// <summary>
        /// Returns a non-negative slope for one side at the given station, as chosen by
        /// GetSignificantSlope. Example: stations at 100 and 200 with left planum slopes -2 and -4,
        /// no kink, side left: a query at 100.0005 returns 2, a query at 150 interpolates between 2
        /// and 4, and a query at 300 returns 4.
        /// </summary>
        public double GetPlanumSlopeAtStation(double station, GeoTool.SideDef side, bool leftIsHigh)
        {
            List<GarvotorPavementSlopeStation> stations = slopeStations.Values.ToList();

            if (stations.Count == 0) { return 0; }
            GarvotorPavementSlopeStation sta;
            // The loop stops before the last station, so a query that matches the last station, or
            // that no pair brackets, takes the final return below.
            for (int i = 0; i < stations.Count - 1; i++)
            {
                sta = stations[i];
                if (Math.Abs(sta.Station - station) < 0.001)
                {
                    return GetSignificantSlope(sta.PlanumSlopeLeft, sta.PlanumSlopeRight, side, leftIsHigh);
                }
                else
                {
                    if (station > sta.Station)
                    {
                        if (station < stations[i + 1].Station)
                        {
                            // Both ends go through GetSignificantSlope first, so the interpolation
                            // runs on absolute or fixed kink values rather than on the signed
                            // slopes.
                            double first = GetSignificantSlope(sta.PlanumSlopeLeft, sta.PlanumSlopeRight, side, leftIsHigh);
                            double second = GetSignificantSlope(stations[i + 1].PlanumSlopeLeft, stations[i + 1].PlanumSlopeRight, side, leftIsHigh);
                            return dataFunctions.interPolValue( station, sta.Station, stations[i + 1].Station, first, second);
                        }
                    }
                }
            }
            return GetSignificantSlope(stations.Last().PlanumSlopeLeft, stations.Last().PlanumSlopeRight, side, leftIsHigh);
        }

        // Returns the significant slope at station "station" for side "side".
        // The SignificantSlope is dependent of the side and relative position and the precense of a planum kink of the left/right planum slope to each other.
        // So the planum could be kinked or plane.
        private double GetSignificantSlope(double PlanumSlopeLeft, double PlanumSlopeRight, GeoTool.SideDef side, bool leftIsHigh)
        {
            // Example: side left, leftIsHigh true and isPlanumnkink set gives 4; with
            // isPlanumnkink clear and PlanumSlopeLeft -2.5 it gives 2.5. The right side uses the
            // same rule with leftIsHigh inverted.
            if (side == GeoTool.SideDef.SideLeft)
            {
                if (leftIsHigh && isPlanumnkink) { return 4; }
                else { return Math.Abs(PlanumSlopeLeft) ; }
            }
            else
            {
                if (!leftIsHigh && isPlanumnkink) { return 4; }
                else { return Math.Abs(PlanumSlopeRight); }
            }
        }

        /// <summary>
        /// Uses the same search as GetPlanumSlopeAtStation but returns both signed planum slopes;
        /// the result is false only when there are no stations, and then both slopes are 0.
        /// </summary>
        public bool GetPlanumSlopesAtStation(double station, out double leftSlope, out double rightSlope)
        {
            List<GarvotorPavementSlopeStation> stations = slopeStations.Values.ToList();
            if (stations.Count == 0) 
            {
                leftSlope = 0;
                rightSlope = 0;
                return false;
            }
            for (int i = 0; i < stations.Count - 1; i++)
            {
                if (Math.Abs(stations[i].Station - station) < 0.001)
                {
                    leftSlope = stations[i].PlanumSlopeLeft;
                    rightSlope = stations[i].PlanumSlopeRight;
                    return true;
                }
                if (station > stations[i].Station)
                {
                    if (station < stations[i + 1].Station)
                    {
                        leftSlope = dataFunctions.interPolValue(station, stations[i].Station, stations[i + 1].Station, stations[i].PlanumSlopeLeft, stations[i + 1].PlanumSlopeLeft);
                        rightSlope = dataFunctions.interPolValue(station, stations[i].Station, stations[i + 1].Station, stations[i].PlanumSlopeRight, stations[i + 1].PlanumSlopeRight);
                        return true;
                    }
                }
            }
            leftSlope = stations.Last().PlanumSlopeLeft;
            rightSlope = stations.Last().PlanumSlopeRight;
            return true;
        }


        /// <summary>
        /// Runs the identical search over the pavement slopes instead of the planum slopes, and
        /// returns false only for an empty set.
        /// </summary>
        public bool GetPavementSlopesAtStation(double station, out double leftSlope, out double rightSlope)
        {
            List<GarvotorPavementSlopeStation> stations = slopeStations.Values.ToList();
            if (stations.Count == 0)
            {
                leftSlope = 0;
                rightSlope = 0;
                return false;
            }
            for (int i = 0; i < stations.Count - 1; i++)
            {
                if (Math.Abs(stations[i].Station - station) < 0.001)
                {
                    leftSlope = stations[i].PaveSlopeLeft;
                    rightSlope = stations[i].PaveSlopeRight;
                    return true;
                }
                if (station > stations[i].Station)
                {
                    if (station < stations[i + 1].Station)
                    {
                        leftSlope = dataFunctions.interPolValue(station, stations[i].Station, stations[i + 1].Station, stations[i].PaveSlopeLeft, stations[i + 1].PaveSlopeLeft);
                        rightSlope = dataFunctions.interPolValue(station, stations[i].Station, stations[i + 1].Station, stations[i].PaveSlopeRight, stations[i + 1].PaveSlopeRight);
                        return true;
                    }
                }
            }
            leftSlope = stations.Last().PaveSlopeLeft;
            rightSlope = stations.Last().PaveSlopeRight;
            return true;
        }


        /// <summary>
        /// True only when the station lies strictly between two neighbouring stations whose left
        /// pavement slopes differ in sign, including a change to or from 0. Example: stations 100
        /// (+2.5) and 200 (-2.5): a query at 150 gives true, while 100 and 250 give false.
        /// </summary>
        public bool IsInChangeRegion (double station)
        {
            List<GarvotorPavementSlopeStation> stations = slopeStations.Values.ToList();
            for (int i = stations.Count - 1; i > -1; i--)
            {
                // The walk starts at the last station and goes down, so the first station below
                // the query is reached right after its bracketing pair has been checked, and that
                // ends the search.
                if (station > stations[i].Station)
                {
                    return false;
                }

                else if (Math.Abs(stations[i].Station - station) < 0.001)
                {
                    return false;
                }
                else if (i > 0)
                {
                    if (station < stations[i].Station)
                    {
                        if (station > stations[i-1].Station)
                        {
                            if (Math.Sign(stations[i-1].PaveSlopeLeft) != Math.Sign(stations[i].PaveSlopeLeft))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        public bool AddStation(GarvotorPavementSlopeStation newStat)
        {
            // Prüfen ob sich bereits Werte mit gleichen Stationswert befinden,
            // falls ja, nicht hinzufügen. 
            // falls nein, hinzufügen

            int key = newStat.StationKey;
            // A duplicate key returns false and leaves the stored station unchanged.
            if (slopeStations.ContainsKey(key))
            {
                return false;
            }
            else
            {
                // hinzufügen
                slopeStations.Add(key, newStat);
                return true;
            }

        }


        public bool DelStation(GarvotorPavementSlopeStation delStat)
        {
            // Removal is by key, so any stored station with the same key is removed, not
            // necessarily the passed object.
            int key = delStat.StationKey;
            if (slopeStations.ContainsKey(key))
            {
                // entfernen
                slopeStations.Remove(key);
                return true;
            }
            return false;
        }

        public bool EditStation(GarvotorPavementSlopeStation editStat)
        {
            // Prüfen ob sich bereits Werte mit gleichen Stationswert befinden, 
            // falls ja entsprechenden Station überschreiben
            int key = editStat.StationKey;
            // Only replaces an existing key; a station whose key is not present is not added, and
            // false is returned.
            if (slopeStations.ContainsKey(key))
            {
                // Ersetzen
                slopeStations[key] = editStat;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
