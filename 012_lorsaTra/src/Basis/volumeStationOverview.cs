/*
 * Keeps one entry per station value, in ascending order, each holding that station's volume macros
 * and variables. It is built from a ToolClassVolumeObjectStation, or from two container lists, and
 * GetFromDictionary exports it back as two sorted dictionaries. Building merges the macros and
 * variables that share a station into one VolumeStationDetail and subscribes this overview to that
 * detail's StationValueChanged event. Setting a detail's Station then moves it to the new key,
 * merging it into a detail already there. The nested types wrap the macro and variable objects,
 * and variable value edits are written through to the wrapped containers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zendaZa.torvaRel;
using ixderen.Koerper3DFunctions;
using zendeRa;
using System.Text;

namespace lorsaTra.Basis
{
    public class volumeStationOverview
    {
        /// <summary>
        /// Keyed by station value, so each station has exactly one detail and enumeration runs from
        /// the lowest station to the highest.
        /// </summary>
        private SortedDictionary<double, VolumeStationDetail> sortedDictionaryStations = new SortedDictionary<double, VolumeStationDetail>();
        private Dictionary<string, VolumeStationVariableStationRoster> variableStations = new Dictionary<string, VolumeStationVariableStationRoster>();
        public volumeStationOverview()
        {
        }

        public volumeStationOverview(ToolClassVolumeObjectStation volumeObjectStation)
        {
            FillStationDictionary(volumeObjectStation);
        }

        /// <summary>
        /// GetStations builds dictionaries with ToDictionary, so a station value repeated within
        /// either list throws ArgumentException.
        /// </summary>
        public volumeStationOverview(List<VolumeObjectStationContainer> stations, List<VolumeObjectMakroStationContainer> makroStations)
        {
            FillStationDictionary(stations, makroStations);
        }

        /// <summary>
        /// Each detail yields one variable entry, with an empty list if it has no variables. A
        /// macro entry appears only if the detail has a macro, and then only for its first one.
        /// Example: detail 10 holds macro A and variable x, detail 20 holds variable y; the result
        /// is makro {10: A} and variables {10: [x], 20: [y]}. returnVal is never changed, so the
        /// result is true.
        /// </summary>
        public bool GetFromDictionary(out SortedDictionary<double, VolumeObjectMakroStationContainer> makroStations, out SortedDictionary<double, VolumeObjectStationContainer> variableStations)
        {
            ToolClassVolumeObjectStation objectStation = new ToolClassVolumeObjectStation();
            bool returnVal = true;
            SortedDictionary<double, VolumeObjectMakroStationContainer> sortedMacroStations = new SortedDictionary<double, VolumeObjectMakroStationContainer>();
            SortedDictionary<double, VolumeObjectStationContainer> sortedVariableStations = new SortedDictionary<double, VolumeObjectStationContainer>();
            foreach (var kvp in sortedDictionaryStations)
            {
                if (!sortedMacroStations.ContainsKey(kvp.Key))
                {
                    if (kvp.Value.Macros.Count > 0)
                    {
                        sortedMacroStations.Add(kvp.Key, new VolumeObjectMakroStationContainer(kvp.Key, kvp.Value.Macros[0].GetMacro()));
                    }
                }
                if (!sortedVariableStations.ContainsKey(kvp.Key))
                {
                    // The exported lists hold the same container objects the details were built
                    // from, so edits made through _NewValueAtStation show up here.
                    sortedVariableStations.Add(kvp.Key, new VolumeObjectStationContainer()
                    {
                        Station = kvp.Key,
                        Variables = kvp.Value.Variables.Select(x => x.orginalVariable).ToList()
                    });
                }
            }
            makroStations = sortedMacroStations;
            variableStations = sortedVariableStations;
            return returnVal;
        }

        /// <summary>
        /// Runs after the Station setter has already stored the new value. The detail is still
        /// filed under its old key, so it is found by reference with a linear search rather than by
        /// key.
        /// </summary>
        private void StationValueChanged(object source, StationValueChangedEventArgs e)
        {
            VolumeStationDetail stationDetail = source as VolumeStationDetail;
            if (stationDetail != null)
            {
                if (sortedDictionaryStations.ContainsValue(stationDetail))
                {
                    KeyValuePair<double, VolumeStationDetail> search = sortedDictionaryStations.First(kvp => kvp.Value == stationDetail);
                    // The old key is removed before the new one is checked. If Station is set to
                    // its current value, the key is therefore gone, the ContainsKey check fails,
                    // and the detail is re-added under the same key.
                    bool remove = sortedDictionaryStations.Remove(search.Key);
                    if (sortedDictionaryStations.ContainsKey(stationDetail.Station))// check, if a Volume station overview node exists. If true, merge all macros/variables
                    {
                        VolumeStationDetail detailAtChangedStation = sortedDictionaryStations[stationDetail.Station];
                        // Macros of the moved detail are appended to the target; the target can
                        // end up with several macros, of which GetFromDictionary exports just the
                        // first.
                        if (stationDetail.Macros.Count > 0)
                        {
                            detailAtChangedStation.Macros.AddRange(stationDetail.Macros);
                        }
                        // When the target has no variables, all moved variables are taken as they
                        // are. Otherwise only those whose name the target lacks are added, so on a
                        // name clash the target's variable is kept. Example: target has h, moved
                        // detail has h and b; the target gains only b.
                        if (detailAtChangedStation.Variables.Count == 0)
                        {
                            detailAtChangedStation.Variables.AddRange(stationDetail.Variables);
                        }
                        else if (detailAtChangedStation.Variables.Count > 0)
                        {
                            foreach (VolumeStationVariable vs in stationDetail.Variables)
                            {
                                bool exists = false;
                                foreach (VolumeStationVariable variableStat in detailAtChangedStation.Variables)
                                {
                                    if (variableStat._VariableName == vs._VariableName)
                                    {
                                        exists = true;
                                        break;
                                    }
                                }
                                if (!exists)
                                {
                                    detailAtChangedStation.Variables.Add(vs);
                                }
                            }
                        }
                    }
                    else
                    {
                        // No detail exists at the new station, so the same object is filed under
                        // the new key and keeps its event subscription.
                        sortedDictionaryStations.Add(stationDetail.Station, stationDetail);
                    }
                }
            }
        }

        /// <summary>
        /// Clearing first makes each fill a full rebuild. Macro stations are processed first;
        /// variable stations with the same key then attach to the detail that loop created, so a
        /// station with both ends up in one detail.
        /// </summary>
        private void FillStationDictionary(ToolClassVolumeObjectStation volumeObjectStation)
        {
            sortedDictionaryStations.Clear();
            foreach (var kvp in volumeObjectStation.MakroStations)
            {
                if (!sortedDictionaryStations.ContainsKey(kvp.Key))
                {
                    VolumeStationDetail detail = new VolumeStationDetail(kvp.Key);
                    // AddMarko replaces the macro list, so a detail created here holds one macro.
                    detail.AddMarko(kvp.Value.Macro);
                    detail.StationValueChanged += StationValueChanged;
                    sortedDictionaryStations.Add(kvp.Key, detail);
                }
                else
                {
                    sortedDictionaryStations[kvp.Key].AddMarko(kvp.Value.Macro);
                }
            }

            foreach (var kvp in volumeObjectStation.Stations)
            {
                if (!sortedDictionaryStations.ContainsKey(kvp.Key))
                {
                    VolumeStationDetail detail = new VolumeStationDetail(kvp.Key);
                    detail.AddVariableList(kvp.Value.Variables);
                    detail.StationValueChanged += StationValueChanged;
                    sortedDictionaryStations.Add(kvp.Key, detail);
                }
                else
                {
                    // Adds to an existing detail, usually one created by the macro loop for the
                    // same station.
                    sortedDictionaryStations[kvp.Key].AddVariableList(kvp.Value.Variables);
                }
            }
        }

        private void FillStationDictionary(List<VolumeObjectStationContainer> stations, List<VolumeObjectMakroStationContainer> makroStations)
        {
            FillStationDictionary(GetStations(stations, makroStations));
        }

        /// <summary>
        /// Both results are sorted by station. A null list throws ArgumentNullException from
        /// ToDictionary.
        /// </summary>
        private ToolClassVolumeObjectStation GetStations(List<VolumeObjectStationContainer> stations, List<VolumeObjectMakroStationContainer> makroStations)
        {
            return new ToolClassVolumeObjectStation()
            {
                Stations = new SortedDictionary<double, VolumeObjectStationContainer>(stations.ToDictionary(
                    s => s.Station,
                    s => s
                )),
                MakroStations = new SortedDictionary<double, VolumeObjectMakroStationContainer>(makroStations.ToDictionary(
                    m => m.Station,
                    m => m
                ))
            };
        }

        /// <summary>
        /// Keys are collected first and removed afterwards, because removing from a
        /// SortedDictionary while enumerating it throws InvalidOperationException.
        /// </summary>
        internal void ClearEmptyStations()
        {
            List<double> delKeys = new List<double>();
            foreach (KeyValuePair<double, VolumeStationDetail> kp in sortedDictionaryStations)
            {
                if (kp.Value.isEmpty())
                {
                    delKeys.Add(kp.Key);
                }
            }

            for (int i = 0; i < delKeys.Count; i++)
            {
                if (!sortedDictionaryStations.ContainsKey(delKeys[i]))
                {
                    continue;
                }
                sortedDictionaryStations.Remove(delKeys[i]);
            }
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException when no detail is stored at the given station.
        /// </summary>
        internal void ClearEmptyStation(double station)
        {
            if (_SortedDictionaryStations[station].isEmpty())
            {
                _SortedDictionaryStations.Remove(station);
            }
        }

        /// <summary>
        /// A new list is built on each read, in station order; changing the list leaves the
        /// dictionary as it was, but its elements are the live detail objects.
        /// </summary>
        public List<VolumeStationDetail> StationdetailList { get { return sortedDictionaryStations.Values.ToList(); } }

        /// <summary>
        /// The setter swaps in a whole dictionary; details in it get no subscription from this
        /// overview unless they were created by a fill.
        /// </summary>
        public SortedDictionary<double, VolumeStationDetail> _SortedDictionaryStations
        {
            get { return sortedDictionaryStations; }
            set => sortedDictionaryStations = value;
        }

        /// <summary>
        /// Carries a text message with the change; GetInfo returns it as passed to the constructor.
        /// </summary>
        public class StationValueChangedEventArgs : EventArgs
        {
            private string EventInfo;

            public StationValueChangedEventArgs(string Text)
            {
                EventInfo = Text;
            }

            public string GetInfo()
            {
                return EventInfo;
            }
        }

        /// <summary>
        /// One station with its macros and variables. Assigning Station raises StationValueChanged,
        /// which the owning overview uses to move the detail to its new key.
        /// </summary>
        public class VolumeStationDetail
        {
            public delegate void garvotorEventHandlerStationValueChanged(object source, StationValueChangedEventArgs e);

            public event garvotorEventHandlerStationValueChanged StationValueChanged;

            private string stationDisplyDescription = string.Empty;

            private double station = double.MinValue;

            private List<VolumeStationMakro> macroList = new List<VolumeStationMakro>();

            private List<VolumeStationVariable> variables = new List<VolumeStationVariable>();

            public VolumeStationDetail(double station)
            {
                this.station = station;
            }

            /// <summary>
            /// Prefixes "{display name}: " only when exactly one macro is held. With none or
            /// several, just the station number is shown. Example: one macro named P at 12.5 gives
            /// "{P}: 12.5".
            /// </summary>
            public string StationsDisplayDescription
            {
                get
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    if (macroList.Count == 1)
                    {
                        stringBuilder.Append("{" + macroList[0].DisplayName + "}");
                        stringBuilder.Append(": ");
                    }
                    stringBuilder.Append(station.ToString());
                    return stringBuilder.ToString();
                }
                private set { stationDisplyDescription = value; }
            }

            public double Station
            {
                get { return station; }
                // The event is raised on every assignment, even when the value is unchanged, and
                // only after the field is updated.
                set
                {
                    station = value;
                    if (StationValueChanged != null)
                    {
                        StationValueChanged?.Invoke(this, new StationValueChangedEventArgs("Neue Station: " + value.ToString()));
                    }
                }
            }

            public List<VolumeStationMakro> Macros
            {
                get { return macroList; }
                internal set { macroList = value; }
            }

            public List<VolumeStationVariable> Variables
            {
                get { return variables; }
                internal set { variables = value; }
            }

            /// <summary>
            /// Clears first, so this replaces any macros held rather than adding to them.
            /// </summary>
            public void AddMarko(garvotorProfileMacro macro)
            {
                macroList.Clear();
                macroList.Add(new VolumeStationMakro(macro));
            }

            public void AddVariableList(List<VolumeObjectVariableValueContainer> variables)
            {
                // Wraps each container in its own VolumeStationVariable, appending to the
                // variables already held.
                this.variables.AddRange(variables.Select(x => new VolumeStationVariable(x)));
            }

            public void AddVariable(VolumeObjectVariableValueContainer variable)
            {
                Variables.Add(new VolumeStationVariable(variable));
            }

            public void ClearMacroList()
            {
                macroList.Clear();
            }

            public void ClearVariableList()
            {
                variables.Clear();
            }

            /// <summary>
            /// A detail counts as empty only with no macro and no variable; ClearEmptyStations and
            /// ClearEmptyStation remove such details.
            /// </summary>
            internal bool isEmpty()
            {
                if (macroList.Count == 0)
                {
                    if (variables.Count == 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Wraps one garvotorProfileMacro. Setting Name writes into that macro object, which is the
        /// one GetMacro hands back for export.
        /// </summary>
        public class VolumeStationMakro
        {
            private garvotorProfileMacro macro = new garvotorProfileMacro();

            public VolumeStationMakro()
            {
            }

            public VolumeStationMakro(garvotorProfileMacro macro)
            {
                this.macro = macro;
            }

            public garvotorProfileMacro GetMacro()
            {
                return macro;
            }

            public string DisplayName
            {
                get { return macro.GetDisplayName(); }
            }

            public string Name
            {
                get { return macro._Name; }
                set { macro._Name = value; }
            }

            /// <summary>
            /// Counts the macro's parts; assigning this property has no effect.
            /// </summary>
            public int MacroAreas { get { return macro._MacroParts.Count; } private set { } }

            public override string ToString()
            {
                return macro.GetDisplayName();
            }
        }

        /// <summary>
        /// Copies the container's variable and value at construction. The name is read from the
        /// shared userVariable, while the value is held in a local copy.
        /// </summary>
        public class VolumeStationVariable
        {
            public VolumeObjectVariableValueContainer orginalVariable;
            private userVariable Variable = new userVariable();

            private double NewValueAtStation;

            public VolumeStationVariable(VolumeObjectVariableValueContainer orginalVariable)
            {
                SetDisplayProperties(orginalVariable);
            }

            private void SetDisplayProperties(VolumeObjectVariableValueContainer orginalVariable)
            {
                this.orginalVariable = orginalVariable;
                Variable = orginalVariable.Variable;
                NewValueAtStation = orginalVariable.NewValueAtStation;
            }

            public string _VariableName
            {
                get => Variable._Name;
                internal set => Variable._Name = value;
            }

            /// <summary>
            /// The setter writes the local copy and the wrapped container together, so exports see
            /// the new value. The getter returns the local copy, which does not follow changes made
            /// directly on the container.
            /// </summary>
            public double _NewValueAtStation { get => NewValueAtStation; set => orginalVariable.NewValueAtStation = NewValueAtStation = value; }
        }

        public class VolumeStationVariableStationRoster
        {
            private double StationValue;

            private double newValueAtStation;

            public VolumeStationVariableStationRoster()
            {
            }

            public double StationValue1 { get => StationValue; set => StationValue = value; }
            public double NewValueAtStation { get => newValueAtStation; set => newValueAtStation = value; }
        }
    }
}
