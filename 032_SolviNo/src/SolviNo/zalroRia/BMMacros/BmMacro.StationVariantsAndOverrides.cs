/*
 * Models the station and chain pieces of a macro. Interpolated stations derive a point by blending
 * the nearest qualifying stationed points before and after a position. An interrupted variant
 * reports itself as never active. A name-keyed set of expression overrides keeps a separate
 * "defaulted" flag for each name. A station chain slides ordered entries along a polyline by their
 * offsets. Serialization runs in two passes: DefineSerializationData handles plain values, and
 * PostDefineSerializationData then attaches the parent macro and resolves station references
 * stored as GUIDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using telnezo;
using ralvelin;
using caldero;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using valtenia;
using valtenia.VectorGeometry;
using Serilog;

namespace solvino.zalroRia.BMMacros
{
    public sealed partial class BmMacro : SerializationInterface, BmMacro.IExpressionDependencyContext
    {
        #region Stationen Section

        public partial class InterpolatedStation : IStation, IPostInitializationSerialization<BmMacro>
        {
            /// <summary>
            /// Passed through to TryGetNonDynamic to choose which side of a stationed point is
            /// considered. GetPoint and IsActive pass PreferNext when searching backward and
            /// PreferPrevious when searching forward.
            /// </summary>
            public enum StationSides
            {
                /// <summary>
                /// Always Right hand
                /// </summary>
                Previous,
                /// <summary>
                /// Always Left hand
                /// </summary>
                Next,
                /// <summary>
                /// Right hand only if no left hand exists
                /// </summary>
                PreferPrevious,
                /// <summary>
                /// Left hand only if no right hand exists
                /// </summary>
                PreferNext,
            }

            /// <summary>
            /// Also passed to TryGetNonDynamic. GetPoint searches with Coordinates and IsActive
            /// searches with Active.
            /// </summary>
            public enum DynamicModes
            {
                Coordinates,
                Active
            }

            /// <summary>
            /// Walks backward from the context's index and returns the first point for which
            /// TryGetNonDynamic succeeds, handing out the context it produced. For a looping
            /// stationed point, a WrappingList cycles past the start to the end; otherwise the walk
            /// stops at the first element, and includeSelf decides whether the current index is
            /// tested.
            /// </summary>
            public IStationedPoint InterpolatedPrev(IConstructionVariableContext variableContext, StationSides side, DynamicModes dynamicMode, bool includeSelf, out IConstructionVariableContext context)
            {
                var points = variableContext.StationedPoint.Loop ?
                    new WrappingList<IStationedPoint>(variableContext.Points).CycleBackward(variableContext.Index) :
                    variableContext.Points.EnumerateToStart(variableContext.Index, includeSelf);
                foreach (var stationedPoint in points)
                {
                    if (TryGetNonDynamic(stationedPoint, side, dynamicMode, out context)) return stationedPoint;
                }

                // Assigned here so the caller sees a null context whenever no point qualifies,
                // including when the sequence is empty.
                context = null;
                return null;
            }

            /// <summary>
            /// Mirror of InterpolatedPrev that walks forward. A loop wraps from the end back to the
            /// start; otherwise the walk stops at the last element.
            /// </summary>
            public IStationedPoint InterpolatedNext(IConstructionVariableContext variableContext, StationSides side, DynamicModes dynamicMode, bool includeSelf, out IConstructionVariableContext context)
            {
                var points = variableContext.StationedPoint.Loop ?
                    new WrappingList<IStationedPoint>(variableContext.Points).CycleForward(variableContext.Index) :
                    variableContext.Points.EnumerateToEnd(variableContext.Index, includeSelf);
                foreach (var stationedPoint in points)
                {
                    if (TryGetNonDynamic(stationedPoint, side, dynamicMode, out context)) return stationedPoint;
                }

                context = null;
                return null;
            }

            /// <summary>
            /// Linearly blends the points produced by the nearest qualifying stations on either
            /// side, weighted by distance along the stationed points. Both searches include the
            /// current index, so a qualifying station at this position is found by both searches.
            /// </summary>
            public Point GetPoint(PointIdentity identity, IConstructionVariableContext variableContext)
            {
                if (Empty) throw new InvalidOperationException("InterpolationStation is null");
                var prev = InterpolatedPrev(variableContext,
                    StationSides.PreferNext, DynamicModes.Coordinates, true, out var variablePrev);
                var next = InterpolatedNext(variableContext,
                    StationSides.PreferPrevious, DynamicModes.Coordinates, true, out var variableNext);
                if (prev == null)
                {
                    // Fails only when neither side has a qualifying station; with just one side
                    // found, that side's context is reused for both ends below.
                    if(next == null) throw new InvalidOperationException("Point cant interpolate, no valid stations found");
                }

                // When no previous point exists, its context is already null from
                // InterpolatedPrev, so it is replaced by the next one; when no next point exists,
                // the previous context is copied forward.
                if (variablePrev == null)
                    variablePrev = variableNext;
                else if (next == null)
                    variableNext = variablePrev;

                var stationPrev = variablePrev.Station;
                var stationNext = variableNext.Station;

                var pPrev = stationPrev.GetPoint(identity, variablePrev);
                var pNext = stationNext.GetPoint(identity, variableNext);

                // Distance to start of the last point in the forward context is the total length,
                // used to bridge the seam when a loop wraps.
                var maxDist = variableNext.Points.Last().VariableContextForward.DistanceToStart;
                // Equal indices also return before the division below, where interpolationLength
                // would be zero.
                if (variablePrev.Index == variableNext.Index) //just case where both next and prev are the same with the same context
                {
                    return pPrev;
                }
                
                // Wrapped case, for example total length 100, previous at 80 (higher index) and
                // next at 10: length = 100 - 80 + 10 = 30. Normal case, for example previous at 20
                // and next at 50: length = 30.
                var interpolationLength = variablePrev.Index > variableNext.Index ? maxDist - variablePrev.DistanceToStart + variableNext.DistanceToStart :
                    variableNext.DistanceToStart - variablePrev.DistanceToStart;

                // If the previous station lies at a higher index than the current point, the
                // current point is past the seam. Example: 100 - 80 + 5 over 30 gives t = 25/30.
                // Otherwise, for example current at 35 with previous at 20: (35 - 20) / 30 = 0.5.
                var t = variablePrev.Index > variableContext.Index
                    ? (maxDist - variablePrev.DistanceToStart + variableContext.DistanceToStart) / interpolationLength
                    : (variableContext.DistanceToStart - variablePrev.DistanceToStart) / interpolationLength;

                // t = 0 yields pPrev, t = 1 yields pNext, and 0.5 yields the midpoint.
                return pPrev * (1 - t) + pNext * t;
            }

            public override string ToString() => Name;

            /// <summary>
            /// Equality and the hash code both rest on Guid alone, so two instances with the same
            /// Guid are interchangeable as dictionary keys.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is InterpolatedStation other)) return false;
                return other.Guid == Guid;
            }

            public override int GetHashCode() => Guid.GetHashCode();

            /// <summary>
            /// Version 1 carries only the Guid. The result of AddGUID is assigned back so the same
            /// call serves both writing and reading.
            /// </summary>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                var version = cb.SerializationVersion;
                if (version == 1) this.Guid = cb.AddGUID(Guid);
            }

            /// <summary>
            /// The second pass only attaches the owning macro, which is not part of the first-pass
            /// data.
            /// </summary>
            public virtual void PostDefineSerializationData(SerializationCallback cb, BmMacro parent)
            {
                cb.HandleVersion(1);
                var version = cb.SerializationVersion;
                if (version == 1) Macro = parent;
            }

            /// <summary>
            /// Excludes the current index from both searches and takes the previous qualifying
            /// station if there is one, else the next. The activity question is then delegated to
            /// that station, using the caller's own variableContext rather than the found one.
            /// </summary>
            public virtual bool IsActive(IVolumeObjectConstruction volumeConstruction,
                IConstructionVariableContext variableContext)
            {
                var prev = InterpolatedPrev(variableContext, StationSides.PreferNext,
                    DynamicModes.Active, false, out var variablePrev);
                if (prev == null)
                {
                    InterpolatedNext(variableContext, StationSides.PreferPrevious,
                        DynamicModes.Active, false, out var variableNext);
                    variablePrev = variableNext;
                }
                return variablePrev.Station.IsActive(volumeConstruction, variableContext);
            }

            /// <summary>
            /// A new Guid changes Equals and GetHashCode, so any collection keyed by this station
            /// must be rebuilt afterwards.
            /// </summary>
            internal void ResetGuids() => Guid = Guid.NewGuid();
        }

        /// <summary>
        /// Station variant with an empty name that is not dynamically active and answers IsActive
        /// with false for any input. Its serialization adds only a version marker of its own after
        /// the base data.
        /// </summary>
        public sealed class InterruptedStation : InterpolatedStation
        {
            public InterruptedStation(BmMacro parent) : base(parent)
            {
            }

            public override string Name => "";
            public override bool DynamicActive => false;
            public override bool IsActive(IVolumeObjectConstruction volumeConstruction, IConstructionVariableContext variableContext) => false;

            public override void DefineSerializationData(SerializationCallback cb)
            {
                base.DefineSerializationData(cb);
                cb.HandleVersion(1);
                var ver = cb.SerializationVersion;
            }

            public override void PostDefineSerializationData(SerializationCallback cb, BmMacro parent)
            {
                base.PostDefineSerializationData(cb, parent);
                cb.HandleVersion(1);
                var ver = cb.SerializationVersion;
            }
        }
        #endregion

        /// <summary>
        /// Expression overrides keyed by expression name with the ExpressionIdentity.NameEquality
        /// comparer. A name counts as overridden only when it holds a non-null expression and its
        /// defaulted flag is not set. The parameterless constructor leaves Macro unset until
        /// PostDefineSerializationData assigns it.
        /// </summary>
        public sealed class ExpressionOverrides : IPostInitializationSerialization<BmMacro>
        {
            public const string DEFAULT_NAME = "Überschreibung";

            /// <summary>
            /// May hold null values, which mark a name that is known but has no override text.
            /// </summary>
            private readonly Dictionary<string, Expression> _overrides;
            /// <summary>
            /// A true flag suppresses the override for that name even if an expression is stored.
            /// </summary>
            private readonly Dictionary<string, bool> _defaulted;

            public ExpressionOverrides()
            {
                _overrides = new Dictionary<string, Expression>(ExpressionIdentity.NameEquality);
                _defaulted = new Dictionary<string, bool>(ExpressionIdentity.NameEquality);
                Name = DEFAULT_NAME;
            }

            public ExpressionOverrides(BmMacro macro)
            {
                Macro = macro;
                _overrides = new Dictionary<string, Expression>(ExpressionIdentity.NameEquality);
                _defaulted = new Dictionary<string, bool>(ExpressionIdentity.NameEquality);
                Name = DEFAULT_NAME;
            }

            public BmMacro Macro { get; private set; }

            public string Name { get; set; }

            /// <summary>
            /// OverrideValues rebuilds each non-null expression from its text through
            /// SetOverrideValue, so the copy holds its own Expression objects.
            /// </summary>
            public ExpressionOverrides Copy()
            {
                var result = new ExpressionOverrides(Macro) { Name = Name };
                result.OverrideValues(this);
                return result;
            }

            /// <summary>
            /// Every macro identity is flagged as defaulted and no expressions are stored, so
            /// TryGetOverride reports false for each name.
            /// </summary>
            public static ExpressionOverrides GetDefaulted(BmMacro macro)
            {
                var result = new ExpressionOverrides(macro) { Name = "Standardwerte"};
                foreach (var identity in macro.ExpressionIdentities.Values)
                {
                    result.SetDefaultedValue(identity.Name, true);
                }

                return result;
            }

            public void ClearValues()
            {
                _defaulted.Clear();
                _overrides.Clear();
            }

            public void ResetName() => Name = DEFAULT_NAME;

            /// <summary>
            /// Throws for names the macro does not know. Blank text stores null, which clears the
            /// override but keeps the key. An existing expression has its text replaced in place;
            /// otherwise a new Expression is built against the macro.
            /// </summary>
            public void SetOverrideValue(string name, string expressionString)
            {
                if(!Macro._expressionIdentities.ContainsKey(name)) throw new ArgumentException("No Expression with this name exists in Macro");
                if (string.IsNullOrWhiteSpace(expressionString))
                {
                    _overrides[name] = null;
                    return;
                }
                if (_overrides.TryGetValue(name, out var existing) && existing != null)
                {
                    existing.String = expressionString;
                    return;
                }

                var exp = new Expression(expressionString, Macro, false);
                _overrides[name] = exp;
            }

            /// <summary>
            /// The dictionary indexer throws for unknown names, and the defaulted flag is not
            /// consulted here, unlike TryGetOverride.
            /// </summary>
            public Expression GetOverrideValue(string name) => _overrides[name];

            public void SetDefaultedValue(string name, bool defaulted) => _defaulted[name] = defaulted;

            /// <summary>
            /// Throws for a name that has never had a flag set; UpdateDictionary adds false for
            /// every macro identity.
            /// </summary>
            public bool GetDefaultedValue(string name) => _defaulted[name];

            public bool IsOverridden(string name)
            {
                return TryGetOverride(name, out _);
            }

            /// <summary>
            /// All three checks must pass. For example, a stored expression whose defaulted flag is
            /// true yields false, and so does a null value or a missing key.
            /// </summary>
            public bool TryGetOverride(string name, out Expression expression)
            {
                if (!_overrides.TryGetValue(name, out expression)) return false;
                if (expression == null) return false;
                if (_defaulted.TryGetValue(name, out var isDefaulted) && isDefaulted) return false;
                return true;
            }

            /// <summary>
            /// Moves both the expression and the flag under the new name. The collision check looks
            /// at _overrides only, and the return value is true if either dictionary held the old
            /// name.
            /// </summary>
            public bool RenameExpression(string oldName, string newName)
            {
                if(_overrides.ContainsKey(newName)) throw new ArgumentException("Name already exists in Macro");
                
                var changed = false;
                
                if (_overrides.TryGetValue(oldName, out var expression))
                {
                    var removed = _overrides.Remove(oldName);
                    _overrides[newName] = expression;
                    changed = true;
                }

                if (_defaulted.TryGetValue(oldName, out var defaulted))
                {
                    var removedDefaulted = _defaulted.Remove(oldName);
                    _defaulted[newName] = defaulted;
                    changed = true;
                }

                return changed;
            }

            /// <summary>
            /// Brings both dictionaries in line with the macro's identities. Stale names are
            /// dropped, and missing names are added with a null expression and a false flag. The
            /// key lists are copied first because removing entries while enumerating Keys would
            /// throw.
            /// </summary>
            public void UpdateDictionary()
            {
                foreach (var name in _overrides.Keys.ToList())
                {
                    if(!Macro._expressionIdentities.ContainsKey(name))
                        _overrides.Remove(name);
                }

                foreach (var name in _defaulted.Keys.ToList())
                {
                    if(!Macro._expressionIdentities.ContainsKey(name)) 
                        _defaulted.Remove(name);
                }

                foreach (var name in Macro._expressionIdentities.Keys)
                {
                    if (!_overrides.ContainsKey(name)) _overrides.Add(name, null);
                }

                foreach (var name in Macro._expressionIdentities.Keys)
                {
                    if (!_defaulted.ContainsKey(name)) _defaulted.Add(name, false);
                }
            }

            /// <summary>
            /// Counts only names that pass TryGetOverride, so null or defaulted entries are left
            /// out.
            /// </summary>
            public int GetOverridenCount() => _overrides.Keys.Count(IsOverridden);
            
            

            /// <summary>
            /// Merges other into this instance. True flags from other are copied. Each non-null
            /// expression in other is applied and its flag cleared unless other marks it defaulted.
            /// Example: this has "a" defaulted and other has a non-defaulted expression for "a", so
            /// "a" ends up overridden. A name other only flags false, with no expression, keeps
            /// this instance's flag.
            /// </summary>
            public void OverrideValues(ExpressionOverrides other)
            {
                foreach (var kv in other._defaulted.Where(kv => kv.Value))
                {
                    this._defaulted[kv.Key] = true;
                }

                foreach (var kv in other._overrides)
                {
                    if (kv.Value == null) continue;
                    SetOverrideValue(kv.Key, kv.Value.String);
                    if (!other._defaulted.TryGetValue(kv.Key, out var defaulted) || !defaulted)
                    {
                        _defaulted[kv.Key] = false;
                    }
                }
            }

            /// <summary>
            /// Version 2 adds Name ahead of the dictionaries. Version 1 data leaves Name at
            /// DEFAULT_NAME from the constructor. The order of the Add calls is the order of the
            /// stored data.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(2);

                var ver = cb.SerializationVersion;
                if (ver == 2) Name = cb.AddString(Name);
                if (ver == 1 || ver == 2)
                {
                    cb.AddDictionary(_overrides, key => cb.AddString(key), value => cb.AddObjectNullable(value));
                    cb.AddDictionary(_defaulted, key => cb.AddString(key), value => cb.AddBool(value));
                }
            }


            /// <summary>
            /// Macro is set before the expressions run their own second pass. Null entries are
            /// skipped.
            /// </summary>
            public void PostDefineSerializationData(SerializationCallback cb, BmMacro parent)
            {
                cb.HandleVersion(1);
                Macro = parent;
                var version = cb.SerializationVersion;
                if (version == 1)
                {
                    foreach (var expression in _overrides.Values.NotNull())
                    {
                        expression.PostDefineSerializationData(cb, parent);
                    }
                }
            }

            /// <summary>
            /// For example, with 2 effective overrides among 5 names, the result is "Überschreibung
            /// ( 2 / 5 )". With none, the result is just the name.
            /// </summary>
            public override string ToString()
            {
                var oCount = GetOverridenCount();
                return oCount == 0 ? Name : $"{Name} ( {oCount} / {this._overrides.Count} )";
            }

            /// <summary>
            /// Does a Check based on the effects of the override values.
            /// All Overrides might be effectively null/non-overridden but they have overrides set. This means unset values. 
            /// </summary>
            /// <param name="other"></param>
            /// <returns></returns>
            public bool EffectiveEquals(ExpressionOverrides other) =>
                Macro.ExpressionIdentities.Keys.Distinct().All(k =>
                {
                    // Each side reduces to the override's text or null, so an unset name, a null
                    // entry and a defaulted entry all compare equal to one another.
                    var a = this.TryGetOverride(k, out var aa) ? aa?.String : null;
                    var b = other.TryGetOverride(k, out var bb) ? bb?.String : null;
                    return Equals(a, b);
                });
        }

        #region Chain Section
        /// <summary>
        /// Ordered list of entries, each with a length along a path, stations before and after it,
        /// and override sets for each direction. The chain has its own Guid identity and a flag for
        /// measuring in 2D.
        /// </summary>
        public sealed class StationChain : IPostInitializationSerialization<BmMacro>, IMacroComponentId
        {
            public sealed class Entry : IPostInitializationSerialization<BmMacro>
            {
                /// <summary>
                /// A new entry starts with a length of 1, an empty name and empty override sets
                /// bound to the macro.
                /// </summary>
                public Entry(BmMacro macro)
                {
                    Offset = 1;
                    Name = string.Empty;
                    Macro = macro;
                    OverridesForward = new ExpressionOverrides(macro);
                    OverridesBackward = new ExpressionOverrides(macro);
                }

                /// <summary>
                /// Same defaults as the public constructor but with no macro. Macro and the
                /// override sets' macro are filled in during PostDefineSerializationData.
                /// </summary>
                private Entry()
                {
                    Offset = 1;
                    Name = string.Empty;
                    OverridesForward = new ExpressionOverrides();
                    OverridesBackward = new ExpressionOverrides();
                }

                [DisplayName("Station")]
                [Category("Davor")]
                public IStation StationPrev { get; set; }

                [DisplayName("Station")]
                [Category("Danach")]
                public IStation StationNext { get; set; }

                [DisplayName("Länge")]
                public double Offset { get; set; }

                [DisplayName("Name")]
                public string Name { get; set; }

                [DisplayName("Funktionsanpassung")]
                [Category("Danach")]
                public ExpressionOverrides OverridesForward { get; private set; }
                
                [DisplayName("Funktionsanpassung")]
                [Category("Davor")]
                public ExpressionOverrides OverridesBackward { get; private set; }

                [Browsable(false)]
                public BmMacro Macro { get; private set; }

                /// <summary>
                /// Stations are shared by reference, while override contents are merged into fresh
                /// sets. Names are copied separately because OverrideValues does not touch Name.
                /// </summary>
                public Entry Copy()
                {
                    var result = new Entry(Macro){Offset = Offset, Name = Name, StationNext = StationNext, StationPrev = StationPrev};
                    result.OverridesForward.OverrideValues(OverridesForward);
                    result.OverridesForward.Name = OverridesForward.Name;
                    result.OverridesBackward.OverrideValues(OverridesBackward);
                    result.OverridesBackward.Name = OverridesBackward.Name;
                    return result;
                }

                /// <summary>
                /// Version 3 stores both override sets first, version 2 adds Name, and version 1
                /// holds only Offset; reads must follow this same order.
                /// </summary>
                public void DefineSerializationData(SerializationCallback cb)
                {
                    cb.HandleVersion(3);
                    var version = cb.SerializationVersion;
                    if (version == 3)
                    {
                        OverridesForward.DefineSerializationData(cb);
                        OverridesBackward.DefineSerializationData(cb);
                    }
                    if (version == 2 || version == 3) Name = cb.AddString(Name);
                    if (version >= 1 && version <= 3) Offset = cb.AddDouble(Offset);
                }

                /// <summary>
                /// Uses its own version counter, separate from the first pass. Version 1 data
                /// carried no overrides, so empty sets bound to the parent are created. Stations
                /// travel as GUIDs, with Guid.Empty written for a missing one, and are looked up in
                /// the parent only when reading.
                /// </summary>
                public void PostDefineSerializationData(SerializationCallback cb, BmMacro parent)
                {
                    cb.HandleVersion(2);
                    Macro = parent;
                    if (cb.SerializationVersion == 1)
                    {
                        OverridesForward = new ExpressionOverrides(parent);
                        OverridesBackward = new ExpressionOverrides(parent);
                    }
                    var version = cb.SerializationVersion;
                    if (version == 2)
                    {
                        OverridesForward.PostDefineSerializationData(cb, Macro);
                        OverridesBackward.PostDefineSerializationData(cb, Macro);
                    }

                    if (version == 1 || version == 2)
                    {
                        var stationNextId = cb.AddGUID(StationNext?.Guid ?? Guid.Empty);
                        var stationPrevId = cb.AddGUID(StationPrev?.Guid ?? Guid.Empty);
                        if (cb.IsReadMode())
                        {
                            StationNext = parent.GetStation(stationNextId);
                            StationPrev = parent.GetStation(stationPrevId);
                        }
                    }
                }

                public override string ToString() =>
                    $"{Name} - {StationPrev} - {StationNext}";
            }

            /// <summary>
            /// Each new chain gets a fresh Guid, an empty entry list and Measure2D set to false.
            /// </summary>
            public StationChain(string name, BmMacro macro)
            {
                Name = name;
                Guid = Guid.NewGuid();
                Macro = macro;
                _entries = new List<Entry>();
                Measure2D = false;
            }

            /// <summary>
            /// Leaves Macro unset until PostDefineSerializationData.
            /// </summary>
            public StationChain()
            {
                Name = "";
                Guid = Guid.NewGuid();
                _entries = new List<Entry>();
                Measure2D = false;
            }

            [DisplayName("Name")]
            public string Name { get; set; }

            [DisplayName("Distanz über 2D-Länge berrechnen")]
            public bool Measure2D { get; set; }

            [DisplayName("Einträge")]
            public List<Entry> Entries
            {
                get { return _entries; }
            }

            private readonly List<Entry> _entries;

            [Browsable(false)]
            public Guid Guid { get; private set; }
            
            [Browsable(false)]
            public BmMacro Macro { get; private set; }


            public override string ToString() => Name;

            /// <summary>
            /// Version 2 adds Measure2D ahead of the fields shared with version 1. Entries are
            /// handled as a generic object list, and their station links wait for the second pass.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(2);
                var version = cb.SerializationVersion;
                if (version == 2)
                    Measure2D = cb.AddBool(Measure2D);
                if (version == 1 || version == 2)
                {
                    Name = cb.AddString(Name);
                    Guid = cb.AddGUID(Guid);
                    cb.AddGenericObjectList(_entries);
                }
            }

            /// <summary>
            /// Entries can resolve their station GUIDs only here, once the parent macro is known.
            /// </summary>
            public void PostDefineSerializationData(SerializationCallback cb, BmMacro parent)
            {
                cb.HandleVersion(1);
                Macro = parent;
                if (cb.SerializationVersion == 1)
                {
                    foreach (var entry in _entries)
                        entry.PostDefineSerializationData(cb, parent);
                }
            }

            /// <summary>
            /// Slides along the polyline by each entry's offset in turn, so offsets accumulate, and
            /// returns the index whose position lies farthest from the start. Example: offsets 10,
            /// 20 and 5 give distances 10, 30 and 35, so the result is 2. The walk stops early once
            /// Slide returns null. Because the comparison is strict, ties keep the earlier index,
            /// and if no distance exceeds 0 the result is 0.
            /// </summary>
            public int GetFarthestEntryIndex(IReadOnlyList<Point> poly)
            {
                if (_entries.Count == 0) throw new InvalidOperationException("No Entries in Chain");
                var maxIndex = 0;
                var maxDist = 0d;
                // A single entry returns 0 without building a slider.
                if (_entries.Count == 1) return 0;

                var sc = new PolyLineSlider(poly, Measure2D, true, true);

                var slideEdge = sc.StartEdge;
                var slidePoint = sc.StartPoint;
                for (var index = 0; index < _entries.Count; index++)
                {
                    var entry = _entries[index];
                    slidePoint = sc.Slide(slideEdge, slidePoint, entry.Offset, out slideEdge);

                    if (slidePoint is null) break;
                    var dist = sc.DistanceToStart(slideEdge, slidePoint);
                    if (dist > maxDist)
                    {
                        maxIndex = index;
                        maxDist = dist;
                    }
                }

                return maxIndex;
            }

            /// <summary>
            /// A new Guid gives a copied chain its own identity.
            /// </summary>
            public void ResetGuids() => Guid = Guid.NewGuid();

        }
        #endregion

        #region Exceptions

        /// <summary>
        /// Carries an expression's old and new names together.
        /// </summary>
        public sealed class ExpressionNameChangedEventArgs : EventArgs
        {
            public ExpressionNameChangedEventArgs(string oldName, string newName)
            {
                OldName = oldName;
                NewName = newName;
            }

            public string OldName { get; }
            public string NewName { get; }

        }
        #endregion
    }
}
