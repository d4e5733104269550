/*
 * Holds two station-keyed maps for a volume object, one of plain station containers and one of
 * macro station containers, each kept in ascending order of a double station key. The two split
 * methods cut both maps at a station value. The lower part keeps keys below it. The upper part
 * keeps keys at or above it, rebased so the split value becomes zero, and is then padded with
 * defaults. SetupStandardValues guarantees an entry at station 0 in each empty map.
 * calculationBufferStation is a separate sortable station value tagged with a cross-section type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using solsaBex;

using zendeRa;

using fennoNor;

using zalroRia;

using zendaZa.torvaRel;

namespace ixderen.Koerper3DFunctions
{
    public class ToolClassVolumeObjectStation
    {
        /// <summary>
        /// Each key is meant to match the container's own Station field; the upper split shifts
        /// both together to keep them in step.
        /// </summary>
        SortedDictionary<double, VolumeObjectStationContainer> stations = new SortedDictionary<double, VolumeObjectStationContainer>();
        public ToolClassVolumeObjectStation()
        {

        }

        /// <summary>
        /// Builds a construction container with one macro at station 0 and no plain stations,
        /// because the new tool's Stations map is never filled.
        /// </summary>
        public static VolumeObjectConstructionContainer CreateSimple(IFGeometricCurveComplex orginalGeometricCurve, garvotorProfileMacro macro)
        {
            ToolClassVolumeObjectStation tool = new ToolClassVolumeObjectStation();
            List<VolumeObjectMakroStationContainer> stationList = new List<VolumeObjectMakroStationContainer>();
            stationList.Add(new VolumeObjectMakroStationContainer(0, macro));
            // ToDictionary would throw on duplicate stations, which cannot happen here with a
            // single entry.
            tool.MakroStations = new SortedDictionary<double, VolumeObjectMakroStationContainer>(
                stationList.ToDictionary(x => x.Station, x => x));

            return new VolumeObjectConstructionContainer(orginalGeometricCurve, tool.Stations.Values.ToList(), tool.MakroStations.Values.ToList());
        }

        public SortedDictionary<double, VolumeObjectStationContainer> Stations
        {
            get
            {
                return stations;
            }

            set
            {
                stations = value;
            }
        }

        private SortedDictionary<double, VolumeObjectMakroStationContainer> makroStations = new SortedDictionary<double, VolumeObjectMakroStationContainer>();
        public SortedDictionary<double, VolumeObjectMakroStationContainer> MakroStations
        {
            get
            {
                return makroStations;
            }

            set
            {
                makroStations = value;
            }
        }

        /// <summary>
        /// Keeps only entries with key strictly below stationValue, so an entry exactly at the
        /// split goes to the upper part; the result may be empty, because no defaults are added.
        /// </summary>
        public ToolClassVolumeObjectStation GetToolClassVolumeObjectStationLessStation(double stationValue)
        {
            ToolClassVolumeObjectStation newObject = new ToolClassVolumeObjectStation()
            {
                stations = new SortedDictionary<double, VolumeObjectStationContainer>(this.stations.Where(x => x.Key < stationValue).ToDictionary(kvp => kvp.Key, kvp => kvp.Value))
                ,
                makroStations = new SortedDictionary<double, VolumeObjectMakroStationContainer>(this.makroStations.Where(x => x.Key < stationValue).ToDictionary(kvp => kvp.Key, kvp => kvp.Value))
            };

            return newObject;
        }

        /// <summary>
        /// Keeps entries with key at or above stationValue and subtracts stationValue from both key
        /// and Station: with keys 0, 5, 10, 25 and a split at 10, the result holds keys 0 and 15.
        /// </summary>
        public ToolClassVolumeObjectStation GetToolClassVolumeObjectStationMoreStation(double stationValue)
        {
            ToolClassVolumeObjectStation newObject = new ToolClassVolumeObjectStation()
            {
                stations = new SortedDictionary<double, VolumeObjectStationContainer>(this.stations.Where(x => x.Key >= stationValue).ToDictionary(kvp => kvp.Key - stationValue, kvp => kvp.Value))
            };
            foreach (KeyValuePair<double, VolumeObjectStationContainer> kvp in newObject.stations)
            {
                kvp.Value.Station -= stationValue;
            }

            newObject.makroStations = new SortedDictionary<double, VolumeObjectMakroStationContainer>(this.makroStations.Where(x => x.Key >= stationValue).ToDictionary(kvp => kvp.Key - stationValue, kvp => kvp.Value));
            foreach (var kvp in newObject.makroStations)
            {
                kvp.Value.Station -= stationValue;
            }

            // If no macro station lay at or above the split, the upper part gets a default macro
            // at 0; likewise a default plain station is added when none remains.
            newObject.SetupStandardValues();
            return newObject;
        }

        /// <summary>
        /// Succeeds only when exactly one macro station exists and its Macro is not null; with zero
        /// or several entries it returns false and null.
        /// </summary>
        public bool GetFirstMacro(out garvotorProfileMacro soleMacro)
        {
            if (makroStations.Count == 1)
            {
                garvotorProfileMacro m = this.makroStations[makroStations.Keys.First()].Macro;
                if (m == null)
                {
                    soleMacro = null;
                    return false;
                }
                else
                {
                    soleMacro = m;
                    return true;
                }
            }

            soleMacro = null;
            return false;
        }

        internal ToolClassVolumeObjectStation CreateCopy()
        {
            ToolClassVolumeObjectStation newObject = new ToolClassVolumeObjectStation()
            {
                makroStations = new SortedDictionary<double, VolumeObjectMakroStationContainer>(this.makroStations.Comparer),
                stations = new SortedDictionary<double, VolumeObjectStationContainer>(this.stations.Comparer)
            };

            foreach (KeyValuePair<double, VolumeObjectMakroStationContainer> kvp in makroStations)
            {
                // Each container is copied through its own CreateCopy rather than shared with the
                // source.
                newObject.makroStations.Add(kvp.Key, kvp.Value.CreateCopy(true));
            }

            foreach (KeyValuePair<double, VolumeObjectStationContainer> kvp in stations)
            {
                newObject.stations.Add(kvp.Key, kvp.Value.CreateCopy());
            }

            return newObject;
        }

        public void SetupStandardValues()
        {
            this.SetupStandardValues(new garvotorProfileMacro());
        }

        /// <summary>
        /// A null standardMacro is replaced by a fresh default macro. Maps that already hold
        /// entries are left untouched, even when they have no entry at 0.
        /// </summary>
        public void SetupStandardValues(garvotorProfileMacro standardMacro)
        {
            if (standardMacro == null)
            {
                standardMacro = new garvotorProfileMacro();
            }

            if (this.stations.Count == 0)
            {
                this.stations.Add(0.0, new VolumeObjectStationContainer()
                {
                    Station = 0.0
                });
            }

            if (this.makroStations.Count == 0)
            {
                this.makroStations.Add(0.0, new VolumeObjectMakroStationContainer(0.0, standardMacro));
            }
        }

        /// <summary>
        /// Same rule as GetFirstMacro, but returns the container itself and only checks that the
        /// container, not its Macro, is non-null.
        /// </summary>
        internal bool GetFirstMacroStationContainer(out VolumeObjectMakroStationContainer macroStationContainer)
        {
            if (makroStations.Count == 1)
            {
                var c = this.makroStations[makroStations.Keys.First()];
                if (c == null)
                {
                    macroStationContainer = null;
                    return false;
                }
                else
                {
                    macroStationContainer = c;
                    return true;
                }
            }

            macroStationContainer = null;
            return false;
        }
    }

    /// <summary>
    /// Orders by station alone, so two buffers at the same station but with different types compare
    /// as equal.
    /// </summary>
    public class calculationBufferStation : IComparable
    {
        public VolumeWiederlagerTool.crossSectionType myType;
        public double station;

        public calculationBufferStation(double stat, VolumeWiederlagerTool.crossSectionType sC_Type = VolumeWiederlagerTool.crossSectionType.axispoint)
        {
            station = stat;
            myType = sC_Type;
        }

        public int CompareTo(object obj)
        {
            // A null argument throws ArgumentNullException; any argument that is not a
            // calculationBufferStation makes the cast throw InvalidCastException.
            if (obj == null) throw new ArgumentNullException("Kann nicht verglichen werden.");
            return station.CompareTo(((calculationBufferStation)obj).station);
        }

        public override string ToString()
        {
            return garvotorFormat.format(station, 3);
        }
    }

}
